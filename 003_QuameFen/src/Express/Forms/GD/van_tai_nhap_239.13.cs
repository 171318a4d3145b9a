/*
 * Drives a Windows Forms entry screen for one transport trip: a customer, a sending warehouse, a
 * grid of drop points and two parallel sets of charges, one billed to the customer and one (the
 * _tp fields) owed to the driver. Load binds the lookup lists. Leaving the customer box runs
 * ktra_kh, which loads that customer's warehouses and drop points. Return in the drop grid, or
 * leaving it, checks provinces and prices the points through stored procedures. Pricing passes
 * results through form fields such as b_so_rot, b_cuoc_rot and the b_…_drot values, and P_PHI then
 * totals every fee into revenue and the amount to collect. P_NHAP saves everything in one call,
 * P_MOI clears the screen, and other buttons print receipts or move drop points to and from Excel;
 * b_chuyen_hang set to 1 stops the handlers that check it from repricing while fields are filled.
 */
using System;
using System.Data;
using System.Windows.Forms;

using System.Data.OleDb;
using System.Net.Mail;
using Cthuvien;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;

namespace Express.Forms.GD
{
    public partial class van_tai_nhap_239 : fnhap
    {
        /// <summary>
        /// Plain data holder with one string and three int read-write auto-properties and no logic
        /// or validation.
        /// </summary>
        public class Header
        {
            public string makh { set; get; }
            public int sobill { set; get; }
            public int sokien { set; get; }
            public int tongcuoc { set; get; }
        }
        /// <summary>
        /// Prepares every lookup before a record is read: it fixes the extra-km factor, binds the
        /// reference lists, builds the fixed option tables in code, loads the list through Get_Data
        /// and finally installs the province table that the drop-grid checks search.
        /// </summary>
        private void van_tai_Load(object sender, EventArgs e)
        {
            // he_so multiplies the extra-km total in TINH_PSINH, so a zero factor makes every
            // extra-km charge zero; both texts "0" and "0.00" are reset to 1, e.g. 8 km at 20,000
            // gives 160,000 with factor 1 instead of 0.
            if (he_so.Value.ToString() == "0" || he_so.Value.ToString() == "0.00")
            {
                he_so.Value = "1";
            }
            form.P_KTHUOC(this, 1360, 618);
            // These loaders bind the dropdowns before anything reads them; P_LKE_KHO reads ma_kh,
            // which is bound only further down, and ktra_kh calls it again once a customer is
            // accepted.
            Get_Tinh();
            Get_LoaiHang();
            Get_Giaonhan();
            P_LKE_BSUNG();
            P_LKE_KHO();
            P_LKE_XE();
            Get_loai_xe();
            Get_kenh();

            // Default selections: the first entry of ky_thue and kem_nguoi, and pt_tt set to "T";
            // P_MOI also puts ky_thue back to index 0.
            ky_thue.SelectedIndex = 0;
            kem_nguoi.SelectedIndex = 0;
            pt_tt.Text = "T";
            // pthuc gets a three-row table built in code, with the code in ma and the label in
            // ten; the codes G, P and T are what pthuc_Leave, P_PHI and P_NHAP compare against.
            DataTable dt_pt_thutien = new DataTable();
            dt_pt_thutien.Columns.Add("ma", typeof(string));
            dt_pt_thutien.Columns.Add("ten", typeof(string));
            DataRow r = dt_pt_thutien.NewRow();
            r[0] = "G";
            r[1] = "Tiền mặt";
            dt_pt_thutien.Rows.Add(r);
            DataRow r1 = dt_pt_thutien.NewRow();
            r1[0] = "P";
            r1[1] = "NN thanh toán";
            dt_pt_thutien.Rows.Add(r1);
            DataRow r2 = dt_pt_thutien.NewRow();
            r2[0] = "T";
            r2[1] = "Công nợ";
            dt_pt_thutien.Rows.Add(r2);
            dt_pt_thutien.AcceptChanges();
            pthuc.DataSource = dt_pt_thutien;
            pthuc.DisplayMember = "ten";
            pthuc.ValueMember = "ma";
            // Index 2 is the third row added above, code "T", so a new entry starts with the
            // method for which P_PHI and pthuc_Leave set the amount paid to 0.
            pthuc.SelectedIndex = 2;
            // Works on a copy, so whatever P_BO_HANG and P_BO_COT do to dtgr leaves se.b_dt_ma_kh
            // untouched; P_LKE_KHO still reads the mabc column from that shared table.
            DataTable dtgr = se.b_dt_ma_kh.Copy();

            bang.P_BO_HANG(ref dtgr, "loai", "2");
            bang.P_BO_COT(ref dtgr, new string[] {
                "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh",
                "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten",
                "cong_no", "dchi_lh", "mat_khau", "di_dong", "dien_thoai", "email"
            });
            ma_kh.DataSource = dtgr;
            ma_kh.DisplayMember = "ma";
            ma_kh.ValueMember = "ma";
            se.se_nsd nsd = se.Fse_KTRA();
            // ma_dtac supplies both the partner code sent to VTAI_GTRI_CUOC_DV_1 in diem_rot_Leave
            // and the driver value that P_NHAP requires; it shows ten and returns ma from the
            // bp_ma_bcuoc_dt result.
            DataTable dt_MaBC = dbsql.Fdt_LKE("bp_ma_bcuoc_dt");
            ma_dtac.DataSource = dt_MaBC;
            ma_dtac.DisplayMember = "ten";
            ma_dtac.ValueMember = "ma";
            // dr_tt gets three fixed status labels in a single ma column; "Chưa có" is also the
            // default that gr_nhap, P_DIEM_ROT and nut3_Click write into trang_thai for new drop
            // rows, so the texts have to stay identical.
            DataTable dt_ngaynghi = new DataTable();
            dt_ngaynghi.Columns.Add("ma", typeof(string));
            dt_ngaynghi.Rows.Add();
            dt_ngaynghi.Rows.Add();
            dt_ngaynghi.Rows.Add();
            dt_ngaynghi.Rows[0][0] = "Chưa có";
            dt_ngaynghi.Rows[1][0] = "Chưa đủ";
            dt_ngaynghi.Rows[2][0] = "Đầy đủ";
            dr_tt.DataSource = dt_ngaynghi;

            // Data
            Get_Data();

            // When lenh.FQL_HOI_Q returns anything other than "C" for these three arguments,
            // panel1 is hidden: panel2 moves up to panel1's top and grows by 200 pixels, and the
            // gr_lke list grows by 100.
            if (lenh.FQL_HOI_Q("CPN", "NTN", "Q") != "C")
            {
                panel1.Visible = false;
                panel2.Top = panel1.Top;
                panel2.Height = panel2.Height + 200;
                gr_lke.Height = gr_lke.Height + 100;
            }

            // dr_den gets a copy of se.b_dt_tinh_vtai reshaped with the same steps Get_Tinh
            // applies for ddl_noiphat; ktra_tinh prefers dr_den's selected ma over the typed
            // province cell.
            DataTable dt_den = se.b_dt_tinh_vtai.Copy();
            bang.P_BO_COT(ref dt_den, new string[] { "ma", "kvuc" });
            bang.P_DOI_TENCOL(ref dt_den, "ma_tinh", "ma");
            bang.P_DOI_VTRI(ref dt_den, "ma", "ten");
            dr_den.DataSource = dt_den;
            dr_den.DisplayMember = "ten";
            dr_den.ValueMember = "ma";

            // ktra_tinh and diem_rot_Leave search se.b_dt_tinh, so this copy decides which
            // provinces they accept and what codes they write; it has to be in place before the
            // user reaches the drop grid.
            se.b_dt_tinh = se.b_dt_tinh_vtai.Copy();
        }
        /// <summary>
        /// Rebinds kh_gui with the warehouses for the current customer's mabc code. When ma_kh has
        /// no value nothing changes; when the customer is not found, b_ma_bc stays empty and
        /// VTAI_KHO_XEM is still called with an empty code.
        /// </summary>
        private void P_LKE_KHO()
        {
            string b_ma_kh = "";
            string b_ma_bc = "";
            try
            {
                b_ma_kh = this.ma_kh.Value.ToString();
            }
            catch { }
            if (b_ma_kh != "")
            {
                // The code treats a negative index as no match, in which case the mabc read is
                // skipped.
                int b_i_kq = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma_kh.Text.ToUpper());
                if (b_i_kq > -1)
                {
                    try { b_ma_bc = se.b_dt_ma_kh.Rows[b_i_kq]["mabc"].ToString(); }
                    catch { }
                }
                // Lay kho
                DataTable dt_kh = dbsql.Fdt_LKE(b_ma_bc, "VTAI_KHO_XEM");
                // kh_gui shows ten_kho and returns ma_kho; P_NHAP and diem_rot_Leave read the
                // ma_tinh cell of its selected row as the loading province, so the query result
                // needs that column too.
                kh_gui.DataSource = dt_kh;

                bang.P_BO_COT(ref dt_kh, "ma_bcuoc");
                kh_gui.DisplayMember = "ten_kho";
                kh_gui.ValueMember = "ma_kho";
            }
        }
        /// <summary>
        /// Prepares a grid for typing: every first-band column becomes editable, an empty
        /// ultraDataSource2 gets one seed row with status "Chưa có", and editing starts in the STT
        /// cell of the active row. The seed check and row are on ultraDataSource2, so gr.Rows[0]
        /// exists after seeding only when gr is bound to that source.
        /// </summary>
        private void gr_nhap(UltraGrid gr)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            for (int iLoop = 0; iLoop < gr.DisplayLayout.Bands[0].Columns.Count; iLoop++)
            { gr.DisplayLayout.Bands[0].Columns[iLoop].CellActivation = Activation.AllowEdit; }

