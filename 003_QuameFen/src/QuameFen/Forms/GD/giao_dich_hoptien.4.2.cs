/*
 * Drives keyboard entry in the item grid gr_lke and loads the list of vouchers for a date into
 * gr_ctu. The KeyDown handler takes the active column's key, then either opens a lookup form on
 * F1/F2 or, on Enter, runs that column's check, such as ktra_nv_gn or ktra_nv_phat. Those checks
 * call next_cell with b_so_cot only when the value passes, so a bad value leaves the cursor where
 * it is. Pressing Enter also sets the shared flag b_enter, and gr_lke_AfterCellActivate skips its
 * per-column setup until that flag is true.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using Cthuvien.lop;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabbedMdi;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien : fnhap
    {
        private void ktra_nv_gn(UltraGrid gr, string b_cot)
        {
            // n1 holds the session user; only its ma_dvi (unit code) is read below, to decide
            // which units must name a payer.
            se.se_nsd n1 = se.Fse_KTRA();
            try
            {
                // The name label is cleared first so a name shown for an earlier row does not stay
                // when this check fails or takes another branch.
                ten_huyen.Text = "";
                string s = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                // pt_tt picks the rule: "T" needs a known employee in the checked cell, "P" may
                // need a payer code, and any other value simply moves on.
                if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "T")
                {
                    if (s == "")
                    {
                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                        return;
                    }
                    if (s != "")
                    {
                        // Fi_TIM_ROW returns the row index in se.b_dt_cbo whose "ma" equals s, or
                        // a negative value when there is none; that row's "ten" is then shown in
                        // ten_huyen.
                        int n = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", s);
                        if (n < 0)
                        {
                            // On an unknown code the message is shown but next_cell is not called,
                            // so the user stays in the cell to correct it.
                            MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                        }
                        else
                        {
                            ten_huyen.Text = se.b_dt_cbo.Rows[n]["ten"].ToString();
                            next_cell(gr_lke, this.b_so_cot);
                        }
                    }
                }
                else if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "P")
                {
                    // The test is true when ma_dvi equals any code in the listed set, or is "850";
                    // those units skip the payer check and move straight on. Only units outside
                    // the set go on to the ng_phat and payer checks below.
                    if (!(n1.ma_dvi != "650" && n1.ma_dvi != "680" && n1.ma_dvi != "681" && n1.ma_dvi != "682" && n1.ma_dvi != "683" && n1.ma_dvi != "260" && n1.ma_dvi != "261" && n1.ma_dvi != "262" && n1.ma_dvi != "710" && n1.ma_dvi != "720" && n1.ma_dvi != "630" && n1.ma_dvi != "631" && n1.ma_dvi != "730" && n1.ma_dvi != "740" && n1.ma_dvi != "170" && n1.ma_dvi != "171" && n1.ma_dvi != "172" && n1.ma_dvi != "680" && n1.ma_dvi != "681" && n1.ma_dvi != "682" && n1.ma_dvi != "683" && n1.ma_dvi != "684" && n1.ma_dvi != "685" && n1.ma_dvi != "686" && n1.ma_dvi != "687" && n1.ma_dvi != "688" && n1.ma_dvi != "689" && n1.ma_dvi != "690" && n1.ma_dvi != "691" && n1.ma_dvi != "760" && n1.ma_dvi != "144" && n1.ma_dvi != "141" && n1.ma_dvi != "148" && n1.ma_dvi != "180" && n1.ma_dvi != "181" && n1.ma_dvi != "182" && n1.ma_dvi != "183" && n1.ma_dvi != "184" && n1.ma_dvi != "110" && n1.ma_dvi != "120" && n1.ma_dvi != "150" && n1.ma_dvi != "190" && n1.ma_dvi != "641" && n1.ma_dvi != "280" && n1.ma_dvi != "300" && n1.ma_dvi != "260" && n1.ma_dvi != "310" && n1.ma_dvi != "320" && n1.ma_dvi != "620" && n1.ma_dvi != "470" && n1.ma_dvi != "330" && n1.ma_dvi != "350" && n1.ma_dvi != "642" && n1.ma_dvi != "380" && n1.ma_dvi != "390" && n1.ma_dvi != "400" && n1.ma_dvi != "401" && n1.ma_dvi != "290" && n1.ma_dvi != "420" && n1.ma_dvi != "430" && n1.ma_dvi != "440" && n1.ma_dvi != "460" && n1.ma_dvi != "500" && n1.ma_dvi != "220" && n1.ma_dvi != "340" && n1.ma_dvi != "660" && n1.ma_dvi != "550" && n1.ma_dvi != "510" && n1.ma_dvi != "580" && n1.ma_dvi != "240" && n1.ma_dvi != "610" && n1.ma_dvi != "590" && n1.ma_dvi != "591") || n1.ma_dvi == "850")
                    {
                        next_cell(gr_lke, this.b_so_cot);
                    }
                    else
                    {
                        // When the ng_phat column is hidden in the grid layout, the payer code is
                        // not checked at all.
                        if (gr_lke.DisplayLayout.Bands[0].Columns["ng_phat"].Hidden == true)
                        {
                            next_cell(gr_lke, this.b_so_cot);
                        }

                        else
                        {
                            if (s == "")
                            {
                                MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-Đơn vị, Đối tác;K-Khách hàng; ");
                                return;
                            }
                            // s is known to be non-empty here, so the first character is the payer
                            // type and the rest is the code: "K123" gives type "K" and code "123",
                            // which is looked up in the customer table.
                            string s1 = s.Substring(0, 1);
                            string s2 = s.Substring(1);
                            if (s1 == "K")
                            {
                                int n = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", s2);
                                if (n < 0)
                                {
                                    MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                    return;
                                }
                                else
                                {
                                    next_cell(gr_lke, this.b_so_cot);
                                }
                            }
                            else
                            {
                                if (s1 == "D")
                                {
                                    // For type "D" the code is first looked up among units in
                                    // se.b_dt_dvi and, when not found there, among customers in
                                    // se.b_dt_ma_kh; only a miss in both stops entry.
                                    int n = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", s2);
                                    if (n < 0)
                                    {
                                        n = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", s2);
                                        if (n < 0)
                                        {
                                            MessageBox.Show("Lỗi:Chưa khai báo đối tượng thu hộ");
                                            return;
                                        }
                                        else
                                        {
                                            next_cell(gr_lke, this.b_so_cot);
                                        }
                                    }
                                    else
                                    {
                                        next_cell(gr_lke, this.b_so_cot);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng");
                                    return;
                                }
                            }
                        }
                    }
                }
                else
                {
                    next_cell(gr_lke, this.b_so_cot);
                }
            }
            catch
            {
                // Any exception in the check, for example a missing cell or no active row, ends
                // here with the same unknown-employee message, and the cursor does not move.
                MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
            }
        }

        private void ktra_nv_phat(UltraGrid gr, string b_cot)
        {
            se.se_nsd n1 = se.Fse_KTRA();
            try
            {
                // The trimmed cell text must be exactly "LP" or "EMS"; the comparison is
                // case-sensitive, so "lp" is rejected.
                string s = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                if (s != "LP" & s != "EMS")
                {
                    MessageBox.Show("Lỗi:Chọn tuyến phát EMS hoặc LP");
                    return;
                }
                next_cell(gr_lke, this.b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi:Tuyến phát");
            }
        }

        private void P_LKE()
        {
            // ng becomes the date as a number passed to CPN_CTU_LKE. Text with a "/" goes through
            // chuyen.CNG_SO using its first 10 characters; other text is read as ddMMyyyy and
            // reordered to yyyyMMdd.
            int ng = 0;
            if (ngay_nh.Text.Contains("/"))
            {
                ng = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            }
            else
            {
                // Characters 4 to 7 give the year, 2 to 3 the month and 0 to 1 the day, so
                // "ddMMyyyy" becomes the digits "yyyyMMdd" before int.Parse; text shorter than 8
                // characters throws here.
                ng = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }
            object[] n = {ng.ToString()};
            var ds = dbsql.Fds_LKE(n, "CPN_CTU_LKE");
            // Inside this method the local bang names the returned table, not the bang helper
            // class used elsewhere in the file.
            var bang = ds.Tables[0];
            gr_ctu.DataSource = bang;

            // Each loaded voucher whose ma_tke is not "0" is painted cyan, marking it apart from
            // those with ma_tke "0".
            for (int tt = 0; tt < gr_ctu.Rows.Count; tt++)
            {
                if (gr_ctu.Rows[tt].Cells["ma_tke"].Value.ToString() != "0")
                {
                    gr_ctu.DisplayLayout.Rows[tt].CellAppearance.BackColor = Color.Cyan;
                }
            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // Starts a new voucher: ctu_moi runs first, then the name field is unlocked and
            // cleared for typing, the rate combo goes back to its first entry, and se.b_dt_dv is
            // reloaded from BP_MA_TSC_XEM_CTIET with the argument 1.
            ctu_moi();
            ten_ctu.ReadOnly = false;
            ten_ctu.Text = "";
            ten_ctu.Focus();
            ma_bcuoc.SelectedIndex = 0;
            se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
        }

        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            se.se_nsd n1 = se.Fse_KTRA();
            try
            {
                string s = "";
                try
                {
                    // With no active cell, reading the column key throws; the empty catch leaves s
                    // as "", so none of the column branches below match.
                    s = gr_lke.ActiveCell.Column.Key;
                }
                catch
                {
                }
                if (e.KeyCode == Keys.F2 && s == "vung_sau")
                {
                    string s_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                }

                if (e.KeyCode == Keys.F1 && s == "vung_sau")
                {
                    string s_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    string s_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
                    // The tracking number is kept in b_act_so_hieu so that code run after the
                    // service form is opened can know which row it came from.
                    b_act_so_hieu = s_so_hieu;
                    string s_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
                    string s_ng_nh = chuyen.CNG_SO(ngay_nh.Text).ToString();
                    string s_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                    string s_cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();

                    string s_ma_dvi = n1.ma_dvi;
                    string s_tinh = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                    string s_huyen = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                    string s_tinh_gui = tinh_gui.Text;

                    // form2.Ff_MO is asked for an open frm_dvgt first. Only when it returns null
                    // is a new one built, taking the row's customer, weight, province, district,
                    // fare, date, the sender province and the b_ma_vung and b_ma_dv fields.
                    transporter.Forms.GD.frm_dvgt fKK = (transporter.Forms.GD.frm_dvgt) form2.Ff_MO("frm_dvgt");
                    if (fKK == null) fKK = new transporter.Forms.GD.frm_dvgt(s_so_hieu, s_ma_kh, s_ma_bcuoc, s_kluong, s_ma_dvi, s_tinh, s_huyen, s_cuoc_chinh, b_ma_vung, s_ng_nh, b_ma_dv, s_tinh_gui);
                    fKK.Owner = this;
                    fKK.Show();
                    fKK.Activate();
                }

                if (e.KeyCode == Keys.F1 && s == "ma_kh") // tim khach hang
                {
                    BP_MA_CN_KH dr = (BP_MA_CN_KH) form2.Ff_MO("BP_MA_CN_KH");
                    if (dr == null) dr = new BP_MA_CN_KH();
                    dr.Owner = this;
                    dr.Show();
                    dr.Activate();
                }

                if (e.KeyCode == Keys.F1 && s == "ma_kh") // tìm khách hàng
                {
                    BP_MA_CN_KH frm = (BP_MA_CN_KH) form2.Ff_MO("BP_MA_CN_KH");
                    if (frm == null) frm = new BP_MA_CN_KH();
                    frm.Owner = this;
                    frm.Show();
                    frm.Activate();
                }

                // F1 in the province column opens the province lookup form, owned by this form.
                if (e.KeyCode == Keys.F1 && s == "tinh")
                {
                    BP_ma_tinh frm = (BP_ma_tinh) form2.Ff_MO("BP_ma_tinh");
                    if (frm == null) frm = new BP_ma_tinh();
                    frm.Owner = this;
                    frm.Show();
                    frm.Activate();
                }

                // F1 or F2 in the weight column opens frm_sk; a new instance gets the row's so_id.
                if (e.KeyCode == Keys.F1 && s == "kluong") // tim sku
                {
                    string s_so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk frm = (frm_sk) form2.Ff_MO("frm_sk");
                    if (frm == null) frm = new frm_sk(s_so_id);
                    frm.Owner = this;
                    frm.Show();
                    frm.Activate();
                }

                if (e.KeyCode == Keys.F2 && s == "kluong") // tim sku
                {
                    string s_so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk frm = (frm_sk) form2.Ff_MO("frm_sk");
                    if (frm == null) frm = new frm_sk(s_so_id);
                    frm.Owner = this;
                    frm.Show();
                    frm.Activate();
                }

                if (e.KeyCode == Keys.Return)
                {
                    // b_enter lets gr_lke_AfterCellActivate run its per-column setup for the cell
                    // that becomes active after this Enter.
                    b_enter = true;
                    switch (s)
                    {
                        // Each case runs the check for its column; the check itself decides
                        // whether to call next_cell, so a failed check keeps the cursor in place.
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
                            next_cell(gr_lke, this.b_so_cot);
                            break;
                        case "tinh":
                            ktra_tinh(gr_lke, "tinh");
                            break;
                        case "huyen":
                            next_cell(gr_lke, this.b_so_cot);
                            break;
                        case "kluong":
                            ktra_kluong(gr_lke, "kluong");
                            break;
                        case "vung_sau":
                            ktra_dv(gr_lke, "vung_sau");
                            break;
                        case "cuoc_chinh":
                            // Enter on the main fare recomputes the row totals with tong_cuoc1
                            // before moving to the next cell.
                            tong_cuoc1();
                            next_cell(gr_lke, this.b_so_cot);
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
                            // Enter in ng_phat calls xuong_dong instead of next_cell; every other
                            // column without its own case just moves to the next cell.
                            if (s == "ng_phat")
                            {
                                xuong_dong(gr_lke);
                            }
                            else next_cell(gr_lke, this.b_so_cot);
                            break;
                    }
                }
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    // The new row index is clamped to the grid: with 5 rows and the last row
                    // active (index 4), Down keeps index 4, and Up at index 0 stays at 0.
                    int index = gr_lke.ActiveRow.Index;
                    int max_row = gr_lke.Rows.Count - 1;
                    if (e.KeyCode == Keys.Down)
                    {
                        if (index < max_row) index += 1;
                    }
                    else
                    {
                        if (index > 0) index -= 1;
                    }
                    // In pt_tt the arrows do not move the cursor, so the user can change the
                    // payment choice with them.
                    if (s != "pt_tt")
                    {
                        // The same column is activated in the target row and put into edit mode,
                        // so typing can go on directly.
                        gr_lke.Rows[index].Cells[s].Activate();
                        gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                    }
                }
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    // Right moves one cell forward and Left one cell back, both counted by
                    // b_so_cot.
                    if (e.KeyCode == Keys.Right)
                    {
                        next_cell(gr_lke, this.b_so_cot);
                    }
                    else
                    {
                        prev_cell(gr_lke, this.b_so_cot);
                    }
                }
                // This second F1 switch opens the customer or province lookup again; here the form
                // is shown without Owner set.
                if (e.KeyCode == Keys.F1)
                {
                    switch (s)
                    {
                        case "ma_kh":
                            BP_MA_CN_KH fDT = (BP_MA_CN_KH) form2.Ff_MO("BP_MA_CN_KH");
                            if (fDT == null) fDT = new BP_MA_CN_KH();
                            fDT.Show();
                            fDT.Activate();
                            break;
                        case "tinh":
                            BP_ma_tinh fDT1 = (BP_ma_tinh) form2.Ff_MO("BP_ma_tinh");
                            if (fDT1 == null) fDT1 = new BP_ma_tinh();
                            fDT1.Show();
                            fDT1.Activate();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error from the handlers above is shown as its message text and the key press
                // ends there.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs per-column setup when a cell is entered. Unit "210" gets the default customer
        /// b_ma_kh_rentadex filled into an empty customer cell.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            // n1.ma_dvi selects unit-specific rules: "210" fills a default customer, "231" uses a
            // shorter USD format, and "631" skips address and name lists.
            se.se_nsd n1 = se.Fse_KTRA();
            var s1 = gr_lke.ActiveCell.Column.Key;
            var s_ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            // The default customer is written to both the cell and s_ma_kh, so the address and
            // name lookups below use it when the cell was empty.
            if (n1.ma_dvi == "210" & s_ma_kh == "")
            {
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_rentadex;
                s_ma_kh = b_ma_kh_rentadex;
            }
            if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != "")
            {
                // ch_ct is set to "1" whenever the so_id_ctu cell's string form is not empty.
                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }
            // Until Enter has been pressed once in the grid, b_enter stays false and none of the
            // per-column setup below runs.
            if (b_enter == true)
                try
                {
                    switch (s1)
                    {
                        case "tinh":
                            // A currency other than VND attaches the dr_den value list to the
                            // province column; VND removes it.
                            if (ma_nt.Text != "VND")
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
                            }
                            else
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                            }
                            // When tn_qt is visible its text overrides the currency rule: "QT"
                            // attaches dr_den, any other text removes it.
                            if (tn_qt.Visible == true)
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
                            // For USD the money columns get a decimal format: unit "231" adds 2
                            // decimal places and every other unit adds 4.
                            if (ma_nt.Text == "USD")
                            {
                                string s_fmt;
                                s_fmt = "###.###.###";
                                if (n1.ma_dvi == "231")
                                    s_fmt = s_fmt + ".##";
                                else
                                    s_fmt = s_fmt + ".####";
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = s_fmt;
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = s_fmt;
                                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = s_fmt;
                                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = s_fmt;
                                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = s_fmt;
                                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = s_fmt;
                            }
                            try
                            {
                                // The mask is first reset to whole numbers, so entering this cell
                                // again does not append decimal places twice.
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";
                                int index_1 = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());

                                // so_tp from the product type row gives the number of decimals: 3
                                // gives ".nnn", so the mask becomes "nnn,nnn,nnn.nnn"; a value
                                // outside 1 to 6 adds none.
                                int n_sotp = int.Parse(b_dt_sp.Rows[index_1]["so_tp"].ToString());
                                string s_tp = "";
                                if (index_1 > 0)
                                {
                                    if (n_sotp == 1)
                                        s_tp = ".n";
                                    if (n_sotp == 2)
                                        s_tp = ".nn";
                                    if (n_sotp == 3)
                                        s_tp = ".nnn";
                                    if (n_sotp == 4)
                                        s_tp = ".nnnn";
                                    if (n_sotp == 5)
                                        s_tp = ".nnnnn";
                                    if (n_sotp == 6)
                                        s_tp = ".nnnnnn";
                                }
                                index_1 = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                // If the product type is not found, Rows with a negative index
                                // throws before this line, the empty catch swallows it, and the
                                // weight keeps the whole-number mask.
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput += s_tp;
                            }
                            catch
                            {
                            }

                            break;
                        case "dchi":
                            // The hint text lists the fields expected in the address cell:
                            // receiver name, receiver phone and receiver address.
                            ten_huyen.Text += "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                            try
                            {
                                // For unit "631" this return ends the whole handler, so no address
                                // list is loaded.
                                if (n1.ma_dvi == "631") return;
                                b_dt_dchi = null;
                                b_dt_ten_nhan = null;
                                // The customer's saved addresses come from CPN_DCHI_KH_LKE and
                                // feed the dr_dchi_ct drop-down.
                                b_dt_dchi = dbsql.Fdt_LKE(s_ma_kh, "CPN_DCHI_KH_LKE");
                                dr_dchi_ct.DataSource = b_dt_dchi;
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }


                            break;
                        case "ten_kh":
                            try
                            {
                                if (n1.ma_dvi == "631") return;
                                b_dt_ten_nhan = null;
                                // The customer's saved receiver names come from CPN_TEN_NHAN_LKE
                                // and feed the dr_ten_nhan drop-down.
                                b_dt_ten_nhan = dbsql.Fdt_LKE(s_ma_kh, "CPN_TEN_NHAN_LKE");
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
                        case "cuoc_chinh":
                            // The fare is computed by cuoc_chinh1 only when the cell is empty or
                            // "0", so a fare the user typed is kept.
                            if (gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "" ||
                                gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "0")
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
                            // Leaving dthu unchecked makes the total recompute on reaching
                            // ghi_chu; with dthu checked the totals are left as they are.
                            if (dthu.Checked == false)
                            {
                                tong_cuoc1();
                            }
                            break;
                        case "loai_bp":
                            ktra_lbp(gr_lke, "loai_bp");
                            break;
                        case "so_hieu":
                            // b_so_hieu_cu keeps the tracking number the cell held when it was
                            // entered, before any edit.
                            b_so_hieu_cu = (gr_lke.ActiveRow.Cells["so_hieu"].Value).ToString();
                            break;
                    }
                }
                catch (Exception ex)
                {
                }
        }

        private void P_HOI_PPNL()
        {
            // The district, province, customer and product type come from the active row, and the
            // payment method from tu_dvi.
            var s_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            var s_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            var s_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
            var s_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            var s_cach_ttoan = tu_dvi.Text;
            // The argument order customer, product type, province, district, payment method is the
            // order CPN_HOI_PPNL is called with.
            object[] n = {s_ma_kh, s_loai_bp, s_tinh, s_huyen, s_cach_ttoan};
            var b_dt = new DataTable();
            try
            {
                b_dt = dbsql.Fdt_LKE(n, "CPN_HOI_PPNL");
            }
            catch (Exception ex)
            {
                // A failed call is shown as a message, and b_dt stays the empty table created
                // above.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
