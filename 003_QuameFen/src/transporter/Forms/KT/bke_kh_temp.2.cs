/*
 * Screen for gathering customer-entered bills into a named voucher. P_LKE fills gr_lke with bills
 * for a date range, customer and district, and BILL_CT adds bills typed or scanned into so_hieu
 * one at a time. btn_xn_Click turns the whole gr_lke table into XML and saves it with the voucher
 * name, date, time, staff and district, under the id held in b_so_id_ctu. gr_ctu_xn lists the
 * saved vouchers for ngay_ht, and clicking one runs CHUYEN_HANG, which reloads its bills and
 * header fields and sets b_so_id_ctu; P_MOI and P_LKE set it back to "0". A second panel lists
 * customers in gr_kh and shows and posts chat lines for the chosen one, and bd3_kh exports a
 * voucher to Excel or a report.
 */
using System;
using System.Windows.Forms;
using Cthuvien;
using System.Data;

namespace transporter.Forms.KT
{
    public partial class bke_kh_temp : Cthuvien.fnhap
    {

        /// <summary>
        /// b_so_id_ctu is "0" while no saved voucher is loaded. It is sent as the voucher id by
        /// btn_xn_Click, ultraButton3_Click and btn_excel_Click, and while it is "0" timer1_Tick
        /// keeps refreshing gio_nhap. b_so_hieu_enter is "1" only just after Enter in so_hieu, so
        /// so_hieu_Leave can put focus back.
        /// </summary>
        public string b_so_id_ctu = "0", b_so_id_sdbs = "0", b_so_hieu_enter = "0";
        /// <summary>
        /// Picks how BILL_CT shows a found bill: "C" adds it to the rows already in gr_lke,
        /// anything else rebinds gr_lke to the found rows. It starts as "K", and CHUYEN_HANG and
        /// so_hieu_KeyDown switch it to "C"; no method here switches it back.
        /// </summary>
        public string b_chen_hang = "K";
        /// <summary>
        /// Customer picked in gr_kh; the chat lookup and the chat post both send it, and
        /// txt_chat_KeyDown refuses to post while it is empty.
        /// </summary>
        public string b_ma_kh = "";
        public bke_kh_temp()
        {
            InitializeComponent();
        }

