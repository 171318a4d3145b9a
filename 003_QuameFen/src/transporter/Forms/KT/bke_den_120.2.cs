/*
 * Confirms incoming items against an arrival slip. The user picks a partner unit and a date, loads
 * a slip's items into gr_lke, marks rows with "X" in xac_nhan, and saves the marked rows as XML
 * through a stored procedure chosen by partner type. A bill typed into so_hieu is matched first in
 * the loaded grid and otherwise looked up in the database, and that lookup can open the slip the
 * bill belongs to. gr_ctu_xn lists the confirmed slips for the chosen date and is reloaded after
 * date changes, saves and deletes. b_so_id_ctu holds the current slip's full id, while the
 * so_id_ctu box shows only a 6-character code cut from it. A partner "loai" of "1", read from
 * b_dt_dvi, routes work to the other-company procedures.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;

namespace transporter.Forms.KT
{
    public partial class bke_den_120 : fnhap
    {
        /// <summary>
        /// Full id of the current slip, with "0" meaning none. It is set by CHUYEN_HANG, BILL_CT
        /// and the slip-list clicks, reset by P_LKE and P_MOI, and sent as-is to the delete and
        /// other-company save procedures.
        /// </summary>
        public string b_so_id_ctu = "0";
        public string b_so_id_sdbs = "0";
        /// <summary>
        /// Set to "1" just after Enter in so_hieu, so so_hieu_Leave can pull focus back.
        /// </summary>
        public string b_so_hieu_enter = "0";
        /// <summary>
        /// Partner units loaded at form load. They feed the ma_dtac combo and every later
        /// "loai"/"ma_tp" lookup by partner code.
        /// </summary>
        public System.Data.DataTable b_dt_dvi = null;
        public bke_den_120()
        {
            InitializeComponent();
        }

        private void nhan_bke_Load(object sender, EventArgs e)
        {
            // Scales the layout against a 1366×768 reference size.
            form.P_KTHUOC(this, 1366f, 768f);
            // Changing the date text fires ngay_ht_TextChanged, which already reloads gr_ctu_xn
            // before the explicit P_LKE_XN call below.
            ngay_ht.Text = DateTime.Now.ToString("dd/MM/yyyy");
            gio.Text = DateTime.Now.ToString("HH:mm");
            b_dt_dvi = dbsql.Fdt_LKE("CPN_DVI_LKE");
            se.se_nsd t = se.Fse_KTRA();
            // Filters the unit table on its "ma" column against the logged-in user's unit code
            // before binding it to the combo.
            bang.P_BO_HANG(ref b_dt_dvi, "ma", t.ma_dvi);
            ma_dtac.DataSource = b_dt_dvi;
            ma_dtac.DisplayMember = "ten";
            ma_dtac.ValueMember = "ma";
            P_LKE_XN();
            // A blank slip name gets a time-stamped default, the same rule ten_ctu_Leave applies.
            if (ten_ctu.Text.Trim() == "")
            {
                ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHmmss");
            }
        }
        /// <summary>
        /// Loads the outstanding items for the selected partner and date from CPN_BP_DEN_TON into
        /// gr_lke.
        /// </summary>
        private void P_LKE()
        {
            // Because of this reset, a delete run after this list is loaded sends "0" instead of
            // an earlier slip's id.
            b_so_id_ctu = "0";
            // If the combo has no selection, SelectedValue is null and this throws, because
            // nothing here catches it.
            string madtac = ma_dtac.SelectedValue.ToString();
            // The date becomes a number through chuyen.CNG_SO. The save path treats 30000101 from
            // the same call as an unusable date.
            int so_ngay = chuyen.CNG_SO(ngay_ht.Text);
            DataTable dt = dbsql.Fdt_LKE(new object[] { madtac, so_ngay }, "CPN_BP_DEN_TON");
            bang.bang_ultra(ref ultraDataSource1, dt, 0);
            gr_lke.DataSource = ultraDataSource1;
        }
        private void P_LKE_XN()
        {
            // Uses chuyen.CNG_CSO rather than CNG_SO as the date parameter for the confirmed-slip
            // list.
            string da_nh = chuyen.CNG_CSO(ngay_ht.Text);
            DataTable dt = dbsql.Fdt_LKE(new object[] { da_nh }, "CPN_BP_DEN_XN_LKE_1");
            // Binds the table directly, replacing the designer binding to ultraDataSource3. Other
            // methods read rows back with grid2.Fdt_GRID_BANG.
            gr_ctu_xn.DataSource = dt;
        }
        /// <summary>
        /// Opens a slip by its full id: it stores the id, shows the short code, loads the items,
        /// then copies the slip's header values from gr_ctu_xn.
        /// </summary>
        private void CHUYEN_HANG(string b_so_id_ct)
        {
            b_so_id_ctu = b_so_id_ct;
            // Substring(8, 6) needs at least 14 characters, so a 14-character id shows its last
            // six. A shorter id throws here, uncaught.
            so_id_ctu.Text = b_so_id_ct.Substring(8, 6);
            CHUNG_TU_DEN(so_id_ctu.Text);
            DataTable dt = grid2.Fdt_GRID_BANG(gr_ctu_xn);

            // A negative index means not found. dt.Rows[-1] then throws, and the empty catch
            // leaves the header fields unchanged.
            int row = bang.Fi_TIM_ROW(dt, "so_id_ctu", b_so_id_ctu);
            try
            {
                DataRow dr = dt.Rows[row];
                // Passes the row to form.P_ROW_TEXT with column names that match this form's
                // controls, including ma_dtac, so the partner selection can change here.
                form.P_ROW_TEXT(this, dr, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio");
            }
            catch { }
        }
        /// <summary>
        /// Loads one slip's items into gr_lke. The argument is the short code, and the procedure
        /// gets it along with the partner code.
        /// </summary>
        private void CHUNG_TU_DEN(string b_so_id_ct)
        {
            string madtac = ma_dtac.SelectedValue.ToString();
            se.se_nsd t = se.Fse_KTRA();
            string loai = "0";
            string mabp = "";
            try
            {
                // If there is no selection or the partner is missing from b_dt_dvi, the exception
                // is swallowed and loai stays "0", which picks a non-other-company procedure.
                loai = b_dt_dvi.Rows[Cthuvien.bang.Fi_TIM_ROW(b_dt_dvi, "ma", madtac)]["loai"].ToString();
                mabp = b_dt_dvi.Rows[Cthuvien.bang.Fi_TIM_ROW(b_dt_dvi, "ma", madtac)]["ma_tp"].ToString();
            }
            catch { }

            object[] goi = new object[2] { b_so_id_ct, madtac };
            string pthuc = "CPN_CTU_DEN_CT";
            // The loai test runs last, so it wins: a partner equal to the user's unit but with
            // loai "1" still uses CPN_CTU_Den_CTY_KHAC_CT.
            if (madtac == t.ma_dvi) pthuc = "CPN_CTU_GD_DEN_CT";
            if (loai == "1") pthuc = "CPN_CTU_Den_CTY_KHAC_CT";
            DataTable tt = dbsql.Fdt_LKE(goi, pthuc);
            bang.bang_ultra(ref ultraDataSource1, tt);
            gr_lke.DataSource = ultraDataSource1;
            DataTable dt = grid2.Fdt_GRID_BANG(gr_ctu_xn);
            // The lookup uses the b_so_id_ctu field, not the argument. When so_id_ctu_KeyDown
            // loads a newly typed code, the header fields come from whatever slip the field names.
            int row = bang.Fi_TIM_ROW(dt, "so_id_ctu", b_so_id_ctu);
            try
            {
                DataRow dr = dt.Rows[row];
                form.P_ROW_TEXT(this, dr, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio");
                // The code box is locked only when the header row was found. Otherwise the catch
                // leaves it editable.
                so_id_ctu.ReadOnly = true;
            }
            catch { }
        }

        private void gr_ctu_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            // Takes the id from gr_ctu_xn's active row even though this handler belongs to gr_ctu.
            // Without a try, a null ActiveRow throws.
            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            CHUYEN_HANG(b_so_id_ctu);
        }

        private void ngay_kh_KeyDown(object sender, KeyEventArgs e)
        {

        }
        private void btn_xn_Click(object sender, EventArgs e)
        {
            // chk_lactuyen starts hidden. Whenever it is checked, saving is refused outright.
            if (chk_lactuyen.Checked) MessageBox.Show("loi: che do tim lac tuyen");
            else
            {
                se.se_nsd t = se.Fse_KTRA();
                DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
                // Filters the grid table on xac_nhan against "", the value gr_lke_ClickCell gives
                // to unmarked rows.
                bang.P_BO_HANG(ref dt, "xac_nhan", "");
                bang.P_TENCOL_LOW(ref dt);
                dt.TableName = "bp";
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Blank item ids are sent as "0" so every XML row carries a value.
                    if (dt.Rows[i]["so_id"].ToString().Trim() == "")
                    {
                        dt.Rows[i]["so_id"] = "0";
                    }
                }

                // The XML is built before the date and slip checks, so a rejected save still pays
                // for serialization.
                string t_ctu = Cthuvien.bang.bang_xml(dt);
                int so_ngay = Cthuvien.chuyen.CNG_SO(ngay_ht.Text);
                // A date that CNG_SO returns as 30000101 is reported as a bad receive date and
                // nothing is sent.
                if (so_ngay == 30000101)
                {
                    MessageBox.Show("Lỗi: ngày nhận");
                }
                else
                {
                    // Requires exactly the 6-character code that CHUYEN_HANG and BILL_CT put in
                    // the box. The box is empty after a successful save.
                    if (so_id_ctu.Text.Length != 6)
                    {
                        MessageBox.Show("Lỗi: Chưa xác định bảng kê đến");
                        return;
                    }
                    string loai = "0";
                    string mabp = "";
                    string madtac = Cthuvien.chuyen.OBJ_S(ma_dtac.SelectedValue);
                    try
                    {
                        loai = b_dt_dvi.Rows[Cthuvien.bang.Fi_TIM_ROW(b_dt_dvi, "ma", madtac)]["loai"].ToString();
                        mabp = b_dt_dvi.Rows[Cthuvien.bang.Fi_TIM_ROW(b_dt_dvi, "ma", madtac)]["ma_tp"].ToString();
                    }
                    catch { }
                    // goi carries the short code from the box. goi_btc below carries the full id
                    // from b_so_id_ctu; only the other-company procedure gets that.
                    object[] goi = new object[] {t_ctu,so_ngay,
                    Cthuvien.chuyen.OBJ_S(ma_dtac.SelectedValue),
                    so_id_ctu.Text,
                    ten_ctu.Text,
                    Cthuvien.chuyen.OBJ_S(tui_so.Value),
                    gio.Text
                    };
                    object[] goi_btc = new object[] {t_ctu,so_ngay,
                    Cthuvien.chuyen.OBJ_S(ma_dtac.SelectedValue),
                    b_so_id_ctu,
                    ten_ctu.Text,
                    Cthuvien.chuyen.OBJ_S(tui_so.Value),
                    gio.Text
                    };
                    try
                    {


                        string pthuc = "CPN_KT_XN_BP_DEN_1";
                        // Here the own-unit test comes first, so it wins over loai "1". That is
                        // the opposite order from CHUNG_TU_DEN. A null selection throws and is
                        // caught below as a general error.
                        if (t.ma_dvi == ma_dtac.SelectedValue.ToString())
                        {
                            pthuc = "CPN_KT_XN_BP_GD_DEN";
                            Cthuvien.dbsql.P_GOIHAM(goi, pthuc);
                        }
                        else if (loai == "1")
                        {
                            pthuc = "CPN_KT_XN_BP_DEN_CTY_KHAC";
                            Cthuvien.dbsql.P_GOIHAM(goi_btc, pthuc);
                        }
                        else
                        {
                            Cthuvien.dbsql.P_GOIHAM(goi, pthuc);
                        }
                        // On success the list is reloaded and the grid and code box are cleared.
                        // b_so_id_ctu and the box's ReadOnly state stay as they were until P_MOI.
                        P_LKE_XN();
                        ultraDataSource1.Rows.Clear();
                        so_id_ctu.Text = "";
                        MessageBox.Show("Xác nhận số liệu đến thành công");


                    }
                    catch (System.Data.SqlClient.SqlException er)
                    {
                        // Database errors show only the SqlException message. The form state stays
                        // as it was before the call.
                        MessageBox.Show("loi: " + er.Message);
                    }
                    catch (Exception es)
                    {
                        MessageBox.Show("loi: " + es.Message);
                    }
                }
            }

        }
        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter reloads the outstanding list for the current partner and date.
            if (e.KeyCode == Keys.Enter)
            {
                P_LKE();
            }
        }

        private void ultraButton1_Click(object sender, EventArgs e)
        {
            // Resets to an empty slip and refreshes the confirmed-slip list.
            P_MOI();
            P_LKE_XN();
        }

        private void gr_ctu_xn_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            try
            {
                // The empty catch absorbs a missing active row or cell, so clicking an empty area
                // does nothing.
                b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu);
            }
            catch (Exception)
            {

            }

        }

        private void btnchon_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            // Runs the grid table through bang.P_DON on xac_nhan and rebinds the result.
            bang.P_DON(ref dt, "xac_nhan");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        private void btn_bo_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            // The same filter as the save path, but against "X", the marked value.
            bang.P_BO_HANG(ref dt, "xac_nhan", "X");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        private void ultraButton3_Click(object sender, EventArgs e)
        {
            // Runs only after a Yes answer, because it removes every item recorded under the slip.
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Sends the full id, which is "0" if no slip has been opened since P_MOI or P_LKE.
                object[] goi = new object[] {
                    b_so_id_ctu };
                try
                {
                    string loai = "0";
                    string mabp = "";
                    string madtac = Cthuvien.chuyen.OBJ_S(ma_dtac.SelectedValue);
                    try
                    {
                        loai = b_dt_dvi.Rows[Cthuvien.bang.Fi_TIM_ROW(b_dt_dvi, "ma", madtac)]["loai"].ToString();
                        mabp = b_dt_dvi.Rows[Cthuvien.bang.Fi_TIM_ROW(b_dt_dvi, "ma", madtac)]["ma_tp"].ToString();
                    }
                    catch { }
                    // Only loai chooses the procedure here, with no own-unit branch as in the save
                    // path.
                    if (loai == "1")
                    {
                        Cthuvien.dbsql.P_GOIHAM(goi, "CPN_XN_DEN_CTY_KHAC_XOA");
                    }
                    else Cthuvien.dbsql.P_GOIHAM(goi, "CPN_XN_DEN_XOA");
                    // The grid is cleared, but the code box and b_so_id_ctu keep the deleted
                    // slip's values.
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    btn_moi.Focus();
                    P_LKE_XN();
                }
                catch (System.Data.SqlClient.SqlException er)
                {
                    MessageBox.Show("loi: " + er.Message);
                }
                catch (Exception es)
                {
                    MessageBox.Show("loi: " + es.Message);
                }
            }
        }

        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
        }
        /// <summary>
        /// Returns the form to a new-slip state: no id, an editable empty code box, no name, an
        /// empty grid, and focus ready for the next bill.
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

        private void gr_lke_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            if (gr_lke.ActiveCell != null)
            {
                // Gets the active row's index through grid2.Fi_TIM_ROW to address the cell
                // directly.
                int i_row = Cthuvien.grid2.Fi_TIM_ROW(gr_lke);
                string colname = gr_lke.ActiveCell.Column.Key;
                if (colname == "xac_nhan")
                {
                    // "" becomes "X" and "X" becomes "". Any other value is left alone, and a
                    // DBNull cell reads as "".
                    if (gr_lke.Rows[i_row].Cells["xac_nhan"].Value.ToString() == "")
                        gr_lke.Rows[i_row].Cells["xac_nhan"].Value = "X";
                    else if (gr_lke.Rows[i_row].Cells["xac_nhan"].Value.ToString() == "X")
                        gr_lke.Rows[i_row].Cells["xac_nhan"].Value = "";
                }
            }
        }

        private void ngay_ht_Leave(object sender, EventArgs e)
        {
            // Reloads the confirmed-slip list for whatever date was left in the box.
            P_LKE_XN();
        }

        private void ma_dtac_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter processes the bill, then clears and refocuses the box for the next one.
            if (e.KeyCode == Keys.Enter)
            {
                BILL_CT();
                so_hieu.Text = "";
                so_hieu.Focus();
                b_so_hieu_enter = "1";
            }
            else
            {
                // Any other key clears the flag, so only a leave right after Enter is reversed.
                b_so_hieu_enter = "0";
            }
        }
        /// <summary>
        /// Handles one bill code. It marks the bill if it is already in gr_lke; otherwise it looks
        /// the bill up, adopts its slip when none is open, rejects bills from another slip, and
        /// loads or locates the bill.
        /// </summary>
        void BILL_CT()
        {
            // The code is upper-cased before both the grid search and the database lookup.
            string so_hieu_t = so_hieu.Text.ToUpper();
            // TIM TRONG BP DA KHAI THAO
            int row1 = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu_t);
            // A bill already shown is marked "X" with no database call.
            if (row1 >= 0)
            {
                gr_lke.Rows[row1].Cells["so_hieu"].Activate();
                gr_lke.Rows[row1].Cells["xac_nhan"].Value = "X";
            }
            else
            {
                string madtac = ma_dtac.SelectedValue.ToString();
                string loai = "0";
                string mabp = "";
                try
                {
                    loai = b_dt_dvi.Rows[Cthuvien.bang.Fi_TIM_ROW(b_dt_dvi, "ma", madtac)]["loai"].ToString();
                    mabp = b_dt_dvi.Rows[Cthuvien.bang.Fi_TIM_ROW(b_dt_dvi, "ma", madtac)]["ma_tp"].ToString();
                }
                catch { }

                // The other-company lookup also needs the partner's ma_tp, passed in the middle.
                object[] goi = new object[] { so_hieu_t, madtac };
                object[] goicty = new object[] { so_hieu_t, mabp, madtac };
                DataTable dt = null;
                if (loai == "1")
                {
                    dt = dbsql.Fdt_LKE(goicty, "CPN_SO_HIEU_DEN_CTU_CTY_KHAC");
                }
                else dt = dbsql.Fdt_LKE(goi, "CPN_SO_HIEU_DEN_CTU");
                // No rows means the bill is unknown for this partner. A message shows and focus
                // returns to the box.
                if (dt.Rows.Count > 0)
                {
                    string so_id_t = dt.Rows[0]["so_id"].ToString();
                    string so_id_ctut = dt.Rows[0]["so_id_ctu"].ToString();
                    // With no slip open, the bill's slip is adopted: the code box, name and full
                    // id are set, and the box is locked.
                    if (so_id_ctu.Text == "0" || so_id_ctu.Text == "")
                    {
                        so_id_ctu.Text = so_id_ctut.Substring(8, 6);
                        ten_ctu.Text = dt.Rows[0]["ten_ctu"].ToString();
                        b_so_id_ctu = so_id_ctut;
                        so_id_ctu.ReadOnly = true;
                        // CHUNG_TU_DEN reads b_so_id_ctu for its header lookup, so the assignment
                        // two lines above has to come first.
                        CHUNG_TU_DEN(so_id_ctu.Text);
                        // If the freshly loaded slip contains the bill, it is marked and the
                        // method ends. Otherwise execution falls through to the checks below.
                        int row3 = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu_t);
                        if (row3 >= 0)
                        {
                            gr_lke.Rows[row3].Cells["so_hieu"].Activate();
                            gr_lke.Rows[row3].Cells["xac_nhan"].Value = "X";
                            return;

                        }
                    }
                    // A bill is rejected when the code in the box differs from the six characters
                    // taken from the bill's slip id. Right after adoption they match, so this
                    // check passes.
                    if ((so_id_ctu.Text != "0" || so_id_ctu.Text != "") && so_id_ctu.Text != so_id_ctut.Substring(8, 6))
                    {
                        MessageBox.Show("Loi: Bill " + so_hieu_t + " khác bảng kê đến");
                        return;
                    }
                    object[] goibp = new object[] { so_id_t, madtac };
                    DataTable dt1 = new DataTable();
                    // Bills of a loai "1" partner stop here and nothing further is loaded.
                    if (loai != "1")
                    {
                        if (!chk_lactuyen.Checked)
                        {
                            dt1 = dbsql.Fdt_LKE(goibp, "CPN_BILL_DEN_CT");
                            if (dt1.Rows.Count > 0)
                            {
                                // Loads the bill's rows from CPN_BILL_DEN_CT with a third argument
                                // of 1, where P_LKE passes 0.
                                bang.bang_ultra(ref ultraDataSource1, dt1, 1);
                                gr_lke.DataSource = ultraDataSource1;
                            }
                            else
                            {
                                // An empty result reports the bill as already processed and leaves
                                // the grid unchanged.
                                MessageBox.Show("Loi: Bill " + so_hieu_t + " đã khai thác");
                                return;
                            }
                        }
                        else
                        {
                            dt1 = dbsql.Fdt_LKE(goibp, "CPN_BILL_DI_TIM");
                            // An empty result throws at Rows[0], and nothing in this method
                            // catches it.
                            b_so_id_ctu = dt1.Rows[0]["so_id_ctu"].ToString();
                            string ngay_nhan = dt1.Rows[0]["ngay_ht"].ToString();
                            // Changing the date fires ngay_ht_TextChanged. gr_ctu_xn then lists
                            // the bill's date before CHUYEN_HANG looks up the slip in it.
                            ngay_ht.Text = chuyen.CSO_CNG(ngay_nhan);
                            CHUYEN_HANG(b_so_id_ctu);
                            // Searches with the code as typed, not upper-cased. A miss returns a
                            // negative index, and Rows[-1] then throws.
                            int row_c = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text);
                            gr_lke.Rows[row_c].Activate();
                        }
                    }
                }
                else
                {
                    MessageBox.Show("loi: Bill khong ton tai :loi");
                    so_hieu.Focus();
                }
            }
        }

        private void so_hieu_Leave(object sender, EventArgs e)
        {
            // Focus that left right after an Enter is pulled back to so_hieu, and the flag is
            // cleared so the next leave goes through.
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
            // A blank name gets the format MM/dd/HHmmss. For example, 21 March at 14:05:09 gives
            // "03/21/140509".
            if (ten_ctu.Text.Trim() == "")
            {
                ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHmmss");
            }
        }

        private void ngay_ht_TextChanged(object sender, EventArgs e)
        {
            // Fires on each text change, so every edit to the date reloads the confirmed-slip
            // list.
            P_LKE_XN();
        }

        private void so_id_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    // Failures while loading the typed code are swallowed, leaving the grid as it
                    // was.
                    CHUNG_TU_DEN(so_id_ctu.Text);
                }
                catch { }
            }
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            // Passes kind "E" for an Excel export and 1 for the column mode that enables the extra
            // per-unit columns.
            bd3_doitac("E", 1, so_id_ctu.Text);
        }
        /// <summary>
        /// Builds a DataSet with an item table "BK" and a one-row header table "CH", then writes it
        /// to an Excel template or opens it in a report form.
        /// </summary>
        private void bd3_doitac(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            se.se_nsd t = se.Fse_KTRA();
            DataSet a = new DataSet();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable DT_XUAT = new DataTable();
            string matbp = ma_dtac.SelectedValue.ToString();
            // The query uses the code box, not b_so_bke. The only caller passes the same value.
            object[] goi = new object[] { so_id_ctu.Text, matbp };
            try
            {
                string ptuc = "CPN_CTU_DEN_CT";

                // Units 650 and 651 read from a separate procedure that supplies the extra ttdn
                // and dvu columns used below.
                if (t.ma_dvi == "650" || t.ma_dvi == "651") ptuc = "CPN_CTU_DEN_CT_excel";

                ds = dbsql.Fds_LKE(goi, ptuc);
                dt = ds.Tables[0];
                // An empty slip shows a message and stops before anything is built.
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }

            }
            catch (Exception er)
            {
                MessageBox.Show("Lỗi: " + er.Message);
                return;
            }

            // Six base columns in a fixed order, because rows are filled by index.
            DataTable dt_a = new DataTable();
            dt_a.Columns.Add("stt", typeof(string));
            dt_a.Columns.Add("so_hieu", typeof(string));
            dt_a.Columns.Add("ma_kh", typeof(string));
            dt_a.Columns.Add("kluong", typeof(string));
            dt_a.Columns.Add("tinh", typeof(string));
            dt_a.Columns.Add("ghi_chu", typeof(string));
            // & on two bools evaluates both sides but gives the same result as &&.
            if ((t.ma_dvi == "200" || t.ma_dvi == "141" || t.ma_dvi == "148" || t.ma_dvi == "142" || t.ma_dvi == "210" || t.ma_dvi == "230" || t.ma_dvi == "250" || t.ma_dvi == "251" || t.ma_dvi == "252" || t.ma_dvi == "253" || t.ma_dvi == "254" || t.ma_dvi == "255" || t.ma_dvi == "530" || t.ma_dvi == "531" || t.ma_dvi == "630" || t.ma_dvi == "631") & b_so_cot == 1)
            {
                dt_a.Columns.Add("bill_dtac", typeof(string));
                dt_a.Columns.Add("dchi", typeof(string));
            }
            if ((t.ma_dvi == "650" || t.ma_dvi == "651") & b_so_cot == 1)
            {
                dt_a.Columns.Add("bill_dtac", typeof(string));
                dt_a.Columns.Add("dchi", typeof(string));
                dt_a.Columns.Add("ttdn", typeof(int));
                dt_a.Columns.Add("dvu", typeof(string));
            }

            int i = dt.Rows.Count;
            for (int n = 0; n < i; n++)
            {
                DataRow r = dt_a.NewRow();
                r[0] = n + 1;
                r[1] = dt.Rows[n]["so_hieu"].ToString();
                r[2] = dt.Rows[n]["ten_kh"].ToString();
                r[3] = dt.Rows[n]["kluong"].ToString();
                r[4] = dt.Rows[n]["tinh"].ToString();
                r[5] = dt.Rows[n]["ghi_chu"].ToString();
                // Filling these cells checks only the unit code. So indexes 6 and up exist only if
                // b_so_cot was 1 when the columns were added.
                if (t.ma_dvi == "200" || t.ma_dvi == "210" || t.ma_dvi == "230" || t.ma_dvi == "141" || t.ma_dvi == "148" || t.ma_dvi == "142" || t.ma_dvi == "250" || t.ma_dvi == "251" ||
                        t.ma_dvi == "252" || t.ma_dvi == "253" || t.ma_dvi == "254" || t.ma_dvi == "255" || t.ma_dvi == "531" || t.ma_dvi == "530" || t.ma_dvi == "630" || t.ma_dvi == "631")
                {
                    r[6] = dt.Rows[n]["bill_dtac"].ToString();
                    r[7] = dt.Rows[n]["dchi"].ToString();
                }
                if (t.ma_dvi == "650" || t.ma_dvi == "651")
                {
                    r[6] = dt.Rows[n]["bill_dtac"].ToString();
                    r[7] = dt.Rows[n]["dchi"].ToString();
                    r[8] = dt.Rows[n]["ttdn"].ToString();
                    r[9] = dt.Rows[n]["dvu"].ToString();
                }
                dt_a.Rows.Add(r);
                dt_a.AcceptChanges();
            }
            // Unit 560 exports the raw query table with its first column renumbered 1, 2, 3…,
            // instead of the reshaped table.
            if (t.ma_dvi == "560")
            {
                for (int x = 0; x < dt.Rows.Count; x++)
                {
                    dt.Rows[x][0] = (x + 1).ToString();
                }
                DT_XUAT = dt.Copy();
            }
            else DT_XUAT = dt_a.Copy();
            DT_XUAT.TableName = "BK";
            a.Tables.Add(DT_XUAT);

            // Takes the combo's displayed text, which is the partner name, not its code.
            string ten_dtac = ma_dtac.Text;
            DataTable dt1 = new DataTable();
            dt1.TableName = "CH";
            dt1.Columns.Add("tinh", typeof(string));
            dt1.Columns.Add("tong", typeof(string));
            dt1.Columns.Add("ngay_ht", typeof(string));
            dt1.Columns.Add("ten_dvi", typeof(string));
            dt1.Columns.Add("ten_bc", typeof(string));
            // Units 200 and 210 get nv_phat and dtac columns that are never filled.
            if (t.ma_dvi == "200" || t.ma_dvi == "210")
            {
                dt1.Columns.Add("nv_phat", typeof(string));
                dt1.Columns.Add("dtac", typeof(string));
            }
            if ((t.ma_dvi == "560" || t.ma_dvi == "141" || t.ma_dvi == "230" || t.ma_dvi == "148" || t.ma_dvi == "142" || t.ma_dvi == "250" || t.ma_dvi == "251" || t.ma_dvi == "252" || t.ma_dvi == "253" ||
                t.ma_dvi == "254" || t.ma_dvi == "255" || t.ma_dvi == "531" || t.ma_dvi == "530" || t.ma_dvi == "630" || t.ma_dvi == "631" || t.ma_dvi == "650" || t.ma_dvi == "651") & b_so_cot == 1)
            {
                dt1.Columns.Add("so_bke", typeof(string));
                dt1.Columns.Add("tong_kl", typeof(string));
                dt1.Columns.Add("tong_sl", typeof(string));
                dt1.Columns.Add("dtac", typeof(string));
                dt1.Columns.Add("barcode", typeof(string));
            }
            // Exactly one header row. The first five cells are filled for every unit.
            dt1.Rows.Add();
            dt1.Rows[0][0] = ten_dtac;
            // tong is the item count. For example, 25 query rows give 25.
            dt1.Rows[0][1] = dt.Rows.Count;
            dt1.Rows[0][2] = ngay_ht.Text;
            dt1.Rows[0][3] = t.ten_dvi;
            dt1.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            if ((t.ma_dvi == "560" || t.ma_dvi == "141" || t.ma_dvi == "230" || t.ma_dvi == "142" || t.ma_dvi == "148" || t.ma_dvi == "251" || t.ma_dvi == "250" || t.ma_dvi == "252" || t.ma_dvi == "253" || t.ma_dvi == "254" || t.ma_dvi == "255" || t.ma_dvi == "530" || t.ma_dvi == "531" || t.ma_dvi == "630" || t.ma_dvi == "631" || t.ma_dvi == "650" || t.ma_dvi == "651") & b_so_cot == 1)
            {
                dt1.Rows[0][5] = b_so_bke;
                // The total weight is bang.Fn_TIM_TONG over the query's kluong column.
                dt1.Rows[0][6] = bang.Fn_TIM_TONG(dt, "kluong");
                dt1.Rows[0][7] = dt.Rows.Count;
                dt1.Rows[0][8] = ten_dtac;
                // The code is wrapped in asterisks, so "123456" becomes "*123456*".
                dt1.Rows[0][9] = "*" + b_so_bke + "*";
            }
            a.Tables.Add(dt1);

            // Default template name. Any failure in the lookup below, including an empty result,
            // keeps it.
            string pbc = "bd3_dtac";
            try
            {
                if (t.ma_dvi == "250" || t.ma_dvi == "251" || t.ma_dvi == "252" || t.ma_dvi == "253" || t.ma_dvi == "254" || t.ma_dvi == "255")
                {
                    // Units 250 to 255 look up their template under "BD3_DTAC_DEN" instead of
                    // "BD3_DTAC".
                    DataTable dtb = dbsql.Fdt_LKE("BD3_DTAC_DEN", "PBP_KIEU_BC");
                    pbc = dtb.Rows[0]["ten_bc"].ToString();
                }
                else
                {
                    DataTable dtb = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                    pbc = dtb.Rows[0]["ten_bc"].ToString();
                }
            }
            catch { }

            string ma_file = "";
            if (b_kieu_in == "E")
            {

                try
                {

                    float db = 0;
                    float dbo = 0;
                    try
                    {
                        // float.Parse follows the current culture. If only the second parse fails,
                        // db keeps its parsed value and dbo stays 0.
                        db = float.Parse(t.ten_db);
                        dbo = float.Parse(t.ten_dbo);
                    }
                    catch { }
                    // Fills the template named pbc + ".xml" under "output/" and returns the
                    // produced file through ma_file.
                    c_excelmau.InputExcel(a, pbc + ".xml", "output/", ref ma_file, t.ten_sv, db, dbo, 0f, 0f);
                }
                catch (Exception er)
                {
                    MessageBox.Show(er.Message);
                }
            }
            else
            {
                // Any other kind opens the same DataSet in a report form using pbc + ".rpt".
                QuameFen.BC_KT frm = new QuameFen.BC_KT(a, pbc + ".rpt", "");
                frm.Show();
            }
        }
    }
}
