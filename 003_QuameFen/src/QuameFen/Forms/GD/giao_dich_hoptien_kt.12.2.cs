/*
 * Handles the tracking-number entry box of a partial form class and prints receipt reports for the
 * grid rows the user has chosen. Pressing Enter in so_hieu first resets the voucher when no
 * amendment id is held. BILL_CT then either puts focus on the matching grid row or looks the
 * number up in the database, storing the found so_id in b_so_id_sdbs and passing it on to
 * KTRA_BILL_SDBS. The key handler then uses the session unit code and the row's dthu value to
 * decide whether the cursor goes into the grid or the box is cleared for the next number.
 * bill_a5_ttiep fetches receipt data for each chosen row and sends it to a Crystal report, either
 * one receipt per report or two receipts merged into one table, with the .rpt name picked from the
 * unit code and the template selection.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabbedMdi;

using Infragistics.Win.UltraWinDataSource;

using Cthuvien;
using static Cthuvien.se;
using Infragistics.Win;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Runtime.InteropServices;


using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using System.Data.OleDb;
using System.Net.Http;
using System.Web.Services;
using Infragistics.Win.UltraWinEditors;
using System.Net.Http.Headers;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien_kt : fnhap
    {
        /// <summary>
        /// Runs on every key press, not only Enter: any other key sets b_so_hieu_enter to "0", and
        /// the chk_ngay visibility check at the end runs for all keys.
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            se.se_nsd v__se_nsd = se.Fse_KTRA();
            if (e.KeyCode == Keys.Return)
            {
                string p_so_hieu = so_hieu.Text.ToUpper();
                if (p_so_hieu != "")
                {
                    // Fee, total and VAT cells are locked before the lookup, so they stay
                    // read-only whichever row gets edit focus below.
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;

                    // At this point b_so_id_sdbs still holds the id from the previous lookup. "0"
                    // means none is held, so the voucher is reset and the data source emptied
                    // before a fresh search, while an amendment in progress keeps its rows.
                    if (b_so_id_sdbs == "0")
                    {
                        ctu_moi();
                        ultraDataSource1.Rows.Clear();
                    }
                    AN_HIEN_520();
                    // BILL_CT may set b_so_id_sdbs and show btnchon. It can also show a not-found
                    // message and return, after which this handler still goes on to the row search
                    // below.
                    BILL_CT();
                    // The grid is searched again after BILL_CT; if the row is missing or its dthu
                    // cannot be parsed, the catch below takes over.
                    int row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                    double gt_hopthu_cucbc;

                    try
                    {
                        // Any failure here, such as an unfound row or a null or non-numeric dthu,
                        // lands in the catch, which still tries to put edit focus on the row.
                        gt_hopthu_cucbc = Double.Parse((gr_lke.Rows[row].Cells["dthu"].Value.ToString()));

                        // For these unit codes dthu is ignored and the cursor always goes into the
                        // grid cell; the single `|` evaluates every comparison but gives the same
                        // result as `||`.
                        if (((v__se_nsd.ma_dvi == "650") | (v__se_nsd.ma_dvi == "710") | (v__se_nsd.ma_dvi == "720") | (v__se_nsd.ma_dvi == "630") |
                            (v__se_nsd.ma_dvi == "730") | (v__se_nsd.ma_dvi == "740") | (v__se_nsd.ma_dvi == "170") | (v__se_nsd.ma_dvi == "171") | (v__se_nsd.ma_dvi == "172")
                            | (v__se_nsd.ma_dvi == "680") | (v__se_nsd.ma_dvi == "681") | (v__se_nsd.ma_dvi == "682") | (v__se_nsd.ma_dvi == "683") | (v__se_nsd.ma_dvi == "684") | (v__se_nsd.ma_dvi == "685") | (v__se_nsd.ma_dvi == "686") |
                            (v__se_nsd.ma_dvi == "687") | (v__se_nsd.ma_dvi == "688") | (v__se_nsd.ma_dvi == "689") | (v__se_nsd.ma_dvi == "690") | (v__se_nsd.ma_dvi == "691")
                            | (v__se_nsd.ma_dvi == "760") | (v__se_nsd.ma_dvi == "180") | (v__se_nsd.ma_dvi == "181") | (v__se_nsd.ma_dvi == "182") | (v__se_nsd.ma_dvi == "183") | (v__se_nsd.ma_dvi == "184")
                            | (v__se_nsd.ma_dvi == "110") | (v__se_nsd.ma_dvi == "120") | (v__se_nsd.ma_dvi == "150") | (v__se_nsd.ma_dvi == "190") | (v__se_nsd.ma_dvi == "641") | (v__se_nsd.ma_dvi == "280") | (v__se_nsd.ma_dvi == "300")
                            | (v__se_nsd.ma_dvi == "260") | (v__se_nsd.ma_dvi == "310") | (v__se_nsd.ma_dvi == "320") | (v__se_nsd.ma_dvi == "620") | (v__se_nsd.ma_dvi == "470") | (v__se_nsd.ma_dvi == "330") | (v__se_nsd.ma_dvi == "350")
                            | (v__se_nsd.ma_dvi == "642") | (v__se_nsd.ma_dvi == "380") | (v__se_nsd.ma_dvi == "390") | (v__se_nsd.ma_dvi == "400") | (v__se_nsd.ma_dvi == "401") | (v__se_nsd.ma_dvi == "290") | (v__se_nsd.ma_dvi == "420")
                            | (v__se_nsd.ma_dvi == "430") | (v__se_nsd.ma_dvi == "440") | (v__se_nsd.ma_dvi == "460") | (v__se_nsd.ma_dvi == "500")| (v__se_nsd.ma_dvi == "220")| (v__se_nsd.ma_dvi == "340") | (v__se_nsd.ma_dvi == "660")
                            | (v__se_nsd.ma_dvi == "550") | (v__se_nsd.ma_dvi == "510") | (v__se_nsd.ma_dvi == "580") | (v__se_nsd.ma_dvi == "240") | (v__se_nsd.ma_dvi == "590") | (v__se_nsd.ma_dvi == "591") | (v__se_nsd.ma_dvi == "850")))
                        {
                            gr_lke.Rows[row].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        else
                        {
                            // For other units, a positive dthu (e.g. 15000) clears and refocuses
                            // the box for the next number, and b_so_hieu_enter records that Enter
                            // was handled; 0 or a negative value sends the user into the grid cell
                            // instead.
                            if (gt_hopthu_cucbc > 0)
                            {
                                so_hieu.Text = "";
                                so_hieu.Focus();
                                b_so_hieu_enter = "1";
                            }
                            else
                            {
                                gr_lke.Rows[row].Cells["so_hieu"].Activate();
                                gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                            }
                        }
                    }
                    catch
                    {
                        // This is a second attempt at focusing the row; if it also fails, for
                        // example because no row matched, only the exception message is shown.
                        try
                        {
                            gr_lke.Rows[row].Cells["so_hieu"].Activate();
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
                    // Enter on an empty box keeps the focus there and still flags the key as
                    // handled.
                    so_hieu.Focus();
                    b_so_hieu_enter = "1";
                }
            }
            else
            {
                b_so_hieu_enter = "0";
            }
            // The date checkbox is shown only while an amendment id is held and the CPN/NBO/Q
            // option query returns "C"; in every other case it is hidden.
            if (b_so_id_sdbs != "0")
            {
                if (lenh.FQL_HOI_Q("CPN","NBO","Q")=="C")
                {
                    chk_ngay.Visible = true;
                    
                }
                else
                {
                    chk_ngay.Visible= false; 
                
                }
              
                
            }
            else
                chk_ngay.Visible = false;

        }
        /// <summary>
        /// Finds the typed number in the grid and gives that cell edit focus. When the number is
        /// absent (a negative row), it asks CPN_SO_HIEU_CTU instead and, on a hit, records so_id in
        /// b_so_id_sdbs, shows btnchon and passes so_id_ctu and so_id to KTRA_BILL_SDBS.
        /// </summary>
        private void BILL_CT()
        {
            string p_so_hieu = so_hieu.Text;
            int row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", p_so_hieu.ToUpper());
            if (row >= 0)
            {
                gr_lke.Rows[row].Cells["so_hieu"].Activate();
                gr_lke.PerformAction(UltraGridAction.EnterEditMode);
            }
            else
            {
                // The database lookup uses the text as typed, not uppercased, unlike the grid
                // search above.
                object[] p__kybao = new object[] { p_so_hieu };
                DataTable v_tt = dbsql.Fdt_LKE(p__kybao, "CPN_SO_HIEU_CTU");
                if (v_tt.Rows.Count > 0)
                {
                    string v_so_id = v_tt.Rows[0]["so_id"].ToString();
                    string v_so_id_ctu = v_tt.Rows[0]["so_id_ctu"].ToString();
                    // Setting this makes the next Enter skip ctu_moi and lets so_hieu_KeyDown
                    // consider showing chk_ngay.
                    b_so_id_sdbs = v_tt.Rows[0]["so_id"].ToString();
                    btnchon.Visible = true;
                    KTRA_BILL_SDBS(v_so_id_ctu, v_so_id);
                }
                else
                {
                    // Only a message and a refocus: the caller is not told, and so_hieu_KeyDown
                    // goes on with its row search.
                    MessageBox.Show("loi: Bill khong ton tai :loi");
                    so_hieu.Focus();
                    return;
                }
            }

        }


        /// <summary>
        /// Delegates to bill_ghep with mode "X".
        /// </summary>
        private void btn_in_Click(object sender, EventArgs e)
        {
            bill_ghep("X");
        }
    
         

        /// <summary>
        /// Prints or previews (b_kieu "xem") receipt reports for the rows returned by P_THEM_CHON,
        /// producing one report per row or one per pair of rows depending on the unit code and
        /// template.
        /// </summary>
        private void bill_a5_ttiep(string b_kieu)
        {
            se.se_nsd v__se_nsd = se.Fse_KTRA();
            DataSet dsr = new DataSet();
            DataTable v_dt = new DataTable();
            DataTable v_dt1 = new DataTable();
            DataTable v_dt2 = new DataTable();
            DataTable v_dt3 = new DataTable();
            DataTable v_dt4 = new DataTable();
            DataTable v_dt5 = new DataTable();
            string strprintname = "";
            // If the dialog is cancelled, strprintname stays empty and is still passed to
            // BC_KT_printname; the dialog result does not stop printing.
            printDialog1.Document = printDocument1;
            DialogResult result = printDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                strprintname = printDocument1.PrinterSettings.PrinterName;
            }

            // v_dt_b takes the grid's column structure and is filled by P_THEM_CHON; its so_id
            // column drives every database fetch below.
            DataTable v_dt_b = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref v_dt_b, gr_lke);
            string v_ten_may_in = so_in.Value.ToString();
            // There is no return after the warning: with zero rows, both loops simply run zero
            // times.
            if (v_dt_b.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }

            // kieu_bill "C" forces the one-receipt-per-report path even for units on the paired
            // list, for example unit 300 with template index 0.
            String kieu_bill = "K";
            if ((v__se_nsd.ma_dvi == "300") && (mau_in.SelectedIndex == 0))
                kieu_bill = "C";
            if (v__se_nsd.ma_dvi == "500" && mau_in.SelectedIndex == 1)
                kieu_bill = "C";
            // Units not in this list, and any case with kieu_bill "C", take the single path;
            // otherwise units 490, 740, 741, 300, 930, 920 and 650 take the paired path in the
            // else branch.
            if (((v__se_nsd.ma_dvi != "490") && (v__se_nsd.ma_dvi != "740") & (v__se_nsd.ma_dvi != "741") && (v__se_nsd.ma_dvi != "300") && (v__se_nsd.ma_dvi != "930") && (v__se_nsd.ma_dvi != "920")
                 & (v__se_nsd.ma_dvi != "650")) || (kieu_bill == "C"))
            {
                for (int i = 0; i < v_dt_b.Rows.Count; i++)
                {
                    // Each row has its own try, so a failing fetch or report for one row is
                    // skipped silently and the loop moves on.
                    try
                    {
                        string v_so_id = v_dt_b.Rows[i]["so_id"].ToString();
                        object[] p__kybao = new object[] { v_so_id };
                        string v_str = "CPN_PHIEU_THU";
                        v_dt = dbsql.Fdt_LKE(p__kybao, v_str);
                        v_dt.TableName = "TSO";
                        if (v__se_nsd.ma_dvi == "682")
                        {
                            // For unit 682, the tien_chu field is rebuilt through chuyen.Fs_SO_CHU
                            // with "VND" and "đồng".
                            v_dt.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", v_dt.Rows[0]["tien_chu"].ToString(), "đồng");

                        }
                        DataSet v_tssd = new DataSet();
                        // The invoice table is fetched for the grid's active row, not the loop
                        // row, and is added ahead of TSO only when it has rows; any error is
                        // ignored.
                        if ((v__se_nsd.ma_dvi == "540") && (mau_in.SelectedIndex == 1))
                        {
                            try
                            {
                                string v_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                object[] p__kybao_1 = new object[] { v_id };
                                DataTable v_tb = dbsql.Fdt_LKE(p__kybao_1, "CPN_INVOICE");
                                if (v_tb.Rows.Count > 0)
                                {
                                    v_tssd.Tables.Add(v_tb.Copy());
                                }

                            }
                            catch { }
                        }
                        // Unit 450 gets the CPN_SK_XEM table for this row ahead of TSO, so TSO is
                        // not Tables[0] for this unit.
                        if (v__se_nsd.ma_dvi == "450")
                        {
                            object[] p__kybao_1 = new object[] { v_so_id };
                            DataTable v_dtkt = dbsql.Fdt_LKE(p__kybao_1, "CPN_SK_XEM");
                            v_tssd.Tables.Add(v_dtkt.Copy());
                        }
                        if (v__se_nsd.ma_dvi == "631")
                        {
                            string mau = mau_in.SelectedIndex.ToString();
                            if (mau == "2")
                            {
                                // For unit 631, template index 2 prints the phong value as the
                                // number and as the barcode, wrapped in asterisks.
                                v_dt.Rows[0]["so_hieu"] = v_dt.Rows[0]["phong"].ToString();
                                v_dt.Rows[0]["barcode"] = "*" + v_dt.Rows[0]["phong"].ToString() + "*";

                            }
                        }
                        // Copy takes a snapshot: changes made to v_dt after this line don't reach
                        // the report dataset.
                        v_tssd.Tables.Add(v_dt.Copy());
                        string v_bc_in = "phieu_thu";

                        // The configured report name for "PHIEU_THU" replaces the default; if the
                        // lookup fails or returns no rows, "phieu_thu" stays.
                        try
                        {
                            DataTable v_dt_t = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                            v_bc_in = v_dt_t.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        { }
                        // Later rules overwrite earlier ones, so their order matters. Here a
                        // non-zero template index is appended, e.g. index 2 gives "phieu_thu_2".
                        if ((v__se_nsd.ma_dvi == "101") || (v__se_nsd.ma_dvi == "210") || (v__se_nsd.ma_dvi == "540") || (v__se_nsd.ma_dvi == "682") || v__se_nsd.ma_dvi == "500" )
                        {
                            string mau = mau_in.SelectedIndex.ToString();
                            if (mau != "0")
                            {
                                v_bc_in = v_bc_in + "_" + mau;
                            }
                        }
                        if ((v__se_nsd.ma_dvi == "560"))
                        {
                            string mau = mau_in.SelectedIndex.ToString();
                            if (mau != "0")
                            {
                                v_bc_in = v_bc_in + "_" + mau;
                            }
                        }
                        if ((v__se_nsd.ma_dvi == "631"))
                        {
                            string mau = mau_in.SelectedIndex.ToString();
                            if (mau == "2")
                            {
                                v_dt.Rows[0]["so_hieu"] = v_dt.Rows[0]["phong"].ToString();
                                v_dt.Rows[0]["barcode"] = "*" + v_dt.Rows[0]["phong"].ToString() + "*";

                            }
                            // For unit 631, any non-zero template uses a fixed report name that
                            // replaces the configured one.
                            if (mau != "0")
                            {
                                v_bc_in = "phieu_thu_631_1";
                            }
                        }
                        // Units 250 to 255 always use one fixed report, whatever the template.
                        if (v__se_nsd.ma_dvi == "250" || v__se_nsd.ma_dvi == "251" || v__se_nsd.ma_dvi == "252" || v__se_nsd.ma_dvi == "253" || v__se_nsd.ma_dvi == "254" || v__se_nsd.ma_dvi == "255")
                        {
                            v_bc_in = "phieu_thu_250_1";
                        }

                        if (v__se_nsd.ma_dvi == "181")
                        {
                            if (mau_in.Text.ToString() == "Norrodor")
                            {
                                v_bc_in = "phieu_thu_181_2";
                            }
                        }
                        // "xem" opens a preview window; any other value goes to BC_KT_printname
                        // with both the so_in value and the dialog's printer name.
                        if (b_kieu == "xem")
                        {
                            BC_KT v_ftg = new BC_KT(v_tssd, v_bc_in + ".rpt", "");
                            v_ftg.Show();
                        }
                        else
                        {
                            // For unit 210, the row count from CPN_SK_XEM for the active grid row
                            // is added to TSO as so_kien; Tables[0] is TSO here because this unit
                            // adds no other tables.
                            if (v__se_nsd.ma_dvi == "210")
                            {
                                try
                                {
                                    string v_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                    object[] p__kybao_1 = new object[] { v_id };
                                    DataTable v_tb = dbsql.Fdt_LKE(p__kybao_1, "CPN_SK_XEM");
                                    if (v_tb.Rows.Count > 0)
                                    {
                                        v_tssd.Tables[0].Columns.Add("so_kien");
                                        v_tssd.Tables[0].Rows[0]["so_kien"] = v_tb.Rows.Count;
                                        BC_KT_printname v_ftgs = new BC_KT_printname(v_tssd, v_bc_in + ".rpt", v_ten_may_in, strprintname);
                                    }

                                    else
                                    {
                                        // With no rows, only the report name "PHIEU_THU_210_1"
                                        // (compared case-sensitively) gets an empty so_kien
                                        // column. Errors anywhere in this block are swallowed and
                                        // nothing prints.
                                        if (v_bc_in == "PHIEU_THU_210_1")
                                        {
                                            v_tssd.Tables[0].Columns.Add("so_kien");
                                            v_tssd.Tables[0].Rows[0]["so_kien"] = "";
                                        }
                                        BC_KT_printname v_ftgs = new BC_KT_printname(v_tssd, v_bc_in + ".rpt", v_ten_may_in, strprintname);
                                    }
                                }
                                catch { }
                            }
                            else
                            {
                                BC_KT_printname v_ftgs = new BC_KT_printname(v_tssd, v_bc_in + ".rpt", v_ten_may_in, strprintname);
                            }

                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else
            {
                // Paired path: each pass merges two receipts into one table, with the second
                // receipt's columns carrying a "_1" suffix, and sends one report for both.
                for (int i = 0; i < v_dt_b.Rows.Count; i++)
                {
                    try
                    {
                        string v_so_id = v_dt_b.Rows[i]["so_id"].ToString();
                        object[] p__kybao = new object[] { v_so_id };
                        v_dt = dbsql.Fdt_LKE(p__kybao, "CPN_PHIEU_THU");

                        // With 3 chosen rows, i=0 pairs rows 0 and 1, then the inner i++ and the
                        // loop's i++ move to 2, and row 2, being last, is paired with itself.
                        if (i + 1 < v_dt_b.Rows.Count)
                        {

                            string v_so_id_1 = v_dt_b.Rows[i + 1]["so_id"].ToString();
                            object[] p__kybao_1 = new object[] { v_so_id_1 };


                            v_dt1 = dbsql.Fdt_LKE(p__kybao_1, "CPN_PHIEU_THU");
                            // The loop bound is v_dt's column count, so both fetches must return
                            // the same columns.
                            for (int j = 0; j < v_dt.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref v_dt1, v_dt1.Columns[j].ColumnName.ToString(), v_dt1.Columns[j].ColumnName.ToString() + "_1");
                            }
                            // Skips the row just used as the second receipt.
                            i++;
                            bang.P_THEM_COL(ref v_dt, v_dt1, 0);


                        }
                        else
                        {
                            // An odd last row is fetched a second time and fills the "_1" columns
                            // with its own data.
                            string v_so_id_1 = v_dt_b.Rows[i]["so_id"].ToString();
                            object[] p__kybao_1 = new object[] { v_so_id_1 };

                            v_dt1 = dbsql.Fdt_LKE(p__kybao_1, "CPN_PHIEU_THU");
                            for (int j = 0; j < v_dt.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref v_dt1, v_dt1.Columns[j].ColumnName.ToString(), v_dt1.Columns[j].ColumnName.ToString() + "_1");
                            }
                            i++;
                            bang.P_THEM_COL(ref v_dt, v_dt1, 0);
                        }
                        string v_maVach = "", v_str_ham = "";
                        // Both barcode columns are filled from the uppercased numbers through
                        // GetCode128B.
                        for (int k = 0; k < v_dt.Rows.Count; k++)
                        {
                            v_str_ham = v_dt.Rows[k]["so_hieu"].ToString().ToUpper();
                            v_maVach = GetCode128B(v_str_ham);
                            v_dt.Rows[k]["barcode"] = v_maVach;

                            v_str_ham = v_dt.Rows[k]["so_hieu_1"].ToString().ToUpper();
                            v_maVach = GetCode128B(v_str_ham);
                            v_dt.Rows[k]["barcode_1"] = v_maVach;


                        }
                        v_dt.TableName = "TSO";
                        DataSet v_tssd = new DataSet();
                        v_tssd.Tables.Add(v_dt.Copy());
                        // The default depends on the unit code; the PBP_KIEU_BC lookup for
                        // "PHIEU_THU_2" below replaces it whenever it returns a row.
                        string v_bc_in = "phieu_thu_490";
                        if (v__se_nsd.ma_dvi == "490")
                        {
                            v_bc_in = "phieu_thu_490";
                        }
                        else if (v__se_nsd.ma_dvi == "740")
                        {
                            v_bc_in = "phieu_thu_740";
                        }
                        else if (v__se_nsd.ma_dvi == "741")
                        {
                            v_bc_in = "phieu_thu_741";
                        }
                        try
                        {
                            DataTable v_dt_t = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            v_bc_in = v_dt_t.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        { }

                        // The template suffix is applied only while mau_in is visible, e.g. index
                        // 1 gives "<name>_1".
                        if (mau_in.Visible)
                        {
                            string mau = mau_in.SelectedIndex.ToString();
                            if (mau != "0")
                            {
                                v_bc_in = v_bc_in + "_" + mau;
                            }
                        }
                        if ((v__se_nsd.ma_dvi == "500"))
                        {
                            if (mau_in.Text.ToString() == "In Cuoc")
                            {
                                v_bc_in = "phieu_thu_500_3";
                            }

                        }
                        // Same preview/print split as the single path, but without the unit 210
                        // row count.
                        if (b_kieu == "xem")
                        {
                            BC_KT v_ftg = new BC_KT(v_tssd, v_bc_in + ".rpt", "");
                            v_ftg.Show();
                        }
                        else
                        {
                            BC_KT_printname v_ftg = new BC_KT_printname(v_tssd, v_bc_in + ".rpt", v_ten_may_in, strprintname);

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
