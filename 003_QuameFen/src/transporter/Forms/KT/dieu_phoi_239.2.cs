/*
 * Runs a dispatch screen over two grids: gr_ctu_xn lists the manifests for the date in ngay_ht,
 * and gr_lke holds the parcels of the manifest picked there. Clicking a manifest stores its id in
 * b_so_id_ctu, copies its header fields onto the form and loads its parcels. Staff then mark
 * parcels in the xac_nhan column and read live totals in lbltong. Confirming sends the parcel grid
 * as XML with the partner, driver and vehicle to a stored procedure, while deleting sends
 * b_so_id_ctu alone. Both paths end by reloading the manifest list and calling P_MOI, which puts
 * b_so_id_ctu back to "0".
 */
using Cthuvien;
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

namespace transporter.Forms.KT
{
    public partial class dieu_phoi_239 : fnhap
    {
        private void Get_quanhuyen()
        {
            // Holds the checked province codes, each followed by a comma, so codes 01 and 79 give
            // "01,79,". If nothing is checked it stays empty. An exception stops the loop and
            // keeps whatever was built so far.
            string b_tinh = "";
            try
            {
                foreach (UltraGridRow row in tinh_phat.CheckedRows)
                {
                    b_tinh = b_tinh + row.Cells["ma_tinh"].Value.ToString() + ",";
                }
            }
            catch { };
            DataTable dt = new DataTable();
            dt.Rows.Clear();
            // The leading row ("0", "Chọn tất") is given to bang.P_THEM_HANG at position 0, and
            // AcceptChanges marks every row as unchanged. The list is rebound only when rows came
            // back, so an empty result leaves the previous district list in place.
            dt = dbsql.Fdt_LKE(new object[] { b_tinh },"VTAI_MA_HUYEN_XEM_206");
            bang.P_THEM_HANG(ref dt, new string[] { "0", "Chọn tất" }, 0);
            dt.AcceptChanges();
            if (dt.Rows.Count > 0)
            {
                ddl_huyen.DataSource = dt;
               
                ddl_huyen.DisplayMember = "ten";
                ddl_huyen.ValueMember = "ma";
                // Unbound columns are cleared before one is added, so calling this again does not
                // stack extra checkbox columns. Any failure while setting the key is ignored.
                ddl_huyen.DisplayLayout.Bands[0].Columns.ClearUnbound();
                var columnSelected = ddl_huyen.DisplayLayout.Bands[0].Columns.Add();

                try
                {
                    columnSelected.Key = "Selected";
                }
                catch { }
               
                columnSelected.Header.Caption = string.Empty;
                // The bool column named in CheckStateMember backs each item's check state, and the
                // header checkbox checks or clears every item. With EditorValueSource set to
                // CheckedItems, the editor's value comes from the checked items, shown joined by "
                // / ". ItemCheckArea.Item lets a click anywhere on an item toggle it.
                columnSelected.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.Always;
                columnSelected.DataType = typeof(bool);
                columnSelected.Header.VisiblePosition = 0;
                ddl_huyen.CheckedListSettings.CheckStateMember = "Selected";
                ddl_huyen.CheckedListSettings.EditorValueSource = EditorWithComboValueSource.CheckedItems;
                ddl_huyen.CheckedListSettings.ListSeparator = " / ";
                ddl_huyen.CheckedListSettings.ItemCheckArea = ItemCheckArea.Item;
                ddl_huyen.DisplayMember = "ten";
                ddl_huyen.ValueMember = "ma";



            }
        }
        private void Get_xaphuong()
        {
            // Uses the same comma-terminated lists as Get_quanhuyen: checked provinces from
            // tinh_phat and checked districts from ddl_huyen. Both are sent to the ward procedure.
            string b_tinh = "";
            try
            {
                foreach (UltraGridRow row in tinh_phat.CheckedRows)
                {
                    b_tinh = b_tinh + row.Cells["ma_tinh"].Value.ToString()+ ",";
                }
            }
            catch { };
            string b_quan = "";
            try
            {
                foreach (UltraGridRow row in ddl_huyen.CheckedRows)
                {
                    b_quan = b_quan + row.Cells["ma"].Value.ToString() + ",";
                }
            }
            catch { };

            DataTable dt = new DataTable();
            dt = dbsql.Fdt_LKE(new object[] { b_tinh,b_quan }, "VTAI_MA_CALRALIX_XA_XEM_206");
            bang.P_THEM_HANG(ref dt, new string[] { "0", "Chọn tất" }, 0);
            // bang.P_BO_COT is given the column "ma", and ValueMember below is "ten", so the
            // display text is also the value. Unlike the district list, this one is rebound even
            // when the result has no rows.
            bang.P_BO_COT (ref dt ,new string[] { "ma"});
            dt.AcceptChanges();
            ddl_xa.DataSource = dt;

            ddl_xa.DisplayMember = "ten";
            ddl_xa.ValueMember = "ten";
            ddl_xa.DisplayLayout.Bands[0].Columns.ClearUnbound();
            var columnSelected = ddl_xa.DisplayLayout.Bands[0].Columns.Add();

            try
            {
                columnSelected.Key = "Selected";
            }
            catch { }

            columnSelected.Header.Caption = string.Empty;
            columnSelected.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.Always;
            columnSelected.DataType = typeof(bool);
            columnSelected.Header.VisiblePosition = 0;
            ddl_xa.CheckedListSettings.CheckStateMember = "Selected";
            ddl_xa.CheckedListSettings.EditorValueSource = EditorWithComboValueSource.CheckedItems;
            ddl_xa.CheckedListSettings.ListSeparator = " / ";
            ddl_xa.CheckedListSettings.ItemCheckArea = ItemCheckArea.Item;
            ddl_xa.DisplayMember = "ten";
            ddl_xa.ValueMember = "ten";
          
        }

