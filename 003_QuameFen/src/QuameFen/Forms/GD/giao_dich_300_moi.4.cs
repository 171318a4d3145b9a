/*
 * Validates and derives values for each shipment row of the gr_lke entry grid as staff press keys
 * and move between cells. gr_lke_KeyDown sends Enter on a column to a per-column check (ktra_dthu,
 * ktra_nv_gn and others), which moves the cursor with next_cell when the entry passes and
 * otherwise leaves it on the cell. When b_enter is set, gr_lke_AfterCellActivate prepares the
 * newly active cell by loading drop-down lists, input masks and number formats. ktra_dthu splits
 * the keyed revenue into VAT, total charge, base charge and surcharge using the form fields b_vat,
 * b_phu_phi and b_tg, which other methods also read. P_LKE fills the voucher list gr_ctu for the
 * entry date, button5_Click starts a new voucher, and many branches depend on the signed-in user's
 * unit code from Cthuvien.se.Fse_KTRA.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Cthuvien;
using QuameFen;


namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300_moi : Cthuvien.fnhap
    {
        /// <summary>
        /// Shows the service-code list in the ten_huyen label when the vung_sau cell is activated.
        /// The list is built from Cthuvien.se.b_dt_dv only while b_dv is empty, then kept in b_dv,
        /// so later calls reuse it without walking the table again. The gr and b_cot arguments are
        /// not read.
        /// </summary>
        private void ktra_bs(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
               
                // Clears the label first so that a failure inside the loop leaves it empty rather
                // than holding a stale list.
                ten_huyen.Text = "";

                // b_dv works as a cache of the display text; once it is non-empty, the else branch
                // just redisplays it.
                if (b_dv == "")
                {
                    DataTable k = Cthuvien.se.b_dt_dv.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < k.Rows.Count; i++)
                    {
                        ten_huyen.Text = ten_huyen.Text + k.Rows[i]["ma"].ToString() + "-" + k.Rows[i]["ten"].ToString() + "; ";
                        // b_ma_dv gets ",code" for each row and one closing comma afterwards.
                        // Codes A and B added to an empty b_ma_dv give ",A,B,", so every code sits
                        // between commas. This string is passed to frm_dvgt from the F1 handler.
                        b_ma_dv = b_ma_dv + "," + k.Rows[i]["ma"].ToString();

                    }
                    // Stores the finished text, for example "A-nameA; B-nameB; ", so that the next
                    // call takes the else branch.
                    b_dv = ten_huyen.Text;
                    b_ma_dv = b_ma_dv + ",";
                }
                else
                {
                    ten_huyen.Text = b_dv;
                }
            }
            catch
            {
                MessageBox.Show("Lỗi: Mã dịch vụ");
            }
        }

        /// <summary>
        /// Recomputes the charge breakdown of the active row after its revenue (dthu) has been
        /// keyed. It only acts when dthu no longer matches tong_cuoc + vat within 1 unit. In that
        /// case it splits dthu into VAT and tong_cuoc, then tong_cuoc less cuoc_bs and any COD
        /// share into cuoc_chinh and p_phi, and writes all four back to the row. In every case it
        /// refreshes the converted revenue dthu_qd and, after Enter, moves on.
        /// </summary>
        private void ktra_dthu(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd ls_user = Cthuvien.se.Fse_KTRA();

            // The current cell values are read through chuyen.OBJ_N. cuoc_chinh and p_phi are
            // overwritten below, while tong_cuoc and vat are only used for the mismatch test.
            double cuoc_chinh = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim());
            double cuoc_bs = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim());
            double p_phi = chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.Trim());
            double cod1 = 0;
            double tong_cuoc = chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
            double vat = chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
            // The huyen cell value "1" selects a different base-charge formula further down.
            string b_ttr = gr.ActiveRow.Cells["huyen"].Text.Trim();


            double dthu = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
            double b_cong=0;
            // The VAT rate depends on the entry date read as a yyyyMMdd number: entries before the
            // cut-off in the code use 10, later ones use 8. b_vat and b_vat_dv are form fields, so
            // this also changes them for any other method that reads them.
            if (chuyen.CNG_SO(ngay_nh.Text) < 20230700)
            {
                b_vat = 10;
                b_vat_dv = 10;
            }
            else
            {
                b_vat = 8;
                b_vat_dv = 8;
            }
            // The rate as a fraction, for example 8 becomes 0.08.
            double b_tien_vat= (b_vat/100);
            try
            {


                // The tolerance of 1 absorbs rounding: a row whose dthu already equals tong_cuoc +
                // vat give or take 1 is left unchanged, so manually adjusted figures survive
                // pressing Enter again.
                if (Math.Abs(dthu - (tong_cuoc + vat)) > 1)
                {
                    if (b_vat > 0)
                    {
                        // With chk_vat ticked, dthu is treated as VAT-inclusive. Dividing by (10 +
                        // r*10) and multiplying back by 10 is dthu / (1 + r). Example at 8%: dthu
                        // 108000 gives 108000 / 10.8 = 10000, so vat = 10000 * 0.8 = 8000 and
                        // tong_cuoc = 100000, which add back to dthu.
                        if (chk_vat.Checked)
                        {

                            if (ma_nt.Text == "VND")
                            {
                                vat = Math.Round(dthu / (10 + (b_tien_vat) * 10) * b_tien_vat * 10, 0, MidpointRounding.AwayFromZero);
                                tong_cuoc = Math.Round(dthu / (10 + (b_tien_vat) * 10) * 10, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                vat = Math.Round(dthu / (10 + (b_tien_vat) * 10) * b_tien_vat * 10, 4, MidpointRounding.AwayFromZero);
                                tong_cuoc = Math.Round(dthu / (10 + (b_tien_vat) * 10) * 10, 4, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            // With chk_vat unticked, no VAT is split off and the whole revenue
                            // becomes tong_cuoc.
                            vat = 0;
                            tong_cuoc = dthu - vat;
                        }
                    }
                    else
                    {
                        tong_cuoc = dthu;
                        if (ma_nt.Text == "VND")
                        {
                            vat = Math.Round(dthu / (10 + (b_tien_vat) * 10) * b_tien_vat * 10, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            vat = Math.Round(dthu / (10 + (b_tien_vat) * 10) * b_tien_vat * 10, 4, MidpointRounding.AwayFromZero);
                        }
                    }
                    // b_cong is the part of the pre-VAT charge left once the extra-service charge
                    // cuoc_bs is removed. It is then divided into base charge and surcharge.
                    b_cong = tong_cuoc - cuoc_bs;

                    // Only for unit 710 on international (QT) entries, P_HOI_PPNL runs before the
                    // split. This call is placed before the b_phu_phi reads below.
                    if (ls_user.ma_dvi == "710" & tn_qt.Text == "QT") P_HOI_PPNL();


                    if (lenh.FQL_KTRA("ppnl_dv") == "C")
                    {
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        {
                            cod1 = Math.Round(cuoc_bs * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                    {
                        cod1 = 0;
                    }
                    b_cong = b_cong - cod1;
                    
                    // Decimal places for non-VND base charge: 2 for unit 231, otherwise 4.
                    int b_pp = 4;
                    if (ls_user.ma_dvi == "231") b_pp = 2;

                    if (ma_nt.Text == "VND")
                    {
                        if (lenh.FQL_KTRA("ppnl_hx") == "C")
                        {
                            // The standard split treats b_cong as base plus b_phu_phi percent of
                            // base. Example: b_cong 100000 at b_phu_phi 25 gives cuoc_chinh =
                            // 100000 / 1.25 = 80000, so the surcharge is 20000.
                            cuoc_chinh = Math.Round(b_cong / (1 + b_phu_phi/100 ), 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            // When huyen is "1" and ppnl_hx is not "C", the base carries an extra
                            // 1.2 weighting. Example: b_cong 100000 at b_phu_phi 25 gives 100000 /
                            // 1.45 * 1.2 = 82758.6, rounded to 82759.
                            if (b_ttr == "1")
                            {
                                cuoc_chinh = Math.Round(b_cong / (1.2 + b_phu_phi / 100) * 1.2, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                                cuoc_chinh = Math.Round(b_cong / (1 + b_phu_phi/100 ), 0, MidpointRounding.AwayFromZero);
                        }

                    }
                    else
                        cuoc_chinh = Math.Round(b_cong / (1 + b_phu_phi/100 ), b_pp, MidpointRounding.AwayFromZero);
                    
                    // The surcharge is whatever b_cong leaves after the rounded base, plus the COD
                    // share. So cuoc_chinh + p_phi + cuoc_bs equals tong_cuoc exactly, and
                    // rounding never loses a unit. In the 100000 example without COD this gives
                    // p_phi 20000.
                    p_phi = cod1 + b_cong - cuoc_chinh;
                    gr.ActiveRow.Cells["p_phi"].Value = p_phi;
                    gr.ActiveRow.Cells["cuoc_chinh"].Value = cuoc_chinh;
                    gr.ActiveRow.Cells["tong_cuoc"].Value = tong_cuoc;
                    gr.ActiveRow.Cells["vat"].Value = vat;
                    // For USD rows the converted revenue is dthu times the rate b_tg, rounded to a
                    // whole amount. Any other currency copies dthu unchanged.
                    if (ma_nt.Text == "USD")
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                    else
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu;

                }
                // This runs whether or not the split above was recomputed, so dthu_qd follows the
                // current dthu even on rows that were already consistent.
                if (ma_nt.Text == "USD")
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                else
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu;

                // The cursor only advances when the check was triggered by Enter, which is when
                // gr_lke_KeyDown sets b_enter.
                if (b_enter) next_cell(gr, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi: Mã dịch vụ");
            }
        }

        /// <summary>
        /// Checks the receiving-staff or payer code in column b_cot against the payment method in
        /// pt_tt, and advances only when the code passes. An error message with an early return
        /// keeps the cursor on the cell.
        /// </summary>
        private void ktra_nv_gn(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {

            Cthuvien.se.se_nsd ls_user = Cthuvien.se.Fse_KTRA();

            string nv = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
            // For unit 640, any code other than empty or "0" must exist in Cthuvien.se.b_dt_cbo,
            // whatever the payment method. Fi_TIM_ROW returning a negative index is treated as not
            // found.
            if (nv != "" & nv != "0" & ls_user.ma_dvi == "640")
            {
                int row1 = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_cbo, "ma", nv);
                if (row1 < 0)
                {
                    MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                    return;
                }
            }
            try
            {
                ten_huyen.Text = "";
                // Payment method "T" requires a staff code. When it is found, the staff name is
                // shown in ten_huyen as confirmation.
                if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "T")
                {

                    if (nv == "")
                    {
                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                        return;
                    }
                    if (nv != "")
                    {

                        int row = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_cbo, "ma", nv);
                        if (row < 0)
                        {
                            MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                        }
                        else
                        {
                            ten_huyen.Text = Cthuvien.se.b_dt_cbo.Rows[row]["ten"].ToString();
                            next_cell(gr_lke, b_so_cot);
                            
                        }
                    }
                }
                else
                {
                    // Payment method "P" requires a payer code only when the company type
                    // b_kieu_cty is not 740 or 200 and the ng_phat column is visible. In all other
                    // cases the cell is accepted as it is.
                    if (gr.ActiveRow.Cells["pt_tt"].Value.ToString()=="P")
                    {
                       
                            if (b_kieu_cty == "740" || b_kieu_cty == "200")
                            {

                                next_cell(gr_lke, b_so_cot);
                            }
                            else
                            {

                                if (gr_lke.DisplayLayout.Bands[0].Columns["ng_phat"].Hidden)
                                {

                                    next_cell(gr_lke, b_so_cot);
                                }
                                else
                                {
                                    if (nv == "")
                                    {
                                        MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-Đơn vị, Đối tác;K-Khách hàng; ");
                                        return;
                                    }
                                    // The first character selects the payer kind and the rest is
                                    // the code. For example, "K123" looks up customer 123.
                                    string b_kt = nv.Substring(0, 1);
                                    string b_nv = nv.Substring(1);
                                    // A "K" code must exist in the customer table b_dt_ma_kh.
                                    if (b_kt == "K")
                                    {
                                        int row1 = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_nv);
                                        if (row1 < 0)
                                        {
                                            MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                            return;
                                        }
                                        next_cell(gr_lke, b_so_cot);
                                    }
                                    else
                                        if (b_kt == "D")
                                    {
                                        // A "D" code is looked up in the unit table b_dt_dvi first
                                        // and then in the customer table. It is rejected only when
                                        // both lookups fail.
                                        int row1 = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_dvi, "ma", b_nv);
                                        if (row1 < 0)
                                        {
                                            row1 = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_nv);
                                            if (row1 < 0)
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
                                // Any prefix other than K or D is rejected.
                                MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng");
                                return;
                            }

                        }
                    }
                    }
                    else
                    {
                        // Payment methods other than T and P need no code here.
                        next_cell(gr_lke, b_so_cot);
                    }

                }
            }
            catch
            {
                MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                return;
            }
        }

        /// <summary>
        /// Accepts only the delivery routes "LP" or "EMS" in column b_cot, compared exactly after
        /// trimming and so case-sensitive. Any other value shows an error and keeps the cursor on
        /// the cell.
        /// </summary>
        private void ktra_nv_phat(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd ls_user = Cthuvien.se.Fse_KTRA();
            try
            {
                string tt_phat = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                if (tt_phat != "LP" & tt_phat != "EMS")
                {
                    MessageBox.Show("Lỗi:Chọn tuyến phát EMS hoặc LP");
                    return;
                }
                next_cell(gr_lke, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi:Tuyến phát");
                return;
            }
        }

       

        /// <summary>
        /// Loads the vouchers for the entry date into gr_ctu and highlights in cyan every row whose
        /// ma_tke is not "0". It also resets b_chuyen_hang to "0".
        /// </summary>
        private void P_LKE()
        {
            b_chuyen_hang = "0";
            int ls_ngay = 0;
            // Two date shapes are accepted: text containing "/" goes through CNG_SO on its first
            // 10 characters, and plain digits are read as ddMMyyyy.
            if (ngay_nh.Text.Contains("/"))
            {
                ls_ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            }
            else
            {
                // Characters 4 to 7 (year), 2 to 3 (month) and 0 to 1 (day) are rearranged into a
                // yyyyMMdd integer. Text shorter than 8 characters or containing non-digits throws
                // here, since this method has no catch.
                ls_ngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }
            object[] dpm = { ls_ngay.ToString() };
            // The procedure CPN_CTU_LKE takes the date as a string, and its first result table
            // becomes the grid source.
            DataSet ds = dbsql.Fds_LKE(dpm, "CPN_CTU_LKE");
            DataTable dt = ds.Tables[0];
            gr_ctu.DataSource = dt;
            // Highlighting uses row indexes, so it has to run after binding, once gr_ctu.Rows
            // reflects the new table.
            for (int i = 0; i < gr_ctu.Rows.Count; i++)
            {
                if (gr_ctu.Rows[i].Cells["ma_tke"].Value.ToString() != "0")
                {
                    gr_ctu.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                }
            }

        }

        /// <summary>
        /// Starts a new voucher: ctu_moi resets the form, the voucher name becomes editable and
        /// empty with focus on it, and the first rate table is selected.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            ctu_moi();
            ten_ctu.ReadOnly = false;
            ten_ctu.Text = "";
            ten_ctu.Focus();
            ma_bcuoc.SelectedIndex = 0;
            // The shared service list b_dt_dv is reloaded from BP_MA_TSC_XEM_CTIET with parameter
            // 1. ktra_bs reads this table when it builds its code list.
            Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");

        }
        /// <summary>
        /// Keyboard handler for the entry grid. F1 and F2 open lookup or detail windows for the
        /// active column, Enter runs that column's check, and the arrow keys move between rows and
        /// cells. Any exception is shown in a message box.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            Cthuvien.se.se_nsd ls_user = Cthuvien.se.Fse_KTRA();
            try
            {
                // dt1 stays empty when there is no active cell, because reading the column key
                // then throws and the inner catch ignores it.
                string dt1 = "";
                try
                {
                    dt1 = gr_lke.ActiveCell.Column.Key;
                }
                catch
                {
                }

                // F2 on vung_sau resolves the customer code through P_HOI_MA_kh for unit 190 only.
                if (e.KeyCode == Keys.F2 & dt1 == "vung_sau")
                {
                    string ma_kh1 = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (ls_user.ma_dvi == "190")
                    {
                        ma_kh1 = P_HOI_MA_kh(ma_kh1);
                    }
                    

                    

                }

                //Ma vung
                if (e.KeyCode == Keys.F1 & dt1 == "vung_sau")
                {
                    // F1 on vung_sau gathers the row's bill number, customer, rate table, date,
                    // weight, base charge, province and district, along with the shared b_ma_vung
                    // and b_ma_dv, for the extra-service window. b_act_so_hieu records which bill
                    // that window was opened for.
                    string ma_kh1 = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (ls_user.ma_dvi == "190")
                    {
                        ma_kh1 = P_HOI_MA_kh(ma_kh1);
                    }
                    string b_act_so_hbai = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
                    b_act_so_hieu = b_act_so_hbai;
                    string b_bc_hh1 = ma_bcuoc.SelectedValue.ToString();
                    string b_ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text).ToString();                    
                    string b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                    string b_cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                    string b_ma_dvi = ls_user.ma_dvi;
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                    string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();

                    string b_qgia = tinh_gui.Text;

                                      

                    // form2.Ff_MO returns an already open frm_dvgt if there is one. In that case
                    // the existing window is brought forward and the values gathered above are not
                    // passed to it; only a newly created window receives them.
                    transporter.Forms.GD.frm_dvgt ds2 = (transporter.Forms.GD.frm_dvgt)form2.Ff_MO("frm_dvgt");
                    if (ds2 == null) ds2 = new transporter.Forms.GD.frm_dvgt(b_act_so_hbai, ma_kh1, b_bc_hh1, b_kluong, b_ma_dvi, b_tinh, b_huyen, b_cuoc_chinh, b_ma_vung, b_ngay, b_ma_dv, b_qgia);
                    ds2.Owner = this;
                    ds2.Show();
                    ds2.Activate();


                }

                //Nhap ma khach hang
                if (e.KeyCode == Keys.F1 & dt1 == "ma_kh")
                {
                    // F1 on ma_kh opens the customer lookup with this form as its Owner, reusing
                    // an open instance when one exists.
                    BP_MA_CN_KH dp = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (dp == null) dp = new BP_MA_CN_KH();
                    dp.Owner = this;
                    dp.Show();
                    dp.Activate();
                }
                if (e.KeyCode == Keys.F1 & dt1 == "ma_kh")
                {
                    BP_MA_CN_KH bp = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (bp == null) bp = new BP_MA_CN_KH();
                    bp.Owner = this;
                    bp.Show();
                    bp.Activate();
                }
                //Nhap tinh
                if (e.KeyCode == Keys.F1 & dt1 == "tinh")
                {
                    BP_ma_tinh dh = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                    if (dh == null) dh = new BP_ma_tinh();
                    dh.Owner = this;
                    dh.Show();
                    dh.Activate();
                }
                //xem kich thuoc
                if (e.KeyCode == Keys.F1 & dt1 == "kluong")
                {
                    // F1 and F2 on kluong both open the size window frm_sk for the row's so_id,
                    // reusing an open instance when one exists.
                    string ma1 = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk ch = (frm_sk)form2.Ff_MO("frm_sk");
                    if (ch == null) ch = new frm_sk(ma1);
                    ch.Owner = this;
                    ch.Show();
                    ch.Activate();
                }

                //Nhap kich thuoc
                if (e.KeyCode == Keys.F2 & dt1 == "kluong")
                {
                    string ma1 = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk cg = (frm_sk)form2.Ff_MO("frm_sk");
                    if (cg == null) cg = new frm_sk(ma1);
                    cg.Owner = this;
                    cg.Show();
                    cg.Activate();
                }

                // b_enter is set before dispatch so that each check and gr_lke_AfterCellActivate
                // know the move came from Enter. Each check decides by itself whether to advance.
                if (e.KeyCode == Keys.Return)
                {
                    b_enter = true;
                    switch (dt1)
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
                        case "quan_huyen":
                            ktra_huyen();
                            break;
                        case "xa_calralix":
                            ktra_xa();
                            break;

                        // Nhập điện thoại nguồn
                        case "dien_thoai":
                            ktra_dthoai(gr_lke, "dien_thoai");
                            break;
                        case "huyen":
                            next_cell(gr_lke, b_so_cot);
                            break;


                        //Nhập kích thước
                        case "kluong":
                            ktra_kluong(gr_lke, "kluong");
                            break;

                        //Nhập mã vùng
                        case "vung_sau":
                            ktra_dv(gr_lke, "vung_sau");
                            break;

                        case "kgia":
                            ktra_kgia(gr_lke, "kgia");
                            break;
                        //Liên quan phí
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

                        // Columns without a check just advance. ng_phat, the last entry column
                        // handled here, goes to xuong_dong instead of next_cell.
                        default:
                            if (dt1 == "ng_phat")
                            {
                                xuong_dong(gr_lke);
                            }
                            else
                                next_cell(gr_lke, b_so_cot);
                            break;
                    }

                }
                //Bam xuong
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    // Units 640, 641 and 642 get no custom row movement here.
                    if (ls_user.ma_dvi == "640" || ls_user.ma_dvi == "641"|| ls_user.ma_dvi== "642")
                    { 
                        
                    }
                    else
                    {
                        // Moves to the same column in the next or previous row, stopping at the
                        // first and last rows, and reopens edit mode there. Example: Down on the
                        // last of 5 rows keeps index 4.
                        int dong1 = gr_lke.ActiveRow.Index;
                        int dong2 = gr_lke.Rows.Count - 1;
                        if (e.KeyCode == Keys.Down)
                        {
                            if (dong1 < dong2) dong1++;
                        }
                        else
                        {
                            if (dong1 > 0) dong1--;
                        }
                        // Row movement is skipped while in pt_tt.
                        if (dt1 != "pt_tt")
                        {
                            gr_lke.Rows[(dong1)].Cells[dt1].Activate();
                            gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);

                        }
                    }
                }
               
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    // Right always advances. Left steps back except in kluong_qd, where it only
                    // re-enters edit mode on the same cell.
                    if (e.KeyCode == Keys.Right)
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                    else
                    {
                        if (dt1 == "kluong_qd")
                        {
                            gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                        }

                        else
                            prev_cell(gr_lke, b_so_cot);
                    }
                }
                // This F1 switch shows the customer or province lookup once more, this time
                // without setting Owner.
                if (e.KeyCode == Keys.F1)
                {
                    switch (dt1)
                    {
                        case "ma_kh":
                            BP_MA_CN_KH bp = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                            if (bp == null) bp = new BP_MA_CN_KH();
                            bp.Show();
                            bp.Activate();
                            break;
                        case "tinh":
                            BP_ma_tinh dh = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                            if (dh == null) dh = new BP_ma_tinh();
                            dh.Show();
                            dh.Activate();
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
        /// Prepares the cell the cursor has just entered. District and commune lists reload on
        /// every activation, and the rest runs only after an Enter move (b_enter). Errors in the
        /// switch are swallowed silently.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd ls_user = Cthuvien.se.Fse_KTRA();
            // ActiveCell is used without a null check, so this handler expects to run with a cell
            // active.
            string dt1 = gr_lke.ActiveCell.Column.Key;
            string ma2 = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            if (dt1 == "quan_huyen")
            {
                huyen_lke();
            }
            if (dt1 == "xa_calralix")
            {
                xa_lke();
            }
            // For unit 210, an empty customer code is filled with b_ma_kh_spx, and ma2 is updated
            // so the address and name lookups below use it.
            if (ls_user.ma_dvi == "210" & ma2 == "")
            {
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
                ma2 = b_ma_kh_spx;
            }

            if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != "")
            {
                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }

            if (b_enter)
            {

                try
                {
                    switch (dt1)
                    {

                        // Destination column: a non-VND currency attaches the drop-down dr_den,
                        // and VND removes it. When tn_qt is visible, its value decides instead: QT
                        // attaches dr_den, anything else removes it.
                        case "tinh":
                            if (ma_nt.Text != "VND")
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;

                            }
                            else
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                            }
                            if (tn_qt.Visible)
                            {
                                if (tn_qt.Text == "QT")
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
                                }
                                else
                                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                            }

                            break;

                        case "kluong":
                            // For USD, the money columns show 2 decimals for unit 231 and 4 for
                            // other units.
                            if (ma_nt.Text == "USD")
                            {
                                string b_dinh_dang = "###.###.###";
                                if (ls_user.ma_dvi == "231") b_dinh_dang += ".##"; else b_dinh_dang += ".####";
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_dinh_dang;
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_dinh_dang;
                                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_dinh_dang;
                                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_dinh_dang;
                                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_dinh_dang;
                                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_dinh_dang;
                            }
                            try
                            {
                                // The weight mask is reset to its integer form on every activation
                                // before decimals are appended, so repeated visits do not pile up
                                // extra decimal places.
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";
                                int row = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                int b_dem = int.Parse(b_dt_sp.Rows[row]["so_tp"].ToString());
                                string b_dinh_dang1 = "";
                                // Decimals come from so_tp of the product type in loai_bp and are
                                // added only when the row index found is above zero and so_tp is 1
                                // to 6. For example, so_tp 2 gives "nnn,nnn,nnn.nn". A failed
                                // lookup falls into the empty catch and leaves the integer mask.
                                if (row > 0)
                                {
                                    if (b_dem == 1) b_dinh_dang1 = ".n";
                                    if (b_dem == 2) b_dinh_dang1 = ".nn";
                                    if (b_dem == 3) b_dinh_dang1 = ".nnn";
                                    if (b_dem == 4) b_dinh_dang1 = ".nnnn";
                                    if (b_dem == 5) b_dinh_dang1 = ".nnnnn";
                                    if (b_dem == 6) b_dinh_dang1 = ".nnnnnn";
                                }
                                row = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());                                
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput += b_dinh_dang1;
                            }
                            catch
                            {
                            }

                            
                            break;

                        // Address column: a hint about the expected name, phone and address order
                        // is appended to ten_huyen.
                        case "dchi":
                            ten_huyen.Text = ten_huyen.Text + "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                            try
                            {
                                // Unit 631 skips the address list. Other units load the saved
                                // addresses of customer ma2 from CPN_DCHI_KH_LKE into dr_dchi_ct.
                                if (ls_user.ma_dvi == "631")
                                {
                                    
                                }
                                else
                                {
                                    b_dt_dchi = null;
                                    b_dt_ten_nhan = null;
                                    b_dt_dchi = Cthuvien.dbsql.Fdt_LKE(ma2, "CPN_DCHI_KH_LKE");
                                    dr_dchi_ct.DataSource = b_dt_dchi;
                                }
                           
                            }
                            catch (Exception t)
                            {
                                MessageBox.Show(t.Message);
                            }
                            break;
                        case "ten_kh":
                            try
                            {
                                if (ls_user.ma_dvi == "631")
                                {
                                    
                                }
                                else
                                {
                                    b_dt_ten_nhan = null;
                                    // Receiver names of customer ma2 are loaded from
                                    // CPN_TEN_NHAN_LKE into dr_ten_nhan, except for unit 631.
                                    b_dt_ten_nhan = Cthuvien.dbsql.Fdt_LKE(ma2, "CPN_TEN_NHAN_LKE");
                                    dr_ten_nhan.DataSource = b_dt_ten_nhan;
                                }
                            }
                            catch (Exception t)
                            {
                                MessageBox.Show(t.Message);
                            }
                            break;
                       
                      
                        case "vung_sau":

                            // ktra_bs builds the service-code list the first time and shows it in
                            // ten_huyen.
                            ktra_bs(gr_lke, "vung_sau");
                            break;

                        

                        case "cuoc_chinh":
                            // The base charge is computed by cuoc_chinh1 only when the cell is
                            // empty or "0", so an amount keyed in by hand is kept.
                            if (gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "" || gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "0")
                            {
                                cuoc_chinh1();
                            }
                            break;

                        case "cuoc_bs":
                            if (cuoc_chinh.Checked == false)
                            {
                            }
                            break;
                        case "tong_cuoc":
                            if (cuoc_chinh.Checked == false)
                            {
                            }
                            if (cuoc_bs.Checked == false)
                            {
                            }
                            // Entering tong_cuoc recomputes the total through tong_cuoc1.
                            tong_cuoc1();                            
                            break;
                        case "ghi_chu":
                            if (cuoc_chinh.Checked == false)
                            {
                            }
                            if (cuoc_bs.Checked == false)
                            {
                            }
                            
                            // On ghi_chu the total is recomputed only while the dthu checkbox is
                            // unticked.
                            if (dthu.Checked == false)
                            {
                                tong_cuoc1();
                            }
                            break;

                        case "loai_bp":
                            ktra_lbp(gr_lke, "loai_bp");
                            break;

                        case "quan_huyen":
                           
                            huyen_lke();
                            break;
                        case "xa_calralix":
                            xa_lke();
                            break;

                        case "so_hieu":
                            // The bill number is remembered as it was before editing, in
                            // b_so_hieu_cu, so a later change can be compared with the old value.
                            b_so_hieu_cu = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                            break;
                    }
                }

                catch (Exception)
                {

                }
            }
        }
    }
}
