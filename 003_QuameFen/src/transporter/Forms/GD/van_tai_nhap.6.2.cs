/*
 * Handles entry in the drop-point grid diem_rot on the van_tai_nhap form and keeps the form's
 * freight amounts in step with it. A key press in dc_gui, or the Down arrow in dc_nhan, moves
 * focus into the grid and creates a first row when the grid is empty. Return inside the grid calls
 * P_DIEM_ROT, which steps the editor through the columns: stt, ma, tinh, then huyen if the
 * province check passes, then ten, sl and trang_thai, and on to the next row, filling cells from
 * lookup tables or the VTAI_DIEM_ROT_XEM procedure. At huyen and sl, P_DIEM_ROT prices the current
 * row with TINH_CUOC, reads the result from the b_*_drot fields, and totals all rows into
 * cuoc_chinh and phi_khac. Leaving the grid runs diem_rot_Leave, which checks the province column,
 * sets the drop count and quantity total, and asks VTAI_GTRI_CUOC_DV_1 for the extra-drop charge
 * shown in cuoc_rot and cuoc_rot_tp, using fields such as b_so_rot and b_cuoc_rot that these steps
 * share.
 */
using System;
using System.Windows.Forms;
using Cthuvien;
using System.Data;
using System.Data.SqlClient;

namespace transporter.Forms.GD
{
    public partial class van_tai_nhap : fnhap
    {
        /// <summary>
        /// Matches the typed text of ddl_noiphat against the ten column of b_dt_tinh and passes
        /// that row's tinh value to P_TINH_TEN_MA. A result below 0 from Fi_TIM_ROW counts as no
        /// match. Any exception is swallowed, so leaving the control never raises.
        /// </summary>
        private void ddl_noiphat_Leave_1(object sender, EventArgs e)
        {
            try
            {  
                int i = bang.Fi_TIM_ROW(b_dt_tinh, "ten", ddl_noiphat.Text);
                if (i > -1) { P_TINH_TEN_MA(b_dt_tinh.Rows[i]["tinh"].ToString()); }
            }
            catch (Exception) { }
        }

        
        private void rong_ValueChanged(object sender, EventArgs e)
        {
        }

        private void gio_Leave(object sender, EventArgs e)
        {
        }

        private void kluong_ValueChanged(object sender, EventArgs e)
        {
        }

        private void label5_Click(object sender, EventArgs e)
        {
        }

        private void dr_giaonhan_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fires on any key, with no key filter, and moves the user into the first row of diem_rot
        /// for editing. Before edit mode is entered, column 1 of band 0 is set to AllowEdit.
        /// </summary>
        private void dc_gui_KeyDown(object sender, KeyEventArgs e)
        {          
            
            this.diem_rot.Focus();

            this.diem_rot.DisplayLayout.Bands[0].Columns[1].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            if (this.diem_rot.Rows.Count == 0)
            {
                // An empty grid gets one blank row and is rebound to ultraDataSource2, so that
                // Rows[0] below exists; without this the indexer would throw on an empty grid.
                this.ultraDataSource2.Rows.Add();
                this.diem_rot.DataSource = this.ultraDataSource2;
            }
            // Editing always begins in the ten cell of the first row, even when the grid already
            // holds several rows.
            this.diem_rot.Rows[0].Cells["ten"].Activate();

            this.diem_rot.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
           
        }

