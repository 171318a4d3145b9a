/*
 * Validates a bill number typed into the list grid and prepares grid cells for editing. ktra_bp
 * reads the active row's bill cell and checks its characters. For some unit codes it also checks a
 * mod-7 check digit, and it looks for duplicates in the grid. Unless the row already has an id and
 * a customer, it then asks the CPN_KTRA_BP_1 procedure for a status code. That status decides
 * whether an error is shown and focus returns to the bill cell through cot_act, or the cursor
 * moves on, and blank fields of the row can then be copied from the row above.
 */
using Cthuvien;
using System;
using System.Data;

using System.Windows.Forms;
using System.Drawing;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;

using System.Data.OleDb;
using static Cthuvien.se;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_850 : Cthuvien.fnhap
    {

        /// <summary>
        /// Opens every column of the first band for editing and makes pt_tt a drop-down list; ma_kh
        /// is locked again unless the FQL_HOI_Q lookup returns "C".
        /// </summary>
        private void gr_sua(UltraGrid gr)
        {



            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
                    // This runs on every pass; if pt_tt is missing, the exception is swallowed,
                    // but the AllowEdit set just above has already been applied.
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;

                    if (gr.DisplayLayout.Bands[0].Columns[i].Key == "ma_kh") { if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C") { gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit; } }
                }
                catch
                {
                }
            }



            gr.PerformAction(UltraGridAction.EnterEditMode);





        }
        /// <summary>
        /// Moves to the next cell and opens it for editing; b_so_cot is not read here.
        /// </summary>
        private void prev_cell(UltraGrid gr, int b_so_cot)
        {
            gr.PerformAction(UltraGridAction.NextCell);
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }








        /// <summary>
        /// Returns focus to column b_cot so the bill can be typed again after an error.
        /// </summary>
        private void cot_act(UltraGrid b_gr, string b_cot)
        {
            try
            {
                b_gr.ActiveRow.Cells[b_cot].Activate();
            }
            catch
            {
                // Reached when reading the active row fails, such as when no row is active; falls
                // back to the first row, so an empty grid would throw here.
                b_gr.Rows[0].Cells[b_cot].Activate();
            }
            b_gr.PerformAction(UltraGridAction.EnterEditMode);


        }
        /// <summary>
        /// Checks the bill in column b_cot of the active row, then moves the cursor on or back
        /// depending on the result.
        /// </summary>
        private void ktra_bp(UltraGrid gr, string b_cot)
        {


            string b_so = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();




            if (kytu.P_KTRA_ASCII(b_so) == false)
            {
                MessageBox.Show("Sai ký tự bill");
                return;
            }
            se_nsd sd = Fse_KTRA();
            // Only units 610, 611 and 590 apply the check-digit rule, and bills starting with A or
            // a skip it.
            if (b_so != "" && ((sd.ma_dvi == "610") || sd.ma_dvi == "611" || sd.ma_dvi == "590"))
            {
                if (b_so.Substring(0, 1).ToUpper() == "A")
                {
                }
                else
                {
                    // The bill must be 8 characters: a leading character, a 6-digit body and one
                    // check digit.
                    if (b_so.Length != 8)
                    {
                        MessageBox.Show("lỗi:Bill không hợp lệ");
                        return;
                    }
                    try
                    {
                        // Example: "X1234564" gives b1 = 123456 and b2 = 4; 123456 % 7 = 4, so it
                        // passes, while "X1234565" fails. A non-numeric body shows the parse error
                        // text, and the method carries on.
                        int b1 = Int32.Parse(b_so.Substring(1, 6));
                        int b2 = Int32.Parse(b_so.Substring(7, 1));
                        int b3 = b1 % 7;

                        if (b3 != b2)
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
            if (b_so == "")
            {

                // An empty bill moves to the next cell only when chk_bill_td is checked.
                if (chk_bill_td.Checked == false) return;

                next_cell(gr_lke, b_so_cot);
                return;
            }

            int b_dem = 0;
            // ktra trung ma

            for (int PM = 0; PM < gr.Rows.Count; PM++)
            {
                // The active row matches itself, so a count above 1 means another row holds the
                // same number; untrimmed cell text is compared with the trimmed value.
                if (gr.Rows[PM].Cells[b_cot].Text.ToString() == b_so)
                {
                    b_dem = b_dem + 1;
                }

            }
            if (b_dem > 1) { MessageBox.Show("Trùng số hiệu"); int b4 = gr.ActiveRow.Index; gr.Rows[b4].Cells[b_cot].Value = ""; return; }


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
                // Reached when SelectedValue cannot be read, for example when it is null; the
                // error is then raised only if FQL_KTRA("khai_thac") does not return "C".
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") != "C")
                {
                    MessageBox.Show("Lỗi: chưa chọn tuyến phát");
                    return;
                }
            }

            string sc_day = "";

            sc_day = Cthuvien.chuyen.CNG_CSO(ngay_nh.Text);



            object[] pr = new object[] { b_so, sc_day };

            // Stays "1" (advance) without asking the database when the row already has an so_id of
            // at least 100000 and a customer.
            string b_dkien = "1";
            string b_ma_kh = "";
            b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
            string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
            if (((b_so_id == "") || double.Parse(b_so_id) < 100000) || b_ma_kh == "")
            {
                DataTable dt = Cthuvien.dbsql.Fdt_LKE(pr, "CPN_KTRA_BP_1");

                // The first result row supplies the status code and the customer code; an empty
                // result would throw.
                b_dkien = dt.Rows[0][0].ToString(); b_ma_kh = dt.Rows[0][1].ToString();
                // An so_id or b_so_id_sdbs above 100000 forces status "1", whatever the procedure
                // returned.
                if (double.Parse(b_so_id_sdbs) > 100000) b_dkien = "1";
                if (b_so_id != "" && double.Parse(b_so_id) > 100000) b_dkien = "1";
            }




            // When b_nhap_kh is "C", the customer comes from the selected ten_ctu row; status "4"
            // below can overwrite it.
            if (b_nhap_kh == "C") gr_lke.ActiveRow.Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;
            Boolean cco;
            // Statuses "0", "3" and "5" show an error and return to the bill cell; "1", "2" and
            // "4" advance; any other code does neither.
            switch (b_dkien)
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
                    // Units 250 to 255, 610, 611 and 590 get the customer locked to the one
                    // returned for the bill.
                    if ((sd.ma_dvi != "250") && (sd.ma_dvi != "251") && (sd.ma_dvi != "252") && (sd.ma_dvi != "253") && (sd.ma_dvi != "254") && (sd.ma_dvi != "255") && (sd.ma_dvi != "610") && (sd.ma_dvi != "611") && sd.ma_dvi != "590")
                    {

                        cco = false;
                    }
                    else
                    {
                        cco = true;
                    }

                    if (cco == true)
                    {
                        ma_kh.Checked = false;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                        // Finds the b_dt_ma_kh row whose ma equals the returned customer code, so
                        // its name can be read below.
                        int pt = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma_kh);
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;

                        // Prefixes the customer name to the existing ten_huyen text, so repeated
                        // calls keep adding names.
                        ten_huyen.Text = Cthuvien.se.b_dt_ma_kh.Rows[pt]["ten"].ToString() + " : " + ten_huyen.Text;
                    }


                    next_cell(gr_lke, b_so_cot);
                    break;

                case "5":
                    MessageBox.Show("Loi: Bill khong hop le");
                    cot_act(gr_lke, b_cot);
                    break;



            }
            // Fill-down runs whenever b_so_id_sdbs is not "0", after any status, error cases
            // included.
            if (b_so_id_sdbs != "0")
            {
                int iu = gr.ActiveRow.Index;
                // The first row has no row above it, so it is never filled.
                if (iu > 0)
                {
                    if (gr.Rows[iu].Cells["pt_tt"].Value.ToString() == "")
                    {
                        gr.Rows[iu].Cells["pt_tt"].Value = gr.Rows[iu - 1].Cells["pt_tt"].Value;
                    }
                    if (gr.Rows[iu].Cells["ng_nhan"].Value.ToString() == "")
                    {
                        gr.Rows[iu].Cells["ng_nhan"].Value = gr.Rows[iu - 1].Cells["ng_nhan"].Value;
                    }
                    // Weight counts as blank when its text is "0.000000".
                    if (gr.Rows[iu].Cells["kluong"].Value.ToString() == "0.000000")
                    {
                        gr.Rows[iu].Cells["kluong"].Value = gr.Rows[iu - 1].Cells["kluong"].Value;
                    }
                    if (gr.Rows[iu].Cells["ma_kh"].Value.ToString() == "")
                    {
                        gr.Rows[iu].Cells["ma_kh"].Value = gr.Rows[iu - 1].Cells["ma_kh"].Value;
                    }
                    if (gr.Rows[iu].Cells["tinh"].Value.ToString() == "")
                    {
                        gr.Rows[iu].Cells["tinh"].Value = gr.Rows[iu - 1].Cells["tinh"].Value;
                    }
                    if (gr.Rows[iu].Cells["loai_bp"].Value.ToString() == "")
                    {
                        gr.Rows[iu].Cells["loai_bp"].Value = gr.Rows[iu - 1].Cells["loai_bp"].Value;
                    }



                }
            }
        }


    }
}
