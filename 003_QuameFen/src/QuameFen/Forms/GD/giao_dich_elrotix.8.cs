/*
 * Imports a consignment sheet from an Excel file chosen by the user, turns it into a text-only
 * DataTable, checks and prices each row, and binds the result to gr_lke. One method does all of
 * it, in this order: pick the OLE DB provider and a SELECT that depends on b_kieu_cty and the
 * session unit code; normalise and rename columns; add the priced columns; validate rows; price
 * each row. Pricing needs the form fields b_phu_phi, b_vat, b_vat_dv and b_tg, and the controls
 * ma_bcuoc, tinh_gui, ngay_nh, ma_nt and chk_vat. When trang_thai shows "Hoàn thành", rows get
 * full freight, service, COD, surcharge and VAT figures. Otherwise the pricing columns are set to
 * zero. Any failing row stops the import before the grid is bound.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using DevComponents.DotNetBar;
using System.Data.OleDb;
using Infragistics.Win.UltraWinMaskedEdit;
using CrystalDecisions.CrystalReports.Engine;
using Infragistics.Win.UltraWinGrid.ExcelExport;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_elrotix : Cthuvien.fnhap
    {
        private void nhap_file()
        {
            // b_so_id_ctu and b_so_id_sdbs are form state that this import resets every time it
            // runs, and b_so_id_sdbs mirrors the supplementary-file flag b_file_bstt as "1" or
            // "0".
            b_so_id_ctu = "0";
            string var_merge = "K";
            string kiem = "K";
            if (b_file_bstt == 1)
            {
                b_so_id_sdbs = "1";
            }
            else
                b_so_id_sdbs = "0";
            // The session record supplies ma_dvi, which picks the query, the fee procedures and
            // the special cases below, and nsd, which is written into every row's ng_nhan.
            se.se_nsd cl = Cthuvien.se.Fse_KTRA();

            // var_merge "C" marks the units whose query also reads a doanh_thu column; later, a
            // non-zero doanh_thu in the sheet overrides the computed revenue, and the column is
            // dropped before binding.
            if (cl.ma_dvi == "180" || cl.ma_dvi == "181" || cl.ma_dvi == "182" || cl.ma_dvi == "183" || cl.ma_dvi == "184" || cl.ma_dvi == "185" )
            {
                var_merge = "C";
            }

            string textBox = string.Empty;
            DataTable ds = new DataTable();
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            openFileDialog.Title = "Select a Excel file";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
                textBox = openFileDialog.FileName;
            // Cancelling the dialog leaves textBox empty, so nothing is imported and the grid is
            // left as it was.
            if (textBox == string.Empty)
            {
                return;
            }
            else
            {
                try
                {
                    OleDbConnection objConn = new OleDbConnection();
                    // The xlsx test looks at the whole path, not just the extension. Only unit 210
                    // with an xlsx file connects with HDR=NO, and it is the only path where kiem
                    // stays "K", so the first data row is later promoted to column names. The
                    // other providers keep the default header handling, and IMEX=1 with
                    // ImportMixedTypes=Text reads mixed columns as text.
                    if(textBox.Contains("xlsx") & cl.ma_dvi == "210")
                    {
                        objConn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + textBox + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;TypeGuessRows=100;ImportMixedTypes=Text\";";

                    }else if(textBox.Contains("xlsx"))
                    {
                        
                       objConn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + textBox + ";Extended Properties=\"Excel 12.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";

                        kiem = "C";
                    }
                    else
                    {

                        objConn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + textBox + ";Extended Properties=\"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                        kiem = "C";
                    }
                    OleDbDataAdapter da = new OleDbDataAdapter();
                    // The column list depends on these checks, which run in sequence so that a
                    // later match replaces an earlier adapter. The unit-specific queries override
                    // the 740 query, and the "000" layout overrides all of them. If no check
                    // matches, the adapter has no SelectCommand, so Fill throws and the outer
                    // catch shows the message.
                    if (b_kieu_cty == "" || b_kieu_cty == "200")
                    {
                        da = new OleDbDataAdapter("select * from  [Sheet1$]", objConn);
                    }
                    if (b_kieu_cty == "740")
                    {
                        da = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, phong, tinh, quan_huyen, ten_nn as ten_kh, dchi, dien_thoai, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", objConn);
                        if (cl.ma_dvi == "160")
                        {
                            da = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", objConn);
                        }
                    }
                    if( cl.ma_dvi == "920")
                    {
                        da = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia,cuoc_phat from  [Sheet1$]", objConn);

                    }
                    // Unit 310 reads its dien_thoai column under the alias phong, while 150, 330,
                    // 360 and 850 read dien_thoai separately so that it can be folded into the
                    // address further down.
                    if (cl.ma_dvi == "180" || cl.ma_dvi == "181" || cl.ma_dvi == "182" || cl.ma_dvi == "182" || cl.ma_dvi == "183" || cl.ma_dvi == "184" || cl.ma_dvi == "185" )
                    {
                        da = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia, doanh_thu from [Sheet1$] ", objConn);
                    }
                    if (cl.ma_dvi == "150" || cl.ma_dvi == "330" || cl.ma_dvi == "360" || cl.ma_dvi == "850")
                    {
                        da = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dien_thoai, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from [Sheet1$] ", objConn);
                    }
                    if (cl.ma_dvi == "310")
                    {
                        da = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, dien_thoai as phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", objConn);
                    }
                    if (cl.ma_dvi == "631")
                    {
                        da = new OleDbDataAdapter("select * from  [Sheet1$]", objConn);

                    }
                    try
                    {
                        // The kieu_000 option changes the b_kieu_cty field itself, so the "000"
                        // layout also applies to later imports on this form. Errors from the
                        // option lookup are ignored, and the layout then stays as it was.
                        if (Cthuvien.lenh.FQL_KTRA("kieu_000") == "C")
                        {
                            b_kieu_cty = "000";
                        }
                    }
                    catch { }
                    if (b_kieu_cty == "000")
                    {
                        da = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, phong, dien_thoai, ten_nn as ten_kh, dchi, tinh, quan_huyen,calralix_xa, huyen, kluong,so_kien, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", objConn);
                    }
                    da.Fill(ds);
                    // The clone has the same columns but every type is set to string before any
                    // row is imported. ImportRow then stores each cell as text, so later code can
                    // compare with "" and "0" and parse numbers itself.
                    DataTable ds_conv = ds.Clone();
                    for (int i = 0; i < ds_conv.Columns.Count; i++)
                    {
                        ds_conv.Columns[i].DataType = typeof(string);
                    }
                    foreach (DataRow row in ds.Rows)
                    {
                        ds_conv.ImportRow(row);
                    }
                    if (kiem == "K")
                    {

                        // In the HDR=NO case the provider names columns generically, so each
                        // column takes its name from the first row's cell text, and that row is
                        // then deleted so it is not priced as a consignment.
                        for (int i = 0; i < ds_conv.Columns.Count; i++)
                        {
                            ds_conv.Columns[i].ColumnName = ds_conv.Rows[0][i].ToString();
                        }
                        ds_conv.Rows.RemoveAt(0);
                    }

                    if (b_file_bstt == 1)
                    {
                        Cthuvien.bang.P_DON(ref ds_conv, "so_bill");
                    }
                    if (cl.ma_dvi == "150" || cl.ma_dvi == "330" || cl.ma_dvi == "360" || cl.ma_dvi == "850")
                    {
                        for (int i = 0; i < ds_conv.Rows.Count; i++)
                        {
                            // For these units a non-blank phone number is kept by prefixing it to
                            // the address with "***", for example phone 0901 and address "12 Le
                            // Loi" become "0901***12 Le Loi".
                            if (ds_conv.Rows[i]["dien_thoai"].ToString().Trim() != "") ds_conv.Rows[i]["dchi"] = ds_conv.Rows[i]["dien_thoai"].ToString().Trim() + "***" + ds_conv.Rows[i]["dchi"].ToString().Trim();
                        }
                    }
                    if (b_kieu_cty == "000")
                    {
                        // The two column lists name every column the later steps read, including
                        // doanh_thu and cuoc_phat, which only some queries select. The "000" list
                        // also carries calralix_xa and so_kien.
                        Cthuvien.bang.P_BO_COT(ref ds_conv, "stt,so_bill,bill_dtac,loai_bp,ma_kh,phong,dien_thoai,ten_kh,dchi,tinh,quan_huyen,calralix_xa,huyen,kluong,so_kien,dv,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu,cuoc_phat", 1);
                    }
                    else
                    {
                        Cthuvien.bang.P_BO_COT(ref ds_conv, "stt,so_bill,bill_dtac,loai_bp,ma_kh,ten_kh,dien_thoai,phong,tinh,quan_huyen,dchi,huyen,kluong,dv,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu,cuoc_phat", 1);
                    }
                    // The sheet's note column is renamed to cuoc_chinh, so until pricing
                    // overwrites it, cuoc_chinh holds the note text. A fresh ghi_chu column is
                    // added further down, and the note is copied back into it.
                    Cthuvien.bang.P_DOI_TENCOL(ref ds_conv, "ghi_chu", "cuoc_chinh");

                    try
                    {
                        // dv becomes vung_sau, which later holds either a direct extra charge or a
                        // service code, and so_bill becomes so_hieu, the consignment number used
                        // in messages and COD fields.
                        Cthuvien.bang.P_DOI_TENCOL(ref ds_conv, "dv", "vung_sau");
                        Cthuvien.bang.P_DOI_TENCOL(ref ds_conv, "so_bill", "so_hieu");
                    }
                    catch { }

                    if (trang_thai.Text == "Hoàn thành" & b_file_bstt == 0)
                    {
                        Cthuvien.bang.P_DON(ref ds_conv, "ma_kh");
                    }
                    for (int i = 0; i < ds_conv.Rows.Count; i++)
                    {
                        // A row with both customer code and consignment number blank is marked
                        // "xoa", and P_BO_HANG is then called with that marker. Other rows get an
                        // upper-cased customer code. pt_tt is trimmed and upper-cased on every
                        // row, so the later P/T/C check also accepts lower-case input.
                        if (ds_conv.Rows[i]["ma_kh"].ToString().Trim() == "" & ds_conv.Rows[i]["so_hieu"].ToString().Trim()== "")
                        {
                            ds_conv.Rows[i]["ma_kh"] = "xoa";
                        }
                        else
                        {
                            ds_conv.Rows[i]["ma_kh"] = ds_conv.Rows[i]["ma_kh"].ToString().ToUpper();
                        }
                        ds_conv.Rows[i]["pt_tt"] = ds_conv.Rows[i]["pt_tt"].ToString().Trim().ToUpper();
                        ds_conv.Rows[i]["ng_nhan"] = cl.nsd;
                    }
                    Cthuvien.bang.P_BO_HANG(ref ds_conv, "ma_kh", "xoa");
                    ds_conv.Columns.Add("cot_1");
                    ds_conv.Columns.Add("cuoc_bs");
                    ds_conv.Columns.Add("p_phi");
                    ds_conv.Columns.Add("tong_cuoc", typeof(string));
                    ds_conv.Columns.Add("vat");
                    ds_conv.Columns.Add("dthu");
                    ds_conv.Columns.Add("ghi_chu");
                    ds_conv.Columns.Add("ch_ct");
                    ds_conv.Columns.Add("so_id");
                    ds_conv.Columns.Add("ma_dvi");
                    ds_conv.Columns.Add("ma_dvi_htai");
                    ds_conv.Columns.Add("ten_ctu");
                    ds_conv.Columns.Add("so_id_ctu");
                    ds_conv.Columns.Add("ngay_ht");
                    ds_conv.Columns.Add("nsd");
                    ds_conv.Columns.Add("bang_cuoc");
                    try
                    {
                        // The 920 query already selects cuoc_phat, and DataColumnCollection.Add
                        // throws on a duplicate name, so the try lets that sheet column survive
                        // with its values.
                        ds_conv.Columns.Add("cuoc_phat");
                    }
                    catch { }
                    ds_conv.Columns.Add("cuoc_phat_bs");
                    ds_conv.Columns.Add("c_k");
                    ds_conv.Columns.Add("ma_tinh");
                    ds_conv.Columns.Add("dthu_qd");
                    ds_conv.Columns.Add("cuoc_hx");
                    ds_conv.Columns.Add("knoi");
                    ds_conv.Columns.Add("so_cod");
                    ds_conv.Columns.Add("tien_hd");
                    ds_conv.Columns.Add("so_hd");
                    ds_conv.Columns.Add("cuoc_cod");
                    ds_conv.Columns.Add("cuoc_ct");
                    ds_conv.Columns.Add("cuoc_cod_dtac");
                    ds_conv.Columns.Add("cuoc_ct_dtac");

                    Cthuvien.bang.P_DOI_VTRI(ref ds_conv, "cuoc_bs", "pt_tt");
                    Cthuvien.bang.P_DOI_VTRI(ref ds_conv, "p_phi", "kluong_qd");
                    Cthuvien.bang.P_DOI_VTRI(ref ds_conv, "tong_cuoc", "ng_nhan");
                    Cthuvien.bang.P_DOI_VTRI(ref ds_conv, "vat", "ng_phat");
                    Cthuvien.bang.P_DOI_VTRI(ref ds_conv, "dthu", "khai_gia");
                    Cthuvien.bang.P_DOI_VTRI(ref ds_conv, "ghi_chu", "cot_1");
                    Cthuvien.bang.P_BO_COT(ref ds_conv, "cot_1");
                    ds_conv.TableName = "bill";
                    string bang = "";
                    DataTable dt_bang;
                    // For a supplementary file, the table is serialised to XML and sent to
                    // CPN_BSTT_EXCEL_NH_KVIET_1, and the table returned replaces ds_conv. Every
                    // column read below must therefore come back from that procedure, including
                    // so_id, which may already be filled.
                    if (b_file_bstt == 1)
                    {
                        Cthuvien.bang.P_DOI_TENCOL(ref ds_conv, "calralix_xa", "xa");
                        bang = Cthuvien.bang.bang_xml_full(ds_conv);
                        dt_bang = Cthuvien.dbsql.Fdt_LKE(bang, "CPN_BSTT_EXCEL_NH_KVIET_1");
                        ds_conv = dt_bang;
                    }
                    string kiem_huyen = "K";
                    int dem_tinh = 0;
                    int dem_tinh_cu = 0;

                    // All validation rows are checked against the first row's destination code
                    // length, because dem_tinh_cu is set only at index 0. For example, first "HNI"
                    // (3) and a later "HN" (2) fails, and a first row of 2 characters needs every
                    // row to be 2. Any 2-character code sets kiem_huyen to "C", which skips the
                    // province lookup and sets knoi to 1 in pricing.
                    if (trang_thai.Text == "Hoàn thành")
                    {
                        for (int i = 0; i < ds_conv.Rows.Count; i++)
                        {
                            if (i == 0)
                            {
                                dem_tinh_cu = ds_conv.Rows[i]["tinh"].ToString().Length;
                            }
                            dem_tinh = ds_conv.Rows[i]["tinh"].ToString().Length;
                            if (dem_tinh_cu == 3 & dem_tinh == 2)
                            {
                                MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                                return;
                            }
                            if (dem_tinh_cu == 2 & dem_tinh != 2)
                            {
                                MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                                return;
                            }
                            if (dem_tinh == 2)
                            {
                                kiem_huyen = "C";
                            }
                            // This copies the note, now held in cuoc_chinh, into the new ghi_chu
                            // column before cuoc_chinh is overwritten with freight.
                            ds_conv.Rows[i]["ghi_chu"] = ds_conv.Rows[i]["cuoc_chinh"].ToString();
                            try
                            {
                                // COD is rounded to a whole number and stored back as text so that
                                // int.Parse can read it later. A blank or non-numeric value only
                                // shows a message here, but the value is not "0", so int.Parse
                                // fails in the pricing loop and the import stops there.
                                ds_conv.Rows[i]["cod"] = Math.Round(double.Parse( ds_conv.Rows[i]["cod"].ToString()));
                            }
                            catch
                            {
                                MessageBox.Show("loi:tien cod bill thu " + (i + 1).ToString() + ":loi");
                            }
                            string kiem_h = ds_conv.Rows[i]["huyen"].ToString();
                            // The huyen flag must be exactly "0" or "1", because pricing parses it
                            // with int.Parse and passes it to the freight and COD lookups.
                            if (kiem_h != "0" & kiem_h != "1")
                            {
                                MessageBox.Show("loi:thong tin huyen xa bill " + (i + 1).ToString() + ":loi");
                                return;
                            }
                            string kiem_tt = ds_conv.Rows[i]["pt_tt"].ToString().Trim();
                            if (kiem_tt != "P" & kiem_tt != "T" & kiem_tt != "C")
                            {
                                MessageBox.Show("loi:thong tin thanh toan " + (i + 1).ToString() + ":loi");
                                return;
                            }
                        }
                    }
                    DataTable ds1 = ds_conv.Copy();
                    Cthuvien.bang.P_BO_COT(ref ds1, new string[] { "so_hieu", "khai_gia" }, 1);
                    Cthuvien.bang.P_BO_COT(ref ds_conv, "khai_gia");
                    Cthuvien.bang.P_CH_GTRI(ref ds_conv, "cuoc_chinh", "ghi_chu");
                    string makh = "";
                    int huyen = 0;
                    // The rate table comes from ma_bcuoc unless the company type or unit forces a
                    // fixed one. The same bcuoc keys the freight and service lookups and the
                    // partner COD lookup.
                    string bcuoc = ma_bcuoc.SelectedValue.ToString();
                    if (b_kieu_cty == "740") bcuoc = "TUPHAT";
                    if (cl.ma_dvi == "530") bcuoc = "VP";
                    if (cl.ma_dvi == "630") bcuoc = "ASEAN";
                    if (trang_thai.Text == "Hoàn thành")
                    {
                        Cthuvien.bang.P_DON(ref ds_conv, "ma_kh");
                    }
                    string cpp_dv = "K";
                    string cod_dv = "K";
                    // ppnl_dv makes the surcharge apply to base plus extra charges instead of base
                    // only. ppnl_cod is read here but, because thu_ho stays 0 in this method, both
                    // of its branches give the same result.
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_dv") == "C")
                        cpp_dv = "C";
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C")
                        cod_dv = "C";
                    // Rows without an id get sequential ids starting at 10001. For example, three
                    // blank rows receive 10001, 10002 and 10003. Ids already present, such as
                    // those returned by the supplementary-file procedure, are kept.
                    b_id_dong_moi = 10001;
                    for (int i = 0; i < ds_conv.Rows.Count; i++)
                    {
                        try
                        {
                            if (ds_conv.Rows[i]["so_id"].ToString() == "0" || ds_conv.Rows[i]["so_id"].ToString().Trim() == "")
                            {
                                ds_conv.Rows[i]["so_id"] = b_id_dong_moi;
                                b_id_dong_moi++;

                            }
                            string tinh = ds_conv.Rows[i]["tinh"].ToString().Trim();
                            if (tinh != "")
                            {
                                // For USD documents ma_tinh is left unset. For other currencies,
                                // 3-character mode looks the code up in the session province table
                                // and stores the first column of the first match. If nothing
                                // matches, Rows[0] throws, which is reported as a province error
                                // and stops the import.
                                if (ma_nt.Text == "USD")
                                {
                                }
                                else
                                {
                                    DataTable dts_tinh = new DataTable();
                                    if (kiem_huyen == "K")
                                    {
                                        dts_tinh = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_tinh, "ma_tinh", tinh);
                                    }
                                    string tinh_chuyen = tinh;
                                    try
                                    { 
                                    if (kiem_huyen == "K")
                                    {

                                        tinh_chuyen = dts_tinh.Rows[0][0].ToString();
                                    }
                                    ds_conv.Rows[i]["ma_tinh"] = tinh_chuyen;
                                    }
                                     catch
                                    {
                                        MessageBox.Show("Lỗi:mã tỉnh dòng" + (i + 1).ToString());
                                        return;
                                    }
                                }
                            }

                            if (trang_thai.Text == "Hoàn thành")
                            {
                                    ds_conv.Rows[i]["bang_cuoc"] = bcuoc;

                                makh = ds_conv.Rows[i]["ma_kh"].ToString();
                                if (cl.ma_dvi == "190")
                                {
                                    // Unit 190 passes the code through P_HOI_MA_kh before the
                                    // lookup. Every priced row must then find its customer in the
                                    // session customer table's ma column, or the import stops.
                                    makh = P_HOI_MA_kh(makh);
                                }
                                DataTable dq = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_ma_kh, "ma", makh);
                                if(dq.Rows.Count > 0 )
                                {

                                }
                                else
                                {
                                    MessageBox.Show("loi: Mã kh " + makh + " chưa khai báo");
                                    return;
                                }
                                string loai_bp = ds_conv.Rows[i]["loai_bp"].ToString();
                                if (loai_bp == "")
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + ds_conv.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                                    return;
                                }
                                huyen = int.Parse(ds_conv.Rows[i]["huyen"].ToString());
                                string dv = ds_conv.Rows[i]["vung_sau"].ToString();
                                if (dv == "0") dv = "";
                                string kluong = ds_conv.Rows[i]["kluong"].ToString();
                                string tinh_gui = this.tinh_gui.Text;
                                int knoi = 0;
                                if (kiem_huyen == "C") knoi = 1;
                                int ngay_cuoc = chuyen.CNG_SO(ngay_nh.Text);
                                // P_CUOC_CHINH returns the rate row. Column 0 is the base freight,
                                // where "0" means no rate is declared and stops the import; column
                                // 4 goes to cuoc_hx, and column 2 becomes the surcharge percentage
                                // b_phu_phi used for this row.
                                DataTable dt = P_CUOC_CHINH(1, makh, bcuoc, loai_bp, kluong, tinh, huyen, knoi, tinh_gui, ngay_cuoc);

                                if (dt.Rows[0][0].ToString() == "0")
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + ds_conv.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước");
                                    return;
                                }
                                ds_conv.Rows[i]["cuoc_chinh"] = dt.Rows[0][0].ToString();
                                ds_conv.Rows[i]["cuoc_hx"] = dt.Rows[0][4].ToString();
                                b_phu_phi = Cthuvien.chuyen.OBJ_N(dt.Rows[0][2].ToString());
                                double cuoc_chinh, cuoc_bs, tu_do, tu_do_kkh, cuoc_tinh, p_phi, vat, thu_ho, thanh_toan, cuoc_phat;
                                // If vung_sau converts to a positive whole number, it is taken as
                                // the extra charge itself and vung_sau is reset to "0"; for
                                // example, "15000" gives cuoc_bs 15000. Any other value, such as a
                                // code, is priced through P_CUOC_DV, whose one-column result
                                // carries an error text in "loi" that stops the import.
                                if (dv != "" & dv != "0")
                                {
                                    int dem_dv = 0;
                                    try
                                    {
                                        dem_dv = chuyen_int(dv);
                                    }
                                    catch { }
                                    if (dem_dv > 0)
                                    { ds_conv.Rows[i]["cuoc_bs"] = dem_dv; ds_conv.Rows[i]["vung_sau"] = "0"; }
                                    else
                                    {
                                        string tinh_gui2 = this.tinh_gui.Text;
                                        DataTable dt2 = P_CUOC_DV(2, makh, bcuoc, dv, kluong, tinh, huyen, knoi, "0", "0", tinh_gui2, ngay_cuoc);
                                        if (dt2.Rows.Count > 0)
                                        {
                                            if (dt2.Columns.Count == 1)
                                            {
                                                MessageBox.Show(dt2.Rows[0]["loi"].ToString());
                                                return;
                                            }
                                            ds_conv.Rows[i]["cuoc_bs"] = dt2.Rows[0][0].ToString();
                                            ds_conv.Rows[i]["cuoc_phat_bs"] = dt2.Rows[0][1].ToString();
                                        }
                                    }
                                }
                                // Any COD other than "0" sets the COD and invoice numbers to the
                                // consignment number and the invoice amount to the COD. Fees are
                                // looked up only for positive amounts. The customer fee comes from
                                // CPN_MA_COD_SP_CT, keyed also by parcel type, for the listed
                                // units, and from CPN_MA_COD_CT otherwise. The partner fee uses
                                // bcuoc in place of the customer.
                                if (ds_conv.Rows[i]["cod"].ToString() != "0")
                                {
                                    int cod = 0;
                                    string so_hieu_den = ds_conv.Rows[i]["so_hieu"].ToString();
                                    try
                                    {
                                        cod = int.Parse(ds_conv.Rows[i]["cod"].ToString());
                                    }
                                    catch (Exception) { MessageBox.Show("loi:tien cod dong " + i.ToString() + ":loi"); return; }
                                    ds_conv.Rows[i]["so_cod"] = so_hieu_den;
                                    ds_conv.Rows[i]["tien_hd"] = ds_conv.Rows[i]["cod"].ToString();
                                    ds_conv.Rows[i]["so_hd"] = so_hieu_den;
                                    DataTable cod_cs;
                                    DataTable cod_dtac;
                                    cod_cs = new DataTable();
                                    cod_dtac = new DataTable();
                                    if (cod > 0)
                                    {
                                        if (cl.ma_dvi == "181" || cl.ma_dvi == "180" || cl.ma_dvi == "182" || cl.ma_dvi == "183" || cl.ma_dvi == "184" || cl.ma_dvi == "185" || cl.ma_dvi == "300" || cl.ma_dvi == "990")
                                        {
                                            object[] gt_dt = new object[] { makh, cod, tinh, huyen, 0, loai_bp };
                                            cod_cs = Cthuvien.dbsql.Fdt_LKE(gt_dt, "CPN_MA_COD_SP_CT");
                                        }
                                        else
                                        {
                                            object[] gt_dt = new object[] { makh, cod, tinh, huyen, 0 };
                                            cod_cs = Cthuvien.dbsql.Fdt_LKE(gt_dt, "CPN_MA_COD_CT");
                                        }
                                        object[] gt_dt2 = new object[] { bcuoc, cod, tinh, huyen, 0 };
                                        cod_dtac = Cthuvien.dbsql.Fdt_LKE(gt_dt2, "CPN_MA_COD_CT");
                                        try
                                        {
                                            // The collection and transfer fees are added to the
                                            // extra charges. For example, cuoc_bs 15000, thu_ho
                                            // 10000 and chuyen_tien 5000 give 30000, and the
                                            // partner fees are added to cuoc_phat_bs the same way.
                                            // If either lookup returns no row, the exception is
                                            // swallowed and the row keeps its earlier charges.
                                            ds_conv.Rows[i]["cuoc_cod"] = chuyen_int(cod_cs.Rows[0]["thu_ho"].ToString());
                                            ds_conv.Rows[i]["cuoc_ct"] = cod_cs.Rows[0]["chuyen_tien"].ToString();
                                            ds_conv.Rows[i]["cuoc_cod_dtac"] = chuyen_int(cod_dtac.Rows[0]["thu_ho"].ToString());
                                            ds_conv.Rows[i]["cuoc_ct_dtac"] = cod_dtac.Rows[0]["chuyen_tien"].ToString();
                                            ds_conv.Rows[i]["cuoc_bs"] = chuyen_int(ds_conv.Rows[i]["cuoc_bs"].ToString()) + chuyen_int(cod_cs.Rows[0]["thu_ho"].ToString()) + chuyen_int(cod_cs.Rows[0]["chuyen_tien"].ToString());
                                            ds_conv.Rows[i]["cuoc_phat_bs"] = chuyen_int(ds_conv.Rows[i]["cuoc_phat_bs"].ToString()) + chuyen_int(cod_dtac.Rows[0]["thu_ho"].ToString()) + chuyen_int(cod_dtac.Rows[0]["chuyen_tien"].ToString());
                                            // A " Thu <amount>; " prefix is added to the note
                                            // once, because the Contains check prevents a second
                                            // copy. Unit 150 never gets the prefix.
                                            string tien_hang = " Thu " + Cthuvien.chuyen.CH_CSO(ds_conv.Rows[i]["tien_hd"].ToString(),-1) + "; ";
                                            if (!ds_conv.Rows[i]["ghi_chu"].ToString().Contains(tien_hang))
                                            {
                                                if (cl.ma_dvi == "150" )
                                                {

                                                }
                                                else
                                                {
                                                    ds_conv.Rows[i]["ghi_chu"] = tien_hang + " " + ds_conv.Rows[i]["ghi_chu"].ToString();

                                                }
                                            }
                                        }
                                        catch (Exception) { }
                                    }
                                }
                                cuoc_chinh = chuyen_int(ds_conv.Rows[i]["cuoc_chinh"].ToString());
                                cuoc_bs = chuyen_int(ds_conv.Rows[i]["cuoc_bs"].ToString());
                                ds_conv.Rows[i]["tong_cuoc"] = (cuoc_bs + cuoc_chinh).ToString();
                                tu_do = 0;
                                tu_do_kkh = 0;
                                thu_ho = 0;
                                // cuoc_tinh is base plus extras. With ppnl_dv on, the surcharge is
                                // taken on cuoc_tinh, for example (20000 + 30000) × 15 / 100 =
                                // 7500. Otherwise it is taken on the base only, giving 20000 × 15
                                // / 100 = 3000, and plain Math.Round then rounds halves to even.
                                cuoc_tinh = cuoc_chinh + cuoc_bs;
                                cuoc_phat = 0;
                                try
                                {
                                    cuoc_phat = double.Parse(ds_conv.Rows[i]["cuoc_phat"].ToString());
                                }
                                catch { }
                                if (cpp_dv == "C")
                                {
                                    if (cod_dv == "C")
                                        p_phi = Math.Round((cuoc_tinh) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                    else
                                        p_phi = Math.Round((cuoc_tinh - thu_ho) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                }
                                else
                                    p_phi = Math.Round(cuoc_chinh * b_phu_phi / 100);

                                // The VAT rate depends on the number made from ngay_nh. Below the
                                // threshold, b_vat and b_vat_dv are 10; otherwise they are 8. The
                                // fields are set for each row before pt_vat is derived from b_vat
                                // divided by 100.
                                if (chuyen.CNG_SO(ngay_nh.Text) < 20230700)
                                {
                                    b_vat = 10; b_vat_dv = 10;
                                }
                                else
                                {
                                    b_vat = 8; b_vat_dv = 8;
                                }
                                double pt_vat = b_vat / 100;
                                // For VND with a positive rate and service VAT, VAT is (cuoc_tinh
                                // + p_phi) × pt_vat rounded to 3 decimals. USD recomputes the
                                // surcharge on cuoc_tinh to 3 decimals and rounds VAT to 4.
                                if (ma_nt.Text == "VND")
                                {
                                    if (b_vat > 0)
                                    {
                                        if (b_vat_dv == 0)
                                            vat = (Math.Round((cuoc_chinh + p_phi) * pt_vat, 3, MidpointRounding.AwayFromZero)) + (Math.Round((cuoc_bs) / (10 + pt_vat), 3, MidpointRounding.AwayFromZero));
                                        else
                                            vat = Math.Round(((cuoc_tinh) + p_phi) * pt_vat, 3, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        vat = Math.Round(((cuoc_tinh) + p_phi) / (10 + pt_vat * 10), 3, MidpointRounding.AwayFromZero);
                                    }
                                }
                                else
                                {
                                    p_phi = Math.Round((cuoc_tinh) * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                                    if (b_vat > 0)
                                    {
                                        vat = Math.Round(((cuoc_tinh) + p_phi) * pt_vat, 4, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        vat = Math.Round(((cuoc_tinh) + p_phi) / (10 + pt_vat * 10), 3, MidpointRounding.AwayFromZero);
                                    }

                                }
                                // The payable amount is charges plus surcharge, and VAT is added
                                // when both rates are positive.
                                thanh_toan = (cuoc_tinh) + p_phi;
                                if (b_vat > 0)
                                {
                                    if (b_vat_dv > 0) thanh_toan += vat;
                                    else thanh_toan = cuoc_chinh + Math.Round(cuoc_bs / (10 + pt_vat * 10) * 10, 0, MidpointRounding.AwayFromZero) + p_phi + vat;
                                }
                                // With chk_vat unchecked, VAT is zeroed and the payable amount is
                                // charges plus surcharge only. Base, extras and surcharge are
                                // divided back out by (1 + pt_vat) only when b_vat is 0.
                                if (chk_vat.Checked==false) 
                                {
                                    if(b_vat == 0)
                                    {
                                        cuoc_chinh = Math.Round(cuoc_chinh/ (1 + pt_vat), 0, MidpointRounding.AwayFromZero);
                                        cuoc_bs = Math.Round(cuoc_bs / (1 + pt_vat), 0, MidpointRounding.AwayFromZero);
                                        cuoc_tinh = cuoc_chinh + cuoc_bs;
                                        p_phi = Math.Round(p_phi / (1 + pt_vat), 0, MidpointRounding.AwayFromZero); ;

                                    }    
                                    vat = 0;
                                    thanh_toan = (cuoc_tinh) + p_phi;
                                }    
                                ds_conv.Rows[i]["tong_cuoc"] = cuoc_tinh + p_phi;
                                ds_conv.Rows[i]["cuoc_phat"] = cuoc_phat;
                                ds_conv.Rows[i]["p_phi"] = p_phi;
                                ds_conv.Rows[i]["vat"] = vat;
                                ds_conv.Rows[i]["dthu"] = thanh_toan;
                                // dthu_qd is the payable amount in local terms. For USD it is
                                // multiplied by the exchange rate b_tg and rounded to a whole
                                // number; otherwise it equals dthu.
                                if (ma_nt.Text == "USD")
                                {
                                    ds_conv.Rows[i]["dthu_qd"] = Math.Round((thanh_toan * b_tg), 0, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    ds_conv.Rows[i]["dthu_qd"] = thanh_toan;
                                }
                                ds_conv.Rows[i]["ch_ct"] = "1";
                                // Blank charge cells become "0", so the grid and later sums see a
                                // number in every priced row.
                                if (ds_conv.Rows[i]["cuoc_bs"].ToString() == "") ds_conv.Rows[i]["cuoc_bs"] = "0";
                                if (ds_conv.Rows[i]["cuoc_phat"].ToString() == "") ds_conv.Rows[i]["cuoc_phat"] = "0";
                                if (ds_conv.Rows[i]["cuoc_phat_bs"].ToString() == "") ds_conv.Rows[i]["cuoc_phat_bs"] = "0";
                                if (var_merge == "C")
                                {
                                    // For var_merge units, a non-zero sheet revenue replaces dthu.
                                    // For VND rows with VAT, tong_cuoc becomes the amount net of
                                    // the VAT taken out of it. The base is backed out of the
                                    // surcharge as (net − extras) / (1 + rate / 100), for example
                                    // net 100000, extras 0 and rate 25 give base 80000, and p_phi
                                    // receives the remainder, 20000.
                                    if (ds_conv.Rows[i]["doanh_thu"].ToString() != ""  & ds_conv.Rows[i]["doanh_thu"].ToString() != "0")
                                    {
                                        double doanh_thu = double.Parse(ds_conv.Rows[i]["doanh_thu"].ToString());
                                        ds_conv.Rows[i]["dthu"] = doanh_thu.ToString();

                                        if (ma_nt.Text == "USD")
                                        {
                                            ds_conv.Rows[i]["dthu_qd"] = Math.Round((doanh_thu * b_tg), 0, MidpointRounding.AwayFromZero);
                                        }
                                        else
                                        {
                                            ds_conv.Rows[i]["dthu_qd"] = doanh_thu;
                                        }
                                        if (vat > 0)
                                        {
                                            if (ma_nt.Text == "VND")
                                            {
                                                vat = Math.Round(doanh_thu / (10 + pt_vat * 10));
                                                ds_conv.Rows[i]["vat"] = vat;
                                                ds_conv.Rows[i]["tong_cuoc"] = doanh_thu - vat;
                                                cuoc_chinh = Math.Round((doanh_thu - vat - cuoc_bs) / (1 + b_phu_phi / 100));
                                                ds_conv.Rows[i]["cuoc_chinh"] = cuoc_chinh;
                                                ds_conv.Rows[i]["p_phi"] = doanh_thu - vat - cuoc_bs - cuoc_chinh;

                                            }
                                            else
                                            {
                                                vat = Math.Round(doanh_thu / ((10 + pt_vat * 10)), 2);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Rows that are not completed keep their numbers and weights but
                                // get zero for every charge, COD fee and revenue field. Unit 920
                                // keeps the cuoc_phat value read from its sheet, and blank weights
                                // become "0".
                                ds_conv.Rows[i]["so_cod"] = ds_conv.Rows[i]["so_hieu"];
                                ds_conv.Rows[i]["so_hd"] = ds_conv.Rows[i]["so_hieu"];
                                ds_conv.Rows[i]["cuoc_cod"] = "0";
                                ds_conv.Rows[i]["cuoc_ct"] = "0";
                                ds_conv.Rows[i]["cuoc_cod_dtac"] = "0";
                                ds_conv.Rows[i]["cuoc_ct_dtac"] = "0";
                                ds_conv.Rows[i]["cuoc_bs"] = "0";
                                ds_conv.Rows[i]["cuoc_phat_bs"] = "0";
                                ds_conv.Rows[i]["tong_cuoc"] = "0";
                                if (cl.ma_dvi == "920")
                                {

                                }
                                else
                                {
                                    ds_conv.Rows[i]["cuoc_phat"] = "0";
                                }
                                ds_conv.Rows[i]["p_phi"] = "0";
                                ds_conv.Rows[i]["vat"] = "0";
                                ds_conv.Rows[i]["dthu_qd"] = "0";
                                ds_conv.Rows[i]["dthu"] = "0";
                                if (ds_conv.Rows[i]["kluong"].ToString().Trim() == "")
                                {
                                    ds_conv.Rows[i]["kluong"] = "0";
                                }
                                if (ds_conv.Rows[i]["kluong_qd"].ToString().Trim() == "")
                                {
                                    ds_conv.Rows[i]["kluong_qd"] = "0";
                                }
                                ds_conv.Rows[i]["cuoc_hx"] = "0";
                                ds_conv.Rows[i]["cuoc_chinh"] = "0";
                                ds_conv.Rows[i]["tien_hd"] = "0";
                                ds_conv.Rows[i]["ch_ct"] = "1";
                                ds_conv.Rows[i]["cuoc_bs"] = "0";
                                ds_conv.Rows[i]["cuoc_phat_bs"] = "0";
                            }
                        }
                        catch (Exception zz)
                        {
                            // Any failure in a row shows its message with a row number and ends
                            // the import, so the grid is not rebound with a partial table.
                            MessageBox.Show(zz.Message + " lỗi dòng " + (i + 2).ToString());
                            return;
                        }
                    }
                    // The document title and ngay_nh are set to today only after pricing. The VAT
                    // rate above was chosen from the date shown before the import.
                    ten_ctu.Text = "Nhap tu dong" + DateTime.Now.ToString("dd/MM/yyyy");
                    ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                    if (var_merge == "C")
                    {
                        Cthuvien.bang.P_BO_COT(ref ds_conv, "doanh_thu");
                    }
                    // The finished table is copied into ultraDataSource1 and bound to gr_lke.
                    // b_excel "C" records that the grid came from a file. gr_sua, chung_tu_tong
                    // and P_DAT_STT are then applied to the bound grid.
                    Cthuvien.bang.bang_ultra(ref ultraDataSource1, ds_conv);
                    gr_lke.DataSource = ultraDataSource1;
                    btnchon.Visible = true;
                    b_excel = "C";
                    gr_sua(gr_lke);
                    chung_tu_tong(gr_lke);
                    grid2.P_DAT_STT(gr_lke);
                }
                catch (Exception zz)
                {
                    MessageBox.Show(zz.Message);
                    return;
                }
            }
        }
    }
}
