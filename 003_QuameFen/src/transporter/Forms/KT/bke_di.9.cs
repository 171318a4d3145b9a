// The cod charge, province check, charge and total of a manifest row, and the column reset,
// as the sibling manifest forms (bke_di_239, bke_di_660, bke_di_920) do them.
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Windows.Forms;

namespace transporter.Forms.KT
{
    public partial class bke_di
    {
        /// <summary>
        /// Prices the active row of the gr_lke grid and resets its column editors. ktra_tinh checks
        /// the destination cell, as a province code when chk_tn is checked or against dr_den's
        /// codes otherwise, and on an accepted province calls cuoc_chinh. cuoc_chinh fetches the
        /// row's charge, ppnl and VAT from the server and writes them and the total back. tong_cuoc
        /// recomputes VAT and total locally through chuyen_double, and P_HOI_CUOC_COD looks up a
        /// cod charge. CT_MOI and CT_XEM pass the column check editors to chon_cot.
        /// </summary>
        private int P_HOI_CUOC_COD(int b_tien_cod, string b_tinh, string b_huyen)
        {
            try
            {
                string s_ma_dtac = ma_dtac.Value.ToString();
                if (b_huyen == "") b_huyen = "0";
                string s_hinh_thuc = "0";
                try
                {
                    // Parameters go to CPN_MA_COD_CT in this order: partner code from ma_dtac, cod
                    // amount, province, district, and a fixed form value "0".
                    object[] sParams = new object[5] { s_ma_dtac, b_tien_cod, b_tinh, b_huyen, s_hinh_thuc};
                    DataTable l_dt = dbsql.Fdt_LKE(sParams, "CPN_MA_COD_CT");
                    // The result is the sum of the first two columns of the first returned row,
                    // with thousands commas stripped before int.Parse; for example "1,200" and
                    // "300" give 1500.
                    int l_ket_qua = int.Parse(l_dt.Rows[0][0].ToString().Replace(",", "")) +
                        int.Parse(l_dt.Rows[0][1].ToString().Replace(",", ""));
                    return l_ket_qua;
                }
                catch
                {
                    // No row, a non-integer cell or an int overflow all land here, so the caller
                    // gets 0 and cannot tell a failure from a zero charge.
                    return 0;
                }
            }
            catch
            {
                return 0;
            }
        }
        private void ktra_tinh(UltraGrid gr)
        {
            int b_vitri = 0;
            se.se_nsd L_se = se.Fse_KTRA();
            if (chk_tn.Checked)
            {
                // The trimmed code is matched upper-case against the ma_tinh column of
                // se.b_dt_tinh, and a row index of 0 or more counts as found.
                string ma_tinh = gr.ActiveRow.Cells["tinh"].Text.ToString().Trim();
                int i_row = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", ma_tinh.ToUpper());
                if (i_row >= 0)
                {
                    cuoc_chinh();
                    grid2.next_cell(gr);
                }
                else
                {
                    // An unlisted code of exactly two characters is still accepted and priced, and
                    // cuoc_chinh gives such codes their own number format.
                    if (ma_tinh.Length == 2)
                    {
                        cuoc_chinh();
                        grid2.next_cell(gr);
                    }
                    else
                    {
                        // The message and the b_so_hieu_enter reset happen only when gr_lke's
                        // active cell is the tinh column; from any other column the cursor just
                        // moves on.
                        if (gr_lke.ActiveCell.Column.Key == "tinh")
                        {
                            MessageBox.Show("Tỉnh chưa khai báo");
                            b_so_hieu_enter = "0";
                        }
                        else
                        {
                            grid2.next_cell(gr);
                        }
                    }
                }
            }
            else
            { //ma nuóc
                // The code starts as the typed cell text and is replaced by the ma of dr_den's
                // selected row when one exists; if reading the selection throws, the typed text is
                // kept.
                string bc_ma_dat = gr.ActiveRow.Cells["tinh"].Text.ToString().Trim();
                try
                {
                    bc_ma_dat = dr_den.SelectedRow.Cells["ma"].Text;
                }
                catch (Exception ex)
                { }
                // Linear scan of dr_den's rows for an exact, case-sensitive match on ma; b_vitri
                // becomes 1 on the first match.
                for (int b = 0; b < dr_den.Rows.Count; b++)
                {
                    if (dr_den.Rows[b].Cells["ma"].Value.ToString() == bc_ma_dat)
                    {
                        grid2.next_cell(gr);
                        b_vitri = 1;
                        break;
                    }
                }
                if (b_vitri == 0)
                {
                    MessageBox.Show("Lỗi: mã nước không hợp lệ");
                }
                else
                {
                    // On success the cell is overwritten with the matched code, so a selection in
                    // dr_den replaces what was typed.
                    gr.ActiveRow.Cells["tinh"].Value = bc_ma_dat;
                }
            }

        }
        private void cuoc_chinh()
        {
            DataTable L_dt = null;
            string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Text;
            string ma_dtac_t = ma_dtac.Value.ToString();
            // Commas are stripped and empty becomes "0"; only the exact string "0" skips pricing,
            // so "0.0" still reaches the query.
            string kluong = gr_lke.ActiveRow.Cells["kluong_phat"].Text.Replace(",", "").Trim();
            if (kluong == "") kluong = "0";
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            // Two-character destination codes switch the cuoc_phat, cuoc_bs and vat columns to the
            // format built below; other codes leave the current format.
            if (b_tinh.Length == 2)
            {
                string aaa = "###.###.###";
                aaa = aaa + ".##";
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = aaa;
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = aaa;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = aaa;
            }
            string loai_tp = gr_lke.ActiveRow.Cells["loai_bp_phat"].Text;
            string dich_vu_bs = gr_lke.ActiveRow.Cells["dv_bs"].Text;

            string huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
            // The query runs only with a weight, a destination and a delivery type; otherwise the
            // row's charge cells are left untouched.
            if (kluong != "0" && b_tinh != "" && loai_tp != "")
            { // b_tinh ,  dv_bs , huyen
                // Parameters follow CPN_BILL_DI_CUOC_PHAT_CT_XEM's order: row id, partner, ngay_ht
                // converted by CNG_CSO, weight, province, delivery type, extra services and
                // district.
                object[] P_d_ = new object[8] { b_so_id, ma_dtac.Value, Cthuvien.chuyen.CNG_CSO(this.ngay_ht.Text), kluong, b_tinh,
                    loai_tp, dich_vu_bs, huyen };
                try
                {
                    L_dt = dbsql.Fdt_LKE(P_d_, "CPN_BILL_DI_CUOC_PHAT_CT_XEM");
                    // These four cells are written before any VAT work, so they stay set even if a
                    // later parse throws and the catch swallows it.
                    gr_lke.ActiveRow.Cells["cuoc_phat"].Value = L_dt.Rows[0]["cuoc_phat"].ToString();
                    gr_lke.ActiveRow.Cells["ma_nt"].Value = L_dt.Rows[0]["ma_nt"].ToString();
                    gr_lke.ActiveRow.Cells["ppnl"].Value = L_dt.Rows[0]["ppnl"].ToString();
                    gr_lke.ActiveRow.Cells["vat"].Value = L_dt.Rows[0]["vat"].ToString();
                    if (chk_vat.Checked)
                    {
                        // When VAT is on but the server returned none, it is derived as 10% of
                        // tong: for VND both are rounded to whole units, e.g. tong 123456 gives
                        // vat 12346 and tong 135802, while other currencies keep fractions.
                        if ((L_dt.Rows[0]["vat"].ToString().Trim() == "0.0000") || (L_dt.Rows[0]["vat"].ToString().Trim() == ""))
                        {
                            if (L_dt.Rows[0]["ma_nt"].ToString() == "VND")
                            {
                                L_dt.Rows[0]["vat"] =
                                    Math.Round(double.Parse(L_dt.Rows[0]["tong"].ToString()) * 0.1, 0);
                                L_dt.Rows[0]["tong"] = Math.Round(double.Parse(L_dt.Rows[0]["tong"].ToString()), 0) +
                                                       double.Parse(L_dt.Rows[0]["vat"].ToString());
                            }
                            else
                            {
                                L_dt.Rows[0]["vat"] = double.Parse(L_dt.Rows[0]["tong"].ToString()) * 0.1;
                                L_dt.Rows[0]["tong"] = double.Parse(L_dt.Rows[0]["tong"].ToString()) +
                                                       double.Parse(L_dt.Rows[0]["vat"].ToString());
                            }
                        }
                    }
                    // With VAT on, the vat cell is refreshed from the row and tong is written as
                    // the row's tong plus its vat; with VAT off tong is copied as returned.
                    if (chk_vat.Checked)
                    {
                        gr_lke.ActiveRow.Cells["vat"].Value = L_dt.Rows[0]["vat"].ToString();
                        gr_lke.ActiveRow.Cells["tong"].Value = double.Parse(L_dt.Rows[0]["tong"].ToString()) +
                                                               double.Parse(L_dt.Rows[0]["vat"].ToString());
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["tong"].Value = double.Parse(L_dt.Rows[0]["tong"].ToString());
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }
        private void tong_cuoc()
        {
            try
            {
                // Each charge cell goes through chuyen_double, so blank or unparseable text counts
                // as 0 instead of failing the sum.
                double b_cuoc_phat = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                double b_psc = chuyen_double(gr_lke.ActiveRow.Cells["ppnl"].Text);
                double b_dv_bs = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                string b_barcode = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string gh_tinh = gr_lke.ActiveRow.Cells["huyen"].Text;

                // The pre-VAT amount is charge plus extra-service charge plus ppnl; with chk_vat
                // checked VAT is 10% of it, e.g. 100000 + 5000 + 20000 = 125000 gives vat 12500
                // and tong 137500.
                double l_ket_qua = b_cuoc_phat + b_dv_bs + b_psc;
                double b_vat = 0;
                if (chk_vat.Checked)
                {
                    b_vat = l_ket_qua * 0.1;
                }
                else
                {
                    b_vat = 0;
                }
                double b_tong = l_ket_qua + b_vat;
                gr_lke.ActiveRow.Cells["tong"].Value = l_ket_qua + b_vat;
                gr_lke.ActiveRow.Cells["vat"].Value = b_vat;

            }
            catch (Exception ex)
            {
                // Only tong is reset to "0" on error; the vat cell keeps whatever it held.
                gr_lke.ActiveRow.Cells["tong"].Value = "0";
            }
        }
        /// <summary>
        /// Parses with double.Parse under the current culture and returns 0 for null, empty or
        /// unparseable text, so zero and invalid input look the same.
        /// </summary>
        private double chuyen_double(string b_bien)
        {
            double b;
            try
            {
                b = double.Parse(b_bien);
            }
            catch
            {
                b = 0;
            }
            return b;
        }
        /// <summary>
        /// Resets for a new entry: b_bstt becomes "K", eight column check editors are unchecked and
        /// ten_ctu cleared, and only then are twelve editors, ma_kh included, passed to chon_cot
        /// with gr_lke.
        /// </summary>
        private void CT_MOI()
        {
            b_bstt = "K";
            kluong_phat.Checked = false;
            huyen.Checked = false;
            cod.Checked = false;
            ghi_chu.Checked = false;
            tinh.Checked = false;
            loai_bp_phat.Checked = false;
            bill_dtac.Checked = false;
            dchi.Checked = false;
            ten_ctu.Text = "";
            chon_cot(cod, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong_phat, gr_lke);
            chon_cot(cuoc_phat, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(dv_bs, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(loai_bp_phat, gr_lke);
            chon_cot(bill_dtac, gr_lke);
            chon_cot(ma_kh, gr_lke);
        }
        /// <summary>
        /// Passes eleven of the same editors to chon_cot without changing their checked state;
        /// ma_kh is not among them.
        /// </summary>
        private void CT_XEM()
        {
            chon_cot(cod, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong_phat, gr_lke);
            chon_cot(cuoc_phat, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(dv_bs, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(loai_bp_phat, gr_lke);
            chon_cot(bill_dtac, gr_lke);
            chon_cot(dchi, gr_lke);
        }
    }
}
