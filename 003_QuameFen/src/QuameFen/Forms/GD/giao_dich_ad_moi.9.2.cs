/*
 * Adds to the giao_dich_ad_moi form the import of a bill list from the first sheet of an Excel
 * file, plus two lookups against stored procedures. nhap_file reads the sheet through OleDb, drops
 * blank rows and adds the fee columns. Under the "Hoàn thành" status it checks each row against
 * the cached province and customer tables and prices it through P_CUOC_CHINH, P_CUOC_DV and the
 * COD procedures. It then binds the finished table to gr_lke. Along the way it writes form fields
 * such as b_id_dong_moi, b_phu_phi, b_vat, b_vat_dv and b_excel. tinh_cuoc_chinh and tinh_cuoc_bs
 * each wrap a single dbsql.Fdt_LKE call.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Linq;
using System.Management;
using System.Net.Http;
using System.Windows.Forms;
using QuameFen.Classes;
using QuameFen.Forms.Ban_dvu;
using QuameFen.Forms.Ban_dvu.BK;
using QuameFen.Forms.Common;
using QuameFen.Properties;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using QuameFen.Forms.GD;
using Newtonsoft.Json;
using Infragistics.Win;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad_moi : fnhap
    {
        /// <summary>
        /// Runs the whole import in one pass: choose file, read, tidy columns, check, price row by
        /// row, bind the grid. Any row that fails a check shows a message and returns before the
        /// grid is bound, so a failed import leaves the grid as it was.
        /// </summary>
        private void nhap_file()
        {
            // Resets the voucher id and sets b_so_id_sdbs from b_file_bstt. b_file_bstt == 1 also
            // sends the table through the CPN_BSTT_EXCEL_NH procedures further down.
            b_so_id_ctu = "0";
            string b_cty = "K";

            if (b_file_bstt == 1) { b_so_id_sdbs = "1"; } else b_so_id_sdbs = "0";
            se.se_nsd je = se.Fse_KTRA();
            // b_cty "C" marks the units whose sheet may carry its own doanh_thu figure. Near the
            // end of pricing, that figure replaces the computed revenue.
            if (je.ma_dvi == "180" || je.ma_dvi == "181" || je.ma_dvi == "182" || je.ma_dvi == "183" || je.ma_dvi == "184" || je.ma_dvi == "185" || je.ma_dvi == "830" || je.ma_dvi == "831")
            {
                b_cty = "C";
            }
            string FileName = string.Empty;
            System.Data.DataTable dt7 = new System.Data.DataTable();
            OpenFileDialog opnfile = new OpenFileDialog();
            // Offers two filter entries, .xls and .xlsx. A cancelled dialog leaves FileName empty,
            // and the check below then returns without touching the grid.
            opnfile.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            opnfile.Title = "Select a Excel file";
            if (opnfile.ShowDialog() == DialogResult.OK)
                FileName = opnfile.FileName;
            if (FileName == string.Empty)
            {
                return;
            }

            try
            {
                OleDbConnection OleDbconn = new OleDbConnection();

                // The test looks for "xlsx" anywhere in the path, folder names included. Any such
                // path is opened with the ACE 12.0 provider; every other path uses Jet 4.0.
                if (FileName.Contains("xlsx"))

                {
                    // IMEX=1 with ImportMixedTypes=Text makes the driver read columns of mixed
                    // content as text. Numbers therefore arrive as strings and are parsed later by
                    // hand.
                    OleDbconn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;" +
                                                 "Data Source=" + FileName + ";" +
                                                 "Extended Properties=\"Excel 12.0;IMEX=1;ImportMixedTypes=Text\";";
                }
                else
                {
                    // TypeGuessRows=100 limits how many rows Jet samples when it picks a column's
                    // type.
                    OleDbconn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                                                "Data Source=" + FileName + ";" +
                                                "Extended Properties=\"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                }

                OleDbDataAdapter da7 = new OleDbDataAdapter();
                // For unit type 560 the sheet headers are renamed in SQL: so_bill to so_hieu,
                // ten_nn to ten_kh, dt_nn to dien_thoai, dv to vung_sau. Units 830 and 831 also
                // read doanh_thu. Other types take every column as named in the sheet.
                if (b_kieu_cty == "560")
                {
                    if (je.ma_dvi == "830" || je.ma_dvi == "831")
                    {
                        da7 = new OleDbDataAdapter("select stt, so_bill as so_hieu, bill_dtac,loai_bp, ma_kh, phong,tinh, ten_nn as ten_kh ,dt_nn as dien_thoai,  dchi, huyen, kluong, dv as vung_sau, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia,doanh_thu from [Sheet1$] ", OleDbconn);
                    }
                    else { da7 = new OleDbDataAdapter("select stt, so_bill as so_hieu, bill_dtac,loai_bp, ma_kh, phong,tinh, ten_nn as ten_kh ,dt_nn as dien_thoai,  dchi, huyen, kluong, dv as vung_sau, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from [Sheet1$] ", OleDbconn); }

                }
                else
                {
                    da7 = new OleDbDataAdapter("select * from  [Sheet1$]", OleDbconn);
                }
                // Fill opens the closed connection itself and closes it again, so no explicit Open
                // or Close is needed.
                da7.Fill(dt7);
                // The later steps index rows by these column names. A sheet that lacks one raises
                // an exception when that column is first read.
                bang.P_BO_COT(ref dt7, "stt,so_hieu,bill_dtac,loai_bp,ma_kh,phong,tinh,ten_kh,dchi,huyen,kluong,vung_sau,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu,dien_thoai", 1);

                // After this rename, the sheet's note text sits under cuoc_chinh. The ghi_chu
                // column added below gets it back in the status loop and at P_CH_GTRI.
                bang.P_DOI_TENCOL(ref dt7, "ghi_chu", "cuoc_chinh");
                // Called on ma_kh only for the "Hoàn thành" status on a normal import. It is
                // called again on ma_kh before pricing.
                if (trang_thai.Text == "Hoàn thành" & b_file_bstt == 0)
                {
                    bang.P_DON(ref dt7, "ma_kh"); //kiem tra loai trung
                }

                // A row whose ma_kh and so_hieu are both blank gets ma_kh "xoa". P_BO_HANG is then
                // called with that marker, so such rows do not reach pricing.
                for (int i = 0; i < dt7.Rows.Count; i++)
                {
                    if (dt7.Rows[i]["ma_kh"].ToString().Trim() == "" & dt7.Rows[i]["so_hieu"].ToString().Trim() == "")
                    {
                        dt7.Rows[i]["ma_kh"] = "xoa";
                    }
                }
                bang.P_BO_HANG(ref dt7, "ma_kh", "xoa");
                // Columns.Add with a name only creates string columns. All the amounts below are
                // therefore stored as text and turned back into numbers with chuyen_int or
                // double.Parse.
                dt7.Columns.Add("cot_1");
                dt7.Columns.Add("cuoc_bs");
                dt7.Columns.Add("p_phi");
                dt7.Columns.Add("tong_cuoc", typeof(string));
                dt7.Columns.Add("vat");
                dt7.Columns.Add("dthu");
                dt7.Columns.Add("ghi_chu");
                dt7.Columns.Add("ch_ct");
                dt7.Columns.Add("so_id");
                dt7.Columns.Add("ma_dvi");
                dt7.Columns.Add("ma_dvi_htai");
                dt7.Columns.Add("ten_ctu");
                dt7.Columns.Add("so_id_ctu");
                dt7.Columns.Add("ngay_ht");
                dt7.Columns.Add("nsd");
                dt7.Columns.Add("bang_cuoc");
                dt7.Columns.Add("cuoc_phat");
                dt7.Columns.Add("cuoc_phat_bs");
                dt7.Columns.Add("c_k");
                dt7.Columns.Add("ma_tinh");
                dt7.Columns.Add("dthu_qd");
                dt7.Columns.Add("cuoc_hx");
                dt7.Columns.Add("knoi");
                dt7.Columns.Add("so_cod");
                dt7.Columns.Add("tien_hd");
                dt7.Columns.Add("so_hd");
                dt7.Columns.Add("cuoc_cod");
                dt7.Columns.Add("cuoc_ct");
                dt7.Columns.Add("cuoc_cod_dtac");
                dt7.Columns.Add("cuoc_ct_dtac");
                // Each P_DOI_VTRI call pairs a new column with an existing one to set the grid's
                // column order. cot_1 is added only so that ghi_chu has a partner, and it is
                // dropped right after.
                bang.P_DOI_VTRI(ref dt7, "cuoc_bs", "pt_tt");
                bang.P_DOI_VTRI(ref dt7, "p_phi", "kluong_qd");
                bang.P_DOI_VTRI(ref dt7, "tong_cuoc", "ng_nhan");
                bang.P_DOI_VTRI(ref dt7, "vat", "ng_phat");
                bang.P_DOI_VTRI(ref dt7, "dthu", "khai_gia");
                bang.P_DOI_VTRI(ref dt7, "ghi_chu", "cot_1");
                bang.P_BO_COT(ref dt7, "cot_1");
                // The table name is set before the table is turned into XML for the procedure call
                // below.
                dt7.TableName = "bill";
                if (b_file_bstt == 1)
                {

                    // For a supplement file the whole table goes to the server as XML. It is
                    // replaced by the procedure's result, so later steps see the columns that
                    // procedure returns.
                    string ca = bang.bang_xml(dt7);
                    if (b_kieu_cty == "560")
                    {
                        dt7 = dbsql.Fdt_LKE(ca, "CPN_BSTT_EXCEL_NH_560");
                    }
                    else
                    {
                        dt7 = dbsql.Fdt_LKE(ca, "CPN_BSTT_EXCEL_NH");
                    }

                }


                // b_c_k ends as "C" when the province codes are two characters long. It decides
                // whether codes are looked up in se.b_dt_tinh ("K") or used as they are ("C").
                string b_c_k = "K";
                int b_knoi_d = 0;
                int b_knoi_c = 0;

                if (trang_thai.Text == "Hoàn thành")
                {
                    for (int i = 0; i < dt7.Rows.Count; i++)
                    {
                        // The first row's province code length sets the rule for all rows. If the
                        // first is 3 long, no row may be 2 long; if the first is 2 long, every row
                        // must be 2 long. For example, "HNI" followed by "VN" on index 4 stops the
                        // import. The reported number is the zero-based index i.
                        if (i == 0)
                        {
                            b_knoi_d = dt7.Rows[i]["tinh"].ToString().Length;
                        }

                        b_knoi_c = dt7.Rows[i]["tinh"].ToString().Length;
                        if ((b_knoi_d == 3 & b_knoi_c == 2))
                        {

                            MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                            return;
                        }

                        if ((b_knoi_d == 2 & b_knoi_c != 2))
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                            return;
                        }
                        if (b_knoi_c == 2)
                        {
                            b_c_k = "C";
                        }
                        // Copies the sheet's note text back into the ghi_chu column added earlier.
                        dt7.Rows[i]["ghi_chu"] = dt7.Rows[i]["cuoc_chinh"].ToString();
                        try
                        {
                            // double.Parse and then Math.Round with the default to-even rule:
                            // 1500.5 becomes 1500 and 1501.5 becomes 1502. A bad value only shows
                            // a message here, numbered i + 1, and the loop goes on. A blank cod
                            // therefore fails again at int.Parse in the COD step and stops the
                            // import there.
                            dt7.Rows[i]["cod"] = Math.Round(double.Parse(dt7.Rows[i]["cod"].ToString()));
                        }
                        catch
                        {
                            MessageBox.Show("loi:tien cod bill thu " + (i + 1).ToString() + ":loi");
                        }
                    }
                }
                {
                    System.Data.DataTable dtc = dt7.Copy();
                    bang.P_BO_COT(ref dtc, new string[] { "so_hieu", "khai_gia" }, 1);
                    // Removes khai_gia from dt7 before pricing, so no later step reads it.
                    bang.P_BO_COT(ref dt7, "khai_gia");
                    bang.P_CH_GTRI(ref dt7, "cuoc_chinh", "ghi_chu");
                    // The rate table starts as the combo box choice and may be overridden by unit.
                    // The checks run in order, so a later match wins: 260-262 get TUPHAT, 530 and
                    // 533-535 get VIPTP, 630 gets ASEAN.
                    string b_bcuoc = ma_bcuoc.SelectedValue.ToString();
                    if (je.ma_dvi == "650" || je.ma_dvi == "710" || je.ma_dvi == "720" || je.ma_dvi == "730" || je.ma_dvi == "740" || je.ma_dvi == "170" || je.ma_dvi == "171" || je.ma_dvi == "172" || je.ma_dvi == "680" || je.ma_dvi == "681" || je.ma_dvi == "682" || je.ma_dvi == "683" || je.ma_dvi == "684" || je.ma_dvi == "685" || je.ma_dvi == "686" || je.ma_dvi == "687" || je.ma_dvi == "688" || je.ma_dvi == "689" || je.ma_dvi == "690" || je.ma_dvi == "691" || je.ma_dvi == "760" || je.ma_dvi == "180" || je.ma_dvi == "181" || je.ma_dvi == "182" || je.ma_dvi == "183" || je.ma_dvi == "184" || je.ma_dvi == "110" || je.ma_dvi == "120" || je.ma_dvi == "150" || je.ma_dvi == "190" || je.ma_dvi == "144" || je.ma_dvi == "141" || je.ma_dvi == "641" || je.ma_dvi == "140" || je.ma_dvi == "280" || je.ma_dvi == "300" || je.ma_dvi == "260" || je.ma_dvi == "310" || je.ma_dvi == "320" || je.ma_dvi == "330" || je.ma_dvi == "350" || je.ma_dvi == "642" || je.ma_dvi == "380" || je.ma_dvi == "390" || je.ma_dvi == "400" || je.ma_dvi == "290" || je.ma_dvi == "420" || je.ma_dvi == "430" || je.ma_dvi == "440" || je.ma_dvi == "460" || je.ma_dvi == "500" || je.ma_dvi == "220" || je.ma_dvi == "340" || je.ma_dvi == "660" || je.ma_dvi == "631" || je.ma_dvi == "550" || je.ma_dvi == "510" || je.ma_dvi == "580" || je.ma_dvi == "240" || je.ma_dvi == "590" || je.ma_dvi == "360" || je.ma_dvi == "570" || je.ma_dvi == "820" || je.ma_dvi == "100" || je.ma_dvi == "531" || je.ma_dvi == "480" || je.ma_dvi == "150") b_bcuoc = "TUPHAT";
                    if (je.ma_dvi == "260" || je.ma_dvi == "261" || je.ma_dvi == "262") b_bcuoc = "TUPHAT";
                    if (je.ma_dvi == "530" || je.ma_dvi == "533" || je.ma_dvi == "534" || je.ma_dvi == "535") b_bcuoc = "VIPTP";
                    if (je.ma_dvi == "630") b_bcuoc = "ASEAN";
                    if (trang_thai.Text == "Hoàn thành")
                    {
                        bang.P_DON(ref dt7, "ma_kh"); //kiem tra loai trung
                    }

                    // ppnl_dv turns on the surcharge on main plus extra charge, instead of on the
                    // main charge alone. ppnl_cod picks the total-based branch inside that mode.
                    string b_kt_pphi = "K";
                    string b_phung = "K";
                    if (lenh.FQL_KTRA("ppnl_dv") == "C") b_kt_pphi = "C";
                    if (lenh.FQL_KTRA("ppnl_cod") == "C") b_phung = "C";
                    // New row ids start at 10001. A row whose so_id is blank or "0" takes the next
                    // one: three such rows get 10001, 10002 and 10003, and the field is left at
                    // 10004.
                    b_id_dong_moi = 10001;
                    for (int i = 0; i < dt7.Rows.Count; i++)
                    {
                        try
                        {
                            if (dt7.Rows[i]["so_id"].ToString() == "0" || dt7.Rows[i]["so_id"].ToString().Trim() == "")
                            {
                                dt7.Rows[i]["so_id"] = this.b_id_dong_moi;
                                this.b_id_dong_moi++;
                            }

                            string b_tinh = dt7.Rows[i]["tinh"].ToString().Trim();
                            if (b_tinh != "")
                            {
                                System.Data.DataTable dt_tinh = new DataTable();
                                // With three-character codes the code is looked up in se.b_dt_tinh
                                // and the first column of the first match is stored. If nothing
                                // matches, Rows[0] throws, the catch shows the row number i + 1
                                // and the import stops. Two-character codes are stored unchanged.
                                if (b_c_k == "K")
                                {
                                    dt_tinh = bang.Fdt_LOC(se.b_dt_tinh, "ma_tinh", b_tinh);
                                }
                                
                                string ma_tinh = b_tinh;
                                try
                                {
                                    if (b_c_k == "K")
                                    {
                                        ma_tinh = dt_tinh.Rows[0][0].ToString();
                                    }
                                    dt7.Rows[i]["ma_tinh"] = ma_tinh;
                                }
                                catch
                                {
                                    MessageBox.Show("Lỗi:mã tỉnh dòng" + (i + 1).ToString());
                                    return;
                                }
                            }
                            // Only the "Hoàn thành" status prices rows. Every other status takes
                            // the else branch, which zeroes all fee columns.
                            if (trang_thai.Text == "Hoàn thành")
                            {
                                dt7.Rows[i]["bang_cuoc"] = b_bcuoc;
                                string b_ma_kh_e = dt7.Rows[i]["ma_kh"].ToString();
                                // The customer code must exist in the cached customer table
                                // se.b_dt_ma_kh, compared on column ma. An unknown code stops the
                                // import.
                                System.Data.DataTable dtk = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", b_ma_kh_e);
                                if (dtk.Rows.Count > 0)
                                {
                                }
                                else
                                {
                                    MessageBox.Show("loi: Mã kh " + b_ma_kh_e + " chưa khai báo");
                                    return;
                                }

                                string b_loai_bp = dt7.Rows[i]["loai_bp"].ToString();
                                if (b_loai_bp == "")
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + dt7.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                                    return;
                                }

                                // int.Parse throws on a blank or non-numeric district. The outer
                                // catch then reports the row as i + 2 and stops.
                                int b_huyen = int.Parse(dt7.Rows[i]["huyen"].ToString());

                                string b_vung_sau = dt7.Rows[i]["vung_sau"].ToString();
                               
                                // A service value of "0" counts as none, so the extra-charge
                                // lookup below is skipped.
                                if (b_vung_sau == "0") b_vung_sau = "";
                                string b_kl = dt7.Rows[i]["kluong"].ToString();
                                string b_ma_tinh_gui = this.tinh_gui.Text;
                                int b_c_kd = 0;
                                // b_c_kd passes the two-character-code mode on to the charge
                                // procedures as 1, otherwise 0.
                                if (b_c_k == "C") b_c_kd = 1;
                                // The charge date comes from ngay_nh as it stands before the
                                // import. That field is overwritten with today's date only after
                                // the loop.
                                int b_ngay_so = chuyen.CNG_SO(this.ngay_nh.Text);
                                // P_CUOC_CHINH returns one row. Column 0 is the main charge, 1 is
                                // cuoc_phat, 2 is the surcharge percentage and 4 is cuoc_hx.
                                DataTable dt_cucoc = P_CUOC_CHINH(1, b_ma_kh_e, b_bcuoc, b_loai_bp, b_kl, b_tinh, b_huyen, b_c_kd, b_ma_tinh_gui, b_ngay_so);
                                if (dt7.Rows[0][0].ToString() == "0")
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + dt7.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước");
                                    return;
                                }
                                dt7.Rows[i]["cuoc_chinh"] = dt_cucoc.Rows[0][0].ToString();
                                dt7.Rows[i]["cuoc_phat"] = dt_cucoc.Rows[0][1].ToString();
                                dt7.Rows[i]["cuoc_hx"] = dt_cucoc.Rows[0][4].ToString();

                                // b_phu_phi is a percentage: the surcharge formulas below divide
                                // it by 100. It is a form field, so it keeps the last priced row's
                                // value after the loop.
                                b_phu_phi = chuyen.OBJ_N(dt_cucoc.Rows[0][2].ToString());
                                double b_cuoc_chinh, b_cuoc_bs, b_phu_phi_s, b_vat_s, b_dthu_s;
                                double b_tong_cuoc_tru_cuoc_bs = 0;
                                double b_cuoc_pha_tru_cuoc_bs = 0;
                                double b_cuoc_hx_tru_cuoc_bs = 0;
                                double b_vat_prs = 0;
                                string b_ma_tinh_gui_c = this.tinh_gui.Text;
                                // The vung_sau value has two meanings. A number above 100 is taken
                                // as the extra charge itself; for example, 15000 goes straight
                                // into cuoc_bs and vung_sau is reset to "0". Anything else,
                                // including text that fails to parse and leaves dv at 0, is priced
                                // as a service code through P_CUOC_DV.
                                if (b_vung_sau != "" & b_vung_sau != "0")
                                {
                                    int dv = 0;
                                    try
                                    {
                                        dv = chuyen_int(b_vung_sau);
                                    }
                                    catch
                                    {
                                    }

                                    if (dv > 100)
                                    {
                                        dt7.Rows[i]["cuoc_bs"] = dv;
                                        dt7.Rows[i]["vung_sau"] = "0";
                                    }
                                    else
                                    {
                                        DataTable dt_csg = P_CUOC_DV(2, b_ma_kh_e, b_bcuoc, b_vung_sau, b_kl, b_tinh, b_huyen, b_c_kd, "0", "0", b_ma_tinh_gui_c, b_ngay_so);
                                        if (dt_csg.Rows.Count > 0)
                                        {
                                            // A result with a single column is an error row; its
                                            // loi text is shown and the import stops.
                                            if (dt_csg.Columns.Count == 1)
                                            {
                                                MessageBox.Show(dt_csg.Rows[0]["loi"].ToString());
                                                return;
                                            }
                                            dt7.Rows[i]["cuoc_bs"] = dt_csg.Rows[0][0].ToString();
                                            dt7.Rows[i]["cuoc_phat_bs"] = dt_csg.Rows[0][1].ToString();
                                        }
                                    }

                                }

                                // Only a cod of exactly "0" skips the COD step. The value must be
                                // a whole number for int.Parse, which the rounding earlier
                                // provides. A blank value fails here and stops the import.
                                if (dt7.Rows[i]["cod"].ToString() != "0")
                                {
                                    int b_cod = 0;
                                    string b_so_hd = dt7.Rows[i]["so_hieu"].ToString();
                                    try
                                    {
                                        b_cod = int.Parse(dt7.Rows[i]["cod"].ToString());
                                    }
                                    catch (Exception)
                                    {
                                        MessageBox.Show("loi:tien cod dong " + i.ToString() + ":loi");
                                        return;
                                    }

                                    // The bill number doubles as the COD and invoice number, and
                                    // the COD amount becomes tien_hd.
                                    dt7.Rows[i]["so_cod"] = b_so_hd;
                                    dt7.Rows[i]["tien_hd"] = dt7.Rows[i]["cod"].ToString();
                                    dt7.Rows[i]["so_hd"] = b_so_hd;
                                    DataTable dt_cod = new DataTable();
                                    DataTable dt_cod_dtac = new DataTable();
                                    if (b_cod > 0)
                                    {
                                        // Units 180-185 and 300 use the per-parcel-type COD
                                        // procedure, which also takes loai_bp. The partner fee
                                        // always uses CPN_MA_COD_CT with the rate table in place
                                        // of the customer.
                                        if (je.ma_dvi == "181" || je.ma_dvi == "180" || je.ma_dvi == "182" || je.ma_dvi == "183" || je.ma_dvi == "184" || je.ma_dvi == "185" || je.ma_dvi == "300")
                                        {
                                            dt_cod = dbsql.Fdt_LKE(new object[] { b_ma_kh_e, b_cod, b_tinh, b_huyen, 0, b_loai_bp }, "CPN_MA_COD_SP_CT");
                                        }
                                        else
                                        {
                                            dt_cod = dbsql.Fdt_LKE(new object[] { b_ma_kh_e, b_cod, b_tinh, b_huyen, 0 }, "CPN_MA_COD_CT");
                                        }
                                        dt_cod_dtac = dbsql.Fdt_LKE(new object[] { b_bcuoc, b_cod, b_tinh, b_huyen, 0 }, "CPN_MA_COD_CT");

                                        try
                                        {
                                            dt7.Rows[i]["cuoc_cod"] = chuyen_int(dt_cod.Rows[0]["thu_ho"].ToString());
                                            dt7.Rows[i]["cuoc_ct"] = dt_cod.Rows[0]["chuyen_tien"].ToString();

                                            dt7.Rows[i]["cuoc_cod_dtac"] = chuyen_int(dt_cod_dtac.Rows[0]["thu_ho"].ToString());
                                            dt7.Rows[i]["cuoc_ct_dtac"] = dt_cod_dtac.Rows[0]["chuyen_tien"].ToString();

                                            // Both COD fees are added onto the extra charges. For
                                            // example, cuoc_bs 10000 with thu_ho 5000 and
                                            // chuyen_tien 3000 becomes 18000. The partner side
                                            // adds its fees to cuoc_phat_bs in the same way.
                                            dt7.Rows[i]["cuoc_bs"] = chuyen_int(dt7.Rows[i]["cuoc_bs"].ToString()) + chuyen_int(dt_cod.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_cod.Rows[0]["chuyen_tien"].ToString());
                                            dt7.Rows[i]["cuoc_phat_bs"] = chuyen_int(dt7.Rows[i]["cuoc_phat_bs"].ToString()) + chuyen_int(dt_cod_dtac.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_cod_dtac.Rows[0]["chuyen_tien"].ToString());
                                            // The note text gets the COD line in front of it
                                            // unless that exact text is already there, so a
                                            // repeated import does not add it twice. Unit 150
                                            // never gets it. An exception anywhere in this try
                                            // block is swallowed, leaving whatever columns were
                                            // already set.
                                            string ghi_chu_s = " Thu " + chuyen.CH_CSO(dt7.Rows[i]["tien_hd"].ToString(), -1) + "; ";
                                            if (!dt7.Rows[i]["ghi_chu"].ToString().Contains(ghi_chu_s))
                                            {
                                                if (je.ma_dvi == "150") { }
                                                else
                                                    dt7.Rows[i]["ghi_chu"] = ghi_chu_s + " " + dt7.Rows[i]["ghi_chu"].ToString();
                                            }
                                        }
                                        catch (Exception)
                                        { }
                                    }
                                }
                                // From here the amounts are doubles. tong_cuoc is first set to
                                // main plus extra charge and is overwritten further down.
                                b_cuoc_chinh = chuyen_int(dt7.Rows[i]["cuoc_chinh"].ToString());
                                b_cuoc_bs = chuyen_int(dt7.Rows[i]["cuoc_bs"].ToString());
                                dt7.Rows[i]["tong_cuoc"] = (b_cuoc_bs + b_cuoc_chinh).ToString();
                                b_vat_s = 0;
                                b_tong_cuoc_tru_cuoc_bs = 0;
                                // double.Parse throws on an empty cuoc_phat, and the outer catch
                                // then stops the import.
                                b_cuoc_pha_tru_cuoc_bs = double.Parse(dt7.Rows[i]["cuoc_phat"].ToString());
                                b_tong_cuoc_tru_cuoc_bs = b_cuoc_chinh + b_cuoc_bs;
                                // Worked example with main 20000, extra 5000 and surcharge 15
                                // percent. With ppnl_dv on: 25000 × 15 / 100 = 3750, rounded away
                                // from zero. With it off, only the main charge counts: 3000, using
                                // Math.Round's default to-even rule.
                                if (b_kt_pphi == "C")
                                {
                                    if (b_phung == "C") b_phu_phi_s = Math.Round(b_tong_cuoc_tru_cuoc_bs * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                    else b_phu_phi_s = Math.Round((b_tong_cuoc_tru_cuoc_bs - b_cuoc_hx_tru_cuoc_bs) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                }
                                else b_phu_phi_s = Math.Round(b_cuoc_chinh * b_phu_phi / 100);
                                //nghi dinh 17.2023
                                if (chuyen.CNG_SO(ngay_nh.Text) < 20230700)
                                {
                                    // The rate depends on the numeric charge date. A value below
                                    // 20230700 gets 10, anything else gets 8, and b_vat and
                                    // b_vat_dv always take the same value.
                                    b_vat = 10;
                                    b_vat_dv = 10;
                                }
                                else { b_vat = 8; b_vat_dv = 8; }
                                b_vat_prs = b_vat / 100;
                                // VND amounts keep three decimals. For other currencies the
                                // surcharge is recomputed on main plus extra charge whatever the
                                // flags, and VAT keeps four decimals.
                                if (this.ma_nt.Text == "VND")
                                {

                                    if (b_vat > 0)
                                    {
                                        if (b_vat_dv == 0)
                                            b_vat_s = Math.Round((b_cuoc_chinh + b_phu_phi_s) * b_vat_prs, 3, MidpointRounding.AwayFromZero) + Math.Round(b_cuoc_bs / (10 + b_vat_prs * 10), 3, MidpointRounding.AwayFromZero);
                                        else b_vat_s = Math.Round((b_tong_cuoc_tru_cuoc_bs + b_phu_phi_s) * b_vat_prs, 3, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        b_vat_s = Math.Round((b_tong_cuoc_tru_cuoc_bs + b_phu_phi_s) / (10 + b_vat_prs * 10), 3, MidpointRounding.AwayFromZero);
                                    }
                                }
                                else
                                {
                                    b_phu_phi_s = Math.Round(b_tong_cuoc_tru_cuoc_bs * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                                    if (b_vat > 0)
                                    {
                                        b_vat_s = Math.Round((b_tong_cuoc_tru_cuoc_bs + b_phu_phi_s) * b_vat_prs, 4, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        b_vat_s = Math.Round((b_tong_cuoc_tru_cuoc_bs + b_phu_phi_s) / (10 + b_vat_prs * 10), 3, MidpointRounding.AwayFromZero);
                                    }
                                }
                                // Revenue is charges plus surcharge, with VAT added on top when
                                // both rates are above zero.
                                b_dthu_s = b_tong_cuoc_tru_cuoc_bs + b_phu_phi_s;
                                if (b_vat > 0)
                                {
                                    if (b_vat_dv > 0) b_dthu_s = b_dthu_s + b_vat_s;
                                    else b_dthu_s = b_cuoc_chinh + Math.Round((b_cuoc_bs * 10) / (10 + b_vat * 10), 0, MidpointRounding.AwayFromZero) + b_phu_phi_s + b_vat_s;
                                }
                                // With the VAT box unchecked, VAT is written as 0 and revenue is
                                // only charges plus surcharge.
                                if (chk_vat.Checked == false)
                                {
                                    if (b_vat == 0)
                                    {
                                        b_cuoc_chinh = Math.Round((b_cuoc_chinh / (1 + b_vat_prs)), 0, MidpointRounding.AwayFromZero);
                                        b_cuoc_bs = Math.Round((b_cuoc_bs / (1 + b_vat_prs)), 0, MidpointRounding.AwayFromZero);
                                        b_tong_cuoc_tru_cuoc_bs = b_cuoc_chinh + b_cuoc_bs;
                                        b_phu_phi_s = Math.Round(b_phu_phi_s / (1 + b_vat_prs), 0, MidpointRounding.AwayFromZero);
                                    }
                                    b_vat_s = 0;
                                    b_dthu_s = b_tong_cuoc_tru_cuoc_bs + b_phu_phi_s;
                                }


                                // tong_cuoc is stored with the surcharge included but without VAT.
                                dt7.Rows[i]["tong_cuoc"] = (b_tong_cuoc_tru_cuoc_bs + b_phu_phi_s).ToString();
                                dt7.Rows[i]["cuoc_phat"] = b_cuoc_pha_tru_cuoc_bs.ToString();
                                dt7.Rows[i]["p_phi"] = b_phu_phi_s.ToString();
                                dt7.Rows[i]["vat"] = b_vat_s.ToString();
                                dt7.Rows[i]["dthu"] = b_dthu_s.ToString();
                                // For USD, dthu_qd is revenue multiplied by b_tg and rounded to a
                                // whole number away from zero. For any other currency it equals
                                // dthu.
                                if (this.ma_nt.Text == "USD") dt7.Rows[i]["dthu_qd"] = Math.Round(b_dthu_s * b_tg, 0, MidpointRounding.AwayFromZero).ToString();
                                else
                                    dt7.Rows[i]["dthu_qd"] = b_dthu_s.ToString();


                                dt7.Rows[i]["ch_ct"] = "1";
                                // Blank charge cells become "0" so later readers of these columns
                                // get a number.
                                if (dt7.Rows[i]["cuoc_bs"].ToString() == "") dt7.Rows[i]["cuoc_bs"] = "0";
                                if (dt7.Rows[i]["cuoc_phat"].ToString() == "") dt7.Rows[i]["cuoc_phat"] = "0";
                                if (dt7.Rows[i]["cuoc_phat_bs"].ToString() == "") dt7.Rows[i]["cuoc_phat_bs"] = "0";

                                // For the b_cty "C" units, a non-empty, non-zero doanh_thu from
                                // the sheet replaces the computed revenue. VAT is then taken back
                                // out of that gross figure.
                                if (b_cty == "C")
                                {
                                    if (dt7.Rows[i]["doanh_thu"].ToString() != "" & dt7.Rows[i]["doanh_thu"].ToString() != "0")
                                    {
                                        double b_dtt = double.Parse(dt7.Rows[i]["doanh_thu"].ToString());
                                        dt7.Rows[i]["dthu"] = b_dtt.ToString();
                                        if (this.ma_nt.Text == "USD") dt7.Rows[i]["dthu_qd"] = Math.Round(b_dtt * b_tg, 0, MidpointRounding.AwayFromZero).ToString();
                                        else
                                            dt7.Rows[i]["dthu_qd"] = b_dtt.ToString();
                                        if (b_vat_s > 0)
                                        {
                                            if (this.ma_nt.Text == "VND")
                                            {
                                                // Worked example with rate 8, so the divisor is 10 +
                                                // 0.08 × 10 = 10.8. Take doanh_thu 108000, extra
                                                // charge 0 and surcharge 0: VAT is 10000, tong_cuoc
                                                // 98000, cuoc_chinh 98000 and p_phi 0. The surcharge
                                                // is the leftover after main, extra and VAT, so the
                                                // parts always add back up to doanh_thu.
                                                b_vat_s = Math.Round(b_dtt / (10 + b_vat_prs * 10));
                                                dt7.Rows[i]["vat"] = b_vat_s;
                                                dt7.Rows[i]["tong_cuoc"] = b_dtt - b_vat_s;
                                                b_cuoc_chinh = Math.Round((b_dtt - b_vat_s - b_cuoc_bs) / (1 + b_phu_phi / 100));
                                                dt7.Rows[i]["cuoc_chinh"] = b_cuoc_chinh;
                                                dt7.Rows[i]["p_phi"] = b_dtt - b_vat_s - b_cuoc_bs - b_cuoc_chinh;
                                            }
                                            else
                                            {
                                                b_vat_s = Math.Round(b_dtt / (10 + b_vat_prs * 10), 2);
                                            }
                                        }
                                    }

                                }
                            }
                            else
                            {

                                // Rows that are not priced keep their bill number as COD and
                                // invoice number. Every amount is set to "0", and blank weights
                                // become "0".
                                dt7.Rows[i]["so_cod"] = dt7.Rows[i]["so_hieu"];
                                dt7.Rows[i]["so_hd"] = dt7.Rows[i]["so_hieu"];
                                dt7.Rows[i]["cuoc_cod"] = "0";
                                dt7.Rows[i]["cuoc_ct"] = "0";
                                dt7.Rows[i]["cuoc_cod_dtac"] = "0";
                                dt7.Rows[i]["cuoc_ct_dtac"] = "0";
                                dt7.Rows[i]["cuoc_bs"] = "0";
                                dt7.Rows[i]["cuoc_phat_bs"] = "0";
                                dt7.Rows[i]["tong_cuoc"] = "0";
                                dt7.Rows[i]["cuoc_phat"] = "0";
                                dt7.Rows[i]["p_phi"] = "0";
                                dt7.Rows[i]["vat"] = "0";
                                dt7.Rows[i]["dthu_qd"] = "0";
                                dt7.Rows[i]["dthu"] = "0";
                                if (dt7.Rows[i]["kluong"].ToString().Trim() == "")
                                {
                                    dt7.Rows[i]["kluong"] = "0";
                                }
                                if (dt7.Rows[i]["kluong_qd"].ToString().Trim() == "")
                                {
                                    dt7.Rows[i]["kluong_qd"] = "0";
                                }
                                dt7.Rows[i]["cuoc_hx"] = "0";
                                dt7.Rows[i]["cuoc_chinh"] = "0";
                                dt7.Rows[i]["tien_hd"] = "0";
                                dt7.Rows[i]["ch_ct"] = "1";
                                dt7.Rows[i]["cuoc_bs"] = "0";
                                dt7.Rows[i]["cuoc_phat"] = "0";
                                dt7.Rows[i]["cuoc_phat_bs"] = "0";
                            }
                        }
                        catch (Exception ex)
                        {
                            // The reported number is i + 2, so index 0 appears as row 2. One bad
                            // row ends the whole import.
                            MessageBox.Show(ex.Message + " lỗi dòng " + (i + 2).ToString());
                            return;
                        }
                    }

                    // The voucher name and date are set only after every row has passed. ngay_nh
                    // becomes today's date in dd/MM/yyyy form.
                    ten_ctu.Text = "Nhap tu dong" + DateTime.Now.ToString("dd/MM/yyyy");
                    ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                    // doanh_thu was only an input for the revenue override, so it is dropped
                    // before binding.
                    if (b_cty == "C")
                    {
                        bang.P_BO_COT(ref dt7, "doanh_thu");
                    }
                    // The table is copied into ultraDataSource1 and bound to gr_lke. b_excel = "C"
                    // is set before gr_sua, chung_tu_tong and P_DAT_STT run on the bound grid.
                    bang.bang_ultra(ref ultraDataSource1, dt7);
                    gr_lke.DataSource = ultraDataSource1;
                    btnchon.Visible = true;

                    b_excel = "C";
                    gr_sua(gr_lke);
                    chung_tu_tong(gr_lke);
                    grid2.P_DAT_STT(gr_lke);
                }
            }
            catch (Exception ex)
            {
                // Catches errors from opening or reading the file and from the setup steps before
                // the row loop. The row loop has its own catch.
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Returns the main charge as text, or "" when the procedure returns no rows. The region
        /// code passed to the procedure comes from khaithac.cuoc_vung for the current unit.
        /// </summary>
        private string tinh_cuoc_chinh(string b_tinh, string b_huyen, string b_kl, string b_bcuoc, string b_lbp, string b_ma_kh)
        {
            string rt;
            se.se_nsd je = se.Fse_KTRA();
            string b_dvi = je.ma_dvi;
            string b_vung = "K";
            // When vung_sp is "C", the parcel type doubles as the region argument; otherwise the
            // fixed value "K" is sent.
            if (lenh.FQL_KTRA("vung_sp") == "C")
            {
                b_vung = b_lbp;
            }
            int b_huyens = 0;
            // Only the exact string "1" maps to district flag 1. Any other text, "01" included,
            // maps to 0.
            if (b_huyen == "1") b_huyens = 1;
            string b_vung_cuoc = QuameFen.Classes.khaithac.cuoc_vung(1, b_vung, b_dvi, b_tinh, b_huyens, 0, b_ma_kh);
            object[] neno = new object[] { b_bcuoc, b_lbp, b_kl, b_vung_cuoc };
            System.Data.DataTable dt = dbsql.Fdt_LKE(neno, "CPN_GTRI_CUOC_CHINH_1");
            if (dt.Rows.Count > 0) rt = dt.Rows[0][0].ToString(); else rt = "";
            return rt;
        }

        /// <summary>
        /// An empty parameter string returns a new DataTable with no rows or columns and skips the
        /// database call. Callers must therefore check Rows.Count before they read the result.
        /// </summary>
        private System.Data.DataTable tinh_cuoc_bs(string b_tso)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            if (b_tso != "")
            {
                object[] neno = new object[] { b_tso };
                dt = dbsql.Fdt_LKE(neno, "CPN_TSC_GT");
            }
            return dt;
        }

    }
}
