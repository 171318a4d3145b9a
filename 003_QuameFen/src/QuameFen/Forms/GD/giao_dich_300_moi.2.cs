/*
 * Code-behind for a shipment-entry grid (gr_lke) bound to ultraDataSource1. It switches the grid
 * between view, new-entry and edit layouts, checks the bill number, customer code and payment
 * method of the active row, and moves the cursor across editable cells. Each checker ends by
 * calling next_cell. next_cell jumps to the next editable visible column or, past the last one,
 * calls xuong_dong to move down or to append a row seeded from the current one. State is shared
 * across calls: b_id_dong_moi hands out so_id values to new rows, and b_so_id_sdbs holds the id
 * that ktra_bp read and xuong_dong tests. Several branches depend on the user's unit code from
 * se.Fse_KTRA().
 */
using System;
using System.Linq;
using System.Resources;
using Infragistics.Win.UltraWinGrid;
using System.Drawing;
using System.Net.NetworkInformation;
using Cthuvien;
using System.Windows.Forms;
using System.Data;
using crpt = CrystalDecisions.Shared;
using CrystalReports;
using CrystalDecisions.Windows;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using Infragistics.Win.UltraWinEditors;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300_moi : fnhap
    {


        /// <summary>
        /// When b_sua is 2, resets the grid to one empty row and opens the b_col column for typing;
        /// otherwise every column is disabled, giving a read-only view.
        /// </summary>
        private void gr_xem(UltraGrid gr, string b_col)
        {
            for (var i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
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
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.Disabled;

            }
        }

        /// <summary>
        /// Prepares the grid for a new shipment: it resets the data source to a single row and
        /// seeds default values. The last statements lock the computed and lookup columns, so the
        /// user types only the inputs.
        /// </summary>
        private void gr_nhap(UltraGrid gr, string b_col)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            for (var i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;

            }

            // The try lets the method continue on layouts that lack the pt_tt or ng_nhan columns.
            try
            {
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = ColumnStyle.DropDownList;
                gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = ColumnStyle.DropDownList;
            }
            catch { }


            ultraDataSource1.Rows.Clear();
            ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;
            gr.Rows[0].Cells[b_col].Activate();
            // so_id comes from the running counter, which is then advanced so the next row gets a
            // different id; xuong_dong draws from the same counter.
            gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;
            b_id_dong_moi++;
            gr.ActiveRow.Cells["loai_bp"].Value = "1";
            gr.ActiveRow.Cells["huyen"].Value = "0";
            gr.ActiveRow.Cells["pt_tt"].Value = "C";
            gr.ActiveRow.Cells["stt"].Value = "1";

            gr.DisplayLayout.Bands[0].Columns["dien_thoai"].CellActivation = Activation.AllowEdit;
            gr.DisplayLayout.Bands[0].Columns["quan_huyen"].CellActivation = Activation.AllowEdit;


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


            // These locks come after every column was enabled above, so they override that loop
            // for the totals, customer name and room columns.
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.Disabled;

            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;

        }

        /// <summary>
        /// Opens every column for editing an existing row, except p_phi and vat. ma_kh becomes
        /// activate-only unless the FQL_HOI_Q query returns "C".
        /// </summary>
        private void gr_sua(UltraGrid gr)
        {


            for (var i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                // The try is per column, so a missing key only skips the rest of that iteration
                // and the loop goes on with the next column.
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = ColumnStyle.DropDownList;
                    gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = ColumnStyle.DropDownList;

                    // These locks repeat on every pass, after the generic AllowEdit. The pass that
                    // reaches p_phi or vat itself therefore still leaves them disabled.
                    gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
                    gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;

                    if (gr.DisplayLayout.Bands[0].Columns[i].Key == "ma_kh")
                    {
                        if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")
                        {
                            gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.ActivateOnly;

                        }
                    }
                }

                catch { }
            }
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Searches columns after the active one, up to index b_so_cot - 1, for the first one that
        /// is both AllowEdit and visible. Example: active index 3, column 4 disabled, column 5
        /// hidden, column 6 editable, so column 6 is chosen.
        /// </summary>
        private void next_cell(UltraGrid gr, int b_so_cot)
        {

            string gt_cot = gr.ActiveCell.Column.Key;
            int b_cot = gr.ActiveCell.Column.Index;
            int b_index = 0;
            for (var i = b_cot + 1; i < b_so_cot; i++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                {
                    if (!gr.DisplayLayout.Bands[0].Columns[i].Hidden)
                    {
                        gr.ActiveRow.Cells[i].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode);
                        // Setting i to b_so_cot ends the loop after the first match; b_index
                        // records that a cell was found.
                        i = b_so_cot;
                        b_index = 1;

                    }
                }
            }
            // No editable cell was left in the row, so control passes to the row-advance logic.
            if (b_index == 0)
                xuong_dong(gr_lke);



        }
        /// <summary>
        /// Leaves and re-enters edit mode on the current cell without moving to another cell.
        /// </summary>
        private void prev_cell(UltraGrid gr, int b_so_cot)
        {

            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
            gr.PerformAction(UltraGridAction.EnterEditMode);

        }
        /// <summary>
        /// Advances to the next grid row. If the stored row id is above 100000, focus goes to the
        /// so_hieu box instead and the grid is not touched.
        /// </summary>
        private void xuong_dong(UltraGrid gr)
        {

            if (System.Double.Parse(b_so_id_sdbs) > 100000)
            {
                so_hieu.Focus();
                so_hieu.SelectAll();
            }
            else
            {
                chung_tu_tong(gr_lke);

                gr.DataSource = ultraDataSource1;

                int iacRow = 0;
                // With no active cell the exception is swallowed and iacRow stays 0, so the copy
                // below uses the first row as its source.
                try { iacRow = gr.ActiveCell.Row.Index; } catch { }
                if (iacRow >= 0)
                {
                    // Header fields are frozen once rows are being entered, so every row shares
                    // the same date, rate table, bag, currency, sending unit and province.
                    ngay_nh.Enabled = false;
                    ma_bcuoc.Enabled = false;
                    tui_so.Enabled = false;
                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false;
                    tinh_gui.Enabled = false;
                }

                // An existing next row is simply entered. Only on the last row is a new row
                // appended and prefilled.
                if (gr.ActiveRow.HasNextSibling())
                {
                    gr.PerformAction(UltraGridAction.BelowCell);
                }

                else if (!gr.ActiveRow.HasNextSibling())
                {

                    ultraDataSource1.Rows.Add();


                    // Copies columns 2 through b_so_cot - 9 from the current row into the new one.
                    // For example, b_so_cot = 30 copies indexes 2 to 21. Payment method and
                    // receiver are copied separately below.
                    for (var i = 2; i <= b_so_cot - 9; i++)
                    {
                        gr.Rows[iacRow + 1].Cells[i].Value = gr.Rows[iacRow].Cells[i].Value;
                    }
                    gr.Rows[iacRow + 1].Cells["pt_tt"].Value = gr.Rows[iacRow].Cells["pt_tt"].Value;
                    gr.Rows[iacRow + 1].Cells["ng_nhan"].Value = gr.Rows[iacRow].Cells["ng_nhan"].Value;

                    // Surcharge, COD and vung_sau are cleared because they are specific to each
                    // shipment.
                    gr.Rows[iacRow + 1].Cells["vung_sau"].Value = "";
                    gr.Rows[iacRow + 1].Cells["cuoc_bs"].Value = "0";
                    gr.Rows[iacRow + 1].Cells["cod"].Value = "0";
                    // A new row whose so_id is still blank takes the next counter value, as
                    // gr_nhap does for the first row.
                    if (gr.Rows[iacRow + 1].Cells["so_id"].Value.ToString() == "")
                    {
                        gr.Rows[iacRow + 1].Cells["so_id"].Value = b_id_dong_moi;
                        b_id_dong_moi++;
                    }

                }


                Cthuvien.grid2.P_DAT_STT(gr_lke);

                // iacRow + 1 is the row just below, whether it already existed or was appended
                // above.
                gr.Rows[iacRow + 1].Activate();
                gr.ActiveRow.Cells["so_hieu"].Activate();
                btnchon.Visible = true;
                // The flag is set to "C" once a row has been added or entered, and the choose
                // button is shown.
                b_xoa_dong = "C";

                if (gr.ActiveCell.Value.ToString() == "")
                {

                    try { gr.ActiveCell.Value = loc_so(gr.Rows[iacRow].Cells["so_hieu"].Text); gr.ActiveCell.Value = ""; } catch { }
                }

                gr.PerformAction(UltraGridAction.EnterEditMode);
            }
        }
        /// <summary>
        /// Puts the cursor back on column b_cot of the active row. If there is no active row the
        /// access throws, and the first row is used instead.
        /// </summary>
        private void cot_act(UltraGrid b_gr, string b_cot)
        {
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
        /// <summary>
        /// Checks the bill number in column b_cot and then moves on or reports the error. First it
        /// stores the row's so_id in b_so_id_sdbs for xuong_dong and for the copy step at the end.
        /// </summary>
        private void ktra_bp(UltraGrid gr, string b_cot)
        {

            string b = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            string b_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            b_so_id_sdbs = b_id;

            se.se_nsd nsd = se.Fse_KTRA();
            // For these units, a bill that does not start with "A" must have 8 characters, and its
            // last digit must equal characters 2–7 mod 7. Example: "X1234564" passes because
            // 123456 % 7 = 4.
            if (nsd.ma_dvi == "610" || nsd.ma_dvi == "611" || nsd.ma_dvi == "590" || nsd.ma_dvi == "591")
            {
                if (b.Substring(0, 1).ToUpper() != "A")
                {
                    if (b.Length != 8)
                    {
                        MessageBox.Show("lỗi:Bill không hợp lệ");
                        return;
                    }
                    try
                    {
                        int bc = System.Int32.Parse(b.Substring(1, 6));
                        int bp = System.Int32.Parse(b.Substring(7, 1));
                        int bt = bc % 7;
                        if (bt != bp)
                        {
                            MessageBox.Show("lỗi:Bill không hợp lệ"); return;
                        }
                    }
                    catch (Exception exp)
                    {
                        MessageBox.Show(exp.Message);
                    }
                }
            }

            // An empty bill is not checked further. The cursor advances only when chk_bill_td is
            // ticked.
            if (b == "")
            {
                if (chk_bill_td.Checked)
                {
                    next_cell(gr_lke, b_so_cot);
                    if (b_chuyen_hang == "1")
                    {
                        b_so_id_sdbs = "0";
                    }
                }
                return;

            }


            // The count includes the active row itself, so a value greater than 1 means another
            // row already holds this bill. The cell is then cleared.
            int b_trung = 0;
            for (var i = 0; i < gr.Rows.Count; i++)
            {
                if (gr.Rows[i].Cells[b_cot].Text.ToString() == b)
                {
                    b_trung = b_trung + 1;

                }
            }
            if (b_trung > 1)
            {
                MessageBox.Show("Trùng số hiệu");
                int iacRow = gr.ActiveRow.Index;
                gr.Rows[iacRow].Cells[b_cot].Value = "";
                return;
            }


            // If there is no rate-table selection, ToString throws. The catch then allows the
            // entry only when the FQL_KTRA check on "khai_thac" returns "C".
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
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") != "C")
                {
                    MessageBox.Show("Lỗi: chưa chọn tuyến phát");
                    return;
                }

            }

            string dt_nhan = "";

            dt_nhan = Cthuvien.chuyen.CNG_CSO(ngay_nh.Text);
            object[] mang = new object[] { b, dt_nhan };
            string b_kt;
            b_kt = "1";
            string b_ma_kh;
            b_ma_kh = "";
            b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
            string b_id_dong;
            b_id_dong = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();

            // The server check runs only for rows with a blank id or an id below 100000, or with
            // no customer code. Its first column is the status code and its second is the customer
            // code. Rows whose id is above 100000 always get status "1".
            if ((b_id_dong == "" || System.Double.Parse(b_id_dong) < 100000) || b_ma_kh == "")
            {
                System.Data.DataTable dt = Cthuvien.dbsql.Fdt_LKE(mang, "CPN_KTRA_BP_1");
                
                 b_kt = dt.Rows[0][0].ToString();
                 b_ma_kh = dt.Rows[0][1].ToString();
                 if (System.Double.Parse(b_so_id_sdbs) > 100000)
                     b_kt = "1";
            }
            // When b_nhap_kh is "C", the customer code always comes from the row selected in
            // ten_ctu, even if the grid already had one.
            if (b_nhap_kh == "C")
               gr_lke.ActiveRow.Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;

            // Statuses 0, 3 and 5 show an error and return the cursor to the bill cell. Statuses 1
            // and 2 advance. Status 4 fills the customer returned by the server check and
            // advances.
            switch (b_kt)
            {
                case "0":
                    MessageBox.Show("Lỗi: Số bill đã sử dụng");
                    cot_act(gr_lke, b_cot);
                    break;
                case "1":
                    next_cell(gr_lke, b_so_cot);
                    break;
                case "2":
                    next_cell(gr_lke, b_so_cot);
                    break;
                case "3":
                    MessageBox.Show("Lỗi: Chưa giao khách hàng");
                    cot_act(gr_lke, b_cot);
                    break;
                case "4":

                    gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh;
                  
                    // For these units the server-assigned customer is fixed: the column becomes
                    // activate-only, keeps normal colours, and the customer's name is put in front
                    // of the ten_huyen text.
                    if (nsd.ma_dvi == "250" || nsd.ma_dvi == "251" || nsd.ma_dvi == "252" || nsd.ma_dvi == "253" || nsd.ma_dvi == "254" || nsd.ma_dvi == "255" || nsd.ma_dvi == "610" || nsd.ma_dvi == "611" || nsd.ma_dvi == "590" || nsd.ma_dvi == "591")
                    {
                        ma_kh.Checked = false;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.ActivateOnly;
                        int lt = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma_kh);

                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;
                        ten_huyen.Text = Cthuvien.se.b_dt_ma_kh.Rows[lt]["ten"].ToString() + " : " + ten_huyen.Text;

                    }
                    next_cell(gr_lke, b_so_cot);
                    break;
                case "5":
                    MessageBox.Show("Loi: Bill khong hop le");
                    cot_act(gr_lke, b_cot);
                    break;

            }
            // From the second row on, blank payment method, receiver, customer, province and type
            // fields take the value of the row above. This runs unless the stored id is "0".
            if (b_so_id_sdbs != "0")
            {
                int b_dong = gr.ActiveRow.Index;
                if (b_dong > 0)
                {
                    
                    if (gr.Rows[b_dong].Cells["pt_tt"].Value.ToString() == "")
                    {
                        gr.Rows[b_dong].Cells["pt_tt"].Value = gr.Rows[b_dong - 1].Cells["pt_tt"].Value;
                    }
                    if (gr.Rows[b_dong].Cells["ng_nhan"].Value.ToString() == "")
                    {
                        gr.Rows[b_dong].Cells["ng_nhan"].Value = gr.Rows[b_dong - 1].Cells["ng_nhan"].Value;

                    }
                    // A weight of "0.000000" counts as unset. For units 740, 741 and 743 the
                    // weights are not inherited.
                    if (gr.Rows[b_dong].Cells["kluong_qd"].Value.ToString() == "0.000000")
                    {
                        if (nsd.ma_dvi != "740" & nsd.ma_dvi != "741" & nsd.ma_dvi != "743")
                        {
                            gr.Rows[b_dong].Cells["kluong_qd"].Value = gr.Rows[b_dong - 1].Cells["kluong_qd"].Value;
                        }
                    }
                    if (gr.Rows[b_dong].Cells["kluong"].Value.ToString() == "0.000000")
                    {
                        if (nsd.ma_dvi != "740" & nsd.ma_dvi != "741" & nsd.ma_dvi != "743")
                        {
                            gr.Rows[b_dong].Cells["kluong"].Value = gr.Rows[b_dong - 1].Cells["kluong"].Value;
                        }
                    }
                    if (gr.Rows[b_dong].Cells["ma_kh"].Value.ToString() == "")
                    {
                        gr.Rows[b_dong].Cells["ma_kh"].Value = gr.Rows[b_dong - 1].Cells["ma_kh"].Value;
                    }
                    if (gr.Rows[b_dong].Cells["tinh"].Value.ToString() == "" )
                    {
                        gr.Rows[b_dong].Cells["tinh"].Value = gr.Rows[b_dong - 1].Cells["tinh"].Value;
                    }
                    if (gr.Rows[b_dong].Cells["loai_bp"].Value.ToString() == "")
                    {
                        gr.Rows[b_dong].Cells["loai_bp"].Value = gr.Rows[b_dong - 1].Cells["loai_bp"].Value;
                    }
                    

                }
            }
            // With b_chuyen_hang set to "1", the stored id is reset to "0" after every check.
            if (b_chuyen_hang == "1")
            {
                b_so_id_sdbs = "0";
            }
        }

        /// <summary>
        /// Resolves the customer code in column b_cot and loads that customer's details into the
        /// row and the form.
        /// </summary>
        private void ktra_kh(UltraGrid gr, string b_cot)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            string b = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // For unit 190 the typed text is a short name, and it is replaced by the customer code
            // found under ten_tat.
            if (nsd.ma_dvi == "190")
                b = Cthuvien.se.b_dt_ma_kh.Rows[Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ten_tat", b)]["ma"].ToString();
            // Only the part before the first dash is kept and written back. Example: "KH01-ABC"
            // becomes "KH01". It is also kept in b_ma_kh_spx.
            if (b.IndexOf("-") != -1)
            {
                b = b.Substring(0, b.IndexOf("-"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b;
                b_ma_kh_spx = b;

            }

            string b_so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            string b_so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();

            // For unit 631, six-character codes starting with KG or VT are accepted. Any other
            // code found in the customer table is refused, and the message shows that row's mo_ta.
            if (nsd.ma_dvi == "631")
            {
                if (b.Length == 6 & (b.Substring(0, 2) == "KG" || b.Substring(0, 2) == "VT"))
                {

                }
                else
                {
                    int x = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b);
                    if (x > 0)
                    {
                        MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" + Cthuvien.se.b_dt_ma_kh.Rows[x]["mo_ta"].ToString());
                        return;
                    }
                }
            }



            
            object[] mang = new object[] { b};
            // The room dropdown lists only this customer's rows, with ma_kh removed. It shows ma
            // and stores ten.
            System.Data.DataTable dt = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_phong_kh, "ma_kh",b);
            Cthuvien.bang.P_BO_COT(ref dt, "ma_kh");
            dr_phong.DataSource = dt;

            dr_phong.DisplayMember = "ma";
            dr_phong.ValueMember = "ten";

            DataTable dt1 = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_ma_kh, "ma", b);
            // The VAT box is ticked only when the ktra_vat parameter for this customer returns
            // "C".
            string check_vat = Cthuvien.lenh.FHOI_THAMSO("ktra_vat", b);
            if (check_vat == "C")
            {
                chk_vat.Checked = true;
            }
            else
            {
                chk_vat.Checked = false;
            }
            // The try covers an unknown customer (no rows in dt1): the default receiver is left
            // unchanged.
            try
            {
                if (dt1.Rows[0]["giaonhan"].ToString().Trim() != "")
                    gr.ActiveRow.Cells["ng_nhan"].Value = dt1.Rows[0]["giaonhan"].ToString();
            }
            catch { }
            try
            {
                if (b_kieu_cty == "740" || b_kieu_cty == "200")
                {

                }
                else
                {
                    // The customer name is not filled for company types 740 and 200. For unit 190
                    // the name also goes into the phong cell.
                    gr.ActiveRow.Cells["ten_kh"].Value = dt1.Rows[0]["ten"].ToString();
                }
                if(nsd.ma_dvi =="190")
                {
                    gr.ActiveRow.Cells["phong"].Value = dt1.Rows[0]["ten"].ToString();
                }
                ten_huyen.Text = dt1.Rows[0]["ten"].ToString();

                next_cell(gr, b_so_cot);

            }
            catch (Exception)
            {
                // If the lookup failed, next_cell is not reached. Unit 210 moves to the province
                // cell; other units stay on the customer cell.
                if (nsd.ma_dvi == "210" )
                {
                    gr_lke.ActiveRow.Cells["tinh"].Activate(); gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                }

            }
        }


        /// <summary>
        /// Normalises the payment method and, for method "N", keeps a collection note at the front
        /// of ghi_chu.
        /// </summary>
        private void ktra_ttoan(UltraGrid gr, string b_cot)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            string b = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
            string ma_bcuoc = "";
            try { ma_bcuoc = this.ma_bcuoc.SelectedValue.ToString(); } catch { }
            string b_con = "0";
            // The cell is reset to "C" for anything other than C, T or P. The local b keeps the
            // typed value, so an "N" still reaches the note logic below.
            if (b == "C" || b == "T" || b == "P")
            {

            }
            else
            {
                gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
            }
            if (b == "N")
            {
                // The note has the form "Thu <formatted tien_hd>;". It is added in front of the
                // existing notes unless ghi_chu already contains it, and never for unit 150.
                string b_mang = "Thu " + Cthuvien.chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + ";";
                if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_mang))
                {
                    if (nsd.ma_dvi == "150" ) { }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_mang + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                }
                else
                {
                    // If the note is already present, it is rebuilt from tien_hd + cuoc_cod and
                    // replaces the whole ghi_chu. Example: 100000 + 20000 gives a note for 120000.
                    // Units 150 and 550 keep their text.
                    string b0 = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                    b0 = b0.Replace(b_mang, "");
                    double b1 = Cthuvien.chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + Cthuvien.chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
                    b_mang = "Thu " + Cthuvien.chuyen.CH_CSO(b1.ToString(), -1) + ";";
                    if (nsd.ma_dvi == "150" || nsd.ma_dvi== "550") { }
                    else
                    gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_mang;
                }

            }
            // The cursor always advances afterwards, whichever branch ran.
            next_cell(gr, b_so_cot);

        }

    }
}
