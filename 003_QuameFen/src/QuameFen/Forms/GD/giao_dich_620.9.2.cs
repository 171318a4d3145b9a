/*
 * Imports a spreadsheet of shipment rows into the form's grid, pricing each row along the way.
 * nhap_file asks for an .xls or .xlsx file and reads Sheet1 through OLE DB, choosing column lists
 * by company type and by the user's unit code. It turns every value into text, renames and filters
 * columns, and checks the rows. When the status box reads "Hoàn thành", it prices each row from
 * the main-fee, service and COD lookups, then adds surcharge, VAT and revenue. The result is bound
 * to gr_lke, and form fields such as b_id_dong_moi, b_phu_phi, b_vat and b_excel are set as side
 * effects; tinh_cuoc_chinh and tinh_cuoc_bs are separate stored-procedure lookups.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_620 : fnhap
    {
        /// <summary>
        /// Runs the whole import as one pass on a single DataTable: read, normalise columns,
        /// validate, price row by row, then bind. Every validation failure shows a message box and
        /// returns before anything is bound, so the grid keeps its previous contents. A cancelled
        /// file dialog does nothing at all.
        /// </summary>
        private void nhap_file()
        {
            // Resets the voucher id and sets b_so_id_sdbs to "1" or "0" to mirror b_file_bstt,
            // before any file is chosen.
            b_so_id_ctu = "0";
            // text becomes "C" only for the units listed below. It later means the sheet's
            // doanh_thu column overrides the computed revenue, and that column is dropped before
            // binding.
            var text = "K";
            // text2 stays "K" only on the HDR=NO connection path. In that case the first data row
            // is turned into column names further down.
            var text2 = "K";
            if (b_file_bstt == 1)
            {
                b_so_id_sdbs = "1";
            }
            else
                b_so_id_sdbs = "0";
            // The session object from Fse_KTRA supplies ma_dvi, the unit code that drives most
            // branches in this method.
            var se_nsd = Cthuvien.se.Fse_KTRA();
            if (se_nsd.ma_dvi == "180" | se_nsd.ma_dvi == "181" | se_nsd.ma_dvi == "182" | se_nsd.ma_dvi == "183" | se_nsd.ma_dvi == "184" | se_nsd.ma_dvi == "185")
            {
                text = "C";
            }
            // text3 stays empty when the dialog is cancelled, and the empty branch below then
            // skips the whole import.
            var text3 = string.Empty;
            var checkDataTable = new DataTable();
            var openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            openFileDialog.Title = "Select a Excel file";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
                text3 = openFileDialog.FileName;
            if (text3 == string.Empty)
            {
            }
            else
            {

                try
                {
                    //Lấy dữ liệu
                    var oleDbConnection = new System.Data.OleDb.OleDbConnection();
                    // For unit 210 an .xlsx is opened with HDR=NO, so the provider treats the
                    // header line as data and text2 stays "K". The header is rebuilt manually
                    // later. Note that Contains("xlsx") tests the whole path, not just the
                    // extension.
                    if (text3.Contains("xlsx") & se_nsd.ma_dvi == "210")
                    {
                        // IMEX=1 with ImportMixedTypes=Text makes the provider read mixed-type
                        // columns as text. This keeps codes with leading zeros and numeric-looking
                        // bill numbers intact.
                        oleDbConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + text3 + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    }
                    else if (text3.Contains("xlsx"))
                    {
                        // Here the provider's default header handling applies, so the sheet's
                        // first line supplies the column names and text2 is set to "C" to skip the
                        // manual header step.
                        oleDbConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + text3 + ";Extended Properties=\"Excel 12.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                        text2 = "C";
                    }
                    else
                    {
                        // Files without "xlsx" in the path go through the older Jet 4.0 provider
                        // with Excel 8.0 properties.
                        oleDbConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + text3 + ";Extended Properties=\"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                        text2 = "C";
                    }
                    // The SELECT chosen below is decided by successive ifs, so a later matching
                    // unit code replaces an earlier choice. Example: company type "740" together
                    // with unit 920 ends up with the 920 column list.
                    var oleDbDataAdapter = new System.Data.OleDb.OleDbDataAdapter();
                    // An empty company type or "200" reads every sheet column unchanged.
                    if (b_kieu_cty == "" | b_kieu_cty == "200")
                    {
                        oleDbDataAdapter = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", oleDbConnection);
                    }

                    // Company type 740 reads a fixed column list in which ten_nn is aliased to
                    // ten_kh, so later code can always address the customer name as ten_kh.
                    if (b_kieu_cty == "740")
                    {
                        oleDbDataAdapter = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, phong, tinh, quan_huyen,calralix_xa, ten_nn as ten_kh, dchi, dien_thoai, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", oleDbConnection);
                        // Within type 740, unit 160 uses a sheet that already has ten_kh and no
                        // quan_huyen, calralix_xa or dien_thoai columns.
                        if (se_nsd.ma_dvi == "160")
                        {
                            oleDbDataAdapter = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", oleDbConnection);


                        }

                    }
                    // Unit 920 also reads cuoc_phat from the sheet. This is why adding cuoc_phat
                    // later is wrapped in a try, and why the unpriced branch keeps it.
                    if (se_nsd.ma_dvi == "920")
                    {
                        oleDbDataAdapter = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia,cuoc_phat from  [Sheet1$]", oleDbConnection);


                    }
                    // These units also read doanh_thu, which the text == "C" branch uses to
                    // override the computed revenue.
                    if (se_nsd.ma_dvi == "180" | se_nsd.ma_dvi == "181" | se_nsd.ma_dvi == "182" | se_nsd.ma_dvi == "182" | se_nsd.ma_dvi == "183" | se_nsd.ma_dvi == "184" | se_nsd.ma_dvi == "185")
                    {
                        oleDbDataAdapter = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia, doanh_thu from [Sheet1$] ", oleDbConnection);


                    }
                    // These four units read dien_thoai separately; the loop after the header step
                    // merges it into the address.
                    if (se_nsd.ma_dvi == "150" | se_nsd.ma_dvi == "330" | se_nsd.ma_dvi == "360" | se_nsd.ma_dvi == "850")
                    {
                        oleDbDataAdapter = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dien_thoai, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from [Sheet1$] ", oleDbConnection);


                    }
                    if (se_nsd.ma_dvi == "310")
                    {
                        // Unit 310 stores the phone in the phong column by aliasing dien_thoai to
                        // phong.
                        oleDbDataAdapter = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, dien_thoai as phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", oleDbConnection);


                    }
                    if (se_nsd.ma_dvi == "631")
                    {
                        oleDbDataAdapter = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", oleDbConnection);
                    }
                    // Fill loads the sheet into checkDataTable with whatever column types the
                    // provider inferred.
                    oleDbDataAdapter.Fill(checkDataTable);


                    // Clone copies only the schema. Retyping every column to string before
                    // ImportRow means all later string writes and comparisons work regardless of
                    // the types the provider guessed.
                    var dataTable = checkDataTable.Clone();
                    int num;
                    for (int i = 0; i < dataTable.Columns.Count; i++)
                    {
                        dataTable.Columns[i].DataType = typeof(string);
                    }
                    foreach (DataRow dataRow in checkDataTable.Rows)
                    {
                        dataTable.ImportRow(dataRow);
                    }
                    // Only on the HDR=NO path: each column is renamed to the text in row 0, and
                    // that row is then removed so it is not priced as a shipment.
                    if (text2 == "K")
                    {
                        num = 0;
                        while (num < dataTable.Columns.Count)
                        {
                            dataTable.Columns[num].ColumnName = dataTable.Rows[0][num].ToString();
                            num++;
                        }
                        dataTable.Rows.RemoveAt(0);
                    }
                    // In the b_file_bstt mode the table is passed by ref to P_DON with so_bill
                    // before any renaming, so so_bill must still exist under that name at this
                    // point.
                    if (b_file_bstt == 1)
                    {
                        bang.P_DON(ref dataTable, "so_bill");
                    }
                    // For units 150, 330, 360 and 850 a non-blank phone is prefixed to the address
                    // with "***". Example: dien_thoai "0901", dchi "12 A" gives dchi "0901***12
                    // A". Rows without a phone are left as they were.
                    if (se_nsd.ma_dvi == "150" | se_nsd.ma_dvi == "330" | se_nsd.ma_dvi == "360" | se_nsd.ma_dvi == "850")
                    {
                        num = 0;
                        while (num < dataTable.Rows.Count)
                        {
                            if (dataTable.Rows[num]["dien_thoai"].ToString().Trim() != "")
                                dataTable.Rows[num]["dchi"] = dataTable.Rows[num]["dien_thoai"].ToString().Trim() + "***" + dataTable.Rows[num]["dchi"].ToString().Trim();
                            num++;
                        }
                    }
                    // After this call the later code reads ghi_chu, dv and so_bill under the names
                    // cuoc_chinh, vung_sau and so_hieu, so the renames below must succeed for
                    // pricing to find its columns.
                    bang.P_BO_COT(ref dataTable, "stt,so_bill,bill_dtac,loai_bp,ma_kh,ten_kh,dien_thoai,phong,tinh,quan_huyen,calralix_xa,dchi,huyen,kluong,dv,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu,cuoc_phat", 1);
                    bang.P_DOI_TENCOL(ref dataTable, "ghi_chu", "cuoc_chinh");
                    // A failure here is swallowed, so a sheet lacking dv or so_bill reaches the
                    // row loops without vung_sau or so_hieu and fails there instead.
                    try
                    {
                        bang.P_DOI_TENCOL(ref dataTable, "dv", "vung_sau");
                        bang.P_DOI_TENCOL(ref dataTable, "so_bill", "so_hieu");

                    }
                    catch
                    { }

                    // On a completed-status import that is not b_file_bstt, the table goes through
                    // P_DON by ma_kh before the row cleanup.
                    if (trang_thai.Text == "Hoàn thành" & b_file_bstt == 0)
                    {

                        bang.P_DON(ref dataTable, "ma_kh");
                    }
                    // A row with both ma_kh and so_hieu blank is marked "xoa" so that P_BO_HANG
                    // below drops it by that marker. Other rows get ma_kh upper-cased, and pt_tt
                    // is trimmed and upper-cased so the P/T/C check below matches regardless of
                    // case.
                    num = 0;
                    while (num < dataTable.Rows.Count)
                    {
                        if (dataTable.Rows[num]["ma_kh"].ToString().Trim() == "" & dataTable.Rows[num]["so_hieu"].ToString().Trim() == "")
                        {
                            dataTable.Rows[num]["ma_kh"] = "xoa";
                        }
                        else
                        {
                            dataTable.Rows[num]["ma_kh"] = dataTable.Rows[num]["ma_kh"].ToString().ToUpper();
                        }

                        dataTable.Rows[num]["pt_tt"] = dataTable.Rows[num]["pt_tt"].ToString().Trim().ToUpper();

                        num++;
                    }
                    bang.P_BO_HANG(ref dataTable, "ma_kh", "xoa");
                    // Adds the columns the pricing loop writes to, plus the identity columns. They
                    // are added as default columns, and tong_cuoc explicitly as string.
                    dataTable.Columns.Add("cot_1");
                    dataTable.Columns.Add("cuoc_bs");
                    dataTable.Columns.Add("p_phi");
                    dataTable.Columns.Add("tong_cuoc", typeof(string));
                    dataTable.Columns.Add("vat");
                    dataTable.Columns.Add("dthu");
                    dataTable.Columns.Add("ghi_chu");
                    dataTable.Columns.Add("ch_ct");
                    dataTable.Columns.Add("so_id");
                    dataTable.Columns.Add("ma_dvi");
                    dataTable.Columns.Add("ma_dvi_htai");
                    dataTable.Columns.Add("ten_ctu");
                    dataTable.Columns.Add("so_id_ctu");
                    dataTable.Columns.Add("ngay_ht");
                    dataTable.Columns.Add("nsd");
                    dataTable.Columns.Add("bang_cuoc");
                    // DataColumnCollection.Add throws when the name already exists, which is the
                    // case for unit 920 whose query already selected cuoc_phat; the catch keeps
                    // that column.
                    try
                    {
                        dataTable.Columns.Add("cuoc_phat");
                    }
                    catch
                    {

                    }
                    dataTable.Columns.Add("cuoc_phat_bs");
                    dataTable.Columns.Add("c_k");
                    dataTable.Columns.Add("ma_tinh");
                    dataTable.Columns.Add("dthu_qd");
                    dataTable.Columns.Add("cuoc_hx");
                    dataTable.Columns.Add("knoi");
                    dataTable.Columns.Add("so_cod");
                    dataTable.Columns.Add("tien_hd");
                    dataTable.Columns.Add("so_hd");
                    dataTable.Columns.Add("cuoc_cod");
                    dataTable.Columns.Add("cuoc_ct");
                    dataTable.Columns.Add("cuoc_cod_dtac");
                    dataTable.Columns.Add("cuoc_ct_dtac");
                    // P_DOI_VTRI places the new fee columns next to existing ones. cot_1 only
                    // serves as an anchor for ghi_chu and is dropped right after.
                    bang.P_DOI_VTRI(ref dataTable, "cuoc_bs", "pt_tt");
                    bang.P_DOI_VTRI(ref dataTable, "p_phi", "kluong_qd");
                    bang.P_DOI_VTRI(ref dataTable, "tong_cuoc", "ng_nhan");
                    bang.P_DOI_VTRI(ref dataTable, "vat", "ng_phat");
                    bang.P_DOI_VTRI(ref dataTable, "dthu", "khai_gia");
                    bang.P_DOI_VTRI(ref dataTable, "ghi_chu", "cot_1");
                    bang.P_BO_COT(ref dataTable, "cot_1");
                    // Naming the table "bill" happens before it is serialised to XML in the
                    // b_file_bstt path.
                    dataTable.TableName = "bill";
                    string text9;
                    DataTable dataTable2;
                    // In b_file_bstt mode the whole table is sent as XML to CPN_BSTT_EXCEL_NH_620,
                    // and its result replaces dataTable. All later column names must therefore
                    // come from that procedure's output.
                    if (b_file_bstt == 1)
                    {
                        bang.P_DOI_TENCOL(ref dataTable, "calralix_xa", "xa");
                        text9 = bang.bang_xml_full(dataTable);
                        dataTable2 = dbsql.Fdt_LKE(text9, "CPN_BSTT_EXCEL_NH_620");
                        dataTable = dataTable2;

                    }
                    // text5 becomes "C" when province codes are two characters. In that case the
                    // raw code is stored as ma_tinh without a lookup, and num5 = 1 is passed to
                    // the fee calls.
                    string text5 = "K";
                    int num2 = 0;
                    int num3 = 0;
                    // The consistency check compares each row's tinh length with row 0's. Starting
                    // at three and meeting two fails, and starting at two and meeting any other
                    // length fails. Example: lengths 3,3,2 fail at row 2, while 4,2 passes and
                    // sets text5 to "C". The row number shown is zero-based.
                    if (trang_thai.Text == "Hoàn thành")
                    {
                        num = 0;
                        while (num < dataTable.Rows.Count)
                        {
                            if (num == 0)
                            {
                                num3 = dataTable.Rows[num]["tinh"].ToString().Length;
                            }
                            num2 = dataTable.Rows[num]["tinh"].ToString().Length;
                            if (num3 == 3 & num2 == 2)
                            {
                                MessageBox.Show("Lỗi nơi đến dòng " + num.ToString());
                                return;
                            }
                            if (num3 == 2 & num2 != 2)
                            {
                                MessageBox.Show("Lỗi nơi đến dòng " + num.ToString());
                                return;
                            }
                            if (num2 == 2)
                            {
                                text5 = "C";
                            }
                            // ghi_chu receives the renamed cuoc_chinh text (the sheet's original
                            // notes) before cuoc_chinh is overwritten with the computed main fee.
                            dataTable.Rows[num]["ghi_chu"] = dataTable.Rows[num]["cuoc_chinh"].ToString();
                            try
                            {
                                // COD is rounded to a whole number here so that int.Parse in the
                                // COD step accepts it. A parse failure only shows a message and
                                // the loop continues with the original text.
                                dataTable.Rows[num]["cod"] = Math.Round(double.Parse(dataTable.Rows[num]["cod"].ToString()));
                            }
                            catch
                            {
                                MessageBox.Show("loi:tien cod bill thu " + (num + 1).ToString() + ":loi");
                            }
                            // huyen must be exactly "0" or "1", because it is later parsed to the
                            // int flag passed to the fee lookups.
                            var text6 = dataTable.Rows[num]["huyen"].ToString();
                            if (text6 != "0" & text6 != "1")
                            {
                                MessageBox.Show("loi:thong tin huyen xa bill " + (num + 1).ToString() + ":loi");
                                return;
                            }

                            // The payment method must be P, T or C after the earlier trim and
                            // upper-case.
                            var text7 = dataTable.Rows[num]["pt_tt"].ToString().Trim();
                            if (text7 != "P" & text7 != "T" & text7 != "C")
                            {
                                MessageBox.Show("loi:thong tin thanh toan " + (num + 1).ToString() + ":loi");
                                return;
                            }
                            num++;
                        }
                    }


                    var dataTable3 = dataTable.Copy();
                    bang.P_BO_COT(ref dataTable3, new[]
                    {
                        "so_hieu",
                        "khai_gia"
                    }, 1);
                    // khai_gia is removed from the table being priced, and P_CH_GTRI is called
                    // with cuoc_chinh and ghi_chu before pricing.
                    bang.P_BO_COT(ref dataTable, "khai_gia");
                    bang.P_CH_GTRI(ref dataTable, "cuoc_chinh", "ghi_chu");
                    string cookie = "";
                    num = 0;
                    // Tariff code precedence: the combo value first, then "TUPHAT" for company
                    // type 740, then unit 530 and unit 630. The last matching override wins.
                    var text10 = ma_bcuoc.SelectedValue.ToString();
                    if (b_kieu_cty == "740") text10 = "TUPHAT";
                    if (se_nsd.ma_dvi == "530") text10 = "VP";
                    if (se_nsd.ma_dvi == "630") text10 = "ASEAN";
                    if (trang_thai.Text == "Hoàn thành")
                    {
                        bang.P_DON(ref dataTable, "ma_kh");
                    }

                    // text11 and text12 come from the ppnl_dv and ppnl_cod settings and select how
                    // the surcharge base is computed.
                    string text11 = "K";
                    string text12 = "K";
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_dv") == "C") text11 = "C";
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C") text12 = "C";
                    // Rows without an id get sequential temporary ids starting at 10001. Example:
                    // if only rows 1 and 3 are blank, they receive 10001 and 10002. Rows that
                    // already carry an id keep it.
                    b_id_dong_moi = 10001;

                    int i2 = 0;
                    while (i2 < dataTable.Rows.Count)
                    {
                        try
                        {
                            if (dataTable.Rows[i2]["so_id"].ToString() == "0" || dataTable.Rows[i2]["so_id"].ToString().Trim() == "") 
                            {
                                dataTable.Rows[i2]["so_id"] = b_id_dong_moi;
                                b_id_dong_moi++;

                            }


                            var text8 = dataTable.Rows[i2]["tinh"].ToString().Trim();
                            if (text8 != "")
                            {
                                // For USD imports ma_tinh is left unset. For other currencies, the
                                // four-character lookup path maps tinh through se.b_dt_tinh,
                                // taking column 0 of the first match.
                                if (ma_nt.Text == "USD")
                                {
                                }
                                else
                                {
                                    var dataTable4 = new DataTable();
                                    if (text5 == "K")
                                    {
                                        dataTable4 = bang.Fdt_LOC(se.b_dt_tinh, "ma_tinh", text8);
                                    }
                                    var text13 = text8;
                                    try
                                    {
                                        // When the lookup finds no row, Rows[0] throws and the
                                        // catch aborts the import with the one-based row number.
                                        if (text5 == "K")
                                        {
                                            text13 = dataTable4.Rows[0][0].ToString();
                                        }
                                        dataTable.Rows[i2]["ma_tinh"] =  text13;
                                    }
                                    catch
                                    {
                                        MessageBox.Show("Lỗi:mã tỉnh dòng" + (i2 + 1).ToString());
                                        return;
                                    }
                                }
                            }
                            // Only rows imported under the completed status are priced. Any other
                            // status takes the else branch, which zeroes every charge column.
                            if (trang_thai.Text == "Hoàn thành")
                            {
                                dataTable.Rows[i2]["bang_cuoc"] = text10;
                                // The customer code must exist in se.b_dt_ma_kh. For unit 190 it
                                // is first converted by P_HOI_MA_kh, and the converted code is
                                // what goes into all fee lookups.
                                cookie = dataTable.Rows[i2]["ma_kh"].ToString();
                                if (se_nsd.ma_dvi == "190")
                                {
                                    cookie = P_HOI_MA_kh(cookie);
                                }

                                var dataTable5 = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", cookie);
                                if (dataTable5.Rows.Count > 0)
                                {
                                }
                                else
                                {
                                    MessageBox.Show("loi: Mã kh " + cookie + " chưa khai báo");
                                    return;
                                }


                                var text14 = dataTable.Rows[i2]["loai_bp"].ToString();
                                if (text14 == "")
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + dataTable.Rows[i2]["stt"].ToString() + " chưa khai loại bp");
                                    return;
                                }

                                // huyen is safe to parse here only because the validation loop
                                // already restricted it to "0" or "1".
                                num = int.Parse(dataTable.Rows[i2]["huyen"].ToString());
                                // vung_sau carries either a service code or a direct amount; "0"
                                // is treated as no service.
                                var text15 = dataTable.Rows[i2]["vung_sau"].ToString();
                                if (text15 == "0") text15 = "";
                                var text16 = dataTable.Rows[i2]["kluong"].ToString();

                                var text17 = tinh_gui.Text;
                                int num5 = 0;
                                if (text5 == "C") num5 = 1;
                                // The entry date is converted to an int once and passed to the fee
                                // lookups. ngay_nh is overwritten only after the loop, so pricing
                                // uses the date shown before the import.
                                int iSo = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
                                // P_CUOC_CHINH returns a row from which column 0 is the main fee,
                                // column 2 the surcharge percent (stored in b_phu_phi for this
                                // row) and column 4 cuoc_hx.
                                var cuocChinh = P_CUOC_CHINH(1, cookie, text10, text14, text16, text8, num, num5, text17, iSo);
                                if (dataTable.Rows[0][0].ToString() == "0")
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + dataTable.Rows[i2]["so_hieu"].ToString() + " chưa khai báo cước");
                                    return;
                                }
                                dataTable.Rows[i2]["cuoc_chinh"] = cuocChinh.Rows[0][0].ToString();
                                dataTable.Rows[i2]["cuoc_hx"] = cuocChinh.Rows[0][4].ToString();
                                b_phu_phi = chuyen.OBJ_N(cuocChinh.Rows[0][2].ToString());
                                var text18 = tinh_gui.Text;
                                // A positive integer in vung_sau is taken as the extra fee itself,
                                // and vung_sau is reset to "0". Otherwise it is priced as a
                                // service code through P_CUOC_DV.
                                if (text15 != "" & text15 != "0")
                                {
                                    int num6 = 0;
                                    try
                                    {
                                        num6 = chuyen_int(text15);
                                    }
                                    catch
                                    {
                                    }
                                    if (num6 > 0)
                                    {
                                        dataTable.Rows[i2]["cuoc_bs"] = num6;
                                        dataTable.Rows[i2]["vung_sau"] = "0";
                                    }
                                    else
                                    {
                                        var CUOC_DV = P_CUOC_DV(2, cookie, text10, text15, text16, text8, num, num5, "0", "0", text18, iSo);
                                        if (CUOC_DV.Rows.Count > 0)
                                        {
                                            // A single-column result from P_CUOC_DV is an error
                                            // carrying a loi column; its text is shown and the
                                            // import stops. Otherwise columns 0 and 1 give the
                                            // customer and partner extra fees.
                                            if (CUOC_DV.Columns.Count == 1)
                                            {
                                                MessageBox.Show(CUOC_DV.Rows[0]["loi"].ToString());
                                                return;
                                            }
                                            dataTable.Rows[i2]["cuoc_bs"] = CUOC_DV.Rows[0][0].ToString();
                                            dataTable.Rows[i2]["cuoc_phat_bs"] = CUOC_DV.Rows[0][1].ToString();
                                        }
                                    }
                                }
                                // Every row whose COD is not "0" gets so_cod and so_hd set to the
                                // bill number and tien_hd set to the COD amount. A non-integer COD
                                // stops the import with a zero-based row number.
                                if (dataTable.Rows[i2]["cod"].ToString() != "0")
                                {
                                    int num7 = 0;
                                    var text19 = dataTable.Rows[i2]["so_hieu"].ToString();
                                    try
                                    {
                                        num7 = int.Parse(dataTable.Rows[i2]["cod"].ToString());
                                    }
                                    catch (Exception)
                                    {
                                        MessageBox.Show("loi:tien cod dong " + i2.ToString() + ":loi");
                                        return;
                                    }
                                    dataTable.Rows[i2]["so_cod"] = text19;
                                    dataTable.Rows[i2]["tien_hd"] = dataTable.Rows[i2]["cod"].ToString();
                                    dataTable.Rows[i2]["so_hd"] = text19;
                                    var dataTable7 = new DataTable();
                                    var dataTable8 = new DataTable();
                                    // Only a positive COD is priced. The listed units use
                                    // CPN_MA_COD_SP_CT, which also takes the parcel type, while
                                    // others use CPN_MA_COD_CT keyed by customer. The partner-side
                                    // fee always uses CPN_MA_COD_CT keyed by the tariff code
                                    // instead of the customer.
                                    if (num7 > 0)
                                    {

                                        if (se_nsd.ma_dvi == "181" | se_nsd.ma_dvi == "180" | se_nsd.ma_dvi == "182" | se_nsd.ma_dvi == "183" | se_nsd.ma_dvi == "184" | se_nsd.ma_dvi == "185" | se_nsd.ma_dvi == "300" | se_nsd.ma_dvi == "990" | se_nsd.ma_dvi == "620")
                                        {
                                            object[] array4 = new object[]
                                            {
                        cookie,
                        num7,
                        text8,
                        num,
                        0,
                        text14
                                            };
                                            dataTable7 = dbsql.Fdt_LKE(array4, "CPN_MA_COD_SP_CT");
                                        }
                                        else
                                        {
                                            object[] array5 = new object[]
                                            {
                        cookie,
                        num7,
                        text8,
                        num,
                        0
                                            };
                                            dataTable7 = dbsql.Fdt_LKE(array5, "CPN_MA_COD_CT");
                                        }
                                        var array6 = new object[]
                                        {
                        text10,
                        num7,
                        text8,
                        num,
                        0
                                        };
                                        dataTable8 = dbsql.Fdt_LKE(array6, "CPN_MA_COD_CT");
                                        // If either COD lookup returns no row, the exception is
                                        // swallowed and that row keeps its fees without COD.
                                        try
                                        {
                                            dataTable.Rows[i2]["cuoc_cod"] = chuyen_int(dataTable7.Rows[0]["thu_ho"].ToString());
                                            dataTable.Rows[i2]["cuoc_ct"] = dataTable7.Rows[0]["chuyen_tien"].ToString();
                                            dataTable.Rows[i2]["cuoc_cod_dtac"] = chuyen_int(dataTable8.Rows[0]["thu_ho"].ToString());
                                            dataTable.Rows[i2]["cuoc_ct_dtac"] = dataTable8.Rows[0]["chuyen_tien"].ToString();
                                            // The collection fee (thu_ho) and the transfer fee
                                            // (chuyen_tien) are folded into the extra fee.
                                            // Example: cuoc_bs 5000, thu_ho 10000, chuyen_tien
                                            // 3000 gives 18000; the partner side is summed the
                                            // same way.
                                            dataTable.Rows[i2]["cuoc_bs"] = chuyen_int(dataTable.Rows[i2]["cuoc_bs"].ToString()) + chuyen_int(dataTable7.Rows[0]["thu_ho"].ToString()) + chuyen_int(dataTable7.Rows[0]["chuyen_tien"].ToString());
                                            dataTable.Rows[i2]["cuoc_phat_bs"] = chuyen_int(dataTable.Rows[i2]["cuoc_phat_bs"].ToString()) + chuyen_int(dataTable8.Rows[0]["thu_ho"].ToString()) + chuyen_int(dataTable8.Rows[0]["chuyen_tien"].ToString());
                                            // A " Thu <amount>; " note is prefixed to ghi_chu
                                            // once: the Contains check prevents duplicates, and
                                            // unit 150 never gets it.
                                            var text20 = " Thu " + chuyen.CH_CSO(dataTable.Rows[i2]["tien_hd"].ToString(), -1) + "; ";
                                            if (!dataTable.Rows[i2]["ghi_chu"].ToString().Contains(text20))
                                            {
                                                if (se_nsd.ma_dvi == "150")
                                                {
                                                }
                                                else
                                                {
                                                    dataTable.Rows[i2]["ghi_chu"] = text20 + " " + dataTable.Rows[i2]["ghi_chu"].ToString();
                                                }
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }

                                // num8 is the main fee, num9 the extra fee, num14 their sum, num10
                                // the surcharge, num11 the VAT and num16 the revenue.
                                double num8 = chuyen_int(dataTable.Rows[i2]["cuoc_chinh"].ToString());
                                double num9 = chuyen_int(dataTable.Rows[i2]["cuoc_bs"].ToString());
                                dataTable.Rows[i2]["tong_cuoc"] = (num9 + num8).ToString();
                                var num10 = 0.0;
                                var num11 = 0.0;
                                var num12 = 0.0;
                                var num13 = 0.0;
                                var num14 = num8 + num9;
                                var num15 = 0.0;
                                // cuoc_phat falls back to 0 when it is blank or not numeric.
                                try
                                {
                                    num15 = double.Parse(dataTable.Rows[i2]["cuoc_phat"].ToString());
                                }
                                catch
                                {
                                }

                                // With ppnl_dv set, the surcharge applies to main plus extra and
                                // rounds half away from zero. Otherwise only the main fee is used,
                                // and Math.Round without a mode rounds half to even. Example: main
                                // 20000, extra 5000, 15 percent gives 3750 versus 3000.
                                if (text11 == "C")
                                {
                                    if (text12 == "C")
                                        num10 = Math.Round(num14 * b_phu_phi / 100.0, 0, MidpointRounding.AwayFromZero);
                                    else
                                        num10 = Math.Round((num14 - num12) * b_phu_phi / 100.0, 0, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    num10 = Math.Round(num8 * b_phu_phi / 100.0);
                                }

                                // The VAT percent is chosen by comparing the converted entry date
                                // with a fixed threshold: 10 below it and 8 otherwise. b_vat and
                                // b_vat_dv are always set equal.
                                if (((Cthuvien.chuyen.CNG_SO(ngay_nh.Text)) < 20230700))
                                {
                                    b_vat = 10;
                                    b_vat_dv = 10;
                                }
                                else
                                {
                                    b_vat = 8;
                                    b_vat_dv = 8;
                                }

                                // num13 is the VAT rate as a fraction, for example 0.08 for 8.
                                num13 =  b_vat / 100.0;
                                // For VND, VAT is (fees + surcharge) times the rate, rounded to 3
                                // decimals. Example: 25000 plus 3750 at 0.08 gives 2300 VAT.
                                if (ma_nt.Text == "VND")
                                {
                                    if (b_vat > 0.0)
                                    {
                                        if (b_vat_dv == 0)
                                        {
                                            num11 = Math.Round((num8 + num10) * num13, 3, MidpointRounding.AwayFromZero) + Math.Round(num9 / (10.0 + num13), 3, MidpointRounding.AwayFromZero);
                                                                         

                                        }
                                        else
                                            num11 = Math.Round((num14 + num10) * num13, 3, MidpointRounding.AwayFromZero);           
                                    }
                                    else

                                    {
                                        
                                        num11 = Math.Round((num14 + num10) / (10.0 + num13), 3, MidpointRounding.AwayFromZero);
                                    }
                                }
                                else
                                {
                                    // Outside VND, the surcharge is recomputed on main plus extra
                                    // at 3 decimals, replacing the earlier value, and VAT is
                                    // rounded to 4 decimals.
                                    num10 = Math.Round(num14 * b_phu_phi / 100.0, 3, MidpointRounding.AwayFromZero);
                                    if (b_vat > 0.0)
                                    {
                                        num11 = Math.Round((num14 + num10) * num13,4, MidpointRounding.AwayFromZero);
                                    }
                                    else

                                    {
                                        num11 = Math.Round((num14 + num10) / (10.0 + num13/100.0), 3, MidpointRounding.AwayFromZero);
                                    }
                                }
                                double num16;
                                // With both rates positive, revenue is fees plus surcharge plus
                                // VAT. Example: 25000 + 3750 + 2300 = 31050.
                                if (b_vat > 0)
                                {
                                    if (b_vat_dv > 0)
                                    {
                                        num16 = num14 + num10 + num11;
                                    }
                                    else

                                    {
                                        num16 = num8 + Math.Round(num9 / (10.0 + num13 * 10.0) * 10.0, 0, MidpointRounding.AwayFromZero) + num10 + num11;
                                    }
                                }
                                else
                                {
                                    num16 = num14 + num10;
                                }
                                // Clearing the VAT box drops VAT, and revenue becomes fees plus
                                // surcharge. The division by 1.1 runs only when b_vat is zero.
                                if (!chk_vat.Checked)
                                {
                                    if (b_vat == 0.0)
                                    {
                                        num8 = Math.Round(num8 / 1.1, 0, MidpointRounding.AwayFromZero);
                                        num9 = Math.Round(num9 / 1.1, 0, MidpointRounding.AwayFromZero);
                                        num14 = num8 + num9;
                                        num10 = Math.Round(num10 / 1.1, 0, MidpointRounding.AwayFromZero);
                                    }
                                    num11 = 0.0;
                                    num16 = num14 + num10;
                                }
                                // tong_cuoc is overwritten here with fees plus surcharge,
                                // replacing the fees-only value written earlier.
                                dataTable.Rows[i2]["tong_cuoc"] = num14 + num10;

                                dataTable.Rows[i2]["cuoc_phat"] = num15;

                                dataTable.Rows[i2]["p_phi"] = num10;
                                dataTable.Rows[i2]["vat"] = num11;
                                
                                dataTable.Rows[i2]["dthu"] = num16;
                                // For USD, converted revenue is revenue times the rate b_tg,
                                // rounded to a whole number. Otherwise it equals revenue.
                                if (ma_nt.Text == "USD")
                                {
                                    dataTable.Rows[i2]["dthu_qd"] = Math.Round(num16 * b_tg,0, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    dataTable.Rows[i2]["dthu_qd"] = num16;
                                }
                              
                                dataTable.Rows[i2]["ch_ct"] = "1";

                                // Blank fee cells are normalised to "0" so the grid and the later
                                // save see numbers.
                                if (dataTable.Rows[i2]["cuoc_bs"].ToString() == "")
                                    dataTable.Rows[i2]["cuoc_bs"] = "0";
                                if (dataTable.Rows[i2]["cuoc_phat"].ToString() == "")
                                    dataTable.Rows[i2]["cuoc_phat"] = "0";
                                if (dataTable.Rows[i2]["cuoc_phat_bs"].ToString() == "")
                                    dataTable.Rows[i2]["cuoc_phat_bs"] = "0";


                                // For units 180–185, a non-zero doanh_thu from the sheet replaces
                                // revenue. For VND with positive VAT, the figures are then backed
                                // out from it.
                                if (text == "C")
                                {
                                    if (dataTable.Rows[i2]["doanh_thu"].ToString() != "" & dataTable.Rows[i2]["doanh_thu"].ToString() != "0")
                                    {
                                        double num17 = double.Parse(dataTable.Rows[i2]["doanh_thu"].ToString());
                                        dataTable.Rows[i2]["dthu"] = num17.ToString();
                                        if (ma_nt.Text == "USD")
                                        {
                                            dataTable.Rows[i2]["dthu_qd"] = Math.Round(num17 * b_tg, 0, MidpointRounding.AwayFromZero);
                                        }
                                        else
                                        {
                                            dataTable.Rows[i2]["dthu_qd"] = num17;
                                        }

                                        if (num11 > 0.0)
                                        {
                                            if (ma_nt.Text == "VND")
                                            {
                                                // Worked example at rate 10: the divisor is 10 +
                                                // 0.1×10 = 11. A sheet revenue of 33000 gives VAT
                                                // 3000 and tong_cuoc 30000. With no extra fee and a
                                                // 10 percent surcharge, the main fee is 30000/1.1 =
                                                // 27273 and p_phi is 30000 − 27273 = 2727.
                                                num11 = Math.Round(num17 / (10.0 + num13 * 10.0));
                                                dataTable.Rows[i2]["vat"] = num11;
                                                dataTable.Rows[i2]["tong_cuoc"] = (num17 - num11);
                                                num8 = Math.Round((num17 - num11 - num9) / (1.0 + b_phu_phi / 100.0));
                                                dataTable.Rows[i2]["cuoc_chinh"] = num8;
                                                dataTable.Rows[i2]["p_phi"] = (num17 - num11 - num9 - num8);
                                            }
                                            else
                                            {
                                                num11 = Math.Round(num17 / (10.0 + num13 * 10.0), 2);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Unpriced rows still get COD and invoice numbers copied from the
                                // bill number, and every charge is set to "0". Unit 920 keeps the
                                // cuoc_phat it read from the sheet.
                                dataTable.Rows[i2]["so_cod"] = dataTable.Rows[i2]["so_hieu"];
                                dataTable.Rows[i2]["so_hd"] = dataTable.Rows[i2]["so_hieu"];
                                dataTable.Rows[i2]["cuoc_cod"] = "0";
                                dataTable.Rows[i2]["cuoc_ct"] = "0";
                                dataTable.Rows[i2]["cuoc_cod_dtac"] = "0";
                                dataTable.Rows[i2]["cuoc_ct_dtac"] = "0";
                                dataTable.Rows[i2]["cuoc_bs"] = "0";
                                dataTable.Rows[i2]["cuoc_phat_bs"] = "0";
                                dataTable.Rows[i2]["tong_cuoc"] = "0";

                                if (se_nsd.ma_dvi == "920")
                                {
                                }
                                else

                                {
                                    dataTable.Rows[i2]["cuoc_phat"] = "0";
                                }
                                dataTable.Rows[i2]["p_phi"] = "0";
                                dataTable.Rows[i2]["vat"] = "0";
                                dataTable.Rows[i2]["dthu_qd"] = "0";
                                dataTable.Rows[i2]["dthu"] = "0";
                                if (dataTable.Rows[i2]["kluong"].ToString().Trim() == "")
                                {
                                    dataTable.Rows[i2]["kluong"] = "0";
                                }
                                if (dataTable.Rows[i2]["kluong_qd"].ToString().Trim() == "")
                                {
                                    dataTable.Rows[i2]["kluong_qd"] = "0";
                                }
                                dataTable.Rows[i2]["cuoc_hx"] = "0";
                                dataTable.Rows[i2]["cuoc_chinh"] = "0";
                                dataTable.Rows[i2]["tien_hd"] = "0";
                                dataTable.Rows[i2]["ch_ct"] = "1";
                                dataTable.Rows[i2]["cuoc_bs"] = "0";
                                dataTable.Rows[i2]["cuoc_phat_bs"] = "0";

                            }
                        }

                        catch (Exception ex)
                        {
                            // Any other failure on a row stops the import. The row reported is i2
                            // + 2, not the zero-based index.
                            MessageBox.Show(ex.Message + " lỗi dòng " + (i2 + 2).ToString());
                            return;
                        }
                        i2++;
                    }
                    // The voucher name and entry date are set to today only after pricing, so the
                    // fee lookups above used the date that was on the form before.
                    ten_ctu.Text = "Nhap tu dong" + System.DateTime.Now.ToString("dd/MM/yyyy");
                    ngay_nh.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
                    // doanh_thu was needed only for the revenue override and is dropped before
                    // binding.
                    if (text == "C")
                    {
                        bang.P_BO_COT(ref dataTable, "doanh_thu");
                    }
                    // The table is copied into ultraDataSource1 and bound to gr_lke. b_excel = "C"
                    // marks the grid as loaded from a file. The helper calls that follow then run
                    // on the bound grid and number its rows.
                    bang.bang_ultra(ref ultraDataSource1, dataTable);
                    gr_lke.DataSource = ultraDataSource1;
                    btnchon.Visible = true;
                    b_excel = "C";
                    gr_sua(gr_lke);
                    chung_tu_tong(gr_lke);
                    grid2.P_DAT_STT(gr_lke);
                }
                catch (Exception ex)
                {
                    // Failures outside the per-row loop, such as opening the file or running Fill,
                    // end up here as a plain message.
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Gets the main fee text for one shipment. The zone comes from khaithac.cuoc_vung, using
        /// the parcel type as its selector only when the vung_sp setting is "C", and "K" otherwise.
        /// huyen "1" becomes flag 1 and any other value becomes 0. Tariff, parcel type, weight and
        /// zone then go to CPN_GTRI_CUOC_CHINH_1, and the result is the first cell, or "" when no
        /// row comes back.
        /// </summary>
        private string tinh_cuoc_chinh(string b_tinh, string b_huyen, string b_kl, string b_bcuoc, string b_lbp, string b_ma_kh)
        {
            string result;
            var pSE_NSD = Cthuvien.se.Fse_KTRA();
            var ma_dvi = pSE_NSD.ma_dvi;
            var cuoc_di_hay_cuoc_den = "K";
            if (Cthuvien.lenh.FQL_KTRA("vung_sp") == "C")
            {
                cuoc_di_hay_cuoc_den = b_lbp;
            }
            int num = 0;
            if (b_huyen == "1") num = 1;
            string vung_di = QuameFen.Classes.khaithac.cuoc_vung(1, cuoc_di_hay_cuoc_den, ma_dvi, b_tinh, num, 0, b_ma_kh);
            object[] array = new object[]
                 {
                        b_bcuoc,
                        b_lbp,
                        b_kl,
                        vung_di
                 };
            var cuoc_chinh = Cthuvien.dbsql.Fdt_LKE(array, "CPN_GTRI_CUOC_CHINH_1");
            if (cuoc_chinh.Rows.Count > 0)
                result = cuoc_chinh.Rows[0][0].ToString();
            else
                result = "";
            return result;
        }
        /// <summary>
        /// Runs CPN_TSC_GT with the single argument only when it is non-empty. For an empty
        /// argument it returns a new DataTable with no columns or rows, without calling the
        /// database.
        /// </summary>
        private DataTable tinh_cuoc_bs(string b_tso)
        {
            object[] array = new object[]
            {
                b_tso
            };
            DataTable result= new DataTable();
                if (b_tso !="")
            {
                result = Cthuvien.dbsql.Fdt_LKE(array, "CPN_TSC_GT");
            }
           
            return result;
        }
    }
}
