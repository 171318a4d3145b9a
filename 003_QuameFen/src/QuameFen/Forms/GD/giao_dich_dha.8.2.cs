/*
 * Loads a saved document into the gr_lke item grid and prepares the form for a new document, and
 * keeps the grid's editable columns in step with the option checkboxes. CHUYEN_HANG is reached
 * either directly by id or from arrow keys on the gr_ctu list. It fills the header controls and
 * binds the rows through ultraDataSource1, then recomputes totals with chung_tu_tong. ctu_moi
 * resets the same shared state, which is b_so_id_ctu, b_so_id_sdbs, b_id_dong_moi and the se
 * tables, so that a blank document starts clean. The per-unit helpers AN_HIEN_520 and AN_HIEN_740
 * run after the generic setup so their restrictions win. The checkbox handlers and the Ctrl+digit
 * shortcuts route through chon_cot to lock or unlock grid columns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
#region using
using Infragistics.Win.UltraWinGrid;
#endregion
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dha : fnhap
    {
        /// <summary>
        /// Loads one document. A b_id_ctu of "0" means "use the id in the active gr_ctu row"; any
        /// other value is used as given. Table 0 of the P_CTU_CT result supplies the header fields
        /// and grid rows, table 1 is copied to cod_lke, and table 2 replaces se.dv_gt. Any
        /// exception is reported in a message box and ends the load, which can leave the form
        /// partly filled.
        /// </summary>
        private void CHUYEN_HANG(string b_id_ctu, string b_so_id)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            se.b_dt_sk = null;
            // Resets the new-row id counter to the same starting value that ctu_moi uses.
            b_id_dong_moi = 10001;
            // Unit 520 skips the generic checkbox enabling and only turns cod on. Its other limits
            // are applied later by AN_HIEN_520.
            if (nsd.ma_dvi != "520")
            {
                HIEN_CHK();
            }
            else
            {
                cod.Enabled = true;
                cod.Checked = true;
            }
            b_so_id_sdbs = "0";
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            // The cutoff check below forces b_nhap_kh to "K" when the numeric date from ngay_nh is
            // below the threshold, or when the CPN/NBO "M" query answers "C".
            int si = chuyen.CNG_SO(ngay_nh.Text);
            if (si < 20140915) b_nhap_kh = "K";
            if (lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C")
            {
                b_nhap_kh = "K";
            }
            try
            {
                gr_lke.Enabled = true; 
                // If gr_ctu has no active row, this line throws, and the outer catch reports it.
                if (b_id_ctu == "0") b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;
                DataSet ch_ctu_re = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable ch_ctu = ch_ctu_re.Tables[0];
                // Both se tables are emptied before reuse; the empty catches absorb the case where
                // a table does not exist yet.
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

                DataTable cod_lke = ch_ctu_re.Tables[1].Copy();
                bang.P_DON(ref cod_lke, "so_cod");

                // A vat value of "0" on the first row unchecks chk_vat and any other value checks
                // it. Units 170, 171 and 640 then force it checked and locked.
                if (ch_ctu.Rows[0]["vat"].ToString() == "0") chk_vat.Checked = false; else chk_vat.Checked = true;
                if ((nsd.ma_dvi == "170" || nsd.ma_dvi == "171") || nsd.ma_dvi == "640")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }
                // se.dv_gt is replaced only when table 2 has rows; otherwise it stays as the table
                // cleared above.
                if (ch_ctu_re.Tables[2].Rows.Count > 0) se.dv_gt = ch_ctu_re.Tables[2].Copy();


                string b_ten_ctu = ch_ctu.Rows[0]["ten_ctu"].ToString();
                tui_so.Value = chuyen.OBJ_N(ch_ctu.Rows[0]["tui_so"]);
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    nguoi_nhan.SelectedValue = ch_ctu.Rows[0]["ng_nhan"].ToString();
                }
                try
                {
                    string pmt_set = ch_ctu.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = pmt_set;

                }
                catch { }
                ma_nt.Enabled = false;
                // Only the first row's ma_tke decides the status: any value other than "0" marks
                // the whole document "Treo".
                if (ch_ctu.Rows[0]["ma_tke"].ToString() != "0")
                {
                    trang_thai.Text = "Treo";
                }
                else trang_thai.Text = "Hoàn thành";
                try
                {
                    knoi.SelectedValue = ch_ctu.Rows[0]["knoi"].ToString();
                }
                catch
                { }
                try
                {
                    gio_nh.Text = ch_ctu.Rows[0]["gio_nh"].ToString();
                }
                catch
                { }
                // ma_nt and gio_nh have already been copied into their controls, so they are
                // dropped before binding.
                bang.P_BO_COT(ref ch_ctu, "ma_nt");
                bang.P_BO_COT(ref ch_ctu, "gio_nh");
                // The copy is taken before ma_tke is removed, so the highlight loop below can
                // still read each row's ma_tke after the bound table loses the column.
                DataTable ma_tke = ch_ctu.Copy();
                bang.P_BO_COT(ref ch_ctu, "ma_tke");
                lbl_nsd.Text = "NSD " + chuyen.OBJ_S(ch_ctu.Rows[0]["nsd"]);
                // USD amounts get a decimal suffix: unit 231 gets two places and every other unit
                // gets four, on all six money columns.
                if (ma_nt.Text == "USD")
                {
                    string pic = "###.###.###";
                    if (nsd.ma_dvi == "231") pic += ".##"; else pic += ".####";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = pic;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = pic;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = pic;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = pic;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = pic;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = pic;

                }
                // A b_kluong_kg of "1" shows three decimals on both weight columns.
                if (b_kluong_kg == "1")
                {
                    string my_pic = ".###";
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Format = my_pic;
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Format = my_pic;
                }

                // Every row is reset to ch_ct "0" and numbered from 1, so three rows get stt 1, 2
                // and 3.
                for (int i = 0; i < ch_ctu.Rows.Count; i++)
                {
                    ch_ctu.Rows[i]["ch_ct"] = "0";
                    ch_ctu.Rows[i]["stt"] = i + 1;
                }
                bang.bang_ultra(ref ultraDataSource1, ch_ctu);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = false;
                // Row i of the copy lines up with grid row i because both come from the same table
                // in the same order. Rows whose ma_tke is not "0" are painted cyan.
                for (int i = 0; i < ma_tke.Rows.Count; i++)
                {
                    if (ma_tke.Rows[i]["ma_tke"].ToString() != "0")
                    {
                        gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = System.Drawing.Color.Cyan;
                    }

                }
                // gr_sua is applied only to documents that are not "Treo".
                if (trang_thai.Text != "Treo")
                {
                    gr_sua(gr_lke);
                }
                // With more than one row, currency, source unit and sending province are locked. A
                // single-row document leaves them editable.
                if (ch_ctu.Rows.Count > 1)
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
                ten_ctu.Text = b_ten_ctu;
                // A two-character tinh on the first row labels the document "QT"; any other length
                // gives "TN".
                if (ch_ctu.Rows[0]["tinh"].ToString().Length == 2)
                {
                    tn_qt.Text = "QT";
                }
                else
                {
                    tn_qt.Text = "TN";
                }
                ma_bcuoc.SelectedValue = ch_ctu.Rows[0]["bang_cuoc"].ToString();
                // tinh_gui is overwritten only when ma_dvi_htai is neither "0" nor blank, so an
                // existing value survives otherwise.
                if (ch_ctu.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && ch_ctu.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                {
                    tinh_gui.Text = ch_ctu.Rows[0]["ma_dvi_htai"].ToString();
                }
                // Totals are computed after the grid is bound, because chung_tu_tong reads
                // gr_lke's rows.
                chung_tu_tong(gr_lke);
                string b_ngay = ch_ctu.Rows[0]["ngay_ht"].ToString();
                // Reorders an eight-character ngay_ht from characters 1–4, 5–6, 7–8 into 7–8, 5–6,
                // 1–4, so "abcdefgh" becomes "ghefabcd". A shorter value throws and is reported by
                // the catch.
                ngay_nh.Text = b_ngay.Substring(6, 2) + b_ngay.Substring(4, 2) + b_ngay.Substring(0, 4);
                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                CT_TREO();
                // AN_HIEN_520 sets b_nhap_kh to "C", so for unit 520 the block below always runs.
                // That is why this call comes before the check.
                if (nsd.ma_dvi == "520")
                {
                    AN_HIEN_520();
                }
                if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741")
                {
                    AN_HIEN_740();
                }
                // When b_nhap_kh is "C", the document name is editable only if the CPN/NBO "Q"
                // query answers "C", and the customer-code column is always read-only.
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
            }


            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Without the CPN/NBO "Q" answer "C", disables the seven fee columns and the three fee
        /// checkboxes. It sets b_nhap_kh to "C" in every case, and both callers test that value
        /// right after.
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
        /// Forces four option checkboxes on. Checking dchi runs its CheckedChanged handler, which
        /// re-enables the dchi grid column through chon_cot. The cuoc_chinh checkbox is then locked
        /// in whatever state it already had.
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
        /// Enables the option checkboxes when a document is loaded. Unlike ctu_moi, it leaves
        /// dien_thoai and ten alone and does not reset dthu.Checked.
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
            so_kien.Enabled = true;
        }
        /// <summary>
        /// Predicts the row the arrow key will land on, clamped to the list bounds, and loads that
        /// document at once. For example, with 5 rows and active index 4, Down stays on index 4 and
        /// reloads it.
        /// </summary>
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int idrow = gr_ctu.ActiveRow.Index;
                int cnt = gr_ctu.Rows.Count - 1;
                if (e.KeyCode == Keys.Down)
                {
                    if (idrow < cnt) idrow++;
                }
                else
                {
                    if (idrow > 0) idrow--;
                }
                b_so_id_ctu = gr_ctu.Rows[idrow].Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu, "0");
            }
        }

        /// <summary>
        /// After confirmation, deletes the current document through CPN_CTU_XOA, refreshes the list
        /// with P_LKE and empties the item grid. A b_so_id_ctu of "0", which is what ctu_moi sets,
        /// means nothing saved and returns silently.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                #region tach
                try
                {
                    if (b_so_id_ctu == "0") return;
                    object[] mang = new object[] { (b_so_id_ctu) };
                    try
                    {
                        dbsql.P_GOIHAM(mang, "CPN_CTU_XOA");
                        P_LKE();
                        ultraDataSource1.Rows.Clear();
                        MessageBox.Show("Xóa bản kê thành công");
                    }
                    catch (System.Data.SqlClient.SqlException msg)
                    {
                        DialogResult dl2 = MessageBox.Show("loi: " + msg.Message);
                        return;
                    }
                    catch
                    {
                        DialogResult dl2 = MessageBox.Show("loi: ");
                        return;

                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                #endregion

            }


        }
        #region functions
        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            NextControl(e);

        }

        /// <summary>
        /// On Enter, suppresses the key press and moves focus to the next tab stop. The search is
        /// forward, includes nested controls and wraps around at the end.
        /// </summary>
        private void NextControl(KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Turn off the ding sound for the the Enter key
                    e.SuppressKeyPress = true;
                    SelectNextControl(this.ActiveControl, true, true, true, true);
                }
            }
            catch { };
        }
        private void ngay_nh_Leave(object sender, EventArgs e)
        {
            // 30000101 is the value this form treats as an unparsable date. Focus goes back to
            // ngay_nh so the user must correct it.
            if (chuyen.CNG_SO(ngay_nh.Text.ToString()) == 30000101)
            {

                MessageBox.Show("loi:ngay khong hop le:loi");
                ngay_nh.Focus();
            }
            else
            {
                // A valid date reloads the document list and both lookup tables. The second table
                // is keyed by the numeric date, so it follows the date just entered.
                P_LKE();
                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                int cngay = chuyen.CNG_SO(ngay_nh.Text);
                se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { cngay, 2 }, "BP_MA_KGIA_LKE");
            }
        }

        /// <summary>
        /// A b_xoa_dong of "K" blocks grid row deletion silently. Otherwise the user is asked once
        /// for the whole selection, for example "Bạn muốn bỏ 3 bưu phẩm?" when three rows are
        /// selected.
        /// </summary>
        private void gr_lke_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            //dinh huong xoa dong trong 2 truong hop
            e.DisplayPromptMsg = false;
            if (b_xoa_dong == "K")
            {
                e.Cancel = true;
            }
            else
            {


                e.Cancel = false;
                DialogResult dlr = MessageBox.Show("Bạn muốn bỏ " + e.Rows.Length.ToString() + " bưu phẩm?",
                      "Bỏ bưu phẩm",
                      MessageBoxButtons.YesNo,
                      MessageBoxIcon.Question);

                if (DialogResult.No == dlr)
                    e.Cancel = true;

            }
        }

        /// <summary>
        /// Deleting from the document list is always cancelled, with no prompt.
        /// </summary>
        private void gr_ctu_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            e.Cancel = true;
        }
        /// <summary>
        /// Prepares the form for a new document. It resets the ids, so that a later delete does
        /// nothing, and syncs the grid columns with their checkboxes. Unit-specific limits are
        /// applied after the generic enabling so they take precedence.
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
            // chon_cot makes each listed grid column match its checkbox's current state; unit 380
            // also syncs phong.
            chon_cot(dchi, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(cod, gr_lke);
            chon_cot(ten, gr_lke);
            se.se_nsd nsd = se.Fse_KTRA();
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
            dien_thoai.Enabled = true;
            so_kien.Enabled = true;
            ten.Enabled = true;
            if (nsd.ma_dvi == "520")
            {
                AN_HIEN_520();
            }
            if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741")
            {
                AN_HIEN_740();
            }
            // The customer-code column is set to NoEdit twice here; hiding and unchecking ma_kh
            // also runs its handler, which disables that column through chon_cot.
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
                // A blank document name is filled with the current month, day and time as
                // "MM/dd/HHmmss" when customer entry is off.
                if (ten_ctu.Text.Trim() == "") ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHmmss");
            }
            gr_sua(gr_lke);
            CT_TREO();
            ngay_nh.Enabled = true;
            ma_bcuoc.Enabled = true;
            tui_so.Enabled = true;
            ma_nt.Enabled = true;
            // The exchange-rate field is hidden for VND and shows b_tg for any other currency.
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
            { }
            try
            {
                se.dv_gt.Rows.Clear();
            }
            catch
            {

            }
            // A blank sending province defaults to the user's nsd.kvuc.
            if (tinh_gui.Text.Trim() == "")
            {
                tinh_gui.Text = nsd.kvuc;
            }
        }
        #endregion
        #region su dung lenh
        /// <summary>
        /// Ctrl+0 through Ctrl+8 each flip one option checkbox. The flip fires that checkbox's
        /// CheckedChanged handler, which updates the matching grid column. Any key other than Enter
        /// resets b_so_hieu_enter to "0".
        /// </summary>
        private void giao_dich_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.D0:
                        //ma loai bp
                        if (loai_bp.Checked)
                            loai_bp.Checked = false;
                        else
                            loai_bp.Checked = true;
                        break;
                    case Keys.D1:
                        //ma khach hang theo hd 
                        if (ma_kh.Checked)
                            ma_kh.Checked = false;
                        else
                            ma_kh.Checked = true;
                        break;
                    case Keys.D2:
                        //ten khach hang 
                        if (ten_kh.Checked)
                            ten_kh.Checked = false;
                        else
                            ten_kh.Checked = true;
                        break;
                    case Keys.D3:
                        //dia chi
                        if (dchi.Checked)
                            dchi.Checked = false;
                        else
                            dchi.Checked = true;
                        break;
                    case Keys.D4:
                        //tinh
                        if (tinh.Checked)
                            tinh.Checked = false;
                        else
                            tinh.Checked = true;
                        break;
                    case Keys.D5:
                        //vung sau
                        if (vung_sau.Checked)
                            vung_sau.Checked = false;
                        else
                            vung_sau.Checked = true;
                        break;
                    case Keys.D6:
                        //kluong
                        if (kluong.Checked)
                            kluong.Checked = false;
                        else
                            kluong.Checked = true;
                        break;
                    case Keys.D7:
                        //cuoc chinh
                        if (cuoc_chinh.Checked)
                            cuoc_chinh.Checked = false;
                        else
                            cuoc_chinh.Checked = true;
                        break;
                    case Keys.D8:
                        //cuoc bo sung
                        if (cuoc_bs.Checked)
                            cuoc_bs.Checked = false;
                        else
                            cuoc_bs.Checked = true;
                        break;
                }


            }
            if (e.KeyCode != Keys.Enter) b_so_hieu_enter = "0";
            if (e.KeyCode == Keys.Tab)
            {
            }

        }
        #endregion
        #region cac cot_new
        /// <summary>
        /// Maps a checkbox to the grid column with the same Name, except "ten", which controls
        /// "ten_kh". Unchecked means Disabled and checked means AllowEdit. A checkbox whose name
        /// has no matching column throws.
        /// </summary>
        private void chon_cot(Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_col, Infragistics.Win.UltraWinGrid.UltraGrid gr)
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
            chon_cot(this.ma_kh, gr_lke);
        }
        /// <summary>
        /// Moves from the active cell to the next AllowEdit column whose index is below b_so_cot.
        /// Setting i to b_so_cot ends the loop at the first match. For example, with b_so_cot 10,
        /// active column 3, columns 4–5 disabled and 6 editable, column 6 is activated. With no
        /// match, or when the active column is already at or past b_so_cot, it moves down a row via
        /// xuong_dong.
        /// </summary>
        private void chon_bp(UltraGrid gr)
        {
            int cot_hien = gr.ActiveCell.Column.Index;
            int ktra = 0;
            if (cot_hien < b_so_cot)
            {
                for (int i = cot_hien + 1; i < b_so_cot; i++)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                    {
                        ktra = 1;
                        gr.ActiveRow.Cells[i].Activate();
                        i = b_so_cot;
                    }
                }
                if (ktra == 0) xuong_dong(gr_lke);
            }
            else
                xuong_dong(gr_lke);
        }
        private void ten_kh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(this.ten_kh, gr_lke);
        }

        private void dchi_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(this.dchi, gr_lke);
        }

        private void tinh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(this.tinh, gr_lke);
        }

        private void vung_sau_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(this.vung_sau, gr_lke);
        }

        private void kluong_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(this.kluong, gr_lke);
        }

        private void cuoc_chinh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(this.cuoc_chinh, gr_lke);
        }

        private void cuoc_bs_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(this.cuoc_bs, gr_lke);

        }

        private void loai_bp_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(this.loai_bp, gr_lke);
        }
        #endregion

        private void ma_bcuoc_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void ten_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            NextControl(e);
        }
        /// <summary>
        /// Sums seven columns over every grid row through chuyen_int and writes weight, main fee,
        /// extra fee and total fee to their labels. Revenue is shown through chuyen.CH_CSO behind
        /// the "Tổng Doanh Thu:" prefix.
        /// </summary>
        private void chung_tu_tong(UltraGrid gr)
        {
            int dong_cuoi = gr.Rows.Count;
            int tong_cuoc_int = 0;
            int kl_tong_int = 0;
            int cc_tong_int = 0;
            int bs_tong_int = 0;
            int phu_phi_int = 0;
            int vat_int = 0;
            int dthu_tong_int = 0;
            for (int i = 0; i < dong_cuoi; i++)
            {
                kl_tong_int = kl_tong_int + chuyen_int(gr.Rows[i].Cells["kluong"].Value.ToString());
                cc_tong_int = cc_tong_int + chuyen_int(gr.Rows[i].Cells["cuoc_chinh"].Value.ToString());
                bs_tong_int = bs_tong_int + chuyen_int(gr.Rows[i].Cells["cuoc_bs"].Value.ToString());
                tong_cuoc_int = tong_cuoc_int + chuyen_int(gr.Rows[i].Cells["tong_cuoc"].Value.ToString());
                phu_phi_int = phu_phi_int + chuyen_int(gr.Rows[i].Cells["p_phi"].Value.ToString());
                vat_int = vat_int + chuyen_int(gr.Rows[i].Cells["vat"].Value.ToString());
                dthu_tong_int = dthu_tong_int + chuyen_int(gr.Rows[i].Cells["dthu"].Value.ToString());
            }
            kl_tong.Text = kl_tong_int.ToString();
            cc_tong.Text = cc_tong_int.ToString();
            bs_tong.Text = bs_tong_int.ToString();
            cuoc_tong.Text = tong_cuoc_int.ToString();
            tong_dthu.Text = "Tổng Doanh Thu:" + chuyen.CH_CSO(dthu_tong_int.ToString(), 1);
        }
        /// <summary>
        /// Strips every digit 0–9 and keeps the other characters in order, so "AB12C3" returns
        /// "ABC" and an all-digit string returns an empty one.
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
