/*
 * Reads the sheet named Sheet1 from a chosen Excel workbook through OLE DB, copies its columns
 * into an all-text bill table, fills defaults, then prices each bill and binds the result to
 * gr_lke. nhap_file drives the whole path in one pass: file dialog, sheet read, column renaming
 * and reshaping, an optional server round trip when b_file_bstt is 1, per-row checks and pricing,
 * then grid binding. Pricing runs only when trang_thai shows "Hoàn thành"; in any other state each
 * row's fee columns are set to zero. Per-row lookups use session tables in Cthuvien.se, the
 * helpers P_CUOC_CHINH and P_CUOC_DV, and stored procedures called through dbsql.Fdt_LKE. Form
 * fields such as b_phu_phi, b_vat, b_tg and b_id_dong_moi carry values between steps, and the
 * checks that return all do so before the grid is bound.
 */
using System;
using System.Data;
using System.Windows.Forms;

using System.Net.Sockets;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_900 : Cthuvien.fnhap
    {
        /// <summary>
        /// Runs the whole import in one call. A failed check inside the pricing loop shows a
        /// message and returns, leaving gr_lke as it was. Exceptions that escape the inner handlers
        /// are shown by the outer catch at the end.
        /// </summary>
        private void nhap_file()
        {
            // Both fields are reset before the file dialog opens, so they change even when the
            // user cancels. b_so_id_sdbs is "1" when b_file_bstt is 1 and "0" for any other value.
            b_so_id_ctu = "0";
            // kytu starts as "K" and becomes "C" only for the unit codes checked just below. With
            // "C", a doanh_thu column can override the computed revenue, and that column is
            // dropped before binding.
            String kytu = "K";
            if (b_file_bstt == 1)
            {
                b_so_id_sdbs = "1";
            }
            else
                b_so_id_sdbs = "0";
            se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            if (b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "185" || b_nsd.ma_dvi == "830" || b_nsd.ma_dvi == "831")
            {
                kytu = "C";
            }
            String path = string.Empty;
            DataTable dt = new DataTable();
            DataTable dt2 = new DataTable();
            DataTable dt3 = new DataTable();
            OpenFileDialog theDialog = new OpenFileDialog();
            // The provider is chosen further down from the path text, not from which filter entry
            // the user picked.
            theDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            theDialog.Title = "Select a Excel file";
            if (theDialog.ShowDialog() == DialogResult.OK)
                path = theDialog.FileName;
            if (path == string.Empty)
                return;
            else
            {
                try
                {
                    System.Data.OleDb.OleDbConnection connX1 = new System.Data.OleDb.OleDbConnection();
                    // Contains checks the whole path, so any path holding "xlsx" gets the ACE
                    // provider; every other path, including a plain .xls file, goes to the Jet
                    // provider.
                    if (path.Contains("xlsx"))
                    {
                        // HDR=NO makes the header line arrive as the first data row, which is
                        // turned into column names below. IMEX=1 together with
                        // ImportMixedTypes=Text reads mixed-type columns as text, and
                        // TypeGuessRows sets how many rows the driver samples to guess types.
                        connX1.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Extended Properties=\"Excel 12.0;HDR=NO;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    }
                    else
                    {
                        connX1.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";Extended Properties=\"Excel 8.0;HDR=NO;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    }
                    System.Data.OleDb.OleDbDataAdapter ada1 = new System.Data.OleDb.OleDbDataAdapter();
                    ada1 = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", connX1);
                    // Only the sheet named Sheet1 is read. A workbook without that sheet makes
                    // Fill throw, and the outer catch reports it.
                    ada1.Fill(dt2);
                    // Clone copies the schema without any rows, so the column types can still be
                    // switched to string here. DataColumn.DataType cannot be changed once a table
                    // holds data, which is why the retyping runs before ImportRow.
                    dt3 = dt2.Clone();

                    for (int i = 0; i < dt3.Columns.Count; i++)
                    {
                        dt3.Columns[i].DataType = typeof(string);
                    }
                    foreach (DataRow row in dt2.Rows)
                    {
                        dt3.ImportRow(row);
                    }
                    for (int i = 0; i < dt3.Columns.Count; i++)
                    {
                        try
                        {
                            // Each column takes its name from the header text in row 0. A rename
                            // that throws, such as one for a duplicate or empty header, is
                            // swallowed. That column then keeps its default name and cannot be
                            // found later under the expected name.
                            dt3.Columns[i].ColumnName = dt3.Rows[0][i].ToString();
                        }
                        catch { }
                    }
                    // The header row is removed so it is not imported as a bill. A sheet with no
                    // rows at all makes this call throw into the outer catch.
                    dt3.Rows.RemoveAt(0);
                    // The sheet headers so_bill, ten_nn and dv are renamed to the names the rest
                    // of the method reads: so_hieu, ten_kh and vung_sau.
                    bang.P_DOI_TENCOL(ref dt3, "so_bill", "so_hieu");
                    bang.P_DOI_TENCOL(ref dt3, "ten_nn", "ten_kh");
                    bang.P_DOI_TENCOL(ref dt3, "dv", "vung_sau");
                    // Every name in this list is also read by name in the copy loop below, so the
                    // sheet must supply each one after the renames above. If one is absent,
                    // dt3.Rows[i][name] throws and the outer catch reports it.
                    bang.P_BO_COT(ref dt3, "stt,so_hieu,bill_dtac,loai_bp,ma_kh,phong,dt_gui,dien_thoai,tinh,quan_huyen,ten_kh,dchi,huyen,kluong,so_kien,vung_sau,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod",1);
                    // dt is built fresh with the expected columns as text and is filled one field
                    // at a time, so its column set and order come from this array rather than from
                    // the sheet.
                    dt = bang.Fdt_TAO_BANG(new string[] { "stt", "so_hieu","bill_dtac", "loai_bp", "ma_kh", "phong", "dt_gui", "tinh", "quan_huyen", "ten_kh", "dchi","dien_thoai",
                                                            "huyen", "kluong", "so_kien", "vung_sau","cod","ghi_chu","pt_tt","kluong_qd","ng_nhan","ng_phat","khai_gia" }, "string");
                    // P_DON is applied to ma_kh on dt3 only in the "Hoàn thành" state with
                    // b_file_bstt equal to 0; the same call is repeated on dt after the copy.
                    if (((Control)trang_thai).Text == "Hoàn thành" & b_file_bstt == 0)
                    {
                        bang.P_DON(ref dt3, "ma_kh");
                    }
                    // dt starts empty and dt.Rows.Add() appends one row per pass, so index i in dt
                    // lines up with index i in dt3 throughout the copy.
                    for (int i = 0; i < dt3.Rows.Count; i++)
                    {
                        dt.Rows.Add();
                        dt.Rows[i]["stt"] = dt3.Rows[i]["stt"];
                        dt.Rows[i]["so_hieu"] = dt3.Rows[i]["so_hieu"];
                        dt.Rows[i]["bill_dtac"] = dt3.Rows[i]["bill_dtac"];
                        dt.Rows[i]["loai_bp"] = dt3.Rows[i]["loai_bp"];
                        dt.Rows[i]["ma_kh"] = dt3.Rows[i]["ma_kh"];
                        dt.Rows[i]["phong"] = dt3.Rows[i]["phong"];
                        dt.Rows[i]["dt_gui"] = dt3.Rows[i]["dt_gui"];
                        dt.Rows[i]["tinh"] = dt3.Rows[i]["tinh"];
                        dt.Rows[i]["quan_huyen"] = dt3.Rows[i]["quan_huyen"];
                        dt.Rows[i]["ten_kh"] = dt3.Rows[i]["ten_kh"];
                        dt.Rows[i]["dchi"] = dt3.Rows[i]["dchi"];
                        dt.Rows[i]["dien_thoai"] = dt3.Rows[i]["dien_thoai"];
                        dt.Rows[i]["huyen"] = dt3.Rows[i]["huyen"];
                        dt.Rows[i]["kluong"] = dt3.Rows[i]["kluong"];
                        dt.Rows[i]["so_kien"] = dt3.Rows[i]["so_kien"];
                        dt.Rows[i]["vung_sau"] = dt3.Rows[i]["vung_sau"];
                        dt.Rows[i]["cod"] = dt3.Rows[i]["cod"];
                        dt.Rows[i]["ghi_chu"] = dt3.Rows[i]["ghi_chu"];
                        dt.Rows[i]["pt_tt"] = dt3.Rows[i]["pt_tt"];
                        dt.Rows[i]["kluong_qd"] = dt3.Rows[i]["kluong_qd"];
                        dt.Rows[i]["ng_nhan"] = dt3.Rows[i]["ng_nhan"];
                        dt.Rows[i]["ng_phat"] = dt3.Rows[i]["ng_phat"];
                        dt.Rows[i]["khai_gia"] = dt3.Rows[i]["khai_gia"];
                    }
                    dt.Columns["dien_thoai"].DataType = typeof(string);
                    dt.Columns["dt_gui"].DataType = typeof(string);
                    dt.Columns["so_hieu"].DataType = typeof(string);
                    dt.Columns["bill_dtac"].DataType = typeof(string);
                    dt.Columns["ten_kh"].DataType = typeof(string);
                    dt.Columns["huyen"].DataType = typeof(string);
                    dt.Columns["kluong"].DataType = typeof(string);
                    dt.Columns["kluong_qd"].DataType = typeof(string);
                    dt.Columns["cod"].DataType = typeof(string);
                    dt.Columns["khai_gia"].DataType = typeof(string);
                    dt.Columns["stt"].DataType = typeof(string);
                    dt.Columns["so_kien"].DataType = typeof(string);
                    dt.AcceptChanges();
                    // The sheet's ghi_chu text now sits under cuoc_chinh. A new empty ghi_chu
                    // column is added further down, and in the "Hoàn thành" state the note is
                    // copied back into it before cuoc_chinh is overwritten with the looked-up main
                    // freight.
                    bang.P_DOI_TENCOL(ref dt, "ghi_chu", "cuoc_chinh");

                    if (((Control)trang_thai).Text == "Hoàn thành" & b_file_bstt == 0)
                    {
                        bang.P_DON(ref dt, "ma_kh");
                    }
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // A row with both ma_kh and so_hieu blank, such as an empty line at the
                        // end of the sheet, gets the tag "xoa" in ma_kh. After the loop, P_BO_HANG
                        // is called with that column and tag.
                        if (dt.Rows[i]["ma_kh"].ToString().Trim() == "" & dt.Rows[i]["so_hieu"].ToString().Trim() == "")
                        {
                            dt.Rows[i]["ma_kh"] = "xoa";
                        }
                        // Blank cells get defaults here so the later parsing finds values:
                        // khai_gia and cod become "0", pt_tt becomes "C", huyen becomes "0" and
                        // so_kien becomes "1".
                        if (dt.Rows[i]["khai_gia"].ToString().Trim() == "") dt.Rows[i]["khai_gia"] = "0";
                        if (dt.Rows[i]["pt_tt"].ToString().Trim() == "") dt.Rows[i]["pt_tt"] = "C";
                        if (dt.Rows[i]["huyen"].ToString().Trim() == "") dt.Rows[i]["huyen"] = "0";
                        try
                        {
                            if (dt.Rows[i]["so_kien"].ToString().Trim() == "") dt.Rows[i]["so_kien"] = "1";
                        }
                        catch
                        { }
                        // kluong_qd falls back to the raw kluong text. Both are stripped of commas
                        // just below, so "1,500" becomes "1500" and later passes the whole-number
                        // check.
                        if (dt.Rows[i]["kluong_qd"].ToString().Trim() == "") dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong"].ToString();
                        if (dt.Rows[i]["cod"].ToString().Trim() == "") dt.Rows[i]["cod"] = "0";
                        // A missing ng_nhan is filled with the current user's nsd from the session
                        // check at the top of the method.
                        if (dt.Rows[i]["ng_nhan"].ToString().Trim() == "") dt.Rows[i]["ng_nhan"] = b_nsd.nsd;
                        // quan_huyen is cleared on every row, whatever the sheet held.
                        dt.Rows[i]["quan_huyen"] = "";
                        dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "");
                        dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                    }
                    bang.P_BO_HANG(ref dt, "ma_kh", "xoa");
                    #region "Thêm cột"

                    // The added columns start empty for every row. On this path so_id in
                    // particular stays blank until the pricing loop numbers it.
                    dt.Columns.Add("cot_1");
                    dt.Columns.Add("cuoc_bs");
                    dt.Columns.Add("p_phi");
                    dt.Columns.Add("tong_cuoc",typeof(string));
                    dt.Columns.Add("vat");
                    dt.Columns.Add("dthu");
                    dt.Columns.Add("ghi_chu");
                    dt.Columns.Add("ch_ct");
                    dt.Columns.Add("so_id");
                    dt.Columns.Add("ma_dvi");
                    dt.Columns.Add("ma_dvi_htai");
                    dt.Columns.Add("ten_ctu");
                    dt.Columns.Add("so_id_ctu");
                    dt.Columns.Add("ngay_ht");
                    dt.Columns.Add("nsd");
                    dt.Columns.Add("bang_cuoc");
                    dt.Columns.Add("cuoc_phat");
                    dt.Columns.Add("cuoc_phat_bs");
                    dt.Columns.Add("c_k");
                    dt.Columns.Add("ma_tinh");
                    dt.Columns.Add("dthu_qd");
                   
                    dt.Columns.Add("cuoc_hx");
                   
                    dt.Columns.Add("knoi");
                    dt.Columns.Add("so_cod");
                    dt.Columns.Add("tien_hd");
                    dt.Columns.Add("so_hd");
                    dt.Columns.Add("cuoc_cod");
                    dt.Columns.Add("cuoc_ct");
                    dt.Columns.Add("cuoc_cod_dtac");
                    dt.Columns.Add("cuoc_ct_dtac");
                    #endregion

                    bang.P_DOI_VTRI(ref dt, "cuoc_bs", "pt_tt");
                    bang.P_DOI_VTRI(ref dt, "p_phi", "kluong_qd");
                    bang.P_DOI_VTRI(ref dt, "tong_cuoc", "ng_nhan");
                    bang.P_DOI_VTRI(ref dt, "vat", "ng_phat");
                    bang.P_DOI_VTRI(ref dt, "dthu", "khai_gia");
                    bang.P_DOI_VTRI(ref dt, "ghi_chu", "cot_1");
                    bang.P_DOI_VTRI(ref dt, "dien_thoai", "dchi");
                    bang.P_DOI_VTRI(ref dt, "dien_thoai", "ten_kh");
                    bang.P_DOI_VTRI(ref dt, "dien_thoai", "quan_huyen");
                    bang.P_DOI_VTRI(ref dt, "dien_thoai", "tinh");
                    // cot_1 has no use in this method other than the P_DOI_VTRI call with ghi_chu
                    // above.
                    bang.P_BO_COT(ref dt, "cot_1");
                  
                    // The table name is set before bang_xml serializes the table on the
                    // b_file_bstt path.
                    dt.TableName = "bill";
                    // When b_file_bstt is 1, the prepared table is sent as XML to
                    // CPN_BSTT_EXCEL_NH_900 and dt is replaced by the returned table. Every column
                    // the loop below reads, including so_id, must therefore come back from that
                    // procedure.
                    if (b_file_bstt == 1)
                    {
                        object xml_bill = bang.bang_xml(dt);
                        DataTable dt_bstt = dbsql.Fdt_LKE(xml_bill, "CPN_BSTT_EXCEL_NH_900");
                        dt = dt_bstt;
                    }

                    String k = "K";
                    Int32 m = 0, n = 0;
                   if (((Control)trang_thai).Text == "Hoàn thành" )
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // Each row's tinh length is compared with the first row's. If row 0
                            // has a 3-character code, any later 2-character code fails: "ABC"
                            // followed by "12" stops the import. If row 0 has a 2-character code,
                            // every row must have one too. A first code of any other length turns
                            // the check off. The row number shown is the zero-based index i.
                            if (i == 0) n = dt.Rows[i]["tinh"].ToString().Length;
                            m = dt.Rows[i]["tinh"].ToString().Length;
                            if (n == 3 && m == 2)
                            {
                                MessageBox.Show("Lỗi nơi đến dòng " + i);
                                return;
                            }
                            if (n == 2 && m != 2)
                            {
                                MessageBox.Show("Lỗi nơi đến dòng " + i);
                                return;
                            }
                            // Any 2-character destination that passes the check switches k to "C"
                            // for the whole import. That skips the province table lookup and sets
                            // phat_1 to 1.
                            if (m == 2) k = "C";
                            // The note text carried in cuoc_chinh is copied into ghi_chu here,
                            // before the pricing loop overwrites cuoc_chinh with the main freight.
                            dt.Rows[i]["ghi_chu"] = dt.Rows[i]["cuoc_chinh"].ToString();
                            try
                            {
                                // cod is rounded to a whole number with Math.Round's default
                                // to-even rule, so "150000.6" becomes 150001 and "150000.5"
                                // becomes 150000. A value that fails to parse only shows a message
                                // here; the int.Parse in the COD step later stops the import on
                                // it.
                                dt.Rows[i]["cod"] = Math.Round(double.Parse(dt.Rows[i]["cod"].ToString()));
                            }
                            catch
                            {
                                MessageBox.Show("loi:tien cod bill thu " + (i + 1) + ":loi");
                            }
                        }
                    }

                    DataTable dt_tam = dt.Copy();
                    bang.P_BO_COT(ref dt_tam, new string[] { "so_hieu", "khai_gia" }, 1);
                    bang.P_BO_COT(ref dt, "khai_gia");
                    bang.P_CH_GTRI(ref dt, "cuoc_chinh", "ghi_chu");
                    String ma_kh = "";
                    int qh = 0;
                    // ma_bc starts as the price table selected in ma_bcuoc. It is replaced with
                    // "TUPHAT" for the listed unit codes, or when b_kieu_cty_moi is "141". The
                    // single-line checks after this block run later and win, so unit 260, which
                    // appears in both, ends with "TUPHAT" either way.
                    String ma_bc = ma_bcuoc.SelectedValue.ToString();
                    if (b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "720" || b_nsd.ma_dvi == "730" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "171" || b_nsd.ma_dvi == "172" || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" || b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "686" || b_nsd.ma_dvi == "687" || b_nsd.ma_dvi == "688" || b_nsd.ma_dvi == "689" || b_nsd.ma_dvi == "690" || b_nsd.ma_dvi == "691" || b_nsd.ma_dvi == "760"
                        || b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "110" || b_nsd.ma_dvi == "120" || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "190" || b_nsd.ma_dvi == "144"
                        || b_nsd.ma_dvi == "141" || b_nsd.ma_dvi == "641" || b_nsd.ma_dvi == "140" || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "260"
                        || b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "642" || b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390"
                        || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "290"
                        || b_nsd.ma_dvi == "420" || b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "440" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "500" || b_nsd.ma_dvi == "220"
                        || b_nsd.ma_dvi == "340" || b_nsd.ma_dvi == "660" || b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "580"
                        || b_nsd.ma_dvi == "240" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "570" || b_nsd.ma_dvi == "820" || b_nsd.ma_dvi == "100" || b_nsd.ma_dvi == "531"
                        || b_nsd.ma_dvi == "480" || b_nsd.ma_dvi == "150"
                        || b_kieu_cty_moi == "141") ma_bc = "TUPHAT";

                    if (b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "261" || b_nsd.ma_dvi == "262") ma_bc = "TUPHAT";
                    // Units 530, 533, 534 and 535 get "VIPTP" and unit 630 gets "ASEAN", replacing
                    // any value chosen above.
                    if (b_nsd.ma_dvi == "530" || b_nsd.ma_dvi == "533" || b_nsd.ma_dvi == "534" || b_nsd.ma_dvi == "535") ma_bc = "VIPTP";
                    if (b_nsd.ma_dvi == "630") ma_bc = "ASEAN";

                    // Each flag is switched on only when FQL_KTRA returns exactly "C". Together
                    // the two flags choose the base that the surcharge percentage is applied to
                    // inside the loop.
                    String pp_cod_dv = "K";
                    String pp_cod_cod = "K";
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_dv") == "C") pp_cod_dv = "C";
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C") pp_cod_cod = "C";
                    if (((Control)trang_thai).Text == "Hoàn thành" )
                    {
                        bang.P_DON(ref dt, "ma_kh");
                    }
                    // Row ids are handed out from 10001 upward. The first row with a blank or "0"
                    // so_id gets 10001 and the next gets 10002; rows that already carry another
                    // so_id keep it.
                    b_id_dong_moi = 10001;

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        try
                        {
                            #region Phan xu ly
                            if (((dt.Rows[i]["so_id"].ToString() == "0")) || (dt.Rows[i]["so_id"].ToString().Trim() == ""))
                            {
                                dt.Rows[i]["so_id"] = b_id_dong_moi;
                                b_id_dong_moi++;
                            }
                            // A blank tinh skips the province lookup entirely, so ma_tinh stays
                            // empty for that row.
                            String tinh_nhan = dt.Rows[i]["tinh"].ToString().Trim();
                           
                                if ((tinh_nhan != ""))
                                {
                                    DataTable dt_tinh = new DataTable();
                                    // The code is looked up in the session province table only
                                    // when k is not "C". When k is "C", the code is stored in
                                    // ma_tinh as typed.
                                    if (k != "C")
                                   
                                        dt_tinh = bang.Fdt_LOC(Cthuvien.se.b_dt_tinh, "ma_tinh", tinh_nhan);
                                    String ma_tinh =tinh_nhan;
                                   
                                    try
                                    {
                                         // With no match, dt_tinh has no rows and Rows[0] throws.
                                         // The catch reports the 1-based row and stops the import.
                                         if (k != "C")
                                        ma_tinh = dt_tinh.Rows[0][0].ToString();
                                        dt.Rows[i]["ma_tinh"] = ma_tinh;
                                         
                                    }
                                    catch
                                    {
                                        MessageBox.Show("Lỗi:mã tỉnh dòng" + (i+1));
                                        return;}

                                }

                           // Bills are checked and priced only in the "Hoàn thành" state. In any
                           // other state the else branch fills the fee columns with zeros.
                           if (((Control)trang_thai).Text == "Hoàn thành" )
                            {
                                dt.Rows[i]["bang_cuoc"] = ma_bc;
                                ma_kh = dt.Rows[i]["ma_kh"].ToString();
                                // The customer code must exist in the session customer table. A
                                // single unknown code stops the whole import, not just that row.
                                DataTable dt_ma_kh = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_ma_kh, "ma", ma_kh);
                                if (dt_ma_kh.Rows.Count <= 0)
                                {
                                    MessageBox.Show("loi: Mã kh " + ma_kh + " chưa khai báo");
                                    return;
                                }
                                String loai_bp = dt.Rows[i]["loai_bp"].ToString();
                                // A blank loai_bp stops the import, and the message names the bill
                                // by its stt.
                                if (loai_bp == "")
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + dt.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                                    return;
                                }
                                String huyen = dt.Rows[i]["huyen"].ToString();
                                // huyen must be exactly "0" or "1"; a blank value was already
                                // turned into "0". It becomes qh and is passed to every fee lookup
                                // below.
                                if ((huyen == "0") || (huyen == "1"))
                                {
                                    qh = int.Parse(dt.Rows[i]["huyen"].ToString());
                                }
                                else
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + dt.Rows[i]["stt"].ToString() + " chưa khai loại huyện");
                                    return;
                                }
                                String vungsau = dt.Rows[i]["vung_sau"].ToString();
                                // A service value of "0" is treated the same as no service.
                                if (vungsau == "0") vungsau = "";

                                // kluong must parse as a whole number: "1500" passes but "1.5"
                                // stops the import. It is still passed on as text.
                                String kluong = dt.Rows[i]["kluong"].ToString();
                                int n1;
                                Boolean ketqua = int.TryParse(kluong, out n1);
                                if (!ketqua)
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + dt.Rows[i]["stt"].ToString() + " khối lượng kiểu số");
                                    return;
                                }
                                // The sending province is read from the tinh_gui control, so it is
                                // the same for every row.
                                String noi_gui = ((Control)tinh_gui).Text;
                                int phat_1 = 0;
                                if (k == "C") phat_1 = 1;
                                // ngay comes from ngay_nh as it reads before the import. The field
                                // is set to today only after the loop, so this earlier value
                                // drives both the rate lookups and the VAT rate choice.
                                int ngay = chuyen.CNG_SO(ngay_nh.Text);
                                DataTable dt1 = new DataTable();
                                try
                                {
                                    // P_CUOC_CHINH is called in mode 1 with the row's customer,
                                    // price table, bill type, weight, destination, qh, phat_1,
                                    // sending province and date. If it throws, a message is shown
                                    // and dt1 stays the empty table made above, so the row-count
                                    // check just after stops the import.
                                    dt1 = P_CUOC_CHINH(1, ma_kh, ma_bc, loai_bp, kluong, tinh_nhan, qh, phat_1, noi_gui, ngay);
                                }
                                catch
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm stt: " + (i + 1) + " , Bill " + dt.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước");
                                }
                                if (dt1.Rows.Count < 1)
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm stt: " + (i + 1) + " , Bill " + dt.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước đến: " + tinh_nhan);
                                    return;
                                }
                                // A main freight of "0" in the first cell counts as no rate, and
                                // the import stops.
                                if (dt1.Rows[0][0].ToString() == "0")
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + dt.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước");
                                    return;
                                }
                                // From the first result row, column 0 is stored as cuoc_chinh,
                                // column 1 as cuoc_phat and column 4 as cuoc_hx. Column 2 becomes
                                // b_phu_phi, the surcharge percentage used below; it is a form
                                // field overwritten for each row.
                                dt.Rows[i]["cuoc_chinh"] = dt1.Rows[0][0].ToString();
                                dt.Rows[i]["cuoc_phat"] = dt1.Rows[0][1].ToString();
                                dt.Rows[i]["cuoc_hx"] = dt1.Rows[0][4].ToString();
                                b_phu_phi = chuyen.OBJ_N(dt1.Rows[0][2].ToString());
                                String tinh_gui_cau = noi_gui;
                                
                                double tcc, tdichvu, ppphi, vat, tvat, dt_qd, cuoc_goc, cuoc_vat;


                                // vung_sau holds either a service code or a direct amount.
                                // chuyen_int converts it to a number; if that throws, tien_dv
                                // stays 0 and the text is treated as a code.
                                if (((vungsau != "") && (vungsau != "0")))
                                {
                                    int tien_dv = 0;
                                    try
                                    {
                                        tien_dv = chuyen_int(vungsau);
                                    }
                                    catch
                                    { }
                                    // A number above 100 is taken as the service fee itself:
                                    // "25000" puts 25000 into cuoc_bs and resets vung_sau to "0".
                                    // A value of 100 or less goes to the service rate lookup
                                    // instead.
                                    if (tien_dv > 100)
                                    {
                                        dt.Rows[i]["cuoc_bs"] = tien_dv;
                                        dt.Rows[i]["vung_sau"] = "0";
                                    }
                                    else
                                    {
                                        // P_CUOC_DV is called in mode 2 and receives the main
                                        // freight just stored, so the service fee can depend on
                                        // it. If the call throws, a message is shown and dt1_pv
                                        // stays empty; cuoc_bs and cuoc_phat_bs then keep their
                                        // earlier values.
                                        DataTable dt1_pv = new DataTable();
                                        try
                                        {
                                            dt1_pv = P_CUOC_DV(2, ma_kh, ma_bc, vungsau, kluong, tinh_nhan, qh, phat_1, "0", dt.Rows[i]["cuoc_chinh"].ToString(), tinh_gui_cau, ngay);
                                        }
                                        catch
                                        {
                                            MessageBox.Show("Lỗi: bưu phẩm stt: " + (i + 1) + " , Bill " + dt.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước dịch vụ: " + vungsau);
                                        }

                                        if (dt1_pv.Rows.Count > 0)
                                        {
                                            // A single-column result holds an error text in its
                                            // loi column instead of fees. It is shown with the
                                            // destination and the 1-based row, and the import
                                            // stops.
                                            if (dt1_pv.Columns.Count == 1)
                                            {
                                                MessageBox.Show(dt1_pv.Rows[0]["loi"].ToString() + "đến tỉnh " + tinh_nhan + " dòng " + (i + 1));
                                                return;
                                            }
                                            dt.Rows[i]["cuoc_bs"] = dt1_pv.Rows[0][0].ToString();
                                            dt.Rows[i]["cuoc_phat_bs"] = dt1_pv.Rows[0][1].ToString();
                                        }
                                    }
                                }
                                // COD fees apply only when cod is not the text "0"; a blank cod
                                // was already set to "0".
                                if (dt.Rows[i]["cod"].ToString() != "0")
                                {
                                    int tien_hd = 0;
                                    String ma_hd = dt.Rows[i]["so_hieu"].ToString();
                                    try
                                    {
                                        // cod must parse as a whole number here, and a value that
                                        // cannot be parsed stops the import.
                                        tien_hd = int.Parse(dt.Rows[i]["cod"].ToString());
                                    }
                                    catch (Exception)
                                    {
                                        MessageBox.Show("loi:tien cod dong " + (i) + ":loi");
                                        return;

                                    }
                                    // The bill number is reused as both the COD number and the
                                    // invoice number, and tien_hd copies the cod amount.
                                    dt.Rows[i]["so_cod"] = ma_hd;
                                    dt.Rows[i]["tien_hd"] = dt.Rows[i]["cod"].ToString();
                                    dt.Rows[i]["so_hd"] = ma_hd;

                                    DataTable dt_cod = new DataTable();
                                    DataTable dt_cod_dtac = new DataTable();

                                    if (tien_hd > 0)
                                    {
                                        // Units 180 to 185 and 300 use a COD procedure that also
                                        // takes the bill type; all other units use CPN_MA_COD_CT
                                        // without it.
                                        if (b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "185" || b_nsd.ma_dvi == "300")
                                        {
                                            dt_cod = dbsql.Fdt_LKE(new object[] { ma_kh, tien_hd, tinh_nhan, qh, 0, loai_bp }, "CPN_MA_COD_SP_CT");
                                        }
                                        else
                                        {
                                            dt_cod = dbsql.Fdt_LKE(new object[] { ma_kh, tien_hd, tinh_nhan, qh, 0 }, "CPN_MA_COD_CT");
                                        }
                                        // This second call passes ma_bc where the first call
                                        // passes the customer code. Its result feeds
                                        // cuoc_cod_dtac, cuoc_ct_dtac and cuoc_phat_bs.
                                        dt_cod_dtac = dbsql.Fdt_LKE(new object[] { ma_bc, tien_hd, tinh_nhan, qh, 0 }, "CPN_MA_COD_CT");
                                        try
                                        {
                                            // If either COD lookup returned no row, Rows[0] throws
                                            // and the empty catch swallows it. Every assignment
                                            // from the failing one onward is then skipped for this
                                            // bill, so cuoc_bs can stay without COD fees.
                                            dt.Rows[i]["cuoc_cod"] = chuyen_int(dt_cod.Rows[0]["thu_ho"].ToString());
                                            dt.Rows[i]["cuoc_ct"] = dt_cod.Rows[0]["chuyen_tien"].ToString();

                                            dt.Rows[i]["cuoc_cod_dtac"] = chuyen_int(dt_cod_dtac.Rows[0]["thu_ho"].ToString());
                                            dt.Rows[i]["cuoc_ct_dtac"] = dt_cod_dtac.Rows[0]["chuyen_tien"].ToString();

                                            // The thu_ho and chuyen_tien fees are added to any
                                            // service fee already in cuoc_bs: 10000 plus 15000
                                            // plus 5000 gives 30000. cuoc_phat_bs is built the
                                            // same way from the second lookup.
                                            dt.Rows[i]["cuoc_bs"] = chuyen_int(dt.Rows[i]["cuoc_bs"].ToString()) + chuyen_int(dt_cod.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_cod.Rows[0]["chuyen_tien"].ToString());
                                            dt.Rows[i]["cuoc_phat_bs"] = chuyen_int(dt.Rows[i]["cuoc_phat_bs"].ToString()) + chuyen_int(dt_cod_dtac.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_cod_dtac.Rows[0]["chuyen_tien"].ToString());
                                            // The note prefix holds the COD amount as formatted by
                                            // CH_CSO. The Contains check stops it from being added
                                            // twice when the note already has it, and unit 150
                                            // does not get it.
                                            String ghi_chu_hd = " Thu " + chuyen.CH_CSO(dt.Rows[i]["tien_hd"].ToString(), -1) + "; ";
                                            if (!dt.Rows[i]["ghi_chu"].ToString().Contains(ghi_chu_hd))
                                            {
                                                if (b_nsd.ma_dvi != "150")
                                                {
                                                    dt.Rows[i]["ghi_chu"] = ghi_chu_hd + " " + dt.Rows[i]["ghi_chu"].ToString();
                                                }

                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                                // tcc is the main freight and tdichvu the service fee, including
                                // any COD fees. Their sum, cuoc_goc, is the base for surcharge and
                                // VAT. The tong_cuoc written here is replaced once the surcharge
                                // is known.
                                tcc = chuyen_int(dt.Rows[i]["cuoc_chinh"].ToString());
                                tdichvu = chuyen_int(dt.Rows[i]["cuoc_bs"].ToString());
                                dt.Rows[i]["tong_cuoc"] = (tdichvu + tcc).ToString();
                                ppphi = 0;
                                vat = 0;
                                tvat = 0;
                                cuoc_vat = 0;
                                cuoc_goc = tcc + tdichvu;
                                // cuoc_phat must parse as a number. A blank value from the rate
                                // lookup throws here, and the row handler stops the import.
                                double phat_qd =double.Parse(dt.Rows[i]["cuoc_phat"].ToString());

                                // The surcharge base depends on the two flags: with both set to
                                // "C" it is cuoc_goc, with only ppnl_dv set it is cuoc_goc less
                                // tvat (still 0 here), and otherwise it is tcc alone. For tcc
                                // 50000, tdichvu 20000 and b_phu_phi 15, the first two cases give
                                // 10500 and the last gives 7500. The last case uses Math.Round's
                                // default to-even rounding.
                                if (pp_cod_dv == "C")
                                {
                                    if (pp_cod_cod == "C")
                                        ppphi = Math.Round(cuoc_goc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                    else
                                        ppphi = Math.Round((cuoc_goc - tvat) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                }
                                else
                                    ppphi = Math.Round(tcc * b_phu_phi / 100);
                                   
                                // The VAT rate is 10 when CNG_SO turns the entry date into a
                                // number below the threshold, and 8 otherwise. b_vat and b_vat_dv
                                // are form fields that both receive the same value.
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

                                // cuoc_vat is b_vat divided by 100 and serves as the multiplier in
                                // the VAT formulas below.
                                cuoc_vat = b_vat / 100;

                                // For VND, VAT is (cuoc_goc + ppphi) times cuoc_vat, rounded to 3
                                // decimals. Any other currency recomputes the surcharge on
                                // cuoc_goc to 3 decimals, whatever the flags, and rounds VAT to 4
                                // decimals.
                                if (((Control)ma_nt).Text == "VND")
                                {
                                    if (b_vat > 0)
                                    {
                                        if (b_vat_dv == 0)
                                            vat = Math.Round((tcc + ppphi) * cuoc_vat, 3, MidpointRounding.AwayFromZero) + Math.Round(tdichvu / (10 + cuoc_vat * 10), 3, MidpointRounding.AwayFromZero);
                                        else
                                            vat = Math.Round((cuoc_goc + ppphi) * cuoc_vat, 3, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        vat = Math.Round((cuoc_goc + ppphi) / (10 + cuoc_vat * 10), 3, MidpointRounding.AwayFromZero);
                                    } 
                                }
                                else
                                {
                                    ppphi = Math.Round(cuoc_goc * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                                    if (b_vat > 0)
                                    {
                                        vat = Math.Round((cuoc_goc + ppphi) * cuoc_vat, 4, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        vat = Math.Round((cuoc_goc + ppphi) / (10 + cuoc_vat * 10), 3, MidpointRounding.AwayFromZero);

                                    }
                                }
                                // Revenue dt_qd is freight plus services plus surcharge, with VAT
                                // added when both rates are positive; the example above gives
                                // 70000 + 10500 + VAT.
                                dt_qd = cuoc_goc + ppphi;
                                if (b_vat > 0)
                                {
                                    if (b_vat_dv > 0)
                                        dt_qd = dt_qd + vat;
                                    else
                                        dt_qd = tcc + Math.Round(tdichvu / (10 + b_vat * 10) * 10, 0, MidpointRounding.AwayFromZero) + ppphi + vat;
                                }

                                // With chk_vat unchecked the bill carries no VAT, and revenue
                                // becomes cuoc_goc plus ppphi.
                                if (chk_vat.Checked == false)
                                {
                                    if (b_vat == 0)
                                    {
                                        tcc = Math.Round(tcc / (1 + cuoc_vat), 0, MidpointRounding.AwayFromZero);
                                        tdichvu = Math.Round(tdichvu / (1 + cuoc_vat), 0, MidpointRounding.AwayFromZero);
                                        cuoc_goc = tcc + tdichvu;
                                        ppphi = Math.Round(ppphi / (1 + cuoc_vat), 0, MidpointRounding.AwayFromZero);
                                    }
                                    vat = 0;
                                    dt_qd = cuoc_goc + ppphi;
                                }
                                // tong_cuoc is stored as freight, services and surcharge together,
                                // without VAT, and cuoc_phat is written back as the parsed number.
                                dt.Rows[i]["tong_cuoc"] = (cuoc_goc + ppphi);
                                dt.Rows[i]["cuoc_phat"] = phat_qd;
                                dt.Rows[i]["p_phi"] = ppphi;
                                dt.Rows[i]["vat"] = vat;
                                dt.Rows[i]["dthu"] = dt_qd;
                                // For USD, dthu_qd is the revenue converted at the rate b_tg and
                                // rounded to a whole number: 12.5 at 24000 gives 300000. Any other
                                // currency stores the revenue unchanged.
                                if (((Control)ma_nt).Text == "USD")
                                {
                                    dt.Rows[i]["dthu_qd"] = Math.Round((dt_qd * b_tg), 0, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    dt.Rows[i]["dthu_qd"] = dt_qd;
                                }
                                
                                {
                                    // ch_ct is "1" for every row in both branches, and fee columns
                                    // left blank by the lookups are set to "0".
                                    dt.Rows[i]["ch_ct"] = "1";
                                    if (dt.Rows[i]["cuoc_bs"].ToString() == "") dt.Rows[i]["cuoc_bs"] = "0";
                                    if (dt.Rows[i]["cuoc_phat"].ToString() == "") dt.Rows[i]["cuoc_phat"] = "0";
                                    if (dt.Rows[i]["cuoc_phat_bs"].ToString() == "") dt.Rows[i]["cuoc_phat_bs"] = "0";

                                    if (kytu == "C")
                                    {
                                        // For kytu "C", a doanh_thu value other than blank or "0"
                                        // replaces the computed revenue and its converted value.
                                        // The column must exist in dt; reading a missing one
                                        // throws, and the row handler stops the import.
                                        if ((dt.Rows[i]["doanh_thu"].ToString() != "") & (dt.Rows[i]["doanh_thu"].ToString() != "0"))
                                        {
                                            double tien = double.Parse(dt.Rows[i]["doanh_thu"].ToString());
                                            dt.Rows[i]["dthu"] = tien.ToString();
                                            if (((Control)ma_nt).Text == "USD")
                                            {
                                                dt.Rows[i]["dthu_qd"] = Math.Round((tien * b_tg), 0, MidpointRounding.AwayFromZero);
                                            }
                                            else
                                            {
                                                dt.Rows[i]["dthu_qd"] = tien;
                                            }

                                            // When VAT is still positive, a VND total is split
                                            // back into parts. VAT is tien divided by (10 + 10 ×
                                            // cuoc_vat) and tong_cuoc is the rest. tcc is that
                                            // rest less tdichvu, divided by one plus the surcharge
                                            // fraction. p_phi is computed as the difference, so
                                            // cuoc_chinh, p_phi, tdichvu and vat add up to tien
                                            // exactly.
                                            if (vat > 0)
                                            {
                                                if (((Control)ma_nt).Text == "VND")
                                                {
                                                    vat = Math.Round(tien / (10 + cuoc_vat * 10));
                                                    dt.Rows[i]["vat"] = vat;
                                                    dt.Rows[i]["tong_cuoc"] = tien - vat;
                                                    tcc = Math.Round((tien - vat - tdichvu) / (1 + b_phu_phi / 100));
                                                    dt.Rows[i]["cuoc_chinh"] = tcc;
                                                    dt.Rows[i]["p_phi"] = (tien - vat - tdichvu - tcc);
                                                }
                                                else
                                                {
                                                    vat = Math.Round(tien / (10 + cuoc_vat * 10), 2);
                                                }

                                            }
                                        }

                                    }

                                }
                            }
                            else
                            {
                                // Outside "Hoàn thành" no lookup runs. The bill number is reused
                                // as the COD and invoice number, every fee and revenue column is
                                // set to "0", and blank weights become "0".
                                dt.Rows[i]["so_cod"] = dt.Rows[i]["so_hieu"];
                                dt.Rows[i]["so_hd"] = dt.Rows[i]["so_hieu"];
                                dt.Rows[i]["cuoc_cod"] = "0";
                                dt.Rows[i]["cuoc_ct"] = "0";
                                dt.Rows[i]["cuoc_cod_dtac"] = "0";
                                dt.Rows[i]["cuoc_ct_dtac"] = "0";
                                dt.Rows[i]["cuoc_bs"] = "0";
                                dt.Rows[i]["cuoc_phat_bs"] = "0";
                                dt.Rows[i]["tong_cuoc"] = "0";
                                dt.Rows[i]["cuoc_phat"] = "0";
                                dt.Rows[i]["p_phi"] = "0";
                                dt.Rows[i]["vat"] = "0";
                                dt.Rows[i]["dthu_qd"] = "0";
                                dt.Rows[i]["dthu"] = "0";
                                if (dt.Rows[i]["kluong"].ToString().Trim() == "") dt.Rows[i]["kluong"] = "0";
                                if (dt.Rows[i]["kluong_qd"].ToString().Trim() == "") dt.Rows[i]["kluong_qd"] = "0";
                                dt.Rows[i]["cuoc_hx"] = "0";
                                dt.Rows[i]["cuoc_chinh"] = "0";
                                dt.Rows[i]["tien_hd"] = "0";
                                dt.Rows[i]["ch_ct"] = "1";
                                dt.Rows[i]["cuoc_bs"] = "0";
                                dt.Rows[i]["cuoc_phat"] = "0";
                                dt.Rows[i]["cuoc_phat_bs"] = "0";

                            }
                            #endregion
                        }
                        catch (Exception e4)
                        {
                            // Any exception while handling a row stops the whole import and shows
                            // that row's 1-based number; the grid is not rebound.
                            MessageBox.Show(e4.Message + " lỗi dòng " + (i + 1));
                            return;
                        }
                    }

                    ((Control)ten_ctu).Text = "Nhap tu dong" + DateTime.Now.ToString("dd/MM/yyyy");
                    // The entry date is set to today only now, after pricing has used the previous
                    // value; ten_ctu just above gets a fixed text with the same date.
                    ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                    // For kytu "C", doanh_thu was needed only to override revenue, and it is
                    // dropped here before binding.
                    if (kytu == "C")
                    {
                        bang.P_BO_COT(ref dt, "doanh_thu");
                    }
                    // dt is loaded into ultraDataSource1, and that source is bound to gr_lke.
                    bang.bang_ultra(ref ultraDataSource1, dt);
                    gr_lke.DataSource = ultraDataSource1;
                    ((Control)btnchon).Visible = true;
                    // b_excel is set to "C" only on this path, after a binding that completed.
                    b_excel = "C";
                    // gr_sua, chung_tu_tong and P_DAT_STT all run on the newly bound grid, in that
                    // order.
                    gr_sua(gr_lke);
                    chung_tu_tong(gr_lke);
                    grid2.P_DAT_STT(gr_lke);
                }
                catch (Exception loi)
                {
                    // Errors outside the row loop, such as an unreadable file, a missing Sheet1 or
                    // a missing expected column, end up here and are only shown; errors raised
                    // before the binding leave the grid as it was.
                    MessageBox.Show(loi.Message);

                }
            }
        }

    }
}
