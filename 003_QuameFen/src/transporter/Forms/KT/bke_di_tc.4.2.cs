/*
 * Builds a printable listing from the detail rows of one listing number, and handles Enter-key
 * editing in the gr_lke grid. bd3_doitac_2 loads rows through dbsql. When two columns are asked
 * for, it folds them into side-by-side pairs, adds a one-row header table, and sends both tables
 * to an Excel template or to a QuameFen.BC_KT form. gr_lke_KeyDown acts on the key of the active
 * column: it checks the value and recalculates cells such as cuoc_bs, vat, tong, cuoc_phat and
 * ppnl. It then moves on through grid2.next_cell and P_DI_CHUYEN. The helpers P_CUOC_COD,
 * cuoc_bo_sung, P_CUOC_DV and ktra_tinh read the active row and the ma_dtac combo value, so a row
 * must be active when they run.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OracleClient;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

using Cthuvien;

namespace transporter.Forms.KT
{
    public partial class bke_di_tc : fnhap
    {

        /// <summary>
        /// Output mode comes from b_kieu_in: "E" sends the data to c_excelmau.InputExcel, "I" to
        /// c_excelmau.PrintExcel, and any other value to a report form. A b_so_cot of 2 lays the
        /// detail rows out in two halves side by side. Dataset ds ends up holding table BK with the
        /// detail and table CH with a single header row.
        /// </summary>
        private void bd3_doitac_2(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            se.se_nsd ls = se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataSet dsa = new DataSet();
            DataTable dt = new DataTable();

            DataTable dta = new DataTable();
            DataTable dta1 = new DataTable();

            try
            {
                // The stored query takes its arguments by position, so the order of this array
                // must match CPN_DTAC_BK_CT. Only the last slot carries the listing number
                // b_so_bke.
                object[] plan = new object[] { "", "0", "0", "0", "", "1", "", b_so_bke };
                dsa = dbsql.Fds_LKE(plan, "CPN_DTAC_BK_CT");
                dt = dsa.Tables[0];
                // With no detail rows, nothing is built or printed. A failing query is also
                // reported and ends the method before any table is made.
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

            // Every column is a string except dthu, which is Int32. Assigning a text value to dthu
            // makes the DataRow convert it, and that conversion throws when the text is not
            // numeric.
            DataTable dt1 = new DataTable();
            dt1.Columns.Add("stt", typeof(System.String));
            dt1.Columns.Add("so_hieu", typeof(System.String));
            dt1.Columns.Add("ma_kh", typeof(System.String));
            dt1.Columns.Add("kluong", typeof(System.String));
            dt1.Columns.Add("tinh", typeof(System.String));
            dt1.Columns.Add("ghi_chu", typeof(System.String));
            dt1.Columns.Add("ttdn", typeof(System.String));
            dt1.Columns.Add("bill_dtac", typeof(System.String));
            dt1.Columns.Add("dthu", typeof(Int32));
            
            // These nine "_1" columns land at indexes 9 to 17 in the same order as the first nine.
            // The index writes below depend on that order: stt_1 is at 9, so_hieu_1 at 10, and so
            // on up to dthu_1 at 17.
            if (b_so_cot == 2)
            {
                dt1.Columns.Add("stt_1", typeof(System.String));
                dt1.Columns.Add("so_hieu_1", typeof(System.String));
                dt1.Columns.Add("ma_kh_1", typeof(System.String));
                dt1.Columns.Add("kluong_1", typeof(System.String));
                dt1.Columns.Add("tinh_1", typeof(System.String));
                dt1.Columns.Add("ghi_chu_1", typeof(System.String));
                dt1.Columns.Add("ttdn_1", typeof(System.String));
                dt1.Columns.Add("bill_dtac_1", typeof(System.String));
                dt1.Columns.Add("dthu_1", typeof(Int32));
            }

            // When b_so_cot is not 2, dt1 keeps its columns but gets no rows.
            if (b_so_cot == 2)
            {
                // n is the size of the left half. For example, 7 rows give n1 = 3.5 and n = 3.
                // Rows 0 to 2 go on the left and rows 3 to 5 on the right, numbered 4 to 6. Row 6
                // is placed by the odd-count branch further down.
                double n1 = dt.Rows.Count / 2.0;
                int n = (int)Math.Floor(n1);
                for (int i = 0; i < n; i++)
                {
                    DataRow dr1 = dt1.NewRow();

                    // stt is a string column, so the integer i + 1 is stored as its text.
                    // Numbering starts at 1.
                    dr1[0] = i + 1;
                    // The source is read by position: columns 1 to 5 of dt fill so_hieu, ma_kh,
                    // kluong, tinh and ghi_chu. A change in the column order of the query output
                    // shifts these values into the wrong cells.
                    dr1[1] = dt.Rows[i][1].ToString();
                    dr1[2] = dt.Rows[i][2].ToString();
                    dr1[3] = dt.Rows[i][3].ToString();
                    dr1[4] = dt.Rows[i][4].ToString();
                    dr1[5] = dt.Rows[i][5].ToString();
                    dr1["ttdn"] = dt.Rows[i]["ttdn"].ToString();
                    dr1["bill_dtac"] = dt.Rows[i]["bill_dtac"].ToString();
                    
                    // A dthu value that cannot be converted to Int32 is skipped by the empty
                    // catch, so the cell stays null and the row is still added.
                    try
                    {
                        dr1["dthu"] = dt.Rows[i]["dthu"].ToString();
                    }
                    catch
                    {

                    }

                    // The right half pairs row i with row i + n, so its numbers continue from n +
                    // 1.
                    dr1[9] = i + n + 1;
                    dr1[10] = dt.Rows[i + n][1].ToString();
                    dr1[11] = dt.Rows[i + n][2].ToString();
                    dr1[12] = dt.Rows[i + n][3].ToString();
                    dr1[13] = dt.Rows[i + n][4].ToString();
                    dr1[14] = dt.Rows[i + n][5].ToString();
                    dr1[15] = dt.Rows[i + n]["ttdn"].ToString();
                    dr1[16] = dt.Rows[i + n]["bill_dtac"].ToString();
                    try
                    {
                        dr1[17] = dt.Rows[i + n]["dthu"].ToString();
                    }
                    catch
                    {
                    }

                    dt1.Rows.Add(dr1);
                    // Each added row is committed at once, so dt1 carries no pending Added state
                    // into the copy made below.
                    dt1.AcceptChanges();
                }

                // This branch runs only for an odd row count. For 7 rows, Ceiling(3.5) = 4 is
                // greater than n = 3, and one more line is added.
                if (n < Math.Ceiling(n1))
                {
                    DataRow dr1 = dt1.NewRow();
                    // Only the right-hand columns are filled. The left half of this final line
                    // stays null. Its number equals the row count, for example 7, which follows
                    // the last right-hand number, 6.
                    dr1[9] = dt.Rows.Count;
                    dr1[10] = dt.Rows[dt.Rows.Count - 1][1].ToString();
                    dr1[11] = dt.Rows[dt.Rows.Count - 1][2].ToString();
                    dr1[12] = dt.Rows[dt.Rows.Count - 1][3].ToString();
                    dr1[13] = dt.Rows[dt.Rows.Count - 1][4].ToString();
                    dr1[14] = dt.Rows[dt.Rows.Count - 1][5].ToString();
                    dr1[15] = dt.Rows[dt.Rows.Count - 1]["ttdn"].ToString();
                    dr1[16] = dt.Rows[dt.Rows.Count - 1]["bill_dtac"].ToString();
                    try
                    {
                        dr1[17] = dt.Rows[dt.Rows.Count - 1]["dthu"].ToString();
                    }
                    catch
                    {
                    }

                    dt1.Rows.Add(dr1);
                    dt1.AcceptChanges();
                }

            }

            // The detail goes into ds as a copy named BK, next to the header table CH added below.
            // Both then travel together to whichever output is chosen.
            dta = dt1.Copy();
            dta.TableName = "BK";
            ds.Tables.Add(dta);

            // The first cell of the first row of this lookup becomes the header's tinh value. The
            // lookup is keyed on the current ma_dtac combo value.
            DataTable dtct = dbsql.Fdt_LKE(((Infragistics.Win.UltraWinGrid.UltraCombo)ma_dtac).Value.ToString(), "CPN_MA_KH_TEN");

            dta1 = new DataTable();
            dta1.TableName = "CH";
            dta1.Columns.Add("tinh", System.Type.GetType("System.String"));
            dta1.Columns.Add("tong", System.Type.GetType("System.String"));
            dta1.Columns.Add("ngay_ht", System.Type.GetType("System.String"));
            dta1.Columns.Add("ten_dvi", System.Type.GetType("System.String"));
            dta1.Columns.Add("ten_bc", System.Type.GetType("System.String"));

            // For the unit codes listed here, five extra columns follow ten_bc: so_bke, tong_kl,
            // tong_sl, dtac and cod, at indexes 5 to 9. barcode then comes after them.
            if (ls.ma_dvi == "530" || ls.ma_dvi == "531" || ls.ma_dvi == "532" || ls.ma_dvi == "740" || ls.ma_dvi == "741" || ls.ma_dvi == "743" || ls.ma_dvi == "170" || ls.ma_dvi == "171" || ls.ma_dvi == "180" || ls.ma_dvi == "181" || ls.ma_dvi == "182" || ls.ma_dvi == "183" || ls.ma_dvi == "184" || ls.ma_dvi == "260" || ls.ma_dvi == "430" || ls.ma_dvi == "280" || ls.ma_dvi == "510" || ls.ma_dvi == "660" || ls.ma_dvi == "210" || ls.ma_dvi == "900" || ls.ma_dvi == "910" || ls.ma_dvi == "920" || ls.ma_dvi == "890" || ls.ma_dvi == "350" || ls.ma_dvi == "351" || ls.ma_dvi == "190" || ls.ma_dvi == "930" || ls.ma_dvi == "130" || ls.ma_dvi == "950" || ls.ma_dvi == "490" || ls.ma_dvi == "640" || ls.ma_dvi == "641" || ls.ma_dvi == "642" || ls.ma_dvi == "650" || ls.ma_dvi == "520" || ls.ma_dvi == "160" || ls.ma_dvi == "170" || ls.ma_dvi == "120")
            {
                dta1.Columns.Add("so_bke", System.Type.GetType("System.String"));
                dta1.Columns.Add("tong_kl", System.Type.GetType("System.String"));
                dta1.Columns.Add("tong_sl", System.Type.GetType("System.String"));
                dta1.Columns.Add("dtac", System.Type.GetType("System.String"));
                dta1.Columns.Add("cod", System.Type.GetType("System.String"));
            }
            dta1.Columns.Add("barcode", System.Type.GetType("System.String"));

            // The header table always has exactly one row, and every write below goes to Rows[0].
            dta1.Rows.Add();

            dta1.Rows[0][0] = dtct.Rows[0][0].ToString();
            // tong holds the number of detail rows, not a sum of any column.
            dta1.Rows[0][1] = dt.Rows.Count;
            dta1.Rows[0][2] = ngay_ht.Text;
            dta1.Rows[0][3] = ls.ten_dvi;
            dta1.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";

            // The document id text from so_id_ctu goes into index 5, which is so_bke in the
            // extended layout.
            dta1.Rows[0][5] = so_id_ctu.Text;

            // The second result table of CPN_DTAC_BK_CT supplies a precomputed kluong_bke value.
            DataTable dtbk = dsa.Tables[1].Copy();
            try
            {
                // For units 740, 741 and 743, the weight total is kluong_bke from the second
                // table, formatted by chuyen.CH_CSO with -1. Other units sum the kluong column of
                // the detail with bang.Fn_TIM_TONG. If either way fails, tong_kl is left empty.
                if (ls.ma_dvi == "740" || ls.ma_dvi == "741" || ls.ma_dvi == "743")
                {
                    dta1.Rows[0][6] = chuyen.CH_CSO(dtbk.Rows[0]["kluong_bke"].ToString(), -1);
                }
                else dta1.Rows[0][6] = bang.Fn_TIM_TONG(dt, "kluong");
            }
            catch
            {
            }
            dta1.Rows[0][7] = dt.Rows.Count;
            dta1.Rows[0][8] = ((Infragistics.Win.UltraWinGrid.UltraCombo)ma_dtac).Value.ToString();
            dta1.Rows[0]["cod"] = "";
            ds.Tables.Add(dta1);

            // The template base name defaults to bd3_dtac. It is replaced by ten_bc from the
            // PBP_KIEU_BC lookup for key BD3_DTAC when that lookup returns a row. The name gets
            // ".xml" for Excel output or ".rpt" for the report form.
            string fname = "bd3_dtac";
            try
            {
                DataTable dt2 = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                fname = dt2.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }

            string file_name = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float db = 0.0f;
                    float dbo = 0.0f;
                    // The two values are parsed one after the other. If ten_db parses but ten_dbo
                    // does not, db keeps its parsed value and dbo stays 0.
                    try
                    {
                        db = float.Parse(ls.ten_db);
                        dbo = float.Parse(ls.ten_dbo);
                    }
                    catch
                    {
                    }
                    // file_name is passed by ref and starts empty. Its returned value is not read
                    // again in this method.
                    c_excelmau.InputExcel(ds, fname + ".xml", "output/", ref file_name, ls.ten_sv, db, dbo, 0, 0);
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
                    float db = 0.0f;
                    float dbo = 0.0f;
                    try
                    {
                        db = float.Parse(ls.ten_db);
                        dbo = float.Parse(ls.ten_dbo);
                    }
                    catch
                    {
                    }
                    // Same arguments as the "E" branch. Only the c_excelmau method differs.
                    c_excelmau.PrintExcel(ds, fname + ".xml", "output/", ref file_name, ls.ten_sv, db, dbo, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {

                // The form gets the whole dataset and the .rpt template name. It is opened with
                // Show, so it is modeless and this method returns at once.
                QuameFen.BC_KT f = new QuameFen.BC_KT(ds, fname + ".rpt","");
                f.Show();

            }

        }

        #region "chi tiet"

        //----------------------------------------------------------
        //---------------chi tiet-----------------------------------
        //----------------------------------------------------------

        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Return key is handled. Each case decides whether the cursor moves on. Most
            // cases call grid2.next_cell and then P_DI_CHUYEN, which sends focus to so_hieu when
            // no further cell took the cursor.
            se.se_nsd ls = se.Fse_KTRA();
            if (e.KeyCode == Keys.Return)
            {
                b_enter = true; // khong phai click vao
                string b_cot = "";

                // With no active cell, the key lookup throws, b_cot stays empty and no case
                // matches.
                try
                {
                    b_cot = gr_lke.ActiveCell.Column.Key;
                }
                catch
                {
                }

                switch (b_cot)
                {
                    // ma kh
                    case "ma_kh":
                        try
                        {
                           
                                string ma_kh = this.gr_lke.ActiveRow.Cells["ma_kh"].Text;
                                string c_ma_kh = "K";
                                // A linear scan of the "ma" column of se.b_dt_ma_kh. The first
                                // exact, case-sensitive match accepts the code.
                                for (int i = 0; i < se.b_dt_ma_kh.Rows.Count; i++)
                                {
                                    if (ma_kh == se.b_dt_ma_kh.Rows[i]["ma"].ToString())
                                    {
                                        c_ma_kh = "C";
                                        break;
                                    }
                                }
                                // This break leaves the switch, so an unknown code keeps the
                                // cursor on ma_kh.
                                if (c_ma_kh == "K")
                                {
                                    MessageBox.Show("lỗi:khách hàng không hợp lệ:lỗi");
                                    break;
                                }

                                grid2.next_cell(gr_lke);
                                P_DI_CHUYEN(b_cot);
                            
                        }
                        catch
                        {
                            MessageBox.Show("lỗi:khách hàng không hợp lệ:lỗi");
                        }
                        break;



                    // khoi luong
                    case "kluong":
                        try
                        { 
                            // The parsed value is discarded. The parse only checks that the
                            // weight, with commas removed, is an integer. For example, "1,250"
                            // passes, but "1.5" shows the message and the cursor stays.
                            int abc = int.Parse(this.gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", ""));
                            grid2.next_cell(gr_lke);
                            P_DI_CHUYEN(b_cot);
                        }
                        catch
                        {
                            MessageBox.Show("loi:khối lượng không hợp lệ:loi");
                        }
                        break;


                    // tinh den
                    case "tinh":
                        // ktra_tinh checks the code, recalculates and moves the cursor itself, so
                        // this case has no grid2.next_cell call.
                        ktra_tinh(gr_lke);
                        tong_cuoc();
                        P_DI_CHUYEN(b_cot);
                        break;

                    case "huyen":
                        ktra_tinh(gr_lke);
                        tong_cuoc();
                        P_DI_CHUYEN(b_cot);
                        break;

                    //bill_dtac
                    case "bill_dtac":
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;

                    // dia chi
                    case "dchi":
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;


                    // ghi chu
                    case "ghi_chu":


                        // A new row is appended and the cursor placed on its kluong cell only when
                        // b_so_id_ctu is set, the active row has a following sibling and its index
                        // is above 0. In every other case focus goes to so_hieu.
                        if (b_so_id_ctu != "")
                        {
                            if (this.gr_lke.ActiveRow.HasNextSibling() & this.gr_lke.ActiveRow.Index > 0)
                            {
                                gr_lke.PerformAction(UltraGridAction.AppendRow);
                                this.gr_lke.ActiveRow.Cells["kluong"].Activate();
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


                        // Blank amounts are set to "0" first, so the double.Parse calls below do
                        // not fail on them.
                        if (this.gr_lke.ActiveRow.Cells["cuoc_phat"].Text == "") { this.gr_lke.ActiveRow.Cells["cuoc_phat"].Value = "0"; }
                        if (this.gr_lke.ActiveRow.Cells["ppnl"].Text == "") { this.gr_lke.ActiveRow.Cells["ppnl"].Value = "0"; }

                        // vat
                        if (chk_vat.Checked) { this.gr_lke.ActiveRow.Cells["vat"].Value = Math.Round((double.Parse(this.gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString())) * 0.1, 0); }


                        // tinh lai tong cuoc
                        if (this.gr_lke.ActiveRow.Cells["ma_nt"].Value.ToString() == "VND")
                        {

                            // The VND total is rounded to 0 decimals, while other ma_nt values
                            // keep decimals. For example, 100.4 + 20 + 0 + 10.04 gives 130 in VND
                            // and 130.44 otherwise.
                            this.gr_lke.ActiveRow.Cells["tong"].Value = Math.Round(double.Parse(this.gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) + double.Parse(this.gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) + double.Parse(this.gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) + double.Parse(this.gr_lke.ActiveRow.Cells["vat"].Value.ToString()), 0);

                        }
                        else
                        {
                            this.gr_lke.ActiveRow.Cells["tong"].Value = double.Parse(this.gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) + double.Parse(this.gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) + double.Parse(this.gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) + double.Parse(this.gr_lke.ActiveRow.Cells["vat"].Value.ToString());
                        }

                        tong_cuoc();

                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;

                    // dv bo sung
                    case "dv_bs":

                        // cuoc_bo_sung sets cuoc_bs from the rate tables before the totals are
                        // summed again.
                        cuoc_bo_sung();
                        tong_cuoc();

                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;


                    // cuoc bo sung
                    case "cuoc_bs":

                        // Here the cursor moves before tong_cuoc runs. The other cases recalculate
                        // first.
                        grid2.next_cell(gr_lke);
                        tong_cuoc();
                        P_DI_CHUYEN(b_cot);

                        break;


                    // cuoc COD
                    case "cod":

  

                        // P_CUOC_COD first writes the COD fee into cuoc_bs. The note below is
                        // added only for a non-zero, non-blank cod.
                        P_CUOC_COD();
                        if (this.gr_lke.ActiveRow.Cells["cod"].Text.ToString().Trim() != "0" & this.gr_lke.ActiveRow.Cells["cod"].Text.ToString() != "")
                        {
                            string b_gchu = "";
                            if (ls.ma_dvi == "740" || ls.ma_dvi == "741" || ls.ma_dvi == "743" || ls.ma_dvi == "730" || ls.ma_dvi == "170" || ls.ma_dvi == "171" || ls.ma_dvi == "172")
                            {
                                // For these units, the note is the amount formatted by
                                // chuyen.CH_CSO, wrapped as " Thu …; ".
                                b_gchu = " Thu " + chuyen.CH_CSO(this.gr_lke.ActiveRow.Cells["cod"].Text.ToString().Replace(",", ""), -1) + "; ";
                            }
                            else
                            {
                                // Integer division by 1000 drops any remainder. For example,
                                // "250,000" gives "Thu 250K", and "1,500" gives "Thu 1K".
                                b_gchu = "Thu " + (int.Parse(this.gr_lke.ActiveRow.Cells["cod"].Text.ToString().Replace(",", "")) / 1000).ToString() + "K";
                            }

                            // The Contains check stops the same note being added again when Enter
                            // is pressed on cod more than once.
                            if (!this.gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_gchu))
                            {
                                this.gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_gchu + " " + this.gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                            }

                        }

                        grid2.next_cell(gr_lke);
                        tong_cuoc();
                        P_DI_CHUYEN(b_cot);

                        break;



                    // A change of kluong_phat or loai_bp_phat reruns ktra_tinh, which can
                    // recalculate the main charge through cuoc_chinh.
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


                    // vat
                    case "vat":
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;


                    // tong
                    case "tong":

                        // Typing a new tong splits it back into its parts. cuoc_bs stays fixed,
                        // vat is derived from tong, and the remainder is shared between cuoc_phat
                        // and ppnl in their current ratio.
                        double b_vat = 0;

                        string b_cp = this.gr_lke.ActiveRow.Cells["cuoc_phat"].Text;
                        if (b_cp == "") b_cp = "0";
                        double b_cp_ct = 0.0;
                        double b_cp_55 = 0.0;
                        b_cp_ct = double.Parse(b_cp);
                        b_cp_55 = double.Parse(this.gr_lke.ActiveRow.Cells["ppnl"].Text);
                        double b_cp_bs = double.Parse(this.gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                        double b_cp_tong = double.Parse(this.gr_lke.ActiveRow.Cells["tong"].Text);

                        if (chk_vat.Checked)
                        {
                            // This assumes tong already includes 10% VAT, so VAT is one eleventh
                            // of it. For example, 143 gives 13.
                            b_vat = Math.Round(b_cp_tong / 11, 4);
                        }

                        

                        double b_cp_tluy = 0.0;
                        if (b_cp_ct > 0)
                        {
                            // The ratio is kept from the old values. When cuoc_phat is 0 the ratio
                            // is 0, so the whole remainder goes to cuoc_phat and ppnl becomes 0.
                            b_cp_tluy = b_cp_55 / b_cp_ct;
                        }


                        // Worked example: cuoc_phat 100, ppnl 20, cuoc_bs 10 and new tong 143 with
                        // VAT give a ratio of 0.2. cuoc_phat = (143 − 13 − 10) / 1.2 = 100, and
                        // ppnl = 143 − 13 − 100 − 10 = 20.
                        b_cp_ct = (b_cp_tong - b_vat - b_cp_bs) / (1 + b_cp_tluy);
                        b_cp_55 = b_cp_tong - b_vat - b_cp_ct - b_cp_bs;


                        this.gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_cp_ct;
                        this.gr_lke.ActiveRow.Cells["ppnl"].Value = b_cp_55;
                        // With chk_vat unchecked, b_vat is still 0 here, so the vat cell is set to
                        // 0.
                        this.gr_lke.ActiveRow.Cells["vat"].Value = b_vat;
                        tong_cuoc();

                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);

                        break;



                }
            }
        }

        private void P_DI_CHUYEN(string b_cot)
        {
            // This runs after a move attempt. If the active column is still the one Enter was
            // pressed on, no later editable column took the cursor. Focus then returns to so_hieu
            // and b_bstt is set to "K".
            string b_cot1 = gr_lke.ActiveCell.Column.Key;
            if (b_cot == b_cot1)
            {
                so_hieu.Focus();
                b_bstt = "K";
            }

        }

        private void P_CUOC_COD()
        {
            // The fee depends on the ma_dtac combo value and on the tinh and huyen cells of the
            // active row. b_qte is always "0" here.
            string b_dtac = ((Infragistics.Win.UltraWinGrid.UltraCombo)ma_dtac).Value.ToString();
            int b_tien_cod = 0;
            try
            {
                // A blank or non-numeric cod becomes 0, and the query still runs with that amount.
                b_tien_cod = int.Parse(this.gr_lke.ActiveRow.Cells["cod"].Value.ToString().Replace(",", ""));
            }
            catch
            {
            }

            string b_tinh = this.gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            string b_huyen = this.gr_lke.ActiveRow.Cells["huyen"].Value.ToString();
            string b_qte = "0";
            try
            {
                object[] plan = new object[] { b_dtac, b_tien_cod, b_tinh, b_huyen, b_qte };
                DataTable dt = dbsql.Fdt_LKE(plan, "CPN_MA_COD_CT");
                // The fee is the sum of the first two columns of the first result row, with commas
                // removed. For example, "15,000" and "2,000" give "17000". Any failure, including
                // an empty result, leaves cuoc_bs unchanged.
                int b_tien_thu = int.Parse(dt.Rows[0][0].ToString().Replace(",", "")) + int.Parse(dt.Rows[0][1].ToString().Replace(",", ""));
                this.gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_tien_thu.ToString();

            }
            catch
            {
            }



        }

        /// <summary>
        /// Only the cuoc_dtac total is written, into cuoc_bs. A blank dv_bs, or any exception
        /// outside the inner block, sets cuoc_bs to 0.
        /// </summary>
        private void cuoc_bo_sung()
        {
            try
            {
                se.se_nsd ls = se.Fse_KTRA();

                double cuoc_ct = 0;
                double cuoc_bs = 0;

                DataTable dft = new DataTable();
                string dv_bs = this.gr_lke.ActiveRow.Cells["dv_bs"].Text;
                string so_hieu = this.gr_lke.ActiveRow.Cells["so_hieu"].Text;

                if (dv_bs.Trim() != "")
                {
                    string b_ma_doi_tac = "";

                    try
                    {
                        b_ma_doi_tac = ((Infragistics.Win.UltraWinGrid.UltraCombo)ma_dtac).Value.ToString();

                    }
                    catch
                    {

                    }
                    string b_kluong_tlu = this.gr_lke.ActiveRow.Cells["kluong_phat"].Text.Replace(",", "");

                    string b_ma_kh = this.gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string b_tinh = this.gr_lke.ActiveRow.Cells["tinh"].Text;
                    int b_huyen = 0;
                    // huyen counts as 1 only when the cell text is exactly "1". Any other text
                    // gives 0.
                    if (this.gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_qte = 0;
                    string b_dv_bs = dv_bs;
                    // A two-character tinh is treated as b_qte = 1. ktra_tinh uses the same length
                    // test to accept codes missing from the province table.
                    if (this.gr_lke.ActiveRow.Cells["tinh"].Text.Length == 2) b_qte = 1;


                    // The origin code defaults to "HNI". Only unit 320 looks it up from the row's
                    // so_id, and it falls back to "HNI" when no row is found.
                    string b_den = "HNI";
                    if (ls.ma_dvi == "320")
                    {
                        object[] plan = new object[] { this.gr_lke.ActiveRow.Cells["so_id"].Text };
                        DataTable dt1 = dbsql.Fdt_LKE(plan, "CPN_BILL_DI_MADVI_HTAI");
                        if (dt1.Rows.Count > 0)
                        {
                            b_den = dt1.Rows[0]["ma_dvi_htai"].ToString();
                        }
                        else
                        {
                            b_den = "HNI";
                        }
                    }


                    // The date text of ngay_ht is turned into a number by chuyen.CNG_SO before
                    // being passed to the rate query.
                    int b_ngay_ht = chuyen.CNG_SO(ngay_ht.Text);
                    try
                    {
                        if (b_dv_bs.Trim() != "")
                        {

                            dft = P_CUOC_DV(2, b_ma_kh, b_ma_doi_tac, b_dv_bs, b_kluong_tlu, b_tinh, b_huyen, b_qte, "0", "0", b_den, b_ngay_ht);
                            // A single-column result is the error table built by P_CUOC_DV. Unit
                            // 220 ignores it silently and leaves cuoc_bs as it was. All other
                            // units see the message.
                            if (dft.Columns.Count == 1)
                            {
                                if (ls.ma_dvi == "220")
                                {
                                }
                                else
                                {
                                    MessageBox.Show(dft.Rows[0]["loi"].ToString());
                                    return;
                                }
                            }
                            else
                            {
                                // Both totals are summed over every returned row.
                                cuoc_ct = bang.Fn_TIM_TONG(dft, "cuoc");
                                cuoc_bs = bang.Fn_TIM_TONG(dft, "cuoc_dtac");

                                this.gr_lke.ActiveRow.Cells["cuoc_bs"].Value = cuoc_bs;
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
                    cuoc_ct = 0;
                    this.gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
                }
            }
            catch (Exception)
            {

                this.gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
            }
        }

        #endregion



        #region "cuoc chinh"


        #region "cuoc dich vu"
        /// <summary>
        /// The same arguments are packed two ways. plan1 adds b_ngay_ht and is used only for unit
        /// 520 with CPN_GTRI_CUOC_DV_LS. Every other unit calls CPN_GTRI_CUOC_DV_PHAT without the
        /// date. Both arrays begin with a fixed 2.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            object[] plan = new object[] { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
            DataTable dft = new DataTable();
            se.se_nsd ls = se.Fse_KTRA();
            try
            {
                // A blank b_dv returns the new table with no columns and no rows, and no query
                // runs.
                if (b_dv.Trim() != "")
                {
                    object[] plan1 = new object[] { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui, b_ngay_ht };
                    if (ls.ma_dvi == "520")
                    {
                        dft = dbsql.Fdt_LKE(plan1, "CPN_GTRI_CUOC_DV_LS");
                    }
                    else dft = dbsql.Fdt_LKE(plan, "CPN_GTRI_CUOC_DV_PHAT");
                }
            }
            catch (Exception ex)
            {
                // On failure, the table built here gets a single "loi" column holding the message.
                // Callers detect an error by checking for exactly one column.
                dft.Columns.Add("loi");
                dft.Rows.Add();
                dft.Rows[0][0] = ex.Message;
            }
            return dft;


        }
        #endregion

        /// <summary>
        /// Runs the same CPN_MA_COD_CT query as P_CUOC_COD but returns the fee instead of writing
        /// it to a cell. A blank huyen is sent as "0", and any failure returns 0.
        /// </summary>
        private int P_HOI_CUOC_COD(int b_tien_cod, string b_tinh, string b_huyen)
        {
            try
            {
                string b_dtac = ((Infragistics.Win.UltraWinGrid.UltraCombo)ma_dtac).Value.ToString();
                if (b_huyen == "") b_huyen = "0";
                string b_qte = "0";
                try
                {
                    object[] plan = new object[] { b_dtac, b_tien_cod, b_tinh, b_huyen, b_qte };
                    DataTable dt = dbsql.Fdt_LKE(plan, "CPN_MA_COD_CT");
                    int b_tien_thu = int.Parse(dt.Rows[0][0].ToString().Replace(",", "")) + int.Parse(dt.Rows[0][1].ToString().Replace(",", ""));

                    return b_tien_thu;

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



        #region "chung"


        /// <summary>
        /// Searches the columns after the active one, up to the member b_so_cot, for the first one
        /// that is editable and visible. That cell is activated and put into edit mode. Setting i
        /// to b_so_cot ends the loop. When no column qualifies, the active cell stays where it was.
        /// </summary>
        private void next_cell(UltraGrid gr)
        {
            string cot_nhap = gr.ActiveCell.Column.Key;
            int cotn = gr.ActiveCell.Column.Index;
            for (int i = cotn + 1; i < b_so_cot; i++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].Hidden == false)
                    {
                        gr.ActiveRow.Cells[i].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode);
                        i = b_so_cot;
                    }
                }
            }
        }


        /// <summary>
        /// With chk_tn checked, tinh is matched in upper case against ma_tinh of se.b_dt_tinh, and
        /// a non-negative result is treated as found. A found code, or any two-character code,
        /// triggers cuoc_chinh and a move.
        /// </summary>
        private void ktra_tinh(UltraGrid gr)
        {
            int b_so = 0;
            se.se_nsd ls = se.Fse_KTRA();

            if (chk_tn.Checked == true)
            {
                string b_tinh = gr.ActiveRow.Cells["tinh"].Text.ToString().Trim();

                int i = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", b_tinh.ToUpper());

                if (i >= 0)
                {
                    cuoc_chinh();
                    grid2.next_cell(gr);
                }
                else
                {
                    if (b_tinh.Length == 2)
                    {
                        cuoc_chinh();
                        grid2.next_cell(gr);
                    }
                    else
                    {
                        // An unknown code stops the cursor only when Enter was pressed on tinh
                        // itself. That case also resets b_so_hieu_enter to "0". From other columns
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
                // With chk_tn unchecked, the selected row of dr_den overrides the typed text when
                // one is selected. The value must then match a "ma" value in dr_den exactly.
                string b_den = "";
                b_den = gr.ActiveRow.Cells["tinh"].Text.ToString().Trim();

                try
                {
                    b_den = dr_den.SelectedRow.Cells["ma"].Text;
                }
                catch (Exception) { }

                for (int i = 0; i < dr_den.Rows.Count; i++)
                {
                    if (dr_den.Rows[i].Cells["ma"].Value.ToString() == b_den)
                    {
                        grid2.next_cell(gr);
                        b_so = 1;
                        break;
                    }
                }
                if (b_so == 0)
                {
                    MessageBox.Show("Lỗi: mã nước không hợp lệ");
                }
                else
                {
                    // The matched code is written back, so the cell holds the code even when it
                    // was picked from the dropdown.
                    gr.ActiveRow.Cells["tinh"].Value = b_den; // cap nhat ma cho nhanh
                }
            }
        }

        private void p_tinh_next()
        {

        }




        #endregion

    }

    
}
