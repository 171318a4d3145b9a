/*
 * Handles each scanned consignment number on a dispatch list and exports the list. BILL_CT ignores
 * a number already in the grid. Otherwise it finds the consignment, fetches its charges through
 * stored procedures, adds COD surcharge and VAT, numbers the row and binds it to gr_lke, then puts
 * the cursor in the first editable column. If the charge query returns nothing, the item is
 * treated as already dispatched: the earlier slip is reported and its route and list are reloaded.
 * When the consignment is unknown and b_kieu_cty is "740", a row is built from the imported table
 * b_dt_excel instead. P_IN picks an export layout from the user's ma_dvi and the dr_mau template;
 * fields such as b_bstt, b_loi_excel and b_so_id_ctu are shared with other handlers of the form.
 */
using System;
using System.Data;
using System.Diagnostics.Eventing.Reader;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using transporter;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TrackBar;

namespace transporter.Forms.KT
{
    public partial class bke_di : Cthuvien.fnhap
    {
        /// <summary>
        /// Processes the number in so_hieu against the date in ngay_ht and the partner in ma_dtac,
        /// and adds or activates one grid row.
        /// </summary>
        private void BILL_CT()
        {
            // The session user; its ma_dvi drives the branch-specific steps below.
            se.se_nsd nsd = se.Fse_KTRA();

            string b_so_hieu = so_hieu.Text.ToUpper();
            int b_ngay_ht = chuyen.CNG_SO(ngay_ht.Text);
            // A rescan of a number already listed only activates its existing row, so the same
            // item is not added twice.
            int b_dong = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu);
            
            if (b_dong >= 0)
            {
                gr_lke.Rows[b_dong].Cells["so_hieu"].Activate();
                return;
            }

            // dt stays empty if the charge query throws, so a failed lookup takes the
            // already-dispatched path below.
            DataTable dt = new DataTable();
            object[] _obj = new object[] { b_so_hieu };
            // A non-empty result means the consignment exists, and its so_id keys the charge
            // lookup.
            DataTable dt1 = dbsql.Fdt_LKE(_obj, "CPN_SO_HIEU_CTU");
            try
            {

                // A two-character tinh on the active row switches the charge columns to a
                // two-decimal format. The empty catch covers the case where no row is active.
                string ss = gr_lke.ActiveRow.Cells["tinh"].Text;
                if (ss.Length == 2)
                {
                    string ii = "###.###.###";
                    ii += ".##";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = ii;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = ii;
                }

            }
            catch { }

