/*
 * Prints, previews or exports to PDF the delivery bills chosen in grid gr_lke, one bill or several
 * per sheet. bill_ghep reads the selected rows, fetches each bill's data through dbsql.Fdt_LKE by
 * query name, and passes a DataSet whose table is named "TSO" to BC_KT, BC_KT_PDF or
 * BC_KT_printname. The session's ma_dvi, the b_kieu argument and the mau_in selection choose the
 * layout: one bill per page, two side by side, four per sheet for "300", or six per sheet for
 * "930" with its second template. To put several bills on one sheet, the later bills' columns are
 * renamed with a suffix and joined onto the first bill's table, so one report row carries all of
 * them. The flags a_ghep, b_print and a_print5 are set at the top and read at the end, where the
 * PDF paths gathered in bc are merged into one file and opened.
 */
using System; using System.Collections; using System.Collections.Generic;
using System.Drawing; using System.Data; using System.Collections.Specialized;
using System.Runtime.InteropServices;
using Cthuvien; using Infragistics.Win.UltraWinGrid; using Infragistics.Win.UltraWinDataSource;
using CrystalDecisions.CrystalReports.Engine;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using iTextSharp.text.pdf; using iTextSharp.text; 
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using QuameFen.Forms.GD;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien : fnhap
    {

        /// <summary>
        /// b_kieu "X" takes the preview and PDF-merge route and skips the printer dialog. Any other
        /// value shows the dialog first. The value "xem" is tested further down to open on-screen
        /// viewers instead of printing.
        /// </summary>
        void bill_ghep(String b_kieu)
        {
            // b_kieu="X" xem bill
            se.se_nsd fse = Cthuvien.se.Fse_KTRA();
            DataTable dt_ch = new DataTable();
            // dt_ch holds the first bill of a sheet; dt_ch1 to dt_ch3 hold the second to fourth
            // bills before their columns are joined onto dt_ch.
            DataTable dt_ch1 = new DataTable(); DataTable dt_ch2 = new DataTable();  DataTable dt_ch3 = new DataTable();
            // PDF paths are added in the order the bills are produced, and the merge at the end
            // joins them in that order.
            List<String> bc = new List<string>();
            // The flags use "C" for on and "K" for off. a_print stays empty unless a printer is
            // picked in the dialog.
            string a_print = ""; string a_ghep = "K"; string b_print = "K"; string a_print5 = "K"; 
            // b_print turns on the A4 merge at the end for these values. The a_ghep set here is
            // replaced at the next test on b_kieu.
            if (fse.ma_dvi=="330" || fse.ma_dvi=="631" || fse.ma_dvi=="550" || fse.ma_dvi=="920")
                { a_ghep = "C"; b_print = "C"; }

            // a_print5 turns on the A5 merge at the end. It also forces the first printing block
            // at the big condition below, even for values that the condition would otherwise
            // exclude.
            if ((fse.ma_dvi=="200" || fse.ma_dvi=="743" || fse.ma_dvi=="740" || fse.ma_dvi=="930") && b_kieu=="X") 
                { a_ghep = "C"; a_print5 = "C";} //in A5 ghep

            // After this line, a_ghep is "C" exactly when b_kieu is "X"; ma_dvi "520" is the one
            // case switched back off below.
            if (b_kieu == "X") //In Xem, in PDF
                { a_ghep = "C"; }
            else a_ghep = "K";

            // If the dialog is cancelled, the method carries on with a_print empty; cancelling
            // does not stop printing.
            if (b_kieu != "X")
            {
                printDialog1.Document = printDocument1;
                DialogResult result = printDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    a_print = printDocument1.PrinterSettings.PrinterName;
                }
            }

            // This runs after the b_kieu test, so "520" never merges, even when previewing.
            if (fse.ma_dvi == "520") a_ghep = "K"; //chi in A5 thuong

            //dua bp vao bang de in
            DataTable dt_gd = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref dt_gd, gr_lke);
            // a_so comes from the so_in control; it is passed to BC_KT_printname and compared with
            // "2" for ma_dvi "802".
            string a_so = so_in.Value.ToString();

            // This check comes after the printer dialog, so the dialog can appear before the user
            // learns that nothing was selected.
            if (dt_gd.Rows.Count == 0) { MessageBox.Show("Chưa chọn bưu phẩm!"); return; }


            // These mau_in choices set a_print5, which sends "300", "500" and "650" into the first
            // block instead of their multi-bill branches.
            if (fse.ma_dvi == "300" && mau_in.SelectedIndex==0) a_print5 = "C"; //in A5 loai 3in1
            if (fse.ma_dvi == "500" && mau_in.SelectedIndex ==1) a_print5 = "C"; //chon bill in A5
            if (fse.ma_dvi == "650" && mau_in.SelectedIndex == 0) a_print5 = "C"; //bill moi in A5

            // This one string names both the subfolder in the two-in-one PDF paths and the merged
            // output file, so both must keep using this variable.
            String t_gio = System.DateTime.Now.ToString("HHMMss");


            // && binds tighter than ||, so this reads "ma_dvi is none of the listed values, or
            // a_print5 is C". For example, "650" with mau_in index 0 sets a_print5 to "C" and
            // comes here, while "650" with another index falls through to the two-bill branch.
            if (fse.ma_dvi != "490" && fse.ma_dvi != "105" && fse.ma_dvi != "491" && fse.ma_dvi != "740" && fse.ma_dvi != "741" && fse.ma_dvi != "743" && fse.ma_dvi != "300" && fse.ma_dvi != "930" && fse.ma_dvi != "520" && fse.ma_dvi != "650" && fse.ma_dvi != "700" && fse.ma_dvi != "710" && fse.ma_dvi != "950" || a_print5 == "C")
            {           
            // Two bills per PDF page, used only when previewing (b_kieu "X") for these ma_dvi
            // values.
            if ((fse.ma_dvi == "200" || fse.ma_dvi == "740" || fse.ma_dvi == "743" || fse.ma_dvi == "930" || fse.ma_dvi == "330" || fse.ma_dvi == "550" || fse.ma_dvi == "920") && b_kieu == "X") //in ghep bill to 2 in 1 file
                {
                    // The selection, without its so_id column, is sent as XML table "bp" to
                    // CPN_PHIEU_THU_DS. Row i of the result dt_so supplies the so_hieu for the PDF
                    // name, so its rows are expected to line up with dt_gd.
                    DataTable dt_print = dt_gd.Copy();
                    bang.P_BO_COT(ref dt_print, new string[] { "so_id" }, 1);
                    dt_print.TableName = "bp";
                    String a_xml = bang.bang_xml(dt_print);
                    Object[] p_them = new Object[] { a_xml };
                    string a_ma = "CPN_PHIEU_THU_DS";
                    DataTable dt_so = dbsql.Fdt_LKE(p_them, a_ma); dt_so.TableName = "TSO";
                    string a_bieu = "phieu_thu";
                    // This single ReportDocument is passed by ref to every BC_KT_PDF call in the
                    // loop.
                    ReportDocument cr = new ReportDocument();

                    // If the lookup fails or returns no row, the empty catch leaves a_bieu as
                    // "phieu_thu".
                    try  {
                        DataTable dt_bc = dbsql.Fdt_LKE( "PHIEU_THU_2", "PBP_KIEU_BC" );
                        a_bieu = dt_bc.Rows[0]["ten_bc"].ToString(); 
                    }  catch { }
                    // A non-zero template index is appended; "phieu_thu" with index 2 becomes
                    // "phieu_thu_2".
                    if (mau_in.Visible == true) {
                        string a_mau = mau_in.SelectedIndex.ToString();
                        if (a_mau != "0") { 
                            a_bieu = a_bieu + "_" + a_mau;
                        }
                    }
                
                    // Each pass uses two selection rows: i is moved on inside the body as well as
                    // by the loop.
                    for (int i = 0; i < dt_gd.Rows.Count; i++)
                        {
                            progressBar1.Visible = true;
                            // The progress bar's maximum is the row count of dt_so, while its
                            // value follows i from dt_gd.
                            progressBar1.Maximum = dt_so.Rows.Count;
                            progressBar1.Step = 1;
                            progressBar1.Value = i;

                            // Any error in a pair is swallowed by the empty catch below, and the
                            // loop continues with the next pair.
                            try
                            {
                                string sid = dt_gd.Rows[i]["so_id"].ToString();
                                Object[] p1 = new Object[] { sid };
                                dt_ch = dbsql.Fdt_LKE(p1, "CPN_PHIEU_THU");
                                String stt = dt_so.Rows[i]["so_hieu"].ToString().ToUpper();
                                // The path is added before the report is built, so it stays in bc
                                // even if building the PDF throws.
                                if (fse.ma_dvi == "200" || fse.ma_dvi == "330" || fse.ma_dvi == "743" || fse.ma_dvi == "740" || fse.ma_dvi == "930" || fse.ma_dvi == "550" || fse.ma_dvi == "920") bc.Add("C:\\PDF\\" + t_gio + "\\" + a_bieu + "_ghep_"+stt+".pdf");


                                //in sau 1 bill trang
                                if (i + 1 < dt_gd.Rows.Count)
                                {
                                    // The next selected bill fills the right half of the same
                                    // page.
                                    string sid1 = dt_gd.Rows[i + 1]["so_id"].ToString();
                                    Object[] p2 = new Object[] { sid1 };
                                    dt_ch1 = dbsql.Fdt_LKE(p2, "CPN_PHIEU_THU");
                                    
                                    //doi ten cot cho bill sau
                                    for (int j = 0; j < dt_ch.Columns.Count; j++)
                                    {
                                        // The loop bound is dt_ch's column count, so both queries
                                        // are expected to return the same columns. After renaming,
                                        // so_hieu of the second bill reads as so_hieu_1.
                                        bang.P_DOI_TENCOL(ref dt_ch1, dt_ch1.Columns[j].ColumnName.ToString(), dt_ch1.Columns[j].ColumnName.ToString() + "_1");
                                    }                       
                                    
                                    // This skips the partner row so it is not printed again as the
                                    // first half of the next page.
                                    i = i + 1;
                                    // dt_ch1's suffixed columns are joined onto dt_ch, giving one
                                    // row that holds both bills.
                                    bang.P_THEM_COL(ref dt_ch, dt_ch1, 0);

                                }
                                else //in lap lai bill truoc
                                {
                                    // With an odd count, the last bill is fetched again and fills
                                    // both halves. For three rows, pass one prints bills 0 and 1,
                                    // and pass two prints bill 2 twice.
                                    string sid1 = dt_gd.Rows[i]["so_id"].ToString();
                                    Object[] p2 = new Object[] { sid1 };
                                    dt_ch1 = dbsql.Fdt_LKE(p2, "CPN_PHIEU_THU");
                                    
                                    //doi ten cot cho bill sau
                                    for (int j = 0; j < dt_ch.Columns.Count; j++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt_ch1, dt_ch1.Columns[j].ColumnName.ToString(), dt_ch1.Columns[j].ColumnName.ToString() + "_1");
                                    }                           
                                    
                                    // With i now past the last row, the loop ends after this page.
                                    i = i + 1;

                                    bang.P_THEM_COL(ref dt_ch, dt_ch1, 0);                                    

                                }


                                String b_code = ""; String b_sohieu = "";

                                // Barcodes are built for both halves through GetCode128B. This
                                // needs so_hieu_1 and barcode_1, which exist only after the join
                                // above.
                                for (int k = 0; k < dt_ch.Rows.Count; k++)
                                {

                                    b_sohieu = dt_ch.Rows[k]["so_hieu"].ToString().ToUpper();
                                    b_code = GetCode128B(b_sohieu);                                           
                                    dt_ch.Rows[k]["barcode"] = b_code;
                                    b_sohieu = dt_ch.Rows[k]["so_hieu_1"].ToString().ToUpper();
                                    b_code = GetCode128B(b_sohieu);
                                    dt_ch.Rows[k]["barcode_1"] = b_code;
                                }

                                // The reports read their data from a table named "TSO".
                                dt_ch.TableName = "TSO";
                                DataSet dsc = new DataSet(); dsc.Tables.Add(dt_ch.Copy());
                                if (b_kieu == "xem")
                                {
                                    BC_KT f = new BC_KT(dsc, a_bieu + ".rpt", ""); f.Show();
                                }
                                else {
                                    // Uses the "_ghep" template together with stt and t_gio, the
                                    // same values used to build the path added to bc.
                                    BC_KT_PDF f = new BC_KT_PDF(dsc, a_bieu + "_ghep.rpt", "1000", a_print,stt,ref cr,t_gio);
                                }
                            }
                                catch (Exception exx) { }                                     
                        }

                // Hides and resets the progress bar once every pair has been handled.
                progressBar1.Visible=false; progressBar1.Value = 0;

                }
                else //in từng bill trang                 
                for (int i = 0; i < dt_gd.Rows.Count; i++)
                {
                    // One bill per page: each selected row is fetched and printed on its own, and
                    // errors skip only that row.
                    try {
                    // tp, the row's so_hieu, names the PDF file in the merge path.
                    string tp=dt_gd.Rows[i]["so_hieu"].ToString(); 
                    string sid = dt_gd.Rows[i]["so_id"].ToString();
                    Object[] p1 = new Object[] { sid };
                    string a_ma = "CPN_PHIEU_THU";
                    dt_ch = dbsql.Fdt_LKE(p1, a_ma); dt_ch.TableName = "TSO";
                    // For "682", tien_chu is rewritten through chuyen.Fs_SO_CHU with "VND" and
                    // "đồng" before printing.
                    if (fse.ma_dvi == "682") { dt_ch.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt_ch.Rows[0]["tien_chu"].ToString(), "đồng"); }
                    // Extra tables are added to rp before the bill table. The "210" branch reads
                    // rp.Tables[0], which is the bill table only because that value adds no extra
                    // table.
                    DataSet rp = new DataSet(); 
                    if (fse.ma_dvi == "540" && mau_in.SelectedIndex==1)
                    {                        
                        try {
                            // This uses the grid's active row, not row i, so every bill in the
                            // loop gets the invoice of the same active row.
                            string sidt = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                            Object[] pt = new Object[] { sidt }; DataTable dtv = dbsql.Fdt_LKE(pt, "CPN_INVOICE");
                            if (dtv.Rows.Count>0) rp.Tables.Add(dtv.Copy()); 
                        } catch { }
                    }     
                    // There is no local try here; if CPN_SK_XEM fails, the outer catch skips the
                    // whole bill.
                    if (fse.ma_dvi == "450") //them so kien                  
                    {                                                
                            Object[] pt = new Object[] { sid }; DataTable dtv = dbsql.Fdt_LKE(pt, "CPN_SK_XEM");
                             rp.Tables.Add(dtv.Copy()); 
                    }
                    if (fse.ma_dvi == "631") //them so cong van
                    {
                        // This change happens before dt_ch is copied into rp, so the printed bill
                        // shows phong, wrapped in asterisks, as its so_hieu and barcode.
                        string sk1 = mau_in.SelectedIndex.ToString();
                        if (sk1 == "2") //0: cong van, 1: thuong, 2:phong khac
                        {
                            dt_ch.Rows[0]["so_hieu"] = dt_ch.Rows[0]["phong"].ToString();
                            dt_ch.Rows[0]["barcode"] = "*" + dt_ch.Rows[0]["phong"].ToString()+"*";
                        }
                    }
                    
                    rp.Tables.Add(dt_ch.Copy());
                    String b_bieu = "phieu_thu";
                        
                    // If the template lookup fails, b_bieu stays "phieu_thu".
                    try {
                        DataTable dt_bc = dbsql.Fdt_LKE( "PHIEU_THU", "PBP_KIEU_BC" );                        
                        b_bieu = dt_bc.Rows[0]["ten_bc"].ToString();
                    }  catch { }
                    object[] p4 = new Object[] { "phieu_thu" };
                    DataTable dt_tieude = new DataTable();
                    // The mau_in index becomes a template suffix only when CPN_LOAI_TIEU_DE
                    // returns more than one row.
                    dt_tieude = dbsql.Fdt_LKE( p4, "CPN_LOAI_TIEU_DE" );
                    if (dt_tieude.Rows.Count>1) {
                        string a_mau = mau_in.SelectedIndex.ToString();
                        if (a_mau != "0") { 
                            b_bieu = b_bieu + "_" + a_mau;
                        }
                    }

                    if (fse.ma_dvi=="631") {
                        string a_mau = mau_in.SelectedIndex.ToString();
                        if (a_mau == "2") //0: cong van, 1: thuong, 2:phong khac
                        {
                            dt_ch.Rows[0]["so_hieu"] = dt_ch.Rows[0]["phong"].ToString();
                            dt_ch.Rows[0]["barcode"] = "*" + dt_ch.Rows[0]["phong"].ToString() + "*";
                        }
                        // For "631", any non-zero index replaces whatever template was chosen
                        // above with phieu_thu_631_1.
                        if (a_mau != "0") b_bieu = "phieu_thu_631_1"; 
                       
                    }

                    // These values always use one fixed template, whatever was looked up or chosen
                    // before.
                    if (fse.ma_dvi == "250" || fse.ma_dvi == "251" || fse.ma_dvi == "252" || fse.ma_dvi == "253" || fse.ma_dvi == "254" || fse.ma_dvi == "255" ) {
                       
                        b_bieu = "phieu_thu_250_1"; //4x6 //5.8x4
                    }

                     // For "802", the so_in value "2" picks a separate template.
                     if (fse.ma_dvi == "802" && a_so == "2") b_bieu = "phieu_thu_802_1"; 

                    // "xem" opens a viewer per bill; every other value prints or writes a PDF.
                    if (b_kieu == "xem")
                    {
                        BC_KT f = new BC_KT(rp, b_bieu + ".rpt", ""); f.Show(); 
                    }
                    else
                    {
                        //ket noi label printer
                        if (fse.ma_dvi == "210") {
                            // For "210", a so_kien column is added to the bill table. It holds the
                            // CPN_SK_XEM row count for the active grid row, or is left blank only
                            // when the template is exactly "PHIEU_THU_210_1" (a case-sensitive
                            // match).
                            try {
                            string sidt = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                            Object[] pt = new Object[] { sidt }; DataTable dtv = dbsql.Fdt_LKE(pt, "CPN_SK_XEM");
                            if (dtv.Rows.Count > 0) { //1 so kien
                                rp.Tables[0].Columns.Add("so_kien");
                                rp.Tables[0].Rows[0]["so_kien"] = dtv.Rows.Count;
                                BC_KT_printname f = new BC_KT_printname(rp, b_bieu + ".rpt", a_so, a_print);
                            }
                            else { //1/NN
                                if (b_bieu == "PHIEU_THU_210_1") { rp.Tables[0].Columns.Add("so_kien"); rp.Tables[0].Rows[0]["so_kien"] = ""; }
                                BC_KT_printname f = new BC_KT_printname(rp, b_bieu + ".rpt", a_so, a_print);
                            }
                            } catch { }

                        }
                        
                        else {
                            // When previewing with merging on, each bill becomes a PDF whose path
                            // goes into bc. These paths have no t_gio subfolder, unlike the
                            // two-in-one block.
                            if (a_ghep == "C" && b_kieu == "X")
                            {
                            if (fse.ma_dvi == "200" || fse.ma_dvi == "330" || fse.ma_dvi == "743" || fse.ma_dvi == "330") bc.Add("C:\\PDF\\" + b_bieu + "_ghep_" + tp + ".pdf"); else bc.Add("C:\\PDF\\" + b_bieu + "_" + tp + ".pdf");
                                // Only these values use the "_ghep" template and the "_ghep_" file
                                // name; the others use the plain template and name.
                                if (fse.ma_dvi == "330" || fse.ma_dvi == "200" || fse.ma_dvi == "743") { BC_KT_PDF f = new BC_KT_PDF(rp, b_bieu + "_ghep.rpt", "1000", a_print, tp); } //A5 500x700, A4 600*1000
                                else { BC_KT_PDF f = new BC_KT_PDF(rp, b_bieu + ".rpt", "1000", a_print, tp); }
                            }
                            else
                            {
                                // This prints directly to the chosen printer, passing a_so along.
                                BC_KT_printname f = new BC_KT_printname(rp, b_bieu + ".rpt", a_so, a_print);
                            }
                        }
                    }



                    }
                    catch (Exception exx) { }
                }
            }
            else
            if (fse.ma_dvi == "300") //in 4 bill/trang
            {

                // Pads the selection to a multiple of four. With 6 rows, so_du is 2, so the last
                // row is added twice, giving 8 rows and two sheets.
                int so_du = dt_gd.Rows.Count % 4;
                if (so_du == 3) { DataRow dr = dt_gd.Rows[dt_gd.Rows.Count - 1]; dt_gd.Rows.Add(dr.ItemArray); }
                if (so_du == 2) { DataRow dr = dt_gd.Rows[dt_gd.Rows.Count - 1]; dt_gd.Rows.Add(dr.ItemArray); dt_gd.Rows.Add(dr.ItemArray); }
                // With one row left over, the real last row is blanked in dt_gd itself and then
                // added three times. Its so_id is kept, so the queries below still fetch real
                // data, and the blanking that shows on the sheet is done on those results.
                if (so_du == 1) { DataRow dr = dt_gd.Rows[dt_gd.Rows.Count - 1]; dr["so_hieu"] = " "; dr["dchi"] = " "; dr["ma_kh"] = " ";dr["loai_bp"] = " "; dr["tinh"] = " "; dr["kluong"] = " "; dr["cod"] = " "; dt_gd.Rows.Add(dr.ItemArray); dt_gd.Rows.Add(dr.ItemArray); dt_gd.Rows.Add(dr.ItemArray); }

                // Each pass uses four rows: i is moved on by 3 inside the body plus the loop
                // increment.
                for (int i = 0; i < dt_gd.Rows.Count; i++)
                {                   
                    try {                    
                    string sid = dt_gd.Rows[i]["so_id"].ToString();
                    Object[] p1 = new Object[] { sid };
                    string a_ma = "CPN_PHIEU_THU_300";
                    dt_ch = dbsql.Fdt_LKE(p1, a_ma); 

                        // Slot 2 of the sheet, with columns suffixed "_1".
                        if (i + 1 < dt_gd.Rows.Count) {

                            string sid1 = dt_gd.Rows[i + 1]["so_id"].ToString();
                            Object[] p2 = new Object[] { sid1 };
                            dt_ch1 = dbsql.Fdt_LKE(p2, "CPN_PHIEU_THU_300");

                            // Rows.Count == i + 4 holds only on the last sheet. With so_du 1,
                            // slots 2 to 4 are blanked; with 2, slots 3 and 4; with 3, only slot
                            // 4. For 5 rows padded to 8, the last sheet shows bill 4 and three
                            // empty slots.
                            if (dt_gd.Rows.Count == i + 4 && so_du == 1) {
                                dt_ch1.Rows[0]["so_hieu"]=" "; dt_ch1.Rows[0]["dchi"]=" "; dt_ch1.Rows[0]["ma_kh"]=" "; 
                                dt_ch1.Rows[0]["tinh_nhan"]=" "; dt_ch1.Rows[0]["kluong"]="0"; dt_ch1.Rows[0]["dchi_gui"]=" "; 
                                dt_ch1.Rows[0]["barcode"]="";
                                dt_ch1.Rows[0]["ghi_chu"]="";
                                dt_ch1.Rows[0]["ngay_ht"]="";
                                dt_ch1.Rows[0]["cod"]="0";
                                dt_ch1.Rows[0]["gio_gui"] = "";
                                dt_ch1.Rows[0]["ten_nhan"] = "";
                                dt_ch1.Rows[0]["dthoai_nhan"] = "";
                            }
                             
                            //doi ten cot cho bill sau
                            for (int j = 0; j < dt_ch1.Columns.Count; j++)
                            {
                                // The suffix tells the four-slot template which slot each column
                                // belongs to.
                                bang.P_DOI_TENCOL(ref dt_ch1, dt_ch1.Columns[j].ColumnName.ToString(), dt_ch1.Columns[j].ColumnName.ToString() + "_1");
                            }
                        
                            bang.P_THEM_COL(ref dt_ch, dt_ch1, 0);

                        }

                    if (i+2 < dt_gd.Rows.Count)
                    {
                        // Slot 3, with columns suffixed "_2".
                        string sid2 = dt_gd.Rows[i + 2]["so_id"].ToString();
                        Object[] p3 = new Object[] { sid2 };
                        dt_ch2 = dbsql.Fdt_LKE(p3, "CPN_PHIEU_THU_300");

                        // This slot is blanked on the last sheet when so_du was 1 or 2.
                        if (dt_gd.Rows.Count == i + 4 && (so_du == 1 || so_du==2))
                        {
                            dt_ch2.Rows[0]["so_hieu"] = " "; dt_ch2.Rows[0]["dchi"] = " "; dt_ch2.Rows[0]["ma_kh"] = " ";
                            dt_ch2.Rows[0]["tinh_nhan"] = " "; dt_ch2.Rows[0]["kluong"] = "0"; dt_ch2.Rows[0]["dchi_gui"] = " ";
                            dt_ch2.Rows[0]["barcode"] = "";
                            dt_ch2.Rows[0]["ghi_chu"] = "";
                            dt_ch2.Rows[0]["ngay_ht"] = "";
                            dt_ch2.Rows[0]["cod"] = "0";
                            dt_ch2.Rows[0]["gio_gui"] = "";
                            dt_ch2.Rows[0]["ten_nhan"] = "";
                            dt_ch2.Rows[0]["dthoai_nhan"] = "";
                        }

                        //doi ten cot cho bill sau
                        for (int j = 0; j < dt_ch2.Columns.Count; j++)
                        {
                            // After renaming, slot 3's columns can be joined without clashing with
                            // the first two slots.
                            bang.P_DOI_TENCOL(ref dt_ch2, dt_ch2.Columns[j].ColumnName.ToString(), dt_ch2.Columns[j].ColumnName.ToString() + "_2");
                        }

                        bang.P_THEM_COL(ref dt_ch, dt_ch2, 0);
                    }

                    if (i + 3 < dt_gd.Rows.Count)
                    {
                        // Slot 4, with columns suffixed "_3".
                        string sid3 = dt_gd.Rows[i + 3]["so_id"].ToString();
                        Object[] p3 = new Object[] { sid3 };
                        dt_ch3 = dbsql.Fdt_LKE(p3, "CPN_PHIEU_THU_300");

                        // This slot is blanked on the last sheet when any row was left over before
                        // padding.
                        if ((dt_gd.Rows.Count == i + 4 && (so_du == 1 || so_du == 2 || so_du==3)))
                        {
                            dt_ch3.Rows[0]["so_hieu"] = " "; dt_ch3.Rows[0]["dchi"] = " "; dt_ch3.Rows[0]["ma_kh"] = " ";
                            dt_ch3.Rows[0]["tinh_nhan"] = " "; dt_ch3.Rows[0]["kluong"] = "0"; dt_ch3.Rows[0]["dchi_gui"] = " ";
                            dt_ch3.Rows[0]["barcode"] = "";
                            dt_ch3.Rows[0]["ghi_chu"]="";
                            dt_ch3.Rows[0]["ngay_ht"]="";
                            dt_ch3.Rows[0]["cod"]="0";
                            dt_ch3.Rows[0]["gio_gui"] = "";
                            dt_ch3.Rows[0]["ten_nhan"] = "";
                            dt_ch3.Rows[0]["dthoai_nhan"] = "";
                        }

                        //doi ten cot cho bill sau
                        for (int j = 0; j < dt_ch3.Columns.Count; j++)
                        {
                            // The last suffix used by the four-slot layout.
                            bang.P_DOI_TENCOL(ref dt_ch3, dt_ch3.Columns[j].ColumnName.ToString(), dt_ch3.Columns[j].ColumnName.ToString() + "_3");
                        }

                        bang.P_THEM_COL(ref dt_ch, dt_ch3, 0);
                    }
                    
                    // Together with the loop's i++, this moves to the first row of the next sheet.
                    i = i + 3;

                    // The reports read their data from a table named "TSO".
                    dt_ch.TableName = "TSO";
                    
                    DataSet rp = new DataSet(); rp.Tables.Add(dt_ch.Copy());
                    
                    // A template is picked from ma_dvi, with "300" ending on phieu_thu_300_2. A
                    // successful PHIEU_THU_2 lookup just below replaces it.
                    String a_bieu = "phieu_thu_490"; //500x200
                    if (fse.ma_dvi == "490" || fse.ma_dvi == "491") a_bieu = "phieu_thu_490"; 
                    else
                        if (fse.ma_dvi == "740") a_bieu = "phieu_thu_740"; 
                    else
                        if (fse.ma_dvi == "741") a_bieu = "phieu_thu_741";
                    else
                        if (fse.ma_dvi == "743") a_bieu = "phieu_thu_743";
                    else
                        if (fse.ma_dvi == "300") a_bieu = "phieu_thu_300_2";
                        
                        try { DataTable dt_bc = dbsql.Fdt_LKE( "PHIEU_THU_2", "PBP_KIEU_BC" );
                        a_bieu = dt_bc.Rows[0]["ten_bc"].ToString(); } catch { }

                        // "xem" opens a viewer; anything else goes to BC_KT with "1".
                        if (b_kieu == "xem") { BC_KT f = new BC_KT(rp, a_bieu + ".rpt", ""); f.Show(); }
                        else { BC_KT f = new BC_KT(rp, a_bieu + ".rpt", "1"); }


                    }
                    catch (Exception exx) { }
                    
                }
            }
            else
            if (fse.ma_dvi == "930" && mau_in.SelectedIndex.ToString() == "1") //in 6 bill/trang
            {

                // These hold slots 5 and 6; slots 2 to 4 reuse dt_ch1 to dt_ch3.
                DataTable dt_ch4 = new DataTable();
                DataTable dt_ch5 = new DataTable();
                    
                // There is no padding here. When fewer than six rows remain, the missing slots are
                // simply not joined.
                int so_du = dt_gd.Rows.Count % 6;               
                for (int i = 0; i < dt_gd.Rows.Count; i++)
                {
                    try
                    {
                        string sid = dt_gd.Rows[i]["so_id"].ToString();
                        Object[] p1 = new Object[] { sid };
                        dt_ch = dbsql.Fdt_LKE(p1, "CPN_PHIEU_THU_930");

                        if (i + 1 < dt_gd.Rows.Count)
                        {
                            string sid1 = dt_gd.Rows[i + 1]["so_id"].ToString();
                            Object[] p2 = new Object[] { sid1 };
                            dt_ch1 = dbsql.Fdt_LKE(p2, "CPN_PHIEU_THU_930");

                            // Blanking applies only where count == i + 5, which is a sheet with
                            // exactly five rows left, and only to slots whose so_du test passes.
                            if (dt_gd.Rows.Count == i + 5 && so_du == 1)
                            {
                                dt_ch1.Rows[0]["so_hieu"] = " "; dt_ch1.Rows[0]["ten_kh"] = " "; dt_ch1.Rows[0]["dchi"] = " "; dt_ch1.Rows[0]["barcode"] = ""; 
                            }

                            //doi ten cot cho bill sau
                            for (int j = 0; j < dt_ch1.Columns.Count; j++)
                            {
                                // The suffixes "_1" to "_5" keep the six slots' columns apart in
                                // the joined row.
                                bang.P_DOI_TENCOL(ref dt_ch1, dt_ch1.Columns[j].ColumnName.ToString(), dt_ch1.Columns[j].ColumnName.ToString() + "_1");
                            }

                            // Joins slot 2 onto the first bill's row.
                            bang.P_THEM_COL(ref dt_ch, dt_ch1, 0);

                        }

                        if (i + 2 < dt_gd.Rows.Count)
                        {
                            string sid2 = dt_gd.Rows[i + 2]["so_id"].ToString();
                            Object[] p3 = new Object[] { sid2 };
                            dt_ch2 = dbsql.Fdt_LKE(p3, "CPN_PHIEU_THU_930");

                            if (dt_gd.Rows.Count == i + 5 && (so_du == 1 || so_du == 2))
                            {
                                dt_ch2.Rows[0]["so_hieu"] = " "; dt_ch2.Rows[0]["ten_kh"] = " "; dt_ch2.Rows[0]["dchi"] = " ";  dt_ch2.Rows[0]["barcode"] = "";

                            }

                            //doi ten cot cho bill sau
                            for (int j = 0; j < dt_ch2.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt_ch2, dt_ch2.Columns[j].ColumnName.ToString(), dt_ch2.Columns[j].ColumnName.ToString() + "_2");
                            }

                            // Joins slot 3.
                            bang.P_THEM_COL(ref dt_ch, dt_ch2, 0);
                        }

                        if (i + 3 < dt_gd.Rows.Count)
                        {
                            string sid3 = dt_gd.Rows[i + 3]["so_id"].ToString();
                            Object[] p3 = new Object[] { sid3 };
                            dt_ch3 = dbsql.Fdt_LKE(p3, "CPN_PHIEU_THU_930");

                            if ((dt_gd.Rows.Count == i + 5 && (so_du == 1 || so_du == 2 || so_du == 3)))
                            {
                                dt_ch3.Rows[0]["so_hieu"] = " "; dt_ch3.Rows[0]["ten_kh"] = " "; dt_ch3.Rows[0]["dchi"] = " "; dt_ch3.Rows[0]["barcode"] = "";                                
                            }

                            //doi ten cot cho bill sau
                            for (int j = 0; j < dt_ch3.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt_ch3, dt_ch3.Columns[j].ColumnName.ToString(), dt_ch3.Columns[j].ColumnName.ToString() + "_3");
                            }

                            // Joins slot 4.
                            bang.P_THEM_COL(ref dt_ch, dt_ch3, 0);
                        }
                        if (i + 4 < dt_gd.Rows.Count)
                        {
                            string sid4 = dt_gd.Rows[i + 4]["so_id"].ToString();
                            Object[] p4 = new Object[] { sid4 };
                            dt_ch4 = dbsql.Fdt_LKE(p4, "CPN_PHIEU_THU_930");

                            if ((dt_gd.Rows.Count == i + 5 && (so_du == 1 || so_du == 2 || so_du == 3 || so_du == 4)))
                            {
                                dt_ch4.Rows[0]["so_hieu"] = " "; dt_ch4.Rows[0]["ten_kh"] = " "; dt_ch4.Rows[0]["dchi"] = " "; dt_ch4.Rows[0]["barcode"] = "";
                            }

                            //doi ten cot cho bill sau
                            for (int j = 0; j < dt_ch4.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt_ch4, dt_ch4.Columns[j].ColumnName.ToString(), dt_ch4.Columns[j].ColumnName.ToString() + "_4");
                            }

                            // Joins slot 5.
                            bang.P_THEM_COL(ref dt_ch, dt_ch4, 0);
                        }
                        if (i + 5 < dt_gd.Rows.Count)
                        {
                            string sid5 = dt_gd.Rows[i + 5]["so_id"].ToString();
                            Object[] p5 = new Object[] { sid5 };
                            dt_ch5 = dbsql.Fdt_LKE(p5, "CPN_PHIEU_THU_930");

                            if ((dt_gd.Rows.Count == i + 5 && (so_du == 1 || so_du == 2 || so_du == 3 || so_du == 4 || so_du==5)))
                            {
                                dt_ch5.Rows[0]["so_hieu"] = " "; dt_ch5.Rows[0]["ten_kh"] = " "; dt_ch5.Rows[0]["dchi"] = " "; dt_ch5.Rows[0]["barcode"] = "";
                            }

                            //doi ten cot cho bill sau
                            for (int j = 0; j < dt_ch5.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt_ch5, dt_ch5.Columns[j].ColumnName.ToString(), dt_ch5.Columns[j].ColumnName.ToString() + "_5");
                            }

                            // Joins slot 6, giving one row with all six bills.
                            bang.P_THEM_COL(ref dt_ch, dt_ch5, 0);
                        }

                        // Together with i++, this moves six rows per sheet.
                        i = i + 5;
                     
                        dt_ch.TableName = "TSO";
                    
                        DataSet rp = new DataSet(); rp.Tables.Add(dt_ch.Copy());
                    
                        // This template is fixed; no PBP_KIEU_BC lookup is made in this branch.
                        String a_bieu = "phieu_thu_930_1"; 

                        // "xem" opens a viewer; anything else goes to BC_KT with "1".
                        if (b_kieu == "xem") { BC_KT f = new BC_KT(rp, a_bieu + ".rpt", ""); f.Show(); }
                            else { BC_KT f = new BC_KT(rp, a_bieu + ".rpt", "1"); }


                    }
                    catch (Exception exx) { }
                    
                }
            }
            else //in 2 Bill 
            {
                
                // Two bills per page, paired the same way as the two-in-one PDF block but printed
                // through BC_KT, with no barcode step and no PDF path.
                for (int i = 0; i < dt_gd.Rows.Count; i++)
                {
                    try {
                    string sid = dt_gd.Rows[i]["so_id"].ToString();
                    Object[] p1 = new Object[] { sid };
                    string a_ma = "CPN_PHIEU_THU";
                    // Fetches the left-hand bill of the page.
                    dt_ch = dbsql.Fdt_LKE(p1, a_ma);

                    if (i + 1 < dt_gd.Rows.Count)
                    {
                        string sid1 = dt_gd.Rows[i + 1]["so_id"].ToString();
                        Object[] p2 = new Object[] { sid1 };
                        dt_ch1 = dbsql.Fdt_LKE(p2, "CPN_PHIEU_THU");
                                                                     
                            //doi ten cot cho bill sau
                            for (int j = 0; j < dt_ch.Columns.Count; j++)
                        {
                            // As above, the rename loop is bounded by dt_ch's column count.
                            bang.P_DOI_TENCOL(ref dt_ch1, dt_ch1.Columns[j].ColumnName.ToString(), dt_ch1.Columns[j].ColumnName.ToString() + "_1");
                        }

                        // Skips the partner row so it is not printed again.
                        i = i + 1;
                        bang.P_THEM_COL(ref dt_ch, dt_ch1, 0);

                    }
                    else //in lap lai bill truoc
                    {
                        // The last bill of an odd selection fills both halves of its page.
                        string sid1 = dt_gd.Rows[i]["so_id"].ToString();
                        Object[] p2 = new Object[] { sid1 };
                        dt_ch1 = dbsql.Fdt_LKE(p2, "CPN_PHIEU_THU");
                                                                     
                            //doi ten cot cho bill sau
                            for (int j = 0; j < dt_ch.Columns.Count; j++)
                        {
                            bang.P_DOI_TENCOL(ref dt_ch1, dt_ch1.Columns[j].ColumnName.ToString(), dt_ch1.Columns[j].ColumnName.ToString() + "_1");
                        }

                        // With i now past the last row, the loop ends after this page.
                        i = i + 1;

                        bang.P_THEM_COL(ref dt_ch, dt_ch1, 0);

                    }

                    // The reports read their data from a table named "TSO".
                    dt_ch.TableName = "TSO";
                    DataSet rp = new DataSet(); rp.Tables.Add(dt_ch.Copy());
                    
                    // Default templates by ma_dvi. A successful PHIEU_THU_2 lookup below replaces
                    // any of them.
                    String a_bieu = "phieu_thu_490";
                    if (fse.ma_dvi == "490" || fse.ma_dvi == "491") a_bieu = "phieu_thu_490";
                    else
                        if (fse.ma_dvi == "740") a_bieu = "phieu_thu_740_1"; //in chu to + o dia chi
                        else
                            if (fse.ma_dvi == "741") a_bieu = "phieu_thu_741";
                        else
                            if (fse.ma_dvi == "743") a_bieu = "phieu_thu_743";
                        else
                            if (fse.ma_dvi == "520") a_bieu = "phieu_thu_520";
                        else
                            if (fse.ma_dvi == "650") a_bieu = "phieu_thu_650_1";
                        else
                            if (fse.ma_dvi == "105") a_bieu = "phieu_thu_105";

                        try {
                            DataTable dt_bc = dbsql.Fdt_LKE( "PHIEU_THU_2", "PBP_KIEU_BC" ); 
                            a_bieu = dt_bc.Rows[0]["ten_bc"].ToString(); 
                        } catch { }
                        // For "930", a non-zero mau_in index is appended to the looked-up template
                        // name.
                        if (fse.ma_dvi == "930") {
                            string a_mau = mau_in.SelectedIndex.ToString();
                            if (a_mau != "0") 
                            { 
                                a_bieu = a_bieu + "_" + a_mau;  
                            }                        
                        }

                    // For "430" and "431", this shows mau_in, resets it to index 0 and relabels
                    // its items on every pass. The CPN_LOAI_TIEU_DE suffix step that follows
                    // therefore reads index 0 and adds no suffix.
                    if (fse.ma_dvi == "430" || fse.ma_dvi == "431") //in cuoc va bill chung
                    {
                        mau_in.Visible = true; mau_in.SelectedIndex = 0;
                        mau_in.Items[0].DisplayText = "Bill thường"; mau_in.Items[1].DisplayText = "In cước";
                    }


                    object[] p4 = new Object[] { "phieu_thu" };
                    DataTable dt_tieude = new DataTable();
                    dt_tieude = dbsql.Fdt_LKE( p4, "CPN_LOAI_TIEU_DE" );
                    // As in the single-bill path, a suffix is added only when more than one title
                    // row exists and the index is not 0.
                    if (dt_tieude.Rows.Count > 1) { 
                        string a_mau = mau_in.SelectedIndex.ToString();
                        if (a_mau != "0") { 
                            a_bieu = a_bieu + "_" + a_mau;
                        }
                    }                    
                    // "xem" opens a viewer; anything else goes to BC_KT with "1".
                    if (b_kieu == "xem")
                    {
                        BC_KT f = new BC_KT(rp, a_bieu + ".rpt", ""); f.Show();
                    }
                    else
                    {
                        BC_KT f = new BC_KT(rp, a_bieu + ".rpt", "1");
                    }


                }
                    catch (Exception exx) { }                
                }

            }

            //in PDF ghep file
            if (a_ghep == "C" && b_kieu == "X") {
                if (b_print == "C") {
                    // "330" merges pages with "giong"; the other b_print values merge with "khac".
                    // Both write A4 into C:\PDF\bill_ghep plus t_gio.
                    if (fse.ma_dvi == "330") Cthuvien.lenh.ghep_PDF(bc, "C:\\PDF\\bill_ghep" + t_gio + ".pdf", "A4", "giong"); //bill ghep A4
                    else //chi in khac size A5        
                    Cthuvien.lenh.ghep_PDF(bc, "C:\\PDF\\bill_ghep" + t_gio + ".pdf", "A4", "khac"); 
                }
                // The A5 merge writes to the same output path as the A4 merge.
                if (a_print5 == "C")
                Cthuvien.lenh.ghep_PDF(bc, "C:\\PDF\\bill_ghep" + t_gio + ".pdf", "A5", "khac"); //chi in khac size A5    

                // Opens the merged file with the system's default handler, so the user can print
                // it by hand.
                if (b_kieu == "X")
                    System.Diagnostics.Process.Start("C:\\PDF\\bill_ghep" + t_gio + ".pdf"); //mo file de in bang tay
                else
                    Cthuvien.lenh.PrintPDF("C:\\PDF\\bill_ghep" + t_gio + ".pdf", a_print);

            }
        }

    }
}
