/*
 * Drives the incoming-manifest confirmation screen: partner offices come from CPN_DVI_LKE, the
 * day's confirmed manifests fill gr_ctu_xn, and the parcels of one manifest fill gr_lke through
 * ultraDataSource1. A manifest is opened in one of three ways: clicking it in gr_ctu_xn, typing
 * its six-character code, or scanning a waybill, which adopts the bill's manifest when none is
 * open. Staff tick parcels by setting xac_nhan to "X". btn_xn then serialises the grid to XML and
 * passes it to one of three save procedures, chosen by whether the partner is the user's own unit
 * or has loai "1". The full manifest id in b_so_id_ctu and the six-character slice in so_id_ctu
 * must stay in step, because saving, deleting and exporting each read one or the other. Excel
 * export rebuilds the manifest from the database rather than from the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Cthuvien;

namespace transporter.Forms.KT
{
    /// <summary>
    /// Windows Form derived from fnhap that keeps all its state in its controls and the public
    /// fields below. Every database call goes through dbsql with positional object[] arguments, and
    /// their order must match the named procedure.
    /// </summary>
    public class bke_den : fnhap
    {
        #region "khai bao bien"

        private UltraGrid gr_lke;
        private UltraDataSource ultraDataSource1;
        private UltraGrid gr_ctu;
        private UltraDataSource ultraDataSource2;

        private UltraLabel ultraLabel1;
        private UltraButton btn_xn;
        private ComboBox ma_dtac;
        private UltraLabel lbl_ct;
        private UltraButton btn_moi;

        /// <summary>
        /// Full id of the open manifest; "0" means none is open. P_LKE and P_MOI reset it, and
        /// CHUYEN_HANG and BILL_CT set it. The delete button and the loai "1" save branch send it
        /// to the database as it stands.
        /// </summary>
        public string b_so_id_ctu = "0";
        public string b_so_id_sdbs = "0";
        /// <summary>
        /// Set to "1" by so_hieu_KeyDown after an Enter and to "0" after any other key;
        /// so_hieu_Leave reads it to keep focus in the scan box.
        /// </summary>
        public string b_so_hieu_enter = "0";
        /// <summary>
        /// Partner table loaded on form load and bound to ma_dtac. Its ma, loai and ma_tp columns
        /// are searched by partner code to choose which procedures to call.
        /// </summary>
        public DataTable b_dt_dvi = null;
        private UltraButton ultraButton3;

        private UltraLabel ultraLabel5;
        so tui_so;

        private UltraGrid gr_ctu_xn;
        private UltraDataSource ultraDataSource3;
        private ngay ngay_ht;
        nut btnchon;
        nut btn_bo;
        TextBox so_hieu;
        UltraLabel ultraLabel3;
        UltraLabel ultraLabel7;
        nd ten_ctu;
        private UltraButton btn_ton;
        private CheckBox chk_lactuyen;
        private UltraLabel ultraLabel2;
        private nd gio;
        private UltraLabel ultraLabel4;
        /// <summary>
        /// Shows the six characters at offset 8 of b_so_id_ctu. btn_xn refuses to save unless it
        /// holds exactly six characters.
        /// </summary>
        private ma so_id_ctu;
        private UltraButton btn_excel;
        private System.ComponentModel.IContainer components = null;



        #endregion



        public bke_den()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Scales the form, defaults the date and time to now, then loads partners. Setting
        /// ngay_ht.Text already raises ngay_ht_TextChanged, so P_LKE_XN runs once there and again
        /// below, both times with the same date.
        /// </summary>
        private void nhan_bke_Load(object sender, EventArgs e)
        {
            form.P_KTHUOC(this, 1366f, 768f);

            ngay_ht.Text = DateTime.Now.ToString("dd/MM/yyyy");
            gio.Text = DateTime.Now.ToString("HH:mm");

            b_dt_dvi = dbsql.Fdt_LKE("CPN_DVI_LKE");

            se.se_nsd ob = se.Fse_KTRA();
            // The table passes through bang.P_BO_HANG, keyed on the user's own unit code in ma,
            // before it is bound. The same b_dt_dvi is later searched for loai and ma_tp, so both
            // the combo and those lookups see the result of this call.
            bang.P_BO_HANG(ref b_dt_dvi,"ma",ob.ma_dvi);
            ma_dtac.DataSource = b_dt_dvi;
            ma_dtac.DisplayMember = "ten";
            ma_dtac.ValueMember = "ma";

            P_LKE_XN();
            // A blank manifest name gets a generated one built from the month and day, then the
            // hour, the month again and the seconds.
            if (ten_ctu.Text.Trim() == "")
            {
                ten_ctu.Text = System.DateTime.Now.ToString("MM/dd/HHMMss");
            }
        }

        /// <summary>
        /// Loads the bills still outstanding for the selected partner on the chosen date into
        /// gr_lke via CPN_BP_DEN_TON. b_so_id_ctu is reset first, so any later reader sees "0"
        /// until a manifest is opened; so_id_ctu is left untouched.
        /// </summary>
        private void P_LKE()
        {

            b_so_id_ctu = "0";
            // SelectedValue is null when no partner is selected, and ToString on it then throws.
            string ma_dtac_ = ma_dtac.SelectedValue.ToString();
           
            // The date goes to this procedure as the integer from chuyen.CNG_SO, while P_LKE_XN
            // sends the string from chuyen.CNG_CSO; keep each conversion with its own procedure.
            int ngay_ht1 = chuyen.CNG_SO(ngay_ht.Text);
            
            object[] p = new object[] { ma_dtac_, ngay_ht1 };

            DataTable kq=dbsql.Fdt_LKE(p, "CPN_BP_DEN_TON");

           // The third bang.bang_ultra argument is 0 here and 1 when BILL_CT loads a single bill,
           // and it is omitted elsewhere; keep the value each caller uses.
           bang.bang_ultra(ref ultraDataSource1, kq, 0);
            gr_lke.DataSource = ultraDataSource1;

           

        }

        /// <summary>
        /// Refills gr_ctu_xn with the manifests confirmed on the chosen date for every partner,
        /// because only the date is passed to CPN_BP_DEN_XN_LKE_1. It runs on load, on every change
        /// and leave of ngay_ht, and after a save or delete.
        /// </summary>
        private void P_LKE_XN()
        {
            string ngay_ht1 =chuyen.CNG_CSO(ngay_ht.Text);
            object[] p = new object[] { ngay_ht1 };

            DataTable kq = dbsql.Fdt_LKE(p, "CPN_BP_DEN_XN_LKE_1");
            // The grid is bound straight to the DataTable, which replaces the designer binding to
            // ultraDataSource3. CHUYEN_HANG and CHUNG_TU_DEN read the rows back through
            // grid2.Fdt_GRID_BANG.
            gr_ctu_xn.DataSource = kq;

        }

        /// <summary>
        /// Opens a manifest by its full id: it stores the id, shows the six-character slice and
        /// loads the parcels. It then copies ten_ctu, ma_dtac, ngay_ht, tui_so and gio from the
        /// matching gr_ctu_xn row into the controls of the same names through form.P_ROW_TEXT.
        /// </summary>
        private void CHUYEN_HANG(string b_so_id_ct)
        {
            b_so_id_ctu = b_so_id_ct;
            // Substring(8, 6) needs an id at least 14 characters long; a shorter one throws
            // ArgumentOutOfRangeException, and only gr_ctu_xn_ClickCell catches it. If characters
            // 8 to 13 of the id are A12345, so_id_ctu shows A12345.
            so_id_ctu.Text = b_so_id_ct.Substring(8, 6);

            // CHUNG_TU_DEN chooses its procedure from the partner selected in ma_dtac at this
            // moment, which is before the header row copied below sets ma_dtac.
            CHUNG_TU_DEN(so_id_ctu.Text);
            DataTable dt = grid2.Fdt_GRID_BANG(gr_ctu_xn);
            // When no row carries this so_id_ctu the lookup gives a negative index, Rows[i]
            // throws, and the empty catch leaves the header controls as they were.
            int i = bang.Fi_TIM_ROW(dt, "so_id_ctu", b_so_id_ctu);
            try
            {
                DataRow dr = dt.Rows[i];
                form.P_ROW_TEXT(this, dr, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio");

            }
            catch
            {

            }
        }

        /// <summary>
        /// Loads the parcels of one manifest into gr_lke via ultraDataSource1, then fills the
        /// header from gr_ctu_xn. The procedure is CPN_CTU_DEN_CT by default and CPN_CTU_GD_DEN_CT
        /// when the partner is the user's own unit. It becomes CPN_CTU_Den_CTY_KHAC_CT when the
        /// partner's loai is "1", and this case wins over the own-unit case because it is tested
        /// last.
        /// </summary>
        private void CHUNG_TU_DEN(string b_so_id_ct)
        {
            string ma_dtac1 = ma_dtac.SelectedValue.ToString();
            se.se_nsd ob = se.Fse_KTRA();
            string dnoi = "0";
            string tp_nh = "";
            try
            {
                // If the partner code is missing from b_dt_dvi, the negative index throws and the
                // empty catch keeps dnoi at "0", so the partner is handled as an ordinary one.
                dnoi = b_dt_dvi.Rows[bang.Fi_TIM_ROW(b_dt_dvi, "ma", ma_dtac1)]["loai"].ToString();
                tp_nh = b_dt_dvi.Rows[bang.Fi_TIM_ROW(b_dt_dvi, "ma", ma_dtac1)]["ma_tp"].ToString();
            }
            catch { }
            // The argument becomes the first parameter. so_id_ctu_KeyDown and BILL_CT pass the
            // six-character code, and CHUYEN_HANG passes so_id_ctu.Text after setting it.
            object[] p = new object[] { b_so_id_ct, ma_dtac1 };
            string ht = "CPN_CTU_DEN_CT";
            if (ma_dtac1 == ob.ma_dvi)
            {
                ht = "CPN_CTU_GD_DEN_CT";
            }
            if (dnoi == "1")
            {
                ht = "CPN_CTU_Den_CTY_KHAC_CT";
            }
            DataTable kq = dbsql.Fdt_LKE(p, ht);

            bang.bang_ultra(ref ultraDataSource1, kq);
            gr_lke.DataSource = ultraDataSource1;

            DataTable dt = grid2.Fdt_GRID_BANG(gr_ctu_xn);
            // The header lookup uses b_so_id_ctu, not the argument. A code typed into so_id_ctu
            // while b_so_id_ctu is still "0" loads parcels but matches no row, and so_id_ctu
            // becomes read-only only when a row is found.
            int i = bang.Fi_TIM_ROW(dt, "so_id_ctu", b_so_id_ctu);
            try
            {
                DataRow dr =dt.Rows[i];
                form.P_ROW_TEXT(this, dr, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio");
                so_id_ctu.ReadOnly = true;

            }
            catch
            {

            }
        }

        /// <summary>
        /// Takes the id from the active row of gr_ctu_xn and opens that manifest; gr_ctu itself
        /// starts hidden.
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
        /// Saves the ticks of the open manifest, and only runs when chk_lactuyen is unchecked. The
        /// gr_lke rows are copied to a DataTable and passed through bang.P_BO_HANG with an empty
        /// xac_nhan. Their column names are lowered and the table is serialised under the name bp,
        /// so the procedure receives rows named bp with lower-case columns.
        /// </summary>
        private void btn_xn_Click(object sender, EventArgs e)
        {
            if (chk_lactuyen.Checked == false)
            {
                se.se_nsd ob = se.Fse_KTRA();
                DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
                bang.P_BO_HANG(ref dt, "xac_nhan", "");
                bang.P_TENCOL_LOW(ref dt);
                dt.TableName = "bp";
                string ctbp_xml = bang.bang_xml(dt);

                int _ngay = chuyen.CNG_SO(ngay_ht.Text);
                // When chuyen.CNG_SO yields 30000101, the save stops with a receive-date message
                // before any database call.
                if (_ngay == 30000101)
                {
                    MessageBox.Show("Lỗi: ngày nhận");
                    return;
                }
                // A six-character code is the only check here that a manifest is open. A
                // successful save clears so_id_ctu, so pressing the button again without reopening
                // a manifest stops at this point.
                if (so_id_ctu.Text.Length != 6)
                {
                    MessageBox.Show("Lỗi: Chưa xác định bảng kê đến");
                    return;
                }

                string dnoi = "0";
                string tp_nh = "";
                string ma_dtac1 = chuyen.OBJ_S(ma_dtac.SelectedValue);
                try
                {
                    dnoi = b_dt_dvi.Rows[bang.Fi_TIM_ROW(b_dt_dvi, "ma",ma_dtac1)]["loai"].ToString();
                    tp_nh = b_dt_dvi.Rows[bang.Fi_TIM_ROW(b_dt_dvi, "ma", ma_dtac1)]["ma_tp"].ToString();
                }
                catch { }

                // p and p1 differ only in the fourth argument: p sends the six-character
                // so_id_ctu.Text and p1 the full b_so_id_ctu. tui_so goes through chuyen.OBJ_S,
                // and gio is sent as typed.
                object[] p = new object[] {ctbp_xml, _ngay,   chuyen.OBJ_S( ma_dtac.SelectedValue ),
                                                so_id_ctu.Text, ten_ctu.Text, chuyen.OBJ_S( tui_so.Value ),gio.Text };
                object[] p1 = new object[] {ctbp_xml, _ngay,   chuyen.OBJ_S( ma_dtac.SelectedValue),
                          b_so_id_ctu, ten_ctu.Text, chuyen.OBJ_S( tui_so.Value ),gio.Text };

                try
                {

                    string ht = "CPN_KT_XN_BP_DEN_1";
                    // The own unit is tested before loai, so for the user's own unit
                    // CPN_KT_XN_BP_GD_DEN runs even if its loai is "1". Otherwise loai "1" selects
                    // CPN_KT_XN_BP_DEN_CTY_KHAC with p1, and any other partner gets
                    // CPN_KT_XN_BP_DEN_1 with p.
                    if (ob.ma_dvi == ma_dtac.SelectedValue.ToString())  //giao dich noi bo
                    {
                        ht = "CPN_KT_XN_BP_GD_DEN";
                        dbsql.P_GOIHAM(p, ht);
                    }
                    else
                    {
                        if (dnoi == "1")
                        {
                            ht = "CPN_KT_XN_BP_DEN_CTY_KHAC";
                            dbsql.P_GOIHAM(p1, ht);
                        }
                        else
                        {
                            dbsql.P_GOIHAM(p, ht);
                        }
                    }

                   
                    // After a successful call the confirmed list is reloaded and the parcel grid
                    // and code are cleared. b_so_id_ctu and the read-only state of so_id_ctu stay
                    // as they are until P_MOI or P_LKE. A failure shows the message and leaves the
                    // grid and its ticks in place.
                    P_LKE_XN();
                    ultraDataSource1.Rows.Clear();
                    so_id_ctu.Text = "";
                    MessageBox.Show("Xác nhận số liệu đến thành công");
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
            else
            { 
            
                // When chk_lactuyen is checked nothing is saved.
                MessageBox.Show("loi: che do tim lac tuyen");
            }

        }

        /// <summary>
        /// Enter reloads the outstanding bills, as btn_ton does.
        /// </summary>
        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                P_LKE();
            }
        }

        /// <summary>
        /// Clears the form back to no open manifest and reloads the confirmed list.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            P_MOI();
            P_LKE_XN();
        }

        /// <summary>
        /// Any failure while opening the clicked manifest, such as no active row or an id shorter
        /// than 14 characters, is swallowed, and whatever CHUYEN_HANG had already set stays.
        /// </summary>
        private void gr_ctu_xn_ClickCell(object sender, ClickCellEventArgs e)
        {

            try
            {
                b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu);
            }
            catch (Exception)
            {
               
            }
        }

        /// <summary>
        /// Copies the grid rows into a DataTable so bang.P_DON can work on the xac_nhan column,
        /// then rebinds and refocuses gr_lke. btn_bo does the same with bang.P_BO_HANG and "X".
        /// </summary>
        private void btnchon_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_DON(ref dt, "xac_nhan");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        private void btn_bo_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_BO_HANG(ref dt, "xac_nhan", "X");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        /// <summary>
        /// Deletes the whole manifest by passing b_so_id_ctu to CPN_XN_DEN_XOA after a Yes/No
        /// prompt. After P_MOI or P_LKE that field holds "0", and "0" is what gets sent. On success
        /// the parcel grid is emptied and the confirmed list reloaded, while so_id_ctu and
        /// b_so_id_ctu keep their values.
        /// </summary>
        private void ultraButton3_Click(object sender, EventArgs e)
        {

            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                object[] p = new object[] { b_so_id_ctu };

                try
                {
                    dbsql.P_GOIHAM(p, "CPN_XN_DEN_XOA");
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    btn_moi.Focus();
                    P_LKE_XN();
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
        /// Returns the form to the no-manifest state: full id "0", empty and editable code, blank
        /// name, empty grid, and focus on the scan box. The date, partner, bag count and time are
        /// kept, and the name is generated again only when ten_ctu is left.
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
        /// Clicking a xac_nhan cell toggles it between "" and "X"; the column is NoEdit, so typing
        /// cannot change it. Any other value, such as the designer default "False", is left
        /// unchanged.
        /// </summary>
        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            

            if (gr_lke.ActiveCell != null)
            {

                int i = grid2.Fi_TIM_ROW(gr_lke);
                string  key1 = gr_lke.ActiveCell.Column.Key;
                if (key1 == "xac_nhan")
                {
                    if (gr_lke.Rows[i].Cells["xac_nhan"].Value.ToString() == "")
                    { gr_lke.Rows[i].Cells["xac_nhan"].Value = "X"; }
                    else if (gr_lke.Rows[i].Cells["xac_nhan"].Value.ToString() == "X")
                    { gr_lke.Rows[i].Cells["xac_nhan"].Value = ""; }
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

        /// <summary>
        /// Enter runs BILL_CT on the typed or scanned bill, then clears the box and keeps focus
        /// there for the next scan. The flag set here lets so_hieu_Leave undo a focus move that
        /// follows the Enter.
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                BILL_CT();
                so_hieu.Text = "";
                so_hieu.Focus();
                b_so_hieu_enter = "1";
               
            }
            else
            {
                b_so_hieu_enter= "0";
            }
        }

        /// <summary>
        /// Handles one scanned bill. A bill already in gr_lke is ticked without any database call.
        /// Otherwise the bill's manifest is looked up, adopted if no manifest is open, and checked
        /// against the open one. For partners whose loai is not "1", the bill's detail row is then
        /// loaded.
        /// </summary>
        private void BILL_CT()
        {
            // Upper-casing makes the grid search and the procedure lookup independent of the case
            // staff type in.
            string so_hieu_ = so_hieu.Text.ToUpper();



            //bill cung chuyen

            int t = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu_);
            // Fi_TIM_ROW gives a negative index when the bill is not in the grid.
            if (t >= 0)
            {
                gr_lke.Rows[t].Cells["so_hieu"].Activate();
                gr_lke.Rows[t].Cells["xac_nhan"].Value = "X";
                return;
            }

             string ma_dtac1 = ma_dtac.SelectedValue.ToString();
            string dnoi="0";
            string tp_nh="";
            try
            {
                dnoi = b_dt_dvi.Rows[bang.Fi_TIM_ROW(b_dt_dvi, "ma", ma_dtac1)]["loai"].ToString();
                tp_nh = b_dt_dvi.Rows[bang.Fi_TIM_ROW(b_dt_dvi, "ma", ma_dtac1)]["ma_tp"].ToString();
            }
            catch { }

            object[] p = new object[] { so_hieu_, ma_dtac1 };
            // Partners with loai "1" are looked up with their ma_tp as the second argument, so p1
            // carries three values and p two.
            object[] p1 = new object[] { so_hieu_,tp_nh,ma_dtac1 };
            DataTable dt = new DataTable();

            if (dnoi == "1")
            {
                dt = dbsql.Fdt_LKE(p1, "CPN_SO_HIEU_DEN_CTU_CTY_KHAC");
            }
            else
                dt = dbsql.Fdt_LKE(p, "CPN_SO_HIEU_DEN_CTU");
            if(dt.Rows.Count >0)
            {
                string so_id = dt.Rows[0]["so_id"].ToString();
                string so_id_ctu_ =dt.Rows[0]["so_id_ctu"].ToString();
                // When no manifest is open, the bill's manifest becomes the open one and its
                // parcels are loaded. If the bill is among them it is ticked and the method ends;
                // otherwise control falls through to the checks below.
                if (so_id_ctu.Text == "0" || so_id_ctu.Text == "")
                {
                    
                    so_id_ctu.Text = so_id_ctu_.Substring(8, 6);
                    ten_ctu.Text = dt.Rows[0]["ten_ctu"].ToString();
                    b_so_id_ctu = so_id_ctu_;
                    so_id_ctu.ReadOnly = true; 
                    CHUNG_TU_DEN(so_id_ctu.Text);
                    int i = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu_);
                    if (i >= 0)
                    {
                        gr_lke.Rows[i].Cells["so_hieu"].Activate();
                        gr_lke.Rows[i].Cells["xac_nhan"].Value = "X";
                        return;
                    }
                }
                if (so_id_ctu.Text != "0" || so_id_ctu.Text != "")
                {
                    // The bill is rejected when its manifest's six-character slice differs from
                    // the open code. For example, with A12345 open and a bill whose slice is
                    // B67890, the message names the bill and nothing is loaded.
                    if (so_id_ctu.Text != so_id_ctu_.Substring(8, 6))
                    {
                        MessageBox.Show("Loi: Bill " + so_hieu_ + " khác bảng kê đến");
                        return;
                    }
                }
                
              


                    object[] p2 = new object[] {so_id,ma_dtac1 };
                    DataTable dt2 = new DataTable();
                    // Only partners whose loai is not "1" go further; for loai "1" nothing more
                    // happens after the manifest check.
                    if (dnoi != "1")
                    {
                        if (chk_lactuyen.Checked == false)
                        {
                            // CPN_BILL_DEN_CT is keyed on the bill's so_id. A returned row is
                            // loaded with bang_ultra mode 1, and an empty result shows the message
                            // that the bill was already worked.
                            dt2 = dbsql.Fdt_LKE(p2, "CPN_BILL_DEN_CT");
                            if (dt2.Rows.Count > 0)
                            {
                                bang.bang_ultra(ref ultraDataSource1, dt2, 1);
                                gr_lke.DataSource = ultraDataSource1;
                            }
                            else
                            {
                                MessageBox.Show("Loi: Bill " + so_hieu_ + " đã khai thác");
                            }
                        }
                        else
                        {
                            // Finds the bill's outgoing record, switches the date to that record's
                            // ngay_ht and opens its manifest. Setting ngay_ht.Text fires
                            // ngay_ht_TextChanged, so gr_ctu_xn is reloaded for the new date
                            // before CHUYEN_HANG searches it for the header row.
                            dt2 = dbsql.Fdt_LKE(p2, "CPN_BILL_DI_TIM");
                            b_so_id_ctu = dt2.Rows[0]["so_id_ctu"].ToString();
                            string ngay_ht = dt2.Rows[0]["ngay_ht"].ToString();
                            ngay_ht = chuyen.CSO_CNG(ngay_ht);
                            this.ngay_ht.Text = ngay_ht;
                            CHUYEN_HANG(b_so_id_ctu);

                            // so_hieu.Text still holds the scanned text here, because
                            // so_hieu_KeyDown clears it only after BILL_CT returns.
                            int i = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text);
                            gr_lke.Rows[i].Activate();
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
        /// If focus leaves right after an Enter, it is put back once and the flag is cleared, so
        /// the next leave goes through.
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
        /// Gives the manifest the same generated name as on load, so the name is not left blank
        /// once the box has been visited.
        /// </summary>
        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            if (ten_ctu.Text.Trim() == "")
            {
                ten_ctu.Text = System.DateTime.Now.ToString("MM/dd/HHMMss");
            }
        }

        /// <summary>
        /// Every keystroke in the date box reloads the confirmed list.
        /// </summary>
        private void ngay_ht_TextChanged(object sender, EventArgs e)
        {
            P_LKE_XN();
        }

        /// <summary>
        /// Enter loads the parcels for the typed code and swallows any error. The header fills only
        /// if b_so_id_ctu already names a listed manifest.
        /// </summary>
        private void so_id_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    CHUNG_TU_DEN(so_id_ctu.Text);
                }
                catch { }
            }
        }

        /// <summary>
        /// Exports the open manifest to Excel with the extra header column set, and uses the
        /// six-character code as the manifest number shown and barcoded.
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e)
        {
            bd3_doitac01("E", 1, so_id_ctu.Text);
        }


        /// <summary>
        /// Builds a two-table DataSet for a template: BK holds the rows and CH a single header row.
        /// Rows come from CPN_CTU_DEN_CT, or from CPN_CTU_DEN_CT_excel for units 650 and 651, keyed
        /// on so_id_ctu and the partner. Except for unit 560, BK is rebuilt into fixed columns,
        /// with bill_dtac and dchi added for one unit list, and those two plus ttdn and dvu for 650
        /// and 651.
        /// </summary>
        private void bd3_doitac(string b_kieu_in, int b_so_cot, string b_so_bke)
        {

            DataSet dsh = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();


            se.se_nsd ob = se.Fse_KTRA();
            string ma_dtac1 = ma_dtac.SelectedValue.ToString();
            object[] p = new object[] {so_id_ctu.Text, ma_dtac1};
            try
            {
                string ht = "CPN_CTU_DEN_CT";
                if (ob.ma_dvi == "650" || ob.ma_dvi == "651")
                {
                    ht = "CPN_CTU_DEN_CT_excel";
                }
                
                ds1 = dbsql.Fds_LKE(p, ht);
                dt1 = ds1.Tables[0];
                if (dt1.Rows.Count == 0)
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
            DataTable dtbb = new DataTable();
            dtbb.Columns.Add("stt", System.Type.GetType("System.String"));
            dtbb.Columns.Add("so_hieu", System.Type.GetType("System.String"));
            dtbb.Columns.Add("ma_kh", System.Type.GetType("System.String"));
            dtbb.Columns.Add("kluong", System.Type.GetType("System.String"));
            dtbb.Columns.Add("tinh", System.Type.GetType("System.String"));
            dtbb.Columns.Add("ghi_chu", System.Type.GetType("System.String"));
            // The unit list that adds columns here and the one that copies values in the loop must
            // name the same units. The loop writes dr[6] and dr[7] for its list even when b_so_cot
            // is not 1, and DataRow indexing throws if those columns do not exist.
            if ((ob.ma_dvi == "200" || ob.ma_dvi == "141" || ob.ma_dvi == "148" || ob.ma_dvi == "142"|| ob.ma_dvi == "210" || ob.ma_dvi == "230" || ob.ma_dvi == "250" ||
                ob.ma_dvi == "251" || ob.ma_dvi == "252"|| ob.ma_dvi == "253" || ob.ma_dvi == "254" || ob.ma_dvi == "255" || ob.ma_dvi == "530" || ob.ma_dvi == "531" || ob.ma_dvi == "630"|| ob.ma_dvi == "631")
                && b_so_cot == 1)
            {
                dtbb.Columns.Add("bill_dtac", System.Type.GetType("System.String"));
                dtbb.Columns.Add("dchi", System.Type.GetType("System.String"));
            }
            
            if ((ob.ma_dvi == "650"|| ob.ma_dvi == "651" ) && b_so_cot == 1)
            {
                dtbb.Columns.Add("bill_dtac", System.Type.GetType("System.String"));
                dtbb.Columns.Add("dchi", System.Type.GetType("System.String"));
                dtbb.Columns.Add("ttdn", typeof(int));
                dtbb.Columns.Add("dvu", System.Type.GetType("System.String"));
            }
                int _sl1 = dt1.Rows.Count;
            for (int i = 0; i < _sl1; i++)
            {
                DataRow dr = dtbb.NewRow();
                // stt is numbered from 1 in row order, and ten_kh from the database fills the
                // ma_kh column.
                dr[0] = i + 1;
                dr[1] = dt1.Rows[i]["so_hieu"].ToString();
                dr[2] = dt1.Rows[i]["ten_kh"].ToString();
                dr[3] = dt1.Rows[i]["kluong"].ToString();
                dr[4] = dt1.Rows[i]["tinh"].ToString();
                dr[5] = dt1.Rows[i]["ghi_chu"].ToString();
                if (ob.ma_dvi == "200" || ob.ma_dvi == "210" || ob.ma_dvi == "230"|| ob.ma_dvi == "141" || ob.ma_dvi == "148"
                    || ob.ma_dvi == "142" || ob.ma_dvi == "250" ||
                ob.ma_dvi == "251" || ob.ma_dvi == "252"|| ob.ma_dvi == "253" || ob.ma_dvi == "254" || ob.ma_dvi == "255" || ob.ma_dvi == "531" || ob.ma_dvi == "530" || ob.ma_dvi == "630"  || ob.ma_dvi == "631")
                {
                    dr[6] = dt1.Rows[i]["bill_dtac"].ToString();
                    dr[7] = dt1.Rows[i]["dchi"].ToString();
                }
                if (ob.ma_dvi == "650"|| ob.ma_dvi == "651" )
                {
                    dr[6] = dt1.Rows[i]["bill_dtac"].ToString();
                    dr[7] = dt1.Rows[i]["dchi"].ToString();
                    dr[8] = dt1.Rows[i]["ttdn"].ToString();
                    dr[9] = dt1.Rows[i]["dvu"].ToString();
                }
                dtbb.Rows.Add(dr);
                dtbb.AcceptChanges();
            }

            // Unit 560 keeps the database columns as they are, with the first column overwritten
            // by 1, 2, 3 and so on.
            if (ob.ma_dvi == "560")
            {
                for (int j = 0; j < dt1.Rows.Count; j++)
                {
                    dt1.Rows[j][0] = (j + 1).ToString();
                }

                dt2 = dt1.Copy();
            }
            else
                dt2 = dtbb.Copy();

            dt2.TableName = "BK";
            dsh.Tables.Add(dt2);

            // tong_tien holds the partner's display name from the combo, not an amount; it fills
            // the tinh and dtac header fields.
            string tong_tien = ma_dtac.Text;
            DataTable dt3 = new DataTable();
            dt3.TableName = "CH";
            dt3.Columns.Add("tinh", System.Type.GetType("System.String"));
            dt3.Columns.Add("tong", System.Type.GetType("System.String"));
            dt3.Columns.Add("ngay_ht", System.Type.GetType("System.String"));
            dt3.Columns.Add("ten_dvi", System.Type.GetType("System.String"));
            dt3.Columns.Add("ten_bc", System.Type.GetType("System.String"));
            if ( ob.ma_dvi == "200" || ob.ma_dvi == "210")
            {
                dt3.Columns.Add("nv_phat", System.Type.GetType("System.String"));
                dt3.Columns.Add("dtac", System.Type.GetType("System.String"));
            }
            if ((ob.ma_dvi == "560"|| ob.ma_dvi == "141" || ob.ma_dvi == "230" || ob.ma_dvi == "148"|| ob.ma_dvi == "142"
                || ob.ma_dvi == "250" ||
                ob.ma_dvi == "251" || ob.ma_dvi == "252"|| ob.ma_dvi == "253" || ob.ma_dvi == "254" || ob.ma_dvi == "255" || ob.ma_dvi == "531" || ob.ma_dvi == "530" || ob.ma_dvi == "630" || ob.ma_dvi == "631"
                || ob.ma_dvi == "650"|| ob.ma_dvi == "651" ) && b_so_cot == 1)
            {
                dt3.Columns.Add("so_bke", System.Type.GetType("System.String"));
                dt3.Columns.Add("tong_kl", System.Type.GetType("System.String"));
                dt3.Columns.Add("tong_sl", System.Type.GetType("System.String"));
                dt3.Columns.Add("dtac", System.Type.GetType("System.String"));
                dt3.Columns.Add("barcode", System.Type.GetType("System.String"));
            }
            // Header values are written by position, so positions 5 to 9 line up with so_bke,
            // tong_kl, tong_sl, dtac and barcode only for the units that added them. Units 200 and
            // 210 add nv_phat and dtac instead and are not in the list that writes positions 5 to
            // 9.
            dt3.Rows.Add();
            dt3.Rows[0][0] = tong_tien;
            dt3.Rows[0][1] = dt1.Rows.Count;
            dt3.Rows[0][2] =ngay_ht.Text;
            dt3.Rows[0][3] = ob.ten_dvi;
            dt3.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            if ((ob.ma_dvi == "560"|| ob.ma_dvi == "141" || ob.ma_dvi == "230" || ob.ma_dvi == "142" || ob.ma_dvi == "148"  || ob.ma_dvi == "251"
                || ob.ma_dvi == "250" ||
                ob.ma_dvi == "252" || ob.ma_dvi == "253" || ob.ma_dvi == "254" || ob.ma_dvi == "255" || ob.ma_dvi == "530" || ob.ma_dvi == "531" || ob.ma_dvi == "630" || ob.ma_dvi == "631" || ob.ma_dvi == "650" || ob.ma_dvi == "651" )&& b_so_cot == 1)
            {
                dt3.Rows[0][5] = b_so_bke;
                dt3.Rows[0][6] = bang.Fn_TIM_TONG(dt1, "kluong");
                dt3.Rows[0][7] = dt1.Rows.Count;
                dt3.Rows[0][8] = tong_tien;
                // The barcode text wraps the code in asterisks, so code A12345 becomes *A12345*.
                dt3.Rows[0][9] = "*" + b_so_bke + "*";
            }

            dsh.Tables.Add(dt3);
            // The template name defaults to bd3_dtac and is replaced by ten_bc from PBP_KIEU_BC.
            // The lookup uses BD3_DTAC_DEN for units 250 to 255 and BD3_DTAC for the rest, and any
            // failure keeps the default.
            string tenbc = "bd3_dtac";
            try
            {
                if (ob.ma_dvi=="250" || ob.ma_dvi=="251" || ob.ma_dvi=="252" || ob.ma_dvi=="253" || ob.ma_dvi=="254" || ob.ma_dvi == "255")
                {
                    DataTable dtt = dbsql.Fdt_LKE("BD3_DTAC_DEN", "PBP_KIEU_BC");
                    tenbc = dtt.Rows[0]["ten_bc"].ToString();
                }
                else
                {
                    DataTable dtt = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                    tenbc = dtt.Rows[0]["ten_bc"].ToString();
                }
            }
            catch 
            { }
            string kqtt = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // ten_db and ten_dbo from the session are parsed as floats for the Excel
                    // writer. A parse failure leaves that value, and any not yet parsed, at 0.
                    float ndc = 0;
                    float nvtk = 0;
                    try
                    {
                        ndc = float.Parse(ob.ten_db);
                        nvtk = float.Parse(ob.ten_dbo);
                    }
                    catch
                    {
                    }
                    // Kind "E" fills the template tenbc.xml into the output/ folder through
                    // c_excelmau.InputExcel; any other kind opens tenbc.rpt in QuameFen.BC_KT.
                    c_excelmau.InputExcel(dsh, tenbc + ".xml", @"output/", ref kqtt, ob.ten_sv, ndc, nvtk, 0,0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                QuameFen.BC_KT fm = new QuameFen.BC_KT(dsh, tenbc + ".rpt", "");
                fm.Show();
            }

        }

        /// <summary>
        /// Assembles the report the same way as bd3_doitac, except that BK is a straight copy of
        /// the procedure result, so the template must use the procedure's column names. Units 640
        /// to 643 read CPN_CTU_DEN_CT_640 and get numeric totals added to the header.
        /// </summary>
        private void bd3_doitac01(string b_kieu_in, int b_so_cot, string b_so_bke)
        {

            DataSet dsh = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();

            se.se_nsd ob = se.Fse_KTRA();
            string ctu = ten_ctu.Text;
            string ma_dtac1 = ma_dtac.SelectedValue.ToString();
            object[] p = new object[] { so_id_ctu.Text, ma_dtac1 };

            try
            {
                string ht = "CPN_CTU_DEN_CT";
                if (ob.ma_dvi == "650" || ob.ma_dvi == "651" )
                {
                    ht = "CPN_CTU_DEN_CT_excel";
                }
                if (ob.ma_dvi == "640"|| ob.ma_dvi == "641" || ob.ma_dvi == "642" || ob.ma_dvi == "643" )
                {
                    ht = "CPN_CTU_DEN_CT_640";
                }
                ds1 = dbsql.Fds_LKE(p, ht);
                dt1 = ds1.Tables[0];
                if (dt1.Rows.Count == 0)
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

            dt2 = dt1.Copy();
            dt2.TableName = "BK";
            dsh.Tables.Add(dt2);

            string tong_tien = ma_dtac.Text;
            DataTable dt3 = new DataTable();
            dt3.TableName = "CH";
            dt3.Columns.Add("tinh", System.Type.GetType("System.String"));
            dt3.Columns.Add("tong", System.Type.GetType("System.String"));
            dt3.Columns.Add("ngay_ht", System.Type.GetType("System.String"));
            dt3.Columns.Add("ten_dvi", System.Type.GetType("System.String"));
            dt3.Columns.Add("ten_bc", System.Type.GetType("System.String"));
            if ( ob.ma_dvi == "200"   || ob.ma_dvi == "210")
            {
                dt3.Columns.Add("nv_phat", System.Type.GetType("System.String"));
                dt3.Columns.Add("dtac", System.Type.GetType("System.String"));
            }
            if ((ob.ma_dvi == "560" || ob.ma_dvi == "141"  || ob.ma_dvi == "230" || ob.ma_dvi == "148" || ob.ma_dvi == "142"
                || ob.ma_dvi == "250" ||
                ob.ma_dvi == "251" || ob.ma_dvi == "252"|| ob.ma_dvi == "253" || ob.ma_dvi == "254" || ob.ma_dvi == "255" || ob.ma_dvi == "531" || ob.ma_dvi == "530" || ob.ma_dvi == "630" || ob.ma_dvi == "631"
                || ob.ma_dvi == "650" || ob.ma_dvi == "651")&& b_so_cot == 1)
            {
                dt3.Columns.Add("so_bke", System.Type.GetType("System.String"));
                dt3.Columns.Add("tong_kl", System.Type.GetType("System.String"));
                dt3.Columns.Add("tong_sl", System.Type.GetType("System.String"));
                dt3.Columns.Add("dtac", System.Type.GetType("System.String"));
                dt3.Columns.Add("barcode", System.Type.GetType("System.String"));
            }
            if (ob.ma_dvi == "640" ||ob.ma_dvi=="641" || ob.ma_dvi=="642"  || ob.ma_dvi == "643")
            {
                dt3.Columns.Add("tong_kl", typeof(float));
                dt3.Columns.Add("tong_sl", typeof(float));
                dt3.Columns.Add("tong_thu", typeof(float));
                dt3.Columns.Add("tong_cod", typeof(float));
            }
            dt3.Rows.Add();
            dt3.Rows[0][0] = tong_tien;
            dt3.Rows[0][1] = dt1.Rows.Count;
            dt3.Rows[0][2] = ngay_ht.Text;
            dt3.Rows[0][3] = ob.ten_dvi;
            dt3.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            if ((ob.ma_dvi == "560" || ob.ma_dvi == "141"  || ob.ma_dvi == "230" || ob.ma_dvi == "142" || ob.ma_dvi == "148"  || ob.ma_dvi == "251"
                || ob.ma_dvi == "250" ||
                ob.ma_dvi == "252" || ob.ma_dvi == "253" || ob.ma_dvi == "254" || ob.ma_dvi == "255" || ob.ma_dvi == "530" || ob.ma_dvi == "531" || ob.ma_dvi == "630" || ob.ma_dvi == "631"
                || ob.ma_dvi == "650" || ob.ma_dvi == "651" )&& b_so_cot == 1)
            {
                dt3.Rows[0][5] = b_so_bke;
                dt3.Rows[0][6] = bang.Fn_TIM_TONG(dt1, "kluong");
                dt3.Rows[0][7] = dt1.Rows.Count;
                dt3.Rows[0][8] = tong_tien;
                dt3.Rows[0][9] = "*" + b_so_bke + "*";
            }
            // These totals are written by column name, so they do not depend on the positional
            // layout used for the other unit list. tong_sl is the row count, and the other three
            // are bang.Fn_TIM_TONG results over kluong, dthu and tien_cod.
            if (ob.ma_dvi == "640" ||ob.ma_dvi == "641" || ob.ma_dvi == "642"  || ob.ma_dvi == "643")
            {
                dt3.Rows[0]["tong_kl"] = bang.Fn_TIM_TONG(dt1, "kluong");
                dt3.Rows[0]["tong_sl"] = dt1.Rows.Count;
                dt3.Rows[0]["tong_thu"] = bang.Fn_TIM_TONG(dt1, "dthu");
                dt3.Rows[0]["tong_cod"] = bang.Fn_TIM_TONG(dt1, "tien_cod");
            }

            dsh.Tables.Add(dt3);
            string tenbc = "bd3_dtac";
            try
            {
                if (ob.ma_dvi == "250" || ob.ma_dvi == "251" || ob.ma_dvi == "252" || ob.ma_dvi == "253" || ob.ma_dvi == "254" || ob.ma_dvi == "255")
                {
                    DataTable dtt = dbsql.Fdt_LKE("BD3_DTAC_DEN", "PBP_KIEU_BC");
                    tenbc = dtt.Rows[0]["ten_bc"].ToString();
                }
                else
                {
                    DataTable dtt = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                    tenbc = dtt.Rows[0]["ten_bc"].ToString();
                }
            }
            catch
            { }
            string kqtt = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float ndc = 0;
                    float nvtk = 0;
                    try
                    {
                        ndc = float.Parse(ob.ten_db);
                        nvtk = float.Parse(ob.ten_dbo);
                    }
                    catch
                    {
                    }
                    c_excelmau.InputExcel(dsh, tenbc + ".xml", @"output/", ref kqtt, ob.ten_sv, ndc, nvtk, 0,0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                QuameFen.BC_KT fm = new QuameFen.BC_KT(dsh, tenbc + ".rpt", "");
                fm.Show();
            }

        }

        /// <summary>
        /// Releases the designer component container, which owns the three UltraDataSource
        /// instances, then lets fnhap dispose of the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. gr_lke is bound to ultraDataSource1, and its xac_nhan column is NoEdit,
        /// so ticks change only through clicks, scans and the two tick buttons. gr_ctu and
        /// chk_lactuyen start hidden, with chk_lactuyen unchecked, so btn_xn saves and BILL_CT
        /// takes the CPN_BILL_DEN_CT path unless they are shown. The date text set here is
        /// overwritten on load.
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
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tui_so");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio");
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
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tui_so");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio");
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(bke_den));
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            this.gr_lke = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.gr_ctu = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.btn_xn = new Infragistics.Win.Misc.UltraButton();
            this.ma_dtac = new System.Windows.Forms.ComboBox();
            this.lbl_ct = new Infragistics.Win.Misc.UltraLabel();
            this.btn_moi = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.tui_so = new Cthuvien.so();
            this.gr_ctu_xn = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource3 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ngay_ht = new Cthuvien.ngay();
            this.btnchon = new Cthuvien.nut();
            this.btn_bo = new Cthuvien.nut();
            this.so_hieu = new System.Windows.Forms.TextBox();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ten_ctu = new Cthuvien.nd();
            this.btn_ton = new Infragistics.Win.Misc.UltraButton();
            this.chk_lactuyen = new System.Windows.Forms.CheckBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.gio = new Cthuvien.nd();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.so_id_ctu = new Cthuvien.ma();
            this.btn_excel = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tui_so)).BeginInit();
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
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance4.TextHAlignAsString = "Center";
            ultraGridColumn5.CellAppearance = appearance4;
            appearance5.TextHAlignAsString = "Center";
            ultraGridColumn5.Header.Appearance = appearance5;
            ultraGridColumn5.Header.Caption = "Số bill";
            ultraGridColumn5.Header.VisiblePosition = 3;
            ultraGridColumn5.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn5.Width = 100;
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
            ultraGridColumn7.Width = 145;
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance9.TextHAlignAsString = "Center";
            ultraGridColumn8.Header.Appearance = appearance9;
            ultraGridColumn8.Header.Caption = "K.lượng";
            ultraGridColumn8.Header.VisiblePosition = 6;
            ultraGridColumn8.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn8.Width = 86;
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance10.TextHAlignAsString = "Center";
            ultraGridColumn9.Header.Appearance = appearance10;
            ultraGridColumn9.Header.Caption = "Đến";
            ultraGridColumn9.Header.VisiblePosition = 7;
            ultraGridColumn9.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn9.Width = 113;
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance11.TextHAlignAsString = "Center";
            ultraGridColumn10.Header.Appearance = appearance11;
            ultraGridColumn10.Header.Caption = "H/X";
            ultraGridColumn10.Header.VisiblePosition = 8;
            ultraGridColumn10.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn10.Width = 138;
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance12.TextHAlignAsString = "Center";
            ultraGridColumn11.Header.Appearance = appearance12;
            ultraGridColumn11.Header.Caption = "Dịch vụ";
            ultraGridColumn11.Header.VisiblePosition = 9;
            ultraGridColumn11.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn11.Width = 123;
            ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance13.TextHAlignAsString = "Center";
            ultraGridColumn12.Header.Appearance = appearance13;
            ultraGridColumn12.Header.Caption = "Ghi chú";
            ultraGridColumn12.Header.VisiblePosition = 10;
            ultraGridColumn12.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn12.Width = 149;
            ultraGridColumn13.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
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
            this.gr_lke.Size = new System.Drawing.Size(1124, 363);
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
            ultraGridColumn17.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn17.Header.Caption = "SL";
            ultraGridColumn17.Header.VisiblePosition = 2;
            ultraGridColumn17.Width = 50;
            ultraGridColumn18.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn18.Header.Caption = "XN";
            ultraGridColumn18.Header.VisiblePosition = 3;
            ultraGridColumn18.Width = 50;
            ultraGridColumn19.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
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
            this.ultraLabel1.Location = new System.Drawing.Point(47, 6);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(55, 25);
            this.ultraLabel1.TabIndex = 138;
            this.ultraLabel1.Text = "Ngày đến";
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
            // ma_dtac
            // 
            this.ma_dtac.DisplayMember = "ten";
            this.ma_dtac.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ma_dtac.FormattingEnabled = true;
            this.ma_dtac.Location = new System.Drawing.Point(373, 4);
            this.ma_dtac.Name = "ma_dtac";
            this.ma_dtac.Size = new System.Drawing.Size(115, 23);
            this.ma_dtac.TabIndex = 2;
            this.ma_dtac.ValueMember = "ma";
            this.ma_dtac.SelectedIndexChanged += new System.EventHandler(this.ma_dtac_SelectedIndexChanged);
            // 
            // lbl_ct
            // 
            this.lbl_ct.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_ct.Location = new System.Drawing.Point(688, 1);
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
            this.ultraButton3.Click += new System.EventHandler(this.ultraButton3_Click);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(501, 5);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(78, 25);
            this.ultraLabel5.TabIndex = 161;
            this.ultraLabel5.Text = "Chuyến thư";
            // 
            // tui_so
            // 
            appearance38.TextHAlignAsString = "Right";
            this.tui_so.Appearance = appearance38;
            this.tui_so.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tui_so.gchu = "";
            this.tui_so.Location = new System.Drawing.Point(585, 1);
            this.tui_so.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.tui_so.Name = "tui_so";
            this.tui_so.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tui_so.PromptChar = ' ';
            this.tui_so.Size = new System.Drawing.Size(77, 25);
            this.tui_so.so_nguyen = 13;
            this.tui_so.TabIndex = 3;
            // 
            // gr_ctu_xn
            // 
            this.gr_ctu_xn.DataSource = this.ultraDataSource3;
            appearance39.BackColor = System.Drawing.SystemColors.Window;
            appearance39.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_ctu_xn.DisplayLayout.Appearance = appearance39;
            ultraGridColumn20.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn20.Header.VisiblePosition = 1;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn21.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn21.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance40.TextHAlignAsString = "Center";
            ultraGridColumn21.Header.Appearance = appearance40;
            ultraGridColumn21.Header.Caption = "Tên bảng kê";
            ultraGridColumn21.Header.VisiblePosition = 0;
            ultraGridColumn21.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn21.Width = 190;
            ultraGridColumn22.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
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
            this.gr_ctu_xn.Location = new System.Drawing.Point(1133, 61);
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
            appearance52.TextHAlignAsString = "Center";
            this.ngay_ht.Appearance = appearance52;
            this.ngay_ht.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngay_ht.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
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
            this.ngay_ht.Text = "21/03/2022";
            this.ngay_ht.TextChanged += new System.EventHandler(this.ngay_ht_TextChanged);
            this.ngay_ht.Leave += new System.EventHandler(this.ngay_ht_Leave);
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
            appearance55.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance55.Image = resources.GetObject("appearance23.Image");
            this.btn_bo.Appearance = appearance55;
            this.btn_bo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.btn_bo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance56.Image = resources.GetObject("appearance22.Image");
            this.btn_bo.HotTrackAppearance = appearance56;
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
            this.so_hieu.Location = new System.Drawing.Point(373, 32);
            this.so_hieu.Name = "so_hieu";
            this.so_hieu.Size = new System.Drawing.Size(115, 20);
            this.so_hieu.TabIndex = 5;
            this.so_hieu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.so_hieu_KeyDown);
            this.so_hieu.Leave += new System.EventHandler(this.so_hieu_Leave);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(320, 8);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(59, 25);
            this.ultraLabel3.TabIndex = 189;
            this.ultraLabel3.Text = "Đơn vị";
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
            this.ten_ctu.Location = new System.Drawing.Point(788, 4);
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
            this.ultraLabel4.Location = new System.Drawing.Point(501, 32);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(94, 25);
            this.ultraLabel4.TabIndex = 195;
            this.ultraLabel4.Text = "Mã bảng kê";
            // 
            // so_id_ctu
            // 
            appearance57.ForeColor = System.Drawing.Color.MediumBlue;
            appearance57.TextHAlignAsString = "Center";
            this.so_id_ctu.Appearance = appearance57;
            this.so_id_ctu.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.so_id_ctu.f_sht_tkhao = "";
            this.so_id_ctu.f_tkhao = "";
            this.so_id_ctu.gchu = "";
            this.so_id_ctu.kt_loc = "/:";
            this.so_id_ctu.ktra = "";
            this.so_id_ctu.lke = "";
            this.so_id_ctu.Location = new System.Drawing.Point(585, 30);
            this.so_id_ctu.Name = "so_id_ctu";
            this.so_id_ctu.Size = new System.Drawing.Size(77, 21);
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
            // bke_den
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1344, 491);
            this.Controls.Add(this.btn_excel);
            this.Controls.Add(this.so_id_ctu);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ma_dtac);
            this.Controls.Add(this.so_hieu);
            this.Controls.Add(this.gio);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.chk_lactuyen);
            this.Controls.Add(this.btn_ton);
            this.Controls.Add(this.gr_lke);
            this.Controls.Add(this.ultraLabel7);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.btn_bo);
            this.Controls.Add(this.btnchon);
            this.Controls.Add(this.ngay_ht);
            this.Controls.Add(this.ten_ctu);
            this.Controls.Add(this.gr_ctu_xn);
            this.Controls.Add(this.tui_so);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.ultraButton3);
            this.Controls.Add(this.btn_moi);
            this.Controls.Add(this.lbl_ct);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.gr_ctu);
            this.Controls.Add(this.btn_xn);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "bke_den";
            this.Text = "Xác nhận số liệu đến";
            this.Load += new System.EventHandler(this.nhan_bke_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tui_so)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu_xn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_ctu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_id_ctu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
