/*
 * Loads one dispatch document's parcels into the gr_lke grid (CHUYEN_HANG), resets the screen for
 * a new document (ctu_moi), and deletes a document through the CPN_CTU_XOA procedure. CHUYEN_HANG
 * reads a three-table DataSet, fills the header controls, rebinds the grid through
 * ultraDataSource1, recomputes totals with chung_tu_tong, and then applies office-specific and
 * permission-specific column rules. Column editability comes from check editors whose Name matches
 * a grid column key, applied by chon_cot; Ctrl+digit toggles those editors. Form fields such as
 * b_so_id_ctu, b_nhap_kh, b_chuyen_hang and b_id_dong_moi carry state from one method to the next,
 * so the delete button and later loads depend on what the last load or reset left there.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Cthuvien;
using bcs;
using Infragistics.Win.UltraWinGrid;
using static Cthuvien.se;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Documents.Excel;
using System.Data.SqlClient;


namespace QuameFen.Forms.GD
{
	public partial class giao_dich_580 : Cthuvien.fnhap
	{
        /// <summary>
        /// Loads document b_id_ctu, or the so_id_ctu of gr_ctu's active row when b_id_ctu is "0",
        /// passing b_so_id on to P_CTU_CT. Only the work inside the try is caught; an error there
        /// is shown in a message box and leaves the screen partly filled.
        /// </summary>
        void CHUYEN_HANG(string b_id_ctu,string b_so_id)
        {
            se_nsd d = Fse_KTRA();

           
            // Marks the screen as showing a loaded document (b_chuyen_hang "1"; ctu_moi sets "0")
            // and restarts the new-row id counter at 10001.
            b_dt_sk = null;
            
            b_id_dong_moi = 10001;
            b_chuyen_hang = "1";
            HIEN_CHK();
            b_so_id_sdbs = "0";
            // b_nhap_kh starts from the "nhap_kh" setting and is forced to "K" for dates before
            // 20140915 or when the "M" right is "C". The date read here is whatever ngay_nh holds
            // now, not the loaded document's date, which is written only further down. For
            // example, 20140914 gives "K", and an invalid date (30000101) keeps the setting.
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            int songay= chuyen.CNG_SO(ngay_nh.Text);
            if (songay < 20140915) b_nhap_kh = "K";
            if (lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C") { b_nhap_kh = "K"; }
            try
            {
                gr_lke.Enabled = true;
                if (b_id_ctu == "0")
                    b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else
                    b_so_id_ctu = b_id_ctu;
                // Table 0 holds the parcel rows with the header values repeated on each row, table
                // 1 the COD rows, and table 2 replaces dv_gt when it has rows. Rows[0] is read
                // below without a check, so an empty table 0 throws and ends up in the outer
                // catch.
                DataSet dsDat  = P_CTU_CT(b_so_id_ctu,b_so_id);
                DataTable dtDat = dsDat.Tables[0];

                // Each clear has its own empty catch, so an exception here, such as a null table,
                // is ignored and the load goes on.
                try
                {  
                    ket_qua.Rows.Clear();
                    
                }
                catch { }
                try
                {
                    dv_gt.Rows.Clear();
                }
                catch { }
                DataTable dt_cod = dsDat.Tables[1].Copy();
                bang.P_DON(ref dt_cod, "so_cod");

                // A vat value of "0" unchecks chk_vat and any other value checks it. Offices 170,
                // 171 and 640 then force it checked and lock it.
                if (dtDat.Rows[0]["vat"].ToString() == "0")
                    chk_vat.Checked = false;
                else chk_vat.Checked = true;

                if (d.ma_dvi == "170" || d.ma_dvi == "171" || d.ma_dvi == "640")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }
                // When table 2 is empty, dv_gt stays as the table just cleared.
                if (dsDat.Tables[2].Rows.Count > 0)
                    dv_gt = dsDat.Tables[2].Copy();
                string ten_tui = dtDat.Rows[0]["ten_ctu"].ToString();
                tui_so.Value = chuyen.OBJ_N(dtDat.Rows[0]["tui_so"]);
                // The receiver is only set when the giao_nhan setting is "C".
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    nguoi_nhan.SelectedValue = dtDat.Rows[0]["ng_nhan"].ToString();
                }
                DataTable Bangluu;
                
                // If the column is missing, the exception is swallowed and ma_nt keeps its
                // previous text.
                try
                {
                    string bnt = dtDat.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = bnt;
                }
                catch { }

                ma_nt.Enabled = false;
                // Any ma_tke other than "0" on the first row marks the whole document "Treo";
                // otherwise it is "Hoàn thành". This status decides below whether gr_sua runs.
                if (dtDat.Rows[0]["ma_tke"].ToString() != "0")
                {
                    trang_thai.Text = "Treo";
                }

                else trang_thai.Text = "Hoàn thành";
                try
                {
                    knoi.SelectedValue = dtDat.Rows[0]["knoi"].ToString();
                }
                catch { }
                try
                {
                    gio_nh.Text = dtDat.Rows[0]["gio_nh"].ToString();
                }
                catch { }
                
                // The order matters. ma_nt and gio_nh are dropped first, Bangluu is copied while
                // it still has ma_tke for row colouring, and only then is ma_tke dropped from
                // dtDat before binding.
                bang.P_BO_COT(ref dtDat, "ma_nt");
                bang.P_BO_COT(ref dtDat, "gio_nh");
                Bangluu = dtDat.Copy();
                bang.P_BO_COT(ref dtDat, "ma_tke");
                lbl_nsd.Text = "NSD " + chuyen.OBJ_S(dtDat.Rows[0]["nsd"]);

                // For USD the money columns get decimals: office 231 gets "###.###.###.##" and
                // every other office gets "###.###.###.####".
                if (ma_nt.Text == "USD")
                {
                    string bo_xet= "###.###.###";
                    if (d.ma_dvi == "231") bo_xet += ".##";
                    else bo_xet += ".####";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = bo_xet;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = bo_xet;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = bo_xet;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = bo_xet;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = bo_xet;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = bo_xet;

                }

                // Each row gets ch_ct "0" and a stt renumbered 1..n in table order. Office 190
                // also has ma_kh replaced by the P_HOI_TEN_TAT result.
                for (int i = 0; i < dtDat.Rows.Count; i++)
                {
                    dtDat.Rows[i]["ch_ct"] = "0";
                    
                    if (d.ma_dvi == "190")
                    {
                        dtDat.Rows[i]["ma_kh"] = P_HOI_TEN_TAT(dtDat.Rows[i]["ma_kh"].ToString());
                    }
                   
                    dtDat.Rows[i]["stt"] = (i + 1);
                    
                }
                // The rows are copied into ultraDataSource1, which is then bound, so later code
                // reads values through grid cells.
                bang.bang_ultra(ref  ultraDataSource1, dtDat);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = false;
                // Bangluu row d1 and grid row d1 are matched by position, so rows whose ma_tke is
                // not "0" are painted cyan as long as the grid keeps table order.
                for (int d1 = 0; d1 < Bangluu.Rows.Count; d1++)
                { if (Bangluu.Rows[d1]["ma_tke"].ToString() != "0")
                    {
                        gr_lke.DisplayLayout.Rows[d1].CellAppearance.BackColor = Color.Cyan;
                    }
                }
                
                // Pending ("Treo") documents skip gr_sua and keep the grid's current edit mode.
                if (trang_thai.Text !="Treo")
                {
                      
                    gr_sua(gr_lke);
                }
                
                 
                 
                // With more than one parcel, currency, sending office and sending province are
                // locked, because they apply to every row. A single-parcel document leaves them
                // editable. Date, rate table and bag number are enabled either way.
                if (dtDat.Rows.Count > 1)
                {
                    ngay_nh.Enabled = true;
                    ma_bcuoc.Enabled = true;
                    tui_so.Enabled= true;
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
               
                ten_ctu.Text  =ten_tui;
                // A two-character province code on the first row marks the document "QT"; any
                // other length gives "TN".
                if(dtDat.Rows[0]["tinh"].ToString().Length==2)
                {
                    tn_qt.Text = "QT";
                }
                else
                    tn_qt.Text  ="TN";
                ma_bcuoc.SelectedValue = dtDat.Rows[0]["bang_cuoc"].ToString();
                // The sending province is overwritten only when ma_dvi_htai is neither empty nor
                // "0".
                if (dtDat.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && dtDat.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                {

                    tinh_gui.Text = dtDat.Rows[0]["ma_dvi_htai"].ToString();
                }
                // Totals are taken after binding because chung_tu_tong reads grid cells, not
                // dtDat.
                chung_tu_tong(gr_lke);

                // ngay_ht is yyyyMMdd and is rearranged to ddMMyyyy, for example "20150321"
                // becomes "21032015". A value shorter than 8 characters throws.
                string bt3 =dtDat.Rows[0]["ngay_ht"].ToString();
                ngay_nh.Text  =bt3.Substring(6,2)+bt3.Substring(4,2)+bt3.Substring(0,4);
                b_dt_dv=dbsql.Fdt_LKE(new object[] {1},"BP_MA_TSC_XEM_CTIET");
                
                
                
                // CT_TREO runs before the office layouts: offices 740, 741 and 743 get AN_HIEN_740
                // and office 802 gets AN_HIEN_802.
                CT_TREO();
                if (d.ma_dvi == "740" || d.ma_dvi == "741" || d.ma_dvi == "743") { AN_HIEN_740(); }
                if (d.ma_dvi == "802")
            { AN_HIEN_802(); }
                
                // In customer-entry mode ("C"), the document title is editable only with the "Q"
                // right, and the ma_kh column is always read-only.
                if (b_nhap_kh == "C")
                {
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        ten_ctu.ReadOnly = false;
                    }
                    else { ten_ctu.ReadOnly = true; }
                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }
            
        }

        /// <summary>
        /// Without the "Q" right, the money and payment-method columns are disabled together with
        /// their toggles. In every case b_nhap_kh becomes "C", which CHUYEN_HANG and ctu_moi later
        /// read to lock ma_kh.
        /// </summary>
        void AN_HIEN_520()
        {
            if (lenh.FQL_HOI_Q("CPN","NBO","Q")!="C")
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
        /// Sets a fixed layout: bill, room, address and COD toggles checked, and the main-charge
        /// toggle disabled.
        /// </summary>
        void AN_HIEN_740()
        {
            bill_dtac.Checked = true;
            phong.Checked = true;
            dchi.Checked = true;
            cod.Checked = true;
            cuoc_chinh.Enabled = false;
        }

        /// <summary>
        /// Sets a fixed layout for office 802. huyen is assigned twice and ends up checked, because
        /// the last assignment wins.
        /// </summary>
        void AN_HIEN_802()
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
        /// Re-enables toggles that AN_HIEN_520, AN_HIEN_740 or AN_HIEN_802 may have disabled, so
        /// each load starts from all-enabled before its own rules run.
        /// </summary>
        void HIEN_CHK()
        {
            bill_dtac.Enabled  =true ;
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
        /// Works out the row the arrow key is moving to, clamped to 0..count-1, and loads that
        /// document at once. For example, active index 3 of 5 rows with Down loads index 4, and
        /// Down on the last row reloads it. gr_ctu must have an active row.
        /// </summary>
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int so_dong = gr_ctu.ActiveRow.Index;
                int so_dong_max = gr_ctu.Rows.Count - 1;

                if (e.KeyCode == Keys.Down) { if (so_dong < so_dong_max) so_dong++; }
                else { if (so_dong > 0) so_dong--; }
                b_so_id_ctu = gr_ctu.Rows[so_dong].Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu,"0");
            }

        }
        /// <summary>
        /// After Yes, a b_so_id_ctu of "0" (new, unsaved document) returns silently. Otherwise the
        /// document is deleted by id, the list is refreshed and the parcel grid is emptied.
        /// </summary>
        private void button6_Click(object sender, System.EventArgs e)
        {
            #region ..delete...
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    if (b_so_id_ctu == "0")
                        return;


                    DataTable dtdelete = new DataTable();

                    object[] tso = new object[] { b_so_id_ctu };

                    try
                    {
                        dbsql.P_GOIHAM(tso, "CPN_CTU_XOA");
                        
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
            else
            {

            }
            #endregion
        }

        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// A converted value of 30000101 is treated as an invalid date, which keeps focus in the
        /// box. A valid date refreshes the list and reloads b_dt_dv and the shared
        /// Cthuvien.se.b_dt_dv_gt for that yyyymmdd number with parameter 2.
        /// </summary>
        private void ngay_nh_Leave(object sender, System.EventArgs e)
        {
            if(chuyen.CNG_SO(ngay_nh.Text.ToString())==30000101)
            {

                MessageBox.Show("loi:ngay khong hop le:loi");
                ngay_nh.Focus();
            }
            else
            {
               
                P_LKE();

            
                b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");

                int songay = chuyen.CNG_SO(ngay_nh.Text);

                Cthuvien.se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { songay , 2 }, "BP_MA_KGIA_LKE");



            }
        }

        /// <summary>
        /// Parcel rows can be removed only when b_xoa_dong is not "K", and then only after the
        /// form's own Yes/No prompt showing how many rows are selected.
        /// </summary>
        private void gr_lke_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // We want to display our own prompt, so let's cancel the default message.
            e.DisplayPromptMsg = false;

            // disable delete
            if (b_xoa_dong == "K")
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
                // Prompt the user before deleting rows
                System.Windows.Forms.DialogResult result = MessageBox.Show("Bạn muốn bỏ " + e.Rows.Length.ToString() + " bưu phẩm?", "Bỏ bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (DialogResult.No == result)
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Rows of the document list can never be deleted from the grid.
        /// </summary>
        private void gr_ctu_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // We want to display our own prompt, so let's cancel the default message.
            e.DisplayPromptMsg = false;
            e.Cancel = true;
            return;
        }

        /// <summary>
        /// Prepares an empty document. b_so_id_ctu "0" makes the delete button do nothing,
        /// b_chuyen_hang "0" marks new entry, and gr_nhap puts the grid into entry mode on so_hieu.
        /// </summary>
        void ctu_moi()
        {
            b_file_bstt = 0;
            gr_lke.Enabled = true;

            b_id_dong_moi = 10001;
            b_chuyen_hang = "0";
            b_dt_sk = null;
            gr_nhap(gr_lke, "so_hieu");
            b_so_id_ctu = "0";
            b_so_id_sdbs = "0";
            this.chk_ngay.Visible = false;
           
            // Applies the current address, charge and COD toggles to the grid columns, plus the
            // room toggle for office 380.
            chon_cot(dchi, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(cod, gr_lke);
            se_nsd d = Fse_KTRA();
            if (d.ma_dvi == "380")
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
            // The revenue column starts unchecked for every new document.
            dthu.Checked = false;
            
            cod.Enabled = true;
            gr_sua(gr_lke);
            CT_TREO();
            if (d.ma_dvi == "740" || d.ma_dvi == "741" || d.ma_dvi == "743") { AN_HIEN_740(); }
            // b_nhap_kh is not recomputed here; it keeps the value from the last load or
            // AN_HIEN_520. In "C" mode the ma_kh toggle is hidden and cleared and its column
            // locked. Otherwise an empty title defaults to the current time, for example 21 March
            // 14:05:09 gives "03/21/140509", with "/" replaced by the culture's date separator.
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
            ngay_nh.Enabled = true;
            ma_bcuoc.Enabled = true;
            tui_so.Enabled= true;
            ma_nt.Enabled = true;
            
            // The exchange-rate box is shown only for non-VND currencies and is filled from b_tg.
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
                
                ket_qua.Rows.Clear();
                
            }
            catch { }
            try
            {
                
                dv_gt.Rows.Clear();
                
            }
            catch { }
            // A blank sending province defaults to the user's kvuc.
            if (tinh_gui.Text.Trim() == "")
            {
                tinh_gui.Text = d.kvuc;
            }
        }

        /// <summary>
        /// Ctrl+0 through Ctrl+8 flip the toggles loai_bp, ma_kh, ten_kh, dchi, tinh, vung_sau,
        /// kluong, cuoc_chinh and cuoc_bs, in that order. Any key other than Return resets
        /// b_so_hieu_enter to "0".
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
            if (e.KeyCode != Keys.Return) b_so_hieu_enter = "0";

        }
        /// <summary>
        /// The editor's Name must match a band-0 column key, or the indexer throws. Unchecked locks
        /// the column and checked unlocks it. Checking dchi also unlocks ten_kh, but unchecking
        /// dchi leaves ten_kh as it is.
        /// </summary>
        void chon_cot(Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_col, Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            if (chk_col.Checked == false)
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.NoEdit;
            }
            else
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.AllowEdit;
                if (chk_col.Name == "dchi")
                {
                    gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation= Activation.AllowEdit;

                }
            }
        }
        private void ma_kh_CheckedChanged(object sender, System.EventArgs e)
        {
            chon_cot(ma_kh, gr_lke);
        }
        /// <summary>
        /// Moves to the next AllowEdit column to the right within the first b_so_cot columns;
        /// setting i to b_so_cot ends the loop. For example, with the active column at 2, b_so_cot
        /// 6 and only column 5 editable, column 5 is activated. When no editable column is found,
        /// or the active column is already at or past b_so_cot, xuong_dong moves on instead.
        /// </summary>
        void chon_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            int so_dong = gr.ActiveCell.Column.Index;
            int skt2 = 0;
            if (so_dong < b_so_cot)
            {
                for (int i = (so_dong + 1); i < b_so_cot; i++)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                    {
                        skt2 = 1;
                        gr.ActiveRow.Cells[i].Activate();
                        i = b_so_cot;
                    }
                }
                if (skt2 == 0) xuong_dong(gr_lke);
            }
            else
                xuong_dong(gr_lke);

        }
        private void ten_kh_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            chon_cot(ten_kh, gr_lke);
        }

        private void dchi_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            chon_cot(dchi, gr_lke);
        }

        private void tinh_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            chon_cot(tinh, gr_lke);
        }

        private void vung_sau_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            chon_cot(vung_sau, gr_lke);
        }

        private void kluong_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            chon_cot(kluong, gr_lke);
        }

        private void cuoc_chinh_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            chon_cot(cuoc_chinh, gr_lke);
        }

        private void cuoc_bs_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            chon_cot(cuoc_bs, gr_lke);
        }

        private void loai_bp_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            chon_cot(loai_bp, gr_lke);
        }

        private void ma_bcuoc_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void ten_ctu_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }
        /// <summary>
        /// Adds up each row's cells through chuyen_int into int totals. Weight, main charge, extra
        /// charge and total charge are shown as plain numbers, and revenue is shown through CH_CSO
        /// with 1.
        /// </summary>
        void chung_tu_tong(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            int so_dong = gr.Rows.Count;
            int x = 0;
            int y = 0;
            int z = 0;
            int t = 0;
            int u = 0;
            int v = 0;
            int w = 0;
            for (int i = 0; i < so_dong; i++)
            {
               
                y += chuyen_int(gr.Rows[i].Cells["kluong"].Value.ToString());
                z += chuyen_int(gr.Rows[i].Cells["cuoc_chinh"].Value.ToString());
                t += chuyen_int(gr.Rows[i].Cells["cuoc_bs"].Value.ToString());
                x += chuyen_int(gr.Rows[i].Cells["tong_cuoc"].Value.ToString());
                u += chuyen_int(gr.Rows[i].Cells["p_phi"].Value.ToString());
                v += chuyen_int(gr.Rows[i].Cells["vat"].Value.ToString());
                w += chuyen_int(gr.Rows[i].Cells["dthu"].Value.ToString());
            }
            kl_tong.Text = y.ToString();
            cc_tong.Text =z.ToString();
            bs_tong.Text =t.ToString();
            cuoc_tong.Text =x.ToString();
            tong_dthu.Text = "Tổng Doanh Thu:" + chuyen.CH_CSO(w.ToString(), 1);
        }
        /// <summary>
        /// Strips every digit 0-9 and keeps the other characters, for example "AB12C3" becomes
        /// "ABC".
        /// </summary>
        private string loc_so(string b_so)
        {
            for (int i = 0; i <= 9; i++)
            {
                b_so = b_so.Replace(i.ToString(), "");

            }
            return b_so;
        }

}   }
