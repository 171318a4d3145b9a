/*
 * Loads a chosen document's items into the gr_lke grid, starts a new document, deletes a whole
 * document, and controls which grid columns can be edited. CHUYEN_HANG fetches a three-table
 * DataSet through P_CTU_CT, fills the header controls from the first row of table 0, binds the
 * rows to gr_lke through ultraDataSource1, then sets row tints, control locks and totals through
 * chung_tu_tong. ctu_moi resets the same fields for a new document. The check editors switch
 * column editability through chon_cot, which uses each editor's Name as a grid column key. Both
 * paths clear or reload the shared se tables and apply per-unit presets keyed on the session
 * ma_dvi.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data.SqlClient;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Shared;

using Cthuvien;

using static Cthuvien.nvu;
using static Cthuvien.lenh;
using static Cthuvien.chuyen;
using static Cthuvien.excel;
using static Cthuvien.bang;
using static Cthuvien.dbsql;
using static Cthuvien.goi;
using static Cthuvien.taive;
using static Cthuvien.TT_F_func;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_kg : Cthuvien.fnhap
    {
        /// <summary>
        /// Each check editor passed to chon_cot must have a Name equal to a gr_lke column key,
        /// because chon_cot looks up the column by that name and the lookup fails otherwise.
        /// </summary>
        Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_bs;
        Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_chinh;
        Infragistics.Win.UltraWinEditors.UltraCheckEditor tinh;
        Infragistics.Win.UltraWinEditors.UltraCheckEditor kluong;
        Infragistics.Win.UltraWinEditors.UltraCheckEditor vung_sau;
        Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        Infragistics.Win.UltraWinEditors.UltraCheckEditor dchi;
        System.Windows.Forms.ComboBox ma_bcuoc;
        Infragistics.Win.UltraWinEditors.UltraCheckEditor ten_kh;
        Infragistics.Win.UltraWinEditors.UltraCheckEditor ma_kh;
        Infragistics.Win.UltraWinEditors.UltraCheckEditor loai_bp;
        System.Windows.Forms.MaskedTextBox ngay_nh;
        Cthuvien.so tui_so;
        Cthuvien.so cuoc_tong;
        Cthuvien.so bs_tong;
        Cthuvien.so cc_tong;
        Cthuvien.so kl_tong;
        Infragistics.Win.Misc.UltraLabel lbl_nsd;
        System.Windows.Forms.ComboBox nguoi_nhan;
        Infragistics.Win.UltraWinEditors.UltraCheckEditor bill_dtac;
        Infragistics.Win.UltraWinEditors.UltraCheckEditor phong;
        Infragistics.Win.Misc.UltraLabel lbl_tg;
        Infragistics.Win.Misc.UltraLabel ty_gia;
        Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_vat;
        Cthuvien.kieu ma_nt;
        Infragistics.Win.UltraWinEditors.UltraCheckEditor dthu;
        Infragistics.Win.UltraWinEditors.UltraCheckEditor tu_dvi;
        Infragistics.Win.UltraWinEditors.UltraCheckEditor pt_tt;
        Cthuvien.kieu trang_thai;
        Infragistics.Win.UltraWinEditors.UltraCheckEditor ghi_chu;
        Infragistics.Win.UltraWinEditors.UltraCheckEditor huyen;
        System.Windows.Forms.TextBox so_hieu;
        Infragistics.Win.UltraWinEditors.UltraCheckEditor ng_nhan;
        Infragistics.Win.UltraWinEditors.UltraCheckEditor kluong_qd;
        Cthuvien.ma tinh_gui;
        System.Windows.Forms.ComboBox knoi;
        Cthuvien.nd gio_nh;
        Cthuvien.DR_nhapW ten_ctu;
        Cthuvien.kieu tn_qt;
        Infragistics.Win.UltraWinEditors.UltraCheckEditor cod;
        private Cthuvien.nut btnchon;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_ngay;
        private UltraGrid gr_lke;
        private UltraGrid gr_ctu;
        private ToolStripStatusLabel tong_cuoc;
        private ToolStripStatusLabel tong_dthu;
        /// <summary>
        /// Upper bound (exclusive) of the column indexes that chon_bp scans when looking for the
        /// next editable cell.
        /// </summary>
        public int b_so_cot;
        /// <summary>
        /// Id of the document currently shown; "0" means none, and button6_Click does nothing in
        /// that case.
        /// </summary>
        public string b_so_id_ctu;
        public string b_so_id_sdbs;
        public Double b_tg;
        public DataTable b_dt_dv_gt;
        public string b_so_hieu_enter;
        public string b_nhap_kh;
        public string b_xoa_dong;
        /// <summary>
        /// Set back to 10001 each time a document is loaded or a new one is started.
        /// </summary>
        public int b_id_dong_moi;
        public int b_file_bstt;
        /// <summary>
        /// "1" after CHUYEN_HANG loads an existing document and "0" after ctu_moi.
        /// </summary>
        public string b_chuyen_hang;

        /// <summary>
        /// Loads document b_id_ctu, or the active gr_ctu row's id when b_id_ctu is "0", and passes
        /// b_so_id through to P_CTU_CT. Any exception is shown in full, and the form keeps whatever
        /// controls were already filled before the failure.
        /// </summary>
        private void CHUYEN_HANG(string b_id_ctu, string b_so_id)
        {
            // The session is read first because later steps branch on b_nsd.ma_dvi.
            se.se_nsd b_nsd = se.Fse_KTRA();
            se.b_dt_sk = null;

            b_id_dong_moi = 10001;
            b_chuyen_hang = "1";
            // Re-enabling every column checkbox here undoes locks left by an earlier AN_HIEN_740
            // or AN_HIEN_802 call, so that only the branches below decide them again.
            HIEN_CHK();
            b_so_id_sdbs = "0";
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");

            // ngay_nh still holds the previous value here, because it is filled from the loaded
            // row only later. The comparison therefore uses the date already on screen, not the
            // loaded document's date.
            int b_ng = CNG_SO(ngay_nh.Text);
            if (b_ng < 20140915) b_nhap_kh = "K";

            // A "C" answer forces b_nhap_kh to "K" whatever the FQL_KTRA setting returned.
            if (FQL_HOI_Q("CPN", "NBO", "M") == "C") { b_nhap_kh = "K"; }// nhap tay + ten kh
            try
            {
                gr_lke.Enabled = true;
                // With id "0" the id is read from gr_ctu's active row. If there is no active row,
                // this throws into the outer catch.
                if (b_id_ctu == "0") b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;
                // Table 0 holds the item rows, and its first row also supplies the header values.
                // Table 2, when it has rows, replaces se.dv_gt.
                DataSet b_ds = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable b_lke = b_ds.Tables[0];
                // The empty catches let a null or missing shared table be skipped instead of
                // aborting the load.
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
                DataTable b_lke2 = b_ds.Tables[1].Copy();
                bang.P_DON(ref b_lke2, "so_cod");
                // dv_gt
                if (b_lke.Rows[0]["vat"].ToString() == "0") chk_vat.Checked = false;
                else chk_vat.Checked = true;

                // The VAT box follows the first row's vat value ("0" means unchecked). For units
                // 170, 171 and 640 it is forced on and locked regardless of the row.
                if (b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "171" || b_nsd.ma_dvi == "640")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }
                // co dv_gt
                if (b_ds.Tables[2].Rows.Count > 0) se.dv_gt = b_ds.Tables[2].Copy();
                #region V
                // The name is read now, before any columns are dropped, and is shown in ten_ctu
                // further down.
                string b_ten = b_lke.Rows[0]["ten_ctu"].ToString();
                tui_so.Value = OBJ_N(b_lke.Rows[0]["tui_so"]);
                // The receiver combo is filled only when the "giao_nhan" setting returns "C".
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    nguoi_nhan.SelectedValue = b_lke.Rows[0]["ng_nhan"].ToString();
                }
                // If anything in this block throws, the error is ignored and ma_nt keeps its
                // previous text.
                try
                {
                    string b_mat = b_lke.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = b_mat;
                }
                catch { }
                ma_nt.Enabled = false;
                // Only the first row's ma_tke decides the header status: any value other than "0"
                // gives "Treo". The per-row tint below checks every row separately.
                if (b_lke.Rows[0]["ma_tke"].ToString() != "0")
                {
                    trang_thai.Text = "Treo";
                }
                else trang_thai.Text = "Hoàn thành";
                // A knoi value that throws is ignored, and the combo is left unchanged.
                try
                {
                    knoi.SelectedValue = b_lke.Rows[0]["knoi"].ToString();
                }
                catch { }
                // ko sua
                try
                {
                    gio_nh.Text = b_lke.Rows[0]["gio_nh"].ToString();
                }
                catch { }
                #endregion
                DataTable b_lke_mt;
                // ma_nt and gio_nh are dropped before the copy, but ma_tke only after it. The copy
                // b_lke_mt therefore still has ma_tke for the tint loop, while the bound table
                // does not.
                P_BO_COT(ref b_lke, "ma_nt");
                P_BO_COT(ref b_lke, "gio_nh");
                b_lke_mt = b_lke.Copy();
                P_BO_COT(ref b_lke, "ma_tke");
                // nsd is read from the first row only.
                lbl_nsd.Text = "NSD " + OBJ_S(b_lke.Rows[0]["nsd"]);
                // USD amounts get a fixed format. Unit 231 gets "###.###.###.##", and all other
                // units get "###.###.###.####".
                if (ma_nt.Text == "USD")
                {
                    string b_db = "###.###.###";
                    if (b_nsd.ma_dvi == "231") b_db += ".##"; else b_db += ".####";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_db;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_db;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_db;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_db;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_db;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_db;
                }
                #region enter
                // Each row gets ch_ct reset to "0" and stt renumbered from 1, so three rows become
                // 1, 2, 3. For unit 190, ma_kh is also replaced by the result of P_HOI_TEN_TAT.
                for (int b_i = 0; b_i < b_lke.Rows.Count; b_i++)
                {
                    b_lke.Rows[b_i]["ch_ct"] = "0";
                    if (b_nsd.ma_dvi == "190")
                    {
                        b_lke.Rows[b_i]["ma_kh"] = P_HOI_TEN_TAT(b_lke.Rows[b_i]["ma_kh"].ToString());
                    }
                    ;
                    b_lke.Rows[b_i]["stt"] = b_i + 1;
                }
                #endregion
                bang.bang_ultra(ref ultraDataSource1, b_lke);

                gr_lke.DataSource = ultraDataSource1;

                #region ma_tke
                btnchon.Visible = false;
                // Tinting assumes that row b_i of b_lke_mt is display row b_i of gr_lke. This
                // holds right after binding, because both come from the same table in the same
                // order.
                for (int b_i = 0; b_i < b_lke_mt.Rows.Count; b_i++)
                {
                    if (b_lke_mt.Rows[b_i]["ma_tke"].ToString() != "0")
                    {
                        gr_lke.DisplayLayout.Rows[b_i].CellAppearance.BackColor = Color.Cyan;
                    }
                }
                #endregion
                // gr_sua is applied only to documents whose status is not "Treo".
                if (trang_thai.Text != "Treo")
                {
                    gr_sua(gr_lke);
                }
                // With more than one item, currency, sending unit and tinh_gui are locked. A
                // single-item document leaves them editable. Date, tariff and bag number are
                // editable in both cases.
                if (b_lke.Rows.Count > 1)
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
                ten_ctu.Text = b_ten;
                // A two-character tinh in the first row selects "QT", and any other length selects
                // "TN".
                if (b_lke.Rows[0]["tinh"].ToString().Length == 2)
                {
                    tn_qt.Text = "QT";
                }
                else
                {
                    tn_qt.Text = "TN";
                }
                // The tariff combo is set from the first row's bang_cuoc value.
                ma_bcuoc.SelectedValue = b_lke.Rows[0]["bang_cuoc"].ToString();


                // tinh_gui is overwritten only when ma_dvi_htai is neither "0" nor blank;
                // otherwise it keeps its current text.
                if (b_lke.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && b_lke.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                {
                    tinh_gui.Text = b_lke.Rows[0]["ma_dvi_htai"].ToString();
                }

                //tinh tong
                chung_tu_tong(gr_lke);
                #region V
                string b_ngay_nh = b_lke.Rows[0]["ngay_ht"].ToString();
                // ngay_ht is read as yyyymmdd and rewritten as ddmmyyyy for the masked box, so
                // "20150320" becomes "20032015". A value shorter than 8 characters throws into the
                // outer catch.
                ngay_nh.Text = b_ngay_nh.Substring(6, 2) + b_ngay_nh.Substring(4, 2) + b_ngay_nh.Substring(0, 4);
                // This reloads se.b_dt_dv with the same call that ngay_nh_Leave makes.
                se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                CT_TREO();
                #endregion
                if (b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "743")
                {
                    AN_HIEN_740();
                }
                if (b_nsd.ma_dvi == "802")
                {
                    AN_HIEN_802();
                }
                #region BOT the tat cap nhat ten_kh
                // When b_nhap_kh is "C", the ma_kh column becomes read-only. ten_ctu is editable
                // only if the "Q" query answers "C".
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
                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                }
                #endregion BOT the tat cap nhat ten_kh
            }
            catch (System.Exception ex)
            {
                // The full exception text, including the stack trace, is shown to the user.
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// When the "Q" query does not answer "C", the fee, revenue and payment columns and their
        /// checkboxes are disabled. b_nhap_kh is set to "C" in every case.
        /// </summary>
        private void AN_HIEN_520()
        {

            if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].CellActivation = Activation.Disabled;

                cuoc_chinh.Enabled = false;
                dthu.Enabled = false;
                cuoc_bs.Enabled = false;
            }

            b_nhap_kh = "C";

        }
        /// <summary>
        /// Preset for units 740, 741 and 743: four columns are checked on, and the cuoc_chinh
        /// checkbox is locked.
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
        /// Preset for unit 802. huyen is assigned twice, and the later assignment wins, so it ends
        /// checked.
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
        /// Re-enables every column checkbox that the unit presets may have disabled.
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
        // chuyen hang
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            #region chuyen hang
            // The target row is computed from the active row before the grid moves, clamped at the
            // first and last rows. With 5 rows and row 4 active, Down stays on row 4 and reloads
            // it.
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int b_row = gr_ctu.ActiveRow.Index;
                int b_row_so = gr_ctu.Rows.Count - 1;
                if (e.KeyCode == Keys.Down) { if (b_row < b_row_so) b_row++; }// down
                else if (b_row > 0) b_row--;// up
                b_so_id_ctu = gr_ctu.Rows[b_row].Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu, "0");
            }
            #endregion
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // Deletion runs only after the user confirms with Yes.
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    // "0" means no document is loaded, so there is nothing to delete.
                    if (b_so_id_ctu == "0") return;
                    DataTable b_kq = new DataTable();
                    object[] p = new object[] { b_so_id_ctu };
                    try
                    {
                        // After the stored procedure runs, the document list is refreshed and the
                        // item grid's rows are emptied.
                        dbsql.P_GOIHAM(p, "CPN_CTU_XOA");
                        P_LKE();
                        ultraDataSource1.Rows.Clear();
                        MessageBox.Show("Xóa bản kê thành công");
                    }
                    catch (SqlException sql)
                    {
                        MessageBox.Show("loi: " + sql.Message);
                        return;
                    }
                    catch
                    {
                        MessageBox.Show("loi: ");
                        return;
                    }
                }
                catch (System.Exception ex)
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

        private void ngay_nh_Leave(object sender, EventArgs e)
        {
            // A CNG_SO result of 30000101 is treated as an invalid date: the user is warned and
            // focus goes back to the date box.
            if (CNG_SO(ngay_nh.Text.ToString()) == 30000101)
            {
                MessageBox.Show("loi:ngay khong hop le:loi");
                ngay_nh.Focus();
            }
            else
            {
                // For a valid date, the list is refreshed and se.b_dt_dv and se.b_dt_dv_gt are
                // reloaded, the latter keyed by the numeric date and 2.
                P_LKE();
                string b_lenh = "BP_MA_TSC_XEM_CTIET";
                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, b_lenh);
                int b_ngay_nh = CNG_SO(ngay_nh.Text);
                se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { b_ngay_nh, 2 }, "BP_MA_KGIA_LKE");
            }
        }

        #region bổ bưu phẩm
        /// <summary>
        /// The grid's own prompt is suppressed. With b_xoa_dong "K" the delete is silently
        /// cancelled; otherwise the user is asked with the row count, and No cancels.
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

                DialogResult dr = MessageBox.Show("Bạn muốn bỏ " + e.Rows.Length.ToString() + " bưu phẩm?", "Bỏ bưu phẩm",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DialogResult.No == dr) e.Cancel = true;
            }
        }
        /// <summary>
        /// Rows in the document list grid can never be deleted through the grid.
        /// </summary>
        private void gr_ctu_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            e.Cancel = true;
        }
        #endregion bỏ bưu phẩm

        /// <summary>
        /// Resets the form for a new document: it clears the ids and shared tables, reapplies the
        /// column editability from the current checkbox states, and reapplies the unit presets.
        /// </summary>
        private void ctu_moi()
        {
            b_file_bstt = 0;
            gr_lke.Enabled = true;
            b_id_dong_moi = 10001;
            //0 cho reset staff ve
            b_chuyen_hang = "0";
            se.b_dt_sk = null;
            gr_nhap(gr_lke, "so_hieu");
            b_so_id_ctu = "0";
            b_so_id_sdbs = "0";
            chk_ngay.Visible = false;
            // Only these four columns, plus phong for unit 380, are re-synced with their
            // checkboxes. The other columns keep their current activation.
            chon_cot(dchi, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(cod, gr_lke);
            se.se_nsd b_nsd = se.Fse_KTRA();

            if (b_nsd.ma_dvi == "380") { chon_cot(phong, gr_lke); }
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
            // dthu is unchecked for every new document, and only the unit 802 preset below checks
            // it again.
            dthu.Checked = false;
            cod.Enabled = true;
            gr_sua(gr_lke);
            CT_TREO();
            if (b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "743")
            {
                AN_HIEN_740();
            }
            if (b_nsd.ma_dvi == "802")
            {
                AN_HIEN_802();
            }
            #region V
            // When b_nhap_kh is "C", the ma_kh checkbox is hidden and unchecked and the column is
            // locked. Otherwise a blank name is filled from the clock. The pattern "MM/dd/HHMMss"
            // puts the month in both the date part and the time part, so March 20 at 14:05:09
            // gives 03/20/140309 when the date separator is "/".
            if (b_nhap_kh == "C")
            {
                ten_ctu.ReadOnly = true;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
            }
            else
            {
                if (ten_ctu.Text.Trim() == "") ten_ctu.Text = System.DateTime.Now.ToString("MM/dd/HHMMss");
            }
            ngay_nh.Enabled = true;
            ma_bcuoc.Enabled = true;
            tui_so.Enabled = true;
            ma_nt.Enabled = true;
            // The rate label and value are shown only for currencies other than VND, with the
            // value taken from b_tg.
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
            #endregion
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
            // A blank tinh_gui defaults to the session kvuc.
            if (tinh_gui.Text.Trim() == "") { tinh_gui.Text = b_nsd.kvuc; }
        }

        /// <summary>
        /// Ctrl+0 through Ctrl+8 each flip one column checkbox. Any key except Return, including
        /// these shortcuts, resets b_so_hieu_enter to "0".
        /// </summary>
        private void giao_dich_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.D0:
                        if (loai_bp.Checked) loai_bp.Checked = false;
                        else loai_bp.Checked = true;
                        break;
                    case Keys.D1:
                        if (ma_kh.Checked) ma_kh.Checked = false;
                        else ma_kh.Checked = true;
                        break;
                    case Keys.D2:
                        if (ten_kh.Checked) ten_kh.Checked = false;
                        else ten_kh.Checked = true;
                        break;
                    case Keys.D3:
                        if (dchi.Checked) dchi.Checked = false;
                        else dchi.Checked = true;
                        break;
                    case Keys.D4:
                        if (tinh.Checked) tinh.Checked = false;
                        else tinh.Checked = true;
                        break;
                    case Keys.D5:
                        if (vung_sau.Checked) vung_sau.Checked = false;
                        else vung_sau.Checked = true;
                        break;
                    case Keys.D6:
                        if (kluong.Checked) kluong.Checked = false;
                        else kluong.Checked = true;
                        break;
                    case Keys.D7:
                        if (cuoc_chinh.Checked)
                            cuoc_chinh.Checked = false;
                        else cuoc_chinh.Checked = true;
                        break;
                    case Keys.D8:
                        if (cuoc_bs.Checked)
                            cuoc_bs.Checked = false;
                        else cuoc_bs.Checked = true;
                        break;
                }
            }
            if (e.KeyCode != Keys.Return) b_so_hieu_enter = "0";
        }

        /// <summary>
        /// An unchecked box disables its column, and a checked box makes it editable. Checking dchi
        /// also makes ten_kh editable, but unchecking dchi does not disable ten_kh again.
        /// </summary>
        void chon_cot(Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_col, UltraGrid gr)
        {
            if (chk_col.Checked == false)
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.Disabled;
            }
            else
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.AllowEdit;
                if (chk_col.Name == "dchi") // the tat
                {
                    gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.AllowEdit;
                }
            }
        }

        private void ma_kh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ma_kh, gr_lke);
        }

        /// <summary>
        /// Moves to the next column to the right, below b_so_cot, that allows editing. With
        /// b_so_cot 10, the active column 3, columns 4 and 5 disabled and column 6 editable, it
        /// activates column 6. If none is found, it calls xuong_dong on gr_lke, whatever grid was
        /// passed in.
        /// </summary>
        void chon_bp(UltraGrid gr)
        {
            int b_col = gr.ActiveCell.Column.Index;
            int b_xd = 0;
            if (b_col < b_so_cot)
            {
                for (int b_i = b_col + 1; b_i < b_so_cot; b_i++)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[b_i].CellActivation == Activation.AllowEdit)
                    {
                        b_xd = 1;
                        // Setting b_i to b_so_cot ends the scan after the first editable column is
                        // found.
                        gr.ActiveRow.Cells[b_i].Activate(); b_i = b_so_cot;
                    }
                }
                if (b_xd == 0) xuong_dong(gr_lke);
            }
            else xuong_dong(gr_lke);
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
        /// Sums each numeric column over all grid rows with chuyen_int. The weight, main, extra and
        /// total charges go into the footer fields, and revenue is formatted by CH_CSO into the
        /// status label.
        /// </summary>
        void chung_tu_tong(UltraGrid gr)
        {
            int b_dong = gr.Rows.Count;
            int b_tong_cuoc = 0;
            int b_kl = 0;
            int b_cc = 0;
            int b_bs = 0;
            int b_tvan = 0;
            int b_vat = 0;
            int b_dthu = 0;
            for (int b_i = 0; b_i < b_dong; b_i++)
            {
                b_kl += chuyen_int(gr.Rows[b_i].Cells["kluong"].Value.ToString());
                b_cc += chuyen_int(gr.Rows[b_i].Cells["cuoc_chinh"].Value.ToString());
                b_bs += chuyen_int(gr.Rows[b_i].Cells["cuoc_bs"].Value.ToString());
                b_tong_cuoc += chuyen_int(gr.Rows[b_i].Cells["tong_cuoc"].Value.ToString());
                b_tvan += chuyen_int(gr.Rows[b_i].Cells["p_phi"].Value.ToString());
                b_vat += chuyen_int(gr.Rows[b_i].Cells["vat"].Value.ToString());
                b_dthu += chuyen_int(gr.Rows[b_i].Cells["dthu"].Value.ToString());
            }
            kl_tong.Text = b_kl.ToString();
            cc_tong.Text = b_cc.ToString();
            bs_tong.Text = b_bs.ToString();
            cuoc_tong.Text = b_tong_cuoc.ToString();
            tong_dthu.Text = "Tổng Doanh Thu:" + CH_CSO(b_dthu.ToString(), 1);
        }
        /// <summary>
        /// Removes every digit 0 through 9 and keeps the other characters, so "AB12C3" becomes
        /// "ABC". An empty string comes back empty.
        /// </summary>
        string loc_so(string b_so)
        {
            for (int b_i = 0; b_i < 10; b_i++)
            {
                b_so = b_so.Replace(b_i.ToString(), "");
            }
            return b_so;
        }
    }
}
