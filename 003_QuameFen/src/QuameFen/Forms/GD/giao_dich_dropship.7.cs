/*
 * Runs a drop-ship consignment entry form built around two grids: gr_ctu lists vouchers and gr_lke
 * holds the parcels of the current voucher. Check editors pick which gr_lke columns can be edited,
 * and Ctrl+digit shortcuts toggle them; lookup controls then write into the active cell. An Excel
 * import runs ctu_moi to reset the form and then nhap_file. nhap_file reads a sheet through OLE
 * DB, drops blank rows and asks a stored procedure for per-row charges. It then pads and numbers
 * the rows and binds them to gr_lke through ultraDataSource1. Fields such as b_so_id_ctu,
 * b_id_dong_moi and the session tables on se carry state between the handlers.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using QuameFen.Classes;
using Cthuvien;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dropship : fnhap
    {
        /// <summary>
        /// Enables the same check editors that ctu_moi enables, without changing whether each one
        /// is checked.
        /// </summary>
        private void HIEN_CHK()
        {
            this.bill_dtac.Enabled = true;
            this.loai_bp.Enabled = true;
            this.ma_kh.Enabled = true;
            this.ten_kh.Enabled = true;
            this.phong.Enabled = true;
            this.tinh.Enabled = true;
            this.dchi.Enabled = true;
            this.kluong.Enabled = true;
            this.vung_sau.Enabled = true;
            this.cuoc_chinh.Enabled = true;
            this.cuoc_bs.Enabled = true;
            this.dthu.Enabled = true;
            this.cod.Enabled = true;
        }
        /// <summary>
        /// The target index is worked out from the current active row and clamped to the grid, not
        /// read back after the move. With 5 rows (last index 4), Down from index 3 gives 4, Down on
        /// index 4 stays at 4, and Up on index 0 stays at 0. The voucher id in that row is stored
        /// in b_so_id_ctu and shown through CHUYEN_HANG.
        /// </summary>
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Down) || (e.KeyCode == Keys.Up))
            {
                int b_act_row = this.gr_ctu.ActiveRow.Index;
                int b_so_row = this.gr_ctu.Rows.Count - 1;
                if (e.KeyCode == Keys.Down)
                {
                    if (b_act_row < b_so_row)
                        b_act_row++;
                }
                else
                {
                    if (b_act_row > 0)
                        b_act_row--;
                }
                b_so_id_ctu = gr_ctu.Rows[b_act_row].Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu, "0");
            }

        }
        /// <summary>
        /// Deletes the current voucher and all its parcels on the server, only after the user
        /// answers Yes to the warning.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            try
            {
                // "0" is the id that ctu_moi and nhap_file give an unsaved voucher, so nothing is
                // sent to the server for it.
                if (b_so_id_ctu == "0") return;

                DataTable b_dt = new DataTable();
                object[] idmPara = new object[]{b_so_id_ctu };
                try
                {
                    dbsql.P_GOIHAM(idmPara, "CPN_CTU_XOA_510");
                    // After deleting, the voucher list is reloaded and the parcel source is
                    // emptied, so gr_lke no longer shows parcels of the removed voucher.
                    P_LKE();
                    ultraDataSource1.Rows.Clear();
                    MessageBox.Show("Xóa bản kê thành công");
                }
                catch (SqlException sql)
                {
                    MessageBox.Show("loi: " + sql.Message);
                    return;
                }
                catch
                {
                    MessageBox.Show("loi: ");
                    return;
                }
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }
        }

        /// <summary>
        /// Validates the entry date when focus leaves the field. A CNG_SO result of 30000101 is
        /// handled as a rejected date: a message is shown and focus goes back to the field.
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
                // For an accepted date, the voucher list is refreshed and two session lookup
                // tables are reloaded. se.b_dt_dv_gt, filled from the date number and 2, is what
                // ret_ma_kh_TextChanged searches by "ma" to add names to ghi_chu.
                P_LKE();
                se.b_dt_dv = dbsql.Fdt_LKE(new object[1] { 1 }, "BP_MA_TSC_XEM_CTIET");
                int b_so = chuyen.CNG_SO(ngay_nh.Text);
                se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[2] { b_so, 2 }, "BP_MA_KGIA_LKE");

            }
        }
        /// <summary>
        /// Replaces the grid's own delete prompt with a custom one. While b_xoa_dong is "K",
        /// deletions are cancelled with no message.
        /// </summary>
        private void gr_lke_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            if (b_xoa_dong == "K")
            {
                e.Cancel = true;
                return;
            }
            e.Cancel = false;
            // The prompt names how many rows are selected; with three selected rows it asks "Bạn
            // muốn bỏ 3 bưu phẩm?".
            DialogResult result = MessageBox.Show("Bạn muốn bỏ " + e.Rows.Length.ToString() + " bưu phẩm?", "Bỏ bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if ((DialogResult.No == result))
                e.Cancel = true;
        }
        /// <summary>
        /// Rows in the voucher grid cannot be deleted from the grid itself; whole vouchers are
        /// removed through button6_Click.
        /// </summary>
        private void gr_ctu_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            e.Cancel = true;
        }
        /// <summary>
        /// Prepares the form for a new voucher. It restarts new parcel ids at 10001, drops the
        /// per-parcel piece table se.b_dt_sk and resets both voucher ids to "0".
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

            // chon_cot only ever unlocks a column, so these calls reapply the user's existing
            // choices for address, charges and COD and never lock anything.
            chon_cot(dchi, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(cod,gr_lke);
            Cthuvien.se.se_nsd b_kt = se.Fse_KTRA();

            // For unit 380 the phong column choice is reapplied as well.
            if (b_kt.ma_dvi == "380")
            {
                chon_cot(phong,gr_lke);
            }
            this.bill_dtac.Enabled = true;
            this.loai_bp.Enabled = true;
            this.ma_kh.Enabled = true;
            this.ten_kh.Enabled = true;
            this.phong.Enabled = true;
            this.tinh.Enabled = true;
            this.dchi.Enabled = true;
            this.kluong.Enabled = true;
            this.vung_sau.Enabled = true;
            this.cuoc_chinh.Enabled = true;
            this.cuoc_bs.Enabled = true;
            this.dthu.Enabled = true;
            this.dthu.Checked = false;
            this.cod.Enabled = true;
            // Units 520 and 740/741 each get their own show/hide layout after all check editors
            // have been enabled.
            if (b_kt.ma_dvi == "520")
            {
                AN_HIEN_520();
            }
            if (b_kt.ma_dvi == "740" || b_kt.ma_dvi == "741")
            {
                AN_HIEN_740();
            }
            // When b_nhap_kh is "C", the voucher name becomes read-only, the ma_kh column is
            // locked, and its check editor is hidden and cleared.
            if (b_nhap_kh == "C")
            {
                this.ten_ctu.ReadOnly = true;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.Disabled;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.Disabled;

            }
            else
            {
                // A blank voucher name is filled from the clock; for example, 25 March at 14:07:09
                // gives "03/25/140309".
                if (this.ten_ctu.Text.Trim() == "")
                    this.ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHMMss");
            }
            ngay_nh.Enabled = true;
            ma_bcuoc.Enabled = true;
            tui_so.Enabled = true;
            ma_nt.Enabled = true;
            // An exchange rate is only shown for currencies other than VND, starting from b_tg.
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
            // ket_qua and dv_gt feed the vung_sau fill in ret_ma_kh_TextChanged. Clearing them
            // stops values left over from a previous voucher from being applied. Any exception
            // from the clear is swallowed.
            try { Cthuvien.se.ket_qua.Rows.Clear(); }
            catch { }
            try { Cthuvien.se.dv_gt.Rows.Clear(); }
            catch { }
            // The sending province defaults to the logged-in user's region only when the field is
            // blank.
            if (tinh_gui.Text.Trim() == "")
            {
                tinh_gui.Text = b_kt.kvuc;
            }
        }
        private void ma_kh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ma_kh, gr_lke);
        }

        /// <summary>
        /// Moves from the active cell to the next editable column to its right in the same row. It
        /// falls back to xuong_dong when there is none. The scan uses column Index, not on-screen
        /// position.
        /// </summary>
        private void chon_bp(UltraGrid gr)
        {
            int b_vtri = gr.ActiveCell.Column.Index;
            int b_act = 0;
            // Example with b_so_cot = 10: from index 3 with columns 4 and 7 editable, cell 4 is
            // activated. If none of 4 to 9 are editable, or the active index is 10 or more,
            // xuong_dong moves to the next row.
            if (b_vtri < b_so_cot)
            {
                for (int i = (b_vtri + 1); i < b_so_cot; i++)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                    {
                        b_act = 1;
                        gr.ActiveRow.Cells[i].Activate();
                        // Setting i to b_so_cot ends the loop at the first editable column found.
                        i = b_so_cot;
                    }
                }
                if (b_act == 0)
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



        /// <summary>
        /// Removes every digit and keeps all other characters; for example "Q12 Ward 3" becomes "Q
        /// Ward ". An empty string comes back empty.
        /// </summary>
        private string loc_so(string b_so)
        {
            for (int i = 0; i <= 9; i++)
            {
                b_so = b_so.Replace(i.ToString(), "");
            }
            return b_so;
        }

        /// <summary>
        /// Fills the active gr_lke cell from the customer lookup. What it writes depends on which
        /// column is active.
        /// </summary>
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            string b_key = gr_lke.ActiveCell.Column.Key;
            Cthuvien.se.se_nsd b_kt = se.Fse_KTRA();
            if (b_key == "ma_kh")
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            else if (b_key == "kluong")
            {

                // Weight is only filled when the cell is blank or "0". It is the sum of kluong ×
                // so_luong over the se.b_dt_sk rows whose so_id matches the parcel. For example,
                // rows 2×3 and 5×1 give 11.
                if (gr_lke.ActiveCell.Text.Trim() == "0" || gr_lke.ActiveCell.Text.Trim() == "")
                {
                    string b_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    int b_kluong = 0;
                    // If se.b_dt_sk is null, as after ctu_moi, or a value fails to parse, the loop
                    // stops and whatever sum was reached (possibly 0) is written.
                    try
                    {
                        for (int i = 0; i < se.b_dt_sk.Rows.Count; i++)
                        {
                            if (se.b_dt_sk.Rows[i]["so_id"].ToString() == b_id)
                            {
                                b_kluong += int.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString());
                            }
                        }
                    }
                    catch { }
                    gr_lke.ActiveCell.Value = b_kluong.ToString();
                }
            }
            else if (b_key == "vung_sau")
            {
                string b_so_hieu;
                // First pass: each parcel listed in se.dv_gt keeps only the vung_sau codes found
                // in b_ma_dv with a comma on each side. With b_ma_dv ",BP,DK," and a cell
                // "bp,xx,dk", the cell becomes ",BP,DK".
                try
                {
                    for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                    {
                        b_so_hieu = se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int b_row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu);
                        string[] b_dv = Regex.Split(gr_lke.Rows[b_row].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                        string b_gt = "";
                        for (int j = 0; j < b_dv.Length; j++)
                        {
                            if (b_ma_dv.Contains("," + b_dv[j] + ","))
                                b_gt = b_gt + "," + b_dv[j];
                        }
                        gr_lke.Rows[b_row].Cells["vung_sau"].Value = b_gt;
                    }
                    // Second pass appends each dv_gt code with a leading comma, so a parcel with
                    // two dv_gt rows gets two codes added.
                    for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                    {
                        b_so_hieu = se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int b_row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu);
                        string b_val = se.dv_gt.Rows[i]["ma"].ToString();
                        UltraGridCell b_dvu = gr_lke.Rows[b_row].Cells["vung_sau"];
                        b_dvu.Value = b_dvu.Value?.ToString() + "," + b_val;
                        // For unit 520, the lookup name for the code from se.b_dt_dv_gt is also
                        // appended to ghi_chu. A code with no match leaves ghi_chu as it was.
                        if (b_kt.ma_dvi == "520")
                        {
                            string b_cchu = gr_lke.Rows[b_row].Cells["ghi_chu"].Value.ToString();
                            string b_dv_gt = se.dv_gt.Rows[i]["ma"].ToString();
                            DataTable b_dt_dv_gt = se.b_dt_dv_gt.Copy();
                            int b_kcgia = bang.Fi_TIM_ROW(b_dt_dv_gt, "ma", b_dv_gt);
                            if (b_kcgia >= 0)
                            {
                                b_cchu = b_cchu + "," + b_dt_dv_gt.Rows[b_kcgia]["ten"].ToString();
                            }
                            gr_lke.Rows[b_row].Cells["ghi_chu"].Value = b_cchu;
                        }
                    }
                }
                catch { }
                try
                {
                    // Each ket_qua row, after P_DON on tien_hd, marks a parcel for cash
                    // collection. When chk_bill_td is checked, ket_qua row i is matched to grid
                    // row i instead of by bill number.
                    Cthuvien.bang.P_DON(ref Cthuvien.se.ket_qua, "tien_hd");
                    for (int i = 0; i < Cthuvien.se.ket_qua.Rows.Count; i++)
                    {
                        int b_row;
                        if (chk_bill_td.Checked == false)
                        {
                            b_so_hieu = Cthuvien.se.ket_qua.Rows[i]["so_hieu"].ToString();
                            b_row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu);
                        }
                        else
                            b_row = i;
                        // Any existing ",COD" is first turned into "," and then one ",COD" is
                        // appended, so COD appears once. For example, "bp, cod" becomes "BP,,COD"
                        // and then "BP,COD" after ",," is collapsed.
                        string b_val = gr_lke.Rows[b_row].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                        b_val += ",COD";
                        gr_lke.Rows[b_row].Cells["vung_sau"].Value = b_val.Replace(",,", ",");
                        string b_ma = gr_lke.Rows[b_row].Cells["ghi_chu"].Value.ToString();
                        // Keeps only the ghi_chu text after its first "K": "Thu 150K fragile"
                        // leaves " fragile". With no "K", IndexOf gives -1 and the whole text is
                        // kept.
                        int b_len = b_ma.IndexOf("K") + 1;
                        b_ma = b_ma.Substring(b_len);
                        // Units 740, 741 and 730 write the full amount ("Thu 150000 fragile").
                        // Other units except 150 and 550 write whole thousands ("Thu 150K
                        // fragile"); integer division makes 150500 also 150K. Units 150 and 550
                        // keep ghi_chu unchanged.
                        if (b_kt.ma_dvi == "740" || b_kt.ma_dvi == "741" || b_kt.ma_dvi == "730")
                        {
                            gr_lke.Rows[b_row].Cells["ghi_chu"].Value = "Thu " + int.Parse(Cthuvien.se.ket_qua.Rows[i]["tien_hd"].ToString()).ToString() + b_ma;
                        }
                        else if (b_kt.ma_dvi != "150" && b_kt.ma_dvi != "550")
                        {
                            gr_lke.Rows[b_row].Cells["ghi_chu"].Value = "Thu " + (int.Parse(Cthuvien.se.ket_qua.Rows[i]["tien_hd"].ToString()) / 1000).ToString() + "K" + b_ma;
                        }
                    }
                }
                catch { }

                // Returns the cursor to the vung_sau cell of the parcel b_act_so_hieu. Each try
                // block swallows its own failure, so one failing stage still lets the later stages
                // run.
                try
                {
                    int b_row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_act_so_hieu);
                    gr_lke.Rows[b_row].Cells["vung_sau"].Activate();
                }
                catch { }
            }

        }
        /// <summary>
        /// Writes the province lookup text into whichever gr_lke cell is active, whatever its
        /// column.
        /// </summary>
        private void ret_tinh_TextChanged(object sender, EventArgs e)
        {
            gr_lke.ActiveCell.Value = ret_tinh.Text;
        }

        /// <summary>
        /// ctu_moi must run first, so the imported rows start from reset ids and cleared session
        /// tables.
        /// </summary>
        private void btn_nhap_file_Click(object sender, EventArgs e)
        {
            ctu_moi();
            nhap_file();
        }

        private void nhap_file()
        {

            // An imported voucher is unsaved. b_so_id_sdbs is "1" only when b_file_bstt is 1.
            b_so_id_ctu = "0";
            string b_cod = "K";
            if (b_file_bstt == 1) { b_so_id_sdbs = "1"; }
            else
                b_so_id_sdbs = "0";
            Cthuvien.se.se_nsd b_kt = se.Fse_KTRA();           
            if (b_kt.ma_dvi == "510" || b_kt.ma_dvi == "511" || b_kt.ma_dvi == "512")
            {
                b_cod = "C";
            }

            string b_file_xls = string.Empty;
            DataTable b_xls = new DataTable();
            OpenFileDialog b_file = new OpenFileDialog();
            b_file.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            b_file.Title = "Select a Excel file";
            if (b_file.ShowDialog() == DialogResult.OK)
                b_file_xls = b_file.FileName;
            // Cancelling the dialog leaves the empty name, and the method returns without touching
            // the grid.
            if (b_file_xls == string.Empty)
                return;
            else
            {
                try
                {
                    OleDbConnection ExcelConnection = new OleDbConnection();
                    // The ACE 12.0 provider is chosen when "xlsx" appears anywhere in the path,
                    // otherwise Jet 4.0. IMEX=1 with ImportMixedTypes=Text reads mixed-type
                    // columns as text, so codes and bill numbers mixed with digits are not lost as
                    // nulls.
                    if (b_file_xls.Contains("xlsx"))
                    {
                        ExcelConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + b_file_xls + ";Extended Properties=\"Excel 12.0;IMEX=1;ImportMixedTypes=Text\";";

                    }
                    else
                    {
                        ExcelConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + b_file_xls + ";Extended Properties=\"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";

                    }

                    OleDbDataAdapter odap = new OleDbDataAdapter();
                    if (b_kt.ma_dvi == "510" || b_kt.ma_dvi == "511" || b_kt.ma_dvi == "512")
                    {
                        // The query renames sheet headers to the grid's column keys, for example
                        // so_bill to so_hieu, sku to loai_bp, nuoc to tinh and tinh to phong. The
                        // sheet must be named Sheet1 and contain every listed header, or Fill
                        // throws and the outer catch shows the message.
                        odap = new OleDbDataAdapter("select stt, so_bill as so_hieu, bill_dtac, ma_dtac as bang_cuoc,sku as loai_bp, ma_kh, kluong,set as sets, so_luong as so_kien, ten_nhan as ten_kh, dien_thoai,nuoc as tinh, tinh as phong, huyen as huyen_xa, dchi, zipcode,doanh_thu as dthu,ghi_chu,variant_id as var_id,transaction_id as trans_id from  [Sheet1$]", ExcelConnection);

                    }
                    
                    odap.Fill(b_xls);

                    if (trang_thai.Text == "Hoàn thành" & b_file_bstt == 0)
                    {
                        Cthuvien.bang.P_DON(ref b_xls, "ma_kh");
                    }
                    // Rows with both customer code and bill number blank, such as trailing empty
                    // lines, are marked "xoa" and then removed by P_BO_HANG. A row with only one
                    // of the two filled is kept.
                    for (int i = 0; i < b_xls.Rows.Count; i++)
                    {
                        if (b_xls.Rows[i]["ma_kh"].ToString().Trim() == "" & b_xls.Rows[i]["so_hieu"].ToString().Trim() == "")
                        {
                            b_xls.Rows[i]["ma_kh"] = "xoa";
                        }
                    }
                    Cthuvien.bang.P_BO_HANG(ref b_xls, "ma_kh", "xoa");
                    b_xls.TableName = "bill";
                    try
                    {
                        string b_xml = Cthuvien.bang.bang_xml(b_xls);
                        // The rows are sent as XML, and the server returns a charge per row. Each
                        // result is matched to the sheet by position, so dthu = cuoc × so_kien;
                        // for example, cuoc 25000 with so_kien 3 gives "75000". If the call or a
                        // parse fails, the remaining rows keep the revenue read from Excel.
                        DataTable b_dt = Cthuvien.dbsql.Fdt_LKE(b_xml, "CPN_BSTT_DROPSHIP_EXCEL");
                        for (int i = 0; i < b_dt.Rows.Count; i++)
                        {
                            b_xls.Rows[i]["dthu"] = (double.Parse(b_dt.Rows[i]["cuoc"].ToString()) * int.Parse(b_xls.Rows[i]["so_kien"].ToString())).ToString();
                        }
                    }
                    catch { }
                    // Adds the remaining grid columns as empty text columns, so the bound grid
                    // finds every key that later code reads or writes.
                    b_xls.Columns.Add("huyen");
                    b_xls.Columns.Add("vung_sau");
                    b_xls.Columns.Add("cod");
                    b_xls.Columns.Add("cuoc_chinh");
                    b_xls.Columns.Add("cuoc_bs");
                    b_xls.Columns.Add("p_phi");
                    b_xls.Columns.Add("tong_cuoc", typeof(string));
                    b_xls.Columns.Add("vat");
                    b_xls.Columns.Add("pt_tt");
                    b_xls.Columns.Add("kluong_qd");
                    b_xls.Columns.Add("ng_nhan");
                    b_xls.Columns.Add("ng_phat");
                    b_xls.Columns.Add("ch_ct");
                    b_xls.Columns.Add("so_id");
                    b_xls.Columns.Add("ma_dvi");
                    b_xls.Columns.Add("ma_dvi_htai");
                    b_xls.Columns.Add("ten_ctu");
                    b_xls.Columns.Add("so_id_ctu");
                    b_xls.Columns.Add("ngay_ht");
                    b_xls.Columns.Add("nsd");
                    b_xls.Columns.Add("cuoc_phat");
                    b_xls.Columns.Add("cuoc_phat_bs");
                    b_xls.Columns.Add("c_k");
                    b_xls.Columns.Add("ma_tinh");
                    b_xls.Columns.Add("ma_nt");
                    b_xls.Columns.Add("dthu_qd");
                    b_xls.Columns.Add("cuoc_hx");
                    b_xls.Columns.Add("ma_tke");
                    b_xls.Columns.Add("so_cod");
                    b_xls.Columns.Add("tien_hd");
                    b_xls.Columns.Add("so_hd");
                    b_xls.Columns.Add("cuoc_cod");
                    b_xls.Columns.Add("cuoc_ct");
                    b_xls.Columns.Add("cuoc_cod_dtac");
                    b_xls.Columns.Add("cuoc_ct_dtac");
                    b_xls.TableName = "bill";
                    string b_bc_code = "K";
                    int b_stt = 0, b_so_loi = 0, b_rs = 0, b_len = 0;
                    DataTable dt_tmp = b_xls.Copy();
                    Cthuvien.bang.P_BO_COT(ref dt_tmp, new string[]{"so_hieu"}, 1);
                    dt_tmp.Columns.Add("khai_gia");


                    string b_ma_kh = "", b_ch_ct = "";
                    string b_lix = "";
                    if (trang_thai.Text == "Hoàn thành")
                    {
                        Cthuvien.bang.P_DON(ref b_xls, "ma_kh");
                    }
                    // so_id was just added and is empty in every row, so each row gets the next id
                    // from 10001. A three-row sheet gets 10001, 10002 and 10003; the weight fill
                    // matches these ids against se.b_dt_sk.
                    b_id_dong_moi = 10001;
                    for (int i = 0; i < b_xls.Rows.Count; i++)
                    {
                        try
                        {
                            if (b_xls.Rows[i]["so_id"].ToString() == "0" || b_xls.Rows[i]["so_id"].ToString().Trim() == "")
                            {
                                b_xls.Rows[i]["so_id"] = b_id_dong_moi;
                                b_id_dong_moi++;
                            }

                            b_xls.Rows[i]["cod"] = "0";
                            b_xls.Rows[i]["huyen"] = "0";
                            // The sheet's nuoc column, read as tinh, is also stored as the
                            // province code ma_tinh.
                            string b_tinh = b_xls.Rows[i]["tinh"].ToString().Trim();

                            b_xls.Rows[i]["ma_tinh"] = b_tinh;


                            // For a completed voucher, an unknown customer code or an empty SKU
                            // stops the import before binding, so no rows from this file reach the
                            // grid.
                            if ((trang_thai.Text == "Hoàn thành"))
                            {
                                b_ma_kh = b_xls.Rows[i]["ma_kh"].ToString();
                                if (Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma_kh) == -1)
                                {
                                    MessageBox.Show("loi: Mã kh " + b_ma_kh + " chưa khai báo");
                                    return;
                                }
                                string b_loai = b_xls.Rows[i]["loai_bp"].ToString();
                                if (b_loai == "")
                                {
                                    MessageBox.Show("Lỗi: SKU dòng " + b_xls.Rows[i]["stt"].ToString() + " chưa khai ");
                                    return;
                                }
                                b_xls.Rows[i]["huyen"] = "0";
                                b_xls.Rows[i]["vung_sau"] = "";
                                string b_klx = b_xls.Rows[i]["kluong"].ToString();
                                try
                                {
                                    // The server-priced revenue becomes the base, converted and
                                    // total charge. The other charge and collection columns are
                                    // zeroed and ch_ct is set to "1".
                                    b_xls.Rows[i]["dthu_qd"] = b_xls.Rows[i]["dthu"].ToString();
                                    b_xls.Rows[i]["cuoc_chinh"] = b_xls.Rows[i]["dthu"].ToString();
                                    b_xls.Rows[i]["tong_cuoc"] = b_xls.Rows[i]["dthu"].ToString();
                                    b_xls.Rows[i]["cuoc_phat"] = "0";
                                    b_xls.Rows[i]["p_phi"] = "0";
                                    b_xls.Rows[i]["vat"] = "0";
                                    b_xls.Rows[i]["cuoc_hx"] = "0";
                                    b_xls.Rows[i]["cod"] = "0";
                                    b_xls.Rows[i]["cuoc_cod"] = "0";
                                    b_xls.Rows[i]["cuoc_ct"] = "0";
                                    b_xls.Rows[i]["cuoc_cod_dtac"] = "0";
                                    b_xls.Rows[i]["cuoc_ct_dtac"] = "0";
                                    b_xls.Rows[i]["cuoc_bs"] = "0";
                                    b_xls.Rows[i]["cuoc_phat"] = "0";
                                    b_xls.Rows[i]["cuoc_phat_bs"] = "0";
                                    b_xls.Rows[i]["so_cod"] = "";
                                    b_xls.Rows[i]["tien_hd"] = "";
                                    b_xls.Rows[i]["so_hd"] = "";
                                    b_xls.Rows[i]["ch_ct"] = "1";
                                }
                                catch
                                {

                                }
                            }
                        }
                        catch (Exception kq)
                        {
                            MessageBox.Show(kq.Message + " lỗi dòng " + (i + 2).ToString());
                            return;
                        }
                    }
                    ten_ctu.Text = "Nhap tu dong" + DateTime.Now.ToString("dd/MM/yyyy");
                    ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");

                    // The prepared table is copied into ultraDataSource1 and bound to gr_lke.
                    // b_excel "C" marks the voucher as imported, then the revenue total is
                    // recomputed.
                    Cthuvien.bang.bang_ultra(ref ultraDataSource1, b_xls);
                    gr_lke.DataSource = ultraDataSource1;
                    this.btnchon.Visible = true;
                    b_excel = "C";
                    gr_sua(gr_lke);
                    chung_tu_tong(gr_lke);
                }
                catch (Exception b_lx)
                {
                    MessageBox.Show(b_lx.Message);
                }
            }
        }

        /// <summary>
        /// Looks up a parcel's base charge from the tariff, parcel type, weight and a zone. The
        /// zone comes from khaithac.cuoc_vung using the user's unit, the province and the customer.
        /// b_huyen "1" sets the district flag to 1; any other value gives 0. When setting "vung_sp"
        /// is "C", the parcel type replaces "K" as the zone key. The first column of the first
        /// returned row is the result, or "" when no row comes back.
        /// </summary>
        private string tinh_cuoc_chinh(string b_tinh, string b_huyen, string b_kl, string b_bcuoc, string b_lbp, string b_ma_kh)
        {
            string b_cc;
            Cthuvien.se.se_nsd b_kt = se.Fse_KTRA();
            string b_madvi = b_kt.ma_dvi;
            string b_kvuck = "K";
            if (Cthuvien.lenh.FQL_KTRA("vung_sp") == "C")
            {
                b_kvuck = b_lbp;
            }
            int b_hu_kh = 0;
            if (b_huyen == "1")
                b_hu_kh = 1;
            string b_vung = QuameFen.Classes.khaithac.cuoc_vung(1, b_kvuck, b_madvi, b_tinh, b_hu_kh, 0, b_ma_kh);
            object[] nhan_para = new object[] { b_bcuoc, b_lbp, b_kl, b_vung };
            DataTable b_dt = Cthuvien.dbsql.Fdt_LKE(nhan_para, "CPN_GTRI_CUOC_CHINH_1");
            if (b_dt.Rows.Count > 0)
                b_cc = b_dt.Rows[0][0].ToString();
            else
                b_cc = "";
            return b_cc;


        }
    }
}
