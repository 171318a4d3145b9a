/*
 * Loads a dispatch voucher's parcel rows through stored-procedure calls, binds them to gr_lke
 * through ultraDataSource1, and shows weight, charge and revenue totals. Arrow keys in gr_ctu pick
 * a neighbouring voucher and hand its id to CHUYEN_HANG, which fills the header controls, sets
 * which fields stay editable and then totals the grid through chung_tu_tong. ctu_moi puts the same
 * shared fields back into new-voucher mode: b_so_id_ctu, b_chuyen_hang, b_id_dong_moi, b_nhap_kh
 * and the se session tables. Check editors named after grid columns switch those columns between
 * editable and disabled through chon_cot, either by mouse or by the Ctrl+digit shortcuts.
 */
namespace QuameFen.Forms.GD
{
    #region using
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Data.OleDb;
    using System.Data;
    using System.Data.SqlClient;
    using System.Data.Odbc;
    using System.Security;
    using Cthuvien;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinDataSource;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.Misc;
    using QuameFen.ct;
    using System.Windows.Forms.DataVisualization.Charting;
    using Infragistics.Documents.Excel;

    using Newtonsoft.Json;
    using System.Net.Http;
    using CrystalDecisions.ReportSource;

    #endregion
    public partial class giao_dich_toancau : fnhap
    {
        #region delclare

