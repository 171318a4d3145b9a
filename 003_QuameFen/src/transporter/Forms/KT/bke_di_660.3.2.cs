/*
 * Handles a bill number typed into so_hieu, plus a few small form handlers and the export choice.
 * BILL_CT first checks the grid gr_lke, then looks the bill up through stored procedures.
 * Depending on the result and on chk_lactuyen, it adds a priced row, reports that the bill was
 * already processed, loads the voucher that holds it, or builds a row from the imported table
 * b_dt_excel. Every added row goes through bang.bang_ultra into ultraDataSource1, which is then
 * rebound to the grid. P_IN picks one of three export routines from the user's unit code and the
 * dr_mau selection.
 */
namespace transporter.Forms.KT
{
    using Cthuvien;
    using Infragistics.Documents.Excel;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinDataSource;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinGrid.ExcelExport;
    using System;
    using System.Data;
    using System.Windows.Forms;

    public partial class bke_di_660 : fnhap
    {
        /// <summary>
        /// Ends in one of four ways: it focuses an existing grid row, appends a new row, loads a
        /// whole voucher, or shows an error. After a row is added or loaded, it focuses the first
        /// editable column of that row and sets b_bstt.
        /// </summary>
        private void BILL_CT()
        {
            se.se_nsd _nsd = se.Fse_KTRA();
            string s_hieu = this.so_hieu.Text.ToUpper();
            int ngay = chuyen.CNG_SO(this.ngay_ht.Text);
            // A bill already in the grid is not looked up again; only its so_hieu cell is
            // activated.
            int row = grid2.Fi_TIM_ROW(this.gr_lke, "so_hieu", s_hieu);
            if (row >= 0)
            {
                this.gr_lke.Rows[row].Cells["so_hieu"].Activate();
            }
            else
            {
                DataTable dt = new DataTable();
                object[] values = new object[] { s_hieu };
                // Whether this lookup returns rows decides the branch: the database path below, or
                // the company-specific manual path in the else branch.
                DataTable dtdm = dbsql.Fdt_LKE(values, "CPN_SO_HIEU_CTU");
                try
                {
                    // With no active row this throws and is ignored. A two-character tinh switches
                    // cuoc_phat and cuoc_bs to a format with two decimals.
                    string kieu_bs = this.gr_lke.ActiveRow.Cells["tinh"].Text;
                    if (kieu_bs.Length == 2)
                    {
                        string fm = "###.###.###";
                        fm += ".##";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = fm;
                    }
                }
                catch
                {
                }
                if (dtdm.Rows.Count > 0)
                {
                    string so_id = dtdm.Rows[0]["so_id"].ToString();
                    // The same parameter array serves all three procedures below: the bill's
                    // so_id, the selected partner, the date converted with CNG_CSO, then 0 and
                    // three empty strings.
                    object[] para = new object[] { so_id,ma_dtac.Value,chuyen.CNG_CSO( this.ngay_ht.Text), 0, "", "", "" };
                    // Unchecked means price the bill and append it; checked means find and load
                    // the voucher that already contains it.
                    if(!this.chk_lactuyen.Checked)
                    {
                        // If the call fails, dt stays an empty table, so the code falls into the
                        // already-processed branch.
                        try { dt = dbsql.Fdt_LKE(para, "CPN_BILL_DI_CUOC_CT"); }
                        catch (Exception) { }
                        if (dt.Rows.Count>0)
                        {
                            // For a nonzero cod, the cod is parsed as an integer. The extra charge
                            // cuoc_bs is then recomputed by P_HOI_CUOC_COD from the cod, province
                            // and district.
                            if (dt.Rows[0]["cod"].ToString().Trim()!="" & dt.Rows[0]["cod"].ToString().Trim() != "0")
                            {
                                int b_cod = int.Parse(dt.Rows[0]["cod"].ToString().Trim());
                                string b_tinh = dt.Rows[0]["tinh"].ToString().Trim();
                                string b_huyen = dt.Rows[0]["huyen"].ToString().Trim();
                                int b_cuoc_bs = 0;
                                b_cuoc_bs = P_HOI_CUOC_COD(b_cod, b_tinh, b_huyen);
                                dt.Rows[0]["cuoc_bs"] = b_cuoc_bs.ToString();
                            }
                            if (chk_vat.Checked)
                            {
                                // VAT is added only when chk_vat is checked and the returned vat
                                // is exactly the text "0.0000".
                                if (dt.Rows[0]["vat"].ToString().Trim() == "0.0000")
                                {
                                    if (dt.Rows[0]["ma_nt"].ToString() == "VND")
                                    {
                                        // For VND, both amounts are whole numbers: tong 123456
                                        // gives vat round(12345.6) = 12346 and a new tong of
                                        // 135802.
                                        dt.Rows[0]["vat"] = Math.Round(double.Parse(dt.Rows[0]["tong"].ToString()) * 0.1, 0);
                                        dt.Rows[0]["tong"] = Math.Round(double.Parse(dt.Rows[0]["tong"].ToString()), 0) + double.Parse(dt.Rows[0]["vat"].ToString());

                                    }
                                    else
                                    {
                                        // For other currencies nothing is rounded: tong 25.5 gives
                                        // vat 2.55 and tong 28.05. The columns then switch to
                                        // two-decimal formats so the cents show.
                                        dt.Rows[0]["vat"] = double.Parse(dt.Rows[0]["tong"].ToString()) * 0.1;
                                        dt.Rows[0]["tong"] = double.Parse(dt.Rows[0]["tong"].ToString()) + double.Parse(dt.Rows[0]["vat"].ToString());
                                        string fm = "###.###.###";
                                        fm += ".##";
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = fm;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = fm;
                                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = fm;

                                    }
                                }
                            }
                            // Both branches give the row count plus one: an empty grid gives 1,
                            // and three rows give 4.
                            int kk_them = this.gr_lke.Rows.Count;
                            if (kk_them < 1)
                            {
                                kk_them = 1;
                            }
                            else
                            {
                                kk_them++;
                            }
                            dt.Rows[0]["stt"] = kk_them;
                            bang.bang_ultra(ref this.ultraDataSource1, dt, this.gr_lke);
                            this.gr_lke.DataSource = this.ultraDataSource1;
                        }
                        else
                        {
                            // No priced row came back, so the bill is treated as already
                            // processed. b_loi_excel is set to "1", and CPN_BILL_DI_TIM_1 is
                            // queried to say which voucher, date and partner hold it.
                            b_loi_excel = "1";
                            try
                            {
                                dt = dbsql.Fdt_LKE(para, "CPN_BILL_DI_TIM_1");
                                string ten_ctu = dt.Rows[0]["ten_ctu"].ToString();
                                string ngay_ctu = chuyen.CSO_CNG(dt.Rows[0]["ngay_ht"].ToString());
                                try
                                {
                                    // nhom 1, 2 and 3 map to loai_tp "0", "1" and "2"; any other
                                    // value stores the integer 3. P_TUYEN_PHAT and P_LKE_XN then
                                    // refresh the form. A failure here is swallowed so the message
                                    // below still appears.
                                    string kieu_tp = dt.Rows[0]["nhom"].ToString();
                                    if (kieu_tp == "1")
                                    {
                                            this.loai_tp.Value = "0";
                                    }
                                    else if (kieu_tp == "2")
                                    {
                                            this.loai_tp.Value = "1";
                                    }
                                    else if (kieu_tp == "3")
                                    {
                                            this.loai_tp.Value = "2";
                                    }
                                    else
                                    {
                                            this.loai_tp.Value = 3;
                                    }
                                    P_TUYEN_PHAT();
                                    P_LKE_XN();
                                }
                                catch
                                {
                                }
                                string kh = dt.Rows[0]["ma_dtac"].ToString();
                                MessageBox.Show("Loi: Bill " + s_hieu + " đã khai thác: Ctừ-" + ten_ctu + " Ngày-" + ngay_ctu + " đi-" + kh);
                            }
                            catch
                            {
                                // Reached when the lookup throws or returns no row; only the bill
                                // number is shown.
                                MessageBox.Show("Loi: Bill " + s_hieu);
                            }
                            // Returning here skips the cell-focus loop, since no row was added.
                            return;
                        }
                    }
                    else
                    {
                        // The voucher id is kept in b_so_id_ctu and its date copied into ngay_ht.
                        // P_LKE_XN and CHUYEN_HANG then fill the grid, and the bill's row is
                        // activated if it appears.
                        dt = dbsql.Fdt_LKE(para, "CPN_BILL_DI_TIM");
                        if (dt.Rows.Count >0)
                        {
                            this.b_so_id_ctu = dt.Rows[0]["so_id_ctu"].ToString();
                            string ngay_tam = dt.Rows[0]["ngay_ht"].ToString();
                            this.ngay_ht.Text = chuyen.CSO_CNG(ngay_tam);

                            P_LKE_XN();
                            CHUYEN_HANG(this.b_so_id_ctu);
                            int row_tim= grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                            if (row_tim >= 0)
                                this.gr_lke.Rows[row_tim].Activate();
                           
                        }
                    }
                    // Columns before index 5 are skipped. The first editable column in the bill's
                    // row is activated and then deactivated, and b_bstt becomes "K" for unit 170
                    // and "C" otherwise. If activation throws, for example when the row is not
                    // found, the next editable column is tried; the loop stops at the first
                    // success.
                    for (int i = 5; i < gr_lke.DisplayLayout.Bands[0].Columns.Count; i++)
                    {
                        if (gr_lke.DisplayLayout.Bands[0].Columns[i].CellActivation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit)
                        {
                            try
                            {
                                string col_key = gr_lke.DisplayLayout.Bands[0].Columns[i].Key;
                                int row_ct = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                                gr_lke.Rows[row_ct].Cells[col_key].Activate();
                                gr_lke.PerformAction(UltraGridAction.DeactivateCell);
                                if (_nsd.ma_dvi == "170")
                                {
                                    b_bstt = "K";
                                }
                                else
                              b_bstt = "C";
                            }
                            catch
                            {
                                continue;
                            }
                            break;
                        }
                    }
                }
                else
                {
                    #region them SM2
                    // A bill unknown to the database is built by hand only when b_kieu_cty is
                    // "740", and only after a partner has been chosen; other company types get an
                    // error.
                    if (this.b_kieu_cty == "740")
                    {
                        if (ma_dtac.Value == null)
                        {
                            MessageBox.Show("loi:Chọn đối tác:loi");
                            return;
                        }
                        // A fresh table with every grid column gets one blank row, which is filled
                        // below.
                        bang.P_THEM_COL(ref dt, new string[] { "stt", "ma_dvi", "so_id", "ngay_ht", "so_hieu", "loai_bp", "ma_kh", "ten_kh", "kluong", "tinh", "huyen", "vung_sau", "cod", "kluong_phat", "xac_nhan", "loai_bp_phat", "dv_bs", "ma_nt", "cuoc_phat", "cuoc_bs", "ppnl", "vat", "tong","bill_dtac","dchi","ghi_chu" });
                        dt.Rows.Add();
                        // Each field is copied in its own try. An unmatched row or a missing sheet
                        // column leaves only that field empty and does not stop the rest.
                        int row2 = bang.Fi_TIM_ROW(this.b_dt_excel, "so_hieu", so_hieu.Text.ToUpper());
                        dt.Rows[0]["ma_dvi"] = _nsd.ma_dvi;
                        dt.Rows[0]["so_id"] = "0";
                        dt.Rows[0]["ngay_ht"] = ngay_ht.Text;
                        dt.Rows[0]["so_hieu"] = so_hieu.Text.ToUpper();
                        try { dt.Rows[0]["kluong"] = b_dt_excel.Rows[row2]["kluong"]; }
                        catch { }
                        try { dt.Rows[0]["kluong_phat"] = b_dt_excel.Rows[row2]["kluong_qd"]; }
                        catch { }
                        try { dt.Rows[0]["huyen"] = b_dt_excel.Rows[row2]["huyen"]; }
                        catch { }
                        try { dt.Rows[0]["cod"] = b_dt_excel.Rows[row2]["cod"]; }
                        catch { }
                        // The sheet's loai_bp column fills both loai_bp_phat and loai_bp; likewise
                        // dv fills both dv_bs and vung_sau below.
                        try { dt.Rows[0]["loai_bp_phat"] = b_dt_excel.Rows[row2]["loai_bp"]; }
                        catch { }
                        try { dt.Rows[0]["loai_bp"] = b_dt_excel.Rows[row2]["loai_bp"]; }
                        catch { }
                        try
                        {
                            try { dt.Rows[0]["ma_kh"] = b_dt_excel.Rows[row2]["ma_kh"]; }
                            catch
                            {
                                // Fallback when ma_kh cannot be read: for units 640 to 643 and a
                                // nine-character bill starting with "TC", PHD_HOI_BPHAN is queried
                                // with the date, "TC", "TC" and the seven characters after the
                                // prefix. For example, TC1234567 sends 1234567, and the returned
                                // MA_BP becomes ma_kh. Any failure is swallowed by the outer
                                // catch.
                                if ((_nsd.ma_dvi == "640") || (_nsd.ma_dvi == "641") || (_nsd.ma_dvi == "642") || (_nsd.ma_dvi == "643"))
                                {
                                    if (s_hieu.Substring(0, 2) == "TC" & s_hieu.Length == 9)
                                    {
                                        DataTable ttbp = new DataTable();
                                        object[] para2 = new object[] { ngay, "TC", "TC", s_hieu.Substring(2, 7) };
                                        ttbp = dbsql.Fdt_LKE(para2, "PHD_HOI_BPHAN");
                                        dt.Rows[0]["ma_kh"] = ttbp.Rows[0]["MA_BP"].ToString();
                                    }
                                }
                            }
                        }
                        catch (Exception) { }
                        try { dt.Rows[0]["tinh"] = b_dt_excel.Rows[row2]["tinh"]; }
                        catch { }
                        try { dt.Rows[0]["dv_bs"] = b_dt_excel.Rows[row2]["dv"]; }
                        catch { }
                        try { dt.Rows[0]["vung_sau"] = b_dt_excel.Rows[row2]["dv"]; }
                        catch { }
                        try { dt.Rows[0]["bill_dtac"] = b_dt_excel.Rows[row2]["bill_dtac"]; }
                        catch { }
                        try { dt.Rows[0]["dchi"] = b_dt_excel.Rows[row2]["dchi"]; }
                        catch { }
                        try { dt.Rows[0]["ghi_chu"] = b_dt_excel.Rows[row2]["ghi_chu"]; }
                        catch { }

                        try { dt.Rows[0]["xac_nhan"] = "X"; }
                        catch { }
                        // For unit 640, the province is taken from the first grid row, overriding
                        // the sheet value. An empty grid leaves the sheet value.
                        if (_nsd.ma_dvi=="640")
                        {
                            try { dt.Rows[0]["tinh"] =this.gr_lke.Rows[0].Cells["tinh"].Value.ToString(); }
                            catch { }
                        }
                        // Same numbering as above: the row count plus one.
                        int kk_them = this.gr_lke.Rows.Count;
                        if (kk_them < 1)
                        {
                            kk_them = 1;
                        }
                        else
                        {
                            kk_them++;
                        }
                        dt.Rows[0]["stt"] = kk_them;
                        dt.AcceptChanges();
                        bang.bang_ultra(ref this.ultraDataSource1, dt, this.gr_lke);
                        this.gr_lke.DataSource = this.ultraDataSource1;
                        int row_them = grid2.Fi_TIM_ROW(this.gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                        // Same focus step as the loop above but without a try, so it stops at the
                        // first editable column from index 5.
                        for (int i = 5; i < gr_lke.DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            if (gr_lke.DisplayLayout.Bands[0].Columns[i].CellActivation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit)
                            {
                                string col_key = gr_lke.DisplayLayout.Bands[0].Columns[i].Key;
                                gr_lke.Rows[row_them].Cells[col_key].Activate();
                                gr_lke.PerformAction(UltraGridAction.DeactivateCell);
                                if (_nsd.ma_dvi == "170")
                                {
                                    b_bstt = "K";
                                }
                                else
                                    b_bstt = "C";
                                break;
                            }
                        }
                    }
                    #endregion
                    else
                    {
                        // Other company types cannot add unknown bills; focus returns to the bill
                        // box for a new entry.
                        MessageBox.Show("loi: Bill khong ton tai :loi");
                        so_hieu.Focus();
                    }
                  }
            }
        }

        /// <summary>
        /// While b_so_hieu_enter is "1", leaving the bill box pulls focus back once and resets the
        /// flag to "0".
        /// </summary>
        private void so_hieu_Leave(object sender, EventArgs e)
        {
            if (this.b_so_hieu_enter == "1")
            {
                so_hieu.Focus();
                b_so_hieu_enter = "0";
            }
        }
        private void btn_ton_Click(object sender, EventArgs e)
        {
            P_LKE();
        }
        /// <summary>
        /// A blank voucher name defaults to the upper-cased name of the selected partner. With no
        /// partner selected, the exception is ignored and the box stays blank.
        /// </summary>
        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            if (ten_ctu.Text.Trim() == "")
            {
                try
                {
                    this.ten_ctu.Text = this.ten_ctu.Text = this.ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper();
                }
                catch { }
            }
        }
        private void ngay_ht_TextChanged(object sender, EventArgs e)
        {

        }
        private void btn_excel_Click(object sender, EventArgs e)
        {
            P_IN("E");
        }
        /// <summary>
        /// Routes the export by unit code, always passing "E" and the voucher id from so_id_ctu.
        /// For example, unit 740 with template 0 calls bd3_doitac_2 with 2, and with any other
        /// template calls bd3_doitac with 1. Unit 780 goes to bd3_doitac_2 only for templates 1 or
        /// 2.
        /// </summary>
        private void P_IN(string b_kieu)
        {
            se.se_nsd _nsd = se.Fse_KTRA();
            if ((_nsd.ma_dvi == "530") || (_nsd.ma_dvi == "531") || (_nsd.ma_dvi == "532") || (_nsd.ma_dvi == "180") || (_nsd.ma_dvi == "181") || (_nsd.ma_dvi == "182") || (_nsd.ma_dvi == "183") || (_nsd.ma_dvi == "184") || (_nsd.ma_dvi=="260") || (_nsd.ma_dvi=="430")
                || ((_nsd.ma_dvi == "780") && ((dr_mau.SelectedIndex==1) || (dr_mau.SelectedIndex == 2))))
            {
                bd3_doitac_2("E", 2, this.so_id_ctu.Text);
            }
            else if ((_nsd.ma_dvi == "740") || (_nsd.ma_dvi == "741") || (_nsd.ma_dvi == "743"))
            {
                if (dr_mau.SelectedIndex == 0)
                {
                    bd3_doitac_2("E", 2, this.so_id_ctu.Text);
                }
                else
                {
                    bd3_doitac("E", 1, this.so_id_ctu.Text);
                }
            }
            else if ((_nsd.ma_dvi == "745") || (_nsd.ma_dvi == "746") || (_nsd.ma_dvi=="170")
                || ((_nsd.ma_dvi == "500") && (dr_mau.SelectedIndex >2)))
            {
                // This branch and the two below make the same call, so any unit not matched above
                // uses bd3_doitac01 with 1.
                bd3_doitac01("E", 1, this.so_id_ctu.Text);
            }
            else if (_nsd.ma_dvi == "991")
            {
                bd3_doitac01("E", 1, this.so_id_ctu.Text);
            }
            else
            {
                bd3_doitac01("E", 1, this.so_id_ctu.Text);
            }
        }
    }
}
