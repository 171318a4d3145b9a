/*
 * Builds, saves, reloads, deletes and exports lists of bills, with the rows held in gr_lke. Rows
 * come from typed bill numbers (so_hieu then Enter, through BILL_CT), from an Excel sheet
 * (nut2_Click) or from a list already saved (CHUYEN_HANG). Each bill is checked against dbsql
 * lookups whose names and rules depend on dr_hoan's index and the user's unit code. Saving sends
 * the grid to dbsql as XML together with the date, time, name and b_so_id_ctu. The saved lists for
 * the chosen date and dr_hoan type are shown in gr_ctu_xn, and clicking one loads it back.
 * b_so_id_ctu ties the steps together: "0" means a new list, and it is reset by P_MOI and P_LKE
 * and set by CHUYEN_HANG.
 */
using Cthuvien;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Diagnostics;

namespace transporter.Forms.KT
{
    public partial class bke_hoan : fnhap
    {
       
        /// <summary>
        /// Id of the list now loaded in gr_lke, or "0" for one not yet saved. It is passed
        /// unchanged to the save, delete and export calls, so it must be reset (P_MOI) before a
        /// different list is built.
        /// </summary>
        public string b_so_id_ctu = "0";
        public string b_so_id_sdbs = "0";
       
        /// <summary>
        /// Set to "1" only by an Enter in so_hieu, so that so_hieu_Leave pulls focus back once; any
        /// other key resets it to "0".
        /// </summary>
        public string b_so_hieu_enter = "0";
        /// <summary>
        /// Starts as "K". While it is "C", rows fetched for a new bill are passed to
        /// bang.P_CHEN_HANG with the grid's current rows before rebinding; otherwise the grid is
        /// rebound to the fetched rows alone. Nothing in this form sets it back to "K".
        /// </summary>
        public string b_chen_hang = "K";
        public bke_hoan()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills date and time with the current moment and gives a blank list name a time-based
        /// default. It then loads the partner dropdown from the BP_MA_BCUOC_DT lookup, with "ten"
        /// shown and "ma" stored. The dropdown stays hidden until dr_hoan selects index 1.
        /// </summary>
        private void bke_hoan_Load(object sender, EventArgs e)
        {
            form.P_KTHUOC(this, 1366f, 768f);
            ngay_ht.Text = DateTime.Now.ToString("dd/MM/yyyy");
            gio.Text = DateTime.Now.ToString("HH:mm");
            if (ten_ctu.Text.Trim() == "")
            {
                // Same fallback as ten_ctu_Leave, so the name is rarely blank when btn_xn_Click
                // checks it.
                ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHMMss") ;
            }

            dr_hoan.SelectedIndex = 0;
            DataTable dt_dt = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            ma_dtac.DataSource = dt_dt;
            ma_dtac.DisplayMember = "ten";
            ma_dtac.ValueMember = "ma";
            ma_dtac.Visible = false;
            lbl_ma_dtac.Visible = false;
        }
        /// <summary>
        /// Reloads gr_lke from the CPN_BP_TON lookup for the numeric form of the date. The id is
        /// reset first because these rows do not belong to any saved list.
        /// </summary>
        private void P_LKE()
        {
            b_so_id_ctu = "0";
            int b_ngay_ht = chuyen.CNG_SO(ngay_ht.Text);
            object[] p = { b_ngay_ht };
            DataTable v_dt = dbsql.Fdt_LKE(p, "CPN_BP_TON");
            bang.bang_ultra(ref ultraDataSource1, v_dt, 0);
            gr_lke.DataSource = ultraDataSource1;
        }
        /// <summary>
        /// Lists the saved lists for the date in gr_ctu_xn. Index 1 selects code "HOANKH"; any
        /// other index, including -1, selects "HOAN". Unlike P_LKE, the date goes through
        /// chuyen.CNG_CSO, and the DataTable is bound directly, replacing the ultraDataSource3
        /// binding set in the designer.
        /// </summary>
        private void P_LKE_XN()
        {
            int b_kieu = dr_hoan.SelectedIndex;
            string b_ma_tgui = "HOAN";
            if (b_kieu == 1) b_ma_tgui = "HOANKH";
            string b_ngay_ht = chuyen.CNG_CSO(ngay_ht.Text);
            object[] b = { b_ngay_ht, b_ma_tgui };
            DataTable b_ngay = dbsql.Fdt_LKE(b, "CPN_BP_HOAN_XN_LKE_1");
            gr_ctu_xn.DataSource = b_ngay;
        }
        /// <summary>
        /// Loads a saved list. Its rows replace gr_lke's data, then the header controls are filled
        /// from the matching gr_ctu_xn row: name, date, time and partner. dr_hoan is then locked so
        /// the type of a loaded list cannot change until P_MOI unlocks it. If no row matches and
        /// Rows[b_row] throws, the empty catch leaves the header fields and dr_hoan unchanged, but
        /// the grid and id are already switched.
        /// </summary>
        private void CHUYEN_HANG(string b_so_id_ct)
        {
            b_so_id_ctu = b_so_id_ct;
            object[] p = { b_so_id_ctu };
            DataTable v_dt = dbsql.Fdt_LKE(p, "CPN_CTU_HOAN_XN_CT");
            bang.bang_ultra(ref ultraDataSource1, v_dt);
            gr_lke.DataSource = ultraDataSource1;
            DataTable dt = grid2.Fdt_GRID_BANG(gr_ctu_xn);
            int b_row = bang.Fi_TIM_ROW(dt, "so_id_ctu", b_so_id_ctu);
            try
            {
                DataRow dr = dt.Rows[b_row];
                form.P_ROW_TEXT(this, dr, "ten_ctu,ngay_ht,gio,ma_dtac");
                ma_dtac.Value = dt.Rows[b_row]["ma_dtac"].ToString();
                dr_hoan.Enabled = false;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Same steps as gr_ctu_xn_ClickCell: take the id from the active row and load that list.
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
        /// Saves the whole grid as one list. Every row is taken, column names are lowercased, and
        /// the table is named "bp" before XML conversion. A date that converts to 30000101 or a
        /// blank name stops the save with a message.
        /// </summary>
        private void btn_xn_Click(object sender, EventArgs e)
        {
            se.se_nsd v_ur = se.Fse_KTRA();
            DataTable b_dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_TENCOL_LOW(ref b_dt);
            b_dt.TableName = "bp";
            string v_xml = bang.bang_xml( b_dt);
            int b_ngay_ht = chuyen.CNG_SO(ngay_ht.Text);
            if (b_ngay_ht == 30000101)
            {
                MessageBox.Show("Lỗi: ngày nhận"); 
            }
            else if (ten_ctu.Text.Trim() == "")
            {
                MessageBox.Show("lỗi:tên bảng kê:lỗi");
            }
            else
            {

                // Five-value form without a partner, used only when dr_hoan index is 0.
                object[] p1 = { v_xml, b_ngay_ht, gio.Text, b_so_id_ctu, ten_ctu.Text };
                string b_ma_dtac = "";
                // For any index other than 0 a partner is required. A null Value makes ToString
                // throw, and the catch gives the same message and focus as an empty value.
                if (dr_hoan.SelectedIndex != 0)
                {
                    try
                    {
                        b_ma_dtac = ma_dtac.Value.ToString();
                        if (b_ma_dtac == "")
                        {
                            MessageBox.Show("loi:chon doi tac:loi");
                            ma_dtac.Focus();
                            return;
                        }
                    }
                    catch
                    {
                        MessageBox.Show("loi:chon doi tac:loi");
                        ma_dtac.Focus();
                        return;
                    }
                    

                }
                object[] p = { v_xml, b_ngay_ht, gio.Text, b_so_id_ctu, ten_ctu.Text, b_ma_dtac };
                
                try
                {
                    if (dr_hoan.SelectedIndex == 0)
                    {
                        dbsql.P_GOIHAM(p1, "CPN_KT_XN_BP_HOAN");
                    }
                    else
                    {
                        // Unit "590" is sent to its own variant of the partner save.
                        if (v_ur.ma_dvi == "590")
                            dbsql.P_GOIHAM(p, "CPN_KT_XN_BP_KH_HOAN_590");
                        else
                            dbsql.P_GOIHAM(p, "CPN_KT_XN_BP_KH_HOAN_1");
                    }
                    // After a successful call the saved-list view is refreshed and the grid
                    // cleared, and P_MOI resets the id so the next save starts a new list. On an
                    // exception none of this runs, and the grid keeps its rows for another try.
                    P_LKE_XN();
                    ultraDataSource1.Rows.Clear();
                    MessageBox.Show("Xác nhận số liệu hoàn thành công");
                    P_MOI();
                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    MessageBox.Show("loi: " + ex.Message);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("loi: " + ex.Message);
                }
            }

        }

        /// <summary>
        /// Enter reloads gr_lke through P_LKE, which discards the current rows and resets the id.
        /// </summary>
        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                P_LKE();
            }

        }

