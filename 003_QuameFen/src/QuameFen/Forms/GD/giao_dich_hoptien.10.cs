/*
 * Handles parcel-number entry and receipt printing for the counter screen. so_hieu_KeyDown reacts
 * to Enter by locking three money columns, optionally starting a fresh voucher, and calling
 * BILL_CT, which either jumps to a row already in gr_lke or looks the bill up and passes its ids
 * to KTRA_BILL_SDBS. The field b_so_id_sdbs links the two: BILL_CT writes the found bill's so_id
 * into it, and the key handler reads it to decide whether to clear the list and whether chk_ngay
 * is shown. bill_a5_ttiep turns the rows gathered from gr_lke into Crystal Reports datasets,
 * either one bill per report or two bills merged side by side with barcodes, and previews or
 * prints them.
 */
namespace QuameFen.Forms.GD
{
    using System;
    using System.Data;
    using System.Data.OracleClient;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Windows.Forms;
    using QuameFen;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using Cthuvien;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinDataSource;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinMaskedEdit;
    using CrystalDecisions.Windows.Forms;

    public partial class giao_dich_hoptien : fnhap
    {
        /// <summary>
        /// On Enter with a non-empty box, it locks the fee columns, runs the lookup, and then
        /// decides by branch code whether the cursor goes into the bill's grid row or back to the
        /// input box. Any other key resets b_so_hieu_enter to "0". Every key, Enter or not, ends by
        /// refreshing chk_ngay.
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            if (e.KeyCode == Keys.Return)
            {
                string s_tu = this.so_hieu.Text.ToUpper();
                if (s_tu != "")
                {
                    // p_phi, tong_cuoc and vat are set to Disabled on every lookup, so these cells
                    // cannot be edited from this screen.
                    this.gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
                    this.gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
                    this.gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
                    // "0" is read as "no bill loaded yet": a new voucher is started and the data
                    // source is emptied. BILL_CT writes the found bill's so_id here, so after a
                    // successful lookup the next Enter keeps the rows already listed.
                    if (this.b_so_id_sdbs == "0")
                    {
                        this.ctu_moi();
                        this.ultraDataSource1.Rows.Clear();
                    }
                    this.AN_HIEN_520();
                    BILL_CT();
                    // The row is searched again after BILL_CT, because BILL_CT may have just added
                    // the bill to the grid.
                    int i_row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", this.so_hieu.Text.ToUpper());

                    {
                        double tong_cuoc = 0;
                        try
                        {
                            // dthu is read from the found row. A negative index, a null cell or
                            // unparsable text throws here and lands in the catch below.
                            tong_cuoc = double.Parse(this.gr_lke.Rows[i_row].Cells["dthu"].Value.ToString());

                            // Branches in this list always get the row opened for editing,
                            // whatever dthu holds. 850 sits outside the parentheses but is joined
                            // by the same OR, so it behaves like the others.
                            if ((nsd.ma_dvi == "650" || nsd.ma_dvi == "710" || nsd.ma_dvi == "720" || nsd.ma_dvi == "630"
                               || nsd.ma_dvi == "730" || nsd.ma_dvi == "740"
                                || nsd.ma_dvi == "170" || nsd.ma_dvi == "171" || nsd.ma_dvi == "172"
                                || nsd.ma_dvi == "680" || nsd.ma_dvi == "681" || nsd.ma_dvi == "682"
                                || nsd.ma_dvi == "683" || nsd.ma_dvi == "684" || nsd.ma_dvi == "685" || nsd.ma_dvi == "686" || nsd.ma_dvi == "687"
                                || nsd.ma_dvi == "688" || nsd.ma_dvi == "689" || nsd.ma_dvi == "690" || nsd.ma_dvi == "691" || nsd.ma_dvi == "760"
                                || nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184"
                                || nsd.ma_dvi == "110" || nsd.ma_dvi == "120" || nsd.ma_dvi == "150" || nsd.ma_dvi == "190" || nsd.ma_dvi == "641"
                                || nsd.ma_dvi == "280" || nsd.ma_dvi == "300" || nsd.ma_dvi == "260" || nsd.ma_dvi == "310" || nsd.ma_dvi == "320" || nsd.ma_dvi == "620" || nsd.ma_dvi == "470"
                                || nsd.ma_dvi == "330" || nsd.ma_dvi == "350" || nsd.ma_dvi == "642" || nsd.ma_dvi == "380" || nsd.ma_dvi == "390" || nsd.ma_dvi == "400" || nsd.ma_dvi == "401"
                                || nsd.ma_dvi == "290" || nsd.ma_dvi == "420" || nsd.ma_dvi == "430" || nsd.ma_dvi == "440" || nsd.ma_dvi == "460" || nsd.ma_dvi == "500" || nsd.ma_dvi == "220" || nsd.ma_dvi == "340" || nsd.ma_dvi == "660"
                                || nsd.ma_dvi == "550" || nsd.ma_dvi == "510" || nsd.ma_dvi == "580" || nsd.ma_dvi == "240"
                                || nsd.ma_dvi == "590" || nsd.ma_dvi == "591") || nsd.ma_dvi == "850")
                            {
                                this.gr_lke.Rows[i_row].Cells["so_hieu"].Activate();
                                this.gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                            }
                            else
                            {
                                // For other branches, a bill with positive revenue is not opened.
                                // The box is cleared and refocused for the next number, and
                                // b_so_hieu_enter becomes "1". For example, dthu 0 opens the row,
                                // while dthu 15000 returns to the box.
                                if (tong_cuoc > 0)
                                {
                                    this.so_hieu.Text = "";
                                    this.so_hieu.Focus();
                                    this.b_so_hieu_enter = "1";
                                }
                                else
                                {
                                    this.gr_lke.Rows[i_row].Cells["so_hieu"].Activate();
                                    this.gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                                }
                            }
                        }
                        catch
                        {
                            // Fallback when reading dthu failed: the row is still opened for
                            // editing. If that fails as well, for example because no row was
                            // found, the error text is shown.
                            try
                            {
                                this.gr_lke.Rows[i_row].Cells["so_hieu"].Activate();
                                this.gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("lỗi:" + ex.Message);
                            }
                        }
                    }

                }
                else
                {
                    // Enter on an empty box only refocuses it and sets the flag, with no lookup.
                    so_hieu.Focus();
                    this.b_so_hieu_enter = "1";
                }

            }
            else
            {
                this.b_so_hieu_enter = "0";
            }

