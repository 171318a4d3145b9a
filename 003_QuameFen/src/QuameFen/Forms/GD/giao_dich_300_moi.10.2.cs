/*
 * Imports a bill list from an Excel sheet into the form's grid and prices each row. nhap_file
 * reads Sheet1 through OLE DB and copies it into a table whose columns are all strings. It then
 * renames and adds columns, serialises the table to XML and replaces it with the result of the
 * CPN_GD_BP_PTICH_DCHI_300 procedure. When trang_thai shows "Hoàn thành", each row is validated
 * and its charges, VAT and dthu are computed. Several form fields are written along the way
 * (b_id_dong_moi, b_phu_phi, b_vat, b_excel, ngay_nh). tinh_cuoc_chinh and tinh_cuoc_bs are
 * separate lookups that return a base charge value and a parameter table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300_moi : Cthuvien.fnhap
    {
        /// <summary>
        /// Lets the user pick an .xls or .xlsx file, transforms Sheet1 into the bill table and
        /// binds it to gr_lke; on a validation failure it shows a message and returns before
        /// anything is bound.
        /// </summary>
        private void nhap_file()
        {
            // Resets the form's document id before each import; b_so_id_sdbs below records whether
            // this is a b_file_bstt == 1 import.
            b_so_id_ctu = "0";

            // loai_ex "C" later means a doanh_thu column from the procedure result overrides the
            // computed dthu and is dropped before binding.
            string loai_ex = "K";
            // k_bill stays "K" only on the .xlsx path for unit 210, where the sheet is opened with
            // HDR=NO and the first data row is turned into column names further down.
            string k_bill = "K"; //bo bill
            if (b_file_bstt == 1)
            {
                b_so_id_sdbs = "1";
            }
            else b_so_id_sdbs = "0";
            se.se_nsd nsd_f = se.Fse_KTRA();
            // Units 180 to 185 get loai_ex "C", which enables the doanh_thu override in the
            // pricing loop.
            if (nsd_f.ma_dvi == "180" || nsd_f.ma_dvi == "181"
                || nsd_f.ma_dvi == "182" || nsd_f.ma_dvi == "183" || nsd_f.ma_dvi == "184"
                || nsd_f.ma_dvi == "185")
            {
                loai_ex = "C";
            }
            string path = string.Empty;
            DataTable tbl = new DataTable();
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            ofd.Title = "Select a Excel file";

            // Cancelling the dialog leaves path empty, and the method returns before opening any
            // connection.
            if (ofd.ShowDialog() == DialogResult.OK)
                path = ofd.FileName;

            if (path == string.Empty)
                return;
            try
            {
                            OleDbConnection conn = new OleDbConnection();

                // The ACE 12.0 provider is used for .xlsx and the Jet 4.0 provider for .xls.
                // IMEX=1 with ImportMixedTypes=Text makes mixed columns come back as text. The
                // test is a plain Contains, so any path containing "xlsx" takes the first two
                // branches.
                if (path.Contains("xlsx") & nsd_f.ma_dvi=="210")
                {
                    conn.ConnectionString= @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;TypeGuessRows=100;ImportMixedTypes=Text\";";
                }
                else if (path.Contains("xlsx"))
                {
                    conn.ConnectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Extended Properties=\"Excel 12.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    k_bill = "C";
                }
                else
                {
                    conn.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";Extended Properties=\"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    k_bill = "C";
                }
                OleDbDataAdapter oleda = new OleDbDataAdapter();
                // The query names the columns the rest of the method relies on and aliases ten_nn
                // as ten_kh. A sheet without these headers makes Fill throw, and the outer catch
                // shows the message.
                oleda = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, phong, dien_thoai, ten_nn as ten_kh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", conn);
                oleda.Fill(tbl);
                // Clone copies only the schema. Column types may be changed only while a table has
                // no rows, so the types are switched to string before ImportRow copies the data in
                // as strings.
                DataTable tbl1 = tbl.Clone();
                for (int i = 0; i < tbl1.Columns.Count; i++)
                {
                    tbl1.Columns[i].DataType = typeof(string);
                }
                foreach (DataRow dr1 in tbl.Rows)
                {
                    tbl1.ImportRow(dr1);
                }

                // On the headerless path, row 0 holds the real headers: each column takes the text
                // of its cell in row 0, and that row is then removed.
                if (k_bill == "K")
                {
                    for (int i = 0; i < tbl1.Columns.Count; i++)
                    {
                        tbl1.Columns[i].ColumnName = tbl1.Rows[0][i].ToString();
                    }
                    tbl1.Rows.RemoveAt(0);
                }
                // For b_file_bstt == 1 the table is passed through bang.P_DON keyed on so_bill
                // before any renaming, because so_bill is renamed to so_hieu a few lines later.
                if (b_file_bstt == 1)
                {
                    bang.P_DON(ref tbl1, "so_bill");
                }
                // For units 150, 330, 360 and 850, a non-blank phone is prefixed to the address
                // with "***". For example, dien_thoai "0901" and dchi "A St" become "0901***A St".
                // Rows with a blank phone keep dchi unchanged.
                if (nsd_f.ma_dvi == "150"
                    || nsd_f.ma_dvi == "330" || nsd_f.ma_dvi == "360" || nsd_f.ma_dvi == "850")
                {
                    for (int i = 0; i < tbl1.Rows.Count; i++)
                    {
                        if (tbl1.Rows[i]["dien_thoai"].ToString().Trim() != "")
                            tbl1.Rows[i]["dchi"] = tbl1.Rows[i]["dien_thoai"].ToString().Trim() + "***" + tbl1.Rows[i]["dchi"].ToString().Trim();
                    }
                }
                // The column list repeats the SELECT list in the same order, with ten_kh in place
                // of ten_nn.
                bang.P_BO_COT(ref tbl1, "stt,so_bill,bill_dtac,loai_bp,ma_kh,phong,dien_thoai,ten_kh,dchi,huyen,kluong,dv,cod,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia", 1);
                    // The sheet's ghi_chu column becomes cuoc_chinh. A new, empty ghi_chu column
                    // is added later and is what the COD note is written into.
                    bang.P_DOI_TENCOL(ref tbl1, "ghi_chu", "cuoc_chinh");
                // Errors from these two renames are swallowed, so the import goes on with whatever
                // names the table then has. Later code still reads vung_sau and so_hieu by name.
                try
                {
                    bang.P_DOI_TENCOL(ref tbl1, "dv", "vung_sau");
                    bang.P_DOI_TENCOL(ref tbl1, "so_bill", "so_hieu");
                }
                catch { }
               

                // In "Hoàn thành" status for a normal file, bang.P_DON is applied on ma_kh before
                // rows are marked.
                if (trang_thai.Text == "Hoàn thành" & b_file_bstt == 0)
                {
                    bang.P_DON(ref tbl1, "ma_kh");
                }
   
                // A row whose ma_kh and so_hieu are both blank gets the marker "xoa", which
                // P_BO_HANG then receives as its filter value. Other rows have ma_kh upper-cased,
                // and every row has pt_tt trimmed and upper-cased so the later P/T/C check is
                // case-insensitive.
                for (int i = 0; i < tbl1.Rows.Count; i++)
                {
                    if (tbl1.Rows[i]["ma_kh"].ToString().Trim() == "" & tbl1.Rows[i]["so_hieu"].ToString().Trim() == "")
                    {
                        tbl1.Rows[i]["ma_kh"] = "xoa";
                    }
                    else
                    {
                        tbl1.Rows[i]["ma_kh"] = tbl1.Rows[i]["ma_kh"].ToString().ToUpper();
                    }
                    tbl1.Rows[i]["pt_tt"] = tbl1.Rows[i]["pt_tt"].ToString().Trim().ToUpper();
                }
                bang.P_BO_HANG(ref tbl1, "ma_kh", "xoa");
                // Adds the charge and bookkeeping columns the procedures and the grid expect, all
                // untyped, so they default to string. cot_1 is only a placeholder used in the
                // P_DOI_VTRI calls and is dropped right after.
                tbl1.Columns.Add("cot_1");
                tbl1.Columns.Add("cuoc_bs");
                tbl1.Columns.Add("p_phi");
                tbl1.Columns.Add("tong_cuoc", typeof(string));
                tbl1.Columns.Add("vat");
                tbl1.Columns.Add("dthu");
                tbl1.Columns.Add("ghi_chu");
                tbl1.Columns.Add("ch_ct");
                tbl1.Columns.Add("so_id");
                tbl1.Columns.Add("ma_dvi");
                tbl1.Columns.Add("ma_dvi_htai");
                tbl1.Columns.Add("ten_ctu");
                tbl1.Columns.Add("so_id_ctu");
                tbl1.Columns.Add("ngay_ht");
                tbl1.Columns.Add("nsd");
                tbl1.Columns.Add("bang_cuoc");
                // cuoc_phat is added inside a try so that an existing cuoc_phat column does not
                // stop the import.
                try { 
                    tbl1.Columns.Add("cuoc_phat");
                } catch { }
                tbl1.Columns.Add("cuoc_phat_bs");
                tbl1.Columns.Add("c_k");
                tbl1.Columns.Add("ma_tinh");
                tbl1.Columns.Add("dthu_qd");
                tbl1.Columns.Add("cuoc_hx");
                tbl1.Columns.Add("knoi");
                tbl1.Columns.Add("so_cod");
                tbl1.Columns.Add("tien_hd");
                tbl1.Columns.Add("so_hd");
                tbl1.Columns.Add("cuoc_cod");
                tbl1.Columns.Add("cuoc_ct");
                tbl1.Columns.Add("cuoc_cod_dtac");
                tbl1.Columns.Add("cuoc_ct_dtac");
                tbl1.Columns.Add("cuoc_kgia");
                bang.P_DOI_VTRI(ref tbl1, "cuoc_bs", "pt_tt");
                bang.P_DOI_VTRI(ref tbl1, "p_phi", "kluong_qd");
                bang.P_DOI_VTRI(ref tbl1, "tong_cuoc", "ng_nhan");
                bang.P_DOI_VTRI(ref tbl1, "vat", "ng_phat");
                bang.P_DOI_VTRI(ref tbl1, "dthu", "khai_gia");
                bang.P_DOI_VTRI(ref tbl1, "ghi_chu", "cot_1");
                bang.P_BO_COT(ref tbl1, "cot_1");
// The table name "bill" is set before serialising, since it becomes part of the XML passed to the
// procedure.
tbl1.TableName = "bill";
                string mang = bang.bang_xml_full(tbl1);
                // tin0 keeps this procedure result even if tbl1 is replaced below. The pricing
                // loop looks rows up in tin0 by stt to read cuoc_chinh, cuoc_hx, p_phi, cuoc_bs
                // and tinh.
                DataTable tin0 = dbsql.Fdt_LKE(mang, "CPN_GD_BP_PTICH_DCHI_300");
                tbl1 = tin0;
                // For b_file_bstt == 1, the result goes through a second procedure, and that
                // output becomes the working table.
                if (b_file_bstt == 1)
                {
                    string mang1 = bang.bang_xml(tbl1);
                    DataTable tin1 = dbsql.Fdt_LKE(mang1, "CPN_BSTT_EXCEL_NH_300_2");
                    tbl1 = tin1;
                }
                // b_tinh_13 becomes "C" when rows carry a 2-character tinh. It then skips the
                // ma_tinh lookup in se.b_dt_tinh and sets b_hoan.
                string b_tinh_13 = "K";
                int b_tinh_can = 0;
                int b_tinh_cu = 0;
                // The whole file must keep one tinh length class, fixed by row 0. If row 0 has
                // length 3, any later row of length 2 fails. If row 0 has length 2, any row not of
                // length 2 fails. For example, lengths 3,3,2 stop at row 2, and 2,2,3 stop at row
                // 2.
                if (trang_thai.Text == "Hoàn thành")
                {
                    for (int i = 0; i < tbl1.Rows.Count; i++)
                    {
                        if (i == 0)
                        {
                            b_tinh_can = tbl1.Rows[i]["tinh"].ToString().Length;
                        }
                        b_tinh_cu = tbl1.Rows[i]["tinh"].ToString().Length;
                        if (b_tinh_can == 3 & b_tinh_cu == 2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                            return;
                        }
                        if (b_tinh_can == 2 & b_tinh_cu != 2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                            return;
                        }
                        if (b_tinh_cu == 2)
                        {
                            b_tinh_13 = "C";
                        }
                        try
                        {
                            // cod is rounded to a whole number here, so the int.Parse in the
                            // pricing loop can read it. A non-numeric cod only shows a message and
                            // leaves the value as it was.
                            tbl1.Rows[i]["cod"] = Math.Round(double.Parse(tbl1.Rows[i]["cod"].ToString()));
                        }
                        catch
                        {
                            MessageBox.Show("loi:tien cod bill thu " + (i + 1).ToString() + ":loi");
                        }
                        string tbl1_huyen = tbl1.Rows[i]["huyen"].ToString();
                        // huyen must be exactly "0" or "1". It is later parsed to an int and
                        // passed to the COD procedures.
                        if (tbl1_huyen != "0" & tbl1_huyen != "1")
                        {
                            MessageBox.Show("loi:thong tin huyen xa bill " + (i + 1).ToString() + ":loi");
                            return;
                        }
                        string tbl1_pthuc = tbl1.Rows[i]["pt_tt"].ToString().Trim();
                        // After the earlier trim and upper-casing, only P, T or C are accepted as
                        // pt_tt.
                        if (tbl1_pthuc != "P" & tbl1_pthuc != "T" & tbl1_pthuc != "C")
                        {
                            MessageBox.Show("loi:thong tin thanh toan " + (i + 1).ToString() + ":loi");
                            return;
                        }
                    }
                }
                DataTable tbl0_tam;
                string tbl0_ma_kh_dtac;

                // tbl0_tam is a copy of the table before khai_gia is removed from tbl1.
                tbl0_tam = tbl1.Copy();
                bang.P_BO_COT(ref tbl0_tam, new string[] { "so_hieu", "khai_gia" }, 1);
                bang.P_BO_COT(ref tbl1, "khai_gia");
                tbl0_ma_kh_dtac = "";
                
                // The rate table comes from the ma_bcuoc combo unless b_kieu_cty 740 or unit 530
                // or 630 forces a fixed code. The same b_ma_bcuoc is written to each row's
                // bang_cuoc and used for the partner COD lookup.
                string b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
                if (b_kieu_cty == "740") b_ma_bcuoc = "TUPHAT"; //tuphat.cochan
                if (nsd_f.ma_dvi == "530")b_ma_bcuoc="VP";
                if (nsd_f.ma_dvi == "630") b_ma_bcuoc = "ASEAN";
                if (trang_thai.Text == "Hoàn thành")
                {
                    bang.P_DON(ref tbl1, "ma_kh");
                }
                string b_vat_kt = "K"; //ma don vi trien khai
                string b_cod_kt = "K";
                // Both flags come from lenh.FQL_KTRA and decide the surcharge base below; b_cod_kt
                // is consulted only when b_vat_kt is "C".
                if (lenh.FQL_KTRA("ppnl_dv") == "C") b_vat_kt = "C";
                if (lenh.FQL_KTRA("ppnl_cod") == "C") b_cod_kt = "C";
                // New ids start at 10001 on every import. A row whose so_id is "0" or blank gets
                // the next one, so three such rows get 10001, 10002 and 10003, while rows that
                // already have an id are left as they are.
                b_id_dong_moi = 10001;
                string b_stt = "";
                int b_tk = 0;
                for (int i = 0; i < tbl1.Rows.Count; i++)
                {

                    try
                    {
                        if (tbl1.Rows[i]["so_id"].ToString() == "0" || tbl1.Rows[i]["so_id"].ToString().Trim() == "")
                        {
                            tbl1.Rows[i]["so_id"] = b_id_dong_moi;
                            b_id_dong_moi = b_id_dong_moi + 1;
                        }
                        // For a non-blank tinh outside USD, ma_tinh is either the tinh itself
                        // (when b_tinh_13 is "C") or the first column of the first se.b_dt_tinh
                        // row matched on ma_tinh. No match makes Rows[0] throw, which is reported
                        // as a bad province code, and the import stops.
                        string tg_noi = tbl1.Rows[i]["tinh"].ToString().Trim();
                        if (tg_noi != "")
                        {
                            if (ma_nt.Text == "USD")
                            {
                            }
                            else
                            {
                                DataTable t1 = new DataTable();
                                if (b_tinh_13 == "K")
                                {
                                    t1 = bang.Fdt_LOC(se.b_dt_tinh, "ma_tinh", tg_noi);
                                }
                                string b_matinh = tg_noi;
                                try {
                                    if (b_tinh_13 == "K")
                                    {
                                        b_matinh = t1.Rows[0][0].ToString();
                                    }
                                    tbl1.Rows[i]["ma_tinh"]=b_matinh;
                                } catch{
                                    MessageBox.Show("Lỗi:mã tỉnh dòng"+(i+1).ToString());
                                    return;
                                }
                            }
                        }
                        // Only "Hoàn thành" status prices a row; any other status falls to the
                        // else branch, which zeroes the charge columns.
                        if (trang_thai.Text == "Hoàn thành")
                        {
                            tbl1.Rows[i]["bang_cuoc"] = b_ma_bcuoc;
                            tbl0_ma_kh_dtac = tbl1.Rows[i]["ma_kh"].ToString();
                            // For unit 190 the customer code first goes through P_HOI_MA_kh.
                            // Either way, the code must exist in se.b_dt_ma_kh or the import
                            // stops.
                            if (nsd_f.ma_dvi == "190") tbl0_ma_kh_dtac = P_HOI_MA_kh(tbl0_ma_kh_dtac);
                            DataTable tbl0_ma_kh = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", tbl0_ma_kh_dtac);
                            if (tbl0_ma_kh.Rows.Count > 0)
                            {

                            }
                            else
                            {
                                MessageBox.Show("loi: Mã kh " + tbl0_ma_kh_dtac + " chưa khai báo");
                                return;
                            }
                            string loai_bp = tbl1.Rows[i]["loai_bp"].ToString();
                            if (loai_bp == "")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm "+ tbl1.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                                return;

                            }
                            int tbl1_huyen = int.Parse(tbl1.Rows[i]["huyen"].ToString());
                            string tbl1_dvu = tbl1.Rows[i]["vung_sau"].ToString();
                            if (tbl1_dvu == "0") tbl1_dvu = "";
                            string tbl1_klg = tbl1.Rows[i]["kluong"].ToString();
                            string tbl1_tnoi = tinh_gui.Text;
                            int b_hoan = 0;
                            if (b_tinh_13 == "C") b_hoan = 1;

                            //cong no sd
                            int b_ngay = chuyen.CNG_SO(ngay_nh.Text);
                            b_stt = tbl1.Rows[i]["stt"].ToString();
                            // Matches the row back to the procedure result by stt. If tin0 has an
                            // empty tinh for that stt, the address is treated as unresolved and
                            // the import stops.
                            b_tk = bang.Fi_TIM_ROW(tin0, "stt", b_stt);
                            if (tin0.Rows[b_tk]["tinh"].ToString() == "")
                            {
                                MessageBox.Show("Lỗi: Lỗi địa chỉ chi tiết dòng " + (i + 1).ToString());
                                return;
                            }
                            tbl1.Rows[i]["cuoc_chinh"] = tin0.Rows[b_tk]["cuoc_chinh"].ToString();
                            tbl1.Rows[i]["cuoc_hx"] = tin0.Rows[b_tk]["cuoc_hx"].ToString();
                            // b_phu_phi is a form field overwritten for every row; it holds the
                            // surcharge percentage used in the p_phi formulas below.
                            b_phu_phi = chuyen.OBJ_N(tin0.Rows[b_tk]["p_phi"].ToString());
                            tbl1.Rows[i]["cuoc_bs"] = tin0.Rows[b_tk]["cuoc_bs"].ToString();
                            tbl1.Rows[i]["cuoc_phat_bs"] = "0";
                            string tbl1_nnhan = tinh_gui.Text;
                            // When a vung_sau service is given, a cuoc_bs of "0" from the
                            // procedure means no charge is configured for it, and the import
                            // stops.
                            if (tbl1_dvu != "" & tbl1_dvu != "0")
                            {
                                if (tin0.Rows[b_tk]["cuoc_bs"].ToString() == "0")
                                {
                                    MessageBox.Show("Lỗi: Cước dịch vụ " + tbl1_dvu + " chưa khai báo dòng " + (i + 1).ToString());
                                    return;
                                }

                            }

                            // COD handling runs for any cod other than "0". The COD charges are
                            // looked up only for a positive amount, but so_cod, so_hd and tien_hd
                            // are set from so_hieu and cod first.
                            if (tbl1.Rows[i]["cod"].ToString() != "0")
                            {
                                int cod_so = 0;
                                string cod_sh = tbl1.Rows[i]["so_hieu"].ToString();
                                DataTable dtnn, dtnn1;
                                try
                                {
                                    cod_so = int.Parse(tbl1.Rows[i]["cod"].ToString());
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("loi:tien cod dong " + i.ToString() + ":loi");
                                    return;
                                }
                                //cod
                                tbl1.Rows[i]["so_cod"] = cod_sh;
                                tbl1.Rows[i]["tien_hd"] = tbl1.Rows[i]["cod"].ToString();
                                tbl1.Rows[i]["so_hd"] = cod_sh;

                                dtnn = new DataTable();
                                dtnn1 = new DataTable();
                                if (cod_so > 0)
                                {
                                    // Units 180 to 185, 300, 301 and 990 use the procedure variant
                                    // that also takes loai_bp for the customer COD rate. The
                                    // partner rate (dtnn1) always uses CPN_MA_COD_CT with the rate
                                    // table code in place of the customer code.
                                    if (nsd_f.ma_dvi == "181" || nsd_f.ma_dvi == "180" || nsd_f.ma_dvi == "182"
                                        || nsd_f.ma_dvi == "183" || nsd_f.ma_dvi == "184" || nsd_f.ma_dvi == "185"
                                        || nsd_f.ma_dvi == "300" || nsd_f.ma_dvi == "990" || nsd_f.ma_dvi== "301")
                                    {
                                        object[] cod_dt = { tbl0_ma_kh_dtac, cod_so, tg_noi, tbl1_huyen,0,loai_bp };
                                        dtnn = dbsql.Fdt_LKE(cod_dt, "CPN_MA_COD_SP_CT");
                                    }
                                    else
                                    {
                                        object[] cod_dt = { tbl0_ma_kh_dtac, cod_so, tg_noi, tbl1_huyen,0 };
                                        dtnn = dbsql.Fdt_LKE(cod_dt, "CPN_MA_COD_CT");
                                    }
                                    object[] cod_dt1 = { b_ma_bcuoc, cod_so, tg_noi, tbl1_huyen,0 };
                                    dtnn1 = dbsql.Fdt_LKE(cod_dt1, "CPN_MA_COD_CT");
                                    try
                                    {
                                        // Customer thu_ho plus chuyen_tien are added to cuoc_bs,
                                        // and the partner ones to cuoc_phat_bs. If either lookup
                                        // returns no rows, the catch below ends this block, and
                                        // any columns already assigned keep their new values.
                                        tbl1.Rows[i]["cuoc_cod"] = chuyen_int(dtnn.Rows[0]["thu_ho"].ToString());
                                        tbl1.Rows[i]["cuoc_ct"] = dtnn.Rows[0]["chuyen_tien"].ToString();
                                        tbl1.Rows[i]["cuoc_cod_dtac"] = chuyen_int(dtnn1.Rows[0]["thu_ho"].ToString());
                                        tbl1.Rows[i]["cuoc_ct_dtac"] = dtnn1.Rows[0]["chuyen_tien"].ToString();
                                        tbl1.Rows[i]["cuoc_bs"] = chuyen_int(tbl1.Rows[i]["cuoc_bs"].ToString()) + chuyen_int(dtnn.Rows[0]["thu_ho"].ToString())
                                            + chuyen_int(dtnn.Rows[0]["chuyen_tien"].ToString());

                                        tbl1.Rows[i]["cuoc_phat_bs"] = chuyen_int(tbl1.Rows[i]["cuoc_phat_bs"].ToString()) + chuyen_int(dtnn1.Rows[0]["thu_ho"].ToString())
                                         + chuyen_int(dtnn1.Rows[0]["chuyen_tien"].ToString());
                                        // Prefixes the note with " Thu <amount>; " unless that
                                        // text is already present, so a repeated run on the same
                                        // row does not add it twice. Unit 150 never gets the
                                        // prefix.
                                        string cod_chinh = " Thu " + chuyen.CH_CSO(tbl1.Rows[i]["tien_hd"].ToString(), -1) + "; ";
                                        if (!tbl1.Rows[i]["ghi_chu"].ToString().Contains(cod_chinh))
                                        {
                                            if (nsd_f.ma_dvi == "150")
                                            {
                                            }
                                            else
                                            {
                                                tbl1.Rows[i]["ghi_chu"] = cod_chinh + " " + tbl1.Rows[i]["ghi_chu"].ToString();
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                            // Totals start from cuoc_chinh and cuoc_bs, which by now includes the
                            // COD charges. tong_cuoc is written here and overwritten again further
                            // down.
                            double sum_cuoc = chuyen_int(tbl1.Rows[i]["cuoc_chinh"].ToString());
                            double sum_cuoc_bs = chuyen_int(tbl1.Rows[i]["cuoc_bs"].ToString());
                            tbl1.Rows[i]["tong_cuoc"] = (sum_cuoc_bs + sum_cuoc).ToString();
                            double sum_p_phi = 0, sum_cuoc_vat = 0, tyle = 0, b_vat_dv1 = 0;
                            double tbl1_tong = sum_cuoc + sum_cuoc_bs;
                            double tbl1_cuoc_phat = 0;
                            try
                            {
                                tbl1_cuoc_phat = double.Parse(tbl1.Rows[i]["cuoc_phat"].ToString());
                            }
                            catch
                            {
                            }
                            // Surcharge base: with the b_vat_kt flag "C" it is cuoc_chinh plus
                            // cuoc_bs, otherwise cuoc_chinh alone, rounded to whole units. For
                            // example, cuoc_chinh 100000, cuoc_bs 20000 and p_phi 10 give 12000 on
                            // the first path and 10000 on the second.
                            if (b_vat_kt == "C")
                            {
                                if (b_cod_kt == "C")
                                    sum_p_phi = Math.Round(tbl1_tong * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                else
                                    sum_p_phi = Math.Round((tbl1_tong - b_vat_dv1) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);

                            }
                            else
                                sum_p_phi = Math.Round(sum_cuoc * b_phu_phi / 100);
                            // The VAT rate depends on the numeric form of ngay_nh compared with a
                            // fixed threshold: 10 below it and 8 otherwise. ngay_nh is read here
                            // before it is reset to today at the end.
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
                            tyle = b_vat / 100;
                            // In VND, the surcharge stays rounded to whole units and VAT to 3
                            // decimals. In other currencies the surcharge is recomputed on the
                            // full total with 3 decimals and VAT is rounded to 4.
                            if (ma_nt.Text == "VND")
                            {
                                if (b_vat > 0)

                                {
                                    if (b_vat_dv == 0)
                                        sum_cuoc_vat = Math.Round((sum_cuoc + sum_p_phi) * tyle, 3, MidpointRounding.AwayFromZero) + Math.Round(sum_cuoc_bs / (10 + tyle * 10), 3, MidpointRounding.AwayFromZero);
                                    else
                                        sum_cuoc_vat = Math.Round((tbl1_tong + sum_p_phi) * tyle, 3, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    sum_cuoc_vat = Math.Round((tbl1_tong + sum_p_phi) / (10 + tyle * 10), 3, MidpointRounding.AwayFromZero);
                                }

                            }
                            else
                            {
                                sum_p_phi = Math.Round(tbl1_tong * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                                if (b_vat > 0)
                                {
                                    sum_cuoc_vat = Math.Round((tbl1_tong + sum_p_phi) * tyle, 4, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    sum_cuoc_vat = Math.Round((tbl1_tong + sum_p_phi) / (10 + tyle * 10), 3, MidpointRounding.AwayFromZero);
                                }
                            }

                            // The amount due is total plus surcharge plus VAT when both VAT rates
                            // are positive. When b_vat_dv is 0, the cuoc_bs part is replaced by
                            // cuoc_bs / (10 + tyle * 10) * 10, rounded to whole units.
                            double thu_kh = tbl1_tong + sum_p_phi;
                            if (b_vat > 0)
                            {
                                if (b_vat_dv > 0)
                                    thu_kh = thu_kh + sum_cuoc_vat;

                                else
                                    thu_kh = sum_cuoc + Math.Round(sum_cuoc_bs / (10 + tyle * 10) * 10, 0, MidpointRounding.AwayFromZero) +
                                        sum_p_phi + sum_cuoc_vat;
                                                }


                            // With chk_vat cleared, VAT is zeroed and dthu is total plus
                            // surcharge. When b_vat is also 0, the charges are first divided by
                            // 1.1, so 110000 becomes 100000.
                            if (!chk_vat.Checked)
                            {
                                if (b_vat == 0)
                                {
                                    sum_cuoc = Math.Round(sum_cuoc / 1.1, 0, MidpointRounding.AwayFromZero);
                                    sum_cuoc_bs = Math.Round(sum_cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                                    tbl1_tong = sum_cuoc + sum_cuoc_bs;
                                    sum_p_phi = Math.Round(sum_p_phi / 1.1, 0, MidpointRounding.AwayFromZero);
                                }
                                sum_cuoc_vat = 0;
                                thu_kh = tbl1_tong + sum_p_phi;
                            }
                            tbl1.Rows[i]["tong_cuoc"] = tbl1_tong + sum_p_phi;
                            tbl1.Rows[i]["cuoc_phat"] = tbl1_cuoc_phat;
                            tbl1.Rows[i]["p_phi"] = sum_p_phi;
                            tbl1.Rows[i]["vat"] = sum_cuoc_vat;
                            tbl1.Rows[i]["dthu"] = thu_kh;
                            // dthu_qd is dthu in VND. For USD it is multiplied by the form's rate
                            // b_tg and rounded to whole units.
                            if (ma_nt.Text == "USD")
                            {
                                tbl1.Rows[i]["dthu_qd"] = Math.Round(thu_kh * b_tg, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                tbl1.Rows[i]["dthu_qd"] = thu_kh;
                            }
                            tbl1.Rows[i]["ch_ct"] = "1";
                            // Blank charge cells are turned into "0" so that later readers of the
                            // grid never meet empty strings in these columns.
                            if (tbl1.Rows[i]["cuoc_bs"].ToString() == "") tbl1.Rows[i]["cuoc_bs"] = "0";
                            if (tbl1.Rows[i]["cuoc_phat"].ToString() == "") tbl1.Rows[i]["cuoc_phat"] = "0";
                            if (tbl1.Rows[i]["cuoc_phat_bs"].ToString() == "") tbl1.Rows[i]["cuoc_phat_bs"] = "0";
                            // For loai_ex "C", a nonzero doanh_thu from the procedure replaces
                            // dthu and dthu_qd. If VAT was charged in VND, the amounts are split
                            // back out of it: VAT is dt / (10 + tyle * 10), so dt 110000 with tyle
                            // 0.1 gives VAT 10000. cuoc_chinh is then the remainder after cuoc_bs,
                            // divided by 1 plus the surcharge rate, and p_phi takes what is left
                            // over.
                            if (loai_ex== "C"){
                                if (tbl1.Rows[i]["doanh_thu"].ToString() != "" & tbl1.Rows[i]["doanh_thu"].ToString() != "0") 
                                {
                                    double dt = double.Parse(tbl1.Rows[i]["doanh_thu"].ToString());
                                    tbl1.Rows[i]["dthu"] = dt.ToString();
                                    if (ma_nt.Text == "USD")
                                    {
                                        tbl1.Rows[i]["dthu_qd"] = Math.Round(dt * b_tg, 0, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        tbl1.Rows[i]["dthu_qd"] = dt;
                                    }
                                    if (sum_cuoc_vat > 0)
                                    {
                                        if (ma_nt.Text == "VND")
                                        {
                                            sum_cuoc_vat = Math.Round(dt / (10 + tyle * 10));
                                            tbl1.Rows[i]["vat"] = sum_cuoc_vat;
                                            tbl1.Rows[i]["tong_cuoc"] = dt - sum_cuoc_vat;
                                            sum_cuoc = Math.Round((dt - sum_cuoc_vat - sum_cuoc_bs) / (1 + b_phu_phi / 100));
                                            tbl1.Rows[i]["cuoc_chinh"] = sum_cuoc;
                                            tbl1.Rows[i]["p_phi"] = dt - sum_cuoc_vat - sum_cuoc_bs - sum_cuoc;
                                        }
                                        else
                                            sum_cuoc_vat = Math.Round(dt / (10 + tyle * 10),2);
                                    }
                                }
                            }

                        }
                        else
                        {
                            // Rows not priced still get so_cod and so_hd from so_hieu, and every
                            // charge column is set to "0". The one exception is cuoc_phat for unit
                            // 920, which keeps the sheet value. Blank weights are also set to "0".
                            tbl1.Rows[i]["so_cod"] = tbl1.Rows[i]["so_hieu"];
                            tbl1.Rows[i]["so_hd"] = tbl1.Rows[i]["so_hieu"];
                            tbl1.Rows[i]["cuoc_cod"] = "0";
                            tbl1.Rows[i]["cuoc_ct"] = "0";
                            tbl1.Rows[i]["cuoc_cod_dtac"] = "0";
                            tbl1.Rows[i]["cuoc_ct_dtac"] = "0";
                            tbl1.Rows[i]["cuoc_bs"] = "0";
                            tbl1.Rows[i]["cuoc_phat_bs"] = "0";
                            tbl1.Rows[i]["tong_cuoc"] = "0";
                            if (nsd_f.ma_dvi=="920")
                            {
                                
                            }
                            else {
                                tbl1.Rows[i]["cuoc_phat"] = "0";
                            }
                            tbl1.Rows[i]["p_phi"] = "0";
                            tbl1.Rows[i]["vat"] = "0";
                            tbl1.Rows[i]["dthu_qd"] = "0";
                            tbl1.Rows[i]["dthu"] = "0";
                            if (tbl1.Rows[i]["kluong"].ToString().Trim() == "")
                            {
                                tbl1.Rows[i]["kluong"] = "0";
                            }
                            if (tbl1.Rows[i]["kluong_qd"].ToString().Trim() == "")
                            {
                                tbl1.Rows[i]["kluong_qd"] = "0";
                            }
                            tbl1.Rows[i]["cuoc_hx"] = "0";
                            tbl1.Rows[i]["cuoc_chinh"] = "0";
                            tbl1.Rows[i]["tien_hd"] = "0";
                            tbl1.Rows[i]["ch_ct"] = "1";
                            tbl1.Rows[i]["cuoc_bs"] = "0";
                            tbl1.Rows[i]["cuoc_phat_bs"] = "0";
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any error inside a row stops the whole import and reports the position
                        // as i + 2.
                        MessageBox.Show(ex.Message + " lỗi dòng " + (i + 2).ToString());
                        return;
                    }

                }
                // These are set only after every row has been processed; ngay_nh now holds today
                // rather than the date used for the VAT rate.
                ten_ctu.Text = "Nhap tu dong" + DateTime.Now.ToString("dd/MM/yyyy");
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");

                // doanh_thu has already been applied in the loop, so it is removed before the
                // table reaches the grid.
                if (loai_ex=="C")
                {
                    bang.P_BO_COT(ref tbl1, "doanh_thu");
                }
                // Binds the result to gr_lke, shows btnchon and sets b_excel to "C", then hands
                // the grid to gr_sua, chung_tu_tong and grid2.P_DAT_STT in that order.
                bang.bang_ultra(ref ultraDataSource1, tbl1);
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

        /// <summary>
        /// Returns the base charge as text, taken from the first cell of CPN_GTRI_CUOC_CHINH_1, or
        /// "" when the procedure returns no rows. The zone comes from khaithac.cuoc_vung. The unit
        /// code comes from nsd1, and the loai argument is "K" unless the "vung_sp" flag is "C", in
        /// which case the caller's b_lbp is passed. A b_huyen of "1" selects kind 1, and anything
        /// else selects 0.
        /// </summary>
        private string tinh_cuoc_chinh(string b_tinh, string b_huyen, string b_kl, string b_bcuoc, string b_lbp, string b_ma_kh)
        {
            string b_gtrinh;
            se.se_nsd nsd1 = se.Fse_KTRA();
            string b_ma_dvi = nsd1.ma_dvi;
            string b_ma_lb = "K";

            if (lenh.FQL_KTRA("vung_sp") == "C")
            {

                b_ma_lb = b_lbp;
            }
            int b_kieu = 0;
            if (b_huyen == "1") b_kieu = 1;
            string b_ma_vung = QuameFen.Classes.khaithac.cuoc_vung(1, b_ma_lb, b_ma_dvi, b_tinh, b_kieu, 0, b_ma_kh);
            object[] pro_datc = { b_bcuoc, b_lbp, b_kl, b_ma_vung };
            DataTable dt_bcuoc = dbsql.Fdt_LKE(pro_datc, "CPN_GTRI_CUOC_CHINH_1");

            if (dt_bcuoc.Rows.Count > 0)
                b_gtrinh = dt_bcuoc.Rows[0][0].ToString();
            else
                b_gtrinh = "";
            return b_gtrinh;
        }

        /// <summary>
        /// Calls CPN_TSC_GT with b_tso. An empty b_tso skips the database call and returns a new
        /// DataTable with no columns or rows, so callers must check Rows.Count before reading.
        /// </summary>
        private DataTable tinh_cuoc_bs(string b_tso)
        {
            DataTable t2 = new DataTable();
            if (b_tso != "")
            {
                object[] pro_dsc = { b_tso };
                t2 = dbsql.Fdt_LKE(pro_dsc, "CPN_TSC_GT");
            }
            return t2;
        }
    }
}