            if (dt1.Rows.Count > 0)
            {
                string b_so_id = dt1.Rows[0]["so_id"].ToString();
                // Positional arguments for the charge and search procedures: document id, partner,
                // date as a number, then fixed filler values. Their order must match what the
                // procedures expect.
                object[] _obj_ctu = new object[] { b_so_id, ma_dtac.Value, chuyen.CNG_CSO(ngay_ht.Text), 0, "","","" };

                // Unchecked is a normal scan. Checked reloads the slip that already holds the
                // item.
                if (chk_lactuyen.Checked == false)
                {
                    try
                    {
                        dt = dbsql.Fdt_LKE(_obj_ctu, "CPN_BILL_DI_CUOC_CT");
                    }
                    catch (Exception e)
                    {


                    }
                    // No row back means the charge procedure refused the item, which is handled as
                    // an earlier dispatch.
                    if (dt.Rows.Count > 0)
                    {


                        // A non-blank, non-zero cod replaces cuoc_bs with the surcharge from
                        // P_HOI_CUOC_COD for that amount, province and district. cod must be
                        // whole-number text, or int.Parse throws.
                        if (dt.Rows[0]["cod"].ToString().Trim() != "" && dt.Rows[0]["cod"].ToString().Trim() != "0")
                        {
                            int _cod = int.Parse(dt.Rows[0]["cod"].ToString().Trim());
                            string tinh = dt.Rows[0]["tinh"].ToString().Trim();
                            string huyen = dt.Rows[0]["huyen"].ToString().Trim();

                            int cuoc_cod = P_HOI_CUOC_COD(_cod, tinh, huyen);
                            dt.Rows[0]["cuoc_bs"] = cuoc_cod.ToString();
                        }

                        if (chk_vat.Checked == true)
                        {
                            // VAT is added only when the returned vat text is exactly "0.0000".
                            // Any other value is kept as supplied.
                            if (dt.Rows[0]["vat"].ToString().Trim() == "0.0000")
                            {
                                if (dt.Rows[0]["ma_nt"].ToString() == "VND")
                                {
                                    // For VND the amounts are rounded to whole units. Example:
                                    // tong 125,400 gives vat 12,540 and a new tong of 137,940.
                                    dt.Rows[0]["vat"] = Math.Round(double.Parse(dt.Rows[0]["tong"].ToString()) * 0.1, 0);
                                    dt.Rows[0]["tong"] = Math.Round(double.Parse(dt.Rows[0]["tong"].ToString()), 0) + double.Parse(dt.Rows[0]["vat"].ToString());
                                }
                                else
                                {
                                    // Other currencies keep their decimals. For example, tong 50
                                    // gives vat 5 and tong 55. The charge columns then switch to
                                    // the two-decimal format.
                                    dt.Rows[0]["vat"] = double.Parse(dt.Rows[0]["tong"].ToString()) * 0.1;
                                    dt.Rows[0]["tong"] = double.Parse(dt.Rows[0]["tong"].ToString()) + double.Parse(dt.Rows[0]["vat"].ToString());

                                    string i = "###.###.###";
                                    i += ".##";
                                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = i;
                                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = i;
                                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = i;
                                }
                            }
                        }

                        // The row number follows the current row count. An empty grid gives 1, and
                        // three existing rows give 4.
                        int _stt = gr_lke.Rows.Count;
                        if (_stt < 1) { _stt = 1; }
                        else
                        {
                            _stt += 1;
                        }

                        dt.Rows[0]["stt"] = _stt;

                        // Passes the new row and ultraDataSource1 to bang.bang_ultra, then rebinds
                        // the grid to that data source.
                        bang.bang_ultra(ref ultraDataSource1, dt, gr_lke);
                        gr_lke.DataSource = ultraDataSource1;

                    }
                    else
                    {

                        // Flag read elsewhere on the form.
                        b_loi_excel = "1";
                        try
                        {
                            // Looks up the slip that already holds the item. Its nhom values 1, 2
                            // and 3 map to loai_tp 0, 1 and 2, and anything else maps to 3.
                            // P_TUYEN_PHAT and P_LKE_XN then reload the route and list to match
                            // that slip.
                            dt = dbsql.Fdt_LKE(_obj_ctu, "CPN_BILL_DI_TIM_1");
                            string _ctu = dt.Rows[0]["ten_ctu"].ToString();
                            string _ngay = chuyen.CSO_CNG(dt.Rows[0]["ngay_ht"].ToString());
                            // Failures while reloading are swallowed, so the message below still
                            // shows.
                            try
                            {
                                string _loai = dt.Rows[0]["nhom"].ToString();
                                if (_loai == "1")
                                {
                                    loai_tp.Value = "0";
                                }
                                else if (_loai == "2")
                                {
                                    loai_tp.Value = "1";
                                }
                                else if (_loai == "3")
                                {
                                    loai_tp.Value = "2";
                                }
                                else
                                {
                                    loai_tp.Value = 3;
                                }


                                P_TUYEN_PHAT();
                                P_LKE_XN();
                            }
                            catch
                            {

                            }

                            string _di = dt.Rows[0]["ma_dtac"].ToString();
                            // Reports the earlier slip's name, date and partner.
                            MessageBox.Show("Loi: Bill " + b_so_hieu + " đã khai thác: Ctừ-" + _ctu + " Ngày-" + _ngay + " đi-" + _di);
                        }
                        catch
                        {
                            // Reached when no earlier slip row comes back, so only the number can
                            // be shown.
                            MessageBox.Show("Loi: Bill " + b_so_hieu);
                        }
                        // Returning here skips the move into an editable column.
                        return;
                    }
                }
                else
                {
                    // Finds the slip holding the item and stores its id in b_so_id_ctu. It sets
                    // the form date from that slip, reloads the list, loads the slip through
                    // CHUYEN_HANG and then reselects the scanned row.
                    dt = dbsql.Fdt_LKE(_obj_ctu, "CPN_BILL_DI_TIM");

                    if (dt.Rows.Count > 0)
                    {
                        b_so_id_ctu = dt.Rows[0]["so_id_ctu"].ToString();
                        string _ngay = dt.Rows[0]["ngay_ht"].ToString();
                        ngay_ht.Text = chuyen.CSO_CNG(_ngay);
                        P_LKE_XN();
                        CHUYEN_HANG(b_so_id_ctu);
                        int _dong = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                        if (_dong >= 0)
                            gr_lke.Rows[_dong].Activate();
                    }
                }

                // Finds the first editable column from index 5 onward, activates it on the scanned
                // row and opens it for editing. b_bstt becomes "K" for ma_dvi "170" and "C" for
                // any other. If the row lookup or activation throws, the loop tries the next
                // editable column; it stops after the first that succeeds.
                for (int i = 5; i < gr_lke.DisplayLayout.Bands[0].Columns.Count; i++)
                {
                    if (gr_lke.DisplayLayout.Bands[0].Columns[i].CellActivation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit)
                    {
                        try
                        {
                            string b_cot_next = gr_lke.DisplayLayout.Bands[0].Columns[i].Key;
                            int _dong = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                            gr_lke.Rows[_dong].Cells[b_cot_next].Activate();
                            this.gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode, false, false);
                            if (nsd.ma_dvi == "170")
                            { b_bstt = "K"; }
                            else b_bstt = "C";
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

                // An unknown number can be added only when b_kieu_cty is "740", and a partner must
                // be chosen first.
                if (b_kieu_cty == "740")
                {
                    if (ma_dtac.Value == null)
                    {
                        MessageBox.Show("loi:Chọn đối tác:loi");
                        return;
                    }

                    // Column names must match the grid's columns so that bang_ultra can bind the
                    // row.
                    bang.P_THEM_COL(ref dt, new string[] { "stt", "ma_dvi", "so_id", "ngay_ht", "so_hieu", "loai_bp", "ma_kh", "ten_kh", "kluong", "tinh", "huyen", "vung_sau", "cod", "kluong_phat", "xac_nhan", "loai_bp_phat", "dv_bs", "ma_nt", "cuoc_phat", "cuoc_bs", "ppnl", "vat", "tong", "bill_dtac", "dchi", "ghi_chu" });
                    dt.Rows.Add();
                    // Each spreadsheet value is copied in its own try. A missing column, or no
                    // matching row, leaves only that field empty.
                    int rr = bang.Fi_TIM_ROW(b_dt_excel, "so_hieu", so_hieu.Text.ToUpper());
                    dt.Rows[0]["ma_dvi"] = nsd.ma_dvi;
                    dt.Rows[0]["so_id"] = "0";
                    dt.Rows[0]["ngay_ht"] = ngay_ht.Text;
                    dt.Rows[0]["so_hieu"] = so_hieu.Text.ToUpper();
                    try
                    {
                        // kluong takes the spreadsheet's actual weight, while kluong_phat takes
                        // its kluong_qd column.
                        dt.Rows[0]["kluong"] = b_dt_excel.Rows[rr]["kluong"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        dt.Rows[0]["kluong_phat"] = b_dt_excel.Rows[rr]["kluong_qd"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        dt.Rows[0]["huyen"] = b_dt_excel.Rows[rr]["huyen"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        dt.Rows[0]["cod"] = b_dt_excel.Rows[rr]["cod"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        // The spreadsheet's loai_bp fills both loai_bp_phat and loai_bp.
                        dt.Rows[0]["loai_bp_phat"] = b_dt_excel.Rows[rr]["loai_bp"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        dt.Rows[0]["loai_bp"] = b_dt_excel.Rows[rr]["loai_bp"];
                    }
                    catch
                    {

                    }

                    try
                    {
                        try
                        {
                            dt.Rows[0]["ma_kh"] = b_dt_excel.Rows[rr]["ma_kh"];
                        }
                        catch
                        {
                            // With no ma_kh column, branches "640" to "643" derive ma_kh for
                            // nine-character numbers starting "TC". They query PHD_HOI_BPHAN with
                            // the last seven characters. For example, "TC1234567" is looked up as
                            // "1234567" and MA_BP is taken from the first row. The outer catch
                            // absorbs short numbers and empty results.
                            if (nsd.ma_dvi == "640" || nsd.ma_dvi == "641" || nsd.ma_dvi == "642" || nsd.ma_dvi == "643")
                            {
                                if (b_so_hieu.Substring(0, 2) == "TC" && b_so_hieu.Length == 9)
                                {
                                    DataTable dtbp = new DataTable();
                                    object[] _objbp = new object[] { b_ngay_ht, "TC", "TC", b_so_hieu.Substring(2, 7) };
                                    dtbp = dbsql.Fdt_LKE(_objbp, "PHD_HOI_BPHAN");
                                    dt.Rows[0]["ma_kh"] = dtbp.Rows[0]["MA_BP"].ToString();
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {

                    }

                    try
                    {
                        dt.Rows[0]["tinh"] = b_dt_excel.Rows[rr]["tinh"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        dt.Rows[0]["dv_bs"] = b_dt_excel.Rows[rr]["dv"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        dt.Rows[0]["vung_sau"] = b_dt_excel.Rows[rr]["dv"];
                    }
                    catch
                    {

                    }

                    try
                    {
                        dt.Rows[0]["bill_dtac"] = b_dt_excel.Rows[rr]["bill_dtac"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        dt.Rows[0]["dchi"] = b_dt_excel.Rows[rr]["dchi"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        dt.Rows[0]["ghi_chu"] = b_dt_excel.Rows[rr]["ghi_chu"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        // New rows are marked confirmed with "X".
                        dt.Rows[0]["xac_nhan"] = "X";
                    }
                    catch
                    {

                    }
                    // For ma_dvi "640", the first grid row's tinh overrides the spreadsheet value.
                    if (nsd.ma_dvi == "640")
                    {
                        try
                        {
                            dt.Rows[0]["tinh"] = gr_lke.Rows[0].Cells["tinh"].Value.ToString();
                        }
                        catch
                        {

                        }
                    }
                    int _stt = gr_lke.Rows.Count;
                    if (_stt < 1) { _stt = 1; }
                    else
                    {
                        _stt += 1;
                    }

                    dt.Rows[0]["stt"] = _stt;
                    // Leaves the added row in the Unchanged state before it is handed to
                    // bang_ultra.
                    dt.AcceptChanges();
                    bang.bang_ultra(ref ultraDataSource1, dt, gr_lke);
                    gr_lke.DataSource = ultraDataSource1;

                    // Same move into the first editable column as above, but without a try, so a
                    // failed row lookup raises an exception here.
                    int _dong = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                    for (int i = 5; i < gr_lke.DisplayLayout.Bands[0].Columns.Count; i++)
                    {
                        if (gr_lke.DisplayLayout.Bands[0].Columns[i].CellActivation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit)
                        {
                            string b_cot_next = gr_lke.DisplayLayout.Bands[0].Columns[i].Key;
                            gr_lke.Rows[_dong].Cells[b_cot_next].Activate();
                            this.gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode, false, false);
                            if (nsd.ma_dvi == "170")
                            { b_bstt = "K"; }
                            else b_bstt = "C";
                            break;

                        }
                    }
                }
                else
                {
                    // Focus returns to so_hieu so that the next scan can be typed.
                    MessageBox.Show("loi: Bill khong ton tai :loi");
                    this.so_hieu.Focus();
                }


            }
        }
        /// <summary>
        /// When b_so_hieu_enter is "1", focus is pulled back to so_hieu once and the flag is
        /// cleared, so the next scan lands in the number field.
        /// </summary>
        private void so_hieu_Leave(object sender, EventArgs e)
        {
            if (b_so_hieu_enter == "1")
            {
                this.so_hieu.Focus();
                b_so_hieu_enter = "0";
            }

        }

        private void btn_ton_Click(object sender, EventArgs e)
        {
            P_LKE();
        }

        /// <summary>
        /// A blank slip name defaults to the selected partner's name in upper case. The catch
        /// covers the case where no partner is selected.
        /// </summary>
        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            if (ten_ctu.Text.Trim() == "")
            {
                try
                {
                    ten_ctu.Text = ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper();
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
        /// Chooses the export layout by ma_dvi and the dr_mau template index, always passing "E"
        /// and the current so_id_ctu text. Branch "780" uses bd3_doitac_2 only for templates 1 and
        /// 2. Branches "740", "741" and "743" use bd3_doitac_2 for template 0 and bd3_doitac
        /// otherwise. Every remaining case, including "500" with index above 2, uses bd3_doitac01.
        /// </summary>
        private void P_IN(string b_kieu)
        {
            se.se_nsd nsd = se.Fse_KTRA();

            if (nsd.ma_dvi == "530" || nsd.ma_dvi == "531" || nsd.ma_dvi == "532"
                 || nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184"
                 || nsd.ma_dvi == "260"
                 || nsd.ma_dvi == "430" ||
                 (nsd.ma_dvi == "780" && (dr_mau.SelectedIndex == 1 || dr_mau.SelectedIndex == 2))
                 )
            {
                bd3_doitac_2("E", 2, so_id_ctu.Text);
            }
            else if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741" || nsd.ma_dvi == "743")
            {
                if (dr_mau.SelectedIndex == 0)
                {
                    bd3_doitac_2("E", 2, so_id_ctu.Text);
                }
                else
                {
                    bd3_doitac("E", 1, so_id_ctu.Text);

                }
            }
            else if (nsd.ma_dvi == "745" || nsd.ma_dvi == "746" || nsd.ma_dvi == "170" || (nsd.ma_dvi == "500" && dr_mau.SelectedIndex > 2))
            {
                bd3_doitac01("E", 1, so_id_ctu.Text);
            }
            else if (nsd.ma_dvi == "991")
            {
                bd3_doitac01("E", 1, so_id_ctu.Text);
            }
            else
            {
                bd3_doitac01("E", 1, so_id_ctu.Text);
            }

        }
    }


}
