/*
 * Imports shipment rows from the first sheet of an Excel workbook into the transaction grid,
 * pricing each row on the way. nhap_file reads Sheet1 through OLE DB as text, makes the first row
 * the column names, copies the sheet's columns into a fixed bill table, fills defaults and adds
 * the computed columns. For a supplement file (b_file_bstt == 1) the table goes to a stored
 * procedure as XML and is replaced by its result. When trang_thai reads "Hoàn thành", each row is
 * checked and priced through P_CUOC_CHINH, P_CUOC_DV and the COD procedures, with surcharge, VAT
 * and revenue taken from form fields; otherwise the money columns are set to "0". The table is
 * bound to gr_lke only at the end, so a failed check or exception in the main steps shows a
 * message and returns before the grid changes.
 */
using Cthuvien;
using Infragistics.Excel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dha : fnhap
    {
        /// <summary>
        /// Runs the whole import in one pass: pick a file, load it, reshape it, price it, bind it.
        /// It writes the class fields b_so_id_ctu, b_so_id_sdbs, b_id_dong_moi, b_phu_phi, b_vat,
        /// b_vat_dv and b_excel, and reads b_file_bstt, b_kieu_cty, b_kieu_cty_moi and b_tg, so
        /// those must be set before it is called.
        /// </summary>
        private void nhap_file()
        {
            // The voucher id is reset to "0" on every import, and b_so_id_sdbs records whether
            // this run is a supplement file ("1") or a normal one ("0").
            b_so_id_ctu = "0";
            string b_gan_vat = "K";
            if (b_file_bstt == 1) { b_so_id_sdbs = "1"; } else { b_so_id_sdbs = "0"; }
            // b_gan_vat becomes "C" only for the listed unit codes; later on it allows a doanh_thu
            // amount in the table to override the computed revenue and VAT split.
            if (se.Fse_KTRA().ma_dvi == "180" || se.Fse_KTRA().ma_dvi == "181" || se.Fse_KTRA().ma_dvi == "182" || se.Fse_KTRA().ma_dvi == "183" ||
                se.Fse_KTRA().ma_dvi == "184" || se.Fse_KTRA().ma_dvi == "185" || se.Fse_KTRA().ma_dvi == "830" || se.Fse_KTRA().ma_dvi == "831")
            {
                b_gan_vat = "C";
            }

            // The dialog allows one file, filtered to .xls or .xlsx. Cancel, or an empty file
            // name, returns before any table or field other than the three above is touched.
            OpenFileDialog openfile = new OpenFileDialog();
            openfile.Multiselect = false;
            openfile.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            openfile.Title = "Select a Excel file";
            DialogResult r = openfile.ShowDialog();
            if (r == DialogResult.Cancel) return;
            string excel_filePath = openfile.FileName;
            if (openfile.FileName == String.Empty) return;

            // excel_seri is the working table that ends up in the grid; dt holds the raw sheet,
            // and is reused later for the results of the pricing calls; dt_1 is the all-string
            // copy of the sheet.
            System.Data.DataTable excel_seri = new System.Data.DataTable();
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Data.DataTable dt_1 = new System.Data.DataTable();

            try
            {
                string connectionString;
                // The ACE 12.0 provider is chosen when the path contains "xlsx"; anything else
                // goes to Jet 4.0. HDR=NO makes the header row arrive as data, and IMEX=1 with
                // ImportMixedTypes=Text reads mixed columns as text, so codes such as bill numbers
                // keep their leading zeros.
                if (openfile.FileName.Contains("xlsx"))
                {
                    connectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + excel_filePath + ";Extended Properties=\"Excel 12.0;HDR=NO;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                }
                else { connectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + excel_filePath + ";Extended Properties=\"Excel 8.0;HDR=NO;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";"; }
                OleDbConnection connection = new OleDbConnection(connectionString);
                OleDbDataAdapter dataAdapter = new OleDbDataAdapter();
                // Only a sheet named exactly Sheet1 is read. Fill opens and closes the connection
                // by itself, and an error such as a missing sheet ends in the outer catch.
                dataAdapter = new OleDbDataAdapter("select * from  [Sheet1$]", connection);
                dataAdapter.Fill(dt);
                // Clone copies the columns but no rows. The column types can therefore still be
                // switched to string, and the rows imported afterwards are converted into those
                // string columns. Doing it in the other order would fail, because a column type
                // cannot change once the column holds data.
                dt_1 = dt.Clone();

                for (int i = 0; i < dt_1.Columns.Count; i++)
                {
                    dt_1.Columns[i].DataType = typeof(string);
                }
                foreach (DataRow dr in dt.Rows)
                {
                    dt_1.ImportRow(dr);
                }

                // The first data row holds the sheet's headers and becomes the column names. A
                // duplicate or invalid header throws, and the empty catch leaves that column under
                // its default name. The header row is then removed at the next step.
                for (int i = 0; i < dt_1.Columns.Count; i++)
                {
                    try
                    {
                        dt_1.Columns[i].ColumnName = dt_1.Rows[0][i].ToString();
                    }
                    catch { }
                }
                // On an empty sheet there is no row 0; RemoveAt throws here and the outer catch
                // shows the message.
                dt_1.Rows.RemoveAt(0);
                // These renames map the sheet's header names (so_bill, ten_nn, dv) onto the names
                // the rest of the method uses, so they must run before the column list below is
                // applied.
                bang.P_DOI_TENCOL(ref dt_1, "so_bill", "so_hieu");

                bang.P_DOI_TENCOL(ref dt_1, "ten_nn", "ten_kh");
                bang.P_DOI_TENCOL(ref dt_1, "dv", "vung_sau");

                // The list passed to P_BO_COT with flag 1 is the full set of columns the sheet is
                // expected to provide, the same 22 names as the bill table built next.
                bang.P_BO_COT(ref dt_1, "stt,so_hieu,bill_dtac,loai_bp,ma_kh,phong,dien_thoai,tinh,quan_huyen,ten_kh,dchi,huyen,kluong,so_kien,vung_sau,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod", 1);

                // Fdt_TAO_BANG builds the fixed 22-column bill table, with string passed as the
                // column type. The copy loop below fills it by name, so any of these columns
                // missing from the sheet makes the indexer throw, and the outer catch reports it.
                excel_seri = bang.Fdt_TAO_BANG(new string[] { "stt", "so_hieu", "bill_dtac", "loai_bp", "ma_kh", "phong", "tinh", "quan_huyen", "ten_kh", "dchi", "dien_thoai", "huyen", "kluong", "so_kien", "vung_sau", "cod", "ghi_chu", "pt_tt", "kluong_qd", "ng_nhan", "ng_phat", "khai_gia" }, "string");

                // In the finished status, and only for a normal file, both dt_1 and later
                // excel_seri are passed to bang.P_DON on ma_kh.
                if (trang_thai.Text == "Hoàn thành" && b_file_bstt == 0)
                {
                    bang.P_DON(ref dt_1, "ma_kh");
                }
                // Copies row by row by column name. Row i of excel_seri matches row i of dt_1
                // because each Rows.Add appends exactly one row.
                for (int i = 0; i < dt_1.Rows.Count; i++)
                {
                    excel_seri.Rows.Add();
                    excel_seri.Rows[i]["stt"] = dt_1.Rows[i]["stt"];
                    excel_seri.Rows[i]["so_hieu"] = dt_1.Rows[i]["so_hieu"];
                    excel_seri.Rows[i]["bill_dtac"] = dt_1.Rows[i]["bill_dtac"];
                    excel_seri.Rows[i]["loai_bp"] = dt_1.Rows[i]["loai_bp"];
                    excel_seri.Rows[i]["ma_kh"] = dt_1.Rows[i]["ma_kh"];
                    excel_seri.Rows[i]["phong"] = dt_1.Rows[i]["phong"];
                    excel_seri.Rows[i]["tinh"] = dt_1.Rows[i]["tinh"];
                    excel_seri.Rows[i]["quan_huyen"] = dt_1.Rows[i]["quan_huyen"];
                    excel_seri.Rows[i]["ten_kh"] = dt_1.Rows[i]["ten_kh"];
                    excel_seri.Rows[i]["dchi"] = dt_1.Rows[i]["dchi"];
                    excel_seri.Rows[i]["dien_thoai"] = dt_1.Rows[i]["dien_thoai"];
                    excel_seri.Rows[i]["huyen"] = dt_1.Rows[i]["huyen"];
                    excel_seri.Rows[i]["kluong"] = dt_1.Rows[i]["kluong"];
                    excel_seri.Rows[i]["so_kien"] = dt_1.Rows[i]["so_kien"];
                    excel_seri.Rows[i]["vung_sau"] = dt_1.Rows[i]["vung_sau"];
                    excel_seri.Rows[i]["cod"] = dt_1.Rows[i]["cod"];
                    excel_seri.Rows[i]["ghi_chu"] = dt_1.Rows[i]["ghi_chu"];
                    excel_seri.Rows[i]["pt_tt"] = dt_1.Rows[i]["pt_tt"];
                    excel_seri.Rows[i]["kluong_qd"] = dt_1.Rows[i]["kluong_qd"];
                    excel_seri.Rows[i]["ng_nhan"] = dt_1.Rows[i]["ng_nhan"];
                    excel_seri.Rows[i]["ng_phat"] = dt_1.Rows[i]["ng_phat"];
                    excel_seri.Rows[i]["khai_gia"] = dt_1.Rows[i]["khai_gia"];
                }

                excel_seri.Columns["dien_thoai"].DataType = typeof(System.String);
                excel_seri.Columns["so_hieu"].DataType = typeof(System.String);
                excel_seri.Columns["bill_dtac"].DataType = typeof(System.String);
                excel_seri.Columns["ten_kh"].DataType = typeof(System.String);
                excel_seri.Columns["huyen"].DataType = typeof(System.String);
                excel_seri.Columns["kluong"].DataType = typeof(System.String);
                excel_seri.Columns["kluong_qd"].DataType = typeof(System.String);
                excel_seri.Columns["cod"].DataType = typeof(System.String);
                excel_seri.Columns["khai_gia"].DataType = typeof(System.String);
                excel_seri.Columns["stt"].DataType = typeof(System.String);
                excel_seri.Columns["so_kien"].DataType = typeof(System.String);
                excel_seri.AcceptChanges();
                // The sheet's ghi_chu note travels under the name cuoc_chinh from here on, so the
                // name ghi_chu is free for the new column added below. The note is copied back
                // into ghi_chu before cuoc_chinh is overwritten with the computed freight.
                bang.P_DOI_TENCOL(ref excel_seri, "ghi_chu", "cuoc_chinh");

                if (trang_thai.Text == "Hoàn thành" && b_file_bstt == 0)
                {
                    bang.P_DON(ref excel_seri, "ma_kh");
                }

                for (int i = 0; i < excel_seri.Rows.Count; i++)
                {
                    // A row with neither customer code nor bill number is tagged "xoa" and is
                    // later handed to P_BO_HANG with that tag. This covers the blank trailing rows
                    // Excel often returns.
                    if (excel_seri.Rows[i]["ma_kh"].ToString().Trim() == "" && excel_seri.Rows[i]["so_hieu"].ToString().Trim() == "")
                    {
                        excel_seri.Rows[i]["ma_kh"] = "xoa";
                    }
                    // Blank cells get defaults: declared value 0, payment method "C", huyen 0, one
                    // piece, COD 0, and the receiver set to the session user nsd.
                    if (excel_seri.Rows[i]["khai_gia"].ToString().Trim() == "")
                    {
                        excel_seri.Rows[i]["khai_gia"] = "0";
                    }
                    if (excel_seri.Rows[i]["pt_tt"].ToString().Trim() == "")
                    {
                        excel_seri.Rows[i]["pt_tt"] = "C";
                    }
                    if (excel_seri.Rows[i]["huyen"].ToString().Trim() == "")
                    {
                        excel_seri.Rows[i]["huyen"] = "0";
                    }
                    try
                    {
                        if (excel_seri.Rows[i]["so_kien"].ToString().Trim() == "")
                        {
                            excel_seri.Rows[i]["so_kien"] = "1";
                        }
                    }
                    catch { }
                    // A blank converted weight takes the actual weight before the commas are
                    // stripped. For example, kluong "1,250" gives kluong_qd "1,250", and both then
                    // become "1250", which the int.TryParse check further on accepts.
                    if (excel_seri.Rows[i]["kluong_qd"].ToString().Trim() == "")
                    {
                        excel_seri.Rows[i]["kluong_qd"] = excel_seri.Rows[i]["kluong"].ToString();
                    }
                    if (excel_seri.Rows[i]["cod"].ToString().Trim() == "")
                    {
                        excel_seri.Rows[i]["cod"] = "0";
                    }
                    if (excel_seri.Rows[i]["ng_nhan"].ToString().Trim() == "")
                    {
                        excel_seri.Rows[i]["ng_nhan"] = se.Fse_KTRA().nsd;
                    }
                    // quan_huyen is always emptied, whatever the sheet holds.
                    excel_seri.Rows[i]["quan_huyen"] = "";
                    excel_seri.Rows[i]["kluong"] = excel_seri.Rows[i]["kluong"].ToString().Replace(",", "");
                    excel_seri.Rows[i]["kluong_qd"] = excel_seri.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                }

                bang.P_BO_HANG(ref excel_seri, "ma_kh", "xoa");

                // The computed columns start empty. Each P_DOI_VTRI call pairs a new column with
                // an existing one. cot_1 exists only as the partner for ghi_chu and is dropped
                // right after.
                excel_seri.Columns.Add("cot_1");
                excel_seri.Columns.Add("cuoc_bs");
                excel_seri.Columns.Add("p_phi");
                excel_seri.Columns.Add("tong_cuoc", typeof(String));
                excel_seri.Columns.Add("vat");
                excel_seri.Columns.Add("dthu");
                excel_seri.Columns.Add("ghi_chu");
                excel_seri.Columns.Add("ch_ct");
                excel_seri.Columns.Add("so_id");
                excel_seri.Columns.Add("ma_dvi");
                excel_seri.Columns.Add("ma_dvi_htai");
                excel_seri.Columns.Add("ten_ctu");
                excel_seri.Columns.Add("so_id_ctu");
                excel_seri.Columns.Add("ngay_ht");
                excel_seri.Columns.Add("nsd");
                excel_seri.Columns.Add("bang_cuoc");
                excel_seri.Columns.Add("cuoc_phat");
                excel_seri.Columns.Add("cuoc_phat_bs");
                excel_seri.Columns.Add("c_k");
                excel_seri.Columns.Add("ma_tinh");
                excel_seri.Columns.Add("dthu_qd");
                excel_seri.Columns.Add("cuoc_hx");
                excel_seri.Columns.Add("knoi");
                excel_seri.Columns.Add("so_cod");
                excel_seri.Columns.Add("tien_hd");
                excel_seri.Columns.Add("so_hd");
                excel_seri.Columns.Add("cuoc_cod");
                excel_seri.Columns.Add("cuoc_ct");
                excel_seri.Columns.Add("cuoc_cod_dtac");
                excel_seri.Columns.Add("cuoc_ct_dtac");

                bang.P_DOI_VTRI(ref excel_seri, "cuoc_bs", "pt_tt");
                bang.P_DOI_VTRI(ref excel_seri, "p_phi", "kluong_qd");
                bang.P_DOI_VTRI(ref excel_seri, "tong_cuoc", "ng_nhan");
                bang.P_DOI_VTRI(ref excel_seri, "vat", "ng_phat");
                bang.P_DOI_VTRI(ref excel_seri, "dthu", "khai_gia");
                bang.P_DOI_VTRI(ref excel_seri, "ghi_chu", "cot_1");
                bang.P_DOI_VTRI(ref excel_seri, "dien_thoai", "dchi");
                bang.P_DOI_VTRI(ref excel_seri, "dien_thoai", "ten_kh");
                bang.P_DOI_VTRI(ref excel_seri, "dien_thoai", "quan_huyen");
                bang.P_DOI_VTRI(ref excel_seri, "dien_thoai", "tinh");
                bang.P_BO_COT(ref excel_seri, "cot_1");
                // The table name "bill" is set before bang_xml, so the XML sent to the procedure
                // carries that table name.
                excel_seri.TableName = "bill";
                // For a supplement file the bill table is serialized and passed to one of three
                // procedures. Unit 141 takes precedence over company type 560, and any other case
                // goes to CPN_BSTT_EXCEL_NH. The returned table replaces excel_seri completely, so
                // the rest of the method works on whatever columns that procedure returns.
                if (b_file_bstt == 1)
                {
                    String biln = bang.bang_xml(excel_seri);

                    System.Data.DataTable order;

                    if (se.Fse_KTRA().ma_dvi == "141") order = dbsql.Fdt_LKE(biln, "CPN_BSTT_EXCEL_NH_141");
                    else if (b_kieu_cty == "560") order = dbsql.Fdt_LKE(biln, "CPN_BSTT_EXCEL_NH_560_1");
                    else order = dbsql.Fdt_LKE(biln, "CPN_BSTT_EXCEL_NH");
                    excel_seri = order;
                }
                // kiem tra lai tinh
                string nh_gui_tu = "K";
                // The length of the first row's tinh code fixes the expected form for all rows. If
                // the first code has 3 characters, any 2-character code fails. If it has 2
                // characters, anything other than 2 fails. For example, lengths 3, 3, 2 stop at
                // row index 2. Here the message shows the zero-based index.
                int kiem_ma_tinh = 0;
                int kiem_ma_moi = 0;
                if (trang_thai.Text == "Hoàn thành")
                {
                    for (int i = 0; i < excel_seri.Rows.Count; i++)
                    {
                        if (i == 0) { kiem_ma_moi = excel_seri.Rows[i]["tinh"].ToString().Length; }
                        kiem_ma_tinh = excel_seri.Rows[i]["tinh"].ToString().Length;
                        if (kiem_ma_moi == 3 && kiem_ma_tinh == 2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + i.ToString()); return;
                        }
                        if (kiem_ma_moi == 2 && (kiem_ma_tinh != 2))
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + i.ToString()); return;
                        }
                        // Any 2-character code sets nh_gui_tu to "C". That choice later skips the
                        // province lookup and sets tu_ph to 1 for pricing.
                        if (kiem_ma_tinh == 2)
                        {
                            nh_gui_tu = "C";
                        }
                        // This restores the sheet note into ghi_chu while cuoc_chinh still holds
                        // it, before pricing overwrites cuoc_chinh.
                        excel_seri.Rows[i]["ghi_chu"] = excel_seri.Rows[i]["cuoc_chinh"].ToString();
                        try
                        {
                            // COD is parsed and rounded with the default banker's rounding, so
                            // 12500.5 becomes 12500. A parse failure only shows a message and the
                            // loop goes on, leaving the original text in place.
                            excel_seri.Rows[i]["cod"] = Math.Round(Double.Parse(excel_seri.Rows[i]["cod"].ToString()));
                        }
                        catch { MessageBox.Show("loi:tien cod bill thu " + (i + 1).ToString() + ":loi"); }
                    }
                }

                System.Data.DataTable excel_seri_khong = (excel_seri.Copy());
                bang.P_BO_COT(ref excel_seri_khong, new string[] { "so_hieu", "khai_gia" }, 1);
                // khai_gia is dropped from the working table before pricing.
                bang.P_BO_COT(ref excel_seri, new string[] { "khai_gia" });
                bang.P_CH_GTRI(ref excel_seri, "cuoc_chinh", "ghi_chu");
                // kiem tra bang cuoc
                string ma_kh = "";
                int huyen = 0;
                // The tariff table starts as the combo box value and is replaced by "TUPHAT" for
                // the long list of unit codes or when b_kieu_cty_moi is "141". The three
                // single-purpose checks after it run later, so they win: "TUPHAT" for 260–262,
                // "VIPTP" for 530 and 533–535, and "ASEAN" for 630.
                string bang_cuoc_ls = ma_bcuoc.SelectedValue.ToString();
                if ((se.Fse_KTRA().ma_dvi == "650" ||
                    se.Fse_KTRA().ma_dvi == "710" || se.Fse_KTRA().ma_dvi == "720" || se.Fse_KTRA().ma_dvi == "730" || se.Fse_KTRA().ma_dvi == "740" ||
                    se.Fse_KTRA().ma_dvi == "170" || se.Fse_KTRA().ma_dvi == "171" || se.Fse_KTRA().ma_dvi == "172" ||
                    se.Fse_KTRA().ma_dvi == "680" || se.Fse_KTRA().ma_dvi == "681" || se.Fse_KTRA().ma_dvi == "682" || se.Fse_KTRA().ma_dvi == "683" || se.Fse_KTRA().ma_dvi == "684" || se.Fse_KTRA().ma_dvi == "685" || se.Fse_KTRA().ma_dvi == "686" || se.Fse_KTRA().ma_dvi == "687" || se.Fse_KTRA().ma_dvi == "688" || se.Fse_KTRA().ma_dvi == "689" || se.Fse_KTRA().ma_dvi == "690" ||
                    se.Fse_KTRA().ma_dvi == "691" ||
                    se.Fse_KTRA().ma_dvi == "760" || se.Fse_KTRA().ma_dvi == "180" ||
                    se.Fse_KTRA().ma_dvi == "181" || se.Fse_KTRA().ma_dvi == "182" || se.Fse_KTRA().ma_dvi == "183" || se.Fse_KTRA().ma_dvi == "184" ||
                    se.Fse_KTRA().ma_dvi == "110" ||
                    se.Fse_KTRA().ma_dvi == "120" || se.Fse_KTRA().ma_dvi == "150" ||
                    se.Fse_KTRA().ma_dvi == "190" || se.Fse_KTRA().ma_dvi == "144" || se.Fse_KTRA().ma_dvi == "141" ||
                   se.Fse_KTRA().ma_dvi == "641" || se.Fse_KTRA().ma_dvi == "140" || se.Fse_KTRA().ma_dvi == "280" ||
                    se.Fse_KTRA().ma_dvi == "300" || se.Fse_KTRA().ma_dvi == "260" || se.Fse_KTRA().ma_dvi == "310" || se.Fse_KTRA().ma_dvi == "320" ||
                    se.Fse_KTRA().ma_dvi == "330" || se.Fse_KTRA().ma_dvi == "350" || se.Fse_KTRA().ma_dvi == "642" || se.Fse_KTRA().ma_dvi == "380" || se.Fse_KTRA().ma_dvi == "390" || se.Fse_KTRA().ma_dvi == "400" ||
                    se.Fse_KTRA().ma_dvi == "290" || se.Fse_KTRA().ma_dvi == "420" || se.Fse_KTRA().ma_dvi == "430" ||
                    se.Fse_KTRA().ma_dvi == "440" || se.Fse_KTRA().ma_dvi == "460" || se.Fse_KTRA().ma_dvi == "500" || se.Fse_KTRA().ma_dvi == "220" || se.Fse_KTRA().ma_dvi == "340" || se.Fse_KTRA().ma_dvi == "660" ||
                    se.Fse_KTRA().ma_dvi == "631" || se.Fse_KTRA().ma_dvi == "550" || se.Fse_KTRA().ma_dvi == "510" ||
                    se.Fse_KTRA().ma_dvi == "580" || se.Fse_KTRA().ma_dvi == "240" || se.Fse_KTRA().ma_dvi == "590" ||
                    se.Fse_KTRA().ma_dvi == "360"
                    || se.Fse_KTRA().ma_dvi == "570" || se.Fse_KTRA().ma_dvi == "820" || se.Fse_KTRA().ma_dvi == "100" || se.Fse_KTRA().ma_dvi == "531" || se.Fse_KTRA().ma_dvi == "480" || se.Fse_KTRA().ma_dvi == "150")
                    || b_kieu_cty_moi == "141") bang_cuoc_ls = "TUPHAT";
                if (se.Fse_KTRA().ma_dvi == "260" || se.Fse_KTRA().ma_dvi == "261" || se.Fse_KTRA().ma_dvi == "262")
                { bang_cuoc_ls = "TUPHAT"; }
                if (se.Fse_KTRA().ma_dvi == "530" || se.Fse_KTRA().ma_dvi == "533" || se.Fse_KTRA().ma_dvi == "534" || se.Fse_KTRA().ma_dvi == "535")
                { bang_cuoc_ls = "VIPTP"; }
                if (se.Fse_KTRA().ma_dvi == "630")
                { bang_cuoc_ls = "ASEAN"; }
                if (trang_thai.Text == "Hoàn thành")
                {
                    bang.P_DON(ref excel_seri, "ma_kh");
                }
                // These two flags from lenh.FQL_KTRA choose the surcharge base used below. With
                // ppnl_dv on "C", the surcharge is a percentage of main plus extra freight;
                // otherwise it is a percentage of main freight only.
                string kt_ppnl = "K";
                string kt_ppnl2 = "K";
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                    kt_ppnl = "C";
                if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    kt_ppnl2 = "C";
                // Rows without an id, or with id "0", get consecutive temporary ids starting at
                // 10001, so the first three such rows get 10001, 10002 and 10003. The counter
                // stays in b_id_dong_moi after the import.
                b_id_dong_moi = 10001;
                for (int i = 0; i < excel_seri.Rows.Count; i++)
                {
                    try
                    {
                        if (excel_seri.Rows[i]["so_id"].ToString() == "0" || excel_seri.Rows[i]["so_id"].ToString().Trim() == "")
                        {
                            excel_seri.Rows[i]["so_id"] = b_id_dong_moi;
                            b_id_dong_moi += 1;
                        }
                        // With 3-character codes (nh_gui_tu "K"), the code is looked up in
                        // se.b_dt_tinh by ma_tinh, and the first cell of the match becomes
                        // ma_tinh. With no match, Rows[0] throws, and the import stops with the
                        // 1-based row number. With 2-character codes the code itself is stored.
                        string tinh = excel_seri.Rows[i]["tinh"].ToString().Trim();
                        if (tinh != "")
                        {
                            System.Data.DataTable dt_kt = new System.Data.DataTable();
                            if (nh_gui_tu == "K")
                            {
                                dt_kt = bang.Fdt_LOC(se.b_dt_tinh, "ma_tinh", tinh);
                            }
                            string ma_tinh = tinh;
                            try
                            {
                                if (nh_gui_tu == "K")
                                {
                                    ma_tinh = dt_kt.Rows[0][0].ToString();
                                }
                                excel_seri.Rows[i]["ma_tinh"] = ma_tinh;
                            }
                            catch { MessageBox.Show("Lỗi:mã tỉnh dòng" + (i + 1).ToString()); return; }
                        }
                        // Pricing runs only in the finished status. In any other status the else
                        // branch copies the bill number into so_cod and so_hd and sets every money
                        // column to "0".
                        if (trang_thai.Text == "Hoàn thành")
                        {
                            excel_seri.Rows[i]["bang_cuoc"] = bang_cuoc_ls;
                            ma_kh = excel_seri.Rows[i]["ma_kh"].ToString();
                            // The customer must exist in se.b_dt_ma_kh, matched on column "ma".
                            // One unknown code stops the whole import, not just that row.
                            System.Data.DataTable kiem_dt = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", ma_kh);
                            if (kiem_dt.Rows.Count > 0)
                            {
                            }
                            else
                            {
                                MessageBox.Show("loi: Mã kh " + ma_kh + " chưa khai báo"); return;
                            }
                            string loai_bp = excel_seri.Rows[i]["loai_bp"].ToString();
                            if (loai_bp == "")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + excel_seri.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                                return;
                            }
                            // huyen accepts only the text "0" or "1". Any other value, such as "2"
                            // or " 1", stops the import with the row's stt.
                            string temp_huyen = excel_seri.Rows[i]["huyen"].ToString();
                            if (temp_huyen == "0" || temp_huyen == "1")
                            {
                                huyen = int.Parse(excel_seri.Rows[i]["huyen"].ToString());
                            }
                            else
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + excel_seri.Rows[i]["stt"].ToString() + " chưa khai loại huyện");
                                return;
                            }
                            // A service code of "0" is treated as no service.
                            string vung = excel_seri.Rows[i]["vung_sau"].ToString();
                            if (vung == "0")
                                vung = "";
                            string kl = excel_seri.Rows[i]["kluong"].ToString();
                            int so_kl;
                            // Weight must be a whole number after the commas were stripped. "1250"
                            // passes, while "1.5" or a blank weight stops the import.
                            bool kiem_kl = int.TryParse(kl, out so_kl);
                            if (!kiem_kl)
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + excel_seri.Rows[i]["stt"].ToString() + " khối lượng kiểu số");
                                return;
                            }

                            // cuoc chinh
                            string tinh_gui_ls = (tinh_gui.Text);
                            int tu_ph = 0;
                            if (nh_gui_tu == "C")
                                tu_ph = 1;
                            int ngay_nhap = chuyen.CNG_SO(ngay_nh.Text);
                            // P_CUOC_CHINH returns one row: column 0 is main freight, 1 is
                            // cuoc_phat, 2 is the surcharge percentage, and 4 is cuoc_hx. The date
                            // comes from ngay_nh before the end of the method replaces that field
                            // with today.
                            dt = P_CUOC_CHINH(1, ma_kh, bang_cuoc_ls, loai_bp, kl, tinh, huyen, tu_ph, tinh_gui_ls, ngay_nhap);
                            if (excel_seri.Rows[0][0].ToString() == "0")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + excel_seri.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước"); return;
                            }
                            excel_seri.Rows[i]["cuoc_chinh"] = dt.Rows[0][0].ToString();
                            excel_seri.Rows[i]["cuoc_phat"] = dt.Rows[0][1].ToString();
                            excel_seri.Rows[i]["cuoc_hx"] = dt.Rows[0][4].ToString();
                            // b_phu_phi is a class field overwritten for every row, so the
                            // surcharge and VAT steps below always use the current row's
                            // percentage.
                            b_phu_phi = Cthuvien.chuyen.OBJ_N(dt.Rows[0][2].ToString());
                            // cuoc bs
                            tinh_gui_ls = (tinh_gui.Text);

                            // A numeric service value above 100 is taken as an amount, not a
                            // service code. For example, vung "50000" puts 50000 straight into
                            // cuoc_bs and resets vung_sau to "0". Smaller or non-numeric values
                            // are priced through P_CUOC_DV. If chuyen_int fails, so_ng stays 0,
                            // which also takes the P_CUOC_DV path.
                            if (vung != "" & vung != "0")
                            {
                                int so_ng = 0;
                                try { so_ng = chuyen_int(vung); }
                                catch { }

                                if (so_ng > 100)// ung truoc
                                {
                                    excel_seri.Rows[i]["cuoc_bs"] = so_ng;
                                    excel_seri.Rows[i]["vung_sau"] = "0";
                                }
                                else
                                {
                                    // P_CUOC_DV signals an error by returning a single column
                                    // named loi. That message is shown with the province and
                                    // 1-based row, and the import stops. Otherwise columns 0 and 1
                                    // give the extra and delivery-side extra freight.
                                    dt = P_CUOC_DV(2, ma_kh, bang_cuoc_ls, vung, kl, tinh, huyen, tu_ph, "0", excel_seri.Rows[i]["cuoc_chinh"].ToString(), tinh_gui_ls, ngay_nhap);
                                    if (dt.Rows.Count > 0)
                                    {
                                        if (dt.Columns.Count == 1)
                                        {
                                            MessageBox.Show(dt.Rows[0]["loi"].ToString() + "đến tỉnh "
                                                + tinh + " dòng " + (i + 1).ToString());
                                            return;
                                        }
                                        excel_seri.Rows[i]["cuoc_bs"] = dt.Rows[0][0].ToString();
                                        excel_seri.Rows[i]["cuoc_phat_bs"] = dt.Rows[0][1].ToString();
                                    }
                                }
                            }
                            // Any non-"0" COD marks the bill number as both COD and invoice
                            // number, with the COD amount as the invoice total. A COD that is not
                            // an integer stops the import. Fee lookups run only for a positive
                            // amount.
                            if (excel_seri.Rows[i]["cod"].ToString() != "0")
                            {
                                int tien_cod = 0;
                                string so_hieu = excel_seri.Rows[i]["so_hieu"].ToString();
                                try { tien_cod = int.Parse(excel_seri.Rows[i]["cod"].ToString()); }
                                catch (Exception) { MessageBox.Show("loi:tien cod dong " + i.ToString() + ":loi"); return; }
                                excel_seri.Rows[i]["so_cod"] = so_hieu;
                                excel_seri.Rows[i]["tien_hd"] = excel_seri.Rows[i]["cod"].ToString();
                                excel_seri.Rows[i]["so_hd"] = so_hieu;
                                System.Data.DataTable dt_cuoc_1, dt_cuoc_2;
                                dt_cuoc_1 = new System.Data.DataTable();
                                dt_cuoc_2 = new System.Data.DataTable();
                                if (tien_cod > 0)
                                {
                                    // The listed units use the variant procedure that also takes
                                    // loai_bp. dt_cuoc_2 always prices the same COD against the
                                    // tariff table name instead of the customer, and its result
                                    // feeds the delivery-side figures.
                                    if (se.Fse_KTRA().ma_dvi == "181" || se.Fse_KTRA().ma_dvi == "180" || se.Fse_KTRA().ma_dvi == "182" || se.Fse_KTRA().ma_dvi == "183" || se.Fse_KTRA().ma_dvi == "184" ||
                                       se.Fse_KTRA().ma_dvi == "185" || se.Fse_KTRA().ma_dvi == "300")
                                    {
                                        dt_cuoc_1 = dbsql.Fdt_LKE(new object[] { ma_kh, tien_cod, tinh, huyen, 0, loai_bp }, "CPN_MA_COD_SP_CT");
                                    }
                                    else
                                    {
                                        dt_cuoc_1 = dbsql.Fdt_LKE(new object[] { ma_kh, tien_cod, tinh, huyen, 0 }, "CPN_MA_COD_CT");
                                    }
                                    dt_cuoc_2 = dbsql.Fdt_LKE(new object[] { bang_cuoc_ls, tien_cod, tinh, huyen, 0 }, "CPN_MA_COD_CT");
                                    try
                                    {
                                        excel_seri.Rows[i]["cuoc_cod"] = chuyen_int(dt_cuoc_1.Rows[0]["thu_ho"].ToString());
                                        excel_seri.Rows[i]["cuoc_ct"] = dt_cuoc_1.Rows[0]["chuyen_tien"].ToString();

                                        excel_seri.Rows[i]["cuoc_cod_dtac"] = chuyen_int(dt_cuoc_2.Rows[0]["thu_ho"].ToString());
                                        excel_seri.Rows[i]["cuoc_ct_dtac"] = dt_cuoc_2.Rows[0]["chuyen_tien"].ToString();

                                        // The COD collection and transfer fees are added on top of
                                        // the extra freight. For example, cuoc_bs 5000 with thu_ho
                                        // 10000 and chuyen_tien 3000 gives 18000. The
                                        // delivery-side total is built the same way from
                                        // dt_cuoc_2.
                                        excel_seri.Rows[i]["cuoc_bs"] = chuyen_int(excel_seri.Rows[i]["cuoc_bs"].ToString()) + chuyen_int(dt_cuoc_1.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_cuoc_1.Rows[0]["chuyen_tien"].ToString());


                                        excel_seri.Rows[i]["cuoc_phat_bs"] = chuyen_int(excel_seri.Rows[i]["cuoc_phat_bs"].ToString())
                                            + chuyen_int(dt_cuoc_2.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_cuoc_2.Rows[0]["chuyen_tien"].ToString());
                                        // The note is prefixed with " Thu <formatted amount>; "
                                        // unless that text is already there, so a second pass does
                                        // not add it twice. Unit 150 never gets the prefix.
                                        string kt_ghi_chu = " Thu " + Cthuvien.chuyen.CH_CSO(excel_seri.Rows[i]["tien_hd"].ToString(), -1) + "; ";
                                        if (!excel_seri.Rows[i]["ghi_chu"].ToString().Contains(kt_ghi_chu))
                                        {
                                            if (se.Fse_KTRA().ma_dvi == "150")
                                            {
                                            }
                                            else
                                            {
                                                excel_seri.Rows[i]["ghi_chu"] = kt_ghi_chu + " " + excel_seri.Rows[i]["ghi_chu"].ToString();
                                            }
                                        }
                                    }
                                    catch (Exception) { }
                                }
                            }
                            // chuyen_int turns the stored strings into numbers. This first
                            // tong_cuoc is replaced below by the total that includes the
                            // surcharge.
                            Double cuoc_chinh = chuyen_int(excel_seri.Rows[i]["cuoc_chinh"].ToString());
                            Double cuoc_phu = chuyen_int(excel_seri.Rows[i]["cuoc_bs"].ToString());
                            excel_seri.Rows[i]["tong_cuoc"] = (cuoc_phu + cuoc_chinh).ToString();
                            Double phu_phi = 0;
                            Double vat = 0;
                            Double vat_tn = 0;
                            Double vat_percent = 0;

                            Double cuoc_thu = cuoc_chinh + cuoc_phu;
                            Double Cuoc_Phat = double.Parse(excel_seri.Rows[i]["cuoc_phat"].ToString());
                            // For example, with main freight 20000, extra 5000 and a 15%
                            // surcharge: when ppnl_dv is "C", phu_phi is 25000 × 15 / 100 = 3750;
                            // otherwise it is 20000 × 15 / 100 = 3000.
                            if (kt_ppnl == "C")
                            {
                                if (kt_ppnl2 == "C")
                                    phu_phi = Math.Round(cuoc_thu * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                else
                                    phu_phi = Math.Round(((cuoc_thu - vat_tn)) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                            }
                            else phu_phi = Math.Round(cuoc_chinh * b_phu_phi / 100);
                            // The VAT rate depends on the entry date number from chuyen.CNG_SO: 10
                            // below the threshold, 8 from it onward. b_vat and b_vat_dv are
                            // written to the class fields for each row.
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
                            vat_percent = b_vat / 100;
                            // For VND, because both rates were just set above zero, VAT is
                            // (freight + surcharge) × vat_percent, rounded to 3 decimals away from
                            // zero. For other currencies, the surcharge is recomputed on the full
                            // freight at 3 decimals and VAT is rounded to 4 decimals.
                            if (ma_nt.Text == "VND")
                            {
                                if (b_vat > 0)
                                {
                                    if (b_vat_dv == 0)
                                        vat = Math.Round((cuoc_chinh + phu_phi) * vat_percent, 3, MidpointRounding.AwayFromZero) + Math.Round(((cuoc_phu) / (10 + vat_percent * 10)), 3, MidpointRounding.AwayFromZero);
                                    else vat = Math.Round(((cuoc_thu + phu_phi) * vat_percent), 3, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    vat = Math.Round(((cuoc_thu + phu_phi) / (10 + vat_percent * 10)), 3, MidpointRounding.AwayFromZero);
                                }
                            }
                            else
                            {
                                phu_phi = Math.Round(cuoc_thu * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                                if (b_vat > 0)
                                {
                                    vat = Math.Round((cuoc_thu + phu_phi) * vat_percent, 4, MidpointRounding.AwayFromZero);
                                }
                                else { vat = Math.Round(((cuoc_thu + phu_phi) / (10 + vat_percent * 10)), 3, MidpointRounding.AwayFromZero); }
                            }
                            // Revenue is freight plus surcharge plus VAT. When chk_vat is
                            // unchecked, VAT is written as 0 and revenue drops back to freight
                            // plus surcharge.
                            Double doan_thu = cuoc_thu + phu_phi;
                            if (b_vat > 0)
                            {
                                if (b_vat_dv > 0)
                                    doan_thu += vat;
                                else
                                    doan_thu = cuoc_chinh + Math.Round(cuoc_phu / (10 + b_vat * 10) * 10, 0, MidpointRounding.AwayFromZero) + phu_phi + vat;
                            }
                            if (!chk_vat.Checked)
                            {
                                if (b_vat == 0)
                                {
                                    cuoc_chinh = Math.Round((cuoc_chinh / (1 + vat_percent)), 0, MidpointRounding.AwayFromZero);
                                    cuoc_phu = Math.Round((cuoc_phu / (1 + vat_percent)), 0, MidpointRounding.AwayFromZero);
                                    cuoc_thu = cuoc_chinh + cuoc_phu;
                                    phu_phi = Math.Round(phu_phi / (1 + vat_percent), 0, MidpointRounding.AwayFromZero);
                                }
                                vat = 0;
                                doan_thu = cuoc_thu + phu_phi;
                            }
                            excel_seri.Rows[i]["tong_cuoc"] = (cuoc_thu + phu_phi);
                            excel_seri.Rows[i]["cuoc_phat"] = Cuoc_Phat;
                            excel_seri.Rows[i]["p_phi"] = phu_phi;
                            excel_seri.Rows[i]["vat"] = vat;
                            excel_seri.Rows[i]["dthu"] = doan_thu;
                            // For USD, revenue is converted with the exchange rate b_tg and
                            // rounded to a whole amount. For any other currency dthu_qd equals
                            // dthu.
                            if (ma_nt.Text == "USD")
                            {
                                excel_seri.Rows[i]["dthu_qd"] = Math.Round(doan_thu * b_tg, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                excel_seri.Rows[i]["dthu_qd"] = doan_thu;
                            }
                            excel_seri.Rows[i]["ch_ct"] = "1";
                            // Blank fee cells become "0", so every row carries a numeric text in
                            // these columns.
                            if (excel_seri.Rows[i]["cuoc_bs"].ToString() == "")
                                excel_seri.Rows[i]["cuoc_bs"] = "0";
                            if (excel_seri.Rows[i]["cuoc_phat"].ToString() == "")
                                excel_seri.Rows[i]["cuoc_phat"] = "0";
                            if (excel_seri.Rows[i]["cuoc_phat_bs"].ToString() == "")
                                excel_seri.Rows[i]["cuoc_phat_bs"] = "0";
                            // Reading doanh_thu needs that column in excel_seri; if it is absent,
                            // the indexer throws, and the per-row catch reports the row and stops.
                            // A nonzero amount overrides dthu and dthu_qd.
                            if (b_gan_vat == "C")
                            {
                                if (excel_seri.Rows[i]["doanh_thu"].ToString() != "" && excel_seri.Rows[i]["doanh_thu"].ToString() != "0")
                                {
                                    Double so_thu_mot_con = double.Parse(excel_seri.Rows[i]["doanh_thu"].ToString());
                                    excel_seri.Rows[i]["dthu"] = so_thu_mot_con.ToString();

                                    if (ma_nt.Text == "USD")
                                    {
                                        excel_seri.Rows[i]["dthu_qd"] = Math.Round(so_thu_mot_con * b_tg, 0, MidpointRounding.AwayFromZero);
                                    }
                                    else { excel_seri.Rows[i]["dthu_qd"] = so_thu_mot_con; }
                                    if (vat > 0)
                                    {
                                        // For VND the fixed total is split backwards. VAT is the
                                        // rounded amount / (10 + vat_percent × 10), tong_cuoc is
                                        // the amount minus VAT, and main freight is what is left
                                        // after extra freight, divided by 1 + surcharge% / 100.
                                        // p_phi takes the remainder, so main + extra + p_phi + VAT
                                        // equals the amount exactly.
                                        if (ma_nt.Text == "VND")
                                        {
                                            // + lam tron thanh 0
                                            vat = Math.Round((so_thu_mot_con) / (10 + vat_percent * 10));
                                            excel_seri.Rows[i]["vat"] = vat;
                                            excel_seri.Rows[i]["tong_cuoc"] = (so_thu_mot_con - vat);
                                            cuoc_chinh = Math.Round((so_thu_mot_con - vat - cuoc_phu) / (1 + b_phu_phi / 100));
                                            excel_seri.Rows[i]["cuoc_chinh"] = cuoc_chinh;
                                            excel_seri.Rows[i]["p_phi"] = so_thu_mot_con - vat - cuoc_phu - cuoc_chinh;
                                            // - lam tron thanh 0
                                        }
                                        else
                                        {
                                            vat = Math.Round((so_thu_mot_con) / (10 + vat_percent * 10), 2);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            excel_seri.Rows[i]["so_cod"] = excel_seri.Rows[i]["so_hieu"];
                            excel_seri.Rows[i]["so_hd"] = excel_seri.Rows[i]["so_hieu"];
                            excel_seri.Rows[i]["cuoc_cod"] = "0";
                            excel_seri.Rows[i]["cuoc_ct"] = "0";

                            excel_seri.Rows[i]["cuoc_cod_dtac"] = "0";
                            excel_seri.Rows[i]["cuoc_ct_dtac"] = "0";

                            excel_seri.Rows[i]["cuoc_bs"] = "0";
                            excel_seri.Rows[i]["cuoc_phat_bs"] = "0";
                            excel_seri.Rows[i]["tong_cuoc"] = "0";
                            excel_seri.Rows[i]["cuoc_phat"] = "0";

                            excel_seri.Rows[i]["p_phi"] = "0";
                            excel_seri.Rows[i]["vat"] = "0";
                            excel_seri.Rows[i]["dthu_qd"] = "0";
                            excel_seri.Rows[i]["dthu"] = "0";
                            if (excel_seri.Rows[i]["kluong"].ToString().Trim() == "")
                            {
                                excel_seri.Rows[i]["kluong"] = "0";
                            }
                            if (excel_seri.Rows[i]["kluong_qd"].ToString().Trim() == "")
                            {
                                excel_seri.Rows[i]["kluong_qd"] = "0";
                            }
                            excel_seri.Rows[i]["cuoc_hx"] = "0";
                            excel_seri.Rows[i]["cuoc_chinh"] = "0";
                            excel_seri.Rows[i]["tien_hd"] = "0";
                            excel_seri.Rows[i]["ch_ct"] = "1";
                            excel_seri.Rows[i]["cuoc_bs"] = "0";
                            excel_seri.Rows[i]["cuoc_phat"] = "0";
                            excel_seri.Rows[i]["cuoc_phat_bs"] = "0";
                        }
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message + " lỗi dòng " + (i + 1).ToString()); return; }
                }

                // The voucher name and entry date are set to today only after pricing, which used
                // the earlier ngay_nh value.
                ten_ctu.Text = "Nhap tu dong" + System.DateTime.Now.ToString("dd/MM/yyyy");
                ngay_nh.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
                // The override column is removed again before binding, so it never reaches the
                // grid.
                if (b_gan_vat == "C")
                {
                    bang.P_BO_COT(ref excel_seri, "doanh_thu");
                }
                // The table is copied into ultraDataSource1 and bound to gr_lke. b_excel "C" and
                // the visible btnchon mark the grid as filled from Excel. gr_sua, chung_tu_tong
                // and P_DAT_STT then run on the bound grid, which is why they come after the
                // binding.
                bang.bang_ultra(ref ultraDataSource1, excel_seri);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = true;
                b_excel = "C";
                gr_sua(gr_lke);
                chung_tu_tong(gr_lke);
                grid2.P_DAT_STT(gr_lke);

            }
            catch (Exception ex)
            {
                // File, provider or missing-column errors from the steps above land here, and only
                // the exception message is shown.
                MessageBox.Show(ex.Message);
            }


        }
    }
}