        /// <summary>
        /// Starts a new list, then refreshes the saved-list view.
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
        /// Rebuilds gr_lke from its own rows after bang.P_DON has processed the xac_nhan column,
        /// then returns focus to the grid.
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
        /// Rebuilds gr_lke from its own rows after bang.P_BO_HANG has run with xac_nhan and "X",
        /// then returns focus to the grid.
        /// </summary>
        private void btn_bo_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_BO_HANG(ref dt, "xac_nhan","X");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        /// <summary>
        /// Deletes the list identified by b_so_id_ctu after a Yes answer; while no list is loaded
        /// that value is "0". The delete call is chosen by dr_hoan index in the same way as the
        /// save call. The refresh comes before P_MOI, which clears the id.
        /// </summary>
        private void ultraButton3_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                object[] p = { b_so_id_ctu };
                try
                {
                    if (dr_hoan.SelectedIndex == 0)
                    {
                        dbsql.P_GOIHAM(p, "CPN_XN_HOAN_XOA");
                    }
                    else
                    {
                        dbsql.P_GOIHAM(p, "CPN_XN_HOAN_KH_XOA");
                    }
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    btn_moi.Focus();
                    P_LKE_XN();
                    P_MOI();
                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    MessageBox.Show("loi: " + ex.Message);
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
        /// Resets to an empty, unsaved list. The id becomes "0", the name is cleared (ten_ctu_Leave
        /// refills it on leave), the grid is emptied and the dr_hoan lock from CHUYEN_HANG is
        /// lifted. Date, time and partner are kept.
        /// </summary>
        private void P_MOI()
        {
            b_so_id_ctu = "0";
            ten_ctu.Text = "";
            ultraDataSource1.Rows.Clear();
            gr_lke.DataSource = ultraDataSource1;
            dr_hoan.Enabled = true;
        }

        /// <summary>
        /// A click in a xac_nhan cell toggles it between "" and "X"; any other value is left as it
        /// is.
        /// </summary>
        private void gr_lke_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            if (gr_lke.ActiveCell != null)
            {
                int b_row = grid2.Fi_TIM_ROW(gr_lke);
                string v_cot = gr_lke.ActiveCell.Column.Key;
                if (v_cot == "xac_nhan")
                {
                    if (gr_lke.Rows[b_row].Cells["xac_nhan"].Value.ToString() == "")
                    {
                        gr_lke.Rows[b_row].Cells["xac_nhan"].Value = "X";
                    }
                    else if (gr_lke.Rows[b_row].Cells["xac_nhan"].Value.ToString() == "X")
                    {
                        gr_lke.Rows[b_row].Cells["xac_nhan"].Value = "";
                    }
                }
            }
        }