        /// <summary>
        /// Loads one voucher into the form; when b_id_ctu is "0" the id comes from the active
        /// gr_ctu row. b_so_id is passed straight to P_CTU_CT. Any exception in the main block is
        /// shown in full in a message box, and the form stays as far as it got.
        /// </summary>
        private void CHUYEN_HANG(string b_id_ctu, string b_so_id)
        {
            se.se_nsd KT = se.Fse_KTRA();
            se.b_dt_sk = null;
            // Sets the same start value for b_id_dong_moi as ctu_moi, and b_chuyen_hang "1" marks
            // loaded-voucher mode where ctu_moi uses "0".
            b_id_dong_moi = 10001;
            b_chuyen_hang = "1";
            // Re-enables every column check editor first, so locks applied for a previous voucher
            // or unit do not carry over.
            HIEN_CHK();
            b_so_id_sdbs = "0";
            // b_nhap_kh starts from the FQL_KTRA answer and is forced to "K" in two cases. One is
            // a date below the 20140915 cutoff; the other is the CPN/NBO/M query answering "C".
            // The date tested is whatever ngay_nh holds now, because the loaded voucher's date is
            // written into the box only further down.
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            int b_ngay_nh = chuyen.CNG_SO(ngay_nh.Text);
            if (b_ngay_nh < 20140915) b_nhap_kh = "K";
            if (lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C")
            {
                b_nhap_kh = "K";
            }

            try
            {
                gr_lke.Enabled = true;

                // Reading ActiveRow throws when gr_ctu has no active row; the catch at the end
                // reports it.
                if (b_id_ctu == "0") b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;
                // Header fields such as vat, ten_ctu, tui_so, ma_nt and ngay_ht are read from row
                // 0 of table 0 only. So an empty first table ends the load in the catch.
                DataSet ds = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable dt = ds.Tables[0];
                // Both session tables are emptied before the load; the empty catches let the load
                // continue when a table is not set.
                try { se.ket_qua.Rows.Clear(); }
                catch { }
                try { se.dv_gt.Rows.Clear(); }
                catch { }
                DataTable dtm = ds.Tables[1].Copy();
                bang.P_DON(ref dtm, "so_cod");

                // chk_vat follows the vat text of row 0: exactly "0" clears it, any other text
                // sets it. Units 170, 171 and 640 always force it on and lock it.
                if (dt.Rows[0]["vat"].ToString() == "0")
                    chk_vat.Checked = false;
                else
                    chk_vat.Checked = true;
                if (KT.ma_dvi == "170" || KT.ma_dvi == "171" || KT.ma_dvi == "640")
                { chk_vat.Checked = true; chk_vat.Enabled = false; }
                // se.dv_gt is replaced only when table 2 has rows; otherwise it stays as the table
                // just cleared.
                if (ds.Tables[2].Rows.Count > 0) se.dv_gt = ds.Tables[2].Copy();

                string b_ten_ctu = dt.Rows[0]["ten_ctu"].ToString();
                tui_so.Value = chuyen.OBJ_N(dt.Rows[0]["tui_so"]);

                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    nguoi_nhan.SelectedValue = dt.Rows[0]["ng_nhan"].ToString();
                }
                DataTable bc;
                string ng_nh;
                try
                {
                    string ma_nt1 = dt.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = ma_nt1;
                }
                catch { }
                ma_nt.Enabled = false;
                // Any ma_tke other than "0" on row 0 puts the voucher in the "Treo" state. That
                // state later skips gr_sua.
                if (dt.Rows[0]["ma_tke"].ToString() != "0")
                {
                    trang_thai.Text = "Treo";
                }
                else trang_thai.Text = "Hoàn thành";
                try { knoi.SelectedValue = dt.Rows[0]["knoi"].ToString(); }
                catch
                { }
                try { gio_nh.Text = dt.Rows[0]["gio_nh"].ToString(); }
                catch { }

                // The order matters here. ma_nt and gio_nh are dropped before the copy into bc, so
                // bc still holds ma_tke for the row colouring below. Only then is ma_tke dropped
                // from dt, which keeps it out of the bound grid.
                bang.P_BO_COT(ref dt, "ma_nt");
                bang.P_BO_COT(ref dt, "gio_nh");
                bc = dt.Copy();
                bang.P_BO_COT(ref dt, "ma_tke");

                lbl_nsd.Text = "NSD " + chuyen.OBJ_S(dt.Rows[0]["nsd"]);
                // For USD the six money columns get the base pattern plus two extra decimal places
                // for unit 231, or four for every other unit.
                if (ma_nt.Text == "USD")
                {
                    string dang = "###.###.###";
                    if (KT.ma_dvi == "231") dang = dang + ".##"; else dang = dang + ".####";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = dang;
                }


                // Every row gets ch_ct "0" and stt numbered from 1. For example, three rows get
                // stt 1, 2 and 3. Unit 190 also replaces ma_kh with the P_HOI_TEN_TAT result.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["ch_ct"] = "0";
                    if (KT.ma_dvi == "190")
                    {
                        dt.Rows[i]["ma_kh"] = P_HOI_TEN_TAT(dt.Rows[i]["ma_kh"].ToString());
                    }
                    dt.Rows[i]["stt"] = i + 1;
                }

                bang.bang_ultra(ref ultraDataSource1, dt);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = false;

                // Rows are coloured by position, which takes grid row i to be table row i. bc was
                // copied from the same table before binding, so the two orders match as long as
                // the grid keeps table order.
                for (int i = 0; i < bc.Rows.Count; i++)
                {
                    if (bc.Rows[i]["ma_tke"].ToString() != "0")
                    {
                        gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                    }
                }
                if (trang_thai.Text != "Treo")
                {
                    gr_sua(gr_lke);
                }
                // A voucher with more than one parcel locks currency, sending unit and sending
                // province, while a single-parcel voucher leaves them editable. Date, rate table
                // and bag number stay editable in both cases.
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

                ten_ctu.Text = b_ten_ctu;

                // tn_qt comes from row 0 only: a tinh code exactly two characters long gives "QT",
                // any other length gives "TN".
                if (dt.Rows[0]["tinh"].ToString().Length == 2)
                {
                    tn_qt.Text = "QT";
                }
                else
                {
                    tn_qt.Text = "TN";
                }

                ma_bcuoc.SelectedValue = dt.Rows[0]["bang_cuoc"].ToString();
                // The sending province box is overwritten only when ma_dvi_htai is neither blank
                // nor "0"; otherwise it keeps its earlier text.
                if (dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                {
                    tinh_gui.Text = dt.Rows[0]["ma_dvi_htai"].ToString();
                }
                // Totals must run after binding, because chung_tu_tong reads the grid rows and not
                // dt.
                chung_tu_tong(gr_lke);

                // ngay_ht is taken as an eight-character year-month-day string and rearranged into
                // day-month-year digits for the box. A shorter value throws in Substring and ends
                // up in the catch.
                ng_nh = dt.Rows[0]["ngay_ht"].ToString();
                ngay_nh.Text = ng_nh.Substring(6, 2) + ng_nh.Substring(4, 2) + ng_nh.Substring(0, 4);

                // The same BP_MA_TSC_XEM_CTIET load with argument 1 also runs in ngay_nh_Leave.
                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                CT_TREO();
                if (KT.ma_dvi == "740" || KT.ma_dvi == "741" || KT.ma_dvi == "743")
                {
                    AN_HIEN_740();
                }
                // When b_nhap_kh is "C", only the CPN/NBO/Q permission answering "C" leaves the
                // voucher name editable. The ma_kh grid column is locked either way.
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
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }

        /// <summary>
        /// Without the CPN/NBO/Q permission, seven money and payment columns are disabled in the
        /// grid and three check editors are locked. b_nhap_kh becomes "C" whether or not the
        /// permission exists.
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
        /// For units 740, 741 and 743, four column check editors are ticked and the cuoc_chinh
        /// editor is locked. CHUYEN_HANG and ctu_moi both call this after their own enabling, so
        /// the lock is applied last.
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
        /// Re-enables all thirteen column check editors without changing their ticks; CHUYEN_HANG
        /// calls this before any unit or permission lock.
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
        /// Works out the row the arrow key moves to, clamped between 0 and Count-1, and loads that
        /// voucher right away. For example, with 5 rows and row 4 active, Down keeps index 4 and
        /// reloads the same voucher.
        /// </summary>
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int index_r = gr_ctu.ActiveRow.Index;

                int row_c = gr_ctu.Rows.Count - 1;
                if (e.KeyCode == Keys.Down)
                {
                    if (index_r < row_c) index_r = index_r + 1;
                }
                else
                {
                    if (index_r > 0) index_r = index_r - 1;
                }
                b_so_id_ctu = gr_ctu.Rows[index_r].Cells["so_id_ctu"].Value.ToString().Trim();

                CHUYEN_HANG(b_so_id_ctu, "0");
            }
        }

