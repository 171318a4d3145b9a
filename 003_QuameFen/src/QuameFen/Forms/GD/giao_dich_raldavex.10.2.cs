/*
 * Lets the user pick a spreadsheet, reads its Sheet1 through OLE DB into a DataTable whose columns
 * are all text, then renames, adds and reorders columns into the layout the grid expects. When
 * trang_thai reads "Hoàn thành", each row is validated and priced through stored-procedure lookups
 * made with dbsql.Fdt_LKE and the P_CUOC_CHINH / P_CUOC_DV helpers; otherwise every money column
 * is set to "0". The pricing reads form fields shared with the rest of the class (b_phu_phi,
 * b_vat, b_vat_dv, b_tg, b_file_bstt, b_kieu_cty) and the controls ma_nt, chk_vat, tinh_gui and
 * ngay_nh. The first failed check shows a message and returns before the grid is rebound, so the
 * grid keeps its earlier rows. The two smaller methods each turn their inputs into a single
 * stored-procedure lookup and return what it yields.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using System.Data.OleDb;
using QuameFen.Classes;
using DataTable = System.Data.DataTable;
using bang = Cthuvien.bang;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_raldavex : fnhap
    {
        /// <summary>
        /// Column names are looked up by string all through this method, so the renames at 134-138
        /// must run before any code that uses so_hieu, vung_sau or cuoc_chinh. Until the binding at
        /// 620, every error path returns without touching gr_lke, and the outer catch at 629
        /// reports any exception that escapes the per-row handling.
        /// </summary>
        private void nhap_file()
        {
            b_so_id_ctu = "0";
            // Both flags hold "K" or "C". excel "C" means the sheet carries a doanh_thu column
            // that later overrides the computed revenue. header "K" means the driver was told
            // there is no header row, so the first data row supplies the column names at 110.
            string excel = "K";
            string header = "K";
            // b_file_bstt == 1 also selects the P_DON pass on so_bill at 121 and the
            // CPN_BSTT_EXCEL_NH round trip at 197, and it skips the P_DON pass on ma_kh at 144.
            if (b_file_bstt == 1)
            {
                b_so_id_sdbs = "1";
            }
            else
                b_so_id_sdbs = "0";
            se.se_nsd k = se.Fse_KTRA();
            // This is the same set of unit codes that picks the query with doanh_thu at 77, so the
            // column that excel "C" later reads at 543 is present in the result.
            if (k.ma_dvi == "180" || k.ma_dvi == "181" || k.ma_dvi == "182" || k.ma_dvi == "183" || k.ma_dvi == "184" || k.ma_dvi == "185")
            {
                excel = "C";
            }
            string _path = String.Empty;
            DataTable excelSheets = new DataTable();

            OpenFileDialog _openFileDialog = new OpenFileDialog();
            _openFileDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            _openFileDialog.Title = "Select a Excel file";
            if (_openFileDialog.ShowDialog() == DialogResult.OK)
                _path = _openFileDialog.FileName;

            // A cancelled dialog leaves _path empty, and the method then ends without doing
            // anything.
            if (_path == String.Empty)
            {
            }
            else
                try
                {
                    OleDbConnection raw = new OleDbConnection();
                    // A single & on bools evaluates both sides but gives the same result as &&.
                    // Only .xlsx files for unit "210" get HDR=NO, so header stays "K" and the
                    // provider names the columns F1, F2 and so on until row 0 renames them.
                    if (_path.Contains("xlsx") & k.ma_dvi == "210")
                    {
                        raw.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + _path +
                                              ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    }
                    else
                    if (_path.Contains("xlsx"))
                    {
                        // HDR is left at the provider default, which treats the first row as the
                        // header, so header becomes "C" and no renaming pass runs. IMEX=1 together
                        // with ImportMixedTypes=Text makes columns that mix numbers and text come
                        // back as text.
                        raw.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + _path +
                                              ";Extended Properties=\"Excel 12.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                        header = "C";
                    }
                    else
                    {
                        // Every path that does not contain "xlsx" goes through the Jet 4.0
                        // provider as an Excel 8.0 workbook.
                        raw.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + _path +
                                              ";Extended Properties=\"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                        header = "C";
                    }

                    // The if blocks that follow are not exclusive, so a later match replaces an
                    // earlier adapter. For example, b_kieu_cty "200" together with unit "631" ends
                    // on the select * query from 96.
                    OleDbDataAdapter qr = new OleDbDataAdapter();
                    if (b_kieu_cty == "" || b_kieu_cty == "200")
                    {
                        qr = new OleDbDataAdapter("select * from  [Sheet1$]", raw);

                    }
                    if (b_kieu_cty == "740")
                    {
                        // Aliasing ten_nn as ten_kh gives every explicit query the same ten_kh
                        // column name that the rest of the method uses.
                        qr = new OleDbDataAdapter(
                            "select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", raw);
                    }
                    if (k.ma_dvi == "180" || k.ma_dvi == "181" || k.ma_dvi == "182" || k.ma_dvi == "182" || k.ma_dvi == "183" || k.ma_dvi == "184" || k.ma_dvi == "185")
                    {
                        qr = new OleDbDataAdapter(
                            "select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia, doanh_thu from [Sheet1$] ", raw);
                    }

                    if (k.ma_dvi == "150" || k.ma_dvi == "330" || k.ma_dvi == "360" || k.ma_dvi == "850")
                    {
                        // These units also read dien_thoai, which is merged into dchi at 124 and
                        // is not in the column list passed at 132.
                        qr = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dien_thoai, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from [Sheet1$] ", raw);

                    }

                    if (k.ma_dvi == "310")
                    {
                        // For unit 310 the sheet's dien_thoai column is read into the phong slot.
                        qr = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, dien_thoai as phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", raw);
                    }

                    if (k.ma_dvi == "631")
                    {
                        qr = new OleDbDataAdapter("select * from  [Sheet1$]", raw);
                    }

                    qr.Fill(excelSheets);
                    // Clone copies only the schema. Every column is switched to string before
                    // ImportRow, so all imported values are held as text. This lets later code
                    // write markers such as "xoa" and formatted numbers into any column.
                    DataTable dt = excelSheets.Clone();
                    int i;
                    for (i = 0; i < dt.Columns.Count; i++)
                    {
                        dt.Columns[i].DataType = typeof(string);
                    }
                    foreach (DataRow row in excelSheets.Rows)
                    {
                        dt.ImportRow(row);
                    }
                    // With header "K", row 0's cell texts become the column names and that row is
                    // then dropped. For example, F1 holding "stt" becomes column stt.
                    if (header == "K")
                    {
                        for (i = 0; i < dt.Columns.Count; i++)
                        {
                            dt.Columns[i].ColumnName = dt.Rows[0][i].ToString();
                        }
                        dt.Rows.RemoveAt(0);
                    }

                    if (b_file_bstt == 1)
                    {
                        // This runs while the column is still named so_bill, because the rename to
                        // so_hieu happens at 138.
                        bang.P_DON(ref dt, "so_bill");
                    }

                    if (k.ma_dvi == "150" || k.ma_dvi == "330" || k.ma_dvi == "360" || k.ma_dvi == "850")
                    {
                        for (i = 0; i < dt.Rows.Count; i++)
                        {
                            // A non-empty phone number is prepended to the address with "***"
                            // between them. For example, dien_thoai "0901" and dchi "A" give
                            // "0901***A".
                            if (dt.Rows[i]["dien_thoai"].ToString().Trim() != "")
                                dt.Rows[i]["dchi"] = dt.Rows[i]["dien_thoai"].ToString().Trim() + "***" + dt.Rows[i]["dchi"].ToString().Trim();
                        }
                    }
                    bang.P_BO_COT(ref dt, "stt,so_bill,bill_dtac,loai_bp,ma_kh,ten_kh,phong,tinh,dchi,huyen,kluong,dv,ghi_chu,pt_tt,kluong_qd," +
                                          "ng_nhan,ng_phat,khai_gia,cod,doanh_thu", 1);
                    // The sheet's note text moves into cuoc_chinh. A fresh ghi_chu column is added
                    // at 163, and at 229 it is refilled from cuoc_chinh before cuoc_chinh is
                    // overwritten with the price.
                    bang.P_DOI_TENCOL(ref dt, "ghi_chu", "cuoc_chinh");
                    // The empty catch lets the import go on when dv or so_bill is missing. A
                    // missing so_bill would still throw at 150 when so_hieu is read there, and
                    // that exception lands in the outer catch.
                    try
                    {
                        bang.P_DOI_TENCOL(ref dt, "dv", "vung_sau");
                        bang.P_DOI_TENCOL(ref dt, "so_bill", "so_hieu");
                    }
                    catch
                    {
                    }

                    if (trang_thai.Text == "Hoàn thành" & b_file_bstt == 0)
                    {
                        bang.P_DON(ref dt, "ma_kh");
                    }
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        // Rows whose ma_kh and so_hieu are both blank are tagged "xoa" and handed
                        // to P_BO_HANG at 156. pt_tt is trimmed and upper-cased here so that the
                        // P/T/C check at 245 accepts input such as " p ".
                        if (dt.Rows[j]["ma_kh"].ToString().Trim() == "" & dt.Rows[j]["so_hieu"].ToString().Trim() == "")
                        {
                            dt.Rows[j]["ma_kh"] = "xoa";
                        }
                        dt.Rows[j]["pt_tt"] = dt.Rows[j]["pt_tt"].ToString().Trim().ToUpper();
                    }
                    bang.P_BO_HANG(ref dt, "ma_kh", "xoa");
                    // DataColumnCollection.Add(name) creates string columns, so the numbers
                    // assigned to these columns later are stored as their text form. The explicit
                    // typeof(string) on tong_cuoc changes nothing.
                    dt.Columns.Add("cot_1");
                    dt.Columns.Add("cuoc_bs");
                    dt.Columns.Add("p_phi");
                    dt.Columns.Add("tong_cuoc", typeof(string));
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
                    bang.P_DOI_VTRI(ref dt, "ten_kh", "phong");
                    bang.P_DOI_VTRI(ref dt, "ten_kh", "tinh");
                    bang.P_DOI_VTRI(ref dt, "cuoc_bs", "pt_tt");
                    bang.P_DOI_VTRI(ref dt, "p_phi", "kluong_qd");
                    bang.P_DOI_VTRI(ref dt, "tong_cuoc", "ng_nhan");
                    bang.P_DOI_VTRI(ref dt, "vat", "ng_phat");
                    bang.P_DOI_VTRI(ref dt, "dthu", "khai_gia");
                    bang.P_DOI_VTRI(ref dt, "ghi_chu", "cot_1");
                    bang.P_BO_COT(ref dt, "cot_1");
                    // The table name is set before the table is serialised at 199 and before it is
                    // bound at 620.
                    dt.TableName = "bill";
                    if (b_file_bstt == 1)
                    {
                        // The whole table is sent as XML to CPN_BSTT_EXCEL_NH, and the returned
                        // table replaces dt. Every later column reference then depends on the
                        // columns that result contains.
                        String dt_one = bang.bang_xml(dt);
                        DataTable dt_con = dbsql.Fdt_LKE(dt_one, "CPN_BSTT_EXCEL_NH");
                        dt = dt_con;
                    }
                    // kieu_cs_dich becomes "C" once any row has a two-character tinh. In that mode
                    // the code lookup at 289 is skipped and ck_ht is passed as 1.
                    String kieu_cs_dich = "K";
                    int len0 = 0, len1 = 0;
                    if (trang_thai.Text == "Hoàn thành")
                    {
                        // The first row's tinh length, len0, sets the rule for the later rows.
                        // With len0 3, a row of length 2 is rejected. With len0 2, a row of any
                        // other length is rejected. For example, "HAN" on row 0 and "HN" on row 5
                        // stop the import with index 5. A first length other than 2 or 3 enforces
                        // nothing.
                        for (i = 0; i < dt.Rows.Count; i++)
                        {
                            if (i == 0)
                            {
                                len0 = dt.Rows[i]["tinh"].ToString().Length;
                            }
                            len1 = dt.Rows[i]["tinh"].ToString().Length;
                            if (len0 == 3 & len1 == 2)
                            {
                                MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                                return;
                            }
                            if (len0 == 2 & len1 != 2)
                            {
                                MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                                return;
                            }
                            if (len1 == 2)
                            {
                                kieu_cs_dich = "C";
                            }

                            dt.Rows[i]["ghi_chu"] = dt.Rows[i]["cuoc_chinh"].ToString();
                            try
                            {
                                // A cod value that does not parse only shows a message, using the
                                // 1-based row number, and the loop carries on with the value
                                // unchanged. The rounded double is stored back as text, for
                                // example "150000".
                                dt.Rows[i]["cod"] = Math.Round(double.Parse(dt.Rows[i]["cod"].ToString()));
                            }
                            catch
                            {
                                MessageBox.Show("loi:tien cod bill thu " + (i + 1).ToString() + ":loi");
                            }
                            string huyen_xa = dt.Rows[i]["huyen"].ToString();
                            // huyen must be exactly "0" or "1". This check lets the int.Parse at
                            // 330 succeed for rows that reach it in the same status.
                            if (huyen_xa != "0" & huyen_xa != "1")
                            {
                                MessageBox.Show("loi:thong tin huyen xa bill " + (i + 1).ToString() + ":loi");
                                return;
                            }
                            string kieu_tt = dt.Rows[i]["pt_tt"].ToString().Trim();
                            if (kieu_tt != "P" & kieu_tt != "T" & kieu_tt != "C")
                            {
                                MessageBox.Show("loi:thong tin thanh toan " + (i + 1).ToString() + ":loi");
                                return;
                            }
                        }
                    }
                    DataTable dt_loi = dt.Copy();
                    bang.P_BO_COT(ref dt_loi, new String[] { "so_hieu", "khai_gia" }, 1);
                    bang.P_BO_COT(ref dt, "khai_gia");
                    bang.P_CH_GTRI(ref dt, "cuoc_chinh", "ghi_chu");
                    String cb = "";
                    int huyen = 0;
                    // tinh_dthu starts from the rate-table combo, and each later matching override
                    // replaces it. It is written to bang_cuoc, passed to P_CUOC_CHINH and
                    // P_CUOC_DV, and used as the key of the partner COD lookup at 419.
                    String tinh_dthu = ma_bcuoc.SelectedValue.ToString();
                    if (b_kieu_cty == "740") tinh_dthu = "TUPHAT";
                    if (k.ma_dvi == "530") tinh_dthu = "VP";
                    if (k.ma_dvi == "630") tinh_dthu = "ASEAN";
                    if (trang_thai.Text == "Hoàn thành")
                    {
                        bang.P_DON(ref dt, "ma_kh");
                    }
                    string ppnl_dv = "K";
                    string ppnl_cod = "K";
                    // These two options decide the base of the surcharge at 460.
                    if (lenh.FQL_KTRA("ppnl_dv") == "C")
                        ppnl_dv = "C";
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        ppnl_cod = "C";
                    // b_id_dong_moi is a field, so the numbering restarts at 10001 on each import.
                    // Rows whose so_id is "0" or blank get consecutive numbers, for example 10001
                    // and then 10002. The freshly added so_id column holds DBNull, whose
                    // ToString() is "", so every row counts unless CPN_BSTT_EXCEL_NH returned ids.
                    b_id_dong_moi = 10001;
                    for (i = 0; i < dt.Rows.Count; i++)
                    {
                        try
                        {
                            if (dt.Rows[i]["so_id"].ToString() == "0" || dt.Rows[i]["so_id"].ToString().Trim() == "")
                            {
                                dt.Rows[i]["so_id"] = b_id_dong_moi;
                                b_id_dong_moi++;
                            }
                            string b_tinh = dt.Rows[i]["tinh"].ToString().Trim();

                            if (b_tinh != "")
                            {
                                DataTable dt_tinh_1 = new DataTable();
                                // In "K" mode, the first cell returned by CPN_MA_TINH_MA_BCHINH
                                // becomes ma_tinh. An empty result throws on Rows[0], is caught at
                                // 300, and ends the import with a message. In "C" mode the trimmed
                                // tinh text itself is stored.
                                if (kieu_cs_dich == "K")
                                {
                                    dt_tinh_1 = dbsql.Fdt_LKE(b_tinh, "CPN_MA_TINH_MA_BCHINH");
                                }
                                string idt = b_tinh;
                                try
                                {
                                    if (kieu_cs_dich == "K")
                                    {
                                        idt = dt_tinh_1.Rows[0][0].ToString();
                                    }
                                    dt.Rows[i]["ma_tinh"] = idt;
                                }
                                catch
                                {
                                    MessageBox.Show("Lỗi:mã tỉnh dòng" + (i + 1).ToString());
                                    return;
                                }
                            }
                            // Only this status prices the row. Every other status goes to the
                            // branch at 577, which fills the money columns with "0".
                            if (trang_thai.Text == "Hoàn thành")
                            {
                                dt.Rows[i]["bang_cuoc"] = tinh_dthu;
                                cb = dt.Rows[i]["ma_kh"].ToString();
                                if (k.ma_dvi == "190")
                                {
                                    cb = P_HOI_MA_kh(cb);
                                }
                                // The customer code, after the unit-190 remapping through
                                // P_HOI_MA_kh, must return at least one row from CPN_MA_KH_TEN.
                                // Otherwise the import stops.
                                DataTable dt_makh = dbsql.Fdt_LKE(cb, "CPN_MA_KH_TEN");
                                if (dt_makh.Rows.Count > 0)
                                {
                                }
                                else
                                {
                                    MessageBox.Show("loi: Mã kh " + cb + " chưa khai báo");
                                    return;
                                }

                                string b_lbp = dt.Rows[i]["loai_bp"].ToString();
                                if (b_lbp == "")
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + dt.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                                    return;
                                }
                                huyen = int.Parse(dt.Rows[i]["huyen"].ToString());
                                // vung_sau, renamed from dv, holds either a ready amount or a
                                // service code. "0" is treated as empty.
                                string dong_moi = dt.Rows[i]["vung_sau"].ToString();
                                if (dong_moi == "0") dong_moi = "";

                                string b_kluong = dt.Rows[i]["kluong"].ToString();
                                String raw_1 = tinh_gui.Text;
                                int ck_ht = 0;
                                if (kieu_cs_dich == "C") ck_ht = 1;

                                // ngay_nh is read here, before 615 overwrites it with today's
                                // date, so prices use the date the form held before the import.
                                int ck_ngay_nh = chuyen.CNG_SO(ngay_nh.Text);
                                // Cells 0, 1 and 4 of the first result row fill cuoc_chinh,
                                // cuoc_phat and cuoc_hx. Cell 2 goes into the field b_phu_phi,
                                // which is the percentage surcharge used from 460 onward.
                                DataTable dt_kq = P_CUOC_CHINH(1, cb, tinh_dthu, b_lbp, b_kluong,
                                    b_tinh, huyen, ck_ht, raw_1, ck_ngay_nh);

                                if (dt.Rows[0][0].ToString() == "0")
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + dt.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước");
                                    return;
                                }
                                else
                                {
                                    dt.Rows[i]["cuoc_chinh"] = dt_kq.Rows[0][0].ToString();
                                    dt.Rows[i]["cuoc_phat"] = dt_kq.Rows[0][1].ToString();
                                    dt.Rows[i]["cuoc_hx"] = dt_kq.Rows[0][4].ToString();
                                    b_phu_phi = chuyen.OBJ_N(dt_kq.Rows[0][2].ToString());
                                }

                                string b_duoc_bs = tinh_gui.Text;
                                double b_gtri, b_cuoc_bs, b_phi, b_vat_phi, b_d_thu, b_phi_cod, b_day_gtri;
                                // A value that chuyen_int turns into a positive number is used
                                // directly as cuoc_bs, and vung_sau is reset to "0". For example,
                                // "15000" gives cuoc_bs 15000. A value that chuyen_int cannot
                                // convert, or that converts to 0 or less, is passed as a code to
                                // P_CUOC_DV.
                                if (dong_moi != "" & dong_moi != "0")
                                {
                                    int gia_tri_dg = 0;
                                    try
                                    {
                                        gia_tri_dg = chuyen_int(dong_moi);
                                    }
                                    catch { }
                                    if (gia_tri_dg > 0)
                                    {
                                        dt.Rows[i]["cuoc_bs"] = gia_tri_dg;
                                        dt.Rows[i]["vung_sau"] = "0";
                                    }
                                    else
                                    {
                                        DataTable dt_cuoc_bs = P_CUOC_DV(2, cb, tinh_dthu, dong_moi, b_kluong,
                                            b_tinh, huyen, ck_ht, "0", "0", b_duoc_bs, ck_ngay_nh);
                                        if (dt_cuoc_bs.Rows.Count > 0)
                                        {
                                            // A one-column result is taken as an error row
                                            // carrying a loi column. Its text is shown and the
                                            // import stops.
                                            if (dt_cuoc_bs.Columns.Count == 1)
                                            {
                                                MessageBox.Show(dt_cuoc_bs.Rows[0]["loi"].ToString());
                                                return;
                                            }
                                            dt.Rows[i]["cuoc_bs"] = dt_cuoc_bs.Rows[0][0].ToString();
                                            dt.Rows[i]["cuoc_phat_bs"] = dt_cuoc_bs.Rows[0][1].ToString();
                                        }
                                    }
                                }
                                if (dt.Rows[i]["cod"].ToString() != "0")
                                {
                                    int b_tien_cdn = 0;
                                    string hd_so = dt.Rows[i]["so_hieu"].ToString();
                                    try
                                    {
                                        b_tien_cdn = int.Parse(dt.Rows[i]["cod"].ToString());
                                    }
                                    catch (Exception)
                                    {
                                        MessageBox.Show("loi:tien cod dong " + i.ToString() + ":loi");
                                        return;
                                    }
                                    dt.Rows[i]["so_cod"] = hd_so;
                                    dt.Rows[i]["tien_hd"] = dt.Rows[i]["cod"].ToString();
                                    dt.Rows[i]["so_hd"] = hd_so;
                                    DataTable cod_dv = new DataTable();
                                    DataTable cod_dtac = new DataTable();
                                    // Fees are looked up only for a positive cod. The listed units
                                    // use CPN_MA_COD_SP_CT, which also takes b_lbp. The
                                    // partner-side lookup always uses CPN_MA_COD_CT keyed by
                                    // tinh_dthu.
                                    if (b_tien_cdn > 0)
                                    {
                                        if (k.ma_dvi == "181" || k.ma_dvi == "180" || k.ma_dvi == "182" || k.ma_dvi == "183" ||
                                            k.ma_dvi == "184" || k.ma_dvi == "185" || k.ma_dvi == "300" )
                                        {

                                            Object[] id4 = { cb, b_tien_cdn, b_tinh, huyen, 0, b_lbp };
                                            cod_dv = dbsql.Fdt_LKE(id4, "CPN_MA_COD_SP_CT");
                                        }
                                        else
                                        {
                                            Object[] id4 = { cb, b_tien_cdn, b_tinh, huyen, 0 };
                                            cod_dv = dbsql.Fdt_LKE(id4, "CPN_MA_COD_CT");
                                        }
                                        Object[] id4_1 = { tinh_dthu, b_tien_cdn, b_tinh, huyen, 0 };
                                        cod_dtac = dbsql.Fdt_LKE(id4_1, "CPN_MA_COD_CT");
                                        try
                                        {
                                            // The own-side thu_ho and chuyen_tien are added into
                                            // cuoc_bs, and the partner-side ones into
                                            // cuoc_phat_bs. For example, cuoc_bs 10000 with 5000
                                            // and 3000 gives 18000. An empty lookup throws inside
                                            // this try, and the empty catch leaves whatever fields
                                            // were already set.
                                            dt.Rows[i]["cuoc_cod"] = chuyen_int(cod_dv.Rows[0]["thu_ho"].ToString());
                                            dt.Rows[i]["cuoc_ct"] = cod_dv.Rows[0]["chuyen_tien"].ToString();
                                            dt.Rows[i]["cuoc_cod_dtac"] = chuyen_int(cod_dtac.Rows[0]["thu_ho"].ToString());
                                            dt.Rows[i]["cuoc_ct_dtac"] = cod_dtac.Rows[0]["chuyen_tien"].ToString();
                                            dt.Rows[i]["cuoc_bs"] = chuyen_int(dt.Rows[i]["cuoc_bs"].ToString()) +
                                                                    chuyen_int(cod_dv.Rows[0]["thu_ho"].ToString()) +
                                                                    chuyen_int(cod_dv.Rows[0]["chuyen_tien"].ToString());
                                            dt.Rows[i]["cuoc_phat_bs"] = chuyen_int(dt.Rows[i]["cuoc_phat_bs"].ToString()) +
                                                                         chuyen_int(cod_dtac.Rows[0]["thu_ho"].ToString()) +
                                                                         chuyen_int(cod_dtac.Rows[0]["chuyen_tien"].ToString());
                                            // The note prefix " Thu <amount>; " is added only when
                                            // ghi_chu does not already contain it, so the same
                                            // text is not prepended twice. Unit 150 never gets the
                                            // prefix.
                                            string cuoc_cod = " Thu " + chuyen.CH_CSO(dt.Rows[i]["tien_hd"].ToString(), -1) + "; ";

                                            if (!dt.Rows[i]["ghi_chu"].ToString().Contains(cuoc_cod))
                                            {
                                                if (k.ma_dvi == "150")
                                                {
                                                }
                                                else
                                                {
                                                    dt.Rows[i]["ghi_chu"] = cuoc_cod + " " + dt.Rows[i]["ghi_chu"].ToString();
                                                }
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }

                                    }
                                }
                                // Worked example: cuoc_chinh 100000, cuoc_bs 22000 and b_phu_phi
                                // 10 give b_day_gtri 122000. With ppnl_dv "C" the surcharge is
                                // 12200. b_phi_cod is 0 here, so both inner branches give the same
                                // value. Otherwise the surcharge is Math.Round(100000*10/100) =
                                // 10000.
                                b_gtri = chuyen_int(dt.Rows[i]["cuoc_chinh"].ToString());
                                b_cuoc_bs = chuyen_int(dt.Rows[i]["cuoc_bs"].ToString());
                                dt.Rows[i]["tong_cuoc"] = (b_cuoc_bs + b_gtri).ToString();
                                b_phi = 0;
                                b_vat_phi = 0;
                                b_phi_cod = 0;
                                b_day_gtri = b_gtri + b_cuoc_bs;
                                double cuoc_phat = double.Parse(dt.Rows[i]["cuoc_phat"].ToString());
                                if (ppnl_dv == "C")
                                {
                                    if (ppnl_cod == "C")
                                        b_phi = Math.Round(b_day_gtri * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                    else
                                        b_phi = Math.Round((b_day_gtri - b_phi_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                }
                                else
                                    b_phi = Math.Round(b_gtri * b_phu_phi / 100);
                                // VAT in VND, continuing the example. With b_vat > 0 and b_vat_dv
                                // 0, the VAT is 112200/10 + 22000/11 = 11220 + 2000 = 13220, which
                                // treats cuoc_bs as already including VAT. With b_vat_dv > 0 it is
                                // 134200/10 = 13420. With b_vat 0, the VAT is extracted from the
                                // total as 134200/11 = 12200.
                                if (ma_nt.Text == "VND")
                                {
                                    if (b_vat > 0)
                                    {
                                        if (b_vat_dv == 0)
                                            b_vat_phi = Math.Round((b_gtri + b_phi) / 10, 0, MidpointRounding.AwayFromZero) +
                                                        Math.Round(b_cuoc_bs / 11, 0, MidpointRounding.AwayFromZero);
                                        else
                                            b_vat_phi = Math.Round((b_day_gtri + b_phi) / 10, 0, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        b_vat_phi = Math.Round((b_day_gtri + b_phi) / 11, 0, MidpointRounding.AwayFromZero);
                                    }

                                }
                                else
                                {
                                    // Other currencies recompute the surcharge on b_day_gtri
                                    // whatever the ppnl flags say, rounded to 2 decimals. VAT is
                                    // rounded to 4 decimals when added and to 2 decimals when
                                    // extracted.
                                    b_phi = Math.Round(b_day_gtri * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                                    if (b_vat > 0)
                                    {
                                        b_vat_phi = Math.Round((b_day_gtri + b_phi) / 10, 4, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        b_vat_phi = Math.Round((b_day_gtri + b_phi) / 11, 2, MidpointRounding.AwayFromZero);
                                    }

                                }
                                // Revenue starts at b_day_gtri + b_phi. With b_vat_dv 0, the
                                // example gives 100000 + 20000 + 12200 + 13220 = 145420, with
                                // cuoc_bs taken net as 22000/11*10. When b_vat is 0, the extracted
                                // VAT is not added, so revenue stays 134200.
                                b_d_thu = b_day_gtri + b_phi;
                                if (b_vat > 0)
                                {
                                    if (b_vat_dv > 0)
                                    {
                                        b_d_thu += b_vat_phi;
                                    }
                                    else
                                    {
                                        b_d_thu = b_gtri + Math.Round(b_cuoc_bs / 11 * 10, 0, MidpointRounding.AwayFromZero) +
                                                  b_phi + b_vat_phi;
                                    }
                                }
                                // With chk_vat cleared and b_vat 0, each amount is divided by 1.1
                                // to drop the included VAT: 100000 becomes 90909, 22000 becomes
                                // 20000 and 12200 becomes 11091, so revenue is 122000. VAT is then
                                // zeroed in both cases. Only tong_cuoc, p_phi, vat and the two
                                // revenue columns get these net figures.
                                if (!chk_vat.Checked)
                                {
                                    if (b_vat == 0)
                                    {
                                        b_gtri = Math.Round(b_gtri / 1.1, 0, MidpointRounding.AwayFromZero);
                                        b_cuoc_bs = Math.Round(b_cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                                        b_day_gtri = b_gtri + b_cuoc_bs;
                                        b_phi = Math.Round(b_phi / 1.1, 0, MidpointRounding.AwayFromZero);
                                    }
                                    b_vat_phi = 0;
                                    b_d_thu = b_day_gtri + b_phi;
                                }
                                dt.Rows[i]["tong_cuoc"] = b_day_gtri + b_phi;
                                dt.Rows[i]["cuoc_phat"] = cuoc_phat;
                                dt.Rows[i]["p_phi"] = b_phi;
                                dt.Rows[i]["vat"] = b_vat_phi;
                                dt.Rows[i]["dthu"] = b_d_thu;
                                // For USD, dthu_qd is revenue times the rate b_tg, rounded to
                                // whole units. Every other currency copies the revenue unchanged.
                                if (ma_nt.Text == "USD")
                                {
                                    dt.Rows[i]["dthu_qd"] = Math.Round(b_d_thu * b_tg, 0, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    dt.Rows[i]["dthu_qd"] = b_d_thu;
                                }

                                dt.Rows[i]["ch_ct"] = 1;
                                if (dt.Rows[i]["cuoc_bs"].ToString() == "") dt.Rows[i]["cuoc_bs"] = "0";
                                if (dt.Rows[i]["cuoc_phat"].ToString() == "") dt.Rows[i]["cuoc_phat"] = "0";
                                if (dt.Rows[i]["cuoc_phat_bs"].ToString() == "") dt.Rows[i]["cuoc_phat_bs"] = "0";
                                if (excel == "C")
                                {
                                    // A non-empty, non-zero doanh_thu from the sheet replaces the
                                    // computed revenue. For VND rows whose VAT is still positive,
                                    // the parts are solved back from it. For example, 134200 with
                                    // cuoc_bs 22000 and 10% gives vat 12200, tong_cuoc 122000,
                                    // cuoc_chinh Math.Round(100000/1.1) = 90909 and p_phi 9091.
                                    if (dt.Rows[i]["doanh_thu"].ToString() != "" & dt.Rows[i]["doanh_thu"].ToString() != "0")
                                    {

                                        double b_thu_hd = double.Parse(dt.Rows[i]["doanh_thu"].ToString());
                                        dt.Rows[i]["dthu"] = b_thu_hd.ToString();
                                        if (ma_nt.Text == "USD")
                                        {
                                            dt.Rows[i]["dthu_qd"] = Math.Round(b_thu_hd * b_tg, 0, MidpointRounding.AwayFromZero);
                                        }
                                        else
                                        {
                                            dt.Rows[i]["dthu_qd"] = b_thu_hd;
                                        }
                                        if (b_vat_phi > 0)
                                        {
                                            if (ma_nt.Text == "VND")
                                            {
                                                b_vat_phi = Math.Round(b_thu_hd / 11);
                                                dt.Rows[i]["vat"] = b_vat_phi;
                                                dt.Rows[i]["tong_cuoc"] = b_thu_hd - b_vat_phi;
                                                b_gtri = Math.Round((b_thu_hd - b_vat_phi - b_cuoc_bs) / (1 + b_phu_phi / 100));
                                                dt.Rows[i]["cuoc_chinh"] = b_gtri;
                                                dt.Rows[i]["p_phi"] = b_thu_hd - b_vat_phi - b_cuoc_bs - b_gtri;
                                            }
                                            else
                                            {
                                                b_vat_phi = Math.Round(b_thu_hd / 11, 2);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Rows outside the "Hoàn thành" status keep their quantities but
                                // get "0" in every money column. so_cod and so_hd take the so_hieu
                                // value, and a blank kluong or kluong_qd becomes "0".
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
                                if (dt.Rows[i]["kluong"].ToString().Trim() == "")
                                {
                                    dt.Rows[i]["kluong"] = "0";
                                }
                                if (dt.Rows[i]["kluong_qd"].ToString().Trim() == "")
                                {
                                    dt.Rows[i]["kluong_qd"] = "0";
                                }
                                dt.Rows[i]["cuoc_hx"] = "0";
                                dt.Rows[i]["cuoc_chinh"] = "0";
                                dt.Rows[i]["tien_hd"] = "0";
                                dt.Rows[i]["ch_ct"] = 1;
                                dt.Rows[i]["cuoc_bs"] = "0";
                                dt.Rows[i]["cuoc_phat"] = "0";
                                dt.Rows[i]["cuoc_phat_bs"] = "0";
                            }
                        }
                        catch (Exception loi)
                        {
                            // Any exception in a row stops the import, with the row shown as i +
                            // 2, so index 0 is reported as 2.
                            MessageBox.Show(loi.Message + " lỗi dòng " + (i + 2).ToString());
                            return;
                        }
                    }
                    // These fields are set only after every row has passed.
                    ten_ctu.Text = "Nhap tu dong" + DateTime.Now.ToString("dd/MM/yyyy");
                    ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                    if (excel == "C")
                    {
                        // doanh_thu has already been used at 543, so it is dropped before the
                        // table reaches the grid.
                        bang.P_BO_COT(ref dt, "doanh_thu");
                    }
                    // The finished table goes into ultraDataSource1, which then becomes the grid's
                    // data source. b_excel is set to "C" for the rest of the form, and gr_sua,
                    // chung_tu_tong and P_DAT_STT are then run on gr_lke in that order.
                    bang.bang_ultra(ref ultraDataSource1, dt);
                    gr_lke.DataSource = ultraDataSource1;

                    btnchon.Visible = true;
                    b_excel = "C";
                    gr_sua(gr_lke);
                    chung_tu_tong(gr_lke);
                    grid2.P_DAT_STT(gr_lke);
                }
                catch (Exception loi1)
                {
                    MessageBox.Show(loi1.Message);
                }
        }

        /// <summary>
        /// Returns the first cell of CPN_GTRI_CUOC_CHINH_1 as text, or "" when the query returns no
        /// rows. The zone string it sends comes from khaithac.cuoc_vung, which receives b_lbp only
        /// when the vung_sp option is "C" and "K" otherwise. b_huyen "1" is passed to it as 1, and
        /// any other value as 0. The query itself takes the rate table, product type, weight and
        /// that zone, in that order.
        /// </summary>
        private String tinh_cuoc_chinh(String b_tinh, String b_huyen, String b_kl, String b_bcuoc, String b_lbp, String b_ma_kh)
        {
            String b_gt_cc;
            se.se_nsd ft = se.Fse_KTRA();
            String b_ma_dvi = ft.ma_dvi;
            String raw = "K";
            if (lenh.FQL_KTRA("vung_sp") == "C")
            {
                raw = b_lbp;
            }
            int ck_1 = 0;
            if (b_huyen == "1") ck_1 = 1;
            String raw1 = QuameFen.Classes.khaithac.cuoc_vung(1, raw, b_ma_dvi, b_tinh, ck_1, 0, b_ma_kh);
            Object[] raw2 = new Object[4] { b_bcuoc, b_lbp, b_kl, raw1 };
            DataTable dt = Cthuvien.dbsql.Fdt_LKE(raw2, "CPN_GTRI_CUOC_CHINH_1");
            if (dt.Rows.Count > 0)
                b_gt_cc = dt.Rows[0][0].ToString();
            else
                b_gt_cc = "";
            return b_gt_cc;
        }

        /// <summary>
        /// An empty b_tso returns a new DataTable with no columns and makes no query. Any other
        /// value is sent alone to CPN_TSC_GT, and that result is returned.
        /// </summary>
        private DataTable tinh_cuoc_bs(String b_tso)
        {
            DataTable ft = new DataTable();
            if (b_tso != "")
            {
                Object[] raw = new Object[1] { b_tso };
                ft = Cthuvien.dbsql.Fdt_LKE(raw, "CPN_TSC_GT");
            }
            return ft;
        }
    }
}
