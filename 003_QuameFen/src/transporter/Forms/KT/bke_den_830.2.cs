/*
 * Confirms incoming items against an arrival listing. On load it fills the partner combo ma_dtac
 * and the listing grid gr_ctu_xn for the date in ngay_ht. A listing is loaded into gr_lke (through
 * ultraDataSource1) by clicking it in gr_ctu_xn, typing its six-character code, or scanning one of
 * its bills. Rows are marked with "X" in xac_nhan, and Save sends the rows as XML plus the header
 * fields to a stored procedure, then reloads gr_ctu_xn. The field b_so_id_ctu holds the loaded
 * listing's full id for every handler, and P_MOI resets it to "0".
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using QuameFen;
using Cthuvien;


namespace transporter.Forms.KT
{
    public partial class bke_den_830 : Cthuvien.fnhap
    {

        public bke_den_830()
        {
            InitializeComponent();
        }
        /// <summary>
        /// b_so_id_ctu is the full listing id; characters 8 to 13 of it are what so_id_ctu shows,
        /// and "0" means no listing is loaded. b_so_hieu_enter is "1" only right after Enter in
        /// so_hieu, so that so_hieu_Leave can pull focus back.
        /// </summary>
        public string b_so_id_ctu="0", b_so_id_sdbs = "0", b_so_hieu_enter="0";
       
        private void nhan_bke_Load(object sender, EventArgs e)
        {
            // Changing ngay_ht.Text below can raise ngay_ht_TextChanged, so P_LKE_XN may run
            // before the explicit call further down.
            form.P_KTHUOC(this, 1366, 768);
            ngay_ht.Text = DateTime.Now.ToString("dd/MM/yyyy");
            gio.Text = DateTime.Now.ToString("HH:mm");

            // The combo shows the "ten" column and returns the "ma" column as SelectedValue, which
            // every procedure call on this form sends as the partner code.
            DataTable dt = dbsql.Fdt_LKE("CPN_DVI_LKE");
            ma_dtac.DataSource = dt;
            ma_dtac.DisplayMember = "ten";
            ma_dtac.ValueMember = "ma";

            P_LKE_XN();
            // When ten_ctu is blank it gets a name built from the current time; ten_ctu_Leave
            // applies the same rule.
            if (ten_ctu.Text.Trim() == "")
                ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHMMss");
            
        }
        /// <summary>
        /// Loads the outstanding items for the selected partner and date from CPN_BP_DEN_TON into
        /// gr_lke and detaches any loaded listing by resetting the id. It needs a partner selected,
        /// because SelectedValue is dereferenced directly.
        /// </summary>
        private void P_LKE()
        {
            b_so_id_ctu = "0";
            String ma_dt = ma_dtac.SelectedValue.ToString();
            int iNgay = chuyen.CNG_SO(ngay_ht.Text);
            DataTable dt = dbsql.Fdt_LKE(new Object[] { ma_dt, iNgay}, "CPN_BP_DEN_TON");
            bang.bang_ultra(ref ultraDataSource1, dt, 0);
            gr_lke.DataSource = ultraDataSource1;

        }
        /// <summary>
        /// Refills gr_ctu_xn for the date in ngay_ht. It uses the CNG_CSO conversion, while P_LKE
        /// passes the numeric CNG_SO form.
        /// </summary>
        private void P_LKE_XN()
        {
            String ngay_nh = chuyen.CNG_CSO(ngay_ht.Text);

            DataTable dt = dbsql.Fdt_LKE(new Object[] { ngay_nh }, "CPN_BP_DEN_XN_LKE_1");
            gr_ctu_xn.DataSource = dt;
        }
        /// <summary>
        /// Sets the shared id first, then shows its six-character code and loads the items. An id
        /// shorter than 14 characters makes Substring throw.
        /// </summary>
        private void CHUYEN_HANG(String b_so_id_ct)
        {
            b_so_id_ctu = b_so_id_ct;
            so_id_ctu.Text = b_so_id_ct.Substring(8, 6);
            CHUNG_TU_DEN(so_id_ctu.Text);
            DataTable dt = grid2.Fdt_GRID_BANG(gr_ctu_xn);
            // The header fields are copied onto the form controls named in the list. If the id has
            // no row in gr_ctu_xn, the row access throws and the empty catch leaves those fields
            // unchanged.
            int i = bang.Fi_TIM_ROW(dt, "so_id_ctu", b_so_id_ctu);
            try
            {
                DataRow r = dt.Rows[i];
                form.P_ROW_TEXT(this, r, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio");
            }
            catch { }
           
        }
        /// <summary>
        /// Replaces gr_lke with the items of the listing whose six-character code is given. The
        /// header lookup below searches for the field b_so_id_ctu, not for the argument, so it only
        /// succeeds when a caller has already set that field to the full id.
        /// </summary>
        private void CHUNG_TU_DEN(String b_so_id_ct)
        {
            String ma_dt = ma_dtac.SelectedValue.ToString();
            se.se_nsd b_nsd = se.Fse_KTRA();
            Object[] oPar = new Object[] { b_so_id_ct, ma_dt };
            String sql = "CPN_CTU_DEN_CT_830_1";
            // When the partner is the user's own unit (ma_dvi of the user record from
            // se.Fse_KTRA), the GD variant of the procedure is used. btn_xn_Click makes the same
            // choice.
            if (ma_dt == b_nsd.ma_dvi)
                sql = "CPN_CTU_GD_DEN_CT";

            DataTable dt = dbsql.Fdt_LKE(oPar, sql);
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            // tim lai bang ke

            DataTable dt1 = grid2.Fdt_GRID_BANG(gr_ctu_xn);
            int i = bang.Fi_TIM_ROW(dt1, "so_id_ctu", b_so_id_ctu);
            try
            {
                DataRow row_ctu = dt1.Rows[i];
                // so_id_ctu becomes read-only only after a matching header row is found. P_MOI
                // unlocks it again.
                form.P_ROW_TEXT(this, row_ctu, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio");
                // kh cho sua ma chung tu
                so_id_ctu.ReadOnly = true;
            }
            catch { }
        }

        /// <summary>
        /// Reads the active row of gr_ctu_xn, not of gr_ctu.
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
        /// Saves the confirmation. The steps are: prepare the gr_lke rows, check the date and the
        /// listing code, then call the procedure with the rows as XML. Any failed check stops the
        /// save before the database is touched.
        /// </summary>
        private void btn_xn_Click(object sender, EventArgs e)
        {
            // Saving is refused while the chk_lactuyen mode is on.
            if (chk_lactuyen.Checked)
            {
                MessageBox.Show("loi: che do tim lac tuyen");
                return;
            }
            se.se_nsd ma_nsd = se.Fse_KTRA();
            
            DataTable dtLke = grid2.Fdt_GRID_BANG(gr_lke);
            // kh xac nhan bo
            bang.P_BO_HANG(ref dtLke, "xac_nhan", "");
            bang.P_TENCOL_LOW(ref dtLke);
            // The table name is set before bang_xml turns the table into the string passed as the
            // first parameter.
            dtLke.TableName = "bp";
            // ngay_den = ngay ht
            if (dtLke.Rows.Count > 0)
            {
                for (int j = 0; j < dtLke.Rows.Count; j++)
                {
                    // A blank arrival date becomes today as yyyyMMdd. Any other value is converted
                    // from dd/MM/yyyy, and a failure aborts with the 1-based row number (for
                    // example, the third row reports "stt 3").
                    if (dtLke.Rows[j]["ngay_den"].ToString() == "")
                        dtLke.Rows[j]["ngay_den"] = DateTime.Now.ToString("yyyyMMdd");
                    else
                    {
                        try
                        {
                            dtLke.Rows[j]["ngay_den"] = chuyen.CNG_SO(dtLke.Rows[j]["ngay_den"].ToString());
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Lỗi: Ngày đến theo định dạng dd/MM/yyyy stt " + (j + 1).ToString());
                            return;
                        }
                    }

                    // A blank arrival time is filled with the current HH:mm.
                    if (dtLke.Rows[j]["gio_den"].ToString() == "")
                        dtLke.Rows[j]["gio_den"] = DateTime.Now.ToString("HH:mm");
                }
            }
            String sbpp = bang.bang_xml(dtLke);
            
            int ngay_nh = chuyen.CNG_SO(ngay_ht.Text);
            // A converted receive date of 30000101 is rejected.
            if (ngay_nh == 30000101)
            {
                MessageBox.Show("Lỗi: ngày nhận");
                return;
            }
            // A listing must be loaded or typed, so the code must be exactly six characters long.
            if (so_id_ctu.Text.Length != 6)
            {
                MessageBox.Show("Lỗi: Chưa xác định bảng kê đến");
                return;
            }
            

            // The parameter order (XML, date, partner, code, name, tui_so value, time) must match
            // what the chosen procedure expects.
            Object[] pro_bpp = new Object[] { sbpp, ngay_nh , chuyen.OBJ_S(ma_dtac.SelectedValue), so_id_ctu.Text, ten_ctu.Text, chuyen.OBJ_S(tui_so.Value), gio.Text};
            try
            {
                String sql = "CPN_KT_XN_BP_DEN_830";
                if (ma_nsd.ma_dvi == ma_dtac.SelectedValue.ToString()) // giao dich  thanh ly
                    sql = "CPN_KT_XN_BP_GD_DEN";

                // Only on success is gr_ctu_xn reloaded and gr_lke emptied. If the call fails, the
                // message is shown and the grid keeps its rows.
                dbsql.P_GOIHAM(pro_bpp, sql);
                P_LKE_XN();
                ultraDataSource1.Rows.Clear();
                MessageBox.Show("Xác nhận số liệu đến thành công");
            }
            catch (SqlException se)
            {
                MessageBox.Show("loi: " + se.Message);
            }
            catch (Exception ea)
            {
                MessageBox.Show("loi: " + ea.Message);
            }
        }

        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter loads the outstanding items through P_LKE.
            if (e.KeyCode == Keys.Return)
            {
                P_LKE();
            }
        }

       

        /// <summary>
        /// Resets the form and reloads the listing grid.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            P_MOI();
            P_LKE_XN();
        }

       

        /// <summary>
        /// Does the same as gr_ctu_ClickCell but swallows failures, such as a click with no active
        /// row or a short id.
        /// </summary>
        private void gr_ctu_xn_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            try
            {
                b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu);

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// btnchon and btn_bo each rebuild gr_lke from its current rows after one bang operation on
        /// xac_nhan, then return focus to the grid.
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
        /// Deletes the whole listing after a Yes confirmation. It passes b_so_id_ctu, which is "0"
        /// after P_MOI.
        /// </summary>
        private void ultraButton3_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                Object[] pro_xoa_ct = new Object[] { b_so_id_ctu };
                try
                {
                    dbsql.P_GOIHAM(pro_xoa_ct, "CPN_XN_DEN_XOA");
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    btn_moi.Focus();
                    P_LKE_XN();
                }
                catch (SqlException se)
                {
                    MessageBox.Show("loi: " + se.Message);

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
        /// Returns the form to an empty state: no listing id, an editable code field, an empty
        /// grid, and focus in the scanner box.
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

            // Clicking an xac_nhan cell toggles it between "" and "X". Any other value, such as
            // the column default "False", is left as it is.
            if (gr_lke.ActiveCell != null)
            {
                int row = grid2.Fi_TIM_ROW(gr_lke);
                String ten_cot = gr_lke.ActiveCell.Column.Key;
                if (ten_cot == "xac_nhan")
                {
                    if (gr_lke.Rows[row].Cells["xac_nhan"].Value.ToString() == "")
                        gr_lke.Rows[row].Cells["xac_nhan"].Value = "X";
                    else if (gr_lke.Rows[row].Cells["xac_nhan"].Value.ToString() == "X")
                        gr_lke.Rows[row].Cells["xac_nhan"].Value = "";
                }
            }
        }

        /// <summary>
        /// The date is reloaded both on Leave and on every TextChanged, so each edit to ngay_ht
        /// requeries the listing grid.
        /// </summary>
        private void ngay_ht_Leave(object sender, EventArgs e)
        {
            P_LKE_XN();
        }

        private void ma_dtac_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter processes the scanned bill, clears the box, and raises the flag so that
            // so_hieu_Leave keeps focus here. Any other key lowers the flag.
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
        /// Handles one scanned bill in order. A bill already in gr_ctu is simply marked. An unknown
        /// bill is reported. With no listing loaded, the bill's own listing is adopted and loaded.
        /// A bill from another listing is refused. Otherwise the bill's rows are fetched, or, in
        /// chk_lactuyen mode, the form jumps to the bill's listing and date.
        /// </summary>
        private void BILL_CT()
        {
            // The TextBox does no casing of its own, so the code is upper-cased before searching.
            String ma_bill = so_hieu.Text.ToUpper();
            int iRow = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", ma_bill);
            if (iRow >= 0)
            {
                gr_lke.Rows[iRow].Cells["so_hieu"].Activate();
                gr_lke.Rows[iRow].Cells["xac_nhan"].Value = "X";
                return;
            }

            // kt da xac nhan
            String ma_dt = ma_dtac.SelectedValue.ToString();

            Object[] oPar = new Object[] { ma_bill,ma_dt };

            DataTable dt = dbsql.Fdt_LKE(oPar, "CPN_SO_HIEU_DEN_CTU");
            if (dt.Rows.Count == 0)
            {

                MessageBox.Show("loi: Bill khong ton tai :loi");
                so_hieu.Focus();
                return;
            }


            // lay bill
            String b_so_id = dt.Rows[0]["so_id"].ToString();
            // This local shadows the field. The field is set through this.b_so_id_ctu only when a
            // listing is adopted.
            String b_so_id_ctu = dt.Rows[0]["so_id_ctu"].ToString();
            if (so_id_ctu.Text == "0" || so_id_ctu.Text == "")
            {
                so_id_ctu.Text = b_so_id_ctu.Substring(8, 6);
                ten_ctu.Text = dt.Rows[0]["ten_ctu"].ToString();
                this.b_so_id_ctu = b_so_id_ctu;

                so_id_ctu.ReadOnly = true;
                // LOAD CHUNG TU
                CHUNG_TU_DEN(so_id_ctu.Text);
                iRow = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", ma_bill);
                if (iRow >= 0)
                {
                    gr_lke.Rows[iRow].Cells["so_hieu"].Activate();
                    gr_lke.Rows[iRow].Cells["xac_nhan"].Value = "X";
                    return;
                }
            }
            // Compares the loaded six-character code with characters 8 to 13 of the bill's listing
            // id.
            if ((so_id_ctu.Text != "0" || so_id_ctu.Text != "") && so_id_ctu.Text != b_so_id_ctu.Substring(8, 6))
            {
                MessageBox.Show("Loi: Bill "+ma_bill+" khác bảng kê đến");
                return;
            }
            Object[] pro = new Object[] { b_so_id, ma_dt };
            DataTable dtUp = new DataTable();
            // kiem tra bill chua khai thac
            if (!chk_lactuyen.Checked)
            {
                // When no rows come back, the bill is reported as already processed and gr_lke is
                // left as it is.
                dtUp = dbsql.Fdt_LKE(pro, "CPN_BILL_DEN_CT");
                if (dtUp.Rows.Count > 0)
                {
                    bang.bang_ultra(ref ultraDataSource1, dtUp, 1);
                    gr_lke.DataSource = ultraDataSource1;
                }
                else
                {
                    MessageBox.Show("Loi: Bill " + ma_bill + " đã khai thác");
                }

            }
            else
            {
                dtUp = dbsql.Fdt_LKE(pro, "CPN_BILL_DI_TIM");
                b_so_id_ctu = dtUp.Rows[0]["so_id_ctu"].ToString();
                String b_ngay_ht = dtUp.Rows[0]["ngay_ht"].ToString();
                // Setting ngay_ht raises TextChanged, which reloads gr_ctu_xn for the bill's date
                // before CHUYEN_HANG searches it for the header row.
                ngay_ht.Text = chuyen.CSO_CNG(b_ngay_ht);
                CHUYEN_HANG(b_so_id_ctu);
                int i = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text);
                gr_lke.Rows[i].Activate();
            }
        }

        private void so_hieu_Leave(object sender, EventArgs e)
        {
            // Puts focus back after an Enter, so consecutive scans stay in this box.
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
                ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHMMss");
        }

        private void ngay_ht_TextChanged(object sender, EventArgs e)
        {
            P_LKE_XN();
        }

        /// <summary>
        /// Enter loads the items for the typed code, and errors are swallowed. The header fields
        /// fill only if b_so_id_ctu already holds the matching full id.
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

        private void btn_excel_Click(object sender, EventArgs e)
        {
            // Exports to Excel ("E") with the extended column layout (1) for the code currently in
            // so_id_ctu.
            bd3_doitac("E", 1, so_id_ctu.Text);
        }
        /// <summary>
        /// Builds a DataSet with a detail table "BK" and a one-row header table "CH", then writes
        /// Excel when b_kieu_in is "E" or opens a BC_KT form otherwise. The extra columns depend on
        /// the user's unit code and on b_so_cot.
        /// </summary>
        private void bd3_doitac(String b_kieu_in, int b_so_cot, String b_so_bke)
        {
            se.se_nsd ma_nsd = se.Fse_KTRA();

            DataSet dsin = new DataSet();
            DataSet dtin = new DataSet();
            DataTable dt1 = new DataTable(); DataTable dt2 = new DataTable();
            
            String ma_dt = ma_dtac.SelectedValue.ToString();
            Object[] pro_in = new Object[] { so_id_ctu.Text, ma_dt };



            try
            {
                String sql = "CPN_CTU_DEN_CT";
                // Units 650 and 651 read from the _excel procedure, whose rows include the ttdn
                // and dvu columns used below.
                if (ma_nsd.ma_dvi == "650" || ma_nsd.ma_dvi == "651")
                    sql = "CPN_CTU_DEN_CT_excel";
                dtin = dbsql.Fds_LKE(pro_in, sql);
                dt1 = dtin.Tables[0];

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
            // Cells are filled by position, so the order of these columns fixes the indexes used
            // in the loop. The ma_kh column receives ten_kh.
            DataTable dt3 = new DataTable();
            dt3.Columns.Add("stt", typeof(String));
            dt3.Columns.Add("so_hieu", typeof(String));
            dt3.Columns.Add("ma_kh", typeof(String));
            dt3.Columns.Add("kluong", typeof(String));
            dt3.Columns.Add("tinh", typeof(String));
            dt3.Columns.Add("ghi_chu", typeof(String));

            if ((ma_nsd.ma_dvi == "200" || ma_nsd.ma_dvi == "141" || ma_nsd.ma_dvi == "148" || ma_nsd.ma_dvi == "142" || ma_nsd.ma_dvi == "210" || ma_nsd.ma_dvi == "230" || ma_nsd.ma_dvi == "250" || ma_nsd.ma_dvi == "251" || ma_nsd.ma_dvi == "252" ||
            ma_nsd.ma_dvi == "253" || ma_nsd.ma_dvi == "254" || ma_nsd.ma_dvi == "255"|| ma_nsd.ma_dvi=="530"|| ma_nsd.ma_dvi=="531" || ma_nsd.ma_dvi == "630" || ma_nsd.ma_dvi=="631") & b_so_cot == 1)
            {
                dt3.Columns.Add("bill_dtac", typeof(String));
                dt3.Columns.Add("dchi", typeof(String));
            }
            if ((ma_nsd.ma_dvi == "650" || ma_nsd.ma_dvi == "651") & b_so_cot == 1)
            {
                dt3.Columns.Add("bill_dtac", typeof(String));
                dt3.Columns.Add("dchi", typeof(String));
                dt3.Columns.Add("ttdn", typeof(int));
                dt3.Columns.Add("dvu", typeof(String));
            }
            
            int dem = dt1.Rows.Count;
            for (int i = 0; i < dem; i++)
            {
                DataRow dr = dt3.NewRow();
                // The stt value counts from 1: the third source row gets 3.
                dr[0] = i + 1;
                dr[1] = dt1.Rows[i]["so_hieu"].ToString();
                dr[2] = dt1.Rows[i]["ten_kh"].ToString();
                dr[3] = dt1.Rows[i]["kluong"].ToString();
                dr[4] = dt1.Rows[i]["tinh"].ToString();
                dr[5] = dt1.Rows[i]["ghi_chu"].ToString();

                if ((ma_nsd.ma_dvi == "200" || ma_nsd.ma_dvi=="210" || ma_nsd.ma_dvi=="230"  || ma_nsd.ma_dvi == "141" || ma_nsd.ma_dvi == "148" || ma_nsd.ma_dvi == "142" || ma_nsd.ma_dvi == "250" || ma_nsd.ma_dvi=="251" || ma_nsd.ma_dvi == "252" 
                    || ma_nsd.ma_dvi == "253" || ma_nsd.ma_dvi == "254" || ma_nsd.ma_dvi == "255" || ma_nsd.ma_dvi == "531" || ma_nsd.ma_dvi == "530" || ma_nsd.ma_dvi=="630" || ma_nsd.ma_dvi=="631"))
                {
                    dr[6] = dt1.Rows[i]["bill_dtac"].ToString();
                    dr[7] = dt1.Rows[i]["dchi"].ToString();
                }
                if (ma_nsd.ma_dvi == "650" || ma_nsd.ma_dvi == "651")
                {
                    dr[6] = dt1.Rows[i]["bill_dtac"].ToString();
                    dr[7] = dt1.Rows[i]["dchi"].ToString();
                    dr[8] = dt1.Rows[i]["ttdn"].ToString();
                    dr[9] = dt1.Rows[i]["dvu"].ToString();
                }
                dt3.Rows.Add(dr);
                dt3.AcceptChanges();
            }
            // Unit 560 exports the source rows themselves, with column 0 renumbered, instead of
            // the rebuilt table.
            if (ma_nsd.ma_dvi == "560")
            {
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    dt1.Rows[i][0] = (i + 1).ToString();
                }
                dt2 = dt1.Copy();
            }
            else
                dt2 = dt3.Copy();
 
            dt2.TableName = "BK";
            dsin.Tables.Add(dt2);
            String dtac = ma_dtac.Text;
            DataTable dtchung = new DataTable();
            dtchung.TableName = "CH";
            dtchung.Columns.Add("tinh", typeof(String));
            dtchung.Columns.Add("tong", typeof(String));
            dtchung.Columns.Add("ngay_ht", typeof(String));
            dtchung.Columns.Add("ten_dvi", typeof(String));
            dtchung.Columns.Add("ten_bc", typeof(String));
            // For units 200 and 210, the nv_phat and dtac columns are added but never filled.
            if (ma_nsd.ma_dvi == "200" || ma_nsd.ma_dvi=="210")
            {
                dtchung.Columns.Add("nv_phat", typeof(String));
                dtchung.Columns.Add("dtac", typeof(String));
            }
                
            // These five columns sit at positions 5 to 9 and are filled by the block below under
            // the same unit and b_so_cot condition.
            if ((ma_nsd.ma_dvi == "560" || ma_nsd.ma_dvi == "141" || ma_nsd.ma_dvi == "230" || ma_nsd.ma_dvi == "142" || ma_nsd.ma_dvi == "148" || ma_nsd.ma_dvi == "251" || ma_nsd.ma_dvi == "250" || ma_nsd.ma_dvi=="252" 
                || ma_nsd.ma_dvi == "253" || ma_nsd.ma_dvi == "254"|| ma_nsd.ma_dvi == "255"|| ma_nsd.ma_dvi=="530"|| ma_nsd.ma_dvi=="531" || ma_nsd.ma_dvi=="630" || ma_nsd.ma_dvi=="631" || ma_nsd.ma_dvi=="650"
                || ma_nsd.ma_dvi == "651") & b_so_cot == 1)
            {
                dtchung.Columns.Add("so_bke", typeof(String));
                dtchung.Columns.Add("tong_kl", typeof(String));
                dtchung.Columns.Add("tong_sl", typeof(String));
                dtchung.Columns.Add("dtac", typeof(String));
                dtchung.Columns.Add("barcode", typeof(String));
            }
                
            // Exactly one header row: the partner's display text, the row count, the date, and the
            // unit name come first.
            dtchung.Rows.Add();
            dtchung.Rows[0][0] = dtac;
            dtchung.Rows[0][1] = dt1.Rows.Count;
            dtchung.Rows[0][2] = ngay_ht.Text;
            dtchung.Rows[0][3] = ma_nsd.ten_dvi;
            dtchung.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            if ((ma_nsd.ma_dvi == "560" || ma_nsd.ma_dvi == "141" || ma_nsd.ma_dvi == "230" || ma_nsd.ma_dvi == "142" || ma_nsd.ma_dvi == "148" || ma_nsd.ma_dvi == "251" || ma_nsd.ma_dvi == "250" || ma_nsd.ma_dvi == "252" 
                || ma_nsd.ma_dvi == "253" || ma_nsd.ma_dvi == "254" || ma_nsd.ma_dvi == "255"|| ma_nsd.ma_dvi=="530"|| ma_nsd.ma_dvi== "531" || ma_nsd.ma_dvi == "630" || ma_nsd.ma_dvi=="631" || ma_nsd.ma_dvi=="650"
                || ma_nsd.ma_dvi == "651") & b_so_cot == 1)
            {
                dtchung.Rows[0][5] = b_so_bke;
                // Weight total, item count, and the code wrapped in asterisks, so "000123" becomes
                // "*000123*".
                dtchung.Rows[0][6] = bang.Fn_TIM_TONG(dt1, "kluong");
                dtchung.Rows[0][7] = dt1.Rows.Count;
                dtchung.Rows[0][8] = dtac;
                dtchung.Rows[0][9] = "*" + b_so_bke + "*";
            }
               

            dsin.Tables.Add(dtchung);

            // The template name defaults to bd3_dtac. A PBP_KIEU_BC lookup may replace it, using
            // key BD3_DTAC_DEN for units 250 to 255 and BD3_DTAC otherwise, and a failed lookup
            // keeps the default.
            String ten_bc = "bd3_dtac";
            try
            {
                if (ma_nsd.ma_dvi == "250" || ma_nsd.ma_dvi == "251" || ma_nsd.ma_dvi == "252" || ma_nsd.ma_dvi == "253" || ma_nsd.ma_dvi == "254" || ma_nsd.ma_dvi=="255")
                {
                    DataTable dt11 = dbsql.Fdt_LKE("BD3_DTAC_DEN", "PBP_KIEU_BC");
                    ten_bc = dt11.Rows[0]["ten_bc"].ToString();
                }
                else
                {
                    DataTable dt11 = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                    ten_bc = dt11.Rows[0]["ten_bc"].ToString();
                }
            }
            catch { }

            String ten_out = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // The column count and width come from the ten_db and ten_dbo fields of the
                    // user record. If either fails to parse, the values already set stay; when the
                    // first fails, both remain 0.
                    float so_cot = 0, col_width = 0;
                    try
                    {
                        so_cot = float.Parse(ma_nsd.ten_db);
                        col_width = float.Parse(ma_nsd.ten_dbo);
                    }
                    catch { }

                    // Passes the .xml template name, the output/ folder, and ten_out by reference.
                    c_excelmau.InputExcel(dsin, ten_bc + ".xml", @"output/", ref ten_out, ma_nsd.ten_sv,
                        so_cot, col_width, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Any print kind other than "E" opens the .rpt template with the same DataSet in a
                // BC_KT form.
                BC_KT f2 = new BC_KT(dsin, ten_bc + ".rpt", "");
                f2.Show();
            }
        }
    }
}
