/*
 * Handles keyboard input and cell activation in the gr_lke grid of giao_dich_raldavex, and
 * computes the main charge for a grid row. gr_lke_KeyDown reads the active column key and does one
 * of three things: it opens helper forms on F1/F2, it sends Enter to per-column check methods, or
 * it moves the active cell on arrow keys. Enter also sets b_enter, which gr_lke_AfterCellActivate
 * reads before running its own per-column step. That step can swap value lists, formats and masks,
 * reload drop-down data, or call cuoc_chinh1. cuoc_chinh1 and cuoc_chinh_dong gather row and
 * header values, call P_CUOC_CHINH, write the results back into the row, and then total it. State
 * shared across these steps includes b_phu_phi, b_so_hieu_cu, b_act_so_hieu and the cached table
 * se.b_dt_sk.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Runtime.Remoting;
using System.Windows.Forms;
using QuameFen.BaoPhat;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Microsoft.CSharp;
using transporter.Forms.GD;
using transporter.Forms.GD._1_giao_nhan;
using Control = System.Windows.Forms.Control;
using DataTable = System.Data.DataTable;
using Form = System.Windows.Forms.Form;
using MessageBox = System.Windows.Forms.MessageBox;
using OleDbCommand = System.Data.OleDb.OleDbCommand;
using Padding = System.Windows.Forms.Padding;
using Screen = System.Windows.Forms.Screen;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_raldavex : fnhap
    {
        /// <summary>
        /// Every key test below is a separate if, not else-if, so one key press is checked against
        /// all of them and can match more than one block. An exception in any branch is caught at
        /// the end and shown in a message box.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            se.se_nsd sys = se.Fse_KTRA();
            try
            {
                var c_c_ten = "";
                // If no cell is active, reading the column key throws and the empty catch leaves
                // c_c_ten as "", so none of the column-specific branches match.
                try
                {
                    c_c_ten = gr_lke.ActiveCell.Column.Key;
                }
                catch
                {
                }

                if (e.KeyCode == Keys.F2 && c_c_ten == "vung_sau")
                {
                    string b_dt_ma_kh_bs = "";
                    b_dt_ma_kh_bs = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    // For unit 190 the code treats the ma_kh cell text as a ten_tat value and maps
                    // it back to the customer ma through P_HOI_MA_kh.
                    if (sys.ma_dvi == "190")
                    {
                        b_dt_ma_kh_bs = P_HOI_MA_kh(b_dt_ma_kh_bs);
                    }
                }

                // F1 in vung_sau collects the row's so_hieu, customer, weight, main charge,
                // province and district, plus the header's price table, date and sending province,
                // and hands them to frm_dvgt.
                if (e.KeyCode == Keys.F1 && c_c_ten == "vung_sau")
                {
                    string b_ma_kh =gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (sys.ma_dvi == "190")
                    {
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    }
                    var b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
                    // The so_hieu is also kept in the field b_act_so_hieu, so it stays available
                    // after this handler returns.
                    b_act_so_hieu = b_so_hieu;
                    var b_bang_cuoc_qc = ma_bcuoc.SelectedValue.ToString();
                    var b_ngay = chuyen.CNG_SO(ngay_nh.Text).ToString();
                    var b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                    var b_cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                    var b_ma_dvi = sys.ma_dvi;
                    var b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                    var b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                    var b_tinh_gui = tinh_gui.Text;

                    // form2.Ff_MO is asked for an open form by name and the result is cast with
                    // as. Only when that yields null is a new frm_dvgt built with these values. A
                    // form that is returned is shown as it is, without receiving the new values.
                    var fo_1 = form2.Ff_MO("frm_dvgt") as frm_dvgt;
                    if (fo_1 == null)
                        fo_1 = new frm_dvgt(b_so_hieu, b_ma_kh, b_bang_cuoc_qc, b_kluong, b_ma_dvi, b_tinh, b_huyen,
                            b_cuoc_chinh, b_ma_vung,
                            b_ngay, b_ma_dv, b_tinh_gui);
                    // Setting Owner ties the helper window to this form, so WinForms keeps it
                    // above this form and minimizes or closes it together with this form.
                    fo_1.Owner = this;
                    fo_1.Show();
                    fo_1.Activate();
                }

                // F1 in ma_kh opens the BP_MA_CN_KH form, reusing an open one if Ff_MO returns it.
                if (e.KeyCode == Keys.F1 && c_c_ten == "ma_kh")
                {
                    var fo_1 = form2.Ff_MO("BP_MA_CN_KH") as BP_MA_CN_KH;
                    if (fo_1 == null)
                        fo_1 = new BP_MA_CN_KH();
                    fo_1.Owner = this;
                    fo_1.Show();
                    fo_1.Activate();
                }

                if (e.KeyCode == Keys.F1 && c_c_ten == "ma_kh")
                {
                    var fo_1 = form2.Ff_MO("BP_MA_CN_KH") as BP_MA_CN_KH;
                    if (fo_1 == null)
                        fo_1 = new BP_MA_CN_KH();
                    fo_1.Owner = this;
                    fo_1.Show();
                    fo_1.Activate();
                }

                // F1 in tinh opens BP_ma_tinh the same way.
                if (e.KeyCode == Keys.F1 && c_c_ten == "tinh")
                {
                    var fo_2 = form2.Ff_MO("BP_ma_tinh") as BP_ma_tinh;
                    if (fo_2 == null)
                        fo_2 = new BP_ma_tinh();
                    fo_2.Owner = this;
                    fo_2.Show();
                    fo_2.Activate();
                }

                // In kluong, F1 and F2 do the same thing: they open frm_sk for the row's so_id. As
                // above, the so_id is passed only when a new form is constructed.
                if (e.KeyCode == Keys.F1 && c_c_ten == "kluong")
                {
                    var b_so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    var fo_1 = form2.Ff_MO("frm_sk") as frm_sk;
                    if (fo_1 == null)
                        fo_1 = new frm_sk(b_so_id);
                    fo_1.Owner = this;
                    fo_1.Show();
                    fo_1.Activate();
                }

                if (e.KeyCode == Keys.F2 && c_c_ten == "kluong")
                {
                    var b_so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    var fo_1 = form2.Ff_MO("frm_sk") as frm_sk;
                    if (fo_1 == null)
                        fo_1 = new frm_sk(b_so_id);
                    fo_1.Owner = this;
                    fo_1.Show();
                    fo_1.Activate();
                }

                // Enter dispatches by column. Most columns go to a ktra_ method that receives the
                // grid and a column key. phong and huyen only move to the next cell, and any
                // column without a case falls to the default branch.
                if (e.KeyCode == Keys.Enter)
                {
                    // b_enter is set before the dispatch, so any cell activation the check methods
                    // cause also runs the column switch in gr_lke_AfterCellActivate.
                    b_enter = true;

                    switch (c_c_ten)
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
                            // The total is recalculated before focus leaves cuoc_chinh, so it
                            // reflects the main charge just typed.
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
                            // ng_phat has no case label of its own. It is caught here and goes to
                            // xuong_dong instead of next_cell.
                            if (c_c_ten == "ng_phat")
                                xuong_dong(gr_lke);
                            else
                                next_cell(gr_lke, b_so_cot);
                            break;
                    }
                }

                // Up and Down keep the same column and clamp the target row to the range 0 to
                // Rows.Count-1. With 5 rows, Down on index 4 stays on 4, and Up on index 0 stays
                // on 0.
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    var b_dong = gr_lke.ActiveRow.Index;
                    var b_so_dong = gr_lke.Rows.Count - 1;
                    if (e.KeyCode == Keys.Down)
                    {
                        if (b_dong < b_so_dong)
                            b_dong += 1;
                    }
                    else
                    {
                        if (b_dong > 0)
                            b_dong -= 1;
                    }

                    // In the pt_tt column this handler does not move the active cell itself.
                    if (c_c_ten != "pt_tt")
                    {
                        // The cell in the target row is activated and then edit mode is exited, so
                        // the cursor lands on it without editing it.
                        gr_lke.Rows[b_dong].Cells[c_c_ten].Activate(); //dan con tro
                        gr_lke.PerformAction(UltraGridAction.ExitEditMode);
                    }
                }

                // Left and Right step through columns with prev_cell and next_cell, using the
                // b_so_cot field.
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    if (e.KeyCode == Keys.Right)
                        next_cell(gr_lke, b_so_cot);
                    else
                        prev_cell(gr_lke, b_so_cot);
                }

                // This second F1 switch opens the same forms for ma_kh and tinh, but unlike the
                // blocks above it does not set Owner.
                if (e.KeyCode == Keys.F1)
                {
                    switch (c_c_ten)
                    {
                        case "ma_kh":
                        {
                            var fo_1 = form2.Ff_MO("BP_MA_CN_KH") as BP_MA_CN_KH;
                            if (fo_1 == null)
                                fo_1 = new BP_MA_CN_KH();
                            fo_1.Show();
                            fo_1.Activate();
                        }

                            break;
                        case "tinh":
                        {
                            var fo_2 = form2.Ff_MO("BP_ma_tinh") as BP_ma_tinh;
                            if (fo_2 == null)
                                fo_2 = new BP_ma_tinh();
                            fo_2.Show();
                            fo_2.Activate();
                        }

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
        /// Two steps run on every activation: filling ma_kh for unit 210 and setting ch_ct. The
        /// column switch runs only while b_enter is true, and the try around it discards any
        /// exception.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            se.se_nsd sys = se.Fse_KTRA();
            // This code reads the active cell directly, so it expects one to exist whenever the
            // event fires.
            string c_c_ten = gr_lke.ActiveCell.Column.Key;

            var ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            // For unit 210, a row with an empty ma_kh gets the value of b_ma_kh_spx, both in the
            // cell and in the local variable used by the lookups below.
            if (sys.ma_dvi == "210" & ma_kh == "")
            {
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
                ma_kh = b_ma_kh_spx;
            }

            if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != "")
            {
                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }

            if (b_enter)
                try
                {
                    switch (c_c_ten)
                    {
                        // Choosing the value list for tinh: dr_den when the currency is not VND,
                        // none for VND. If tn_qt is visible, its text takes over: "QT" selects
                        // dr_den and anything else clears the list. For example, USD with a
                        // visible, empty tn_qt ends with no value list.
                        case "tinh":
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
                        // For USD, the six money columns get a thousands format with 2 decimals
                        // for unit 231 and 4 decimals for every other unit.
                        case "kluong":
                            if (ma_nt.Text == "USD")
                            {
                                var b_int_thap_phan1 = "###.###.###";
                                if (sys.ma_dvi == "231")
                                    b_int_thap_phan1 += ".##";
                                else
                                    b_int_thap_phan1 += ".####";

                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_int_thap_phan1;
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_int_thap_phan1;
                                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_int_thap_phan1;
                                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_int_thap_phan1;
                                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_int_thap_phan1;
                                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_int_thap_phan1;
                            }

                            try
                            {
                                // The kluong mask is reset to the integer pattern each time and
                                // then extended with the number of decimals stored in so_tp for
                                // the row's loai_bp in b_dt_sp. For example, so_tp 3 gives
                                // "nnn,nnn,nnn.nnn".
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";
                                var b_dong = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                var b_so_tp = int.Parse(b_dt_sp.Rows[b_dong]["so_tp"].ToString());
                                var b_mask = "";
                                // Decimals are appended only when Fi_TIM_ROW returns an index
                                // above 0, and only for so_tp from 1 to 6. A negative index throws
                                // at the Rows lookup above, and the catch then leaves the integer
                                // mask in place.
                                if (b_dong > 0)
                                {
                                    if (b_so_tp == 1)
                                        b_mask = ".n";
                                    if (b_so_tp == 2)
                                        b_mask = ".nn";
                                    if (b_so_tp == 3)
                                        b_mask = ".nnn";
                                    if (b_so_tp == 4)
                                        b_mask = ".nnnn";
                                    if (b_so_tp == 5)
                                        b_mask = ".nnnnn";
                                    if (b_so_tp == 6)
                                        b_mask = ".nnnnnn";
                                }
                                bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput += b_mask;
                            }
                            catch
                            {
                            }

                            break;

                        // Each activation of dchi appends the column caption text to
                        // ten_huyen.Text.
                        case "dchi":
                            ten_huyen.Text+="       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                            
                            try
                            {
                                // Unit 631 loads nothing here. Every other unit clears both cached
                                // tables and rebinds dr_dchi_ct to the customer's addresses from
                                // CPN_DCHI_KH_LKE.
                                if (sys.ma_dvi == "631")
                                {

                                }
                                else
                                { 
                                    b_dt_dchi = null;
                                    b_dt_ten_nhan = null;
                                    b_dt_dchi = dbsql.Fdt_LKE(ma_kh, "CPN_DCHI_KH_LKE");
                                    dr_dchi_ct.DataSource = b_dt_dchi;
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }

                            break;
                        case "ten_kh":
                            try
                            {
                                // As with dchi: unit 631 skips the load, and other units bind
                                // dr_ten_nhan to the customer's receiver names from
                                // CPN_TEN_NHAN_LKE.
                                if (sys.ma_dvi == "631")
                                {

                                }
                                else
                                {
                                    b_dt_ten_nhan = null;
                                    b_dt_ten_nhan = dbsql.Fdt_LKE(ma_kh, "CPN_TEN_NHAN_LKE");
                                    dr_ten_nhan.DataSource = b_dt_ten_nhan;
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }

                            break;                                                       
                        case "vung_sau":
                            ktra_bs(gr_lke, "vung_sau");
                            break;
                        case "cuoc_chinh":
                            // The charge is computed only when the cell is empty or "0", so a
                            // value already in the cell is not replaced when the cell is
                            // revisited.
                            if (gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "" ||
                                gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "0")
                            {
                                cuoc_chinh1();
                            }

                            break;
                        case "cuoc_bs":
                            if (!cuoc_chinh.Checked)
                            {
                            }

                            break;
                        case "tong_cuoc":
                            if (!cuoc_chinh.Checked)
                            {
                            }

                            if (!cuoc_bs.Checked)
                            {
                            }

                            tong_cuoc1();
                            break;
                        case "ghi_chu":
                            if (!cuoc_chinh.Checked)
                            {
                            }

                            if (!cuoc_bs.Checked)
                            {
                            }

                            // On ghi_chu, the total is recalculated only while the dthu box is
                            // unchecked.
                            if (!dthu.Checked)
                            {
                                tong_cuoc1();
                            }

                            break;
                        case "loai_bp":
                            ktra_lbp(gr_lke, "loai_bp");
                            break;
                        case "so_hieu":
                            // The so_hieu value is recorded in b_so_hieu_cu when the cell is
                            // entered, giving later code the value it had before editing.
                            b_so_hieu_cu = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                            break;
                    }
                }
                catch (Exception)
                {
                }
        }

        /// <summary>
        /// Builds the parameter array in this order: customer, loai_bp, destination province,
        /// destination district, and tu_dvi text as the sending province. It then queries
        /// CPN_HOI_PPNL, and a database error is shown in a message box. For unit 190 the customer
        /// is first mapped from ten_tat to ma.
        /// </summary>
        private void P_HOI_PPNL()
        {
            se.se_nsd sys = se.Fse_KTRA();
            var b_tinh_den = gr_lke.ActiveRow.Cells["tinh"].Text;
            var b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (sys.ma_dvi == "190")
            {
                b_ma_kh = P_HOI_MA_kh(b_ma_kh);
            }

            var b_huyen_den = gr_lke.ActiveRow.Cells["huyen"].Text;
            var b_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            var b_tinh_gui = tu_dvi.Text;
            object[] b_par = {b_ma_kh, b_loai_bp, b_tinh_den, b_huyen_den, b_tinh_gui};

            var b_dt = new DataTable();
            try
            {
                b_dt = dbsql.Fdt_LKE(b_par, "CPN_HOI_PPNL");
                if (b_phu_phi == 0)
                {
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Computes the main charge for the active row, in this order: resolve customer and
        /// province, clean the weight, raise it from detail rows for unit 210, choose the currency
        /// flag and price table, call P_CUOC_CHINH, check the currency and zero result, write the
        /// results, and finally run tong_cuoc1.
        /// </summary>
        private void cuoc_chinh1()
        {
            se.se_nsd sys = se.Fse_KTRA();
            var b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            var b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (sys.ma_dvi == "190")
            {
                b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                // For unit 190 the tinh cell holds a province name, which is looked up by ten in
                // se.b_dt_tinh and replaced by its ma_tinh.
                b_tinh = se.b_dt_tinh.Rows[bang.Fi_TIM_ROW(se.b_dt_tinh, "ten", b_tinh)]["ma_tinh"].ToString();
            }

            // Mask placeholders and thousands separators are removed from the weight text, so
            // "1,250___" becomes "1250".
            var b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            // For unit 210, the row's so_id detail lines come from the cache se.b_dt_sk when
            // present there. Otherwise they are queried through CPN_SK_XEM, but only when so_id
            // exceeds 100000.
            if (sys.ma_dvi == "210")
            {
                string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                var b_kluong_so_id_dtl = 0;
                DataTable b_dt_sk_so_id = null;
                int b_dong1 = -1;
                try
                {
                    b_dong1 = bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", b_so_id);
                }
                catch
                {
                }

                if (b_dong1 >= 0)
                {
                    b_dt_sk_so_id = bang.Fdt_LOC(se.b_dt_sk, "so_id", b_so_id);
                }
                else
                {
                    if (Double.Parse(b_so_id) > 100000)
                    {
                        try
                        {
                            object[] b_par2 = {b_so_id};
                            b_dt_sk_so_id = dbsql.Fdt_LKE(b_par2, "CPN_SK_XEM");
                        }
                        catch
                        {
                        }
                    }
                }

                // The cache entries for this so_id are removed and the fetched lines added back.
                // If that fails and lines were fetched, the whole cache is replaced by a copy of
                // them.
                try
                {
                    bang.P_BO_HANG(ref se.b_dt_sk, "so_id", b_so_id);
                    bang.P_THEM_HANG(ref se.b_dt_sk, b_dt_sk_so_id);
                }
                catch
                {
                    if (b_dt_sk_so_id != null)
                    {
                        se.b_dt_sk = b_dt_sk_so_id.Copy();
                    }
                }

                // The detail weight is the sum of kluong times so_luong over the cache rows for
                // this so_id. Lines of (2, 3) and (5, 1) give 11.
                try
                {
                    for (var z = 0; z < se.b_dt_sk.Rows.Count; z++)
                    {
                        if (se.b_dt_sk.Rows[z]["so_id"].ToString() == b_so_id)
                        {
                            b_kluong_so_id_dtl += int.Parse(se.b_dt_sk.Rows[z]["kluong"].ToString()) *
                                                  int.Parse(se.b_dt_sk.Rows[z]["so_luong"].ToString());
                        }
                    }
                }
                catch
                {
                }

                // The larger of detail weight and entered weight is used. With 11 from the
                // details, an entry of 8 becomes 11 and an entry of 20 stays 20. This int.Parse is
                // outside any try, so weight text that is not an integer throws out of the method.
                if (b_kluong_so_id_dtl > int.Parse(b_kluong))
                {
                    b_kluong = b_kluong_so_id_dtl.ToString();
                }
            }

            // The international flag is 1 when the currency is USD or tn_qt shows "QT", and 0
            // otherwise.
            int b_quoc_te;
            if (ma_nt.Text == "USD")
                b_quoc_te = 1;
            else
                b_quoc_te = 0;
            if (tn_qt.Text == "QT")
                b_quoc_te = 1;
            var b_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            // An empty loai_bp is sent as "1".
            if (b_loai_bp == "")
                b_loai_bp = "1";
            var b_send_cou = 0;
            // The huyen cell must convert through chuyen.OBJ_I. If it fails, a message is shown
            // and the method returns before the old charge is cleared.
            try
            {
                b_send_cou = chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }

            var b_bang_cuoc_qc = "";
            // With chk_dtac checked, the price table is the header's ma_bcuoc selection, or "0" if
            // reading it throws, for example when nothing is selected. Unchecked, it is the row's
            // own bang_cuoc.
            if (chk_dtac.Checked)
            {
                try
                {
                    b_bang_cuoc_qc = ma_bcuoc.SelectedValue.ToString(); 
                }
                catch
                {
                    b_bang_cuoc_qc = "0"; 
                }
            }
            else
                b_bang_cuoc_qc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString(); 

            try
            {
                // When FQL_KTRA("khai_thac") returns "C" and b_so_id_ctu is "0", the table is
                // cleared. The next check then restores the row's bang_cuoc if it is neither "0"
                // nor empty. So a row table "12" stays "12", and a row table "0" ends as "".
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    b_bang_cuoc_qc = "";
                }
            }
            catch
            {
            }   
            
            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
            {
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    b_bang_cuoc_qc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
                }
            }

            // The main charge is set to 0 before the call, so a failed or rejected calculation
            // leaves 0 in the cell rather than the previous charge.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;
            var b_tinh_gui = tinh_gui.Text;
            var b_ngay = chuyen.CNG_SO(ngay_nh.Text);
            try
            {
                // Result columns are read by position: 0 main charge, 1 cuoc_phat, 2 surcharge, 4
                // cuoc_hx. The currency is read from the column named ma_nt.
                var b_dt = P_CUOC_CHINH(1, b_ma_kh, b_bang_cuoc_qc, b_loai_bp, b_kluong, b_tinh, b_send_cou,
                    b_quoc_te, b_tinh_gui, b_ngay);
                // The first grid row sets the document currency from the result, using VND when
                // the result gives none.
                if (gr_lke.ActiveRow.Index == 0)
                {
                    ma_nt.Text = b_dt.Rows[0]["ma_nt"].ToString();
                    if (ma_nt.Text == "")
                        ma_nt.Text = "VND";
                }

                var i_xx = 0;
                try
                {
                    i_xx = gr_lke.ActiveCell.Row.Index;
                }
                catch
                {
                }

                // For the listed units, row 0 sets the currency. A later row whose result currency
                // differs from the document's is rejected with a message, leaving cuoc_chinh at 0.
                // A USD result switches the money columns to the decimal format.
                if (sys.ma_dvi == "270" || sys.ma_dvi == "490" || sys.ma_dvi == "320" || sys.ma_dvi == "680" ||
                    sys.ma_dvi == "681" || sys.ma_dvi == "682" || sys.ma_dvi == "683" || sys.ma_dvi == "684" || sys.ma_dvi == "685" || sys.ma_dvi == "686" || sys.ma_dvi == "687" || sys.ma_dvi == "688")
                {
                    if (i_xx == 0)
                    {
                        ma_nt.Text = b_dt.Rows[0]["ma_nt"].ToString();
                    }
                    if (i_xx > 0)
                    {
                        if (ma_nt.Text != b_dt.Rows[0]["ma_nt"].ToString())
                        {
                            MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi");
                            return;
                        }
                    }
                    if (b_dt.Rows[0]["ma_nt"].ToString() == "USD")
                    {
                        var b_int_thap_phan1 = "###.###.###";
                        if (sys.ma_dvi == "231")
                            b_int_thap_phan1 += ".##";
                        else
                            b_int_thap_phan1 += ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_int_thap_phan1;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_int_thap_phan1;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_int_thap_phan1;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_int_thap_phan1;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_int_thap_phan1;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_int_thap_phan1;
                    }
                }

                // Unit 250 with one of the listed customer codes, and a b_kieu_cty of 740 or 200,
                // skip the zero check. In all other cases a main charge of "0" shows a message and
                // stops.
                if (sys.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh=="TTBG" || b_ma_kh == "TTBN" ))
                {
                }
                else
                {
                    if (b_kieu_cty == "740" || b_kieu_cty == "200")
                    {
                    }
                    else if (b_dt.Rows[0][0].ToString() == "0")
                    {
                        MessageBox.Show("Lỗi: chưa khai cước");
                        return;
                    }
                }

                gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = b_dt.Rows[0][0].ToString();
                // The table actually used is written back to bang_cuoc, where the lookup at the
                // row-table step of cuoc_chinh1 and cuoc_chinh_dong can read it on a later
                // calculation.
                gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_bang_cuoc_qc;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_dt.Rows[0][1].ToString();
                gr_lke.ActiveRow.Cells["cuoc_hx"].Value = b_dt.Rows[0][4].ToString();
                // The surcharge is kept in the field b_phu_phi for the current row; the next
                // calculation overwrites it.
                b_phu_phi = chuyen.OBJ_N(b_dt.Rows[0][2].ToString());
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

            // The total runs only after the charge cells were written successfully.
            tong_cuoc1();
        }

        /// <summary>
        /// Does the same calculation for the row at index b_dong instead of the active row, and
        /// ends with tong_cuoc_dong.
        /// </summary>
        private void cuoc_chinh_dong(int b_dong)
        {
            // Unlike cuoc_chinh1, this method skips several steps: unit 190 name mapping, unit 210
            // detail weight, the tn_qt flag, and the loai_bp default. It also does no currency
            // handling.
            var b_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            var b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            var b_kluong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();

            int b_quoc_te;
            if (ma_nt.Text == "USD")
                b_quoc_te = 1;
            else
                b_quoc_te = 0;
            var b_loai_bp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;
            var b_send_cou = 0;
            try
            {
                b_send_cou = chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }

            var b_bang_cuoc_qc = "";
            if (chk_dtac.Checked)
            {
                try
                {
                    b_bang_cuoc_qc = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    b_bang_cuoc_qc = "0";
                }
            }
            else
            b_bang_cuoc_qc = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString();
            try
            {
                // Here "C" from FQL_KTRA clears the price table without checking b_so_id_ctu, and
                // nothing restores the row's table afterwards.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    b_bang_cuoc_qc = "";
                }
            }
            catch
            {
            }
            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;
            var b_tinh_gui = tinh_gui.Text;
            var b_ngay = chuyen.CNG_SO(ngay_nh.Text);
            se.se_nsd sys = se.Fse_KTRA();
            try
            {
                var b_dt = P_CUOC_CHINH(1, b_ma_kh, b_bang_cuoc_qc, b_loai_bp, b_kluong, b_tinh, b_send_cou,
                    b_quoc_te, b_tinh_gui, b_ngay);
                if (sys.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN"))
                {
                }
                else
                {
                    // The units exempt from the zero-charge check form a different list from the
                    // one cuoc_chinh1 uses. The unit 250 customer exemption is the same.
                    if (sys.ma_dvi == "520" || sys.ma_dvi == "740" || sys.ma_dvi == "741" || sys.ma_dvi == "743" || sys.ma_dvi == "641" ||
                        sys.ma_dvi == "320")
                    {
                    }
                    else if (b_dt.Rows[0][0].ToString() == "0")
                    {
                        MessageBox.Show("Lỗi: chưa khai cước");
                        return;
                    }
                }

                gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = b_dt.Rows[0][0].ToString();
                gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = b_bang_cuoc_qc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = b_dt.Rows[0][1].ToString();
                gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = b_dt.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(b_dt.Rows[0][2].ToString());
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

        /// <summary>
        /// Finds the row of se.b_dt_ma_kh whose ten_tat matches and returns its ma. P_HOI_TEN_TAT
        /// below does the reverse lookup, from ma to ten_tat.
        /// </summary>
        private string P_HOI_MA_kh(string b_ten_tat)
        {
            return se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ten_tat", b_ten_tat)]["ma"].ToString();
        }

        private string P_HOI_TEN_TAT(string b_ma_kh)
        {
            return se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh)]["ten_tat"].ToString();
        }
    }
}
