/*
 * Builds receipt reports for the rows selected in the gr_lke grid, then previews them, prints them
 * to a chosen printer, or exports them to PDF files that are merged and opened. Each method reads
 * the session unit code from se.Fse_KTRA() and uses it to pick the stored procedure, the report
 * file name and the layout. bill_a5_ttiep handles a multi-row selection with one receipt per
 * report, four per report for unit 300, or two per report. bill_ghep always uses the
 * two-per-report pairing. bill_a5 reports only the single row found by grid2.Fi_TIM_ROW. The
 * report name can be replaced by a PBP_KIEU_BC lookup; if that lookup fails, the built-in default
 * stays.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinEditors;
using System.Diagnostics;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_toancau : fnhap {
        /// <summary>
        /// b_kieu selects the mode: "xem" shows each report on screen, "X" exports PDFs and merges
        /// them, and any other value prints. Rows come from the grid selection and are loaded one
        /// at a time through stored procedures. Any exception for a row is swallowed, so that row
        /// is skipped and the loop goes on to the next one.
        /// </summary>
        private void bill_a5_ttiep(string b_kieu)
        {
	        se.se_nsd nsd = se.Fse_KTRA();
	        DataSet ds = new DataSet();
	        DataTable dt = new DataTable();
	        DataTable dt1 = new DataTable();
	        DataTable dt2 = new DataTable();
	        DataTable dt3 = new DataTable();
	        DataTable dt4 = new DataTable();
	        DataTable dt5 = new DataTable();
            List<string> iBC_1 = new List<string>();
	        string tenmay = "";
	        // Flags use "C" for on and "K" for off. iA4 enables the PDF merge at the end, iA5
	        // selects an A4 merge, and iA5_210 selects an A5 merge and also forces the
	        // one-receipt-per-report path.
	        string iA4 = "K";
	        string iA5_210 = "K";
	        string iA5 = "K";
	        if(nsd.ma_dvi== "330" ||  nsd.ma_dvi== "631" ) {
		        iA4 = "C";
		        iA5 = "C";
	        }
	        if(((nsd.ma_dvi== "200" ||  nsd.ma_dvi== "743") ||  nsd.ma_dvi== "740") &&  b_kieu== "X") {
		        iA4 = "C";
		        iA5_210 = "C";
	        }
	        // This test overwrites the iA4 values set above, so iA4 ends up "C" exactly when
	        // b_kieu is "X".
	        if ( b_kieu== "X") {
		        iA4 = "C";
	        } else {
		        iA4 = "K";
	        }
	        // The printer dialog is skipped in export mode. If the user cancels, tenmay stays ""
	        // and that empty name is passed to the print classes.
	        if ( b_kieu != "X") {
		        printDialog1.Document = printDocument1;
		        DialogResult result = printDialog1.ShowDialog();
		        //Get the name of the selected printer
		        if (result == DialogResult.OK) {
			        tenmay= printDocument1.PrinterSettings.PrinterName;
                }
	        }
	        // ds_sua holds the grid's selected rows, and its so_id column drives every stored
	        // procedure call below.
	        DataTable ds_sua = grid2.Fdt_CTRUC_BANG(gr_lke);
	        grid2.P_THEM_CHON(ref ds_sua, gr_lke);
	        string sobienlai = so_in.Value.ToString();
	        // The method does not return here. With zero rows, the loops below do nothing.
	        if ( ds_sua.Rows.Count == 0) {
		        MessageBox.Show("Chưa chọn bưu phẩm!");
	        }
	        // For units 300, 500 and 650, the chosen mau_in index turns on the A5 layout. For
	        // example, unit 300 with index 0 takes the per-row path instead of the four-up path.
	        if ( nsd.ma_dvi=="300"  &&  mau_in.SelectedIndex==0) iA5_210 = "C";
	        if ( nsd.ma_dvi=="500"  &&  mau_in.SelectedIndex==1) iA5_210 = "C";
	        if ( nsd.ma_dvi=="650"  &&  mau_in.SelectedIndex==0) iA5_210 = "C";
	        // There are three paths. The per-row path serves units outside this list, or any unit
	        // with iA5_210 "C". The four-up path serves unit 300 otherwise. The two-up path serves
	        // the remaining listed units.
	        if ( nsd.ma_dvi != "490" && nsd.ma_dvi != "740" && nsd.ma_dvi != "741" && nsd.ma_dvi != "743" && nsd.ma_dvi != "300" && nsd.ma_dvi != "930" && nsd.ma_dvi != "920" && nsd.ma_dvi != "520" && nsd.ma_dvi != "650" ||  iA5_210== "C") {
		        // Units 200 and 740 in export mode fetch every selected row with one batch call
		        // instead of one call per row.
		        if ((nsd.ma_dvi== "200" ||  nsd.ma_dvi== "740") &&  b_kieu== "X") {
			        progressBar1.Visible = false;
			        progressBar1.Maximum = 100;
			        progressBar1.Step = 1;
			        DataTable dt_iacthe = ds_sua.Copy();
			        // P_BO_COT is applied to the copy with the so_id column. The copy, named "bp",
			        // is then serialized to XML and passed as the only parameter of
			        // CPN_PHIEU_THU_DS.
			        bang.P_BO_COT(ref dt_iacthe, new string[] { "so_id" }, 1);
			        dt_iacthe.TableName = "bp";
			        string so_id_xml = bang.bang_xml(dt_iacthe);
			        object[] p_iacthe = { so_id_xml };
			        string proc_iacthe = "CPN_PHIEU_THU_DS";
			        DataTable tso_iacthe = dbsql.Fdt_LKE(p_iacthe, proc_iacthe);
			        tso_iacthe.TableName = "TSO";
			        string tenbc = "phieu_thu";
			        // The default "phieu_thu" is kept when the PHIEU_THU lookup throws or returns
			        // no rows.
			        try {
				        DataTable tsott = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
				        tenbc = tsott.Rows[0]["ten_bc"].ToString();
			        } catch {
			        }
			        // Each result row is wrapped in its own one-row TSO table. That gives one PDF
			        // per item, and iBC_1 keeps the files in result order for the merge.
			        for ( int v=0; v< tso_iacthe.Rows.Count; v++) {
				        string sohieu = tso_iacthe.Rows[v]["so_hieu"].ToString();
				        string soid = ds_sua.Rows[v]["so_id"].ToString();
				        dt = tso_iacthe.Clone();
				        DataRow row = tso_iacthe.Rows[v];
				        dt.Rows.Add(row.ItemArray);
				        dt.TableName = "TSO";
				        DataSet ds2 = new DataSet();
				        ds2.Tables.Add(dt.Copy());
				        // These units use the "_ghep" report. For example, so_hieu "A1" yields
				        // C:\PDF\phieu_thu_ghep_A1.pdf, and the same name is passed to BC_KT_PDF.
				        if ( nsd.ma_dvi== "200" ||  nsd.ma_dvi== "330" ||  nsd.ma_dvi== "743" ||  nsd.ma_dvi== "740") {
					        iBC_1.Add(@"C:\PDF\" + tenbc + "_ghep_" + sohieu + ".pdf");
				        } else {
					        iBC_1.Add(@"C:\PDF\" + tenbc + "_" + sohieu + ".pdf");
				        }
				        if ( nsd.ma_dvi== "200" ||  nsd.ma_dvi== "330" ||  nsd.ma_dvi== "743" ||  nsd.ma_dvi== "740") {
					        BC_KT_PDF report2 = new BC_KT_PDF(ds2, tenbc + "_ghep.rpt", "1000", tenmay, sohieu );
				        } else {
					        BC_KT_PDF report2 = new BC_KT_PDF(ds2, tenbc + ".rpt", "1000", tenmay, sohieu );
				        }
			        }
		        } else {
			        // In the per-row path, each selected row is loaded with CPN_PHIEU_THU using
			        // that row's so_id.
			        for ( int i=0; i< ds_sua.Rows.Count; i++) {
				        try {
					        string sohieu = ds_sua.Rows[i]["so_hieu"].ToString();
					        string soid = ds_sua.Rows[i]["so_id"].ToString();
					        object[] p2 = { soid };
					        string proc = "CPN_PHIEU_THU";
					        dt = dbsql.Fdt_LKE(p2, proc);
					
					        dt.TableName = "TSO";
					        // For unit 682, tien_chu is rewritten through chuyen.Fs_SO_CHU with
					        // "VND" and "đồng" before the report is built.
					        if ( nsd.ma_dvi== "682") {
						        dt.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt.Rows[0]["tien_chu"].ToString(), "đồng");
					        }
					        DataSet ds2 = new DataSet();
					        // For unit 540 with mau_in index 1, the CPN_INVOICE table is added
					        // first. Its key comes from the grid's active row, not from row i. If
					        // that step fails, the error is ignored.
					        if ( nsd.ma_dvi== "540" &&  mau_in.SelectedIndex==1) {
						        try {
							        string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
							        object[] p = new object[] { so_id };
							        DataTable td = dbsql.Fdt_LKE(p, "CPN_INVOICE");
							        if ( td.Rows.Count > 0 ) {
								        ds2.Tables.Add(td.Copy());
							        }
						        } catch {
						        }
					        }
					        // For unit 450, the CPN_SK_XEM table is added ahead of TSO, so TSO
					        // becomes the second table in ds2.
					        if ( nsd.ma_dvi== "450") {
						        object[] p = { soid };
						        DataTable td = dbsql.Fdt_LKE(p, "CPN_SK_XEM");
						        ds2.Tables.Add(td.Copy());
					        }
					        // For unit 631 with mau_in index 2, the phong value replaces so_hieu,
					        // and the barcode becomes phong wrapped in asterisks.
					        if ( nsd.ma_dvi== "631") {
						        string cochuong = mau_in.SelectedIndex.ToString();
						        if (cochuong == "2") {
							        dt.Rows[0]["so_hieu"] = dt.Rows[0]["phong"].ToString();
							        dt.Rows[0]["barcode"] = "*" + dt.Rows[0]["phong"].ToString() + "*";
						        }
					        }
					        // TSO is added after any extra table. Edits made to dt after this line
					        // do not change ds2, because ds2 holds a copy.
					        ds2.Tables.Add(dt.Copy());
					        string tenbc = "phieu_thu";
					        try {
						        DataTable tsott = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
						        tenbc = tsott.Rows[0]["ten_bc"].ToString();
					        } catch {
					        }
					        // For these units, a non-zero mau_in index is appended to the name.
					        // For example, index 2 turns "phieu_thu" into "phieu_thu_2".
					        if ( nsd.ma_dvi== "101" ||  nsd.ma_dvi== "210" ||  nsd.ma_dvi== "540" ||  nsd.ma_dvi== "682" ||  nsd.ma_dvi== "500" ||  nsd.ma_dvi== "220") {
						        string cochuong = mau_in.SelectedIndex.ToString();
						        if (cochuong != "0") {
							        tenbc = tenbc + "_" + cochuong;
						        }
					        }
					        if ( nsd.ma_dvi== "631") {
						        string cochuong = mau_in.SelectedIndex.ToString();
						        if (cochuong == "2") {
							        dt.Rows[0]["so_hieu"] = dt.Rows[0]["phong"].ToString();
							        dt.Rows[0]["barcode"] = "*" + dt.Rows[0]["phong"].ToString() + "*";
						        }
						        // For unit 631, any non-zero index replaces the whole name with
						        // phieu_thu_631_1.
						        if (cochuong != "0") {
							        tenbc = "phieu_thu_631_1";
						        }
					        }
					        // Units 250 to 255 share one fixed report name, and this overrides the
					        // lookup above.
					        if ( nsd.ma_dvi== "250" ||  nsd.ma_dvi== "251" ||  nsd.ma_dvi== "252" ||  nsd.ma_dvi== "253" ||  nsd.ma_dvi== "254" ||  nsd.ma_dvi== "255") {
						        tenbc = "phieu_thu_250_1";
					        }
					        // Preview mode only shows the report. It never exports or merges.
					        if ( b_kieu== "xem") {
						        BC_KT report22 = new BC_KT(ds2, tenbc + ".rpt", "");
						        report22.Show();
					        } else {
						        // For unit 210, a so_kien column is added to the TSO table. Its
						        // value is the number of CPN_SK_XEM rows for the grid's active
						        // row. No extra table was added for this unit, so Tables[0] is the
						        // TSO copy.
						        if ( nsd.ma_dvi== "210") {
							        try {
								        string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
								        object[] p = { so_id };
								        DataTable td = dbsql.Fdt_LKE(p, "CPN_SK_XEM");
								        if ( td.Rows.Count > 0 ) {
									        ds2.Tables[0].Columns.Add("so_kien");
									        ds2.Tables[0].Rows[0]["so_kien"] = td.Rows.Count;
									        BC_KT_printname so_in_tt1 = new BC_KT_printname(ds2, tenbc + ".rpt", sobienlai, tenmay);
								        } else {
									        // This ordinal, case-sensitive comparison matches only
									        // the exact upper-case name. The empty so_kien column
									        // is added only for that report.
									        if ( tenbc=="PHIEU_THU_210_1") {
										        ds2.Tables[0].Columns.Add("so_kien");
										        ds2.Tables[0].Rows[0]["so_kien"] = "";
									        }
									        BC_KT_printname so_in_tt1 = new BC_KT_printname(ds2, tenbc + ".rpt", sobienlai, tenmay);
								        }
							        } catch {
							        }
						        } else {
							        // In export mode, each item becomes a PDF and its path is
							        // queued for the merge. The "_ghep" variant applies to units
							        // 200, 330 and 743.
							        if ( iA4=="C" &&  b_kieu== "X") {
								        if ( nsd.ma_dvi== "200" ||  nsd.ma_dvi== "330" ||  nsd.ma_dvi== "743") {
									        iBC_1.Add(@"C:\PDF\" + tenbc + "_ghep_" + sohieu + ".pdf");
								        } else {
									        iBC_1.Add(@"C:\PDF\" + tenbc + "_" + sohieu + ".pdf");
								        }
								        if ( nsd.ma_dvi== "330" ||  nsd.ma_dvi== "200" ||  nsd.ma_dvi== "743") {
									        BC_KT_PDF report2 = new BC_KT_PDF(ds2, tenbc + "_ghep.rpt", "1000", tenmay, sohieu);
								        } else {
									        BC_KT_PDF report2 = new BC_KT_PDF(ds2, tenbc + ".rpt", "1000", tenmay, sohieu);
								        }
							        } else {
								        BC_KT_printname so_in_tt2 = new BC_KT_printname(ds2, tenbc + ".rpt", sobienlai, tenmay);
							        }
						        }
					        }
				        } catch ( Exception ex ) {
				        }
			        }
		        }
	        } else if ( nsd.ma_dvi=="300") {
		        // Unit 300 prints four receipts per report, so the selection is padded to a
		        // multiple of four. For example, 6 rows give SoDu 2, and two copies of the last
		        // row make 8.
		        int SoDu = ds_sua.Rows.Count % 4;
		        if ( SoDu == 3 ) {
			        DataRow row = ds_sua.Rows[ds_sua.Rows.Count - 1];
			        ds_sua.Rows.Add(row.ItemArray);
		        }
		        if ( SoDu == 2 ) {
			        DataRow row = ds_sua.Rows[ds_sua.Rows.Count - 1];
			        ds_sua.Rows.Add(row.ItemArray);
			        ds_sua.Rows.Add(row.ItemArray);
		        }
		        // With one leftover row, its listed fields are blanked in ds_sua before the three
		        // copies are made. so_id is not blanked, so the database fetch still works for
		        // every copy.
		        if ( SoDu == 1 ) {
			        DataRow row = ds_sua.Rows[ds_sua.Rows.Count - 1];
			        row["so_hieu"] = " ";
			        row["dchi"] = " ";
			        row["ma_kh"] = " ";	
			        row["loai_bp"] = " ";
			        row["tinh"] = " ";
			        row["kluong"] = " ";
			        row["cod"] = " ";
			        ds_sua.Rows.Add(row.ItemArray);
			        ds_sua.Rows.Add(row.ItemArray);
			        ds_sua.Rows.Add(row.ItemArray);
		        }
		        // Each iteration loads the row at i plus the next three rows, then joins them side
		        // by side into one report row.
		        for ( int i=0; i< ds_sua.Rows.Count; i++) {
			        try {
				        string soid = ds_sua.Rows[i]["so_id"].ToString();
				        object[] p = { soid };
				        dt = dbsql.Fdt_LKE(p, "CPN_PHIEU_THU_300");
				
				        if ( i + 1 < ds_sua.Rows.Count ) {
					        string soid1 = ds_sua.Rows[i + 1]["so_id"].ToString();
					        object[] p1 = { soid1 };
					        dt1 = dbsql.Fdt_LKE(p1, "CPN_PHIEU_THU_300");
					        // In the last group, padding slots are blanked after fetching. For
					        // SoDu 1, slots _1 to _3 are blanked. For SoDu 2, slots _2 and _3. For
					        // SoDu 3, only slot _3. The real rows stay filled.
					        if ( ds_sua.Rows.Count == i + 4 &&  SoDu == 1 ) {
						        dt1.Rows[0]["so_hieu"] = " ";
						        dt1.Rows[0]["dchi"] = " ";
						        dt1.Rows[0]["ma_kh"] = " ";
						        dt1.Rows[0]["tinh_nhan"] = " ";
						        dt1.Rows[0]["kluong"] = "0";
						        dt1.Rows[0]["dchi_gui"] = " ";
						        dt1.Rows[0]["barcode"] = "";
						        dt1.Rows[0]["ghi_chu"] = "";
						        dt1.Rows[0]["ngay_ht"] = "";
						        dt1.Rows[0]["cod"] = "0";
						        dt1.Rows[0]["gio_gui"] = "";
						        dt1.Rows[0]["ten_nhan"] = "";
						        dt1.Rows[0]["dthoai_nhan"] = "";
					        }
					        // Every column gets a _1 suffix so that P_THEM_COL can combine this
					        // table with dt without name clashes. The same is done below with _2
					        // and _3.
					        for ( int j=0; j< dt1.Columns.Count; j++) {
						        bang.P_DOI_TENCOL(ref dt1, dt1.Columns[j].ColumnName.ToString(), dt1.Columns[j].ColumnName.ToString() + "_1");
					        }
					        bang.P_THEM_COL(ref dt, dt1);
				        }
				        if ( i + 2 < ds_sua.Rows.Count ) {
					        string soid2 = ds_sua.Rows[i + 2]["so_id"].ToString();
					        object[] p2 = { soid2 };
					        dt2 = dbsql.Fdt_LKE(p2, "CPN_PHIEU_THU_300");
					        if ( ds_sua.Rows.Count == i + 4 && (SoDu == 1 || SoDu == 2) ) {
						        dt2.Rows[0]["so_hieu"] = " ";
						        dt2.Rows[0]["dchi"] = " ";
						        dt2.Rows[0]["ma_kh"] = " ";
						        dt2.Rows[0]["tinh_nhan"] = " ";
						        dt2.Rows[0]["kluong"] = "0";
						        dt2.Rows[0]["dchi_gui"] = " ";
						        dt2.Rows[0]["barcode"] = "";
						        dt2.Rows[0]["ghi_chu"] = "";
						        dt2.Rows[0]["ngay_ht"] = "";
						        dt2.Rows[0]["cod"] = "0";
						        dt2.Rows[0]["gio_gui"] = "";
						        dt2.Rows[0]["ten_nhan"] = "";
						        dt2.Rows[0]["dthoai_nhan"] = "";
					        }
					        for ( int j=0; j< dt2.Columns.Count; j++) {
						        bang.P_DOI_TENCOL(ref dt2, dt2.Columns[j].ColumnName.ToString(), dt2.Columns[j].ColumnName.ToString() + "_2");
					        }
					        bang.P_THEM_COL(ref dt, dt2);
				        }
				        if ( i + 3 < ds_sua.Rows.Count ) {
					        string soid3 = ds_sua.Rows[i + 3]["so_id"].ToString();
					        object[] p3 = { soid3 };
					        dt3 = dbsql.Fdt_LKE(p3, "CPN_PHIEU_THU_300");
					        if ( ds_sua.Rows.Count==i+4 && (SoDu==3 ||  SoDu==2 ||  SoDu==1)) {
						        dt3.Rows[0]["so_hieu"] = " ";
						        dt3.Rows[0]["dchi"] = " ";
						        dt3.Rows[0]["ma_kh"] = " ";
						        dt3.Rows[0]["tinh_nhan"] = " ";
						        dt3.Rows[0]["kluong"] = "0";
						        dt3.Rows[0]["dchi_gui"] = " ";
						        dt3.Rows[0]["barcode"] = "";
						        dt3.Rows[0]["ghi_chu"] = "";
						        dt3.Rows[0]["ngay_ht"] = "";
						        dt3.Rows[0]["cod"] = "0";
						        dt3.Rows[0]["gio_gui"] = "";
						        dt3.Rows[0]["ten_nhan"] = "";
						        dt3.Rows[0]["dthoai_nhan"] = "";
					        }
					        for ( int j=0; j< dt3.Columns.Count; j++) {
						        bang.P_DOI_TENCOL(ref dt3, dt3.Columns[j].ColumnName.ToString(), dt3.Columns[j].ColumnName.ToString() + "_3");
					        }
					        bang.P_THEM_COL(ref dt, dt3);
				        }
				        // Together with the loop's i++, this moves i forward by four. For example,
				        // from 0 to 4.
				        i += 3;
				        dt.TableName = "TSO";
				        DataSet ds2 = new DataSet();
				        ds2.Tables.Add(dt.Copy());
				        // In this path the unit is always 300, so phieu_thu_300_2 is the name in
				        // effect unless the PHIEU_THU_2 lookup succeeds.
				        string tenbc = "phieu_thu_490";
				        if ( nsd.ma_dvi== "490") {
					        tenbc = "phieu_thu_490";
				        } else if ( nsd.ma_dvi== "740") {
					        tenbc = "phieu_thu_740";
				        } else if ( nsd.ma_dvi== "741") {
					        tenbc = "phieu_thu_741";
				        } else if ( nsd.ma_dvi== "743") {
					        tenbc = "phieu_thu_743";
				        } else if ( nsd.ma_dvi== "300") {
					        tenbc = "phieu_thu_300_2";
				        }
				        try {
					        DataTable tsott = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
					        tenbc = tsott.Rows[0]["ten_bc"].ToString();
				        } catch {
				        }
				        if ( b_kieu== "xem") {
					        BC_KT report22 = new BC_KT(ds2, tenbc + ".rpt", "");
					        report22.Show();
				        } else {
					        // Outside preview mode, the report is sent to BC_KT with "1".
					        BC_KT so_id_nao2 = new BC_KT(ds2, tenbc + ".rpt", "1");
				        }
			        } catch ( Exception ex ) {
			        }
		        }
	        } else {
		        // The two-up path joins row i with row i+1 under _1 column names, so each report
		        // holds two receipts.
		        for ( int i=0; i< ds_sua.Rows.Count; i++) {
			        try {
				        string soid = ds_sua.Rows[i]["so_id"].ToString();
				        object[] p = { soid };
				        dt = dbsql.Fdt_LKE(p, "CPN_PHIEU_THU");
				
				        if ( i + 1 < ds_sua.Rows.Count ) {
					        string soid1 = ds_sua.Rows[i + 1]["so_id"].ToString();
					        object[] p1 = { soid1 };
					        dt1 = dbsql.Fdt_LKE(p1, "CPN_PHIEU_THU");
					        for ( int j=0; j< dt.Columns.Count; j++) {
						        bang.P_DOI_TENCOL(ref dt1, dt1.Columns[j].ColumnName.ToString(), dt1.Columns[j].ColumnName.ToString() + "_1");
					        }
					        // Together with the loop's i++, this moves i forward by two. For
					        // example, 3 rows produce the pairs (0,1) and (2,2).
					        i = i + 1;
					        bang.P_THEM_COL(ref dt, dt1);
				        } else {
					        string soid2 = ds_sua.Rows[i]["so_id"].ToString();
					        object[] p2 = { soid2 };
					        dt1 = dbsql.Fdt_LKE(p2, "CPN_PHIEU_THU");
					        for ( int j=0; j< dt.Columns.Count; j++) {
						        bang.P_DOI_TENCOL(ref dt1, dt1.Columns[j].ColumnName.ToString(), dt1.Columns[j].ColumnName.ToString() + "_1");
					        }
					        i = i + 1;
					        bang.P_THEM_COL(ref dt, dt1);
				        }
				        dt.TableName = "TSO";
				        DataSet ds2 = new DataSet();
				        ds2.Tables.Add(dt.Copy());
				        // Each unit has its own default name. A successful PHIEU_THU_2 lookup
				        // below replaces it for every unit.
				        string tenbc = "phieu_thu_490";
				        if ( nsd.ma_dvi== "490") {
					        tenbc = "phieu_thu_490";
				        } else if ( nsd.ma_dvi== "740") {
					        tenbc = "phieu_thu_740";
				        } else if ( nsd.ma_dvi== "741") {
					        tenbc = "phieu_thu_741";
				        } else if ( nsd.ma_dvi== "743") {
					        tenbc = "phieu_thu_743";
				        } else if ( nsd.ma_dvi== "520") {
					        tenbc = "phieu_thu_520";
				        } else if ( nsd.ma_dvi== "650") {
					        tenbc = ("phieu_thu_650_1");
				        }
				        try {
					        DataTable tsott = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
					        tenbc = tsott.Rows[0]["ten_bc"].ToString();
				        } catch {
				        }
				        if ( b_kieu== "xem") {
					        BC_KT report22 = new BC_KT(ds2, tenbc + ".rpt", "");
					        report22.Show();
				        } else {
					        BC_KT so_id_nao2 = new BC_KT(ds2, tenbc + ".rpt", "1");
				        }
			        } catch ( Exception ex ) {
			        }
		        }
	        }
	        // Only export mode merges the PDFs collected in iBC_1 into C:\PDF\bill_ghep.pdf. Unit
	        // 330 passes "giong" to ghep_PDF, and other units pass "khac".
	        if ( iA4=="C" &&  b_kieu== "X") {
		        if ( iA5=="C") {
			        if ( nsd.ma_dvi== "330") {
				        lenh.ghep_PDF(iBC_1, @"C:\PDF\bill_ghep.pdf", "A4", "giong");
			        } else {
				        lenh.ghep_PDF(iBC_1, @"C:\PDF\bill_ghep.pdf", "A4", "khac");
			        }
		        }
		        // If both iA5 and iA5_210 are "C", both merges run and write to the same output
		        // file. The A5 merge runs second.
		        if ( iA5_210=="C") {
			        lenh.ghep_PDF(iBC_1, @"C:\PDF\bill_ghep.pdf", "A5", "khac");
		        }
		        // Inside this block b_kieu is already "X", so the merged file is opened with its
		        // associated application through Process.Start.
		        if ( b_kieu== "X") {
			        Process process = new Process();
			        process.StartInfo.FileName = @"C:\PDF\bill_ghep.pdf";
			        process.Start();
		        } else {
			        lenh.PrintPDF(@"C:\PDF\bill_ghep.pdf", tenmay);
		        }
	        }
        }
        /// <summary>
        /// Always asks for a printer. It then pairs the selected rows two per report, exactly like
        /// the two-up path of bill_a5_ttiep. Exceptions are swallowed per pair.
        /// </summary>
        private void bill_ghep(string b_kieu)
        {
	        se.se_nsd nsd = se.Fse_KTRA();
	        DataSet ds = new DataSet();
	        DataTable dt = new DataTable();
	        DataTable dt1 = new DataTable();
	        DataTable dt2 = new DataTable();
	        string tenmay = "";
	        // Unlike bill_a5_ttiep, the dialog is shown in every mode. A cancel leaves tenmay "".
	        printDialog1.Document = this.printDocument1;
	        DialogResult result = printDialog1.ShowDialog();
	        //Get the name of the selected printer
	        if (result == DialogResult.OK) {
		        tenmay= this.printDocument1.PrinterSettings.PrinterName;
	        }
	        DataTable ds_sua = grid2.Fdt_CTRUC_BANG(gr_lke);
	        grid2.P_THEM_CHON(ref ds_sua, gr_lke);
	        string sobienlai = so_in.Value.ToString();
	        if ( ds_sua.Rows.Count == 0) {
		        MessageBox.Show("Chưa chọn bưu phẩm!");
	        }
	        for ( int i=0; i< ds_sua.Rows.Count; i++) {
		        try {
			        string soid = ds_sua.Rows[i]["so_id"].ToString();
			        object[] p = { soid };
			        dt = dbsql.Fdt_LKE(p, "CPN_PHIEU_THU");
			
			        // Rows i and i+1 are joined with _1 names. An odd last row is paired with
			        // itself. Together with the loop's i++, i moves forward by two.
			        if ( i + 1 < ds_sua.Rows.Count ) {
				        string soid1 = ds_sua.Rows[i + 1]["so_id"].ToString();
				        object[] p1 = { soid1 };
				        dt1 = dbsql.Fdt_LKE(p1, "CPN_PHIEU_THU");
				        for ( int j=0; j< dt.Columns.Count; j++) {
					        bang.P_DOI_TENCOL(ref dt1, dt1.Columns[j].ColumnName.ToString(), dt1.Columns[j].ColumnName.ToString() + "_1");
				        }
				        i = i + 1;
				        bang.P_THEM_COL(ref dt, dt1);
			        } else {
				        string soid2 = ds_sua.Rows[i]["so_id"].ToString();
				        object[] p2 = { soid2 };
				        dt1 = dbsql.Fdt_LKE(p2, "CPN_PHIEU_THU");
				        for ( int j=0; j< dt.Columns.Count; j++) {
					        bang.P_DOI_TENCOL(ref dt1, dt1.Columns[j].ColumnName.ToString(), dt1.Columns[j].ColumnName.ToString() + "_1");
				        }
				        i = i + 1;
				        bang.P_THEM_COL(ref dt, dt1);
			        }
			        dt.TableName = "TSO";
			        DataSet ds2 = new DataSet();
			        ds2.Tables.Add(dt.Copy());
			        string tenbc = "phieu_thu_490";
			        if ( nsd.ma_dvi== "490") {
				        tenbc = "phieu_thu_490";
			        } else if ( nsd.ma_dvi== "740") {
				        tenbc = "phieu_thu_740";
			        } else if ( nsd.ma_dvi== "741" ||  nsd.ma_dvi== "743") {
				        tenbc = "phieu_thu_741";
			        }
			        try {
				        DataTable tsott = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
				        tenbc = tsott.Rows[0]["ten_bc"].ToString();
			        } catch {
			        }
			        if ( b_kieu== "xem") {
				        BC_KT report22 = new BC_KT(ds2, tenbc + ".rpt", "");
				        report22.Show();
			        } else {
				        BC_KT so_id_nao2 = new BC_KT(ds2, tenbc + ".rpt", "1");
			        }
		        } catch ( Exception ex ) {
		        }
	        }
        }
        /// <summary>
        /// Reports one row only: the one grid2.Fi_TIM_ROW returns for gr_lke. Preview mode shows
        /// the report, and any other mode sends it to BC_KT with "3".
        /// </summary>
        private void bill_a5(string b_kieu)
        {
	        DataSet ds = new DataSet();
	        DataTable dt = new DataTable();
	        DataTable dt1 = new DataTable();
	        DataTable dt2 = new DataTable();
	        DataSet ds2 = new DataSet();
	        se.se_nsd nsd = se.Fse_KTRA();
	        int k = grid2.Fi_TIM_ROW(gr_lke);
	        // A negative index means no row was found, so only the message is shown.
	        if ( k < 0) {
		        MessageBox.Show("Chưa chọn bưu phẩm!");
	        } else {
		        string soid = gr_lke.Rows[k].Cells["so_id"].Value.ToString();
		        object[] p = { soid };
		        string proc = "CPN_PHIEU_THU";
		        // Unit 300 reads from CPN_PHIEU_THU_300, and every other unit reads from
		        // CPN_PHIEU_THU.
		        if ( nsd.ma_dvi== "300") proc = "CPN_PHIEU_THU_300";
		        dt = dbsql.Fdt_LKE(p, proc);
		        // For units 682 and 850, tien_chu is rewritten through chuyen.Fs_SO_CHU before the
		        // report is built.
		        if ( nsd.ma_dvi== "682" ||  nsd.ma_dvi== "850") {
			        dt.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt.Rows[0]["tien_chu"].ToString(), "đồng");
		        }
		        dt.TableName = "TSO";
		        ds2.Tables.Add(dt.Copy());
		        string barcode = "ABC123456";
		        barcode = chuyen.EncodeToCode128(barcode, 'C');
		        string tenbc = "phieu_thu";
		        try {
			        DataTable tsott = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
			        tenbc = tsott.Rows[0]["ten_bc"].ToString();
		        } catch {
		        }
		        // These fixed names are set after the PBP_KIEU_BC lookup, so for units 250 to 255
		        // and 300 they win over whatever the lookup returned.
		        if ( nsd.ma_dvi== "250" ||  nsd.ma_dvi== "251" ||  nsd.ma_dvi== "252" ||  nsd.ma_dvi== "253" ||  nsd.ma_dvi== "254" ||  nsd.ma_dvi== "255") {
			        tenbc = "phieu_thu_250_1";
		        }
		        if ( nsd.ma_dvi== "300") {
			        tenbc = "phieu_thu_300_2";
		        }
		        if ( b_kieu== "xem") {
			        BC_KT report22 = new BC_KT(ds2, tenbc + ".rpt", "");
			        report22.Show();
		        } else {
			        BC_KT report2 = new BC_KT(ds2, tenbc + ".rpt", "3");
		        }
	        }
        }
    }
}
