/*
 * Aligns controls over the columns of grid gr_lke, drives keyboard entry and lookup forms inside
 * that grid, adjusts columns and loads lookup lists when a cell is activated, and asks stored
 * procedures for per-customer values. gr_lke_KeyDown sets b_enter before passing Enter to the
 * per-column check routines. gr_lke_AfterCellActivate does its column-specific work only once
 * b_enter is true. Shared fields such as b_dt_sp, b_phu_phi, b_so_cot and b_so_hieu_cu carry state
 * between these handlers and the helper methods they call. The three P_HOI_ methods read the
 * active row and return or store one value from a query.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_selsavan : fnhap
    {
        /// <summary>
        /// Each listed control is moved to the Left of the matching cell's on-screen rectangle in
        /// the first grid row. The moves are split into separate try blocks so an exception skips
        /// only the rest of its own block. If the grid has no rows, Rows[0] throws in every block
        /// and no control moves.
        /// </summary>
        private void P_VTRI_CHECKBOX()
        {
            // The session record r is read only by the ma_dvi "631" block below.
            se.se_nsd r = se.Fse_KTRA();
            // Grid
            try
            {
                // In this block, a failure on one column stops the moves after it. For example, if
                // vung_sau has no UI element, cod also keeps its old position.
                Rectangle r1 = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                huyen.Left = r1.Left;
                Rectangle r2 = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong.Left = r2.Left;
                Rectangle r3 = gr_lke.Rows[0].Cells["vung_sau"].GetUIElement().Rect;
                vung_sau.Left = r3.Left;
                Rectangle r5 = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                cod.Left = r5.Left;
            }
            catch { }
            try
            {
                Rectangle r6 = gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement().Rect;
                cuoc_chinh.Left = r6.Left;
                Rectangle r7 = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                cuoc_bs.Left = r7.Left;
                Rectangle r8 = gr_lke.Rows[0].Cells["dthu"].GetUIElement().Rect;
                dthu.Left = r8.Left;
                Rectangle r9 = gr_lke.Rows[0].Cells["pt_tt"].GetUIElement().Rect;
                pt_tt.Left = r9.Left;
                Rectangle r10 = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                ghi_chu.Left = r10.Left;
            }
            catch { }

            try
            {
                Rectangle r15 = gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement().Rect;
                kluong_qd.Left = r15.Left;
            }
            catch { }

            try
            {
                // For ma_dvi "631" only, dchi is aligned with the ten_kh column and shown. For nsd
                // "ADMIN" the resulting Left is also displayed in a message box.
                if (r.ma_dvi == "631")
                {
                    Rectangle r17 = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect;
                    dchi.Left = r17.Left;
                    dchi.Visible = true;
                    if (r.nsd == "ADMIN")
                    {
                        MessageBox.Show((dchi.Left).ToString());
                    }
                }
            }
            catch { }

            try
            {
                Rectangle r18 = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
                ng_nhan.Left = r18.Left;
            }
            catch { }
            try
            {
                Rectangle r19 = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                tinh.Left = r19.Left;
            }
            catch { }
        }

        /// <summary>
        /// The current document is reset through ctu_moi, then ten_ctu is unlocked, cleared and
        /// focused. ma_bcuoc goes back to its first item, and se.b_dt_dv is reloaded from
        /// BP_MA_TSC_XEM_CTIET with the single argument 1.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            ctu_moi();
            ten_ctu.ReadOnly = false;            
            ten_ctu.Text = "";
            ten_ctu.Focus();
            ma_bcuoc.SelectedIndex = 0;
            se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
        }

        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {            
            // Tab returns before any handling, so the grid's own Tab behaviour applies.
            if (e.KeyCode == Keys.Tab)
            {
                return;
            }
            // Everything below sits in a try whose catch swallows all exceptions. For example, Up
            // or Down with no active row fails silently.
            se.se_nsd r = se.Fse_KTRA();
            try
            {
                string b_ten_cot = "";
                // With no active cell the key stays "", so no column branch matches and Enter
                // falls to the default next_cell call.
                try { b_ten_cot = gr_lke.ActiveCell.Column.Key; } catch { }

                if (e.KeyCode == Keys.F2 && b_ten_cot == "vung_sau")
                {
                    string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    
                }

                // F1 on vung_sau gathers the row's customer, number, weight, charge, tinh and
                // huyen, plus the form's bill type, date, unit and sending tinh. It stores so_hieu
                // in b_act_so_hieu and opens frm_dvgt. These values reach frm_dvgt only through
                // its constructor. An instance already returned by form2.Ff_MO keeps the values it
                // was built with.
                if (e.KeyCode == Keys.F1 && b_ten_cot == "vung_sau")
                {
                    string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
                    b_act_so_hieu = so_hieu;
                    string ma_bc = ma_bcuoc.SelectedValue.ToString();
                    // ngay_nh text is turned into a number by chuyen.CNG_SO and then back to a
                    // string for frm_dvgt.
                    string ngay_ct = chuyen.CNG_SO(ngay_nh.Text).ToString();
                    string kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                    string cuoc = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                    string ma_dvi = r.ma_dvi;
                    string tinh = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                    string huyen = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                    string tinhg = tinh_gui.Text;
                    transporter.Forms.GD.frm_dvgt frm_dvgt = (transporter.Forms.GD.frm_dvgt)form2.Ff_MO("frm_dvgt");
                    if (frm_dvgt == null) frm_dvgt = new transporter.Forms.GD.frm_dvgt(so_hieu, ma_kh, ma_bc, kluong, ma_dvi, tinh, huyen, cuoc, b_ma_vung, ngay_ct, b_ma_dv, tinhg);
                    frm_dvgt.Owner = this;
                    frm_dvgt.Show();
                    frm_dvgt.Activate();
                }

                // F1 on ma_kh shows BP_MA_CN_KH with this form as owner. The block below and the
                // F1 switch further down also react to the same key and column.
                if (e.KeyCode == Keys.F1 && b_ten_cot == "ma_kh")
                {
                    BP_MA_CN_KH f = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (f == null) f = new BP_MA_CN_KH();
                    f.Owner = this;
                    f.Show();
                    f.Activate();                    
                }

                if (e.KeyCode == Keys.F1 && b_ten_cot == "ma_kh")
                {
                    BP_MA_CN_KH f = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (f == null) f = new BP_MA_CN_KH();
                    f.Owner = this;
                    f.Show();
                    f.Activate();
                }

                // F1 on tinh opens BP_ma_tinh. It reuses the instance from form2.Ff_MO when there
                // is one.
                if (e.KeyCode == Keys.F1 && b_ten_cot == "tinh")
                {
                    BP_ma_tinh f = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                    if (f == null) f = new BP_ma_tinh();
                    f.Owner = this;
                    f.Show();
                    f.Activate();
                }

                // F1 on kluong opens frm_sk_ct for the row's so_id. The id is passed only when a
                // new instance is created.
                if (e.KeyCode == Keys.F1 && b_ten_cot == "kluong")
                {
                    string ma_so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk_ct f = (frm_sk_ct)form2.Ff_MO("frm_sk_ct");
                    if (f == null) f = new frm_sk_ct(ma_so_id);
                    f.Owner = this;
                    f.Show();
                    f.Activate();
                }

                // Xử lý ENTER
                if (e.KeyCode == Keys.Return)
                {                    
                    // b_enter is set before dispatch, so that later calls to
                    // gr_lke_AfterCellActivate run their column switch.
                    b_enter = true;
                    // Each column goes to its own check routine with the grid and a column key.
                    // bill_dtac hands ktra_bill_dtac the key "loai_bp". phong and huyen only
                    // advance. cuoc_chinh recomputes totals with tong_cuoc1 before advancing.
                    // ng_phat uses xuong_dong, and any other column advances with next_cell using
                    // b_so_cot.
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
                            if (b_ten_cot == "ng_phat") { xuong_dong(gr_lke); }
                            else next_cell(gr_lke, b_so_cot);
                            break;
                    }                    
                }

                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    // Up and Down keep the same column and clamp the row index. With 5 rows the
                    // upper bound is 4, so Down on row 4 stays on 4, and Up on row 0 stays on 0.
                    Int32 b_row_index = gr_lke.ActiveRow.Index;
                    Int32 b_row_count = gr_lke.Rows.Count - 1;

                    if (e.KeyCode == Keys.Down) { if (b_row_index < b_row_count) b_row_index += 1; }
                    else { if (b_row_index > 0) b_row_index -= 1; }
                    // In the pt_tt column Up and Down do not reactivate a cell here.
                    if (b_ten_cot != "pt_tt")
                    {
                        gr_lke.Rows[b_row_index].Cells[b_ten_cot].Activate();
                        gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ActivateCell);
                    }
                }

                // Left and Right move through next_cell and prev_cell with b_so_cot, in both
                // directions.
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    if (e.KeyCode == Keys.Right)
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                    else
                    {
                        prev_cell(gr_lke, b_so_cot);
                    }
                }

                // This second F1 switch shows BP_MA_CN_KH or BP_ma_tinh again without setting
                // Owner.
                if (e.KeyCode == Keys.F1)
                {
                    switch (b_ten_cot)
                    {
                        case "ma_kh":
                            BP_MA_CN_KH f = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                            if (f == null) f = new BP_MA_CN_KH();
                            f.Show();
                            f.Activate();
                            break;
                        case "tinh":
                            BP_ma_tinh fd = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                            if (fd == null) fd = new BP_ma_tinh();
                            fd.Show();
                            fd.Activate();
                            break;
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// The column key and the row's ma_kh are read before b_enter is checked, so they are
        /// fetched on every activation. For ma_dvi "850" or "851" an empty ma_kh is filled from
        /// b_ma_kh_spx, both in the cell and in the local kh used by the lookups below.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            se.se_nsd r = se.Fse_KTRA();
            string col = gr_lke.ActiveCell.Column.Key;
            string kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            if ((r.ma_dvi == "850" || r.ma_dvi == "851") & kh == "")
            {
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
                kh = b_ma_kh_spx;
            }
            // ch_ct is set to "1" when the string returned by ToString on the so_id_ctu cell
            // object is non-empty.
            if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != "")
            {
                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }

            // The column-specific work below runs only after Enter has set b_enter. Its exceptions
            // are swallowed, apart from the lookups that catch and show their own.
            if (b_enter)
            {
                try
                {
                    switch (col)
                    {
                        case "tinh":
                            // The tinh value list is dr_den when ma_nt is not VND and none
                            // otherwise. When tn_qt is visible, its text decides instead: "QT"
                            // gives dr_den and anything else gives none. For example, USD with a
                            // visible, empty tn_qt ends with no list.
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
                            // For USD, six money columns get the format "###.###.###" plus ".##"
                            // for ma_dvi "231" or ".####" for any other unit. This branch changes
                            // no format for other currencies.
                            if (ma_nt.Text == "USD")
                            {
                                string ss = "###.###.###";
                                if (r.ma_dvi == "231") ss = ss + ".##";
                                else ss = ss + ".####";
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = ss;
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = ss;
                                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = ss;
                                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = ss;
                                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = ss;
                                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = ss;
                            }
                            try
                            {
                                // The kluong mask is reset to "nnn,nnn,nnn" on every entry. A
                                // decimal part is then appended, taken from so_tp of the b_dt_sp
                                // row whose ma equals loai_bp.
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";
                                int i = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                Int32 sl_tp = int.Parse(b_dt_sp.Rows[i]["so_tp"].ToString());
                                string tp = "";
                                // A decimal part is added only when the matched index is above 0,
                                // and only for so_tp from 1 to 6. For example, so_tp 2 on row 3
                                // gives "nnn,nnn,nnn.nn". A match on row 0, or so_tp 7, keeps the
                                // whole-number mask.
                                if (i > 0)
                                {
                                    if (sl_tp == 1) tp = ".n";
                                    if (sl_tp == 2) tp = ".nn";
                                    if (sl_tp == 3) tp = ".nnn";
                                    if (sl_tp == 4) tp = ".nnnn";
                                    if (sl_tp == 5) tp = ".nnnnn";
                                    if (sl_tp == 6) tp = ".nnnnnn";
                                }

                                // Kiểm tra sản phẩm trong bưu phẩm
                                int gi = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                // If the lookup or the parse throws, this line is never reached
                                // and the mask stays whole-number.
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput += tp;
                            }
                            catch { }
                            break;

                        case "dchi":
                            // Heading text is appended to ten_huyen each time this cell is
                            // entered, so repeated entries repeat it. Outside ma_dvi "631", the
                            // customer's address list from CPN_DCHI_KH_LKE becomes the source of
                            // dr_dchi_ct. Errors are shown in a message box.
                            ten_huyen.Text += "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                            try
                            {
                                if (r.ma_dvi == "631")
                                {
                                }
                                else
                                {
                                    b_dt_dchi = null; b_dt_ten_nhan = null;
                                    b_dt_dchi = dbsql.Fdt_LKE(kh, "CPN_DCHI_KH_LKE");
                                    dr_dchi_ct.DataSource = b_dt_dchi;
                                }
                            }
                            catch (Exception ex) { MessageBox.Show(ex.Message); }
                            break;

                        case "ten_kh":
                            try
                            {
                                // For ma_dvi "631" nothing is loaded. Otherwise the receiver names
                                // from CPN_TEN_NHAN_LKE for kh are bound to dr_ten_nhan.
                                if (r.ma_dvi == "631")
                                {
                                }
                                else
                                {
                                    b_dt_ten_nhan = null;
                                    b_dt_ten_nhan = dbsql.Fdt_LKE(kh, "CPN_TEN_NHAN_LKE");
                                    dr_ten_nhan.DataSource = b_dt_ten_nhan;
                                }
                            }
                            catch (Exception ex) { MessageBox.Show(ex.Message); }
                            break;

                        case "vung_sau":
                            ktra_bs(gr_lke, "vung_sau");
                            break;

                        case "cuoc_chinh":
                            // cuoc_chinh1 is called only when the charge is empty or "0", so a
                            // charge already entered is not replaced.
                            if (gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "" || gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "0")
                            {
                                cuoc_chinh1();
                            }
                            break;

                        case "cuoc_bs":
                            if (!cuoc_chinh.Checked) { }
                            break;

                        // tong_cuoc always recomputes totals on entry. The ghi_chu case below
                        // recomputes them only while dthu is unchecked.
                        case "tong_cuoc":
                            if (!cuoc_chinh.Checked) { }
                            if (!cuoc_bs.Checked) { }
                            tong_cuoc1();
                            break;

                        case "ghi_chu":
                            if (!cuoc_chinh.Checked) { }
                            if (!cuoc_bs.Checked) { }
                            if (!dthu.Checked) { tong_cuoc1(); }
                            break;

                        case "loai_bp":
                            ktra_lbp(gr_lke, "loai_bp");
                            break;

                        case "so_hieu":
                            // The so_hieu value present when the cell is entered is kept in
                            // b_so_hieu_cu.
                            b_so_hieu_cu = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                            break;
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// The row's customer, loai_bp, tinh and huyen texts and the form's tinh_gui are sent to
        /// CPN_HOI_PPNL. The first cell of the result is stored in b_phu_phi.
        /// </summary>
        private void P_HOI_PPNL()
        {
            string ten_tinh2 = gr_lke.ActiveRow.Cells["tinh"].Text;
            string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            string ten_huyen2 = gr_lke.ActiveRow.Cells["huyen"].Text;
            string loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            string tinh_gui = this.tinh_gui.Text;
            object[] o = { ma_kh, loai_bp, ten_tinh2, ten_huyen2, tinh_gui };
            DataTable dt_ppnl = new DataTable();
            try
            {
                dt_ppnl = dbsql.Fdt_LKE(o, "CPN_HOI_PPNL");
                // b_phu_phi is read only while it is 0, so a nonzero value stays until something
                // else resets it. An empty result or a non-numeric cell ends in a message box.
                if (b_phu_phi == 0)
                {
                    b_phu_phi = Double.Parse(dt_ppnl.Rows[0][0].ToString());
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        
        /// <summary>
        /// Returns "C" only when the first cell from CPN_HOI_PPNL_DV for the row's customer is "C".
        /// Any other value, an empty table (Rows[0] throws) or a failed call returns "K" with no
        /// message.
        /// </summary>
        private string P_HOI_PPNL_DV()
        {
            string kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;            
            object[] o = { kh };
            string payment = "K";
            DataTable dtPayment = new DataTable();
            try
            {
                dtPayment = dbsql.Fdt_LKE(o, "CPN_HOI_PPNL_DV");
                if (dtPayment.Rows[0][0].ToString() == "C")
                {
                    payment = "C";
                }
            }
            catch (Exception)
            {
                payment = "K";
            }
            return payment;
        }
        
        /// <summary>
        /// Returns "C" only when CPN_HOI_GOM_VAT gives at least one row whose first cell is "C". An
        /// empty result returns "K" without an exception. A failed call is shown in a message box
        /// and also returns "K".
        /// </summary>
        private String P_HOI_GOM_VAT()
        {
            string style = "K";
            string a_makh = gr_lke.ActiveRow.Cells["ma_kh"].Text;            
            object[] o = {a_makh};
            DataTable dt_gom=new DataTable();
            try
            {
                dt_gom = dbsql.Fdt_LKE(o, "CPN_HOI_GOM_VAT");
                if (dt_gom.Rows.Count>0)
                {
                    if (dt_gom.Rows[0][0].ToString() == "C")
                    {
                        style = "C";
                    }
                }
            }
            catch (Exception ex){ MessageBox.Show(ex.Message);}

            return style;
        }
    }
}
