/*
 * Adds one scanned waybill at a time to a partner consignment grid and prints that partner list.
 * BILL_CT first checks the grid for the waybill, then looks it up in the database. A known waybill
 * gets its charge row fetched, with a COD surcharge and optional 10% VAT, and handed to gr_lke. An
 * unknown one can be built from the imported spreadsheet rows in b_dt_excel when b_kieu_cty is
 * "740". After a row is added, the cursor goes to its first editable cell from column 5 on and
 * b_bstt is set. Printing builds a two-table DataSet, with detail table BK and header table CH,
 * picks a template name and sends it to Excel, a printer or a report window.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;

namespace transporter.Forms.KT
{
    public partial class bke_di_239 : Cthuvien.fnhap
    {
        /// <summary>
        /// Reads the waybill from so_hieu (upper-cased) and the posting date from ngay_ht, and adds
        /// at most one grid row per call. It shares state with the rest of the form through gr_lke,
        /// ultraDataSource1, b_dt_excel, b_loi_excel, b_so_id_ctu and b_bstt, and reads
        /// chk_lactuyen and chk_vat to choose the path.
        /// </summary>
        private void BILL_CT()
        {
            se.se_nsd a = se.Fse_KTRA();
            string b = so_hieu.Text.ToUpper();
            // db is the numeric form of the date; it is only used by the TC customer lookup
            // further down.
            int db = chuyen.CNG_SO(ngay_ht.Text);
            // A waybill already in the grid is not looked up again; the cursor just moves to it,
            // so scanning twice never adds a duplicate.
            int r = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b);
            if (r >= 0)
            {
                gr_lke.Rows[r].Cells["so_hieu"].Activate();
            }
            else
            {
                DataTable d = new DataTable();
                object[] p = { b };
                // This lookup decides the main split: any row means the waybill exists in the
                // system, and no row means it can only come from the spreadsheet import.
                DataTable dt_bb = dbsql.Fdt_LKE(p, "CPN_SO_HIEU_CTU");
                try
                {
                    // When the active row's tinh is two characters, the charge columns get a
                    // two-decimal format; any failure, such as having no active row yet, is
                    // swallowed and the format stays as it was.
                    string ss = gr_lke.ActiveRow.Cells["tinh"].Text;
                    if (ss.Length == 2)
                    {
                        string f000000 = "###.###.###";
                        f000000 += ".##";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = f000000;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = f000000;
                    }
                }
                catch
                {
                }
                if (dt_bb.Rows.Count > 0)
                {
                    string ss = dt_bb.Rows[0]["so_id"].ToString();
                    // Parameters for the charge and search procedures: the waybill's so_id, the
                    // selected partner, the date as a number and four fixed filler values.
                    object[] rb = { ss, ma_dtac.Value, chuyen.CNG_CSO(ngay_ht.Text), 0, "", "", "" };
                    if (!chk_lactuyen.Checked)
                    {
                        // A failing charge lookup is swallowed; d then stays an empty table and
                        // the code falls through to the already-handled branch below.
                        try
                        {
                            d = dbsql.Fdt_LKE(rb, "CPN_BILL_DI_CUOC_CT");
                        }
                        catch (Exception)
                        {
                        }
                        if (d.Rows.Count > 0)
                        {
                            // A COD amount other than blank or "0" replaces cuoc_bs with the
                            // figure P_HOI_CUOC_COD returns for that amount, province and
                            // district; the amount is read with int.Parse, so it has to be plain
                            // integer text.
                            if (d.Rows[0]["cod"].ToString().Trim() != "" & d.Rows[0]["cod"].ToString().Trim() != "0")
                            {
                                int f = int.Parse(d.Rows[0]["cod"].ToString().Trim());
                                string t = d.Rows[0]["tinh"].ToString().Trim();
                                string h = d.Rows[0]["huyen"].ToString().Trim();
                                int cod = P_HOI_CUOC_COD(f, t, h);
                                d.Rows[0]["cuoc_bs"] = cod.ToString();
                            }
                            if (chk_vat.Checked)
                            {
                                // VAT is only added when the box is ticked and the stored vat is
                                // exactly the text "0.0000", so a row that already carries VAT is
                                // left alone.
                                if (d.Rows[0]["vat"].ToString().Trim() == "0.0000")
                                {
                                    if (d.Rows[0]["ma_nt"].ToString() == "VND")
                                    {
                                        // VND amounts are rounded to whole units: tong 123456
                                        // gives vat round(12345.6) = 12346 and a new tong of
                                        // 123456 + 12346 = 135802.
                                        d.Rows[0]["vat"] = Math.Round(double.Parse(d.Rows[0]["tong"].ToString()) * 0.1, 0);
                                        d.Rows[0]["tong"] = Math.Round(double.Parse(d.Rows[0]["tong"].ToString()), 0) + double.Parse(d.Rows[0]["vat"].ToString());
                                        
                                    }
                                    else
                                    {
                                        // Other currencies keep decimals: tong 25.5 gives vat 2.55
                                        // and tong 28.05, and the charge and VAT columns switch to
                                        // a two-decimal format so the fraction shows.
                                        d.Rows[0]["vat"] = (double.Parse(d.Rows[0]["tong"].ToString()) * 0.1);
                                        d.Rows[0]["tong"] = double.Parse(d.Rows[0]["tong"].ToString()) + double.Parse(d.Rows[0]["vat"].ToString());

                                        string f000000 = "###.###.###";
                                        f000000 += ".##";
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = f000000;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = f000000;
                                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = f000000;
                                    }
                                }
                            }
                            int rn = gr_lke.Rows.Count;
                            // stt is the next running number: an empty grid gives 1 and a grid of
                            // 4 rows gives 5, so both branches equal Rows.Count + 1.
                            if (rn < 1) rn = 1; else rn = rn + 1;
                            d.Rows[0]["stt"] = rn;
                            // The one-row table goes to bang.bang_ultra together with the grid's
                            // data source, then the grid is rebound to that source so it shows the
                            // result.
                            bang.bang_ultra(ref ultraDataSource1, d, gr_lke);
                            gr_lke.DataSource = ultraDataSource1;
                        }
                        else
                        {
                            // No charge row means the waybill cannot be billed here; b_loi_excel
                            // is flagged and the code looks up where the waybill was already
                            // handled.
                            b_loi_excel = "1";
                            //cập nhật riêng loại hàng khai chuyến
                            try
                            {
                                d = dbsql.Fdt_LKE(rb, "CPN_BILL_DI_TIM_1");
                                string ss1 = d.Rows[0]["ten_ctu"].ToString();
                                string ss2 = chuyen.CSO_CNG(d.Rows[0]["ngay_ht"].ToString());
                                string ss3;
                                try
                                {
                                    // The stored nhom is mapped onto loai_tp: 1, 2 and 3 become
                                    // "0", "1" and "2", and anything else becomes 3. P_TUYEN_PHAT
                                    // and P_LKE_XN then run with that choice, and failures here
                                    // are ignored so the message below still shows.
                                    string k1 = d.Rows[0]["nhom"].ToString();
                                    if (k1 == "1") loai_tp.Value = "0";
                                    else if (k1 == "2") loai_tp.Value = "1";
                                    else if (k1 == "3") loai_tp.Value = "2";
                                    else loai_tp.Value = 3;
                                    P_TUYEN_PHAT(); P_LKE_XN();
                                }
                                catch
                                {
                                }

                                ss3 = d.Rows[0]["ma_dtac"].ToString();
                                // The message names the voucher, date and partner the waybill was
                                // already handled under; if the lookup fails, only the bare
                                // waybill is shown.
                                MessageBox.Show("Loi: Bill " + b + " đã khai thác: Ctừ-" + ss1 + " Ngày-" + ss2 + " đi-" + ss3);
                            }
                            catch
                            {
                                MessageBox.Show("Loi: Bill " + b);
                            }
                          
                        
                            // Returning here skips the cell-activation loop, since no row was
                            // added.
                            return;
                        }

                    }
                    else
                    {
                        // With chk_lactuyen ticked the waybill is not priced. Instead the voucher
                        // it belongs to is found, the date switches to that voucher's date, the
                        // list is reloaded through P_LKE_XN and CHUYEN_HANG, and the waybill's row
                        // is activated.
                        d = dbsql.Fdt_LKE(rb, "CPN_BILL_DI_TIM");
                        if (d.Rows.Count > 0)
                        {
                            b_so_id_ctu = d.Rows[0]["so_id_ctu"].ToString();
                            string k1 = d.Rows[0]["ngay_ht"].ToString();
                            ngay_ht.Text = (chuyen.CSO_CNG(k1));
                            P_LKE_XN();
                            CHUYEN_HANG(b_so_id_ctu);
                            int ro = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                            if (ro >= 0) gr_lke.Rows[ro].Activate();
                        }
                    }

                    // Columns before index 5 are skipped; the first editable column after that
                    // gets the cursor in the waybill's row. If the row is not found or a cell
                    // cannot be activated, the exception is caught and the next editable column is
                    // tried. b_bstt becomes "K" for unit 170 and "C" otherwise.
                    for (int z = 5; z < gr_lke.DisplayLayout.Bands[0].Columns.Count; z++)
                    {
                        if (gr_lke.DisplayLayout.Bands[0].Columns[z].CellActivation == Activation.AllowEdit)
                        {
                            try
                            {
                                string key = gr_lke.DisplayLayout.Bands[0].Columns[z].Key;
                                int f = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                                gr_lke.Rows[f].Cells[key].Activate();
                                gr_lke.PerformAction(UltraGridAction.ActivateCell);
                                if (a.ma_dvi == "170")
                                {
                                    b_bstt = "K";
                                }
                                else
                                    b_bstt = "C";
                                break;
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                else
                {
                    // Waybills unknown to the system are only accepted for company type 740, where
                    // the row is built from the imported spreadsheet instead of the database.
                    if (b_kieu_cty == "740")
                    {
                        // A partner must be chosen first; without one nothing is added.
                        if (ma_dtac.Value == null)
                        {
                            MessageBox.Show("loi:Chọn đối tác:loi");
                            return;
                        }
                        // The empty table gets the full set of grid columns before its single row
                        // is added.
                        bang.P_THEM_COL(ref d, new string[] { "stt", "ma_dvi", "so_id",
                                "ngay_ht", "so_hieu", "loai_bp","ma_kh",
                                "ten_kh", "kluong", "tinh", "huyen", "vung_sau",
                                "cod","kluong_phat", "xac_nhan",  "loai_bp_phat",  "dv_bs", "ma_nt",
                                "cuoc_phat", "cuoc_bs", "ppnl", "vat",  "tong",  "bill_dtac", "dchi", "ghi_chu" });
                        d.Rows.Add();
                        // ss is the index of the matching spreadsheet row. Each field below is
                        // copied in its own try block, so a missing column or an unusable index
                        // leaves just that field empty and does not stop the row.
                        int ss = bang.Fi_TIM_ROW(b_dt_excel, "so_hieu", so_hieu.Text.ToUpper());
                        d.Rows[0]["ma_dvi"] = a.ma_dvi;
                        d.Rows[0]["so_id"] = "0";
                        d.Rows[0]["ngay_ht"] = ngay_ht.Text;
                        d.Rows[0]["so_hieu"] = so_hieu.Text.ToUpper();
                        try
                        {
                            d.Rows[0]["kluong"] = (b_dt_excel.Rows[ss]["kluong"]);
                        }
                        catch { }
                        try
                        {
                            // The spreadsheet's kluong_qd fills kluong_phat, and its loai_bp fills
                            // both loai_bp_phat and loai_bp.
                            d.Rows[0]["kluong_phat"] = b_dt_excel.Rows[ss]["kluong_qd"];
                        }
                        catch { }
                        try
                        {
                            d.Rows[0]["huyen"] = b_dt_excel.Rows[ss]["huyen"];
                        }
                        catch { }
                        try
                        {
                            d.Rows[0]["cod"] = b_dt_excel.Rows[ss]["cod"];
                        }
                        catch { }
                        try
                        {
                            d.Rows[0]["loai_bp_phat"] = b_dt_excel.Rows[ss]["loai_bp"];
                        }
                        catch { }
                        try
                        {
                            d.Rows[0]["loai_bp"] = b_dt_excel.Rows[ss]["loai_bp"];
                        }
                        catch { }
                        try
                        {
                            try
                            {
                                d.Rows[0]["ma_kh"] = (b_dt_excel.Rows[ss]["ma_kh"]);
                            }
                            catch
                            {
                                // When the spreadsheet gives no customer, units 640 to 643 derive
                                // it from a 9-character waybill starting with TC. For TC1234567
                                // the digits 1234567 are looked up with the date through
                                // PHD_HOI_BPHAN and MA_BP is used. The outer try catches a waybill
                                // shorter than two characters or an empty lookup result.
                                if (a.ma_dvi == "640" || a.ma_dvi == "641" || a.ma_dvi == "642" || a.ma_dvi == "643")
                                {
                                    if (b.Substring(0, 2) == "TC" & b.Length == 9)
                                    {
                                        DataTable hh = new DataTable();
                                        object[] gg = new object[] { db, "TC", "TC", b.Substring(2, 7) };
                                        hh = dbsql.Fdt_LKE(gg, "PHD_HOI_BPHAN");
                                        d.Rows[0]["ma_kh"] = hh.Rows[0]["MA_BP"].ToString(); ;
                                    }
                                }

                            }
                        }
                        catch (Exception)
                        {

                        }
                        try
                        {
                            d.Rows[0]["tinh"] = (b_dt_excel.Rows[ss]["tinh"]);
                        }
                        catch (Exception)
                        {

                        }
                        try
                        {
                            // The spreadsheet's dv column feeds both dv_bs and vung_sau.
                            d.Rows[0]["dv_bs"] = (b_dt_excel.Rows[ss]["dv"]);
                        }
                        catch (Exception)
                        {

                        }
                        try
                        {
                            d.Rows[0]["vung_sau"] = (b_dt_excel.Rows[ss]["dv"]);
                        }
                        catch (Exception)
                        {

                        }
                        try
                        {
                            d.Rows[0]["bill_dtac"] = (b_dt_excel.Rows[ss]["bill_dtac"]);
                        }
                        catch (Exception)
                        {

                        }
                        try
                        {
                            d.Rows[0]["dchi"] = (b_dt_excel.Rows[ss]["dchi"]);
                        }
                        catch (Exception)
                        {

                        }
                        try
                        {
                            d.Rows[0]["ghi_chu"] = (b_dt_excel.Rows[ss]["ghi_chu"]);
                        }
                        catch (Exception)
                        {

                        }
                        try
                        {
                            // xac_nhan is always set to X for rows built from the spreadsheet.
                            d.Rows[0]["xac_nhan"] = ("X");
                        }
                        catch (Exception)
                        {

                        }
                        // For unit 640 the province is taken from the first grid row instead of
                        // the spreadsheet; with an empty grid the spreadsheet value stays.
                        if (a.ma_dvi == "640")
                        {
                            try
                            {
                                d.Rows[0]["tinh"] = ((gr_lke.Rows[0].Cells["tinh"].Value)).ToString();
                            }
                            catch
                            {
                            }
                        }
                        int rn = gr_lke.Rows.Count;
                        if (rn < 1) rn = 1; else rn = rn + 1;
                        d.Rows[0]["stt"] = rn;
                        // AcceptChanges marks the new row as unchanged before it is handed to the
                        // grid.
                        d.AcceptChanges();
                        bang.bang_ultra(ref ultraDataSource1, d, gr_lke);
                        gr_lke.DataSource = ultraDataSource1;
                        int ro = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                        // Same cell activation as above, but without a try block, so a failure to
                        // locate or activate the row propagates out of this method.
                        for (int z = 5; z < gr_lke.DisplayLayout.Bands[0].Columns.Count; z++)
                        {
                            if (gr_lke.DisplayLayout.Bands[0].Columns[z].CellActivation == Activation.AllowEdit)
                            {
                                string key = gr_lke.DisplayLayout.Bands[0].Columns[z].Key;
                                gr_lke.Rows[ro].Cells[key].Activate();
                                gr_lke.PerformAction(UltraGridAction.ActivateCell);
                                if (a.ma_dvi == "170")
                                {
                                    b_bstt = "K";
                                }
                                else
                                    b_bstt = "C";
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Neither the database nor company type 740 can supply the waybill, so the
                        // user is told and sent back to the waybill field.
                        MessageBox.Show("loi: Bill khong ton tai :loi");
                        so_hieu.Focus();
                    }

                }
            }
        }

        /// <summary>
        /// While b_so_hieu_enter is "1", leaving the waybill field puts the cursor back once and
        /// clears the flag, so the next attempt to leave goes through.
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
            P_LKE();
        }

        /// <summary>
        /// A blank name field is filled with the selected partner's name in upper case; with no
        /// partner selected the exception is ignored and the field stays blank.
        /// </summary>
        private void ten_ctu_Leave(object sender, EventArgs e)
        {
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
            P_IN("E");
        }

        /// <summary>
        /// Calls bd3_doitac01 with mode "E", a column count of 1 and the current so_id_ctu text as
        /// the list number.
        /// </summary>
        private void P_IN(string b_kieu)
        {
            se.se_nsd a = se.Fse_KTRA();
            bd3_doitac01("E", 1, so_id_ctu.Text);
        }


        /// <summary>
        /// Builds the printout for list b_so_bke. Mode "E" fills the Excel template, "I" prints it,
        /// and any other mode shows the report window.
        /// </summary>
        private void bd3_doitac01(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            se.se_nsd a = se.Fse_KTRA();
            DataSet d = new DataSet();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt0 = new DataTable();
            string ss1 = ten_ctu.Text;
            string ss2 = ngay_dk_den.Text;

            // Only the last parameter, the list number, varies; the rest are fixed values for the
            // procedure.
            object[] pv = { "", "0", "0", "0", "", "1", "", b_so_bke };
            try
            {
                // Unit 210 has its own procedures: CPN_DTAC_BK_CT_210 for the first layout in
                // dr_mau and CPN_DTAC_BK_CT_211 for any other selection. All other units use
                // CPN_DTAC_BK_CT_239.
                string pv1 = "CPN_DTAC_BK_CT_239";
                if (a.ma_dvi == "210")
                {
                    pv1 = "CPN_DTAC_BK_CT_210";
                    string d1 = dr_mau.SelectedIndex.ToString();
                    if (d1 != "0")
                    {
                        pv1 = "CPN_DTAC_BK_CT_211";
                    }
                }
                ds = dbsql.Fds_LKE(pv, pv1);
                dt = ds.Tables[0];
                // An empty list, or any error in the lookup, stops here with a message and nothing
                // is printed.
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu"); return;
                }


            }
            catch (Exception e)
            {
                MessageBox.Show("Lỗi: " + e.Message); return;
            }

            // The table is copied because dt still belongs to ds, and a DataTable cannot be added
            // to a second DataSet.
            dt0 = dt.Copy();
            dt0.TableName = "BK";
            d.Tables.Add(dt0);
            string ss2_ = ma_dtac.Text;
            DataTable dt2 = new DataTable();
            // The header table always has tinh, tong, ngay_ht, ten_dvi and ten_bc in positions 0
            // to 4. Units 200 and 210 add nv_phat, and unit 170 adds so_bke, tong_kl, tong_sl and
            // barcode in positions 5 to 8, which are the only extra positions filled below.
            dt2.TableName = "CH";
            dt2.Columns.Add("tinh", typeof(string));
            dt2.Columns.Add("tong", typeof(string));
            dt2.Columns.Add("ngay_ht", typeof(string));
            dt2.Columns.Add("ten_dvi", typeof(string));
            dt2.Columns.Add("ten_bc", typeof(string));
            if (a.ma_dvi == "200" || a.ma_dvi == "210")
                dt2.Columns.Add("nv_phat", typeof(string));
            if (a.ma_dvi == "170")
            {
                dt2.Columns.Add("so_bke", typeof(string));
                dt2.Columns.Add("tong_kl", typeof(string));
                dt2.Columns.Add("tong_sl", typeof(string));
                dt2.Columns.Add("barcode", typeof(string));
            }
            dt2.Rows.Add();
            // Position 0 (tinh) holds the partner text and position 1 holds the number of detail
            // rows.
            dt2.Rows[0][0] = ss2_;
            dt2.Rows[0][1] = dt.Rows.Count;
            // Unit 156 shows the time next to the date.
            if (a.ma_dvi == "156")
                dt2.Rows[0][2] = ngay_ht.Text + "  " + gio.Text;
            else
                dt2.Rows[0][2] = ngay_ht.Text;

            dt2.Rows[0][3] = a.ten_dvi;
            dt2.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            if (a.ma_dvi == "170")
            {
                try
                {
                    // For unit 170 the header also carries the list number, the total of kluong,
                    // the row count and the list number wrapped in asterisks for the barcode
                    // field; a failure leaves these blank.
                    dt2.Rows[0][5] = b_so_bke;
                    dt2.Rows[0][6] = bang.Fn_TIM_TONG(dt, "kluong");
                    dt2.Rows[0][7] = dt.Rows.Count;
                    dt2.Rows[0][8] = "*" + b_so_bke + "*";
                }
                catch (Exception)
                {
                }
            }
            d.Tables.Add(dt2);
            // The template name defaults to bd3_dtac and is replaced by the ten_bc configured
            // under BD3_DTAC in PBP_KIEU_BC when that lookup returns a row.
            string bb_tsan = "bd3_dtac";
            try
            {
                DataTable dd = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                bb_tsan = dd.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            // A visible dr_mau with a selection other than the first appends the index, so index 2
            // turns bd3_dtac into bd3_dtac_2.
            if (dr_mau.Visible)
            {
                try
                {
                    string b_mau_inbc = dr_mau.SelectedIndex.ToString();
                    if (b_mau_inbc != "0")
                    {
                        bb_tsan = bb_tsan + "_" + b_mau_inbc;
                    }
                }
                catch
                {
                }
            }
            string bb_loi = "";
            if (b_kieu_in == "E")//xei excel truoc
            {
                try
                {
                    // The offsets come from the session's ten_db and ten_dbo. If ten_db fails to
                    // parse, both stay 0; if only ten_dbo fails, the y offset is kept and x stays
                    // 0.
                    float b_toadoy = 0, b_toadox = 0;
                    try
                    {
                        b_toadoy = float.Parse(a.ten_db);
                        b_toadox = float.Parse(a.ten_dbo);
                    }
                    catch
                    {
                    }
                    // The DataSet is filled into the .xml template of the same name under output/;
                    // errors are shown in a message and not thrown.
                    c_excelmau.InputExcel(d, bb_tsan + ".xml", "output/", ref bb_loi, a.ten_sv, b_toadoy, b_toadox, 0, 0);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
            else if (b_kieu_in == "I")
            {
                try
                {
                    float b_toadoy = 0, b_toadox = 0;
                    try
                    {
                        b_toadoy = float.Parse(a.ten_db);
                        b_toadox = float.Parse(a.ten_dbo);
                    }
                    catch
                    {
                    }
                    // Same template and offsets, sent to the printer instead.
                    c_excelmau.PrintExcel(d, bb_tsan + ".xml", "output/", ref bb_loi, a.ten_sv, b_toadoy, b_toadox, 0, 0);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
            else
            {
                // Any other mode opens the .rpt report of the same name in a QuameFen.BC_KT window
                // with the same DataSet.
                QuameFen.BC_KT kt = new QuameFen.BC_KT(d, bb_tsan + ".rpt", "");
                kt.Show();
            }

        }

    }

}
