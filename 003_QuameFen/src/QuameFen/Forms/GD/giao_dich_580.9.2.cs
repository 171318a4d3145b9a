/*
 * Loads, resets and edits one shipment document in a form with two grids: gr_ctu lists documents
 * and gr_lke shows the items of the chosen one. CHUYEN_HANG fills the header controls and gr_lke
 * from the stored document, locks or unlocks fields by unit code and permission, and then
 * recomputes totals through chung_tu_tong. ctu_moi clears the same shared fields (b_so_id_ctu,
 * b_chuyen_hang, b_id_dong_moi, se.ket_qua, se.dv_gt) so a new document can be typed. Checkbox
 * toggles, set by mouse or by Ctrl+digit, decide through chon_cot which gr_lke columns can be
 * edited.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Cthuvien;



using DevComponents.DotNetBar;
using Infragistics.Win.UltraWinEditors;

using ClosedXML;
using ClosedXML.Excel;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win;
using System.Data.SqlClient;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_580 : Cthuvien.fnhap
    {
        /// <summary>
        /// Shows document b_so_id_ctu, or the active gr_ctu row's document when b_id_ctu is "0".
        /// All work after the setup runs in one try block, so any failure, including an empty first
        /// result table read at Rows[0], ends in a message box showing the exception text.
        /// </summary>
        private void CHUYEN_HANG(string b_id_ctu, string b_so_id)
        {
            se.se_nsd l_se = se.Fse_KTRA();
            se.b_dt_sk = null;
            b_id_dong_moi = 10001;
            b_chuyen_hang = "1";
            // Re-enables every column toggle before the unit-specific rules below switch some of
            // them off again.
            HIEN_CHK();
            b_so_id_sdbs = "0";


            // b_nhap_kh becomes "K" for entry dates whose numeric form is below the fixed cutoff,
            // or when the CPN/NBO/M query answers "C". In those cases the customer-code lock at
            // the end does not run.
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            int b_n = chuyen.CNG_SO(ngay_nh.Text);
            if (b_n < 20140915)
                b_nhap_kh = "K";

            if (lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C")
            {
                b_nhap_kh = "K";
            }



            try
            {
                gr_lke.Enabled = true;

                if (b_id_ctu == "0")
                    b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;

                // Table 0 holds one row per item plus the header values read from row 0, and table
                // 2, when it has rows, replaces se.dv_gt.
                DataSet data_ctu_bs_ct = P_CTU_CT(b_so_id_ctu, b_so_id);


                DataTable data_ctu = data_ctu_bs_ct.Tables[0];
                // The shared tables may not exist yet, so clearing them is wrapped in a try block
                // and a failure is ignored.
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
                { }

                DataTable data_ctu1 = data_ctu_bs_ct.Tables[1].Copy();
                bang.P_DON(ref data_ctu1, "so_cod");

                // A stored VAT value of exactly "0" clears the checkbox, and any other value sets
                // it.
                if (data_ctu.Rows[0]["vat"].ToString() == "0")
                    chk_vat.Checked = false;
                else chk_vat.Checked = true;

                // dac biet voi don vi 640

                if (l_se.ma_dvi == "170" || l_se.ma_dvi == "171" || l_se.ma_dvi == "640")
                {
                    // For units 170, 171 and 640 VAT is forced on and locked, whatever the stored
                    // value says.
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }

                if (data_ctu_bs_ct.Tables[2].Rows.Count > 0)
                    se.dv_gt = data_ctu_bs_ct.Tables[2].Copy();
                string z_ten_ctu = data_ctu.Rows[0]["ten_ctu"].ToString();
                tui_so.Value = chuyen.OBJ_N(data_ctu.Rows[0]["tui_so"]);
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    nguoi_nhan.SelectedValue = data_ctu.Rows[0]["ng_nhan"].ToString();
                }


                DataTable data_treo;

                try
                {
                    string a_ma_nt = data_ctu.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = a_ma_nt;
                }
                catch
                { }

                ma_nt.Enabled = false;

                // Any ma_tke other than "0" marks the document as pending ("Treo"), and that
                // status later blocks gr_sua.
                if (data_ctu.Rows[0]["ma_tke"].ToString() != "0")
                {
                    trang_thai.Text = "Treo";
                }
                else trang_thai.Text = "Hoàn thành";

                try
                {
                    knoi.SelectedValue = data_ctu.Rows[0]["knoi"].ToString();
                }
                catch
                { }
                try
                {
                    gio_nh.Text = data_ctu.Rows[0]["gio_nh"].ToString();
                }
                catch
                { }
                // The order matters: data_treo is copied after ma_nt and gio_nh are dropped but
                // before ma_tke is dropped. Only the copy keeps ma_tke for the row highlighting
                // further down.
                bang.P_BO_COT(ref data_ctu, "ma_nt");
                bang.P_BO_COT(ref data_ctu, "gio_nh");
                data_treo = data_ctu.Copy();
                bang.P_BO_COT(ref data_ctu, "ma_tke");

                lbl_nsd.Text = "NSD " + chuyen.OBJ_S(data_ctu.Rows[0]["nsd"]);

                // For USD the money columns get "###.###.###" plus two decimals for unit 231, or
                // four decimals for any other unit.
                if (ma_nt.Text == "USD")
                {
                    string c_f = "###.###.###";
                    if (l_se.ma_dvi == "231")
                        c_f = c_f + ".##";
                    else c_f = c_f + ".####";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = c_f;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = c_f;


                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = c_f;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = c_f;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = c_f;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = c_f;

                }

                // Each row gets ch_ct reset to "0" and a 1-based stt, so three rows are numbered
                // 1, 2, 3. Unit 190 also replaces ma_kh with the result of P_HOI_TEN_TAT.
                for (int i = 0; i < data_ctu.Rows.Count; i++)
                {
                    data_ctu.Rows[i]["ch_ct"] = "0";

                    if (l_se.ma_dvi == "190")
                    {
                        data_ctu.Rows[i]["ma_kh"] = P_HOI_TEN_TAT(data_ctu.Rows[i]["ma_kh"].ToString());
                    }

                    data_ctu.Rows[i]["stt"] = i + 1;
                }

                bang.bang_ultra(ref ultraDataSource1, data_ctu);

                gr_lke.DataSource = ultraDataSource1;

                btnchon.Visible = false;
                // Rows are matched by index, which assumes gr_lke shows rows in the same order as
                // data_treo. A row whose ma_tke is not "0" is painted cyan.
                for (int i = 0; i < data_treo.Rows.Count; i++)
                {

                    if (data_treo.Rows[i]["ma_tke"].ToString() != "0")
                    {
                        gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = System.Drawing.Color.Cyan;
                    }
                }

                if (trang_thai.Text != "Treo")
                {

                    gr_sua(gr_lke);
                }

                // With more than one item the currency, sending unit and sending province stay
                // locked. A single-item document leaves all of them editable.
                if (data_ctu.Rows.Count > 1)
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

                ten_ctu.Text = z_ten_ctu;

                // A two-character province code is labelled "QT", and any other length is labelled
                // "TN".
                if (data_ctu.Rows[0]["tinh"].ToString().Length == 2)
                {
                    tn_qt.Text = "QT"; //Quoc te
                }
                else
                {
                    tn_qt.Text = "TN";
                }


                ma_bcuoc.SelectedValue = data_ctu.Rows[0]["bang_cuoc"].ToString();
                // The current unit replaces tinh_gui only when the stored value is neither "0" nor
                // blank.
                if (data_ctu.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && data_ctu.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                    tinh_gui.Text = data_ctu.Rows[0]["ma_dvi_htai"].ToString();

                chung_tu_tong(gr_lke);
                string ngay_ht = data_ctu.Rows[0]["ngay_ht"].ToString();
                // ngay_ht is read as yyyyMMdd and rearranged into ddMMyyyy for the date box. A
                // shorter string throws and ends in the outer catch.
                ngay_nh.Text = ngay_ht.Substring(6, 2) + ngay_ht.Substring(4, 2) + ngay_ht.Substring(0, 4);

                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                CT_TREO();
                if (l_se.ma_dvi == "740" || l_se.ma_dvi == "741" || l_se.ma_dvi == "743")
                {
                    AN_HIEN_740();
                }

                if (l_se.ma_dvi == "802")
                {
                    AN_HIEN_802();
                }

                // When customer entry is on, the document name is editable only with the CPN/NBO/Q
                // permission, and the grid's customer-code column is always read-only.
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
        /// Without the CPN/NBO/Q permission, disables the money columns and their toggles.
        /// b_nhap_kh is set to "C" in every case.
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
        /// Turns on the bill, phong, address and COD toggles and locks the main-charge toggle for
        /// units 740, 741 and 743.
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
        /// Sets the toggle pattern used for unit 802 and locks the main-charge toggle.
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
        /// Enables every column toggle. It does not change their checked state.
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
        /// Down and Up load the neighbouring document at once, clamped to the first and last rows.
        /// The index comes from ActiveRow before the grid moves its own selection.
        /// </summary>
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int i = gr_ctu.ActiveRow.Index;
                int max = gr_ctu.Rows.Count - 1;
                if (e.KeyCode == Keys.Down)
                {
                    if (i < max) i++;
                }
                else
                {                   // key = up
                    if (i > 0) i--;
                }


                // The loaded document id is stored in b_so_id_ctu before loading, so the delete
                // button acts on the row just shown.
                b_so_id_ctu = gr_ctu.Rows[i].Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu, "0");


            }
        }
        /// <summary>
        /// Deletes the whole loaded document after a Yes/No prompt. Nothing happens when
        /// b_so_id_ctu is "0", meaning no document is loaded.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            DialogResult dlgRet;
            dlgRet = MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo);
            if (dlgRet != System.Windows.Forms.DialogResult.Yes) return;


            try
            {

                if (b_so_id_ctu == "0") return;

                DataTable data_ctu = new DataTable();

                object[] mang = new object[] { b_so_id_ctu };

                try
                {
                    // The delete runs first through the CPN_CTU_XOA procedure. The document list
                    // is then refreshed with P_LKE, and the item grid is emptied.
                    dbsql.P_GOIHAM(mang, "CPN_CTU_XOA");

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
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }
        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Rejects the date when CNG_SO returns the sentinel value that the message treats as
        /// invalid, and keeps focus in the box.
        /// </summary>
        private void ngay_nh_Leave(object sender, EventArgs e)
        {
            if (chuyen.CNG_SO(ngay_nh.Text.ToString()) == 30000101)
            {
                MessageBox.Show("loi:ngay khong hop le:loi");
                ngay_nh.Focus();
                return;
            }
            // A valid date reloads the document list, the unit detail table and the price table
            // that is keyed by the numeric date.
            P_LKE();

            se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");

            int b_n = chuyen.CNG_SO(ngay_nh.Text);

            se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { b_n, 2 }, "BP_MA_KGIA_LKE");

        }

        /// <summary>
        /// b_xoa_dong "K" blocks item deletion silently. Otherwise the user confirms with a prompt
        /// that shows the number of selected rows.
        /// </summary>
        private void gr_lke_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false; // Don't want the default msg         
            if (b_xoa_dong == "K")
            {
                e.Cancel = true;
                return;
            }

            e.Cancel = false; // OK, go ahead and delete         
            // Display own msg box:

            DialogResult result1 = MessageBox.Show(
                    "Bạn muốn bỏ " + e.Rows.Length + " bưu phẩm?",
                    "Bỏ bưu phẩm",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);
            if (DialogResult.No == result1) e.Cancel = true;
        }

        /// <summary>
        /// Deleting rows straight from the document list is always cancelled. Whole documents are
        /// removed only through the delete button.
        /// </summary>
        private void gr_ctu_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false; // Don't want the default msg         
            e.Cancel = true;
            return;
        }

        /// <summary>
        /// Resets the form for a new document. b_so_id_ctu "0" and b_chuyen_hang "0" mark that
        /// nothing stored is loaded.
        /// </summary>
        private void ctu_moi()
        {

            // xoa file bstt
            b_file_bstt = 0;

            // phuc hoi lai 
            gr_lke.Enabled = true;
            b_id_dong_moi = 10001;
            b_chuyen_hang = "0";
            se.b_dt_sk = null;
            gr_nhap(gr_lke, "so_hieu");
            b_so_id_ctu = "0";
            b_so_id_sdbs = "0";
            chk_ngay.Visible = false;

            // Applies the current toggle state to the address, charge and COD columns. The phong
            // column is also applied for unit 380.
            chon_cot(dchi, gr_lke);

            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(cod, gr_lke);

            se.se_nsd l_se = se.Fse_KTRA();
            if (l_se.ma_dvi == "380")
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
            // The revenue toggle is unchecked here, unlike the other toggles, which keep their
            // state.
            dthu.Checked = false;
            cod.Enabled = true;

            gr_sua(gr_lke);

            CT_TREO();








            if (l_se.ma_dvi == "740" || l_se.ma_dvi == "741" || l_se.ma_dvi == "743")
            {
                AN_HIEN_740();
            }


            // With customer entry on, the customer code cannot be typed, neither in the grid nor
            // through its toggle. Without it, an empty document name is filled from the current
            // time.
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
                    ten_ctu.Text = System.DateTime.Now.ToString("MM/dd/HHMMss");
            }
            ngay_nh.Enabled = true;
            ma_bcuoc.Enabled = true;
            tui_so.Enabled = true;
            ma_nt.Enabled = true;
            // The exchange-rate label and box appear only for currencies other than VND and are
            // filled from b_tg.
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
            { }


            // An empty sending province defaults to the session's kvuc value.
            if (tinh_gui.Text.Trim() == "")
            {
                tinh_gui.Text = l_se.kvuc;
            }



        }


        /// <summary>
        /// Ctrl+0 to Ctrl+8 each flip one column toggle. The flip fires that toggle's
        /// CheckedChanged handler, which updates the grid column.
        /// </summary>
        private void giao_dich_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.D0:
                        //loại bưu phẩm
                        if (loai_bp.Checked == true)
                            loai_bp.Checked = false;
                        else loai_bp.Checked = true;
                        break;
                    case Keys.D1:
                        if (ma_kh.Checked == true)
                            ma_kh.Checked = false;
                        else ma_kh.Checked = true;
                        break;
                    case Keys.D2:
                        if (ten_kh.Checked == true)
                            ten_kh.Checked = false;
                        else ten_kh.Checked = true;
                        break;

                    case Keys.D3:
                        if (dchi.Checked == true)
                            dchi.Checked = false;
                        else dchi.Checked = true;
                        break;
                    case Keys.D4:
                        if (tinh.Checked == true)
                            tinh.Checked = false;
                        else tinh.Checked = true;
                        break;
                    case Keys.D5:
                        if (vung_sau.Checked == true)
                            vung_sau.Checked = false;
                        else vung_sau.Checked = true;
                        break;
                    case Keys.D6:
                        if (kluong.Checked == true)
                            kluong.Checked = false;
                        else kluong.Checked = true;
                        break;
                    case Keys.D7:
                        //cước chính
                        if (cuoc_chinh.Checked == true)
                            cuoc_chinh.Checked = false;
                        else cuoc_chinh.Checked = true;
                        break;
                    case Keys.D8:
                        //cước bổ xung
                        if (cuoc_bs.Checked == true)
                            cuoc_bs.Checked = false;
                        else cuoc_bs.Checked = true;
                        break;

                }
            }


            // Any key other than Return clears b_so_hieu_enter back to "0".
            if (e.KeyCode != Keys.Return)
                b_so_hieu_enter = "0";


        }

        /// <summary>
        /// The grid column is found by the checkbox's Name, so each toggle must be named after its
        /// column. Checked makes the column editable and unchecked disables it.
        /// </summary>
        private void chon_cot(Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_col, UltraGrid gr)
        {
            if (chk_col.Checked == false)
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.Disabled;

            }
            else
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.AllowEdit;
                // Checking the address toggle also opens the customer-name column. Unchecking it
                // leaves that column as it was.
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
        /// Moves the cursor to the next editable column among the first b_so_cot columns, or to the
        /// next row when there is none. For example, with the active column at 3, b_so_cot 8 and
        /// column 5 the first editable one, column 5 gets focus.
        /// </summary>
        private void chon_bp(UltraGrid gr)
        {
            int i = gr.ActiveCell.Column.Index;
            int cot = 0;
            if (i < b_so_cot)
            {
                for (int k = i + 1; k < b_so_cot; k++)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[k].CellActivation == Activation.AllowEdit)
                    {
                        cot = 1;
                        gr.ActiveRow.Cells[k].Activate();
                        // Setting k to b_so_cot ends the loop after the first match.
                        k = b_so_cot;
                    }
                }
                if (cot == 0) xuong_dong(gr_lke);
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
        /// Adds up the weight, main charge, extra charge, total charge and revenue over all gr_lke
        /// rows using chuyen_int, and writes the totals into the labels. Revenue is formatted with
        /// CH_CSO.
        /// </summary>
        private void chung_tu_tong(UltraGrid gr)
        {

            int so = gr.Rows.Count;

            int tong_cuoc = 0, chinh = 0, bo_sung = 0, kluong = 0;
            int p_phi = 0;
            int vat = 0;
            int so_dthu = 0;


            // The totals are int, so each cell value passes through chuyen_int before it is added.
            for (int i = 0; i < so; i++)
            {
                kluong = kluong + chuyen_int(gr.Rows[i].Cells["kluong"].Value.ToString());
                chinh = chinh + chuyen_int(gr.Rows[i].Cells["cuoc_chinh"].Value.ToString());
                bo_sung = bo_sung + chuyen_int(gr.Rows[i].Cells["cuoc_bs"].Value.ToString());
                tong_cuoc = tong_cuoc + chuyen_int(gr.Rows[i].Cells["tong_cuoc"].Value.ToString());
                p_phi = p_phi + chuyen_int(gr.Rows[i].Cells["p_phi"].Value.ToString());
                vat = vat + chuyen_int(gr.Rows[i].Cells["vat"].Value.ToString());
                so_dthu = so_dthu + chuyen_int(gr.Rows[i].Cells["dthu"].Value.ToString());

            }

            kl_tong.Text = kluong.ToString();
            cc_tong.Text = chinh.ToString();
            bs_tong.Text = bo_sung.ToString();
            cuoc_tong.Text = tong_cuoc.ToString();
            tong_dthu.Text = "Tổng Doanh Thu:" + chuyen.CH_CSO(so_dthu.ToString(), 1);

        }

        /// <summary>
        /// Returns the input with every digit 0–9 removed, so "AB12C" becomes "ABC".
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
