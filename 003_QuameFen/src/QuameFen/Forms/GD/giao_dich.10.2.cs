/*
 * Imports a bill list from an Excel sheet into the form's grid. The user picks a file, and an OLE
 * DB adapter reads Sheet1 with a column list chosen by company type (b_kieu_cty) and by the unit
 * code in row.ma_dvi; every cell is then copied into a string-typed table. The bang helpers
 * reshape that table, and the BSTT variant sends it through the CPN_BSTT_EXCEL_NH procedure. When
 * trang_thai reads "Hoàn thành", each row is validated and priced through P_CUOC_CHINH, P_CUOC_DV
 * and the COD procedures, and surcharge, VAT and revenue are computed. Only a pass with no stop
 * reaches the binding of the finished table to gr_lke.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Documents.Excel;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich : Cthuvien.fnhap
    {       
        /// <summary>
        /// An early return leaves gr_lke, ten_ctu and ngay_nh as they were. Fields such as
        /// b_so_id_ctu, b_so_id_sdbs, b_id_dong_moi, b_phu_phi, b_vat and b_vat_dv may already have
        /// been changed by then.
        /// </summary>
        private void nhap_file()
        {
            // Reset at the start of every import, before the file dialog opens, so a cancelled
            // dialog still leaves it at "0".
            b_so_id_ctu = "0";
            // These flags hold "C" or "K". kieu_x marks units whose sheet carries a doanh_thu
            // column. dong_dau "K" means the sheet's first row holds the column names and must be
            // promoted by hand. du_cot picks between the two adapter setups for company type 740.
            string kieu_x = "K";    
            string du_cot = "K";
            string du_dong = "K";
            string dong_dau = "K";
            // b_so_id_sdbs mirrors b_file_bstt. The same b_file_bstt test later selects the P_DON
            // call on so_bill and the CPN_BSTT_EXCEL_NH round trip.
            if (b_file_bstt == 1)
            {
                b_so_id_sdbs = "1";
            }
            else
                b_so_id_sdbs = "0";
            // The returned se_nsd record's ma_dvi selects the query, pricing and column branches
            // throughout the method.
            Cthuvien.se.se_nsd row = Cthuvien.se.Fse_KTRA();
            // Units 180 to 185 read an extra doanh_thu column in their query below. kieu_x lets
            // that value replace the computed revenue and drops the column before binding.
            if (row.ma_dvi == "180" | row.ma_dvi == "181" | row.ma_dvi == "182" | row.ma_dvi == "183" |
                row.ma_dvi == "184" | row.ma_dvi == "185")
            {
                kieu_x = "C";
            }
            string FileName = "";
            DataTable dt = new DataTable();
            OpenFileDialog fdlg = new OpenFileDialog();
            fdlg.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            fdlg.Title = "Select a Excel file";
            if (fdlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) FileName = fdlg.FileName;
            // A cancelled dialog leaves FileName empty, so nothing else happens.
            if (FileName == string.Empty) 
            {
            }
            else
            {
                // Any exception not handled closer in is shown by the catch at the end of the
                // method, and the import stops there. This covers a failed connection, a missing
                // Sheet1 or a missing column in a named-column query.
                try
                {
                    OleDbConnection excelConnection = new OleDbConnection();
                    // Any path containing "xlsx" uses the ACE provider. Unit 210 also passes
                    // HDR=NO, so the first sheet row arrives as data and must be promoted to
                    // column names (dong_dau "K").
                    if (FileName.Contains("xlsx") & row.ma_dvi == "210")
                    {
                        excelConnection.ConnectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + FileName + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;TypeGuessRows=100;ImportMixedTypes=Text\";";
                        du_cot = "C";
                        dong_dau = "K";
                    }
                    else if (FileName.Contains("xlsx"))
                    {
                        // Without HDR=NO the provider takes the first row as column names itself,
                        // so dong_dau is "C" and no manual promotion happens. IMEX=1 with
                        // ImportMixedTypes=Text makes a column that mixes numbers and text come
                        // back as text.
                        excelConnection.ConnectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + FileName + ";Extended Properties=\"Excel 12.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                        du_dong = "C";
                        du_cot = "C";
                        dong_dau = "C";
                    }
                    else
                    {
                        // Every other path, including .xls, goes through Jet with HDR=NO, so the
                        // headers again come from row 0.
                        excelConnection.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FileName + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO\";";
                        du_dong = "C";
                        du_cot = "K";
                        dong_dau = "K";                        
                    }
                    
                    // Each following if may replace dtAdapter, so the last matching branch wins.
                    // For example, a unit 150 user with b_kieu_cty "200" starts with select * and
                    // ends with the dien_thoai column list. If no branch matches, the adapter has
                    // no select command and Fill throws into the outer catch.
                    OleDbDataAdapter dtAdapter = new OleDbDataAdapter();
                    if (b_kieu_cty == "" | b_kieu_cty == "200")
                    {
                        dtAdapter = new OleDbDataAdapter
                        ("select * from  [Sheet1$]", excelConnection);
                    }
                    // For company type 740 a fixed column list is forced only for unit 160, and
                    // every other unit reads all sheet columns. The unit 920 branch is reached
                    // only when b_kieu_cty is not 740.
                    if (b_kieu_cty == "740")
                    {
                        if (du_cot == "K")
                        {
                            dtAdapter = new OleDbDataAdapter("select * from  [Sheet1$]", excelConnection);
                            du_dong = "K";
                            dong_dau = "K";
                            if (row.ma_dvi == "160")
                            {
                                dtAdapter = new OleDbDataAdapter
                                ("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", excelConnection);
                                du_dong = "C";
                            }
                        }
                        else
                        {
                            dtAdapter = new OleDbDataAdapter("select * from  [Sheet1$]", excelConnection);
                            du_dong = "K";
                            if (row.ma_dvi == "160")
                            {
                                dtAdapter = new OleDbDataAdapter
                                ("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", excelConnection);
                                du_dong = "C";
                            }
                        }
                    }
                    else if (row.ma_dvi == "920")
                    {
                        // The alias ten_nn as ten_kh renames the column in the query itself. Unit
                        // 920 also reads cuoc_phat, which is why the later Add of a cuoc_phat
                        // column is wrapped in a try.
                        dtAdapter = new OleDbDataAdapter
                            ("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia,cuoc_phat from  [Sheet1$]", excelConnection);
                    }
                    // Units 180 to 185 read doanh_thu as an extra column and override any
                    // company-type choice made above.
                    if (row.ma_dvi == "180" | row.ma_dvi == "181" | row.ma_dvi == "182" | row.ma_dvi == "182" | row.ma_dvi == "183" |
                        row.ma_dvi == "184" | row.ma_dvi == "185")
                    {
                        dtAdapter = new OleDbDataAdapter
                            ("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia, doanh_thu from [Sheet1$] ", excelConnection);
                    }
                    // These units read dien_thoai as its own column so that it can be merged into
                    // dchi further down.
                    if (row.ma_dvi == "150" | row.ma_dvi == "360" | row.ma_dvi == "850")
                    {               
                        dtAdapter = new OleDbDataAdapter
                            ("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dien_thoai, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from [Sheet1$] ", excelConnection);                        
                    }
                    // Unit 310 reads dien_thoai in place of phong through an alias, so no merge is
                    // needed.
                    if(row.ma_dvi == "310")
                    {               
                        dtAdapter = new OleDbDataAdapter
                        ("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, dien_thoai as phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", excelConnection);
                    }
                    // Unit 631 reads every column, whatever b_kieu_cty is.
                    if (row.ma_dvi == "631")
                    {
                        dtAdapter = new OleDbDataAdapter("select * from  [Sheet1$]", excelConnection);                 
                    }


                    // Fill keeps whatever column types the provider guessed. The clone below has
                    // the same columns but no rows, so its column types can still be changed.
                    dtAdapter.Fill(dt);
                    DataTable dtA = dt.Clone();

                    // Every column is retyped to string before ImportRow, so each cell arrives as
                    // text. The string comparisons, Trim and Replace calls later in the method
                    // rely on this.
                    for (int i = 0; i < dtA.Columns.Count; i++)
                    {
                        dtA.Columns[i].DataType = System.Type.GetType("System.String");
                    }
                    foreach (DataRow dr in dt.Rows)
                    {
                        dtA.ImportRow(dr);
                    }
                    // Promotes row 0 to column names when the connection did not do it. A rename
                    // that throws, such as one with a duplicate header, is skipped, and that
                    // column keeps its provider name (F1, F2 and so on). The header row is then
                    // removed; on an empty sheet, RemoveAt throws into the outer catch.
                    if (dong_dau == "K")
                    {
                        for (int i = 0; i < dtA.Columns.Count; i++)
                        {
                            try
                            {
                                dtA.Columns[i].ColumnName = dtA.Rows[0][i].ToString();
                            }
                            catch
                            { }
                        }
                        dtA.Rows.RemoveAt(0);
                    }

                    // In the BSTT variant the rows go through P_DON keyed on so_bill. This runs
                    // before the rename that makes later code read that column as so_hieu.
                    if (b_file_bstt == 1)
                    {
                        bang.P_DON(ref dtA, "so_bill");
                    }
                    // Only for company type 740, ten_nn is renamed to ten_kh first, so the
                    // P_DOI_VTRI calls that follow can refer to ten_kh. The calls run in this
                    // fixed order on the same table.
                    if  (b_kieu_cty == "740")
                    {
                        bang.P_DOI_TENCOL(ref dtA, "ten_nn", "ten_kh");
                        bang.P_DOI_VTRI(ref dtA, "ng_nhan", "ma_kh");
                        bang.P_DOI_VTRI(ref dtA, "ten_kh", "ng_phat");
                        bang.P_DOI_VTRI(ref dtA, "phong", "khai_gia");
                        bang.P_DOI_VTRI(ref dtA, "tinh", "pt_tt");
                        bang.P_DOI_VTRI(ref dtA, "dchi", "ng_nhan");
                        bang.P_DOI_VTRI(ref dtA, "huyen", "khai_gia");
                        bang.P_DOI_VTRI(ref dtA, "kluong", "ng_phat");
                        bang.P_DOI_VTRI(ref dtA, "dv", "pt_tt");
                        bang.P_DOI_VTRI(ref dtA, "cod", "ng_nhan");
                        bang.P_DOI_VTRI(ref dtA, "ghi_chu", "khai_gia");
                        bang.P_DOI_VTRI(ref dtA, "pt_tt", "ng_phat");
                        bang.P_DOI_VTRI(ref dtA, "ng_nhan", "ng_phat");
                    }
                    // For units 150, 360 and 850, a nonblank dien_thoai is put in front of dchi
                    // with "***" between them, so dien_thoai "123" and dchi "X" give "123***X".
                    // Rows with a blank dien_thoai keep dchi unchanged. This must run while
                    // dien_thoai is still present, before the column list call below.
                    if (row.ma_dvi == "150" | row.ma_dvi == "360" | row.ma_dvi == "850")
                    {
                        for (int i = 0; i < dtA.Rows.Count; i++) 
                        {
                            if (dtA.Rows[i]["dien_thoai"].ToString().Trim() != "") dtA.Rows[i]["dchi"] = dtA.Rows[i]["dien_thoai"].ToString().Trim() + "***" + dtA.Rows[i]["dchi"].ToString().Trim();
                        }                        
                    }
                    // Called with the list of column names the rest of the method works with, plus
                    // flag 1. Later code reads the sheet's ghi_chu, dv and so_bill columns under
                    // the names cuoc_chinh, vung_sau and so_hieu.
                    bang.P_BO_COT(ref dtA, "stt,so_bill,bill_dtac,loai_bp,ma_kh,ten_kh,phong,tinh,dchi,huyen,kluong,dv,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu,cuoc_phat", 1);
                    bang.P_DOI_TENCOL(ref dtA, "ghi_chu", "cuoc_chinh");
                    // Any exception from these two renames is ignored, so the import goes on. A
                    // row loop that then reads vung_sau or so_hieu fails on that column instead.
                    try
                    {
                        bang.P_DOI_TENCOL(ref dtA, "dv", "vung_sau");
                        bang.P_DOI_TENCOL(ref dtA, "so_bill", "so_hieu");
                    }
                    catch
                    { }
                    // Runs only in the completed status outside the BSTT variant. The same call on
                    // ma_kh is repeated just before the pricing loop.
                    if (trang_thai.Text == "Hoàn thành" & b_file_bstt ==0)
                    {
                        bang.P_DON(ref dtA, "ma_kh");
                    }
                    // Rows with both ma_kh and so_hieu blank get ma_kh "xoa", the marker passed to
                    // P_BO_HANG after the loop; all other rows get ma_kh upper-cased for the
                    // customer lookup. pt_tt is trimmed and upper-cased for the P/T/C check.
                    // Thousands separators are stripped from kluong, cod and kluong_qd, so "1,500"
                    // becomes "1500".
                    for (int i = 0; i < dtA.Rows.Count; i++)
                    {                
                        if (dtA.Rows[i]["ma_kh"].ToString().Trim() == "" & dtA.Rows[i]["so_hieu"].ToString().Trim() == "")
                        {
                            dtA.Rows[i]["ma_kh"] = "xoa";
                        }                        
                        else
                        {                            
                            dtA.Rows[i]["ma_kh"] = dtA.Rows[i]["ma_kh"].ToString().ToUpper();
                        }
                        dtA.Rows[i]["pt_tt"] = dtA.Rows[i]["pt_tt"].ToString().Trim().ToUpper();
                        dtA.Rows[i]["kluong"] = dtA.Rows[i]["kluong"].ToString().Trim().Replace(",","");
                        dtA.Rows[i]["cod"] = dtA.Rows[i]["cod"].ToString().Trim().Replace(",", "");
                        dtA.Rows[i]["kluong_qd"] = dtA.Rows[i]["kluong_qd"].ToString().Trim().Replace(",", "");
                        
                    }
                    bang.P_BO_HANG(ref dtA, "ma_kh", "xoa");
                    // No type is given for these columns, so they are string columns like the
                    // rest; the pricing loop fills them. cot_1 appears only in the last P_DOI_VTRI
                    // call below and is then passed to P_BO_COT.
                    dtA.Columns.Add("cot_1");
                    dtA.Columns.Add("cuoc_bs");
                    dtA.Columns.Add("p_phi");
                    dtA.Columns.Add("tong_cuoc", System.Type.GetType("System.String"));
                    dtA.Columns.Add("vat");
                    dtA.Columns.Add("dthu");
                    dtA.Columns.Add("ghi_chu");
                    dtA.Columns.Add("ch_ct");
                    dtA.Columns.Add("so_id");
                    dtA.Columns.Add("ma_dvi");
                    dtA.Columns.Add("ma_dvi_htai");
                    dtA.Columns.Add("ten_ctu");
                    dtA.Columns.Add("so_id_ctu");
                    dtA.Columns.Add("ngay_ht");
                    dtA.Columns.Add("nsd");
                    dtA.Columns.Add("bang_cuoc");
                    // For unit 920 a cuoc_phat column already came from the sheet, and adding a
                    // duplicate column name throws. The failure is ignored, and the sheet's values
                    // are kept.
                    try
                    {
                        dtA.Columns.Add("cuoc_phat");
                    }
                    catch
                    { }
                    dtA.Columns.Add("cuoc_phat_bs");
                    dtA.Columns.Add("c_k");
                    dtA.Columns.Add("ma_tinh");
                    dtA.Columns.Add("dthu_qd");
                    dtA.Columns.Add("cuoc_hx");
                    dtA.Columns.Add("knoi");
                    
                    dtA.Columns.Add("so_cod");
                    dtA.Columns.Add("tien_hd");                    
                    dtA.Columns.Add("so_hd");
                    dtA.Columns.Add("cuoc_cod");
                    dtA.Columns.Add("cuoc_ct");
                    dtA.Columns.Add("cuoc_cod_dtac");
                    dtA.Columns.Add("cuoc_ct_dtac");


                    bang.P_DOI_VTRI(ref dtA, "ten_kh", "phong");
                    bang.P_DOI_VTRI(ref dtA, "ten_kh", "tinh");
                    bang.P_DOI_VTRI(ref dtA, "cuoc_bs", "pt_tt");
                    bang.P_DOI_VTRI(ref dtA, "p_phi", "kluong_qd");
                    bang.P_DOI_VTRI(ref dtA, "tong_cuoc", "ng_nhan");
                    bang.P_DOI_VTRI(ref dtA, "vat", "ng_phat");
                    bang.P_DOI_VTRI(ref dtA, "dthu", "khai_gia");
                    bang.P_DOI_VTRI(ref dtA, "ghi_chu", "cot_1");
                    bang.P_BO_COT(ref dtA, "cot_1");

                    // Named before the optional bang_xml call below.
                    dtA.TableName = "bill";

                    // In the BSTT variant the table is serialized with bang_xml and sent to
                    // CPN_BSTT_EXCEL_NH through dbsql.Fdt_LKE. The result replaces dtA entirely,
                    // so every column used below must come back from that procedure.
                    if (b_file_bstt == 1)
                    {
                        for (int i = 0; i < dtA.Rows.Count; i++)
                        {
                            dtA.Rows[i]["cod"] = dtA.Rows[i]["cod"].ToString().Replace(",", "");
                        }
                        string b2 = bang.bang_xml(dtA);                        
                        DataTable dt66 = dbsql.Fdt_LKE(b2, "CPN_BSTT_EXCEL_NH");
                        dtA = dt66;                        
                    }

                    // kieu_ttoan becomes "C" when tinh values are two characters long. That
                    // setting skips the province lookup and sets kieu_cn to 1 for P_CUOC_CHINH.
                    // so_cty_tam1 holds the length of the first row's tinh, and so_cty_tam holds
                    // the current row's.
                    string kieu_ttoan = "K";
                    int so_cty_tam = 0;
                    int so_cty_tam1 = 0;
                    if (trang_thai.Text == "Hoàn thành")
                    {                    
                        // This validation pass runs only in the completed status. If the first
                        // tinh has length 3, any later length-2 value stops the import. If the
                        // first has length 2, any later value of another length stops it.
                        // Otherwise a length-2 value sets kieu_ttoan to "C". The tinh message
                        // shows the zero-based index i, while the later messages show i + 1.
                        for (int i = 0; i < dtA.Rows.Count; i++)
                        {
                            if (i == 0)
                            {
                                so_cty_tam1 = dtA.Rows[i]["tinh"].ToString().Length;                                
                            }
                            so_cty_tam = dtA.Rows[i]["tinh"].ToString().Length;
                            if (so_cty_tam1 == 3 & so_cty_tam == 2)
                            {
                                MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                                return;
                            }
                            else if (so_cty_tam1 == 2 & so_cty_tam != 2)
                            {
                                MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                                return;
                            }
                            else if (so_cty_tam == 2)
                            {
                                kieu_ttoan = "C";
                            }
                            // Copies the sheet's note text, now held under cuoc_chinh, into
                            // ghi_chu. This must happen before cuoc_chinh is overwritten with the
                            // computed main charge.
                            dtA.Rows[i]["ghi_chu"] = dtA.Rows[i]["cuoc_chinh"].ToString();
                            try
                            {
                                // cod is rounded to a whole number and written back as text. A
                                // blank or non-numeric cod stops the import and cites the
                                // one-based row.
                                dtA.Rows[i]["cod"] = Math.Round(double.Parse(dtA.Rows[i]["cod"].ToString()));
                            }
                            catch
                            {
                                MessageBox.Show("loi:tien cod bill thu " + (i + 1).ToString() + ":loi");
                                return;
                            }
                            // huyen must be exactly "0" or "1", with no trimming, because it is
                            // later parsed with int.Parse into kieu.
                            string xuncxuc_tam = dtA.Rows[i]["huyen"].ToString();
                                if (xuncxuc_tam != "0" & xuncxuc_tam != "1")
                                {
                                    MessageBox.Show("loi:thong tin huyen xa bill " + (i + 1).ToString() + ":loi");
                                    return;
                                }
                            string xuncxuc_tam2 = dtA.Rows[i]["pt_tt"].ToString().Trim();
                            // After trimming, pt_tt must be P, T or C; anything else stops the
                            // import.
                            if (xuncxuc_tam2 != "P" & xuncxuc_tam2 != "T" & xuncxuc_tam2 != "C")
                            {
                                MessageBox.Show("loi:thong tin thanh toan " + (i + 1).ToString() + ":loi");
                                return;
                            }
                        }
                    }
                    DataTable dt_phu = dtA.Copy();
                    bang.P_BO_COT(ref dt_phu, new string[] { "so_hieu", "khai_gia" }, 1);
                    bang.P_BO_COT(ref dtA, "khai_gia");
                    bang.P_CH_GTRI(ref dtA, "cuoc_chinh", "ghi_chu");
                    string ma_kh1 = "";
                    int kieu=0;
                    // The rate table comes from ma_bcuoc. Company type 740 overrides it, and units
                    // 530 and 630 then override that. With no selected value, ToString throws into
                    // the outer catch.
                    string loai_bc = ma_bcuoc.SelectedValue.ToString();
                    if (b_kieu_cty == "740") loai_bc = "TUPHAT";
                    if (row.ma_dvi == "530") loai_bc = "VP";
                    if (row.ma_dvi == "630") loai_bc = "ASEAN";
                    if (trang_thai.Text == "Hoàn thành")
                    {
                        bang.P_DON(ref dtA, "ma_kh");
                    }
                    // mot_ctac "C" applies the surcharge percent to cuoc_chinh plus cuoc_bs
                    // instead of cuoc_chinh alone, and ns_dv chooses between the two whole-charge
                    // formulas. Both are read once from lenh.FQL_KTRA before the loop.
                    string mot_ctac = "K";
                    string ns_dv = "K";
                    if (lenh.FQL_KTRA("ppnl_dv") == "C")
                        mot_ctac = "C";
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        ns_dv = "C";
                    // Row ids restart at 10001 on every import. Each row whose so_id is blank or
                    // "0" takes the next value, so a fresh sheet gets 10001, 10002 and so on in
                    // row order. Rows that come back from the BSTT procedure with an so_id keep
                    // it.
                    b_id_dong_moi = 10001;
                    for (int i = 0; i < dtA.Rows.Count; i++)
                    {
                        // Any exception inside a row, such as an empty result from P_CUOC_CHINH or
                        // a number that fails to parse, is shown with the number i + 2. The whole
                        // import then ends.
                        try
                        {                            
                            if (dtA.Rows[i]["so_id"].ToString() == "0" || dtA.Rows[i]["so_id"].ToString().Trim() == "")
                            {
                                dtA.Rows[i]["so_id"] = b_id_dong_moi;
                                b_id_dong_moi++;
                            }
                            // A blank tinh leaves ma_tinh empty. For USD, ma_tinh is also left
                            // empty.
                            string tinh_nn = dtA.Rows[i]["tinh"].ToString().Trim();
                            if (tinh_nn != "")
                            {
                                if (ma_nt.Text == "USD")
                                {
                                
                                }
                                else
                                {
                                    // With kieu_ttoan "K", tinh is looked up by ma_tinh in
                                    // Cthuvien.se.b_dt_tinh, and that row's ma becomes ma_tinh; no
                                    // match makes Rows[0] throw, and the import stops with the row
                                    // number. With "C", the raw tinh value is stored.
                                    DataTable dt_tinh = new DataTable();
                                    if (kieu_ttoan == "K")
                                    {
                                        dt_tinh = bang.Fdt_LOC(Cthuvien.se.b_dt_tinh, "ma_tinh", tinh_nn);
                                    }
                                    string ma_tinh_nn = tinh_nn;
                                
                                    try
                                    {
                                        if (kieu_ttoan == "K")
                                        {
                                            ma_tinh_nn = dt_tinh.Rows[0]["ma"].ToString();
                                        }
                                        dtA.Rows[i]["ma_tinh"] = ma_tinh_nn;
                                    }
                                    catch
                                    {
                                        MessageBox.Show("Lỗi:mã tỉnh dòng" + (i + 1).ToString());
                                        return;
                                    }                             
                                }                         
                            }
                            // Pricing runs only in the completed status. In the else branch below,
                            // every charge column is zeroed instead.
                            if (trang_thai.Text == "Hoàn thành")
                            {
                                dtA.Rows[i]["bang_cuoc"] = loai_bc;
                                ma_kh1 = dtA.Rows[i]["ma_kh"].ToString();

                                // Unit 190 maps the sheet's customer code through P_HOI_MA_kh
                                // before the existence check. The mapped code is then used for
                                // every later lookup in this row.
                                if (row.ma_dvi == "190")
                                {
                                    ma_kh1 = P_HOI_MA_kh(ma_kh1);
                                }
                                DataTable dt_ma_kh1 = new DataTable();
                                // The customer must exist in Cthuvien.se.b_dt_ma_kh. An unknown
                                // code stops the whole import, not just this row.
                                dt_ma_kh1 = bang.Fdt_LOC(Cthuvien.se.b_dt_ma_kh, "ma", ma_kh1);   
                                        
                                if (dt_ma_kh1.Rows.Count > 0)
                                { 
                                
                                }
                                else
                                {
                                    MessageBox.Show("loi: Mã kh " + ma_kh1 + " chưa khai báo");
                                    return;
                                }
                                // A blank loai_bp stops the import, citing the sheet's stt value
                                // rather than the row index.
                                string p_loai_bp = dtA.Rows[i]["loai_bp"].ToString();

                                if (p_loai_bp == "")
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + dtA.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                                    return;
                                }
                                kieu = int.Parse(dtA.Rows[i]["huyen"].ToString());


                                // A vung_sau of "0" is treated the same as blank, which skips the
                                // extra-service pricing.
                                string Dem_vung_sau1 = dtA.Rows[i]["vung_sau"].ToString();
                                if (Dem_vung_sau1 == "0") Dem_vung_sau1 = "";
                                string kluong1 = dtA.Rows[i]["kluong"].ToString();
                                // When b_kluong_kg is "1", the sheet weight is multiplied by 1000
                                // before pricing, so "2" becomes "2000".
                                if (b_kluong_kg == "1")
                                {
                                    kluong1 = (double.Parse(kluong1) * 1000).ToString();
                                }
                                string tinh_gui_ct = tinh_gui.Text;
                                int kieu_cn = 0;
                                // kieu_cn passes the two-character tinh mode found in the
                                // validation pass on to P_CUOC_CHINH.
                                if (kieu_ttoan == "C")                            
                                    kieu_cn = 1;
                                int ngay_nh1 = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
                                // Column 0 of the first result row is the main charge, and "0"
                                // there means no rate is set up, which stops the import. Column 2
                                // is the surcharge percent and column 4 is cuoc_hx. ngay_nh is
                                // read here, before the method resets it to today at the end, so
                                // prices use the date shown before the import.
                                DataTable dtt = P_CUOC_CHINH(1, ma_kh1, loai_bc, p_loai_bp, kluong1, tinh_nn, kieu, kieu_cn, tinh_gui_ct , ngay_nh1);
                                if(dtt.Rows[0][0].ToString()=="0")
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + dtA.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước");
                                    return;
                                }
                                dtA.Rows[i]["cuoc_chinh"] = dtt.Rows[0][0].ToString();                            
                                dtA.Rows[i]["cuoc_hx"] = dtt.Rows[0][4].ToString();
                                b_phu_phi = Cthuvien.chuyen.OBJ_N(dtt.Rows[0][2].ToString());

                                string tinh_gui1 = tinh_gui.Text;
                                // kluong_101 holds the main charge from column 0 and is passed to
                                // P_CUOC_DV.
                                string kluong_101 = dtt.Rows[0][0].ToString();

                                // A vung_sau that parses to a positive number with more than two
                                // digits is taken as a ready amount: "15000" puts 15000 in cuoc_bs
                                // and resets vung_sau to "0". Shorter values such as "12",
                                // negatives and unparseable text (Dem_vung_sau stays 0) are looked
                                // up through P_CUOC_DV.
                                if (Dem_vung_sau1 != "" & Dem_vung_sau1 != "0")
                                {

                                    int Dem_vung_sau = 0;
                                    try
                                    {
                                        Dem_vung_sau = chuyen_int(Dem_vung_sau1);
                                    }
                                    catch
                                    { }
                                    int Dem_vung_sau2 = Dem_vung_sau.ToString().Length;                                
                                    if (Dem_vung_sau2 > 2)
                                    {
                                        if (Dem_vung_sau > 0)
                                        {
                                            dtA.Rows[i]["cuoc_bs"] = Dem_vung_sau;
                                            dtA.Rows[i]["vung_sau"] = "0";
                                        }
                                        else
                                        {
                                            // A one-column result carries an error text in loi and
                                            // stops the import. Otherwise columns 0 and 1 fill
                                            // cuoc_bs and cuoc_phat_bs. An empty result leaves
                                            // both unchanged.
                                            DataTable dt_vung_sau = P_CUOC_DV(2, ma_kh1, loai_bc, Dem_vung_sau1, kluong1, tinh_nn, kieu, kieu_cn, "0", kluong_101, tinh_gui1, ngay_nh1);
                                            if (dt_vung_sau.Rows.Count > 0)
                                            {
                                                if (dt_vung_sau.Columns.Count == 1)
                                                {
                                                    MessageBox.Show(dt_vung_sau.Rows[0]["loi"].ToString());
                                                    return;
                                                }
                                                dtA.Rows[i]["cuoc_bs"] = dt_vung_sau.Rows[0][0].ToString();
                                                dtA.Rows[i]["cuoc_phat_bs"] = dt_vung_sau.Rows[0][1].ToString();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Same handling as the lookup above, for codes of one or
                                        // two digits and for text that does not parse.
                                        DataTable dt_vung_sau = P_CUOC_DV(2, ma_kh1, loai_bc, Dem_vung_sau1, kluong1, tinh_nn, kieu, kieu_cn, "0", kluong_101, tinh_gui1, ngay_nh1);
                                        if (dt_vung_sau.Rows.Count > 0)
                                        {
                                            if (dt_vung_sau.Columns.Count == 1)
                                            {
                                                MessageBox.Show(dt_vung_sau.Rows[0]["loi"].ToString());
                                                return;
                                            }
                                            dtA.Rows[i]["cuoc_bs"] = dt_vung_sau.Rows[0][0].ToString();
                                            dtA.Rows[i]["cuoc_phat_bs"] = dt_vung_sau.Rows[0][1].ToString();
                                        }
                                    }
                                }
                                // Runs for every cod other than "0", the form that the rounding
                                // step writes for zero. A value beyond the int range fails
                                // int.Parse and stops the import, citing the zero-based index.
                                if (dtA.Rows[i]["cod"].ToString() != "0")
                                {
                                    int tien_cod = 0;
                                    string so_cod1 = dtA.Rows[i]["so_hieu"].ToString();

                                    try
                                    {
                                        tien_cod = int.Parse(dtA.Rows[i]["cod"].ToString());
                                    }
                                    catch (Exception)
                                    {
                                        MessageBox.Show("loi:tien cod dong " + i.ToString() + ":loi");
                                        return;
                                    }
                                    // The bill number is reused as both so_cod and so_hd, and
                                    // tien_hd keeps the COD amount for the note text.
                                    dtA.Rows[i]["so_cod"] = so_cod1;
                                    dtA.Rows[i]["tien_hd"] = dtA.Rows[i]["cod"].ToString();
                                    dtA.Rows[i]["so_hd"] = so_cod1;

                                    DataTable dt_cod = new DataTable();
                                    DataTable dt_cod_dt = new DataTable();
                                    // Only a positive COD triggers the fee lookups, so a negative
                                    // amount keeps its so_cod and tien_hd but gets no fees.
                                    if (tien_cod > 0)
                                    {

                                        // Units 180 to 185 and 300 query CPN_MA_COD_SP_CT with
                                        // loai_bp added; all other units use CPN_MA_COD_CT keyed
                                        // on the customer. A second CPN_MA_COD_CT call, keyed on
                                        // the rate table loai_bc, fills the _dtac columns.
                                        if (row.ma_dvi == "181" | row.ma_dvi == "180" | row.ma_dvi == "182" | row.ma_dvi == "183" |
                                        row.ma_dvi == "184" | row.ma_dvi == "185" | row.ma_dvi == "300")
                                        {
                                            dt_cod = dbsql.Fdt_LKE(new object[] { ma_kh1, tien_cod, tinh_nn, kieu, 0, p_loai_bp }, "CPN_MA_COD_SP_CT");                                            
                                        }
                                        else
                                        {
                                            dt_cod = dbsql.Fdt_LKE(new object[] { ma_kh1, tien_cod, tinh_nn, kieu, 0 }, "CPN_MA_COD_CT");
                                        }
                                        dt_cod_dt = dbsql.Fdt_LKE(new object[] { loai_bc, tien_cod, tinh_nn, kieu, 0 }, "CPN_MA_COD_CT");
                                        // thu_ho and chuyen_tien from the customer result are
                                        // added to cuoc_bs, and those from the rate-table result
                                        // are added to cuoc_phat_bs. For example, cuoc_bs 5000
                                        // with thu_ho 10000 and chuyen_tien 2000 becomes 17000. An
                                        // empty result is swallowed by the catch, which keeps
                                        // whatever was assigned before the failure.
                                        try
                                        {
                                            dtA.Rows[i]["cuoc_cod"] = chuyen_int(dt_cod.Rows[0]["thu_ho"].ToString());
                                            dtA.Rows[i]["cuoc_ct"] = dt_cod.Rows[0]["chuyen_tien"].ToString();                                            
                                            dtA.Rows[i]["cuoc_cod_dtac"] = chuyen_int(dt_cod_dt.Rows[0]["thu_ho"].ToString());                                                                                    
                                            dtA.Rows[i]["cuoc_ct_dtac"] = dt_cod_dt.Rows[0]["chuyen_tien"].ToString();
                                            dtA.Rows[i]["cuoc_bs"] = (chuyen_int(dtA.Rows[i]["cuoc_bs"].ToString()) +
                                                chuyen_int(dt_cod.Rows[0]["thu_ho"].ToString()) +
                                                chuyen_int(dt_cod.Rows[0]["chuyen_tien"].ToString())                                                
                                                ).ToString();
                                            dtA.Rows[i]["cuoc_phat_bs"] = (chuyen_int(dtA.Rows[i]["cuoc_phat_bs"].ToString()) +
                                                chuyen_int(dt_cod_dt.Rows[0]["thu_ho"].ToString()) +
                                                chuyen_int(dt_cod_dt.Rows[0]["chuyen_tien"].ToString())
                                                ).ToString();
                                            // The " Thu <amount>; " text is put in front of
                                            // ghi_chu unless ghi_chu already contains it, so a
                                            // repeated import does not add it twice. Unit 150
                                            // never gets it.
                                            string them_ghi_chu = " Thu " + chuyen.CH_CSO(dtA.Rows[i]["tien_hd"].ToString(), -1) + "; ";
                                            if (!dtA.Rows[i]["ghi_chu"].ToString().Contains(them_ghi_chu))
                                            {
                                                if (row.ma_dvi == "150")
                                                {
                                                }
                                                else
                                                {
                                                    dtA.Rows[i]["ghi_chu"] = (them_ghi_chu + " " + dtA.Rows[i]["ghi_chu"].ToString());
                                                }
                                            }
                                        }
                                        catch (Exception)
                                        { }
                                    }
                                }

                                // From here the totals are numeric: tong_cuoc1 is cuoc_chinh plus
                                // cuoc_bs. cuoc_phat falls back to 0 when it is blank or not a
                                // number.
                                double cuoc_chinh1 = chuyen_int(dtA.Rows[i]["cuoc_chinh"].ToString());
                                double cuoc_bs1 = chuyen_int(dtA.Rows[i]["cuoc_bs"].ToString());
                                dtA.Rows[i]["tong_cuoc"] = (cuoc_bs1 + cuoc_chinh1).ToString();
                                double p_phi1 = 0;
                                double vat1 = 0;
                                double dthu1 = 0;

                                double tong_cuoc1 = cuoc_chinh1 + cuoc_bs1;

                                double cuoc_phat1 = 0;
                                try
                                {
                                    cuoc_phat1 = double.Parse(dtA.Rows[i]["cuoc_phat"].ToString());
                                }
                                catch
                                { }
                                double m_ck = 0;
                                // For unit 330, a zero from FQL_HOI for the customer's rate table
                                // switches mot_ctac to "K". mot_ctac is declared outside the loop,
                                // so every later row also keeps "K".
                                if (row.ma_dvi == "330")
                                {
                                    string ma_hoi = P_HOI_BCUOC(ma_kh1);
                                    double kt_vatdv1 = lenh.FQL_HOI("ppnl_dv", "0", ma_hoi, "0", "0");

                                    if (kt_vatdv1 == 0)
                                    {
                                        mot_ctac = "K";
                                    }                               
                                }
                                // With mot_ctac "C", cuoc_chinh 25000, cuoc_bs 5000 and a 15
                                // percent surcharge give p_phi 30000 * 15 / 100 = 4500. Otherwise
                                // only cuoc_chinh counts, giving 3750, and Math.Round without a
                                // mode rounds halves to even.
                                if (mot_ctac == "C")
                                {
                                    if (ns_dv == "C")
                                        p_phi1 = Math.Round(tong_cuoc1 * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                    else
                                        p_phi1 = Math.Round((tong_cuoc1 - m_ck) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                }
                                else p_phi1 = Math.Round(cuoc_chinh1 * b_phu_phi / 100, 0);
                                double dthukt = 0;
                                string ns_vat = "";
                                // VAT is charged only for customers for whom P_HOI_GOM_VAT returns
                                // "C". Other rows get vat 0 and dthu equal to tong_cuoc1 plus
                                // p_phi1.
                                ns_vat = P_HOI_GOM_VAT(ma_kh1);
                                if (ns_vat == "C")
                                {
                                    // The rate depends on the number CNG_SO gives for ngay_nh:
                                    // below the fixed threshold b_vat is 10, otherwise 8. b_vat
                                    // and b_vat_dv are fields, so a row without VAT keeps the
                                    // values left by an earlier row.
                                    if (chuyen.CNG_SO(ngay_nh.Text) < 20230700)
                                    {
                                        b_vat = 10;
                                        b_vat_dv = 10;
                                    }
                                    else
                                    {
                                        b_vat = 8;
                                        b_vat_dv = 8;
                                    }
                                    double vatkt1 = b_vat / 100;
                                    // VND rounds VAT to 3 decimals on the surcharge already
                                    // computed. Other currencies recompute p_phi on the whole
                                    // charge to 3 decimals and round VAT to 4 decimals.
                                    if (ma_nt.Text == "VND")
                                    {
                                        if (b_vat > 0)
                                        {
                                            if (b_vat_dv == 0) vat1 = (Math.Round((cuoc_chinh1 + p_phi1) * vatkt1, 3, MidpointRounding.AwayFromZero) +
                                                                        Math.Round(cuoc_bs1 / (10 + vatkt1), 3, MidpointRounding.AwayFromZero));
                                            else vat1 = Math.Round((tong_cuoc1 + p_phi1) * vatkt1, 3, MidpointRounding.AwayFromZero);
                                        }
                                        else
                                        {
                                            vat1 = Math.Round((tong_cuoc1 + p_phi1) / (10 + vatkt1 * 10), 3, MidpointRounding.AwayFromZero);
                                        }
                                    }
                                    else
                                    {
                                        p_phi1 = Math.Round(tong_cuoc1 * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                                        if (b_vat > 0)
                                        {
                                            vat1 = Math.Round((tong_cuoc1 + p_phi1) * vatkt1, 4,
                                            MidpointRounding.AwayFromZero);
                                        }
                                        else
                                        {
                                            vat1 = Math.Round((tong_cuoc1 + p_phi1) / (10 + vatkt1 * 10), 3,
                                                MidpointRounding.AwayFromZero);
                                        }
                                    }

                                    // Revenue is tong_cuoc1 plus p_phi1 plus vat1 while b_vat_dv
                                    // is positive. The other formula applies only when b_vat is
                                    // positive but b_vat_dv is zero.
                                    dthu1 = tong_cuoc1 + p_phi1;
                                    if (b_vat > 0)
                                    {
                                        if (b_vat_dv > 0) dthu1 += vat1;
                                        else 
                                        dthu1 = cuoc_chinh1 + Math.Round(cuoc_bs1 / 11 * 10, 0, MidpointRounding.AwayFromZero) + p_phi1 + vat1;
                                    }
                                }
                                else
                                {
                                    vat1 = 0;
                                    dthu1 = tong_cuoc1 + p_phi1;
                                }
                                // With chk_vat cleared, VAT is dropped and revenue is tong_cuoc1
                                // plus p_phi1. When b_vat is 0, the amounts are also divided by
                                // 1.1 first, so a cuoc_chinh of 11000 becomes 10000.
                                if (chk_vat.Checked==false)
                                {
                                    if (b_vat == 0)
                                    {
                                        cuoc_chinh1 = Math.Round(
                                            cuoc_chinh1 / 1.1, 0,
                                            MidpointRounding.AwayFromZero);
                                        cuoc_bs1 = Math.Round(
                                            cuoc_bs1 / 1.1, 0,
                                            MidpointRounding.AwayFromZero);
                                        tong_cuoc1 = cuoc_chinh1 + cuoc_bs1;
                                        p_phi1 = Math.Round(
                                            p_phi1 / 1.1, 0,
                                            MidpointRounding.AwayFromZero);
                                    }
                                    vat1 = 0;
                                    dthu1 = tong_cuoc1 + p_phi1;
                                }
                                // The stored tong_cuoc includes the surcharge, so 30000 plus 4500
                                // is stored as 34500.
                                dtA.Rows[i]["tong_cuoc"] = tong_cuoc1 + p_phi1;
                                dtA.Rows[i]["cuoc_phat"] = cuoc_phat1;
                                dtA.Rows[i]["p_phi"] = p_phi1;
                                dtA.Rows[i]["vat"] = vat1;
                                dtA.Rows[i]["dthu"] = dthu1;
                                // For USD, dthu_qd is revenue times b_tg rounded to a whole
                                // number; for any other currency it equals dthu.
                                if (ma_nt.Text == "USD")
                                {
                                    dtA.Rows[i]["dthu_qd"] = Math.Round(dthu1 * b_tg, 0,MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    dtA.Rows[i]["dthu_qd"] = dthu1;
                                }
                                dtA.Rows[i]["ch_ct"] = "1";
                                // Blank fee cells are written as "0", so every priced row has
                                // numeric text in these columns.
                                if (dtA.Rows[i]["cuoc_bs"].ToString() == "")
                                    dtA.Rows[i]["cuoc_bs"] = "0";
                                if (dtA.Rows[i]["cuoc_phat"].ToString() == "")
                                    dtA.Rows[i]["cuoc_phat"] = "0";
                                if (dtA.Rows[i]["cuoc_phat_bs"].ToString() == "")
                                    dtA.Rows[i]["cuoc_phat_bs"] = "0";
                                // For kieu_x units, a nonzero doanh_thu replaces the computed
                                // revenue. With VAT and VND, that gross amount is split back:
                                // 33000 gives vat 3000 and tong_cuoc 30000. cuoc_chinh is then
                                // solved from the rest after cuoc_bs and the surcharge, and p_phi
                                // takes the remainder.
                                if (kieu_x == "C")
                                {
                                    if (dtA.Rows[i]["doanh_thu"].ToString() != "" & dtA.Rows[i]["doanh_thu"].ToString() != "0")
                                    {
                                        double p_phi11 = double.Parse(dtA.Rows[i]["doanh_thu"].ToString());
                                        dtA.Rows[i]["dthu"] = p_phi11.ToString();
                                        if (ma_nt.Text == "USD")
                                        {
                                            dtA.Rows[i]["dthu_qd"] = Math.Round(p_phi11 * b_tg, 0, MidpointRounding.AwayFromZero);
                                        }
                                        else
                                        {
                                            dtA.Rows[i]["dthu_qd"] = p_phi11;
                                        }
                                        if (vat1 > 0)
                                        {
                                            if (ma_nt.Text == "VND")
                                            {
                                                vat1 = Math.Round((p_phi11 / 11));
                                                dtA.Rows[i]["vat"] = vat1;
                                                dtA.Rows[i]["tong_cuoc"] = p_phi11 - vat1;
                                                cuoc_chinh1 = Math.Round((p_phi11 - vat1-cuoc_bs1)/(1+ b_phu_phi / 100));
                                                dtA.Rows[i]["cuoc_chinh"] = cuoc_chinh1;
                                                dtA.Rows[i]["p_phi"] = p_phi11- vat1 - cuoc_bs1 - cuoc_chinh1;
                                            }
                                            else
                                            {
                                                vat1 = Math.Round((p_phi11 / 11),2);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // In any other status, charges are zeroed and so_hieu is copied
                                // into so_cod and so_hd. Unit 920 keeps the cuoc_phat read from
                                // the sheet, and blank weights become "0".
                                dtA.Rows[i]["so_cod"] = dtA.Rows[i]["so_hieu"];
                                dtA.Rows[i]["so_hd"] = dtA.Rows[i]["so_hieu"];
                                dtA.Rows[i]["cuoc_cod"] = "0";
                                dtA.Rows[i]["cuoc_ct"] = "0";
                                dtA.Rows[i]["cuoc_cod_dtac"] = "0";
                                dtA.Rows[i]["cuoc_ct_dtac"] = "0";
                                dtA.Rows[i]["cuoc_bs"] = "0";
                                dtA.Rows[i]["cuoc_phat_bs"] = "0";
                                dtA.Rows[i]["tong_cuoc"] = "0";
                                if(row.ma_dvi == "920")
                                {
                                
                                }
                                else
                                { 
                                    dtA.Rows[i]["cuoc_phat"] = "0";
                                }
                                dtA.Rows[i]["p_phi"] = "0";
                                dtA.Rows[i]["vat"] = "0";
                                dtA.Rows[i]["dthu_qd"] = "0";
                                dtA.Rows[i]["dthu"] = "0";
                                if (dtA.Rows[i]["kluong"].ToString().Trim()=="")
                                {
                                    dtA.Rows[i]["kluong"] = "0";
                                }
                                if (dtA.Rows[i]["kluong_qd"].ToString().Trim() == "")
                                {
                                    dtA.Rows[i]["kluong_qd"] = "0";
                                }
                                dtA.Rows[i]["cuoc_hx"] = "0";
                                dtA.Rows[i]["cuoc_chinh"] = "0";
                                dtA.Rows[i]["tien_hd"] = "0";
                                dtA.Rows[i]["ch_ct"] = "1";
                                dtA.Rows[i]["cuoc_bs"] = "0";
                                dtA.Rows[i]["cuoc_phat_bs"] = "0";
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message + " lỗi dòng " + (i + 2).ToString());
                            return;
                        }
                    }
                    // Both text fields are set only after every row has passed, so pricing above
                    // used the earlier ngay_nh.
                    ten_ctu.Text = "Nhap tu dong" + DateTime.Now.ToString("dd/MM/yyyy");
                    ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                    if (kieu_x == "C")
                    {
                        // doanh_thu is dropped once the loop has used it, so it never reaches the
                        // grid.
                        bang.P_BO_COT(ref dtA, "doanh_thu");
                    }
                    // The table goes into ultraDataSource1 and then to gr_lke. b_excel is set to
                    // "C" before gr_sua, chung_tu_tong and P_DAT_STT run on the bound grid.
                    bang.bang_ultra(ref ultraDataSource1, dtA);
                    gr_lke.DataSource = ultraDataSource1;
                    btnchon.Visible = true;
                    b_excel = "C";
                    gr_sua(gr_lke);
                    chung_tu_tong(gr_lke);
                    Cthuvien.grid2.P_DAT_STT(gr_lke);                    
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }            
        }
    }
}
