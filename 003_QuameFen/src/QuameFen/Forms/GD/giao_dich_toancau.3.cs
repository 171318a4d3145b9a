/*
 * Handles keyboard input and cell activation on the bill-entry grid gr_lke, and works out each
 * bill's base charge. The KeyDown handler sends F1/F2 to lookup and extra-service windows, sends
 * Enter to a per-column check method, and moves the active cell on arrow keys. Enter also sets
 * b_enter, and only after that does AfterCellActivate prepare the newly active column: value
 * lists, money formats, the weight mask, and address and recipient dropdowns. It can also trigger
 * a charge or total recalculation. cuoc_chinh1 (active row) and cuoc_chinh_dong (a given row)
 * collect the row's fields and call P_CUOC_CHINH. They write the charge cells and the shared
 * surcharge field b_phu_phi, then recompute totals.
 */
using QuameFen.Class;
using QuameFen.Forms.BC;
using QuameFen.Forms.BP;
using transporter.Forms.GD;
using Cthuvien;
using Infragistics.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinMaskedEdit;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using static Cthuvien.se;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_toancau : fnhap
    {
        /// <summary>
        /// The key and column checks are separate if statements, not else-ifs, so every block whose
        /// key and column match runs on the same key press.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            // The session's ma_dvi (unit code) switches on unit-specific behaviour throughout this
            // handler.
            se_nsd se_nsd = Fse_KTRA();
            try
            {
                string col = "";
                try
                {
                    // Reading ActiveCell throws when no cell is active; the exception is swallowed
                    // and col stays empty, so no column-specific branch matches.
                    col = gr_lke.ActiveCell.Column.Key;
                }
                catch
                {
                }
                if (e.KeyCode == Keys.F2 && col == "vung_sau")
                {
                    string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    // For unit 190 the ma_kh cell holds a short name rather than a customer code,
                    // and P_HOI_MA_kh turns it into the code from the shared customer table.
                    if (se_nsd.ma_dvi == "190")
                    {
                        ma_kh = P_HOI_MA_kh(ma_kh);
                    }
                }
                // F1 on vung_sau opens frm_dvgt with the row's bill number, customer, weight,
                // destination and base charge, plus the header's rate table, date, sender province
                // and the shared b_ma_vung and b_ma_dv.
                if (e.KeyCode == Keys.F1 && col == "vung_sau")
                {
                    string ma_kh2 = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (se_nsd.ma_dvi == "190")
                    {
                        ma_kh2 = P_HOI_MA_kh(ma_kh2);
                    }
                    string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
                    // b_act_so_hieu keeps the bill number the window was opened for, in a field
                    // shared with the rest of the form.
                    b_act_so_hieu = so_hieu;
                    string ma_bcuoc = this.ma_bcuoc.SelectedValue.ToString();
                    // The header date goes through chuyen.CNG_SO to a number and is passed to the
                    // window as that number's text.
                    string b_ngay_nh = chuyen.CNG_SO(ngay_nh.Text).ToString();
                    string kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                    string cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                    string ma_dvi = se_nsd.ma_dvi;
                    string tinh = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                    string huyen = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                    string tinh_gui = this.tinh_gui.Text;
                    // A new window is built with this row's values only when Ff_MO returns null;
                    // an instance it does return is shown as it is, without the current row's
                    // values.
                    frm_dvgt frm = (frm_dvgt)form2.Ff_MO("frm_dvgt");
                    if (frm == null)
                    {
                        frm = new frm_dvgt(so_hieu, ma_kh2, ma_bcuoc, kluong, ma_dvi, tinh, huyen, cuoc_chinh, b_ma_vung, b_ngay_nh, b_ma_dv, tinh_gui);
                    }
                    // Setting Owner keeps the window above this form and minimizes and closes it
                    // together with this form, as Windows Forms does for owned forms.
                    frm.Owner = this;
                    frm.Show();
                    frm.Activate();
                }
                // F1 on ma_kh opens the customer lookup BP_MA_CN_KH.
                if (e.KeyCode == Keys.F1 && col == "ma_kh")
                {
                    BP_MA_CN_KH frm = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (frm == null)
                    {
                        frm = new BP_MA_CN_KH();
                    }
                    frm.Owner = this;
                    frm.Show();
                    frm.Activate();
                }
                if (e.KeyCode == Keys.F1 && col == "ma_kh")
                {
                    BP_MA_CN_KH frm = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (frm == null)
                    {
                        frm = new BP_MA_CN_KH();
                    }
                    frm.Owner = this;
                    frm.Show();
                    frm.Activate();
                }
                // F1 on tinh opens the province lookup BP_ma_tinh.
                if (e.KeyCode == Keys.F1 && col == "tinh")
                {
                    BP_ma_tinh frm = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                    if (frm == null)
                    {
                        frm = new BP_ma_tinh();
                    }
                    frm.Owner = this;
                    frm.Show();
                    frm.Activate();
                }
                // F1 and F2 on kluong both open frm_sk for the row's so_id; as with the other
                // windows, an instance returned by Ff_MO keeps the so_id it was created with.
                if (e.KeyCode == Keys.F1 && col == "kluong")
                {
                    string so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk frm = (frm_sk)form2.Ff_MO("frm_sk");
                    if (frm == null)
                    {
                        frm = new frm_sk(so_id);
                    }
                    frm.Owner = this;
                    frm.Show();
                    frm.Activate();
                }
                if (e.KeyCode == Keys.F2 && col == "kluong")
                {
                    string so_id2 = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk frm = (frm_sk)form2.Ff_MO("frm_sk");
                    if (frm == null)
                    {
                        frm = new frm_sk(so_id2);
                    }
                    frm.Owner = this;
                    frm.Show();
                    frm.Activate();
                }
                // Enter sets b_enter, which AfterCellActivate needs before doing any
                // column-specific work, and then runs the check for the current column; each check
                // method gets the grid and the column key.
                if (e.KeyCode == Keys.Return)
                {
                    b_enter = true;
                    switch (col)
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
                        case "phong":
                            // Columns with nothing to check (phong, huyen and any column not
                            // listed) just move on with next_cell, using the column count in
                            // b_so_cot.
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
                        case "cuoc_chinh":
                            // Enter on cuoc_chinh keeps whatever charge was typed and recomputes
                            // the totals before moving on.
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
                            // ng_phat goes to xuong_dong instead of next_cell.
                            if (col == "ng_phat")
                            {
                                xuong_dong(gr_lke);
                            }
                            else
                            {
                                next_cell(gr_lke, b_so_cot);
                            }
                            break;
                    }
                }
                // Up and Down keep the same column and move one row, limited to the first and last
                // rows; units 640, 641 and 642 skip this block entirely.
                if ((e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) && !(se_nsd.ma_dvi == "640" || se_nsd.ma_dvi == "641" || se_nsd.ma_dvi == "642"))
                {
                    // Example: with 5 rows and the last row (index 4) active, Down gives num = 4,
                    // so index stays 4 and the same cell is activated again.
                    int index = gr_lke.ActiveRow.Index;
                    int num = gr_lke.Rows.Count - 1;
                    if (e.KeyCode == Keys.Down)
                    {
                        if (index < num)
                        {
                            index++;
                        }
                    }
                    else if (index > 0)
                    {
                        index--;
                    }
                    // For pt_tt nothing is reactivated here.
                    if (col != "pt_tt")
                    {
                        gr_lke.Rows[index].Cells[col].Activate();
                        // Entering edit mode right away lets typing go straight into the new cell
                        // without another key press.
                        gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                    }
                }
                // Right always calls next_cell; Left calls PrevRow on kluong_qd and prev_cell on
                // every other column.
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    if (e.KeyCode == Keys.Right)
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                    else if (col == "kluong_qd")
                    {
                        gr_lke.PerformAction(UltraGridAction.PrevRow);
                    }
                    else
                    {
                        prev_cell(gr_lke, b_so_cot);
                    }
                }
                // This block runs after the earlier F1 blocks for ma_kh and tinh and reaches the
                // same windows through Ff_MO; unlike those blocks, it does not set Owner.
                if (e.KeyCode == Keys.F1)
                {
                    if (!(col == "ma_kh"))
                    {
                        if (col == "tinh")
                        {
                            BP_ma_tinh frm = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                            if (frm == null)
                            {
                                frm = new BP_ma_tinh();
                            }
                            frm.Show();
                            frm.Activate();
                        }
                    }
                    else
                    {
                        BP_MA_CN_KH frm = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                        if (frm == null)
                        {
                            frm = new BP_MA_CN_KH();
                        }
                        frm.Show();
                        frm.Activate();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the handler, such as a key press with no active row, is shown
                // to the user instead of being thrown.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// The customer and bill defaults at the top run on every activation; the column switch
        /// runs only once b_enter has been set by an Enter press in KeyDown, and nothing shown here
        /// clears it.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            se_nsd se_nsd = Fse_KTRA();
            string col = gr_lke.ActiveCell.Column.Key;
            string text = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            // For unit 210 an empty customer cell is filled from b_ma_kh_spx, and text is updated
            // too, so the address and recipient lookups below use that code.
            if (se_nsd.ma_dvi == "210" & text == "")
            {
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
                text = b_ma_kh_spx;
            }
            if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != "")
            {
                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }
            if (b_enter)
            {
                try
                {
                    switch (col)
                    {
                        case "tinh":
                            // Non-VND bills get the dr_den dropdown on tinh and VND bills get free
                            // text; when tn_qt is visible its value overrides this, and QT gives
                            // dr_den.
                            if (ma_nt.Text != "VND")
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
                            }
                            else
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                            }
                            if (tn_qt.Visible)
                            {
                                if (tn_qt.Text == "QT")
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
                                }
                                else
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                                }
                            }
                            break;
                        case "kluong":
                            // For USD the money columns show decimals: 2 places for unit 231 and 4
                            // for every other unit, for example "###.###.###.####".
                            if (ma_nt.Text == "USD")
                            {
                                string text2 = "###.###.###";
                                text2 = ((se_nsd.ma_dvi == "231") ? (text2 + ".##") : (text2 + ".####"));
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = text2;
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = text2;
                                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = text2;
                                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = text2;
                                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = text2;
                                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = text2;
                            }
                            try
                            {
                                // The mask is first reset to the whole-number mask because the
                                // decimal part is added with +=; without the reset, every
                                // activation would add another suffix.
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";
                                // The decimal places come from so_tp of the row's product type in
                                // b_dt_sp. For example, so_tp 3 gives the mask "nnn,nnn,nnn.nnn",
                                // while values outside 1 to 6 add nothing. If the lookup or parse
                                // throws, the whole-number mask stays.
                                int row = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                int num = int.Parse(b_dt_sp.Rows[row]["so_tp"].ToString());
                                string text3 = "";
                                if (row >= 0)
                                {
                                    if (num == 1)
                                    {
                                        text3 = ".n";
                                    }
                                    if (num == 2)
                                    {
                                        text3 = ".nn";
                                    }
                                    if (num == 3)
                                    {
                                        text3 = ".nnn";
                                    }
                                    if (num == 4)
                                    {
                                        text3 = ".nnnn";
                                    }
                                    if (num == 5)
                                    {
                                        text3 = ".nnnnn";
                                    }
                                    if (num == 6)
                                    {
                                        text3 = ".nnnnnn";
                                    }
                                }
                                bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput += text3;
                            }
                            catch
                            {
                            }
                            break;
                        case "dchi":
                            {
                                // Adds a hint about the recipient name, phone and address fields
                                // to the ten_huyen text on each activation of dchi.
                                ten_huyen.Text += "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                                try
                                {
                                    // Unit 631 gets no address lookup; the break inside the try
                                    // leaves the switch.
                                    if (se_nsd.ma_dvi == "631")
                                    {
                                        break;
                                    }
                                    // Both cached tables are cleared before the reload, so the
                                    // dropdown is left without fresh data if the query fails.
                                    b_dt_dchi = null;
                                    b_dt_ten_nhan = null;
                                    // Loads the customer's saved addresses through
                                    // CPN_DCHI_KH_LKE, using the customer code in text, and binds
                                    // them to the dr_dchi_ct dropdown.
                                    b_dt_dchi = dbsql.Fdt_LKE(text, "CPN_DCHI_KH_LKE");
                                    dr_dchi_ct.DataSource = b_dt_dchi;
                                    break;
                                }
                                catch (Exception ex2)
                                {
                                    MessageBox.Show(ex2.Message);
                                    break;
                                }
                            }
                        case "ten_kh":
                            {
                                try
                                {
                                    if (se_nsd.ma_dvi == "631")
                                    {
                                        break;
                                    }
                                    b_dt_ten_nhan = null;
                                    // Loads the customer's known recipient names through
                                    // CPN_TEN_NHAN_LKE into the dr_ten_nhan dropdown; unit 631
                                    // skips this as well.
                                    b_dt_ten_nhan = dbsql.Fdt_LKE(text, "CPN_TEN_NHAN_LKE");
                                    dr_ten_nhan.DataSource = b_dt_ten_nhan;
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                    break;
                                }
                            }
                        case "vung_sau":
                            ktra_bs(gr_lke, "vung_sau");
                            break;
                        case "cuoc_chinh":
                            // The base charge is looked up only when the cell is empty or "0", so
                            // a charge already typed or calculated is not replaced when the cell
                            // is entered again.
                            if (gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "" || gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "0")
                            {
                                cuoc_chinh1();
                            }
                            break;
                        case "cuoc_bs":
                            break;
                        case "tong_cuoc":
                            // Entering tong_cuoc always recomputes the totals; entering ghi_chu
                            // does so only while dthu is unchecked.
                            tong_cuoc1();
                            break;
                        case "ghi_chu":
                            if (!dthu.Checked)
                            {
                                tong_cuoc1();
                            }
                            break;
                        case "loai_bp":
                            ktra_lbp(gr_lke, "loai_bp");
                            break;
                        case "so_hieu":
                            // b_so_hieu_cu keeps the bill number as it was when the cell was
                            // entered, before any editing.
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
        /// Looks up a surcharge through CPN_HOI_PPNL and stores it only while b_phu_phi is 0, so a
        /// value already set, for example by the base-charge query, is kept.
        /// </summary>
        private void P_HOI_PPNL()
        {
            se_nsd se_nsd = Fse_KTRA();
            string text = gr_lke.ActiveRow.Cells["tinh"].Text;
            string text2 = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (se_nsd.ma_dvi == "190")
            {
                text2 = P_HOI_MA_kh(text2);
            }
            string text3 = gr_lke.ActiveRow.Cells["huyen"].Text;
            string text4 = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            string text5 = this.tinh_gui.Text;
            // The parameters go in this order: customer, product type, province, district, sender
            // province.
            object[] array = new object[]
            {
                text2,
                text4,
                text,
                text3,
                text5
            };
            DataTable dt = new DataTable();
            try
            {
                dt = dbsql.Fdt_LKE(array, "CPN_HOI_PPNL");
                if (b_phu_phi == 0.0)
                {
                    try
                    {
                        // int.Parse fails on a value with decimals or on an empty result, and the
                        // empty catch then leaves b_phu_phi at 0.
                        b_phu_phi = int.Parse(dt.Rows[0][0].ToString());
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Works out the active row's base charge. It adjusts the weight for unit 210, picks a
        /// currency flag and a rate table, and queries P_CUOC_CHINH. It then writes the charge
        /// cells and b_phu_phi, and on success finishes with tong_cuoc1.
        /// </summary>
        private void cuoc_chinh1()
        {
            se_nsd se_nsd = Fse_KTRA();
            string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (se_nsd.ma_dvi == "190")
            {
                ma_kh = P_HOI_MA_kh(ma_kh);
            }
            // Removes the mask's placeholder underscores and thousands commas, so "1,250__"
            // becomes "1250".
            string kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            // For unit 210 the weight used is the larger of the typed weight and the sum of kluong
            // × so_luong over the b_dt_sk rows for this so_id. Example: rows 3×2 and 5×1 give 11,
            // so a typed weight of 8 becomes "11".
            if (se_nsd.ma_dvi == "210")
            {
                string text = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                int num = 0;
                DataTable dataTable = null;
                int num2 = -1;
                try
                {
                    // b_dt_sk is a shared table. Rows already present for this so_id are used as
                    // they are. Otherwise, for so_id values above 100000, they are loaded from
                    // CPN_SK_XEM; in any other case dataTable stays null.
                    num2 = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_sk, "so_id", text);
                }
                catch
                {
                }
                if (num2 >= 0)
                {
                    dataTable = bang.Fdt_LOC(Cthuvien.se.b_dt_sk, "so_id", text);
                }
                else if (double.Parse(text) > 100000.0)
                {
                    try
                    {
                        object[] paraArray = new object[]
                        {
                            text
                        };
                        dataTable = dbsql.Fdt_LKE(paraArray, "CPN_SK_XEM");
                    }
                    catch
                    {
                    }
                }
                try
                {
                    // The rows for this so_id are removed and the loaded rows added back; if that
                    // throws and rows were loaded, the shared table is replaced by a copy of them.
                    bang.P_BO_HANG(ref Cthuvien.se.b_dt_sk, "so_id", text);
                    bang.P_THEM_HANG(ref Cthuvien.se.b_dt_sk, dataTable);
                }
                catch
                {
                    if (dataTable != null)
                    {
                        Cthuvien.se.b_dt_sk = dataTable.Copy();
                    }
                }
                try
                {
                    // Weights are parsed as whole numbers; a value that does not parse ends the
                    // loop, and num keeps the sum built up to that point.
                    for (int i = 0; i < Cthuvien.se.b_dt_sk.Rows.Count; i++)
                    {
                        if (Cthuvien.se.b_dt_sk.Rows[i]["so_id"].ToString() == text)
                        {
                            num += int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["so_luong"].ToString());
                        }
                    }
                }
                catch
                {
                }
                // int.Parse on the typed weight is outside any try here, so an empty or decimal
                // weight throws out of this method to its caller.
                if (num > int.Parse(kluong))
                {
                    kluong = num.ToString();
                }
            }
            // The currency flag passed to P_CUOC_CHINH is 1 for USD, or whenever tn_qt reads QT,
            // and 0 otherwise.
            int num3;
            if (ma_nt.Text == "USD")
            {
                num3 = 1;
            }
            else
            {
                num3 = 0;
            }
            if (tn_qt.Text == "QT")
            {
                num3 = 1;
            }
            string loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            int huyen;
            try
            {
                // If the district cannot be converted by OBJ_I, an error is shown and the row is
                // left unchanged.
                huyen = chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string text2 = "";
            // With chk_dtac checked the header's rate table is used, or "0" if none is selected;
            // otherwise the row's own bang_cuoc is used.
            if (chk_dtac.Checked)
            {
                try
                {
                    text2 = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    text2 = "0";
                }
            }
            else
            {
                text2 = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
            }
            try
            {
                // When FQL_KTRA("khai_thac") returns "C" and b_so_id_ctu is "0", the table is
                // cleared, unless the row has its own non-empty, non-zero bang_cuoc. Example: a
                // row value of "12" keeps "12", and "0" gives "".
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    text2 = "";
                }
            }
            catch
            {
            }
            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
            {
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    text2 = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
                }
            }
            // The charge is set to 0 before the query, so every early return below leaves 0 in the
            // cell rather than the old charge.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;
            string text3 = this.tinh_gui.Text;
            int ngay_nh = chuyen.CNG_SO(this.ngay_nh.Text);
            try
            {
                // Result columns are read by position: 0 is the base charge, 1 is cuoc_phat, 2 is
                // the surcharge and 4 is cuoc_hx; the currency is in the column named ma_nt.
                DataTable dataTable2 = P_CUOC_CHINH(1, ma_kh, text2, loai_bp, kluong, tinh, huyen, num3, text3, ngay_nh);
                // The first grid row sets the header currency, and an empty currency is shown as
                // VND.
                if (gr_lke.ActiveRow.Index == 0)
                {
                    ma_nt.Text = dataTable2.Rows[0]["ma_nt"].ToString();
                    if (ma_nt.Text == "")
                    {
                        ma_nt.Text = "VND";
                    }
                }
                int index = 0;
                try
                {
                    index = gr_lke.ActiveCell.Row.Index;
                }
                catch
                {
                }
                // For the listed units, a later row whose currency differs from the header's is
                // rejected and its charge stays 0; a USD result switches the money columns to the
                // decimal format.
                if (se_nsd.ma_dvi == "270" || se_nsd.ma_dvi == "490" || se_nsd.ma_dvi == "320" || se_nsd.ma_dvi == "680" || se_nsd.ma_dvi == "681" || se_nsd.ma_dvi == "682" || se_nsd.ma_dvi == "683" || se_nsd.ma_dvi == "684" || se_nsd.ma_dvi == "685" || se_nsd.ma_dvi == "686" || se_nsd.ma_dvi == "687" || se_nsd.ma_dvi == "688")
                {
                    if (index == 0)
                    {
                        ma_nt.Text = dataTable2.Rows[0]["ma_nt"].ToString();
                    }
                    if (index > 0 && ma_nt.Text != dataTable2.Rows[0]["ma_nt"].ToString())
                    {
                        MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi");
                        return;
                    }
                    if (dataTable2.Rows[0]["ma_nt"].ToString() == "USD")
                    {
                        string text4 = "###.###.###";
                        text4 = ((se_nsd.ma_dvi == "231") ? (text4 + ".##") : (text4 + ".####"));
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = text4;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = text4;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = text4;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = text4;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = text4;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = text4;
                    }
                }
                // A zero charge is an error, except for unit 250 with the listed customer codes or
                // when b_kieu_cty is 740 or 200; on error the charge stays 0 and totals are not
                // recomputed.
                if (!(se_nsd.ma_dvi == "250" && (ma_kh == "TTHY" || ma_kh == "TTCM" || ma_kh == "TTHCM" || ma_kh == "TTBG" || ma_kh == "TTBN")) && b_kieu_cty != "740" && b_kieu_cty != "200" && dataTable2.Rows[0][0].ToString() == "0")
                {
                    MessageBox.Show("Lỗi: chưa khai cước");
                    return;
                }
                gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = dataTable2.Rows[0][0].ToString();
                gr_lke.ActiveRow.Cells["bang_cuoc"].Value = text2;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dataTable2.Rows[0][1].ToString();
                gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dataTable2.Rows[0][4].ToString();
                // b_phu_phi is overwritten with the surcharge from this result, replacing any
                // earlier value.
                b_phu_phi = chuyen.OBJ_N(dataTable2.Rows[0][2].ToString());
            }
            catch (SqlException ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                return;
            }
            catch (Exception ex2)
            {
                MessageBox.Show("loi: " + ex2.Message);
                return;
            }
            tong_cuoc1();
        }
        /// <summary>
        /// Works out the charge for the row at index b_dong without using the active cell, and
        /// finishes with tong_cuoc_dong. It differs from cuoc_chinh1 in several ways: no weight
        /// adjustment for unit 210, no short-name mapping for unit 190 and no check of tn_qt. A "C"
        /// from khai_thac always clears the table, and the zero-charge exemptions are listed by
        /// unit code instead of b_kieu_cty.
        /// </summary>
        private void cuoc_chinh_dong(int b_dong)
        {
            string tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            string ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            // Removes the mask's placeholder underscores and thousands commas before the weight is
            // sent.
            string kluong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            int num;
            if (ma_nt.Text == "USD")
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            string loai_bp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;
            int huyen;
            try
            {
                huyen = chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string text = "";
            if (chk_dtac.Checked)
            {
                try
                {
                    text = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    text = "0";
                }
            }
            else
            {
                text = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString();
            }
            try
            {
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    text = "";
                }
            }
            catch
            {
            }
            // As in cuoc_chinh1, zeroing first means a failed lookup leaves 0 in the row's charge
            // cell.
            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;
            string text2 = this.tinh_gui.Text;
            int ngay_nh = chuyen.CNG_SO(this.ngay_nh.Text);
            se_nsd se_nsd = Fse_KTRA();
            try
            {
                DataTable dataTable = P_CUOC_CHINH(1, ma_kh, text, loai_bp, kluong, tinh, huyen, num, text2, ngay_nh);
                // A zero charge is accepted for unit 250 with the listed customer codes and for
                // units 520, 740, 741, 743, 641 and 320; for any other unit it shows an error and
                // stops.
                if (!(se_nsd.ma_dvi == "250" && (ma_kh == "TTHY" || ma_kh == "TTCM" || ma_kh == "TTHCM" || ma_kh == "TTBG" || ma_kh == "TTBN")) && !(se_nsd.ma_dvi == "520" || se_nsd.ma_dvi == "740" || se_nsd.ma_dvi == "741" || se_nsd.ma_dvi == "743" || se_nsd.ma_dvi == "641" || se_nsd.ma_dvi == "320") && dataTable.Rows[0][0].ToString() == "0")
                {
                    MessageBox.Show("Lỗi: chưa khai cước");
                    return;
                }
                gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = dataTable.Rows[0][0].ToString();
                gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = text;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = dataTable.Rows[0][1].ToString();
                gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = dataTable.Rows[0][4].ToString();
                // The shared b_phu_phi is overwritten with this row's surcharge.
                b_phu_phi = chuyen.OBJ_N(dataTable.Rows[0][2].ToString());
            }
            catch (SqlException ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                return;
            }
            catch (Exception ex2)
            {
                MessageBox.Show("loi: " + ex2.Message);
                return;
            }
            tong_cuoc_dong(b_dong);
        }
        /// <summary>
        /// Finds the row of the shared customer table whose ten_tat equals the given short name and
        /// returns its ma. The row index is used without a check, so any exception from a name not
        /// in the table is left to the caller.
        /// </summary>
        private string P_HOI_MA_kh(string b_ten_tat)
        {
            return Cthuvien.se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ten_tat", b_ten_tat)]["ma"].ToString();
        }
    }
}
