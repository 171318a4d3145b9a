/*
 * Builds and saves a per-user list of scanned bills, then exports it. gr_lke shows item rows bound
 * through ultraDataSource1, and gr_ctu_xn shows the lists already saved for the date in ngay_ht.
 * Bills come in three ways: scanned one at a time through so_hieu and BILL_CT, bulk-loaded by
 * P_LKE, or pulled from a saved list by CHUYEN_HANG or CHUNG_TU_DEN. Rows are ticked by setting
 * xac_nhan to "X", and btn_xn_Click sends the grid as XML with the list id held in b_so_id_ctu.
 * P_MOI clears that shared state before a new list is started, and bd3_doitac turns a list into an
 * Excel file or a report window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Web;
using Cthuvien;
namespace transporter.Forms.KT
{
    /// <summary>
    /// Window for composing, saving and printing bill lists; every database call goes through named
    /// stored procedures.
    /// </summary>
    public class so_phat : Cthuvien.fnhap
    {
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_lke;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_ctu;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton btn_xn;
        private Infragistics.Win.Misc.UltraLabel lbl_ct;
        private Infragistics.Win.Misc.UltraButton btn_moi;
        private Infragistics.Win.Misc.UltraButton ultraButton3;
        /// <summary>
        /// Id of the list being edited, where "0" means none is selected. CHUYEN_HANG and both grid
        /// click handlers set it, P_LKE and P_MOI reset it, and save and delete send it to the
        /// database.
        /// </summary>
        public string b_so_id_ctu = "0";
        public string b_so_id_sdbs = "0";
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_ctu_xn;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource3;
        private Cthuvien.ngay ngay_ht;
        private Cthuvien.nut btnchon;
        private Cthuvien.nut btn_bo;
        private System.Windows.Forms.TextBox so_hieu;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Cthuvien.nd ten_ctu;
        private Infragistics.Win.Misc.UltraButton btn_ton;
        private System.Windows.Forms.CheckBox chk_lactuyen;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Cthuvien.nd gio;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        /// <summary>
        /// Holds "1" right after Enter in so_hieu so that so_hieu_Leave pulls focus back once; any
        /// other key sets it to "0".
        /// </summary>
        public string b_so_hieu_enter = "0";
        private Cthuvien.ma so_id_ctu;
        private Infragistics.Win.Misc.UltraButton btn_excel;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public so_phat()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        /// <summary>
        /// Load handler. Setting ngay_ht.Text here raises ngay_ht_TextChanged whenever the text
        /// actually changes, so P_LKE_XN can run before the explicit call below as well.
        /// </summary>
        private void nhan_bke_Load(object sender, System.EventArgs e)
        {
            form.P_KTHUOC(this, 1366, 768);
            ngay_ht.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
            gio.Text = System.DateTime.Now.ToString("HH:mm");
            DataTable dt_dm = dbsql.Fdt_LKE("CPN_DVI_LKE");
            P_LKE_XN();
            // Gives an unnamed list a name built from the clock, so the empty-name check in
            // btn_xn_Click does not block a fresh form. At 14:30:15 on 29 March this gives
            // 03/29/143015, with "/" replaced by the culture's date separator.
            if (ten_ctu.Text.Trim() == "")
            {
                ten_ctu.Text = System.DateTime.Now.ToString("MM/dd/HHmmss");
            }
        }
        /// <summary>
        /// Fills gr_lke with all outstanding items for the chosen date from CPN_BP_DEN_TON. It
        /// clears b_so_id_ctu first, so a save that follows is sent with id "0".
        /// </summary>
        private void P_LKE()
        {
            b_so_id_ctu = "0";

            // CNG_SO turns the date text into a number, while P_LKE_XN passes the same date
            // through CNG_CSO as a string.
            int nNgay_kh = chuyen.CNG_SO(this.ngay_ht.Text);
            DataTable dt_lke = dbsql.Fdt_LKE(new object[] { nNgay_kh}, "CPN_BP_DEN_TON");
            bang.bang_ultra( ref ultraDataSource1, dt_lke, 0);
            gr_lke.DataSource = ultraDataSource1;
        }
        /// <summary>
        /// Lists the saved lists for the current user and date from CPN_BP_DEN_BTA_XN_LKE. The
        /// table is bound straight to gr_ctu_xn, which replaces the designer binding to
        /// ultraDataSource3.
        /// </summary>
        private void P_LKE_XN()
        {
            se.se_nsd nsd = se.Fse_KTRA();
            string snNSD = nsd.nsd;

            string sNgay_kh = chuyen.CNG_CSO(ngay_ht.Text);
            
            DataTable dt_lke = dbsql.Fdt_LKE(new object[] { snNSD, sNgay_kh }, "CPN_BP_DEN_BTA_XN_LKE");
            gr_ctu_xn.DataSource = dt_lke;
        }
        /// <summary>
        /// Opens a saved list: it records its id in b_so_id_ctu and loads its items from
        /// CPN_CTU_BTA_XN_CT into gr_lke. It then copies the matching gr_ctu_xn row into the
        /// same-named controls.
        /// </summary>
        private void CHUYEN_HANG(string b_so_id_ct)
        {
            b_so_id_ctu = b_so_id_ct;
            se.se_nsd nsd = se.Fse_KTRA();
            string snsd = nsd.nsd;
            object[] pai_data = new object[] { b_so_id_ctu, snsd};
            DataTable dt_lke = dbsql.Fdt_LKE(pai_data, "CPN_CTU_BTA_XN_CT");
            bang.bang_ultra(ref ultraDataSource1, dt_lke);
            gr_lke.DataSource = ultraDataSource1;
            // The id is looked up in a table read back from gr_ctu_xn, so the list must already be
            // shown there, which P_LKE_XN ensures.
            DataTable dt_grid1 = grid2.Fdt_GRID_BANG(gr_ctu_xn); 
            int so_dong = bang.Fi_TIM_ROW(dt_grid1, "so_id_ctu", b_so_id_ctu);
            // If so_dong is not a valid row index, Rows[] throws and the empty catch leaves the
            // header fields unchanged.
            try
            {
                DataRow dr_check_sua = dt_grid1.Rows[so_dong];
                form.P_ROW_TEXT(this, dr_check_sua, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio");
            }
            catch { }
        }
        /// <summary>
        /// Loads a list through CPN_CTU_DEN_BTA_CT without changing b_so_id_ctu. The row lookup
        /// below uses the field b_so_id_ctu, not the b_so_id_ct argument.
        /// </summary>
        private void CHUNG_TU_DEN(string b_so_id_ct)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            string snsd = nsd.nsd;
            object[] pai_data = new object[] { b_so_id_ct, snsd };
            DataTable dt_lke = dbsql.Fdt_LKE(pai_data, "CPN_CTU_DEN_BTA_CT");
            bang.bang_ultra(ref ultraDataSource1, dt_lke);
            gr_lke.DataSource = ultraDataSource1;
            DataTable dt_grid1 = grid2.Fdt_GRID_BANG(gr_ctu_xn);
            int so_dong = bang.Fi_TIM_ROW(dt_grid1, "so_id_ctu", b_so_id_ctu);
            try
            {
                DataRow dr_check_sua = dt_grid1.Rows[so_dong];
                form.P_ROW_TEXT(this, dr_check_sua, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio");
                // so_id_ctu is locked only when the row lookup and field copy above succeed.
                so_id_ctu.ReadOnly = true;
            }
            catch { }
        }
        private void gr_ctu_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            // Reads the hidden so_id_ctu column of the active gr_ctu_xn row, the same way
            // gr_ctu_xn_ClickCell does.
            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            CHUYEN_HANG(b_so_id_ctu);
        }

        private void ngay_kh_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        /// <summary>
        /// Saves the list. It stops early when chk_lactuyen is checked, when the name is blank, or
        /// when the date is rejected.
        /// </summary>
        private void btn_xn_Click(object sender, System.EventArgs e)
        {
            if (chk_lactuyen.Checked == true)
            {
                MessageBox.Show("loi: che do tim lac tuyen");
                return;
            }
            if (ten_ctu.Text.Trim() == "")
            {
                MessageBox.Show("loi: Nhập tên bảng kê");
                ten_ctu.Focus();
                return;
            }
            se.se_nsd nsd = se.Fse_KTRA();
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            // P_BO_HANG is called on xac_nhan with an empty value here and with "X" in
            // btn_bo_Click, and the result is what gets serialised.
            bang.P_BO_HANG(ref dt, "xac_nhan", "");
            bang.P_TENCOL_LOW(ref dt);
            // The table name is set before bang_xml builds axml from it.
            dt.TableName = "bp";
            string ssoid_ct = b_so_id_ctu;
            string axml = bang.bang_xml(dt);
            int nngay_nh = chuyen.CNG_SO(ngay_ht.Text);
            // A CNG_SO result equal to 30000101 stops the save with a date error before anything
            // is sent.
            if (nngay_nh == 30000101)
            {
                MessageBox.Show("Lỗi: ngày nhận");
                return;
            }
            // Parameter order: XML rows, date number, user, list id, list name, time text.
            object[] _parm_id = new object[] {axml,  nngay_nh, nsd.nsd, ssoid_ct, ten_ctu.Text, gio.Text};
            try
            {
                dbsql.P_GOIHAM(_parm_id, "CPN_KT_XN_BP_DEN_BTA");
                // On success the saved-list grid is refreshed and gr_lke emptied. On failure both
                // catches only show the message, so the grid keeps its rows for a retry.
                P_LKE_XN();
                ultraDataSource1.Rows.Clear();

                MessageBox.Show("Xác nhận số liệu đến thành công");
            }
            catch (SqlException sqls)
            {
                MessageBox.Show("loi: " + sqls.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
            }
        }

        /// <summary>
        /// Enter in this field reloads the outstanding items through P_LKE.
        /// </summary>
        private void ngay_nh_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                P_LKE();
            }
        }

        /// <summary>
        /// Resets the form and then refreshes the saved-list grid.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            P_MOI();
            P_LKE_XN();
        }

        private void gr_ctu_xn_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            CHUYEN_HANG(b_so_id_ctu);
        }

        /// <summary>
        /// Reads gr_lke back into a table, lets P_DON process the xac_nhan column, and rebinds the
        /// result.
        /// </summary>
        private void btnchon_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_DON(ref dt, "xac_nhan");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            this.gr_lke.Focus();
        }

        /// <summary>
        /// Like btnchon_Click, but runs P_BO_HANG with "X" on xac_nhan before rebinding.
        /// </summary>
        private void btn_bo_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_BO_HANG(ref dt, "xac_nhan", "X");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            this.gr_lke.Focus();
        }

        /// <summary>
        /// Deletes the current list through CPN_XN_DEN_XOA after a Yes answer. The button is
        /// created with Visible = false.
        /// </summary>
        private void ultraButton3_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                object[] _parm_id = new object[] { b_so_id_ctu };
                try
                {
                    dbsql.P_GOIHAM(_parm_id, "CPN_XN_DEN_XOA");
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    btn_moi.Focus();
                    P_LKE_XN();
                }
                catch (SqlException sqls)
                {
                    MessageBox.Show("loi: " + sqls.Message);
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
        /// Clears the selected list id, unlocks and empties so_id_ctu, blanks the name and empties
        /// gr_lke. Focus goes to so_hieu for the next scan.
        /// </summary>
        private void P_MOI()
        {
            b_so_id_ctu = "0";
            so_id_ctu.Text = "";
            so_id_ctu.ReadOnly = false;

            ten_ctu.Text = "";

            ultraDataSource1.Rows.Clear();
            gr_lke.DataSource = ultraDataSource1;
            this.so_hieu.Focus();
        }

        /// <summary>
        /// Clicking a xac_nhan cell toggles it: "" becomes "X" and "X" becomes "". Any other value,
        /// such as the designer default "False", is left as is.
        /// </summary>
        private void gr_lke_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            if (gr_lke.ActiveCell != null)
            {
                int so_dong = grid2.Fi_TIM_ROW(gr_lke);
                string scot = gr_lke.ActiveCell.Column.Key;
                if (scot == "xac_nhan")
                {
                    if (gr_lke.Rows[so_dong].Cells["xac_nhan"].Value.ToString() == "")
                    {
                        gr_lke.Rows[so_dong].Cells["xac_nhan"].Value = "X";
                    }
                    else if (gr_lke.Rows[so_dong].Cells["xac_nhan"].Value.ToString() == "X")
                    {
                        gr_lke.Rows[so_dong].Cells["xac_nhan"].Value = "";
                    }
                }
            }
        }

        private void ngay_ht_Leave(object sender, System.EventArgs e)
        {
            P_LKE_XN();
        }

        private void ma_dtac_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enter runs BILL_CT, then clears so_hieu and keeps focus there for the next scan.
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
        /// Handles one scanned bill. A bill already in gr_lke is only activated and ticked, with no
        /// database call. Otherwise CPN_SO_HIEU_DEN_BTA decides whether the bill row itself or its
        /// whole list is loaded.
        /// </summary>
        private void BILL_CT()
        {
            se.se_nsd nsd = se.Fse_KTRA();
            // Upper-cased so it matches the so_hieu values in the grid.
            string ssohieu = so_hieu.Text.ToUpper();
            int nsodong1 = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", ssohieu);
            if (nsodong1 >= 0)
            {
                gr_lke.Rows[nsodong1].Cells["so_hieu"].Activate();
                gr_lke.Rows[nsodong1].Cells["xac_nhan"].Value = "X";
                return;
            }
            string snsd = nsd.nsd;
            object[] _parm_id = new object[] { ssohieu, snsd };
            DataTable dt = dbsql.Fdt_LKE(_parm_id, "CPN_SO_HIEU_DEN_BTA");

            if (dt.Rows.Count > 0)
            {
                // A first column of "-1" means the bill was not found. "-2" means the second
                // column holds a message to show.
                string sTruong_loi = dt.Rows[0][0].ToString();
                if (sTruong_loi == "-1")
                {
                    MessageBox.Show("Lỗi:Bill không tồn tại:Lỗi");
                    return;
                }
                else if (sTruong_loi == "-2")
                {
                    MessageBox.Show(dt.Rows[0][1].ToString());
                    return;
                }
                string so_id = dt.Rows[0]["so_id"].ToString();
                string ssoid_ct = "";
                // The so_id_ctu column may be missing; the catch then leaves ssoid_ct empty.
                try { ssoid_ct = dt.Rows[0]["so_id_ctu"].ToString(); } catch { }
                // More than three columns means the result is the item row itself, which is loaded
                // and ticked. Otherwise the result points to a list.
                if (dt.Columns.Count > 3)
                {
                    bang.bang_ultra(ref ultraDataSource1, dt, 1);
                    gr_lke.DataSource = ultraDataSource1;
                    int nsodong = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", ssohieu);
                    if (nsodong >= 0)
                    {
                        gr_lke.Rows[nsodong].Cells["so_hieu"].Activate();
                        gr_lke.Rows[nsodong].Cells["xac_nhan"].Value = "X";
                    }
                }
                else
                {
                    // When no list is chosen yet, the bill's list is adopted and characters 8 to
                    // 13 of its id become the code. For example, "ABCDEFGH123456" gives "123456".
                    // An id shorter than 14 characters makes Substring throw
                    // ArgumentOutOfRangeException.
                    if (so_id_ctu.Text == "0" || so_id_ctu.Text == "")
                    {
                        so_id_ctu.Text = ssoid_ct.Substring(8, 6);
                        ten_ctu.Text = dt.Rows[0]["ten_ctu"].ToString();
                        
                        so_id_ctu.ReadOnly = true;
                        // Loads the adopted list, then ticks the scanned bill in it and returns.
                        CHUNG_TU_DEN(so_id_ctu.Text);

                        int nsodc = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", ssohieu);
                        if (nsodc >= 0)
                        {
                            gr_lke.Rows[nsodc].Cells["so_hieu"].Activate();
                            gr_lke.Rows[nsodc].Cells["xac_nhan"].Value = "X";
                            return;
                        }
                    }
                    // A bill whose list code differs from the one already in so_id_ctu is refused.
                    if (so_id_ctu.Text != "0" && so_id_ctu.Text != "" && so_id_ctu.Text != ssoid_ct.Substring(8, 6))
                    {
                        MessageBox.Show("Loi: Bill " + ssohieu + " khác bảng kê đến");
                        return;
                    }
                    object[] _parmi = new object[] { so_id, snsd};
                    DataTable dt_ct = new DataTable();
                    // Bill details come from CPN_BILL_DEN_BTA_CT only while chk_lactuyen is
                    // unchecked. An empty result is reported as a bill already handled.
                    if (chk_lactuyen.Checked == false)
                    {
                        dt_ct = dbsql.Fdt_LKE(_parmi, "CPN_BILL_DEN_BTA_CT");

                        if (dt_ct.Rows.Count > 0)
                        {
                            bang.bang_ultra(ref ultraDataSource1, dt_ct, 1);
                            gr_lke.DataSource = ultraDataSource1;
                        }
                        else
                        {
                            MessageBox.Show("Loi: Bill " + ssohieu + " đã khai thác");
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
        /// Returns focus to so_hieu once after an Enter, then clears the flag so that a later leave
        /// goes through.
        /// </summary>
        private void so_hieu_Leave(object sender, System.EventArgs e)
        {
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

        /// <summary>
        /// Applies the same clock-based default name as the Load handler whenever the field is left
        /// blank.
        /// </summary>
        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            if (ten_ctu.Text.Trim() == "")
            {
                ten_ctu.Text = System.DateTime.Now.ToString("MM/dd/HHmmss");
            }
        }

        /// <summary>
        /// Every text change reloads the saved-list grid, and so does ngay_ht_Leave.
        /// </summary>
        private void ngay_ht_TextChanged(object sender, EventArgs e)
        {
            P_LKE_XN();
        }

        /// <summary>
        /// Enter loads the typed list code through CHUNG_TU_DEN, and any exception is discarded.
        /// </summary>
        private void so_id_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    CHUNG_TU_DEN(so_id_ctu.Text);
                }
                catch { }
            }
        }

        /// <summary>
        /// "E" selects Excel output, and 1 turns on the extra columns in bd3_doitac.
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e)
        {
            bd3_doitac("E", 1, so_id_ctu.Text);
        }
        /// <summary>
        /// Builds a DataSet for export. Table "BK" holds one row per item of the list in so_id_ctu,
        /// and table "CH" holds a single header row. The query uses so_id_ctu.Text; b_so_bke only
        /// fills the header.
        /// </summary>
        private void bd3_doitac(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataSet ds_ktra = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_hienthi = new DataTable();
            string a_control = "";
            try
            {
                object[] _parm_ds = new object[] { so_id_ctu.Text, a_control};
                ds_ktra = dbsql.Fds_LKE(_parm_ds, "CPN_CTU_DEN_CT");
                dt = ds_ktra.Tables[0];
                // An empty result shows a message and ends the export.
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception e_e)
            {
                MessageBox.Show("Lỗi: " + e_e.Message);
                return;
            }
            DataTable dt_new = new DataTable();
            dt_new.Columns.Add("stt", typeof(string));
            dt_new.Columns.Add("so_hieu", typeof(string));
            dt_new.Columns.Add("ma_kh",typeof(string));
            dt_new.Columns.Add("kluong",typeof(string));
            dt_new.Columns.Add("tinh", typeof(string));
            dt_new.Columns.Add("ghi_chu", typeof(string));
            // For these unit codes with b_so_cot 1, two more columns become indexes 6 and 7. The
            // loop below writes dr[6] and dr[7] for the same codes whatever b_so_cot is, so the
            // two code lists must stay in step.
            if (nsd.ma_dvi == "200" || nsd.ma_dvi == "141" || nsd.ma_dvi == "148" || nsd.ma_dvi == "142"
                || nsd.ma_dvi == "210" || nsd.ma_dvi == "230" || nsd.ma_dvi == "250" || nsd.ma_dvi == "251"
                || nsd.ma_dvi == "252" || nsd.ma_dvi == "253" || nsd.ma_dvi == "254" || nsd.ma_dvi == "255" || nsd.ma_dvi == "530" || nsd.ma_dvi == "531" || nsd.ma_dvi == "630" || nsd.ma_dvi == "631")
            {
                if (b_so_cot == 1)
                {
                    dt_new.Columns.Add("bill_dtac", typeof(string));
                    dt_new.Columns.Add("dchi", typeof(string));
                }
            }
            int so_dong = dt.Rows.Count;
            for (int i = 0; i < so_dong; i++)
            {
                DataRow dr = dt_new.NewRow();
                // Rows are numbered from 1 in the stt column.
                dr[0] = i + 1;
                dr[1] = dt.Rows[i]["so_hieu"].ToString();
                dr[2] = dt.Rows[i]["ten_kh"].ToString();
                dr[3] = dt.Rows[i]["kluong"].ToString();
                dr[4] = dt.Rows[i]["tinh"].ToString();
                dr[5] = dt.Rows[i]["ghi_chu"].ToString();
                if (nsd.ma_dvi == "200" || nsd.ma_dvi == "210" || nsd.ma_dvi == "230" || nsd.ma_dvi == "141" || nsd.ma_dvi == "148"
                    || nsd.ma_dvi == "142" || nsd.ma_dvi == "250" || nsd.ma_dvi == "251" || nsd.ma_dvi == "252"
                    || nsd.ma_dvi == "253" || nsd.ma_dvi == "254" || nsd.ma_dvi == "255" || nsd.ma_dvi == "531" || nsd.ma_dvi == "530" || nsd.ma_dvi == "630" || nsd.ma_dvi == "631")
                {
                    dr[6] = dt.Rows[i]["bill_dtac"].ToString();
                    dr[7] = dt.Rows[i]["dchi"].ToString();
                }
                dt_new.Rows.Add(dr);
                dt_new.AcceptChanges();
            }
            // Unit "560" exports the query table itself, with its first column renumbered 1 to n,
            // instead of dt_new.
            if (nsd.ma_dvi == "560")
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i][0] = (i + 1).ToString();
                }
                dt_hienthi = dt.Copy();
            }
            else dt_hienthi = dt_new.Copy();
            
            dt_hienthi.TableName = "BK";
            ds.Tables.Add(dt_hienthi);
            // sTo_td stays empty, so it fills header columns 0 and 8 with "".
            string sTo_td = "";

            dt_new = new DataTable();
            dt_new.TableName = "CH";
            dt_new.Columns.Add("tinh", typeof(string));
            dt_new.Columns.Add("tong", typeof(string));
            dt_new.Columns.Add("ngay_ht", typeof(string));
            dt_new.Columns.Add("ten_dvi", typeof(string));
            dt_new.Columns.Add("ten_bc", typeof(string));
            // nv_phat and dtac are added for "200" and "210" but are not filled here.
            if (nsd.ma_dvi == "200" || nsd.ma_dvi == "210")
            {
                dt_new.Columns.Add("nv_phat", typeof(string));
                dt_new.Columns.Add("dtac", typeof(string));
            }
            // This code list matches the one below and excludes "200" and "210", so the five extra
            // columns always sit at indexes 5 to 9.
            if (nsd.ma_dvi == "560" || nsd.ma_dvi == "141" || nsd.ma_dvi == "230" || nsd.ma_dvi == "148"
                || nsd.ma_dvi == "142" || nsd.ma_dvi == "250" || nsd.ma_dvi == "251" || nsd.ma_dvi == "252" || nsd.ma_dvi == "253" || nsd.ma_dvi == "254" || nsd.ma_dvi == "255" || nsd.ma_dvi == "531" || nsd.ma_dvi == "530" || nsd.ma_dvi == "630" || nsd.ma_dvi == "631")
            {
                if (b_so_cot == 1)
                {
                    dt_new.Columns.Add("so_bke", typeof(string));
                    dt_new.Columns.Add("tong_kl", typeof(string));
                    dt_new.Columns.Add("tong_sl", typeof(string));
                    dt_new.Columns.Add("dtac", typeof(string));
                    dt_new.Columns.Add("barcode", typeof(string));
                }
            }
            dt_new.Rows.Add();
            dt_new.Rows[0][0] = sTo_td;
            dt_new.Rows[0][1] = dt.Rows.Count;
            dt_new.Rows[0][2] = ngay_ht.Text;
            dt_new.Rows[0][3] = nsd.ten_dvi;
            dt_new.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            // Fills so_bke, the kluong total from Fn_TIM_TONG, the item count, an empty string and
            // the barcode text.
            if (nsd.ma_dvi == "560" || nsd.ma_dvi == "141" || nsd.ma_dvi == "230" || nsd.ma_dvi == "142" || nsd.ma_dvi == "148"
                || nsd.ma_dvi == "251" || nsd.ma_dvi == "250" || nsd.ma_dvi == "252" || nsd.ma_dvi == "253" || nsd.ma_dvi == "254" || nsd.ma_dvi == "255" || nsd.ma_dvi == "530" || nsd.ma_dvi == "531" || nsd.ma_dvi == "630" || nsd.ma_dvi == "631")
            {
                if (b_so_cot == 1)
                {
                    dt_new.Rows[0][5] = b_so_bke;
                    dt_new.Rows[0][6] = bang.Fn_TIM_TONG(dt, "kluong");
                    dt_new.Rows[0][7] = dt.Rows.Count;
                    dt_new.Rows[0][8] = sTo_td;
                    // The list code is wrapped in asterisks, so "123456" becomes "*123456*".
                    dt_new.Rows[0][9] = "*" + b_so_bke + "*";
                }
            }
            ds.Tables.Add(dt_new);
            string file_bc = "bd3_dtac";
            try
            {
                // Units "250" to "255" read their template name under key BD3_DTAC_DEN and others
                // under BD3_DTAC. Any failure keeps the default "bd3_dtac".
                if (nsd.ma_dvi == "250" || nsd.ma_dvi == "251" || nsd.ma_dvi == "252" || nsd.ma_dvi == "253" || nsd.ma_dvi == "254" || nsd.ma_dvi == "255")
                {
                    DataTable dt1 = dbsql.Fdt_LKE("BD3_DTAC_DEN", "PBP_KIEU_BC");
                    file_bc = dt1.Rows[0]["ten_bc"].ToString();
                }
                else
                {
                    DataTable dt1 = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                    file_bc = dt1.Rows[0]["ten_bc"].ToString();
                }
            }
            catch { }
            string fileName = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // Both values default to 0. If the second parse fails, fleTren keeps its
                    // parsed value and fleDuoi stays 0.
                    float fleTren = 0, fleDuoi = 0;
                    try
                    {
                        fleTren = float.Parse(nsd.ten_db);
                        fleDuoi = float.Parse(nsd.ten_dbo);
                    }
                    catch { }
                    // Fills the template file_bc + ".xml" with the DataSet and writes into the
                    // output/ folder; errors are only shown.
                    c_excelmau.InputExcel(ds, file_bc + ".xml", @"output/", ref fileName, nsd.ten_sv, fleTren, fleDuoi, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Any other kind of output opens the DataSet in BC_KT with the file_bc + ".rpt"
                // report.
                QuameFen.BC_KT frm = new QuameFen.BC_KT(ds, file_bc + ".rpt", "");
                frm.Show();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer container only on an explicit dispose, then lets the base form
            // release the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dvi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_kh");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("huyen");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vung_sau");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("xac_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bill_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dvi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("huyen");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vung_sau");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("xac_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bill_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sluong", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("xac_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id_ctu");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("sluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("xac_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id_ctu");
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tui_so");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio");
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tui_so");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio");
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(so_phat));
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            this.gr_lke = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.gr_ctu = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.btn_xn = new Infragistics.Win.Misc.UltraButton();
            this.lbl_ct = new Infragistics.Win.Misc.UltraLabel();
            this.btn_moi = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
            this.gr_ctu_xn = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource3 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ngay_ht = new Cthuvien.ngay();
            this.btnchon = new Cthuvien.nut();
            this.btn_bo = new Cthuvien.nut();
            this.so_hieu = new System.Windows.Forms.TextBox();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ten_ctu = new Cthuvien.nd();
            this.btn_ton = new Infragistics.Win.Misc.UltraButton();
            this.chk_lactuyen = new System.Windows.Forms.CheckBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.gio = new Cthuvien.nd();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.so_id_ctu = new Cthuvien.ma();
            this.btn_excel = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu_xn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_ctu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_id_ctu)).BeginInit();
            this.SuspendLayout();
            // 
            // gr_lke
            // 
            this.gr_lke.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.gr_lke.DataSource = this.ultraDataSource1;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_lke.DisplayLayout.Appearance = appearance1;
            appearance2.TextHAlignAsString = "Center";
            ultraGridColumn1.CellAppearance = appearance2;
            appearance3.TextHAlignAsString = "Center";
            ultraGridColumn1.Header.Appearance = appearance3;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn1.Width = 40;
            ultraGridColumn2.Header.Caption = "Đơn vị";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn2.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn3.Header.VisiblePosition = 12;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn4.Header.Caption = "Ngày K.hành";
            ultraGridColumn4.Header.VisiblePosition = 2;
            ultraGridColumn4.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn4.Width = 83;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance4.TextHAlignAsString = "Center";
            ultraGridColumn5.CellAppearance = appearance4;
            appearance5.TextHAlignAsString = "Center";
            ultraGridColumn5.Header.Appearance = appearance5;
            ultraGridColumn5.Header.Caption = "Số bill";
            ultraGridColumn5.Header.VisiblePosition = 3;
            ultraGridColumn5.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn5.Width = 100;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance6.TextHAlignAsString = "Center";
            ultraGridColumn6.CellAppearance = appearance6;
            appearance7.TextHAlignAsString = "Center";
            ultraGridColumn6.Header.Appearance = appearance7;
            ultraGridColumn6.Header.Caption = "Loại bp";
            ultraGridColumn6.Header.VisiblePosition = 4;
            ultraGridColumn6.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn6.Width = 70;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance8.TextHAlignAsString = "Left";
            ultraGridColumn7.CellAppearance = appearance8;
            ultraGridColumn7.Header.Caption = "Tên khách hàng";
            ultraGridColumn7.Header.VisiblePosition = 5;
            ultraGridColumn7.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn7.Width = 145;
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance9.TextHAlignAsString = "Center";
            ultraGridColumn8.Header.Appearance = appearance9;
            ultraGridColumn8.Header.Caption = "K.lượng";
            ultraGridColumn8.Header.VisiblePosition = 6;
            ultraGridColumn8.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn8.Width = 60;
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance10.TextHAlignAsString = "Center";
            ultraGridColumn9.Header.Appearance = appearance10;
            ultraGridColumn9.Header.Caption = "Đến";
            ultraGridColumn9.Header.VisiblePosition = 7;
            ultraGridColumn9.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn9.Width = 100;
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance11.TextHAlignAsString = "Center";
            ultraGridColumn10.Header.Appearance = appearance11;
            ultraGridColumn10.Header.Caption = "H/X";
            ultraGridColumn10.Header.VisiblePosition = 8;
            ultraGridColumn10.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn10.Width = 50;
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance12.TextHAlignAsString = "Center";
            ultraGridColumn11.Header.Appearance = appearance12;
            ultraGridColumn11.Header.Caption = "Dịch vụ";
            ultraGridColumn11.Header.VisiblePosition = 9;
            ultraGridColumn11.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn11.Width = 90;
            ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance13.TextHAlignAsString = "Center";
            ultraGridColumn12.Header.Appearance = appearance13;
            ultraGridColumn12.Header.Caption = "Ghi chú";
            ultraGridColumn12.Header.VisiblePosition = 10;
            ultraGridColumn12.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn12.Width = 144;
            ultraGridColumn13.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn13.DefaultCellValue = "False";
            ultraGridColumn13.Header.Caption = "Chọn";
            ultraGridColumn13.Header.CheckBoxAlignment = Infragistics.Win.UltraWinGrid.HeaderCheckBoxAlignment.Center;
            ultraGridColumn13.Header.CheckBoxSynchronization = Infragistics.Win.UltraWinGrid.HeaderCheckBoxSynchronization.None;
            ultraGridColumn13.Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.Always;
            ultraGridColumn13.Header.VisiblePosition = 11;
            ultraGridColumn13.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn13.Width = 40;
            ultraGridColumn14.Header.VisiblePosition = 13;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn15.Header.VisiblePosition = 14;
            ultraGridColumn15.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15});
            this.gr_lke.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gr_lke.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_lke.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.gr_lke.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.gr_lke.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_lke.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.gr_lke.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_lke.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_lke.DisplayLayout.Override.CellAppearance = appearance20;
            this.gr_lke.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_lke.DisplayLayout.Override.CellPadding = 0;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            appearance22.TextHAlignAsString = "Left";
            this.gr_lke.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.gr_lke.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_lke.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            this.gr_lke.DisplayLayout.Override.RowAppearance = appearance23;
            this.gr_lke.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_lke.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            this.gr_lke.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_lke.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_lke.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gr_lke.Location = new System.Drawing.Point(3, 61);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.RowUpdateCancelAction = Infragistics.Win.UltraWinGrid.RowUpdateCancelAction.RetainDataAndActivation;
            this.gr_lke.Size = new System.Drawing.Size(941, 363);
            this.gr_lke.TabIndex = 6;
            this.gr_lke.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_lke_ClickCell);
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12,
            ultraDataColumn13,
            ultraDataColumn14,
            ultraDataColumn15});
            // 
            // gr_ctu
            // 
            this.gr_ctu.DataSource = this.ultraDataSource2;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_ctu.DisplayLayout.Appearance = appearance25;
            ultraGridColumn16.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance26.TextHAlignAsString = "Center";
            ultraGridColumn16.Header.Appearance = appearance26;
            ultraGridColumn16.Header.Caption = "Bản kê đến";
            ultraGridColumn16.Header.VisiblePosition = 0;
            ultraGridColumn16.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn16.Width = 114;
            ultraGridColumn17.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn17.Header.Caption = "SL";
            ultraGridColumn17.Header.VisiblePosition = 2;
            ultraGridColumn17.Width = 50;
            ultraGridColumn18.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn18.Header.Caption = "XN";
            ultraGridColumn18.Header.VisiblePosition = 3;
            ultraGridColumn18.Width = 50;
            ultraGridColumn19.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn19.Header.VisiblePosition = 1;
            ultraGridColumn19.Hidden = true;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19});
            this.gr_ctu.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.gr_ctu.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_ctu.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance27.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance27.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance27.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu.DisplayLayout.GroupByBox.Appearance = appearance27;
            appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu.DisplayLayout.GroupByBox.BandLabelAppearance = appearance28;
            this.gr_ctu.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance29.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance29.BackColor2 = System.Drawing.SystemColors.Control;
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance29.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu.DisplayLayout.GroupByBox.PromptAppearance = appearance29;
            this.gr_ctu.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_ctu.DisplayLayout.MaxRowScrollRegions = 1;
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            appearance30.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_ctu.DisplayLayout.Override.ActiveCellAppearance = appearance30;
            appearance31.BackColor = System.Drawing.SystemColors.Highlight;
            appearance31.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_ctu.DisplayLayout.Override.ActiveRowAppearance = appearance31;
            this.gr_ctu.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_ctu.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_ctu.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            this.gr_ctu.DisplayLayout.Override.CardAreaAppearance = appearance32;
            appearance33.BorderColor = System.Drawing.Color.Silver;
            appearance33.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_ctu.DisplayLayout.Override.CellAppearance = appearance33;
            this.gr_ctu.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_ctu.DisplayLayout.Override.CellPadding = 0;
            appearance34.BackColor = System.Drawing.SystemColors.Control;
            appearance34.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance34.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance34.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu.DisplayLayout.Override.GroupByRowAppearance = appearance34;
            appearance35.TextHAlignAsString = "Left";
            this.gr_ctu.DisplayLayout.Override.HeaderAppearance = appearance35;
            this.gr_ctu.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_ctu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance36.BackColor = System.Drawing.SystemColors.Window;
            appearance36.BorderColor = System.Drawing.Color.Silver;
            this.gr_ctu.DisplayLayout.Override.RowAppearance = appearance36;
            this.gr_ctu.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_ctu.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_ctu.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance37.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_ctu.DisplayLayout.Override.TemplateAddRowAppearance = appearance37;
            this.gr_ctu.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_ctu.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_ctu.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gr_ctu.Font = new System.Drawing.Font("Times New Roman", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gr_ctu.Location = new System.Drawing.Point(822, 100);
            this.gr_ctu.Name = "gr_ctu";
            this.gr_ctu.Size = new System.Drawing.Size(246, 195);
            this.gr_ctu.TabIndex = 132;
            this.gr_ctu.Text = "gr_bp";
            this.gr_ctu.Visible = false;
            this.gr_ctu.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_ctu_ClickCell);
            // 
            // ultraDataSource2
            // 
            this.ultraDataSource2.Band.Columns.AddRange(new object[] {
            ultraDataColumn16,
            ultraDataColumn17,
            ultraDataColumn18,
            ultraDataColumn19});
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(13, 6);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(89, 25);
            this.ultraLabel1.TabIndex = 138;
            this.ultraLabel1.Text = "Ngày nhận";
            // 
            // btn_xn
            // 
            this.btn_xn.Location = new System.Drawing.Point(333, 448);
            this.btn_xn.Name = "btn_xn";
            this.btn_xn.Size = new System.Drawing.Size(58, 25);
            this.btn_xn.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            this.btn_xn.TabIndex = 7;
            this.btn_xn.Text = "Lưu";
            this.btn_xn.Click += new System.EventHandler(this.btn_xn_Click);
            // 
            // lbl_ct
            // 
            this.lbl_ct.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_ct.Location = new System.Drawing.Point(538, 6);
            this.lbl_ct.Name = "lbl_ct";
            this.lbl_ct.Size = new System.Drawing.Size(94, 25);
            this.lbl_ct.TabIndex = 157;
            this.lbl_ct.Text = "Tên bảng kê";
            // 
            // btn_moi
            // 
            this.btn_moi.Location = new System.Drawing.Point(396, 448);
            this.btn_moi.Name = "btn_moi";
            this.btn_moi.Size = new System.Drawing.Size(58, 25);
            this.btn_moi.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            this.btn_moi.TabIndex = 8;
            this.btn_moi.Text = "Mới";
            this.btn_moi.Click += new System.EventHandler(this.btn_moi_Click);
            // 
            // ultraButton3
            // 
            this.ultraButton3.Location = new System.Drawing.Point(545, 448);
            this.ultraButton3.Name = "ultraButton3";
            this.ultraButton3.Size = new System.Drawing.Size(137, 25);
            this.ultraButton3.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            this.ultraButton3.TabIndex = 9;
            this.ultraButton3.Text = "Xóa toàn bộ chứng từ";
            this.ultraButton3.Visible = false;
            this.ultraButton3.Click += new System.EventHandler(this.ultraButton3_Click);
            // 
            // gr_ctu_xn
            // 
            this.gr_ctu_xn.DataSource = this.ultraDataSource3;
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            appearance38.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_ctu_xn.DisplayLayout.Appearance = appearance38;
            ultraGridColumn20.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn20.Header.VisiblePosition = 1;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn21.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn21.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance39.TextHAlignAsString = "Center";
            ultraGridColumn21.Header.Appearance = appearance39;
            ultraGridColumn21.Header.Caption = "Tên bảng kê";
            ultraGridColumn21.Header.VisiblePosition = 0;
            ultraGridColumn21.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn21.Width = 190;
            ultraGridColumn22.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn22.Header.Caption = "Ngày KT";
            ultraGridColumn22.Header.VisiblePosition = 2;
            ultraGridColumn22.Hidden = true;
            ultraGridColumn22.Width = 80;
            ultraGridColumn23.Header.VisiblePosition = 3;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn24.Header.VisiblePosition = 4;
            ultraGridColumn24.Hidden = true;
            ultraGridColumn25.Header.VisiblePosition = 5;
            ultraGridColumn25.Hidden = true;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25});
            this.gr_ctu_xn.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.gr_ctu_xn.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_ctu_xn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu_xn.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance40.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance40.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance40.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.Appearance = appearance40;
            appearance41.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance41;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance42.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance42.BackColor2 = System.Drawing.SystemColors.Control;
            appearance42.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance42.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.PromptAppearance = appearance42;
            this.gr_ctu_xn.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_ctu_xn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance43.BackColor = System.Drawing.SystemColors.Window;
            appearance43.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_ctu_xn.DisplayLayout.Override.ActiveCellAppearance = appearance43;
            appearance44.BackColor = System.Drawing.SystemColors.Highlight;
            appearance44.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_ctu_xn.DisplayLayout.Override.ActiveRowAppearance = appearance44;
            this.gr_ctu_xn.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_ctu_xn.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_ctu_xn.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance45.BackColor = System.Drawing.SystemColors.Window;
            this.gr_ctu_xn.DisplayLayout.Override.CardAreaAppearance = appearance45;
            appearance46.BorderColor = System.Drawing.Color.Silver;
            appearance46.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_ctu_xn.DisplayLayout.Override.CellAppearance = appearance46;
            this.gr_ctu_xn.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_ctu_xn.DisplayLayout.Override.CellPadding = 0;
            appearance47.BackColor = System.Drawing.SystemColors.Control;
            appearance47.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance47.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance47.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance47.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu_xn.DisplayLayout.Override.GroupByRowAppearance = appearance47;
            appearance48.TextHAlignAsString = "Left";
            this.gr_ctu_xn.DisplayLayout.Override.HeaderAppearance = appearance48;
            this.gr_ctu_xn.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_ctu_xn.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance49.BackColor = System.Drawing.SystemColors.Window;
            appearance49.BorderColor = System.Drawing.Color.Silver;
            this.gr_ctu_xn.DisplayLayout.Override.RowAppearance = appearance49;
            this.gr_ctu_xn.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_ctu_xn.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu_xn.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_ctu_xn.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance50.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_ctu_xn.DisplayLayout.Override.TemplateAddRowAppearance = appearance50;
            this.gr_ctu_xn.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_ctu_xn.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_ctu_xn.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gr_ctu_xn.Font = new System.Drawing.Font("Times New Roman", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gr_ctu_xn.Location = new System.Drawing.Point(950, 60);
            this.gr_ctu_xn.Name = "gr_ctu_xn";
            this.gr_ctu_xn.Size = new System.Drawing.Size(212, 363);
            this.gr_ctu_xn.TabIndex = 12;
            this.gr_ctu_xn.Text = "gr_bp";
            this.gr_ctu_xn.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_ctu_xn_ClickCell);
            // 
            // ultraDataSource3
            // 
            this.ultraDataSource3.Band.Columns.AddRange(new object[] {
            ultraDataColumn20,
            ultraDataColumn21,
            ultraDataColumn22,
            ultraDataColumn23,
            ultraDataColumn24,
            ultraDataColumn25});
            // 
            // ngay_ht
            // 
            appearance51.TextHAlignAsString = "Center";
            this.ngay_ht.Appearance = appearance51;
            this.ngay_ht.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngay_ht.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Date;
            this.ngay_ht.f_sht_tkhao = "";
            this.ngay_ht.f_tkhao = "";
            this.ngay_ht.InputMask = "{LOC}dd/mm/yyyy";
            this.ngay_ht.kieu_date = false;
            this.ngay_ht.ktra = false;
            this.ngay_ht.Location = new System.Drawing.Point(107, 5);
            this.ngay_ht.Name = "ngay_ht";
            this.ngay_ht.PromptChar = ' ';
            this.ngay_ht.Size = new System.Drawing.Size(65, 20);
            this.ngay_ht.TabIndex = 1;
            this.ngay_ht.ten = "";
            this.ngay_ht.Text = "29/03/2016";
            this.ngay_ht.TextChanged += new System.EventHandler(this.ngay_ht_TextChanged);
            this.ngay_ht.Leave += new System.EventHandler(this.ngay_ht_Leave);
            // 
            // btnchon
            // 
            appearance52.Image = resources.GetObject("appearance24.Image");
            this.btnchon.Appearance = appearance52;
            this.btnchon.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.btnchon.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance53.Image = resources.GetObject("appearance25.Image");
            this.btnchon.HotTrackAppearance = appearance53;
            this.btnchon.ImageSize = new System.Drawing.Size(14, 12);
            this.btnchon.Location = new System.Drawing.Point(868, 422);
            this.btnchon.Margin = new System.Windows.Forms.Padding(0);
            this.btnchon.Name = "btnchon";
            this.btnchon.ShowOutline = false;
            this.btnchon.Size = new System.Drawing.Size(20, 25);
            this.btnchon.TabIndex = 10;
            this.btnchon.Click += new System.EventHandler(this.btnchon_Click);
            // 
            // btn_bo
            // 
            appearance54.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance54.Image = resources.GetObject("appearance23.Image");
            this.btn_bo.Appearance = appearance54;
            this.btn_bo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.btn_bo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance55.Image = resources.GetObject("appearance22.Image");
            this.btn_bo.HotTrackAppearance = appearance55;
            this.btn_bo.ImageSize = new System.Drawing.Size(14, 12);
            this.btn_bo.Location = new System.Drawing.Point(888, 422);
            this.btn_bo.Margin = new System.Windows.Forms.Padding(0);
            this.btn_bo.Name = "btn_bo";
            this.btn_bo.ShowOutline = false;
            this.btn_bo.Size = new System.Drawing.Size(20, 25);
            this.btn_bo.TabIndex = 11;
            this.btn_bo.Click += new System.EventHandler(this.btn_bo_Click);
            // 
            // so_hieu
            // 
            this.so_hieu.Location = new System.Drawing.Point(395, 32);
            this.so_hieu.Name = "so_hieu";
            this.so_hieu.Size = new System.Drawing.Size(109, 20);
            this.so_hieu.TabIndex = 5;
            this.so_hieu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.so_hieu_KeyDown);
            this.so_hieu.Leave += new System.EventHandler(this.so_hieu_Leave);
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel7.Location = new System.Drawing.Point(320, 36);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(59, 25);
            this.ultraLabel7.TabIndex = 190;
            this.ultraLabel7.Text = "Bill tồn";
            // 
            // ten_ctu
            // 
            this.ten_ctu.f_sht_tkhao = "";
            this.ten_ctu.f_tkhao = "";
            this.ten_ctu.ktc = "C";
            this.ten_ctu.Location = new System.Drawing.Point(628, 7);
            this.ten_ctu.Name = "ten_ctu";
            this.ten_ctu.Size = new System.Drawing.Size(100, 21);
            this.ten_ctu.TabIndex = 4;
            this.ten_ctu.Leave += new System.EventHandler(this.ten_ctu_Leave);
            // 
            // btn_ton
            // 
            this.btn_ton.Location = new System.Drawing.Point(181, 30);
            this.btn_ton.Name = "btn_ton";
            this.btn_ton.Size = new System.Drawing.Size(117, 25);
            this.btn_ton.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            this.btn_ton.TabIndex = 191;
            this.btn_ton.Text = "Lấy bill tồn";
            this.btn_ton.Click += new System.EventHandler(this.btn_ton_Click);
            // 
            // chk_lactuyen
            // 
            this.chk_lactuyen.AutoSize = true;
            this.chk_lactuyen.Location = new System.Drawing.Point(13, 34);
            this.chk_lactuyen.Name = "chk_lactuyen";
            this.chk_lactuyen.Size = new System.Drawing.Size(91, 18);
            this.chk_lactuyen.TabIndex = 192;
            this.chk_lactuyen.Text = "Tìm lạc tuyến";
            this.chk_lactuyen.UseVisualStyleBackColor = true;
            this.chk_lactuyen.Visible = false;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(182, 4);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(59, 25);
            this.ultraLabel2.TabIndex = 193;
            this.ultraLabel2.Text = "Giờ";
            // 
            // gio
            // 
            this.gio.f_sht_tkhao = "";
            this.gio.f_tkhao = "";
            this.gio.ktc = "C";
            this.gio.Location = new System.Drawing.Point(229, 4);
            this.gio.Name = "gio";
            this.gio.Size = new System.Drawing.Size(67, 21);
            this.gio.TabIndex = 194;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(320, 4);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(94, 25);
            this.ultraLabel4.TabIndex = 195;
            this.ultraLabel4.Text = "Mã bảng kê";
            // 
            // so_id_ctu
            // 
            appearance56.ForeColor = System.Drawing.Color.MediumBlue;
            appearance56.TextHAlignAsString = "Center";
            this.so_id_ctu.Appearance = appearance56;
            this.so_id_ctu.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.so_id_ctu.f_sht_tkhao = "";
            this.so_id_ctu.f_tkhao = "";
            this.so_id_ctu.gchu = "";
            this.so_id_ctu.kt_loc = "/:";
            this.so_id_ctu.ktra = "";
            this.so_id_ctu.lke = "";
            this.so_id_ctu.Location = new System.Drawing.Point(396, 5);
            this.so_id_ctu.Name = "so_id_ctu";
            this.so_id_ctu.Size = new System.Drawing.Size(108, 21);
            this.so_id_ctu.TabIndex = 196;
            this.so_id_ctu.ten = "";
            this.so_id_ctu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.so_id_ctu_KeyDown);
            // 
            // btn_excel
            // 
            this.btn_excel.Location = new System.Drawing.Point(460, 448);
            this.btn_excel.Name = "btn_excel";
            this.btn_excel.Size = new System.Drawing.Size(79, 25);
            this.btn_excel.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            this.btn_excel.TabIndex = 198;
            this.btn_excel.Text = "Excel";
            this.btn_excel.Click += new System.EventHandler(this.btn_excel_Click);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(998, 10);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(52, 25);
            this.ultraLabel3.TabIndex = 199;
            this.ultraLabel3.Text = "Bưu tá";
            // 
            // so_phat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1169, 491);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.btn_excel);
            this.Controls.Add(this.so_id_ctu);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.so_hieu);
            this.Controls.Add(this.gio);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.chk_lactuyen);
            this.Controls.Add(this.btn_ton);
            this.Controls.Add(this.gr_lke);
            this.Controls.Add(this.ultraLabel7);
            this.Controls.Add(this.btn_bo);
            this.Controls.Add(this.btnchon);
            this.Controls.Add(this.ngay_ht);
            this.Controls.Add(this.ten_ctu);
            this.Controls.Add(this.gr_ctu_xn);
            this.Controls.Add(this.ultraButton3);
            this.Controls.Add(this.btn_moi);
            this.Controls.Add(this.lbl_ct);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.gr_ctu);
            this.Controls.Add(this.btn_xn);
            this.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "so_phat";
            this.Text = "Lập sổ phát bưu tá";
            this.Load += new System.EventHandler(this.nhan_bke_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu_xn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_ctu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_id_ctu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
