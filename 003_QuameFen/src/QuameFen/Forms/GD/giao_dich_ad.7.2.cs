/*
 * Loads a saved document and its item rows from the database into the item grid gr_lke. It also
 * resets the form for a new document and keeps grid column editability in step with the per-column
 * check editors. CHUYEN_HANG is the main load path: the document grid gr_ctu drives it, directly
 * or through the arrow keys. It fills header controls from the first returned row, binds the rows
 * through ultraDataSource1, then applies unit-code and permission rules that lock fields. Shared
 * fields such as b_so_id_ctu, b_so_id_sdbs, b_nhap_kh and b_id_dong_moi carry the current document
 * and its edit mode, and "0" in the id fields means no saved document is selected.
 */
using Cthuvien;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;


namespace QuameFen.Forms.GD
{
    /// <summary>
    /// Fm con nhập chứng từ thư thường
    /// </summary>

    public partial class giao_dich_ad : Cthuvien.fnhap
    {
        /// <summary>
        /// hàm load dữ liệu bưu phẩm gán cho grid bưu phẩm
        /// </summary>
        /// <param name="b_id_ctu">id chứng từ grid click</param>
        private void CHUYEN_HANG(string b_id_ctu, string b_so_id)
        {
            // The user's unit code read here selects the branches below (520, 740/741,
            // 170/171/640, 231); session tables tied to the previous document are dropped first.
            se.se_nsd b_nsd = se.Fse_KTRA();
            se.b_dt_sk = null;
            // Restarts the counter for new rows at 10001, the same value ctu_moi uses.
            b_id_dong_moi = 10001;
            //09/09/2011
            if (b_nsd.ma_dvi != "520")
            {
                // Units other than 520 get every column check editor enabled; unit 520 only has
                // the COD editor enabled and ticked.
                HIEN_CHK();
            } //End If
            else
            {
                cod.Enabled = true;
                cod.Checked = true;
            }
            // No supplementary document is active after a fresh load.
            b_so_id_sdbs = "0";

            // b_nhap_kh decides whether customer data is locked on this form; it starts from the
            // nhap_kh permission and either rule below forces it to "K".
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh"); ;
            // The CNG_SO result is compared as a yyyymmdd number, so an entry date before 20140915
            // turns the customer lock off.
            int ngay = chuyen.CNG_SO(ngay_nh.Text);
            if (ngay < 20140915) //Trường hợp nhập CTU cũ, ko sửa BPG, lỗi bài G-POST
            {
                b_nhap_kh = "K";
            }
            // The CPN/NBO/M permission answering "C" also turns the lock off.
            if (lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C")
            {
                b_nhap_kh = "K";
            }

            // Any failure during the load, including an empty first table where Rows[0] is read,
            // is caught at the end and shown as the exception text in a message box.
            try
            {
            gr_lke.Enabled = true;
            // "0" means the caller passed no id, so the id is read from the active row of the
            // document grid; gr_ctu must then have an active row.
            if (b_id_ctu == "0")

                    b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();//ngay
                else
                    b_so_id_ctu = b_id_ctu;
                DataSet ds;
                // The returned set is read by position: table 0 holds the header and item rows,
                // table 1 the display table, table 2 the values copied into se.dv_gt.
                ds = P_CTU_CT(b_so_id_ctu, b_so_id);

                DataTable dt = ds.Tables[0];
                try
                {
                    // Clearing is wrapped so that a session table that cannot be cleared does not
                    // stop the load; any exception here is ignored.
                    se.ket_qua.Rows.Clear(); //09/09/2011
                }
                catch
                {
                }
                try
                {
                    se.dv_gt.Rows.Clear();  //09/09/2011
                }
                catch
                {
                }
                //Tao DataSet bang KET QUA
                DataTable banghienthi = ds.Tables[1].Copy();
                bang.P_DON(ref banghienthi, "so_cod");
                //Tao DataSet bang KET QUA                
                if (dt.Rows[0]["vat"].ToString() == "0") chk_vat.Checked = false;
                else
                    chk_vat.Checked = true;
                // For units 170, 171 and 640 VAT is ticked and cannot be unticked, whatever the
                // stored flag says.
                if (b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "171" || b_nsd.ma_dvi == "640")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }
                // se.dv_gt is replaced only when table 2 has rows; otherwise it stays as cleared
                // above.
                if (ds.Tables[2].Rows.Count > 0) se.dv_gt = ds.Tables[2].Copy();

                string bc = dt.Rows[0]["ten_ctu"].ToString();
                tui_so.Value = chuyen.OBJ_N(dt.Rows[0]["tui_so"]);
                // The receiver box is set only when the giao_nhan permission is "C".
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    nguoi_nhan.SelectedValue = dt.Rows[0]["ng_nhan"].ToString();
                }
                try
                {
                    string nt = dt.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = nt;
                }
                catch
                {
                }
                // Currency is locked here and unlocked further down only for a document with a
                // single item.
                ma_nt.Enabled = false;
                // A non-"0" ma_tke on the first row marks the whole document "Treo"; otherwise it
                // shows as complete.
                if (dt.Rows[0]["ma_tke"].ToString() != "0")
                {
                    trang_thai.Text = "Treo";
                }
                else
                    trang_thai.Text = "Hoàn thành";
                try
                {
                    knoi.SelectedValue = dt.Rows[0]["knoi"].ToString();
                }
                catch
                {
                }
                try
                {
                    gio_nh.Text = dt.Rows[0]["gio_nh"].ToString();
                }
                catch
                {
                }
                // Header-only columns are removed before binding; dt2 is copied before ma_tke is
                // removed so the row colouring below can still read it.
                bang.P_BO_COT(ref dt, "ma_nt");
                bang.P_BO_COT(ref dt, "gio_nh");
                DataTable dt2 = dt.Copy();
                bang.P_BO_COT(ref dt, "ma_tke");
                lbl_nsd.Text = "NSD " + chuyen.OBJ_S(dt.Rows[0]["nsd"]);
                if (ma_nt.Text == "USD")
                {
                    // For USD the amount columns show decimals: unit 231 gets two places
                    // ("###.###.###.##"), every other unit gets four.
                    string format = "###.###.###";                 
                    if(b_nsd.ma_dvi=="231") format += ".##";
                    else format += ".####";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = format;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = format;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = format;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = format;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = format;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = format;
                }
                // When b_kluong_kg is "1", both weight columns show three decimals.
                if (b_kluong_kg == "1")
                {
                    string format = ".###";
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Format = format;
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Format = format;
                }
                // Each row gets ch_ct "0" and a 1-based sequence number, so three rows are
                // numbered 1, 2, 3 in table order.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["ch_ct"] = "0";
                    dt.Rows[i]["stt"] = i + 1;
                }
                bang.bang_ultra(ref ultraDataSource1, dt);

                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = false;

