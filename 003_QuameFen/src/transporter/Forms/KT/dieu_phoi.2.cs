/*
 * Runs the courier dispatch screen. The manifest list (gr_ctu_xn) is reloaded by P_LKE_XN from the
 * date and carrier type. Clicking a manifest calls CHUYEN_HANG_MA_BAKE, which fills the header
 * fields and the parcel grid (gr_lke) and stores the manifest id in b_so_id_ctu. Clicking parcel
 * cells toggles their "X" mark and refreshes the running totals. btn_xn_Click sends the rows to
 * CPN_KT_XN_BP_CUOC_DI_DP, and ultraButton3_Click sends CPN_XN_DPHOI_XOA; both act on b_so_id_ctu
 * and end with P_MOI, which resets that id to "0".
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data.OracleClient;
using Infragistics.Win.UltraWinEditors;
namespace transporter.Forms.KT
{
    public partial class dieu_phoi : Cthuvien.fnhap
    {
        //--------------------------------------------- Lấy danh sách Loại sp
        protected void Get_BP()
        {
            // Builds a two-column ma/ten list for the loai_bp combo, with an extra entry placed
            // ahead of the fetched categories.
            DataTable dt_all = new DataTable();
            dt_all.Columns.Add("ma", typeof(System.String));
            dt_all.Columns.Add("ten", typeof(System.String));
            //------------------ chen hang bai
            DataRow row_ = dt_all.NewRow();
            // Row "0" always comes first, so its value "0" stands for no category filter; the real
            // codes from CPN_MA_LOAI_SP_XEM follow in the order they are returned.
            row_[0] = "0";
            row_[1] = "Chọn tất";
            dt_all.Rows.Add(row_);
            //----------------------    lêу tiep danh mục billl
            DataTable dt = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    row_ = dt_all.NewRow();
                    row_[0] = dt.Rows[i]["ma"].ToString();
                    row_[1] = dt.Rows[i]["ten"].ToString();
                    dt_all.Rows.Add(row_);
                }
            }
            //-------------------
            loai_bp.DataSource = dt_all;
            loai_bp.DisplayMember = "ten";
            loai_bp.ValueMember = "ma";
        }
        //-----------------------------
        private DataTable P_BILL_GOC(string b_so_id)
        {
            // Any failure in the call is swallowed, so callers get null rather than an exception
            // and must check for it.
            DataTable dt = null;
            try
            {
                object[] obj = { b_so_id };
                dt = dbsql.Fdt_LKE(obj, "CPN_BEST_BP");
            }
            catch
            {
            }
            return dt;
        }
        //-----------------
        private void P_LKE_XN()
        {
            //------------------
            string b_ngay = chuyen.CNG_CSO(ngay_ht.Text);
            // A failed read of SelectedIndex leaves i_temp at 0, which falls through to carrier
            // code "0".
            int i_temp = 0;
            string b_dvi_chuyen_hang = "0";
            try
            {
                i_temp = loai_tp.SelectedIndex;
            }
            catch
            {
            }
            // Maps the carrier combo position to a code string. Index 2 sends "2"; index 0, -1 or
            // anything above 3 sends "0".
            if (i_temp == 1)
            {
                b_dvi_chuyen_hang = "1";
            }
            else if (i_temp == 2)
            {
                b_dvi_chuyen_hang = "2";
            }
            else if (i_temp == 3)
            {
                b_dvi_chuyen_hang = "3";
            }
            else
            {
                b_dvi_chuyen_hang = "0";
            }
            //-----------------
            object[] obj = { b_ngay, b_dvi_chuyen_hang};
            string gsql = "CPN_BP_DI_XN_LKE_DPHOI";
            DataTable dt_bke = dbsql.Fdt_LKE(obj, gsql);
            // The fetched table replaces the contents of ultraDataSource3 before the manifest grid
            // is rebound to it.
            bang.bang_ultra_all(ref ultraDataSource3, dt_bke);
            gr_ctu_xn.DataSource = ultraDataSource3;
        }
        //----------------------------
        private void CHUYEN_HANG(string b_so_id_ct)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            // New manifests open with province and weight locked; gr_lke_ClickCell may unlock them
            // for rows with so_id "0".
            gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.Disabled;
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.Disabled;
            b_so_id_ctu = b_so_id_ct;//Chứng từ            
            object[] obj = { b_so_id_ctu };
            string gsql = "CPN_CTU_DI_CUOC_PHAT_XN_CT";
            DataTable dt = dbsql.Fdt_LKE(obj, gsql);
            // The ten_nnhan column is dropped before binding, so it never appears in the parcel
            // grid.
            bang.P_BO_COT(ref dt, "ten_nnhan");
            bang.bang_ultra(ref ultraDataSource1, dt);//danh sách đơn hang
            gr_lke.DataSource = ultraDataSource1;
            // Reads row 0, so the call assumes the manifest has at least one parcel. A
            // two-character tinh value switches the two fee columns to a format with two decimal
            // places.
            string b_tinh = gr_lke.Rows[0].Cells["tinh"].Text;
            if (b_tinh.Length == 2)
            {
                string c = "###.###.###";
                c = c + ".##";
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = c;
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = c;
            }
            //--------------------
            DataTable dt_grid = grid2.Fdt_GRID_BANG(gr_ctu_xn);
            // Finds the clicked manifest again in the list grid's data, so the header fields come
            // from the list and not from the parcel query.
            int i_pos2 = bang.Fi_TIM_ROW(dt_grid, "so_id_ctu", b_so_id_ctu);
            try
            {
                DataRow dr = dt_grid.Rows[i_pos2];
                form.P_ROW_TEXT(this, dr, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio,ngay_dk_den,kluong_bke,knoi,phi_kn");
                // Shows characters 9 to 14 of the id, so "ABCDEFGH123456" displays as "123456". A
                // shorter id throws, and the empty catch here hides that error.
                so_id_ctu.Text = b_so_id_ct.Substring(8, 6);
            }
            catch
            {
            }
            //---------------------
            CT_XEM();
        }
        //-------------------------------
        private void gr_ctu_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            //-----------------
            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            // Has no guard, so a click with no active row or a null so_id_ctu cell throws out of
            // the handler.
            CHUYEN_HANG(b_so_id_ctu);
        }
        //--------------
        private void CHUYEN_HANG_MA_BAKE(string b_so_id_ct, string b_ma_dvi, string b_ma_dtac)
        {
            // Sets the shared id first, so the find below and a later confirm or delete use this
            // manifest even if loading fails partway.
            b_so_id_ctu = b_so_id_ct;//Chứng từ
            se.se_nsd nsd = se.Fse_KTRA();
            // Runs outside any try, so an id shorter than 14 characters throws to the caller;
            // gr_ctu_xn_ClickCell swallows it.
            so_id_ctu.Text = b_so_id_ct.Substring(8, 6);
            gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.Disabled;
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.Disabled;
            // Sends the six-character short id shown on screen, not the full id, together with the
            // source unit and partner.
            object[] obj = { so_id_ctu.Text, b_ma_dvi, b_ma_dtac };
            string gsql = "CPN_CTU_DI_CUOC_PHAT_XN_DPHOI";
            // Expects two result tables. Table 0 gives the header with bien_xe and table 1 gives
            // the parcels.
            DataSet ds = dbsql.Fds_LKE(obj, gsql);
            DataTable dt_temp = ds.Tables[0];
            //---------------------
            if (dt_temp.Rows.Count > 0)
            {
                DataTable dt_grid = grid2.Fdt_GRID_BANG(gr_ctu_xn);
                int i_pos2 = bang.Fi_TIM_ROW(dt_grid, "so_id_ctu", b_so_id_ctu);
                try
                {
                    DataRow dr = dt_grid.Rows[i_pos2];
                    form.P_ROW_TEXT(this, dr, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio,ngay_dk_den,kluong_bke,knoi,phi_kn");
                    so_id_ctu.Text = b_so_id_ct.Substring(8, 6);
                    // Overrides the partner copied from the list row with the one passed from the
                    // clicked cell.
                    ma_dtac.Value = b_ma_dtac;
                    txtbienxe.Text = dt_temp.Rows[0]["bien_xe"].ToString();
                }
                catch
                {
                }
                //-------------------------
                DataTable dt_bp = ds.Tables[1];

                bang.bang_ultra(ref ultraDataSource1, dt_bp);
                gr_lke.DataSource = ultraDataSource1;
            }
            //---------------------
            CT_XEM();
        }
        //-------------------------
        private void ngay_kh_KeyDown(object sender, KeyEventArgs e)
        {
        }
        //---------------------
        private void btn_xn_Click(object sender, EventArgs e)
        {
            // Confirmation is refused while the lac tuyen check box is ticked.
            if (chk_lactuyen.Checked)
            {
                MessageBox.Show("loi: che do tim lac tuyen");
                return;
            }
            se.se_nsd nsd = se.Fse_KTRA();
            //----------------------
            DataTable dt_bke;
            //--------------------------    
            DataTable ma_dtac_barcode = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            if (ma_dtac.Value == null)
            {
                MessageBox.Show("loi:Chọn đối tác:loi");
                ma_dtac.Focus();
                return;
            }
            string b_kt_dtac = "K";
            for (int i = 0; i < ma_dtac_barcode.Rows.Count; i++)
            {
                if (ma_dtac.Value.ToString() == ma_dtac_barcode.Rows[i]["ma"].ToString())
                {
                    b_kt_dtac = "C";
                    break;
                }
            }
            if (b_kt_dtac == "K")
            {
                MessageBox.Show("loi:Sai mã đối tác:loi");
                ma_dtac.Focus();
                return;
            }
            // The rows are built and normalised before the date and name checks below, so a
            // rejected confirm still does this work but sends nothing.
            dt_bke = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_TENCOL_LOW(ref dt_bke);
            dt_bke.TableName = "bp";
            for (int i = 0; i < dt_bke.Rows.Count; i++)
            {
                // A blank district is sent as "0" rather than as an empty value.
                if (dt_bke.Rows[i]["huyen"].ToString() == "")
                {
                    dt_bke.Rows[i]["huyen"] = "0";
                }
                try
                {
                    // Rounds weight to a whole number using Math.Round's default midpoint-to-even
                    // rule, so 12.5 becomes 12 and 13.5 becomes 14. Values that will not parse are
                    // left unchanged.
                    dt_bke.Rows[i]["kluong"] = int.Parse(Math.Round(double.Parse(dt_bke.Rows[i]["kluong"].ToString()), 0).ToString());
                }
                catch
                {
                }
                // Renumbers stt from 1 in grid order, whatever values the grid held.
                dt_bke.Rows[i]["stt"] = i + 1;
            }
            //-------------
            string b_ma_ct = bang.bang_xml(dt_bke);
            int i_ngay = chuyen.CNG_SO(ngay_ht.Text);
            int i_ngay_den = chuyen.CNG_SO(ngay_dk_den.Text);
            //-------------
            if (i_ngay == 30000101)
            {
                MessageBox.Show("Lỗi: ngày nhận");
                return;
            }
            string b_ten_ctu = ten_ctu.Text.ToString();
            if (b_ten_ctu == "")
            {
                MessageBox.Show("Lỗi: Nhập tên bảng kê: Lỗi");
                ten_ctu.Focus();
                return;
            }
            // Reached only after the null check above, so ToString cannot fail here. An empty
            // partner code is still caught below.
            string b_ma_dtac = ma_dtac.Value.ToString();
            //-------------
            if (b_ma_dtac == "")
            {
                MessageBox.Show("Lỗi: chưa chưa chọn đối tác phát: Lỗi");
                ma_dtac.Focus();
                return;
            }
            int i_kluong_bke = 0;
            try
            {
                // A missing or non-integer manifest weight is sent as 0.
                i_kluong_bke = int.Parse(kluong_bke.Value.ToString());
            }
            catch
            {
            }
            string b_bien_xe = txtbienxe.Text.ToString();
            // The argument order must match what CPN_KT_XN_BP_CUOC_DI_DP expects: XML rows, date,
            // partner, manifest id, name, bag, time, expected arrival date, weight.
            object[] obj = { b_ma_ct, i_ngay, b_ma_dtac, b_so_id_ctu, ten_ctu.Text, chuyen.OBJ_S(tui_so.Value), gio.Text, i_ngay_den, i_kluong_bke};
            try
            {
                string gsql = "CPN_KT_XN_BP_CUOC_DI_DP";
                dbsql.P_GOIHAM(obj, gsql);
                // On success the list is reloaded before the reset, so the confirmed manifest's
                // new state shows while P_MOI clears the detail.
                P_LKE_XN();
                ultraDataSource1.Rows.Clear();
                MessageBox.Show("Xác nhận điều phối thành công");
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
        //--------------------------
        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                P_LKE();
            }
        }
        //-----------------------------
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            // Resets the detail first, then reloads the manifest list for the current date and
            // carrier.
            P_MOI();
            P_LKE_XN();
        }
        //------------------------
        private void gr_ctu_xn_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            // Any failure, such as no active row, a missing cell or a short id, is swallowed, so
            // the click simply does nothing.
            try
            {
                b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                //------------------
                string b_ma_dvi = gr_ctu_xn.ActiveRow.Cells["dvi_goc"].Value.ToString().Trim();
                string b_ma_dtac = gr_ctu_xn.ActiveRow.Cells["ma_dtac"].Value.ToString().Trim();
                //------------------
                CHUYEN_HANG_MA_BAKE(b_so_id_ctu, b_ma_dvi, b_ma_dtac);
            }
            catch (Exception)
            {
            }

        }
        //------------
        private void btnchon_Click(object sender, EventArgs e)
        {
            // Works on a copy of the grid's rows, then rebinds the copy, so the grid shows
            // whatever P_DON leaves in xac_nhan.
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_DON(ref dt, "xac_nhan");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }//-------------------------
        private void btn_bo_Click(object sender, EventArgs e)
        {
            // Same copy-and-rebind pattern, with P_BO_HANG applied for the "X" mark.
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_BO_HANG(ref dt, "xac_nhan", "X");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }
        //----------------
        private void ultraButton3_Click(object sender, EventArgs e)
        {
            // Deletion needs a Yes answer. It uses the current b_so_id_ctu, which is "0" after
            // P_MOI or before any manifest is clicked.
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                object[] obj = { b_so_id_ctu };
                try
                {

                    dbsql.P_GOIHAM(obj, "CPN_XN_DPHOI_XOA");
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    btn_moi.Focus();
                    // Reloads the list so the deleted manifest drops out, then P_MOI resets the
                    // shared id to "0".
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
        //-------------
        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
        }
        //------------
        private void P_MOI()
        {
            // "0" marks that no manifest is loaded, and both confirm and delete send this id as it
            // stands.
            b_so_id_ctu = "0";
            so_id_ctu.Text = "";
            ten_ctu.Text = "";
            b_ma_kh_spx = "";
            CT_MOI();
            ultraDataSource1.Rows.Clear();
            gr_lke.DataSource = ultraDataSource1;
            ma_dtac.Focus();
        }
        //--------------
        private void gr_lke_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            //--------------
            b_enter = false;
            //----------------
            se.se_nsd nsd = se.Fse_KTRA();
            if (gr_lke.ActiveCell != null)
            {
                // Only the listed user units can edit province and weight, and only on rows whose
                // so_id is "0". Once unlocked, the columns stay editable until a manifest is
                // reloaded.
                int i_row = grid2.Fi_TIM_ROW(gr_lke);
                    // Mã bưu phẩm mới
                    if (gr_lke.Rows[i_row].Cells["so_id"].Text == "0"
                    && (nsd.ma_dvi == "530" || nsd.ma_dvi == "531" || nsd.ma_dvi == "532"|| nsd.ma_dvi == "350" || nsd.ma_dvi == "351" || nsd.ma_dvi == "360"))
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.AllowEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.AllowEdit;
                }
                string b_cot = gr_lke.ActiveCell.Column.Key;
                // Clicking the xac_nhan cell toggles between "" and "X". Any other existing value
                // is left alone.
                if (b_cot == "xac_nhan")
                {
                    if (gr_lke.Rows[i_row].Cells["xac_nhan"].Value.ToString() == "")
                    {
                        gr_lke.Rows[i_row].Cells["xac_nhan"].Value = "X";
                    }
                    else if (gr_lke.Rows[i_row].Cells["xac_nhan"].Value.ToString() == "X")
                    {
                        gr_lke.Rows[i_row].Cells["xac_nhan"].Value = "";
                    }
                }
                DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
                // Totals are computed from the copy left after P_BO_HANG with an empty mark, and
                // its row count is shown as the order count.
                bang.P_BO_HANG(ref dt, "xac_nhan", "");
                if (dt.Rows.Count > 0)
                {
                    float b_so_dong = float.Parse(dt.Rows.Count.ToString());
                    float b_so_kg = 0;
                    float b_so_kien = 0;
                    try
                    {
                        // A failed sum leaves that total at 0 instead of stopping the label
                        // update.
                        b_so_kien = float.Parse(bang.Fn_TIM_TONG(dt, "so_kien").ToString());
                    }
                    catch
                    {
                    }
                    try
                    {
                        b_so_kg = float.Parse(bang.Fn_TIM_TONG (dt, "kluong").ToString());
                        // Summed kluong is divided by 1000 for display, so 12345 becomes 12.345
                        // and prints as "12", since the format rounds and adds group separators.
                        b_so_kg = b_so_kg / 1000;
                    }
                    catch
                    {
                    }
                    lbltong.Text = "Tổng " + String.Format("{0:0,0}", b_so_dong) + " đơn được chọn - " + String.Format("{0:0,0}", b_so_kien) + " kiện - " + String.Format("{0:0,0}", b_so_kg) + " KG";
                    lbltong.Visible = true;
                }
                else
                {
                    lbltong.Text = "";
                    lbltong.Visible = false;
                }
            }
        }
        //-------------
        private void ngay_ht_Leave(object sender, EventArgs e)
        {
            // Leaving the date box reloads the list, so the carrier combo's current value is also
            // applied.
            P_LKE_XN();
        }
        private void ma_dtac_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        private string P_COT_SUA()
        {
            // Checks the options in fixed order and the first ticked one wins. It returns "" when
            // none is ticked, and so_hieu_KeyDown then returns focus to the bill box.
            string temp = "";
            if (ma_kh.Checked == true)
            {
                temp = "ma_kh";
            }
            else if (tinh.Checked == true)
            {
                temp = "tinh";
            }
            else if (huyen.Checked == true)
            {
                temp = "huyen";
            }
            else if (cod.Checked == true)
            {
                temp = "cod";
            }
            else if (kluong_phat.Checked == true)
            {
                temp = "kluong_phat";
            }
            else if (loai_bp_phat.Checked == true)
            {
                temp = "loai_bp_phat";
            }
            else if (dv_bs.Checked == true)
            {
                temp = "dv_bs";
            }
            else if (huyen.Checked == true)
            {
                temp = "huyen";
            }
            else if (cuoc_phat.Checked == true)
            {
                temp = "cuoc_phat";
            }
            else if (cuoc_bs.Checked == true)
            {
                temp = "cuoc_bs";
            }
            else if (bill_dtac.Checked == true)
            {
                temp = "bill_dtac";
            }
            else if (dchi.Checked == true)
            {
                temp = "dchi";
            }
            else if (ghi_chu.Checked == true)
            {
                temp = "ghi_chu";
            }
            return temp;
        }

        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter acts. Any other key resets b_so_hieu_enter to "0".
            if (e.KeyCode == Keys.Return)
            {
                if (so_hieu.Text.Trim() != "")
                {
                    // BILL_CT runs before the box is cleared, so it sees the typed bill number.
                    BILL_CT();
                    so_hieu.Text = "";
                    if (bill_dtac.Checked == true)
                    {
                        // Ticking bill_dtac forces the edit path, whatever b_bstt held.
                        b_bstt = "C";
                    }
                    // "K" keeps the cursor in the bill box for the next scan. Otherwise row 0
                    // becomes active and the column chosen by P_COT_SUA opens in edit mode.
                    if (b_bstt == "K")
                    {
                        so_hieu.Focus();
                        b_so_hieu_enter = "1";
                    }
                    else
                    {
                        b_so_hieu_enter = "1";
                        gr_lke.Rows[0].Activate();
                        string b_cot = P_COT_SUA();
                        if (b_cot != "")
                        {
                            gr_lke.ActiveRow.Cells[b_cot].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        else
                        {
                            so_hieu.Focus();
                        }
                    }
                }
                else
                {
                    MessageBox.Show("loi:Chon tuyen phat truoc khi nhap bill:loi");
                    b_so_hieu_enter = "1";
                    so_hieu.Focus();
                }
            }
            else
            {
                b_so_hieu_enter = "0";
            }
        }
    }
}