        /// <summary>
        /// Makes the same entry into diem_rot as dc_gui_KeyDown, but only for the Down arrow, and
        /// it also makes the grid visible first.
        /// </summary>
        private void dc_nhan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                if (e.KeyCode == Keys.Down)
                {
                    this.diem_rot.Visible = true;
                    this.diem_rot.Focus();

                    this.diem_rot.DisplayLayout.Bands[0].Columns[1].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

                    if (this.diem_rot.Rows.Count == 0)
                    {
                        this.ultraDataSource2.Rows.Add();
                        this.diem_rot.DataSource = this.ultraDataSource2;
                    }
                    this.diem_rot.Rows[0].Cells["ten"].Activate();
                    this.diem_rot.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                }
            }
        }

        /// <summary>
        /// Runs when focus leaves the drop-point grid. ktra_tinh_th checks the tinh column and
        /// returns "C" to accept it. Only then are the count, the quantity total and the extra-drop
        /// charge recalculated. Any other result sends focus back into the grid and ends the method
        /// without touching the charges.
        /// </summary>
        private void diem_rot_Leave(object sender, EventArgs e)
        {
            string lstr_so;

            lstr_so = ktra_tinh_th(diem_rot, "tinh");
            if (lstr_so == "C")
            {
                // This copy of the grid is used only for the count and for the last row's province
                // and name. The fee calculation below builds its own copy.
                DataTable dt = grid2.Fdt_GRID_BANG(diem_rot);
                dt.TableName = "diem_nhan";

                // P_DON runs on the ten column before Rows.Count is read, so the count shown and
                // stored in b_so_rot is the one left after that step.
                bang.P_DON(ref dt, "ten");
                // Replaces each row's province name in tinh with its ma_tinh code from
                // se.b_dt_tinh. A name with no match is left as typed.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    int j = bang.Fi_TIM_ROW(se.b_dt_tinh, "ten", dt.Rows[i]["tinh"].ToString());
                    if (j > -1)
                    {
                        dt.Rows[i]["tinh"] = se.b_dt_tinh.Rows[j]["ma_tinh"].ToString();
                    }
                }
                try
                {
                    // The last row sets the province and the dc_nhan text. With an empty table,
                    // the label is first set to "0" and then Rows[-1] throws, so the catch leaves
                    // dc_nhan unchanged.
                    lbl_so_rot.Text = dt.Rows.Count.ToString();
                    P_TINH_TEN_MA(dt.Rows[dt.Rows.Count - 1]["tinh"].ToString());
                    dc_nhan.Text = dt.Rows[dt.Rows.Count - 1]["ten"].ToString();
                }
                catch (Exception) { }
                b_so_rot = dt.Rows.Count;
            }
            else
            {                
                diem_rot.Focus();

                // When the grid is empty, a blank row is added to ultraDataSource2 so there is a
                // row to correct.
                if (diem_rot.Rows.Count == 0)
                {
                    this.ultraDataSource2.Rows.Add();
                }
                int soi = -1;
                try
                {
                    // soi only tests the parse. The ma cell of the active row is opened for
                    // editing only when the check result parses as an integer; a non-numeric
                    // result just leaves focus in the grid.
                    soi = int.Parse(lstr_so);

                    this.diem_rot.DisplayLayout.Bands[0].Columns["ma"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    this.diem_rot.ActiveRow.Cells["ma"].Activate();
                    this.diem_rot.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                }
                catch
                {
                }
                return;
            }
            // A nonzero value in dthu shows p_ktra and label45.
            if (dthu.Value.ToString() != "0")
            {
                p_ktra.Visible = true;
                label45.Visible = true;
            }
            try {
                DataTable a_dt2 = grid2.Fdt_GRID_BANG(diem_rot);
                // txtsokien gets the sum of the sl column. If this fails, the field keeps its
                // previous value.
                txtsokien.Value = bang.Fn_TIM_TONG(a_dt2, "sl");
            } catch { }
            
            // Computes the fee for the extra drops from a fresh copy of the grid. Any exception
            // that is not handled inside ends this block silently and skips the display updates at
            // its end.
            try //tinh cuoc
            {
                DataTable a_dt3 = grid2.Fdt_GRID_BANG(diem_rot);
                
                // The weight is scaled by 1,000,000 and turned into an integer for the procedure;
                // for example, 0.25 becomes 250000.
                int kluong_ = chuyen.OBJ_I(double.Parse(kluong.Value.ToString()) * 1000000);
               
                string bgui = "";
                try
                {
                    
                    // The sender's province code comes from the selected row of kh_gui. With no
                    // selection the lookup throws, and an empty string is passed instead.
                    bgui = kh_gui.SelectedRow.Cells["ma_tinh"].Value.ToString();
                    
                }
                catch 
                {
                    bgui = ""; 
                }
                string gt_gui = "";
                string ma_xe = "0";
                try
                {
                    // Both values share one try, so if dr_hang has no selected value, ma_xe is
                    // never read and stays "0".
                    gt_gui = dr_hang.SelectedValue.ToString();
                    ma_xe = loai_xe.Value.ToString();
                }
                catch { }
               
                a_dt3.TableName = "diem_nhan";
                bang.P_DON(ref a_dt3, "ten");
                // The farthest point is the last row's ma_tinh column from this new copy, not the
                // converted tinh column used above. An empty grid makes the index -1, which throws
                // into the outer catch and skips every charge update.
                string noi_phat = a_dt3.Rows[a_dt3.Rows.Count - 1]["ma_tinh"].ToString();
                b_so_rot = a_dt3.Rows.Count;
                
                string ma_dtac_i ="";
                try
                {
                    // ma_dtac is optional and defaults to an empty string when its value cannot be
                    // read.
                    ma_dtac_i = ma_dtac.Value.ToString();
                }
                catch { }
                // noiphat_tp is taken from the full row count before that count is reduced. With 5
                // rows, noiphat_tp is 2 and b_so_rot becomes 4 at the next step. Fewer than two
                // rows sets both charges to 0 instead.
                int noiphat_tp = b_so_rot - 3;
                int cuoc_dtac = 0;
                if (b_so_rot > 1)
                {
                    // From here on, b_so_rot holds one less than the row count, and it keeps that
                    // value after the method ends.
                    b_so_rot = b_so_rot - 1;

                    try
                    {
                        string kenh = "";
                        try
                        {
                            // The channel is optional; with nothing selected, an empty string is
                            // sent.
                            kenh = dr_kenh.SelectedValue.ToString();
                        }
                        catch
                        {
                            
                        }
                        // The parameters are positional for VTAI_GTRI_CUOC_DV_1: the constant 2,
                        // the ma_kh text, ma_dtac, the "DIEMROT" tag, the scaled weight, the
                        // farthest point, three "0" values, cuoc_chinh, the sender province,
                        // ma_xe, gt_gui and kenh. Their order must match what the procedure
                        // expects.
                        object[] p1 ={                          
                          2, ma_kh.Text,ma_dtac_i, "DIEMROT", 
                          kluong_, noi_phat, "0", "0", "0",cuoc_chinh.Value.ToString() , bgui,ma_xe , gt_gui,kenh
                          };

                        try
                        {
                            DataTable dt_i = dbsql.Fdt_LKE(p1, "VTAI_GTRI_CUOC_DV_1");
                            
                                // The first column of the first result row is a per-drop amount,
                                // multiplied by the number of extra drops. For example, 20000 with
                                // 5 rows gives 20000 × 4 = 80000. cuoc_dtac times noiphat_tp is
                                // assigned to b_cuoc_rot_tp only with at least four rows;
                                // otherwise that field keeps whatever it held before.
                                b_cuoc_rot = int.Parse(dt_i.Rows[0][0].ToString());
                                b_cuoc_rot = b_cuoc_rot * b_so_rot;

                                cuoc_dtac = int.Parse(dt_i.Rows[0]["cuoc_dtac"].ToString());
                                if (noiphat_tp > 0)
                                {
                                    b_cuoc_rot_tp = cuoc_dtac * noiphat_tp;
                                }
                            
                        }
                        catch (SqlException ex)
                        {
                            // A database error is shown, b_thoat is set to "C", p_ktra is hidden,
                            // and the method returns before cuoc_rot is updated. Other exceptions
                            // here, such as an empty result or a failed parse, fall to the catch
                            // below, and the displayed values are still refreshed.
                            MessageBox.Show("loi: " + ex.Message);
                            b_thoat = "C";
                            p_ktra.Visible = false;                            
                            return;
                        }
                    }
                    catch { }
                }
                else { b_cuoc_rot = 0; b_cuoc_rot_tp = 0; }
                // P_PHI runs after cuoc_rot is updated but before cuoc_rot_tp is, so it sees the
                // new drop charge alongside the earlier cuoc_rot_tp value.
                cuoc_rot.Value = b_cuoc_rot;
                P_PHI();
                cuoc_rot_tp.Value = b_cuoc_rot_tp;
            }
            catch (Exception)
            {
            }
            
                           
        }
        void P_TINH_TEN_MA(string b_ten_tinh)
        {
        }
        /// <summary>
        /// Return in any cell of the grid advances editing through P_DIEM_ROT; other keys pass
        /// through untouched.
        /// </summary>
        private void diem_rot_KeyDown(object sender, KeyEventArgs e)
        {            
            if (e.KeyCode == Keys.Return)
            {
                 P_DIEM_ROT();                                            
            }
        }

        /// <summary>
        /// Handles Return in the drop-point grid according to the key of the active column. It
        /// moves the editor to the next column and fills cells from lookups. At huyen or sl, it
        /// also prices the current row and recomputes the form totals. All accumulator fields are
        /// reset on entry and again after each pricing, so every call starts from zero.
        /// </summary>
        void P_DIEM_ROT()
        {
            //tra gia cuoc
            b_cuocchinh_tong = 0; b_cuocbsung_tong = 0; b_tongcuoc_tong = 0; b_pphi_tong = 0;
            b_cuocchinh_drot = 0; b_cuocbsung_drot = 0; b_tongcuoc_drot = 0; b_pphi_drot = 0;
            
            txtsokien_rot.Value = "0";
            
            // d_gtri is the current grid row's index and is used to index a_dt, which relies on
            // the table rows being in the same order as the grid rows.
            int d_gtri = grid2.Fi_TIM_ROW(diem_rot); //lay gtri row diem_rot
            string soid = this.soid.Text.ToString();
            string noi_phat = "";

            float cuocch = 0, cuocbs = 0, pphi = 0, tongcuoc = 0, ml = 0;

            // a_dt is a snapshot taken before this call writes any cell. Later reads from a_dt in
            // this method therefore see the grid as it stood when Return was pressed, not the
            // cells filled in below.
            DataTable a_dt = grid2.Fdt_GRID_BANG(diem_rot);

            string cu_col = diem_rot.ActiveCell.Column.Key;
            // After a name is typed, editing moves to sl and the province is filled from
            // se.b_dt_diem_rot. An unknown name gives index -1, the row lookup throws, and tinh is
            // left as it was.
            if (cu_col == "ten")
            {

                this.diem_rot.ActiveRow.Cells["sl"].Activate();
                this.diem_rot.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);

                try
                {
                    string diemrot = this.diem_rot.ActiveRow.Cells["ten"].Value.ToString();
                    int j = bang.Fi_TIM_ROW(se.b_dt_diem_rot, "ten", diemrot);
                    string tinh = se.b_dt_diem_rot.Rows[j]["tinh"].ToString();
                    this.diem_rot.ActiveRow.Cells["tinh"].Value = tinh;
                }
                catch { }
            }

            else if (cu_col == "ma")
            {
                object[] p1 ={                  
                      this.diem_rot.ActiveRow.Cells["ma"].Text
                      };
                // The code typed in ma is looked up through VTAI_DIEM_ROT_XEM outside the try, so
                // a database error propagates out of the key handler. A code with no result row
                // leaves ten, tinh and huyen unchanged. Either way, editing then moves to tinh.
                DataTable dt1 = dbsql.Fdt_LKE(p1, "VTAI_DIEM_ROT_XEM");

                try
                {
                    this.diem_rot.ActiveRow.Cells["ten"].Value = dt1.Rows[0]["ten"].ToString();
                    this.diem_rot.ActiveRow.Cells["tinh"].Value = dt1.Rows[0]["tinh"].ToString();
                    this.diem_rot.ActiveRow.Cells["huyen"].Value = dt1.Rows[0]["huyen"].ToString();
                }
                catch { }
                this.diem_rot.ActiveRow.Cells["tinh"].Activate();
                this.diem_rot.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);

            }
            else if (cu_col == "tinh")
            {
                // Editing moves to huyen only when ktra_tinh accepts the province with "C", and
                // P_HUYEN_LKE is then given the province value. Otherwise the editor stays on
                // tinh.
                string a_kga = ktra_tinh(diem_rot, "tinh");
                string btinh = "";
                if (a_kga == "C")
                {
                    this.diem_rot.ActiveRow.Cells["huyen"].Activate();
                    this.diem_rot.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                    try
                    {
                        btinh = this.diem_rot.ActiveRow.Cells["tinh"].Value.ToString();
                    }
                    catch { }

                    P_HUYEN_LKE(btinh);
                }
            }
            else if (cu_col == "huyen")
            {
                // Editing returns to ten. A blank huyen copies tinh into the row's ma_tinh cell
                // before the row is priced.
                this.diem_rot.ActiveRow.Cells["ten"].Activate();
                this.diem_rot.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                try
                {
                    string huyen = this.diem_rot.ActiveRow.Cells["huyen"].Value.ToString();

                    if (huyen == "")
                    {
                        string tinh = this.diem_rot.ActiveRow.Cells["tinh"].Value.ToString();
                        this.diem_rot.ActiveRow.Cells["ma_tinh"].Value = tinh;
                    }
                    else
                    {
                    }
                }
                catch { }
                // The pricing rules are as follows. When soid is not "0", only rows flagged "X" in
                // xa_nhat are priced. When soid is "0", the same flag is required if there are
                // several rows, while a lone row is always priced.
                if (soid != "0")
                {
                    if (a_dt.Rows[d_gtri]["xa_nhat"].ToString() == "X")
                    {

                        if (a_dt.Rows[d_gtri]["huyen"].ToString() == "")
                        {
                            // The row's pricing point is huyen when present and otherwise ma_tinh,
                            // both read from the snapshot. It is put into ddl_noiphat, and the
                            // row's sl into txtsokien_rot, before TINH_CUOC is called. The code
                            // then reads its results from the b_*_drot fields.
                            noi_phat = a_dt.Rows[d_gtri]["ma_tinh"].ToString();
                        }
                        else
                        {
                            noi_phat = a_dt.Rows[d_gtri]["huyen"].ToString();
                        }
                        this.ddl_noiphat.Value = noi_phat;
                        try
                        {
                            this.txtsokien_rot.Value = a_dt.Rows[d_gtri]["sl"].ToString();
                        }
                        catch { }
                        TINH_CUOC();

                        //ham chuyen gia tri qua grid, truong hop nhieu diem rot
                        a_dt.Rows[d_gtri]["cuoc_chinh"] = b_cuocchinh_drot;
                        a_dt.Rows[d_gtri]["cuoc_bsung"] = b_cuocbsung_drot;
                        a_dt.Rows[d_gtri]["tong_cuoc"] = b_tongcuoc_drot;
                        // dthu receives the same amount as tong_cuoc.
                        a_dt.Rows[d_gtri]["dthu"] = b_tongcuoc_drot;
                        a_dt.Rows[d_gtri]["p_phi"] = b_pphi_drot;

                        //ham cong tong
                        b_cuocchinh_tong = b_cuocchinh_drot;
                        b_cuocbsung_tong = b_cuocbsung_drot;
                        b_tongcuoc_tong = b_tongcuoc_drot;
                        b_pphi_tong = b_pphi_drot;
                        // The totals start from the current row's new amounts and add the stored
                        // amounts of every other row. A cell that fails to parse leaves its
                        // variable at the last value parsed, or at 0 if nothing has been parsed
                        // yet. For example, a current row of 120 and other rows of 100 and 50 give
                        // cuoc_chinh 270.
                        for (int i = 0; i < a_dt.Rows.Count; i++)
                        {
                            if (i != d_gtri)
                            {
                                try
                                {
                                    cuocch = float.Parse(a_dt.Rows[i]["cuoc_chinh"].ToString());
                                }
                                catch { }
                                try
                                {
                                    cuocbs = float.Parse(a_dt.Rows[i]["cuoc_bsung"].ToString());
                                }
                                catch { }
                                try
                                {
                                    pphi = float.Parse(a_dt.Rows[i]["p_phi"].ToString());
                                }
                                catch { }
                                try
                                {
                                    tongcuoc = float.Parse(a_dt.Rows[i]["tong_cuoc"].ToString());
                                }
                                catch { }
                                b_cuocchinh_tong = b_cuocchinh_tong + cuocch;
                                b_cuocbsung_tong = b_cuocbsung_tong + cuocbs;
                                b_pphi_tong = b_pphi_tong + pphi;
                                b_tongcuoc_tong = b_tongcuoc_tong + tongcuoc;
                            }
                        }
                        // Only the main and supplementary totals go to the screen. Then every
                        // accumulator and txtsokien_rot is reset to zero.
                        this.cuoc_chinh.Value = b_cuocchinh_tong;
                        this.phi_khac.Value = b_cuocbsung_tong;
                        b_cuocchinh_tong = 0; b_cuocbsung_tong = 0; b_tongcuoc_tong = 0; b_pphi_tong = 0;
                        b_cuocchinh_drot = 0; b_cuocbsung_drot = 0; b_tongcuoc_drot = 0; b_pphi_drot = 0;
                        this.txtsokien_rot.Value = "0";
                    }                                                                  
                }                   
                else
                {
                    // With soid "0" and several rows, only a flagged row is priced, using the same
                    // steps as above.
                    if (a_dt.Rows.Count > 1)
                    {
                        if (a_dt.Rows[d_gtri]["xa_nhat"].ToString() == "X")
                        {

                            if (a_dt.Rows[d_gtri]["huyen"].ToString() == "")
                            {
                                noi_phat = a_dt.Rows[d_gtri]["ma_tinh"].ToString();
                            }
                            else
                            {
                                noi_phat = a_dt.Rows[d_gtri]["huyen"].ToString();
                            }
                            this.ddl_noiphat.Value = noi_phat;
                            try
                            {
                                this.txtsokien_rot.Value = a_dt.Rows[d_gtri]["sl"].ToString();
                            }
                            catch { }
                            TINH_CUOC();

                            //ham chuyen gia tri qua grid, truong hop nhieu diem rot
                            a_dt.Rows[d_gtri]["cuoc_chinh"] = b_cuocchinh_drot;
                            a_dt.Rows[d_gtri]["cuoc_bsung"] = b_cuocbsung_drot;
                            a_dt.Rows[d_gtri]["tong_cuoc"] = b_tongcuoc_drot;
                            a_dt.Rows[d_gtri]["dthu"] = b_tongcuoc_drot;
                            a_dt.Rows[d_gtri]["p_phi"] = b_pphi_drot;

                            //ham cong tong

                            b_cuocchinh_tong = b_cuocchinh_drot;
                            b_cuocbsung_tong = b_cuocbsung_drot;
                            b_tongcuoc_tong = b_tongcuoc_drot;
                            b_pphi_tong = b_pphi_drot;
                            for (int i = 0; i < a_dt.Rows.Count; i++)
                            {
                                if (i != d_gtri)
                                {
                                    try
                                    {
                                        cuocch = float.Parse(a_dt.Rows[i]["cuoc_chinh"].ToString());
                                    }
                                    catch { }
                                    try
                                    {
                                        cuocbs = float.Parse(a_dt.Rows[i]["cuoc_bsung"].ToString());
                                    }
                                    catch { }
                                    try
                                    {
                                        pphi = float.Parse(a_dt.Rows[i]["p_phi"].ToString());
                                    }
                                    catch { }
                                    try
                                    {
                                        tongcuoc = float.Parse(a_dt.Rows[i]["tong_cuoc"].ToString());
                                    }
                                    catch { }
                                    b_cuocchinh_tong = b_cuocchinh_tong + cuocch;
                                    b_cuocbsung_tong = b_cuocbsung_tong + cuocbs;
                                    b_pphi_tong = b_pphi_tong + pphi;
                                    b_tongcuoc_tong = b_tongcuoc_tong + tongcuoc;
                                }
                            }
                            this.cuoc_chinh.Value = b_cuocchinh_tong;
                            this.phi_khac.Value = b_cuocbsung_tong;


                            b_cuocchinh_tong = 0; b_cuocbsung_tong = 0; b_tongcuoc_tong = 0; b_pphi_tong = 0;
                            b_cuocchinh_drot = 0; b_cuocbsung_drot = 0; b_tongcuoc_drot = 0; b_pphi_drot = 0;
                            this.txtsokien_rot.Value = "0";
                        }
                    }
                    else
                    {
                        // A single row is priced without checking xa_nhat. The totals are just
                        // that row's amounts, so no loop over other rows is needed.
                        if (a_dt.Rows[d_gtri]["huyen"].ToString() == "")
                        {
                            noi_phat = a_dt.Rows[d_gtri]["ma_tinh"].ToString();
                        }
                        else
                        {
                            noi_phat = a_dt.Rows[d_gtri]["huyen"].ToString();
                        }
                        this.ddl_noiphat.Value = noi_phat;
                        try
                        {
                            this.txtsokien_rot.Value = a_dt.Rows[d_gtri]["sl"].ToString();
                        }
                        catch { }
                        TINH_CUOC();

                        //ham chuyen gia tri qua grid, truong hop nhieu diem rot
                        a_dt.Rows[d_gtri]["cuoc_chinh"] = b_cuocchinh_drot;
                        a_dt.Rows[d_gtri]["cuoc_bsung"] = b_cuocbsung_drot;
                        a_dt.Rows[d_gtri]["tong_cuoc"] = b_tongcuoc_drot;
                        a_dt.Rows[d_gtri]["dthu"] = b_tongcuoc_drot;
                        a_dt.Rows[d_gtri]["p_phi"] = b_pphi_drot;

                        //ham cong tong
                        b_cuocchinh_tong = b_cuocchinh_drot;
                        b_cuocbsung_tong = b_cuocbsung_drot;
                        b_tongcuoc_tong = b_tongcuoc_drot;
                        b_pphi_tong = b_pphi_drot;

                        this.cuoc_chinh.Value = b_cuocchinh_tong;
                        this.phi_khac.Value = b_cuocbsung_tong;


                        b_cuocchinh_tong = 0; b_cuocbsung_tong = 0; b_tongcuoc_tong = 0; b_pphi_tong = 0;
                        b_cuocchinh_drot = 0; b_cuocbsung_drot = 0; b_tongcuoc_drot = 0; b_pphi_drot = 0;
                        this.txtsokien_rot.Value = "0";
                    }
                }
            }
            else if (cu_col == "sl")
            {
                // After sl, editing moves to trang_thai and the province is refreshed from
                // se.b_dt_diem_rot by name, as in the ten branch. The row is then priced under the
                // same rules as for huyen.
                this.diem_rot.ActiveRow.Cells["trang_thai"].Activate();
                this.diem_rot.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                try
                {
                    string diemrot = this.diem_rot.ActiveRow.Cells["ten"].Value.ToString();
                    int j = bang.Fi_TIM_ROW(se.b_dt_diem_rot, "ten", diemrot);
                    string tinh = se.b_dt_diem_rot.Rows[j]["tinh"].ToString();
                    this.diem_rot.ActiveRow.Cells["tinh"].Value = tinh;
                }
                catch { }
                if (soid != "0")
                {
                    if (a_dt.Rows[d_gtri]["xa_nhat"].ToString() == "X")
                    {
                        if (a_dt.Rows[d_gtri]["huyen"].ToString() == "")
                        {
                            noi_phat = a_dt.Rows[d_gtri]["ma_tinh"].ToString();
                        }
                        else
                        {
                            noi_phat = a_dt.Rows[d_gtri]["huyen"].ToString();
                        }
                        this.ddl_noiphat.Value = noi_phat;
                        this.txtsokien_rot.Value = a_dt.Rows[d_gtri]["sl"].ToString();
                        TINH_CUOC();

                        //ham chuyen gia tri qua grid, truong hop nhieu diem rot
                        a_dt.Rows[d_gtri]["cuoc_chinh"] = b_cuocchinh_drot;
                        a_dt.Rows[d_gtri]["cuoc_bsung"] = b_cuocbsung_drot;
                        a_dt.Rows[d_gtri]["tong_cuoc"] = b_tongcuoc_drot;
                        a_dt.Rows[d_gtri]["dthu"] = b_tongcuoc_drot;
                        a_dt.Rows[d_gtri]["p_phi"] = b_pphi_drot;


                        //ham cong tong
                        b_cuocchinh_tong = b_cuocchinh_drot;
                        b_cuocbsung_tong = b_cuocbsung_drot;
                        b_tongcuoc_tong = b_tongcuoc_drot;
                        b_pphi_tong = b_pphi_drot;
                        for (int i = 0; i < a_dt.Rows.Count; i++)
                        {
                            if (i != d_gtri)
                            {
                                try
                                {
                                    cuocch = float.Parse(a_dt.Rows[i]["cuoc_chinh"].ToString());
                                }
                                catch { }
                                try
                                {
                                    cuocbs = float.Parse(a_dt.Rows[i]["cuoc_bsung"].ToString());
                                }
                                catch { }
                                try
                                {
                                    pphi = float.Parse(a_dt.Rows[i]["p_phi"].ToString());
                                }
                                catch { }
                                try
                                {
                                    tongcuoc = float.Parse(a_dt.Rows[i]["tong_cuoc"].ToString());
                                }
                                catch { }
                                b_cuocchinh_tong = b_cuocchinh_tong + cuocch;
                                b_cuocbsung_tong = b_cuocbsung_tong + cuocbs;
                                b_pphi_tong = b_pphi_tong + pphi;
                                b_tongcuoc_tong = b_tongcuoc_tong + tongcuoc;
                            }
                        }
                        this.cuoc_chinh.Value = b_cuocchinh_tong;
                        this.phi_khac.Value = b_cuocbsung_tong;
                        b_cuocchinh_tong = 0; b_cuocbsung_tong = 0; b_tongcuoc_tong = 0; b_pphi_tong = 0;
                        b_cuocchinh_drot = 0; b_cuocbsung_drot = 0; b_tongcuoc_drot = 0; b_pphi_drot = 0;
                        this.txtsokien_rot.Value = "0";
                    }                        
                }
                else
                {
                    // Applies the same soid "0" rules as the huyen branch: the flag is needed with
                    // several rows, and a lone row is always priced.
                    if (a_dt.Rows.Count > 1)
                    {
                        if (a_dt.Rows[d_gtri]["xa_nhat"].ToString() == "X")
                        {

                            if (a_dt.Rows[d_gtri]["huyen"].ToString() == "")
                            {
                                noi_phat = a_dt.Rows[d_gtri]["ma_tinh"].ToString();
                            }
                            else
                            {
                                noi_phat = a_dt.Rows[d_gtri]["huyen"].ToString();
                            }
                            this.ddl_noiphat.Value = noi_phat;
                            this.txtsokien_rot.Value = a_dt.Rows[d_gtri]["sl"].ToString();
                            TINH_CUOC();

                            //ham chuyen gia tri qua grid, truong hop nhieu diem rot
                            a_dt.Rows[d_gtri]["cuoc_chinh"] = b_cuocchinh_drot;
                            a_dt.Rows[d_gtri]["cuoc_bsung"] = b_cuocbsung_drot;
                            a_dt.Rows[d_gtri]["tong_cuoc"] = b_tongcuoc_drot;
                            a_dt.Rows[d_gtri]["dthu"] = b_tongcuoc_drot;
                            a_dt.Rows[d_gtri]["p_phi"] = b_pphi_drot;

                            //ham cong tong
                            b_cuocchinh_tong = b_cuocchinh_drot;
                            b_cuocbsung_tong = b_cuocbsung_drot;
                            b_tongcuoc_tong = b_tongcuoc_drot;
                            b_pphi_tong = b_pphi_drot;
                            for (int i = 0; i < a_dt.Rows.Count; i++)
                            {
                                if (i != d_gtri)
                                {
                                    try
                                    {
                                        cuocch = float.Parse(a_dt.Rows[i]["cuoc_chinh"].ToString());
                                    }
                                    catch { }
                                    try
                                    {
                                        cuocbs = float.Parse(a_dt.Rows[i]["cuoc_bsung"].ToString());
                                    }
                                    catch { }
                                    try
                                    {
                                        pphi = float.Parse(a_dt.Rows[i]["p_phi"].ToString());
                                    }
                                    catch { }
                                    try
                                    {
                                        tongcuoc = float.Parse(a_dt.Rows[i]["tong_cuoc"].ToString());
                                    }
                                    catch { }
                                    b_cuocchinh_tong = b_cuocchinh_tong + cuocch;
                                    b_cuocbsung_tong = b_cuocbsung_tong + cuocbs;
                                    b_pphi_tong = b_pphi_tong + pphi;
                                    b_tongcuoc_tong = b_tongcuoc_tong + tongcuoc;
                                }
                            }
                            this.cuoc_chinh.Value = b_cuocchinh_tong;
                            this.phi_khac.Value = b_cuocbsung_tong;


                            b_cuocchinh_tong = 0; b_cuocbsung_tong = 0; b_tongcuoc_tong = 0; b_pphi_tong = 0;
                            b_cuocchinh_drot = 0; b_cuocbsung_drot = 0; b_tongcuoc_drot = 0; b_pphi_drot = 0;
                            this.txtsokien_rot.Value = "0";
                        }
                    }

                    else
                    {
                        if (a_dt.Rows[d_gtri]["huyen"].ToString() == "")
                        {
                            noi_phat = a_dt.Rows[d_gtri]["ma_tinh"].ToString();
                        }
                        else
                        {
                            noi_phat = a_dt.Rows[d_gtri]["huyen"].ToString();
                        }
                        this.ddl_noiphat.Value = noi_phat;
                        try
                        {
                            this.txtsokien_rot.Value = a_dt.Rows[d_gtri]["sl"].ToString();
                        }
                        catch { }
                        TINH_CUOC();

                        //ham chuyen gia tri qua grid, truong hop nhieu diem rot
                        a_dt.Rows[d_gtri]["cuoc_chinh"] = b_cuocchinh_drot;
                        a_dt.Rows[d_gtri]["cuoc_bsung"] = b_cuocbsung_drot;
                        a_dt.Rows[d_gtri]["tong_cuoc"] = b_tongcuoc_drot;
                        a_dt.Rows[d_gtri]["dthu"] = b_tongcuoc_drot;
                        a_dt.Rows[d_gtri]["p_phi"] = b_pphi_drot;

                        //ham cong tong
                        b_cuocchinh_tong = b_cuocchinh_drot;
                        b_cuocbsung_tong = b_cuocbsung_drot;
                        b_tongcuoc_tong = b_tongcuoc_drot;
                        b_pphi_tong = b_pphi_drot;

                        this.cuoc_chinh.Value = b_cuocchinh_tong;
                        this.phi_khac.Value = b_cuocbsung_tong;


                        b_cuocchinh_tong = 0; b_cuocbsung_tong = 0; b_tongcuoc_tong = 0; b_pphi_tong = 0;
                        b_cuocchinh_drot = 0; b_cuocbsung_drot = 0; b_tongcuoc_drot = 0; b_pphi_drot = 0;
                        this.txtsokien_rot.Value = "0";
                    }
                }
            }
            else if (cu_col == "stt")
            {
                // From stt, editing moves to ma.
                this.diem_rot.ActiveRow.Cells["ma"].Activate();
                this.diem_rot.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
            }
            else
            {
                // Any other column, such as trang_thai, finishes the row. goc_ma is the active
                // row's index, and the row after it becomes the next one to edit.
                int goc_ma = 0;
                try
                {
                    goc_ma = diem_rot.ActiveCell.Row.Index;
                }
                catch { }
                // A blank row is appended when the active row is the last, so Rows[goc_ma + 1]
                // exists; without this the indexer would throw at the end of the grid.
                if (!this.diem_rot.ActiveRow.HasNextSibling())
                {
                    this.ultraDataSource2.Rows.Add();
                }
                this.diem_rot.Rows[goc_ma + 1].Activate();
                // A blank trang_thai in the new row is given the default text before editing
                // starts at ma.
                if (this.diem_rot.ActiveRow.Cells["trang_thai"].Value.ToString() == "") this.diem_rot.ActiveRow.Cells["trang_thai"].Value = "Chưa có";
                this.diem_rot.ActiveRow.Cells["ma"].Activate();
                this.diem_rot.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);

            }
            // P_STT and P_PHI run after every Return, whichever branch ran.
            P_STT();
            P_PHI();
        }
    }
}
