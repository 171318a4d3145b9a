/*
 * Reads a sheet of shipment rows from a chosen Excel file, reshapes it into the voucher's column
 * layout, checks each row and, when the voucher status is "Hoàn thành", prices every row before
 * binding the result to the grid gr_lke. nhap_file drives the whole path. It picks an OLE DB
 * provider and a column list by file type, company kind and the user's unit code, turns every
 * value into text, and adds the charge columns. It then runs one validation pass and one pricing
 * pass over the same DataTable, filling main, extra, COD, surcharge, VAT and revenue values.
 * tinh_cuoc_chinh and tinh_cuoc_bs are smaller lookups: one finds a main charge through a zone and
 * stored procedure, the other fetches rows for a parameter string.
 */
using System;
using System.Data;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using QuameFen.Classes;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_620 : Cthuvien.fnhap
    {
        private void nhap_file()
        {
            // b_so_id_sdbs simply mirrors b_file_bstt, so "1" marks an import that goes through
            // the CPN_BSTT_EXCEL_NH_620 procedure further down.
            b_so_id_ctu = "0";
            string kt_vat = "K";
            string kt_header = "K";
            if (b_file_bstt == 1)
            {
                b_so_id_sdbs = "1";
            }
            else b_so_id_sdbs = "0";
            // Several steps below branch on nsd.ma_dvi. Units 180 to 185 turn on kt_vat, which
            // makes the pricing loop honour a revenue figure (doanh_thu) read from the sheet.
            var nsd = se.Fse_KTRA();
            if (nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184" || nsd.ma_dvi == "185")
            {
                kt_vat = "C";
            }
            string filepath = string.Empty;
            DataTable dt_nh = new DataTable();
            // If the dialog is cancelled, filepath stays empty and the method returns before any
            // connection is made.
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            open.Title = "Select a Excel file";
            if (open.ShowDialog() == DialogResult.OK)

                filepath = open.FileName;
            if (filepath == string.Empty) return;
            try
            {
                OleDbConnection excelConnSO = new OleDbConnection();
                // ACE reads .xlsx files and Jet reads .xls files. IMEX=1 with
                // ImportMixedTypes=Text returns mixed columns as text, judged over the first 100
                // rows. Only the .xlsx branch for unit 210 uses HDR=NO, so kt_header stays "K"
                // there and the first data row is turned into column names later. The test is
                // Contains on the whole path, not on the extension.
                if (filepath.Contains("xlsx") & nsd.ma_dvi=="210")
                {
                    excelConnSO.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;" + "Data Source=" + filepath + ";" + "Extended Properties=\"Excel 12.0;" + "IMEX=1;HDR=NO;TypeGuessRows=100;ImportMixedTypes=Text\";"; // không gồm header
                }
                else
                    if (filepath.Contains("xlsx"))
                {
                    excelConnSO.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;" + "Data Source=" + filepath + ";" + "Extended Properties=\"Excel 12.0;" + "IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    kt_header = "C";
                }
                else
                {
                    excelConnSO.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=" + filepath + ";" + "Extended Properties=\"Excel 8.0;" + "IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    kt_header = "C";
                }
               
                OleDbDataAdapter adapt = new OleDbDataAdapter();
                // The conditions below are checked in order, and a later match replaces the
                // adapter from an earlier one. For example, b_kieu_cty "740" with unit 920 ends up
                // with the 920 column list, which also reads cuoc_phat.
                if (b_kieu_cty == "" || b_kieu_cty == "200")
                {
                    adapt = new OleDbDataAdapter("select * from  [Sheet1$]", excelConnSO);
                }
                if (b_kieu_cty == "740")
                {
                    adapt = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, phong, tinh, quan_huyen,calralix_xa, ten_nn as ten_kh, dchi, dien_thoai, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", excelConnSO);
                    if (nsd.ma_dvi == "160")
                    {
                        adapt = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", excelConnSO);

                    }
                }
                if (nsd.ma_dvi == "920")
                {
                    adapt = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia,cuoc_phat from  [Sheet1$]", excelConnSO);
                }
                if (nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184" || nsd.ma_dvi == "185")
                {
                    adapt = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia, doanh_thu from [Sheet1$] ", excelConnSO);
                }
                if (nsd.ma_dvi == "150" || nsd.ma_dvi == "330" || nsd.ma_dvi=="360" || nsd.ma_dvi=="850")
                {
                    adapt = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dien_thoai, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from [Sheet1$] ", excelConnSO);
                }
                if (nsd.ma_dvi == "310")
                {
                    // Unit 310 reads its phone column under the name phong, so it shows where
                    // other units keep phong.
                    adapt = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, dien_thoai as phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", excelConnSO);
                }
                if (nsd.ma_dvi == "631")
                {
                    adapt = new OleDbDataAdapter("select * from  [Sheet1$]", excelConnSO);
                }
                // dt_nh keeps the types the provider guessed. dt is an empty clone whose columns
                // are switched to string while it still has no rows, and ImportRow then converts
                // each value. As a result, every later step compares and parses plain text.
                adapt.Fill(dt_nh);
                DataTable dt = dt_nh.Clone();
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    dt.Columns[i].DataType = typeof(string);
                }
                foreach (DataRow row in dt_nh.Rows)
                {
                    dt.ImportRow(row);
                }
                // With HDR=NO the sheet's header line arrives as row 0. Each column takes its name
                // from that row, and the row is then removed so it is not priced as a shipment.
                if (kt_header == "K")
                {
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        dt.Columns[i].ColumnName = dt.Rows[0][i].ToString();
                    }
                    dt.Rows.RemoveAt(0);
                }

                if (b_file_bstt==1)
                {
                    bang.P_DON(ref dt, "so_bill");
                }
                // For these units a non-blank phone number is put in front of the address. For
                // example, phone "0901" and address "12 A St" become "0901***12 A St".
                if (nsd.ma_dvi=="150" || nsd.ma_dvi=="330" || nsd.ma_dvi=="360" || nsd.ma_dvi=="850")
                {
                    for(int i =0; i< dt.Rows.Count; i++)
                    {
                        if(dt.Rows[i]["dien_thoai"].ToString().Trim()!="")
                        dt.Rows[i]["dchi"] = dt.Rows[i]["dien_thoai"].ToString().Trim() + "***" + dt.Rows[i]["dchi"].ToString().Trim();
                    }
                }
                bang.P_BO_COT(ref dt, "stt,so_bill,bill_dtac,loai_bp,ma_kh,ten_kh,dien_thoai,phong,tinh,quan_huyen,calralix_xa,dchi,huyen,kluong,dv,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu,cuoc_phat", 1);
                // The sheet's ghi_chu column is renamed to cuoc_chinh, and a fresh ghi_chu column
                // is added further down. The note text therefore sits in cuoc_chinh until the
                // validation loop copies it back into ghi_chu, before cuoc_chinh is overwritten
                // with the tariff price.
                bang.P_DOI_TENCOL(ref dt, "ghi_chu", "cuoc_chinh");
                try
                {
                    // If the first rename throws, the second one is skipped and the empty catch
                    // lets the import go on with the names already present.
                    bang.P_DOI_TENCOL(ref dt, "dv", "vung_sau");
                    bang.P_DOI_TENCOL(ref dt, "so_bill", "so_hieu");
                }
                catch { }
                if (trang_thai.Text=="Hoàn thành" & b_file_bstt==0)
                {
                    bang.P_DON(ref dt, "ma_kh");
                }
                // A row with both customer code and bill number blank is tagged "xoa", which is
                // the value passed to P_BO_HANG next. All other rows get an upper-case customer
                // code and an upper-case, trimmed payment type, so later checks against "P", "T"
                // and "C" are not case-sensitive.
                for (int i=0; i< dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["ma_kh"].ToString().Trim() == "" & dt.Rows[i]["so_hieu"].ToString().Trim()=="")
                    {
                        dt.Rows[i]["ma_kh"] = "xoa";
                    }
                    else
                    {
                        dt.Rows[i]["ma_kh"] = dt.Rows[i]["ma_kh"].ToString().ToUpper();
                    }
                    dt.Rows[i]["pt_tt"] = dt.Rows[i]["pt_tt"].ToString().Trim().ToUpper();
                }    
                bang.P_BO_HANG(ref dt, "ma_kh", "xoa");
                // These columns start empty and are filled by the pricing loop. cot_1 is only a
                // placeholder: ghi_chu is moved next to it, and then cot_1 is dropped.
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
                // Some column lists already bring cuoc_phat from the sheet, for example unit 920.
                // Adding it again would throw DuplicateNameException, which this catch ignores, so
                // the sheet values are kept.
                try
                {
                    dt.Columns.Add("cuoc_phat");
                }
                catch
                {
                }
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

                bang.P_DOI_VTRI(ref dt, "cuoc_bs", "pt_tt");
                bang.P_DOI_VTRI(ref dt, "p_phi", "kluong_qd");
                bang.P_DOI_VTRI(ref dt, "tong_cuoc", "ng_nhan");
                bang.P_DOI_VTRI(ref dt, "vat", "ng_phat");
                bang.P_DOI_VTRI(ref dt, "dthu", "khai_gia");
                bang.P_DOI_VTRI(ref dt, "ghi_chu", "cot_1");
                bang.P_BO_COT(ref dt, "cot_1");  
                dt.TableName = "bill";
                // For this import the whole table is sent as XML to CPN_BSTT_EXCEL_NH_620, and the
                // table it returns replaces dt. Every later step works on what the procedure gives
                // back.
                if (b_file_bstt==1)
                {
                    bang.P_DOI_TENCOL(ref dt, "calralix_xa", "xa");
                    string xmls = bang.bang_xml_full(dt);
                    DataTable dt_xml = dbsql.Fdt_LKE(xmls, "CPN_BSTT_EXCEL_NH_620");
                        dt = dt_xml;
                }
                string ktra_huyen = "K";
                int ht = 0;
                int ts = 0;
                // The length of the first row's tinh value sets the format for the whole file. If
                // row 0 has 3 characters, any 2-character row fails. If row 0 has 2 characters,
                // every row must have 2. For example, "ABC" followed by "AB" stops at the second
                // row, while lengths other than 2 or 3 are not rejected here.
                if (trang_thai.Text == "Hoàn thành")
                {
                    
                    for (int xr = 0; xr < dt.Rows.Count; xr++)
                    {
                        if (xr==0)
                        {
                            ht = dt.Rows[xr]["tinh"].ToString().Length;
                        }    
                        ts = dt.Rows[xr]["tinh"].ToString().Length;
                        if (ht==3 & ts==2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + xr.ToString());
                            return;
                        }    
                        if (ht==2 & ts!=2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + xr.ToString());
                            return;
                        }    
                        // Any 2-character destination sets ktra_huyen to "C" for the whole import.
                        // Pricing then uses tinh as given, without the province lookup, and passes
                        // 1 as the district flag to P_CUOC_CHINH.
                        if (ts==2)
                        {
                            ktra_huyen = "C";
                        }    
                        // The note is saved before cuoc_chinh is reused for the price.
                        dt.Rows[xr]["ghi_chu"] = dt.Rows[xr]["cuoc_chinh"].ToString();
                        try
                        {
                            // COD amounts are rounded to whole units, so int.Parse in the pricing
                            // loop can read them. An unparsable amount only shows a warning, and
                            // the loop goes on.
                            dt.Rows[xr]["cod"] = Math.Round(double.Parse(dt.Rows[xr]["cod"].ToString()));
                        }
                        catch
                        {
                            MessageBox.Show("loi:tien cod bill thu " + (xr+1).ToString() + ":loi");
                        }
                        // Only "0" and "1" are accepted for huyen, which is later parsed with
                        // int.Parse. Payment type must be P, T or C, and any other value ends the
                        // import at that row.
                        string lh = dt.Rows[xr]["huyen"].ToString();
                        if (lh !="0" & lh!="1")
                        {
                            MessageBox.Show("loi:thong tin huyen xa bill " + (xr+1).ToString() + ":loi");
                            return;
                        }
                        string lp = dt.Rows[xr]["pt_tt"].ToString().Trim();
                        if (lp!="P" & lp!="T" & lp!="C")
                        {
                            MessageBox.Show("loi:thong tin thanh toan " + (xr+1).ToString() + ":loi");
                            return;
                        }
                            
                    }
                }   
                DataTable dt1 = dt.Copy();
                bang.P_BO_COT(ref dt1, new string[] { "so_hieu", "khai_gia" }, 1);
                bang.P_BO_COT(ref dt, "khai_gia");
                bang.P_CH_GTRI(ref dt, "cuoc_chinh", "ghi_chu");
                int huyen = 0;
                // The tariff chosen in ma_bcuoc applies to every row unless the company kind or
                // unit forces a fixed tariff code. When more than one applies, the last matching
                // line wins.
                string lbcuoc = ma_bcuoc.SelectedValue.ToString();
                if (b_kieu_cty == "740") lbcuoc = "TUPHAT";
                if (nsd.ma_dvi == "530") lbcuoc = "VP";
                if (nsd.ma_dvi == "630") lbcuoc = "ASEAN";
                if (trang_thai.Text == "Hoàn thành")
                {
                    bang.P_DON(ref dt, "ma_kh");
                }
                // Both flags come from lenh.FQL_KTRA settings. ppnl_dv switches the surcharge base
                // from the main charge to main plus extra charge.
                string ppnl_dv = "K";
                string ppnl_cod = "K";
                if (lenh.FQL_KTRA("ppnl_dv") == "C") ppnl_dv = "C";
                if (lenh.FQL_KTRA("ppnl_cod") == "C") ppnl_cod = "C";

                // Rows whose so_id is "0" or blank get sequential ids starting at 10001, so a
                // three-row sheet with no ids gets 10001, 10002 and 10003.
                b_id_dong_moi = 10001;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    try
                    {
                        if (dt.Rows[i]["so_id"].ToString()=="0" || dt.Rows[i]["so_id"].ToString().Trim()=="")
                        {
                            dt.Rows[i]["so_id"] = b_id_dong_moi;
                            b_id_dong_moi++;
                        }    
                        // In VND mode the tinh text is looked up in se.b_dt_tinh by ma_tinh, and
                        // the first cell of the match is stored as ma_tinh. When nothing matches,
                        // b.Rows[0] throws, and the catch reports the 1-based row and ends the
                        // import.
                        string ltinh = dt.Rows[i]["tinh"].ToString().Trim();
                        if (ltinh != "")
                        {
                            if (ma_nt.Text == "USD")
                            {

                            }
                            else
                            {
                                DataTable b = new DataTable();
                                if (ktra_huyen == "K")
                                {
                                    b = bang.Fdt_LOC(se.b_dt_tinh, "ma_tinh", ltinh);
                                }
                                string ktinh = ltinh;
                                try
                                {
                                    if (ktra_huyen == "K")
                                    {
                                        ktinh = b.Rows[0][0].ToString();
                                    }
                                    dt.Rows[i]["ma_tinh"] = ktinh;
                                }
                                catch
                                {
                                    MessageBox.Show("Lỗi:mã tỉnh dòng" + (i + 1).ToString());
                                    return;
                                }
                            }
                        }
                        // Only a voucher in status "Hoàn thành" is priced. Any other status takes
                        // the else branch, which fills zeros.
                        if (trang_thai.Text == "Hoàn thành")
                        {
                            dt.Rows[i]["bang_cuoc"] = lbcuoc;
                            string ma_kh = dt.Rows[i]["ma_kh"].ToString();
                            if (nsd.ma_dvi=="190")
                            {
                                // For unit 190 the sheet's customer code is first passed through
                                // P_HOI_MA_kh. The result must exist in se.b_dt_ma_kh, or the
                                // import stops.
                                ma_kh = P_HOI_MA_kh(ma_kh);
                            }    
                            DataTable dt_ma = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", ma_kh);
                            if (dt_ma.Rows.Count > 0)
                            {
                            }
                            else
                            {
                                MessageBox.Show("loi: Mã kh " + ma_kh + " chưa khai báo");
                                return;
                            }
                            string lbp = dt.Rows[i]["loai_bp"].ToString();
                            if (lbp == "")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dt.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                                return;
                            }
                            huyen = int.Parse(dt.Rows[i]["huyen"].ToString());
                            // vung_sau holds the sheet's dv value. "0" is treated as no extra
                            // service.
                            string vung = dt.Rows[i]["vung_sau"].ToString();
                            if (vung == "0") vung = "";
                            string kl = dt.Rows[i]["kluong"].ToString();
                            string noi_gui = tinh_gui.Text;
                            int i_ck = 0;
                            if (ktra_huyen == "C") i_ck = 1;
                            int ng_cong = chuyen.CNG_SO(ngay_nh.Text);
                            // P_CUOC_CHINH returns one row. Column 0 is the main charge, column 4
                            // is cuoc_hx, and column 2 is the surcharge percentage kept in
                            // b_phu_phi for this row's later calculations. A main charge of "0" is
                            // taken to mean no tariff, and the import stops.
                            DataTable t0 = P_CUOC_CHINH(1, ma_kh, lbcuoc, lbp, kl, ltinh, huyen, i_ck, noi_gui, ng_cong);
                            if (t0.Rows[0][0].ToString() == "0")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dt.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước");
                                return;
                            }
                            dt.Rows[i]["cuoc_chinh"] = t0.Rows[0][0].ToString();
                            dt.Rows[i]["cuoc_hx"] = t0.Rows[0][4].ToString();
                            b_phu_phi = chuyen.OBJ_N(t0.Rows[0][2].ToString());
                            string tinh_gui_1 = tinh_gui.Text;
                            // A service value that chuyen_int reads as a positive number is used
                            // directly as the extra charge, and vung_sau is reset to "0". For
                            // example, "15000" gives cuoc_bs 15000. Anything else, including a
                            // value chuyen_int cannot parse, is priced as a service code by
                            // P_CUOC_DV.
                            if (vung!="" & vung!="0")
                            {
                                int do_vung = 0;
                                try
                                {
                                    do_vung = chuyen_int(vung);
                                }
                                catch { }
                                if (do_vung > 0)
                                {
                                    dt.Rows[i]["cuoc_bs"] = do_vung;
                                    dt.Rows[i]["vung_sau"] = "0";
                                }
                                else
                                {
                                    // A one-column result from P_CUOC_DV is an error message in
                                    // column "loi", shown to the user before the import ends.
                                    // Otherwise column 0 is the customer's extra charge and column
                                    // 1 is the partner's.
                                    DataTable ts1 = P_CUOC_DV(2, ma_kh, lbcuoc, vung, kl, ltinh, huyen, ktra_huyen == "C" ? 1 : 0, "0", "0", tinh_gui_1, ng_cong);
                                    if (ts1.Rows.Count > 0)
                                    {
                                        if (ts1.Columns.Count == 1)
                                        {
                                            System.Windows.Forms.MessageBox.Show(ts1.Rows[0]["loi"].ToString());
                                            return;
                                        }
                                        dt.Rows[i]["cuoc_bs"] = ts1.Rows[0][0].ToString();
                                        dt.Rows[i]["cuoc_phat_bs"] = ts1.Rows[0][1].ToString();
                                    }
                                }    
                            }
                            // Any COD value other than "0" fills so_cod and so_hd with the bill
                            // number and tien_hd with the amount. Fees are looked up only when the
                            // amount is positive.
                            if (dt.Rows[i]["cod"].ToString() != "0")
                            {
                                int tien_cod = 0;
                                string leso_cod = dt.Rows[i]["so_hieu"].ToString();
                                try
                                {
                                    tien_cod = int.Parse(dt.Rows[i]["cod"].ToString());
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("loi:tien cod dong " + i.ToString() + ":loi");
                                    return;
                                }
                                dt.Rows[i]["so_cod"] = leso_cod;
                                dt.Rows[i]["tien_hd"] = dt.Rows[i]["cod"].ToString();
                                dt.Rows[i]["so_hd"] = leso_cod;
                                DataTable dt_cod = new DataTable();
                                DataTable dt_dtac = new DataTable();
                                if (tien_cod > 0)
                                {
                                    // These units price customer COD fees through
                                    // CPN_MA_COD_SP_CT, which also takes the item type. Partner
                                    // fees always use CPN_MA_COD_CT, keyed by the tariff code
                                    // instead of the customer.
                                    if( nsd.ma_dvi == "181" || nsd.ma_dvi=="180" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi=="184" || nsd.ma_dvi=="185" || nsd.ma_dvi=="300" || nsd.ma_dvi=="990" || nsd.ma_dvi == "620")
                                    {
                                        object[] vcod = new object[] { ma_kh, tien_cod, ltinh, huyen, 0, lbp };
                                        dt_cod = dbsql.Fdt_LKE(vcod, "CPN_MA_COD_SP_CT");
                                    }    
                                    else
                                    {
                                        object[] vcod = new object[] { ma_kh, tien_cod, ltinh, huyen, 0 };
                                        dt_cod = dbsql.Fdt_LKE(vcod, "CPN_MA_COD_CT");
                                    }    
                                    object[] vecod = new object[5] { lbcuoc, tien_cod, ltinh, huyen, 0 };
                                    dt_dtac = dbsql.Fdt_LKE(vecod, "CPN_MA_COD_CT");
                                    try
                                    {
                                        dt.Rows[i]["cuoc_cod"] = chuyen_int(dt_cod.Rows[0]["thu_ho"].ToString());
                                        dt.Rows[i]["cuoc_ct"] = dt_cod.Rows[0]["chuyen_tien"].ToString();
                                        dt.Rows[i]["cuoc_cod_dtac"] = chuyen_int(dt_dtac.Rows[0]["thu_ho"].ToString());
                                        dt.Rows[i]["cuoc_ct_dtac"] = dt_dtac.Rows[0]["chuyen_tien"].ToString();
                                        // The collection fee (thu_ho) and the transfer fee
                                        // (chuyen_tien) are added to the extra charges. For
                                        // example, cuoc_bs 5000 with fees 10000 and 3000 becomes
                                        // 18000. If a lookup returns no row, the exception is
                                        // swallowed and the row keeps its earlier extra charges
                                        // with no COD fees.
                                        dt.Rows[i]["cuoc_bs"] = chuyen_int(dt.Rows[i]["cuoc_bs"].ToString()) + chuyen_int(dt_cod.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_cod.Rows[0]["chuyen_tien"].ToString());
                                        dt.Rows[i]["cuoc_phat_bs"] = chuyen_int(dt.Rows[i]["cuoc_phat_bs"].ToString()) + chuyen_int(dt_dtac.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_dtac.Rows[0]["chuyen_tien"].ToString());
                                        // The " Thu <amount>; " prefix is added to the note only
                                        // when it is not already there, so it does not repeat.
                                        // Unit 150 never gets the prefix.
                                        string them = " Thu " + Cthuvien.chuyen.CH_CSO(dt.Rows[i]["tien_hd"].ToString(), -1) + "; ";
                                        if (!dt.Rows[i]["ghi_chu"].ToString().Contains(them))
                                        {
                                            if (nsd.ma_dvi=="150")
                                            {

                                            }
                                            else
                                            {
                                                dt.Rows[i]["ghi_chu"] = them + " " + dt.Rows[i]["ghi_chu"].ToString();
                                            }    
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    
                                }
                            }
                            // tong_cuoc is first written as main plus extra charge, then
                            // overwritten further down with the surcharge included. A cuoc_phat
                            // value that cannot be parsed counts as 0.
                            double cuoc_chinh = chuyen_int(dt.Rows[i]["cuoc_chinh"].ToString());
                            double cuoc_bs = chuyen_int(dt.Rows[i]["cuoc_bs"].ToString());
                            dt.Rows[i]["tong_cuoc"] = (cuoc_bs + cuoc_chinh).ToString();
                            double phu_phi = 0;
                            double vat = 0;
                            double vat_bk = 0;
                            double tong_cuoc = cuoc_chinh + cuoc_bs;
                            double cuoc_phat = 0;
                            try
                            {
                                cuoc_phat = double.Parse(dt.Rows[i]["cuoc_phat"].ToString());
                            }
                            catch { }
                            // With ppnl_dv on, the surcharge is a percentage of main plus extra
                            // charge, rounded half away from zero. With it off, only the main
                            // charge is used. For example, a main charge of 80000 at 10 percent
                            // gives 8000.
                            if (ppnl_dv == "C")
                            {
                                if (ppnl_cod == "C")
                                    phu_phi = Math.Round(tong_cuoc * b_phu_phi / 100,0, MidpointRounding.AwayFromZero);
                                else phu_phi = Math.Round((tong_cuoc - vat_bk) * b_phu_phi / 100,0, MidpointRounding.AwayFromZero);
                            }
                            else
                                phu_phi = Math.Round(cuoc_chinh * b_phu_phi / 100);
                            // The rate depends on the date in ngay_nh as converted by
                            // chuyen.CNG_SO: values below the threshold use 10, later ones use 8.
                            // This runs before ngay_nh is reset to today after the loop, so rates
                            // follow the date shown before the import.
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
                            vat_bk = b_vat / 100;
                            // The VND path rounds VAT to 3 decimals. The other currency path
                            // recomputes the surcharge on the whole charge, rounded to 3 decimals,
                            // and rounds VAT to 4 decimals.
                            if (ma_nt.Text == "VND")
                            {
                                if (b_vat > 0)
                                {
                                    if (b_vat_dv == 0)
                                        vat = Math.Round((cuoc_chinh + phu_phi) * vat_bk, 3, MidpointRounding.AwayFromZero) + Math.Round((cuoc_bs) / (10 + vat_bk), 3, MidpointRounding.AwayFromZero);
                                    else
                                        vat = Math.Round((tong_cuoc + phu_phi) * vat_bk, 3, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    vat = Math.Round((tong_cuoc + phu_phi) / (10 + vat_bk), 3, MidpointRounding.AwayFromZero);
                                }
                            }
                            else
                            {
                                phu_phi = Math.Round(tong_cuoc * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                                if (b_vat > 0)
                                {
                                    vat = Math.Round((tong_cuoc + phu_phi) * vat_bk, 4, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    vat = Math.Round((tong_cuoc + phu_phi) / (10 + vat_bk/100), 3, MidpointRounding.AwayFromZero);
                                }
                            }
                            // thu_max is the amount collected, made of charges plus surcharge plus
                            // VAT. With vat_bk of 0.08, charges of 100000 and a surcharge of 8000
                            // give VAT 8640 and thu_max 116640.
                            double thu_max = tong_cuoc + phu_phi;
                            if (b_vat > 0)
                            {
                                if (b_vat_dv > 0)
                                    thu_max = thu_max + vat;
                                else
                                    thu_max = cuoc_chinh + Math.Round(cuoc_bs / (10 + vat_bk * 10) * 10, 0, MidpointRounding.AwayFromZero) + phu_phi + vat;
                            }
                            // With chk_vat unchecked, VAT is stored as zero and revenue equals
                            // charges plus surcharge.
                            if (chk_vat.Checked == false)
                            {
                                if (b_vat == 0)
                                {
                                    cuoc_chinh = Math.Round(cuoc_chinh / 1.1, 0, MidpointRounding.AwayFromZero);
                                    cuoc_bs = Math.Round(cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                                    tong_cuoc = cuoc_chinh + cuoc_bs;
                                    phu_phi = Math.Round(phu_phi / 1.1, 0, MidpointRounding.AwayFromZero);
                                }
                                vat = 0;
                                thu_max = tong_cuoc + phu_phi;
                            }
                            dt.Rows[i]["tong_cuoc"] = tong_cuoc + phu_phi;
                            dt.Rows[i]["cuoc_phat"] = cuoc_phat;
                            dt.Rows[i]["p_phi"] = phu_phi;
                            dt.Rows[i]["vat"] = vat;
                            dt.Rows[i]["dthu"] = thu_max;
                            // In USD the converted revenue is thu_max times the rate b_tg, rounded
                            // to a whole number. For example, 12.5 at 24000 gives 300000. In VND
                            // it is copied unchanged.
                            if (ma_nt.Text == "USD")
                            {
                                dt.Rows[i]["dthu_qd"] = Math.Round(thu_max * b_tg, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                dt.Rows[i]["dthu_qd"] = thu_max;
                            }
                            // Blank charge cells are set to "0" so later grid and total steps see
                            // numbers.
                            dt.Rows[i]["ch_ct"] = "1";
                            if (dt.Rows[i]["cuoc_bs"].ToString() == "") dt.Rows[i]["cuoc_bs"] = "0";
                            if (dt.Rows[i]["cuoc_phat"].ToString() == "") dt.Rows[i]["cuoc_phat"] = "0";
                            if (dt.Rows[i]["cuoc_phat_bs"].ToString() == "") dt.Rows[i]["cuoc_phat_bs"] = "0";
                            // For units 180 to 185, a non-zero doanh_thu from the sheet replaces
                            // the computed revenue. When VAT applies, the VND amounts are then
                            // worked back from that revenue.
                            if (kt_vat == "C")
                            {
                                if (dt.Rows[i]["doanh_thu"].ToString() != "" & dt.Rows[i]["doanh_thu"].ToString()!="0")
                                {
                                    double doanh_thu = double.Parse(dt.Rows[i]["doanh_thu"].ToString());
                                    dt.Rows[i]["dthu"] = doanh_thu.ToString();
                                    if (ma_nt.Text == "USD")
                                    {
                                        dt.Rows[i]["dthu_qd"] = Math.Round(doanh_thu * b_tg, 0, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        dt.Rows[i]["dthu_qd"] = doanh_thu;
                                    }
                                    if (vat>0)
                                    {
                                        if (ma_nt.Text == "VND")
                                        {
                                            // With vat_bk of 0.08 the divisor is 10.8, so revenue
                                            // 108000 gives VAT 10000 and tong_cuoc 98000. With
                                            // cuoc_bs 0 and a 10 percent surcharge, cuoc_chinh is
                                            // 98000/1.1, rounded to 89091. p_phi takes the
                                            // remainder, 8909, so the parts still add up to the
                                            // revenue.
                                            vat = Math.Round(doanh_thu / (10 + vat_bk*10));
                                            dt.Rows[i]["vat"] = vat;
                                            dt.Rows[i]["tong_cuoc"] = doanh_thu - vat;
                                            cuoc_chinh = Math.Round((doanh_thu - vat - cuoc_bs) / (1 + (b_phu_phi / 100)));
                                            dt.Rows[i]["cuoc_chinh"] = cuoc_chinh;
                                            dt.Rows[i]["p_phi"] = doanh_thu - vat - cuoc_bs - cuoc_chinh;
                                        }
                                        else
                                        {
                                            vat = Math.Round(doanh_thu /(10+vat_bk*10),2);
                                        }
                                    }    
                                }
                            }
                        }
                        else
                        {
                            // An unpriced row keeps its bill number as the COD and invoice number,
                            // with every charge zeroed. Unit 920 keeps the cuoc_phat read from its
                            // sheet, and blank weights become "0".
                            dt.Rows[i]["so_cod"] = dt.Rows[i]["so_hieu"];
                            dt.Rows[i]["so_hd"] = dt.Rows[i]["so_hieu"];
                            dt.Rows[i]["cuoc_cod"] = "0";
                            dt.Rows[i]["cuoc_ct"] = "0";
                            dt.Rows[i]["cuoc_cod_dtac"] = "0";
                            dt.Rows[i]["cuoc_ct_dtac"] = "0";
                            dt.Rows[i]["cuoc_bs"] = "0";
                            dt.Rows[i]["cuoc_phat_bs"] = "0";
                            dt.Rows[i]["tong_cuoc"] = "0";
                            if (nsd.ma_dvi == "920" )
                            {
                                
                            }
                            else
                            {
                                dt.Rows[i]["cuoc_phat"] = "0";
                            }
                            dt.Rows[i]["p_phi"] = "0";
                            dt.Rows[i]["vat"] = "0";
                            dt.Rows[i]["dthu_qd"] = "0";
                            dt.Rows[i]["dthu"] = "0";
                            if (dt.Rows[i]["kluong"].ToString().Trim()=="")
                            {
                                dt.Rows[i]["kluong"] = "0";
                            }    
                            if (dt.Rows[i]["kluong_qd"].ToString().Trim()=="")
                            {
                                dt.Rows[i]["kluong_qd"] = "0";
                            }    
                            dt.Rows[i]["cuoc_hx"] = "0";
                            dt.Rows[i]["cuoc_chinh"] = "0";
                            dt.Rows[i]["tien_hd"] = "0";
                            dt.Rows[i]["ch_ct"] = "1";
                            dt.Rows[i]["cuoc_bs"] = "0";
                            dt.Rows[i]["cuoc_phat_bs"] = "0";
                        }
                    }
                    catch (Exception xa)
                    {
                        // i + 2 matches the Excel row when the sheet has one header line and no
                        // rows were dropped.
                        MessageBox.Show(xa.Message + " lỗi dòng " + (i + 2).ToString());
                        return;
                    }
                }
                // The voucher name and entry date are set only after every row has been priced,
                // because the loop reads ngay_nh for tariff dates and the VAT rate.
                ten_ctu.Text = "Nhap tu dong"+ System.DateTime.Now.ToString("dd/MM/yyyy");
                ngay_nh.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
                // doanh_thu is needed only during pricing, so it is removed before binding.
                if (kt_vat=="C")
                {
                    bang.P_BO_COT(ref dt,"doanh_thu");
                }    
                // The table is bound through ultraDataSource1 first, so the grid calls that follow
                // work on the imported rows. b_excel = "C" marks the grid contents as coming from
                // a file.
                bang.bang_ultra(ref ultraDataSource1, dt);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = true;
                b_excel = "C";
                gr_sua(gr_lke);
                chung_tu_tong(gr_lke);
                grid2.P_DAT_STT(gr_lke);
            }
            catch (Exception xxx)
            {
                // Any exception not handled row by row, including provider or sheet errors when
                // reading the file, ends the import with just this message.
                MessageBox.Show(xxx.Message);
            }
        }
        /// <summary>
        /// Returns the main charge as text, or "" when CPN_GTRI_CUOC_CHINH_1 returns no row. The
        /// zone comes from khaithac.cuoc_vung and is passed with tariff, item type and weight.
        /// </summary>
        string tinh_cuoc_chinh(string b_tinh, string b_huyen, string b_kl, string b_bcuoc, string b_lbp, string b_ma_kh)
        {
            string str = "";
            var nsd = se.Fse_KTRA();
            string ma_dvi = nsd.ma_dvi;
            string tt = "K";
            // Item type counts in the zone lookup only when the "vung_sp" setting is "C".
            // Otherwise "K" is passed, and the district flag is 1 only for b_huyen "1".
            if (lenh.FQL_KTRA("vung_sp") == "C") {tt = b_lbp; }
            int kt = 0;
            if (b_huyen == "1") kt = 1;
            string vung = khaithac.cuoc_vung(1, tt, ma_dvi, b_tinh, kt, 0,b_ma_kh);
            object[] valkey = { b_bcuoc, b_lbp, b_kl, vung };
            DataTable kq = dbsql.Fdt_LKE(valkey, "CPN_GTRI_CUOC_CHINH_1");
            if (kq.Rows.Count > 0)
                str = kq.Rows[0][0].ToString();
            else str = "";
            return str;
        }
        /// <summary>
        /// An empty parameter string returns an empty DataTable without calling the database. Any
        /// other value is passed alone to CPN_TSC_GT, and its result is returned as is.
        /// </summary>
        DataTable tinh_cuoc_bs(string b_tso)
        {
            DataTable kq = new DataTable();
            if (b_tso != "")
            {
                object[] valkey = { b_tso };
                kq = dbsql.Fdt_LKE(valkey, "CPN_TSC_GT");
            }
            return kq;
        }
    }
}