        protected void Get_BP()
        {
            // Starts with ("0", "Chọn tất") as the first row, then copies every ma/ten pair from
            // CPN_MA_LOAI_SP_XEM as strings. With no rows returned, the picker offers only that
            // first entry.
            DataTable dtNew = new DataTable();
            dtNew.Columns.Add("ma", typeof(string));
            dtNew.Columns.Add("ten", typeof(string));
            DataRow dr = dtNew.NewRow();
            dr[0] = "0";
            dr[1] = "Chọn tất";
            dtNew.Rows.Add(dr);
            DataTable dt = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dtNew.NewRow();
                    dr[0] = dt.Rows[i]["ma"].ToString();
                    dr[1] = dt.Rows[i]["ten"].ToString();
                    dtNew.Rows.Add(dr);
                }
            }
            loai_bp.DataSource = dtNew;
            loai_bp.DisplayMember = "ten";
            loai_bp.ValueMember = "ma";
        }

        private DataTable P_BILL_GOC(string b_so_id)
        {
            // Returns null when the procedure call throws, so callers must check for null before
            // using the result.
            DataTable dt = null;
            try
            {
                dt = dbsql.Fdt_LKE(new object[] { b_so_id }, "CPN_BEST_BP");

            }
            catch { }
            return dt;
        }
        void P_LKE_XN()
        {
            // ngay_ht is converted with chuyen.CNG_CSO before it is sent. The selected index of
            // loai_tp picks the second procedure argument: index 1, 2 or 3 sends the same digit,
            // and anything else sends "0". For example, index 2 sends "2", while index 0, 5 or no
            // selection (-1) sends "0".
            string b_ngay = chuyen.CNG_CSO(ngay_ht.Text);
            int so_id = 0;
            string loai_tui = "0";
            try
            {
                so_id = loai_tp.SelectedIndex;
            }
            catch { }
            if (so_id == 1)
            {
                loai_tui = "1";
            }
            else if (so_id == 2)
            {
                loai_tui = "2";
            }
            else if (so_id == 3)
            {
                loai_tui = "3";
            }
            else
            {
                loai_tui = "0";

            }
            DataTable dt = dbsql.Fdt_LKE( new object[] { b_ngay , loai_tui },"CPN_BP_DI_XN_LKE_DPHOI_206");
            bang.bang_ultra_all(ref ultraDataSource3, dt, 0);
            gr_ctu_xn.DataSource = ultraDataSource3;
            // Rows are coloured by position after binding. Any ma_tke other than the text "0"
            // turns the row green. That includes an empty cell, because DBNull converts to an
            // empty string.
            for (int i = 0; i < gr_ctu_xn.Rows.Count; i++)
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
        void  CHUYEN_HANG(string b_so_id_ct)
        {
            se.se_nsd nsd =se.Fse_KTRA();
            // Locks the tinh and kluong columns before each load. gr_lke_ClickCell may unlock them
            // for some rows, so without this the unlock would carry over to the next manifest.
            gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.Disabled;
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.Disabled;
            // Stores the manifest id in the form field that btn_xn_Click and the delete button
            // later send to their procedures.
            b_so_id_ctu = b_so_id_ct;
            DataTable dt = dbsql.Fdt_LKE(new object[] { b_so_id_ctu }, "CPN_CTU_DI_CUOC_PHAT_XN_DPHOI_206");
            bang.P_BO_COT(ref dt, "ten_nnhan");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            string macu = "";
            try
            {
                // Reads the first row's tinh. An empty grid makes this throw, leaving macu as "",
                // and then no format is applied.
                macu = gr_lke.Rows[0].Cells["tinh"].Text;
            }
            catch { };
               if (macu.Length == 2)
            {
                // A two-character tinh switches both charge columns to the mask "###.###.###.##".
                // Otherwise their format is left as it was.
                string className = className =  "###.###.###";
                className = className + ".##";
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = className;
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = className;
            }

            DataTable dskh = grid2.Fdt_GRID_BANG(gr_ctu_xn);
            // Finds the chosen manifest again in the list grid's data by so_id_ctu and passes the
            // named fields to form.P_ROW_TEXT. If the row is not found or an error occurs, the
            // header is simply not filled.
            int dong = bang.Fi_TIM_ROW(dskh, "so_id_ctu", b_so_id_ctu);
            try
            {
                DataRow  dr = dskh.Rows[dong];
                form.P_ROW_TEXT(this, dr, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio,ngay_dk_den,kluong_bke,knoi,phi_kn,vung_phat");
                // Shows six characters starting at index 8, so a 14-character id keeps its last
                // six. A shorter id throws inside the try, and the header update is abandoned.
                so_id_ctu.Text = b_so_id_ct.Substring(8, 6);
            }
            catch { };
            CT_XEM();
        }
        void CHUYEN_HANG_MA_BAKE(string b_so_id_ct,string b_ma_dvi,string b_ma_dtac)
        {
            // so_id_ctu.Text must be set before the procedure call below, because that call sends
            // the six-character text rather than the full id in b_so_id_ctu.
            b_so_id_ctu = b_so_id_ct;
            se.se_nsd nsd =se.Fse_KTRA();
            so_id_ctu.Text = b_so_id_ct.Substring(8, 6);
            gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.Disabled;
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.Disabled;
            DataSet ds = dbsql.Fds_LKE(new object[] { so_id_ctu.Text,b_ma_dvi,b_ma_dtac }, "CPN_CTU_DI_CUOC_PHAT_XN_DPHOI_239");
            // Table 0 supplies the driver (lai_xe) and plate (bien_xe) from its first row, and
            // table 1 is the parcel list. When table 0 is empty, the grid and header keep their
            // old contents, but CT_XEM still runs.
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0)
            {
                
                DataTable dskh = grid2.Fdt_GRID_BANG(gr_ctu_xn);
                int dong = bang.Fi_TIM_ROW(dskh, "so_id_ctu", b_so_id_ctu);
                try
                {
                    DataRow dr = dskh.Rows[dong];
                    form.P_ROW_TEXT(this, dr, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio,ngay_dk_den,kluong_bke,knoi,phi_kn");
                    so_id_ctu.Text = b_so_id_ct.Substring(8, 6);
                    ddket_noi.Value = dt.Rows[0]["lai_xe"].ToString();
                    txtbienxe.Text = dt.Rows[0]["bien_xe"].ToString();
                }
                catch { };
                DataTable dtchinh = ds.Tables[1];
                bang.bang_ultra(ref ultraDataSource1, dtchinh);
                gr_lke.DataSource = ultraDataSource1;
                showTotalGrid();
            }
            CT_XEM();
            return;
        }

        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {
            // Loads through CHUYEN_HANG, the path that reads parcels by the full id.
            // gr_ctu_xn_ClickCell instead uses CHUYEN_HANG_MA_BAKE.
            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            CHUYEN_HANG(b_so_id_ctu);
        }
     

        private void ngay_kh_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void btn_xn_Click(object sender, EventArgs e)
        {
           if (chk_lactuyen.Checked == true)
            {
                MessageBox.Show("loi: che do tim lac tuyen");
            }
           else
            {
                se.se_nsd nsd =se.Fse_KTRA();
                DataTable dsdt;
                // The partner code table is fetched before any check, and the code in ma_dtac must
                // match one of its ma values exactly. A null ma_dtac is rejected first, so
                // ToString below cannot fail on it.
                DataTable dscuoc = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                if (ma_dtac.Value == null)
                    {
                        MessageBox.Show("loi:Chọn đối tác:loi");
                        ma_dtac.Focus();
                    }
                else
                 {
                    string i_kiem = "K";
                    for (var i = 0; i < dscuoc.Rows.Count; i++)
                        if (ma_dtac.Value.ToString() == dscuoc.Rows[i]["ma"].ToString())
                        {
                            i_kiem = "C";
                            break;
                        }
                    if (i_kiem == "K")
                    {
                        MessageBox.Show("loi:Sai mã đối tác:loi");
                        ma_dtac.Focus();
                    }
                    else
                    {
                        // Column names are lowercased and the table is named "bp" before
                        // bang.bang_xml serializes it, so the lookups below use lowercase keys.
                        dsdt = grid2.Fdt_GRID_BANG(gr_lke);
                        bang.P_TENCOL_LOW(ref dsdt);
                        dsdt.TableName = "bp";
                        for (var row = 0; row < dsdt.Rows.Count; row++)
                        {
                            // An empty district is sent as "0", never as an empty string.
                            if (dsdt.Rows[row]["huyen"].ToString() == "")
                            {
                                dsdt.Rows[row]["huyen"] = "0";
                            }
                            try
                            {
                                // Rounds the weight to a whole number using banker's rounding, the
                                // Math.Round default. So 12.6 becomes 13, 2.5 becomes 2 and 3.5
                                // becomes 4. A value that fails to parse is left as it was.
                                dsdt.Rows[row]["kluong"] = int.Parse(Math.Round(double.Parse(dsdt.Rows[row]["kluong"].ToString()), 0).ToString());
                            }
                            catch { }
                          
                            // Renumbers stt from 1 in the grid's current row order, ignoring any
                            // earlier numbering.
                            dsdt.Rows[row]["stt"] = row + 1;
                        }
                        string b_xml = bang.bang_xml(dsdt);
                        int b_ngay = chuyen.CNG_SO(ngay_ht.Text);
                        int b_ngay_dk = chuyen.CNG_SO(ngay_dk_den.Text);
                        // CNG_SO returning 30000101 for ngay_ht is treated as an invalid receive
                        // date. ngay_dk_den is converted but not checked.
                        if (b_ngay == 30000101)
                        {
                            MessageBox.Show("Lỗi: ngày nhận");
                        }
                        else
                        {
                            string b_tclap = ten_ctu.Text.ToString();
                            if (b_tclap == "")
                            {
                                MessageBox.Show("Lỗi: Nhập tên bảng kê: Lỗi");
                                ten_ctu.Focus();
                            }
                            else
                            {
                                string b_ma_dtac = ma_dtac.Value.ToString();
                                if (b_ma_dtac == "")
                                {
                                    MessageBox.Show("Lỗi: chưa chưa chọn đối tác phát: Lỗi");
                                    ma_dtac.Focus();
                                }
                                else
                                {
                                    int bt = 0;
                                    try
                                    {
                                        // A blank or non-numeric kluong_bke is sent as 0. An empty
                                        // ddket_noi below is sent as "".
                                        bt = int.Parse(kluong_bke.Value.ToString());
                                    }
                                    catch { };
                                    string b_ket_noi = "";
                                    try
                                    {
                                        b_ket_noi = ddket_noi.Value.ToString();
                                    }
                                    catch { };

                                    string b_bien_xe = txtbienxe.Text.ToString();
                                    int hoan = 0;
                                    if (chkhoan.Checked == true)
                                    {
                                        hoan = 1;
                                    }
                                    // The array carries no names, so keep this order in step with
                                    // the procedure CPN_KT_XN_BP_CUOC_DI_DP_239. hoan is 1 when
                                    // chkhoan is checked and 0 otherwise.
                                    object[] pv_value =
                                    {
                                        b_xml,
                                        b_ngay,
                                        b_ma_dtac,
                                        b_so_id_ctu,
                                        ten_ctu.Text,
                                        chuyen.OBJ_S(tui_so.Value),
                                        gio.Text,
                                        b_ngay_dk,
                                        bt,
                                        b_ket_noi,
                                       b_bien_xe,
                                        hoan
                                    };
                                    try
                                    {
                                        string s_sql = "CPN_KT_XN_BP_CUOC_DI_DP_239";
                                        dbsql.P_GOIHAM(pv_value, s_sql);
                                        // On success, refreshes the manifest list and clears the
                                        // parcel rows before P_MOI resets the header and id. A
                                        // failure anywhere in this block, including the refresh,
                                        // is shown with the "loi: " prefix.
                                        P_LKE_XN();

                                        ultraDataSource1.Rows.Clear();
                                        MessageBox.Show("Xác nhận điều phối thành công");
                                        P_MOI();
                                    }
                                    catch (SqlException vloi)
                                    {
                                        MessageBox.Show("loi: " + vloi.Message);
                                    }
                                    catch (Exception vloi)
                                    {
                                        MessageBox.Show("loi: " + vloi.Message);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                P_LKE();

            }
        }

        private void ultraButton1_Click(object sender, EventArgs e)
        {
            // Resets the form first, then reloads the manifest list for the current date and type.
            P_MOI();
            P_LKE_XN();
        }

        private void gr_ctu_xn_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                // Reads the id, source unit, partner and hoan flag from the clicked manifest. Any
                // failure, such as having no active row, is silently ignored.
                b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();

                string b_dvi_goc = gr_ctu_xn.ActiveRow.Cells["dvi_goc"].Value.ToString().Trim();
                string b_ma_dtac = gr_ctu_xn.ActiveRow.Cells["ma_dtac"].Value.ToString().Trim();
                string b_hoan = gr_ctu_xn.ActiveRow.Cells["hoan"].Value.ToString().Trim();
                // A manifest already flagged hoan locks the checkbox as checked, so confirming
                // again keeps the flag. Other manifests unlock it.
                if (b_hoan == "1")
                {
                    chkhoan.Checked = true;
                    chkhoan.Enabled = false;
                }
                else
                {
                    chkhoan.Checked = false;
                    chkhoan.Enabled = true;
                }
                CHUYEN_HANG_MA_BAKE(b_so_id_ctu, b_dvi_goc, b_ma_dtac);

            }
            catch (System.Exception)
            {

        }
        }

        private void btnchon_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            // Rebuilds the parcel grid from the table after bang.P_DON processes the xac_nhan
            // column, then rebinds it.
            bang.P_DON(ref dt, "xac_nhan");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        private void btn_bo_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            // bang.P_BO_HANG is given the xac_nhan column and the mark "X". The result replaces
            // the grid's data source.
            bang.P_BO_HANG(ref dt, "xac_nhan", "X");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }
        private void ultraButton3_Click(object sender, EventArgs e)
        { 
            
            // Only a Yes answer deletes. After P_MOI or at start, b_so_id_ctu is "0", and that is
            // the id sent.
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)

            {   object[] pv_value =
                {
                  b_so_id_ctu
                 
                };
                try
                {
                    string s_sql = "CPN_XN_DPHOI_XOA";
                    dbsql.P_GOIHAM(pv_value, s_sql);
                    // After the delete, clears the parcel rows, refreshes the manifest list and
                    // then resets the header in that order.
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    btn_moi.Focus();
                    P_LKE_XN();
                    P_MOI();
                }
                catch (SqlException vloi)
                {
                    MessageBox.Show("loi: " + vloi.Message);
                }
                catch (Exception vloi)
                {
                    MessageBox.Show("loi: " + vloi.Message);
                }
            }
        }

        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
        }

        private void P_MOI()
        {
            // "0" marks that no manifest is loaded. The same value is sent if a delete or confirm
            // runs before another manifest is picked.
            b_so_id_ctu = "0";
            so_id_ctu.Text = "";
            ten_ctu.Text = "";
            b_ma_kh_spx = "";
            chkhoan.Checked = false;
            chkhoan.Enabled = true;
                CT_MOI();
            ultraDataSource1.Rows.Clear();
            gr_lke.DataSource = ultraDataSource1;
            ma_dtac.Focus();
           
        }

        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            this.b_enter = false;
            se.se_nsd nsd = se.Fse_KTRA();
            // Does nothing without an active cell, so clicks on headers or empty space leave the
            // totals alone.
            if (gr_lke.ActiveCell != null)
            {
                int i_dong = grid2.Fi_TIM_ROW(gr_lke);
                // A parcel with so_id "0" in one of the listed user units unlocks tinh and kluong.
                // CellActivation is set on the whole column, so every row stays editable until
                // CHUYEN_HANG locks it again.
                if (gr_lke.Rows[i_dong].Cells["so_id"].Text == "0" &&(nsd.ma_dvi == "530" || nsd.ma_dvi == "531" || nsd.ma_dvi == "532"|| nsd.ma_dvi == "350"|| nsd.ma_dvi == "351"|| nsd.ma_dvi == "360"))
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.AllowEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.AllowEdit;
                }
                switch (gr_lke.ActiveCell.Column.Key)
                {
                    case "xac_nhan":
                        {
                            // Toggles the mark only between "" and "X". Any other value in the
                            // cell is left unchanged.
                            if (gr_lke.Rows[i_dong].Cells["xac_nhan"].Value.ToString() == "")
                            {
                                gr_lke.Rows[i_dong].Cells["xac_nhan"].Value = "X";
                            }
                            else if (gr_lke.Rows[i_dong].Cells["xac_nhan"].Value.ToString() == "X")
                            {
                                gr_lke.Rows[i_dong].Cells["xac_nhan"].Value = "";
                            }
                            break;
                        }
                }
                DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
                // bang.P_BO_HANG is given the mark "", and the remaining rows are counted and
                // summed for so_kien and kluong. A sum that fails to parse stays at 0.
                bang.P_BO_HANG(ref dt, "xac_nhan", "");
                if (dt.Rows.Count > 0)
                {
                    float f_tsdon = float.Parse(dt.Rows.Count.ToString());
                    float f_klong_ng = 0;
                    float f_so_ck=0;
                    try
                    {
                        f_so_ck= float.Parse(bang.Fn_TIM_TONG(dt, "so_kien").ToString()); 
                    }
                    catch { };
                    try
                    {
                        f_klong_ng = float.Parse(bang.Fn_TIM_TONG(dt, "kluong").ToString());
                    }
                    catch { };
                    // The format "{0:0,0}" shows at least two digits with group separators. So 3
                    // rows show "03", and 1234.6 kg shows "1,235" under a culture that uses
                    // commas.
                    lbltong.Text = "Tổng " + string.Format("{0:0,0}", f_tsdon) + " đơn được chọn - " + string.Format("{0:0,0}", f_so_ck) + " kiện - " + string.Format("{0:0,0}", f_klong_ng) + " KG";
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
            // Leaving the date box reloads the manifest list, so it always matches the date shown.
            P_LKE_XN();
        }

        private void ma_dtac_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private string P_COT_SUA()
        {
            // Returns the first column key whose radio is checked, in this order, and "" when none
            // is checked.
            string s = "";
            if (ma_kh.Checked == true)
            {
                s = "ma_kh";
            }
            else if (tinh.Checked == true)
            {
                s = "tinh";
            }
            else if (huyen.Checked == true)
            {
                s = "huyen";
            }
            else if (cod.Checked == true)
            {
                s = "cod";
            }
            else if (kluong_phat.Checked == true)
            {
                s = "kluong_phat";
            }
            else if (loai_bp_phat.Checked == true)
            {
                s = "loai_bp_phat";
            }
            else if (dv_bs.Checked == true)
            {
                s = "dv_bs";
            }
            else if (huyen.Checked == true)
            {
                s = "huyen";
            }
            else if (cuoc_phat.Checked == true)
            {
                s = "cuoc_phat";
            }
            else if (cuoc_bs.Checked == true)
            {
                s = "cuoc_bs";
            }
            else if (bill_dtac.Checked == true)
            {
                s = "bill_dtac";
            }
            else if (dchi.Checked == true)
            {
                s = "dchi";
            }
            else if (ghi_chu.Checked == true)
            {
                s = "ghi_chu";
            }
            return s;
        }
   
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
               
                // An empty box gets a warning and keeps focus. BILL_CT runs only when the box has
                // text.
                if (so_hieu.Text.Trim() != "")
                {
                    BILL_CT();
                    so_hieu.Text = "";
                    if (bill_dtac.Checked == true)
                    {
                        // A checked bill_dtac forces b_bstt to "C". With b_bstt at "K", focus
                        // returns to the box instead of moving into the grid.
                        b_bstt = "C";
                    }
                    if (b_bstt == "K")
                    {
                        so_hieu.Focus();
                        b_so_hieu_enter = "1";
                        return;
                    }
                    b_so_hieu_enter = "1";
                    // Activates the first parcel row, which throws when the grid is empty. If a
                    // column is chosen, its cell opens in edit mode; otherwise focus goes back to
                    // the box.
                    gr_lke.Rows[0].Activate();
                    string b_cot = P_COT_SUA();
                    if (b_cot != "")
                    {
                        gr_lke.ActiveRow.Cells[b_cot].Activate();
                        gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                    }
                    else
                    {
                        so_hieu.Focus();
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
                // Enter sets b_so_hieu_enter to "1" on every branch, and any other key sets it
                // back to "0".
                b_so_hieu_enter = "0";
            }
        }
    }
}