                //Tô màu dòng treo
                for (int g = 0; g < dt2.Rows.Count; g++)
                {
                    // dt2 rows and grid rows are matched by index, so this relies on the grid
                    // keeping the table's order; each row with a non-"0" ma_tke is coloured cyan.
                    if (dt2.Rows[g]["ma_tke"].ToString() != "0")
                    {
                        gr_lke.DisplayLayout.Rows[g].CellAppearance.BackColor = Color.Cyan;
                    }
                }

                // Grid rows are made editable only when the document is not "Treo".
                if (trang_thai.Text != "Treo")
                {
                    gr_sua(gr_lke);//Sửa được hàng
                }
                // With more than one item, currency and sending unit stay locked; a one-item
                // document lets both change.
                if (dt.Rows.Count > 1)  //08/08/2011
                {
                    ngay_nh.Enabled = true;
                    ma_bcuoc.Enabled = true;
                    tui_so.Enabled = true;
                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false;
                    tinh_gui.Enabled = true;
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
                //Gui du lieu ra man hinh
                ten_ctu.Text = bc;
                // A two-character province code is labelled "QT"; any other length is labelled
                // "TN".
                if (dt.Rows[0]["tinh"].ToString().Length == 2)
                {
                    tn_qt.Text = "QT";
                }
                else
                {
                    tn_qt.Text = "TN";
                }
                ma_bcuoc.SelectedValue = dt.Rows[0]["bang_cuoc"].ToString();
                // The current unit replaces tinh_gui only when it is neither "0" nor blank.
                if (dt.Rows[0]["ma_dvi_htai"].ToString().Trim()!="0" && dt.Rows[0]["ma_dvi_htai"].ToString().Trim()!="")
                {
                    tinh_gui.Text = dt.Rows[0]["ma_dvi_htai"].ToString();
                }
                
                // Totals are read from the bound grid rows, so this call must follow the binding
                // above.
                chung_tu_tong(gr_lke);
                string ngay_ht = dt.Rows[0]["ngay_ht"].ToString();
                // ngay_ht is read as yyyyMMdd and rearranged to ddMMyyyy for the date box, e.g.
                // "20140915" becomes "15" + "09" + "2014" = "15092014"; a value shorter than eight
                // characters throws and lands in the outer catch.
                ngay_nh.Text = ngay_ht.Substring(6, 2) + ngay_ht.Substring(4, 2) + ngay_ht.Substring(0, 4);
                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");

                CT_TREO();
                //Không cho sửa bảng kê có nội dung chi phí 09/09/2011
                if (b_nsd.ma_dvi == "520")
                {
                    // AN_HIEN_520 sets b_nhap_kh to "C", so for unit 520 the customer lock below
                    // always applies, whatever was decided at the start.
                    AN_HIEN_520();
                }
                if (b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741")
                { AN_HIEN_740(); }
                // With the customer lock on, the ma_kh column becomes read-only, and the document
                // name stays editable only with the CPN/NBO/Q permission.
                if (b_nhap_kh == "C")
                {

                    //18-9-2014 (Bỏ-tk) cho phép sửa thông tin bên nhận khi không nhập chi phí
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
            catch (Exception aa)
            {
                MessageBox.Show(aa.ToString());
            }
        }

        /// <summary>
        /// Locks the charge columns and their check editors unless the CPN/NBO/Q permission is "C",
        /// and in every case turns the customer lock on; callers test b_nhap_kh after calling this.
        /// </summary>
        private void AN_HIEN_520()
        {
            if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Activation.Disabled; //09/09/2011
                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled; //09/09/2011
                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.Disabled; //09/09/2011
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].CellActivation = Activation.Disabled; //09/09/2011
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled; //09/09/2011
                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled; //09/09/2011
                gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].CellActivation = Activation.Disabled; //09/09/2011
                cuoc_chinh.Enabled = false;
                dthu.Enabled = false;
                cuoc_bs.Enabled = false;

            }
            b_nhap_kh = "C";
        }

