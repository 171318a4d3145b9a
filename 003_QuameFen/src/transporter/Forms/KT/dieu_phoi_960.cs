/*
 * Drives a form for building dispatch lists of customer bills and saving them through stored
 * procedures. On load it fills the customer and staff pick lists from copies of se.b_dt_ma_kh,
 * fills the province and type drop-downs, proposes a list name and loads the saved lists for the
 * date in ngay_ht. The user fills gr_lke either by searching pending bills with P_LKE or by
 * scanning bill numbers into so_hieu, marks rows with "X" in xac_nhan, and saves the whole grid
 * with btn_xn. The shared field b_so_id_ctu ties these steps together: clicking a saved list in
 * gr_ctu_xn sets it and reloads that list's bills, P_LKE and P_MOI set it back to "0", and save,
 * delete and Excel export all send it to the database. A second panel lists customers in gr_kh and
 * shows and sends chat messages for the one picked.
 */
using System;
using System.Data;
using System.Timers;
using System.Windows.Forms;
using Cthuvien;
using nvc = System.Collections.Generic;
namespace transporter.Forms.KT
{
    public partial class dieu_phoi_960 : fnhap
    {
        /// <summary>
        /// Id of the list now loaded; "0" after P_LKE or P_MOI. timer1_Tick only refreshes gio_nhap
        /// while it is "0", so a loaded list's time is not overwritten.
        /// </summary>
        public string b_so_id_ctu = "0";
        public string b_so_id_sdbs = "0";
        /// <summary>
        /// Set to "1" when Enter is pressed in so_hieu and to "0" on any other key; so_hieu_Leave
        /// reads it to send focus back to the box once after a scan.
        /// </summary>
        public string b_so_hieu_enter = "0";
        /// <summary>
        /// Starts as "K". It becomes "C" once a saved list is loaded or a bill is scanned. From
        /// then on BILL_CT appends each scanned bill to gr_lke instead of replacing the grid
        /// contents.
        /// </summary>
        public string b_chen_hang = "K";
        /// <summary>
        /// Customer code picked in gr_kh; while it is empty, txt_chat refuses to send a message.
        /// </summary>
        public string b_ma_kh = "";
        public dieu_phoi_960()
        {
            InitializeComponent();
        }

        private void dieu_phoi_960_Load(object sender, EventArgs e)
        {
            form.P_KTHUOC(this, 1366f, 768f);
            // ngay_d's TextChanged is wired to ngay_ht_TextChanged, so this assignment already
            // runs P_LKE_XN once before the pick lists below are filled.
            ngay_d.Text = DateTime.Now.ToString("dd/MM/yyyy");
            gio_nhap.Text = DateTime.Now.ToString("HH:mm:ss");
            // Works on a copy so the filtering and column removal below act on the copy, not on
            // the shared se table.
            DataTable dt = se.b_dt_ma_kh.Copy();
            // The customer list passes loai "2" and "3" to bang.P_BO_HANG, while the staff list
            // below passes "1" and "3", so the two lists are cut from the same table along
            // opposite loai values.
            bang.P_BO_HANG(ref dt, "loai", "2");
            bang.P_BO_HANG(ref dt, "loai", "3");
            // This column list keeps "ten_tat" and drops "ten", matching DisplayMember "ten_tat";
            // the staff list drops "ten_tat" and keeps "ten" for its own DisplayMember.
            bang.P_BO_COT(ref dt, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no", "dchi_lh", "mat_khau", "di_dong", "dien_thoai", "email", "bhoat_dong", "mo_ta", "nhom", "phong", "kt_truong", "an_cuoc" });
            ma_kh.DataSource = dt; ma_kh.DisplayMember = "ten_tat"; ma_kh.ValueMember = "ma";

            DataTable dt_nvien = Cthuvien.se.b_dt_ma_kh.Copy();
            bang.P_BO_HANG(ref dt_nvien, "loai", "1");
            bang.P_BO_HANG(ref dt_nvien, "loai", "3");
            bang.P_BO_COT(ref dt_nvien, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "mat_khau" });
            ma_nvgn.DataSource = dt_nvien;
            ma_nvgn.DisplayMember = "ten";
            ma_nvgn.ValueMember = "ma";
            // P_Get_ten_bke reads ma_nvgn.SelectedValue, so it has to run after the staff list is
            // bound above.
            P_Get_ten_bke();
            Get_TINH();
            P_LKE_KH();
            Get_BP();

            P_LKE_XN();
        }
        #region Khởi tạo dữ liệu
        /// <summary>
        /// Builds a two-column ma/ten table whose first row is "0" / "Chọn tất", followed by one
        /// row per province from PBP_MA_TINH_XEM (its "ma_tinh" becomes "ma"). The "0" row's value
        /// is what P_LKE sends as tp when that row is chosen.
        /// </summary>
        protected void Get_TINH()
        {

            DataTable Table = new DataTable();
            Table.Columns.Add("ma", typeof(string));
            Table.Columns.Add("ten", typeof(string));
            DataRow Dong = Table.NewRow();
            Dong[0] = "0";
            Dong[1] = "Chọn tất";
            Table.Rows.Add(Dong);
            DataTable dt = dbsql.Fdt_LKE("PBP_MA_TINH_XEM");
            if (dt.Rows.Count > 0)
            {
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    Dong = Table.NewRow();
                    Dong[0] = dt.Rows[j]["ma_tinh"].ToString();
                    Dong[1] = dt.Rows[j]["ten"].ToString();
                    Table.Rows.Add(Dong);
                }
            }

