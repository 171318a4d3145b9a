using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
using System.Data.OracleClient;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using QuameFen.Classes;
using CrystalDecisions.Shared;
using System.Net.Http;
using System.Security.Cryptography;
using Newtonsoft.Json;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Text.RegularExpressions;
using System.Linq.Expressions;


using QuameFen.Forms.KT;
using ClosedXML.Excel;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dropship : Cthuvien.fnhap
    {
        
        /// <summary>
        /// Reopens every column-choice checkbox; ctu_moi repeats the same list and also clears
        /// dthu.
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
        /// Up/Down is handled before the grid moves its active row, so the target index is worked
        /// out here and clamped to the first and last rows. That way the detail pane loads the
        /// voucher the cursor is about to land on.
        /// </summary>
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int i = gr_ctu.ActiveRow.Index;
                int j = gr_ctu.Rows.Count - 1;
                if (e.KeyCode == Keys.Down)
                {
                    if (i < j) i += 1;
                }
                else
                {
                    if (i > 0) i -= 1;
                }
                // Fails if the grid has no active row or the target row has no so_id_ctu value.
                b_so_id_ctu = gr_ctu.Rows[i].Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu, "0");
            }

        }

        /// <summary>
        /// Deletes the current voucher, together with all its parcels, only after the user
        /// confirms.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    // "0" marks a voucher that is not saved yet, so there is nothing on the server
                    // to delete.
                    if (b_so_id_ctu == "0") return;
                    DataTable dt = new DataTable();
                    object[] p = { b_so_id_ctu };
                    try
                    {
                        Cthuvien.dbsql.P_GOIHAM(p, "CPN_CTU_XOA_510");
                        // The voucher list is reloaded before the parcel grid source is cleared,
                        // so the list no longer shows the deleted voucher.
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
        }

        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {

            }
        }

        /// <summary>
        /// Leaving the date box with an invalid date keeps focus in the box and loads nothing.
        /// CNG_SO returns 30000101 for text it cannot read as a date.
        /// </summary>
        private void ngay_nh_Leave(object sender, EventArgs e)
        {
            if (Cthuvien.chuyen.CNG_SO(ngay_nh.Text.ToString()) == 30000101)
            {
                MessageBox.Show("loi:ngay khong hop le:loi");
                ngay_nh.Focus();
                return;
            }
            P_LKE();
            // Both lookup tables are reloaded on every valid date change. The second one is keyed
            // on the entry date, so it must be read after the date check above.
            Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            int ngay = Cthuvien.chuyen.CNG_SO(this.ngay_nh.Text);
            Cthuvien.se.b_dt_dv_gt = Cthuvien.dbsql.Fdt_LKE(new object[] { ngay, 2 }, "BP_MA_KGIA_LKE");
        }


        /// <summary>
        /// When b_xoa_dong is "K", row deletion is blocked without any prompt. Otherwise the user
        /// confirms before the rows are removed.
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
            DialogResult result = MessageBox.Show("Bạn muốn bỏ " + e.Rows.Length.ToString() + " bưu phẩm?", "Bỏ bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (DialogResult.No == result) e.Cancel = true;
        }

        /// <summary>
        /// Voucher rows are never deleted from the grid; a voucher is removed only through
        /// button6_Click.
        /// </summary>
        private void gr_ctu_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            e.Cancel = true;
        }

        /// <summary>
        /// Resets the form for a new voucher. b_id_dong_moi starts at 10001 and hands out temporary
        /// so_id values to new rows. b_so_id_ctu "0" means the voucher is not saved yet.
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
            // chon_cot only ever opens a column, never locks one. So these calls reapply the
            // columns whose checkboxes are still ticked on top of the layout set by gr_nhap.
            chon_cot(dchi, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(cod, gr_lke);
            var p = Cthuvien.se.Fse_KTRA();
            // Unit 380 also gets the phong column, and only when its box is ticked.
            if (p.ma_dvi == "380")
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


            // Units 520, 740 and 741 then apply their own show/hide rules on top of the defaults
            // above.
            if (p.ma_dvi == "520")
            {

                AN_HIEN_520();
            }
            if (p.ma_dvi == "740" || p.ma_dvi == "741" )
            {
                AN_HIEN_740();
            }

            // In customer-entry mode ("C") the customer code is fixed for the voucher, so its
            // column and checkbox are locked and hidden.
            if (b_nhap_kh == "C")
            {
                ten_ctu.ReadOnly = true;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;

            }
            else
                if (ten_ctu.Text.Trim() == "") ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHMMss");

            ngay_nh.Enabled = true;
            ma_bcuoc.Enabled = true;
            tui_so.Enabled = true;
            ma_nt.Enabled = true;
            // The exchange-rate field is shown only for currencies other than VND.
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
            // The shared result tables may be null before their first use; the empty catch blocks
            // allow for that.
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

            // The sending province defaults to the user's own area only when the field is empty.
            if (tinh_gui.Text.Trim() == "")
            {
                tinh_gui.Text = p.kvuc;
            }
        }

        /// <summary>
        /// Ctrl+0 to Ctrl+8 toggle the column-choice boxes. Their CheckedChanged handlers then open
        /// the matching grid column.
        /// </summary>
        private void giao_dich_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.Control)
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
            // Any key other than Enter resets b_so_hieu_enter to "0".
            if (e.KeyCode != Keys.Return) b_so_hieu_enter = "0";


            if (e.KeyCode == Keys.Tab)
            {
            }
        }

        /// <summary>
        /// Opens the grid column whose key equals the checkbox Name. Every checkbox passed in must
        /// therefore share its name with a band-0 column. Unticking returns early and never locks
        /// the column again.
        /// </summary>
        private void chon_cot(UltraCheckEditor chk_col, UltraGrid gr)
        {
            if (!chk_col.Checked)
            {
                return;
            }



            gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.AllowEdit;

            // The address checkbox opens the receiver-name column as well.
            if (chk_col.Name == "dchi")
            {
                gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.AllowEdit;
            }
        }

        private void ma_kh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ma_kh, gr_lke);

        }
        /// <summary>
        /// Moves to the next editable cell to the right, among columns before b_so_cot. If there is
        /// none, or the active column is already at or beyond b_so_cot, it moves to the next row.
        /// </summary>
        private void chon_bp(UltraGrid gr)
        {
            int i = gr.ActiveCell.Column.Index;
            int j = 0;
            if (i < b_so_cot)
            {
                for (int k = i + 1; k < b_so_cot; k++)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[k].CellActivation == Activation.AllowEdit)

                    {
                        j = 1;
                        gr.ActiveRow.Cells[k].Activate();
                        // Setting k to b_so_cot ends the loop after the first editable column is
                        // found.
                        k = b_so_cot;
                    }
                }
                if (j == 0)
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
            if (e.KeyCode == Keys.Space)
            {

            }

        }

        private void ten_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
            }


        }
        /// <summary>
        /// Only the revenue total is shown; the other counters are declared but unused.
        /// </summary>
        private void chung_tu_tong(UltraGrid gr)
        {
            //cap nhat chung tu
            DataTable dt = Cthuvien.grid2.Fdt_GRID_BANG(gr);
            int b_so_hang = gr.Rows.Count;
            int t_sl = 0, t_klg = 0, t_sktn = 0, t_ptpx = 0, t_lphi = 0, v_cuoc = 0, t_cuoc = 0;

            tong_dthu.Text = "Tổng Doanh Thu:" + Cthuvien.bang.Fn_TIM_TONG(dt, "dthu").ToString();
        }

        /// <summary>
        /// Returns the text with every digit 0–9 removed, e.g. "HN12A" becomes "HNA".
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
        /// Copies the popup editor's value into the active grid cell. The column key decides the
        /// handling, so an active cell must exist.
        /// </summary>
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            string k = gr_lke.ActiveCell.Column.Key;
            Cthuvien.se.se_nsd p = Cthuvien.se.Fse_KTRA();
            if (k == "ma_kh")
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            else if (k == "kluong")
                // set ton so
            {
                // An empty or zero weight is filled from b_dt_sk as the sum of kluong × so_luong
                // over the rows with this so_id. For example, 2×3 plus 5×1 gives 11. Bad numbers
                // or a missing table leave the running total as it was.
                if (gr_lke.ActiveCell.Text.Trim() == "0" || gr_lke.ActiveCell.Text.Trim()== "")
                {
                    string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    Int32 ton = 0;
                    try
                    {
                        for (int i = 0; i < Cthuvien.se.b_dt_sk.Rows.Count; i++)
                        {
                            if (Cthuvien.se.b_dt_sk.Rows[i]["so_id"].ToString() == so_id)
                            {
                                ton += Int32.Parse(Cthuvien.se.b_dt_sk.Rows[i]["kluong"].ToString())
                                    * Int32.Parse(Cthuvien.se.b_dt_sk.Rows[i]["so_luong"].ToString());
                            }
                        }
                    }
                    catch
                    {
                    }
                    gr_lke.ActiveCell.Value = ton.ToString() ;
                }
            }
            else if (k == "vung_sau")
            {
                String ma1;
                try
                {
                    // First pass: each row named in dv_gt keeps only the service codes that appear
                    // in b_ma_dv, which is comma-wrapped so ",X," matches whole codes. The second
                    // pass then appends the codes just chosen.
                    for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                    {//xoa dv khac
                        ma1 = Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int dongkt = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", ma1);
                        string[] b_sp = Regex.Split(gr_lke.Rows[dongkt].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                        string b_ma_sl = "";
                        for (int j = 0; j < b_sp.Length; j++)

                        {
                            if (b_ma_dv.Contains("," + b_sp[j] + ","))
                                b_ma_sl = b_ma_sl + "," + b_sp[j];
                        }
                        gr_lke.Rows[dongkt].Cells["vung_sau"].Value = b_ma_sl;
                    }
                    for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                    {
                        ma1 = Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int dongkt = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", ma1);
                        string ma3 = Cthuvien.se.dv_gt.Rows[i]["ma"].ToString();
                        gr_lke.Rows[dongkt].Cells["vung_sau"].Value = gr_lke.Rows[dongkt].Cells["vung_sau"].Value + "," + ma3;

                        // Unit 520 also adds each chosen service's name from b_dt_dv_gt to the
                        // note.
                        if (p.ma_dvi == "520")
                        {
                            string ghi_chu520 = gr_lke.Rows[dongkt].Cells["ghi_chu"].Value.ToString();
                            string ma_dvgt = Cthuvien.se.dv_gt.Rows[i]["ma"].ToString();
                            DataTable dv_gt520 = Cthuvien.se.b_dt_dv_gt.Copy();
                            int i_m = Cthuvien.bang.Fi_TIM_ROW(dv_gt520, "ma", ma_dvgt);
                            if (i_m >= 0)
                            {
                                ghi_chu520 = ghi_chu520 + "," + dv_gt520.Rows[i_m]["ten"].ToString();
                            }

                            gr_lke.Rows[dongkt].Cells["ghi_chu"].Value = ghi_chu520;
                        }
                    }
                }
                catch
                {
                }
                 
                // them thu ho hoa don
                try 
                {
                    // Invoice collection: every row in ket_qua gets COD as a service, and its note
                    // is rewritten as "Thu <amount>" in front of the old note.
                    Cthuvien.bang.P_DON(ref Cthuvien.se.ket_qua, "tien_hd");
                    for (int i = 0; i < Cthuvien.se.ket_qua.Rows.Count; i++)
                    {
                        int dongkt;
                        // With chk_bill_td ticked, ket_qua rows map to grid rows by position
                        // rather than by so_hieu.
                        if (!chk_bill_td.Checked)
                        {
                            ma1 = Cthuvien.se.ket_qua.Rows[i]["so_hieu"].ToString();
                            dongkt = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", ma1);
                        }
                        else
                        {
                            dongkt = i;
                        }
                        // Any existing ",COD" is stripped before it is appended once, so repeated
                        // runs do not duplicate it. ",," is then collapsed.
                        string ma31 = gr_lke.Rows[dongkt].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                        ma31 += ",COD";
                        gr_lke.Rows[dongkt].Cells["vung_sau"].Value = ma31.Replace(",,", ",");
                        string gh = gr_lke.Rows[dongkt].Cells["ghi_chu"].Value.ToString();
                        // Keeps the note text after the first "K", which drops an earlier "Thu
                        // nnnK" prefix. With no "K", IndexOf gives -1, so the whole note is kept.
                        int vt1 = gh.IndexOf("K") + 1;
                        gh = gh.Substring(vt1);
                        // khong lam tron tien hoa don
                        if (p.ma_dvi == "740" || p.ma_dvi == "741" || p.ma_dvi == "730")
                        {
                            // These units show the exact amount; 150 and 550 leave the note
                            // untouched.
                            gr_lke.Rows[dongkt].Cells["ghi_chu"].Value = "Thu " + Int32.Parse(Cthuvien.se.ket_qua.Rows[i]["tien_hd"].ToString()).ToString() + gh;
                        }
                        else if (p.ma_dvi == "150" || p.ma_dvi == "550")
                        {
                            continue;
                        }
                        else
                        {
                            // Other units show thousands, truncated: 125900 becomes "Thu 125K".
                            gr_lke.Rows[dongkt].Cells["ghi_chu"].Value = "Thu " + (Int32.Parse(Cthuvien.se.ket_qua.Rows[i]["tien_hd"].ToString()) / 1000) .ToString () + "K" + gh;
                        }
                    }
                }
                catch 
                { 
                }
                try
                {
                    // Returns focus to the vung_sau cell of the row that was being edited, found
                    // by b_act_so_hieu.
                    int act_dk = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_act_so_hieu);
                    gr_lke.Rows[act_dk].Cells["vung_sau"].Activate();
                }
                catch 
                { 
                }


            }
        }

        private void ret_tinh_TextChanged(object sender, EventArgs e)
        {
            gr_lke.ActiveCell.Value = ret_tinh.Text;
        }


        /// <summary>
        /// The form is reset before the import, so the file always becomes a new voucher.
        /// </summary>
        private void btn_nhap_file_Click(object sender, EventArgs e)
        {
            ctu_moi();
            nhap_file();
        }

        private void nhap_file()
        {
            b_so_id_ctu = "0";
            string ma_kh_ql = "K";
            // b_file_bstt 1 marks a supplement import through b_so_id_sdbs "1".
            if (b_file_bstt == 1)
            {
                b_so_id_sdbs = "1";
            }
            else
                b_so_id_sdbs = "0";
            Cthuvien.se.se_nsd p = Cthuvien.se.Fse_KTRA();
            // Units 510, 511 and 512 are the only ones with a column mapping. Other units keep an
            // adapter without a select command.
            if (p.ma_dvi == "510" || p.ma_dvi == "511" || p.ma_dvi == "512")
            {
                ma_kh_ql = "C";
            }
            string filePath = string.Empty;
            DataTable dt = new DataTable();
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            fileDialog.Title = "Select a Excel file";

            // A cancelled dialog leaves filePath empty, and the import stops.
            if (fileDialog.ShowDialog() == DialogResult.OK)
                filePath = fileDialog.FileName;

            if (filePath == string.Empty)
            {
                return;
            }


            try
            {
                System.Data.OleDb.OleDbConnection theConnection = new System.Data.OleDb.OleDbConnection();
                // Any path containing "xlsx" uses the ACE provider; anything else uses Jet. IMEX=1
                // with ImportMixedTypes=Text reads mixed columns as text, so codes keep their
                // leading zeros.
                if (filePath.Contains("xlsx"))
                {
                    theConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath + ";Extended Properties=\"Excel 12.0;IMEX=1;ImportMixedTypes=Text\";";
                }
                else
                {
                    theConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + ";Extended Properties=\"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                }



                System.Data.OleDb.OleDbDataAdapter theDataAdapter = new System.Data.OleDb.OleDbDataAdapter();
                

                if (p.ma_dvi == "510" || p.ma_dvi == "511" || p.ma_dvi == "512")
                {
                    theDataAdapter = new System.Data.OleDb.OleDbDataAdapter(
                                            @"select stt, so_bill as so_hieu, bill_dtac, ma_dtac as bang_cuoc,sku as loai_bp, ma_kh, kluong,set as sets, so_luong as so_kien, ten_nhan as ten_kh, dien_thoai,nuoc as tinh, tinh as phong, huyen as huyen_xa, dchi, zipcode,doanh_thu as dthu,ghi_chu,variant_id as var_id,transaction_id as trans_id from  [Sheet1$]",
                                            theConnection);
                }
                
                
               
                theDataAdapter.Fill(dt);
                // In the "Hoàn thành" state a normal import is reduced with P_DON on ma_kh before
                // empty rows are removed.
                if (trang_thai.Text == "Hoàn thành" & b_file_bstt == 0)
                {
                    Cthuvien.bang.P_DON(ref dt, "ma_kh");
                }
                // xoa hang trong
                // xoa hang ko có ma_kh

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // A row with neither customer code nor bill number counts as empty. It is
                    // tagged "xoa" and removed by P_BO_HANG.
                    if (dt.Rows[i]["ma_kh"].ToString().Trim() == "" & dt.Rows[i]["so_hieu"].ToString().Trim() == "")
                    {
                        dt.Rows[i]["ma_kh"] = "xoa";

                    }
                }
                Cthuvien.bang.P_BO_HANG(ref dt, "ma_kh", "xoa");

                // tinh cuoc trong gid
                dt.TableName = "bill";
                try
                {
                    // Prices are looked up on the server from the whole sheet sent as XML. Result
                    // row i is applied to sheet row i, so both must keep the same order and count.
                    // dthu becomes price × parcel count, e.g. 30000 × 2 = 60000. Any failure
                    // leaves dthu as read from the file.
                    string b_mang = Cthuvien.bang.bang_xml(dt);
                    DataTable t_dt = Cthuvien.dbsql.Fdt_LKE(b_mang, "CPN_BSTT_DROPSHIP_EXCEL");
                    for (int i = 0; i < t_dt.Rows.Count; i++)
                    {
                      
                        dt.Rows[i]["dthu"] = (double.Parse(t_dt.Rows[i]["cuoc"].ToString()) * Int32.Parse(dt.Rows[i]["so_kien"].ToString())).ToString();
                        
                    }
                }
                catch
                {
                }
                // tinh cuoc trong gd
                dt.Columns.Add("huyen", typeof(System.String));
                dt.Columns.Add("vung_sau");
                dt.Columns.Add("cod");
                dt.Columns.Add("cuoc_chinh");
                dt.Columns.Add("cuoc_bs");
                dt.Columns.Add("p_phi", typeof(System.String));
                dt.Columns.Add("tong_cuoc", typeof(System.String));
                dt.Columns.Add("vat");
                dt.Columns.Add("pt_tt");
                dt.Columns.Add("kluong_qd");
                // ten nguoi nhan
                dt.Columns.Add("ng_nhan");
                dt.Columns.Add("ng_phat");
                dt.Columns.Add("ch_ct");
                dt.Columns.Add("so_id");
                dt.Columns.Add("ma_dvi");
                dt.Columns.Add("ma_dvi_htai");
                dt.Columns.Add("ten_ctu");
                dt.Columns.Add("so_id_ctu");
                dt.Columns.Add("ngay_ht");
                dt.Columns.Add("nsd");
                dt.Columns.Add("cuoc_phat");
                dt.Columns.Add("cuoc_phat_bs");
                dt.Columns.Add("c_k");
                dt.Columns.Add("ma_tinh");
                dt.Columns.Add("ma_nt");
                dt.Columns.Add("dthu_qd");
                dt.Columns.Add("cuoc_hx");
                dt.Columns.Add("ma_tke");
                dt.Columns.Add("so_cod");
                dt.Columns.Add("tien_hd");
                dt.Columns.Add("so_hd");
                dt.Columns.Add("cuoc_cod");
                dt.Columns.Add("cuoc_ct");
                dt.Columns.Add("cuoc_cod_dtac");
                dt.Columns.Add("cuoc_ct_dtac");
                dt.TableName = "bill";
                string b_ma_kh_ql = "K";
                Int32 sl_jt = 0, sl_jt0 = 0;

                DataTable dtad = dt.Copy();
                Cthuvien.bang.P_BO_COT(ref dtad, new string[] { "so_hieu" }, 1);
                dtad.Columns.Add("khai_gia");

                if (trang_thai.Text == "Hoàn thành")
                {
                    Cthuvien.bang.P_DON(ref dt, "ma_kh");
                }
                b_id_dong_moi = 10001;
                // Rows without a so_id get temporary ids counting up from 10001, matching ctu_moi.
                for (int dongkt = 0; dongkt < dt.Rows.Count; dongkt++)
                {
                    try
                    {
                        // tu them so_id

                        if (dt.Rows[dongkt]["so_id"].ToString() == "0" || dt.Rows[dongkt]["so_id"].ToString().Trim() == "")
                        {
                            dt.Rows[dongkt]["so_id"] = b_id_dong_moi;
                            b_id_dong_moi += 1;
                        }

                        //----------------------------
                        // xu ly cac bien

                        dt.Rows[dongkt]["cod"] = "0";
                        dt.Rows[dongkt]["huyen"] = "0";

                        string b_dvf = dt.Rows[dongkt]["tinh"].ToString().Trim();
                        dt.Rows[dongkt]["ma_tinh"] = b_dvf;

                        if (trang_thai.Text == "Hoàn thành")
                        {
                            // kiem tra ma_kh tu khai
                            string ma_kh2 = dt.Rows[dongkt]["ma_kh"].ToString();

                            var ma_kh21 = ma_kh2;

                            // The first customer code not found in b_dt_ma_kh, or the first empty
                            // SKU, stops the whole import. Nothing is loaded into the grid.
                            if (Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", ma_kh21) == -1)
                            {
                                MessageBox.Show("loi: Mã kh " + ma_kh21 + " chưa khai báo");
                                return;
                            }

                            // kiem tra loai_bp
                            string loai_bp0 = dt.Rows[dongkt]["loai_bp"].ToString();
                            if (loai_bp0 == "")
                            {
                                MessageBox.Show("Lỗi: SKU dòng " + dt.Rows[dongkt]["stt"].ToString() + " chưa khai ");
                                return;
                            }

                            dt.Rows[dongkt]["huyen"] = "0";
                            dt.Rows[dongkt]["vung_sau"] = "";
                            //cap nhat cuoc
                            string b_lt = dt.Rows[dongkt]["kluong"].ToString();
                            try
                            {

                                // For a dropship row the whole revenue becomes both main charge
                                // and total. All other charges are zeroed and the row is marked
                                // with ch_ct "1".
                                dt.Rows[dongkt]["dthu_qd"] = dt.Rows[dongkt]["dthu"].ToString();
                                dt.Rows[dongkt]["cuoc_chinh"] = dt.Rows[dongkt]["dthu"].ToString();
                                dt.Rows[dongkt]["tong_cuoc"] = dt.Rows[dongkt]["dthu"].ToString();
                                dt.Rows[dongkt]["cuoc_phat"] = "0";
                                dt.Rows[dongkt]["p_phi"] = "0";
                                dt.Rows[dongkt]["vat"] = "0";
                                dt.Rows[dongkt]["cuoc_hx"] = "0";
                                dt.Rows[dongkt]["cod"] = "0";
                                dt.Rows[dongkt]["cuoc_cod"] = "0";
                                dt.Rows[dongkt]["cuoc_ct"] = "0";
                                dt.Rows[dongkt]["cuoc_cod_dtac"] = "0";
                                dt.Rows[dongkt]["cuoc_ct_dtac"] = "0";
                                dt.Rows[dongkt]["cuoc_bs"] = "0";
                                dt.Rows[dongkt]["cuoc_phat"] = "0";
                                dt.Rows[dongkt]["cuoc_phat_bs"] = "0";
                                dt.Rows[dongkt]["so_cod"] = "";
                                dt.Rows[dongkt]["tien_hd"] = "";
                                dt.Rows[dongkt]["so_hd"] = "";
                                dt.Rows[dongkt]["ch_ct"] = "1";

                            }
                            catch
                            {
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The reported row adds 2 to the index to allow for the header row. This
                        // assumes no rows were removed before it.
                        MessageBox.Show(ex.Message + " lỗi dòng " + (dongkt + 2).ToString());
                        return;
                    }

                }
                ten_ctu.Text = "Nhap tu dong" + DateTime.Now.ToString("dd/MM/yyyy");
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");

                // The grid is loaded only after every row passes. b_excel "C" marks the data as
                // coming from a file.
                Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt);
                gr_lke.DataSource = ultraDataSource1;

                btnchon.Visible = true;
                b_excel = "C";
                gr_sua(gr_lke);

                chung_tu_tong(gr_lke);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }

        }

        /// <summary>
        /// Looks up the main charge for a province, district flag, weight, rate table and parcel
        /// type. Returns an empty string when no rate matches.
        /// </summary>
        private string tinh_cuoc_chinh(string b_tinh, string b_huyen, string b_kl, string b_bcuoc, string b_lbp, string b_ma_kh)
        {
            string b_kq;
            Cthuvien.se.se_nsd p = Cthuvien.se.Fse_KTRA();
            string b_dvu = p.ma_dvi ;
            string bang_cuoc = "K";
            // When the "vung_sp" setting is "C", zones are chosen per parcel type; otherwise "K"
            // is used.
            if (Cthuvien.lenh.FQL_KTRA("vung_sp") == "C")
            {
                bang_cuoc = b_lbp;
            }
            Int32 l_huyen = 0;
            // Only "1" counts as a district-level destination; any other value is treated as 0.
            if (b_huyen == "1") l_huyen = 1;
            string b_vung = Classes.khaithac.cuoc_vung(1, bang_cuoc, b_dvu, b_tinh, l_huyen, 0, b_ma_kh);

            object[] sPara = { b_bcuoc, b_lbp, b_kl, b_vung };
            DataTable dt = Cthuvien.dbsql.Fdt_LKE(sPara, "CPN_GTRI_CUOC_CHINH_1");

            if (dt.Rows.Count > 0) b_kq = dt.Rows[0][0].ToString();
            else b_kq = "";
            return b_kq;
        }

    }
}