        /// <summary>
        /// Deletes the current voucher and all its parcels only after Yes. With b_so_id_ctu still
        /// "0", as after ctu_moi, the confirmation has no effect.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    if (b_so_id_ctu == "0") return;
                    DataTable dt = new DataTable();
                    object[] pc = { b_so_id_ctu };
                    try
                    {

                        // After CPN_CTU_XOA, P_LKE reloads the voucher list and the parcel rows
                        // are cleared from the data source. A SqlException shows its message;
                        // other failures show only a short fixed text.
                        dbsql.P_GOIHAM(pc, "CPN_CTU_XOA");
                        P_LKE();
                        ultraDataSource1.Rows.Clear();
                        MessageBox.Show("Xóa bản kê thành công");
                        return;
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
        /// A converted value of 30000101 is treated as an invalid date, as the message says, and
        /// focus goes back to the box. Any other value reloads the list, the service table and the
        /// BP_MA_KGIA_LKE price table for that date with argument 2.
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

                int b_ngay = chuyen.CNG_SO(ngay_nh.Text);

                se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { b_ngay, 2 }, "BP_MA_KGIA_LKE");

            }

        }

        /// <summary>
        /// The grid's own prompt is turned off. b_xoa_dong "K" cancels the delete silently;
        /// otherwise a Yes/No prompt with the row count decides.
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
                DialogResult response1 = MessageBox.Show("Bạn muốn bỏ " + e.Rows.Length.ToString() + " bưu phẩm?", "Bỏ bưu phẩm",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

                if (DialogResult.No == response1)
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Rows in gr_ctu can never be deleted from the grid; a voucher is removed only through the
        /// delete button.
        /// </summary>
        private void gr_ctu_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            e.Cancel = true;
        }

        /// <summary>
        /// Puts the form into new-voucher mode. b_so_id_ctu "0" makes the delete button do nothing,
        /// and b_chuyen_hang "0" marks entry mode.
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
            // Re-applies the current tick of dchi, cuoc_chinh, cuoc_bs and cod, plus phong for
            // unit 380, to the grid columns. The grid then matches the check editors after
            // gr_nhap.
            chon_cot(dchi, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(cod, gr_lke);
            se.se_nsd KT = se.Fse_KTRA();
            if (KT.ma_dvi == "380")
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

            if (KT.ma_dvi == "740" || KT.ma_dvi == "741" || KT.ma_dvi == "743")
            {
                AN_HIEN_740();
            }



            // With b_nhap_kh "C", the customer code check editor is hidden and cleared and the
            // ma_kh column is locked. Otherwise a blank voucher name gets a default built from the
            // current time.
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
                if (ten_ctu.Text.Trim() == "") ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHMMss");

            }
            ngay_nh.Enabled = true;
            ma_bcuoc.Enabled = true;
            tui_so.Enabled = true;
            ma_nt.Enabled = true;
            // The exchange rate label and box show only for non-VND currency, filled from b_tg.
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
            try { se.ket_qua.Rows.Clear(); }
            catch { }
            try { se.dv_gt.Rows.Clear(); }
            catch { }
            // The sending province falls back to the user's kvuc only when the box is blank.
            if (tinh_gui.Text.Trim() == "")
            {
                tinh_gui.Text = KT.kvuc;
            }
        }

        #endregion


        #region khoi tao vung lap chuong trinh chi dinh do rong, thong so     

        /// <summary>
        /// Ctrl+0 to Ctrl+8 toggle nine column check editors in order: loai_bp, ma_kh, ten_kh,
        /// dchi, tinh, vung_sau, kluong, cuoc_chinh, cuoc_bs. Each toggle goes through its
        /// CheckedChanged handler below into chon_cot.
        /// </summary>
        private void giao_dich_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == System.Windows.Forms.Keys.Control)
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
                        if (cuoc_chinh.Checked) cuoc_chinh.Checked = false;
                        else cuoc_chinh.Checked = true;
                        break;
                    case Keys.D8:
                        if (cuoc_bs.Checked) cuoc_bs.Checked = false;
                        else cuoc_bs.Checked = true;
                        break;
                }
            }

            // Any key other than Return resets b_so_hieu_enter to "0", whether or not Ctrl was
            // held.
            if (e.KeyCode != Keys.Return) b_so_hieu_enter = "0";
        }

        /// <summary>
        /// The grid column is found by the check editor's Name, so each editor's Name must match a
        /// column key in band 0 or the indexer throws. Ticking dchi also opens ten_kh for editing,
        /// but unticking dchi leaves ten_kh as it was.
        /// </summary>
        void chon_cot(UltraCheckEditor chk_col, UltraGrid gr)
        {
            if (chk_col.Checked == false)
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.Disabled;
            }
            else
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.AllowEdit;
                if (chk_col.Name == "dchi")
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
        /// Moves to the first editable column after the active one, looking only below b_so_cot;
        /// setting i to b_so_cot stops the loop at the first hit. For example, with b_so_cot 10 and
        /// column 3 active, a disabled column 4 and an editable column 5 make column 5 active. When
        /// nothing is found, xuong_dong moves down.
        /// </summary>
        void chon_bp(UltraGrid gr)
        {


            int c = gr.ActiveCell.Column.Index;
            int check_cot = 0;

            if (c < b_so_cot)
            {
                for (int i = c + 1; i < b_so_cot; i++)
                {

                    if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                    {
                        check_cot = 1;
                        gr.ActiveRow.Cells[i].Activate();
                        i = b_so_cot;
                    }
                }
                if (check_cot == 0) xuong_dong(gr_lke);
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
        #endregion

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
        /// Adds each row's cell values, converted by chuyen_int, into int counters. For example,
        /// weights of 2 and 3 show "5" in kl_tong. Four of the sums are written to labels, and
        /// revenue goes through CH_CSO with a text prefix.
        /// </summary>
        void chung_tu_tong(UltraGrid gr)
        {

            int n = gr.Rows.Count;
            int c = 0;
            int w = 0;
            int l = 0;
            int k = 0;
            int kl = 0;
            int p_phi = 0;
            int dthu = 0;
            for (int i = 0; i < n; i++)
            {
                w = w + chuyen_int(gr.Rows[i].Cells["kluong"].Value.ToString());
                l = l + chuyen_int(gr.Rows[i].Cells["cuoc_chinh"].Value.ToString());
                k = k + chuyen_int(gr.Rows[i].Cells["cuoc_bs"].Value.ToString());
                c = c + chuyen_int(gr.Rows[i].Cells["tong_cuoc"].Value.ToString());
                kl = kl + chuyen_int(gr.Rows[i].Cells["p_phi"].Value.ToString());
                p_phi = p_phi + chuyen_int(gr.Rows[i].Cells["vat"].Value.ToString());
                dthu = dthu + chuyen_int(gr.Rows[i].Cells["dthu"].Value.ToString());
            }
            kl_tong.Text = w.ToString();
            cc_tong.Text = l.ToString();
            bs_tong.Text = k.ToString();
            cuoc_tong.Text = c.ToString();
            this.tong_dthu.Text = "Tổng Doanh Thu:" + chuyen.CH_CSO(dthu.ToString(), 1);

        }
        /// <summary>
        /// Strips the digits 0 to 9 one at a time and keeps every other character, so "AB12C"
        /// becomes "ABC" and an all-digit string becomes empty.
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
