/*
 * Builds the partner manifest report and handles Enter-key data entry in the shipment grid gr_lke.
 * bd3_doitac_2 loads the manifest detail rows, copies them into a one- or two-column BK table and
 * a one-row CH header table, and sends both to an Excel template or a report viewer. The Enter
 * handler validates the active cell by its column key. It recomputes charges through ktra_tinh,
 * P_CUOC_COD, cuoc_bo_sung and tong_cuoc, then moves on with grid2.next_cell. After each step,
 * P_DI_CHUYEN compares the column before and after the move; if the cell did not change, it sends
 * focus back to the so_hieu box.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using System.Data.OracleClient;
using QuameFen;
using Infragistics.Win.UltraWinDropDownButton;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid.ExcelExport;
namespace transporter.Forms.KT
{
    public partial class bke_di_tc : fnhap
    {
        #region In bke doi tac 2
        /// <summary>
        /// Builds the BK and CH tables for manifest b_so_bke and outputs them. b_kieu_in "E" fills
        /// the Excel template and "I" prints it. Any other value opens the .rpt report in BC_KT.
        /// b_so_cot set to 2 lays the rows out side by side.
        /// </summary>
        void bd3_doitac_2(string b_kieu_in,int b_so_cot,string b_so_bke)
        {
            #region doan code check password
            // a is read for ma_dvi, which chooses the header columns and the weight source. It
            // also supplies ten_dvi for the header and ten_sv, ten_db and ten_dbo for the Excel
            // calls.
            Cthuvien.se.se_nsd a = Cthuvien.se.Fse_KTRA();
            #endregion

            DataSet ds = new DataSet();
            DataSet dsbk = new DataSet();
            DataTable __data = new DataTable();
            DataTable __data1 = new DataTable();
            DataTable __data2 = new DataTable();


            String ngay=ngay_dk_den.Text;
            // The manifest number is the eighth and last query argument. The other seven are fixed
            // values.
            object[] _obj = { "", "0", "0", "0", "", "1", "", b_so_bke, };

            try
            {
                // Table 0 of dsbk holds the detail rows used throughout. Table 1 is read later for
                // the kluong_bke total.
                dsbk = dbsql.Fds_LKE(_obj, "CPN_DTAC_BK_CT");
                __data = dsbk.Tables[0];
                
                // A query error or an empty manifest shows a message and ends the method before
                // any table is built.
                if (__data.Rows.Count == 0) { MessageBox.Show("Không có số liệu"); return; }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            
            // xu li data       
            
            //########## Create table BK
            
            DataTable bk = new DataTable();

            // The fill code below writes these columns by index, so their order is fixed. Indexes
            // 0 to 8 are the left block.
            bk.Columns.Add("stt", typeof(string));
            bk.Columns.Add("so_hieu", typeof(string));
            bk.Columns.Add("ma_kh", typeof(string));
            bk.Columns.Add("kluong", typeof(string));
            bk.Columns.Add("tinh", typeof(string));
            bk.Columns.Add("ghi_chu", typeof(string));
            bk.Columns.Add("ttdn", typeof(string));
            bk.Columns.Add("bill_dtac", typeof(string));
            bk.Columns.Add("dthu", typeof(int));
            
            // In two-column mode the right block takes indexes 9 to 17, in the same order as the
            // left block. In any other mode, the code below adds no rows, so BK keeps only its
            // nine columns.
            if (b_so_cot == 2)
            {
                bk.Columns.Add("stt_1", typeof(string));
                bk.Columns.Add("so_hieu_1", typeof(string));
                bk.Columns.Add("ma_kh_1", typeof(string));
                bk.Columns.Add("kluong_1", typeof(string));
                bk.Columns.Add("tinh_1", typeof(string));
                bk.Columns.Add("ghi_chu_1", typeof(string));
                bk.Columns.Add("ttdn_1", typeof(string));
                bk.Columns.Add("bill_dtac_1", typeof(string));
                bk.Columns.Add("dthu_1", typeof(int));   
            }
            
            #region Check 2 cot
            if (b_so_cot == 2)
            {
                // Splits the rows into halves. With 5 rows, b_so_cot_1 is 2.5 and b_int is 2. BK
                // rows 1 and 2 then hold source rows 1–2 on the left and rows 3–4 on the right,
                // numbered 3 and 4.
                double b_so_cot_1 = __data.Rows.Count / 2.0;
                int b_int = (int)Math.Floor(b_so_cot_1);

                //########## Get data cot 1
                for (int i = 0; i < b_int; i++)
                {
                    DataRow dr = bk.NewRow();

                    // The stt value is the 1-based position in the source. The string column
                    // stores it as text.
                    dr[0] = i + 1;
                    dr[1] = __data.Rows[i][1].ToString();
                    dr[2] = __data.Rows[i][2].ToString();
                    dr[3] = __data.Rows[i][3].ToString();
                    dr[4] = __data.Rows[i][4].ToString();
                    dr[5] = __data.Rows[i][5].ToString();
                    dr["ttdn"] = __data.Rows[i]["ttdn"].ToString();
                    dr["bill_dtac"] = __data.Rows[i]["bill_dtac"].ToString();
                    // dthu is an int column. A blank value or a missing dthu column throws here,
                    // the error is ignored, and the cell stays null.
                    try {dr["dthu"] = __data.Rows[i]["dthu"].ToString();}
                    catch{}

                    // Get data cot 2
                    dr[9] = i + b_int + 1;
                    // The right half reads the row b_int places further on, so the two columns
                    // never repeat a source row.
                    dr[10] = __data.Rows[i + b_int][1].ToString();
                    dr[11] = __data.Rows[i + b_int][2].ToString();
                    dr[12] = __data.Rows[i + b_int][3].ToString();
                    dr[13] = __data.Rows[i + b_int][4].ToString();
                    dr[14] = __data.Rows[i + b_int][5].ToString();
                    dr[15] = __data.Rows[i + b_int]["ttdn"].ToString();
                    dr[16] = __data.Rows[i + b_int]["bill_dtac"].ToString();
                    try { dr[17] = __data.Rows[i + b_int]["dthu"].ToString(); }
                    catch{}

                    bk.Rows.Add(dr);
                    bk.AcceptChanges();
                }


                //########## Check ve le thi lo lan sau
                if (b_int < Math.Ceiling(b_so_cot_1))
                {
                    // With an odd count, Ceiling exceeds Floor, for example 3 against 2 for 5
                    // rows. The last source row then gets its own BK row, filled only in the
                    // right-hand block and numbered with the total count.
                    DataRow dr = bk.NewRow();

                    dr[9] = __data.Rows.Count;
                    dr[10] = __data.Rows[__data.Rows.Count - 1][1].ToString();
                    dr[11] = __data.Rows[__data.Rows.Count - 1][2].ToString();
                    dr[12] = __data.Rows[__data.Rows.Count - 1][3].ToString();
                    dr[13] = __data.Rows[__data.Rows.Count - 1][4].ToString();
                    dr[14] = __data.Rows[__data.Rows.Count - 1][5].ToString();
                    dr[15] = __data.Rows[__data.Rows.Count - 1]["ttdn"].ToString();
                    dr[16] = __data.Rows[__data.Rows.Count - 1]["bill_dtac"].ToString();
                    try
                    {
                        dr[17] = __data.Rows[__data.Rows.Count - 1]["dthu"].ToString();
                    }
                    catch{}
                    bk.Rows.Add(dr);
                    bk.AcceptChanges();
                }
            }
            #endregion
            
            
            // The copy is named BK, and the report or template looks the table up by that name.
            __data1 = bk.Copy();
            __data1.TableName = "BK";
            ds.Tables.Add(__data1);


            //#########Create table CHUNG
            DataTable __data2cot = dbsql.Fdt_LKE(ma_dtac.Value.ToString(), "CPN_MA_KH_TEN");


            // CH is a single header row. Which columns it has depends on the unit code.
            DataTable ch = new DataTable();
            ch.TableName = "CH";
            ch.Columns.Add("tinh", typeof(string));
            ch.Columns.Add("tong", typeof(string));
            ch.Columns.Add("ngay_ht", typeof(string));
            ch.Columns.Add("ten_dvi", typeof(string));
            ch.Columns.Add("ten_bc", typeof(string));
            // Only these unit codes get the five extra summary columns. Every other unit gets only
            // tinh, tong, ngay_ht, ten_dvi, ten_bc and barcode.
            if (a.ma_dvi == "530" || a.ma_dvi == "531" || a.ma_dvi == "532"
                || a.ma_dvi == "740" || a.ma_dvi == "741" || a.ma_dvi == "743"
                || a.ma_dvi == "170" || a.ma_dvi == "171" || a.ma_dvi == "180" || a.ma_dvi == "183" || a.ma_dvi == "181" || a.ma_dvi == "182"
                || a.ma_dvi == "184" || a.ma_dvi == "260" || a.ma_dvi == "430" || a.ma_dvi == "280" || a.ma_dvi == "510" || a.ma_dvi == "660"
                || a.ma_dvi == "210" || a.ma_dvi == "900" || a.ma_dvi == "910" || a.ma_dvi == "920" || a.ma_dvi == "890" || a.ma_dvi == "350"
                || a.ma_dvi == "351" || a.ma_dvi == "190" || a.ma_dvi == "930" || a.ma_dvi == "130" || a.ma_dvi == "950" || a.ma_dvi == "490"
                || a.ma_dvi == "640" || a.ma_dvi == "641" || a.ma_dvi == "642" || a.ma_dvi == "650" || a.ma_dvi == "520" || a.ma_dvi == "160"
                || a.ma_dvi == "170" || a.ma_dvi == "120"
                )
            {
                ch.Columns.Add("so_bke", typeof(string));
                ch.Columns.Add("tong_kl", typeof(string));
                ch.Columns.Add("tong_sl", typeof(string));
                ch.Columns.Add("dtac", typeof(string));
                ch.Columns.Add("cod", typeof(string));
            }
            ch.Columns.Add("barcode", typeof(string));

            // The row is addressed by index. tinh takes the first field of the customer-name
            // lookup for the selected partner, and tong takes the row count.
            ch.Rows.Add();
            ch.Rows[0][0] = __data2cot.Rows[0][0].ToString();
            ch.Rows[0][1] = __data.Rows.Count;
            ch.Rows[0][2] = ngay_ht.Text;
            ch.Rows[0][3] = a.ten_dvi;
            ch.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            // With the extended columns, index 5 is so_bke, 6 is tong_kl, 7 is tong_sl and 8 is
            // dtac. Without them, index 5 is barcode and there is no index 6 or higher.
            ch.Rows[0][5] = so_id_ctu.Text;
            __data2 = dsbk.Tables[1].Copy();

            try
            {
                // Units 740, 741 and 743 take the weight from the manifest total kluong_bke in the
                // second result table, formatted with CH_CSO. Other units sum the kluong column of
                // the detail rows. A failure leaves tong_kl empty.
                if (a.ma_dvi == "740" || a.ma_dvi == "741" || a.ma_dvi == "743")
                {
                    ch.Rows[0][6] = chuyen.CH_CSO(__data2.Rows[0]["kluong_bke"].ToString(), -1);
                }
                else{ch.Rows[0][6] = bang.Fn_TIM_TONG(__data, "kluong");}
            }
            catch { }

            // tong_sl repeats the row count, and dtac gets the partner code. cod is always set to
            // an empty string.
            ch.Rows[0][7] = __data.Rows.Count;
            ch.Rows[0][8] = ma_dtac.Value.ToString();
            ch.Rows[0]["cod"] = "";

            object[] _obj2 = { "K" + ma_dtac.Text };

            ds.Tables.Add(ch);
            
            #region Check Ten Bao cao
            // The fallback name is used when the PBP_KIEU_BC lookup fails or returns no rows. The
            // name picks both the .xml template and the .rpt file.
            string tenbc = "bd3_dtac";
            try
            {
                DataTable ii = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");

                tenbc = ii.Rows[0]["ten_bc"].ToString();

            }
            catch { }
            #endregion

            #region thuc thi mau excel
            // fileExc is passed by reference to the Excel helpers, which may set it.
            String fileExc = "";

            if (b_kieu_in == "E")
            {
                try
                {                                   
                    // t and h come from the session fields ten_db and ten_dbo. If parsing fails
                    // partway, the values already parsed stay and the rest stay 0. r and f are
                    // always 0.
                    float t = 0, h = 0, r = 0, f = 0;
                    #region tinh le
                    try
                    {
                        t = float.Parse(a.ten_db);
                        h = float.Parse(a.ten_dbo);
                    }
                    catch { }
                    #endregion
                    // "E" fills the template from ds into the output/ folder. "I" calls PrintExcel
                    // with the same arguments.
                    c_excelmau.InputExcel(ds, tenbc + ".xml", "output/", ref fileExc, a.ten_sv, t, h, r, f);
                    
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else if (b_kieu_in == "I")
            {
                try
                {
                    float t = 0, h = 0, r = 0, f = 0;
                    #region tinh le
                    try
                    {
                        t = float.Parse(a.ten_db);
                        h = float.Parse(a.ten_dbo);
                    }
                    catch { }
                    #endregion
                    c_excelmau.PrintExcel(ds, tenbc + ".xml", "output/",ref fileExc, a.ten_sv, t, h, r, f);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            
            #endregion
            else
            {
                // Any other print type opens the Crystal-style .rpt viewer on the same DataSet,
                // with no file name.
                BC_KT f1 = new BC_KT(ds, tenbc + ".rpt", "");
                f1.Show();
            }
            
        }
        # endregion
        
        
        
        #region Enter
        /// <summary>
        /// Runs only for Enter. The column key of the active cell picks the validation and charge
        /// steps. Most cases end by moving to the next editable cell and calling P_DI_CHUYEN with
        /// the starting column.
        /// </summary>
        void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            #region doan code check password
            Cthuvien.se.se_nsd a = Cthuvien.se.Fse_KTRA();
            #endregion
            if (e.KeyCode == Keys.Return)
            {
                // b_enter is a shared flag set on every Enter, before the column is known.
                b_enter = true;
                string b_cot = "";
                try
                {
                    // If there is no active cell, the key stays empty and no case matches, so
                    // Enter does nothing more.
                    b_cot = gr_lke.ActiveCell.Column.Key;
                }
                catch { }
                switch (b_cot)
                {
                    #region ma_kh

                    // The customer code must match a "ma" value in se.b_dt_ma_kh. If no row
                    // matches, or any step throws, a message is shown and the cursor stays on the
                    // cell.
                    case "ma_kh":
                        try
                        {
                            string b_ma_kh;
                            b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                            
                            String yy = "K";
                            // Linear scan. yy switches from "K" to "C" on the first match.
                            for(int j = 0;j<se.b_dt_ma_kh.Rows.Count;j++)
                            {

                                if(b_ma_kh==se.b_dt_ma_kh.Rows[j]["ma"].ToString())
                                {
                                    yy = "C";
                                    break;
                                }
                               
                            }

                            if (yy == "K") { MessageBox.Show ("lỗi:khách hàng không hợp lệ:lỗi");
                                // This break leaves the switch, which skips the move to the next
                                // cell.
                                break;
                            }
                            
                            grid2.next_cell(gr_lke);
                            P_DI_CHUYEN(b_cot);
                        }
                        catch { MessageBox.Show ("lỗi:khách hàng không hợp lệ:lỗi");
                        }
                        break;
                    #endregion
                    #region kluong
                    case "kluong":
                        try
                        {
                            // Accepts only a whole number once commas are removed, so "1,250"
                            // passes as 1250. "1.5" or text fails, shows the message and keeps the
                            // cursor in place.
                            int b_gtri_kluong = int.Parse(gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", ""));
                            grid2.next_cell(gr_lke);
                            P_DI_CHUYEN(b_cot);
                        }
                        catch { MessageBox.Show("loi:khối lượng không hợp lệ:loi"); }
                        break;
                    #endregion
                    #region tinh
                    // The same steps run for tinh, huyen, kluong_phat and loai_bp_phat. If
                    // ktra_tinh leaves the cursor where it was, P_DI_CHUYEN treats that as the end
                    // of the row and focuses so_hieu.
                    case "tinh":
                        ktra_tinh(gr_lke);
                        tong_cuoc();
                        P_DI_CHUYEN(b_cot);
                        break;
                    #endregion
                    #region huyen
                    case "huyen":
                        ktra_tinh(gr_lke);
                        tong_cuoc();
                        P_DI_CHUYEN(b_cot);
                        break;
                    #endregion
                    #region bill_dtac
                    case "bill_dtac":
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;
                    #endregion
                    #region dchi
                    case "dchi":
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;
                    #endregion
                    #region ghi_chu
                    case "ghi_chu":
                        // In the ghi_chu column, a non-empty b_so_id_ctu together with a row that
                        // is not the first and has a row after it makes Enter append a new row.
                        // The cursor then starts in its kluong cell. In all other cases focus
                        // returns to so_hieu.
                        if (b_so_id_ctu != "")// check co phai la khi nhan thuc hien
                        {
                            if (gr_lke.ActiveRow.HasNextSibling() & (gr_lke.ActiveRow.Index > 0))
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
                    #endregion
                    #region cuoc_phat
                    case "cuoc_phat":
                        #region set toa do
                        // Blank cuoc_phat and ppnl become "0" so the parses below do not fail.
                        if (gr_lke.ActiveRow.Cells["cuoc_phat"].Text == "")
                        {
                            gr_lke.ActiveRow.Cells["cuoc_phat"].Value = "0";
                        }
                        if (gr_lke.ActiveRow.Cells["ppnl"].Text == "")
                        {
                            gr_lke.ActiveRow.Cells["ppnl"].Value = "0";
                        }
                        #endregion
                        if (chk_vat.Checked)
                        {
                            // With VAT checked, vat is 10% of cuoc_phat rounded to a whole number,
                            // for example 25000 gives 2500. Unchecked, the existing vat value is
                            // kept.
                            gr_lke.ActiveRow.Cells["vat"].Value = Math.Round(double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) * 0.1);
                        }
                       
                        // Total is cuoc_phat + ppnl + cuoc_bs + vat. For example, 25000 + 5000 + 0
                        // + 2500 gives 32500. Only VND totals are rounded to whole units; other
                        // currencies keep their decimals.
                        if (gr_lke.ActiveRow.Cells["ma_nt"].Value.ToString() == "VND")
                        {
                            gr_lke.ActiveRow.Cells["tong"].Value = Math.Round(double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString()), 0);
                        }
                        else
                        {
                            gr_lke.ActiveRow.Cells["tong"].Value = double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString());
                        }
                        
                        tong_cuoc();
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;
                    #endregion

                    #region DV Bo sung
                    // Prices the extra service first. cuoc_bo_sung writes cuoc_bs, and tong_cuoc
                    // runs afterwards.
                    case "dv_bs":
                        cuoc_bo_sung();
                        tong_cuoc();
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;
                    #endregion
                    #region cuoc_bs
                    case "cuoc_bs":
                        grid2.next_cell(gr_lke);
                        tong_cuoc();
                        P_DI_CHUYEN(b_cot);
                        break;
                    #endregion
                    #region COD
                    case "cod":
                        // Sets cuoc_bs from the COD fee lookup before the note is built.
                        P_CUOC_COD();
                        if (gr_lke.ActiveRow.Cells["cod"].Text.ToString().Trim() != "0"
                            & gr_lke.ActiveRow.Cells["cod"].Text.ToString() != "")
                        {
                            #region Check ma_dvi
                            string ktra = "";
                            // These units write the amount in CH_CSO format followed by "; ".
                            // Other units write it in thousands with integer division, so 150,000
                            // gives "Thu 150K" and 1,500 gives "Thu 1K".
                            if (a.ma_dvi == "740" || a.ma_dvi == "741" || a.ma_dvi == "743" || a.ma_dvi == "730"
                                || a.ma_dvi == "170" || a.ma_dvi == "171" || a.ma_dvi == "172"
                                )
                            {
                                ktra = " Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["cod"].Text.ToString().Replace(",", ""), -1) + "; ";
                            }
                            else
                            {
                                ktra = "Thu " + (int.Parse(gr_lke.ActiveRow.Cells["cod"].Text.ToString().Replace(",", "")) / 1000).ToString() + "K";
                            }
                            #endregion
                            // The note is added only if that exact text is not already there, so
                            // pressing Enter again does not stack duplicates.
                            if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(ktra))
                            {
                                gr_lke.ActiveRow.Cells["ghi_chu"].Value = (ktra + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString());
                            }
                        }
                        grid2.next_cell(gr_lke);
                        tong_cuoc();
                        P_DI_CHUYEN(b_cot);
                        break;
                    #endregion
                    #region kluong_phat
                    case "kluong_phat":
                        ktra_tinh(gr_lke);
                        tong_cuoc();
                        P_DI_CHUYEN(b_cot);
                        break;
                    #endregion
                    #region loai_bp_phat
                    case "loai_bp_phat":
                        ktra_tinh(gr_lke);
                        tong_cuoc();
                        P_DI_CHUYEN(b_cot);
                        break;
                    #endregion
                    #region VAT
                    case "vat":
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;
                    #endregion
                    #region tong
                    // Reverse calculation: the typed total is split back into cuoc_phat and ppnl,
                    // keeping their existing ratio. Blank ppnl, cuoc_bs or tong cells are not
                    // handled here and make the parse throw.
                    case "tong":
                        string b_cuoc_phat_sv1 = gr_lke.ActiveRow.Cells["cuoc_phat"].Text;
                        if (b_cuoc_phat_sv1 == "")
                            b_cuoc_phat_sv1 = "0";
                        double b_vat_uh11 = 0;
                        double b_cuoc_phat_uh1 = double.Parse(b_cuoc_phat_sv1);
                        double b_ppnl_uh1 = double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Text);
                        double b_cuoc_bo_sung_uh1 = double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                        double b_tong_uh1 = double.Parse(gr_lke.ActiveRow.Cells["tong"].Text);

                        if (chk_vat.Checked)
                        {
                            // With VAT checked, the total is treated as including 10% VAT, so VAT
                            // is tong/11, rounded to 4 decimals. Unchecked, vat becomes 0.
                            b_vat_uh11 = Math.Round(b_tong_uh1 / 11, 4);
                           }
                        double kk = 0;
                        if (b_cuoc_phat_uh1 > 0)
                        {
                            // kk is the old ppnl-to-cuoc_phat ratio. When cuoc_phat is 0, kk stays
                            // 0 and the whole remainder goes to cuoc_phat.
                            kk = b_ppnl_uh1 / b_cuoc_phat_uh1;

                        }


                        // Example: tong 33000, VAT 3000, cuoc_bs 0, old cuoc_phat 20000 and ppnl
                        // 5000. Then kk is 0.25, cuoc_phat is 30000/1.25 = 24000, and ppnl is
                        // 6000, which adds back to 33000.
                        b_cuoc_phat_uh1 = (b_tong_uh1 - b_vat_uh11 - b_cuoc_bo_sung_uh1) / (1 + kk);
                        b_ppnl_uh1 = b_tong_uh1 - b_vat_uh11 - b_cuoc_phat_uh1 - b_cuoc_bo_sung_uh1;

                        gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_cuoc_phat_uh1;
                        gr_lke.ActiveRow.Cells["ppnl"].Value = b_ppnl_uh1;
                        gr_lke.ActiveRow.Cells["vat"].Value = b_vat_uh11;
                        tong_cuoc();
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;
                    #endregion
                }
            }
        }
        #endregion
        #region check cot Enter =1
        /// <summary>
        /// End-of-row check after a move. If the active column is still the one where Enter was
        /// pressed, no later editable cell was found. Focus then goes to so_hieu and b_bstt is set
        /// to "K".
        /// </summary>
        void P_DI_CHUYEN(string b_cot)
        {
            
            string b_cot_end = gr_lke.ActiveCell.Column.Key;  
            // check enter
            if (b_cot == b_cot_end)
            {
                so_hieu.Focus();
                b_bstt = "K";

            }

        }
        #endregion
        #region xu ly ma_co
        /// <summary>
        /// Sets cuoc_bs of the active row to the COD fee for the row's province, district and
        /// amount. Any failure leaves cuoc_bs as it was.
        /// </summary>
        void P_CUOC_COD()
        {
            string b_ma_kh;
            object t11 = ma_dtac.Value;

            b_ma_kh = t11.ToString();
            int b_tien_cod;
            try
            {
                // A blank or non-numeric COD amount is priced as 0.
                b_tien_cod = int.Parse(gr_lke.ActiveRow.Cells["cod"].Value.ToString().Replace(",", ""));
            }
            catch{
                b_tien_cod = 0;
            }    
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Value.ToString();
            String b_ma_dvi = "0";

            try
            {

                // The argument order is customer, amount, province, district, unit. The customer
                // is the selected partner and the unit is fixed at "0".
                object[] _obj = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ma_dvi };

                DataTable __data = dbsql.Fdt_LKE(_obj, "CPN_MA_COD_CT");
                // The fee is the sum of the first two columns of the first result row, with commas
                // removed. For example, "12,000" and "3,000" give 15000.
                int a11 = int.Parse(__data.Rows[0][0].ToString().Replace(",", "")) + int.Parse(__data.Rows[0][1].ToString().Replace(",", ""));

                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = a11.ToString();
            }
            catch { }

            
        }
        #endregion
        #region cuoc bo sung
        /// <summary>
        /// Prices the extra service in dv_bs and writes the partner part, cuoc_dtac, into cuoc_bs.
        /// An empty service sets cuoc_bs to 0, and so does an unexpected error anywhere in the
        /// method.
        /// </summary>
        void cuoc_bo_sung()
        {
            try
            {
            #region doan code check password
            Cthuvien.se.se_nsd a = Cthuvien.se.Fse_KTRA();
            #endregion
                double b_cuoc = 0;
                double cuoc_trahang = 0;
                DataTable __data22 = new DataTable();
                String ma_dich_vu = gr_lke.ActiveRow.Cells["dv_bs"].Text;
                String so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;

                if (ma_dich_vu.Trim() != "")
                {
                    String a_ma_dtac1 = "";
                    try
                    {
                        a_ma_dtac1 = ma_dtac.Value.ToString();
                    }
                    catch { }
                    String a_kluong1 = gr_lke.ActiveRow.Cells["kluong_phat"].Text.Replace(",", "");
                    String a_ma_kh1 = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    String a_tinh1 = gr_lke.ActiveRow.Cells["tinh"].Text;
                    
                    int a_huyen1 = 0;
                    // The district flag is 1 only when the huyen cell is exactly "1". Any other
                    // text counts as 0.
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") a_huyen1 = 1;
                    int kq = 0;
                    String a_ma_dv1 = ma_dich_vu;
                    // A two-character province code sets kq to 1. kq is passed on as b_qte.
                    if (gr_lke.ActiveRow.Cells["tinh"].Text.Length == 2)
                        kq = 1;
                    // The origin defaults to "HNI". Only unit 320 looks it up from the bill's
                    // current unit, and it falls back to "HNI" when the lookup returns no rows.
                    String noigui = "HNI";
                    #region noi gui theo don vi
                    if (a.ma_dvi == "320")
                    {
                        #region ngay_gui
                        object[] _objvan = { gr_lke.ActiveRow.Cells["so_id"].Text };

                        DataTable _datavan = dbsql.Fdt_LKE(_objvan, "CPN_BILL_DI_MADVI_HTAI");

                        if (_datavan.Rows.Count > 0)
                        {
                            noigui = _datavan.Rows[0]["ma_dvi_htai"].ToString();
                        }
                        else
                        {
                            noigui = "HNI";
                        }
                        #endregion
                    }
                    #endregion
                    // The displayed date is converted with CNG_SO and passed on. Only unit 520's
                    // price query uses it.
                    int ngayht = chuyen.CNG_SO(ngay_ht.Text);

                    try
                    {
                        if (a_ma_dv1.Trim() != "")
                        {
                            __data22 = P_CUOC_DV(2, a_ma_kh1, a_ma_dtac1, a_ma_dv1, a_kluong1, a_tinh1, a_huyen1,
                                            kq, "0", "0", noigui,ngayht);

                            // A single-column result is the error table built by P_CUOC_DV. Unit
                            // 220 ignores it silently and keeps cuoc_bs unchanged; every other
                            // unit shows the "loi" message and stops.
                            if (__data22.Columns.Count == 1)
                            {
                                    if (a.ma_dvi == "220")
                                    {
                                    }
                                    else
                                    {
                                        MessageBox.Show(__data22.Rows[0]["loi"].ToString());
                                        return;
                                    }
                            }
                            else
                            {
                                // Both totals are summed over every result row. Only cuoc_dtac is
                                // written to the grid.
                                b_cuoc = bang.Fn_TIM_TONG(__data22, "cuoc");
                                cuoc_trahang = bang.Fn_TIM_TONG(__data22, "cuoc_dtac");
                                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = cuoc_trahang;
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
                    b_cuoc = 0;
                    gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
                }
            }
            catch (Exception )
            {
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
            }
        }
        #endregion
        #region import data from SQL Server
        /// <summary>
        /// Runs the service price query. An empty service returns a table with no columns. A query
        /// error returns a one-column "loi" table holding the message, which callers use to tell
        /// failure from data.
        /// </summary>
        DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl,
       string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui,int b_ngay_ht)
        {
            // The first argument is always 2, whatever b_kieu holds. This array has no date and
            // serves every unit except 520.
            object[] _obj = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
            DataTable __data11 = new DataTable();
            Cthuvien.se.se_nsd a = Cthuvien.se.Fse_KTRA();
            try
            {
                if (b_dv.Trim() != "")
                {
                    object[] _obj22 = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui,b_ngay_ht };
                    // Unit 520 uses the dated query with twelve arguments. All other units use the
                    // undated query.
                    if (a.ma_dvi == "520")
                    {
                        __data11 = dbsql.Fdt_LKE(_obj22, "CPN_GTRI_CUOC_DV_LS");
                    }
                    else
                        __data11 = dbsql.Fdt_LKE(_obj, "CPN_GTRI_CUOC_DV_PHAT");
                }
            }
            catch (Exception e)
            {
                __data11.Columns.Add("loi");
                __data11.Rows.Add();
                __data11.Rows[0][0] = e.Message;
            }
            return __data11;

        }

        #endregion
        #region HOI COD
        /// <summary>
        /// Returns the COD fee for an amount, province and district, using the same lookup and sum
        /// as P_CUOC_COD but without touching the grid. Any failure returns 0.
        /// </summary>
        int P_HOI_CUOC_COD(int b_tien_cod, string b_tinh, string b_huyen)
        {

            try
            {
                string b_ma_kh;
                object t1 = ma_dtac.Value;

                b_ma_kh = t1.ToString();
                // A blank district is sent as "0".
                if (b_huyen == "") b_huyen = "0";
                String b_ma_dvi = "0";

                try
                {

                    object[] _obj = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ma_dvi };

                    DataTable __data = dbsql.Fdt_LKE(_obj, "CPN_MA_COD_CT");
                    int a1 = int.Parse(__data.Rows[0][0].ToString().Replace(",", "")) + int.Parse(__data.Rows[0][1].ToString().Replace(",", ""));

                    return a1;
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
        #endregion
        #region next cell
        /// <summary>
        /// Moves to the first column after the active one that is both editable and visible, and
        /// opens it for editing. The search stops before the b_so_cot field; if nothing qualifies,
        /// the active cell does not change.
        /// </summary>
        void next_cell(UltraGrid gr)
        {
            String b_cot = gr.ActiveCell.Column.Key;
            int a = gr.ActiveCell.Column.Index;

            for (int i = a + 1; i < b_so_cot; i++)
            {

                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                {
                    if (!gr.DisplayLayout.Bands[0].Columns[i].Hidden)
                    {

                        gr.ActiveRow.Cells[i].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode);
                        // Setting i to the limit ends the loop after the first match.
                        i = b_so_cot;
                    }

                }


            }

        }
        #endregion
        #region ktra tinh
        /// <summary>
        /// Checks the province code in the active row. With chk_tn checked, it checks domestic
        /// codes in se.b_dt_tinh. Otherwise it checks the country code against the dr_den list.
        /// </summary>
        void ktra_tinh(UltraGrid gr)
        {
            #region dieu kien
            int b_ck = 0;
            #endregion
            #region doan code check password
            Cthuvien.se.se_nsd a = Cthuvien.se.Fse_KTRA();
            #endregion
            if (chk_tn.Checked)
            {
                string tinh = gr.ActiveRow.Cells["tinh"].Text.ToString().Trim();
                // The code is matched in upper case, so "hn" is treated the same as "HN".
                int _row = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", tinh.ToUpper());
                if (_row >= 0)
                {
                    // A known province code, or any two-character code, runs cuoc_chinh and moves
                    // on.
                    cuoc_chinh();
                    grid2.next_cell(gr);
                }
                else
                {
                    if (tinh.Length == 2)
                    {
                        cuoc_chinh();
                        grid2.next_cell(gr);
                    }
                    else
                    {

                        // An unknown code shows an error only when the cursor is on tinh, and sets
                        // b_so_hieu_enter to "0". When the check is triggered from another column,
                        // the cursor just moves on.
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

                string hnoi = gr.ActiveRow.Cells["tinh"].Text.ToString().Trim();
                #region lkessss
                try
                {
                    // A selected row in dr_den overrides the typed value. If nothing is selected,
                    // the typed tinh text is used.
                    hnoi = dr_den.SelectedRow.Cells["ma"].Text;
                }
                catch (Exception)
                { }
                // The code is valid only if some dr_den row has the same "ma". The first match
                // moves the cursor and sets b_ck.
                for (int i = 0; i < dr_den.Rows.Count; i++)
                {
                    if (dr_den.Rows[i].Cells["ma"].Value.ToString() == hnoi)
                    {
                        grid2.next_cell(gr);
                        b_ck = 1;
                        break;
                    }
                }
                #endregion
                // On success the matched code is written back into the tinh cell. On failure the
                // cell is left as typed.
                if (b_ck == 0)
                {
                    MessageBox.Show("Lỗi: mã nước không hợp lệ");
                }
                else
                {
                    gr.ActiveRow.Cells["tinh"].Value =hnoi ;
                }

            }




        }
        #endregion
        #region tinh
        /// <summary>
        /// Has no body, so calling it does nothing.
        /// </summary>
        void p_tinh_next()
        {
        }
        #endregion
    }
}
