/*
 * Imports a shipment spreadsheet into the voucher grid, pricing each row along the way. nhap_file
 * reads Sheet1 through OLE DB and copies it into an all-string table. It reshapes the columns and
 * sends the table as XML to CPN_GD_BP_PTICH_DCHI_300, then walks the returned rows. When
 * trang_thai reads "Hoàn thành", each row is checked and its base postage, COD fees, surcharge,
 * VAT and revenue are filled in; otherwise the charge columns are zeroed. The table finally goes
 * into ultraDataSource1 behind gr_lke. tinh_cuoc_chinh and tinh_cuoc_bs are separate lookups, each
 * wrapping one stored-procedure call.
 */
#region ThuVien
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
#endregion
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300_moi : Cthuvien.fnhap
    {
        #region nhap file
        /// <summary>
        /// Any validation failure shows a message and returns before the grid is touched, so a
        /// rejected file leaves the previous grid contents in place.
        /// </summary>
        private void nhap_file()
        {
            // b_so_id_ctu is reset on each import, and b_so_id_sdbs follows the b_file_bstt flag
            // ("1" only when b_file_bstt is 1).
            b_so_id_ctu = "0";
            string ck_tu_dong_sd = "K", la_kieu_excel = "K";
            if (b_file_bstt == 1)
            {
                b_so_id_sdbs = "1";
            }
            else b_so_id_sdbs = "0";
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            // For these unit codes ck_tu_dong_sd becomes "C". Near the end of the per-row pricing,
            // that lets a doanh_thu value override the computed revenue.
            if (b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "185")
            {
                ck_tu_dong_sd = "C";
            }
            string filepath = string.Empty;
            DataTable b_dt = new DataTable();
            OpenFileDialog open_file = new OpenFileDialog();
            // The dialog offers .xls and .xlsx. The extension test further down matches "xlsx"
            // anywhere in the full path.
            open_file.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            open_file.Title = "Select a Excel file";
            if (open_file.ShowDialog() == DialogResult.OK)
                filepath = open_file.FileName;
            // A cancelled dialog leaves filepath empty, so nothing is read.
            if (filepath == string.Empty)
                return;

            try
            {
                OleDbConnection vf_dbcon = new OleDbConnection();
                // Only the xlsx-plus-unit-210 case opens the sheet with HDR=NO and keeps
                // la_kieu_excel at "K". That case later promotes the first data row to column
                // names. IMEX=1 with ImportMixedTypes=Text makes the ACE/Jet providers read
                // mixed-type columns as text, guessing types from the first 100 rows.
                if (filepath.Contains("xlsx") & b_nsd.ma_dvi == "210")
                {
                    vf_dbcon.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filepath + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;TypeGuessRows=100;ImportMixedTypes=Text\";";
                }
                else if (filepath.Contains("xlsx"))
                {
                    vf_dbcon.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filepath + ";Extended Properties=\"Excel 12.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    la_kieu_excel = "C";
                }
                else
                {
                    vf_dbcon.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filepath + ";Extended Properties=\"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    la_kieu_excel = "C";
                }
                OleDbDataAdapter vf_adapter = new OleDbDataAdapter();
                // The query names the sheet columns directly and aliases ten_nn to ten_kh. Every
                // later step refers to these names, or to the renamed forms set a few steps on.
                vf_adapter = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, phong, dien_thoai, ten_nn as ten_kh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", vf_dbcon);
                vf_adapter.Fill(b_dt);
                // Clone keeps the schema, but every column is switched to string before ImportRow.
                // Numbers and dates therefore arrive as text, and later code compares them with
                // ToString() results such as "0" or "".
                DataTable dt0 = b_dt.Clone();
                for (int i = 0; i < dt0.Columns.Count; i++)
                {
                    dt0.Columns[i].DataType = typeof(string);
                }
                foreach (DataRow dr in b_dt.Rows)
                {
                    dt0.ImportRow(dr);
                }
                // In the header-less case, row 0 holds the real headings. Each column is renamed
                // from that row, and the row is then dropped so it is not treated as a shipment.
                if (la_kieu_excel == "K")
                {
                    for (int i = 0; i < dt0.Columns.Count; i++)
                    {
                        dt0.Columns[i].ColumnName = dt0.Rows[0][i].ToString();
                    }
                    dt0.Rows.RemoveAt(0);
                }

                if (b_file_bstt == 1)
                {
                    Cthuvien.bang.P_DON(ref dt0, "so_bill");

                }
                // For these units a non-blank phone number is put in front of the address with
                // "***" between them, e.g. phone 0901 and address "12 A St" become "0901***12 A
                // St".
                if (b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "850")
                {
                    for (int y = 0; y < dt0.Rows.Count; y++)
                    {
                        if (dt0.Rows[y]["dien_thoai"].ToString().Trim() != "")
                            dt0.Rows[y]["dchi"] = dt0.Rows[y]["dien_thoai"].ToString().Trim() + "***" + dt0.Rows[y]["dchi"].ToString().Trim();
                    }
                }
                Cthuvien.bang.P_BO_COT(ref dt0, "stt,so_bill,bill_dtac,loai_bp,ma_kh,phong,dien_thoai,ten_kh,dchi,huyen,kluong,dv,cod,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia", 1);
                // The sheet's ghi_chu column is renamed to cuoc_chinh. This has to happen before
                // Add("ghi_chu") further down: DataColumnCollection.Add throws
                // DuplicateNameException on a name that is already taken.
                Cthuvien.bang.P_DOI_TENCOL(ref dt0, "ghi_chu", "cuoc_chinh");
                // If either rename throws, the empty catch lets the import continue with the
                // original column name.
                try
                {
                    Cthuvien.bang.P_DOI_TENCOL(ref dt0, "dv", "vung_sau");
                    Cthuvien.bang.P_DOI_TENCOL(ref dt0, "so_bill", "so_hieu");
                }
                catch
                {

                }

                if (this.trang_thai.Text == "Hoàn thành" & b_file_bstt == 0)
                {

                    Cthuvien.bang.P_DON(ref dt0, "ma_kh");

                }
                // A row with both ma_kh and so_hieu blank is tagged with the marker "xoa", which
                // P_BO_HANG then receives. Every other row gets an upper-cased ma_kh, so the
                // customer lookup later compares in upper case.
                for (int y = 0; y < dt0.Rows.Count; y++)
                {
                    if (dt0.Rows[y]["ma_kh"].ToString().Trim() == "" & dt0.Rows[y]["so_hieu"].ToString().Trim() == "")
                    {
                        dt0.Rows[y]["ma_kh"] = "xoa";
                    }
                    else
                    {
                        dt0.Rows[y]["ma_kh"] = dt0.Rows[y]["ma_kh"].ToString().ToUpper();
                    }
                    // pt_tt is trimmed and upper-cased here so that the later check accepts only
                    // "P", "T" or "C" whatever case the sheet used.
                    dt0.Rows[y]["pt_tt"] = dt0.Rows[y]["pt_tt"].ToString().Trim().ToUpper();
                }
                Cthuvien.bang.P_BO_HANG(ref dt0, "ma_kh", "xoa");
                // These columns start out empty and are filled during pricing. They are added
                // before the XML conversion so that the table sent to the procedure already
                // carries them.
                dt0.Columns.Add("cot_1");
                dt0.Columns.Add("cuoc_bs");
                dt0.Columns.Add("p_phi");
                dt0.Columns.Add("tong_cuoc", typeof(String));
                dt0.Columns.Add("vat");
                dt0.Columns.Add("dthu");
                dt0.Columns.Add("ghi_chu");
                dt0.Columns.Add("ch_ct");
                dt0.Columns.Add("so_id");
                dt0.Columns.Add("ma_dvi");
                dt0.Columns.Add("ma_dvi_htai");
                dt0.Columns.Add("ten_ctu");
                dt0.Columns.Add("so_id_ctu");
                dt0.Columns.Add("ngay_ht");
                dt0.Columns.Add("nsd");
                dt0.Columns.Add("bang_cuoc");
                // The try lets this step pass if Add throws, for example when a cuoc_phat column
                // already exists.
                try
                {
                    dt0.Columns.Add("cuoc_phat");
                }
                catch
                {

                }

                dt0.Columns.Add("cuoc_phat_bs");
                dt0.Columns.Add("c_k");
                dt0.Columns.Add("ma_tinh");
                dt0.Columns.Add("dthu_qd");
                dt0.Columns.Add("cuoc_hx");
                dt0.Columns.Add("knoi");
                dt0.Columns.Add("so_cod");
                dt0.Columns.Add("tien_hd");
                dt0.Columns.Add("so_hd");
                dt0.Columns.Add("cuoc_cod");
                dt0.Columns.Add("cuoc_ct");
                dt0.Columns.Add("cuoc_cod_dtac");
                dt0.Columns.Add("cuoc_ct_dtac");
                dt0.Columns.Add("cuoc_kgia");
                Cthuvien.bang.P_DOI_VTRI(ref dt0, "cuoc_bs", "pt_tt");
                Cthuvien.bang.P_DOI_VTRI(ref dt0, "p_phi", "kluong_qd");
                Cthuvien.bang.P_DOI_VTRI(ref dt0, "tong_cuoc", "ng_nhan");
                Cthuvien.bang.P_DOI_VTRI(ref dt0, "vat", "ng_phat");
                Cthuvien.bang.P_DOI_VTRI(ref dt0, "dthu", "khai_gia");
                Cthuvien.bang.P_DOI_VTRI(ref dt0, "ghi_chu", "cot_1");
                Cthuvien.bang.P_BO_COT(ref dt0, "cot_1");

                // TableName is set before bang_xml_full. The result of CPN_GD_BP_PTICH_DCHI_300
                // then replaces dt0, and b_dt1 keeps that result so the pricing loop can look rows
                // up by stt.
                dt0.TableName = "bill";
                string xml_bt = Cthuvien.bang.bang_xml_full(dt0);
                var b_dt1 = Cthuvien.dbsql.Fdt_LKE(xml_bt, "CPN_GD_BP_PTICH_DCHI_300");
                dt0 = b_dt1;
                // When b_file_bstt is 1, the table is passed once more, as XML, through
                // CPN_BSTT_EXCEL_NH_300_2, and that result becomes dt0.
                if (b_file_bstt == 1)
                {
                    string bt_xml = Cthuvien.bang.bang_xml(dt0);
                    var b_dt3 = Cthuvien.dbsql.Fdt_LKE(bt_xml, "CPN_BSTT_EXCEL_NH_300_2");
                    dt0 = b_dt3;
                }
                string b_100ckg = "K";
                int cuoc_k = 0, cuoc_c = 0;
                // Validation runs only in the "Hoàn thành" state. The length of the first row's
                // tinh sets the mode for every row. If row 0 has a three-character tinh, any later
                // two-character tinh is rejected. If row 0 has a two-character tinh, every row
                // must have one, and b_100ckg becomes "C".
                if (trang_thai.Text == "Hoàn thành")
                {
                    for (int i = 0; i < dt0.Rows.Count; i++)
                    {
                        if (i == 0)
                        {
                            cuoc_c = dt0.Rows[i]["tinh"].ToString().Length;
                        }
                        cuoc_k = dt0.Rows[i]["tinh"].ToString().Length;
                        if (cuoc_c == 3 && cuoc_k == 2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                            return;
                        }
                        if (cuoc_c == 2 && cuoc_k != 2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                            return;
                        }
                        if (cuoc_k == 2)
                        {
                            b_100ckg = "C";
                        }
                        // A cod value that does not parse shows a message, but the loop goes on.
                        // The value that failed is left as it was for the later int.Parse.
                        try
                        {
                            dt0.Rows[i]["cod"] = Math.Round(double.Parse(dt0.Rows[i]["cod"].ToString()));
                        }
                        catch
                        {
                            MessageBox.Show("loi:tien cod bill thu " + (i + 1).ToString() + ":loi");
                        }
                        // huyen must be exactly "0" or "1", because the pricing loop runs
                        // int.Parse on it and passes it to the COD fee lookups.
                        string b_huyenx = dt0.Rows[i]["huyen"].ToString();
                        if (b_huyenx != "0" && b_huyenx != "1")
                        {
                            MessageBox.Show("loi:thong tin huyen xa bill " + (i + 1).ToString() + ":loi");
                            return;
                        }
                        string ptt = dt0.Rows[i]["pt_tt"].ToString().Trim();
                        if (ptt != "P" && ptt != "T" && ptt != "C")
                        {
                            MessageBox.Show("loi:thong tin thanh toan " + (i + 1).ToString() + ":loi");
                            return;
                        }

                    }
                }
                // dt02 is a copy made before khai_gia is removed from dt0.
                DataTable dt02 = dt0.Copy();
                Cthuvien.bang.P_BO_COT(ref dt02, new string[] { "so_hieu", "khai_gia" }, 1);
                Cthuvien.bang.P_BO_COT(ref dt0, "khai_gia");

                string b_ma = "";
                int b_huyen = 0;
                string bang_cuoc;
                // The rate table starts from the ma_bcuoc selection. The later checks override it,
                // and the last one that matches wins, so unit 630 gets "ASEAN" even when
                // b_kieu_cty is "740".
                bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                if (b_kieu_cty == "740")
                    bang_cuoc = "TUPHAT";
                if (b_nsd.ma_dvi == "530")
                    bang_cuoc = "VP";
                if (b_nsd.ma_dvi == "630")
                    bang_cuoc = "ASEAN";
                if (trang_thai.Text == "Hoàn thành")
                {
                    Cthuvien.bang.P_DON(ref dt0, "ma_kh");
                }

                string tx_100ckg = "K", bs_zone = "K";
                // These two FQL_KTRA flags choose how the surcharge percentage is applied further
                // down: to base plus extra charges, or to the base charge alone.
                if (Cthuvien.lenh.FQL_KTRA("ppnl_dv") == "C")
                    tx_100ckg = "C";
                if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C")
                    bs_zone = "C";
                // Rows whose so_id is "0" or blank are numbered upward from 10001. For example,
                // the first two such rows get 10001 and 10002, while rows that already have a
                // so_id keep it.
                this.b_id_dong_moi = 10001;
                string id = "";
                int vt = 0;
                for (int dr = 0; dr < dt0.Rows.Count; dr++)
                {
                    try
                    {
                        if (dt0.Rows[dr]["so_id"].ToString() == "0" || dt0.Rows[dr]["so_id"].ToString().Trim() == "")
                        {
                            dt0.Rows[dr]["so_id"] = b_id_dong_moi;
                            b_id_dong_moi++;
                        }
                        // Setting ma_tinh is skipped entirely when ma_nt is "USD".
                        var b_tinh = dt0.Rows[dr]["tinh"].ToString().Trim();
                        if (b_tinh != "")
                        {
                            if (ma_nt.Text == "USD")
                            {
                            }
                            else
                            {
                                DataTable dt10 = new DataTable();
                                // In the three-character mode, tinh is looked up in the ma_tinh
                                // column of Cthuvien.se.b_dt_tinh, and the first column of the
                                // first match becomes ma_tinh. If nothing matches, Rows[0] throws,
                                // and the catch stops the import for that row. In the
                                // two-character mode, tinh is copied as it is.
                                if (b_100ckg == "K")
                                {
                                    dt10 = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_tinh, "ma_tinh", b_tinh);
                                }
                                string b_tinh2 = b_tinh;
                                try
                                {
                                    if (b_100ckg == "K")
                                    {
                                        b_tinh2 = dt10.Rows[0][0].ToString();
                                    }
                                    dt0.Rows[dr]["ma_tinh"] = b_tinh2;

                                }
                                catch
                                {
                                    MessageBox.Show("Lỗi:mã tỉnh dòng" + (dr + 1).ToString());
                                    return;
                                }
                            }
                        }
                        // Only in the "Hoàn thành" state is a row priced. Otherwise the else
                        // branch below zeroes every charge.
                        if (this.trang_thai.Text == "Hoàn thành")
                        {
                            dt0.Rows[dr]["bang_cuoc"] = bang_cuoc;
                            b_ma = dt0.Rows[dr]["ma_kh"].ToString();
                            if (b_nsd.ma_dvi == "190")
                            {
                                b_ma = P_HOI_MA_kh(b_ma);
                            }
                            // The customer code, after P_HOI_MA_kh for unit 190, must appear in
                            // the ma column of Cthuvien.se.b_dt_ma_kh. The first unknown code
                            // aborts the whole import.
                            DataTable dt1 = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_ma_kh, "ma", b_ma);
                            if (dt1.Rows.Count > 0)
                            {
                            }
                            else
                            {
                                MessageBox.Show("loi: Mã kh " + b_ma + " chưa khai báo");
                                return;
                            }
                            string loai_bp = dt0.Rows[dr]["loai_bp"].ToString();
                            if (loai_bp == "")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dt0.Rows[dr]["stt"].ToString() + " chưa khai loại bp");
                                return;
                            }
                            b_huyen = int.Parse(dt0.Rows[dr]["huyen"].ToString());
                            string vung_sau = dt0.Rows[dr]["vung_sau"].ToString();
                            if (vung_sau == "0") vung_sau = "";
                            string kluong = dt0.Rows[dr]["kluong"].ToString();
                            string sweight = this.tinh_gui.Text;
                            int nuocNgoai = 0;
                            if (b_100ckg == "C")
                                nuocNgoai = 1;
                            int ngay_ht = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
                            id = dt0.Rows[dr]["stt"].ToString();
                            // The row with the same stt is found in b_dt1. Its tinh must be
                            // non-blank, and its cuoc_chinh, cuoc_hx, p_phi and cuoc_bs seed this
                            // row's charges.
                            vt = Cthuvien.bang.Fi_TIM_ROW(b_dt1, "stt", id);
                            if (b_dt1.Rows[vt]["tinh"].ToString() == "")
                            {
                                MessageBox.Show("Lỗi: Lỗi địa chỉ chi tiết dòng " + (dr + 1).ToString());
                                return;
                            }
                            dt0.Rows[dr]["cuoc_chinh"] = b_dt1.Rows[vt]["cuoc_chinh"].ToString();
                            dt0.Rows[dr]["cuoc_hx"] = b_dt1.Rows[vt]["cuoc_hx"].ToString();
                            // b_phu_phi is a form-level field overwritten for each row. The
                            // doanh_thu back-calculation further down reuses it for the same row.
                            b_phu_phi = Cthuvien.chuyen.OBJ_N(b_dt1.Rows[vt]["p_phi"].ToString());
                            dt0.Rows[dr]["cuoc_bs"] = b_dt1.Rows[vt]["cuoc_bs"].ToString();
                            dt0.Rows[dr]["cuoc_phat_bs"] = "0";
                            string b_phi_h = this.tinh_gui.Text;
                            
                            // If a vung_sau service is requested but the procedure returned a
                            // cuoc_bs of "0", that service has no configured charge, and the
                            // import stops.
                            if (dt0.Rows[dr]["vung_sau"].ToString() != "" && dt0.Rows[dr]["vung_sau"].ToString() != "0")
                            {
                                if (b_dt1.Rows[vt]["cuoc_bs"].ToString() == "0")
                                {
                                    MessageBox.Show("Lỗi: Cước dịch vụ " + dt0.Rows[dr]["vung_sau"].ToString() + " chưa khai báo dòng " + (dr + 1).ToString());
                                    return;
                                }
                            }
                            // For a COD row, so_hieu doubles as so_cod and so_hd, and tien_hd
                            // keeps the collected amount. A cod that is not a whole number fails
                            // int.Parse and stops the import.
                            if (dt0.Rows[dr]["cod"].ToString() != "0")
                            {

                                int c_cod = 0; string so_hd = dt0.Rows[dr]["so_hieu"].ToString();
                                try
                                {
                                    c_cod = int.Parse(dt0.Rows[dr]["cod"].ToString());
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show("loi:tien cod dong " + dr.ToString() + ":loi");
                                    return;
                                }
                                dt0.Rows[dr]["so_cod"] = so_hd;
                                dt0.Rows[dr]["tien_hd"] = dt0.Rows[dr]["cod"].ToString();
                                dt0.Rows[dr]["so_hd"] = so_hd;
                                DataTable dt14, dt13;
                                dt14 = new DataTable(); dt13 = new DataTable();
                                if (c_cod > 0)
                                {
                                    // For these units the customer COD fee comes from
                                    // CPN_MA_COD_SP_CT, which also receives loai_bp. Other units
                                    // use CPN_MA_COD_CT. The partner fee always uses
                                    // CPN_MA_COD_CT, with bang_cuoc passed where the customer code
                                    // would go.
                                    if (b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "185" || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "990" || b_nsd.ma_dvi == "301")
                                    {
                                        object[] m_co3a = { b_ma, c_cod, b_tinh, b_huyen, 0, loai_bp };
                                        dt14 = Cthuvien.dbsql.Fdt_LKE(m_co3a, "CPN_MA_COD_SP_CT");
                                    }
                                    else
                                    {
                                        object[] m_n3a = { b_ma, c_cod, b_tinh, b_huyen, 0 };
                                        dt14 = Cthuvien.dbsql.Fdt_LKE(m_n3a, "CPN_MA_COD_CT");
                                    }
                                    object[] p_n3a1 = { bang_cuoc, c_cod, b_tinh, b_huyen, 0 };
                                    dt13 = Cthuvien.dbsql.Fdt_LKE(p_n3a1, "CPN_MA_COD_CT");
                                    try
                                    {
                                        dt0.Rows[dr]["cuoc_cod"] = chuyen_int(dt14.Rows[0]["thu_ho"].ToString());
                                        dt0.Rows[dr]["cuoc_ct"] = dt14.Rows[0]["chuyen_tien"].ToString();
                                        dt0.Rows[dr]["cuoc_cod_dtac"] = chuyen_int(dt13.Rows[0]["thu_ho"].ToString());
                                        dt0.Rows[dr]["cuoc_ct_dtac"] = dt13.Rows[0]["chuyen_tien"].ToString();
                                        // The customer's collection and transfer fees are added
                                        // into cuoc_bs, e.g. 10000 + thu_ho 15000 + chuyen_tien
                                        // 5000 gives 30000. The partner's fees build cuoc_phat_bs
                                        // the same way, starting from the "0" set above.
                                        dt0.Rows[dr]["cuoc_bs"] = chuyen_int(dt0.Rows[dr]["cuoc_bs"].ToString()) + chuyen_int(dt14.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt14.Rows[0]["chuyen_tien"].ToString());
                                        dt0.Rows[dr]["cuoc_phat_bs"] = chuyen_int(dt0.Rows[dr]["cuoc_phat_bs"].ToString()) + chuyen_int(dt13.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt13.Rows[0]["chuyen_tien"].ToString());
                                        // The note " Thu <amount>; " is put in front of ghi_chu
                                        // only if it is not already there, so the same note is not
                                        // repeated. Unit 150 gets no note.
                                        string thu_cod = " Thu " + Cthuvien.chuyen.CH_CSO(dt0.Rows[dr]["tien_hd"].ToString(), -1) + "; ";
                                        if (!dt0.Rows[dr]["ghi_chu"].ToString().Contains(thu_cod))
                                        {
                                            if (b_nsd.ma_dvi == "150")
                                            {
                                            }
                                            else
                                            {
                                                dt0.Rows[dr]["ghi_chu"] = thu_cod + " " + dt0.Rows[dr]["ghi_chu"].ToString();
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }
                            }
                            double b_cuoc_chinh = chuyen_int(dt0.Rows[dr]["cuoc_chinh"].ToString());
                            double b_cuoc_bs = chuyen_int(dt0.Rows[dr]["cuoc_bs"].ToString());
                            dt0.Rows[dr]["tong_cuoc"] = (b_cuoc_bs + b_cuoc_chinh).ToString();
                            double exup = 0, amount = 0, exup_bs = 0, b_vat1 = 0, t_cuoc_chinh_bs = b_cuoc_chinh + b_cuoc_bs;
                            double ba = 0;
                            try
                            {
                                // A cuoc_phat that does not parse leaves ba at 0, and that 0 is
                                // written back to the row further down.
                                ba = double.Parse(dt0.Rows[dr]["cuoc_phat"].ToString());
                            }
                            catch
                            {

                            }
                            // With the ppnl_dv flag the surcharge is a percentage of base plus
                            // extra charges, rounded away from zero. Without it, only the base
                            // charge counts, and Math.Round uses banker's rounding. Example with
                            // base 50000, extra 10000 and a 20 percent rate: 12000 with the flag,
                            // 10000 without.
                            if (tx_100ckg == "C")
                            {
                                if (bs_zone == "C")
                                    exup = Math.Round(t_cuoc_chinh_bs * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                else
                                    exup = Math.Round(((t_cuoc_chinh_bs) - exup_bs) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                                exup = Math.Round(b_cuoc_chinh * b_phu_phi / 100);
                            // The VAT rate is chosen from the voucher date in ngay_nh as read at
                            // this point, before ngay_nh is reset to today after the loop.
                            if (Cthuvien.chuyen.CNG_SO(ngay_nh.Text) < 20230700)
                            {
                                b_vat = 10;
                                b_vat_dv = 10;
                            }
                            else
                            {
                                b_vat = 8;
                                b_vat_dv = 8;
                            }
                            b_vat1 = b_vat / 100;
                            // For VND, VAT is rounded to 3 decimals on base, extra charges and
                            // surcharge together, e.g. (60000 + 12000) × 0.08 = 5760 when b_vat1
                            // is 0.08. The divisor 10 + b_vat1 × 10 equals ten times (1 + b_vat1),
                            // e.g. 108000 / 10.8 = 10000.
                            if (ma_nt.Text == "VND")
                            {
                                if (b_vat > 0)
                                {
                                    if (b_vat_dv == 0)
                                        amount = Math.Round((b_cuoc_chinh + exup) * b_vat1, 3, MidpointRounding.AwayFromZero) + Math.Round(b_cuoc_bs / (10 + b_vat1 * 10), 3, MidpointRounding.AwayFromZero);
                                    else
                                        amount = Math.Round((t_cuoc_chinh_bs + exup) * b_vat1, 3, MidpointRounding.AwayFromZero);

                                }
                                else
                                {
                                    amount = Math.Round((t_cuoc_chinh_bs + exup) / (10 + b_vat1 * 10), 3, MidpointRounding.AwayFromZero);
                                }
                            }
                            else
                            {
                                // In any other currency the surcharge is recomputed on base plus
                                // extra charges at 3 decimals, whatever the two flags say, and the
                                // VAT is rounded to 4 decimals.
                                exup = Math.Round(t_cuoc_chinh_bs * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                                if (b_vat > 0)
                                {
                                    amount = Math.Round((t_cuoc_chinh_bs + exup) * b_vat1, 4, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    amount = Math.Round((t_cuoc_chinh_bs + exup) / (10 + b_vat1 * 10), 3, MidpointRounding.AwayFromZero);
                                }
                            }
                            // Revenue is the charges plus surcharge plus VAT, e.g. 60000 + 12000 +
                            // 5760 = 77760 in the example above.
                            double b_amount = t_cuoc_chinh_bs + exup; ;
                            if (b_vat > 0)
                            {
                                if (b_vat_dv > 0)
                                    b_amount = b_amount + amount;
                                else
                                    b_amount = b_cuoc_chinh + Math.Round(b_cuoc_bs / (10 + b_vat1 * 10) * 10, 0, MidpointRounding.AwayFromZero) + exup + amount;
                            }
                            // With chk_vat cleared, VAT is forced to 0 and revenue is just the
                            // charges plus the surcharge.
                            if (chk_vat.Checked == false)
                            {
                                if (b_vat == 0)
                                {
                                    b_cuoc_chinh = Math.Round(b_cuoc_chinh / 1.1, 0, MidpointRounding.AwayFromZero);
                                    b_cuoc_bs = Math.Round(b_cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                                    t_cuoc_chinh_bs = b_cuoc_chinh + b_cuoc_bs;
                                    exup = Math.Round(exup / 1.1, 0, MidpointRounding.AwayFromZero);
                                }
                                amount = 0;
                                b_amount = t_cuoc_chinh_bs + exup;
                            }
                            dt0.Rows[dr]["tong_cuoc"] = (t_cuoc_chinh_bs) + exup;
                            dt0.Rows[dr]["cuoc_phat"] = ba;
                            dt0.Rows[dr]["p_phi"] = exup;
                            dt0.Rows[dr]["vat"] = amount;
                            dt0.Rows[dr]["dthu"] = b_amount;
                            // For USD rows, dthu_qd converts revenue at the b_tg rate, rounded to
                            // a whole number. For other currencies it equals dthu.
                            if (ma_nt.Text == "USD")
                            {
                                dt0.Rows[dr]["dthu_qd"] = Math.Round(b_amount * b_tg, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                dt0.Rows[dr]["dthu_qd"] = b_amount;
                            }
                            dt0.Rows[dr]["ch_ct"] = "1";
                            // Blank charge cells are normalised to "0" so the grid and later
                            // totals see numbers.
                            if (dt0.Rows[dr]["cuoc_bs"].ToString() == "")
                                dt0.Rows[dr]["cuoc_bs"] = "0";
                            if (dt0.Rows[dr]["cuoc_phat"].ToString() == "")
                                dt0.Rows[dr]["cuoc_phat"] = "0";
                            if (dt0.Rows[dr]["cuoc_phat_bs"].ToString() == "")
                                dt0.Rows[dr]["cuoc_phat_bs"] = "0";
                            if (ck_tu_dong_sd == "C")
                            {
                                // A non-blank, non-zero doanh_thu replaces the computed revenue.
                                // If VAT was charged in VND, the row is worked backwards from it.
                                // Example: doanh_thu 108000 with b_vat1 0.08 gives VAT 10000 and
                                // tong_cuoc 98000. With cuoc_bs 8000 and a 25 percent surcharge
                                // rate, cuoc_chinh is (98000 − 8000) / 1.25 = 72000 and p_phi is
                                // 98000 − 8000 − 72000 = 18000.
                                if (dt0.Rows[dr]["doanh_thu"].ToString() != "" & dt0.Rows[dr]["doanh_thu"].ToString() != "0")
                                {
                                    double b_dthu_cod = double.Parse(dt0.Rows[dr]["doanh_thu"].ToString());
                                    dt0.Rows[dr]["dthu"] = b_dthu_cod.ToString();
                                    if (ma_nt.Text == "USD")
                                    {
                                        dt0.Rows[dr]["dthu_qd"] = Math.Round(b_dthu_cod * b_tg, 0, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        dt0.Rows[dr]["dthu_qd"] = b_dthu_cod;
                                    }
                                    if (amount > 0)
                                    {
                                        if (ma_nt.Text == "VND")
                                        {
                                            amount = Math.Round(b_dthu_cod / (10 + b_vat1 * 10));
                                            dt0.Rows[dr]["vat"] = amount;
                                            dt0.Rows[dr]["tong_cuoc"] = b_dthu_cod - amount;
                                            b_cuoc_chinh = Math.Round((b_dthu_cod - amount - b_cuoc_bs) / (1 + b_phu_phi / 100));
                                            dt0.Rows[dr]["cuoc_chinh"] = b_cuoc_chinh;
                                            dt0.Rows[dr]["p_phi"] = b_dthu_cod - amount - b_cuoc_bs - b_cuoc_chinh;
                                        }
                                        else
                                        {
                                            amount = Math.Round(b_dthu_cod / (10 + b_vat1 * 10), 2);
                                        }
                                    }
                                }
                            }
                        }
                        else//nhan tu dong
                        {
                            // Rows outside the "Hoàn thành" state get zero charges and revenue,
                            // with so_hieu copied to so_cod and so_hd. For unit 920, cuoc_phat
                            // keeps the value it came with, and blank weights default to "0".
                            dt0.Rows[dr]["so_cod"] = dt0.Rows[dr]["so_hieu"];
                            dt0.Rows[dr]["so_hd"] = dt0.Rows[dr]["so_hieu"];
                            dt0.Rows[dr]["cuoc_cod"] = "0";
                            dt0.Rows[dr]["cuoc_ct"] = "0";
                            dt0.Rows[dr]["cuoc_cod_dtac"] = "0";
                            dt0.Rows[dr]["cuoc_ct_dtac"] = "0";
                            dt0.Rows[dr]["cuoc_bs"] = "0";
                            dt0.Rows[dr]["cuoc_phat_bs"] = "0";
                            dt0.Rows[dr]["tong_cuoc"] = "0";
                            if (b_nsd.ma_dvi == "920")
                            {
                            }
                            else
                            {
                                dt0.Rows[dr]["cuoc_phat"] = "0";
                            }
                            dt0.Rows[dr]["p_phi"] = "0";
                            dt0.Rows[dr]["vat"] = "0";
                            dt0.Rows[dr]["dthu_qd"] = "0";
                            dt0.Rows[dr]["dthu"] = "0";
                            if (dt0.Rows[dr]["kluong"].ToString().Trim() == "")
                            {
                                dt0.Rows[dr]["kluong"] = "0";
                            }
                            if (dt0.Rows[dr]["kluong_qd"].ToString().Trim() == "")
                            {
                                dt0.Rows[dr]["kluong_qd"] = "0";
                            }
                            dt0.Rows[dr]["cuoc_hx"] = "0";
                            dt0.Rows[dr]["cuoc_chinh"] = "0";
                            dt0.Rows[dr]["tien_hd"] = "0";
                            dt0.Rows[dr]["ch_ct"] = "1";
                            dt0.Rows[dr]["cuoc_bs"] = "0";
                            dt0.Rows[dr]["cuoc_phat_bs"] = "0";
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception on any row stops the import. The number reported is dr + 2,
                        // so the first data row is shown as 2.
                        MessageBox.Show(ex.Message + " lỗi dòng " + (dr + 2).ToString());
                        return;
                    }
                }
                // The voucher name and ngay_nh are set to today only after pricing, so the VAT
                // rate above used the date that was on the form before.
                ten_ctu.Text = "Nhap tu dong" + DateTime.Now.ToString("dd/MM/yyyy");
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");

                // doanh_thu is only read inside the pricing loop, so for these units it is removed
                // before the table is bound.
                if (ck_tu_dong_sd == "C")
                {
                    Cthuvien.bang.P_BO_COT(ref dt0, "doanh_thu");
                }

                // The priced table is copied into ultraDataSource1 and bound to gr_lke. b_excel is
                // set to "C" before gr_sua, chung_tu_tong and P_DAT_STT run on the grid.
                Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt0);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = true;
                b_excel = "C";
                gr_sua(gr_lke);
                chung_tu_tong(gr_lke);
                Cthuvien.grid2.P_DAT_STT(gr_lke);
            }
            catch (Exception ex)
            {
                // Errors outside the per-row loop, such as opening the workbook or running the
                // query against Sheet1, end up here as a plain message.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Base postage is worked out in two steps. First, khaithac.cuoc_vung gives a zone from the
        /// province, the unit and the customer; it receives b_lbp only when the vung_sp setting is
        /// "C", and a nuocNgoai of 1 when b_huyen is "1". Then CPN_GTRI_CUOC_CHINH_1 is queried
        /// with rate table, item type, weight and zone, and the first cell of its first row is
        /// returned, or "" when it returns no rows.
        /// </summary>
        private string tinh_cuoc_chinh(string b_tinh, string b_huyen, string b_kl, string b_bcuoc, string b_lbp, string b_ma_kh)
        {
            string ttt;
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            string nsd_vung = b_nsd.ma_dvi;
            string vung_id = "K";
            if (Cthuvien.lenh.FQL_KTRA("vung_sp") == "C")
            {
                vung_id = b_lbp;
            }
            int nuocNgoai = 0;
            if (b_huyen == "1") nuocNgoai = 1;
            string b_vung = QuameFen.Classes.khaithac.cuoc_vung(1, vung_id, nsd_vung, b_tinh, nuocNgoai, 0, b_ma_kh);
            object[] obj = { b_bcuoc, b_lbp, b_kl, b_vung };
            DataTable dt_cuoc = Cthuvien.dbsql.Fdt_LKE(obj, "CPN_GTRI_CUOC_CHINH_1");
            if (dt_cuoc.Rows.Count > 0)
                ttt = dt_cuoc.Rows[0][0].ToString();
            else
                ttt = "";
            return ttt;
        }
        /// <summary>
        /// An empty b_tso returns a new DataTable with no columns and no rows, without calling
        /// CPN_TSC_GT, so callers must check Rows.Count before reading.
        /// </summary>
        private DataTable tinh_cuoc_bs(string b_tso)
        {
            DataTable dt_bs = new DataTable();
            if (b_tso != "")
            {
                object[] objbs = { b_tso };
                dt_bs = Cthuvien.dbsql.Fdt_LKE(objbs, "CPN_TSC_GT");

            }
            return dt_bs;
        }

        #endregion

    }
}
