/*
 * Imports bill rows from an Excel sheet named Sheet1 through OLE DB. The connection string, the
 * column list and the header handling depend on the file extension, b_kieu_cty and the ma_dvi of
 * b_nsd. Every cell becomes text, then the columns are renamed and padded out with computed
 * columns. When trang_thai shows "Hoàn thành", nhap_file checks each row and prices it through
 * P_CUOC_CHINH, P_CUOC_DV and Fdt_LKE lookups, working out surcharge, VAT and revenue; in any
 * other state the charge columns are set to zero. The finished table is bound to ultraDataSource1
 * and gr_lke, and form fields such as b_phu_phi, b_id_dong_moi and b_excel are written along the
 * way. tinh_cuoc_chinh and tinh_cuoc_bs are standalone lookups for a main postage value and for a
 * table found by one parameter.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using System.Data.OleDb;
using QuameFen.Classes;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_raldavex : fnhap
    {
        /// <summary>
        /// Every check failure shows a message and returns before the grid is bound at the end, so
        /// gr_lke keeps whatever it showed before. Exceptions from the file read or from the column
        /// handling land in the outer catch and have the same effect.
        /// </summary>
        private void nhap_file()
        {
            // b_so_id_sdbs mirrors b_file_bstt as "1" or "0". In bstt mode the table is also
            // de-duplicated on so_bill and replaced by a server lookup further down.
            b_so_id_ctu = "0";
            // b_xda stays "K" unless the unit test below turns it on. It then drives the doanh_thu
            // revenue override and the removal of that column. b_xds stays "K" only for the
            // header-less read, which makes the first data row become the column names.
            string b_xda = "K", b_xds = "K";
            if (b_file_bstt == 1)
            {
                b_so_id_sdbs = "1";
            }
            else b_so_id_sdbs = "0";

            se.se_nsd b_nsd = se.Fse_KTRA();
            // The same unit set also selects the column list that includes doanh_thu, so the
            // override further down always has that column to read.
            if (b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183"
                || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "185")
            {
                b_xda = "C";
            }
            string fileLocation = string.Empty;
            DataTable dt = new DataTable();
            OpenFileDialog dialog = new OpenFileDialog();
            // The chosen extension decides which OLE DB provider the connection string uses.
            dialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            dialog.Title = "Select a Excel file";

            if (dialog.ShowDialog() == DialogResult.OK)
                fileLocation = dialog.FileName;

            // A cancelled dialog leaves fileLocation empty, so the import ends with nothing
            // changed.
            if (fileLocation == string.Empty)
            {
                return;
            }
            else
            {
                try
                {
                    OleDbConnection connection = new OleDbConnection();
                    // IMEX=1 with ImportMixedTypes=Text returns mixed columns as text. For unit
                    // 210 with .xlsx, HDR=NO makes the sheet's first line come back as data, and
                    // b_xds left at "K" later turns that line into the column names.
                    if (fileLocation.Contains("xlsx") & b_nsd.ma_dvi == "210")
                    {
                        connection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fileLocation +
                                                      ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    }
                    else if (fileLocation.Contains("xlsx"))
                    {
                        // With no HDR setting the provider treats the first line as headers, so
                        // b_xds is set to "C" to skip the header promotion step.
                        connection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fileLocation +
                                                      ";Extended Properties=\"Excel 12.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                        b_xds = "C";
                    }
                    else
                    {
                        // .xls files use the Jet provider with Excel 8.0. Headers are handled the
                        // same way as in the branch above.
                        connection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileLocation +
                                                      ";Extended Properties=\"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                        b_xds = "C";
                    }
                    // The adapter starts without a select command. If none of the conditions below
                    // match, Fill throws and the outer catch shows the error.
                    OleDbDataAdapter maxcelldata = new OleDbDataAdapter();
                    // These checks run in sequence and a later match replaces an earlier adapter.
                    // A ma_dvi match therefore wins over the b_kieu_cty choice, and unit 631
                    // always ends with select *. The ten_nn column is read under the name ten_kh.
                    if (b_kieu_cty == "" || b_kieu_cty == "200")
                    {
                        maxcelldata = new OleDbDataAdapter("select * from  [Sheet1$]", connection);
                    }
                    if (b_kieu_cty == "740")
                    {
                        maxcelldata = new OleDbDataAdapter(
                            "select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]",
                            connection);
                    }
                    if (b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "182"
                        || b_nsd.ma_dvi == "183"
                || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "185")
                    {
                        maxcelldata =
                            new OleDbDataAdapter(
                                "select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia, doanh_thu from [Sheet1$] ",
                                                        connection);
                    }
                    // These units also read dien_thoai, which is folded into dchi once the rows
                    // are in.
                    if (b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "360" ||
                        b_nsd.ma_dvi == "850")
                    {
                        maxcelldata = new OleDbDataAdapter(
                            "select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dien_thoai, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from [Sheet1$] ",
                            connection);
                    }

                    // Unit 310 reads dien_thoai into the phong column instead of a separate phone
                    // column.
                    if (b_nsd.ma_dvi == "310")
                    {
                        maxcelldata = new OleDbDataAdapter(
                            "select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, dien_thoai as phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]",
                            connection);
                    }
                    if (b_nsd.ma_dvi == "631")
                    {
                        maxcelldata = new OleDbDataAdapter(
                            "select * from  [Sheet1$]",
                            connection);
                    }
                    maxcelldata.Fill(dt);

                    // Clone copies only the schema. Retyping every column to string before
                    // ImportRow means each value lands as text, so later steps can write markers
                    // such as "xoa" or "0" and computed numbers into any column.
                    DataTable dt1 = dt.Clone();
                    for (int i = 0; i < dt1.Columns.Count; i++)
                    {
                        dt1.Columns[i].DataType = typeof(string);
                    }

                    foreach (DataRow row in dt.Rows)
                    {
                        dt1.ImportRow(row);
                    }

                    // Only the header-less branch gets here. Row 0 holds the header names, so each
                    // column is renamed from it and the row is dropped. An empty sheet makes
                    // Rows[0] throw into the outer catch.
                    if (b_xds == "K")
                    {
                        for (int i = 0; i < dt1.Columns.Count; i++)
                        {
                            dt1.Columns[i].ColumnName = dt1.Rows[0][i].ToString();
                        }
                        dt1.Rows.RemoveAt(0);
                    }


                    // This runs before so_bill is renamed to so_hieu, so it must use the sheet's
                    // own column name.
                    if (b_file_bstt == 1)
                    {
                        bang.P_DON(ref dt1, "so_bill");
                    }

                    // A non-blank phone is put in front of the address with a "***" separator. For
                    // example, dien_thoai "123" and dchi "A St" become "123***A St". The phone is
                    // trimmed, so a cell holding only spaces leaves the address as it was.
                    if (b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "850")
                    {
                        for (int i = 0; i < dt1.Rows.Count; i++)
                        {
                            if (dt1.Rows[i]["dien_thoai"].ToString().Trim() != "")
                                dt1.Rows[i]["dchi"] = dt1.Rows[i]["dien_thoai"].ToString().Trim() + "***" + dt1.Rows[i]["dchi"].ToString().Trim();
                        }
                    }

                    // The names listed are the imported columns that the rest of the method reads
                    // by name.
                    bang.P_BO_COT(ref dt1, "stt,so_bill,bill_dtac,loai_bp,ma_kh,ten_kh,phong,tinh,dchi,huyen,kluong,dv,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu", 1);

                    // The sheet's note text is kept under cuoc_chinh until it is copied back into
                    // the new ghi_chu column, before cuoc_chinh is overwritten with the computed
                    // main postage.
                    bang.P_DOI_TENCOL(ref dt1, "ghi_chu", "cuoc_chinh");
                    // Failures here are ignored. The loop below reads so_hieu directly, though, so
                    // a missing column still surfaces through the outer catch.
                    try
                    {
                        bang.P_DOI_TENCOL(ref dt1, "dv", "vung_sau");
                        bang.P_DOI_TENCOL(ref dt1, "so_bill", "so_hieu");
                    }
                    catch { }

                    // In bstt mode this step is skipped. In completed mode the same call runs
                    // again before pricing.
                    if (trang_thai.Text == "Hoàn thành" & b_file_bstt == 0)
                    {
                        bang.P_DON(ref dt1, "ma_kh");
                    }
                    // A row with both ma_kh and so_hieu blank is tagged "xoa", the value passed to
                    // P_BO_HANG next. pt_tt is trimmed and upper-cased, so "p " becomes "P" and
                    // passes the P/T/C check further down.
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        if (dt1.Rows[i]["ma_kh"].ToString().Trim() == "" & dt1.Rows[i]["so_hieu"].ToString().Trim() == "")
                        {
                            dt1.Rows[i]["ma_kh"] = "xoa";
                        }
                        dt1.Rows[i]["pt_tt"] = dt1.Rows[i]["pt_tt"].ToString().Trim().ToUpper();
                    }

                    bang.P_BO_HANG(ref dt1, "ma_kh", "xoa");
                    // Columns added without a type are strings, so they start blank. The
                    // blank-to-"0" fixes after pricing cover the ones no step filled in. cot_1
                    // exists only as the partner for ghi_chu in P_DOI_VTRI and is removed straight
                    // after.
                    dt1.Columns.Add("cot_1");
                    dt1.Columns.Add("cuoc_bs");
                    dt1.Columns.Add("p_phi");
                    dt1.Columns.Add("tong_cuoc", typeof(string));
                    dt1.Columns.Add("vat");
                    dt1.Columns.Add("dthu");
                    dt1.Columns.Add("ghi_chu");
                    dt1.Columns.Add("ch_ct");

                    dt1.Columns.Add("so_id");
                    dt1.Columns.Add("ma_dvi");
                    dt1.Columns.Add("ma_dvi_htai");
                    dt1.Columns.Add("ten_ctu");
                    dt1.Columns.Add("so_id_ctu");
                    dt1.Columns.Add("ngay_ht");
                    dt1.Columns.Add("nsd");
                    dt1.Columns.Add("bang_cuoc");
                    dt1.Columns.Add("cuoc_phat");
                    dt1.Columns.Add("cuoc_phat_bs");
                    dt1.Columns.Add("c_k");

                    dt1.Columns.Add("ma_tinh");
                    dt1.Columns.Add("dthu_qd");
                    dt1.Columns.Add("cuoc_hx");
                    dt1.Columns.Add("knoi");
                    dt1.Columns.Add("so_cod");

                    dt1.Columns.Add("tien_hd");
                    dt1.Columns.Add("so_hd");
                    dt1.Columns.Add("cuoc_cod");
                    dt1.Columns.Add("cuoc_ct");
                    dt1.Columns.Add("cuoc_cod_dtac");
                    dt1.Columns.Add("cuoc_ct_dtac");

                    bang.P_DOI_VTRI(ref dt1, "ten_kh", "phong");
                    bang.P_DOI_VTRI(ref dt1, "ten_kh", "tinh");

                    bang.P_DOI_VTRI(ref dt1, "cuoc_bs", "pt_tt");
                    bang.P_DOI_VTRI(ref dt1, "p_phi", "kluong_qd");
                    bang.P_DOI_VTRI(ref dt1, "tong_cuoc", "ng_nhan");
                    bang.P_DOI_VTRI(ref dt1, "vat", "ng_phat");
                    bang.P_DOI_VTRI(ref dt1, "dthu", "khai_gia");

                    bang.P_DOI_VTRI(ref dt1, "ghi_chu", "cot_1");
                    bang.P_BO_COT(ref dt1, "cot_1");

                    // The table name is set before bang_xml serialises the table. In bstt mode the
                    // whole table is replaced by the lookup result, so every later step depends on
                    // that result having the same columns.
                    dt1.TableName = "bill";
                    if (b_file_bstt == 1)
                    {
                        string bg = bang.bang_xml(dt1);
                        DataTable dtbg = dbsql.Fdt_LKE(bg, "CPN_BSTT_EXCEL_NH");
                        dt1 = dtbg;
                    }

                    // B_PLOAI becomes "C" when any destination code has two characters. It then
                    // switches off the ma_tinh lookup for all rows and is passed on as B_PLOAI1 =
                    // 1.
                    string B_PLOAI = "K";
                    int B_chuoi_cu = 0, B_chuoi_moi = 0;
                    if (trang_thai.Text == "Hoàn thành")
                    {
                        for (int i = 0; i < dt1.Rows.Count; i++)
                        {

                            // Only the first row's tinh length is stored as B_chuoi_cu. If it is
                            // 3, any later 2-character code stops the import; if it is 2, any code
                            // of another length does. For example, "HNI" followed by "HN" fails on
                            // the second row. The row number shown is the zero-based index.
                            if (i == 0)
                            {
                                B_chuoi_cu = dt1.Rows[i]["tinh"].ToString().Length;
                            }
                            B_chuoi_moi = dt1.Rows[i]["tinh"].ToString().Length;
                            if (B_chuoi_cu == 3 & B_chuoi_moi == 2)
                            {
                                MessageBox.Show("Lỗi nơi đến dòng " + i);
                                return;
                            }
                            if (B_chuoi_cu == 2 & B_chuoi_moi != 2)
                            {
                                MessageBox.Show("Lỗi nơi đến dòng " + i);
                                return;
                            }
                            if (B_chuoi_moi == 2) B_PLOAI = "C";
                            // The note is copied into ghi_chu here because cuoc_chinh is
                            // overwritten with the computed main postage during pricing.
                            dt1.Rows[i]["ghi_chu"] = dt1.Rows[i]["cuoc_chinh"].ToString();

                            try
                            {
                                // cod is rounded to a whole number and stored back as text, for
                                // example "1500.6" becomes "1501". A value that does not parse,
                                // including a blank, only shows a warning here; the Int32.Parse in
                                // the COD step then ends the import for it.
                                dt1.Rows[i]["cod"] = Math.Round(Double.Parse(dt1.Rows[i]["cod"].ToString()));
                            }
                            catch
                            {
                                MessageBox.Show("loi:tien cod bill thu " + (i + 1) + ":loi");
                            }

                            string b_huyen = dt1.Rows[i]["huyen"].ToString();
                            // huyen must be exactly "0" or "1". It is later parsed into B_DEN and
                            // passed to the price and COD lookups.
                            if (b_huyen != "0" & b_huyen != "1")
                            {
                                MessageBox.Show("loi:thong tin huyen xa bill " + (i + 1) + ":loi");
                                return;
                            }
                            // Only P, T and C are accepted, checked after the upper-casing done
                            // earlier.
                            string b_thanh_toan = dt1.Rows[i]["pt_tt"].ToString().Trim();
                            if (b_thanh_toan != "P" & b_thanh_toan != "T" & b_thanh_toan != "C")
                            {
                                MessageBox.Show("loi:thong tin thanh toan " + (i + 1) + ":loi");
                                return;
                            }

                        }
                    }

                    DataTable dt2 = dt1.Copy();
                    bang.P_BO_COT(ref dt2, new string[] { "so_hieu", "khai_gia" }, 1);
                    bang.P_BO_COT(ref dt1, "khai_gia");
                    bang.P_CH_GTRI(ref dt1, "cuoc_chinh", "ghi_chu");

                    // The price table comes from ma_bcuoc, but b_kieu_cty 740 and units 530 and
                    // 630 force a fixed value, and a later match wins. The value is stored in
                    // bang_cuoc and also stands in for the customer code in the partner COD
                    // lookup.
                    int B_DEN = 0;
                    string B_BCUOC = ma_bcuoc.SelectedValue.ToString();
                    if (b_kieu_cty == "740")
                        B_BCUOC = "TUPHAT";
                    if (b_nsd.ma_dvi == "530")
                        B_BCUOC = "VP";
                    if (b_nsd.ma_dvi == "630")
                        B_BCUOC = "ASEAN";
                    if (trang_thai.Text == "Hoàn thành")
                    {
                        bang.P_DON(ref dt1, "ma_kh");
                    }
                    // These two flags choose the base of the surcharge in the pricing step.
                    string b_tcod = "K", b_rcod = "K";
                    if (lenh.FQL_KTRA("ppnl_dv") == "C") b_tcod = "C";
                    if (lenh.FQL_KTRA("ppnl_cod") == "C") b_rcod = "C";
                    // Rows whose so_id is "0" or blank get consecutive temporary ids starting at
                    // 10001. For example, three new rows get 10001, 10002 and 10003. The counter
                    // is a form field, so it keeps the next free value after the import.
                    b_id_dong_moi = 10001;
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        // Any exception in a row stops the import. The message adds 2 to i so that
                        // index 0 maps to the sheet's second line, the first one below a header
                        // row.
                        try
                        {
                            if (dt1.Rows[i]["so_id"].ToString() == "0" || dt1.Rows[i]["so_id"].ToString().Trim() == "")
                            {
                                dt1.Rows[i]["so_id"] = b_id_dong_moi;
                                b_id_dong_moi++;
                            }
                            string B_TINH;
                            B_TINH = dt1.Rows[i]["tinh"].ToString().Trim();
                            // A blank tinh leaves ma_tinh empty. The lookup runs whatever the
                            // trang_thai state is.
                            if(B_TINH!="")
                            {
                                DataTable dt2_ = new DataTable();
                                // With three-character codes, ma_tinh is the first cell of the
                                // lookup result, and a lookup with no rows throws into the catch
                                // below, which names the row. With two-character codes, the tinh
                                // text itself becomes ma_tinh.
                                if (B_PLOAI == "K")
                                {
                                    dt2_ = dbsql.Fdt_LKE(B_TINH, "CPN_MA_TINH_MA_BCHINH");
                                }
                                
                                    string B_TINH_GTRI = B_TINH;
                                    try
                                    {

                                        if (B_PLOAI == "K")
                                        {
                                            
                                                B_TINH_GTRI = dt2_.Rows[0][0].ToString();
                                        }
                                        dt1.Rows[i]["ma_tinh"] = B_TINH_GTRI;
                                    }
                                    catch
                                    {
                                        MessageBox.Show("Lỗi:mã tỉnh dòng" + (i + 1));
                                        return;
                                    }
                                
                            }
                            // Only the completed state prices rows; the else branch at the end
                            // writes zeros for every charge.
                            if (trang_thai.Text == "Hoàn thành")
                            {
                                dt1.Rows[i]["bang_cuoc"] = B_BCUOC;
                                string B_MA = dt1.Rows[i]["ma_kh"].ToString();
                                // For unit 190 the customer code is mapped first. The mapped B_MA
                                // is used for every price and COD lookup, while the row's ma_kh
                                // keeps the sheet value.
                                if (b_nsd.ma_dvi == "190")
                                {
                                    B_MA = P_HOI_MA_kh(B_MA);
                                }
                                // A customer code with no rows in this lookup stops the import and
                                // names the code.
                                DataTable dt_2 = dbsql.Fdt_LKE(B_MA, "CPN_MA_KH_TEN");
                                if (dt_2.Rows.Count > 0)
                                {
                                    
                                }
                                
                                else
                                {
                                    MessageBox.Show("loi: Mã kh " + B_MA + " chưa khai báo");
                                    return;
                                }
                                string B_LOAI = dt1.Rows[i]["loai_bp"].ToString();
                                if (B_LOAI == "")
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + dt1.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                                    return;
                                }
                                // B_DEN is safe to parse because huyen was limited to "0" or "1"
                                // in the check loop.
                                B_DEN = Int32.Parse(dt1.Rows[i]["huyen"].ToString());

                                // vung_sau "0" means no extra service.
                                string B_DR = dt1.Rows[i]["vung_sau"].ToString();
                                if (B_DR == "0") B_DR = "";

                                string B_KL;
                                B_KL = dt1.Rows[i]["kluong"].ToString();
                                string B_TINH_GUI = tinh_gui.Text;
                                int B_PLOAI1 = 0;
                                // B_PLOAI1 is 1 when the sheet uses two-character destination
                                // codes, and 0 otherwise.
                                if (B_PLOAI == "C") B_PLOAI1 = 1;
                                // The date comes from ngay_nh as it stands before the import.
                                // ngay_nh is only set to today after every row is priced.
                                int B_NG = chuyen.CNG_SO(ngay_nh.Text);
                                DataTable tson = new DataTable();
                                tson = P_CUOC_CHINH(1, B_MA, B_BCUOC, B_LOAI, B_KL, B_TINH, B_DEN, B_PLOAI1, B_TINH_GUI, B_NG);
                                if (dt1.Rows[0][0].ToString() == "0")
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + dt1.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước");
                                    return;
                                }
                                // From the P_CUOC_CHINH result, column 0 is main postage, column 1
                                // is cuoc_phat, column 4 is cuoc_hx and column 2 is the surcharge
                                // percentage. That percentage overwrites the form field b_phu_phi
                                // for each row.
                                dt1.Rows[i]["cuoc_chinh"] = tson.Rows[0][0].ToString();
                                dt1.Rows[i]["cuoc_phat"] = tson.Rows[0][1].ToString();
                                dt1.Rows[i]["cuoc_hx"] = tson.Rows[0][4].ToString();
                                b_phu_phi = chuyen.OBJ_N(tson.Rows[0][2].ToString());

                                string B_TINH_MDI = tinh_gui.Text;
                                // A vung_sau value that converts to a positive number is taken as
                                // a direct extra charge and vung_sau is reset to "0". For example,
                                // "15000" puts 15000 into cuoc_bs. Any other value is treated as a
                                // service code and priced by P_CUOC_DV, where a one-column result
                                // carries an error text in its loi column.
                                if (B_DR != "" & B_DR != "0")
                                {
                                    int i_vung = 0;
                                    try
                                    {
                                        i_vung = chuyen_int(B_DR);
                                    }
                                    catch { }
                                    if (i_vung > 0)
                                    {
                                        dt1.Rows[i]["cuoc_bs"] = i_vung;
                                        dt1.Rows[i]["vung_sau"] = "0";
                                    }
                                    else
                                    {
                                        DataTable dt5 = P_CUOC_DV(2, B_MA, B_BCUOC, B_DR, B_KL, B_TINH, B_DEN, B_PLOAI1, "0", "0", B_TINH_MDI, B_NG);
                                        if (dt5.Rows.Count > 0)
                                        {
                                            if (dt5.Columns.Count == 1)
                                            {
                                                MessageBox.Show(dt5.Rows[0]["loi"].ToString());
                                                return;
                                            }
                                            dt1.Rows[i]["cuoc_bs"] = dt5.Rows[0][0].ToString();
                                            dt1.Rows[i]["cuoc_phat_bs"] = dt5.Rows[0][1].ToString();
                                        }
                                    }
                                }

                                // For a nonzero COD, the bill number is written to so_cod and
                                // so_hd and the amount to tien_hd. Fees are looked up only when
                                // the amount is positive.
                                if (dt1.Rows[i]["cod"].ToString() != "0")
                                {
                                    int b_cod = 0;
                                    string B_hieu = dt1.Rows[i]["so_hieu"].ToString();
                                    try
                                    {
                                        b_cod = Int32.Parse(dt1.Rows[i]["cod"].ToString());
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("loi:tien cod dong " + i + ":loi");
                                        return;
                                    }
                                    dt1.Rows[i]["so_cod"] = B_hieu;
                                    dt1.Rows[i]["tien_hd"] = dt1.Rows[i]["cod"].ToString(); ;
                                    dt1.Rows[i]["so_hd"] = B_hieu;
                                    DataTable dt_cod = new DataTable();
                                    DataTable dt_cod_dtac = new DataTable();
                                    if (b_cod > 0)
                                    {
                                        // Units 180–185 and 300 use the COD lookup that also takes
                                        // loai_bp. The partner-side fees always use the generic
                                        // lookup, keyed by B_BCUOC instead of the customer code.
                                        if (b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183"
                                            || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "185" || b_nsd.ma_dvi == "300")
                                        {
                                            object[] cod =new object[] { B_MA, b_cod, B_TINH, B_DEN, 0, B_LOAI };
                                            dt_cod = dbsql.Fdt_LKE(cod, "CPN_MA_COD_SP_CT");
                                        }
                                        else
                                        {
                                            object[] cod = new object[] {  B_MA, b_cod, B_TINH, B_DEN, 0 };
                                            dt_cod = dbsql.Fdt_LKE(cod, "CPN_MA_COD_CT");
                                        }

                                        object[] cod1 = new object[] {  B_BCUOC, b_cod, B_TINH, B_DEN, 0 };
                                        dt_cod_dtac = dbsql.Fdt_LKE(cod1, "CPN_MA_COD_CT");
                                        try
                                        {
                                            dt1.Rows[i]["cuoc_cod"] = chuyen_int(dt_cod.Rows[0]["thu_ho"].ToString());
                                            dt1.Rows[i]["cuoc_ct"] = dt_cod.Rows[0]["chuyen_tien"].ToString();
                                            dt1.Rows[i]["cuoc_cod_dtac"] = chuyen_int(dt_cod_dtac.Rows[0]["thu_ho"].ToString());
                                            dt1.Rows[i]["cuoc_ct_dtac"] = dt_cod_dtac.Rows[0]["chuyen_tien"].ToString();
                                            // The collection and transfer fees are added to the
                                            // extra charges on both sides. For example, cuoc_bs
                                            // 5000 with thu_ho 10000 and chuyen_tien 2000 becomes
                                            // 17000.
                                            dt1.Rows[i]["cuoc_bs"] = chuyen_int(dt1.Rows[i]["cuoc_bs"].ToString()) + chuyen_int(dt_cod.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_cod.Rows[0]["chuyen_tien"].ToString());
                                            dt1.Rows[i]["cuoc_phat_bs"] = chuyen_int(dt1.Rows[i]["cuoc_phat_bs"].ToString()) + chuyen_int(dt_cod_dtac.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_cod_dtac.Rows[0]["chuyen_tien"].ToString());


                                            // The prefix " Thu <amount>; " is put in front of the
                                            // note only when the note does not already contain it.
                                            // Unit 150 never gets the prefix.
                                            string B_BS = " Thu " + chuyen.CH_CSO(dt1.Rows[i]["tien_hd"].ToString(), -1) + "; ";
                                            if (dt1.Rows[i]["ghi_chu"].ToString().Contains(B_BS) == false)
                                            {
                                                if (b_nsd.ma_dvi == "150")
                                                {
                                                }
                                                else
                                                {
                                                    dt1.Rows[i]["ghi_chu"] = B_BS + " " + dt1.Rows[i]["ghi_chu"].ToString();
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                        }
                                    }
                                }
                                double B_CUOC_CHINH, B_CUOC_BS;
                                double B_GTGT = 0, B_PP = 0, B_VAT = 0, B_DV = 0;
                                // The amounts are read back from the string columns. B_TONG is
                                // main postage plus extra charges.
                                B_CUOC_CHINH = chuyen_int(dt1.Rows[i]["cuoc_chinh"].ToString());
                                B_CUOC_BS = chuyen_int(dt1.Rows[i]["cuoc_bs"].ToString());
                                dt1.Rows[i]["tong_cuoc"] = (B_CUOC_BS + B_CUOC_CHINH).ToString();
                                B_PP = 0;
                                B_GTGT = 0;
                                B_DV = 0;
                                double B_TONG = B_CUOC_CHINH + B_CUOC_BS;
                                double B_CUOC_PHAT = double.Parse(dt1.Rows[i]["cuoc_phat"].ToString());
                                // With b_tcod "C", the surcharge percentage applies to main plus
                                // extra, away-from-zero rounded. Otherwise it applies to main
                                // only, with default rounding. For example, main 20000, extra 5000
                                // and 15% give 3750 or 3000.
                                if (b_tcod == "C")
                                {
                                    if (b_rcod == "C") B_PP = Math.Round(B_TONG * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                    else B_PP = Math.Round((B_TONG - B_DV) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                }
                                else B_PP = Math.Round(B_CUOC_CHINH * (double)b_phu_phi / 100);

                                // For VND with b_vat > 0 and b_vat_dv 0, VAT is 10% on top of main
                                // plus surcharge, and the VAT already inside the extra is
                                // extracted as extra/11. For example, 20000, 3000 and 5500 give
                                // 2300 + 500 = 2800. With b_vat 0, VAT is extracted from the
                                // inclusive total by dividing by 11, so 28750 gives 2614.
                                if (ma_nt.Text == "VND")
                                {
                                    if (b_vat > 0)
                                    {
                                        if (b_vat_dv == 0) B_GTGT = Math.Round((B_CUOC_CHINH + B_PP) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(B_CUOC_BS / 11, 0, MidpointRounding.AwayFromZero); else B_GTGT = Math.Round((B_TONG + B_PP) / 10, 0, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        B_GTGT = Math.Round((B_TONG + B_PP) / 11, 0, MidpointRounding.AwayFromZero);
                                    }
                                }
                                else
                                {
                                    // For any currency other than VND, the surcharge is recomputed
                                    // on main plus extra to two decimals, whatever b_tcod is. VAT
                                    // is kept to four decimals when added on top, or to two
                                    // decimals when extracted.
                                    B_PP = Math.Round(B_TONG * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                                    if (b_vat > 0)
                                    {
                                        B_GTGT = Math.Round((B_TONG + B_PP) / 10, 4, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        B_GTGT = Math.Round((B_TONG + B_PP) / 11, 2, MidpointRounding.AwayFromZero);
                                    }
                                }
                                // Revenue starts at total plus surcharge. With b_vat > 0 and
                                // b_vat_dv > 0, VAT is added. With b_vat > 0 otherwise, the extra
                                // is first taken net of its VAT: 20000 + 5000 + 3000 + 2800 =
                                // 30800.
                                double B_THANH_TIEN = B_TONG + B_PP;
                                if (b_vat > 0)
                                {
                                    if (b_vat_dv > 0) B_THANH_TIEN += B_GTGT;
                                    else B_THANH_TIEN = B_CUOC_CHINH + Math.Round(B_CUOC_BS / 11 * 10, 0, MidpointRounding.AwayFromZero) + B_PP + B_GTGT;
                                }
                                // When chk_vat is unchecked, VAT is dropped. If b_vat is 0 the
                                // prices include VAT, so each amount is divided by 1.1; for
                                // example, main 22000 becomes 20000. Revenue is then total plus
                                // surcharge.
                                if (!chk_vat.Checked)
                                {
                                    if (b_vat == 0)
                                    {
                                        B_CUOC_CHINH = Math.Round(B_CUOC_CHINH / 1.1, 0, MidpointRounding.AwayFromZero);
                                        B_CUOC_BS = Math.Round(B_CUOC_BS / 1.1, 0, MidpointRounding.AwayFromZero);
                                        B_TONG = B_CUOC_CHINH + B_CUOC_BS;
                                        B_PP = Math.Round(B_PP / 1.1, 0, MidpointRounding.AwayFromZero);
                                    }
                                    B_GTGT = 0;
                                    B_THANH_TIEN = B_TONG + B_PP;
                                }
                                // This overwrites the earlier tong_cuoc with total plus surcharge,
                                // using the net figures when VAT was dropped.
                                dt1.Rows[i]["tong_cuoc"] = B_TONG + B_PP;
                                dt1.Rows[i]["cuoc_phat"] = B_CUOC_PHAT;
                                dt1.Rows[i]["p_phi"] = B_PP;
                                dt1.Rows[i]["vat"] = B_GTGT;
                                dt1.Rows[i]["dthu"] = B_THANH_TIEN;
                                // Only USD is converted with the rate b_tg, rounded to a whole
                                // number. Every other currency copies dthu unchanged.
                                if (ma_nt.Text == "USD")
                                {
                                    dt1.Rows[i]["dthu_qd"] = Math.Round(B_THANH_TIEN * b_tg, 0, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    dt1.Rows[i]["dthu_qd"] = B_THANH_TIEN;
                                }
                                dt1.Rows[i]["ch_ct"] = 1;
                                // Columns that no pricing step filled are still blank strings, so
                                // they are set to "0".
                                if (dt1.Rows[i]["cuoc_bs"].ToString() == "") dt1.Rows[i]["cuoc_bs"] = "0";
                                if (dt1.Rows[i]["cuoc_phat"].ToString() == "") dt1.Rows[i]["cuoc_phat"] = "0";
                                if (dt1.Rows[i]["cuoc_phat_bs"].ToString() == "") dt1.Rows[i]["cuoc_phat_bs"] = "0";


                                // For b_xda units, a doanh_thu value other than blank or "0"
                                // replaces the computed revenue. When VAT applies in VND, the
                                // other figures are worked back from it. For example, 33000 with
                                // no extra and 10% surcharge gives VAT 3000, tong_cuoc 30000, main
                                // round(30000/1.1) = 27273 and p_phi 2727.
                                if (b_xda == "C")
                                {
                                    if (dt1.Rows[i]["doanh_thu"].ToString() != "" & dt1.Rows[i]["doanh_thu"].ToString() != "0")
                                    {
                                        Double vvv = Double.Parse(dt1.Rows[i]["doanh_thu"].ToString());
                                        dt1.Rows[i]["dthu"] = vvv.ToString();

                                        if (ma_nt.Text == "USD")
                                        {
                                            dt1.Rows[i]["dthu_qd"] = Math.Round((vvv * b_tg), 0, MidpointRounding.AwayFromZero);
                                        }
                                        else
                                        {
                                            dt1.Rows[i]["dthu_qd"] = vvv;
                                        }
                                        if (B_GTGT > 0)
                                        {
                                            if (ma_nt.Text == "VND")
                                            {
                                                B_GTGT = Math.Round(vvv / 11);
                                                dt1.Rows[i]["vat"] = B_GTGT;
                                                dt1.Rows[i]["tong_cuoc"] = vvv - B_GTGT;
                                                B_CUOC_CHINH = Math.Round((vvv - B_GTGT - B_CUOC_BS) / (1 + ((double)b_phu_phi / 100)));
                                                dt1.Rows[i]["cuoc_chinh"] = B_CUOC_CHINH;
                                                dt1.Rows[i]["p_phi"] = vvv - B_GTGT - B_CUOC_BS - B_CUOC_CHINH;
                                            }
                                            else
                                            {
                                                B_GTGT = Math.Round(vvv / 11, 2);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Outside the completed state no pricing or checks run. The bill
                                // number fills so_cod and so_hd, every charge is "0", and blank
                                // weights become "0".
                                dt1.Rows[i]["so_cod"] = dt1.Rows[i]["so_hieu"];
                                dt1.Rows[i]["so_hd"] = dt1.Rows[i]["so_hieu"];
                                dt1.Rows[i]["cuoc_cod"] = "0";
                                dt1.Rows[i]["cuoc_ct"] = "0";
                                dt1.Rows[i]["cuoc_cod_dtac"] = "0";
                                dt1.Rows[i]["cuoc_ct_dtac"] = "0";
                                dt1.Rows[i]["cuoc_bs"] = "0";
                                dt1.Rows[i]["cuoc_phat_bs"] = "0";
                                dt1.Rows[i]["tong_cuoc"] = "0";
                                dt1.Rows[i]["cuoc_phat"] = "0";
                                dt1.Rows[i]["p_phi"] = "0";
                                dt1.Rows[i]["vat"] = "0";
                                dt1.Rows[i]["dthu_qd"] = "0";
                                dt1.Rows[i]["dthu"] = "0";
                                if (dt1.Rows[i]["kluong"].ToString().Trim() == "")
                                {
                                    dt1.Rows[i]["kluong"] = "0";
                                }
                                if (dt1.Rows[i]["kluong_qd"].ToString().Trim() == "")
                                {
                                    dt1.Rows[i]["kluong_qd"] = "0";
                                }
                                dt1.Rows[i]["cuoc_hx"] = "0";
                                dt1.Rows[i]["cuoc_chinh"] = "0";
                                dt1.Rows[i]["tien_hd"] = "0";
                                dt1.Rows[i]["ch_ct"] = "1";
                                dt1.Rows[i]["cuoc_bs"] = "0";
                                dt1.Rows[i]["cuoc_phat"] = "0";
                                dt1.Rows[i]["cuoc_phat_bs"] = "0";

                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message + " lỗi dòng " + (i + 2));
                            return;
                        }
                    }

                    // ngay_nh is changed only here, after pricing has already read its earlier
                    // date.
                    ten_ctu.Text = "Nhap tu dong" + DateTime.Now.ToString("dd/MM/yyyy");
                    ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                    // doanh_thu is removed before binding because its value has already been
                    // copied into dthu and dthu_qd.
                    if (b_xda == "C")
                    {
                        bang.P_BO_COT(ref dt1, "doanh_thu");
                    }
                    // The table is bound first, then btnchon is shown and b_excel is set to "C".
                    // gr_sua, chung_tu_tong and P_DAT_STT all run on the freshly bound gr_lke.
                    bang.bang_ultra(ref this.ultraDataSource1, dt1);
                    this.gr_lke.DataSource = this.ultraDataSource1;
                    this.btnchon.Visible = true;
                    b_excel = "C";
                    gr_sua(gr_lke);
                    chung_tu_tong(gr_lke);
                    grid2.P_DAT_STT(gr_lke);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Returns the main postage as text, or "" when the price lookup has no rows. When the
        /// vung_sp flag is "C", the item type is passed to cuoc_vung as its region parameter,
        /// otherwise "K". huyen "1" sets b_ge to 1. The zone value cuoc_vung returns is looked up
        /// together with the price table, item type and weight, and the first cell of the first row
        /// is used.
        /// </summary>
        private string tinh_cuoc_chinh(string b_tinh, string b_huyen, string b_kl, string b_bcuoc, string b_lbp, string b_ma_kh)
        {
            string b_cuocc;
            se.se_nsd b_nsd = se.Fse_KTRA();
            string b_dvi = b_nsd.ma_dvi;
            string b_vung_so = "K";
            if (lenh.FQL_KTRA("vung_sp") == "C")
            {
                b_vung_so = b_lbp;
            }
            int b_ge = 0;
            if (b_huyen == "1") b_ge = 1;
            string b_vung_ko_tinh = QuameFen.Classes.khaithac.cuoc_vung(1, b_vung_so, b_dvi, b_tinh, b_ge, 0, b_ma_kh);

            object[] cc_thu = new object[] { b_bcuoc, b_lbp, b_kl, b_vung_ko_tinh };
            DataTable dt_cuoc_chinh_1 = Cthuvien.dbsql.Fdt_LKE(cc_thu, "CPN_GTRI_CUOC_CHINH_1");
            if (dt_cuoc_chinh_1.Rows.Count > 0) b_cuocc = dt_cuoc_chinh_1.Rows[0][0].ToString();
            else b_cuocc = "";

            return b_cuocc;
        }

        /// <summary>
        /// A blank b_tso returns an empty DataTable with no rows or columns, so callers must check
        /// Rows.Count. Any other value is looked up as the single parameter of CPN_TSC_GT.
        /// </summary>
        private DataTable tinh_cuoc_bs(string b_tso)
        {
            DataTable dt = new DataTable();
            if (b_tso != "")
            {
                object[] tscg = new object[] { b_tso };
                dt = dbsql.Fdt_LKE(tscg, "CPN_TSC_GT");
            }
            return dt;
        }
    }
}
