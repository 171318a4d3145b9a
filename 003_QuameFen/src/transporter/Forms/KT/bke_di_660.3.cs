/*
 * Handles one scanned shipment number on the outbound list screen, and picks the export routine.
 * BILL_CT upper-cases the number typed in so_hieu and leaves the grid unchanged if that number is
 * already listed. Otherwise it looks the number up and does one of four things: appends a priced
 * row from the charge query, reports that the number is already used, opens the document that
 * holds it, or, for company type 740, builds the row from b_dt_excel. New rows go through
 * bang.bang_ultra into ultraDataSource1, which is rebound to gr_lke, and the cursor then moves to
 * an editable cell of the new row. P_IN chooses an export routine from the user's branch code and
 * the layout index in dr_mau.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using transporter;

using Font = System.Drawing.Font;
using System.Drawing;
using System.Drawing.Printing;

using System.Windows.Forms.DataVisualization.Charting;
namespace transporter.Forms.KT
{
    public partial class bke_di_660 : Cthuvien.fnhap
    {
        /// <summary>
        /// Adds the number in so_hieu to gr_lke. The branch taken depends on three things: whether
        /// the number is already listed, whether it is registered, and the state of chk_lactuyen.
        /// It also sets the shared fields b_loi_excel, b_so_id_ctu and b_bstt along the way.
        /// </summary>
        private void BILL_CT()
        {
            se.se_nsd mrsnsd = se.Fse_KTRA();
            string ls_so_hieu = so_hieu.Text.ToUpper();
            int li_ngayct = chuyen.CNG_SO(ngay_ht.Text);
            // Searching the grid first stops a second scan of the same number from adding a
            // duplicate row; the existing row is only activated.
            int li_select = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", ls_so_hieu);
            if (li_select >= 0)
            {
                gr_lke.Rows[li_select].Cells["so_hieu"].Activate();
            }
            else
            {

                DataTable dt_ton = new DataTable();
                object[] dl_keys = new object[] { ls_so_hieu };
                DataTable dt_bill = dbsql.Fdt_LKE(dl_keys, "CPN_SO_HIEU_CTU");

                try
                {
                    // If there is no active row, reading ActiveRow throws, the empty catch
                    // swallows it, and the formats stay as they were. A two-character province
                    // value switches the charge columns to two decimal places.
                    string  z= gr_lke.ActiveRow.Cells["tinh"].Text;
                    
                    if (z.Length == 2)
                    {
                        string dinh_dang1 = "###.###.###";
                        dinh_dang1 = dinh_dang1 + ".##";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = dinh_dang1;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = dinh_dang1;
                    }
                }
                catch
                {

                }
                // An empty result means the number is not registered, which leads to the
                // spreadsheet path or the "does not exist" message below.
                if (dt_bill.Rows.Count > 0)
                {
                    string ls_so_id = dt_bill.Rows[0]["so_id"].ToString();
                    object[] dl_keysF2 = new object[] { ls_so_id, ma_dtac.Value, chuyen.CNG_CSO(ngay_ht.Text), 0, "", "", "" };
                    // With chk_lactuyen unchecked the scan prices the shipment for this list. With
                    // it checked, the screen instead opens the existing document that already
                    // holds the number.
                    if (!chk_lactuyen.Checked)
                    {
                        try
                        {
                            // A failed query is swallowed, leaving dt_ton as an empty table, so
                            // the code falls into the "already processed" branch below.
                            dt_ton = dbsql.Fdt_LKE(dl_keysF2, "CPN_BILL_DI_CUOC_CT");
                        }
                        catch (Exception ex) { }
                        if (dt_ton.Rows.Count > 0)
                        {

                            // Both tests run because & does not short-circuit. A blank or "0"
                            // value skips the surcharge. Any other value must parse as an int, or
                            // int.Parse throws out of the method.
                            if (dt_ton.Rows[0]["cod"].ToString().Trim()!="" & dt_ton.Rows[0]["cod"].ToString().Trim() != "0")
                            {
                                int li_cod = int.Parse(dt_ton.Rows[0]["cod"].ToString().Trim());
                                string ls_tinh = dt_ton.Rows[0]["tinh"].ToString().Trim();
                                string ls_huyen = dt_ton.Rows[0]["huyen"].ToString().Trim();

                                int i_hoi = P_HOI_CUOC_COD(li_cod, ls_tinh, ls_huyen);
                                // The surcharge returned by P_HOI_CUOC_COD for this amount,
                                // province and district replaces whatever cuoc_bs the query
                                // returned.
                                dt_ton.Rows[0]["cuoc_bs"] = i_hoi.ToString();


                                
                            }
                            if (chk_vat.Checked) //lay vat
                            {
                                // Tax is only added when the stored value is exactly the text
                                // "0.0000", so a row that already carries tax is not taxed twice.
                                if (dt_ton.Rows[0]["vat"].ToString().Trim() == "0.0000")
                                {
                                    if (dt_ton.Rows[0]["ma_nt"].ToString() == "VND")
                                    {

                                        // For VND, tax is 10% of the total rounded to a whole
                                        // amount, then added on. For example, a total of 150000
                                        // gives vat 15000 and a new total of 165000.
                                        dt_ton.Rows[0]["vat"] = Math.Round(double.Parse(dt_ton.Rows[0]["tong"].ToString()) * (0.1), 0);
                                        dt_ton.Rows[0]["tong"] = Math.Round(double.Parse(dt_ton.Rows[0]["tong"].ToString()), 0) + double.Parse(dt_ton.Rows[0]["vat"].ToString());
                                    }
                                    else
                                    {
                                        // Other currencies keep fractional tax, so the charge and
                                        // tax columns are switched to two decimal places to show
                                        // it.
                                        dt_ton.Rows[0]["vat"] = double.Parse(dt_ton.Rows[0]["tong"].ToString()) * (0.1);
                                        dt_ton.Rows[0]["tong"] = double.Parse(dt_ton.Rows[0]["tong"].ToString()) + double.Parse(dt_ton.Rows[0]["vat"].ToString());
                                        string dd2 = "###.###.###";
                                        dd2 = dd2 + ".##";
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = dd2;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = dd2;
                                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = dd2;
                                    }
                                }
                            }
                            // The row number always ends up as the grid count plus one. An empty
                            // grid gives 1, and a grid of 3 rows gives 4.
                            int li_row = gr_lke.Rows.Count;
                            if (li_row < 1)
                            { li_row = 1; }
                            else
                            {
                                li_row = li_row + 1;
                            }
                            dt_ton.Rows[0]["stt"] = li_row;

                            // bang.bang_ultra takes the new row into ultraDataSource1. Rebinding
                            // DataSource afterwards makes the grid show it.
                            bang.bang_ultra(ref ultraDataSource1, dt_ton, gr_lke);
                            gr_lke.DataSource = ultraDataSource1;
                        }
                        else
                        {
                            // The flag is set before the lookup, so it stays set even if the
                            // lookup or the message fails.
                            b_loi_excel = "1";

                            
                            try
                            {
                                // Looks up the document that already holds this number, to build
                                // the message shown below.
                                dt_bill = dbsql.Fdt_LKE(dl_keysF2, "CPN_BILL_DI_TIM_1");
                                string ls_nd = dt_bill.Rows[0]["ten_ctu"].ToString();
                                string ls_ngay = chuyen.CSO_CNG(dt_bill.Rows[0]["ngay_ht"].ToString());
                                try
                                {
                                 string l = dt_bill.Rows[0]["nhom"].ToString();
                                    // Maps nhom 1, 2 and 3 to loai_tp values "0", "1" and "2";
                                    // anything else sets the integer 3. The route and list are
                                    // then refreshed for that type.
                                    if (l=="1")
                                    {            this.loai_tp.Value = "0";
                                    }
                                    else  if (l == "2")
                                    {            this.loai_tp.Value = "1";
                                    }
                                    else  if (l == "3")
                                    {            this.loai_tp.Value = "2";
                                    }
                                    else  
                                    {            this.loai_tp.Value= 3;
                                    }
                                    P_TUYEN_PHAT();
                                    P_LKE_XN();

                                }
                                catch { }
                                string ls_ma_ddo = dt_bill.Rows[0]["ma_dtac"].ToString();
                              
                                // Shows the document name, its date and its partner code. If any
                                // of these reads fails, the outer catch shows only the number.
                                MessageBox.Show("Loi: Bill " + ls_so_hieu + " đã khai thác: Ctừ-" + ls_nd + " Ngày-" + ls_ngay + " đi-" + ls_ma_ddo);
                            }
                            catch
                            {
                                MessageBox.Show("Loi: Bill " + ls_so_hieu );
                            }

                            // Returning here skips the cell-activation loop, because no row was
                            // added.
                            return;


                        }
                    

                    }

                    else
                    {
                        dt_ton = dbsql.Fdt_LKE(dl_keysF2, "CPN_BILL_DI_TIM");
                        if (dt_ton.Rows.Count > 0)
                        {

                            // The document id is kept in b_so_id_ctu, and the screen date is set
                            // to the document's date before the list is reloaded. CHUYEN_HANG then
                            // receives that id, and the scanned row is activated once it
                            // reappears.
                            b_so_id_ctu = dt_ton.Rows[0]["so_id_ctu"].ToString();
                            string ls_ngay = dt_ton.Rows[0]["ngay_ht"].ToString();
                           this.ngay_ht.Text=chuyen.CSO_CNG(ls_ngay) ;
                            P_LKE_XN();
                            CHUYEN_HANG(b_so_id_ctu);
                            int l = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                            if (l >= 0) gr_lke.Rows[l].Activate();

                        }
                    }


                    // Looks for the first editable column from index 5 onward and puts the cursor
                    // on that cell in the scanned row, so the user can type straight away. If a
                    // column throws, the loop tries the next one; break stops after the first
                    // success. b_bstt becomes "K" for branch 170 and "C" for every other branch.
                    for (int i = 5; i < gr_lke.DisplayLayout.Bands[0].Columns.Count; i++)
                    {
                        if (gr_lke.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                        {
                            try
                            {
                              
                                string ls_key1 = gr_lke.DisplayLayout.Bands[0].Columns[i].Key;

                                int li_newrow = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                                gr_lke.Rows[li_newrow].Cells[ls_key1].Activate();
                                gr_lke.PerformAction(UltraGridAction.ExitEditMode);
                                if (mrsnsd.ma_dvi == "170")
                                {
                                    b_bstt = "K";
                                }
                                else   b_bstt = "C";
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
                    // The spreadsheet path applies only when b_kieu_cty is "740", and a partner
                    // must be chosen first.
                    if (b_kieu_cty == "740")
                    {

                        if (ma_dtac.Value==null)
                        {
                            MessageBox.Show("loi:Chọn đối tác:loi");
                            return;
                        }
                        // Builds a one-row table with the same columns the charge query returns,
                        // so bang.bang_ultra can merge it into the grid like a priced row.
                        bang.P_THEM_COL(ref dt_ton, new string[] { "stt", "ma_dvi", "so_id", "ngay_ht", "so_hieu", "loai_bp",
                           "ma_kh","ten_kh", "kluong", "tinh", "huyen", "vung_sau", "cod", "kluong_phat", "xac_nhan", "loai_bp_phat",
                              "dv_bs" ,"ma_nt", "cuoc_phat", "cuoc_bs", "ppnl", "vat", "tong","bill_dtac","dchi","ghi_chu" });
                        dt_ton.Rows.Add();
                        // If the spreadsheet has no usable row for this number, each indexed read
                        // below throws and is swallowed, leaving that column empty.
                        int li_row_excel = bang.Fi_TIM_ROW(b_dt_excel, "so_hieu", so_hieu.Text.ToUpper());
                        dt_ton.Rows[0]["ma_dvi"] = mrsnsd.ma_dvi;
                        dt_ton.Rows[0]["so_id"] = "0";
                        dt_ton.Rows[0]["ngay_ht"] = ngay_ht.Text;
                        dt_ton.Rows[0]["so_hieu"] = so_hieu.Text.ToUpper();
                        try
                        {
                            dt_ton.Rows[0]["kluong"] = b_dt_excel.Rows[li_row_excel]["kluong"];
                        }
                        catch { }

                        try
                        {
                            dt_ton.Rows[0]["kluong_phat"] = b_dt_excel.Rows[li_row_excel]["kluong_qd"];

                        }
                        catch { }
                        try
                        {
                            dt_ton.Rows[0]["huyen"] = b_dt_excel.Rows[li_row_excel]["huyen"];

                        }
                        catch { }
                        try
                        {
                            dt_ton.Rows[0]["cod"] = b_dt_excel.Rows[li_row_excel]["cod"];

                        }
                        catch { }
                        try
                        {
                            dt_ton.Rows[0]["loai_bp_phat"] = b_dt_excel.Rows[li_row_excel]["loai_bp"];

                        }
                        catch { }
                        try
                        {
                            dt_ton.Rows[0]["loai_bp"] = b_dt_excel.Rows[li_row_excel]["loai_bp"];

                        }
                        catch { }

                        try
                        {
                            try
                            {
                                   dt_ton.Rows[0]["ma_kh"] = b_dt_excel.Rows[li_row_excel]["ma_kh"];
                            }
                            catch
                            {
                                // When the spreadsheet has no ma_kh column, branches 640 to 643
                                // derive it from a nine-character number that starts with "TC".
                                // For "TC1234567", the query gets the list date, "TC", "TC" and
                                // "1234567", and MA_BP from its first row becomes ma_kh. A shorter
                                // number or an empty result throws into the outer catch.
                                if (( mrsnsd.ma_dvi.Equals("640") || mrsnsd.ma_dvi.Equals("641") || mrsnsd.ma_dvi.Equals("642") || mrsnsd.ma_dvi.Equals("643")))
                                {
                                    if ( ls_so_hieu.Substring(0, 2) == "TC" & ls_so_hieu.Length == 9)
                                    {
    DataTable dt_tc = new DataTable();
                                    object[] dl_keys_tc = new object[] { li_ngayct, "TC", "TC", ls_so_hieu.Substring(2, 7) };
                                        dt_tc = dbsql.Fdt_LKE(dl_keys_tc, "PHD_HOI_BPHAN");
                                        dt_ton.Rows[0]["ma_kh"] =dt_tc.Rows[0]["MA_BP"].ToString();
                                    }
                                }
                            }
                        }
                        catch (Exception) { }


                        try
                        {
                            dt_ton.Rows[0]["tinh"] = b_dt_excel.Rows[li_row_excel]["tinh"];

                        }
                        catch { }
                        try
                            
                        {
                            // Both dv_bs and vung_sau are filled from the same spreadsheet column,
                            // dv.
                            dt_ton.Rows[0]["dv_bs"] = b_dt_excel.Rows[li_row_excel]["dv"];

                        }
                        catch { }

                        try
                        {
                            dt_ton.Rows[0]["vung_sau"] = b_dt_excel.Rows[li_row_excel]["dv"];

                        }
                        catch { }
                        try
                        {
                            dt_ton.Rows[0]["bill_dtac"] = b_dt_excel.Rows[li_row_excel]["bill_dtac"];

                        }
                        catch { }
                        try
                        {
                            dt_ton.Rows[0]["dchi"] = b_dt_excel.Rows[li_row_excel]["dchi"];

                        }
                        catch { }
                        try
                        {
                            dt_ton.Rows[0]["ghi_chu"] = b_dt_excel.Rows[li_row_excel]["ghi_chu"];

                        }
                        catch { }


                        try
                        {
                            // Rows built from the spreadsheet are always marked "X" in xac_nhan.
                            dt_ton.Rows[0]["xac_nhan"] = "X";
                        }
                        catch {
                        
                        }

                        // Branch 640 copies the province of the first grid row over the
                        // spreadsheet value. On an empty grid the read throws and the spreadsheet
                        // value stays.
                        if (mrsnsd.ma_dvi == "640")
                        {
                            try
                            {
                                dt_ton.Rows[0]["tinh"] = gr_lke.Rows[0].Cells["tinh"].Value.ToString();
                            }
                            catch { }
                        }
                        int li_row = gr_lke.Rows.Count;
                        if (li_row < 1)
                        { li_row = 1; }
                        else
                        {
                            li_row = li_row + 1;
                        }
                        dt_ton.Rows[0]["stt"] = li_row;
                        // AcceptChanges marks the built row as unchanged before it is handed to
                        // bang.bang_ultra.
                        dt_ton.AcceptChanges();

                        bang.bang_ultra(ref ultraDataSource1, dt_ton, gr_lke);

                        gr_lke.DataSource = ultraDataSource1;

                        int li_newrow = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                        // Same cursor placement as above, but with no try: the first editable
                        // column from index 5 is used outright.
                        for (int i = 5; i < gr_lke.DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            if (gr_lke.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                            {
                                string ls_key1 = gr_lke.DisplayLayout.Bands[0].Columns[i].Key;


                                gr_lke.Rows[li_newrow].Cells[ls_key1].Activate();
                                gr_lke.PerformAction(UltraGridAction.ExitEditMode);
                                if (mrsnsd.ma_dvi == "170")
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
                        // Reached when the number is unregistered and the spreadsheet path does
                        // not apply. Focus returns to so_hieu for the next scan.
                        MessageBox.Show("loi: Bill khong ton tai :loi");


                        so_hieu.Focus();
                    }
                }


            }
        }

        private void so_hieu_Leave(object sender, EventArgs e)
        {
            // When the flag is "1", leaving the box once pulls focus back and clears the flag, so
            // only that one exit is blocked.
            if (b_so_hieu_enter == "1")
            {
                so_hieu.Focus(); b_so_hieu_enter = "0";
            }
        }

        private void btn_ton_Click(object sender, EventArgs e)
        {
            P_LKE();
        }

        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            if (ten_ctu.Text.Trim() == "")
            {
                try
                {
                    // A blank document name is filled with the selected partner's name in
                    // capitals. If no partner is selected, the read throws and the field stays
                    // blank.
                    ten_ctu.Text = ten_ctu.Text = this.ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper();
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

        private void P_IN(string b_kieu)
        {
            // The routine is chosen from the logged-in user's branch code, and for some branches
            // from the layout index in dr_mau.
            se.se_nsd mrsnsd = se.Fse_KTRA();

            // Because && binds tighter than ||, the dr_mau index test applies only to branch 780.
            // Every other code listed here always takes this route.
            if (mrsnsd.ma_dvi == "530" || mrsnsd.ma_dvi == "531" || mrsnsd.ma_dvi == "532" || mrsnsd.ma_dvi == "180" || mrsnsd.ma_dvi == "181" 
                || mrsnsd.ma_dvi == "182" || mrsnsd.ma_dvi == "183" || mrsnsd.ma_dvi == "184" || mrsnsd.ma_dvi == "260"|| mrsnsd.ma_dvi == "430"
                || mrsnsd.ma_dvi == "780" && (dr_mau.SelectedIndex == 1|| dr_mau.SelectedIndex == 2))
            {
                bd3_doitac_2("E", 2, so_id_ctu.Text);


            }
            else if (mrsnsd.ma_dvi=="740"||mrsnsd.ma_dvi== "741"|| mrsnsd.ma_dvi == "743")
            {
                // For branches 740, 741 and 743, layout index 0 uses bd3_doitac_2; any other index
                // uses bd3_doitac.
                if (dr_mau.SelectedIndex==0)
                {
                    bd3_doitac_2("E", 2, so_id_ctu.Text);
                }
                else
                {
                    bd3_doitac("E", 1, so_id_ctu.Text);
                }
            }
            else if (mrsnsd.ma_dvi == "745" || mrsnsd.ma_dvi == "746"|| mrsnsd.ma_dvi=="170" || mrsnsd.ma_dvi == "500" && dr_mau.SelectedIndex>2)
            {

                bd3_doitac01("E", 1, so_id_ctu.Text);
            }
            else if (mrsnsd.ma_dvi=="991")
            {

                // Branch 991 and all remaining branches end in the same call as the branch above.
                bd3_doitac01("E", 1, so_id_ctu.Text);
            }
            else
            {

                bd3_doitac01("E", 1, so_id_ctu.Text);
            }

        }
    }
}
