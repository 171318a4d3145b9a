/*
 * Reads a sheet chosen by the user through OLE DB into a DataTable, reshapes it into a fixed
 * all-text column layout, prices each row, and binds the result to the gr_lke grid. nhap_file
 * picks the provider and SELECT from the file type, b_kieu_cty and the unit code returned by
 * Fse_KTRA. It then converts every column to string, promotes the header row when the connection
 * does not, and adds the calculated columns. When trang_thai reads "Hoàn thành" it validates the
 * rows, looks up customer, province, freight, service and COD figures through stored procedures,
 * and derives surcharge, VAT and revenue; otherwise it zeroes the fee columns. State is shared
 * with the rest of the form through fields such as b_file_bstt, b_vat, b_vat_dv, b_tg, b_phu_phi
 * and b_id_dong_moi, and every validation failure shows a message and returns before the grid is
 * bound.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Management;
using Infragistics.Win.UltraWinGrid;

using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid.ExcelExport;

using Encoding = System.Text.Encoding;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_kg : Cthuvien.fnhap
    {
        /// <summary>
        /// Runs the whole import in one call on the UI thread: file choice, read, reshaping,
        /// per-row pricing and grid binding. An early return leaves fields already changed
        /// (b_so_id_ctu, b_so_id_sdbs, b_id_dong_moi, b_phu_phi) as they are, while the grid is
        /// rebound only at the very end.
        /// </summary>
        private void nhap_file()
        {
            // Reset before the dialog opens, so even a cancelled import leaves b_so_id_ctu at "0".
            b_so_id_ctu = "0";

            // These four local flags are tested for "C" to turn a branch on and hold "K"
            // otherwise. kt_vung_sau enables the doanh_thu override and the later P_BO_COT of that
            // column. kt_text_sheet "K" means the first data row must be promoted to column names.
            // kt_chang_phi chooses the query path when b_kieu_cty is "740".
            string kt_vung_sau = "K";
            string kt_text_sheet = "K";
            string kt_namme_sheet = "K";
            string kt_chang_phi = "K";
            // b_so_id_sdbs mirrors b_file_bstt: "1" when it is 1 and "0" for any other value.
            if (b_file_bstt == 1)
            {
                b_so_id_sdbs = "1";
            }
            else
                b_so_id_sdbs = "0";
            // se is read once, and its ma_dvi drives every unit-specific branch below.
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA(); 

            // These six unit codes are the ones whose sheet query selects a doanh_thu column, so
            // only for them can the revenue override read that column.
            if (se.ma_dvi == "180"|| se.ma_dvi == "181" || se.ma_dvi == "182" || se.ma_dvi == "183" || se.ma_dvi == "184" || se.ma_dvi=="185")            
            {
                kt_vung_sau = "C";
            }
            // filename stays empty when the dialog is cancelled, and the empty branch below then
            // ends the method without touching the grid.
            string filename = string.Empty;
            DataTable dt = new DataTable();

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            openFileDialog.Title = "Select a Excel file";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
                filename = openFileDialog.FileName;
            if (filename == string.Empty) { }
            else
            {
                try
                {
                   
                    // The connection is never opened explicitly, because OleDbDataAdapter.Fill
                    // opens a closed connection itself and closes it again.
                    OleDbConnection conn = new OleDbConnection();

                    // The xlsx test looks for the text anywhere in the path. HDR=NO returns the
                    // header row as data, which is why kt_text_sheet stays "K" here and the header
                    // is promoted by hand later. IMEX=1 with ImportMixedTypes=Text returns mixed
                    // columns as text, judging types from the first 100 rows.
                    if (filename.Contains("xlsx") & se.ma_dvi == "210") 
                    {
                        conn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filename + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;TypeGuessRows=100;ImportMixedTypes=Text\";";
                        kt_chang_phi = "C";
                        kt_text_sheet = "K";
                    }
                    else if (filename.Contains("xlsx"))
                    {
                        // Without HDR the provider takes the first row as column names, so
                        // kt_text_sheet is "C" and the manual promotion is skipped.
                        conn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filename + ";Extended Properties=\"Excel 12.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
						kt_namme_sheet = "C";
                        kt_chang_phi = "C";
                        kt_text_sheet = "C";
                    }
                    else
                    {
                        // Older .xls files go through the Jet provider with HDR=NO, so their
                        // header row is also promoted by hand.
                        conn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filename + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO\";";
						kt_namme_sheet = "C";
						kt_chang_phi = "K"; kt_text_sheet = "K";
                    }

                    // An adapter built this way has no select command; the branches below replace
                    // it. A later matching branch overrides an earlier one, so the unit-code
                    // branches win over the b_kieu_cty ones. If no branch matches, Fill fails and
                    // the outer catch shows the provider's message.
                    OleDbDataAdapter adapter = new OleDbDataAdapter();
                    
                    if (b_kieu_cty == "" || b_kieu_cty == "200")
                    {
                        adapter = new OleDbDataAdapter("select * from  [Sheet1$]", conn);
                    }
                    // For b_kieu_cty "740", unit "160" gets the named column list on both paths;
                    // the kt_chang_phi split changes only the flags.
                    if (b_kieu_cty == "740")
                    {
                        if (kt_chang_phi == "K")
                        {
							adapter = new OleDbDataAdapter("select * from  [Sheet1$]", conn);
                            kt_namme_sheet = "K"; kt_text_sheet = "K";

                            if (se.ma_dvi == "160")
                            {
                             adapter = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", conn);
                                    kt_namme_sheet = "C";
                            }
                         
                        }
                        else
                        {
                            adapter = new OleDbDataAdapter("select * from  [Sheet1$]", conn);
                            kt_namme_sheet = "K";
                            if (se.ma_dvi == "160")
                            {
                                adapter = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", conn);
                                kt_namme_sheet = "C";
                            }
                        }
                    }
                    else if (se.ma_dvi == "920")
                    {
                        adapter = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia,cuoc_phat from  [Sheet1$]", conn);
                    }

                    // Each named column must exist in Sheet1 under that header, otherwise Fill
                    // throws and the outer catch reports it. doanh_thu is selected only here.
                    if (se.ma_dvi == "180" || se.ma_dvi == "181" || se.ma_dvi == "182" || se.ma_dvi == "182" || se.ma_dvi == "183" || se.ma_dvi == "184" || se.ma_dvi == "185")
                    {
                        adapter = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia, doanh_thu from [Sheet1$] ", conn);
                    }
                    // dien_thoai is selected here so that it can be merged into dchi further down.
                    if (se.ma_dvi == "150" || se.ma_dvi == "360" || se.ma_dvi == "850")
                    {
                        adapter = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dien_thoai, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from [Sheet1$] ", conn);
                    }
                    // For this unit, the sheet's dien_thoai is read into the phong column.
                    if (se.ma_dvi == "310")
                    {
                        adapter = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, dien_thoai as phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", conn);
                    }
                    if (se.ma_dvi == "631")
                    {
                        adapter = new OleDbDataAdapter("select * from  [Sheet1$]", conn);
                    }


                    adapter.Fill(dt);
                    // Clone copies only the schema, and a DataColumn's DataType can be changed
                    // only while the table has no rows. So the types are switched to string before
                    // ImportRow copies the data in, and every later comparison with "" or "0"
                    // relies on these text values.
                    DataTable dtStringCols = dt.Clone();

                    for (int i = 0; i < dtStringCols.Columns.Count; i++)
                    {
                        dtStringCols.Columns[i].DataType = typeof(System.String);
                    }

                    foreach (DataRow row in dt.Rows)
                    {
                        dtStringCols.ImportRow(row);
                    }
                    // For headerless reads, each generated column is renamed to the text in its
                    // first row, so a column holding "so_bill" there becomes so_bill. A rename
                    // that throws is ignored, and that column keeps its generated name. The row is
                    // then dropped; on an empty sheet RemoveAt(0) throws and the outer catch
                    // reports it.
                    if (kt_text_sheet == "K")
                    {
                        for (int j = 0; j < dtStringCols.Columns.Count; j++)
                        {
                            try
                            {
                                dtStringCols.Columns[j].ColumnName = dtStringCols.Rows[0][j].ToString();
                            }
                            catch { }
                        }
                        dtStringCols.Rows.RemoveAt(0);
                    }
                    // In b_file_bstt mode, so_bill is passed to P_DON before any column is
                    // renamed.
                    if (b_file_bstt == 1)
                    {
                        Cthuvien.bang.P_DON(ref dtStringCols, "so_bill");
                    }
                    // These calls run one after another on the same table, each seeing the column
                    // order the previous one left, so their sequence must be kept.
                    if (b_kieu_cty == "740")
                    {
                        Cthuvien.bang.P_DOI_TENCOL(ref dtStringCols, "ten_nn", "ten_kh");
                        Cthuvien.bang.P_DOI_VTRI(ref dtStringCols, "ng_nhan", "ma_kh");
                        Cthuvien.bang.P_DOI_VTRI(ref dtStringCols, "ten_kh", "ng_phat");
                        Cthuvien.bang.P_DOI_VTRI(ref dtStringCols, "phong", "khai_gia");
                        Cthuvien.bang.P_DOI_VTRI(ref dtStringCols, "tinh", "pt_tt");
                        Cthuvien.bang.P_DOI_VTRI(ref dtStringCols, "dchi", "ng_nhan");
                        Cthuvien.bang.P_DOI_VTRI(ref dtStringCols, "huyen", "khai_gia");
                        Cthuvien.bang.P_DOI_VTRI(ref dtStringCols, "kluong", "ng_phat");
                        Cthuvien.bang.P_DOI_VTRI(ref dtStringCols, "dv", "pt_tt");
                        Cthuvien.bang.P_DOI_VTRI(ref dtStringCols, "cod", "ng_nhan");
                        Cthuvien.bang.P_DOI_VTRI(ref dtStringCols, "ghi_chu", "khai_gia");
                        Cthuvien.bang.P_DOI_VTRI(ref dtStringCols, "pt_tt", "ng_phat");
                        Cthuvien.bang.P_DOI_VTRI(ref dtStringCols, "ng_nhan", "ng_phat");
                        
                    }

                    // Example: dien_thoai "0901" and dchi "12 Main St" give dchi "0901***12 Main
                    // St"; a blank phone leaves dchi unchanged. The merge has to run before the
                    // P_BO_COT call below, whose column list does not name dien_thoai.
                    if (se.ma_dvi == "150" || se.ma_dvi == "360" || se.ma_dvi == "850")
                    {
                        for (int i=0;i< dtStringCols.Rows.Count;i++)
                        {
                            if (dtStringCols.Rows[i]["dien_thoai"].ToString().Trim()!="")
                                dtStringCols.Rows[i]["dchi"] = dtStringCols.Rows[i]["dien_thoai"].ToString().Trim() + "***" + dtStringCols.Rows[i]["dchi"].ToString().Trim();
                        }
                    }
                    Cthuvien.bang.P_BO_COT(ref dtStringCols, "stt,so_bill,bill_dtac,loai_bp,ma_kh,ten_kh,phong,tinh,dchi,huyen,kluong,dv,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu,cuoc_phat", 1);
                    // From here on, the sheet's note is read as cuoc_chinh, dv as vung_sau and
                    // so_bill as so_hieu; a new ghi_chu column is added further down. The last two
                    // calls share one try, so a failure in the first skips the second.
                    Cthuvien.bang.P_DOI_TENCOL(ref dtStringCols, "ghi_chu", "cuoc_chinh");
                    try
                    {
                        Cthuvien.bang.P_DOI_TENCOL(ref dtStringCols, "dv", "vung_sau");
                        Cthuvien.bang.P_DOI_TENCOL(ref dtStringCols, "so_bill", "so_hieu");
                    }
                    catch { }

                    // Applies only for the "Hoàn thành" status outside b_file_bstt mode.
                    if ((trang_thai).Text == "Hoàn thành" & b_file_bstt == 0)
                    {
                        Cthuvien.bang.P_DON(ref dtStringCols, "ma_kh");
                    }

                    // A row with both ma_kh and so_hieu blank gets the marker "xoa", the value
                    // then passed to P_BO_HANG. The marker is written only in that branch, so
                    // uppercasing real codes never alters it. pt_tt is trimmed and uppercased here
                    // so the later P/T/C check accepts lowercase input.
                    for (int i = 0; i < dtStringCols.Rows.Count; i++)
                    {
                        if (dtStringCols.Rows[i]["ma_kh"].ToString().Trim() == "" & dtStringCols.Rows[i]["so_hieu"].ToString().Trim() == "")
                        {
                            dtStringCols.Rows[i]["ma_kh"] = "xoa";
                        }
                        else
                        {
                            dtStringCols.Rows[i]["ma_kh"] = dtStringCols.Rows[i]["ma_kh"].ToString().ToUpper();
                        }
                        dtStringCols.Rows[i]["pt_tt"] = dtStringCols.Rows[i]["pt_tt"].ToString().Trim().ToUpper();
                        // Commas are stripped as thousands separators, so "1,250" becomes "1250"
                        // and the later double.Parse and int.Parse calls see plain digits.
                        dtStringCols.Rows[i]["kluong"] = dtStringCols.Rows[i]["kluong"].ToString().Trim().Replace(",", "");
                        dtStringCols.Rows[i]["cod"] = dtStringCols.Rows[i]["cod"].ToString().Trim().Replace(",", ""); ;
                        dtStringCols.Rows[i]["kluong_qd"] = dtStringCols.Rows[i]["kluong_qd"].ToString().Trim().Replace(",", ""); ;

                    }

                    Cthuvien.bang.P_BO_HANG(ref dtStringCols, "ma_kh", "xoa");
                    // Columns added without a type are strings, which keeps the whole table text.
                    dtStringCols.Columns.Add("cot_1");
                    dtStringCols.Columns.Add("cuoc_bs");
                    dtStringCols.Columns.Add("p_phi");
                    dtStringCols.Columns.Add("tong_cuoc", typeof(string));
                    dtStringCols.Columns.Add("vat");
                    dtStringCols.Columns.Add("dthu");
                    dtStringCols.Columns.Add("ghi_chu");
                    dtStringCols.Columns.Add("ch_ct");
                    dtStringCols.Columns.Add("so_id");
                    
                    dtStringCols.Columns.Add("ma_dvi");
                    dtStringCols.Columns.Add("ma_dvi_htai");
                    dtStringCols.Columns.Add("ten_ctu");
                    dtStringCols.Columns.Add("so_id_ctu");
                    dtStringCols.Columns.Add("ngay_ht");
                    dtStringCols.Columns.Add("nsd");
                    dtStringCols.Columns.Add("bang_cuoc");
                    // The 920 query already selects cuoc_phat, and adding a second column with
                    // that name throws DuplicateNameException, which this catch absorbs.
                    try
                    {
                        dtStringCols.Columns.Add("cuoc_phat");
                    }
                    catch { }
                    dtStringCols.Columns.Add("cuoc_phat_bs");
                    dtStringCols.Columns.Add("c_k");
                   
                    dtStringCols.Columns.Add("ma_tinh");
                    dtStringCols.Columns.Add("dthu_qd");
                    dtStringCols.Columns.Add("cuoc_hx");
                    dtStringCols.Columns.Add("knoi");

                    dtStringCols.Columns.Add("so_cod");
                    dtStringCols.Columns.Add("tien_hd");
                    dtStringCols.Columns.Add("so_hd");

                    dtStringCols.Columns.Add("cuoc_cod");
                    dtStringCols.Columns.Add("cuoc_ct");

                    dtStringCols.Columns.Add("cuoc_cod_dtac");
                    dtStringCols.Columns.Add("cuoc_ct_dtac");


                    // These placements use sheet columns as anchors. cot_1 exists only as the
                    // anchor for ghi_chu and goes to P_BO_COT right after.
                    Cthuvien.bang.P_DOI_VTRI(ref dtStringCols, "ten_kh", "phong");
                    Cthuvien.bang.P_DOI_VTRI(ref dtStringCols, "ten_kh", "tinh");
                    Cthuvien.bang.P_DOI_VTRI(ref dtStringCols, "cuoc_bs", "pt_tt");
                    Cthuvien.bang.P_DOI_VTRI(ref dtStringCols, "p_phi", "kluong_qd");
                    Cthuvien.bang.P_DOI_VTRI(ref dtStringCols, "tong_cuoc", "ng_nhan");
                    Cthuvien.bang.P_DOI_VTRI(ref dtStringCols, "vat", "ng_phat");
                    Cthuvien.bang.P_DOI_VTRI(ref dtStringCols, "dthu", "khai_gia");
                    Cthuvien.bang.P_DOI_VTRI(ref dtStringCols, "ghi_chu", "cot_1");
                   



                    Cthuvien.bang.P_BO_COT(ref dtStringCols, "cot_1");

                    // The table name is set before bang_xml serializes the table.
                    dtStringCols.TableName = "bill";

                    // In b_file_bstt mode, the table is sent as XML to CPN_BSTT_EXCEL_NH and
                    // replaced by whatever the procedure returns, so every step below works on the
                    // returned columns. Commas are stripped from cod once more before sending.
                    if (b_file_bstt == 1)
                    {
                        for (int i = 0; i < dtStringCols.Rows.Count; i++)
                        {
                            dtStringCols.Rows[i]["cod"] = dtStringCols.Rows[i]["cod"].ToString().Replace(",", "");
                        }
                        string xmll = Cthuvien.bang.bang_xml(dtStringCols);
                        DataTable dt_trave = Cthuvien.dbsql.Fdt_LKE(xmll, "CPN_BSTT_EXCEL_NH");

                        dtStringCols = dt_trave;
                    }


                    // kt_dc becomes "C" once any row's tinh has two characters. It later skips the
                    // province-code lookup and sets pp_tt to 1; outside the "Hoàn thành" status it
                    // stays "K".
                    string kt_dc = "K";
                    int ma_nhan=0, dc_nhan=0;
                    // kt phan noi tinh
                    if ((trang_thai).Text == "Hoàn thành")
                    {
                        // The first row's tinh length sets the rule for the batch. If it has three
                        // characters, any later two-character tinh fails; if it has two, every row
                        // must have two. Example: lengths 3, 3, 2 stop at the third row. These two
                        // messages report the zero-based i, so the first row appears as 0, unlike
                        // the i + 1 used below.
                        for (int i = 0; i < dtStringCols.Rows.Count; i++)
                        {
                            if (i == 0)
                            {
                                ma_nhan = dtStringCols.Rows[i]["tinh"].ToString().Length;
                            }
                            dc_nhan = dtStringCols.Rows[i]["tinh"].ToString().Length;
                            if (ma_nhan == 3 & dc_nhan == 2)
                            {
                                MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                                return;
                            }
                            if (ma_nhan == 2 & dc_nhan != 2)
                            {
                                MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                                return;
                            }
                            if (dc_nhan == 2)
                            {
                                kt_dc = "C"; 
                            }

                            // ghi_chu takes the sheet note before later steps put COD text in
                            // front of it.
                            dtStringCols.Rows[i]["ghi_chu"] = dtStringCols.Rows[i]["cuoc_chinh"].ToString();
                            // Math.Round without a mode rounds halves to even, so 2.5 becomes 2
                            // and 3.5 becomes 4. A blank or non-numeric cod fails parsing and
                            // stops the import with a message.
                            try
                            {
                                dtStringCols.Rows[i]["cod"] = Math.Round(double.Parse(dtStringCols.Rows[i]["cod"].ToString()));
                            }
                            catch
                            {
                                MessageBox.Show("loi:tien cod bill thu " + (i + 1).ToString() + ":loi");
                                return;
                            }

                            // huyen must be exactly "0" or "1", with no trimming, because it is
                            // later passed to int.Parse as ma_huyen.
                            string kiem_hahu = dtStringCols.Rows[i]["huyen"].ToString();
                            if (kiem_hahu != "0"& kiem_hahu != "1")
                            {
                                MessageBox.Show("loi:thong tin huyen xa bill " + (i + 1).ToString() + ":loi");
                                return;
                            }
                            // Only P, T or C are accepted for pt_tt, already uppercased above.
                            string kiem_hinh_tt = dtStringCols.Rows[i]["pt_tt"].ToString().Trim();
                            if (kiem_hinh_tt != "P" & kiem_hinh_tt != "T" & kiem_hinh_tt != "C")
                            {
                                MessageBox.Show("loi:thong tin thanh toan " + (i + 1).ToString() + ":loi");
                                return;
                            }
                        }

                    }


                    DataTable dtCopy = dtStringCols.Copy();
                    Cthuvien.bang.P_BO_COT(ref dtCopy, new string[] { "so_hieu", "khai_gia" }, 1);
                    Cthuvien.bang.P_BO_COT(ref dtStringCols, "khai_gia");
                    Cthuvien.bang.P_CH_GTRI(ref dtStringCols, "cuoc_chinh", "ghi_chu");


                    string ma_khs = "";
                    int ma_huyen = 0;

                    // Later assignments win. Unit "530" or "630" overrides the "TUPHAT" table set
                    // for b_kieu_cty "740", and both override the choice in ma_bcuoc.
                    string bang_cuoc = (ma_bcuoc).SelectedValue.ToString();
                    if (b_kieu_cty == "740") bang_cuoc = "TUPHAT";
                    if (se.ma_dvi == "530") bang_cuoc = "VP";
                    if (se.ma_dvi == "630") bang_cuoc = "ASEAN";
                    if ((trang_thai).Text == "Hoàn thành")
                    {
                        Cthuvien.bang.P_DON(ref dtStringCols, "ma_kh");
                    }
                    string kt_ppnl_dv = "K";
                    string kt_ppnl_cod = "K";

                    // These two FQL_KTRA flags decide the surcharge base further down.
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_dv") == "C") kt_ppnl_dv = "C";
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C") kt_ppnl_cod = "C";
                    // Rows whose so_id is blank or "0" are numbered from 10001 upward in row
                    // order: 10001, 10002, 10003. The column is added empty, so in a normal import
                    // every row is numbered, while non-zero ids returned by the b_file_bstt
                    // procedure are kept. The counter restarts on every import.
                    b_id_dong_moi = 10001;
                    for (int i = 0; i < dtStringCols.Rows.Count; i++)
                    {
                        try
                        {
                            if (dtStringCols.Rows[i]["so_id"].ToString() == "0" || dtStringCols.Rows[i]["so_id"].ToString().Trim() == "")
                            {
                                dtStringCols.Rows[i]["so_id"] = b_id_dong_moi;
                                b_id_dong_moi++;
                            }

                            //noi tinh qd
                            string ma_tinh = dtStringCols.Rows[i]["tinh"].ToString().Trim();
                            // For USD, the province lookup is skipped and the row's ma_tinh column
                            // stays blank.
                            if (ma_tinh != "")
                            {
                                if ((ma_nt).Text == "USD")
                                {
                                }
                                else
                                {
                                    // With kt_dc "K", the code in tinh is looked up and the first
                                    // cell of the result is used; with "C", the code is used as
                                    // entered. An empty lookup result throws on Rows[0] and stops
                                    // the import, naming the row.
                                    DataTable dt_tinh = new DataTable();
                                    // check trong truong hop chi nhan ma tinh
                                    if (kt_dc == "K")
                                    {
                                        dt_tinh = Cthuvien.dbsql.Fdt_LKE(ma_tinh, "CPN_MA_TINH_MA_BCHINH");
                                    }
                                    string ma_tinh_qd = ma_tinh;
                                    try
                                    {
                                        if (kt_dc == "K")
                                        {
                                            ma_tinh_qd = dt_tinh.Rows[0][0].ToString();
                                        }
                                        dtStringCols.Rows[i]["ma_tinh"] = ma_tinh_qd;
                                    }
                                    catch
                                    {

                                        MessageBox.Show("Lỗi:mã tỉnh dòng" + (i + 1).ToString());
                                        return;
                                    }

                                }

                            }

                            //Lấy ma bang cuoc
                            if ((trang_thai).Text == "Hoàn thành")
                            {
                                // Pricing runs only under the "Hoàn thành" status; other rows go
                                // to the else branch with zero fees.
                                dtStringCols.Rows[i]["bang_cuoc"] = bang_cuoc;
                                ma_khs = dtStringCols.Rows[i]["ma_kh"].ToString();

                                // For unit "190", the code passes through P_HOI_MA_kh, and the
                                // result is used for all lookups and pricing while the row keeps
                                // the code from the sheet.
                                if (se.ma_dvi == "190")
                                {
                                    ma_khs = P_HOI_MA_kh(ma_khs);
                                }

                                DataTable dt_khs = Cthuvien.dbsql.Fdt_LKE(ma_khs, "CPN_MA_KH_TEN");

                                // A customer code with no row in CPN_MA_KH_TEN stops the whole
                                // import.
                                if (dt_khs.Rows.Count > 0)
                                {
                                }
                                else
                                {
                                    MessageBox.Show("loi: Mã kh " + ma_khs + " chưa khai báo");
                                    return;
                                }
                                // An empty loai_bp stops the import; the message identifies the
                                // row by its stt.
                                string loai_bp = dtStringCols.Rows[i]["loai_bp"].ToString();
                                if (loai_bp == "")
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + dtStringCols.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                                    return;
                                }
                                ma_huyen = int.Parse(dtStringCols.Rows[i]["huyen"].ToString());
                                string dv_sau = dtStringCols.Rows[i]["vung_sau"].ToString();
                                // A service value of "0" counts as no extra service.
                                if (dv_sau == "0") dv_sau = "";
                                string kluong = dtStringCols.Rows[i]["kluong"].ToString();


                                // For unit "770", the weight is multiplied by 1000 before pricing,
                                // so "1.5" becomes "1500".
                                if (se.ma_dvi == "770")
                                {
                                    kluong = (double.Parse(kluong) * 1000).ToString();
                                }
                                string ma_ce_gui = (tinh_gui).Text;
                                int pp_tt = 0; if (kt_dc == "C")
                                {
                                    pp_tt = 1;
                                }
                               
                                //lay ma cuoc chinh
                                int ngay_nhap = Cthuvien.chuyen.CNG_SO((ngay_nh).Text);
                                // In the result row, column 0 is the main freight, column 2 the
                                // surcharge percentage, and column 4 the value stored as cuoc_hx.
                                // A main freight of "0" means no rate and stops the import; an
                                // empty result throws on Rows[0], and the row catch reports it.
                                DataTable dt_cuoc = (P_CUOC_CHINH(1, ma_khs, bang_cuoc, loai_bp, kluong, ma_tinh, ma_huyen, pp_tt, ma_ce_gui, ngay_nhap));
                                if(dt_cuoc.Rows[0][0].ToString()=="0")
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + dtStringCols.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước");
                                    return;
                                }

                                dtStringCols.Rows[i]["cuoc_chinh"] = dt_cuoc.Rows[0][0].ToString();
                                dtStringCols.Rows[i]["cuoc_hx"] = dt_cuoc.Rows[0][4].ToString();
                                // b_phu_phi is a field overwritten for each row and read by the
                                // surcharge step below, so it must be set before that step runs.
                                b_phu_phi = Cthuvien.chuyen.OBJ_N(dt_cuoc.Rows[0][2].ToString());


                                string noi_tinhgui = (tinh_gui).Text;
                                // dv_sau is either a fee amount or a service code. A value parsing
                                // to a positive number of three or more digits is the fee itself:
                                // "15000" sets cuoc_bs to 15000 and vung_sau to "0". Shorter
                                // values, and any that chuyen_int cannot parse (leaving ma_gui at
                                // 0), are priced through P_CUOC_DV.
                                if (dv_sau != "" & dv_sau != "0")
                                {
                                    int ma_gui = 0;
                                    try
                                    {
                                        ma_gui = chuyen_int(dv_sau);
                                    }
                                    catch
                                    {
                                    }

                                    int length_ = ma_gui.ToString().Length;
                                    if (length_ > 2)
                                    {
                                        if (ma_gui > 0)
                                        {
                                            dtStringCols.Rows[i]["cuoc_bs"] = ma_gui;
                                            dtStringCols.Rows[i]["vung_sau"] = "0";
                                        }
                                        else
                                        {
                                            DataTable dt_dv = (P_CUOC_DV(2, ma_khs, bang_cuoc, dv_sau, kluong, ma_tinh, ma_huyen, pp_tt, "0", "0", noi_tinhgui, ngay_nhap));
                                            if (dt_dv.Rows.Count > 0)
                                            {
                                                // A one-column result carries an error text in its
                                                // loi column; it is shown and the import stops.
                                                // Otherwise column 0 is the service fee and column 1
                                                // goes to cuoc_phat_bs, and an empty result leaves
                                                // both unchanged.
                                                if (dt_dv.Columns.Count == 1)
                                                {
                                                    MessageBox.Show(dt_dv.Rows[0]["loi"].ToString());
                                                    return;
                                                }
                                                dtStringCols.Rows[i]["cuoc_bs"] = dt_dv.Rows[0][0].ToString();
                                                dtStringCols.Rows[i]["cuoc_phat_bs"] = dt_dv.Rows[0][1].ToString();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        DataTable dt_dv = (P_CUOC_DV(2, ma_khs, bang_cuoc, dv_sau, kluong, ma_tinh, ma_huyen, pp_tt, "0", "0", noi_tinhgui, ngay_nhap));
                                        if (dt_dv.Rows.Count > 0)
                                        {
                                            if (dt_dv.Columns.Count == 1)
                                            {
                                                MessageBox.Show(dt_dv.Rows[0]["loi"].ToString());
                                                return;
                                            }
                                            dtStringCols.Rows[i]["cuoc_bs"] = dt_dv.Rows[0][0].ToString();
                                            dtStringCols.Rows[i]["cuoc_phat_bs"] = dt_dv.Rows[0][1].ToString();
                                        }
                                    }


                                }

                                // kt cod
                                if (dtStringCols.Rows[i]["cod"].ToString() != "0")
                                {
                                    int ma_cod = 0;
                                    string so_hd = dtStringCols.Rows[i]["so_hieu"].ToString();
                                    DataTable dt_cod,dt_tong_cod;
                                    try
                                    {
                                        ma_cod = int.Parse(dtStringCols.Rows[i]["cod"].ToString());
                                    }
                                    catch (Exception)
                                    {
                                        System.Windows.Forms.MessageBox.Show("loi:tien cod dong " + i + ":loi");
                                        return;
                                    }

                                    dtStringCols.Rows[i]["so_cod"] = so_hd;
                                    dtStringCols.Rows[i]["tien_hd"] = dtStringCols.Rows[i]["cod"].ToString();
                                    dtStringCols.Rows[i]["so_hd"] = so_hd;

                                    dt_cod = new DataTable();
                                    dt_tong_cod = new DataTable();
                                    if (ma_cod>0)
                                    {
                                        // These seven unit codes use the lookup that also takes
                                        // loai_bp. The second lookup passes bang_cuoc where the
                                        // first passes the customer code, and its figures go to
                                        // the _dtac columns.
                                        if (se.ma_dvi == "181" || se.ma_dvi == "180" || se.ma_dvi == "182" || se.ma_dvi == "183" || se.ma_dvi == "184" || se.ma_dvi == "185" || se.ma_dvi == "300")
                                        {
                                            object[] parList = { ma_khs, ma_cod, ma_tinh, ma_huyen, 0, loai_bp };
                                            dt_cod = Cthuvien.dbsql.Fdt_LKE(parList, "CPN_MA_COD_SP_CT");
                                        }
                                        else
                                        {
                                            object[] parList = { ma_khs, ma_cod, ma_tinh, ma_huyen, 0 };
                                            dt_cod = Cthuvien.dbsql.Fdt_LKE(parList, "CPN_MA_COD_CT");
                                        }
                                        object[] arrList = { bang_cuoc, ma_cod, ma_tinh, ma_huyen, 0 };
                                        dt_tong_cod = Cthuvien.dbsql.Fdt_LKE(arrList, "CPN_MA_COD_CT");
                                        
                                        try
                                        {
                                            dtStringCols.Rows[i]["cuoc_cod"] = chuyen_int(dt_cod.Rows[0]["thu_ho"].ToString());
                                            dtStringCols.Rows[i]["cuoc_ct"] = dt_cod.Rows[0]["chuyen_tien"].ToString();

                                            // tong dtac dc kd như bưu cục
                                            dtStringCols.Rows[i]["cuoc_cod_dtac"] = chuyen_int(dt_tong_cod.Rows[0]["thu_ho"].ToString());
                                            dtStringCols.Rows[i]["cuoc_ct_dtac"] = dt_tong_cod.Rows[0]["chuyen_tien"].ToString();


                                            // COD fees are folded into the extra-service totals,
                                            // so they enter the surcharge and VAT below. Example:
                                            // cuoc_bs 10000, thu_ho 15000 and chuyen_tien 5000
                                            // give cuoc_bs 30000.
                                            dtStringCols.Rows[i]["cuoc_bs"] = (chuyen_int(dtStringCols.Rows[i]["cuoc_bs"].ToString()) + chuyen_int(dt_cod.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_cod.Rows[0]["chuyen_tien"].ToString()));
                                            
                                            dtStringCols.Rows[i]["cuoc_phat_bs"] = (chuyen_int(dtStringCols.Rows[i]["cuoc_phat_bs"].ToString()) + chuyen_int(dt_tong_cod.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_tong_cod.Rows[0]["chuyen_tien"].ToString()));
                                            // The note gets the formatted COD amount as a prefix
                                            // only when it does not already contain that text, and
                                            // unit "150" never gets it. A failure anywhere in this
                                            // block, such as an empty lookup result, is ignored
                                            // and leaves the columns set so far.
                                            string ch_noi_dung = " Thu " + Cthuvien.chuyen.CH_CSO(dtStringCols.Rows[i]["tien_hd"].ToString(),-1) + "; ";
                                            if (!dtStringCols.Rows[i]["ghi_chu"].ToString().Contains(ch_noi_dung))
                                            {
                                                if (se.ma_dvi == "150")
                                                { }
                                                else
                                                {
                                                    dtStringCols.Rows[i]["ghi_chu"] = ch_noi_dung + " " + dtStringCols.Rows[i]["ghi_chu"].ToString();
                                                }
                                            }

                                        }
                                        catch (Exception) { }

                                    }
                                }
                                // tong_cuoc here holds freight plus extra fees; it is replaced
                                // below by the total that includes the surcharge.
                                double cuoc_= chuyen_int(dtStringCols.Rows[i]["cuoc_chinh"].ToString());
                                double cuoc_bs = chuyen_int(dtStringCols.Rows[i]["cuoc_bs"].ToString());
                                dtStringCols.Rows[i]["tong_cuoc"] = (cuoc_bs+cuoc_).ToString();
                                // tinh phu phi
                                double phuphi_ = 0, vat_ = 0, gia_tri_A;
                                double gia_tri_B=0;
                                double tong_ = cuoc_ + cuoc_bs;
                                double cuoc_p = 0;
                                // A blank or non-numeric cuoc_phat counts as 0.
                                try
                                {
                                    cuoc_p = double.Parse(dtStringCols.Rows[i]["cuoc_phat"].ToString());
                                }
                                catch { }

                                // With ppnl_dv "C", the surcharge is a percentage of main plus
                                // extra fees, rounded half away from zero; otherwise it is a
                                // percentage of the main freight only, rounded half to even.
                                // Example: cuoc_ 50000, cuoc_bs 20000 and b_phu_phi 15 give 10500
                                // with "C" and 7500 without.
                                if (kt_ppnl_dv == "C")
                                {
                                    
                                    if (kt_ppnl_cod == "C")
                                        phuphi_ = Math.Round(tong_ * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                    else
                                        phuphi_ = Math.Round((tong_ - gia_tri_B) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                }
                                else
                                    phuphi_ = Math.Round(cuoc_ * b_phu_phi / 100);

                                // In VND with b_vat positive, VAT is added on top. With b_vat_dv
                                // 0, it is a tenth of main freight plus surcharge, plus one
                                // eleventh of the extra fees: round(60500 / 10) + round(20000 /
                                // 11) = 6050 + 1818 = 7868. With b_vat_dv non-zero, it is
                                // round(80500 / 10) = 8050. With b_vat 0, it is taken out of the
                                // total: round(80500 / 11) = 7318.
                                if ((ma_nt).Text == "VND")
                                {
                                    if (b_vat > 0)
                                    {
                                        if (b_vat_dv == 0)
                                            vat_ = Math.Round((cuoc_ + phuphi_) / 10, 0, MidpointRounding.AwayFromZero)
                                                 + Math.Round(cuoc_bs / 11, 0, MidpointRounding.AwayFromZero);
                                        else
                                            vat_ = Math.Round((tong_ + phuphi_) / 10, 0, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        vat_ = Math.Round((tong_ + phuphi_) / 11, 0, MidpointRounding.AwayFromZero);
                                    }
                                }
                                else
                                {
                                    // Other currencies always use the full total as the surcharge
                                    // base, kept to two decimals, whatever the ppnl flags say.
                                    phuphi_ = Math.Round(tong_ * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                                    if (b_vat > 0)
                                    {
                                        vat_ = Math.Round((tong_ + phuphi_) / 10, 4, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        vat_ = Math.Round((tong_ + phuphi_) / 11, 2, MidpointRounding.AwayFromZero);
                                    }
                                }


                                // gia_tri_A is the revenue written to dthu. With b_vat 0 it stays
                                // freight plus surcharge, since VAT is already inside. With b_vat
                                // and b_vat_dv both positive, the VAT is added. Otherwise extra
                                // fees count at ten elevenths: 50000 + 18182 + 10500 + 7868 =
                                // 86550 in the example.
                                gia_tri_A = tong_ + phuphi_;
                                
                                if (b_vat > 0)
                                { //tinh vat trong
                                    if (b_vat_dv > 0)
                                        gia_tri_A += vat_;
                                    else
                                        gia_tri_A = cuoc_ + Math.Round((cuoc_bs / 11 * 10), 0, MidpointRounding.AwayFromZero)
                                            + phuphi_ + vat_;
                                }

                                // With chk_vat unchecked, VAT is dropped. When b_vat is 0, each
                                // amount is first divided by 1.1: 50000 becomes 45455, 20000
                                // becomes 18182, and a surcharge of 10500 becomes 9545, giving
                                // revenue 73182.
                                if (!chk_vat.Checked)
                                {
                                    if (b_vat == 0)
                                    {
                                        cuoc_ = Math.Round(cuoc_ / 1.1, 0, MidpointRounding.AwayFromZero);
                                        cuoc_bs = Math.Round(cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                                        tong_ = cuoc_ + cuoc_bs;
                                        phuphi_ = Math.Round(phuphi_ / 1.1, 0, MidpointRounding.AwayFromZero);
                                    }
                                    vat_ = 0;
                                    gia_tri_A = tong_ + phuphi_;
                                }

                                // tong_cuoc excludes VAT, while dthu may include it.
                                dtStringCols.Rows[i]["tong_cuoc"] = tong_ + phuphi_;
                                dtStringCols.Rows[i]["cuoc_phat"] = cuoc_p;
                                dtStringCols.Rows[i]["p_phi"] = phuphi_;
                                dtStringCols.Rows[i]["vat"] = vat_;
                                dtStringCols.Rows[i]["dthu"] = gia_tri_A;
                                // For USD, the revenue is converted with the rate b_tg and rounded
                                // to whole units for dthu_qd; otherwise dthu_qd equals dthu.
                                if ((ma_nt).Text == "USD")
                                {
                                    dtStringCols.Rows[i]["dthu_qd"] = Math.Round(gia_tri_A * b_tg, 0, MidpointRounding.AwayFromZero);
                                }
                                else
                                {

                                    dtStringCols.Rows[i]["dthu_qd"] = gia_tri_A;

                                }
                                dtStringCols.Rows[i]["ch_ct"] = "1";

                                // Empty fee texts become "0", so the grid shows numbers in every
                                // fee column.
                                if (dtStringCols.Rows[i]["cuoc_bs"].ToString()=="")dtStringCols.Rows[i]["cuoc_bs"] = "0";
                                if (dtStringCols.Rows[i]["cuoc_phat"].ToString()=="")dtStringCols.Rows[i]["cuoc_phat"] = "0";
                                if (dtStringCols.Rows[i]["cuoc_phat_bs"].ToString()=="")dtStringCols.Rows[i]["cuoc_phat_bs"] = "0";

                                // For the units that set kt_vung_sau, a doanh_thu from the sheet
                                // that is neither blank nor "0" replaces the computed revenue.
                                if (kt_vung_sau == "C")
                                {
                                    // doanh thu va gia tri khai tren hang
                                    if (dtStringCols.Rows[i]["doanh_thu"].ToString() != "" & dtStringCols.Rows[i]["doanh_thu"].ToString() != "0")
                                    {
                                        double gia_tri_con = double.Parse(dtStringCols.Rows[i]["doanh_thu"].ToString());
                                        dtStringCols.Rows[i]["dthu"] = gia_tri_con.ToString();
                                        if ((ma_nt).Text == "USD")
                                        {
                                            dtStringCols.Rows[i]["dthu_qd"] = Math.Round(gia_tri_con * b_tg, 0, MidpointRounding.AwayFromZero);
                                        }
                                        else
                                        {
                                            dtStringCols.Rows[i]["dthu_qd"] = gia_tri_con;
                                        }
                                        // When VAT applies in VND, the fees are rebuilt backwards
                                        // from that amount. VAT is one eleventh of it, so 110000
                                        // gives VAT 10000 and tong_cuoc 100000. cuoc_chinh is the
                                        // remainder after extra fees divided by one plus the
                                        // surcharge rate, and p_phi takes what is left, so VAT,
                                        // cuoc_bs, cuoc_chinh and p_phi add back up to the sheet
                                        // amount.
                                        if (vat_ > 0)
                                        {
                                            if ((ma_nt).Text == "VND")
                                            {
                                                vat_ = Math.Round(gia_tri_con / 11);

                                                dtStringCols.Rows[i]["vat"] = vat_;
                                                dtStringCols.Rows[i]["tong_cuoc"] = gia_tri_con - vat_;
                                                cuoc_ = Math.Round((gia_tri_con - vat_ - cuoc_bs) / (1 + b_phu_phi / 100));
                                                dtStringCols.Rows[i]["cuoc_chinh"] = cuoc_;
                                                dtStringCols.Rows[i]["p_phi"] = gia_tri_con - vat_ - cuoc_bs - cuoc_;
                                            }
                                            else
                                            {
                                                vat_ = Math.Round(gia_tri_con / 11, 2);

                                            }
                                        }

                                        
                                    }
                                }
                            }
                            else
                            {
                                // Outside the "Hoàn thành" status, fees and revenue are zeroed and
                                // blank weights default to "0"; unit "920" keeps the cuoc_phat
                                // read from its sheet.
                                dtStringCols.Rows[i]["so_cod"] = dtStringCols.Rows[i]["so_hieu"];
                                dtStringCols.Rows[i]["so_hd"] = dtStringCols.Rows[i]["so_hieu"];
                                dtStringCols.Rows[i]["cuoc_cod"] = "0";
                                dtStringCols.Rows[i]["cuoc_ct"] = "0";

                                dtStringCols.Rows[i]["cuoc_cod_dtac"] = "0";
                                dtStringCols.Rows[i]["cuoc_ct_dtac"] = "0";

                                dtStringCols.Rows[i]["cuoc_bs"] = "0";
                                dtStringCols.Rows[i]["cuoc_phat_bs"] = "0";
                                dtStringCols.Rows[i]["tong_cuoc"] = "0";
                                if (se.ma_dvi == "920")
                                {

                                }
                                else
                                {
                                    dtStringCols.Rows[i]["cuoc_phat"] = "0";
                                }
                                dtStringCols.Rows[i]["p_phi"] = "0";
                                dtStringCols.Rows[i]["vat"] = "0";
                                dtStringCols.Rows[i]["dthu_qd"] = "0";
                                dtStringCols.Rows[i]["dthu"] = "0";
                                if (dtStringCols.Rows[i]["kluong"].ToString().Trim()=="")
                                {
                                    dtStringCols.Rows[i]["kluong"] = "0";
                                }
                                if (dtStringCols.Rows[i]["kluong_qd"].ToString().Trim() == "")
                                {
                                    dtStringCols.Rows[i]["kluong_qd"] = "0";
                                }
                                dtStringCols.Rows[i]["cuoc_hx"] = "0";
                                dtStringCols.Rows[i]["cuoc_chinh"] = "0";
                                dtStringCols.Rows[i]["tien_hd"] = "0";
                                dtStringCols.Rows[i]["ch_ct"] = "1";
                                dtStringCols.Rows[i]["cuoc_bs"] = "0";
                                dtStringCols.Rows[i]["cuoc_phat_bs"] = "0";
                                
                            }

                        }
                        catch (Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message + " lỗi dòng " + (i + 2).ToString());
                            return;
                        }

                    }
                    // These boxes change only after every row has passed the loop.
                    ten_ctu.Text = "Nhap tu dong" + DateTime.Now.ToString("dd/MM/yyyy");
                    ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                    // Only these units selected doanh_thu, so only they pass it to P_BO_COT.
                    if (kt_vung_sau == "C")
                    {
                        Cthuvien.bang.P_BO_COT(ref dtStringCols, "doanh_thu");
                    }

                    // The grid gets its new data source before gr_sua, chung_tu_tong and P_DAT_STT
                    // run on it, and b_excel is set to "C" at the same point.
                    Cthuvien.bang.bang_ultra(ref ultraDataSource1, dtStringCols);
                    (gr_lke).DataSource = ultraDataSource1;
                    (btnchon).Visible = true;
                    b_excel = "C";
                    gr_sua(gr_lke);
                    chung_tu_tong(gr_lke);
                    Cthuvien.grid2.P_DAT_STT(gr_lke);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }
    }
}
