using Cthuvien;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using transporter;
using transporter.Forms.GD;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dha : fnhap
    {
        private void ktra_cod(UltraGrid gr, string b_cot)
        {
            try
            {
                // An empty or zero COD amount clears every COD and invoice field on the row. The
                // extra charge is then rebuilt from service charges alone, or from service plus
                // COD charges.
                if (gr.ActiveRow.Cells[b_cot].Text.Trim() == "" || gr.ActiveRow.Cells[b_cot].Text.Trim() == "0")
                {
                    gr.ActiveRow.Cells[b_cot].Value = "0";
                    if (gr.ActiveRow.Cells["vung_sau"].Text.Trim() != "")
                    {
                        // When vung_sau holds a service code, the COD components are zeroed so
                        // that only service charges make up cuoc_bs.
                        b_tem_cuoc_cod = 0;
                        b_tem_cuoc_cod_dtac = 0;
                        cuoc_bs_temp();
                        double b_tcuoc = 0;
                        b_tcuoc = b_tcuoc + b_tem_cuoc_dv;
                        double b_tcuocdtac = 0;
                        b_tcuocdtac = b_tcuocdtac + b_tem_cuoc_dv_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_tcuoc;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_tcuocdtac;
                    }
                    else
                    {
                        // Here the cell text is empty or "0". Empty text reaches int.Parse, and
                        // the resulting exception is reported by the catch below.
                        int cuoc = int.Parse(gr.ActiveRow.Cells[b_cot].Text);
                        tinh_cuoc_cod(cuoc);
                        cuoc_bs_temp();
                        double b_tcuoc = 0;
                        double b_tcuocdtac = 0;
                        b_tcuoc = b_tem_cuoc_dv + b_tem_cuoc_cod;
                        b_tcuocdtac = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_tcuoc;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_tcuocdtac;
                    }
                    gr_lke.ActiveRow.Cells["so_cod"].Value = "";
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = "0";
                    gr_lke.ActiveRow.Cells["so_hd"].Value = "";
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";
                    next_cell(gr_lke, b_so_cot);
                }
                else
                {
                    // Thousands separators are stripped before parsing. A decimal amount still
                    // throws and is reported as a COD error.
                    int cuoc1 = int.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",", ""));
                    tinh_cuoc_cod(cuoc1);
                    next_cell(gr_lke, b_so_cot);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the COD handling is shown with the exception text, and focus
                // stays on the cell.
                MessageBox.Show("Lỗi: COD " + ex.Message);
            }
        }
        private void ktra_bs(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                // The service list is built only once and cached in b_dv. Later calls reuse the
                // cached text.
                if (b_dv == "")
                {
                    DataTable b_dt1 = se.b_dt_dv.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < b_dt1.Rows.Count; i++)
                    {
                        ten_huyen.Text = ten_huyen.Text + b_dt1.Rows[i]["ma"].ToString() + "-" + b_dt1.Rows[i]["ten"].ToString() + "; ";
                        // Codes are joined as ",a,b," with a comma at both ends after line 93.
                        // b_ma_dv is passed on to the extra-service dialog.
                        b_ma_dv = b_ma_dv + "," + b_dt1.Rows[i]["ma"].ToString();
                    }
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
        private void ktra_dthu(UltraGrid gr, string b_cot)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            double cuoc = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim());
            double cuocbs = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim());
            double p_phi = chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.Trim());
            double p_phi_tt = 0;
            double tong_cuoc = chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
            double vat = chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
            string b_huyen = gr.ActiveRow.Cells["huyen"].Text.Trim();
            double dthu = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
            double ttin = 0;
            double dthu1 = 0;
            // Entry dates numbered below 20230700 (as yyyyMMdd) use a VAT rate of 10; later dates
            // use 8. Changing this threshold changes every recalculated total on rows of older
            // dates.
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
            // dthu1 is the VAT rate as a fraction, for example 8 becomes 0.08.
            dthu1 = b_vat / 100;

            try
            {
                // Recalculation runs only when the entered revenue differs from fare plus VAT by
                // more than 1. This keeps a difference of one unit from rounding from re-splitting
                // a row that already matches.
                if (Math.Abs(dthu - (tong_cuoc + vat)) > 1)
                {
                    //Tinh lai cuoc
                    if (b_vat > 0)
                    {
                        if (chk_vat.Checked == true)
                        {
                            if (ma_nt.Text == "VND")
                            {
                                // Revenue is split back into net fare and VAT. With revenue 108000
                                // at 8%: 108000 / 10.8 * 0.8 = 8000 VAT, and 108000 / 10.8 * 10 =
                                // 100000 fare. VND is rounded to whole units, other currencies to
                                // 4 decimals.
                                vat = Math.Round(dthu / (10 + dthu1 * 10) * dthu1 * 10, 0, MidpointRounding.AwayFromZero);
                                tong_cuoc = Math.Round(dthu / (10 + dthu1 * 10) * 10, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                vat = Math.Round(dthu / (10 + dthu1 * 10) * dthu1 * 10, 4, MidpointRounding.AwayFromZero);
                                tong_cuoc = Math.Round(dthu / (10 + dthu1 * 10) * 10, 4, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            // With the VAT box unchecked, the whole revenue is the fare and VAT is
                            // zero.
                            vat = 0;
                            tong_cuoc = dthu - vat;
                        }
                    }
                    else
                    {
                        // When the rate is not positive, the fare takes the whole revenue and VAT
                        // is still derived from the same formula.
                        tong_cuoc = dthu;
                        if (ma_nt.Text == "VND")
                        {
                            vat = Math.Round(dthu / (10 + dthu1 * 10) * dthu1 * 10, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            vat = Math.Round(dthu / (10 + dthu1 * 10) * dthu1 * 10, 4, MidpointRounding.AwayFromZero);
                        }
                    }
                    // ttin is the part of the fare above the main fare. It still contains the fuel
                    // surcharge, which the steps below separate out.
                    ttin = tong_cuoc - cuoc;
                    if (b_nsd.ma_dvi == "710" & tn_qt.Text == "QT")
                    {
                        P_HOI_PPNL();
                    }
                    // The surcharge on the extra-service charge is applied only when both the
                    // ppnl_dv and ppnl_cod settings are "C". Otherwise it is zero.
                    if (lenh.FQL_KTRA("ppnl_dv") == "C")
                    {
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        {
                            p_phi_tt = Math.Round(cuocbs * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                    {
                        p_phi_tt = 0;
                    }

                    // Any surcharge on extra services is removed before the base is derived, then
                    // added back into p_phi below, so it is counted once.
                    ttin = ttin - p_phi_tt;
                    int b_lg = 4;
                    // Non-VND rounding uses 4 decimals, or 2 for unit 231.
                    if (b_nsd.ma_dvi == "231") b_lg = 2;

                    if (ma_nt.Text == "VND")
                    {
                        if (lenh.FQL_KTRA("ppnl_hx") == "C")
                        {
                            // The base is backed out of a surcharge-inclusive amount. With ttin
                            // 110000 and a surcharge of 10%: 110000 / 1.1 = 100000 base, which
                            // leaves 10000 as p_phi.
                            cuoc = (Math.Round(ttin / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero));
                        }
                        else
                        {
                            if (b_huyen == "1")
                            {
                                // For huyen "1", without the ppnl_hx setting, the divisor uses
                                // 1.2. For example, 132000 / (1.2 + 0.1) * 1.2 ≈ 121846, and the
                                // rest becomes surcharge.
                                cuoc = (Math.Round(ttin / (1.2 + b_phu_phi / 100) * 1.2, 0, MidpointRounding.AwayFromZero));
                            }
                            else
                                cuoc = (Math.Round(ttin / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero));
                        }
                    }
                    else
                        cuoc = (Math.Round(ttin / (1 + b_phu_phi / 100), b_lg, MidpointRounding.AwayFromZero));
                    // p_phi takes whatever the rounded base leaves, so cuoc_chinh + p_phi always
                    // adds back to ttin plus the extra-service surcharge.
                    p_phi = p_phi_tt + ttin - cuoc;
                    gr.ActiveRow.Cells["p_phi"].Value = p_phi;
                    gr.ActiveRow.Cells["cuoc_chinh"].Value = cuoc;
                    gr.ActiveRow.Cells["tong_cuoc"].Value = tong_cuoc;
                    gr.ActiveRow.Cells["vat"].Value = vat;
                    if (ma_nt.Text == "USD")
                    {
                        // The converted revenue for USD uses the rate b_tg and is rounded to whole
                        // units. Other currencies are copied unchanged.
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu;
                    }
                }
                // The converted revenue is written again outside the mismatch branch, so it is
                // refreshed even when no recalculation took place.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu;
                }
                // Focus moves on only when the handler was reached through Enter.
                if (b_enter) next_cell(gr, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi: Mã dịch vụ");
            }
        }
        private void ktra_nv_gn(UltraGrid gr, string b_cot)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            try
            {
                ten_huyen.Text = "";
                string ma_ttoan = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                // Payment type "T" requires a staff code that exists in the staff table before the
                // cursor can move on.
                if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "T")
                {
                    if (ma_ttoan == "")
                    {
                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                        return;
                    }
                    if (ma_ttoan != "")
                    {
                        int vitri_row = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", ma_ttoan);
                        if (vitri_row < 0)
                        {
                            MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                            return;
                        }
                        else
                        {
                            ten_huyen.Text = se.b_dt_cbo.Rows[vitri_row]["ten"].ToString();
                            next_cell(gr_lke, b_so_cot);
                        }
                    }
                }
                else if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "P")
                {
                }
                else
                {
                    next_cell(gr_lke, b_so_cot);
                }
            }
            catch
            {
                MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
            }
        }
        private void ktra_nv_phat(UltraGrid gr, string b_cot)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            try
            {
                string ma_ttoan = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                // Only the delivery routes "LP" and "EMS" are accepted. Any other value keeps
                // focus on the cell.
                if (ma_ttoan != "LP" & ma_ttoan != "EMS")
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

        private void P_LKE() //Load chi tiet chi tu
        {
            int b_ng = 0;
            // The entry date comes either as text with slashes or as digits in ddMMyyyy form. Both
            // are turned into a yyyyMMdd number for the query.
            if (ngay_nh.Text.Contains("/"))
            {
                b_ng = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            }
            else
            {
                b_ng = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }

            object[] pm = { b_ng.ToString() };
            DataSet ds = dbsql.Fds_LKE(pm, "CPN_CTU_LKE");
            DataTable dt = ds.Tables[0];
            gr_ctu.DataSource = dt;
            for (int i = 0; i < gr_ctu.Rows.Count; i++)
            {
                // Documents whose ma_tke is not "0" are highlighted in cyan.
                if (gr_ctu.Rows[i].Cells["ma_tke"].Value.ToString() != "0")
                {
                    gr_ctu.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                }
            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            ctu_moi();
            ten_ctu.ReadOnly = false;
            ten_ctu.Text = "";
            ten_ctu.Focus();
            ma_bcuoc.SelectedIndex = 0;
            // The service table is reloaded for each new document, so the list cached in b_dv does
            // not pick up this reload once built.
            se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            
        }
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab is left to the grid's default handling.
            if (e.KeyCode == Keys.Tab)
            {
                return;
            }

            se.se_nsd b_nsd = se.Fse_KTRA();
            try
            {
                string b_cot = "";
                try
                {
                    // With no active cell, b_cot stays empty and no column-specific branch
                    // matches.
                    b_cot = gr_lke.ActiveCell.Column.Key;
                }
                catch
                {
                }
                if (e.KeyCode == Keys.F1 && b_cot == "vung_sau")
                {
                    string so_hieu_c = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    string so_hieu_t = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
                    b_act_so_hieu = so_hieu_t;
                    string b_loai = ma_bcuoc.SelectedValue.ToString();
                    string b_ngay = chuyen.CNG_SO(ngay_nh.Text).ToString();
                    string b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                    string b_cuoc = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                    string b_ma_dvi = b_nsd.ma_dvi;
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                    string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                    string b_tinhg = tinh_gui.Text;
                    frm_dvgt f_dvgt = (frm_dvgt)form2.Ff_MO("frm_dvgt");
                    // An already open dialog is reused, so the row values passed here apply only
                    // when the form is first created.
                    if (f_dvgt == null) f_dvgt = new frm_dvgt(so_hieu_t, so_hieu_c, b_loai, b_kluong, b_ma_dvi, b_tinh, b_huyen, b_cuoc, b_ma_vung, b_ngay, b_ma_dv, b_tinhg);
                    f_dvgt.Owner = this;
                    f_dvgt.Show();
                    f_dvgt.Activate();
                }
                if (e.KeyCode == Keys.F1 && b_cot == "ma_kh")
                {
                    BP_MA_CN_KH f_dm = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (f_dm == null) f_dm = new BP_MA_CN_KH();
                    f_dm.Owner = this;
                    f_dm.Show();
                    f_dm.Activate();
                }
                if (e.KeyCode == Keys.F1 && b_cot == "ma_kh")
                {
                    BP_MA_CN_KH f_dm = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (f_dm == null) f_dm = new BP_MA_CN_KH();
                    f_dm.Owner = this;
                    f_dm.Show();
                    f_dm.Activate();
                }
                if (e.KeyCode == Keys.F1 && b_cot == "tinh")
                {
                    BP_ma_tinh f_dm = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                    if (f_dm == null) f_dm = new BP_ma_tinh();
                    f_dm.Owner = this;
                    f_dm.Show();
                    f_dm.Activate();
                }

                if (e.KeyCode == Keys.F1 && b_cot == "kluong")
                {
                    string makh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    string loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text.Trim();
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                    string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                    string so_kien_c = gr_lke.ActiveRow.Cells["so_kien"].Text.Trim();
                    string so_idc = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk f_sk = (frm_sk)form2.Ff_MO("frm_sk");
                    if (f_sk == null) f_sk = new frm_sk(so_idc);
                    f_sk.Owner = this;
                    f_sk.Show();
                    f_sk.Activate();

                }
                // Enter runs the check for the current column. Each check decides for itself
                // whether focus moves on.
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
                        case "ten_kh":
                            ktra_ten_kh(gr_lke, "ten_kh");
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
                        case "kluong":
                            ktra_kluong(gr_lke, "kluong");
                            break;
                        case "vung_sau":
                            ktra_dv(gr_lke, "vung_sau");
                            break;
                        case "cuoc_chinh":
                            tong_cuoc1();
                            next_cell(gr_lke, b_so_cot);
                            break;
                        case "cuoc_bs":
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
                        case "dien_thoai":
                            ktra_dthoai(gr_lke, "dien_thoai");
                            break;

                        default:
                            // Enter on ng_phat, the last column, moves on to the next row instead
                            // of the next cell.
                            if (b_cot == "ng_phat")
                            {
                                xuong_dong(gr_lke);
                            }
                            else
                                next_cell(gr_lke, b_so_cot);
                            break;
                    }
                }
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    int b_row = gr_lke.ActiveRow.Index;
                    int b_count = gr_lke.Rows.Count - 1;
                    if (e.KeyCode == Keys.Down)
                    {
                        // The row index is clamped to the grid, so Up on the first row or Down on
                        // the last row stays put.
                        if (b_row < b_count) b_row++;
                    }
                    else
                    {
                        if (b_row > 0) b_row--;
                    }
                    // Up and Down keep the same column except on pt_tt and ng_nhan.
                    if (b_cot != "pt_tt" & b_cot != "ng_nhan")
                    {
                        gr_lke.Rows[b_row].Cells[b_cot].Activate();
                        gr_lke.PerformAction(UltraGridAction.ExitEditMode);
                    }
                }
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    if (e.KeyCode == Keys.Right)
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                    else
                    {
                        prev_cell(gr_lke, b_so_cot);
                    }
                }
                if (e.KeyCode == Keys.F1)
                {
                    switch (b_cot)
                    {
                        case "ma_kh":
                            BP_MA_CN_KH f_dm = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                            if (f_dm == null) f_dm = new BP_MA_CN_KH();
                            f_dm.Show();
                            f_dm.Activate();
                            break;
                        case "tinh":
                            BP_ma_tinh f_dm1 = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                            if (f_dm1 == null) f_dm1 = new BP_ma_tinh();
                            f_dm1.Show();
                            f_dm1.Activate();
                            break;
                        default:
                            break;
                    }
                    
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
        }
        private void ktra_dthoai(UltraGrid gr, string b_cot)
        {
            // Customer details are looked up by customer code plus phone number.
            string ma_kh = gr.ActiveRow.Cells["ma_kh"].Text.ToString().Trim();
            string dien_thoai = gr.ActiveRow.Cells["dien_thoai"].Text.ToString().Trim();
            string so_id_c = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            if (dien_thoai != "")
            {
                object[] pm = { ma_kh, dien_thoai };

                try
                {
                    DataTable dt = dbsql.Fdt_LKE(pm, "CPN_DT_XEM");
                    DataTable dt_tinh = se.b_dt_tinh.Copy();
                    bang.P_BO_COT(ref dt_tinh, new string[] { "ma", "kvuc" });
                    bang.P_DOI_VTRI(ref dt_tinh, "ma_tinh", "ten");
                    bang.P_DOI_TENCOL(ref dt_tinh, "ma_tinh", "ma");
                    if (dt.Rows.Count > 0)
                    {
                        // Rows whose so_id is shorter than 10 characters are overwritten from the
                        // lookup. Other rows only have their blank name, address and province
                        // cells filled.
                        if (so_id_c.Length < 10 || gr.ActiveRow.Cells["ten_kh"].Text.ToString().Trim() == "")
                            gr.ActiveRow.Cells["ten_kh"].Value = dt.Rows[0]["ten"].ToString();
                        if (so_id_c.Length < 10 || gr.ActiveRow.Cells["dchi"].Text.ToString().Trim() == "")
                            gr.ActiveRow.Cells["dchi"].Value = dt.Rows[0]["dchi"].ToString();
                        if (so_id_c.Length < 10 || gr.ActiveRow.Cells["tinh"].Text.ToString().Trim() == "")
                            gr.ActiveRow.Cells["tinh"].Value = dt.Rows[0]["tinh"].ToString();
                    }
                }
                catch
                {
                }
            }
            // Focus moves on even when the lookup fails or finds nothing, because errors here are
            // silently ignored.
            next_cell(gr, b_so_cot);
        }
    }
}
