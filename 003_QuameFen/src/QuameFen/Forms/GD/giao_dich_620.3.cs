/*
 * Handles the shipment grid's keys and cell activation, and prices the main charge of a row.
 * Function keys on certain columns open lookup forms, Enter runs a column-specific check or moves
 * on, and the arrow keys move between rows and cells. Enter also sets b_enter, and only after that
 * does AfterCellActivate react to the new cell, for example by pricing it, changing masks or
 * loading dropdowns. Pricing reads the row's customer, item type, weight, province, district,
 * currency and rate table. It calls P_CUOC_CHINH, writes the main charge, delivery charge, cuoc_hx
 * and surcharge back, and then recomputes the totals.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Cthuvien;
using transporter;
using QuameFen.Forms.GD;
using QuameFen.Class;
using QuameFen.Class.SQL;
using DevComponents.DotNetBar;
using transporter.Reports.CTu.khai_thac;
//-------------------------------------------
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_620 : Cthuvien.fnhap
    {
        /// <summary>
        /// Runs each KeyDown branch in order rather than as else-if, so one key can match more than
        /// one branch. Any exception from a branch is shown in a message box instead of reaching
        /// the grid.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            // Later branches compare the ma_dvi of the object returned by se.Fse_KTRA with fixed
            // unit codes to switch behaviour per unit.
            se.se_nsd b_nsd;
            b_nsd = se.Fse_KTRA();
            try
            {
                // Stays empty if reading the active cell's column throws, so none of the
                // column-specific branches below can match.
                string ten_cot = "";
                try
                {
                    ten_cot = gr_lke.ActiveCell.Column.Key;
                }
                catch
                {
                }
                if (e.KeyCode == Keys.F2 && ten_cot == "vung_sau")      //mã vùng sau(vùng phát)
                {
                    string b_ma_kh = this.gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (b_nsd.ma_dvi == "190")
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                }
                // F1 on vung_sau opens frm_dvgt with the active row's number, customer, weight,
                // main charge, province and district, plus the form-level rate table, entry date
                // and sending province.
                if (e.KeyCode == Keys.F1 && ten_cot == "vung_sau")      //mã vùng sau(vùng phát)
                {
                    string b_ma_kh = this.gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (b_nsd.ma_dvi == "190")
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    string b_so_hieu = this.gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
                    // Records the shipment number being worked on in a field, alongside the form
                    // that is opened for it.
                    b_act_so_hieu = b_so_hieu;
                    string c_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
                    // The entry date is passed as the number CNG_SO produces from the date box
                    // text, converted to a string.
                    string b_ngay_nh = chuyen.CNG_SO(ngay_nh.Text).ToString();
                    string b_kluong = this.gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                    string b_cuoc_chinh = this.gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                    string b_ma_dvi = b_nsd.ma_dvi;
                    string b_ten_tinh = this.gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                    string b_ten_huyen = this.gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                    string b_dchi_gui = tinh_gui.Text;
                    // When Ff_MO returns a form, that form is shown as it is and the row values
                    // above are not passed to it; they only reach a newly constructed frm_dvgt.
                    transporter.Forms.GD.frm_dvgt frm = (transporter.Forms.GD.frm_dvgt)Cthuvien.form2.Ff_MO("frm_dvgt");
                    if (frm == null)
                        frm = new transporter.Forms.GD.frm_dvgt(b_so_hieu, b_ma_kh, c_ma_bcuoc, b_kluong, b_ma_dvi, b_ten_tinh, b_ten_huyen, b_cuoc_chinh, b_ma_vung, b_ngay_nh, this.b_ma_dv, b_dchi_gui);
                    frm.Owner = this;
                    frm.Show();
                    frm.Activate();

                }
                // F1 on ma_kh opens the customer lookup, owned by this form, reusing the instance
                // Ff_MO returns when it returns one.
                if (e.KeyCode == Keys.F1 && ten_cot == "ma_kh")
                {
                    BP_MA_CN_KH frm = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                    if (frm == null)
                        frm = new BP_MA_CN_KH();
                    frm.Owner = this;
                    frm.Show();
                    frm.Activate();
                }
                if (e.KeyCode == Keys.F1 && ten_cot == "ma_kh")
                {
                    BP_MA_CN_KH frm = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                    if (frm == null)
                        frm = new BP_MA_CN_KH();
                    frm.Owner = this;
                    frm.Show();
                    frm.Activate();
                }
                // F1 on tinh opens the province lookup in the same way.
                if (e.KeyCode == Keys.F1 && ten_cot == "tinh")
                {
                    BP_ma_tinh frm = (BP_ma_tinh)Cthuvien.form2.Ff_MO("BP_ma_tinh");
                    if (frm == null)
                        frm = new BP_ma_tinh();
                    frm.Owner = this;
                    frm.Show();
                    frm.Activate();
                }
                // F1 or F2 on kluong opens frm_sk for the row's so_id; the piece list kept in
                // se.b_dt_sk is what cuoc_chinh1 later sums for unit 210.
                if (e.KeyCode == Keys.F1 && ten_cot == "kluong")
                {
                    string b_so_id = this.gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk frm = (frm_sk)form2.Ff_MO("frm_sk");
                    if (frm == null)
                        frm = new frm_sk(b_so_id);
                    frm.Owner = this;
                    frm.Show();
                    frm.Activate();
                }
                if (e.KeyCode == Keys.F2 && ten_cot == "kluong")
                {
                    string b_so_id = this.gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk frm = (frm_sk)form2.Ff_MO("frm_sk");
                    if (frm == null)
                        frm = new frm_sk(b_so_id);
                    frm.Owner = this;
                    frm.Show();
                    frm.Activate();
                }
                // Enter validates the current cell through the ktra_ method for its column; those
                // methods receive the grid and the column key.
                if (e.KeyCode == Keys.Return)
                {
                    // AfterCellActivate only runs its per-column actions while this flag is set,
                    // so cells reached by the mouse are not priced or reformatted by it.
                    b_enter = true;
                    switch (ten_cot)
                    {
                        case "bill_dtac":
                            {
                                ktra_bill_dtac(gr_lke, "loai_bp");
                                break;
                            }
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
                        // Totals are recomputed before leaving cuoc_chinh, so a typed main charge
                        // is reflected in the row totals immediately.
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

                        // Columns without their own check just advance; ng_phat is treated as the
                        // last entry cell and goes through xuong_dong instead.
                        default:
                            if (ten_cot == "ng_phat")
                            {
                                xuong_dong(gr_lke);
                            }
                            else
                                next_cell(gr_lke, b_so_cot);
                            break;
                    }
                }
                // Up and Down move to the same column on the neighbouring row and reopen edit
                // mode, clamped at both ends.
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    // For units 640, 641 and 642 the handler returns here and does nothing more
                    // for this key.
                    if (b_nsd.ma_dvi == "640" || b_nsd.ma_dvi == "641" ||
                        b_nsd.ma_dvi == "642")
                        return;

                    // Example: with 5 rows the limit is 4; Down on row 4 stays on 4, and Up on row
                    // 0 stays on 0.
                    int b_dong = this.gr_lke.ActiveRow.Index;
                    int gioi_han = this.gr_lke.Rows.Count - 1;
                    if (e.KeyCode == Keys.Down)
                    {
                        if (b_dong < gioi_han)
                            b_dong++;
                    }
                    else
                    {
                        if (b_dong > 0)
                            b_dong--;
                    }
                    // In pt_tt the row index is computed but no cell is activated, so the grid
                    // does not move focus from here.
                    if (ten_cot != "pt_tt")
                    {
                        gr_lke.Rows[b_dong].Cells[ten_cot].Activate();
                        gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                    }
                }
                // Right always advances through next_cell; Left steps back through prev_cell,
                // except in kluong_qd, where it only leaves edit mode.
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    if (e.KeyCode == Keys.Right)
                        next_cell(gr_lke, b_so_cot);
                    else
                    {
                        if (ten_cot == "kluong_qd")
                            gr_lke.PerformAction(UltraGridAction.ExitEditMode);
                        else
                            prev_cell(gr_lke, b_so_cot);
                    }
                }

                // This second F1 switch runs after the owned lookups above have been shown and
                // opens the same lookup again, this time without setting Owner.
                if (e.KeyCode == Keys.F1)
                {

                    switch (ten_cot)
                    {
                        case "ma_kh":
                            BP_MA_CN_KH frm1 = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                            if (frm1 == null)
                                frm1 = new BP_MA_CN_KH();
                            frm1.Show();
                            frm1.Activate();
                            break;
                        case "tinh":
                            BP_ma_tinh frm2 = (BP_ma_tinh)Cthuvien.form2.Ff_MO("BP_ma_tinh");
                            if (frm2 == null)
                                frm2 = new BP_ma_tinh();
                            frm2.Show();
                            frm2.Activate();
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
        /// Reacts to the newly activated cell. The per-column actions run only when b_enter was set
        /// by an Enter key press, and any exception inside them is discarded.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            se.se_nsd b_nsd;
            b_nsd = se.Fse_KTRA();
            string ten_cot = gr_lke.ActiveCell.Column.Key;
            string cot_ma_kh = this.gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            // For unit 210 an empty customer cell is filled with b_ma_kh_spx, and that value is
            // then used for the address and recipient lookups below.
            if (b_nsd.ma_dvi == "210" && cot_ma_kh == "")
            {
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
                cot_ma_kh = b_ma_kh_spx;
            }
            if (this.gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != "")
            {
                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }
            if (b_enter)
            {
                try
                {
                    switch (ten_cot)
                    {
                        // dr_den becomes the tinh dropdown for non-VND currency; when tn_qt is
                        // visible its text decides instead, with QT giving the dropdown and
                        // anything else a free-text cell.
                        case "tinh":
                            if (ma_nt.Text != "VND")
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
                            else
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;

                            if (tn_qt.Visible)
                            {
                                if (tn_qt.Text == "QT")
                                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
                                else
                                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                            }
                            break;
                        case "kluong":
                            // In USD all six money columns get four decimals, or two for unit 231:
                            // "###.###.###.####" versus "###.###.###.##".
                            if (ma_nt.Text == "USD")
                            {
                                string b_Format = "###.###.###";
                                if (b_nsd.ma_dvi == "231")
                                    b_Format += ".##";
                                else
                                    b_Format += ".####";

                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_Format;
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_Format;
                                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_Format;
                                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_Format;
                                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_Format;
                                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_Format;
                            }
                            //khoi luong
                            try
                            {
                                // The weight mask starts as whole numbers; decimals are added from
                                // the so_tp of the item type's row in b_dt_sp, found by the row's
                                // loai_bp.
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";
                                int dong = bang.Fi_TIM_ROW(b_dt_sp, "ma", this.gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                int so_tp = int.Parse(b_dt_sp.Rows[dong]["so_tp"].ToString());
                                string thap_phan = "";
                                if (dong >= 0)
                                {
                                    // Example: so_tp 2 gives ".nn", so the mask becomes
                                    // "nnn,nnn,nnn.nn"; values outside 1 to 6 add no decimals.
                                    // Errors leave the whole-number mask in place.
                                    if (so_tp == 1)
                                        thap_phan = ".n";
                                    if (so_tp == 2)
                                        thap_phan = ".nn";
                                    if (so_tp == 3)
                                        thap_phan = ".nnn";
                                    if (so_tp == 4)
                                        thap_phan = ".nnnn";
                                    if (so_tp == 5)
                                        thap_phan = ".nnnnn";
                                    if (so_tp == 6)
                                        thap_phan = ".nnnnnn";
                                }
                                bang.Fi_TIM_ROW(b_dt_sp, "ma", this.gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn" + thap_phan;
                            }
                            catch
                            {
                            }
                            break;
                        // Entering dchi appends a column header text to ten_huyen and loads the
                        // customer's saved addresses into dr_dchi_ct through CPN_DCHI_KH_LKE.
                        case "dchi":
                            ten_huyen.Text += "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                            try
                            {
                                // This return leaves the whole handler, so unit 631 gets neither
                                // the address list nor any later step.
                                if (b_nsd.ma_dvi == "631")
                                    return;
                                b_dt_dchi = null;
                                b_dt_ten_nhan = null;
                                b_dt_dchi = dbsql.Fdt_LKE(cot_ma_kh, "CPN_DCHI_KH_LKE");

                                dr_dchi_ct.DataSource = b_dt_dchi;
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                            break;
                        // Entering ten_kh loads the customer's saved recipient names into
                        // dr_ten_nhan through CPN_TEN_NHAN_LKE, with the same unit 631 exit.
                        case "ten_kh":
                            try
                            {
                                if (b_nsd.ma_dvi == "631")
                                    return;
                                b_dt_ten_nhan = null;
                                b_dt_ten_nhan = dbsql.Fdt_LKE(cot_ma_kh, "CPN_TEN_NHAN_LKE");

                                dr_ten_nhan.DataSource = b_dt_ten_nhan;

                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                            break;
                        case "vung_sau":

                            ktra_bs(gr_lke, "vung_sau");
                            break;
                        // The main charge is priced automatically only when the cell is empty or
                        // "0", so a charge typed or priced earlier is kept.
                        case "cuoc_chinh":
                            if (this.gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString()==""
                                 || this.gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString()=="0")
                                cuoc_chinh1();


                            break;
                        case "cuoc_bs":
                            if (!cuoc_chinh.Checked)
                                return;
                            break;
                        case "tong_cuoc":
                            tong_cuoc1();
                            break;
                        // Reaching ghi_chu refreshes the totals unless the dthu checkbox is
                        // checked.
                        case "ghi_chu":
                            if (!dthu.Checked)
                                tong_cuoc1();
                            break;
                        case "loai_bp":
                            ktra_lbp(gr_lke, "loai_bp");
                            break;
                        // Keeps the shipment number as it was when the cell was entered, for
                        // comparison after it is edited.
                        case "so_hieu":
                            b_so_hieu_cu = this.gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // The exception is converted to text and dropped, so failures here show
                    // nothing to the user.
                    ex.ToString();
                }
            }
        }


        //------------------------
        private void P_HOI_PPNL()
        {
            // Asks CPN_HOI_PPNL for the surcharge of the active row. It passes customer, item
            // type, province, district and sending province in that order, mapping the customer's
            // short name to its code for unit 190 first.
            se.se_nsd b_nsd;
            b_nsd = se.Fse_KTRA();
            string b_ten_tinh = this.gr_lke.ActiveRow.Cells["tinh"].Text;
            string b_ma_kh = this.gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (b_nsd.ma_dvi == "190")
                b_ma_kh = P_HOI_MA_kh(b_ma_kh);
            string b_ten_huyen = this.gr_lke.ActiveRow.Cells["huyen"].Text;
            string b_loai_bp = this.gr_lke.ActiveRow.Cells["loai_bp"].Text;
            string b_dc_gui = tinh_gui.Text;
            object[] mang ={
                b_ma_kh,b_loai_bp,b_ten_tinh,b_ten_huyen, b_dc_gui
                        };
            DataTable dt = new DataTable();
            try
            {
                dt = dbsql.Fdt_LKE(mang, "CPN_HOI_PPNL");
                // The query result is only taken while b_phu_phi is still 0, so an existing
                // surcharge is never replaced here.
                if (b_phu_phi == 0)
                {
                    try
                    {
                        // Reads the first cell of the first row as an integer; an empty result or
                        // non-integer text leaves b_phu_phi at 0.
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


        //------------------------------------------
        private void cuoc_chinh1()
        {
            // Prices the main charge of the active row and then recomputes its totals through
            // tong_cuoc1. On any error or failed check it returns with cuoc_chinh left at 0.
            se.se_nsd b_nsd;
            b_nsd = se.Fse_KTRA();
            string b_ten_tinh = this.gr_lke.ActiveRow.Cells["tinh"].Text;
            string b_ma_kh = this.gr_lke.ActiveRow.Cells["ma_kh"].Text;
            // For unit 190 the ma_kh cell holds a short name that P_HOI_MA_kh turns into the
            // customer code.
            if (b_nsd.ma_dvi == "190")
                b_ma_kh = P_HOI_MA_kh(b_ma_kh);

            // Strips mask placeholders and thousands separators, for example "1,250__" becomes
            // "1250".
            string b_kluong = this.gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            // For unit 210 the weight can be raised to the summed weight of the shipment's pieces,
            // taken from se.b_dt_sk or, failing that, from the database.
            if (b_nsd.ma_dvi == "210")
            {
                string so_id = this.gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                int tong_kluong = 0;
                DataTable dt1 = null;
                int tt = -1;
                try
                {
                    // tt stays -1 if the lookup throws, which then falls through to the database
                    // branch.
                    tt = bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", so_id);
                }
                catch { }

                if (tt >= 0)
                {
                    dt1 = bang.Fdt_LOC(se.b_dt_sk, "so_id", so_id);
                }
                else
                {
                    // Only so_id values above 100000 are looked up with CPN_SK_XEM; smaller ones
                    // leave dt1 null.
                    if (double.Parse(so_id) > 100000)
                    {
                        try
                        {
                            object[] mang ={
                                so_id};
                            dt1 = dbsql.Fdt_LKE(mang, "CPN_SK_XEM");
                        }
                        catch { }

                    }
                }
                try
                {
                    // Replaces this shipment's rows in se.b_dt_sk with dt1; if that throws and dt1
                    // was loaded, the whole shared table becomes a copy of dt1.
                    bang.P_BO_HANG(ref se.b_dt_sk, "so_id", so_id);
                    bang.P_THEM_HANG(ref se.b_dt_sk, dt1);
                }
                catch
                {
                    if (dt1 != null)
                    {
                        se.b_dt_sk = dt1.Copy();
                    }


                }




                try
                {

                    // Example: pieces of weight 3 × quantity 4 and 2 × quantity 5 sum to 22; a
                    // non-integer value stops the summing and keeps the partial sum.
                    for (int r = 0; r < se.b_dt_sk.Rows.Count; r++)
                    {
                        if (se.b_dt_sk.Rows[r]["so_id"].ToString() == so_id)
                        {
                            tong_kluong = tong_kluong + int.Parse(se.b_dt_sk.Rows[r]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[r]["so_luong"].ToString());
                        }

                    }
                }
                catch
                {
                }
                // Example: a typed weight of 20 with a piece sum of 22 prices 22; a piece sum of
                // 18 keeps 20.
                if (tong_kluong > int.Parse(b_kluong))
                    b_kluong = tong_kluong.ToString();
            }
            // b_tinh_ngoai is 1 for USD or when tn_qt reads QT, otherwise 0.
            int b_tinh_ngoai;
            if (ma_nt.Text == "USD")
                b_tinh_ngoai = 1;
            else
                b_tinh_ngoai = 0;
            if (tn_qt.Text == "QT")
                b_tinh_ngoai = 1;

            string b_loai_bp = this.gr_lke.ActiveRow.Cells["loai_bp"].Text;
            int b_huyen;
            try
            {
                // A district that OBJ_I cannot convert stops pricing with an error message before
                // anything is changed.
                b_huyen = chuyen.OBJ_I(this.gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string c_ma_bcuoc = "";
            // With chk_dtac checked the rate table comes from the ma_bcuoc combo, or "0" when
            // reading its selected value throws; otherwise it comes from the row's bang_cuoc cell.
            if (chk_dtac.Checked)
            {
                try
                {
                    c_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    c_ma_bcuoc = "0";
                }
            }
            else
            {
                c_ma_bcuoc = this.gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
            }
            try
            {
                // When FQL_KTRA("khai_thac") returns "C" and b_so_id_ctu is "0", the rate table is
                // cleared.
                if (lenh.FQL_KTRA("khai_thac") == "C" && this.b_so_id_ctu == "0")
                {
                    c_ma_bcuoc = "";
                }
            }
            catch { }
            // A row that already carries a rate table other than "" or "0" keeps it even after
            // that clearing.
            if (this.gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & this.gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
            {
                if (lenh.FQL_KTRA("khai_thac") == "C" && this.b_so_id_ctu == "0")
                {
                    c_ma_bcuoc = this.gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
                }
            }

            // Zeroing the charge first means every early return below leaves the row with a charge
            // of 0 rather than a stale one.
            this.gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;
            string b_dchi_gui = tinh_gui.Text;
            int b_ngay_nh = chuyen.CNG_SO(ngay_nh.Text);
            
            try
            {
                // Result columns used: 0 is the main charge, 1 the delivery charge, 2 the
                // surcharge, 4 cuoc_hx, plus ma_nt for the currency.
                DataTable dt = P_CUOC_CHINH(1, b_ma_kh, c_ma_bcuoc, b_loai_bp, b_kluong, b_ten_tinh, b_huyen, b_tinh_ngoai, b_dchi_gui, b_ngay_nh);

                // The first grid row sets the form currency from the result, falling back to VND
                // when it is empty.
                if (gr_lke.ActiveRow.Index == 0)
                {
                    ma_nt.Text = dt.Rows[0]["ma_nt"].ToString();
                    if (ma_nt.Text == "") ma_nt.Text = "VND";
                }
                int b_row = 0;
                try
                {
                    b_row = gr_lke.ActiveCell.Row.Index;
                }
                catch
                {
                }

                // For the listed units later rows must match the first row's currency; a mismatch
                // stops with the charge still 0, and USD also sets the money column formats.
                if (b_nsd.ma_dvi == "270" || b_nsd.ma_dvi == "490" ||
                    b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "680" ||
                    b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" ||
                    b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" ||
                    b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "686" ||
                    b_nsd.ma_dvi == "687" || b_nsd.ma_dvi == "688")
                {
                    if (b_row == 0)
                    {
                        ma_nt.Text = dt.Rows[0]["ma_nt"].ToString();
                    }
                    if (b_row > 0)
                    {
                        if (ma_nt.Text != dt.Rows[0]["ma_nt"].ToString())
                        {
                            MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi");
                            return;
                        }
                    }
                    if (dt.Rows[0]["ma_nt"].ToString() == "USD")
                    {
                        string b_Format = "###.###.###";
                        if (b_nsd.ma_dvi == "231")
                            b_Format += ".##";
                        else
                            b_Format += ".####";

                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_Format;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_Format;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_Format;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_Format;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_Format;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_Format;
                    }

                }

                // A zero charge is an error except for unit 250 with the listed customer codes, or
                // when b_kieu_cty is 740 or 200.
                if (!(b_nsd.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN")))
                {
                    if (b_kieu_cty != "740" && b_kieu_cty != "200")
                    {
                        if (dt.Rows[0][0].ToString() == "0")
                        {
                            MessageBox.Show("Lỗi: chưa khai cước");
                            return;

                        }
                    }
                }
                // The rate table actually used is written back to bang_cuoc, so later pricing of
                // this row reuses it.
                this.gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();
                this.gr_lke.ActiveRow.Cells["bang_cuoc"].Value = c_ma_bcuoc;
                this.gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
                this.gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
            }
            catch (SqlException ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                return;

            }
            // Totals are only recomputed after a successful pricing, since every failure path
            // returns before this call.
            tong_cuoc1();

        }
        
        /// <summary>
        /// Prices the main charge of row b_dong and finishes with tong_cuoc_dong. Unlike
        /// cuoc_chinh1 it does no customer short-name mapping, ignores tn_qt, skips piece weights,
        /// and does not check currency.
        /// </summary>
        private void cuoc_chinh_dong(int b_dong)
        {
            string b_ten_tinh = this.gr_lke.Rows[b_dong].Cells["tinh"].Text;
            string b_ma_kh = this.gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            string b_kluong = this.gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            int b_tinh_ngoai;
            if (ma_nt.Text == "USD") b_tinh_ngoai = 1; else b_tinh_ngoai = 0;
            string b_loai_bp = this.gr_lke.Rows[b_dong].Cells["loai_bp"].Text;
            int b_huyen;
            try
            {
                b_huyen = chuyen.OBJ_I(this.gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string c_ma_bcuoc = "";
            // The rate table is chosen as in cuoc_chinh1, but here a "C" result from
            // FQL_KTRA("khai_thac") always clears it, whatever b_so_id_ctu or the row holds.
            if (chk_dtac.Checked)
            {
                try
                {
                    c_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    c_ma_bcuoc = "0";
                }
            }
            else
            {
                c_ma_bcuoc = this.gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString();
            }
            try
            {
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    c_ma_bcuoc = "";
                }
            }
            catch { }

            // As in cuoc_chinh1, the charge stays 0 if pricing fails or is rejected below.
            this.gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;
            string b_dchi_gui = tinh_gui.Text;
            int b_ngay_nh = chuyen.CNG_SO(ngay_nh.Text);
            se.se_nsd b_nsd = se.Fse_KTRA();
            try
            {
                DataTable dt = P_CUOC_CHINH(1, b_ma_kh, c_ma_bcuoc, b_loai_bp, b_kluong, b_ten_tinh, b_huyen, b_tinh_ngoai, b_dchi_gui, b_ngay_nh);

                // The zero-charge error is skipped for unit 250 with the listed customers and for
                // units 520, 740, 741, 743, 641 and 320.
                if (!(b_nsd.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN")))
                {
                    if (b_nsd.ma_dvi == "520" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "743" ||
                         b_nsd.ma_dvi == "641" || b_nsd.ma_dvi == "320") { }
                    else
                    {
                        if (dt.Rows[0][0].ToString() == "0")
                        {
                            MessageBox.Show("Lỗi: chưa khai cước");
                            return;

                        }
                    }
                }
                // Writes the same result columns as cuoc_chinh1 into row b_dong; b_phu_phi is
                // form-wide, so it holds the last priced row's surcharge.
                this.gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();
                this.gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = c_ma_bcuoc;
                this.gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
                this.gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
            }
            catch (SqlException ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                return;
            }
            tong_cuoc_dong(b_dong);
        }

        //
        private string P_HOI_MA_kh(string b_ten_tat)
        {
            // Finds the row of se.b_dt_ma_kh whose ten_tat equals the given text and returns its
            // ma value as the customer code.
            return se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ten_tat", b_ten_tat)]["ma"].ToString();

        }

    }
}
