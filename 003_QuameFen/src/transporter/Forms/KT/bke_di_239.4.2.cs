/*
 * Adds bills typed in so_hieu to the gr_lke grid and prints the partner listing for a voucher.
 * BILL_CT does one of four things with the bill: it jumps to the bill's existing row, loads the
 * bill's charge row from the database, reports where the bill was already processed, or (for
 * company type 740) builds a new row from the imported sheet b_dt_excel. Added rows are passed
 * with ultraDataSource1 to bang_ultra and the grid is rebound, then the first editable column from
 * index 5 is opened and b_bstt is set by unit. bd3_doitac01 fetches the listing, adds a one-row
 * header table and sends both to an Excel template or a report viewer. State shared across calls
 * includes b_so_id_ctu, b_loi_excel, b_bstt and the session from se.Fse_KTRA.
 */
using Cthuvien;
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Newtonsoft.Json;

namespace transporter.Forms.KT
{
    public partial class bke_di_239 : fnhap
    {
        /// <summary>
        /// Runs when so_hieu loses focus. If b_so_hieu_enter is "1", focus is pulled back to
        /// so_hieu once and the flag is reset to "0", so the next leave goes through normally.
        /// </summary>
        private void so_hieu_Leave(object sender, EventArgs e)
        {
            if (b_so_hieu_enter == "1")
            {
                so_hieu.Focus();
                b_so_hieu_enter = "0";
            }
        }

