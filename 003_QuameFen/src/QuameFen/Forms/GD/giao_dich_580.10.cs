/*
 * Reads a courier shipment sheet from an Excel file into a table, reshapes its columns, checks and
 * prices every row, and binds the result to the gr_lke grid. nhap_file does the whole flow. It
 * opens the file through OLE DB, converts every cell to text, and renames and reorders columns
 * through the bang helpers. In one mode it sends the table through the CPN_BSTT_EXCEL_NH_580
 * procedure. It then validates rows and fills the fee columns through P_CUOC_CHINH, P_CUOC_DV and
 * the COD procedures. The form fields it reads or sets (b_file_bstt, b_kieu_cty, b_vat, b_vat_dv,
 * b_phu_phi, b_tg, b_id_dong_moi, b_excel) are shared with the rest of the form. tinh_cuoc_chinh
 * and tinh_cuoc_bs are separate lookups that each return one stored-procedure result.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using Cthuvien;
using Infragistics.Win;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_580 : fnhap
    {
        /// <summary>
        /// Any check that fails shows a message and returns before the grid is rebound, so a batch
        /// is shown either complete or not at all. Unexpected exceptions outside the row loop end
        /// in the outer catch at the bottom.
        /// </summary>
        void nhap_file()
        {
            // These two fields are reset before the file dialog opens, so they change even when
            // the user cancels.
            b_so_id_ctu = "0";
            // b_camp becomes "C" for six unit codes; later it lets a row's sheet value in
            // doanh_thu replace the computed revenue.
            string b_camp = "K"; 

            // mo_excel "K" means the sheet was read without a header row, so the first data row is
            // later promoted to column names and removed.
            string mo_excel = "K";
            string mo_xml = "K";
            string co_tdong = "K";
            // b_file_bstt == 1 selects the mode that is keyed on so_bill and sends the table
            // through a stored procedure before pricing.
            if (b_file_bstt == 1)
            {
               b_so_id_sdbs = "1";
            }
            else
                b_so_id_sdbs= "0";

            // The session's ma_dvi unit code drives many branches below; the same object is reused
            // throughout the method.
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            if (b_nsd.ma_dvi == "180" | b_nsd.ma_dvi == "181" | b_nsd.ma_dvi == "182" | b_nsd.ma_dvi == "183" | b_nsd.ma_dvi == "184" | b_nsd.ma_dvi == "185"  )
            {
                b_camp = "C";
            }
                    
            string path = string.Empty;
            DataTable dt = new DataTable();

            // Cancelling leaves path empty and the method returns here with the grid untouched.
            OpenFileDialog theDialog = new OpenFileDialog();
            theDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            theDialog.Title = "Select a Excel file";
            if (theDialog.ShowDialog() == DialogResult.OK)
                path = theDialog.FileName;
            if (path == string.Empty)
                return;
            try
            {

                OleDbConnection connection = new OleDbConnection();
                // The test looks for the text xlsx anywhere in the full path, not only in the
                // extension, and it is combined with unit code 210.
                if (path.Contains("xlsx") & b_nsd.ma_dvi =="210")
                {
                    // HDR=NO makes the provider return the header row as data under default column
                    // names; IMEX=1 with ImportMixedTypes=Text reads mixed columns as text.
                    connection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    mo_xml = "C";
                    mo_excel = "K";
                }
                else if (path.Contains("xlsx"))
                {
                    // With no HDR setting the provider uses its default and takes the first row as
                    // headers, so mo_excel is "C" and no promotion happens.
                    connection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Extended Properties=\"Excel 12.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    co_tdong = "C";
                    mo_xml = "C";
                    mo_excel = "C";
                }
                else
                {
                    // Older .xls files go through the Jet 4.0 provider with HDR=NO, so the header
                    // row is promoted below.
                    connection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO\";";
                    co_tdong = "C";
                    mo_xml = "K";
                    mo_excel = "K";
                }

                OleDbDataAdapter adapter = new OleDbDataAdapter();
                // Only a sheet named Sheet1 is read; if it is absent, Fill throws and the outer
                // catch shows the provider's message.
                adapter = new OleDbDataAdapter("select * from  [Sheet1$]", connection);
                adapter.Fill(dt);

                // Clone copies the schema without rows; every column is then retyped to string
                // before the rows are imported. Each cell is therefore held as text, and later
                // writes such as "xoa" or "0" into any column do not hit type errors.
                DataTable ps_hot = dt.Clone();
                for (int i = 0; i < ps_hot.Columns.Count; i++)
                {
                    ps_hot.Columns[i].DataType = typeof(string);
                }               
                foreach (DataRow row in dt.Rows)
                {
                    ps_hot.ImportRow(row);
                }              
                if (mo_excel=="K")
                {
                    // Each column takes its name from the first row's cell. A cell that cannot
                    // become a name, such as a duplicate, is ignored and the column keeps its old
                    // name. RemoveAt(0) then drops that header row, and on an empty sheet it
                    // throws into the outer catch.
                    for (int i_dong = 0; i_dong < ps_hot.Columns.Count; i_dong++) 
                    {
                        try
                        {
                            ps_hot.Columns[i_dong].ColumnName = ps_hot.Rows[0][i_dong].ToString(); 
                        }
                        catch 
                        { 
                        }                                            
                    }
                    ps_hot.Rows.RemoveAt(0);                
                }

                // In the b_file_bstt == 1 mode the table passes through bang.P_DON keyed on
                // so_bill while that column still has its sheet name.
                if (b_file_bstt == 1)
                {
                    bang.P_DON(ref ps_hot, "so_bill");
                }

                // For company type 740 the sheet's ten_nn column is renamed to ten_kh, and a chain
                // of P_DOI_VTRI calls follows. Each call works on the layout left by the one
                // before it, so reordering them changes the outcome.
                if (b_kieu_cty == "740")
                {
                    bang.P_DOI_TENCOL(ref ps_hot, "ten_nn", "ten_kh");
                    bang.P_DOI_VTRI(ref ps_hot, "ng_nhan", "ma_kh");
                    bang.P_DOI_VTRI(ref ps_hot, "ten_kh", "ng_phat");
                    bang.P_DOI_VTRI(ref ps_hot, "phong", "khai_gia");
                    bang.P_DOI_VTRI(ref ps_hot, "tinh", "pt_tt");
                    bang.P_DOI_VTRI(ref ps_hot, "dchi", "ng_nhan");
                    bang.P_DOI_VTRI(ref ps_hot, "huyen", "khai_gia");
                    bang.P_DOI_VTRI(ref ps_hot, "kluong", "ng_phat");
                    bang.P_DOI_VTRI(ref ps_hot, "dv", "pt_tt");
                    bang.P_DOI_VTRI(ref ps_hot, "cod", "ng_nhan");
                    bang.P_DOI_VTRI(ref ps_hot, "ghi_chu", "khai_gia");
                    bang.P_DOI_VTRI(ref ps_hot, "pt_tt", "ng_phat");
                    bang.P_DOI_VTRI(ref ps_hot, "ng_nhan", "ng_phat");

                }

                // For three unit codes a non-empty phone number is put in front of the address
                // with *** between them: phone 0901 and address A become 0901***A. A sheet without
                // a dien_thoai column throws here into the outer catch.
                if (b_nsd.ma_dvi == "150" | b_nsd.ma_dvi == "360" | b_nsd.ma_dvi == "850")
                {
                    for (int i_dong = 0; i_dong < ps_hot.Rows.Count; i_dong++)
                    {
                        if (ps_hot.Rows[i_dong]["dien_thoai"].ToString().Trim() != "")
                        ps_hot.Rows[i_dong]["dchi"] = ps_hot.Rows[i_dong]["dien_thoai"].ToString().Trim() + "***" + ps_hot.Rows[i_dong]["dchi"].ToString().Trim();
                    }
                }
                // This list names every sheet column that later steps read, such as huyen, pt_tt,
                // cod, kluong_qd and doanh_thu.
                bang.P_BO_COT(ref ps_hot, "stt,so_bill,bill_dtac,loai_bp,ma_kh,ten_kh,phong,tinh,dchi,huyen,kluong,dv,phi,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu,cuoc_phat", 1);

                // The sheet's note column is carried under the name cuoc_chinh until it is copied
                // into the new ghi_chu column. cuoc_chinh is later overwritten with the computed
                // main charge.
                bang.P_DOI_TENCOL(ref ps_hot, "ghi_chu", "cuoc_chinh");
                // If the first rename throws, the second is skipped too, and later reads of
                // so_hieu or vung_sau then fail in a catch further on.
                try
                {
                    bang.P_DOI_TENCOL(ref ps_hot, "dv", "vung_sau");
                    bang.P_DOI_TENCOL(ref ps_hot, "so_bill", "so_hieu");
                }
                catch
                {
                }

                // For a completed status outside the so_bill mode the table passes through
                // bang.P_DON keyed on ma_kh.
                if (trang_thai.Text == "Hoàn thành" & b_file_bstt == 0)
                {
                    bang.P_DON(ref ps_hot, "ma_kh");
                }

                for (int i_dong = 0; i_dong < ps_hot.Rows.Count; i_dong++)
                {
                    if (ps_hot.Rows[i_dong]["ma_kh"].ToString().Trim() == "" & ps_hot.Rows[i_dong]["so_hieu"].ToString().Trim() == "")
                    {
                        ps_hot.Rows[i_dong]["ma_kh"] = "xoa";
                    }
                    else
                    {
                        ps_hot.Rows[i_dong]["ma_kh"] = ps_hot.Rows[i_dong]["ma_kh"].ToString().ToUpper();
                    }
                    ps_hot.Rows[i_dong]["pt_tt"] = ps_hot.Rows[i_dong]["pt_tt"].ToString().Trim().ToUpper();
                    ps_hot.Rows[i_dong]["kluong"] = ps_hot.Rows[i_dong]["kluong"].ToString().Trim().Replace(",", "");
                    ps_hot.Rows[i_dong]["cod"] = ps_hot.Rows[i_dong]["cod"].ToString().Trim().Replace(",", "");
                    ps_hot.Rows[i_dong]["kluong_qd"] = ps_hot.Rows[i_dong]["kluong_qd"].ToString().Trim().Replace(",", "");
                }
                // The "xoa" marker set in the loop above is the value passed here.
                bang.P_BO_HANG(ref ps_hot, "ma_kh", "xoa");

                // Columns.Add with only a name creates string columns; cot_1 and cot_2 exist only
                // for the P_DOI_VTRI calls below and are dropped right after.
                ps_hot.Columns.Add("cot_1");
                ps_hot.Columns.Add("cuoc_bs");
                ps_hot.Columns.Add("p_phi");
                ps_hot.Columns.Add("tong_cuoc",typeof(string));
                ps_hot.Columns.Add("vat");
                ps_hot.Columns.Add("dthu");
                ps_hot.Columns.Add("ghi_chu");
                ps_hot.Columns.Add("ch_ct");
                ps_hot.Columns.Add("so_id");
                ps_hot.Columns.Add("ma_dvi");
                ps_hot.Columns.Add("ma_dvi_htai");
                ps_hot.Columns.Add("ten_ctu");
                ps_hot.Columns.Add("so_id_ctu");
                ps_hot.Columns.Add("ngay_ht");
                ps_hot.Columns.Add("nsd");
                ps_hot.Columns.Add("bang_cuoc");
                try
                {
                    ps_hot.Columns.Add("cuoc_phat");
                }
                catch
                {
                }
                ps_hot.Columns.Add("cuoc_phat_bs");
                ps_hot.Columns.Add("c_k");
                ps_hot.Columns.Add("ma_tinh");
                ps_hot.Columns.Add("dthu_qd");
                ps_hot.Columns.Add("cuoc_hx");
                ps_hot.Columns.Add("knoi");
                ps_hot.Columns.Add("so_cod");
                ps_hot.Columns.Add("tien_hd");
                ps_hot.Columns.Add("so_hd");
                ps_hot.Columns.Add("cuoc_cod");
                ps_hot.Columns.Add("cuoc_ct");
                ps_hot.Columns.Add("cuoc_cod_dtac");
                ps_hot.Columns.Add("cuoc_ct_dtac");

                ps_hot.Columns.Add("cot_2");

                bang.P_DOI_VTRI(ref ps_hot, "ten_kh", "phong");
                bang.P_DOI_VTRI(ref ps_hot, "ten_kh", "tinh");
                bang.P_DOI_VTRI(ref ps_hot, "cuoc_bs", "pt_tt");
                bang.P_DOI_VTRI(ref ps_hot, "p_phi", "kluong_qd");
                bang.P_DOI_VTRI(ref ps_hot, "tong_cuoc", "ng_nhan");
                bang.P_DOI_VTRI(ref ps_hot, "vat", "ng_phat");
                bang.P_DOI_VTRI(ref ps_hot, "dthu", "khai_gia");
                bang.P_DOI_VTRI(ref ps_hot, "ghi_chu", "cot_1");
                bang.P_DOI_VTRI(ref ps_hot, "phi", "cot_2");

                bang.P_BO_COT(ref ps_hot, "cot_1");
                bang.P_BO_COT(ref ps_hot, "cot_2");
                // The table is named before bang.bang_xml serialises it.
                ps_hot.TableName = "bill";

                // In the so_bill mode the COD text is stripped of commas again and the table is
                // sent as XML to CPN_BSTT_EXCEL_NH_580. The procedure's result replaces ps_hot
                // entirely, so every later step reads the columns that result returns.
                if(b_file_bstt == 1)
                {
                    for(int k = 0; k<ps_hot.Rows.Count;k++)
                    {
                        ps_hot.Rows[k]["cod"] = ps_hot.Rows[k]["cod"].ToString().Replace(",", "");
                    }
                    string xml = bang.bang_xml(ps_hot);
                    DataTable mhot = dbsql.Fdt_LKE(xml,"CPN_BSTT_EXCEL_NH_580");
                    ps_hot = mhot;
                }


                // b_loi becomes "C" when a row's tinh value has two characters. The province
                // lookup is then skipped, and b_gui_nhan is passed as 1.
                string b_loi = "K";
                //  Kiểm tra trước khi thực hiện
                int b_tinh_1 = 0;
                int b_tinh_2 = 0;
                // The first row's tinh length is the reference. If it is 3, any 2-character row
                // fails; if it is 2, every row must be 2. Example: first row HAN and row 5 HN
                // gives an error. The index shown in these two messages is zero-based.
                if (trang_thai.Text == "Hoàn thành")
                {
                    for (int i_dong = 0; i_dong < ps_hot.Rows.Count; i_dong++)
                    {
                        if (i_dong == 0)
                        {
                            b_tinh_2 = ps_hot.Rows[i_dong]["tinh"].ToString().Length;
                        }
                        b_tinh_1 = ps_hot.Rows[i_dong]["tinh"].ToString().Length;
                        if (b_tinh_2 == 3 & b_tinh_1 == 2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + i_dong.ToString());
                            return;
                        }
                        if (b_tinh_2 == 2 & b_tinh_1 != 2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + i_dong.ToString());
                            return;
                        }
                        // Given the checks above, this flag is set for the whole batch, not per
                        // row.
                        if (b_tinh_1 == 2)
                        {
                            b_loi = "C";
                        }
                        // The sheet's note, kept under cuoc_chinh, is copied into the new ghi_chu
                        // column.
                        ps_hot.Rows[i_dong]["ghi_chu"] = ps_hot.Rows[i_dong]["cuoc_chinh"].ToString();
                        try
                        {

                            // Math.Round without a mode rounds halves to even: 12500.5 gives 12500
                            // and 12501.5 gives 12502. A blank or non-numeric cell stops the
                            // import with the 1-based bill number.
                            ps_hot.Rows[i_dong]["cod"] = Math.Round(Double.Parse(ps_hot.Rows[i_dong]["cod"].ToString()));
                        }
                        catch
                        {
                            MessageBox.Show("loi:tien cod bill thu " + (i_dong + 1).ToString() + ":loi");
                            return;
                        }
                        // huyen must be exactly "0" or "1" with no trimming, so " 1" is rejected.
                        // It later becomes the integer i_tinh.
                        string b_huyen = ps_hot.Rows[i_dong]["huyen"].ToString();

                        if (b_huyen != "0" & b_huyen != "1")
                        {
                            MessageBox.Show("loi:thong tin huyen xa bill " + (i_dong + 1).ToString() + ":loi");
                            return;
                        }
                        // pt_tt was already trimmed and upper-cased, so only P, T and C pass.
                        string b_cot_2 = ps_hot.Rows[i_dong]["pt_tt"].ToString().Trim();
                        if (b_cot_2 != "P" & b_cot_2 != "T" & b_cot_2 != "C")
                        {
                            MessageBox.Show("loi:thong tin thanh toan " + (i_dong + 1).ToString() + ":loi");
                            return;
                        }
                    }
                }
                DataTable dtd = ps_hot.Copy();
                bang.P_BO_COT(ref dtd, new string[] { "so_hieu", "khai_gia" }, 1);

                // khai_gia is dropped here, after the checks; the note is passed from cuoc_chinh
                // to ghi_chu through bang.P_CH_GTRI.
                bang.P_BO_COT(ref ps_hot, "khai_gia");
                bang.P_CH_GTRI(ref ps_hot, "cuoc_chinh", "ghi_chu");

                // The rate table starts as the combo's selected value and is then overridden in
                // order. Company type 740 gives TUPHAT, unit 530 gives VP and unit 630 gives
                // ASEAN, so the last match wins. A null selection throws into the outer catch.
                int i_tinh = 0;
                string ma_bccc = ma_bcuoc.SelectedValue.ToString();
                if (b_kieu_cty == "740")
                    ma_bccc = "TUPHAT";
                if (b_nsd.ma_dvi == "530")
                    ma_bccc = "VP";
                if (b_nsd.ma_dvi == "630")
                    ma_bccc = "ASEAN";

                // Completed batches pass through bang.P_DON keyed on ma_kh again before pricing.
                if (trang_thai.Text == "Hoàn thành")
                {
                    bang.P_DON(ref ps_hot, "ma_kh");

                }

                string b_phi_vat = "K";
                if (lenh.FQL_KTRA("ppnl_dv")=="C")
                    b_phi_vat = "C";
                string b_p_cod = "K";
                if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    b_p_cod = "C";
                // New row ids restart at 10001 on every import. Rows whose so_id is "0" or blank
                // get 10001, 10002 and so on in row order. Rows from the sheet path always have a
                // blank so_id, so in that path every row is numbered.
                b_id_dong_moi = 10001;
                for (int i_dong = 0; i_dong < ps_hot.Rows.Count; i_dong++)
                {
                    // Any exception in a row stops the import and reports i_dong + 2: one for the
                    // zero-based index and one for the header row.
                    try
                    {
                        if (ps_hot.Rows[i_dong]["so_id"].ToString() == "0" || ps_hot.Rows[i_dong]["so_id"].ToString().Trim() == "")
                        {
                            ps_hot.Rows[i_dong]["so_id"] = b_id_dong_moi;
                            b_id_dong_moi++;
                        }
                        // For non-USD batches with no 2-character codes, tinh is looked up in
                        // se.b_dt_tinh, and the first cell of the first match becomes ma_tinh. No
                        // match makes Rows[0] throw and stops with the row number. With b_loi "C",
                        // tinh is copied as it stands.
                        string b_tinh = ps_hot.Rows[i_dong]["tinh"].ToString().Trim();
                        if (b_tinh != "")
                        {
                            if (ma_nt.Text =="USD")
                            {
                            }
                            else
                            {
                                DataTable dt_tinh = new DataTable();
                                if (b_loi == "K")
                                {
                                    dt_tinh = bang.Fdt_LOC(se.b_dt_tinh, "ma_tinh", b_tinh);
                                }

                                string b_ma_tinh = b_tinh;
                                try
                                {
                                    if (b_loi == "K")
                                    {
                                        b_ma_tinh = dt_tinh.Rows[0][0].ToString();
                                    }


                                    ps_hot.Rows[i_dong]["ma_tinh"] = b_ma_tinh;
                                }
                                catch
                                {
                                     MessageBox.Show("Lỗi:mã tỉnh dòng" + (i_dong + 1).ToString());
                                 
                                return;
                            }
                   
                            }

                           
                         }

                        if (trang_thai.Text == "Hoàn thành")
                        {
                            // truyền các tham sô cước chính
                            ps_hot.Rows[i_dong]["bang_cuoc"] = ma_bccc;
                            // For unit 190 the code is mapped through P_HOI_MA_kh. The mapped code
                            // is used for every lookup in this row, while the row keeps its
                            // original ma_kh.
                            string b_ma_kh = ps_hot.Rows[i_dong]["ma_kh"].ToString();
                            if (b_nsd.ma_dvi == "190")
                            {
                                b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                            }

                            // The customer must exist in the session table se.b_dt_ma_kh;
                            // otherwise the batch stops.
                            DataTable  dt_ma_kh = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", b_ma_kh);
                            if (dt_ma_kh.Rows.Count > 0)
                            { }
                            else
                            {
                                MessageBox.Show("loi: Mã kh " + b_ma_kh + " chưa khai báo");
                                return;
                            }
                            string b_lhang = ps_hot.Rows[i_dong]["loai_bp"].ToString();
                            if (b_lhang == "")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + ps_hot.Rows[i_dong]["stt"].ToString() + " chưa khai loại bp");
                                return;
                            }
                            i_tinh = int.Parse(ps_hot.Rows[i_dong]["huyen"].ToString());
                            // A vung_sau of "0" is treated the same as none.
                            string b_vung_sau = ps_hot.Rows[i_dong]["vung_sau"].ToString();
                            if (b_vung_sau == "0")
                                b_vung_sau = "";
                            string b_kl = ps_hot.Rows[i_dong]["kluong"].ToString();
                            // When b_kluong_kg is "1" the weight is multiplied by 1000: "1.5"
                            // becomes "1500". Non-numeric text throws into the row catch.
                            if (b_kluong_kg == "1")
                            {
                                b_kl = (Double.Parse(b_kl) * 1000).ToString();
                            }


                            string b_nguoi_ck = tinh_gui.Text;


                            int b_gui_nhan = 0;
                            if (b_loi == "C")
                                b_gui_nhan = 1;
                            // ngay_nh still holds its previous value here, because it is set to
                            // today only after the loop.
                            int b_ngay_ap = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);

                            // Mode 1 returns one row. Column 0 is the main charge, column 4 goes
                            // to cuoc_hx, and column 2 becomes b_phu_phi, which is used as a
                            // percentage below.
                            DataTable dtt = P_CUOC_CHINH(1, b_ma_kh, ma_bccc, b_lhang, b_kl, b_tinh, i_tinh, (int)b_gui_nhan, b_nguoi_ck, b_ngay_ap);

                            if (ps_hot.Rows[0][0].ToString() == "0")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + ps_hot.Rows[i_dong]["so_hieu"].ToString() + " chưa khai báo cước");
                                return;
                            }
                            ps_hot.Rows[i_dong]["cuoc_chinh"] = dtt.Rows[0][0].ToString();
                            ps_hot.Rows[i_dong]["cuoc_hx"] = dtt.Rows[0][4].ToString();
                            b_phu_phi = chuyen.OBJ_N(dtt.Rows[0][2].ToString());


                            string nguoi_chuyen = tinh_gui.Text;
                            
                            // The main charge text is passed on to P_CUOC_DV as gia_thanh.
                            string gia_thanh = dtt.Rows[0][0].ToString();

              

                            // truyền các thông số Vung_sau
                            if (b_vung_sau != "" & b_vung_sau != "0")
                            {
                                // chuyen_int failures leave i_bs at 0. A number longer than two
                                // digits, such as 15000, is taken directly as the extra charge,
                                // and vung_sau is cleared. A short number or a code that does not
                                // parse, such as HT (giving 0), is priced through P_CUOC_DV
                                // instead. Negative numbers of three or more characters also reach
                                // the P_CUOC_DV call in the inner else.
                                int i_bs = 0;
                                try
                                {
                                    i_bs = chuyen_int(b_vung_sau);
                                }
                                catch
                                {

                                }

                                int i_bs_1 = i_bs.ToString().Length;


                                if (i_bs_1 > 2)
                                {
                                    if (i_bs > 0)
                                    {
                                        ps_hot.Rows[i_dong]["cuoc_bs"] = i_bs;
                                        ps_hot.Rows[i_dong]["vung_sau"] = "0";

                                    }
                                    else
                                    {
                                        DataTable dt_bs = P_CUOC_DV(2, b_ma_kh, ma_bccc, b_vung_sau, b_kl, b_tinh, i_tinh, b_gui_nhan, "0", gia_thanh, nguoi_chuyen, b_ngay_ap);

                                        // A one-column result carries an error text in loi and
                                        // stops the batch. Otherwise column 0 is the extra charge
                                        // and column 1 the partner's extra charge. An empty result
                                        // leaves both blank.
                                        if (dt_bs.Rows.Count > 0)
                                        {
                                            if (dt_bs.Columns.Count == 1)
                                            {
                                                MessageBox.Show(dt_bs.Rows[0]["loi"].ToString());
                                                return;
                                            }
                                            ps_hot.Rows[i_dong]["cuoc_bs"] = dt_bs.Rows[0][0].ToString();
                                            ps_hot.Rows[i_dong]["cuoc_phat_bs"] = dt_bs.Rows[0][1].ToString();

                                        }
                                    }
                                }
                                else
                                {
                                    DataTable dt_bs = P_CUOC_DV(2, b_ma_kh, ma_bccc, b_vung_sau, b_kl, b_tinh, i_tinh, b_gui_nhan, "0", gia_thanh, nguoi_chuyen, b_ngay_ap);

                                    if (dt_bs.Rows.Count > 0)
                                    {
                                        if (dt_bs.Columns.Count == 1)
                                        {
                                            MessageBox.Show(dt_bs.Rows[0]["loi"].ToString());
                                            return;
                                        }
                                        ps_hot.Rows[i_dong]["cuoc_bs"] = dt_bs.Rows[0][0].ToString();
                                        ps_hot.Rows[i_dong]["cuoc_phat_bs"] = dt_bs.Rows[0][1].ToString();

                                    }

                                }

                            }
                            if (ps_hot.Rows[i_dong]["cod"].ToString() != "0")
                            {
                                int b_thu_ho = 0;
                                string b_so_hieu = ps_hot.Rows[i_dong]["so_hieu"].ToString();

                                try
                                {
                                    b_thu_ho = int.Parse(ps_hot.Rows[i_dong]["cod"].ToString());
                                }
                                catch (Exception)
                                {

                                    MessageBox.Show("loi:tien cod dong " + i_dong.ToString() + ":loi");
                                    return;
                                }

                                // The bill number is reused as the COD number and the invoice
                                // number, and the COD amount becomes tien_hd.
                                ps_hot.Rows[i_dong]["so_cod"] = b_so_hieu;
                                ps_hot.Rows[i_dong]["tien_hd"] = ps_hot.Rows[i_dong]["cod"].ToString();
                                ps_hot.Rows[i_dong]["so_hd"] = b_so_hieu;
                                DataTable dt_sv = new DataTable();
                                DataTable dt_svdt = new DataTable();

                                // Only positive amounts are priced. Seven unit codes use
                                // CPN_MA_COD_SP_CT with the parcel type as a sixth argument. The
                                // partner's COD price always comes from CPN_MA_COD_CT, with the
                                // rate table passed in place of the customer.
                                if (b_thu_ho > 0)
                                {
                                        if (b_nsd.ma_dvi == "181" | b_nsd.ma_dvi == "180" | b_nsd.ma_dvi == "182" | b_nsd.ma_dvi == "183" | b_nsd.ma_dvi == "184" | b_nsd.ma_dvi == "185" | b_nsd.ma_dvi == "300")
                                        {
                                            object[] v_cod = { b_ma_kh, b_thu_ho, b_tinh, i_tinh, 0, b_lhang };
                                            dt_sv = dbsql.Fdt_LKE(v_cod, "CPN_MA_COD_SP_CT");
                                        }
                                        else
                                        {
                                            object[] v_cod = { b_ma_kh, b_thu_ho, b_tinh, i_tinh, 0 };
                                            dt_sv = dbsql.Fdt_LKE(v_cod, "CPN_MA_COD_CT");
                                        }

                                    // cod đối tác
                                    object[] v_dtac = { ma_bccc, b_thu_ho, b_tinh, i_tinh, 0 };
                                    dt_svdt = dbsql.Fdt_LKE(v_dtac, "CPN_MA_COD_CT");
                                   
                                    // Both COD fees are added to the extra charges: extra 10000
                                    // plus collection fee 5000 plus transfer fee 3000 gives 18000.
                                    // If a result is empty, the failing assignment and the ones
                                    // after it are skipped silently, and earlier ones stay.
                                    try
                                    {
                                        ps_hot.Rows[i_dong]["cuoc_cod"] = chuyen_int(dt_sv.Rows[0]["thu_ho"].ToString());
                                        ps_hot.Rows[i_dong]["cuoc_ct"] = dt_sv.Rows[0]["chuyen_tien"].ToString();
                                        ps_hot.Rows[i_dong]["cuoc_cod_dtac"] = chuyen_int(dt_svdt.Rows[0]["thu_ho"].ToString());
                                        ps_hot.Rows[i_dong]["cuoc_ct_dtac"] = dt_svdt.Rows[0]["chuyen_tien"].ToString();
                                        ps_hot.Rows[i_dong]["cuoc_bs"] = chuyen_int(ps_hot.Rows[i_dong]["cuoc_bs"].ToString()) + chuyen_int(dt_sv.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_sv.Rows[0]["chuyen_tien"].ToString());
                                        ps_hot.Rows[i_dong]["cuoc_phat_bs"] = chuyen_int(ps_hot.Rows[i_dong]["cuoc_phat_bs"].ToString()) + chuyen_int(dt_svdt.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_svdt.Rows[0]["chuyen_tien"].ToString());
                                        // The note gains a Thu prefix with the amount text from
                                        // chuyen.CH_CSO, unless that text is already present. Unit
                                        // 150 never gets the prefix.
                                        string b_ghi_chu_m = " Thu " + chuyen.CH_CSO(ps_hot.Rows[i_dong]["tien_hd"].ToString(), -1) + "; ";
                                        if (!ps_hot.Rows[i_dong]["ghi_chu"].ToString().Contains(b_ghi_chu_m))
                                        {
                                            if (b_nsd.ma_dvi == "150")
                                            {
                                            
                                            }
                                            else
                                            ps_hot.Rows[i_dong]["ghi_chu"] = b_ghi_chu_m + " " + ps_hot.Rows[i_dong]["ghi_chu"].ToString();
                                        }
                                    }
                                    catch (Exception)
                                    {

                                    }
                                }
                            }


                            // The total freight is the main charge plus the extra charge;
                            // chuyen_int turns blank text into a number.
                            double b_t_cuoc = chuyen_int(ps_hot.Rows[i_dong]["cuoc_chinh"].ToString());
                            double b_cuoc_bs = chuyen_int(ps_hot.Rows[i_dong]["cuoc_bs"].ToString());

                            ps_hot.Rows[i_dong]["tong_cuoc"] = (b_cuoc_bs + b_t_cuoc).ToString();

                            double b_p_phi = 0;
                            double b_tien_vat = 0;
                            double b_dthu = 0;
                            double b_cuoc = b_cuoc_bs + b_t_cuoc;
                            double b_vat_k = 0;

                            // The penalty charge comes from the sheet when it parses; otherwise it
                            // stays 0.
                            double b_cuoc_phat = 0;
                            try
                            {
                                b_cuoc_phat = double.Parse(ps_hot.Rows[i_dong]["cuoc_phat"].ToString());
                            }
                            catch
                            {

                            }

                            // b_vat_k is 0 here, so both inner branches take main plus extra as
                            // the base. With main 40000, extra 10000 and 5 percent, that gives
                            // 2500. Without ppnl_dv only the main charge counts, giving 2000,
                            // rounded halves to even.
                            if (b_phi_vat == "C")
                            {
                                if (b_p_cod == "C")
                                    b_p_phi = Math.Round(b_cuoc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                else
                                    b_p_phi = Math.Round((b_cuoc - b_vat_k) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                                b_p_phi = Math.Round((b_t_cuoc) * b_phu_phi / 100);


                            string b_gom_vat = "K";
                            // P_HOI_GOM_VAT decides per customer whether VAT is calculated at all.
                            b_gom_vat = P_HOI_GOM_VAT(b_ma_kh);

                            if (b_gom_vat == "C")
                            {
                                if (ma_nt.Text=="VND")
                                {
                                    // When b_vat_dv is 0, VAT is 10 percent of main plus
                                    // surcharge, plus one eleventh of the extra charge. With main
                                    // 40000, surcharge 2000 and extra 11000, that is 4200 + 1000 =
                                    // 5200. With b_vat at 0 or below, all amounts are
                                    // VAT-inclusive: (50000 + 2500) / 11 rounds to 4773.
                                    if (b_vat > 0)
                                    {
                                        if (b_vat_dv == 0)   // vat phí vd
                                            b_tien_vat = Math.Round((b_t_cuoc + b_p_phi) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(b_cuoc_bs / 11, 0, MidpointRounding.AwayFromZero);
                                        else
                                            b_tien_vat = Math.Round((b_cuoc + b_p_phi) / 10, 0, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        b_tien_vat = Math.Round((b_cuoc + b_p_phi) / 11, 0, MidpointRounding.AwayFromZero);
                                    }
                                }
                                else
                                {
                                    // Outside VND the surcharge is recomputed on main plus extra
                                    // to 2 decimals, whatever the two flags say. VAT is then kept
                                    // to 4 or 2 decimals.
                                    b_p_phi = Math.Round((b_cuoc) * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                                    if (b_vat>0)
                                    {
                                        b_tien_vat = Math.Round((b_cuoc + b_p_phi) / 10, 4, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        b_tien_vat = Math.Round((b_cuoc + b_p_phi) / 11, 2, MidpointRounding.AwayFromZero);
                                    }
                                }

                                // Revenue starts as freight plus surcharge. With b_vat > 0 and
                                // b_vat_dv > 0, VAT is added. With b_vat_dv at 0, the extra charge
                                // is first reduced to its net, round(extra / 11 * 10): 40000 +
                                // 10000 + 2000 + 5200 = 57200. With b_vat at 0 or below, revenue
                                // stays VAT-inclusive.
                                b_dthu = b_cuoc + b_p_phi;

                                if (b_vat > 0)
                                {
                                    if (b_vat_dv > 0)  // vat phí vd
                                        b_dthu = b_dthu + b_tien_vat;
                                    else
                                        b_dthu = b_t_cuoc + Math.Round(b_cuoc_bs / 11 * 10, 0, MidpointRounding.AwayFromZero) + b_p_phi + b_tien_vat;
                                }
                            }
                            else
                            {
                                b_tien_vat = 0;
                                b_dthu = b_cuoc + b_p_phi;
                            }

 
                            // With the VAT box unchecked, VAT is zeroed. When b_vat is 0, each
                            // amount is also divided by 1.1, so 11000 becomes 10000. When b_vat is
                            // above 0, amounts keep their values.
                            if (chk_vat.Checked == false)
                            {
                                if (b_vat == 0)
                                {
                                    b_t_cuoc = Math.Round(b_t_cuoc / 1.1, 0, MidpointRounding.AwayFromZero);
                                    b_cuoc_bs = Math.Round(b_cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                                    b_cuoc = b_t_cuoc + b_cuoc_bs;
                                    b_p_phi = Math.Round(b_p_phi / 1.1, 0, MidpointRounding.AwayFromZero);

                                }
                                b_tien_vat = 0;
                                b_dthu = b_cuoc + b_p_phi;
                            }

                            ps_hot.Rows[i_dong]["tong_cuoc"] = (b_cuoc + b_p_phi);
                            ps_hot.Rows[i_dong]["cuoc_phat"] = b_cuoc_phat;
                            ps_hot.Rows[i_dong]["p_phi"] = b_p_phi;
                            ps_hot.Rows[i_dong]["vat"] = b_tien_vat;
                            ps_hot.Rows[i_dong]["dthu"] = b_dthu;
                            // USD revenue is converted with the form rate b_tg and rounded to a
                            // whole number; other currencies copy dthu.
                            if (ma_nt.Text=="USD")
                            {
                                ps_hot.Rows[i_dong]["dthu_qd"] = Math.Round(b_dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                ps_hot.Rows[i_dong]["dthu_qd"] = b_dthu;
                            }


                            // Blank extra and penalty fields default to "0" so later totals can
                            // parse them.
                            ps_hot.Rows[i_dong]["ch_ct"] = 1; 
                            if (ps_hot.Rows[i_dong]["cuoc_bs"].ToString()=="")
                                ps_hot.Rows[i_dong]["cuoc_bs"] = "0";
                            if (ps_hot.Rows[i_dong]["cuoc_phat"].ToString()== "")
                                ps_hot.Rows[i_dong]["cuoc_phat"]="0";
                            if (ps_hot.Rows[i_dong]["cuoc_phat_bs"].ToString() =="")
                                ps_hot.Rows[i_dong]["cuoc_phat_bs"]="0";

                            // For b_camp units, a non-empty, non-zero doanh_thu replaces the
                            // computed revenue; non-numeric text throws into the row catch. In VND
                            // with VAT, the other parts are worked back from it. R = 55000 with
                            // extra 0 and 10 percent gives VAT 5000, tong_cuoc 50000, main
                            // round(50000 / 1.1) = 45455 and surcharge 4545.
                            if (b_camp == "C")
                            {
                                if (ps_hot.Rows[i_dong]["doanh_thu"].ToString() != "" & ps_hot.Rows[i_dong]["doanh_thu"].ToString() != "0")
                                {
                                    double b_k_thac = double.Parse(ps_hot.Rows[i_dong]["doanh_thu"].ToString());
                                    ps_hot.Rows[i_dong]["dthu"] = b_k_thac.ToString();
                                    if (ma_nt.Text=="USD")
                                    {
                                        ps_hot.Rows[i_dong]["dthu_qd"] = Math.Round(b_k_thac * b_tg, 0, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        ps_hot.Rows[i_dong]["dthu_qd"] = b_k_thac;
                                    }
                                    if (b_tien_vat > 0)
                                    {
                                        if (ma_nt.Text=="VND")
                                        {
                                            b_tien_vat = Math.Round(b_k_thac / 11);
                                            ps_hot.Rows[i_dong]["vat"] = b_tien_vat;
                                            ps_hot.Rows[i_dong]["tong_cuoc"] = b_k_thac - b_tien_vat;
                                            b_t_cuoc = Math.Round((b_k_thac - b_tien_vat -b_cuoc_bs)/(1+b_phu_phi/100));
                                            ps_hot.Rows[i_dong]["cuoc_chinh"] = b_t_cuoc;
                                            ps_hot.Rows[i_dong]["p_phi"] = b_k_thac - b_tien_vat -b_cuoc_bs-b_t_cuoc;
                                        }
                                        else
                                        {
                                            // In other currencies only the local VAT value
                                            // changes; the row keeps the VAT written earlier.
                                            b_tien_vat = Math.Round(b_k_thac / 11,2);
                                        }

                                    }
                                }
                            }
                        }
                        else
                        {
                            // Rows without a completed status are not priced: fee columns are set
                            // to "0", and blank weights become "0". Unit 920 keeps the sheet's
                            // cuoc_phat.
                            ps_hot.Rows[i_dong]["so_cod"] = ps_hot.Rows[i_dong]["so_hieu"];
                            ps_hot.Rows[i_dong]["so_hd"] = ps_hot.Rows[i_dong]["so_hieu"];
                            ps_hot.Rows[i_dong]["cuoc_cod"] = "0";
                            ps_hot.Rows[i_dong]["cuoc_ct"] = "0";
                            ps_hot.Rows[i_dong]["cuoc_cod_dtac"] = "0";
                            ps_hot.Rows[i_dong]["cuoc_ct_dtac"] = "0";
                            ps_hot.Rows[i_dong]["cuoc_bs"] = "0";
                            ps_hot.Rows[i_dong]["cuoc_phat_bs"] = "0";

                            ps_hot.Rows[i_dong]["tong_cuoc"] = "0";
                            if (b_nsd.ma_dvi =="920")
                            {
                            }
                            else
                            ps_hot.Rows[i_dong]["cuoc_phat"] = "0";
                            
                            ps_hot.Rows[i_dong]["p_phi"] = "0";
                            ps_hot.Rows[i_dong]["vat"] = "0";
                            ps_hot.Rows[i_dong]["dthu_qd"] = "0";
                            ps_hot.Rows[i_dong]["dthu"] = "0";
                            if (ps_hot.Rows[i_dong]["kluong"].ToString().Trim() == "")
                            {
                                ps_hot.Rows[i_dong]["kluong"] = "0";

                            }

                            if (ps_hot.Rows[i_dong]["kluong_qd"].ToString().Trim() == "")
                            {
                                ps_hot.Rows[i_dong]["kluong_qd"] = "0";

                            }

                            ps_hot.Rows[i_dong]["cuoc_hx"] = "0";
                            ps_hot.Rows[i_dong]["cuoc_chinh"] = "0";
                            ps_hot.Rows[i_dong]["tien_hd"] = "0";
                            ps_hot.Rows[i_dong]["ch_ct"] = 1;
                            ps_hot.Rows[i_dong]["cuoc_bs"] = "0";
                            ps_hot.Rows[i_dong]["cuoc_phat_bs"] = "0";
                        }
                    }
                    catch (Exception s)
                    {
                        MessageBox.Show(s.Message + " lỗi dòng " + (i_dong + 2).ToString());
                        return;
                    }
                }

                // The document title and ngay_nh are set to today's date in dd/MM/yyyy form, after
                // pricing has finished.
                ten_ctu.Text = "Nhap tu dong" + DateTime.Now.ToString("dd/MM/yyyy");
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                // doanh_thu is dropped only after every row has used it.
                if (b_camp == "C")
                {
                    bang.P_BO_COT(ref ps_hot, "doanh_thu");
                }
                // ultraDataSource1 is rebuilt from the final table and bound to gr_lke. b_excel is
                // set to "C", and the three grid helpers run in this order on the bound grid.
                bang.bang_ultra(ref ultraDataSource1,ps_hot);

                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = true;
                b_excel = "C";
                gr_sua(gr_lke);
                chung_tu_tong(gr_lke);
                Cthuvien.grid2.P_DAT_STT(gr_lke);
            }
            catch (Exception j)
            {
                // Only the message is shown; fields changed earlier in the method keep their new
                // values.
                MessageBox.Show(j.Message);
            }
           
        }


        /// <summary>
        /// Returns the first cell of CPN_GTRI_CUOC_CHINH_1, or an empty string when it returns no
        /// rows. The region key comes from khaithac.cuoc_vung in mode 1. That call receives the
        /// parcel type when the vung_sp setting is "C" and "K" otherwise. b_huyen "1" gives 1, and
        /// any other value gives 0.
        /// </summary>
        string tinh_cuoc_chinh(string b_tinh, string b_huyen, string b_kl, string b_bcuoc, string b_lbp, string b_ma_kh)
        {
            string b_chitiet_muc = "";

            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            string ma_dvi = b_nsd.ma_dvi;
            string ma_dvi_m = "K";
            if (Cthuvien.lenh.FQL_KTRA("vung_sp") == "C")
            {
                ma_dvi_m = b_lbp;
            }

            int i_huyen = 0;
            if (b_huyen == "1")
                i_huyen = 1;
            string b_dvi_tra_muc = QuameFen.Classes.khaithac.cuoc_vung(1, ma_dvi_m, ma_dvi, b_tinh, i_huyen, 0, b_ma_kh);
            object[] v_lke = {

                b_bcuoc,
                b_lbp,
                b_kl,
                b_dvi_tra_muc 

            };

            DataTable dt_lke = dbsql.Fdt_LKE(v_lke,  "CPN_GTRI_CUOC_CHINH_1");


            if (dt_lke.Rows.Count > 0)
                b_chitiet_muc = dt_lke.Rows[0][0].ToString();
            else
                b_chitiet_muc = "";

            return b_chitiet_muc;
        }

        /// <summary>
        /// An empty b_tso returns a new table with no columns and no rows, so callers must check
        /// the row count before reading cells.
        /// </summary>
        DataTable tinh_cuoc_bs(string b_tso)
        {
            DataTable b_chitiet_muc = new DataTable();

            if (b_tso != "")
            {
                object[] v_lke = {

               b_tso

                 };

                b_chitiet_muc = dbsql.Fdt_LKE(v_lke, "CPN_TSC_GT");
            }
            return b_chitiet_muc;
        }
    }

    
}
