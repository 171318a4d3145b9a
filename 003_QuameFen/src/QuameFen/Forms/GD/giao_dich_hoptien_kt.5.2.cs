/*
 * Handles keyboard entry and per-cell checks on the gr_lke grid, and loads the voucher list into
 * gr_ctu. Pressing Enter in gr_lke sets b_enter and passes the active column key to a checker
 * method. The checker either shows an error and leaves focus where it is, or calls next_cell with
 * b_so_cot to move on. gr_lke_AfterCellActivate then prepares the newly active cell: its value
 * list, number format, input mask, or dropdown data fetched through dbsql stored procedures. F1
 * and F2 open lookup forms through form2.Ff_MO, which hands back an open instance when there is
 * one.
 */
using System;
using System.Data.OracleClient;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
using System.Data;
using Cthuvien;
using transporter.Forms.GD;
using Infragistics.Win.UltraWinGrid;
using DevComponents.DotNetBar;
using System.Dynamic;

namespace QuameFen.Forms.GD
{
public partial class giao_dich_hoptien_kt : Cthuvien.fnhap
{
    /// <summary>
    /// Checks the receiver or payer cell b_cot against the row's pt_tt. For "T" the code must be
    /// non-empty and found in se.b_dt_cbo column "ma". For "P" the check depends on the user's unit
    /// and on whether the ng_phat column is visible. Any other pt_tt moves on without a check.
    /// Focus always moves in gr_lke, whatever grid is passed in.
    /// </summary>
    private void ktra_nv_gn(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
    {
        se.se_nsd nsd = se.Fse_KTRA();
        try
        {
            // Cleared first so that an error path does not leave the name of an earlier row on
            // screen.
            ten_huyen.Text = "";
            string b = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
            if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "T") // tien mat
            {
                if (b == "")
                {
                    MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                    return;
                }
                else if (b != "")
                {
                    // Fi_TIM_ROW gives a negative index when no row matches, and then focus stays
                    // on the cell.
                    int i_row = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", b);
                    if (i_row < 0)
                    {
                        MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                    }
                    else
                    {
                        // Shows the matched employee name from the same lookup table before moving
                        // on.
                        ten_huyen.Text = se.b_dt_cbo.Rows[i_row]["ten"].ToString();
                        next_cell(gr_lke, b_so_cot);
                    }
                }
            }
            else if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "P")
            {
                // For the current user's unit codes listed here, the payer code is not checked at
                // all. The same is true when the ng_phat column is hidden.
                if (nsd.ma_dvi == "650" || nsd.ma_dvi == "680" || nsd.ma_dvi == "681" || nsd.ma_dvi == "682"
                    || nsd.ma_dvi == "683" || nsd.ma_dvi == "260" || nsd.ma_dvi == "261" || nsd.ma_dvi == "262"
                    || nsd.ma_dvi == "710" || nsd.ma_dvi == "720" || nsd.ma_dvi == "630" || nsd.ma_dvi == "631"
                    || nsd.ma_dvi == "730" || nsd.ma_dvi == "740" || nsd.ma_dvi == "170" || nsd.ma_dvi == "171"
                    || nsd.ma_dvi == "172" || nsd.ma_dvi == "680" || nsd.ma_dvi == "681" || nsd.ma_dvi == "682"
                    || nsd.ma_dvi == "683" || nsd.ma_dvi == "684" || nsd.ma_dvi == "685" || nsd.ma_dvi == "686"
                    || nsd.ma_dvi == "687" || nsd.ma_dvi == "688" || nsd.ma_dvi == "689" || nsd.ma_dvi == "690"
                    || nsd.ma_dvi == "691" || nsd.ma_dvi == "760" || nsd.ma_dvi == "144" || nsd.ma_dvi == "141"
                    || nsd.ma_dvi == "148" || nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182"
                    || nsd.ma_dvi == "183" || nsd.ma_dvi == "184" || nsd.ma_dvi == "110" || nsd.ma_dvi == "120"
                    || nsd.ma_dvi == "150" || nsd.ma_dvi == "190" || nsd.ma_dvi == "641" || nsd.ma_dvi == "280"
                    || nsd.ma_dvi == "300" || nsd.ma_dvi == "260" || nsd.ma_dvi == "310" || nsd.ma_dvi == "320"
                    || nsd.ma_dvi == "620" || nsd.ma_dvi == "470" || nsd.ma_dvi == "330" || nsd.ma_dvi == "350"
                    || nsd.ma_dvi == "642" || nsd.ma_dvi == "380" || nsd.ma_dvi == "390" || nsd.ma_dvi == "400"
                    || nsd.ma_dvi == "401" || nsd.ma_dvi == "290" || nsd.ma_dvi == "420" || nsd.ma_dvi == "430"
                    || nsd.ma_dvi == "440" || nsd.ma_dvi == "460" || nsd.ma_dvi == "500" || nsd.ma_dvi == "220"
                    || nsd.ma_dvi == "340" || nsd.ma_dvi == "660" || nsd.ma_dvi == "550" || nsd.ma_dvi == "510"
                    || nsd.ma_dvi == "580" || nsd.ma_dvi == "240" || nsd.ma_dvi == "610" || nsd.ma_dvi == "590"
                    || nsd.ma_dvi == "591" || nsd.ma_dvi == "850")
                    next_cell(gr_lke, b_so_cot);
                else if (gr_lke.DisplayLayout.Bands[0].Columns["ng_phat"].Hidden)
                    next_cell(gr_lke, b_so_cot);
                else
                {
                    // The payer code is a one-letter kind prefix followed by the code itself.
                    if (b == "")
                    {
                        MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-Đơn vị, Đối tác;K-Khách hàng; ");
                        return;
                    }
                    // Because b is non-empty here, Substring(0, 1) cannot throw. For example
                    // "K123" gives kind "K" and code "123".
                    string by = b.Substring(0, 1);
                    string ma = b.Substring(1);
                    if (by == "K")
                    {
                        // A "K" payer must exist in the customer table se.b_dt_ma_kh.
                        int i_row = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma);
                        if (i_row < 0)
                        {
                            MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                            return;
                        }
                        next_cell(gr_lke, b_so_cot);
                    }
                    else if (by == "D")
                    {
                        // A "D" payer is looked up in the units table first, and the customer
                        // table is used as a fallback. It passes when either table has the code.
                        int i_row = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", ma);
                        if (i_row < 0)
                        {
                            i_row = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma);
                            if (i_row < 0)
                            {
                                MessageBox.Show("Lỗi:Chưa khai báo đối tượng thu hộ");
                                return;
                            }
                            next_cell(gr_lke, b_so_cot);
                        }
                        else
                            next_cell(gr_lke, b_so_cot);
                    }
                    else
                    {
                        // Any prefix other than K or D is rejected, and focus stays.
                        MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng");
                        return;
                    }
                }
            }
            else
            {
                // Other payment kinds need no receiver check.
                next_cell(gr_lke, b_so_cot);
            }
        }
        catch
        {
            // Reached on any exception, for example when no row is active or a column key is
            // missing. It shows the same message as the not-found case.
            System.Windows.Forms.MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
            return;
        }

    }
    /// <summary>
    /// Accepts only the exact trimmed values "LP" or "EMS" for the delivery route. Anything else,
    /// including lower case, shows an error and keeps focus.
    /// </summary>
    private void ktra_nv_phat(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
    {
        se.se_nsd nsd = se.Fse_KTRA();
        try
        {
            string b = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
            if (b != "LP" & b != "EMS")
            {
                MessageBox.Show("Lỗi:Chọn tuyến phát EMS hoặc LP");
                return;
            }
            next_cell(gr_lke, b_so_cot);
        }
        catch
        {
            MessageBox.Show("Lỗi:Tuyến phát");
            return;
        }
    }


    /// <summary>
    /// Reloads the voucher list for the date in ngay_nh into gr_ctu.
    /// </summary>
    private void P_LKE()
    {
        int n_ngay = 0;
        // Text with slashes is converted by chuyen.CNG_SO from its first ten characters.
        if (ngay_nh.Text.Contains("/"))
        {
            n_ngay = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
        }
        else
        {
            // Otherwise the text is read as eight digits in day-month-year order and rearranged to
            // year-month-day. For example "12345678" becomes 56783412.
            n_ngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
        }
        Object[] obj1 = { n_ngay.ToString() };
        // The date number goes to CPN_CTU_LKE as a string, and the first returned table is bound
        // to gr_ctu.
        DataSet ds = dbsql.Fds_LKE(obj1, "CPN_CTU_LKE");
        System.Data.DataTable dt = ds.Tables[0];
        gr_ctu.DataSource = dt;
        // Rows whose ma_tke is anything other than "0" are painted cyan so they stand out in the
        // list.
        for (int i = 0; i < gr_ctu.Rows.Count; i++)
        {
            if (gr_ctu.Rows[i].Cells["ma_tke"].Value.ToString() != "0")
            {
                gr_ctu.DisplayLayout.Rows[i].CellAppearance.BackColor = System.Drawing.Color.Cyan;
            }
        }
    }
    /// <summary>
    /// Starts a new voucher. ctu_moi runs first, then the name box is unlocked, cleared and
    /// focused, and the charge type goes back to its first item.
    /// </summary>
    private void button5_Click(object sender, EventArgs e)
    {
        ctu_moi();
        ten_ctu.ReadOnly = false;
        ten_ctu.Text = "";
        ten_ctu.Focus();
        ma_bcuoc.SelectedIndex = 0;
        // Reloads se.b_dt_dv from BP_MA_TSC_XEM_CTIET with parameter 1 for the new voucher.
        se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
    }


    /// <summary>
    /// Central key handler for gr_lke. Function keys open lookup forms, Enter validates and
    /// advances, and arrow keys move between cells. Any exception is shown as a message box.
    /// </summary>
    private void gr_lke_KeyDown(object sender, KeyEventArgs e)
    {

        se.se_nsd nsd = se.Fse_KTRA();
        try
        {
            string idx = "";
            // With no active cell, idx stays empty, so none of the column-specific branches below
            // match.
            try
            {
                idx = gr_lke.ActiveCell.Column.Key;
            }
            catch
            { }
            if (e.KeyCode == Keys.F2 && idx == "vung_sau")
            {
                string ma_kh1 = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
            }
            // F1 in vung_sau opens the value-added service form, passing it the row's item,
            // customer, weight, charge and place fields.
            if (e.KeyCode == Keys.F1 && idx == "vung_sau")
            {
                string ma_kh1 = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                string so_hieu1 = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
                // Remembers which item number the service form was opened for.
                b_act_so_hieu = so_hieu1;
                string ma_bcu = ma_bcuoc.SelectedValue.ToString();
                string ngayy = chuyen.CNG_SO(ngay_nh.Text).ToString();
                string kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                string cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                string ma_tinh = nsd.ma_dvi;
                string tinh = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                string huyen = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                string c_pphi = tinh_gui.Text;
                transporter.Forms.GD.frm_dvgt dvgt = (transporter.Forms.GD.frm_dvgt)form2.Ff_MO("frm_dvgt");
                // A new form is built only when none is open. An already open frm_dvgt is shown as
                // it is, without these arguments.
                if (dvgt == null) dvgt = new transporter.Forms.GD.frm_dvgt(so_hieu1, ma_kh1, ma_bcu, kluong, ma_tinh, tinh, huyen, cuoc_chinh, b_ma_vung, ngayy, b_ma_dv, c_pphi);
                dvgt.Owner = this;
                dvgt.Show();
                dvgt.Activate();
            }
            // F1 in ma_kh opens the customer form, owned by this form.
            if (e.KeyCode == Keys.F1 && idx == "ma_kh")
            {
                BP_MA_CN_KH kh = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                if (kh == null) kh = new BP_MA_CN_KH();
                kh.Owner = this;
                kh.Show();
                kh.Activate();
            }
            if (e.KeyCode == Keys.F1 && idx == "ma_kh")
            {
                BP_MA_CN_KH kh = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                if (kh == null) kh = new BP_MA_CN_KH();
                kh.Owner = this;
                kh.Show();
                kh.Activate();
            }
            // F1 in tinh opens the province lookup form.
            if (e.KeyCode == Keys.F1 && idx == "tinh")
            {
                BP_ma_tinh tinh = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                if (tinh == null) tinh = new BP_ma_tinh();
                tinh.Owner = this;
                tinh.Show();
                tinh.Activate();
            }
            // F1 or F2 in kluong opens frm_sk for the row's so_id.
            if (e.KeyCode == Keys.F1 && idx == "kluong")
            {
                string mk = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                frm_sk frm_sk = (frm_sk)form2.Ff_MO("frm_sk");
                if (frm_sk == null) frm_sk = new frm_sk(mk);
                frm_sk.Owner = this;
                frm_sk.Show();
                frm_sk.Activate();
            }
            if (e.KeyCode == Keys.F2 && idx == "kluong")
            {
                string mk = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                frm_sk frm_sk = (frm_sk)form2.Ff_MO("frm_sk");
                if (frm_sk == null) frm_sk = new frm_sk(mk);
                frm_sk.Owner = this;
                frm_sk.Show();
                frm_sk.Activate();
            }
            // b_enter tells gr_lke_AfterCellActivate to prepare whichever cell the checker moves
            // to. Each case validates its column and advances only on success.
            if (e.KeyCode == Keys.Return)
            {
                b_enter = true;
                switch (idx)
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
                        // Recalculates the total before leaving the main charge cell.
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
                        // The ng_phat column goes to xuong_dong instead of next_cell.
                        if (idx == "ng_phat")
                        {
                            xuong_dong(gr_lke);
                        }
                        else next_cell(gr_lke, b_so_cot);
                        break;
                }//end switch
            }
            // Up and Down keep the same column and stop at the first and last row. For example
            // Down on the last row re-activates that same row.
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int row = gr_lke.ActiveRow.Index;
                int cuoi = gr_lke.Rows.Count - 1;
                if (e.KeyCode == Keys.Down)
                {
                    if (row < cuoi)
                        row++;
                }
                else
                {
                    if (row > 0)
                        row--;
                }
                // In pt_tt the row index is computed, but the cell is not changed.
                if (idx != "pt_tt")
                {
                    gr_lke.Rows[row].Cells[idx].Activate();
                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
            // Left and Right step through columns with next_cell and prev_cell using b_so_cot.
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
            // A second F1 dispatch on ma_kh and tinh. It shows the lookup forms without setting
            // their owner.
            if (e.KeyCode == Keys.F1)
            {
                switch (idx)
                {
                    case "ma_kh":
                        BP_MA_CN_KH kh = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                        if (kh == null) kh = new BP_MA_CN_KH();
                        kh.Show();
                        kh.Activate();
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
        catch (Exception tt)
        {
            MessageBox.Show(tt.Message);
        }

    }
    /// <summary>
    /// Prepares the cell that has just become active. Most of the work runs only when b_enter is
    /// set, that is, after Enter-driven movement.
    /// </summary>
    private void gr_lke_AfterCellActivate(object sender, EventArgs e)
    {
        se.se_nsd nsd = se.Fse_KTRA();
        string idx = gr_lke.ActiveCell.Column.Key;
        string ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
        // For unit 210, an empty customer code is filled with b_ma_kh_spx. The local copy is also
        // updated so the address and name lookups below use it.
        if (nsd.ma_dvi == "210" & ma_kh == "")
        {
            gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
            ma_kh = b_ma_kh_spx;
        }
        if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != "")
        {
            gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
        }
        // The switch runs only after Enter-driven movement. Its exceptions are swallowed, so a
        // failed preparation leaves the cell as it was.
        if (b_enter)
        {
            try
            {
                switch (idx)
                {
                    case "tinh":
                        // A non-VND currency limits tinh to the dr_den list, while VND allows free
                        // text. When tn_qt is visible, its value overrides this: "QT" selects
                        // dr_den, and anything else clears the list.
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
                        // For USD, the money columns get a grouped format with 2 decimals for unit
                        // 231 and 4 decimals for other units.
                        if (ma_nt.Text == "USD")
                        {
                            string f_dinh_dang = "###.###.###";
                            if (nsd.ma_dvi == "231")
                                f_dinh_dang += ".##"; else f_dinh_dang += ".####";
                            gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = f_dinh_dang;
                            gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = f_dinh_dang;
                            gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = f_dinh_dang;
                            gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = f_dinh_dang;
                            gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = f_dinh_dang;
                            gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = f_dinh_dang;
                        }
                        try
                        {
                            // The mask is reset each time before decimals are appended, so
                            // repeated visits do not pile up suffixes. The decimal count comes
                            // from so_tp of the product in b_dt_sp matching loai_bp.
                            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";
                            int i_tim = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                            int so_tp = int.Parse(b_dt_sp.Rows[i_tim]["so_tp"].ToString());
                            string ma_input34 = "";
                            if (i_tim >= 0)
                            {
                                // For example so_tp 3 gives "nnn,nnn,nnn.nnn". Values outside 1 to
                                // 6 leave a whole-number mask.
                                if (so_tp == 1)
                                    ma_input34 = ".n";
                                if (so_tp == 2)
                                    ma_input34 = ".nn";
                                if (so_tp == 3)
                                    ma_input34 = ".nnn";
                                if (so_tp == 4)
                                    ma_input34 = ".nnnn";
                                if (so_tp == 5)
                                    ma_input34 = ".nnnnn";
                                if (so_tp == 6)
                                    ma_input34 = ".nnnnnn";
                            }
                            int dt_tim = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput += ma_input34;
                        }
                        catch
                        { }
                        break;
                    case "dchi":
                        // Appends a hint on the expected order of the recipient's name, phone and
                        // address.
                        ten_huyen.Text += "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                        try
                        {
                            // Unit 631 skips loading, so the dropdown keeps its earlier data.
                            if (nsd.ma_dvi == "631")
                            {
                            }
                            else
                            {
                                b_dt_dchi = null;
                                b_dt_ten_nhan = null;
                                // Loads the saved addresses of the row's customer through
                                // CPN_DCHI_KH_LKE into the dr_dchi_ct dropdown.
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
                            if (nsd.ma_dvi == "631")
                            {
                            }
                            else
                            {
                                b_dt_ten_nhan = null;
                                // Loads the known recipient names of the customer through
                                // CPN_TEN_NHAN_LKE into dr_ten_nhan.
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
                        // The main charge is computed by cuoc_chinh1 only when the cell is empty
                        // or "0", so an amount already typed is kept.
                        if (gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == ""
                        || gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "0")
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
                        // Entering the total cell always recalculates the total.
                        tong_cuoc1();
                        break;
                    case "ghi_chu":
                        if (!cuoc_chinh.Checked)
                        {
                        }
                        if (!cuoc_bs.Checked)
                        {
                        }
                        // Entering the note cell recalculates the total only while the dthu box is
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
                        // Keeps the item number as it was before editing, so later code can
                        // compare the old and new values.
                        b_so_hieu_cu = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                        break;
                }
            }
            catch (Exception)
            { }
        }
    }

    /// <summary>
    /// Queries CPN_HOI_PPNL with the active row's customer, product, province and district, plus
    /// the origin unit from tu_dvi. Errors are shown in a message box.
    /// </summary>
    private void P_HOI_PPNL()
    {

        string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
        string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
        string huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
        string sp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
        string tu_dvi1 = tu_dvi.Text;
        object[] pa5 = { ma_kh, sp, tinh, huyen, tu_dvi1 };
        System.Data.DataTable dt = new DataTable();
        try
        {
            dt = dbsql.Fdt_LKE(pa5, "CPN_HOI_PPNL");
            if (b_phu_phi == 0)
            {
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }



}
}
