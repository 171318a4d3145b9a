/*
 * Loads shipment bills from Sheet1 of a chosen Excel workbook into a table whose columns are all
 * text. It picks the column list by company type and unit code, then renames, adds and fills the
 * columns the grid expects, and binds the result to gr_lke. nhap_file drives the whole path: it
 * reads, normalizes and validates rows, then, only while trang_thai shows "Hoàn thành", prices
 * each row through dbsql.Fdt_LKE lookups and the form's P_CUOC_CHINH and P_CUOC_DV. The amounts
 * depend on form state shared with the rest of the class: b_phu_phi, b_vat, b_vat_dv, b_tg, ma_nt,
 * chk_vat, tinh_gui and ngay_nh. Most failures show a message and return before the grid is
 * touched. tinh_cuoc_chinh and tinh_cuoc_bs are separate lookups: one for a main freight value by
 * zone, one for a row keyed by a parameter string.
 */
using Cthuvien;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using QuameFen.SQL;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;


namespace QuameFen.Forms.GD
{
    public partial class giao_dich_drop : fnhap
    {
       
        /// <summary>
        /// Ends with a priced, numbered table bound to gr_lke and b_excel set to "C". b_so_id_ctu
        /// and b_so_id_sdbs are set before the file dialog opens, so they change even when the user
        /// cancels.
        /// </summary>
        private void nhap_file() //-------------- nhap E/DTD/QT
        {
            b_so_id_ctu = "0";
            string cpn_nh_excel = "K";
            
            string file_excel_xls = "K";
            if (b_file_bstt == 1)
            {
                // b_so_id_sdbs mirrors b_file_bstt. Mode 1 also deduplicates on so_bill and sends
                // the table through CPN_BSTT_EXCEL_NH before pricing.
                b_so_id_sdbs = "1";
            }
            else
                b_so_id_sdbs = "0";
            se.se_nsd A = se.Fse_KTRA();
            // Units 180 to 185 set cpn_nh_excel. This causes the doanh_thu column, which only
            // their query reads, to be dropped just before binding.
            if (A.ma_dvi == "180" || A.ma_dvi == "181" || A.ma_dvi == "182" || A.ma_dvi == "183" || A.ma_dvi == "184" || A.ma_dvi == "185")
            {
                cpn_nh_excel = "C";
            }
            string fname = string.Empty;
            DataTable dt = new DataTable();
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            open.Title = "Select a Excel file";
            if (open.ShowDialog() == DialogResult.OK)
                fname = open.FileName;
            // A cancelled dialog leaves fname empty, so the method returns without changing the
            // grid.
            if (fname == string.Empty)
                return;
            try
            {
                System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection();

                // Only unit 210 opening an xlsx path reads with HDR=NO. file_excel_xls then stays
                // "K", and the first data row is later turned into column names. The other
                // connection strings leave header handling to the provider default. Contains tests
                // the whole path, not only the extension. IMEX=1 with ImportMixedTypes=Text makes
                // mixed columns come back as text.
                if (fname.Contains("xlsx") & A.ma_dvi == "210")
                {
                    conn.ConnectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fname + ";Extended Properties=" +
                        "\"Excel 12.0;IMEX=1;HDR=NO;TypeGuessRows=100;ImportMixedTypes=Text\";";
                }
                else if (fname.Contains("xlsx"))
                {
                    conn.ConnectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fname + ";Extended Properties=" +
                       "\"Excel 12.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    file_excel_xls = "C";
                }
                else
                {
                    // Any path without "xlsx" goes to the Jet 4.0 provider as an Excel 8.0
                    // workbook.
                    conn.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fname + ";Extended Properties=" +
                        "\"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    file_excel_xls = "C";
                }
                // The tests that follow are independent ifs, so a later match replaces an earlier
                // adapter. For example, unit 631 always ends with select *. If nothing matches,
                // the adapter has no SelectCommand, so Fill throws and the outer catch shows the
                // message.
                System.Data.OleDb.OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter();
                if (b_kieu_cty == "" || b_kieu_cty=="200")
                {
                     da = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", conn);
                }
                 if (b_kieu_cty == "740")
                {
                     // Company type 740 reads ten_nn as ten_kh, except for unit 160, whose sheet
                     // already has a ten_kh column.
                     da = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", conn);
                    if (A.ma_dvi=="160")
                    {
                        da = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", conn);
                    }
                }
                 if (A.ma_dvi == "920")
                {
                    // Unit 920 also reads cuoc_phat from the sheet. Its non-priced rows later keep
                    // that value instead of being zeroed.
                    da = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia,cuoc_phat from  [Sheet1$]", conn);
                  }
                if (A.ma_dvi == "180" || A.ma_dvi == "181" || A.ma_dvi == "182" || A.ma_dvi == "182" || A.ma_dvi == "183" || A.ma_dvi == "184" || A.ma_dvi == "185")
                {
                    // These units also read doanh_thu, which later overrides the computed dthu
                    // when it is present and non-zero.
                    da = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia, doanh_thu from [Sheet1$] ", conn);
                }

                if (A.ma_dvi == "150" || A.ma_dvi == "330" || A.ma_dvi == "360" || A.ma_dvi == "850")
                {
                    // These units read dien_thoai so it can be merged into dchi below.
                    da = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dien_thoai, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from [Sheet1$] ", conn);
                }
                if (A.ma_dvi == "310")
                {
                    // Unit 310 takes the phone column into phong instead.
                    da = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, dien_thoai as phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", conn);
                }
                if (A.ma_dvi == "631")
                {
                    da = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", conn);
                }
                da.Fill(dt);
                // The clone has the schema but no rows, so every column can be switched to string
                // before ImportRow copies the data in as text.
                DataTable dt2 = dt.Clone();
                for (int i = 0; i < dt2.Columns.Count; i++)
                {
                    dt2.Columns[i].DataType = typeof(string);
                }
                foreach (DataRow row in dt.Rows)
                {
                    dt2.ImportRow((DataRow)row);
                }
                if (file_excel_xls == "K")
                {
                    for (int i = 0; i < dt2.Columns.Count; i++)
                    {
                        // Without a provider header, row 0 holds the headers. Its values become
                        // column names, then the row is removed.
                        dt2.Columns[i].ColumnName = dt2.Rows[0][i].ToString();
                    }
                    dt2.Rows.RemoveAt(0);
                }

                if (b_file_bstt == 1)
                {
                    bang.P_DON(ref dt2, "so_bill");
                }
                if (A.ma_dvi == "150" || A.ma_dvi == "330" || A.ma_dvi == "360" || A.ma_dvi == "850")
                {
                    for (int i=0; i <dt2.Rows.Count; i++)
                    {
                        // A non-empty phone P and address D become the single value "P***D" in
                        // dchi.
                        if (dt2.Rows[i]["dien_thoai"].ToString().Trim()!="")
                            dt2.Rows[i]["dchi"] = dt2.Rows[i]["dien_thoai"].ToString().Trim()+"***"+ dt2.Rows[i]["dchi"].ToString().Trim();
                    }
                }

                // After this call, the code reads columns by these names. cuoc_phat and doanh_thu
                // only exist when the chosen query supplied them.
                bang.P_BO_COT(ref dt2, "stt,so_bill,bill_dtac,loai_bp,ma_kh,ten_kh,phong,tinh,dchi,huyen,kluong,dv,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu,cuoc_phat", 1);
                // The sheet's ghi_chu note is carried under the name cuoc_chinh until the freight
                // result overwrites it. A new ghi_chu column is added later and receives the note
                // again.
                bang.P_DOI_TENCOL(ref dt2, "ghi_chu", "cuoc_chinh");
                try
                {
                    // A rename that throws is ignored. Later steps still read vung_sau and so_hieu
                    // by name.
                    bang.P_DOI_TENCOL(ref dt2, "dv", "vung_sau");
                    bang.P_DOI_TENCOL(ref dt2, "so_bill", "so_hieu");
                }
                catch { }
                if (trang_thai.Text == "Hoàn thành" & b_file_bstt == 0)
                {
                    bang.P_DON(ref dt2, "ma_kh");
                }
                for (int i = 0; i < dt2.Rows.Count; i++) // chuẩn hóa trường mã kh
                {
                    // A row whose ma_kh and so_hieu are both blank is marked "xoa" and handed to
                    // P_BO_HANG with that marker. Every other ma_kh is uppercased.
                    if (dt2.Rows[i]["ma_kh"].ToString().Trim() == "" & dt2.Rows[i]["so_hieu"].ToString().Trim() == "")
                    {
                        dt2.Rows[i]["ma_kh"] = "xoa";
                    }
                    else
                    { dt2.Rows[i]["ma_kh"] = dt2.Rows[i]["ma_kh"].ToString().ToUpper(); }
                    // Trimming and uppercasing let a sheet value such as " p" pass the P/T/C check
                    // later.
                    dt2.Rows[i]["pt_tt"] = dt2.Rows[i]["pt_tt"].ToString().Trim().ToUpper();
                }
                bang.P_BO_HANG(ref dt2, "ma_kh", "xoa");
                // Columns.Add with only a name creates string columns, so each number assigned
                // later is stored as text.
                dt2.Columns.Add("cot_1");
                dt2.Columns.Add("cuoc_bs");
                dt2.Columns.Add("p_phi");
                dt2.Columns.Add("tong_cuoc", typeof(string));
                dt2.Columns.Add("vat");
                dt2.Columns.Add("dthu");
                dt2.Columns.Add("ghi_chu");
                dt2.Columns.Add("ch_ct");
                dt2.Columns.Add("so_id");
                dt2.Columns.Add("ma_dvi");
                dt2.Columns.Add("ma_dvi_htai");
                dt2.Columns.Add("ten_ctu");
                dt2.Columns.Add("so_id_ctu");
                dt2.Columns.Add("ngay_ht");
                dt2.Columns.Add("nsd");
                dt2.Columns.Add("bang_cuoc");
                // Adding cuoc_phat throws DuplicateNameException when the unit 920 query already
                // brought it in, so the error is ignored.
                try
                {
                    dt2.Columns.Add("cuoc_phat");
                }
                catch
                {
                }
                dt2.Columns.Add("cuoc_phat_bs");
                dt2.Columns.Add("c_k");
                dt2.Columns.Add("ma_tinh");
                dt2.Columns.Add("dthu_qd");
                dt2.Columns.Add("cuoc_hx");
                dt2.Columns.Add("knoi"); 
                dt2.Columns.Add("so_cod");
                dt2.Columns.Add("tien_hd");
                dt2.Columns.Add("so_hd");
                dt2.Columns.Add("cuoc_cod");
                dt2.Columns.Add("cuoc_ct");
                dt2.Columns.Add("cuoc_cod_dtac");
                dt2.Columns.Add("cuoc_ct_dtac");
                bang.P_DOI_VTRI(ref dt2, "ten_kh", "phong");
                bang.P_DOI_VTRI(ref dt2, "ten_kh", "tinh");
                bang.P_DOI_VTRI(ref dt2, "cuoc_bs", "pt_tt");
                bang.P_DOI_VTRI(ref dt2, "p_phi", "kluong_qd");
                bang.P_DOI_VTRI(ref dt2, "tong_cuoc", "ng_nhan");
                
                bang.P_DOI_VTRI(ref dt2, "vat", "ng_phat");
                bang.P_DOI_VTRI(ref dt2, "dthu", "khai_gia");
                bang.P_DOI_VTRI(ref dt2, "ghi_chu", "cot_1");

              
                bang.P_BO_COT(ref dt2, "cot_1");

                dt2.TableName = "bill";
                if (b_file_bstt == 1)
                {
                    // In mode 1, the whole table is serialized with bang.bang_xml and replaced by
                    // what CPN_BSTT_EXCEL_NH returns. All later steps work on that returned table.
                    string xml1 = bang.bang_xml(dt2);                   
                    DataTable dt3 = dbsql.Fdt_LKE((object)xml1, (object)"CPN_BSTT_EXCEL_NH");
                    dt2 = dt3;
                }
                // ck_ngoai becomes "C" once any tinh has two characters. It then skips the
                // province lookup and passes ba = 1 to the freight lookups.
                string ck_ngoai = "K";
                int c_cu_tinh = 0;
                int c_moi_tinh = 0;
                if (trang_thai.Text == "Hoàn thành")
                {
                    for (int i = 0; i < dt2.Rows.Count; i++)
                    {
                        // The first row's tinh length is kept for every row. If row 0 has three
                        // characters, any two-character row stops the import. If row 0 has two,
                        // any row of another length stops it.
                        if (i == 0)
                        {
                            c_cu_tinh = dt2.Rows[i]["tinh"].ToString().Length;
                        }
                        c_moi_tinh = dt2.Rows[i]["tinh"].ToString().Length;
                        if (c_cu_tinh == 3 & c_moi_tinh == 2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + (i).ToString());
                            return;
                        }
                        if (c_cu_tinh == 2 & c_moi_tinh != 2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + (i).ToString());
                            return;
                        }
                        if (c_moi_tinh == 2)
                        {
                            ck_ngoai = "C";
                        }
                        dt2.Rows[i]["ghi_chu"] = dt2.Rows[i]["cuoc_chinh"].ToString();
                        try
                        {
                            // A cod value that fails to parse only shows a message. The loop goes
                            // on with the original text.
                            dt2.Rows[i]["cod"] = Math.Round(double.Parse(dt2.Rows[i]["cod"].ToString()));
                        }
                        catch
                        {
                            MessageBox.Show("loi:tien cod bill thu " + (i + 1).ToString() + ":loi");
                        }
                        string b_huyen_xa = dt2.Rows[i]["huyen"].ToString();
                        // huyen must be "0" or "1" because int.Parse turns it into the district
                        // flag dr during pricing.
                        if (b_huyen_xa != "0" & b_huyen_xa != "1")
                        {
                            MessageBox.Show("loi:thong tin huyen xa bill " + (i + 1).ToString() + ":loi");
                            return;
                        }

                        string dfa = dt2.Rows[i]["pt_tt"].ToString().Trim();
                        // Only P, T and C are accepted as payment codes.
                        if (dfa != "P" & dfa != "T" & dfa != "C")
                        {
                            MessageBox.Show("loi:thong tin thanh toan " + (i + 1).ToString() + ":loi");
                            return;
                        }
                    }
                }
                
