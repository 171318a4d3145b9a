/*
 * Imports a chosen Excel sheet of shipments into a DataTable, cleans and checks each row, prices
 * each shipment and binds the result to the gr_lke grid. nhap_file picks the OLE DB provider and
 * SELECT by file extension, b_kieu_cty and the user's unit code, turns every column to text,
 * renames and adds columns, then walks the rows. When trang_thai reads "Hoàn thành", each row gets
 * its main fee from P_CUOC_CHINH, extra service and COD fees from P_CUOC_DV and the CPN_MA_COD_*
 * procedures, then surcharge, VAT and revenue. Otherwise all fee columns are zeroed. The fields
 * b_phu_phi, b_vat, b_vat_dv and b_id_dong_moi carry values between these steps, and
 * tinh_cuoc_chinh and tinh_cuoc_bs wrap single stored-procedure lookups.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using Cthuvien;
using System.Data.SqlClient;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_toancau : fnhap
    {
        /// <summary>
        /// Runs the whole import in one pass: any failed check shows a message and returns before
        /// the grid is rebound, so the grid is only replaced when every row passes.
        /// </summary>
        private void nhap_file()
        {
            // These voucher fields are reset on every import; b_so_id_sdbs follows b_file_bstt,
            // which also decides whether the sheet goes through CPN_BSTT_EXCEL_NH further down.
            b_so_id_ctu = "0";
            // Both are "K"/"C" flags. cuoc_giam enables the doanh_thu revenue override later.
            // file_2007 stays "K" only when the sheet is read without a header row, and then row 0
            // supplies the column names.
            string cuoc_giam, file_2007;
            cuoc_giam = "K";
            file_2007 = "K";
            if (b_file_bstt == 1)
            {
                b_so_id_sdbs = "1";
            }
            else
                b_so_id_sdbs = "0";
            
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            
            // The same set of units reads a doanh_thu column in its query, and cuoc_giam "C" lets
            // that column replace the computed revenue.
            if (b_nsd.ma_dvi == "180" || b_nsd.ma_dvi=="181" || b_nsd.ma_dvi=="182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "185")
            {
                cuoc_giam = "C";
            }
             
            string fileName = string.Empty;
            DataTable dtexcel = new DataTable();
            OpenFileDialog dialog = new OpenFileDialog();
            
            dialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            dialog.Title = "Select a Excel file";
            // If the dialog is cancelled, fileName stays empty and the method returns with nothing
            // changed.
            if (dialog.ShowDialog() == DialogResult.OK) //Show open file dialog
                fileName = dialog.FileName;
            
            if (fileName == string.Empty)
                return;
            try
            {
                OleDbConnection conn = new OleDbConnection();
                // HDR=NO makes the provider name columns F1, F2 and so on and return the header as
                // the first data row; this is the only case that leaves file_2007 at "K". IMEX=1
                // with ImportMixedTypes=Text reads mixed columns as text.
                if (fileName.Contains("xlsx") & b_nsd.ma_dvi == "210")
                {
                    conn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fileName + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;TypeGuessRows=100;ImportMixedTypes=Text\";";
                }
                else if (fileName.Contains("xlsx"))
                {
                    conn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fileName + ";Extended Properties=\"Excel 12.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    file_2007 = "C";
                }
                else
                {
                    conn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Extended Properties=\"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    file_2007 = "C";
                }
                // The last matching condition below decides the query, so the unit checks override
                // the b_kieu_cty choice. When nothing matches, the adapter has no select command
                // and Fill throws into the outer catch.
                OleDbDataAdapter adapter = new OleDbDataAdapter();
                if (b_kieu_cty == "" || b_kieu_cty == "200")
                {
                    adapter = new OleDbDataAdapter("select * from  [Sheet1$]", conn);
                }
                if (b_kieu_cty == "740")
                {
                    // ten_nn is aliased to ten_kh so later code can read one column name. Unit 160
                    // has a real ten_kh column instead.
                    adapter = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", conn);
                    if(b_nsd.ma_dvi == "160")
                    {
                        adapter = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", conn);
                    }                  
                }
                if (b_nsd.ma_dvi == "920")
                {
                    // Only this query reads cuoc_phat from the sheet, which is why the
                    // non-complete branch keeps cuoc_phat for unit 920.
                    adapter = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia,cuoc_phat from  [Sheet1$]", conn);
                }
                if (b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "185")
                {
                    adapter = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia, doanh_thu from [Sheet1$] ", conn);
                }
                if(b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "850")
                {
                    // dien_thoai is read for these units only, and the loop below merges it into
                    // dchi.
                    adapter = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dien_thoai, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from [Sheet1$] ", conn);
                }
                if (b_nsd.ma_dvi == "310")
                {
                    // Here the phone column is read into phong, so no dien_thoai column exists for
                    // this unit.
                    adapter = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, dien_thoai as phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", conn);
                }
                if (b_nsd.ma_dvi == "631")
                {
                    adapter = new OleDbDataAdapter("select * from  [Sheet1$]", conn);
                }
                adapter.Fill(dtexcel);
                //dua về tring
                DataTable dtx = dtexcel.Clone();
                int i;
                for (i = 0; i < dtx.Columns.Count; i++)
                {
                    dtx.Columns[i].DataType = typeof(string);
                }
                foreach (DataRow dr in dtexcel.Rows)
                {
                    dtx.ImportRow(dr);
                }
                // With HDR=NO, row 0 holds the real headers: its cells become the column names and
                // the row is removed.
                if (file_2007 == "K")
                {
                    for (i = 0; i < dtx.Columns.Count; i++)
                    {
                        dtx.Columns[i].ColumnName = dtx.Rows[0][i].ToString();
                    }
                    dtx.Rows.RemoveAt(0);
                }
                if (b_file_bstt == 1)
                {
                    Cthuvien.bang.P_DON(ref dtx,"so_bill");
                }
                // A non-blank phone is put in front of the address with "***" between them; phone
                // "A" and address "B" give "A***B".
                if (b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "850")
                {
                    for (i = 0; i < dtx.Rows.Count; i++)
                    {
                        if (dtx.Rows[i]["dien_thoai"].ToString().Trim() != "")
                            dtx.Rows[i]["dchi"] = dtx.Rows[i]["dien_thoai"].ToString().Trim() + "***" + dtx.Rows[i]["dchi"].ToString().Trim();
                    }
                }
                Cthuvien.bang.P_BO_COT(ref dtx, "stt,so_bill,bill_dtac,loai_bp,ma_kh,ten_kh,phong,tinh,dchi,huyen,kluong,dv,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu,cuoc_phat", 1);
                // The sheet's note column is renamed to cuoc_chinh. Its text is copied to ghi_chu
                // during validation, and the computed main fee later overwrites cuoc_chinh.
                Cthuvien.bang.P_DOI_TENCOL(ref dtx, "ghi_chu", "cuoc_chinh");
                // If either rename fails, the exception is swallowed and the import goes on with
                // the old name.
                try
                {
                    Cthuvien.bang.P_DOI_TENCOL(ref dtx, "dv", "vung_sau");
                    Cthuvien.bang.P_DOI_TENCOL(ref dtx, "so_bill", "so_hieu");
                }
                catch
                {

                }
                if (trang_thai.Text=="Hoàn thành" & b_file_bstt==0)
                {
                    Cthuvien.bang.P_DON(ref dtx,"ma_kh");
                }
                // A row whose ma_kh and so_hieu are both blank is marked "xoa" and dropped by
                // P_BO_HANG. Other rows get an upper-case customer code, and pt_tt is trimmed and
                // upper-cased so a lower-case "p" passes the payment check.
                for (i = 0; i < dtx.Rows.Count; i++)
                //xoa dong thu
                {
                    if (dtx.Rows[i]["ma_kh"].ToString().Trim() == "" & dtx.Rows[i]["so_hieu"].ToString().Trim() == "")
                    {
                        dtx.Rows[i]["ma_kh"] = "xoa";
                    }
                    else
                    {
                        dtx.Rows[i]["ma_kh"] = dtx.Rows[i]["ma_kh"].ToString().ToUpper();
                    }
                    dtx.Rows[i]["pt_tt"] = dtx.Rows[i]["pt_tt"].ToString().Trim().ToUpper();
                }
                Cthuvien.bang.P_BO_HANG(ref dtx, "ma_kh", "xoa");
                // Columns.Add with only a name creates string columns, so the numbers assigned
                // later are stored as text.
                dtx.Columns.Add("cot_1");
                dtx.Columns.Add("cuoc_bs");
                dtx.Columns.Add("p_phi");
                dtx.Columns.Add("tong_cuoc", typeof(string));
                dtx.Columns.Add("vat");
                dtx.Columns.Add("dthu");
                dtx.Columns.Add("ghi_chu");
                dtx.Columns.Add("ch_ct");
                dtx.Columns.Add("so_id");
                dtx.Columns.Add("ma_dvi");
                dtx.Columns.Add("ma_dvi_htai");
                dtx.Columns.Add("ten_ctu");
                dtx.Columns.Add("so_id_ctu");
                dtx.Columns.Add("ngay_ht");
                dtx.Columns.Add("nsd");
                dtx.Columns.Add("bang_cuoc");
                // The 920 query already returns cuoc_phat; adding it again throws a duplicate-name
                // exception, which is ignored.
                try
                {
                    dtx.Columns.Add("cuoc_phat");
                }
                catch { }
                dtx.Columns.Add("cuoc_phat_bs");
                dtx.Columns.Add("c_k");
                dtx.Columns.Add("ma_tinh");
                dtx.Columns.Add("dthu_qd");
                dtx.Columns.Add("cuoc_hx");
                dtx.Columns.Add("knoi");
                dtx.Columns.Add("so_cod");
                dtx.Columns.Add("tien_hd");
                dtx.Columns.Add("so_hd");
                dtx.Columns.Add("cuoc_cod");
                dtx.Columns.Add("cuoc_ct");
                dtx.Columns.Add("cuoc_cod_dtac");
                dtx.Columns.Add("cuoc_ct_dtac");
                Cthuvien.bang.P_DOI_VTRI(ref dtx, "ten_kh", "phong");
                Cthuvien.bang.P_DOI_VTRI(ref dtx, "ten_kh", "tinh");
                Cthuvien.bang.P_DOI_VTRI(ref dtx, "cuoc_bs", "pt_tt");
                Cthuvien.bang.P_DOI_VTRI(ref dtx, "p_phi", "kluong_qd");
                Cthuvien.bang.P_DOI_VTRI(ref dtx, "tong_cuoc", "ng_nhan");
                Cthuvien.bang.P_DOI_VTRI(ref dtx, "vat", "ng_phat");
                Cthuvien.bang.P_DOI_VTRI(ref dtx, "dthu", "khai_gia");
                Cthuvien.bang.P_DOI_VTRI(ref dtx, "ghi_chu", "cot_1");
                Cthuvien.bang.P_BO_COT(ref dtx, "cot_1");
                dtx.TableName = "bill";
                // The table name is set first because dtx is serialized by bang_xml. The table
                // that CPN_BSTT_EXCEL_NH returns then replaces dtx entirely, including any so_id
                // values.
                if (b_file_bstt == 1)
                {
                    string s = Cthuvien.bang.bang_xml(dtx);
                    DataTable temp = Cthuvien.dbsql.Fdt_LKE(s, "CPN_BSTT_EXCEL_NH");
                    dtx = temp;
                }
                // bc turns "C" once a two-character destination code is seen. With "C", the code
                // is used as given and bc_int is 1 in the fee calls; with "K", the code is looked
                // up in b_dt_tinh.
                string bc, ln;
                bc = "K";
                int co=0, cn=0;
                // Validation runs only for completed vouchers and stops at the first bad row. The
                // destination message shows the 0-based index, while the other messages show i +
                // 1.
                if (trang_thai.Text == "Hoàn thành")
                {
                    for (i = 0; i < dtx.Rows.Count; i++)
                    {
                        // co is fixed from the first row. If that code has 2 characters, every row
                        // must have 2. If it has 3, any 2-character row stops the import.
                        if(i==0)
                        {
                            co = dtx.Rows[i]["tinh"].ToString().Length;
                        }
                        cn = dtx.Rows[i]["tinh"].ToString().Length;
                        if(co == 3 && cn == 2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                            return;
                        }
                        if (co == 2 && cn != 2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                            return;
                        }
                        if (cn == 2)
                        {
                            bc = "C";
                        }
                        dtx.Rows[i]["ghi_chu"] = dtx.Rows[i]["cuoc_chinh"].ToString();
                        try
                        {
                            // cod is rounded to a whole number and stored back as text, for
                            // example "12345.6" becomes "12346". Math.Round rounds halves to even
                            // here. A non-numeric cod only shows a message, and the later
                            // int.Parse stops the import.
                            dtx.Rows[i]["cod"] = Math.Round(double.Parse(dtx.Rows[i]["cod"].ToString()));
                        }
                        catch
                        {
                            MessageBox.Show("loi:tien cod bill thu " + (i + 1).ToString() + ":loi");
                        }
                        ln = dtx.Rows[i]["huyen"].ToString();
                        // huyen must be exactly "0" or "1", because it is later parsed as the
                        // district flag passed to the fee lookups.
                        if (ln != "0" && ln != "1")
                        {
                            MessageBox.Show("loi:thong tin huyen xa bill " + (i + 1).ToString() + ":loi");
                            return;
                        }
                        var pt_tt = dtx.Rows[i]["pt_tt"].ToString().Trim();
                        // Only P, T and C are accepted as payment types, after the trim and
                        // upper-casing done earlier.
                        if (pt_tt != "P" && pt_tt != "T" && pt_tt != "C")
                        {
                            MessageBox.Show("loi:thong tin thanh toan " + (i + 1).ToString() + ":loi");
                            return;
                        }
                    }
                }
                DataTable dttemp = dtx.Copy();
                Cthuvien.bang.P_BO_COT(ref dttemp, new string[]{"so_hieu","khai_gia"}, 1);
                Cthuvien.bang.P_BO_COT(ref dtx, "khai_gia");
                Cthuvien.bang.P_CH_GTRI(ref dtx, "cuoc_chinh", "ghi_chu");
                string ma_kh;
                ma_kh = "";
                int huyen=0;
                // The rate table starts from the combo box and is replaced for b_kieu_cty 740 and
                // units 530 and 630. The unit checks come last, so they win.
                string bcuoc_tam = ma_bcuoc.SelectedValue.ToString();
                if (b_kieu_cty == "740")
                    bcuoc_tam = "TUPHAT";
                if (b_nsd.ma_dvi == "530")
                    bcuoc_tam = "VP";
                if (b_nsd.ma_dvi == "630")
                    bcuoc_tam = "ASEAN";
                if (trang_thai.Text == "Hoàn thành")
                {
                    Cthuvien.bang.P_DON(ref dtx,"ma_kh");
                }
                string dong_goi, gr_kien;
                dong_goi = "K";
                gr_kien = "K";
                // These two settings choose the surcharge formula below: dong_goi "C" charges the
                // surcharge on main plus extra fees rather than on the main fee alone.
                if (Cthuvien.lenh.FQL_KTRA("ppnl_dv") == "C")
                    dong_goi = "C";
                if(Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C")
                    gr_kien = "C";
                // Rows without an id get sequential ids starting at 10001 on every import. For
                // example, three such rows get 10001, 10002 and 10003.
                b_id_dong_moi = 10001;
                for (i = 0; i < dtx.Rows.Count; i++)
                {
                    try
                    {
                        if (dtx.Rows[i]["so_id"].ToString() == "0" || dtx.Rows[i]["so_id"].ToString().Trim() == "")
                        {
                            dtx.Rows[i]["so_id"] = b_id_dong_moi;
                            b_id_dong_moi++;
                        }
                        // When bc is "K", the sheet's destination is looked up in b_dt_tinh and
                        // the first column of the first match is stored in ma_tinh. With no match,
                        // Rows[0] throws and the import stops with the row number. Fee lookups
                        // still receive the sheet value ma_tinh.
                        string ma_tinh = dtx.Rows[i]["tinh"].ToString().Trim();
                        if (ma_tinh != "")
                        {
                            DataTable dttinh = new DataTable();
                            if (bc == "K")
                            {
                                dttinh = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_tinh, "ma_tinh", ma_tinh);
                            }
                            string ma_tinh_tam = ma_tinh;
                            try
                            {
                                if (bc == "K")
                                {
                                    ma_tinh_tam = dttinh.Rows[0][0].ToString();
                                }
                                dtx.Rows[i]["ma_tinh"] = ma_tinh_tam;
                            }
                            catch
                            {
                                MessageBox.Show("Lỗi:mã tỉnh dòng" + (i + 1).ToString());
                                return;
                            }
                        }
                        if (trang_thai.Text == "Hoàn thành")
                        {
                            //gan bang cuoc
                            dtx.Rows[i]["bang_cuoc"] = bcuoc_tam;
                            // For unit 190 the code goes through P_HOI_MA_kh first. The resulting
                            // code must exist in b_dt_ma_kh under "ma", and that same code is used
                            // for every lookup in this row.
                            ma_kh = dtx.Rows[i]["ma_kh"].ToString();
                            if (b_nsd.ma_dvi == "190")
                            {
                                ma_kh = P_HOI_MA_kh(ma_kh);
                            }
                            //kiem tra ma khach hang:
                            DataTable dtkh = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_ma_kh, "ma", ma_kh);
                            if (dtkh.Rows.Count > 0)
                            {

                            }
                            else
                            {
                                MessageBox.Show("loi: Mã kh " + ma_kh + " chưa khai báo");
                                return;
                            }

                            string loai_bp = dtx.Rows[i]["loai_bp"].ToString();
                            if(loai_bp == "")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dtx.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                                return;
                            }
                            // huyen was already checked to be "0" or "1", so this parse yields the
                            // flag value. A vung_sau of "0" means no extra service.
                            huyen = int.Parse(dtx.Rows[i]["huyen"].ToString());
                            string vung_sau = dtx.Rows[i]["vung_sau"].ToString();
                            if (vung_sau == "0")
                                vung_sau = "";
                            string kluong = dtx.Rows[i]["kluong"].ToString();
                            string tinh_gui_tam = tinh_gui.Text;
                            int bc_int=0;
                            if (bc == "C")
                                bc_int = 1;
                            int ngay_nh_int = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
                                // Returns the main fee in column 0, the surcharge percentage in
                                // column 2 and cuoc_hx in column 4. The percentage goes into the
                                // field b_phu_phi, which the surcharge and revenue steps of this
                                // row read.
                                DataTable dach = P_CUOC_CHINH(1, ma_kh, bcuoc_tam, loai_bp, kluong, ma_tinh, huyen, bc_int, tinh_gui_tam, ngay_nh_int);
                            if (dtx.Rows[0][0].ToString() == "0")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dtx.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước");
                                return;
                            }
                            dtx.Rows[i]["cuoc_chinh"] = dach.Rows[0][0].ToString();
                            dtx.Rows[i]["cuoc_hx"] = dach.Rows[0][4].ToString();
                            //lay ty le phu phi                       
                            b_phu_phi = Cthuvien.chuyen.OBJ_N(dach.Rows[0][2].ToString());
                            string tinh_gui_tam_dv = tinh_gui.Text;
                            // A vung_sau that chuyen_int turns into a positive number is taken as
                            // a fixed extra fee: it goes to cuoc_bs and vung_sau is reset to "0".
                            // Any other value is passed to P_CUOC_DV as a service code.
                            if (vung_sau != "" & vung_sau != "0")
                            {
                                int vung_sau_int = 0;
                                try
                                {
                                    vung_sau_int = chuyen_int(vung_sau);
                                }
                                catch
                                {

                                }
                                if (vung_sau_int > 0)
                                {
                                    dtx.Rows[i]["cuoc_bs"] = vung_sau_int;
                                    dtx.Rows[i]["vung_sau"] = "0";
                                }
                                else
                                {
                                    DataTable dtdv = P_CUOC_DV(2, ma_kh, bcuoc_tam, vung_sau.ToString(), kluong, ma_tinh, huyen, bc_int,"0","0", tinh_gui_tam_dv, ngay_nh_int);
                                    if (dtdv.Rows.Count > 0)
                                    {
                                        // A one-column result is an error table whose "loi"
                                        // message is shown, and the import stops. Otherwise column
                                        // 0 is the extra fee and column 1 goes to cuoc_phat_bs.
                                        if (dtdv.Columns.Count == 1)
                                        {
                                            MessageBox.Show(dtdv.Rows[0]["loi"].ToString());
                                            return;
                                        }
                                        dtx.Rows[i]["cuoc_bs"] = dtdv.Rows[0][0].ToString();
                                        dtx.Rows[i]["cuoc_phat_bs"] = dtdv.Rows[0][1].ToString();
                                    }
                                }
                            }
                            //Cod
                            if (dtx.Rows[i]["cod"].ToString() != "0")
                            {
                                // For a COD shipment the bill number doubles as the COD and
                                // invoice number, and the COD amount becomes the invoice amount.
                                // Fees are looked up only for a positive amount.
                                int so_tien = 0;
                                string so_cod = dtx.Rows[i]["so_hieu"].ToString();
                                try
                                {
                                    so_tien = int.Parse(dtx.Rows[i]["cod"].ToString());
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("loi:tien cod dong " + i.ToString() + ":loi");
                                    return;
                                }
                                dtx.Rows[i]["so_cod"] = so_cod;
                                dtx.Rows[i]["tien_hd"] = dtx.Rows[i]["cod"].ToString();
                                dtx.Rows[i]["so_hd"] =so_cod;

                                DataTable dtt = new DataTable();
                                DataTable dtt1 = new DataTable();
                                if (so_tien > 0)
                                {
                                    // These units use the procedure that also takes the parcel
                                    // type. The second lookup, keyed by the rate table instead of
                                    // the customer, fills the _dtac columns.
                                    if (b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "185" || (b_nsd.ma_dvi == "300"))
                                    {
                                        object[] obj200 = {ma_kh, so_tien , ma_tinh, huyen, 0, loai_bp };
                                        dtt = Cthuvien.dbsql.Fdt_LKE(obj200, "CPN_MA_COD_SP_CT");
                                    }
                                    else
                                    {
                                        object[] obj = { ma_kh, so_tien, ma_tinh, huyen, 0};
                                        dtt = Cthuvien.dbsql.Fdt_LKE(obj, "CPN_MA_COD_CT");
                                    }
                                    object[] obj_tam = { bcuoc_tam, so_tien, ma_tinh, huyen, 0 };
                                    dtt1 = Cthuvien.dbsql.Fdt_LKE(obj_tam, "CPN_MA_COD_CT");
                                    // If a lookup returns no rows, the exception is ignored and
                                    // the row keeps the extra fees it had.
                                    try
                                    {
                                        dtx.Rows[i]["cuoc_cod"] = chuyen_int(dtt.Rows[0]["thu_ho"].ToString());
                                        dtx.Rows[i]["cuoc_ct"] = dtt.Rows[0]["chuyen_tien"].ToString();
                                        dtx.Rows[i]["cuoc_cod_dtac"] = chuyen_int(dtt1.Rows[0]["thu_ho"].ToString());
                                        dtx.Rows[i]["cuoc_ct_dtac"] = dtt1.Rows[0]["chuyen_tien"].ToString();
                                        // The collection fee and transfer fee are added to the
                                        // extra fee. For example, cuoc_bs 5000 plus thu_ho 10000
                                        // plus chuyen_tien 3000 gives 18000; the _dtac values are
                                        // summed into cuoc_phat_bs the same way.
                                        dtx.Rows[i]["cuoc_bs"] = chuyen_int(dtx.Rows[i]["cuoc_bs"].ToString()) + chuyen_int(dtt.Rows[0]["thu_ho"].ToString()) + chuyen_int(dtt.Rows[0]["chuyen_tien"].ToString());
                                        dtx.Rows[i]["cuoc_phat_bs"] = chuyen_int(dtx.Rows[i]["cuoc_phat_bs"].ToString()) + chuyen_int(dtt1.Rows[0]["thu_ho"].ToString()) + chuyen_int(dtt1.Rows[0]["chuyen_tien"].ToString());
                                        string tem = " Thu " + Cthuvien.chuyen.CH_CSO(dtx.Rows[i]["tien_hd"].ToString(), -1) + "; ";
                                        // The "Thu <amount>; " note is put in front only when it
                                        // is not already there, so the same text is not added
                                        // twice. For unit 150 the note is left unchanged.
                                        if (!dtx.Rows[i]["ghi_chu"].ToString().Contains(tem))
                                        {
                                            if (b_nsd.ma_dvi == "150")
                                            {
                                                
                                            }
                                            else
                                            {
                                                dtx.Rows[i]["ghi_chu"] = tem + " " + dtx.Rows[i]["ghi_chu"].ToString();
                                            }
                                        }
                                               

                                    }
                                    catch (Exception)
                                    {
                                    }
                                    

                                }
                            }
                            // ctinh is the main fee, phu the extra fee and gthanh their sum;
                            // tong_cuoc holds that sum until it is overwritten below. cuoc_phat
                            // stays 0 when the column is missing or not numeric.
                            double tl_ctien, ctinh, phu, total, tl_ctien_cho_nay, cuocphat, vat, gthanh;
                            tl_ctien = 0;
                            ctinh = chuyen_int(dtx.Rows[i]["cuoc_chinh"].ToString());
                            phu = chuyen_int(dtx.Rows[i]["cuoc_bs"].ToString());
                            dtx.Rows[i]["tong_cuoc"] = (phu + ctinh).ToString();
                            vat = 0;
                            tl_ctien_cho_nay = 0;
                            gthanh = ctinh + phu;
                            cuocphat = 0;
                            try
                            {
                                cuocphat = double.Parse(dtx.Rows[i]["cuoc_phat"].ToString());
                            }
                            catch
                            {

                            }
                            // Example: ctinh 40000, phu 10000 and b_phu_phi 15 give a surcharge of
                            // 7500 when dong_goi is "C" (rounded away from zero). Otherwise the
                            // surcharge is taken on the main fee alone: 6000, using Math.Round's
                            // half-to-even rounding.
                            if (dong_goi == "C")
                            {
                                if(gr_kien == "C")
                                    tl_ctien = Math.Round(gthanh * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                else
                                    tl_ctien = Math.Round((gthanh - tl_ctien_cho_nay) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);

                            }
                            else
                                tl_ctien = Math.Round(ctinh * b_phu_phi / 100);
                            // The VAT rate is taken from the number CNG_SO makes from ngay_nh
                            // compared with a fixed cutoff: 10 below it, 8 from it on. b_vat and
                            // b_vat_dv are always set equal here.
                            if(Cthuvien.chuyen.CNG_SO(ngay_nh.Text) < 20230700)
                            {
                                b_vat = 10;
                                b_vat_dv = 10;
                            }
                            else 
                            {
                                b_vat = 8;
                                b_vat_dv = 8;
                            }
                            
                            double tile_vat = b_vat / 100;
                            // For VND, VAT is charged on fees plus surcharge and rounded to 3
                            // decimals; if tile_vat is 0.08, 50000 plus 7500 gives 4600. Other
                            // currencies first recompute the surcharge on gthanh to 3 decimals and
                            // round VAT to 4.
                            if (ma_nt.Text == "VND")
                            {
                                if (b_vat > 0)
                                {
                                    if(b_vat_dv == 0)
                                        vat = Math.Round((ctinh + tl_ctien) * tile_vat, 3, MidpointRounding.AwayFromZero) + Math.Round(phu / (10 + tile_vat * 10), 3, MidpointRounding.AwayFromZero);
                                    else
                                        vat = Math.Round((gthanh + tl_ctien) * tile_vat, 3, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    vat = Math.Round((gthanh + tl_ctien) / (10 + tile_vat * 10), 3, MidpointRounding.AwayFromZero);
                                }
                            }
                            else
                            {
                                tl_ctien = Math.Round(gthanh * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                                if (b_vat > 0)
                                {
                                    vat = Math.Round((gthanh + tl_ctien) * tile_vat, 4, MidpointRounding.AwayFromZero);
                                }

                                else
                                {
                                    vat = Math.Round((gthanh + tl_ctien) / (10 + tile_vat * 10), 3, MidpointRounding.AwayFromZero);
                                }
                            }
                            // With both rates set above, total is fees plus surcharge plus VAT;
                            // the example above gives 57500 + 4600 = 62100.
                            total = gthanh + tl_ctien;
                            
                            if (b_vat > 0)
                            {
                                if (b_vat_dv > 0)
                                    total += vat;
                                else
                                {
                                        
                                    total = ctinh + Math.Round(phu / (10 + tile_vat * 10) * 10 , 0, MidpointRounding.AwayFromZero) + tl_ctien + vat;                                        
                                }
                                    
                            }

                            // An unchecked chk_vat drops VAT from the row, so revenue equals fees
                            // plus surcharge.
                            if (!chk_vat.Checked)
                            {
                                if(b_vat == 0)
                                {
                                    ctinh = Math.Round(ctinh / (1 + tile_vat), 0, MidpointRounding.AwayFromZero);
                                    phu = Math.Round(phu / (1 + tile_vat), 0, MidpointRounding.AwayFromZero);
                                    gthanh = ctinh + phu;
                                    tl_ctien = Math.Round(tl_ctien / (1 + tile_vat), 0, MidpointRounding.AwayFromZero);
                                }    
                                vat = 0;
                                total = gthanh + tl_ctien;
                            }
                            // tong_cuoc ends up as the amount before VAT, and dthu as the amount
                            // after VAT.
                            dtx.Rows[i]["tong_cuoc"] = gthanh + tl_ctien;
                            dtx.Rows[i]["cuoc_phat"] = cuocphat;
                            dtx.Rows[i]["p_phi"] = tl_ctien;
                            dtx.Rows[i]["vat"] = vat;
                            dtx.Rows[i]["dthu"] = total;
                            // USD revenue is converted with b_tg and rounded to a whole number;
                            // 12.5 at a b_tg of 24000 gives 300000. Any other currency is copied
                            // as is.
                            if(ma_nt.Text == "USD")
                            {
                                dtx.Rows[i]["dthu_qd"] = Math.Round(total * b_tg, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                dtx.Rows[i]["dthu_qd"] = total;
                            }
                            dtx.Rows[i]["ch_ct"] = "1";
                            // Blank fee cells are set to "0" so later code that sums these columns
                            // always sees a number.
                            if (dtx.Rows[i]["cuoc_bs"].ToString() == "")
                                dtx.Rows[i]["cuoc_bs"] = "0";
                            if (dtx.Rows[i]["cuoc_phat"].ToString() == "")
                                dtx.Rows[i]["cuoc_phat"] = "0";
                            if (dtx.Rows[i]["cuoc_phat_bs"].ToString() == "")
                                dtx.Rows[i]["cuoc_phat_bs"] = "0";
                            // For cuoc_giam units, a non-zero doanh_thu from the sheet replaces
                            // both revenue columns regardless of the computed total.
                            if (cuoc_giam == "C")
                            {
                                if (dtx.Rows[i]["doanh_thu"].ToString() != "" & dtx.Rows[i]["doanh_thu"].ToString() != "0")
                                {
                                    double spi = double.Parse(dtx.Rows[i]["doanh_thu"].ToString());
                                    dtx.Rows[i]["dthu"] = spi.ToString();
                                    if (ma_nt.Text == "USD")
                                    {
                                        dtx.Rows[i]["dthu_qd"] = Math.Round(spi * b_tg, 0, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        dtx.Rows[i]["dthu_qd"] = spi;
                                    }
                                    // For VND, VAT is taken back out of that revenue and the rest
                                    // is split into main fee and surcharge. If tile_vat is 0.1,
                                    // with phu 0 and b_phu_phi 0, a revenue of 110000 gives vat
                                    // 10000, tong_cuoc 100000, cuoc_chinh 100000 and p_phi 0.
                                    if (vat > 0)
                                    {
                                        if (ma_nt.Text == "VND")
                                        {
                                            vat = Math.Round(spi / (10 + tile_vat * 10));
                                            dtx.Rows[i]["vat"] = vat;
                                            dtx.Rows[i]["tong_cuoc"] = spi - vat;
                                            ctinh = Math.Round((spi - vat - phu) / (1 + b_phu_phi / 100));
                                            dtx.Rows[i]["cuoc_chinh"] = ctinh;
                                            dtx.Rows[i]["p_phi"] = spi - vat - phu - ctinh;
                                        }
                                        else
                                        {
                                            vat = Math.Round(spi / (10 + tile_vat * 10), 2);
                                        }

                                    }
                                }

                            }
                        }
                        else
                        {
                                // Vouchers that are not complete keep their rows but carry no
                                // charges: every fee and revenue column is zeroed, blank weights
                                // become "0", and only unit 920 keeps the cuoc_phat read from its
                                // sheet.
                                dtx.Rows[i]["so_cod"] = dtx.Rows[i]["so_hieu"];
                                dtx.Rows[i]["so_hd"] = dtx.Rows[i]["so_hieu"];
                                dtx.Rows[i]["cuoc_cod"] = 0;
                                dtx.Rows[i]["cuoc_ct"] = 0;
                                dtx.Rows[i]["cuoc_cod_dtac"] = 0;
                                dtx.Rows[i]["cuoc_ct_dtac"] = 0;
                                dtx.Rows[i]["cuoc_bs"] = 0;
                                dtx.Rows[i]["cuoc_phat_bs"] = 0;
                                dtx.Rows[i]["tong_cuoc"] = 0;
                                if (b_nsd.ma_dvi == "920")
                                {
                                    
                                }
                                else
                                {
                                    dtx.Rows[i]["cuoc_phat"] = 0;
                                }
                                
                                dtx.Rows[i]["p_phi"] = 0;
                                dtx.Rows[i]["vat"] = 0;
                                dtx.Rows[i]["dthu_qd"] = 0;
                                dtx.Rows[i]["dthu"] = 0;
                            if(dtx.Rows[i]["kluong"].ToString().Trim() == "")
                            {
                                dtx.Rows[i]["kluong"] = "0";
                            }
                            if (dtx.Rows[i]["kluong_qd"].ToString().Trim() == "")
                            {
                                dtx.Rows[i]["kluong_qd"] = "0";
                            }
                            dtx.Rows[i]["cuoc_hx"] = 0;
                            dtx.Rows[i]["cuoc_chinh"] = 0;
                            dtx.Rows[i]["tien_hd"] = 0;
                            dtx.Rows[i]["ch_ct"] = "1";
                            dtx.Rows[i]["cuoc_bs"] = "0";
                            dtx.Rows[i]["cuoc_phat_bs"] = "0";
                        }
                        
                    }
                    catch (Exception ex)
                    {
                        // Any other failure in a row stops the whole import. The reported number
                        // is i + 2, so the first data row is shown as 2.
                        MessageBox.Show(ex.Message + " lỗi dòng " + (i + 2).ToString());
                        return;
                    }

                }
                // ngay_nh is set to today only after the loop, so the rates and VAT rate above
                // used the date that was in the field before the import.
                ten_ctu.Text = "Nhap tu dong" + DateTime.Now.ToString("dd/MM/yyyy");
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                if (cuoc_giam == "C")
                {
                    // doanh_thu only existed to override revenue, so it is removed before the
                    // table reaches the grid.
                    Cthuvien.bang.P_BO_COT(ref dtx, "doanh_thu");
                }
                
                // The table is loaded into the data source and bound first, because gr_sua,
                // chung_tu_tong and P_DAT_STT then work on gr_lke. b_excel "C" records that the
                // grid was filled from a file.
                Cthuvien.bang.bang_ultra(ref ultraDataSource1, dtx);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible=true;
                b_excel = "C";
                gr_sua(gr_lke);
                chung_tu_tong(gr_lke);
                Cthuvien.grid2.P_DAT_STT(gr_lke);
            }
            catch (Exception ex)
            {
                // Failures outside the row loop, such as a file that cannot be opened or a column
                // missing from the sheet, end up here.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Returns the main fee as text for one shipment, or "" when CPN_GTRI_CUOC_CHINH_1 returns
        /// no rows.
        /// </summary>
        private string tinh_cuoc_chinh(string b_tinh, string b_huyen, string b_kl, string b_bcuoc, string b_lbp, string b_ma_kh)
        {
            string c_chinh;
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            string b_ma_dvi = b_nsd.ma_dvi;
            string vung_sp;
            vung_sp = "K";
            // The parcel type is passed to cuoc_vung only when the vung_sp setting is "C";
            // otherwise it receives "K".
            if (Cthuvien.lenh.FQL_KTRA("vung_sp") == "C")
            {
                vung_sp = b_lbp;
            }
            
            int b_hu_int=0;
            // Only the exact string "1" sets the district flag; any other value counts as 0.
            if (b_huyen == "1")
                b_hu_int = 1;
            // The zone from cuoc_vung, together with rate table, parcel type and weight, is the
            // key for the fee lookup.
            string vung = QuameFen.Classes.khaithac.cuoc_vung(1,vung_sp, b_ma_dvi, b_tinh, b_hu_int, 0, b_ma_kh);
            object[] obj = { b_bcuoc, b_lbp, b_kl, vung};
            DataTable dt = Cthuvien.dbsql.Fdt_LKE(obj, "CPN_GTRI_CUOC_CHINH_1");
            if (dt.Rows.Count > 0)
                c_chinh = dt.Rows[0][0].ToString();
            else
                c_chinh = "";
            return c_chinh;
        }
        /// <summary>
        /// With an empty b_tso no query runs, and the caller gets an empty table with no columns.
        /// Otherwise it gets whatever CPN_TSC_GT returns for that one parameter.
        /// </summary>
        private DataTable tinh_cuoc_bs(string b_tso)
        {
            DataTable dt = new DataTable();
            if (b_tso != "")
            {
                object[] obj = {  b_tso};
                dt = Cthuvien.dbsql.Fdt_LKE(obj,"CPN_TSC_GT");
            }
            return dt;
        }
    }
}
