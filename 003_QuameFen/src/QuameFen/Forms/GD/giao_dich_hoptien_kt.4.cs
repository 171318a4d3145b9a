/*
 * Handles a counter grid of parcel rows (gr_lke): keys typed in a cell are routed by the active
 * column's key to a per-column check, and a passing check moves on with next_cell over b_so_cot
 * columns. F1 and F2 open lookup windows through form2.Ff_MO, which either returns an already open
 * window or null, in which case a new one is built. Return also sets the shared b_enter flag, and
 * only while that flag is set does the cell-activation handler switch value lists, number formats
 * and masks or reload address and recipient tables for the row's ma_kh. P_LKE separately fills
 * gr_ctu with the voucher list for the date in ngay_nh.
 */
using Cthuvien;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien_kt : fnhap
    {
        /// <summary>
        /// Branches on the row's pt_tt value. "T" needs a code in column b_cot that exists in the
        /// "ma" column of se.b_dt_cbo. "P" is let through for the listed session units or when
        /// ng_phat is hidden, and otherwise needs a K or D prefixed code. Any other pt_tt moves
        /// straight on. A failed check shows a message and returns without next_cell, so the cursor
        /// stays on the bad cell.
        /// </summary>
        void ktra_nv_gn(Infragistics.Win.UltraWinGrid.UltraGrid gr, String b_cot)
        {
            // Only the "P" branch reads ma_dvi from this object.
            se.se_nsd se_nsd = se.Fse_KTRA();
            try
            {
                // Cleared first, so a code that fails the lookup does not leave the previous name
                // on screen.
                ten_huyen.Text = "";

                // The same trimmed text is used both as the code for "T" and as the prefixed code
                // for "P".
                var ma_nv = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());

                // A null pt_tt value makes ToString throw, and the catch at the end then shows the
                // undeclared-code message.
                if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "T")
                {
                    if (ma_nv == "")
                    {
                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận"); return;

                    }
                    if (ma_nv != "")
                    {
                        // A negative index from Fi_TIM_ROW is treated as "not found".
                        int ir_lke = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", ma_nv);

                        if (ir_lke < 0)
                        { MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo"); }
                        else
                        {
                            // Shows the "ten" column of the matched row in the ten_huyen label
                            // before moving on.
                            ten_huyen.Text = se.b_dt_cbo.Rows[ir_lke]["ten"].ToString();
                            next_cell(gr_lke, b_so_cot);
                        }
                    }
                }
                else if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "P")
                {
                    // When the session's ma_dvi equals any code in this list, the paying party is
                    // not checked at all. The single | evaluates every comparison, but the
                    // combined result is the same as with ||.
                    if (se_nsd.ma_dvi == "650" | se_nsd.ma_dvi == "680" | se_nsd.ma_dvi == "681" | se_nsd.ma_dvi == "682"
                                    | se_nsd.ma_dvi == "683" | se_nsd.ma_dvi == "260" | se_nsd.ma_dvi == "261" | se_nsd.ma_dvi == "262"
                                    | se_nsd.ma_dvi == "710" | se_nsd.ma_dvi == "720" | se_nsd.ma_dvi == "630" | se_nsd.ma_dvi == "631"
                                    | se_nsd.ma_dvi == "730" | se_nsd.ma_dvi == "740" | se_nsd.ma_dvi == "170" | se_nsd.ma_dvi == "171"
                                    | se_nsd.ma_dvi == "172" | se_nsd.ma_dvi == "680"
                                    | se_nsd.ma_dvi == "681" | se_nsd.ma_dvi == "682" | se_nsd.ma_dvi == "683" | se_nsd.ma_dvi == "684"
                                    | se_nsd.ma_dvi == "685" | se_nsd.ma_dvi == "686" | se_nsd.ma_dvi == "687" | se_nsd.ma_dvi == "688"
                                    | se_nsd.ma_dvi == "689" | se_nsd.ma_dvi == "690" | se_nsd.ma_dvi == "691" | se_nsd.ma_dvi == "760"
                                    | se_nsd.ma_dvi == "144" | se_nsd.ma_dvi == "141" | se_nsd.ma_dvi == "148"
                                    | se_nsd.ma_dvi == "180" | se_nsd.ma_dvi == "181" | se_nsd.ma_dvi == "182" | se_nsd.ma_dvi == "183"
                                    | se_nsd.ma_dvi == "184" | se_nsd.ma_dvi == "110" | se_nsd.ma_dvi == "120" | se_nsd.ma_dvi == "150"
                                    | se_nsd.ma_dvi == "190" | se_nsd.ma_dvi == "641" | se_nsd.ma_dvi == "280" | se_nsd.ma_dvi == "300"
                                    | se_nsd.ma_dvi == "260" | se_nsd.ma_dvi == "310" | se_nsd.ma_dvi == "320" | se_nsd.ma_dvi == "620"
                                    | se_nsd.ma_dvi == "470" | se_nsd.ma_dvi == "330" | se_nsd.ma_dvi == "350" | se_nsd.ma_dvi == "642"
                                    | se_nsd.ma_dvi == "380" | se_nsd.ma_dvi == "390" | se_nsd.ma_dvi == "400"
                                    | se_nsd.ma_dvi == "401" | se_nsd.ma_dvi == "290" | se_nsd.ma_dvi == "420" | se_nsd.ma_dvi == "430"
                                    | se_nsd.ma_dvi == "440" | se_nsd.ma_dvi == "460" | se_nsd.ma_dvi == "500" | se_nsd.ma_dvi == "220"
                                    | se_nsd.ma_dvi == "340" | se_nsd.ma_dvi == "660" | se_nsd.ma_dvi == "550" | se_nsd.ma_dvi == "510"
                                    | se_nsd.ma_dvi == "580" | se_nsd.ma_dvi == "240" | se_nsd.ma_dvi == "610" | se_nsd.ma_dvi == "590"
                                    | se_nsd.ma_dvi == "591" || se_nsd.ma_dvi == "850")
                                        next_cell(gr_lke, b_so_cot);
                    else if (gr_lke.DisplayLayout.Bands[0].Columns["ng_phat"].Hidden == true)
                    {

                        // A hidden ng_phat column also means no paying-party check for this grid
                        // layout.
                        next_cell(gr_lke, b_so_cot);
                    }
                    else
                    {

                        // Holds the same text as ma_nv, so the empty check just below also covers
                        // it, and Substring is only reached with at least one character.
                        var ma_dtuong = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                        if (ma_nv == "")
                        {
                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-Đơn vị, Đối tác;K-Khách hàng; "); return;
                        }
                        // The first character selects the table and the rest is the code. For
                        // example, "K123" looks up "123" among customers, and "D45" looks up "45"
                        // among units.
                        string pp = ma_dtuong.Substring(0, 1);
                        string pp1 = ma_dtuong.Substring(1);
                        if (pp == "K")
                        {
                            // K codes must exist in the "ma" column of se.b_dt_ma_kh.
                            int ir_lke = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", pp1);
                            if (ir_lke < 0)
                            { MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo"); return; }
                            next_cell(gr_lke, b_so_cot);
                        }
                        else if (pp == "D")
                        {
                            // D codes are searched in se.b_dt_dvi first and then, as a fallback,
                            // in se.b_dt_ma_kh. A match in either table passes.
                            int ir_lke = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", pp1);
                            if (ir_lke < 0)
                            {
                                ir_lke = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", pp1);
                                if (ir_lke < 0)
                                { MessageBox.Show("Lỗi:Chưa khai báo đối tượng thu hộ"); return; }
                                next_cell(gr_lke, b_so_cot);

                            }
                            else
                            {
                                next_cell(gr_lke, b_so_cot);
                            }
                        }

                        else
                        {
                            // Any first character other than K or D is rejected with the format
                            // hint and the cursor stays put.
                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng");
                            return;
                        }
                    }
                }
                else
                {
                    // Payment methods other than "T" and "P" need no staff or party check.
                    next_cell(gr_lke, b_so_cot);
                }
            }

            catch
            {
                // Any exception in the checks above ends up here, including a missing active row
                // or an unknown column key.
                MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
            }
        }
        /// <summary>
        /// Accepts only the exact trimmed text "LP" or "EMS" in column b_cot and then advances.
        /// Anything else, including empty text or a different case such as "ems", shows the
        /// delivery-route error and keeps the cell active.
        /// </summary>
        void ktra_nv_phat(Infragistics.Win.UltraWinGrid.UltraGrid gr, String b_cot)
        {
            se.se_nsd se_nsd = se.Fse_KTRA();
            try
            {
                var tuyen = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());


                // Both comparisons are evaluated. The text is rejected only when it differs from
                // both values.
                if (tuyen != "LP" & tuyen != "EMS")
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
        /// Turns ngay_nh into a yyyyMMdd integer and passes it as text to CPN_CTU_LKE. It binds the
        /// first returned table to gr_ctu and paints every row whose ma_tke is not "0" cyan.
        /// </summary>
        void P_LKE()
        {
            int sovao=0;
            // Text containing "/" is passed whole in its first 10 characters to chuyen.CNG_SO.
            // Undelimited text is rearranged by hand instead.
            if (ngay_nh.Text.Contains("/"))
            {
                sovao = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            }
            else
            {
                // Assumes undelimited ddMMyyyy digits: characters 4–7, then 2–3, then 0–1 give
                // yyyyMMdd. Shorter or non-digit text makes Substring or int.Parse throw, and
                // nothing here catches it, so the caller receives the exception.
                sovao = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }

            object[] pa = { sovao.ToString() };
          

            // Only Tables[0] of the returned DataSet is used.
            DataSet ds = dbsql.Fds_LKE(pa, "CPN_CTU_LKE");

            DataTable dt = ds.Tables[0];

            gr_ctu.DataSource = dt;
            // The index i reads a value from gr_ctu.Rows and colors DisplayLayout.Rows at the same
            // position, so both collections are expected to list rows in the same order.
            for (var i = 0; i < gr_ctu.Rows.Count; i++)
            {
                if (gr_ctu.Rows[i].Cells["ma_tke"].Value.ToString() != "0")
                {
                    gr_ctu.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                }
            }
        }
        /// <summary>
        /// Starts a new voucher with ctu_moi, then unlocks and clears ten_ctu and puts focus there
        /// for typing. It resets ma_bcuoc to its first entry, which throws if that list is empty,
        /// and reloads se.b_dt_dv from BP_MA_TSC_XEM_CTIET with the argument 1.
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
        /// The key handlers are separate if blocks rather than else-if, so one key press can run
        /// several of them: F1 on ma_kh or tinh reaches both the early blocks and the F1 switch at
        /// the end. Any exception raised inside is shown as a message box instead of escaping the
        /// grid event.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            se.se_nsd se_nsd = se.Fse_KTRA();
            try
            { 
            string key_name = "";

            // With no active cell, Column throws. The empty catch leaves key_name as "" so the
            // arrow and Return handling still run.
            try { key_name = gr_lke.ActiveCell.Column.Key; } catch { }
            if (e.KeyCode == Keys.F2 && key_name == "vung_sau")

            {
                var ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();

            }

            
            // F1 on vung_sau collects the row's customer, number, weight, main charge, tinh and
            // huyen cells, plus the rate group, date, session unit and sending province. It then
            // opens frm_dvgt with them. The parcel number is also kept in b_act_so_hieu for later
            // use on this form.
            if (e.KeyCode == Keys.F1 && key_name == "vung_sau")

            {
                var ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                var so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
                b_act_so_hieu = so_hieu;
                var b_nhom = ma_bcuoc.SelectedValue.ToString();
                var b_ngay = chuyen.CNG_SO(ngay_nh.Text).ToString();
                var b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                var b_vung_goc = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                var b_dv_lke = se_nsd.ma_dvi;
                var b_loai_bp = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                var b_MA_VT = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                var b_tinh_gui = tinh_gui.Text;
                // The constructor arguments are only used when no frm_dvgt is open yet. An already
                // open window is only re-shown and activated, and keeps the values it was created
                // with.
                transporter.Forms.GD.frm_dvgt dr = (transporter.Forms.GD.frm_dvgt)form2.Ff_MO("frm_dvgt");
                if (dr == null) { dr = new transporter.Forms.GD.frm_dvgt(so_hieu, ma_kh, b_nhom, b_kluong, b_dv_lke, b_loai_bp, b_MA_VT, b_vung_goc, b_ma_vung, b_ngay, b_ma_dv, b_tinh_gui); }
                // Setting Owner keeps the lookup window above this form and ties its minimizing
                // and closing to this form.
                dr.Owner = this;
                dr.Show();
                dr.Activate();
            }


               
            
            // F1 in the customer column opens the BP_MA_CN_KH lookup owned by this form.
            if (e.KeyCode == Keys.F1 && key_name == "ma_kh")
            {
                BP_MA_CN_KH dr = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                if (dr == null) { dr = new BP_MA_CN_KH(); }
               
                dr.Owner = this;
                dr.Show();
                dr.Activate();

            }

            if (e.KeyCode == Keys.F1 && key_name == "ma_kh")

            {
                BP_MA_CN_KH dr = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                if (dr == null) { dr = new BP_MA_CN_KH(); }
                dr.Owner = this;
                dr.Show();
                dr.Activate();
            }
            // F1 in the tinh column opens the BP_ma_tinh lookup owned by this form.
            if (e.KeyCode == Keys.F1 && key_name == "tinh")

            {
                BP_ma_tinh dr = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                if (dr == null) { dr = new BP_ma_tinh(); }
                dr.Owner = this;
                dr.Show();
                dr.Activate();
            }
            // F1 and F2 in the weight column both open frm_sk for the row's so_id. As with
            // frm_dvgt, an already open frm_sk keeps its original so_id.
            if (e.KeyCode == Keys.F1 && key_name == "kluong")

            {
                var so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                frm_sk dr = (frm_sk)form2.Ff_MO("frm_sk");
                if (dr == null) { dr = new frm_sk(so_id); }

                dr.Owner = this;
                dr.Show();
                dr.Activate();
            }
            if (e.KeyCode == Keys.F2 && key_name == "kluong")
            {
                var so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                frm_sk dr = (frm_sk)form2.Ff_MO("frm_sk");
                if (dr == null) { dr = new frm_sk(so_id); }
                
                dr.Owner = this;
                dr.Show();
                dr.Activate();
            }
           
            // Return marks b_enter so that gr_lke_AfterCellActivate does its per-column work when
            // the next cell becomes active. It then runs the check for the current column, and
            // each check decides whether to advance.
            if (e.KeyCode == Keys.Return)
            {
                b_enter = true;
                switch (key_name)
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

                    // Recomputes the total before leaving the main charge column.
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
                        // Return in ng_phat calls xuong_dong with the grid instead of next_cell.
                        // All other columns not named above simply advance.
                        if (key_name == "ng_phat") { xuong_dong(gr_lke); }
                        else
                            next_cell(gr_lke, b_so_cot);

                        break;
                }
            }
            // Up and Down move one row within 0..Count-1 and stay put at the ends. For example, on
            // the last of 5 rows (index 4) Down keeps index 4. The same column is activated in the
            // target row and PrevCell is then performed. The pt_tt column is excluded from this
            // handling.
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int ir_lke = gr_lke.ActiveRow.Index;
                int id_lke = gr_lke.Rows.Count - 1;
                if (e.KeyCode == Keys.Down)
                {
                    if (ir_lke < id_lke)
                        ir_lke++;
                }
                else
                {
                    if (ir_lke > 0)
                        ir_lke--;
                }
                if (key_name != "pt_tt")
                {
                    gr_lke.Rows[ir_lke].Cells[key_name].Activate();
                    gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.PrevCell);
                }
            }
            // Left and Right go through next_cell and prev_cell with b_so_cot, not through the
            // grid's own cell navigation.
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
            // Runs after the earlier F1 blocks on the same key press. For ma_kh and tinh it calls
            // form2.Ff_MO again and shows the window, here without setting Owner.
            if (e.KeyCode == Keys.F1)
            { 
                switch (key_name)
                {
                    case "ma_cn":
                        break;
                    case "ma_kh":
                        BP_MA_CN_KH dr1 = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                        if (dr1 == null) { dr1 = new BP_MA_CN_KH(); }
                        dr1.Show();
                        dr1.Activate();
                        break;
                    case "tinh":
                        BP_ma_tinh dr = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                        if (dr == null) { dr = new BP_ma_tinh(); }
                        dr.Show();
                        dr.Activate();
                        break;
                    default:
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
        /// Runs on every cell activation. For session unit "210" an empty ma_kh is filled with
        /// b_ma_kh_spx first, so the loads below use that customer. The column switch only runs
        /// while b_enter is set by a Return press, and any exception inside it is swallowed.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            se.se_nsd se_nsd = se.Fse_KTRA();
            var key_name = gr_lke.ActiveCell.Column.Key;
            // Read after activation, so the address and recipient loads below use the customer of
            // the row that now holds the active cell.
            string ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            if (se_nsd.ma_dvi == "210" & ma_kh == "")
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
                try
                {
                    switch (key_name)
                    {
                        // The tinh value list is dr_den for any currency other than VND and none
                        // for VND. When tn_qt is visible, its text decides instead: "QT" gives
                        // dr_den and anything else clears the list. For example, USD with a
                        // visible tn_qt showing another value ends with no list.
                        case "tinh":
                            if (ma_nt.Text.ToString() != "VND")
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
                            }
                            else
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;

                            }
                            if (tn_qt.Visible == true)
                            {
                                if (tn_qt.Text.ToString() == "QT")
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
                            // For USD, the six money columns share one format with extra decimals:
                            // "###.###.###.##" for unit "231" and "###.###.###.####" for every
                            // other unit.
                            if (ma_nt.Text == "USD")
                            {
                                string aa = "###.###.###";
                                if (se_nsd.ma_dvi == "231")
                                    aa = aa + ".##";
                                else
                                    aa = aa + ".####";
       
                                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = aa;
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = aa;
                                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = aa;
                                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = aa;
                                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = aa;
                                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = aa;
                            }
                            try
                            {
                                // The weight mask is reset to whole numbers first, so the decimal
                                // suffix added below never accumulates across activations.
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";
                                int ir_lke = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                // The so_tp column of the b_dt_sp row matching the row's loai_bp
                                // gives the number of weight decimals. For example, so_tp 3 makes
                                // the mask "nnn,nnn,nnn.nnn". A loai_bp with no match makes
                                // Rows[-1] throw, the empty catch skips the rest, and the weight
                                // stays whole.
                                int so_tpp = int.Parse(b_dt_sp.Rows[ir_lke]["so_tp"].ToString());
                                string dau_c = "";
                                if (ir_lke > 0)
                                {
                                    if (so_tpp == 1) dau_c = ".n";
                                    if (so_tpp == 2) dau_c = ".nn";
                                    if (so_tpp == 3) dau_c = ".nnn";
                                    if (so_tpp == 4) dau_c = ".nnnn";
                                    if (so_tpp == 5) dau_c = ".nnnnn";
                                    if (so_tpp == 6) dau_c = ".nnnnnn";
                                }
                                bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput + dau_c;
                            }
                            catch { }
                           
                            break;

                        // Appends the column legend to ten_huyen on each activation. Except for
                        // unit "631", it drops both cached tables and reloads the customer's saved
                        // addresses from CPN_DCHI_KH_LKE into the dr_dchi_ct dropdown.
                        case "dchi":

                            ten_huyen.Text += "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                            try
                            {
                                if (se_nsd.ma_dvi == "631")
                                {
                                }
                                else
                                {
                                    b_dt_dchi = null;
                                    b_dt_ten_nhan = null;
                                    // ma_kh is passed as the single argument, so an empty customer
                                    // code is sent as empty text.
                                    b_dt_dchi = dbsql.Fdt_LKE((object)ma_kh, "CPN_DCHI_KH_LKE");
                                    dr_dchi_ct.DataSource = (object)b_dt_dchi;
                                }
                            }
                            catch (Exception ex)
                            { MessageBox.Show(ex.Message); }

                            break;
                        // Except for unit "631", reloads the customer's saved recipient names from
                        // CPN_TEN_NHAN_LKE into the dr_ten_nhan dropdown. A failed load is shown
                        // as a message, and the column switch continues normally.
                        case "ten_kh":
                            try
                            {
                                if (se_nsd.ma_dvi == "631")
                                {
                                }
                                else
                                {
                                    b_dt_ten_nhan = null;
                                    b_dt_ten_nhan = dbsql.Fdt_LKE((object)ma_kh, "CPN_TEN_NHAN_LKE");

                                    dr_ten_nhan.DataSource = (object)b_dt_ten_nhan;

                                }
                            }
                            catch (Exception ex)
                            { MessageBox.Show(ex.Message); }
                         
                            break;

                        case "vung_sau":
                            ktra_bs(gr_lke, "vung_sau");
                            break;
                        // The main charge is worked out with cuoc_chinh1 only when the cell is
                        // empty or "0", so a charge typed by hand is kept.
                        case "cuoc_chinh":
                            if (gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "" || gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "0")
                            { cuoc_chinh1(); }
                            break;
                        case "cuoc_bs":
                            if (cuoc_chinh.Checked == false)
                            { }
                            break;
                        // Entering the total column always recomputes it with tong_cuoc1.
                        case "tong_cuoc":
                            if (cuoc_chinh.Checked == false)
                            { }
                            if (cuoc_bs.Checked == false)
                            { }
                            tong_cuoc1();
                            break;
                        // On reaching ghi_chu the total is recomputed only when the dthu checkbox
                        // is unchecked.
                        case "ghi_chu":
                            if (cuoc_chinh.Checked == false)
                            { }
                            if (cuoc_bs.Checked == false)
                            { }
                            if (dthu.Checked == false)
                            {
                                tong_cuoc1();
                            }
                            break;
                        case "loai_bp":
                            ktra_lbp(gr_lke, "loai_bp");
                            break;
                        // Remembers the parcel number present when the cell is entered, keeping it
                        // in b_so_hieu_cu.
                        case "so_hieu":
                            b_so_hieu_cu = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                            break;
                        default:
                            break;
                    }
                }
                catch (Exception) { }
            }
        }
        /// <summary>
        /// Sends the active row's tinh, ma_kh, huyen and loai_bp texts plus tu_dvi's text, in that
        /// order, to CPN_HOI_PPNL. A failure in the call is shown as a message box.
        /// </summary>
        void P_HOI_PPNL()
        {
            var tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            var ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            var ma_ht = gr_lke.ActiveRow.Cells["huyen"].Text;
            var loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            var dnhan = tu_dvi.Text;


            object[] pa = { ma_kh, loai_bp, tinh, ma_ht, dnhan};

            DataTable dt = new DataTable();

            try
            {
                dt = dbsql.Fdt_LKE(pa, "CPN_HOI_PPNL");
                if (b_phu_phi==0) { }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

    }
}
