/*
 * Imports a spreadsheet of bill rows that the user picks, turns it into an all-text DataTable with
 * a fixed set of columns, and, when the form status is "Hoàn thành", checks and prices every row
 * before binding the result to the gr_lke grid. nhap_file does the whole job in one pass: it opens
 * the file through OLE DB, renames, filters and adds columns with the Cthuvien bang helpers, then
 * for each row looks up the main fee, the extra service fee, the cod fees, the surcharge and the
 * VAT. It reads and writes form state shared with the rest of the partial class, such as
 * b_file_bstt, b_kieu_cty, b_vat, b_vat_dv, b_tg, b_phu_phi and b_id_dong_moi, as well as the form
 * controls. Any check that fails shows a message and returns before the grid is bound.
 * tinh_cuoc_chinh and tinh_cuoc_bs are small lookups that fetch a main fee for a region and a
 * table of supplementary fee values.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Cthuvien;
using bang = Cthuvien.bang;
using chuyen = Cthuvien.chuyen;
using dbsql = Cthuvien.dbsql;
using lenh = Cthuvien.lenh;
using se = Cthuvien.se;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_580 : fnhap
    {
        /// <summary>
        /// Runs the whole import. It returns early if the dialog is cancelled, and every validation
        /// failure stops the import before the grid is bound. The flags in this method use "C" for
        /// on and "K" for off.
        /// </summary>
        private void nhap_file()
        {
            // Clears the voucher id before the new rows are loaded. b_so_id_sdbs copies the
            // b_file_bstt mode as "1" or "0" for the rest of the form.
            b_so_id_ctu = "0";
            string b_config_cdoi = "K";
            string b_gia_tri_true = "K";
            string b_gia_tri_2003 = "K";
            // b_che_do set to "K" means the first data row still holds the headers, which are
            // promoted to column names after the sheet is read.
            string b_che_do = "K";
            if (b_file_bstt == 1)
            {
                b_so_id_sdbs = "1";
            }
            else b_so_id_sdbs = "0";

            // The session's ma_dvi chooses several unit-specific branches below: header handling,
            // phone prefixing, cod fee source, note text and the revenue override.
            se.se_nsd b = se.Fse_KTRA();
            // For units 180 to 185, b_config_cdoi is switched on. This lets a non-empty, non-zero
            // doanh_thu value replace the computed revenue later, and the doanh_thu column is then
            // dropped before binding.
            if (b.ma_dvi == "180" || b.ma_dvi == "181" || b.ma_dvi == "182" || b.ma_dvi == "183" || b.ma_dvi == "184" || b.ma_dvi == "185")
            {
                b_config_cdoi = "C";
            }
            string lastPath = string.Empty;
            DataTable dt = new DataTable();
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            fileDialog.Title = "Select a Excel file";
            if (fileDialog.ShowDialog() == DialogResult.OK)
                lastPath = fileDialog.FileName;
            // A cancelled dialog leaves lastPath empty and nothing is imported. The braced block
            // that follows only adds a scope.
            if (lastPath == string.Empty) return;
            {
                // Catches anything that escapes the per-row handler, such as a missing Sheet1 or a
                // missing expected column, and shows only the exception message.
                try
                {
                    OleDbConnection connExcel = new OleDbConnection();
                    // For unit 210 an .xlsx file is opened with HDR=NO, so the header row arrives
                    // as ordinary data and b_che_do "K" makes the code promote it by hand. IMEX=1
                    // makes the provider read mixed-type columns as text.
                    if (lastPath.Contains("xlsx") & b.ma_dvi == "210")
                    {
                        connExcel.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + lastPath + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;TypeGuessRows=100;ImportMixedTypes=Text\";";
                        b_gia_tri_2003 = "C";
                        b_che_do = "K";
                    }
                    else if (lastPath.Contains("xlsx"))
                    {
                        // Other .xlsx files leave HDR at the provider default, which uses the
                        // first row as headers. b_che_do "C" therefore skips the manual promotion.
                        connExcel.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + lastPath + ";Extended Properties=\"Excel 12.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                        b_gia_tri_true = "C";
                        b_gia_tri_2003 = "C";
                        b_che_do = "C";
                    }
                    else
                    {
                        // .xls files go through the Jet 4.0 provider with HDR=NO, so their header
                        // row is promoted by hand as well.
                        connExcel.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + lastPath + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO\";";
                        b_gia_tri_true = "C";
                        b_gia_tri_2003 = "K";
                        b_che_do = "K";
                    }

                    OleDbDataAdapter adapter = new OleDbDataAdapter();

                    // Only the worksheet named Sheet1 is read. A workbook without that sheet
                    // throws inside Fill, and the outer handler reports it.
                    adapter = new OleDbDataAdapter("select * from  [Sheet1$]", connExcel);

                    adapter.Fill(dt);
                    // Clone copies the schema without any rows. Every column is switched to string
                    // before the rows are imported, so each cell is held as text and later code
                    // can write trimmed numbers or the marker "xoa" into any column.
                    DataTable tg2 = dt.Clone();

                    for (int i = 0; i < tg2.Columns.Count; i++)
                    {
                        tg2.Columns[i].DataType = typeof(string);
                    }
                    foreach (DataRow dr in dt.Rows)
                    {
                        tg2.ImportRow(dr);
                    }
                    // Copies the text of each cell in the first row into its column name and then
                    // removes that row. A rename that throws, such as a duplicate or empty name,
                    // is ignored and that column keeps its provider name. An empty sheet makes
                    // RemoveAt throw, and the outer handler reports it.
                    if (b_che_do == "K")
                    {
                        for (int ik = 0; ik < tg2.Columns.Count; ik++)
                        {
                            try
                            {
                                tg2.Columns[ik].ColumnName = tg2.Rows[0][ik].ToString();
                            }
                            catch
                            {
                            }
                        }
                        tg2.Rows.RemoveAt(0);
                    }
                    if (b_file_bstt == 1)
                    {
                        // In b_file_bstt mode, bang.P_DON is applied to the so_bill column before
                        // the columns are renamed.
                        bang.P_DON(ref tg2, "so_bill");
                    }
                    // For company type 740 the sheet uses its own layout. The P_DOI_VTRI calls use
                    // the same column names (ng_nhan, ng_phat, khai_gia, pt_tt) again as anchors,
                    // so each call sees the order left by the one before it and the sequence must
                    // stay as written.
                    if (b_kieu_cty == "740")
                    {
                        bang.P_DOI_TENCOL(ref tg2, "ten_nn", "ten_kh");
                        bang.P_DOI_VTRI(ref tg2, "ng_nhan", "ma_kh");
                        bang.P_DOI_VTRI(ref tg2, "ten_kh", "ng_phat");
                        bang.P_DOI_VTRI(ref tg2, "phong", "khai_gia");
                        bang.P_DOI_VTRI(ref tg2, "tinh", "pt_tt");
                        bang.P_DOI_VTRI(ref tg2, "dchi", "ng_nhan");
                        bang.P_DOI_VTRI(ref tg2, "huyen", "khai_gia");
                        bang.P_DOI_VTRI(ref tg2, "kluong", "ng_phat");
                        bang.P_DOI_VTRI(ref tg2, "dv", "pt_tt");
                        bang.P_DOI_VTRI(ref tg2, "cod", "ng_nhan");
                        bang.P_DOI_VTRI(ref tg2, "ghi_chu", "khai_gia");
                        bang.P_DOI_VTRI(ref tg2, "pt_tt", "ng_phat");
                        bang.P_DOI_VTRI(ref tg2, "ng_nhan", "ng_phat");
                    }
                    // For units 150, 360 and 850, a non-empty dien_thoai value is put in front of
                    // the address with "***" between them. For example, "123" and "A" give
                    // "123***A". A sheet without a dien_thoai column throws here and the import
                    // stops.
                    if (b.ma_dvi == "150" || b.ma_dvi == "360" || b.ma_dvi == "850")
                    {
                        for (int i = 0; i < tg2.Rows.Count; i++)
                        {
                            if (tg2.Rows[i]["dien_thoai"].ToString().Trim() != "")
                                tg2.Rows[i]["dchi"] = tg2.Rows[i]["dien_thoai"].ToString().Trim() + "***" + tg2.Rows[i]["dchi"].ToString().Trim();
                        }
                    }
                    
                    // Passes the full list of expected sheet columns to bang.P_BO_COT with flag 1.
                    // Every later step refers to columns by these names.
                    bang.P_BO_COT(ref tg2, "stt,so_bill,bill_dtac,loai_bp,ma_kh,ten_kh,phong,tinh,dchi,huyen,kluong,dv,phi,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu,cuoc_phat", 1);
                    // The sheet's ghi_chu text is carried on as cuoc_chinh. This frees the name
                    // ghi_chu for the column added further down, where Columns.Add would otherwise
                    // throw on a duplicate. The rows later copy cuoc_chinh back into ghi_chu
                    // before cuoc_chinh is overwritten with the computed main fee.
                    bang.P_DOI_TENCOL(ref tg2, "ghi_chu", "cuoc_chinh");
                    // Errors from these two renames are swallowed, and the import goes on with
                    // whichever names could be applied.
                    try
                    {
                        bang.P_DOI_TENCOL(ref tg2, "dv", "vung_sau");
                        bang.P_DOI_TENCOL(ref tg2, "so_bill", "so_hieu");
                    }
                    catch { }
                    if (trang_thai.Text == "Hoàn thành" & b_file_bstt == 0)
                    {
                        bang.P_DON(ref tg2, "ma_kh");
                    }
                    // Marks rows where both ma_kh and so_hieu are blank with "xoa", which is then
                    // passed to bang.P_BO_HANG. ma_kh is upper-cased but not trimmed, pt_tt is
                    // trimmed and upper-cased, and thousands separators are removed from the
                    // numbers, so "1,250" becomes "1250".
                    for (int ik = 0; ik < tg2.Rows.Count; ik++)
                    {
                        if (tg2.Rows[ik]["ma_kh"].ToString().Trim() == "" & tg2.Rows[ik]["so_hieu"].ToString().Trim() == "")
                        {
                            tg2.Rows[ik]["ma_kh"] = "xoa";
                        }
                        else
                        {
                            tg2.Rows[ik]["ma_kh"] = tg2.Rows[ik]["ma_kh"].ToString().ToUpper();
                        }
                        tg2.Rows[ik]["pt_tt"] = tg2.Rows[ik]["pt_tt"].ToString().Trim().ToUpper();
                        tg2.Rows[ik]["kluong"] = tg2.Rows[ik]["kluong"].ToString().Trim().Replace(",", "");
                        tg2.Rows[ik]["cod"] = tg2.Rows[ik]["cod"].ToString().Trim().Replace(",", "");
                        tg2.Rows[ik]["kluong_qd"] = tg2.Rows[ik]["kluong_qd"].ToString().Trim().Replace(",", "");
                    }
                    bang.P_BO_HANG(ref tg2, "ma_kh", "xoa");
                    // Adds the output columns. Columns added without a type default to string,
                    // like the imported ones. cot_1 and cot_2 only serve as position anchors for
                    // the ghi_chu and phi moves and are removed straight after.
                    tg2.Columns.Add("cot_1");
                    tg2.Columns.Add("cuoc_bs");
                    tg2.Columns.Add("p_phi");
                    tg2.Columns.Add("tong_cuoc", typeof(string));
                    tg2.Columns.Add("vat");
                    tg2.Columns.Add("dthu");
                    tg2.Columns.Add("ghi_chu");
                    tg2.Columns.Add("ch_ct");
                    tg2.Columns.Add("so_id");
                    tg2.Columns.Add("ma_dvi");
                    tg2.Columns.Add("ma_dvi_htai");
                    tg2.Columns.Add("ten_ctu");
                    tg2.Columns.Add("so_id_ctu");
                    tg2.Columns.Add("ngay_ht");
                    tg2.Columns.Add("nsd");
                    tg2.Columns.Add("bang_cuoc");
                    try
                    {
                        // cuoc_phat may already exist because it is in the expected sheet list. In
                        // that case Add throws a duplicate-name error, which is ignored so that
                        // the sheet's values are kept.
                        tg2.Columns.Add("cuoc_phat");
                    }
                    catch { }
                    tg2.Columns.Add("cuoc_phat_bs");
                    tg2.Columns.Add("c_k");
                    tg2.Columns.Add("ma_tinh");
                    tg2.Columns.Add("dthu_qd");
                    tg2.Columns.Add("cuoc_hx");
                    tg2.Columns.Add("knoi");
                    tg2.Columns.Add("so_cod");
                    tg2.Columns.Add("tien_hd");
                    tg2.Columns.Add("so_hd");
                    tg2.Columns.Add("cuoc_cod");
                    tg2.Columns.Add("cuoc_ct");
                    tg2.Columns.Add("cuoc_cod_dtac");
                    tg2.Columns.Add("cuoc_ct_dtac");
                    tg2.Columns.Add("cot_2");
                    bang.P_DOI_VTRI(ref tg2, "ten_kh", "phong");
                    bang.P_DOI_VTRI(ref tg2, "ten_kh", "tinh");
                    bang.P_DOI_VTRI(ref tg2, "cuoc_bs", "pt_tt");
                    bang.P_DOI_VTRI(ref tg2, "p_phi", "kluong_qd");
                    bang.P_DOI_VTRI(ref tg2, "tong_cuoc", "ng_nhan");
                    bang.P_DOI_VTRI(ref tg2, "vat", "ng_phat");
                    bang.P_DOI_VTRI(ref tg2, "dthu", "khai_gia");

                    bang.P_DOI_VTRI(ref tg2, "ghi_chu", "cot_1");
                    bang.P_DOI_VTRI(ref tg2, "phi", "cot_2");

                    bang.P_BO_COT(ref tg2, "cot_1");
                    bang.P_BO_COT(ref tg2, "cot_2");
                    // Names the table before it may be serialised by bang.bang_xml.
                    tg2.TableName = "bill";
                    // In b_file_bstt mode the rows are turned into XML and sent to
                    // CPN_BSTT_EXCEL_NH_580. The table it returns replaces tg2 completely, so
                    // every later step works on the columns that table holds.
                    if (b_file_bstt == 1)
                    {
                        for (int i = 0; i < tg2.Rows.Count; i++)
                        {
                            tg2.Rows[i]["cod"] = tg2.Rows[i]["cod"].ToString().Replace(",", "");
                        }
                        string xml = bang.bang_xml(tg2);
                        DataTable tg1 = dbsql.Fdt_LKE(xml, "CPN_BSTT_EXCEL_NH_580");
                        tg2 = tg1;
                    }
                    // b_tinh_ky becomes "C" when the tinh values are two characters long. Those
                    // values are then used directly as ma_tinh and sent to the fee lookup as
                    // b_ttoan_0 = 1, instead of being looked up in se.b_dt_tinh.
                    string b_tinh_ky = "K";
                    int b_dodai_1 = 0;
                    int b_dodai_2 = 0;
                    // The first row's tinh length sets the format for the file. If the first row
                    // has 3 characters, any row with 2 is rejected. If it has 2, every row must
                    // have 2. The message shows the zero-based index, so a failure on the fifth
                    // data row reports 4.
                    if (trang_thai.Text == "Hoàn thành")
                    {
                        for (int i = 0; i < tg2.Rows.Count; i++)
                        {
                            if (i == 0)
                            {
                                b_dodai_2 = tg2.Rows[i]["tinh"].ToString().Length;
                            }
                            b_dodai_1 = tg2.Rows[i]["tinh"].ToString().Length;
                            if (b_dodai_2 == 3 & b_dodai_1 == 2)
                            {
                                MessageBox.Show("Lỗi nơi đến dòng " + i);
                                return;
                            }
                            if (b_dodai_2 == 2 & b_dodai_1 != 2)
                            {
                                MessageBox.Show("Lỗi nơi đến dòng " + i);
                                return;
                            }
                            if (b_dodai_1 == 2)
                            {
                                b_tinh_ky = "C";
                            }
                            tg2.Rows[i]["ghi_chu"] = tg2.Rows[i]["cuoc_chinh"].ToString();
                            try
                            {
                                // Rounds cod to a whole number with the default banker's rounding,
                                // so "12.6" becomes 13 and "12.5" becomes 12. An empty or
                                // non-numeric cod fails to parse and stops the import.
                                tg2.Rows[i]["cod"] = Math.Round(double.Parse(tg2.Rows[i]["cod"].ToString()));
                            }
                            catch
                            {
                                MessageBox.Show("loi:tien cod bill thu " + (i + 1).ToString() + ":loi");
                                return;
                            }
                            // huyen must be exactly "0" or "1", because it is later parsed as an
                            // integer and passed to the fee lookups.
                            string b_tg2 = tg2.Rows[i]["huyen"].ToString();
                            if (b_tg2 != "0" & b_tg2 != "1")
                            {
                                MessageBox.Show("loi:thong tin huyen xa bill " + (i + 1).ToString() + ":loi");
                                return;
                            }
                            string b_tg3 = tg2.Rows[i]["pt_tt"].ToString().Trim();
                            // The payment type must be P, T or C after trimming.
                            if (b_tg3 != "P" & b_tg3 != "T" & b_tg3 != "C")
                            {
                                MessageBox.Show("loi:thong tin thanh toan " + (i + 1).ToString() + ":loi");
                                return;
                            }
                        }
                    }
                    DataTable tg1_lke = tg2.Copy();
                    bang.P_BO_COT(ref tg1_lke, new string[] { "so_hieu", "khai_gia" }, 1);
                    // khai_gia is dropped from the working table here.
                    bang.P_BO_COT(ref tg2, "khai_gia");
                    bang.P_CH_GTRI(ref tg2, "cuoc_chinh", "ghi_chu");
                    string b_ma_kh = "";
                    int b_huyen = 0;

                    // Every row uses one fee table. It comes from the ma_bcuoc combo box, but
                    // company type 740 and units 530 and 630 force their own table.
                    string b_bcuoc = ma_bcuoc.SelectedValue.ToString();
                    if (b_kieu_cty == "740") b_bcuoc = "TUPHAT";
                    if (b.ma_dvi == "530") b_bcuoc = "VP";
                    if (b.ma_dvi == "630") b_bcuoc = "ASEAN";
                    if (trang_thai.Text == "Hoàn thành")
                    {
                        bang.P_DON(ref tg2, "ma_kh");
                    }
                    string b_ppnl_dv = "K";
                    string b_ppnl_cod = "K";
                    // The ppnl_dv and ppnl_cod settings from lenh.FQL_KTRA decide whether the
                    // surcharge is taken on the main fee alone or on the main plus extra fees.
                    if (lenh.FQL_KTRA("ppnl_dv") == "C") b_ppnl_dv = "C";
                    if (lenh.FQL_KTRA("ppnl_cod") == "C") b_ppnl_cod = "C";
                    // Starts numbering new rows at 10001. Each row whose so_id is "0" or blank
                    // gets the next value, so three such rows get 10001, 10002 and 10003.
                    b_id_dong_moi = 10001;
                    for (int i = 0; i < tg2.Rows.Count; i++)
                    {
                        // An exception anywhere in a row stops the import. The row number shown is
                        // i+2, the sheet row when one header row comes before the first data row.
                        try
                        {
                            if (tg2.Rows[i]["so_id"].ToString() == "0" || tg2.Rows[i]["so_id"].ToString().Trim() == "")
                            {
                                tg2.Rows[i]["so_id"] = b_id_dong_moi;
                                b_id_dong_moi++;
                            }
                            // Fills ma_tinh from tinh, except when the currency is USD. With
                            // three-character codes the first column of the first matching
                            // se.b_dt_tinh row is used, and no match makes Rows[0] throw, which
                            // gives the province-code error.
                            string b_tinh = tg2.Rows[i]["tinh"].ToString().Trim();
                            if (b_tinh != "")
                            {
                                if (ma_nt.Text == "USD")
                                {
                                }
                                else
                                {
                                    DataTable dt_tinh = new DataTable();
                                    if (b_tinh_ky == "K")
                                    {
                                        dt_tinh = bang.Fdt_LOC(se.b_dt_tinh, "ma_tinh", b_tinh);
                                    }
                                    string b_tg2 = b_tinh;
                                    try
                                    {
                                        if (b_tinh_ky == "K")
                                        {
                                            b_tg2 = dt_tinh.Rows[0][0].ToString();
                                        }

                                        tg2.Rows[i]["ma_tinh"] = b_tg2;
                                    }
                                    catch
                                    {
                                        MessageBox.Show("Lỗi:mã tỉnh dòng" + (i + 1).ToString());
                                        return;
                                    }
                                }
                            }
                            // Only rows in "Hoàn thành" status are priced. Rows in any other
                            // status take the else branch, which sets all fee columns to zero.
                            if (trang_thai.Text == "Hoàn thành")
                            {
                                tg2.Rows[i]["bang_cuoc"] = b_bcuoc;

                                b_ma_kh = tg2.Rows[i]["ma_kh"].ToString();
                                // Unit 190 first maps the customer code through P_HOI_MA_kh. The
                                // code must then exist in se.b_dt_ma_kh, or the import stops.
                                if (b.ma_dvi == "190")
                                {
                                    b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                                }
                                DataTable tbl = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", b_ma_kh);
                                if (tbl.Rows.Count > 0)
                                {

                                }
                                else
                                {
                                    MessageBox.Show("loi: Mã kh " + b_ma_kh + " chưa khai báo");
                                    return;
                                }
                                // An empty loai_bp stops the import. The message gives the row's
                                // stt value, not its position.
                                string b_lbp = tg2.Rows[i]["loai_bp"].ToString();
                                if (b_lbp == "")
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + tg2.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                                    return;
                                }
                                b_huyen = int.Parse(tg2.Rows[i]["huyen"].ToString());
                                string b_tso = tg2.Rows[i]["vung_sau"].ToString();
                                // A vung_sau of "0" is treated as no extra service.
                                if (b_tso == "0") b_tso = "";
                                string b_kl = tg2.Rows[i]["kluong"].ToString();
                                // When b_kluong_kg is "1", the weight is multiplied by 1000 before
                                // the fee lookup, so "1.5" becomes "1500".
                                if (b_kluong_kg == "1")
                                {
                                    b_kl = (double.Parse(b_kl) * 1000).ToString();
                                }
                                string b_tinh_gui = tinh_gui.Text;

                                int b_ttoan_0 = 0;

                                if (b_tinh_ky == "C") b_ttoan_0 = 1;
                                // b_nam comes from the ngay_nh text as it was before the import.
                                // ngay_nh is only overwritten with today's date after all rows are
                                // processed.
                                int b_nam = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);

                                // From the table P_CUOC_CHINH returns, column 0 is the main fee,
                                // column 2 is the surcharge rate and column 4 is cuoc_hx. The rate
                                // is kept in the form field b_phu_phi and is divided by 100 in the
                                // calculations below.
                                DataTable b_tso_c = P_CUOC_CHINH(1,
                                b_ma_kh,
                                b_bcuoc,
                                b_lbp,
                                b_kl,
                                b_tinh,
                                b_huyen,
                                b_ttoan_0,
                                b_tinh_gui,
                                b_nam

                                );
                                if (tg2.Rows[0][0].ToString() == "0")
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + tg2.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước");
                                    return;
                                }
                                tg2.Rows[i]["cuoc_chinh"] = b_tso_c.Rows[0][0].ToString();
                                tg2.Rows[i]["cuoc_hx"] = b_tso_c.Rows[0][4].ToString();
                                b_phu_phi = Cthuvien.chuyen.OBJ_N(b_tso_c.Rows[0][2].ToString());
                                string b_loai = tinh_gui.Text;
                                // The main fee found just above is passed as text to P_CUOC_DV
                                // together with the sending-province text.
                                string b_tsop = b_tso_c.Rows[0][0].ToString();
                                // A vung_sau value with more than two digits is taken as the extra
                                // fee itself, so "150" sets cuoc_bs to 150 and resets vung_sau to
                                // "0". Shorter codes, and text that chuyen_int cannot read, are
                                // looked up through P_CUOC_DV in mode 2.
                                if (b_tso != "" & b_tso != "0")
                                {
                                    int b_sovung = 0;
                                    try
                                    {
                                        b_sovung = chuyen_int(b_tso);
                                    }
                                    catch { }
                                    int b_vung_length = b_sovung.ToString().Length;
                                    if (b_vung_length > 2)
                                    {
                                        if (b_sovung > 0)
                                        {
                                            tg2.Rows[i]["cuoc_bs"] = b_sovung;
                                            tg2.Rows[i]["vung_sau"] = "0";
                                        }
                                        else
                                        {
                                            DataTable b_tso_bsung = P_CUOC_DV(2,
                                            b_ma_kh,
                                            b_bcuoc,
                                            b_tso,
                                            b_kl,
                                            b_tinh,
                                            b_huyen,
                                            b_ttoan_0,
                                            "0",
                                            b_tsop,
                                            b_loai,
                                            b_nam
                                                );
                                            // A single-column result carries an error text in its
                                            // loi column and stops the import. Otherwise column 0
                                            // becomes cuoc_bs and column 1 becomes cuoc_phat_bs.
                                            // An empty result leaves both unchanged.
                                            if (b_tso_bsung.Rows.Count > 0)
                                            {
                                                if (b_tso_bsung.Columns.Count == 1)
                                                {
                                                    MessageBox.Show(b_tso_bsung.Rows[0]["loi"].ToString());
                                                    return;
                                                }
                                                tg2.Rows[i]["cuoc_bs"] = b_tso_bsung.Rows[0][0].ToString();
                                                tg2.Rows[i]["cuoc_phat_bs"] = b_tso_bsung.Rows[0][1].ToString();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        DataTable b_tso_bsung = P_CUOC_DV(2,
                                        b_ma_kh,
                                        b_bcuoc,
                                        b_tso,
                                        b_kl,
                                        b_tinh,
                                        b_huyen,
                                        b_ttoan_0,
                                        "0",
                                        b_tsop,
                                        b_loai,
                                        b_nam
                                            );
                                        if (b_tso_bsung.Rows.Count > 0)
                                        {
                                            if (b_tso_bsung.Columns.Count == 1)
                                            {
                                                MessageBox.Show(b_tso_bsung.Rows[0]["loi"].ToString());
                                                return;
                                            }
                                            tg2.Rows[i]["cuoc_bs"] = b_tso_bsung.Rows[0][0].ToString();
                                            tg2.Rows[i]["cuoc_phat_bs"] = b_tso_bsung.Rows[0][1].ToString();
                                        }
                                    }

                                }
                                // cod was rounded to a whole number earlier, so int.Parse only
                                // fails on values beyond the int range. The bill number also
                                // becomes the cod and invoice number, and tien_hd takes the cod
                                // amount.
                                if (tg2.Rows[i]["cod"].ToString() != "0")
                                {
                                    int b_cod = 0;
                                    string b_so_kh = tg2.Rows[i]["so_hieu"].ToString();
                                    try
                                    {
                                        b_cod = int.Parse(tg2.Rows[i]["cod"].ToString());
                                    }
                                    catch (Exception)
                                    {
                                        MessageBox.Show("loi:tien cod dong " + i + ":loi");
                                        return;
                                    }
                                    tg2.Rows[i]["so_cod"] = b_so_kh;
                                    tg2.Rows[i]["tien_hd"] = tg2.Rows[i]["cod"].ToString();
                                    tg2.Rows[i]["so_hd"] = b_so_kh;
                                    DataTable b_cod_cuoc = new DataTable();
                                    DataTable b_cod_cuoc_dtac = new DataTable();
                                    // Two fee lookups are made for a positive cod. The customer
                                    // rate uses the product-aware CPN_MA_COD_SP_CT for units 180
                                    // to 185 and 300, with loai_bp added, and CPN_MA_COD_CT for
                                    // the others. The second lookup passes the fee table b_bcuoc
                                    // in the customer's place and fills the _dtac columns.
                                    if (b_cod > 0)
                                    {
                                        if (b.ma_dvi == "181" || b.ma_dvi == "180" || b.ma_dvi == "182" || b.ma_dvi == "183" || b.ma_dvi == "184" || b.ma_dvi == "185" || b.ma_dvi == "300")
                                        {
                                            object[] p = { b_ma_kh, b_cod, b_tinh, b_huyen, 0, b_lbp };
                                            b_cod_cuoc = dbsql.Fdt_LKE(p, "CPN_MA_COD_SP_CT");
                                        }
                                        else
                                        {
                                            object[] p = { b_ma_kh, b_cod, b_tinh, b_huyen, 0 };
                                            b_cod_cuoc = dbsql.Fdt_LKE(p, "CPN_MA_COD_CT");
                                        }

                                        object[] p1 = { b_bcuoc, b_cod, b_tinh, b_huyen, 0 };
                                        b_cod_cuoc_dtac = dbsql.Fdt_LKE(p1, "CPN_MA_COD_CT");
                                        // thu_ho and chuyen_tien are added to the extra fees. For
                                        // example, a cuoc_bs of 20000 plus 15000 and 5000 gives
                                        // 40000. If either lookup returns no row, the exception is
                                        // swallowed and the extra fees written so far in this row
                                        // stay as they are.
                                        try
                                        {
                                            tg2.Rows[i]["cuoc_cod"] = chuyen_int(b_cod_cuoc.Rows[0]["thu_ho"].ToString());
                                            tg2.Rows[i]["cuoc_ct"] = b_cod_cuoc.Rows[0]["chuyen_tien"].ToString();
                                            tg2.Rows[i]["cuoc_cod_dtac"] = chuyen_int(b_cod_cuoc_dtac.Rows[0]["thu_ho"].ToString());
                                            tg2.Rows[i]["cuoc_ct_dtac"] = b_cod_cuoc_dtac.Rows[0]["chuyen_tien"].ToString();
                                            tg2.Rows[i]["cuoc_bs"] = chuyen_int(tg2.Rows[i]["cuoc_bs"].ToString()) + chuyen_int(b_cod_cuoc.Rows[0]["thu_ho"].ToString()) + chuyen_int(b_cod_cuoc.Rows[0]["chuyen_tien"].ToString());
                                            tg2.Rows[i]["cuoc_phat_bs"] = chuyen_int(tg2.Rows[i]["cuoc_phat_bs"].ToString()) + chuyen_int(b_cod_cuoc_dtac.Rows[0]["thu_ho"].ToString()) + chuyen_int(b_cod_cuoc_dtac.Rows[0]["chuyen_tien"].ToString());
                                            // Puts " Thu <amount>; " in front of the note. The
                                            // Contains check stops the prefix being added twice,
                                            // and unit 150 never gets it.
                                            string b_inthutien = " Thu " + chuyen.CH_CSO(tg2.Rows[i]["tien_hd"].ToString(), -1) + "; ";

                                            if (!tg2.Rows[i]["ghi_chu"].ToString().Contains(b_inthutien))
                                            {
                                                if (b.ma_dvi == "150")
                                                {
                                                }
                                                else
                                                {
                                                    tg2.Rows[i]["ghi_chu"] = b_inthutien + " " + tg2.Rows[i]["ghi_chu"].ToString();
                                                }
                                            }
                                        }
                                        catch (Exception)
                                        {

                                        }
                                    }
                                }
                                // tong_cuoc is first written as main plus extra fee, and then
                                // overwritten with the amount including the surcharge once the
                                // surcharge is known.
                                double b_cuoc_ct = chuyen_int(tg2.Rows[i]["cuoc_chinh"].ToString());
                                double b_cuoc_bs_1 = chuyen_int(tg2.Rows[i]["cuoc_bs"].ToString());
                                tg2.Rows[i]["tong_cuoc"] = (b_cuoc_bs_1 + b_cuoc_ct).ToString();
                                double b_phiphi = 0;
                                double b_tien_vat = 0;
                                double b_thanhtien = 0;
                                double b_cod_phi = 0;
                                double b_cuoc = b_cuoc_ct + b_cuoc_bs_1;
                                double b_cuoc_penidose = 0;
                                try
                                {
                                    b_cuoc_penidose = double.Parse(tg2.Rows[i]["cuoc_phat"].ToString());
                                }
                                catch { }
                                // b_cod_phi stays 0 here, so both inner branches give the same
                                // surcharge. With a main fee of 30000, extra fees of 10000 and a
                                // rate of 15, ppnl_dv "C" gives 6000, while "K" uses the main fee
                                // only and gives 4500.
                                if (b_ppnl_dv == "C")
                                {
                                    if (b_ppnl_cod == "C")
                                        b_phiphi = Math.Round(b_cuoc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                    else
                                        b_phiphi = Math.Round((b_cuoc - b_cod_phi) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                }
                                else b_phiphi = Math.Round(b_cuoc_ct * b_phu_phi / 100);

                                string b_ppnl_dvv = "";
                                // P_HOI_GOM_VAT decides for each customer whether VAT is added.
                                // Otherwise VAT is 0 and revenue is the fees plus the surcharge.
                                b_ppnl_dvv = P_HOI_GOM_VAT(b_ma_kh);
                                if (b_ppnl_dvv == "C")
                                {
                                    if (ma_nt.Text == "VND")
                                    {
                                        // In VND, with b_vat above 0 and b_vat_dv at 0, the main
                                        // fee plus surcharge is divided by 10 and the extra fee by
                                        // 11. For example, 30000, 4500 and 11000 give 3450 + 1000
                                        // = 4450. With b_vat at 0, the whole amount is divided by
                                        // 11.
                                        if (b_vat > 0)
                                        {
                                            if (b_vat_dv == 0)
                                                b_tien_vat = Math.Round((b_cuoc_ct + b_phiphi) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(b_cuoc_bs_1 / 11, 0, MidpointRounding.AwayFromZero);
                                            else
                                                b_tien_vat = Math.Round((b_cuoc + b_phiphi) / 10, 0, MidpointRounding.AwayFromZero);
                                        }
                                        else
                                        {
                                            b_tien_vat = Math.Round((b_cuoc + b_phiphi) / 11, 0, MidpointRounding.AwayFromZero);
                                        }

                                    }
                                    else
                                    {
                                        // Other currencies recompute the surcharge on main plus
                                        // extra fees to 2 decimals, whatever the ppnl settings.
                                        // VAT is then taken to 4 or 2 decimals.
                                        b_phiphi = Math.Round(b_cuoc * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                                        if (b_vat > 0)
                                        {
                                            b_tien_vat = Math.Round((b_cuoc + b_phiphi) / 10, 4, MidpointRounding.AwayFromZero);
                                        }
                                        else
                                        {
                                            b_tien_vat = Math.Round((b_cuoc + b_phiphi) / 11, 2, MidpointRounding.AwayFromZero);
                                        }
                                    }
                                    b_thanhtien = b_cuoc + b_phiphi;
                                    if (b_vat > 0)
                                    {
                                        if (b_vat_dv > 0)
                                            b_thanhtien += b_tien_vat;
                                        else
                                            b_thanhtien = b_cuoc_ct + Math.Round(b_cuoc_bs_1 / 11 * 10, 0, MidpointRounding.AwayFromZero) + b_phiphi + b_tien_vat;
                                    }
                                }
                                else
                                {
                                    b_tien_vat = 0;
                                    b_thanhtien = b_cuoc + b_phiphi;
                                }
                                // With chk_vat cleared, VAT is set to zero. If b_vat is 0, the
                                // fees are also divided by 1.1, so 33000 becomes 30000.
                                if (!chk_vat.Checked)
                                {
                                    if (b_vat == 0)
                                    {
                                        b_cuoc_ct = Math.Round(b_cuoc_ct / 1.1, 0, MidpointRounding.AwayFromZero);
                                        b_cuoc_bs_1 = Math.Round(b_cuoc_bs_1 / 1.1, 0, MidpointRounding.AwayFromZero);
                                        b_cuoc = b_cuoc_ct + b_cuoc_bs_1;
                                        b_phiphi = Math.Round(b_phiphi / 1.1, 0, MidpointRounding.AwayFromZero);
                                    }
                                    b_tien_vat = 0;
                                    b_thanhtien = b_cuoc + b_phiphi;
                                }
                                // tong_cuoc holds fees plus surcharge without VAT, and dthu holds
                                // the full revenue. For USD, dthu_qd is converted at b_tg and
                                // rounded to a whole number.
                                tg2.Rows[i]["tong_cuoc"] = b_cuoc + b_phiphi;
                                tg2.Rows[i]["cuoc_phat"] = b_cuoc_penidose;
                                tg2.Rows[i]["p_phi"] = b_phiphi;
                                tg2.Rows[i]["vat"] = b_tien_vat;
                                tg2.Rows[i]["dthu"] = b_thanhtien;
                                if (ma_nt.Text == "USD")
                                {
                                    tg2.Rows[i]["dthu_qd"] = Math.Round(b_thanhtien * b_tg, 0, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    tg2.Rows[i]["dthu_qd"] = b_thanhtien;
                                }
                                tg2.Rows[i]["ch_ct"] = "1";
                                // Blank fee cells are written as "0" so that every priced row has
                                // numbers in these columns.
                                if (tg2.Rows[i]["cuoc_bs"].ToString() == "") tg2.Rows[i]["cuoc_bs"] = "0";
                                if (tg2.Rows[i]["cuoc_phat"].ToString() == "") tg2.Rows[i]["cuoc_phat"] = "0";
                                if (tg2.Rows[i]["cuoc_phat_bs"].ToString() == "") tg2.Rows[i]["cuoc_phat_bs"] = "0";
                                // A given doanh_thu replaces the computed revenue. In VND with
                                // VAT, the figures are worked back from it: 55000 with no extra
                                // fee and a rate of 10 gives VAT 5000, tong_cuoc 50000, a main fee
                                // of round(50000/1.1) = 45455 and a surcharge of 4545.
                                if (b_config_cdoi == "C")
                                {
                                    if (tg2.Rows[i]["doanh_thu"].ToString() != "" & tg2.Rows[i]["doanh_thu"].ToString() != "0")
                                    {

                                        double kt_thu = double.Parse(tg2.Rows[i]["doanh_thu"].ToString());
                                        tg2.Rows[i]["dthu"] = kt_thu.ToString();
                                        if (ma_nt.Text == "USD")
                                        {
                                            tg2.Rows[i]["dthu_qd"] = Math.Round(kt_thu * b_tg, 0, MidpointRounding.AwayFromZero);
                                        }
                                        else
                                        {
                                            tg2.Rows[i]["dthu_qd"] = kt_thu;
                                        }
                                        if (b_tien_vat > 0)
                                        {
                                            if (ma_nt.Text == "VND")
                                            {
                                                b_tien_vat = Math.Round(kt_thu / 11);
                                                tg2.Rows[i]["vat"] = b_tien_vat;
                                                tg2.Rows[i]["tong_cuoc"] = kt_thu - b_tien_vat;
                                                b_cuoc_ct = Math.Round((kt_thu - b_tien_vat - b_cuoc_bs_1) / (1 + b_phu_phi / 100));
                                                tg2.Rows[i]["cuoc_chinh"] = b_cuoc_ct;
                                                tg2.Rows[i]["p_phi"] = kt_thu - b_tien_vat - b_cuoc_bs_1 - b_cuoc_ct;
                                            }
                                            else
                                            {
                                                b_tien_vat = Math.Round(kt_thu / 11, 2);
                                            }
                                        }

                                    }
                                }
                            }
                            else
                            {
                                // Rows that are not priced keep the bill number as the cod and
                                // invoice number, set every fee to "0", and turn blank weights
                                // into "0". Unit 920 keeps the sheet's cuoc_phat.
                                tg2.Rows[i]["so_cod"] = tg2.Rows[i]["so_hieu"];
                                tg2.Rows[i]["so_hd"] = tg2.Rows[i]["so_hieu"];
                                tg2.Rows[i]["cuoc_cod"] = "0";
                                tg2.Rows[i]["cuoc_ct"] = "0";
                                tg2.Rows[i]["cuoc_cod_dtac"] = "0";
                                tg2.Rows[i]["cuoc_ct_dtac"] = "0";
                                tg2.Rows[i]["cuoc_bs"] = "0";
                                tg2.Rows[i]["cuoc_phat_bs"] = "0";
                                tg2.Rows[i]["tong_cuoc"] = "0";
                                if (b.ma_dvi == "920")
                                {
                                }
                                else tg2.Rows[i]["cuoc_phat"] = "0";
                                tg2.Rows[i]["p_phi"] = "0";
                                tg2.Rows[i]["vat"] = "0";
                                tg2.Rows[i]["dthu_qd"] = "0";
                                tg2.Rows[i]["dthu"] = "0";
                                if (tg2.Rows[i]["kluong"].ToString().Trim() == "")
                                {
                                    tg2.Rows[i]["kluong"] = "0";
                                }
                                if (tg2.Rows[i]["kluong_qd"].ToString().Trim() == "")
                                {
                                    tg2.Rows[i]["kluong_qd"] = "0";
                                }
                                tg2.Rows[i]["cuoc_hx"] = "0";
                                tg2.Rows[i]["cuoc_chinh"] = "0";
                                tg2.Rows[i]["tien_hd"] = "0";
                                tg2.Rows[i]["ch_ct"] = "1";
                                tg2.Rows[i]["cuoc_bs"] = "0";
                                tg2.Rows[i]["cuoc_phat_bs"] = "0";
                            }
                        }
                        catch (Exception ex)
                        {
                            // Shows the exception text with the sheet row number (i+2) and stops
                            // the import without binding.
                            MessageBox.Show(ex.Message + " lỗi dòng " + (i + 2).ToString());
                            return;
                        }
                    }
                    // The voucher name gets today's date joined directly after the fixed text, and
                    // ngay_nh is reset to today only after all rows have been priced.
                    ten_ctu.Text = "Nhap tu dong" + DateTime.Now.ToString("dd/MM/yyyy");
                    ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                    if (b_config_cdoi == "C")
                    {
                        // doanh_thu was only used for the override and is not shown in the grid.
                        bang.P_BO_COT(ref tg2, "doanh_thu");
                    }
                    // Fills ultraDataSource1 from the table and binds it before the grid helpers
                    // run. b_excel "C" marks the grid as loaded from a file.
                    bang.bang_ultra(ref ultraDataSource1, tg2);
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




        /// <summary>
        /// Finds a main fee as text. The region code comes from khaithac.cuoc_vung, which is given
        /// loai_bp as the region type when vung_sp is "C" and "K" otherwise, and huyen "1" becomes
        /// 1 while any other value becomes 0. CPN_GTRI_CUOC_CHINH_1 is then queried with the fee
        /// table, parcel type, weight and region. The result is the first cell, or "" when no row
        /// comes back.
        /// </summary>
        private string tinh_cuoc_chinh(string b_tinh, string b_huyen, string b_kl, string b_bcuoc, string b_lbp, string b_ma_kh)
        {
            se.se_nsd b = se.Fse_KTRA();
            string b_ma_dvi = b.ma_dvi;
            string b_kvtinh = "K";
            if (lenh.FQL_KTRA("vung_sp") == "C")
            {
                b_kvtinh = b_lbp;//vunggoi
            }
            int a1 = 0;
            if (b_huyen == "1") a1 = 1;
            string b_vung_sp = QuameFen.Classes.khaithac.cuoc_vung(1, b_kvtinh, b_ma_dvi, b_tinh, a1, 0, b_ma_kh);
            object[] p6 = { b_bcuoc, b_lbp, b_kl, b_vung_sp };
            DataTable tbl = dbsql.Fdt_LKE(p6, "CPN_GTRI_CUOC_CHINH_1");
            if (tbl.Rows.Count > 0)
                return tbl.Rows[0][0].ToString();
            else return "";
        }

        /// <summary>
        /// Returns the CPN_TSC_GT result for a service code. An empty code returns a new table with
        /// no rows or columns, so callers must check Rows.Count before reading from it.
        /// </summary>
        private DataTable tinh_cuoc_bs(string b_tso)
        {
            DataTable tbl = new DataTable();
            if (b_tso != "")
            {
                object[] p2 = { b_tso };
                tbl = dbsql.Fdt_LKE(p2, "CPN_TSC_GT");
            }
            return tbl;
        }
    }
}
