/*
 * Prices the drop-off points typed into the diem_rot grid and keeps the order's freight totals in
 * step with them. dc_gui_KeyDown and dc_nhan_KeyDown move the user into the grid. Pressing Return
 * in the grid runs P_DIEM_ROT, which moves the active cell to the next column and fills place
 * codes from lookups. When a row qualifies, P_DIEM_ROT also sets ddl_noiphat and txtsokien_rot,
 * calls TINH_CUOC, writes that row's results from the b_*_drot fields into the grid table, and
 * shows the summed totals in cuoc_chinh and phi_khac. Leaving the grid runs diem_rot_Leave, which
 * counts the drops, fills dc_nhan from the last one and asks VTAI_GTRI_CUOC_DV_1 for the
 * extra-drop charges before calling P_PHI. The b_* fields act as scratch state shared by these
 * methods and are zeroed before and after each pricing pass.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Management;
using CrystalDecisions.Shared;
using Cthuvien;
using System.Data.SqlClient;

namespace transporter.Forms.GD
{
    public partial class van_tai_nhap : Cthuvien.fnhap
    {
        /// <summary>
        /// Matches the text typed in ddl_noiphat against the "ten" column of b_dt_tinh and passes
        /// the matched row's "tinh" value on to P_TINH_TEN_MA. Any exception is swallowed, so
        /// leaving the control never raises an error.
        /// </summary>
        private void ddl_noiphat_Leave_1(object sender, EventArgs e)
        {
            try
            {
                int row_tinh = Cthuvien.bang.Fi_TIM_ROW(b_dt_tinh, "ten", ddl_noiphat.Text);
                // The code treats an index below zero as no match, and in that case nothing is
                // passed on.
                if (row_tinh > -1)
                {
                    P_TINH_TEN_MA(b_dt_tinh.Rows[row_tinh]["tinh"].ToString());
                }
            }
            catch (Exception)
            {

            }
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
        /// Moves focus from dc_gui into the drop grid and starts editing the "ten" cell of the
        /// first row. Unlike dc_nhan_KeyDown, it does not check which key was pressed.
        /// </summary>
        private void dc_gui_KeyDown(object sender, KeyEventArgs e)
        {
            diem_rot.Focus();
            // The column is chosen by position (index 1) rather than by key, so reordering the
            // grid's columns changes which column becomes editable.
            diem_rot.DisplayLayout.Bands[0].Columns[1].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            // An empty grid gets one blank row in ultraDataSource2 and is rebound to it. Without
            // this, Rows[0] on the next line would throw.
            if (diem_rot.Rows.Count == 0)
            {
                ultraDataSource2.Rows.Add();
                diem_rot.DataSource = ultraDataSource2;
            }
            diem_rot.Rows[0].Cells["ten"].Activate();
            diem_rot.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
        }
        /// <summary>
        /// Does the same as dc_gui_KeyDown, but only for the Down arrow, and it also makes the grid
        /// visible before focusing it.
        /// </summary>
        private void dc_nhan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                if (e.KeyCode == Keys.Down)
                {
                    // The grid may be hidden at this point, and a hidden control cannot take
                    // focus, so it is shown first.
                    diem_rot.Visible = true;
                    diem_rot.Focus();
                    diem_rot.DisplayLayout.Bands[0].Columns[1].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    if (diem_rot.Rows.Count == 0)
                    {
                        ultraDataSource2.Rows.Add();
                        diem_rot.DataSource = ultraDataSource2;
                    }
                    diem_rot.Rows[0].Cells["ten"].Activate();
                    diem_rot.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                }
            }
        }

        /// <summary>
        /// Runs when focus leaves the drop grid. If ktra_tinh_th rejects the "tinh" column, the
        /// user is sent back into the grid and nothing is priced. Otherwise it updates the drop
        /// count, the last-drop fields, the total piece count and the extra-drop charges. The
        /// charges come from one call to VTAI_GTRI_CUOC_DV_1.
        /// </summary>
        private void diem_rot_Leave(object sender, EventArgs e)
        {
            string k = ktra_tinh_th(diem_rot, "tinh");
            // "C" means the check passed. Any other value is handled by the else branch, which
            // returns early so that no charge is computed from a grid that failed the check.
            if (k == "C")
            {
                DataTable k1 = grid2.Fdt_GRID_BANG(diem_rot);
                k1.TableName = "diem_nhan";
                // The table goes through bang.P_DON keyed on "ten" before it is counted.
                // lbl_so_rot and b_so_rot therefore reflect the rows left after that step, not the
                // raw grid row count.
                bang.P_DON(ref k1, "ten");
                for (int b = 0; b < k1.Rows.Count; b++)
                {
                    // Each row's "tinh" text is looked up by name in se.b_dt_tinh. If it is found,
                    // the row's value is replaced by that entry's "ma_tinh" code; if not, the text
                    // stays as typed.
                    int row_tinh = bang.Fi_TIM_ROW(se.b_dt_tinh, "ten", k1.Rows[b]["tinh"].ToString());
                    if (row_tinh > -1)
                    {
                        k1.Rows[b]["tinh"] = se.b_dt_tinh.Rows[row_tinh]["ma_tinh"].ToString();
                    }
                }
                // The last row supplies both the code passed to P_TINH_TEN_MA and the dc_nhan
                // text. On an empty table the index -1 throws, and the catch leaves those fields
                // unchanged.
                try
                {
                    lbl_so_rot.Text = k1.Rows.Count.ToString();
                    P_TINH_TEN_MA(k1.Rows[k1.Rows.Count - 1]["tinh"].ToString());
                    dc_nhan.Text = k1.Rows[k1.Rows.Count - 1]["ten"].ToString();
                }
                catch (Exception)
                {
                }
                b_so_rot = k1.Rows.Count;
            }
            else
            {
                diem_rot.Focus();
                // Makes sure at least one row exists, so the user has a cell to return to.
                if (diem_rot.Rows.Count == 0)
                {
                    ultraDataSource2.Rows.Add();
                }

                int row_active = -1;
                try
                {
                    // Throws when k is not a number. The catch then skips reactivating the "ma"
                    // cell, but the method still returns.
                    row_active = int.Parse(k);
                    diem_rot.DisplayLayout.Bands[0].Columns["ma"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    diem_rot.ActiveRow.Cells["ma"].Activate();
                    diem_rot.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                }
                catch
                {
                }
                return;
            }
            // A non-zero dthu shows p_ktra and label45. p_ktra is hidden again if the stored
            // procedure fails further down.
            if (dthu.Value.ToString() != "0")
            {
                p_ktra.Visible = true;
                label45.Visible = true;
            }
            try
            {
                // txtsokien receives the sum of the "sl" column over the grid's rows. If the sum
                // fails, the previous value is kept.
                DataTable k2 = grid2.Fdt_GRID_BANG(diem_rot);
                txtsokien.Value = bang.Fn_TIM_TONG(k2, "sl");
            }
            catch
            {

            }
            try
            {
                DataTable k2 = grid2.Fdt_GRID_BANG(diem_rot);
                // The weight in kluong is scaled by 1,000,000 and converted by chuyen.OBJ_I. For
                // example, 0.25 becomes 250000 before conversion. This scaled value is what the
                // stored procedure receives as the weight.
                int kl = chuyen.OBJ_I(double.Parse(kluong.Value.ToString()) * 1000000);
                string tinh_gui = "";
                try
                {
                    // If no row is selected in kh_gui the access throws, and the sender province
                    // is sent as an empty string.
                    tinh_gui = kh_gui.SelectedRow.Cells["ma_tinh"].Value.ToString();
                }
                catch
                {
                    tinh_gui = "";
                }
                string hang = "";
                string lxe = "0";
                try
                {
                    hang = dr_hang.SelectedValue.ToString();
                    lxe = loai_xe.Value.ToString();
                }
                catch
                {
                }
                k2.TableName = "diem_nhan";
                bang.P_DON(ref k2, "ten");
                // The destination is the "ma_tinh" of the last row left after P_DON. An empty
                // table throws here, and the outer catch skips all pricing, leaving cuoc_rot and
                // cuoc_rot_tp unchanged.
                string tinh_den = k2.Rows[k2.Rows.Count - 1]["ma_tinh"].ToString();
                b_so_rot = k2.Rows.Count;
                string maDT = "";
                try
                {
                    maDT = ma_dtac.Value.ToString();
                }
                catch { }
                // tp is the number of drops beyond three, computed before b_so_rot is reduced. For
                // example, 5 rows give tp = 2.
                int tp = b_so_rot - 3;
                int tp_cuoc = 0;
                // A single drop carries no extra-drop charge, so both charge fields are set to
                // zero in the else branch.
                if (b_so_rot > 1)
                {
                    // One drop is excluded from the charged count. Five rows are therefore charged
                    // as 4 extra drops.
                    b_so_rot -= 1;
                    try
                    {
                        string kenh = "";
                        try
                        {
                            kenh = dr_kenh.SelectedValue.ToString();
                        }
                        catch { }
                        // The argument order must match what VTAI_GTRI_CUOC_DV_1 expects: the
                        // leading 2, customer code, partner code, "DIEMROT", scaled weight,
                        // destination province, three literal "0" values, the current cuoc_chinh,
                        // sender province, vehicle type, hang and kenh. Because cuoc_chinh is
                        // passed in, the result depends on P_DIEM_ROT having already filled it.
                        object[] t = new object[] { 
				            2, ma_kh.Text,
				            maDT,
					        "DIEMROT",
					        kl, 
					        tinh_den, 
					        "0", 
					        "0", 
					        "0", 
					        cuoc_chinh.Value.ToString(),
                            tinh_gui,
					        lxe,
					        hang,
                            kenh
				        };
                        try
                        {
                            // Column 0 of the first row is taken as the per-drop rate and
                            // multiplied by the charged count, and "cuoc_dtac" is the rate for
                            // each drop beyond three. Example: a rate of 20000 with 5 rows gives
                            // 20000 × 4 = 80000, and a cuoc_dtac of 15000 with tp = 2 gives 30000.
                            DataTable k3 = dbsql.Fdt_LKE(t, "VTAI_GTRI_CUOC_DV_1");
                            b_cuoc_rot = int.Parse(k3.Rows[0][0].ToString());
                            b_cuoc_rot = b_cuoc_rot * b_so_rot;
                            tp_cuoc = int.Parse(k3.Rows[0]["cuoc_dtac"].ToString());
                            if (tp > 0)
                            {
                                b_cuoc_rot_tp = tp_cuoc * tp;
                            }
                        }
                        catch (SqlException ss)
                        {
                            // On a database error the message is shown, b_thoat is set to "C",
                            // p_ktra is hidden, and the method returns before any charge field or
                            // P_PHI is touched. Other exceptions in this block fall to the outer
                            // catch and still reach the assignments below.
                            MessageBox.Show("loi: " + ss.Message);
                            b_thoat = "C";
                            p_ktra.Visible = false;
                            return;
                        }
                    }
                    catch
                    {
                    }
                }
                else
                {
                    b_cuoc_rot = 0;
                    b_cuoc_rot_tp = 0;
                }
                // cuoc_rot is written before P_PHI runs, while cuoc_rot_tp is written only after
                // it. Changing this order changes what P_PHI can read from those controls.
                cuoc_rot.Value = b_cuoc_rot;
                P_PHI();
                cuoc_rot_tp.Value = b_cuoc_rot_tp;
            }
            catch (Exception)
            {
            }
        }
        private void P_TINH_TEN_MA(string b_ten_tinh)
        {
        }

        /// <summary>
        /// Only Return is handled here; every other key keeps the grid's normal behaviour.
        /// </summary>
        private void diem_rot_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                P_DIEM_ROT();
            }
        }
        /// <summary>
        /// Advances editing to the next column in a fixed order: stt → ma → tinh → huyen → ten → sl
        /// → trang_thai → "ma" of the next row. The tinh → huyen step only happens when the
        /// province check passes. Pricing runs only when leaving "huyen" or "sl", and P_STT and
        /// P_PHI run at the end of every call.
        /// </summary>
        private void P_DIEM_ROT()
        {
            // All accumulators are zeroed first so that values from a previous call or from
            // TINH_CUOC cannot leak into this pass.
            this.b_cuocchinh_tong = 0;
            b_cuocbsung_tong = 0;
            b_tongcuoc_tong = 0;
            b_pphi_tong = 0;
            b_cuocchinh_drot = 0;
            b_cuocbsung_drot = 0;
            b_tongcuoc_drot = 0;
            b_pphi_drot = 0;

            txtsokien_rot.Value = "0";
            // row_doi is the index of the edited row. It is used both to read the edited row in
            // k_dt and to skip that row when summing the others.
            int row_doi = grid2.Fi_TIM_ROW(diem_rot);
            string ma_id = soid.Text.ToString();
            string noiden = "";
            float b_nhi_cuoc_chinh = 0;
            float b_nhi_cuoc_bsung = 0;
            float b_nhi_p_phi = 0;
            float b_nhi_tong_cuoc = 0;
            float b_nhi_phi_dv = 0;
            DataTable k_dt = grid2.Fdt_GRID_BANG(diem_rot);
            //---------------ktra neu chuyen cot-----------------
            string tencot_tieptheo = diem_rot.ActiveCell.Column.Key;
            if (tencot_tieptheo=="ten")
            {
                // Focus moves on to "sl", and "tinh" is then filled from the se.b_dt_diem_rot
                // entry whose "ten" matches. Any failure in that lookup leaves "tinh" as it was.
                diem_rot.ActiveRow.Cells["sl"].Activate();
                diem_rot.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                try
                {
                    string dr = diem_rot.ActiveRow.Cells["ten"].Value.ToString();
                    int row = bang.Fi_TIM_ROW(se.b_dt_diem_rot, "ten", dr);
                    string tinh = se.b_dt_diem_rot.Rows[row]["tinh"].ToString();
                    diem_rot.ActiveRow.Cells["tinh"].Value = tinh;
                }
                catch
                {

                }
            }
            else if (tencot_tieptheo == "ma")
            {
                // The typed "ma" text is the only argument to VTAI_DIEM_ROT_XEM. The first result
                // row fills "ten", "tinh" and "huyen"; an empty result leaves them unchanged, but
                // focus still moves to "tinh".
                object[] t = new object[] { diem_rot.ActiveRow.Cells["ma"].Text };
                DataTable k = dbsql.Fdt_LKE(t, "VTAI_DIEM_ROT_XEM");
                try
                {
                    diem_rot.ActiveRow.Cells["ten"].Value = k.Rows[0]["ten"].ToString();
                    diem_rot.ActiveRow.Cells["tinh"].Value = k.Rows[0]["tinh"].ToString();
                    diem_rot.ActiveRow.Cells["huyen"].Value = k.Rows[0]["huyen"].ToString();
                }
                catch { }
                diem_rot.ActiveRow.Cells["tinh"].Activate();
                diem_rot.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
            }
            else if (tencot_tieptheo == "tinh")
            {
                // Only a "C" result from ktra_tinh lets editing move on to "huyen" and load that
                // province's district list through P_HUYEN_LKE. Any other result leaves focus on
                // the "tinh" cell.
                string k = ktra_tinh(diem_rot, "tinh");
                string tinh = "";
                if (k == "C")
                {
                    diem_rot.ActiveRow.Cells["huyen"].Activate();
                    diem_rot.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                    try
                    {
                        tinh = diem_rot.ActiveRow.Cells["tinh"].Value.ToString();
                    }
                    catch
                    {
                    }
                    P_HUYEN_LKE(tinh);
                }
            }
            else if (tencot_tieptheo == "huyen")
            {
                // Editing returns to "ten" of the same row. When "huyen" is blank, the "tinh"
                // value is copied into "ma_tinh", which the destination choice below falls back
                // to.
                diem_rot.ActiveRow.Cells["ten"].Activate();
                diem_rot.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                try
                {
                    string huyen = diem_rot.ActiveRow.Cells["huyen"].Value.ToString();
                    if (huyen == "")
                    {
                        string tinh = diem_rot.ActiveRow.Cells["tinh"].Value.ToString();
                        diem_rot.ActiveRow.Cells["ma_tinh"].Value = tinh;
                    }
                    else
                    {
                    }
                }
                catch { }
                #region// tinh cuoc o day
                // When soid is not "0", only a row whose xa_nhat is "X" is priced. When soid is
                // "0", a grid with a single row is priced regardless of xa_nhat, and a grid with
                // more rows still needs the "X".
                if (ma_id != "0")
                {
                    if (k_dt.Rows[row_doi]["xa_nhat"].ToString() == "X")
                    {
                        // The destination prefers the district code. For example, a blank "huyen"
                        // with "ma_tinh" set sends the province code instead.
                        if (k_dt.Rows[row_doi]["huyen"].ToString() == "")
                        {
                            noiden = k_dt.Rows[row_doi]["ma_tinh"].ToString();
                        }
                        else
                        {
                            noiden = k_dt.Rows[row_doi]["huyen"].ToString();
                        }
                        // ddl_noiphat and txtsokien_rot are set before TINH_CUOC is called, and
                        // the results are read back afterwards from the b_*_drot fields.
                        ddl_noiphat.Value = noiden;
                        try
                        {
                            txtsokien_rot.Value = k_dt.Rows[row_doi]["sl"].ToString();
                        }
                        catch { }

                        TINH_CUOC();
                        k_dt.Rows[row_doi]["cuoc_chinh"] = b_cuocchinh_drot;
                        k_dt.Rows[row_doi]["cuoc_bsung"] = b_cuocbsung_drot;
                        k_dt.Rows[row_doi]["tong_cuoc"] = b_tongcuoc_drot;
                        // "dthu" receives the same value as "tong_cuoc" for the edited row.
                        k_dt.Rows[row_doi]["dthu"] = b_tongcuoc_drot;
                        k_dt.Rows[row_doi]["p_phi"] = b_pphi_drot;
                        // The totals start from the edited row's new values, and the loop adds
                        // only the other rows' stored values, so the edited row is counted once at
                        // its new price. Example: a new row 0 cuoc_chinh of 100000 plus stored
                        // values of 50000 and 70000 shows 220000.
                        b_cuocchinh_tong = b_cuocchinh_drot;
                        b_cuocbsung_tong = b_cuocbsung_drot;
                        b_tongcuoc_tong = b_tongcuoc_drot;
                        b_pphi_tong = b_pphi_drot;
                        for (int i = 0; i < k_dt.Rows.Count; i++)
                        {
                            if (i != row_doi)
                            {
                                try
                                {
                                    b_nhi_cuoc_chinh = float.Parse(k_dt.Rows[i]["cuoc_chinh"].ToString());
                                }
                                catch { }
                                try
                                {
                                    b_nhi_cuoc_bsung = float.Parse(k_dt.Rows[i]["cuoc_bsung"].ToString());
                                }
                                catch { }
                                try
                                {
                                    b_nhi_p_phi = float.Parse(k_dt.Rows[i]["p_phi"].ToString());
                                }
                                catch { }
                                try
                                {
                                    b_nhi_tong_cuoc = float.Parse(k_dt.Rows[i]["tong_cuoc"].ToString());
                                }
                                catch { }
                                b_cuocchinh_tong += b_nhi_cuoc_chinh;
                                b_cuocbsung_tong += b_nhi_cuoc_bsung;
                                b_pphi_tong += b_nhi_p_phi;
                                b_tongcuoc_tong += b_nhi_tong_cuoc;
                            }
                        }
                        //--ghi gia tri vao o tong
                        cuoc_chinh.Value = b_cuocchinh_tong;
                        // Only the main-freight and extra-fee totals are pushed to the screen at
                        // this point.
                        phi_khac.Value = b_cuocbsung_tong;
                        // Everything is reset once it has been written, so the next Return starts
                        // from zero, and txtsokien_rot goes back to "0".
                        b_cuocchinh_tong = 0;
                        b_cuocbsung_tong = 0;
                        b_tongcuoc_tong = 0;
                        b_pphi_tong = 0;
                        b_cuocchinh_drot = 0;
                        b_cuocbsung_drot = 0;
                        b_tongcuoc_drot = 0;
                        b_pphi_drot = 0;
                        txtsokien_rot.Value = "0";
                    }
                }
                else// them
                {
                    // With more than one row, a row must carry the "X" in xa_nhat to be priced. A
                    // lone row is priced directly in the else branch below.
                    if (k_dt.Rows.Count > 1)
                    {
                        if (k_dt.Rows[row_doi]["xa_nhat"].ToString() == "X")
                        {
                            if (k_dt.Rows[row_doi]["huyen"].ToString() == "")
                            {
                                noiden = k_dt.Rows[row_doi]["ma_tinh"].ToString();
                            }
                            else
                            {
                                noiden = k_dt.Rows[row_doi]["huyen"].ToString();
                            }
                            ddl_noiphat.Value = noiden;
                            try
                            {
                                txtsokien_rot.Value = k_dt.Rows[row_doi]["sl"].ToString();
                            }
                            catch { }

                            TINH_CUOC();
                            k_dt.Rows[row_doi]["cuoc_chinh"] = b_cuocchinh_drot;
                            k_dt.Rows[row_doi]["cuoc_bsung"] = b_cuocbsung_drot;
                            k_dt.Rows[row_doi]["tong_cuoc"] = b_tongcuoc_drot;
                            k_dt.Rows[row_doi]["dthu"] = b_tongcuoc_drot;
                            k_dt.Rows[row_doi]["p_phi"] = b_pphi_drot;
                            b_cuocchinh_tong = b_cuocchinh_drot;
                            b_cuocbsung_tong = b_cuocbsung_drot;
                            b_tongcuoc_tong = b_tongcuoc_drot;
                            b_pphi_tong = b_pphi_drot;
                            for (int i = 0; i < k_dt.Rows.Count; i++)
                            {
                                if (i != row_doi)
                                {
                                    try
                                    {
                                        b_nhi_cuoc_chinh = float.Parse(k_dt.Rows[i]["cuoc_chinh"].ToString());
                                    }
                                    catch { }
                                    try
                                    {
                                        b_nhi_cuoc_bsung = float.Parse(k_dt.Rows[i]["cuoc_bsung"].ToString());
                                    }
                                    catch { }
                                    try
                                    {
                                        b_nhi_p_phi = float.Parse(k_dt.Rows[i]["p_phi"].ToString());
                                    }
                                    catch { }
                                    try
                                    {
                                        b_nhi_tong_cuoc = float.Parse(k_dt.Rows[i]["tong_cuoc"].ToString());
                                    }
                                    catch { }
                                    b_cuocchinh_tong += b_nhi_cuoc_chinh;
                                    b_cuocbsung_tong += b_nhi_cuoc_bsung;
                                    b_pphi_tong += b_nhi_p_phi;
                                    b_tongcuoc_tong += b_nhi_tong_cuoc;
                                }
                            }
                            //--ghi gia tri vao o tong
                            cuoc_chinh.Value = b_cuocchinh_tong;
                            phi_khac.Value = b_cuocbsung_tong;
                            b_cuocchinh_tong = 0;
                            b_cuocbsung_tong = 0;
                            b_tongcuoc_tong = 0;
                            b_pphi_tong = 0;
                            b_cuocchinh_drot = 0;
                            b_cuocbsung_drot = 0;
                            b_tongcuoc_drot = 0;
                            b_pphi_drot = 0;
                            txtsokien_rot.Value = "0";
                        }
                    }
                    else// them
                    {
                        // With a single row there are no other rows to add, so the displayed
                        // totals are just this row's TINH_CUOC results.
                        if (k_dt.Rows[row_doi]["huyen"].ToString() == "")
                        {
                            noiden = k_dt.Rows[row_doi]["ma_tinh"].ToString();
                        }
                        else
                        {
                            noiden = k_dt.Rows[row_doi]["huyen"].ToString();
                        }
                        ddl_noiphat.Value = noiden;
                        try
                        {
                            txtsokien_rot.Value = k_dt.Rows[row_doi]["sl"].ToString();
                        }
                        catch { }

                        TINH_CUOC();
                        k_dt.Rows[row_doi]["cuoc_chinh"] = b_cuocchinh_drot;
                        k_dt.Rows[row_doi]["cuoc_bsung"] = b_cuocbsung_drot;
                        k_dt.Rows[row_doi]["tong_cuoc"] = b_tongcuoc_drot;
                        k_dt.Rows[row_doi]["dthu"] = b_tongcuoc_drot;
                        k_dt.Rows[row_doi]["p_phi"] = b_pphi_drot;
                        b_cuocchinh_tong = b_cuocchinh_drot;
                        b_cuocbsung_tong = b_cuocbsung_drot;
                        b_tongcuoc_tong = b_tongcuoc_drot;
                        b_pphi_tong = b_pphi_drot;
                        //--ghi gia tri vao o tong
                        cuoc_chinh.Value = b_cuocchinh_tong;
                        phi_khac.Value = b_cuocbsung_tong;
                        b_cuocchinh_tong = 0;
                        b_cuocbsung_tong = 0;
                        b_tongcuoc_tong = 0;
                        b_pphi_tong = 0;
                        b_cuocchinh_drot = 0;
                        b_cuocbsung_drot = 0;
                        b_tongcuoc_drot = 0;
                        b_pphi_drot = 0;
                        txtsokien_rot.Value = "0";
                    }
                }
                #endregion // tinh cuoc o day
            }
            else if (tencot_tieptheo == "sl")
            {
                // Leaving "sl" moves focus to "trang_thai", refills "tinh" the same way as the
                // "ten" branch, and then reprices the row, because the piece count feeds
                // txtsokien_rot.
                diem_rot.ActiveRow.Cells["trang_thai"].Activate();
                diem_rot.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                try
                {
                    string dr = diem_rot.ActiveRow.Cells["ten"].Value.ToString();
                    int row = bang.Fi_TIM_ROW(se.b_dt_diem_rot, "ten", dr);
                    string tinh = se.b_dt_diem_rot.Rows[row]["tinh"].ToString();
                    diem_rot.ActiveRow.Cells["tinh"].Value = tinh;
                }
                catch
                {

                }
                #region// tinh cuoc o day
                // Uses the same soid and xa_nhat rules as the "huyen" branch, so changing the
                // piece count reprices the row under the same conditions.
                if (ma_id != "0")
                {
                    if (k_dt.Rows[row_doi]["xa_nhat"].ToString() == "X")
                    {
                        if (k_dt.Rows[row_doi]["huyen"].ToString() == "")
                        {
                            noiden = k_dt.Rows[row_doi]["ma_tinh"].ToString();
                        }
                        else
                        {
                            noiden = k_dt.Rows[row_doi]["huyen"].ToString();
                        }
                        ddl_noiphat.Value = noiden;
                        txtsokien_rot.Value = k_dt.Rows[row_doi]["sl"].ToString();

                        TINH_CUOC();
                        k_dt.Rows[row_doi]["cuoc_chinh"] = b_cuocchinh_drot;
                        k_dt.Rows[row_doi]["cuoc_bsung"] = b_cuocbsung_drot;
                        k_dt.Rows[row_doi]["tong_cuoc"] = b_tongcuoc_drot;
                        k_dt.Rows[row_doi]["dthu"] = b_tongcuoc_drot;
                        k_dt.Rows[row_doi]["p_phi"] = b_pphi_drot;
                        b_cuocchinh_tong = b_cuocchinh_drot;
                        b_cuocbsung_tong = b_cuocbsung_drot;
                        b_tongcuoc_tong = b_tongcuoc_drot;
                        b_pphi_tong = b_pphi_drot;
                        // Adds the stored values of every other row to the edited row's fresh
                        // values, as in the "huyen" branch.
                        for (int i = 0; i < k_dt.Rows.Count; i++)
                        {
                            if (i != row_doi)
                            {
                                try
                                {
                                    b_nhi_cuoc_chinh = float.Parse(k_dt.Rows[i]["cuoc_chinh"].ToString());
                                }
                                catch { }
                                try
                                {
                                    b_nhi_cuoc_bsung = float.Parse(k_dt.Rows[i]["cuoc_bsung"].ToString());
                                }
                                catch { }
                                try
                                {
                                    b_nhi_p_phi = float.Parse(k_dt.Rows[i]["p_phi"].ToString());
                                }
                                catch { }
                                try
                                {
                                    b_nhi_tong_cuoc = float.Parse(k_dt.Rows[i]["tong_cuoc"].ToString());
                                }
                                catch { }
                                b_cuocchinh_tong += b_nhi_cuoc_chinh;
                                b_cuocbsung_tong += b_nhi_cuoc_bsung;
                                b_pphi_tong += b_nhi_p_phi;
                                b_tongcuoc_tong += b_nhi_tong_cuoc;
                            }
                        }
                        //--ghi gia tri vao o tong
                        cuoc_chinh.Value = b_cuocchinh_tong;
                        phi_khac.Value = b_cuocbsung_tong;
                        b_cuocchinh_tong = 0;
                        b_cuocbsung_tong = 0;
                        b_tongcuoc_tong = 0;
                        b_pphi_tong = 0;
                        b_cuocchinh_drot = 0;
                        b_cuocbsung_drot = 0;
                        b_tongcuoc_drot = 0;
                        b_pphi_drot = 0;
                        txtsokien_rot.Value = "0";
                    }
                }
                else// them
                {
                    // As in the "huyen" branch, a grid with more than one row needs the "X" in
                    // xa_nhat, while a grid with one row is priced directly.
                    if (k_dt.Rows.Count > 1)
                    {
                        if (k_dt.Rows[row_doi]["xa_nhat"].ToString() == "X")
                        {
                            if (k_dt.Rows[row_doi]["huyen"].ToString() == "")
                            {
                                noiden = k_dt.Rows[row_doi]["ma_tinh"].ToString();
                            }
                            else
                            {
                                noiden = k_dt.Rows[row_doi]["huyen"].ToString();
                            }
                            ddl_noiphat.Value = noiden;
                            txtsokien_rot.Value = k_dt.Rows[row_doi]["sl"].ToString();

                            TINH_CUOC();
                            k_dt.Rows[row_doi]["cuoc_chinh"] = b_cuocchinh_drot;
                            k_dt.Rows[row_doi]["cuoc_bsung"] = b_cuocbsung_drot;
                            k_dt.Rows[row_doi]["tong_cuoc"] = b_tongcuoc_drot;
                            k_dt.Rows[row_doi]["dthu"] = b_tongcuoc_drot;
                            k_dt.Rows[row_doi]["p_phi"] = b_pphi_drot;
                            b_cuocchinh_tong = b_cuocchinh_drot;
                            b_cuocbsung_tong = b_cuocbsung_drot;
                            b_tongcuoc_tong = b_tongcuoc_drot;
                            b_pphi_tong = b_pphi_drot;
                            for (int i = 0; i < k_dt.Rows.Count; i++)
                            {
                                if (i != row_doi)
                                {
                                    try
                                    {
                                        b_nhi_cuoc_chinh = float.Parse(k_dt.Rows[i]["cuoc_chinh"].ToString());
                                    }
                                    catch { }
                                    try
                                    {
                                        b_nhi_cuoc_bsung = float.Parse(k_dt.Rows[i]["cuoc_bsung"].ToString());
                                    }
                                    catch { }
                                    try
                                    {
                                        b_nhi_p_phi = float.Parse(k_dt.Rows[i]["p_phi"].ToString());
                                    }
                                    catch { }
                                    try
                                    {
                                        b_nhi_tong_cuoc = float.Parse(k_dt.Rows[i]["tong_cuoc"].ToString());
                                    }
                                    catch { }
                                    b_cuocchinh_tong += b_nhi_cuoc_chinh;
                                    b_cuocbsung_tong += b_nhi_cuoc_bsung;
                                    b_pphi_tong += b_nhi_p_phi;
                                    b_tongcuoc_tong += b_nhi_tong_cuoc;
                                }
                            }
                            //--ghi gia tri vao o tong
                            cuoc_chinh.Value = b_cuocchinh_tong;
                            phi_khac.Value = b_cuocbsung_tong;
                            b_cuocchinh_tong = 0;
                            b_cuocbsung_tong = 0;
                            b_tongcuoc_tong = 0;
                            b_pphi_tong = 0;
                            b_cuocchinh_drot = 0;
                            b_cuocbsung_drot = 0;
                            b_tongcuoc_drot = 0;
                            b_pphi_drot = 0;
                            txtsokien_rot.Value = "0";
                        }
                    }
                    else// them
                    {
                        // Single-row case: this row's results become the totals without any loop.
                        if (k_dt.Rows[row_doi]["huyen"].ToString() == "")
                        {
                            noiden = k_dt.Rows[row_doi]["ma_tinh"].ToString();
                        }
                        else
                        {
                            noiden = k_dt.Rows[row_doi]["huyen"].ToString();
                        }
                        ddl_noiphat.Value = noiden;
                        try
                        {
                            txtsokien_rot.Value = k_dt.Rows[row_doi]["sl"].ToString();
                        }
                        catch { }

                        TINH_CUOC();
                        k_dt.Rows[row_doi]["cuoc_chinh"] = b_cuocchinh_drot;
                        k_dt.Rows[row_doi]["cuoc_bsung"] = b_cuocbsung_drot;
                        k_dt.Rows[row_doi]["tong_cuoc"] = b_tongcuoc_drot;
                        k_dt.Rows[row_doi]["dthu"] = b_tongcuoc_drot;
                        k_dt.Rows[row_doi]["p_phi"] = b_pphi_drot;
                        b_cuocchinh_tong = b_cuocchinh_drot;
                        b_cuocbsung_tong = b_cuocbsung_drot;
                        b_tongcuoc_tong = b_tongcuoc_drot;
                        b_pphi_tong = b_pphi_drot;
                        //--ghi gia tri vao o tong
                        cuoc_chinh.Value = b_cuocchinh_tong;
                        phi_khac.Value = b_cuocbsung_tong;
                        b_cuocchinh_tong = 0;
                        b_cuocbsung_tong = 0;
                        b_tongcuoc_tong = 0;
                        b_pphi_tong = 0;
                        b_cuocchinh_drot = 0;
                        b_cuocbsung_drot = 0;
                        b_tongcuoc_drot = 0;
                        b_pphi_drot = 0;
                        txtsokien_rot.Value = "0";
                    }
                }
                #endregion // tinh cuoc o day
            }
            else if (tencot_tieptheo == "stt")
            {
                // Leaving the row-number column goes straight to "ma", the column whose value
                // drives the VTAI_DIEM_ROT_XEM lookup.
                diem_rot.ActiveRow.Cells["ma"].Activate();
                diem_rot.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
            }
            else
            {
                // Any other column, such as "trang_thai", ends the row and moves to the next one.
                // m defaults to 0 if there is no active cell.
                int m = 0;
                try
                {
                    m = diem_rot.ActiveCell.Row.Index;
                }
                catch { }
                // On the last row, a new blank row is added to ultraDataSource2 so that Rows[m +
                // 1] exists on the next line.
                if (diem_rot.ActiveRow.HasNextSibling() == false)
                {
                    ultraDataSource2.Rows.Add();
                }
                diem_rot.Rows[m + 1].Activate();
                // A blank "trang_thai" on the row being entered gets the fixed default text before
                // editing starts at its "ma" cell.
                if (diem_rot.ActiveRow.Cells["trang_thai"].Value.ToString() == "")
                    diem_rot.ActiveRow.Cells["trang_thai"].Value = "Chưa có";
                diem_rot.ActiveRow.Cells["ma"].Activate();
                diem_rot.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
            }
            // P_STT and P_PHI run after every branch, including the ones that did not reprice, so
            // the row numbering and the fee calculation are refreshed on every Return.
            P_STT();
            P_PHI();
        }
        
    }
}
