/*
 * Imports a spreadsheet of shipments chosen by the user, prices each row and loads the result into
 * the gr_lke grid. The sheet is read over OLE DB with a column list picked from kh.ma_dvi and
 * b_kieu_cty, copied into an all-string table, then renamed, filtered and widened with the columns
 * the grid expects. When trang_thai shows "Hoàn thành", every row is first validated and then
 * priced through P_CUOC_CHINH, P_CUOC_DV and several stored procedures, using form fields such as
 * b_vat, b_vat_dv, b_tg and b_phu_phi. Any failed check shows a message and returns before the
 * grid is bound, so a partly processed table is never displayed. tinh_cuoc_chinh and tinh_cuoc_bs
 * are separate lookups that each return a single tariff result.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_drop : fnhap
    {
        private void nhap_file()
        {
            // Reset the voucher id on every import, and set b_so_id_sdbs to "1" only when
            // b_file_bstt is 1, so these two fields always match the current file mode.
            b_so_id_ctu = "0";
            string kthue = "K";
            string c50_xlsx = "K";
            if (b_file_bstt == 1) { b_so_id_sdbs = "1"; } else b_so_id_sdbs = "0";
            // kthue becomes "C" only for the six listed unit codes. Those same units select an
            // extra doanh_thu column below, which the flat-revenue step near the end reads and
            // which is dropped again before binding.
            se.se_nsd kh = Cthuvien.se.Fse_KTRA();
            if (kh.ma_dvi == "180" || kh.ma_dvi == "181" || kh.ma_dvi == "182" || kh.ma_dvi == "183" || kh.ma_dvi == "184" || kh.ma_dvi == "185")
            {
                kthue = "C";
            }
            string filePath = string.Empty;
            DataTable customerList = new DataTable();
            OpenFileDialog ofd_file = new OpenFileDialog();
            // The filter has two entries, .xls and .xlsx, and the user picks between them in the
            // dialog.
            ofd_file.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            ofd_file.Title = "Select a Excel file";

            if (ofd_file.ShowDialog() == DialogResult.OK)
                filePath = ofd_file.FileName;
            // Cancelling the dialog leaves filePath empty, so the method returns before any
            // connection or table work.
            if (filePath == string.Empty)
            {
                return;
            }
#pragma warning disable 0168
            try
            {
                System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection();
                // Both .xlsx branches use the ACE provider, and .xls files use Jet. Only unit 210
                // with an .xlsx file adds HDR=NO, and only that case leaves c50_xlsx as "K".
                // IMEX=1 with ImportMixedTypes=Text makes mixed columns come back as text instead
                // of being dropped to null.
                if (filePath.Contains("xlsx") & kh.ma_dvi == "210")
                {
                    conn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;TypeGuessRows=100;ImportMixedTypes=Text\";";
                }
                else if (filePath.Contains("xlsx"))
                {
                    conn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath + ";Extended Properties=\"Excel 12.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    c50_xlsx = "C";
                }
                else
                {
                    conn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + ";Extended Properties=\"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    c50_xlsx = "C";
                }
                System.Data.OleDb.OleDbDataAdapter cmd = new System.Data.OleDb.OleDbDataAdapter();
                // The checks run in order and each one replaces cmd, so the last match wins. For
                // example, b_kieu_cty "740" with unit "920" ends up with the 920 query, which adds
                // cuoc_phat. If nothing matches, cmd is the adapter built above with no select
                // command, Fill fails, and the outer catch shows the error.
                if ((b_kieu_cty == "") || (b_kieu_cty == "200"))
                {
                    cmd = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", conn);
                }
                if (b_kieu_cty == "740")
                {
                    cmd = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", conn);
                    if (kh.ma_dvi == "160")
                    {
                        cmd = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", conn);
                    }
                }
                if (kh.ma_dvi == "920")
                {
                    cmd = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia,cuoc_phat from  [Sheet1$]", conn);
                }
                if (kh.ma_dvi == "180" || kh.ma_dvi == "181" || kh.ma_dvi == "182" || kh.ma_dvi == "182" || kh.ma_dvi == "183" || kh.ma_dvi == "184" || kh.ma_dvi == "185")

                {
                    cmd = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia, doanh_thu from [Sheet1$] ", conn);
                }
                // These four units also read dien_thoai. It is merged into dchi further down and
                // is not kept as a separate output column.
                if (kh.ma_dvi == "150" || kh.ma_dvi == "330" || kh.ma_dvi == "360" || kh.ma_dvi == "850")

                {
                    cmd = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dien_thoai, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from [Sheet1$] ", conn);
                }
                if (kh.ma_dvi == "310")
                {
                    // Unit 310 loads its dien_thoai column under the name phong, so later code
                    // never sees a dien_thoai column for this unit.
                    cmd = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, dien_thoai as phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", conn);
                }

                if (kh.ma_dvi == "631")
                {
                    cmd = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", conn);
                }
                cmd.Fill(customerList);
                //-------change table---------//
                DataTable tmp_table = customerList.Clone();
                // The clone copies the schema without any rows, so its column types can still be
                // changed. Setting every column to String before ImportRow means numbers and dates
                // from the sheet become text, which the string comparisons and parsing below rely
                // on.
                for (int col = 0; col < tmp_table.Columns.Count; col++)
                {

                    tmp_table.Columns[col].DataType = typeof(String);
                }

                foreach (DataRow row in customerList.Rows)
                {

                    tmp_table.ImportRow(row);
                }
                // With HDR=NO the provider treats the header line as ordinary data, so the first
                // row holds the real column names. That row is used to rename the columns and is
                // then removed. If the sheet has no rows at all, Rows[0] throws and the outer
                // catch reports it.
                if (c50_xlsx == "K")
                {
                    for (int col = 0; col < tmp_table.Columns.Count; col++)
                    {
                        tmp_table.Columns[col].ColumnName = tmp_table.Rows[0][col].ToString();
                    }
                    tmp_table.Rows.RemoveAt(0);
                }

                // In the additional-file mode the table is passed to bang.P_DON keyed on so_bill
                // before any other change is made.
                if (b_file_bstt == 1)
                {
                    bang.P_DON(ref tmp_table, "so_bill");
                }

                // A non-empty phone number is put in front of the address with "***" between them.
                // For example, dien_thoai "A" and dchi "B" give dchi "A***B". Rows with an empty
                // phone keep dchi as it is.
                if (kh.ma_dvi == "150" || kh.ma_dvi == "330" || kh.ma_dvi == "360" || kh.ma_dvi == "850")
                {
                    for (int i = 0; i < tmp_table.Rows.Count; i++)
                    {
                        if (tmp_table.Rows[i]["dien_thoai"].ToString().Trim() != "") tmp_table.Rows[i]["dchi"] = tmp_table.Rows[i]["dien_thoai"].ToString().Trim() + "***" + tmp_table.Rows[i]["dchi"].ToString().Trim();
                    }
                }
                bang.P_BO_COT(ref tmp_table, "stt,so_bill,bill_dtac,loai_bp,ma_kh,ten_kh,phong,tinh,dchi,huyen,kluong,dv,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu,cuoc_phat", 1);

                // The sheet's ghi_chu is renamed to cuoc_chinh so the name ghi_chu is free for the
                // new column added below. The note text is copied back into ghi_chu during
                // validation, before pricing overwrites cuoc_chinh.
                bang.P_DOI_TENCOL(ref tmp_table, "ghi_chu", "cuoc_chinh");
                // Both renames share one try, so if the first one throws, the so_bill rename is
                // skipped too and no error is shown.
                try {
                    bang.P_DOI_TENCOL(ref tmp_table, "dv", "vung_sau");
                    bang.P_DOI_TENCOL(ref tmp_table, "so_bill", "so_hieu");
                }
                catch { }
                if (trang_thai.Text == "Hoàn thành" & b_file_bstt == 0)
                {
                    bang.P_DON(ref tmp_table, "ma_kh");
                }

                // A row with both ma_kh and so_hieu blank is tagged with the value "xoa", and
                // bang.P_BO_HANG then removes rows holding that value. Every other row gets an
                // upper-cased ma_kh. pt_tt is trimmed and upper-cased so the P/T/C check later
                // compares clean values.
                for (int i = 0; i < tmp_table.Rows.Count; i++)
                {                   
                    if (tmp_table.Rows[i]["ma_kh"].ToString().Trim()=="" & tmp_table.Rows[i]["so_hieu"].ToString().Trim() == "")
                    {
                        tmp_table.Rows[i]["ma_kh"] = "xoa";
                    }
                    else
                    {
                        tmp_table.Rows[i]["ma_kh"] = tmp_table.Rows[i]["ma_kh"].ToString().ToUpper();
                    }
                    tmp_table.Rows[i]["pt_tt"] = tmp_table.Rows[i]["pt_tt"].ToString().Trim().ToUpper();
                }
                bang.P_BO_HANG(ref tmp_table, "ma_kh", "xoa");

                // Columns.Add with only a name creates a string column. Add throws if the name
                // already exists, which is why cuoc_phat is added inside its own try: the 920
                // query may already have brought that column in.
                tmp_table.Columns.Add("cot_1");
                tmp_table.Columns.Add("cuoc_bs");
                tmp_table.Columns.Add("p_phi");
                tmp_table.Columns.Add("tong_cuoc", typeof(String));
                tmp_table.Columns.Add("vat");
                tmp_table.Columns.Add("dthu");
                tmp_table.Columns.Add("ghi_chu");
                tmp_table.Columns.Add("ch_ct");
                tmp_table.Columns.Add("so_id");
                tmp_table.Columns.Add("ma_dvi");
                tmp_table.Columns.Add("ma_dvi_htai");
                tmp_table.Columns.Add("ten_ctu");
                tmp_table.Columns.Add("so_id_ctu");
                tmp_table.Columns.Add("ngay_ht");
                tmp_table.Columns.Add("nsd");
                tmp_table.Columns.Add("bang_cuoc");
                try
                {
                    tmp_table.Columns.Add("cuoc_phat");
                }
                catch { }
                tmp_table.Columns.Add("cuoc_phat_bs");
                tmp_table.Columns.Add("c_k");
                tmp_table.Columns.Add("ma_tinh");
                tmp_table.Columns.Add("dthu_qd");
                tmp_table.Columns.Add("cuoc_hx");
                tmp_table.Columns.Add("knoi");
                tmp_table.Columns.Add("so_cod");
                tmp_table.Columns.Add("tien_hd");
                tmp_table.Columns.Add("so_hd");
                tmp_table.Columns.Add("cuoc_cod");
                tmp_table.Columns.Add("cuoc_ct");
                tmp_table.Columns.Add("cuoc_cod_dtac");
                tmp_table.Columns.Add("cuoc_ct_dtac");

                // cot_1 exists only as a placeholder for these P_DOI_VTRI calls and is removed
                // straight after them.
                bang.P_DOI_VTRI(ref tmp_table, "ten_kh", "phong");
                bang.P_DOI_VTRI(ref tmp_table, "ten_kh", "tinh");
                bang.P_DOI_VTRI(ref tmp_table, "cuoc_bs", "pt_tt");
                bang.P_DOI_VTRI(ref tmp_table, "p_phi", "kluong_qd");
                bang.P_DOI_VTRI(ref tmp_table, "tong_cuoc", "ng_nhan");
                bang.P_DOI_VTRI(ref tmp_table, "vat", "ng_phat");
                bang.P_DOI_VTRI(ref tmp_table, "dthu", "khai_gia");
                bang.P_DOI_VTRI(ref tmp_table, "ghi_chu", "cot_1");
                bang.P_BO_COT(ref tmp_table, "cot_1");

                // The table is named "bill" before it can be serialised by bang.bang_xml in the
                // additional-file mode.
                tmp_table.TableName = "bill";

                // In additional-file mode the whole table is sent as XML to CPN_BSTT_EXCEL_NH and
                // replaced by what the procedure returns. All later steps then read that result by
                // column name.
                if (b_file_bstt == 1)
                {
                    string so_bill = Cthuvien.bang.bang_xml(tmp_table);
                    System.Data.DataTable tsc = Cthuvien.dbsql.Fdt_LKE(so_bill, "CPN_BSTT_EXCEL_NH");
                    tmp_table = tsc;
                }


                // cotdp turns "C" once a validated row has a two-character tinh. tinh_cu takes the
                // tinh length of the first row only and is compared with every later row.
                string cotdp = "K";
                int tinh_cu = 0, tinh_moi = 0;


                // This validation pass runs only for the "Hoàn thành" status. The first failing
                // check returns, so no row is priced unless every checked row passes.
                if (trang_thai.Text == "Hoàn thành")
                {
                    for (int i = 0; i < tmp_table.Rows.Count; i++)
                    {                        

                        // If the first row's tinh has 3 characters, any later 2-character tinh is
                        // rejected. If the first row has 2 characters, every row must have 2. For
                        // example, first "ABC" then "DE" fails at the second row, while "ABC" then
                        // "FGH" passes.
                        if (i == 0)
                        {
                            tinh_cu = tmp_table.Rows[i]["tinh"].ToString().Length;                            
                        }
                        tinh_moi= tmp_table.Rows[i]["tinh"].ToString().Length;

                        if (tinh_cu == 3 & tinh_moi == 2)
                        {
                            System.Windows.Forms.MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                            return;
                        }
                        if (tinh_cu == 2 & tinh_moi != 2)
                        {
                            System.Windows.Forms.MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                            return;
                        }
                        if (tinh_moi == 2) { cotdp = "C"; }
                        // Copy the file's note, which is held under cuoc_chinh at this point, into
                        // ghi_chu before the pricing loop overwrites cuoc_chinh with the computed
                        // fee.
                        tmp_table.Rows[i]["ghi_chu"] = tmp_table.Rows[i]["cuoc_chinh"].ToString();
                        #region Kiem tra cot cod
                        try
                        {
                            // cod is stored as a whole number in text form. For example, "1500.6"
                            // becomes "1501", so int.Parse in the COD step can read it. A value
                            // that does not parse only shows a message, and the loop goes on.
                            tmp_table.Rows[i]["cod"] = Math.Round(double.Parse(tmp_table.Rows[i]["cod"].ToString()));
                        }
                        catch                    
                        {
                            System.Windows.Forms.MessageBox.Show("loi:tien cod bill thu " + (i + 1).ToString() +  ":loi");
                        }
                        #endregion
                        #region Kiểm tra nội huyện
                        // huyen must be exactly "0" or "1", because the pricing loop passes it
                        // through int.Parse.
                        string nh = tmp_table.Rows[i]["huyen"].ToString();
                        if (nh != "0" && nh != "1")
                        {
                            System.Windows.Forms.MessageBox.Show("loi:thong tin huyen xa bill " + (i + 1).ToString() + ":loi");
                            return;
                        }
                        #endregion
                        #region KT pt_tt
                        string pt_tt = tmp_table.Rows[i]["pt_tt"].ToString().Trim();
                        if (pt_tt != "P" & pt_tt != "T" & pt_tt != "C")
                        {
                            System.Windows.Forms.MessageBox.Show("loi:thong tin thanh toan " + (i + 1).ToString() + ":loi");
                            return;
                        }
                        #endregion
                    }
                }
                // The copy is taken before khai_gia is removed from the main table, and
                // bang.P_BO_COT is then applied to the copy with so_hieu and khai_gia.
                DataTable tmp_table_inex = tmp_table.Copy();
                bang.P_BO_COT(ref tmp_table_inex, new string[] { "so_hieu", "khai_gia" }, 1);
                bang.P_BO_COT(ref tmp_table, "khai_gia");
                bang.P_CH_GTRI(ref tmp_table, "cuoc_chinh", "ghi_chu");
                string macty_k = "";
                int huyen;
                // The tariff comes from the ma_bcuoc selection unless the company type or unit
                // forces a fixed one. The checks run in order, so unit 630 overrides the 740
                // choice.
                string bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                if (b_kieu_cty == "740") bang_cuoc = "TUPHAT";
                if (kh.ma_dvi == "530") bang_cuoc = "VP";
                if (kh.ma_dvi == "630") bang_cuoc = "ASEAN";
                if (trang_thai.Text == "Hoàn thành")
                {
                    bang.P_DON(ref tmp_table, "ma_kh");
                }
                // Two settings read through FQL_KTRA decide how the surcharge is calculated: on
                // the main fee only, or on the main fee plus the service fees.
                string knctra_dv = "K";
                string knctra_cod = "K";
                if (Cthuvien.lenh.FQL_KTRA("ppnl_dv") == "C") knctra_dv = "C";
                if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C") knctra_cod = "C";
                // New rows get sequential so_id values starting at 10001. For example, three rows
                // with blank so_id get 10001, 10002 and 10003.
                b_id_dong_moi = 10001;

                // Each row is handled inside its own try. Any exception stops the whole import
                // with a message, and the grid stays untouched.
                for (int i = 0; i < tmp_table.Rows.Count; i++)
                {
                    try
                    {

                        if (tmp_table.Rows[i]["so_id"].ToString() == "0" || tmp_table.Rows[i]["so_id"].ToString().Trim() == "")
                        {
                            tmp_table.Rows[i]["so_id"] = b_id_dong_moi;
                            b_id_dong_moi++;
                        }
                        #region Xác định bảng mã kh
                        // With a blank tinh, or when ma_nt is "USD", ma_tinh is not set here.
                        // Otherwise ma_tinh comes from CPN_MA_TINH_MA_BCHINH when cotdp is "K", or
                        // is the tinh itself when cotdp is "C". An empty lookup result makes
                        // Rows[0] throw, which is reported as a province error for that row.
                        string tinh_nhom = tmp_table.Rows[i]["tinh"].ToString().Trim();
                        if (tinh_nhom != "")
                        {
                            if (ma_nt.Text == "USD")
                            {
                            }
                            else
                            {
                                System.Data.DataTable dt = new System.Data.DataTable();
                                if (cotdp == "K")
                                {
                                    dt = Cthuvien.dbsql.Fdt_LKE(tinh_nhom, "CPN_MA_TINH_MA_BCHINH");
                                }
                                string tinh_dp = tinh_nhom;
                                try
                                {
                                    if (cotdp == "K")
                                    {
                                        tinh_dp = dt.Rows[0][0].ToString();
                                    }
                                    tmp_table.Rows[i]["ma_tinh"] = tinh_dp;
                                }
                                catch
                                {
                                    MessageBox.Show("Lỗi:mã tỉnh dòng" + (i + 1).ToString());
                                    return;
                                }
                            }
                        }
                        #endregion
                        // Pricing runs only for the "Hoàn thành" status. Every other status takes
                        // the else branch, which zeroes all fee columns.
                        if (trang_thai.Text == "Hoàn thành")
                        {

                            #region xac dinh cuoc va so sanh doi chieu
                            #region cuoc chinh
                            tmp_table.Rows[i]["bang_cuoc"] = bang_cuoc;
                            macty_k = tmp_table.Rows[i]["ma_kh"].ToString();
                            // For unit 190 the customer code is converted by P_HOI_MA_kh first.
                            // The converted code is the one checked against CPN_MA_KH_TEN and used
                            // in every tariff lookup below.
                            if (kh.ma_dvi == "190")
                            {
                                macty_k = P_HOI_MA_kh(macty_k);
                            }
                            System.Data.DataTable wer = Cthuvien.dbsql.Fdt_LKE(macty_k, "CPN_MA_KH_TEN");
                            if (wer.Rows.Count <= 0)
                            {
                                MessageBox.Show("loi: Mã kh " + macty_k + " chưa khai báo");                           
                                return;
                            }
                            
                            string loai_bp = tmp_table.Rows[i]["loai_bp"].ToString();
                           
                            if (loai_bp == "")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + tmp_table.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                                return;
                            }
                            // huyen is safe to parse here because the validation pass accepted
                            // only "0" or "1".
                            huyen = int.Parse(tmp_table.Rows[i]["huyen"].ToString());
                            string vungsau = tmp_table.Rows[i]["vung_sau"].ToString();
                            // A vung_sau of "0" is treated as no remote-area service.
                            if (vungsau == "0") vungsau = "";
                            string kluong = tmp_table.Rows[i]["kluong"].ToString();
                            string ttoan = tinh_gui.Text;
                            int knoi_k = 0;
                            // knoi_k is 1 once any validated row had a two-character tinh. The
                            // same flag also controls the ma_tinh lookup above.
                            if (cotdp == "C") knoi_k = 1;
                            int ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
                            // From the first result row, column 0 is the main fee, where "0" means
                            // no tariff is defined, column 4 fills cuoc_hx, and column 2 gives the
                            // surcharge percent. That percent is stored in the b_phu_phi field and
                            // read by the surcharge and flat-revenue steps below.
                            System.Data.DataTable dt_gtri = P_CUOC_CHINH(1, macty_k, bang_cuoc, loai_bp, kluong, tinh_nhom, huyen, knoi_k, ttoan, ngay);
                            if (dt_gtri.Rows[0][0].ToString() == "0")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + tmp_table.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước");
                                return;
                            }
                            tmp_table.Rows[i]["cuoc_chinh"] = dt_gtri.Rows[0][0].ToString();
                            tmp_table.Rows[i]["cuoc_hx"] = dt_gtri.Rows[0][4].ToString();
                            b_phu_phi = dt_gtri.Rows[0][2].ToString().OBJ_N();
                            #endregion
                            #region cuoc dich vu
                            string tinh_dv = tinh_gui.Text;
                            // A vung_sau that chuyen_int reads as a positive number is taken as a
                            // fixed extra fee. That amount goes into cuoc_bs, and vung_sau is
                            // reset to "0". Any other value is treated as a service code and
                            // priced by P_CUOC_DV.
                            if (vungsau != "" & vungsau != "0")
                            {
                                int he_so = 0;
                                try
                                {
                                    he_so = chuyen_int(vungsau);
                                }
                                catch { }
                                if (he_so > 0)
                                {
                                    tmp_table.Rows[i]["cuoc_bs"] = he_so;
                                    tmp_table.Rows[i]["vung_sau"] = "0";
                                }
                                else
                                {
                                    System.Data.DataTable dt_sau = P_CUOC_DV(2, macty_k, bang_cuoc, vungsau, kluong, tinh_nhom, huyen, knoi_k, "0", "0", tinh_dv, ngay);
                                    if (dt_sau.Rows.Count > 0)
                                    {
                                        // A single-column result means P_CUOC_DV returned an error
                                        // in its "loi" column, so that text is shown and the
                                        // import stops.
                                        if (dt_sau.Columns.Count == 1)
                                        {
                                            MessageBox.Show(dt_sau.Rows[0]["loi"].ToString());
                                            return;
                                        }
                                        tmp_table.Rows[i]["cuoc_bs"] = dt_sau.Rows[0][0].ToString();
                                        tmp_table.Rows[i]["cuoc_phat_bs"] = dt_sau.Rows[0][1].ToString();
                                    }
                                }
                            }
                            #region cuoc cod
                            // COD processing runs only when cod is not "0". so_cod, tien_hd and
                            // so_hd are filled for any such row, but the fee lookups run only for
                            // positive amounts.
                            if (tmp_table.Rows[i]["cod"].ToString() != "0")
                            {
                                int gtri_cod = 0;
                                string so_cod_hd = tmp_table.Rows[i]["so_hieu"].ToString();
                                try
                                {
                                    gtri_cod = int.Parse(tmp_table.Rows[i]["cod"].ToString());
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("loi:tien cod dong " + i.ToString() + ":loi");

                                    return;
                                }

                                tmp_table.Rows[i]["so_cod"] = so_cod_hd;
                                tmp_table.Rows[i]["tien_hd"] = tmp_table.Rows[i]["cod"].ToString();
                                tmp_table.Rows[i]["so_hd"] = so_cod_hd;
                                DataTable dt_cuoc = new DataTable();
                                DataTable dt_cuoc_dtac = new DataTable();
                                if (gtri_cod > 0)
                                {
                                    // These units pass loai_bp to a product-specific COD
                                    // procedure, and all other units use CPN_MA_COD_CT. The
                                    // partner-side fees below always use CPN_MA_COD_CT, with the
                                    // tariff code in place of the customer code.
                                    if (kh.ma_dvi == "181" || kh.ma_dvi == "180" || kh.ma_dvi == "182" || kh.ma_dvi == "183" || kh.ma_dvi == "184" || kh.ma_dvi == "185" || kh.ma_dvi == "300")
                                    {
                                        object[] ap = new object[] { macty_k, gtri_cod, tinh_nhom, huyen, 0, loai_bp };
                                        dt_cuoc = Cthuvien.dbsql.Fdt_LKE(ap, "CPN_MA_COD_SP_CT");
                                    }
                                    else
                                    {
                                        object[] ap = new object[] { macty_k, gtri_cod, tinh_nhom, huyen, 0 };
                                        dt_cuoc = Cthuvien.dbsql.Fdt_LKE(ap, "CPN_MA_COD_CT");
                                    }

                                    object[] ar = new object[] { bang_cuoc, gtri_cod, tinh_nhom, huyen, 0 };
                                    dt_cuoc_dtac = Cthuvien.dbsql.Fdt_LKE(ar, "CPN_MA_COD_CT");
                                    // An empty result from either COD lookup makes Rows[0] throw.
                                    // The catch swallows this, so the COD fee columns for that row
                                    // stay unset and no message is shown.
                                    try
                                    {
                                        tmp_table.Rows[i]["cuoc_cod"] = chuyen_int(dt_cuoc.Rows[0]["thu_ho"].ToString());
                                        tmp_table.Rows[i]["cuoc_ct"] = dt_cuoc.Rows[0]["chuyen_tien"].ToString();
                                        tmp_table.Rows[i]["cuoc_cod_dtac"] = chuyen_int(dt_cuoc_dtac.Rows[0]["thu_ho"].ToString());
                                        tmp_table.Rows[i]["cuoc_ct_dtac"] = dt_cuoc_dtac.Rows[0]["chuyen_tien"].ToString();
                                        // The customer-side COD fees are added to any remote-area
                                        // fee already in cuoc_bs. For example, 5000 plus thu_ho
                                        // 10000 plus chuyen_tien 2000 gives 17000. cuoc_phat_bs
                                        // adds up the partner-side fees in the same way.
                                        tmp_table.Rows[i]["cuoc_bs"] = chuyen_int(tmp_table.Rows[i]["cuoc_bs"].ToString()) + chuyen_int(dt_cuoc.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_cuoc.Rows[0]["chuyen_tien"].ToString());
                                        tmp_table.Rows[i]["cuoc_phat_bs"] = chuyen_int(tmp_table.Rows[i]["cuoc_phat_bs"].ToString()) + chuyen_int(dt_cuoc_dtac.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_cuoc_dtac.Rows[0]["chuyen_tien"].ToString());                                        
                                        // The " Thu amount; " prefix is added only if ghi_chu does
                                        // not already contain it, so the same note never appears
                                        // twice.
                                        string ghi_them_cod = " Thu " + tmp_table.Rows[i]["tien_hd"].ToString().CH_CSO(-1) + "; ";
                                        if(!tmp_table.Rows[i]["ghi_chu"].ToString().Contains(ghi_them_cod))
                                        {
                                            if (kh.ma_dvi == "150")
                                            {
                                                tmp_table.Rows[i]["ghi_chu"] = tmp_table.Rows[i]["ghi_chu"].ToString();
                                            }
                                            else
                                            {
                                                tmp_table.Rows[i]["ghi_chu"] = ghi_them_cod + " " + tmp_table.Rows[i]["ghi_chu"].ToString();
                                            }                                                                                    
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                            #endregion
                            #endregion
                            #region phu phi xac dinh
                            // Fees are read back from the text columns through chuyen_int before
                            // the surcharge, VAT and revenue are calculated.
                            double cuoc_ctinh = chuyen_int(tmp_table.Rows[i]["cuoc_chinh"].ToString());
                            double cuoc_bsung = chuyen_int(tmp_table.Rows[i]["cuoc_bs"].ToString());
                            tmp_table.Rows[i]["tong_cuoc"] = (cuoc_bsung + cuoc_ctinh).ToString();
                            double phu_phi = 0;
                            double vat_k = 0;
                            double kt = 0;
                            double tong_cuoc = cuoc_ctinh + cuoc_bsung;
                            double cuoc_phat = 0;
                            // A missing or non-numeric cuoc_phat leaves the value at 0.
                            try
                            {
                                cuoc_phat = double.Parse(tmp_table.Rows[i]["cuoc_phat"].ToString());
                            }
                            catch { }
                            // With ppnl_dv on, the surcharge percent applies to the main fee plus
                            // the extra fees. kt is 0 here, so both inner branches give the same
                            // result. Otherwise only the main fee is used, with Math.Round's
                            // default midpoint-to-even rounding.
                            if (knctra_dv == "C")
                            {
                                if (knctra_cod == "C")
                                    phu_phi = Math.Round((tong_cuoc * b_phu_phi) / 100, 0, MidpointRounding.AwayFromZero);
                                else
                                    phu_phi = Math.Round(((tong_cuoc - kt) * b_phu_phi) / 100, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                                phu_phi = Math.Round((cuoc_ctinh * b_phu_phi) / 100);
                            #region tinh vat
                            // VND example with a surcharge of 10: main fee 100000 and extra fees
                            // 11000 give a surcharge of 10000. With b_vat > 0 and b_vat_dv 0, VAT
                            // is round(110000/10) + round(11000/11) = 11000 + 1000 = 12000. With
                            // b_vat of 0, VAT is taken out of an inclusive total as total/11.
                            if (ma_nt.Text == "VND")
                            {
                                if (b_vat > 0)
                                {
                                    if (b_vat_dv == 0)
                                        vat_k = Math.Round((cuoc_ctinh + phu_phi) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(cuoc_bsung / 11, 0, MidpointRounding.AwayFromZero);
                                    else
                                        vat_k = Math.Round((tong_cuoc + phu_phi) / 10, 0, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    vat_k = Math.Round((tong_cuoc + phu_phi) / 11, 0, MidpointRounding.AwayFromZero);
                                }
                            }
                            else
                            {

                                // For any other currency, the surcharge is always recalculated on
                                // the full fee to 2 decimals, which replaces the choice made
                                // above.
                                phu_phi = Math.Round((tong_cuoc * b_phu_phi) / 100, 2, MidpointRounding.AwayFromZero);
                                if (b_vat > 0)
                                {
                                    vat_k = Math.Round((tong_cuoc + phu_phi) / 10, 4, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    vat_k = Math.Round((tong_cuoc + phu_phi) / 11, 2, MidpointRounding.AwayFromZero);
                                }
                            }
                            #endregion
                            // Continuing the example, with b_vat_dv 0 the revenue is 100000 +
                            // round(11000/11*10) + 10000 + 12000 = 132000. With b_vat_dv above 0
                            // it is the fees plus the surcharge plus VAT.
                            double doanh_thu = tong_cuoc + phu_phi;

                            if (b_vat > 0)
                            {
                                if (b_vat_dv > 0)
                                    doanh_thu = doanh_thu + vat_k;
                                else
                                    doanh_thu = cuoc_ctinh + Math.Round(cuoc_bsung / 11 * 10, 0, MidpointRounding.AwayFromZero) + phu_phi + vat_k;
                            }
                            // When chk_vat is unticked, VAT becomes 0. If b_vat is also 0, the
                            // fees are first divided by 1.1, so 110000 becomes 100000, and the
                            // revenue is the fees plus the surcharge.
                            if (chk_vat.Checked == false)
                            {
                                if (b_vat == 0)
                                {
                                    cuoc_ctinh = Math.Round(cuoc_ctinh / 1.1, 0, MidpointRounding.AwayFromZero);
                                    cuoc_bsung = Math.Round(cuoc_bsung / 1.1, 0, MidpointRounding.AwayFromZero);
                                    tong_cuoc = cuoc_ctinh + cuoc_bsung;
                                    phu_phi = Math.Round(phu_phi / 1.1, 0, MidpointRounding.AwayFromZero);
                                }
                                vat_k = 0;
                                doanh_thu = tong_cuoc + phu_phi;
                            }
                        
                            // The tong_cuoc column stores the fees plus the surcharge, not the
                            // tong_cuoc variable alone.
                            tmp_table.Rows[i]["tong_cuoc"] = tong_cuoc+phu_phi;
                            tmp_table.Rows[i]["cuoc_phat"] = cuoc_phat;
                            tmp_table.Rows[i]["p_phi"] = phu_phi;
                            tmp_table.Rows[i]["vat"] = vat_k;
                            tmp_table.Rows[i]["dthu"] = doanh_thu;
                            // USD revenue is converted with the b_tg rate and rounded to a whole
                            // amount. VND revenue is copied as it is.
                            if (ma_nt.Text == "USD")
                            {
                                tmp_table.Rows[i]["dthu_qd"] = Math.Round(doanh_thu * b_tg, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                tmp_table.Rows[i]["dthu_qd"] = doanh_thu;
                            }
                            tmp_table.Rows[i]["ch_ct"] = "1";
                            // Empty fee columns are set to "0" so that later reads see a number.
                            if (tmp_table.Rows[i]["cuoc_bs"].ToString() == "") tmp_table.Rows[i]["cuoc_bs"] = "0";
                            if (tmp_table.Rows[i]["cuoc_phat"].ToString() == "") tmp_table.Rows[i]["cuoc_phat"] ="0";
                            if (tmp_table.Rows[i]["cuoc_phat_bs"].ToString() == "") tmp_table.Rows[i]["cuoc_phat_bs"] = "0";
                            #endregion
                            #region Cong phang
                            // For the kthue units, a non-zero doanh_thu from the file replaces the
                            // calculated revenue, and in VND the other fees are worked back from
                            // it. For example, with 132000, extra fees 11000 and a surcharge of
                            // 10: VAT is 12000, tong_cuoc is 120000, the main fee is
                            // round(109000/1.1) = 99091, and p_phi is 9909.
                            if (kthue == "C")
                            {
                                if (tmp_table.Rows[i]["doanh_thu"].ToString() != "" & tmp_table.Rows[i]["doanh_thu"].ToString() != "0")
                                {

                                    double DThu = double.Parse(tmp_table.Rows[i]["doanh_thu"].ToString());
                                    tmp_table.Rows[i]["dthu"] = DThu.ToString();
                                    if (ma_nt.Text == "USD")
                                    {
                                        tmp_table.Rows[i]["dthu_qd"] = Math.Round(DThu * b_tg, 0, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        tmp_table.Rows[i]["dthu_qd"] = DThu;
                                    }
                                    if (vat_k > 0)
                                    {
                                        if (ma_nt.Text == "VND")
                                        {
                                            vat_k = Math.Round(DThu / 11);
                                            tmp_table.Rows[i]["vat"] = vat_k;
                                            tmp_table.Rows[i]["tong_cuoc"] = DThu - vat_k;
                                            cuoc_ctinh = Math.Round((DThu - vat_k - cuoc_bsung) / ((1) + (b_phu_phi / 100)));
                                            tmp_table.Rows[i]["cuoc_chinh"] = cuoc_ctinh;
                                            tmp_table.Rows[i]["p_phi"] = DThu - vat_k - cuoc_bsung - cuoc_ctinh;
                                        }
                                        else
                                        {
                                            vat_k = Math.Round(DThu / 11, 2);
                                        }
                                    }
                                }

                            }
                            #endregion
                        }
                        else
                        {
                            // Rows outside the "Hoàn thành" status keep only their bill number
                            // links, and every fee is set to "0". The exception is unit 920, which
                            // keeps the cuoc_phat it read from the file.
                            tmp_table.Rows[i]["so_cod"] = tmp_table.Rows[i]["so_hieu"];
                            tmp_table.Rows[i]["so_hd"] = tmp_table.Rows[i]["so_hieu"];
                            tmp_table.Rows[i]["cuoc_cod"] = "0";
                            tmp_table.Rows[i]["cuoc_ct"] = "0";
                            tmp_table.Rows[i]["cuoc_cod_dtac"] = "0";
                            tmp_table.Rows[i]["cuoc_ct_dtac"] = "0";
                            tmp_table.Rows[i]["cuoc_bs"] = "0";
                            tmp_table.Rows[i]["cuoc_phat_bs"] = "0";
                            tmp_table.Rows[i]["tong_cuoc"] = "0";
                            if (kh.ma_dvi == "920")
                            { }
                            else{tmp_table.Rows[i]["cuoc_phat"] = "0";}
                            tmp_table.Rows[i]["p_phi"] = "0";
                            tmp_table.Rows[i]["vat"] = "0";
                            tmp_table.Rows[i]["dthu_qd"] = "0";
                            tmp_table.Rows[i]["dthu"] = "0";
                            // Blank weights are set to "0" so the grid receives a number.
                            if (tmp_table.Rows[i]["kluong"].ToString().Trim() == "")
                            {
                                tmp_table.Rows[i]["kluong"] = "0";
                            }
                            if (tmp_table.Rows[i]["kluong_qd"].ToString().Trim() == "")
                            {
                                tmp_table.Rows[i]["kluong_qd"] = "0";
                            }
                            tmp_table.Rows[i]["cuoc_hx"] = "0";
                            tmp_table.Rows[i]["cuoc_chinh"] = "0";
                            tmp_table.Rows[i]["tien_hd"] = "0";
                            tmp_table.Rows[i]["ch_ct"] = "1";
                            tmp_table.Rows[i]["cuoc_bs"] = "0";
                            tmp_table.Rows[i]["cuoc_phat_bs"] = "0";

                        }
                        #endregion

                    }
                    catch (Exception EX2)
                    {
                        // The reported row is the zero-based index plus two. The validation
                        // messages use index plus one, and some use the bare index.
                        System.Windows.Forms.MessageBox.Show(EX2.Message + " lỗi dòng " + (i + 2).ToString());
                        return;
                    }
                }
                // The voucher name and the entry date are both set to today's date in dd/MM/yyyy
                // form.
                ten_ctu.Text = "Nhap tu dong" + System.DateTime.Now.ToString("dd/MM/yyyy");
                ngay_nh.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
                // doanh_thu is needed only for the flat-revenue step, so it is removed before the
                // table reaches the grid.
                if (kthue == "C")
                {
                    bang.P_BO_COT(ref tmp_table, "doanh_thu");
                }

                // The table is copied into ultraDataSource1 and bound to gr_lke. btnchon and
                // b_excel are set, and then gr_sua, chung_tu_tong and P_DAT_STT run in that order
                // on the bound grid.
                bang.bang_ultra(ref ultraDataSource1, tmp_table);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = true;
                b_excel = "C";
                gr_sua(gr_lke);
                chung_tu_tong(gr_lke);
                Cthuvien.grid2.P_DAT_STT(gr_lke);

            }

            catch (Exception EX)
            {
                MessageBox.Show(EX.Message);
            }

#pragma warning restore 0168
            }
        /// <summary>
        /// Finds the zone for the destination through khaithac.cuoc_vung, then reads the main fee
        /// for the tariff, product type, weight and zone from CPN_GTRI_CUOC_CHINH_1. The zone key
        /// is "K" unless the vung_sp setting is "C", in which case the product type is used.
        /// b_huyen counts as 1 only when it is exactly "1". An empty result returns an empty
        /// string.
        /// </summary>
        private string tinh_cuoc_chinh(string b_tinh, string b_huyen, string b_kl, string b_bcuoc,string b_lbp ,string b_ma_kh)
        {
            string cuoc;
            //KHAI THAC VUNG
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            string id_cty = se.ma_dvi;
            string k_vung = "K";
            if (Cthuvien.lenh.FQL_KTRA("vung_sp") == "C") { 
                    k_vung = b_lbp;                   
                }                
            int k_h = 0;
            if (b_huyen == "1") k_h = 1;
            string vung = QuameFen.Classes.khaithac.cuoc_vung(1, k_vung, id_cty, b_tinh, k_h, 0, b_ma_kh);
            object[] k1 = new object[] { b_bcuoc, b_lbp, b_kl, vung };
            System.Data.DataTable dt_gtricuoc = Cthuvien.dbsql.Fdt_LKE(k1, "CPN_GTRI_CUOC_CHINH_1");
            if (dt_gtricuoc.Rows.Count > 0) cuoc = dt_gtricuoc.Rows[0][0].ToString(); else cuoc = "";
            return cuoc;
        }
        /// <summary>
        /// Queries CPN_TSC_GT with the given parameter. An empty parameter skips the query and
        /// returns a new DataTable with no columns or rows.
        /// </summary>
        private DataTable tinh_cuoc_bs(string b_tso)
        {
            DataTable tmp = new DataTable();

            if (b_tso != "")
            {
                object[] k4 = new object[] { b_tso };
                
                tmp = Cthuvien.dbsql.Fdt_LKE(k4, "CPN_TSC_GT");
            }

            return tmp;
        }
    }
}
