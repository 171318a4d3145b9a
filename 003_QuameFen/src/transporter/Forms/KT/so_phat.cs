/*
 * Builds and saves a list of incoming parcel bills for one date and user. The gr_lke grid, bound
 * to ultraDataSource1, holds the working items, and P_LKE_XN fills gr_ctu_xn with the lists
 * already saved for the current date. Scanning a bill number into so_hieu runs BILL_CT, which
 * either marks a row already in the grid, loads bill rows from the server, or opens the bill's
 * list through CHUNG_TU_DEN. The field b_so_id_ctu carries the open list's id between loading,
 * saving in btn_xn_Click and deleting; P_LKE and P_MOI reset it to "0". bd3_doitac builds a
 * DataSet with a BK table of rows and a one-row CH header, whose columns depend on nsd.ma_dvi, and
 * sends it to an Excel template or a report window.
 */
using Cthuvien;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace transporter.Forms.KT
{
    public partial class so_phat : fnhap
    {
        /// <summary>
        /// Id of the open list, or "0" when none is open. CHUYEN_HANG and the grid click handlers
        /// set it, P_LKE and P_MOI reset it, and the save and delete procedures receive it.
        /// </summary>
        public string b_so_id_ctu = "0";
        public string b_so_id_sdbs = "0";
        /// <summary>
        /// Set to "1" only by an Enter key in so_hieu, so that so_hieu_Leave pulls focus back just
        /// once after a scan. Any other key resets it to "0".
        /// </summary>
        public string b_so_hieu_enter = "0";

        public so_phat()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The date is written before P_LKE_XN runs because P_LKE_XN reads ngay_ht. Setting
        /// ngay_ht.Text also raises ngay_ht_TextChanged when the text changes, and that handler
        /// already calls P_LKE_XN.
        /// </summary>
        private void nhan_bke_Load(object sender, EventArgs e)
        {
            form.P_KTHUOC(this, 1366f, 768f);
            ngay_ht.Text = DateTime.Now.ToString("dd/MM/yyyy");
            gio.Text = DateTime.Now.ToString("HH:mm");
            DataTable t = dbsql.Fdt_LKE("CPN_DVI_LKE");
            P_LKE_XN();          
            // Gives the list a default name built from the current time, so btn_xn_Click does not
            // reject a save for a blank name.
            if (ten_ctu.Text.Trim() == "")
            {
                ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHMMss");
            }
        }
        /// <summary>
        /// Loads the items still waiting on the chosen date into gr_lke. Because b_so_id_ctu is
        /// cleared first, a later save sends "0" as the list id instead of the id of a list opened
        /// earlier.
        /// </summary>
        private void P_LKE()
        {
            b_so_id_ctu = "0";
            // Turns the dd/MM/yyyy text into the int that CPN_BP_DEN_TON takes. P_LKE_XN passes
            // the date as a string from CNG_CSO instead.
            int ngay_ht_s = chuyen.CNG_SO(ngay_ht.Text);
            DataTable bb = dbsql.Fdt_LKE(new object[] { ngay_ht_s }, "CPN_BP_DEN_TON");
            // Refills the shared ultraDataSource1 and then rebinds it, so the grid shows the new
            // rows in place of whatever was loaded before.
            bang.bang_ultra(ref ultraDataSource1, bb, 0);
            gr_lke.DataSource = ultraDataSource1;
        }
        /// <summary>
        /// Lists the lists saved by the current user on the chosen date. It runs after load, after
        /// a date change, after a save or delete, and from the new-list handler.
        /// </summary>
        private void P_LKE_XN()
        {
            se_nsd nsd = se.Fse_KTRA();
            string ngay_ht_c = chuyen.CNG_CSO(ngay_ht.Text);
            DataTable dt = dbsql.Fdt_LKE(new object[] { nsd.nsd, ngay_ht_c }, "CPN_BP_DEN_BTA_XN_LKE");
            // Binds the table directly and replaces the designer's ultraDataSource3 binding.
            // CHUYEN_HANG and CHUNG_TU_DEN later read these rows back through grid2.Fdt_GRID_BANG.
            gr_ctu_xn.DataSource = dt;
        }
        /// <summary>
        /// Opens a saved list. It stores the id in b_so_id_ctu, loads the list's items into gr_lke,
        /// then finds the same id among gr_ctu_xn's rows to copy the header values into the form.
        /// </summary>
        private void CHUYEN_HANG(string b_so_id_ct)
        {
            b_so_id_ctu = b_so_id_ct;
            se_nsd nsd = se.Fse_KTRA();
            object[] v = new object[] { b_so_id_ctu, nsd.nsd };
            DataTable dt = dbsql.Fdt_LKE(v, "CPN_CTU_BTA_XN_CT");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            DataTable dt_ctu = grid2.Fdt_GRID_BANG(gr_ctu_xn);

            // If the returned index does not address a row, Rows[row] throws and the empty catch
            // leaves the header controls with their current values.
            int row = bang.Fi_TIM_ROW(dt_ctu, "so_id_ctu", b_so_id_ctu);
            try
            {
                DataRow dr = dt_ctu.Rows[row];
                // The comma list names the header columns taken from the matching saved-list row:
                // ten_ctu, ma_dtac, ngay_ht, tui_so and gio.
                form.P_ROW_TEXT(this, dr, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio");
            }
            catch
            {
            }
        }
        /// <summary>
        /// Loads the items of the list whose code is passed in, from CPN_CTU_DEN_BTA_CT. Unlike
        /// CHUYEN_HANG it does not store that code in b_so_id_ctu, so the header lookup below
        /// searches for the id that is already stored.
        /// </summary>
        private void CHUNG_TU_DEN(string b_so_id_ct)
        {
            se_nsd nsd = se.Fse_KTRA();
            string nsd_c = nsd.nsd;
            object[] v = new object[] { b_so_id_ct, nsd_c };
            DataTable dt = dbsql.Fdt_LKE(v, "CPN_CTU_DEN_BTA_CT");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            DataTable dt_ctu = grid2.Fdt_GRID_BANG(gr_ctu_xn);
            int row = bang.Fi_TIM_ROW(dt_ctu, "so_id_ctu", b_so_id_ctu);
            try
            {
                DataRow dr = dt_ctu.Rows[row];
                form.P_ROW_TEXT(this, dr, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio");
                // The code box is locked only when the header row was found. If the lookup throws,
                // the box stays editable, although BILL_CT locks it on its own path.
                so_id_ctu.ReadOnly = true;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Reads the active row of gr_ctu_xn, not gr_ctu, just as gr_ctu_xn_ClickCell does. The
        /// designer hides gr_ctu.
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
        /// Saves the working grid. The save is blocked while chk_lactuyen is checked or the name is
        /// blank. The grid rows are filtered on xac_nhan, serialised with bang_xml, and sent with
        /// the date, user, list id, name and time to CPN_KT_XN_BP_DEN_BTA.
        /// </summary>
        private void btn_xn_Click(object sender, EventArgs e)
        {
            if (chk_lactuyen.Checked)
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
            se_nsd nsd = se.Fse_KTRA();
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);

            bang.P_BO_HANG(ref dt, "xac_nhan", "");
            bang.P_TENCOL_LOW(ref dt);
            dt.TableName = "bp";
            string so_id_ctu_c = b_so_id_ctu;
            string bp_text = bang.bang_xml(dt);
            int ngay_ht_s = chuyen.CNG_SO(ngay_ht.Text);
            // A converted date equal to 30000101 stops the save before anything is sent to the
            // server.
            if (ngay_ht_s == 30000101)
            {
                MessageBox.Show("Lỗi: ngày nhận");
                return;
            }

            // The values go to the procedure by position, so this order of XML, date, user, list
            // id, name and time must be kept.
            object[] v = new object[] {
                                    bp_text,
                                    ngay_ht_s,
                                    nsd.nsd,
                                     so_id_ctu_c,
                                        ten_ctu.Text,
                                    gio.Text
            };
            try
            {
                dbsql.P_GOIHAM(v, "CPN_KT_XN_BP_DEN_BTA");
                // The saved lists are refreshed before the grid is cleared. b_so_id_ctu is not
                // reset here, so a second save in a row sends the same list id again.
                P_LKE_XN();
                ultraDataSource1.Rows.Clear();
                MessageBox.Show("Xác nhận số liệu đến thành công");
            }
            catch (SqlException ex)
            { MessageBox.Show("loi: " + ex.Message); }
            catch (Exception ex)
            { MessageBox.Show("loi: " + ex.Message); }
        }

        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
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

        private void gr_ctu_xn_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            CHUYEN_HANG(b_so_id_ctu);
        }
        /// <summary>
        /// Copies the grid rows into a table, applies bang.P_DON to the xac_nhan column and
        /// rebinds. The grid then shows the changed rows, and focus returns to it for further
        /// marking.
        /// </summary>
        private void btnchon_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_DON(ref dt, "xac_nhan");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }
        /// <summary>
        /// Works like btnchon_Click but applies bang.P_BO_HANG with "X" to xac_nhan before
        /// rebinding the grid.
        /// </summary>
        private void btn_bo_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_BO_HANG(ref dt, "xac_nhan", "X");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();

        }
        /// <summary>
        /// Deletes the open list through CPN_XN_DEN_XOA after a Yes answer. It sends b_so_id_ctu
        /// even when that is "0". On success it empties the grid and reloads the saved lists. The
        /// designer hides this button.
        /// </summary>
        private void ultraButton3_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {

                object[] v = new object[] { b_so_id_ctu };
                try
                {
                    dbsql.P_GOIHAM(v, "CPN_XN_DEN_XOA");
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    btn_moi.Focus();
                    P_LKE_XN();
                }
                catch (SqlException ex)
                { MessageBox.Show("loi: " + ex.Message); }
                catch (Exception ex)
                { MessageBox.Show("loi: " + ex.Message); }
            }
        }
        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
        }
        /// <summary>
        /// Starts a blank list. It clears the id, unlocks the code box so BILL_CT can adopt a new
        /// code, empties the name and grid, and puts focus on the scan box. ten_ctu gets a default
        /// name again only after focus leaves it.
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
        /// A click in the xac_nhan column toggles the cell between "" and "X". Any other value,
        /// such as the designer default "False", is neither of these, so the click leaves that cell
        /// unchanged.
        /// </summary>
        private void gr_lke_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            if (gr_lke.ActiveCell != null)
            {
                int row = grid2.Fi_TIM_ROW(gr_lke);
                string col = gr_lke.ActiveCell.Column.Key;
                if (col == "xac_nhan")
                {
                    if (gr_lke.Rows[row].Cells["xac_nhan"].Value.ToString() == "")
                    {
                        gr_lke.Rows[row].Cells["xac_nhan"].Value = "X";
                    }
                    else if (gr_lke.Rows[row].Cells["xac_nhan"].Value.ToString() == "X")
                    {
                        gr_lke.Rows[row].Cells["xac_nhan"].Value = "";
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the saved lists whenever focus leaves the date box.
        /// </summary>
        private void ngay_ht_Leave(object sender, EventArgs e)
        {
            P_LKE_XN();
        }

        private void ma_dtac_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// On Enter the scan is processed, and the box is then cleared and refocused for the next
        /// bill. The flag lets so_hieu_Leave undo a focus move that follows the Enter.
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
        /// Handles one scanned bill. A bill already in gr_lke is simply marked, with no call to the
        /// server. Otherwise CPN_SO_HIEU_DEN_BTA answers with a status in the first cell: "-1"
        /// means the bill is unknown, "-2" means show the text in the second cell, and any other
        /// value is read as a result row.
        /// </summary>
        private void BILL_CT()
        {
            se_nsd nsd = se.Fse_KTRA();

            string so_hieu_text = so_hieu.Text.ToUpper();
            // Looking in the grid first means scanning the same bill twice marks it again and
            // never adds a second row.
            int row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu_text);
            if (row >= 0)
            {
                gr_lke.Rows[row].Cells["so_hieu"].Activate();
                gr_lke.Rows[row].Cells["xac_nhan"].Value = "X";
                return;
            }
            string nsd_c = nsd.nsd;
            object[] v = new object[] { so_hieu_text, nsd_c };
            DataTable dt = dbsql.Fdt_LKE(v, "CPN_SO_HIEU_DEN_BTA");

            if (dt.Rows.Count > 0)
            {
                string kq = dt.Rows[0][0].ToString();

                if (kq == "-1")
                {
                    MessageBox.Show("Lỗi:Bill không tồn tại:Lỗi");
                }
                else if (kq == "-2")
                {
                    MessageBox.Show(dt.Rows[0][1].ToString());
                }
                else
                {
                    string so_id = dt.Rows[0]["so_id"].ToString();
                    string so_id_ctu1 = "";
                    // The so_id_ctu column may be missing from the reply; then the value stays
                    // empty.
                    try
                    {
                        so_id_ctu1 = dt.Rows[0]["so_id_ctu"].ToString();
                    }
                    catch
                    {
                    }
                    // A reply with more than three columns already holds bill rows, so it is
                    // loaded directly. A reply of three or fewer columns, for example so_id,
                    // so_id_ctu and ten_ctu only, goes to the else branch.
                    if (dt.Columns.Count > 3)
                    {
                        bang.bang_ultra(ref ultraDataSource1, dt, 1);
                        gr_lke.DataSource = ultraDataSource1;

                        // tim so_hieu trong luoi
                        int row1 = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu_text);
                        if (row1 >= 0)
                        {

                            gr_lke.Rows[row1].Cells["so_hieu"].Activate();
                            gr_lke.Rows[row1].Cells["xac_nhan"].Value = "X";
                        }
                    }
                    else
                    {
                        // When no list code has been entered yet, the bill's own list is adopted.
                        // Its code is loaded, the code box is locked, and the scanned bill is
                        // marked.
                        if (so_id_ctu.Text == "0" || so_id_ctu.Text == "")
                        {
                            // Takes the six characters that start at index 8. For example, a
                            // 14-character so_id_ctu gives its last six characters.
                            so_id_ctu.Text = so_id_ctu1.Substring(8, 6);
                            ten_ctu.Text = dt.Rows[0]["ten_ctu"].ToString();
                            so_id_ctu.ReadOnly = true;
                            CHUNG_TU_DEN(so_id_ctu.Text);

                            // tim so_hieu trong luoi
                            int row1 = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu_text);
                            if (row1 >= 0)
                            {

                                gr_lke.Rows[row1].Cells["so_hieu"].Activate();
                                gr_lke.Rows[row1].Cells["xac_nhan"].Value = "X";
                                // The method returns only when the bill was found in the loaded
                                // list. Otherwise it falls through to the code comparison below.
                                return;
                            }
                        }
                        // A bill whose six-character code differs from the code in the so_id_ctu
                        // box is refused, so one working list holds bills from a single incoming
                        // list.
                        if ((so_id_ctu.Text != "0" || so_id_ctu.Text != "")
                            && (so_id_ctu.Text != so_id_ctu1.Substring(8, 6)))
                        {
                            MessageBox.Show("Loi: Bill " + so_hieu_text + " khác bảng kê đến");
                        }
                        else
                        {
                            // tim so_hieu
                            object[] v_ct = new object[] { so_id, nsd_c };
                            DataTable dt_ct = new DataTable();
                            // With chk_lactuyen unchecked, the bill's detail is fetched by so_id.
                            // An empty reply is reported as already processed. When the box is
                            // checked, nothing is loaded.
                            if (!chk_lactuyen.Checked)
                            {
                                dt_ct = dbsql.Fdt_LKE(v_ct, "CPN_BILL_DEN_BTA_CT");
                                if (dt_ct.Rows.Count > 0)
                                {
                                    bang.bang_ultra(ref ultraDataSource1, dt_ct, 1);
                                    gr_lke.DataSource = ultraDataSource1;
                                }
                                else
                                {
                                    MessageBox.Show("Loi: Bill " + so_hieu_text + " đã khai thác");
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // An empty reply from CPN_SO_HIEU_DEN_BTA is reported as an unknown bill.
                MessageBox.Show("loi: Bill khong ton tai :loi");
                so_hieu.Focus();
            }
        }

        /// <summary>
        /// Returns focus to the scan box only when leaving follows an Enter, then clears the flag
        /// so a normal Tab still moves on.
        /// </summary>
        private void so_hieu_Leave(object sender, EventArgs e)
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
        /// Refills a blank name with a time-based default when focus leaves the box, matching the
        /// default set on load.
        /// </summary>
        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            if (ten_ctu.Text.Trim() == "")
            {
                ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHMMss");
            }
        }

        private void ngay_ht_TextChanged(object sender, EventArgs e)
        {
            P_LKE_XN();
        }

        /// <summary>
        /// Enter in the code box loads that list; any exception is ignored.
        /// </summary>
        private void so_id_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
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

        /// <summary>
        /// Exports in Excel mode with b_so_cot 1, which turns on the extra BK and CH columns for
        /// the unit codes listed below.
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e)
        {
            bd3_doitac("E", 1, so_id_ctu.Text);
        }
        /// <summary>
        /// The query uses the text of so_id_ctu with an empty staff code. b_so_bke is used only for
        /// the header's list code and barcode.
        /// </summary>
        private void bd3_doitac(string b_kieu_in, int b_so_cot, string b_so_bke)
        {

            se_nsd nsd = se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataSet ds_loi = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            string manv = "";

            object[] v = new object[] { so_id_ctu.Text, manv };

            try
            {
                ds_loi = dbsql.Fds_LKE(v, "CPN_CTU_DEN_CT");

                dt = ds_loi.Tables[0];
                // With no rows nothing is exported. A query failure also stops the export after
                // the message.
                if (dt.Rows.Count == 0)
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

            // The BK layout has six string columns. The listed unit codes add bill_dtac and dchi
            // at indexes 6 and 7 when b_so_cot is 1.
            DataTable dt_bke = new DataTable();
            dt_bke.Columns.Add("stt", typeof(string));
            dt_bke.Columns.Add("so_hieu", typeof(string));
            dt_bke.Columns.Add("ma_kh", typeof(string));
            dt_bke.Columns.Add("kluong", typeof(string));
            dt_bke.Columns.Add("tinh", typeof(string));
            dt_bke.Columns.Add("ghi_chu", typeof(string));
            if (
                   (nsd.ma_dvi == "200" ||
                   nsd.ma_dvi == "141" ||
                   nsd.ma_dvi == "148" ||
                   nsd.ma_dvi == "142" ||
                   nsd.ma_dvi == "210" ||
                   nsd.ma_dvi == "230" ||
                   nsd.ma_dvi == "250" ||
                   nsd.ma_dvi == "251" ||
                   nsd.ma_dvi == "252" ||
                   nsd.ma_dvi == "253" ||
                   nsd.ma_dvi == "254" ||
                   nsd.ma_dvi == "255" ||
                     nsd.ma_dvi == "530" ||
                     nsd.ma_dvi == "531" ||
                   nsd.ma_dvi == "630" ||
                    nsd.ma_dvi == "631") && b_so_cot == 1
                   )
            {
                dt_bke.Columns.Add("bill_dtac", typeof(string));
                dt_bke.Columns.Add("dchi", typeof(string));
            }
            int j = dt.Rows.Count;
            for (int i = 0; i < j; i++)
            {

                DataRow dr_bke = dt_bke.NewRow();
                // stt counts from 1 and is stored as a string because every BK column is a string.
                dr_bke[0] = i + 1; //stt
                dr_bke[1] = dt.Rows[i]["so_hieu"].ToString();
                dr_bke[2] = dt.Rows[i]["ten_kh"].ToString();
                dr_bke[3] = dt.Rows[i]["kluong"].ToString();
                dr_bke[4] = dt.Rows[i]["tinh"].ToString();
                dr_bke[5] = dt.Rows[i]["ghi_chu"].ToString();
                // Fills columns 6 and 7 for the same unit codes as those that added the columns.
                if (
                      nsd.ma_dvi == "200" ||
                      nsd.ma_dvi == "210" ||
                      nsd.ma_dvi == "230" ||
                       nsd.ma_dvi == "141" ||
                      nsd.ma_dvi == "148" ||
                      nsd.ma_dvi == "142" ||
                      nsd.ma_dvi == "250" ||
                      nsd.ma_dvi == "251" ||
                      nsd.ma_dvi == "252" ||
                      nsd.ma_dvi == "253" ||
                      nsd.ma_dvi == "254" ||
                      nsd.ma_dvi == "255" ||
                    nsd.ma_dvi == "531" ||
                    nsd.ma_dvi == "530" ||
                      nsd.ma_dvi == "630" ||
                       nsd.ma_dvi == "631")
                {
                    dr_bke[6] = dt.Rows[i]["bill_dtac"].ToString();
                    dr_bke[7] = dt.Rows[i]["dchi"].ToString();
                }
                dt_bke.Rows.Add(dr_bke);
                dt_bke.AcceptChanges();
            }
            // Unit "560" exports the raw query table instead, with its first column overwritten by
            // row numbers "1", "2" and so on.
            if (nsd.ma_dvi == "560")
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i][0] = (i + 1).ToString();

                }
                // Copy is needed because dt still belongs to ds_loi, and a DataTable that belongs
                // to one DataSet cannot be added to another.
                dt1 = dt.Copy();
            }
            else
                dt1 = dt_bke.Copy();
            dt1.TableName = "BK";
            ds.Tables.Add(dt1);
            string so_egw = "";
            // CH is a single header row for the template. Its first five columns are always
            // present.
            DataTable dtcty = new DataTable();
            dtcty.TableName = "CH";
            dtcty.Columns.Add("tinh", typeof(string));
            dtcty.Columns.Add("tong", typeof(string));
            dtcty.Columns.Add("ngay_ht", typeof(string));
            dtcty.Columns.Add("ten_dvi", typeof(string));
            dtcty.Columns.Add("ten_bc", typeof(string));

            // For units "200" and "210", nv_phat and dtac sit at indexes 5 and 6 and are not
            // filled here.
            if (
                   nsd.ma_dvi == "200" ||
                    nsd.ma_dvi == "210")
            {
                dtcty.Columns.Add("nv_phat", typeof(string));
                dtcty.Columns.Add("dtac", typeof(string));
            }
            // Adds five columns at indexes 5 to 9. For unit "141" with b_so_cot 1, index 8 is dtac
            // and index 9 is barcode.
            if (
                   (nsd.ma_dvi == "560" ||
                   nsd.ma_dvi == "141" ||
                   nsd.ma_dvi == "230" ||
                   nsd.ma_dvi == "148" ||
                   nsd.ma_dvi == "142" ||
                     nsd.ma_dvi == "250" ||
                    nsd.ma_dvi == "251" ||
                    nsd.ma_dvi == "252" ||
                    nsd.ma_dvi == "253" ||
                    nsd.ma_dvi == "254" ||
                    nsd.ma_dvi == "255" ||
                    nsd.ma_dvi == "531" ||
                    nsd.ma_dvi == "530" ||
                   nsd.ma_dvi == "630" ||
                   nsd.ma_dvi == "631") && b_so_cot == 1
                   )
            {
                dtcty.Columns.Add("so_bke", typeof(string));
                dtcty.Columns.Add("tong_kl", typeof(string));
                dtcty.Columns.Add("tong_sl", typeof(string));
                dtcty.Columns.Add("dtac", typeof(string));
                dtcty.Columns.Add("barcode", typeof(string));
            }
            dtcty.Rows.Add();
            // so_egw is always empty here, so tinh, and dtac in the block below, are written as
            // empty strings.
            dtcty.Rows[0][0] = so_egw;
            // tong holds the source row count.
            dtcty.Rows[0][1] = dt.Rows.Count;
            dtcty.Rows[0][2] = ngay_ht.Text;
            dtcty.Rows[0][3] = nsd.ten_dvi;
            dtcty.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            if (
                   (nsd.ma_dvi == "560" ||
                   nsd.ma_dvi == "141" ||
                   nsd.ma_dvi == "230" ||
                   nsd.ma_dvi == "142" ||
                   nsd.ma_dvi == "148" ||
                   nsd.ma_dvi == "251" ||
             nsd.ma_dvi == "250" ||
                    nsd.ma_dvi == "252" ||
                    nsd.ma_dvi == "253" ||
                    nsd.ma_dvi == "254" ||
                    nsd.ma_dvi == "255" ||
              nsd.ma_dvi == "530" ||
              nsd.ma_dvi == "531" ||
                      nsd.ma_dvi == "630" ||
                    nsd.ma_dvi == "631") && b_so_cot == 1
                   )
            {
                dtcty.Rows[0][5] = b_so_bke;
                // tong_kl gets bang.Fn_TIM_TONG over the kluong column, and tong_sl repeats the
                // row count.
                dtcty.Rows[0][6] = bang.Fn_TIM_TONG(dt, "kluong");
                dtcty.Rows[0][7] = dt.Rows.Count;
                dtcty.Rows[0][8] = so_egw;
                // The code is wrapped in asterisks; for example, code ABC123 becomes *ABC123*.
                dtcty.Rows[0][9] = "*" + b_so_bke + "*";
            }

            ds.Tables.Add(dtcty);
            // This default template name is kept if the PBP_KIEU_BC lookup fails or returns no
            // row. Units 250 to 255 look up under BD3_DTAC_DEN, and all others under BD3_DTAC.
            string table = "bd3_dtac";
            try
            {
                if (
                    nsd.ma_dvi == "250" ||
                   nsd.ma_dvi == "251" ||
                   nsd.ma_dvi == "252" ||
                   nsd.ma_dvi == "253" ||
                   nsd.ma_dvi == "254" ||
                    nsd.ma_dvi == "255")
                {
                    DataTable dtl = dbsql.Fdt_LKE((object)"BD3_DTAC_DEN", "PBP_KIEU_BC");
                    table = dtl.Rows[0]["ten_bc"].ToString();
                }
                else
                {
                    DataTable dtl = dbsql.Fdt_LKE((object)"BD3_DTAC", "PBP_KIEU_BC");
                    table = dtl.Rows[0]["ten_bc"].ToString();
                }
            }
            catch
            {
            }
            string file_out = "";

            // Mode "E" fills the Excel template table + ".xml" into the output/ folder. Any other
            // mode opens BC_KT with table + ".rpt".
            if (b_kieu_in == "E")
            {
                {
                    try
                    {
                        // The offsets come from nsd.ten_db and nsd.ten_dbo. Parsing stops at the
                        // first failure, so a valid ten_db with an invalid ten_dbo gives sua_x
                        // that number and sua_y 0.
                        float sua_x = 0, sua_y = 0;
                        try
                        {
                            sua_x = float.Parse(nsd.ten_db);
                            sua_y = float.Parse(nsd.ten_dbo);
                        }
                        catch
                        {
                        }

                        c_excelmau.InputExcel(ds, table + ".xml", "output/", ref file_out, nsd.ten_sv, sua_x, sua_y, 0, 0);
                    }
                    catch (Exception ex)
                    { MessageBox.Show(ex.Message); }
                }
            }
            else
            {
                QuameFen.BC_KT rpt = new QuameFen.BC_KT(ds, table + ".rpt", "");
                rpt.Show();
            }
        }

    }
}
