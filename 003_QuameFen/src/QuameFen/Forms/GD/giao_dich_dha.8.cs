/*
 * Loads, creates and deletes consignment vouchers and controls which parcel columns can be edited,
 * with the voucher list grid gr_ctu feeding the parcel grid gr_lke. CHUYEN_HANG fetches a voucher
 * through P_CTU_CT, binds its rows to ultraDataSource1, fills the header controls, and locks or
 * unlocks fields by row count, office code and permission checks before chung_tu_tong totals the
 * grid. ctu_moi resets the same fields for a new voucher. Check editors make grid columns editable
 * through chon_cot, and Ctrl+digit keys toggle those editors. The fields b_so_id_ctu,
 * b_so_id_sdbs, b_nhap_kh and b_id_dong_moi carry state between these paths, and b_so_id_ctu of
 * "0" marks that no saved voucher is loaded.
 */
namespace QuameFen.Forms.GD
{
    #region Using Directives

    using System;
    
    
    using System.ComponentModel;
    using System.Data;
    using System.Data.OleDb;
    using Cthuvien;
    
    using Infragistics.Documents.Excel;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinDataSource;
    using Infragistics.Win.UltraWinDock;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinGrid.ExcelExport;



using System.Net.Http.Headers;

using System.Net.Http;
using System.Web;
    using System.Windows.Forms;
    #endregion //Using Directives