        /// <summary>
        /// Adds the bill typed in so_hieu to gr_lke. It returns early when the bill is already in
        /// the grid; otherwise it looks up the bill's id with CPN_SO_HIEU_CTU and takes one of the
        /// branches below. Only the grid's data source changes here; nothing is written to the
        /// database.
        /// </summary>
        private void BILL_CT()
        {
            se.se_nsd b_se = se.Fse_KTRA();
          
            // Bill numbers are matched in upper case here and in every grid lookup below, so
            // "ab123" and "AB123" are the same bill.
            string b_so_hieu = so_hieu.Text.ToUpper();
            // so_ngay, the date as a number, is used only by the PHD_HOI_BPHAN lookup further
            // down.
            int so_ngay = chuyen.CNG_SO(ngay_ht.Text);
            // A match means the bill is already listed, so its cell is activated and nothing is
            // added.
            int cv1 = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu);
            if (cv1 >= 0)
            {
                gr_lke.Rows[cv1].Cells["so_hieu"].Activate();
                return;
            }
            DataTable dt = new DataTable();
            object[] a_tso = new object[]
            {
                        b_so_hieu
            };
            DataTable b_dt_so_id = dbsql.Fdt_LKE(a_tso, "CPN_SO_HIEU_CTU");
            // A two-character tinh on the active row switches the charge columns to a format with
            // two decimals. With no active row the access throws, and the empty catch leaves the
            // formats unchanged.
            try
            {
                string str_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                if (str_tinh.Length == 2)
                {
                    string format_1 = "###.###.###";
                    format_1 = format_1 + ".##";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = format_1;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = format_1;
                }
            }
            catch
            {

            }
            // A row from CPN_SO_HIEU_CTU means the bill is known; otherwise the new-row path for
            // company type 740 below applies.
            if (b_dt_so_id.Rows.Count > 0)
            {
                string so_id = b_dt_so_id.Rows[0]["so_id"].ToString();
                // The parameters are the bill id, the selected partner, the date in numeric form
                // from CNG_CSO, then a zero and three empty strings; the same array feeds all
                // three lookups below.
                object[] a_giatri = new object[] { so_id, ma_dtac.Value, chuyen.CNG_CSO(ngay_ht.Text), 0, "", "", "" };
              
                // With chk_lactuyen off, the bill's charge row is loaded and added; with it on,
                // the voucher that already holds the bill is opened instead.
                if (chk_lactuyen.Checked == false)
                {
                    // A failed query is swallowed and dt stays an empty table, which then takes
                    // the not-found branch below.
                    try
                    {
                        dt = dbsql.Fdt_LKE(a_giatri, "CPN_BILL_DI_CUOC_CT");
                    }
                    catch (Exception)
                    {
                    }
                    if (dt.Rows.Count > 0)
                    {
                        // A COD weight other than empty or "0" replaces cuoc_bs with the charge
                        // from P_HOI_CUOC_COD for that weight, province and district. int.Parse
                        // throws if cod holds a decimal.
                        if (dt.Rows[0]["cod"].ToString().Trim() != "" & dt.Rows[0]["cod"].ToString().Trim() != "0")
                        {
                            int kl_cod = int.Parse(dt.Rows[0]["cod"].ToString().Trim());
                            string tinh = dt.Rows[0]["tinh"].ToString().Trim();
                            string huyen = dt.Rows[0]["huyen"].ToString().Trim();
                            int tien_cod = P_HOI_CUOC_COD(kl_cod, tinh, huyen);
                            dt.Rows[0]["cuoc_bs"] = tien_cod.ToString();
                        }
                        // VAT is added only when chk_vat is on and the row has no VAT yet (text
                        // exactly "0.0000"). For VND, vat = round(tong × 0.1) and tong =
                        // round(tong) + vat; for example, tong 125456 gives vat 12546 and tong
                        // 138002. Other currencies keep their decimals, and the charge and VAT
                        // columns switch to the two-decimal format.
                        if (chk_vat.Checked==true)
                        {
                            if (dt.Rows[0]["vat"].ToString().Trim() == "0.0000")
                            {
                                if (dt.Rows[0]["ma_nt"].ToString() == "VND")
                                {
                                    dt.Rows[0]["vat"] = Math.Round(double.Parse(dt.Rows[0]["tong"].ToString()) * 0.1, 0);
                                    dt.Rows[0]["tong"] = Math.Round(double.Parse(dt.Rows[0]["tong"].ToString()), 0) + double.Parse(dt.Rows[0]["vat"].ToString());
                                }
                                else
                                {
                                    dt.Rows[0]["vat"] = double.Parse(dt.Rows[0]["tong"].ToString()) * 0.1;
                                    dt.Rows[0]["tong"] = double.Parse(dt.Rows[0]["tong"].ToString()) + double.Parse(dt.Rows[0]["vat"].ToString());
                                    string format_1 = "###.###.###";
                                    format_1 = format_1 + ".##";
                                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = format_1;
                                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = format_1;
                                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = format_1;
                                }
                            }

                        }
                        // Both branches give row count + 1 (0 rows gives 1, n rows gives n + 1),
                        // so stt numbers the new row after the existing ones.
                        int so_dong = gr_lke.Rows.Count;
                        if (so_dong < 1)
                        {
                            so_dong = 1;
                        }
                        else
                        {
                            so_dong = so_dong + 1;
                        }
                        dt.Rows[0]["stt"] = so_dong;
                        // bang_ultra gets ultraDataSource1 by ref together with dt and the grid;
                        // rebinding gr_lke afterwards makes the added row show.
                        bang.bang_ultra(ref ultraDataSource1, dt, gr_lke);
                        gr_lke.DataSource = ultraDataSource1;
                    }
                    else//dt.Rows.Count > 0
                    {
                        // No charge row means the bill cannot be added here. b_loi_excel is set to
                        // "1" and CPN_BILL_DI_TIM_1 is asked where the bill was already processed.
                        b_loi_excel = "1";
                  
                        try
                        {
                            dt = dbsql.Fdt_LKE(a_giatri, "CPN_BILL_DI_TIM_1");
                            string kk = dt.Rows[0]["ten_ctu"].ToString();
                            string jj = dt.Rows[0]["ngay_ht"].ToString();
                            // ngay_ht comes back numeric, and CSO_CNG turns it into display text
                            // for the message.
                            jj = chuyen.CSO_CNG(jj);
                            try
                            {
                                string nhom = dt.Rows[0]["nhom"].ToString();
                                // nhom 1, 2 and 3 map to loai_tp values "0", "1" and "2"; anything
                                // else becomes the integer 3. P_TUYEN_PHAT and P_LKE_XN then
                                // refresh with that type. Failures here are ignored so the message
                                // below still shows.
                                if (nhom == "1")
                                {
                                    loai_tp.Value = "0";
                                }
                                else if (nhom == "2")
                                {
                                    loai_tp.Value = "1";
                                }
                                else if (nhom == "3")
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
                            catch(Exception)
                            {

                            }
                            string lll = dt.Rows[0]["ma_dtac"].ToString();
                            // The message names the bill and the voucher, date and partner that
                            // already hold it. If the lookup returned no row, the outer catch
                            // shows only the bill number.
                            MessageBox.Show("Loi: Bill " + b_so_hieu + " đã khai thác: Ctừ-" + kk + " Ngày-" + jj + " đi-" + lll);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Loi: Bill " + b_so_hieu);
                        }
                        
                        // Returns before the edit-column step, since no row was added.
                        return;
                    }
                 

                }
                else
                {
                    // With chk_lactuyen on, the found voucher id goes into b_so_id_ctu and its
                    // date into ngay_ht. P_LKE_XN and CHUYEN_HANG then load that voucher, and the
                    // bill's row is activated if it is present.
                    dt = dbsql.Fdt_LKE(a_giatri, "CPN_BILL_DI_TIM");
                    if (dt.Rows.Count > 0)
                    {
                        b_so_id_ctu = dt.Rows[0]["so_id_ctu"].ToString();
                        string ngay_kt = dt.Rows[0]["ngay_ht"].ToString();
                        ngay_ht.Text = chuyen.CSO_CNG(ngay_kt);
                        P_LKE_XN();
                        CHUYEN_HANG(b_so_id_ctu);
                        int cv_dr = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                        if (cv_dr >= 0)
                            gr_lke.Rows[cv_dr].Activate();
                    }
                }
                // Opens the first editable column from index 5 on the bill's row in edit mode, so
                // input can go on without a click; b_bstt becomes "K" for unit 170 and "C"
                // otherwise. If a step throws, for example when the bill's row is not found and cv
                // is negative, the loop tries the next column; break stops after the first
                // success.
                for (int j = 5; j <gr_lke.DisplayLayout.Bands[0].Columns.Count; j++)
                {
                    if (gr_lke.DisplayLayout.Bands[0].Columns[j].CellActivation == Activation.AllowEdit)
                    {
                        try
                        {
                            string cot_nhap = gr_lke.DisplayLayout.Bands[0].Columns[j].Key;
                            int cv = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                            gr_lke.Rows[cv].Cells[cot_nhap].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                            if (b_se.ma_dvi == "170")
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
            else//dt_so_id.rows.count>0
            {
                // For an unknown bill, only company type 740 may add it, as a new row built from
                // the imported sheet b_dt_excel, and a partner must be chosen first.
                if (b_kieu_cty == "740")
                {
                    if(ma_dtac.Value==null)
                    {
                        MessageBox.Show("loi:Chọn đối tác:loi");
                        return;
                    }
                    // In this column list, loai_bp is at index 5, where the edit-column loop below
                    // starts.
                    bang.P_THEM_COL(ref dt, new string[] { "stt", "ma_dvi", "so_id", "ngay_ht"
                    , "so_hieu", "loai_bp", "ma_kh", "ten_kh","kluong", "tinh", "huyen", "vung_sau", "cod"
                    , "kluong_phat", "xac_nhan", "loai_bp_phat", "dv_bs", "ma_nt", "cuoc_phat", "cuoc_bs"
                    , "ppnl", "vat", "tong", "bill_dtac", "dchi", "ghi_chu"});
                    dt.Rows.Add();
                    // m_chay is the bill's row in b_dt_excel. When it is not a valid row, or the
                    // sheet lacks a column, each copy below throws into its own empty catch and
                    // that field stays blank, so one missing value does not stop the rest.
                    int m_chay = bang.Fi_TIM_ROW(b_dt_excel, "so_hieu", so_hieu.Text.ToUpper());
                    dt.Rows[0]["ma_dvi"] = b_se.ma_dvi;
                    // so_id is set to "0" because no stored id was found for this bill.
                    dt.Rows[0]["so_id"] = "0";
                    dt.Rows[0]["ngay_ht"] = ngay_ht.Text;
                    dt.Rows[0]["so_hieu"]= so_hieu.Text.ToUpper();
                    try
                    {
                        dt.Rows[0]["kluong"] = b_dt_excel.Rows[m_chay]["kluong"];
                    }catch
                    {

                    }
                    try
                    {
                        // The sheet's kluong_qd fills kluong_phat, and the sheet's loai_bp fills
                        // both loai_bp_phat and loai_bp.
                        dt.Rows[0]["kluong_phat"] = b_dt_excel.Rows[m_chay]["kluong_qd"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        dt.Rows[0]["huyen"] = b_dt_excel.Rows[m_chay]["huyen"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        dt.Rows[0]["cod"] = b_dt_excel.Rows[m_chay]["cod"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        dt.Rows[0]["loai_bp_phat"] = b_dt_excel.Rows[m_chay]["loai_bp"];
                    }
                    catch
                    {

                    }
                   
                    try
                    {
                        dt.Rows[0]["loai_bp"] = b_dt_excel.Rows[m_chay]["loai_bp"];
                    }
                    catch
                    {

                    }

                    try
                    {
                        try
                        {
                            dt.Rows[0]["ma_kh"] = b_dt_excel.Rows[m_chay]["ma_kh"];
                        }
                        catch
                        {
                            // When the sheet gives no customer code, units 640 to 643 derive one
                            // for 9-character bills starting with "TC". PHD_HOI_BPHAN is called
                            // with the numeric date, "TC" twice and the last seven characters, and
                            // its MA_BP is used; for example, "TC1234567" sends "1234567". Any
                            // failure leaves ma_kh blank.
                            if (b_se.ma_dvi == "640" | b_se.ma_dvi == "641" | b_se.ma_dvi == "642" | b_se.ma_dvi == "643")
                                if (b_so_hieu.Substring(0, 2) == "TC" & b_so_hieu.Length == 9)
                                {
                                    DataTable dv;
                                    object[] twa = new object[]
                                               {
                                            so_ngay,"TC","TC",b_so_hieu.Substring(2,7)
                                               };
                                    dv = dbsql.Fdt_LKE(twa, "PHD_HOI_BPHAN");
                                    dt.Rows[0]["ma_kh"] = dv.Rows[0]["MA_BP"].ToString();
                                }
                        }
                    }
                    catch (Exception)
                    {

                    }
                    try
                    {
                        dt.Rows[0]["tinh"] = b_dt_excel.Rows[m_chay]["tinh"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        // The sheet's dv column fills both dv_bs and vung_sau.
                        dt.Rows[0]["dv_bs"] = b_dt_excel.Rows[m_chay]["dv"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        dt.Rows[0]["vung_sau"] = b_dt_excel.Rows[m_chay]["dv"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        dt.Rows[0]["bill_dtac"] = b_dt_excel.Rows[m_chay]["bill_dtac"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        dt.Rows[0]["dchi"] = b_dt_excel.Rows[m_chay]["dchi"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        dt.Rows[0]["ghi_chu"] = b_dt_excel.Rows[m_chay]["ghi_chu"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        // Rows built this way get "X" in xac_nhan.
                        dt.Rows[0]["xac_nhan"] = "X";
                    }
                    catch
                    {

                    }

                    // Unit 640 takes tinh from the first row already in the grid instead of from
                    // the sheet, when the grid has a row.
                    if(b_se.ma_dvi=="640")
                    {
                        try
                        {
                            dt.Rows[0]["tinh"]= gr_lke.Rows[0].Cells["tinh"].Value.ToString();
                        }
                        catch
                        {

                        }
                    }
                    // Same numbering as above: stt = grid row count + 1.
                    int so_dong = gr_lke.Rows.Count;
                    if(so_dong<1)
                    {
                        so_dong = 1;
                    }
                    else
                    {
                        so_dong = so_dong + 1;
                    }
                    dt.Rows[0]["stt"] =so_dong;
                    // AcceptChanges marks the filled row as unchanged before the row is handed to
                    // bang_ultra.
                    dt.AcceptChanges();
                    bang.bang_ultra(ref ultraDataSource1, dt, gr_lke);
                    gr_lke.DataSource = ultraDataSource1;
                    int cv_dr = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                    // Same edit-column step as above, but without a per-column catch.
                    for (int j = 5; j < gr_lke.DisplayLayout.Bands[0].Columns.Count; j++)
                    {
                        if (gr_lke.DisplayLayout.Bands[0].Columns[j].CellActivation == Activation.AllowEdit)
                        {
                            string cot_nhap = gr_lke.DisplayLayout.Bands[0].Columns[j].Key;
                            gr_lke.Rows[cv_dr].Cells[cot_nhap].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                            if (b_se.ma_dvi == "170") {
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
                    // The bill is neither found nor addable, so the user is told it does not exist
                    // and focus returns to so_hieu for another entry.
                    MessageBox.Show("loi: Bill khong ton tai" + " :loi");
                    so_hieu.Focus();

                }
            }
           
        }

        /// <summary>
        /// Refreshes the list through P_LKE.
        /// </summary>
        private void btn_ton_Click(object sender, EventArgs e)
        {
            P_LKE();
        }
        /// <summary>
        /// A blank ten_ctu is filled with the selected partner's name in upper case; with no
        /// partner selected, the access throws and the field stays blank.
        /// </summary>
        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            if (ten_ctu.Text.Trim() == "")
            {
                try
                {
                    ten_ctu.Text = ten_ctu.Text = ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper() ;
                }
                catch
                {

                }
            }
        }

        private void ngay_ht_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Exports through P_IN with "E".
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e)
        {
            P_IN("E");
        }

        /// <summary>
        /// Passes "E", one column and the voucher id in so_id_ctu to bd3_doitac01.
        /// </summary>
        private void P_IN(string b_kieu)
        {
            se.se_nsd b_se = se.Fse_KTRA();
            bd3_doitac01("E", 1, so_id_ctu.Text);
        }

        /// <summary>
        /// Builds the partner listing for voucher b_so_bke and outputs it by b_kieu_in: "E" fills
        /// an Excel template, "I" prints one, and anything else opens a .rpt viewer. It returns
        /// with a message when the query fails or gives no rows.
        /// </summary>
        private void bd3_doitac01(string b_kieu_in, int b_so_cot,string b_so_bke)
        {
            se.se_nsd b_se = se.Fse_KTRA();
            DataSet kq = new DataSet();
            DataSet dsDataSourceSetSet = new DataSet();
            DataTable dt = new DataTable();
            DataTable dtb = new DataTable();
            string ten_kh = ten_ctu.Text;
            string ngay_tra = ngay_dk_den.Text;
            // The voucher id is the eighth parameter; the other values are fixed.
            object[] a_tso = new object[]
            {
                        "", "0","0","0","","1","",b_so_bke
            };
            try
            {
                // Unit 210 uses CPN_DTAC_BK_CT_210, or _211 when dr_mau's selected index is not 0;
                // all other units use _239.
                string t_bao = "CPN_DTAC_BK_CT_239";
                if (b_se.ma_dvi == "210")
                {
                    t_bao = "CPN_DTAC_BK_CT_210";
                    string b_mau = dr_mau.SelectedIndex.ToString();
                    if (b_mau != "0")
                    {
                        t_bao="CPN_DTAC_BK_CT_211";
                    }
                }
                dsDataSourceSetSet = dbsql.Fds_LKE(a_tso, t_bao);
                dt = dsDataSourceSetSet.Tables[0];
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            // 1.phan bang ke
            DataTable ktab1 = dt.Copy();
            // The listing rows go into kq as table "BK". A copy is used because a DataTable can
            // belong to only one DataSet.
            ktab1.TableName = "BK";
            kq.Tables.Add(ktab1);
            string ten_to = ma_dtac.Text;
            // Header table "CH" has one row: the partner text from ma_dtac in column tinh, the row
            // count in tong, the date, the unit name and the title. Units 200 and 210 get an extra
            // nv_phat column left empty, and unit 170 gets so_bke, total weight, row count and a
            // barcode text. Columns are filled by position, so their order must match the indexes
            // below.
            DataTable ktab2 = new DataTable();
            ktab2.TableName = "CH";
            ktab2.Columns.Add("tinh", typeof(string));
            ktab2.Columns.Add("tong", typeof(string));
            ktab2.Columns.Add("ngay_ht", typeof(string));
            ktab2.Columns.Add("ten_dvi", typeof(string));
            ktab2.Columns.Add("ten_bc", typeof(string));
            if (b_se.ma_dvi == "200" || b_se.ma_dvi == "210")
            {
                ktab2.Columns.Add("nv_phat", typeof(string));
            }
            if (b_se.ma_dvi == "170")
            {
                ktab2.Columns.Add("so_bke", typeof(string));
                ktab2.Columns.Add("tong_kl", typeof(string));
                ktab2.Columns.Add("tong_sl", typeof(string));
                ktab2.Columns.Add("barcode", typeof(string));
            }
            ktab2.Rows.Add();
            ktab2.Rows[0][0] = ten_to;
            ktab2.Rows[0][1] = dt.Rows.Count;
            // Unit 156 shows the date and the time from gio, separated by two spaces.
            if (b_se.ma_dvi == "156")
            {
                ktab2.Rows[0][2] = ngay_ht.Text + "  " + gio.Text;
            }
            else
            {
                ktab2.Rows[0][2] = ngay_ht.Text;
            }
            ktab2.Rows[0][3] = b_se.ten_dvi;
            ktab2.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            // For unit 170, positions 5 to 8 are the four extra columns, and the barcode value
            // wraps the voucher id in asterisks, for example "*123*". A failure, such as in the
            // weight total, is ignored and leaves the remaining fields blank.
            if (b_se.ma_dvi == "170")
            {
                try
                {
                    ktab2.Rows[0][5] = b_so_bke;
                    ktab2.Rows[0][6] = bang.Fn_TIM_TONG(dt, "kluong");
                    ktab2.Rows[0][7] = dt.Rows.Count;
                    ktab2.Rows[0][8] = "*" + b_so_bke + "*";
                }
                catch(Exception)
                {

                }
            }
            kq.Tables.Add(ktab2);
            // The template name is "bd3_dtac" unless PBP_KIEU_BC returns a ten_bc for BD3_DTAC.
            // When dr_mau is visible and its index is not 0, "_" and the index are appended, so
            // index 2 gives "bd3_dtac_2".
            string ma_bc = "bd3_dtac";
            try
            {
                DataTable dv;
                dv = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                ma_bc = dv.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }
            if (dr_mau.Visible)
            {
                try
                {
                    string mau = dr_mau.SelectedIndex.ToString();
                    if (mau != "0")
                    {
                        ma_bc = ma_bc + "_" + mau;
                    }
                }
                catch
                {

                }
            }
            string s_out = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // ten_db and ten_dbo from the session are parsed as the two float arguments.
                    // If either does not parse, it stays 0, and a1 keeps its parsed value if only
                    // a2 fails.
                    float a1 = 0;
                    float a2 = 0;
                    try
                    {
                        a1 = float.Parse(b_se.ten_db);
                        a2 = float.Parse(b_se.ten_dbo);
                    }
                    catch
                    {
                    }
                    // The template file is ma_bc + ".xml", with output under "output/"; errors are
                    // shown in a message box.
                    c_excelmau.InputExcel(kq, ma_bc + ".xml", "output/", ref s_out, b_se.ten_sv,
                        a1, a2, 0, 0);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else if (b_kieu_in == "I")
            {
                try
                {
                    float a1 = 0;
                    float a2 = 0;
                    try
                    {
                        a1 = float.Parse(b_se.ten_db);
                        a2 = float.Parse(b_se.ten_dbo);
                    }
                    catch
                    {
                    }
                    // Same arguments as the export, but the call is PrintExcel.
                    c_excelmau.PrintExcel(kq, ma_bc + ".xml", "output/", ref s_out, b_se.ten_sv,
                         a1, a2, 0, 0);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Any other kind opens BC_KT with ma_bc + ".rpt" and both tables.
                QuameFen.BC_KT nd = new QuameFen.BC_KT(kq, ma_bc + ".rpt", "");
                nd.Show();
            }
        }



    }

}
