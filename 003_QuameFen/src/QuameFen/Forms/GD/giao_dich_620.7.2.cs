/*
 * Loads a saved document into the item grid gr_lke, and sets up or resets the form around it, as
 * part of the giao_dich_620 form. CHUYEN_HANG fetches the document through P_CTU_CT, fills the
 * header controls from the first row, binds the rows and colours the pending ones. It then
 * recomputes the totals with chung_tu_tong. Choosing a document with the arrow keys in gr_ctu
 * calls CHUYEN_HANG, while ctu_moi puts the form back into new-document mode. The check boxes and
 * Ctrl+digit shortcuts use chon_cot to decide which grid columns are editable. State shared
 * between these methods includes b_so_id_ctu, where "0" means no saved document is loaded, as well
 * as b_nhap_kh, b_chuyen_hang and the se.ket_qua and se.dv_gt tables.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Web;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using DataTable = System.Data.DataTable;
using Cthuvien;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_620:fnhap
    {
        /// <summary>
        /// b_id_ctu of "0" means the id is taken from the active gr_ctu row; both ids go to
        /// P_CTU_CT. The code reads header fields from row 0 of table 0, uses table 1 for
        /// cash-on-delivery data and table 2 for se.dv_gt. Any exception inside the try is shown in
        /// a message box and the load stops there.
        /// </summary>
        private void CHUYEN_HANG(string b_id_ctu, string b_so_id)
        {

            se.se_nsd pd = se.Fse_KTRA();
            se.b_dt_sk = null;
            // Marks the form as showing a loaded document (b_chuyen_hang "1"), whereas ctu_moi
            // sets "0"; the new-row counter restarts at 10001 in both paths.
            b_id_dong_moi = 10001;
            b_chuyen_hang = "1";
            HIEN_CHK();
            b_so_id_sdbs = "0";
            // The permission value can be overridden to "K" in two ways: an entry date below the
            // number 20140915 (compared in year-month-day order), or the CPN/NBO/M question
            // answering "C".
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            int ngay = chuyen.CNG_SO(ngay_nh.Text);
            if (ngay < 20140915)
                b_nhap_kh = "K";
            if (lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C")
            {
                b_nhap_kh = "K";
            }
            try
            {
                gr_lke.Enabled = true;
                // The "0" sentinel lets the grid key handler and other callers share this method.
                if (b_id_ctu == "0")
                    b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else
                    b_so_id_ctu = b_id_ctu;
               
                DataSet ds1 = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable dt1 = ds1.Tables[0];
                // The empty catches cover se.ket_qua or se.dv_gt being null or not a DataTable,
                // where the "as" cast yields null and Rows throws.
                try
                {
                    (se.ket_qua as DataTable).Rows.Clear();
                }
                catch
                { }
                try
                {
                    (se.dv_gt as DataTable).Rows.Clear();
                }
                catch
                { }

                DataTable dt3 = ds1.Tables[1].Copy();
                bang.P_DON(ref dt3,"so_cod");
                // The VAT box follows row 0: "0" unchecks it and any other value checks it; units
                // 170, 171 and 640 then force it checked and lock it.
                if (dt1.Rows[0]["vat"].ToString() == "0")
                    chk_vat.Checked = false;
                else
                    chk_vat.Checked = true;
                if ((pd.ma_dvi == "170") || (pd.ma_dvi == "171")||(pd.ma_dvi=="640"))
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }
                // Only a non-empty table 2 replaces se.dv_gt; otherwise the table cleared above
                // stays in place.
                if (ds1.Tables[2].Rows.Count > 0)
                    se.dv_gt = ds1.Tables[2].Copy();
                string b_ten_ctu = dt1.Rows[0]["ten_ctu"].ToString();

                tui_so.Value = chuyen.OBJ_N(dt1.Rows[0]["tui_so"]);
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    nguoi_nhan.SelectedValue = dt1.Rows[0]["ng_nhan"].ToString();
                }
                DataTable dttke_t;
                string ngay_ht;

                try
                {
                    string ma_nt_c = dt1.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = ma_nt_c;
                }
                catch
                { }
                ma_nt.Enabled = false;
                // Row 0's ma_tke decides the header status: anything but "0" gives "Treo".
                if (dt1.Rows[0]["ma_tke"].ToString() != "0")
                {
                    trang_thai.Text = "Treo";
                }
                else
                    trang_thai.Text = "Hoàn thành";
                try
                {
                    knoi.SelectedValue = dt1.Rows[0]["knoi"].ToString();
                }
                catch
                { }
                try
                {
                    gio_nh.Text = dt1.Rows[0]["gio_nh"].ToString();
                }
                catch
                { }

                // These two columns were already copied into header controls, so they are dropped
                // before the table is bound to the grid.
                bang.P_BO_COT(ref dt1, "ma_nt");
                bang.P_BO_COT(ref dt1, "gio_nh");

                // The copy is taken before ma_tke is removed, so the colouring loop below can
                // still read ma_tke per row while the bound table no longer carries it.
                dttke_t = dt1.Copy();
                
                bang.P_BO_COT(ref dt1, "ma_tke");
                
                lbl_nsd.Text = "NSD " + chuyen.OBJ_S(dt1.Rows[0]["nsd"]);
                // For USD the six money columns get a fractional format: unit 231 gets
                // "###.###.###.##", every other unit gets "###.###.###.####".
                if (ma_nt.Text == "USD")
                {
                    string cot_nt;
                    cot_nt = "###.###.###";
                    if (pd.ma_dvi=="231")
                        cot_nt += ".##";
                    else
                        cot_nt += ".####";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = cot_nt;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = cot_nt;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = cot_nt;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = cot_nt;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = cot_nt;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = cot_nt;
                }
                // Every row gets ch_ct reset to "0" and stt renumbered from 1; for unit 190 the
                // customer code is replaced by P_HOI_TEN_TAT's result before binding.
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    dt1.Rows[i]["ch_ct"] = "0";
                    if (pd.ma_dvi == "190")
                    {
                        dt1.Rows[i]["ma_kh"] = P_HOI_TEN_TAT(dt1.Rows[i]["ma_kh"].ToString());
                    }
                    dt1.Rows[i]["stt"] = i + 1;
                }
               
                bang.bang_ultra(ref this.ultraDataSource1, dt1);
                gr_lke.DataSource = ultraDataSource1;

                btnchon.Visible = false;
                // Row i of the grid is matched with row i of dttke_t, so this relies on the grid
                // showing rows in the bound table's order; rows with a non-"0" ma_tke turn cyan.
                for (int i = 0; i < dttke_t.Rows.Count; i++)
                {
                    if (dttke_t.Rows[i]["ma_tke"].ToString() != "0")
                    {
                        gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = System.Drawing.Color.Cyan;
                    }
                }
                // gr_sua runs only when row 0 is not pending, i.e. its ma_tke was "0".
                if (trang_thai.Text != "Treo")
                {
                    gr_sua(gr_lke);
                }
                // With more than one row, currency, source unit and sending province are locked; a
                // single-row document leaves them editable.
                if (dt1.Rows.Count > 1)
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
                // A two-character tinh value marks the document "QT", anything else "TN".
                if (dt1.Rows[0]["tinh"].ToString().Length == 2)
                {
                    tn_qt.Text = "QT";
                }
                else
                {
                    tn_qt.Text = "TN";
                }
                ma_bcuoc.SelectedValue = dt1.Rows[0]["bang_cuoc"].ToString();
                // tinh_gui keeps its current text when ma_dvi_htai is "0" or blank.
                if (dt1.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && dt1.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                {
                    tinh_gui.Text = dt1.Rows[0]["ma_dvi_htai"].ToString();

                }
                
                // chung_tu_tong reads cell values from gr_lke, so it must run after the data
                // source is bound.
                chung_tu_tong(gr_lke);

                ngay_ht = dt1.Rows[0]["ngay_ht"].ToString();
                // ngay_ht is read as yyyyMMdd and rebuilt as ddMMyyyy, e.g. "20140915" becomes
                // "15092014"; a value shorter than 8 characters throws and lands in the catch
                // below.
                ngay_nh.Text = ngay_ht.Substring(6, 2) + ngay_ht.Substring(4, 2) + ngay_ht.Substring(0, 4);
                
                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");

                CT_TREO();            
                if ((pd.ma_dvi == "740") || (pd.ma_dvi == "741")||(pd.ma_dvi=="743"))
                {
                    AN_HIEN_740();              

                }
                // In "C" mode the document name is editable only when the CPN/NBO/Q question
                // answers "C", and the customer-code column is disabled.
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
                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.Disabled;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Unless the CPN/NBO/Q question answers "C", the seven price columns become read-only and
        /// three price check boxes are disabled; b_nhap_kh is set to "C" either way.
        /// </summary>
        private void AN_HIEN_520()
        {
            if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Activation.NoEdit;
                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.NoEdit;
                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.NoEdit;
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].CellActivation = Activation.NoEdit;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.NoEdit;
                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.NoEdit;
                gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].CellActivation = Activation.NoEdit;
                cuoc_chinh.Enabled = false;
                dthu.Enabled = false;
                cuoc_bs.Enabled = false;
            }
            b_nhap_kh = "C";
        }
        /// <summary>
        /// Checks four column boxes and disables the cuoc_chinh box, for units 740, 741 and 743.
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
        /// Re-enables the thirteen column check boxes; ctu_moi enables the same set inline.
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
        /// The arrow key's target row is computed before the grid moves, clamped to the first and
        /// last row, so pressing Up on row 0 reloads row 0. The method requires an active row.
        /// </summary>
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Down) || (e.KeyCode == Keys.Up))
            {
                int r_k = gr_ctu.ActiveRow.Index;
                int s_d = gr_ctu.Rows.Count - 1;
                if (e.KeyCode == Keys.Down)
                {
                    if (r_k < s_d)
                        r_k++;
                }
                else
                {
                    if (r_k > 0)
                        r_k--;
                }
                b_so_id_ctu = gr_ctu.Rows[r_k].Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu, "0");
            }

        }

        /// <summary>
        /// After confirmation, the whole loaded document is deleted by CPN_CTU_XOA; nothing happens
        /// while b_so_id_ctu is "0". On success the list is refreshed with P_LKE and the item grid
        /// is emptied. SQL errors show their message; any other error shows a bare "loi: ".
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ","Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    if (b_so_id_ctu == "0")
                        return;
                    System.Data.DataTable dt1 = new System.Data.DataTable();
                    object[] obj1 = { b_so_id_ctu };
                    try
                    {
                        dbsql.P_GOIHAM(obj1, "CPN_CTU_XOA");
                        P_LKE();
                        ultraDataSource1.Rows.Clear();
                        MessageBox.Show("Xóa bản kê thành công");
                    }
                    catch (System.Data.SqlClient.SqlException sqlX)
                    {
                        MessageBox.Show("loi: " + sqlX.Message);
                        return;
                    }
                    catch
                    {
                        MessageBox.Show("loi: ");
                        return;
                    }
                }
                catch (System.Exception excep)
                {
                    MessageBox.Show(excep.Message);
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
            // CNG_SO returning 30000101 is treated as an invalid date, and focus goes back to the
            // field.
            if (chuyen.CNG_SO(ngay_nh.Text.ToString()) == 30000101)
            {
                 MessageBox.Show("loi:" + "ngay khong hop le" + ":loi");
                ngay_nh.Focus();
            }
            else
            {
                // A valid date refreshes the document list and reloads se.b_dt_dv and
                // se.b_dt_dv_gt. The date is passed with 2 to BP_MA_KGIA_LKE.
                P_LKE();
                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                // This local int hides the control of the same name, so the control is reached
                // through this.ngay_nh.
                int ngay_nh;
                ngay_nh = chuyen.CNG_SO(this.ngay_nh.Text);
                se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { ngay_nh, 2 }, "BP_MA_KGIA_LKE");
            }

        }

     
        /// <summary>
        /// The grid's own prompt is suppressed. b_xoa_dong "K" cancels silently; otherwise the user
        /// confirms with the number of selected rows.
        /// </summary>
        private void gr_lke_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            if (b_xoa_dong=="K")
            {
                 e.Cancel = true;
                 return;
            }
            e.Cancel = false;
            DialogResult result = MessageBox.Show("Bạn muốn bỏ "+e.Rows.Length.ToString() +  " bưu phẩm?", "Bỏ bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (DialogResult.No == result) e.Cancel = true;
        }
        /// <summary>
        /// Rows in the document list grid cannot be deleted from the grid.
        /// </summary>
        private void gr_ctu_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            e.Cancel = true;
        }
        /// <summary>
        /// Resets the form to new-document mode: b_so_id_ctu "0" and b_chuyen_hang "0". Column
        /// editability is reapplied from the dchi, cuoc_chinh, cuoc_bs and cod boxes, plus phong
        /// for unit 380.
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
            se.se_nsd pd = se.Fse_KTRA();
            if (pd.ma_dvi == "380")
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
            if ((pd.ma_dvi == "740") || (pd.ma_dvi == "741")||(pd.ma_dvi=="743"))
            {
                AN_HIEN_740();
            }
            // In "C" mode the document name is read-only and the customer-code box is hidden and
            // unchecked. Otherwise an empty name gets a default built from the current time.
            if (b_nhap_kh == "C")
            {
                ten_ctu.ReadOnly = true;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.Disabled;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.Disabled;

            }
          else
            {
                if (ten_ctu.Text.Trim() == "")
                    ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHMMss");
            }

            ngay_nh.Enabled = true;
            ma_bcuoc.Enabled = true;
            tui_so.Enabled = true;
            ma_nt.Enabled = true;
            // The exchange-rate label and field are hidden for VND; any other currency shows them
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
                (se.ket_qua as DataTable).Rows.Clear();
            }
            catch
            { }
            try
            {
                (se.dv_gt as DataTable).Rows.Clear();
            }
            catch
            { }
            // A blank sending province defaults to the user's kvuc.
            if (tinh_gui.Text.Trim() == "")
            {
                tinh_gui.Text = pd.kvuc;
            }
        }
        private void giao_dich_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+0 to Ctrl+8 each flip one column check box, in the order loai_bp, ma_kh,
            // ten_kh, dchi, tinh, vung_sau, kluong, cuoc_chinh, cuoc_bs.
            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.D0:
                        {
                           
                            if (loai_bp.Checked)
                                loai_bp.Checked = false;
                            else
                                loai_bp.Checked = true;
                            break;;
                        }

                    case Keys.D1:
                        {
                            
                            if (ma_kh.Checked)
                                ma_kh.Checked = false;
                            else
                                ma_kh.Checked = true;
                            break;;
                        }
                    case Keys.D2:
                        {
                           
                            if (ten_kh.Checked)
                                ten_kh.Checked = false;
                            else
                                ten_kh.Checked = true;
                            break;
                        }
                    case Keys.D3:
                        {
                          
                            if (dchi.Checked)
                                dchi.Checked = false;
                            else
                                dchi.Checked = true;
                            break;;
                        }
                    case Keys.D4:
                        {
                           
                            if (tinh.Checked)
                                tinh.Checked = false;
                            else
                                tinh.Checked = true;
                            break;;
                        }
                    case Keys.D5:
                        {
                           
                            if (vung_sau.Checked)
                                vung_sau.Checked = false;
                            else
                                vung_sau.Checked = true;
                            break;;
                        }
                    case Keys.D6:
                        {
                          
                            if (kluong.Checked)
                                kluong.Checked = false;
                            else
                                kluong.Checked = true;
                            break;;
                        }
                    case Keys.D7:
                        {
                          
                            if (cuoc_chinh.Checked)
                                cuoc_chinh.Checked = false;
                            else
                                cuoc_chinh.Checked = true;
                            break;;
                        }
                    case Keys.D8:
                        {
                          
                            if (cuoc_bs.Checked)
                                cuoc_bs.Checked = false;
                            else
                                cuoc_bs.Checked = true;
                            break;
                        }
                }

            }
            // Any key other than Return resets b_so_hieu_enter to "0", including the Ctrl
            // shortcuts above.
            if (e.KeyCode != Keys.Return)
                b_so_hieu_enter = "0";
        }
        /// <summary>
        /// The check box's Name doubles as the grid column key: unchecked gives NoEdit and checked
        /// gives AllowEdit. Checking dchi also opens ten_kh, while unchecking dchi leaves ten_kh as
        /// it was.
        /// </summary>
        private void chon_cot(UltraCheckEditor chk_col,UltraGrid gr)
        {
            if (chk_col.Checked == false)
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.NoEdit;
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
        /// Moves to the next AllowEdit column after the active one, searching only below b_so_cot;
        /// setting i to b_so_cot ends the loop at the first hit. Example: active column 3, b_so_cot
        /// 10, columns 4–5 NoEdit and 6 AllowEdit activates column 6. With no such column, or the
        /// active column at or past b_so_cot, xuong_dong moves to the next line.
        /// </summary>
        private void chon_bp (UltraGrid gr)
        {
            int ps = gr.ActiveCell.Column.Index;
            int co_col = 0;
            if (ps<b_so_cot)
            {
                for (int i = ps + 1; i < b_so_cot; i++)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                    {
                        co_col = 1;
                        gr.ActiveRow.Cells[i].Activate();
                        i = b_so_cot;
                    }
                }
                if (co_col == 0)
                    xuong_dong(gr_lke);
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
        /// Sums each grid row's values through chuyen_int into integer totals. Weight, main charge,
        /// extra charge and total charge go to their text boxes, and revenue is shown formatted by
        /// chuyen.CH_CSO. An empty grid shows zeros.
        /// </summary>
        private void chung_tu_tong(UltraGrid gr)
        {
            int so_cot = gr.Rows.Count;
            int tt = 0;
            int tt1 = 0;
            int tt2 = 0;
            int tt3 = 0;
            int tt4 = 0;
            int tt5 = 0;
            int tt6 = 0;
            for (int i = 0; i < so_cot; i++)
            {
                tt1 += chuyen_int(gr.Rows[i].Cells["kluong"].Value.ToString());
                tt2 += chuyen_int(gr.Rows[i].Cells["cuoc_chinh"].Value.ToString());
                tt3 += chuyen_int(gr.Rows[i].Cells["cuoc_bs"].Value.ToString());
                tt += chuyen_int(gr.Rows[i].Cells["tong_cuoc"].Value.ToString());
                tt4 += chuyen_int(gr.Rows[i].Cells["p_phi"].Value.ToString());
                tt5 += chuyen_int(gr.Rows[i].Cells["vat"].Value.ToString());
                tt6 += chuyen_int(gr.Rows[i].Cells["dthu"].Value.ToString());
            }
            kl_tong.Text = tt1.ToString(); 
            cc_tong.Text= tt2.ToString();
            bs_tong.Text= tt3.ToString();
            cuoc_tong.Text= tt.ToString();
            tong_dthu.Text = "Tổng Doanh Thu:" + chuyen.CH_CSO( tt6.ToString(),1);
        }

        /// <summary>
        /// Strips every digit 0–9 and returns what remains, e.g. "A12B3" gives "AB"; an all-digit
        /// string gives an empty string.
        /// </summary>
        private string loc_so(string b_so)
        {
            for (int i = 0; i < 10; i++)
            {
                b_so = b_so.Replace(i.ToString(), "");
            }
            return b_so;
        }
    }
    
}
