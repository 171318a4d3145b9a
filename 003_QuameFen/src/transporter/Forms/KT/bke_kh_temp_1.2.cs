/*
 * Runs a form for picking up customer-entered bills and grouping them into named batches. Pending
 * bills matching a date range, customer and area are loaded into gr_lke. The user marks rows by
 * toggling xac_nhan or adds bills by number, then btn_xn_Click sends the whole grid as XML with
 * the batch header to CPN_KT_XN_BP_KH. Saved batches for the ngay_ht date are listed in gr_ctu_xn,
 * and clicking one reloads its bills and header fields. The shared field b_so_id_ctu holds "0"
 * until a saved batch is loaded; saving, deleting and export read it, and P_LKE and P_MOI reset
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
namespace transporter.Forms.KT {
    /// <summary>
    /// Form built on Cthuvien.fnhap. Its public b_* fields are string flags shared between event
    /// handlers, not typed state.
    /// </summary>
    public class bke_kh_temp_1 : Cthuvien.fnhap {
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_lke;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton btn_xn;
        private Infragistics.Win.Misc.UltraButton btn_moi;
        private Infragistics.Win.Misc.UltraButton ultraButton3;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_ctu_xn;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource3;
        private Cthuvien.ngay ngay_d;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraButton btn_excel;
        private Cthuvien.nd gio_nhap;
        private Infragistics.Win.Misc.UltraLabel lbl_ct;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Cthuvien.nd ten_ctu;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Cthuvien.nd tuyen_duong;
        private Cthuvien.nut btn_tim;
        private Cthuvien.ma so_hieu;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Cthuvien.DR_nhapW ma_kh;
        private Cthuvien.DR_nhapE kvuc;
        private System.Windows.Forms.ComboBox ma_nvgn;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Cthuvien.ngay ngay_ht;
        private Cthuvien.ngay ngay_c;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Cthuvien.nut btn_bo;
        private Cthuvien.nut btnchon;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource4;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_kh;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_chat;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource5;
        private Cthuvien.nd txt_chat;
        private Timer timer1;
        /// <summary>
        /// Id of the loaded batch, where "0" means none. CHUYEN_HANG sets it, P_LKE and P_MOI reset
        /// it, and the save, delete-batch and Excel handlers pass it to their procedures.
        /// timer1_Tick only refreshes gio_nhap while it is "0".
        /// </summary>
        public string b_so_id_ctu = "0";
        public string b_so_id_sdbs = "0";
        /// <summary>
        /// Set to "1" after Enter in so_hieu so that so_hieu_Leave_1 pulls focus back once. Any
        /// other key sets it to "0".
        /// </summary>
        public string b_so_hieu_enter = "0";
        /// <summary>
        /// BILL_CT appends a looked-up bill only when this is "C". It starts as "K" and becomes "C"
        /// after a batch loads in CHUYEN_HANG or after Enter in so_hieu.
        /// </summary>
        public string b_chen_hang = "K";
        /// <summary>
        /// Customer chosen in gr_kh for the chat panel. While it is empty, txt_chat_KeyDown refuses
        /// to send.
        /// </summary>
        public string b_ma_kh = "";
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Only builds the controls; bke_kh_temp_Load fills all data.
        /// </summary>
        public bke_kh_temp_1() {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: ma_kh and kvuc get their data sources before P_LKE, because P_LKE
        /// reads ma_kh.Text and kvuc.Value as filters.
        /// </summary>
        private void bke_kh_temp_Load(object sender, EventArgs e) {
            Cthuvien.form.P_KTHUOC(this, 1366f, 768f);
            // Only ngay_d is set to today; ngay_c and ngay_ht keep the text set in
            // InitializeComponent. ngay_d's TextChanged is wired to ngay_ht_TextChanged, so this
            // assignment already triggers P_LKE_XN.
            ngay_d.Text = DateTime.Now.ToString("dd/MM/yyyy");
            gio_nhap.Text = DateTime.Now.ToString("HH:mm");
            // Copy() gives a separate table, so the column removal below does not touch the shared
            // source table.
            DataTable p = Cthuvien.se.b_dt_ma_kh.Copy();
            Cthuvien.bang.P_BO_COT(ref p, new string[] { "ma_dvi","dchi","mst","so_dt","cmt","ma_nh","tk_nh","ck","ma_ct","hoahong","ten_npt","bang_cuoc","mabc","giaonhan","loai","nnhan_hcm","dchi_hcm","dthoai_hcm","nnhan_dng","dchi_dng","dthoai_dng","lien_he","kvuc","ten_e","ten","cong_no","dchi_lh","mat_khau" });
            Cthuvien.bang.P_DOI_VTRI(ref p, "ma", "ten_tat");
            ma_kh.DataSource = p;
            // The area list is built in code with a first row whose code is empty. When the prompt
            // row is chosen, the queries receive "" as the area.
            DataTable lc_tt = new DataTable();
            lc_tt.Columns.Add("ma", typeof(string));
            lc_tt.Columns.Add("ten", typeof(string));
            lc_tt.Rows.Add();
            lc_tt.Rows[0]["ma"] = "";
            lc_tt.Rows[0]["ten"] = "Chọn Quận";
            lc_tt.Rows.Add();
            lc_tt.Rows[1]["ma"] = "BAD";
            lc_tt.Rows[1]["ten"] = "Ba Đình";
            lc_tt.Rows.Add();
            lc_tt.Rows[2]["ma"] = "CGY";
            lc_tt.Rows[2]["ten"] = "Cầu Giấy";
            lc_tt.Rows.Add();
            lc_tt.Rows[3]["ma"] = "DDA";
            lc_tt.Rows[3]["ten"] = "Đống Đa";
            lc_tt.Rows.Add();
            lc_tt.Rows[4]["ma"] = "HAD";
            lc_tt.Rows[4]["ten"] = "Hà Đông";
            lc_tt.Rows.Add();
            lc_tt.Rows[5]["ma"] = "HBT";
            lc_tt.Rows[5]["ten"] = "Hai Bà Trưng";
            lc_tt.Rows.Add();
            lc_tt.Rows[6]["ma"] = "HKM";
            lc_tt.Rows[6]["ten"] = "Hoàn Kiếm";
            lc_tt.Rows.Add();
            lc_tt.Rows[7]["ma"] = "HMI";
            lc_tt.Rows[7]["ten"] = "Hoàng Mai";
            lc_tt.Rows.Add();
            lc_tt.Rows[8]["ma"] = "LBN";
            lc_tt.Rows[8]["ten"] = "Long Biên";
            lc_tt.Rows.Add();
            lc_tt.Rows[9]["ma"] = "THO";
            lc_tt.Rows[9]["ten"] = "Tây Hồ";
            lc_tt.Rows.Add();
            lc_tt.Rows[10]["ma"] = "TXN";
            lc_tt.Rows[10]["ten"] = "Thanh Xuân";
            lc_tt.Rows.Add();
            lc_tt.Rows[11]["ma"] = "STY";
            lc_tt.Rows[11]["ten"] = "Sơn Tây";
            lc_tt.Rows.Add();
            lc_tt.Rows[12]["ma"] = "BVI";
            lc_tt.Rows[12]["ten"] = "Ba Vì";
            lc_tt.Rows.Add();
            lc_tt.Rows[13]["ma"] = "DAH";
            lc_tt.Rows[13]["ten"] = "Đông Anh";
            lc_tt.Rows.Add();
            lc_tt.Rows[14]["ma"] = "GLM";
            lc_tt.Rows[14]["ten"] = "Gia Lâm";
            lc_tt.Rows.Add();
            lc_tt.Rows[15]["ma"] = "SSN";
            lc_tt.Rows[15]["ten"] = "Sóc Sơn";
            lc_tt.Rows.Add();
            lc_tt.Rows[16]["ma"] = "TTI";
            lc_tt.Rows[16]["ten"] = "Thanh Trì";
            lc_tt.Rows.Add();
            lc_tt.Rows[17]["ma"] = "STY";
            lc_tt.Rows[17]["ten"] = "Sơn Tây";
            lc_tt.Rows.Add();
            lc_tt.Rows[18]["ma"] = "TLM";
            lc_tt.Rows[18]["ten"] = "Từ Liêm";
            kvuc.DataSource = lc_tt;
            kvuc.DisplayMember = "ten";
            kvuc.ValueMember = "ma";

            // btn_xn_Click reads SelectedValue from this list, which is why ValueMember is "ma".
            DataTable p_sc = Cthuvien.se.b_dt_cbo.Copy();
            ma_nvgn.DataSource = p_sc;
            ma_nvgn.DisplayMember = "ten";
            ma_nvgn.ValueMember = "ma";

            // Fills the chat customer grid first, then the pending-bill grid.
            P_LKE_KH();
            P_LKE();
        }

        /// <summary>
        /// The designer enables this timer with a 300000 ms interval, so it fires every five
        /// minutes. The clock shows seconds only while no saved batch is loaded, so a loaded
        /// batch's gio_nhap is never overwritten. Any exception is swallowed.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            Cthuvien.se.se_nsd k = Cthuvien.se.Fse_KTRA();
            try {
                if (b_so_id_ctu == "0") gio_nhap.Text = DateTime.Now.ToString("HH:mm:ss");
            }
            catch (Exception) {

            }
        }
        /// <summary>
        /// Reloads the pending bills and drops any loaded batch by setting b_so_id_ctu to "0".
        /// Dates are converted to integers with CNG_SO, and the result replaces the rows in
        /// ultraDataSource1. Exceptions from the query are rethrown to the caller.
        /// </summary>
        private void P_LKE() {
            b_so_id_ctu = "0";
            int x_ngayd = Cthuvien.chuyen.CNG_SO(ngay_d.Text);
            int x_ngayc = Cthuvien.chuyen.CNG_SO(ngay_c.Text);
            string x_kh = ma_kh.Text;
            string x_kvuc = "";
            try {
                // When kvuc.Value is null, ToString throws and the area filter stays "".
                x_kvuc = kvuc.Value.ToString();
            }
            catch (Exception) {

            }
            string x_td = tuyen_duong.Text;
            try {
                Cthuvien.se.se_nsd k = Cthuvien.se.Fse_KTRA();
                string b_pbh = "CPN_BP_KH_NH_TEMP_TON";
                // When the session's ma_dvi is "650", the "_650" variant of the procedure is used;
                // otherwise the base one is used. The same switch appears in CHUYEN_HANG and
                // BILL_CT.
                if (k.ma_dvi == "650") b_pbh = "CPN_BP_KH_NH_TEMP_TON_650";
                DataTable b_lke = Cthuvien.dbsql.Fdt_LKE(new object[] { x_ngayd, x_ngayc, x_kh,x_kvuc },b_pbh);
                Cthuvien.bang.bang_ultra(ref this.ultraDataSource1, b_lke, 0);
                gr_lke.DataSource = this.ultraDataSource1;
            }
            catch (Exception) {

                throw;
            }
        }
        /// <summary>
        /// Loads the customer list for the chat panel with no parameters.
        /// </summary>
        private void P_LKE_KH() {
            DataTable b_lke = Cthuvien.dbsql.Fdt_LKE("CPN_MA_KH_CHAT_LKE");
            Cthuvien.bang.bang_ultra(ref this.ultraDataSource4, b_lke, 0);
            gr_kh.DataSource = this.ultraDataSource4;
        }
        /// <summary>
        /// Lists the saved batches for ngay_ht. The date is converted with CNG_CSO (a string), not
        /// CNG_SO. The DataTable is bound directly, which replaces the designer binding to
        /// ultraDataSource3.
        /// </summary>
        private void P_LKE_XN() {
            string x_ngay = Cthuvien.chuyen.CNG_CSO(ngay_ht.Text);
            DataTable b_lke = Cthuvien.dbsql.Fdt_LKE(new object[] { x_ngay }, "CPN_KH_TEM_XN_LKE");
            gr_ctu_xn.DataSource = b_lke;
        }
        /// <summary>
        /// Loads a saved batch. Its bills come from CPN_KT_KH_TEMP_XN_CT (or the 650 variant) into
        /// gr_lke. The batch's own row is then found in gr_ctu_xn by so_id_ctu, and its ten_ctu,
        /// ngay_ht, gio_nhap and ma_nvgn are copied into the controls with those names.
        /// </summary>
        private void CHUYEN_HANG(string b_so_id_ct) {
            b_so_id_ctu = b_so_id_ct;
            object[] pv_val = { b_so_id_ctu };
            Cthuvien.se.se_nsd k = Cthuvien.se.Fse_KTRA();
            string pv_ct = "CPN_KT_KH_TEMP_XN_CT";
            if (k.ma_dvi == "650") pv_ct = "CPN_KT_KH_TEMP_XN_CT_650";
            DataTable b_lke = Cthuvien.dbsql.Fdt_LKE(pv_val, pv_ct);
            Cthuvien.bang.bang_ultra(ref ultraDataSource1, b_lke);
            gr_lke.DataSource = this.ultraDataSource1;
            DataTable dt_gr = Cthuvien.grid2.Fdt_GRID_BANG(gr_ctu_xn);

            int x = Cthuvien.bang.Fi_TIM_ROW(dt_gr, "so_id_ctu", b_so_id_ctu);
            try {
                // If indexing with x throws, for example when no row matched, the catch skips the
                // header copy and b_chen_hang keeps its previous value.
                DataRow r = dt_gr.Rows[x];
                Cthuvien.form.P_ROW_TEXT(this, r, "ten_ctu,ngay_ht,gio_nhap,ma_nvgn");
                // From here on, bills looked up in BILL_CT are appended to this batch.
                b_chen_hang = "C";
            }
            catch (Exception) {
            }
        }
        /// <summary>
        /// Shows the chat history for b_ma_kh in gr_chat through ultraDataSource5.
        /// </summary>
        private void CHUYEN_HANG_CHAT() {
            DataTable b_dt = Cthuvien.dbsql.Fdt_LKE(new object[] { b_ma_kh }, "CPN_CHAT_XEM");
            Cthuvien.bang.bang_ultra(ref this.ultraDataSource5, b_dt);
            gr_chat.DataSource = this.ultraDataSource5;
        }
        #region "Khai báo hàm"
        #region VUNGNHAP1
        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e) {
            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            CHUYEN_HANG(b_so_id_ctu);
        }

        private void ngay_kh_KeyDown(object sender, KeyEventArgs e) {

        }
        #endregion
        /// <summary>
        /// Saves the current grid as a batch. Every row of gr_lke is serialized to XML with
        /// lowercased column names under table name "bp", together with date, time, b_so_id_ctu,
        /// name, employee and area. Validation runs in this order: batch name, then date, then
        /// employee. The area is optional.
        /// </summary>
        private void btn_xn_Click(object sender, EventArgs e) {
            Cthuvien.se.se_nsd k = Cthuvien.se.Fse_KTRA();
            DataTable p = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
            Cthuvien.bang.P_TENCOL_LOW(ref p);
            p.TableName = "bp";
            string b_bang_xml = Cthuvien.bang.bang_xml(p);
            int x_ngay = Cthuvien.chuyen.CNG_SO(ngay_ht.Text);
            // An empty name only shows a message and moves focus. The else branches are skipped,
            // so nothing is saved.
            if (ten_ctu.Text.Trim() == "") {
                MessageBox.Show("loi: nhập tên chứng từ : loi");
                ten_ctu.Focus();
            }
            else if (x_ngay == 30000101) {
                MessageBox.Show("Lỗi: ngày nhận");
                return;
            }
            else {
                string b_ma_nvgn = "";
                try {
                    // With nothing selected, SelectedValue is null, ToString throws, and the save
                    // stops with a message.
                    b_ma_nvgn = ma_nvgn.SelectedValue.ToString();
                }
                catch (Exception) {
                    MessageBox.Show("loi:Chọn nhân viên giao nhận:loi");
                    return;
                }
                string x_kvuc = "";
                try {
                    x_kvuc = kvuc.Value.ToString();
                }
                catch (Exception) {

                }
                // The value order must match the parameter order of CPN_KT_XN_BP_KH.
                object[] pv_val = { b_bang_xml, x_ngay, gio_nhap.Text, b_so_id_ctu, ten_ctu.Text, b_ma_nvgn,x_kvuc };
                try {

                    Cthuvien.dbsql.P_GOIHAM(pv_val, "CPN_KT_XN_BP_KH");
                    // After a successful save, the batch list is refreshed and gr_lke is emptied.
                    // b_so_id_ctu is not reset, so it keeps its value until P_MOI or P_LKE runs.
                    P_LKE_XN();
                    ultraDataSource1.Rows.Clear();
                    MessageBox.Show("Xác nhận số liệu thành công");
                }
                catch (System.Data.SqlClient.SqlException ex) {
                    MessageBox.Show("loi: " + ex.Message);
                }
                catch (Exception ex) {
                    MessageBox.Show("loi: " + ex.Message);
                }
            }
        }

        private void ngay_nh_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                P_LKE();
            }
        }

        private void ultraButton1_Click(object sender, EventArgs e) {
            P_MOI();
            P_LKE_XN();
        }

        /// <summary>
        /// Wired to gr_ctu_xn.ClickCell. It takes the trimmed so_id_ctu of the active row and loads
        /// that batch.
        /// </summary>
        private void gr_ctu_xn_ClickCell(object sender, ClickCellEventArgs e) {
            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            CHUYEN_HANG(b_so_id_ctu);
        }

        #endregion

        private void btnchon_Click(object sender, EventArgs e) {
            try {
                DataTable dt_gr1 = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
                Cthuvien.bang.P_DON(ref dt_gr1, "xac_nhan");
                Cthuvien.bang.bang_ultra(ref this.ultraDataSource1, dt_gr1);
                gr_lke.DataSource = this.ultraDataSource1;
                gr_lke.Focus();

            }
            catch (Exception)
            {

                throw;
            }
        }

        private void btn_bo_Click(object sender, EventArgs e) {
            DataTable dt_gr1 = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
            Cthuvien.bang.P_BO_HANG(ref dt_gr1, "xac_nhan", "X");
            Cthuvien.bang.bang_ultra(ref this.ultraDataSource1, dt_gr1);
            gr_lke.DataSource = this.ultraDataSource1;
            gr_lke.Focus();
        }

        /// <summary>
        /// Deletes the loaded batch after a Yes confirmation by passing b_so_id_ctu to
        /// CPN_XN_KTHAC_KH_XOA. The batch list is refreshed before P_MOI resets the id to "0".
        /// </summary>
        private void ultraButton3_Click(object sender, EventArgs e) {
            if (MessageBox.Show("Lưu ý: Xóa khai thác?", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                object[] pv_val = { b_so_id_ctu };
                try {
                    Cthuvien.dbsql.P_GOIHAM(pv_val, "CPN_XN_KTHAC_KH_XOA");
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = this.ultraDataSource1;
                    btn_moi.Focus();
                    P_LKE_XN();
                    P_MOI();
                }
                catch (System.Data.SqlClient.SqlException ex) {
                    MessageBox.Show("loi: " + ex.Message);
                }
                catch (Exception ex) {
                    MessageBox.Show("loi: " + ex.Message);
                }
            }
        }
        private void btn_moi_Click(object sender, EventArgs e) {
            P_MOI();
        }
        /// <summary>
        /// Resets to a new, empty batch: id "0", empty customer filter, empty gr_lke. ten_ctu,
        /// ngay_ht and ma_nvgn are left as they are.
        /// </summary>
        private void P_MOI() {
            b_so_id_ctu = "0";
            ma_kh.Text = "";
            ultraDataSource1.Rows.Clear();
            gr_lke.DataSource = this.ultraDataSource1;
        }

        /// <summary>
        /// Clicking a cell in the xac_nhan column toggles it: "" becomes "X" and "X" becomes "".
        /// Any other value is left unchanged. Clicks in other columns do nothing here.
        /// </summary>
        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e) {
            
            if (gr_lke.ActiveCell != null) {
                int x = Cthuvien.grid2.Fi_TIM_ROW(gr_lke);
                string truong = gr_lke.ActiveCell.Column.Key;
                if (truong == "xac_nhan") {
                    if (gr_lke.Rows[x].Cells["xac_nhan"].Value.ToString() == "")
                        gr_lke.Rows[x].Cells["xac_nhan"].Value = "X";
                    else if (gr_lke.Rows[x].Cells["xac_nhan"].Value.ToString() == "X")
                        gr_lke.Rows[x].Cells["xac_nhan"].Value = "";
                }
            }
        }

        /// <summary>
        /// Wired to the Leave event of both ngay_ht and ngay_d, so leaving either control refreshes
        /// the batch list for ngay_ht.
        /// </summary>
        private void ngay_ht_Leave(object sender, EventArgs e) {
            P_LKE_XN();
        }

        /// <summary>
        /// Enter looks up the typed bill, clears the box and sets both flags to "1"/"C". Because
        /// b_chen_hang becomes "C" only after BILL_CT returns, the very first Enter on a fresh form
        /// does not append a bill.
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                BILL_CT();
                so_hieu.Text = "";
                b_so_hieu_enter = "1";
                b_chen_hang = "C";
            }
            else {
                b_so_hieu_enter = "0";
            }
        }
        /// <summary>
        /// Looks up the bill number in so_hieu. If the number is already in gr_lke, its cell is
        /// activated. Otherwise the bill is fetched from CPN_SO_HIEU_KH (or its 650 variant); if
        /// found, it is appended when b_chen_hang is "C" and row b_so_row_new is activated. If not
        /// found, an error is shown.
        /// </summary>
        private void BILL_CT() {
            string pb_sb = so_hieu.Text;
            int vt_row = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", pb_sb.ToUpper());
            if (vt_row >= 0) {
                gr_lke.Rows[vt_row].Cells["so_hieu"].Activate();
            }
            else {              
                object[] pv_val = { pb_sb };
                Cthuvien.se.se_nsd k = Cthuvien.se.Fse_KTRA();
                string pv_ct = "CPN_SO_HIEU_KH";
                if (k.ma_dvi == "650") pv_ct = "CPN_SO_HIEU_KH_650";
                DataTable dt_ctu = Cthuvien.dbsql.Fdt_LKE(pv_val, pv_ct);
                if (dt_ctu.Rows.Count > 0) {
                    string b_so_hieu = so_hieu.Text;
                    DataTable dt_gridbp = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
                    int b_so_row_new = 0;
                    if (b_chen_hang == "C") {
                        // Example: with 3 rows in gr_lke, b_so_row_new is 3, stt becomes 4, and
                        // row index 3 is activated after the append. Only the first returned row
                        // gets a new stt.
                        if (dt_ctu.Rows.Count > 0) {
                            b_so_row_new = gr_lke.Rows.Count;
                            dt_ctu.Rows[0]["stt"] = b_so_row_new + 1;
                            Cthuvien.bang.bang_ultra(ref this.ultraDataSource1, dt_ctu, 1);
                            gr_lke.DataSource = this.ultraDataSource1;
                        }
                    }
                    // When b_chen_hang is not "C", b_so_row_new stays 0 and the first grid row is
                    // activated instead.
                    gr_lke.Rows[b_so_row_new].Cells["so_hieu"].Activate();
                }
                else {
                    MessageBox.Show("loi: Bill khong ton tai :loi");
                    so_hieu.Focus();
                }
            }
        }

        private void so_hieu_Leave(object sender, EventArgs e) {
            if (b_so_hieu_enter == "1") {
                so_hieu.Focus();
                b_so_hieu_enter = "0";
            }
        }

        private void btn_ton_Click(object sender, EventArgs e) {
            P_LKE();
        }

        private void ten_ctu_Leave(object sender, EventArgs e) {

        }

        /// <summary>
        /// Wired to ngay_d.TextChanged, so every edit of the from-date reruns P_LKE_XN.
        /// </summary>
        private void ngay_ht_TextChanged(object sender, EventArgs e) {
            P_LKE_XN();
        }

        /// <summary>
        /// Exports the loaded batch (b_so_id_ctu) in Excel mode "E".
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e) {
            Cthuvien.se.se_nsd k = Cthuvien.se.Fse_KTRA();
            this.bd3_kh("E", 1, this.b_so_id_ctu);
        }
        /// <summary>
        /// Builds a two-table DataSet for printing. "BK" is a copy of the rows from CPN_KH_BK_CT
        /// for b_so_bke. "CH" is one summary row holding ngay_ht text, the BK row count and the
        /// displayed employee name. If the BK lookup returns no rows or throws, the method stops
        /// with a message.
        /// </summary>
        private void bd3_kh(string b_kieu_in, int b_so_cot, string b_so_bke) {
            Cthuvien.se.se_nsd k = Cthuvien.se.Fse_KTRA();
            DataSet ds_in = new DataSet();
            DataSet ds_dv = new DataSet();
            DataTable dt_cothanh = new DataTable();
            DataTable dt_bk = new DataTable();
            string b_ma_kh = ma_kh.Text;
            try {
                ds_dv = Cthuvien.dbsql.Fds_LKE(new object[] { b_so_bke }, "CPN_KH_BK_CT");
                dt_cothanh = ds_dv.Tables[0];
                if (dt_cothanh.Rows.Count == 0) {
                    MessageBox.Show("loi:Chưa chọn bảng kê:loi");
                    return;
                }
            }
            catch (Exception ex) {
                MessageBox.Show("Loi: " + ex.Message + " :loi");
                return;
            }
            dt_bk = dt_cothanh.Copy();
            dt_bk.TableName = "BK";
            ds_in.Tables.Add(dt_bk);
            DataTable dt_ch = new DataTable();
            dt_ch.TableName = "CH";
            dt_ch.Columns.Add("ngay_ht", typeof(string));
            dt_ch.Columns.Add("tong_sl", typeof(string));
            dt_ch.Columns.Add("buu_ta", typeof(string));
            dt_ch.Rows.Add();
            dt_ch.Rows[0]["ngay_ht"] = ngay_ht.Text;
            // tong_sl is the row count of the batch, e.g. 12 rows gives 12.
            dt_ch.Rows[0]["tong_sl"] = dt_cothanh.Rows.Count;
            dt_ch.Rows[0]["buu_ta"] = ma_nvgn.Text;
            ds_in.Tables.Add(dt_ch);
            string b_ten_bc = "bd3_kh";
            // The report name defaults to "bd3_kh" and is replaced by ten_bc from PBP_KIEU_BC when
            // that lookup succeeds. Any failure keeps the default.
            try {
                DataTable dt_bc = Cthuvien.dbsql.Fdt_LKE("BD3_KH", "PBP_KIEU_BC");
                b_ten_bc = dt_bc.Rows[0]["ten_bc"].ToString();

            }
            catch {

            }
            string file_mau = "";
            // "E" fills the Excel template named b_ten_bc + ".xml" into "output/". Any other mode
            // opens QuameFen.BC_KT with the ".rpt" file of the same name.
            if (b_kieu_in == "E") {
				try {
					float ff_x0 = 0, ff_dx = 0;
					// Both offsets start at 0. If ten_db parses but ten_dbo does not, ff_x0 keeps
					// its parsed value and ff_dx stays 0.
					try { ff_x0 = float.Parse(k.ten_db); ff_dx = float.Parse(k.ten_dbo); } catch { }
					c_excelmau.InputExcel(ds_in, b_ten_bc + ".xml", "output/", ref file_mau, k.ten_sv, ff_x0, ff_dx, 0f, 0f);
				}
				catch (Exception ex) {
					MessageBox.Show(ex.Message);
				}
			}
            else {
                QuameFen.BC_KT bc = new QuameFen.BC_KT(ds_in, b_ten_bc + ".rpt", "");
                bc.Show();
            }
        }

        /// <summary>
        /// Reloads the pending-bill list, which also drops the loaded batch id.
        /// </summary>
        private void btn_tim_Click(object sender, EventArgs e) {
            this.P_LKE();
        }

        /// <summary>
        /// Replaces the typed customer text with the "ma" cell of the selected dropdown row. With
        /// no selected row the exception is swallowed and the typed text stays.
        /// </summary>
        private void ma_kh_Leave(object sender, EventArgs e) {
            try {
                ma_kh.Text = ma_kh.SelectedRow.Cells["ma"].Text;
            }
            catch {

            }
        }

        /// <summary>
        /// Wired to btnchon. It rebuilds the gr_lke table through Cthuvien.bang.P_DON on column
        /// xac_nhan, rebinds it and focuses the grid. Errors are rethrown.
        /// </summary>
        private void btnchon_Click_1(object sender, EventArgs e) {
            try {
                DataTable dt_gr1 = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
                Cthuvien.bang.P_DON(ref dt_gr1, "xac_nhan");
                Cthuvien.bang.bang_ultra(ref this.ultraDataSource1, dt_gr1);
                gr_lke.DataSource = this.ultraDataSource1;
                gr_lke.Focus();

            }
            catch (Exception) {

                throw;
            }
        }

        /// <summary>
        /// Wired to btn_bo. It passes the gr_lke table through P_BO_HANG with column xac_nhan and
        /// value "X", then rebinds it.
        /// </summary>
        private void btn_bo_Click_1(object sender, EventArgs e) {
            DataTable dt_gr1 = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
            Cthuvien.bang.P_BO_HANG(ref dt_gr1, "xac_nhan", "X");
            Cthuvien.bang.bang_ultra(ref this.ultraDataSource1, dt_gr1);
            gr_lke.DataSource = this.ultraDataSource1;
            gr_lke.Focus();
        }

        /// <summary>
        /// Deletes one bill from the system. If there is no active row, the catch leaves b_so_id_bp
        /// as "" and the user is told to pick a bill. After a Yes confirmation, CPN_BP_KH_XOA is
        /// called and the grid is rebuilt without that row.
        /// </summary>
        private void ultraButton1_Click_1(object sender, EventArgs e) {
            string b_so_id_bp = "";
            string b_so_hieu_bp = "";
            int x = -1;
            try {
                b_so_id_bp = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                b_so_hieu_bp = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                x = Cthuvien.grid2.Fi_TIM_ROW(gr_lke);
            }
            catch (Exception) {

            }
            if (b_so_id_bp == "") {
                MessageBox.Show("loi:chưa chọn bill cần xóa:loi");
                return;
            }
            if (MessageBox.Show("Lưu ý: Xóa Bill " + b_so_hieu_bp + " khỏi hệ thống?", "Xóa Bill khách hàng đã nhập", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                object[] pv_val = { b_so_id_bp };
                try {
                    Cthuvien.dbsql.P_GOIHAM(pv_val, "CPN_BP_KH_XOA");
                    DataTable dt_gr = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
                    // x is the active row's position from Fi_TIM_ROW, so the table rebuilt from
                    // the grid must keep the grid's row order for the correct row to be removed.
                    dt_gr.Rows[x].Delete();
                    Cthuvien.bang.bang_ultra(ref this.ultraDataSource1, dt_gr);
                    gr_lke.DataSource = this.ultraDataSource1;
                    gr_lke.Focus();
                }
                catch (System.Data.SqlClient.SqlException ex) {
                    MessageBox.Show("loi: " + ex.Message);
                }
                catch (Exception ex) {
                    MessageBox.Show("loi: " + ex.Message);
                }
            }
        }

        private void gr_lke_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e) {

        }

        /// <summary>
        /// Selecting a customer in gr_kh sets b_ma_kh and loads their chat history.
        /// </summary>
        private void gr_kh_ClickCell(object sender, ClickCellEventArgs e) {
            b_ma_kh = gr_kh.ActiveRow.Cells["ma_kh"].Value.ToString();
            CHUYEN_HANG_CHAT();
        }

        /// <summary>
        /// On Enter, sends the trimmed text for b_ma_kh to cpn_chat_cskh_nhap and rebinds gr_chat
        /// with the returned table. Blank text is ignored, failures are swallowed, and the input
        /// box is not cleared.
        /// </summary>
        private void txt_chat_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                if (b_ma_kh == "") {
                    MessageBox.Show("loi:chưa chọn khách hàng:loi");
                }
                else {
                    string txt_cs = txt_chat.Text.Trim();
                    if (txt_cs == "")
                        return;
                    object[] pv_val = { b_ma_kh, txt_cs };
                    try {
                        DataTable b_dt = Cthuvien.dbsql.Fdt_LKE(pv_val, "cpn_chat_cskh_nhap");
                        Cthuvien.bang.bang_ultra(ref this.ultraDataSource5, b_dt);
                        gr_chat.DataSource = this.ultraDataSource5;
                    }
                    catch {

                    }
                }
            }
        }

        /// <summary>
        /// Wired to so_hieu.Leave. After an Enter lookup, it returns focus to so_hieu once so the
        /// next bill can be typed. It then clears the flag so a normal Tab can leave.
        /// </summary>
        private void so_hieu_Leave_1(object sender, EventArgs e) {
            if (b_so_hieu_enter == "1") {
                so_hieu.Focus();
                b_so_hieu_enter = "0";
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Disposes the designer container only on an explicit dispose, then defers to the base
            // form.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dvi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_kh");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kvuc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien_cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_tke");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi_gui");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nguoi_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("xac_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi_nhan");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dvi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kvuc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tien_cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_tke");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi_gui");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nguoi_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("xac_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("sluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("xac_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_nhan");
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_nvgn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio_nhap");
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn26 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_nvgn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn27 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_nhap");
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(bke_kh_temp_1));
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn28 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn29 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_kh");
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_kh", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nd");
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn30 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn31 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nd");
            this.gr_lke = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.btn_xn = new Infragistics.Win.Misc.UltraButton();
            this.btn_moi = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
            this.gr_ctu_xn = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource3 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ngay_d = new Cthuvien.ngay();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.btn_excel = new Infragistics.Win.Misc.UltraButton();
            this.gio_nhap = new Cthuvien.nd();
            this.lbl_ct = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ten_ctu = new Cthuvien.nd();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.tuyen_duong = new Cthuvien.nd();
            this.btn_tim = new Cthuvien.nut();
            this.so_hieu = new Cthuvien.ma();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ma_kh = new Cthuvien.DR_nhapW();
            this.kvuc = new Cthuvien.DR_nhapE();
            this.ma_nvgn = new System.Windows.Forms.ComboBox();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ngay_ht = new Cthuvien.ngay();
            this.ngay_c = new Cthuvien.ngay();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.btn_bo = new Cthuvien.nut();
            this.btnchon = new Cthuvien.nut();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.ultraDataSource4 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.gr_kh = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gr_chat = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource5 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.txt_chat = new Cthuvien.nd();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu_xn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio_nhap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_ctu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tuyen_duong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_hieu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kvuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_chat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_chat)).BeginInit();
            this.SuspendLayout();
            // 
            // gr_lke
            // 
            this.gr_lke.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.gr_lke.DataSource = this.ultraDataSource1;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_lke.DisplayLayout.Appearance = appearance1;
            appearance8.TextHAlignAsString = "Center";
            ultraGridColumn1.CellAppearance = appearance8;
            appearance9.TextHAlignAsString = "Center";
            ultraGridColumn1.Header.Appearance = appearance9;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn1.Width = 40;
            ultraGridColumn2.Header.Caption = "Đơn vị";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn2.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn3.Header.VisiblePosition = 15;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn4.Header.Caption = "Ngày YC";
            ultraGridColumn4.Header.VisiblePosition = 2;
            ultraGridColumn4.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn4.Width = 72;
            ultraGridColumn5.Header.Caption = "Giờ YC";
            ultraGridColumn5.Header.VisiblePosition = 3;
            ultraGridColumn5.Width = 64;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance16.TextHAlignAsString = "Center";
            ultraGridColumn6.CellAppearance = appearance16;
            appearance17.TextHAlignAsString = "Center";
            ultraGridColumn6.Header.Appearance = appearance17;
            ultraGridColumn6.Header.Caption = "Số bill";
            ultraGridColumn6.Header.VisiblePosition = 4;
            ultraGridColumn6.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn6.Width = 67;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance18.TextHAlignAsString = "Center";
            ultraGridColumn7.CellAppearance = appearance18;
            appearance19.TextHAlignAsString = "Center";
            ultraGridColumn7.Header.Appearance = appearance19;
            ultraGridColumn7.Header.Caption = "Loại bp";
            ultraGridColumn7.Header.VisiblePosition = 5;
            ultraGridColumn7.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn7.Width = 61;
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance20.TextHAlignAsString = "Left";
            ultraGridColumn8.CellAppearance = appearance20;
            ultraGridColumn8.Header.Caption = "Tên khách hàng";
            ultraGridColumn8.Header.VisiblePosition = 6;
            ultraGridColumn8.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn8.Width = 100;
            ultraGridColumn9.Header.Caption = "Quận/Huyện";
            ultraGridColumn9.Header.VisiblePosition = 10;
            ultraGridColumn9.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn9.Width = 80;
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance21.TextHAlignAsString = "Center";
            ultraGridColumn10.Header.Appearance = appearance21;
            ultraGridColumn10.Header.Caption = "K.lượng";
            ultraGridColumn10.Header.VisiblePosition = 11;
            ultraGridColumn10.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn10.Width = 56;
            ultraGridColumn11.Header.Caption = "COD";
            ultraGridColumn11.Header.VisiblePosition = 12;
            ultraGridColumn11.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn11.Width = 57;
            appearance22.TextHAlignAsString = "Center";
            ultraGridColumn12.Header.Appearance = appearance22;
            ultraGridColumn12.Header.Caption = "Ghi chú";
            ultraGridColumn12.Header.VisiblePosition = 13;
            ultraGridColumn12.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn12.Width = 143;
            ultraGridColumn13.Header.Caption = "Trạng thái";
            ultraGridColumn13.Header.VisiblePosition = 14;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn14.Header.Caption = "Điểm lấy hàng";
            ultraGridColumn14.Header.VisiblePosition = 7;
            ultraGridColumn14.Width = 195;
            ultraGridColumn15.Header.Caption = "Người nhận";
            ultraGridColumn15.Header.VisiblePosition = 8;
            ultraGridColumn15.Width = 94;
            ultraGridColumn16.Header.Caption = "Chọn";
            ultraGridColumn16.Header.VisiblePosition = 16;
            ultraGridColumn16.Width = 49;
            ultraGridColumn17.Header.Caption = "Địa chỉ phát";
            ultraGridColumn17.Header.VisiblePosition = 9;
            ultraGridColumn17.Width = 250;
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
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17});
            this.gr_lke.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gr_lke.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_lke.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance23.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance23.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.GroupByBox.Appearance = appearance23;
            appearance24.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.BandLabelAppearance = appearance24;
            this.gr_lke.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance25.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance25.BackColor2 = System.Drawing.SystemColors.Control;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance25.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.PromptAppearance = appearance25;
            this.gr_lke.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_lke.DisplayLayout.Override.ActiveCellAppearance = appearance26;
            appearance27.BackColor = System.Drawing.SystemColors.Highlight;
            appearance27.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance27;
            this.gr_lke.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_lke.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.CardAreaAppearance = appearance28;
            appearance29.BorderColor = System.Drawing.Color.Silver;
            appearance29.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_lke.DisplayLayout.Override.CellAppearance = appearance29;
            this.gr_lke.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_lke.DisplayLayout.Override.CellPadding = 0;
            appearance30.BackColor = System.Drawing.SystemColors.Control;
            appearance30.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance30.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance30.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.GroupByRowAppearance = appearance30;
            appearance31.TextHAlignAsString = "Left";
            this.gr_lke.DisplayLayout.Override.HeaderAppearance = appearance31;
            this.gr_lke.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_lke.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            appearance32.BorderColor = System.Drawing.Color.Silver;
            this.gr_lke.DisplayLayout.Override.RowAppearance = appearance32;
            this.gr_lke.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance33.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_lke.DisplayLayout.Override.TemplateAddRowAppearance = appearance33;
            this.gr_lke.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_lke.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_lke.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gr_lke.Location = new System.Drawing.Point(3, 58);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.RowUpdateCancelAction = Infragistics.Win.UltraWinGrid.RowUpdateCancelAction.RetainDataAndActivation;
            this.gr_lke.Size = new System.Drawing.Size(1233, 363);
            this.gr_lke.TabIndex = 12;
            this.gr_lke.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.gr_lke_BeforeRowsDeleted);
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
            ultraDataColumn15,
            ultraDataColumn16,
            ultraDataColumn17});
            // 
            // ultraDataSource2
            // 
            this.ultraDataSource2.Band.Columns.AddRange(new object[] {
            ultraDataColumn18,
            ultraDataColumn19,
            ultraDataColumn20,
            ultraDataColumn21,
            ultraDataColumn22});
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(91, 6);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(86, 25);
            this.ultraLabel1.TabIndex = 138;
            this.ultraLabel1.Text = "Từ ngày";
            // 
            // btn_xn
            // 
            this.btn_xn.Location = new System.Drawing.Point(333, 426);
            this.btn_xn.Name = "btn_xn";
            this.btn_xn.Size = new System.Drawing.Size(58, 25);
            this.btn_xn.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            this.btn_xn.TabIndex = 13;
            this.btn_xn.Text = "Lưu";
            this.btn_xn.Click += new System.EventHandler(this.btn_xn_Click);
            // 
            // btn_moi
            // 
            this.btn_moi.Location = new System.Drawing.Point(396, 426);
            this.btn_moi.Name = "btn_moi";
            this.btn_moi.Size = new System.Drawing.Size(58, 25);
            this.btn_moi.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            this.btn_moi.TabIndex = 14;
            this.btn_moi.Text = "Mới";
            this.btn_moi.Click += new System.EventHandler(this.btn_moi_Click);
            // 
            // ultraButton3
            // 
            this.ultraButton3.Location = new System.Drawing.Point(552, 426);
            this.ultraButton3.Name = "ultraButton3";
            this.ultraButton3.Size = new System.Drawing.Size(140, 25);
            this.ultraButton3.StyleLibraryName = "if(@so_id_ctu = 0)";
            this.ultraButton3.TabIndex = 16;
            this.ultraButton3.Text = "Xóa bảng kê";
            this.ultraButton3.Click += new System.EventHandler(this.ultraButton3_Click);
            // 
            // gr_ctu_xn
            // 
            this.gr_ctu_xn.DataSource = this.ultraDataSource3;
            appearance34.BackColor = System.Drawing.SystemColors.Window;
            appearance34.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_ctu_xn.DisplayLayout.Appearance = appearance34;
            ultraGridColumn18.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn18.Header.VisiblePosition = 1;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn19.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn19.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance35.TextHAlignAsString = "Center";
            ultraGridColumn19.Header.Appearance = appearance35;
            ultraGridColumn19.Header.Caption = "Tên bảng kê";
            ultraGridColumn19.Header.VisiblePosition = 0;
            ultraGridColumn19.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn19.Width = 90;
            ultraGridColumn20.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn20.Header.Caption = "Ngày KT";
            ultraGridColumn20.Header.VisiblePosition = 2;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn20.Width = 80;
            ultraGridColumn21.Header.VisiblePosition = 3;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn22.Header.VisiblePosition = 4;
            ultraGridColumn22.Hidden = true;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22});
            this.gr_ctu_xn.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.gr_ctu_xn.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_ctu_xn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu_xn.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance36.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance36.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance36.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.Appearance = appearance36;
            appearance37.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance37;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance38.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance38.BackColor2 = System.Drawing.SystemColors.Control;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance38.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.PromptAppearance = appearance38;
            this.gr_ctu_xn.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_ctu_xn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance39.BackColor = System.Drawing.SystemColors.Window;
            appearance39.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_ctu_xn.DisplayLayout.Override.ActiveCellAppearance = appearance39;
            appearance40.BackColor = System.Drawing.SystemColors.Highlight;
            appearance40.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_ctu_xn.DisplayLayout.Override.ActiveRowAppearance = appearance40;
            this.gr_ctu_xn.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_ctu_xn.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_ctu_xn.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            this.gr_ctu_xn.DisplayLayout.Override.CardAreaAppearance = appearance41;
            appearance42.BorderColor = System.Drawing.Color.Silver;
            appearance42.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_ctu_xn.DisplayLayout.Override.CellAppearance = appearance42;
            this.gr_ctu_xn.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_ctu_xn.DisplayLayout.Override.CellPadding = 0;
            appearance43.BackColor = System.Drawing.SystemColors.Control;
            appearance43.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance43.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance43.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu_xn.DisplayLayout.Override.GroupByRowAppearance = appearance43;
            appearance44.TextHAlignAsString = "Left";
            this.gr_ctu_xn.DisplayLayout.Override.HeaderAppearance = appearance44;
            this.gr_ctu_xn.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_ctu_xn.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance45.BackColor = System.Drawing.SystemColors.Window;
            appearance45.BorderColor = System.Drawing.Color.Silver;
            this.gr_ctu_xn.DisplayLayout.Override.RowAppearance = appearance45;
            this.gr_ctu_xn.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_ctu_xn.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu_xn.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_ctu_xn.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance46.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_ctu_xn.DisplayLayout.Override.TemplateAddRowAppearance = appearance46;
            this.gr_ctu_xn.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_ctu_xn.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_ctu_xn.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gr_ctu_xn.Font = new System.Drawing.Font("Times New Roman", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gr_ctu_xn.Location = new System.Drawing.Point(1242, 58);
            this.gr_ctu_xn.Name = "gr_ctu_xn";
            this.gr_ctu_xn.Size = new System.Drawing.Size(111, 363);
            this.gr_ctu_xn.TabIndex = 10;
            this.gr_ctu_xn.Text = "gr_bp";
            this.gr_ctu_xn.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_ctu_xn_ClickCell);
            // 
            // ultraDataSource3
            // 
            this.ultraDataSource3.Band.Columns.AddRange(new object[] {
            ultraDataColumn23,
            ultraDataColumn24,
            ultraDataColumn25,
            ultraDataColumn26,
            ultraDataColumn27});
            // 
            // ngay_d
            // 
            appearance47.TextHAlignAsString = "Center";
            this.ngay_d.Appearance = appearance47;
            this.ngay_d.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngay_d.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Date;
            this.ngay_d.f_sht_tkhao = "";
            this.ngay_d.f_tkhao = "";
            this.ngay_d.InputMask = "{LOC}dd/mm/yyyy";
            this.ngay_d.kieu_date = false;
            this.ngay_d.ktra = false;
            this.ngay_d.Location = new System.Drawing.Point(138, 5);
            this.ngay_d.Name = "ngay_d";
            this.ngay_d.PromptChar = ' ';
            this.ngay_d.Size = new System.Drawing.Size(65, 23);
            this.ngay_d.TabIndex = 1;
            this.ngay_d.ten = "";
            this.ngay_d.Text = "16/10/2023";
            this.ngay_d.TextChanged += new System.EventHandler(this.ngay_ht_TextChanged);
            this.ngay_d.Leave += new System.EventHandler(this.ngay_ht_Leave);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(1079, 30);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(29, 25);
            this.ultraLabel2.TabIndex = 193;
            this.ultraLabel2.Text = "Giờ";
            // 
            // btn_excel
            // 
            this.btn_excel.Location = new System.Drawing.Point(460, 426);
            this.btn_excel.Name = "btn_excel";
            this.btn_excel.Size = new System.Drawing.Size(79, 25);
            this.btn_excel.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            this.btn_excel.TabIndex = 15;
            this.btn_excel.Text = "Excel";
            this.btn_excel.Click += new System.EventHandler(this.btn_excel_Click);
            // 
            // gio_nhap
            // 
            this.gio_nhap.f_sht_tkhao = "";
            this.gio_nhap.f_tkhao = "";
            this.gio_nhap.ktc = "C";
            this.gio_nhap.Location = new System.Drawing.Point(1123, 27);
            this.gio_nhap.Name = "gio_nhap";
            this.gio_nhap.Size = new System.Drawing.Size(65, 24);
            this.gio_nhap.TabIndex = 8;
            // 
            // lbl_ct
            // 
            this.lbl_ct.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_ct.Location = new System.Drawing.Point(329, 5);
            this.lbl_ct.Name = "lbl_ct";
            this.lbl_ct.Size = new System.Drawing.Size(94, 25);
            this.lbl_ct.TabIndex = 157;
            this.lbl_ct.Text = "Mã KH";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(522, 4);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(94, 25);
            this.ultraLabel4.TabIndex = 198;
            this.ultraLabel4.Text = "Khu vực";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(1194, 2);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(46, 25);
            this.ultraLabel3.TabIndex = 196;
            this.ultraLabel3.Text = "Bưu tá";
            // 
            // ten_ctu
            // 
            this.ten_ctu.f_sht_tkhao = "";
            this.ten_ctu.f_tkhao = "";
            this.ten_ctu.ktc = "C";
            this.ten_ctu.Location = new System.Drawing.Point(1242, 26);
            this.ten_ctu.Name = "ten_ctu";
            this.ten_ctu.Size = new System.Drawing.Size(111, 24);
            this.ten_ctu.TabIndex = 9;
            this.ten_ctu.Leave += new System.EventHandler(this.ten_ctu_Leave);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(1194, 30);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(94, 25);
            this.ultraLabel5.TabIndex = 200;
            this.ultraLabel5.Text = "Tên BKE";
            // 
            // tuyen_duong
            // 
            this.tuyen_duong.f_sht_tkhao = "";
            this.tuyen_duong.f_tkhao = "";
            this.tuyen_duong.ktc = "C";
            this.tuyen_duong.Location = new System.Drawing.Point(708, 33);
            this.tuyen_duong.Name = "tuyen_duong";
            this.tuyen_duong.Size = new System.Drawing.Size(17, 24);
            this.tuyen_duong.TabIndex = 5;
            this.tuyen_duong.Visible = false;
            // 
            // btn_tim
            // 
            this.btn_tim.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.btn_tim.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_tim.Location = new System.Drawing.Point(748, 6);
            this.btn_tim.Name = "btn_tim";
            this.btn_tim.Size = new System.Drawing.Size(137, 25);
            this.btn_tim.TabIndex = 5;
            this.btn_tim.Text = "Bill chưa khai thác";
            this.btn_tim.Click += new System.EventHandler(this.btn_tim_Click);
            // 
            // so_hieu
            // 
            appearance48.ForeColor = System.Drawing.Color.MediumBlue;
            appearance48.TextHAlignAsString = "Center";
            this.so_hieu.Appearance = appearance48;
            this.so_hieu.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.so_hieu.f_sht_tkhao = "";
            this.so_hieu.f_tkhao = "";
            this.so_hieu.gchu = "";
            this.so_hieu.kt_loc = "/:";
            this.so_hieu.ktra = "";
            this.so_hieu.lke = "";
            this.so_hieu.Location = new System.Drawing.Point(576, 33);
            this.so_hieu.Name = "so_hieu";
            this.so_hieu.Size = new System.Drawing.Size(126, 24);
            this.so_hieu.TabIndex = 11;
            this.so_hieu.ten = "";
            this.so_hieu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.so_hieu_KeyDown);
            this.so_hieu.Leave += new System.EventHandler(this.so_hieu_Leave_1);
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel7.Location = new System.Drawing.Point(521, 34);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(94, 25);
            this.ultraLabel7.TabIndex = 203;
            this.ultraLabel7.Text = "Số bill";
            // 
            // ma_kh
            // 
            this.ma_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ma_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance49.BackColor = System.Drawing.SystemColors.Window;
            appearance49.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_kh.DisplayLayout.Appearance = appearance49;
            this.ma_kh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_kh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance50.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance50.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance50.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance50.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.GroupByBox.Appearance = appearance50;
            appearance51.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance51;
            this.ma_kh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance52.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance52.BackColor2 = System.Drawing.SystemColors.Control;
            appearance52.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance52.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance52;
            this.ma_kh.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_kh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance53.BackColor = System.Drawing.SystemColors.Window;
            appearance53.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_kh.DisplayLayout.Override.ActiveCellAppearance = appearance53;
            appearance54.BackColor = System.Drawing.SystemColors.Highlight;
            appearance54.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_kh.DisplayLayout.Override.ActiveRowAppearance = appearance54;
            this.ma_kh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_kh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance55.BackColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.Override.CardAreaAppearance = appearance55;
            appearance56.BorderColor = System.Drawing.Color.Silver;
            appearance56.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_kh.DisplayLayout.Override.CellAppearance = appearance56;
            this.ma_kh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ma_kh.DisplayLayout.Override.CellPadding = 0;
            appearance57.BackColor = System.Drawing.SystemColors.Control;
            appearance57.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance57.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance57.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance57.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.Override.GroupByRowAppearance = appearance57;
            appearance58.TextHAlignAsString = "Left";
            this.ma_kh.DisplayLayout.Override.HeaderAppearance = appearance58;
            this.ma_kh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance59.BackColor = System.Drawing.SystemColors.Window;
            appearance59.BorderColor = System.Drawing.Color.Silver;
            this.ma_kh.DisplayLayout.Override.RowAppearance = appearance59;
            this.ma_kh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance60.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance60;
            this.ma_kh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_kh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_kh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_kh.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ma_kh.kieu = null;
            this.ma_kh.Location = new System.Drawing.Point(380, 5);
            this.ma_kh.Name = "ma_kh";
            this.ma_kh.Size = new System.Drawing.Size(136, 25);
            this.ma_kh.TabIndex = 3;
            this.ma_kh.ten = "";
            this.ma_kh.Leave += new System.EventHandler(this.ma_kh_Leave);
            // 
            // kvuc
            // 
            this.kvuc.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.kvuc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem1.DataValue = "";
            valueListItem1.DisplayText = "Chọn quận";
            valueListItem2.DataValue = "BDH";
            valueListItem2.DisplayText = "Ba Đình";
            valueListItem3.DataValue = "CGY";
            valueListItem3.DisplayText = "Cầu Giấy";
            valueListItem4.DataValue = "DDA";
            valueListItem4.DisplayText = "Đống Đa";
            valueListItem5.DataValue = "HAD";
            valueListItem5.DisplayText = "Hà Đông";
            valueListItem6.DataValue = "HBT";
            valueListItem6.DisplayText = "Hai Bà Trưng";
            valueListItem7.DataValue = "HKM";
            valueListItem7.DisplayText = "Hoàn Kiếm";
            valueListItem8.DataValue = "HMI";
            valueListItem8.DisplayText = "Hoàng Mai";
            valueListItem9.DataValue = "LBN";
            valueListItem9.DisplayText = "Long Biên";
            valueListItem10.DataValue = "THO";
            valueListItem10.DisplayText = "Tây Hồ";
            valueListItem11.DataValue = "TXN";
            valueListItem11.DisplayText = "Thanh Xuân";
            valueListItem12.DataValue = "STY";
            valueListItem12.DisplayText = "Sơn Tây";
            valueListItem13.DataValue = "BVI";
            valueListItem13.DisplayText = "Ba Vì";
            valueListItem14.DataValue = "ValueListItem13";
            valueListItem15.DataValue = "ValueListItem14";
            this.kvuc.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11,
            valueListItem12,
            valueListItem13,
            valueListItem14,
            valueListItem15});
            this.kvuc.kieu = null;
            this.kvuc.Location = new System.Drawing.Point(576, 6);
            this.kvuc.Name = "kvuc";
            this.kvuc.Size = new System.Drawing.Size(144, 29);
            this.kvuc.TabIndex = 4;
            this.kvuc.ten = "";
            // 
            // ma_nvgn
            // 
            this.ma_nvgn.DisplayMember = "ten";
            this.ma_nvgn.FormattingEnabled = true;
            this.ma_nvgn.Location = new System.Drawing.Point(1242, 3);
            this.ma_nvgn.Name = "ma_nvgn";
            this.ma_nvgn.Size = new System.Drawing.Size(111, 24);
            this.ma_nvgn.TabIndex = 7;
            this.ma_nvgn.ValueMember = "ma";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel6.Location = new System.Drawing.Point(1079, 4);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(47, 25);
            this.ultraLabel6.TabIndex = 208;
            this.ultraLabel6.Text = "Ngày";
            // 
            // ngay_ht
            // 
            appearance61.TextHAlignAsString = "Center";
            this.ngay_ht.Appearance = appearance61;
            this.ngay_ht.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngay_ht.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Date;
            this.ngay_ht.f_sht_tkhao = "";
            this.ngay_ht.f_tkhao = "";
            this.ngay_ht.InputMask = "{LOC}dd/mm/yyyy";
            this.ngay_ht.kieu_date = false;
            this.ngay_ht.ktra = false;
            this.ngay_ht.Location = new System.Drawing.Point(1123, 4);
            this.ngay_ht.Name = "ngay_ht";
            this.ngay_ht.PromptChar = ' ';
            this.ngay_ht.Size = new System.Drawing.Size(65, 23);
            this.ngay_ht.TabIndex = 6;
            this.ngay_ht.ten = "";
            this.ngay_ht.Text = "16/10/2023";
            this.ngay_ht.Leave += new System.EventHandler(this.ngay_ht_Leave);
            // 
            // ngay_c
            // 
            appearance62.TextHAlignAsString = "Center";
            this.ngay_c.Appearance = appearance62;
            this.ngay_c.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngay_c.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Date;
            this.ngay_c.f_sht_tkhao = "";
            this.ngay_c.f_tkhao = "";
            this.ngay_c.InputMask = "{LOC}dd/mm/yyyy";
            this.ngay_c.kieu_date = false;
            this.ngay_c.ktra = false;
            this.ngay_c.Location = new System.Drawing.Point(258, 5);
            this.ngay_c.Name = "ngay_c";
            this.ngay_c.PromptChar = ' ';
            this.ngay_c.Size = new System.Drawing.Size(65, 23);
            this.ngay_c.TabIndex = 2;
            this.ngay_c.ten = "";
            this.ngay_c.Text = "16/10/2023";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel8.Location = new System.Drawing.Point(207, 6);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(86, 25);
            this.ultraLabel8.TabIndex = 211;
            this.ultraLabel8.Text = "Đến ngày";
            // 
            // btn_bo
            // 
            appearance63.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance63.Image = resources.GetObject("appearance23.Image");
            this.btn_bo.Appearance = appearance63;
            this.btn_bo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.btn_bo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance64.Image = resources.GetObject("appearance22.Image");
            this.btn_bo.HotTrackAppearance = appearance64;
            this.btn_bo.ImageSize = new System.Drawing.Size(14, 12);
            this.btn_bo.Location = new System.Drawing.Point(1206, 420);
            this.btn_bo.Margin = new System.Windows.Forms.Padding(0);
            this.btn_bo.Name = "btn_bo";
            this.btn_bo.ShowOutline = false;
            this.btn_bo.Size = new System.Drawing.Size(20, 25);
            this.btn_bo.TabIndex = 213;
            this.btn_bo.Click += new System.EventHandler(this.btn_bo_Click_1);
            // 
            // btnchon
            // 
            appearance65.Image = resources.GetObject("appearance24.Image");
            this.btnchon.Appearance = appearance65;
            this.btnchon.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.btnchon.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance66.Image = resources.GetObject("appearance25.Image");
            this.btnchon.HotTrackAppearance = appearance66;
            this.btnchon.ImageSize = new System.Drawing.Size(14, 12);
            this.btnchon.Location = new System.Drawing.Point(1186, 420);
            this.btnchon.Margin = new System.Windows.Forms.Padding(0);
            this.btnchon.Name = "btnchon";
            this.btnchon.ShowOutline = false;
            this.btnchon.Size = new System.Drawing.Size(20, 25);
            this.btnchon.TabIndex = 212;
            this.btnchon.Click += new System.EventHandler(this.btnchon_Click_1);
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(698, 426);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(140, 25);
            this.ultraButton1.StyleLibraryName = "if(@so_id_ctu = 0)";
            this.ultraButton1.TabIndex = 214;
            this.ultraButton1.Text = "Xóa Bill";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click_1);
            // 
            // ultraDataSource4
            // 
            this.ultraDataSource4.Band.Columns.AddRange(new object[] {
            ultraDataColumn28,
            ultraDataColumn29});
            // 
            // gr_kh
            // 
            this.gr_kh.DataSource = this.ultraDataSource4;
            appearance67.BackColor = System.Drawing.SystemColors.Window;
            appearance67.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_kh.DisplayLayout.Appearance = appearance67;
            ultraGridColumn23.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn23.Header.Caption = "Mã khách hàng";
            ultraGridColumn23.Header.VisiblePosition = 0;
            ultraGridColumn24.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn24.Header.Caption = "Tên khách hàng";
            ultraGridColumn24.Header.VisiblePosition = 1;
            ultraGridColumn24.Width = 195;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn23,
            ultraGridColumn24});
            this.gr_kh.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.gr_kh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_kh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_kh.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance68.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance68.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance68.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance68.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_kh.DisplayLayout.GroupByBox.Appearance = appearance68;
            appearance69.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance69;
            this.gr_kh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance70.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance70.BackColor2 = System.Drawing.SystemColors.Control;
            appearance70.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance70.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance70;
            this.gr_kh.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_kh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance71.BackColor = System.Drawing.SystemColors.Window;
            appearance71.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_kh.DisplayLayout.Override.ActiveCellAppearance = appearance71;
            appearance72.BackColor = System.Drawing.SystemColors.Highlight;
            appearance72.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_kh.DisplayLayout.Override.ActiveRowAppearance = appearance72;
            this.gr_kh.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_kh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_kh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance73.BackColor = System.Drawing.SystemColors.Window;
            this.gr_kh.DisplayLayout.Override.CardAreaAppearance = appearance73;
            appearance74.BorderColor = System.Drawing.Color.Silver;
            appearance74.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_kh.DisplayLayout.Override.CellAppearance = appearance74;
            this.gr_kh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_kh.DisplayLayout.Override.CellPadding = 0;
            appearance75.BackColor = System.Drawing.SystemColors.Control;
            appearance75.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance75.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance75.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance75.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_kh.DisplayLayout.Override.GroupByRowAppearance = appearance75;
            appearance76.TextHAlignAsString = "Left";
            this.gr_kh.DisplayLayout.Override.HeaderAppearance = appearance76;
            this.gr_kh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance77.BackColor = System.Drawing.SystemColors.Window;
            appearance77.BorderColor = System.Drawing.Color.Silver;
            this.gr_kh.DisplayLayout.Override.RowAppearance = appearance77;
            this.gr_kh.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_kh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gr_kh.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_kh.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance78.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance78;
            this.gr_kh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_kh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_kh.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gr_kh.Font = new System.Drawing.Font("Times New Roman", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gr_kh.Location = new System.Drawing.Point(1020, 456);
            this.gr_kh.Name = "gr_kh";
            this.gr_kh.Size = new System.Drawing.Size(333, 265);
            this.gr_kh.TabIndex = 215;
            this.gr_kh.Text = "gr_bp";
            this.gr_kh.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_kh_ClickCell);
            // 
            // gr_chat
            // 
            this.gr_chat.DataSource = this.ultraDataSource5;
            appearance79.BackColor = System.Drawing.SystemColors.Window;
            appearance79.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_chat.DisplayLayout.Appearance = appearance79;
            ultraGridColumn25.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn25.Header.Caption = "Ngày";
            ultraGridColumn25.Header.VisiblePosition = 0;
            ultraGridColumn25.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn25.Width = 173;
            ultraGridColumn26.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance80.TextHAlignAsString = "Center";
            ultraGridColumn26.Header.Appearance = appearance80;
            ultraGridColumn26.Header.Caption = "Hỗ trợ khách hàng";
            ultraGridColumn26.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            ultraGridColumn26.Header.VisiblePosition = 1;
            ultraGridColumn26.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn26.Width = 795;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn25,
            ultraGridColumn26});
            this.gr_chat.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.gr_chat.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_chat.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_chat.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance81.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance81.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance81.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance81.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_chat.DisplayLayout.GroupByBox.Appearance = appearance81;
            appearance82.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_chat.DisplayLayout.GroupByBox.BandLabelAppearance = appearance82;
            this.gr_chat.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance83.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance83.BackColor2 = System.Drawing.SystemColors.Control;
            appearance83.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance83.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_chat.DisplayLayout.GroupByBox.PromptAppearance = appearance83;
            this.gr_chat.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_chat.DisplayLayout.MaxRowScrollRegions = 1;
            appearance84.BackColor = System.Drawing.SystemColors.Window;
            appearance84.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_chat.DisplayLayout.Override.ActiveCellAppearance = appearance84;
            appearance85.BackColor = System.Drawing.SystemColors.Highlight;
            appearance85.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_chat.DisplayLayout.Override.ActiveRowAppearance = appearance85;
            this.gr_chat.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_chat.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_chat.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance86.BackColor = System.Drawing.SystemColors.Window;
            this.gr_chat.DisplayLayout.Override.CardAreaAppearance = appearance86;
            appearance87.BorderColor = System.Drawing.Color.Silver;
            appearance87.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_chat.DisplayLayout.Override.CellAppearance = appearance87;
            this.gr_chat.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_chat.DisplayLayout.Override.CellPadding = 0;
            appearance88.BackColor = System.Drawing.SystemColors.Control;
            appearance88.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance88.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance88.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance88.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_chat.DisplayLayout.Override.GroupByRowAppearance = appearance88;
            appearance89.TextHAlignAsString = "Left";
            this.gr_chat.DisplayLayout.Override.HeaderAppearance = appearance89;
            this.gr_chat.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_chat.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance90.BackColor = System.Drawing.SystemColors.Window;
            appearance90.BorderColor = System.Drawing.Color.Silver;
            this.gr_chat.DisplayLayout.Override.RowAppearance = appearance90;
            this.gr_chat.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_chat.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gr_chat.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_chat.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance91.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_chat.DisplayLayout.Override.TemplateAddRowAppearance = appearance91;
            this.gr_chat.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_chat.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_chat.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gr_chat.Font = new System.Drawing.Font("Times New Roman", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gr_chat.Location = new System.Drawing.Point(3, 456);
            this.gr_chat.Name = "gr_chat";
            this.gr_chat.Size = new System.Drawing.Size(1011, 237);
            this.gr_chat.TabIndex = 216;
            this.gr_chat.Text = "gr_bp";
            // 
            // ultraDataSource5
            // 
            this.ultraDataSource5.Band.Columns.AddRange(new object[] {
            ultraDataColumn30,
            ultraDataColumn31});
            // 
            // txt_chat
            // 
            this.txt_chat.f_sht_tkhao = "";
            this.txt_chat.f_tkhao = "";
            this.txt_chat.ktc = "C";
            this.txt_chat.Location = new System.Drawing.Point(3, 700);
            this.txt_chat.Name = "txt_chat";
            this.txt_chat.Size = new System.Drawing.Size(1011, 24);
            this.txt_chat.TabIndex = 217;
            this.txt_chat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_chat_KeyDown);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 300000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // bke_kh_temp_1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1354, 741);
            this.Controls.Add(this.txt_chat);
            this.Controls.Add(this.gr_chat);
            this.Controls.Add(this.gr_kh);
            this.Controls.Add(this.ultraButton1);
            this.Controls.Add(this.btn_bo);
            this.Controls.Add(this.btnchon);
            this.Controls.Add(this.ngay_c);
            this.Controls.Add(this.ultraLabel8);
            this.Controls.Add(this.ngay_ht);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.ma_nvgn);
            this.Controls.Add(this.gr_lke);
            this.Controls.Add(this.kvuc);
            this.Controls.Add(this.ma_kh);
            this.Controls.Add(this.so_hieu);
            this.Controls.Add(this.ultraLabel7);
            this.Controls.Add(this.btn_tim);
            this.Controls.Add(this.tuyen_duong);
            this.Controls.Add(this.ten_ctu);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.btn_excel);
            this.Controls.Add(this.gio_nhap);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ngay_d);
            this.Controls.Add(this.gr_ctu_xn);
            this.Controls.Add(this.ultraButton3);
            this.Controls.Add(this.btn_moi);
            this.Controls.Add(this.lbl_ct);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.btn_xn);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "bke_kh_temp_1";
            this.Text = "Khai thác bill khách hàng tự nhập";
            this.Load += new System.EventHandler(this.bke_kh_temp_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu_xn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio_nhap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_ctu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tuyen_duong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_hieu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kvuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_chat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_chat)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
