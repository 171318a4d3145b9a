using Cthuvien;
using System;
using System.Data;
using System.Windows.Forms;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_drop : fnhap
    {
        private void gr_lke_KeyDown(System.Object sender, KeyEventArgs e)
        {
            // Grid key router for the shipment grid. The active column key decides which helper
            // window opens (F1/F2), which check runs (Enter) and how the cursor moves (arrows).
            // Any exception inside is shown in a message box, so a failing handler never escapes
            // the key event.
            se.se_nsd TK = se.Fse_KTRA();
            try
            {
                string act_cot = "";
                // ActiveCell is null when no cell is active. The empty key left by this catch then
                // matches no column case, and only the plain arrow keys still act.
                try
                {
                    act_cot = gr_lke.ActiveCell.Column.Key;
                }
                catch { }
                if (e.KeyCode == Keys.F2 && act_cot == "vung_sau")
                {
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    // For unit 190 the ma_kh cell holds the short name ("ten_tat"), not the
                    // customer code. P_HOI_MA_kh maps it to the code before anything that needs a
                    // real customer is called.
                    if (TK.ma_dvi == "190")
                    {
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    }
                }
                if (e.KeyCode == Keys.F1 && act_cot == "vung_sau")
                {
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (TK.ma_dvi == "190")
                    {
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    }
                    string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
                    // b_act_so_hieu remembers which shipment number the service window was opened
                    // for.
                    b_act_so_hieu = b_so_hieu;
                    // SelectedValue is null when no rate table is selected. ToString then throws,
                    // and the outer catch shows the message, so the window is not opened.
                    string b_bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                    string b_ngay = chuyen.CNG_SO(ngay_nh.Text).ToString();
                    string b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                    string b_cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                    string b_ma_dvi = TK.ma_dvi;
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                    string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                    string b_tinh_gui = tinh_gui.Text;
                    // Ff_MO returns an already open window of that name, or null. A window that is
                    // already open is only re-shown and activated. Its constructor arguments are
                    // not re-applied, so it keeps the shipment it was first opened with.
                    transporter.Forms.GD.frm_dvgt f = (transporter.Forms.GD.frm_dvgt)form2.Ff_MO("frm_dvgt");
                    if (f == null) f = new transporter.Forms.GD.frm_dvgt(b_so_hieu, b_ma_kh, b_bang_cuoc, b_kluong, b_ma_dvi, b_tinh, b_huyen, b_cuoc_chinh, b_ma_vung, b_ngay, b_ma_dv, b_tinh_gui);
                    f.Owner = this;
                    f.Show(); f.Activate();
                }
                if (e.KeyCode == Keys.F1 && act_cot == "ma_kh")
                {
                    // This block and the next one test the same key and column. Both run, so the
                    // same customer window is shown and activated twice.
                    BP_MA_CN_KH f = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (f == null) f = new BP_MA_CN_KH();
                    f.Owner = this;
                    f.Show(); f.Activate();
                }
                if (e.KeyCode == Keys.F1 && act_cot == "ma_kh")
                {
                    BP_MA_CN_KH f = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (f == null) f = new BP_MA_CN_KH();
                    f.Owner = this;
                    f.Show(); f.Activate();
                }
                if (e.KeyCode == Keys.F1 && act_cot == "tinh")
                {
                    BP_ma_tinh f = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                    if (f == null) f = new BP_ma_tinh();
                    f.Owner = this;
                    f.Show(); f.Activate();
                }
                // F1 and F2 on the weight column both open the package detail window for this
                // row's so_id.
                if (e.KeyCode == Keys.F1 && act_cot == "kluong")
                {
                    string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk f = (frm_sk)form2.Ff_MO("frm_sk");
                    if (f == null) f = new frm_sk(b_so_id);
                    f.Owner = this;
                    f.Show(); f.Activate();
                }
                if (e.KeyCode == Keys.F2 && act_cot == "kluong")
                {
                    string b_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk f = (frm_sk)form2.Ff_MO("frm_sk");
                    if (f == null) f = new frm_sk(b_id);
                    f.Owner = this;
                    f.Show(); f.Activate();
                }
                if (e.KeyCode == Keys.Return)
                {
                    // b_enter makes gr_lke_AfterCellActivate run its per-column work. The arrow
                    // keys and mouse clicks do not set it themselves.
                    b_enter = true;
                    switch (act_cot)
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
                            // The "ng_phat" column moves down to the next row instead of the next
                            // cell, so it acts as the last entry column of a row.
                            if (act_cot == "ng_phat")
                            {
                                xuong_dong(gr_lke);
                            }
                            else
                                next_cell(gr_lke, b_so_cot);
                            break;
                    }
                }
                if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Up)
                {
                    // For units 640, 641 and 642 Up and Down are left to the grid's own handling.
                    // Every other unit moves to the same column in the row above or below, clamped
                    // to the first and last row.
                    if (TK.ma_dvi == "640" | TK.ma_dvi == "641" | TK.ma_dvi == "642") { }
                    else
                    {
                        int b_dong = gr_lke.ActiveRow.Index;
                        int so_dong = gr_lke.Rows.Count - 1;
                        if (e.KeyCode == Keys.Down)
                        {
                            if (b_dong < so_dong)
                                b_dong = b_dong + 1;
                        }
                        else
                        {
                            if (b_dong > 0)
                                b_dong = b_dong - 1;
                        }
                        // The payment method column is excluded, so Up and Down there do not jump
                        // rows and force edit mode.
                        if (act_cot != "pt_tt")
                        {
                            gr_lke.Rows[b_dong].Cells[act_cot].Activate();
                            gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                        }
                    }

                }

                if (e.KeyCode == Keys.Left | e.KeyCode == Keys.Right)
                {
                    if (e.KeyCode == Keys.Right)
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                    else
                    {
                        if (act_cot == "kluong_qd")
                        {
                            // This is a raw UltraGridAction value cast from an integer, used only
                            // when leaving the converted-weight column to the left.
                            gr_lke.PerformAction((Infragistics.Win.UltraWinGrid.UltraGridAction)4);
                        }
                        else
                        {
                            prev_cell(gr_lke, b_so_cot);
                        }
                    }
                }
                // This runs after the column-specific F1 blocks above. For ma_kh and tinh the same
                // windows are shown again, here without an Owner.
                if (e.KeyCode == Keys.F1)
                {
                    switch (act_cot)
                    {
                        case "ma_kh":
                            BP_MA_CN_KH f1 = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                            if (f1 == null) f1 = new BP_MA_CN_KH();
                            f1.Show(); f1.Activate();
                            break;
                        case "tinh":
                            BP_ma_tinh f2 = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                            if (f2 == null) f2 = new BP_ma_tinh();
                            f2.Show(); f2.Activate();
                            break;
                    }
                }
            }
            catch (Exception b_loi)
            {
                MessageBox.Show(b_loi.Message);
            }
        }
        private void gr_lke_AfterCellActivate(Object sender, EventArgs e)
        {
            se.se_nsd TK = se.Fse_KTRA(); ;
            // ActiveCell is assumed non-null here. There is no try around these first lines, so an
            // exception from them leaves the handler.
            string act_cot = gr_lke.ActiveCell.Column.Key;
            string act_ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            // For unit 210 an empty customer cell is filled with b_ma_kh_spx. The lookups below
            // then use that code.
            if (TK.ma_dvi == "210" & act_ma_kh == "")
            {
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
                act_ma_kh = b_ma_kh_spx;
            }
            // This compares the cell object's ToString, not its Value, to "". So ch_ct is set
            // whenever that string is not empty.
            if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != "")
            {
                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }
            if (b_enter)
            {
                try
                {
                    switch (act_cot)
                    {
                        case "tinh":
                            // A non-VND currency gives the destination column the dr_den dropdown.
                            // When tn_qt is visible, its "QT" setting decides last and overrides
                            // the currency choice.
                            if (ma_nt.Text != "VND")
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
                            }
                            else
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                            }
                            if(tn_qt.Visible)
                            {
                                if (tn_qt.Text=="QT")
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
                            // USD amounts get 4 decimals, or 2 for unit 231. For example,
                            // "###.###.###.####" applies to main, extra, surcharge, total, VAT and
                            // revenue columns alike.
                            if (ma_nt.Text == "USD")
                            {
                                string b_kieu = "###.###.###";
                                if (TK.ma_dvi == "231") b_kieu += ".##"; else b_kieu += ".####";
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_kieu;
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_kieu;
                                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_kieu;
                                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_kieu;
                                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_kieu;
                                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_kieu;
                            }
                            try
                            {
                                // The weight mask is rebuilt from a base of "nnn,nnn,nnn" on every
                                // visit. Without this reset the decimal suffix would be appended
                                // again each time.
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";
                                int i = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                // so_tp is read from row i before i is checked. An unknown parcel
                                // type (i < 0) throws here, the empty catch swallows it, and the
                                // mask stays integer-only. For example, so_tp = 3 gives
                                // "nnn,nnn,nnn.nnn".
                                int so_tp = int.Parse(b_dt_sp.Rows[i]["so_tp"].ToString());
                                string b_kieu_tp = "";
                                if (i >= 0)
                                {
                                    if (so_tp == 1) b_kieu_tp = ".n";
                                    if (so_tp == 2) b_kieu_tp = ".nn";
                                    if (so_tp == 3) b_kieu_tp = ".nnn";
                                    if (so_tp == 4) b_kieu_tp = ".nnnn";
                                    if (so_tp == 5) b_kieu_tp = ".nnnnn";
                                    if (so_tp == 6) b_kieu_tp = ".nnnnnn";
                                }
                                int h = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput + b_kieu_tp;
                            }
                            catch
                            {
                            }
                            break;
                        case "dchi":
                            ten_huyen.Text = ten_huyen.Text + "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                            try
                            {
                                if (TK.ma_dvi == "631") { }
                                else
                                {
                                    // The address list is reloaded per customer from
                                    // CPN_DCHI_KH_LKE. Unit 631 skips this reload and keeps
                                    // whatever list is already bound.
                                    b_dt_dchi = null;
                                    b_dt_ten_nhan = null;
                                    b_dt_dchi = dbsql.Fdt_LKE(act_ma_kh, "CPN_DCHI_KH_LKE");
                                    dr_dchi_ct.DataSource = b_dt_dchi;
                                }
                            }
                            catch (Exception b_loi)
                            {
                                MessageBox.Show(b_loi.Message);
                            }
                            break;
                        case "ten_kh":
                            try
                            {
                                if (TK.ma_dvi == "631") { }
                                else
                                {
                                    b_dt_ten_nhan = null;
                                    b_dt_ten_nhan = dbsql.Fdt_LKE(act_ma_kh, "CPN_TEN_NHAN_LKE");
                                    dr_ten_nhan.DataSource = b_dt_ten_nhan;
                                }
                            }
                            catch (Exception b_loi)
                            {
                                MessageBox.Show(b_loi.Message);
                            }
                            break;
                        case "vung_sau":
                            ktra_bs(gr_lke, "vung_sau");
                            break;
                        case "cuoc_chinh":
                            // The main charge is only computed automatically when the cell is
                            // empty or "0". A keyed-in value is kept.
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
                            // When dthu is unchecked, leaving the note column recomputes the
                            // totals.
                            if (dthu.Checked == false)
                            {
                                tong_cuoc1();
                            }
                            break;
                        case "loai_bp":
                            ktra_lbp(gr_lke, "loai_bp");
                            break;
                        case "so_hieu":
                            // The shipment number is saved before editing, so a later check can
                            // compare old and new values.
                            b_so_hieu_cu = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                            break;
                    }
                }
                catch (Exception )
                {

                }
            }
        }

        private void P_HOI_PPNL()
        {
            se.se_nsd TK = se.Fse_KTRA();
            string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (TK.ma_dvi == "190")
            {
                ma_kh = P_HOI_MA_kh(ma_kh);
            }
            string huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
            string loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            string tinh_gui = this.tinh_gui.Text;
            object[] b_dk = new object[] { ma_kh, loai_bp, tinh, huyen, tinh_gui };
            DataTable dt;
            dt = new DataTable();
            try
            {
                dt = dbsql.Fdt_LKE(b_dk, "CPN_HOI_PPNL");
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
            catch (Exception b_loi)
            {
                MessageBox.Show(b_loi.Message);
                return;
            }
        }
        /// <summary>
        /// This computes the main charge for the active row from the rate table. It writes the
        /// main, late-delivery and cuoc_hx cells and the surcharge, then recomputes the totals. Any
        /// failure shows a message and returns before the totals are recomputed.
        /// </summary>
        private void cuoc_chinh1()
        {
            se.se_nsd TK = se.Fse_KTRA();
            string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (TK.ma_dvi == "190")
            {
                ma_kh = P_HOI_MA_kh(ma_kh);
            }
            // This strips mask placeholders and thousands separators. For example, "1,250__"
            // becomes "1250".
            string kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            // For unit 210 the chargeable weight is the larger of the keyed weight and the
            // package-detail sum, Σ kluong × so_luong. For example, 2 boxes × 700 plus 1 × 300
            // gives 1700, which replaces a keyed 1500.
            if (TK.ma_dvi == "210")
            {
                string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                int b_kluong_qd1 = 0;
                DataTable tmp_dt = null;
                int b_vt = -1;
                try
                {
                    b_vt = bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", so_id);
                }
                catch { }
                if (b_vt >= 0)
                {
                    tmp_dt = bang.Fdt_LOC(se.b_dt_sk, "so_id", so_id);
                }
                else
                {
                    // Package details are fetched from CPN_SK_XEM only when they are not cached
                    // and so_id is above 100000.
                    if (double.Parse(so_id) > 100000)
                    {
                        try
                        {
                            object[] b_dk1 = { so_id };
                            tmp_dt = dbsql.Fdt_LKE(b_dk1, "CPN_SK_XEM");
                        }
                        catch { }
                    }
                }

                try
                {
                    // The cached rows for this so_id are replaced by the fresh set. If that fails,
                    // the cache becomes a copy of the fetched table alone.
                    bang.P_BO_HANG(ref se.b_dt_sk, "so_id", so_id);
                    bang.P_THEM_HANG(ref se.b_dt_sk, tmp_dt);
                }
                catch
                {
                    if (tmp_dt != null)
                    {
                        se.b_dt_sk = tmp_dt.Copy();
                    }
                }
                try
                {
                    for (int sd = 0; sd < se.b_dt_sk.Rows.Count; sd++)
                    {
                        if (se.b_dt_sk.Rows[sd]["so_id"].ToString() == so_id)
                        {
                            // int.Parse means fractional weights or counts throw, and the empty
                            // catch stops the sum at that row.
                            b_kluong_qd1 = b_kluong_qd1 + int.Parse(se.b_dt_sk.Rows[sd]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[sd]["so_luong"].ToString());
                        }
                    }
                }
                catch
                {

                }
                if (b_kluong_qd1 > int.Parse(kluong))
                {
                    kluong = b_kluong_qd1.ToString();
                }
            }
            // ln is 1 for USD or for the international ("QT") mode, and 0 otherwise.
            int ln; if (ma_nt.Text == "USD") ln = 1; else ln = 0;
            if (tn_qt.Text == "QT") ln = 1;
            string loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            int huyen = 0;
            try
            {
                huyen = chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string bc = "";
            if (chk_dtac.Checked)
            {
                try
                {
                    bc = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    bc = "0";
                }
            }
            else
            {
                bc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
            }
            try
            {
                // Under "khai_thac" = "C" with no voucher (b_so_id_ctu "0"), the rate table is
                // cleared. It is then restored from the row only if the row already has a table
                // other than "0".
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    bc = "";
                }
            }
            catch
            { }
            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
            {
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    bc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
                }
            }
            // The main charge is zeroed first, so a failed lookup leaves 0 rather than a stale
            // value.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;
            string tinh_gui = this.tinh_gui.Text;
            int ngay = chuyen.CNG_SO(ngay_nh.Text);
            try
            {
                DataTable tmp_cuoc = P_CUOC_CHINH(1, ma_kh, bc, loai_bp, kluong, tinh, huyen, ln, tinh_gui, ngay);
                // The first row sets the document currency, with "VND" used when the rate row has
                // none.
                if (gr_lke.ActiveRow.Index == 0)
                {
                    this.ma_nt.Text = tmp_cuoc.Rows[0]["ma_nt"].ToString();
                    if (this.ma_nt.Text == "") this.ma_nt.Text = "VND";
                }
                int n = 0;
                try
                {
                    n = gr_lke.ActiveCell.Row.Index;
                }
                catch
                {
                }
                // For these units every later row must use the first row's currency. A mismatch
                // aborts without writing charges.
                if (TK.ma_dvi == "270" | TK.ma_dvi == "490" | TK.ma_dvi == "320" | TK.ma_dvi == "680" | TK.ma_dvi == "681" | TK.ma_dvi == "682" | TK.ma_dvi == "683" | TK.ma_dvi == "684" | TK.ma_dvi == "685" | TK.ma_dvi == "686" | TK.ma_dvi == "687" | TK.ma_dvi == "688")
                {
                    if (n == 0)
                    {
                        this.ma_nt.Text = tmp_cuoc.Rows[0]["ma_nt"].ToString();
                    }
                    if (n > 0)
                    {
                        if (this.ma_nt.Text != tmp_cuoc.Rows[0]["ma_nt"].ToString())
                        {
                            MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi");
                            return;
                        }
                    }
                    if (tmp_cuoc.Rows[0]["ma_nt"].ToString() == "USD")
                    {
                        string b_kieu = "###.###.###";
                        if (TK.ma_dvi == "231") b_kieu += ".##"; else b_kieu += ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_kieu;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_kieu;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_kieu;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_kieu;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_kieu;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_kieu;
                    }
                }
                // A returned charge of "0" means no rate is set up and stops the calculation. It
                // is accepted for unit 250 with these customer codes, and when b_kieu_cty is 740
                // or 200.
                if (TK.ma_dvi == "250" && (ma_kh == "TTHY" || ma_kh == "TTCM" || ma_kh == "TTHCM" || ma_kh == "TTBG" || ma_kh == "TTBN"))
                {
                }
                else
                {
                    if (b_kieu_cty == "740" || b_kieu_cty == "200")
                    {
                    }
                    else if (tmp_cuoc.Rows[0][0].ToString() == "0")
                    {
                        MessageBox.Show("Lỗi: chưa khai cước");
                        return;
                    }
                }
                // Rate result columns: 0 is the main charge, 1 is cuoc_phat, 2 is the surcharge
                // and 4 is cuoc_hx.
                gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = tmp_cuoc.Rows[0][0].ToString();
                gr_lke.ActiveRow.Cells["bang_cuoc"].Value = bc;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = tmp_cuoc.Rows[0][1].ToString();
                gr_lke.ActiveRow.Cells["cuoc_hx"].Value = tmp_cuoc.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(tmp_cuoc.Rows[0][2].ToString());
            }
            catch (System.Data.SqlClient.SqlException b_loi)
            {
                MessageBox.Show("loi: " + b_loi.Message);
                return;
            }
            catch (Exception b_loi)
            {
                MessageBox.Show("loi: " + b_loi.Message);
                return;
            }
            tong_cuoc1();
        }
        private void cuoc_chinh_dong(int b_dong)
        {
            string tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            string ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            string kluong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            int ln; if (ma_nt.Text == "USD") ln = 1; else ln = 0;
            string loai_bp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;
            int huyen = 0;
            try
            {
                huyen = chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string bc = "";
            if (chk_dtac.Checked)
            {
                try
                {
                    bc = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    bc = "0";
                }
            }
            else
            {
                bc = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString();
            }
            try
            {
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    bc = "";
                }
            }
            catch
            { }
            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;
            string tinh_gui = this.tinh_gui.Text;
            int ngay = chuyen.CNG_SO(ngay_nh.Text);
            se.se_nsd TK = se.Fse_KTRA();
            try
            {
                DataTable tmp_cuoc = P_CUOC_CHINH(1, ma_kh, bc, loai_bp, kluong, tinh, huyen, ln, tinh_gui, ngay);
                if (TK.ma_dvi == "250" && (ma_kh == "TTHY" || ma_kh == "TTCM" || ma_kh == "TTHCM" || ma_kh == "TTBG" || ma_kh == "TTBN"))
                {
                }
                else
                {
                    if (TK.ma_dvi == "520" || TK.ma_dvi == "740" || TK.ma_dvi == "741" || TK.ma_dvi == "743" || TK.ma_dvi == "641" || TK.ma_dvi == "320") { }
                    else if (tmp_cuoc.Rows[0][0].ToString() == "0")
                    {
                        MessageBox.Show("Lỗi: chưa khai cước");
                        return;
                    }
                }
                gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = tmp_cuoc.Rows[0][0].ToString();
                gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = bc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = tmp_cuoc.Rows[0][1].ToString();
                gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = tmp_cuoc.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(tmp_cuoc.Rows[0][2].ToString());
            }
            catch (System.Data.SqlClient.SqlException b_loi)
            {
                MessageBox.Show("loi: " + b_loi.Message);
                return;
            }
            catch (Exception b_loi)
            {
                MessageBox.Show("loi: " + b_loi.Message);
                return;
            }
            tong_cuoc_dong(b_dong);
        }
        /// <summary>
        /// This maps a customer short name to its code using the session customer table. An unknown
        /// name gives index -1, so the row access throws to the caller.
        /// </summary>
        private string P_HOI_MA_kh(string b_ten_tat)
        {
            int b_vt1 = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ten_tat", b_ten_tat);
            string new_ma_kh = se.b_dt_ma_kh.Rows[b_vt1]["ma"].ToString();
            return new_ma_kh;
        }

    }
}
