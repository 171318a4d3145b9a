/*
 * Loads a saved document into the entry form and prepares that form for a new document. It also
 * handles keyboard navigation, row deletion and per-column editing switches. CHUYEN_HANG fetches a
 * document's DataSet, fills the header controls, and binds the item rows to gr_lke through
 * ultraDataSource1. It then totals the rows and applies per-unit rules that are keyed on ma_dvi.
 * Methods share state through form fields such as b_so_id_ctu, b_nhap_kh and b_id_dong_moi, and
 * through static tables on Cthuvien.se. Checkbox state drives column editability in chon_cot, so
 * checkboxes must be set before chon_cot or gr_sua run.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDataSource;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_900 : fnhap
    {
        /// <summary>
        /// Loads one document: when b_id_ctu is "0" the id comes from the active gr_ctu row,
        /// otherwise b_id_ctu is used. It resets shared state, decides b_nhap_kh, binds table 0 of
        /// P_CTU_CT to gr_lke, and then sets formats, colours, totals and per-unit locks. Any
        /// exception is shown in full in a message box rather than thrown to the caller.
        /// </summary>
        private void CHUYEN_HANG(string b_id_ctu, string b_so_id)
        {
            Cthuvien.se.se_nsd d = Cthuvien.se.Fse_KTRA();
            Cthuvien.se.b_dt_sk = null;
            // Each load restarts the new-row id counter at 10001, as ctu_moi does.
            b_id_dong_moi = 10001;
            // Unit "520" skips HIEN_CHK and only enables and checks cod; every other unit
            // re-enables the full set of column checkboxes.
            if (d.ma_dvi != "520")
            {
                HIEN_CHK();
            }else
            {
                cod.Enabled = true;
                cod.Checked = true;
            }
            b_so_id_sdbs = "0";
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            // ngay_nh still holds the date from before this load, because the document's own date
            // is written into ngay_nh only near the end of the method.
            Int32 d_ngay_nh = chuyen.CNG_SO(ngay_nh.Text);
            // A date that converts below 20140915 forces b_nhap_kh to "K", whatever FQL_KTRA
            // returned.
            if(d_ngay_nh < 20140915) b_nhap_kh="K";
            if(lenh.FQL_HOI_Q("CPN","NBO","M") == "C")
            {
                b_nhap_kh="K";
            }
            try
            {
                gr_lke.Enabled = true;
                // A non-"0" argument, as passed by gr_ctu_KeyDown, bypasses ActiveRow, because the
                // grid has not yet moved its active row.
                if(b_id_ctu =="0")
                    b_so_id_ctu = ((gr_ctu.ActiveRow.Cells["so_id_ctu"].Value)).ToString().Trim();
                else
                    b_so_id_ctu = b_id_ctu;  
                // Table 0 holds the document rows and table 2 replaces se.dv_gt when it has rows;
                // row 0 of table 0 supplies every header value read below, so an empty table 0
                // throws and lands in the outer catch.
                DataSet c_ds = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable a = c_ds.Tables[0];
                
                // Clearing is wrapped in try with an empty catch, so any exception from clearing,
                // such as a shared table that is still null, is ignored.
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
                }
                catch
                {

                }
                DataTable dt_cod=c_ds.Tables[1].Copy();
                bang.P_DON(ref dt_cod,"so_cod");
                // chk_vat follows the first row's vat value: "0" unchecks it and anything else
                // checks it. Units "170", "171" and "640" then force it checked and locked.
                if(a.Rows[0]["vat"].ToString() == "0") chk_vat.Checked = false;
                else chk_vat.Checked = true ;
                if(d.ma_dvi == "170" || d.ma_dvi == "171" || d.ma_dvi=="640")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }
                if(c_ds.Tables[2].Rows.Count > 0) 
                    se.dv_gt = c_ds.Tables[2].Copy();
                
                {
                    string Ten_ctu = a.Rows[0]["ten_ctu"].ToString();
                    tui_so.Value =chuyen.OBJ_N(a.Rows[0]["tui_so"]);
                    if(lenh.FQL_KTRA("giao_nhan")=="C") 
                    {   
                        nguoi_nhan.SelectedValue = a.Rows[0]["ng_nhan"].ToString();
                    }
                    try
                    {
                        // If the ma_nt column is missing or unreadable, the previous currency text
                        // stays.
                        string ma_nt1 = a.Rows[0]["ma_nt"].ToString();
                        ma_nt.Text= ma_nt1;
                    }
                    catch
                    {

                    }
                    ma_nt.Enabled=false;
                    DataTable dt_bp;
                    
                    // The status comes from row 0 only: a non-"0" ma_tke gives "Treo", and only
                    // that status skips gr_sua further down.
                    if(a.Rows[0]["ma_tke"].ToString() != "0")
                    {
                        trang_thai.Text = "Treo";
                    }
                    else trang_thai.Text = "Hoàn thành";
                    try
                    {
                        knoi.SelectedValue =a.Rows[0]["knoi"].ToString();
                    }catch
                    {

                    }
                    try
                    {
                        gio_nh.Text =a.Rows[0]["gio_nh"].ToString();
                    }catch
                    {

                    }
                    // ma_nt and gio_nh have already been read, so they are dropped before binding.
                    bang.P_BO_COT(ref a,"ma_nt");
                    bang.P_BO_COT(ref a,"gio_nh");
                    // dt_bp is copied before ma_tke is removed from a, so the highlighting loop
                    // below can still see ma_tke per row.
                    dt_bp=a.Copy();
                    bang.P_BO_COT(ref a,"ma_tke");
                    lbl_nsd.Text="NSD "+chuyen.OBJ_S(a.Rows[0]["nsd"]);

                    // For USD the money columns get a pattern built from "###.###.###". Unit "231"
                    // appends ".##" and every other unit appends ".####".
                    if(ma_nt.Text == "USD"){
                        string fm="###.###.###";
                        if(d.ma_dvi=="231") fm+=".##";
                        else fm+=".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = fm;
                    }

                    if(b_kluong_kg=="1"){
                        gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Format = ".###";
                        gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Format = ".###";
                    }
                    // Every bound row starts with ch_ct "0" and a 1-based stt; for 3 rows stt is
                    // 1, 2 and 3.
                    for(int i=0;i<a.Rows.Count;i++)
                    {
                        a.Rows[i]["ch_ct"]="0";
                        a.Rows[i]["stt"]=(i+1);
                    }
                    bang.bang_ultra(ref ultraDataSource1,a);
                
                    gr_lke.DataSource = ultraDataSource1;
                    btnchon.Visible=false;
                    // This relies on grid row i matching dt_bp row i, which holds because both
                    // come from the same table in the same order. Each row with a non-"0" ma_tke
                    // is painted cyan.
                    for(int i=0;i<dt_bp.Rows.Count;i++)
                    {
                        if(dt_bp.Rows[i]["ma_tke"].ToString() != "0")
                        {
                            gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                        }
                    }

                    if(trang_thai.Text != "Treo")
                    {
                        gr_sua(gr_lke);
                    }

                    // A document with more than one row keeps ma_nt, tu_dvi and tinh_gui locked,
                    // while a single-row document lets them be edited.
                    if(a.Rows.Count > 1)
                    {
                        ngay_nh.Enabled = true ;
                        ma_bcuoc.Enabled = true ;
                        tui_so.Enabled = true ;
                        ma_nt.Enabled = false;
                        tu_dvi.Enabled = false ;
                        tinh_gui.Enabled = false ;
                    }
                    else
                    {
                        ngay_nh.Enabled = true ;
                        ma_bcuoc.Enabled = true ;
                        tui_so.Enabled = true ;
                        ma_nt.Enabled = true;
                        tu_dvi.Enabled = true ;
                        tinh_gui.Enabled = true ;

                    }
                    ten_ctu.Text = Ten_ctu;
                    // A tinh value of exactly two characters sets tn_qt to "QT"; any other length,
                    // empty included, gives "TN".
                    if(a.Rows[0]["tinh"].ToString().Length ==2)
                    {
                        tn_qt.Text = "QT";
                    }
                    else
                    {
                        tn_qt.Text = "TN";
                    }
                    ma_bcuoc.SelectedValue =a.Rows[0]["bang_cuoc"].ToString();
                    // tinh_gui is overwritten only when ma_dvi_htai is neither "0" nor blank;
                    // otherwise it keeps its current text.
                    if(a.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && a.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                    {
                        tinh_gui.Text = a.Rows[0]["ma_dvi_htai"].ToString();
                    }

                    // Totals are computed from the bound grid rows, so this call has to come after
                    // the DataSource assignment.
                    chung_tu_tong(gr_lke);
                    
                    string Ngay_htai = a.Rows[0]["ngay_ht"].ToString() as String;
                    
                    // ngay_ht is treated as at least 8 characters and reordered from the first
                    // four, the next two and the next two; for example "20140915" becomes
                    // "15092014". A shorter value throws and is reported by the catch.
                    ngay_nh.Text = Ngay_htai.Substring(6,2) + Ngay_htai.Substring(4,2) +  Ngay_htai.Substring(0,4);

                    Cthuvien.se.b_dt_dv=Cthuvien.dbsql.Fdt_LKE(new object[]{1},"BP_MA_TSC_XEM_CTIET");
                    CT_TREO();
                    // AN_HIEN_520 sets b_nhap_kh to "C", so for unit "520" the b_nhap_kh block
                    // below always runs.
                    if(d.ma_dvi=="520")
                    {
                        AN_HIEN_520();
                    }
                    if(d.ma_dvi=="740" || d.ma_dvi=="741")
                    {
                        AN_HIEN_740();
                    }
                    if(b_nhap_kh=="C")
                    {
                        // With b_nhap_kh "C", the document name is editable only when FQL_HOI_Q
                        // returns "C", and the ma_kh grid column is made non-editable either way.
                        if(lenh.FQL_HOI_Q("CPN","NBO","Q") == "C")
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
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
            }
        }




        /// <summary>
        /// Unless FQL_HOI_Q("CPN","NBO","Q") returns "C", this disables the seven fee-related
        /// columns and their three checkboxes. In every case it sets b_nhap_kh to "C", which the
        /// callers check immediately afterwards.
        /// </summary>
        private void AN_HIEN_520()
        {
            if(lenh.FQL_HOI_Q("CPN","NBO","Q") != "C")
            {
            gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr_lke.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            cuoc_chinh.Enabled = false ;
            dthu.Enabled = false ;
            cuoc_bs.Enabled = false ;
            }
            b_nhap_kh="C";                
        }


        /// <summary>
        /// Checks the bill_dtac, phong, dchi and cod checkboxes and disables the cuoc_chinh
        /// checkbox; it is applied to units "740" and "741".
        /// </summary>
        private void AN_HIEN_740()
        {
            bill_dtac.Checked =true;
            phong.Checked =true;
            dchi.Checked =true;
            cod.Checked = true ;
            cuoc_chinh.Enabled = false ;
        }

        /// <summary>
        /// Enables the column checkboxes without changing whether they are checked, so the column
        /// locks from chon_cot stay as they were.
        /// </summary>
        private void HIEN_CHK()
        {
            bill_dtac.Enabled =true;
            loai_bp.Enabled =true;
            ma_kh.Enabled =true;
            ten_kh.Enabled =true;
            phong.Enabled =true;
            tinh.Enabled =true;
            dchi.Enabled =true;
            kluong.Enabled =true;
            vung_sau.Enabled =true;
            cuoc_chinh.Enabled =true;
            cuoc_bs.Enabled =true;
            dthu.Enabled =true;
            cod.Enabled =true;
            so_kien.Enabled =true;
        }
        /// <summary>
        /// Up and Down keys load the document in the row the arrow is about to move to, working out
        /// that index before the grid moves. The index is clamped at both ends: with 5 rows and row
        /// 4 active, Down reloads row 4.
        /// </summary>
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int row_idx = gr_ctu.ActiveRow.Index;
                int row_last = gr_ctu.Rows.Count - 1;
                if(e.KeyCode == Keys.Down)
                {
                    if(row_idx < row_last) row_idx++;
                }
                else
                {
                    if(row_idx > 0) row_idx--;                    
                }
                b_so_id_ctu = ((gr_ctu.Rows[row_idx].Cells["so_id_ctu"].Value)).ToString().Trim();
                // Passing "0" as b_so_id tells P_CTU_CT to load the whole document.
                CHUYEN_HANG(b_so_id_ctu,"0");
            }
        }
        /// <summary>
        /// Deletes the whole current document only after a Yes answer. A b_so_id_ctu of "0", which
        /// ctu_moi sets for a new unsaved document, returns without calling the database.
        /// </summary>
        private void button6_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo)
                    == DialogResult.Yes)
            {
                try
                {
                    if(b_so_id_ctu =="0")return;
                    DataTable xoa_ctu = new DataTable();
                    object[] p_xoa_ctu = new object[1] { b_so_id_ctu };
                    try
                    {
                        // After CPN_CTU_XOA succeeds, the document list is refreshed with P_LKE
                        // and the item grid's source is emptied. A SqlException shows its message
                        // and any other exception shows a bare error text.
                        dbsql.P_GOIHAM(p_xoa_ctu, "CPN_CTU_XOA");
                        P_LKE();
                        ultraDataSource1.Rows.Clear();
                        MessageBox.Show("Xóa bản kê thành công");
                    }
                    catch (SqlException SQLexc)
                    {
                        MessageBox.Show("loi: " + SQLexc.Message);
                        return;
                    }
                    catch
                    {
                        MessageBox.Show("loi: " );
                        return;
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                }

            }
            else
            {
            }
        }

        /// <summary>
        /// Return moves focus forward from the date field; see NextControl.
        /// </summary>
        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
          NextControl(e);  
        }

        /// <summary>
        /// Picking a province in the list's drop-down shows its name beside the list, as the province lookup does.
        /// </summary>
        private void dr_tinh_RowSelected(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
        {
            // Guards against an event that arrives with no row, such as when the selection is
            // cleared.
            if (e.Row == null) return;
            ten_huyen.Text = e.Row.Cells["ten"].Text + "  ";
        }

        /// <summary>
        /// Picking a district in the list's drop-down shows its name beside the list.
        /// </summary>
        private void dr_huyen_RowSelected(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
        {
            if (e.Row == null) return;
            ten_huyen.Text = e.Row.Cells["ten"].Text + "  ";
        }

        private void gio_nh_KeyDown(object sender, KeyEventArgs e)
        {
            NextControl(e);
        }

        private void tn_qt_KeyDown(object sender, KeyEventArgs e)
        {
            NextControl(e);
        }

        private void trang_thai_KeyDown(object sender, KeyEventArgs e)
        {
            NextControl(e);
        }

        /// <summary>
        /// On Return it suppresses the key so the control does not act on it, then moves focus to
        /// the next tab stop, with nested controls included and wrapping at the end. Any exception
        /// during the focus change is ignored.
        /// </summary>
        private void NextControl(KeyEventArgs e)
        {
            try{
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            }catch{}
        }

        /// <summary>
        /// Leaving the date field validates it: when CNG_SO returns 30000101, it shows an error and
        /// puts focus back. Otherwise it reloads the document list and the lookup tables b_dt_dv
        /// and b_dt_dv_gt; the second table is keyed on the entered date as a number, with 2 as its
        /// second argument.
        /// </summary>
        private void ngay_nh_Leave(object sender, System.EventArgs e)
        {
            if(chuyen.CNG_SO(ngay_nh.Text.ToString()) == 30000101)
            {

                MessageBox.Show("loi:ngay khong hop le:loi");
                ngay_nh.Focus();
                return;
            }
            else
            {
                P_LKE();
                Cthuvien.se.b_dt_dv=Cthuvien.dbsql.Fdt_LKE(new object[]{1},"BP_MA_TSC_XEM_CTIET");
                Int32 n_ngay=chuyen.CNG_SO(ngay_nh.Text);
                Cthuvien.se.b_dt_dv_gt=Cthuvien.dbsql.Fdt_LKE(new object[]{n_ngay,2},"BP_MA_KGIA_LKE");

            }
        }

        /// <summary>
        /// The grid's built-in prompt is always turned off. When b_xoa_dong is "K", deletion is
        /// cancelled silently; otherwise the user is asked once for the whole batch, with the count
        /// in the message, and No cancels it.
        /// </summary>
        private void gr_lke_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Prevent the control from displaying its default confirmation dialog


            // DisplayPromptMsg must be set to false to prevent the 
            // control from displaying its own dialog
            e.DisplayPromptMsg = false;

            // Set Cancel to true if the deletion process
            // should be canceled
            if(b_xoa_dong=="K")
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
                System.Windows.Forms.DialogResult rsl = System.Windows.Forms.MessageBox.Show(
                "Bạn muốn bỏ "+ e.Rows.Length.ToString()+" bưu phẩm?",
                "Bỏ bưu phẩm",
                System.Windows.Forms.MessageBoxButtons.YesNo,
                System.Windows.Forms.MessageBoxIcon.Question);
                if (DialogResult.No == rsl)
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Rows can never be deleted from the document list grid, and no prompt is shown.
        /// </summary>
        private void gr_ctu_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            e.Cancel = true;
 
        }

        /// <summary>
        /// Resets the form for a new document: it restarts the row id counter at 10001, drops
        /// b_dt_sk, and sets both ids to "0" so that deletion becomes a no-op. It then turns the
        /// grid to input mode on so_hieu and re-applies the column locks from the current checkbox
        /// states.
        /// </summary>
        private void ctu_moi()
        {
            gr_lke.Enabled = true;
            
            b_id_dong_moi=10001;
            Cthuvien.se.b_dt_sk = null;
            gr_nhap(gr_lke,"so_hieu");
            
            b_so_id_ctu = "0";
            b_so_id_sdbs = "0";
            chk_ngay.Visible =false;
            chon_cot(dchi,gr_lke);
            chon_cot(cuoc_chinh,gr_lke);
            chon_cot(cuoc_bs,gr_lke);
            chon_cot(cod,gr_lke);
            chon_cot(dt_gui,gr_lke);
            Cthuvien.se.se_nsd c = Cthuvien.se.Fse_KTRA();
            // Only unit "380" has the phong checkbox applied to its column here.
            if(c.ma_dvi=="380")
            {
                chon_cot(phong,gr_lke);    
            }
            bill_dtac.Enabled =true;
            loai_bp.Enabled =true;
            ma_kh.Enabled =true;
            ten_kh.Enabled =true;
            phong.Enabled =true;
            tinh.Enabled =true;
            dchi.Enabled =true;
            kluong.Enabled =true;
            vung_sau.Enabled =true;
            cuoc_chinh.Enabled =true;
            cuoc_bs.Enabled =true;
            dthu.Enabled =true;
            // dthu and dt_gui are unchecked by these assignments while their checkboxes are
            // enabled.
            dthu.Checked =false;
            cod.Enabled =true;
            dt_gui.Checked =false;
            dt_gui.Enabled =true;
            dien_thoai.Enabled =true;
            so_kien.Enabled= true;
            ten.Enabled= true;

            
            // The unit rules run after the checkboxes are enabled, so AN_HIEN_520 and AN_HIEN_740
            // can disable or check them again. AN_HIEN_520 also makes the b_nhap_kh test below
            // succeed for unit "520".
            if(c.ma_dvi=="520")
            {
                AN_HIEN_520();
            }
            if(c.ma_dvi=="740" || c.ma_dvi=="741")
            {
                AN_HIEN_740();
            }
            // With b_nhap_kh "C", the document name is locked and the ma_kh checkbox is hidden and
            // unchecked. Otherwise an empty name is filled from the current time.
            if(b_nhap_kh=="C")
            {
                ten_ctu.ReadOnly = true;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                ma_kh.Visible= false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            }
            else
            {
                if(ten_ctu.Text.Trim() =="") 
				    ten_ctu.Text = System.DateTime.Now.ToString("MM/dd/HHMMss");
            }
            chon_cot(ten,gr_lke);

            gr_sua(gr_lke);
            CT_TREO();
            ngay_nh.Enabled = true ;
            ma_bcuoc.Enabled = true ;
            tui_so.Enabled = true ;
            ma_nt.Enabled = true;
            // The exchange-rate label and box are hidden only for "VND"; any other currency shows
            // them, with b_tg in the box.
            if(ma_nt.Text =="VND")
            {
                lbl_tg.Visible =false;
                ty_gia.Visible =false;
            }
            else
            {
                lbl_tg.Visible =true;
                ty_gia.Visible =true;
                ty_gia.Text =b_tg.ToString();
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
            }
            catch
            {

            }
        // An empty sending-province field defaults to the user's kvuc.
        if(tinh_gui.Text.Trim()=="")
        {
            tinh_gui.Text=c.kvuc;
        }
        }

        /// <summary>
        /// Ctrl+0 to Ctrl+8 each toggle one column checkbox. The CheckedChanged handlers below
        /// route each of them to chon_cot, so the shortcut also locks or unlocks the matching grid
        /// column.
        /// </summary>
        private void giao_dich_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                        
                    case Keys.D0 :
                        if(loai_bp.Checked) loai_bp.Checked =false;
                        else loai_bp.Checked = true;
                        break;
                    case Keys.D1:
                        if(ma_kh.Checked) ma_kh.Checked =false;
                        else ma_kh.Checked = true;
                        break;
                    case Keys.D2:
                        if(ten_kh.Checked) ten_kh.Checked =false;
                        else ten_kh.Checked = true;
                        break;
                    case Keys.D3:
                        if(dchi.Checked) dchi.Checked =false;
                        else dchi.Checked = true;
                        break;
                    case Keys.D4:
                        if(tinh.Checked) tinh.Checked =false;
                        else tinh.Checked = true;
                        break;
                    case Keys.D5:
                        if(vung_sau.Checked) vung_sau.Checked =false;
                        else vung_sau.Checked = true;
                        break;
                    case Keys.D6:
                        if(kluong.Checked) kluong.Checked =false;
                        else kluong.Checked = true;
                        break;
                    case Keys.D7:
                        if(cuoc_chinh.Checked) cuoc_chinh.Checked =false;
                        else cuoc_chinh.Checked = true;
                        break;
                    case Keys.D8:
                        if(cuoc_bs.Checked) cuoc_bs.Checked =false;
                        else cuoc_bs.Checked = true;
                        break;
                        
                }
            }
            // Any key other than Return resets b_so_hieu_enter to "0".
            if(e.KeyCode != Keys.Return) b_so_hieu_enter="0";
            if(e.KeyCode == Keys.Tab)
            {
            }
        }

        /// <summary>
        /// Maps a checkbox to the band-0 column with the same name, except that the "ten" checkbox
        /// controls the "ten_kh" column. Checked gives AllowEdit and unchecked gives Disabled. A
        /// checkbox whose name matches no column throws.
        /// </summary>
        private void chon_cot(UltraCheckEditor chk_col,UltraGrid gr)
        {
            if(chk_col.Checked == false)
            {
                if(chk_col.Name=="ten")
                {
                    gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                }else
                {
                    gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                }
            }
            else
            {
                if(chk_col.Name=="ten")
                {
                    gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                }else
                {
                    gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                }
            }
        }

        private void ma_kh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ma_kh,gr_lke);
        }



        /// <summary>
        /// Moves to the next editable cell: it scans columns after the active one, up to b_so_cot,
        /// and activates the first one set to AllowEdit. Setting i to b_so_cot ends the scan early.
        /// When none is found, or the active column is already at or past b_so_cot, xuong_dong
        /// moves on in gr_lke.
        /// </summary>
        private void chon_bp(UltraGrid gr)
        {
            int c_index = gr.ActiveCell.Column.Index;
            int found =0;
            if(c_index < b_so_cot){
                for(int i=c_index+1;i<b_so_cot;i++)
                {
                    if(gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit)
                    {
                        found =1;
                        gr.ActiveRow.Cells[i].Activate();
                        i=b_so_cot;
                    }
                }
                if(found==0) xuong_dong(gr_lke);
            }
            else xuong_dong(gr_lke);
        }

        private void ten_kh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ten_kh,gr_lke);
        }

        private void dchi_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(dchi,gr_lke);           
        }

        private void tinh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(tinh,gr_lke);           
        }

        private void vung_sau_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(vung_sau,gr_lke);        
        }

        private void kluong_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(kluong,gr_lke);          
        }

        private void cuoc_chinh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(cuoc_chinh,gr_lke);           
        }

        private void cuoc_bs_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(cuoc_bs,gr_lke);           
        }

        private void loai_bp_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(loai_bp,gr_lke);            
        }

        private void ma_bcuoc_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void ten_ctu_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            NextControl(e);
        }

        /// <summary>
        /// Sums the grid rows with chuyen_int and writes weight, main, extra and total charges into
        /// labels. The locals shadow same-named fields, hence the this. prefixes. The revenue total
        /// is formatted by CH_CSO with 1. With zero rows every total shows 0.
        /// </summary>
        void chung_tu_tong(UltraGrid gr)
        {
            int rows_count = gr.Rows.Count;
            int c_tong=0;
            int kl_tong=0;
            int cc_tong=0;
            int bs_tong=0;
            int p_phi=0;
            int vat_tong=0;
            int dthu_tong=0;

            for(int i=0;i<rows_count;i++)
            {
                kl_tong+=chuyen_int(gr.Rows[i].Cells["kluong"].Value.ToString());
                cc_tong+=chuyen_int(gr.Rows[i].Cells["cuoc_chinh"].Value.ToString());
                bs_tong+=chuyen_int(gr.Rows[i].Cells["cuoc_bs"].Value.ToString());
                c_tong+=chuyen_int(gr.Rows[i].Cells["tong_cuoc"].Value.ToString());
                p_phi+=chuyen_int(gr.Rows[i].Cells["p_phi"].Value.ToString());
                vat_tong+=chuyen_int(gr.Rows[i].Cells["vat"].Value.ToString());
                dthu_tong+=chuyen_int(gr.Rows[i].Cells["dthu"].Value.ToString());
            }
            this.kl_tong.Text = kl_tong.ToString();
            this.cc_tong.Text = cc_tong.ToString();      
            this.bs_tong.Text = bs_tong.ToString();      
            this.cuoc_tong.Text = c_tong.ToString();   
            tong_dthu.Text ="Tổng Doanh Thu:" + chuyen.CH_CSO(dthu_tong.ToString() ,1);
        }    

                

        /// <summary>
        /// Strips every digit from 0 to 9 out of the string and keeps all other characters in
        /// order; "AB12C3" becomes "ABC", and an all-digit string becomes empty.
        /// </summary>
        private string loc_so(string b_so)
        {
            for(int i=0;i<10;i++)
            {
                b_so =b_so.Replace(i.ToString(),"");
            }
            return b_so;
        }
        
    }
}
