using System;






using System.Collections.Generic;
using System.Windows.Forms;
using Cthuvien;
using System.Data;
using System.Linq;

using Excel = Infragistics.Documents.Excel;

using System.Net.Security;

using System.Security.Cryptography.X509Certificates;


namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad : fnhap
    {
        void bill_ghep(string b_kieu)
        {
            se.se_nsd nsd = new se.se_nsd(); nsd = se.Fse_KTRA(); var ds = new DataSet();
            DataTable dt = new DataTable(); DataTable dt_1 = new DataTable(); DataTable dt_s = new DataTable();
            string b_tenPrinter = "";
            printDialog1.Document = printDocument1;
            if (printDialog1.ShowDialog() == DialogResult.OK) b_tenPrinter = printDocument1.PrinterSettings.PrinterName;
            DataTable dt_so_id = grid2.Fdt_CTRUC_BANG(gr_lke); grid2.P_THEM_CHON(ref dt_so_id, gr_lke);
            string b_sophieu = so_in.Value.ToString();

            // An empty selection only shows the message. The loop below then runs zero times.
            if (dt_so_id.Rows.Count == 0) MessageBox.Show("Chưa chọn bưu phẩm!"); int b_tt = 0;
            while (b_tt < dt_so_id.Rows.Count)
            {
                try
                {
                    string b_so_id = dt_so_id.Rows[b_tt]["so_id"].ToString(); object[] plke = { b_so_id };
                    dt = dbsql.Fdt_LKE(plke, "CPN_PHIEU_THU");
                    // Receipts go out two per page. The next selected row's receipt is fetched,
                    // its columns are renamed with a "_1" suffix, and they are appended to the
                    // first table. b_tt is advanced here, and once more at the end of the loop, so
                    // each pair uses up two rows.
                    if (b_tt + 1 < dt_so_id.Rows.Count)
                    {
                        string b_so_id_1 = dt_so_id.Rows[b_tt + 1]["so_id"].ToString(); object[] plke_1 = { b_so_id_1 };
                        dt_1 = dbsql.Fdt_LKE(plke_1, "CPN_PHIEU_THU");
                        // The loop counts columns on dt but renames columns of dt_1. Both come
                        // from the same query, so the column counts match.
                        for (int vv = 0; vv < dt.Columns.Count; vv++) bang.P_DOI_TENCOL(ref dt_1, dt_1.Columns[vv].ColumnName.ToString(), dt_1.Columns[vv].ColumnName.ToString() + "_1");
                        b_tt += 1;
                        bang.P_THEM_COL(ref dt, dt_1, 0);
                    }
                    else
                    {
                        // With an odd count, the last receipt is paired with itself so the report
                        // still finds the "_1" columns.
                        string b_so_id_1 = dt_so_id.Rows[b_tt]["so_id"].ToString(); object[] plke_1 = { b_so_id_1 };
                        dt_1 = dbsql.Fdt_LKE(plke_1, "CPN_PHIEU_THU");
                        for (int vv = 0; vv < dt.Columns.Count; vv++) bang.P_DOI_TENCOL(ref dt_1, dt_1.Columns[vv].ColumnName.ToString(), dt_1.Columns[vv].ColumnName.ToString() + "_1");
                        b_tt += 1;
                        bang.P_THEM_COL(ref dt, dt_1, 0);
                    }

                    dt.TableName = "TSO"; var ds_1 = new DataSet(); ds_1.Tables.Add(dt.Copy());
                    string ba_ri = "phieu_thu_490";
                    if (nsd.ma_dvi == "490") ba_ri = "phieu_thu_490";
                    if (nsd.ma_dvi == "740") ba_ri = "phieu_thu_740";
                    if (nsd.ma_dvi == "741") ba_ri = "phieu_thu_741";
                    try
                    {
                        // A report name set in PBP_KIEU_BC overrides the per-site default. If that
                        // lookup fails or returns no row, the choice made above is kept.
                        DataTable dr1 = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC"); ba_ri = dr1.Rows[0]["ten_bc"].ToString();
                    }
                    catch { }
                    if (b_kieu == "xem") { BC_KT f = new BC_KT(ds_1, ba_ri + ".rpt", ""); f.Show(); }
                    //  Đẩy lệnh in luôn
                    else { BC_KT f = new BC_KT(ds_1, ba_ri + ".rpt", "1"); }
                }
                catch (Exception ex) { }
                b_tt++;
            }
        }

        public string GetCode128B(string inputData)
        {
            // The running sum starts at 104, the value of the start-B code. An empty input
            // therefore gives a check value of 104 % 103 = 1.
            string outputData = ""; int checkSum = 104;
            int checkDigit = 1;
            // Each character's code value is weighted by its 1-based position. Characters below
            // space take the set A offset instead of the set B one.
            for (int i = 0; i < inputData.Length; i++)
            {
                if (inputData[i] >= ' ')
                    checkSum += (inputData[i] - ' ') * (i + 1); //Fill Code B space
                else
                    checkSum += (inputData[i] + '@') * (i + 1); //Fill Code A space
            }

            // The checksum is taken modulo 103. Values below 95 shift up by the space character so
            // they land on printable glyphs, and 95 to 102 shift by 100 into the 195 to 202 range.
            // This mapping has to match the barcode font the report uses.
            checkSum %= 103;
            if (checkSum < 95)
                checkSum += ' ';
            else
                checkSum += 100;
            // Wraps the text in Code 128 set B: char 204 as the start code, the input, one
            // checksum character, then char 206 as the stop code. For "AB", the sum is 104 + 33*1
            // + 34*2 = 205, and 205 % 103 = 102, which is 95 or more, so the check char is 202.
            outputData = Convert.ToChar(204).ToString() + inputData.ToString() + Convert.ToChar(checkSum).ToString() + Convert.ToChar(206).ToString();
            return outputData;
        }

        void bill_a5(string b_kieu)
        {
            var ds = new DataSet(); DataTable dt = new DataTable(); DataTable dr = new DataTable(); DataSet ds_thu_nhap = new DataSet();
            se.se_nsd nsd = new se.se_nsd(); nsd = se.Fse_KTRA();

            int in_gr = grid2.Fi_TIM_ROW(gr_lke);
            // When no row is selected, only the message is shown and nothing prints.
            if (in_gr < 0) MessageBox.Show("Chưa chọn bưu phẩm!");
            else
            {
                Express.snappy.norrodor vt_snappy = new Express.snappy.norrodor();
                string qr_code = ""; string P_bill = "";
                string so_id = gr_lke.Rows[in_gr].Cells["so_id"].Value.ToString();
                object[] plke = { so_id };
                // Site 300 reads its receipt fields through its own query.
                string b_scot = "CPN_PHIEU_THU"; if (nsd.ma_dvi == "300") b_scot = "CPN_PHIEU_THU_300";
                dt = dbsql.Fdt_LKE(plke, b_scot);
                string b_tenbc = "phieu_thu";
                try
                {
                    DataTable dr1 = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC"); b_tenbc = dr1.Rows[0]["ten_bc"].ToString();
                    // The "kieu" column is optional. If it is missing, P_bill stays empty and no
                    // QR code is added.
                    try { P_bill = dr1.Rows[0]["kieu"].ToString(); } catch { P_bill = ""; }
                }
                catch { }
                // Site 682 rewrites tien_chu as the amount spelled out in words.
                if (nsd.ma_dvi == "682") dt.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt.Rows[0]["tien_chu"].ToString(), "đồng");

                string b_sophieu = dt.Rows[0]["so_hieu"].ToString(); int n_mau_in = 0; string cod_qd = "0";
                // If mau_in cannot be parsed, template 0 is used. A template row without code_128
                // leaves cod_qd at "0".
                try { n_mau_in = int.Parse(mau_in.Value.ToString()); } catch { }
                try { cod_qd = b_dt_in_bill.Rows[n_mau_in]["code_128"].ToString(); } catch { }
                // A failed QR lookup stores an empty string, so the report still gets the column.
                if (P_bill == "qrcode") { dt.Columns.Add("qr_code"); try { qr_code = vt_snappy.qrcode_cpn(nsd.ma_dvi, b_sophieu); } catch { qr_code = ""; } dt.Rows[0]["qr_code"] = qr_code; }
                // These sites, or any template flagged code_128 = "1", get a Code 128 barcode
                // built from the receipt number.
                if (nsd.ma_dvi == "948" || nsd.ma_dvi == "804" || nsd.ma_dvi == "805" || cod_qd == "1")
                {
                    string barcode = "";
                    barcode = GetCode128B(b_sophieu); dt.Rows[0]["barcode"] = barcode;
                }
                dt.TableName = "TSO"; ds_thu_nhap.Tables.Add(dt.Copy());
                string mau_in_bk = mau_in.SelectedIndex.ToString(); if (mau_in_bk == "") mau_in_bk = "0";
                // Template index 0 keeps the base report name. Index n > 0 picks "<name>_n.rpt".
                if (int.Parse(mau_in_bk) > 0) b_tenbc = b_tenbc + "_" + mau_in_bk;//  In mẫu bill khác
                // These fixed site reports override the template choice, so they must stay after
                // the suffix step.
                if (nsd.ma_dvi == "250" || nsd.ma_dvi == "251" || nsd.ma_dvi == "252" || nsd.ma_dvi == "253" || nsd.ma_dvi == "254" || nsd.ma_dvi == "255") b_tenbc = "phieu_thu_250_1";
                if (nsd.ma_dvi == "300") b_tenbc = "phieu_thu_300_2";

                if (b_kieu == "xem") { BC_KT f = new BC_KT(ds_thu_nhap, b_tenbc + ".rpt", ""); f.Show(); }
                else { BC_KT f = new BC_KT(ds_thu_nhap, b_tenbc + ".rpt", "3"); }
            }
        }

        //Đồng bộ chỉ tiêu TK
        public void P_CHTIEU(string b_kieu_cty)
        {
            if (b_kieu_cty == "530" || b_kieu_cty == "533" || b_kieu_cty == "531")
            {
                try
                {
                    // The three arrays line up by index. Entry i gives one indicator row with code
                    // ma_khoan_muc[i], accounts ma_tk[i] and ma_tk_nh[i], and sort order i + 1.
                    string[] ma_khoan_muc = new string[10];
                    string[] ma_tk = new string[10];
                    string[] ma_tk_nh = new string[10];
                    ma_khoan_muc[0] = "NoNK";
                    ma_khoan_muc[1] = "TDuaNK";
                    ma_khoan_muc[2] = "PVKG";
                    ma_khoan_muc[3] = "VVKB";
                    ma_khoan_muc[4] = "QDG";
                    ma_khoan_muc[5] = "LĐPH";
                    ma_khoan_muc[6] = "HH";
                    ma_khoan_muc[7] = "TN";
                    ma_khoan_muc[8] = "LPTTD";
                    ma_khoan_muc[9] = "LPTTN";

                    ma_tk[0] = "BPC01";
                    ma_tk[1] = "BPC02";
                    ma_tk[2] = "BPC03";
                    ma_tk[3] = "BPC04";
                    ma_tk[4] = "BPC05";
                    ma_tk[5] = "BPC06";
                    ma_tk[6] = "BPC07";
                    ma_tk[7] = "BPC08";
                    ma_tk[8] = "BPC09";
                    ma_tk[9] = "BPC10";

                    ma_tk_nh[0] = "BPC11";
                    ma_tk_nh[1] = "BPC23";
                    ma_tk_nh[2] = "BPC13";
                    ma_tk_nh[3] = "BPC14";
                    ma_tk_nh[4] = "BPC15";
                    ma_tk_nh[5] = "BPC12";
                    ma_tk_nh[6] = "";
                    ma_tk_nh[7] = "BPC17";
                    ma_tk_nh[8] = "BPC24";
                    ma_tk_nh[9] = "BPC25";
                    for (int i = 0; i < 10; i++)
                    {
                        // The values are joined with '#' in the same order as the field list, so
                        // the two strings must stay aligned field for field.
                        lenh.Exec("TK", "CTIEU_KTOAN_TD", "ma_ctieu#ten_ctieu#chu_ky#chu_ky_dt#lai_lo#level_ctieu#tk_nh#ma_tk#ips_cptt#ma_khoan_muc#sapxep", ma_khoan_muc[i] + "#" + ma_khoan_muc[i] + "#0#0#0#0#" + ma_tk_nh[i] + "#" + ma_tk[i] + "#0#" + ma_khoan_muc[i] + "#" + (i + 1).ToString());
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(DateTime.Now.ToString("(dd/MM/yyyy HH:mm:ss) ") + "P_CHTIEU Lỗi thêm chỉ tiêu");
                }
            }
            else if (b_kieu_cty == "560")
            {
                try
                {
                    string[] ma_khoan_muc = new string[10];
                    string[] ma_tk = new string[10];
                    ma_khoan_muc[0] = "NoNK";
                    ma_khoan_muc[1] = "TDYM";
                    ma_khoan_muc[2] = "KTPH";
                    ma_khoan_muc[3] = "LBTD";

                    ma_tk[0] = "BPC01";
                    ma_tk[1] = "BPC02";
                    ma_tk[2] = "BPC03";
                    ma_tk[3] = "BPC04";
                    for (int i = 0; i < 4; i++)
                    {
                        // Site 560 has no bank account, so the tk_nh position is left empty by the
                        // doubled '#'.
                        lenh.Exec("TK", "CTIEU_KTOAN_TD", "ma_ctieu#ten_ctieu#chu_ky#chu_ky_dt#lai_lo#level_ctieu#tk_nh#ma_tk#ips_cptt#ma_khoan_muc#sapxep", ma_khoan_muc[i] + "#" + ma_khoan_muc[i] + "#0#0#0#0#" + "#" + ma_tk[i] + "#0#" + ma_khoan_muc[i] + "#" + (i + 1).ToString());
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(DateTime.Now.ToString("(dd/MM/yyyy HH:mm:ss) ") + "P_CHTIEU Lỗi thêm chỉ tiêu");
                }
            }
        }

        void bill_ghep_pdf(string b_kieu)
        {
            se.se_nsd nsd = new se.se_nsd(); nsd = se.Fse_KTRA(); var ds = new DataSet();
            DataTable dt = new DataTable(); DataTable dt_1 = new DataTable(); DataTable dt_s = new DataTable(); DataTable dt_so_id = new DataTable(); DataTable dt_in = new DataTable();
            List<string> lt_bill_pdf = new List<string>();
            string pPrinter = "";
            string b_100 = "C";
            string b_type = "K";
            // These overwrite the defaults above, so the merge branch is always taken whenever
            // b_kieu is "X".
            b_100 = "C"; b_type = "C";
            // Previewing ("X") skips the printer dialog. Any other mode asks for a printer first.
            if (b_kieu != "X")
            {
                printDialog1.Document = printDocument1;
                if (printDialog1.ShowDialog() == DialogResult.OK) pPrinter = printDocument1.PrinterSettings.PrinterName;
            }
            dt_so_id = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref dt_so_id, gr_lke);
            string pNum_page = so_in.Value.ToString();

            if (dt_so_id.Rows.Count == 0) MessageBox.Show("Chưa chọn bưu phẩm!");

            DataTable so_id = dt_so_id.Copy();
            // Only the so_id column is kept, and it is sent as XML so one query returns every
            // selected receipt.
            bang.P_BO_COT(ref so_id, new string[] { "so_id" }, 1); so_id.TableName = "bp";
            string b_xml = bang.bang_xml(so_id);
            object[] plke = { b_xml };
            string b_scot = "CPN_PHIEU_THU_DS";
            dt_1 = dbsql.Fdt_LKE(plke, b_scot);
            dt_1.TableName = "TSO";
            string b_tenbc = "phieu_thu";
            try
            {
                DataTable dr1 = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                b_tenbc = dr1.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            // This names a per-run folder. The pattern is hour, month, seconds, so two runs in the
            // same hour and second share one folder.
            string b_time = DateTime.Now.ToString("HHMMss");

            CrystalDecisions.CrystalReports.Engine.ReportDocument crystalReport = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

            for (int vv = 0; vv < dt_1.Rows.Count; vv++)
            {
                progressBar1.Visible = true;
                progressBar1.Maximum = dt_1.Rows.Count;
                progressBar1.Step = 1;
                progressBar1.Value = vv;

                string b_sophieu = dt_1.Rows[vv]["so_hieu"].ToString();
                // This indexes the selection by the result row, which assumes the query returns
                // rows in selection order and the same count.
                string b_so_id = dt_so_id.Rows[vv]["so_id"].ToString();

                dt = dt_1.Clone();
                dt.Rows.Add(dt_1.Rows[vv].ItemArray); dt.TableName = "TSO";
                var ds1 = new DataSet(); ds1.Tables.Add(dt.Copy());
                // Each receipt's path is collected in order. The merged PDF keeps this order.
                string Dir_Path = "C:\\PDF\\" + (b_time + ("\\" + (b_tenbc + ("_ghep_" + b_sophieu + ".pdf"))));
                lt_bill_pdf.Add(Dir_Path);
            }

            progressBar1.Visible = false;
            progressBar1.Value = 0;
            // Merging and output happen only for preview. In the print mode nothing after the loop
            // runs.
            if (b_100 == "C" & b_kieu == "X")
            {
                if (b_type == "C")
                {
                    lenh.ghep_PDF(lt_bill_pdf,
                    @"C:\PDF\bill_ghep.pdf", "A5", "khac");
                }
                if (b_kieu == "X") System.Diagnostics.Process.Start(@"C:\PDF\bill_ghep.pdf");
                else lenh.PrintPDF("C:\\PDF\\bill_ghep.pdf", pPrinter);
            }
        }

        private void gr_lke_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            se.se_nsd nsd = new se.se_nsd(); nsd = se.Fse_KTRA();
            // This allows multi-cell copy and paste in the grid.
            e.Layout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.All;

            object[] plke = { "giao_dich", "gr_lke" };
            // The per-site column setup: ma_cot is matched to the column key, "an" = "false" shows
            // the column with caption ten_cot, and anything else hides it.
            DataTable dthu = dbsql.Fdt_LKE(plke, "CPN_CAU_HINH_GRID");

            try
            {
                foreach (var col in e.Layout.Bands[0].Columns.All)
                {
                    for (int i = 0; i < dthu.Rows.Count; i++)
                    {
                        if (col.Key == dthu.Rows[i]["ma_cot"].ToString())
                        {
                            if (dthu.Rows[i]["an"].ToString() == "false")
                            {
                                col.Hidden = false;
                                col.Header.Caption = dthu.Rows[i]["ten_cot"].ToString();
                            }
                            else
                            {
                                col.Hidden = true;
                                // The hide checkbox for a column is found by the column's key. The
                                // "phong" and "ng_phat" branches index b_ck[0] without a length
                                // check, so a missing control throws, and the outer catch then
                                // stops the rest of the layout.
                                Control[] b_ck = this.Controls.Find(col.Key, true);
                                // A hidden phong column gives half its width each to ten_kh and
                                // dchi.
                                if (col.Key == "phong")
                                {
                                    //Mở rộng tên và điạ chỉ khi ẩn phòng
                                    gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width + col.Width / 2;
                                    gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + col.Width / 2;
                                    b_ck[0].Visible = false;
                                }
                                else if (col.Key == "cuoc_phat") { }
                                else if (col.Key == "ng_phat")
                                {
                                    // A hidden ng_phat column gives all its width to dchi.
                                    gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + col.Width;
                                    b_ck[0].Visible = false;
                                }
                                else
                                {
                                    if (b_ck != null && b_ck.Length > 0)
                                    {
                                        b_ck[0].Visible = false;
                                        try
                                        {
                                            // A checkbox's Text holds its position number.
                                            // Checkboxes placed after it move left by the freed
                                            // width, and the default position is 10 when no
                                            // control exists.
                                            int b_doi = int.Parse(b_ck[0].Text);
                                            P_OFFSET_LUI(col.Width, b_doi);
                                        }
                                        catch
                                        { }
                                    }
                                    else
                                    {
                                        if (col.Key != "ng_phat")
                                        {
                                            P_OFFSET_LUI(col.Width, 10);
                                        }
                                    }
                                    // The freed width is then spread over the remaining columns by
                                    // P_PBO.
                                    P_PBO(col.Width);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception d) { }
        }


        void P_PBO(double b_dai)
        {
            // The width is split into ninths. For example, 90 gives dt = 10. Seven of those shares
            // go to named columns (dchi gets two more shares of its own), and ghi_chu takes the
            // remainder: 90 - 70 = 20.
            int dt = int.Parse(System.Math.Round((b_dai / 9), 0).ToString());
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width + dt;
            P_OFFSET(dt, 2);
            if (phong.Visible)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width = gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width + dt;
                P_OFFSET(dt, 3);
            }
            else
            {
                gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + dt;
                P_OFFSET(dt, 3);
            }
            gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + (dt * 2);
            P_OFFSET(dt * 2, 5);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width = gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width + dt;
            P_OFFSET(dt, 7);
            gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width = gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width + dt;
            P_OFFSET(dt, 8);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width = gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width + dt;
            P_OFFSET(dt, 14);
            // int.Parse of the double's text throws on a fractional width. Grid widths are whole
            // numbers.
            int dt_1 = int.Parse(b_dai.ToString()) - (dt * 7);
            gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width + dt_1;
            P_OFFSET(dt_1, 12);
        }

        /// <summary>
        /// This shifts right every checkbox whose Text position is greater than b_vtri. Checkboxes
        /// with non-numeric Text are skipped.
        /// </summary>
        void P_OFFSET(int b_dai, int b_vtri)
        {
            foreach (Control nhap in this.Controls)
            {
                if (nhap is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                {
                    try
                    {
                        int b_vtmo = int.Parse(nhap.Text);
                        if (b_vtmo > b_vtri)
                        {
                            nhap.Left = nhap.Left + b_dai;
                        }
                    }
                    catch (Exception e) { }
                }
            }
        }

        /// <summary>
        /// This is the mirror of P_OFFSET. It shifts the checkboxes left.
        /// </summary>
        void P_OFFSET_LUI(int b_dai, int b_vtri)
        {
            foreach (Control nhap in this.Controls)
            {
                if (nhap is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                {
                    try
                    {
                        int b_vtmo = int.Parse(nhap.Text);
                        if (b_vtmo > b_vtri)
                        {
                            nhap.Left = nhap.Left - b_dai;
                        }
                    }
                    catch (Exception e) { }
                }
            }
        }


        private void ttoan_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(pt_tt, gr_lke);
        }

        private void huyen_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(huyen, gr_lke);
        }

        private void ghi_chu_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ghi_chu, gr_lke);
        }

        private void pt_tt_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(pt_tt, gr_lke);
        }

        private void gr_lke_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {
            se.se_nsd nsd = new se.se_nsd(); nsd = se.Fse_KTRA();
            if (gr_lke.ActiveRow.Cells["so_id"].Value.ToString() != "")
            {
                if (nsd.ma_dvi == "740")
                {
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C") gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    else
                    {
                        // Without permission NBO, a row that already carries a nonzero COD is
                        // locked. Empty or "0" stays editable.
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "") gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                        else gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    }
                }
                if (nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184" || nsd.ma_dvi == "185")
                {
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C") gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    else
                    {
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "") gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                        else gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                        // For these sites without the permission, main fee and revenue are locked
                        // as well.
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    }
                }
            }
        }


        private void btn_in_nhieu_Click(object sender, EventArgs e)
        {
            bill_a5_ttiep("");
        }

        private void trang_thai_TextChanged(object sender, EventArgs e)
        {
            CT_TREO();
        }

        void CT_TREO()
        {
            // The "Treo" status clears the column selections and locks VAT. The defaults are
            // restored only when b_so_id_sdbs is "0".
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

                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            }
            else
            {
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
                    ma_nt.Enabled = true;

                    dien_thoai.Checked = true;
                    ten.Checked = true;
                }
            }

            // chon_cot is reapplied to every checkbox, so the grid follows the new state.
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);
            chon_cot(cod, gr_lke);
            chon_cot(dien_thoai, gr_lke);
            chon_cot(ten, gr_lke);
        }

        void CT_QT()
        {
            se.se_nsd nsd = new se.se_nsd(); nsd = se.Fse_KTRA();
            if (tn_qt.Text == "QT")
            {
                bill_dtac.Checked = true;
                phong.Checked = false;
                dchi.Checked = true;
                vung_sau.Checked = false;
                huyen.Checked = false;
                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                if (ma_nt.Enabled)
                {
                    // These sites keep their current currency on an international transaction.
                    // Other sites switch to USD.
                    if (nsd.ma_dvi == "680" || nsd.ma_dvi == "681" || nsd.ma_dvi == "682" || nsd.ma_dvi == "683" || nsd.ma_dvi == "684" || nsd.ma_dvi == "685" || nsd.ma_dvi == "533" || nsd.ma_dvi == "530" || nsd.ma_dvi == "531") { }
                    else
                    {
                        ma_nt.Text = "USD";
                    }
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

        private void chk_bill_td_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void ma_bcuoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (b_so_id_sdbs != "0")
            {
                // This marks the first row's penalty fee as -1 only when a record is being edited,
                // that is, when b_so_id_sdbs is not "0".
                gr_lke.Rows[0].Cells["cuoc_phat"].Value = "-1";
            }
        }

        private void btn_ktra_bill_Click(object sender, EventArgs e)
        {

        }

        DataSet P_CTU_CT(string b_so_id_ctu, string b_so_id)
        {
            DataSet ds_chitiet = new DataSet();
            object[] plke = { b_so_id_ctu, b_so_id };
            string b_per = "CPN_CTU_CHI_TIET_2_1";
            se.se_nsd nsd = se.Fse_KTRA();
            // Company type 560 and site 330 use their own header query. The other two tables are
            // the same for all.
            if (b_kieu_cty == "560" || nsd.ma_dvi == "330") b_per = "CPN_CTU_CHI_TIET_2_1_560";
            DataTable ctu = dbsql.Fdt_LK_DR(plke, b_per); ds_chitiet.Tables.Add(ctu);
            DataTable ctu_1 = dbsql.Fdt_LK_DR(plke, "CPN_CTU_CHI_TIET_1_2"); ds_chitiet.Tables.Add(ctu_1);
            DataTable ctu_3 = dbsql.Fdt_LK_DR(plke, "CPN_CTU_CHI_TIET_1_3"); ds_chitiet.Tables.Add(ctu_3);
            return ds_chitiet;
        }
    }
}
