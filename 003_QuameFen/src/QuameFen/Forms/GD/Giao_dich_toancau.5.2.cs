/*
 * Handles keyboard and cell-activation events of the gr_lke grid and computes the main charge for
 * a grid row. gr_lke_KeyDown branches on the key and the active column key: F1/F2 open lookup or
 * detail forms (reusing an open instance found through form2.Ff_MO), Enter sets the shared b_enter
 * field and routes to a per-column check method, and the arrow keys move the active cell.
 * gr_lke_AfterCellActivate does its per-column work only once b_enter is true, adjusting value
 * lists, input masks, number formats and lookup data sources. cuoc_chinh1 (active row) and
 * cuoc_chinh_dong (row by index) gather row and form values, call P_CUOC_CHINH, write the returned
 * figures into the row and b_phu_phi, then recompute totals. P_HOI_MA_kh maps a short name to a
 * code through se.b_dt_ma_kh.
 */
using System;
using DevComponents.DotNetBar;
using Infragistics.Win.UltraWinEditors;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.EditorButtons;
using Cthuvien;
using Microsoft.SqlServer;
using Microsoft.SqlServer.Server;
using System.Data.SqlClient;
using System.Data;
using QuameFen.Forms.GD;
using transporter.Forms.GD;



namespace QuameFen.Forms.GD
{
    public partial class giao_dich_toancau:fnhap
    {
        /// <summary>
        /// Each key test below is a separate if rather than an else-if chain, so one key press can
        /// run more than one block. For example, F1 on the tinh column runs both the BP_ma_tinh
        /// block and the tinh case of the F1 switch at the end. Each of those blocks asks
        /// form2.Ff_MO for an already open form before creating a new one.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            // nsd is read once per key press, and its ma_dvi value selects the unit-specific
            // branches below.
            se.se_nsd nsd = se.Fse_KTRA();
            try
            {
                
                 // b_sr_ck stays empty when there is no active cell, because the property access
                 // throws and the exception is swallowed. With an empty key no column-specific
                 // branch matches, and Enter falls through to the default next_cell.
                 string b_sr_ck = "";
                 try { b_sr_ck = gr_lke.ActiveCell.Column.Key; }
                 catch { }
                 if (e.KeyCode == Keys.F2 && b_sr_ck == "vung_sau")
                 {
                     string b_ten_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                     // For unit "190" the ma_kh cell holds a short name, which P_HOI_MA_kh turns
                     // into the customer code.
                     if (nsd.ma_dvi == "190")
                     {
                         b_ten_kh = P_HOI_MA_kh(b_ten_kh);
                     }
                 }
                // F1 on vung_sau collects the row's bill number, customer, weight, main charge and
                // destination, plus the form's rate table, receive date and sending province, and
                // passes them to frm_dvgt.
                if (e.KeyCode == Keys.F1 && b_sr_ck == "vung_sau")
                {
                    string b_ten_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (nsd.ma_dvi == "190")
                    {
                        b_ten_kh = P_HOI_MA_kh(b_ten_kh);
                    }
                    string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
                    // The bill number is also kept in the b_act_so_hieu field, so it is still
                    // available after this handler returns.
                    b_act_so_hieu = b_so_hieu;
                    string b_bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                    // The receive date text is converted to a number by chuyen.CNG_SO and then
                    // passed on as a string.
                    string b_ng_nh = chuyen.CNG_SO(ngay_nh.Text).ToString();
                    string b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                    string b_cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                    string b_loai = nsd.ma_dvi;
                    string b_tinh_den = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                    string b_huyen_den = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                    string b_tinh_gui = tinh_gui.Text;
                    frm_dvgt gt = (frm_dvgt)form2.Ff_MO("frm_dvgt");
                    // The constructor arguments are used only when no frm_dvgt is open. An
                    // instance that is already open keeps the values it was created with and is
                    // only brought to the front.
                    if (gt==null) gt = new frm_dvgt(b_so_hieu, b_ten_kh, b_bang_cuoc, b_kluong, b_loai, b_tinh_den, b_huyen_den, b_cuoc_chinh, b_ma_vung, b_ng_nh, b_ma_dv,b_tinh_gui);
                    // Setting Owner ties the child form to this form, so it stays above it.
                    gt.Owner = this; 
                    gt.Show(); 
                    gt.Activate();
                }
                if (e.KeyCode==Keys.F1 && b_sr_ck=="ma_kh")
                {
                    // F1 on ma_kh opens the customer lookup form BP_MA_CN_KH with this form as
                    // owner.
                    BP_MA_CN_KH frm = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (frm == null) frm = new BP_MA_CN_KH();
                    frm.Owner = this; frm.Show(); frm.Activate();
                }
                if (e.KeyCode==Keys.F1 && b_sr_ck=="ma_kh")
                {
                    BP_MA_CN_KH frm = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (frm == null) frm = new BP_MA_CN_KH();
                    frm.Owner = this; frm.Show(); frm.Activate();
                }
                if (e.KeyCode==Keys.F1 && ( b_sr_ck=="tinh"))
                {
                    // F1 on tinh opens the province lookup form BP_ma_tinh with this form as
                    // owner.
                    BP_ma_tinh frm = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                    if (frm == null) frm = new BP_ma_tinh();
                    frm.Owner = this; frm.Show(); frm.Activate();
                }
                if (e.KeyCode == Keys.F1 && b_sr_ck == "kluong")
                {
                    // F1 and F2 on kluong both open frm_sk for the row's so_id. As with frm_dvgt,
                    // an already open instance is not given the new so_id.
                    string ma_so = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk frm = (frm_sk)form2.Ff_MO("frm_sk");
                    if (frm == null) frm = new frm_sk(ma_so);
                    frm.Owner = this; frm.Show(); frm.Activate();
                }
                if (e.KeyCode == Keys.F2 && b_sr_ck == "kluong")
                {
                    string ma_so = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk frm = (frm_sk)form2.Ff_MO("frm_sk");
                    if (frm == null) frm = new frm_sk(ma_so);
                    frm.Owner = this; frm.Show(); frm.Activate();
                }
                
                // b_enter is set before the dispatch. gr_lke_AfterCellActivate checks this field
                // and skips all of its per-column logic until it is true, so the first Enter
                // enables that logic for the rest of the form's life.
                if (e.KeyCode == Keys.Enter)
                {
                    b_enter = true;
                    // Each case validates or processes the current column with a check method that
                    // receives the grid and a column key. phong and huyen only move to the next
                    // cell. cuoc_chinh first recomputes the totals with tong_cuoc1 and then moves
                    // on.
                    switch (b_sr_ck)
                    {
                        case "bill_dtac":
                            ktra_bill_dtac(gr_lke, "loai_bp");
                            break;
                        case "so_hieu":
                            ktra_bp(gr_lke,"so_hieu");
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
                            // Only ng_phat gets special handling in the default branch: xuong_dong
                            // runs instead of next_cell.
                            if (b_sr_ck == "ng_phat")
                            {
                                xuong_dong(gr_lke);
                            }
                            else next_cell(gr_lke, b_so_cot);
                            break;
                    }
                }
                if (e.KeyCode==Keys.Down || e.KeyCode==Keys.Up)
                {
                    // Custom Up/Down handling is skipped for units 640, 641 and 642. For every
                    // other unit the row index is clamped to the range 0 to Count-1. For example,
                    // with 5 rows and index 4 active, Down leaves j at 4 and the same cell is
                    // simply activated again.
                    if (!(nsd.ma_dvi == "640" || nsd.ma_dvi == "641") && nsd.ma_dvi!="642")
                    {
                        int j = gr_lke.ActiveRow.Index;
                        int m = gr_lke.Rows.Count - 1;
                        if (e.KeyCode == Keys.Down)
                        {
                            if (j < m) j++;
                        }
                        else
                        {
                            if (j > 0) j--;
                        }
                        // The pt_tt column is left alone here, so Up/Down does not move the cell
                        // from that column.
                        if (b_sr_ck != "pt_tt")
                        {
                            // The same column key is activated on the new row, which keeps the
                            // cursor in its column. Edit mode is entered straight away so typing
                            // goes into the cell.
                            gr_lke.Rows[j].Cells[b_sr_ck].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                    }
                }
                // Right always goes to next_cell. Left goes to prev_cell, except in kluong_qd,
                // where it performs NextCellByTab and so moves forward instead.
                if (e.KeyCode==Keys.Left || e.KeyCode==Keys.Right)
                {
                    if (e.KeyCode==Keys.Right)
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                    else
                    {
                        if (b_sr_ck=="kluong_qd")
                        {
                            gr_lke.PerformAction(UltraGridAction.NextCellByTab);
                        }
                        else
                        {
                            prev_cell(gr_lke, b_so_cot);
                        }
                    }
                }
                // This F1 switch shows the lookup forms without setting Owner. The earlier F1
                // blocks for ma_kh and tinh have already run for the same key press.
                if (e.KeyCode==Keys.F1)
                {
                    switch (b_sr_ck)
                    {
                        case "ma_kh":
                            BP_MA_CN_KH khac_hang = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                            if (khac_hang == null) khac_hang = new BP_MA_CN_KH();
                            khac_hang.Show();
                            khac_hang.Activate();
                            break;
                        case "tinh":
                            BP_ma_tinh tinh = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                            if (tinh == null) tinh = new BP_ma_tinh();
                            tinh.Show();
                            tinh.Activate();
                            break;
                    }

                }
                
            }
            catch (Exception ex)
            {
                // Any exception from the handler is shown as a message box and not rethrown, so a
                // failure does not stop later key events.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The currency-free setup at the top runs on every cell activation. The switch below runs
        /// only after b_enter has been set by an Enter key press in gr_lke_KeyDown.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            string b_sr_ck = gr_lke.ActiveCell.Column.Key;
            string b_ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            // For unit "210", an empty customer code on the row is filled from the b_ma_kh_spx
            // field. The local b_ma_kh is updated too, so the address and name lookups below use
            // the filled code.
            if (nsd.ma_dvi == "210" & b_ma_kh == "")
            {
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
                b_ma_kh = b_ma_kh_spx;
            }
            if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != "")
            {
                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }
            if (b_enter)
            {
                
                // Every exception in the per-column switch is swallowed without a message, except
                // in the dchi and ten_kh cases, which catch and report their own errors.
                try
                {
                    switch (b_sr_ck)
                    {
                        case "tinh":
                            // The tinh value list is dr_den for any currency other than VND, and
                            // none for VND. When tn_qt is visible its text overrides that choice:
                            // "QT" gives dr_den, anything else gives none. For example, ma_nt
                            // "USD" with a visible tn_qt showing another text ends with no value
                            // list.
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
                            // for unit 231 or ".####" for other units. Because these are
                            // column-level settings, the format stays in place for every row
                            // afterwards.
                            if (ma_nt.Text=="USD")
                            {
                                string b_fomat1 = "###.###.###";
                                if (nsd.ma_dvi == "231") b_fomat1 = b_fomat1 + ".##";
                                else b_fomat1 = b_fomat1 + ".####";
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_fomat1 ;
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_fomat1;
                                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_fomat1;
                                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_fomat1;
                                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_fomat1;
                                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_fomat1;
                            }
                            try
                            {
                                // The mask is reset to its base before the decimal suffix is
                                // appended. This keeps repeated activations of kluong from
                                // stacking suffixes.
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";
                                // The row's loai_bp is looked up in b_dt_sp, and its so_tp value
                                // gives the number of decimal places for the weight.
                                int b_viTri = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                int b_sothapphan = int.Parse(b_dt_sp.Rows[b_viTri]["so_tp"].ToString());
                                string b_str = "";
                                if (b_viTri >= 0)
                                {
                                    // A so_tp value from 1 to 6 adds that many decimal places; for
                                    // example, 3 gives "nnn,nnn,nnn.nnn". Any other value adds no
                                    // decimal part. If the lookup or the parse throws, the empty
                                    // catch leaves the base mask "nnn,nnn,nnn".
                                    if (b_sothapphan == 1) b_str = ".n";
                                    if (b_sothapphan == 2) b_str = ".nn";
                                    if (b_sothapphan == 3) b_str = ".nnn";
                                    if (b_sothapphan == 4) b_str = ".nnnn";
                                    if (b_sothapphan == 5) b_str = ".nnnnn";
                                    if (b_sothapphan == 6) b_str = ".nnnnnn";
                                }
                                string temp = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString()).ToString();
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput + b_str;
                            }
                            catch
                            {
                            }
                            break;
                        case "dchi":
                            ten_huyen.Text = ten_huyen.Text + "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                            try
                            {
                                // For units other than 631, the customer's address list is
                                // reloaded through CPN_DCHI_KH_LKE and bound to dr_dchi_ct. The
                                // cached receiver-name table is also cleared.
                                if (nsd.ma_dvi == "631" )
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
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                            break;
                        case "ten_kh":
                            
                            try
                            {
                                // For units other than 631, the customer's receiver names are
                                // reloaded through CPN_TEN_NHAN_LKE and bound to dr_ten_nhan.
                                if (nsd.ma_dvi == "631" )
                                {
                                }
                                else
                                {
                                    b_dt_ten_nhan = null;
                                    b_dt_ten_nhan = dbsql.Fdt_LKE((b_ma_kh), "CPN_TEN_NHAN_LKE");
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
                            // The main charge is recomputed only when the cell is empty or "0". A
                            // charge already present is not overwritten when the cell is entered
                            // again.
                            if (gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "" || gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "0")
                            {
                                cuoc_chinh1();
                            }
                            break;
                        case "cuoc_bs":
                            if (cuoc_chinh.Checked == false)
                            {
                            }
                            else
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
                            // Entering tong_cuoc always recomputes the totals. Entering ghi_chu
                            // recomputes them only while the dthu checkbox is unchecked.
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
                        case "so_hieu":
                            // The bill number the cell held when it was activated is kept in
                            // b_so_hieu_cu.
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
        /// The parameter order is customer code, bill type, province, district and sending
        /// province. The first cell of the CPN_HOI_PPNL result is stored in b_phu_phi only while
        /// b_phu_phi is still 0, so a nonzero value already set is kept. An empty result or a parse
        /// failure leaves the field unchanged without a message.
        /// </summary>
        private void P_HOI_PPNL()
        {
            se.se_nsd nsd = se.Fse_KTRA();
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (nsd.ma_dvi == "190")
            {
                b_ma_kh = P_HOI_MA_kh(b_ma_kh);
            }
            string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
            string b_loai_bill = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            string b_tinh_gui = tinh_gui.Text;
            object[] p = { b_ma_kh, b_loai_bill, b_tinh, b_huyen, b_tinh_gui };
            DataTable dt = new DataTable();
            try
            {
                dt = dbsql.Fdt_LKE(p, "CPN_HOI_PPNL");
                if (b_phu_phi == 0)
                {
                    try { b_phu_phi = int.Parse(dt.Rows[0][0].ToString()); }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Computes the main charge for the active row and writes it, with the related figures,
        /// into the row. Every early return leaves the totals alone. Once cuoc_chinh has been
        /// zeroed, an early return leaves that cell at 0. Totals are recomputed through tong_cuoc1
        /// only when the whole path succeeds.
        /// </summary>
        void cuoc_chinh1()
        {
            se.se_nsd nsd = se.Fse_KTRA();

            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (nsd.ma_dvi == "190")
            {
                b_ma_kh = P_HOI_MA_kh(b_ma_kh);
            }
            // Mask prompt characters and thousands separators are removed from the weight text;
            // for example, "__1,250" becomes "1250".
            string b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            // For unit "210", the weight can be raised to the total of the rows in se.b_dt_sk that
            // belong to this row's so_id.
            if (nsd.ma_dvi=="210")
            {
                string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                int tong_kluong = 0;
                DataTable b_dt_find=null;
                int b_so_vt = -1;
                try
                {
                    // The rows for the so_id come from the cached se.b_dt_sk when it has any.
                    // Otherwise, when the so_id is above 100000, they are fetched through
                    // CPN_SK_XEM.
                    b_so_vt = bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", b_so_id);
                }
                catch { }
                if (b_so_vt >= 0) { b_dt_find = bang.Fdt_LOC(se.b_dt_sk, "so_id", b_so_id); }
                else
                {
                    if (double.Parse(b_so_id) > 100000)
                    {
                        try
                        {
                            object[] p_kt_so_id = { b_so_id };
                            b_dt_find = dbsql.Fdt_LKE(p_kt_so_id, "CPN_SK_XEM");
                        }
                        catch { }
                    }
                }
                try
                {
                    // The cache's rows for this so_id are replaced with the rows just found. If
                    // that throws, the cache is replaced with a copy of the found rows, and a
                    // failure there is ignored.
                    bang.P_BO_HANG(ref se.b_dt_sk, "so_id", b_so_id);
                    bang.P_THEM_HANG(ref se.b_dt_sk, b_dt_find);
                }
                catch { try { se.b_dt_sk = b_dt_find.Copy(); } catch { } }
                try
                {
                    // The total is the sum of kluong times so_luong over the matching rows. For
                    // example, rows (2, 3) and (5, 1) give 2*3 + 5*1 = 11.
                    for (int i = 0; i < se.b_dt_sk.Rows.Count;i++ )
                    {
                        if (se.b_dt_sk.Rows[i]["so_id"].ToString()==b_so_id)
                        {
                            tong_kluong = tong_kluong + int.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString());
                        }
                    }
                }
                catch { }
                // The larger value wins. A typed weight of 10 against a total of 11 becomes "11",
                // while a typed 20 stays 20.
                if (tong_kluong>int.Parse(b_kluong)) b_kluong = tong_kluong.ToString();
            }
            
            
            
            // b_usd is 1 when the currency is USD or tn_qt shows "QT", and 0 otherwise.
            int b_usd;
            if (ma_nt.Text == "USD") b_usd = 1; else b_usd = 0;
            if (tn_qt.Text=="QT") b_usd = 1;
            string b_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            int b_tinh_den = 0;
            try
            {
                // The district cell must convert through chuyen.OBJ_I. On failure the method shows
                // a message and returns before any cell is changed.
                b_tinh_den= chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string b_bang_cuoc = "";
            // The rate table comes from the ma_bcuoc combo when chk_dtac is checked, falling back
            // to "0" if the combo has no selection. Otherwise it comes from the row's own
            // bang_cuoc cell.
            if (chk_dtac.Checked)
            {
                try { b_bang_cuoc = ma_bcuoc.SelectedValue.ToString(); }
                catch { b_bang_cuoc = "0"; }
            }
            else
            {
                b_bang_cuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
            }
            try
            {
                // When FQL_KTRA("khai_thac") returns "C" and b_so_id_ctu is "0", the chosen rate
                // table is cleared. The next check then restores the row's own bang_cuoc if that
                // cell is neither "0" nor empty. For example, with the combo at 5, the row cell at
                // "7" and both conditions true, b_bang_cuoc ends as "7"; with the row cell at "0"
                // it ends empty.
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu=="0")
                {
                    b_bang_cuoc = "";
                }
            }
            catch
            {

            }
            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
            {
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    b_bang_cuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
                }
            }

            // The charge is zeroed before the query. A query error or a rejected result then
            // leaves 0 in the cell rather than the previous charge.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;
            string b_tinh_gui = tinh_gui.Text;
            int b_ng_nh = chuyen.CNG_SO(ngay_nh.Text);
            
            try
            {
                
                // The result is read by position: column 0 is the main charge, 1 is cuoc_phat, 2
                // is stored in b_phu_phi and 4 is cuoc_hx. A column named ma_nt gives the
                // currency.
                DataTable dt = P_CUOC_CHINH(1, b_ma_kh, b_bang_cuoc, b_loai_bp, b_kluong, b_tinh, b_tinh_den, b_usd, b_tinh_gui, b_ng_nh);
                // Only the first row sets the form's currency from the result, defaulting to VND
                // when the result's currency is empty.
                if (gr_lke.ActiveRow.Index == 0)
                {
                    ma_nt.Text = dt.Rows[0]["ma_nt"].ToString();
                    if (ma_nt.Text == "") ma_nt.Text = "VND";
                }
                int b_hang_sr = 0;
                try { b_hang_sr = gr_lke.ActiveCell.Row.Index; } catch { }
                // For the listed units, row 0 sets the currency. Any later row whose result
                // currency differs shows an error and returns, leaving its charge at 0. A USD
                // result then applies the same column formats as in gr_lke_AfterCellActivate.
                if (nsd.ma_dvi == "270" || nsd.ma_dvi=="490" || nsd.ma_dvi=="320" || nsd.ma_dvi == "680" || nsd.ma_dvi== "681" || nsd.ma_dvi == "682" || nsd.ma_dvi == "683" || nsd.ma_dvi == "684" || nsd.ma_dvi == "685" || nsd.ma_dvi == "686" || nsd.ma_dvi == "687" || nsd.ma_dvi == "688")
                {
                    if (b_hang_sr == 0)
                    {
                        ma_nt.Text = dt.Rows[0]["ma_nt"].ToString();
                    }
                    if (b_hang_sr > 0)
                    {
                        if (ma_nt.Text != dt.Rows[0]["ma_nt"].ToString())
                        {
                            MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi");
                            return;
                        }
                    }
                    if (dt.Rows[0]["ma_nt"].ToString()=="USD")
                    {
                        string b_fomat1 = "###.###.###";
                        if (nsd.ma_dvi == "231") b_fomat1 = b_fomat1 + ".##";
                       else b_fomat1 = b_fomat1 + ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_fomat1;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_fomat1;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_fomat1;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_fomat1;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_fomat1;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_fomat1;
                    }
                }
                // A zero charge is accepted for unit 250 with one of the listed customer codes,
                // and when b_kieu_cty is 740 or 200. In every other case a zero charge shows "chưa
                // khai cước" and returns, with the charge left at 0.
                if (nsd.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN"))
                {
                }
                else
                {
                    if (b_kieu_cty == "740" || b_kieu_cty == "200")
                    {
                    }
                    else if (dt.Rows[0][0].ToString() == "0")
                    {
                        MessageBox.Show("Lỗi: chưa khai cước");
                        return;
                    }
                }

                gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();
                // bang_cuoc is written back with the rate table actually used for the query, which
                // may differ from what the cell held before.
                gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_bang_cuoc;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
                gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                return;
            }
            tong_cuoc1();
        }
        /// <summary>
        /// Does the same calculation for the row at index b_dong instead of the active row, so
        /// b_dong must be a valid row index. Unlike cuoc_chinh1 it has no short-name mapping for
        /// unit 190 and no weight totalling for 210. b_usd depends only on ma_nt. A "C" khai_thac
        /// result clears the rate table whatever b_so_id_ctu is, with no restore. There are no
        /// currency checks or formats, the zero-charge exemptions go by ma_dvi, and totals go
        /// through tong_cuoc_dong(b_dong).
        /// </summary>
        void cuoc_chinh_dong(int b_dong)
        {
            string b_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            string b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            string b_kluong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            int b_usd;
            if (ma_nt.Text == "USD") b_usd = 1; else b_usd = 0;
            string b_loai_bp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;
            int b_tinh_den = 0;
            try
            {
                b_tinh_den = chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string b_bang_cuoc = "";
            if (chk_dtac.Checked)
            {
                try { b_bang_cuoc = ma_bcuoc.SelectedValue.ToString(); }
                catch { b_bang_cuoc = "0"; }
            }
            else
            {
                b_bang_cuoc = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString();


            }
            try
            {
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    b_bang_cuoc = "";
                }
            }
            catch
            {

            }
            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;
            string b_tinh_gui = tinh_gui.Text;
            int b_ng_nh = chuyen.CNG_SO(ngay_nh.Text);
            se.se_nsd nsd = se.Fse_KTRA();
            try
            {

                DataTable dt = P_CUOC_CHINH(1, b_ma_kh, b_bang_cuoc, b_loai_bp, b_kluong, b_tinh, b_tinh_den, b_usd, b_tinh_gui, b_ng_nh);
               
                if (nsd.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh=="TTBN"))
                {
                }
                else
                {
                    // A zero charge is accepted for units 520, 740, 741, 743, 641 and 320, as well
                    // as for the unit 250 customer list above.
                    if (nsd.ma_dvi == "520" || nsd.ma_dvi == "740" || nsd.ma_dvi=="741" || nsd.ma_dvi=="743" || nsd.ma_dvi == "641" || nsd.ma_dvi=="320")
                    {
                    }
                    else if (dt.Rows[0][0].ToString() == "0")
                    {
                        MessageBox.Show("Lỗi: chưa khai cước");
                        return;
                    }
                }

                // The values are written by position from the result, as in cuoc_chinh1, and
                // b_phu_phi is overwritten with column 2.
                gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();
                gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = b_bang_cuoc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
                gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
            }
            catch (System.Data.SqlClient.SqlException ex)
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
        /// Finds the row of se.b_dt_ma_kh whose ten_tat equals the given text and returns that
        /// row's ma column as a string. Callers use it when ma_dvi is "190" and the ma_kh cell
        /// holds a short name.
        /// </summary>
        string P_HOI_MA_kh(string b_ten_tat)
        {
            int b_vi_tri = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ten_tat", b_ten_tat);
            return se.b_dt_ma_kh.Rows[b_vi_tri]["ma"].ToString();
        }

    }

}
