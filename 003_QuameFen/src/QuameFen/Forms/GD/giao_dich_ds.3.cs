/*
 * Handles keyboard and cell-activation events of the shipment grid gr_lke, and computes the base
 * freight charge for a row. gr_lke_KeyDown sends F1/F2 to lookup forms, which are reused through
 * form2.Ff_MO when already open, and sends Enter and the arrow keys to per-column checks and cell
 * moves. Enter also sets b_enter, which gr_lke_AfterCellActivate reads before it sets value lists,
 * masks and formats or loads dropdown tables for the new cell. cuoc_chinh1 (active row) and
 * cuoc_chinh_dong (row by index) collect the row's inputs and call P_CUOC_CHINH. They then write
 * the charge cells, keep the surcharge in b_phu_phi and total the row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using Cthuvien;
using Infragistics.Excel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using QuameFen.Forms.BC;
using transporter.Forms.GD;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ds : Cthuvien.fnhap
    {
        /// <summary>
        /// Key router for the grid. dv.ma_dvi is the session unit code that turns unit-specific
        /// branches on or off. Several independent if blocks can match the same key, so one F1
        /// press may run more than one block.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            Cthuvien.se.se_nsd dv = Cthuvien.se.Fse_KTRA();
            try
            {
                string c = "";
                // ActiveCell is null when no cell is active. The empty catch then leaves c as "",
                // so no column-specific case matches.
                try { c = gr_lke.ActiveCell.Column.Key; }
                catch { }

                if (e.KeyCode == Keys.F2 && c == "vung_sau")
                {
                    String b_ten_tat = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (dv.ma_dvi == "190")
                    {
                        b_ten_tat = P_HOI_MA_kh(b_ten_tat);
                    }
                }

                // F1 on vung_sau opens frm_dvgt with the row's bill, customer, weight, province,
                // district and base charge, plus the form's rate table, entry date, sending
                // province and the b_ma_vung/b_ma_dv fields.
                if (e.KeyCode == Keys.F1 && c == "vung_sau")
                {
                    String b_ten_tat = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (dv.ma_dvi == "190")
                    {
                        // For unit 190 the ma_kh cell holds a short name, so it is turned into the
                        // customer code through P_HOI_MA_kh before being passed on.
                        b_ten_tat = P_HOI_MA_kh(b_ten_tat);
                    }

                    string b_bill = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
                    // The bill number is also kept in the form field b_act_so_hieu, where other
                    // members of the class can read it.
                    b_act_so_hieu = b_bill;

                    // If the rate-table combo has no selection, SelectedValue is null and this
                    // throws. The outer catch shows the message, and the form is not opened.
                    string b_bcuoc = ma_bcuoc.SelectedValue.ToString();
                    string b_ngay_nh = chuyen.CNG_SO(ngay_nh.Text).ToString();

                    string b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                    string b_cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                    String b_ma_dvi = dv.ma_dvi;
                    string b_ma_tinh = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                    string b_ma_huyen = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                    string b_tinh_gui = tinh_gui.Text;

                    // A new frm_dvgt is built only when Ff_MO returns null. An instance that is
                    // already open keeps the arguments it was first built with and is just brought
                    // forward.
                    frm_dvgt frm = (frm_dvgt)form2.Ff_MO("frm_dvgt");
                    if (frm == null) frm = new frm_dvgt(b_bill, b_ten_tat, b_bcuoc,
                        b_kluong, b_ma_dvi, b_ma_tinh, b_ma_huyen,
                        b_cuoc_chinh, b_ma_vung, b_ngay_nh, b_ma_dv, b_tinh_gui);
                    // Making this form the Owner keeps the popup in front of it, and Windows Forms
                    // closes the popup when this form closes.
                    frm.Owner = (Form)this;
                    frm.Show();
                    frm.Activate();
                }

                if (e.KeyCode == Keys.F1 && c == "ma_kh")
                {
                    BP_MA_CN_KH frm = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (frm == null) frm = new BP_MA_CN_KH();
                    frm.Owner = (Form)this;
                    frm.Show();
                    frm.Activate();
                }
                if (e.KeyCode == Keys.F1 && c == "ma_kh")
                {
                    BP_MA_CN_KH frm = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (frm == null) frm = new BP_MA_CN_KH();
                    frm.Owner = (Form)this;
                    frm.Show();
                    frm.Activate();
                }
                if (e.KeyCode == Keys.F1 && c == "tinh")
                {
                    BP_ma_tinh frm = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                    if (frm == null) frm = new BP_ma_tinh();
                    frm.Owner = (Form)this;
                    frm.Show();
                    frm.Activate();
                }
                // F1 or F2 on the weight column opens frm_sk for the row's so_id. The same id keys
                // the package rows that cuoc_chinh1 sums for unit 210.
                if (e.KeyCode == Keys.F1 && c == "kluong")
                {
                    string b_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk frm = (frm_sk)form2.Ff_MO("frm_sk");
                    if (frm == null) frm = new frm_sk(b_id);
                    frm.Owner = (Form)this;
                    frm.Show();
                    frm.Activate();
                }
                if (e.KeyCode == Keys.F2 && c == "kluong")
                {
                    string b_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk frm = (frm_sk)form2.Ff_MO("frm_sk");
                    if (frm == null) frm = new frm_sk(b_id);
                    frm.Owner = (Form)this;
                    frm.Show();
                    frm.Activate();
                }
                // b_enter is set before the check runs. That way gr_lke_AfterCellActivate, which
                // does its column work only while b_enter is true, acts on any cell the check
                // activates.
                if (e.KeyCode == Keys.Return)
                {
                    b_enter = true;
                    // Each column key gets its own check. phong, huyen and any column not listed
                    // only advance with next_cell over b_so_cot columns, except ng_phat, which
                    // calls xuong_dong instead.
                    switch (c)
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
                            // Totals are recomputed from the base charge as typed, before the
                            // cursor leaves the cell.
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
                            if (c == "ng_phat")
                            {
                                xuong_dong(gr_lke);
                            }
                            else
                                next_cell(gr_lke, b_so_cot);
                            break;
                    }
                }
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    // Units 640, 641 and 642 get no row change here. Every other unit moves to the
                    // same column in the next or previous row.
                    if (dv.ma_dvi == "640" || dv.ma_dvi == "641" || dv.ma_dvi == "642")
                    {
                    }
                    else
                    {
                        // The row index is clamped to the grid. With 5 rows, Down on index 4 stays
                        // at 4 because dc_sl is 4, and Up on index 0 stays at 0.
                        int d = gr_lke.ActiveRow.Index;
                        int dc_sl = gr_lke.Rows.Count - 1;
                        if (e.KeyCode == Keys.Down)
                        {
                            if (d < dc_sl) d = d + 1;
                        }
                        else
                        {
                            if (d > 0) d = d - 1;
                        }
                        // In pt_tt no cell is activated here, so the grid keeps its own handling
                        // of the key.
                        if (c != "pt_tt")
                        {
                            gr_lke.Rows[d].Cells[c].Activate();
                            // The new cell opens in edit mode, so typing continues without a
                            // click.
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                    }
                }
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    // Right always goes through next_cell. Left uses prev_cell, except in
                    // kluong_qd, where the grid's built-in PrevCell action is used.
                    if (e.KeyCode == Keys.Right)
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                    else
                    {
                        if (c == "kluong_qd")
                        {
                            gr_lke.PerformAction(UltraGridAction.PrevCell);
                        }
                        else
                        {
                            prev_cell(gr_lke, b_so_cot);
                        }
                    }
                }
                if (e.KeyCode == Keys.F1)
                {
                    switch (c)
                    {
                        case "ma_kh":
                            BP_MA_CN_KH tluong = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                            if (tluong == null) tluong = new BP_MA_CN_KH();
                            tluong.Show();
                            tluong.Activate();
                            break;
                        case "tinh":
                            BP_ma_tinh tinh = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                            if (tinh == null) tinh = new BP_ma_tinh();
                            tinh.Show();
                            tinh.Activate();
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception loi)
            {
                // Any exception raised inside the handler, such as a null ActiveRow, is shown in a
                // message box instead of leaving the key event.
                MessageBox.Show(loi.Message);
            }
        }

        /// <summary>
        /// Runs on every cell activation. It first fills defaults on the row, and only when b_enter
        /// is set does it do column-specific work inside a catch that swallows errors.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd dv = Cthuvien.se.Fse_KTRA();
            // Unlike KeyDown, ActiveCell is read without a guard here.
            string c = gr_lke.ActiveCell.Column.Key;
            string m = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            // For unit 210 an empty customer cell is filled with b_ma_kh_spx. m is updated too, so
            // the address and recipient lookups below query that customer.
            if (dv.ma_dvi == "210" & m == "")
            {
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
                m = b_ma_kh_spx;
            }
            if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != "")
            {
                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }
            if (b_enter)
            {
                try
                {
                    switch (c)
                    {
                        // The province column gets the dr_den value list for non-VND currency and
                        // loses it for VND. When tn_qt is visible its value decides instead: "QT"
                        // attaches the list, and anything else removes it even under USD.
                        case "tinh":
                            try
                            {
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
                            }
                            catch
                            {
                                break;
                            }
                        case "kluong":
                            // For USD the six money columns get a format with two decimals for
                            // unit 231 and four otherwise. For 231 that gives "###.###.###.##".
                            if (ma_nt.Text == "USD")
                            {
                                string f = "###.###.###";
                                if (dv.ma_dvi == "231") f = f + ".##";
                                else
                                    f = f + ".####";
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = f;
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = f;
                                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = f;
                                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = f;
                                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = f;
                                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = f;
                            }
                            try
                            {
                                // The mask is reset to a whole-number mask before decimals are
                                // appended with +=. Without the reset, each activation would stack
                                // another decimal part.
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";

                                // The product row found by loai_bp gives so_tp, the number of
                                // weight decimals. Values 1 to 6 append "." plus that many n, so
                                // so_tp 2 gives "nnn,nnn,nnn.nn". Other values, or an index not
                                // above 0, add nothing.
                                int d_so_tp = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                int kg_tp = int.Parse(b_dt_sp.Rows[d_so_tp]["so_tp"].ToString());
                                string ex = "";
                                if (d_so_tp > 0)
                                {
                                    if (kg_tp == 1) ex = ".n";
                                    if (kg_tp == 2) ex = ".nn";
                                    if (kg_tp == 3) ex = ".nnn";
                                    if (kg_tp == 4) ex = ".nnnn";
                                    if (kg_tp == 5) ex = ".nnnnn";
                                    if (kg_tp == 6) ex = ".nnnnnn";
                                }
                                // If the product lookup or the so_tp parse throws, control jumps
                                // to the catch before this line, and the weight stays whole-number
                                // only.
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput += ex;
                            }
                            catch
                            {
                            }
                            break;
                        case "dchi":
                            ten_huyen.Text += "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                            try
                            {
                                // Unit 631 skips loading. For other units, the saved addresses of
                                // customer m are fetched with CPN_DCHI_KH_LKE and bound to the
                                // dr_dchi_ct dropdown.
                                if (dv.ma_dvi == "631")
                                {
                                }
                                else
                                {
                                    b_dt_dchi = null;
                                    b_dt_ten_nhan = null;
                                    b_dt_dchi = dbsql.Fdt_LKE(m, "CPN_DCHI_KH_LKE");
                                    dr_dchi_ct.DataSource = b_dt_dchi;
                                }
                            }
                            catch (Exception loi)
                            {
                                MessageBox.Show(loi.Message);
                            }
                            break;
                        case "ten_kh":
                            try
                            {
                                // Same unit rule as the address case. Here the recipient names for
                                // customer m are loaded into dr_ten_nhan.
                                if (dv.ma_dvi == "631")
                                {
                                }
                                else
                                {
                                    b_dt_ten_nhan = null;
                                    b_dt_ten_nhan = dbsql.Fdt_LKE(m, "CPN_TEN_NHAN_LKE");
                                    dr_ten_nhan.DataSource = b_dt_ten_nhan;
                                }
                            }
                            catch (Exception loi)
                            {
                                MessageBox.Show(loi.Message);
                            }
                            break;
                        case "vung_sau":
                            ktra_bs(gr_lke, "vung_sau");
                            break;
                        case "cuoc_chinh":
                            // The base charge is computed only when the cell is empty or "0". A
                            // charge typed or computed earlier is not overwritten when the cell is
                            // entered again.
                            if (gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == ""
                              || gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "0")
                            {
                                cuoc_chinh1();
                            }
                            break;
                        case "cuoc_bs":
                            break;
                        case "tong_cuoc":
                            tong_cuoc1();
                            break;
                        case "ghi_chu":
                            // Totals are recomputed on ghi_chu only while dthu is unchecked.
                            if (!dthu.Checked)
                            {
                                tong_cuoc1();
                            }
                            break;
                        case "loai_bp":
                            ktra_lbp(gr_lke, "loai_bp");
                            break;
                        case "so_hieu":
                            // Holds the bill number as it was when the cell was entered, before
                            // any edit.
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
        /// Looks up a surcharge with CPN_HOI_PPNL from the row's customer, product, province and
        /// district and the sending province. The result is stored only when b_phu_phi is still 0,
        /// so a surcharge already set is kept. An empty result or an unparsable value leaves it at
        /// 0.
        /// </summary>
        private void P_HOI_PPNL()
        {
            Cthuvien.se.se_nsd dv = Cthuvien.se.Fse_KTRA();
            String h_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            String h_ten = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (dv.ma_dvi == "190")
            {
                h_ten = P_HOI_MA_kh(h_ten);
            }
            String h_quan = gr_lke.ActiveRow.Cells["huyen"].Text;
            String h_sp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            String tinh_g = tinh_gui.Text;

            Object[] args = { h_ten, h_sp, h_tinh, h_quan, tinh_g };
            DataTable dt = new DataTable();
            try
            {
                dt = dbsql.Fdt_LKE(args, "CPN_HOI_PPNL");
                if (b_phu_phi == 0)
                {
                    try
                    {
                        b_phu_phi = int.Parse(dt.Rows[0][0].ToString());
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception loi)
            {
                MessageBox.Show(loi.Message);
            }
        }

        /// <summary>
        /// Computes the active row's base charge. It gathers province, customer code, weight,
        /// product, district, rate table and a foreign-currency flag, calls P_CUOC_CHINH, writes
        /// the charge cells, and totals the row with tong_cuoc1 only on success.
        /// </summary>
        private void cuoc_chinh1()
        {
            Cthuvien.se.se_nsd dv = Cthuvien.se.Fse_KTRA();
            string a = gr_lke.ActiveRow.Cells["tinh"].Text;
            string b = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (dv.ma_dvi == "190")
            {
                b = P_HOI_MA_kh(b);
            }
            // Mask placeholders and group separators are stripped, so "1,250_" becomes "1250"
            // before the weight is passed on.
            string e = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            // For unit 210 the package details of this so_id can raise the weight. Rows already
            // cached in the shared session table b_dt_sk are used; otherwise, for ids above
            // 100000, they are fetched with CPN_SK_XEM.
            if (dv.ma_dvi == "210")
            {
                String b_act_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                Int32 b_tl = 0;
                DataTable b_dt_sk_act = null;
                int vt_ = -1;
                try
                {
                    vt_ = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_sk, "so_id", b_act_id);
                }
                catch
                {
                }

                if (vt_ >= 0)
                {
                    b_dt_sk_act = bang.Fdt_LOC(Cthuvien.se.b_dt_sk, "so_id", b_act_id);
                }
                else
                {
                    if (double.Parse(b_act_id) > 100000)
                    {
                        try
                        {
                            Object[] list = { b_act_id };
                            b_dt_sk_act = dbsql.Fdt_LKE(list, "CPN_SK_XEM");
                        }
                        catch
                        {
                        }
                    }
                }
                try
                {
                    // This id's rows in the shared cache are replaced by the current set. If that
                    // fails, the fetched table becomes the whole cache.
                    bang.P_BO_HANG(ref Cthuvien.se.b_dt_sk, "so_id", b_act_id);
                    bang.P_THEM_HANG(ref Cthuvien.se.b_dt_sk, b_dt_sk_act);
                }
                catch
                {
                    if (b_dt_sk_act != null)
                        Cthuvien.se.b_dt_sk = b_dt_sk_act.Copy();
                }
                try
                {
                    // The package weight is the sum of kluong times so_luong over this id's rows.
                    // For rows 3×2 and 5×1 that is 11, which replaces an entered weight of 10 but
                    // not one of 12.
                    for (int i = 0; i < Cthuvien.se.b_dt_sk.Rows.Count; i++)
                    {
                        if (Cthuvien.se.b_dt_sk.Rows[i]["so_id"].ToString() == b_act_id)
                        {
                            b_tl += int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["kluong"].ToString())
                                * int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["so_luong"].ToString());
                        }
                    }
                }
                catch
                {
                }
                if (b_tl > int.Parse(e))
                {
                    e = b_tl.ToString();
                }
            }
            // nt is 1 for USD, or whenever tn_qt reads "QT", regardless of currency.
            int nt;//1 tiền nước ngoài
            if (ma_nt.Text == "USD") nt = 1;
            else nt = 0;

            if (tn_qt.Text == "QT") nt = 1;
            string p = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            int d;
            try
            {
                // The district must convert to an integer. If not, the method stops before the
                // charge cell is cleared.
                d = chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string b_ma_bcuoc = "";
            #region BC
            // With chk_dtac checked, the rate table comes from the form's combo ("0" when nothing
            // is selected). Otherwise it comes from the row's own bang_cuoc.
            if (chk_dtac.Checked)
            {
                try
                {
                    b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    b_ma_bcuoc = "0";
                }
            }
            else
            {
                b_ma_bcuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
            }
            #endregion
            try
            {
                // When FQL_KTRA("khai_thac") returns "C" and b_so_id_ctu is "0", the rate table is
                // blanked. The block below then restores the row's own table if it is set.
                // Example: a row with "12" gets "12", while a row with "0" or "" ends up blank.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    if (b_so_id_ctu == "0")
                    {
                        b_ma_bcuoc = "";
                    }
                }
            }
            catch
            {
            }
            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0"
                & gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
            {
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    if (b_so_id_ctu == "0")
                    {
                        b_ma_bcuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
                    }
                }
            }
            // The charge is zeroed before the lookup, so every early return below leaves 0 instead
            // of the previous charge.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;

            string b_tinh_gui = tinh_gui.Text;
            int b_ngay_nh = chuyen.CNG_SO(ngay_nh.Text);

            try
            {
                DataTable dt = P_CUOC_CHINH(1, b, b_ma_bcuoc, p, e, a, d, nt, b_tinh_gui, b_ngay_nh);
                #region BAO COAS GS
                // The first grid row sets the form's currency from the result, defaulting to VND
                // when the result has none.
                if (gr_lke.ActiveRow.Index == 0)
                {
                    ma_nt.Text = dt.Rows[0]["ma_nt"].ToString();
                    if (ma_nt.Text == "") ma_nt.Text = "VND";
                }
                int r = 0;
                try
                {
                    r = gr_lke.ActiveCell.Row.Index;
                }
                catch
                {
                }
                // For the listed units, row 0 sets the currency, and any later row whose result
                // currency differs is rejected with its charge left at 0. USD results also switch
                // the money columns to decimal formats.
                if (dv.ma_dvi == "270" || dv.ma_dvi == "490" || dv.ma_dvi == "320"
                     || dv.ma_dvi == "680" || dv.ma_dvi == "681" || dv.ma_dvi == "682"
                    || dv.ma_dvi == "683" || dv.ma_dvi == "684" || dv.ma_dvi == "685"
                    || dv.ma_dvi == "686" || dv.ma_dvi == "687" || dv.ma_dvi == "688")
                {
                    if (r == 0)
                    {
                        ma_nt.Text = dt.Rows[0]["ma_nt"].ToString();
                    }
                    if (r > 0)
                    {
                        if (ma_nt.Text != dt.Rows[0]["ma_nt"].ToString())
                        {
                            MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi");
                            return;
                        }
                    }
                    if (dt.Rows[0]["ma_nt"].ToString() == "USD")
                    {
                        string g = "###.###.###";
                        if (dv.ma_dvi == "231") g = g + ".##";
                        else
                            g = g + ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = g;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = g;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = g;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = g;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = g;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = g;
                    }
                }
                #endregion
                // Unit 250 with one of those five customer codes, and company type b_kieu_cty 740
                // or 200, accept a zero charge. All others stop with a message when the first
                // result cell is "0".
                if (dv.ma_dvi == "250" && (b == "TTHY" || b == "TTCM" || b == "TTHCM" || b == "TTBG" || b == "TTBN"))
                {
                }
                else
                {
                    if (b_kieu_cty == "740" || b_kieu_cty == "200")
                    {
                    }
                    else
                        if (dt.Rows[0][0].ToString() == "0")
                        {
                            MessageBox.Show("Lỗi: chưa khai cước");
                            return;
                        }
                }
                // Result columns map as follows: 0 is the base charge, 1 goes to cuoc_phat, 4 goes
                // to cuoc_hx, and 2 is the surcharge kept in b_phu_phi. bang_cuoc records the rate
                // table actually used.
                gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();
                gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_ma_bcuoc;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
                gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();

                b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
            }
            catch (System.Data.SqlClient.SqlException loi)
            {
                MessageBox.Show("loi: " + loi.Message);
                return;
            }
            catch (System.Exception loi)
            {
                MessageBox.Show("loi: " + loi.Message);
                return;
            }
            tong_cuoc1();

        }

        /// <summary>
        /// Row-index variant of cuoc_chinh1, used where the active row is not the target. Unlike
        /// it, there is no unit-190 code mapping and no unit-210 package weight, nt ignores tn_qt,
        /// and there is no currency check. It totals with tong_cuoc_dong.
        /// </summary>
        private void cuoc_chinh_dong(int b_dong)
        {
            string a = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            string b = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            string e = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            int nt;//1 tiền nước ngoài
            if (ma_nt.Text == "USD") nt = 1;
            else nt = 0;
            string p = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;

            int d;
            try
            {
                d = chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string b_ma_bcuoc = "";
            #region BC
            if (chk_dtac.Checked)
            {
                try
                {
                    b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    b_ma_bcuoc = "0";
                }
            }
            else
            {
                b_ma_bcuoc = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString();
            }
            #endregion
            try
            {
                // Here a "C" result blanks the rate table regardless of b_so_id_ctu, and the row's
                // own bang_cuoc is not restored afterwards.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    b_ma_bcuoc = "";
                }
            }
            catch
            {
            }
            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;

            string b_tinh_gui = tinh_gui.Text;
            int b_ngay_nh = chuyen.CNG_SO(ngay_nh.Text);

            Cthuvien.se.se_nsd dv = Cthuvien.se.Fse_KTRA();
            try
            {
                DataTable dt = P_CUOC_CHINH(1, b, b_ma_bcuoc, p, e, a, d, nt, b_tinh_gui, b_ngay_nh);

                if (dv.ma_dvi == "250" && (b == "TTHY" || b == "TTCM" || b == "TTHCM" || b == "TTBG" || b == "TTBN"))
                {
                }
                else
                {
                    // Zero-charge exemptions here go by unit code (520, 740, 741, 743, 641, 320)
                    // rather than by b_kieu_cty as in cuoc_chinh1.
                    if (dv.ma_dvi == "520" || dv.ma_dvi == "740" || dv.ma_dvi == "741"
                    || dv.ma_dvi == "743" || dv.ma_dvi == "641" || dv.ma_dvi == "320")
                    {
                    }
                    else
                        if (dt.Rows[0][0].ToString() == "0")
                        {
                            MessageBox.Show("Lỗi: chưa khai cước");
                            return;
                        }
                }
                gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();
                gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = b_ma_bcuoc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
                gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();

                b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
            }
            catch (System.Data.SqlClient.SqlException loi)
            {
                MessageBox.Show("loi: " + loi.Message);
                return;
            }
            catch (System.Exception loi)
            {
                MessageBox.Show("loi: " + loi.Message);
                return;
            }
            tong_cuoc_dong(b_dong);
        }

        /// <summary>
        /// Maps a short name to the customer code through the session table b_dt_ma_kh. Nothing
        /// here catches a failed row lookup, so any error reaches the caller.
        /// </summary>
        private string P_HOI_MA_kh(String b_ten_tat)
        {
            return Cthuvien.se.b_dt_ma_kh.Rows[Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ten_tat", b_ten_tat)]["ma"].ToString();
        }
    }
}
