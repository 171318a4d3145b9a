/*
 * Runs a dispatch screen for vouchers and their parcel lines. It fills checked-combo filters for
 * districts and wards from the checked provinces, fills a product-type list, and lists confirmed
 * vouchers for a date and request type. Clicking a voucher loads its lines into gr_lke and its
 * header into the form controls. The user marks lines with "X", and the confirm button sends the
 * grid as XML, with the header values, to a stored procedure. The field b_so_id_ctu holds the
 * current voucher id through load, confirm and delete, and P_MOI sets it to "0". Get_xaphuong
 * reads ddl_huyen's checked rows, so it only sees districts after Get_quanhuyen has run and the
 * user has checked some.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Data.SqlClient;
using Cthuvien;
using se_nsd = Cthuvien.se.se_nsd;
namespace transporter.Forms.KT
{
    public partial class dieu_phoi_239 : fnhap
    {
        /// <summary>
        /// Collects the checked province codes as a comma-terminated list: provinces "01" and "79"
        /// give "01,79,", and none gives "". Any exception in the loop is swallowed, so a failure
        /// partway leaves a partial list, which is still sent to VTAI_MA_HUYEN_XEM_206.
        /// </summary>
        void Get_quanhuyen()
        {
            String b_ma_tinh = "";
            DataTable dt;
            try { foreach (UltraGridRow r in tinh_phat.CheckedRows) { b_ma_tinh += r.Cells["ma_tinh"].Value.ToString() + ","; } }
            catch { }
            dt = new DataTable(); dt.Rows.Clear();
            dt = dbsql.Fdt_LKE(new object[] { b_ma_tinh }, "VTAI_MA_HUYEN_XEM_206");
            // Inserts a row at position 0 with code "0" and text "Chọn tất", ahead of the rows
            // from the query, as the first two columns.
            bang.P_THEM_HANG(ref dt, new object[] { "0", "Chọn tất" }, 0);
            dt.AcceptChanges();
            // When the table has no rows, ddl_huyen keeps whatever list and settings it had
            // before.
            if (dt.Rows.Count > 0)
            {
                ddl_huyen.DataSource = dt;
                ddl_huyen.DisplayMember = "ten";
                ddl_huyen.ValueMember = "ma";

                // Removing unbound columns first means repeated calls replace the "Selected"
                // checkbox column instead of adding another one each time.
                ddl_huyen.DisplayLayout.Bands[0].Columns.ClearUnbound();
                UltraGridColumn col2 = ddl_huyen.DisplayLayout.Bands[0].Columns.Add();
                // An exception from setting the key is ignored, so the rest of the checkbox setup
                // still runs.
                try { col2.Key = "Selected"; }
                catch { }
                col2.Header.Caption = string.Empty;
                col2.Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.Always;
                col2.DataType = typeof(bool);
                col2.Header.VisiblePosition = 0;
                // Check state lives in the unbound bool column, the editor value is the set of
                // checked items, and the displayed text joins them with " / ".
                ddl_huyen.CheckedListSettings.CheckStateMember = "Selected";
                ddl_huyen.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
                ddl_huyen.CheckedListSettings.ListSeparator = " / ";
                // With ItemCheckArea.Item, clicking anywhere on an item toggles its check, not
                // only the box.
                ddl_huyen.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
                ddl_huyen.DisplayMember = "ten";
                ddl_huyen.ValueMember = "ma";
            }
        }
        /// <summary>
        /// Sends both the checked province codes and the checked district codes, each in the same
        /// trailing-comma form, to the ward query. With nothing checked, both arguments are "".
        /// </summary>
        void Get_xaphuong()
        {
            String b_ma_tinh = "";
            try { foreach (UltraGridRow r in tinh_phat.CheckedRows) { b_ma_tinh += r.Cells["ma_tinh"].Value.ToString() + ","; } }
            catch { }
            String b_ma_huyen = "";
            try { foreach (UltraGridRow r in ddl_huyen.CheckedRows) { b_ma_huyen += r.Cells["ma"].Value.ToString() + ","; } }
            catch { }
            DataTable dt = dbsql.Fdt_LKE(new object[] { b_ma_tinh, b_ma_huyen }, "VTAI_MA_CALRALIX_XA_XEM_206");
            bang.P_THEM_HANG(ref dt, new object[] { "0", "Chọn tất" }, 0);
            bang.P_BO_COT(ref dt, new string[] { "ma" });
            dt.AcceptChanges();
            ddl_xa.DataSource = dt;
            // Both DisplayMember and ValueMember are "ten", so checked wards are identified by
            // their name text, not by a code.
            ddl_xa.DisplayMember = "ten";
            ddl_xa.ValueMember = "ten";
            ddl_xa.DisplayLayout.Bands[0].Columns.ClearUnbound();
            UltraGridColumn col2 = ddl_xa.DisplayLayout.Bands[0].Columns.Add();
            try { col2.Key = "Selected"; }
            catch { }
            col2.Header.Caption = string.Empty;
            col2.Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.Always;
            col2.DataType = typeof(bool);
            col2.Header.VisiblePosition = 0;
            ddl_xa.CheckedListSettings.CheckStateMember = "Selected";
            ddl_xa.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
            ddl_xa.CheckedListSettings.ListSeparator = " / ";
            ddl_xa.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
            ddl_xa.DisplayMember = "ten";
            ddl_xa.ValueMember = "ten";
        }
        /// <summary>
        /// Builds the product-type list locally: the "Chọn tất" row with code "0" comes first, then
        /// the ma/ten of each row from CPN_MA_LOAI_SP_XEM, converted to strings. If the query
        /// returns no rows, the list holds only the select-all row.
        /// </summary>
        protected void Get_BP()
        {
            DataTable dt_th = new DataTable();
            dt_th.Columns.Add("ma", typeof(string));
            dt_th.Columns.Add("ten", typeof(string));
            DataRow nrow = dt_th.NewRow(); nrow[0] = "0"; nrow[1] = "Chọn tất"; dt_th.Rows.Add(nrow);

            DataTable dtb = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            if (dtb.Rows.Count > 0)
            {
                for (int b = 0; b < dtb.Rows.Count; b++)
                {
                    nrow = dt_th.NewRow();
                    nrow[0] = dtb.Rows[b]["ma"].ToString(); nrow[1] = dtb.Rows[b]["ten"].ToString();
                    dt_th.Rows.Add(nrow);
                }
            }
            loai_bp.DataSource = dt_th; loai_bp.DisplayMember = "ten"; loai_bp.ValueMember = "ma";
        }
        /// <summary>
        /// Returns the CPN_BEST_BP result for the given id, or null if the call throws, so callers
        /// must handle null.
        /// </summary>
        DataTable P_BILL_GOC(string b_so_id)
        {
            DataTable dt_b = null;
            try
            {
                dt_b = dbsql.Fdt_LKE(new object[] { b_so_id }, "CPN_BEST_BP");

            }
            catch { }
            return dt_b;

        }
        /// <summary>
        /// Maps loai_tp.SelectedIndex to the request code: 1, 2 and 3 pass through as "1", "2" and
        /// "3". Index 0, -1 (nothing selected) or anything above 3 gives "0", and so does an
        /// exception reading the index.
        /// </summary>
        void P_LKE_XN()
        {
            String b_ngay_ht = chuyen.CNG_CSO(ngay_ht.Text);
            int b_loai_tp = 0;
            String b_ma_yc = "0";
            try { b_loai_tp = loai_tp.SelectedIndex; }
            catch { }
            if (b_loai_tp == 1)
            {
                b_ma_yc = "1";
            }
            else if (b_loai_tp == 2)
            {
                b_ma_yc = "2";
            }
            else if (b_loai_tp == 3)
            {
                b_ma_yc = "3";
            }
            else
            {
                b_ma_yc = "0";
            }
            DataTable dt_ctu = dbsql.Fdt_LKE(new object[] { b_ngay_ht, b_ma_yc }, "CPN_BP_DI_XN_LKE_DPHOI_206");
            bang.bang_ultra_all(ref ultraDataSource3, dt_ctu, 0); gr_ctu_xn.DataSource = ultraDataSource3;
            // Rows whose ma_tke is anything but "0" are painted green and the rest white. White is
            // set explicitly so a row never keeps a green colour from an earlier listing.
            for (int i = 0; i <= gr_ctu_xn.Rows.Count - 1; i++)
            {
                if (gr_ctu_xn.Rows[i].Cells["ma_tke"].Value.ToString() != "0")
                {
                    gr_ctu_xn.DisplayLayout.Rows[i].CellAppearance.BackColor = System.Drawing.Color.Green;
                }
                else
                {
                    gr_ctu_xn.DisplayLayout.Rows[i].CellAppearance.BackColor = System.Drawing.Color.White;
                }
            }
        }
        /// <summary>
        /// Loads the lines of voucher b_so_id_ct from CPN_CTU_DI_CUOC_PHAT_XN_DPHOI_206 into gr_lke
        /// and stores the id in b_so_id_ctu. It then finds the same voucher in gr_ctu_xn to fill
        /// the header controls by column name, and finishes with CT_XEM.
        /// </summary>
        void CHUYEN_HANG(string b_so_id_ct)
        {
            se_nsd NSD = se.Fse_KTRA();

            // tinh and kluong are locked before each load, and gr_lke_ClickCell unlocks them only
            // for certain rows and user units.
            gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.NoEdit;
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.NoEdit;
            b_so_id_ctu = b_so_id_ct;
            object[] ngay = { b_so_id_ctu };
            string sql = "CPN_CTU_DI_CUOC_PHAT_XN_DPHOI_206";
            DataTable dt = dbsql.Fdt_LKE(ngay, sql);
            bang.P_BO_COT(ref dt, "ten_nnhan");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;

            String b_ten_tinh = "";
            try { b_ten_tinh = gr_lke.Rows[0].Cells["tinh"].Text; }
            catch { }
            // Only the first line's province text is tested: exactly two characters switch
            // cuoc_phat and cuoc_bs to the format "###.###.###.##". An empty grid leaves "" and
            // the formats unchanged.
            if (b_ten_tinh.Length == 2)
            {
                string sformat = "###.###.###";
                sformat += ".##";

                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = sformat;
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = sformat;
            }
            DataTable dt_ctu = grid2.Fdt_GRID_BANG(this.gr_ctu_xn);
            int row_i = bang.Fi_TIM_ROW(dt_ctu, "so_id_ctu", b_so_id_ctu);
            // If the lookup yields an index outside the table, the indexing throws and the catch
            // leaves the header controls as they were.
            try
            {
                DataRow item = dt_ctu.Rows[row_i];
                form.P_ROW_TEXT(this, item, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio,ngay_dk_den,kluong_bke,knoi,phi_kn,vung_phat");
                // Shows characters 9 to 14 of the id: "12345678654321" displays "654321". An id
                // shorter than 14 characters throws here and the catch skips it.
                so_id_ctu.Text = b_so_id_ct.Substring(8, 6);
            }
            catch { }
            this.CT_XEM();
        }
        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {
            // Reads the id from gr_ctu_xn's active row, not from the clicked sender, then reloads
            // through CHUYEN_HANG.
            b_so_id_ctu = this.gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            CHUYEN_HANG(b_so_id_ctu);

        }
        /// <summary>
        /// Unlike CHUYEN_HANG, this sends only the six-character short id, plus the unit and
        /// partner, to the _239 procedure. It expects a DataSet whose table 0 carries lai_xe and
        /// bien_xe and whose table 1 holds the lines. When table 0 is empty, gr_lke is not rebound
        /// and keeps its previous lines, but CT_XEM still runs.
        /// </summary>
        private void CHUYEN_HANG_MA_BAKE(string b_so_id_ct, string b_ma_dvi, string b_ma_dtac)
        {
            b_so_id_ctu = b_so_id_ct;
            se_nsd NSD = se.Fse_KTRA();
            // This Substring sits outside any try: an id shorter than 14 characters throws to the
            // caller, where gr_ctu_xn_ClickCell's catch swallows it.
            so_id_ctu.Text = b_so_id_ct.Substring(8, 6);
            gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.NoEdit;
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.NoEdit;
            object[] ngay = { so_id_ctu.Text, b_ma_dvi, b_ma_dtac };
            string sql = "CPN_CTU_DI_CUOC_PHAT_XN_DPHOI_239";
            DataSet ds = dbsql.Fds_LKE(ngay, sql);
            DataTable dt_th = ds.Tables[0];
            if (dt_th.Rows.Count > 0)
            {
                DataTable dt_ctu = grid2.Fdt_GRID_BANG(this.gr_ctu_xn);
                int row_i = bang.Fi_TIM_ROW(dt_ctu, "so_id_ctu", b_so_id_ctu);
                try
                {
                    DataRow item = dt_ctu.Rows[row_i];
                    form.P_ROW_TEXT(this, item, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio,ngay_dk_den,kluong_bke,knoi,phi_kn");
                    so_id_ctu.Text = b_so_id_ct.Substring(8, 6);
                      // The driver and plate come from the first header row only.
                      ddket_noi.Value = dt_th.Rows[0]["lai_xe"].ToString();
                      txtbienxe.Text = dt_th.Rows[0]["bien_xe"].ToString();
                }
                catch { }
                DataTable dt = ds.Tables[1];
                bang.bang_ultra(ref ultraDataSource1, dt);
                gr_lke.DataSource = ultraDataSource1;
                showTotalGrid();

            }
            this.CT_XEM();

        }

        private void ngay_kh_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Checks run in this order: route-search mode off, partner chosen, partner code found in
        /// the "ma" column of BP_MA_BCUOC_DT, date valid, voucher name filled, partner text
        /// non-empty. Each failure shows a message and returns before anything is written.
        /// </summary>
        private void btn_xn_Click(object sender, EventArgs e)
        {
            if (chk_lactuyen.Checked == true)
            {
                MessageBox.Show("loi: che do tim lac tuyen");
                return;
            }
            se_nsd NSD = se.Fse_KTRA();
            DataTable dt_bcuoc = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            if (ma_dtac.Value== null)
            {
                MessageBox.Show("loi:Chọn đối tác:loi");
                ma_dtac.Focus();
                return;
            }
            // "K" until the partner code matches a row, then "C" and the loop stops at the first
            // match.
            String b_chon = "K";
            for (int q = 0; q < dt_bcuoc.Rows.Count; q++)
            {
                if (ma_dtac.Value.ToString() == dt_bcuoc.Rows[q]["ma"].ToString()) { b_chon = "C"; break; }
            }
            if (b_chon == "K")
            {
                MessageBox.Show("loi:Sai mã đối tác:loi");
                ma_dtac.Focus();
                return;
            }
            // The grid lines are copied to a table, passed through P_TENCOL_LOW, named "bp" and
            // then serialized by bang_xml.
            DataTable dt = grid2.Fdt_GRID_BANG(this.gr_lke);
            bang.P_TENCOL_LOW(ref dt); dt.TableName = "bp";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // An empty huyen becomes "0". kluong is rounded to a whole number with
                // Math.Round's default to-even rule: "12.6" becomes 13 and "12.5" becomes 12. An
                // unparsable value is left as it was. stt is renumbered 1..n in grid order.
                if (dt.Rows[i]["huyen"].ToString() == "") { dt.Rows[i]["huyen"] = "0"; }
                try { dt.Rows[i]["kluong"] = int.Parse(Math.Round(double.Parse(dt.Rows[i]["kluong"].ToString()), 0).ToString()); }
                catch { }
                dt.Rows[i]["stt"] = i + 1;
            }
            string bd_bp = bang.bang_xml(dt);
            int b_ngay_ht = chuyen.CNG_SO(ngay_ht.Text);
            int b_ngay_dk_den = chuyen.CNG_SO(ngay_dk_den.Text);
            if (b_ngay_ht == 30000101) { MessageBox.Show("Lỗi: ngày nhận"); return; }

            string b_ten_ctu = this.ten_ctu.Text.ToString(); if (b_ten_ctu == "") { MessageBox.Show("Lỗi: Nhập tên bảng kê: Lỗi"); this.ten_ctu.Focus(); return; }
            string b_ma_dtac = ma_dtac.Value.ToString(); if (b_ma_dtac == "") { MessageBox.Show("Lỗi: chưa chưa chọn đối tác phát: Lỗi"); this.ma_dtac.Focus(); return; }
            // kluong_bke falls back to 0 and lai_xe to "" when the control value is missing or
            // cannot be parsed. hoan is 1 only when chkhoan is checked.
            int kluong_bke = 0;
            try { kluong_bke = int.Parse(this.kluong_bke.Value.ToString()); }
            catch { }
            string lai_xe = "";
            try
            {
                lai_xe = ddket_noi.Value.ToString();
            }
            catch { }
            string bien_xe = this.txtbienxe.Text.ToString();
            int hoan = 0;
            if (chkhoan.Checked == true)
            {
                hoan = 1;
            }
            // The array order must match the procedure's parameters. b_so_id_ctu is sent as it
            // stands, which is "0" after P_MOI.
            object[] ngay = { bd_bp, b_ngay_ht, b_ma_dtac, b_so_id_ctu, ten_ctu.Text, chuyen.OBJ_S(tui_so.Value),
                gio.Text,b_ngay_dk_den,kluong_bke,lai_xe,bien_xe,hoan};
            try
            {
                string sql = "CPN_KT_XN_BP_CUOC_DI_DP_239";
                // On success the confirmed list is reloaded, the lines are cleared and P_MOI
                // resets the form. On failure the message is shown and all state is kept, so the
                // user can retry.
                dbsql.P_GOIHAM(ngay, sql);
                P_LKE_XN();
                ultraDataSource1.Rows.Clear();

                MessageBox.Show("Xác nhận điều phối thành công"); P_MOI();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                System.Windows.Forms.MessageBox.Show("loi: " + ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("loi: " + ex.Message);
            }
        }

        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                P_LKE();
            }
        }

        /// <summary>
        /// Resets the form first, then reloads the confirmed list for the current date and type.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            P_MOI();
            P_LKE_XN();
        }




        /// <summary>
        /// Takes the id, source unit, partner and hoan flag from the active voucher row. Hoan "1"
        /// forces chkhoan checked and locked; any other value leaves it unchecked and enabled. Any
        /// exception, including one from CHUYEN_HANG_MA_BAKE, is silently ignored.
        /// </summary>
        private void gr_ctu_xn_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                b_so_id_ctu = this.gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                string ma_dvi_goc = this.gr_ctu_xn.ActiveRow.Cells["dvi_goc"].Value.ToString().Trim();
                string ma_dtac = this.gr_ctu_xn.ActiveRow.Cells["ma_dtac"].Value.ToString().Trim();
                string hoan = this.gr_ctu_xn.ActiveRow.Cells["hoan"].Value.ToString().Trim();
                if (hoan == "1")
                {
                    chkhoan.Checked = true;
                    chkhoan.Enabled = false;
                }
                else
                {
                    chkhoan.Checked = false;
                    chkhoan.Enabled = true;
                }
                this.CHUYEN_HANG_MA_BAKE(this.b_so_id_ctu, ma_dvi_goc, ma_dtac);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rebuilds the grid from its own rows after bang.P_DON on "xac_nhan", rebinding
        /// ultraDataSource1 so the grid shows the processed table.
        /// </summary>
        private void btnchon_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(this.gr_lke);
            bang.P_DON(ref dt, "xac_nhan");
            bang.bang_ultra(ref ultraDataSource1, dt);
            this.gr_lke.DataSource = ultraDataSource1;
            this.gr_lke.Focus();
        }

        private void btn_bo_Click(object sender, EventArgs e)
        {
            // Same round trip as btnchon_Click, but with bang.P_BO_HANG on "xac_nhan" with value
            // "X".
            DataTable dt = grid2.Fdt_GRID_BANG(this.gr_lke);
            bang.P_BO_HANG(ref dt, "xac_nhan", "X");
            bang.bang_ultra(ref ultraDataSource1, dt);
            this.gr_lke.DataSource = ultraDataSource1;
            this.gr_lke.Focus();
        }

        /// <summary>
        /// Deletes only after the user answers Yes, using the current b_so_id_ctu, then clears the
        /// lines, reloads the list and resets the form. Errors are shown and leave the form as it
        /// was.
        /// </summary>
        private void ultraButton3_Click(object sender, EventArgs e)
        {
            var q = MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo);
            if (q == DialogResult.Yes)
            {
                try
            {
                object[] p_arr = new object[] { b_so_id_ctu };

                dbsql.P_GOIHAM(p_arr, "CPN_XN_DPHOI_XOA");
                ultraDataSource1.Rows.Clear();
                gr_lke.DataSource = ultraDataSource1;
                btn_moi.Focus();
                P_LKE_XN();
                    this.P_MOI();
            }
                catch (SqlException ex)
                {
                    System.Windows.Forms.MessageBox.Show("loi: " + ex.Message);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("loi: " + ex.Message);
                }
            }
        }

        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
        }

        /// <summary>
        /// Sets the current voucher id to "0", clears the short id, voucher name and b_ma_kh_spx,
        /// unlocks chkhoan, runs CT_MOI, empties the lines and returns focus to the partner box.
        /// Confirm and delete both end here.
        /// </summary>
        void P_MOI()
        {
            b_so_id_ctu = "0";
            so_id_ctu.Text = ten_ctu.Text = "";

           b_ma_kh_spx = "";
            chkhoan.Checked = false;
            chkhoan.Enabled = true;
            this.CT_MOI();
            ultraDataSource1.Rows.Clear();
            gr_lke.DataSource = ultraDataSource1;
            ma_dtac.Focus();
        }

        /// <summary>
        /// For a line whose so_id is "0", users of units 530, 531, 532, 350, 351 or 360 may edit
        /// tinh and kluong. The unlock applies to the whole column until the next CHUYEN_HANG
        /// relocks it.
        /// </summary>
        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            b_enter = false;
            se_nsd NSD = se.Fse_KTRA();
            if (gr_lke.ActiveCell != null)
            {
                int row_i = grid2.Fi_TIM_ROW(gr_lke);
                if (gr_lke.Rows[row_i].Cells["so_id"].Text == "0" && (NSD.ma_dvi == "530" || NSD.ma_dvi == "531" || NSD.ma_dvi == "532"||NSD.ma_dvi=="350"||NSD.ma_dvi=="351" || NSD.ma_dvi == "360"))
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.AllowEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.AllowEdit;
                }
                string b_col = this.gr_lke.ActiveCell.Column.Key;
                // Clicking the xac_nhan cell toggles it between "" and "X"; any other value is
                // left as is.
                if (b_col == "xac_nhan")
                {
                    if (gr_lke.Rows[row_i].Cells["xac_nhan"].Value.ToString() == "")
                    {

                        gr_lke.Rows[row_i].Cells["xac_nhan"].Value = "X";
                    }
                    else if (gr_lke.Rows[row_i].Cells["xac_nhan"].Value.ToString() == "X")
                    {
                        gr_lke.Rows[row_i].Cells["xac_nhan"].Value = "";
                    }
                }
                DataTable dt = grid2.Fdt_GRID_BANG(this.gr_lke);
                // Totals are computed on the table after bang.P_BO_HANG with "xac_nhan" and "",
                // counting its rows and summing so_kien and kluong. A sum that fails to parse
                // stays 0.
                bang.P_BO_HANG(ref dt, "xac_nhan", "");
                if (dt.Rows.Count > 0)
                {
                    float sobill = float.Parse(dt.Rows.Count.ToString());
                    float kluong_bill = 0;
                    float kien_bill = 0;
                    try { kien_bill = float.Parse(bang.Fn_TIM_TONG(dt, "so_kien").ToString()); } catch { }
                    try { kluong_bill = float.Parse(bang.Fn_TIM_TONG(dt, "kluong").ToString()); } catch { }
                    // The "{0:0,0}" format shows at least two digits with group separators: 5
                    // shows "05", 0 shows "00", 1234.6 shows "1,235" under a culture that uses
                    // commas.
                    lbltong.Text = "Tổng " + string.Format("{0:0,0}", sobill) + " đơn được chọn - "
                        + string.Format("{0:0,0}", kien_bill) + " kiện - " + string.Format("{0:0,0}", kluong_bill) + " KG";
                    lbltong.Visible = true;

                }
                else
                {
                    lbltong.Text = "";
                    lbltong.Visible = false;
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
        /// The first checked option in this fixed order wins, and with none checked it returns "".
        /// The result is a gr_lke column key for so_hieu_KeyDown to jump into.
        /// </summary>
        String P_COT_SUA()
        {
            String col = "";
            if (ma_kh.Checked == true) { col = "ma_kh"; }
            else if (tinh.Checked == true) { col = "tinh"; }
            else if (huyen.Checked == true) { col = "huyen"; }
            else if (cod.Checked == true) { col = "cod"; }
            else if (kluong_phat.Checked == true) { col = "kluong_phat"; }
            else if (loai_bp_phat.Checked == true) { col = "loai_bp_phat"; }
            else if (dv_bs.Checked == true) { col = "dv_bs"; }
            else if (huyen.Checked == true) { col = "huyen"; }
            else if (cuoc_phat.Checked == true) { col = "cuoc_phat"; }
            else if (cuoc_bs.Checked == true) { col = "cuoc_bs"; }
            else if (bill_dtac.Checked == true) { col = "bill_dtac"; }
            else if (dchi.Checked == true) { col = "dchi"; }
            else if (ghi_chu.Checked == true) { col = "ghi_chu"; }
            return col;
        }
        /// <summary>
        /// Enter with text calls BILL_CT, then clears the box. A checked bill_dtac forces b_bstt to
        /// "C". With "K" the focus stays in the box for the next bill; otherwise the first line is
        /// activated and the column from P_COT_SUA enters edit mode. b_so_hieu_enter is "1" after
        /// any Enter and "0" after any other key.
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {

                if (so_hieu.Text.Trim() != "")
                {
                    BILL_CT();
                    so_hieu.Text = "";
                    if (bill_dtac.Checked == true) { b_bstt = "C"; }
                    if (b_bstt == "K")
                    {
                        so_hieu.Focus();
                        b_so_hieu_enter = "1";
                    }
                    else
                    {
                        b_so_hieu_enter = "1";
                        // This needs gr_lke to hold at least one row after BILL_CT.
                        gr_lke.Rows[0].Activate();
                        string col = P_COT_SUA();
                        if (col != "")
                        {

                            gr_lke.ActiveRow.Cells[col].Activate();

                            gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode); ;
                        }
                        else
                        {
                            so_hieu.Focus();
                        }



                    }

                }
                else
                {
                    // Enter on an empty box only shows the message and keeps focus there.
                    System.Windows.Forms.MessageBox.Show("loi:Chon tuyen phat truoc khi nhap bill:loi");
                    b_so_hieu_enter = "1"; so_hieu.Focus();
                }

            }
            else
            {
                b_so_hieu_enter = "0";
            }

        }






    }
}
