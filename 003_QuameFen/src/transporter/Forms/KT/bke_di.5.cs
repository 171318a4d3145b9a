/*
 * Builds a partner shipment manifest from the stored query CPN_DTAC_BK_CT and sends it to an Excel
 * export, an Excel print or a report window; it also drives Enter-key entry in the gr_lke grid. On
 * the print path, query rows are paired into a two-column BK table and a one-row CH header table
 * is built. A template name is then chosen and the DataSet goes to c_excelmau or BC_KT. In the
 * grid, gr_lke_KeyDown dispatches on the active column to checks and to charge recalculation
 * through P_CUOC_COD, cuoc_bo_sung, P_CUOC_DV and tong_cuoc. P_DI_CHUYEN then returns focus to
 * so_hieu when the cursor did not leave the column.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
namespace transporter.Forms.KT
{
    public partial class bke_di : Cthuvien.fnhap
    {
        /// <summary>
        /// b_kieu_in picks the output: "E" exports, "I" prints, anything else opens the report.
        /// b_so_cot picks the layout and b_so_bke selects the manifest. A failed query or an empty
        /// result shows a message and returns before anything is built.
        /// </summary>
        private void bd3_doitac_2(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            Cthuvien.se.se_nsd obj_se = Cthuvien.se.Fse_KTRA();
            DataSet ds_cpn = new System.Data.DataSet();
            DataSet ds_lke = new DataSet();
            DataTable dt_lke = new DataTable();
            DataTable dt_cpn = new DataTable();
            DataTable dt_bke_kl = new DataTable();

            string b_ma_kh = this.ngay_dk_den.Text;
            // Parameter list for CPN_DTAC_BK_CT; only the last slot carries the manifest number,
            // the others are fixed values.
            object[] p_ = new object[] { "", "0", "0",
        "0", "",
        "1", "", b_so_bke };
            try
            {
                // The query returns two tables: the first holds the shipment rows and the second
                // holds the manifest weight read further down, so the whole DataSet is kept in
                // ds_lke.
                ds_lke = Cthuvien.dbsql.Fds_LKE(p_, "CPN_DTAC_BK_CT");
                dt_lke = ds_lke.Tables[0];
                if (dt_lke.Rows.Count == 0)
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
            // Each BK row holds one shipment in the left set of columns and, in two-column mode,
            // another in the *_1 set. The positional indexes 9 to 17 used below rely on this exact
            // column order.
            DataTable dt = new DataTable();
            dt.Columns.Add("stt", typeof(string));
            dt.Columns.Add("so_hieu", typeof(string));
            dt.Columns.Add("ma_kh", typeof(string));
            dt.Columns.Add("kluong", typeof(string));
            dt.Columns.Add("tinh", typeof(string));
            dt.Columns.Add("ghi_chu", typeof(string));
            dt.Columns.Add("ttdn", typeof(string));
            dt.Columns.Add("bill_dtac", typeof(string));
            dt.Columns.Add("dthu", typeof(int));
            if (b_so_cot == 2)
            {
                dt.Columns.Add("stt_1", typeof(string));
                dt.Columns.Add("so_hieu_1", typeof(string));
                dt.Columns.Add("ma_kh_1", typeof(string));
                dt.Columns.Add("kluong_1", typeof(string));
                dt.Columns.Add("tinh_1", typeof(string));
                dt.Columns.Add("ghi_chu_1", typeof(string));
                dt.Columns.Add("ttdn_1", typeof(string));
                dt.Columns.Add("bill_dtac_1", typeof(string));
                dt.Columns.Add("dthu_1", typeof(int));
            }
            if (b_so_cot == 2)
            {
                // Rows are split in half: the left columns take rows 0..b_so-1 and the right
                // columns take rows b_so..2*b_so-1. For 5 rows, b_n is 2.5 and b_so is 2, giving
                // pairs with stt (1,3) and (2,4), and the fifth row is left for the odd-row step
                // below.
                double b_n = dt_lke.Rows.Count / 2.0;
                int b_so = (int)Math.Floor(b_n);
                for (int i = 0; i < b_so; i++)
                {
                    DataRow R = dt.NewRow();
                    // Positions 1 to 5 copy source columns 1 to 5 by index, so the query's column
                    // order must line up with so_hieu, ma_kh, kluong, tinh and ghi_chu.
                    R[0] = i + 1;
                    R[1] = dt_lke.Rows[i][1].ToString();
                    R[2] = dt_lke.Rows[i][2].ToString();
                    R[3] = dt_lke.Rows[i][3].ToString();
                    R[4] = dt_lke.Rows[i][4].ToString();
                    R[5] = dt_lke.Rows[i][5].ToString();
                    R["ttdn"] = dt_lke.Rows[i]["ttdn"].ToString();
                    R["bill_dtac"] = dt_lke.Rows[i]["bill_dtac"].ToString();
                    try
                    {
                        // dthu is an int column; a missing source column or a non-numeric value
                        // throws here and is swallowed, leaving the cell empty.
                        R["dthu"] = dt_lke.Rows[i]["dthu"].ToString();
                    }
                    catch
                    {
                    }
                    // The right-hand serial number continues on from the left half: with b_so 2,
                    // rows i=0 and i=1 get 3 and 4.
                    R[9] = i + b_so + 1;
                    R[10] = dt_lke.Rows[i + b_so][1].ToString();
                    R[11] = dt_lke.Rows[i + b_so][2].ToString();
                    R[12] = dt_lke.Rows[i + b_so][3].ToString();
                    R[13] = dt_lke.Rows[i + b_so][4].ToString();
                    R[14] = dt_lke.Rows[i + b_so][5].ToString();
                    R[15] = dt_lke.Rows[i + b_so]["ttdn"].ToString();
                    R[16] = dt_lke.Rows[i + b_so]["bill_dtac"].ToString();
                    try
                    {
                        R[17] = dt_lke.Rows[i + b_so]["dthu"].ToString();
                    }
                    catch
                    {
                    }
                    dt.Rows.Add(R);
                    dt.AcceptChanges();
                }
                // Only for odd counts: Ceiling(2.5) is 3, which exceeds b_so 2. The last source
                // row then goes alone into the right-hand columns of an extra line with an empty
                // left half, and its stt equals the total count.
                if (b_so < Math.Ceiling(b_n))
                {
                    DataRow R = dt.NewRow();
                    R[9] = dt_lke.Rows.Count;
                    R[10] = dt_lke.Rows[dt_lke.Rows.Count - 1][1].ToString();
                    R[11] = dt_lke.Rows[dt_lke.Rows.Count - 1][2].ToString();
                    R[12] = dt_lke.Rows[dt_lke.Rows.Count - 1][3].ToString();
                    R[13] = dt_lke.Rows[dt_lke.Rows.Count - 1][4].ToString();
                    R[14] = dt_lke.Rows[dt_lke.Rows.Count - 1][5].ToString();
                    R[15] = dt_lke.Rows[dt_lke.Rows.Count - 1]["ttdn"].ToString();
                    R[16] = dt_lke.Rows[dt_lke.Rows.Count - 1]["bill_dtac"].ToString();
                    try
                    {
                        R[17] = dt_lke.Rows[dt_lke.Rows.Count - 1]["dthu"].ToString();
                    }
                    catch
                    {
                    }
                    dt.Rows.Add(R);
                    dt.AcceptChanges();
                }
            }
            // The report and Excel templates read the detail rows from a table named BK and the
            // header from a table named CH.
            dt_cpn = dt.Copy();
            dt_cpn.TableName = "BK";
            ds_cpn.Tables.Add(dt_cpn);
            // The first cell of this lookup, keyed by the partner code, goes into the header's
            // tinh column.
            DataTable dt_dv = Cthuvien.dbsql.Fdt_LKE(ma_dtac.Value.ToString(), "CPN_MA_KH_TEN");
            DataTable dt_ttinDN = new DataTable();
            dt_ttinDN.TableName = "CH";
            dt_ttinDN.Columns.Add("tinh", typeof(string));
            dt_ttinDN.Columns.Add("tong", typeof(string));
            dt_ttinDN.Columns.Add("ngay_ht", typeof(string));
            dt_ttinDN.Columns.Add("ten_dvi", typeof(string));
            dt_ttinDN.Columns.Add("ten_bc", typeof(string));
            // For the listed units, or when b_kieu_cty is "740", five extra header columns are
            // inserted before barcode. With them the indexes are so_bke 5, tong_kl 6, tong_sl 7,
            // dtac 8, cod 9 and barcode 10, and the positional writes below assume this layout.
            if (obj_se.ma_dvi == "530" || obj_se.ma_dvi == "531" || obj_se.ma_dvi == "532" || obj_se.ma_dvi == "740" || obj_se.ma_dvi == "741" || obj_se.ma_dvi == "743" || obj_se.ma_dvi == "170" || obj_se.ma_dvi == "171" || obj_se.ma_dvi == "180" || obj_se.ma_dvi == "181" || obj_se.ma_dvi == "182" || obj_se.ma_dvi == "183" || obj_se.ma_dvi == "184" || obj_se.ma_dvi == "260" || obj_se.ma_dvi == "430" || obj_se.ma_dvi == "280" || obj_se.ma_dvi == "510" || obj_se.ma_dvi == "660" || obj_se.ma_dvi == "210" || obj_se.ma_dvi == "900" || obj_se.ma_dvi == "910" || obj_se.ma_dvi == "920" || obj_se.ma_dvi == "890" || obj_se.ma_dvi == "350" || obj_se.ma_dvi == "351" || obj_se.ma_dvi == "190" || obj_se.ma_dvi == "930" || obj_se.ma_dvi == "130" || obj_se.ma_dvi == "950" || obj_se.ma_dvi == "490" || obj_se.ma_dvi == "640" || obj_se.ma_dvi == "641" || obj_se.ma_dvi == "642" || obj_se.ma_dvi == "643" || obj_se.ma_dvi == "650" || obj_se.ma_dvi == "651" || obj_se.ma_dvi == "520" || obj_se.ma_dvi == "160" || obj_se.ma_dvi == "170" || obj_se.ma_dvi == "120" || obj_se.ma_dvi == "710" || obj_se.ma_dvi == "550" || b_kieu_cty == "740")
            {
                dt_ttinDN.Columns.Add("so_bke", typeof(string));
                dt_ttinDN.Columns.Add("tong_kl", typeof(string));
                dt_ttinDN.Columns.Add("tong_sl", typeof(string));
                dt_ttinDN.Columns.Add("dtac", typeof(string));
                dt_ttinDN.Columns.Add("cod", typeof(string));
            }
            dt_ttinDN.Columns.Add("barcode", typeof(string));
            dt_ttinDN.Rows.Add();
            dt_ttinDN.Rows[0][0] = dt_dv.Rows[0][0].ToString();
            // tong and, further down, tong_sl both receive the number of shipment rows.
            dt_ttinDN.Rows[0][1] = dt_lke.Rows.Count;
            dt_ttinDN.Rows[0][2] = ngay_ht.Text;
            dt_ttinDN.Rows[0][3] = obj_se.ten_dvi;
            dt_ttinDN.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            dt_ttinDN.Rows[0][5] = so_id_ctu.Text;
            dt_bke_kl = ds_lke.Tables[1].Copy();
            try
            {
                // For this unit group the weight is the manifest-level kluong_bke from the query's
                // second table, formatted by CH_CSO. Otherwise it is the sum of the kluong column.
                // Any failure leaves tong_kl unset and printing continues.
                if (obj_se.ma_dvi == "740" || obj_se.ma_dvi == "741" || obj_se.ma_dvi == "743" || obj_se.ma_dvi == "745" || b_kieu_cty == "740")
                {
                    dt_ttinDN.Rows[0][6] = Cthuvien.chuyen.CH_CSO(dt_bke_kl.Rows[0]["kluong_bke"].ToString(), -1);
                }
                else
                    dt_ttinDN.Rows[0][6] = Cthuvien.bang.Fn_TIM_TONG(dt_lke, "kluong");
            }
            catch { };
            dt_ttinDN.Rows[0][7] = dt_lke.Rows.Count;
            dt_ttinDN.Rows[0][8] = ma_dtac.Value.ToString();
            dt_ttinDN.Rows[0]["cod"] = "";
            object[] a = new object[] { "K"+ma_dtac.Text };
            ds_cpn.Tables.Add(dt_ttinDN);
            // The template name defaults to bd3_dtac. When the PBP_KIEU_BC lookup under BD3_DTAC
            // returns a row, its ten_bc replaces the default.
            string ten_bc = "bd3_dtac";
            try
            {
                DataTable dt_m = Cthuvien.dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                ten_bc = dt_m.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            // Unit 780 can pick a template variant from dr_mau. Index 0 keeps the base name; with
            // the default name, index 2 yields bd3_dtac_2.
            if (obj_se.ma_dvi == "780")
            {
                if (dr_mau.Visible)
                {
                    try
                    {
                        string mau = dr_mau.SelectedIndex.ToString();
                        if (mau != "0")
                        {
                            ten_bc = ten_bc + "_" + mau;
                        }

                    }
                    catch { }
                }
            }
            string b_loi = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // Two numeric settings come from the session fields ten_db and ten_dbo. A
                    // value that fails to parse stays 0 and is passed on as 0.
                    float b_mlt = 0, b_mlp = 0;
                    try
                    {
                        b_mlt = float.Parse(obj_se.ten_db);
                        b_mlp = float.Parse(obj_se.ten_dbo);
                    }
                    catch { }

                    // Uses the same DataSet and template base name as the other modes, with .xml
                    // appended; files go under the output folder.
                    c_excelmau.InputExcel(ds_cpn, ten_bc + ".xml", @"output/", ref b_loi, obj_se.ten_sv, b_mlt, b_mlp, 0, 0);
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
                    float b_mlt = 0, b_mlp = 0;
                    try
                    {
                        b_mlt = float.Parse(obj_se.ten_db);
                        b_mlp = float.Parse(obj_se.ten_dbo);
                    }
                    catch { }

                    c_excelmau.PrintExcel(ds_cpn, ten_bc + ".xml", @"output/", ref b_loi, obj_se.ten_sv, b_mlt, b_mlp, 0, 0);

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                QuameFen.BC_KT frm_in = new QuameFen.BC_KT(ds_cpn, ten_bc + ".rpt", "");
                frm_in.Show();
            }

        }
        /// <summary>
        /// Only Enter is handled. b_act_dong is reset to -1 on every key and set to the active row
        /// index on Enter, and b_enter records that Enter was pressed. Each case checks or
        /// recalculates the active row and then tries to move on.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            Cthuvien.se.se_nsd obj_se = Cthuvien.se.Fse_KTRA();
            b_act_dong = -1;
            if (e.KeyCode == Keys.Return)
            {
                b_enter = true;
                string b_cot = "";
                try
                {
                    // With no active cell, b_cot stays empty, no case matches and nothing further
                    // happens.
                    b_cot = gr_lke.ActiveCell.Column.Key;
                }
                catch { }
                b_act_dong = gr_lke.ActiveRow.Index;
                switch (b_cot)
                {
                    case "ma_kh":
                        try
                        {
                            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                            // A code entered with a "--" suffix is cut at it, so "A1--xyz" becomes
                            // "A1". The result is written back to the cell and kept in
                            // b_ma_kh_spx.
                            if (b_ma_kh.IndexOf("--") != -1)
                            {
                                b_ma_kh = b_ma_kh.Substring(0, b_ma_kh.IndexOf("--"));
                                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh;
                                b_ma_kh_spx = b_ma_kh;
                            }
                            string b_ok = "K";
                            // The code must match a "ma" value in the shared customer table
                            // Cthuvien.se.b_dt_ma_kh. An unknown code shows an error and leaves
                            // the cursor on the cell.
                            for (int i = 0; i < Cthuvien.se.b_dt_ma_kh.Rows.Count; i++)
                            {
                                if (b_ma_kh == Cthuvien.se.b_dt_ma_kh.Rows[i]["ma"].ToString())
                                {
                                    b_ok = "C";
                                    break;
                                }
                            }

                            if (b_ok == "K")
                            {
                                MessageBox.Show("lỗi:khách hàng không hợp lệ:lỗi");
                                break;
                            }
                            Cthuvien.grid2.next_cell(gr_lke);
                            P_DI_CHUYEN(b_cot);
                        }
                        catch
                        {
                            MessageBox.Show("lỗi:khách hàng không hợp lệ:lỗi");
                        }
                        break;
                    case "kluong":
                        try
                        {
                            // The parse serves only as a check and the parsed value is not stored.
                            // "1,500" passes after comma removal, while "1.5" or text fails and
                            // keeps the cursor in place.
                            int b_kluong = int.Parse(gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", ""));
                            Cthuvien.grid2.next_cell(gr_lke);
                            P_DI_CHUYEN(b_cot);
                        }
                        catch
                        {
                            MessageBox.Show("loi:khối lượng không hợp lệ:loi");
                        }
                        break;
                    case "tinh":
                        // A province or district entry reruns ktra_tinh and the totals. There is
                        // no next_cell call here, so P_DI_CHUYEN returns focus to so_hieu whenever
                        // the active column is still the same afterwards.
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
                        Cthuvien.grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;
                    case "dchi":
                        Cthuvien.grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;
                    case "ghi_chu":
                        // With a saved voucher (b_so_id_ctu set) and a row that is neither first
                        // nor last, a new row is appended and the cursor starts from kluong.
                        // Otherwise focus returns to so_hieu.
                        if (b_so_id_ctu != "")
                        {
                            if (gr_lke.ActiveRow.HasNextSibling() & gr_lke.ActiveRow.Index > 0)
                            {
                                gr_lke.PerformAction(UltraGridAction.AppendRow);
                                gr_lke.ActiveRow.Cells["kluong"].Activate();
                                Cthuvien.grid2.next_cell(gr_lke);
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
                        // Blank charge cells are set to "0" and a blank currency to VND before any
                        // parsing, so the double.Parse calls below see numbers.
                        if (gr_lke.ActiveRow.Cells["cuoc_phat"].Text == "")
                        {
                            gr_lke.ActiveRow.Cells["cuoc_phat"].Value = "0";
                        }
                        if (gr_lke.ActiveRow.Cells["ppnl"].Text == "")
                        {
                            gr_lke.ActiveRow.Cells["ppnl"].Value = "0";
                        }
                        if (gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString() == "")
                        {
                            gr_lke.ActiveRow.Cells["cuoc_phat"].Value = 0;
                        }

                        if (gr_lke.ActiveRow.Cells["ppnl"].Value.ToString() == "")
                        {
                            gr_lke.ActiveRow.Cells["ppnl"].Value = "0";
                        }
                        if (gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString() == "")
                        {
                            gr_lke.ActiveRow.Cells["cuoc_bs"].Value = "0";
                        }
                        if (gr_lke.ActiveRow.Cells["vat"].Value.ToString() == "")
                        {
                            gr_lke.ActiveRow.Cells["vat"].Value = "0";
                        }
                        if (gr_lke.ActiveRow.Cells["ma_nt"].Value.ToString() == "")
                        {
                            gr_lke.ActiveRow.Cells["ma_nt"].Value = "VND";
                        }
                        // With VAT ticked, vat is 10% of cuoc_phat rounded by Math.Round, which
                        // rounds halves to even: 12345 gives 1234.5 and then 1234.
                        if (chk_vat.Checked)
                        {
                            gr_lke.ActiveRow.Cells["vat"].Value = Math.Round(
                            double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) * 0.1);

                        }
                        // tong is cuoc_phat + ppnl + cuoc_bs + vat, for example 100000 + 5000 + 0
                        // + 10000 = 115000. Only VND totals are rounded to whole units.
                        if (gr_lke.ActiveRow.Cells["ma_nt"].Value.ToString() == "VND")
                        {
                            gr_lke.ActiveRow.Cells["tong"].Value = Math.Round(
                              double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) +
                              double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) +
                              double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) +
                              double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString()), 0);

                        }
                        else
                        {
                            if (gr_lke.ActiveRow.Cells["ma_nt"].Value.ToString() == "")
                            {
                                gr_lke.ActiveRow.Cells["tong"].Value = (
                             double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) +
                             double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) +
                             double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) +
                             double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString()));
                            }
                            else
                            {
                                gr_lke.ActiveRow.Cells["tong"].Value = (
                                 double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) +
                                 double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) +
                                 double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) +
                                 double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString()));
                            }
                        }
                        tong_cuoc();
                        Cthuvien.grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;
                    case "dv_bs":
                        // cuoc_bo_sung replaces cuoc_bs with the price of the chosen extra service
                        // before the totals are recomputed.
                        cuoc_bo_sung();
                        tong_cuoc();
                        Cthuvien.grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;
                    case "cuoc_bs":
                        tong_cuoc();
                        Cthuvien.grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;
                    case "cod":
                        // P_CUOC_COD first refreshes cuoc_bs from the COD amount. The note below
                        // is added only when cod is non-empty and not "0".
                        P_CUOC_COD();
                        if (gr_lke.ActiveRow.Cells["cod"].Text.ToString().Trim() != "0" && gr_lke.ActiveRow.Cells["cod"].Text.ToString() != "")
                        {
                            string noi_dung = "";
                            // The note text depends on the unit. The first group writes the amount
                            // through CH_CSO, units 750 and 751 write nothing, and the others
                            // write thousands using integer division: 1,250,000 gives "Thu 1250K"
                            // and 1,500 gives "Thu 1K".
                            if (obj_se.ma_dvi == "740" || obj_se.ma_dvi == "741" || obj_se.ma_dvi == "743" || obj_se.ma_dvi == "745" ||
                obj_se.ma_dvi == "746" || b_kieu_cty == "740" || obj_se.ma_dvi == "730" || obj_se.ma_dvi == "170" || obj_se.ma_dvi == "171" || obj_se.ma_dvi == "172")
                            {
                                noi_dung = " Thu " + Cthuvien.chuyen.CH_CSO(
                                    gr_lke.ActiveRow.Cells["cod"].Text.ToString().Replace(",", ""), -1) + "; ";

                            }
                            else if (obj_se.ma_dvi == "750" || obj_se.ma_dvi == "751")
                            {
                                noi_dung = "";
                            }
                            else
                            {
                                noi_dung = "Thu " + (int.Parse(gr_lke.ActiveRow.Cells["cod"].Text.ToString().Replace(",", "")) / 1000).ToString() + "K";
                            }

                            // The Contains check stops repeated Enter presses from prefixing the
                            // same note twice. An empty note is always contained, so nothing is
                            // prefixed for units 750 and 751.
                            if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(noi_dung))
                            {
                                gr_lke.ActiveRow.Cells["ghi_chu"].Value = noi_dung + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();

                            }
                        }

                        Cthuvien.grid2.next_cell(gr_lke);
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
                        Cthuvien.grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;
                    case "tong":
                        // Works backwards from a typed total: the VAT is split off first, and the
                        // rest minus cuoc_bs is shared between cuoc_phat and ppnl in their
                        // existing ratio.
                        string s_tong_pho = gr_lke.ActiveRow.Cells["cuoc_phat"].Text;
                        if (s_tong_pho == "")
                            s_tong_pho = "0";
                        double d_ck = 0;
                        double d_cuoc_tn = double.Parse(s_tong_pho);
                        double d_ppnl = 0;
                        try
                        {
                            d_ppnl = double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Text);
                        }
                        catch { }
                        double d_cuoc_bsung = 0;
                        try
                        {
                            d_cuoc_bsung = double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);

                        }
                        catch { }
                        double d_tong = 0;
                        try
                        {
                            d_tong = double.Parse(gr_lke.ActiveRow.Cells["tong"].Text);
                        }
                        catch { }
                        // With VAT ticked, the total is taken to include 10% VAT, so the VAT is
                        // tong/11 to four decimals: a total of 121000 gives 11000.
                        if (chk_vat.Checked)
                        {
                            d_ck = Math.Round((d_tong / 11), 4);
                        }
                        // The ratio is taken from the values before they are overwritten. If
                        // cuoc_phat is 0, the ratio is 0 and the whole remainder goes to
                        // cuoc_phat.
                        double he_so = 0;
                        if (d_cuoc_tn > 0)
                        {
                            he_so = d_ppnl / d_cuoc_tn;
                        }
                        // Example: old cuoc_phat 100000, ppnl 10000, cuoc_bs 0 and a typed tong of
                        // 121000 with VAT give he_so 0.1. Then cuoc_phat is 110000/1.1 = 100000
                        // and ppnl is 121000 - 11000 - 100000 = 10000. Unparseable ppnl, cuoc_bs
                        // or tong text counts as 0.
                        d_cuoc_tn = (d_tong - d_ck - d_cuoc_bsung) / (1 + he_so);
                        d_ppnl = d_tong - d_ck - d_cuoc_tn - d_cuoc_bsung;
                        gr_lke.ActiveRow.Cells["cuoc_phat"].Value = d_cuoc_tn;
                        gr_lke.ActiveRow.Cells["ppnl"].Value = d_ppnl;
                        gr_lke.ActiveRow.Cells["vat"].Value = d_ck;

                        tong_cuoc();
                        Cthuvien.grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;
                }
            }

        }
        /// <summary>
        /// Called after a case has tried to advance. If the active cell is still in the column
        /// where Enter was pressed, focus leaves the grid for so_hieu and b_bstt is set to "K".
        /// </summary>
        private void P_DI_CHUYEN(string b_cot)
        {
            string b_kt = gr_lke.ActiveCell.Column.Key;
            if (b_cot == b_kt)
            {
                so_hieu.Focus();
                b_bstt = "K";
            }
        }
        /// <summary>
        /// Sets cuoc_bs for the active row from the COD fee lookup CPN_MA_COD_CT, keyed by partner,
        /// COD amount, province, district and a fixed "0". A COD value that does not parse counts
        /// as 0.
        /// </summary>
        private void P_CUOC_COD()
        {
            string b_ma_dtac = ma_dtac.Value.ToString();
            int b_cod = 0;
            try
            {
                b_cod = int.Parse(gr_lke.ActiveRow.Cells["cod"].Value.ToString().Replace(",", "").Trim());
            }
            catch { }
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Value.ToString();



            string b_qte = "0";
            try
            {
                object[] b_m =
            {
                 b_ma_dtac,b_cod ,b_tinh ,b_huyen ,b_qte
        };
                DataTable dt_cod = Cthuvien.dbsql.Fdt_LKE(b_m, "CPN_MA_COD_CT");
                // The fee is the sum of the first two columns of the first row with commas
                // removed, so "20,000" and "5,000" give "25000". No row, or a value that is not an
                // integer, leaves cuoc_bs as it was.
                int b_max = int.Parse(dt_cod.Rows[0][0].ToString().Replace(",", "").Trim()) + int.Parse(dt_cod.Rows[0][1].ToString().Replace(",", "").Trim());
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_max.ToString();
            }
            catch { }
        }
        /// <summary>
        /// Prices the extra service in dv_bs for the active row and writes the partner charge plus
        /// the COD charge from P_HOI_CUOC_COD into cuoc_bs. An empty service code changes nothing.
        /// An exception outside the inner block resets cuoc_bs to 0.
        /// </summary>
        private void cuoc_bo_sung()
        {
            try
            {
                Cthuvien.se.se_nsd obj_se = Cthuvien.se.Fse_KTRA();
                double d_1 = 0;

                double d_2 = 0;
                DataTable dt_m = new DataTable();
                string b_ma_dvu = gr_lke.ActiveRow.Cells["dv_bs"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                if (b_ma_dvu.Trim() != "")
                {
                    string b_ma_dtac = "";
                    try
                    {
                        b_ma_dtac = ma_dtac.Value.ToString();
                    }
                    catch { }
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    // Pricing inputs: the weight comes from kluong_phat with commas removed. The
                    // huyen flag is 1 only when the cell text is exactly "1", and b_qte is 1 when
                    // the province text is exactly two characters long.
                    string b_b_kl = gr_lke.ActiveRow.Cells["kluong_phat"].Text.Replace(",", "");
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    int b_huyen = 0;
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_qte = 0;
                    string b_kgia = b_ma_dvu;
                    if (gr_lke.ActiveRow.Cells["tinh"].Text.Length == 2) b_qte = 1;


                    // The origin defaults to HNI. Only unit 320 looks it up per bill, by so_id, in
                    // CPN_BILL_DI_MADVI_HTAI, and it falls back to HNI when that returns no row.
                    string b_noi_gui = "HNI";
                    if (obj_se.ma_dvi == "320")
                    {
                        object[] m =
                         {
                            gr_lke.ActiveRow.Cells["so_id"].Text
                        };
                        DataTable dt_bp = Cthuvien.dbsql.Fdt_LKE(m, "CPN_BILL_DI_MADVI_HTAI");
                        if (dt_bp.Rows.Count > 0)
                        {
                            b_noi_gui = dt_bp.Rows[0]["ma_dvi_htai"].ToString();
                        }
                        else
                        {
                            b_noi_gui = "HNI";

                        }
                    }
                    int b_ngay_ht = Cthuvien.chuyen.CNG_SO(ngay_ht.Text);
                    try
                    {
                        if (b_kgia.Trim() != "")

                        {
                            DataTable dt_k = P_CUOC_DV(2, b_ma_kh, b_ma_dtac, b_kgia, b_b_kl,
                                b_tinh, b_huyen, b_qte, "0", "0", b_noi_gui, b_ngay_ht);
                            // P_CUOC_DV signals an error with a single "loi" column. Unit 220
                            // ignores the error and keeps the current cuoc_bs; other units show
                            // the message and stop.
                            if (dt_k.Columns.Count == 1)
                            {
                                if (obj_se.ma_dvi == "220")
                                {

                                }
                                else
                                {
                                    MessageBox.Show(dt_k.Rows[0]["loi"].ToString());
                                    return;
                                }
                            }
                            else
                            {
                                // The value written is the cuoc_dtac total, with a result of -1
                                // treated as 0. An empty cod cell is passed to P_HOI_CUOC_COD as
                                // 0.
                                d_1 = Cthuvien.bang.Fn_TIM_TONG(dt_k, "cuoc");
                                d_2 = Cthuvien.bang.Fn_TIM_TONG(dt_k, "cuoc_dtac");
                                if (d_2 == -1)
                                {
                                    d_2 = 0;
                                }


                                string b_ck_bdttt = gr_lke.ActiveRow.Cells["cod"].Value.ToString();
                                if (b_ck_bdttt == "") b_ck_bdttt = "0";
                                int d_bdtt = P_HOI_CUOC_COD(int.Parse(b_ck_bdttt),
                                    b_tinh, b_huyen.ToString());
                                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = d_2 + d_bdtt;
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
                    d_1 = 0;
                }
            }
            catch (Exception )
            {
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
            }
        }
        /// <summary>
        /// Looks up the service price with one of two stored queries. An empty service code returns
        /// a table with no columns. An exception returns a one-column "loi" table holding the
        /// message, which is how cuoc_bo_sung tells errors apart.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh,
            int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            // This argument list has no date, and its first slot is 2 whatever b_kieu holds.
            object[] a =
                     {
                                    2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen,
                                    b_qte, b_kgia, b_cchinh, b_noi_gui
                                };
            DataTable dt_k = new DataTable();
            Cthuvien.se.se_nsd obj_se = Cthuvien.se.Fse_KTRA();
            try
            {
                object[] m;
                if (b_dv.Trim() != "")
                {
                    // Unit 520 uses CPN_GTRI_CUOC_DV_LS with the date b_ngay_ht appended. Every
                    // other unit uses CPN_GTRI_CUOC_DV_PHAT with the list from a, which has no
                    // date.
                    m = new object[] { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui
                    , b_ngay_ht};
                    if (obj_se.ma_dvi == "520")
                    {
                        dt_k = Cthuvien.dbsql.Fdt_LKE(m, "CPN_GTRI_CUOC_DV_LS");

                    }
                    else
                        dt_k = Cthuvien.dbsql.Fdt_LKE(a, "CPN_GTRI_CUOC_DV_PHAT");

                }
            }
            catch (Exception ex)
            {
                dt_k.Columns.Add("loi");
                dt_k.Rows.Add();
                dt_k.Rows[0][0] = ex.Message;
            }

            return dt_k;
        }
    }
}