        /// <summary>
        /// For units 740 and 741, ticks four column check editors and disables the main-charge
        /// editor; where a CheckedChanged handler calls chon_cot, as for dchi, the ticked column
        /// becomes editable.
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
        /// Enables the check editors that let the user choose which grid columns are editable.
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
        /// Up and Down load the document on the neighbouring row, clamped to the grid; with five
        /// rows and index 4 active, Down stays on index 4 and reloads it.
        /// </summary>
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int b_row = gr_ctu.ActiveRow.Index;
                int b_soluong = gr_ctu.Rows.Count - 1;
                if (e.KeyCode == Keys.Down)
                {
                    if (b_row < b_soluong) b_row += 1;
                }
                else
                {
                    if (b_row > 0) b_row -= 1;
                }
                // The id comes from the computed row, not ActiveRow, and CHUYEN_HANG gets that id
                // explicitly so it does not fall back to the active row.
                b_so_id_ctu = gr_ctu.Rows[b_row].Cells["so_id_ctu"].Value.ToString().Trim(); 
                CHUYEN_HANG(b_so_id_ctu,"0");
            }
        }

        /// <summary>
        /// Huy bản kê hiện tại đang chọn
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ"
                , MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    // A document that was never saved ("0") is not sent for deletion.
                    if (b_so_id_ctu == "0") return;
                    DataTable dt = new DataTable();
                    object[] b_tk = { b_so_id_ctu };
                    try
                    {
                        // Deletes the document by id through CPN_CTU_XOA, then refreshes the
                        // document list and empties the item grid; a SQL error shows its message
                        // and leaves the grid as it was.
                        dbsql.P_GOIHAM(b_tk, "CPN_CTU_XOA");
                        P_LKE();
                        ultraDataSource1.Rows.Clear();
                        MessageBox.Show("Xóa bản kê thành công");
                    }
                    catch (SqlException ss)
                    {
                        MessageBox.Show("loi: " + ss.Message);
                        return;
                    }
                    catch
                    {
                        MessageBox.Show("loi: ");
                        return;
                    }
                }
                catch (Exception ax)
                {
                    MessageBox.Show(ax.Message);
                }
            }
            else
            { }
        }

        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Kiểm tra ngày nhập
        /// </summary>
        private void ngay_nh_Leave(object sender, EventArgs e)
        {
            // A CNG_SO result of 30000101 is treated as an invalid date, and focus returns to the
            // box so the user must correct it.
            if (chuyen.CNG_SO(ngay_nh.Text.ToString()) == 30000101)
            {
                MessageBox.Show("loi:ngay khong hop le:loi");
                ngay_nh.Focus();
            }
            else
            {
                // A valid date reloads the document list and the lookup tables; BP_MA_KGIA_LKE
                // receives the date as the CNG_SO number together with 2.
                P_LKE();
                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                int ngay = chuyen.CNG_SO(ngay_nh.Text);
                se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { ngay,2}, "BP_MA_KGIA_LKE");
            }
        }

        private void gr_lke_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // The grid's own prompt is suppressed and replaced by one that states how many items
            // will be removed; b_xoa_dong "K" blocks deletion without a prompt.
            e.DisplayPromptMsg = false;
            if (b_xoa_dong == "K")
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
                DialogResult ketqua = MessageBox.Show("Bạn muốn bỏ " + e.Rows.Length.ToString() + " bưu phẩm?", "Bỏ bưu phẩm"
                    , MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DialogResult.No == ketqua) e.Cancel = true;
            }

        }

        private void gr_ctu_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            // Rows of the document grid can never be deleted from the grid itself; button6_Click
            // does that through the database.
            e.Cancel = true;
        }
        /// <summary>
        /// to ctu ban ke moi
        /// </summary>
        private void ctu_moi()
        {
            // Resets the form for a new document: "0" ids mark it unsaved, and column editability
            // is rebuilt from the check editors.
            gr_lke.Enabled = true;
            b_id_dong_moi = 10001;
            se.b_dt_sk = null;
            gr_nhap(gr_lke, "so_hieu");
            b_so_id_ctu = "0";
            b_so_id_sdbs = "0";
            chk_ngay.Visible = false;

            // Each chon_cot call copies one check editor's state to its grid column; unit 380 also
            // applies the phong editor.
            chon_cot(dchi, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(cod, gr_lke);
            chon_cot(ten, gr_lke);
            se.se_nsd b_nsd = se.Fse_KTRA();
            if (b_nsd.ma_dvi == "380")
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
            ten.Enabled = true;
            // Unit rules run after everything has been enabled, so their locks take effect.
            if (b_nsd.ma_dvi == "520")
            {
                AN_HIEN_520();
            }
            if (b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741")
            { AN_HIEN_740(); }

            // With the customer lock on, the customer-code editor is hidden and unticked, and its
            // column is read-only.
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
                // Otherwise an empty document name is filled from the clock as MM/dd/HHmmss, e.g.
                // 03/07/142530.
                if (ten_ctu.Text.Trim() == "") ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHmmss");
            }
            gr_sua(gr_lke);
            CT_TREO();
            ngay_nh.Enabled = true;
            ma_bcuoc.Enabled = true;
            tui_so.Enabled = true;
            ma_nt.Enabled = true;
            // The exchange-rate field is shown only for a currency other than VND and is prefilled
            // from b_tg.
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
                se.ket_qua.Rows.Clear(); //09/09/2011
            }
            catch
            {
            }
            try
            {
                se.dv_gt.Rows.Clear();  //09/09/2011
            }
            catch
            {
            }

            // A blank sending unit defaults to the user's region.
            if (tinh_gui.Text.Trim() == "")
            {
                tinh_gui.Text = b_nsd.kvuc;
            }
        }

        /// <summary>
        /// Ctrl+0 to Ctrl+8 toggle column check editors; each toggle fires that editor's
        /// CheckedChanged, which calls chon_cot to enable or disable the matching column.
        /// </summary>
        private void giao_dich_KeyDown(object sender, KeyEventArgs e)
        {
            //Ctrl + phím
            if (e.Modifiers == Keys.Control)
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
                    default:
                        break;
                }
            }
            // Any key other than Enter resets b_so_hieu_enter to "0".
            if (e.KeyCode != Keys.Enter) b_so_hieu_enter = "0";
            if (e.KeyCode == Keys.Tab)
            {
            }
        }

        /// <summary>
        /// Maps a check editor to the grid column with the same Name, making it editable when
        /// ticked and disabled when not; the "ten" editor maps to ten_kh. An editor whose Name is
        /// not a column key makes the Columns indexer fail.
        /// </summary>
        private void chon_cot(Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_col, Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            if (!chk_col.Checked)
            {
                if (chk_col.Name == "ten")
                {
                    gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.Disabled;
                }
                else
                    gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.Disabled;
            }
            else
            {
                if (chk_col.Name == "ten")
                {
                    gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.AllowEdit;
                }
                else
                    gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.AllowEdit;
            }
        }

        private void ma_kh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ma_kh, gr_lke);
        }

        /// <summary>
        /// Moves to the next editable column right of the active cell, checking only indexes below
        /// b_so_cot; if none is found, or the active cell is already at or past b_so_cot,
        /// xuong_dong is called on gr_lke.
        /// </summary>
        private void chon_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            int col_acitve = gr.ActiveCell.Column.Index;
            int co = 0;
            if (col_acitve < b_so_cot)
            {
                for (int i = col_acitve + 1; i < b_so_cot; i++)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                    {
                        co = 1;
                        gr.ActiveRow.Cells[i].Activate();
                        // Setting i to b_so_cot ends the loop after the first editable column is
                        // activated.
                        i = b_so_cot;
                    }
                }
                if (co == 0) xuong_dong(gr_lke);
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
        /// Adds up weight and charges over all grid rows with chuyen_int and writes the totals to
        /// the summary labels; total revenue is formatted by CH_CSO.
        /// </summary>
        private void chung_tu_tong(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            int _so_dong = gr.Rows.Count;
            int tong = 0;
            int tong_kl = 0;
            int tong_cc = 0;
            int tong_cb = 0;
            int tong_pp = 0;
            int tong_vat = 0;
            int tong_dthu = 0;
            for (int i = 0; i < _so_dong; i++)
            {
                tong_kl += chuyen_int(gr.Rows[i].Cells["kluong"].Value.ToString());
                tong_cc += chuyen_int(gr.Rows[i].Cells["cuoc_chinh"].Value.ToString());
                tong_cb += chuyen_int(gr.Rows[i].Cells["cuoc_bs"].Value.ToString());
                tong += chuyen_int(gr.Rows[i].Cells["tong_cuoc"].Value.ToString());
                tong_pp += chuyen_int(gr.Rows[i].Cells["p_phi"].Value.ToString());
                tong_vat += chuyen_int(gr.Rows[i].Cells["vat"].Value.ToString());
                tong_dthu += chuyen_int(gr.Rows[i].Cells["dthu"].Value.ToString());
            }
            kl_tong.Text = tong_kl.ToString();
            cc_tong.Text = tong_cc.ToString();
            bs_tong.Text = tong_cb.ToString();
            cuoc_tong.Text = tong.ToString();
            this.tong_dthu.Text = "Tổng Doanh Thu:" + chuyen.CH_CSO(tong_dthu.ToString(), 1);
        }

        /// <summary>
        /// Removes every digit from the string and returns what is left; for example "AB12C3"
        /// becomes "ABC".
        /// </summary>
        private string loc_so(string b_so)
        {
            for (int ik = 0; ik <= 9; ik++)
            {
                b_so = b_so.Replace(ik.ToString(), "");
            }
            return b_so;
        }

    }
}
