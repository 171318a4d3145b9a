/*
 * Drives a voucher entry form whose parcel grid gr_lke is filled from P_CTU_CT and whose editable
 * columns follow a set of check boxes. CHUYEN_HANG loads a voucher chosen in gr_ctu, sets session
 * tables and header fields, colours rows whose ma_tke is not "0", and recomputes totals through
 * chung_tu_tong; ctu_moi resets the same shared fields (b_so_id_ctu, b_chuyen_hang, b_id_dong_moi,
 * Cthuvien.se tables) for a new voucher. Check boxes and Ctrl+digit shortcuts feed chon_cot, which
 * switches the matching grid column between editable and disabled. Deleting a voucher, leaving the
 * date box and deleting grid rows each go through a check or confirmation first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Web;
using Newtonsoft.Json;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Infragistics.Documents.Excel;
using System.Data.OracleClient;
using DataTable = System.Data.DataTable;




namespace QuameFen.Forms.GD
{
    public partial class giao_dich_620 : Cthuvien.fnhap
    {
        /// <summary>
        /// Loads one voucher into the form: b_id_ctu "0" means use the active gr_ctu row, otherwise
        /// the given id; b_so_id is passed straight to P_CTU_CT. Sets b_chuyen_hang to "1", where
        /// ctu_moi sets "0", so other handlers can tell a loaded voucher from a new one.
        /// </summary>
        private void CHUYEN_HANG(string b_id_ctu, string b_so_id)
        {
            // Session info; its ma_dvi drives the unit-specific branches below (VAT lock, USD
            // format, short customer names, AN_HIEN_740).
            Cthuvien.se.se_nsd a = Cthuvien.se.Fse_KTRA();
            Cthuvien.se.b_dt_sk = null;
            b_id_dong_moi = 10001;
            b_chuyen_hang = "1";
            HIEN_CHK();
            b_so_id_sdbs = "0";

            // b_nhap_kh starts from the "nhap_kh" setting and is forced to "K" when the entered
            // date number is below the fixed threshold or when the CPN/NBO/M query answers "C"; it
            // is read again at the end of the load.
            b_nhap_kh = Cthuvien.lenh.FQL_KTRA("nhap_kh");
            int pb_tmp = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            if (pb_tmp < 20140915)
                b_nhap_kh = "K";

            if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C")
            {
                b_nhap_kh = "K";
            }

            try
            {
                ((Control)gr_lke).Enabled = true;

                if (b_id_ctu == "0")
                    b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else
                    b_so_id_ctu = b_id_ctu;

                // Table 0 holds the parcel rows, and its row 0 also supplies every header field
                // below; table 1 holds COD data; table 2 replaces the dv_gt session table. If
                // table 0 has no rows, Rows[0] throws and the outer catch shows the exception
                // text.
                DataSet b_ds_ctu = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable b_dt_ctu = b_ds_ctu.Tables[0];

                // The session tables may not exist yet, so each Clear is wrapped and a failure is
                // ignored.
                try
                {
                    Cthuvien.se.ket_qua.Rows.Clear();
                }
                catch
                { }
                try
                {
                    Cthuvien.se.dv_gt.Rows.Clear();
                }
                catch
                { }

                DataTable cod_kh = b_ds_ctu.Tables[1].Copy();
                Cthuvien.bang.P_DON(ref cod_kh, "so_cod");

                // A vat value of "0" clears the VAT box; any other value, including an empty one,
                // sets it.
                if (b_dt_ctu.Rows[0]["vat"].ToString() == "0")
                    chk_vat.Checked = false;
                else
                    chk_vat.Checked = true;

                // For these units VAT is always on and the box is locked, overriding the value
                // just read.
                if (a.ma_dvi == "170" || a.ma_dvi == "171" || a.ma_dvi == "640")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }

                // dv_gt is replaced only when table 2 has rows; otherwise it stays as the empty
                // table cleared above.
                if (b_ds_ctu.Tables[2].Rows.Count > 0)
                    Cthuvien.se.dv_gt = b_ds_ctu.Tables[2].Copy();

                string fn = b_dt_ctu.Rows[0]["ten_ctu"].ToString();

                tui_so.Value = Cthuvien.chuyen.OBJ_N(b_dt_ctu.Rows[0]["tui_so"]);

                if (Cthuvien.lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    nguoi_nhan.SelectedValue = b_dt_ctu.Rows[0]["ng_nhan"].ToString();
                }

                try
                {
                    string s = b_dt_ctu.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = s;
                }
                catch { }

                ma_nt.Enabled = false;

                // The status comes from row 0 only: any ma_tke other than "0" shows "Treo", and
                // that status later stops gr_sua from running.
                if (b_dt_ctu.Rows[0]["ma_tke"].ToString() != "0")
                {
                    trang_thai.Text = "Treo";
                }
                else
                    trang_thai.Text = "Hoàn thành";

                try
                {
                    knoi.SelectedValue = b_dt_ctu.Rows[0]["knoi"].ToString();
                }
                catch { }

                try
                {
                    gio_nh.Text = b_dt_ctu.Rows[0]["gio_nh"].ToString();
                }
                catch { }


                // ma_nt and gio_nh are already copied to their boxes, so they are dropped before
                // the table is bound. The dt_tke copy is taken before ma_tke is dropped, so the
                // grid hides ma_tke while the copy still holds it for row colouring.
                Cthuvien.bang.P_BO_COT(ref b_dt_ctu, "ma_nt");
                Cthuvien.bang.P_BO_COT(ref b_dt_ctu, "gio_nh");

                DataTable dt_tke = b_dt_ctu.Copy();

                Cthuvien.bang.P_BO_COT(ref b_dt_ctu, "ma_tke");

                lbl_nsd.Text = "NSD " + Cthuvien.chuyen.OBJ_S(b_dt_ctu.Rows[0]["nsd"]);

                // USD amounts get a fractional format: unit 231 gets "###.###.###.##", every other
                // unit gets "###.###.###.####", applied to the six money columns.
                if (ma_nt.Text == "USD")
                {
                    string db = "###.###.###";

                    if (a.ma_dvi == "231") db += ".##";
                    else db += ".####";

                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = db;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = db;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = db;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = db;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = db;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = db;
                }

                // Every row gets ch_ct "0" and a 1-based stt, so three rows are numbered 1, 2, 3.
                // For unit 190, ma_kh is replaced by what P_HOI_TEN_TAT returns for it.
                for (int x = 0; x < b_dt_ctu.Rows.Count; x++)
                {
                    b_dt_ctu.Rows[x]["ch_ct"] = "0";
                    if (a.ma_dvi == "190")
                    {
                        b_dt_ctu.Rows[x]["ma_kh"] = P_HOI_TEN_TAT(b_dt_ctu.Rows[x]["ma_kh"].ToString());
                    }
                    b_dt_ctu.Rows[x]["stt"] = x + 1;
                }

                // bang_ultra loads the table into ultraDataSource1, and only then is it bound to
                // gr_lke; the totals at the end read the bound grid rows.
                Cthuvien.bang.bang_ultra(ref ultraDataSource1, b_dt_ctu);
                gr_lke.DataSource = ultraDataSource1;

                btnchon.Visible = false;

                // Row y of the copy is matched to grid row y, so this colouring relies on the grid
                // keeping the table's row order.
                for (int y = 0; y < dt_tke.Rows.Count; y++)
                {
                    if (dt_tke.Rows[y]["ma_tke"].ToString() != "0")
                    {
                        gr_lke.DisplayLayout.Rows[y].CellAppearance.BackColor = Color.Cyan;
                    }
                }

                if (trang_thai.Text != "Treo")
                {
                    gr_sua(gr_lke);
                }

                // With more than one parcel the currency, sending unit and province are locked; a
                // single-parcel voucher leaves them editable. This also overrides the ma_nt lock
                // set earlier.
                if (b_dt_ctu.Rows.Count > 1)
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

                ten_ctu.Text = fn;

                // A two-character tinh in row 0 marks the voucher "QT"; any other length marks it
                // "TN".
                if (b_dt_ctu.Rows[0]["tinh"].ToString().Length == 2)
                {
                    tn_qt.Text = "QT";
                }
                else
                {
                    tn_qt.Text = "TN";
                }

                ma_bcuoc.SelectedValue = b_dt_ctu.Rows[0]["bang_cuoc"].ToString();

                // tinh_gui is overwritten only when ma_dvi_htai is neither "0" nor blank;
                // otherwise the previous value stays.
                if (b_dt_ctu.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && b_dt_ctu.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                {
                    tinh_gui.Text = b_dt_ctu.Rows[0]["ma_dvi_htai"].ToString();
                }

                // Totals are computed from the grid after binding, so they reflect the rows just
                // loaded.
                chung_tu_tong(gr_lke);

                string b_ngay = b_dt_ctu.Rows[0]["ngay_ht"].ToString();
                // Reorders the stored date string: "20240315" becomes "15" + "03" + "2024" =
                // "15032024" for the date box. A string shorter than 8 characters throws here.
                ngay_nh.Text = b_ngay.Substring(6, 2) + b_ngay.Substring(4, 2) + b_ngay.Substring(0, 4);

                Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                CT_TREO();


                if (a.ma_dvi == "740" || a.ma_dvi == "741" || a.ma_dvi == "743")
                {
                    AN_HIEN_740();
                }
                // When customer entry is on ("C"), the voucher name is editable only if the
                // CPN/NBO/Q query answers "C", and ma_kh cells can never be edited.
                if (b_nhap_kh == "C")
                {
                    if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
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
            catch (System.Exception loi_loi)
            {
                // Any failure during loading is shown as the full exception text, and the form
                // keeps whatever was set before the failure.
                MessageBox.Show(loi_loi.ToString());
            }
        }
        /// <summary>
        /// Without the CPN/NBO/Q permission, the fee and revenue columns and their check boxes are
        /// disabled. b_nhap_kh is set to "C" in both cases.
        /// </summary>
        private void AN_HIEN_520()
        {
            if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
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
        /// Sets four check boxes and locks cuoc_chinh. Setting dchi runs dchi_CheckedChanged, and
        /// so chon_cot, only if its state actually changes.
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
        /// Re-enables the column check boxes that AN_HIEN_740 or AN_HIEN_520 may have disabled;
        /// CHUYEN_HANG calls it before applying unit rules again.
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
        /// Up and Down move one row in gr_ctu, clamped at the first and last row, and load that
        /// row's voucher at once. At either end the same voucher is loaded again.
        /// </summary>
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int b_so_hang = gr_ctu.ActiveRow.Index;
                int so_hang = gr_ctu.Rows.Count - 1;

                if (e.KeyCode == Keys.Down)
                {
                    if (b_so_hang < so_hang)
                        b_so_hang++;
                }
                else
                {
                    if (b_so_hang > 0)
                        b_so_hang--;
                }

                b_so_id_ctu = gr_ctu.Rows[b_so_hang].Cells["so_id_ctu"].Value.ToString().Trim();

                CHUYEN_HANG(b_so_id_ctu, "0");
            }
        }
        /// <summary>
        /// Deletes the whole current voucher after a Yes answer. b_so_id_ctu "0" means nothing is
        /// loaded, as after ctu_moi, so nothing is deleted.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    if (b_so_id_ctu == "0") return;
                    DataTable lenh = new DataTable();
                    Object[] arr_1 = { b_so_id_ctu };
                    try
                    {
                        // After CPN_CTU_XOA succeeds, the voucher list is reloaded through P_LKE
                        // and the parcel rows are cleared. If it fails, the message is shown and
                        // the form is left as it was.
                        Cthuvien.dbsql.P_GOIHAM(arr_1, "CPN_CTU_XOA");
                        P_LKE();
                        ultraDataSource1.Rows.Clear();
                        MessageBox.Show("Xóa bản kê thành công");
                    }
                    catch (System.Data.SqlClient.SqlException loi)
                    {
                        MessageBox.Show("loi: " + loi.Message);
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
            { }
        }
        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {

        }
        /// <summary>
        /// CNG_SO returning 30000101 is treated as an invalid date: an error is shown and focus
        /// goes back to the box. Otherwise the voucher list and both lookup tables are reloaded,
        /// with the date number passed to BP_MA_KGIA_LKE.
        /// </summary>
        private void ngay_nh_Leave(object sender, EventArgs e)
        {
            if (Cthuvien.chuyen.CNG_SO(ngay_nh.Text.ToString()) == 30000101)
            {
                MessageBox.Show("loi:ngay khong hop le:loi");
                ngay_nh.Focus();

            }
            else
            {
                P_LKE();
                Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                int a = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
                Cthuvien.se.b_dt_dv_gt = Cthuvien.dbsql.Fdt_LKE(new object[] { a, 2 }, "BP_MA_KGIA_LKE");
            }
        }
        /// <summary>
        /// The grid's own prompt is turned off. b_xoa_dong "K" blocks any row deletion; otherwise
        /// the user confirms with the number of parcels, so deleting 2 rows asks about "2".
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

                DialogResult dlr = MessageBox.Show("Bạn muốn bỏ " + e.Rows.Length.ToString() + " bưu phẩm?", "Bỏ bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DialogResult.No == dlr)
                    e.Cancel = true;
            }
        }
        /// <summary>
        /// Rows of the voucher list can never be deleted from the grid; every attempt is cancelled
        /// without a prompt.
        /// </summary>
        private void gr_ctu_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;

            e.Cancel = true;
        }
        /// <summary>
        /// Prepares the form for a new voucher. b_so_id_ctu and b_so_id_sdbs are set to "0",
        /// b_chuyen_hang to "0", b_id_dong_moi to 10001, and the session tables are cleared.
        /// </summary>
        private void ctu_moi()
        {
            b_file_bstt = 0;
            ((Control)gr_lke).Enabled = true;
            b_id_dong_moi = 10001;
            b_chuyen_hang = "0";
            Cthuvien.se.b_dt_sk = null;
            gr_nhap(gr_lke, "so_hieu");

            b_so_id_ctu = "0";
            b_so_id_sdbs = "0";
            chk_ngay.Visible = false;

            // Column editability is rebuilt from the current check box states; unit 380 also
            // applies the phong box.
            chon_cot(dchi, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(cod, gr_lke);

            Cthuvien.se.se_nsd b_tt = Cthuvien.se.Fse_KTRA();

            if (b_tt.ma_dvi == "380")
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

            if (b_tt.ma_dvi == "740" || b_tt.ma_dvi == "741" || b_tt.ma_dvi == "743")
            {
                AN_HIEN_740();
            }

            // With customer entry on, ma_kh is hidden, unchecked and read-only in the grid.
            // Otherwise a blank voucher name gets a default built from the current month, day and
            // time, for example "03/15/142530".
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
                if (ten_ctu.Text.Trim() == "")
                    ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHmmss");
            }

            ngay_nh.Enabled = true;
            ma_bcuoc.Enabled = true;
            tui_so.Enabled = true;
            ma_nt.Enabled = true;

            // The exchange rate box is shown only for currencies other than VND and is filled from
            // b_tg.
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
                Cthuvien.se.ket_qua.Rows.Clear();
            }
            catch
            { }
            try
            {
                Cthuvien.se.dv_gt.Rows.Clear();
            }
            catch
            { }

            // A blank sending province defaults to the user's kvuc.
            if (tinh_gui.Text.Trim() == "")
            {
                tinh_gui.Text = b_tt.kvuc;
            }
        }
        /// <summary>
        /// Ctrl+0 through Ctrl+8 each flip one column check box. Boxes with a CheckedChanged
        /// handler then change the column's editability through chon_cot.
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
                        if (cuoc_chinh.Checked) cuoc_chinh.Checked = false;
                        else cuoc_chinh.Checked = true;
                        break;
                    case Keys.D8:
                        if (cuoc_bs.Checked) cuoc_bs.Checked = false;
                        else cuoc_bs.Checked = true;
                        break;
                }
            }

            // Any key other than Enter resets b_so_hieu_enter to "0", so the Enter handling only
            // sees an unbroken Enter sequence.
            if (e.KeyCode != Keys.Return) b_so_hieu_enter = "0";
        }
        /// <summary>
        /// The grid column is found by the check box's own Name, so each box must share its name
        /// with a column in band 0. Checking dchi also makes ten_kh editable, while unchecking it
        /// changes only dchi.
        /// </summary>
        private void chon_cot(Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_col, Infragistics.Win.UltraWinGrid.UltraGrid gr)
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
        /// Moves to the next editable column to the right of the active cell, looking only below
        /// b_so_cot. Setting n to b_so_cot stops the loop at the first match. If no column matches,
        /// or the active cell is at or beyond b_so_cot, xuong_dong moves to the next row.
        /// </summary>
        private void chon_bp(UltraGrid gr)
        {
            int ki_tu = gr.ActiveCell.Column.Index;
            int co_cot = 0;

            if (ki_tu < b_so_cot)
            {
                for (int n = ki_tu + 1; n < b_so_cot; n++)
                {

                    if (gr.DisplayLayout.Bands[0].Columns[n].CellActivation == Activation.AllowEdit)
                    {
                        co_cot = 1;
                        gr.ActiveRow.Cells[n].Activate();
                        n = b_so_cot;
                    }
                }

                if (co_cot == 0) xuong_dong(gr_lke);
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
        /// Sums the weight, main, extra and total charge columns and revenue over every grid row
        /// through chuyen_int. For example, weights "2" and "3" give kl_tong "5". Revenue is shown
        /// formatted by CH_CSO.
        /// </summary>
        private void chung_tu_tong(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            int n_hang = gr.Rows.Count;
            int b_tong = 0;
            int kl_cong = 0;
            int cc_chinh = 0;
            int cc_bs = 0;
            int pp = 0;
            int vat = 0;
            int dt_thu = 0;

            for (int i = 0; i < n_hang; i++)
            {
                kl_cong += chuyen_int(gr.Rows[i].Cells["kluong"].Value.ToString());
                cc_chinh += chuyen_int(gr.Rows[i].Cells["cuoc_chinh"].Value.ToString());
                cc_bs += chuyen_int(gr.Rows[i].Cells["cuoc_bs"].Value.ToString());
                b_tong += chuyen_int(gr.Rows[i].Cells["tong_cuoc"].Value.ToString());
                pp += chuyen_int(gr.Rows[i].Cells["p_phi"].Value.ToString());
                vat += chuyen_int(gr.Rows[i].Cells["vat"].Value.ToString());
                dt_thu += chuyen_int(gr.Rows[i].Cells["dthu"].Value.ToString());
            }

            kl_tong.Text = kl_cong.ToString();
            cc_tong.Text = cc_chinh.ToString();
            bs_tong.Text = cc_bs.ToString();
            cuoc_tong.Text = b_tong.ToString();
            tong_dthu.Text = "Tổng Doanh Thu:" + Cthuvien.chuyen.CH_CSO(dt_thu.ToString(), 1);
        }
        /// <summary>
        /// Removes every digit 0 to 9 and returns what is left: "AB12C" becomes "ABC", and an
        /// all-digit string becomes empty.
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
