/*
 * Handles keyboard-driven entry in the shipment grid gr_lke and loading the day's documents into
 * gr_ctu. The KeyDown handler routes Enter by column key to check helpers, which either show an
 * error and leave the cursor in place or move on through next_cell. It also opens helper forms
 * from F1/F2 and moves between rows and cells with the arrow keys. AfterCellActivate runs only
 * once Enter has set the shared b_enter flag; it prepares the cell just reached: value lists,
 * number formats, input masks, dropdown data and charge recalculation. Many branches depend on the
 * logged-in user's unit code, read from se.Fse_KTRA() in each method.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Management;
using System.Deployment.Application;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using Microsoft.Win32;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics;
using ClosedXML.Excel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Cthuvien;
using transporter.Forms.GD;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_580 : Cthuvien.fnhap
    {
        /// <summary>
        /// Checks the cell named by b_cot in the active row against the payment type held in the
        /// row's pt_tt cell. On any failed check it shows a message and returns without calling
        /// next_cell, so the cursor stays on the cell for correction.
        /// </summary>
        void ktra_nv_gn(UltraGrid gr, string b_cot)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            string b_ma_nv = chuyen.OBJ_S(((UltraGridBase)gr).ActiveRow.Cells[b_cot].Text.Trim());
            // Only for unit "640" is a code other than empty or "0" first looked up in se.b_dt_cbo
            // by its "ma" column. A negative row index from Fi_TIM_ROW is treated as not found.
            if (b_ma_nv != "" & b_ma_nv != "0" && b_nsd.ma_dvi == "640")
            {
                int b_dong = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", b_ma_nv);
                if (b_dong < 0)
                {
                    MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                    return;
                }
            }
            // Any exception in the checks below, such as a null pt_tt value, ends in the same
            // staff-code error message.
            try
            {
                ((Control)ten_huyen).Text = "";
                // Payment type "T" needs a staff code that exists in se.b_dt_cbo. Its "ten" value
                // is then shown in ten_huyen before the cursor advances.
                if (((UltraGridBase)gr).ActiveRow.Cells["pt_tt"].Value.ToString() == "T")
                {
                    if (b_ma_nv == "")
                    {
                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                        return;
                    }
                    if (b_ma_nv != "")
                    {
                        int b_dong_nv = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", b_ma_nv);
                        if (b_dong_nv < 0)
                        {
                            MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                            return;
                        }
                        ((Control)ten_huyen).Text = Cthuvien.se.b_dt_cbo.Rows[b_dong_nv]["ten"].ToString();
                        next_cell(gr_lke, b_so_cot);
                    }
                }
                else if (((UltraGridBase)gr).ActiveRow.Cells["pt_tt"].Value.ToString() == "P")
                {
                    // For payment type "P", company kinds "740" and "200" skip the payer check
                    // altogether.
                    if (b_kieu_cty == "740" || b_kieu_cty == "200")
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                    else
                    {
                        // When the ng_phat column is hidden, the payer code is not checked and the
                        // cursor just advances.
                        if (((UltraGridBase)gr_lke).DisplayLayout.Bands[0].Columns["ng_phat"].Hidden)
                        {
                            next_cell(gr_lke, b_so_cot);
                            return;
                        }


                        // The payer code cannot be empty here, so the Substring calls below always
                        // have at least one character to work on.
                        if (b_ma_nv == "")
                        {
                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-Đơn vị, Đối tác;K-Khách hàng; ");
                            return;
                        }
                        // The first character selects the payer kind and the rest is the code. For
                        // example, "K123" gives kind "K" and code "123", which is then looked up
                        // in se.b_dt_ma_kh.
                        string b_loai_dt = b_ma_nv.Substring(0, 1);
                        string b_ma = b_ma_nv.Substring(1);
                        if (b_loai_dt == "K")
                        {
                            int b_dong_kh = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma);
                            if (b_dong_kh < 0)
                            {
                                MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                return;
                            }
                            next_cell(gr_lke, b_so_cot);
                        }
                        else if (b_loai_dt == "D")
                        {
                            // A "D" code is looked up in the unit table se.b_dt_dvi first, then in
                            // the customer table as a fallback. A match in either table advances
                            // the cursor.
                            int b_dong_dvi = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", b_ma);
                            if (b_dong_dvi < 0)
                            {
                                b_dong_dvi = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma);
                                if (b_dong_dvi < 0)
                                {
                                    MessageBox.Show("Lỗi:Chưa khai báo đối tượng thu hộ");
                                    return;
                                }
                                next_cell(gr_lke, b_so_cot);
                            }
                            else
                            {
                                next_cell(gr_lke, b_so_cot);
                            }
                        }
                        else
                        {
                            // Any prefix other than "K" or "D" is rejected, and the cursor stays.
                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng");
                        }
                    }
                }
                else
                {
                    // Payment types other than "T" and "P" need no staff or payer check.
                    next_cell(gr_lke, b_so_cot);
                }
            }
            catch
            {
                MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
            }
        }
        /// <summary>
        /// Accepts only "LP" or "EMS" as the delivery route in the given column. Any other text,
        /// including an empty cell, shows an error and keeps the cursor on the cell.
        /// </summary>
        void ktra_nv_phat(UltraGrid gr, string b_cot)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            try
            {
                string b_tuyen = chuyen.OBJ_S(((UltraGridBase)gr).ActiveRow.Cells[b_cot].Text.Trim());
                if (b_tuyen !="LP"&&b_tuyen!="EMS")
                {
                    MessageBox.Show("Lỗi:Chọn tuyến phát EMS hoặc LP");
                    return;
                }
                next_cell(gr_lke, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi:Tuyến phát");
            }

        }
        /// <summary>
        /// Reloads the document list for the date typed in ngay_nh. It also resets b_chuyen_hang to
        /// "0", queries CPN_CTU_LKE through dbsql.Fds_LKE, binds the first returned table to gr_ctu
        /// and colours some rows.
        /// </summary>
        void P_LKE()
        {
            b_chuyen_hang = "0";
            int b_ngay = 0;
            // Two date text forms are accepted. Text containing "/" passes its first ten
            // characters to chuyen.CNG_SO; otherwise the text is treated as plain ddMMyyyy digits.
            if (((Control)ngay_nh).Text.Contains("/"))
            {
               b_ngay= chuyen.CNG_SO(((Control)ngay_nh).Text.ToString().Substring(0, 10));
            }
            else
            {
                // The digit groups are reordered into yyyyMMdd and parsed. For example, ddMMyyyy
                // text becomes yyyy (characters 4–7) + MM (2–3) + dd (0–1). Text shorter than
                // eight characters throws here, since this method has no try block.
                b_ngay = int.Parse(((Control)ngay_nh).Text.Substring(4, 4) + ((Control)ngay_nh).Text.Substring(2, 2) + ((Control)ngay_nh).Text.Substring(0, 2));
            }
            // The date number is sent to the procedure as a string.
            object[] parameter_values = new object[1] { b_ngay.ToString() };
            DataSet b_ds = dbsql.Fds_LKE(parameter_values, "CPN_CTU_LKE");
            DataTable b_dt = b_ds.Tables[0];
            ((UltraGridBase)gr_ctu).DataSource = b_dt;
            // Grid row i is assumed to match table row i, since the loop indexes both collections
            // in the same order straight after binding.
            for (int i = 0; i < ((UltraGridBase)gr_ctu).Rows.Count; i++)
            {
                // Rows whose ma_tke is anything other than "0" get a cyan background; rows with
                // "0" keep the default look.
                if (((UltraGridBase)gr_ctu).Rows[i].Cells["ma_tke"].Value.ToString() != "0" )
                {
                    ((UltraGridBase)gr_ctu).DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;

                }
            }
        }

        /// <summary>
        /// Starts a new document. ctu_moi runs first, then the document-name combo is unlocked,
        /// cleared and focused, and the rate list is set back to its first entry.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            ctu_moi();
            ((UltraCombo)ten_ctu).ReadOnly = false;
            ((Control)ten_ctu).Text = "";
            ((Control)ten_ctu).Focus();
            ma_bcuoc.SelectedIndex = 0;
            // Replaces the shared table se.b_dt_dv with the result of BP_MA_TSC_XEM_CTIET, called
            // with parameter 1.
            se.b_dt_dv = dbsql.Fdt_LKE(new object[1] { 1 }, "BP_MA_TSC_XEM_CTIET");
        }

        /// <summary>
        /// A single handler serves every key in the grid. Its key checks are separate if blocks
        /// rather than an else chain, so one key press can run more than one block.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            try
            {
                string b_cot = "";
                // When no cell is active, reading the column key throws and is swallowed. b_cot
                // then stays "", and no column-specific branch matches.
                try
                {
                    b_cot = ((UltraGrid)gr_lke).ActiveCell.Column.Key;
                }
                catch
                {
                }
                // On vung_sau, F2 only runs the unit "190" customer-code translation through
                // P_HOI_MA_kh.
                if (e.KeyCode == Keys.F2 && b_cot == "vung_sau")
                {
                    string b_ma_kh = ((UltraGridBase)gr_lke).ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (b_nsd.ma_dvi == "190")
                    {
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    }
                }
                // On vung_sau, F1 opens the frm_dvgt dialog, seeded with the active row's tracking
                // number, customer, weight, province, district and main charge, plus the
                // form-level rate, date, zone and service values.
                if (e.KeyCode == Keys.F1 && b_cot == "vung_sau")
                {
                    string b_ma_kh = ((UltraGridBase)gr_lke).ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (b_nsd.ma_dvi == "190")
                    {
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    }
                    string b_so_hieu = ((UltraGridBase)gr_lke).ActiveRow.Cells["so_hieu"].Text.Trim();
                    // b_act_so_hieu keeps the tracking number of the row the dialog was opened
                    // for.
                    b_act_so_hieu = b_so_hieu;
                    string b_bcuoc = ma_bcuoc.SelectedValue.ToString();
                    // Unlike P_LKE, the whole ngay_nh text goes to CNG_SO here, with no slash
                    // check.
                    string b_ngay = chuyen.CNG_SO(((Control)ngay_nh).Text).ToString();
                    string b_kluong = ((UltraGridBase)gr_lke).ActiveRow.Cells["kluong"].Text.Trim();
                    string b_cuoc = ((UltraGridBase)gr_lke).ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                    string ma_dvi = b_nsd.ma_dvi;
                    string b_tinh = ((UltraGridBase)gr_lke).ActiveRow.Cells["tinh"].Text.Trim();
                    string b_huyen = ((UltraGridBase)gr_lke).ActiveRow.Cells["huyen"].Text.Trim();
                    string b_tinh_gui = ((Control)tinh_gui).Text;
                    // A non-null result from form2.Ff_MO is reused as it is, and only a null
                    // result builds a new dialog. An already-open dialog therefore keeps the
                    // arguments it was built with.
                    frm_dvgt frm_dvgt = (frm_dvgt)form2.Ff_MO("frm_dvgt");
                    if (frm_dvgt == null)
                    {
                        frm_dvgt = new frm_dvgt(b_so_hieu, b_ma_kh, b_bcuoc, b_kluong, ma_dvi, b_tinh, b_huyen, b_cuoc, b_ma_vung, b_ngay, b_ma_dv, b_tinh_gui);
                    }


                    // Making this form the Owner keeps the helper above it and minimises it along
                    // with it.
                    frm_dvgt.Owner = this;
                    frm_dvgt.Show();
                    frm_dvgt.Activate();
                }
                // On ma_kh, F1 opens the customer list form.
                if (e.KeyCode == Keys.F1 && b_cot == "ma_kh")
                {
                    BP_MA_CN_KH frm_kh = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (frm_kh == null)
                    {
                        frm_kh = new BP_MA_CN_KH();
                    }


                    frm_kh.Owner = this;
                    frm_kh.Show();
                    frm_kh.Activate();
                }
                if (e.KeyCode == Keys.F1 && b_cot == "ma_kh")
                {
                    BP_MA_CN_KH frm_kh2 = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (frm_kh2 == null)
                    {
                        frm_kh2 = new BP_MA_CN_KH();
                    }


                    frm_kh2.Owner = this;
                    frm_kh2.Show();
                    frm_kh2.Activate();
                }
                // On tinh, F1 opens the province list form.
                if (e.KeyCode == Keys.F1 && b_cot == "tinh")
                {
                    BP_ma_tinh frm_tinh = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                    if (frm_tinh == null)
                    {
                        frm_tinh = new BP_ma_tinh();
                    }


                    frm_tinh.Owner = this;
                    frm_tinh.Show();
                    frm_tinh.Activate();
                }
                // On kluong, F1 opens a weight helper for the row's so_id. Unit "430" gets
                // khoi_luong_430 and every other unit gets frm_sk. F2 below does the same.
                if (e.KeyCode == Keys.F1 && b_cot == "kluong")
                {
                    if (b_nsd.ma_dvi == "430")
                    {
                        string b_so_id = ((UltraGridBase)gr_lke).ActiveRow.Cells["so_id"].Text.Trim();
                        khoi_luong_430 frm_kl = (khoi_luong_430)form2.Ff_MO("khoi_luong_430");
                        if (frm_kl == null)
                        {
                            frm_kl = new khoi_luong_430(b_so_id);
                        }


                        frm_kl.Owner = this;
                        frm_kl.Show();
                        frm_kl.Activate();
                    }
                    else
                    {
                        string b_so_id = ((UltraGridBase)gr_lke).ActiveRow.Cells["so_id"].Text.Trim();
                        frm_sk frm_sk = (frm_sk)form2.Ff_MO("frm_sk");
                        if (frm_sk == null)
                        {
                            frm_sk = new frm_sk(b_so_id);
                        }


                        frm_sk.Owner = this;
                        frm_sk.Show();
                        frm_sk.Activate();
                    }
                }
                if (e.KeyCode == Keys.F2 && b_cot == "kluong")
                {
                    if (b_nsd.ma_dvi == "430")
                    {
                        string b_so_id = ((UltraGridBase)gr_lke).ActiveRow.Cells["so_id"].Text.Trim();
                        khoi_luong_430 frm_kl2 = (khoi_luong_430)form2.Ff_MO("khoi_luong_430");
                        if (frm_kl2 == null)
                        {
                            frm_kl2 = new khoi_luong_430(b_so_id);
                        }


                        frm_kl2.Owner = this;
                        frm_kl2.Show();
                        frm_kl2.Activate();
                    }
                    else
                    {
                        string b_so_id = ((UltraGridBase)gr_lke).ActiveRow.Cells["so_id"].Text.Trim();
                        frm_sk frm_sk2 = (frm_sk)form2.Ff_MO("frm_sk");
                        if (frm_sk2 == null)
                        {
                            frm_sk2 = new frm_sk(b_so_id);
                        }


                        frm_sk2.Owner = this;
                        frm_sk2.Show();
                        frm_sk2.Activate();
                    }
                }
                // Enter sets b_enter, which AfterCellActivate requires before it prepares the next
                // cell. Each listed column goes to its own check; any other column just advances
                // using the column order in b_so_cot.
                if (e.KeyCode == Keys.Return)
                {
                    b_enter = true;
                    switch (b_cot)
                    {
                        case "bill_dtac":
                            ktra_bill_dtac(gr_lke, "loai_bp");
                            break;
                        case "so_hieu":
                            ktra_bp(gr_lke, "so_hieu");
                            break;
                        case "loai_bp":
                            ktra_loai_bp(gr_lke, "loai_bp");
                            break;
                        case "ma_kh":
                            ktra_kh(gr_lke, "ma_kh");
                            break;
                        case "phong":
                            next_cell(gr_lke, b_so_cot);
                            break;
                        case "tinh":
                            ktra_tinh(gr_lke, "tinh");
                            break;
                        case "huyen":
                            next_cell(gr_lke, b_so_cot);
                            break;
                        case "kluong":
                            ktra_kluong(gr_lke, "kluong");
                            break;
                        case "vung_sau":
                            ktra_dv(gr_lke, "vung_sau");
                            break;
                        // Totals are recalculated from the main charge before the cursor leaves
                        // the cuoc_chinh cell.
                        case "cuoc_chinh":
                            tong_cuoc1();
                            next_cell(gr_lke, b_so_cot);
                            break;
                        case "dthu":
                            ktra_dthu(gr_lke, "dthu");
                            break;
                        case "pt_tt":
                            ktra_ttoan(gr_lke, "pt_tt");
                            break;
                        case "ng_nhan":
                            ktra_nv_gn(gr_lke, "ng_nhan");
                            break;
                        case "cod":
                            ktra_cod(gr_lke, "cod");
                            break;
                        // On ng_phat, Enter goes to xuong_dong instead of next_cell.
                        case "ng_phat":
                            xuong_dong(gr_lke);
                            break;
                        default:
                            next_cell(gr_lke, b_so_cot);
                            break;
                    }
                }
                // Up and Down are handled here for every unit except "640", "641" and "642". The
                // active cell moves to the same column in the row above or below, clamped to the
                // grid. For example, Up on row 0 stays on row 0 and re-activates that cell.
                if ((e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) && b_nsd.ma_dvi != "640" && b_nsd.ma_dvi != "641" && b_nsd.ma_dvi != "642")
                {
                    int b_dong = ((UltraGridBase)gr_lke).ActiveRow.Index;
                    int b_dong_cuoi = ((UltraGridBase)gr_lke).Rows.Count - 1;
                    if (e.KeyCode == Keys.Down)
                    {
                        if (b_dong < b_dong_cuoi)
                        {
                            b_dong++;
                        }
                    }
                    else if (b_dong > 0)
                    {
                        b_dong--;
                    }
                    // In the pt_tt column, the row index is worked out but no cell is activated,
                    // so the grid's own handling of the key applies.
                    if (b_cot != "pt_tt")
                    {
                        ((UltraGridBase)gr_lke).Rows[b_dong].Cells[b_cot].Activate();
                        gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                    }
                }
                // Right always advances through next_cell. Left opens the dropdown when on
                // kluong_qd and otherwise steps back through prev_cell.
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    if (e.KeyCode == Keys.Right)
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                    else if (b_cot == "kluong_qd")
                    {
                        gr_lke.PerformAction(UltraGridAction.EnterEditModeAndDropdown);
                    }
                    else
                    {
                        prev_cell(gr_lke, b_so_cot);
                    }
                }
                // Any key except F1 stops here. F1 goes on to this switch, which shows the
                // customer or province form again, this time without setting Owner.
                if (e.KeyCode != Keys.F1)
                {
                    return;
                }
                switch (b_cot)
                {
                    case "ma_kh":
                        {
                            BP_MA_CN_KH frm_kh3 = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                            if (frm_kh3 == null)
                            {
                                frm_kh3 = new BP_MA_CN_KH();
                            }


                            frm_kh3.Show();
                            frm_kh3.Activate();
                            break;
                        }
                    case "tinh":
                        {
                            BP_ma_tinh frm_tinh2 = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                            if (frm_tinh2 == null)
                            {
                                frm_tinh2 = new BP_ma_tinh();
                            }


                            frm_tinh2.Show();
                            frm_tinh2.Activate();
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs each time a cell becomes active. The row-level fills at the top run on every
        /// activation; the column-specific preparation below runs only after an Enter press.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            string b_cot = ((UltraGrid)gr_lke).ActiveCell.Column.Key;
            string b_ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            // For unit "210", an empty customer code is filled from b_ma_kh_spx. The local copy is
            // updated as well, so the lookups below use the filled-in code.
            if (b_nsd.ma_dvi == "210" & b_ma_kh == "")
            {
                ((UltraGridBase)gr_lke).ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
                b_ma_kh = b_ma_kh_spx;
            }
            if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != "")
            {
                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }
            // b_enter is the flag set by the Enter branch of gr_lke_KeyDown. Exceptions from any
            // case below are swallowed, so a failed preparation leaves the cell as the grid set it
            // up.
            if (b_enter)
            {
                try
                {
                    switch (b_cot)
                    {
                        case "tinh":
                            // Currencies other than VND attach the dr_den list to the tinh column,
                            // and VND removes it. When tn_qt is visible, its value overrides that
                            // choice: "QT" attaches the list and any other value removes it.
                            if (((Control)ma_nt).Text != "VND")
                            {
                                ((UltraGridBase)gr_lke).DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
                            }
                            else
                            {
                                ((UltraGridBase)gr_lke).DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                            }
                            if (((Control)tn_qt).Visible)
                            {
                                if (((Control)tn_qt).Text == "QT")
                                {
                                    ((UltraGridBase)gr_lke).DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
                                }
                                else
                                {
                                    ((UltraGridBase)gr_lke).DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                                }
                            }
                            break;
                        case "kluong":
                            // With USD, the six charge columns get the format "###.###.###" plus
                            // two decimal places for unit "231" and four for every other unit.
                            if (((Control)ma_nt).Text == "USD")
                            {
                                string b_dinh_dang = "###.###.###";
                                if (b_nsd.ma_dvi == "231")
                                {
                                    b_dinh_dang += ".##";
                                }
                                else
                                {
                                    b_dinh_dang += ".####";
                                }
                                ((UltraGridBase)gr_lke).DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_dinh_dang;
                                ((UltraGridBase)gr_lke).DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_dinh_dang;
                                ((UltraGridBase)gr_lke).DisplayLayout.Bands[0].Columns["p_phi"].Format = b_dinh_dang;
                                ((UltraGridBase)gr_lke).DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_dinh_dang;
                                ((UltraGridBase)gr_lke).DisplayLayout.Bands[0].Columns["vat"].Format = b_dinh_dang;
                                ((UltraGridBase)gr_lke).DisplayLayout.Bands[0].Columns["dthu"].Format = b_dinh_dang;
                            }
                            try
                            {
                                ((UltraGridBase)gr_lke).DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn,nnn";
                                // The decimal count comes from the so_tp column of the product row
                                // in b_dt_sp that matches the row's loai_bp.
                                int b_dong = bang.Fi_TIM_ROW(b_dt_sp, "ma", ((UltraGridBase)gr_lke).ActiveRow.Cells["loai_bp"].Value.ToString());
                                int b_so_tp = int.Parse(b_dt_sp.Rows[b_dong]["so_tp"].ToString());
                                string b_mask = "";
                                // Decimals are added only when the product's row index is above 0.
                                // so_tp from 1 to 6 appends that many n digits; for example, so_tp
                                // 2 gives "nnn,nnn,nnn,nnn.nn". Any other so_tp adds nothing.
                                if (b_dong > 0)
                                {
                                    if (b_so_tp == 1)
                                    {
                                        b_mask = ".n";
                                    }
                                    if (b_so_tp == 2)
                                    {
                                        b_mask = ".nn";
                                    }
                                    if (b_so_tp == 3)
                                    {
                                        b_mask = ".nnn";
                                    }
                                    if (b_so_tp == 4)
                                    {
                                        b_mask = ".nnnn";
                                    }
                                    if (b_so_tp == 5)
                                    {
                                        b_mask = ".nnnnn";
                                    }
                                    if (b_so_tp == 6)
                                    {
                                        b_mask = ".nnnnnn";
                                    }
                                }
                                ((UltraGridBase)gr_lke).DisplayLayout.Bands[0].Columns["kluong"].MaskInput += b_mask;
                            }
                            catch
                            {
                            }
                            break;
                        case "dchi":
                            ((Control)ten_huyen).Text += "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                            try
                            {
                                // For every unit except "631", the customer's stored addresses are
                                // loaded from CPN_DCHI_KH_LKE and bound to dr_dchi_ct. The
                                // recipient-name table is cleared at the same time.
                                if (b_nsd.ma_dvi != "631")
                                {
                                    b_dt_dchi = null;
                                    b_dt_ten_nhan = null;
                                    b_dt_dchi = dbsql.Fdt_LKE(b_ma_kh, "CPN_DCHI_KH_LKE");
                                    dr_dchi_ct.DataSource = b_dt_dchi;
                                }
                            }
                            catch (Exception ex2)
                            {
                                MessageBox.Show(ex2.Message);
                            }
                            break;
                        case "ten_kh":
                            try
                            {
                                // For every unit except "631", the customer's recipient names are
                                // loaded from CPN_TEN_NHAN_LKE and bound to dr_ten_nhan.
                                if (b_nsd.ma_dvi != "631")
                                {
                                    b_dt_ten_nhan = null;
                                    b_dt_ten_nhan = dbsql.Fdt_LKE(b_ma_kh, "CPN_TEN_NHAN_LKE");
                                    dr_ten_nhan.DataSource = b_dt_ten_nhan;
                                }
                            }
                            catch (Exception ex3)
                            {
                                MessageBox.Show(ex3.Message);
                            }
                            break;
                        case "vung_sau":
                            ktra_bs(gr_lke, "vung_sau");
                            break;
                        case "cuoc_chinh":
                            // The main charge is computed by cuoc_chinh1 only when the cell is
                            // blank or "0", so a charge typed in by hand is kept.
                            if (((UltraGridBase)gr_lke).ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "" || ((UltraGridBase)gr_lke).ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "0")
                            {
                                cuoc_chinh1();
                            }
                            break;
                        case "tong_cuoc":
                            tong_cuoc1();
                            break;
                        case "ghi_chu":
                            // On ghi_chu, totals are recalculated unless the dthu checkbox is
                            // checked.
                            if (!((UltraCheckEditor)dthu).Checked)
                            {
                                tong_cuoc1();
                            }
                            break;
                        case "loai_bp":
                            ktra_lbp(gr_lke, "loai_bp");
                            break;
                        case "so_hieu":
                            // The tracking number is saved in b_so_hieu_cu before editing starts,
                            // so the earlier value is still available after a change.
                            b_so_hieu_cu = ((UltraGridBase)gr_lke).ActiveRow.Cells["so_hieu"].Value.ToString();
                            break;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Looks up a surcharge for the active row using the customer, product, province and
        /// district cells together with the sender province. The customer code is translated
        /// through P_HOI_MA_kh for unit "190".
        /// </summary>
        private void P_HOI_PPNL()
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            string b_tinh = ((UltraGridBase)gr_lke).ActiveRow.Cells["tinh"].Text;
            string b_ma_kh = ((UltraGridBase)gr_lke).ActiveRow.Cells["ma_kh"].Text;
            if (b_nsd.ma_dvi == "190")
            {
                b_ma_kh = P_HOI_MA_kh(b_ma_kh);
            }
            string b_huyen = ((UltraGridBase)gr_lke).ActiveRow.Cells["huyen"].Text;
            string b_loai_bp = ((UltraGridBase)gr_lke).ActiveRow.Cells["loai_bp"].Text;
            string b_tinh_gui = ((Control)tinh_gui).Text;
            object[] parameter_values = new object[5] { b_ma_kh, b_loai_bp, b_tinh, b_huyen, b_tinh_gui };
            DataTable b_dt = new DataTable();
            try
            {
                b_dt = dbsql.Fdt_LKE(parameter_values, "CPN_HOI_PPNL");
                // b_phu_phi is filled only while it is still 0.0, so a surcharge that is already
                // set is kept. For example, 0.0 with a first cell of "15000" becomes 15000. If the
                // result has no rows or holds a non-integer value, the parse fails quietly and the
                // value stays 0.0.
                if (b_phu_phi == 0.0)
                {
                    try
                    {
                        b_phu_phi = int.Parse(b_dt.Rows[0][0].ToString());
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
