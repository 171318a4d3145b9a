/*
 * Runs a counter form that has a voucher list, gr_ctu, and a parcel grid, gr_lke, which holds the
 * rows of one voucher. Pressing an arrow key in gr_ctu calls CHUYEN_HANG. It fetches that
 * voucher's tables, fills the header controls, binds the rows, colours held rows, applies
 * unit-specific edit rules and recomputes totals through chung_tu_tong. ctu_moi instead resets the
 * same shared fields (b_so_id_ctu, b_chuyen_hang, b_id_dong_moi) for a new voucher. Column check
 * boxes, clicked or toggled with Ctrl+0 to Ctrl+8, set each column's CellActivation through
 * chon_cot, and chon_bp moves the cursor only across columns left editable.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System.Drawing;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ds : fnhap
    {
        /// <summary>
        /// Running totals written by chung_tu_tong: kl_tong, cc_tong, bs_tong and cuoc_tong receive
        /// the summed weight, main charge, extra charge and total charge.
        /// </summary>
        so tui_so, cuoc_tong, bs_tong, cc_tong, kl_tong;
        Infragistics.Win.Misc.UltraLabel lbl_tg, ty_gia;
        /// <summary>
        /// tong_dthu receives the revenue total built in chung_tu_tong.
        /// </summary>
        ToolStripStatusLabel tong_cuoc, tong_dthu;

        /// <summary>
        /// b_so_id_ctu is "0" when no voucher is loaded: ctu_moi sets it so, and button6_Click does
        /// nothing while it holds that value.
        /// </summary>
        public string b_so_id_ctu, b_so_id_sdbs;

        /// <summary>
        /// Loads one voucher into the form. Passing b_id_ctu "0" takes the id from the active row
        /// of gr_ctu; any other value is used as the id itself. b_so_id is passed on to P_CTU_CT.
        /// Any exception, such as an empty first table making Rows[0] fail or a missing active row,
        /// is caught at the end and its full text is shown.
        /// </summary>
        private void CHUYEN_HANG(string b_id_ctu, string b_so_id)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            se.b_dt_sk = null;
            b_id_dong_moi = 10001;
            b_chuyen_hang = "1";
            // Re-enables the column check boxes first, so that disabling done for the previous
            // voucher by AN_HIEN_740 or AN_HIEN_520 does not carry over.
            HIEN_CHK();
            b_so_id_sdbs = "0";
            // The customer-entry flag starts from the setting and is forced to "K" in two cases:
            // the entry date converts to a number below 20140915, or the "M" permission query
            // returns "C".
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            int b_ng = chuyen.CNG_SO(ngay_nh.Text);
            if (b_ng < 20140915) b_nhap_kh = "K";
            if (lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C")
            {
                b_nhap_kh = "K";
            }
            try
            {
                gr_lke.Enabled = true;
                if (b_id_ctu == "0")
                    b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else
                    b_so_id_ctu = b_id_ctu;
                // The returned set is read by position: table 0 holds the parcel rows with header
                // fields repeated, table 1 holds the money rows, and table 2, when it has rows,
                // replaces se.dv_gt.
                DataSet ds = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable dt = ds.Tables[0];

                // Each clear is wrapped in an empty catch, so a failure to clear here does not
                // stop the load.
                try
                {
                    se.ket_qua.Rows.Clear();
                }
                catch
                {
                }

                try
                {
                    se.dv_gt.Rows.Clear();
                }
                catch
                {
                }

                DataTable dt_tien = ds.Tables[1].Copy();
                bang.P_DON(ref dt_tien, "so_cod");
                // The VAT box follows the first row's vat value ("0" leaves it unchecked). For
                // units 170, 171 and 640 it is then forced on and locked.
                if (dt.Rows[0]["vat"].ToString() == "0")
                    chk_vat.Checked = false;
                else
                    chk_vat.Checked = true;
                if (b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "171" || b_nsd.ma_dvi == "640")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }
                if (ds.Tables[2].Rows.Count > 0)
                    se.dv_gt = ds.Tables[2].Copy();
                string ten_ctu_ctu = dt.Rows[0]["ten_ctu"].ToString();
                tui_so.Value = chuyen.OBJ_N(dt.Rows[0]["tui_so"]);
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    nguoi_nhan.SelectedValue = dt.Rows[0]["ng_nhan"].ToString();
                }
                DataTable dt_bcuoc;
                string ngay_ht;
                try
                {
                    string nt = dt.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = nt;
                }
                catch
                {
                }
                ma_nt.Enabled = false;
                // A voucher counts as held ("Treo") when its first row's ma_tke is not "0";
                // otherwise it shows as complete, and only then does gr_sua run further down.
                if (dt.Rows[0]["ma_tke"].ToString() != "0")
                {
                    trang_thai.Text = "Treo";
                }
                else
                    trang_thai.Text = "Hoàn thành";

                try
                {
                    knoi.SelectedValue = dt.Rows[0]["knoi"].ToString();
                }
                catch { }

                try
                {
                    gio_nh.Text = dt.Rows[0]["gio_nh"].ToString();
                }
                catch { }
                // ma_nt and gio_nh are dropped before the copy, while ma_tke is dropped only after
                // it. dt_bcuoc therefore keeps ma_tke for colouring held rows, and the grid never
                // shows it.
                bang.P_BO_COT(ref dt, "ma_nt");
                bang.P_BO_COT(ref dt, "gio_nh");

                dt_bcuoc = dt.Copy();

                bang.P_BO_COT(ref dt, "ma_tke");

                lbl_nsd.Text = "NSD " + chuyen.OBJ_S(dt.Rows[0]["nsd"]);
                // For USD, charge columns get a dotted grouping format with two decimal places for
                // unit 231 and four for every other unit, e.g. "###.###.###.##" versus
                // "###.###.###.####".
                if (ma_nt.Text == "USD")
                {
                    string c_format = "###.###.###"; if (b_nsd.ma_dvi == "231")
                        c_format = c_format + ".##";
                    else c_format = c_format + ".####";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = c_format;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = c_format;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = c_format;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = c_format;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = c_format;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = c_format;
                }
                // Every row's ch_ct is reset to "0" before binding. For unit 190 the customer code
                // is replaced by the value P_HOI_TEN_TAT returns for it.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["ch_ct"] = "0";
                    if (b_nsd.ma_dvi == "190")
                    {
                        dt.Rows[i]["ma_kh"] = P_HOI_TEN_TAT(dt.Rows[i]["ma_kh"].ToString());
                    }
                }
                bang.bang_ultra(ref ultraDataSource1, dt);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = false;
                // Relies on the grid's row order matching dt_bcuoc's row order, since row i of the
                // grid is coloured from row i of the copy; each row whose ma_tke is not "0" gets a
                // cyan background.
                for (int i = 0; i < dt_bcuoc.Rows.Count; i++)
                {
                    if (dt_bcuoc.Rows[i]["ma_tke"].ToString()!= "0")                    
                        gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                }
                if (trang_thai.Text != "Treo")
                {
                    gr_sua(gr_lke);
                }
                // Currency, sending unit and sending province stay editable only when the voucher
                // has a single row; with two or more rows they are locked, while date, rate table
                // and tui_so stay open either way.
                if (dt.Rows.Count > 1)
                {
                    ngay_nh.Enabled = true;
                    ma_bcuoc.Enabled = true;
                    tui_so.Enabled = true;
                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false; tinh_gui.Enabled = false;
                }
                else
                {
                    ngay_nh.Enabled = true;
                    ma_bcuoc.Enabled = true;
                    tui_so.Enabled = true;
                    ma_nt.Enabled = true;
                    tu_dvi.Enabled = true; tinh_gui.Enabled = true;
                }
                ten_ctu.Text = ten_ctu_ctu;
                // A two-character tinh value marks the voucher as "QT", any other length as "TN".
                if (dt.Rows[0]["tinh"].ToString().Length == 2)
                {
                    tn_qt.Text = "QT";
                }
                else
                {
                    tn_qt.Text = "TN";
                }
                ma_bcuoc.SelectedValue = dt.Rows[0]["bang_cuoc"].ToString();
                // tinh_gui is overwritten only when ma_dvi_htai is neither "0" nor blank after
                // trimming.
                if (dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                {
                    tinh_gui.Text = dt.Rows[0]["ma_dvi_htai"].ToString();
                }
                chung_tu_tong(gr_lke);
                ngay_ht = dt.Rows[0]["ngay_ht"].ToString();
                // Reorders the stored date from year-month-day to day-month-year for the masked
                // box, e.g. "20150310" becomes "10"+"03"+"2015" = "10032015"; fewer than eight
                // characters throws and lands in the catch below.
                ngay_nh.Text = ngay_ht.Substring(6, 2) + ngay_ht.Substring(4, 2) + ngay_ht.Substring(0, 4);
                // The list is reloaded for the voucher's own date, using the value just written to
                // ngay_nh.
                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { chuyen.CNG_SO(ngay_nh.Text), 1 }, "BP_MA_TSC_XEM_CTIET");
                CT_TREO();
                // Units 740, 741 and 743 get their fixed column choices after the general setup,
                // so the main-charge box ends up disabled for them.
                if (b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "743")
                {
                    AN_HIEN_740();
                }
                if (b_nhap_kh == "C")
                {
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        ten_ctu.ReadOnly = false;
                    }
                    else
                    {
                        ten_ctu.ReadOnly = true;
                    }
                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// When the "Q" permission query does not return "C", it disables all seven charge, VAT,
        /// revenue and payment columns and locks their three check boxes. Either way it sets the
        /// customer-entry flag to "C".
        /// </summary>
        private void AN_HIEN_520()
        {
            if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                cuoc_chinh.Enabled = false;
                dthu.Enabled = false;
                cuoc_bs.Enabled = false;
            }
            b_nhap_kh = "C";
        }

        /// <summary>
        /// Checks the partner bill, room, address and COD boxes and locks the main-charge box;
        /// callers run it after enabling the boxes, so the lock is what remains.
        /// </summary>
        private void AN_HIEN_740()
        {
            bill_dtac.Checked = true;
            phong.Checked = true;
            dchi.Checked = true;
            cod.Checked = true;        
            cuoc_chinh.Enabled = false;
        }
        /// <summary>
        /// Enables all thirteen column check boxes; no Checked state is touched, so column edit
        /// rights stay as they were.
        /// </summary>
        private void HIEN_CHK()
        {
            bill_dtac.Enabled = true;
            loai_bp.Enabled = true;
            ma_kh.Enabled = true;
            ten_kh.Enabled = true;
            phong.Enabled = true;
            tinh.Enabled = true;
            dchi.Enabled = true;
            kluong.Enabled = true;
            vung_sau.Enabled = true;
            cuoc_chinh.Enabled = true;
            cuoc_bs.Enabled = true;
            dthu.Enabled = true;
            cod.Enabled = true;

        }
        /// <summary>
        /// Loads the voucher the arrow key is moving to. The target index is worked out here and
        /// clamped to the list, so Up on row 0 reloads row 0, and Down on the last row reloads that
        /// row.
        /// </summary>
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int l_row = gr_ctu.ActiveRow.Index;
                int max_row = gr_ctu.Rows.Count - 1;
                if (e.KeyCode == Keys.Down)
                {
                    if (l_row < max_row) l_row++;
                }
                else
                {
                    if (l_row > 0) l_row--;
                }
                b_so_id_ctu = gr_ctu.Rows[l_row].Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu, "0");

            }

        }

        /// <summary>
        /// Deletes the whole current voucher and all its parcels after a Yes answer. Nothing
        /// happens when no voucher is loaded (id "0"). On success the voucher list is refreshed and
        /// the detail rows are cleared; database errors show their message, other errors a bare
        /// "loi: ".
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ",
                                MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {                    
                    if (b_so_id_ctu == "0") return;
                    DataTable dt = new DataTable();
                    object[] arr = new object[] { b_so_id_ctu };
                    try
                    {
                        dbsql.P_GOIHAM(arr, "CPN_CTU_XOA");
                        P_LKE();
                        ultraDataSource1.Rows.Clear();
                        MessageBox.Show("Xóa bản kê thành công");
                    }
                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        MessageBox.Show("loi: " + ex.Message);
                        return;
                    }
                    catch
                    {
                        MessageBox.Show("loi: ");
                        return;
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

        }

        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Treats a conversion result of 30000101 as an invalid date: it shows an error and puts
        /// focus back on the box. Otherwise it refreshes the voucher list and reloads the two
        /// date-dependent tables, passing 1 and 2 as their second argument.
        /// </summary>
        private void ngay_nh_Leave(object sender, EventArgs e)
        {
            if (chuyen.CNG_SO(ngay_nh.Text.ToString()) == 30000101)
            {
                MessageBox.Show("loi:ngay khong hop le:loi");
                ngay_nh.Focus();
            }
            else
            {
                P_LKE();
                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { chuyen.CNG_SO(ngay_nh.Text), 1 }, "BP_MA_TSC_XEM_CTIET");
                int ngay = chuyen.CNG_SO(ngay_nh.Text);
                se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { ngay, 2 }, "BP_MA_KGIA_LKE");                
            }            
        }

        /// <summary>
        /// Replaces the grid's built-in prompt with its own, which names the row count (e.g.
        /// deleting 3 rows asks about 3 parcels). Deletion is refused outright while b_xoa_dong is
        /// "K".
        /// </summary>
        private void gr_lke_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            if (b_xoa_dong == "K")
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
                DialogResult result = MessageBox.Show("Bạn muốn bỏ " + e.Rows.Length.ToString() + " bưu phẩm?", "Bỏ bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                //Handle what happens based on the selection made by the user
                if (DialogResult.No == result) e.Cancel = true;
            }
        }
        /// <summary>
        /// Rows in the voucher list can never be deleted from the grid; the built-in prompt is
        /// suppressed too, so the refusal is silent.
        /// </summary>
        private void gr_ctu_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            e.Cancel = true;            
        }
        /// <summary>
        /// Prepares the form for a new voucher. It resets the shared ids and flags, syncs the
        /// address, main charge, extra charge and COD columns (plus room for unit 380) with their
        /// check boxes, and re-enables every check box before the 740-group rule can lock one
        /// again. It then clears the result tables and defaults the sending province to the user's
        /// area when blank.
        /// </summary>
        private void ctu_moi()
        {
            b_file_bstt = 0;
            gr_lke.Enabled = true;
            b_id_dong_moi = 10001;
            b_chuyen_hang = "0";
            se.b_dt_sk = null;
            gr_nhap(gr_lke, "so_hieu");
            b_so_id_ctu = "0";
            b_so_id_sdbs = "0";
            chk_ngay.Visible = false;
            chon_cot(dchi, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(cod, gr_lke);
            se.se_nsd b_nsd = se.Fse_KTRA();
            if (b_nsd.ma_dvi == "380")
            {
                chon_cot(phong, gr_lke);
            }
            bill_dtac.Enabled = true;
            loai_bp.Enabled = true;
            ma_kh.Enabled = true;
            ten_kh.Enabled = true;
            phong.Enabled = true;
            tinh.Enabled = true;
            dchi.Enabled = true;
            kluong.Enabled = true;
            vung_sau.Enabled = true;
            cuoc_chinh.Enabled = true;
            cuoc_bs.Enabled = true;
            dthu.Enabled = true;
            dthu.Checked = false;
            cod.Enabled = true;
            if (b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "743")
            {
                AN_HIEN_740();
            }
            // With customer entry on, the customer code column and its check box are hidden from
            // editing. Otherwise a blank voucher name is filled from the current time.
            if (b_nhap_kh == "C")
            {
                ten_ctu.ReadOnly = true;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            }
            else
            {
                if (ten_ctu.Text.Trim() == "") ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHMMss");
            }
            ngay_nh.Enabled = true;
            ma_bcuoc.Enabled = true;
            tui_so.Enabled = true;
            ma_nt.Enabled = true;
            // The exchange-rate label and value are shown only for currencies other than VND, with
            // the value taken from b_tg.
            if (ma_nt.Text == "VND")
            {
                lbl_tg.Visible = false;
                ty_gia.Visible = false;
            }
            else
            {
                lbl_tg.Visible = true;
                ty_gia.Visible = true;
                ty_gia.Text = b_tg.ToString();
            }
            try
            {
                se.ket_qua.Rows.Clear();
            }
            catch
            {
            }
            try
            {
                se.dv_gt.Rows.Clear();
            }
            catch
            {
            }
            
            if (tinh_gui.Text.Trim() == "")
            {
                tinh_gui.Text = b_nsd.kvuc;
            }
        }

        /// <summary>
        /// Ctrl with 0 to 8 flips, in order, the parcel type, customer code, customer name,
        /// address, province, remote zone, weight, main charge and extra charge boxes. The
        /// combination must be Ctrl alone, so Ctrl+Shift+digit does nothing here.
        /// </summary>
        private void giao_dich_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.Modifiers == Keys.Control)
            {

                switch (e.KeyCode)
                {

                    case Keys.D0:
                        if (loai_bp.Checked) 
                            loai_bp.Checked = false;
                        else
                            loai_bp.Checked = true;
                        break;
                    case Keys.D1:
                        if (ma_kh.Checked)
                            ma_kh.Checked = false;
                        else
                            ma_kh.Checked = true;
                        break;
                    case Keys.D2:
                        if (ten_kh.Checked)
                            ten_kh.Checked = false;
                        else
                            ten_kh.Checked = true;
                        break;
                    case Keys.D3:
                        if (dchi.Checked)
                            dchi.Checked = false;
                        else
                            dchi.Checked = true;
                        break;
                    case Keys.D4:
                        if (tinh.Checked)
                            tinh.Checked = false;
                        else
                            tinh.Checked = true;
                        break;
                    case Keys.D5:
                        if (vung_sau.Checked)
                            vung_sau.Checked = false;
                        else
                            vung_sau.Checked = true;
                        break;
                    case Keys.D6:
                        if (kluong.Checked)
                            kluong.Checked = false;
                        else
                            kluong.Checked = true;
                        break;
                    case Keys.D7:
                        if (cuoc_chinh.Checked)
                            cuoc_chinh.Checked = false;
                        else
                            cuoc_chinh.Checked = true;
                        break;
                    case Keys.D8:
                        if (cuoc_bs.Checked)
                            cuoc_bs.Checked = false;
                        else
                            cuoc_bs.Checked = true;
                        break;

                }

            }
            // Any key other than Enter clears the pending Enter marker, whatever the modifiers.
            if (e.KeyCode != Keys.Enter) b_so_hieu_enter = "0";
        }

        /// <summary>
        /// Makes one grid column editable or disabled to match its check box, finding the column by
        /// the check box's Name, so each box must share its name with a band-0 column. Checking
        /// dchi also opens ten_kh, but unchecking dchi leaves ten_kh as it was.
        /// </summary>
        private void chon_cot(Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_col, Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {


            if (!chk_col.Checked)
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            }
            else
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                if (chk_col.Name == "dchi")
                {
                    gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                }
            }


        }

        private void ma_kh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ma_kh, gr_lke);
        }
        /// <summary>
        /// chuyển vị trí con trỏ qua cột được chọn.
        /// nếu không còn cột nào được chọn thì xuống dòng
        /// </summary>
        /// <param name="gr">gr_lke</param>
        private void chon_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            // Example: with b_so_cot 8 and the cursor in column 2, if column 3 is Disabled and
            // column 4 AllowEdit, column 4 is activated and the loop ends by setting i to
            // b_so_cot.
            int col_chon = gr.ActiveCell.Column.Index;
            int p_chon = 0;
            if (col_chon < b_so_cot)
            {
                for (int i = col_chon + 1; i < b_so_cot; i++)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit)
                    {
                        p_chon = 1;
                        gr.ActiveRow.Cells[i].Activate();
                        i = b_so_cot;
                    }
                }

                // No editable column remained before b_so_cot, so the cursor goes to the next row.
                if (p_chon == 0) xuong_dong(gr_lke);
            }
            else
                xuong_dong(gr_lke);
        }

        private void ten_kh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ten_kh, gr_lke);
        }

        private void dchi_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(dchi, gr_lke);
        }

        private void tinh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(tinh, gr_lke);
        }

        private void vung_sau_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(vung_sau, gr_lke);
        }

        private void kluong_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(kluong, gr_lke);
        }

        private void cuoc_chinh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(cuoc_chinh, gr_lke);
        }

        private void cuoc_bs_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(cuoc_bs, gr_lke);
        }

        private void loai_bp_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(loai_bp, gr_lke);
        }
        private void ma_bcuoc_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void ten_ctu_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Adds up weight, main charge, extra charge, total charge, fee, VAT and revenue over every
        /// grid row, converting each cell's text through chuyen_int. It writes four of the totals
        /// to their boxes and the revenue total to the status label, e.g. weights 500 and 1200 give
        /// kl_tong "1700". Sums are int, so in the default unchecked context a total above
        /// int.MaxValue wraps around.
        /// </summary>
        private void chung_tu_tong(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            int so_hang = gr.Rows.Count;
            int cuoc_c = 0, kl_c = 0, cc_c = 0, bs_c = 0, p_c = 0, gt_c = 0, dt_c = 0;
            for (int i = 0; i < so_hang; i++)
            {
                kl_c = kl_c + chuyen_int(gr.Rows[i].Cells["kluong"].Value.ToString());
                cc_c = cc_c + chuyen_int(gr.Rows[i].Cells["cuoc_chinh"].Value.ToString());
                bs_c = bs_c + chuyen_int(gr.Rows[i].Cells["cuoc_bs"].Value.ToString());
                cuoc_c = cuoc_c + chuyen_int(gr.Rows[i].Cells["tong_cuoc"].Value.ToString());
                p_c = p_c + chuyen_int(gr.Rows[i].Cells["p_phi"].Value.ToString());
                gt_c = gt_c + chuyen_int(gr.Rows[i].Cells["vat"].Value.ToString());
                dt_c = dt_c + chuyen_int(gr.Rows[i].Cells["dthu"].Value.ToString());
            }
            kl_tong.Text = kl_c.ToString();
            cc_tong.Text = cc_c.ToString();
            bs_tong.Text = bs_c.ToString();
            cuoc_tong.Text = cuoc_c.ToString();
            tong_dthu.Text = "Tổng Doanh Thu:" + chuyen.CH_CSO(dt_c.ToString(),1);
        }

        /// <summary>
        /// Returns the string with every digit 0 to 9 removed, e.g. "AB12C3" gives "ABC"; an empty
        /// string comes back empty.
        /// </summary>
        private string loc_so(string b_so)
        {
            for (int i = 0; i <= 9; i++)
            {
                b_so = b_so.Replace(i.ToString(), "");
            }
            return b_so;
        }
    }
}