                DataTable dt3a;
                dt3a = dt2.Copy();
                bang.P_BO_COT(ref dt3a, new string[] { "so_hieu", "khai_gia" }, 1);
               
                bang.P_BO_COT(ref dt2, "khai_gia");
                bang.P_CH_GTRI(ref dt2, (object)"cuoc_chinh", (object)"ghi_chu");
                string cv = "";
                int dr;
                // ex is the tariff code. It is written into bang_cuoc and also used as the
                // customer code for the partner COD lookup. Company type 740 and units 530 and 630
                // override the selected value, and later tests win.
                string ex = ma_bcuoc.SelectedValue.ToString();
                if (b_kieu_cty == "740") ex = "TUPHAT";
                if (A.ma_dvi == "530") ex = "VP";
                if (A.ma_dvi=="630") ex = "ASEAN";
                if (trang_thai.Text == "Hoàn thành")
                {
                    bang.P_DON(ref dt2, "ma_kh");
                }
                string cpn_k_don_cod = "K";
                string cpn_k_don_cod_rg = "K";
                // These two settings pick the base and rounding used for the surcharge c_phi
                // further down.
                if (lenh.FQL_KTRA("ppnl_dv") == "C") cpn_k_don_cod = "C";
                if (lenh.FQL_KTRA("ppnl_cod") == "C") cpn_k_don_cod_rg = "C";


