/*
 * Builds a report DataSet for one bke number and runs Enter-key data entry in the gr_lke grid of
 * this form. bd3_doitac_2 loads the detail rows and lays them out as a two-column BK table plus a
 * one-row CH header. It then resolves the template name and sends the DataSet to an Excel export,
 * an Excel print or a report window. gr_lke_KeyDown acts on the active column: it checks codes and
 * recalculates the charge cells of the active row through P_CUOC_COD, cuoc_bo_sung, P_CUOC_DV and
 * ktra_tinh, then calls tong_cuoc and P_DI_CHUYEN. Lookups go through dbsql with positional
 * parameter arrays, and many failures are swallowed so a cell keeps its old value or falls back to
 * zero. The session from Cthuvien.se.Fse_KTRA supplies the unit code ma_dvi that switches several
 * branches.
 */
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using System;
using System.Data;
using System.Windows.Forms;

namespace transporter.Forms.KT
{ 
    public partial class bke_di_raldavex : fnhap
    {
        /// <summary>
        /// Fills DataSet bd with table BK (detail lines) and table CH (one header row) for
        /// b_so_bke, then hands it to Excel or a report form. A query failure or an empty detail
        /// result ends the method after a message, before anything is built or shown.
        /// </summary>
        private void bd3_doitac_2(string b_kieu_in, int b_so_cot, string b_so_bke)
        {

            // The session supplies ma_dvi for the unit-specific branches, ten_dvi for the header,
            // ten_db and ten_dbo parsed as numbers for Excel, and ten_sv passed to the Excel
            // calls.
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();

            DataSet bd = new DataSet();

            DataSet b_ds = new DataSet();

            DataTable b_dt = new DataTable();

            DataTable bk_dt = new DataTable();

            DataTable kl_dt = new DataTable();

            string ntbc = ngay_dk_den.Text;
            
            // Only the last slot carries the caller's b_so_bke. The code reads detail rows from
            // Tables[0] here and the kluong_bke total from Tables[1] later.
            object[] Pr_ct = new object[] { "", "0", "0", "0", "", "1", "", b_so_bke };

            try
            {
                b_ds = dbsql.Fds_LKE(Pr_ct, "CPN_DTAC_BK_CT");
                b_dt = b_ds.Tables[0];

                // An empty detail table stops here with a message. A query exception does the same
                // through the catch below.
                if (b_dt.Rows.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }            

            //Tab 1           

            DataTable bk_cto = new DataTable();            

            // dthu is typed int, so a numeric string converts on assignment and anything else
            // throws.
            bk_cto.Columns.Add("stt", typeof(string));

            bk_cto.Columns.Add("so_hieu", typeof(string));

            bk_cto.Columns.Add("ma_kh", typeof(string));

            bk_cto.Columns.Add("kluong", typeof(string));

            bk_cto.Columns.Add("tinh", typeof(string));            

            bk_cto.Columns.Add("ghi_chu", typeof(string));

            bk_cto.Columns.Add("ttdn", typeof(string));

            bk_cto.Columns.Add("bill_dtac", typeof(string));

            bk_cto.Columns.Add("dthu", typeof(int));            

            // With two columns, each BK row carries a second copy of the same nine fields with a
            // _1 suffix, at positions 9 to 17.
            if (b_so_cot == 2)
            {
                bk_cto.Columns.Add("stt_1", typeof(string));

                bk_cto.Columns.Add("so_hieu_1", typeof(string));

                bk_cto.Columns.Add("ma_kh_1", typeof(string));

                bk_cto.Columns.Add("kluong_1", typeof(string));

                bk_cto.Columns.Add("tinh_1", typeof(string));                

                bk_cto.Columns.Add("ghi_chu_1", typeof(string));

                bk_cto.Columns.Add("ttdn_1", typeof(string));

                bk_cto.Columns.Add("bill_dtac_1", typeof(string));

                bk_cto.Columns.Add("dthu_1", typeof(int));
                            
            }             

            // Rows are filled only for the two-column layout; for any other b_so_cot, BK is added
            // with columns but no rows. The left side takes the first floor(n/2) details and the
            // right side the next floor(n/2). Example n=5: b_tmp1=2, so row 1 pairs details 0 and
            // 2 (stt 1 and 3), row 2 pairs details 1 and 3 (stt 2 and 4), and an extra row holds
            // detail 4.
            if (b_so_cot == 2)
            {
                double b_tmp = b_dt.Rows.Count / 2.0;
                                           
                int b_tmp1 = (int)Math.Floor(b_tmp);

                for (int i = 0; i < b_tmp1; i++)
                {
                    DataRow r = bk_cto.NewRow();

                    // stt is 1-based and equals the detail's position in b_dt plus one. It is
                    // stored as text because the column is string.
                    r[0] = i + 1;

                    // The first five fields are copied by position from detail columns 1 to 5
                    // (column 0 is skipped), so a change in the query's column order shifts them.
                    // ttdn, bill_dtac and dthu are read by name.
                    r[1] = b_dt.Rows[i][1].ToString();

                    r[2] = b_dt.Rows[i][2].ToString();

                    r[3] = b_dt.Rows[i][3].ToString();

                    r[4] = b_dt.Rows[i][4].ToString();

                    r[5] = b_dt.Rows[i][5].ToString();

                    r[6] = b_dt.Rows[i]["ttdn"].ToString();

                    r[7] = b_dt.Rows[i]["bill_dtac"].ToString();

                    // A missing dthu column, or a value that does not convert to int such as an
                    // empty string, throws. The catch leaves that cell DBNull and keeps the row.
                    try
                    {
                        r[8] = b_dt.Rows[i]["dthu"].ToString();
                    }
                    catch
                    {

                    }

                    // The right side is offset by b_tmp1. For even n the last pair is detail
                    // b_tmp1-1 with detail n-1.
                    r[9] = i + b_tmp1 + 1;

                    r[10] = b_dt.Rows[i + b_tmp1][1].ToString();

                    r[11] = b_dt.Rows[i + b_tmp1][2].ToString();

                    r[12] = b_dt.Rows[i + b_tmp1][3].ToString();

                    r[13] = b_dt.Rows[i + b_tmp1][4].ToString();

                    r[14] = b_dt.Rows[i + b_tmp1][5].ToString();

                    r[15] = b_dt.Rows[i + b_tmp1]["ttdn"].ToString();

                    r[16] = b_dt.Rows[i + b_tmp1]["bill_dtac"].ToString();

                    try
                    {
                        r[17] = b_dt.Rows[i + b_tmp1]["dthu"].ToString();
                    }
                    catch
                    {

                    }

                    bk_cto.Rows.Add(r);                   

                    // AcceptChanges marks the new row unchanged before the table is copied.
                    bk_cto.AcceptChanges();

                   
                }

                // True only for odd n: Ceiling(2.5) is 3, above Floor 2. The extra row fills only
                // the right-hand fields, from the last detail, with stt_1 equal to n. Its
                // left-hand fields stay DBNull.
                if (b_tmp1 < Math.Ceiling(b_tmp))
                {
                    DataRow r = bk_cto.NewRow();

                    r[9] = b_dt.Rows.Count;

                    r[10] = b_dt.Rows[b_dt.Rows.Count - 1][1].ToString();

                    r[11] = b_dt.Rows[b_dt.Rows.Count - 1][2].ToString();

                    r[12] = b_dt.Rows[b_dt.Rows.Count - 1][3].ToString();

                    r[13] = b_dt.Rows[b_dt.Rows.Count - 1][4].ToString();

                    r[14] = b_dt.Rows[b_dt.Rows.Count - 1][5].ToString();

                    r[15] = b_dt.Rows[b_dt.Rows.Count - 1]["ttdn"].ToString();

                    r[16] = b_dt.Rows[b_dt.Rows.Count - 1]["bill_dtac"].ToString();

                    try
                    {
                        r[17] = b_dt.Rows[b_dt.Rows.Count - 1]["dthu"].ToString();

                    }
                    catch
                    {

                    }

                    bk_cto.Rows.Add(r);

                    bk_cto.AcceptChanges();
                }                               
            }
            
            // The copy, not bk_cto, goes into bd. BK is added first and CH second.
            kl_dt = bk_cto.Copy();

            kl_dt.TableName = "BK";

            bd.Tables.Add(kl_dt);

            // Looks up the partner selected in ma_dtac. The first cell of the first row becomes
            // the tinh field of CH; an empty result makes that later assignment throw out of this
            // method.
            DataTable ma_dt = dbsql.Fdt_LKE(((Infragistics.Win.UltraWinGrid.UltraCombo)ma_dtac).Value.ToString(), "CPN_MA_KH_TEN");           
            
            //Tab 2

            DataTable m8_dt = new DataTable();

            m8_dt.TableName = "CH";

            m8_dt.Columns.Add("tinh", typeof(string));

            m8_dt.Columns.Add("tong", typeof(string));

            m8_dt.Columns.Add("ngay_ht", typeof(string));

            m8_dt.Columns.Add("ten_dvi", typeof(string));

            m8_dt.Columns.Add("ten_bc", typeof(string));

            // For these unit codes CH gains so_bke, tong_kl, tong_sl, dtac and cod between ten_bc
            // and barcode, at positions 5 to 9. The index writes below use positions 5 to 8 and
            // the name cod, which match those columns only when this branch is taken.
            if (nsd.ma_dvi == "530" ||
                nsd.ma_dvi == "531" ||
                nsd.ma_dvi == "532" ||

                nsd.ma_dvi == "740" ||
                nsd.ma_dvi == "741" ||
                nsd.ma_dvi == "743" ||

                nsd.ma_dvi == "170" ||
                nsd.ma_dvi == "171" ||

                nsd.ma_dvi == "180" ||
                nsd.ma_dvi == "181" ||
                nsd.ma_dvi == "182" ||
                nsd.ma_dvi == "183" ||
                nsd.ma_dvi == "184" ||

                nsd.ma_dvi == "260" ||
                nsd.ma_dvi == "430" ||
                nsd.ma_dvi == "280" ||
                nsd.ma_dvi == "510" ||
                nsd.ma_dvi == "660" ||
                nsd.ma_dvi == "210" ||

                nsd.ma_dvi == "900" ||
                nsd.ma_dvi == "910" ||
                nsd.ma_dvi == "920" ||

                nsd.ma_dvi == "890" || 
                
                nsd.ma_dvi == "350" ||
                nsd.ma_dvi == "351" ||

                nsd.ma_dvi == "190")
            {
                m8_dt.Columns.Add("so_bke", typeof(string));

                m8_dt.Columns.Add("tong_kl", typeof(string));

                m8_dt.Columns.Add("tong_sl", typeof(string));

                m8_dt.Columns.Add("dtac", typeof(string));

                m8_dt.Columns.Add("cod", typeof(string));

             

            }

            // barcode is always the last column and is not written in this method.
            m8_dt.Columns.Add("barcode", typeof(string));

            m8_dt.Rows.Add();

            m8_dt.Rows[0][0] = ma_dt.Rows[0][0].ToString();

            // tong receives the detail row count. The same count is written again to position 7
            // below.
            m8_dt.Rows[0][1] = b_dt.Rows.Count;

            m8_dt.Rows[0][2] = ngay_ht.Text;

            m8_dt.Rows[0][3] = nsd.ten_dvi;

            m8_dt.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";

            // Position 5 takes the so_id_ctu text from the form, not the b_so_bke argument used
            // for the query.
            m8_dt.Rows[0][5] = so_id_ctu.Text;

            // kl_dt is reused to hold the second result table, whose first row carries kluong_bke.
            kl_dt = b_ds.Tables[1].Copy();

            try
            {
                // Units 740, 741 and 743 take the weight from kluong_bke passed through
                // chuyen.CH_CSO. Other units sum the kluong column of the details with
                // bang.Fn_TIM_TONG. Any failure leaves position 6 empty, and printing continues.
                if (nsd.ma_dvi == "740" ||
                nsd.ma_dvi == "741" ||
                nsd.ma_dvi == "743")
                {
                    m8_dt.Rows[0][6] = chuyen.CH_CSO(kl_dt.Rows[0]["kluong_bke"].ToString());
                }
                else m8_dt.Rows[0][6] = bang.Fn_TIM_TONG(b_dt, "kluong");
            }
            catch
            {
              
            }            

            m8_dt.Rows[0][7] = b_dt.Rows.Count;

            // Position 8 takes the combo's Value, the partner code, rather than its display text.
            m8_dt.Rows[0][8] = ((Infragistics.Win.UltraWinGrid.UltraCombo)ma_dtac).Value.ToString();


            m8_dt.Rows[0]["cod"] = "";

            String[] fontname = new String[] { "K" + ma_dtac.Text };

        

            bd.Tables.Add(m8_dt);

            // Default template base name. A PBP_KIEU_BC row for BD3_DTAC overrides it; a failed or
            // empty lookup keeps the default. The base gets ".xml" for Excel output and ".rpt" for
            // the report window.
            string b_ten_bc = "bd3_dtac";

            try
            {
                DataTable p = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");

                b_ten_bc = p.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }

            String nmau = "";

            // "E" exports through c_excelmau.InputExcel and "I" prints through PrintExcel. Any
            // other value opens BC_KT with the .rpt template.
            if (b_kieu_in == "E")
            {
                try
                {
                    float ktinh = 0, kdoc = 0;

                    // The two values are parsed in order. If the first parse fails the second is
                    // skipped and both stay 0; if only the second fails, ktinh keeps its value.
                    try
                    {
                        ktinh = float.Parse(nsd.ten_db);

                        kdoc = float.Parse(nsd.ten_dbo);

                    }
                    catch
                    {

                    }

                     // nmau is passed by ref and is not read afterwards. An exception is shown in
                     // a message box and not rethrown.
                     c_excelmau.InputExcel(bd, b_ten_bc+".xml", "output/", ref nmau, nsd.ten_sv, ktinh, kdoc, 0, 0);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
            else if (b_kieu_in == "I")
            {
                try
                {
                    // The same parsing rules as the export branch apply.
                    float ktinh = 0, kdoc = 0;

                    try
                    {
                        ktinh = float.Parse(nsd.ten_db);

                        kdoc = float.Parse(nsd.ten_dbo);

                    }
                    catch
                    {

                    }

                    c_excelmau.PrintExcel(bd, b_ten_bc + ".xml", "output/", ref nmau, nsd.ten_sv, ktinh, kdoc, 0, 0);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // The report form receives the whole DataSet with BK and CH.
                QuameFen.BC_KT bc = new QuameFen.BC_KT(bd, b_ten_bc + ".rpt", "");
                bc.Show();
            }
        }

        /// <summary>
        /// Acts only on Enter. Each case checks or recalculates the active row for the focused
        /// column, usually advances with grid2.next_cell, and then calls P_DI_CHUYEN.
        /// </summary>
        private void gr_lke_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();

            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // Set on every Enter press, before any case runs, even when the column has no
                // case.
                b_enter = true;

                string b_cot = "";

                /*----------Lay ten cot---------------*/

                try
                {
                    // With no active cell b_cot stays empty, matches no case, and Enter does
                    // nothing more.
                    b_cot = gr_lke.ActiveCell.Column.Key;

                }
                catch
                {

                }

                switch (b_cot)
                {
                    case "ma_kh":
                        try
                        {
                            string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;

                            string b_ok = "K";

                            // An exact, case-sensitive match against the ma column of the cached
                            // customer table. On no match the message shows and break leaves the
                            // switch without moving the cursor.
                            for (int i = 0; i < se.b_dt_ma_kh.Rows.Count; i++)
                            {
                                if (ma_kh == se.b_dt_ma_kh.Rows[i]["ma"].ToString())
                                {
                                    b_ok = "C";

                                    break;
                                }
                            }

                            if (b_ok == "K")
                            {
                                System.Windows.Forms.MessageBox.Show("lỗi:khách hàng không hợp lệ:lỗi");
                                break;
                            }

                            // The row index is searched again to fetch ten. Any exception here
                            // lands in the catch with the same message.
                            int nRow = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma_kh);

                            gr_lke.ActiveRow.Cells["ten_kh"].Value = se.b_dt_ma_kh.Rows[nRow]["ten"].ToString();

                            grid2.next_cell(gr_lke);

                            P_DI_CHUYEN(b_cot);
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show("lỗi:khách hàng không hợp lệ:lỗi");
                        }

                        break;

                    case "kluong":
                        /*---------Kieu so nguyen-----*/
                        

                        try
                        {
                            // This is a check only; the parsed value is discarded. Commas are
                            // stripped first, so "1,250" passes as 1250, while "12.5" or an empty
                            // cell shows the weight message and the cursor stays.
                            int knguyen = Int32.Parse(gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", ""));                            
                           

                            grid2.next_cell(gr_lke);
                            P_DI_CHUYEN(b_cot);
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show("loi:khối lượng không hợp lệ:loi");
                        }

                        break;

                    // tong_cuoc and P_DI_CHUYEN run whether or not ktra_tinh accepted the code.
                    case "tinh":
                        ktra_tinh(gr_lke);
                        

                        tong_cuoc();
                        P_DI_CHUYEN(b_cot);

                        break;

                    case "huyen":
                        ktra_tinh(gr_lke);
                       

                        tong_cuoc();
                        P_DI_CHUYEN(b_cot);

                        break;
                    case "bill_dtac":
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);

                        break;

                    case "dchi":
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);

                        break;


                    case "ghi_chu":
                        // With a non-empty b_so_id_ctu, a new row is appended and started at
                        // kluong only when the active row has a following sibling and is not row
                        // 0. In every other case focus goes back to so_hieu.
                        if (b_so_id_ctu != "")
                        {
                            if ((gr_lke.ActiveRow.HasNextSibling()) && gr_lke.ActiveRow.Index > 0)
                            {

                                gr_lke.PerformAction(UltraGridAction.AppendRow);

                                gr_lke.ActiveRow.Cells["kluong"].Activate();

                                grid2.next_cell(gr_lke);
                            }

                            else
                            {
                                so_hieu.Focus();
                            }
                        }
                        else
                        {
                            so_hieu.Focus();
                        }

                        break;

                    case "cuoc_phat":
                        // Blank cuoc_phat and ppnl become "0" so the parses below succeed. cuoc_bs
                        // and vat are not defaulted.
                        if (gr_lke.ActiveRow.Cells["cuoc_phat"].Text == "")
                        {
                            gr_lke.ActiveRow.Cells["cuoc_phat"].Value = "0";
                        }

                        if (gr_lke.ActiveRow.Cells["ppnl"].Text == "")
                        {
                            gr_lke.ActiveRow.Cells["ppnl"].Value = "0";
                        }

                        if (chk_vat.Checked)
                        {
                            // VAT is 10% of cuoc_phat alone, rounded to even. 12345 gives 1234.5,
                            // which rounds to 1234, and 12355 gives 1235.5, which rounds to 1236.
                            // With chk_vat clear, the existing vat is kept.
                            gr_lke.ActiveRow.Cells["vat"].Value = Math.Round(Double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) * 0.1);
                        }

                        // tong is cuoc_phat + ppnl + cuoc_bs + vat, rounded to whole units only
                        // for VND. Example: 100.4 + 20.3 + 0 + 10 = 130.7 becomes 131. Other
                        // currencies keep fractions.
                        if (gr_lke.ActiveRow.Cells["ma_nt"].Value.ToString() == "VND")
                            gr_lke.ActiveRow.Cells["tong"].Value = Math.Round(Double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) + Double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) + Double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) + Double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString()),0);
                        else
                        {
                            gr_lke.ActiveRow.Cells["tong"].Value = Double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) + Double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) + Double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) + Double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString());
                        } 

                        tong_cuoc();

                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);

                        break;

                    case "dv_bs":

                        // cuoc_bs is refilled from the chosen dv_bs service before tong_cuoc
                        // recomputes the totals.
                        cuoc_bo_sung();
                        tong_cuoc();

                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);

                        break;

                    case "cuoc_bs":

                        grid2.next_cell(gr_lke);

                        tong_cuoc();

                        P_DI_CHUYEN(b_cot);


                        break;

                    case "cod":
                        // The COD fee is recomputed into cuoc_bs first, so tong_cuoc below sees
                        // it.
                        P_CUOC_COD();

                        // Skips the note when the cod cell is empty or "0". Both operands of & are
                        // always evaluated.
                        if (gr_lke.ActiveRow.Cells["cod"].Text.ToString().Trim() != "0" & gr_lke.ActiveRow.Cells["cod"].Text.ToString() != "")
                        {
                            string cod = "";

                            // Only these units build a note " Thu <amount>; " from the amount
                            // without commas. For the others cod stays empty, and since every
                            // string contains the empty string, the test below is false and
                            // ghi_chu is unchanged.
                            if (nsd.ma_dvi == "740" ||
                                nsd.ma_dvi == "741" ||
                                nsd.ma_dvi == "743" ||
                                nsd.ma_dvi == "730" ||
                                nsd.ma_dvi == "170" ||
                                nsd.ma_dvi == "171" ||
                                nsd.ma_dvi == "172")
                            { 
                                cod = " Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["cod"].Text.ToString().Replace(",", "")) + "; ";
                            }

                            else
                            {
                                cod = "";
                            }

                            // Pressing Enter again with the same amount does not add the note
                            // twice. A changed amount puts a second note ahead of the old one.
                            if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(cod))
                            {
                                gr_lke.ActiveRow.Cells["ghi_chu"].Value = cod + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                            }
                        }
                        grid2.next_cell(gr_lke);

                        tong_cuoc();
                        P_DI_CHUYEN(b_cot);


                        break;
                    case "kluong_phat":
                        ktra_tinh(gr_lke);


                        tong_cuoc();
                        P_DI_CHUYEN(b_cot);

                        break;

                    case "loai_bp_phat":
                        ktra_tinh(gr_lke);


                        tong_cuoc();
                        P_DI_CHUYEN(b_cot);

                        break;
                    case "vat":

                        grid2.next_cell(gr_lke);

                        P_DI_CHUYEN(b_cot);

                        break;
                    case "tong":
                        // Works backwards from an entered total. VAT is one eleventh of it,
                        // cuoc_bs is kept, and the rest is split between cuoc_phat and ppnl in
                        // their current ratio. Example with chk_vat on: 100, 20, 10 and a new tong
                        // of 143 give vat 13, tl 0.2, cuoc_phat (143-13-10)/1.2 = 100 and ppnl 20.
                        string cuoc_phat = gr_lke.ActiveRow.Cells["cuoc_phat"].Text;

                        if (cuoc_phat == "") cuoc_phat = "0";

                        double cuoc_vat = 0;

                        double cuoc_chinh_dt = Double.Parse(cuoc_phat);

                        // Only cuoc_phat is defaulted. ppnl, cuoc_bs and tong must hold numbers or
                        // Double.Parse throws.
                        double ppnl_dt = Double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Text);

                        double cuoc_bs = Double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);

                        double cuoc_tong = Double.Parse(gr_lke.ActiveRow.Cells["tong"].Text);

                        if (chk_vat.Checked)
                        {
                            // Rounded to 4 decimals. With chk_vat clear the vat cell is
                            // overwritten with 0.
                            cuoc_vat = Math.Round(cuoc_tong / 11, 4);
                        }

                        double tl = 0;

                        // With cuoc_phat at 0 the ratio is 0, so the whole remainder goes to
                        // cuoc_phat and ppnl comes out 0.
                        if (cuoc_chinh_dt > 0)
                        {
                            tl = ppnl_dt / cuoc_chinh_dt;
                        }

                        cuoc_chinh_dt = (cuoc_tong - cuoc_vat - cuoc_bs) / (1 + tl);

                        // ppnl takes what is left, so the four parts add back to the entered total
                        // apart from double rounding.
                        ppnl_dt = cuoc_tong - cuoc_vat - cuoc_chinh_dt - cuoc_bs;

                        gr_lke.ActiveRow.Cells["cuoc_phat"].Value = cuoc_chinh_dt;

                        gr_lke.ActiveRow.Cells["ppnl"].Value = ppnl_dt;

                        gr_lke.ActiveRow.Cells["vat"].Value = cuoc_vat;

                        tong_cuoc();

                        grid2.next_cell(gr_lke);

                        P_DI_CHUYEN(b_cot);

                        break;
                }
            }
        }

        /// <summary>
        /// If the active cell is still in the column that received Enter, because no move happened
        /// (for example after a rejected code), focus jumps to so_hieu and b_bstt is set to "K".
        /// </summary>
        private void P_DI_CHUYEN(string b_cot)
        {
            string b_ten_cot = gr_lke.ActiveCell.Column.Key;

            if (b_cot == b_ten_cot)
            {
                so_hieu.Focus();

                b_bstt = "K";
            }
        }

        

        /// <summary>
        /// Queries CPN_MA_COD_CT with partner, COD amount, tinh, huyen and a fixed "0". It writes
        /// the sum of the first two columns of the first row into cuoc_bs as text, e.g. "15,000"
        /// and "1,500" give "16500". Any failure leaves cuoc_bs as it was.
        /// </summary>
        private void P_CUOC_COD()
        {
          string b_ma_dtac = ((Infragistics.Win.UltraWinGrid.UltraCombo)ma_dtac).Value.ToString();

            int b_tien_cod;

            try
            {
                // An empty, non-integer or overflowing amount becomes 0, and the fee is still
                // looked up for 0.
                b_tien_cod = Int32.Parse(gr_lke.ActiveRow.Cells["cod"].Value.ToString().Replace(",", ""));

            }
            catch
            {
                b_tien_cod = 0;
            }           

            /*------------------Xac dinh gia tri----------------*/

            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();

            // Unlike in P_HOI_CUOC_COD, an empty huyen is passed as is rather than as "0".
            string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Value.ToString();

            string b_quan_ly = "0";

            try
            {
                object[] Pr_dsuat = new object[] { (object)b_ma_dtac, (object)b_tien_cod, (object)b_tinh, (object)b_huyen, (object)b_quan_ly };

                DataTable p = dbsql.Fdt_LKE(Pr_dsuat, "CPN_MA_COD_CT");

                int g = Int32.Parse(p.Rows[0][0].ToString().Replace(",", ""))+ Int32.Parse(p.Rows[0][1].ToString().Replace(",", ""));

                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = g.ToString();
            }
            catch
            {

            }
        }
        
        /// <summary>
        /// Prices the dv_bs service of the active row through P_CUOC_DV and writes the cuoc_dtac
        /// total into cuoc_bs. A blank dv_bs or an unexpected exception sets cuoc_bs to 0. An error
        /// table shows its message and leaves cuoc_bs unchanged; unit 220 suppresses that message.
        /// </summary>
        private void cuoc_bo_sung()
        {
            try
            {
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();

                double cuoc_bs = 0;

                double bs_dt = 0;

                DataTable bs_dt1 = new DataTable();

                string b_dv = gr_lke.ActiveRow.Cells["dv_bs"].Text;

                string so_hieu_dt = gr_lke.ActiveRow.Cells["so_hieu"].Text;

                if (b_dv.Trim() != "")
                {
                    string b_ma_dt = "";

                    try
                    {
                        // A combo with no value leaves the partner code empty, and pricing still
                        // proceeds.
                        b_ma_dt = ((UltraCombo)ma_dtac).Value.ToString();
                    }
                    catch
                    {

                    }

                    string b_kluong_phat = gr_lke.ActiveRow.Cells["kluong_phat"].Text.Replace(",", "");

                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;

                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;

                    int b_huyen = 0;

                    // Only the exact text "1" sets the huyen flag.
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;

                    int b_qte = 0;

                    string bdich = b_dv;

                    // A two-character tinh code sets b_qte to 1. ktra_tinh also lets such codes
                    // through.
                    if (gr_lke.ActiveRow.Cells["tinh"].Text.Length == 2) b_qte = 1;

                    // Defaults to "HNI". Only unit 320 replaces it with ma_dvi_htai looked up by
                    // the row's so_id, falling back to "HNI" when no row returns.
                    string b_noi_gui = "HNI";

                    if (nsd.ma_dvi == "320")
                    {
                        object[] Pr_2 = new object[] { gr_lke.ActiveRow.Cells["so_id"].Text };

                        DataTable dt = dbsql.Fdt_LKE(Pr_2, "CPN_BILL_DI_MADVI_HTAI");

                        if (dt.Rows.Count > 0)
                        {
                            b_noi_gui = dt.Rows[0]["ma_dvi_htai"].ToString();

                        }
                        else
                        {
                            b_noi_gui = "HNI";


                        }

                    }

                    // The numeric date reaches the query only when P_CUOC_DV uses the unit 520
                    // procedure.
                    int b_ngay_ht = chuyen.CNG_SO(ngay_ht.Text);

                    try
                    {
                        if (bdich.Trim() != "")
                        {
                            bs_dt1 = P_CUOC_DV(2, b_ma_kh, b_ma_dt, bdich, b_kluong_phat, b_tinh, b_huyen, b_qte, "0", "0", b_noi_gui, b_ngay_ht);

                            // A one-column result is read as the loi table that P_CUOC_DV builds
                            // on failure. A real result with a single column would be read the
                            // same way.
                            if (bs_dt1.Columns.Count == 1)
                            {
                                if(nsd.ma_dvi=="220")
                                {
                                    //khong canh bao neu Hyen My
                                }
                                else
                                {
                                    MessageBox.Show(bs_dt1.Rows[0]["loi"].ToString());

                                    return;
                                }

                                
                            }

                            else
                            {
                                // The cuoc total lands in a local only; the grid gets the
                                // cuoc_dtac total.
                                cuoc_bs = bang.Fn_TIM_TONG(bs_dt1, "cuoc");

                                bs_dt = bang.Fn_TIM_TONG(bs_dt1, "cuoc_dtac");

                                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = bs_dt;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);

                        return;
                    }
                }

                else
                {
                    cuoc_bs = 0;

                    gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
                }
            }
            catch (Exception)
            {
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
            }
        }

        /// <summary>
        /// Unit 520 calls CPN_GTRI_CUOC_DV_LS with twelve parameters, ending with the numeric date.
        /// Other units call CPN_GTRI_CUOC_DV_PHAT with the first eleven. A blank service returns an
        /// empty table with no columns.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            object[] Pr_panel = new object[] {2,b_ma_kh,b_ma_dtac,b_dv,b_kl,b_tinh,b_huyen,b_qte,b_kgia,b_cchinh,b_noi_gui};

            DataTable p = new DataTable();

            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();

            try
            {
                if (b_dv.Trim() != "")
                {
                    object[] Pr_2 = new object[] { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia,b_cchinh,b_noi_gui,b_ngay_ht};

                    if (nsd.ma_dvi == "520")
                    {
                        p = dbsql.Fdt_LKE(Pr_2, "CPN_GTRI_CUOC_DV_LS");
                    }

                    else p = dbsql.Fdt_LKE(Pr_panel, "CPN_GTRI_CUOC_DV_PHAT");
                }          

                               
            }

            catch (Exception ex)
            {
                // p is still the fresh table here, because it is assigned only when a query
                // returns. Adding loi therefore gives exactly one column, which cuoc_bo_sung tests
                // for.
                p.Columns.Add("loi");

                p.Rows.Add();

                p.Rows[0][0] = ex.Message;
            }

            return p;
        }
       
        /// <summary>
        /// Performs the same COD fee lookup as P_CUOC_COD but takes amount, tinh and huyen as
        /// arguments and returns the fee. A blank huyen is sent as "0", and any failure returns 0.
        /// </summary>
        private int P_HOI_CUOC_COD(int b_tien_cod, string b_tinh, string b_huyen)
        {
            try
            {
                string b_ma_dt = ((UltraCombo)ma_dtac).Value.ToString();

                if(b_huyen=="")
                {
                    b_huyen = "0";
                }    

                
                string b_quan_ly = "0";

                try
                {
                    object[] Pr_dsuat = new object[] { (object)b_ma_dt, (object)b_tien_cod, (object)b_tinh, (object)b_huyen, (object)b_quan_ly };

                    DataTable p = dbsql.Fdt_LKE(Pr_dsuat, "CPN_MA_COD_CT");

                    // The fee is the sum of the first two columns after removing commas, e.g.
                    // "20,000" + "2,000" = 22000.
                    int cuoc_cod1 = Int32.Parse(p.Rows[0][0].ToString().Replace(",", "")) + Int32.Parse(p.Rows[0][1].ToString().Replace(",", ""));

                    return cuoc_cod1;
                }
                catch
                {
                    return 0;
                }

              }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Scans band 0 columns right of the active cell, below the form member b_so_cot. It
        /// activates the first editable, visible one and tabs once more from it; setting i to
        /// b_so_cot ends the loop. With no match the active cell stays put.
        /// </summary>
        private void next_cell(UltraGrid gr)
        {
            string key =  gr.ActiveCell.Column.Key;

            int c = gr.ActiveCell.Column.Index;

            for (int i = c + 1; i < b_so_cot; i++)
            {
               
                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                {
                    if (!gr.DisplayLayout.Bands[0].Columns[i].Hidden)
                    {
                        gr.ActiveRow.Cells[i].Activate();
                        gr.PerformAction(UltraGridAction.NextCellByTab);
                        i = b_so_cot;
                    }
                }
            }
        }

        /// <summary>
        /// With chk_tn checked, a code found in se.b_dt_tinh, or any two-character code, triggers
        /// cuoc_chinh and a move. An unknown code on the tinh column shows a message and sets
        /// b_so_hieu_enter to "0"; on other columns the cursor just moves on. With chk_tn clear,
        /// the code is checked against the dr_den list.
        /// </summary>
        private void ktra_tinh(UltraGrid gr)
        {
            int b_ok = 0;

            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();

            if (chk_tn.Checked)
            {
                string sma_tinh = gr.ActiveRow.Cells["tinh"].Text.ToString().Trim();
             

                // Only the lookup key is upper-cased; the cell keeps the typed case.
                int i = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", sma_tinh.ToUpper());

                if (i >= 0)
                {
                    cuoc_chinh();

                    grid2.next_cell(gr);
                }
                else
                {
                    if (sma_tinh.Length == 2)
                    {
                        cuoc_chinh();

                        grid2.next_cell(gr);
                    }
                    else
                    {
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
            {
                string sma_tinh = gr.ActiveRow.Cells["tinh"].Text.ToString().Trim();

                try
                {
                    // The drop-down's selected row overrides the typed text. With no selection
                    // this throws, and the typed text is kept.
                    sma_tinh = dr_den.SelectedRow.Cells["ma"].Text;
                }
                catch (Exception)
                {

                }


                // An exact match moves the cursor and then writes the matched code back to tinh,
                // so a dr_den selection replaces what was typed. With no match the cell and cursor
                // stay as they were.
                for (int i = 0; i < dr_den.Rows.Count; i++)
                {
                    if (dr_den.Rows[i].Cells["ma"].Value.ToString() == sma_tinh)
                    {
                        grid2.next_cell(gr);

                        b_ok = 1;
                        break;
                    }
                }

                if (b_ok == 0)
                {
                    MessageBox.Show("Lỗi: mã nước không hợp lệ");

                }
                else
                {
                    gr.ActiveRow.Cells["tinh"].Value = sma_tinh;
                }
            }
        }

        private void p_tinh_next()
        {

        }
    }
}
