/*
 * Lists customer bills for a date range, customer and district in the main grid gr_lke, lets the
 * user tick rows, add bills by number and save them as a named batch, and also reopen, delete or
 * export saved batches. It also shows a chat history with the customer picked in gr_kh. The field
 * b_so_id_ctu carries the open batch id between handlers, with "0" meaning none is loaded.
 * Clicking a batch in gr_ctu_xn reloads gr_lke and copies that batch's header into the input
 * boxes, and saving sends gr_lke back as XML with those header values. All data work goes through
 * named stored procedures on dbsql, and grid contents pass between DataTables and UltraDataSource
 * objects through bang.bang_ultra.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win;
using DevComponents.DotNetBar;
namespace transporter.Forms.KT
{
    /// <summary>
    /// Derives from fnhap; the public string fields below carry state between event handlers,
    /// because each handler reads the current batch, customer or entry mode from them rather than
    /// from the grids.
    /// </summary>
    public class bke_kh_temp_1 : fnhap
    {
        /// <summary>
        /// Main bill grid bound to ultraDataSource1; its xac_nhan column holds the "X" tick mark
        /// that gr_lke_ClickCell toggles and btn_bo_Click_1 filters on.
        /// </summary>
        private UltraGrid gr_lke;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
        private UltraLabel ultraLabel1;
        private UltraButton btn_xn;
        private UltraButton btn_moi;
        private UltraButton ultraButton3;
        /// <summary>
        /// Saved batches for the date in ngay_ht; its hidden so_id_ctu column is what a click
        /// passes to CHUYEN_HANG.
        /// </summary>
        private UltraGrid gr_ctu_xn;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource3;
        private ngay ngay_d;
        private UltraLabel ultraLabel2;
        private UltraButton btn_excel;
        private nd gio_nhap;
        private UltraLabel lbl_ct;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel3;
        private nd ten_ctu;
        private UltraLabel ultraLabel5;
        private nd tuyen_duong;
        private nut btn_tim;
        private ma so_hieu;
        private UltraLabel ultraLabel7;
        private DR_nhapW ma_kh;
        private DR_nhapE kvuc;
        private System.Windows.Forms.ComboBox ma_nvgn;
        private UltraLabel ultraLabel6;
        private ngay ngay_ht;
        private ngay ngay_c;
        private UltraLabel ultraLabel8;
        private nut btn_bo;
        private nut btnchon;
        private UltraButton ultraButton1;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource4;
        private UltraGrid gr_kh;
        private UltraGrid gr_chat;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource5;
        private nd txt_chat;
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// Id of the batch shown in gr_lke; P_LKE and P_MOI set it back to "0", timer1_Tick checks
        /// it, and the save, delete and Excel handlers send it to the server.
        /// </summary>
        public string b_so_id_ctu = "0";
        public string b_so_id_sdbs = "0";
        /// <summary>
        /// Set to "1" only right after Enter in so_hieu, so the Leave that follows puts focus back
        /// in the box; any other key sets it to "0".
        /// </summary>
        public string b_so_hieu_enter = "0";
        /// <summary>
        /// BILL_CT appends a looked-up bill to gr_lke only when this is "C"; it starts as "K" and
        /// becomes "C" after a batch is opened or after Enter in so_hieu.
        /// </summary>
        public string b_chen_hang = "K";
        /// <summary>
        /// Customer code picked in gr_kh for the chat panel; an empty value blocks sending a
        /// message in txt_chat_KeyDown.
        /// </summary>
        public string b_ma_kh = "";
        private System.ComponentModel.IContainer components = null;
        public bke_kh_temp_1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The pickers are filled before P_LKE runs because P_LKE reads ma_kh and kvuc for its
        /// filter.
        /// </summary>
        private void bke_kh_temp_Load(object sender, EventArgs e)
        {
            form.P_KTHUOC(this, 1366, 768);
            // Time is set to hours and minutes here; timer1_Tick later writes it with seconds.
            ngay_d.Text = DateTime.Now.ToString("dd/MM/yyyy");
            gio_nhap.Text = DateTime.Now.ToString("HH:mm");
            // DataTable.Copy keeps the column removal below from changing the session table
            // se.b_dt_ma_kh.
            DataTable b_dt = se.b_dt_ma_kh.Copy();

            bang.P_BO_COT(ref b_dt, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
            "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no", "dchi_lh", "mat_khau" });
            bang.P_DOI_VTRI(ref b_dt, "ma", "ten_tat");

            ma_kh.DataSource = b_dt;

            // Row 0 has an empty code, so leaving the district at its first entry sends "" as the
            // district filter.
            DataTable b_qh = new DataTable();
            b_qh.Columns.Add("ma", typeof(string)); b_qh.Columns.Add("ten", typeof(string));
            b_qh.Rows.Add(); b_qh.Rows[0]["ma"] = ""; b_qh.Rows[0]["ten"] = "Chọn Quận";
            b_qh.Rows.Add(); b_qh.Rows[1]["ma"] = "BAD"; b_qh.Rows[1]["ten"] = "Ba Đình";
            b_qh.Rows.Add(); b_qh.Rows[2]["ma"] = "CGY"; b_qh.Rows[2]["ten"] = "Cầu Giấy";
            b_qh.Rows.Add(); b_qh.Rows[3]["ma"] = "DDA"; b_qh.Rows[3]["ten"] = "Đống Đa";
            b_qh.Rows.Add(); b_qh.Rows[4]["ma"] = "HAD"; b_qh.Rows[4]["ten"] = "Hà Đông";
            b_qh.Rows.Add(); b_qh.Rows[5]["ma"] = "HBT"; b_qh.Rows[5]["ten"] = "Hai Bà Trưng";
            b_qh.Rows.Add(); b_qh.Rows[6]["ma"] = "HKM"; b_qh.Rows[6]["ten"] = "Hoàn Kiếm";
            b_qh.Rows.Add(); b_qh.Rows[7]["ma"] = "HMI"; b_qh.Rows[7]["ten"] = "Hoàng Mai";
            b_qh.Rows.Add(); b_qh.Rows[8]["ma"] = "LBN"; b_qh.Rows[8]["ten"] = "Long Biên";
            b_qh.Rows.Add(); b_qh.Rows[9]["ma"] = "THO"; b_qh.Rows[9]["ten"] = "Tây Hồ";
            b_qh.Rows.Add(); b_qh.Rows[10]["ma"] = "TXN"; b_qh.Rows[10]["ten"] = "Thanh Xuân";
            b_qh.Rows.Add(); b_qh.Rows[11]["ma"] = "STY"; b_qh.Rows[11]["ten"] = "Sơn Tây";
            b_qh.Rows.Add(); b_qh.Rows[12]["ma"] = "BVI"; b_qh.Rows[12]["ten"] = "Ba Vì";
            b_qh.Rows.Add(); b_qh.Rows[13]["ma"] = "DAH"; b_qh.Rows[13]["ten"] = "Đông Anh";
            b_qh.Rows.Add(); b_qh.Rows[14]["ma"] = "GLM"; b_qh.Rows[14]["ten"] = "Gia Lâm";
            b_qh.Rows.Add(); b_qh.Rows[15]["ma"] = "SSN"; b_qh.Rows[15]["ten"] = "Sóc Sơn";
            b_qh.Rows.Add(); b_qh.Rows[16]["ma"] = "TTI"; b_qh.Rows[16]["ten"] = "Thanh Trì";
            b_qh.Rows.Add(); b_qh.Rows[17]["ma"] = "STY"; b_qh.Rows[17]["ten"] = "Sơn Tây";
            b_qh.Rows.Add(); b_qh.Rows[18]["ma"] = "TLM"; b_qh.Rows[18]["ten"] = "Từ Liêm";

            // With ValueMember "ma", kvuc.Value returns the district code that P_LKE and
            // btn_xn_Click pass to the server.
            kvuc.DataSource = b_qh;
            kvuc.DisplayMember = "ten";
            kvuc.ValueMember = "ma";

            // The courier list comes from a copy of se.b_dt_cbo; SelectedValue yields its "ma"
            // code, which btn_xn_Click requires.
            DataTable b_nvgn = se.b_dt_cbo.Copy();
            ma_nvgn.DataSource = b_nvgn;
            ma_nvgn.DisplayMember = "ten";
            ma_nvgn.ValueMember = "ma";

            // The customer list for chat loads first, then the bill grid for the default filters.
            P_LKE_KH();
            P_LKE();
        }

        /// <summary>
        /// Runs on each timer1 tick, every 300000 milliseconds as set in InitializeComponent; the
        /// clock in gio_nhap moves only while b_so_id_ctu is "0", so an opened batch keeps the time
        /// copied from its row.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            try
            {
                if (b_so_id_ctu == "0")
                {
                    gio_nhap.Text = DateTime.Now.ToString("HH:mm:ss");
                }
            }
            catch { }
        }

        /// <summary>
        /// Reloads gr_lke from the filters and clears b_so_id_ctu first, so a save that follows is
        /// sent with id "0" instead of the batch that was open.
        /// </summary>
        void P_LKE()
        {
            b_so_id_ctu = "0";
            // Both dates go to the procedure as integers from chuyen.CNG_SO.
            int b_ngay_d = chuyen.CNG_SO(ngay_d.Text);
            int b_ngay_c = chuyen.CNG_SO(ngay_c.Text);
            // This local hides the field of the same name, so filtering here leaves the chat
            // customer untouched.
            string b_ma_kh = ma_kh.Text;
            string b_kvuc = "";
            try
            {
                // kvuc.Value is null when nothing is chosen; ToString then throws, the empty catch
                // swallows it and the filter stays "".
                b_kvuc = kvuc.Value.ToString();
            }
            catch { }
            string b_tuyen_duong = tuyen_duong.Text;
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            string b_store = "CPN_BP_KH_NH_TEMP_TON";
            // Unit "650" in the session switches to a separate procedure that takes the same four
            // parameters.
            if (b_nsd.ma_dvi == "650")
            {
                b_store = "CPN_BP_KH_NH_TEMP_TON_650";
            }
            // Parameter order is from-date, to-date, customer text, district code.
            DataTable b_lke = dbsql.Fdt_LKE(new object[] { b_ngay_d, b_ngay_c, b_ma_kh, b_kvuc }, b_store);
            bang.bang_ultra(ref ultraDataSource1, b_lke, 0);
            gr_lke.DataSource = ultraDataSource1;
        }

        /// <summary>
        /// Fills gr_kh with the customer list for the chat panel; the procedure takes no
        /// parameters.
        /// </summary>
        void P_LKE_KH()
        {
            DataTable b_lke = dbsql.Fdt_LKE("CPN_MA_KH_CHAT_LKE");
            bang.bang_ultra(ref ultraDataSource4, b_lke, 0);
            gr_kh.DataSource = ultraDataSource4;
        }

        /// <summary>
        /// Lists saved batches for ngay_ht and, unlike the other loaders, binds the DataTable
        /// straight to gr_ctu_xn with no UltraDataSource in between.
        /// </summary>
        void P_LKE_XN()
        {
            // Uses chuyen.CNG_CSO here, where P_LKE converts its dates with chuyen.CNG_SO.
            string b_ngay_ht = chuyen.CNG_CSO(ngay_ht.Text);
            DataTable b_f_lke = dbsql.Fdt_LKE(new object[] { b_ngay_ht }, "CPN_KH_TEM_XN_LKE");
            gr_ctu_xn.DataSource = b_f_lke;
        }

        void CHUYEN_HANG(string b_so_id_ct)
        {
            // lay chung tu va chuen vao chi tiet
            b_so_id_ctu = b_so_id_ct;
            object[] p = new object[] { b_so_id_ctu };

            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            string b_store = "CPN_KT_KH_TEMP_XN_CT";
            if (b_nsd.ma_dvi == "650")
            {
                b_store = "CPN_KT_KH_TEMP_XN_CT_650";
            }
            // The batch's bills replace the whole contents of gr_lke.
            DataTable b_lke = dbsql.Fdt_LKE(p, b_store);

            bang.bang_ultra(ref ultraDataSource1, b_lke);
            gr_lke.DataSource = ultraDataSource1;

            DataTable hh_ctu = grid2.Fdt_GRID_BANG(gr_ctu_xn);
            // The header comes from the row already shown in gr_ctu_xn, not from a second query.
            int dong = bang.Fi_TIM_ROW(hh_ctu, "so_id_ctu", b_so_id_ctu);

            try
            {
                // If the returned index is not a valid row, indexing throws and the empty catch
                // leaves the header boxes and b_chen_hang as they were.
                DataRow b_row = hh_ctu.Rows[dong];

                // The listed column names match the controls ten_ctu, ngay_ht, gio_nhap and
                // ma_nvgn that receive the values.
                form.P_ROW_TEXT(this, b_row, "ten_ctu,ngay_ht,gio_nhap,ma_nvgn");
                // Once a batch is open, bill numbers entered in so_hieu are appended to gr_lke.
                b_chen_hang = "C";
            }
            catch { }
        }
        /// <summary>
        /// Shows the chat history of b_ma_kh in gr_chat; gr_kh_ClickCell sets that field before
        /// calling this.
        /// </summary>
        void CHUYEN_HANG_CHAT()
        {
            object[] p = new object[] { b_ma_kh };
            DataTable b_lke = dbsql.Fdt_LKE(p, "CPN_CHAT_XEM");
            bang.bang_ultra(ref ultraDataSource5, b_lke);
            gr_chat.DataSource = ultraDataSource5;
        }
        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {
            // Reads the hidden so_id_ctu of the active row and opens that batch through
            // CHUYEN_HANG.
            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            CHUYEN_HANG(b_so_id_ctu);
        }

        private void ngay_kh_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Saves gr_lke as a batch: the grid becomes a DataTable, its column names go through
        /// P_TENCOL_LOW, it is named "bp" and turned into XML, then sent with the header values.
        /// The checks below run after the XML is built and before anything is sent.
        /// </summary>
        private void btn_xn_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            DataTable dt_ctat = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_TENCOL_LOW(ref dt_ctat);
            dt_ctat.TableName = "bp";
            string b_xml = bang.bang_xml(dt_ctat);

            int b_ngay_ht = chuyen.CNG_SO(ngay_ht.Text);

            //---------- kttra du lieu nhap
            if (ten_ctu.Text.Trim() == "")
            {
                MessageBox.Show("loi: nhập tên chứng từ : loi");
                ten_ctu.Focus();
                return;
            }
            // A converted date equal to this fixed value stops the save with a message.
            if (b_ngay_ht == 30000101)
            {
                MessageBox.Show("Lỗi: ngày nhận");
                return;
            }

            string b_ma_nvgn = "";
            try
            {
                // SelectedValue is null when no courier is chosen; ToString then throws and the
                // catch shows a message and stops, so a courier is required while the district is
                // optional.
                b_ma_nvgn = ma_nvgn.SelectedValue.ToString();
            }
            catch
            {
                MessageBox.Show("loi:Chọn nhân viên giao nhận:loi"); return;
            }
            string b_kvuc = "";
            try
            {
                b_kvuc = kvuc.Value.ToString();
            }
            catch { }

            // The order must match CPN_KT_XN_BP_KH: XML, date, time text as typed, batch id ("0"
            // when none is open), batch name, courier code, district code.
            object[] p = {
                    b_xml, b_ngay_ht,gio_nhap.Text, b_so_id_ctu, ten_ctu.Text, b_ma_nvgn, b_kvuc
                          };

            //---------- luu lai
            try
            {
                dbsql.P_GOIHAM(p, "CPN_KT_XN_BP_KH");
                // Only after a successful call is the batch list refreshed and gr_lke emptied; on
                // any exception the grid keeps its rows so the user can retry.
                P_LKE_XN();
                ultraDataSource1.Rows.Clear();
                MessageBox.Show("Xác nhận số liệu thành công");
            }
            catch (SqlException ex)
            {
                MessageBox.Show("loi: " + ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
            }
        }

        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter reloads the bill list with the current filters.
            if (e.KeyCode == Keys.Return)
            {
                P_LKE();
            }
        }

        private void ultraButton1_Click(object sender, EventArgs e)
        {
            // Resets to a new batch, then refreshes the saved-batch list.
            P_MOI();
            P_LKE_XN();
        }


        private void gr_ctu_xn_ClickCell(object sender, ClickCellEventArgs e)
        {
            // Opens the batch whose hidden so_id_ctu is on the active row.
            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            CHUYEN_HANG(b_so_id_ctu);
        }

        private void btnchon_Click(object sender, EventArgs e)
        {
            // The grid is read into a DataTable, changed by bang.P_DON on the xac_nhan column and
            // pushed back into ultraDataSource1, since gr_lke shows only what that source holds.
            System.Data.DataTable hh_bp = grid2.Fdt_GRID_BANG(gr_lke);

            bang.P_DON(ref hh_bp, "xac_nhan");

            bang.bang_ultra(ref ultraDataSource1, hh_bp);
            gr_lke.DataSource = ultraDataSource1;

            gr_lke.Focus();
        }

        private void btn_bo_Click(object sender, EventArgs e)
        {
            System.Data.DataTable hh_bp = grid2.Fdt_GRID_BANG(gr_lke);

            // Rows are filtered by bang.P_BO_HANG on the value "X" in xac_nhan, the mark
            // gr_lke_ClickCell sets, then the grid is rebound.
            bang.P_BO_HANG(ref hh_bp, "xac_nhan", "X");

            bang.bang_ultra(ref ultraDataSource1, hh_bp);
            gr_lke.DataSource = ultraDataSource1;

            gr_lke.Focus();
        }

        private void ultraButton3_Click(object sender, EventArgs e)
        {
            // Deletes the batch in b_so_id_ctu only after the user answers Yes; with no batch open
            // the id "0" is sent.
            if (MessageBox.Show("Lưu ý: Xóa khai thác?", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                object[] p = new object[]{
                  b_so_id_ctu
                };
                //update khi xóa
                try
                {
                    // thực hiện
                    dbsql.P_GOIHAM(p, "CPN_XN_KTHAC_KH_XOA");
                    // The grid is emptied and the list refreshed before P_MOI, which then resets
                    // the id to "0".
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    btn_moi.Focus();
                    P_LKE_XN();
                    P_MOI();
                }
                catch (SqlException ex)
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
        /// Returns to new-batch state: id "0", customer filter cleared, gr_lke emptied; the batch
        /// name, date, time and courier boxes keep their text.
        /// </summary>
        void P_MOI()
        {
            b_so_id_ctu = "0";
            ma_kh.Text = "";
            ultraDataSource1.Rows.Clear();
            gr_lke.DataSource = ultraDataSource1;

        }

        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {

            if (gr_lke.ActiveCell != null)
            {

                int dong = grid2.Fi_TIM_ROW(gr_lke);
                string tencot = gr_lke.ActiveCell.Column.Key;
                //
                if (tencot == "xac_nhan")
                {
                    if (gr_lke.Rows[dong].Cells["xac_nhan"].Value.ToString() == "")
                    {
                        gr_lke.Rows[dong].Cells["xac_nhan"].Value = "X";
                    }
                    else
                        if (gr_lke.Rows[dong].Cells["xac_nhan"].Value.ToString() == "X")
                    {
                        gr_lke.Rows[dong].Cells["xac_nhan"].Value = "";
                    }
                }
            }

        }

        /// <summary>
        /// Wired to Leave of both ngay_d and ngay_ht; P_LKE_XN reads only ngay_ht.
        /// </summary>
        private void ngay_ht_Leave(object sender, EventArgs e)
        {
            P_LKE_XN();
        }

        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            // BILL_CT runs before b_chen_hang is set to "C", so on a form with no batch opened the
            // first Enter only finds the bill and activates a row, and from the next Enter the
            // bill is appended.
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
        /// Adds one bill by number. A bill already in gr_lke, matched in upper case, is only
        /// activated, so it is never added twice; a number the server does not know shows an error
        /// and puts focus back in so_hieu.
        /// </summary>
        private void BILL_CT()
        {
            // kiểm tra
            string so_hieu = this.so_hieu.Text;

            int dong = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.ToUpper());

            if (dong >= 0)
            {
                gr_lke.Rows[dong].Cells["so_hieu"].Activate();
                return;
            }
            object[] p = new object[] { so_hieu };

            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            string b_store = "CPN_SO_HIEU_KH";
            if (b_nsd.ma_dvi == "650")
            {
                b_store = "CPN_SO_HIEU_KH_650";
            }

            DataTable dt = dbsql.Fdt_LKE(p, b_store);
            if (dt.Rows.Count > 0)
            {
                string bill_hf = this.so_hieu.Text;
                System.Data.DataTable hh_bp = grid2.Fdt_GRID_BANG(gr_lke);

                int i_them = 0;
                // Example: with 7 rows in gr_lke, i_them is 7, the first result row gets stt 8 and
                // row index 7 is activated after rebinding; only the first result row gets a
                // number.
                if (b_chen_hang == "C")
                {
                    if (dt.Rows.Count > 0)
                    {
                        i_them = gr_lke.Rows.Count;

                        dt.Rows[0]["stt"] = i_them + 1;

                        bang.bang_ultra(ref ultraDataSource1, dt, 1);
                        gr_lke.DataSource = ultraDataSource1;
                    }
                }
                // When b_chen_hang is not "C", i_them stays 0 and the first grid row is activated
                // instead.
                gr_lke.Rows[i_them].Cells["so_hieu"].Activate();
            }
            else
            {
                MessageBox.Show("loi: Bill khong ton tai :loi");
                this.so_hieu.Focus();
                return;
            }
        }

        private void so_hieu_Leave(object sender, EventArgs e)
        {
            // After Enter the box takes focus back and the flag is cleared, so the next Leave lets
            // focus move on.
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
        }

        private void ngay_ht_TextChanged(object sender, EventArgs e)
        {
            // Wired to TextChanged of ngay_d, so each edit of that box runs the batch-list query
            // again.
            P_LKE_XN();
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            // Exports the open batch with mode "E" (Excel); with no batch open the id "0" is sent
            // and the empty-result message appears.
            bd3_kh("E", 1, b_so_id_ctu);
        }

        /// <summary>
        /// Builds a DataSet with table "BK" (batch rows from CPN_KH_BK_CT) and table "CH" (one
        /// header row), finds the report template name, then writes Excel from the ".xml" template
        /// for mode "E" or opens BC_KT with the ".rpt" template for any other mode.
        /// </summary>
        void bd3_kh(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            System.Data.DataSet b_dset = new System.Data.DataSet();
            System.Data.DataSet ct_h = new System.Data.DataSet();
            System.Data.DataTable ct_h1 = new System.Data.DataTable();
            System.Data.DataTable ds = new System.Data.DataTable();

            string ma_kh = this.ma_kh.Text;
            object[] p = new object[] { b_so_bke };
            try
            {
                ct_h = dbsql.Fds_LKE(p, "CPN_KH_BK_CT");

                ct_h1 = ct_h.Tables[0];
                // An empty first table means the id matches no batch, and nothing is exported.
                if (ct_h1.Rows.Count == 0)
                {
                    MessageBox.Show("loi:Chưa chọn bảng kê:loi");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Loi: " + ex.Message + " :loi");
                return;
            }

            // Copy is needed because ct_h1 already belongs to ct_h, and a DataTable can belong to
            // only one DataSet.
            ds = ct_h1.Copy();
            ds.TableName = "BK";
            b_dset.Tables.Add(ds);
            System.Data.DataTable ds0 = new System.Data.DataTable();
            ds0.TableName = "CH";
            ds0.Columns.Add("ngay_ht", typeof(string));
            ds0.Columns.Add("tong_sl", typeof(string));
            ds0.Columns.Add("buu_ta", typeof(string));
            ds0.Rows.Add();
            ds0.Rows[0]["ngay_ht"] = ngay_ht.Text;
            // tong_sl is the detail row count, for example 12 bills gives 12; buu_ta is the
            // courier's shown name, not its code.
            ds0.Rows[0]["tong_sl"] = ct_h1.Rows.Count;
            ds0.Rows[0]["buu_ta"] = ma_nvgn.Text;
            b_dset.Tables.Add(ds0);
            // This default name stays if the lookup throws or returns no rows.
            String b_ten_bc = "bd3_kh";

            try
            {
                System.Data.DataTable bc_in = dbsql.Fdt_LKE("BD3_KH", "PBP_KIEU_BC");

                b_ten_bc = bc_in.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }


            //--------------------------inphieu----------------------------//
            string s_chuoi = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float kt1 = 0;
                    float kt2 = 0;
                    try
                    {
                        // A value that fails to parse stays 0; if the first parses and the second
                        // fails, only the second stays 0.
                        kt1 = float.Parse(b_nsd.ten_db);
                        kt2 = float.Parse(b_nsd.ten_dbo);
                    }
                    catch { }
                    c_excelmau.InputExcel(b_dset, b_ten_bc + ".xml", "output/", ref s_chuoi, b_nsd.ten_sv, kt1, kt2, 0, 0);
                }
                catch (Exception da2)
                {
                    MessageBox.Show(da2.Message);
                }
            }
            else
            {
                QuameFen.BC_KT frm11 = new QuameFen.BC_KT(b_dset, b_ten_bc + ".rpt", "");
                frm11.Show();
            }


        }

        private void btn_tim_Click(object sender, EventArgs e)
        {
            P_LKE();
        }

        private void ma_kh_Leave(object sender, EventArgs e)
        {
            try
            {
                // Replaces the typed text with the "ma" code of the chosen row; with no row
                // chosen, the exception is swallowed and the text stays.
                ma_kh.Text = ma_kh.SelectedRow.Cells["ma"].Text;
            }
            catch { }
        }

        private void btnchon_Click_1(object sender, EventArgs e)
        {
            System.Data.DataTable hh_bp = grid2.Fdt_GRID_BANG(gr_lke);

            bang.P_DON(ref hh_bp, "xac_nhan");

            bang.bang_ultra(ref ultraDataSource1, hh_bp);
            gr_lke.DataSource = ultraDataSource1;

            gr_lke.Focus();
        }

        private void btn_bo_Click_1(object sender, EventArgs e)
        {
            System.Data.DataTable hh_bp = grid2.Fdt_GRID_BANG(gr_lke);

            bang.P_BO_HANG(ref hh_bp, "xac_nhan", "X");

            bang.bang_ultra(ref ultraDataSource1, hh_bp);
            gr_lke.DataSource = ultraDataSource1;

            gr_lke.Focus();
        }

        /// <summary>
        /// Deletes one bill on the server, then removes the same row from gr_lke. With no active
        /// row the reads throw, so_id stays "" and the user is told to choose a bill.
        /// </summary>
        private void ultraButton1_Click_1(object sender, EventArgs e)
        {
            string so_id = "";
            string so_hieu = "";
            int dong = -1;
            try
            {
                so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                dong = grid2.Fi_TIM_ROW(gr_lke);
            }
            catch { }
            if (so_id == "")
            {
                MessageBox.Show("loi:chưa chọn bill cần xóa:loi");
                return;
            }

            if (MessageBox.Show("Lưu ý: Xóa Bill " + so_hieu + " khỏi hệ thống?", "Xóa Bill khách hàng đã nhập", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                object[] p = new object[]{
                  so_id
                };
                //update khi xóa
                try
                {
                    // thực hiện
                    dbsql.P_GOIHAM(p, "CPN_BP_KH_XOA");

                    System.Data.DataTable hh_bp = grid2.Fdt_GRID_BANG(gr_lke);
                    // The local removal uses the row index found before the server call, then
                    // rebinds the grid.
                    hh_bp.Rows[dong].Delete();

                    bang.bang_ultra(ref ultraDataSource1, hh_bp);
                    gr_lke.DataSource = ultraDataSource1;

                    gr_lke.Focus();

                }
                catch (SqlException ex)
                {
                    MessageBox.Show("loi: " + ex.Message);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("loi: " + ex.Message);
                }
            }
        }

        private void gr_lke_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {

        }

        private void gr_kh_ClickCell(object sender, ClickCellEventArgs e)
        {
            // Stores the clicked customer code for the chat panel and loads that customer's
            // history.
            b_ma_kh = gr_kh.ActiveRow.Cells["ma_kh"].Value.ToString();
            CHUYEN_HANG_CHAT();
        }

        private void txt_chat_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter sends the trimmed text for b_ma_kh; blank text sends nothing. The procedure
            // returns the history shown in gr_chat, the text box is not cleared, and errors are
            // swallowed so the grid stays as it was.
            if (e.KeyCode == Keys.Return)
            {
                if (b_ma_kh == "")
                {
                    MessageBox.Show("loi:chưa chọn khách hàng:loi");
                    return;
                }

                string ma_nd = txt_chat.Text.Trim();
                if (ma_nd == "")
                {
                    return;
                }
                string ma_kh = b_ma_kh;
                object[] p = new object[] { ma_kh, ma_nd };
                try
                {
                    // thực hiện
                    DataTable dt = dbsql.Fdt_LKE(p, "cpn_chat_cskh_nhap");

                    bang.bang_ultra(ref ultraDataSource5, dt);
                    gr_chat.DataSource = ultraDataSource5;
                }
                catch
                {
                }
            }
        }

        private void so_hieu_Leave_1(object sender, EventArgs e)
        {
            // This is the Leave handler wired to so_hieu; it returns focus after Enter as
            // described for b_so_hieu_enter.
            if (b_so_hieu_enter == "1")
            {
                so_hieu.Focus();
                b_so_hieu_enter = "0";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: defines the grid columns, captions and widths, binds each grid to its
        /// UltraDataSource, enables timer1 at 300000 milliseconds and wires all control events,
        /// including Load to bke_kh_temp_Load.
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
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_kh");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kvuc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien_cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_tke");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi_gui");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nguoi_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("xac_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi_nhan");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_nvgn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio_nhap");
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
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn26 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_nvgn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn27 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_nhap");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(bke_kh_temp_1));
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn28 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn29 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_kh");
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_kh", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nd");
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
            appearance4.TextHAlignAsString = "Center";
            ultraGridColumn6.CellAppearance = appearance4;
            appearance5.TextHAlignAsString = "Center";
            ultraGridColumn6.Header.Appearance = appearance5;
            ultraGridColumn6.Header.Caption = "Số bill";
            ultraGridColumn6.Header.VisiblePosition = 4;
            ultraGridColumn6.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn6.Width = 67;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance6.TextHAlignAsString = "Center";
            ultraGridColumn7.CellAppearance = appearance6;
            appearance7.TextHAlignAsString = "Center";
            ultraGridColumn7.Header.Appearance = appearance7;
            ultraGridColumn7.Header.Caption = "Loại bp";
            ultraGridColumn7.Header.VisiblePosition = 5;
            ultraGridColumn7.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn7.Width = 61;
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance8.TextHAlignAsString = "Left";
            ultraGridColumn8.CellAppearance = appearance8;
            ultraGridColumn8.Header.Caption = "Tên khách hàng";
            ultraGridColumn8.Header.VisiblePosition = 6;
            ultraGridColumn8.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn8.Width = 100;
            ultraGridColumn9.Header.Caption = "Quận/Huyện";
            ultraGridColumn9.Header.VisiblePosition = 10;
            ultraGridColumn9.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn9.Width = 80;
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance9.TextHAlignAsString = "Center";
            ultraGridColumn10.Header.Appearance = appearance9;
            ultraGridColumn10.Header.Caption = "K.lượng";
            ultraGridColumn10.Header.VisiblePosition = 11;
            ultraGridColumn10.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn10.Width = 56;
            ultraGridColumn11.Header.Caption = "COD";
            ultraGridColumn11.Header.VisiblePosition = 12;
            ultraGridColumn11.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn11.Width = 57;
            appearance10.TextHAlignAsString = "Center";
            ultraGridColumn12.Header.Appearance = appearance10;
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
            appearance11.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.GroupByBox.Appearance = appearance11;
            appearance12.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.BandLabelAppearance = appearance12;
            this.gr_lke.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance13.BackColor2 = System.Drawing.SystemColors.Control;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance13.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.PromptAppearance = appearance13;
            this.gr_lke.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_lke.DisplayLayout.Override.ActiveCellAppearance = appearance14;
            appearance15.BackColor = System.Drawing.SystemColors.Highlight;
            appearance15.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance15;
            this.gr_lke.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_lke.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.CardAreaAppearance = appearance16;
            appearance17.BorderColor = System.Drawing.Color.Silver;
            appearance17.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_lke.DisplayLayout.Override.CellAppearance = appearance17;
            this.gr_lke.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_lke.DisplayLayout.Override.CellPadding = 0;
            appearance18.BackColor = System.Drawing.SystemColors.Control;
            appearance18.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance18.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance18.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.GroupByRowAppearance = appearance18;
            appearance19.TextHAlignAsString = "Left";
            this.gr_lke.DisplayLayout.Override.HeaderAppearance = appearance19;
            this.gr_lke.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_lke.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            this.gr_lke.DisplayLayout.Override.RowAppearance = appearance20;
            this.gr_lke.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance21.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_lke.DisplayLayout.Override.TemplateAddRowAppearance = appearance21;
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
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            appearance22.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_ctu_xn.DisplayLayout.Appearance = appearance22;
            ultraGridColumn18.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn18.Header.VisiblePosition = 1;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn19.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn19.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance23.TextHAlignAsString = "Center";
            ultraGridColumn19.Header.Appearance = appearance23;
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
            appearance24.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance24.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance24.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.Appearance = appearance24;
            appearance25.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance25;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance26.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance26.BackColor2 = System.Drawing.SystemColors.Control;
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance26.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.PromptAppearance = appearance26;
            this.gr_ctu_xn.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_ctu_xn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance27.BackColor = System.Drawing.SystemColors.Window;
            appearance27.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_ctu_xn.DisplayLayout.Override.ActiveCellAppearance = appearance27;
            appearance28.BackColor = System.Drawing.SystemColors.Highlight;
            appearance28.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_ctu_xn.DisplayLayout.Override.ActiveRowAppearance = appearance28;
            this.gr_ctu_xn.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_ctu_xn.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_ctu_xn.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            this.gr_ctu_xn.DisplayLayout.Override.CardAreaAppearance = appearance29;
            appearance30.BorderColor = System.Drawing.Color.Silver;
            appearance30.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_ctu_xn.DisplayLayout.Override.CellAppearance = appearance30;
            this.gr_ctu_xn.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_ctu_xn.DisplayLayout.Override.CellPadding = 0;
            appearance31.BackColor = System.Drawing.SystemColors.Control;
            appearance31.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance31.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance31.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu_xn.DisplayLayout.Override.GroupByRowAppearance = appearance31;
            appearance32.TextHAlignAsString = "Left";
            this.gr_ctu_xn.DisplayLayout.Override.HeaderAppearance = appearance32;
            this.gr_ctu_xn.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_ctu_xn.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance33.BackColor = System.Drawing.SystemColors.Window;
            appearance33.BorderColor = System.Drawing.Color.Silver;
            this.gr_ctu_xn.DisplayLayout.Override.RowAppearance = appearance33;
            this.gr_ctu_xn.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_ctu_xn.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu_xn.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_ctu_xn.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance34.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_ctu_xn.DisplayLayout.Override.TemplateAddRowAppearance = appearance34;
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
            appearance35.TextHAlignAsString = "Center";
            this.ngay_d.Appearance = appearance35;
            this.ngay_d.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngay_d.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.UseSpecifiedMask;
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
            appearance36.ForeColor = System.Drawing.Color.MediumBlue;
            appearance36.TextHAlignAsString = "Center";
            this.so_hieu.Appearance = appearance36;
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
            this.ma_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ma_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            appearance37.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_kh.DisplayLayout.Appearance = appearance37;
            this.ma_kh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_kh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance38.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance38.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance38.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.GroupByBox.Appearance = appearance38;
            appearance39.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance39;
            this.ma_kh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance40.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance40.BackColor2 = System.Drawing.SystemColors.Control;
            appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance40;
            this.ma_kh.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_kh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            appearance41.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_kh.DisplayLayout.Override.ActiveCellAppearance = appearance41;
            appearance42.BackColor = System.Drawing.SystemColors.Highlight;
            appearance42.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_kh.DisplayLayout.Override.ActiveRowAppearance = appearance42;
            this.ma_kh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_kh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance43.BackColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.Override.CardAreaAppearance = appearance43;
            appearance44.BorderColor = System.Drawing.Color.Silver;
            appearance44.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_kh.DisplayLayout.Override.CellAppearance = appearance44;
            this.ma_kh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ma_kh.DisplayLayout.Override.CellPadding = 0;
            appearance45.BackColor = System.Drawing.SystemColors.Control;
            appearance45.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance45.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance45.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance45.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.Override.GroupByRowAppearance = appearance45;
            appearance46.TextHAlignAsString = "Left";
            this.ma_kh.DisplayLayout.Override.HeaderAppearance = appearance46;
            this.ma_kh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            appearance47.BorderColor = System.Drawing.Color.Silver;
            this.ma_kh.DisplayLayout.Override.RowAppearance = appearance47;
            this.ma_kh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance48.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance48;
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
            appearance49.TextHAlignAsString = "Center";
            this.ngay_ht.Appearance = appearance49;
            this.ngay_ht.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngay_ht.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.UseSpecifiedMask;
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
            appearance50.TextHAlignAsString = "Center";
            this.ngay_c.Appearance = appearance50;
            this.ngay_c.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngay_c.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.UseSpecifiedMask;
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
            appearance51.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance51.Image = resources.GetObject("appearance23.Image");
            this.btn_bo.Appearance = appearance51;
            this.btn_bo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.btn_bo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance52.Image = resources.GetObject("appearance22.Image");
            this.btn_bo.HotTrackAppearance = appearance52;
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
            appearance53.Image = resources.GetObject("appearance24.Image");
            this.btnchon.Appearance = appearance53;
            this.btnchon.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.btnchon.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance54.Image = resources.GetObject("appearance25.Image");
            this.btnchon.HotTrackAppearance = appearance54;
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
            appearance55.BackColor = System.Drawing.SystemColors.Window;
            appearance55.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_kh.DisplayLayout.Appearance = appearance55;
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
            appearance56.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance56.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance56.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance56.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_kh.DisplayLayout.GroupByBox.Appearance = appearance56;
            appearance57.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance57;
            this.gr_kh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance58.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance58.BackColor2 = System.Drawing.SystemColors.Control;
            appearance58.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance58.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance58;
            this.gr_kh.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_kh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance59.BackColor = System.Drawing.SystemColors.Window;
            appearance59.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_kh.DisplayLayout.Override.ActiveCellAppearance = appearance59;
            appearance60.BackColor = System.Drawing.SystemColors.Highlight;
            appearance60.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_kh.DisplayLayout.Override.ActiveRowAppearance = appearance60;
            this.gr_kh.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_kh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_kh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            this.gr_kh.DisplayLayout.Override.CardAreaAppearance = appearance61;
            appearance62.BorderColor = System.Drawing.Color.Silver;
            appearance62.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_kh.DisplayLayout.Override.CellAppearance = appearance62;
            this.gr_kh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_kh.DisplayLayout.Override.CellPadding = 0;
            appearance63.BackColor = System.Drawing.SystemColors.Control;
            appearance63.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance63.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance63.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance63.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_kh.DisplayLayout.Override.GroupByRowAppearance = appearance63;
            appearance64.TextHAlignAsString = "Left";
            this.gr_kh.DisplayLayout.Override.HeaderAppearance = appearance64;
            this.gr_kh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance65.BackColor = System.Drawing.SystemColors.Window;
            appearance65.BorderColor = System.Drawing.Color.Silver;
            this.gr_kh.DisplayLayout.Override.RowAppearance = appearance65;
            this.gr_kh.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_kh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gr_kh.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_kh.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance66.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance66;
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
            appearance67.BackColor = System.Drawing.SystemColors.Window;
            appearance67.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_chat.DisplayLayout.Appearance = appearance67;
            ultraGridColumn25.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn25.Header.Caption = "Ngày";
            ultraGridColumn25.Header.VisiblePosition = 0;
            ultraGridColumn25.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn25.Width = 173;
            ultraGridColumn26.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance68.TextHAlignAsString = "Center";
            ultraGridColumn26.Header.Appearance = appearance68;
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
            appearance69.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance69.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance69.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance69.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_chat.DisplayLayout.GroupByBox.Appearance = appearance69;
            appearance70.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_chat.DisplayLayout.GroupByBox.BandLabelAppearance = appearance70;
            this.gr_chat.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance71.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance71.BackColor2 = System.Drawing.SystemColors.Control;
            appearance71.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance71.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_chat.DisplayLayout.GroupByBox.PromptAppearance = appearance71;
            this.gr_chat.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_chat.DisplayLayout.MaxRowScrollRegions = 1;
            appearance72.BackColor = System.Drawing.SystemColors.Window;
            appearance72.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_chat.DisplayLayout.Override.ActiveCellAppearance = appearance72;
            appearance73.BackColor = System.Drawing.SystemColors.Highlight;
            appearance73.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_chat.DisplayLayout.Override.ActiveRowAppearance = appearance73;
            this.gr_chat.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_chat.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_chat.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance74.BackColor = System.Drawing.SystemColors.Window;
            this.gr_chat.DisplayLayout.Override.CardAreaAppearance = appearance74;
            appearance75.BorderColor = System.Drawing.Color.Silver;
            appearance75.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_chat.DisplayLayout.Override.CellAppearance = appearance75;
            this.gr_chat.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_chat.DisplayLayout.Override.CellPadding = 0;
            appearance76.BackColor = System.Drawing.SystemColors.Control;
            appearance76.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance76.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance76.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance76.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_chat.DisplayLayout.Override.GroupByRowAppearance = appearance76;
            appearance77.TextHAlignAsString = "Left";
            this.gr_chat.DisplayLayout.Override.HeaderAppearance = appearance77;
            this.gr_chat.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_chat.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance78.BackColor = System.Drawing.SystemColors.Window;
            appearance78.BorderColor = System.Drawing.Color.Silver;
            this.gr_chat.DisplayLayout.Override.RowAppearance = appearance78;
            this.gr_chat.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_chat.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gr_chat.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_chat.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance79.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_chat.DisplayLayout.Override.TemplateAddRowAppearance = appearance79;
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
    }
}