                    // New line ids start at 10001 and rise by one for each row whose so_id is
                    // blank or "0". Rows that already carry an so_id keep it.
                    b_id_dong_moi = 10001;
                for (int i = 0; i < dt2.Rows.Count; i++) // tu_dong nhap o, dong
                {
                   
                    
                    try
                    {
                        if (dt2.Rows[i]["so_id"].ToString() == "0" || dt2.Rows[i]["so_id"].ToString().Trim() == "")
                        {
                            dt2.Rows[i]["so_id"] = b_id_dong_moi;
                            b_id_dong_moi = b_id_dong_moi + 1;
                        }
                        string b_tinh = dt2.Rows[i]["tinh"].ToString().Trim();

                        if (b_tinh != "")
                        {
                            // When ma_nt is USD, ma_tinh is left empty.
                            if (ma_nt.Text == "USD") ;
                            else
                            {
                                DataTable dtTinh = new DataTable();
                                // For domestic destinations, ma_tinh is the first cell from
                                // CPN_MA_TINH_MA_BCHINH. With no row, Rows[0] throws and the
                                // import stops. For two-character destinations, tinh is copied as
                                // it is.
                                if (ck_ngoai == "K")
                                {
                                    dtTinh = dbsql.Fdt_LKE((object)b_tinh, (object)"CPN_MA_TINH_MA_BCHINH");
                                }
                                string b_ten_tinh = b_tinh;
                                try
                                {
                                    if (ck_ngoai == "K")
                                    {
                                        b_ten_tinh = dtTinh.Rows[0][0].ToString();
                                    }
                                    dt2.Rows[i]["ma_tinh"] = b_ten_tinh;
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
                            dt2.Rows[i]["bang_cuoc"] = ex;
                            cv = dt2.Rows[i]["ma_kh"].ToString();
                            if (A.ma_dvi == "190")
                            {
                                cv = P_HOI_MA_kh(cv);
                            }
                            // Every priced row's customer (after P_HOI_MA_kh for unit 190) must
                            // return at least one row from CPN_MA_KH_TEN, or the import stops.
                            DataTable dt_kh = dbsql.Fdt_LKE((object)cv, (object)"CPN_MA_KH_TEN");
                            if (dt_kh.Rows.Count > 0)
                            {
                            }
                            else
                            {
                                MessageBox.Show("loi: Mã kh " + cv + " chưa khai báo");
                                return;
                            }

                            string db = dt2.Rows[i]["loai_bp"].ToString();
                            if (db == "")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dt2.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                                return;
                            }
                            dr = int.Parse(dt2.Rows[i]["huyen"].ToString());
                            // In vung_sau, "0" or blank means no extra service.
                            string dj = dt2.Rows[i]["vung_sau"].ToString();
                            if (dj == "0") dj = "";
                            string dh = dt2.Rows[i]["kluong"].ToString();
                            string vc = tinh_gui.Text;
                            int ba = 0;
                            if (ck_ngoai == "C") ba = 1;
                            // k_kn comes from the ngay_nh date as it is before the import. ngay_nh
                            // is overwritten with today only after the loop.
                            int k_kn = chuyen.CNG_SO(ngay_nh.Text);
                            
                            // Column 0 of the result is the main freight, column 2 the surcharge
                            // percent and column 4 the cuoc_hx amount.
                            DataTable dt1 = P_CUOC_CHINH(1, cv, ex, db, dh, b_tinh, dr, ba, vc, k_kn); //cuoc_Chinh
                            if (dt2.Rows[0][0].ToString() == "0")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dt2.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước");
                                return;
                            }

                                dt2.Rows[i]["cuoc_chinh"] = dt1.Rows[0][0].ToString();
                            dt2.Rows[i]["cuoc_hx"] = dt1.Rows[0][4].ToString();
                            // b_phu_phi is a form field reset for each row. A value of 10 means 10
                            // percent in the formulas below.
                            b_phu_phi = chuyen.OBJ_N(dt1.Rows[0][2].ToString());
                            string vv = tinh_gui.Text;
                            if (dj != "" & dj != "0")
                            {
                                int ck_sn = 0;
                                try
                                {
                                    // A vung_sau that chuyen_int turns into a positive number is
                                    // an amount. For example, "15000" goes into cuoc_bs and
                                    // vung_sau becomes "0". Anything else is treated as a service
                                    // code.
                                    ck_sn = chuyen_int(dj);
                                }
                                catch
                                {

                                }
                                if (ck_sn > 0)
                                {
                                    dt2.Rows[i]["cuoc_bs"] = ck_sn;
                                    dt2.Rows[i]["vung_sau"] = "0";
                                }
                                else
                                {
                                    // A single-column result carries a "loi" message instead of
                                    // prices, which stops the import. Otherwise, columns 0 and 1
                                    // give cuoc_bs and cuoc_phat_bs.
                                    DataTable dt5 = P_CUOC_DV(2, cv, ex, dj, dh, b_tinh, dr, ba, "0", "0", vv, k_kn);
                                    if (dt5.Rows.Count > 0)
                                    {
                                        if (dt5.Columns.Count == 1)
                                        {
                                            MessageBox.Show(dt5.Rows[0]["loi"].ToString());
                                            return;
                                        }
                                        dt2.Rows[i]["cuoc_bs"] = dt5.Rows[0][0].ToString();
                                        dt2.Rows[i]["cuoc_phat_bs"] = dt5.Rows[0][1].ToString();

                                    }
                                }
                            }
                            //===== thu ho
                            if (dt2.Rows[i]["cod"].ToString() != "0")
                            {
                                int b_cod = 0;
                                string b_so_hieu = dt2.Rows[i]["so_hieu"].ToString();
                                try
                                {
                                    // A cod that is not a whole-number string aborts the whole
                                    // import here. A negative amount skips the fee lookups.
                                    b_cod = int.Parse(dt2.Rows[i]["cod"].ToString());
                                }
                                catch (Exception)
                                {

                                    MessageBox.Show("loi:tien cod dong " + (i).ToString() + ":loi");
                                    return;
                                }
                                dt2.Rows[i]["so_cod"] = b_so_hieu;
                                dt2.Rows[i]["tien_hd"] = dt2.Rows[i]["cod"].ToString();
                                dt2.Rows[i]["so_hd"] = b_so_hieu;
                                DataTable dt_1 = new DataTable();
                                DataTable dt_2 = new DataTable();

                                if (b_cod > 0)
                                {
                                    // These units use the product-specific COD table, which also
                                    // takes loai_bp.
                                    if (A.ma_dvi == "181" || A.ma_dvi == "180" || A.ma_dvi == "182" || A.ma_dvi == "183" || A.ma_dvi == "184" || A.ma_dvi == "185" || A.ma_dvi=="300")
                                    {
                                        object[] sarr = new object[] { cv, b_cod, (object)b_tinh, dr, 0, db };
                                        dt_1 = dbsql.Fdt_LKE((object)sarr, (object)"CPN_MA_COD_SP_CT");   //---- khach trong nuoc
                                    }
                                    else
                                    {
                                        object[] sarr = new object[] { cv, b_cod, (object)b_tinh, dr, 0 };
                                        dt_1 = dbsql.Fdt_LKE((object)sarr, (object)"CPN_MA_COD_CT");
                                    }
                                    // The partner side uses the tariff code ex in place of the
                                    // customer code, so the partner receives its own thu_ho and
                                    // chuyen_tien rates.
                                    object[] sarr1 = new object[] { ex, b_cod, (object)b_tinh, dr, 0 };
                                    dt_2 = dbsql.Fdt_LKE((object)sarr1, (object)"CPN_MA_COD_CT");  //----- doi tac
                                    try
                                    {
                                        dt2.Rows[i]["cuoc_cod"] = chuyen_int(dt_1.Rows[0]["thu_ho"].ToString());
                                        dt2.Rows[i]["cuoc_ct"] = dt_1.Rows[0]["chuyen_tien"].ToString();
                                        dt2.Rows[i]["cuoc_cod_dtac"] = chuyen_int(dt_2.Rows[0]["thu_ho"].ToString());
                                        dt2.Rows[i]["cuoc_ct_dtac"] = dt_2.Rows[0]["chuyen_tien"].ToString();
                                        // COD fees add on top of any service charge. For example,
                                        // cuoc_bs 15000 with thu_ho 10000 and chuyen_tien 5000
                                        // gives 30000. cuoc_phat_bs is built the same way from the
                                        // partner's rates.
                                        dt2.Rows[i]["cuoc_bs"] = chuyen_int(dt2.Rows[i]["cuoc_bs"].ToString()) + chuyen_int(dt_1.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_1.Rows[0]["chuyen_tien"].ToString());
                                        dt2.Rows[i]["cuoc_phat_bs"] = chuyen_int(dt2.Rows[i]["cuoc_phat_bs"].ToString()) + chuyen_int(dt_2.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_2.Rows[0]["chuyen_tien"].ToString());

                                        // The COD amount is prefixed to ghi_chu only if the same
                                        // text is not already there, so reprocessing a note does
                                        // not repeat it. Unit 150 never gets the prefix.
                                        string pr = " Thu " + chuyen.CH_CSO(dt2.Rows[i]["tien_hd"].ToString(), -1) + "; ";
                                        if (!dt2.Rows[i]["ghi_chu"].ToString().Contains(pr))
                                        {
                                            if (A.ma_dvi == "150")
                                            {
                                            }
                                            else
                                            {
                                                dt2.Rows[i]["ghi_chu"] = pr + " " + dt2.Rows[i]["ghi_chu"].ToString();
                                            }
                                        }
                                            
                                    }
                                    catch (Exception)
                                    {
                                    }

                                }
                            }
                            double cuoc_chinh = chuyen_int(dt2.Rows[i]["cuoc_chinh"].ToString());
                            double cuoc_bs = chuyen_int(dt2.Rows[i]["cuoc_bs"].ToString());
                            dt2.Rows[i]["tong_cuoc"] = (cuoc_bs + cuoc_chinh).ToString();
                            double c_phi = 0;
                            double vat = 0;
                            double dthu = 0;
                            double vv_vat = cuoc_chinh + cuoc_bs;
                            double cuoc_phat = 0;
                            {
                                try
                                {
                                    // A blank or non-numeric cuoc_phat leaves 0.
                                    cuoc_phat = double.Parse(dt2.Rows[i]["cuoc_phat"].ToString());
                                }
                                catch
                                {
                                }

                                // When ppnl_dv is "C", the surcharge rounds half away from zero.
                                // Otherwise it is cuoc_chinh times the percent with default
                                // rounding, for example 100000 at 10 percent gives 10000.
                                if (cpn_k_don_cod == "C")
                                {
                                    if (cpn_k_don_cod_rg == "C")
                                        c_phi = Math.Round((vv_vat) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                    else
                                        c_phi = Math.Round((vv_vat - dthu) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                }

                                else
                                    c_phi = Math.Round(cuoc_chinh * b_phu_phi / 100);
                                // With b_vat > 0, prices exclude VAT. If b_vat_dv is 0, main
                                // freight plus surcharge get 10 percent, and cuoc_bs is treated as
                                // VAT-inclusive. For example, 100000 and 10000 with cuoc_bs 22000
                                // give 11000 + 2000 = 13000.
                                if (ma_nt.Text == "VND")
                                {
                                    if (b_vat > 0)
                                    {
                                        if (b_vat_dv == 0)
                                            vat = Math.Round((cuoc_chinh + c_phi) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(cuoc_bs / 11, 0, MidpointRounding.AwayFromZero);
                                            else
                                            vat = Math.Round((vv_vat + c_phi) / 10, 0, MidpointRounding.AwayFromZero);
                                 }
                                    else
                                    {
                                        // With b_vat 0, prices include VAT, so it is extracted by
                                        // dividing by 11. For example, 122000 + 10000 gives 12000.
                                        vat = Math.Round((vv_vat + c_phi) / 11, 0, MidpointRounding.AwayFromZero);
                                    }
                                }
                                              
                                else
                                {
                                    // Non-VND amounts recompute the surcharge on main plus extra
                                    // freight to two decimals, replacing the value above.
                                    c_phi = Math.Round(vv_vat * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                                    if (b_vat > 0)
                                    {
                                        vat = Math.Round((vv_vat + c_phi) / 10, 4, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        vat = Math.Round((vv_vat + c_phi) / 11, 2, MidpointRounding.AwayFromZero);
                                    }
                                }

                                // Continuing the b_vat_dv 0 example: 100000 + round(22000 / 11 ×
                                // 10) = 20000, plus 10000 and 13000, gives dthu 143000. With b_vat
                                // 0, dthu stays 132000.
                                dthu = vv_vat + c_phi;
                                if (b_vat > 0)
                                {
                                    if (b_vat_dv > 0)
                                        dthu = dthu + vat;
                                    else
                                        dthu = cuoc_chinh + Math.Round((cuoc_bs / 11) * 10, 0, MidpointRounding.AwayFromZero) + c_phi + vat;
                                }
                                // With chk_vat cleared and VAT-inclusive prices, each part is
                                // divided by 1.1. For example, 100000 becomes 90909, 22000 becomes
                                // 20000 and 10000 becomes 9091, so dthu is 120000 with vat 0. The
                                // cuoc_chinh and cuoc_bs columns keep their earlier values.
                                if (!chk_vat.Checked)
                                {
                                    if (b_vat==0)
                                    {
                                        cuoc_chinh = Math.Round(cuoc_chinh / 1.1,0, MidpointRounding.AwayFromZero);
                                        cuoc_bs = Math.Round(cuoc_bs / 1.1 , 0, MidpointRounding.AwayFromZero);
                                        vv_vat = cuoc_chinh + cuoc_bs;
                                        c_phi = Math.Round(c_phi / 1.1,0, MidpointRounding.AwayFromZero);
                                        
                                    }                                  
                                    vat = 0;


                                    dthu = vv_vat + c_phi;

                                }
                                
                                // tong_cuoc is overwritten here with freight plus surcharge,
                                // excluding vat.
                                dt2.Rows[i]["tong_cuoc"] = vv_vat + c_phi;
                                dt2.Rows[i]["cuoc_phat"] = cuoc_phat;
                                dt2.Rows[i]["p_phi"] = c_phi;
                                dt2.Rows[i]["vat"] = vat;
                                
                                dt2.Rows[i]["dthu"] = dthu;
                                if (ma_nt.Text == "USD")
                                {
                                    // For USD, dthu_qd converts dthu at rate b_tg, rounded to
                                    // whole units.
                                    dt2.Rows[i]["dthu_qd"] = Math.Round(dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    dt2.Rows[i]["dthu_qd"] = dthu;
                                }
                                dt2.Rows[i]["ch_ct"] = "1";
                                // These defaults keep text columns from being left empty for rows
                                // whose lookups set nothing.
                                if (dt2.Rows[i]["cuoc_bs"].ToString() == "") dt2.Rows[i]["cuoc_bs"] = "0";
                                if (dt2.Rows[i]["cuoc_phat"].ToString() == "") dt2.Rows[i]["cuoc_phat"] = "0";
                                if (dt2.Rows[i]["cuoc_phat_bs"].ToString() == "") dt2.Rows[i]["cuoc_phat_bs"] = "0";
                           
                                if (A.ma_dvi == "180" || A.ma_dvi == "181" || A.ma_dvi == "182" || A.ma_dvi == "183" || A.ma_dvi == "184" || A.ma_dvi == "185")
                                {
                                    // A non-zero doanh_thu from the sheet replaces dthu. When vat
                                    // is positive and VND, the split is worked backwards.
                                    if (dt2.Rows[i]["doanh_thu"].ToString() != "" & dt2.Rows[i]["doanh_thu"].ToString() != "0")
                                    {
                                        double b_doanh_thu = double.Parse(dt2.Rows[i]["doanh_thu"].ToString());
                                        dt2.Rows[i]["dthu"] = b_doanh_thu.ToString();

                                        if (ma_nt.Text == "USD")
                                        {
                                           dt2.Rows[i]["dthu_qd"] = Math.Round(b_doanh_thu * b_tg, 0, MidpointRounding.AwayFromZero);
                                        }
                                        else
                                        {
                                            dt2.Rows[i]["dthu_qd"] = b_doanh_thu;
                                        }
                                        if (vat > 0)
                                        {
                                            if (ma_nt.Text == "VND")
                                            {
                                                vat = Math.Round(b_doanh_thu / 11, 0);
                                                dt2.Rows[i]["vat"] = vat;
                                                dt2.Rows[i]["tong_cuoc"] = b_doanh_thu - vat;
                                                // For example, doanh_thu 132000 with cuoc_bs 22000
                                                // and 10 percent gives vat 12000 and tong_cuoc
                                                // 120000. cuoc_chinh becomes round(98000 / 1.1) =
                                                // 89091, and p_phi takes the remaining 8909.
                                                cuoc_chinh = Math.Round((b_doanh_thu - vat - cuoc_bs) / (1+b_phu_phi/100), 0);
                                                dt2.Rows[i]["cuoc_chinh"] = cuoc_chinh;
                                                dt2.Rows[i]["p_phi"] =b_doanh_thu-vat-cuoc_bs-cuoc_chinh;
                                            }
                                            else
                                            {
                                                vat = Math.Round(b_doanh_thu / 11, 2);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Rows outside the "Hoàn thành" state are not priced. so_cod and so_hd
                            // take the bill number, money columns are set to "0", and blank
                            // weights become "0".
                            dt2.Rows[i]["so_cod"] = dt2.Rows[i]["so_hieu"];
                            dt2.Rows[i]["so_hd"] = dt2.Rows[i]["so_hieu"];
                            dt2.Rows[i]["cuoc_cod"] = "0";
                            dt2.Rows[i]["cuoc_ct"] = "0";
                            dt2.Rows[i]["cuoc_cod_dtac"] = "0";
                            dt2.Rows[i]["cuoc_ct_dtac"] = "0";
                            dt2.Rows[i]["cuoc_bs"] = "0";
                            dt2.Rows[i]["cuoc_phat_bs"] = "0";
                            dt2.Rows[i]["tong_cuoc"] = "0";
                            // Unit 920 keeps the cuoc_phat read from its sheet.
                            if (A.ma_dvi == "920")
                            {
                                
                            }
                            else
                            {
                                dt2.Rows[i]["cuoc_phat"] = "0";
                            }
                            dt2.Rows[i]["p_phi"] = "0";
                            dt2.Rows[i]["vat"] = "0";
                            dt2.Rows[i]["dthu_qd"] = "0";
                            dt2.Rows[i]["dthu"] = "0";
                            if (dt2.Rows[i]["kluong"].ToString().Trim() == "")
                            {
                                dt2.Rows[i]["kluong"] = "0";
                            }
                            if (dt2.Rows[i]["kluong_qd"].ToString().Trim() == "")
                            {
                                dt2.Rows[i]["kluong_qd"] = "0";
                            }
                            dt2.Rows[i]["cuoc_hx"] = "0";
                            dt2.Rows[i]["cuoc_chinh"] = "0";
                            dt2.Rows[i]["tien_hd"] = "0";
                            dt2.Rows[i]["ch_ct"] = "1";
                            dt2.Rows[i]["cuoc_bs"] = "0";
                            dt2.Rows[i]["cuoc_phat_bs"] = "0";
                        }
                    }
                    catch (Exception loi)
                    {
                        // Any unexpected error on a row shows its message with i+2 and abandons
                        // the import before binding.
                        MessageBox.Show(loi.Message +" lỗi dòng "+(i+2).ToString());
                        return;
                    }
                }
                // ten_ctu and ngay_nh are stamped with today's date only after every row has been
                // priced.
                ten_ctu.Text = "Nhap tu dong" + DateTime.Now.ToString("dd/MM/yyyy");
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                if (cpn_nh_excel == "C")
                {
                    bang.P_BO_COT(ref dt2, "doanh_thu");
                }

                
                // The finished table is copied into ultraDataSource1 and shown in gr_lke. gr_sua,
                // chung_tu_tong and grid2.P_DAT_STT then run on the bound grid in that order.
                bang.bang_ultra(ref ultraDataSource1, dt2);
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
        /// Returns the first cell from CPN_GTRI_CUOC_CHINH_1 for tariff, product type, weight and
        /// zone, or "" when no row comes back.
        /// </summary>
        private string tinh_cuoc_chinh(string b_tinh,string b_huyen,string b_kl,string b_bcuoc,string b_lbp,string b_ma_kh)
        {
            string tinh_cuoc_chinh;
            se.se_nsd A = se.Fse_KTRA();
            string dv = A.ma_dvi;
            string kh = "K";
            // When setting vung_sp is "C", the product type b_lbp takes part in the zone lookup.
            // Otherwise "K" is passed.
            if (lenh.FQL_KTRA("vung_sp") == "C")
            {
                kh = b_lbp;
            }
            int huyen = 0;
            // Any b_huyen other than "1", including blank, counts as district flag 0.
            if (b_huyen == "1") huyen = 1;
            string vung = QuameFen.Classes.khaithac.cuoc_vung(1, kh,dv, b_tinh,huyen,0, b_ma_kh);
            object[] a0 = new object[] {b_bcuoc,b_lbp,b_kl,vung };
            DataTable dt = dbsql.Fdt_LKE((object)a0, (object)"CPN_GTRI_CUOC_CHINH_1");
            if (dt.Rows.Count > 0)
                tinh_cuoc_chinh = dt.Rows[0][0].ToString();
            else
                tinh_cuoc_chinh = "";
            return tinh_cuoc_chinh;
        }

        private DataTable tinh_cuoc_bs(string b_tso)
        {
            DataTable dt = new DataTable();
            // An empty parameter string returns a new DataTable with no columns and no rows,
            // without a lookup.
            if (b_tso != "")
            {
                object[] a0 = new object[] { b_tso};
                dt = dbsql.Fdt_LKE((object)a0, (object)"CPN_TSC_GT");
            }
            return dt;
        }
    }
}