        private void bke_kh_temp_Load(object sender, EventArgs e)
        {
            form.P_KTHUOC(this, 1366f, 768f);
            // When the text actually changes, setting ngay_d.Text fires ngay_ht_TextChanged (wired
            // in the designer), which loads gr_ctu_xn for the ngay_ht date before the rest of Load
            // runs.
            ngay_d.Text = DateTime.Now.ToString("dd/MM/yyyy");
            gio_nhap.Text = DateTime.Now.ToString("HH:mm:ss");
            //load ma_kh
            DataTable dt_kh = se.b_dt_ma_kh.Copy();
            bang.P_BO_COT(ref dt_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no", "dchi_lh", "mat_khau" });
            bang.P_DOI_VTRI(ref dt_kh, "ma", "ten_tat");
            ma_kh.DataSource = dt_kh;

            // The district list is built here and bound to kvuc, with display column ten and value
            // column ma. Row 0 has an empty code, so choosing it sends an empty string as kvuc1
            // from P_LKE and btn_xn_Click.
            DataTable dt_kvuc = new DataTable();
            dt_kvuc.Columns.Add("ma", typeof(string));
            dt_kvuc.Columns.Add("ten", typeof(string));
            dt_kvuc.Rows.Add();
            dt_kvuc.Rows[0]["ma"] = "";
            dt_kvuc.Rows[0]["ten"] = "Chọn Quận";
            dt_kvuc.Rows.Add();
            dt_kvuc.Rows[1]["ma"] = "BAD";
            dt_kvuc.Rows[1]["ten"] = "Ba Đình";
            dt_kvuc.Rows.Add();
            dt_kvuc.Rows[2]["ma"] = "CGY";
            dt_kvuc.Rows[2]["ten"] = "Cầu Giấy";
            dt_kvuc.Rows.Add();
            dt_kvuc.Rows[3]["ma"] = "DDA";
            dt_kvuc.Rows[3]["ten"] = "Đống Đa";
            dt_kvuc.Rows.Add();
            dt_kvuc.Rows[4]["ma"] = "HAD";
            dt_kvuc.Rows[4]["ten"] = "Hà Đông";
            dt_kvuc.Rows.Add();
            dt_kvuc.Rows[5]["ma"] = "HBT";
            dt_kvuc.Rows[5]["ten"] = "Hai Bà Trưng";
            dt_kvuc.Rows.Add();
            dt_kvuc.Rows[6]["ma"] = "HKM";
            dt_kvuc.Rows[6]["ten"] = "Hoàn Kiếm";
            dt_kvuc.Rows.Add();
            dt_kvuc.Rows[7]["ma"] = "HMI";
            dt_kvuc.Rows[7]["ten"] = "Hoàng Mai";
            dt_kvuc.Rows.Add();
            dt_kvuc.Rows[8]["ma"] = "LBN";
            dt_kvuc.Rows[8]["ten"] = "Long Biên";
            dt_kvuc.Rows.Add();
            dt_kvuc.Rows[9]["ma"] = "THO";
            dt_kvuc.Rows[9]["ten"] = "Tây Hồ";
            dt_kvuc.Rows.Add();
            dt_kvuc.Rows[10]["ma"] = "TXN";
            dt_kvuc.Rows[10]["ten"] = "Thanh Xuân";
            dt_kvuc.Rows.Add();
            dt_kvuc.Rows[11]["ma"] = "STY";
            dt_kvuc.Rows[11]["ten"] = "Sơn Tây";
            dt_kvuc.Rows.Add();
            dt_kvuc.Rows[12]["ma"] = "BVI";
            dt_kvuc.Rows[12]["ten"] = "Ba Vì";
            dt_kvuc.Rows.Add();
            dt_kvuc.Rows[13]["ma"] = "DAH";
            dt_kvuc.Rows[13]["ten"] = "Đông Anh";
            dt_kvuc.Rows.Add();
            dt_kvuc.Rows[14]["ma"] = "GLM";
            dt_kvuc.Rows[14]["ten"] = "Gia Lâm";
            dt_kvuc.Rows.Add();
            dt_kvuc.Rows[15]["ma"] = "SSN";
            dt_kvuc.Rows[15]["ten"] = "Sóc Sơn";
            dt_kvuc.Rows.Add();
            dt_kvuc.Rows[16]["ma"] = "TTI";
            dt_kvuc.Rows[16]["ten"] = "Thanh Trì";
            dt_kvuc.Rows.Add();
            dt_kvuc.Rows[17]["ma"] = "STY";
            dt_kvuc.Rows[17]["ten"] = "Sơn Tây";
            dt_kvuc.Rows.Add();
            dt_kvuc.Rows[18]["ma"] = "TLM";
            dt_kvuc.Rows[18]["ten"] = "Từ Liêm";
            kvuc.DataSource = dt_kvuc;
            kvuc.DisplayMember = "ten";
            kvuc.ValueMember = "ma";


            // The staff dropdown is built from a fresh copy of the same source table, passed
            // through bang.P_BO_HANG on column loai with value "1".
            DataTable dt_nv = se.b_dt_ma_kh.Copy();
            bang.P_BO_HANG(ref dt_nv, "loai", "1");
            ma_nvgn.DataSource = dt_nv;
            ma_nvgn.DisplayMember = "ten";
            ma_nvgn.ValueMember = "ma";
            P_LKE_KH();
        }


        /// <summary>
        /// timer1 is enabled in the designer with a 300000 ms interval, so this runs every five
        /// minutes. Any exception is swallowed.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            se.se_nsd user = se.Fse_KTRA();
            try
            {
                // The clock is only refreshed while no saved voucher is loaded, so a loaded
                // voucher keeps the time copied in by CHUYEN_HANG.
                if (b_so_id_ctu == "0")
                {
                    gio_nhap.Text = DateTime.Now.ToString("HH:mm:ss");
                }
            }
            catch { }
        }
        /// <summary>
        /// Lists bills for the ngay_d to ngay_c range, the ma_kh text and the chosen district into
        /// gr_lke. It resets b_so_id_ctu first, so a later save is sent with id "0" rather than as
        /// an edit of whatever voucher was loaded before.
        /// </summary>
        private void P_LKE()
        {
            b_so_id_ctu = "0";
            int so_ngay1, so_ngay2;
            so_ngay1 = chuyen.CNG_SO(ngay_d.Text);
            so_ngay2 = chuyen.CNG_SO(ngay_c.Text);
            string ma_kh1 = ma_kh.Text;
            string kvuc1 = "";
            try
            {
                // If kvuc.Value is null, ToString throws and the catch leaves kvuc1 as an empty
                // string.
                kvuc1 = kvuc.Value.ToString();
            }
            catch { }
            string tuyen_duong1 = tuyen_duong.Text;
            se.se_nsd user = se.Fse_KTRA();
            string b_kt_bill = "CPN_BP_KH_NH_TEMP_TON";
            // Users whose ma_dvi is "650" get the _650 variant of the routine; the same switch
            // appears in CHUYEN_HANG and BILL_CT.
            if (user.ma_dvi == "650")
            {
                b_kt_bill = "CPN_BP_KH_NH_TEMP_TON_650";
            }
            object[] pas = new object[] { so_ngay1, so_ngay2, ma_kh1, kvuc1 };
            DataTable dt1 = dbsql.Fdt_LKE(pas, b_kt_bill);
            bang.bang_ultra(ref ultraDataSource1, dt1, 0);
            gr_lke.DataSource = ultraDataSource1;

        }
        /// <summary>
        /// Fills gr_kh with the customer list for the chat panel; Load calls it last.
        /// </summary>
        private void P_LKE_KH()
        {

            DataTable dt1 = dbsql.Fdt_LKE("CPN_MA_KH_CHAT_LKE");
            bang.bang_ultra(ref ultraDataSource4, dt1, 0);
            gr_kh.DataSource = ultraDataSource4;

        }
        /// <summary>
        /// Reloads the saved-voucher list for the ngay_ht date. The DataTable is bound straight to
        /// gr_ctu_xn, and CHUYEN_HANG reads it back from that grid to find a voucher's header row.
        /// </summary>
        private void P_LKE_XN()
        {
            string ht = chuyen.CNG_CSO(ngay_ht.Text);
            DataTable dt_ngay = dbsql.Fdt_LKE(new object[] { ht }, "CPN_KH_TEM_XN_LKE");
            gr_ctu_xn.DataSource = dt_ngay;

        }
        /// <summary>
        /// Loads one saved voucher. Its bills replace gr_lke, then its row in gr_ctu_xn supplies
        /// ten_ctu, ngay_ht, gio_nhap and ma_nvgn for the matching form controls.
        /// </summary>
        private void CHUYEN_HANG(string b_so_id_ct)
        {

            b_so_id_ctu = b_so_id_ct;
            se.se_nsd user = se.Fse_KTRA();
            string b_kt_bill = "CPN_KT_KH_TEMP_XN_CT";
            if (user.ma_dvi == "650")
            {
                b_kt_bill = "CPN_KT_KH_TEMP_XN_CT_650";
            }
            object[] pas = new object[] { b_so_id_ctu };
            DataTable dts = dbsql.Fdt_LKE(pas, b_kt_bill);
            bang.bang_ultra(ref ultraDataSource1, dts);
            gr_lke.DataSource = ultraDataSource1;

            DataTable dt_ckan_bp = grid2.Fdt_GRID_BANG(gr_ctu_xn);
            int dr_i;
            dr_i = bang.Fi_TIM_ROW(dt_ckan_bp, "so_id_ctu", b_so_id_ctu);
            try
            {
                // If the row index is out of range, the indexer throws and the catch leaves the
                // header fields and b_chen_hang as they were. On success, later scans in so_hieu
                // append to the loaded bills.
                DataRow dr = dt_ckan_bp.Rows[dr_i];
                form.P_ROW_TEXT(this, dr, "ten_ctu,ngay_ht,gio_nhap,ma_nvgn");
                b_chen_hang = "C";
            }
            catch { }

        }
        /// <summary>
        /// Shows the chat history for b_ma_kh in gr_chat; gr_kh_ClickCell sets b_ma_kh before
        /// calling this.
        /// </summary>
        private void CHUYEN_HANG_CHAT()
        {
            object[] pas = new object[] { b_ma_kh };
            DataTable dts = dbsql.Fdt_LKE(pas, "CPN_CHAT_XEM");
            bang.bang_ultra(ref ultraDataSource5, dts);
            gr_chat.DataSource = ultraDataSource5;

        }

