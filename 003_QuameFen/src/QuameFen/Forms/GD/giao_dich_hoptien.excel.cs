/*
 * Reads a shipment sheet picked by the user through OLE DB into a DataTable, reshapes its columns
 * by unit code, checks each row, prices it and binds the result to the entry grid. nhap_file does
 * everything in one pass: file dialog, connection string, a SELECT chosen by unit, header and
 * column renaming, adding computed columns, an optional stored-procedure round trip when
 * b_file_bstt is 1, row checks when trang_thai reads "Hoàn thành", and then the pricing loop.
 * Pricing depends on form state set elsewhere (b_vat, b_vat_dv, b_tg, ma_nt, chk_vat, ngay_nh,
 * tinh_gui) and on P_CUOC_CHINH and P_CUOC_DV for the base fees. It also overwrites b_phu_phi on
 * every row. Failures in the checks or in pricing show a message and return before the grid is
 * bound. The service-code check for one unit runs after binding.
 */
using System;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;
using Cthuvien;
using System.Data.OleDb;
using Newtonsoft.Json;
using Infragistics.Win.UltraWinGrid;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien : fnhap
    {
        // load từ excel vào lưới
        private void nhap_file()
        {
            b_so_id_ctu = "0";
            // kiem_tra turns "C" only for the six unit codes tested just below. It enables the
            // revenue back-calculation at the end of each priced row and the dropping of doanh_thu
            // before binding.
            string kiem_tra = "K";
            // kiem_tra_excel stays "K" only on the xlsx path for unit 210. That connection uses
            // HDR=NO, so the sheet's header text arrives as the first data row and is promoted to
            // column names after Fill.
            string kiem_tra_excel = "K";
            // b_so_id_sdbs stores as text whether this import runs in b_file_bstt mode. In that
            // mode the rows go through P_DON on so_bill early and the table is later replaced by a
            // stored-procedure result.
            if (b_file_bstt == 1)
            {
                b_so_id_sdbs = "1";
            }
            else b_so_id_sdbs = "0";
            // oX.ma_dvi is read many times below and chooses the SELECT column list, the column
            // handling, the tariff code, the COD lookup procedure and the fuel rule.
            se.se_nsd oX = se.Fse_KTRA();
            if (oX.ma_dvi == "180" || oX.ma_dvi == "181" || oX.ma_dvi == "182" || oX.ma_dvi == "183" || oX.ma_dvi == "184" || oX.ma_dvi=="185")
            {
                kiem_tra = "C";
            }
            string fileim = string.Empty;
            // code nhập thu tự file
            DataTable dt_import = new DataTable();
            // If the dialog is cancelled, fileim stays empty and the method returns before opening
            // any connection or changing the grid.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            dlg.Title = "Select a Excel file";
            if (dlg.ShowDialog() == DialogResult.OK)
                fileim = dlg.FileName;
            if (fileim == string.Empty)
                return;
            try
            {
                OleDbConnection con = new OleDbConnection();
                // A path containing "xlsx" opens with the ACE 12.0 provider and any other path
                // with Jet 4.0. With IMEX=1 and ImportMixedTypes=Text, mixed columns are read as
                // text, which is why amounts are parsed from strings later.
                if (fileim.Contains("xlsx") & oX.ma_dvi=="210") {
                    con.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fileim + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;TypeGuessRows=100;ImportMixedTypes=Text\";";
                }
                else if (fileim.Contains("xlsx")) {
                    con.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fileim + ";Extended Properties=\"Excel 12.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    kiem_tra_excel = "C";
                }
                else
                {
                    con.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileim +
                             ";Extended Properties=\"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    kiem_tra_excel = "C";
                }

                // This adapter is only a placeholder; every branch below assigns a new adapter
                // bound to the same connection.
                OleDbDataAdapter da = new OleDbDataAdapter();

                // Each unit group reads its own sheet layout from Sheet1. Units 180–185 add
                // doanh_thu. Units 150, 330, 360 and 850 add dien_thoai. Unit 310 reads dien_thoai
                // as phong. Unit 920 adds ma_can, phi and cuoc_phat. Unlisted units take every
                // column. A header missing from the named list makes Fill throw, and the outer
                // catch shows the message.
                if (oX.ma_dvi == "740" || oX.ma_dvi == "741" || oX.ma_dvi=="730"
                     || oX.ma_dvi == "680" || oX.ma_dvi=="681" || oX.ma_dvi == "682" || oX.ma_dvi == "683"
                     || oX.ma_dvi=="684" || oX.ma_dvi=="685" || oX.ma_dvi=="686" || oX.ma_dvi == "687"
                     || oX.ma_dvi== "688" || oX.ma_dvi == "689" ||oX.ma_dvi=="690" || oX.ma_dvi=="691"
                     || oX.ma_dvi == "170" || oX.ma_dvi == "171" || oX.ma_dvi=="760" 
                     || oX.ma_dvi == "110" || oX.ma_dvi == "120" || oX.ma_dvi == "280" 
                     || oX.ma_dvi == "300" || oX.ma_dvi == "260" || oX.ma_dvi == "320" 
                     || oX.ma_dvi == "620" || oX.ma_dvi == "470" || oX.ma_dvi == "350" || oX.ma_dvi == "642"
                     || oX.ma_dvi == "380" || oX.ma_dvi == "390" || oX.ma_dvi == "400" || oX.ma_dvi == "401" || oX.ma_dvi == "290"
                     || oX.ma_dvi == "420" || oX.ma_dvi == "430" || oX.ma_dvi == "440" || oX.ma_dvi == "460" || oX.ma_dvi == "500" || oX.ma_dvi == "220"
                     || oX.ma_dvi == "340" || oX.ma_dvi == "660" || oX.ma_dvi == "550" || oX.ma_dvi== "510" || oX.ma_dvi=="580"
                     ||oX.ma_dvi=="240" || oX.ma_dvi ==  "590" || oX.ma_dvi == "591" || oX.ma_dvi == "930" || oX.ma_dvi == "650")
                {
                    da = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", con);
                }
                else if (oX.ma_dvi == "180" || oX.ma_dvi == "181" || oX.ma_dvi=="182" || oX.ma_dvi=="182" || oX.ma_dvi == "183" || oX.ma_dvi == "184" || oX.ma_dvi=="185")
                {
                    da = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia, doanh_thu from [Sheet1$] ", con);
                }
                else if (oX.ma_dvi == "150" || oX.ma_dvi=="330" || oX.ma_dvi == "360" || oX.ma_dvi=="850")
                {
                    da = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dien_thoai, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from [Sheet1$] ", con);
                }
                else if(oX.ma_dvi == "310" ) {
                    da = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, dien_thoai as phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", con);
                }
                else if(oX.ma_dvi=="920") {
                    da = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, phong, tinh,dien_thoai,ma_can, ten_nn as ten_kh,dchi, huyen, kluong, dv, cod,phi, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia,cuoc_phat from  [Sheet1$]", con);
                }
                else
                {
                    da = new OleDbDataAdapter("select * from  [Sheet1$]", con);
                }
                // Fill opens and closes the connection itself, so it is never opened explicitly
                // here.
                da.Fill(dt_import);
                if (kiem_tra_excel == "K")
                {
                    // Promotes the first row to headers. For example, a first row
                    // "stt","so_bill",… renames Column1, Column2, … to those names, and the row is
                    // then removed. An empty sheet throws on Rows[0], which the outer catch
                    // reports.
                    for (int i = 0; i < dt_import.Columns.Count; i++)
                    {
                        dt_import.Columns[i].ColumnName = dt_import.Rows[0][i].ToString();
                    }
                    dt_import.Rows.RemoveAt(0);
                }
                if(b_file_bstt==1) {
                    bang.P_DON(ref dt_import, "so_bill");
                }
                // For these four units a non-blank dien_thoai is put in front of the address with
                // "***". For example, dien_thoai "A" and dchi "B" give dchi "A***B". A blank phone
                // leaves dchi unchanged.
                if (oX.ma_dvi == "150" || oX.ma_dvi=="330" || oX.ma_dvi == "360" || oX.ma_dvi=="850")
                {
                    for ( int z=0; z<dt_import.Rows.Count; z++)
                    {
                        if(dt_import.Rows[z]["dien_thoai"].ToString().Trim() !="" )
                            dt_import.Rows[z]["dchi"] = dt_import.Rows[z]["dien_thoai"].ToString().Trim() + "***" + dt_import.Rows[z]["dchi"].ToString().Trim();
                    }
                }
                if(oX.ma_dvi == "920")
                {
                    // The list for 920 names dien_thoai, ma_can, phi and cuoc_phat, which the list
                    // for other units does not name. Later code relies on the columns named here
                    // being present.
                    bang.P_BO_COT(ref dt_import, "stt,so_bill,bill_dtac,loai_bp,ma_kh,phong,tinh,dien_thoai,ma_can,ten_kh,dchi,huyen,kluong,dv,phi,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu,cuoc_phat", 1);
                }
                else
                {
                    bang.P_BO_COT(ref dt_import, "stt,so_bill,bill_dtac,loai_bp,ma_kh,ten_kh,phong,tinh,dchi,huyen,kluong,dv,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu", 1);
                }
                // From here the sheet's ghi_chu column is called cuoc_chinh and is overwritten
                // with the computed main fee on priced rows. A fresh ghi_chu column is added
                // further down.
                bang.P_DOI_TENCOL(ref dt_import, "ghi_chu", "cuoc_chinh");
                // Failures in these two renames are swallowed, but later code reads vung_sau and
                // so_hieu by name.
                try {
                    bang.P_DOI_TENCOL(ref dt_import, "dv", "vung_sau");
                    bang.P_DOI_TENCOL(ref dt_import, "so_bill", "so_hieu");
                } catch {

                }
                // Outside b_file_bstt mode, P_DON on ma_kh runs here when the status is "Hoàn
                // thành". The same call repeats before pricing whatever the mode.
                if (trang_thai.Text == "Hoàn thành" & b_file_bstt==0)
                    {
                        // loai bỏ trùng
                        bang.P_DON(ref dt_import, "ma_kh");
                    }
                // loại bu
                for (int i = 0; i < dt_import.Rows.Count; i++)
                {
                    // Rows with both ma_kh and so_hieu blank get the marker "xoa", which P_BO_HANG
                    // then matches on ma_kh. That covers trailing empty sheet rows.
                    if (dt_import.Rows[i]["ma_kh"].ToString().Trim() == "" & dt_import.Rows[i]["so_hieu"].ToString().Trim() == "")
                    {
                        dt_import.Rows[i]["ma_kh"] = "xoa";
                    }

                    // pt_tt is upper-cased here so that a lower-case "p", "t" or "c" passes the
                    // P/T/C check below.
                    dt_import.Rows[i]["pt_tt"] = dt_import.Rows[i]["pt_tt"].ToString().Trim().ToUpper();
                }
                bang.P_BO_HANG(ref dt_import, "ma_kh", "xoa");

                // load lại lưới
                dt_import.Columns.Add("phi_1");
                dt_import.Columns.Add("cot_1");
                dt_import.Columns.Add("cuoc_bs");
                dt_import.Columns.Add("p_phi");
                dt_import.Columns.Add("tong_cuoc", typeof(String));
                dt_import.Columns.Add("vat");
                dt_import.Columns.Add("dthu");
                dt_import.Columns.Add("ghi_chu");
                dt_import.Columns.Add("ch_ct");
                dt_import.Columns.Add("so_id");
                dt_import.Columns.Add("ma_dvi");
                dt_import.Columns.Add("ma_dvi_htai");
                dt_import.Columns.Add("ten_ctu");
                dt_import.Columns.Add("so_id_ctu");
                dt_import.Columns.Add("ngay_ht");
                dt_import.Columns.Add("nsd");
                dt_import.Columns.Add("bang_cuoc");
                // For 920 the sheet already has cuoc_phat, so a spare cuoc_phat1 is added instead.
                // It is then used only as a partner for P_DOI_VTRI and named in P_BO_COT.
                if (oX.ma_dvi != "920")
                {
                    dt_import.Columns.Add("cuoc_phat");
                }
                else
                {
                    dt_import.Columns.Add("cuoc_phat1");
                }
                dt_import.Columns.Add("cuoc_phat_bs");
                dt_import.Columns.Add("c_k");
                dt_import.Columns.Add("ma_tinh");
                dt_import.Columns.Add("dthu_qd");
                dt_import.Columns.Add("cuoc_hx");
                dt_import.Columns.Add("knoi");
                dt_import.Columns.Add("so_cod");
                dt_import.Columns.Add("tien_hd");
                dt_import.Columns.Add("so_hd");
                dt_import.Columns.Add("cuoc_cod");
                dt_import.Columns.Add("cuoc_ct");
                dt_import.Columns.Add("cuoc_cod_dtac");
                dt_import.Columns.Add("cuoc_ct_dtac");

                bang.P_DOI_VTRI(ref dt_import, "cuoc_bs", "pt_tt");
                bang.P_DOI_VTRI(ref dt_import, "p_phi", "kluong_qd");
                bang.P_DOI_VTRI(ref dt_import, "tong_cuoc", "ng_nhan");
                bang.P_DOI_VTRI(ref dt_import, "vat", "ng_phat");
                bang.P_DOI_VTRI(ref dt_import, "dthu", "khai_gia");
                // phi_1 and cot_1, like cuoc_phat1, are used only as partners in P_DOI_VTRI calls
                // and are then named in P_BO_COT. Adding them first keeps those calls supplied
                // with a column name that exists.
                bang.P_DOI_VTRI(ref dt_import, "phi", "phi_1");
                bang.P_BO_COT(ref dt_import, "phi_1");
                if(oX.ma_dvi=="920") {
                    bang.P_DOI_VTRI(ref dt_import, "cuoc_phat", "cuoc_phat1");
                    bang.P_BO_COT(ref dt_import, "cuoc_phat1");
                }
                bang.P_DOI_VTRI(ref dt_import, "ghi_chu", "cot_1");
                bang.P_BO_COT(ref dt_import, "cot_1");
                // The table name is set before bang_xml serialises the table in b_file_bstt mode.
                dt_import.TableName = "bill";
                // In this mode the reshaped table is replaced by whatever the stored procedure
                // returns, with a separate procedure for 920. All later steps read the columns of
                // that result.
                if(b_file_bstt == 1) {
                    string xml_bstt;
                    DataTable dt_bstt;
                    xml_bstt = bang.bang_xml(dt_import);
                    if(oX.ma_dvi=="920") {
                        dt_bstt = dbsql.Fdt_LKE(xml_bstt, "CPN_BSTT_EXCEL_NH_920");
                    }else {
                        dt_bstt = dbsql.Fdt_LKE(xml_bstt,"CPN_BSTT_EXCEL_NH");
                    }
                    dt_import = dt_bstt;
                }
                // tách đôi tinh đến 
                    string tinh_den = "K";
                    int lenstr = 0;
                    int lenstr_cu = 0;
                    // lenstr_cu comes only from the first row, so every row is compared with row
                    // 0. With tinh lengths 3,3,2 the third row fails and the message shows the
                    // zero-based index 2. If row 0 has length 2, any later length other than 2
                    // fails.
                    if (trang_thai.Text == "Hoàn thành")
                    {
                        for (int i = 0; i < dt_import.Rows.Count; i++)
                        {
                            if ( i == 0 )
                            {
                                lenstr_cu = dt_import.Rows[i]["tinh"].ToString().Length;
                            }
                            lenstr = dt_import.Rows[i]["tinh"].ToString().Length;
                            if (lenstr_cu == 3 & lenstr == 2 )
                            {
                                MessageBox.Show("Lỗi nơi đến dòng " + i);
                                return;
                            } 
                            else if ( lenstr_cu == 2 & lenstr != 2 )
                            {
                                MessageBox.Show("Lỗi nơi đến dòng " + i);
                                return;
                            }
                            if (lenstr == 2)
                            {
                                tinh_den = "C";
                            }
                            try
                            {
                                // Rounds cod to a whole amount, e.g. 1500.6 becomes 1501. Text
                                // that is not a number only shows a warning here and stays in the
                                // cell, so int.Parse in the COD step stops the import later.
                                dt_import.Rows[i]["cod"] = Math.Round(double.Parse(dt_import.Rows[i]["cod"].ToString()));
                            }
                            catch
                            {
                                MessageBox.Show("loi:tien cod bill thu " + (i + 1) + ":loi");
                            }
                            // kiểm tra huyen xã
                            string tra_huyen = dt_import.Rows[i]["huyen"].ToString();
                            // huyen must be exactly "0" or "1" because it is parsed into vung_den
                            // during pricing. The value 1 also selects the branch-specific fuel
                            // rule.
                            if(tra_huyen!="0" & tra_huyen!="1")
                            {
                                MessageBox.Show("loi:thong tin huyen xa bill " + (i + 1) + ":loi");
                                return;
                            }
                            // kiểm tra thanh toán
                            string pt_tt_kt = dt_import.Rows[i]["pt_tt"].ToString().Trim();
                            // Only P, T or C are accepted for pt_tt after trimming and the earlier
                            // upper-casing.
                            if(pt_tt_kt != "P" & pt_tt_kt != "T" &  pt_tt_kt !="C")
                            {
                                MessageBox.Show("loi:thong tin thanh toan " + (i + 1) + ":loi");
                                return;
                            }
                        
                    }
                }

                // xóa số hiệu khỏi lưới để cộng cho dễ không phải kiểm tra số hiệu
                DataTable dt_new = dt_import.Copy();
                bang.P_BO_COT(ref dt_new, new string[] { "so_hieu", "khai_gia" }, 1);
                bang.P_BO_COT(ref dt_import, "khai_gia");
                // gán bảng cước

                string ma_kh_hh = "";
                int vung_den = 0;
                // ma_bc starts from the combo selection and is replaced by "TUPHAT", "VP" or
                // "ASEAN" for the listed unit codes. The final value is written to bang_cuoc and
                // passed to every fee lookup.
                string ma_bc = ma_bcuoc.SelectedValue.ToString();
                if (oX.ma_dvi == "650" || oX.ma_dvi == "710" || oX.ma_dvi == "720" || oX.ma_dvi == "730"
               || oX.ma_dvi == "740" || oX.ma_dvi == "170" || oX.ma_dvi == "171" || oX.ma_dvi == "172" || oX.ma_dvi == "680"
               || oX.ma_dvi == "681" || oX.ma_dvi == "682" || oX.ma_dvi == "683" || oX.ma_dvi == "684" || oX.ma_dvi == "685"
               || oX.ma_dvi == "686" || oX.ma_dvi == "687" || oX.ma_dvi == "688" || oX.ma_dvi == "689" || oX.ma_dvi == "690"
               || oX.ma_dvi == "691" || oX.ma_dvi == "760" || oX.ma_dvi == "180" || oX.ma_dvi == "181" || oX.ma_dvi == "182"
               || oX.ma_dvi == "183" || oX.ma_dvi == "184" || oX.ma_dvi == "110" || oX.ma_dvi == "120"
               || oX.ma_dvi == "150" || oX.ma_dvi == "190" || oX.ma_dvi == "144" || oX.ma_dvi == "141" || oX.ma_dvi == "641"
               || oX.ma_dvi == "280" || oX.ma_dvi == "300" || oX.ma_dvi == "260" || oX.ma_dvi == "310" || oX.ma_dvi == "320" || oX.ma_dvi == "620"
               || oX.ma_dvi == "470" || oX.ma_dvi == "330" || oX.ma_dvi == "350" || oX.ma_dvi == "642" || oX.ma_dvi == "380" || oX.ma_dvi == "390"
               || oX.ma_dvi == "400" || oX.ma_dvi == "401" || oX.ma_dvi == "290" || oX.ma_dvi == "420" || oX.ma_dvi == "430" || oX.ma_dvi == "440"
               || oX.ma_dvi == "460" || oX.ma_dvi == "500" || oX.ma_dvi == "220" || oX.ma_dvi == "340" || oX.ma_dvi == "660" || oX.ma_dvi == "631"
               || oX.ma_dvi == "550" || oX.ma_dvi == "510" || oX.ma_dvi == "580" || oX.ma_dvi == "240" || oX.ma_dvi == "590" || oX.ma_dvi == "591"
               || oX.ma_dvi == "850" || oX.ma_dvi == "650"
                    ) ma_bc = "TUPHAT";
                if (oX.ma_dvi == "260" || oX.ma_dvi == "261" || oX.ma_dvi == "262") ma_bc = "TUPHAT";

                if (oX.ma_dvi == "530") ma_bc = "VP";

                if (oX.ma_dvi == "630") ma_bc = "ASEAN";


                if (trang_thai.Text == "Hoàn thành")
                {
                    // loai bỏ trùng
                    bang.P_DON(ref dt_import, "ma_kh");
                }

                // kiểm tra phụ phí xăng dầu và hoa hồng thu hộ
                string hang_xang = "K";
                string cod_xang = "K";
                // Both flags are read once before the loop. ppnl_dv decides whether the fuel
                // surcharge is taken on main plus extra fees or follows the ppnl_hx and district
                // rules.
                if (lenh.FQL_KTRA("ppnl_dv") == "C") hang_xang = "C";
                if (lenh.FQL_KTRA("ppnl_cod") == "C") cod_xang = "C";

                // them id
                b_id_dong_moi = 10001;

                int dong = 0;
                // Each row runs inside its own try. Any exception not handled inside the row shows
                // its message with a row number and ends the import before binding.
                while (dong < dt_import.Rows.Count)
                {
                    try
                    {

                        if (dt_import.Rows[dong]["so_id"].ToString() == "0" || dt_import.Rows[dong]["so_id"].ToString().Trim()=="" )
                        {
                            dt_import.Rows[dong]["so_id"] = b_id_dong_moi;
                            b_id_dong_moi++;
                        }
                        string ma_tinh = dt_import.Rows[dong]["tinh"].ToString().Trim();
                        // A blank tinh leaves ma_tinh empty. With tinh_den "K" the code is
                        // filtered from se.b_dt_tinh and the first column of the first match is
                        // stored. No match throws on Rows[0], which shows the row number and
                        // stops.
                        if (ma_tinh != "")
                        {
                            DataTable d_banh_tinh = new DataTable();
                            if (tinh_den == "K")
                            {
                                d_banh_tinh = bang.Fdt_LOC(se.b_dt_tinh, "ma_tinh", ma_tinh);
                            }
                            ;
                            string co_tinh = ma_tinh;
                            try
                            {
                                if (tinh_den == "K")
                                {
                                    co_tinh = d_banh_tinh.Rows[0][0].ToString();
                                }
                                dt_import.Rows[dong]["ma_tinh"] = co_tinh;
                            }
                            catch
                            {
                                MessageBox.Show("Lỗi:mã tỉnh dòng" + (dong + 1));
                                return ;
                            }
                        }
                        // Only when the status reads "Hoàn thành" are rows priced. Otherwise the
                        // else branch keeps the sheet values and writes zeros into every fee
                        // column.
                        if (trang_thai.Text == "Hoàn thành")
                        {
                            dt_import.Rows[dong]["bang_cuoc"] = ma_bc;
                            ma_kh_hh = dt_import.Rows[dong]["ma_kh"].ToString();
                            // ma_kh must appear in column "ma" of se.b_dt_ma_kh. An unknown code
                            // stops the import with that code in the message.
                            DataTable d_masochuyen = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", ma_kh_hh);
                            if (d_masochuyen.Rows.Count > 0)
                            {

                            }
                            else
                            {
                                MessageBox.Show("loi: Mã kh " + ma_kh_hh + " chưa khai báo");
                                return;
                            }
                            // load loại bưu phẩm
                            string loai_bp_hh = dt_import.Rows[dong]["loai_bp"].ToString();
                            if (loai_bp_hh == "")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dt_import.Rows[dong]["stt"] + " chưa khai loại bp");
                                return;
                            }
                            // load tính đến
                            vung_den = int.Parse(dt_import.Rows[dong]["huyen"].ToString());
                            // load trọng lượng
                            string kluong_tinh = dt_import.Rows[dong]["vung_sau"].ToString();
                            if(kluong_tinh == "0") kluong_tinh = "";
                            string d_kluong = dt_import.Rows[dong]["kluong"].ToString();
                            string d_tinh = tinh_gui.Text;
                            int d_cod = 0;
                            if (tinh_den == "C") d_cod = 1;
                            // The voucher date comes from ngay_nh as it stands now; ngay_nh is
                            // only reset to today after the loop.
                            int d_ngay_ct = chuyen.CNG_SO(ngay_nh.Text);
                            // tính giá
                            DataTable dt_return = P_CUOC_CHINH(1, ma_kh_hh, ma_bc, loai_bp_hh, d_kluong, ma_tinh, vung_den, d_cod, d_tinh, d_ngay_ct);
                            if (dt_import.Rows[0][0].ToString() == "0")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dt_import.Rows[dong]["so_hieu"] + " chưa khai báo cước");
                                return;
                            }
                            dt_import.Rows[dong]["cuoc_chinh"] = dt_return.Rows[0][0].ToString();
                            float phuphi = float.Parse(dt_return.Rows[0][1].ToString());
                            // For 920 the cuoc_phat read from the sheet is kept unless the
                            // computed value is above zero.
                            if (oX.ma_dvi == "920")
                            {
                                if(phuphi > 0) {
                                    dt_import.Rows[dong]["cuoc_phat"] = dt_return.Rows[0][1].ToString();
                                }
                            }
                            else
                            {
                                dt_import.Rows[dong]["cuoc_phat"] = dt_return.Rows[0][1].ToString();
                            }
                            dt_import.Rows[dong]["cuoc_hx"] = dt_return.Rows[0][4].ToString();
                            b_phu_phi = chuyen.OBJ_N(dt_return.Rows[0][2].ToString());

                            // tinh cuoc dich vụ
                            string cuoc_dv_hh = tinh_gui.Text;

                            if (kluong_tinh != "" & kluong_tinh != "0")
                            {
                                int t_vung_sau = 0;
                                try
                                {
                                    t_vung_sau = chuyen_int(kluong_tinh);
                                }
                                catch
                                {

                                }
                                // A one-column result is treated as an error table whose "loi"
                                // text is shown before stopping. Otherwise column 0 goes to
                                // cuoc_bs and column 1 to cuoc_phat_bs. An empty result leaves
                                // both untouched.
                                DataTable dt_ketqua = P_CUOC_DV(2, ma_kh_hh, ma_bc, kluong_tinh, d_kluong, ma_tinh, vung_den, d_cod, "0", "0", cuoc_dv_hh, d_ngay_ct);
                                if (dt_ketqua.Rows.Count > 0)
                                {
                                    if (dt_ketqua.Columns.Count == 1)
                                    {
                                        MessageBox.Show(dt_ketqua.Rows[0]["loi"].ToString());
                                        return;
                                    }
                                    dt_import.Rows[dong]["cuoc_bs"] = dt_ketqua.Rows[0][0].ToString();
                                    dt_import.Rows[dong]["cuoc_phat_bs"] = dt_ketqua.Rows[0][1].ToString();
                                }

                            }
                            double cuoc_kh;
                            double phi_dp = 0;
                            double vat = 0;

                            // COD charges apply only when cod is not "0". A cod value that is not
                            // an integer stops the import. so_cod, so_hd and tien_hd are filled
                            // for any non-"0" value, but the fee lookups run only when the amount
                            // is above zero.
                            if (dt_import.Rows[dong]["cod"].ToString() != "0")
                            {
                                int tien_cod;
                                string so_hieu = dt_import.Rows[dong]["so_hieu"].ToString();
                                try
                                {
                                    tien_cod = int.Parse(dt_import.Rows[dong]["cod"].ToString());
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show("loi:tien cod dong " + (dong) + ":loi");
                                    return;
                                }
                                dt_import.Rows[dong]["so_cod"] = so_hieu;
                                dt_import.Rows[dong]["tien_hd"] = dt_import.Rows[dong]["cod"].ToString();
                                dt_import.Rows[dong]["so_hd"] = so_hieu;
                                DataTable dt_thuho = new DataTable();
                                DataTable dt_thu_cd = new DataTable();
                                if (tien_cod > 0)
                                {

                                    // These seven units look up the customer COD rate with loai_bp
                                    // included; other units use the rate without it. The partner
                                    // rate is always looked up by ma_bc rather than by customer.
                                    if (oX.ma_dvi == "181" || oX.ma_dvi == "180" || oX.ma_dvi == "182" || oX.ma_dvi == "183" || oX.ma_dvi == "184" || oX.ma_dvi == "185" || oX.ma_dvi == "300")
                                    {
                                        dt_thuho = dbsql.Fdt_LKE(new object[] { ma_kh_hh, tien_cod, ma_tinh, vung_den, 0, loai_bp_hh }, "CPN_MA_COD_SP_CT");
                                    }
                                    else
                                    {
                                        dt_thuho = dbsql.Fdt_LKE(new object[] { ma_kh_hh, tien_cod, ma_tinh, vung_den, 0 }, "CPN_MA_COD_CT");
                                    }
                                    dt_thu_cd = dbsql.Fdt_LKE(new object[] { ma_bc, tien_cod, ma_tinh, vung_den, 0 }, "CPN_MA_COD_CT");
                                    try
                                    {
                                        dt_import.Rows[dong]["cuoc_cod"] = chuyen_int(dt_thuho.Rows[0]["thu_ho"].ToString());
                                        dt_import.Rows[dong]["cuoc_ct"] = dt_thuho.Rows[0]["chuyen_tien"].ToString();

                                        dt_import.Rows[dong]["cuoc_cod_dtac"] = chuyen_int(dt_thu_cd.Rows[0]["thu_ho"].ToString());
                                        dt_import.Rows[dong]["cuoc_ct_dtac"] = dt_thu_cd.Rows[0]["chuyen_tien"].ToString();
                                        // The customer's thu_ho and chuyen_tien are added to
                                        // cuoc_bs, and the partner's are added to cuoc_phat_bs.
                                        // For example, cuoc_bs 5000 with thu_ho 10000 and
                                        // chuyen_tien 3000 gives 18000.
                                        dt_import.Rows[dong]["cuoc_bs"] =  chuyen_int(dt_import.Rows[dong]["cuoc_bs"].ToString()) + chuyen_int(dt_thuho.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_thuho.Rows[0]["chuyen_tien"].ToString());
                                        dt_import.Rows[dong]["cuoc_phat_bs"] = chuyen_int(dt_import.Rows[dong]["cuoc_phat_bs"].ToString()) + chuyen_int(dt_thu_cd.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_thu_cd.Rows[0]["chuyen_tien"].ToString());
                                        // The note " Thu <amount>; " goes in front of ghi_chu only
                                        // if it is not already there, so repeated pricing does not
                                        // stack it. Unit 150 never gets the note.
                                        string hh_ghi_chu = " Thu " + chuyen.CH_CSO(dt_import.Rows[dong]["tien_hd"].ToString(), -1) + "; ";
                                        if(!dt_import.Rows[dong]["ghi_chu"].ToString().Contains(hh_ghi_chu)) {
                                            if(oX.ma_dvi=="150") {

                                            }else {
                                                dt_import.Rows[dong]["ghi_chu"] = hh_ghi_chu + " " + dt_import.Rows[dong]["ghi_chu"].ToString();
                                            }
                                        };
                                    }
                                    catch (Exception ex)
                                    {

                                    }
                                }
                            }
                            double cuoc_chinh = chuyen_int(dt_import.Rows[dong]["cuoc_chinh"].ToString());
                            double cuoc_bs = chuyen_int(dt_import.Rows[dong]["cuoc_bs"].ToString());
                            dt_import.Rows[dong]["tong_cuoc"] = cuoc_bs + cuoc_chinh;
                            cuoc_kh = 0;
                            double tong_cuoc = cuoc_chinh + cuoc_bs;
                            // cuoc_phat must parse as a number here. A blank value throws and the
                            // row catch stops the import.
                            double cuoc_phat = double.Parse(dt_import.Rows[dong]["cuoc_phat"].ToString());
                            // end lấy cước dịch vụ
                            if (hang_xang == "C")
                            {
                                if (cod_xang == "C") phi_dp = Math.Round(tong_cuoc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                else phi_dp = Math.Round((tong_cuoc - cuoc_kh) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                if (lenh.FQL_KTRA("ppnl_hx") == "C")
                                {
                                    phi_dp = Math.Round(cuoc_chinh * b_phu_phi / 100);
                                }
                                else
                                {
                                    if (vung_den == 1)
                                    {
                                        if (oX.ma_dvi == "181")
                                        {
                                            double cuoc_hx = chuyen_int(dt_import.Rows[dong]["cuoc_hx"].ToString());
                                            double cuoc_phugia = cuoc_chinh - cuoc_hx;
                                            phi_dp = Math.Round(cuoc_phugia * b_phu_phi / 100);
                                        }
                                        else phi_dp = Math.Round((cuoc_chinh) * b_phu_phi / 100);
                                    }
                                    else phi_dp = Math.Round((cuoc_chinh) * b_phu_phi / 100);
                                }
                            }
                            // For VND with b_vat above 0 and b_vat_dv 0, VAT is 10% of main fee
                            // plus fuel, and the extra fees are treated as VAT-inclusive (÷11).
                            // For example, 20000 + 3000 and extras 11000 give 2300 + 1000 = 3300.
                            // With b_vat 0 the whole price counts as VAT-inclusive, e.g. 33000
                            // gives 3000.
                            if (ma_nt.Text == "VND")
                            {
                                if (b_vat > 0)
                                {
                                    if (b_vat_dv == 0) vat = Math.Round((cuoc_chinh + phi_dp) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(cuoc_bs / 11, 0, MidpointRounding.AwayFromZero);
                                    // tính như cũ
                                    else
                                        vat = Math.Round((tong_cuoc + phi_dp) / 10, 0, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    vat = Math.Round((tong_cuoc + phi_dp) / 11, 0, MidpointRounding.AwayFromZero);
                                }
                            }
                            else
                            {
                                phi_dp = Math.Round(tong_cuoc * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                                if (b_vat > 0)
                                {
                                    vat = Math.Round((tong_cuoc + phi_dp) / 10, 4, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    vat = Math.Round((tong_cuoc + phi_dp) / 11, 2, MidpointRounding.AwayFromZero);
                                }
                            }
                            // tính số tiền bill phải thu:
                            double tien_bill = tong_cuoc + phi_dp;
                            if (b_vat > 0)
                            {
                                if (b_vat_dv > 0) tien_bill = tien_bill + vat;
                                else tien_bill = cuoc_chinh + Math.Round((cuoc_bs / 11) * 10, 0, MidpointRounding.AwayFromZero) + phi_dp + vat;
                            }
                            // trường hợp không chọn thuế gtgt trên lưới
                            if (chk_vat.Checked == false)
                            { // chưa cộng vat vào
                                if (b_vat == 0)
                                { // ko tích giá đã bao gồm VAT
                                    cuoc_chinh = Math.Round(cuoc_chinh / 1.1, 0, MidpointRounding.AwayFromZero);
                                    cuoc_bs = Math.Round(cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                                    tong_cuoc = cuoc_chinh + cuoc_bs;
                                    phi_dp = Math.Round(phi_dp / 1.1, 0, MidpointRounding.AwayFromZero);
                                }
                                vat = 0;
                                tien_bill = tong_cuoc + phi_dp;
                            }
                            // cài lại giá trị vào lưới 
                            dt_import.Rows[dong]["tong_cuoc"] = tong_cuoc + phi_dp;
                            dt_import.Rows[dong]["cuoc_phat"] = cuoc_phat;
                            dt_import.Rows[dong]["p_phi"] = phi_dp;
                            dt_import.Rows[dong]["vat"] = vat;
                            dt_import.Rows[dong]["dthu"] = tien_bill;
                            // dthu_qd holds the bill in local currency: 10.5 USD at a b_tg of
                            // 20000 gives 210000. Other currencies copy dthu unchanged.
                            if (ma_nt.Text == "USD")
                            {
                                dt_import.Rows[dong]["dthu_qd"] = Math.Round(tien_bill * b_tg, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                dt_import.Rows[dong]["dthu_qd"] = tien_bill;
                            }
                            dt_import.Rows[dong]["ch_ct"] = "1";
                            // Blank fee cells become "0" so that later totals on the grid do not
                            // meet empty strings.
                            if (dt_import.Rows[dong]["cuoc_bs"].ToString() == "") dt_import.Rows[dong]["cuoc_bs"] = "0";
                            if (dt_import.Rows[dong]["cuoc_phat"].ToString() == "") dt_import.Rows[dong]["cuoc_phat"] = "0";
                            if (dt_import.Rows[dong]["cuoc_phat_bs"].ToString() == "") dt_import.Rows[dong]["cuoc_phat_bs"] = "0";
                            // trừ thuế tmdn để lấy so sánh đối chiếu
                            if (kiem_tra == "C")
                            {
                                if (dt_import.Rows[dong]["dthu"].ToString() != "" & dt_import.Rows[dong]["dthu"].ToString() != "0")
                                {
                                    double sotien_dt = double.Parse(dt_import.Rows[dong]["dthu"].ToString());
                                    dt_import.Rows[dong]["dthu"] = sotien_dt;
                                    if (ma_nt.Text == "USD")
                                    {
                                        dt_import.Rows[dong]["dthu_qd"] = Math.Round(sotien_dt * b_tg, 0, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        dt_import.Rows[dong]["dthu_qd"] = sotien_dt;
                                    }
                                    if (vat > 0)
                                    {
                                        if (ma_nt.Text == "VND")
                                        {
                                            vat = Math.Round(sotien_dt / 11);
                                            dt_import.Rows[dong]["vat"] = vat;
                                            dt_import.Rows[dong]["tong_cuoc"] = sotien_dt - vat;
                                            cuoc_chinh = Math.Round((sotien_dt - vat - cuoc_bs) / (1 + b_phu_phi / 100));
                                            dt_import.Rows[dong]["cuoc_chinh"] = cuoc_chinh;
                                            dt_import.Rows[dong]["p_phi"] = sotien_dt - vat - cuoc_bs - cuoc_chinh;
                                        }
                                        else
                                        {
                                            vat = Math.Round(sotien_dt / 11, 2);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            dt_import.Rows[dong]["so_cod"] = dt_import.Rows[dong]["so_hieu"];
                            dt_import.Rows[dong]["so_hd"] = dt_import.Rows[dong]["so_hieu"];
                            dt_import.Rows[dong]["cuoc_cod"] = "0";
                            dt_import.Rows[dong]["cuoc_ct"] = "0";
                            dt_import.Rows[dong]["cuoc_cod_dtac"] = "0";
                            dt_import.Rows[dong]["cuoc_ct_dtac"] = "0";
                            dt_import.Rows[dong]["cuoc_bs"] = "0";
                            dt_import.Rows[dong]["p_phi"] = "0";
                            dt_import.Rows[dong]["vat"] = "0";
                            dt_import.Rows[dong]["dthu_qd"] = "0";
                            dt_import.Rows[dong]["dthu"] = "0";
                            if (dt_import.Rows[dong]["kluong"].ToString().Trim() == "")
                            {
                                dt_import.Rows[dong]["kluong"] = "0";
                            }
                            if (dt_import.Rows[dong]["kluong_qd"].ToString().Trim() == "")
                            {
                                dt_import.Rows[dong]["kluong_qd"] = "0";
                            }
                            dt_import.Rows[dong]["cuoc_hx"] = "0";
                            dt_import.Rows[dong]["cuoc_chinh"] = "0";
                            dt_import.Rows[dong]["tien_hd"] = "0";
                            dt_import.Rows[dong]["ch_ct"] = "1";
                            dt_import.Rows[dong]["cuoc_bs"] = "0";
                            dt_import.Rows[dong]["cuoc_phat_bs"] = "0";
                            if (dt_import.Rows[dong]["cuoc_phat"].ToString().Trim() == "")
                            {
                                dt_import.Rows[dong]["cuoc_phat"] = "0";
                            }
                            if (dt_import.Rows[dong]["tong_cuoc"].ToString().Trim() == "")
                            {
                                dt_import.Rows[dong]["tong_cuoc"] = "0";
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message + " lỗi dòng " + (dong + 2));
                        return ;
                    }
                    dong++;

                }
                // The voucher name and entry date are set to today in dd/MM/yyyy only after every
                // row has been priced.
                ten_ctu.Text = "Nhap tu dong" + DateTime.Now.ToString("dd/MM/yyyy");
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                // doanh_thu is named in P_BO_COT for kiem_tra units only, since only their SELECT
                // reads that column.
                if (kiem_tra == "C")
                    {
                        bang.P_BO_COT(ref dt_import, "doanh_thu");
                    }
                    // b_excel is set to "C" only on this path, after the table has been bound
                    // through ultraDataSource1 to gr_lke.
                    bang.bang_ultra(ref ultraDataSource1, dt_import);
                    gr_lke.DataSource = ultraDataSource1;
                    btnchon.Visible = true;
                    b_excel = "C";
                    gr_sua(gr_lke);
                    chung_tu_tong(gr_lke);
                    grid2.P_DAT_STT(gr_lke);
                
                
                // kiểm tra có phụ phí dịch vụ ko:
                if (oX.ma_dvi == "570")
                {
                    for(int i=0; i<dt_import.Rows.Count; i++ )
                    {
                        string g_ppdv = dt_import.Rows[i]["vung_sau"].ToString();
                        string[] g_ppdv_array = System.Text.RegularExpressions.Regex.Split(g_ppdv, ",");
                        for (int j = 0; j < g_ppdv_array.Length; j++)
                        {
                            if (g_ppdv_array[j].Trim() != "")
                            {
                                if (!b_ma_dv.Contains(string.Format(",{0},", g_ppdv_array[j])))
                                {
                                    if (g_ppdv_array[j].ToString() == "13")
                                    {
                                        MessageBox.Show(string.Format("Lỗi: dịch vụ "+ g_ppdv_array[j].ToString() + " , kiểm tra lại dòng  " + (i + 1).ToString() , g_ppdv_array[j]));
                                        return;
                                    }
                                }

                            }

                        }
                    }
                }
            }

            catch (Exception ex)
            {
                // Errors from the connection, Fill, missing columns or the stored procedure end
                // here with only the exception text. The grid is left as it was unless binding had
                // already happened.
                MessageBox.Show(ex.Message);
            }
        }
    }

}
