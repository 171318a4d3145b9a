/*
 * Imports shipment bills from an Excel sheet and builds a table of them for the voucher grid,
 * pricing each bill only when the batch status reads "Hoàn thành". nhap_file reads Sheet1 through
 * OleDb into all-string columns, promotes the first row to headers, copies the known columns into
 * a fixed-shape table st1, fills defaults and appends empty result columns. In the b_file_bstt
 * mode that table is sent as XML to a database procedure and replaced by its result. For a
 * completed batch each row's customer, item type, district flag, weight and province are checked,
 * then freight, COD fees, surcharge, VAT and revenue are filled in; for other statuses the money
 * columns are zeroed. It reads and writes form fields such as b_phu_phi, b_vat, b_vat_dv and
 * b_id_dong_moi. The first failed check shows a message and returns before the grid is bound.
 */
using System;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

using Cthuvien;
using QuameFen.Forms.TC;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dha : fnhap
    {

        /// <summary>
        /// Runs the whole import in one pass: file choice, sheet read, column normalisation,
        /// validation, pricing, then grid binding. A return from any check inside leaves gr_lke
        /// untouched. An exception outside the per-row loop ends in the outer catch, which only
        /// shows its message.
        /// </summary>
        private void nhap_file()
        {
            // Each import starts with voucher id "0". b_so_id_sdbs mirrors the b_file_bstt mode as
            // "1" or "0".
            b_so_id_ctu = "0";
            string kt_ttoan = "K";
            if (b_file_bstt == 1) b_so_id_sdbs = "1"; else b_so_id_sdbs = "0";
            se.se_nsd nsd = se.Fse_KTRA();
            // For this fixed list of unit codes kt_ttoan becomes "C". That turns on the tinh_lai
            // block further down, where a doanh_thu value on the row replaces the computed
            // revenue, and it drops the doanh_thu column before binding.
            if (nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184" || nsd.ma_dvi == "185" || nsd.ma_dvi == "830" || nsd.ma_dvi == "831")
            {
                kt_ttoan = "C";
            }
            string filePath = string.Empty;
            DataTable dataxuat = new DataTable();
            DataTable st = new DataTable();
            DataTable st1 = new DataTable();
            OpenFileDialog theDialog = new OpenFileDialog();
            theDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            theDialog.Title = "Select a Excel file";
            // If the dialog is cancelled, filePath stays empty and the else branch below never
            // runs, so nothing is read or changed.
            if (theDialog.ShowDialog() == DialogResult.OK)
                filePath = theDialog.FileName;
            if (filePath == string.Empty)
            {

            }
            else
            {
                try
                {
                    OleDbConnection conn1 = new OleDbConnection();
                    // The provider is picked by a substring test on the whole path: any path
                    // containing "xlsx" uses the ACE 12.0 provider and every other path uses Jet
                    // 4.0. HDR=NO keeps the header line as data, and IMEX=1 with
                    // ImportMixedTypes=Text reads mixed columns as text.
                    if (filePath.Contains("xlsx"))
                    {
                        conn1.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath + ";Extended Properties=\"Excel 12.0;HDR=NO;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    }
                    else
                    {
                        conn1.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + ";Extended Properties=\"Excel 8.0;HDR=NO;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";

                    }

                    OleDbDataAdapter myCommand = new OleDbDataAdapter();
                    // Only a worksheet named Sheet1 is read. If another name is used, Fill throws
                    // and the outer catch shows the provider's message.
                    myCommand = new OleDbDataAdapter("select * from  [Sheet1$]", conn1);
                    myCommand.Fill(dataxuat);
                    // Clone copies the schema without rows, so the column types can be switched to
                    // string before ImportRow loads the data. The copy in st then holds every cell
                    // as text, whatever types the provider guessed.
                    st = dataxuat.Clone();
                    for (int j = 0; j < st.Columns.Count; j++)
                    {
                        st.Columns[j].DataType = typeof(string);
                    }
                    foreach (DataRow dr in dataxuat.Rows)
                    {
                        st.ImportRow(dr);
                    }

                    // Because HDR=NO, row 0 holds the sheet's header labels. Each label becomes
                    // that column's name, and the row is then removed. A label that cannot be used
                    // as a name, such as a duplicate, keeps the provider's default name because
                    // the exception is swallowed.
                    for (int i = 0; i < st.Columns.Count; i++)
                    {
                        try
                        {
                            st.Columns[i].ColumnName = st.Rows[0][i].ToString();
                        }
                        catch { }
                    }
                    st.Rows.RemoveAt(0);

                    // Maps the sheet headers so_bill, ten_nn and dv onto so_hieu, ten_kh and
                    // vung_sau, the names the copy loop below reads.
                    bang.P_DOI_TENCOL(ref st, "so_bill", "so_hieu");
                    bang.P_DOI_TENCOL(ref st, "ten_nn", "ten_kh");
                    bang.P_DOI_TENCOL(ref st, "dv", "vung_sau");
                    // Called with the full list of columns the copy loop reads, before the
                    // fixed-shape table is built.
                    bang.P_BO_COT(ref st, "stt,so_hieu,bill_dtac,loai_bp,ma_kh,phong,dien_thoai,tinh,quan_huyen,ten_kh,dchi,huyen,kluong,so_kien,vung_sau,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod", 1);



                    // st1 is created with exactly these 22 columns, each of type string. The loop
                    // below fills them by name from st, so a sheet missing any of these headers
                    // makes the indexer throw and the outer catch reports it.
                    st1 = bang.Fdt_TAO_BANG(new string[] { "stt", "so_hieu", "bill_dtac", "loai_bp", "ma_kh", "phong", "tinh", "quan_huyen", "ten_kh", "dchi", "dien_thoai", "huyen", "kluong", "so_kien", "vung_sau", "cod", "ghi_chu", "pt_tt", "kluong_qd", "ng_nhan", "ng_phat", "khai_gia" }, "string");

                    if (trang_thai.Text == "Hoàn thành" & b_file_bstt == 0)
                    {
                        bang.P_DON(ref st, "ma_kh");
                    }
                    // Copies row by row into st1 so that st1's column order is fixed, whatever the
                    // column order in the sheet.
                    for (int i = 0; i < st.Rows.Count; i++)
                    {
                        st1.Rows.Add();
                        st1.Rows[i]["stt"] = st.Rows[i]["stt"];
                        st1.Rows[i]["so_hieu"] = st.Rows[i]["so_hieu"];
                        st1.Rows[i]["bill_dtac"] = st.Rows[i]["bill_dtac"];
                        st1.Rows[i]["loai_bp"] = st.Rows[i]["loai_bp"];
                        st1.Rows[i]["ma_kh"] = st.Rows[i]["ma_kh"];
                        st1.Rows[i]["phong"] = st.Rows[i]["phong"];
                        st1.Rows[i]["tinh"] = st.Rows[i]["tinh"];
                        st1.Rows[i]["quan_huyen"] = st.Rows[i]["quan_huyen"];
                        st1.Rows[i]["ten_kh"] = st.Rows[i]["ten_kh"];
                        st1.Rows[i]["dchi"] = st.Rows[i]["dchi"];
                        st1.Rows[i]["dien_thoai"] = st.Rows[i]["dien_thoai"];
                        st1.Rows[i]["huyen"] = st.Rows[i]["huyen"];
                        st1.Rows[i]["kluong"] = st.Rows[i]["kluong"];
                        st1.Rows[i]["so_kien"] = st.Rows[i]["so_kien"];
                        st1.Rows[i]["vung_sau"] = st.Rows[i]["vung_sau"];
                        st1.Rows[i]["cod"] = st.Rows[i]["cod"];
                        st1.Rows[i]["ghi_chu"] = st.Rows[i]["ghi_chu"];
                        st1.Rows[i]["pt_tt"] = st.Rows[i]["pt_tt"];
                        st1.Rows[i]["kluong_qd"] = st.Rows[i]["kluong_qd"];
                        st1.Rows[i]["ng_nhan"] = st.Rows[i]["ng_nhan"];
                        st1.Rows[i]["ng_phat"] = st.Rows[i]["ng_phat"];
                        st1.Rows[i]["khai_gia"] = st.Rows[i]["khai_gia"];
                    }
                    // These types are set again after the copy, while st1 already holds rows.
                    st1.Columns["dien_thoai"].DataType = typeof(string);
                    st1.Columns["so_hieu"].DataType = typeof(string);
                    st1.Columns["bill_dtac"].DataType = typeof(string);
                    st1.Columns["ten_kh"].DataType = typeof(string);
                    st1.Columns["huyen"].DataType = typeof(string);
                    st1.Columns["kluong"].DataType = typeof(string);
                    st1.Columns["kluong_qd"].DataType = typeof(string);
                    st1.Columns["cod"].DataType = typeof(string);
                    st1.Columns["khai_gia"].DataType = typeof(string);
                    st1.Columns["stt"].DataType = typeof(string);
                    st1.Columns["so_kien"].DataType = typeof(string);
                    st1.AcceptChanges();

                    string kt = st1.Columns["dien_thoai"].GetType().Name.ToString();
                    Type datatype = st1.Columns["dien_thoai"].GetType();
                    if (datatype == typeof(string)) { }
                    if (datatype == typeof(double)) { }
                    kt = st1.Columns["dien_thoai"].GetType().Name.ToString();
                    // The sheet's ghi_chu values now sit in a column named cuoc_chinh. For
                    // completed batches they are copied back into the new ghi_chu column before
                    // cuoc_chinh is overwritten with the computed base freight.
                    bang.P_DOI_TENCOL(ref st1, "ghi_chu", "cuoc_chinh");

                    if (trang_thai.Text == "Hoàn thành" & b_file_bstt == 0)
                    {
                        bang.P_DON(ref st1, "ma_kh");
                    }
                    for (int i = 0; i < st1.Rows.Count; i++)
                    {
                        // Rows with neither a customer code nor a bill number are treated as blank
                        // sheet lines. They are marked "xoa" so that the P_BO_HANG call after this
                        // loop drops them.
                        if (st1.Rows[i]["ma_kh"].ToString().Trim() == "" & st1.Rows[i]["so_hieu"].ToString().Trim() == "")
                        {
                            st1.Rows[i]["ma_kh"] = "xoa";
                        }


                        // Blank optional cells get defaults: declared value "0", pt_tt "C", huyen
                        // "0", one parcel, and a converted weight equal to the actual weight.
                        if (st1.Rows[i]["khai_gia"].ToString().Trim() == "")
                        {
                            st1.Rows[i]["khai_gia"] = "0";
                        }
                        if (st1.Rows[i]["pt_tt"].ToString().Trim() == "")
                        {
                            st1.Rows[i]["pt_tt"] = "C";
                        }
                        if (st1.Rows[i]["huyen"].ToString().Trim() == "")
                        {
                            st1.Rows[i]["huyen"] = "0";
                        }

                        try
                        {
                            if (st1.Rows[i]["so_kien"].ToString().Trim() == "")
                            {
                                st1.Rows[i]["so_kien"] = "1";
                            }
                        }
                        catch
                        {
                        }
                        if (st1.Rows[i]["kluong_qd"].ToString().Trim() == "")
                        {
                            st1.Rows[i]["kluong_qd"] = st1.Rows[i]["kluong"].ToString();
                        }
                        if (st1.Rows[i]["cod"].ToString().Trim() == "")
                        {
                            st1.Rows[i]["cod"] = "0";
                        }
                        // A blank receiver defaults to the logged-in user's nsd value.
                        if (st1.Rows[i]["ng_nhan"].ToString().Trim() == "")
                        {
                            st1.Rows[i]["ng_nhan"] = nsd.nsd;
                        }
                        // quan_huyen is always cleared. Thousands separators are stripped from
                        // both weights so that a cell such as "1,200" later parses as 1200 in the
                        // int.TryParse check.
                        st1.Rows[i]["quan_huyen"] = "";
                        st1.Rows[i]["kluong"] = st1.Rows[i]["kluong"].ToString().Replace(",", "");
                        st1.Rows[i]["kluong_qd"] = st1.Rows[i]["kluong_qd"].ToString().Replace(",", "");




                    }

                    // Removes every row marked "xoa" in the loop above.
                    bang.P_BO_HANG(ref st1, "ma_kh", "xoa");


                    // Result columns are appended empty. DataColumns added by name only default to
                    // string type, and they are filled later per row.
                    st1.Columns.Add("cot_1");
                    st1.Columns.Add("cuoc_bs");
                    st1.Columns.Add("p_phi");
                    st1.Columns.Add("tong_cuoc", typeof(string));
                    st1.Columns.Add("vat");
                    st1.Columns.Add("dthu");
                    st1.Columns.Add("ghi_chu");
                    st1.Columns.Add("ch_ct");
                    st1.Columns.Add("so_id");
                    st1.Columns.Add("ma_dvi");
                    st1.Columns.Add("ma_dvi_htai");
                    st1.Columns.Add("ten_ctu");
                    st1.Columns.Add("so_id_ctu");
                    st1.Columns.Add("ngay_ht");
                    st1.Columns.Add("nsd");
                    st1.Columns.Add("bang_cuoc");
                    st1.Columns.Add("cuoc_phat");
                    st1.Columns.Add("cuoc_phat_bs");
                    st1.Columns.Add("c_k");
                    st1.Columns.Add("ma_tinh");
                    st1.Columns.Add("dthu_qd");
                    st1.Columns.Add("cuoc_hx");
                    st1.Columns.Add("knoi");
                    st1.Columns.Add("so_cod");
                    st1.Columns.Add("tien_hd");
                    st1.Columns.Add("so_hd");
                    st1.Columns.Add("cuoc_cod");
                    st1.Columns.Add("cuoc_ct");
                    st1.Columns.Add("cuoc_cod_dtac");
                    st1.Columns.Add("cuoc_ct_dtac");

                    // Each pair passed to P_DOI_VTRI arranges the column layout. cot_1 exists only
                    // as a position anchor for ghi_chu and is dropped right after.
                    bang.P_DOI_VTRI(ref st1, "cuoc_bs", "pt_tt");
                    bang.P_DOI_VTRI(ref st1, "p_phi", "kluong_qd");
                    bang.P_DOI_VTRI(ref st1, "tong_cuoc", "ng_nhan");
                    bang.P_DOI_VTRI(ref st1, "vat", "ng_phat");
                    bang.P_DOI_VTRI(ref st1, "dthu", "khai_gia");
                    bang.P_DOI_VTRI(ref st1, "ghi_chu", "cot_1");
                    bang.P_DOI_VTRI(ref st1, "dien_thoai", "dchi");

                    bang.P_DOI_VTRI(ref st1, "dien_thoai", "ten_kh");

                    bang.P_DOI_VTRI(ref st1, "dien_thoai", "quan_huyen");
                    bang.P_DOI_VTRI(ref st1, "dien_thoai", "tinh");
                    bang.P_BO_COT(ref st1, "cot_1");
                    st1.TableName = "bill";
                    // In the b_file_bstt mode the whole table is serialised to XML and passed to a
                    // database procedure. The procedure chosen depends on unit code 141, then
                    // b_kieu_cty 560, then the default, and its result table replaces st1 for
                    // every step that follows.
                    if (b_file_bstt == 1)
                    {
                        string abc = bang.bang_xml(st1);
                        DataTable dt1;
                        if (nsd.ma_dvi == "141")
                        {
                            dt1 = dbsql.Fdt_LKE(abc, "CPN_BSTT_EXCEL_NH_141");
                        }
                        else if (b_kieu_cty == "560")
                        {
                            dt1 = dbsql.Fdt_LKE(abc, "CPN_BSTT_EXCEL_NH_560_1");
                        }
                        else
                        {
                            dt1 = dbsql.Fdt_LKE(abc, "CPN_BSTT_EXCEL_NH");
                        }
                        st1 = dt1;
                    }
                    // Destination codes are checked for a consistent length across the batch. The
                    // first row's tinh length is the reference. If it is 3, a later row of length
                    // 2 stops the import; if it is 2, any row of another length stops it. Any row
                    // of length 2 sets kt_huyen to "C". The message shows the zero-based row index
                    // i.
                    string kt_huyen = "K";
                    int kt_v_sau = 0, kt_v_dthu = 0;
                    if (trang_thai.Text == "Hoàn thành")
                    {
                        for (int i = 0; i < st1.Rows.Count; i++)
                        {
                            if (i == 0)
                            {
                                kt_v_sau = st1.Rows[i]["tinh"].ToString().Length;
                            }
                            kt_v_dthu = st1.Rows[i]["tinh"].ToString().Length;
                            if (kt_v_sau == 3 & kt_v_dthu == 2)
                            {
                                MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                                return;
                            }
                            if (kt_v_sau == 2 & kt_v_dthu != 2)
                            {
                                MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                                return;
                            }
                            if (kt_v_dthu == 2)
                            {
                                kt_huyen = "C";
                            }
                            // Restores the sheet note, which was held in cuoc_chinh, into ghi_chu.
                            st1.Rows[i]["ghi_chu"] = st1.Rows[i]["cuoc_chinh"].ToString();

                            // A COD value that does not parse as a number shows a message but does
                            // not stop the import, and the cell keeps its text. Parsed values are
                            // rounded to whole units, for example 150000.6 becomes 150001.
                            try
                            {
                                st1.Rows[i]["cod"] = Math.Round(double.Parse(st1.Rows[i]["cod"].ToString()));
                            }
                            catch
                            {
                                MessageBox.Show("loi:tien cod bill thu " + (i + 1).ToString() + ":loi");
                            }
                        }
                    }
                    DataTable st2 = st1.Copy();
                    bang.P_BO_COT(ref st2, new string[] { "so_hieu", "khai_gia" }, 1);
                    // khai_gia is dropped from st1, so it is not carried into the grid.
                    bang.P_BO_COT(ref st1, "khai_gia");
                    bang.P_CH_GTRI(ref st1, "cuoc_chinh", "ghi_chu");

                    string ma_kh;
                    int id_huyen = 0;
                    // The tariff code starts as the combo selection. The fixed unit-code lists
                    // below override it, and because the checks run in order, a later match wins
                    // over an earlier one.
                    string ma_cuoc = ma_bcuoc.SelectedValue.ToString();
                    if (nsd.ma_dvi == "650" || nsd.ma_dvi == "710" || nsd.ma_dvi == "720" || nsd.ma_dvi == "730" || nsd.ma_dvi == "740" || nsd.ma_dvi == "170" || nsd.ma_dvi == "171" || nsd.ma_dvi == "172" || nsd.ma_dvi == "680" || nsd.ma_dvi == "681" || nsd.ma_dvi == "682" || nsd.ma_dvi == "683" || nsd.ma_dvi == "684" || nsd.ma_dvi == "685" || nsd.ma_dvi == "686" || nsd.ma_dvi == "687" ||
                           nsd.ma_dvi == "688" || nsd.ma_dvi == "689" || nsd.ma_dvi == "690" || nsd.ma_dvi == "691" || nsd.ma_dvi == "760" || nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184" || nsd.ma_dvi == "110" || nsd.ma_dvi == "120" || nsd.ma_dvi == "150" || nsd.ma_dvi == "190" || nsd.ma_dvi == "144" || nsd.ma_dvi == "141" ||
                           nsd.ma_dvi == "641" || nsd.ma_dvi == "140" || nsd.ma_dvi == "280" || nsd.ma_dvi == "300" || nsd.ma_dvi == "260" || nsd.ma_dvi == "310" || nsd.ma_dvi == "320" || nsd.ma_dvi == "330" || nsd.ma_dvi == "350" || nsd.ma_dvi == "642" || nsd.ma_dvi == "380" || nsd.ma_dvi == "390" || nsd.ma_dvi == "400" || nsd.ma_dvi == "290" || nsd.ma_dvi == "420" || nsd.ma_dvi == "430" ||
                           nsd.ma_dvi == "440" || nsd.ma_dvi == "460" || nsd.ma_dvi == "500" || nsd.ma_dvi == "220" || nsd.ma_dvi == "340" || nsd.ma_dvi == "660" || nsd.ma_dvi == "631" || nsd.ma_dvi == "550" || nsd.ma_dvi == "510" || nsd.ma_dvi == "580" || nsd.ma_dvi == "240" || nsd.ma_dvi == "590" || nsd.ma_dvi == "360" || nsd.ma_dvi == "570" || nsd.ma_dvi == "820" || nsd.ma_dvi == "100" ||
                           nsd.ma_dvi == "531" || nsd.ma_dvi == "480" || nsd.ma_dvi == "150" || b_kieu_cty_moi == "141")
                        ma_cuoc = "TUPHAT";
                    if (nsd.ma_dvi == "260" || nsd.ma_dvi == "261" || nsd.ma_dvi == "262")
                        ma_cuoc = "TUPHAT";
                    if (nsd.ma_dvi == "530" || nsd.ma_dvi == "533" || nsd.ma_dvi == "534" || nsd.ma_dvi == "535")
                        ma_cuoc = "VIPTP";
                    if (nsd.ma_dvi == "630")
                        ma_cuoc = "ASEAN";
                    if (trang_thai.Text == "Hoàn thành")
                    {
                        bang.P_DON(ref st1, "ma_kh");
                    }
                    // kt_phi and kt_hh are read from FQL_KTRA flags and select the surcharge
                    // formula in the pricing step.
                    string kt_phi = "K";
                    string kt_hh = "K";
                    if (lenh.FQL_KTRA("ppnl_dv") == "C") kt_phi = "C";
                    if (lenh.FQL_KTRA("ppnl_cod") == "C") kt_hh = "C";

                    // Rows whose so_id is "0" or blank get sequential ids starting at 10001 in row
                    // order, so the third such row gets 10003. Rows that already have an id keep
                    // it.
                    b_id_dong_moi = 10001;
                    for (int i = 0; i < st1.Rows.Count; i++)
                    {
                        try
                        {
                            if (st1.Rows[i]["so_id"].ToString() == "0" || st1.Rows[i]["so_id"].ToString().Trim() == "")
                            {
                                st1.Rows[i]["so_id"] = b_id_dong_moi;
                                b_id_dong_moi++;

                            }
                            // With kt_huyen "K", the code in tinh is looked up in se.b_dt_tinh and
                            // replaced by the first cell of the first match. No match makes
                            // Rows[0] throw, which shows the province error and aborts the import.
                            // With kt_huyen "C", the code is stored unchanged.
                            string ma_tinh = st1.Rows[i]["tinh"].ToString().Trim();
                            if (ma_tinh != "")
                            {
                                DataTable dt_maTinh = new DataTable();
                                if (kt_huyen == "K")
                                {
                                    dt_maTinh = bang.Fdt_LOC(se.b_dt_tinh, "ma_tinh", ma_tinh);
                                }

                                string st_matinh = ma_tinh;
                                try
                                {
                                    if (kt_huyen == "K")
                                    {
                                        st_matinh = dt_maTinh.Rows[0][0].ToString();
                                    }

                                    st1.Rows[i]["ma_tinh"] = st_matinh;
                                }
                                catch
                                {
                                    MessageBox.Show("Lỗi:mã tỉnh dòng" + (i + 1).ToString());
                                    return;
                                }
                            }
                            // Only rows of a completed batch are validated and priced. Every other
                            // row goes to the else branch, which zeroes all amounts.
                            if (trang_thai.Text == "Hoàn thành")
                            {
                                st1.Rows[i]["bang_cuoc"] = ma_cuoc;
                                ma_kh = st1.Rows[i]["ma_kh"].ToString();
                                // The customer must exist in se.b_dt_ma_kh. Otherwise the import
                                // stops and names the missing code.
                                DataTable dt_makh = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", ma_kh);

                                if (dt_makh.Rows.Count > 0)
                                {

                                }
                                else
                                {
                                    MessageBox.Show("loi: Mã kh " + ma_kh + " chưa khai báo");
                                    return;
                                }
                                string loai_bp = st1.Rows[i]["loai_bp"].ToString();
                                if (loai_bp == "")
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + st1.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                                    return;
                                }

                                // huyen must be exactly "0" or "1", which becomes id_huyen. Any
                                // other text, including a value with spaces, stops the import.
                                string huyen = st1.Rows[i]["huyen"].ToString();
                                if (huyen == "0" || huyen == "1")
                                {
                                    id_huyen = int.Parse(st1.Rows[i]["huyen"].ToString());
                                }
                                else
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + st1.Rows[i]["stt"].ToString() + " chưa khai loại huyện");
                                    return;
                                }
                                string vung_sau = st1.Rows[i]["vung_sau"].ToString();
                                // A vung_sau of "0" is treated as no extra service.
                                if (vung_sau == "0")
                                    vung_sau = "";
                                string kluong = st1.Rows[i]["kluong"].ToString();
                                int kluong_num;
                                // The weight must be a whole number after comma removal. "1200"
                                // passes, while "1.5" fails and stops the import.
                                bool isNum = int.TryParse(kluong, out kluong_num);
                                if (isNum == false)
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + st1.Rows[i]["stt"].ToString() + " khối lượng kiểu số");
                                    return;
                                }


                                string kt_gui_dv = tinh_gui.Text;
                                int ppt = 0;
                                // ppt passes the destination-code mode to the freight lookup: 1
                                // when kt_huyen is "C", otherwise 0. ngay_chot is the entry date
                                // from ngay_nh in numeric form.
                                if (kt_huyen == "C") ppt = 1;
                                int ngay_chot = chuyen.CNG_SO(ngay_nh.Text);
                                DataTable dt_cuoc_chinh = P_CUOC_CHINH(1, ma_kh, ma_cuoc, loai_bp, kluong, ma_tinh, id_huyen, ppt, kt_gui_dv, ngay_chot);
                                if (st1.Rows[0][0].ToString() == "0")
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + st1.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước");
                                    return;
                                }
                                // From the P_CUOC_CHINH result, column 0 becomes cuoc_chinh,
                                // column 1 cuoc_phat and column 4 cuoc_hx. Column 2 is the
                                // surcharge rate, kept in the form field b_phu_phi for this row's
                                // calculation.
                                st1.Rows[i]["cuoc_chinh"] = dt_cuoc_chinh.Rows[0][0].ToString();
                                st1.Rows[i]["cuoc_phat"] = dt_cuoc_chinh.Rows[0][1].ToString();
                                st1.Rows[i]["cuoc_hx"] = dt_cuoc_chinh.Rows[0][4].ToString();
                                b_phu_phi = chuyen.OBJ_N(dt_cuoc_chinh.Rows[0][2].ToString());
                                string ma_ng_gui = tinh_gui.Text;

                                // A vung_sau number above 100 is taken as an extra-freight amount
                                // rather than a service code. "15000" goes straight into cuoc_bs
                                // and vung_sau is reset to "0". "5", or text that chuyen_int
                                // cannot convert (leaving 0), is priced through P_CUOC_DV.
                                if (vung_sau != "" & vung_sau != "0")
                                {
                                    int cuoc_vung_sau = 0;
                                    try
                                    {
                                        cuoc_vung_sau = chuyen_int(vung_sau);
                                    }
                                    catch { }
                                    if (cuoc_vung_sau > 100)
                                    {
                                        st1.Rows[i]["cuoc_bs"] = cuoc_vung_sau;
                                        st1.Rows[i]["vung_sau"] = "0";
                                    }
                                    else
                                    {
                                        DataTable dt_cuoc_dv = P_CUOC_DV(2, ma_kh, ma_cuoc, vung_sau, kluong, ma_tinh, id_huyen, ppt, "0", st1.Rows[i]["cuoc_chinh"].ToString(), ma_ng_gui, ngay_chot);
                                        if (dt_cuoc_dv.Rows.Count > 0)
                                        {
                                            // A one-column result from P_CUOC_DV carries an error
                                            // text in column "loi". It is shown with the province
                                            // and the one-based row number, and the import stops.
                                            if (dt_cuoc_dv.Columns.Count == 1)
                                            {
                                                MessageBox.Show(dt_cuoc_dv.Rows[0]["loi"].ToString() + "đến tỉnh " + ma_tinh + " dòng " + (i + 1).ToString());
                                                return;
                                            }
                                            st1.Rows[i]["cuoc_bs"] = dt_cuoc_dv.Rows[0][0].ToString();
                                            st1.Rows[i]["cuoc_phat_bs"] = dt_cuoc_dv.Rows[0][1].ToString();
                                        }
                                    }
                                }
                                // Any COD value other than "0" must parse as an int, or the import
                                // stops. The bill number then fills so_cod and so_hd, and the
                                // amount fills tien_hd.
                                if (st1.Rows[i]["cod"].ToString() != "0")
                                {
                                    int so_cod = 0;
                                    string so_hieu_1 = st1.Rows[i]["so_hieu"].ToString();
                                    try
                                    {
                                        so_cod = int.Parse(st1.Rows[i]["cod"].ToString());
                                    }
                                    catch (Exception ex)
                                    {

                                        MessageBox.Show("loi:tien cod dong " + i.ToString() + ":loi");
                                        return;
                                    }
                                    st1.Rows[i]["so_cod"] = so_hieu_1;
                                    st1.Rows[i]["tien_hd"] = st1.Rows[i]["cod"].ToString();
                                    st1.Rows[i]["so_hd"] = so_hieu_1;
                                    DataTable dt_phi_cod = new DataTable();
                                    DataTable dt_phi_cod_dtac = new DataTable();
                                    // Fee lookups run only for a positive amount. A negative one
                                    // keeps the references set above but adds no fee. The
                                    // customer-side procedure takes the item type as an extra
                                    // argument only for the listed unit codes. The partner side is
                                    // always looked up by tariff code.
                                    if (so_cod > 0)
                                    {
                                        if (nsd.ma_dvi == "181" || nsd.ma_dvi == "180" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184" || nsd.ma_dvi == "185" || nsd.ma_dvi == "300")
                                        {
                                            object[] args = { ma_kh, so_cod, ma_tinh, id_huyen, 0, loai_bp };
                                            dt_phi_cod = dbsql.Fdt_LKE(args, "CPN_MA_COD_SP_CT");
                                        }
                                        else
                                        {
                                            object[] args = { ma_kh, so_cod, ma_tinh, id_huyen, 0 };
                                            dt_phi_cod = dbsql.Fdt_LKE(args, "CPN_MA_COD_CT");
                                        }
                                        object[] args1 = { ma_cuoc, so_cod, ma_tinh, id_huyen, 0 };
                                        dt_phi_cod_dtac = dbsql.Fdt_LKE(args1, "CPN_MA_COD_CT");
                                        try
                                        {
                                            st1.Rows[i]["cuoc_cod"] = chuyen_int(dt_phi_cod.Rows[0]["thu_ho"].ToString());
                                            st1.Rows[i]["cuoc_ct"] = dt_phi_cod.Rows[0]["chuyen_tien"].ToString();
                                            st1.Rows[i]["cuoc_cod_dtac"] = chuyen_int(dt_phi_cod_dtac.Rows[0]["thu_ho"].ToString());
                                            st1.Rows[i]["cuoc_ct_dtac"] = dt_phi_cod_dtac.Rows[0]["chuyen_tien"].ToString();
                                            #region trả tiền
                                            // The collection and transfer fees are added to the
                                            // extra freight on each side. Customer cuoc_bs 5000
                                            // with thu_ho 10000 and chuyen_tien 3000 becomes
                                            // 18000. Any failure in this block, such as an empty
                                            // lookup result, is swallowed, and the row keeps its
                                            // earlier values.
                                            st1.Rows[i]["cuoc_bs"] = chuyen_int(st1.Rows[i]["cuoc_bs"].ToString()) + chuyen_int(dt_phi_cod.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_phi_cod.Rows[0]["chuyen_tien"].ToString());
                                            st1.Rows[i]["cuoc_phat_bs"] = chuyen_int(st1.Rows[i]["cuoc_phat_bs"].ToString()) + chuyen_int(dt_phi_cod_dtac.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_phi_cod_dtac.Rows[0]["chuyen_tien"].ToString());
                                            // The collected amount is prefixed to the note as "
                                            // Thu <amount>; " unless the note already contains
                                            // that text. Unit 150 never gets the prefix.
                                            string ghi_chu_th = " Thu " + chuyen.CH_CSO(st1.Rows[i]["tien_hd"].ToString(), -1) + "; ";
                                            if (!st1.Rows[i]["ghi_chu"].ToString().Contains(ghi_chu_th))
                                            {
                                                if (nsd.ma_dvi == "150")
                                                {

                                                }
                                                else
                                                {
                                                    st1.Rows[i]["ghi_chu"] = ghi_chu_th + " " + st1.Rows[i]["ghi_chu"].ToString();
                                                }
                                            }
                                            #endregion
                                        }
                                        catch (Exception ex)
                                        {

                                        }
                                    }
                                }

                                // tong_cuoc_lh is base plus extra freight. With kt_phi "C" and
                                // kt_hh "C" the surcharge applies to that total; with kt_phi "C"
                                // alone it applies to the total less cuoc_bs_dv; otherwise it
                                // applies to base freight only. For 20000 base, 5000 extra and
                                // rate 10, the surcharge is 2500 under the first rule and 2000
                                // under the last.
                                double cuoc_chinh = chuyen_int(st1.Rows[i]["cuoc_chinh"].ToString());
                                double cuoc_bs = chuyen_int(st1.Rows[i]["cuoc_bs"].ToString());
                                st1.Rows[i]["tong_cuoc"] = (cuoc_bs + cuoc_chinh).ToString();
                                double phu_phi = 0, dthu_cuoc = 0, vat = 0, tl_vat = 0;
                                double cuoc_bs_dv = 0;
                                double tong_cuoc_lh = cuoc_chinh + cuoc_bs;
                                double cuoc_phat = double.Parse(st1.Rows[i]["cuoc_phat"].ToString());
                                if (kt_phi == "C")
                                {
                                    if (kt_hh == "C")
                                        phu_phi = Math.Round((tong_cuoc_lh) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);

                                    else
                                        phu_phi = Math.Round((tong_cuoc_lh - cuoc_bs_dv) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                }
                                else
                                    phu_phi = Math.Round(cuoc_chinh * b_phu_phi / 100);

                                // The VAT rate comes from the entry date before ngay_nh is
                                // overwritten at the end of this method: 10 when its numeric form
                                // is below 20230700, else 8.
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
                                tl_vat = b_vat / 100;
                                // For VND, with both rates set, VAT is (freight total + surcharge)
                                // × tl_vat, rounded to 3 places. Taking 25000 + 2500 and tl_vat
                                // 0.08, that gives 2200. Other currencies recompute the surcharge
                                // on the full freight total at 3 places and round VAT to 4 places.
                                if (ma_nt.Text == "VND")
                                {
                                    if (b_vat > 0)
                                    {
                                        if (b_vat_dv == 0)
                                            vat = Math.Round((cuoc_chinh + phu_phi) * tl_vat, 3, MidpointRounding.AwayFromZero) + Math.Round((cuoc_bs) / (10 + tl_vat * 10), 3, MidpointRounding.AwayFromZero);
                                        else
                                            vat = Math.Round((tong_cuoc_lh + phu_phi) * tl_vat, 3, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        vat = Math.Round((tong_cuoc_lh + phu_phi) / (10 + tl_vat * 10), 3, MidpointRounding.AwayFromZero);

                                    }
                                }
                                else
                                {
                                    phu_phi = Math.Round(tong_cuoc_lh * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                                    if (b_vat > 0)
                                    {
                                        vat = Math.Round((tong_cuoc_lh + phu_phi) * tl_vat, 4, MidpointRounding.AwayFromZero);

                                    }
                                    else
                                    {
                                        vat = Math.Round((tong_cuoc_lh + phu_phi) / (10 + tl_vat * 10), 3, MidpointRounding.AwayFromZero);

                                    }
                                }

                                // Revenue is freight total plus surcharge plus VAT, 27500 + 2200 =
                                // 29700 in the example above. If b_vat_dv is 0, the extra freight
                                // enters in a scaled form instead.
                                dthu_cuoc = tong_cuoc_lh + phu_phi;
                                if (b_vat > 0)
                                {
                                    if (b_vat_dv > 0)
                                        dthu_cuoc += vat;
                                    else
                                        dthu_cuoc = cuoc_chinh + Math.Round(cuoc_bs / (10 + b_vat * 10) * 10, 0, MidpointRounding.AwayFromZero) + phu_phi + vat;

                                }

                                // With chk_vat cleared, VAT is set to 0 and revenue is freight
                                // total plus surcharge.
                                if (chk_vat.Checked == false)
                                {
                                    if (b_vat == 0)
                                    {
                                        cuoc_chinh = Math.Round(cuoc_chinh / (1 + tl_vat), 0, MidpointRounding.AwayFromZero); ;
                                        cuoc_bs = Math.Round(cuoc_bs / (1 + tl_vat), 0, MidpointRounding.AwayFromZero);
                                        tong_cuoc_lh = cuoc_chinh + cuoc_bs;
                                        phu_phi = Math.Round(phu_phi / (1 + tl_vat), 0, MidpointRounding.AwayFromZero);
                                    }
                                    vat = 0;
                                    dthu_cuoc = tong_cuoc_lh + phu_phi;
                                }

                                st1.Rows[i]["tong_cuoc"] = tong_cuoc_lh + phu_phi;

                                st1.Rows[i]["cuoc_phat"] = cuoc_phat;
                                st1.Rows[i]["p_phi"] = phu_phi;
                                st1.Rows[i]["vat"] = vat;
                                st1.Rows[i]["dthu"] = dthu_cuoc;
                                // dthu_qd holds revenue in the converted form: for USD, revenue ×
                                // b_tg rounded to whole units; otherwise the revenue itself.
                                if (ma_nt.Text == "USD")
                                {
                                    st1.Rows[i]["dthu_qd"] = Math.Round(dthu_cuoc * b_tg, 0, MidpointRounding.AwayFromZero);

                                }
                                else
                                {
                                    st1.Rows[i]["dthu_qd"] = dthu_cuoc;
                                }
                                st1.Rows[i]["ch_ct"] = "1";



                                #region tinh_lai
                                // Blank extra, delivery and extra-delivery freight are normalised
                                // to "0" before the revenue override.
                                if (st1.Rows[i]["cuoc_bs"].ToString() == "") st1.Rows[i]["cuoc_bs"] = "0";
                                if (st1.Rows[i]["cuoc_phat"].ToString() == "") st1.Rows[i]["cuoc_phat"] = "0";
                                if (st1.Rows[i]["cuoc_phat_bs"].ToString() == "") st1.Rows[i]["cuoc_phat_bs"] = "0";
                                // When kt_ttoan is "C" and the row carries a non-zero doanh_thu,
                                // that value replaces the revenue. For VND with VAT present, the
                                // parts are worked back from it: with doanh_thu 10800, tl_vat 0.08
                                // and no extra freight or surcharge, vat = 10800 / 10.8 = 1000,
                                // tong_cuoc 9800 and cuoc_chinh 9800.
                                if (kt_ttoan == "C")
                                {
                                    if (st1.Rows[i]["doanh_thu"].ToString() != "" & st1.Rows[i]["doanh_thu"].ToString() != "0")
                                    {
                                        double dthu = double.Parse(st1.Rows[i]["doanh_thu"].ToString());

                                        st1.Rows[i]["dthu"] = dthu.ToString();
                                        if (ma_nt.Text == "USD")
                                        {
                                            st1.Rows[i]["dthu_qd"] = Math.Round(dthu * b_tg, 0, MidpointRounding.AwayFromZero);

                                        }
                                        else
                                        {
                                            st1.Rows[i]["dthu_qd"] = dthu;
                                        }
                                        if (vat > 0)
                                        {
                                            if (ma_nt.Text == "VND")
                                            {
                                                vat = Math.Round(dthu / (10 + tl_vat * 10));
                                                st1.Rows[i]["vat"] = vat;
                                                st1.Rows[i]["tong_cuoc"] = dthu - vat;
                                                cuoc_chinh = Math.Round((dthu - vat - cuoc_bs) / (1 + b_phu_phi / 100));
                                                st1.Rows[i]["cuoc_chinh"] = cuoc_chinh;
                                                st1.Rows[i]["p_phi"] = dthu - vat - cuoc_bs - cuoc_chinh;
                                            }
                                            else
                                            {
                                                vat = Math.Round(dthu / (10 + tl_vat * 10), 2);
                                            }
                                        }


                                    }




                                }
                                #endregion
                            }
                            else
                            {
                                // Rows of a batch that is not completed keep the bill number as
                                // COD and invoice reference. Every amount is zeroed, and blank
                                // weights become "0".
                                st1.Rows[i]["so_cod"] = st1.Rows[i]["so_hieu"];
                                st1.Rows[i]["so_hd"] = st1.Rows[i]["so_hieu"];

                                st1.Rows[i]["cuoc_cod"] = "0";
                                st1.Rows[i]["cuoc_ct"] = "0";
                                st1.Rows[i]["cuoc_cod_dtac"] = "0";
                                st1.Rows[i]["cuoc_ct_dtac"] = "0";
                                st1.Rows[i]["cuoc_bs"] = "0";
                                st1.Rows[i]["cuoc_phat_bs"] = "0";
                                st1.Rows[i]["tong_cuoc"] = "0";
                                st1.Rows[i]["cuoc_phat"] = "0";
                                st1.Rows[i]["p_phi"] = "0";
                                st1.Rows[i]["vat"] = "0";
                                st1.Rows[i]["dthu_qd"] = "0";
                                st1.Rows[i]["dthu"] = "0";
                                if (st1.Rows[i]["kluong"].ToString().Trim() == "")
                                {
                                    st1.Rows[i]["kluong"] = "0";
                                }
                                if (st1.Rows[i]["kluong_qd"].ToString().Trim() == "")
                                {
                                    st1.Rows[i]["kluong_qd"] = "0";
                                }

                                st1.Rows[i]["cuoc_hx"] = "0";
                                st1.Rows[i]["cuoc_chinh"] = "0";
                                st1.Rows[i]["tien_hd"] = "0";
                                st1.Rows[i]["ch_ct"] = "1";
                                st1.Rows[i]["cuoc_bs"] = "0";
                                st1.Rows[i]["cuoc_phat"] = "0";
                                st1.Rows[i]["cuoc_phat_bs"] = "0";
                            }


                        }
                        catch (Exception ex)
                        {
                            // Any unexpected error on a row shows its message with the one-based
                            // row number and abandons the whole import.
                            MessageBox.Show(ex.Message + " lỗi dòng " + (i + 1).ToString());
                            return;
                        }
                    }
                    // The voucher name and entry date are set to today only after pricing, so the
                    // date used for the VAT rate and the freight lookups was the one shown before
                    // the import.
                    ten_ctu.Text = "Nhap tu dong" + DateTime.Now.ToString("dd/MM/yyyy");
                    ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                    // doanh_thu was only input for the revenue override and is removed before
                    // display.
                    if (kt_ttoan == "C")
                    {
                        bang.P_BO_COT(ref st1, "doanh_thu");
                    }

                    // The finished table is loaded into ultraDataSource1 and bound to gr_lke.
                    // b_excel "C" records that the grid came from a file import. gr_sua,
                    // chung_tu_tong and P_DAT_STT are then run on the bound grid in that order.
                    bang.bang_ultra(ref ultraDataSource1, st1);
                    gr_lke.DataSource = ultraDataSource1;
                    btnchon.Visible = true;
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
    }
}
