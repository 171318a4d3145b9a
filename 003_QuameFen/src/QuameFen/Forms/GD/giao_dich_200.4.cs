/*
 * Handles keyboard entry and per-cell checks on the gr_lke grid, and loads the day's voucher list
 * into gr_ctu. gr_lke_KeyDown sends Enter to a method chosen by the active column's key. It also
 * opens lookup windows on F1 and F2 and moves the active cell on arrow keys.
 * gr_lke_AfterCellActivate then reacts to the newly active column, reloading value lists, masks
 * and formats. Enter sets the b_enter field, and ktra_dthu and the column switch in
 * gr_lke_AfterCellActivate act only while it is set. ktra_dthu splits the keyed dthu into
 * cuoc_chinh, p_phi, tong_cuoc and vat, using a VAT rate picked from the entry date and a rate
 * b_phu_phi that P_HOI_PPNL can fetch from the database.
 */
using Cthuvien;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_200 : Cthuvien.fnhap
    {
        /// <summary>
        /// Runs on Enter in the dthu column. When dthu no longer matches tong_cuoc plus vat, it
        /// splits dthu again into the amount cells of the active row. In every case it refreshes
        /// dthu_qd, and it moves to the next cell while b_enter is set.
        /// </summary>
        private void ktra_dthu(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            double b_cchinh = Cthuvien.chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim());
            double b_cbo = Cthuvien.chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim());
            double b_phi = Cthuvien.chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.Trim());
            double b_pphi = 0;
            double b_thue = Cthuvien.chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
            double b_vat_real = Cthuvien.chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
            string b_h = gr.ActiveRow.Cells["huyen"].Text.Trim();
            double b_tong_cuoc = Cthuvien.chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
            double b_c = 0;
            double b_t = 0;
            // The entry date goes through CNG_SO and is compared as a number with 20230700: lower
            // values use rate 10, others use 8. The rate is stored in the b_vat and b_vat_dv
            // fields, so it outlives this call.
            if (Cthuvien.chuyen.CNG_SO(ngay_nh.Text) < 20230700)
            {
                b_vat = 10;
                b_vat_dv = 10;
            }
            else
            {
                b_vat = 8;
                b_vat_dv = 8;
            }
            b_t = b_vat / 100;
            try
            {
                // The split is redone only when dthu differs from tong_cuoc + vat by more than 1.
                // A row whose parts already add up therefore keeps any hand-edited cuoc_chinh and
                // p_phi.
                if (Math.Abs(b_tong_cuoc - (b_thue + b_vat_real)) > 1)
                {
                    if (b_vat > 0)
                    {
                        // When chk_vat is checked, dthu is split as VAT-inclusive: vat =
                        // dthu·b_t/(1+b_t) and tong_cuoc = dthu/(1+b_t), written as divisions by
                        // 10+10·b_t. Example with b_t = 0.08 and dthu 108000: 108000/10.8 = 10000,
                        // so vat = 8000 and tong_cuoc = 100000.
                        if (chk_vat.Checked==true)
                        {
                            // VND amounts are rounded to whole units and other currencies to 4
                            // decimals, in both cases with halves rounded away from zero.
                            if (ma_nt.Text == "VND")
                            {
                                b_vat_real = Math.Round((b_tong_cuoc / (10 + b_t * 10)) * b_t * 10, 0, MidpointRounding.AwayFromZero);
                                b_thue = Math.Round((b_tong_cuoc / (10 + b_t * 10)) * 10, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                b_vat_real = Math.Round((b_tong_cuoc / (10 + b_t * 10)) * b_t * 10, 4, MidpointRounding.AwayFromZero);
                                b_thue = Math.Round((b_tong_cuoc / (10 + b_t * 10)) * 10, 4, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            // Unchecked chk_vat means no VAT, so the whole of dthu becomes
                            // tong_cuoc.
                            b_vat_real = 0;
                            b_thue = b_tong_cuoc - b_vat_real;
                        }
                    }
                    else
                    {
                        b_thue = b_tong_cuoc;
                        if (ma_nt.Text == "VND")
                        {
                            b_vat_real = Math.Round((b_tong_cuoc / (10 + b_t * 10)) * b_t * 10, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            b_vat_real = Math.Round((b_tong_cuoc / (10 + b_t * 10)) * b_t * 10, 4, MidpointRounding.AwayFromZero);
                        }
                    }
                    // b_pphi starts as the pre-VAT amount minus cuoc_bs. It then loses the
                    // b_pphi_hx share, and what remains is divided between cuoc_chinh and p_phi.
                    b_pphi = b_thue - b_cbo;
                    // Only unit 710 on a QT row asks the database for b_phu_phi. Every other case
                    // uses whatever value b_phu_phi already holds.
                    if (se.ma_dvi == "710" & tn_qt.Text == "QT")
                    {
                        P_HOI_PPNL();
                    }
                    double b_pphi_hx = 0;

                    // b_pphi_hx is nonzero only when the ppnl_dv and ppnl_cod settings both return
                    // "C". It is then b_phu_phi percent of cuoc_bs, rounded to a whole number;
                    // cuoc_bs 20000 at 10 gives 2000. It is taken out of b_pphi here and comes
                    // back into p_phi at the end.
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_dv") == "C")
                    {
                        if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C")
                        {
                            b_pphi_hx = Math.Round((b_cbo * b_phu_phi) / 100, 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                    {
                        b_pphi_hx = 0;
                    }
                    b_pphi = b_pphi - b_pphi_hx;
                    // Decimal places for a non-VND cuoc_chinh are 4, or 2 for unit 231. VND
                    // cuoc_chinh is rounded to whole units in each branch.
                    int b_so_tp = 4;
                    if (se.ma_dvi == "231") b_so_tp = 2;
                    if (ma_nt.Text == "VND")
                    {
                        // cuoc_chinh is b_pphi with the b_phu_phi percentage taken back out. With
                        // b_phu_phi at 0 the divisor is 1, so cuoc_chinh equals b_pphi and p_phi
                        // becomes 0, because b_pphi_hx is also 0.
                        if (Cthuvien.lenh.FQL_KTRA("ppnl_hx") == "C")
                        {
                            b_cchinh = Math.Round((b_pphi / (1 + b_phu_phi / 100)), 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            // Without the ppnl_hx setting, a row whose huyen is "1" divides by 1.2
                            // + b_phu_phi/100 and scales back up by 1.2. This equals b_pphi/(1 +
                            // b_phu_phi/120), so at any positive rate it leaves a smaller share
                            // for p_phi than the plain formula does.
                            if (b_h == "1")
                            {
                                b_cchinh = Math.Round((b_pphi / (1.2 + b_phu_phi / 100)) * 1.2, 0, MidpointRounding.AwayFromZero);
                            }
                            else b_cchinh = Math.Round((b_pphi / (1 + b_phu_phi / 100)), 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else b_cchinh = Math.Round((b_pphi / (1 + b_phu_phi / 100)), b_so_tp, MidpointRounding.AwayFromZero);
                    // p_phi takes everything not in cuoc_chinh, b_pphi_hx included. Because it is
                    // computed as a difference, cuoc_chinh + p_phi + cuoc_bs equals tong_cuoc
                    // exactly.
                    b_c = b_pphi_hx + b_pphi - b_cchinh;
                    // The amount cells are written on the grid passed in as gr, while dthu_qd is
                    // written on gr_lke's active row.
                    gr.ActiveRow.Cells["p_phi"].Value = b_c;
                    gr.ActiveRow.Cells["cuoc_chinh"].Value = b_cchinh;
                    gr.ActiveRow.Cells["tong_cuoc"].Value = b_thue;
                    gr.ActiveRow.Cells["vat"].Value = b_vat_real;
                    if (ma_nt.Text == "USD")
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_tong_cuoc * b_tg, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_tong_cuoc;
                    }
                }
                // dthu_qd is refreshed even when nothing was split again. A USD total is
                // multiplied by b_tg and rounded to a whole number (12.5 at 24000 gives 300000).
                // Any other currency is copied unchanged.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_tong_cuoc * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_tong_cuoc;
                }
                // Moves on only during Enter handling; gr_lke_KeyDown sets b_enter before it calls
                // this method.
                if (b_enter) next_cell(gr, b_so_cot);
            }
            catch
            {
                // Any exception in the steps above ends here with this one message. Cells written
                // before the failure keep their new values.
                MessageBox.Show("Lỗi: Mã dịch vụ");
            }
        }
        /// <summary>
        /// Runs on Enter in ng_nhan. It checks the code in column b_cot against the code list in
        /// Cthuvien.se.b_dt_cbo. For pt_tt "T" it also shows the matching name in ten_huyen before
        /// moving on.
        /// </summary>
        private void ktra_nv_gn(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            string sma = Cthuvien.chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
            // For unit 640, any code other than empty or "0" must exist in the ma column of
            // b_dt_cbo, whatever pt_tt holds. A miss stops here without moving on. The & operator
            // evaluates all three tests.
            if (sma != "" & sma != "0" & se.ma_dvi == "640")
            {
                int i2 = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_cbo, "ma", sma);
                if (i2 < 0)
                {
                    MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                    return;
                }
            }
            try
            {
                // ten_huyen is cleared first so a name from an earlier row does not stay on
                // screen.
                ten_huyen.Text = "";

                // pt_tt "T" requires a code. A missing or unknown code shows a message and leaves
                // the cell active. Any other pt_tt value moves on without checking the code.
                if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "T")
                {
                    if (sma == "")
                    {
                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                        return;
                    }
                    if (sma != "")
                    {
                        int i1 = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_cbo, "ma", sma);
                        if (i1 < 0)
                        {
                            MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                        }
                        else
                        {
                            ten_huyen.Text = Cthuvien.se.b_dt_cbo.Rows[i1]["ten"].ToString();
                            // Moves within gr_lke whichever grid was passed in as gr.
                            next_cell(gr_lke, b_so_cot);
                        }
                    }
                }
                else if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "P")
                {
                    next_cell(gr_lke, b_so_cot);
                }
                else
                {
                    next_cell(gr_lke, b_so_cot);
                }

            }
            catch
            {
                // Reached when pt_tt's Value is null or a lookup throws. It shows the same text as
                // for an unknown code.
                MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
            }
        }
        /// <summary>
        /// Accepts only the exact, case-sensitive trimmed texts "LP" or "EMS" in column b_cot.
        /// Anything else shows a message and keeps the cell active.
        /// </summary>
        private void ktra_nv_phat(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            try
            {
                string b_tuyen = Cthuvien.chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                if (b_tuyen != "LP" & b_tuyen != "EMS")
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
        /// Loads the voucher list for the date in ngay_nh into gr_ctu and colours rows whose ma_tke
        /// is not "0". It also resets b_chuyen_hang to "0".
        /// </summary>
        private void P_LKE()
        {
            b_chuyen_hang = "0";
            int b_so = 0;
            // Two date forms are handled. Text containing a slash is cut to its first 10
            // characters and passed to CNG_SO. Digit-only text is read as ddMMyyyy and reordered,
            // so "12345678" becomes 56783412. Digit text shorter than 8 characters throws, and
            // nothing in this method catches it.
            if (ngay_nh.Text.Contains("/"))
            {
                b_so = Cthuvien.chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            }
            else
            {
                b_so = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }

            object[] b_tso = new object[] { b_so.ToString() };
            DataSet ds = Cthuvien.dbsql.Fds_LKE(b_tso, "CPN_CTU_LKE");
            DataTable dt = ds.Tables[0];
            gr_ctu.DataSource = dt;
            // Each row is tested through gr_ctu.Rows and coloured through DisplayLayout.Rows at
            // the same index. Rows with ma_tke "0" keep their current appearance.
            for (int i = 0; i < gr_ctu.Rows.Count; i++)
            {
                if (gr_ctu.Rows[i].Cells["ma_tke"].Value.ToString() != "0")
                {
                    gr_ctu.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                }
            }
        }
        /// <summary>
        /// Starts a new voucher. ctu_moi runs first, then ten_ctu is unlocked, cleared and focused,
        /// and the first ma_bcuoc entry is selected; that step throws if the list is empty. Finally
        /// the shared Cthuvien.se.b_dt_dv table is reloaded from BP_MA_TSC_XEM_CTIET with argument
        /// 1.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            ctu_moi();
            ten_ctu.ReadOnly = false;
            ten_ctu.Text = "";
            ten_ctu.Focus();
            ma_bcuoc.SelectedIndex = 0;
            Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
        }
        /// <summary>
        /// Single key handler for gr_lke. F1 and F2 open lookup windows for the active column,
        /// Enter sends the active column to its own method, and the arrow keys move the active
        /// cell. Exceptions from any branch are caught and shown at the end.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            try
            {
                string ma_truong = "";
                // With no active cell, the inner catch leaves ma_truong empty. None of the
                // column-specific F1 or F2 branches then match, and Enter falls to the default
                // branch.
                try
                {
                    ma_truong = gr_lke.ActiveCell.Column.Key;
                }
                catch
                { }
                if (e.KeyCode == Keys.F2 && ma_truong == "vung_sau")
                {
                    string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (se.ma_dvi == "190")
                    {
                        ma_kh = P_HOI_MA_kh(ma_kh);
                    }

                }
                // F1 on vung_sau gathers the row's details and opens frm_dvgt. For unit 190 the
                // customer code is first mapped through P_HOI_MA_kh. The row's so_hieu is also
                // kept in b_act_so_hieu.
                if (e.KeyCode == Keys.F1 && ma_truong == "vung_sau")
                {
                    string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (se.ma_dvi == "190")
                    {
                        ma_kh = P_HOI_MA_kh(ma_kh);
                    }

                    string sohieu = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
                    b_act_so_hieu = sohieu;

                    string ma_bp = ma_bcuoc.SelectedValue.ToString();

                    string ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text).ToString();

                    string kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                    string ccbb = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                    string madvi = se.ma_dvi;
                    string tinh = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                    string huyen = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                    string tinh_p = tinh_gui.Text;
                    // When Ff_MO returns a form, it is shown as it is, and the values gathered
                    // above are not passed to it; they go only into a newly built window. Setting
                    // Owner keeps the window above this form and ties it to this form's minimize
                    // and close.
                    transporter.Forms.GD.frm_dvgt frm = (transporter.Forms.GD.frm_dvgt)Cthuvien.form2.Ff_MO("frm_dvgt");
                    if (frm == null)
                        frm = new transporter.Forms.GD.frm_dvgt(sohieu, ma_kh, ma_bp, kluong, madvi, tinh, huyen, ccbb, b_ma_vung, ngay, b_ma_dv, tinh_p);
                    frm.Owner = this;
                    frm.Show();
                    frm.Activate();
                }

                if (e.KeyCode == Keys.F1 && ma_truong == "ma_kh")
                {
                    BP_MA_CN_KH frm = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                    if (frm == null)
                        frm = new BP_MA_CN_KH();
                    frm.Owner = this;
                    frm.Show();
                    frm.Activate();
                }
                if ((e.KeyCode == Keys.F1) && (ma_truong == "ma_kh"))
                {
                    BP_MA_CN_KH frm = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                    if (frm == null)
                        frm = new BP_MA_CN_KH();
                    frm.Owner = this;
                    frm.Show();
                    frm.Activate();
                }

                if ((e.KeyCode == Keys.F1) && (ma_truong == "tinh"))
                {
                    BP_ma_tinh frm = (BP_ma_tinh)Cthuvien.form2.Ff_MO("BP_ma_tinh");
                    if (frm == null)
                        frm = new BP_ma_tinh();
                    frm.Owner = this;
                    frm.Show();
                    frm.Activate();
                }
                // F1 and F2 on kluong both open frm_sk. A new one is built with the row's so_id
                // only when Ff_MO returns none.
                if ((e.KeyCode == Keys.F1) && (ma_truong == "kluong"))
                {
                    string so_idkh = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk frm = (frm_sk)Cthuvien.form2.Ff_MO("frm_sk");
                    if (frm == null)
                        frm = new frm_sk(so_idkh);
                    frm.Owner = this;
                    frm.Show();
                    frm.Activate();
                }
                if ((e.KeyCode == Keys.F2) && (ma_truong == "kluong"))
                {
                    string so_idkh = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk frm = (frm_sk)Cthuvien.form2.Ff_MO("frm_sk");
                    if (frm == null)
                        frm = new frm_sk(so_idkh);
                    frm.Owner = this;
                    frm.Show();
                    frm.Activate();
                }
                // Enter sets b_enter, which enables the next-cell step in ktra_dthu and the column
                // switch in gr_lke_AfterCellActivate. For columns with their own method, moving to
                // the next cell is left to that method, as ktra_dthu and ktra_nv_gn show.
                if (e.KeyCode == Keys.Return)
                {
                    b_enter = true;
                    switch (ma_truong)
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
                        case "quan_huyen":
                            ktra_huyen();
                            break;
                        case "xa_calralix":
                            ktra_xa();
                            break;
                        // When the kieu_000 setting returns "C", b_kieu_cty becomes "000" and an
                        // empty dchi blocks moving on. A failing FQL_KTRA call is ignored and
                        // b_kieu_cty keeps its earlier value. This handler never sets it back from
                        // "000".
                        case "dchi":
                            try
                            {
                                if (Cthuvien.lenh.FQL_KTRA("kieu_000") == "C")
                                {
                                    b_kieu_cty = "000";
                                }
                            }
                            catch
                            { }
                            if (b_kieu_cty == "000")
                            {
                                string sadd = gr_lke.ActiveRow.Cells["dchi"].Text.ToString().Trim();
                                if (sadd == "")
                                {
                                    MessageBox.Show("loi: Chưa nhập địa chỉ chi tiết :loi");
                                    break;
                                }
                                else
                                {
                                    next_cell(gr_lke, b_so_cot);
                                }
                            }
                            else
                            {
                                next_cell(gr_lke, b_so_cot);
                            }
                            break;
                        case "dien_thoai":
                            ktra_dthoai(gr_lke, "dien_thoai");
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
                        // kluong_qd goes to xuong_dong instead of next_cell. Each other column not
                        // listed above just moves on.
                        default:
                            if (ma_truong == "kluong_qd")
                            {
                                xuong_dong(gr_lke);
                            }
                            else
                                next_cell(gr_lke, b_so_cot);
                            break;
                    }
                }
                // Up and Down move to the same column one row up or down and enter edit mode,
                // except for units 640, 641 and 642. The index is clamped: Down on the last row or
                // Up on the first keeps the current row. The pt_tt column does not move here.
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    if (!(se.ma_dvi == "640" | se.ma_dvi == "641" | se.ma_dvi == "642"))
                    {

                        int ii = gr_lke.ActiveRow.Index;
                        int io = gr_lke.Rows.Count - 1;
                        if (e.KeyCode == Keys.Down)
                        {
                            if (ii < io) ii++;
                        }
                        else
                        {
                            if (ii > 0) ii--;
                        }
                        if (ma_truong != "pt_tt")
                        {
                            gr_lke.Rows[ii].Cells[ma_truong].Activate();
                            gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                        }

                    }
                }
                // Right moves to the next cell in every column. Left steps back, except in
                // kluong_qd, where it only leaves edit mode.
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    if (e.KeyCode == Keys.Right)
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                    else
                    {
                        if (ma_truong == "kluong_qd")
                        {
                            gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                        }
                        else
                        {
                            prev_cell(gr_lke, b_so_cot);
                        }
                    }
                }
                // A second F1 switch opens the ma_kh and tinh lookups again, this time without
                // setting Owner.
                if (e.KeyCode == Keys.F1)
                {
                    switch (ma_truong)
                    {
                        case "ma_kh":
                            {
                                BP_MA_CN_KH frm = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                                if (frm == null)
                                    frm = new BP_MA_CN_KH();
                                frm.Show();
                                frm.Activate();
                            }
                            break;
                        case "tinh":
                            {
                                BP_ma_tinh frm = (BP_ma_tinh)Cthuvien.form2.Ff_MO("BP_ma_tinh");
                                if (frm == null)
                                    frm = new BP_ma_tinh();
                                frm.Show();
                                frm.Activate();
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
        /// Runs whenever a gr_lke cell becomes active. The huyen_lke and xa_lke loads and the
        /// unit-210 default customer run on every activation. The column switch below runs only
        /// while b_enter is set.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            string ma_truong = gr_lke.ActiveCell.Column.Key;
            string ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            if (ma_truong == "quan_huyen")
            {
                huyen_lke();
            }
            if (ma_truong == "xa_calralix")
            {
                xa_lke();
            }
            // Unit 210 fills an empty ma_kh with b_ma_kh_spx. The local ma_kh is updated too, so
            // the address and name loads below use it.
            if (se.ma_dvi == "210" & ma_kh == "")
            {
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
                ma_kh = b_ma_kh_spx;
            }
            if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != "")
            {
                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }
            if (b_enter)
            {
                // The empty catch drops any exception from the switch. The dchi and ten_kh cases
                // catch and report their own database errors first.
                try
                {
                    switch (ma_truong)
                    {
                        // For tinh, a non-VND currency attaches dr_den as the column's value list
                        // and VND clears it. When tn_qt is visible, its text decides instead: QT
                        // attaches dr_den and any other text clears it.
                        case "tinh":
                            if (ma_nt.Text != "VND")
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
                            }
                            else
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                            }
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
                            // USD rows switch the six amount columns to a format with 2 decimals
                            // for unit 231 and 4 otherwise, the same split as b_so_tp in
                            // ktra_dthu.
                            if (ma_nt.Text == "USD")
                            {
                                string a = "###.###.###";
                                if (se.ma_dvi == "231")
                                    a = a + ".##";
                                else
                                    a = a + ".####";
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = a;
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = a;
                                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = a;
                                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = a;
                                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = a;
                                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = a;
                            }                                    
                            try
                            {
                                // The kluong mask is rebuilt on each activation. It is
                                // "nnn,nnn,nnn" plus as many decimal n's as the so_tp of the
                                // b_dt_sp row that matches loai_bp, so so_tp 2 gives
                                // "nnn,nnn,nnn.nn". An so_tp outside 1 to 6 adds no decimals. A
                                // negative row index throws before the index check, and the empty
                                // catch then leaves the mask without decimals.
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";
                                int indexq = Cthuvien.bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                int b_tp = int.Parse(b_dt_sp.Rows[indexq]["so_tp"].ToString());
                                string stp = "";
                                if (indexq >= 0)
                                {
                                    if (b_tp == 1) stp = ".n";
                                    if (b_tp == 2) stp = ".nn";
                                    if (b_tp == 3) stp = ".nnn";
                                    if (b_tp == 4) stp = ".nnnn";
                                    if (b_tp == 5) stp = ".nnnnn";
                                    if (b_tp == 6) stp = ".nnnnnn";
                                }
                                int indexq1 = Cthuvien.bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput + stp;
                            }
                            catch { }
                            break;
                        case "dchi":
                            // The fixed caption is appended on every activation of dchi, so
                            // repeated visits make ten_huyen longer.
                            ten_huyen.Text = ten_huyen.Text + "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                            try
                            {
                                // Apart from unit 631, b_dt_ten_nhan is cleared and the customer's
                                // address list is loaded from CPN_DCHI_KH_LKE into dr_dchi_ct.
                                if (se.ma_dvi == "631")
                                {
                                }
                                else
                                {
                                    b_dt_dchi = null;
                                    b_dt_ten_nhan = null;
                                    b_dt_dchi = Cthuvien.dbsql.Fdt_LKE(ma_kh, "CPN_DCHI_KH_LKE");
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
                                // Apart from unit 631, the customer's names list is loaded from
                                // CPN_TEN_NHAN_LKE into dr_ten_nhan.
                                if (se.ma_dvi == "631")
                                {
                                }
                                else
                                {
                                    b_dt_ten_nhan = null;
                                    b_dt_ten_nhan = Cthuvien.dbsql.Fdt_LKE(ma_kh, "CPN_TEN_NHAN_LKE");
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
                            // cuoc_chinh1 runs only when the cell is empty or "0", so a keyed
                            // value is not replaced.
                            if (gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "" || gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "0")
                            {
                                cuoc_chinh1();
                            }
                            break;
                        case "cuoc_bs":
                            if (cuoc_chinh.Checked == false)
                            {
                            }
                            break;
                        case "tong_cuoc":
                            if (cuoc_chinh.Checked == false)
                            {
                            }
                            if (cuoc_bs.Checked == false)
                            {
                            }
                            // tong_cuoc1 runs on each activation of tong_cuoc. For ghi_chu it runs
                            // only while the dthu checkbox is unchecked.
                            tong_cuoc1();
                            break;
                        case "ghi_chu":
                            if (cuoc_chinh.Checked == false)
                            {
                            }
                            if (cuoc_bs.Checked == false)
                            {
                            }
                            if (dthu.Checked == false)
                            {
                                tong_cuoc1();
                            }
                            break;
                        case "loai_bp":
                            ktra_lbp(gr_lke, "loai_bp");
                            break;
                        case "quan_huyen":
                            huyen_lke();
                            break;
                        case "xa_calralix":
                            xa_lke();
                            break;
                        case "so_hieu":
                            // Keeps so_hieu as it stood when the cell became active, before any
                            // edit, in b_so_hieu_cu.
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
        /// Asks CPN_HOI_PPNL for the rate kept in b_phu_phi. It passes the active gr_lke row's
        /// ma_kh (mapped through P_HOI_MA_kh for unit 190), loai_bp, tinh and huyen, plus the
        /// tinh_gui box text, in the order ma_kh, loai_bp, tinh, huyen, tinh_gui.
        /// </summary>
        private void P_HOI_PPNL()
        {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            string ma_den = gr_lke.ActiveRow.Cells["tinh"].Text;
            string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (se.ma_dvi == "190")
            {
                ma_kh = P_HOI_MA_kh(ma_kh);
            }
            string ma_tinh_gui = gr_lke.ActiveRow.Cells["huyen"].Text;

            string loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            string tinh_gui = this.tinh_gui.Text;
            object[] b = new object[] { ma_kh, loai_bp, ma_den, ma_tinh_gui, tinh_gui };
            DataTable dt = new DataTable();
            try
            {
                dt = Cthuvien.dbsql.Fdt_LKE(b, "CPN_HOI_PPNL");
                // b_phu_phi is filled only while it is 0, from the first cell of the first
                // returned row parsed as an integer. An empty result or non-integer text leaves it
                // at 0. A nonzero value is never replaced here, so later calls keep the earlier
                // rate.
                if (b_phu_phi == 0)
                {
                    try
                    {
                        b_phu_phi = int.Parse(dt.Rows[0][0].ToString());
                    }
                    catch { }
                }
            }
            catch (Exception e1)
            {
                // A database error shows its message and leaves b_phu_phi unchanged.
                MessageBox.Show(e1.Message);
            }
        }
    }
}
