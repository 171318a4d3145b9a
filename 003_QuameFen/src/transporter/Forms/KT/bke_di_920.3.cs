/*
 * Adds one outgoing waybill to the grid gr_lke when a number is entered, and exports the grid
 * through a layout chosen from the user's unit code. BILL_CT first looks for the number on the
 * grid, then resolves it to an id through a stored procedure. Known waybills either load a charge
 * row or, when chk_lactuyen is checked, a whole shipment. Unknown waybills can be filled from the
 * imported table b_dt_excel. New rows are numbered from the grid count, bound through
 * ultraDataSource1, and the first editable column from index 5 onward is put into edit mode.
 */
namespace transporter.Forms.KT
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Cthuvien;
    using CrystalDecisions.CrystalReports.Engine;
    using Infragistics.Win.UltraWinGrid;

    public partial class bke_di_920 : fnhap
    {
        /// <summary>
        /// Entry point for a scanned or typed number in so_hieu; every path ends either with a
        /// bound row focused for editing, or with a message and an early return.
        /// </summary>
        private void BILL_CT()
        {
            // R is read once, and its ma_dvi decides the edit flag, the customer fallback and the
            // province override further down.
            var R = se.Fse_KTRA();
            // The upper-cased number is used for the grid search, the procedure parameters and the
            // row lookups, so all of them match on the same text.
            string Lenh = so_hieu.Text.ToUpper();
            // ngay is used only as the first parameter of the PHD_HOI_BPHAN lookup in the
            // spreadsheet branch.
            int ngay = chuyen.CNG_SO(ngay_ht.Text);
            // Fi_TIM_ROW gives a negative index when no grid row has this so_hieu.
            int row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", Lenh);
            if (row >= 0)
            {
                // A number already on the grid is not added again; the existing row just gets
                // focus.
                gr_lke.Rows[row].Cells["so_hieu"].Activate();
            }
            else // không có trên lưới
            {
                DataTable dt = new DataTable();
                object[] P1 = { Lenh };
                // An empty result means the database does not know the number, which sends control
                // to the spreadsheet branch.
                DataTable dtb1 = dbsql.Fdt_LKE(P1, "CPN_SO_HIEU_CTU");
                // ActiveRow is null on an empty grid; the empty catch then leaves the column
                // formats as they are.
                try
                {
                    string cd = gr_lke.ActiveRow.Cells["tinh"].Text;
                    // A two-character province code on the active row switches the two fee columns
                    // to a format with two decimals.
                    if (cd.Length == 2)
                    {
                        string mtn = "###.###.###";
                        mtn += ".##";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = mtn;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = mtn;

                    }
                }
                catch
                {
                }
                if (dtb1.Rows.Count > 0)
                {
                    string id = dtb1.Rows[0]["so_id"].ToString();

                    // The same parameter array serves all three lookups below: id, selected
                    // partner, converted date, then a zero and three empty strings.
                    object[] P2 = { id, ma_dtac.Value, chuyen.CNG_CSO(ngay_ht.Text), 0, "", "", "" };
                    if (chk_lactuyen.Checked == false)
                    {
                        try
                        {                            
                            // If the procedure throws, dt stays the empty table created above, so
                            // control falls into the already-processed branch.
                            dt = dbsql.Fdt_LKE(P2, "CPN_BILL_DI_CUOC_CT_920_1");
                        }
                        catch
                        {
                        }

                        if (dt.Rows.Count > 0)
                        {
                            // COD is priced only when the cod text is neither blank nor "0".
                            if (dt.Rows[0]["cod"].ToString().Trim() != "" & dt.Rows[0]["cod"].ToString().Trim() != "0")
                            {
                                // int.Parse requires cod to be whole-number text; any other text
                                // throws out of BILL_CT.
                                int cod_gia = int.Parse(dt.Rows[0]["cod"].ToString().Trim());
                                string tinh_goi = dt.Rows[0]["tinh"].ToString().Trim();
                                string huyen_goi = dt.Rows[0]["huyen"].ToString().Trim();
                                // The result of P_HOI_CUOC_COD replaces cuoc_bs rather than being
                                // added to it.
                                int cod_tong = P_HOI_CUOC_COD(cod_gia, tinh_goi, huyen_goi);
                                dt.Rows[0]["cuoc_bs"] = cod_tong.ToString();
                            }

                            if (chk_vat.Checked)
                            {
                                // VAT is added only when the stored vat text is exactly "0.0000";
                                // a row that already carries VAT is left alone.
                                if (dt.Rows[0]["vat"].ToString().Trim() == "0.0000")//nếu chưa có VAT thì tính VAT
                                {
                                    if (dt.Rows[0]["ma_nt"].ToString() == "VND")
                                    {
                                        // For VND both figures are whole numbers. For example,
                                        // tong 123456 gives vat Math.Round(12345.6) = 12346, and
                                        // tong becomes 123456 + 12346 = 135802.
                                        dt.Rows[0]["vat"] = Math.Round(double.Parse(dt.Rows[0]["tong"].ToString()) * 0.1, 0);
                                        dt.Rows[0]["tong"] = Math.Round(double.Parse(dt.Rows[0]["tong"].ToString()), 0) + double.Parse(dt.Rows[0]["vat"].ToString());
                                    }
                                    else
                                    {
                                        // Other currencies keep fractions. For example, tong 12.50
                                        // gives vat 1.25 and tong 13.75, which is why the fee and
                                        // VAT columns then get the two-decimal format.
                                        dt.Rows[0]["vat"] = double.Parse(dt.Rows[0]["tong"].ToString()) * 0.1;
                                        dt.Rows[0]["tong"] = double.Parse(dt.Rows[0]["tong"].ToString()) + double.Parse(dt.Rows[0]["vat"].ToString());

                                        string mtn = "###.###.###";
                                        mtn += ".##";
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = mtn;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = mtn;
                                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = mtn;
                                    }
                                }
                            }
                            // stt is the grid row count plus one. Both branches give that result:
                            // an empty grid gives 1, and a grid of 3 rows gives 4.
                            int c = gr_lke.Rows.Count;
                            if (c < 1)
                            {
                                c = 1;
                            }
                            else
                            {
                                c = c + 1;
                            }
                            dt.Rows[0]["stt"] = c;
                            // dt and the grid go to bang.bang_ultra, and the grid is then rebound
                            // to ultraDataSource1 so the new row shows.
                            bang.bang_ultra(ref ultraDataSource1, dt, gr_lke);
                            gr_lke.DataSource = ultraDataSource1;
                        }
                        else
                        {
                            // b_loi_excel is set to "1" whenever no charge row came back, before
                            // the earlier voucher is looked up.
                            b_loi_excel = "1";
                            try
                            {
                                // If this lookup returns no rows, Rows[0] throws and only the
                                // short error message is shown.
                                dt = dbsql.Fdt_LKE(P2, "CPN_BILL_DI_TIM_1");
                                string ctu_ten = dt.Rows[0]["ten_ctu"].ToString();
                                string ngay_ht = chuyen.CSO_CNG(dt.Rows[0]["ngay_ht"].ToString());                                
                                try
                                {
                                    string nhom = dt.Rows[0]["nhom"].ToString();
                                    // Group 1, 2 and 3 select loai_tp "0", "1" and "2"; anything
                                    // else selects 3. The route and list refresh that follow run
                                    // inside their own empty catch, so the message below is always
                                    // reached.
                                    if (nhom == "1") loai_tp.Value = "0";
                                    else if (nhom == "2") loai_tp.Value = "1";
                                    else if (nhom == "3") loai_tp.Value = "2";
                                    else loai_tp.Value = 3;
                                    P_TUYEN_PHAT();
                                    P_LKE_XN();
                                }
                                catch
                                {
                                }
                                string ma_dt = dt.Rows[0]["ma_dtac"].ToString();
                                // The message names the earlier voucher, its date and its partner;
                                // the return skips the focus step at the end.
                                MessageBox.Show("Loi: Bill " + Lenh + " đã khai thác: Ctừ-" + ctu_ten + " Ngày-" + ngay_ht + " đi-" + ma_dt);
                                return;
                            }
                            catch
                            {
                                MessageBox.Show("Loi: Bill " + Lenh);
                                return;
                            }

                        }
                    }
                    else//lấy chuyến hàng
                    {
                        // Shipment mode: the waybill's voucher id and date are taken from the
                        // lookup, and the whole shipment is loaded onto the grid.
                        dt = dbsql.Fdt_LKE(P2, "CPN_BILL_DI_TIM");
                        if (dt.Rows.Count > 0)
                        {
                            // The voucher id is kept in b_so_id_ctu and passed to CHUYEN_HANG
                            // after P_LKE_XN has refreshed the list for the new date.
                            b_so_id_ctu = dt.Rows[0]["so_id_ctu"].ToString();
                            string ngy = dt.Rows[0]["ngay_ht"].ToString();
                            // Changing ngay_ht.Text raises ngay_ht_TextChanged, whose handler does
                            // nothing.
                            ngay_ht.Text = chuyen.CSO_CNG(ngy);
                            P_LKE_XN();
                            CHUYEN_HANG(b_so_id_ctu);
                            // The number is searched again because CHUYEN_HANG rebuilds the grid
                            // rows.
                            int row1 = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                            if (row1 >= 0) gr_lke.Rows[row1].Activate();
                        }
                    }
                    // báo nhảy dòng để biết đâu phải
                    for (int ck = 5; ck < gr_lke.DisplayLayout.Bands[0].Columns.Count; ck++)
                    {
                        // Columns before index 5 are skipped; focus goes to the first editable
                        // column on this waybill's row, and the grid enters edit mode there.
                        if (gr_lke.DisplayLayout.Bands[0].Columns[ck].CellActivation == Activation.AllowEdit)
                        {
                            try
                            {
                                string cot = gr_lke.DisplayLayout.Bands[0].Columns[ck].Key;
                                int row3 = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                                gr_lke.Rows[row3].Cells[cot].Activate();
                                gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                                // Unit 170 sets b_bstt to "K"; every other unit sets it to "C".
                                if (R.ma_dvi == "170")
                                {
                                    b_bstt = "K";
                                }
                                else b_bstt = "C";
                            }
                            catch
                            {
                                // When the row cannot be found or activated, the next editable
                                // column is tried; the break runs only after one activation
                                // succeeds.
                                continue;
                            }
                            break;
                        }
                    }
                }
                else // không thấy bill thì lấy theo file excel
                {
                    // Spreadsheet rows are built only when b_kieu_cty is "740"; otherwise the
                    // number is rejected in the else branch.
                    if (b_kieu_cty == "740")
                    {
                        // A partner must be chosen before a row can be built from the spreadsheet.
                        if (ma_dtac.Value == null)
                        {
                            MessageBox.Show("loi:Chọn đối tác:loi"); return;
                        }

                        // The one-row table gets the same column names as the charge row, so it
                        // binds to the grid in the same way.
                        bang.P_THEM_COL(ref dt, new string[] { "stt", "ma_dvi", "so_id", "ngay_ht", "so_hieu", "loai_bp", "ma_kh", "ten_kh", "kluong", "tinh", "huyen"
                                                            , "vung_sau", "cod", "kluong_phat", "xac_nhan", "loai_bp_phat", "dv_bs", "ma_nt"
                                                            , "cuoc_phat", "cuoc_bs", "ppnl", "vat", "tong", "bill_dtac", "dchi", "ghi_chu" });
                        dt.Rows.Add();

                        // If the number is not in b_dt_excel, b_d is not a valid index and each
                        // copy below throws into its empty catch, leaving that cell empty.
                        int b_d = bang.Fi_TIM_ROW(b_dt_excel, "so_hieu", so_hieu.Text.ToUpper());

                        dt.Rows[0]["ma_dvi"] = R.ma_dvi;
                        dt.Rows[0]["so_id"] = "0";
                        dt.Rows[0]["ngay_ht"] = ngay_ht.Text;
                        dt.Rows[0]["so_hieu"] = so_hieu.Text.ToUpper();
                        try
                        {
                            dt.Rows[0]["kluong"] = b_dt_excel.Rows[b_d]["kluong"];
                        }
                        catch
                        {
                        }
                        try
                        {
                            dt.Rows[0]["kluong_phat"] = b_dt_excel.Rows[b_d]["kluong_qd"];
                        }
                        catch
                        {
                        }
                        try
                        {
                            dt.Rows[0]["huyen"] = b_dt_excel.Rows[b_d]["huyen"];
                        }
                        catch
                        {
                        }
                        try
                        {
                            dt.Rows[0]["cod"] = b_dt_excel.Rows[b_d]["cod"];
                        }
                        catch
                        {
                        }
                        try
                        {
                            // The spreadsheet's loai_bp fills both loai_bp_phat and loai_bp.
                            dt.Rows[0]["loai_bp_phat"] = b_dt_excel.Rows[b_d]["loai_bp"];
                        }
                        catch
                        {
                        }
                        try
                        {
                            dt.Rows[0]["loai_bp"] = b_dt_excel.Rows[b_d]["loai_bp"];
                        }
                        catch
                        {
                        }
                        try
                        {
                            try
                            {
                                // If ma_kh cannot be copied, units 640 to 643 fall back to a
                                // lookup for 9-character numbers starting with TC. For example,
                                // "TC1234567" sends "1234567" with the date to PHD_HOI_BPHAN and
                                // takes MA_BP from the first row.
                                dt.Rows[0]["ma_kh"] = b_dt_excel.Rows[b_d]["ma_kh"];
                            }
                            catch
                            {
                                if (R.ma_dvi == "640" || R.ma_dvi == "641" || R.ma_dvi == "642" || R.ma_dvi == "643")
                                {
                                    if (Lenh.Substring(0, 2) == "TC" & Lenh.Length == 9)
                                    {
                                        DataTable dtb = new DataTable();
                                        object[] P3 = { ngay, "TC", "TC", Lenh.Substring(2, 7) };
                                        dtb = dbsql.Fdt_LKE(P3, "PHD_HOI_BPHAN");
                                        dt.Rows[0]["ma_kh"] = dtb.Rows[0]["MA_BP"].ToString();
                                    }
                                }
                            }
                        }
                        catch (System.Exception)
                        {
                        }
                        try
                        {
                            dt.Rows[0]["tinh"] = b_dt_excel.Rows[b_d]["tinh"];
                        }
                        catch
                        {
                        }
                        try
                        {
                            // The spreadsheet's dv column fills both dv_bs and vung_sau.
                            dt.Rows[0]["dv_bs"] = b_dt_excel.Rows[b_d]["dv"];
                        }
                        catch
                        {
                        }
                        try
                        {
                            dt.Rows[0]["vung_sau"] = b_dt_excel.Rows[b_d]["dv"];
                        }
                        catch
                        {
                        }
                        try
                        {
                            dt.Rows[0]["bill_dtac"] = b_dt_excel.Rows[b_d]["bill_dtac"];
                        }
                        catch
                        {
                        }
                        try
                        {
                            dt.Rows[0]["dchi"] = b_dt_excel.Rows[b_d]["dchi"];
                        }
                        catch
                        {
                        }
                        try
                        {
                            dt.Rows[0]["ghi_chu"] = b_dt_excel.Rows[b_d]["ghi_chu"];
                        }
                        catch
                        {
                        }

                        try
                        {
                            // Spreadsheet rows are always marked "X" in xac_nhan.
                            dt.Rows[0]["xac_nhan"] = "X";
                        }
                        catch
                        {
                        }
                        // For unit 640 the province of the grid's first row replaces the imported
                        // one; on an empty grid the catch keeps the imported value.
                        if (R.ma_dvi == "640")
                        {
                            try
                            {
                                dt.Rows[0]["tinh"] = gr_lke.Rows[0].Cells["tinh"].Value.ToString();
                            }
                            catch
                            {
                            }
                        }

                        // Numbered the same way as the charge row: the grid count plus one.
                        int c = gr_lke.Rows.Count;
                        if (c < 1)
                        {
                            c = 1;
                        }
                        else
                        {
                            c = c + 1;
                        }
                        dt.Rows[0]["stt"] = c;

                        // AcceptChanges marks the added row as unchanged before it is handed to
                        // the grid.
                        dt.AcceptChanges();
                        bang.bang_ultra(ref ultraDataSource1, dt, gr_lke);
                        gr_lke.DataSource = ultraDataSource1;
                        int row1 = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                        // The same focus step as above: the first editable column from index 5,
                        // with b_bstt set from the unit code.
                        for (int ck = 5; ck < gr_lke.DisplayLayout.Bands[0].Columns.Count; ck++)
                        {
                            if (gr_lke.DisplayLayout.Bands[0].Columns[ck].CellActivation == Activation.AllowEdit)
                            {
                                string cot = gr_lke.DisplayLayout.Bands[0].Columns[ck].Key;
                                gr_lke.Rows[row1].Cells[cot].Activate();
                                gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                                if (R.ma_dvi == "170")
                                {
                                    b_bstt = "K";
                                }
                                else b_bstt = "C";
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Number unknown and not in spreadsheet mode: report it and return focus
                        // for another scan.
                        MessageBox.Show("loi: Bill khong ton tai :loi");
                        so_hieu.Focus();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// When b_so_hieu_enter is "1", focus is pulled back once and the flag is cleared, so the
        /// next attempt to leave succeeds.
        /// </summary>
        private void so_hieu_Leave(object sender, EventArgs e)
        {
            if (b_so_hieu_enter == "1")
            {
                so_hieu.Focus();
                b_so_hieu_enter = "0";
            }
        }
        private void btn_ton_Click(object sender, EventArgs e)
        {
            // The button reloads the list through P_LKE.
            P_LKE();
        }
        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            // A blank voucher name defaults to the selected partner's name in upper case; with no
            // partner selected, the catch leaves it blank.
            if (ten_ctu.Text.Trim() == "")
            {
                try
                {
                    ten_ctu.Text = ten_ctu.Text = ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper();
                }
                catch
                {
                }
            }
        }
        private void ngay_ht_TextChanged(object sender, EventArgs e)
        {

        }
        private void btn_excel_Click(object sender, EventArgs e)
        {
            // The Excel button always calls P_IN with "E".
            P_IN("E");
        }
        /// <summary>
        /// Every branch exports with "E"; the unit code and dr_mau decide which routine runs and
        /// the number passed with the voucher id.
        /// </summary>
        private void P_IN(string b_kieu)
        {
            se.se_nsd r = se.Fse_KTRA();
            // Unit 780 uses this layout only when dr_mau is at index 1 or 2; its other choices
            // reach the final else.
            if (r.ma_dvi == "530" || r.ma_dvi == "531" || r.ma_dvi == "532" || r.ma_dvi == "180" || r.ma_dvi == "181" || r.ma_dvi == "182" || r.ma_dvi == "183" || r.ma_dvi == "184"
                                                                            || r.ma_dvi == "260" || r.ma_dvi == "430" || (r.ma_dvi == "780" && (dr_mau.SelectedIndex == 1 || dr_mau.SelectedIndex == 2)))
            {
                bd3_doitac_2("E", 2, so_id_ctu.Text);
            }
            else if (r.ma_dvi == "740" || r.ma_dvi == "741" || r.ma_dvi == "743")
            {
                // For units 740, 741 and 743, index 0 of dr_mau selects the bd3_doitac_2 layout;
                // any other index selects bd3_doitac.
                if (dr_mau.SelectedIndex == 0) bd3_doitac_2("E", 2, so_id_ctu.Text);
                else
                {
                    bd3_doitac("E", 1, so_id_ctu.Text);
                }
            }
            else if (r.ma_dvi == "745" || r.ma_dvi == "746" || r.ma_dvi == "170" || (r.ma_dvi == "500" && dr_mau.SelectedIndex > 2))
            {
                // Unit 500 takes this branch only when dr_mau is past index 2; otherwise it
                // reaches the final else, which makes the same call.
                bd3_doitac01("E", 1, so_id_ctu.Text);
            }
            else if (r.ma_dvi == "991")
            {
                // Unit 991 gets the same call as the branch above and the default below.
                bd3_doitac01("E", 1, so_id_ctu.Text);
            }
            else
            {
                bd3_doitac01("E", 1, so_id_ctu.Text);
            }
        }
    }
}
