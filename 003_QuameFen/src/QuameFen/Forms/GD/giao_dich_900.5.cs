/*
 * Validates and completes the active row of the voucher grid gr_lke as the user moves through it,
 * and reloads the day's voucher list into gr_ctu. gr_lke_KeyDown is the hub: Enter dispatches on
 * the active column key to a check method, which writes derived cells and usually ends by calling
 * next_cell; F1 opens lookup or detail forms, and arrow keys move between cells. The check methods
 * share form fields such as b_so_cot, b_enter, b_vat, b_phu_phi, b_tg and the b_tem_ charge
 * fields, and read lookup tables on se such as b_dt_dv and b_dt_cbo. button5_Click starts a new
 * voucher and reloads se.b_dt_dv, which ktra_bs turns into a list of service codes. Most checks
 * catch their own errors and show them in a message box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System.Data;
using System.Linq;
using transporter.Forms.GD;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_900 : Cthuvien.fnhap
    {
        /// <summary>
        /// Checks the cod cell of the active row and recalculates COD-related charges. An empty or
        /// "0" value means no COD: the cell is set to "0", the supplementary charges are rebuilt
        /// and the COD, invoice and amount cells are cleared. Any other value goes to
        /// tinh_cuoc_cod. The value is read from gr, but results are always written to gr_lke. Text
        /// that is not an integer, or is beyond int range, throws and is shown as a COD error
        /// without advancing.
        /// </summary>
        private void ktra_cod(UltraGrid gr, string b_cot)
        {
            try
            {
                if (((UltraGridBase)gr).ActiveRow.Cells[b_cot].Text.Trim() == "" || ((UltraGridBase)gr).ActiveRow.Cells[b_cot].Text.Trim() == "0")
                {
                    ((UltraGridBase)gr).ActiveRow.Cells[b_cot].Value = "0";
                    // With vung_sau filled, only the service part is kept: the COD temp fields are
                    // zeroed before cuoc_bs_temp runs, and cuoc_bs and cuoc_phat_bs are then set
                    // from b_tem_cuoc_dv and b_tem_cuoc_dv_dtac alone.
                    if (((UltraGridBase)gr).ActiveRow.Cells["vung_sau"].Text.Trim() != "")
                    {
                        this.b_tem_cuoc_cod = 0.0;
                        this.b_tem_cuoc_cod_dtac = 0.0;
                        this.cuoc_bs_temp();
                        double num = 0.0;
                        num += this.b_tem_cuoc_dv;
                        double num2 = 0.0;
                        num2 += this.b_tem_cuoc_dv_dtac;
                        ((UltraGridBase)this.gr_lke).ActiveRow.Cells["cuoc_bs"].Value = num;
                        ((UltraGridBase)this.gr_lke).ActiveRow.Cells["cuoc_phat_bs"].Value = num2;
                    }
                    else
                    {
                        // With no vung_sau, the cell text is "0" at this point, so tinh_cuoc_cod
                        // runs with 0; after cuoc_bs_temp, the b_tem_cuoc_cod fields are added to
                        // the service temp fields.
                        int cod = int.Parse(((UltraGridBase)gr).ActiveRow.Cells[b_cot].Text);
                        this.tinh_cuoc_cod(cod);
                        this.cuoc_bs_temp();
                        double num4 = 0.0;
                        double num5 = 0.0;
                        num4 = this.b_tem_cuoc_dv + this.b_tem_cuoc_cod;
                        num5 = this.b_tem_cuoc_dv_dtac + this.b_tem_cuoc_cod_dtac;
                        ((UltraGridBase)this.gr_lke).ActiveRow.Cells["cuoc_bs"].Value = num4;
                        ((UltraGridBase)this.gr_lke).ActiveRow.Cells["cuoc_phat_bs"].Value = num5;
                    }
                    ((UltraGridBase)this.gr_lke).ActiveRow.Cells["so_cod"].Value = "";
                    ((UltraGridBase)this.gr_lke).ActiveRow.Cells["tien_hd"].Value = "0";
                    ((UltraGridBase)this.gr_lke).ActiveRow.Cells["so_hd"].Value = "";
                    ((UltraGridBase)this.gr_lke).ActiveRow.Cells["cuoc_cod"].Value = "0";
                    ((UltraGridBase)this.gr_lke).ActiveRow.Cells["cuoc_ct"].Value = "0";
                    ((UltraGridBase)this.gr_lke).ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
                    ((UltraGridBase)this.gr_lke).ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";
                    // The cursor advances only after the COD, invoice and charge cells have been
                    // cleared, so a row that previously carried COD keeps none of those values.
                    this.next_cell(this.gr_lke, this.b_so_cot);
                }
                else
                {
                    // Commas are removed before parsing, so "1,500,000" becomes 1500000. In this
                    // branch, the COD cells are left as tinh_cuoc_cod sets them.
                    int cod2 = int.Parse(((UltraGridBase)gr).ActiveRow.Cells[b_cot].Text.Replace(",", ""));
                    this.tinh_cuoc_cod(cod2);
                    this.next_cell(this.gr_lke, this.b_so_cot);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: COD " + ex.Message);
            }
        }

        /// <summary>
        /// Shows the service codes and names in the ten_huyen label. The list is built from
        /// se.b_dt_dv only while b_dv is empty. After that, the cached text is reused, so reloading
        /// se.b_dt_dv does not change what is shown until b_dv is emptied.
        /// </summary>
        private void ktra_bs(UltraGrid gr, string b_cot)
        {
            try
            {
                this.ten_huyen.Text = "";
                if (this.b_dv == "")
                {
                    DataTable dataTable = se.b_dt_dv.Copy();
                    this.ten_huyen.Text = "";
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        // Each row adds "ma-ten; " to the text and ",ma" to b_ma_dv. With b_ma_dv
                        // starting empty, codes A and B give ",A,B," once the closing comma is
                        // appended.
                        this.ten_huyen.Text = this.ten_huyen.Text + dataTable.Rows[i]["ma"].ToString() + "-" + dataTable.Rows[i]["ten"].ToString() + "; ";
                        this.b_ma_dv = this.b_ma_dv + "," + dataTable.Rows[i]["ma"].ToString();
                    }
                    this.b_dv = this.ten_huyen.Text;
                    this.b_ma_dv += ",";
                }
                else
                {
                    this.ten_huyen.Text = this.b_dv;
                }
            }
            catch
            {
                MessageBox.Show("Lỗi: Mã dịch vụ");
            }
        }

        /// <summary>
        /// Splits the revenue in dthu into pre-VAT total tong_cuoc, vat, main charge cuoc_chinh and
        /// surcharge p_phi, and sets the converted revenue dthu_qd. The split is redone only when
        /// dthu differs from tong_cuoc plus vat by more than 1, so a row whose figures already
        /// match keeps them. Cells are read with chuyen.OBJ_N before the try block, so a failure
        /// there is not caught here.
        /// </summary>
        private void ktra_dthu(UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd se_KTRA = se.Fse_KTRA();
            double num = chuyen.OBJ_N(((UltraGridBase)gr).ActiveRow.Cells["cuoc_chinh"].Text.Trim());
            double num2 = chuyen.OBJ_N(((UltraGridBase)gr).ActiveRow.Cells["cuoc_bs"].Text.Trim());
            double num3 = chuyen.OBJ_N(((UltraGridBase)gr).ActiveRow.Cells["p_phi"].Text.Trim());
            double num4 = 0.0;
            double num5 = chuyen.OBJ_N(((UltraGridBase)gr).ActiveRow.Cells["tong_cuoc"].Text.Trim());
            double num6 = chuyen.OBJ_N(((UltraGridBase)gr).ActiveRow.Cells["vat"].Text.Trim());
            string text = ((UltraGridBase)gr).ActiveRow.Cells["huyen"].Text.Trim();
            double num7 = chuyen.OBJ_N(((UltraGridBase)gr).ActiveRow.Cells["dthu"].Text.Trim());
            double num8 = 0.0;
            double num9 = 0.0;
            // The VAT rate depends on the entry date: a date converting to a number below the
            // cutoff gets 10 percent, any later one 8 percent. num9 is that rate as a fraction,
            // for example 0.08.
            if (chuyen.CNG_SO(this.ngay_nh.Text) < 20230700)
            {
                this.b_vat = 10.0;
                this.b_vat_dv = 10.0;
            }
            else
            {
                this.b_vat = 8.0;
                this.b_vat_dv = 8.0;
            }
            num9 = this.b_vat / 100.0;
            try
            {
                if (Math.Abs(num7 - (num5 + num6)) > 1.0)
                {
                    if (this.b_vat > 0.0)
                    {
                        if (this.chk_vat.Checked)
                        {
                            if (this.ma_nt.Text == "VND")
                            {
                                // dthu / (10 + 10·rate) · 10·rate equals dthu·rate / (1 + rate).
                                // At 8 percent, dthu 108000 gives 108000 / 10.8 = 10000, so vat is
                                // 8000 and tong_cuoc is 100000. VND rounds to whole units and
                                // other currencies to 4 decimals.
                                num6 = Math.Round(num7 / (10.0 + num9 * 10.0) * num9 * 10.0, 0, MidpointRounding.AwayFromZero);
                                num5 = Math.Round(num7 / (10.0 + num9 * 10.0) * 10.0, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                num6 = Math.Round(num7 / (10.0 + num9 * 10.0) * num9 * 10.0, 4, MidpointRounding.AwayFromZero);
                                num5 = Math.Round(num7 / (10.0 + num9 * 10.0) * 10.0, 4, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            // With chk_vat unchecked, the whole revenue counts as pre-VAT: vat is
                            // 0 and tong_cuoc equals dthu.
                            num6 = 0.0;
                            num5 = num7 - num6;
                        }
                    }
                    else
                    {
                        num5 = num7;
                        if (this.ma_nt.Text == "VND")
                        {
                            num6 = Math.Round(num7 / (10.0 + num9 * 10.0) * num9 * 10.0, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            num6 = Math.Round(num7 / (10.0 + num9 * 10.0) * num9 * 10.0, 4, MidpointRounding.AwayFromZero);
                        }
                    }
                    // num8 starts as the pre-VAT total minus the supplementary charge cuoc_bs.
                    // This leaves the amount to share between the main charge and the surcharge.
                    num8 = num5 - num2;
                    if (se_KTRA.ma_dvi == "710" & this.tn_qt.Text == "QT")
                    {
                        // For unit 710 with tn_qt set to "QT", P_HOI_PPNL is called before
                        // b_phu_phi is read below.
                        this.P_HOI_PPNL();
                    }
                    // num4 is b_phu_phi percent of cuoc_bs only when both ppnl_dv and ppnl_cod are
                    // "C". If ppnl_dv is "C" but ppnl_cod is not, num4 keeps its initial 0. num4
                    // is taken out of num8 here and added back into p_phi below.
                    if (lenh.FQL_KTRA("ppnl_dv") == "C")
                    {
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        {
                            num4 = Math.Round(num2 * this.b_phu_phi / 100.0, 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                    {
                        num4 = 0.0;
                    }
                    num8 -= num4;
                    // Sets the decimal places for non-VND rounding: 4, or 2 for unit 231.
                    int num10 = 4;
                    if (se_KTRA.ma_dvi == "231")
                    {
                        num10 = 2;
                    }
                    if (this.ma_nt.Text == "VND")
                    {
                        // num8 is treated as the main charge plus b_phu_phi percent of it. With
                        // num8 100000 and b_phu_phi 25, cuoc_chinh is 100000 / 1.25 = 80000.
                        // Without ppnl_hx "C" and with huyen "1", the divisor is 1.2 plus the rate
                        // and the result is scaled by 1.2: 100000 / 1.45 · 1.2 rounds to 82759.
                        if (lenh.FQL_KTRA("ppnl_hx") == "C")
                        {
                            num = Math.Round(num8 / (1.0 + this.b_phu_phi / 100.0), 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            if (text == "1")
                            {
                                num = Math.Round(num8 / (1.2 + this.b_phu_phi / 100.0) * 1.2, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                num = Math.Round(num8 / (1.0 + this.b_phu_phi / 100.0), 0, MidpointRounding.AwayFromZero);
                            }
                        }
                    }
                    else
                    {
                        num = Math.Round(num8 / (1.0 + this.b_phu_phi / 100.0), num10, MidpointRounding.AwayFromZero);
                    }
                    // p_phi takes num4 plus whatever num8 did not assign to cuoc_chinh. Since num8
                    // is tong_cuoc − cuoc_bs − num4, cuoc_chinh + p_phi + cuoc_bs equals tong_cuoc
                    // exactly after rounding; in the example above, p_phi is 20000.
                    num3 = num4 + num8 - num;
                    ((UltraGridBase)gr).ActiveRow.Cells["p_phi"].Value = num3;
                    ((UltraGridBase)gr).ActiveRow.Cells["cuoc_chinh"].Value = num;
                    ((UltraGridBase)gr).ActiveRow.Cells["tong_cuoc"].Value = num5;
                    ((UltraGridBase)gr).ActiveRow.Cells["vat"].Value = num6;
                    if (this.ma_nt.Text == "USD")
                    {
                        ((UltraGridBase)this.gr_lke).ActiveRow.Cells["dthu_qd"].Value = Math.Round(num7 * this.b_tg, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        ((UltraGridBase)this.gr_lke).ActiveRow.Cells["dthu_qd"].Value = num7;
                    }
                }
                // dthu_qd is refreshed on every call, even when no split was needed. USD revenue
                // is multiplied by b_tg and rounded to whole units, and any other currency is
                // copied unchanged.
                if (this.ma_nt.Text == "USD")
                {
                    ((UltraGridBase)this.gr_lke).ActiveRow.Cells["dthu_qd"].Value = Math.Round(num7 * this.b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    ((UltraGridBase)this.gr_lke).ActiveRow.Cells["dthu_qd"].Value = num7;
                }
                // Advances only when b_enter is set; gr_lke_KeyDown sets it before dispatching on
                // Enter.
                if (this.b_enter)
                {
                    this.next_cell(gr, this.b_so_cot);
                }
            }
            catch
            {
                MessageBox.Show("Lỗi: Mã dịch vụ");
            }
        }

        /// <summary>
        /// Checks the staff code in ng_nhan against the payment type in pt_tt. For "T", the code is
        /// required and must exist in the ma column of se.b_dt_cbo; its name is shown in ten_huyen,
        /// and the cursor advances only on a match. For "P", nothing is checked and the cursor
        /// stays. Any other type advances without a check. A null pt_tt value throws and is
        /// reported as an undeclared staff code.
        /// </summary>
        private void ktra_nv_gn(UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd se_KTRA = se.Fse_KTRA();
            try
            {
                this.ten_huyen.Text = "";
                string text = chuyen.OBJ_S(((UltraGridBase)gr).ActiveRow.Cells[b_cot].Text.Trim());
                if (((UltraGridBase)gr).ActiveRow.Cells["pt_tt"].Value.ToString() == "T")
                {
                    if (text == "")
                    {
                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                    }
                    else if (text != "")
                    {
                        int row = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", text);
                        if (row < 0)
                        {
                            MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                        }
                        else
                        {
                            this.ten_huyen.Text = se.b_dt_cbo.Rows[row]["ten"].ToString();
                            this.next_cell(this.gr_lke, this.b_so_cot);
                        }
                    }
                    return;
                }
                if (((UltraGridBase)gr).ActiveRow.Cells["pt_tt"].Value.ToString() == "P")
                {
                    return;
                }
                this.next_cell(this.gr_lke, this.b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
            }
        }

        /// <summary>
        /// Accepts only "LP" or "EMS", as returned by chuyen.OBJ_S for the trimmed cell text.
        /// Anything else shows a message and leaves the cursor in place.
        /// </summary>
        private void ktra_nv_phat(UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd se_KTRA = se.Fse_KTRA();
            try
            {
                string text = chuyen.OBJ_S(((UltraGridBase)gr).ActiveRow.Cells[b_cot].Text.Trim());
                if (text != "LP" & text != "EMS")
                {
                    MessageBox.Show("Lỗi:Chọn tuyến phát EMS hoặc LP");
                }
                else
                {
                    this.next_cell(this.gr_lke, this.b_so_cot);
                }
            }
            catch
            {
                MessageBox.Show("Lỗi:Tuyến phát");
            }
        }

        /// <summary>
        /// Reloads gr_ctu for the date in ngay_nh through the CPN_CTU_LKE procedure. Text
        /// containing "/" passes its first 10 characters to chuyen.CNG_SO. Other text is read as
        /// ddMMyyyy: characters 4–7, 2–3 and 0–1 are joined into a yyyyMMdd integer. Text too short
        /// for Substring throws, and nothing here catches it.
        /// </summary>
        private void P_LKE() //tải lại số liệu trong bảng
        {
            int num;
            if (this.ngay_nh.Text.Contains("/"))
            {
                num = chuyen.CNG_SO(this.ngay_nh.Text.ToString().Substring(0, 10));
            }
            else
            {
                num = int.Parse(this.ngay_nh.Text.Substring(4, 4) + this.ngay_nh.Text.Substring(2, 2) + this.ngay_nh.Text.Substring(0, 2));
            }
            object[] parameters = new object[] { num.ToString() };
            DataSet ds = dbsql.Fds_LKE(parameters, "CPN_CTU_LKE");
            DataTable dataTable = ds.Tables[0];
            this.gr_ctu.DataSource = dataTable;
            // Rows whose ma_tke is anything but "0" get a cyan background. The same index
            // addresses gr_ctu.Rows and DisplayLayout.Rows, so both must list rows in the same
            // order.
            for (int i = 0; i < this.gr_ctu.Rows.Count; i++)
            {
                if (this.gr_ctu.Rows[i].Cells["ma_tke"].Value.ToString() != "0")
                {
                    this.gr_ctu.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                }
            }
        }

        /// <summary>
        /// Starts a new voucher. ctu_moi runs first; then ten_ctu is emptied, made editable and
        /// focused, ma_bcuoc is reset to its first entry, and se.b_dt_dv is reloaded from
        /// BP_MA_TSC_XEM_CTIET with parameter 1. ktra_bs builds its service list from that table.
        /// </summary>
        private void button5_Click(object sender, EventArgs e) // thêm mới
        {
            this.ctu_moi();
            this.ten_ctu.ReadOnly = false;
            this.ten_ctu.Text = "";
            ten_ctu.Focus();
            this.ma_bcuoc.SelectedIndex = 0;
            se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
        }
        /// <summary>
        /// Handles every key except Tab, which is ignored. The active column key decides what F1
        /// and Enter do. Exceptions from any branch are shown in a message box.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e) //phím enter nhập qua ô tiếp theo
        {
            if (e.KeyCode != Keys.Tab)
            {
                Cthuvien.se.se_nsd se_KTRA = se.Fse_KTRA();
                try
                {
                    string text = "";
                    try
                    {
                        // ActiveCell is null when no cell is active. The exception is swallowed
                        // and text stays empty, which sends Enter to the default branch.
                        text = gr_lke.ActiveCell.Column.Key;
                    }
                    catch
                    {
                    }
                    if (e.KeyCode == Keys.F2 && text == "vung_sau")
                    {
                        string ma_kh = ((UltraGridBase)this.gr_lke).ActiveRow.Cells["ma_kh"].Text.Trim();
                    }
                    // F1 in vung_sau opens frm_dvgt with values read from the row and form fields,
                    // including b_ma_vung and b_ma_dv, and stores the bill number in
                    // b_act_so_hieu. If Ff_MO returns a form, it is shown as it is; the values
                    // reach the form only when a new one is constructed.
                    if (e.KeyCode == Keys.F1 && text == "vung_sau") // dich vu
                    {
                        string ma_kh = ((UltraGridBase)this.gr_lke).ActiveRow.Cells["ma_kh"].Text.Trim();
                        string so_hieu = ((UltraGridBase)this.gr_lke).ActiveRow.Cells["so_hieu"].Text.Trim();
                        this.b_act_so_hieu = so_hieu;
                        string text2 = this.ma_bcuoc.SelectedValue.ToString();
                        string ngay = chuyen.CNG_SO(this.ngay_nh.Text).ToString();
                        string kluong = ((UltraGridBase)this.gr_lke).ActiveRow.Cells["kluong"].Text.Trim();
                        string cuoc_chinh = ((UltraGridBase)this.gr_lke).ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                        string ma_dvi = se_KTRA.ma_dvi;
                        string tinh = ((UltraGridBase)this.gr_lke).ActiveRow.Cells["tinh"].Text.Trim();
                        string huyen = ((UltraGridBase)this.gr_lke).ActiveRow.Cells["huyen"].Text.Trim();
                        string bil_dich = this.tinh_gui.Text;
                        frm_dvgt form = (frm_dvgt)form2.Ff_MO("frm_dvgt");
                        if (form == null)
                        {
                            form = new frm_dvgt(so_hieu, ma_kh, text2, kluong, ma_dvi, tinh, huyen, cuoc_chinh, b_ma_vung, ngay, b_ma_dv, bil_dich);
                        }
                        form.Owner = (Form)this;
                        form.Show();
                        form.Activate();
                    }
                    if (e.KeyCode == Keys.F1 && text == "ma_kh")
                    {
                        BP_MA_CN_KH form2 = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                        if (form2 == null)
                        {
                            form2 = new BP_MA_CN_KH();
                        }
                        form2.Owner = (Form)this;
                        form2.Show();
                        form2.Activate();
                    }
                    if (e.KeyCode == Keys.F1 && text == "ma_kh")
                    {
                        BP_MA_CN_KH form2 = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                        if (form2 == null)
                        {
                            form2 = new BP_MA_CN_KH();
                        }
                        form2.Owner = (Form)this;
                        form2.Show();
                        form2.Activate();
                    }
                    if (e.KeyCode == Keys.F1 && text == "tinh")
                    {
                        BP_ma_tinh form3 = (BP_ma_tinh)Cthuvien.form2.Ff_MO("BP_ma_tinh");
                        if (form3 == null)
                        {
                            form3 = new BP_ma_tinh();
                        }
                        form3.Owner = (Form)this;
                        form3.Show();
                        form3.Activate();
                    }
                    // F1 in kluong opens frm_sk. When a new one has to be constructed, it receives
                    // only the row's so_id.
                    if (e.KeyCode == Keys.F1 && text == "kluong") // nhập số kiện
                    {
                        string ma_kh = ((UltraGridBase)this.gr_lke).ActiveRow.Cells["ma_kh"].Text.Trim();
                        string loai_bp = ((UltraGridBase)this.gr_lke).ActiveRow.Cells["loai_bp"].Text.Trim();
                        string tinh = ((UltraGridBase)this.gr_lke).ActiveRow.Cells["tinh"].Text.Trim();
                        string huyen = ((UltraGridBase)this.gr_lke).ActiveRow.Cells["huyen"].Text.Trim();
                        string so_kien = ((UltraGridBase)this.gr_lke).ActiveRow.Cells["so_kien"].Text.Trim();
                        string so_id = ((UltraGridBase)this.gr_lke).ActiveRow.Cells["so_id"].Text.Trim();
                        frm_sk form4 = (frm_sk)Cthuvien.form2.Ff_MO("frm_sk");
                        if (form4 == null)
                        {
                            form4 = new frm_sk(so_id);
                        }
                        form4.Owner = this;
                        form4.Show();
                        form4.Activate();
                    }
                    // Enter sets b_enter and dispatches by column. Each check method validates its
                    // cell and decides itself whether to advance. cuoc_chinh and cuoc_bs call
                    // tong_cuoc1 and then always advance. ng_phat calls xuong_dong instead of
                    // next_cell, and any other column simply advances.
                    if (e.KeyCode == Keys.Return) //phím enter
                    {
                        this.b_enter = true;
                        switch (text)
                        {
                            case "bill_dtac": this.ktra_bill_dtac(this.gr_lke, "loai_bp"); break;
                            case "so_hieu": this.ktra_bp(this.gr_lke, "so_hieu"); break;
                            case "loai_bp": this.ktra_loai_bp(this.gr_lke, "loai_bp"); break;
                            case "ma_kh": this.ktra_kh(this.gr_lke, "ma_kh"); break;
                            case "ten_kh": this.ktra_ten_kh(this.gr_lke, "ten_kh"); break;
                            case "phong": this.next_cell(this.gr_lke, this.b_so_cot); break;
                            case "tinh": this.ktra_tinh(this.gr_lke, "tinh"); break;
                            case "quan_huyen": ktra_huyen(); break;
                            case "kluong": this.ktra_kluong(this.gr_lke, "kluong"); break;
                            case "vung_sau": this.ktra_dv(this.gr_lke, "vung_sau"); break;
                            case "cuoc_chinh": this.tong_cuoc1(); this.next_cell(this.gr_lke, this.b_so_cot); break;
                            case "cuoc_bs": this.tong_cuoc1(); this.next_cell(this.gr_lke, this.b_so_cot); break;
                            case "dthu": this.ktra_dthu(this.gr_lke, "dthu"); break;
                            case "pt_tt": this.ktra_ttoan(this.gr_lke, "pt_tt"); break;
                            case "ng_nhan": this.ktra_nv_gn(this.gr_lke, "ng_nhan"); break;
                            case "cod": this.ktra_cod(this.gr_lke, "cod"); break;
                            case "dien_thoai": this.ktra_dthoai(this.gr_lke, "dien_thoai"); break;

                            default:
                                if (text == "ng_phat")
                                {
                                    this.xuong_dong(this.gr_lke);
                                }
                                else
                                {
                                    this.next_cell(this.gr_lke, this.b_so_cot);
                                }
                                break;
                        }
                    }

                    // Up and Down activate the same column in the neighbouring row, clamped to the
                    // first and last rows: Down on the last of 5 rows stays on index 4. No cell is
                    // activated when the column is pt_tt or ng_nhan.
                    if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) //phím mũi tên lên - xuống
                    {
                        int num = ((UltraGridBase)this.gr_lke).ActiveRow.Index;
                        int count = ((UltraGridBase)this.gr_lke).Rows.Count - 1;
                        if (e.KeyCode == Keys.Down)
                        {
                            if (num < count) num++;
                        }
                        else
                        {
                            if (num > 0) num--;
                        }
                        if (text != "pt_tt" & text != "ng_nhan")
                        {
                            ((UltraGridBase)this.gr_lke).Rows[num].Cells[text].Activate();
                            this.gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                    }
                    // Left and Right step through cells with the same b_so_cot used by Enter's
                    // default branch.
                    if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                    {
                        if (e.KeyCode == Keys.Right)
                        {
                            this.next_cell(this.gr_lke, this.b_so_cot);
                        }
                        else
                        {
                            this.prev_cell(this.gr_lke, this.b_so_cot);
                        }
                    }
                    if (e.KeyCode == Keys.F1) // tra cuu ma KH
                    {
                        string a = text;
                        if (a == "ma_kh")
                        {
                            BP_MA_CN_KH agr = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                            if (agr == null)
                            {
                                agr = new BP_MA_CN_KH();
                            }
                            agr.Show();
                            agr.Activate();
                        }
                        else
                        {
                            if (a == "tinh") //tra cuu tinh
                            {
                                BP_ma_tinh aht = (BP_ma_tinh)Cthuvien.form2.Ff_MO("BP_ma_tinh");
                                if (aht == null)
                                {
                                    aht = new BP_ma_tinh();
                                }
                                aht.Show();
                                aht.Activate();
                            }
                        }
                    } 
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Fills customer details from the phone number. When dien_thoai is not empty, CPN_DT_XEM
        /// is queried with ma_kh and the phone, and the first result row supplies ten_kh, dchi and
        /// tinh. Each of these cells is overwritten when so_id is shorter than 10 characters;
        /// otherwise only an empty cell is filled, so typed details are kept. Errors are ignored
        /// and the cursor always advances.
        /// </summary>
        private void ktra_dthoai(UltraGrid gr, string b_cot)
        {
            string text = ((UltraGridBase)gr).ActiveRow.Cells["ma_kh"].Text.ToString().Trim();
            string text2 = ((UltraGridBase)gr).ActiveRow.Cells["dien_thoai"].Text.ToString().Trim();
            string text3 = ((UltraGridBase)gr).ActiveRow.Cells["so_id"].Text.ToString().Trim();
            if (text2 != "")
            {
                object[] parameters = new object[]
                {
                    text,
                    text2
                };
                try
                {
                    DataTable dataTable = dbsql.Fdt_LKE(parameters, "CPN_DT_XEM");
                    DataTable dataTable2 = se.b_dt_tinh.Copy();
                    bang.P_BO_COT(ref dataTable2, new string[]
                                                               {
                                                                   "ma",
                                                                   "kvuc"
                                                               });
                    bang.P_DOI_VTRI(ref dataTable2, "ma_tinh", "ten");
                    bang.P_DOI_TENCOL(ref dataTable2, "ma_tinh", "ma");
                    // An empty result leaves the row unchanged.
                    if (dataTable.Rows.Count > 0)
                    {
                        if (text3.Length < 10 || ((UltraGridBase)gr).ActiveRow.Cells["ten_kh"].Text.ToString().Trim() == "")
                        {
                            ((UltraGridBase)gr).ActiveRow.Cells["ten_kh"].Value = dataTable.Rows[0]["ten"].ToString();
                        }
                        if (text3.Length < 10 || ((UltraGridBase)gr).ActiveRow.Cells["dchi"].Text.ToString().Trim() == "")
                        {
                            ((UltraGridBase)gr).ActiveRow.Cells["dchi"].Value = dataTable.Rows[0]["dchi"].ToString();
                        }
                        if (text3.Length < 10 || ((UltraGridBase)gr).ActiveRow.Cells["tinh"].Text.ToString().Trim() == "")
                        {
                            ((UltraGridBase)gr).ActiveRow.Cells["tinh"].Value = dataTable.Rows[0]["tinh"].ToString();
                        }
                    }
                }
                catch
                {
                }
            }
            this.next_cell(gr, this.b_so_cot);
        }
    }
}