    public partial class giao_dich_dha : Cthuvien.fnhap
    {
        #region CHUYEN_HANG
        /// <summary>
        /// Loads one voucher into the screen. If b_id_ctu is "0", the id comes from the active row
        /// of gr_ctu; otherwise b_id_ctu is used as given. Any exception along the way shows its
        /// full text in a message box and leaves the form partly filled.
        /// </summary>
        private void CHUYEN_HANG(string b_id_ctu, string b_so_id)
        {
            Cthuvien.se.se_nsd a = Cthuvien.se.Fse_KTRA();
            Cthuvien.se.b_dt_sk = null;
            // Same starting value that ctu_moi sets, so new-row numbering starts over for every
            // voucher that is opened or created.
            b_id_dong_moi = 10001;
            // The office code in a.ma_dvi picks the checkbox setup: "520" skips HIEN_CHK and gets
            // only cod enabled and checked, while every other code enables the whole checkbox set.
            if (a.ma_dvi != "520") HIEN_CHK();
            else
            {
                cod.Enabled = true;
                cod.Checked = true;
            }
            b_so_id_sdbs = "0";
            // b_nhap_kh is "C" or "K". It starts from the nhap_kh setting, and either of the two
            // checks below forces it to "K".
            b_nhap_kh = Cthuvien.lenh.FQL_KTRA("nhap_kh");
            int b;
            b = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            // CNG_SO turns the entry date text into a number. Vouchers dated before the cutoff
            // value compared here never use the customer-entry mode.
            if (b < 20140915) b_nhap_kh = "K";
            if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C")
            {
                b_nhap_kh = "K";
            }
            try
            {
                // cho phep sua
                gr_lke.Enabled = true;
                // lay id
                if (b_id_ctu == "0")
                    b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;
                // lay du lieu ct - ct
                DataSet a_ds = P_CTU_CT(b_so_id_ctu, b_so_id);
                // Table 0 serves two roles. Rows[0] supplies the header values, and every row
                // becomes one parcel line in the grid.
                DataTable a_dt_ctu = a_ds.Tables[0];

                // Both shared tables are emptied before this voucher's data arrives. The empty
                // catch ignores failures, such as a table that has not been created yet, so
                // loading can go on.
                try
                {
                    Cthuvien.se.ket_qua.Rows.Clear();
                }
                catch { };
                try
                {
                    Cthuvien.se.dv_gt.Rows.Clear();
                }
                catch { };
                DataTable dt_ba = a_ds.Tables[1].Copy();
                Cthuvien.bang.P_DON(ref dt_ba, "so_cod");
                // The VAT box follows the first row only: a vat value of "0" clears it, and any
                // other value checks it.
                if( a_dt_ctu.Rows[0]["vat"].ToString()=="0") chk_vat.Checked = false; else chk_vat.Checked = true;
                // For offices 170, 171 and 640, VAT is always checked and the user cannot change
                // it, whatever the voucher holds.
                if (a.ma_dvi == "170"|| a.ma_dvi == "171"||a.ma_dvi=="640")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }
                // dv_gt is replaced only when table 2 has rows; otherwise it stays as the emptied
                // table from above.
                if (a_ds.Tables[2].Rows.Count > 0) Cthuvien.se.dv_gt = a_ds.Tables[2].Copy();

                // xu y phan chung tu
                // phan chung tu
                String b_ten_ctu = a_dt_ctu.Rows[0]["ten_ctu"].ToString();
                tui_so.Value = Cthuvien.chuyen.OBJ_N(a_dt_ctu.Rows[0]["tui_so"]);
                if (Cthuvien.lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    nguoi_nhan.SelectedValue = a_dt_ctu.Rows[0]["ng_nhan"].ToString();
                }
                try
                {
                    string nt = a_dt_ctu.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = nt;
                }
                catch { }
                // The currency is read from the voucher and then locked. It is unlocked again
                // further down only when the voucher has exactly one row.
                ma_nt.Enabled = false;
                // phan treo  
                if (a_dt_ctu.Rows[0]["ma_tke"].ToString() != "0")
                {
                    trang_thai.Text = "Treo";
                }
                else trang_thai.Text = "Hoàn thành";
                try
                {
                    knoi.SelectedValue = a_dt_ctu.Rows[0]["knoi"].ToString();
                }
                catch { }
                try
                {
                    gio_nh.Text = a_dt_ctu.Rows[0]["gio_nh"].ToString();
                }
                catch { }

                // ma_nt and gio_nh have already been copied into their controls, so those columns
                // can be dropped before the table is bound to the grid.
                Cthuvien.bang.P_BO_COT(ref a_dt_ctu, "ma_nt");
                Cthuvien.bang.P_BO_COT(ref a_dt_ctu, "gio_nh");
                // The copy is taken before ma_tke is dropped, so the row colouring below can still
                // read ma_tke for each row.
                DataTable b_dt_bp = a_dt_ctu.Copy();
                Cthuvien.bang.P_BO_COT(ref a_dt_ctu, "ma_tke");
                lbl_nsd.Text = "NSD " + Cthuvien.chuyen.OBJ_S(a_dt_ctu.Rows[0]["nsd"]);
                if (ma_nt.Text == "USD")
                {
                    // USD amounts keep their decimals: two for office 231 and four for every other
                    // office. For example, 1234.5 shows with two decimal places for 231.
                    String a_format = "###.###.###";
                    if (a.ma_dvi == "231") a_format += ".##";
                    else a_format += ".####";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = a_format;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = a_format;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = a_format;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = a_format;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = a_format;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = a_format;
                }
                // When b_kluong_kg is "1", the weight columns show three decimals.
                if (b_kluong_kg == "1")
                {
                    String b_format = ".###";
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Format = b_format;
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Format = b_format; 
                }
                // phan tao stt
                for (int i = 0; i < a_dt_ctu.Rows.Count; i++)
                {
                    a_dt_ctu.Rows[i]["ch_ct"] = "0";
                    a_dt_ctu.Rows[i]["stt"] = i + 1;
                }
                // xu ly phan bang tren luoi
                // phan ban ke
                Cthuvien.bang.bang_ultra(ref ultraDataSource1, a_dt_ctu);
                gr_lke.DataSource = ultraDataSource1;
          
                btnchon.Visible = false;
                // The grid index i is taken to match table row i, so every parcel whose ma_tke is
                // not "0" is painted cyan.
                for (int i = 0; i < b_dt_bp.Rows.Count; i++)
                {
                    if (b_dt_bp.Rows[i]["ma_tke"].ToString() != "0")
                    {
                        gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = System.Drawing.Color.Cyan;
                    }
                }
               
                // chia theo tt
                if (trang_thai.Text != "Treo")
                {
                    gr_sua(gr_lke);                   
                }
                // chia theo bk
                if (a_dt_ctu.Rows.Count > 1)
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
                // A two-character province code marks the voucher "QT"; any other length marks it
                // "TN".
                if( a_dt_ctu.Rows[0]["tinh"].ToString().Length==2)
                {
                    tn_qt.Text = "QT";
                }
                else
                {
                    tn_qt.Text = "TN";
                }

                ma_bcuoc.SelectedValue = a_dt_ctu.Rows[0]["bang_cuoc"].ToString();
                // The sending province is overwritten only when ma_dvi_htai is neither "0" nor
                // blank.
                if(a_dt_ctu.Rows[0]["ma_dvi_htai"].ToString().Trim()!="0" && a_dt_ctu.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                {
                    tinh_gui.Text = a_dt_ctu.Rows[0]["ma_dvi_htai"].ToString();
                }
                chung_tu_tong(gr_lke);
                String a_ngay = a_dt_ctu.Rows[0]["ngay_ht"].ToString();
                // ngay_ht is read as yyyyMMdd and rebuilt as ddMMyyyy for the date box. For
                // example, "20150301" becomes "01032015".
                ngay_nh.Text = a_ngay.Substring(6, 2) + a_ngay.Substring(4, 2) + a_ngay.Substring(0, 4);              
                Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                CT_TREO();
                // AN_HIEN_520 runs before the b_nhap_kh check because it sets b_nhap_kh to "C".
                // Office 520 therefore always reaches the ma_kh lock below.
                if (a.ma_dvi == "520")
                {
                    AN_HIEN_520();
                }
                if (a.ma_dvi == "740" || a.ma_dvi=="741")
                {
                    AN_HIEN_740();
                }
                // In customer-entry mode the customer code column becomes read-only. The voucher
                // name can be edited only when the "Q" permission check returns "C".
                if (b_nhap_kh == "C")
                {
                    if(Cthuvien.lenh.FQL_HOI_Q("CPN","NBO","Q")=="C")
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
        /// Locks the charge columns and their checkboxes for office 520 unless the "Q" permission
        /// check returns "C". In either case it switches the screen into customer-entry mode.
        /// </summary>
        private void AN_HIEN_520()
        {
            
            if (Cthuvien.lenh.FQL_HOI_Q("CPN","NBO","Q")!="C")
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
        /// Checks the partner bill, room, address and COD checkboxes for offices 740 and 741, and
        /// stops the user from changing the main-charge checkbox.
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
        /// Enables the column checkboxes so the user can choose which grid columns are editable.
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
        /// Up and Down move to the next or previous voucher in gr_ctu and load it at once. The
        /// index stays between 0 and the last row, so Down on the last row reloads that same
        /// voucher.
        /// </summary>
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {


            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                // xu ly khi nhan phim dau len , duoi
                int b_skew = gr_ctu.ActiveRow.Index;
                int b_row_c = gr_ctu.Rows.Count - 1;
                if (e.KeyCode == Keys.Down)
                {
                    if (b_skew < b_row_c) b_skew++;
                }
                else
                {
                    if (b_skew > 0) b_skew--;
                }

                b_so_id_ctu = gr_ctu.Rows[b_skew].Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu, "0");
            }

        }
        #endregion
        #region button 6 - Click
        /// <summary>
        /// Deletes the whole loaded voucher after a Yes/No confirmation, then refreshes the voucher
        /// list and empties the parcel grid.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    // A b_so_id_ctu of "0" means no saved voucher is loaded, such as right after
                    // ctu_moi, so there is nothing to delete.
                    if (b_so_id_ctu == "0") return;
                    DataTable dt_xuly = new DataTable();
                    object[] _param = new object[] { b_so_id_ctu };
                    try
                    {
                        // The list is refreshed and the grid cleared only after CPN_CTU_XOA
                        // returns. A SQL error shows its message and leaves the screen as it was.
                        Cthuvien.dbsql.P_GOIHAM(_param, "CPN_CTU_XOA");                       
                        P_LKE();
                        ultraDataSource1.Rows.Clear();
                        MessageBox.Show("Xóa bản kê thành công"); // xoa thanh cong'
                    }
                            catch (System.Data.SqlClient.SqlException ex)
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
            else { }
        }
        #endregion

        #region ngay_nh - KeyDown
        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            NextControl(e);
        }
        /// <summary>
        /// Picking a province in the list's drop-down shows its name beside the list, as the province lookup does.
        /// </summary>
        private void dr_tinh_RowSelected(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
        {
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

        /// <summary>
        /// Enter works like Tab. SuppressKeyPress keeps the key from reaching the current control,
        /// and SelectNextControl moves forward through tab stops, including nested controls, and
        /// wraps around at the end.
        /// </summary>
        private void NextControl(KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.SuppressKeyPress = true;
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                }
            }
            catch { };
        }
        #endregion
        #region ngay_nh - Leave
        /// <summary>
        /// When the entry date is left, CNG_SO returning 30000101 is treated as an invalid date,
        /// and focus goes back to the box. Any other value reloads the voucher list and the two
        /// lookup tables.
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
                int b = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
                // The lookup is filtered by the entry date in CNG_SO's numeric form, together with
                // the fixed value 2.
                Cthuvien.se.b_dt_dv_gt =Cthuvien.dbsql.Fdt_LKE(new object[] { b,2}, "BP_MA_KGIA_LKE");
            }
        }
        #endregion
        #region gr_lke - BeforeRowsDeleted
        /// <summary>
        /// Replaces the grid's own delete prompt. A b_xoa_dong of "K" blocks every deletion;
        /// otherwise the user confirms with a message that shows how many parcels are selected.
        /// </summary>
        private void gr_lke_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            if (b_xoa_dong == "K")
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Bạn muốn bỏ " + e.Rows.Length + " bưu phẩm?", "Bỏ bưu phẩm", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                if (System.Windows.Forms.DialogResult.No == result)
                    e.Cancel = true;
            }

        }
        #endregion
        #region gr_ctu - BeforeRowsDeleted
        /// <summary>
        /// Rows can never be deleted from the voucher list grid; vouchers are removed only through
        /// button6_Click.
        /// </summary>
        private void gr_ctu_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            e.Cancel = true;
        }
        #endregion
        #region FORM
        #region ctu_moi
        /// <summary>
        /// Resets the screen for a new, unsaved voucher. The ids go back to "0", new-row numbering
        /// restarts at 10001, and column editability is taken from the current checkboxes.
        /// </summary>
        private void ctu_moi()
        {
            gr_lke.Enabled = true;
            b_id_dong_moi = 10001;
            Cthuvien.se.b_dt_sk = null;
            // gr_nhap is given "so_hieu" before chon_cot runs, and the column activations below
            // are applied on top of it.
            gr_nhap(gr_lke, "so_hieu");
            b_so_id_ctu = "0";
            b_so_id_sdbs = "0";
            chk_ngay.Visible = false;
            chon_cot(dchi, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(cod, gr_lke);
            chon_cot(ten,gr_lke);
            // CHỽ HIỂN THỊ CHO BƯU CỤC ĐÀ NẴNG

            Cthuvien.se.se_nsd a = Cthuvien.se.Fse_KTRA();
            // Only office 380 also lets the room checkbox control its grid column.
            if(a.ma_dvi=="380")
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
            // The revenue checkbox always starts unchecked for a new voucher.
            dthu.Checked = false;
            cod.Enabled = true;
            dien_thoai.Enabled = true;
            so_kien.Enabled = true;
            ten.Enabled = true;
            if (a.ma_dvi == "520")
            {
                AN_HIEN_520();
            }
            if (a.ma_dvi == "740" || a.ma_dvi == "741")
            {
                AN_HIEN_740();
            }
            // In customer-entry mode, the voucher name is locked, the ma_kh checkbox is hidden and
            // cleared, and the customer code column cannot be edited. Otherwise a blank voucher
            // name is filled from the current time as month/day/hhmmss.
            if (b_nhap_kh == "C")
            {
                ten_ctu.ReadOnly =true;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                

            }
            else
            {
                if (ten_ctu.Text.Trim() == "") ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHmmss");
            }
            gr_sua(gr_lke);
            CT_TREO();
            ngay_nh.Enabled = true;
            ma_bcuoc.Enabled = true;
            tui_so.Enabled = true;
            ma_nt.Enabled = true;
            // The exchange-rate box is hidden for VND. For any other currency it is shown and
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
                Cthuvien.se.ket_qua.Rows.Clear();
            }
            catch
            { }
            try
            {
                Cthuvien.se.dv_gt.Rows.Clear();
            }
            catch { }
            // A blank sending province defaults to the user's area code in a.kvuc.
            if (tinh_gui.Text.Trim() == "")
                tinh_gui.Text = a.kvuc;
        }
        #endregion
        #region giao_dich - KeyDown
        /// <summary>
        /// Ctrl+0 through Ctrl+8 each flip one column checkbox, from parcel type up to extra
        /// charge.
        /// </summary>
        private void giao_dich_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.D0:
                        if (loai_bp.Checked)
                            loai_bp.Checked = false;
                        else
                            loai_bp.Checked = true;
                        break;
                    case Keys.D1:
                        if (ma_kh.Checked)
                            ma_kh.Checked = false;
                        else
                            ma_kh.Checked = true;
                        break;
                    case Keys.D2:
                        if (ten_kh.Checked)
                            ten_kh.Checked = false;
                        else
                            ten_kh.Checked = true;
                        break;
                    case Keys.D3:
                        if (dchi.Checked)
                            dchi.Checked = false;
                        else
                            dchi.Checked = true;
                        break;
                    case Keys.D4:
                        if (tinh.Checked)
                            tinh.Checked = false;
                        else
                            tinh.Checked = true;
                        break;
                    case Keys.D5:
                        if (vung_sau.Checked)
                            vung_sau.Checked = false;
                        else
                            vung_sau.Checked = true;
                        break;
                    case Keys.D6:
                        if (kluong.Checked)
                            kluong.Checked = false;
                        else
                            kluong.Checked = true;
                        break;
                    case Keys.D7:
                        if (cuoc_chinh.Checked)
                            cuoc_chinh.Checked = false;
                        else
                            cuoc_chinh.Checked = true;
                        break;
                    case Keys.D8:
                        if (cuoc_bs.Checked)
                            cuoc_bs.Checked = false;
                        else
                            cuoc_bs.Checked = true;
                        break;
                }
            }
            // Any key other than Return resets b_so_hieu_enter to "0".
            if (e.KeyCode != Keys.Return) b_so_hieu_enter = "0";
            if (e.KeyCode == Keys.Tab)
            {

            }
        }
        #endregion
        #region chon_cot

        /// <summary>
        /// The checkbox's Name must match a grid column key; only "ten" is mapped to "ten_kh". A
        /// name that matches no column throws from the Columns indexer. A checked box sets the
        /// column to AllowEdit, and an unchecked one sets it to Disabled.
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
        /// Moves the active cell to the next editable column to its right, searching up to
        /// b_so_cot. For example, if the active column is 3, column 4 is disabled and column 5 is
        /// editable, cell 5 is activated. If no editable column is found, or the active column is
        /// already at or past b_so_cot, xuong_dong is called.
        /// </summary>
        private void chon_bp(UltraGrid gr)
        {
            int k = gr.ActiveCell.Column.Index;
            int k1 = 0;
            if (k < b_so_cot)
            {
                for (int i = k + 1; i < b_so_cot; i++)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                    {
                        k1 = 1;
                        gr.ActiveRow.Cells[i].Activate();
                        // Setting i to b_so_cot ends the loop after the first match.
                        i = b_so_cot;
                    }
                }
                if (k1 == 0) xuong_dong(gr_lke);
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

        #endregion
      
        private void loai_bp_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(loai_bp, gr_lke);
        }
    
        #region ma_bcuoc_KeyDown
        private void ma_bcuoc_KeyDown(object sender, KeyEventArgs e)
        {
        }
        #endregion      
        #region ten_ctu - KeyDown
        private void ten_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            NextControl(e);
        }
        #endregion      
        #region chung_tu_tong (UltraGrid gr)
        /// <summary>
        /// Adds up each grid row's weight and charge cells through chuyen_int and shows the totals
        /// in the labels. For example, weights of 1200 and 800 show "2000". The sums are int, and
        /// an empty grid shows zeros.
        /// </summary>
        private void chung_tu_tong(UltraGrid gr)
        {
            
            int k = gr.Rows.Count;
            int cc_tongs = 0;
            int cuoc_tongs = 0;
            int bs_tongs = 0;
            int klg_tongs = 0;
            int phu_tongs= 0;
            int vat_tongs = 0;
            int tong_dthus = 0;
            for (int i = 0; i < k; i++)
            {
                klg_tongs += chuyen_int((gr.Rows[i].Cells["kluong"].Value).ToString());
                cc_tongs += chuyen_int(gr.Rows[i].Cells["cuoc_chinh"].Value.ToString());
                bs_tongs += chuyen_int(gr.Rows[i].Cells["cuoc_bs"].Value.ToString());
                cuoc_tongs += chuyen_int(gr.Rows[i].Cells["tong_cuoc"].Value.ToString());
                phu_tongs += chuyen_int(gr.Rows[i].Cells["p_phi"].Value.ToString());
                vat_tongs += chuyen_int(gr.Rows[i].Cells["vat"].Value.ToString());
                tong_dthus += chuyen_int(gr.Rows[i].Cells["dthu"].Value.ToString());
            }

            kl_tong.Text = klg_tongs.ToString();
            cc_tong.Text = cc_tongs.ToString();
            bs_tong.Text = bs_tongs.ToString();
            cuoc_tong.Text = cuoc_tongs.ToString();
            // The revenue total is formatted through CH_CSO before it is shown.
            tong_dthu.Text = "Tổng Doanh Thu:" + Cthuvien.chuyen.CH_CSO(tong_dthus.ToString(),1);
        }
        #endregion
        /// <summary>
        /// Removes every digit from 0 to 9 and returns what is left. For example, "AB12C3" becomes
        /// "ABC", and an input made only of digits becomes an empty string.
        /// </summary>
        private string loc_so(string b_so)
        {
            
            for (int i = 0; i <= 9; i++)
            {
                b_so = b_so.Replace(i.ToString(), "");
            }
            
            return b_so;
        }
        #endregion
    }
}
