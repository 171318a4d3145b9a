/*
 * Drives row-by-row entry of bill numbers in the gr_lke grid. gr_nhap, gr_sua and gr_xem set which
 * columns can be edited for new, edit and view modes. next_cell and xuong_dong move the cursor
 * forward, and when no editable column is left they add a new row seeded from the previous one.
 * ktra_bp validates a typed bill number against local rules and a database lookup, then decides
 * whether to move on or keep focus. Shared form fields such as b_id_dong_moi, b_so_id_sdbs and
 * ultraDataSource1 carry state between these calls.
 */
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Bson;
using System.Resources;
using Newtonsoft.Json.Linq;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Rendering;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad : Cthuvien.fnhap
    {
        private void gr_xem(UltraGrid gr, string b_col)
        {
            // The b_sua == 2 branch runs once per column, so the data source is reset to one blank
            // row and only b_col is made editable; any other b_sua value disables every column.
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                if (b_sua == 2)
                {
                    ultraDataSource1.Rows.Clear();
                    ultraDataSource1.Rows.Add();
                    gr.DataSource = ultraDataSource1;
                    gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Activation.AllowEdit;
                    gr.PerformAction(UltraGridAction.EnterEditMode);
                }
                else
                {
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.Disabled;
                }
            }
        }
        private void gr_nhap(UltraGrid gr, string b_col)
        {
            // The session user returned here is later written into the new row's ng_nhan cell as
            // the receiver.
            se.se_nsd b_kt = se.Fse_KTRA();
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
            }

            // Setting the pt_tt column style is wrapped so that a grid without a pt_tt column does
            // not stop the setup.
            try
            {
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            }
            catch
            {
            }
            // Entry starts from a single blank row in the shared data source, so rows already
            // shown are discarded.
            ultraDataSource1.Rows.Clear();
            ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;
            gr.Rows[0].Cells[b_col].Activate();
            // b_id_dong_moi is a running counter; incrementing it after each use gives every new
            // row its own so_id, e.g. 5 is used here and the next row gets 6.
            gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;
            b_id_dong_moi++;
            gr.ActiveRow.Cells["loai_bp"].Value = "1";
            gr.ActiveRow.Cells["huyen"].Value = "0";
            gr.ActiveRow.Cells["pt_tt"].Value = "C";
            gr.ActiveRow.Cells["stt"].Value = "1";

            gr.ActiveRow.Cells["ng_nhan"].Value = b_kt.nsd;

            // Each of these controls is passed with gr_lke to chon_cot.
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(vung_sau, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            gr.PerformAction(UltraGridAction.EnterEditMode);
            // These columns are locked after edit mode is entered, so the user cannot type totals,
            // VAT, revenue, department, customer name or surcharge directly.
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
        }
        private void gr_sua(UltraGrid gr)
        {
            // The try block covers each column; if the pt_tt column is missing, the exception also
            // skips the ma_kh check for that column.
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;

                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    if (gr.DisplayLayout.Bands[0].Columns[i].Key == "ma_kh")
                    {
                        // ma_kh stays editable only when lenh.FQL_HOI_Q("CPN", "NBO", "M") returns
                        // "C"; any other answer makes it NoEdit.
                        if (lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")
                        {
                            gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                        }
                    }
                }
                catch
                {
                }
            }
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }
        private void next_cell(UltraGrid gr, int b_so_cot)
        {
            string b_cot = gr.ActiveCell.Column.Key;
            int b_so_cot_2 = gr.ActiveCell.Column.Index;
            int b_next = 0;
            // The scan looks only at columns to the right of the active one and below b_so_cot. It
            // stops at the first visible AllowEdit column by setting i to the bound.
            for (int i = b_so_cot_2 + 1; i < b_so_cot; i++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].Hidden != true)
                    {
                        gr.ActiveRow.Cells[i].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode);
                        i = b_so_cot;
                        b_next = 1;
                    }
                }
            }
            // When no editable column remains in this row, control moves on to the next row
            // through xuong_dong.
            if (b_next == 0)
            {
                xuong_dong(gr_lke);
            }
        }

        private void prev_cell(UltraGrid gr, int b_so_cot)
        {
            // b_so_cot is unused here; the grid's own previous-tab action picks the target cell.
            gr.PerformAction(UltraGridAction.PrevCellByTab);
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }
        private void xuong_dong(UltraGrid gr)
        {
            // A nonzero b_so_id_sdbs means an existing document is being amended, so focus returns
            // to the so_hieu control and no row is added.
            if (b_so_id_sdbs != "0")
            {
                so_hieu.Focus();
                so_hieu.SelectAll();
            }
            else
            {
                // Totals are recomputed before the data source is rebound and the cursor moves.
                chung_tu_tong(gr_lke);
                gr.DataSource = ultraDataSource1;
                // kk stays 0 when there is no active cell, so the copy below then uses row 0 as
                // its source.
                int kk = 0;
                try
                {
                    kk = gr.ActiveCell.Row.Index;
                }
                catch
                {
                }
                // Once any row is being entered, the header fields that apply to the whole
                // document are locked, and only tinh_gui stays enabled.
                if (kk >= 0)
                {
                    ngay_nh.Enabled = false;
                    ma_bcuoc.Enabled = false;
                    tui_so.Enabled = false;
                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false;
                    tinh_gui.Enabled = true;
                }
                // An existing next row is simply entered. Otherwise a new row is appended and
                // seeded with the previous row's values.
                if (gr.ActiveRow.HasNextSibling())
                {
                    gr.PerformAction(UltraGridAction.BelowCell);
                }
                else
                  if (gr.ActiveRow.HasNextSibling() == false)
                {
                    ultraDataSource1.Rows.Add();
                    // Copy dòng trước cho dòng mới
                    gr.Rows[kk + 1].Cells["loai_bp"].Value = gr.Rows[kk].Cells["loai_bp"].Value;
                    gr.Rows[kk + 1].Cells["ma_kh"].Value = gr.Rows[kk].Cells["ma_kh"].Value;
                    gr.Rows[kk + 1].Cells["tinh"].Value = gr.Rows[kk].Cells["tinh"].Value;
                    gr.Rows[kk + 1].Cells["dchi"].Value = gr.Rows[kk].Cells["dchi"].Value;
                    gr.Rows[kk + 1].Cells["kluong"].Value = gr.Rows[kk].Cells["kluong"].Value;
                    gr.Rows[kk + 1].Cells["huyen"].Value = gr.Rows[kk].Cells["huyen"].Value;
                    gr.Rows[kk + 1].Cells["pt_tt"].Value = gr.Rows[kk].Cells["pt_tt"].Value;
                    gr.Rows[kk + 1].Cells["ng_nhan"].Value = gr.Rows[kk].Cells["ng_nhan"].Value;
                    // Remote-area, extra charge and COD values are reset for the new row instead
                    // of being copied.
                    gr.Rows[kk + 1].Cells["vung_sau"].Value = "";
                    gr.Rows[kk + 1].Cells["cuoc_bs"].Value = "0";
                    gr.Rows[kk + 1].Cells["cod"].Value = "0";
                    // A new row has no id yet, so it takes the next value of the b_id_dong_moi
                    // counter.
                    if (gr.Rows[kk + 1].Cells["so_id"].Value.ToString() ==
                    "")
                    {
                        gr.Rows[kk + 1].Cells["so_id"].Value = b_id_dong_moi;
                        b_id_dong_moi++;
                    }
                }

                // Row sequence numbers are rewritten after the add so stt follows row order.
                grid2.P_DAT_STT(gr_lke);
                // The cursor lands on the so_hieu cell of row kk + 1, ready for the next bill
                // number.
                gr.Rows[kk + 1].Activate();
                gr.ActiveRow.Cells["so_hieu"].Activate();

                btnchon.Visible = true;
                // b_xoa_dong is set to "C" and the pick button is shown as soon as a row has been
                // added or entered.
                b_xoa_dong = "C";
                if (gr.ActiveCell.Value.ToString() == "")
                {
                    try
                    {
                        gr.ActiveCell.Value = loc_so(gr.Rows[kk].Cells["so_hieu"].Text);
                        gr.ActiveCell.Value = "";
                    }
                    catch
                    {
                    }
                }
                gr.PerformAction(UltraGridAction.EnterEditMode);
            }
        }
        private void cot_act(UltraGrid b_gr, string b_cot)
        {
            // If there is no active row, the exception falls back to the same column in the first
            // row.
            try
            {
                b_gr.ActiveRow.Cells[b_cot].Activate();
            }
            catch
            {
                b_gr.Rows[0].Cells[b_cot].Activate();
            }
            b_gr.PerformAction(UltraGridAction.EnterEditMode);
        }
        private void ktra_bp(UltraGrid gr, string b_cot)
        {
            string b_so_hieu = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // Bill numbers with non-ASCII characters are rejected before any other check.
            if (kytu.P_KTRA_ASCII(b_so_hieu) == false)
            {
                MessageBox.Show("Sai ký tự bill");
                return;
            }
            string b_bill_moi = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            se.se_nsd b_dt = se.Fse_KTRA();
            // For units 610, 611 and 590, a non-empty bill that does not start with "A" must be 8
            // characters long. Characters 2 to 7, read as a number mod 7, must equal the last
            // digit. For example, in "B1234564", 123456 % 7 = 4, which matches the final 4.
            if (b_dt.ma_dvi == "610" || b_dt.ma_dvi == "611" || b_dt.ma_dvi == "590")
            {
                if (b_so_hieu == "" || b_so_hieu.Substring(0, 1).ToUpper() == "A")
                {
                }
                else
                {
                    if (b_so_hieu.Length != 8)
                    {
                        MessageBox.Show("lỗi:Bill không hợp lệ");
                        return;
                    }
                    try
                    {
                        int b_hang_tram = int.Parse(b_so_hieu.Substring(1, 6));
                        int b_ht_het = int.Parse(b_so_hieu.Substring(7, 1));
                        int b_phan_du = b_hang_tram % 7;
                        if (b_phan_du != b_ht_het)
                        {
                            MessageBox.Show("lỗi:Bill không hợp lệ");
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
            // An empty bill stops here, unless chk_bill_td is checked, in which case the cursor
            // moves to the next cell.
            if (b_so_hieu == "")
            {
                if (chk_bill_td.Checked == false)
                    return;
                else
                {
                    next_cell(gr_lke, b_so_cot);
                    return;
                }
            }


            int d1 = 0;
            // The count includes the active row itself, so a value above 1 means another row
            // already holds this bill number, and the entered value is cleared.
            for (int i = 0; i < gr.Rows.Count; i++)
            {
                if (gr.Rows[i].Cells[b_cot].Text.ToString() == b_so_hieu)
                {
                    d1 = d1 + 1;
                }
            }
            if (d1 > 1)
            {
                MessageBox.Show("Trùng số hiệu");
                int xx = gr.ActiveRow.Index;
                gr.Rows[xx].Cells[b_cot].Value = "";
                return;
            }
            // If no rate table is selected, SelectedValue.ToString() throws. The catch then allows
            // the entry only when lenh.FQL_KTRA("khai_thac") returns "C".
            try
            {
                if (ma_bcuoc.SelectedValue.ToString() == "")
                {
                    MessageBox.Show("Lỗi: chưa chọn bảng cước");
                    return;
                }
            }
            catch
            {
                if (lenh.FQL_KTRA("khai_thac") != "C")
                {
                    MessageBox.Show("Lỗi: chưa chọn tuyến phát");
                    return;
                }
            }
            string b_ngay_nh = "";
            b_ngay_nh = chuyen.CNG_CSO(ngay_nh.Text);
            object[] _b_parameter = { b_so_hieu, b_ngay_nh };
            // k_nhay defaults to "1" (move on) when the database lookup is skipped.
            string k_nhay = "1";
            string b_ma_kh = "";
            b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
            string b_xxx = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
            // CPN_KTRA_BP_1 is consulted only when the row has no so_id, an so_id below 100000, or
            // no customer. Its first row gives the status code and the customer code.
            if (b_xxx == "" || double.Parse(b_xxx) < 100000 || b_ma_kh == "")
            {
                DataTable dt_kt = dbsql.Fdt_LKE(_b_parameter, "CPN_KTRA_BP_1");
                k_nhay = dt_kt.Rows[0][0].ToString();
                b_ma_kh = dt_kt.Rows[0][1].ToString();
                // When the document or the row id is above 100000, the returned status is
                // overridden to "1" so the entry proceeds.
                if (double.Parse(b_so_id_sdbs) > 100000) k_nhay = "1";
                if (double.Parse(b_xxx) > 100000) k_nhay = "1";
            }
            // With b_nhap_kh set to "C", the customer chosen in ten_ctu overrides the customer
            // code for this row.
            if (b_nhap_kh == "C")
                gr_lke.ActiveRow.Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;


            // Statuses 0, 3 and 5 show an error and keep focus on the bill cell through cot_act.
            // Statuses 1, 2 and 4 move to the next cell, and status 4 also fills in the customer.
            // Any other value does neither.
            switch (k_nhay)
            {
                case "0":
                    {
                        MessageBox.Show("Lỗi: Số bill đã sử dụng");
                        cot_act(gr_lke, b_cot);
                        break;
                    }
                case "1":
                    {
                        next_cell(gr_lke, b_so_cot);
                        break;
                    }
                case "2":
                    {
                        next_cell(gr_lke, b_so_cot);
                        break;
                    }
                case "3":
                    {
                        MessageBox.Show("Lỗi: Chưa giao khách hàng");
                        cot_act(gr_lke, b_cot);
                        break;
                    }
                case "4":
                    {
                        gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh;
                        // For these units, the customer column is locked and forced to black on
                        // white even when disabled. The customer's name from se.b_dt_ma_kh is
                        // prepended to ten_huyen.
                        if (b_dt.ma_dvi == "250" || b_dt.ma_dvi == "251" || b_dt.ma_dvi == "252" || b_dt.ma_dvi == "253" || b_dt.ma_dvi == "254" || b_dt.ma_dvi == "255" || b_dt.ma_dvi == "610" || b_dt.ma_dvi == "611" || b_dt.ma_dvi == "590")
                        {
                            ma_kh.Checked = false;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                            int b_dong = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh);
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;

                            ten_huyen.Text = se.b_dt_ma_kh.Rows[b_dong]["ten"].ToString() + " : " + ten_huyen.Text;
                        }
                        next_cell(gr_lke, b_so_cot);
                        break;
                    }
                case "5":
                    {
                        MessageBox.Show("Loi: Bill khong hop le");
                        cot_act(gr_lke, b_cot);
                        break;
                    }
            }
            // When amending, blank fields in the active row, other than the first, are filled from
            // the row above. A kluong of "0.000000" counts as blank.
            if (b_so_id_sdbs != "0")
            {
                int xx = gr.ActiveRow.Index;
                if (xx > 0)
                {
                    if (gr.Rows[xx].Cells["pt_tt"].Value.ToString() == "")
                    {
                        gr.Rows[xx].Cells["pt_tt"].Value = gr.Rows[xx - 1].Cells["pt_tt"].Value;
                    }
                    if (gr.Rows[xx].Cells["ng_nhan"].Value.ToString() == "")
                    {
                        gr.Rows[xx].Cells["ng_nhan"].Value = gr.Rows[xx - 1].Cells["ng_nhan"].Value;
                    }
                    if (gr.Rows[xx].Cells["kluong"].Value.ToString() == "0.000000")
                    {
                        gr.Rows[xx].Cells["kluong"].Value = gr.Rows[xx - 1].Cells["kluong"].Value;
                    }
                    if (gr.Rows[xx].Cells["ma_kh"].Value.ToString() == "")
                    {
                        gr.Rows[xx].Cells["ma_kh"].Value = gr.Rows[xx - 1].Cells["ma_kh"].Value;
                    }
                    if (gr.Rows[xx].Cells["tinh"].Value.ToString() == "")
                    {
                        gr.Rows[xx].Cells["tinh"].Value = gr.Rows[xx - 1].Cells["tinh"].Value;
                    }
                    if (gr.Rows[xx].Cells["loai_bp"].Value.ToString() == "")
                    {
                        gr.Rows[xx].Cells["loai_bp"].Value = gr.Rows[xx - 1].Cells["loai_bp"].Value;
                    }
                }
            }

            // Unit 805 also queries CPN_KTRA_BP_KH_805. When trang_thai is "0", the returned row
            // fills the active row's fields. Any error, such as an empty result, is ignored.
            if(b_dt.ma_dvi == "805")
            {
                object[] _b_par = { b_so_hieu };
                try
                {
                    DataTable ktra = dbsql.Fdt_LKE(_b_par, "CPN_KTRA_BP_KH_805");
                    if (ktra.Rows[0]["trang_thai"].ToString() == "0")
                    {
                        gr_lke.ActiveRow.Cells["ma_kh"].Value = ktra.Rows[0]["ma_kh"].ToString();
                        gr_lke.ActiveRow.Cells["loai_bp"].Value = ktra.Rows[0]["loai_bp"].ToString();
                        gr_lke.ActiveRow.Cells["phong"].Value = ktra.Rows[0]["phong"].ToString();
                        gr_lke.ActiveRow.Cells["tinh"].Value = ktra.Rows[0]["tinh"].ToString();
                        gr_lke.ActiveRow.Cells["ten_kh"].Value = ktra.Rows[0]["ten_ng_nh"].ToString();
                        gr_lke.ActiveRow.Cells["dien_thoai"].Value = ktra.Rows[0]["dt_ng_nh"].ToString();
                        gr_lke.ActiveRow.Cells["dchi"].Value = ktra.Rows[0]["dchi"].ToString();
                        gr_lke.ActiveRow.Cells["huyen"].Value = ktra.Rows[0]["huyen"].ToString();
                        gr_lke.ActiveRow.Cells["kluong"].Value = ktra.Rows[0]["kluong"].ToString();
                        gr_lke.ActiveRow.Cells["vung_sau"].Value = ktra.Rows[0]["vung_sau"].ToString();
                        gr_lke.ActiveRow.Cells["cod"].Value = ktra.Rows[0]["cod"].ToString();
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = ktra.Rows[0]["ghi_chu"].ToString();
                        gr_lke.ActiveRow.Cells["pt_tt"].Value = ktra.Rows[0]["pt_tt"].ToString();
                        gr_lke.ActiveRow.Cells["kluong_qd"].Value = ktra.Rows[0]["kluong_qd"].ToString();

                    }
                 }
                catch
                {

                }
            }
        }
    }

}
