/*
 * Imports an Excel sheet of shipment rows into the form's grid, pricing each row along the way.
 * nhap_file opens the chosen workbook through OLE DB with a column list that depends on the user's
 * unit and b_kieu_cty. It loads the rows into an all-text DataTable, renames and adds columns, and
 * validates the rows when the status text is "Hoàn thành". It then fills the fee, surcharge, VAT
 * and revenue columns from the lookup tables and stored procedures held in Cthuvien. Only after
 * every row has passed does it bind the table to gr_lke and call the grid summary routines.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using Cthuvien;
using System.Management;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Shared;
using ClosedXML.Excel;
using DataTable = System.Data.DataTable;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_elrotix : Cthuvien.fnhap
    {
        /// <summary>
        /// Reads the form controls trang_thai, ma_bcuoc, ma_nt, tinh_gui, ngay_nh and chk_vat, and
        /// the fields b_file_bstt, b_kieu_cty, b_tg and b_phu_phi. Each validation failure shows a
        /// message and returns before the grid is touched, so a rejected file leaves the grid bound
        /// to whatever it held before.
        /// </summary>
        private void nhap_file()
        {


            // Resets the document id and sets b_so_id_sdbs to mirror b_file_bstt: "1" when it is
            // 1, otherwise "0".
            b_so_id_ctu = "0";
            // loi and file_xlsx are "K"/"C" flags. loi turns on the per-row doanh_thu override,
            // and file_xlsx stays "K" only on the header-less .xlsx path.
            string loi = "K";
            string file_xlsx = "K";
            if (b_file_bstt == 1)
            {
                b_so_id_sdbs = "1";
            }
            else b_so_id_sdbs = "0";
            // 
            Cthuvien.se.se_nsd oo_nsd = Cthuvien.se.Fse_KTRA();
            // Only these six units set loi to "C". Their select later reads a doanh_thu column,
            // which the revenue override near the end of the row loop depends on.
            if (oo_nsd.ma_dvi == "180" || oo_nsd.ma_dvi == "181" || oo_nsd.ma_dvi == "182" ||
                oo_nsd.ma_dvi == "183" || oo_nsd.ma_dvi == "184" || oo_nsd.ma_dvi == "185")
            {
                loi = "C";
            }
            // 
            string filenamee = string.Empty;
            DataTable dt = new DataTable();
            // Cancelling the dialog leaves filenamee empty, and the method then returns without
            // changing anything.
            OpenFileDialog ff = new OpenFileDialog();
            ff.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            ff.Title = "Select a Excel file";
            if (ff.ShowDialog() == DialogResult.OK)
                filenamee = ff.FileName;
            if (filenamee == string.Empty)
                return;
            //    
            try
            {
                OleDbConnection MyConnection = new OleDbConnection();
                // Contains is tested against the whole path, so any path containing "xlsx" takes
                // one of the ACE branches. A plain .xls path goes to the Jet provider.
                if (filenamee.Contains("xlsx") & oo_nsd.ma_dvi == "210")
                {
                    // For unit 210 the sheet is opened with HDR=NO, so the provider does not treat
                    // the first row as headers and delivers it as data. file_xlsx stays "K" here
                    // so that row is promoted to column names after loading.
                    MyConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filenamee + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;TypeGuessRows=100;ImportMixedTypes=Text\";";

                }
                else if (filenamee.Contains("xlsx"))
                {
                    // IMEX=1 with ImportMixedTypes=Text makes columns that mix numbers and text
                    // come back as text, not as nulls for the minority type.
                    MyConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filenamee + ";Extended Properties=\"Excel 12.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";

                    file_xlsx = "C";
                }
                else
                {
                    MyConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filenamee + ";Extended Properties=\"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    file_xlsx = "C";
                }
                // The if blocks below are not exclusive: each later match replaces the adapter, so
                // the "000" select, checked last, wins over all others. If no block matches, the
                // adapter has no select command and Fill throws, which ends in the outer catch.
                OleDbDataAdapter oleda = new OleDbDataAdapter();
                if (b_kieu_cty == "" || b_kieu_cty == "200")
                {
                    oleda = new OleDbDataAdapter("select * from  [Sheet1$]", MyConnection);
                }
                if (b_kieu_cty == "740")
                {
                    // Aliases such as ten_nn as ten_kh map sheet headers onto the column names the
                    // rest of the method reads, so every select must produce ten_kh, so_bill, dv,
                    // ghi_chu and the other names used below.
                    oleda = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, phong, tinh, quan_huyen, ten_nn as ten_kh, dchi, dien_thoai, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", MyConnection);
                    if (oo_nsd.ma_dvi == "160")
                    {
                        oleda = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", MyConnection);
                    }
                }
                if (oo_nsd.ma_dvi == "920")
                {
                    oleda = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia,cuoc_phat from  [Sheet1$]", MyConnection);
                }
                if (oo_nsd.ma_dvi == "180" || oo_nsd.ma_dvi == "181" || oo_nsd.ma_dvi == "182" || oo_nsd.ma_dvi == "182" ||
                    oo_nsd.ma_dvi == "183" || oo_nsd.ma_dvi == "184" || oo_nsd.ma_dvi == "185")
                {
                    oleda = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia, doanh_thu from [Sheet1$] ", MyConnection);
                }
                if (oo_nsd.ma_dvi == "150" || oo_nsd.ma_dvi == "330" || oo_nsd.ma_dvi == "360" || oo_nsd.ma_dvi == "850")
                {
                    oleda = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dien_thoai, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from [Sheet1$] ", MyConnection);
                }
                if (oo_nsd.ma_dvi == "310")
                {
                    oleda = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, dien_thoai as phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", MyConnection);
                }
                if (oo_nsd.ma_dvi == "631")
                {
                    oleda = new OleDbDataAdapter("select * from  [Sheet1$]", MyConnection);
                }

                // FQL_KTRA("kieu_000") returning "C" switches b_kieu_cty to "000". Because
                // b_kieu_cty is a field, the change outlives this call; any exception from the
                // check is ignored and the value is kept as it was.
                try
                {
                    if (Cthuvien.lenh.FQL_KTRA("kieu_000") == "C") { b_kieu_cty = "000"; }
                }
                catch { }
                if (b_kieu_cty == "000")
                {
                    oleda = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, phong, dien_thoai, ten_nn as ten_kh, dchi, tinh, quan_huyen,calralix_xa, huyen, kluong,so_kien, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", MyConnection);
                }

                oleda.Fill(dt);
                // Clone copies only the schema, so the column types can still be changed to string
                // before any row exists. ADO.NET refuses a DataType change once a column holds
                // data, which is why the import comes after the loop.
                DataTable dt1 = dt.Clone();
                //
                for (int i = 0; i < dt1.Columns.Count; i++)
                {
                    dt1.Columns[i].DataType = typeof(string);
                }
                foreach (DataRow row in dt.Rows)
                {
                    dt1.ImportRow(row);
                }
                //
                //
                if (file_xlsx == "K")
                {
                    for (int i = 0; i < dt1.Columns.Count; i++)
                    {
                        // Promotes the first data row to column names on the header-less path. For
                        // example, a cell "so_bill" in row 0 becomes the name of that column, and
                        // the row itself is then removed.
                        dt1.Columns[i].ColumnName = dt1.Rows[0][i].ToString();
                    }
                    dt1.Rows.RemoveAt(0);
                }
                if (b_file_bstt == 1)
                {
                    Cthuvien.bang.P_DON(ref dt1, "so_bill");
                }
                // thêm điện thoại vào địa chỉ
                if (oo_nsd.ma_dvi == "150" || oo_nsd.ma_dvi == "330" || oo_nsd.ma_dvi == "360" || oo_nsd.ma_dvi == "850")
                {
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        // Prepends the phone number to the address with a "***" separator. For
                        // example, dien_thoai "abc" and dchi "def" give dchi "abc***def"; an empty
                        // phone leaves the address as it is.
                        if (dt1.Rows[i]["dien_thoai"].ToString().Trim() != "") dt1.Rows[i]["dchi"] = dt1.Rows[i]["dien_thoai"].ToString().Trim() + "***" + dt1.Rows[i]["dchi"].ToString().Trim();
                    }
                }
                // The column list passed to P_BO_COT depends on b_kieu_cty. The "000" list also
                // carries calralix_xa and so_kien, which only the "000" select reads.
                if (b_kieu_cty == "000")
                {
                    Cthuvien.bang.P_BO_COT(ref dt1, "stt,so_bill,bill_dtac,loai_bp,ma_kh,phong,dien_thoai,ten_kh,dchi,tinh,quan_huyen,calralix_xa,huyen,kluong,so_kien,dv,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu,cuoc_phat", 1);
                }
                else
                {
                    Cthuvien.bang.P_BO_COT(ref dt1, "stt,so_bill,bill_dtac,loai_bp,ma_kh,ten_kh,dien_thoai,phong,tinh,quan_huyen,dchi,huyen,kluong,dv,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu,cuoc_phat", 1);
                }
                // The sheet's ghi_chu is renamed to cuoc_chinh here. A new, empty ghi_chu column
                // is added further down, and the original note is copied back into it during
                // validation.
                Cthuvien.bang.P_DOI_TENCOL(ref dt1, "ghi_chu", "cuoc_chinh");

                try
                {
                    // Failures of these renames are ignored, but later steps read vung_sau and
                    // so_hieu by name and throw if a rename did not happen.
                    Cthuvien.bang.P_DOI_TENCOL(ref dt1, "dv", "vung_sau");
                    Cthuvien.bang.P_DOI_TENCOL(ref dt1, "so_bill", "so_hieu");
                }
                catch { }
                if (trang_thai.Text == "Hoàn thành" & b_file_bstt == 0)
                {
                    Cthuvien.bang.P_DON(ref dt1, "ma_kh");
                }

                // Runs after the rename to so_hieu, which it reads. Rows with neither a customer
                // code nor a bill number get the marker "xoa" in ma_kh, and that same marker is
                // passed to P_BO_HANG just after the loop.
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    if (dt1.Rows[i]["ma_kh"].ToString().Trim() == "" & dt1.Rows[i]["so_hieu"].ToString().Trim() == "")
                    {
                        dt1.Rows[i]["ma_kh"] = "xoa";
                    }
                    else
                    {
                        // Upper-casing ma_kh makes the later lookup in b_dt_ma_kh independent of
                        // the case used in the sheet.
                        dt1.Rows[i]["ma_kh"] = dt1.Rows[i]["ma_kh"].ToString().ToUpper();
                    }
                    // pt_tt is trimmed and upper-cased here so the later P/T/C check also accepts
                    // lower-case or padded values.
                    dt1.Rows[i]["pt_tt"] = dt1.Rows[i]["pt_tt"].ToString().Trim().ToUpper();
                    // ng_nhan in every row is overwritten with the current user from Fse_KTRA,
                    // whatever the sheet held.
                    dt1.Rows[i]["ng_nhan"] = oo_nsd.nsd;


                }
                Cthuvien.bang.P_BO_HANG(ref dt1, "ma_kh", "xoa");
                dt1.Columns.Add("cot_1");
                dt1.Columns.Add("cuoc_bs");
                dt1.Columns.Add("p_phi");
                dt1.Columns.Add("tong_cuoc", typeof(string));
                dt1.Columns.Add("vat");
                dt1.Columns.Add("dthu");
                // Adding ghi_chu works only because the sheet's ghi_chu was renamed at the
                // cuoc_chinh step; otherwise Add would throw a duplicate-name error.
                dt1.Columns.Add("ghi_chu");
                dt1.Columns.Add("ch_ct");
                //
                dt1.Columns.Add("so_id");
                dt1.Columns.Add("ma_dvi");
                dt1.Columns.Add("ma_dvi_htai");
                dt1.Columns.Add("ten_ctu");
                dt1.Columns.Add("so_id_ctu");
                dt1.Columns.Add("ngay_ht");
                dt1.Columns.Add("nsd");
                dt1.Columns.Add("bang_cuoc");
                try
                {
                    // cuoc_phat may already exist, for example from the unit 920 select. The
                    // duplicate-name exception from Add is swallowed so the existing column and
                    // its values are kept.
                    dt1.Columns.Add("cuoc_phat");
                }
                catch { };
                dt1.Columns.Add("cuoc_phat_bs");
                //
                dt1.Columns.Add("c_k");
                dt1.Columns.Add("ma_tinh");
                dt1.Columns.Add("dthu_qd");
                dt1.Columns.Add("cuoc_hx");
                dt1.Columns.Add("knoi");
                //
                dt1.Columns.Add("so_cod");
                dt1.Columns.Add("tien_hd");
                dt1.Columns.Add("so_hd");
                //
                dt1.Columns.Add("cuoc_cod");
                dt1.Columns.Add("cuoc_ct");
                dt1.Columns.Add("cuoc_cod_dtac");
                dt1.Columns.Add("cuoc_ct_dtac");
                //   
                Cthuvien.bang.P_DOI_VTRI(ref dt1, "cuoc_bs", "pt_tt");
                Cthuvien.bang.P_DOI_VTRI(ref dt1, "p_phi", "kluong_qd");
                Cthuvien.bang.P_DOI_VTRI(ref dt1, "tong_cuoc", "ng_nhan");
                Cthuvien.bang.P_DOI_VTRI(ref dt1, "vat", "ng_phat");
                Cthuvien.bang.P_DOI_VTRI(ref dt1, "dthu", "khai_gia");
                Cthuvien.bang.P_DOI_VTRI(ref dt1, "ghi_chu", "cot_1");
                //
                Cthuvien.bang.P_BO_COT(ref dt1, "cot_1");
                // The table name is set before bang_xml_full serialises the table for the stored
                // procedure below.
                dt1.TableName = "bill";
                if (b_file_bstt == 1)
                {
                    Cthuvien.bang.P_DOI_TENCOL(ref dt1, "calralix_xa", "xa");
                    string oxml = Cthuvien.bang.bang_xml_full(dt1);
                    // With b_file_bstt equal to 1, dt1 is replaced wholesale by the result of
                    // CPN_BSTT_EXCEL_NH_KVIET_1. Every later step then reads that result's
                    // columns, so it must return the same column names.
                    System.Data.DataTable odt = Cthuvien.dbsql.Fdt_LKE(oxml, "CPN_BSTT_EXCEL_NH_KVIET_1");
                    dt1 = odt;
                }
                string ckien = "K";
                int i_dai;
                int i_dai_dau = 0;
                // The length of tinh in row 0 sets the rule for all rows. If row 0 has 3
                // characters, no row may have 2; if row 0 has 2, every row must have 2. For
                // example, lengths 3,3,2 stop at index 2, and the message shows that zero-based
                // index. Any 2-character tinh sets ckien to "C".
                if (trang_thai.Text == "Hoàn thành")
                {
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        if (i == 0)
                        {
                            i_dai_dau = dt1.Rows[i]["tinh"].ToString().Length;
                        }
                        i_dai = dt1.Rows[i]["tinh"].ToString().Length;
                        if (i_dai_dau == 3 & i_dai == 2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                            return;
                        }
                        if (i_dai_dau == 2 & i_dai != 2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                            return;
                        }
                        if (i_dai == 2)
                        {
                            ckien = "C";
                        }

                        // Copies the sheet note, now in cuoc_chinh, back into ghi_chu before the
                        // pricing loop overwrites cuoc_chinh with the computed fee.
                        dt1.Rows[i]["ghi_chu"] = dt1.Rows[i]["cuoc_chinh"].ToString();
                        try
                        {
                            // Rounds cod to a whole number. Unlike the checks below, a parse
                            // failure here only warns and the loop continues.
                            dt1.Rows[i]["cod"] = Math.Round(Double.Parse(dt1.Rows[i]["cod"].ToString()));
                        }
                        catch
                        {
                            MessageBox.Show("loi:tien cod bill thu " + (i + 1).ToString() + ":loi");
                        }
                        string s_ghi_chu = dt1.Rows[i]["huyen"].ToString();
                        // Rows must have huyen exactly "0" or "1". The pricing loop relies on this
                        // when it calls int.Parse on the same column.
                        if (s_ghi_chu != "0" & s_ghi_chu != "1")
                        {
                            MessageBox.Show("loi:thong tin huyen xa bill " + (i + 1).ToString() + ":loi");
                            return;
                        }
                        string pt_tt = dt1.Rows[i]["pt_tt"].ToString().Trim();
                        if (pt_tt != "P" & pt_tt != "T" & pt_tt != "C")
                        {
                            MessageBox.Show("loi:thong tin thanh toan " + (i + 1).ToString() + ":loi");
                            return;
                        }
                    }
                }
                DataTable dt_ktr = dt1.Copy();
                // 
                Cthuvien.bang.P_BO_COT(ref dt_ktr, new string[] { "so_hieu", "khai_gia" }, 1);
                Cthuvien.bang.P_BO_COT(ref dt1, "khai_gia");
                Cthuvien.bang.P_CH_GTRI(ref dt1, "cuoc_chinh", "ghi_chu");
                string s_ma_kh = "";
                int huyen = 0;
                // The rate table comes from ma_bcuoc unless b_kieu_cty or the unit forces a fixed
                // one. The assignments run in order, so a later match replaces an earlier one.
                string s_bc = ma_bcuoc.SelectedValue.ToString();
                if (b_kieu_cty == "740") s_bc = "TUPHAT";
                if (oo_nsd.ma_dvi == "530") s_bc = "VP";
                if (oo_nsd.ma_dvi == "630") s_bc = "ASEAN"; //ASEAN
                if (trang_thai.Text == "Hoàn thành")
                {
                    Cthuvien.bang.P_DON(ref dt1, "ma_kh");
                }
                //
                string ppnl_dv = "K";
                string ppnl_cod = "K";
                if (Cthuvien.lenh.FQL_KTRA("ppnl_dv") == "C") ppnl_dv = "C";
                if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C") ppnl_cod = "C";
                //
                b_id_dong_moi = 10001;
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    try
                    {
                        if (dt1.Rows[i]["so_id"].ToString() == "0" || dt1.Rows[i]["so_id"].ToString().Trim() == "")
                        {
                            dt1.Rows[i]["so_id"] = b_id_dong_moi;
                            b_id_dong_moi = b_id_dong_moi + 1;
                        }
                        //
                        string tinh = dt1.Rows[i]["tinh"].ToString().Trim();
                        // In VND with ckien "K", ma_tinh is taken from the first column of the
                        // first b_dt_tinh row whose ma_tinh equals tinh. No match makes Rows[0]
                        // throw, which reports the row and stops the import. With ckien "C", tinh
                        // is copied as it stands.
                        if (tinh != "")
                        {
                            if (ma_nt.Text == "USD")
                            {

                            }
                            else
                            {
                                DataTable odt_tinh = new DataTable();
                                if (ckien == "K")
                                {
                                    odt_tinh = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_tinh, "ma_tinh", tinh);
                                }
                                string ss = tinh;
                                try
                                {
                                    if (ckien == "K")
                                    {
                                        ss = odt_tinh.Rows[0][0].ToString();
                                    }

                                    dt1.Rows[i]["ma_tinh"] = ss;
                                }
                                catch
                                {
                                    MessageBox.Show("Lỗi:mã tỉnh dòng" + (i + 1).ToString());
                                    return;
                                }
                            }
                        }
                        //
                        if (trang_thai.Text == "Hoàn thành")
                        {
                            dt1.Rows[i]["bang_cuoc"] = s_bc;
                            s_ma_kh = dt1.Rows[i]["ma_kh"].ToString();
                            if (oo_nsd.ma_dvi == "190")
                            {
                                // For unit 190 the customer code is passed through P_HOI_MA_kh,
                                // and its result is used for the lookup and for every fee call on
                                // this row.
                                s_ma_kh = P_HOI_MA_kh(s_ma_kh);
                            }

                            DataTable odt_ma_kh;
                            // The customer code must exist in column ma of b_dt_ma_kh, or the
                            // whole import stops.
                            odt_ma_kh = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_ma_kh, "ma", s_ma_kh);
                            if (odt_ma_kh.Rows.Count > 0)
                            {
                            }
                            else
                            {
                                MessageBox.Show("loi: Mã kh " + s_ma_kh + " chưa khai báo");
                                return;
                            }
                            string loai_bp;
                            loai_bp = dt1.Rows[i]["loai_bp"].ToString();
                            if (loai_bp == "")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dt1.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                                return;
                            }
                            huyen = int.Parse(dt1.Rows[i]["huyen"].ToString());
                            string vung_sau;
                            vung_sau = dt1.Rows[i]["vung_sau"].ToString();
                            // A vung_sau of "0" means no extra service, the same as an empty cell.
                            if (vung_sau == "0") vung_sau = "";
                            string kluong;
                            kluong = dt1.Rows[i]["kluong"].ToString();
                            string s_tinh = tinh_gui.Text;
                            int chg_cuoc = 0;
                            // chg_cuoc is 1 when any row had a 2-character tinh; it is passed to
                            // both fee procedures.
                            if (ckien == "C") chg_cuoc = 1;
                            int p_ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
                            // From the returned row, column 0 is the main fee, column 4 goes to
                            // cuoc_hx, and column 2 is the surcharge percentage stored in
                            // b_phu_phi, which is divided by 100 below.
                            DataTable odt = P_CUOC_CHINH(1, s_ma_kh, s_bc, loai_bp, kluong, tinh, huyen, chg_cuoc, s_tinh, p_ngay);
                            // Cước dịch vụ
                            if (dt1.Rows[0][0].ToString() == "0")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dt1.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước");
                                return;
                            }
                            dt1.Rows[i]["cuoc_chinh"] = odt.Rows[0][0].ToString();
                            dt1.Rows[i]["cuoc_hx"] = odt.Rows[0][4].ToString();
                            //
                            b_phu_phi = Cthuvien.chuyen.OBJ_N(odt.Rows[0][2].ToString());
                            //

                            //
                            // cước dịch vụ công thức
                            string s_tinh_gui = tinh_gui.Text;
                            // A vung_sau that chuyen_int turns into a positive number is taken as
                            // the service fee itself, and the column is reset to "0". Anything
                            // else is treated as a service code priced by P_CUOC_DV, whose
                            // one-column result carries an error text in loi.
                            if (vung_sau != "" & vung_sau != "0")
                            {
                                int i_cuoc = 0;
                                try { i_cuoc = chuyen_int(vung_sau); }
                                catch { }
                                if (i_cuoc > 0)
                                {
                                    dt1.Rows[i]["cuoc_bs"] = i_cuoc;
                                    dt1.Rows[i]["vung_sau"] = "0";
                                }
                                else
                                {
                                    DataTable odt_dv = P_CUOC_DV(2, s_ma_kh, s_bc, vung_sau, kluong, tinh, huyen, chg_cuoc, "0", "0", s_tinh_gui, p_ngay);
                                    if (odt_dv.Rows.Count > 0)
                                    {
                                        if (odt_dv.Columns.Count == 1)
                                        {
                                            MessageBox.Show(odt_dv.Rows[0]["loi"].ToString());
                                            return;
                                        }
                                        dt1.Rows[i]["cuoc_bs"] = odt_dv.Rows[0][0].ToString();
                                        dt1.Rows[i]["cuoc_phat_bs"] = odt_dv.Rows[0][1].ToString(); //cuoc phat
                                    }
                                }
                            }
                            // COD
                            if (dt1.Rows[i]["cod"].ToString() != "0")
                            {
                                int ioi = 0;
                                string sophieu = dt1.Rows[i]["so_hieu"].ToString();
                                try
                                {
                                    ioi = int.Parse(dt1.Rows[i]["cod"].ToString());
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show("loi:tien cod dong " + i.ToString() + ":loi");
                                    return;
                                }
                                dt1.Rows[i]["so_cod"] = sophieu;
                                dt1.Rows[i]["tien_hd"] = dt1.Rows[i]["cod"].ToString();
                                dt1.Rows[i]["so_hd"] = sophieu;
                                //Kiểm tra: bảng cước cod cước chuyển tiền nhanh, vùng ký gửi và vùng giao cod
                                DataTable odt_cod;
                                DataTable odt_cod_tinh;
                                odt_cod = new DataTable();
                                odt_cod_tinh = new DataTable();
                                // Two lookups are made: one keyed by customer code, which fills
                                // cuoc_cod and cuoc_ct and is added into cuoc_bs, and one keyed by
                                // the rate table, which fills the _dtac columns and is added into
                                // cuoc_phat_bs. For example, cuoc_bs 5000 with thu_ho 10000 and
                                // chuyen_tien 3000 becomes 18000.
                                if (ioi > 0)
                                {
                                    //Hải Phòng bảng cước tách riêng COD
                                    if (oo_nsd.ma_dvi == "181" || oo_nsd.ma_dvi == "180" || oo_nsd.ma_dvi == "182" || oo_nsd.ma_dvi == "183" ||
                                        oo_nsd.ma_dvi == "184" || oo_nsd.ma_dvi == "185" || oo_nsd.ma_dvi == "300" || oo_nsd.ma_dvi == "990")
                                    {
                                        object[] p13 = { s_ma_kh, ioi, tinh, huyen, 0, loai_bp };
                                        odt_cod = Cthuvien.dbsql.Fdt_LKE(p13, "CPN_MA_COD_SP_CT");
                                    }
                                    else
                                    {
                                        object[] p12 = { s_ma_kh, ioi, tinh, huyen, 0 };
                                        odt_cod = Cthuvien.dbsql.Fdt_LKE(p12, "CPN_MA_COD_CT");
                                    }
                                    object[] p3 = { s_bc, ioi, tinh, huyen, 0 };
                                    odt_cod_tinh = Cthuvien.dbsql.Fdt_LKE(p3, "CPN_MA_COD_CT");
                                    // Any exception here, such as an empty lookup result, is
                                    // swallowed, so the COD fee columns can stay blank while the
                                    // row still goes on to the totals.
                                    try
                                    {
                                        dt1.Rows[i]["cuoc_cod"] = chuyen_int(odt_cod.Rows[0]["thu_ho"].ToString());
                                        dt1.Rows[i]["cuoc_ct"] = odt_cod.Rows[0]["chuyen_tien"].ToString();
                                        dt1.Rows[i]["cuoc_cod_dtac"] = chuyen_int(odt_cod_tinh.Rows[0]["thu_ho"].ToString());
                                        dt1.Rows[i]["cuoc_ct_dtac"] = odt_cod_tinh.Rows[0]["chuyen_tien"].ToString();
                                        dt1.Rows[i]["cuoc_bs"] = chuyen_int(dt1.Rows[i]["cuoc_bs"].ToString()) + chuyen_int(odt_cod.Rows[0]["thu_ho"].ToString())
                                            + chuyen_int(odt_cod.Rows[0]["chuyen_tien"].ToString());
                                        dt1.Rows[i]["cuoc_phat_bs"] = chuyen_int(dt1.Rows[i]["cuoc_phat_bs"].ToString()) + chuyen_int(odt_cod_tinh.Rows[0]["thu_ho"].ToString())
                                            + chuyen_int(odt_cod_tinh.Rows[0]["chuyen_tien"].ToString());
                                        // The Contains test keeps the collection note from being
                                        // prepended twice when ghi_chu already holds it.
                                        string s_gc = " Thu " + Cthuvien.chuyen.CH_CSO(dt1.Rows[i]["tien_hd"].ToString(), -1) + "; ";
                                        if (!dt1.Rows[i]["ghi_chu"].ToString().Contains(s_gc))
                                        {
                                            if (oo_nsd.ma_dvi == "150") //đơn vị 150 không đưa thông tin thu hộ vào ghi chú
                                            {

                                            }
                                            else
                                            {
                                                dt1.Rows[i]["ghi_chu"] = s_gc + " " + dt1.Rows[i]["ghi_chu"].ToString();
                                            }
                                        }
                                    }
                                    catch (Exception ex) { }
                                }

                            }
                            // V.A.T,dthu

                            double loc_cuoc, loc_cuoc_dv, loc_ppt, loc_vat, loc_tong;
                            // loc_cuoc is the main fee and loc_cuoc_dv the service fee including
                            // any COD fees. The tong_cuoc written next is provisional and is
                            // overwritten with the surcharge-inclusive total further down.
                            loc_cuoc = chuyen_int(dt1.Rows[i]["cuoc_chinh"].ToString());
                            loc_cuoc_dv = chuyen_int(dt1.Rows[i]["cuoc_bs"].ToString());
                            dt1.Rows[i]["tong_cuoc"] = (loc_cuoc_dv + loc_cuoc).ToString();
                            double loc_ppt_dvu = 0;
                            double loc_vat_dvu = 0;
                            double loc_vat_ho_cg = 0;
                            double loc_cuoc_co = loc_cuoc + loc_cuoc_dv;
                            double khaoi_co_VAT = 0;
                            double cuocphat = 0;
                            //
                            try
                            {
                                // A missing or non-numeric cuoc_phat leaves cuocphat at 0, and
                                // that 0 is written back to the row.
                                cuocphat = double.Parse(dt1.Rows[i]["cuoc_phat"].ToString());
                            }
                            catch
                            {
                            }
                            //
                            if (ppnl_dv == "C")
                            {
                                if (ppnl_cod == "C")
                                {
                                    loc_ppt_dvu = System.Math.Round((loc_cuoc_co) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                }
                                else loc_ppt_dvu = System.Math.Round((loc_cuoc_co - loc_vat_ho_cg) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);// pp nhien liu cod ai nhans
                            }
                            else
                            {
                                loc_ppt_dvu = System.Math.Round(loc_cuoc * b_phu_phi / 100);// pp nhien liu người gui nhận
                            }
                            // ngay_nh, converted by CNG_SO, is compared with a fixed threshold.
                            // Below it both rates are 10, otherwise 8, and both fields are always
                            // set to the same value here.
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
                            double luy_thua = b_vat / 100;
                            // For VND, VAT is rounded to 3 decimals. For other currencies the
                            // surcharge is recomputed on main plus service fees at 3 decimals, and
                            // VAT is rounded to 4.
                            if (ma_nt.Text == "VND")
                            {
                                if (b_vat > 0)
                                {

                                    if (b_vat_dv == 0) loc_vat_dvu = System.Math.Round((loc_cuoc + loc_ppt_dvu) * luy_thua, 3, MidpointRounding.AwayFromZero) + System.Math.Round((loc_cuoc_dv) / (10 + luy_thua), 3, MidpointRounding.AwayFromZero);
                                    else loc_vat_dvu = System.Math.Round((loc_cuoc + loc_cuoc_dv + loc_ppt_dvu) * luy_thua, 3, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    loc_vat_dvu = System.Math.Round((loc_cuoc + loc_cuoc_dv + loc_ppt_dvu) / (10 + luy_thua * 10), 3, MidpointRounding.AwayFromZero);
                                }
                            }
                            else
                            {
                                loc_ppt_dvu = System.Math.Round((loc_cuoc + loc_cuoc_dv) * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                                if (b_vat > 0)
                                {
                                    loc_vat_dvu = System.Math.Round((loc_cuoc + loc_cuoc_dv + loc_ppt_dvu) * luy_thua, 4, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    loc_vat_dvu = System.Math.Round((loc_cuoc + loc_cuoc_dv + loc_ppt_dvu) / (10 + luy_thua * 10), 3, MidpointRounding.AwayFromZero);
                                }
                            }
                            double loc_tong_vat;
                            // loc_tong_vat is the fees plus surcharge, with VAT added when both
                            // rates are positive. This total becomes dthu.
                            loc_tong_vat = loc_cuoc + loc_cuoc_dv + loc_ppt_dvu;
                            if (b_vat > 0)
                            {
                                if (b_vat_dv > 0) loc_tong_vat = loc_tong_vat + loc_vat_dvu; else loc_tong_vat = loc_cuoc + System.Math.Round(loc_cuoc_dv / (10 + luy_thua * 10) * 10, 0, MidpointRounding.AwayFromZero) + loc_ppt_dvu + loc_vat_dvu;
                            }
                            // With chk_vat unticked, VAT is zeroed and revenue is fees plus
                            // surcharge only.
                            if (chk_vat.Checked == false)
                            {
                                if (b_vat == 0)
                                {
                                    loc_cuoc = System.Math.Round(loc_cuoc / (1 + luy_thua), 0, MidpointRounding.AwayFromZero);
                                    loc_cuoc_dv = System.Math.Round(loc_cuoc_dv / (1 + luy_thua), 0, MidpointRounding.AwayFromZero);
                                    loc_cuoc_co = loc_cuoc + loc_cuoc_dv;
                                    loc_ppt_dvu = System.Math.Round(loc_ppt_dvu / (1 + luy_thua), 0, MidpointRounding.AwayFromZero);
                                }
                                loc_vat_dvu = 0;
                                loc_tong_vat = loc_cuoc_co + loc_ppt_dvu;
                            }
                            dt1.Rows[i]["tong_cuoc"] = loc_cuoc_co + loc_ppt_dvu;
                            dt1.Rows[i]["cuoc_phat"] = cuocphat;

                            dt1.Rows[i]["p_phi"] = loc_ppt_dvu;
                            dt1.Rows[i]["vat"] = loc_vat_dvu;
                            dt1.Rows[i]["dthu"] = loc_tong_vat;
                            if (ma_nt.Text == "USD")
                            {
                                // USD revenue is converted with the rate b_tg and rounded to a
                                // whole number; other currencies copy dthu unchanged.
                                dt1.Rows[i]["dthu_qd"] = System.Math.Round(loc_tong_vat * b_tg, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                dt1.Rows[i]["dthu_qd"] = loc_tong_vat;
                            }
                            dt1.Rows[i]["ch_ct"] = "1";
                            // Blank fee cells are set to "0" so every priced row carries numeric
                            // text in these columns.
                            if (dt1.Rows[i]["cuoc_bs"].ToString() == "") dt1.Rows[i]["cuoc_bs"] = "0";
                            if (dt1.Rows[i]["cuoc_phat"].ToString() == "") dt1.Rows[i]["cuoc_phat"] = "0";
                            if (dt1.Rows[i]["cuoc_phat_bs"].ToString() == "") dt1.Rows[i]["cuoc_phat_bs"] = "0";
                            // doanh thu
                            if (loi == "C")
                            {
                                // For the loi units, a non-zero doanh_thu from the sheet replaces
                                // the computed revenue. When VAT is positive in VND, VAT is then
                                // split out of it, and the main fee and surcharge are
                                // back-computed so that cuoc_chinh, p_phi, the service fee and VAT
                                // add up to doanh_thu.
                                if (dt1.Rows[i]["doanh_thu"].ToString() != "" & dt1.Rows[i]["doanh_thu"].ToString() != "0")
                                {
                                    double chn_DT;
                                    chn_DT = double.Parse(dt1.Rows[i]["doanh_thu"].ToString());
                                    dt1.Rows[i]["dthu"] = chn_DT.ToString();
                                    if (ma_nt.Text == "USD")
                                    {
                                        dt1.Rows[i]["dthu_qd"] = System.Math.Round(chn_DT * b_tg, 0, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        dt1.Rows[i]["dthu_qd"] = chn_DT;
                                    }
                                    if (loc_vat_dvu > 0)
                                    {
                                        if (ma_nt.Text == "VND")
                                        {
                                            loc_vat_dvu = System.Math.Round(chn_DT / (10 + luy_thua * 10));
                                            dt1.Rows[i]["vat"] = loc_vat_dvu;
                                            dt1.Rows[i]["tong_cuoc"] = chn_DT - loc_vat_dvu;
                                            loc_cuoc = System.Math.Round((chn_DT - loc_vat_dvu - loc_cuoc_dv) / (1 + b_phu_phi / 100));
                                            dt1.Rows[i]["cuoc_chinh"] = loc_cuoc;
                                            dt1.Rows[i]["p_phi"] = chn_DT - loc_vat_dvu - loc_cuoc_dv - loc_cuoc;
                                        }
                                        else
                                        {
                                            loc_vat_dvu = System.Math.Round(chn_DT / (10 + luy_thua * 10), 2);
                                        }
                                    }
                                }

                            }
                        }
                        else
                        {
                            // Rows outside the "Hoàn thành" status keep their bill number as
                            // so_cod and so_hd, and every fee column is set to "0". Unit 920 keeps
                            // the cuoc_phat read from its sheet.
                            dt1.Rows[i]["so_cod"] = dt1.Rows[i]["so_hieu"];
                            dt1.Rows[i]["so_hd"] = dt1.Rows[i]["so_hieu"];
                            dt1.Rows[i]["cuoc_cod"] = "0";
                            dt1.Rows[i]["cuoc_ct"] = "0";
                            dt1.Rows[i]["cuoc_cod_dtac"] = "0";
                            dt1.Rows[i]["cuoc_ct_dtac"] = "0";
                            dt1.Rows[i]["cuoc_bs"] = "0";
                            dt1.Rows[i]["cuoc_phat_bs"] = "0";
                            dt1.Rows[i]["tong_cuoc"] = "0";
                            if (oo_nsd.ma_dvi == "920") { }
                            else
                            {
                                dt1.Rows[i]["cuoc_phat"] = "0";
                            }

                            dt1.Rows[i]["p_phi"] = "0";
                            dt1.Rows[i]["vat"] = "0";
                            dt1.Rows[i]["dthu_qd"] = "0";
                            dt1.Rows[i]["dthu"] = "0";
                            // Blank weights are set to "0" so both weight columns hold numeric
                            // text.
                            if (dt1.Rows[i]["kluong"].ToString().Trim() == "")
                            {
                                dt1.Rows[i]["kluong"] = "0";
                            }
                            if (dt1.Rows[i]["kluong_qd"].ToString().Trim() == "")
                            {
                                dt1.Rows[i]["kluong_qd"] = "0";
                            }
                            dt1.Rows[i]["cuoc_hx"] = "0";
                            dt1.Rows[i]["cuoc_chinh"] = "0";
                            dt1.Rows[i]["tien_hd"] = "0";
                            dt1.Rows[i]["ch_ct"] = "1";
                            dt1.Rows[i]["cuoc_bs"] = "0";
                            dt1.Rows[i]["cuoc_phat_bs"] = "0";
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception in a row stops the whole import. The row number shown is i
                        // + 2, so the first data row is reported as 2.
                        MessageBox.Show(ex.Message + " lỗi dòng " + (i + 2).ToString());
                        return;
                    }
                }

                // ngay_nh is overwritten only after the loop, because the pricing above read its
                // earlier value for p_ngay and for the VAT threshold.
                ten_ctu.Text = "Nhap tu dong" + DateTime.Now.ToString("dd/MM/yyyy");
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                if (loi == "C")
                {
                    // doanh_thu is dropped once used so it does not appear in the grid.
                    Cthuvien.bang.P_BO_COT(ref dt1, "doanh_thu");
                }
                //
                Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt1);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = true;
                b_excel = "C";
                gr_sua(gr_lke);

                chung_tu_tong(gr_lke);
                Cthuvien.grid2.P_DAT_STT(gr_lke);
            }
            catch (Exception e)
            {
                // Errors outside the row loop, such as a provider or Fill failure or a missing
                // column, are shown here and leave the grid unchanged.
                MessageBox.Show(e.Message);
            }
        }

    }
}