        /// <summary>
        /// Same body as gr_ctu_xn_ClickCell: the trimmed so_id_ctu of the active row is handed to
        /// CHUYEN_HANG.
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
        /// Saves the gr_lke bills as one voucher. Every row in the grid goes into the XML whatever
        /// its xac_nhan value, under a table named "bp" with lower-cased column names.
        /// </summary>
        private void btn_xn_Click(object sender, EventArgs e)
        {
            se.se_nsd user = se.Fse_KTRA();
            DataTable dt_chuyen = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_TENCOL_LOW(ref dt_chuyen);
            dt_chuyen.TableName = "bp";
            string xml = bang.bang_xml(dt_chuyen);
            int so_ngay1;
            so_ngay1 = chuyen.CNG_SO(ngay_ht.Text);
            // The checks run in order: voucher name, then date, then staff. Each failure shows a
            // message and returns before anything is sent.
            if (ten_ctu.Text.Trim() == "")
            {
                MessageBox.Show("loi: nhập tên chứng từ : loi");
                ten_ctu.Focus();
                return;
            }
            // Rejects the date when chuyen.CNG_SO returns exactly 30000101 for the ngay_ht text.
            if (so_ngay1 == 30000101)
            {
                MessageBox.Show("Lỗi: ngày nhận");
                return;
            }
            string ma_nv_giao = "";
            try
            {
                // With no staff selected, SelectedValue is null and ToString throws, so the catch
                // reports the missing staff and stops.
                ma_nv_giao = ma_nvgn.SelectedValue.ToString();
            }
            catch
            {
                MessageBox.Show("loi:Chọn nhân viên giao nhận:loi");
                return;
            }
            string kvuc1 = "";
            try
            {
                kvuc1 = kvuc.Value.ToString();
            }
            catch { }

            // b_so_id_ctu is "0" after P_MOI or P_LKE, or the id of the voucher loaded by
            // CHUYEN_HANG. The save call does not change it.
            object[] pas = new object[] { xml, so_ngay1, gio_nhap.Text, b_so_id_ctu, ten_ctu.Text, ma_nv_giao, kvuc1 };
            try
            {

                dbsql.P_GOIHAM(pas, "CPN_KT_XN_BP_KH");
                // For ma_dvi "650", each saved row whose ten_kh upper-cases to "SNAPPY" also gets
                // a tracking step posted through P_LO_TRINH, with step "1" and the current time as
                // dd/MM/yyyy HH:mm.
                if (user.ma_dvi == "650")
                {
                    for (int i = 0; i < dt_chuyen.Rows.Count; i++)
                    {
                        if (dt_chuyen.Rows[i]["ten_kh"].ToString().ToUpper() == "SNAPPY")
                        {
                            string so_hieu_snappy = dt_chuyen.Rows[i]["so_hieu"].ToString();
                            string id_snappy = dt_chuyen.Rows[i]["so_id"].ToString();
                            string b_trang_thai = "Phân công bưu tá đi lấy";
                            string ngay_ht = DateTime.Now.ToString("dd/MM/yyyy HH:mm");
                            string buu_cuc = "THN Hà nội";
                            // An exception from P_LO_TRINH reaches the catch after the save call
                            // has already returned, so the list refresh, the grid clear and the
                            // success message are skipped.
                            string kq = P_LO_TRINH(so_hieu_snappy, b_trang_thai, "1", ngay_ht, buu_cuc, id_snappy);
                        }
                    }
                }
                P_LKE_XN();
                ultraDataSource1.Rows.Clear();
                MessageBox.Show("Xác nhận số liệu thành công");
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

        /// <summary>
        /// Passes its arguments unchanged to Express.snappy.norrodor.snappy_lo_trinh and returns
        /// that call's string.
        /// </summary>
        private string P_LO_TRINH(string b_so_bill, string b_trang_thai, string b_stt, string b_ngay_ht, string b_buu_cuc, string b_so_id)
        {
            Express.snappy.norrodor cl = new Express.snappy.norrodor();
            string ketqua = cl.snappy_lo_trinh(b_so_bill, b_trang_thai, b_stt, b_ngay_ht, b_buu_cuc, b_so_id);
            return ketqua;
        }


        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                P_LKE();
            }


        }

