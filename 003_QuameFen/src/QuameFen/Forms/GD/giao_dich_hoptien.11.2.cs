/*
 * Handles the bill-number box and receipt printing for a form derived from fnhap. Pressing Enter
 * in so_hieu upper-cases the number and calls BILL_CT, which searches the gr_lke grid. If the
 * number is there, its cell is opened for editing; if not, the number is looked up with
 * CPN_SO_HIEU_CTU and passed to KTRA_BILL_SDBS. The b_so_id_sdbs field links the two methods:
 * BILL_CT sets it from that lookup, and so_hieu_KeyDown reads it to decide whether to reset the
 * form and whether to show chk_ngay. bill_a5_ttiep prints the bills checked in the grid, either as
 * one receipt per bill or as two bills merged into one receipt page, and takes the .rpt report
 * name from the unit code and the mau_in selection.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;
using Cthuvien;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien : fnhap
    {
        #region [Tự làm]
        /// <summary>
        /// When Enter is pressed with a non-empty number, the fee columns become editable and the
        /// form is reset unless b_so_id_sdbs is already set. BILL_CT then loads the bill, and the
        /// matching row decides where focus goes. Any other key sets b_so_hieu_enter to "0"; Enter
        /// with an empty box sets it to "1".
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            if (e.KeyCode == Keys.Return)
            {
                string b_sohieu = so_hieu.Text.ToUpper();

                if (b_sohieu != "")
                {

                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.AllowEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.AllowEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.AllowEdit;

                    // The reset runs before BILL_CT, which may itself change b_so_id_sdbs later in
                    // this same call.
                    if (b_so_id_sdbs == "0")
                    {
                        ctu_moi();
                        ultraDataSource1.Rows.Clear();
                    }
                    AN_HIEN_520();
                    BILL_CT();

                    // The result is used as a row index without the n >= 0 check that BILL_CT
                    // applies. If indexing fails, control goes to the outer catch, which tries the
                    // same access again and shows its message.
                    int n = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                    try
                    {
                        double b_dthu = double.Parse(gr_lke.Rows[n].Cells["dthu"].Value.ToString());
                        // For the unit codes listed here, the row is always opened for editing
                        // whatever its dthu. Units outside the list get that only when dthu is 0
                        // or negative.
                        if ((b_nsd.ma_dvi == "650") || (b_nsd.ma_dvi == "710") || (b_nsd.ma_dvi == "720") || (b_nsd.ma_dvi == "630") || (b_nsd.ma_dvi == "730") || (b_nsd.ma_dvi == "740") || (b_nsd.ma_dvi == "170") || (b_nsd.ma_dvi == "171") || (b_nsd.ma_dvi == "172") || (b_nsd.ma_dvi == "680") || (b_nsd.ma_dvi == "681") || (b_nsd.ma_dvi == "682") || (b_nsd.ma_dvi == "683") || (b_nsd.ma_dvi == "684") || (b_nsd.ma_dvi == "685") || (b_nsd.ma_dvi == "686") || (b_nsd.ma_dvi == "687") || (b_nsd.ma_dvi == "688") || (b_nsd.ma_dvi == "689") || (b_nsd.ma_dvi == "690") || (b_nsd.ma_dvi == "691") || (b_nsd.ma_dvi == "760") || (b_nsd.ma_dvi == "180") || (b_nsd.ma_dvi == "181") || (b_nsd.ma_dvi == "182") || (b_nsd.ma_dvi == "183") || (b_nsd.ma_dvi == "184") || (b_nsd.ma_dvi == "110") || (b_nsd.ma_dvi == "120")
                            || (b_nsd.ma_dvi == "150") || (b_nsd.ma_dvi == "190") || (b_nsd.ma_dvi == "641") || (b_nsd.ma_dvi == "280") || (b_nsd.ma_dvi == "300") || (b_nsd.ma_dvi == "260") || (b_nsd.ma_dvi == "310") || (b_nsd.ma_dvi == "320") || (b_nsd.ma_dvi == "620") || (b_nsd.ma_dvi == "470") || (b_nsd.ma_dvi == "330") || (b_nsd.ma_dvi == "350") || (b_nsd.ma_dvi == "642") || (b_nsd.ma_dvi == "380") || (b_nsd.ma_dvi == "390") || (b_nsd.ma_dvi == "400")
                            || (b_nsd.ma_dvi == "401") || (b_nsd.ma_dvi == "290") || (b_nsd.ma_dvi == "420") || (b_nsd.ma_dvi == "430") || (b_nsd.ma_dvi == "440") || (b_nsd.ma_dvi == "460") || (b_nsd.ma_dvi == "500") || (b_nsd.ma_dvi == "220") || (b_nsd.ma_dvi == "340") || (b_nsd.ma_dvi == "660") || (b_nsd.ma_dvi == "550") || (b_nsd.ma_dvi == "510") || (b_nsd.ma_dvi == "580") || (b_nsd.ma_dvi == "240") || (b_nsd.ma_dvi == "590") || (b_nsd.ma_dvi == "591") || (b_nsd.ma_dvi == "850")
                            )
                        {
                            gr_lke.Rows[n].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        else
                        {
                            // A positive dthu clears the box and returns focus to it instead of
                            // editing. For example, dthu 15000 in unit 999 empties the text and
                            // sets b_so_hieu_enter to "1".
                            if (b_dthu > 0)
                            {
                                so_hieu.Text = "";
                                so_hieu.Focus();
                                b_so_hieu_enter = "1";
                            }
                            else
                            {
                                gr_lke.Rows[n].Cells["so_hieu"].Activate();
                                gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                            }
                        }
                    }
                    catch
                    {
                        // Also reached when dthu is empty or not a number, because double.Parse
                        // throws; the row is still opened for editing if the index works.
                        try
                        {
                            gr_lke.Rows[n].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("lỗi:" + ex.Message);
                        }
                    }
                }
                else
                {
                    so_hieu.Focus();
                    b_so_hieu_enter = "1";
                }
            }
            else
            {
                b_so_hieu_enter = "0";
            }
            // Runs for every key, not only Enter, so chk_ngay is checked again on each keystroke.
            // It is shown only when b_so_id_sdbs is set and lenh.FQL_HOI_Q("CPN", "NBO", "Q")
            // returns "C".
            if (b_so_id_sdbs != "0")
            {
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                {
                    chk_ngay.Visible = true;
                }
                else
                {
                    chk_ngay.Visible = false;
                }
            }
            else chk_ngay.Visible = false;


        }

        /// <summary>
        /// Looks up so_hieu's text, upper-cased, in gr_lke. A found row is activated and put in
        /// edit mode; otherwise the number is searched with CPN_SO_HIEU_CTU.
        /// </summary>
        private void BILL_CT()
        {
            string b_sohieu = so_hieu.Text;
            int n = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_sohieu.ToUpper());
            if (n >= 0) { gr_lke.Rows[n].Cells["so_hieu"].Activate(); gr_lke.PerformAction(UltraGridAction.EnterEditMode); }
            else
            {
                // tim bill san bill lon
                object[] p = { b_sohieu };
                // The lookup gets the text as typed, not upper-cased as in the grid search above.
                DataTable b_tt = dbsql.Fdt_LKE(p, "CPN_SO_HIEU_CTU");
                // Only the first returned row is used. Its so_id goes to b_so_id_sdbs, and its
                // so_id_ctu value becomes the first argument of KTRA_BILL_SDBS, with so_id as the
                // second.
                if (b_tt.Rows.Count > 0)
                {
                    string b_so_id = b_tt.Rows[0]["so_id"].ToString();
                    string b_so_hieu_ctu = b_tt.Rows[0]["so_id_ctu"].ToString();
                    b_so_id_sdbs = b_tt.Rows[0]["so_id"].ToString();
                    btnchon.Visible = true;
                    KTRA_BILL_SDBS(b_so_hieu_ctu, b_so_id);
                }
                else { MessageBox.Show("loi: Bill khong ton tai :loi"); so_hieu.Focus(); }
            }
        }


        /// <summary>
        /// Prints through bill_ghep with "X", not through bill_a5_ttiep below.
        /// </summary>
        private void btn_in_Click(object sender, EventArgs e)
        {
            bill_ghep("X");
        }

        #endregion

        /// <summary>
        /// in theo kiểu nhảy hàng ở các bưu cục
        /// </summary>
        /// <param name="b_kieu">xem - Xem, khác - In trực tiếp</param>
        private void bill_a5_ttiep(string b_kieu)
        {
            #region cac ham khai bao
            //khai bao cac ham su dung;
            se.se_nsd b_nsd = se.Fse_KTRA();
            DataSet ds_nguon = new DataSet();
            DataTable dt_chuoi = new DataTable();
            DataTable dt_mchuoi = new DataTable();
            DataTable dt_invoi = new DataTable();
            DataTable dt_inchi_tiet = new DataTable();
            DataTable dt_ngc = new DataTable();
            DataTable dt_nng = new DataTable();
            // Stays empty when the print dialog is cancelled; the loops below still run and pass
            // the empty printer name on.
            string b_binh = "";
            #endregion
            printDialog1.Document = printDocument1;
            DialogResult result = printDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                b_binh = printDocument1.PrinterSettings.PrinterName;
            }
            //kiem tra  cac row check vao
            DataTable b_tt = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref b_tt, gr_lke);
            string b_hoi = so_in.Value.ToString();
            // With no rows, the message is shown and both loops below do nothing.
            if (b_tt.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            // b_kiempht "C" sends a unit down the one-bill-per-receipt path even when it would
            // otherwise take the two-per-page path.
            string b_kiempht = "K";
            if (b_nsd.ma_dvi == "300" & mau_in.SelectedIndex == 0) b_kiempht = "C";
            if (b_nsd.ma_dvi == "500" & mau_in.SelectedIndex == 1) b_kiempht = "C";
            // & binds tighter than ||, so this reads: (unit not 490, 740, 741, 300, 930, 920 or
            // 650) || b_kiempht == "C". For example, unit 300 with mau_in index 0 gets "C" and
            // takes the single path, while unit 300 with index 1 takes the two-per-page path
            // below.
            if (b_nsd.ma_dvi != "490" & b_nsd.ma_dvi != "740" & b_nsd.ma_dvi != "741" & b_nsd.ma_dvi != "300" & b_nsd.ma_dvi != "930" & b_nsd.ma_dvi != "920" & b_nsd.ma_dvi != "650" || b_kiempht == "C")
            {
                #region in bill
                //xu ly cho tung row
                for (int i = 0; i < b_tt.Rows.Count; i++)
                {
                    // The empty catch swallows each row's errors, so one failing bill does not
                    // stop the others.
                    try
                    {
                        #region lay data va update file to printer
                        string b_so_id = b_tt.Rows[i]["so_id"].ToString();
                        object[] p_ = { b_so_id };
                        string b_func_ = "CPN_PHIEU_THU";
                        // Only the first row of the CPN_PHIEU_THU result is edited below. The
                        // table is named TSO, and the report data set carries it under that name.
                        dt_chuoi = dbsql.Fdt_LKE(p_, b_func_);
                        dt_chuoi.TableName = "TSO";
                        if (b_nsd.ma_dvi == "682")
                        {
                            // For unit 682, the tien_chu value is rewritten in place through
                            // chuyen.Fs_SO_CHU before the table is copied into the data set.
                            dt_chuoi.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt_chuoi.Rows[0]["tien_chu"].ToString(), "đồng");
                        }
                        //cap nhap bien_nay
                        DataSet b_nay = new DataSet();
                        // Reads so_id from the grid's active row, not from the loop's current row,
                        // so every selected bill gets the same CPN_INVOICE table. Any failure here
                        // is ignored and the table is left out.
                        if ((b_nsd.ma_dvi == "540" & mau_in.SelectedIndex == 1))
                        {
                            try
                            {
                                string b_so_id_vat = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                object[] p_vat = { b_so_id_vat };
                                DataTable b_vat = dbsql.Fdt_LKE(p_vat, "CPN_INVOICE");
                                if (b_vat.Rows.Count > 0)
                                {
                                    b_nay.Tables.Add(b_vat.Copy());
                                }
                            }
                            catch { }
                        }
                        // For unit 450, the CPN_SK_XEM table is added before TSO, so TSO is not
                        // the first table of the set.
                        if (b_nsd.ma_dvi == "450")
                        {
                            object[] b_p = { b_so_id };
                            DataTable b_tt_sk = dbsql.Fdt_LKE(b_p, "CPN_SK_XEM");
                            b_nay.Tables.Add(b_tt_sk.Copy());
                        }
                        if (b_nsd.ma_dvi == "631")
                        {
                            string b_kieu_631 = mau_in.SelectedIndex.ToString();
                            if (b_kieu_631 == "2")
                            {
                                dt_chuoi.Rows[0]["so_hieu"] = dt_chuoi.Rows[0]["phong"].ToString();
                                dt_chuoi.Rows[0]["barcode"] = "*" + dt_chuoi.Rows[0]["phong"].ToString() + "*";


                            }
                        }
                        // Copy() takes a snapshot of dt_chuoi, so edits made to dt_chuoi after
                        // this line do not reach b_nay.
                        b_nay.Tables.Add(dt_chuoi.Copy());
                        // cap nhot name
                        string b_file_print = "phieu_thu";
                        // The name from PBP_KIEU_BC replaces "phieu_thu" only when the lookup
                        // returns a row; any error keeps the default.
                        try
                        {
                            DataTable b_baocao = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                            b_file_print = b_baocao.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }
                        // A non-zero mau_in index adds a suffix. For example, index 2 with base
                        // "phieu_thu" gives "phieu_thu_2", printed as "phieu_thu_2.rpt".
                        if (b_nsd.ma_dvi == "101" || b_nsd.ma_dvi == "210" || b_nsd.ma_dvi == "540" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "500")
                        {
                            string b_mau_btn = mau_in.SelectedIndex.ToString();
                            if (b_mau_btn != "0")
                            {
                                b_file_print = b_file_print + "_" + b_mau_btn;
                            }
                        }

                        //Bưu cục 560
                        if (b_nsd.ma_dvi == "560")
                        {
                            string b_mau_btn = mau_in.SelectedIndex.ToString();
                            if (b_mau_btn != "0")
                            {
                                b_file_print = b_file_print + "_" + b_mau_btn;
                            }
                        }
                        // For unit 631, any non-zero index replaces the whole name with
                        // "phieu_thu_631_1", dropping any name from PBP_KIEU_BC.
                        if (b_nsd.ma_dvi == "631")
                        {
                            string b_mau_btn = mau_in.SelectedIndex.ToString();
                            if (b_mau_btn == "2")
                            {
                                dt_chuoi.Rows[0]["so_hieu"] = dt_chuoi.Rows[0]["phong"].ToString();
                                dt_chuoi.Rows[0]["barcode"] = "*" + dt_chuoi.Rows[0]["phong"].ToString() + "*";
                            }
                            if (b_mau_btn != "0")
                            {
                                b_file_print = "phieu_thu_631_1";
                            }
                        }
                        //Bưu cục Nam định 1
                        if (b_nsd.ma_dvi == "250" || b_nsd.ma_dvi == "251" || b_nsd.ma_dvi == "252" || b_nsd.ma_dvi == "253" || b_nsd.ma_dvi == "254" || b_nsd.ma_dvi == "255")
                        {
                            // Units 250 to 255 always use this fixed name, whatever was chosen
                            // above.
                            b_file_print = "phieu_thu_250_1";
                        }
                        //Bưu cục Tp Nam Định
                        if (b_nsd.ma_dvi == "181")
                        {
                            // Compares the visible text of mau_in, case-sensitively, rather than
                            // its index.
                            if (mau_in.Text.ToString() == "Norrodor")
                            {
                                b_file_print = "phieu_thu_181_2";
                            }
                        }
                        // nhap vao bien printname
                        if (b_kieu == "xem")
                        {
                            // Only the exact lowercase "xem" opens a BC_KT preview window. Any
                            // other b_kieu prints to b_binh, with b_hoi as the third argument.
                            BC_KT cls_kt = new BC_KT(b_nay, b_file_print + ".rpt", "");
                            cls_kt.Show();
                        }
                        else
                        {
                            #region
                            // For unit 210 the data set holds only TSO, so Tables[0] below is that
                            // table.
                            if (b_nsd.ma_dvi == "210")   //Bưu cục Thái Bình
                            {
                                //add so kien vao file
                                try
                                {
                                    // Also uses the active row's so_id. The CPN_SK_XEM row count
                                    // is stored in so_kien; for example, 3 rows gives "3".
                                    string b_p210 = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                    object[] p_so_kien = { b_p210 };
                                    DataTable b_tt_kien = dbsql.Fdt_LKE(p_so_kien, "CPN_SK_XEM");
                                    if (b_tt_kien.Rows.Count > 0)
                                    {
                                        b_nay.Tables[0].Columns.Add("so_kien");
                                        b_nay.Tables[0].Rows[0]["so_kien"] = b_tt_kien.Rows.Count;
                                        BC_KT_printname dd = new BC_KT_printname(b_nay, b_file_print + ".rpt", b_hoi, b_binh);
                                    }
                                    else
                                    {
                                        // The comparison is case-sensitive: only this exact
                                        // spelling gets an empty so_kien column before printing.
                                        if (b_file_print == "PHIEU_THU_210_1")
                                        {
                                            b_nay.Tables[0].Columns.Add("so_kien");
                                            b_nay.Tables[0].Rows[0]["so_kien"] = "";
                                        }
                                        BC_KT_printname dd = new BC_KT_printname(b_nay, b_file_print + ".rpt", b_hoi, b_binh);
                                    }
                                }
                                catch { }
                            }
                            else
                            {
                                BC_KT_printname dd = new BC_KT_printname(b_nay, b_file_print + ".rpt", b_hoi, b_binh);
                            }
                            #endregion

                        }
                        #endregion
                    }
                    catch (Exception)
                    {
                    }
                }
                #endregion
            }
            else
            {
                //in hai bill tren mot trang
                for (int i = 0; i < b_tt.Rows.Count; i++)
                {
                    // Each pass uses two rows of b_tt, because i is incremented inside the block
                    // as well as by the loop. With 3 rows, the first pass merges rows 0 and 1. The
                    // second pass starts at row 2, the last one, and merges it with a second copy
                    // of itself.
                    try
                    {
                        string b_so_id = b_tt.Rows[i]["so_id"].ToString();
                        object[] p_ = { b_so_id };
                        dt_chuoi = dbsql.Fdt_LKE(p_, "CPN_PHIEU_THU");
                        if (i + 1 < b_tt.Rows.Count)
                        {
                            string b_so_id_2 = b_tt.Rows[i + 1]["so_id"].ToString();
                            object[] p_2 = { b_so_id_2 };
                            dt_mchuoi = dbsql.Fdt_LKE(p_2, "CPN_PHIEU_THU");
                            // Every column of the second table gets "_1" appended, e.g. so_hieu
                            // becomes so_hieu_1, so the two bills' fields don't clash once
                            // P_THEM_COL joins them into dt_chuoi. The loop counts dt_chuoi's
                            // columns, so both results need the same column count.
                            for (int j = 0; j < dt_chuoi.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt_mchuoi, dt_mchuoi.Columns[j].ColumnName.ToString(), dt_mchuoi.Columns[j].ColumnName.ToString() + "_1");
                            }
                            i++;
                            bang.P_THEM_COL(ref dt_chuoi, dt_mchuoi, 0);
                        }
                        else
                        {
                            // Same as above but with row i itself, so a lone last bill fills both
                            // halves of the page.
                            string b_so_id_2 = b_tt.Rows[i]["so_id"].ToString();
                            object[] p_2 = { b_so_id_2 };
                            dt_mchuoi = dbsql.Fdt_LKE(p_2, "CPN_PHIEU_THU");
                            for (int j = 0; j < dt_chuoi.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt_mchuoi, dt_mchuoi.Columns[j].ColumnName.ToString(), dt_mchuoi.Columns[j].ColumnName.ToString() + "_1");
                            }
                            i++;
                            bang.P_THEM_COL(ref dt_chuoi, dt_mchuoi, 0);
                        }
                        string b_ma_vach = "";
                        string b_sh = "";
                        // Both barcode columns are recomputed from the upper-cased numbers through
                        // GetCode128B, overwriting whatever CPN_PHIEU_THU returned.
                        for (int k = 0; k < dt_chuoi.Rows.Count; k++)
                        {
                            b_sh = dt_chuoi.Rows[k]["so_hieu"].ToString().ToUpper();
                            b_ma_vach = GetCode128B(b_sh);
                            dt_chuoi.Rows[k]["barcode"] = b_ma_vach;
                            b_sh = dt_chuoi.Rows[k]["so_hieu_1"].ToString().ToUpper();
                            b_ma_vach = GetCode128B(b_sh);
                            dt_chuoi.Rows[k]["barcode_1"] = b_ma_vach;
                        }
                        dt_chuoi.TableName = "TSO";
                        DataSet b_nay = new DataSet();
                        b_nay.Tables.Add(dt_chuoi.Copy());
                        // These unit-specific defaults are replaced whenever the PHIEU_THU_2
                        // lookup below returns a row.
                        string b_file_print = "phieu_thu_490";
                        if (b_nsd.ma_dvi == "490")
                        {
                            b_file_print = "phieu_thu_490";
                        }
                        else if (b_nsd.ma_dvi == "740")
                        {
                            b_file_print = "phieu_thu_740";
                        }
                        else if (b_nsd.ma_dvi == "741")
                        {
                            b_file_print = "phieu_thu_741";
                        }
                        try
                        {
                            DataTable b_baocao = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            b_file_print = b_baocao.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }
                        // The suffix is added only while mau_in is visible. For example, index 1
                        // with "phieu_thu_740" gives "phieu_thu_740_1".
                        if (mau_in.Visible)
                        {
                            string b_mau_btn = mau_in.SelectedIndex.ToString();
                            if (b_mau_btn != "0")
                            {
                                b_file_print = b_file_print + "_" + b_mau_btn;
                            }
                        }
                        // For unit 500, the text "In Cuoc" overrides every earlier name with
                        // "phieu_thu_500_3".
                        if (b_nsd.ma_dvi == "500")
                        {
                            if (mau_in.Text.ToString() == "In Cuoc")
                            {
                                b_file_print = "phieu_thu_500_3";
                            }
                        }
                        // Previews or prints the same way as the single-bill path, with the same
                        // printer name and b_hoi.
                        if (b_kieu == "xem")
                        {
                            BC_KT cls_kt = new BC_KT(b_nay, b_file_print + ".rpt", "");
                            cls_kt.Show();
                        }
                        else
                        {
                            BC_KT_printname dd = new BC_KT_printname(b_nay, b_file_print + ".rpt", b_hoi, b_binh);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
    }
}
