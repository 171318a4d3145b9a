/*
 * Loads bills from an Excel workbook the user picks into the form's bill grid, pricing each row
 * when the status control reads "Hoàn thành". The OLE DB provider depends on the file extension.
 * The sheet query depends on b_kieu_cty and the signed-in user's unit code. Cells are copied into
 * an all-string table, columns are renamed and reordered through bang helpers, and working columns
 * are appended. Rows are then checked and priced through dbsql.Fdt_LKE, P_CUOC_CHINH and
 * P_CUOC_DV. A failed check shows a message and returns before the table reaches gr_lke; otherwise
 * it is bound through ultraDataSource1.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_kg : Cthuvien.fnhap
    {
        /// <summary>
        /// Takes no arguments and returns nothing. It reads the form fields b_file_bstt,
        /// b_kieu_cty, b_vat, b_vat_dv and b_tg. It writes b_so_id_ctu, b_so_id_sdbs,
        /// b_id_dong_moi, b_phu_phi and b_excel, and leaves its result in gr_lke.
        /// </summary>
        private void nhap_file()
        {
            // Reset on every call, before the dialog opens, so a cancelled dialog still leaves it
            // at "0".
            b_so_id_ctu = "0";
            // The local flags use "C" and "K" as their two states and start at "K". a_kton_kho
            // becomes "C" only for the six unit codes tested below. It later lets a sheet
            // doanh_thu value replace the computed revenue and drops that column before binding.
            string a_kton_kho = "K";
            string so_cot_cuoci_qd = "K";
            // co_nang picks the branch inside the b_kieu_cty "740" block. so_cot_kg_qd decides
            // whether the first data row is promoted to column names.
            string co_nang = "K";
            string so_cot_kg_qd = "K";
            // b_file_bstt == 1 is mirrored into b_so_id_sdbs as "1"/"0". The same mode later runs
            // P_DON keyed on so_bill and skips the first ma_kh P_DON. It also sends the table
            // through CPN_BSTT_EXCEL_NH.
            if (b_file_bstt == 1)
            {
                b_so_id_sdbs = "1";
            }
            else
                b_so_id_sdbs = "0";

            // ma_dvi is compared as a string throughout, so "180" and " 180" are different units.
            se.se_nsd c_nsdung = se.Fse_KTRA();
            if (c_nsdung.ma_dvi == "180" || c_nsdung.ma_dvi == "181" || c_nsdung.ma_dvi == "182" || c_nsdung.ma_dvi == "183" || c_nsdung.ma_dvi == "184" || c_nsdung.ma_dvi == "185")
            {
                a_kton_kho = "C";
            }

            // Stays empty when the dialog is cancelled; the empty branch below then ends the
            // method without touching the grid.
            string file_name = string.Empty;
            DataTable dt_excel = new DataTable();
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            ofd.Title = "Select a Excel file";
            if (ofd.ShowDialog() == DialogResult.OK)
                file_name = ofd.FileName;
            if (file_name == string.Empty)
            {
            }
            else
            {
                // Catches anything the import throws and shows its message, for example a missing
                // provider, a missing Sheet1$ or a column name a query or row access cannot find.
                // The grid is only rebound at the end of this block.
                try
                {
                    OleDbConnection thisConnection = new OleDbConnection();
                    // The test runs Contains on the whole path, not just the extension. Unit 210
                    // reads .xlsx with HDR=NO, so headers arrive as the first data row and
                    // so_cot_kg_qd stays "K" to promote them. Other .xlsx files use the provider's
                    // default header handling, so so_cot_kg_qd "C" skips promotion.
                    if (file_name.Contains("xlsx") & c_nsdung.ma_dvi == "210")
                    {
                        // IMEX=1 with ImportMixedTypes=Text makes mixed-type columns come back as
                        // text. TypeGuessRows=100 limits the type scan to the first 100 rows.
                        thisConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + file_name +
                            ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;TypeGuessRows=100;ImportMixedTypes=Text\";";
                        co_nang = "C";
                        so_cot_kg_qd = "K";
                    }
                    else if (file_name.Contains("xlsx"))
                    {
                        thisConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + file_name +
                            ";Extended Properties=\"Excel 12.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                        so_cot_cuoci_qd = "C";
                        co_nang = "C";
                        so_cot_kg_qd = "C";
                    }
                    else
                    {
                        // Legacy .xls goes through Jet 4.0 with HDR=NO, so the header row is
                        // always read as data and promoted later.
                        thisConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file_name +
                                ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO\";";
                        so_cot_cuoci_qd = "C";
                        co_nang = "K";
                        so_cot_kg_qd = "K";
                    }
                    // Starts without a select command. Each matching branch below replaces it, and
                    // the independent unit-code ifs come last, so a unit match overrides the
                    // company-type choice.
                    OleDbDataAdapter thisAdapter = new OleDbDataAdapter();

                    // An empty or "200" company type reads every column of Sheet1$ in sheet order.
                    if (b_kieu_cty == "" || b_kieu_cty == "200")
                    {
                        thisAdapter = new OleDbDataAdapter("select * from  [Sheet1$]", thisConnection);
                    }

                    // Company type 740 reads all columns, except unit 160, which selects a fixed
                    // named list. A named list only resolves when the sheet's headers carry those
                    // names. In the co_nang "K" path so_cot_kg_qd is forced to "K", so the first
                    // row becomes the header.
                    if (b_kieu_cty == "740")
                    {
                        if (co_nang == "K")
                        {
                            thisAdapter = new OleDbDataAdapter("select * from  [Sheet1$]", thisConnection);
                            so_cot_cuoci_qd = "K";
                            so_cot_kg_qd = "K";
                            if (c_nsdung.ma_dvi == "160")
                            {
                                thisAdapter = new OleDbDataAdapter(
                                    "select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]",
                                    thisConnection);
                                so_cot_cuoci_qd = "C";
                            }
                        }
                        else
                        {
                            thisAdapter = new OleDbDataAdapter("select * from  [Sheet1$]", thisConnection);
                            so_cot_cuoci_qd = "K";
                            if (c_nsdung.ma_dvi == "160")
                            {
                                thisAdapter = new OleDbDataAdapter(
                                    "select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]",
                                    thisConnection);
                                so_cot_cuoci_qd = "C";
                            }
                        }
                    }
                    else if (c_nsdung.ma_dvi == "920")
                    {
                        // Reached only when b_kieu_cty is not "740". It aliases ten_nn to ten_kh
                        // and also reads cuoc_phat, which the non-priced branch keeps for this
                        // unit.
                        thisAdapter =
                            new OleDbDataAdapter(
                                "select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia,cuoc_phat from  [Sheet1$]",
                                thisConnection);
                    }
                    // These units also read doanh_thu, which feeds the a_kton_kho revenue
                    // override.
                    if (c_nsdung.ma_dvi == "180" || c_nsdung.ma_dvi == "181" || c_nsdung.ma_dvi == "182" || c_nsdung.ma_dvi == "182" || c_nsdung.ma_dvi == "183" || c_nsdung.ma_dvi == "184" || c_nsdung.ma_dvi == "185")
                    {
                        thisAdapter = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia, doanh_thu from [Sheet1$] ", thisConnection);
                    }

                    // dien_thoai is read here so it can be folded into dchi further down.
                    if (c_nsdung.ma_dvi == "150" || c_nsdung.ma_dvi == "360" || c_nsdung.ma_dvi == "850")
                    {
                        thisAdapter = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dien_thoai, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from [Sheet1$] ", thisConnection);
                    }
                    if (c_nsdung.ma_dvi == "310")
                    {
                        // Here the phone column is aliased straight into phong rather than merged
                        // into the address.
                        thisAdapter = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, dien_thoai as phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", thisConnection);
                    }
                    if (c_nsdung.ma_dvi == "631")
                    {
                        thisAdapter = new OleDbDataAdapter("select * from  [Sheet1$]", thisConnection);
                    }
                    // Fill opens the closed connection itself and closes it again afterwards,
                    // which is why the connection is never opened explicitly.
                    thisAdapter.Fill(dt_excel);

                    // Clone copies only the schema. Every column is retyped to string before
                    // ImportRow, so imported numbers and dates arrive as text. String-only writes
                    // such as "xoa" or "0" then work in any column.
                    DataTable dt_excel_so_huu = dt_excel.Clone();
                    for (int co = 0; co < dt_excel_so_huu.Columns.Count; co++)
                    {
                        dt_excel_so_huu.Columns[co].DataType = typeof(string);
                    }
                    foreach (DataRow dr in dt_excel.Rows)
                    {
                        dt_excel_so_huu.ImportRow(dr);
                    }
                    // Each column takes its name from the first row's cell. A failed rename, such
                    // as a duplicate header, is swallowed and leaves the provider's name (F1, F2,
                    // …). The header row is then removed. With an empty sheet, RemoveAt(0) throws
                    // and the outer handler reports it.
                    if (so_cot_kg_qd == "K")
                    {
                        for (int i = 0; i < dt_excel_so_huu.Columns.Count; i++)
                        {
                            try
                            {
                                dt_excel_so_huu.Columns[i].ColumnName = dt_excel_so_huu.Rows[0][i].ToString();
                            }
                            catch
                            {
                            }
                        }
                        dt_excel_so_huu.Rows.RemoveAt(0);
                    }
                    if (b_file_bstt == 1)
                    {
                        bang.P_DON(ref dt_excel_so_huu, "so_bill");
                    }
                    // For company type 740, ten_nn is first renamed to ten_kh, then P_DOI_VTRI
                    // runs on pairs of columns. Each call works on the layout the previous one
                    // left, so the order of these lines matters.
                    if (b_kieu_cty == "740")
                    {
                        bang.P_DOI_TENCOL(ref dt_excel_so_huu, "ten_nn", "ten_kh");

                        bang.P_DOI_VTRI(ref dt_excel_so_huu, "ng_nhan", "ma_kh");
                        bang.P_DOI_VTRI(ref dt_excel_so_huu, "ten_kh", "ng_phat");
                        bang.P_DOI_VTRI(ref dt_excel_so_huu, "phong", "khai_gia");
                        bang.P_DOI_VTRI(ref dt_excel_so_huu, "tinh", "pt_tt");

                        bang.P_DOI_VTRI(ref dt_excel_so_huu, "dchi", "ng_nhan");
                        bang.P_DOI_VTRI(ref dt_excel_so_huu, "huyen", "khai_gia");
                        bang.P_DOI_VTRI(ref dt_excel_so_huu, "kluong", "ng_phat");
                        bang.P_DOI_VTRI(ref dt_excel_so_huu, "dv", "pt_tt");

                        bang.P_DOI_VTRI(ref dt_excel_so_huu, "cod", "ng_nhan");
                        bang.P_DOI_VTRI(ref dt_excel_so_huu, "ghi_chu", "khai_gia");
                        bang.P_DOI_VTRI(ref dt_excel_so_huu, "pt_tt", "ng_phat");

                        bang.P_DOI_VTRI(ref dt_excel_so_huu, "ng_nhan", "ng_phat");
                    }
                    // A non-blank phone is prefixed to the address with a "***" separator, e.g.
                    // dien_thoai "123" and dchi "A" give "A" → "123***A". A blank phone leaves
                    // dchi unchanged.
                    if (c_nsdung.ma_dvi == "150" || c_nsdung.ma_dvi == "360" || c_nsdung.ma_dvi == "850")
                    {
                        for (int i = 0; i < dt_excel_so_huu.Rows.Count; i++)
                        {
                            if (dt_excel_so_huu.Rows[i]["dien_thoai"].ToString().Trim() != "")
                                dt_excel_so_huu.Rows[i]["dchi"] =
                                    dt_excel_so_huu.Rows[i]["dien_thoai"].ToString().Trim() + "***" +
                                    dt_excel_so_huu.Rows[i]["dchi"].ToString().Trim();
                        }
                    }
                    // The name list covers every sheet column the rest of the method reads by
                    // name, including doanh_thu and cuoc_phat that only some queries supply.
                    bang.P_BO_COT(ref dt_excel_so_huu,
                        "stt,so_bill,bill_dtac,loai_bp,ma_kh,ten_kh,phong,tinh,dchi,huyen,kluong,dv,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu,cuoc_phat",
                        1);
                    // The sheet's ghi_chu is kept under cuoc_chinh. A fresh ghi_chu column is
                    // added later. The validation pass copies cuoc_chinh into it before pricing
                    // overwrites cuoc_chinh with the computed main charge.
                    bang.P_DOI_TENCOL(ref dt_excel_so_huu, "ghi_chu", "cuoc_chinh");
                    // Errors here are swallowed, but later code reads vung_sau and so_hieu by
                    // name, so a sheet lacking dv or so_bill fails at those reads instead.
                    try
                    {
                        bang.P_DOI_TENCOL(ref dt_excel_so_huu, "dv", "vung_sau");
                        bang.P_DOI_TENCOL(ref dt_excel_so_huu, "so_bill", "so_hieu");
                    }
                    catch
                    {
                    }

                    // With "Hoàn thành" outside b_file_bstt mode, P_DON runs keyed on ma_kh. The
                    // same call repeats for every "Hoàn thành" import before pricing.
                    if (((Control)trang_thai).Text == "Hoàn thành" & b_file_bstt == 0)
                    {
                        bang.P_DON(ref dt_excel_so_huu, "ma_kh");
                    }

                    // Rows with blank ma_kh and so_hieu are marked "xoa" for the P_BO_HANG call
                    // below, which is given that column and value. Other rows get an upper-case
                    // ma_kh. pt_tt is trimmed and upper-cased. Thousands separators are removed
                    // from weights and COD, e.g. "1,250" → "1250", so later double.Parse calls
                    // accept them.
                    for (int j = 0; j < dt_excel_so_huu.Rows.Count; j++)
                    {
                        DataRow r = dt_excel_so_huu.Rows[j];
                        if (r["ma_kh"].ToString().Trim() == "" & r["so_hieu"].ToString().Trim() == "")
                        {
                            r["ma_kh"] = "xoa";
                        }
                        else
                        {
                            r["ma_kh"] = r["ma_kh"].ToString().ToUpper();
                        }
                        r["pt_tt"] = r["pt_tt"].ToString().Trim().ToUpper();
                        r["kluong"] = r["kluong"].ToString().Trim().Replace(",", "");
                        r["cod"] = r["cod"].ToString().Trim().Replace(",", "");
                        r["kluong_qd"] = r["kluong_qd"].ToString().Trim().Replace(",", "");
                    }
                    bang.P_BO_HANG(ref dt_excel_so_huu, "ma_kh", "xoa");
                    // The added columns are untyped, so they default to string; tong_cuoc is made
                    // string explicitly. Most stay empty until the pricing loop fills them. cot_1
                    // only serves as a position anchor for ghi_chu and is dropped once the
                    // reordering is done.
                    dt_excel_so_huu.Columns.Add("cot_1");
                    dt_excel_so_huu.Columns.Add("cuoc_bs");
                    dt_excel_so_huu.Columns.Add("p_phi");
                    dt_excel_so_huu.Columns.Add("tong_cuoc", typeof(string));
                    dt_excel_so_huu.Columns.Add("vat");
                    dt_excel_so_huu.Columns.Add("dthu");
                    dt_excel_so_huu.Columns.Add("ghi_chu");
                    dt_excel_so_huu.Columns.Add("ch_ct");

                    dt_excel_so_huu.Columns.Add("so_id");
                    dt_excel_so_huu.Columns.Add("ma_dvi");
                    dt_excel_so_huu.Columns.Add("ma_dvi_htai");
                    dt_excel_so_huu.Columns.Add("ten_ctu");
                    dt_excel_so_huu.Columns.Add("so_id_ctu");
                    dt_excel_so_huu.Columns.Add("ngay_ht");
                    dt_excel_so_huu.Columns.Add("nsd");
                    dt_excel_so_huu.Columns.Add("bang_cuoc");
                    // Unit 920 already has a cuoc_phat column from its query. Adding the name
                    // again throws DuplicateNameException, which is swallowed so the sheet values
                    // survive.
                    try
                    {
                        dt_excel_so_huu.Columns.Add("cuoc_phat");
                    }
                    catch
                    {
                    }
                    dt_excel_so_huu.Columns.Add("cuoc_phat_bs");
                    dt_excel_so_huu.Columns.Add("c_k");
                    dt_excel_so_huu.Columns.Add("ma_tinh");
                    dt_excel_so_huu.Columns.Add("dthu_qd");
                    dt_excel_so_huu.Columns.Add("cuoc_hx");

                    dt_excel_so_huu.Columns.Add("knoi");
                    dt_excel_so_huu.Columns.Add("so_cod");
                    dt_excel_so_huu.Columns.Add("tien_hd");
                    dt_excel_so_huu.Columns.Add("so_hd");
                    dt_excel_so_huu.Columns.Add("cuoc_cod");
                    dt_excel_so_huu.Columns.Add("cuoc_ct");

                    dt_excel_so_huu.Columns.Add("cuoc_cod_dtac");
                    dt_excel_so_huu.Columns.Add("cuoc_ct_dtac");

                    // Each P_DOI_VTRI call pairs a column with another, and every call sees the
                    // layout left by the previous one. This step is only about column order and
                    // changes no values.
                    bang.P_DOI_VTRI(ref dt_excel_so_huu, "ten_kh", "phong");
                    bang.P_DOI_VTRI(ref dt_excel_so_huu, "ten_kh", "tinh");

                    bang.P_DOI_VTRI(ref dt_excel_so_huu, "cuoc_bs", "pt_tt");
                    bang.P_DOI_VTRI(ref dt_excel_so_huu, "p_phi", "kluong_qd");
                    bang.P_DOI_VTRI(ref dt_excel_so_huu, "tong_cuoc", "ng_nhan");
                    bang.P_DOI_VTRI(ref dt_excel_so_huu, "vat", "ng_phat");
                    bang.P_DOI_VTRI(ref dt_excel_so_huu, "dthu", "khai_gia");
                    bang.P_DOI_VTRI(ref dt_excel_so_huu, "ghi_chu", "cot_1");

                    bang.P_BO_COT(ref dt_excel_so_huu, "cot_1");
                    // Named before the table may be handed to bang.bang_xml in b_file_bstt mode.
                    dt_excel_so_huu.TableName = "bill";

                    // In b_file_bstt mode the cleaned table is serialised with bang.bang_xml and
                    // sent to CPN_BSTT_EXCEL_NH. The returned table replaces the working table
                    // entirely, so everything after this reads the columns that result carries.
                    if (b_file_bstt == 1)
                    {
                        for (int i = 0; i < dt_excel_so_huu.Rows.Count; i++)
                        {
                            dt_excel_so_huu.Rows[i]["cod"] = dt_excel_so_huu.Rows[i]["cod"].ToString().Replace(
                                ",", "");
                        }
                        string a = bang.bang_xml(dt_excel_so_huu);
                        DataTable dt = dbsql.Fdt_LKE(a, "CPN_BSTT_EXCEL_NH");
                        dt_excel_so_huu = dt;
                    }
                    // lkb_ktra turns "C" once any row's tinh is two characters long. The row
                    // checks keep lengths consistent with the first row. First length 3 with a
                    // later length 2 fails; first length 2 with any later length other than 2
                    // fails; first 3 with later 3 passes.
                    string lkb_ktra = "K";
                    int t_huyen = 0, l_huyen = 0;
                    // Validation pass, run only in the "Hoàn thành" state; the first bad row stops
                    // the import. cod is parsed and rounded with default banker's rounding, e.g.
                    // "1250.6" → 1251 and "2.5" → 2; a blank cod fails the parse. huyen must be
                    // exactly "0" or "1", and pt_tt must be P, T or C.
                    if (((Control)trang_thai).Text == "Hoàn thành")
                    {
                        for (int i = 0; i < dt_excel_so_huu.Rows.Count; i++)
                        {
                            if (i == 0)
                            {
                                l_huyen = dt_excel_so_huu.Rows[i]["tinh"].ToString().Length;
                            }
                            t_huyen = dt_excel_so_huu.Rows[i]["tinh"].ToString().Length;
                            if (l_huyen == 3 & t_huyen == 2)
                            {
                                MessageBox.Show("Lỗi nơi đến dòng " + i);
                                return;
                            }
                            if (l_huyen == 2 & t_huyen != 2)
                            {
                                MessageBox.Show("Lỗi nơi đến dòng " + i);
                                return;
                            }
                            if (t_huyen == 2)
                            {
                                lkb_ktra = "C";
                            }
                            dt_excel_so_huu.Rows[i]["ghi_chu"] = dt_excel_so_huu.Rows[i]["cuoc_chinh"].ToString();
                            try
                            {
                                dt_excel_so_huu.Rows[i]["cod"] =
                                    Math.Round(double.Parse(dt_excel_so_huu.Rows[i]["cod"].ToString()));
                            }
                            catch
                            {
                                MessageBox.Show("loi:tien cod bill thu " + (i + 1) + ":loi");
                                return;
                            }
                            string t_ctra = dt_excel_so_huu.Rows[i]["huyen"].ToString();
                            if (t_ctra != "0" & t_ctra != "1")
                            {
                                MessageBox.Show("loi:thong tin huyen xa bill " + (i + 1) + ":loi");
                                return;
                            }
                            string pt_tt = dt_excel_so_huu.Rows[i]["pt_tt"].ToString().Trim();
                            if (pt_tt != "P" & pt_tt != "T" & pt_tt != "C")
                            {
                                MessageBox.Show("loi:thong tin thanh toan " + (i + 1) + ":loi");
                                return;
                            }
                        }
                    }
                    DataTable chuyen_kho = dt_excel_so_huu.Copy();
                    bang.P_BO_COT(ref chuyen_kho, new string[] { "so_hieu", "khai_gia" }, 1);
                    bang.P_BO_COT(ref dt_excel_so_huu, "khai_gia");

                    bang.P_CH_GTRI(ref dt_excel_so_huu, "cuoc_chinh", "ghi_chu");
                    string ma_kh = "";
                    int huyen_nhan = 0;
                    // The tariff code comes from the combo, then later lines override it in order.
                    // A 740 company signed in as unit 630 therefore ends with "ASEAN".
                    string ma_bc = ma_bcuoc.SelectedValue.ToString();
                    if (b_kieu_cty == "740") ma_bc = "TUPHAT";
                    if (c_nsdung.ma_dvi == "530") ma_bc = "VP";
                    if (c_nsdung.ma_dvi == "630") ma_bc = "ASEAN";

                    if (((Control)trang_thai).Text == "Hoàn thành")
                    {
                        bang.P_DON(ref dt_excel_so_huu, "ma_kh");
                    }

                    // Two configuration switches read through lenh.FQL_KTRA; they choose the
                    // surcharge base further down.
                    string ht_dv = "K";
                    string ht_co = "K";
                    if (lenh.FQL_KTRA("ppnl_dv") == "C") ht_dv = "C";
                    if (lenh.FQL_KTRA("ppnl_cod") == "C") ht_co = "C";
                    // New rows get sequential ids from 10001 upward, e.g. three rows with blank
                    // so_id get 10001, 10002 and 10003. Rows that already hold a non-zero so_id,
                    // such as rows returned by CPN_BSTT_EXCEL_NH, keep it.
                    b_id_dong_moi = 10001;
                    for (int i = 0; i < dt_excel_so_huu.Rows.Count; i++)
                    {
                        // Any exception in a row reports the message with i + 2. That number is
                        // the sheet row when one header row precedes the data and no rows were
                        // dropped.
                        try
                        {
                            if (dt_excel_so_huu.Rows[i]["so_id"].ToString() == "0" || dt_excel_so_huu.Rows[i]["so_id"].ToString().Trim() == "")
                            {
                                dt_excel_so_huu.Rows[i]["so_id"] = b_id_dong_moi;
                                b_id_dong_moi++;
                            }

                            #region chuyen ten tinh thanh sang ma 3 so

                            // The province is converted only for a non-blank tinh with a currency
                            // other than USD. When lkb_ktra is "K", the first cell of
                            // CPN_MA_TINH_MA_BCHINH becomes ma_tinh, and an empty result fails
                            // with a message. When it is "C", the two-character tinh is stored as
                            // it is.
                            string ma_so = dt_excel_so_huu.Rows[i]["tinh"].ToString().Trim();
                            if (ma_so != "")
                            {
                                if (((Control)ma_nt).Text == "USD")
                                {
                                }
                                else
                                {
                                    DataTable tinh_tp = new DataTable();
                                    if (lkb_ktra == "K")
                                    {
                                        tinh_tp = dbsql.Fdt_LKE(ma_so, "CPN_MA_TINH_MA_BCHINH");
                                    }
                                    string k_qua = ma_so;
                                    try
                                    {
                                        if (lkb_ktra == "K")
                                        {
                                            k_qua = tinh_tp.Rows[0][0].ToString();
                                        }
                                        dt_excel_so_huu.Rows[i]["ma_tinh"] = k_qua;
                                    }
                                    catch
                                    {
                                        MessageBox.Show("Lỗi:mã tỉnh dòng" + (i + 1));
                                        return;
                                    }
                                }
                            }

                            #endregion

                            #region tinh cuoc, cod, chuyen tien, phat, vat

                            if (((Control)trang_thai).Text == "Hoàn thành")
                            {
                                dt_excel_so_huu.Rows[i]["bang_cuoc"] = ma_bc;
                                ma_kh = dt_excel_so_huu.Rows[i]["ma_kh"].ToString();
                                // Unit 190 passes ma_kh through P_HOI_MA_kh before the customer
                                // lookup. The mapped code is then used for every later lookup in
                                // this row.
                                if (c_nsdung.ma_dvi == "190")
                                {
                                    ma_kh = P_HOI_MA_kh(ma_kh);
                                }
                                // The customer must exist in CPN_MA_KH_TEN, otherwise the whole
                                // import stops.
                                DataTable kh_ctra = dbsql.Fdt_LKE(ma_kh, "CPN_MA_KH_TEN");
                                if (kh_ctra.Rows.Count <= 0)
                                {
                                    MessageBox.Show("loi: Mã kh " + ma_kh + " chưa khai báo");
                                    return;
                                }
                                string loai_bp = dt_excel_so_huu.Rows[i]["loai_bp"].ToString();
                                if (loai_bp == "")
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + dt_excel_so_huu.Rows[i]["stt"].ToString() +
                                                    " chưa khai loại bp");
                                    return;
                                }
                                // huyen already passed validation as "0" or "1", so this yields 0
                                // or 1.
                                huyen_nhan = int.Parse(dt_excel_so_huu.Rows[i]["huyen"].ToString());
                                string vung_sau = dt_excel_so_huu.Rows[i]["vung_sau"].ToString();
                                if (vung_sau == "0") vung_sau = "";
                                string kluong = dt_excel_so_huu.Rows[i]["kluong"].ToString();
                                // For unit 770 the sheet weight is multiplied by 1000 before
                                // pricing, e.g. "1.5" → "1500".
                                if (c_nsdung.ma_dvi == "770")
                                {
                                    kluong = (double.Parse(kluong) * 1000).ToString();
                                }

                                string noi_gui = ((Control)tinh_gui).Text;
                                int t_cki = 0;
                                if (lkb_ktra == "C") t_cki = 1;
                                // ngayt comes from the entry date field as it stood before the
                                // import. That field is only changed to today after the loop.
                                int ngayt = chuyen.CNG_SO(ngay_nh.Text);
                                // Call mode 1 returns one row. Column 0 is the main charge, where
                                // "0" means no tariff and aborts. Column 2 is the surcharge rate
                                // in percent. Column 4 is cuoc_hx.
                                DataTable chcuoc = P_CUOC_CHINH(1, ma_kh, ma_bc,
                                    loai_bp, kluong, ma_so, huyen_nhan, t_cki, noi_gui, ngayt);
                                if (chcuoc.Rows[0][0].ToString() == "0")
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + dt_excel_so_huu.Rows[i]["so_hieu"].ToString() +
                                                    " chưa khai báo cước");
                                    return;
                                }
                                dt_excel_so_huu.Rows[i]["cuoc_chinh"] = chcuoc.Rows[0][0].ToString(); //cuoc_chinh
                                dt_excel_so_huu.Rows[i]["cuoc_hx"] = chcuoc.Rows[0][4].ToString(); //cuoc_hx

                                b_phu_phi = chuyen.OBJ_N(chcuoc.Rows[0][2].ToString());
                                string noi_phat = ((Control)tinh_gui).Text;
                                // A vung_sau longer than two digits and positive (e.g. "15000") is
                                // taken as the extra charge itself, and vung_sau is cleared.
                                // Anything else is priced by P_CUOC_DV mode 2. That includes one-
                                // or two-digit codes, negative numbers and text that fails
                                // conversion: "AB" leaves 0, whose string length is 1.
                                if (vung_sau != "" & vung_sau != "0")
                                {
                                    int iVung_s = 0;
                                    try
                                    {
                                        iVung_s = chuyen_int(vung_sau);
                                    }
                                    catch
                                    {
                                    }
                                    int iVung_lg = iVung_s.ToString().Length;
                                    if (iVung_lg > 2)
                                    {
                                        if (iVung_s > 0)
                                        {
                                            dt_excel_so_huu.Rows[i]["cuoc_bs"] = iVung_s;
                                            dt_excel_so_huu.Rows[i]["vung_sau"] = "0";
                                        }
                                        else
                                        {
                                            DataTable cuoc_bs = P_CUOC_DV(2, ma_kh, ma_bc,
                                                vung_sau, kluong, ma_so, huyen_nhan, t_cki, "0", "0", noi_phat, ngayt);

                                            // A single-column result signals an error through its
                                            // loi column. Otherwise column 0 fills cuoc_bs and
                                            // column 1 fills cuoc_phat_bs. An empty result leaves
                                            // both blank, and blanks are turned into "0" after
                                            // pricing.
                                            if (cuoc_bs.Rows.Count > 0)
                                            {
                                                if (cuoc_bs.Columns.Count == 1)
                                                {
                                                    MessageBox.Show(cuoc_bs.Rows[0]["loi"].ToString());
                                                    return;
                                                }
                                                dt_excel_so_huu.Rows[i]["cuoc_bs"] = cuoc_bs.Rows[0][0].ToString();
                                                dt_excel_so_huu.Rows[i]["cuoc_phat_bs"] = cuoc_bs.Rows[0][1].ToString();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        DataTable cuoc_bs = P_CUOC_DV(2, ma_kh, ma_bc,
                                            vung_sau, kluong, ma_so, huyen_nhan, t_cki, "0", "0", noi_phat, ngayt);

                                        if (cuoc_bs.Rows.Count > 0)
                                        {
                                            if (cuoc_bs.Columns.Count == 1)
                                            {
                                                MessageBox.Show(cuoc_bs.Rows[0]["loi"].ToString());
                                                return;
                                            }
                                            dt_excel_so_huu.Rows[i]["cuoc_bs"] = cuoc_bs.Rows[0][0].ToString();
                                            dt_excel_so_huu.Rows[i]["cuoc_phat_bs"] = cuoc_bs.Rows[0][1].ToString();
                                        }
                                    }
                                }
                                // cod was rounded during validation, so it is an integer string
                                // here. A value too large for int still fails the parse. so_cod
                                // and so_hd both take the bill's so_hieu, and tien_hd the COD
                                // amount.
                                if (dt_excel_so_huu.Rows[i]["cod"].ToString() != "0")
                                {
                                    int iCod = 0;
                                    string so_cod = dt_excel_so_huu.Rows[i]["so_hieu"].ToString();
                                    DataTable cod, c_taycuoc;
                                    try
                                    {
                                        iCod = int.Parse(dt_excel_so_huu.Rows[i]["cod"].ToString());
                                    }
                                    catch (Exception)
                                    {
                                        MessageBox.Show("loi:tien cod dong " + i + ":loi");
                                        return;
                                    }
                                    dt_excel_so_huu.Rows[i]["so_cod"] = so_cod; //so_cod
                                    dt_excel_so_huu.Rows[i]["tien_hd"] = dt_excel_so_huu.Rows[i]["cod"].ToString();
                                    dt_excel_so_huu.Rows[i]["so_hd"] = so_cod; //so_hd
                                    cod = new DataTable();
                                    c_taycuoc = new DataTable();
                                    // Fee lookups run only for positive COD. A negative amount
                                    // keeps the so_cod, so_hd and tien_hd values without fees.
                                    if (iCod > 0)
                                    {
                                        // Customer COD fees come from CPN_MA_COD_SP_CT, which also
                                        // receives loai_bp, for the listed units, and from
                                        // CPN_MA_COD_CT for the rest. The partner fees in
                                        // c_taycuoc are always looked up by tariff code ma_bc.
                                        if (c_nsdung.ma_dvi == "181" || c_nsdung.ma_dvi == "180" || c_nsdung.ma_dvi == "182" || c_nsdung.ma_dvi == "183" || c_nsdung.ma_dvi == "184" || c_nsdung.ma_dvi == "185" || c_nsdung.ma_dvi == "300")
                                        {
                                            cod = dbsql.Fdt_LKE(new object[] { ma_kh, iCod, ma_so, huyen_nhan, 0, loai_bp }, "CPN_MA_COD_SP_CT");
                                        }
                                        else
                                        {
                                            cod = dbsql.Fdt_LKE(new object[] { ma_kh, iCod, ma_so, huyen_nhan, 0 }, "CPN_MA_COD_CT");
                                        }

                                        c_taycuoc = dbsql.Fdt_LKE(new object[] { ma_bc, iCod, ma_so, huyen_nhan, 0 }, "CPN_MA_COD_CT");

                                        // Both COD fees are added onto the extra charge. E.g.
                                        // cuoc_bs 5000, thu_ho 10000 and chuyen_tien 3000 give
                                        // 18000; cuoc_phat_bs grows the same way from the partner
                                        // fees. If a lookup returns no row, the exception is
                                        // swallowed and assignments made before it stay.
                                        try
                                        {
                                            dt_excel_so_huu.Rows[i]["cuoc_cod"] = chuyen_int(cod.Rows[0]["thu_ho"].ToString());
                                            dt_excel_so_huu.Rows[i]["cuoc_ct"] = cod.Rows[0]["chuyen_tien"].ToString();

                                            dt_excel_so_huu.Rows[i]["cuoc_cod_dtac"] = chuyen_int(
                                                c_taycuoc.Rows[0]["thu_ho"].ToString());
                                            dt_excel_so_huu.Rows[i]["cuoc_ct_dtac"] = c_taycuoc.Rows[0]["chuyen_tien"].ToString();

                                            dt_excel_so_huu.Rows[i]["cuoc_bs"] = chuyen_int(dt_excel_so_huu.Rows[i]["cuoc_bs"].ToString())
                                                                                 + chuyen_int(cod.Rows[0]["thu_ho"].ToString())
                                                                                 + chuyen_int(cod.Rows[0]["chuyen_tien"].ToString());

                                            dt_excel_so_huu.Rows[i]["cuoc_phat_bs"] = chuyen_int(
                                                dt_excel_so_huu.Rows[i]["cuoc_phat_bs"].ToString())
                                                                                      + chuyen_int(
                                                                                          c_taycuoc.Rows[0]["thu_ho"]
                                                                                              .ToString())
                                                                                      + chuyen_int(
                                                                                          c_taycuoc.Rows[0]["chuyen_tien"]
                                                                                              .ToString());
                                            // " Thu <amount>; " is prefixed to the note unless the
                                            // note already contains it or the unit is 150. A sheet
                                            // note that already carries the text therefore does
                                            // not get it twice.
                                            string t = " Thu " +
                                                       chuyen.CH_CSO(dt_excel_so_huu.Rows[i]["tien_hd"].ToString(),
                                                           -1) +
                                                       "; ";
                                            if (dt_excel_so_huu.Rows[i]["ghi_chu"].ToString().Contains(t))
                                            {
                                            }
                                            else
                                            {
                                                if (c_nsdung.ma_dvi == "150")
                                                {
                                                }
                                                else
                                                {
                                                    dt_excel_so_huu.Rows[i]["ghi_chu"] = t + " " +
                                                                                     dt_excel_so_huu.Rows[i]["ghi_chu"]
                                                                                         .ToString();
                                                }
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                                // tong_cuoc gets a provisional sum here and is overwritten with
                                // cuoc + phu_phi further down. A non-numeric cuoc_phat leaves tt
                                // at 0.
                                double cuoc_goc = chuyen_int(dt_excel_so_huu.Rows[i]["cuoc_chinh"].ToString());
                                double cuoc_b = chuyen_int(dt_excel_so_huu.Rows[i]["cuoc_bs"].ToString());
                                dt_excel_so_huu.Rows[i]["tong_cuoc"] = (cuoc_b + cuoc_goc).ToString();
                                double phu_phi = 0, vat = 0, tien_cod = 0, dthu_vd, cuoc;
                                double tt = 0;
                                cuoc = cuoc_goc + cuoc_b;
                                try
                                {
                                    tt = double.Parse(dt_excel_so_huu.Rows[i]["cuoc_phat"].ToString());
                                }
                                catch
                                {
                                }
                                // tien_cod is still 0 here, so both ht_dv "C" branches charge the
                                // rate on cuoc and round away from zero. Otherwise only cuoc_goc
                                // is used, with default rounding. E.g. cuoc_goc 20000, cuoc_b 5000
                                // and rate 15 give 3750 with ht_dv "C" and 3000 without.
                                if (ht_dv == "C")
                                {
                                    if (ht_co == "C")
                                        phu_phi = Math.Round((cuoc) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                    else phu_phi = Math.Round(((cuoc) - tien_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                }
                                else phu_phi = Math.Round((cuoc_goc) * b_phu_phi / 100);

                                // For VND with b_vat > 0 and b_vat_dv == 0, VAT is a tenth of
                                // cuoc_goc + phu_phi plus an eleventh of cuoc_b. E.g. (20000 +
                                // 3000)/10 = 2300 and 5000/11 ≈ 454.5 → 455, giving 2755. A
                                // non-zero b_vat_dv taxes everything at a tenth. b_vat ≤ 0 takes
                                // an eleventh of the total, treating it as tax-inclusive.
                                if (((Control)ma_nt).Text == "VND")
                                {
                                    if (b_vat > 0)
                                    {
                                        if (b_vat_dv == 0)
                                            vat = Math.Round((cuoc_goc + phu_phi) / 10, 0, MidpointRounding.AwayFromZero) +
                                                  Math.Round((cuoc_b) / 11, 0, MidpointRounding.AwayFromZero);
                                        else vat = Math.Round((cuoc + phu_phi) / 10, 0, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        vat = Math.Round((cuoc + phu_phi) / 11, 0, MidpointRounding.AwayFromZero);
                                    }
                                }
                                else
                                {
                                    // Other currencies recompute the surcharge on cuoc to two
                                    // decimals, whatever ht_dv is. VAT is then kept to four
                                    // decimals at a tenth, or to two decimals at an eleventh.
                                    phu_phi = Math.Round((cuoc) * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                                    if (b_vat > 0)
                                    {
                                        vat = Math.Round((cuoc + phu_phi) / 10, 4,
                                            MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        vat = Math.Round((cuoc + phu_phi) / 11, 2,
                                            MidpointRounding.AwayFromZero);
                                    }
                                }
                                // Continuing the example with b_vat_dv 0: 20000 +
                                // round(5000/11·10) = 4545, plus 3000 and 2755, gives 30300. With
                                // b_vat ≤ 0, revenue stays cuoc + phu_phi because VAT is already
                                // inside it.
                                dthu_vd = cuoc + phu_phi;
                                if (b_vat > 0)
                                {
                                    if (b_vat_dv > 0) dthu_vd = dthu_vd + vat;
                                    else
                                        dthu_vd = (cuoc_goc) + Math.Round(((cuoc_b) / 11) * 10, 0,
                                                      MidpointRounding.AwayFromZero) + phu_phi + vat;
                                }
                                // When b_vat is 0, the amounts are divided by 1.1 to take out the
                                // included tax, e.g. 20000 → 18182 and 5000 → 4545. Other b_vat
                                // values keep the amounts. Revenue is then recomputed from the
                                // adjusted cuoc and phu_phi.
                                if (!chk_vat.Checked) // vat tach rieng
                                {
                                    if (b_vat == 0) // tách VAT và có tính vat
                                    {
                                        cuoc_goc = Math.Round(cuoc_goc / 1.1, 0, MidpointRounding.AwayFromZero);
                                        cuoc_b = Math.Round(cuoc_b / 1.1, 0, MidpointRounding.AwayFromZero);

                                        cuoc = cuoc_goc + cuoc_b;
                                        phu_phi = Math.Round(phu_phi / 1.1, 0, MidpointRounding.AwayFromZero);
                                    }
                                    vat = 0; // trừ vat ra khỏi doanh thu
                                    dthu_vd = cuoc + phu_phi;
                                }
                                // USD revenue is converted with the rate b_tg and rounded to whole
                                // units; VND revenue is copied unchanged.
                                dt_excel_so_huu.Rows[i]["tong_cuoc"] = ((cuoc) + phu_phi);
                                dt_excel_so_huu.Rows[i]["cuoc_phat"] = tt;
                                dt_excel_so_huu.Rows[i]["p_phi"] = phu_phi;
                                dt_excel_so_huu.Rows[i]["vat"] = vat;
                                dt_excel_so_huu.Rows[i]["dthu"] = dthu_vd;
                                if (((Control)ma_nt).Text == "USD")
                                {
                                    dt_excel_so_huu.Rows[i]["dthu_qd"] = Math.Round(dthu_vd * b_tg, 0,
                                        MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    dt_excel_so_huu.Rows[i]["dthu_qd"] = dthu_vd;
                                }
                                dt_excel_so_huu.Rows[i]["ch_ct"] = "1";

                                // Empty values left by an empty P_CUOC_DV result or by the skipped
                                // COD step are normalised to "0".
                                if (dt_excel_so_huu.Rows[i]["cuoc_bs"].ToString() == "")
                                    dt_excel_so_huu.Rows[i]["cuoc_bs"] = "0";
                                if (dt_excel_so_huu.Rows[i]["cuoc_phat"].ToString() == "")
                                    dt_excel_so_huu.Rows[i]["cuoc_phat"] = "0";
                                if (dt_excel_so_huu.Rows[i]["cuoc_phat_bs"].ToString() == "")
                                    dt_excel_so_huu.Rows[i]["cuoc_phat_bs"] = "0";

                                // A non-blank, non-zero sheet doanh_thu replaces the computed
                                // revenue. For VND with VAT > 0, the split is recomputed from it.
                                // E.g. 33000 with cuoc_b 5000 and rate 0 gives VAT 3000, tong_cuoc
                                // 30000, cuoc_chinh 25000 and p_phi 0.
                                if (a_kton_kho == "C")
                                {
                                    if (dt_excel_so_huu.Rows[i]["doanh_thu"].ToString() != "" &
                                        dt_excel_so_huu.Rows[i]["doanh_thu"].ToString() != "0")
                                    {
                                        double g_dthu = double.Parse(dt_excel_so_huu.Rows[i]["doanh_thu"].ToString());
                                        dt_excel_so_huu.Rows[i]["dthu"] = g_dthu.ToString();
                                        if (((Control)ma_nt).Text == "USD")
                                        {
                                            dt_excel_so_huu.Rows[i]["dthu_qd"] = Math.Round(g_dthu * b_tg, 0,
                                                MidpointRounding.AwayFromZero);
                                        }
                                        else
                                        {
                                            dt_excel_so_huu.Rows[i]["dthu_qd"] = g_dthu;
                                        }
                                        if (vat > 0)
                                        {
                                            if (((Control)ma_nt).Text == "VND")
                                            {
                                                vat = Math.Round(g_dthu / 11);
                                                dt_excel_so_huu.Rows[i]["vat"] = vat;
                                                dt_excel_so_huu.Rows[i]["tong_cuoc"] = g_dthu - vat;
                                                cuoc_goc = Math.Round((g_dthu - vat - cuoc_b) / (1 + b_phu_phi / 100));
                                                dt_excel_so_huu.Rows[i]["cuoc_chinh"] = cuoc_goc;
                                                dt_excel_so_huu.Rows[i]["p_phi"] = g_dthu - vat - cuoc_b - cuoc_goc;
                                            }
                                            else
                                            {
                                                vat = Math.Round(g_dthu / 11, 2);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // When the status is not "Hoàn thành", rows are not priced. Bill
                                // numbers are copied into so_cod and so_hd, and every charge
                                // column is set to "0". Unit 920 keeps the cuoc_phat it read from
                                // the sheet. Blank weights become "0".
                                dt_excel_so_huu.Rows[i]["so_cod"] = dt_excel_so_huu.Rows[i]["so_hieu"];
                                dt_excel_so_huu.Rows[i]["so_hd"] = dt_excel_so_huu.Rows[i]["so_hieu"];

                                dt_excel_so_huu.Rows[i]["cuoc_cod"] = "0";
                                dt_excel_so_huu.Rows[i]["cuoc_ct"] = "0";
                                dt_excel_so_huu.Rows[i]["cuoc_cod_dtac"] = "0";
                                dt_excel_so_huu.Rows[i]["cuoc_ct_dtac"] = "0";

                                dt_excel_so_huu.Rows[i]["cuoc_bs"] = "0";
                                dt_excel_so_huu.Rows[i]["cuoc_phat_bs"] = "0";

                                dt_excel_so_huu.Rows[i]["tong_cuoc"] = "0";
                                if (c_nsdung.ma_dvi == "920")
                                {
                                }
                                else
                                {
                                    dt_excel_so_huu.Rows[i]["cuoc_phat"] = "0";
                                }
                                dt_excel_so_huu.Rows[i]["p_phi"] = "0";
                                dt_excel_so_huu.Rows[i]["vat"] = "0";
                                dt_excel_so_huu.Rows[i]["dthu_qd"] = "0";
                                dt_excel_so_huu.Rows[i]["dthu"] = "0";
                                if (dt_excel_so_huu.Rows[i]["kluong"].ToString().Trim() == "")
                                {
                                    dt_excel_so_huu.Rows[i]["kluong"] = "0";
                                }
                                if (dt_excel_so_huu.Rows[i]["kluong_qd"].ToString().Trim() == "")
                                {
                                    dt_excel_so_huu.Rows[i]["kluong_qd"] = "0";
                                }

                                dt_excel_so_huu.Rows[i]["cuoc_hx"] = "0";
                                dt_excel_so_huu.Rows[i]["cuoc_chinh"] = "0";
                                dt_excel_so_huu.Rows[i]["tien_hd"] = "0";
                                dt_excel_so_huu.Rows[i]["ch_ct"] = "1";
                                dt_excel_so_huu.Rows[i]["cuoc_bs"] = "0";
                                dt_excel_so_huu.Rows[i]["cuoc_phat_bs"] = "0";
                            }

                            #endregion
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message + " lỗi dòng " + (i + 2));
                            return;
                        }
                    }
                    ((Control)ten_ctu).Text = "Nhap tu dong" + DateTime.Now.ToString("dd/MM/yyyy");
                    // The entry date is set to today only after pricing, so the rates used the
                    // date the field held before the import.
                    ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                    // doanh_thu is only needed for the revenue override, so it is passed to
                    // P_BO_COT before binding.
                    if (a_kton_kho == "C") bang.P_BO_COT(ref dt_excel_so_huu, "doanh_thu");
                    // The table is pushed into ultraDataSource1 and bound to gr_lke. b_excel "C"
                    // marks that the grid holds imported data. The grid helpers that follow run
                    // after the data source is set.
                    bang.bang_ultra(ref ultraDataSource1, dt_excel_so_huu);
                    ((UltraGridBase)gr_lke).DataSource = ultraDataSource1;
                    ((Control)btnchon).Visible = true;
                    b_excel = "C";
                    gr_sua(gr_lke);
                    chung_tu_tong(gr_lke);
                    grid2.P_DAT_STT(gr_lke);
                }
                catch (Exception ex)
                {
                    // Reports any failure not handled by a row-level message. The grid keeps
                    // whatever it showed before.
                    MessageBox.Show(ex.Message);
                }
            }
        }
    }
}
