/*
 * Handles waybill entry and receipt output for the grid gr_lke. Pressing Enter in so_hieu looks
 * the number up in BILL_CT, passes the found ids to KTRA_BILL_SDBS, and moves the cursor into the
 * grid row so its charges can be edited. b_so_id_sdbs records whether a document is already open,
 * and b_so_hieu_enter records whether Enter just cleared or kept the box. bill_a5_ttiep takes the
 * grid's selected rows and fetches each receipt through CPN_PHIEU_THU. It picks a Crystal Reports
 * file name from the user's office code (ma_dvi) and the mau_in combo, then previews it or sends
 * it to the printer chosen in the print dialog. For some offices, two shipments are merged into
 * one data row so that each page holds a pair of receipts.
 */
using QuameFen.Classes;
using Cthuvien;
using DevComponents.DotNetBar.Controls;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace QuameFen.Forms.GD {
    public partial class giao_dich_hoptien_kt: fnhap {
        /// <summary>
        /// Runs on every key press in so_hieu, but only Return does the lookup; any other key
        /// resets b_so_hieu_enter to "0". The office code is read first because the cursor move
        /// after the lookup depends on it.
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e) {
            se.se_nsd nsd1 = se.Fse_KTRA();
            if (e.KeyCode == Keys.Return) {
                string sohieu = so_hieu.Text.ToUpper();
                if (sohieu != "") {
                    // Fees, total charge and VAT are made editable before the row is loaded, so
                    // the cursor can land on an editable cell.
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.AllowEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.AllowEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.AllowEdit;
                    // "0" means no document is open yet, so a new one is started and the grid's
                    // data source is emptied. Once BILL_CT has stored a found bill's so_id here,
                    // further waybills are added to the same grid without clearing it.
                    if (b_so_id_sdbs == "0") {
                        ctu_moi();
                        ultraDataSource1.Rows.Clear();
                    }
                    AN_HIEN_520();
                    // BILL_CT may return without loading anything when the number is unknown. Then
                    // idx below is negative, the cell access throws, and control goes to the
                    // catch.
                    BILL_CT();
                    // The search uses the uppercased number, the same key BILL_CT searches with,
                    // so a row that was just added or was already present is found.
                    int idx = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                    try {
                        // The row's dthu decides the cursor move for offices outside the list
                        // below. A null or non-numeric value throws and falls to the catch.
                        double tien = double.Parse(gr_lke.Rows[idx].Cells["dthu"].Value.ToString());
                        // Offices in this list, and office 850, always move into the row's charge
                        // cells after the lookup, whatever dthu is.
                        if ((nsd1.ma_dvi == "650"
                            || nsd1.ma_dvi == "710" || nsd1.ma_dvi == "720"
                            || nsd1.ma_dvi == "630" || nsd1.ma_dvi == "730"
                            || nsd1.ma_dvi == "740" || nsd1.ma_dvi == "170"
                            || nsd1.ma_dvi == "171" || nsd1.ma_dvi == "172"
                            || nsd1.ma_dvi == "680" || nsd1.ma_dvi == "681"
                            || nsd1.ma_dvi == "682" || nsd1.ma_dvi == "683" 
                            || nsd1.ma_dvi == "684" || nsd1.ma_dvi == "685" 
                            || nsd1.ma_dvi == "686" || nsd1.ma_dvi == "687" 
                            || nsd1.ma_dvi == "688" || nsd1.ma_dvi == "689" 
                            || nsd1.ma_dvi == "690" || nsd1.ma_dvi == "691" 
                            || nsd1.ma_dvi == "760"
                            || nsd1.ma_dvi == "180" || nsd1.ma_dvi == "181" 
                            || nsd1.ma_dvi == "182" || nsd1.ma_dvi == "183" 
                            || nsd1.ma_dvi == "184" || nsd1.ma_dvi == "110" 
                            || nsd1.ma_dvi == "120" || nsd1.ma_dvi == "150" 
                            || nsd1.ma_dvi == "190" || nsd1.ma_dvi == "641" 
                            || nsd1.ma_dvi == "280" || nsd1.ma_dvi == "300"
                            || nsd1.ma_dvi == "260" || nsd1.ma_dvi == "310" 
                            || nsd1.ma_dvi == "320" || nsd1.ma_dvi == "620"
                            || nsd1.ma_dvi == "470" || nsd1.ma_dvi == "330" 
                            || nsd1.ma_dvi == "350" || nsd1.ma_dvi == "642" 
                            || nsd1.ma_dvi == "380" || nsd1.ma_dvi == "390" 
                            || nsd1.ma_dvi == "400" || nsd1.ma_dvi == "401" 
                            || nsd1.ma_dvi == "290" || nsd1.ma_dvi == "420" 
                            || nsd1.ma_dvi == "430" || nsd1.ma_dvi == "440" 
                            || nsd1.ma_dvi == "460" || nsd1.ma_dvi == "500" 
                            || nsd1.ma_dvi == "220" || nsd1.ma_dvi == "340" 
                            || nsd1.ma_dvi == "660" || nsd1.ma_dvi == "550" 
                            || nsd1.ma_dvi == "510" || nsd1.ma_dvi == "580"  
                            || nsd1.ma_dvi == "240" || nsd1.ma_dvi == "590" 
                            || nsd1.ma_dvi == "591"
                            ) || nsd1.ma_dvi=="850") {
                            // Activating so_hieu and then tabbing lands on the next cell of the
                            // same row, ready for editing.
                            gr_lke.Rows[idx].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.NextCellByTab);
                        } else {
                            // For other offices, a shipment with positive revenue is left as is:
                            // the box is cleared for the next waybill and b_so_hieu_enter becomes
                            // "1". Example: dthu 25000 clears the box; dthu 0 sends the cursor
                            // into the grid.
                            if (tien > 0) {
                                so_hieu.Text = "";
                                so_hieu.Focus();
                                b_so_hieu_enter = "1";
                            } else {
                                gr_lke.Rows[idx].Cells["so_hieu"].Activate();
                                gr_lke.PerformAction(UltraGridAction.NextCellByTab);
                            }
                        }
                    } catch {
                        // Reached when the row lookup or the parse fails. When idx is -1 the
                        // retried cell move throws again, and its message is shown.
                        try {
                            gr_lke.Rows[idx].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.NextCellByTab);
                        } catch (Exception ex) {
                            MessageBox.Show("lỗi:" + ex.Message);
                        }
                    }
                } else {
                    // Enter on an empty box keeps the focus there and still sets b_so_hieu_enter
                    // to "1".
                    so_hieu.Focus();
                    b_so_hieu_enter = "1";
                }
            } else {
                b_so_hieu_enter = "0";
            }


            // Runs for every key, not just Return, and reads b_so_id_sdbs after BILL_CT may have
            // changed it. chk_ngay is shown only while a document is open and the FQL_HOI_Q
            // setting for CPN/NBO returns "C".
            if (b_so_id_sdbs!="0") {
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C") {
                    chk_ngay.Visible = true;
                } else {
                    chk_ngay.Visible = false;
                }

            } else
                chk_ngay.Visible = false;

        }
        /// <summary>
        /// Adds a waybill to the screen unless it is already in the grid. The database query gets
        /// the text as typed, while the grid search uses it uppercased.
        /// </summary>
        private void BILL_CT() {
            string so_hieu = this.so_hieu.Text;
            int idx=grid2.Fi_TIM_ROW(gr_lke, "so_hieu",so_hieu.ToUpper());
            // A number already listed only moves the cursor into its row, so no second copy or
            // second database call is made.
            if (idx >= 0) {
                gr_lke.Rows[idx].Cells["so_hieu"].Activate();
                gr_lke.PerformAction(UltraGridAction.NextCellByTab);
                return;
            }
            object[] pas = new object[] { so_hieu };
            // CPN_SO_HIEU_CTU returns the shipment id (so_id) and its document id (so_id_ctu);
            // only the first row is used.
            DataTable dt = dbsql.Fdt_LKE(pas, "CPN_SO_HIEU_CTU");

            if (dt.Rows.Count > 0) {
                string SO_ID = dt.Rows[0]["so_id"].ToString();
                string SO_ID_CTU = dt.Rows[0]["so_id_ctu"].ToString();
                // Storing so_id here makes so_hieu_KeyDown skip ctu_moi and the grid clearing on
                // later entries.
                b_so_id_sdbs = dt.Rows[0]["so_id"].ToString();
                btnchon.Visible = true;
                KTRA_BILL_SDBS(SO_ID_CTU,SO_ID);
            } else {
                // When the number is not found, b_so_id_sdbs and the grid are left unchanged and
                // the focus returns to the box.
                MessageBox.Show("loi: Bill khong ton tai :loi");
      
                this.so_hieu.Focus();
            }
        }
        private void btn_in_Click(object sender, EventArgs e) {
            bill_ghep("X");
        }
        /// <summary>
        /// Outputs one receipt per selected shipment. A b_kieu of "xem" opens a preview window per
        /// receipt, and any other value prints. Each shipment, or pair of shipments, gets its own
        /// DataSet, in which the receipt table is named TSO.
        /// </summary>
        private void bill_a5_ttiep(string b_kieu) {
            se.se_nsd nsd1 = se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataTable pt = new DataTable();
            DataTable pt_1 = new DataTable();
            DataTable sk = new DataTable();
            DataTable dphi = new DataTable();
            DataTable htoan = new DataTable();
            DataTable pt4 = new DataTable();
            DataTable pt5 = new DataTable();
            string prname = "";
            // The dialog also appears for preview. If it is cancelled, prname stays empty and the
            // code carries on.
            printDialog1.Document = printDocument1;
            DialogResult result = printDialog1.ShowDialog();
            if (result == DialogResult.OK) {

                prname = printDocument1.PrinterSettings.PrinterName;

            } 
            // dt_idgr takes the grid's column structure, and P_THEM_CHON fills it with the rows
            // the user selected. Its so_id column drives both loops below.
            DataTable dt_idgr = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref dt_idgr, gr_lke);
            string by_print = ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)so_in).Value.ToString();
            // With nothing selected, only the message appears, and both loops then run zero times.
            if (dt_idgr.Rows.Count == 0) {
                MessageBox.Show("Chưa chọn bưu phẩm!");

            }
            // loai_ghi "C" forces the one-receipt-per-record path for office 300 with template
            // index 0 and for office 500 with template index 1.
            string loai_ghi = "K";
            if (nsd1.ma_dvi == "300" & ((Infragistics.Win.UltraWinEditors.UltraComboEditor)mau_in).SelectedIndex == 0)
                loai_ghi = "C";
            if (nsd1.ma_dvi == "500" & ((Infragistics.Win.UltraWinEditors.UltraComboEditor)mau_in).SelectedIndex == 1)
                loai_ghi = "C";
            // & binds tighter than ||, so this reads: office outside {490, 740, 741, 300, 930,
            // 920, 650}, or loai_ghi "C". Example: office 300 with template 0 prints single
            // receipts, and office 300 with template 1 takes the paired path below.
            if (nsd1.ma_dvi != "490" & nsd1.ma_dvi != "740" & nsd1.ma_dvi != "741" & nsd1.ma_dvi != "300" 
                & nsd1.ma_dvi != "930" & nsd1.ma_dvi != "920" & nsd1.ma_dvi != "650" || loai_ghi == "C") {
                // One report is made per selected shipment. The try/catch sits inside each
                // iteration, so a failing shipment is skipped and the rest still go out.
                for (int c = 0; c < dt_idgr.Rows.Count; c++) {
                    try {
                        string idmh = dt_idgr.Rows[c]["so_id"].ToString();
                        string[] pas = { idmh };
                        string proc = "CPN_PHIEU_THU";
                        pt = dbsql.Fdt_LKE(pas, proc);
                        // The report data expects its main receipt table to be named TSO.
                        pt.TableName = "TSO";
                        if (nsd1.ma_dvi == "682") {
                            // For office 682, the tien_chu field is rewritten through
                            // chuyen.Fs_SO_CHU with "VND" and "đồng".
                            pt.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", pt.Rows[0]["tien_chu"].ToString(), "đồng");
                        }
                        DataSet dt = new DataSet();
                        // Office 540 with template 1 adds CPN_INVOICE rows ahead of the receipt
                        // table. The id comes from the grid's active row, not from the shipment of
                        // this iteration, and any failure leaves the DataSet without invoice data.
                        if (nsd1.ma_dvi == "540" && ((Infragistics.Win.UltraWinEditors.UltraComboEditor)mau_in).SelectedIndex == 1) {
                            try {
                                String id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                string[] pas1 = { id };
                                DataTable inv = dbsql.Fdt_LKE(pas1, "CPN_INVOICE");
                                if (inv.Rows.Count > 0) {
                                    dt.Tables.Add(inv.Copy());

                                }
                            }
                            catch {

                            }
                        }
                        // Office 450 adds the CPN_SK_XEM result for this shipment as the DataSet's
                        // first table.
                        if (nsd1.ma_dvi == "450") {
                            string[] pas1 = { idmh };
                            DataTable sl_sk = dbsql.Fdt_LKE(pas1, "CPN_SK_XEM");
                            dt.Tables.Add(sl_sk.Copy());

                        }
                        if (nsd1.ma_dvi == "631") {
                            string sel = ((Infragistics.Win.UltraWinEditors.UltraComboEditor)mau_in).SelectedIndex.ToString();
                            // Office 631 with template 2 prints the phong value in place of the
                            // waybill number, with the barcode text wrapped in asterisks. Example:
                            // phong "A12" gives barcode "*A12*".
                            if (sel == "2") {
                                pt.Rows[0]["so_hieu"] = pt.Rows[0]["phong"].ToString();
                                pt.Rows[0]["barcode"] = "*" + pt.Rows[0]["phong"].ToString() + "*";
                            }
                        }
                        // The receipt table is added after any extra table, so it is Tables[0]
                        // only when nothing was added before it.
                        dt.Tables.Add(pt.Copy());
                        string ten_bc = "phieu_thu";
                        try {
                            // A PBP_KIEU_BC entry for PHIEU_THU can replace the default report
                            // name. An empty or failing lookup keeps "phieu_thu".
                            DataTable bang = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                            ten_bc = bang.Rows[0]["ten_bc"].ToString();
                        }
                        catch {

                        }
                        // For these offices, and for 560 below, a non-zero template index is
                        // appended as a suffix. Index 2 turns "phieu_thu" into "phieu_thu_2";
                        // index 0 keeps the base name.
                        if (nsd1.ma_dvi == "101" || nsd1.ma_dvi == "210" 
                            || nsd1.ma_dvi == "540"|| nsd1.ma_dvi == "682" || nsd1.ma_dvi == "500") {
                            string loai = ((Infragistics.Win.UltraWinEditors.UltraComboEditor)mau_in).SelectedIndex.ToString();
                            if (loai != "0") {
                                ten_bc = ten_bc + "_" + loai;
                            }
                        }
                        if (nsd1.ma_dvi == "560") {

                            string loai = ((Infragistics.Win.UltraWinEditors.UltraComboEditor)mau_in).SelectedIndex.ToString();
                            if (loai != "0") {
                                ten_bc = ten_bc + "_" + loai;
                            }
                        }
                        // For office 631, any template other than the first uses phieu_thu_631_1,
                        // whatever name was found earlier.
                        if (nsd1.ma_dvi == "631") {
                            string sel = ((Infragistics.Win.UltraWinEditors.UltraComboEditor)mau_in).SelectedIndex.ToString();
                            if (sel == "2") {
                                pt.Rows[0]["so_hieu"] = pt.Rows[0]["phong"].ToString();
                                pt.Rows[0]["barcode"] = "*" + pt.Rows[0]["phong"].ToString() + "*";
                            }
                            if (sel != "0") {
                                ten_bc = "phieu_thu_631_1";
                            }
                        }
                        // Offices 250 to 255 always use phieu_thu_250_1, which overrides the name
                        // read from the database.
                        if (nsd1.ma_dvi == "250" 
                            || nsd1.ma_dvi == "251" || nsd1.ma_dvi == "252" 
                            || nsd1.ma_dvi == "253" || nsd1.ma_dvi == "254" || nsd1.ma_dvi == "255") {
                            ten_bc = "phieu_thu_250_1";
                        }
                        // Office 181 switches to phieu_thu_181_2 only when the combo's displayed
                        // text matches that one label exactly.
                        if (nsd1.ma_dvi == "181") {
                            if (((Infragistics.Win.UltraWinEditors.UltraComboEditor)mau_in).Text.ToString() == "Norrodor") {
                                ten_bc = "phieu_thu_181_2";
                            }
                        }
                        // In ra phiếu thu
                        if (b_kieu == "xem") {
                            // Preview opens one BC_KT window per receipt, using the report file
                            // ten_bc + ".rpt".
                            BC_KT form = new BC_KT(dt, ten_bc + ".rpt", "");
                            form.Show();
                        } else {
                            // Office 210 adds a so_kien column holding the number of CPN_SK_XEM
                            // rows for the grid's active row. No extra table is added for 210, so
                            // Tables[0] is the receipt table. Any failure in this block skips
                            // printing this receipt.
                            if (nsd1.ma_dvi == "210") {
                                try {
                                    String id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                    string[] pas1 = { id };
                                    DataTable sl_sk = dbsql.Fdt_LKE(pas1, "CPN_SK_XEM");
                                    if (sl_sk.Rows.Count > 0) {
                                        dt.Tables[0].Columns.Add("so_kien");
                                        dt.Tables[0].Rows[0]["so_kien"] = sl_sk.Rows.Count;
                                        // Constructing BC_KT_printname with the data, the report
                                        // file, the so_in value and the printer name is the whole
                                        // print step in this method; the instance is not kept.
                                        BC_KT_printname form = new BC_KT_printname(dt, ten_bc + ".rpt", by_print, prname);


                                    } else {
                                        // When there are no rows, only a report name that is
                                        // exactly "PHIEU_THU_210_1" (case-sensitive) gets an empty
                                        // so_kien column; other names print without it.
                                        if (ten_bc == "PHIEU_THU_210_1") {
                                            dt.Tables[0].Columns.Add("so_kien");
                                            dt.Tables[0].Rows[0]["so_kien"] = "";
                                        }
                                        BC_KT_printname form = new BC_KT_printname(dt, ten_bc + ".rpt", by_print, prname);
                                    }


                                } catch {

                                }
                            } else {
                                BC_KT_printname form = new BC_KT_printname(dt, ten_bc + ".rpt", by_print, prname);

                            }

                        }


                    } catch (System.Exception) {
                    }
                }

            } else {
                // On the paired path each iteration uses two selected shipments and merges them
                // into one data row, so one page carries two receipts.
                for (int c = 0; c < dt_idgr.Rows.Count; c++) {
                    try {
                        string idmh = dt_idgr.Rows[c]["so_id"].ToString();
                        string[] pas = { idmh };
                        pt = dbsql.Fdt_LKE(pas, "CPN_PHIEU_THU");



                        //gop sent_don
                        if ((c + 1) < dt_idgr.Rows.Count) {
                            //lay du liệu
                            string idmh_1 = dt_idgr.Rows[c + 1]["so_id"].ToString();
                            string[] pas_1 = { idmh_1 };
                            // The second receipt comes from the same procedure, so it has the same
                            // columns as pt.
                            pt_1 = dbsql.Fdt_LKE(pas_1, "CPN_PHIEU_THU");

                            // Every column of the second table gets "_1" appended (so_hieu becomes
                            // so_hieu_1), so the names don't clash when the tables are merged. The
                            // loop bound is pt's column count, which relies on both tables having
                            // the same columns.
                            for (int i = 0; i < pt.Columns.Count; i++) bang.P_DOI_TENCOL(ref pt_1, pt_1.Columns[i].ColumnName.ToString(), pt_1.Columns[i].ColumnName.ToString() + "_1");
                            // This extra increment, together with the loop's own, skips the
                            // partner shipment. Example with 5 selected shipments: pages (1,2),
                            // (3,4), (5,5).
                            c = c + 1;
                            // P_THEM_COL adds pt_1's renamed columns to pt, giving one row that
                            // holds both receipts.
                            bang.P_THEM_COL(ref pt, pt_1, 0);
                        } else {
                            //lay du liệu
                            string idmh_1 = dt_idgr.Rows[c]["so_id"].ToString();
                            string[] pas_1 = { idmh_1 };
                            // The odd shipment at the end is fetched a second time and serves as
                            // its own partner, so the last page repeats it.
                            pt_1 = dbsql.Fdt_LKE(pas_1, "CPN_PHIEU_THU");

                            for (int i = 0; i < pt.Columns.Count; i++) bang.P_DOI_TENCOL(ref pt_1, pt_1.Columns[i].ColumnName.ToString(), pt_1.Columns[i].ColumnName.ToString() + "_1");
                            c = c + 1;
                            bang.P_THEM_COL(ref pt, pt_1, 0);
                        }
                        //fix barcode
                        string rStr = "";
            
                        string code = "";
                        // Barcode fields for both halves are rebuilt from the uppercased waybill
                        // numbers using the string that GetCode128B returns.
                        for (int j = 0; j < pt.Rows.Count; j++) {
                            rStr = pt.Rows[j]["so_hieu"].ToString().ToUpper();
                            code = GetCode128B(rStr);

                            pt.Rows[j]["barcode"] = code;

                            rStr = pt.Rows[j]["so_hieu_1"].ToString().ToUpper();
                            code = GetCode128B(rStr);
                            pt.Rows[j]["barcode_1"] = code;
                        }
                        pt.TableName = "TSO";
                        DataSet dt = new DataSet();
                        dt.Tables.Add(pt.Copy());
                        // The default name depends on the office: 740 and 741 get their own
                        // report, and every other office on this path uses phieu_thu_490.
                        string ten_bc = "phieu_thu_490";
                        if (nsd1.ma_dvi == "490") {
                            ten_bc = "phieu_thu_490";
                        }
                        else if (nsd1.ma_dvi == "740") {
                            ten_bc = "phieu_thu_740";
                        }
                        else if (nsd1.ma_dvi == "741") {
                            ten_bc = "phieu_thu_741";
                        }
                        try {
                            // A PHIEU_THU_2 entry in PBP_KIEU_BC overrides the office-based name.
                            // A failing lookup keeps that name.
                            DataTable kieu_bc = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            ten_bc = kieu_bc.Rows[0]["ten_bc"].ToString();
                        }
                        catch {

                        }
                        // While the template combo is visible, a non-zero index becomes a suffix.
                        // Example: index 1 turns phieu_thu_740 into phieu_thu_740_1.
                        if (mau_in.Visible) {
                            string loai = ((Infragistics.Win.UltraWinEditors.UltraComboEditor)mau_in).SelectedIndex.ToString();
                            if (loai != "0") {
                                ten_bc = ten_bc + "_" + loai;
                            }
                        }
                        if (nsd1.ma_dvi == "500") {
                            if (((Infragistics.Win.UltraWinEditors.UltraComboEditor)mau_in).Text.ToString() == "In Cuoc") {
                                ten_bc = "phieu_thu_500_3";
                            }
                        }
                        // In ra phiếu thu
                        if (b_kieu == "xem") {
                            // Preview and print work as on the single path, but each report holds
                            // a pair of receipts.
                            BC_KT form = new BC_KT(dt, ten_bc + ".rpt", "");
                            form.Show();
                        } else {
                             BC_KT_printname form = new BC_KT_printname(dt, ten_bc + ".rpt", by_print, prname);
                        }


                    } catch (System.Exception) {
                    }
                }
            }
        }
    }
}
