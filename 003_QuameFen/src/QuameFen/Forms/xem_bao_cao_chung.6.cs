/*
 * Builds three branch reports: an air shipment list for a province and day, a shipment list for a
 * delivery partner in one or two columns, and a list of waybills with notes. Each method follows
 * the same path. It reads filters from the form, runs one stored query through dbsql, and stops
 * with a message when no rows come back. It then reshapes the rows into a "BK" detail table and
 * adds a one-row "CH" header table to a new DataSet. Finally it looks up the template name in
 * PBP_KIEU_BC and either fills an Excel template ("E") or opens a Crystal report in BC_KT.
 */
using System;
using System.Data;
using System.Windows.Forms;
using transporter.Classes;
using Cthuvien;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_chung : fnhap
    {
        /// <summary>
        /// Builds the air shipment list for the province in tinh, the day in ngay_d and the bag
        /// number in tui_so; b_kieu_in "E" sends it to Excel and any other value opens the
        /// printable report.
        /// </summary>
        private void bd3_tinh_hk(string b_kieu_in)
        {
            DataSet dat_nhan = new DataSet();
            DataSet dat_nhan1 = new DataSet();
            DataTable dtt_bc = new DataTable();
            DataTable dtt_bc1 = new DataTable();
            int tui_so1 = 0;
            try
            {
                // Non-numeric or empty bag text leaves tui_so1 at 0, which is still passed to the
                // query.
                tui_so1 = int.Parse(tui_so.Text);
            }
            catch
            {
            }
            var ma_tinh_s = TRAN_KT.ma_tinh_bchinh(tinh.Text);
            // The two short province codes are swapped for the six-digit codes the query takes;
            // any other code returned by ma_tinh_bchinh passes through unchanged.
            if (ma_tinh_s == "HCM") ma_tinh_s = "700000";
            if (ma_tinh_s == "DNG") ma_tinh_s = "550000";
            string gio_nhan = "0";
            // "-1" is sent when the time picker is hidden, so the query always gets a time
            // argument.
            if (gio.Visible)
                gio_nhan = gio.Value.ToString();
            else
                gio_nhan = "-1";
            se.se_nsd lu_se = se.Fse_KTRA();
            // A session on unit 370 signed in as user HCM may only run this report for province
            // 700000; any other province ends the method before the query runs.
            if (lu_se.ma_dvi == "370")
            {
                if (lu_se.nsd == "HCM" & ma_tinh_s != "700000")
                {
                    MessageBox.Show("loi:khong vuot quyen:loi");
                    return;
                }
            }
            // The order of these values is the parameter order of CPN_TINH_CTHU_NGAY_TUI_1:
            // province, date, bag, time, service, then loai_bp.
            object[] mang_tinh = {
                ma_tinh_s, chuyen.CNG_SO(this.ngay_d.Text), tui_so1, gio_nhan,
                this.dich_vu.Value.ToString(), this.loai_bp.Value.ToString()
            };
            try
            {
                dat_nhan = dbsql.Fds_LKE(mang_tinh, "CPN_TINH_CTHU_NGAY_TUI_1");
                dtt_bc = dat_nhan.Tables[0];
                // An empty first result table ends the method with a message, so the code below
                // can assume at least one row.
                if (dtt_bc.Rows.Count == 0)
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

            // A DataTable can belong to only one DataSet, and dtt_bc already belongs to dat_nhan,
            // so a copy is added to dat_nhan1 under the name "BK" that the templates bind to.
            dtt_bc1 = dtt_bc.Copy();
            dtt_bc1.TableName = "BK";
            dat_nhan1.Tables.Add(dtt_bc1);
            // The province name for the header comes from the first cell of this lookup.
            DataTable dk_tinh = dbsql.Fdt_LKE(ma_tinh_s, "CPN_MA_TINH_TEN");
            DataTable dk_tong = new DataTable();
            dk_tong.Columns.Add("tinh", typeof(string));
            dk_tong.Columns.Add("tong", typeof(string));
            dk_tong.Columns.Add("ngay_ht", typeof(string));
            dk_tong.Columns.Add("ten_dvi", typeof(string));
            dk_tong.Columns.Add("ten_bc", typeof(string));
            dk_tong.Columns.Add("gio", typeof(string));

            dk_tong.Columns.Add("so_kien", typeof(string));
            dk_tong.Columns.Add("tong_txt", typeof(string));

            // The "CH" table always holds exactly one row, written below by column index and by
            // name.
            dk_tong.Rows.Add();
            // Totals of pieces, weight and converted weight are taken over the whole result and
            // formatted once, then reused in both the numeric columns and the summary sentence.
            var so_kien = chuyen.SO_CSO(bang.Fn_TIM_TONG(dtt_bc, "so_kien"));
            var kluong = chuyen.SO_CSO(bang.Fn_TIM_TONG(dtt_bc, "kluong"));
            var kluong_qd = chuyen.SO_CSO(bang.Fn_TIM_TONG(dtt_bc, "kluong_qd"));

            dk_tong.Rows[0][0] = dk_tinh.Rows[0][0].ToString();

            dk_tong.Rows[0][1] = kluong;
            dk_tong.Rows[0][2] = ngay_d.Text;
            dk_tong.Rows[0][3] = lu_se.ten_dvi;
            dk_tong.Rows[0][4] = "BẢNG KÊ HÀNG KHÔNG";
            dk_tong.Rows[0][5] = gio.Text;
            dk_tong.Rows[0]["so_kien"] = so_kien;
            // With totals of 3 pieces, 12.5 kg and 15 kg this reads "Tổng 3 kiện, khối lượng 12.5
            // kg, quy đổi 15 kg", in whatever number format SO_CSO produces.
            dk_tong.Rows[0]["tong_txt"] = "Tổng " + so_kien + " kiện, khối lượng " + kluong + " kg, quy đổi " +
                                          kluong_qd + " kg";
            dk_tong.TableName = "CH";
            dat_nhan1.Tables.Add(dk_tong);
            string ten_bc_o_in = "bd3";
            try
            {
                // The template name defaults to "bd3" and is replaced by ten_bc from the BD3_TINH
                // row; a failed or empty lookup keeps the default.
                DataTable tbc_1 = dbsql.Fdt_LKE("BD3_TINH", "PBP_KIEU_BC");
                ten_bc_o_in = tbc_1.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }

            string chuoi_nhan = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // Both values start at 0; if ten_db parses but ten_dbo does not, ID0 keeps its
                    // parsed value and IDO0 stays 0.
                    float ID0 = 0f;
                    float IDO0 = 0f;
                    try
                    {
                        ID0 = float.Parse(lu_se.ten_db);
                        IDO0 = float.Parse(lu_se.ten_dbo);
                    }
                    catch
                    {
                    }

                    // Excel output uses the template name with ".xml" and writes into "output/";
                    // any error is only shown in a message box.
                    c_excelmau.InputExcel(dat_nhan1, ten_bc_o_in + ".xml", "output/", ref chuoi_nhan, lu_se.ten_sv, ID0,
                        IDO0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Printing uses the same template name with ".rpt", so a name from PBP_KIEU_BC
                // must exist in both forms.
                BC_KT frm_ = new BC_KT(dat_nhan1, ten_bc_o_in + ".rpt", "");
                frm_.Show();
            }
        }

        /// <summary>
        /// Builds the shipment list handed to a delivery partner, either from a list number typed
        /// in so_bke or from a date range, partner and bag; b_so_cot 2 lays rows out in two
        /// side-by-side columns, and 1 allows the extra per-unit fields.
        /// </summary>
        private void bd3_doitac(string b_kieu_in, int b_so_cot)
        {
            string from_1 = "";
            string to_2 = "";
            string doi_tac_3 = "";
            se.se_nsd lu_se = se.Fse_KTRA();
            int tui_so1 = 0;

            string so_bke_4 = "0";
            // A list number takes priority over the date range; when so_bke is empty, the dates,
            // partner code and bag number are read from the form instead.
            if (this.so_bke.Text.Trim() != "")
            {
                try
                {
                    string nam_ht = DateTime.Now.ToString("yyyy");
                    // Text starting with the current four-digit year is cut at fixed positions;
                    // text shorter than four characters, or than eight when cut at position 8,
                    // throws into the catch below and is passed on whole as a plain list number.
                    if (this.so_bke.Text.Trim().Substring(0, 4) == nam_ht)
                    {
                        from_1 = DateTime.Now.ToString("yyyy") + this.so_bke.Text.Substring(0, 4);
                        to_2 = DateTime.Now.ToString("yyyy") + this.so_bke.Text.Substring(8, 4);
                        doi_tac_3 = this.so_bke.Text.Substring(8);
                    }
                    else if (this.so_bke.Text.Trim() != "")
                    {
                        // In the list-number cases the from and to values are "0" and the number
                        // itself goes in so_bke_4; doi_tac_3 stays empty here.
                        so_bke_4 = this.so_bke.Text.Trim();
                        from_1 = "0";
                        to_2 = "0";
                    }
                }
                catch
                {
                    so_bke_4 = this.so_bke.Text.Trim();
                    from_1 = "0";
                    to_2 = "0";
                }
            }
            else
            {
                // In date mode so_bke_4 stays "0", so the query filters by dates and partner only.
                from_1 = chuyen.CNG_CSO(this.ngay_d.Text);
                to_2 = chuyen.CNG_CSO(this.ngay_c.Text);
                doi_tac_3 = this.ma_dtac.Text;
                try
                {
                    tui_so1 = int.Parse(this.tui_so.Text);
                }
                catch
                {
                }
            }

            // These three unit and user pairs are tied to one partner code each; any other
            // partner, including an empty one from list-number mode, ends the method before the
            // query.
            if (lu_se.ma_dvi == "200" & lu_se.nsd == "HCM")
            {
                if (doi_tac_3 != "SPXHCM")
                {
                    MessageBox.Show("loi: Doi tac khong hop le :loi");
                    return;
                }
            }

            if (lu_se.ma_dvi == "210" & lu_se.nsd == "HANOI")
            {
                if (doi_tac_3 != "HANOI")
                {
                    MessageBox.Show("loi: Doi tac khong hop le :loi");
                    return;
                }
            }

            if (lu_se.ma_dvi == "210" & lu_se.nsd == "BINHMINH")
            {
                if (doi_tac_3 != "BM")
                {
                    MessageBox.Show("loi: Doi tac khong hop le :loi");
                    return;
                }
            }

            DataSet dat_nhan = new DataSet();
            DataSet dat_nhan1 = new DataSet();
            DataTable dtt_bc = new DataTable();
            DataTable dtt_bc1 = new DataTable();

            string ma_kh_moi_ = "";
            // The new-customer filter is sent only while its box is visible, otherwise as an empty
            // string.
            if (ma_kh_moi.Visible)
            {
                ma_kh_moi_ = ma_kh_moi.Text;
            }

            string ma_dvu = dvu.Text;
            // A non-empty service code is wrapped as a pattern, for example "AB" becomes "%,AB%";
            // an empty one is sent as is.
            if (ma_dvu.Trim() != "")
                ma_dvu = "%," + ma_dvu + "%";
            // The order here is the parameter order of CPN_DTAC_BK_CT_1.
            object[] doitac =
            {
                doi_tac_3, from_1, to_2, tui_so1, ma_nv.Text, kvuc.Value, ma_dvu, so_bke_4,
                ma_kh_moi_
            };
            try
            {
                dat_nhan = dbsql.Fds_LKE(doitac, "CPN_DTAC_BK_CT_1");
                dtt_bc = dat_nhan.Tables[0];
                if (dtt_bc.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }

                try
                {
                    // When the query returns a second table whose first cell holds a partner code,
                    // that code fills an empty ma_dtac box; later lookups for the customer name
                    // and the "K"-prefixed code read ma_dtac.Text, so they depend on this step.
                    if (dat_nhan.Tables[1].Rows[0][0].ToString() != "")
                    {
                        if (ma_dtac.Text.Trim() == "")
                        {
                            ma_dtac.Text = dat_nhan.Tables[1].Rows[0][0].ToString();
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }

            // The first six columns are shared by every layout and are filled from source columns
            // 1 to 5, with source column 0 replaced by a running number.
            DataTable dbangke = new DataTable();
            dbangke.Columns.Add("stt", typeof(string));
            dbangke.Columns.Add("so_hieu", typeof(string));
            dbangke.Columns.Add("ma_kh", typeof(string));
            dbangke.Columns.Add("kluong", typeof(string));
            dbangke.Columns.Add("tinh", typeof(string));
            dbangke.Columns.Add("ghi_chu", typeof(string));

            // For the listed units in one-column mode, bill_dtac at index 6 and the 17 columns
            // below at indices 7 to 23 are added, giving 24 columns; the fill loop below writes
            // them by index, so this column order must match it.
            var tao_cot = (lu_se.ma_dvi == "200" || lu_se.ma_dvi == "141" || lu_se.ma_dvi == "148"
                           || lu_se.ma_dvi == "210"
                           || lu_se.ma_dvi == "230" || lu_se.ma_dvi == "250" || lu_se.ma_dvi == "251"
                           || lu_se.ma_dvi == "490" ||
                           lu_se.ma_dvi == "610" || lu_se.ma_dvi == "630" || lu_se.ma_dvi == "631" ||
                           lu_se.ma_dvi == "101" ||
                           lu_se.ma_dvi == "102" || lu_se.ma_dvi == "590" || lu_se.ma_dvi == "640"
                           || lu_se.ma_dvi == "530"
                           || lu_se.ma_dvi == "160" || lu_se.ma_dvi == "260" || lu_se.ma_dvi == "261" ||
                           lu_se.ma_dvi == "262"
                           || lu_se.ma_dvi == "540") & b_so_cot == 1;
            if (tao_cot)
            {
                dbangke.Columns.Add("bill_dtac", typeof(string));
            }

            if ((lu_se.ma_dvi == "200" || lu_se.ma_dvi == "141" || lu_se.ma_dvi == "148" || lu_se.ma_dvi == "210" ||
                 lu_se.ma_dvi == "230" || lu_se.ma_dvi == "250" || lu_se.ma_dvi == "251" || lu_se.ma_dvi == "490" ||
                 lu_se.ma_dvi == "610" || lu_se.ma_dvi == "630" || lu_se.ma_dvi == "631" || lu_se.ma_dvi == "101" ||
                 lu_se.ma_dvi == "102" || lu_se.ma_dvi == "590" || lu_se.ma_dvi == "640"
                 || lu_se.ma_dvi == "530"
                 || lu_se.ma_dvi == "160" || lu_se.ma_dvi == "260" || lu_se.ma_dvi == "261" || lu_se.ma_dvi == "262"
                 || lu_se.ma_dvi == "540") & b_so_cot == 1)
            {
                dbangke.Columns.Add("dchi", typeof(string));
                dbangke.Columns.Add("dvu", typeof(string));
                dbangke.Columns.Add("loai_bp", typeof(string));
                dbangke.Columns.Add("ngay_ht", typeof(string));
                dbangke.Columns.Add("ten_kh", typeof(string));
                dbangke.Columns.Add("ngay_phat", typeof(string));
                dbangke.Columns.Add("gio_phat", typeof(string));

                dbangke.Columns.Add("dtac", typeof(string));
                dbangke.Columns.Add("cod", typeof(string));
                dbangke.Columns.Add("nguoi_nhan", typeof(string));
                dbangke.Columns.Add("ttdn", typeof(string));
                dbangke.Columns.Add("phong", typeof(string));
                dbangke.Columns.Add("dt_gui", typeof(string));
                dbangke.Columns.Add("dchi_kh", typeof(string));
                dbangke.Columns.Add("nvgn", typeof(string));
                // so_kien is the only typed column here, so the value copied into it must parse as
                // an integer or the copy fails.
                dbangke.Columns.Add("so_kien", typeof(int));
                dbangke.Columns.Add("mo_ta", typeof(string));
            }

            // Two-column mode adds a second set of the six shared columns at indices 6 to 11 for
            // the right-hand side.
            if (b_so_cot == 2)
            {
                dbangke.Columns.Add("stt_1", typeof(string));
                dbangke.Columns.Add("so_hieu_1", typeof(string));
                dbangke.Columns.Add("ma_kh_1", typeof(string));
                dbangke.Columns.Add("kluong_1", typeof(string));
                dbangke.Columns.Add("tinh_1", typeof(string));
                dbangke.Columns.Add("ghi_chu_1", typeof(string));
            }

            if (b_so_cot == 2)
            {
                // The first half of the rows goes on the left and the second half on the right;
                // for example, with 5 rows q1 is 2.5 and so_nguyen_1 is 2, so output row 1 pairs
                // rows 1 and 3 and output row 2 pairs rows 2 and 4.
                var q1 = (double)dtt_bc.Rows.Count / 2;
                int so_nguyen_1 = (int)Math.Floor(q1);
                for (int i = 0; i < so_nguyen_1; i++)
                {
                    DataRow rows123 = dbangke.NewRow();
                    rows123[0] = i + 1;
                    rows123[1] = dtt_bc.Rows[i][1].ToString();
                    rows123[2] = dtt_bc.Rows[i][2].ToString();
                    rows123[3] = dtt_bc.Rows[i][3].ToString();
                    rows123[4] = dtt_bc.Rows[i][4].ToString();
                    rows123[5] = dtt_bc.Rows[i][5].ToString();

                    rows123[6] = i + so_nguyen_1 + 1;

                    rows123[7] = dtt_bc.Rows[i + so_nguyen_1][1].ToString();
                    rows123[8] = dtt_bc.Rows[i + so_nguyen_1][2].ToString();
                    rows123[9] = dtt_bc.Rows[i + so_nguyen_1][3].ToString();
                    rows123[10] = dtt_bc.Rows[i + so_nguyen_1][4].ToString();
                    rows123[11] = dtt_bc.Rows[i + so_nguyen_1][5].ToString();

                    dbangke.Rows.Add(rows123);
                    dbangke.AcceptChanges();
                }

                // With an odd count the last source row goes alone into the right side of an extra
                // row with an empty left side; in the 5-row example it becomes number 5. With an
                // even count no extra row is added.
                if (so_nguyen_1 < Math.Ceiling(q1))
                {
                    DataRow rows123 = dbangke.NewRow();
                    rows123[6] = dtt_bc.Rows.Count;
                    rows123[7] = dtt_bc.Rows[dtt_bc.Rows.Count - 1][1].ToString();
                    rows123[8] = dtt_bc.Rows[dtt_bc.Rows.Count - 1][2].ToString();
                    rows123[9] = dtt_bc.Rows[dtt_bc.Rows.Count - 1][3].ToString();
                    rows123[10] = dtt_bc.Rows[dtt_bc.Rows.Count - 1][4].ToString();
                    rows123[11] = dtt_bc.Rows[dtt_bc.Rows.Count - 1][5].ToString();
                    dbangke.Rows.Add(rows123);
                    dbangke.AcceptChanges();
                }
            }
            else
            {
                // i holds the row count and k walks the rows; each output row keeps the six shared
                // columns with k+1 as its number.
                for (int i = dtt_bc.Rows.Count, k = 0; k < i; k++)
                {
                    DataRow rows123 = dbangke.NewRow();
                    rows123[0] = k + 1;
                    rows123[1] = dtt_bc.Rows[k][1].ToString();
                    rows123[2] = dtt_bc.Rows[k][2].ToString();
                    rows123[3] = dtt_bc.Rows[k][3].ToString();
                    rows123[4] = dtt_bc.Rows[k][4].ToString();
                    rows123[5] = dtt_bc.Rows[k][5].ToString();
                    if (lu_se.ma_dvi == "200" || lu_se.ma_dvi == "210" || lu_se.ma_dvi == "230" ||
                        lu_se.ma_dvi == "141" || lu_se.ma_dvi == "148" ||
                        lu_se.ma_dvi == "250" || lu_se.ma_dvi == "251" || lu_se.ma_dvi == "490" ||
                        lu_se.ma_dvi == "610" || lu_se.ma_dvi == "630" || lu_se.ma_dvi == "631" ||
                        lu_se.ma_dvi == "101" || lu_se.ma_dvi == "102" || lu_se.ma_dvi == "590" ||
                        lu_se.ma_dvi == "640"
                        || lu_se.ma_dvi == "160" || lu_se.ma_dvi == "260"
                        || lu_se.ma_dvi == "261" || lu_se.ma_dvi == "262" || lu_se.ma_dvi == "540")
                    {
                        // Source columns 6 to 20 map one-to-one onto output columns 6 to 20.
                        rows123[6] = dtt_bc.Rows[k][6].ToString();
                        rows123[7] = dtt_bc.Rows[k][7].ToString();
                        rows123[8] = dtt_bc.Rows[k][8].ToString();
                        rows123[9] = dtt_bc.Rows[k][9].ToString();
                        rows123[10] = dtt_bc.Rows[k][10].ToString();
                        rows123[11] = dtt_bc.Rows[k][11].ToString();
                        rows123[12] = dtt_bc.Rows[k][12].ToString();
                        rows123[13] = dtt_bc.Rows[k][13].ToString();
                        rows123[14] = dtt_bc.Rows[k][14].ToString();
                        rows123[15] = dtt_bc.Rows[k][15].ToString();
                        rows123[16] = dtt_bc.Rows[k][16].ToString();
                        rows123[17] = dtt_bc.Rows[k][17].ToString();
                        rows123[18] = dtt_bc.Rows[k][18].ToString();
                        rows123[19] = dtt_bc.Rows[k][19].ToString();
                        rows123[20] = dtt_bc.Rows[k][20].ToString();
                        try
                        {
                            // Output columns 21 to 23 take source columns 22 to 24, so source
                            // column 21 is not copied; if the result has fewer columns or so_kien
                            // does not parse, these three stay empty.
                            rows123[21] = dtt_bc.Rows[k][22].ToString();
                            rows123[22] = dtt_bc.Rows[k][23].ToString();
                            rows123[23] = dtt_bc.Rows[k][24].ToString();
                        }
                        catch
                        {
                        }
                    }

                    dbangke.Rows.Add(rows123);
                    dbangke.AcceptChanges();
                }
            }

            // Unit 560 skips the reshaped table and uses the query's own rows, with column 0
            // overwritten by running numbers starting at 1.
            if (lu_se.ma_dvi == "560")
            {
                for (int i = 0; i < dtt_bc.Rows.Count; i++)
                {
                    dtt_bc.Rows[i][0] = (i + 1).ToString();
                }

                dtt_bc1 = dtt_bc.Copy();
            }
            else dtt_bc1 = dbangke.Copy();

            dtt_bc1.TableName = "BK";
            dat_nhan1.Tables.Add(dtt_bc1);
            // The header's first field is the name found for the partner code in ma_dtac, taken
            // from the first row of this lookup.
            DataTable dtt_ten_kh = dbsql.Fdt_LKE(ma_dtac.Text, "CPN_MA_KH_TEN");
            DataTable dk_tong = new DataTable();
            dk_tong.TableName = "CH";
            dk_tong.Columns.Add("tinh", typeof(string));
            dk_tong.Columns.Add("tong", typeof(string));
            dk_tong.Columns.Add("ngay_ht", typeof(string));
            dk_tong.Columns.Add("ten_dvi", typeof(string));
            dk_tong.Columns.Add("ten_bc", typeof(string));
            // For units 200 and 210, columns 5 and 6 become nv_phat and dtac, which the block at
            // 467 fills by index.
            if ((lu_se.ma_dvi == "200" || lu_se.ma_dvi == "210"))
            {
                dk_tong.Columns.Add("nv_phat", typeof(string));
                dk_tong.Columns.Add("dtac", typeof(string));
            }

            // For these units in one-column mode, columns 5 to 9 become so_bke, tong_kl, tong_sl,
            // dtac and cod; none of them is 200 or 210, so these columns never clash with the pair
            // above.
            var tao_cot1 = (lu_se.ma_dvi == "560" || lu_se.ma_dvi == "141" || lu_se.ma_dvi == "148"
                            || lu_se.ma_dvi == "142"
                            || lu_se.ma_dvi == "230" || lu_se.ma_dvi == "250" || lu_se.ma_dvi == "251" ||
                            lu_se.ma_dvi == "610" || lu_se.ma_dvi == "630" || lu_se.ma_dvi == "631"
                            || lu_se.ma_dvi == "101" || lu_se.ma_dvi == "102" || lu_se.ma_dvi == "590" ||
                            lu_se.ma_dvi == "640" || lu_se.ma_dvi == "530"
                            || lu_se.ma_dvi == "160" || lu_se.ma_dvi == "260" || lu_se.ma_dvi == "261" ||
                            lu_se.ma_dvi == "262") &
                           b_so_cot == 1;
            if (tao_cot1)
            {
                dk_tong.Columns.Add("so_bke", typeof(string));
                dk_tong.Columns.Add("tong_kl", typeof(string));
                dk_tong.Columns.Add("tong_sl", typeof(string));
                dk_tong.Columns.Add("dtac", typeof(string));
                dk_tong.Columns.Add("cod", typeof(string));
            }

            // barcode is always the last column, so the columns above can vary by unit without
            // moving it.
            dk_tong.Columns.Add("barcode", typeof(string));
            dk_tong.Rows.Add();
            dk_tong.Rows[0][0] = dtt_ten_kh.Rows[0][0].ToString();
            // The total in the header is the number of waybills returned, not a sum.
            dk_tong.Rows[0][1] = dtt_bc.Rows.Count;
            dk_tong.Rows[0][2] = ngay_d.Text;
            dk_tong.Rows[0][3] = lu_se.ten_dvi;
            dk_tong.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            if (lu_se.ma_dvi == "200" || lu_se.ma_dvi == "200")
            {
                if (ma_nv.Text != "")
                {
                    // An empty staff code writes an empty string rather than leaving the cell
                    // null.
                    dk_tong.Rows[0][5] = "Nhân viên phát: " + ma_nv.Text;
                }
                else dk_tong.Rows[0][5] = "";

                try
                {
                    // The partner's full name is looked up under ma_dtac prefixed with "K"; a
                    // failed or empty lookup writes an empty name.
                    object[] ct = { "K" + ma_dtac.Text };
                    DataTable afg = new DataTable();
                    afg = dbsql.Fdt_LKE(ct, "CPN_MA_CN_CT");
                    dk_tong.Rows[0][6] = afg.Rows[0]["ten"].ToString();
                }
                catch
                {
                    dk_tong.Rows[0][6] = "";
                }
            }

            if ((lu_se.ma_dvi == "560" || lu_se.ma_dvi == "141" || lu_se.ma_dvi == "142" || lu_se.ma_dvi == "148" ||
                 lu_se.ma_dvi == "230" || lu_se.ma_dvi == "251" ||
                 lu_se.ma_dvi == "250" || lu_se.ma_dvi == "610" || lu_se.ma_dvi == "631" || lu_se.ma_dvi == "630" ||
                 lu_se.ma_dvi == "101" ||
                 lu_se.ma_dvi == "102" || lu_se.ma_dvi == "590" || lu_se.ma_dvi == "640" || lu_se.ma_dvi == "530"
                 || lu_se.ma_dvi == "160" || lu_se.ma_dvi == "260" || lu_se.ma_dvi == "261" ||
                 lu_se.ma_dvi == "262") &
                b_so_cot == 1)
            {
                // These five units print the so_bke text as typed; the others in the group build a
                // list number from the dates and the partner.
                if (lu_se.ma_dvi == "141" || lu_se.ma_dvi == "142" || lu_se.ma_dvi == "148" ||
                    lu_se.ma_dvi == "251" || lu_se.ma_dvi == "250")
                {
                    dk_tong.Rows[0][5] = this.so_bke.Text;
                }
                else
                {
                    // Four characters starting at position 4 of each date string from CNG_CSO are
                    // joined with the partner code from doi_tac_3.
                    dk_tong.Rows[0][5] = chuyen.CNG_CSO(ngay_d.Text).Substring(4, 4) +
                                         chuyen.CNG_CSO(ngay_c.Text).Substring(4, 4) +
                                         doi_tac_3;
                }

                // Index 6 gets the weight total, index 7 the waybill count, and index 8 the
                // partner name; a failed name lookup leaves index 8 empty.
                dk_tong.Rows[0][6] = bang.Fn_TIM_TONG(dtt_bc, "kluong");
                dk_tong.Rows[0][7] = dtt_bc.Rows.Count;
                object[] ct = { "K" + ma_dtac.Text };
                DataTable afg = new DataTable();
                try
                {
                    afg = dbsql.Fdt_LKE(ct, "CPN_MA_CN_CT");
                    dk_tong.Rows[0][8] = afg.Rows[0]["ten"].ToString();
                }
                catch
                {
                }
            }

            // The barcode uses the same date pieces and partner code as the built list number,
            // wrapped in asterisks, and is written for every unit and layout.
            dk_tong.Rows[0]["barcode"] = "*" + chuyen.CNG_CSO(ngay_d.Text).Substring(4, 4) +
                                         chuyen.CNG_CSO(ngay_c.Text).Substring(4, 4) +
                                         doi_tac_3 + "*";

            try
            {
                // The cod column exists only when the five extra columns were added; for other
                // units or layouts this assignment throws and the empty catch leaves the header
                // without it.
                dk_tong.Rows[0]["cod"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dtt_bc, "cod").ToString());
            }
            catch
            {
            }

            dat_nhan1.Tables.Add(dk_tong);
            string ten_bc_o_in = "bd3_dtac";
            try
            {
                // The template name defaults to "bd3_dtac" and is replaced from the BD3_DTAC row
                // when that lookup succeeds.
                DataTable tbc_1 = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                ten_bc_o_in = tbc_1.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }

            try
            {
                // A non-empty template choice in dr_mau is added as a suffix, for example
                // "bd3_dtac" with "X" becomes "bd3_dtac_X".
                var ma_mau = this.dr_mau.Value.ToString();
                if (ma_mau != "")
                {
                    ten_bc_o_in += "_" + ma_mau;
                }
            }
            catch
            {
            }

            // Unit 210 always uses this template, whatever the lookup or the dr_mau choice.
            if (lu_se.ma_dvi == "210") ten_bc_o_in = "BD3_DTAC_210_1";
            string chuoi_nhan = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // The same parsing rule as in the air list applies: values that fail to parse
                    // stay at 0.
                    float ID0 = 0f;
                    float IDO0 = 0f;
                    try
                    {
                        ID0 = float.Parse(lu_se.ten_db);
                        IDO0 = float.Parse(lu_se.ten_dbo);
                    }
                    catch
                    {
                    }

                    c_excelmau.InputExcel(dat_nhan1, ten_bc_o_in + ".xml", "output/", ref chuoi_nhan, lu_se.ten_sv, ID0,
                        IDO0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT frm_ = new BC_KT(dat_nhan1, ten_bc_o_in + ".rpt", "");
                frm_.Show();
            }
        }

        /// <summary>
        /// Builds the list of waybills with notes for the range ngay_d to ngay_c; b_kieu "E"
        /// exports the raw rows with a number column, and any other value prints a two-column
        /// layout.
        /// </summary>
        private void bd3_ghichu(string b_kieu)
        {
            DataSet dat_nhan = new DataSet();
            DataSet dat_nhan1 = new DataSet();
            DataTable dtt_bc = new DataTable();
            DataTable dtt_bc1 = new DataTable();
            int tui_so1 = 0;
            try
            {
                tui_so1 = int.Parse(tui_so.Text);
            }
            catch
            {
            }

            var ma_tinh_s = TRAN_KT.ma_tinh_bchinh(ma_kh.Text);
            object[] mang_tinh =
            {
                chuyen.CNG_SO(this.ngay_d.Text), chuyen.CNG_SO(this.ngay_c.Text)
            };
            try
            {
                // The query takes only the two dates; bag and customer values read above are not
                // part of its parameters.
                dat_nhan = dbsql.Fds_LKE(mang_tinh, "CPN_GHI_CHU_CT");
                dtt_bc = dat_nhan.Tables[0];
                if (dtt_bc.Rows.Count == 0)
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

            // Left and right halves each take source columns 0 to 4 behind a running number, using
            // the same half-split as the partner list: 7 rows give 3 paired rows plus a last row
            // holding row 7 alone on the right.
            DataTable dbangke = new DataTable();
            dbangke.Columns.Add("stt", typeof(string));
            dbangke.Columns.Add("ngay_ht", typeof(string));
            dbangke.Columns.Add("so_hieu", typeof(string));
            dbangke.Columns.Add("kluong", typeof(string));
            dbangke.Columns.Add("dthu", typeof(string));
            dbangke.Columns.Add("ghi_chu", typeof(string));

            dbangke.Columns.Add("stt_1", typeof(string));
            dbangke.Columns.Add("ngay_ht_1", typeof(string));
            dbangke.Columns.Add("so_hieu_1", typeof(string));
            dbangke.Columns.Add("kluong_1", typeof(string));
            dbangke.Columns.Add("dthu_1", typeof(string));
            dbangke.Columns.Add("ghi_chu_1", typeof(string));

            var q1 = (double)dtt_bc.Rows.Count / 2;
            int so_nguyen_1 = (int)Math.Floor(q1);
            for (int i = 0; i < so_nguyen_1; i++)
            {
                DataRow rows123 = dbangke.NewRow();
                rows123[0] = i + 1;
                rows123[1] = dtt_bc.Rows[i][0].ToString();
                rows123[2] = dtt_bc.Rows[i][1].ToString();
                rows123[3] = dtt_bc.Rows[i][2].ToString();
                rows123[4] = dtt_bc.Rows[i][3].ToString();
                rows123[5] = dtt_bc.Rows[i][4].ToString();

                rows123[6] = i + so_nguyen_1 + 1;

                rows123[7] = dtt_bc.Rows[i + so_nguyen_1][0].ToString();
                rows123[8] = dtt_bc.Rows[i + so_nguyen_1][1].ToString();
                rows123[9] = dtt_bc.Rows[i + so_nguyen_1][2].ToString();
                rows123[10] = dtt_bc.Rows[i + so_nguyen_1][3].ToString();
                rows123[11] = dtt_bc.Rows[i + so_nguyen_1][4].ToString();

                dbangke.Rows.Add(rows123);
                dbangke.AcceptChanges();
            }

            if (so_nguyen_1 < Math.Ceiling(q1))
            {
                DataRow rows123 = dbangke.NewRow();
                rows123[6] = dtt_bc.Rows.Count;
                rows123[7] = dtt_bc.Rows[dtt_bc.Rows.Count - 1][0].ToString();
                rows123[8] = dtt_bc.Rows[dtt_bc.Rows.Count - 1][1].ToString();
                rows123[9] = dtt_bc.Rows[dtt_bc.Rows.Count - 1][2].ToString();
                rows123[10] = dtt_bc.Rows[dtt_bc.Rows.Count - 1][3].ToString();
                rows123[11] = dtt_bc.Rows[dtt_bc.Rows.Count - 1][4].ToString();
                dbangke.Rows.Add(rows123);
                dbangke.AcceptChanges();
            }

            dtt_bc1 = dbangke.Copy();

            // Excel gets a copy of the raw result named "BK" with an "STT" column appended last
            // and numbered from 1; the two-column table is used only for printing.
            if (b_kieu == "E")
            {
                DataTable dat_excell = dtt_bc.Copy();
                dat_excell.TableName = "BK";
                dat_excell.Columns.Add("STT");
                for (int i = 0; i < dat_excell.Rows.Count; i++)
                {
                    dat_excell.Rows[i]["STT"] = (i + 1);
                }

                dat_nhan1.Tables.Add(dat_excell);
            }
            else
            {
                dat_nhan1.Tables.Add(dtt_bc1);
            }

            DataTable dk_tong = new DataTable();
            dk_tong.TableName = "CH";
            dk_tong.Columns.Add("tinh", typeof(string));
            dk_tong.Columns.Add("tong", typeof(string));
            dk_tong.Columns.Add("ngay_ht", typeof(string));
            dk_tong.Columns.Add("ten_dvi", typeof(string));
            dk_tong.Columns.Add("ten_bc", typeof(string));
            dk_tong.Rows.Add();

            // The province field stays empty because this list is not tied to one province.
            dk_tong.Rows[0][0] = "";

            dk_tong.Rows[0][1] = dtt_bc.Rows.Count;
            // The header date shows the whole range, for example "01/05/2024-07/05/2024" if the
            // boxes hold those texts.
            dk_tong.Rows[0][2] = ngay_d.Text + "-" + ngay_c.Text;
            se.se_nsd lu_se = se.Fse_KTRA();
            dk_tong.Rows[0][3] = lu_se.ten_dvi;
            dk_tong.Rows[0][4] = "BẢN KÊ VẬN ĐƠN CÓ GHI CHÚ";
            dat_nhan1.Tables.Add(dk_tong);
            // The template name defaults to "bd3_gchu" and is replaced from the BD3_GCHU row when
            // that lookup succeeds.
            string ten_bc_o_in = "bd3_gchu";
            try
            {
                DataTable ttt = dbsql.Fdt_LKE("BD3_GCHU", "PBP_KIEU_BC");
                ten_bc_o_in = ttt.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }

            string chuoi_nhan = "";
            if (b_kieu == "E")
            {
                try
                {
                    float ID0 = 0f;
                    float IDO0 = 0f;
                    try
                    {
                        ID0 = float.Parse(lu_se.ten_db);
                        IDO0 = float.Parse(lu_se.ten_dbo);
                    }
                    catch
                    {
                    }

                    // Excel output and printing use the same template base name with ".xml" or
                    // ".rpt", as in the other two reports.
                    c_excelmau.InputExcel(dat_nhan1, ten_bc_o_in + ".xml", "output/", ref chuoi_nhan, lu_se.ten_sv, ID0,
                        IDO0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT frm_ = new BC_KT(dat_nhan1, ten_bc_o_in + ".rpt", "");
                frm_.Show();
            }
        }
    }
}