        /// <summary>
        /// Clears the form through P_MOI, then reloads the saved-voucher list.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            P_MOI();
            P_LKE_XN();

        }

        /// <summary>
        /// The trimmed so_id_ctu of the clicked voucher row becomes b_so_id_ctu, and CHUYEN_HANG
        /// loads that voucher.
        /// </summary>
        private void gr_ctu_xn_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            CHUYEN_HANG(b_so_id_ctu);


        }

        /// <summary>
        /// Takes the gr_lke rows as a table, applies bang.P_DON on the xac_nhan column and rebinds;
        /// btnchon_Click_1 has the same body.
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
        /// Takes the gr_lke rows as a table, applies bang.P_BO_HANG on xac_nhan with value "X" and
        /// rebinds; btn_bo_Click_1 has the same body.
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
        /// After a Yes, deletes the voucher whose id is in b_so_id_ctu. The id is sent even when it
        /// is "0". Only after the call succeeds are the grid cleared, the list reloaded and the
        /// form reset.
        /// </summary>
        private void ultraButton3_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa khai thác?", "Xóa Chứng từ",
              MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                object[] pas = new object[] { b_so_id_ctu };
                try
                {
                    dbsql.P_GOIHAM(pas, "CPN_XN_KTHAC_KH_XOA");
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
        /// Resets b_so_id_ctu to "0", so the next save starts a new voucher and timer1_Tick resumes
        /// the clock. It clears ma_kh and the bill grid, but leaves ten_ctu, the dates and the
        /// staff choice as they were.
        /// </summary>
        private void P_MOI()
        {
            b_so_id_ctu = "0";
            ma_kh.Text = "";
            ultraDataSource1.Rows.Clear();
            gr_lke.DataSource = ultraDataSource1;
        }

        /// <summary>
        /// A click in the xac_nhan column toggles the mark: "" becomes "X" and "X" becomes "",
        /// while any other value is left unchanged.
        /// </summary>
        private void gr_lke_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            if (gr_lke.ActiveCell != null)
            {
                int dr_i = grid2.Fi_TIM_ROW(gr_lke);
                string name_cot = gr_lke.ActiveCell.Column.Key;
                if (name_cot == "xac_nhan")
                {
                    if (gr_lke.Rows[dr_i].Cells["xac_nhan"].Value.ToString() == "")
                    {
                        gr_lke.Rows[dr_i].Cells["xac_nhan"].Value = "X";
                    }
                    else
                    {
                        if (gr_lke.Rows[dr_i].Cells["xac_nhan"].Value.ToString() == "X")
                        {
                            gr_lke.Rows[dr_i].Cells["xac_nhan"].Value = "";
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Designer wires both ngay_d.Leave and ngay_ht.Leave here, so leaving either box reloads
        /// the voucher list for ngay_ht.
        /// </summary>
        private void ngay_ht_Leave(object sender, EventArgs e)
        {

            P_LKE_XN();
        }

        /// <summary>
        /// Enter looks up the typed bill and clears the box. Because b_chen_hang becomes "C" only
        /// after BILL_CT, the first Enter on a fresh form replaces gr_lke with the found bill, and
        /// later ones append. Any other key clears b_so_hieu_enter.
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                BILL_CT();
                so_hieu.Text = "";
                b_so_hieu_enter = "1";
                b_chen_hang = "C";
                return;
            }
            b_so_hieu_enter = "0";

        }

        /// <summary>
        /// If the bill is already in gr_lke, its cell is activated and nothing is fetched, so the
        /// same bill is never added twice. The grid lookup upper-cases the input.
        /// </summary>
        private void BILL_CT()
        {
            string so_hieu_enter = so_hieu.Text;
            int dr_i = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu_enter.ToUpper());
            if (dr_i >= 0)
            {
                gr_lke.Rows[dr_i].Cells["so_hieu"].Activate();
                return;
            }
            object[] pas = new object[] { so_hieu_enter };
            se.se_nsd user = se.Fse_KTRA();
            string b_kt_bill = "CPN_SO_HIEU_KH";
            if (user.ma_dvi == "650")
            {
                b_kt_bill = "CPN_SO_HIEU_KH_650";
            }
            DataTable dts = dbsql.Fdt_LKE(pas, b_kt_bill);
            if (dts.Rows.Count > 0)
            {
                string so_hieu2 = so_hieu.Text;
                DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
                int bill_them = 0;
                if (b_chen_hang == "C")
                {
                    if (dts.Rows.Count > 0)
                    {
                        // In append mode the new row is numbered after the current rows: with 3
                        // rows shown it gets stt 4, and row index 3 is activated below. In replace
                        // mode bill_them stays 0, so the first row is activated.
                        bill_them = gr_lke.Rows.Count;
                        dts.Rows[0]["stt"] = bill_them + 1;
                        bang.bang_ultra(ref ultraDataSource1, dts, 1);
                        gr_lke.DataSource = ultraDataSource1;
                    }
                }
                else
                {
                    if (dts.Rows.Count > 0)
                    {
                        bang.bang_ultra(ref ultraDataSource1, dts);
                        gr_lke.DataSource = ultraDataSource1;
                    }

                }
                gr_lke.Rows[bill_them].Cells["so_hieu"].Activate();
            }
            else
            {
                // A bill the lookup returns no rows for is reported, and focus goes back to
                // so_hieu so another number can be typed.
                MessageBox.Show("loi: Bill khong ton tai :loi");
                so_hieu.Focus();
            }

        }
        /// <summary>
        /// Only returns focus to so_hieu when the previous key was Enter, then clears the flag so a
        /// normal Tab can leave the box.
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
        /// Designer wires this to ngay_d.TextChanged, so each edit of the from-date reloads the
        /// voucher list, which still filters by the ngay_ht date.
        /// </summary>
        private void ngay_ht_TextChanged(object sender, EventArgs e)
        {
            P_LKE_XN();
        }

        /// <summary>
        /// Exports the loaded voucher b_so_id_ctu as Excel ("E").
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e)
        {
            se.se_nsd user = se.Fse_KTRA();

            bd3_kh("E", 1, b_so_id_ctu);

        }
        /// <summary>
        /// Builds a DataSet for the template with two tables. "BK" holds the voucher's bills, and
        /// "CH" holds one header row with ngay_ht, the bill count and the staff name. With
        /// b_kieu_in "E" the set goes to the Excel exporter; any other value opens the report
        /// viewer.
        /// </summary>
        private void bd3_kh(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            se.se_nsd user = se.Fse_KTRA();
            DataSet s1 = new DataSet(), ds = new DataSet();
            DataTable dt = new DataTable(), dt_kh = new DataTable();
            string ma_kh1 = ma_kh.Text;
            object[] pas = new object[] { b_so_bke };
            try
            {
                ds = dbsql.Fds_LKE(pas, "CPN_KH_BK_CT");
                dt = ds.Tables[0];
                // An empty result, for example when b_so_bke is "0", stops here with a message,
                // and nothing is exported.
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
            dt_kh = dt.Copy();
            dt_kh.TableName = "BK";
            s1.Tables.Add(dt_kh);

            //tao bang chi tiet hoa don
            DataTable dt_ct = new DataTable();
            dt_ct.TableName = "CH";
            dt_ct.Columns.Add("ngay_ht", typeof(string));
            dt_ct.Columns.Add("tong_sl", typeof(string));
            dt_ct.Columns.Add("buu_ta", typeof(string));
            dt_ct.Rows.Add();
            dt_ct.Rows[0]["ngay_ht"] = ngay_ht.Text;
            // tong_sl is stored as text: 12 bill rows give "12".
            dt_ct.Rows[0]["tong_sl"] = dt.Rows.Count;
            dt_ct.Rows[0]["buu_ta"] = ma_nvgn.Text;

            s1.Tables.Add(dt_ct);
            // SAO kê Doi MẪU Bảng kê
            string so_mau_in = "bd3_kh";

            try
            {
                // The template name defaults to bd3_kh and is replaced by ten_bc from the first
                // row of the PBP_KIEU_BC lookup for "BD3_KH". If that lookup fails or returns no
                // rows, the catch keeps the default. A result of "bk_a" makes the Excel template
                // "bk_a.xml".
                DataTable dt1 = dbsql.Fdt_LKE("BD3_KH", "PBP_KIEU_BC");
                so_mau_in = dt1.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }

            string duongdan1 = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float x = 0, y = 0;
                    try
                    {
                        // The two offsets come from user.ten_db and user.ten_dbo. If either fails
                        // to parse, x and y keep the values reached before the throw (0 at first)
                        // and the export still runs.
                        x = float.Parse(user.ten_db);
                        y = float.Parse(user.ten_dbo);
                    }
                    catch { }
                    c_excelmau.InputExcel(s1, so_mau_in + ".xml", "output/", ref duongdan1, user.ten_sv, x, y, 0f, 0f);

                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                QuameFen.BC_KT BC5 = new QuameFen.BC_KT(s1, so_mau_in + ".rpt", "");

                BC5.Show();
            }

        }

        private void btn_tim_Click(object sender, EventArgs e)
        {
            P_LKE();
        }

        /// <summary>
        /// On leaving, the typed text is replaced by the ma cell of the selected dropdown row. If
        /// no row is selected, the access throws and the text is kept as typed.
        /// </summary>
        private void ma_kh_Leave(object sender, EventArgs e)
        {
            try
            {
                ma_kh.Text = ma_kh.SelectedRow.Cells["ma"].Text;
            }
            catch { }
        }

        private void btnchon_Click_1(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_DON(ref dt, "xac_nhan");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        private void btn_bo_Click_1(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_BO_HANG(ref dt, "xac_nhan", "X");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        /// <summary>
        /// Deletes one bill, chosen by the active gr_lke row, from the database and then from the
        /// grid. With no active row the reads throw, b_so_id stays empty, and the message below
        /// stops the deletion.
        /// </summary>
        private void ultraButton1_Click_1(object sender, EventArgs e)
        {
            string b_so_id = "";
            string b_so_hieu = "";
            int b_dong_bill = -1;
            try
            {
                b_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                b_dong_bill = grid2.Fi_TIM_ROW(gr_lke);
            }
            catch { }
            if (b_so_id == "")
            {
                MessageBox.Show("loi:chưa chọn bill cần xóa:loi");
                return;
            }
            if (MessageBox.Show("Lưu ý: Xóa Bill " + b_so_hieu + " khỏi hệ thống?", "Xóa Bill khách hàng đã nhập",
                 MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                object[] pas = new object[] { b_so_id };
                try
                {
                    dbsql.P_GOIHAM(pas, "CPN_BP_KH_XOA");

                    DataTable dt_xoa = grid2.Fdt_GRID_BANG(gr_lke);
                    // Removes the row at the grid index captured before the confirmation dialog,
                    // then rebinds gr_lke to the edited table.
                    dt_xoa.Rows[b_dong_bill].Delete();
                    bang.bang_ultra(ref ultraDataSource1, dt_xoa);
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

        private void gr_lke_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {

        }

        /// <summary>
        /// Picking a customer in gr_kh sets b_ma_kh and shows that customer's chat history.
        /// </summary>
        private void gr_kh_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            b_ma_kh = gr_kh.ActiveRow.Cells["ma_kh"].Value.ToString();
            CHUYEN_HANG_CHAT();
        }

        /// <summary>
        /// Enter posts the trimmed text as a chat line for b_ma_kh, and the table the call returns
        /// replaces gr_chat. Empty text is ignored, and any failure is swallowed without a message.
        /// </summary>
        private void txt_chat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (b_ma_kh == "")
                {
                    MessageBox.Show("loi:chưa chọn khách hàng:loi");
                    return;
                }
                string nd_chat = txt_chat.Text.Trim();
                if (nd_chat == "")
                {
                    return;
                }
                object[] pas = new object[] { b_ma_kh ,nd_chat };
                try
                {
                    DataTable dt_nhap = dbsql.Fdt_LKE(pas, "cpn_chat_cskh_nhap");
                    bang.bang_ultra(ref ultraDataSource5, dt_nhap);
                    gr_chat.DataSource = ultraDataSource5;
                }
                catch { }
            }
        }
    }
}