            tinh_phat.DataSource = Table; tinh_phat.DisplayMember = "ten"; tinh_phat.ValueMember = "ma";

        }

        /// <summary>
        /// Same shape as Get_TINH: a leading "0" / "Chọn tất" row, then the rows of
        /// CPN_MA_LOAI_SP_XEM, bound to loai_bp by ma and ten.
        /// </summary>
        protected void Get_BP()
        {

            DataTable Table = new DataTable();
            Table.Columns.Add("ma", typeof(string));
            Table.Columns.Add("ten", typeof(string));
            DataRow Dong = Table.NewRow();
            Dong[0] = "0";
            Dong[1] = "Chọn tất";
            Table.Rows.Add(Dong);
            DataTable dt_cng = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            if (dt_cng.Rows.Count > 0)
            {
                for (int j = 0; j < dt_cng.Rows.Count; j++)
                {
                    Dong = Table.NewRow();
                    Dong[0] = dt_cng.Rows[j]["ma"].ToString();
                    Dong[1] = dt_cng.Rows[j]["ten"].ToString();
                    Table.Rows.Add(Dong);
                }
            }
            loai_bp.DataSource = Table; loai_bp.DisplayMember = "ten"; loai_bp.ValueMember = "ma";

        }
        #endregion
        #region Hàm dữ liệu dùng chung
        /// <summary>
        /// timer1 fires every 300000 ms (five minutes, set in the designer). The try/catch keeps a
        /// failure here from surfacing to the user.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            se.se_nsd nsd = se.Fse_KTRA();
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
        /// Loads pending bills into gr_lke and starts a fresh list by setting b_so_id_ctu to "0".
        /// The five arguments go to CPN_BP_KH_NH_TEMP_TON_960 in the order start date, end date,
        /// customer, province, type, so that order must match the procedure.
        /// </summary>
        private void P_LKE()
        {
            b_so_id_ctu = "0";
            int ngayd = chuyen.CNG_SO(ngay_d.Text);
            int ngayc = chuyen.CNG_SO(ngay_c.Text);

            string ma_khs = "";
            // A pick list with nothing chosen has a null Value; ToString then throws, and the
            // catch leaves the filter as "".
            try {  ma_khs = ma_kh.Value.ToString(); } catch { }
            string tp = ""; try { tp = tinh_phat.Value.ToString(); } catch { }
            string lbp = ""; try { lbp = loai_bp.Value.ToString(); } catch { }
            se.se_nsd nsd = se.Fse_KTRA();


            string cm = "CPN_BP_KH_NH_TEMP_TON_960";
            DataTable dt = dbsql.Fdt_LKE(new object[] { ngayd,ngayc, ma_khs, tp, lbp}, cm);
            bang.bang_ultra(ref ultraDataSource1, dt, 0);
            gr_lke.DataSource = ultraDataSource1;
        }
        private void P_LKE_KH()
        {
          
            string cm = "CPN_MA_KH_CHAT_LKE";
            DataTable dt = dbsql.Fdt_LKE( cm);
            bang.bang_ultra(ref ultraDataSource4, dt, 0);
            gr_kh.DataSource = ultraDataSource4;
        }
        /// <summary>
        /// Lists the saved lists for the date in ngay_ht, passed as chuyen.CNG_CSO text. The result
        /// is bound to gr_ctu_xn as a plain DataTable, and CHUYEN_HANG later reads it back from the
        /// grid.
        /// </summary>
        private void P_LKE_XN()
        {
            string ngay_htc = chuyen.CNG_CSO(ngay_ht.Text);
            

            DataTable dt = dbsql.Fdt_LKE(new object[] {  ngay_htc }, "CPN_KH_TEM_XN_LKE_960");
            gr_ctu_xn.DataSource = dt;
        }
        /// <summary>
        /// Loads the bills of saved list b_so_id_ct into gr_lke, then copies that list's header
        /// values from gr_ctu_xn back into the input controls.
        /// </summary>
        private void CHUYEN_HANG(string b_so_id_ct)
        {
            
            b_so_id_ctu = b_so_id_ct;
            se.se_nsd nsd = se.Fse_KTRA();
            string nv_uni = "CPN_KT_KH_TEMP_XN_CT";
            // Unit "650" reads its lines through its own procedure; every other unit uses the
            // default one.
            if(nsd.ma_dvi == "650")
            {
                nv_uni = "CPN_KT_KH_TEMP_XN_CT_650";
            }
            object[] pa = new object[] { b_so_id_ctu };
            DataTable dt_ct = dbsql.Fdt_LKE(pa, nv_uni);
            bang.bang_ultra(ref ultraDataSource1, dt_ct);
            gr_lke.DataSource = ultraDataSource1;

            DataTable table = grid2.Fdt_GRID_BANG(gr_ctu_xn);
            // Finds the list's row in gr_ctu_xn by so_id_ctu. If it is not found, the Rows lookup
            // below throws, the catch swallows it, and the controls and b_chen_hang keep their
            // previous values.
            int dong = bang.Fi_TIM_ROW(table, "so_id_ctu", b_so_id_ctu);
            try
            {
                DataRow hang = table.Rows[dong];
                // The column list names the controls ten_ctu, ngay_ht, gio_nhap and ma_nvgn, whose
                // values come from this row.
                form.P_ROW_TEXT(this, hang, "ten_ctu,ngay_ht,gio_nhap,ma_nvgn");
                string phat_hang = table.Rows[dong]["phat_hang"].ToString();
                if (phat_hang == "1")
                {
                    chkphat_hang.Checked = true;
                }
                else
                {
                    chkphat_hang.Checked = false;
                }
                txtma_bke.Text = table.Rows[dong]["ma_bke"].ToString();
                // Later scans now append to the loaded list instead of replacing it.
                b_chen_hang = "C";
            }
            catch { }
        }
        /// <summary>
        /// Reloads the chat grid with CPN_CHAT_XEM for the customer in b_ma_kh.
        /// </summary>
        private void CHUYEN_HANG_CHAT()
        {
            object[] pa = new object[] {  b_ma_kh };
            DataTable dt = dbsql.Fdt_LKE(pa, "CPN_CHAT_XEM");
            bang.bang_ultra(ref ultraDataSource5, dt);
            gr_chat.DataSource = ultraDataSource5;
        }
        #endregion
        private void gr_ctu_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
           
            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            CHUYEN_HANG(b_so_id_ctu);
        }

        private void ngay_kh_KeyDown(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// Saves gr_lke as list b_so_id_ctu. Every grid row, including its xac_nhan mark, is turned
        /// into XML under table name "bp" with lower-cased column names. The checks run in the
        /// order list name, date, staff, and the first one that fails stops the save.
        /// </summary>
        private void btn_xn_Click(object sender, EventArgs e)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_TENCOL_LOW(ref dt);
            dt.TableName = "bp";
            string xml = bang.bang_xml(dt);
            int ngay_hts = chuyen.CNG_SO(ngay_ht.Text);
            if (ten_ctu.Text.Trim() == "")
            {
                MessageBox.Show("loi: nhập tên chứng từ : loi");
                ten_ctu.Focus();
            }
            else if (ngay_hts == 30000101)
            {
                // 30000101 is the same value P_Get_ten_bke treats as an empty date, so it means
                // ngay_ht could not be read as a date.
                MessageBox.Show("Lỗi: ngày nhận");
            }
            else
            {
                string ma_nvgns = "";
                // With no staff chosen, SelectedValue is null; the catch shows a message and
                // returns before any database call.
                try { ma_nvgns = ma_nvgn.SelectedValue.ToString(); }
                catch
                {
                    MessageBox.Show("loi:Chọn nhân viên giao nhận:loi");
                    return;
                }
                int phat_hang = 0;
                try
                {
                    if (chkphat_hang.Checked == true)
                    {
                        phat_hang = 1;
                    }
                }
                catch { }
                // The order is XML, date, time, list id, list name, staff, delivery flag, and it
                // must match CPN_KT_XN_BP_KH_960.
                object[] pas = new object[] {xml,ngay_hts,gio_nhap.Text, b_so_id_ctu, ten_ctu.Text, ma_nvgns, phat_hang };
                try
                {
                    dbsql.P_GOIHAM(pas, "CPN_KT_XN_BP_KH_960");
                    // On success the saved-list grid is refreshed, and P_MOI clears the inputs and
                    // resets b_so_id_ctu so the next save starts a new list.
                    P_LKE_XN();
                    ultraDataSource1.Rows.Clear();
                    MessageBox.Show("Xác nhận số liệu thành công");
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
        /// Passes its six strings unchanged to norrodor.snappy_lo_trinh and returns that result.
        /// </summary>
        private string P_LO_TRINH(string b_so_bill, string b_trang_thai, string b_stt, string b_ngay_ht, string b_buu_cuc, string b_so_id)
        {
            Express.snappy.norrodor tim_sp = new Express.snappy.norrodor();
            string lo_trinh = tim_sp.snappy_lo_trinh(b_so_bill, b_trang_thai, b_stt, b_ngay_ht, b_buu_cuc, b_so_id);
            return lo_trinh;
        }

        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                P_LKE();
            }
        }
        /// <summary>
        /// Resets the inputs and reloads the saved lists, in that order.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            P_MOI();
            P_LKE_XN();
        }

        private void gr_ctu_xn_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
          
            // Takes the list id from the clicked row and loads that list; this is the click
            // handler wired to gr_ctu_xn.
            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            CHUYEN_HANG(b_so_id_ctu);
        }
        private void btnchon_Click(object sender, EventArgs e)
        {
            DataTable table = grid2.Fdt_GRID_BANG(gr_lke);

            bang.P_DON(ref table, "xac_nhan");
            bang.bang_ultra(ref ultraDataSource1, table);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }
        private void btn_bo_Click(object sender, EventArgs e)
        {
            DataTable table = grid2.Fdt_GRID_BANG(gr_lke);

            bang.P_BO_HANG(ref table, "xac_nhan", "X");
            bang.bang_ultra(ref ultraDataSource1, table);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        /// <summary>
        /// Deletes list b_so_id_ctu after a Yes/No confirmation and sends the delivery checkbox as
        /// a 0/1 flag. Only after the call succeeds are the grid cleared, the saved lists reloaded
        /// and the inputs reset; on error everything stays as it was.
        /// </summary>
        private void ultraButton3_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa khai thác?", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                int phat_hang = 0;
                if (chkphat_hang.Checked == true)
                {
                    phat_hang = 1;
                }
                object[] pas = new object[] { b_so_id_ctu, phat_hang};
                try
                {
                    dbsql.P_GOIHAM(pas, "CPN_XN_KTHAC_KH_XOA_960");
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
        /// Clears the inputs for a new list. ngay_ht, ma_nvgn, ngay_d and ngay_c keep their values,
        /// and gio_nhap is set to the current time.
        /// </summary>
        private void P_MOI()
        {
            b_so_id_ctu = "0";

            ma_kh.Text = "";
            tinh_phat.Value = "";
            loai_bp.Value ="";
            gio_nhap.Text = DateTime.Now.ToString("HH:mm:ss");
            txtma_bke.Text = "";
            so_hieu.Text = "";
            ten_ctu.Text = "";
            chkphat_hang.Checked = false;
            ultraDataSource1.Rows.Clear();
            gr_lke.DataSource = ultraDataSource1;
        }
        /// <summary>
        /// Clicking a xac_nhan cell toggles it between "" and "X". A DBNull value prints as "" and
        /// so becomes "X"; any other text is left unchanged.
        /// </summary>
        private void gr_lke_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            if (gr_lke.ActiveCell != null)
            {
                int row = grid2.Fi_TIM_ROW(gr_lke);
                string cot = gr_lke.ActiveCell.Column.Key;
                if (cot == "xac_nhan")
                {
                    if ( gr_lke.Rows[row].Cells["xac_nhan"].Value.ToString() == "")
                    {
                        gr_lke.Rows[row].Cells["xac_nhan"].Value = "X";
                    }
                    else if ( gr_lke.Rows[row].Cells["xac_nhan"].Value.ToString() == "X")
                    {
                        gr_lke.Rows[row].Cells["xac_nhan"].Value = "";
                    }
                }
            }

        }

        private void ngay_ht_Leave(object sender, EventArgs e)
        {
            P_LKE_XN();
        }

        /// <summary>
        /// Enter looks the typed bill up through BILL_CT, then clears the box so the next code can
        /// be scanned.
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
        /// Adds one scanned bill to gr_lke. If the bill is already in the grid, that row is
        /// activated and nothing is fetched, so no bill appears twice.
        /// </summary>
        private void BILL_CT()
        {

            string so_bill = so_hieu.Text;
            // so_hieu already upper-cases its input (CharacterCasing.Upper), and ToUpper keeps the
            // search in the same case as the stored codes.
            int row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_bill.ToUpper());
            if (row >= 0)
            {
                gr_lke.Rows[row].Cells["so_hieu"].Activate();
                return;
            }
            
                object[] pas = new object[] { so_bill };
                se.se_nsd nsd = se.Fse_KTRA();
                string cm = "CPN_SO_HIEU_KH";
                DataTable dt_kh = dbsql.Fdt_LKE(pas, cm);
                if (dt_kh.Rows.Count > 0)
                {
                    string so_hieu_nhh = so_hieu.Text;
                    DataTable table = grid2.Fdt_GRID_BANG(gr_lke);
                    int dong = 0;

                    // In append mode the fetched row's stt becomes the grid count plus one and it
                    // is passed with mode 1. For example, with 3 rows shown it gets stt 4, dong
                    // becomes 3, and the activation below selects Rows[3]. Otherwise dong stays 0
                    // and the fetched rows replace the grid.
                    if (b_chen_hang == "C")
                    {
                        if (dt_kh.Rows.Count > 0)
                        {
                            dong = gr_lke.Rows.Count;

                            dt_kh.Rows[0]["stt"] = dong + 1;
                            bang.bang_ultra(ref ultraDataSource1, dt_kh, 1);
                            gr_lke.DataSource = ultraDataSource1;
                        }
                    }
                    else
                    {
                        if (dt_kh.Rows.Count > 0)
                        {
                            bang.bang_ultra(ref ultraDataSource1, dt_kh);
                            gr_lke.DataSource = ultraDataSource1;
                        }
                    }
                    gr_lke.Rows[dong].Cells["so_hieu"].Activate();

                }

                else
                {
                    // Nothing is added and focus goes back to so_hieu so the code can be typed
                    // again.
                    MessageBox.Show("loi: Bill khong ton tai :loi");
                    so_hieu.Focus();
                }
            
        }

        /// <summary>
        /// Sends focus back to so_hieu once after an Enter scan, then clears the flag so leaving
        /// the box later works normally.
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

        }

        /// <summary>
        /// This handler is wired to ngay_d's TextChanged, so changing the "Từ ngày" box reloads the
        /// saved lists for the date in ngay_ht.
        /// </summary>
        private void ngay_ht_TextChanged(object sender, EventArgs e)
        {
            P_LKE_XN();
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            se.se_nsd nsd = se.Fse_KTRA();
                    // Exports list b_so_id_ctu in Excel mode ("E").
                    bd3_kh("E", 1, b_so_id_ctu);
            
        }
        /// <summary>
        /// Builds a two-table DataSet for the list report: "BK" holds the list lines from
        /// CPN_KH_BK_CT, and "CH" holds one summary row. The template name comes from PBP_KIEU_BC,
        /// or falls back to "bd3_kh" if that lookup fails. Mode "E" writes the Excel file and
        /// returns; any other mode opens the ".rpt" report.
        /// </summary>
        private void bd3_kh(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            se.se_nsd nsd = se.Fse_KTRA();

            DataSet ds = new DataSet();
            DataSet ds_nhh = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_nn = new DataTable();
            string bp = ma_kh.Text;
            object[] pas_nn = new object[] {b_so_bke};
            try
            {
                ds_nhh = dbsql.Fds_LKE(pas_nn, "CPN_KH_BK_CT");
                dt = ds_nhh.Tables[0];
                // An empty result, as with an unsaved list, stops here with a message.
                if (dt.Rows.Count == 0)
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
            dt_nn = dt.Copy();
            dt_nn.TableName = "BK";
            ds.Tables.Add(dt_nn);

            //Bảng thứ 2
            DataTable ch = new DataTable();
            ch.TableName = "CH";
            ch.Columns.Add("ngay_ht");
            ch.Columns.Add("tong_sl");
            ch.Columns.Add("buu_ta");
            ch.Rows.Add();
            ch.Rows[0]["ngay_ht"] = ngay_ht.Text;
            // tong_sl is the line count of the list, for example 25 rows give 25.
            ch.Rows[0]["tong_sl"] = dt.Rows.Count;
            ch.Rows[0]["buu_ta"] = ma_nvgn.Text;
            ds.Tables.Add(ch);
            string ma = "bd3_kh";
            try
            {
                System.Data.DataTable dt_ma = dbsql.Fdt_LKE("BD3_KH", "PBP_KIEU_BC");
                ma = dt_ma.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }

            string filexs = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float wd_left = 0;
                    float wd_right = 0;
                    try
                    {
                        // The margins are parsed from nsd.ten_db and nsd.ten_dbo; if either cannot
                        // be parsed, both keep 0 from that point on.
                        wd_left = float.Parse(nsd.ten_db);
                        wd_right = float.Parse(nsd.ten_dbo);
                    }
                    catch { }
                    c_excelmau.InputExcel(ds, ma + ".xml", "output/", ref filexs, nsd.ten_sv, (float)wd_left, (float)wd_right, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                return;

            }

            QuameFen.BC_KT in_bao_cao = new QuameFen.BC_KT(ds, ma + ".rpt", "");
            in_bao_cao.Show();
        }

        private void btn_tim_Click(object sender, EventArgs e)
        {
            P_LKE();
        }

        /// <summary>
        /// When leaving the box, replaces the shown text with the "ma" cell of the selected row.
        /// With no selected row the exception is swallowed and the typed text stays.
        /// </summary>
        private void ma_kh_Leave(object sender, EventArgs e)
        {
            try
            {
                ma_kh.Text = ma_kh.SelectedRow.Cells["ma"].Text;
            }
            catch { }
            
        }

        /// <summary>
        /// This is the handler wired to btnchon: the rows go through bang.P_DON on xac_nhan, then
        /// the grid is rebound and focused.
        /// </summary>
        private void btnchon_Click_1(object sender, EventArgs e)
        {
            DataTable table = grid2.Fdt_GRID_BANG(gr_lke);

            bang.P_DON(ref table, "xac_nhan");
            bang.bang_ultra(ref ultraDataSource1, table);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        /// <summary>
        /// This is the handler wired to btn_bo: the rows and the value "X" go to bang.P_BO_HANG on
        /// xac_nhan, then the grid is rebound.
        /// </summary>
        private void btn_bo_Click_1(object sender, EventArgs e)
        {
            DataTable table = grid2.Fdt_GRID_BANG(gr_lke);

            bang.P_BO_HANG(ref table, "xac_nhan", "X");
            bang.bang_ultra(ref ultraDataSource1, table);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        /// <summary>
        /// Deletes the single bill in the active row of gr_lke. With no active row, the reads
        /// throw, b_id stays "", and the user is told to pick a bill.
        /// </summary>
        private void ultraButton1_Click_1(object sender, EventArgs e)
        {
            string b_id = "";
            string b_so_bill = "";
           
            int row_xoa = -1;
            try
            {
                b_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                b_so_bill = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                row_xoa = grid2.Fi_TIM_ROW(gr_lke);
            }
            catch
            {

            }
            if (b_id == "") { MessageBox.Show("loi:chưa chọn bill cần xóa:loi"); }
            else
            {
               
                if (MessageBox.Show("Lưu ý: Xóa Bill " + b_so_bill + " khỏi hệ thống?", "Xóa Bill khách hàng đã nhập", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    int phat_hang = 0;
                    if (chkphat_hang.Checked == true)
                    {
                        phat_hang = 1;
                    }
                    object[] pas = new object[] { b_id, phat_hang };
                    try
                    {

                        // Only after the database delete succeeds is the row at row_xoa removed
                        // from a copy of the grid table and rebound, so the rest of the list stays
                        // on screen without a reload.
                        dbsql.P_GOIHAM(pas, "CPN_BP_KH_XOA_960");
                        DataTable table = grid2.Fdt_GRID_BANG(gr_lke);


                        table.Rows[row_xoa].Delete();

                        bang.bang_ultra(ref ultraDataSource1, table);
                        gr_lke.DataSource = ultraDataSource1;
                        gr_lke.Focus();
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
        }

        private void gr_lke_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {

        }

        /// <summary>
        /// Stores the clicked customer's code and shows that customer's chat history.
        /// </summary>
        private void gr_kh_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {

            b_ma_kh = gr_kh.ActiveRow.Cells["ma_kh"].Value.ToString();
            CHUYEN_HANG_CHAT();
        }

        /// <summary>
        /// Enter sends the trimmed text for b_ma_kh through cpn_chat_cskh_nhap and shows the table
        /// it returns. Blank text is ignored, and errors are swallowed.
        /// </summary>
        private void txt_chat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (b_ma_kh == "")
                {
                    MessageBox.Show("loi:chưa chọn khách hàng:loi");

                }
                else
                {
                    string noi_dung = txt_chat.Text.Trim();
                    if (noi_dung == "")
                    {
                        return;
                    }
                    object[] pas = new object[] { b_ma_kh,noi_dung };
                    try
                    {

                        DataTable dt = dbsql.Fdt_LKE(pas, "cpn_chat_cskh_nhap");

                        bang.bang_ultra(ref ultraDataSource5, dt);
                        gr_chat.DataSource = ultraDataSource5;
                    }
                    catch
                    {

                    }
                }

            }
        }

        /// <summary>
        /// Picking another staff member regenerates the proposed list name.
        /// </summary>
        private void ma_nvgn_Leave(object sender, EventArgs e)
        {
            P_Get_ten_bke();
        }

        /// <summary>
        /// Proposes a list name in the form staff code, "-", today as yyMMdd, "-", sequence. The
        /// sequence is "01" when CPN_BANG_CUOC_HOI_DPHOI returns an empty or "0" tong, otherwise
        /// "0" followed by tong, so 5 gives "05" and 12 gives "012". The date sent to the procedure
        /// comes from ngay_ht, but the date in the name is always the current date.
        /// </summary>
        private void P_Get_ten_bke()
        {

            int ngay_nh = chuyen.CNG_SO(ngay_ht.Text);
            if (ngay_nh == 30000101) //Nếu bị null thì cho bằng ngày hiện hành
            {
                ngay_nh = chuyen.CNG_SO(DateTime.Now.ToString("dd/MM/yyyy"));
            }
            try
            {
                
                string     ma_bc = "";
                // With no staff chosen, ma_bc stays "", so the name begins with "-".
                try { ma_bc = ma_nvgn.SelectedValue.ToString().ToUpper(); } catch { }
                object[] parram = new object[] { ma_bc, ngay_nh };
                DataTable dt = dbsql.Fdt_LKE(parram, "CPN_BANG_CUOC_HOI_DPHOI");
                


                // If the procedure returns no rows, this throws; the empty catch then leaves
                // ten_ctu unchanged.
                string ma = dt.Rows[0][0].ToString();
                string tong = dt.Rows[0]["tong"].ToString();
                if (tong == "" || tong == "0")
                {
                    tong = "01";
                }
                else
                {
                    tong = "0" + tong.ToString();
                }
               
                string ngay = ngay_ht.Text.ToString();
                ten_ctu.Text = ma_bc.ToUpper() + "-" + DateTime.Now.ToString("yyMMdd") + "-" + tong;
            }
            catch (Exception ex)
            {
              
            }

        }
    }
}
