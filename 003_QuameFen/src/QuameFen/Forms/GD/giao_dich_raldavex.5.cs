/*
 * Loads a saved voucher's parcels into the gr_lke grid through CHUYEN_HANG, or readies the grid
 * for a new voucher through ctu_moi. It then decides which grid columns can be edited, using the
 * column checkboxes, the user's ma_dvi value and permission answers from Cthuvien.lenh. Both paths
 * reset shared state first: form fields such as b_so_id_ctu, b_so_id_sdbs and b_nhap_kh, and the
 * Cthuvien.se session tables. After binding, chung_tu_tong rebuilds the footer totals from the
 * grid rows. The column checkboxes' handlers pass through chon_cot, and deleting a voucher or
 * parcels asks for a Yes/No answer first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Cthuvien;
using DevComponents.Editors;
using DevComponents.DotNetBar;




namespace QuameFen.Forms.GD
{
    public partial class giao_dich_raldavex : Cthuvien.fnhap
    {


        #region Thông dụng

        //1 ctu_ct
        private void CHUYEN_HANG(string b_id_ctu, string b_so_id)
        {
            // Reads the session user record; its ma_dvi value picks the branch-specific overrides
            // further down.
            Cthuvien.se.se_nsd r_nsd = Cthuvien.se.Fse_KTRA();
            Cthuvien.se.b_dt_sk = null;
            // Resets the new-row counter to the same start value that ctu_moi uses.
            b_id_dong_moi = 10001;
            // Users whose ma_dvi is "520" get only the cod checkbox, enabled and checked; everyone
            // else gets the full set of column checkboxes through HIEN_CHK.
            if (r_nsd.ma_dvi != "520")
            {
                HIEN_CHK();
            }
            else
            {
                cod.Enabled = true;
                cod.Checked = true;
            }
            b_so_id_sdbs = "0";
            // b_nhap_kh starts from the "nhap_kh" setting and can then be forced to "K" by the
            // date test or by the "M" permission query. AN_HIEN_520 later sets it back to "C" for
            // ma_dvi "520", because it runs before the check at the end of this method.
            b_nhap_kh = Cthuvien.lenh.FQL_KTRA("nhap_kh");
            // Uses the date currently in ngay_nh; that box is overwritten with the loaded
            // voucher's date only further down.
            int b_ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            if (b_ngay < 20140915 ) b_nhap_kh = "K";                // tắt nhập KH nếu ngày chứng từ nhỏ hơn 15/9/2014
            if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C")
            {
                b_nhap_kh = "K";
            }

            try
            {
                gr_lke.Enabled = true;
                // "0" means no id was passed, so the voucher id is taken from the active row of
                // the voucher list grid.
                if (b_id_ctu == "0")
                    b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;

                // Table 0 holds one row per parcel and also supplies the header fields, read from
                // row 0. If it has no rows, the first Rows[0] access throws and the outer catch
                // shows the exception.
                DataSet ds = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable dt = ds.Tables[0];

                // The session tables may not exist yet, so each clear is wrapped in a try block
                // and any failure is ignored.
                try
                {
                    Cthuvien.se.ket_qua.Rows.Clear();
                }
                catch
                {
                }
                try
                {
                    Cthuvien.se.dv_gt.Rows.Clear();
                }
                catch
                {
                }

                DataTable tb_kets = ds.Tables[1].Copy();
                bang.P_DON(ref tb_kets, "so_cod");

                // Sets the VAT box from the stored value, where "0" means unchecked. Users with
                // ma_dvi "170", "171" or "640" then get it forced on and locked.
                if (dt.Rows[0]["vat"].ToString() == "0") chk_vat.Checked = false;
                else chk_vat.Checked = true;
                if (r_nsd.ma_dvi == "170" || r_nsd.ma_dvi == "171" || r_nsd.ma_dvi == "640")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }

                // Tables[2] replaces dv_gt only when it has rows; otherwise dv_gt stays as the
                // emptied table from above.
                if (ds.Tables[2].Rows.Count > 0)  Cthuvien.se.dv_gt = ds.Tables[2].Copy();



                String b_ten_ctu = dt.Rows[0]["ten_ctu"].ToString();

                tui_so.Value = Cthuvien.chuyen.OBJ_N(dt.Rows[0]["tui_so"]);
                if (Cthuvien.lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    nguoi_nhan.SelectedValue = dt.Rows[0]["ng_nhan"].ToString();
                }

                DataTable bieu_phi;
                try
                {
                    String ma_nt_cu = dt.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = ma_nt_cu;
                }
                catch { }
                // The currency box is locked here. It is opened again at the end of loading only
                // when the voucher holds a single parcel.
                ma_nt.Enabled = false;

                // A nonzero ma_tke on the first parcel marks the whole voucher "Treo". Such a
                // voucher skips gr_sua below.
                if (dt.Rows[0]["ma_tke"].ToString() != "0")
                {
                    trang_thai.Text = "Treo";
                }
                else trang_thai.Text = "Hoàn thành";
                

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


                // The columns are removed in this order so that bieu_phi still keeps ma_tke for
                // row colouring, while the grid's source dt loses it.
                bang.P_BO_COT(ref dt, "ma_nt");
                bang.P_BO_COT(ref dt, "gio_nh");
                bieu_phi = dt.Copy();

                bang.P_BO_COT(ref dt, "ma_tke");

                lbl_nsd.Text = "NSD " + Cthuvien.chuyen.OBJ_S(dt.Rows[0]["nsd"]);

                // USD amounts need decimals. The base pattern gets ".##" for ma_dvi "231" and
                // ".####" for everyone else, on all six money columns.
                if (ma_nt.Text == "USD")
                {
                    String b_dinh_dang = "###.###.###";
                    if (r_nsd.ma_dvi == "231") b_dinh_dang += ".##";
                    else b_dinh_dang += ".####";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_dinh_dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_dinh_dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_dinh_dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_dinh_dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_dinh_dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_dinh_dang;
                }


                // Every row is marked with ch_ct "0" and numbered from 1. For example, three
                // parcels get stt 1, 2 and 3.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["ch_ct"] = "0";// chi tiet chung tu
                    dt.Rows[i]["stt"] = i + 1;
                }

                bang.bang_ultra(ref ultraDataSource1, dt);
                gr_lke.DataSource = ultraDataSource1;

                btnchon.Visible = false;


                // Grid row i is coloured from bieu_phi row i, so this depends on the grid keeping
                // dt's row order. Parcels with a nonzero ma_tke turn cyan.
                for (int i = 0; i < bieu_phi.Rows.Count; i++)
                {
                    if (bieu_phi.Rows[i]["ma_tke"].ToString() != "0")
                    {
                       gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = System.Drawing.Color.Cyan;                        
                    }
                }
                if (trang_thai.Text != "Treo")
                {
                    gr_sua(gr_lke);
                }

                // With more than one parcel, currency, tu_dvi and tinh_gui are locked, so the
                // header cannot disagree with parcels already entered. A single-parcel voucher
                // leaves them editable.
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
                // A two-character tinh value on the first parcel sets tn_qt to "QT"; any other
                // length sets "TN".
                if (dt.Rows[0]["tinh"].ToString().Length == 2)
                {
                    tn_qt.Text = "QT";
                }
                else
                {
                    tn_qt.Text = "TN";
                }
                ma_bcuoc.SelectedValue = dt.Rows[0]["bang_cuoc"].ToString();
                // tinh_gui is overwritten only when ma_dvi_htai is neither blank nor "0", so
                // otherwise it keeps its earlier text.
                if (dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                {
                    tinh_gui.Text = dt.Rows[0]["ma_dvi_htai"].ToString();
                }
                // Runs after the grid is bound because it reads its totals from gr_lke rows, not
                // from dt.
                chung_tu_tong(gr_lke);

                String ngayht = dt.Rows[0]["ngay_ht"].ToString();
                // ngay_ht is read as yyyyMMdd and rearranged. Characters 6–7, then 4–5, then 0–3
                // turn "YYYYMMDD" into "DDMMYYYY" for the date box.
                ngay_nh.Text = ngayht.Substring(6, 2) + ngayht.Substring(4, 2) + ngayht.Substring(0, 4);
                Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");

                CT_TREO();

                // The branch overrides run after the general settings so that their disabling
                // wins.
                if (r_nsd.ma_dvi == "520")
                {
                    AN_HIEN_520();
                }

                if (r_nsd.ma_dvi == "740" || r_nsd.ma_dvi == "741" || r_nsd.ma_dvi == "743")
                {
                    AN_HIEN_740();
                }
                // When customer entry is on, the voucher name is editable only with the "Q"
                // permission. The ma_kh column can then be activated but not edited.
                if (b_nhap_kh == "C")//810_20141021
                {
                    if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        ten_ctu.ReadOnly = false;
                    }
                    else
                    {
                        ten_ctu.ReadOnly = true;
                    }
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.ActivateOnly;
                }
            }
            catch(Exception ex)
            {
                // Any failure during loading, including a voucher with no rows, ends up here and
                // shows the full exception text.
                MessageBox.Show(ex.ToString());
            }

        }
        private void AN_HIEN_520()
        {
            // Without the "Q" permission, the money columns and pt_tt are disabled in the grid and
            // their checkboxes are locked. b_nhap_kh is set to "C" whether or not the permission
            // is held.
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
        /// Ticks four column checkboxes and locks cuoc_chinh for ma_dvi "740", "741" and "743".
        /// AN_HIEN_190 below makes the same changes.
        /// </summary>
        private void AN_HIEN_740()
        {
            bill_dtac.Checked = true;
            phong.Checked = true;
            dchi.Checked = true;
            cod.Checked = true;
            cuoc_chinh.Enabled = false;
        }
        private void AN_HIEN_190()
        {
            bill_dtac.Checked = true;
            phong.Checked = true;
            dchi.Checked = true;
            cod.Checked = true;
            cuoc_chinh.Enabled = false;
        }
        /// <summary>
        /// Enables all the column checkboxes without changing their ticked state.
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
        // chuyen so hieu sang ctu
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            // Up and Down move the selection to the neighbouring voucher and load it. The index is
            // clamped at both ends: with 5 rows, Down on index 4 stays at 4, and Up on index 0
            // stays at 0.
            if (e.KeyCode == System.Windows.Forms.Keys.Down | e.KeyCode == System.Windows.Forms.Keys.Up)
            {
                Int32 new_row = gr_ctu.ActiveRow.Index;
                Int32 so_dong_dm = gr_ctu.Rows.Count - 1;
                if (e.KeyCode == System.Windows.Forms.Keys.Down)
                {
                    if (new_row < so_dong_dm) new_row = new_row + 1;
                }
                else
                {
                    if (new_row > 0) new_row = new_row - 1;
                }
                b_so_id_ctu = gr_ctu.Rows[new_row].Cells["so_id_ctu"].Value.ToString().Trim();
                // Passing "0" as the second id means the whole voucher is loaded rather than a
                // single parcel.
                CHUYEN_HANG(b_so_id_ctu, "0");
            }
        }

        private void button6_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                try
                {
                    // b_so_id_ctu is "0" for a voucher that has not been saved, so there is
                    // nothing on the server to delete.
                    if (b_so_id_ctu == "0") return;
                    System.Data.DataTable sj = new System.Data.DataTable();
                object[] prm4 = new object[1];
                prm4[0] = b_so_id_ctu;
                try
                {
                    // Deletes the whole voucher through CPN_CTU_XOA, then refreshes the voucher
                    // list and empties the parcel grid. A SqlException shows its message; any
                    // other failure shows a bare error text.
                    dbsql.P_GOIHAM(prm4, "CPN_CTU_XOA");
                    P_LKE();
                    ultraDataSource1.Rows.Clear();
                    MessageBox.Show("Xóa bản kê thành công");
                }
                catch (SqlException ex)
                {
                    MessageBox.Show("loi: "  +   ex.Message);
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
            else { }


        }
        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
        }
        private void ngay_nh_Leave(object sender, EventArgs e)
        {
            // A CNG_SO result of 30000101 is treated as an invalid entry, and focus is sent back
            // to the box.
            if (chuyen.CNG_SO(ngay_nh.Text.ToString()) == 30000101)
            {
                MessageBox.Show("loi:ngay khong hop le:loi");
                ngay_nh.Focus();
            }
            else
            {
                // A valid date refreshes the voucher list and reloads the session lookup tables.
                // BP_MA_KGIA_LKE receives the entered date as a number, followed by 2.
                P_LKE();
                Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                int b_ngay = chuyen.CNG_SO(ngay_nh.Text);
                Cthuvien.se.b_dt_dv_gt = Cthuvien.dbsql.Fdt_LKE(new object[] { b_ngay, 2 }, "BP_MA_KGIA_LKE");
            }

        }

        private void gr_lke_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Turns off the grid's own prompt so that only this handler's question appears, with a
            // count such as "Bạn muốn bỏ 3 bưu phẩm?".
            e.DisplayPromptMsg = false;
            // b_xoa_dong "K" blocks parcel deletion without asking.
            if (b_xoa_dong == "K")
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
                DialogResult rs = MessageBox.Show("Bạn muốn bỏ " + e.Rows.Length.ToString() + " bưu phẩm?", "Bỏ bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DialogResult.No == rs) e.Cancel = true;
            }
        }

        private void gr_ctu_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)//830_20141106
        {
            e.DisplayPromptMsg = false;
            // The voucher list grid never lets rows be deleted through the grid; whole vouchers
            // are removed by button6_Click.
            e.Cancel = true;
        }

        /// <summary>
        /// Prepares the form for a new voucher. The ids go back to "0" so that later saves and
        /// deletes treat it as unsaved.
        /// </summary>
        private void ctu_moi()
        {

            gr_lke.Enabled = true;
            b_id_dong_moi = 10001;
            Cthuvien.se.b_dt_sk = null;

            gr_nhap(gr_lke, "so_hieu");

            b_so_id_ctu = "0";
            b_so_id_sdbs = "0";

            chk_ngay.Visible = false;

            gio_nh.Text = DateTime.Now.ToString("HH:mm");


            // Applies the current checked state of these checkboxes to the grid. For ma_dvi "380",
            // phong is applied as well.
            chon_cot(dchi, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(cod, gr_lke);

            Cthuvien.se.se_nsd r_nsd = Cthuvien.se.Fse_KTRA();
            if (r_nsd.ma_dvi == "380")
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

            // AN_HIEN_520 sets b_nhap_kh to "C", so for ma_dvi "520" the customer-code branch
            // below always runs.
            if (r_nsd.ma_dvi == "520")
            {
                AN_HIEN_520();
            }

            if (r_nsd.ma_dvi == "740" || r_nsd.ma_dvi == "741"  || r_nsd.ma_dvi == "743")
            {
                AN_HIEN_740();
            }
            // With customer entry on, ma_kh is hidden and unticked, and the voucher name cannot be
            // typed. Otherwise an empty voucher name gets a default built from the current time.
            if (b_nhap_kh == "C")//810_20141021
            {
                ten_ctu.ReadOnly = true;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.ActivateOnly;
                ma_kh.Visible = false;
                ma_kh.Checked = false;

                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.ActivateOnly;
            }
            else
            {
                if (ten_ctu.Text.Trim() == "") ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHMMss");
            }
            ngay_nh.Enabled = true;
            ma_bcuoc.Enabled = true;
            tui_so.Enabled = true;
            ma_nt.Enabled = true;
            // The exchange rate is shown, filled from b_tg, only when the currency is not VND.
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
            // The session tables may not exist yet, so failures while clearing them are ignored.
            try
            {
                Cthuvien.se.ket_qua.Rows.Clear();
            }
            catch
            {
            }
            try
            {
                Cthuvien.se.dv_gt.Rows.Clear();
            }
            catch
            {
            }
            // An empty sending province defaults to the user's kvuc.
            if (tinh_gui.Text.Trim() == "")
            {
                tinh_gui.Text = r_nsd.kvuc;
            }
        }
        #endregion


        #region KeyDown_UltraWin

        private void giao_dich_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+0 to Ctrl+8 flip nine column checkboxes. Their CheckedChanged handlers then
            // pass the new state to chon_cot.
            if(e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.D0:
                        if (loai_bp.Checked) loai_bp.Checked = false; else loai_bp.Checked = true;
                        break;
                    case Keys.D1:
                        if (ma_kh.Checked) ma_kh.Checked = false; else ma_kh.Checked = true;
                        break;
                    case Keys.D2:
                        if (ten_kh.Checked) ten_kh.Checked = false; else ten_kh.Checked = true;
                        break;
                    case Keys.D3:
                        if (dchi.Checked) dchi.Checked = false; else dchi.Checked = true;
                        break;
                    case Keys.D4:
                        if (tinh.Checked) tinh.Checked = false; else tinh.Checked = true;
                        break;

                    case Keys.D5:
                        if (vung_sau.Checked) vung_sau.Checked = false; else vung_sau.Checked = true;
                        break;
                    case Keys.D6:
                        if (kluong.Checked) kluong.Checked = false; else kluong.Checked = true;
                        break;
                    case Keys.D7:
                        if (cuoc_chinh.Checked) cuoc_chinh.Checked = false; else cuoc_chinh.Checked = true;
                        break;
                    case Keys.D8:
                        if (cuoc_bs.Checked) cuoc_bs.Checked = false; else cuoc_bs.Checked = true;
                        break;
                }
            }
            // Any key other than Enter resets b_so_hieu_enter to "0".
            if (e.KeyCode != Keys.Return) b_so_hieu_enter = "0";

        }



        /// <summary>
        /// Hien thi hoac go cot muon chon
        /// </summary>
        /// <param name="chk_col">Checkbox tuong ung</param>

        private void chon_cot(UltraCheckEditor chk_col, UltraGrid gr)
        {
            // Looks up the grid column by the checkbox's Name, so each checkbox must be named
            // after a band-0 column key. Ticking dchi also makes ten_kh editable, while unticking
            // dchi leaves ten_kh as it was.
            if (!chk_col.Checked)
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
        /// Bam enter de qua bp khac
        /// </summary>
        /// <param name="gr"></param>
        private void chon_bp(UltraGrid gr)
        {
            // Moves to the next editable cell to the right, stopping before column b_so_cot. For
            // example, if the active column is 2, b_so_cot is 8 and column 5 is the first
            // AllowEdit column after it, column 5 becomes active. When no such column exists, or
            // the active cell is already at b_so_cot or beyond, xuong_dong moves to the next row.
            int so_cot_hien_tai = gr.ActiveCell.Column.Index;
            int b_con_dv = 0;
            if (so_cot_hien_tai < b_so_cot)
            {
                for (int i = so_cot_hien_tai + 1; i < b_so_cot; i++)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                    {
                        b_con_dv = 1;
                        gr.ActiveRow.Cells[i].Activate();
                        // Setting i to b_so_cot ends the loop after the first editable column is
                        // found.
                        i = b_so_cot;
                    }
                }
                if (b_con_dv == 0)
                    xuong_dong(gr_lke);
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


        #endregion

        private void ma_bcuoc_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void ten_ctu_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Adds up the grid's cell values row by row through chuyen_int, then shows the weight,
        /// main charge, extra charge and total charge sums. Revenue is shown as "Tổng Doanh Thu:"
        /// followed by the sum formatted by CH_CSO.
        /// </summary>
        private void chung_tu_tong(UltraGrid gr)//830_20141111
        {
            int so = gr.Rows.Count;
            int ck3 = 0, ck2 = 0, ck1 = 0, ck4 = 0,ck5=0,ck6=0,ck7=0;
            for (int i = 0; i < so; i++)
            {
                ck2 += chuyen_int(gr.Rows[i].Cells["kluong"].Value.ToString());
                ck1 += chuyen_int(gr.Rows[i].Cells["cuoc_chinh"].Value.ToString());
                ck4 += chuyen_int(gr.Rows[i].Cells["cuoc_bs"].Value.ToString());
                ck3 += chuyen_int(gr.Rows[i].Cells["tong_cuoc"].Value.ToString());

                ck5 += chuyen_int(gr.Rows[i].Cells["p_phi"].Value.ToString());
                ck6 += chuyen_int(gr.Rows[i].Cells["vat"].Value.ToString());
                ck7 += chuyen_int(gr.Rows[i].Cells["dthu"].Value.ToString());
            }
            kl_tong.Text = ck2.ToString();
            cc_tong.Text = ck1.ToString();
            bs_tong.Text = ck4.ToString();
            cuoc_tong.Text = ck3.ToString();
            tong_dthu.Text ="Tổng Doanh Thu:"+ chuyen.CH_CSO(ck7.ToString(),1);
        }

        /// <summary>
        /// Removes every digit 0–9 and keeps the other characters. For example, "AB12C" becomes
        /// "ABC".
        /// </summary>
        private String loc_so(String b_so)
        {
            for (int i = 0; i <= 9; i++)
            {
                b_so = b_so.Replace(i.ToString(), "");
            }
            return b_so;
        }
    }

}
