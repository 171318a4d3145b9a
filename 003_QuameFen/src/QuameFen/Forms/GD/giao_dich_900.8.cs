/*
 * Loads, browses, creates and deletes manifests for giao_dich_900, with the manifest list in
 * gr_ctu and the items of the current manifest in gr_lke. CHUYEN_HANG reads one manifest through
 * P_CTU_CT, fills the header controls, binds the items through ultraDataSource1 and totals them
 * with chung_tu_tong. It then applies branch and rights overrides last, so they win over the
 * general setup. gr_ctu_KeyDown calls it on arrow keys, and ctu_moi resets the same shared fields
 * (b_so_id_ctu, b_so_id_sdbs, b_id_dong_moi, the se tables) for a blank manifest. Check boxes
 * whose names match gr_lke column keys decide, through chon_cot, which columns clerks may edit,
 * and Ctrl+digit shortcuts toggle them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win;
using Infragistics.Shared;
using DevComponents.DotNetBar;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_900 : fnhap
    {
        /// <summary>
        /// Loads manifest b_id_ctu, or the active gr_ctu row when b_id_ctu is "0", together with
        /// item b_so_id, into the header and gr_lke. Any exception in the main body ends loading
        /// early and is shown in full in a message box, so controls may stay half filled.
        /// </summary>
        private void CHUYEN_HANG(string b_id_ctu, string b_so_id)
        {
            se.se_nsd k = se.Fse_KTRA();
            se.b_dt_sk = null;
            // Resets b_id_dong_moi to the start value 10001 and clears se.b_dt_sk, exactly as
            // ctu_moi does, so each loaded manifest starts from the same state.
            b_id_dong_moi = 10001;

            // Branch 520 skips HIEN_CHK and only turns cod on; every other branch gets the full
            // set of column check boxes enabled.
            if (k.ma_dvi != "520")
            {
                HIEN_CHK();
            }
            else
            {
                this.cod.Enabled = true;
                this.cod.Checked = true;
            }
            
            b_so_id_sdbs = "0";

            // nhap ten khach hang truc tiep
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            // ngay_nh is turned into a number by chuyen.CNG_SO; below the fixed threshold direct
            // customer entry is forced off ("K") whatever FQL_KTRA returned.
            int z = chuyen.CNG_SO(ngay_nh.Text);
            if (z < 20140915) b_nhap_kh = "K";

            // The "M" answer from FQL_HOI_Q also forces direct entry off, so b_nhap_kh is "C" only
            // when both checks let it through.
            if (lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C")
            { 
                b_nhap_kh = "K";
            }
            try
            {
                this.gr_lke.Enabled = true;
                // With b_id_ctu "0" the id comes from gr_ctu.ActiveRow; if no row is active this
                // throws and lands in the outer catch.
                if (b_id_ctu == "0") b_so_id_ctu = this.gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;

                // Tables used below: 0 holds the items and header values (read from row 0), 1 is
                // copied into dt_cod, 2 replaces se.dv_gt when it has rows.
                DataSet ds = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable dt = ds.Tables[0];
                // The empty catches let loading go on when these shared tables cannot be cleared,
                // for example while they are still null.
                try { se.ket_qua.Rows.Clear(); }
                catch { }

                try { se.dv_gt.Rows.Clear(); }
                catch { }

                DataTable dt_cod = ds.Tables[1].Copy();
                bang.P_DON(ref dt_cod, "so_cod");
                // chk_vat follows the vat value of the first row only: "0" unchecks it, anything
                // else checks it.
                if (dt.Rows[0]["vat"].ToString() == "0") this.chk_vat.Checked = false;
                else this.chk_vat.Checked = true;

                // Branches 170, 171 and 640 always get chk_vat checked and locked, overriding the
                // value just read.
                if (k.ma_dvi == "170" || k.ma_dvi == "171" || k.ma_dvi == "640")
                {
                    this.chk_vat.Checked = true;
                    this.chk_vat.Enabled = false;
                }

                // When table 2 is empty, se.dv_gt keeps the rows it had, which were just cleared
                // above.
                if (ds.Tables[2].Rows.Count > 0)
                    se.dv_gt = ds.Tables[2].Copy();

                string ten_c = dt.Rows[0]["ten_ctu"].ToString();
                tui_so.Value = chuyen.OBJ_N(dt.Rows[0]["tui_so"]);

                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    // Only read when the "giao_nhan" right is "C"; otherwise nguoi_nhan keeps its
                    // previous selection.
                    nguoi_nhan.SelectedValue =dt.Rows[0]["ng_nhan"].ToString(); 
                }

               
                DataTable dt_c;
                string ngay_ht;

                try
                {
                    string a_nt = dt.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = a_nt;

                }
                catch { }
                this.ma_nt.Enabled = false;
                // The manifest counts as "Treo" when row 0 has a ma_tke other than "0"; this state
                // later decides whether gr_sua runs.
                if (dt.Rows[0]["ma_tke"].ToString() != "0")
                {
                    trang_thai.Text = "Treo";
                }
                else trang_thai.Text = "Hoàn thành";

                try
                {
                    knoi.SelectedValue = dt.Rows[0]["knoi"].ToString();
                }
                catch
                { }
                try
                {
                    gio_nh.Text = dt.Rows[0]["gio_nh"].ToString();
                }
                catch
                { }
                
                // ma_nt and gio_nh have already been copied into their controls, so they are
                // dropped before binding.
                bang.P_BO_COT(ref dt, "ma_nt");
                bang.P_BO_COT(ref dt, "gio_nh");
                // dt_c is copied before ma_tke is removed, so the row colouring loop below can
                // still read ma_tke after dt loses it.
                dt_c = dt.Copy();
                bang.P_BO_COT(ref dt, "ma_tke");
                lbl_nsd.Text = "NSD " + chuyen.OBJ_S(dt.Rows[0]["nsd"]);
                // USD amounts get fractional digits: branch 231 uses "###.###.###.##", all other
                // branches "###.###.###.####". Other currencies keep the grid's default format.
                if (ma_nt.Text == "USD")
                {
                    string a_fm = "###.###.###";
                    if (k.ma_dvi == "231") a_fm += ".##";
                    else a_fm += ".####";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = a_fm;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = a_fm;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = a_fm;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = a_fm;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = a_fm;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = a_fm;
                }

                // When b_kluong_kg is "1", both weight columns show three decimals.
                if (b_kluong_kg == "1")
                {
                    string a_fm = ".###";
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Format = a_fm;
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Format = a_fm;
                }

                // Renumbers the rows 1-based in stt and resets ch_ct to "0"; for three items stt
                // becomes 1, 2, 3 whatever the stored order numbers were.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["ch_ct"] = "0";
                    dt.Rows[i]["stt"] = i + 1;
                }
                bang.bang_ultra(ref ultraDataSource1, dt);
                this.gr_lke.DataSource = ultraDataSource1;
                this.btnchon.Visible = false;

                // Rows whose own ma_tke is not "0" are shown in cyan; grid rows are matched to
                // dt_c rows by position.
                for (int i = 0; i < dt_c.Rows.Count; i++)
                {
                    if (dt_c.Rows[i]["ma_tke"].ToString() != "0")
                    {
                        gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                    }
                }
                // gr_sua is skipped for "Treo" manifests, so their grid does not get the editing
                // setup it applies.
                if (this.trang_thai.Text != "Treo")
                {
                    gr_sua(gr_lke);
                }
                // With more than one item, currency, sending unit and sending province are locked
                // so all items keep the same values; a single-item manifest may still change them.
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
                ten_ctu.Text = ten_c;
               
                // A two-character tinh on the first item marks the manifest "QT"; any other length
                // gives "TN".
                if (dt.Rows[0]["tinh"].ToString().Length == 2)
                {
                    tn_qt.Text = "QT";
                }
                else
                {
                    tn_qt.Text = "TN";
                }
                ma_bcuoc.SelectedValue = dt.Rows[0]["bang_cuoc"].ToString();
                // tinh_gui is only overwritten when ma_dvi_htai holds a real value, not "0" or
                // blank.
                if (dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                {
                    tinh_gui.Text = dt.Rows[0]["ma_dvi_htai"].ToString();
                }
                // Totals are taken after binding, from the grid cells rather than from dt.
                chung_tu_tong(gr_lke);
                ngay_ht = dt.Rows[0]["ngay_ht"].ToString();
                // ngay_ht is rearranged by position: "20140915" becomes "15" + "09" + "2014" =
                // "15092014". A value shorter than eight characters throws into the outer catch.
                ngay_nh.Text = ngay_ht.Substring(6, 2) + ngay_ht.Substring(4, 2) + ngay_ht.Substring(0, 4);
                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                CT_TREO();
                // Branch overrides run after gr_sua and CT_TREO, so their column and check box
                // settings are the ones that stay.
                if (k.ma_dvi == "520")
                {
                    AN_HIEN_520();
                }
                // Branches 740 and 741 share one layout.
                if(k.ma_dvi =="740" || k.ma_dvi=="741")
                {
                    AN_HIEN_740();
                }
                // For branch 520 AN_HIEN_520 has just set b_nhap_kh to "C", so this block always
                // runs there. The ma_kh column becomes read-only, and the manifest name stays
                // editable only when the "Q" right is "C".
                if (b_nhap_kh == "C")
                {
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        this.ten_ctu.ReadOnly = false;
                    }
                    else
                    {
                        this.ten_ctu.ReadOnly = true;
                    }
                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }
        /// <summary>
        /// Without the "Q" right (anything but "C"), every charge, revenue and payment column and
        /// the matching check boxes are locked. With or without that right, direct customer entry
        /// is switched on.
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
        /// Turns on the bill_dtac, phong, dchi and cod check boxes for branches 740 and 741 and
        /// disables the cuoc_chinh box.
        /// </summary>
        private void AN_HIEN_740()
        {
            this.bill_dtac.Checked = true;
            this.phong.Checked = true;
            this.dchi.Checked = true;
            this.cod.Checked = true;
            this.cuoc_chinh.Enabled = false;
        }
        /// <summary>
        /// Enables the column check boxes used by CHUYEN_HANG; unlike ctu_moi it leaves dien_thoai,
        /// dt_gui and ten untouched and checks none of them.
        /// </summary>
        private void HIEN_CHK()
        {
            this.bill_dtac.Enabled = true;
            this.loai_bp.Enabled = true;
            this.ma_kh.Enabled = true;
            this.ten_kh.Enabled = true;
            this.phong.Enabled = true;
            this.tinh.Enabled = true;
            this.dchi.Enabled = true;
            this.kluong.Enabled = true;
            this.vung_sau.Enabled = true;
            this.cuoc_chinh.Enabled = true;
            this.cuoc_bs.Enabled = true;
            this.dthu.Enabled = true;
            this.cod.Enabled = true;
            this.so_kien.Enabled = true;
        }
        /// <summary>
        /// On Up or Down, computes the row the key leads to from the active row, clamped at the
        /// first and last row, and loads that manifest at once.
        /// </summary>
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            

            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                // Needs an active row; with none this line throws, since there is no catch here.
                int index = this.gr_ctu.ActiveRow.Index;
                int vt = this.gr_ctu.Rows.Count - 1;
                if (e.KeyCode == Keys.Down)
                {
                    if (index < vt)
                        index++;
                }
                else
                {
                    if (index > 0)
                        index--;
                }

                // The id is also stored in b_so_id_ctu before CHUYEN_HANG is called, and
                // CHUYEN_HANG stores it again from its argument.
                b_so_id_ctu = this.gr_ctu.Rows[index].Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu, "0");
            }
        }

        /// <summary>
        /// Deletes the whole current manifest with all its items after a Yes/No confirmation.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    // "0" means no manifest is loaded, so there is nothing to delete.
                    if (b_so_id_ctu == "0") return;
                    DataTable dt_p = new DataTable();
                    object[] pv_m = new object[] { b_so_id_ctu };
                    try
                    {
                        dbsql.P_GOIHAM(pv_m, "CPN_CTU_XOA");
                        
                        // The list is reloaded and the item grid emptied only when the stored
                        // procedure call succeeded; SQL errors show their message and leave both
                        // as they were.
                        P_LKE();
                        ultraDataSource1.Rows.Clear();
                        MessageBox.Show("Xóa bản kê thành công");
                    }
                    catch (SqlException ex)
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
                catch(Exception ex) {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
               
            }

        }
        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            NextControl(e);
        }

        /// <summary>
        /// Enter moves focus to the next tab stop, into child containers and wrapping after the
        /// last control. SuppressKeyPress keeps the Enter key from reaching the control itself.
        /// </summary>
        private void NextControl(KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    e.SuppressKeyPress = true;
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                }
            }
            catch { }
        }
        /// <summary>
        /// When CNG_SO returns 30000101, the date is rejected and focus is pulled back to ngay_nh.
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
                // A valid date reloads the manifest list and the shared lookup tables, the second
                // of them for that date number.
                P_LKE();
                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");

                int z = chuyen.CNG_SO(ngay_nh.Text);
                se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { z, 2 }, "BP_MA_KGIA_LKE");

            }
        }
        /// <summary>
        /// The grid's own prompt is replaced by a custom one. b_xoa_dong "K" blocks the deletion
        /// silently; otherwise the clerk confirms, and the message states how many rows are
        /// selected, such as 3.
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
                DialogResult d = MessageBox.Show("Bạn muốn bỏ " +
                                e.Rows.Length.ToString() + " bưu phẩm?",
                                "Bỏ bưu phẩm",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question);
                if (DialogResult.No == d) e.Cancel = true;


            }
        }

        /// <summary>
        /// Rows of the manifest list can never be deleted from the grid; whole manifests are
        /// removed through button6_Click.
        /// </summary>
        private void gr_ctu_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            e.Cancel = true;
        }
        /// <summary>
        /// Prepares gr_lke for a blank manifest: ids back to "0", column editability synced to the
        /// check boxes, then branch overrides. It does not recompute b_nhap_kh, so it uses the
        /// value left by CHUYEN_HANG or AN_HIEN_520.
        /// </summary>
        private void ctu_moi()
        {
            gr_lke.Enabled = true;
            b_id_dong_moi = 10001;
            se.b_dt_sk = null;
            gr_nhap(gr_lke, "so_hieu");
            b_so_id_ctu = "0";
            b_so_id_sdbs = "0";
            chk_ngay.Visible = false;

            // Syncs editability of these columns with their boxes' current checked state before
            // the boxes are enabled below.
            chon_cot(dchi, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(cod, gr_lke);
            chon_cot(dt_gui, gr_lke);
            se.se_nsd k = se.Fse_KTRA();
            // Branch 380 also syncs the phong column.
            if (k.ma_dvi == "380")
            {
                chon_cot(phong, gr_lke);
            }

            this.bill_dtac.Enabled = true;
            this.loai_bp.Enabled = true;
            this.ma_kh.Enabled = true;
            this.ten_kh.Enabled = true;
            this.phong.Enabled = true;
            this.tinh.Enabled = true;
            this.dchi.Enabled = true;
            this.kluong.Enabled = true;
            this.vung_sau.Enabled = true;
            this.cuoc_chinh.Enabled = true;
            this.cuoc_bs.Enabled = true;
            this.dthu.Enabled = true;
            this.dthu.Checked = false;
            this.cod.Enabled = true;
            this.dt_gui.Checked = false;
            this.dt_gui.Enabled = true;
            this.dien_thoai.Enabled = true;
            this.so_kien.Enabled = true;
            this.ten.Enabled = true;
            if (k.ma_dvi == "520")
            {
                AN_HIEN_520();
            }
            if(k.ma_dvi =="740" || k.ma_dvi=="741")
            {
                AN_HIEN_740();
            }
            // With direct customer entry the manifest name is locked and the ma_kh box is hidden
            // and unchecked. Otherwise a blank name gets a default built from
            // month/day/hours-minutes-seconds.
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
                if (ten_ctu.Text.Trim() == "") ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHmmss");
            }
            // The ten box drives the ten_kh column (see chon_cot) and is synced after the branch
            // overrides.
            chon_cot(ten, gr_lke);
            gr_sua(gr_lke);
            CT_TREO();

            ngay_nh.Enabled = true;
            ma_bcuoc.Enabled = true;
            tui_so.Enabled = true;
            ma_nt.Enabled = true;

            // The exchange rate is only shown for currencies other than VND, filled from b_tg.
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
            } catch { }
            // A blank sending province falls back to k.kvuc.
            if(tinh_gui.Text.Trim()=="")
            {
                tinh_gui.Text = k.kvuc;
            }
        }
        /// <summary>
        /// Ctrl+0 to Ctrl+8 toggle the nine column check boxes, in order loai_bp, ma_kh, ten_kh,
        /// dchi, tinh, vung_sau, kluong, cuoc_chinh, cuoc_bs. Each of these boxes has a
        /// CheckedChanged method here that calls chon_cot.
        /// </summary>
        private void giao_dich_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.D0:

                        if (this.loai_bp.Checked) this.loai_bp.Checked = false;
                        else this.loai_bp.Checked = true;
                        break;
                    case Keys.D1:

                        if (this.ma_kh.Checked) this.ma_kh.Checked = false;
                        else this.ma_kh.Checked = true;
                        break;
                    case Keys.D2:
                        if (this.ten_kh.Checked) this.ten_kh.Checked = false;
                        else this.ten_kh.Checked = true;
                        break;
                    case Keys.D3:
                        if (this.dchi.Checked) this.dchi.Checked = false;
                        else this.dchi.Checked = true;
                        break;
                    case Keys.D4:
                        if (this.tinh.Checked) this.tinh.Checked = false;
                        else this.tinh.Checked = true;
                        break;
                    case Keys.D5:
                        if (this.vung_sau.Checked) this.vung_sau.Checked = false;
                        else this.vung_sau.Checked = true;
                        break;
                    case Keys.D6:
                        if (this.kluong.Checked) this.kluong.Checked = false;
                        else this.kluong.Checked = true;
                        break;
                    case Keys.D7:
                        if (this.cuoc_chinh.Checked) this.cuoc_chinh.Checked = false;
                        else this.cuoc_chinh.Checked = true;
                        break;
                    case Keys.D8:
                        if (this.cuoc_bs.Checked) this.cuoc_bs.Checked = false;
                        else this.cuoc_bs.Checked = true;
                        break;
                }
            }
            // Any key except Enter resets b_so_hieu_enter to "0".
            if (e.KeyCode != Keys.Return) b_so_hieu_enter = "0";
            if (e.KeyCode == Keys.Tab)
            {
                
            }
        }
        /// <summary>
        /// The check box name is the gr_lke column key, except box "ten", which drives column
        /// "ten_kh". Checked sets AllowEdit, unchecked sets Disabled.
        /// </summary>
        private void chon_cot(UltraCheckEditor chk_col, UltraGrid gr)
        {
            if (chk_col.Checked == false)
            {
                if (chk_col.Name == "ten")
                {
                    gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.Disabled;
                }
                else
                {
                    gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.Disabled;
                }
            }
            else
            {
                if (chk_col.Name == "ten")
                {
                    gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.AllowEdit;
                }
                else
                {
                    gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.AllowEdit;
                }
            }
            
        }

        private void ma_kh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ma_kh, gr_lke);
        }
        /// <summary>
        /// Moves to the next editable cell in the active row: from the active column it scans to
        /// the right, up to but not including b_so_cot, and activates the first column with
        /// AllowEdit. With none left, or when already at or past b_so_cot, xuong_dong takes over.
        /// Example: active column 3, b_so_cot 10, column 5 editable gives column 5.
        /// </summary>
        private void chon_bp(UltraGrid gr)
        {
            int col_active = gr.ActiveCell.Column.Index;
            int vt_tcong = 0;
            if (col_active < (this.b_so_cot ))
            {
                for (int j = col_active + 1; j < this.b_so_cot; j++)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[j].CellActivation == Activation.AllowEdit)
                    {
                        vt_tcong = 1;
                        gr.ActiveRow.Cells[j].Activate();
                        // Setting j to b_so_cot ends the scan after the first match.
                        j = this.b_so_cot;
                    }
                }
                if (vt_tcong == 0) xuong_dong(this.gr_lke);
            }
            else
                xuong_dong(this.gr_lke);
        }

        private void ten_kh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ten_kh, gr_lke);
        }

        private void dchi_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(dchi, this.gr_lke);
        }

        private void tinh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(tinh, this.gr_lke);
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
            NextControl(e);
        }
        /// <summary>
        /// Sums the item columns through chuyen_int into int totals. Two rows of weight 300 and 450
        /// show kl_tong as "750". Revenue is shown through chuyen.CH_CSO with a fixed text prefix.
        /// </summary>
        private void chung_tu_tong(UltraGrid gr)
        {
            int count = gr.Rows.Count;
            int t_cuoc = 0, cuoc_chinh = 0, cuoc_bs = 0, kluong = 0, p_phi = 0, vat = 0,dthu=0;
            for (int i = 0; i < count; i++)
            {
                
                kluong += chuyen_int(gr.Rows[i].Cells["kluong"].Value.ToString());
                cuoc_chinh += chuyen_int(gr.Rows[i].Cells["cuoc_chinh"].Value.ToString());
                cuoc_bs += chuyen_int(gr.Rows[i].Cells["cuoc_bs"].Value.ToString());
                t_cuoc += chuyen_int(gr.Rows[i].Cells["tong_cuoc"].Value.ToString());
                p_phi += chuyen_int(gr.Rows[i].Cells["p_phi"].Value.ToString());
                vat += chuyen_int(gr.Rows[i].Cells["vat"].Value.ToString());
                dthu += chuyen_int(gr.Rows[i].Cells["dthu"].Value.ToString());
            }

            kl_tong.Text = kluong.ToString();
            cc_tong.Text = cuoc_chinh.ToString();
            bs_tong.Text = cuoc_bs.ToString();
            cuoc_tong.Text = t_cuoc.ToString();
            tong_dthu.Text = "Tổng Doanh Thu:" + chuyen.CH_CSO(dthu.ToString(), 1);
        }
        /// <summary>
        /// Strips every digit 0 to 9 and keeps all other characters: "AB12C3" gives "ABC", and an
        /// all-digit string gives "".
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
