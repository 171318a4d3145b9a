/*
 * Validates and steps through the cells of the shipment grid gr_lke, and fills its helper lists,
 * for the giao_dich_850 form. Pressing Enter in a gr_lke cell sets b_enter and sends the column to
 * its own check. Each check calls next_cell only when the value passes, so a bad entry keeps the
 * cursor in place behind a message box. Once b_enter is set, activating a cell runs column setup:
 * value lists, number formats and masks, and recipient lists loaded for the row's ma_kh. P_LKE
 * fills gr_ctu with the vouchers for the date in ngay_nh, and P_HOI_PPNL, P_HOI_PPNL_DV and
 * P_HOI_GOM_VAT query the database about the active row's customer.
 */
using System; 
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using Infragistics;
using transporter.Forms.GD;
using transporter;



namespace QuameFen.Forms.GD
{
    public partial class giao_dich_850 : Cthuvien.fnhap
    {
        /// <summary>
        /// Checks the entry in column b_cot of the active row, with the rule chosen by the row's
        /// pt_tt value. "T" needs a code found in se.b_dt_cbo, "P" needs a K- or D-prefixed code
        /// unless the unit or the layout waives it, and any other value passes. Passing moves on
        /// with next_cell on gr_lke, while failing shows a message and leaves the cursor. Any
        /// exception, such as no active row or a null pt_tt value, ends in the generic staff-code
        /// message.
        /// </summary>
        private void ktra_nv_gn(UltraGrid gr, string b_cot)
        {
            se.se_nsd r = se.Fse_KTRA();
            try
            {
                // Cleared first so a name shown for an earlier row does not remain when this check
                // fails.
                ten_huyen.Text = "";
                string b = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "T")
                {
                    if (b=="")
                    {
                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                        return;
                    }
                    if (b != "")
                    {
                        // Fi_TIM_ROW returns a negative index when no row of se.b_dt_cbo has this
                        // code in its ma column.
                        int i_tim = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", b);
                        if (i_tim < 0)
                        {
                            MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                            return;
                        }
                        else
                        {
                            // The found name is shown in ten_huyen before the cursor advances.
                            ten_huyen.Text = se.b_dt_cbo.Rows[i_tim]["ten"].ToString();
                            next_cell(gr_lke, b_so_cot);
                        }
                    }
                }
                else if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "P")
                {
                    // THU HỘ NGƯỜI NHẬN CÓ QUYỀN
                    if ((r.ma_dvi == "650" || r.ma_dvi == "680" || r.ma_dvi == "681" || r.ma_dvi == "682" || r.ma_dvi == "683" || 
                        r.ma_dvi == "260" || r.ma_dvi == "261" || r.ma_dvi == "262" || r.ma_dvi == "710" || r.ma_dvi == "720" ||
                        r.ma_dvi == "630" || r.ma_dvi == "631" || r.ma_dvi == "730" || r.ma_dvi == "740" || r.ma_dvi == "170" ||
                        r.ma_dvi == "171" || r.ma_dvi == "172" || r.ma_dvi == "680" || r.ma_dvi == "681" || r.ma_dvi == "682" ||
                        r.ma_dvi == "683" || r.ma_dvi == "684" || r.ma_dvi == "685" || r.ma_dvi == "686" || r.ma_dvi == "687" ||
                        r.ma_dvi == "688" || r.ma_dvi == "689" || r.ma_dvi == "690" || r.ma_dvi == "691" || r.ma_dvi == "760" ||
                        r.ma_dvi == "144" || r.ma_dvi == "141" || r.ma_dvi == "148" || r.ma_dvi == "140" || r.ma_dvi == "180" ||
                        r.ma_dvi == "181" || r.ma_dvi == "182" || r.ma_dvi == "183" || r.ma_dvi == "184" || r.ma_dvi == "110" ||
                        r.ma_dvi == "120" || r.ma_dvi == "150" || r.ma_dvi == "190" || r.ma_dvi == "641" || r.ma_dvi == "280" ||
                        r.ma_dvi == "300" || r.ma_dvi == "260" || r.ma_dvi == "310" || r.ma_dvi == "320" || r.ma_dvi == "330" ||
                        r.ma_dvi == "350" || r.ma_dvi == "642" || r.ma_dvi == "380" || r.ma_dvi == "390" || r.ma_dvi == "400" || 
                        r.ma_dvi == "290" || r.ma_dvi == "420" || r.ma_dvi == "430" || r.ma_dvi == "440" || r.ma_dvi == "460" || 
                        r.ma_dvi == "500" || r.ma_dvi == "220" || r.ma_dvi == "340" || r.ma_dvi == "660" || r.ma_dvi == "550" || 
                        r.ma_dvi == "510" || r.ma_dvi == "580" || r.ma_dvi == "240" || r.ma_dvi == "610" || r.ma_dvi == "590" ||
                        r.ma_dvi == "570" || r.ma_dvi == "100" || r.ma_dvi == "820" || r.ma_dvi == "480")|| r.ma_dvi == "150")
                    {
                        // Units in this list skip every payer check for pt_tt "P" and move
                        // straight on; the list is compared with r.ma_dvi as returned by
                        // se.Fse_KTRA.
                        next_cell(gr_lke, b_so_cot);
                    }
                    else 
                    {
                        // When the ng_phat column is hidden in the grid layout, the payer is not
                        // checked either.
                        if (gr_lke.DisplayLayout.Bands[0].Columns["ng_phat"].Hidden)
                        {
                            next_cell(gr_lke, b_so_cot);
                            return;
                        }
                        if (b == "")
                        {
                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-Đơn vị, Đối tác;K-Khách hàng; ");
                            return;
                        }
                        // The first character picks the table and the rest is the code, so "K1024"
                        // gives ab "K" and ma "1024". b is known to be non-empty here, so
                        // Substring(0, 1) cannot throw.
                        string ab = b.Substring(0, 1);
                        string ma = b.Substring(1);
                        if (ab == "K")
                        {
                            int i_tim = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma);
                            if (i_tim < 0)
                            {
                                MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                return;
                            }
                            next_cell(gr_lke, b_so_cot);
                            return;
                        }
                        if (ab == "D")
                        {
                            // A D code is tried against se.b_dt_dvi first and, if it is absent
                            // there, against se.b_dt_ma_kh, so a customer code also passes with
                            // the D prefix.
                            int i_tim = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", ma);
                            if (i_tim < 0)
                            {
                                i_tim = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma);
                                if (i_tim < 0)
                                {
                                    MessageBox.Show("Lỗi:Chưa khai báo đối tượng thu hộ");
                                    return;
                                }
                                next_cell(gr_lke, b_so_cot);
                                return;
                            }
                            else { next_cell(gr_lke, b_so_cot); return; }
                        }
                        else
                        {
                            // Any prefix other than an upper-case K or D is rejected, including
                            // lower-case k or d.
                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng");
                            return;
                        }
                    }
                }
                else
                    next_cell(gr_lke, b_so_cot);
                    return;
            }
            catch
            {
                MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
            }
        }
        /// <summary>
        /// Accepts only the exact trimmed texts "LP" or "EMS" in column b_cot and then advances
        /// with next_cell. The comparison is case-sensitive, so "ems" fails. Any other text shows
        /// the route message and keeps the cursor, and an exception, for example with no active
        /// row, shows the generic route message.
        /// </summary>
        private void ktra_nv_phat(UltraGrid gr, string b_cot)
        {
            se.se_nsd r = se.Fse_KTRA();
            try
            {
                string b = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                if (b!= "LP" &b!= "EMS")
                {
                    MessageBox.Show("Lỗi:Chọn tuyến phát EMS hoặc LP");
                    return;
                }
                next_cell(gr_lke, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi:Tuyến phát");
            }
        }
        /// <summary>
        /// Loads the voucher list for the date typed in ngay_nh into gr_ctu and paints cyan every
        /// row whose ma_tke is not "0".
        /// </summary>
        private void P_LKE()
        {
            int a = 0;
            // A date with slashes has its first 10 characters converted by chuyen.CNG_SO.
            // Otherwise the text is read as eight digits in day, month, year order and rearranged
            // into a year-month-day number, so text shorter than eight characters or containing
            // non-digits throws out of this method.
            if (ngay_nh.Text.Contains("/"))
            {
                a = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            }
            else
            {
                a = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }
            // The number is passed as a string parameter to the CPN_CTU_LKE query, and only the
            // first result table is used.
            object[] p = new object[] { a.ToString() };
            DataSet r = dbsql.Fds_LKE(p, "CPN_CTU_LKE");
            DataTable dt = r.Tables[0];
            gr_ctu.DataSource = dt;
            // Colouring runs after the DataSource is set, so it walks the rows the grid built from
            // dt.
            for (int i = 0; i < gr_ctu.Rows.Count; i++)
            {
                if (gr_ctu.Rows[i].Cells["ma_tke"].Value.ToString() != "0")
                {
                    gr_ctu.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                }
            }
        }
        /// <summary>
        /// Starts a new voucher. ctu_moi runs first, then ten_ctu is unlocked, cleared and focused
        /// for the name, ma_bcuoc goes back to its first entry, and se.b_dt_dv is reloaded from
        /// BP_MA_TSC_XEM_CTIET with parameter 1.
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
        /// <summary>
        /// Drives keyboard entry in gr_lke: F1 opens lookup forms for the current column, Enter
        /// validates the current cell, arrow keys move between cells, and Tab is left to the grid.
        /// Every exception in the handler is swallowed, so a key pressed with no active row or cell
        /// does nothing.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {

            }
            else
            {
                se.se_nsd r = se.Fse_KTRA();
                try
                {
                    string b_cot = "";
                    try
                    {
                        // With no active cell this throws and b_cot stays empty, so none of the
                        // column-specific branches below matches.
                        b_cot = gr_lke.ActiveCell.Column.Key;
                    }
                    catch { }
                    if (e.KeyCode == Keys.F2 && b_cot == "vung_sau")
                    {
                        string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    }
                    if (e.KeyCode == Keys.F1 && b_cot == "vung_sau")
                    {
                        // F1 in vung_sau collects the row's shipment details and the form's
                        // settings for frm_dvgt, and also keeps the so_hieu in b_act_so_hieu.
                        string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                        string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
                        b_act_so_hieu = so_hieu;
                        string ma_bc = ma_bcuoc.SelectedValue.ToString();
                        string ngaynh = chuyen.CNG_SO(ngay_nh.Text).ToString();
                        string kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                        string cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                        string ma_diem = r.ma_dvi;
                        string ma_tinh = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                        string ma_huyen = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                        string tinh_gui = this.tinh_gui.Text;
                        frm_dvgt f = (frm_dvgt)form2.Ff_MO("frm_dvgt");
                        // The values reach frm_dvgt only through its constructor, so when Ff_MO
                        // returns a form that is already open, that form is shown with the values
                        // it was created with.
                        if (f == null) f = new frm_dvgt(so_hieu,ma_kh, ma_bc, kluong, ma_diem, ma_tinh, ma_huyen, cuoc_chinh, b_ma_vung, ngaynh,b_ma_dv,tinh_gui);
                        // Setting Owner keeps the opened form in front of this one.
                        f.Owner = this;
                        f.Show();
                        f.Activate();
                    }
                    if (e.KeyCode == Keys.F1 && b_cot == "ma_kh")
                    {
                        BP_MA_CN_KH f1 = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                        if (f1 == null) f1 = new BP_MA_CN_KH();
                        f1.Owner = this;
                        f1.Show();
                        f1.Activate();
                    }
                    if (e.KeyCode == Keys.F1 && b_cot == "ma_kh")
                    {
                        BP_MA_CN_KH f1 = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                        if (f1 == null) f1 = new BP_MA_CN_KH();
                        f1.Owner = this;
                        f1.Show();
                        f1.Activate();
                    }
                    if (e.KeyCode == Keys.F1 && b_cot == "tinh")
                    {
                        BP_ma_tinh f1 = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                        if (f1 == null) f1 = new BP_ma_tinh();
                        f1.Owner = this;
                        f1.Show();
                        f1.Activate();
                    }
                    if (e.KeyCode == Keys.F1 && b_cot == "kluong")
                    {
                        // F1 on kluong opens frm_sk for the row's so_id.
                        string so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                        frm_sk f = (frm_sk)form2.Ff_MO("frm_sk");
                        if (f == null) f = new frm_sk(so_id);
                        f.Owner = this;
                        f.Show();
                        f.Activate();
                    }
                    if (e.KeyCode == Keys.Return)
                    {
                        // b_enter is the flag gr_lke_AfterCellActivate checks before it runs its
                        // per-column setup.
                        b_enter = true;
                        // Each column that has a rule goes to its own check method, which advances
                        // only on success. phong and huyen advance without a check, and cuoc_chinh
                        // first recomputes the total with tong_cuoc1.
                        switch (b_cot)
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
                                // ng_phat ends the row: xuong_dong is called instead of next_cell,
                                // and the handler returns at once.
                                if (b_cot == "ng_phat")
                                {
                                    xuong_dong(gr_lke);
                                    return;
                                }
                                else
                                    next_cell(gr_lke, b_so_cot);
                                break;
                        }
                    }
                    if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                    {
                        // The row index is clamped to the grid, so Down on the last row or Up on
                        // row 0 keeps the same row. For example, with 5 rows, Down on index 4
                        // stays at index 4.
                        int ro = gr_lke.ActiveRow.Index;
                        int tong_so_ro = gr_lke.Rows.Count - 1;
                        if (e.KeyCode == Keys.Down)
                        {
                            if (ro < tong_so_ro) ro = ro + 1;
                        }
                        else
                        {
                            if (ro > 0) ro = ro - 1;
                        }
                        // In pt_tt the arrows are not redirected here, and the same column on the
                        // chosen row is not activated.
                        if (b_cot != "pt_tt")
                        {
                            // The same column is activated on the target row and opened for
                            // editing, so typing goes straight into it.
                            gr_lke.Rows[ro].Cells[b_cot].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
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
                            prev_cell(gr_lke, b_so_cot);
                        }
                    }
                    // This F1 switch shows the ma_kh and tinh lookup forms without setting Owner.
                    if (e.KeyCode == Keys.F1)
                    {
                        switch (b_cot)
                        {
                            case "ma_kh":
                                BP_MA_CN_KH f = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                                if (f == null) f = new BP_MA_CN_KH();
                                f.Show();
                                f.Activate();
                                break;
                            case "tinh":
                                BP_ma_tinh f1 = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                                if (f1 == null) f1 = new BP_ma_tinh();
                                f1.Show();
                                f1.Activate();
                                break;
                            default:
                                break;
                        }

                    }
                }
                catch (Exception)
                { }

            }
        }
        /// <summary>
        /// Prepares the newly activated gr_lke cell. The default customer fill-in and the ch_ct
        /// mark run on every activation, while the per-column setup below runs only when b_enter is
        /// set.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            se.se_nsd r = se.Fse_KTRA();
            string b_cot = gr_lke.ActiveCell.Column.Key;
            string ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            // For units 850, 851, 860 and 861, an empty ma_kh is filled with b_ma_kh_spx in the
            // grid and in the local ma_kh used by the address and name lookups further down.
            if ((r.ma_dvi == "850"|| r.ma_dvi == "851"|| r.ma_dvi == "860"|| r.ma_dvi == "861") & ma_kh == "")
            {
                gr_lke.ActiveRow.Cells["ma_kh"].Value= b_ma_kh_spx;
                ma_kh = b_ma_kh_spx;
            }
            if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != "")
            {
                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }
            // Any exception in the setup below is swallowed, leaving the cell with whatever setup
            // had already run.
            if (b_enter)
            {
                try
                {
                    switch (b_cot)
                    {
                        case "tinh":
                            // A foreign currency gives tinh the dr_den list and VND gives free
                            // entry. When tn_qt is visible its text overrides that choice, so
                            // ma_nt "USD" with tn_qt showing anything but "QT" ends with no list.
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
                            // USD amounts get decimal places in the six money columns: two for
                            // unit 231 and four for all others, appended to the grouped integer
                            // pattern.
                            if (ma_nt.Text == "USD")
                            {
                                string fo = "###.###.###";
                                if (r.ma_dvi == "231") fo += ".##"; else fo += ".####";
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = fo;
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = fo;
                                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = fo;
                                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = fo;
                                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = fo;
                                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = fo;
                            }
                            try
                            {
                                // The mask is assigned, not appended, on each activation, so
                                // decimal parts never pile up. If the lookups below throw, this
                                // integer-only mask stays in place.
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";
                                int i_loai_bp = bang.Fi_TIM_ROW(this.b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                // so_tp from the b_dt_sp row for the row's loai_bp sets the
                                // decimal places of kluong. so_tp 3 gives ".nnn" and a mask of
                                // "nnn,nnn,nnn.nnn", while values outside 1 to 6 add no decimal
                                // part.
                                int so_tp = int.Parse(this.b_dt_sp.Rows[i_loai_bp]["so_tp"].ToString());
                                string s_tp = "";
                                if (i_loai_bp>0)
                                {
                                    if (so_tp == 1) s_tp = ".n";
                                    if (so_tp == 2) s_tp = ".nn";
                                    if (so_tp == 3) s_tp = ".nnn";
                                    if (so_tp == 4) s_tp = ".nnnn";
                                    if (so_tp == 5) s_tp = ".nnnnn";
                                    if (so_tp == 6) s_tp = ".nnnnnn";
                                }
                                int rr = bang.Fi_TIM_ROW(this.b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput += s_tp;
                            }
                            catch { }
                            break;
                        case "dchi":
                            // The column hint is appended to whatever text ten_huyen already
                            // holds, each time the dchi cell is activated.
                            ten_huyen.Text += "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                            try
                            {
                                // Unit 631 skips the load, so dr_dchi_ct keeps its previous
                                // source.
                                if (r.ma_dvi=="631")
                                {

                                }
                                else
                                {
                                    // Both cached tables are dropped before the address list for
                                    // ma_kh is read from CPN_DCHI_KH_LKE and bound to dr_dchi_ct.
                                    b_dt_dchi = null;
                                    b_dt_ten_nhan = null;
                                    b_dt_dchi = dbsql.Fdt_LKE(ma_kh, "CPN_DCHI_KH_LKE");
                                    dr_dchi_ct.DataSource = b_dt_dchi;

                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show( ex.Message);

                            }

                            break;
                        case "ten_kh":
                            try
                            {
                                if (r.ma_dvi == "631")
                                {


                                }
                                else
                                {
                                    b_dt_ten_nhan = null;
                                    // Recipient names saved for ma_kh come from CPN_TEN_NHAN_LKE
                                    // and become the source of dr_ten_nhan. Unit 631 again keeps
                                    // the old list.
                                    b_dt_ten_nhan = dbsql.Fdt_LKE(ma_kh, "CPN_TEN_NHAN_LKE");
                                    dr_ten_nhan.DataSource = b_dt_ten_nhan;

                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show( ex.Message);
                            }
                            break;
                        case "vung_sau":
                            ktra_bs(gr_lke, "vung_sau");
                            break;
                        case "cuoc_chinh":
                            // The main charge is computed by cuoc_chinh1 only when the cell is
                            // empty or 0, so a charge already typed or computed is kept.
                            if (gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "" || gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "0")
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
                            // On ghi_chu the total is recomputed only while the dthu checkbox is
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
                            // The so_hieu value held when the cell is entered is saved in
                            // b_so_hieu_cu, before any edit to it.
                            b_so_hieu_cu = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();

                            break;
                        default:
                            break;

                    }
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Looks up the surcharge for the active row from CPN_HOI_PPNL, sending customer, item
        /// type, province, district and the sending province tinh_gui in that order. The first cell
        /// of the result is stored in b_phu_phi only while b_phu_phi is 0, so a surcharge already
        /// held is not replaced here. An empty result or a non-numeric cell raises an exception
        /// whose message is shown, and b_phu_phi is left unchanged.
        /// </summary>
        private void P_HOI_PPNL()
        {
            string a = gr_lke.ActiveRow.Cells["tinh"].Text;
            string b = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            string c = gr_lke.ActiveRow.Cells["huyen"].Text;
            string m = gr_lke.ActiveRow.Cells["loai_bp"].Text;

            string em = tinh_gui.Text;
            object[] p = new object[] { b,m,a,c,em};
            DataTable r = new DataTable();
            try
            {
                r = dbsql.Fdt_LKE(p, "CPN_HOI_PPNL");
                if (b_phu_phi==0)
                {

                   
                    b_phu_phi = double.Parse(r.Rows[0][0].ToString());
                }
                    
            }
            catch (Exception ex)
            {
                MessageBox.Show( ex.Message);
            }
        }
        /// <summary>
        /// Asks CPN_HOI_PPNL_DV for a flag for the active row's customer and returns "C" only when
        /// the first cell of the result is exactly "C". Anything else, including an empty result or
        /// a failing query, yields "K" without a message.
        /// </summary>
        private string P_HOI_PPNL_DV()
        {
            string a = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            object[] p = new object[] { a };
            string r1 = "K";
            DataTable r = new DataTable();
            try
            {
                r = dbsql.Fdt_LKE(p, "CPN_HOI_PPNL_DV");
                if (r.Rows[0][0].ToString() == "C")
                {
                    r1 = "C";
                }
            }
            catch (Exception)
            {
                r1 = "K";
            }
            return r1;
        }
        /// <summary>
        /// Follows the same pattern for CPN_HOI_GOM_VAT: it returns "C" only when the first cell is
        /// "C" and "K" otherwise. The row count is checked before reading, so an empty result
        /// returns "K" quietly, while a failing query shows its message and still returns "K".
        /// </summary>
        private string P_HOI_GOM_VAT()
        {
            string r1 = "K";
            string a = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            object[] p = new object[] { a };
            DataTable r = new DataTable();
            try
            {
                r = dbsql.Fdt_LKE(p, "CPN_HOI_GOM_VAT");
                if (r.Rows.Count > 0)
                {
                    if (r.Rows[0][0].ToString()=="C")
                    {
                        r1 = "C";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show( ex.Message);
            }
            return r1;
        }
    }
}