            if (ultraDataSource2.Rows.Count == 0)
            {
                // Row 1
                ultraDataSource2.Rows.Add();
                gr.Rows[0].Activate();
                gr.ActiveRow.Cells["trang_thai"].Value = "Chưa có";
            }
            gr.ActiveRow.Cells["STT"].Activate();
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }
        /// <summary>
        /// Prints the receipt report for the current trip; the A5 buttons use bill_a5 instead.
        /// </summary>
        private void btn_in_Click(object sender, EventArgs e)
        {
            in_phieu_thu();
        }
        /// <summary>
        /// Calls VTAI_LO_HANG_XOA once per row of b_dt_luu with that row's so_id; one catch wraps
        /// the whole loop, so the first failure ends it and rows after the failing one are not
        /// processed, with no message.
        /// </summary>
        private void P_XOA_EXCEL()
        {

            try
            {
                for (int i = 0; i < b_dt_luu.Rows.Count; i++)
                {
                    object[] dt4 = { b_dt_luu.Rows[i]["so_id"].ToString() };
                    dbsql.P_GOIHAM(dt4, "VTAI_LO_HANG_XOA");
                }

            }
            catch (Exception)
            { }

        }
        /// <summary>
        /// Keeps ma_kh in step with ret_ma_kh on every change; ktra_kh later checks whatever text
        /// ends up in ma_kh.
        /// </summary>
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            ma_kh.Text = ret_ma_kh.Text;
        }
        /// <summary>
        /// Return in any of the dimension boxes dai, rong or cao recomputes the converted weight
        /// through TINH_KLUONG_QD; the three handlers behave identically.
        /// </summary>
        private void dai_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_KLUONG_QD();
            }
        }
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
        /// <summary>
        /// Return in the converted-weight box reprices through TINH_CUOC without calling
        /// TINH_KLUONG_QD first.
        /// </summary>
        private void kluong_qd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_CUOC();
            }
        }
        private void pthuc_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Leaving the customer box runs the whole customer check in ktra_kh.
        /// </summary>
        private void dr_kh1_Leave(object sender, EventArgs e)
        {
            ktra_kh();
        }
        /// <summary>
        /// Checks the customer code and, when it matches a row of the ma_kh list exactly, loads
        /// that customer's contact details, drop-point list and warehouses; while so_hieu is empty
        /// a few specific customer codes also get preset defaults. An empty box returns at once,
        /// and an unknown code shows a message and puts focus back in ma_kh. txtmakh receives the
        /// code only on the success path, and any exception in the whole check is swallowed.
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
                        // A selected dropdown row wins over the typed text; with no selected row
                        // the access throws and the typed text is used instead.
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
                        // Linear scan over the bound rows with an exact, case-sensitive
                        // comparison, so a code typed in a different letter case does not match;
                        // on a match the box text is set to the found code.
                        for (int i = 0; i < ma_kh.Rows.Count; i++)
                        {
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
                                // Order matters: contact details, then the drop-point list, then
                                // the warehouses, which have to be bound before the presets below
                                // set kh_gui.Value.
                                ma_kh_lhe();

                                //XÉT ĐIỂM RÓT
                                P_LKE_DIEM_ROT();

                                //XÉT KHO
                                P_LKE_KHO();

                                //Nơi nhận mặc định
                                if (so_hieu.Text == "")
                                {
                                    // Each preset block follows one pattern: set a sending
                                    // warehouse code, load this customer's default delivery points
                                    // from VTAI_DIEM_NHAN_LKE_MACDINH into the drop grid, and take
                                    // the first row's tinh as the delivery province. This first
                                    // code also sets kluong to 1 and selects the fourth ky_thue
                                    // entry. If the query returns no rows, Rows[0] throws and the
                                    // catch resets the warehouse, the weight and the drop rows.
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

                                    // Same pattern as the block above without the weight and
                                    // ky_thue presets; the remaining blocks differ only in the
                                    // customer code and the warehouse code.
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

                                    // The comparisons are exact and case-sensitive against the
                                    // ma_kh text set during the scan, so a code has to match the
                                    // stored customer code letter for letter.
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

                                    // These blocks are independent ifs rather than else-ifs, but
                                    // since ma_kh.Text can equal only one literal, at most one of
                                    // them runs.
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
                                // Both mismatch paths show the same message and return before
                                // txtmakh is updated.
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
                        // An empty code after the fallback returns silently with focus back in
                        // ma_kh.
                        ma_kh.Focus();
                        return;
                    }

                    // txtmakh keeps the last accepted code; P_HUYEN_LKE falls back to it when
                    // ma_kh's value is empty.
                    txtmakh.Text = so_tra;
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
        private void ma_kh_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (ma_kh.Text != "")
                {
                }
            }
        }
        /// <summary>
        /// Return in the piece count runs the weight step first and the pricing step after it.
        /// </summary>
        private void sokien_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_KLUONG_QD();
                TINH_CUOC();

            }
        }
        private void dvu_db_Leave(object sender, EventArgs e)
        {

        }
        private void cu(object sender, EventArgs e)
        {


        }
        /// <summary>
        /// Leaving the converted-weight box always moves focus to dvu_db, however it was left.
        /// </summary>
        private void kluong_qd_Leave(object sender, EventArgs e)
        {
            dvu_db.Focus();

        }
        private void sokien_ValueChanged(object sender, EventArgs e)
        {

        }
        private void sokien_Leave(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Both A5 buttons go through bill_a5; only the "xem" argument opens the report window.
        /// </summary>
        private void btn_in_a5_Click(object sender, EventArgs e)
        {
            bill_a5("");
        }
        private void xem_a5_Click(object sender, EventArgs e)
        {
            bill_a5("xem");
        }
        /// <summary>
        /// Reprices when kluong parses to a positive number, then applies the payment method to
        /// tien_tt; a kluong that fails to parse skips the repricing silently.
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

            // For "P" the amount is revenue minus discount and locked, e.g. dthu 1,500,000 and
            // giamgia 100,000 give 1,400,000; for "T" it is locked at 0; any other code leaves it
            // editable, though the next P_PHI run sets it to revenue minus discount.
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
        /// Leaving the delivery-staff box sends focus to kluong.
        /// </summary>
        private void dr_giaonhan_Leave(object sender, EventArgs e)
        {
            kluong.Focus();
        }
        private void giamgia_ValueChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Leaving chon, or pressing Return in ngay_adung, reloads through Get_Data and then clears
        /// the entry with P_MOI, so anything typed but not saved is lost.
        /// </summary>
        private void chon_Leave(object sender, EventArgs e)
        {
            Get_Data();
            P_MOI();
        }
        private void ngay_adung_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Get_Data();
                P_MOI();
            }
        }
        /// <summary>
        /// Maps the typed delivery-province name to its tinh code through b_dt_tinh, the unshaped
        /// table loaded by Get_Tinh; an unmatched name does nothing and lookup errors are ignored.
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
        private void label5_Click(object sender, EventArgs e)
        {
        }
        private void dr_giaonhan_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Down arrow in the address box opens the drop grid: it becomes visible, its second column
        /// is made editable, an empty grid gets a seed row and is rebound to ultraDataSource2, and
        /// editing starts in the ten cell of the first row.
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
        /// Runs when focus leaves the drop grid and from nut3_Click after an import. It checks the
        /// province column through ktra_tinh_th, converts province names to codes, updates the
        /// point count and delivery address, totals the pieces, and prices the extra drop points
        /// through VTAI_GTRI_CUOC_DV_1 into cuoc_rot and cuoc_rot_tp before P_PHI retotals. When
        /// the check does not return "C", focus goes back into the grid and nothing is priced.
        /// </summary>
        private void diem_rot_Leave(object sender, EventArgs e)
        {
            string lstr_so;

            lstr_so = ktra_tinh_th(diem_rot, "tinh");
            if (lstr_so == "C")
            {
                // Works on a table copy of the grid; P_DON runs on the ten column before counting,
                // so the count, the last row and b_so_rot all come from the table after that step.
                DataTable dt = grid2.Fdt_GRID_BANG(diem_rot);
                dt.TableName = "diem_nhan";

                bang.P_DON(ref dt, "ten");
                // Each tinh that holds a province name found in se.b_dt_tinh is replaced by its
                // ma_tinh code; values not found as names are kept as they are.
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
                    // The last row is taken as the final stop and its name goes into dc_nhan; an
                    // empty table makes the last-row read throw, the catch absorbs it and the
                    // labels keep their old text.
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
                    this.ultraDataSource2.Rows.Add();
                }
                // When lstr_so parses as an integer, editing resumes in the ma cell of the active
                // row; otherwise the parse throws and focus simply stays in the grid.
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
            // p_ktra and label45 appear only once revenue is no longer "0".
            if (dthu.Value.ToString() != "0")
            {
                p_ktra.Visible = true;
                label45.Visible = true;
            }
            try {
                DataTable a_dt2 = grid2.Fdt_GRID_BANG(diem_rot);
                // txtsokien shows the sum of the sl column over all rows of the grid table.
                txtsokien.Value = bang.Fn_TIM_TONG(a_dt2, "sl");
            } catch { }
            
            try //tinh cuoc
            {
                DataTable a_dt3 = grid2.Fdt_GRID_BANG(diem_rot);
                
                // kluong is scaled by 1,000,000 to an integer for the procedure, e.g. 2.5 becomes
                // 2,500,000; a non-numeric kluong throws here and the outer catch skips all
                // pricing.
                int kluong_ = chuyen.OBJ_I(double.Parse(kluong.Value.ToString()) * 1000000);
               
                string bgui = "";
                try
                {
                    
                    // The loading province is the ma_tinh cell of the selected warehouse row; with
                    // no selection it is sent empty.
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
                    // Both reads share one try, so if dr_hang has no selection ma_xe also keeps
                    // its default "0".
                    gt_gui = dr_hang.SelectedValue.ToString();
                    ma_xe = loai_xe.Value.ToString();
                }
                catch { }
               
                a_dt3.TableName = "diem_nhan";
                bang.P_DON(ref a_dt3, "ten");
                // The destination passed for pricing is the ma_tinh of the last row, e.g. with
                // three drop points the third one's code.
                string noi_phat = a_dt3.Rows[a_dt3.Rows.Count - 1]["ma_tinh"].ToString();
                b_so_rot = a_dt3.Rows.Count;
                
                string ma_dtac_i ="";
                try
                {
                    ma_dtac_i = ma_dtac.Value.ToString();
                }
                catch { }
                // Worked example: 5 drop points give 4 charged points and noiphat_tp 2; with a
                // returned rate of 200,000 and cuoc_dtac 150,000, cuoc_rot becomes 800,000 and
                // cuoc_rot_tp 300,000. A single point sets both to 0 without calling the
                // procedure; an empty table never gets this far because the last-row read throws.
                int noiphat_tp = b_so_rot - 3;
                int cuoc_dtac = 0;
                if (b_so_rot > 1)
                {
                    b_so_rot = b_so_rot - 1;

                    try
                    {
                        string kenh = "";
                        try
                        {
                            kenh = dr_kenh.SelectedValue.ToString();
                        }
                        catch
                        {
                            
                        }
                        // Fourteen positional arguments: the constant 2, customer, partner, the
                        // service code "DIEMROT", scaled weight, destination, three literal "0"
                        // values, main charge, loading province, vehicle type, goods type and
                        // channel; positions must not change.
                        object[] p1 ={                          
                          2, ma_kh.Text,ma_dtac_i, "DIEMROT", 
                          kluong_, noi_phat, "0", "0", "0",cuoc_chinh.Value.ToString() , bgui,ma_xe , gt_gui,kenh
                          };

                        try
                        {
                            DataTable dt_i = dbsql.Fdt_LKE(p1, "VTAI_GTRI_CUOC_DV_1");
                            
                                // The first column of the first result row is the per-point rate
                                // and cuoc_dtac the rate for the _tp side; both go through
                                // int.Parse, so a decimal text throws, skips the catch below and
                                // is swallowed by the outer catch, after which the current fields
                                // are still written.
                                b_cuoc_rot = int.Parse(dt_i.Rows[0][0].ToString());
                                b_cuoc_rot = b_cuoc_rot * b_so_rot;

                                cuoc_dtac = int.Parse(dt_i.Rows[0]["cuoc_dtac"].ToString());
                                if (noiphat_tp > 0)
                                {
                                    b_cuoc_rot_tp = cuoc_dtac * noiphat_tp;
                                }
                            
                        }
                        catch (System.Data.SqlClient.SqlException ex)
                        {
                            MessageBox.Show("loi: " + ex.Message);
                            b_thoat = "C";
                            p_ktra.Visible = false;                            
                            return;
                        }
                    }
                    catch { }
                }
                else { b_cuoc_rot = 0; b_cuoc_rot_tp = 0; }
                // cuoc_rot is written before P_PHI totals, so the customer-side surcharge includes
                // the new drop charge.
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
        /// Return anywhere in the drop grid hands over to P_DIEM_ROT, which picks the next cell
        /// from the current column.
        /// </summary>
        private void diem_rot_KeyDown(object sender, KeyEventArgs e)
        {            
            if (e.KeyCode == Keys.Return)
            {
                 P_DIEM_ROT();                                            
            }
        }
        /// <summary>
        /// Builds a two-table DataSet, TSO from CPN_PHIEU_THU_SK_179 keyed by soid and CH from
        /// CPN_BC_HK_230 keyed by date, soid and customer, and opens phieu_thu_230.rpt with it.
        /// </summary>
        private void in_phieu_thu()
        {
            DataSet ds = new DataSet();
            DataTable CH = new DataTable();
            DataTable TABLEinthu = new DataTable();
            DataTable TABLEkh = new DataTable();
            DataSet ds4 = new DataSet();

            if (so_hieu.Text == "0")
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            else
            {
                int ngay_lap = 0;
                // ngay_adung is read in two formats: text with slashes goes through chuyen.CNG_SO
                // on its first ten characters; otherwise it is taken as eight digits in ddMMyyyy
                // order and rearranged by substring into the number yyyyMMdd.
                if (ngay_adung.Text.Contains("/"))
                {
                    ngay_lap = chuyen.CNG_SO(ngay_adung.Text.ToString().Substring(0, 10));
                }
                else
                {
                    ngay_lap = int.Parse(ngay_adung.Text.Substring(4, 4) + ngay_adung.Text.Substring(2, 2) + ngay_adung.Text.Substring(0, 2));
                }
                object[] par_1 = { ngay_lap.ToString(), soid.Text, ma_kh.Text };
                CH = dbsql.Fdt_LKE(par_1, "CPN_BC_HK_230");
                
                object[] par_1t = { soid.Text };
                string sPro_tname = "CPN_PHIEU_THU_SK_179";
                var dttsole = new DataTable();
                dttsole = dbsql.Fdt_LKE(par_1t, sPro_tname);
                // When the procedure returns no rows, one default row is added, "1" in the first
                // column and empty strings in the next five, so the report still gets a TSO row;
                // this needs the result to have at least six columns.
                if (dttsole.Rows.Count <= 0)
                {
                    DataRow row = dttsole.NewRow();
                    row[0] = "1";
                    row[1] = "";
                    row[2] = "";
                    row[3] = "";
                    row[4] = "";
                    row[5] = "";

                    dttsole.Rows.Add(row);
                }
                dttsole.TableName = "TSO";
                ds4.Tables.Add(dttsole.Copy());
                CH.TableName = "CH";
                ds4.Tables.Add(CH.Copy());
                
                // Show is non-modal, so the entry form stays usable while the report window is
                // open.
                QuameFen.BC_KT f2 = new QuameFen.BC_KT(ds4, "phieu_thu_230.rpt", "");
                f2.Show();
            }
        }
        /// <summary>
        /// Loads the province list into b_dt_tinh and binds a reshaped copy to ddl_noiphat, showing
        /// ten and returning ma; b_dt_tinh itself stays as loaded for the name lookup in
        /// ddl_noiphat_Leave_1. Any failure leaves the dropdown unbound without a message.
        /// </summary>
        private void Get_Tinh()
        {
            try
            {
                b_dt_tinh = dbsql.Fdt_LKE("PBP_MA_TINH_XEM");
                DataTable b_tam = b_dt_tinh.Copy();
                bang.P_BO_COT(ref b_tam, new string[] { "ma", "kvuc" });
                bang.P_DOI_TENCOL(ref b_tam, "ma_tinh", "ma");
                bang.P_DOI_VTRI(ref b_tam, "ma", "ten");
                ddl_noiphat.DataSource = b_tam;
                ddl_noiphat.DisplayMember = "ten";
                ddl_noiphat.ValueMember = "ma";
            }
            catch { }
        }
        /// <summary>
        /// Binds dr_rot to the drop-point list kept in se.b_dt_diem_rot. Only when reading that
        /// table throws, for example while it is still null, is VTAI_DIEM_ROT_LIKE queried for the
        /// current customer, bound, stored back and given a first column 300 wide. Once the table
        /// is set, later calls bind it without querying, and an empty table binds nothing.
        /// </summary>
        private void P_LKE_DIEM_ROT()
        {
            DataTable dt_LKE_diem_rot = null;
            try
            {
                dt_LKE_diem_rot = se.b_dt_diem_rot;
                if (se.b_dt_diem_rot.Rows.Count > 0)
                {
                    dr_rot.DataSource = dt_LKE_diem_rot;
                }

            }
            catch
            {
                try
                {
                    string b_ma_kh = this.ma_kh.Value.ToString();
                    object[] pp = { b_ma_kh };

                    dt_LKE_diem_rot = dbsql.Fdt_LKE(pp, "VTAI_DIEM_ROT_LIKE");
                    dr_rot.DataSource = dt_LKE_diem_rot;
                    se.b_dt_diem_rot = dt_LKE_diem_rot;
                    dr_rot.DisplayLayout.Bands[0].Columns[0].Width = 300;
                }
                catch { }
            }
        }
        /// <summary>
        /// Two fixed vehicle types with codes "0" and "1"; the selected code is sent as ma_xe to
        /// VTAI_GTRI_CUOC_DV_1, which receives "0" when nothing is selected.
        /// </summary>
        private void Get_loai_xe()
        {
            DataTable dt_loaiXe = new DataTable();
            dt_loaiXe.Columns.Add("ma");
            dt_loaiXe.Columns.Add("ten");
            dt_loaiXe.Rows.Add();
            dt_loaiXe.Rows[0]["ma"] = "0"; dt_loaiXe.Rows[0]["ten"] = "Xe khô";
            dt_loaiXe.Rows.Add();
            dt_loaiXe.Rows[1]["ma"] = "1"; dt_loaiXe.Rows[1]["ten"] = "Xe lạnh";

            loai_xe.DataSource = dt_loaiXe;
            loai_xe.DisplayMember = "ten";
            loai_xe.ValueMember = "ma";
        }
        /// <summary>
        /// Loads vehicles into b_dt_xe and binds bien_xe, which shows and returns the ma column;
        /// P_NHAP sends bien_xe.Value as the plate and also uses it for the repeat-trip merge.
        /// </summary>
        private void P_LKE_XE()
        {
            b_dt_xe = dbsql.Fdt_LKE("VTAI_TEN_XE_XEM");
            bien_xe.DataSource = b_dt_xe;
            bang.P_BO_COT(ref b_dt_xe, "nam_sx");
            bang.P_BO_COT(ref b_dt_xe, "nhien_lieu");

            bien_xe.DisplayMember = "ma";
            bien_xe.ValueMember = "ma";
        }
        /// <summary>
        /// Collects the same report data as in_phieu_thu, but the guard is on soid and returns
        /// early when it is "0", the value P_MOI sets. Only the "xem" argument shows the report
        /// form.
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
            dsIN.Tables.Add(dt51.Copy());

            dt.TableName = "CH";
            dsIN.Tables.Add(dt.Copy());

            if (b_kieu == "xem")
            {
                QuameFen.BC_KT frm = new QuameFen.BC_KT(dsIN, "phieu_thu_230.rpt", "");
                frm.Show();
            }
            else
            {
                QuameFen.BC_KT frm = new QuameFen.BC_KT(dsIN, "phieu_thu_230.rpt", "");
            }
        }
        /// <summary>
        /// Handles Return in the drop grid as a cell-by-cell walk: ma looks the point up and moves
        /// to tinh, tinh is checked and moves to huyen, huyen and sl price the row, and any other
        /// column moves to the next row, adding one when needed. Pricing sets ddl_noiphat and
        /// txtsokien_rot, calls TINH_CUOC, reads the b_…_drot fields, writes them into the row and
        /// sums them with the other rows into cuoc_chinh and phi_khac.
        /// </summary>
        void P_DIEM_ROT()
        {
            //tra gia cuoc
            b_cuocchinh_tong = 0; b_cuocbsung_tong = 0; b_tongcuoc_tong = 0; b_pphi_tong = 0;
            b_cuocchinh_drot = 0; b_cuocbsung_drot = 0; b_tongcuoc_drot = 0; b_pphi_drot = 0;
            
            txtsokien_rot.Value = "0";
            
            // d_gtri is used as a row index into a_dt, so the grid row order and the table order
            // have to agree.
            int d_gtri = grid2.Fi_TIM_ROW(diem_rot); //lay gtri row diem_rot
            string soid = this.soid.Text.ToString();
            string noi_phat = "";

            float cuocch = 0, cuocbs = 0, pphi = 0, tongcuoc = 0, ml = 0;

            DataTable a_dt = grid2.Fdt_GRID_BANG(diem_rot);

            // Branches on the key of the active column; the comparisons are case-sensitive.
            string cu_col = diem_rot.ActiveCell.Column.Key;
            if (cu_col == "ten")
            {

                this.diem_rot.ActiveRow.Cells["sl"].Activate();
                this.diem_rot.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);

                try
                {
                    // The point name is looked up in se.b_dt_diem_rot to fill its province; a
                    // missing name gives a negative index, the row access throws and the catch
                    // leaves tinh unchanged.
                    string diemrot = this.diem_rot.ActiveRow.Cells["ten"].Value.ToString();
                    int j = bang.Fi_TIM_ROW(se.b_dt_diem_rot, "ten", diemrot);
                    string tinh = se.b_dt_diem_rot.Rows[j]["tinh"].ToString();
                    this.diem_rot.ActiveRow.Cells["tinh"].Value = tinh;
                }
                catch { }
            }

            else if (cu_col == "ma")
            {
                // VTAI_DIEM_ROT_XEM returns the stored point for the typed code; when it returns
                // nothing, Rows[0] throws and the cells stay as typed, but focus still moves on to
                // tinh.
                object[] p1 ={                  
                      this.diem_rot.ActiveRow.Cells["ma"].Text
                      };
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
                // Focus moves to huyen only when ktra_tinh accepts the province, otherwise
                // ktra_tinh has already put the cursor back in tinh; the district list is then
                // loaded for the accepted province.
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
                this.diem_rot.ActiveRow.Cells["ten"].Activate();
                this.diem_rot.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                try
                {
                    string huyen = this.diem_rot.ActiveRow.Cells["huyen"].Value.ToString();

                    // With no district the code in tinh is copied into ma_tinh, so the row still
                    // carries a destination for the pricing below.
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
                // soid other than "0" means a saved trip, and only a row flagged xa_nhat "X" is
                // priced. For a new trip, several rows also price only the flagged row, while a
                // single row is priced regardless of the flag.
                if (soid != "0")
                {
                    if (a_dt.Rows[d_gtri]["xa_nhat"].ToString() == "X")
                    {

                        // The destination is the district when one is entered, otherwise the
                        // ma_tinh code.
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
                        // The b_cuocchinh_drot, b_cuocbsung_drot, b_tongcuoc_drot and b_pphi_drot
                        // values read after this call are copied into the row; dthu receives the
                        // same value as tong_cuoc.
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
                        // The totals start from this row's new values and add the stored values of
                        // every other row, e.g. this row 500,000 and two others 300,000 and
                        // 200,000 give cuoc_chinh 1,000,000.
                        for (int i = 0; i < a_dt.Rows.Count; i++)
                        {
                            if (i != d_gtri)
                            {
                                // Each cell is parsed in its own try, so one unparsable cell does
                                // not stop the others being read.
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
                        // cuoc_chinh takes the main-charge total and phi_khac the supplementary
                        // total over all rows.
                        this.cuoc_chinh.Value = b_cuocchinh_tong;
                        this.phi_khac.Value = b_cuocbsung_tong;
                        // Clearing the fields and txtsokien_rot here keeps the next Return from
                        // starting with this row's numbers.
                        b_cuocchinh_tong = 0; b_cuocbsung_tong = 0; b_tongcuoc_tong = 0; b_pphi_tong = 0;
                        b_cuocchinh_drot = 0; b_cuocbsung_drot = 0; b_tongcuoc_drot = 0; b_pphi_drot = 0;
                        this.txtsokien_rot.Value = "0";
                    }                                                                  
                }                   
                else
                {
                    // A new trip with several rows follows the same flagged-row pricing as a saved
                    // trip.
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
                        // A single-row new trip prices that row without checking xa_nhat, and with
                        // no other rows its own values are the totals.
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
                // sl moves on to trang_thai and refills tinh from the point name, then prices
                // exactly as the huyen branch does.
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
                // stt moves straight to ma.
                this.diem_rot.ActiveRow.Cells["ma"].Activate();
                this.diem_rot.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
            }
            else
            {
                // Any other column, such as trang_thai, ends the row: on the last row a new one is
                // added to ultraDataSource2, the next row gets "Chưa có" if its status is empty,
                // and editing starts in its ma cell.
                int goc_ma = 0;
                try
                {
                    goc_ma = diem_rot.ActiveCell.Row.Index;
                }
                catch { }
                if (!this.diem_rot.ActiveRow.HasNextSibling())
                {
                    this.ultraDataSource2.Rows.Add();
                }
                this.diem_rot.Rows[goc_ma + 1].Activate();
                if (this.diem_rot.ActiveRow.Cells["trang_thai"].Value.ToString() == "") this.diem_rot.ActiveRow.Cells["trang_thai"].Value = "Chưa có";
                this.diem_rot.ActiveRow.Cells["ma"].Activate();
                this.diem_rot.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);

            }
            // Renumbering and fee totals run after every branch, including the ones that only move
            // focus.
            P_STT();
            P_PHI();
        }
        /// <summary>
        /// Binds dr_huyen to the districts that PBP_VTAI_MA_HUYEN_XEM returns for the customer and
        /// province, showing ten and returning ma. The customer code falls back to txtmakh when
        /// ma_kh's value is empty; if reading ma_kh's value throws, the catch leaves dr_huyen as it
        /// was.
        /// </summary>
        private void P_HUYEN_LKE(string b_tinh) // Lay huyen da nhap trong tinh
        {
            try
            {
                // Ma khach
                string b_ma_kh = this.ma_kh.Value.ToString(); if (b_ma_kh == "") { b_ma_kh = txtmakh.Text; }
                // Lay du lieu
                object[] pp = { b_ma_kh, b_tinh };
                DataTable dt_LKE = dbsql.Fdt_LKE(pp, "PBP_VTAI_MA_HUYEN_XEM");
                
                bang.P_BO_COT(ref dt_LKE, new string[] { "ma_dvi", "ma_kh", "ma_tinh", "ma_bc", "ngay_nh", "nsd" });
                
                dr_huyen.DataSource = dt_LKE;
                dr_huyen.DisplayMember = "ten";
                dr_huyen.ValueMember = "ma";
            }
            catch { }
        }
        /// <summary>
        /// Checks a province entered in the given column of the active row and returns "C" when
        /// accepted or "K" otherwise. An accepted code is written upper-cased into tinh, and
        /// ma_tinh receives the code of the province's root row.
        /// </summary>
        private string ktra_tinh(UltraGrid gr, string b_cot)
        {
            string re = "K";
            se.se_nsd dt = se.Fse_KTRA();
           
            string b_ma = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
           
            
                // A selected row in dr_den overrides the typed cell text; with no selection the
                // access throws and the typed text is kept.
                try { b_ma = dr_den.SelectedRow.Cells["ma"].Text; }
                catch { }
            // Entries longer than four characters are treated as names and converted to ma_tinh
            // through the ten column, while a three-letter entry is used as a code directly; a
            // name that is not found stays as typed and then fails the code lookup below.
            if (b_ma.Length > 4)
            {
                int b_dong = bang.Fi_TIM_ROW(se.b_dt_tinh, "ten", b_ma);
                if (b_dong > -1)
                {
                    b_ma = se.b_dt_tinh.Rows[b_dong]["ma_tinh"].ToString();
                }
            }
            int n_rowt = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", b_ma.ToUpper());
            if (n_rowt >= 0)
            {
                re = "C";
                gr.ActiveRow.Cells["tinh"].Value = b_ma.ToUpper();
                // The root row is found by keeping the first two characters of the matched row's
                // ma and appending "0000", e.g. a ma of 012345 gives 010000; that row's ma_tinh
                // goes into the ma_tinh cell.
                string b_tinh = se.b_dt_tinh.Rows[n_rowt]["ma"].ToString().Substring(0,2) + "0000";
                int b_ro=bang.Fi_TIM_ROW(se.b_dt_tinh,"ma",b_tinh);
                gr.ActiveRow.Cells["ma_tinh"].Value = se.b_dt_tinh.Rows[b_ro]["ma_tinh"].ToString();
            }
            else
            {
                // An unknown province shows a message, puts the cursor back in tinh and returns
                // "K", which callers use to stop moving on.
                System.Windows.Forms.MessageBox.Show("Tỉnh chưa khai báo");
                gr.ActiveRow.Cells["tinh"].Activate();
                return re;
            }
            return re;
        }

        /// <summary>
        /// Builds the designer controls; the data binding is done in van_tai_Load, not here.
        /// </summary>
        public van_tai_nhap_239()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Saves the trip on screen through VTAI_CHUYEN_XE_NH, the same 48 values in the same order
        /// as the transport form. The form keeps its entries afterwards and soid holds the new id,
        /// because the Excel imports read soid right after this call. b_thoat is "C" whenever
        /// nothing was saved.
        /// </summary>
        private void P_NHAP()
        {
            string ngay_nhan = "";
            // gio is read as text for the receive-time argument; when reading it fails, an empty
            // string is sent.
            try { ngay_nhan = gio.Value.ToString(); }
            catch { }
            // Method "G" needs a driver in ma_dtac.
            if (pthuc.SelectedValue.ToString() == "G" & ma_dtac.Text.Trim() == "")
            {
                // Every check that fails sets b_thoat to "C" and returns before anything is sent
                // to the database.
                MessageBox.Show("loi:Chọn giao nhận:loi");
                ma_dtac.Focus();
                b_thoat = "C";
                return;
            }
            // The amount paid may not exceed revenue minus discount.
            if (chuyen.OBJ_N(tien_tt.Value) > chuyen.OBJ_N(dthu.Value) - chuyen.OBJ_N(giamgia.Value))
            {
                // E.g. revenue 2,000,000 with discount 200,000 allows at most 1,800,000, so
                // 1,900,000 stops here.
                MessageBox.Show("loi:Thanh toan qua so tien:loi");
                tien_tt.Focus();
                b_thoat = "C";
                return;
            }
            string noi_phat = "";
            try { noi_phat = ddl_noiphat.Value.ToString(); }
            catch { }
            string svu = "";
            int giamgia_bh = 0, giabaohiem = 0, giatra_tien = 0;
            // svu is read first, so when dr_hang has no selection the throw skips the three
            // amounts as well and they go out as 0.
            try
            {
                svu = dr_hang.SelectedValue.ToString();
                giamgia_bh = chuyen.OBJ_I(giamgia.Value);
                giabaohiem = chuyen.OBJ_I(tien_tt.Value);
                giatra_tien = chuyen.OBJ_I(dthu.Value);
            }
            catch { }
            // thanh_tien is revenue minus discount, both converted through chuyen.OBJ_I, and it is
            // sent twice in the argument list.
            int thanh_tien = chuyen.OBJ_I(dthu.Value) - chuyen.OBJ_I(giamgia.Value);
            int i_trang_thai = 0;
            // Only the text "Điều phối", which P_MOI puts in trang_thai, gives status 2; any other
            // text sends 0.
            if (trang_thai.Text == "Điều phối") i_trang_thai = 2;
            DataTable dr = grid2.Fdt_GRID_BANG(diem_rot);
            dr.TableName = "diem_nhan";
            // The loai column is added to the grid copy before marking, so rows that are not
            // marked go out with loai empty.
            dr.Columns.Add("loai", typeof(string));
            string tinh_gui = "";
            try { tinh_gui = kh_gui.SelectedRow.Cells["ma_tinh"].Value.ToString(); }
            catch { }
            // The first drop province that is neither the loading nor the delivery province is
            // marked with loai "1".
            string k_rot = "K";
            for (int i = 0; i < dr.Rows.Count; i++)
            {
                if (dr.Rows[i]["tinh"].ToString() != tinh_gui & dr.Rows[i]["tinh"].ToString() != noi_phat)
                {
                    for (int b = 0; b < dr.Rows.Count; b++)
                    {
                        if (dr.Rows[b]["tinh"].ToString() == dr.Rows[i]["tinh"].ToString() && dr.Rows[b]["loai"].ToString() == "1")
                        { k_rot = "C"; break; }
                    }
                    if (k_rot == "K") dr.Rows[i]["loai"] = "1";
                }
            }
            string lai_xe = "";
            // A failure reading ma_dtac.Value aborts the save with the driver message and b_thoat
            // "C", before anything reaches the database.
            try { lai_xe = ma_dtac.Value.ToString(); }
            catch
            {
                MessageBox.Show("loi: Xe " + bien_xe.Text + "chưa khai báo lái xe");
                b_thoat = "C";
                return;
            }
            // Drop points are renumbered from 1 in grid order.
            for (int i = 0; i < dr.Rows.Count; i++) { dr.Rows[i]["stt"] = i + 1; }
            // bang.bang_xml turns the numbered drop table, named diem_nhan above, into the string
            // sent as data_rot.
            string data_rot = bang.bang_xml(dr);
            // The extra charges go out as service rows (only the positive ones), under the codes
            // that CHUYEN_HANG reads back through VTAI_KGIA_LKE.
            DataTable dt1 = new DataTable();
            dt1.Columns.Add("stt");
            dt1.Columns.Add("ma_dv");
            dt1.Columns.Add("tien");
            dt1.TableName = "dv";
            // Codes and amounts are paired by index, and stt counts only the rows kept, e.g.
            // cuoc_rot 400,000, cuoc_qxe 0 and cuoc_bx 150,000 give rows 1 DIEMROT 400,000 and 2
            // BOCXEP 150,000.
            string[] a_dv = { "DIEMROT", "QUAYXE", "BOCXEP", "THUKHAY" };
            double[] a_tien = { chuyen.OBJ_N(cuoc_rot.Value), chuyen.OBJ_N(cuoc_qxe.Value), chuyen.OBJ_N(cuoc_bx.Value), chuyen.OBJ_N(cuoc_tkhay.Value) };
            for (int i = 0; i < a_dv.Length; i++)
            {
                if (a_tien[i] > 0)
                {
                    dt1.Rows.Add();
                    int i_r = dt1.Rows.Count - 1;
                    dt1.Rows[i_r]["stt"] = i_r + 1;
                    dt1.Rows[i_r]["ma_dv"] = a_dv[i];
                    dt1.Rows[i_r]["tien"] = a_tien[i];
                }
            }
            string data_dv = bang.bang_xml(dt1);
            int n = 0;
            // The day-off box goes out as 1 or 0, next to the off-hours and normal-hours counts.
            if (ngay_nghi.Checked) n = 1;
            int gio_th = chuyen.OBJ_I(gio_thuong.Value);
            int gio_n = chuyen.OBJ_I(gio_nghi.Value);
            string bienxe = "";
            try { bienxe = bien_xe.Value.ToString(); }
            catch { }
            try
            {
                // The array is declared with size 48 and C# requires the initializer to hold
                // exactly that many items, so adding or removing an argument means changing both
                // the list and the size; positions are fixed.
                object[] obj = new object[48] {"N", soid.Text, so_hieu.Text, svu,
                    chuyen.CNG_SO(ngay_adung.Text), ma_kh.Text.Trim(), kh_gui.Text,
                    dia_chi.Text, bienxe, kh_nhan.Text, dc_nhan.Text, nha_thau.Text,
                    sokien.Value, kluong.Value, ddl_noiphat.Value, ddl_noiphat.Text,
                    0, 0, pthuc.SelectedValue.ToString(),
                    "VND", giabaohiem, thanh_tien, thanh_tien, giatra_tien, giamgia_bh, dai.Value, rong.Value, cao.Value, chuyen.OBJ_N(kluong_qd.Value),
                    nd.Text, ngay_nhan, lai_xe, chuyen.OBJ_N(dvu_db.Value),
                    cuoc_chinh.Value, i_trang_thai, so_luong.Value, cuoc_lx.Value, pp_lx.Value, tong_lx.Value, bill_dtac.Text, kem_nguoi.Value,
                    ky_thue.Value, bill_tong.Text, n, gio_n, gio_th, data_rot, data_dv};
                // The id comes back in so_id of the first result row; an empty result throws into
                // the catch below and soid keeps its old text.
                DataTable dt = dbsql.Fdt_LKE(obj, "VTAI_CHUYEN_XE_NH");
                soid.Text = dt.Rows[0]["so_id"].ToString();
                // Repeat trips of the same plate, day and customer are merged under the new id; a
                // failed merge leaves the saved trip as it is.
                if (b_so_chuyen_trung > 0)
                {
                    // The merge gets the plate, the date as a number, the upper-cased customer,
                    // the new id and the count held in b_so_chuyen_trung.
                    object[] obj1 = new object[5] { bienxe, chuyen.CNG_SO(ngay_adung.Text), ma_kh.Text.ToUpper(), soid.Text, b_so_chuyen_trung };
                    try { dbsql.Fdt_LKE(obj1, "VTAI_TONG_HOP_CHUYEN_TRUNG"); }
                    catch { }
                }
                // Get_Data reloads the list after the save, and label45 is hidden again.
                Get_Data();
                label45.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // On a save error the entries stay so the user can retry.
                b_thoat = "C";
            }
        }
        /// <summary>
        /// Clears the entry for a new bill: header, charges on both the customer and the driver
        /// side, drop points, products and the per-trip charge totals. b_chuyen_hang is held at 1
        /// meanwhile so the cleared check boxes do not reprice.
        /// </summary>
        private void P_MOI()
        {
            b_chuyen_hang = 1;
            so_hieu.Text = "";
            // soid "0" marks an unsaved entry: bill_a5 refuses to print it and P_DIEM_ROT uses it
            // to pick the new-trip pricing rules.
            soid.Text = "0";
            ma_kh.Text = "";
            kh_gui.Text = "";
            dthoai_gui.Text = "";
            kh_nhan.Text = "";
            dt_nhan.Text = "";
            sokien.Value = "1";
            txtsokien.Value = 0;
            kluong.Value = "0";
            dia_chi.Text = "";
            dc_nhan.Text = "";
            dai.Value = "0";
            rong.Value = "0";
            cao.Value = "0";
            kluong_qd.Value = "0";
            nd.Text = "";
            ten_kh.Text = "";
            bien_xe.Value = "";
            bien_xe.Text = "";
            nha_thau.Text = "";
            ma_dtac.Text = "";
            // Resetting trang_thai to "Điều phối" means a new trip is saved with status 2 unless
            // the text is changed.
            trang_thai.Text = "Điều phối";
            so_luong.Value = 0;
            trong_tai.Value = 0;
            // The try keeps a failure while clearing dr_hang from stopping the rest of the reset.
            try { dr_hang.SelectedValue = ""; }
            catch { }
            bill_tong.Text = "";
            bill_dtac.Text = "";
            lbl_loi.Text = "";
            cuoc_chinh.Value = "0"; dvu_db.Value = "0"; dthu.Value = "0"; giamgia.Value = "0"; tien_tt.Value = 0;
            tien_tt.ReadOnly = false;
            cuoc_rot.Value = 0; cuoc_bx.Value = 0; cuoc_qxe.Value = 0; cuoc_tkhay.Value = 0; k_tai.Value = 0;
            them_gio.Value = 0; xang_dau.Value = 0; pho_cam.Value = 0; phi_khac.Value = 0;
            cuoc_rot_tp.Value = 0; cuoc_bx_tp.Value = 0; cuoc_qxe_tp.Value = 0; cuoc_tkhay_tp.Value = 0; k_tai_tp.Value = 0;
            them_gio_tp.Value = 0; xang_dau_tp.Value = 0; pho_cam_tp.Value = 0; phi_khac_tp.Value = 0;
            cuoc_lx.Value = 0; pp_lx.Value = 0; tong_lx.Value = 0; giamgia_tp.Value = 0; tien_tt_tp.Value = 0;
            // he_so goes back to 1, matching the load-time correction, so extra-km totals are not
            // multiplied by zero.
            km_psinh.Value = 0; dongia.Value = 0; he_so.Value = "1"; tong_psinh.Value = 0;
            gio_nghi.Value = 0; gio_thuong.Value = 0;
            boc_xep.Checked = false; quay_xe.Checked = false; thu_khay.Checked = false; khong_tai.Checked = false;
            ngay_nghi.Checked = false;
            ky_thue.SelectedIndex = 0;
            // The drop grid is cleared and rebound to ultraDataSource2, the source that the
            // seeding and import code add rows to.
            ultraDataSource2.Rows.Clear();
            diem_rot.DataSource = ultraDataSource2;
            ultraDataSource5.Rows.Clear();
            lbl_so_rot.Text = "0";
            // These b_ fields carry pricing state between handlers, so they are cleared here
            // together with the visible fields.
            b_cuoc_rot = 0; b_cuoc_rot_tp = 0;
            b_so_rot = 0;
            b_quay_xe = 0; b_quay_xe_tp = 0;
            b_boc_xep = 0; b_boc_xep_tp = 0;
            b_thu_khay = 0; b_thu_khay_tp = 0;
            // b_chuyen_hang returns to 0 last, so resetting tong_psinh above did not copy into
            // xang_dau or call P_PHI.
            b_chuyen_hang = 0;
        }
        /// <summary>
        /// Totals the fees after any of them changes. Customer side: the surcharge (dvu_db) is the
        /// sum of the drop, loading, turn-around, tray, empty-run, overtime, extra-km, restricted-
        /// street and other fees; revenue is the main charge plus the surcharge; method "T" collects
        /// nothing now, any other method collects revenue minus discount. The driver side (_tp
        /// fields) is totalled the same way into pp_lx, tong_lx and tien_tt_tp.
        /// </summary>
        private void P_PHI()
        {
            try
            {
                // E.g. cuoc_rot 400,000 and cuoc_bx 150,000 with every other fee 0 give dvu_db
                // 550,000; with cuoc_chinh 2,000,000, dthu is 2,550,000, and with discount 50,000
                // any method other than "T" collects 2,500,000.
                double phi = chuyen.OBJ_N(cuoc_rot.Value) + chuyen.OBJ_N(cuoc_bx.Value) + chuyen.OBJ_N(cuoc_qxe.Value)
                    + chuyen.OBJ_N(cuoc_tkhay.Value) + chuyen.OBJ_N(k_tai.Value) + chuyen.OBJ_N(them_gio.Value)
                    + chuyen.OBJ_N(xang_dau.Value) + chuyen.OBJ_N(pho_cam.Value) + chuyen.OBJ_N(phi_khac.Value);
                dvu_db.Value = phi;
                dthu.Value = chuyen.OBJ_N(cuoc_chinh.Value) + phi;
                // If reading pthuc's selected value throws, the catch also skips the driver-side
                // totals below.
                if (pthuc.SelectedValue.ToString() == "T") tien_tt.Value = 0;
                else tien_tt.Value = chuyen.OBJ_N(dthu.Value) - chuyen.OBJ_N(giamgia.Value);

                double phi_tp = chuyen.OBJ_N(cuoc_rot_tp.Value) + chuyen.OBJ_N(cuoc_bx_tp.Value) + chuyen.OBJ_N(cuoc_qxe_tp.Value)
                    + chuyen.OBJ_N(cuoc_tkhay_tp.Value) + chuyen.OBJ_N(k_tai_tp.Value) + chuyen.OBJ_N(them_gio_tp.Value)
                    + chuyen.OBJ_N(xang_dau_tp.Value) + chuyen.OBJ_N(pho_cam_tp.Value) + chuyen.OBJ_N(phi_khac_tp.Value);
                pp_lx.Value = phi_tp;
                tong_lx.Value = chuyen.OBJ_N(cuoc_lx.Value) + phi_tp;
                // E.g. cuoc_lx 1,000,000, cuoc_rot_tp 300,000 and giamgia_tp 0 give pp_lx 300,000,
                // tong_lx 1,300,000 and tien_tt_tp 1,300,000.
                tien_tt_tp.Value = chuyen.OBJ_N(tong_lx.Value) - chuyen.OBJ_N(giamgia_tp.Value);
            }
            catch { }
        }
        /// <summary>
        /// Clears the entry and puts the cursor in so_hieu for the next bill number.
        /// </summary>
        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
            so_hieu.Focus();
        }
        /// <summary>
        /// Ticking the box already prices the loading fee through boc_xep_CheckedChanged.
        /// </summary>
        private void boc_xep_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The extra-km total is kilometres times unit price times the factor, e.g. 12.5 km at
        /// 10,000 with factor 1 gives 125,000.
        /// </summary>
        private void TINH_PSINH()
        {
            // Rounding is to whole units with midpoints away from zero, so 62,500.5 becomes 62,501
            // rather than the default to-even result 62,500.
            tong_psinh.Value = Math.Round(chuyen.OBJ_N(km_psinh.Value) * chuyen.OBJ_N(dongia.Value) * chuyen.OBJ_N(he_so.Value), 0, MidpointRounding.AwayFromZero);
        }
        /// <summary>
        /// Leaving he_so, km_psinh or dongia recomputes tong_psinh, and its value-changed handler
        /// passes the result on to xang_dau when b_chuyen_hang is 0.
        /// </summary>
        private void he_so_Leave(object sender, EventArgs e)
        {
            TINH_PSINH();
        }
        private void km_psinh_Leave(object sender, EventArgs e)
        {
            TINH_PSINH();
        }
        private void dongia_Leave(object sender, EventArgs e)
        {
            TINH_PSINH();
        }
        private void tong_psinh_ValueChanged(object sender, EventArgs e)
        {
            // A loaded trip sets xang_dau itself; only typed changes carry over and retotal.
            if (b_chuyen_hang == 0)
            {
                xang_dau.Value = tong_psinh.Value;
                P_PHI();
            }
        }
        private void dr_kenh_Leave(object sender, EventArgs e)
        {
            // The channel is part of the price lookups, so leaving it reprices the trip.
            if (b_chuyen_hang == 0)
            {
                TINH_CUOC();
            }
        }
        /// <summary>
        /// Leaving the other-fee box retotals through P_PHI.
        /// </summary>
        private void phi_khac_Leave(object sender, EventArgs e)
        {
            P_PHI();
        }
        private void san_pham_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int row_active = 0;
                // Without an active cell row_active stays 0, so the move goes to the second row.
                try { row_active = san_pham.ActiveCell.Row.Index; }
                catch { }
                // On the last row a new row is added first, so the next row exists.
                if (san_pham.ActiveRow == null || !san_pham.ActiveRow.HasNextSibling())
                {
                    ultraDataSource5.Rows.Add();
                }
                san_pham.Rows[row_active + 1].Activate();
                san_pham.ActiveRow.Cells["ma"].Activate();
                san_pham.PerformAction(UltraGridAction.EnterEditMode);
            }
        }
        /// <summary>
        /// Opens the drop points (ma, tinh, huyen, ten, sl) in Excel; with an empty grid it gives
        /// the blank layout that nut3 reads back.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(diem_rot);
            DataTable dt_file = new DataTable();
            string[] a_cot = { "ma", "tinh", "huyen", "ten", "sl" };
            foreach (string c in a_cot) dt_file.Columns.Add(c);
            foreach (DataRow r in dt.Rows)
            {
                DataRow rn = dt_file.NewRow();
                // Only these five columns are copied, and a grid table that lacks any of them
                // makes the indexer throw.
                foreach (string c in a_cot) rn[c] = r[c];
                dt_file.Rows.Add(rn);
            }
            bang.Excel_FromDataTable(dt_file);
        }
        /// <summary>
        /// Reads drop points from the first sheet of an Excel file, columns in the order ma, tinh,
        /// huyen, ten, sl, appends them to the drop grid, then numbers and prices them as leaving
        /// the grid does.
        /// </summary>
        private void nut3_Click(object sender, EventArgs e)
        {
            string path = "";
            OpenFileDialog fileBrowser = new OpenFileDialog();
            fileBrowser.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            fileBrowser.Title = "Select a Excel file";
            // A cancelled dialog leaves path empty and nothing happens.
            if (fileBrowser.ShowDialog() == DialogResult.OK) path = fileBrowser.FileName;
            if (path == "") return;
            try
            {
                OleDbConnection objConn = new OleDbConnection();
                // A path containing "xlsx" anywhere uses the ACE provider and any other path the
                // Jet provider; IMEX=1 with ImportMixedTypes=Text asks for columns with mixed
                // types to be read as text.
                if (path.Contains("xlsx"))
                {
                    objConn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Extended Properties=\"Excel 12.0;IMEX=1;ImportMixedTypes=Text\";";
                }
                else
                {
                    objConn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";Extended Properties=\"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                }
                DataTable dataExcel = new DataTable();
                // Only the sheet named Sheet1 is read, and the adapter opens and closes the
                // connection itself during Fill.
                OleDbDataAdapter da = new OleDbDataAdapter("select * from [Sheet1$]", objConn);
                da.Fill(dataExcel);
                // Rows without a point name are dropped; an empty grid loses its blank seed row.
                if (diem_rot.Rows.Count == 1 && ("" + diem_rot.Rows[0].Cells["ten"].Value) == "") ultraDataSource2.Rows.Clear();
                DataTable dt_rot = new DataTable();
                string[] a_cot = { "stt", "ma", "tinh", "huyen", "ten", "sl", "trang_thai" };
                foreach (string c in a_cot) dt_rot.Columns.Add(c);
                for (int i = 0; i < dataExcel.Rows.Count; i++)
                {
                    // Column 3 is the fourth column, ten; a file with fewer than four columns, or
                    // a row with a blank name, contributes nothing.
                    if (dataExcel.Columns.Count < 4 || dataExcel.Rows[i][3].ToString().Trim() == "") continue;
                    DataRow r = dt_rot.NewRow();
                    r["stt"] = "";
                    // Excel columns 0 to 4 go to positions 1 to 5 of dt_rot (ma, tinh, huyen, ten,
                    // sl) because position 0 is stt; extra Excel columns are ignored and every
                    // value is trimmed text.
                    for (int j = 0; j < 5 && j < dataExcel.Columns.Count; j++) r[j + 1] = dataExcel.Rows[i][j].ToString().Trim();
                    r["trang_thai"] = "Chưa có";
                    dt_rot.Rows.Add(r);
                }
                // After the rows reach ultraDataSource2, P_STT renumbers them and diem_rot_Leave
                // checks provinces and prices the drop points.
                bang.bang_ultra(ref ultraDataSource2, dt_rot, 1);
                P_STT();
                diem_rot_Leave(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
