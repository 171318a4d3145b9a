/*
 * Loads a dispatch voucher's parcels into the gr_lke grid, sets which grid columns can be edited,
 * totals weight and charges, and deletes whole vouchers. CHUYEN_HANG reads one voucher through
 * P_CTU_CT, fills the header controls from the first row, binds every row to gr_lke through
 * ultraDataSource1, then applies branch rules keyed on the user's ma_dvi. ctu_moi resets the same
 * shared state (b_so_id_ctu, b_chuyen_hang, b_id_dong_moi, se.dv_gt, se.ket_qua) for a new
 * voucher. Column editability comes from chon_cot, which reads checkbox state; the checkbox
 * handlers and the Ctrl+digit shortcuts in giao_dich_KeyDown both lead to it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq.Expressions;

using System.Windows.Forms;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_kg : Cthuvien.fnhap
    {
        /// <summary>
        /// Loads voucher b_id_ctu, or the voucher on the active gr_ctu row when b_id_ctu is "0",
        /// and shows its parcels. Column 0 of P_CTU_CT's result serves two purposes: its first row
        /// fills the header fields, and all of its rows fill the grid. An empty table throws on
        /// Rows[0], and the outer catch turns that into a message box.
        /// </summary>
        private void CHUYEN_HANG(string b_id_ctu, string b_so_id)
        {
            var nsd = se.Fse_KTRA();
            // Clears per-voucher state before loading. b_chuyen_hang "1" marks a loaded voucher,
            // while ctu_moi sets it to "0".
            se.b_dt_sk = null;
            b_id_dong_moi = 10001;
            b_chuyen_hang = "1";
            // Re-enables the column checkboxes first, so a control that AN_HIEN_740 or AN_HIEN_802
            // disabled for an earlier voucher starts enabled again.
            HIEN_CHK();
            b_so_id_sdbs = "0";
            // b_nhap_kh starts from the FQL_KTRA("nhap_kh") setting. It is then forced to "K" in
            // two cases: when the numeric value of ngay_nh is below 20140915, or when the "M"
            // permission query returns "C".
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            int so_ngay = chuyen.CNG_SO(ngay_nh.Text);
            if (so_ngay < 20140915) b_nhap_kh = "K";
            if (lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C")
            {
                b_nhap_kh = "K";
            }
            try
            {
                gr_lke.Enabled = true;
                // With b_id_ctu "0", an active row must exist in gr_ctu, otherwise this line
                // throws into the outer catch.
                if (b_id_ctu == "0") b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else
                    b_so_id_ctu = b_id_ctu;
                DataSet ds_ctu = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable dt = ds_ctu.Tables[0];
                try
                {
                    // Clearing se.ket_qua and se.dv_gt may fail, for example when they are null.
                    // The empty catches let the load continue either way.
                    se.ket_qua.Rows.Clear();
                }
                catch { }
                try
                {
                    se.dv_gt.Rows.Clear();
                }
                catch { }
                DataTable bs1 = ds_ctu.Tables[1].Copy();
                bang.P_DON(ref bs1, "so_cod");

                // A "vat" value of exactly "0" in the first row unchecks chk_vat, and any other
                // value checks it. Branches 170, 171 and 640 then override this and lock the box
                // checked.
                if (dt.Rows[0]["vat"].ToString() == "0")
                    chk_vat.Checked = false;
                else
                    chk_vat.Checked = true;
                if (nsd.ma_dvi == "170" || nsd.ma_dvi == "171" || nsd.ma_dvi == "640")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }

                // se.dv_gt is replaced only when table 2 has rows. Otherwise it keeps the rows
                // cleared above, which leaves it empty.
                if (ds_ctu.Tables[2].Rows.Count > 0) se.dv_gt = ds_ctu.Tables[2].Copy();

                string sl_ctu = dt.Rows[0]["ten_ctu"].ToString();
                tui_so.Value = chuyen.OBJ_N(dt.Rows[0]["tui_so"]);
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    nguoi_nhan.SelectedValue = dt.Rows[0]["ng_nhan"].ToString();
                }
                try
                {
                    string sma_nt = dt.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = sma_nt;
                }
                catch { }
                ma_nt.Enabled = false;
                // Any ma_tke other than "0" on the first row labels the voucher "Treo". That label
                // later stops gr_sua from being called and colours the matching rows.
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
                // The order matters here. dt_treo is copied after ma_nt and gio_nh are dropped but
                // before ma_tke is dropped, so it still has ma_tke for the highlighting loop while
                // the bound grid does not show that column.
                bang.P_BO_COT(ref dt, "ma_nt");
                bang.P_BO_COT(ref dt, "gio_nh");
                var dt_treo = dt.Copy();
                bang.P_BO_COT(ref dt, "ma_tke");
                lbl_nsd.Text = "NSD " + chuyen.OBJ_S(dt.Rows[0]["nsd"]);
                // For USD vouchers, the six money columns get a format with two decimals for
                // branch 231 and four decimals for every other branch.
                if (ma_nt.Text == "USD")
                {
                    string s_dinh_dang = "###.###.###";
                    if (nsd.ma_dvi == "231")
                        s_dinh_dang += ".##";
                    else s_dinh_dang += ".####";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = s_dinh_dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = s_dinh_dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = s_dinh_dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = s_dinh_dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = s_dinh_dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = s_dinh_dang;
                }
                // Each row gets ch_ct reset to "0" and stt renumbered from 1. Three rows get stt
                // 1, 2 and 3 whatever values came from the database. Branch 190 also swaps ma_kh
                // for the result of P_HOI_TEN_TAT.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["ch_ct"] = "0";
                    if (nsd.ma_dvi == "190")
                    {
                        dt.Rows[i]["ma_kh"] = P_HOI_TEN_TAT(dt.Rows[i]["ma_kh"].ToString());
                    }
                    dt.Rows[i]["stt"] = (i + 1);
                }
                bang.bang_ultra(ref ultraDataSource1, dt);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = false;
                // Rows are matched to dt_treo by position j, so this depends on gr_lke showing
                // rows in the same order as dt, without sorting or filtering.
                for (int j = 0; j < dt_treo.Rows.Count; j++)
                {
                    if (dt_treo.Rows[j]["ma_tke"].ToString() != "0")
                    {
                        gr_lke.DisplayLayout.Rows[j].CellAppearance.BackColor = Color.Cyan;
                    }
                }
                if (trang_thai.Text != "Treo")
                {
                    gr_sua(gr_lke);
                }
                // With more than one parcel, the currency, source unit and sending province are
                // locked, since changing them would affect every row. A single-parcel voucher
                // keeps them editable.
                if (dt.Rows.Count > 1)
                {
                    ngay_nh.Enabled = true;
                    ma_bcuoc.Enabled = true;
                    tui_so.Enabled = true;
                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false;
                    tinh_gui.Enabled = false;
                }
                else
                {
                    ngay_nh.Enabled = true;
                    ma_bcuoc.Enabled = true;
                    tui_so.Enabled = true;
                    ma_nt.Enabled = true;
                    tu_dvi.Enabled = true;
                    tinh_gui.Enabled = true;
                }
                ten_ctu.Text = sl_ctu;
                // A "tinh" value exactly two characters long sets "QT", and any other length sets
                // "TN".
                if (dt.Rows[0]["tinh"].ToString().Length == 2)
                {
                    tn_qt.Text = "QT";
                }
                else
                {
                    tn_qt.Text = "TN";
                }
                ma_bcuoc.SelectedValue = dt.Rows[0]["bang_cuoc"].ToString();
                // tinh_gui is overwritten only when ma_dvi_htai holds something other than blank
                // or "0". Otherwise it keeps its current text.
                if (dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                {
                    tinh_gui.Text = dt.Rows[0]["ma_dvi_htai"].ToString();
                }

                // Must run after the grid is bound, because chung_tu_tong reads cell values from
                // gr_lke rather than from dt.
                chung_tu_tong(gr_lke);
                string sngay_ht = dt.Rows[0]["ngay_ht"].ToString();
                // Rearranges the eight-character ngay_ht from positions 0-3, 4-5 and 6-7 into 6-7,
                // 4-5 and 0-3. For example, "ABCDEFGH" becomes "GHEFABCD". A shorter value throws
                // into the outer catch.
                ngay_nh.Text = sngay_ht.Substring(6, 2) + sngay_ht.Substring(4, 2) + sngay_ht.Substring(0, 4);


                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                CT_TREO();
                if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741" || nsd.ma_dvi == "743")
                {
                    AN_HIEN_740();
                }
                if (nsd.ma_dvi == "802")
                {
                    AN_HIEN_802();
                }
                // When b_nhap_kh is "C", ma_kh can never be edited in the grid. ten_ctu stays
                // editable only for users whose "Q" permission query returns "C".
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
                // Shows the full exception text, including the stack trace, and leaves the form
                // partly filled as it was when the error occurred.
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Unless the "Q" permission query returns "C", locks every charge and revenue column and
        /// its checkbox. In all cases it sets b_nhap_kh to "C", which later makes ma_kh read-only.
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
        /// Branch rule for 740, 741 and 743. It checks the partner bill, room, address and COD
        /// boxes and disables the main-charge checkbox.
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
        /// Branch rule for 802. It sets a fixed set of checkbox states and disables the main-charge
        /// checkbox. huyen is assigned twice and ends checked.
        /// </summary>
        private void AN_HIEN_802()
        {
            bill_dtac.Checked = false;
            phong.Checked = false;
            dchi.Checked = false;
            cod.Checked = false;
            loai_bp.Checked = true;
            ghi_chu.Checked = false;
            pt_tt.Checked = false;
            kluong_qd.Checked = false;
            ng_nhan.Checked = false;
            huyen.Checked = false;
            cuoc_chinh.Enabled = false;
            dthu.Checked = true;
            vung_sau.Checked = false;
            huyen.Checked = true;
        }
        /// <summary>
        /// Undoes the Enabled changes made by the branch rules, so that a later voucher starts from
        /// all checkboxes enabled.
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
        /// Up and Down in the voucher list load the neighbouring voucher straight away. The target
        /// index is worked out here and clamped to the list. With five rows and index 4 active,
        /// Down stays on 4 and reloads it. tong_so_cot holds the last row index, not a column
        /// count.
        /// </summary>
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int sstt = gr_ctu.ActiveRow.Index;
                int tong_so_cot = gr_ctu.Rows.Count - 1;
                if (e.KeyCode == Keys.Down)
                {
                    if (sstt < tong_so_cot)
                        sstt++;
                }
                else
                {
                    if (sstt > 0)
                        sstt--;
                }
                b_so_id_ctu = gr_ctu.Rows[sstt].Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu, "0");
            }
        }
        /// <summary>
        /// Deletes the whole current voucher through CPN_CTU_XOA after confirmation. b_so_id_ctu
        /// "0", which ctu_moi sets, means no saved voucher, so nothing is sent.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    if (b_so_id_ctu == "0") return;
                    DataTable db_luu = new DataTable();

                    object[] mang = { b_so_id_ctu };
                    try
                    {
                        dbsql.P_GOIHAM(mang, "CPN_CTU_XOA");
                        // After a successful delete, refreshes the voucher list with P_LKE and
                        // empties the parcel grid's data source so no deleted rows remain on
                        // screen.
                        P_LKE();
                        ultraDataSource1.Rows.Clear();
                        
                        MessageBox.Show("Xóa bản kê thành công");
                    }
                    catch (System.Data.SqlClient.SqlException sqlEx)
                    {
                        // Both inner catches show the error and return, so the list and grid are
                        // left as they were.
                        MessageBox.Show("loi: " + sqlEx.Message);
                        return;
                    }
                    catch
                    {
                        MessageBox.Show("loi: " );
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
            }
        }

        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Checks the entry date when focus leaves it. If chuyen.CNG_SO returns 30000101, shows an
        /// error and returns focus. Otherwise reloads the voucher list and the two lookup tables,
        /// the second one keyed on the numeric date.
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
                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                int so_ngay = chuyen.CNG_SO(ngay_nh.Text);
                se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { so_ngay, 2 }, "BP_MA_KGIA_LKE");
            }
        }

        /// <summary>
        /// Replaces the grid's built-in delete prompt. b_xoa_dong "K" blocks parcel deletion
        /// entirely. Any other value asks once for the whole selection, for example "Bạn muốn bỏ 3
        /// bưu phẩm?" for three rows.
        /// </summary>
        private void gr_lke_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            if (b_xoa_dong == "K")
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
                DialogResult dlr = System.Windows.Forms.MessageBox.Show("Bạn muốn bỏ " + e.Rows.Length.ToString() + " bưu phẩm?", "Bỏ bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlr == System.Windows.Forms.DialogResult.No) e.Cancel = true;
            }
        }

        /// <summary>
        /// Rows in the voucher list can never be deleted from the grid. A whole voucher is removed
        /// only through button6_Click.
        /// </summary>
        private void gr_ctu_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            e.Cancel = true;
        }
        /// <summary>
        /// Prepares the form for a new voucher. b_so_id_ctu "0" marks it unsaved, and the id
        /// counter restarts at 10001, the same starting value CHUYEN_HANG uses.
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
            // Applies the current checkbox states to these columns, so their editability matches
            // the boxes before any branch rules run.
            chon_cot(dchi, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(cod, gr_lke);
            var nsd = se.Fse_KTRA();
            if (nsd.ma_dvi == "380")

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
            gr_sua(gr_lke);
            CT_TREO();
            if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741" || nsd.ma_dvi == "743")

            {
                AN_HIEN_740();
            }
            if (nsd.ma_dvi == "802")

            {
                AN_HIEN_802();
            }
            // When b_nhap_kh is "C", the customer code is hidden and unchecked and its column
            // locked. Otherwise an empty ten_ctu gets a default built from the current time in the
            // pattern MM/dd/HHmmss.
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
                if (ten_ctu.Text.Trim() == "")
                    ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHmmss");
            }
            ngay_nh.Enabled = true;
            ma_bcuoc.Enabled = true;
            tui_so.Enabled = true;
            ma_nt.Enabled = true;
            // The exchange-rate box appears only for currencies other than VND, and is pre-filled
            // from b_tg.
            if (ma_nt.Text == "VND")
            {
                lbl_tg.Visible = false; ty_gia.Visible = false;
            }
            else
            {
                lbl_tg.Visible = true; ty_gia.Visible = true; ty_gia.Text = b_tg.ToString();
            }
            try
            {
                se.ket_qua.Rows.Clear();
            }
            catch { }
            try
            {
                se.dv_gt.Rows.Clear();
            }
            catch { }
            // A blank sending province defaults to the user's kvuc.
            if (tinh_gui.Text.Trim() == "")
            {
                tinh_gui.Text = nsd.kvuc;
            }
        }

        /// <summary>
        /// Ctrl+0 through Ctrl+8 flip one column checkbox each. Flipping Checked raises
        /// CheckedChanged, and the matching handlers in this class pass the box to chon_cot, so
        /// each shortcut also changes whether that grid column can be edited.
        /// </summary>
        private void giao_dich_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.D0:
                        {
                            if (loai_bp.Checked) loai_bp.Checked = false;
                            else
                                loai_bp.Checked = true;
                        }
                        break;
                    case Keys.D1:
                        {
                            if (ma_kh.Checked) ma_kh.Checked = false;
                            else
                                ma_kh.Checked = true;
                        }
                        break;
                    case Keys.D2:
                        {
                            if (ten_kh.Checked) ten_kh.Checked = false;
                            else
                                ten_kh.Checked = true;
                        }
                        break;

                    case Keys.D3:
                        {
                            if (dchi.Checked) dchi.Checked = false;
                            else
                                dchi.Checked = true;
                        }
                        break;
                    case Keys.D4:
                        {
                            if (tinh.Checked) tinh.Checked = false;
                            else
                                tinh.Checked = true;
                        }
                        break;
                    case Keys.D5:
                        {
                            if (vung_sau.Checked) vung_sau.Checked = false;
                            else
                                vung_sau.Checked = true;
                        }
                        break;
                    case Keys.D6:
                        {
                            if (kluong.Checked) kluong.Checked = false;
                            else
                                kluong.Checked = true;
                        }
                        break;
                    case Keys.D7:
                        {
                            if (cuoc_chinh.Checked) cuoc_chinh.Checked = false;
                            else
                                cuoc_chinh.Checked = true;
                        }
                        break;
                    case Keys.D8:
                        {
                            if (cuoc_bs.Checked) cuoc_bs.Checked = false;
                            else
                                cuoc_bs.Checked = true;
                        }
                        break;
                }
            }
            // Any key other than Return resets b_so_hieu_enter to "0".
            if (e.KeyCode != Keys.Return) b_so_hieu_enter = "0";
        }
        /// <summary>
        /// Makes a band-0 column editable or disabled to match a checkbox. The checkbox Name must
        /// equal a column key, or the column lookup fails. Checking dchi also enables ten_kh, but
        /// unchecking dchi leaves ten_kh as it was.
        /// </summary>
        private void chon_cot(Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_col, Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            if (chk_col.Checked == false)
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
        /// Moves the cursor to the next editable cell to the right, looking only at the first
        /// b_so_cot columns. For example, with the active cell at column 2, b_so_cot 6, column 3
        /// disabled and column 4 editable, column 4 is activated. When no editable column follows,
        /// or the active cell is at or beyond b_so_cot, it calls xuong_dong.
        /// </summary>
        private void chon_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            int i = gr.ActiveCell.Column.Index;
            int j = 0;
            if (i < b_so_cot)
            {
                for (int k = i + 1; k < b_so_cot; k++)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[k].CellActivation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit)
                    {
                        j = 1;
                        gr.ActiveRow.Cells[k].Activate();
                        // Setting k to b_so_cot ends the loop at the first editable column found.
                        k = b_so_cot;
                    }
                }
                if (j == 0) xuong_dong(gr_lke);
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
        /// Sums seven per-row fields over every grid row using chuyen_int and writes the totals to
        /// the footer labels. Two rows with kluong "2" and "3" give kl_tong "5". Only revenue goes
        /// through chuyen.CH_CSO for display. The tax and surcharge-fee sums are computed but not
        /// shown.
        /// </summary>
        private void chung_tu_tong(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            int tong_so = gr.Rows.Count;
            int tong_cuoc1 = 0;
            int trong_luong = 0;
            int cuoc_chinh1 = 0;
            int bs1 = 0;
            int phi_pt = 0;
            int thue1 = 0;
            int dthu1 = 0;
            for (int i = 0; i < tong_so; i++)
            {
                trong_luong += chuyen_int(gr.Rows[i].Cells["kluong"].Value.ToString());
                cuoc_chinh1 += chuyen_int(gr.Rows[i].Cells["cuoc_chinh"].Value.ToString());
                bs1 += chuyen_int(gr.Rows[i].Cells["cuoc_bs"].Value.ToString());
                tong_cuoc1 += chuyen_int(gr.Rows[i].Cells["tong_cuoc"].Value.ToString());
                phi_pt += chuyen_int(gr.Rows[i].Cells["p_phi"].Value.ToString());
                thue1 += chuyen_int(gr.Rows[i].Cells["vat"].Value.ToString());
                dthu1 += chuyen_int(gr.Rows[i].Cells["dthu"].Value.ToString());
            }

            kl_tong.Text = trong_luong.ToString();
            cc_tong.Text = cuoc_chinh1.ToString();
            bs_tong.Text = bs1.ToString();
            cuoc_tong.Text = tong_cuoc1.ToString();
            tong_dthu.Text = "Tổng Doanh Thu:" + chuyen.CH_CSO(dthu1.ToString(), 1);
        }

        /// <summary>
        /// Returns the input with every digit 0 to 9 removed. For example, "AB12C3" gives "ABC",
        /// and a string made only of digits gives "".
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