        /// <summary>
        /// Together with ngay_ht_TextChanged, this refreshes the saved-list view whenever the date
        /// changes, including on each edit of the text.
        /// </summary>
        private void ngay_ht_Leave(object sender, EventArgs e)
        {
            P_LKE_XN();
        }

        private void ma_dtac_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enter adds the typed bill and clears the box. It then sets b_chen_hang to "C", so only
        /// the first Enter after loading can replace the grid rather than add to it. For example,
        /// the first scan shows just that bill, and later scans keep the earlier ones.
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                BILL_CT();
                so_hieu.Text = "";
                b_so_hieu_enter = "1";
                b_chen_hang = "C";
            }
            else
            {
                b_so_hieu_enter = "0";

            }
        }
        /// <summary>
        /// Adds one bill to gr_lke. If the upper-cased number is already in the grid, its ghi_chu
        /// cell is activated and nothing is fetched. Otherwise the bill's so_id comes from the
        /// first row of the CPN_SO_HIEU_CTU lookup and its detail rows are fetched. Those rows are
        /// then checked against dr_hoan's index before they are added.
        /// </summary>
        private void BILL_CT()
        {
            string b_so_hieu = so_hieu.Text;
            int b_row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu.ToUpper());

            if (b_row >= 0)
            {
                gr_lke.Rows[b_row].Cells["ghi_chu"].Activate();
            }
            else
            {
                object[] p = { b_so_hieu };
                DataTable dt_ngaygui = dbsql.Fdt_LKE(p, "CPN_SO_HIEU_CTU");
                if (dt_ngaygui.Rows.Count > 0)
                {
                    string b_so_id = dt_ngaygui.Rows[0]["so_id"].ToString();
                    object[] c = { b_so_id };
                    DataTable b = new DataTable();
                    try
                    {
                        se.se_nsd v_ur = se.Fse_KTRA();
                        // Units 460 to 463 use a separate lookup that also receives dr_hoan's
                        // index. A SqlException here ends the method after showing its message.
                        if (v_ur.ma_dvi == "460" || v_ur.ma_dvi == "461" || v_ur.ma_dvi == "462" || v_ur.ma_dvi=="463")
                        {
                            object[] b460 = { b_so_id,  dr_hoan.SelectedIndex };
                            b = dbsql.Fdt_LKE(b460, "CPN_BILL_HOAN_CT_460");
                        }
                        else
                        {
                            b = dbsql.Fdt_LKE(c, "CPN_BILL_HOAN_CT");
                        }
                       
                    }
                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }
                    // These rules decide acceptance. With index 0, an empty first lookup is
                    // rejected. With index 1, an empty first lookup falls back to
                    // CPN_BILL_HOAN_KH_CT and is rejected only if that is empty too. With index 1,
                    // a non-empty first lookup is rejected. For example, with index 1, a bill
                    // found only by the fallback is accepted, and one found by the first lookup is
                    // refused.
                    if (b.Rows.Count == 0)
                    {
                        if (dr_hoan.SelectedIndex == 0)
                        {
                            MessageBox.Show("loi:Bill "+b_so_hieu + " không nhận về được:loi");
                            return;
                        }
                        else
                        {
                            b = dbsql.Fdt_LKE(c, "CPN_BILL_HOAN_KH_CT");
                            if (b.Rows.Count == 0)
                            {
                                MessageBox.Show("loi:Bill " + b_so_hieu + " không tồn ở đơn vị:loi");
                                return;
                            }
                        }
                    }
                    else
                    {
                        if (dr_hoan.SelectedIndex == 1)
                        {
                            MessageBox.Show("loi:Bill " + b_so_hieu + " đã giao tuyến phát, nhập về văn phòng trước:loi");
                            return;
                        }
                        try
                        {
                            // With index 0, a first fetched row whose thanh_toan is "C" is
                            // refused. A missing thanh_toan column throws, and the empty catch
                            // lets the bill through.
                            if (b.Rows[0]["thanh_toan"].ToString() == "C")
                            {
                                MessageBox.Show("loi:Không thu hồi Bill "+b_so_hieu + " tuyến phát đã nộp tiền:loi");
                                return;
                            }
                        }
                        catch { }
                    }
                    // kiem tra chuyen hang 
                    string so_hieu_c = so_hieu.Text;
                    // Searches the grid again with the text as typed; the first search upper-cased
                    // it. A match puts ghi_chu into edit mode instead of adding rows.
                    int row_c = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu_c);
                    if (row_c >= 0)
                    {
                        gr_lke.Rows[row_c].Cells["ghi_chu"].Activate();
                        gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);

                    }
                    else
                    {
                        DataTable ds = grid2.Fdt_GRID_BANG(gr_lke);
                        if (b_chen_hang == "C")
                        {
                            bang.P_CHEN_HANG(ref b, ds, 0);
                        }
                        // The grid is rebound only when there are rows to show. Afterwards the
                        // first row's ghi_chu cell is activated.
                        if (b.Rows.Count > 0)
                        {
                            ultraDataSource1.Rows.Clear();
                            bang.bang_ultra(ref ultraDataSource1, b, 1);
                            gr_lke.DataSource = ultraDataSource1;
                        }
                        gr_lke.Rows[0].Cells["ghi_chu"].Activate();

                    }
                }
                else
                {
                    MessageBox.Show("loi: Bill khong ton tai :loi");
                    so_hieu.Focus();
                }

            }

        }

        /// <summary>
        /// Right after an Enter, focus moves away (BILL_CT activates a grid cell), so it is
        /// returned to so_hieu for the next scan. The flag is cleared so that a later, deliberate
        /// leave is not blocked.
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
        /// Exports the loaded list to Excel; while no list is loaded, the id passed is "0".
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e)
        {
            bd3_hoan("E", 1, b_so_id_ctu);
        }
        /// <summary>
        /// Builds a DataSet with two tables for the report template. "BK" holds the first table of
        /// the CPN_BK_HOAN lookup for the given id, and the export stops with a message if it has
        /// no rows. "CH" is a single row with the id and the current name. Kind "E" fills an Excel
        /// template; any other kind opens a report viewer.
        /// </summary>
        private void bd3_hoan(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            se.se_nsd v_ur = se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataSet ds_km = new DataSet();
            DataTable ds_row = new DataTable();
            DataTable ds_ch = new DataTable();
            
            /// bang ke
            string b_tenbke = ten_ctu.Text;
            object[] p = { b_so_bke};
            try
            {
                ds_km = dbsql.Fds_LKE(p, "CPN_BK_HOAN");
                ds_row = ds_km.Tables[0];
                if (ds_row.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu"); return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: "+ex.Message);
                return;
            }

            // The table is copied because ds_row already belongs to ds_km, and a DataTable can be
            // in only one DataSet.
            ds_ch = ds_row.Copy();
            ds_ch.TableName = "BK";
            ds.Tables.Add(ds_ch);

            // chung tu chinh
            ds_ch = new DataTable();
            ds_ch.TableName = "CH";
            ds_ch.Columns.Add("so_bke", typeof(string));
            ds_ch.Columns.Add("ten_bke", typeof(string));
            ds_ch.Rows.Add();
            // The id is wrapped in asterisks, so id 123 becomes "*123*".
            ds_ch.Rows[0]["so_bke"] = "*" + b_so_bke + "*";
            ds_ch.Rows[0]["ten_bke"] = ten_ctu.Text;
            ds.Tables.Add(ds_ch);

            // The template base name defaults to "bd3_hoan". It is replaced by ten_bc from the
            // first row of the PBP_KIEU_BC lookup for "BD3_HOAN", and any failure there keeps the
            // default.
            string b_bc = "bd3_hoan";
            try
            {

                DataTable b_bcao = dbsql.Fdt_LKE("BD3_HOAN", "PBP_KIEU_BC");
                b_bc = b_bcao.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string b_file = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float v_le = 0, v_cot = 0;
                    try
                    {


                        // Both values start at 0. If the first parse succeeds and the second
                        // throws, the first keeps its parsed value and the second stays 0.
                        v_le = float.Parse(v_ur.ten_db);
                        v_cot = float.Parse(v_ur.ten_dbo);
                    }
                    catch { }
                    c_excelmau.InputExcel(ds, b_bc + ".xml", "output/", ref b_file, v_ur.ten_sv, v_le, v_cot, 0, 0);
                }
                catch (Exception ex)
                { MessageBox.Show(ex.Message); }

            }
            else
            {
                QuameFen.BC_KT bcao1 = new QuameFen.BC_KT(ds, b_bc + ".rpt", "");
                bcao1.Show();
            }
        }

        /// <summary>
        /// Changing the type refreshes the saved-list view for that type. The partner controls are
        /// shown only for index 1, the only index whose save and bill checks use a partner.
        /// </summary>
        private void dr_hoan_SelectionChanged(object sender, EventArgs e)
        {
            P_LKE_XN();
            if (dr_hoan.SelectedIndex == 1)
            {
                lbl_ma_dtac.Visible = true;
                ma_dtac.Visible = true;
            }
            else
            {
                lbl_ma_dtac.Visible = false;
                ma_dtac.Visible = false;
            }
        }

        private void so_hieu_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the template workbook bc\hoan_bill_mau.xls under the startup folder with its
        /// default application. If that fails, the workbook is opened through Excel automation,
        /// shown and maximized. An automation failure is rethrown after the forced collection in
        /// finally, which runs finalizers so that COM wrappers released there are cleaned up.
        /// </summary>
        private void nut3_Click(object sender, EventArgs e)
        {
            string excelname = Application.StartupPath + "\\bc\\hoan_bill_mau.xls";

            try
            {
                //Open the xls file using its default application    
                Process.Start(excelname);
            }
            catch (Exception ex)
            {
                try
                {
                    Microsoft.Office.Interop.Excel.Application excelObj = new Microsoft.Office.Interop.Excel.Application();
                    Microsoft.Office.Interop.Excel.Workbook excelWorkbook = excelObj.Workbooks.Open(excelname,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    excelObj.Visible = true;
                    excelObj.ActiveWindow.Zoom = 100;
                    excelObj.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                    excelObj.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;

                }
                catch
                {
                    throw;
                }
                finally
                {
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
        }

        /// <summary>
        /// Imports bills from the first sheet of a chosen workbook. If the dialog is cancelled,
        /// filePath stays empty and nothing happens. Any exception during the import is shown as a
        /// message, and rows already added stay in the grid.
        /// </summary>
        private void nut2_Click(object sender, EventArgs e)
        {
            string filePath = string.Empty;
            DataTable v_dt = new DataTable();
            se.se_nsd v_ur = se.Fse_KTRA();
            v_dt.TableName = "bill";
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
            openFileDialog.Title = "Select a Excel file";
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                filePath = openFileDialog.FileName;

            if (filePath == string.Empty)
            {
                return;
            }
            else
            {
                try
                {
                    OleDbConnection conn = new OleDbConnection();
                    // Any path containing "xlsx" uses the ACE provider, and all other paths use
                    // Jet. Both use HDR=NO, so the header row is read as data, and
                    // ImportMixedTypes=Text, so mixed columns come back as text.
                    if (filePath.Contains("xlsx"))
                    {
                        conn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;TypeGuessRows=100;ImportMixedTypes=Text\";";

                    }
                    else
                    {
                        conn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";

                    }
                    OleDbDataAdapter da = new OleDbDataAdapter("select * from  [Sheet1$]", conn);
                    da.Fill(v_dt);
                    // sua ten moi
                    for (int i = 0; i < v_dt.Columns.Count; i++)
                    {
                        // The first three columns take their names from row 0, which the code
                        // later reads as "so_bill", "ghi_chu" and "cod_thu_duoc". So the sheet
                        // must carry those headers in its first three columns.
                        if (i < 3)
                        {
                            v_dt.Columns[i].ColumnName = v_dt.Rows[0][i].ToString();
                        }

                        try
                        {
                            // From the fourth pass on, column 6 is removed, and errors are
                            // ignored, while the loop bound shrinks as columns go. With 9 columns,
                            // passes 3, 4 and 5 each remove one, the loop ends at 6, and columns 0
                            // to 5 remain; with 7 columns, one removal also leaves six.
                            if (i > 2)
                                v_dt.Columns.RemoveAt(6);
                        }
                        catch { }
                    }
                    // remove row  dong dau
                    v_dt.Rows.RemoveAt(0);

                    // Runs bang.P_DON on so_bill before the rows are processed.
                    Cthuvien.bang.P_DON(ref v_dt, "so_bill");

                    if (v_dt.Rows.Count > 0)
                    {
                        string ss = "";
                        // Uses the same lookup and index checks as BILL_CT. It differs in that it
                        // always uses CPN_BILL_HOAN_CT, even for units 460 to 463, and does not
                        // check thanh_toan. A refused bill ends the whole import with a message,
                        // and bills added before it stay in the grid.
                        for (int k = 0; k < v_dt.Rows.Count; k++)
                        {
                            ss = v_dt.Rows[k]["so_bill"].ToString();
                            object[] p = { ss };
                            DataTable dt_ngaygui = dbsql.Fdt_LKE(p, "CPN_SO_HIEU_CTU");
                            if (dt_ngaygui.Rows.Count > 0)
                            {
                                string b_so_id = dt_ngaygui.Rows[0]["so_id"].ToString();
                                object[] c = { b_so_id };
                                DataTable b = new DataTable();
                                b = dbsql.Fdt_LKE(c, "CPN_BILL_HOAN_CT");
                                if (b.Rows.Count == 0)
                                {
                                    if (dr_hoan.SelectedIndex == 0)
                                    {
                                        MessageBox.Show("loi:Bill " + ss + " không nhận về được:loi");
                                        return;
                                    }
                                    else
                                    {
                                        b = dbsql.Fdt_LKE(c, "CPN_BILL_HOAN_KH_CT");
                                        if (b.Rows.Count == 0)
                                        {
                                            MessageBox.Show("loi:Bill " + ss + " không tồn ở đơn vị:loi");
                                            return;
                                        }
                                    }
                                }
                                else
                                {
                                    if (dr_hoan.SelectedIndex == 1)
                                    {
                                        MessageBox.Show("loi:Bill " + ss + " đã giao tuyến phát, nhập về văn phòng trước:loi");
                                        return;
                                    }
                                }
                                // The sheet's note and COD amount are copied into the first
                                // fetched row only. The cod column is added first because the
                                // fetched table is not assumed to have one.
                                b.Columns.Add("cod", typeof(string));
                                b.Rows[0]["ghi_chu"] = v_dt.Rows[k]["ghi_chu"];
                                b.Rows[0]["cod"] = v_dt.Rows[k]["cod_thu_duoc"];
                                string so_hieu_c = v_dt.Rows[k]["so_bill"].ToString();
                                int row_c = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu_c);
                                if (row_c >= 0)
                                {
                                    gr_lke.Rows[row_c].Cells["ghi_chu"].Activate();
                                    gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);

                                }
                                else
                                {
                                    DataTable ds = grid2.Fdt_GRID_BANG(gr_lke);
                                    if (b_chen_hang == "C")
                                    {
                                        bang.P_CHEN_HANG(ref b, ds, 0);
                                    }
                                    if (b.Rows.Count > 0)
                                    {
                                        ultraDataSource1.Rows.Clear();
                                        bang.bang_ultra(ref ultraDataSource1, b, 1);
                                        gr_lke.DataSource = ultraDataSource1;
                                    }
                                    gr_lke.Rows[0].Cells["ghi_chu"].Activate();

                                }
                            }
                            else
                            {
                                // An unknown bill shows a message, but the loop goes on to the
                                // next sheet row.
                                MessageBox.Show("loi: Bill khong ton tai :loi");
                                so_hieu.Focus();
                            }

                            // Set after every sheet row, so with three bills and b_chen_hang "K",
                            // the first replaces the grid and the next two are merged with it.
                            b_chen_hang = "C";
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }


            }
        }

    }
}
