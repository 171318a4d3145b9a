/*
 * Event handlers of the van_tai form that recompute weight and freight, validate the customer and
 * the drop-off points, and print the receipt. Enter in the count and dimension fields runs the
 * form's TINH_KLUONG_QD and TINH_CUOC steps. Leaving the diem_rot grid validates its provinces and
 * merges duplicate stops. It then prices the extra stops through VTAI_GTRI_CUOC_DV_1 and leaves
 * the totals in the shared fields b_so_rot, b_cuoc_rot and b_cuoc_rot_tp before it runs TINH_CUOC.
 * ktra_kh checks ma_kh against the rows of its own list and loads that customer's data. bill_a5
 * builds a two-table DataSet for phieu_thu_230.rpt.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Data.SqlClient;
using QuameFen;
namespace transporter.Forms.GD
{
    // Handlers that the designers of van_tai wire and steps its pieces call, which only the twin
    // form van_tai_nhap holds (van_tai_nhap.5.2.cs, van_tai_nhap.6.2.cs), for the same controls.
    public partial class van_tai : fnhap
    {
        private void sokien_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enter in the package count runs two steps: the converted weight is recomputed first,
        /// then the freight.
        /// </summary>
        private void sokien_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_KLUONG_QD();
                TINH_CUOC();

            }
        }

        private void sokien_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enter here only reruns the freight, because the converted weight is typed in directly
        /// and no conversion is needed.
        /// </summary>
        private void kluong_qd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_CUOC();
            }
        }

        /// <summary>
        /// Leaving the converted weight always sends focus to dvu_db, whatever the tab order says.
        /// </summary>
        private void kluong_qd_Leave(object sender, EventArgs e)
        {
            dvu_db.Focus();

        }

        private void rong_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enter in any of the three dimensions (rong, cao, dai) recomputes only the converted
        /// weight; unlike the package count, it does not rerun the freight.
        /// </summary>
        private void rong_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_KLUONG_QD();
            }
        }

        private void cao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_KLUONG_QD();
            }
        }

        private void dai_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_KLUONG_QD();
            }
        }

        /// <summary>
        /// ret_ma_kh is the hidden box that lookup lists such as ht_ma_nsd write the chosen code
        /// into. Copying it here puts that code into the customer field.
        /// </summary>
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            ma_kh.Text = ret_ma_kh.Text;
        }

        /// <summary>
        /// Down arrow in the delivery address opens the drop-off grid for typing. It shows the
        /// grid, unlocks the second column, and adds one empty row if the grid has none. It then
        /// puts the first row's "ten" cell into edit mode.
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

                    // Rows[0] below needs at least one row, so an empty grid is seeded before the
                    // cell is activated.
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
        /// Enter in the date field reloads the data with Get_Data and then runs P_MOI.
        /// </summary>
        private void ngay_adung_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Get_Data();
                P_MOI();
            }
        }

        private void cu(object sender, EventArgs e)
        {


        }

        private void label5_Click(object sender, EventArgs e)
        {
        }

        private void gio_Leave(object sender, EventArgs e)
        {
        }

        private void giamgia_ValueChanged(object sender, EventArgs e)
        {
        }

        private void pthuc_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Leaving the payment method first reruns the freight when kluong parses to a value above
        /// zero. A failed parse is swallowed, so the payment rules below still run.
        /// </summary>
        private void pthuc_Leave(object sender, EventArgs e)
        {
            double kluong_qd_xet = 0;
            try
            {
                kluong_qd_xet = double.Parse(kluong.Value.ToString());
                if (kluong_qd_xet > 0)
                {
                    TINH_CUOC();
                }
            }
            catch { }

            // With "P", the amount to collect is revenue minus discount, locked (e.g. dthu 120000,
            // giamgia 20000 gives tien_tt 100000). "T" locks the amount at 0. Any other method
            // leaves tien_tt editable.
            if (pthuc.SelectedValue.ToString() == "P")
            {
                tien_tt.Value = chuyen.OBJ_I(dthu.Value) - chuyen.OBJ_I(giamgia.Value);
                tien_tt.ReadOnly = true;

            }
            else if (pthuc.SelectedValue.ToString() == "T")//TIỀN MẶT
            {
                tien_tt.ReadOnly = true;
                tien_tt.Value = 0;
            }
            else
            {
                tien_tt.ReadOnly = false;
            }

        }

        /// <summary>
        /// Enter in the drop-off grid hands the work to P_DIEM_ROT.
        /// </summary>
        private void diem_rot_KeyDown(object sender, KeyEventArgs e)
        {            
            if (e.KeyCode == Keys.Return)
            {
                 P_DIEM_ROT();                                            
            }
        }

        /// <summary>
        /// ktra_tinh_th checks the "tinh" column of the grid. Only the result "C" lets the stops be
        /// priced; any other result keeps the user in the grid and returns before any pricing.
        /// </summary>
        private void diem_rot_Leave(object sender, EventArgs e)
        {
            string lstr_so;

            lstr_so = ktra_tinh_th(diem_rot, "tinh");
            if (lstr_so == "C")
            {
                // Valid path: the stops are copied to a table and duplicates on "ten" are merged.
                // Each province name in "tinh" is then replaced by its "ma_tinh" code from
                // se.b_dt_tinh; a name not found there stays as typed.
                DataTable dt = grid2.Fdt_GRID_BANG(diem_rot);
                dt.TableName = "diem_nhan";

                bang.P_DON(ref dt, "ten");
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
                    // The last stop drives the stop count label, the province and dc_nhan. On an
                    // empty table, the index -1 throws and the catch leaves all three unchanged,
                    // while b_so_rot still becomes 0.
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

                if (diem_rot.Rows.Count == 0)
                {
                    // An empty grid gets one row so there is an active row to edit. When the check
                    // result parses as an integer, the "ma" column is unlocked and the active
                    // row's "ma" cell is put into edit mode.
                    this.ultraDataSource2.Rows.Add();
                }
                int soi = -1;
                try
                {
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
            // The p_ktra box and its label appear only when the revenue is not "0".
            if (dthu.Value.ToString() != "0")
            {
                p_ktra.Visible = true;
                label45.Visible = true;
            }
            try {
                // The package count becomes the sum of "sl" over every grid row, before duplicates
                // are merged.
                DataTable a_dt2 = grid2.Fdt_GRID_BANG(diem_rot);
                sokien.Value = bang.Fn_TIM_TONG(a_dt2, "sl");
            } catch { }
            
            try //tinh cuoc
            {
                // A fresh copy of the grid is taken for pricing, independent of the table changed
                // above.
                DataTable a_dt3 = grid2.Fdt_GRID_BANG(diem_rot);
                
                // The weight is scaled by one million before the integer conversion, e.g. kluong
                // 1.25 gives 1250000.
                int kluong_ = chuyen.OBJ_I(double.Parse(kluong.Value.ToString()) * 1000000);
               
                string bgui = "";
                try
                {
                    
                    // The sender's province code comes from kh_gui's selected row; it is empty
                    // when no row is selected.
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
                    // Both values share one try: if dr_hang has no selection, ma_xe also stays
                    // "0", because its assignment is never reached.
                    gt_gui = dr_hang.SelectedValue.ToString();
                    ma_xe = loai_xe.Value.ToString();
                }
                catch { }
               
                a_dt3.TableName = "diem_nhan";
                bang.P_DON(ref a_dt3, "ten");
                // The destination is the "ma_tinh" of the last stop after duplicates are merged.
                string noi_phat = a_dt3.Rows[a_dt3.Rows.Count - 1]["ma_tinh"].ToString();
                b_so_rot = a_dt3.Rows.Count;
                
                string ma_dtac_i ="";
                try
                {
                    ma_dtac_i = ma_dtac.Value.ToString();
                }
                catch { }
                // Counts come from the number of merged stops n. The per-stop rate is charged for
                // n - 1 stops, and the partner rate for n - 3 stops when that is above zero.
                // Example: 4 stops, a rate of 50000 and a partner rate of 20000 give b_cuoc_rot
                // 150000 and b_cuoc_rot_tp 20000. A single stop zeroes both. b_so_rot keeps the
                // reduced count afterwards.
                int noiphat_tp = b_so_rot - 3;
                int cuoc_dtac = 0;
                if (b_so_rot > 1)
                {
                    b_so_rot = b_so_rot - 1;

                    try
                    {
                        string kenh = "";
                        // Positional parameters of VTAI_GTRI_CUOC_DV_1: the leading 2 and
                        // "DIEMROT" are fixed, and kenh is always passed empty.
                        object[] p1 ={                          
                          2, ma_kh.Text,ma_dtac_i, "DIEMROT", 
                          kluong_, noi_phat, "0", "0", "0",cuoc_chinh.Value.ToString() , bgui,ma_xe , gt_gui,kenh
                          };

                        try
                        {
                            // The first column of the first row is the per-stop rate; the
                            // "cuoc_dtac" column is the partner rate per stop.
                            DataTable dt_i = dbsql.Fdt_LKE(p1, "VTAI_GTRI_CUOC_DV_1");
                            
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
                            // A database error shows its message, sets b_thoat to "C", hides
                            // p_ktra and returns before TINH_CUOC. Any other failure is swallowed
                            // by the outer catches, and the freight is then recomputed with
                            // whatever b_cuoc_rot values are already held.
                            MessageBox.Show("loi: " + ex.Message);
                            b_thoat = "C";
                            p_ktra.Visible = false;                            
                            return;
                        }
                    }
                    catch { }
                }
                else { b_cuoc_rot = 0; b_cuoc_rot_tp = 0; }
                // van_tai has no drop-off fee fields: its freight step adds the drop-off charge to dvu_db.
                TINH_CUOC();
            }
            catch (Exception)
            {
            }
            
                           
        }

        private void ddl_noiphat_Leave_1(object sender, EventArgs e)
        {
            try
            {  
                // The typed name is looked up in b_dt_tinh's "ten" column, and the row's "tinh"
                // value is passed on; an unknown name does nothing.
                int i = bang.Fi_TIM_ROW(b_dt_tinh, "ten", ddl_noiphat.Text);
                if (i > -1) { P_TINH_TEN_MA(b_dt_tinh.Rows[i]["tinh"].ToString()); }
            }
            catch (Exception) { }
        }
        void P_TINH_TEN_MA(string b_ten_tinh)
        {
        }

        /// <summary>
        /// Validates the customer code and loads what depends on it. An empty code returns at once.
        /// Any exception inside is swallowed, so a failure part way through leaves the fields that
        /// were already set.
        /// </summary>
        void ktra_kh()
        {
            if (ma_kh.Text != "")
            {
                string ma_tim = ma_kh.Text;
                string so_tra = "";
                //KTRA MA THEO DANH SÁCH
                try
                {
                    try
                    {
                        // The code of the row picked in the dropdown wins. Without a selected row
                        // the access throws, and the typed text is used instead.
                        so_tra = ma_kh.SelectedRow.Cells["ma"].Text.Trim();
                    }
                    catch
                    {
                        so_tra = ma_tim;
                    }

                    //XET KH
                    string ktra_ma = "K";
                    if (so_tra != "")
                    {
                        for (int i = 0; i < ma_kh.Rows.Count; i++)
                        {
                            // The code must match a row's "ma" exactly, case included; on a match
                            // the field is normalised to that value.
                            if (ma_kh.Rows[i].Cells["ma"].Value.ToString() == so_tra)
                            {
                                ktra_ma = "C";
                                ma_kh.Text = so_tra;
                                break;
                            }
                        }
                        if (ktra_ma == "C")
                        {
                            if (ma_kh.Text != "")
                            {
                                // The steps run in this order for a known customer: contact data,
                                // drop-off point list, then warehouse list.
                                ma_kh_lhe();

                                //XÉT ĐIỂM RÓT
                                P_LKE_DIEM_ROT();

                                //XÉT KHO
                                P_LKE_KHO();

                                //Nơi nhận mặc định
                                if (so_hieu.Text == "")
                                {
                                    // Presets apply only while so_hieu is empty. This first code
                                    // also sets kluong to 1 and ky_thue to its fourth entry. Each
                                    // preset loads that customer's default drop-off points into
                                    // ultraDataSource2 and takes ddl_noiphat from the first row's
                                    // "tinh". A failure, such as an empty result, clears the
                                    // sender, the weight and the drop-off points.
                                    if (ma_kh.Text == "DKSH")
                                    {
                                        try
                                        {
                                            kh_gui.Value = "TTT";
                                            kluong.Value = "1";
                                            DataTable dt63 = dbsql.Fdt_LKE(new[] { ma_kh.Text }, "VTAI_DIEM_NHAN_LKE_MACDINH");
                                            bang.bang_ultra(ref ultraDataSource2, dt63);
                                            ddl_noiphat.Value = dt63.Rows[0]["tinh"].ToString();
                                            ky_thue.SelectedIndex = 3;
                                        }
                                        catch
                                        {
                                            kh_gui.Value = "";
                                            kluong.Value = "0";
                                            ultraDataSource2.Rows.Clear();
                                        }
                                    }

                                    // The remaining codes follow the same pattern without the
                                    // weight and ky_thue presets; they differ only in the kh_gui
                                    // value they set.
                                    if (ma_kh.Text == "SCHENKERDECATHLON")
                                    {
                                        try
                                        {
                                            kh_gui.Value = "BNH";
                                            DataTable dt63 = dbsql.Fdt_LKE(new[] { ma_kh.Text }, "VTAI_DIEM_NHAN_LKE_MACDINH");
                                            bang.bang_ultra(ref ultraDataSource2, dt63);
                                            ddl_noiphat.Value = dt63.Rows[0]["tinh"].ToString();
                                        }
                                        catch
                                        {
                                            kh_gui.Value = "";
                                            kluong.Value = "0";
                                            ultraDataSource2.Rows.Clear();
                                        }
                                    }

                                    if (ma_kh.Text == "Vinfa")
                                    {
                                        try
                                        {
                                            kh_gui.Value = "VSP";
                                            DataTable dt63 = dbsql.Fdt_LKE(new[] { ma_kh.Text }, "VTAI_DIEM_NHAN_LKE_MACDINH");
                                            bang.bang_ultra(ref ultraDataSource2, dt63);
                                            ddl_noiphat.Value = dt63.Rows[0]["tinh"].ToString();
                                        }
                                        catch
                                        {
                                            kh_gui.Value = "";
                                            kluong.Value = "0";
                                            ultraDataSource2.Rows.Clear();
                                        }
                                    }

                                    if (ma_kh.Text == "WOOJIN")
                                    {
                                        try
                                        {
                                            kh_gui.Value = "BNH";
                                            DataTable dt63 = dbsql.Fdt_LKE(new[] { ma_kh.Text }, "VTAI_DIEM_NHAN_LKE_MACDINH");
                                            bang.bang_ultra(ref ultraDataSource2, dt63);
                                            ddl_noiphat.Value = dt63.Rows[0]["tinh"].ToString();
                                        }
                                        catch
                                        {
                                            kh_gui.Value = "";
                                            kluong.Value = "0";
                                            ultraDataSource2.Rows.Clear();
                                        }
                                    }

                                    if (ma_kh.Text == "SCKHB01")
                                    {
                                        try
                                        {
                                            kh_gui.Value = "BNH";
                                            DataTable dt63 = dbsql.Fdt_LKE(new[] { ma_kh.Text }, "VTAI_DIEM_NHAN_LKE_MACDINH");
                                            bang.bang_ultra(ref ultraDataSource2, dt63);
                                            ddl_noiphat.Value = dt63.Rows[0]["tinh"].ToString();
                                        }
                                        catch
                                        {
                                            kh_gui.Value = "";
                                            kluong.Value = "0";
                                            ultraDataSource2.Rows.Clear();
                                        }
                                    }

                                    if (ma_kh.Text == "SCKNU01")
                                    {
                                        try
                                        {
                                            kh_gui.Value = "VSP";
                                            DataTable dt63 = dbsql.Fdt_LKE(new[] { ma_kh.Text }, "VTAI_DIEM_NHAN_LKE_MACDINH");
                                            bang.bang_ultra(ref ultraDataSource2, dt63);
                                            ddl_noiphat.Value = dt63.Rows[0]["tinh"].ToString();
                                        }
                                        catch
                                        {
                                            kh_gui.Value = "";
                                            kluong.Value = "0";
                                            ultraDataSource2.Rows.Clear();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A code that matches no list row is rejected and focus returns to
                                // the field.
                                MessageBox.Show("lỗi:Sai mã khách hàng:lỗi");
                                ma_kh.Focus();
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("lỗi:Sai mã khách hàng:lỗi");
                            ma_kh.Focus();
                            return;
                        }
                    }
                    else
                    {
                        // A resolved code that is empty sends focus back without a message.
                        ma_kh.Focus();
                        return;
                    }

                }
                catch
                {

                }
            }
            else
            {
                return;
            }
        }

        private void btn_in_a5_Click(object sender, EventArgs e)
        {
            bill_a5("");
        }

        /// <summary>
        /// Gathers the bill and receipt data for soid into one DataSet for phieu_thu_230.rpt. A
        /// soid of "0" means no parcel is chosen, and the method stops there.
        /// </summary>
        private void bill_a5(string b_kieu)
        {

            DataSet dS = new DataSet();
            DataTable dt = new DataTable(), dtCtu = new DataTable(), dtPhieu = new DataTable();
            DataSet dsIN = new DataSet();
            if (soid.Text == "0")
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }

            int ngay = 0;

            // A date with slashes is converted from its first ten characters by chuyen.CNG_SO.
            // Text without slashes is read as 2+2+4 digits and rebuilt with the four-digit part
            // first, then the middle pair, then the first pair.
            if (ngay_adung.Text.Contains("/"))
            {
                ngay = chuyen.CNG_SO(ngay_adung.Text.ToString().Substring(0, 10));
            }
            else
            {
                ngay = int.Parse(ngay_adung.Text.Substring(4, 4) + ngay_adung.Text.Substring(2, 2) + ngay_adung.Text.Substring(0, 2));
            }

            object[] dt2 = { ngay.ToString(), soid.Text, ma_kh.Text };
            dt = dbsql.Fdt_LKE(dt2, "CPN_BC_HK_230");

            /////////DATA PHIẾU THU


            object[] dt11 = { soid.Text };
            string strsql = "CPN_PHIEU_THU_SK_179";
            DataTable dt51 = new DataTable();
            dt51 = dbsql.Fdt_LKE(dt11, strsql);

            // An empty receipt result gets one placeholder row ("1" and five empty values), so the
            // report always has a TSO row. This assumes the result has at least six columns.
            if (dt51.Rows.Count == 0)
            {
                DataRow dr = dt51.NewRow();
                dr[0] = "1";
                dr[1] = "";
                dr[2] = "";
                dr[3] = "";
                dr[4] = "";
                dr[5] = "";
                dt51.Rows.Add(dr);
            }
            dt51.TableName = "TSO";
            // Copies are added because a DataTable can belong to only one DataSet. The two tables
            // are named TSO and CH.
            dsIN.Tables.Add(dt51.Copy());

            dt.TableName = "CH";
            dsIN.Tables.Add(dt.Copy());

            // With b_kieu "xem", the report form opens with both tables and phieu_thu_230.rpt.
            if (b_kieu == "xem")
            {
                BC_KT frm = new BC_KT(dsIN, "phieu_thu_230.rpt", "");
                frm.Show();
            }
            else
            {
                BC_KT frm = new BC_KT(dsIN, "phieu_thu_230.rpt", "");
            }
        }
    }
}
