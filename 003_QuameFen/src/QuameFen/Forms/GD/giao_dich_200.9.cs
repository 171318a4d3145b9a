/*
 * Loads Sheet1 of a user-chosen Excel workbook into a DataTable, reshapes it into the bill layout
 * and, when trang_thai reads "Hoàn thành", validates and prices every row before binding the table
 * to gr_lke. The columns read from the sheet depend on the session unit code and on b_kieu_cty,
 * and later matching branches override earlier ones. Pricing reads form state (ma_nt, ngay_nh,
 * chk_vat) and fields such as b_phu_phi, b_vat, b_vat_dv and b_tg, and fetches COD tariffs through
 * dbsql.Fdt_LKE. Most failed checks show a message and return before binding, so a partly
 * processed table does not reach the grid.
 */
using System;
using System.Data;



using System.Windows.Forms;



using Cthuvien;
using DevComponents.DotNetBar;
using Infragistics.Win.UltraWinGrid.ExcelExport;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_200 : fnhap
    {
        /// <summary>
        /// Runs the whole import in one pass with no parameters or result, working only through
        /// form fields and controls, so it uses the status, currency, entry date and VAT checkbox
        /// as they stand when called.
        /// </summary>
        void nhap_file() //file an
        {
            // Resets b_so_id_ctu to "0" before importing; b_so_id_sdbs becomes "1" in the
            // b_file_bstt mode and "0" otherwise.
            b_so_id_ctu = "0";
            // DDU turns on the doanh_thu column and the revenue override later on; EXCEL says
            // whether the provider already used the first sheet row as headers ("C") or left it as
            // data ("K").
            string DDU = "K"; string EXCEL = "K";
            if (b_file_bstt == 1)
            {
                b_so_id_sdbs = "1";
            }
            else b_so_id_sdbs = "0";

            //neu nhap tu file chuyen ve file Excel
            string exGD = string.Empty; DataTable dt = new DataTable();

            // nsd supplies the ma_dvi code that selects queries and rules throughout, and the nsd
            // value written into ng_nhan.
            se.se_nsd nsd = se.Fse_KTRA();
            // Units 180 to 185 read a doanh_thu column from the sheet and later use it to override
            // the computed revenue.
            if (nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184" || nsd.ma_dvi == "185")
            {
                DDU = "C";
            }
            OpenFileDialog openFileDialog2 = new OpenFileDialog();
            // The extension of the chosen file also selects the OLE DB provider below.
            openFileDialog2.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx"; openFileDialog2.Title = "Select a Excel file";
            if (openFileDialog2.ShowDialog() == DialogResult.OK)
                exGD = openFileDialog2.FileName;
            // A cancelled dialog leaves exGD empty and ends the import without touching the grid.
            if (exGD == string.Empty)
            {
                return;
            }

            try
            {
                System.Data.OleDb.OleDbConnection objConn = new System.Data.OleDb.OleDbConnection();
                // For unit 210 an .xlsx file is opened with HDR=NO, so the first sheet row arrives
                // as data and EXCEL stays "K"; that row becomes the column names further down.
                if (exGD.Contains("xlsx") & nsd.ma_dvi == "210")
                {
                    // IMEX=1 with ImportMixedTypes=Text makes the provider return mixed
                    // number/text columns as text, with the type guessed from the first 100 rows.
                    objConn.ConnectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + exGD + @";Extended Properties=""Excel 12.0;IMEX=1;HDR=NO;TypeGuessRows=100;ImportMixedTypes=Text"";";
                    
                }
                else if (exGD.Contains("xlsx"))
                {
                    // Without HDR the provider takes the first row as column names, so the select
                    // lists below can use headers such as so_bill.
                    objConn.ConnectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + exGD + @";Extended Properties=""Excel 12.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text"";";
                    EXCEL = "C";
                }
                else
                {
                    // Any file that is not .xlsx goes to the Jet 4.0 provider with the same
                    // text-friendly settings.
                    objConn.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + exGD + @";Extended Properties=""Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text"";";
                    EXCEL = "C";
                }


                // Each matching branch below replaces the adapter, so when several conditions hold
                // the last one wins and the order of these blocks matters.
                System.Data.OleDb.OleDbDataAdapter objDA = new System.Data.OleDb.OleDbDataAdapter();
                if (b_kieu_cty == "" || b_kieu_cty == "200")
                {
                    objDA = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", objConn);
                }

                if (b_kieu_cty == "740")
                {
                    // Names in the select lists must match the sheet headers exactly; ten_nn is
                    // read under the alias ten_kh so later code uses one column name.
                    objDA = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, phong, tinh, quan_huyen, ten_nn as ten_kh, dchi, dien_thoai, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", objConn);
                    if (nsd.ma_dvi == "160")
                    {
                        objDA = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", objConn);
                    }

                }


                // Unit 920 also reads cuoc_phat, which keeps its imported values instead of being
                // replaced by an empty column.
                if (nsd.ma_dvi == "920")
                {
                    objDA = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia,cuoc_phat from  [Sheet1$]", objConn);
                }

                if (nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184" || nsd.ma_dvi == "185")
                {
                    objDA = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia, doanh_thu from [Sheet1$] ", objConn);

                }

                // These units read dien_thoai so it can be merged into the address below.
                if (nsd.ma_dvi == "150" || nsd.ma_dvi == "330" || nsd.ma_dvi == "360" || nsd.ma_dvi == "850")
                {
                    objDA = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dien_thoai, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from [Sheet1$] ", objConn);
                }
                if (nsd.ma_dvi == "310")
                {
                    // Unit 310 reads its dien_thoai header under the name phong.
                    objDA = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, dien_thoai as phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", objConn);
                }
                if (nsd.ma_dvi == "631")
                {
                    objDA = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", objConn);
                }
                // A setting can switch b_kieu_cty to "000"; this changes the field itself, so it
                // persists for later calls, and an exception from FQL_KTRA leaves the type
                // unchanged.
                try
                {
                    if (lenh.FQL_KTRA("kieu_000") == "C")
                    {
                        b_kieu_cty = "000";
                    }
                }
                catch { }
                // Unit 200 and type "000" share the widest list, the only queries that bring
                // calralix_xa and so_kien.
                if (nsd.ma_dvi == "200")
                {
                    objDA = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, phong, dien_thoai, ten_nn as ten_kh, dchi, tinh, quan_huyen,calralix_xa, huyen, kluong,so_kien, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", objConn);
                }
                if (b_kieu_cty == "000")
                {
                    objDA = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, phong, dien_thoai, ten_nn as ten_kh, dchi, tinh, quan_huyen,calralix_xa, huyen, kluong,so_kien, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", objConn);
                }
                // A missing Sheet1 or an unknown column name makes Fill throw, which lands in the
                // outer catch.
                objDA.Fill(dt);

                // Clone copies only the schema, so the empty copy can have every column retyped to
                // string before rows are imported; afterwards every cell holds text, and numbers
                // assigned later are stored as text too.
                DataTable table2 = dt.Clone(); //tao bang


                for (int i = 0; i < table2.Columns.Count; i++)
                {
                    table2.Columns[i].DataType = typeof(string);
                }

                foreach (DataRow srow in dt.Rows)
                {
                    table2.ImportRow(srow);
                }

                if (EXCEL == "K")
                {
                    for (int i = 0; i < table2.Columns.Count; i++)
                    {

                        // In the headerless case the first data row supplies the names, e.g. a
                        // cell "so_bill" in row 0 renames column F2 to so_bill, and that row is
                        // then removed.
                        table2.Columns[i].ColumnName = table2.Rows[0][i].ToString();

                    }
                    table2.Rows.RemoveAt(0);
                }
                if (b_file_bstt == 1)
                {
                    {
                        // In the b_file_bstt mode table2 goes to P_DON keyed on so_bill while that
                        // column still has its sheet name.
                        Cthuvien.bang.P_DON(ref table2, "so_bill");
                    }  //don va chuyen ve list
                }
                if (nsd.ma_dvi == "150" || nsd.ma_dvi == "330" || nsd.ma_dvi == "360" || nsd.ma_dvi == "850")
                {
                    // For these units a non-blank phone is prefixed to the address with a ***
                    // separator, e.g. dien_thoai "0901" and dchi "12 A St" give "0901***12 A St".
                    for (int i = 0; i < table2.Rows.Count; i++)
                    {
                        if (table2.Rows[i]["dien_thoai"].ToString().Trim() != "")
                            table2.Rows[i]["dchi"] = table2.Rows[i]["dien_thoai"].ToString().Trim() + "***" + table2.Rows[i]["dchi"].ToString().Trim();
                    }
                }
                // The two lists differ: only the first includes calralix_xa and so_kien, which only
                // the unit 200 / "000" query supplies.
                if (b_kieu_cty == "000" || nsd.ma_dvi == "200")
                {
                    Cthuvien.bang.P_BO_COT(ref table2, "stt,so_bill,bill_dtac,loai_bp,ma_kh,phong,dien_thoai,ten_kh,dchi,tinh,quan_huyen,calralix_xa,huyen,kluong,so_kien,dv,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu,cuoc_phat", 1);
                }
                else
                {
                    Cthuvien.bang.P_BO_COT(ref table2, "stt,so_bill,bill_dtac,loai_bp,ma_kh,ten_kh,dien_thoai,phong,tinh,quan_huyen,dchi,huyen,kluong,dv,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu,cuoc_phat", 1);

                }
                // The sheet's ghi_chu text travels under the name cuoc_chinh until it is copied
                // back into a new ghi_chu column; renaming first also frees the name ghi_chu,
                // which Columns.Add below would otherwise reject as a duplicate.
                Cthuvien.bang.P_DOI_TENCOL(ref table2, "ghi_chu", "cuoc_chinh");
                // Any exception from these two renames is swallowed and the import goes on.
                try
                {
                    Cthuvien.bang.P_DOI_TENCOL(ref table2, "dv", "vung_sau");
                    Cthuvien.bang.P_DOI_TENCOL(ref table2, "so_bill", "so_hieu");
                }
                catch { };


                // In the normal mode with status "Hoàn thành", table2 goes through P_DON keyed on
                // ma_kh; the same call happens again before pricing for that status.
                if (trang_thai.Text == "Hoàn thành" & b_file_bstt == 0)
                {
                    Cthuvien.bang.P_DON(ref table2, "ma_kh");
                }//don va chuyen ve list
                for (int i = 0; i < table2.Rows.Count; i++)
                {
                    // A row with both ma_kh and so_hieu blank is marked "xoa" for the P_BO_HANG
                    // call below; other rows get ma_kh upper-cased.
                    if (table2.Rows[i]["ma_kh"].ToString().Trim() == "" & table2.Rows[i]["so_hieu"].ToString().Trim() == "")
                    {
                        table2.Rows[i]["ma_kh"] = "xoa";
                    }
                    else
                    {
                        table2.Rows[i]["ma_kh"] = table2.Rows[i]["ma_kh"].ToString().ToUpper();
                    }
                    // pt_tt is trimmed and upper-cased so that a sheet value such as " p" passes
                    // the P/T/C check later.
                    table2.Rows[i]["pt_tt"] = table2.Rows[i]["pt_tt"].ToString().Trim().ToUpper();

                    // ng_nhan is overwritten with the session's nsd value on every row, whatever
                    // the sheet held.
                    table2.Rows[i]["ng_nhan"] = nsd.nsd;
                }

                // Rows marked "xoa" above are passed to P_BO_HANG together with that marker value.
                Cthuvien.bang.P_BO_HANG(ref table2, "ma_kh", "xoa");

                //them cot 

                table2.Columns.Add("cot_1");
                // Computed and bookkeeping columns are added without a type, so they default to
                // string like the imported ones.
                table2.Columns.Add("cuoc_bs");
                table2.Columns.Add("p_phi");
                table2.Columns.Add("tong_cuoc", typeof(string));
                table2.Columns.Add("vat");
                table2.Columns.Add("dthu");
                table2.Columns.Add("ghi_chu");
                table2.Columns.Add("ch_ct");
                table2.Columns.Add("so_id");
                table2.Columns.Add("ma_dvi");
                table2.Columns.Add("ma_dvi_htai");
                table2.Columns.Add("ten_ctu");
                table2.Columns.Add("so_id_ctu");
                table2.Columns.Add("ngay_ht");
                table2.Columns.Add("nsd");
                table2.Columns.Add("bang_cuoc");
                try
                {
                    // When the query already read cuoc_phat (unit 920), Add throws a
                    // DuplicateNameException and the catch keeps the imported column.
                    table2.Columns.Add("cuoc_phat");
                }
                catch { }
                table2.Columns.Add("cuoc_phat_bs");
                table2.Columns.Add("c_k");
                table2.Columns.Add("ma_tinh");
                table2.Columns.Add("dthu_qd");
                table2.Columns.Add("cuoc_hx");
                table2.Columns.Add("knoi");
                table2.Columns.Add("so_cod");
                table2.Columns.Add("tien_hd");
                table2.Columns.Add("so_hd");
                table2.Columns.Add("cuoc_cod");
                table2.Columns.Add("cuoc_ct");
                table2.Columns.Add("cuoc_cod_dtac");
                table2.Columns.Add("cuoc_ct_dtac");
                //doi vi tri
                Cthuvien.bang.P_DOI_VTRI(ref table2, "cuoc_bs", "pt_tt");
                // Each new column is paired with an existing one by P_DOI_VTRI; cot_1 serves only
                // as the anchor for ghi_chu and is dropped right after.
                Cthuvien.bang.P_DOI_VTRI(ref table2, "p_phi", "kluong_qd");
                Cthuvien.bang.P_DOI_VTRI(ref table2, "tong_cuoc", "ng_nhan");
                Cthuvien.bang.P_DOI_VTRI(ref table2, "vat", "ng_phat");
                Cthuvien.bang.P_DOI_VTRI(ref table2, "dthu", "khai_gia");
                Cthuvien.bang.P_DOI_VTRI(ref table2, "ghi_chu", "cot_1");

                Cthuvien.bang.P_BO_COT(ref table2, "cot_1");


                // The table name is set before table2 is serialized by bang_xml_full below.
                table2.TableName = "bill";
                DataTable table4;


                if (b_file_bstt == 1)
                {
                    // In the b_file_bstt mode calralix_xa is renamed xa, the table is sent as XML to
                    // CPN_BSTT_EXCEL_NH_KVIET_1, and the returned table replaces table2 entirely,
                    // so every column read later (tinh, huyen, pt_tt, cod, so_id and the rest)
                    // must come back from that call.
                    Cthuvien.bang.P_DOI_TENCOL(ref table2, "calralix_xa", "xa");
                    string xml1 = Cthuvien.bang.bang_xml_full(table2);
                    table4 = dbsql.Fdt_LKE(xml1, "CPN_BSTT_EXCEL_NH_KVIET_1"); //CPN_BSTT_EXCEL_NH_KVIET_1
                    table2 = table4;

                }

                //xac dinh noi gui:

                string vung = "K";
                // vung becomes "C" once any destination code of length 2 is seen; the province
                // lookup is then skipped and tinh is used as ma_tinh directly.
                int huyen = 0, HUYEN_CU = 0;
                if (trang_thai.Text == "Hoàn thành")
                {
                    for (int i = 0; i < table2.Rows.Count; i++)
                    {
                        if (i == 0)
                        {
                            // The first row's tinh length sets the rule for the file: if it is 3,
                            // no later row may have length 2; if it is 2, every row must. E.g.
                            // first "ABC" then "AB" at index 4 stops with a message naming 4.
                            HUYEN_CU = table2.Rows[i]["tinh"].ToString().Length;
                        }
                        huyen = table2.Rows[i]["tinh"].ToString().Length;
                        if (HUYEN_CU == 3 & huyen == 2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + i.ToString()); return;
                        }
                        if (HUYEN_CU == 2 & huyen != 2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + i.ToString()); return;
                        }
                        if (huyen == 2)
                        {
                            vung = "C";
                        }
                        // The note text, held under cuoc_chinh, is copied into ghi_chu before
                        // cuoc_chinh is reused for the main charge.
                        table2.Rows[i]["ghi_chu"] = table2.Rows[i]["cuoc_chinh"].ToString();
                        try
                        {
                            // COD is rounded to a whole amount with Math.Round's default banker's
                            // rounding, e.g. 15000.5 gives 15000 and 15001.5 gives 15002; an
                            // unparsable value only shows a message and the loop goes on.
                            table2.Rows[i]["cod"] = Math.Round(double.Parse(table2.Rows[i]["cod"].ToString()));
                        }
                        catch
                        {
                            MessageBox.Show("loi:tien cod bill thu " + (i + 1).ToString() + ":loi");
                        }

                        // huyen must be exactly "0" or "1"; it is parsed to int later and passed
                        // to the COD tariff calls.
                        string kieu = table2.Rows[i]["huyen"].ToString();
                        if (kieu != "0" & kieu != "1")
                        {
                            MessageBox.Show("loi:thong tin huyen xa bill " + (i + 1).ToString() + ":loi"); // hien thi thong bao loi va dung chuong trinh
                            return;
                        }
                        string s_bs = table2.Rows[i]["pt_tt"].ToString().Trim();
                        // pt_tt, already upper-cased, must be P, T or C; any other value ends the
                        // import.
                        if (s_bs != "P" & s_bs != "T" & s_bs != "C")
                        {
                            MessageBox.Show("loi:thong tin thanh toan " + (i + 1).ToString() + ":loi"); // hien thi thong bao loi va dung chuong trinh
                            return;
                        }
                    }
                }

                // khai_gia is dropped after the checks and before pricing.
                Cthuvien.bang.P_BO_COT(ref table2, "khai_gia");

                Cthuvien.bang.P_CH_GTRI(ref table2, "cuoc_chinh", "ghi_chu"); //clhep gia tri 

                //duyet hoan thanh
                string tam = "", BN_s = "TUPHAT";
                // BN_s names the tariff table: it is written to bang_cuoc and passed in place of
                // the customer code to fetch the _dtac COD rates; units 530 and 630 use their own
                // tables.
                if (b_kieu_cty == "740")
                    BN_s = "TUPHAT";

                if (nsd.ma_dvi == "530")
                    BN_s = "VP"; //xac dinh bang cuoc
                if (nsd.ma_dvi == "630")
                    BN_s = "ASEAN";

                if (trang_thai.Text == "Hoàn thành")
                {
                    Cthuvien.bang.P_DON(ref table2, "ma_kh"); //don bill 
                }//xac dinh bang cuoc

                string GD_D = "K", GD_R = "K";
                // GD_D and GD_R come from the ppnl_dv and ppnl_cod settings and choose the base of
                // the surcharge formula further down.
                if (lenh.FQL_KTRA("ppnl_dv") == "C") GD_D = "C"; if (lenh.FQL_KTRA("ppnl_cod") == "C") GD_R = "C";
                // Rows with so_id "0" or blank get sequential ids from 10001, e.g. three new rows
                // get 10001, 10002 and 10003; in the normal mode so_id was just added empty, so
                // every row is numbered.
                b_id_dong_moi = 10001;
                for (int i = 0; i < table2.Rows.Count; i++)
                {
                    try
                    {
                        if (table2.Rows[i]["so_id"].ToString() == "0" || table2.Rows[i]["so_id"].ToString().Trim() == "") // dnag 1a dong chua luu
                        {
                            table2.Rows[i]["so_id"] = b_id_dong_moi;
                            b_id_dong_moi++;
                        }
                        #region [ ma tinh ]
                        string prvd_na = table2.Rows[i]["tinh"].ToString().Trim();
                        if (prvd_na != "")
                        {
                            // With currency USD no ma_tinh is filled in.
                            if (ma_nt.Text == "USD") { }
                            else
                            {
                                DataTable table5 = new DataTable();
                                if (vung == "K")
                                {

                                    // Looks up tinh in se.b_dt_tinh by ma_tinh and takes the first
                                    // column of the first match as the code; with no match Rows[0]
                                    // throws and the catch stops the import naming the row.
                                    table5 = Cthuvien.bang.Fdt_LOC(se.b_dt_tinh, "ma_tinh", prvd_na);
                                }
                                string ma_tinh_x = prvd_na;
                                try
                                {
                                    if (vung == "K")
                                    {
                                        ma_tinh_x = table5.Rows[0][0].ToString();
                                    }
                                    table2.Rows[i]["ma_tinh"] = ma_tinh_x;
                                }
                                catch
                                {
                                    MessageBox.Show("Lỗi:mã tỉnh dòng" + (i + 1).ToString());
                                    return;
                                }
                            }
                        }
                        #endregion
                        // Rows are priced only under status "Hoàn thành"; otherwise the else
                        // branch zeroes the money columns.
                        if (trang_thai.Text == "Hoàn thành") //xac duyet
                        {
                            table2.Rows[i]["bang_cuoc"] = BN_s;

                            #region[tinh cuoc]

                            tam = table2.Rows[i]["ma_kh"].ToString();
                            // chuong trinh tu tinh toan
                            if (nsd.ma_dvi == "190")
                            {
                                tam = P_HOI_MA_kh(tam);
                            }
                            // The customer code, mapped through P_HOI_MA_kh for unit 190, must
                            // exist in se.b_dt_ma_kh; an unknown code ends the whole import, not
                            // just the row.
                            DataTable table5x = Cthuvien.bang.Fdt_LOC(se.b_dt_ma_kh, "ma", tam);
                            if (table5x.Rows.Count > 0)
                            {
                            }
                            else
                            {
                                MessageBox.Show("loi: Mã kh " + tam + " chưa khai báo");
                                return;
                            }

                            // loai_bp is required and feeds the CPN_MA_COD_SP_CT call; the message
                            // reports the sheet's stt, not the loop index.
                            string LBP = table2.Rows[i]["loai_bp"].ToString();
                            if (LBP == "")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + table2.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                                return;
                            }


                            int huyennh = int.Parse(table2.Rows[i]["huyen"].ToString());
                            // vung_sau holds the sheet's dv value; a positive amount there is
                            // moved into cuoc_bs and vung_sau reset to "0", e.g. dv "5000" gives
                            // cuoc_bs 5000.
                            string vung_cu = table2.Rows[i]["vung_sau"].ToString();
                            if (vung_cu == "0") vung_cu = "";
                            // Every priced row starts from a fixed main charge of 8000 and cuoc_hx
                            // 0; b_phu_phi is reset to 0 for each row before the surcharge
                            // formulas read it.
                            table2.Rows[i]["cuoc_chinh"] = 8000;
                            table2.Rows[i]["cuoc_hx"] = 0;
                            b_phu_phi = 0;

                            if (vung_cu != "" & vung_cu != "0")
                            {
                                int x_tien_bs_1 = 0;
                                try
                                {
                                    x_tien_bs_1 = chuyen_int(vung_cu);
                                }
                                catch { };
                                if (x_tien_bs_1 > 0)
                                {
                                    table2.Rows[i]["cuoc_bs"] = x_tien_bs_1;
                                    table2.Rows[i]["vung_sau"] = "0";
                                }
                                else { }

                            }
                            #region [     tính cod     ]
                            // COD fees are fetched only when cod is not "0"; a blank, non-integer
                            // or above-int.MaxValue cod fails int.Parse and ends the import.
                            if (table2.Rows[i]["cod"].ToString() != "0")
                            {
                                int x_tien_cod = 0;
                                string bill_dtac = table2.Rows[i]["so_hieu"].ToString();
                                try
                                {
                                    x_tien_cod = int.Parse(table2.Rows[i]["cod"].ToString());
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("loi:tien cod dong " + i + ":loi"); // hien thi thong bao loi va dung chuong trinh
                                    return;
                                }

                                // so_cod and so_hd both take so_hieu, and tien_hd keeps the COD
                                // amount as text for the note below.
                                table2.Rows[i]["so_cod"] = bill_dtac;
                                table2.Rows[i]["tien_hd"] = table2.Rows[i]["cod"].ToString();
                                table2.Rows[i]["so_hd"] = bill_dtac;
                                DataTable DT_cod = new DataTable();
                                DataTable DT_ct_dtac = new DataTable();
                                if (x_tien_cod > 0)
                                {
                                    // The listed units use CPN_MA_COD_SP_CT, which also takes
                                    // loai_bp; the rest call CPN_MA_COD_CT with customer code,
                                    // amount, destination and huyen.
                                    if (nsd.ma_dvi == "181" || nsd.ma_dvi == "180" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184" || nsd.ma_dvi == "185" || nsd.ma_dvi == "300" || nsd.ma_dvi == "990")
                                    {
                                        object[] para1 = { tam, x_tien_cod, prvd_na, huyennh, 0, LBP };
                                        DT_cod = dbsql.Fdt_LKE(para1, "CPN_MA_COD_SP_CT");
                                    }
                                    else
                                    {
                                        object[] para1 = { tam, x_tien_cod, prvd_na, huyennh, 0 };
                                        DT_cod = dbsql.Fdt_LKE(para1, "CPN_MA_COD_CT");
                                    }


                                    // The same tariff is queried again with BN_s in place of the
                                    // customer code to fill the _dtac columns.
                                    object[] para2 = { BN_s, x_tien_cod, prvd_na, huyennh, 0 };
                                    DT_ct_dtac = dbsql.Fdt_LKE(para2, "CPN_MA_COD_CT");
                                    // The first row of each result supplies thu_ho and
                                    // chuyen_tien; an empty result throws, and the empty catch
                                    // skips the remaining COD assignments so the row continues
                                    // without those fees.
                                    try
                                    {
                                        table2.Rows[i]["cuoc_cod"] = chuyen_int(DT_cod.Rows[0]["thu_ho"].ToString());
                                        table2.Rows[i]["cuoc_ct"] = DT_cod.Rows[0]["chuyen_tien"].ToString();

                                        table2.Rows[i]["cuoc_cod_dtac"] = chuyen_int(DT_ct_dtac.Rows[0]["thu_ho"].ToString());
                                        table2.Rows[i]["cuoc_ct_dtac"] = DT_ct_dtac.Rows[0]["chuyen_tien"].ToString();




                                        // Both COD fees are added onto the extra charge, e.g.
                                        // cuoc_bs 5000 with thu_ho 10000 and chuyen_tien 3000
                                        // becomes 18000; cuoc_phat_bs gets the BN_s-based fees the
                                        // same way.
                                        table2.Rows[i]["cuoc_bs"] = chuyen_int(table2.Rows[i]["cuoc_bs"].ToString()) + chuyen_int(DT_cod.Rows[0]["thu_ho"].ToString()) + chuyen_int(DT_cod.Rows[0]["chuyen_tien"].ToString());
                                        table2.Rows[i]["cuoc_phat_bs"] = chuyen_int(table2.Rows[i]["cuoc_phat_bs"].ToString()) + chuyen_int(DT_ct_dtac.Rows[0]["thu_ho"].ToString()) + chuyen_int(DT_ct_dtac.Rows[0]["chuyen_tien"].ToString());


                                        // The note is prefixed with " Thu <amount>; " only when
                                        // that exact text is absent, so a note already carrying it
                                        // is left as is; unit 150 never gets the prefix.
                                        string s1cod = " Thu " + Cthuvien.chuyen.CH_CSO(table2.Rows[i]["tien_hd"].ToString(), -1) + "; ";
                                        if ((table2.Rows[i]["ghi_chu"].ToString()).Contains(s1cod) == false)// chưa có thông tin cod 
                                        {
                                            if (nsd.ma_dvi == "150")
                                            {

                                            }
                                            else
                                            {
                                                table2.Rows[i]["ghi_chu"] = s1cod + " " + table2.Rows[i]["ghi_chu"].ToString();
                                            }

                                        }
                                    }
                                    catch (Exception)
                                    { }
                                }
                            }
                            #endregion
                            // The sum of CUOC_CHINH and CUOC_BS (tong_cuoc_vat) is the base for
                            // surcharge, VAT and revenue.
                            double CUOC_CHINH = chuyen_int(table2.Rows[i]["cuoc_chinh"].ToString()); double CUOC_BS = chuyen_int(table2.Rows[i]["cuoc_bs"].ToString());
                            table2.Rows[i]["tong_cuoc"] = (CUOC_BS + CUOC_CHINH).ToString();
                            double CUOC_VAT = 0, TIEN_VAT = 0, p_phi = 0;
                            double tong_cuoc_vat = CUOC_CHINH + CUOC_BS;


                            double CUOC_PHAT = 0;
                            try
                            {
                                // cuoc_phat keeps the sheet value when it parses, otherwise 0.
                                CUOC_PHAT = double.Parse(table2.Rows[i]["cuoc_phat"].ToString());
                            }
                            catch { };
                            // With GD_D "C" the surcharge is taken on the whole charge sum, COD
                            // fees included, otherwise on the main charge only; e.g. if b_phu_phi
                            // were 10 with charges 8000 + 18000, the results would be 2600 and
                            // 800.
                            if (GD_D == "C") // phu phi tinh cho ca cod
                            {
                                if (GD_R == "C")
                                    //tinh phu phi tregn gia tri cod
                                    CUOC_VAT = Math.Round(tong_cuoc_vat * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                else
                                    CUOC_VAT = Math.Round((tong_cuoc_vat - p_phi) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                                CUOC_VAT = Math.Round((double)CUOC_CHINH * b_phu_phi / 100);

                            // The VAT rate comes from ngay_nh as it was before the import resets
                            // it: 10 when CNG_SO of it is below the fixed cutoff, 8 otherwise.
                            if (Cthuvien.chuyen.CNG_SO(ngay_nh.Text) < 20230700)
                            {
                                b_vat = 10; b_vat_dv = 10;
                            }
                            else
                            {
                                b_vat = 8; b_vat_dv = 8;
                            }
                            double CUOC_THUE = (double)b_vat / 100;
                            if (ma_nt.Text == "VND")
                            {

                                if (b_vat > 0)
                                {



                                    // For VND, VAT is taken on charges plus surcharge to 3
                                    // decimals, e.g. (26000 + 0) × 0.08 = 2080; the b_vat_dv zero
                                    // formula taxes main charge and surcharge and adds CUOC_BS /
                                    // (10 + rate) for the extra charge.
                                    if (b_vat_dv == 0) TIEN_VAT = Math.Round((CUOC_CHINH + CUOC_VAT) * CUOC_THUE, 3, MidpointRounding.AwayFromZero) + Math.Round(CUOC_BS / (10 + CUOC_THUE), 3, MidpointRounding.AwayFromZero);
                                    else TIEN_VAT = Math.Round((tong_cuoc_vat + CUOC_VAT) * CUOC_THUE, 3, MidpointRounding.AwayFromZero);

                                }
                                //tinh lai cuoc

                                else
                                {

                                    TIEN_VAT = Math.Round((tong_cuoc_vat + CUOC_VAT) / (10 + CUOC_THUE * 10), 3, MidpointRounding.AwayFromZero);
                                }
                            }
                            else
                            {
                                // Non-VND rows recompute the surcharge on the full charge sum to 3
                                // decimals and VAT to 4 decimals.
                                CUOC_VAT = Math.Round(tong_cuoc_vat * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                                if (b_vat > 0)
                                {
                                    TIEN_VAT = Math.Round((tong_cuoc_vat + CUOC_VAT) * CUOC_THUE, 4, MidpointRounding.AwayFromZero);

                                }
                                else
                                {
                                    TIEN_VAT = Math.Round((tong_cuoc_vat + CUOC_VAT) / (10 + CUOC_THUE * 10), 3, MidpointRounding.AwayFromZero);

                                }
                            }

                            // Revenue is charges plus surcharge plus VAT, e.g. 26000 + 0 + 2080 =
                            // 28080.
                            double dthu_cl = tong_cuoc_vat + CUOC_VAT;
                            if (b_vat > 0)
                            {
                                if (b_vat_dv > 0) dthu_cl = dthu_cl + TIEN_VAT;
                                else dthu_cl = CUOC_CHINH + Math.Round(CUOC_BS / (10 + CUOC_THUE * 10) * 10, 0, MidpointRounding.AwayFromZero) + CUOC_VAT + TIEN_VAT;
                            }


                            // With chk_vat cleared, VAT becomes 0 and revenue the pre-tax sum;
                            // when b_vat is 0, the charges are first divided by 1 + CUOC_THUE.
                            if (!chk_vat.Checked)
                            {
                                if (b_vat == 0)
                                {
                                    CUOC_CHINH = Math.Round(CUOC_CHINH / (1 + CUOC_THUE), 0, MidpointRounding.AwayFromZero);

                                    CUOC_BS = Math.Round(CUOC_BS / (1 + CUOC_THUE), 0, MidpointRounding.AwayFromZero);
                                    tong_cuoc_vat = CUOC_CHINH + CUOC_BS;
                                   
                                    CUOC_VAT = Math.Round(CUOC_VAT / (1 + CUOC_THUE), 0, MidpointRounding.AwayFromZero);
                                   
                                }
                                TIEN_VAT = 0;
                                dthu_cl = tong_cuoc_vat + CUOC_VAT;
                            }

                            // tong_cuoc is overwritten with charges plus surcharge, without VAT;
                            // p_phi carries the surcharge.
                            table2.Rows[i]["tong_cuoc"] = tong_cuoc_vat + CUOC_VAT;

                            table2.Rows[i]["cuoc_phat"] = CUOC_PHAT;
                            table2.Rows[i]["p_phi"] = CUOC_VAT;
                            table2.Rows[i]["vat"] = TIEN_VAT;
                            table2.Rows[i]["dthu"] = dthu_cl;

                            // For USD, dthu_qd is revenue times b_tg rounded to a whole number,
                            // e.g. 12.5 × 24000 = 300000; otherwise it equals dthu.
                            if (ma_nt.Text == "USD")
                            {
                                table2.Rows[i]["dthu_qd"] = Math.Round(dthu_cl * b_tg, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                table2.Rows[i]["dthu_qd"] = dthu_cl;
                            }


                            table2.Rows[i]["ch_ct"] = "1";
                            // Blank fee columns become "0" so later numeric reads see a number.
                            if (table2.Rows[i]["cuoc_bs"].ToString() == "") table2.Rows[i]["cuoc_bs"] = "0";
                            if (table2.Rows[i]["cuoc_phat"].ToString() == "") table2.Rows[i]["cuoc_phat"] = "0";


                            if (table2.Rows[i]["cuoc_phat_bs"].ToString() == "") table2.Rows[i]["cuoc_phat_bs"] = "0";
                            if (DDU == "C") //ddu
                            {
                                // In DDU mode a non-zero doanh_thu replaces dthu and dthu_qd; when
                                // VAT was charged in VND, the charges are rebuilt backward from
                                // that amount.
                                if (table2.Rows[i]["doanh_thu"].ToString() != "" & table2.Rows[i]["doanh_thu"].ToString() != "0")
                                {
                                    double DT_x = double.Parse(table2.Rows[i]["doanh_thu"].ToString());
                                    table2.Rows[i]["dthu"] = DT_x.ToString();
                                    if (ma_nt.Text == "USD")
                                    {
                                        table2.Rows[i]["dthu_qd"] = Math.Round(DT_x * b_tg, 0, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        table2.Rows[i]["dthu_qd"] = DT_x;
                                    }
                                    if (TIEN_VAT > 0)
                                    {
                                        if (ma_nt.Text == "VND")
                                        {
                                            // E.g. at rate 10, doanh_thu 110000 gives VAT 110000 /
                                            // 11 = 10000 and tong_cuoc 100000; with CUOC_BS 18000
                                            // and b_phu_phi 0, cuoc_chinh becomes 82000 and p_phi
                                            // 0, so the parts add back to 110000.
                                            TIEN_VAT = Math.Round(DT_x / (10 + CUOC_THUE * 10));
                                            table2.Rows[i]["vat"] = TIEN_VAT;
                                            table2.Rows[i]["tong_cuoc"] = DT_x - TIEN_VAT;
                                            CUOC_CHINH = Math.Round((DT_x - TIEN_VAT - CUOC_BS) / (1 + b_phu_phi / 100));
                                            table2.Rows[i]["cuoc_chinh"] = CUOC_CHINH;
                                            table2.Rows[i]["p_phi"] = DT_x - TIEN_VAT - CUOC_BS - CUOC_CHINH;
                                        }




                                        else
                                        {
                                            TIEN_VAT = Math.Round(DT_x / (10 + CUOC_THUE * 10), 2);
                                        }

                                    }
                                }
                            }
                            #endregion
                        }
                        else // luu tam
                        {

                            // Unpriced rows keep their sheet data but get zero in every money
                            // column; unit 920 keeps its imported cuoc_phat.
                            table2.Rows[i]["so_cod"] = table2.Rows[i]["so_hieu"];
                            table2.Rows[i]["so_hd"] = table2.Rows[i]["so_hieu"];
                            table2.Rows[i]["cuoc_cod"] = "0";
                            table2.Rows[i]["cuoc_ct"] = "0";
                            table2.Rows[i]["cuoc_cod_dtac"] = "0";
                            table2.Rows[i]["cuoc_ct_dtac"] = "0";
                            table2.Rows[i]["cuoc_bs"] = "0";
                            table2.Rows[i]["cuoc_phat_bs"] = "0";
                            table2.Rows[i]["tong_cuoc"] = "0";
                            if (nsd.ma_dvi == "920")
                            {

                            }
                            else
                            {
                                table2.Rows[i]["cuoc_phat"] = "0";
                            }
                            table2.Rows[i]["p_phi"] = "0";
                            table2.Rows[i]["vat"] = "0";
                            table2.Rows[i]["dthu_qd"] = "0";
                            table2.Rows[i]["dthu"] = "0";
                            // Blank weights default to "0".
                            if (table2.Rows[i]["kluong"].ToString().Trim() == "")
                            {
                                table2.Rows[i]["kluong"] = "0";
                            }
                            if (table2.Rows[i]["kluong_qd"].ToString().Trim() == "")
                            {
                                table2.Rows[i]["kluong_qd"] = "0";

                            }

                            table2.Rows[i]["cuoc_hx"] = "0";
                            table2.Rows[i]["cuoc_chinh"] = "0";
                            table2.Rows[i]["tien_hd"] = "0";
                            table2.Rows[i]["ch_ct"] = "1";
                            table2.Rows[i]["cuoc_bs"] = "0";
                            table2.Rows[i]["cuoc_phat_bs"] = "0";
                        }
                    }
                    catch (Exception er)
                    {
                        // Any other failure in a row stops the import before the grid is bound;
                        // the reported number is i + 2.
                        MessageBox.Show(er.Message + " lỗi dòng " + (i + 2).ToString()); return; //dung chuong trinh
                    }
                }
                // The voucher name and entry date are set to today only after the loop, so pricing
                // used the date that was in ngay_nh beforehand.
                ten_ctu.Text = "Nhap tu dong" + DateTime.Now.ToString("dd/MM/yyyy");
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                if (DDU == "C")
                {
                    // doanh_thu is dropped once its values have served the override.
                    Cthuvien.bang.P_BO_COT(ref table2, "doanh_thu");

                }
                // The finished table is loaded into ultraDataSource1 and bound to gr_lke; the grid
                // helper calls that follow run after binding, so they see the imported rows.
                Cthuvien.bang.bang_ultra(ref ultraDataSource1, table2);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = true;
                b_excel = "C";
                gr_sua(gr_lke);
                chung_tu_tong(gr_lke);
                grid2.P_DAT_STT(gr_lke);
            }
            catch (Exception err)
            {
                // Failures while opening or reading the workbook, reshaping the table or binding
                // are shown here as a plain message.
                MessageBox.Show(err.Message);
            }

        }
    }
}