            // chk_ngay appears only when a bill id is held and lenh.FQL_HOI_Q("CPN", "NBO", "Q")
            // returns "C". In every other case it is hidden.
            if (this.b_so_id_sdbs != "0")
            {
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                {
                    this.chk_ngay.Visible = true;
                }
                else this.chk_ngay.Visible = false;

            }
            else
                this.chk_ngay.Visible = false;
        }

        /// <summary>
        /// Resolves the typed parcel number. If gr_lke already has a matching row, it only
        /// activates that row and returns without querying. Otherwise it queries CPN_SO_HIEU_CTU,
        /// uses only the first returned row, records its so_id in b_so_id_sdbs, shows btnchon, and
        /// hands so_id_ctu and so_id to KTRA_BILL_SDBS. No result gives a message and refocuses the
        /// box.
        /// </summary>
        private void BILL_CT()
        {
            string s_tu = this.so_hieu.Text;
            // The grid search uses the upper-cased text, while the query at CPN_SO_HIEU_CTU below
            // is sent the text as typed.
            int i_row = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", s_tu.ToUpper());
            if (i_row >= 0)
            {
                this.gr_lke.Rows[i_row].Cells["so_hieu"].Activate();
                this.gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                return;
            }

            object[] h_kh = new object[] { s_tu };
            DataTable dt = dbsql.Fdt_LKE(h_kh, "CPN_SO_HIEU_CTU");

            if (dt.Rows.Count > 0)
            {
                string so_id = dt.Rows[0]["so_id"].ToString();
                string so_id_ctu = dt.Rows[0]["so_id_ctu"].ToString();
                this.b_so_id_sdbs = dt.Rows[0]["so_id"].ToString();

                this.btnchon.Visible = true;
                KTRA_BILL_SDBS(so_id_ctu, so_id);

            }
            else
            {
                MessageBox.Show("loi: Bill khong ton tai :loi");
                so_hieu.Focus();
            }

        }

        /// <summary>
        /// The print button delegates to bill_ghep with the mode "X". bill_a5_ttiep is not called
        /// here.
        /// </summary>
        private void btn_in_Click(object sender, EventArgs e)
        {
            this.bill_ghep("X");

        }

        /// <summary>
        /// Builds receipt reports for the rows gathered from gr_lke. b_kieu "xem" opens a BC_KT
        /// preview window for each report. Any other value constructs BC_KT_printname with the
        /// dataset, the template file name, the so_in value and the printer name chosen in the
        /// dialog. The branch code and the mau_in choice select both the layout and the template.
        /// </summary>
        private void bill_a5_ttiep(string b_kieu)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            DataSet dschung = new DataSet();
            DataTable tsokhach = new DataTable();
            DataTable table1 = new DataTable();
            DataTable table2 = new DataTable();

