/*
 * Adds printing and grid-layout behaviour to the giao_dich_elrotix form. Three print routines take
 * the rows chosen in gr_lke and load receipt data for each through dbsql.Fdt_LKE. They wrap that
 * data as a table named TSO in a DataSet and pass it to a report form, taking the .rpt name from a
 * PBP_KIEU_BC lookup that the unit code (ma_dvi) can override. Grid initialization shows or hides
 * columns from a stored configuration, gives the freed width to other columns, and slides the
 * numbered column checkboxes with P_OFFSET and P_OFFSET_LUI. Other handlers set those checkboxes
 * and whether the cod column can be edited, based on form state and the user's unit.
 */
using System.Windows.Forms;
using Cthuvien;
using System;
using System.Collections.Generic;
using System.Data;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_elrotix : fnhap
    {
        /// <summary>
        /// Prints or previews one receipt for every row ticked in gr_lke. b_kieu "xem" opens a
        /// preview window per row and "X" renders each row to a PDF under C:\PDF. Any other value,
        /// such as the "" sent by btn_in_nhieu_Click, sends each row to the printer chosen in the
        /// dialog. Each row has its own try block, so a row whose lookup returns nothing (Rows[0]
        /// then throws) is skipped and the next row is still handled.
        /// </summary>
        private void bill_a5_ttiep(string b_kieu)
        {
            se.se_nsd r_se_nsd = se.Fse_KTRA();
            DataTable r_dt = new DataTable();
            DataTable r_dt_lke = new DataTable();
            List<string> pdfs = new List<string>();
            string b_in = "";
            // c_qd, c_in_all and c_gop_5 are "C"/"K" switches. Only c_qd changes in this method,
            // and only when b_kieu is "X".
            string c_qd = "K";
            string c_in_all = "K";
            string c_gop_5 = "K";
            // PDF mode skips the print dialog, so b_in stays "" unless the dialog is shown and
            // confirmed with OK. Cancelling leaves b_in empty, and that value still reaches
            // BC_KT_printname.
            if (b_kieu == "X")
            {
                c_qd = "C";
            }
            else
            {
                c_qd = "K";
                printDialog1.Document = printDocument1;
                DialogResult result = printDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    b_in = printDocument1.PrinterSettings.PrinterName;
                }
            }
            // Builds a table with gr_lke's column layout, then fills it with the ticked rows; the
            // loop below reads so_hieu and so_id from it.
            r_dt = grid2.Fdt_CTRUC_BANG(gr_lke); grid2.P_THEM_CHON(ref r_dt, gr_lke);
            string b_so_in = ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)so_in).Value.ToString();
            // No return follows the message, so with nothing selected the loop simply runs zero
            // times.
            if (r_dt.Rows.Count == 0) { MessageBox.Show("Chưa chọn bưu phẩm!"); }
            for (int i = 0; i < r_dt.Rows.Count; i++)
            {
                try
                {
                    string ma = r_dt.Rows[i]["so_hieu"].ToString();
                    string b_so_id = r_dt.Rows[i]["so_id"].ToString();
                    object[] p1 = new object[] { b_so_id };
                    string b_bp_sql = "CPN_PHIEU_THU";
                    string b_file_bc = "phieu_thu";
                    // The mau_in combo index turns into a file-name suffix further down; index 0
                    // keeps the base report name.
                    string bc_in = ((Infragistics.Win.UltraWinEditors.UltraComboEditor)mau_in).SelectedIndex.ToString();
                    r_dt_lke = dbsql.Fdt_LKE(p1, b_bp_sql);
                    r_dt_lke.TableName = "TSO";
                    string ten_bc = "";
                    // The barcode text is built from the item's so_hieu and written into the first
                    // row's barcode column, so the report prints that string.
                    ten_bc = GetCode128B(ma);
                    r_dt_lke.Rows[0]["barcode"] = ten_bc;
                    DataSet r_ds_in = new DataSet();
                    r_ds_in.Tables.Add(r_dt_lke.Copy());
                    // The report name comes from the PHIEU_THU entry of PBP_KIEU_BC when that
                    // lookup succeeds. If the lookup fails or returns no rows, the default
                    // "phieu_thu" stays.
                    try
                    {
                        DataTable r_dt_bc = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                        b_file_bc = r_dt_bc.Rows[0]["ten_bc"].ToString();
                    }
                    catch
                    {

                    }
                    // Worked example: a lookup result "phieu_thu" with mau_in index 2 gives
                    // "phieu_thu_2.rpt".
                    if (bc_in != "0")
                    {
                        b_file_bc = b_file_bc + "_" + bc_in;
                    }
                    if (b_kieu == "xem")
                    {
                        BC_KT f1 = new BC_KT(r_ds_in, b_file_bc + ".rpt", "");
                        f1.Show();
                    }
                    else
                    {
                        if (c_qd == "C" && b_kieu == "X")
                        {
                            // The path is recorded in pdfs using the same name pattern (report
                            // name, "_", so_hieu) that BC_KT_PDF receives as its last two
                            // arguments.
                            pdfs.Add(@"C:\PDF\" + b_file_bc + "_" + ma + ".pdf");
                            BC_KT_PDF f1 = new BC_KT_PDF(r_ds_in, b_file_bc + ".rpt", "1000", b_in, ma);
                        }
                        else
                        {
                            // The so_in editor's value and the chosen printer name go to the
                            // report form here.
                            BC_KT_printname f1 = new BC_KT_printname(r_ds_in, b_file_bc + ".rpt", b_so_in, b_in);

                        }
                    }
                }
                catch (Exception)
                {

                }
            }
            // In PDF mode the PDFs collected in pdfs are what the merge calls receive, and the
            // file C:\PDF\bill_ghep.pdf is then opened with Process.Start.
            if (c_qd == "C" && b_kieu == "X")
            {
                if (c_gop_5 == "C")
                {
                    if (r_se_nsd.ma_dvi == "330") lenh.ghep_PDF(pdfs, @"C:\PDF\bill_ghep.pdf", "A4", "giong");
                    else lenh.ghep_PDF(pdfs, @"C:\PDF\bill_ghep.pdf", "A4", "khac");
                }
                if (c_in_all == "C")
                {
                    lenh.ghep_PDF(pdfs, @"C:\PDF\bill_ghep.pdf", "A5", "khac");
                }
                if (b_kieu == "X")
                {
                    System.Diagnostics.Process.Start(@"C:\PDF\bill_ghep.pdf");
                }
                else
                {
                    lenh.PrintPDF(@"C:\PDF\bill_ghep.pdf", b_in);
                }
            }
        }
        /// <summary>
        /// Builds a barcode string following the Code 128 B checksum rule. The input is kept as is,
        /// its check character is added, and character 204 is placed before it and character 206
        /// after it. Worked example for "A1": 'A' gives (65-32)*1=33 and '1' gives (49-32)*2=34.
        /// The sum is 104+33+34=171, then 171%103=68, and 68&lt;95 so 68+32=100. The result is char
        /// 204 + "A1" + 'd' + char 206.
        /// </summary>
        public string GetCode128B(string inputData)
        {
            string kqua = "";
            //ma vach bat dau la 104
            int mv_bdau = 104;
            // Positions are 1-based: the first character's value is multiplied by 1, the second by
            // 2, and so on.
            int viTri = 1;
            for (int i = 0; i < inputData.Length; i++)
            {
                //104 + SUM(của giá trị ASCII) * Vị trí, trong đó 32 là bắt đầu ASCII của B
                if (inputData[i] < 32)
                    mv_bdau += (inputData[i] + 64) * viTri;
                else
                {
                    // Characters from 32 upward map to value (code - 32). The branch above maps
                    // control characters below 32 to (code + 64).
                    mv_bdau += (inputData[i] - 32) * viTri;
                }
                viTri++;
            }
            //tính check
            mv_bdau %= 103;

            //tính lại bảng ascii nhất
            if (mv_bdau < 95)
                mv_bdau += 32;
            else mv_bdau += 100;

            // The checksum value after the mapping above lands in the range 32..126 or 195..202,
            // so it becomes a single char.
            kqua = Convert.ToChar(204).ToString() + inputData.ToString() + Convert.ToChar(mv_bdau).ToString() + Convert.ToChar(206).ToString();
            return kqua;
        }

        /// <summary>
        /// Prints receipts two to a report. For each pair of ticked rows, the second receipt's
        /// columns are renamed with a "_1" suffix and joined onto the first receipt's table, so one
        /// TSO row holds both. With an odd count the last row is paired with itself. Worked example
        /// with 3 rows: i=0 joins rows 0 and 1, the inner i++ and the loop's i++ move to i=2, and
        /// i=2 joins row 2 with itself, giving two reports.
        /// </summary>
        private void bill_ghep(string b_kieu)
        {
            se.se_nsd r_se_nsd = se.Fse_KTRA();
            DataTable r_dt = new DataTable();
            DataTable r_dt1 = new DataTable();


            string b_in = "";
            printDialog1.Document = printDocument1;
            DialogResult result = printDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                b_in = printDocument1.PrinterSettings.PrinterName;
            }



            // The table gets gr_lke's column layout and is then filled with the ticked rows.
            DataTable r_dt_chon = grid2.Fdt_CTRUC_BANG(gr_lke); grid2.P_THEM_CHON(ref r_dt_chon, gr_lke);
            string bc_in = ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)so_in).Value.ToString();
            // Unlike bill_a5_ttiep, an empty selection returns right after the message.
            if (r_dt_chon.Rows.Count == 0) { MessageBox.Show("Chưa chọn bưu phẩm!"); return; }
            for (int i = 0; i < r_dt_chon.Rows.Count; i++)
            {
                try
                {
                    string b_so_id = r_dt_chon.Rows[i]["so_id"].ToString();
                    object[] p1 = new object[] { b_so_id };
                    r_dt = dbsql.Fdt_LKE(p1, "CPN_PHIEU_THU");
                    if (i + 1 < r_dt_chon.Rows.Count)
                    {
                        string b_so_id_sau = r_dt_chon.Rows[i + 1]["so_id"].ToString();
                        object[] p2 = new object[] { b_so_id_sau };
                        r_dt1 = dbsql.Fdt_LKE(p2, "CPN_PHIEU_THU");
                        // The rename loop runs to r_dt's column count but renames r_dt1's columns,
                        // so it relies on both CPN_PHIEU_THU results having the same columns.
                        for (int j = 0; j < r_dt.Columns.Count; j++)
                        {
                            bang.P_DOI_TENCOL(ref r_dt1, r_dt1.Columns[j].ColumnName.ToString(), r_dt1.Columns[j].ColumnName.ToString() + "_1");
                        }
                        // Steps past the partner row here so that the loop's own i++ moves to the
                        // next unpaired row.
                        i++;
                        bang.P_THEM_COL(ref r_dt, r_dt1, 0);
                    }
                    else
                    {
                        // Last row of an odd count: the same so_id is loaded again and used as
                        // both halves.
                        string b_so_id_sau = r_dt_chon.Rows[i]["so_id"].ToString();
                        object[] p2 = new object[] { b_so_id_sau };
                        r_dt1 = dbsql.Fdt_LKE(p2, "CPN_PHIEU_THU");
                        for (int j = 0; j < r_dt.Columns.Count; j++)
                        {
                            bang.P_DOI_TENCOL(ref r_dt1, r_dt1.Columns[j].ColumnName.ToString(), r_dt1.Columns[j].ColumnName.ToString() + "_1");
                        }
                        i++;
                        bang.P_THEM_COL(ref r_dt, r_dt1, 0);
                    }
                    r_dt.TableName = "TSO";
                    DataSet r_ds_in = new DataSet();
                    r_ds_in.Tables.Add(r_dt.Copy());
                    // Sets the unit default first, then the PHIEU_THU_2 lookup below replaces it
                    // whenever that lookup returns a row.
                    string ten_bc = "phieu_thu_490";
                    if (r_se_nsd.ma_dvi == "490") ten_bc = "phieu_thu_490";
                    else if (r_se_nsd.ma_dvi == "740") ten_bc = "phieu_thu_740";
                    else if (r_se_nsd.ma_dvi == "741" || r_se_nsd.ma_dvi == "743") ten_bc = "phieu_thu_741";
                    try
                    {
                        DataTable r_dt_bc = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                        ten_bc = r_dt_bc.Rows[0]["ten_bc"].ToString();
                    }
                    catch
                    {

                    }
                    if (b_kieu == "xem")
                    {
                        BC_KT f1 = new BC_KT(r_ds_in, ten_bc + ".rpt", "");
                        f1.Show();
                    }
                    else
                    {
                        // The "1" argument selects printing instead of the "" used for preview;
                        // how BC_KT treats it is decided inside that form.
                        BC_KT f1 = new BC_KT(r_ds_in, ten_bc + ".rpt", "1");
                    }



                }
                catch (Exception)
                {

                }
            }

        }
        /// <summary>
        /// Prints or previews the receipt for the single active gr_lke row that Fi_TIM_ROW finds (a
        /// negative result means none). Units 300 and 990 read from CPN_PHIEU_THU_300. Units 682
        /// and 850 have tien_chu rewritten through Fs_SO_CHU with "VND" and "đồng". The report name
        /// starts from the PBP_KIEU_BC lookup and is then replaced for the 250–255, 300 and 990
        /// unit codes.
        /// </summary>
        private void bill_a5(string b_kieu)
        {
            DataTable r_dt = new DataTable();
            DataSet r_ds_in = new DataSet();

            se.se_nsd r_se_nsd = se.Fse_KTRA();
            int row = grid2.Fi_TIM_ROW(gr_lke);

            if (row < 0) { MessageBox.Show("Chưa chọn bưu phẩm!"); return; }
            string b_so_id = gr_lke.Rows[row].Cells["so_id"].Value.ToString();
            object[] p1 = new object[] { b_so_id };
            string b_bp_sql = "CPN_PHIEU_THU";
            if (r_se_nsd.ma_dvi == "300" || r_se_nsd.ma_dvi == "990") b_bp_sql = "CPN_PHIEU_THU_300";
            r_dt = dbsql.Fdt_LKE(p1, b_bp_sql);
            if (r_se_nsd.ma_dvi == "682" || r_se_nsd.ma_dvi == "850")
            {
                // Rows[0] is read without a count check, so an empty result throws here and no
                // report opens.
                r_dt.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", r_dt.Rows[0]["tien_chu"].ToString(), "đồng");
            }
            r_dt.TableName = "TSO";
            r_ds_in.Tables.Add(r_dt.Copy());
            string bc_ma = "ABC123456";
            bc_ma = chuyen.EncodeToCode128(bc_ma, 'C');


            string ten_bc = "phieu_thu";
            try
            {
                DataTable r_dt_bc = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");

                ten_bc = r_dt_bc.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }
            // Unit-code overrides run after the lookup, so for these units they take priority over
            // the configured report name.
            if (r_se_nsd.ma_dvi == "250" || r_se_nsd.ma_dvi == "251" || r_se_nsd.ma_dvi == "252" || r_se_nsd.ma_dvi == "253" || r_se_nsd.ma_dvi == "254" || r_se_nsd.ma_dvi == "255") ten_bc = "phieu_thu_250_1";
            if (r_se_nsd.ma_dvi == "300") ten_bc = "phieu_thu_300_2";
            if (r_se_nsd.ma_dvi == "990")
            {
                // Unit 990 picks its report from the mau_in index: 0 gives phieu_thu_990, 1 gives
                // phieu_thu_990_1, and any other index, including -1 when nothing is selected,
                // gives phieu_thu_990_2.
                if (((Infragistics.Win.UltraWinEditors.UltraComboEditor)mau_in).SelectedIndex == 0) ten_bc = "phieu_thu_990";
                else if (((Infragistics.Win.UltraWinEditors.UltraComboEditor)mau_in).SelectedIndex == 1) ten_bc = "phieu_thu_990_1";
                else ten_bc = "phieu_thu_990_2";
            }
            if (b_kieu == "xem")
            {
                BC_KT f1 = new BC_KT(r_ds_in, ten_bc + ".rpt", "");
                f1.Show();
            }
            else
            {
                // Print mode here passes "3" to BC_KT, where bill_ghep passes "1".
                BC_KT f1 = new BC_KT(r_ds_in, ten_bc + ".rpt", "3");
            }
        }

        /// <summary>
        /// Applies the CPN_CAU_HINH_GRID settings for ("giao_dich", "gr_lke"). A column whose key
        /// matches ma_cot is shown with caption ten_cot when the an field is "false", and hidden
        /// otherwise. When a column is hidden, its width goes to other columns and the column's
        /// checkbox, found by the same name, is hidden too. One try block covers the whole loop, so
        /// the first exception silently stops every column after it.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            se.se_nsd r_se_nsd = se.Fse_KTRA();
            e.Layout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.All;
            object[] p1 = new object[] { "giao_dich", "gr_lke" };
            DataTable dt1 = dbsql.Fdt_LKE(p1, "CPN_CAU_HINH_GRID");
            try
            {
                foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn col in e.Layout.Bands[0].Columns.All)
                {
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        if (col.Key == dt1.Rows[i]["ma_cot"].ToString())
                        {
                            if (dt1.Rows[i]["an"].ToString() == "false")
                            {
                                col.Hidden = false;
                                col.Header.Caption = dt1.Rows[i]["ten_cot"].ToString();
                                if (col.Key == "ten_kh")
                                {
                                    // Showing ten_kh resets dchi, ghi_chu and ten_kh to fixed
                                    // widths of 50, 50 and 40.
                                    col.Band.Columns["dchi"].Width = 50;
                                    col.Band.Columns["ghi_chu"].Width = 50;
                                    col.Band.Columns["ten_kh"].Width = 40;
                                }
                            }
                            else
                            {
                                col.Hidden = true;
                                // The checkbox for a grid column is looked up by the column's key
                                // among all nested controls.
                                Control[] control_chon = this.Controls.Find(col.Key, true);
                                if (col.Key == "phong")
                                {
                                    // A hidden phong column's width is split in half between dchi
                                    // and ten_kh, and control_chon[0] is used without a length
                                    // check.
                                    gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += col.Width / 2;
                                    gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width += col.Width / 2;
                                    control_chon[0].Visible = false;
                                }
                                else if(col.Key == "dchi")
                                {
                                    // Only unit 190 gets the freed dchi width back, and it goes to
                                    // ten columns. Each gets 2*width/10 with integer division, for
                                    // example 20 each when the width is 100.
                                    if (r_se_nsd.ma_dvi == "190")
                                    {
                                        gr_lke.DisplayLayout.Bands[0].Columns["huyen"].Width += 2 * col.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].Width += 2 * col.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Width += 2 * col.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["tinh"].Width += 2 * col.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].Width += 2 * col.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Width += 2 * col.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Width += 2 * col.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Width += 2 * col.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width += 2 * col.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["so_hieu"].Width += 2 * col.Width / 10;
                                    }
                                }
                                else
                                {
                                    // The checkbox's Text holds its position number. Checkboxes
                                    // with a higher number move left by the hidden column's width,
                                    // and text that does not parse leaves them in place.
                                    if (control_chon != null && control_chon.Length != 0)
                                    {
                                        control_chon[0].Visible = false;
                                        try
                                        {
                                            int chon = int.Parse(control_chon[0].Text);
                                            P_OFFSET_LUI(col.Width, chon);
                                        }
                                        catch
                                        {

                                        }
                                    }
                                    else
                                    {
                                        // A column with no matching checkbox uses position 10 as
                                        // the threshold, except ng_phat, which moves no
                                        // checkboxes.
                                        if(col.Key != "ng_phat")
                                        {
                                            P_OFFSET_LUI(col.Width, 10);
                                        }
                                    }
                                    // Only this last branch spreads the width with P_PBO; phong
                                    // and dchi use the fixed splits above.
                                    P_PBO(col.Width);


                                }

                            }
                        }
                    }


                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Hands a hidden column's width b_dai to fixed grid columns. Each P_OFFSET call moves the
        /// checkboxes numbered after that column right by the same amount. cong is b_dai/9 rounded,
        /// and whatever remains after seven cong shares goes to ghi_chu. Worked example with
        /// b_dai=90: cong=10. ma_kh, phong or dchi, kluong, vung_sau and kluong_qd each gain 10,
        /// dchi gains 30 more, and ghi_chu gains 90-70=20.
        /// </summary>
        private void P_PBO(double b_dai)
        {
            // Math.Round uses banker's rounding. For b_dai=50, 50/9≈5.56 gives cong=6, and bu on
            // the later line becomes 50-42=8.
            int cong = int.Parse(Math.Round(b_dai / 9, 0).ToString());
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width += cong;
            P_OFFSET(cong, 2);
            // Whether the phong checkbox is visible decides if the share goes to phong or to dchi;
            // both cases shift checkboxes after position 3.
            if (phong.Visible)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width += cong;
                P_OFFSET(cong, 3);

            }
            else
            {
                gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += cong;
                P_OFFSET(cong, 3);
            }
            gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += cong*3;
            P_OFFSET(cong*2, 5);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width += cong;
            P_OFFSET(cong, 7);
            gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width += cong;
            P_OFFSET(cong, 8);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width += cong;
            P_OFFSET(cong, 14);
            // int.Parse of b_dai's text only succeeds for whole numbers; callers pass a column's
            // integer Width.
            int bu = int.Parse(b_dai.ToString()) - cong * 7;
            gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width += bu;
            P_OFFSET(bu, 12);
        }
        /// <summary>
        /// Moves right by b_dai every UltraCheckEditor placed directly on the form whose Text
        /// parses to a number greater than b_vtri. Checkboxes inside nested containers are not
        /// visited, and non-numeric texts are skipped by the catch.
        /// </summary>
        private void P_OFFSET(int b_dai, int b_vtri)
        {
            foreach (Control con in this.Controls)
            {
                if (con is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                {
                    try
                    {
                        int vi_tri = int.Parse(con.Text);
                        if (vi_tri > b_vtri)
                        {
                            con.Left += b_dai;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of P_OFFSET: moves the same checkboxes left by b_dai. The grid layout code uses
        /// it when a column is hidden.
        /// </summary>
        private void P_OFFSET_LUI(int b_dai, int b_vtri)
        {
            foreach (Control con in this.Controls)
            {
                if (con is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                {
                    try
                    {
                        int vi_tri = int.Parse(con.Text);
                        if (vi_tri > b_vtri)
                        {
                            con.Left -= b_dai;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// This handler and pt_tt_CheckedChanged both sync the pt_tt column through chon_cot.
        /// </summary>
        private void ttoan_CheckedChanged(object sender, System.EventArgs e)
        {
            chon_cot(pt_tt, gr_lke);
        }

        private void huyen_CheckedChanged(object sender, System.EventArgs e)
        {
            chon_cot(huyen, gr_lke);
        }

        private void ghi_chu_CheckedChanged(object sender, System.EventArgs e)
        {
            chon_cot(ghi_chu, gr_lke);
        }

        private void pt_tt_CheckedChanged(object sender, System.EventArgs e)
        {
            chon_cot(pt_tt, gr_lke);
        }

        /// <summary>
        /// Whenever a cell is about to activate, this sets whether the whole cod column can be
        /// edited, based on the active row. It acts only when that row has a non-empty so_id and
        /// only for units 740, 300 and 990. With the permission answer "C" the column is editable.
        /// Otherwise it is disabled once cod holds a value other than "0" or blank.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {
            se.se_nsd r_se_nsd = se.Fse_KTRA();
            if (gr_lke.ActiveRow.Cells["so_id"].Value.ToString() != "")
            {
                if (r_se_nsd.ma_dvi == "740")
                {
                    // Unit 740 asks permission with flag "Q", and units 300/990 use "H".
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q")=="C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    }
                    else
                    {
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" && gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                        else
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    }
                }
                if (r_se_nsd.ma_dvi == "300" || r_se_nsd.ma_dvi == "990")
                {
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "H") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    }
                    else
                    {
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" && gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                        else
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the normal print mode of bill_a5_ttiep: print dialog, then one job per ticked row.
        /// </summary>
        private void btn_in_nhieu_Click(object sender, System.EventArgs e)
        {
            bill_a5_ttiep("");
        }

        private void trang_thai_TextChanged(object sender, System.EventArgs e)
        {
            CT_TREO();
        }
        /// <summary>
        /// Status "Treo" unticks the field checkboxes and disables the vat column. Any other status
        /// ticks them again only while b_so_id_sdbs is "0". In both cases the chon_cot calls at the
        /// end bring the grid columns in line with the checkboxes.
        /// </summary>
        private void CT_TREO()
        {
            if (trang_thai.Text == "Treo")
            {
                bill_dtac.Checked = false;
                loai_bp.Checked = false;
                ma_kh.Checked = false;
                phong.Checked = false;
                dchi.Checked = false;
                huyen.Checked = false;
                vung_sau.Checked = false;
                ghi_chu.Checked = false;
                pt_tt.Checked = false;
                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false;
                cod.Checked = false;
                so_kien.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                
            }
            else
            {
                // In the non-Treo branch cuoc_bs, dthu and ma_nt are enabled, not ticked, and
                // so_kien is set unticked.
                if (b_so_id_sdbs == "0")
                {
                    bill_dtac.Checked = true;
                    loai_bp.Checked = true;
                    ma_kh.Checked = true;
                    phong.Checked = true;
                    dchi.Checked = true;
                    huyen.Checked = true;
                    vung_sau.Checked = true;
                    ghi_chu.Checked = true;
                    pt_tt.Checked = true;
                    cuoc_bs.Enabled = true;
                    cuoc_chinh.Checked = true;
                    dthu.Enabled = true;
                    so_kien.Checked =false;
                    ma_nt.Enabled = true;
                }
            }
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(so_kien, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);
            chon_cot(cod, gr_lke);
        }
        /// <summary>
        /// Switches the field checkboxes for tn_qt "QT" against any other value. QT also disables
        /// the vat column and sets the currency to USD when ma_nt is enabled. The other branch
        /// enables ma_nt first and then sets it to VND. The closing chon_cot calls sync the grid
        /// columns with the checkboxes.
        /// </summary>
        private void CT_QT()
        {
            if (tn_qt.Text == "QT")
            {
                bill_dtac.Checked = true;
                dchi.Checked = true;
                phong.Checked = false;
                vung_sau.Checked = false;
                huyen.Checked = false;
                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                if (ma_nt.Enabled)
                {
                    ma_nt.Text = "USD";
                }

            }
            else
            {

                bill_dtac.Checked = true;
                loai_bp.Checked = true;
                ma_kh.Checked = true;
                phong.Checked = true;
                dchi.Checked = true;
                huyen.Checked = true;
                vung_sau.Checked = true;
                ghi_chu.Checked = true;
                pt_tt.Checked = true;
                cuoc_bs.Enabled = true;
                cuoc_chinh.Checked = true;
                dthu.Enabled = true;
                ma_nt.Enabled = true;
                if (ma_nt.Enabled)
                {
                    ma_nt.Text = "VND";
                }

            }
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(vung_sau, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);
            chon_cot(cod, gr_lke);
        }

        private void chk_bill_td_CheckedChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// When b_so_id_sdbs is not "0", changing ma_bcuoc writes "-1" into cuoc_phat of the grid's
        /// first row, not the active row.
        /// </summary>
        private void ma_bcuoc_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (b_so_id_sdbs != "0")
            {
                gr_lke.Rows[0].Cells["cuoc_phat"].Value = "-1";
            }
        }

        private void btn_ktra_bill_Click(object sender, System.EventArgs e)
        {

        }
        //In bill
        private DataSet P_CTU_CT(string b_so_id_ctu,string b_so_id)
        {
            DataSet r_ds = new DataSet();
            object[] pas = new object[] { b_so_id_ctu, b_so_id
                };
            DataTable r_dt = dbsql.Fdt_LK_DR(pas, "CPN_CTU_CHI_TIET_2_1_melnodex_1");
            r_ds.Tables.Add(r_dt);
            DataTable r_dt1 = dbsql.Fdt_LK_DR(pas, "CPN_CTU_CHI_TIET_1_2");
            r_ds.Tables.Add(r_dt1);
            DataTable r_dt2 = dbsql.Fdt_LK_DR(pas, "CPN_CTU_CHI_TIET_1_3");
            r_ds.Tables.Add(r_dt2);
            return r_ds;
        }
        /// <summary>
        /// Same three-table layout as P_CTU_CT, except that table 0 comes from
        /// CPN_CTU_CHI_TIET_EXCEL_2_1; tables 1 and 2 use the same procedures.
        /// </summary>
        private DataSet P_CTU_CT_EXCEL(string b_so_id_ctu, string b_so_id)
        {
            DataSet r_ds = new DataSet();
            object[] pas = new object[] { b_so_id_ctu, b_so_id
                };
            DataTable r_dt = dbsql.Fdt_LK_DR(pas, "CPN_CTU_CHI_TIET_EXCEL_2_1");
            r_ds.Tables.Add(r_dt);
            DataTable r_dt1 = dbsql.Fdt_LK_DR(pas, "CPN_CTU_CHI_TIET_1_2");
            r_ds.Tables.Add(r_dt1);
            DataTable r_dt2 = dbsql.Fdt_LK_DR(pas, "CPN_CTU_CHI_TIET_1_3");
            r_ds.Tables.Add(r_dt2);
            return r_ds;
        }
    }
}
