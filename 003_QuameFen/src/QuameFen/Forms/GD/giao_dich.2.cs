/*
 * Validates and completes each row of the gr_lke shipment grid as the user moves through it, and
 * lists the day's vouchers in gr_ctu. gr_lke_KeyDown is the hub: Enter sets b_enter and sends the
 * active column to a matching ktra_* check, which usually ends by calling next_cell. Arrow keys
 * move between cells, and F1/F2 open lookup or detail windows. Once b_enter is set,
 * gr_lke_AfterCellActivate prepares the newly entered cell, for example its value list, number
 * mask, dropdown source or a recalculation. The fields b_vat, b_phu_phi, b_tg, b_so_cot and
 * b_enter are shared by these handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Net.Sockets;
using System.IO.Ports;
using System.Drawing.Printing;
using Microsoft.Win32;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinDock;
using Cthuvien;
using transporter.Forms.GD;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich : Cthuvien.fnhap
    {
        /// <summary>
        /// Splits the collected amount (dthu) of the active row into VAT, total fee, base fee
        /// (cuoc_chinh) and surcharge (p_phi), and fills the converted amount dthu_qd on gr_lke.
        /// b_cot is not read; the columns are fixed by name. Worked case: VAT 8, VND, chk_vat
        /// checked, dthu 10800, cuoc_bs 1000, b_phu_phi 20 and no ppnl_cod. VAT is 10800/10.8*0.8 =
        /// 800 and tong_cuoc is 10000. a_cuoc is 9000, cuoc_chinh is 9000/1.2 = 7500 and p_phi is
        /// 1500.
        /// </summary>
        /// <summary>
        /// Checks the code in column b_cot against the payment method in pt_tt and moves on only
        /// when the code is accepted. For "T" (cash) a staff code is required and must exist in
        /// se.b_dt_cbo. Its name is then shown in ten_huyen. For "P" a payer code is needed, formed
        /// from a type letter and a number. Any other pt_tt value advances at once.
        /// </summary>
        private void ktra_nv_gn(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {

            se.se_nsd b_se_ktra = se.Fse_KTRA();
            string b_ma_nv = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
            // Unit 640 checks any non-empty code other than "0" against the staff table before
            // looking at the payment method.
            if (b_ma_nv != "" & b_ma_nv != "0" & b_se_ktra.ma_dvi == "640")
            {
                int a_row = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", b_ma_nv);
                if (a_row < 0)
                {
                    MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                    return;
                }
            }
            try
            {
                // Clears the previous name so a rejected code does not leave the last staff name
                // on screen.
                ten_huyen.Text = "";
                if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "T")
                {
                    if (b_ma_nv == "")
                    {
                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                        return;
                    }
                    if (b_ma_nv != "")
                    {
                        int a_row = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", b_ma_nv);
                        if (a_row < 0)
                        {
                            MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                            return;
                        }
                        else
                        {
                            ten_huyen.Text = se.b_dt_cbo.Rows[a_row]["ten"].ToString();
                            next_cell(gr_lke, b_so_cot);
                        }
                    }
                }
                else if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "P")
                {
                    // Company kinds 740 and 200 skip payer validation, as does any layout with the
                    // ng_phat column hidden.
                    if (b_kieu_cty == "740" || b_kieu_cty == "200")
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                    else if (gr_lke.DisplayLayout.Bands[0].Columns["ng_phat"].Hidden)
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                    else
                    {
                        if (b_ma_nv == "")
                        {
                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-Đơn vị, Đối tác;K-Khách hàng; ");
                            return;
                        }
                        // The first character is the payer type and the rest is its code. For
                        // example, "K123" looks up customer "123" and "D45" looks up unit "45".
                        string dtuong = b_ma_nv.Substring(0, 1);
                        string SoHD = b_ma_nv.Substring(1);
                        if (dtuong == "K")
                        {
                            int b_row = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", SoHD);
                            if (b_row < 0)
                            {
                                MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                return;
                            }
                            next_cell(gr_lke, b_so_cot);
                        }
                        else if (dtuong == "D")
                        {
                            // A D payer is looked up first in the unit table se.b_dt_dvi and then
                            // in the customer table se.b_dt_ma_kh. It is rejected only if neither
                            // holds the code.
                            int b_row = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", SoHD);
                            if (b_row < 0)
                            {
                                b_row = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", SoHD);
                                if (b_row < 0)
                                {

                                    MessageBox.Show("Lỗi:Chưa khai báo đối tượng thu hộ");
                                    return;
                                }
                                next_cell(gr_lke, b_so_cot);
                            }
                            else
                            {
                                next_cell(gr_lke, b_so_cot);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng");
                            return;
                        }
                    }
                }
                else
                {
                    next_cell(gr_lke, b_so_cot);
                }
            }
            catch (System.Exception)
            {
                MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                return;
            }

        }
        /// <summary>
        /// Accepts only the exact trimmed route codes "LP" or "EMS" in column b_cot, then advances.
        /// Anything else, including an empty cell or a different letter case, shows an error and
        /// keeps the cursor in place.
        /// </summary>
        private void ktra_nv_phat(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            se.se_nsd b_se_ktra = se.Fse_KTRA();


            try
            {
                string b_ma_nv = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                if (b_ma_nv != "LP" & b_ma_nv != "EMS")
                {
                    MessageBox.Show("Lỗi:Chọn tuyến phát EMS hoặc LP");
                    return;
                }
                else
                {
                    next_cell(gr_lke, b_so_cot);
                }
            }
            catch (System.Exception)
            {
                MessageBox.Show("Lỗi:Tuyến phát");
                return;
            }

        }
        /// <summary>
        /// Loads the vouchers for the date in ngay_nh into gr_ctu through the CPN_CTU_LKE
        /// procedure. Rows whose ma_tke is not "0" are highlighted.
        /// </summary>
        private void P_LKE()
        {
            // Resets the shared b_chuyen_hang flag to "0" each time the list is reloaded.
            b_chuyen_hang = "0";
            int b_ngay;
            // A date with slashes has its first 10 characters converted by chuyen.CNG_SO. A plain
            // 8-digit ddMMyyyy text is reordered by substring, taking characters 4–7, then 2–3,
            // then 0–1, into a yyyyMMdd integer.
            if (ngay_nh.Text.Contains("/"))
            {
                b_ngay = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            }
            else
            {
                b_ngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }

            object[] plist = new object[] {b_ngay.ToString() };

            DataSet ds = dbsql.Fds_LKE(plist, "CPN_CTU_LKE");
            DataTable tt = ds.Tables[0];
            gr_ctu.DataSource = tt;
            // Rows.Count is read after binding, so the loop covers exactly the rows just loaded. A
            // row index in gr_ctu.Rows matches the same index in DisplayLayout.Rows.
            for (int b_row = 0; b_row < gr_ctu.Rows.Count; b_row++)
            {
                if (gr_ctu.Rows[b_row].Cells["ma_tke"].Value.ToString() != "0")
                {
                    gr_ctu.DisplayLayout.Rows[b_row].CellAppearance.BackColor = Color.Cyan;
                }
            }
        }

        /// <summary>
        /// Starts a new voucher. After ctu_moi it unlocks and clears the voucher name for typing,
        /// selects the first fee table and reloads se.b_dt_dv from BP_MA_TSC_XEM_CTIET with
        /// parameter 1.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {

            ctu_moi();
            ten_ctu.ReadOnly = false;
            ten_ctu.Text = "";
            ten_ctu.Focus();
            ma_bcuoc.SelectedIndex = 0;
            se.b_dt_dv = dbsql.Fdt_LKE(new object[] {1}, "BP_MA_TSC_XEM_CTIET");
        }

        /// <summary>
        /// Routes every key press in gr_lke by key and active column. The if blocks are independent
        /// rather than else-if, so a single key can run more than one of them; F1 on ma_kh or tinh,
        /// for example, also reaches the final F1 switch. Any exception in this handler is shown as
        /// a message box.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            se.se_nsd b_se_ktra = se.Fse_KTRA();
            try
            {
                string col_name = "";
                // With no active cell the key stays empty, and none of the column-specific
                // branches match.
                try { col_name = gr_lke.ActiveCell.Column.Key; }
                catch { }
                if (e.KeyCode == Keys.F2 && col_name == "vung_sau")
                {
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (b_se_ktra.ma_dvi == "190")
                    {
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    }     
                }
                
                // F1 on vung_sau opens frm_dvgt for the active row. Unit 190 first lets the user
                // pick the customer code through P_HOI_MA_kh. b_act_so_hieu records which bill the
                // window was opened for.
                if (e.KeyCode == Keys.F1 && col_name == "vung_sau")
                {
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (b_se_ktra.ma_dvi == "190")
                    {
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    }     
                    string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
                    b_act_so_hieu = b_so_hieu;
                    string b_loai_bp = ma_bcuoc.SelectedValue.ToString();
                    string b_ngay_ctu = chuyen.CNG_SO(ngay_nh.Text).ToString();
                    string b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                    string b_cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                    string b_ma_dvi = b_se_ktra.ma_dvi;
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                    string b_sau = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                    string b_gui = tinh_gui.Text;
                    frm_dvgt frm_dvgt = (frm_dvgt)form2.Ff_MO("frm_dvgt");
                    // A new window is built with the row values only when form2.Ff_MO returns
                    // null. Otherwise the returned window is shown and activated as it is.
                    if (frm_dvgt == null) frm_dvgt = new frm_dvgt( b_so_hieu, b_ma_kh, b_loai_bp, b_kluong, b_ma_dvi, b_tinh, b_sau, b_cuoc_chinh, b_ma_vung, b_ngay_ctu, b_ma_dv, b_gui);
                    frm_dvgt.Owner = this;
                    frm_dvgt.Show();
                    frm_dvgt.Activate();
                }
                if (e.KeyCode == Keys.F1 && col_name == "ma_kh")
                {
                    BP_MA_CN_KH frm_ma_cn_kh = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (frm_ma_cn_kh == null) frm_ma_cn_kh = new BP_MA_CN_KH();
                    frm_ma_cn_kh.Owner = this;
                    frm_ma_cn_kh.Show();
                    frm_ma_cn_kh.Activate();
                }
                if (e.KeyCode == Keys.F1 && col_name == "ma_kh")
                {
                    BP_MA_CN_KH frm_ma_cn_kh = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (frm_ma_cn_kh == null) frm_ma_cn_kh = new BP_MA_CN_KH();
                    frm_ma_cn_kh.Owner = this;
                    frm_ma_cn_kh.Show();
                    frm_ma_cn_kh.Activate();
                }
                if (e.KeyCode == Keys.F1 && col_name == "tinh")
                {
                    BP_ma_tinh frm_tinh = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                    if (frm_tinh == null) frm_tinh = new BP_ma_tinh();
                    frm_tinh.Owner = this;
                    frm_tinh.Show();
                    frm_tinh.Activate();
                }
                // F1 and F2 on kluong both open the weight detail window for the row's so_id. Unit
                // 430 gets khoi_luong_430 and all others get frm_sk.
                if (e.KeyCode == Keys.F1 && col_name == "kluong")
                {
                    if (b_se_ktra.ma_dvi == "430")
                    {
                        string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                        khoi_luong_430 frm_sk = (khoi_luong_430)form2.Ff_MO("khoi_luong_430");
                        if (frm_sk == null) frm_sk = new khoi_luong_430(b_so_id);
                        frm_sk.Owner = this;
                        frm_sk.Show();
                        frm_sk.Activate();
                    }
                    else
                    {
                        string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                        frm_sk frm_sk = (frm_sk)form2.Ff_MO("frm_sk");
                        if (frm_sk == null) frm_sk = new frm_sk(b_so_id);
                        frm_sk.Owner = this;
                        frm_sk.Show();
                        frm_sk.Activate();
                    }
                }
                if (e.KeyCode == Keys.F2 && col_name == "kluong")
                {
                    if (b_se_ktra.ma_dvi == "430")
                    {
                        string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                        khoi_luong_430 frm_sk = (khoi_luong_430)form2.Ff_MO("khoi_luong_430");
                        if (frm_sk == null) frm_sk = new khoi_luong_430(b_so_id);
                        frm_sk.Owner = this;
                        frm_sk.Show();
                        frm_sk.Activate();
                    }
                    else
                    {
                        string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                        frm_sk frm_sk = (frm_sk)form2.Ff_MO("frm_sk");
                        if (frm_sk == null) frm_sk = new frm_sk(b_so_id);
                        frm_sk.Owner = this;
                        frm_sk.Show();
                        frm_sk.Activate();
                    }
                }
                if (e.KeyCode == Keys.Return)
                {
                    // Setting b_enter tells the ktra_* checks to call next_cell when they succeed.
                    // It also enables the per-column setup in gr_lke_AfterCellActivate.
                    b_enter = true;
                    switch (col_name)
                    {
                        case "bill_dtac":
                        ktra_bill_dtac (gr_lke, "loai_bp");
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
                        // cuoc_chinh has no check: the total is recalculated by tong_cuoc1 and the
                        // cursor moves on.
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
                            // In the last column, ng_phat, Enter calls xuong_dong instead of
                            // moving to the next cell. Every other column without a check simply
                            // advances.
                            if (col_name == "ng_phat") { xuong_dong(gr_lke); }
                            else next_cell(gr_lke, b_so_cot);
                            break;
                    }
                }
                // Units 640, 641 and 642 keep the grid's own Up/Down handling. Elsewhere the row
                // index is clamped to the range 0 to Rows.Count - 1 and the same column is
                // re-entered in edit mode. On the first or last row the index stays put.
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    if ((b_se_ktra.ma_dvi == "640" || b_se_ktra.ma_dvi == "641" || b_se_ktra.ma_dvi == "642")==false)
                    {
                        int a_curow = gr_lke.ActiveRow.Index;
                        int a_maxrow = gr_lke.Rows.Count - 1;
                        if (e.KeyCode == Keys.Down)
                        {
                            if (a_curow < a_maxrow) a_curow++;
                        }
                        else
                        {
                            if (a_curow > 0) a_curow--;
                        }
                        // The pt_tt column is not moved by this code.
                        if (col_name != "pt_tt")
                        {
                            gr_lke.Rows[a_curow].Cells[col_name].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                    }
                }
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    if (e.KeyCode == Keys.Right)
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                    else
                    {
                        // Left in kluong_qd commits the row instead of stepping back a cell.
                        if (col_name == "kluong_qd")
                        {
                            gr_lke.PerformAction(UltraGridAction.CommitRow);
                        }
                        else
                        {
                            prev_cell(gr_lke, b_so_cot);
                        }
                    }
                }
                if (e.KeyCode == Keys.F1)
                {
                    switch (col_name)
                    {
                        case "ma_kh":
                            BP_MA_CN_KH frm_ma_cn_kh = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                            if (frm_ma_cn_kh == null) frm_ma_cn_kh = new BP_MA_CN_KH();
                            frm_ma_cn_kh.Show();
                            frm_ma_cn_kh.Activate();
                            break;
                        case "tinh":
                            BP_ma_tinh frm_tinh = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                            if (frm_tinh == null) frm_tinh = new BP_ma_tinh();
                            frm_tinh.Show();
                            frm_tinh.Activate();
                            break;

                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
        }

        /// <summary>
        /// Runs on every cell change. It fills defaults for the row and, only after Enter has been
        /// used (b_enter), prepares the cell just entered. Errors inside the column switch are
        /// ignored, so a failed setup leaves the cell as it was.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            se.se_nsd b_se_ktra = se.Fse_KTRA();
            string col_name = gr_lke.ActiveCell.Column.Key;
            string b_ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            // Unit 210 fills an empty ma_kh with the default b_ma_kh_spx. The local copy is
            // updated too, so the address and name lookups below use it.
            if (b_se_ktra.ma_dvi == "210" & b_ma_kh == "")
            {
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
                b_ma_kh = b_ma_kh_spx;
            }
            if(gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != "")
            {
                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }
            if (b_enter)
            {
                try
                {
                    switch (col_name)
                    {
                        case "tinh":
                            // The tinh column shows the dr_den list for non-VND entries. When
                            // tn_qt is visible it overrides the currency test: QT uses dr_den and
                            // anything else clears the list. So a VND entry marked QT still gets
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
                            // In USD the six amount columns show decimals: 2 for unit 231, 4 for
                            // every other unit.
                            if (ma_nt.Text == "USD")
                            {
                                string a_format = "###.###.###";
                                if (b_se_ktra.ma_dvi == "231") a_format = a_format + ".##";
                                else a_format = a_format + ".####";
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = a_format;
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = a_format;
                                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = a_format;
                                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = a_format;
                                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = a_format;
                                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = a_format;
                            }
                            try
                            {
                                // Rebuilds the weight mask from the integer part each time, so
                                // appending the decimal part never piles up. The decimal count
                                // comes from so_tp of the row's loai_bp in b_dt_sp. For example,
                                // so_tp 3 gives "nnn,nnn,nnn,nnn.nnn", and values outside 1–6 add
                                // no decimals.
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn,nnn";
                                int a_so_dong = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());

                                // If loai_bp is not found the index is -1, and this line throws.
                                // The empty catch then leaves the integer-only mask set above.
                                int b_so_tp = int.Parse(b_dt_sp.Rows[a_so_dong]["so_tp"].ToString());
                                string gt = "";
                                if (a_so_dong >= 0)
                                {
                                    if (b_so_tp == 1) gt = ".n";
                                    if (b_so_tp == 2) gt = ".nn";
                                    if (b_so_tp == 3) gt = ".nnn";
                                    if (b_so_tp == 4) gt = ".nnnn";
                                    if (b_so_tp == 5) gt = ".nnnnn";
                                    if (b_so_tp == 6) gt = ".nnnnnn";

                                }
                                a_so_dong = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput += gt;
                            }
                            catch { }
                            break;
                        case "dchi":
                            // Appends a hint naming the expected parts of the address entry to the
                            // ten_huyen label.
                            ten_huyen.Text += "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                            try
                            {

                                // Unit 631 skips loading address suggestions. Other units clear
                                // the cached address and recipient tables and load this customer's
                                // saved addresses into the dr_dchi_ct dropdown.
                                if (b_se_ktra.ma_dvi == "631")
                                {
                                }
                                else
                                {
                                    b_dt_dchi = null;
                                    b_dt_ten_nhan = null;
                                    b_dt_dchi = dbsql.Fdt_LKE(b_ma_kh, "CPN_DCHI_KH_LKE");
                                    dr_dchi_ct.DataSource = b_dt_dchi;

                                }
                            }
                            catch (System.Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                                return;
                            }
                            break;
                        case "ten_kh":
                            try
                            {
                                if (b_se_ktra.ma_dvi == "631")
                                {
                                }
                                else
                                {
                                    // Loads recipient names saved for the customer into the
                                    // dr_ten_nhan dropdown, except for unit 631.
                                    b_dt_ten_nhan = null;
                                    b_dt_ten_nhan = dbsql.Fdt_LKE(b_ma_kh, "CPN_TEN_NHAN_LKE");
                                    dr_ten_nhan.DataSource = b_dt_ten_nhan;
                                }
                            }
                            catch (System.Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                                return;
                            }
                            break;
                        case "vung_sau":
                            ktra_bs(gr_lke, "vung_sau");
                            break;
                        case "cuoc_chinh":
                            // Calculates the base fee only when the cell is empty or "0", so a fee
                            // typed earlier is not overwritten.
                            if (gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "" || gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "0")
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
                            // Reaching the notes column recalculates the total only while the dthu
                            // checkbox is unchecked.
                            if (dthu.Checked == false) tong_cuoc1();
                            break;
                        case "loai_bp":
                            ktra_lbp(gr_lke, "loai_bp");
                            break;
                        case "so_hieu":
                            // Keeps the bill number as it was before editing, so a later check can
                            // compare the new value with b_so_hieu_cu.
                            b_so_hieu_cu = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                            break;


                    }
                }
                catch (Exception)
                {

                }
            }
        }
    }
}