            DataTable table3 = new DataTable();
            DataTable table4 = new DataTable();
            DataTable table5 = new DataTable();

            string s_printname = "";
            printDialog1.Document = printDocument1;
            // If the dialog is not confirmed, s_printname stays empty and the method still carries
            // on with that empty name.
            DialogResult result = printDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                s_printname = printDocument1.PrinterSettings.PrinterName;
            }

            // dtctruc holds the rows collected from gr_lke by the grid2 helpers. Each row's so_id
            // drives one receipt, or one half of a paired receipt.
            DataTable dtctruc = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref dtctruc, gr_lke);

            string s_sophieu_in = this.so_in.Value.ToString();

            // With no rows the message is shown, but execution continues. Both loops below then
            // run zero times, so nothing is built.
            if (dtctruc.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            // b_mau_tt "C" forces the one-bill layout. Branch 300 gets it with template index 0,
            // and branch 500 with index 1.
            string b_mau_tt = "K";
            if (nsd.ma_dvi == "300" & mau_in.SelectedIndex == 0) b_mau_tt = "C";
            if (nsd.ma_dvi == "500" & mau_in.SelectedIndex == 1) b_mau_tt = "C";

            // The paired layout is used only for branches 490, 740, 741, 300, 930, 920 and 650
            // when b_mau_tt is still "K". For example, branch 300 with index 0 prints singly, and
            // with index 1 prints in pairs. Branch 500 is not in this list, so it always takes the
            // single path.
            if (!(nsd.ma_dvi == "490" | nsd.ma_dvi == "740" | nsd.ma_dvi == "741" | nsd.ma_dvi == "300"
                | nsd.ma_dvi == "930" | nsd.ma_dvi == "920" |
                nsd.ma_dvi == "650") || b_mau_tt == "C")
            {
                for (int i = 0; i < dtctruc.Rows.Count; i++)
                {
                    try
                    {
                        {
                            string so_id = dtctruc.Rows[i]["so_id"].ToString();
                            object[] ip_so_id2 = new object[] { so_id };


                            string sql_code = "CPN_PHIEU_THU";
                            // Each bill's receipt data is fetched separately and named TSO, the
                            // table name the report template binds to.
                            table1 = dbsql.Fdt_LKE(ip_so_id2, sql_code);
                            table1.TableName = "TSO";


                            if (nsd.ma_dvi == "682")
                            {
                                // For branch 682, the tien_chu text in the first row is rewritten
                                // through chuyen.Fs_SO_CHU with "VND" and "đồng".
                                table1.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND",
                                        table1.Rows[0]["tien_chu"].ToString(), "đồng");
                            }
                            DataSet dschung1 = new DataSet();

                            if (nsd.ma_dvi == "540" & mau_in.SelectedIndex == 1)
                            {
                                try
                                {
                                    // This id comes from the grid's active row, not from the
                                    // current loop row. Every receipt in the loop therefore gets
                                    // the same invoice table, and any failure is ignored.
                                    string so_id_inv = this.gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                    object[] ip_so_id_inv = new object[] { so_id_inv };
                                    DataTable dtbill_inv = dbsql.Fdt_LKE(ip_so_id_inv, "CPN_INVOICE");
                                    if (dtbill_inv.Rows.Count > 0)
                                    {
                                        dschung1.Tables.Add(dtbill_inv.Copy());
                                    }
                                }
                                catch
                                {
                                }
                            }

                            if (nsd.ma_dvi == "450")
                            {
                                object[] ip_so_id1 = new object[] { so_id };
                                DataTable dt_sk = dbsql.Fdt_LKE(ip_so_id1, "CPN_SK_XEM");
                                dschung1.Tables.Add(dt_sk.Copy());
                            }


                            if (nsd.ma_dvi == "631")
                            {
                                string sbien = this.mau_in.SelectedIndex.ToString();
                                if (sbien == "2")
                                {
                                    table1.Rows[0]["so_hieu"] = table1.Rows[0]["phong"].ToString();
                                    table1.Rows[0]["barcode"] = "*" + table1.Rows[0]["phong"].ToString() + "*";
                                }
                            }


                            // TSO is added after the optional invoice or CPN_SK_XEM table, so for
                            // branches 540 and 450 it is not the first table in dschung1.
                            dschung1.Tables.Add(table1.Copy());

                            // Template naming starts from "phieu_thu", replaced by the name stored
                            // for "PHIEU_THU" in PBP_KIEU_BC when that lookup succeeds. The branch
                            // rules below run in order, and later ones overwrite earlier ones.
                            string sten = "phieu_thu";
                            try
                            {
                                DataTable tname = dbsql.Fdt_LKE((object)"PHIEU_THU", "PBP_KIEU_BC");
                                sten = tname.Rows[0]["ten_bc"].ToString();
                            }
                            catch
                            {
                            }

                            // These branches append the template index when it is not the first
                            // one. For example, "phieu_thu" with index 2 becomes "phieu_thu_2".
                            if (nsd.ma_dvi == "101" || nsd.ma_dvi == "210" || nsd.ma_dvi == "540" || nsd.ma_dvi == "682" || nsd.ma_dvi == "500")
                            {
                                string sbien = this.mau_in.SelectedIndex.ToString();
                                if (sbien != "0")
                                {
                                    sten = sten + "_" + sbien;
                                }
                            }

                            if (nsd.ma_dvi == "560")
                            {
                                string sbien = this.mau_in.SelectedIndex.ToString();
                                if (sbien != "0")
                                {
                                    sten = sten + "_" + sbien;
                                }
                            }

                            // For branch 631, any index other than 0 discards the looked-up name
                            // and uses "phieu_thu_631_1".
                            if (nsd.ma_dvi == "631")
                            {
                                string sbien = this.mau_in.SelectedIndex.ToString();
                                if (sbien == "2")
                                {
                                    table1.Rows[0]["so_hieu"] = table1.Rows[0]["phong"].ToString();
                                    table1.Rows[0]["barcode"] = "*" + table1.Rows[0]["phong"].ToString() + "*";
                                }
                                if (sbien != "0")
                                {
                                    sten = "phieu_thu_631_1";
                                }
                            }

                            // Branches 250 to 255 always use the fixed template "phieu_thu_250_1",
                            // whatever mau_in holds.
                            if (nsd.ma_dvi == "250" || nsd.ma_dvi == "251" || nsd.ma_dvi == "252" || nsd.ma_dvi == "253" || nsd.ma_dvi == "254" || nsd.ma_dvi == "255")
                            {
                                sten = "phieu_thu_250_1";
                            }

                            // This compares the displayed text of mau_in, not its index.
                            if (nsd.ma_dvi == "181")
                            {
                                if (this.mau_in.Text.ToString() == "Norrodor")
                                    sten = "phieu_thu_181_2";
                            }

                            if (b_kieu == "xem")
                            {
                                BC_KT frm_xem = new BC_KT(dschung1, sten + ".rpt", "");
                                frm_xem.Show();
                            }
                            else if (nsd.ma_dvi == "210")
                            {
                                try
                                {
                                    //add table so kien
                                    string so_id_skl = this.gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                    // For branch 210, dschung1 holds only TSO, so Tables[0] is the
                                    // receipt table. so_kien is set to the number of rows
                                    // CPN_SK_XEM returns for the active grid row, for example 3
                                    // rows giving 3.
                                    object[] ip_so_id_skl = new object[] { so_id_skl };
                                    DataTable dt_sk = dbsql.Fdt_LKE(ip_so_id_skl, "CPN_SK_XEM");
                                    if (dt_sk.Rows.Count > 0)
                                    {
                                        dschung1.Tables[0].Columns.Add("so_kien");
                                        dschung1.Tables[0].Rows[0]["so_kien"] = dt_sk.Rows.Count;
                                        BC_KT_printname frm_bc = new BC_KT_printname(dschung1, sten + ".rpt", s_sophieu_in, s_printname);
                                    }
                                    else
                                    {
                                        // With no rows from CPN_SK_XEM, the empty so_kien column
                                        // is added only when the name is exactly
                                        // "PHIEU_THU_210_1", compared case-sensitively.
                                        if (sten == "PHIEU_THU_210_1")
                                        {
                                            dschung1.Tables[0].Columns.Add("so_kien");
                                            dschung1.Tables[0].Rows[0]["so_kien"] = "";
                                        }

                                        BC_KT_printname frm_bc = new BC_KT_printname(dschung1, sten + ".rpt", s_sophieu_in, s_printname);
                                    }
                                }

                                catch
                                {
                                }

                            }

                            else
                            {
                                BC_KT_printname frm_bc = new BC_KT_printname(dschung1, sten + ".rpt", s_sophieu_in, s_printname);
                            }

                        }
                    }
                    catch (Exception) { }

                }

            }
            else
            {


                // Paired layout: each pass merges two consecutive bills into one table. The second
                // bill's columns are renamed with the suffix "_1" and joined by bang.P_THEM_COL,
                // so one report shows both. The extra i++ together with the loop's own step moves
                // two rows at a time. With 5 rows, the pairs are (0,1), (2,3) and (4,4).
                for (int i = 0; i < dtctruc.Rows.Count; i++)
                {
                    try
                    {
                        string so_id = dtctruc.Rows[i]["so_id"].ToString();
                        object[] ip_so_id = new object[] { so_id };
                        table1 = dbsql.Fdt_LKE(ip_so_id, "CPN_PHIEU_THU");

                        if ((i + 1) < dtctruc.Rows.Count)
                        {

                            string so_id_1 = dtctruc.Rows[i + 1]["so_id"].ToString();
                            object[] ip_so_id_1 = new object[] { so_id_1 };
                            table2 = dbsql.Fdt_LKE(ip_so_id_1, "CPN_PHIEU_THU");
                            // The loop bound uses table1's column count, which matches table2
                            // because both come from the same CPN_PHIEU_THU query.
                            for (int j = 0; j < table1.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref table2, table2.Columns[j].ColumnName.ToString(), table2.Columns[j].ColumnName.ToString() + "_1");
                            }
                            i++;

                            bang.P_THEM_COL(ref table1, table2, 0);
                        }


                        else
                        {
                            // An odd last bill is fetched a second time as its own partner, so its
                            // right half repeats the same bill. The i++ then ends the loop.
                            string so_id_2 = dtctruc.Rows[i]["so_id"].ToString();
                            object[] ip_so_id_2 = new object[] { so_id_2 };
                            table2 = dbsql.Fdt_LKE(ip_so_id_2, "CPN_PHIEU_THU");
                            for (int j = 0; j < table1.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref table2, table2.Columns[j].ColumnName.ToString(), table2.Columns[j].ColumnName.ToString() + "_1");
                            }
                            i++;

                            bang.P_THEM_COL(ref table1, table2, 0);
                        }


                        string barcode = "";
                        string bar_here = "";

                        // The barcode columns are filled from the upper-cased parcel numbers of
                        // both halves. Reading so_hieu_1 depends on the rename and merge above.
                        for (int j = 0; j < table1.Rows.Count; j++)
                        {
                            bar_here = table1.Rows[j]["so_hieu"].ToString().ToUpper();
                            barcode = GetCode128B(bar_here);
                            table1.Rows[j]["barcode"] = barcode;

                            bar_here = table1.Rows[j]["so_hieu_1"].ToString().ToUpper();
                            barcode = GetCode128B(bar_here);
                            table1.Rows[j]["barcode_1"] = barcode;
                        }



                        table1.TableName = "TSO";
                        // A new dataset is built for each pair, so each report gets only its own
                        // two bills.
                        dschung = new DataSet();
                        dschung.Tables.Add(table1.Copy());





                        string sten;
                        // The fallback template is chosen by branch, with "phieu_thu_490" as the
                        // default. A successful PBP_KIEU_BC lookup for "PHIEU_THU_2" replaces it.
                        if (nsd.ma_dvi == "490")
                        {
                            sten = "phieu_thu_490";
                        }
                        else if (nsd.ma_dvi == "740")
                        {
                            sten = "phieu_thu_740";
                        }
                        else if (nsd.ma_dvi == "741")
                        {
                            sten = "phieu_thu_741";
                        }
                        else
                        {
                            sten = "phieu_thu_490";
                        }
                        try
                        {
                            DataTable tname = dbsql.Fdt_LKE((object)"PHIEU_THU_2", "PBP_KIEU_BC");
                            sten = tname.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        {
                        }
                        // The index suffix is added only while mau_in is visible. For example, a
                        // looked-up name X with index 1 becomes "X_1".
                        if (this.mau_in.Visible)
                        {
                            string sbien = this.mau_in.SelectedIndex.ToString();
                            if (sbien != "0")
                            {
                                sten = sten + "_" + sbien;
                            }
                        }

                        if (nsd.ma_dvi == "500")
                        {
                            if (this.mau_in.Text.ToString() == "In Cuoc")
                                sten = "phieu_thu_500_3";
                        }

                        if (b_kieu == "xem")
                        {
                            BC_KT frm_bc = new BC_KT(dschung, sten + ".rpt", "");
                            frm_bc.Show();
                        }
                        else
                        {
                            BC_KT_printname frm_bc = new BC_KT_printname(dschung, sten + ".rpt", s_sophieu_in, s_printname);
                        }
                    }
                    catch (Exception) { }

                }








            }

        }

    }
}
