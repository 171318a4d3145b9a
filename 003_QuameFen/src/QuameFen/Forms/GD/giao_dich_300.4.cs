/*
 * Handles data entry for the shipment grid gr_lke. The keyboard handler gr_lke_KeyDown takes each
 * key press and, by column, either runs a ktra_* check, opens a lookup form or moves the active
 * cell. The revenue check ktra_dthu splits an entered total into base charge, VAT and fuel
 * surcharge, writes the parts back into the active row, and fills a converted amount for USD
 * entries. The form-level fields carry settings between calls: b_vat, b_phu_phi and b_tg set the
 * rates, b_enter says whether a check should move on, and b_dv/b_ma_dv cache the service list
 * text. P_LKE binds the voucher list grid gr_ctu for the entry date.
 */
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using transporter.Forms.GD;

namespace QuameFen.Forms.GD
{
    /// <summary>
    /// Entry screen built on fnhap; next_cell, prev_cell, xuong_dong, ctu_moi and the other ktra_*
    /// checks it calls come from outside this class body.
    /// </summary>
    public partial class giao_dich_300 : fnhap
    {
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_bs;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_chinh;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor tinh;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor kluong;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor vung_sau;
        private ComboBox ma_bcuoc;
        private UltraGrid gr_ctu;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ma_kh;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor loai_bp;
        private MaskedTextBox ngay_nh;
        private Infragistics.Win.Misc.UltraLabel ten_huyen;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor bill_dtac;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor phong;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_vat;
        private kieu ma_nt;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor dthu;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor pt_tt;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor huyen;
        private TextBox so_hieu;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ng_phat;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ng_nhan;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor kluong_qd;
        private ma tinh_gui;
        private DR_nhapW ten_ctu;
        private ToolStripStatusLabel tong_cuoc;
        private kieu tn_qt;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cod;
        private UltraGrid gr_lke;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor kgia;
        /// <summary>
        /// Column count passed to every next_cell/prev_cell call.
        /// </summary>
        /// <summary>
        /// b_phu_phi is a percentage (20 means 20%) used in the fuel-surcharge split; ktra_dthu
        /// overwrites b_vat and b_vat_dv on every run.
        /// </summary>
        /// <summary>
        /// Comma-wrapped list of service codes such as ",A,B," built by ktra_bs and passed to
        /// frm_dvgt.
        /// </summary>
        /// <summary>
        /// so_hieu of the row whose services form was last opened with F1 on vung_sau.
        /// </summary>
        /// <summary>
        /// Multiplier that turns a USD revenue amount into the converted dthu_qd cell value.
        /// </summary>
        /// <summary>
        /// Set to true by the Return key so that ktra_dthu moves to the next cell after its check.
        /// </summary>
        /// <summary>
        /// Shows the service list in ten_huyen and builds it only while b_dv is empty. It goes
        /// through se.b_dt_dv once, adding "ma-ten; " to the label and ",ma" to b_ma_dv for each
        /// row. It then adds a closing comma, so codes A and B give ",A,B,". Later calls reuse the
        /// cached b_dv text. Any exception shows a single message and leaves the label as it
        /// stands.
        /// </summary>
        private void ktra_bs(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_dv == "")
                {
                    // Works on a copy, so the shared table is only read here.
                    DataTable dt01 = se.b_dt_dv.Copy();
                    ten_huyen.Text = "";

                    for (int iex01 = 0; iex01 < dt01.Rows.Count; iex01++)
                    {
                        ten_huyen.Text += dt01.Rows[iex01]["ma"].ToString() + "-" + dt01.Rows[iex01]["ten"].ToString() + "; ";
                        b_ma_dv += "," + dt01.Rows[iex01]["ma"].ToString();
                    }
                    b_dv = ten_huyen.Text;
                    b_ma_dv += ",";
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
        /// Recomputes the split of the active row when the entered revenue (dthu) no longer equals
        /// tong_cuoc + vat within 1 unit. The cell reads above the try block are not caught here,
        /// so a missing active row reaches the caller's catch in gr_lke_KeyDown.
        /// </summary>
        private void ktra_dthu(UltraGrid gr, string b_cot)
        {
            se.se_nsd rd = se.Fse_KTRA();
            double nc = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim());
            double bs = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim());
            double pp = chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.Trim());
            double cod1 = 0;
            double tong_cuoc = chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
            double vat = chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
            string khuvuc = gr.ActiveRow.Cells["huyen"].Text.Trim();
            double dthu_qd = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
            double phu_phi = 0;
            double ty_vat;
            // The VAT rate depends on the numeric entry date: values below 20230700 use 10%, all
            // others 8%. ty_vat is the fraction, for example 0.08.
            if (chuyen.CNG_SO(ngay_nh.Text) < 20230700)
            {
                b_vat = 10;
                b_vat_dv = 10;
            }
            else { b_vat = 8; b_vat_dv = 8; }
            ty_vat = b_vat / 100;
            try
            {
                // A difference of 1 or less is treated as already split, so the cells keep their
                // values and only dthu_qd and the cell move below run.
                if (Math.Abs(dthu_qd - (tong_cuoc + vat)) > 1)
                {
                    if (b_vat > 0)
                    {
                        // With VAT checked, the revenue is treated as VAT-inclusive. With dthu
                        // 108000 VND at 8%, 108000/(10+0.8) = 10000, so vat = 8000 and tong_cuoc =
                        // 100000. VND rounds to whole units and other currencies to 4 decimals,
                        // both away from zero.
                        if (chk_vat.Checked)
                        {
                            if (ma_nt.Text == "VND")
                            {
                                vat = Math.Round((dthu_qd / (10 + ty_vat * 10)) * ty_vat * 10, 0, MidpointRounding.AwayFromZero);
                                tong_cuoc = Math.Round((dthu_qd / (10 + ty_vat * 10)) * 10, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                vat = Math.Round((dthu_qd / (10 + ty_vat * 10)) * ty_vat * 10, 4, MidpointRounding.AwayFromZero);
                                tong_cuoc = Math.Round((dthu_qd / (10 + ty_vat * 10)) * 10, 4, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            // With VAT unchecked, the whole revenue becomes tong_cuoc and VAT is
                            // zero.
                            vat = 0;
                            tong_cuoc = dthu_qd - vat;
                        }
                    }
                    else
                    {
                        tong_cuoc = dthu_qd;
                        if (ma_nt.Text == "VND")
                        {
                            vat = Math.Round((dthu_qd / (10 + ty_vat * 10)) * ty_vat * 10, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            vat = Math.Round((dthu_qd / (10 + ty_vat * 10)) * ty_vat * 10, 4, MidpointRounding.AwayFromZero);
                        }
                    }
                    // The part of the pre-VAT total left after the extra charge bs is what gets
                    // divided into base charge and surcharge.
                    phu_phi = tong_cuoc - bs;

                    // For unit "710" with tn_qt "QT", P_HOI_PPNL runs before b_phu_phi is read
                    // below.
                    if (rd.ma_dvi == "710" & tn_qt.Text == "QT")
                    {
                        P_HOI_PPNL();
                    }
                    // When both ppnl_dv and ppnl_cod return "C", the surcharge also applies to bs.
                    // For example, bs 50000 at b_phu_phi 20 gives cod1 = 10000. If ppnl_dv is "C"
                    // but ppnl_cod is not, cod1 stays 0.
                    if (lenh.FQL_KTRA("ppnl_dv") == "C") //ap dụng phụ phí nhien liêu
                    {
                        if (lenh.FQL_KTRA("ppnl_cod") == "C") //Áp dụng phụ phí nhiên liệu thu Hộ
                        {
                            cod1 = Math.Round(bs * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                    {
                        cod1 = 0;
                    }

                    // cod1 is taken out here and added back into pp below, so the surcharge on bs
                    // ends up in p_phi rather than in cuoc_chinh.
                    phu_phi = phu_phi - cod1;
                    // Decimal places for non-VND base charges: 4 by default and 2 for unit "231".
                    int so_le = 4;
                    if (rd.ma_dvi == "231") so_le = 2;
                    if (ma_nt.Text == "VND")
                    {
                        // Without the ppnl_hx flag, VND rows whose huyen is "1" use a weighted
                        // divisor. With phu_phi 100000 and b_phu_phi 20, that gives
                        // 100000/(1.2+0.2)*1.2 ≈ 85714 instead of the plain 100000/1.2 ≈ 83333.
                        if (lenh.FQL_KTRA("ppnl_hx") == "C")
                        {
                            nc = Math.Round(phu_phi / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            if (khuvuc == "1")
                            {
                                nc = Math.Round(phu_phi / (1.20 + b_phu_phi / 100) * 1.2, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                                nc = Math.Round(phu_phi / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                        nc = Math.Round(phu_phi / (1 + b_phu_phi / 100), so_le, MidpointRounding.AwayFromZero);

                    // The surcharge is whatever is left after the base charge, so cuoc_chinh +
                    // p_phi + bs = tong_cuoc. With the plain formula and cod1 0, pp = 100000 -
                    // 83333 = 16667.
                    pp = cod1 + phu_phi - nc;

                    gr.ActiveRow.Cells["p_phi"].Value = pp;
                    gr.ActiveRow.Cells["cuoc_chinh"].Value = nc;
                    gr.ActiveRow.Cells["tong_cuoc"].Value = tong_cuoc;
                    gr.ActiveRow.Cells["vat"].Value = vat;
                    // For USD the converted amount is dthu × b_tg rounded to whole units, for
                    // example 12.5 × 24000 = 300000. Other currencies copy dthu unchanged.
                    if (ma_nt.Text == "USD")
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu_qd * b_tg, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu_qd;
                    }

                }
                // This runs whether or not the split was recomputed, so dthu_qd follows the
                // entered dthu in every case.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu_qd * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu_qd;
                }
                // The check moves on only when reached through the Return key path, which sets
                // b_enter.
                if (b_enter) next_cell(gr, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi: Mã dịch vụ");
            }
        }

        /// <summary>
        /// Checks the receiving-staff or payer code in b_cot against the payment method in pt_tt,
        /// and moves to the next cell of gr_lke only when the code passes. Every error shows a
        /// message and leaves the cursor where it is.
        /// </summary>
        private void ktra_nv_gn(UltraGrid gr, string b_cot)
        {
            se.se_nsd rd = se.Fse_KTRA();
            string b = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
            // For unit "640", any non-empty code other than "0" must exist in se.b_dt_cbo,
            // whatever the payment method.
            if (b != "" & b != "0" & rd.ma_dvi == "640")
            {
                int tt = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", b);
                if (tt < 0)
                {
                    MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                    return;
                }
            }
            try
            {
                ten_huyen.Text = "";
                // Method "T" needs a staff code and shows that person's name from b_dt_cbo in the
                // ten_huyen label.
                if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "T")
                {
                    if (b == "")
                    {
                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận"); return;
                    }
                    if (b != "")
                    {
                        int tt = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", b);
                        if (tt < 0)
                        {
                            MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                        }
                        else
                        {
                            ten_huyen.Text = se.b_dt_cbo.Rows[tt]["ten"].ToString();
                            next_cell(gr_lke, b_so_cot);
                        }
                    }
                }
                else if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "P")
                {
                    // For method "P", the payer check is skipped when b_kieu_cty is "740" or
                    // "200", or when the ng_phat column is hidden.
                    if (b_kieu_cty == "740" || b_kieu_cty == "200")
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                    else if (gr_lke.DisplayLayout.Bands[0].Columns["ng_phat"].Hidden)
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                    else
                    {
                        if (b == "")
                        {
                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-Đơn vị, Đối tác;K-Khách hàng; "); return;
                        }
                        // The first character picks the payer type and the rest is the code, so
                        // "K123" is looked up as customer "123". A one-character entry leaves an
                        // empty code.
                        string kh = b.Substring(0, 1);
                        string so = b.Substring(1); ;
                        if (kh == "K")
                        {
                            int kt = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", so);
                            if (kt < 0)
                            {
                                MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                return;
                            }

                            next_cell(gr_lke, b_so_cot);
                        }
                        else if (kh == "D")
                        {
                            // Type D is looked up first in the unit table b_dt_dvi and then in the
                            // customer table. It is accepted if either lookup finds it.
                            int dt = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", so);
                            if (dt < 0)
                            {
                                dt = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", so);
                                if (dt < 0)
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
                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng"); return;
                        }

                    }
                }
                else
                {
                    // Any other payment method needs no code and moves straight on.
                    next_cell(gr_lke, b_so_cot);
                }
            }
            catch
            {
                MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
            }
        }

        /// <summary>
        /// Accepts only the exact, case-sensitive route codes "LP" or "EMS" and then moves to the
        /// next cell. Any other value shows an error and keeps the cursor in place.
        /// </summary>
        private void ktra_nv_phat(UltraGrid gr, string b_cot)
        {
            se.se_nsd rd = se.Fse_KTRA();
            try
            {
                string b = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());

                if (b != "LP" & b != "EMS")
                {
                    MessageBox.Show("Lỗi:Chọn tuyến phát EMS hoặc LP"); return;
                }
                next_cell(gr_lke, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi:Tuyến phát");
            }
        }
        /// <summary>
        /// Loads the voucher list for the entry date into gr_ctu and highlights rows whose ma_tke
        /// is not "0" in cyan. It also resets b_chuyen_hang to "0".
        /// </summary>
        private void P_LKE()
        {
            b_chuyen_hang = "0";
            Int32 so_ngay;
            // A date containing "/" is converted by CNG_SO from its first 10 characters. Otherwise
            // the text is taken as eight digits in ddMMyyyy order. Characters 4–7, then 2–3, then
            // 0–1 are joined into a yyyyMMdd number.
            if (ngay_nh.Text.Contains("/"))
            {
                so_ngay = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            }
            else
            {
                so_ngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }
            object[] mang = { so_ngay.ToString() };
            DataSet ds = dbsql.Fds_LKE(mang, "CPN_CTU_LKE");
            DataTable dt = ds.Tables[0];
            gr_ctu.DataSource = dt;
            for (int iex = 0; iex < gr_ctu.Rows.Count; iex++)
            {
                // This relies on gr_ctu.Rows and DisplayLayout.Rows sharing the same index order
                // for the same row.
                if (gr_ctu.Rows[iex].Cells["ma_tke"].Value.ToString() != "0")
                {
                    gr_ctu.DisplayLayout.Rows[iex].CellAppearance.BackColor = Color.Cyan;
                }
            }

        }
        /// <summary>
        /// Starts a new voucher: ctu_moi resets the entry, the voucher name box is unlocked,
        /// cleared and focused, and the first rate option is selected. The shared service table
        /// se.b_dt_dv is then reloaded. ktra_bs rebuilds its cached list only while b_dv is empty.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            ctu_moi();

            ten_ctu.ReadOnly = false;
            ten_ctu.Text = "";
            ten_ctu.Focus();
            ma_bcuoc.SelectedIndex = 0;
            Cthuvien.se.b_dt_dv =dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
        }

        /// <summary>
        /// Handles every key in gr_lke. The key checks are separate ifs rather than one chain, so
        /// one key can run several blocks. For example, F1 on ma_kh opens the customer form in each
        /// matching block, including the F1 switch at the end.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            se.se_nsd rd = se.Fse_KTRA();
            try
            {
                // If no cell is active, gridCol stays empty, so none of the column-specific
                // branches match.
                string gridCol = "";
                try
                {
                    gridCol = gr_lke.ActiveCell.Column.Key;
                }
                catch { }

                // F2 on vung_sau only calls P_HOI_MA_kh for unit "190"; its result is not used
                // further in this block.
                if (e.KeyCode == Keys.F2 && gridCol == "vung_sau")
                {
                    string gia1 = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (rd.ma_dvi == "190")
                    {
                        gia1 = P_HOI_MA_kh(gia1);
                    }
                }
                // F1 on vung_sau opens the extra-services form with the row's customer, weight,
                // charge, province and district, plus the rate type, date, unit, route, service
                // list and sending province. so_hieu is kept in b_act_so_hieu.
                if (e.KeyCode == Keys.F1 && gridCol == "vung_sau")
                {
                    string gia = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (rd.ma_dvi == "190")
                    {
                        gia = P_HOI_MA_kh(gia);
                    }
                    string ctu = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
                    b_act_so_hieu = ctu;
                    string loai_hinh = ma_bcuoc.SelectedValue.ToString();
                    string ngay = chuyen.CNG_SO(ngay_nh.Text).ToString();
                    string trong_luong = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                    string cuoc = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                    string ma_dv = rd.ma_dvi;
                    string tinh_nhan = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                    string huyen_nhan = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                    string tinh_gui1 = tinh_gui.Text;
                    frm_dvgt frm_dvgt = (frm_dvgt)form2.Ff_MO("frm_dvgt");
                    // A new form is built only when Ff_MO returns null. The braced block after it
                    // runs in both cases, so an already open form is also given this owner, shown
                    // and brought forward.
                    if (frm_dvgt == null) frm_dvgt = new transporter.Forms.GD.frm_dvgt(ctu, gia, loai_hinh, trong_luong, ma_dv, tinh_nhan, huyen_nhan, cuoc, b_ma_vung, ngay, b_ma_dv, tinh_gui1);
                    {
                        frm_dvgt.Owner = this;
                        frm_dvgt.Show();
                        frm_dvgt.Activate();
                    }
                }

                if (e.KeyCode == Keys.F1 && gridCol == "ma_kh")
                {
                    BP_MA_CN_KH BP_MA_CN_KH = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (BP_MA_CN_KH == null) BP_MA_CN_KH = new BP_MA_CN_KH();
                    {
                        BP_MA_CN_KH.Owner = this;
                        BP_MA_CN_KH.Show();
                        BP_MA_CN_KH.Activate();
                    }
                }

                if (e.KeyCode == Keys.F1 && gridCol == "ma_kh")
                {
                    BP_MA_CN_KH BP_MA_CN_KH = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (BP_MA_CN_KH == null) BP_MA_CN_KH = new BP_MA_CN_KH();
                    {
                        BP_MA_CN_KH.Owner = this;
                        BP_MA_CN_KH.Show();
                        BP_MA_CN_KH.Activate();
                    }
                }

                if (e.KeyCode == Keys.F1 && gridCol == "tinh")
                {
                    BP_ma_tinh BP_tinh = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                    if (BP_tinh == null) BP_tinh = new BP_ma_tinh();
                    {
                        BP_tinh.Owner = this;
                        BP_tinh.Show();
                        BP_tinh.Activate();
                    }
                }
                // F1 or F2 on kluong opens the weight dialog for the row's so_id. Unit "430" uses
                // khoi_luong_430 and all other units use frm_sk.
                if (e.KeyCode == Keys.F1 && gridCol == "kluong")
                {
                    if (rd.ma_dvi == "430")
                    {
                        string so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                        khoi_luong_430 khoi_luong = (khoi_luong_430)form2.Ff_MO("khoi_luong_430");
                        if (khoi_luong == null) khoi_luong = new khoi_luong_430(so_id);
                        {
                            khoi_luong.Owner = this;
                            khoi_luong.Show();
                            khoi_luong.Activate();
                        }
                    }
                    else
                    {
                        string so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                        frm_sk khoi_luong = (frm_sk)form2.Ff_MO("frm_sk");
                        if (khoi_luong == null) khoi_luong = new frm_sk(so_id);
                        {
                            khoi_luong.Owner = this;
                            khoi_luong.Show();
                            khoi_luong.Activate();
                        }
                    }
                }

                if (e.KeyCode == Keys.F2 && gridCol == "kluong")
                {
                    if (rd.ma_dvi == "430")
                    {
                        string so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                        khoi_luong_430 khoi_luong = (khoi_luong_430)form2.Ff_MO("khoi_luong_430");
                        if (khoi_luong == null) khoi_luong = new khoi_luong_430(so_id);
                        {
                            khoi_luong.Owner = this;
                            khoi_luong.Show();
                            khoi_luong.Activate();
                        }
                    }
                    else
                    {
                        string so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                        frm_sk khoi_luong = (frm_sk)form2.Ff_MO("frm_sk");
                        if (khoi_luong == null) khoi_luong = new frm_sk(so_id);
                        {
                            khoi_luong.Owner = this;
                            khoi_luong.Show();
                            khoi_luong.Activate();
                        }
                    }
                }
                // Return sets b_enter first, because ktra_dthu reads it to decide whether to
                // advance. It then runs the check that matches the column. Columns without their
                // own case advance, except ng_phat, which goes to xuong_dong.
                if (e.KeyCode == Keys.Return)
                {
                    b_enter = true;
                    switch (gridCol)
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
                        case "dien_thoai":
                            ktra_dthoai(gr_lke, "dien_thoai");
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
                        case "kgia":
                            ktra_kgia(gr_lke, "kgia");
                            break;
                        // A manual base-charge edit recomputes the total through tong_cuoc1 before
                        // moving on.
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
                        default:
                            if (gridCol == "ng_phat")
                            {
                                xuong_dong(gr_lke);
                            }
                            else next_cell(gr_lke, b_so_cot);
                            break;
                    }
                }
                // Up and Down keep the current column and move one row, stopping at the first and
                // last rows. For example, Down on the last row reactivates the same cell. Units
                // "640", "641" and "642" get no row movement here, and pt_tt is never
                // re-activated.
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    if (rd.ma_dvi == "640" || rd.ma_dvi == "641" || rd.ma_dvi == "642") { }
                    else
                    {
                        int vt = gr_lke.ActiveRow.Index;
                        int max_row = gr_lke.Rows.Count - 1;
                        if (e.KeyCode == Keys.Down)
                        {
                            if (vt < max_row)
                                vt = vt + 1;
                        }
                        else
                        {
                            if (vt > 0)
                                vt = vt - 1;
                        }
                        if (gridCol != "pt_tt")
                        {
                            gr_lke.Rows[vt].Cells[gridCol].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                    }
                }
                // Right always advances. Left goes back one cell, except in kluong_qd, where it
                // only leaves edit mode.
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    if (e.KeyCode == Keys.Right)
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                    else
                    {
                        if (gridCol == "kluong_qd")
                        {
                            gr_lke.PerformAction(UltraGridAction.ExitEditMode);
                        }
                        else
                        {
                            prev_cell(gr_lke, b_so_cot);
                        }
                    }
                }
                // This second F1 switch opens the customer or province lookup without setting an
                // owner.
                if (e.KeyCode == Keys.F1)
                {
                    switch (gridCol)
                    {
                        case "ma_kh":
                            BP_MA_CN_KH BP_MA_CN_KH = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                            if (BP_MA_CN_KH == null) BP_MA_CN_KH = new BP_MA_CN_KH();
                            {
                                BP_MA_CN_KH.Show();
                                BP_MA_CN_KH.Activate();
                            }
                            break;
                        case "tinh":
                            BP_ma_tinh BP_tinh = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                            if (BP_tinh == null) BP_tinh = new BP_ma_tinh();
                            {
                                BP_tinh.Show();
                                BP_tinh.Activate();
                            }
                            break;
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
