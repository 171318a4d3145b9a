/*
 * Imports a bill list from the first sheet of an Excel workbook into the giao_dich_200 form's
 * grid. nhap_file asks the user for a file and opens it through OLE DB. The select it runs depends
 * on the user's unit code from Cthuvien.se.Fse_KTRA and on the b_kieu_cty field. The result is
 * copied into an all-string table, and columns are renamed, added and reordered before the rows
 * are validated. When trang_thai reads "Hoàn thành", it also looks up province and customer data
 * and COD fees and computes each row's charges, VAT and revenue; otherwise those columns are
 * zeroed. The table is then bound to gr_lke, and most validation failures show a message box and
 * return before the grid changes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_200 : Cthuvien.fnhap
    {
        /// <summary>
        /// Reads the chosen workbook and fills gr_lke with one row per bill. It has no parameters
        /// and no return value, so all input comes from form controls and fields, and all output
        /// goes to the grid and to a few fields. The steps depend on their order. Columns are
        /// renamed before later code reads them by their new names. Fee columns are added before
        /// the loop writes them. Validation ends early with a return, so a rejected file never
        /// reaches the grid.
        /// </summary>
        private void nhap_file()
        {
            // These fields are reset before the dialog opens, so they change even when the user
            // cancels. b_so_id_sdbs mirrors b_file_bstt: "1" when it is 1 and "0" for any other
            // value.
            b_so_id_ctu = "0";
            string bieu_bang_bao = "K";
            string xsl_noline = "K";
            if (b_file_bstt == 1) { b_so_id_sdbs = "1"; } else b_so_id_sdbs = "0";
            // The new instance is replaced at once by the object that Fse_KTRA returns. Its ma_dvi
            // value picks the query, the column layout and the fee rules below, and its nsd value
            // is stamped into every row.
            Cthuvien.se.se_nsd NSD = new Cthuvien.se.se_nsd();
            NSD = Cthuvien.se.Fse_KTRA();
            // Unit codes 180 to 185 switch on the doanh_thu override further down. The
            // non-short-circuit | evaluates every comparison, which gives the same result as ||
            // for these string tests.
            if (NSD.ma_dvi == "180"
                 | NSD.ma_dvi == "181"
                 | NSD.ma_dvi == "182"
                 | NSD.ma_dvi == "183"
                 | NSD.ma_dvi == "184"
                 | NSD.ma_dvi == "185")
            {
                bieu_bang_bao = "C";
            }
            // openFile stays empty when the dialog is cancelled or closed, and the check below
            // then leaves the method with the grid untouched.
            string openFile = string.Empty;
            DataTable Table = new DataTable();

            OpenFileDialog MyDialog = new OpenFileDialog();
            MyDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            MyDialog.Title = "Select a Excel file";
            if (MyDialog.ShowDialog() == DialogResult.OK) openFile = MyDialog.FileName;

            if (openFile == string.Empty) return;
            try
            {
                System.Data.OleDb.OleDbConnection MyConnection = new System.Data.OleDb.OleDbConnection();
                // Only a path containing "xlsx" under unit 210 gets HDR=NO. That path keeps
                // xsl_noline at "K", so the first sheet row is later turned into column names by
                // hand. IMEX=1 with ImportMixedTypes=Text makes the provider read mixed-type
                // columns as text.
                if (openFile.Contains("xlsx") & NSD.ma_dvi == "210")
                {
                    MyConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + openFile + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;TypeGuessRows=100;ImportMixedTypes=Text\";";
                }
                else if (openFile.Contains("xlsx"))
                {
                    // Without HDR=NO the provider applies its default header handling. xsl_noline
                    // becomes "C" so the header row is not promoted a second time.
                    MyConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + openFile + ";Extended Properties=\"Excel 12.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    xsl_noline = "C";
                }
                else
                {
                    // Any path without "xlsx" is opened with the older Jet 4.0 provider as an
                    // Excel 8.0 workbook, with the same mixed-type settings.
                    MyConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + openFile + ";Extended Properties=\"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    xsl_noline = "C";
                }
                // This adapter has no select command. If no unit or company test below replaces
                // it, Fill fails and the outer catch shows the exception message.
                System.Data.OleDb.OleDbDataAdapter MyCommand = new System.Data.OleDb.OleDbDataAdapter();

                // The query is chosen by a chain of independent ifs, so a later match overrides an
                // earlier one. The b_kieu_cty "000" test at the end wins over everything. Every
                // query reads the sheet named Sheet1, so a workbook without that sheet fails in
                // Fill.
                if (b_kieu_cty == "" | b_kieu_cty == "200")
                {
                    MyCommand = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", MyConnection);
                }
                // Company type 740 reads a fixed column list and aliases ten_nn as ten_kh. Unit
                // 160 then swaps in a shorter list that reads ten_kh directly and has no
                // dien_thoai or quan_huyen.
                if(b_kieu_cty== "740")
                {
                    MyCommand = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, phong, tinh, quan_huyen, ten_nn as ten_kh, dchi, dien_thoai, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", MyConnection);
                    if (NSD.ma_dvi == "160")
                    {
                        MyCommand = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", MyConnection);
                    }
                }
                // Unit 920 is the only query that reads cuoc_phat from the file. That is why the
                // later Columns.Add("cuoc_phat") is wrapped in a try, and why the zeroing branch
                // leaves that column alone for 920.
                if (NSD.ma_dvi == "920")
                {
                    MyCommand = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia,cuoc_phat from  [Sheet1$]", MyConnection);
                }
                // The negated chain of != tests is true exactly when ma_dvi is one of 180 to 185.
                // Those units also read doanh_thu, which the bieu_bang_bao branch later uses as
                // revenue.
                if (!(NSD.ma_dvi != "180"
                     & NSD.ma_dvi != "181"
                     & NSD.ma_dvi != "182"
                     & NSD.ma_dvi != "183"
                     & NSD.ma_dvi != "184"
                     & NSD.ma_dvi != "185"))
                {
                    MyCommand = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia, doanh_thu from [Sheet1$] ", MyConnection);
                }
                // These four units read dien_thoai as well. It is later prefixed onto the address.
                if (NSD.ma_dvi == "150" | NSD.ma_dvi == "330" | NSD.ma_dvi == "360" | NSD.ma_dvi == "850")
                {
                    MyCommand = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dien_thoai, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from [Sheet1$] ", MyConnection);
                }
                // Unit 310 reads dien_thoai but aliases it as phong, so no dien_thoai column is
                // selected here.
                if (NSD.ma_dvi == "310")
                {
                    MyCommand = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, dien_thoai as phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", MyConnection);
                }
                if (NSD.ma_dvi == "631")
                {
                    MyCommand = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", MyConnection);
                }
                // A "C" answer from FQL_KTRA for "kieu_000" forces b_kieu_cty to "000". Because
                // that is a field, the value stays for later calls on this form. Any exception
                // from the check is swallowed, and b_kieu_cty is then left as it was.
                try
                {
                    if (Cthuvien.lenh.FQL_KTRA("kieu_000") == "C")
                    {
                        b_kieu_cty = "000";
                    }
                }
                catch { }
                // Unit 200 and company type "000" use the widest query, which includes quan_huyen,
                // calralix_xa and so_kien.
                if (NSD.ma_dvi == "200")
                {
                    MyCommand = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, phong, dien_thoai, ten_nn as ten_kh, dchi, tinh, quan_huyen,calralix_xa, huyen, kluong,so_kien, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", MyConnection);
                }
                if(b_kieu_cty=="000")
                {
                    MyCommand = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, phong, dien_thoai, ten_nn as ten_kh, dchi, tinh, quan_huyen,calralix_xa, huyen, kluong,so_kien, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", MyConnection);
                }
                MyCommand.Fill(Table);
                // Clone copies only the schema. Each column is switched to string while the clone
                // is still empty, and the rows are then imported, so every later value is held as
                // text. Trims, string comparisons and "0" checks therefore work on strings.
                DataTable table1 = Table.Clone();
                for (int i = 0; i < table1.Columns.Count; i++)
                {
                    table1.Columns[i].DataType = typeof(string);
                }
                foreach (DataRow row in Table.Rows)
                {
                    table1.ImportRow(row);
                }
                // Only the HDR=NO path gets here. Each cell of the first row becomes its column's
                // name, and that row is then dropped; for example, cells "stt" and "so_bill" turn
                // columns F1 and F2 into stt and so_bill. An empty sheet makes Rows[0] throw, and
                // the outer catch reports it.
                if (xsl_noline == "K")
                {
                    for (int i = 0; i < table1.Columns.Count; i++)
                    {
                        table1.Columns[i].ColumnName = table1.Rows[0][i].ToString();
                    }
                    table1.Rows.RemoveAt(0);
                }
                if (b_file_bstt == 1)
                {
                    Cthuvien.bang.P_DON(ref table1, "so_bill");                    
                }
                // For these units a non-blank phone is joined to the address with "***". For
                // example, dien_thoai "abc" and dchi "x" give dchi "abc***x", while a blank phone
                // leaves dchi unchanged.
                if (NSD.ma_dvi == "150" | NSD.ma_dvi == "330" | NSD.ma_dvi == "360" | NSD.ma_dvi == "850")
                {
                    for (int i = 0; i < table1.Rows.Count; i++)
                    {
                        if (table1.Rows[i]["dien_thoai"].ToString().Trim() != "") table1.Rows[i]["dchi"] = table1.Rows[i]["dien_thoai"].ToString().Trim() + "***" + table1.Rows[i]["dchi"].ToString().Trim();
                    }
                }
                // Company type "000" and unit 200 use the longer column list, which carries
                // quan_huyen, calralix_xa and so_kien; all other layouts use the shorter list.
                // Both lists are passed to P_BO_COT with the flag 1.
                if (b_kieu_cty == "000" | NSD.ma_dvi == "200")
                {
                    Cthuvien.bang.P_BO_COT(ref table1, "stt,so_bill,bill_dtac,loai_bp,ma_kh,phong,dien_thoai,ten_kh,dchi,tinh,quan_huyen,calralix_xa,huyen,kluong,so_kien,dv,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu,cuoc_phat", 1);
                }
                else
                {
                    Cthuvien.bang.P_BO_COT(ref table1, "stt,so_bill,bill_dtac,loai_bp,ma_kh,ten_kh,dien_thoai,phong,tinh,quan_huyen,dchi,huyen,kluong,dv,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu,cuoc_phat", 1);
                }
                // From here on the file's ghi_chu column is read as cuoc_chinh. A new ghi_chu
                // column is added later. Before the fee loop overwrites cuoc_chinh, the text in
                // cuoc_chinh is copied into that new column.
                Cthuvien.bang.P_DOI_TENCOL(ref table1, "ghi_chu", "cuoc_chinh");
                // An exception from either rename is swallowed. The import then goes on under the
                // old names, and any later access to vung_sau or so_hieu fails inside its own
                // catch.
                try
                {
                    Cthuvien.bang.P_DOI_TENCOL(ref table1, "dv", "vung_sau");
                    Cthuvien.bang.P_DOI_TENCOL(ref table1, "so_bill", "so_hieu");
                }
                catch { }
                if (this.trang_thai.Text == "Hoàn thành" & b_file_bstt == 0)
                {
                    Cthuvien.bang.P_DON(ref table1, "ma_kh");
                }
                // A row with both ma_kh and so_hieu blank gets the marker "xoa", the value passed
                // to P_BO_HANG next. All other rows get an upper-cased ma_kh. pt_tt is trimmed and
                // upper-cased so the later P/T/C test is case-insensitive. ng_nhan is overwritten
                // with the current user's nsd.
                for (int i = 0; i < table1.Rows.Count; i++)
                {
                    if (table1.Rows[i]["ma_kh"].ToString().Trim() == "" & table1.Rows[i]["so_hieu"].ToString().Trim() == "")
                    {
                        table1.Rows[i]["ma_kh"] = "xoa";
                    }
                    else
                    {
                        table1.Rows[i]["ma_kh"] = table1.Rows[i]["ma_kh"].ToString().ToUpper();
                    }
                    table1.Rows[i]["pt_tt"] = table1.Rows[i]["pt_tt"].ToString().Trim().ToUpper();
                    table1.Rows[i]["ng_nhan"] = NSD.nsd;
                }
                // Every column the fee loop writes is added here as an untyped string column.
                // tong_cuoc is given the string type explicitly.
                Cthuvien.bang.P_BO_HANG(ref table1, "ma_kh", "xoa");
                table1.Columns.Add("cot_1");
                table1.Columns.Add("cuoc_bs");
                table1.Columns.Add("p_phi");
                table1.Columns.Add("tong_cuoc", typeof(string));
                table1.Columns.Add("vat");
                table1.Columns.Add("dthu");
                table1.Columns.Add("ghi_chu");
                table1.Columns.Add("ch_ct");
                table1.Columns.Add("so_id");
                table1.Columns.Add("ma_dvi");
                table1.Columns.Add("ma_dvi_htai");
                table1.Columns.Add("ten_ctu");
                table1.Columns.Add("so_id_ctu");
                table1.Columns.Add("ngay_ht");
                table1.Columns.Add("nsd");
                table1.Columns.Add("bang_cuoc");
                // Columns.Add throws when the name already exists, which happens when the select
                // read cuoc_phat from the file. Catching it lets that column keep the file values.
                try
                {
                    table1.Columns.Add("cuoc_phat");
                }
                catch { }
                table1.Columns.Add("cuoc_phat_bs");
                table1.Columns.Add("c_k");
                table1.Columns.Add("ma_tinh");
                table1.Columns.Add("dthu_qd");
                table1.Columns.Add("cuoc_hx");
                table1.Columns.Add("knoi");
                table1.Columns.Add("so_cod");
                table1.Columns.Add("tien_hd");
                table1.Columns.Add("so_hd");
                table1.Columns.Add("cuoc_cod");
                table1.Columns.Add("cuoc_ct");
                table1.Columns.Add("cuoc_cod_dtac");
                table1.Columns.Add("cuoc_ct_dtac");
                // Each added column is passed to P_DOI_VTRI with an existing column as the second
                // argument. cot_1 appears only as the anchor for ghi_chu and is then passed to
                // P_BO_COT.
                Cthuvien.bang.P_DOI_VTRI(ref table1, "cuoc_bs", "pt_tt");
                Cthuvien.bang.P_DOI_VTRI(ref table1, "p_phi", "kluong_qd");
                Cthuvien.bang.P_DOI_VTRI(ref table1, "tong_cuoc", "ng_nhan");
                Cthuvien.bang.P_DOI_VTRI(ref table1, "vat", "ng_phat");
                Cthuvien.bang.P_DOI_VTRI(ref table1, "dthu", "khai_gia");
                Cthuvien.bang.P_DOI_VTRI(ref table1, "ghi_chu", "cot_1");
                Cthuvien.bang.P_BO_COT(ref table1, "cot_1");
                table1.TableName = "bill";
                // In the b_file_bstt == 1 mode, the table is sent as XML to the
                // CPN_BSTT_EXCEL_NH_KVIET_1 procedure, and the table that comes back replaces
                // table1. Every later step therefore works on the columns the procedure returns.
                if (b_file_bstt == 1)
                {
                    Cthuvien.bang.P_DOI_TENCOL(ref table1, "calralix_xa", "xa");
                    string xml_1 = Cthuvien.bang.bang_xml_full(table1);
                    DataTable dt_cat;
                    dt_cat = Cthuvien.dbsql.Fdt_LKE(xml_1, "CPN_BSTT_EXCEL_NH_KVIET_1");
                    table1 = dt_cat;
                }
                // Status turns "C" as soon as any row's tinh has two characters. It then stays "C"
                // for the whole fee loop, which stores tinh as ma_tinh directly instead of looking
                // it up.
                string Status = "K";
                int dong = 0; int dong1 = 0;
                if (trang_thai.Text == "Hoàn thành")
                {
                    // The first row's tinh length sets the rule for the rest of the file. If the
                    // first value has 3 characters, any 2-character value stops the import. If it
                    // has 2, any value of another length stops it. For example, "ABC" followed by
                    // "AB" fails at index 1. The reported number is the zero-based index i.
                    for (int i = 0; i < table1.Rows.Count; i++)
                    {
                        if (i == 0)
                        {
                            dong1 = table1.Rows[i]["tinh"].ToString().Length;
                        }
                        dong = table1.Rows[i]["tinh"].ToString().Length;
                        if (dong1 == 3 & dong == 2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                            return;
                        }
                        if (dong1 == 2 & dong != 2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());                            
                            return;
                        }
                        if (dong == 2)
                        {
                            Status = "C";
                        }
                        // A failed parse of cod only shows a message and lets the loop go on,
                        // leaving the text as it was. The int.Parse in the fee loop then rejects
                        // it and stops. Math.Round with no mode rounds halves to even, so 2.5
                        // becomes 2.
                        table1.Rows[i]["ghi_chu"] = table1.Rows[i]["cuoc_chinh"].ToString();
                        try
                        {
                            table1.Rows[i]["cod"] = Math.Round(double.Parse(table1.Rows[i]["cod"].ToString()));
                        }
                        catch
                        {
                            MessageBox.Show("loi:tien cod bill thu " + (i + 1).ToString() + ":loi");
                        }

                        // huyen must be exactly "0" or "1". This check is what lets the fee loop
                        // call int.Parse on it without a guard. Any other value stops the import
                        // at the reported bill number.
                        string lyhx = table1.Rows[i]["huyen"].ToString();
                        if (lyhx != "0" & lyhx != "1")
                        {
                            MessageBox.Show("loi:thong tin huyen xa bill " + (i + 1).ToString() + ":loi");
                            return;
                        }
                        // Only the payment codes P, T and C are accepted. Case was already
                        // normalized in the earlier loop.
                        string pt = table1.Rows[i]["pt_tt"].ToString().Trim();
                        if (pt != "P" & pt != "T" & pt != "C")
                        {
                            MessageBox.Show("loi:thong tin thanh toan " + (i + 1).ToString() + ":loi");
                            return;
                        }
                    }
                }

                DataTable table2 = table1.Copy();
                Cthuvien.bang.P_BO_COT(ref table2, new string[] { "so_hieu", "khai_gia" }, 1);
                Cthuvien.bang.P_BO_COT(ref table1, "khai_gia");

                // The text now in cuoc_chinh is copied to ghi_chu here, because the fee loop next
                // sets cuoc_chinh to a number for every row.
                Cthuvien.bang.P_CH_GTRI(ref table1, "cuoc_chinh", "ghi_chu");
                string ma_kh = "";
                int ch_dv = 0;
                // The rate table name starts as "TUPHAT". Units 530 and 630 override it with their
                // own names. It is stored in every row's bang_cuoc and sent to CPN_MA_COD_CT for
                // the partner-side COD fees.
                string bang_cuoc1 = "TUPHAT";
                try
                {
                    ma_bcuoc.SelectedValue.ToString();
                }
                catch { }
                if (b_kieu_cty == "740") bang_cuoc1 = "TUPHAT";
                if (NSD.ma_dvi == "530") bang_cuoc1 = "VP";
                if (NSD.ma_dvi == "630") bang_cuoc1 = "ASEAN";
                if (trang_thai.Text == "Hoàn thành")
                {
                    Cthuvien.bang.P_DON(ref table1, "ma_kh");
                }
                // These two settings flags are read once per import rather than per row. They pick
                // the surcharge formula inside the loop.
                string vp_ppnl = "K", ppnl_cod = "K";
                if (Cthuvien.lenh.FQL_KTRA("ppnl_dv") == "C") vp_ppnl = "C";
                if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C") ppnl_cod = "C";
                // New row ids count up from 10001 and are reset on every import. For example,
                // three rows with blank or "0" so_id get 10001, 10002 and 10003, while rows that
                // already have an id keep it.
                b_id_dong_moi = 10001;
                for (int i = 0; i < table1.Rows.Count; i++)
                {
                    // Any exception while processing a row lands in the catch at the end of the
                    // loop, which shows the message and abandons the whole import.
                    try
                    {
                        if (table1.Rows[i]["so_id"].ToString() == "0" | table1.Rows[i]["so_id"].ToString().Trim() == "")
                        {
                            table1.Rows[i]["so_id"] = b_id_dong_moi;
                            b_id_dong_moi++;
                        }
                        string tinh_gui = table1.Rows[i]["tinh"].ToString().Trim();
                        if (tinh_gui != "")
                        {
                            // When the currency box reads "USD", no province lookup runs and
                            // ma_tinh stays empty for the row.
                            if (ma_nt.Text == "USD")
                            {
                            }
                            else
                            {
                                // With Status "K", tinh is matched against the ma_tinh column of
                                // the cached province table, and the first cell of the first match
                                // becomes ma_tinh. With no match, Rows[0] throws, and the import
                                // stops with the row's one-based number. With Status "C", the raw
                                // tinh value is stored.
                                DataTable tinh = new DataTable();
                                if (Status == "K")
                                {
                                    tinh = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_tinh, "ma_tinh", tinh_gui);
                                }
                                string tinh_ma = tinh_gui;
                                try
                                {
                                    if (Status == "K")
                                    {
                                        tinh_ma = tinh.Rows[0][0].ToString();
                                    }
                                    table1.Rows[i]["ma_tinh"] = tinh_ma;
                                }
                                catch
                                {
                                    MessageBox.Show("Lỗi:mã tỉnh dòng" + (i + 1).ToString());
                                    return;
                                }
                            }
                        }

                        //kết thúc kiểm tra

                        if (trang_thai.Text == "Hoàn thành")
                        {
                            // Fees are computed only in the "Hoàn thành" state. Unit 190 first
                            // maps the customer code through P_HOI_MA_kh. The code must then
                            // appear in the ma column of the cached customer table, or the import
                            // stops naming the missing code.
                            table1.Rows[i]["bang_cuoc"] = bang_cuoc1;
                            ma_kh = table1.Rows[i]["ma_kh"].ToString();
                            if (NSD.ma_dvi == "190")
                            {
                                ma_kh = P_HOI_MA_kh(ma_kh);
                            }
                            DataTable dt_bpvn = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_ma_kh, "ma", ma_kh);
                            if (dt_bpvn.Rows.Count > 0)
                            {
                            }
                            else
                            {
                                MessageBox.Show("loi: Mã kh " + ma_kh + " chưa khai báo");
                                return;
                            }
                            // A blank loai_bp stops the import. The stt value shown comes from the
                            // file, not from the loop index.
                            string loai_bp = table1.Rows[i]["loai_bp"].ToString();
                            if (loai_bp == "")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + table1.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                                return;
                            }                            
                            // ch_dv is 0 or 1, as checked earlier. It and the province are passed
                            // to the COD fee procedures.
                            ch_dv = int.Parse(table1.Rows[i]["huyen"].ToString());
                            // vung_sau holds an extra amount from the file, and "0" counts as
                            // empty. A positive whole value moves into cuoc_bs and vung_sau is
                            // reset to "0"; for example, "5000" gives cuoc_bs 5000. Text that
                            // chuyen_int cannot convert leaves cuoc_bs as it was.
                            string dr = table1.Rows[i]["vung_sau"].ToString();
                            if (dr == "0") dr = "";
                            string ds = table1.Rows[i]["kluong"].ToString();
                            string tinh_nhan = this.tinh_gui.Text;

                            int i_Status = 0;
                            if (Status == "C") i_Status = 1;
                            int ch_ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);                            
                            // cuoc_chinh is set to the fixed amount 8000 for every row, and
                            // cuoc_hx to 0. b_phu_phi is zeroed here per row before the surcharge
                            // formulas read it.
                            table1.Rows[i]["cuoc_chinh"] = 8000;
                            table1.Rows[i]["cuoc_hx"] = 0;
                            b_phu_phi = 0;
                            string dv_nhan = this.tinh_gui.Text;
                            if (dr != "" & dr != "0")
                            {
                                int i_vung = 0;
                                try { i_vung = chuyen_int(dr); } catch { }
                                if (i_vung > 0)
                                {
                                    table1.Rows[i]["cuoc_bs"] = i_vung;
                                    table1.Rows[i]["vung_sau"] = "0";
                                }
                            }

                            // A cod other than "0" goes through the COD branch. The bill number is
                            // stored in so_cod and so_hd, and the cod amount in tien_hd. A cod
                            // that int.Parse rejects stops the import with the zero-based index. A
                            // zero or negative amount skips the fee lookup.
                            if (table1.Rows[i]["cod"].ToString() != "0")
                            {
                                int icod = 0;
                                string so_tien_cod = table1.Rows[i]["so_hieu"].ToString();
                                try
                                {
                                    icod = int.Parse(table1.Rows[i]["cod"].ToString());
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show("loi:tien cod dong " + i.ToString() + ":loi");
                                    return;
                                }
                                table1.Rows[i]["so_cod"] = so_tien_cod;
                                table1.Rows[i]["tien_hd"] = table1.Rows[i]["cod"].ToString();
                                table1.Rows[i]["so_hd"] = so_tien_cod;

                                DataTable dt_tinh = new DataTable();
                                DataTable dt_tinh_rut = new DataTable();
                                if (icod > 0)
                                {
                                    // Units 180 to 185, 300 and 990 call CPN_MA_COD_SP_CT, which
                                    // also receives loai_bp. The others call CPN_MA_COD_CT. A
                                    // second CPN_MA_COD_CT call keyed by the rate table name
                                    // instead of the customer gives the partner-side amounts.
                                    if (NSD.ma_dvi == "180" | NSD.ma_dvi == "181" | NSD.ma_dvi == "182" | NSD.ma_dvi == "183" | NSD.ma_dvi == "184" | NSD.ma_dvi == "185" | NSD.ma_dvi == "300" | NSD.ma_dvi == "990")
                                    {
                                        object[] sadd2 = new object[] { ma_kh, icod, tinh_gui, ch_dv, 0, loai_bp };
                                        dt_tinh = Cthuvien.dbsql.Fdt_LKE(sadd2, "CPN_MA_COD_SP_CT");
                                    }
                                    else
                                    {
                                        object[] sadd1 = new object[] { ma_kh, icod, tinh_gui, ch_dv, 0 };
                                        dt_tinh = Cthuvien.dbsql.Fdt_LKE(sadd1, "CPN_MA_COD_CT");
                                    }
                                    object[] sadd = new object[] { bang_cuoc1, icod, tinh_gui, ch_dv, 0 };
                                    dt_tinh_rut = Cthuvien.dbsql.Fdt_LKE(sadd, "CPN_MA_COD_CT");
                                    // The thu_ho and chuyen_tien amounts are added onto the
                                    // existing surcharge. For example, cuoc_bs 5000 with thu_ho
                                    // 10000 and chuyen_tien 3000 gives 18000; the partner amounts
                                    // build cuoc_phat_bs the same way. If either lookup returns no
                                    // row, Rows[0] throws, the empty catch skips the rest, and the
                                    // row keeps its earlier values.
                                    try
                                    {
                                        table1.Rows[i]["cuoc_cod"] = chuyen_int(dt_tinh.Rows[0]["thu_ho"].ToString());
                                        table1.Rows[i]["cuoc_ct"] = dt_tinh.Rows[0]["chuyen_tien"].ToString();

                                        table1.Rows[i]["cuoc_cod_dtac"] = chuyen_int(dt_tinh_rut.Rows[0]["thu_ho"].ToString());
                                        table1.Rows[i]["cuoc_ct_dtac"] = dt_tinh_rut.Rows[0]["chuyen_tien"].ToString();
                                        table1.Rows[i]["cuoc_bs"] = chuyen_int(table1.Rows[i]["cuoc_bs"].ToString()) + chuyen_int(dt_tinh.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_tinh.Rows[0]["chuyen_tien"].ToString());
                                        table1.Rows[i]["cuoc_phat_bs"] = chuyen_int(table1.Rows[i]["cuoc_phat_bs"].ToString()) + chuyen_int(dt_tinh_rut.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_tinh_rut.Rows[0]["chuyen_tien"].ToString());
                                        // The note " Thu <amount>; " is prefixed to ghi_chu only
                                        // when it is not already there, and never for unit 150.
                                        string ghi_chu3 = " Thu " + Cthuvien.chuyen.CH_CSO(table1.Rows[i]["tien_hd"].ToString(), -1) + "; ";
                                        if (!table1.Rows[i]["ghi_chu"].ToString().Contains(ghi_chu3))
                                        {
                                            if (NSD.ma_dvi == "150")
                                            {
                                            }
                                            else table1.Rows[i]["ghi_chu"] = ghi_chu3 + " " + table1.Rows[i]["ghi_chu"].ToString(); 
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                            //Tinh cuoc chinh, vat, phu phi
                            double cuoc1 = 0, cuoc_phat1 = 0;
                            // The base total is cuoc_chinh plus cuoc_bs; for example, 8000 + 18000
                            // gives tong_cuoc 26000. A cuoc_phat value that does not parse as a
                            // double leaves cuoc_cod at 0.
                            cuoc1 = chuyen_int(table1.Rows[i]["cuoc_chinh"].ToString());
                            cuoc_phat1 = chuyen_int(table1.Rows[i]["cuoc_bs"].ToString());
                            table1.Rows[i]["tong_cuoc"] = (cuoc_phat1 + cuoc1).ToString();
                            double pphi = 0, vat = 0, cuoc_vat = 0, cuoc_dth = cuoc1 + cuoc_phat1, cuoc_cod = 0;
                            try
                            {
                                cuoc_cod = double.Parse(table1.Rows[i]["cuoc_phat"].ToString());
                            }
                            catch { }
                            // With the ppnl_dv flag on, the surcharge uses away-from-zero
                            // rounding. Without it, the surcharge is taken on cuoc1 alone with
                            // Math.Round's default round-half-to-even, so 2.5 becomes 2 there but
                            // 3 under AwayFromZero. cuoc_vat is still 0 at this point.
                            if (vp_ppnl == "C")
                            {
                                if (ppnl_cod == "C")
                                    pphi = Math.Round((cuoc1 + cuoc_phat1) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                else
                                    pphi = Math.Round(((cuoc1 + cuoc_phat1) - cuoc_vat) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                                pphi = Math.Round((cuoc1) * b_phu_phi / 100);

                            // The VAT rate depends on the entry date in ngay_nh, as converted to a
                            // number by CNG_SO. Values below the threshold use 10 and the rest use
                            // 8. ngay_nh is read here before it is overwritten after the loop.
                            if (Cthuvien.chuyen.CNG_SO(ngay_nh.Text) < 20230700)
                            {
                                b_vat = 10;
                                b_vat_dv = 10;
                            }
                            else
                            {
                                b_vat = 8;
                                b_vat_dv = 8;
                            }
                            double d_vat = b_vat / 100;
                            // For VND, VAT is the rate applied to main charge, surcharge and fee
                            // together, rounded to 3 decimals. For other currencies, the fee is
                            // recomputed on both charges at 3 decimals and VAT is rounded to 4
                            // decimals.
                            if (ma_nt.Text == "VND")
                            {
                                if (b_vat > 0)
                                {
                                    if (b_vat_dv == 0)
                                        vat = Math.Round((cuoc1 + pphi) * d_vat, 3, MidpointRounding.AwayFromZero) + Math.Round((cuoc_phat1) / (10 + d_vat), 3, MidpointRounding.AwayFromZero);
                                    else
                                        vat = Math.Round((cuoc1 + cuoc_phat1 + pphi) * d_vat, 3, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    vat = Math.Round((cuoc1 + cuoc_phat1 + pphi) / (10 + d_vat * 10), 3, MidpointRounding.AwayFromZero);
                                }
                            }
                            else
                            {
                                pphi = Math.Round((cuoc1 + cuoc_phat1) * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                                if (b_vat > 0)
                                {
                                    vat = Math.Round((cuoc1 + cuoc_phat1 + pphi) * d_vat, 4, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    vat = Math.Round((cuoc1 + cuoc_phat1 + pphi) / (10 + d_vat * 10), 3, MidpointRounding.AwayFromZero);
                                }
                            }
                            // The revenue total is charges plus fee, with VAT added on top when
                            // both rates are positive.
                            cuoc_vat = cuoc1 + cuoc_phat1 + pphi;

                            if (b_vat > 0)
                            {
                                if (b_vat_dv > 0)
                                    cuoc_vat += vat;
                                else
                                    cuoc_vat = cuoc1 + Math.Round((cuoc_phat1) / (10 + d_vat * 10) * 10, 0, MidpointRounding.AwayFromZero) + pphi + vat;
                            }
                            // With the VAT box unchecked, VAT is dropped and revenue is charges
                            // plus fee. If the rate is also zero, each amount is first divided by
                            // (1 + d_vat) and rounded to a whole number.
                            if (chk_vat.Checked == false)
                            {
                                if (b_vat == 0)
                                {
                                    cuoc1 = Math.Round(cuoc1 / (1 + d_vat), 0, MidpointRounding.AwayFromZero);
                                    cuoc_phat1 = Math.Round(cuoc_phat1 / (1 + d_vat), 0, MidpointRounding.AwayFromZero);
                                    cuoc_dth = cuoc1 + cuoc_phat1;
                                    pphi = Math.Round(pphi / (1 + d_vat), 0, MidpointRounding.AwayFromZero);                                    
                                }
                                vat = 0;
                                cuoc_vat = cuoc1 + cuoc_phat1 + pphi;
                            }
                            table1.Rows[i]["tong_cuoc"] = cuoc_dth + pphi;
                            table1.Rows[i]["cuoc_phat"] = cuoc_cod;
                            table1.Rows[i]["p_phi"] = pphi;
                            table1.Rows[i]["vat"] = vat;
                            table1.Rows[i]["dthu"] = cuoc_vat;
                            // For USD, the converted revenue is rounded to a whole number after
                            // multiplying by b_tg; for example, 12.5 times 24000 gives 300000.
                            // Other currencies copy the revenue unchanged.
                            if (ma_nt.Text == "USD")
                            {
                                table1.Rows[i]["dthu_qd"] = Math.Round(cuoc_vat * b_tg, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                table1.Rows[i]["dthu_qd"] = cuoc_vat;
                            }
                            table1.Rows[i]["ch_ct"] = 1;
                            // Blank surcharge and partner columns are set to "0".
                            if (table1.Rows[i]["cuoc_bs"].ToString() == "") table1.Rows[i]["cuoc_bs"] = "0";
                            if (table1.Rows[i]["cuoc_phat"].ToString() == "") table1.Rows[i]["cuoc_phat"] = "0";
                            if (table1.Rows[i]["cuoc_phat_bs"].ToString() == "") table1.Rows[i]["cuoc_phat_bs"] = "0";

                            // Units 180 to 185 let a non-zero doanh_thu from the file replace the
                            // computed revenue. For VND with positive VAT, the amounts are worked
                            // back from it. With d_vat at 0.1 the divisor is 11, so revenue 110000
                            // gives VAT 10000 and tong_cuoc 100000. With no surcharge and no fee
                            // rate, that also gives cuoc_chinh 100000 and p_phi 0.
                            if (bieu_bang_bao == "C")
                            {
                                if (table1.Rows[i]["doanh_thu"].ToString() != "" & table1.Rows[i]["doanh_thu"].ToString() != "0")
                                {
                                    double doanh_thu = double.Parse(table1.Rows[i]["doanh_thu"].ToString());
                                    table1.Rows[i]["dthu"] = doanh_thu.ToString();
                                    if (ma_nt.Text == "USD")
                                    {
                                        table1.Rows[i]["dthu_qd"] = Math.Round(doanh_thu * b_tg, 0, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        table1.Rows[i]["dthu_qd"] = doanh_thu;
                                    }
                                    if (vat > 0)
                                    {
                                        if (ma_nt.Text == "VND")
                                        {
                                            vat = Math.Round(doanh_thu / (10 + d_vat * 10));
                                            table1.Rows[i]["vat"] = vat;
                                            table1.Rows[i]["tong_cuoc"] = doanh_thu - vat;
                                            cuoc1 = Math.Round((doanh_thu - vat - cuoc_phat1) / (1 + b_phu_phi / 100));
                                            table1.Rows[i]["cuoc_chinh"] = cuoc1;
                                            table1.Rows[i]["p_phi"] = doanh_thu - vat - cuoc_phat1 - cuoc1;
                                        }
                                        else
                                        {
                                            vat = Math.Round(doanh_thu / (10 + d_vat * 10), 2);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Outside "Hoàn thành", no fees are computed. The bill number fills
                            // so_cod and so_hd, every money column is set to "0", and blank
                            // weights become "0". Unit 920 keeps the cuoc_phat it read from the
                            // file.
                            table1.Rows[i]["so_cod"] = table1.Rows[i]["so_hieu"];
                            table1.Rows[i]["so_hd"] = table1.Rows[i]["so_hieu"];
                            table1.Rows[i]["cuoc_cod"] = "0";
                            table1.Rows[i]["cuoc_ct"] = "0";
                            table1.Rows[i]["cuoc_cod_dtac"] = "0";
                            table1.Rows[i]["cuoc_ct_dtac"] = "0";
                            table1.Rows[i]["cuoc_bs"] = "0";
                            table1.Rows[i]["cuoc_phat_bs"] = "0";
                            table1.Rows[i]["tong_cuoc"] = "0";
                            if (NSD.ma_dvi == "920")
                            {
                            }
                            else
                            {
                                table1.Rows[i]["cuoc_phat"] = "0";
                            }
                            table1.Rows[i]["p_phi"] = "0";
                            table1.Rows[i]["vat"] = "0";
                            table1.Rows[i]["dthu_qd"] = "0";
                            table1.Rows[i]["dthu"] = "0";
                            if (table1.Rows[i]["kluong"].ToString().Trim() == "")
                            {
                                table1.Rows[i]["kluong"] = "0";
                            }
                            if (table1.Rows[i]["kluong_qd"].ToString().Trim() == "")
                            {
                                table1.Rows[i]["kluong_qd"] = "0";
                            }
                            table1.Rows[i]["cuoc_hx"] = "0";
                            table1.Rows[i]["cuoc_chinh"] = "0";
                            table1.Rows[i]["tien_hd"] = "0";
                            table1.Rows[i]["ch_ct"] = 1;
                            table1.Rows[i]["cuoc_bs"] = "0";
                            table1.Rows[i]["cuoc_phat_bs"] = "0";

                        }
                    }
                    catch (Exception ex)
                    {
                        // The row number shown is the zero-based index plus two, and the grid is
                        // left unchanged.
                        MessageBox.Show(ex.Message + " lỗi dòng " + (i + 2).ToString());
                        return;
                    }
                }
                // The document name and entry date are set to today only after the loop. The rows
                // therefore used the earlier ngay_nh for their VAT rate.
                ten_ctu.Text = "Nhap tu dong" + System.DateTime.Now.ToString("dd/MM/yyyy");
                ngay_nh.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
                // doanh_thu is removed for units 180 to 185 before binding. The table then goes to
                // gr_lke through ultraDataSource1, b_excel is set to "C", and the grid helpers run
                // in order after binding.
                if (bieu_bang_bao == "C") { Cthuvien.bang.P_BO_COT(ref table1, "doanh_thu"); }
                Cthuvien.bang.bang_ultra(ref ultraDataSource1, table1);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = true;
                b_excel = "C";
                gr_sua(gr_lke);
                chung_tu_tong(gr_lke);
                Cthuvien.grid2.P_DAT_STT(gr_lke);
            }
            catch (Exception ex)
            {
                // Any exception not caught inside the method shows its message and leaves the grid
                // as it was. This includes provider or file errors, an unknown sheet or column in
                // the select, and an adapter with no select command.
                MessageBox.Show(ex.Message);

            }

        }
    }

}
