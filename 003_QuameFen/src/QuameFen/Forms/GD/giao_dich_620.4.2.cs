/*
 * Handles keyboard input and cell activation in the listing grid gr_lke, and computes the main
 * charge for a grid row. The KeyDown handler does three things: it maps F1/F2 on certain columns
 * to helper forms, it sends Enter to a check routine for the current column, and it turns arrow
 * keys into cell moves. Enter also sets the shared flag b_enter. The AfterCellActivate handler
 * does its per-column work only after that flag is set. That work adjusts value lists, formats and
 * input masks, loads address and recipient lists, or starts charge calculation. cuoc_chinh1 and
 * cuoc_chinh_dong collect row values, call P_CUOC_CHINH, write the results back into the row and
 * then recalculate totals. Many branches depend on the logged-in unit code ma_dvi returned by
 * se.Fse_KTRA.
 */
using Cthuvien;
using static Cthuvien.se;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Windows.Forms;
using transporter.Forms.GD;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_620 : fnhap
    {
        /// <summary>
        /// Each key is tested against a series of separate if blocks, not an else-if chain, so one
        /// key press can match more than one block. Any exception raised in these blocks is shown
        /// in a message box instead of being passed on.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            se_nsd b_dt_nsd = se.Fse_KTRA();
            try
            {
                // With no active cell the lookup below throws, and the empty catch leaves the
                // column key as "". The column-specific branches then do not match, Enter falls to
                // the default next_cell move, and the arrow-key blocks still run.
                string b_ten_cot = "";
                try
                {
                    b_ten_cot = gr_lke.ActiveCell.Column.Key;
                }
                catch { }
                if (e.KeyCode == Keys.F2 && b_ten_cot == "vung_sau")
                {
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (b_dt_nsd.ma_dvi == "190") { b_ma_kh = P_HOI_MA_kh(b_ma_kh); }
                }


                // F1 on vung_sau opens frm_dvgt with the row's bill number, customer, weight, main
                // charge, destination province and district, plus the form's rate table, date and
                // sending province.
                if (e.KeyCode == Keys.F1 && b_ten_cot == "vung_sau")
                {//bieu gia cuoc
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    // For unit 190 the ma_kh cell holds a short name, which P_HOI_MA_kh turns into
                    // the customer code.
                    if (b_dt_nsd.ma_dvi == "190") { b_ma_kh = P_HOI_MA_kh(b_ma_kh); }

                    string b_ma_bill = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
                    b_act_so_hieu = b_ma_bill;//de ra ngoai neu bam close
                    string b_ma_bang_cuoc = ma_bcuoc.SelectedValue.ToString();

                    // The entry date text is turned into a number by chuyen.CNG_SO and back into a
                    // string for the form constructor.
                    string b_ngay = chuyen.CNG_SO(ngay_nh.Text).ToString();
                    string b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                    string b_sl = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                    string b_ma_dviu = b_dt_nsd.ma_dvi;
                    string b_ma_tinh = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                    string b_ma_huyen = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                    string b_tinh_gui = tinh_gui.Text;

                    // Ff_MO is asked for a form by name; a new one is built only when it returns
                    // null.
                    frm_dvgt gt = (frm_dvgt)form2.Ff_MO("frm_dvgt");
                    // The constructor arguments are used only when a new form is created, so an
                    // frm_dvgt that is already open keeps the values it was first built with.
                    if (gt == null) gt = new frm_dvgt(b_ma_bill, b_ma_kh, b_ma_bang_cuoc, b_kluong, b_ma_dviu, b_ma_tinh, b_ma_huyen, b_sl, b_ma_vung, b_ngay, b_ma_dv, b_tinh_gui);
                    // Setting Owner keeps the child window above this form and ties it to this
                    // form's minimize and close in WinForms.
                    gt.Owner = this; gt.Show(); gt.Activate();

                }
                // F1 on the customer column opens the customer lookup form BP_MA_CN_KH.
                if (e.KeyCode == Keys.F1 && b_ten_cot == "ma_kh")
                {
                    BP_MA_CN_KH b_frm = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (b_frm == null) b_frm = new BP_MA_CN_KH();
                    b_frm.Owner = this; b_frm.Show(); b_frm.Activate();
                }
                if (e.KeyCode == Keys.F1 && b_ten_cot == "ma_kh")
                {
                    BP_MA_CN_KH b_frm = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (b_frm == null) b_frm = new BP_MA_CN_KH();
                    b_frm.Owner = this; b_frm.Show(); b_frm.Activate();
                }
                // F1 on the province column opens the province lookup form BP_ma_tinh.
                if (e.KeyCode == Keys.F1 && b_ten_cot == "tinh")
                {
                    BP_ma_tinh b_frm = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                    if (b_frm == null) b_frm = new BP_ma_tinh();
                    b_frm.Owner = this; b_frm.Show(); b_frm.Activate();
                }
                // F1 and F2 on kluong both open frm_sk for the row's so_id.
                if (e.KeyCode == Keys.F1 && b_ten_cot == "kluong")
                {
                    string b_so_id_ctu = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk b_frm = (frm_sk)form2.Ff_MO("frm_sk");
                    if (b_frm == null) b_frm = new frm_sk(b_so_id_ctu);
                    b_frm.Owner = this; b_frm.Show(); b_frm.Activate();

                }
                if (e.KeyCode == Keys.F2 && b_ten_cot == "kluong")
                {
                    string b_so_id_ctu = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk b_frm = (frm_sk)form2.Ff_MO("frm_sk");
                    if (b_frm == null) b_frm = new frm_sk(b_so_id_ctu);
                    b_frm.Owner = this; b_frm.Show(); b_frm.Activate();
                }
                // Enter runs the check routine for the current column. Most of these routines
                // receive the grid and the column key.
                if (e.KeyCode == Keys.Enter)
                {
                    // b_enter gates the per-column logic in gr_lke_AfterCellActivate. Nothing in
                    // these handlers sets it back to false.
                    b_enter = true;
                    switch (b_ten_cot)
                    {
                        case "bill_dtac":
                            ktra_bill_dtac(gr_lke, "loai_bp");
                            break;
                        case "so_hieu":
                            ktra_bp(gr_lke, "so_hieu");
                            break;
                        case "loai_bp":
                            ktra_loai_bp(gr_lke, "loai_bp");
                            break;
                        case "ma_kh":
                            ktra_kh(gr_lke, "ma_kh");
                            break;

                        // Columns without a check routine just move on with next_cell, using the
                        // shared column counter b_so_cot.
                        case "phong":
                            next_cell(gr_lke, b_so_cot);
                            break;
                        case "tinh":
                            ktra_tinh(gr_lke, "tinh");
                            break;
                        case "huyen":
                            next_cell(gr_lke, b_so_cot);
                            break;
                        case "kluong":
                            ktra_kluong(gr_lke, "kluong");
                            break;
                        case "vung_sau":
                            ktra_dv(gr_lke, "vung_sau");
                            break;

                        // The totals are recalculated before moving on, so the edited main charge
                        // is reflected immediately.
                        case "cuoc_chinh":
                            tong_cuoc1();
                            next_cell(gr_lke, b_so_cot);
                            break;
                        case "dthu":
                            ktra_dthu(gr_lke, "dthu");
                            break;

                        case "pt_tt":
                            ktra_ttoan(gr_lke, "pt_tt");
                            break;
                        case "ng_nhan":
                            ktra_nv_gn(gr_lke, "ng_nhan");
                            break;
                        case "cod":
                            ktra_cod(gr_lke, "cod");
                            break;
                        default:
                            // ng_phat is the only column where Enter calls xuong_dong instead of
                            // moving to the next cell.
                            if (b_ten_cot == "ng_phat") { xuong_dong(gr_lke); }
                            else next_cell(gr_lke, b_so_cot);
                            break;
                    }
                }

                // Up and Down move to the same column in the neighbouring row and reopen edit mode
                // there.
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    // For units 640, 641 and 642 the handler returns here and does not move the
                    // cell.
                    if (b_dt_nsd.ma_dvi == "640" | b_dt_nsd.ma_dvi == "641" | b_dt_nsd.ma_dvi == "642")
                    {
                        return;
                    }
                    // The target row is clamped to the range 0 to Count-1. For example, Up on row
                    // 0 keeps b_row at 0 and reactivates the same cell.
                    int b_row = gr_lke.ActiveRow.Index;
                    int b_row_max = gr_lke.Rows.Count - 1;
                    if (e.KeyCode == Keys.Down) { if (b_row < b_row_max) b_row = b_row + 1; }
                    else { if (b_row > 0) b_row = b_row - 1; }
                    // In the pt_tt column the vertical keys do not move the cell.
                    if (b_ten_cot == "pt_tt") { }
                    else
                    {
                        gr_lke.Rows[b_row].Cells[b_ten_cot].Activate();
                        gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                    }
                }
                // Right always calls next_cell. Left calls prev_cell, except on kluong_qd, where
                // it commits the row.
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    if (e.KeyCode == Keys.Right)
                    { next_cell(gr_lke, b_so_cot); }
                    else
                    {
                        if (b_ten_cot == "kluong_qd")
                        {
                            gr_lke.PerformAction(UltraGridAction.CommitRow);
                        }
                        else
                            prev_cell(gr_lke, b_so_cot);
                    }
                }

                // F1 on ma_kh or tinh also opens the matching lookup form here; these calls do not
                // set Owner.
                if (e.KeyCode == Keys.F1)
                {
                    switch (b_ten_cot)
                    {
                        case "ma_kh":
                            BP_MA_CN_KH f = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                            if (f == null) f = new BP_MA_CN_KH();
                            f.Show(); f.Activate();
                            break;
                        case "tinh":
                            BP_ma_tinh l = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                            if (l == null) l = new BP_ma_tinh();
                            l.Show(); l.Activate();
                            break;
                        default:
                            break;
                    }
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Runs after the grid activates a cell. ActiveCell is read without a guard, so the handler
        /// expects a cell to be active.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, System.EventArgs e)
        {
            se_nsd b_dt_nsd = se.Fse_KTRA();
            string b_ten_cot = gr_lke.ActiveCell.Column.Key;

            string b_ma = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            // For unit 210, an empty customer cell is filled with b_ma_kh_spx, and that value is
            // also used below for the address and name lookups.
            if (b_dt_nsd.ma_dvi == "210" & b_ma == "")
            {
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
                b_ma = b_ma_kh_spx;
            }

            if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != "")
            {
                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }
            // The per-column work runs only after an Enter key press set b_enter. Exceptions in
            // this block are swallowed, except where a case catches and shows them itself.
            if (b_enter == true)
            {
                try
                {

                    switch (b_ten_cot)
                    {
                        // For the province column, the dr_den value list is attached when the
                        // currency is not VND and removed for VND.
                        case "tinh":
                            if (ma_nt.Text != "VND")
                            {

                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
                            }
                            else
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                            // When tn_qt is visible its text decides instead: QT attaches dr_den,
                            // and any other text removes it. For example, USD with a visible
                            // non-QT tn_qt ends with no list.
                            if (tn_qt.Visible)
                                if (tn_qt.Text == "QT")
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;

                                }
                                else
                                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;

                            break;


                        // For USD, the six money columns are given a decimal format. Unit 231 gets
                        // two decimal places and every other unit gets four.
                        case "kluong":
                            if (ma_nt.Text == "USD")
                            {
                                string b_fm = "###.###.###";
                                if (b_dt_nsd.ma_dvi == "231") b_fm = b_fm + ".##"; else b_fm = b_fm + ".####";
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_fm;
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_fm;
                                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_fm;
                                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_fm;
                                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_fm;
                                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_fm;
                            }
                            // The weight mask starts as "nnn,nnn,nnn". A decimal part is then
                            // appended based on the so_tp value of the b_dt_sp row whose ma
                            // matches loai_bp.
                            try
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";
                                // Any failure in the lookup or parsing is swallowed by the catch
                                // below, leaving the integer-only mask already set.
                                int b_sl1 = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                int b_sl2 = int.Parse(b_dt_sp.Rows[b_sl1]["so_tp"].ToString());
                                string b_mask = "";
                                // The suffix is added only when the found index is above 0 and
                                // so_tp is between 1 and 6. For example, so_tp 2 gives the mask
                                // "nnn,nnn,nnn.nn".
                                if (b_sl1 > 0)
                                    switch (b_sl2)
                                    {
                                        case 1:
                                            b_mask = ".n";
                                            break;
                                        case 2:
                                            b_mask = ".nn";
                                            break;
                                        case 3:
                                            b_mask = ".nnn";
                                            break;
                                        case 4:
                                            b_mask = ".nnnn";
                                            break;
                                        case 5:
                                            b_mask = ".nnnnn";
                                            break;
                                        case 6:
                                            b_mask = ".nnnnnn";
                                            break;
                                        default:
                                            break;
                                    }
                                int b_sl = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());

                                // Appending the suffix to the base set at the top of this block
                                // means the mask is rebuilt from scratch on each activation.
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput + b_mask;
                            }
                            catch
                            {
                            }
                            break;
                        case "dchi":
                            // This label text is appended on every activation of the dchi column.
                            ten_huyen.Text = ten_huyen.Text + "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                            try
                            {
                                // For unit 631, return leaves the whole handler, so the address
                                // list is not loaded.
                                if (b_dt_nsd.ma_dvi == "631") return;
                                {
                                    b_dt_dchi = null; b_dt_ten_nhan = null;
                                    // Delivery addresses for the customer are loaded from
                                    // CPN_DCHI_KH_LKE and bound to dr_dchi_ct.
                                    b_dt_dchi = dbsql.Fdt_LKE(b_ma, "CPN_DCHI_KH_LKE");
                                    dr_dchi_ct.DataSource = b_dt_dchi;
                                }

                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                            break;
                        // For the ten_kh column, recipient names for the customer come from
                        // CPN_TEN_NHAN_LKE and are bound to dr_ten_nhan. Unit 631 again skips the
                        // lookup.
                        case "ten_kh":
                            try
                            {
                                if (b_dt_nsd.ma_dvi == "631") return;
                                {
                                    b_dt_ten_nhan = null;
                                    b_dt_ten_nhan = dbsql.Fdt_LKE(b_ma, "CPN_TEN_NHAN_LKE");
                                    dr_ten_nhan.DataSource = b_dt_ten_nhan;
                                }

                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                            break;
                        // Activating vung_sau runs ktra_bs for that column.
                        case "vung_sau":
                            ktra_bs(gr_lke, "vung_sau");
                            break;
                        // The main charge is looked up only when the cell is empty or "0", so a
                        // charge typed in by hand is kept.
                        case "cuoc_chinh":
                            if (gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "" || gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "0")
                                cuoc_chinh1();
                            break;
                        case "cuoc_bs":
                            break;

                        case "tong_cuoc":
                            tong_cuoc1();
                            break;

                        // Reaching ghi_chu recalculates totals unless the dthu box is checked.
                        case "ghi_chu":
                            if (dthu.Checked == false)
                                tong_cuoc1();
                            break;
                        case "loai_bp":
                            ktra_lbp(gr_lke, "loai_bp");
                            break;
                        // The bill number as it stood before editing is kept in b_so_hieu_cu.
                        case "so_hieu":
                            b_so_hieu_cu = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                            break;
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Asks CPN_HOI_PPNL for the row's surcharge, using customer, bill type, destination
        /// province, district and sending province.
        /// </summary>
        private void P_HOI_PPNL()
        {
            se_nsd b_dt_nsd = se.Fse_KTRA();
            string b_ma_den_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (b_dt_nsd.ma_dvi == "190") { b_ma_kh = P_HOI_MA_kh(b_ma_kh); }

            string b_ma_vung = gr_lke.ActiveRow.Cells["huyen"].Text;
            string b_ma_loai_bill = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            string b_tinh_gui = tinh_gui.Text;

            // The order of these values in the array is the parameter order passed to the query.
            object[] b_mang = new object[] { b_ma_kh, b_ma_loai_bill, b_ma_den_tinh, b_ma_vung, b_tinh_gui };
            DataTable b_dt = new DataTable();
            try
            {
                b_dt = dbsql.Fdt_LKE(b_mang, "CPN_HOI_PPNL");
                // b_phu_phi is filled only while it is still 0. An existing surcharge is kept, and
                // an empty or non-integer result leaves it unchanged.
                if (b_phu_phi == 0)
                {
                    try
                    {
                        b_phu_phi = int.Parse(b_dt.Rows[0][0].ToString());
                    }
                    catch { }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            return;
        }
        /// <summary>
        /// Calculates the main charge for the active row and writes it back into the grid. All
        /// error paths return before tong_cuoc1 is reached.
        /// </summary>
        private void cuoc_chinh1()
        {
            se_nsd b_dt_nsd = se.Fse_KTRA();


            string b_ma_den_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (b_dt_nsd.ma_dvi == "190") { b_ma_kh = P_HOI_MA_kh(b_ma_kh); }

            // Mask placeholders and thousand separators are stripped, so "1,250_" becomes "1250".
            string b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            // Unit 210 charges by the total weight of the row's packages when that total is larger
            // than the typed weight.
            if (b_dt_nsd.ma_dvi == "210")
            {
                #region 210: lay cuoc theo so kien, khoi luong

                string b_so_id_ctu = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                int b_klg = 0;
                DataTable b_dt_ma_dv = null;
                int b_dong = -1;
                try
                {
                    // The package rows are taken from the shared table se.b_dt_sk when it already
                    // holds this so_id.
                    b_dong = bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", b_so_id_ctu);
                }
                catch { }
                if (b_dong >= 0)
                {
                    b_dt_ma_dv = bang.Fdt_LOC(se.b_dt_sk, "so_id", b_so_id_ctu);
                }
                else
                {
                    // Otherwise, for so_id values above 100000, the rows are loaded from
                    // CPN_SK_XEM.
                    if (double.Parse(b_so_id_ctu) > 100000)
                    {
                        try
                        {
                            object[] b_mang1 = new object[] { b_so_id_ctu };
                            b_dt_ma_dv = dbsql.Fdt_LKE(b_mang1, "CPN_SK_XEM");
                        }
                        catch { }
                    }
                }
                // The rows for this so_id in the shared table are replaced with the loaded ones.
                // If that fails and rows were loaded, the shared table becomes a copy of them.
                try
                {
                    bang.P_BO_HANG(ref se.b_dt_sk, "so_id", b_so_id_ctu);
                    bang.P_THEM_HANG(ref se.b_dt_sk, b_dt_ma_dv);
                }
                catch
                {
                    if (b_dt_ma_dv != null)
                    {
                        se.b_dt_sk = b_dt_ma_dv.Copy();
                    }
                }
                try
                {
                    // Each matching row adds kluong × so_luong. For example, three pieces of 2
                    // plus one of 5 gives 11.
                    for (int b_i1 = 0; b_i1 < se.b_dt_sk.Rows.Count; b_i1++)
                    {
                        if (se.b_dt_sk.Rows[b_i1]["so_id"].ToString() == b_so_id_ctu)
                        {
                            b_klg = b_klg + int.Parse(se.b_dt_sk.Rows[b_i1]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[b_i1]["so_luong"].ToString());
                        }
                    }
                }
                catch { }
                // The summed weight is used only when it is larger than the typed weight.
                if (b_klg > int.Parse(b_kluong))
                {
                    b_kluong = b_klg.ToString();
                }
                #endregion
            }
            // The flag passed to P_CUOC_CHINH is 1 for USD or when tn_qt shows QT, and 0
            // otherwise.
            int b_klg_qdoi;
            if (ma_nt.Text == "USD") b_klg_qdoi = 1; else b_klg_qdoi = 0;
            if (tn_qt.Text == "QT") b_klg_qdoi = 1;

            string b_ma_loai_bill = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            int b_ma_den_vung;
            // The district text must convert to an integer. If it does not, the method stops
            // before cuoc_chinh is cleared.
            try
            {
                b_ma_den_vung = chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
            }//ma_vung
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string b_ma_bang_cuoc = "";
            // With chk_dtac checked, the rate table comes from ma_bcuoc, or "0" when nothing is
            // selected. Otherwise it comes from the row's own bang_cuoc.
            if (chk_dtac.Checked)
            {
                try { b_ma_bang_cuoc = ma_bcuoc.SelectedValue.ToString(); } catch { b_ma_bang_cuoc = "0"; }
            }
            else b_ma_bang_cuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
            try
            {
                // When the khai_thac check returns "C" and b_so_id_ctu is "0", the rate table is
                // blanked.
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    b_ma_bang_cuoc = "";
                }
            }
            catch { }
            // In that same case, a non-empty, non-"0" bang_cuoc in the row is put back. So the
            // row's own table takes priority over the blank.
            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
            {
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    b_ma_bang_cuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
                }
            }

            // Clearing the charge first means that any return from the query error paths leaves 0
            // in the row.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;
            string b_tinh_gui = tinh_gui.Text;
            int b_ngay = chuyen.CNG_SO(ngay_nh.Text);
            try
            {

                // From the first result row, the code reads column 0 as the main charge, 1 for
                // cuoc_phat, 2 for the surcharge, 4 for cuoc_hx, and ma_nt for the currency.
                DataTable b_dt = P_CUOC_CHINH(1, b_ma_kh, b_ma_bang_cuoc, b_ma_loai_bill, b_kluong, b_ma_den_tinh, b_ma_den_vung, b_klg_qdoi, b_tinh_gui, b_ngay);
                // The first grid row sets the document currency, using VND when the result's
                // currency is blank.
                if (gr_lke.ActiveRow.Index == 0)
                {
                    ma_nt.Text = b_dt.Rows[0]["ma_nt"].ToString();
                    if (ma_nt.Text == "") ma_nt.Text = "VND";
                }
                int b_thu_tu = 0;
                try
                {
                    b_thu_tu = gr_lke.ActiveCell.Row.Index;
                }
                catch { }
                // For these units, row 0 sets the currency, and every later row must match it.
                if (b_dt_nsd.ma_dvi == "270" | b_dt_nsd.ma_dvi == "490" | b_dt_nsd.ma_dvi == "320" | b_dt_nsd.ma_dvi == "680" | b_dt_nsd.ma_dvi == "681" | b_dt_nsd.ma_dvi == "682" | b_dt_nsd.ma_dvi == "683"
                                    | b_dt_nsd.ma_dvi == "684" | b_dt_nsd.ma_dvi == "685" | b_dt_nsd.ma_dvi == "686" | b_dt_nsd.ma_dvi == "687" | b_dt_nsd.ma_dvi == "688")
                {
                    if (b_thu_tu == 0)
                    {
                        ma_nt.Text = b_dt.Rows[0]["ma_nt"].ToString();

                    }
                    // On a currency mismatch the method returns with cuoc_chinh left at 0 and
                    // totals not recalculated.
                    if (b_thu_tu > 0)
                    {
                        if (ma_nt.Text != b_dt.Rows[0]["ma_nt"].ToString())
                        {
                            MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi");
                            return;
                        }
                    }
                    // A USD result switches the money columns to a decimal format. Unit 231 gets
                    // two places and the others get four.
                    if (b_dt.Rows[0]["ma_nt"].ToString() == "USD")
                    {
                        string b_fm1 = "###.###.###";
                        if (b_dt_nsd.ma_dvi == "231") b_fm1 = b_fm1 + ".##"; else b_fm1 = b_fm1 + ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_fm1;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_fm1;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_fm1;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_fm1;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_fm1;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_fm1;
                    }
                }
                // Unit 250 with one of these customer codes accepts a zero charge without an
                // error.
                if (b_dt_nsd.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN"))
                {
                }
                else
                {
                    // Company types 740 and 200 also accept zero. For everyone else, a zero charge
                    // stops with the "chưa khai cước" message.
                    if (b_kieu_cty == "740" || b_kieu_cty == "200") { }
                    else
                    if (b_dt.Rows[0][0].ToString() == "0")
                    {
                        MessageBox.Show("Lỗi: chưa khai cước");
                        return;
                    }

                }
                // The rate table actually used is written back, so the row records which table
                // produced the charge.
                gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = b_dt.Rows[0][0].ToString();
                gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_ma_bang_cuoc;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_dt.Rows[0][1].ToString();
                gr_lke.ActiveRow.Cells["cuoc_hx"].Value = b_dt.Rows[0][4].ToString();
                // Unlike P_HOI_PPNL, this overwrites b_phu_phi every time a charge is found.
                b_phu_phi = chuyen.OBJ_N(b_dt.Rows[0][2].ToString());


            }
            catch (System.Data.SqlClient.SqlException sqlex)
            {
                MessageBox.Show("loi: " + sqlex.Message);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                return;
            }

            // Totals are recalculated only after a successful lookup.
            tong_cuoc1();
        }
        /// <summary>
        /// Performs the same charge calculation for the row at index b_dong instead of the active
        /// row, then calls tong_cuoc_dong for that row.
        /// </summary>
        private void cuoc_chinh_dong(int b_dong)
        {
            string b_ma_den_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            string b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            string b_kluong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();

            int b_klg_qdoi;
            // The conversion flag here depends only on USD; the QT check, the unit 190 customer
            // conversion and the unit 210 package weight used in cuoc_chinh1 are not applied.
            if (ma_nt.Text == "USD") b_klg_qdoi = 1; else b_klg_qdoi = 0;

            string b_ma_loai_bill = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;
            int b_ma_den_vung;
            try
            {
                b_ma_den_vung = chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
            }//ma_vung
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string b_ma_bang_cuoc = "";
            if (chk_dtac.Checked)
            {
                try { b_ma_bang_cuoc = ma_bcuoc.SelectedValue.ToString(); } catch { b_ma_bang_cuoc = "0"; }
            }
            else b_ma_bang_cuoc = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString();
            try
            {
                // When khai_thac returns "C" the rate table is always blanked here, with no check
                // on the document id or the row's bang_cuoc.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    b_ma_bang_cuoc = "";
                }
            }
            catch { }

            // The charge is cleared before the query, so every error return leaves 0 in that row.
            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;
            string b_tinh_gui = tinh_gui.Text;
            int b_ngay = chuyen.CNG_SO(ngay_nh.Text);
            se_nsd b_dt_nsd = se.Fse_KTRA();

            try
            {

                DataTable b_dt = P_CUOC_CHINH(1, b_ma_kh, b_ma_bang_cuoc, b_ma_loai_bill, b_kluong, b_ma_den_tinh, b_ma_den_vung, b_klg_qdoi, b_tinh_gui, b_ngay);
                // Zero charges are accepted for unit 250 with the listed customers and for units
                // 520, 740, 741, 743, 641 and 320. For all other units, zero stops with an error.
                if (b_dt_nsd.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN")) { }
                else
                if (b_dt_nsd.ma_dvi == "520" | b_dt_nsd.ma_dvi == "740" | b_dt_nsd.ma_dvi == "741" | b_dt_nsd.ma_dvi == "743" |
                            b_dt_nsd.ma_dvi == "641" | b_dt_nsd.ma_dvi == "320") { }
                else
                    if (b_dt.Rows[0][0].ToString() == "0")
                {
                    MessageBox.Show("Lỗi: chưa khai cước");
                    return;
                }
                gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = b_dt.Rows[0][0].ToString();
                gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = b_ma_bang_cuoc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = b_dt.Rows[0][1].ToString();
                gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = b_dt.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(b_dt.Rows[0][2].ToString());


            }
            catch (System.Data.SqlClient.SqlException sqlex)
            {
                MessageBox.Show("loi: " + sqlex.Message);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                return;
            }

            // Row totals are recalculated only after a successful lookup.
            tong_cuoc_dong(b_dong);
        }

        /// <summary>
        /// Returns the ma value of the row in se.b_dt_ma_kh whose ten_tat equals the given text,
        /// using bang.Fi_TIM_ROW to find the row index.
        /// </summary>
        string P_HOI_MA_kh(string b_ten_tat)
        {
            return se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ten_tat", b_ten_tat)]["ma"].ToString();
        }
    }
}
