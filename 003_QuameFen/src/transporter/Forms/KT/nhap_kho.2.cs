/*
 * Records which parcel bills enter the warehouse for a chosen partner (the combo captioned "Bưu
 * tá") and date. On load it fills the bill-type and partner combos, then lists confirmed documents
 * in gr_ctu_xn and consolidated bills in gr_ctu. Clicking a row in either side grid, or typing a
 * bill number into so_hieu, fills the detail grid gr_lke through ultraDataSource1, with a
 * different stored procedure for each bill type. btn_xn and ultraButton3 turn gr_lke into XML and
 * send it to CPN_KT_XN_BP_BTA_NHAPKHO with flag "N" or "X", then refresh the lists and clear the
 * entry. The methods share b_so_id_ctu, the key of the current document or consolidated bill;
 * P_MOI, P_LKE and a change of bill type reset it to "0".
 */
namespace transporter.Forms.KT
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinDataSource;
    using Cthuvien;

    /// <summary>
    /// Form class whose handlers are wired in InitializeComponent; every database call goes through
    /// dbsql with a positional object array whose order must match the named procedure.
    /// </summary>
    public class nhap_kho : fnhap
    {
        /// <summary>
        /// Detail grid; its contents are read back through grid2.Fdt_GRID_BANG when confirming,
        /// deleting or filtering, so what it shows is what gets sent.
        /// </summary>
        private UltraGrid gr_lke;
        private UltraDataSource ultraDataSource1;
        /// <summary>
        /// Consolidated-bill list, filled by P_LKE_BILL_TONG_XN; a click passes its ten_ctu cell to
        /// CHUYEN_HANG_TONG.
        /// </summary>
        private UltraGrid gr_ctu;
        private UltraDataSource ultraDataSource2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton btn_xn;
        private ComboBox ma_dtac;
        private Infragistics.Win.Misc.UltraButton btn_moi;
        private Infragistics.Win.Misc.UltraButton ultraButton3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private so tui_so;
        /// <summary>
        /// Confirmed-document list, filled by P_LKE_XN; a click passes its ten_ctu cell to
        /// CHUYEN_HANG.
        /// </summary>
        private UltraGrid gr_ctu_xn;
        private UltraDataSource ultraDataSource3;
        private nut btnchon;
        private nut btn_bo;
        private TextBox so_hieu;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraButton btn_ton;
        /// <summary>
        /// Hidden in the designer; while checked, btn_xn_Click refuses to confirm.
        /// </summary>
        private CheckBox chk_lactuyen;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private nd gio;
        private Infragistics.Win.Misc.UltraButton btn_excel;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel lbl_bill_tong;
        private TextBox bill_tong;
        /// <summary>
        /// Bill type: index 0 is value "1" (single bill), index 1 is value "2" (consolidated bill);
        /// BILL_CT branches on the index.
        /// </summary>
        private ComboBox loai_bill;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private TextBox sl_yc;
        private Infragistics.Win.Misc.UltraLabel lbl_sl_yc;
        private TextBox sl_xn;
        private Infragistics.Win.Misc.UltraLabel lbl_sl_xn;
        private TextBox khach_hang;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private TextBox textBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private TextBox textBox2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        /// <summary>
        /// Holds the consolidated-bill fields; it is visible only in consolidated mode, and
        /// btn_xn_Click reads these text boxes even when it is hidden.
        /// </summary>
        private Panel panel1;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private ngay ngay_ht;
        /// <summary>
        /// Current document or consolidated-bill key, sent as the fifth parameter on confirm and
        /// delete; "0" means nothing selected.
        /// </summary>
        public string b_so_id_ctu = "0";
        public string b_so_id_sdbs = "0";
        /// <summary>
        /// Set to "1" right after Enter in so_hieu so that so_hieu_Leave puts focus back; any other
        /// key sets it to "0".
        /// </summary>
        public string b_so_hieu_enter = "0";
        /// <summary>
        /// Searched by "ma" for the partner's "loai" and "ma_tp"; while it is null or has no match,
        /// the lookup throws, the catch runs, and the defaults "0" and "" stay.
        /// </summary>
        public DataTable b_dt_dvi = null;
        private System.ComponentModel.IContainer components = null;

        public nhap_kho()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Load handler: resizes the form via form.P_KTHUOC, stamps the current time into gio,
        /// builds the two-row bill-type table, binds the partner list, then lists both side grids
        /// for the default partner and date.
        /// </summary>
        private void nhan_bke_Load(object sender, EventArgs e)
        {
            form.P_KTHUOC(this, 1366f, 768f);
            gio.Text = DateTime.Now.ToString("HH:mm");
            DataTable odichvu = new DataTable();
            odichvu.Columns.Add("ma", typeof(string));
            odichvu.Columns.Add("ten", typeof(string));
            // Rows are added and filled by index, so "1" and "2" land at indexes 0 and 1, which
            // the SelectedIndex checks elsewhere depend on.
            odichvu.Rows.Add();
            odichvu.Rows[0]["ma"] = "1";
            odichvu.Rows[0]["ten"] = "Bill lẻ";
            odichvu.Rows.Add();
            odichvu.Rows[1]["ma"] = "2";
            odichvu.Rows[1]["ten"] = "Bill tổng";
            odichvu.AcceptChanges();
            loai_bill.DataSource = odichvu;
            loai_bill.DisplayMember = "ten";
            loai_bill.ValueMember = "ma";
            loai_bill.SelectedIndex = 0;
            //load dtac
            DataTable ldt = Cthuvien.se.b_dt_ma_kh.Copy();
            Cthuvien.bang.P_BO_HANG(ref ldt, "loai", "1");
            Cthuvien.se.se_nsd v = Cthuvien.se.Fse_KTRA();
            this.ma_dtac.DataSource = ldt;
            this.ma_dtac.DisplayMember = "ten";
            this.ma_dtac.ValueMember = "ma";
            // Both side grids depend on the partner selected and the date, so they are filled only
            // after ma_dtac is bound.
            this.P_LKE_XN();
            this.P_LKE_BILL_TONG_XN();
        }

        /// <summary>
        /// Lists bills for the date (as a number from CNG_SO), partner, bill type value and typed
        /// bill number via CPN_BP_BTA_NHAP_KHO_XEM into ultraDataSource1; it first clears
        /// b_so_id_ctu so a later confirm does not reuse an old key.
        /// </summary>
        private void P_LKE()
        {
            this.b_so_id_ctu = "0";
            string ldtac = this.ma_dtac.SelectedValue.ToString();
            // CNG_SO yields an int here, while the list methods pass the string form from CNG_CSO;
            // each procedure expects the form used with it.
            int lngay = chuyen.CNG_SO(this.ngay_ht.Text);
            string lLoai_bill = this.loai_bill.SelectedValue.ToString();
            string lso_hieu = this.so_hieu.Text;

            object[] p = new object[] { lngay, ldtac, lLoai_bill, lso_hieu };
            DataTable dt = dbsql.Fdt_LKE(p, "CPN_BP_BTA_NHAP_KHO_XEM");
            bang.bang_ultra(ref this.ultraDataSource1, dt, 0);
            this.gr_lke.DataSource = this.ultraDataSource1;
        }
        /// <summary>
        /// Lists confirmed documents for the date and partner and binds the DataTable straight to
        /// gr_ctu_xn, replacing the designer binding to ultraDataSource3; if anything throws, such
        /// as a null SelectedValue before the partner combo is bound, the grid keeps its old rows.
        /// </summary>
        private void P_LKE_XN()
        {
            try
            {
                string ldtac = this.ma_dtac.SelectedValue.ToString();
                string lngay = chuyen.CNG_CSO(this.ngay_ht.Text);
                object[] p = new object[] { lngay, ldtac };
                DataTable dt = dbsql.Fdt_LKE(p, "CPN_BP_DEN_BTA_NHAPKHO_LKE_1");
                this.gr_ctu_xn.DataSource = dt;
            }
            catch { }
        }

        /// <summary>
        /// Same pattern as P_LKE_XN for consolidated bills via CPN_BP_DEN_BTA_NHAPKHO_TONG_LKE_1,
        /// bound straight to gr_ctu.
        /// </summary>
        private void P_LKE_BILL_TONG_XN()
        {
            try
            {
                string ldtac = this.ma_dtac.SelectedValue.ToString();
                string lngay = chuyen.CNG_CSO(this.ngay_ht.Text);
                object[] p = new object[] { lngay, ldtac };
                DataTable dt = dbsql.Fdt_LKE(p, "CPN_BP_DEN_BTA_NHAPKHO_TONG_LKE_1");
                this.gr_ctu.DataSource = dt;
            }
            catch (Exception)
            {


            }
        }
        /// <summary>
        /// Makes the clicked document current, loads its bills into gr_lke, then finds the
        /// gr_ctu_xn row whose so_id_ctu equals the key and passes it to form.P_ROW_TEXT with names
        /// that match controls on this form.
        /// </summary>
        private void CHUYEN_HANG(string b_so_id_ct)
        {
            this.b_so_id_ctu = b_so_id_ct;
            //hien thi bang ket xac nhan
            this.CHUNG_TU_DEN_XN(this.b_so_id_ctu);
            //dua ra mang
            DataTable ct = grid2.Fdt_GRID_BANG(this.gr_ctu_xn);
            // If no row matches, an index outside the table throws at the lookup below and the
            // catch skips the copy.
            int cong_row = bang.Fi_TIM_ROW(ct, "so_id_ctu", this.b_so_id_ctu);
            try
            {
                DataRow drct1 = ct.Rows[cong_row];
                form.P_ROW_TEXT(this, drct1, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio");

            }
            catch
            {

            }

        }
        /// <summary>
        /// Loads a consolidated bill: CPN_CTU_NHAPKHO_BTA_TONG_CT takes bill, partner and date in
        /// that order, and only the first returned row fills the panel fields; an empty result
        /// leaves the fields as they were.
        /// </summary>
        private void CHUYEN_HANG_TONG(string b_bill_tong)
        {
            this.b_so_id_ctu = b_bill_tong;
            string ldtac = this.ma_dtac.SelectedValue.ToString();
            string lngay = chuyen.CNG_CSO(this.ngay_ht.Text);
            object[] pa = new object[] { b_bill_tong, ldtac, lngay };
            string _proc = "CPN_CTU_NHAPKHO_BTA_TONG_CT";
            DataTable dta = dbsql.Fdt_LKE(pa, _proc);
            try
            {
                if (dta.Rows.Count > 0)
                {
                    this.bill_tong.Text = dta.Rows[0]["bill_tong"].ToString();
                    this.khach_hang.Text = dta.Rows[0]["ma_kh"].ToString();
                    this.textBox1.Text = dta.Rows[0]["dchi_kh"].ToString();
                    this.sl_yc.Text = dta.Rows[0]["so_luong_yc"].ToString();
                    this.sl_xn.Text = dta.Rows[0]["so_luong_nkho"].ToString();
                    this.textBox2.Text = dta.Rows[0]["dchi_lhang"].ToString();
                    // Switches the combo to the consolidated entry and shows the panel, so later
                    // scans in BILL_CT take the consolidated branch.
                    this.loai_bill.SelectedValue = 2;
                    this.panel1.Visible = true;
                }
            }
            catch
            {

            }
            this.so_hieu.Focus();
            //dua ra mang
            this.CHUNG_TU_DEN_XN_TONG(this.b_so_id_ctu);

        }
        /// <summary>
        /// Loads a document's bills with CPN_CTU_NHAPKHO_BTA_CTU_XN_CT_1 (key, date); on an empty
        /// result gr_lke keeps its old rows and nothing else changes.
        /// </summary>
        private void CHUNG_TU_DEN_XN(string b_so_id_ct)
        {
            string ltapkethang = this.ma_dtac.SelectedValue.ToString();
            se.se_nsd v = se.Fse_KTRA();
            string lngay = chuyen.CNG_CSO(this.ngay_ht.Text);
            object[] p = new object[] { b_so_id_ct, lngay };
            string _proc = "CPN_CTU_NHAPKHO_BTA_CTU_XN_CT_1";
            DataTable dt = dbsql.Fdt_LKE(p, _proc);
            if (dt.Rows.Count > 0)
            {
                // ultraDataSource1 is refilled, but the grid is then bound to the DataTable
                // itself, so later reads of gr_lke see the table.
                bang.bang_ultra(ref this.ultraDataSource1, dt);
                this.gr_lke.DataSource = dt;
                // Repeats the gr_ctu_xn row lookup from CHUYEN_HANG, so on that path the header
                // fields are written twice from the same row.
                DataTable dtu = grid2.Fdt_GRID_BANG(this.gr_ctu_xn);
                int cong_row = bang.Fi_TIM_ROW(dtu, "so_id_ctu", this.b_so_id_ctu);
                try
                {
                    DataRow drct1 = dtu.Rows[cong_row];
                    form.P_ROW_TEXT(this, drct1, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio");

                }
                catch
                {

                }
            }

        }
        /// <summary>
        /// Consolidated counterpart of CHUNG_TU_DEN_XN; CPN_CTU_NHAPKHO_BTA_CTU_XN_CT_TONG takes
        /// partner, date and bill in that order, unlike the other procedures.
        /// </summary>
        private void CHUNG_TU_DEN_XN_TONG(string b_bill_tong)
        {
            string ltapkethang = this.ma_dtac.SelectedValue.ToString();
            se.se_nsd v = se.Fse_KTRA();
            string lngay = chuyen.CNG_CSO(this.ngay_ht.Text);
            object[] p1 = new object[] { ltapkethang, lngay, b_bill_tong };
            string _proc1 = "CPN_CTU_NHAPKHO_BTA_CTU_XN_CT_TONG";
            DataTable dt2 = dbsql.Fdt_LKE(p1, _proc1);
            if (dt2.Rows.Count > 0)
            {
                bang.bang_ultra(ref this.ultraDataSource1, dt2);
                this.gr_lke.DataSource = dt2;
                DataTable dtu = grid2.Fdt_GRID_BANG(this.gr_ctu_xn);
                int cong_row = bang.Fi_TIM_ROW(dtu, "so_id_ctu", this.b_so_id_ctu);
                try
                {
                    DataRow drct1 = dtu.Rows[cong_row];
                    form.P_ROW_TEXT(this, drct1, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio");

                }
                catch
                {

                }
            }


        }
        /// <summary>
        /// Same load as CHUNG_TU_DEN_XN, preceded by the b_dt_dvi lookup of the partner's "loai"
        /// and "ma_tp".
        /// </summary>
        private void CHUNG_TU_DEN(string b_so_id_ct)
        {
            string ltapkethang = this.ma_dtac.SelectedValue.ToString();
            se.se_nsd v = se.Fse_KTRA();
            string dm1_loai = "0";
            string dm1_dm = "";
            try
            {

                // The row search runs twice, once for each column; a null table or a missing
                // partner throws and keeps the defaults.
                dm1_loai = this.b_dt_dvi.Rows[bang.Fi_TIM_ROW(this.b_dt_dvi, "ma", ltapkethang)]["loai"].ToString();
                dm1_dm = this.b_dt_dvi.Rows[bang.Fi_TIM_ROW(this.b_dt_dvi, "ma", ltapkethang)]["ma_tp"].ToString();
            }
            catch { }
            string lngay = chuyen.CNG_CSO(this.ngay_ht.Text);
            object[] p = new object[] { b_so_id_ct, lngay };
            string _proc = "CPN_CTU_NHAPKHO_BTA_CTU_XN_CT_1";
            DataTable dt = dbsql.Fdt_LKE(p, _proc);
            if (dt.Rows.Count > 0)
            {
                bang.bang_ultra(ref this.ultraDataSource1, dt);
                this.gr_lke.DataSource = dt;
                DataTable dtu = grid2.Fdt_GRID_BANG(this.gr_ctu_xn);
                int cong_row = bang.Fi_TIM_ROW(dtu, "so_id_ctu", this.b_so_id_ctu);
                try
                {
                    DataRow drct1 = dtu.Rows[cong_row];
                    form.P_ROW_TEXT(this, drct1, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio");

                }
                catch
                {

                }
            }

        }
        /// <summary>
        /// Loads a consolidated bill typed into bill_tong: the header comes from
        /// CPN_CTU_NHAPKHO_BTA_TONG_CT (bill, partner, date), then the bill's detail comes from
        /// CPN_SO_HIEU_NHAPKHO_CT_1, which takes bill, date, partner in that order.
        /// </summary>
        private void CHUNG_TU_DEN_BILL_TONG(string b_so_hieu, string b_dtac, string b_ngay_ht)
        {
            se.se_nsd v = se.Fse_KTRA();
            object[] p = new object[] { b_so_hieu, b_dtac, b_ngay_ht };
            string _proc1 = "CPN_CTU_NHAPKHO_BTA_TONG_CT";
            DataTable dta = dbsql.Fdt_LKE(p, _proc1);
            try
            {
                if (dta.Rows.Count > 0)
                {
                    this.bill_tong.Text = dta.Rows[0]["bill_tong"].ToString();
                    this.khach_hang.Text = dta.Rows[0]["ma_kh"].ToString();
                    this.textBox1.Text = dta.Rows[0]["dchi_kh"].ToString();
                    this.sl_yc.Text = dta.Rows[0]["so_luong_yc"].ToString();
                    this.sl_xn.Text = dta.Rows[0]["so_luong_nkho"].ToString();
                    this.textBox2.Text = dta.Rows[0]["dchi_lhang"].ToString();
                    object[] p1 = new object[] { b_so_hieu, b_ngay_ht, b_dtac };
                    string _proc = "CPN_SO_HIEU_NHAPKHO_CT_1";
                    DataTable dt = dbsql.Fdt_LKE(p1, _proc);
                    if (dt.Rows.Count > 0)
                    {
                        // This overload also passes gr_lke, and the grid is rebound to
                        // ultraDataSource1 rather than to the DataTable.
                        bang.bang_ultra(ref this.ultraDataSource1, dt, this.gr_lke);
                        this.gr_lke.DataSource = this.ultraDataSource1;
                    }
                    //move den vi tri 
                    int crow1 = grid2.Fi_TIM_ROW(this.gr_lke, "so_hieu", b_so_hieu);
                    if (crow1 >= 0)
                    {
                        this.gr_lke.Rows[crow1].Cells["so_hieu"].Activate();
                        this.gr_lke.Rows[crow1].Cells["xac_nhan"].Value = "X";
                    }
                    else
                    {
                        // With no match the first row is activated; if gr_lke has no rows this
                        // throws and the outer catch ends the method.
                        this.gr_lke.Rows[0].Cells["so_hieu"].Activate();
                    }
                }
                else
                {
                    // An unknown consolidated bill clears the panel fields but leaves gr_lke
                    // untouched.
                    this.bill_tong.Text = "";
                    this.khach_hang.Text = "";
                    this.textBox1.Text = "";
                    this.sl_yc.Text = "";
                    this.sl_xn.Text = "";
                    this.textBox2.Text = "";

                }
            }
            catch
            {

            }

        }
        /// <summary>
        /// Click on the consolidated list; a click with no active row throws inside the try and is
        /// ignored.
        /// </summary>
        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                string lso_id = this.gr_ctu.ActiveRow.Cells["ten_ctu"].Value.ToString().Trim();
                CHUYEN_HANG_TONG(lso_id);
            }
            catch
            {

            }

        }

        private void ngay_kh_KeyDown(object sender, KeyEventArgs e)
        {


        }



        /// <summary>
        /// Confirm: refuses while chk_lactuyen is checked, turns gr_lke into XML, checks the date,
        /// gathers the consolidated fields and calls CPN_KT_XN_BP_BTA_NHAPKHO with flag "N"; on
        /// success it refreshes both side grids and clears the entry, and on failure it shows the
        /// error and keeps every control as it was.
        /// </summary>
        private void btn_xn_Click(object sender, EventArgs e)
        {
            if (chk_lactuyen.Checked == true)
            {
                MessageBox.Show("loi: che do tim lac tuyen");
                return;
            }
            se.se_nsd v = se.Fse_KTRA();
            DataTable dt = grid2.Fdt_GRID_BANG(this.gr_lke);
            //check bill tong
            bang.P_TENCOL_LOW(ref dt);
            // The table name and the columns passed to bang.P_BO_COT are set before bang.bang_xml,
            // so changes here change the XML the procedure receives.
            dt.TableName = "bp";
            bang.P_BO_COT(ref dt, new string[] { "ma_dvi", "ngay_ht", "loai_bp", "ten_kh", "kluong", "tinh", "huyen", "vung_sau", "ghi_chu", "bill_dtac", "dchi", "bill_tong", "ma_kh", "ngay_nkho" });
            string lxml = bang.bang_xml(dt);
            int lngay = chuyen.CNG_SO(this.ngay_ht.Text);
            // CNG_SO returns 30000101 for a date this form rejects; the check comes after the XML
            // is built but before any database call.
            if (lngay == 30000101)
            {
                MessageBox.Show("Lỗi: ngày nhận");
                return;
            }
            string lbill_tong = this.bill_tong.Text;
            string lmadtac = chuyen.OBJ_S(this.ma_dtac.SelectedValue);
            string lmakh = this.khach_hang.Text;
            int lsl_kh = 0;
            // An empty or non-numeric sl_xn, for example "" after a switch to single bills, sends
            // 0 instead of failing.
            try
            {
                lsl_kh = Int32.Parse(sl_xn.Text);
            }
            catch { }
            string ldchi_lhang = this.textBox2.Text;
            // Order: flag, XML, numeric date, partner, current key, an empty string, time from
            // gio, consolidated bill, confirmed quantity, pickup address, customer;
            // ultraButton3_Click sends the same list with "X".
            object[] p = new object[] { "N", lxml, lngay, chuyen.OBJ_S(this.ma_dtac.SelectedValue), this.b_so_id_ctu,"", gio.Text, lbill_tong, lsl_kh,ldchi_lhang,lmakh};
            try
            {
               string _proc = "CPN_KT_XN_BP_BTA_NHAPKHO";
                dbsql.P_GOIHAM(p, _proc);
                // Lists are refreshed before P_MOI so they show the new state; P_MOI then resets
                // the key so the next scan starts a fresh document.
                this.P_LKE_XN();
                this.P_LKE_BILL_TONG_XN();
                this.P_MOI();
                this.ultraDataSource1.Rows.Clear();
                MessageBox.Show("Xác nhận số liệu thành công");

            }
            catch (SqlException ex)
            {
                MessageBox.Show("loi: " + ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Enter in this box runs P_LKE; any other key does nothing.
        /// </summary>
        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.P_LKE();
                return;
            }
        }

        /// <summary>
        /// Clears the entry, then relists both side grids for the date and partner now selected.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            this.P_MOI();
            this.P_LKE_XN();
            this.P_LKE_BILL_TONG_XN();
        }

        /// <summary>
        /// Click on the confirmed-document list: the consolidated panel and bill type are reset
        /// first, because moving loai_bill back to index 0 runs its handler, which sets b_so_id_ctu
        /// to "0"; CHUYEN_HANG then assigns the clicked key after that.
        /// </summary>
        private void gr_ctu_xn_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                this.bill_tong.Text = "";
                this.khach_hang.Text = "";
                this.textBox1.Text = "";
                this.sl_yc.Text = "0";
                this.sl_xn.Text = "0";
                this.textBox2.Text = "";
                this.panel1.Visible = false;
                this.loai_bill.SelectedIndex = 0;
                string lso_id = this.gr_ctu_xn.ActiveRow.Cells["ten_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(lso_id);
            }
            catch (Exception)
            {


            }

        }

        /// <summary>
        /// Rebuilds ultraDataSource1 from gr_lke after bang.P_DON on the "xac_nhan" column, then
        /// returns focus to the grid.
        /// </summary>
        private void btnchon_Click(object sender, EventArgs e)
        {
            DataTable dbg = grid2.Fdt_GRID_BANG(this.gr_lke);
            bang.P_DON(ref dbg, "xac_nhan");
            bang.bang_ultra(ref this.ultraDataSource1, dbg);
            this.gr_lke.DataSource = this.ultraDataSource1;
            this.gr_lke.Focus();
        }

        /// <summary>
        /// Rebuilds ultraDataSource1 from gr_lke after bang.P_BO_HANG on "xac_nhan" with value "X".
        /// </summary>
        private void btn_bo_Click(object sender, EventArgs e)
        {
            DataTable dbg = grid2.Fdt_GRID_BANG(this.gr_lke);
            bang.P_BO_HANG(ref dbg, "xac_nhan", "X");
            bang.bang_ultra(ref this.ultraDataSource1, dbg);
            this.gr_lke.DataSource = this.ultraDataSource1;
            this.gr_lke.Focus();
        }

        /// <summary>
        /// Delete: asks for confirmation, then sends the same parameters as btn_xn_Click with flag
        /// "X"; unlike confirm, it has no chk_lactuyen check and no date check.
        /// </summary>
        private void ultraButton3_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            se.se_nsd v = se.Fse_KTRA();
            DataTable dt = grid2.Fdt_GRID_BANG(this.gr_lke);
            bang.P_TENCOL_LOW(ref dt);
            dt.TableName = "bp";
            bang.P_BO_COT(ref dt, new string[] { "ma_dvi", "ngay_ht", "loai_bp", "ten_kh", "kluong", "tinh", "huyen", "vung_sau", "ghi_chu", "bill_dtac", "dchi", "bill_tong", "ma_kh", "ngay_nkho" });
            string lxml = bang.bang_xml(dt);
            int lngay = chuyen.CNG_SO(this.ngay_ht.Text);
            string lbill_tong = this.bill_tong.Text;
            string lmadtac = chuyen.OBJ_S(this.ma_dtac.SelectedValue);
            string lmakh = this.khach_hang.Text;
            int lsl_kh = 0;
            try
            {
                lsl_kh = Int32.Parse(sl_xn.Text);
            }
            catch { }
            string ldchi_lhang = this.textBox2.Text;
            object[] p = new object[] { "X", lxml, lngay, chuyen.OBJ_S(this.ma_dtac.SelectedValue), this.b_so_id_ctu, "", gio.Text, lbill_tong, lsl_kh, ldchi_lhang, lmakh };
            try
            {
                string _proc = "CPN_KT_XN_BP_BTA_NHAPKHO";
                dbsql.P_GOIHAM(p, _proc);
                this.P_LKE_XN();
                this.P_LKE_BILL_TONG_XN();
                this.P_MOI();
                this.ultraDataSource1.Rows.Clear();
                MessageBox.Show("Xóa bảng kê thành công");
            }
            catch (SqlException ex)
            {
                MessageBox.Show("loi: " + ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message.ToString());
            }
        }

        private void btn_moi_Click(object sender, EventArgs e)
        {
            this.P_MOI();
        }

        /// <summary>
        /// Resets the entry: key back to "0", detail rows cleared, panel text emptied and both
        /// quantities set to "0", and focus moved to so_hieu for the next scan.
        /// </summary>
        private void P_MOI()
        {
            this.b_so_id_ctu = "0";
            this.ultraDataSource1.Rows.Clear();
            this.gr_lke.DataSource = this.ultraDataSource1;
            bill_tong.Text = "";
            khach_hang.Text = "";
            textBox1.Text = "";
            sl_yc.Text = "0";
            sl_xn.Text = "0";
            textBox2.Text = "";
            this.so_hieu.Focus();
        }

        /// <summary>
        /// Toggles the "xac_nhan" mark of the clicked row: "" becomes "X", and "X" becomes "" only
        /// after CPN_BP_NHAPKHO_KTRA returns ktra other than "1" for the row's so_id.
        /// </summary>
        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            if (this.gr_lke.ActiveCell != null)
            {
                int cong_row = grid2.Fi_TIM_ROW(this.gr_lke);
                string column = this.gr_lke.ActiveCell.Column.Key;
                if (column == "xac_nhan")
                {
                    // Any other value, such as the designer default "False", matches neither
                    // branch, so the click leaves the cell as it is.
                    if (this.gr_lke.Rows[cong_row].Cells["xac_nhan"].Value.ToString() == "")
                    {
                        this.gr_lke.Rows[cong_row].Cells["xac_nhan"].Value = "X";
                    }
                    else if (this.gr_lke.Rows[cong_row].Cells["xac_nhan"].Value.ToString() == "X")
                    {
                        //kiem tra xem lanh da phan cong phat chua
                        string lso_id_ctn = this.gr_lke.Rows[cong_row].Cells["so_id"].Value.ToString();
                        object[] p4 = new object[] { lso_id_ctn };
                        string _proc4 = "CPN_BP_NHAPKHO_KTRA";
                        DataTable dt4 = dbsql.Fdt_LKE(p4, _proc4);
                        // ktra "1" keeps the mark and shows the message, so a bill the procedure
                        // reports in that state cannot be unmarked here.
                        if (dt4.Rows[0]["ktra"].ToString() == "1")
                        {
                            this.gr_lke.Rows[cong_row].Cells["xac_nhan"].Value = "X";
                            MessageBox.Show("loi: Khong huy bill da phan cong phat :loi");
                        }
                        else
                        {
                            this.gr_lke.Rows[cong_row].Cells["xac_nhan"].Value = "";

                        }
                    }

                }
            }
        }

        /// <summary>
        /// Leaving the date box relists both side grids for the new date.
        /// </summary>
        private void ngay_ht_Leave(object sender, EventArgs e)
        {
            this.P_LKE_XN();
            this.P_LKE_BILL_TONG_XN();
        }

        private void ma_dtac_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.P_LKE_XN();
            this.P_LKE_BILL_TONG_XN();
        }

        /// <summary>
        /// Enter processes the typed bill through BILL_CT, empties the box and keeps focus there so
        /// scans can follow one another.
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                BILL_CT();
                so_hieu.Text = "";
                this.so_hieu.Focus();
                b_so_hieu_enter = "1";
                return;
            }
            else
            {
                b_so_hieu_enter = "0";
            }
        }
        /// <summary>
        /// Adds or marks one bill in gr_lke: an upper-cased number already in the grid is just
        /// marked "X"; otherwise single mode asks CPN_SO_HIEU_NHAPKHO_CT_1 and consolidated mode
        /// asks CPN_BILL_TONG_KTRA.
        /// </summary>
        private void BILL_CT()
        {
            Cthuvien.se.se_nsd v = Cthuvien.se.Fse_KTRA();
            //kiem tra da co bien chua
            string lso_hieu = this.so_hieu.Text.ToUpper();
            int crow1 = grid2.Fi_TIM_ROW(this.gr_lke, "so_hieu", lso_hieu);
            // A bill already listed returns early, before any database call, so scanning the same
            // number twice never adds a second row.
            if (crow1 >= 0)
            {
                this.gr_lke.Rows[crow1].Cells["so_hieu"].Activate();
                this.gr_lke.Rows[crow1].Cells["xac_nhan"].Value = "X";
                return;
            }
            string ldtac = this.ma_dtac.SelectedValue.ToString();
            string dm1_loai = "0";
            string dm1_dm = "";
            try
            {

                dm1_loai = this.b_dt_dvi.Rows[bang.Fi_TIM_ROW(this.b_dt_dvi, "ma", ldtac)]["loai"].ToString();
                dm1_dm = this.b_dt_dvi.Rows[bang.Fi_TIM_ROW(this.b_dt_dvi, "ma", ldtac)]["ma_tp"].ToString();
            }
            catch { }
            string lngay = chuyen.CNG_CSO(this.ngay_ht.Text);
            object[] p = new object[] { lso_hieu, lngay, ldtac };
            DataTable dt = null; DataTable dt1 = new DataTable();

            // Single-bill mode first clears the consolidated fields so stale values are not sent
            // on confirm.
            if (this.loai_bill.SelectedIndex == 0)
            {
                this.panel1.Visible = false;
                this.loai_bill.SelectedIndex = 0;
                bill_tong.Text = "";
                khach_hang.Text = "";
                textBox1.Text = "";
                sl_yc.Text = "";
                sl_xn.Text = "";
                textBox2.Text = "";
                dt = dbsql.Fdt_LKE(p, "CPN_SO_HIEU_NHAPKHO_CT_1");
                if (dt.Rows.Count > 0)
                {

                    bang.bang_ultra(ref this.ultraDataSource1, dt, this.gr_lke);
                    this.gr_lke.DataSource = this.ultraDataSource1;
                    //move den vi tri 
                    int crow = grid2.Fi_TIM_ROW(this.gr_lke, "so_hieu", lso_hieu);
                    if (crow >= 0)
                    {
                        this.gr_lke.Rows[crow].Cells["so_hieu"].Activate();
                        this.gr_lke.Rows[crow].Cells["xac_nhan"].Value = "X";
                    }
                }
                else
                {
                    // Unknown bill: a placeholder row is built with the same names, in the same
                    // order, as the first 19 columns of ultraDataSource1; so_id "0", weight "0",
                    // today's date, the current time and mark "X".
                    bang.P_THEM_COL(ref dt1, new string[]{"stt", "ma_dvi", "so_id", "ngay_ht", "so_hieu", "loai_bp", "ten_kh", "kluong", "tinh", "huyen", "vung_sau", "ghi_chu", "xac_nhan", "bill_dtac", "dchi", "bill_tong", "ma_kh", "ngay_nkho", "gio_nkho" });
                    dt1.Rows.Add();
                    int r1 = this.gr_lke.Rows.Count;
                    dt1.Rows[0]["so_id"] = "0";
                    // The row number continues the grid: with 4 rows showing, the new row gets stt
                    // 5.
                    dt1.Rows[0]["stt"] = r1 + 1;
                    dt1.Rows[0]["ma_dvi"] = v.ma_dvi;
                    dt1.Rows[0]["ngay_ht"] = this.ngay_ht.Text;
                    dt1.Rows[0]["so_hieu"] = lso_hieu;
                    dt1.Rows[0]["kluong"] = "0";
                    dt1.Rows[0]["ngay_nkho"] = this.ngay_ht.Text;
                    dt1.Rows[0]["gio_nkho"] = DateTime.Now.ToString("HH:mm");
                    dt1.Rows[0]["xac_nhan"] = "X";
                    dt1.Rows[0]["bill_tong"] = this.bill_tong.Text;
                    bang.bang_ultra(ref this.ultraDataSource1, dt1, this.gr_lke);
                    this.gr_lke.DataSource = this.ultraDataSource1;
                }
            }
            else
            {
                string lbill_tong = bill_tong.Text;
                object[] p1 = new object[] { lso_hieu, ldtac, lbill_tong };
                try
                {
                    dt = dbsql.Fdt_LKE(p1, "CPN_BILL_TONG_KTRA");
                    // More than two columns means the procedure returned bill detail, and its
                    // first row gets the warehouse date, time and mark.
                    if (dt.Columns.Count > 2)
                    {
                        dt.Rows[0]["ngay_nkho"] = this.ngay_ht.Text;
                        dt.Rows[0]["gio_nkho"] = DateTime.Now.ToString("HH:mm");
                        dt.Rows[0]["xac_nhan"] = "X";
                        bang.bang_ultra(ref this.ultraDataSource1, dt, this.gr_lke);
                        this.gr_lke.DataSource = this.ultraDataSource1;
                    }
                    else
                    {
                        // A narrow result carries a status in its first cell: "0" adds the same
                        // placeholder row as single mode, and any other text is shown to the user
                        // and nothing is added.
                        if (dt.Rows[0][0].ToString() == "0")
                        {
                            bang.P_THEM_COL(ref dt1, new string[]{"stt", "ma_dvi", "so_id", "ngay_ht", "so_hieu", "loai_bp", "ten_kh", "kluong", "tinh", "huyen", "vung_sau", "ghi_chu", "xac_nhan", "bill_dtac", "dchi", "bill_tong", "ma_kh", "ngay_nkho", "gio_nkho" });
                            dt1.Rows.Add();
                            int r1 = this.gr_lke.Rows.Count;
                            dt1.Rows[0]["so_id"] = "0";
                            dt1.Rows[0]["stt"] = r1 + 1;
                            dt1.Rows[0]["ma_dvi"] = v.ma_dvi;
                            dt1.Rows[0]["ngay_ht"] = this.ngay_ht.Text;
                            dt1.Rows[0]["so_hieu"] = lso_hieu;
                            dt1.Rows[0]["kluong"] = "0";
                            dt1.Rows[0]["ngay_nkho"] = this.ngay_ht.Text;
                            dt1.Rows[0]["gio_nkho"] = DateTime.Now.ToString("HH:mm");
                            dt1.Rows[0]["xac_nhan"] = "X";
                            dt1.Rows[0]["bill_tong"] = this.bill_tong.Text;
                            bang.bang_ultra(ref this.ultraDataSource1, dt1, this.gr_lke);
                            this.gr_lke.DataSource = this.ultraDataSource1;
                        }
                        else
                        {
                            MessageBox.Show(dt.Rows[0][0].ToString());
                            return;
                        }

                    }
                }
                catch (Exception ex) { MessageBox.Show(" " + ex); }
            }
        }

        /// <summary>
        /// Returns focus to so_hieu when it is lost right after an Enter, then clears the flag so a
        /// later move away is not blocked.
        /// </summary>
        private void so_hieu_Leave(object sender, EventArgs e)
        {
            if (b_so_hieu_enter == "1")
            {
                so_hieu.Focus();
                b_so_hieu_enter = "0";
            }
        }

        /// <summary>
        /// Runs P_LKE, which also resets the current key.
        /// </summary>
        private void btn_ton_Click(object sender, EventArgs e)
        {
            P_LKE();
        }

        private void ten_ctu_Leave(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// A date change relists both side grids and then clears the entry, so no detail from the
        /// old date survives.
        /// </summary>
        private void ngay_ht_TextChanged(object sender, EventArgs e)
        {
            this.P_LKE_XN();
            this.P_LKE_BILL_TONG_XN();
            this.P_MOI();
        }

        /// <summary>
        /// Enter loads through CHUNG_TU_DEN with an empty key; any error is ignored.
        /// </summary>
        private void so_id_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    this.CHUNG_TU_DEN("");

                }
                catch
                {

                }
                return;
            }

        }

        /// <summary>
        /// Exports through bd3_doitac in Excel mode, with column count 1 and an empty sheet number.
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e)
        {
            this.bd3_doitac("E", 1,"");
        }
        /// <summary>
        /// Builds the report data: the first table from CPN_CTU_NHAPKHO_CT_1 (partner, date)
        /// becomes "BK", plus a one-row "CH" table with partner text, row count, date, unit name
        /// and title; "E" fills the Excel template BTA_NHAPKHO.xml into output/, and any other kind
        /// opens BC_KT with the .rpt file.
        /// </summary>
        private void bd3_doitac(string b_kieu_in, int b_so_cot,string b_so_bke)
        {
            Cthuvien.se.se_nsd v = Cthuvien.se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataSet des = new DataSet();
            DataTable dt = new DataTable();
            DataTable dtct = new DataTable();
            string ldtac = this.ma_dtac.SelectedValue.ToString();
            string lchuyen = chuyen.CNG_CSO(this.ngay_ht.Text);
            object[] p = new object[] { ldtac,lchuyen};
            try
            {
                string _proc = "CPN_CTU_NHAPKHO_CT_1";
                des = dbsql.Fds_LKE(p, _proc);
                dt = des.Tables[0];
                // With no rows the method stops before building either table; a query failure
                // shows the message and stops too.
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch ( Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            dtct = dt.Copy();
            dtct.TableName = "BK";
            ds.Tables.Add(dtct);
            string tong_so = this.ma_dtac.Text;
            DataTable dtp = new DataTable();
            dtp.TableName = "CH";
            dtp.Columns.Add("dtac", typeof(string));
            dtp.Columns.Add("tong", typeof(string));
            dtp.Columns.Add("ngay_ht", typeof(string));
            dtp.Columns.Add("ten_dvi", typeof(string));
            dtp.Columns.Add("ten_bc", typeof(string));
            dtp.Rows.Add();
            dtp.Rows[0][0] = tong_so;
            // The total is simply the number of rows in the first table, for example 12 rows gives
            // 12.
            dtp.Rows[0][1] = dt.Rows.Count;
            dtp.Rows[0][2] = this.ngay_ht.Text;
            dtp.Rows[0][3] = v.ten_dvi;
            dtp.Rows[0][4] = "BẢN KÊ BƯU TÁ NHẬP KHO";
            ds.Tables.Add(dtp);
            string file_bc = "BTA_NHAPKHO";
            string file_excel = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float lht = 0, ldiaphuong = 0;
                    // v.ten_db and v.ten_dbo are parsed as floats; if either fails, whatever was
                    // parsed so far stays and the rest remains 0.
                    try
                    {
                        lht = float.Parse(v.ten_db);
                        ldiaphuong = float.Parse(v.ten_dbo);
                    }
                    catch { }
                    c_excelmau.InputExcel(ds, file_bc + ".xml", @"output/", ref file_excel, v.ten_sv, lht, ldiaphuong, 0, 0);
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
            else
            {
                QuameFen.BC_KT fmrpt = new QuameFen.BC_KT(ds, file_bc + ".rpt", "");
                fmrpt.Show();
            }
        }

        private void ultraLabel6_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Switching to single bills hides and clears the consolidated fields; switching to
        /// consolidated shows them and empties gr_lke; both reset the key to "0".
        /// </summary>
        private void loai_bill_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.loai_bill.SelectedIndex == 0)
            {
                this.b_so_id_ctu = "0";
                this.panel1.Visible = false;
                // Setting the index that is already selected raises no new SelectedIndexChanged,
                // so this line does not recurse.
                this.loai_bill.SelectedIndex = 0;
                bill_tong.Text = "";
                khach_hang.Text = "";
                textBox1.Text = "";
                sl_yc.Text = "";
                sl_xn.Text = "";
                textBox2.Text = "";
            }    
            else
            {
                this.panel1.Visible = true;
                this.b_so_id_ctu = "0";
                this.ultraDataSource1.Rows.Clear();
                this.gr_lke.DataSource = this.ultraDataSource1;
            }    
        }

        /// <summary>
        /// Lists bills for the partner alone via CPN_SO_HIEU_NHAPKHO_ALL and binds the DataTable
        /// straight to gr_lke; an empty result leaves the grid as it was.
        /// </summary>
        private void ultraButton1_Click_1(object sender, EventArgs e)
        {
            string ldtac = this.ma_dtac.SelectedValue.ToString();
            object[] p = new object[] { ldtac };
            DataTable dt = dbsql.Fdt_LKE(p, "CPN_SO_HIEU_NHAPKHO_ALL");
            if (dt.Rows.Count > 0)
            {
                bang.bang_ultra(ref this.ultraDataSource1, dt);
                this.gr_lke.DataSource = dt;
            }
        }

        /// <summary>
        /// Enter loads the typed consolidated bill, upper-cased, for the partner and date, then
        /// moves focus to so_hieu.
        /// </summary>
        private void bill_tong_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                string b_so_hieu = bill_tong.Text.ToUpper();
                string b_dtac = this.ma_dtac.SelectedValue.ToString();
                string b_ngay_ht = chuyen.CNG_CSO(this.ngay_ht.Text);
                CHUNG_TU_DEN_BILL_TONG(b_so_hieu, b_dtac, b_ngay_ht);
                this.so_hieu.Focus();
            }
        }

        /// <summary>
        /// KeyPress marks Enter as handled so the text box does not beep; KeyDown does the actual
        /// work.
        /// </summary>
        private void bill_tong_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;  //ngăn không cho ting beep
                this.so_hieu.Focus();
            }
        }

        /// <summary>
        /// Enter moves focus along the panel in the order khach_hang, textBox1, sl_yc, sl_xn,
        /// textBox2 and back to so_hieu; each KeyPress twin repeats the move and marks the key
        /// handled.
        /// </summary>
        private void khach_hang_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.textBox1.Focus();
            }
        }

        private void khach_hang_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;  //ngăn không cho ting beep
                this.textBox1.Focus();
            }
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.sl_yc.Focus();
            }
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;  //ngăn không cho ting beep
                this.sl_yc.Focus();
            }
        }

        private void sl_yc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.sl_xn.Focus();
            }
        }

        /// <summary>
        /// Same Enter pairing: the KeyPress twin suppresses the beep and also moves to sl_xn.
        /// </summary>
        private void sl_yc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;  //ngăn không cho ting beep
                this.sl_xn.Focus();
            }
        }

        private void sl_xn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.textBox2.Focus();
            }
        }

        private void sl_xn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;  //ngăn không cho ting beep
                this.textBox2.Focus();
            }
        }

        /// <summary>
        /// The last panel field sends focus back to so_hieu, closing the loop.
        /// </summary>
        private void textBox2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.so_hieu.Focus();
            }
        }

        private void textBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;  //ngăn không cho ting beep
                this.so_hieu.Focus();
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the three data sources, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: gr_lke is bound to ultraDataSource1 with 20 columns, gr_ctu to
        /// ultraDataSource2, gr_ctu_xn to ultraDataSource3, and every click, key, leave and load
        /// handler of this class that runs is attached here.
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
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bill_tong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_nkho");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio_nkho");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai");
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
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bill_tong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_nkho");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_nkho");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sluong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("xac_nhan");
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
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("sluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("xac_nhan");
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai");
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
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai");
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(nhap_kho));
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
            this.ma_dtac = new System.Windows.Forms.ComboBox();
            this.btn_moi = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.tui_so = new Cthuvien.so();
            this.gr_ctu_xn = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource3 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.btnchon = new Cthuvien.nut();
            this.btn_bo = new Cthuvien.nut();
            this.so_hieu = new System.Windows.Forms.TextBox();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.btn_ton = new Infragistics.Win.Misc.UltraButton();
            this.chk_lactuyen = new System.Windows.Forms.CheckBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.gio = new Cthuvien.nd();
            this.btn_excel = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_bill_tong = new Infragistics.Win.Misc.UltraLabel();
            this.bill_tong = new System.Windows.Forms.TextBox();
            this.loai_bill = new System.Windows.Forms.ComboBox();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.sl_yc = new System.Windows.Forms.TextBox();
            this.lbl_sl_yc = new Infragistics.Win.Misc.UltraLabel();
            this.sl_xn = new System.Windows.Forms.TextBox();
            this.lbl_sl_xn = new Infragistics.Win.Misc.UltraLabel();
            this.khach_hang = new System.Windows.Forms.TextBox();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.ngay_ht = new Cthuvien.ngay();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tui_so)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu_xn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio)).BeginInit();
            this.panel1.SuspendLayout();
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
            ultraGridColumn3.Header.VisiblePosition = 14;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn4.Header.Caption = "Ngày nhận";
            ultraGridColumn4.Header.VisiblePosition = 2;
            ultraGridColumn4.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn4.Width = 75;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance4.TextHAlignAsString = "Center";
            ultraGridColumn5.CellAppearance = appearance4;
            appearance5.TextHAlignAsString = "Center";
            ultraGridColumn5.Header.Appearance = appearance5;
            ultraGridColumn5.Header.Caption = "Số bill";
            ultraGridColumn5.Header.VisiblePosition = 3;
            ultraGridColumn5.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn5.Width = 90;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance6.TextHAlignAsString = "Center";
            ultraGridColumn6.CellAppearance = appearance6;
            appearance7.TextHAlignAsString = "Center";
            ultraGridColumn6.Header.Appearance = appearance7;
            ultraGridColumn6.Header.Caption = "Loại bp";
            ultraGridColumn6.Header.VisiblePosition = 4;
            ultraGridColumn6.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn6.Width = 70;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance8.TextHAlignAsString = "Left";
            ultraGridColumn7.CellAppearance = appearance8;
            ultraGridColumn7.Header.Caption = "Tên khách hàng";
            ultraGridColumn7.Header.VisiblePosition = 5;
            ultraGridColumn7.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn7.Width = 150;
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance9.TextHAlignAsString = "Center";
            ultraGridColumn8.Header.Appearance = appearance9;
            ultraGridColumn8.Header.Caption = "K.lượng";
            ultraGridColumn8.Header.VisiblePosition = 6;
            ultraGridColumn8.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn8.Width = 60;
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance10.TextHAlignAsString = "Center";
            ultraGridColumn9.Header.Appearance = appearance10;
            ultraGridColumn9.Header.Caption = "Đến";
            ultraGridColumn9.Header.VisiblePosition = 7;
            ultraGridColumn9.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn9.Width = 80;
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance11.TextHAlignAsString = "Center";
            ultraGridColumn10.Header.Appearance = appearance11;
            ultraGridColumn10.Header.Caption = "H/X";
            ultraGridColumn10.Header.VisiblePosition = 8;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn10.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn10.Width = 50;
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance12.TextHAlignAsString = "Center";
            ultraGridColumn11.Header.Appearance = appearance12;
            ultraGridColumn11.Header.Caption = "Dịch vụ";
            ultraGridColumn11.Header.VisiblePosition = 9;
            ultraGridColumn11.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn11.Width = 80;
            ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance13.TextHAlignAsString = "Center";
            ultraGridColumn12.Header.Appearance = appearance13;
            ultraGridColumn12.Header.Caption = "Ghi chú";
            ultraGridColumn12.Header.VisiblePosition = 10;
            ultraGridColumn12.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn12.Width = 200;
            ultraGridColumn13.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn13.DefaultCellValue = "False";
            ultraGridColumn13.Header.Caption = "Chọn";
            ultraGridColumn13.Header.CheckBoxAlignment = Infragistics.Win.UltraWinGrid.HeaderCheckBoxAlignment.Center;
            ultraGridColumn13.Header.CheckBoxSynchronization = Infragistics.Win.UltraWinGrid.HeaderCheckBoxSynchronization.None;
            ultraGridColumn13.Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.Always;
            ultraGridColumn13.Header.VisiblePosition = 13;
            ultraGridColumn13.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn13.Width = 47;
            ultraGridColumn14.Header.VisiblePosition = 15;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn15.Header.VisiblePosition = 16;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn16.Header.VisiblePosition = 17;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn17.Header.VisiblePosition = 18;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn18.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn18.Header.Caption = "Ngày nhập kho";
            ultraGridColumn18.Header.VisiblePosition = 11;
            ultraGridColumn19.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn19.Header.Caption = "Giờ nhập";
            ultraGridColumn19.Header.VisiblePosition = 12;
            ultraGridColumn20.Header.VisiblePosition = 19;
            ultraGridColumn20.Hidden = true;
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
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20});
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
            this.gr_lke.Location = new System.Drawing.Point(3, 76);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.RowUpdateCancelAction = Infragistics.Win.UltraWinGrid.RowUpdateCancelAction.RetainDataAndActivation;
            this.gr_lke.Size = new System.Drawing.Size(1109, 512);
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
            ultraDataColumn15,
            ultraDataColumn16,
            ultraDataColumn17,
            ultraDataColumn18,
            ultraDataColumn19,
            ultraDataColumn20});
            // 
            // gr_ctu
            // 
            this.gr_ctu.DataSource = this.ultraDataSource2;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_ctu.DisplayLayout.Appearance = appearance25;
            ultraGridColumn21.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn21.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance26.TextHAlignAsString = "Center";
            ultraGridColumn21.Header.Appearance = appearance26;
            ultraGridColumn21.Header.Caption = "Bill tổng";
            ultraGridColumn21.Header.VisiblePosition = 0;
            ultraGridColumn21.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn21.Width = 104;
            ultraGridColumn22.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn22.Header.Caption = "YC";
            ultraGridColumn22.Header.VisiblePosition = 1;
            ultraGridColumn22.Width = 50;
            ultraGridColumn23.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn23.Header.Caption = "GB";
            ultraGridColumn23.Header.VisiblePosition = 2;
            ultraGridColumn23.Width = 50;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23});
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
            this.gr_ctu.Location = new System.Drawing.Point(1117, 342);
            this.gr_ctu.Name = "gr_ctu";
            this.gr_ctu.Size = new System.Drawing.Size(207, 245);
            this.gr_ctu.TabIndex = 132;
            this.gr_ctu.Text = "gr_bp";
            this.gr_ctu.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_ctu_ClickCell);
            // 
            // ultraDataSource2
            // 
            this.ultraDataSource2.Band.Columns.AddRange(new object[] {
            ultraDataColumn21,
            ultraDataColumn22,
            ultraDataColumn23});
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(43, 7);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(55, 25);
            this.ultraLabel1.TabIndex = 138;
            this.ultraLabel1.Text = "Ngày đến";
            // 
            // btn_xn
            // 
            this.btn_xn.Location = new System.Drawing.Point(311, 623);
            this.btn_xn.Name = "btn_xn";
            this.btn_xn.Size = new System.Drawing.Size(92, 25);
            this.btn_xn.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            this.btn_xn.TabIndex = 7;
            this.btn_xn.Text = "Xác nhận";
            this.btn_xn.Click += new System.EventHandler(this.btn_xn_Click);
            // 
            // ma_dtac
            // 
            this.ma_dtac.DisplayMember = "ten";
            this.ma_dtac.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ma_dtac.FormattingEnabled = true;
            this.ma_dtac.Location = new System.Drawing.Point(351, 3);
            this.ma_dtac.Name = "ma_dtac";
            this.ma_dtac.Size = new System.Drawing.Size(115, 23);
            this.ma_dtac.TabIndex = 2;
            this.ma_dtac.ValueMember = "ma";
            this.ma_dtac.SelectedIndexChanged += new System.EventHandler(this.ma_dtac_SelectedIndexChanged);
            // 
            // btn_moi
            // 
            this.btn_moi.Location = new System.Drawing.Point(408, 623);
            this.btn_moi.Name = "btn_moi";
            this.btn_moi.Size = new System.Drawing.Size(58, 25);
            this.btn_moi.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            this.btn_moi.TabIndex = 8;
            this.btn_moi.Text = "Mới";
            this.btn_moi.Click += new System.EventHandler(this.btn_moi_Click);
            // 
            // ultraButton3
            // 
            this.ultraButton3.Location = new System.Drawing.Point(557, 623);
            this.ultraButton3.Name = "ultraButton3";
            this.ultraButton3.Size = new System.Drawing.Size(137, 25);
            this.ultraButton3.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            this.ultraButton3.TabIndex = 9;
            this.ultraButton3.Text = "Xóa toàn bộ chứng từ";
            this.ultraButton3.Click += new System.EventHandler(this.ultraButton3_Click);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(755, 627);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(78, 25);
            this.ultraLabel5.TabIndex = 161;
            this.ultraLabel5.Text = "Chuyến thư";
            this.ultraLabel5.Visible = false;
            // 
            // tui_so
            // 
            appearance38.TextHAlignAsString = "Right";
            this.tui_so.Appearance = appearance38;
            this.tui_so.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tui_so.gchu = "";
            this.tui_so.Location = new System.Drawing.Point(839, 623);
            this.tui_so.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.tui_so.Name = "tui_so";
            this.tui_so.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tui_so.PromptChar = ' ';
            this.tui_so.Size = new System.Drawing.Size(77, 29);
            this.tui_so.so_nguyen = 13;
            this.tui_so.TabIndex = 3;
            this.tui_so.Visible = false;
            // 
            // gr_ctu_xn
            // 
            this.gr_ctu_xn.DataSource = this.ultraDataSource3;
            appearance39.BackColor = System.Drawing.SystemColors.Window;
            appearance39.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_ctu_xn.DisplayLayout.Appearance = appearance39;
            ultraGridColumn24.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn24.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance40.TextHAlignAsString = "Center";
            ultraGridColumn24.Header.Appearance = appearance40;
            ultraGridColumn24.Header.Caption = "Bưu tá";
            ultraGridColumn24.Header.VisiblePosition = 0;
            ultraGridColumn24.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn24.Width = 201;
            ultraGridColumn25.Header.VisiblePosition = 1;
            ultraGridColumn25.Hidden = true;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn24,
            ultraGridColumn25});
            this.gr_ctu_xn.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.gr_ctu_xn.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_ctu_xn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu_xn.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance41.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance41.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance41.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.Appearance = appearance41;
            appearance42.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance42;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance43.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance43.BackColor2 = System.Drawing.SystemColors.Control;
            appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance43.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.PromptAppearance = appearance43;
            this.gr_ctu_xn.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_ctu_xn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance44.BackColor = System.Drawing.SystemColors.Window;
            appearance44.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_ctu_xn.DisplayLayout.Override.ActiveCellAppearance = appearance44;
            appearance45.BackColor = System.Drawing.SystemColors.Highlight;
            appearance45.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_ctu_xn.DisplayLayout.Override.ActiveRowAppearance = appearance45;
            this.gr_ctu_xn.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_ctu_xn.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_ctu_xn.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance46.BackColor = System.Drawing.SystemColors.Window;
            this.gr_ctu_xn.DisplayLayout.Override.CardAreaAppearance = appearance46;
            appearance47.BorderColor = System.Drawing.Color.Silver;
            appearance47.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_ctu_xn.DisplayLayout.Override.CellAppearance = appearance47;
            this.gr_ctu_xn.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_ctu_xn.DisplayLayout.Override.CellPadding = 0;
            appearance48.BackColor = System.Drawing.SystemColors.Control;
            appearance48.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance48.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance48.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance48.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu_xn.DisplayLayout.Override.GroupByRowAppearance = appearance48;
            appearance49.TextHAlignAsString = "Left";
            this.gr_ctu_xn.DisplayLayout.Override.HeaderAppearance = appearance49;
            this.gr_ctu_xn.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_ctu_xn.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance50.BackColor = System.Drawing.SystemColors.Window;
            appearance50.BorderColor = System.Drawing.Color.Silver;
            this.gr_ctu_xn.DisplayLayout.Override.RowAppearance = appearance50;
            this.gr_ctu_xn.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_ctu_xn.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu_xn.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_ctu_xn.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance51.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_ctu_xn.DisplayLayout.Override.TemplateAddRowAppearance = appearance51;
            this.gr_ctu_xn.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_ctu_xn.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_ctu_xn.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gr_ctu_xn.Font = new System.Drawing.Font("Times New Roman", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gr_ctu_xn.Location = new System.Drawing.Point(1117, 75);
            this.gr_ctu_xn.Name = "gr_ctu_xn";
            this.gr_ctu_xn.Size = new System.Drawing.Size(207, 261);
            this.gr_ctu_xn.TabIndex = 12;
            this.gr_ctu_xn.Text = "gr_bp";
            this.gr_ctu_xn.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_ctu_xn_ClickCell);
            // 
            // ultraDataSource3
            // 
            this.ultraDataSource3.Band.Columns.AddRange(new object[] {
            ultraDataColumn24,
            ultraDataColumn25});
            // 
            // btnchon
            // 
            appearance52.Image = resources.GetObject("appearance24.Image");
            this.btnchon.Appearance = appearance52;
            this.btnchon.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaToolbarButton;
            this.btnchon.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance53.Image = resources.GetObject("appearance25.Image");
            this.btnchon.HotTrackAppearance = appearance53;
            this.btnchon.ImageSize = new System.Drawing.Size(14, 12);
            this.btnchon.Location = new System.Drawing.Point(1072, 591);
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
            appearance54.Image = resources.GetObject("appearance73.Image");
            this.btn_bo.Appearance = appearance54;
            this.btn_bo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaToolbarButton;
            this.btn_bo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance55.Image = resources.GetObject("appearance74.Image");
            this.btn_bo.HotTrackAppearance = appearance55;
            this.btn_bo.ImageSize = new System.Drawing.Size(14, 12);
            this.btn_bo.Location = new System.Drawing.Point(1092, 591);
            this.btn_bo.Margin = new System.Windows.Forms.Padding(0);
            this.btn_bo.Name = "btn_bo";
            this.btn_bo.ShowOutline = false;
            this.btn_bo.Size = new System.Drawing.Size(20, 25);
            this.btn_bo.TabIndex = 11;
            this.btn_bo.Click += new System.EventHandler(this.btn_bo_Click);
            // 
            // so_hieu
            // 
            this.so_hieu.Location = new System.Drawing.Point(541, 50);
            this.so_hieu.Name = "so_hieu";
            this.so_hieu.Size = new System.Drawing.Size(115, 23);
            this.so_hieu.TabIndex = 5;
            this.so_hieu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.so_hieu_KeyDown);
            this.so_hieu.Leave += new System.EventHandler(this.so_hieu_Leave);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(298, 7);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(59, 25);
            this.ultraLabel3.TabIndex = 189;
            this.ultraLabel3.Text = "Bưu tá";
            // 
            // btn_ton
            // 
            this.btn_ton.Location = new System.Drawing.Point(96, 608);
            this.btn_ton.Name = "btn_ton";
            this.btn_ton.Size = new System.Drawing.Size(117, 25);
            this.btn_ton.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            this.btn_ton.TabIndex = 191;
            this.btn_ton.Text = "Lấy bill tồn";
            this.btn_ton.Visible = false;
            this.btn_ton.Click += new System.EventHandler(this.btn_ton_Click);
            // 
            // chk_lactuyen
            // 
            this.chk_lactuyen.AutoSize = true;
            this.chk_lactuyen.Location = new System.Drawing.Point(219, 612);
            this.chk_lactuyen.Name = "chk_lactuyen";
            this.chk_lactuyen.Size = new System.Drawing.Size(109, 20);
            this.chk_lactuyen.TabIndex = 192;
            this.chk_lactuyen.Text = "Tìm lạc tuyến";
            this.chk_lactuyen.UseVisualStyleBackColor = true;
            this.chk_lactuyen.Visible = false;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(187, 7);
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
            this.gio.Location = new System.Drawing.Point(219, 4);
            this.gio.Name = "gio";
            this.gio.Size = new System.Drawing.Size(73, 24);
            this.gio.TabIndex = 194;
            // 
            // btn_excel
            // 
            this.btn_excel.Location = new System.Drawing.Point(472, 623);
            this.btn_excel.Name = "btn_excel";
            this.btn_excel.Size = new System.Drawing.Size(79, 25);
            this.btn_excel.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            this.btn_excel.TabIndex = 198;
            this.btn_excel.Text = "Excel";
            this.btn_excel.Click += new System.EventHandler(this.btn_excel_Click);
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(3, 54);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(116, 25);
            this.ultraLabel4.TabIndex = 199;
            this.ultraLabel4.Text = "Danh sách chi tiết bill";
            // 
            // lbl_bill_tong
            // 
            this.lbl_bill_tong.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_bill_tong.Location = new System.Drawing.Point(26, 7);
            this.lbl_bill_tong.Name = "lbl_bill_tong";
            this.lbl_bill_tong.Size = new System.Drawing.Size(59, 25);
            this.lbl_bill_tong.TabIndex = 201;
            this.lbl_bill_tong.Text = "Bill tổng";
            // 
            // bill_tong
            // 
            this.bill_tong.Location = new System.Drawing.Point(84, 6);
            this.bill_tong.Name = "bill_tong";
            this.bill_tong.Size = new System.Drawing.Size(115, 23);
            this.bill_tong.TabIndex = 200;
            this.bill_tong.KeyDown += new System.Windows.Forms.KeyEventHandler(this.bill_tong_KeyDown);
            this.bill_tong.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.bill_tong_KeyPress);
            // 
            // loai_bill
            // 
            this.loai_bill.DisplayMember = "ten";
            this.loai_bill.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.loai_bill.FormattingEnabled = true;
            this.loai_bill.Location = new System.Drawing.Point(541, 4);
            this.loai_bill.Name = "loai_bill";
            this.loai_bill.Size = new System.Drawing.Size(115, 23);
            this.loai_bill.TabIndex = 202;
            this.loai_bill.ValueMember = "ma";
            this.loai_bill.SelectedIndexChanged += new System.EventHandler(this.loai_bill_SelectedIndexChanged);
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel9.Location = new System.Drawing.Point(488, 2);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(47, 25);
            this.ultraLabel9.TabIndex = 203;
            this.ultraLabel9.Text = "Loại";
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel10.Location = new System.Drawing.Point(488, 52);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(59, 25);
            this.ultraLabel10.TabIndex = 190;
            this.ultraLabel10.Text = "Số bill";
            // 
            // sl_yc
            // 
            this.sl_yc.Location = new System.Drawing.Point(84, 46);
            this.sl_yc.Name = "sl_yc";
            this.sl_yc.Size = new System.Drawing.Size(115, 23);
            this.sl_yc.TabIndex = 204;
            this.sl_yc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sl_yc_KeyDown);
            this.sl_yc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sl_yc_KeyPress);
            // 
            // lbl_sl_yc
            // 
            this.lbl_sl_yc.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_sl_yc.Location = new System.Drawing.Point(11, 46);
            this.lbl_sl_yc.Name = "lbl_sl_yc";
            this.lbl_sl_yc.Size = new System.Drawing.Size(74, 25);
            this.lbl_sl_yc.TabIndex = 205;
            this.lbl_sl_yc.Text = "Số lượng YC";
            // 
            // sl_xn
            // 
            this.sl_xn.Location = new System.Drawing.Point(284, 44);
            this.sl_xn.Name = "sl_xn";
            this.sl_xn.Size = new System.Drawing.Size(89, 23);
            this.sl_xn.TabIndex = 206;
            this.sl_xn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sl_xn_KeyDown);
            this.sl_xn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sl_xn_KeyPress);
            // 
            // lbl_sl_xn
            // 
            this.lbl_sl_xn.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_sl_xn.Location = new System.Drawing.Point(213, 46);
            this.lbl_sl_xn.Name = "lbl_sl_xn";
            this.lbl_sl_xn.Size = new System.Drawing.Size(74, 25);
            this.lbl_sl_xn.TabIndex = 207;
            this.lbl_sl_xn.Text = "Số lượng XN";
            // 
            // khach_hang
            // 
            this.khach_hang.Location = new System.Drawing.Point(282, 4);
            this.khach_hang.Name = "khach_hang";
            this.khach_hang.Size = new System.Drawing.Size(89, 23);
            this.khach_hang.TabIndex = 208;
            this.khach_hang.KeyDown += new System.Windows.Forms.KeyEventHandler(this.khach_hang_KeyDown);
            this.khach_hang.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.khach_hang_KeyPress);
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel6.Location = new System.Drawing.Point(213, 8);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(74, 25);
            this.ultraLabel6.TabIndex = 209;
            this.ultraLabel6.Text = "Khách hàng";
            this.ultraLabel6.Click += new System.EventHandler(this.ultraLabel6_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(458, 5);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(211, 23);
            this.textBox1.TabIndex = 210;
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel7.Location = new System.Drawing.Point(377, 8);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(89, 25);
            this.ultraLabel7.TabIndex = 211;
            this.ultraLabel7.Text = "Địa chỉ chi tiết";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(459, 44);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(211, 23);
            this.textBox2.TabIndex = 212;
            this.textBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox2_KeyDown);
            this.textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox2_KeyPress);
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel8.Location = new System.Drawing.Point(377, 50);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(89, 25);
            this.ultraLabel8.TabIndex = 213;
            this.ultraLabel8.Text = "Địa chỉ lấy hàng";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.sl_xn);
            this.panel1.Controls.Add(this.bill_tong);
            this.panel1.Controls.Add(this.textBox2);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.lbl_bill_tong);
            this.panel1.Controls.Add(this.ultraLabel8);
            this.panel1.Controls.Add(this.sl_yc);
            this.panel1.Controls.Add(this.ultraLabel7);
            this.panel1.Controls.Add(this.lbl_sl_yc);
            this.panel1.Controls.Add(this.khach_hang);
            this.panel1.Controls.Add(this.lbl_sl_xn);
            this.panel1.Controls.Add(this.ultraLabel6);
            this.panel1.Location = new System.Drawing.Point(671, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(671, 68);
            this.panel1.TabIndex = 214;
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(311, 44);
            this.ultraButton1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(93, 28);
            this.ultraButton1.TabIndex = 215;
            this.ultraButton1.Text = "Lấy bill tồn";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click_1);
            // 
            // ngay_ht
            // 
            appearance56.TextHAlignAsString = "Center";
            this.ngay_ht.Appearance = appearance56;
            this.ngay_ht.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngay_ht.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.ngay_ht.f_sht_tkhao = "";
            this.ngay_ht.f_tkhao = "";
            this.ngay_ht.InputMask = "{LOC}dd/mm/yyyy";
            this.ngay_ht.kieu_date = false;
            this.ngay_ht.ktra = false;
            this.ngay_ht.Location = new System.Drawing.Point(96, 4);
            this.ngay_ht.Margin = new System.Windows.Forms.Padding(4);
            this.ngay_ht.Name = "ngay_ht";
            this.ngay_ht.PromptChar = ' ';
            this.ngay_ht.Size = new System.Drawing.Size(84, 23);
            this.ngay_ht.TabIndex = 425;
            this.ngay_ht.ten = "";
            this.ngay_ht.Text = "13/08/2021";
            this.ngay_ht.Leave += new System.EventHandler(this.ngay_ht_Leave);
            // 
            // nhap_kho
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1397, 672);
            this.Controls.Add(this.ngay_ht);
            this.Controls.Add(this.ultraButton1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ultraLabel9);
            this.Controls.Add(this.loai_bill);
            this.Controls.Add(this.gr_lke);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.btn_excel);
            this.Controls.Add(this.ma_dtac);
            this.Controls.Add(this.so_hieu);
            this.Controls.Add(this.gio);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.chk_lactuyen);
            this.Controls.Add(this.btn_ton);
            this.Controls.Add(this.ultraLabel10);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.btn_bo);
            this.Controls.Add(this.btnchon);
            this.Controls.Add(this.gr_ctu_xn);
            this.Controls.Add(this.tui_so);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.ultraButton3);
            this.Controls.Add(this.btn_moi);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.gr_ctu);
            this.Controls.Add(this.btn_xn);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "nhap_kho";
            this.Text = "Bưu tá nhập kho";
            this.Load += new System.EventHandler(this.nhan_bke_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tui_so)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu_xn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
