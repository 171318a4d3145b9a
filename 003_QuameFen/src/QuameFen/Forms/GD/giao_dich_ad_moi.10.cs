/*
 * Reads a bill sheet the user picks into a DataTable, reshapes its columns and, when the voucher
 * status reads "Hoàn thành", prices every bill row before binding the table to the gr_lke grid.
 * nhap_file drives the whole flow in one pass: OLE DB read, removal of blank rows, an optional
 * stored-procedure rework for supplementary files (b_file_bstt == 1), province and customer
 * checks, main and extra charge lookups, COD fees, surcharge, VAT and revenue, then grid binding.
 * It shares state with the rest of the partial class, reading fields such as b_file_bstt,
 * b_kieu_cty and b_tg and the form controls, and writing fields such as b_so_id_ctu, b_so_id_sdbs,
 * b_id_dong_moi, b_phu_phi, b_vat, b_vat_dv and b_excel. Failures such as an unknown customer, a
 * missing bill type or a missing tariff show a message and return before the grid is changed.
 * tinh_cuoc_chinh and tinh_cuoc_bs are smaller helpers that return the results of stored-procedure
 * lookups.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using Cthuvien;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad_moi : fnhap
    {
        private void nhap_file()
        {
            // Sets b_so_id_ctu to "0" and sets b_so_id_sdbs to "1" for a supplementary import
            // (b_file_bstt == 1) and to "0" otherwise, before any file is chosen.
            b_so_id_ctu = "0";
            // b_tso_tool stays "K" unless the unit is in the list below. With "C", a non-zero
            // doanh_thu value in the sheet later replaces the computed revenue, and that column is
            // dropped before the table is bound.
            string b_tso_tool = "K";
            if (b_file_bstt == 1)
            {
                b_so_id_sdbs = "1";
            }
            else
                b_so_id_sdbs = "0";

            // b is the session record from Fse_KTRA. Its ma_dvi unit code selects the tool mode
            // here, the tariff override and the COD procedure further down.
            Cthuvien.se.se_nsd b = Cthuvien.se.Fse_KTRA();
            if ((b.ma_dvi == "180") || (b.ma_dvi == "181") || (b.ma_dvi == "182") || (b.ma_dvi == "183") || (b.ma_dvi == "184") || (b.ma_dvi == "185") || (b.ma_dvi == "830") || (b.ma_dvi == "831"))
            {
                b_tso_tool = "C";
            }
            string strFilePath = string.Empty;
            DataTable dtExcelDatatable = new DataTable();

            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            fileDialog.Title = "Select a Excel file";
            if (fileDialog.ShowDialog() == DialogResult.OK)
                strFilePath = fileDialog.FileName;

            // A cancelled dialog leaves the path empty, so the method returns before any form
            // state beyond the ids above is changed.
            if (strFilePath == string.Empty)
            {
                return;
            }
            // For .xls files, IMEX=1 with ImportMixedTypes=Text makes Jet return columns that mix
            // numbers and text as text. TypeGuessRows=100 limits the type sampling to the first
            // 100 rows.
            string cauhinh = @"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text";
            try
            {
                OleDbConnection objConn = new OleDbConnection();
                // The provider depends only on whether the path contains "xlsx": ACE 12.0 for
                // those, Jet 4.0 otherwise. Both read the sheet named Sheet1.
                if (strFilePath.Contains("xlsx"))
                {
                    objConn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + strFilePath + ";Extended Properties=\"Excel 12.0;IMEX=1;ImportMixedTypes=Text\";";
                }
                else
                {
                    objConn.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strFilePath + ";Extended Properties=\"" + cauhinh + "\";";
                }

                OleDbDataAdapter myAdap = new OleDbDataAdapter();
                // For b_kieu_cty "560", sheet headers are mapped by alias to the names used below
                // (so_bill to so_hieu, ten_nn to ten_kh, dt_nn to dien_thoai, dv to vung_sau).
                // Only units 830 and 831 also read doanh_thu. Other companies take every column as
                // named in the sheet, so their headers must already use these names.
                if (b_kieu_cty == "560")
                {
                    if ((b.ma_dvi == "830") || (b.ma_dvi == "831"))
                    {
                        myAdap = new OleDbDataAdapter("select stt, so_bill as so_hieu, bill_dtac,loai_bp, ma_kh, phong,tinh, ten_nn as ten_kh ,dt_nn as dien_thoai,  dchi, huyen, kluong, dv as vung_sau, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia,doanh_thu from [Sheet1$] ", objConn);
                    }
                    else
                    {
                         myAdap = new OleDbDataAdapter("select stt, so_bill as so_hieu, bill_dtac,loai_bp, ma_kh, phong,tinh, ten_nn as ten_kh ,dt_nn as dien_thoai,  dchi, huyen, kluong, dv as vung_sau, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from [Sheet1$] ", objConn);
                    }
                }
                else
                {
                    myAdap = new OleDbDataAdapter("select * from  [Sheet1$]", objConn);
                }
                myAdap.Fill(dtExcelDatatable);
                // The list names every sheet column the rest of the method reads. It is passed to
                // P_BO_COT with flag 1.
                bang.P_BO_COT(ref dtExcelDatatable, "stt,so_hieu,bill_dtac,loai_bp,ma_kh,phong,tinh,ten_kh,dchi,huyen,kluong,vung_sau,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu,dien_thoai", 1);
                // The sheet's ghi_chu column is renamed cuoc_chinh. For completed vouchers its
                // text is copied into the new ghi_chu column added below, so the note survives
                // after cuoc_chinh is overwritten with the priced main charge.
                bang.P_DOI_TENCOL(ref dtExcelDatatable, "ghi_chu", "cuoc_chinh");
                if (trang_thai.Text == "Hoàn thành" & b_file_bstt == 0)
                {
                    bang.P_DON(ref dtExcelDatatable, "ma_kh");
                }
                // A row with both customer code and bill number blank is tagged "xoa" in ma_kh.
                // The P_BO_HANG call that follows is given that column and value.
                for (int j = 0; j < dtExcelDatatable.Rows.Count; j++)
                {
                    if ((dtExcelDatatable.Rows[j]["ma_kh"].ToString().Trim() == "") & (dtExcelDatatable.Rows[j]["so_hieu"].ToString().Trim() == ""))
                    {
                        dtExcelDatatable.Rows[j]["ma_kh"] = "xoa";
                    }
                }
                bang.P_BO_HANG(ref dtExcelDatatable, "ma_kh", "xoa");
                // Columns added by name only are string-typed, so numbers assigned later (charges,
                // VAT, revenue) are stored as their text form, for example 7360.0 as "7360". cot_1
                // is needed only for the P_DOI_VTRI moves and is dropped again right after them.
                dtExcelDatatable.Columns.Add("cot_1");
                dtExcelDatatable.Columns.Add("cuoc_bs");
                dtExcelDatatable.Columns.Add("p_phi");
                dtExcelDatatable.Columns.Add("tong_cuoc", typeof(string));
                dtExcelDatatable.Columns.Add("vat");
                dtExcelDatatable.Columns.Add("dthu");
                dtExcelDatatable.Columns.Add("ghi_chu");
                dtExcelDatatable.Columns.Add("ch_ct");
                dtExcelDatatable.Columns.Add("so_id");
                dtExcelDatatable.Columns.Add("ma_dvi");
                dtExcelDatatable.Columns.Add("ma_dvi_htai");
                dtExcelDatatable.Columns.Add("ten_ctu");
                dtExcelDatatable.Columns.Add("so_id_ctu");

                dtExcelDatatable.Columns.Add("ngay_ht");
                dtExcelDatatable.Columns.Add("nsd");
                dtExcelDatatable.Columns.Add("bang_cuoc");
                dtExcelDatatable.Columns.Add("cuoc_phat");
                dtExcelDatatable.Columns.Add("cuoc_phat_bs");
                dtExcelDatatable.Columns.Add("c_k");
                dtExcelDatatable.Columns.Add("ma_tinh");
                dtExcelDatatable.Columns.Add("dthu_qd");
                dtExcelDatatable.Columns.Add("cuoc_hx");
                dtExcelDatatable.Columns.Add("knoi");
                dtExcelDatatable.Columns.Add("so_cod");
                dtExcelDatatable.Columns.Add("tien_hd");
                dtExcelDatatable.Columns.Add("so_hd");
                dtExcelDatatable.Columns.Add("cuoc_cod");
                dtExcelDatatable.Columns.Add("cuoc_ct");
                dtExcelDatatable.Columns.Add("cuoc_cod_dtac");
                dtExcelDatatable.Columns.Add("cuoc_ct_dtac");
                bang.P_DOI_VTRI(ref dtExcelDatatable, "cuoc_bs", "pt_tt");
                bang.P_DOI_VTRI(ref dtExcelDatatable, "p_phi", "kluong_qd");
                bang.P_DOI_VTRI(ref dtExcelDatatable, "tong_cuoc", "ng_nhan");
                bang.P_DOI_VTRI(ref dtExcelDatatable, "vat", "ng_phat");
                bang.P_DOI_VTRI(ref dtExcelDatatable, "dthu", "khai_gia");
                bang.P_DOI_VTRI(ref dtExcelDatatable, "ghi_chu", "cot_1");
                bang.P_BO_COT(ref dtExcelDatatable, "cot_1");

                // The table is named "bill" before it is turned into XML for the supplementary
                // procedure.
                dtExcelDatatable.TableName = "bill";
                // For a supplementary file, the whole table is replaced by the procedure's result.
                // Every later step therefore relies on that result carrying the same column names
                // (so_id, tinh, ma_kh, cod, so_hieu and the charge columns).
                if (b_file_bstt == 1)
                {
                    string s = bang.bang_xml(dtExcelDatatable);
                    DataTable bstt_excel;
                    if (b_kieu_cty == "560")
                    {
                        bstt_excel = dbsql.Fdt_LKE(s, "CPN_BSTT_EXCEL_NH_560");
                    }
                    else
                    {
                        bstt_excel = dbsql.Fdt_LKE(s, "CPN_BSTT_EXCEL_NH");
                    }
                    dtExcelDatatable = bstt_excel;
                }
                
                // b_tso_kv "K" means tinh values are looked up in se.b_dt_tinh to get ma_tinh. "C"
                // means the value is stored as ma_tinh unchanged and phai_debit becomes 1 for the
                // charge lookups.
                string b_tso_kv;
                    b_tso_kv = "K";
                int b_so= 0, b_so_truoc= 0;
                if (trang_thai.Text == "Hoàn thành")
                { 

                    // Every row's tinh length is compared with the first row's length, because
                    // b_so_truoc is set only at i == 0. For example, a first row "HAN" (3
                    // characters) followed by "01" at index 4 stops the import with "Lỗi nơi đến
                    // dòng 4". A 2-character first row requires every row to be 2 characters long.
                    for (int i = 0; i < dtExcelDatatable.Rows.Count; i++)
                    {
                        if (i == 0)
                        {
                            b_so_truoc = dtExcelDatatable.Rows[i]["tinh"].ToString().Length;
                        }
                        b_so = dtExcelDatatable.Rows[i]["tinh"].ToString().Length;
                        if ((b_so_truoc == 3) & (b_so == 2))
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                            return;
                        }
                        if ((b_so_truoc == 2) & (b_so != 2))
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                            return;
                        }
                        if (b_so == 2)
                        {
                            b_tso_kv = "C";
                        }
                        // Copies the sheet's note, now held in cuoc_chinh, into ghi_chu before
                        // cuoc_chinh is repriced.
                        dtExcelDatatable.Rows[i]["ghi_chu"] = dtExcelDatatable.Rows[i]["cuoc_chinh"].ToString();
                        try
                        {
                            // Rounds the COD amount to a whole number so that the later int.Parse
                            // accepts it. A value that cannot be parsed only shows a message here
                            // and the loop goes on; the pricing step then stops on it.
                            dtExcelDatatable.Rows[i]["cod"] = Math.Round(double.Parse(dtExcelDatatable.Rows[i]["cod"].ToString()));
                        }
                        catch
                        {
                            MessageBox.Show("loi:tien cod bill thu " + (i + 1).ToString() + ":loi");
                        }
                    }
                }
                DataTable dt_excel = dtExcelDatatable.Copy();
                bang.P_BO_COT(ref dt_excel, new string[] { "so_hieu", "khai_gia" }, 1);
                // khai_gia is taken out of the table that goes to the grid.
                bang.P_BO_COT(ref dtExcelDatatable, "khai_gia");
                bang.P_CH_GTRI(ref dtExcelDatatable, "cuoc_chinh", "ghi_chu");
                string b_ma_kh = "";
                int b_kl = 0;
                Cthuvien.se.se_nsd bien = b;
                // The tariff comes from the ma_bcuoc combo unless the unit code matches one of the
                // lists below. Later checks win. For example, unit 530 always prices with "VIPTP"
                // and unit 630 with "ASEAN", whatever the combo shows.
                string b_bcuoc = ma_bcuoc.SelectedValue.ToString();
                if ((bien.ma_dvi == "650") || (bien.ma_dvi == "710") || (bien.ma_dvi == "720") || (bien.ma_dvi == "730") || (bien.ma_dvi == "740") || (bien.ma_dvi == "170") || (bien.ma_dvi == "171") || (bien.ma_dvi == "172") || (bien.ma_dvi == "680") || (bien.ma_dvi == "681") || (bien.ma_dvi == "682") || (bien.ma_dvi == "683") || (bien.ma_dvi == "684") || (bien.ma_dvi == "685") || (bien.ma_dvi == "686") || (bien.ma_dvi == "687") || (bien.ma_dvi == "688") || (bien.ma_dvi == "689") || (bien.ma_dvi == "690") || (bien.ma_dvi == "691") || (bien.ma_dvi == "760") || (bien.ma_dvi == "180") || (bien.ma_dvi == "181") || (bien.ma_dvi == "182") || (bien.ma_dvi == "183") || (bien.ma_dvi == "184") || (bien.ma_dvi == "110") || (bien.ma_dvi == "120") || (bien.ma_dvi == "150") || (bien.ma_dvi == "190") || (bien.ma_dvi == "144") || (bien.ma_dvi == "141") || (bien.ma_dvi == "641") || (bien.ma_dvi == "140") || (bien.ma_dvi == "280") || (bien.ma_dvi == "300") || (bien.ma_dvi == "260") || (bien.ma_dvi == "310") || (bien.ma_dvi == "320") || (bien.ma_dvi == "330") || (bien.ma_dvi == "350") || (bien.ma_dvi == "642") || (bien.ma_dvi == "380") || (bien.ma_dvi == "390") || (bien.ma_dvi == "400") || (bien.ma_dvi == "290") || (bien.ma_dvi == "420") || (bien.ma_dvi == "430") || (bien.ma_dvi == "440") || (bien.ma_dvi == "460") || (bien.ma_dvi == "500") || (bien.ma_dvi == "220") || (bien.ma_dvi == "340") || (bien.ma_dvi == "660") || (bien.ma_dvi == "631") || (bien.ma_dvi == "550") || (bien.ma_dvi == "510") || (bien.ma_dvi == "580") || (bien.ma_dvi == "240") || (bien.ma_dvi == "590") || (bien.ma_dvi == "360") || (bien.ma_dvi == "570") || (bien.ma_dvi == "820") || (bien.ma_dvi == "100") || (bien.ma_dvi=="531") || (bien.ma_dvi == "480")
                    ||bien.ma_dvi == "150")
                    b_bcuoc= "TUPHAT";
                if ((bien.ma_dvi == "260") || (bien.ma_dvi == "261") || (bien.ma_dvi== "262"))
                    b_bcuoc = "TUPHAT" ;
                if ((bien.ma_dvi == "530") || (bien.ma_dvi == "533") || (bien.ma_dvi == "534")|| (bien.ma_dvi == "535") )
                    b_bcuoc = "VIPTP";
                if ((bien.ma_dvi == "630"))
                    b_bcuoc= "ASEAN" ;
                if (trang_thai.Text == "Hoàn thành")
                {
                    bang.P_DON(ref dtExcelDatatable, "ma_kh");

                }
                // Option ppnl_dv decides whether the surcharge is based on main plus extra charges
                // ("C") or on the main charge only. Option ppnl_cod is read into b_loai_cod and
                // switches between the two rounding formulas for the combined base.
                string b_ltru = "K";
                string b_loai_cod = "K";
                if (Cthuvien.lenh.FQL_KTRA("ppnl_dv") == "C") b_ltru = "C";
                if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C") b_loai_cod = "C";
                // Rows without an id get sequential ids starting at 10001. For example, three new
                // rows get 10001, 10002 and 10003, while rows that already carry an id keep it.
                b_id_dong_moi = 10001;
                for (int i = 0; i < dtExcelDatatable.Rows.Count; i++)
                {
                    try
                    {
                        if ((dtExcelDatatable.Rows[i]["so_id"].ToString() == "0") || (dtExcelDatatable.Rows[i]["so_id"].ToString().Trim() == ""))
                        {

                            dtExcelDatatable.Rows[i]["so_id"] = b_id_dong_moi;
                            b_id_dong_moi++;
                        }
                        string b_tinh = dtExcelDatatable.Rows[i]["tinh"].ToString().Trim();
                        if (b_tinh != "")
                        {
                            DataTable dt = new DataTable();
                            if (b_tso_kv == "K")
                            {
                                // In "K" mode, tinh must match ma_tinh in se.b_dt_tinh. The first
                                // column of the first match becomes the row's ma_tinh.
                                dt = bang.Fdt_LOC(se.b_dt_tinh, "ma_tinh", b_tinh);
                            }
                            string b_ma = b_tinh;
                            try
                            {
                                if (b_tso_kv == "K")
                                {
                                    // With no match, Rows[0] throws, so the catch below reports
                                    // the 1-based row number and ends the import.
                                    b_ma = dt.Rows[0][0].ToString();
                                }
                                dtExcelDatatable.Rows[i]["ma_tinh"] = b_ma;

                            }
                            catch
                            {
                                MessageBox.Show("Lỗi:mã tỉnh dòng" + (i + 1).ToString());
                                return;
                            }
                        }
                        // Only completed vouchers are priced. Other statuses fall to the else
                        // branch, which zeroes every charge column.
                        if (trang_thai.Text == "Hoàn thành")
                        {
                            dtExcelDatatable.Rows[i]["bang_cuoc"] = b_bcuoc;
                            b_ma_kh = dtExcelDatatable.Rows[i]["ma_kh"].ToString();
                            // The customer code must exist in column "ma" of se.b_dt_ma_kh. The
                            // empty branch means a found customer needs no further action here.
                            DataTable dt_makh = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", b_ma_kh);
                            if (dt_makh.Rows.Count > 0)
                            {

                            }
                            else
                            {
                                MessageBox.Show("loi: Mã kh " + b_ma_kh + " chưa khai báo");
                                return;
                            }
                            string b_lbp = dtExcelDatatable.Rows[i]["loai_bp"].ToString();
                            if (b_lbp == "")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dtExcelDatatable.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                                return ;
                            }
                            // The huyen column must hold an integer. It is passed as b_kl to the
                            // charge and COD lookups, and a non-numeric value throws into the row
                            // catch at the end of the loop.
                            b_kl = int.Parse(dtExcelDatatable.Rows[i]["huyen"].ToString());
                            // vung_sau (the sheet's dv column for company 560) holds either a
                            // service code or an extra-charge amount. "0" is treated as empty.
                            string b_tgu = dtExcelDatatable.Rows[i]["vung_sau"].ToString();
                            if (b_tgu == "0") b_tgu = "";
                            string b_kl1 = dtExcelDatatable.Rows[i]["kluong"].ToString();
                            string b_tine = tinh_gui.Text;
                            int phai_debit = 0;
                            if (b_tso_kv == "C") phai_debit = 1;
                            int b_ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
                            // From P_CUOC_CHINH's first row, column 0 is the main charge ("0"
                            // means no tariff found and stops the import), column 1 is cuoc_phat,
                            // column 2 is the surcharge percent kept in b_phu_phi, and column 4 is
                            // cuoc_hx.
                            DataTable pic = P_CUOC_CHINH(1, b_ma_kh, b_bcuoc, b_lbp, b_kl1, b_tinh, b_kl, phai_debit, b_tine, b_ngay);
                            if (pic.Rows[0][0].ToString() == "0")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dtExcelDatatable.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước");
                                return ;
                            }
                            dtExcelDatatable.Rows[i]["cuoc_chinh"] = pic.Rows[0][0].ToString();
                            dtExcelDatatable.Rows[i]["cuoc_phat"] = pic.Rows[0][1].ToString();
                            dtExcelDatatable.Rows[i]["cuoc_hx"] = pic.Rows[0][4].ToString();
                            b_phu_phi = chuyen.OBJ_N(pic.Rows[0][2].ToString());

                            string b_tine_td = tinh_gui.Text;
                            // A numeric vung_sau above 100 is taken as an amount: "25000" gives
                            // cuoc_bs 25000 and resets vung_sau to "0". A value of 100 or less, or
                            // one chuyen_int cannot convert (b_tien_tu stays 0), is looked up as a
                            // service code through P_CUOC_DV.
                            if ((b_tgu != "") && (b_tgu != "0"))
                            {

                                int b_tien_tu = 0;
                                try
                                {
                                    b_tien_tu = chuyen_int(b_tgu);
                                }
                                catch
                                {
                                }
                                if (b_tien_tu > 100)
                                {
                                    dtExcelDatatable.Rows[i]["cuoc_bs"] = b_tien_tu;
                                    dtExcelDatatable.Rows[i]["vung_sau"] = "0";
                                }
                                else
                                {
                                    DataTable b_td = P_CUOC_DV(2, b_ma_kh, b_bcuoc, b_tgu, b_kl1, b_tinh, b_kl, phai_debit, "0", "0", b_tine_td, b_ngay);
                                    if (b_td.Rows.Count > 0)
                                    {
                                        // A single-column result from P_CUOC_DV carries an error
                                        // text in "loi". That text is shown and the import ends.
                                        if (b_td.Columns.Count==1)
                                        {
                                            MessageBox.Show(b_td.Rows[0]["loi"].ToString());
                                            return;
                                        }
                                        dtExcelDatatable.Rows[i]["cuoc_bs"] = b_td.Rows[0][0].ToString();
                                        dtExcelDatatable.Rows[i]["cuoc_phat_bs"] = b_td.Rows[0][1].ToString();

                                    }
                                }
                            }
                            // Any cod value other than "0" must parse as an integer. An empty cell
                            // also fails here and stops the import with the 0-based row index.
                            // Negative amounts get the bill references but no COD fees.
                            if (dtExcelDatatable.Rows[i]["cod"].ToString() != "0")
                            {
                                int b_tien_cod = 0;
                                string so_hieu = dtExcelDatatable.Rows[i]["so_hieu"].ToString();
                                try
                                {
                                    b_tien_cod = int.Parse(dtExcelDatatable.Rows[i]["cod"].ToString());
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("loi:tien cod dong " + i.ToString() + ":loi");
                                    return;
                                }
                                // The bill number is used both as the COD number and the invoice
                                // number, and tien_hd keeps the COD amount.
                                dtExcelDatatable.Rows[i]["so_cod"] = so_hieu;
                                dtExcelDatatable.Rows[i]["tien_hd"] = dtExcelDatatable.Rows[i]["cod"].ToString();
                                dtExcelDatatable.Rows[i]["so_hd"] = so_hieu;
                                DataTable cod_min = new DataTable();
                                DataTable cod_dt = new DataTable();
                                if (b_tien_cod > 0)
                                {
                                    // For units 180 to 185 and 300, the customer-side COD fee also
                                    // depends on the bill type (CPN_MA_COD_SP_CT with b_lbp).
                                    // Other units use CPN_MA_COD_CT keyed by customer.
                                    if ((bien.ma_dvi == "181") || (bien.ma_dvi == "180") || (bien.ma_dvi == "182") || (bien.ma_dvi == "183") || (bien.ma_dvi == "184") || (bien.ma_dvi == "185") || (bien.ma_dvi == "300"))
                                    {
                                        object[] tu_cod_sp = new object[] { b_ma_kh, b_tien_cod, b_tinh, b_kl, 0, b_lbp };
                                        cod_min = dbsql.Fdt_LKE(tu_cod_sp, "CPN_MA_COD_SP_CT");
                                    }
                                    else
                                    {
                                        object[] tu_cod_sp = new object[] { b_ma_kh, b_tien_cod, b_tinh, b_kl, 0 };
                                        cod_min = dbsql.Fdt_LKE(tu_cod_sp, "CPN_MA_COD_CT");
                                    }
                                    // The partner-side fee uses the same procedure but is keyed by
                                    // the tariff code instead of the customer.
                                    object[] tu_cod = new object[] { b_bcuoc, b_tien_cod, b_tinh, b_kl, 0 };
                                    cod_dt = dbsql.Fdt_LKE(tu_cod, "CPN_MA_COD_CT");
                                    // If either COD lookup returns no rows, the exception is
                                    // swallowed. Fields assigned before the failure keep their
                                    // values, the rest keep earlier values, and the row is still
                                    // priced.
                                    try
                                    {
                                        dtExcelDatatable.Rows[i]["cuoc_cod"] = chuyen_int(cod_min.Rows[0]["thu_ho"].ToString());
                                        dtExcelDatatable.Rows[i]["cuoc_ct"] = cod_min.Rows[0]["chuyen_tien"].ToString();
                                        dtExcelDatatable.Rows[i]["cuoc_cod_dtac"] = chuyen_int(cod_dt.Rows[0]["thu_ho"].ToString());
                                        dtExcelDatatable.Rows[i]["cuoc_ct_dtac"] = cod_dt.Rows[0]["chuyen_tien"].ToString();
                                        // Customer-side COD fees are added onto the extra charge.
                                        // For example, cuoc_bs 10000 + thu_ho 15000 + chuyen_tien
                                        // 5000 gives 30000. cuoc_phat_bs gets the partner-side
                                        // fees in the same way.
                                        dtExcelDatatable.Rows[i]["cuoc_bs"] = chuyen_int(dtExcelDatatable.Rows[i]["cuoc_bs"].ToString()) + chuyen_int(cod_min.Rows[0]["thu_ho"].ToString()) + chuyen_int(cod_min.Rows[0]["chuyen_tien"].ToString());
                                        dtExcelDatatable.Rows[i]["cuoc_phat_bs"] = chuyen_int(dtExcelDatatable.Rows[i]["cuoc_phat_bs"].ToString()) + chuyen_int(cod_dt.Rows[0]["thu_ho"].ToString()) + chuyen_int(cod_dt.Rows[0]["chuyen_tien"].ToString());
                                        // The note is prefixed with " Thu <amount>; " unless it
                                        // already contains that exact text, so pricing the same
                                        // note again does not repeat it. Unit 150 never gets the
                                        // prefix.
                                        string thu_ho_chq = " Thu " + Cthuvien.chuyen.CH_CSO(dtExcelDatatable.Rows[i]["tien_hd"].ToString(), -1)+"; ";
                                        if (!dtExcelDatatable.Rows[i]["ghi_chu"].ToString().Contains(thu_ho_chq))
                                        {
                                            if (bien.ma_dvi == "150")
                                            {

                                            }
                                            else
                                            {
                                                dtExcelDatatable.Rows[i]["ghi_chu"] = thu_ho_chq + " " + dtExcelDatatable.Rows[i]["ghi_chu"].ToString();
                                            }
                                               
                                        } 
                                    }
                                    catch (Exception)
                                    {

                                    }



                                }

                            }
                            double cuoc_chinh = chuyen_int(dtExcelDatatable.Rows[i]["cuoc_chinh"].ToString());
                            double cuoc_bs = chuyen_int(dtExcelDatatable.Rows[i]["cuoc_bs"].ToString());
                            // tong_cuoc is set here to main plus extra charge and is overwritten
                            // further down to include the surcharge.
                            dtExcelDatatable.Rows[i]["tong_cuoc"] = (cuoc_bs + cuoc_chinh).ToString();
                            double b_ps_f = 0;
                            double b_vat_f = 0;
                            double b_vat_p = 0;
                            double b_vat_r = 0;

                            double cuoc_full = cuoc_chinh + cuoc_bs;
                            double cuoc_phat = double.Parse(dtExcelDatatable.Rows[i]["cuoc_phat"].ToString());
                            // Surcharge example with cuoc_chinh 50000, cuoc_bs 30000 and b_phu_phi
                            // 15. With ppnl_dv on, 80000 × 15 / 100 = 12000. With it off, only the
                            // main charge counts: 50000 × 15 / 100 = 7500, rounded with
                            // Math.Round's default to-even rule. b_vat_p is 0 in this method.
                            if (b_ltru == "C")
                            {
                                if (b_loai_cod == "C")
                                    b_ps_f = Math.Round(cuoc_full * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                else
                                    b_ps_f = Math.Round((cuoc_full - b_vat_p) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                                b_ps_f = Math.Round(cuoc_chinh * b_phu_phi / 100);
                            // The VAT rate depends on the numeric form of the ngay_nh date: 10
                            // percent before the cut-off value compared here, 8 percent from it
                            // on. The rate is also written to the b_vat and b_vat_dv fields, so
                            // the last row processed leaves its rate there.
                            if (Cthuvien.chuyen.CNG_SO(ngay_nh.Text)<20230700)
                            {
                                b_vat = 10;
                                b_vat_dv = 10;
                            }
                            else
                            {
                                b_vat = 8;
                                b_vat_dv = 8;
                            }
                            
                            // b_vat_r is the rate as a fraction, for example 0.08.
                            b_vat_r = b_vat / 100;
                            // For VND, VAT is charged on main plus extra plus surcharge, rounded
                            // to 3 decimals. For example, (80000 + 12000) × 0.08 = 7360.
                            if (ma_nt.Text == "VND")
                            {
                                if (b_vat > 0)
                                {
                                    if (b_vat_dv == 0)
                                        b_vat_f = Math.Round((cuoc_chinh + b_ps_f) * b_vat_r, 3, MidpointRounding.AwayFromZero) + Math.Round(cuoc_bs / (10 + b_vat_r * 10), 3, MidpointRounding.AwayFromZero);
                                    else
                                        b_vat_f = Math.Round((cuoc_full + b_ps_f) * b_vat_r, 3, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    b_vat_f = Math.Round((cuoc_full + b_ps_f) / (10 + b_vat_r * 10), 3, MidpointRounding.AwayFromZero);
                                }
                            }
                            else
                            {
                                // For other currencies, the surcharge is always based on main plus
                                // extra charges at 3 decimals, whatever ppnl_dv says, and VAT is
                                // kept to 4 decimals.
                                b_ps_f = Math.Round((cuoc_full) * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                                if (b_vat > 0)
                                {
                                    b_vat_f = Math.Round((cuoc_full + b_ps_f) * b_vat_r, 4, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    b_vat_f = Math.Round((cuoc_full + b_ps_f) / (10 + b_vat_r * 10), 3, MidpointRounding.AwayFromZero);

                                }
                            }
                            
                            // Revenue is charges plus surcharge plus VAT. The example above gives
                            // 80000 + 12000 + 7360 = 99360.
                            double dthu_f = cuoc_full + b_ps_f;
                            if (b_vat > 0)
                            {
                                if (b_vat_dv > 0)
                                    dthu_f = dthu_f + b_vat_f;
                                else
                                {
                                    dthu_f = cuoc_chinh + Math.Round(cuoc_bs / (10 + b_vat * 10) * 10, 0, MidpointRounding.AwayFromZero) + b_ps_f + b_vat_f;
                                }

                            }
                            // With chk_vat unchecked, VAT is zeroed and revenue is charges plus
                            // surcharge only (92000 in the example).
                            if (!chk_vat.Checked)
                            {
                                if (b_vat == 0)
                                {
                                    cuoc_chinh = Math.Round(cuoc_chinh / (1 + b_vat_r), 0, MidpointRounding.AwayFromZero);
                                    cuoc_bs = Math.Round(cuoc_bs / (1 + b_vat_r), 0, MidpointRounding.AwayFromZero);
                                    cuoc_full = cuoc_chinh + cuoc_bs;
                                    b_ps_f = Math.Round(b_ps_f / (1 + b_vat_r), 0, MidpointRounding.AwayFromZero);
                                }
                                
                                b_vat_f = 0;
                                dthu_f = cuoc_full + b_ps_f;
                            }
                            // tong_cuoc is finally main plus extra plus surcharge, without VAT.
                            dtExcelDatatable.Rows[i]["tong_cuoc"] = cuoc_full + b_ps_f;
                            dtExcelDatatable.Rows[i]["cuoc_phat"] = cuoc_phat;
                            dtExcelDatatable.Rows[i]["p_phi"] = b_ps_f;
                            dtExcelDatatable.Rows[i]["vat"] = b_vat_f;
                            dtExcelDatatable.Rows[i]["dthu"] = dthu_f;
                            // For USD, dthu_qd is revenue multiplied by b_tg and rounded to whole
                            // units. For any other currency it equals dthu.
                            if (ma_nt.Text == "USD")
                            {
                                dtExcelDatatable.Rows[i]["dthu_qd"] = Math.Round(dthu_f * b_tg, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                dtExcelDatatable.Rows[i]["dthu_qd"] = dthu_f;
                            }

                            dtExcelDatatable.Rows[i]["ch_ct"] = "1";

                            // Blank extra and partner charges are stored as "0" so that every row
                            // has a numeric value in these columns.
                            if (dtExcelDatatable.Rows[i]["cuoc_bs"].ToString() == "") dtExcelDatatable.Rows[i]["cuoc_bs"] = "0";
                            if (dtExcelDatatable.Rows[i]["cuoc_phat"].ToString() == "") dtExcelDatatable.Rows[i]["cuoc_phat"] = "0";
                            if (dtExcelDatatable.Rows[i]["cuoc_phat_bs"].ToString() == "") dtExcelDatatable.Rows[i]["cuoc_phat_bs"] = "0";
                            // In tool mode, a non-zero doanh_thu replaces dthu and dthu_qd. For
                            // VND with VAT, the other columns are recomputed from it. For example,
                            // doanh_thu 108000 at 8 percent gives vat 108000 / 10.8 = 10000 and
                            // tong_cuoc 98000. With cuoc_bs 0 and b_phu_phi 15, cuoc_chinh = 98000
                            // / 1.15 ≈ 85217 and p_phi = 98000 − 85217 = 12783.
                            if (b_tso_tool == "C")
                            {
                                if (dtExcelDatatable.Rows[i]["doanh_thu"].ToString() != "" & dtExcelDatatable.Rows[i]["doanh_thu"].ToString() != "0")
                                {
                                    double b_ccu = double.Parse(dtExcelDatatable.Rows[i]["doanh_thu"].ToString());
                                    dtExcelDatatable.Rows[i]["dthu"] = b_ccu.ToString();
                                    if (ma_nt.Text == "USD")
                                    {
                                        dtExcelDatatable.Rows[i]["dthu_qd"] = Math.Round(b_ccu * b_tg, 0, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        dtExcelDatatable.Rows[i]["dthu_qd"] = b_ccu;
                                    }
                                    if (b_vat_f > 0)
                                    {
                                        if (ma_nt.Text == "VND")
                                        {
                                            b_vat_f = Math.Round(b_ccu / (10 + b_vat_r * 10));
                                            dtExcelDatatable.Rows[i]["vat"] = b_vat_f;
                                            dtExcelDatatable.Rows[i]["tong_cuoc"] = b_ccu - b_vat_f;
                                            cuoc_chinh = Math.Round((b_ccu - b_vat_f - cuoc_bs) / (1 + b_phu_phi / 100));
                                            dtExcelDatatable.Rows[i]["cuoc_chinh"] = cuoc_chinh;
                                            dtExcelDatatable.Rows[i]["p_phi"] = b_ccu - b_vat_f - cuoc_bs - cuoc_chinh;
                                        }
                                        else
                                        {
                                            b_vat_f = Math.Round(b_ccu / (10 + b_vat_r * 10), 2);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Rows of a voucher that is not completed keep their bill references
                            // but get zero charges, and blank weights become "0".
                            dtExcelDatatable.Rows[i]["so_cod"] = dtExcelDatatable.Rows[i]["so_hieu"];
                            dtExcelDatatable.Rows[i]["so_hd"] = dtExcelDatatable.Rows[i]["so_hieu"];
                            dtExcelDatatable.Rows[i]["cuoc_cod"] = "0";
                            dtExcelDatatable.Rows[i]["cuoc_ct"] = "0";
                            dtExcelDatatable.Rows[i]["cuoc_cod_dtac"] = "0";
                            dtExcelDatatable.Rows[i]["cuoc_ct_dtac"] = "0";

                            dtExcelDatatable.Rows[i]["cuoc_bs"] = "0";
                            dtExcelDatatable.Rows[i]["cuoc_phat_bs"] = "0";
                            dtExcelDatatable.Rows[i]["tong_cuoc"] = "0";
                            dtExcelDatatable.Rows[i]["cuoc_phat"] = "0";
                            dtExcelDatatable.Rows[i]["p_phi"] = "0";
                            dtExcelDatatable.Rows[i]["vat"] = "0";
                            dtExcelDatatable.Rows[i]["dthu_qd"] = "0";
                            dtExcelDatatable.Rows[i]["dthu"] = "0";
                            if (dtExcelDatatable.Rows[i]["kluong"].ToString().Trim() == "")
                            {
                                dtExcelDatatable.Rows[i]["kluong"] = "0";
                            }
                            if (dtExcelDatatable.Rows[i]["kluong_qd"].ToString().Trim() == "")
                            {
                                dtExcelDatatable.Rows[i]["kluong_qd"] = "0";
                            }
                            dtExcelDatatable.Rows[i]["cuoc_hx"] = "0";
                            dtExcelDatatable.Rows[i]["cuoc_chinh"] = "0";
                            dtExcelDatatable.Rows[i]["tien_hd"] = "0";
                            dtExcelDatatable.Rows[i]["ch_ct"] = "1";
                            dtExcelDatatable.Rows[i]["cuoc_bs"] = "0";
                            dtExcelDatatable.Rows[i]["cuoc_phat"] = "0";
                            dtExcelDatatable.Rows[i]["cuoc_phat_bs"] = "0";
                            
                        }
                    }
                    catch (Exception loi1)
                    {
                        // Any other failure in a row ends the whole import. The row number adds 2
                        // to the zero-based index: one for the header row and one for counting
                        // from 1.
                        MessageBox.Show(loi1.Message + " lỗi dòng " + (i + 2).ToString());
                        return;
                    }
                    

                }
                // ngay_nh is reset to today only after every row has been priced, so the VAT rate
                // and the b_ngay lookups used the date shown before the import.
                ten_ctu.Text = "Nhap tu dong" + System.DateTime.Now.ToString("dd/MM/yyyy");
                ngay_nh.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
                // doanh_thu is removed in tool mode because its value has already been copied into
                // dthu.
                if (b_tso_tool == "C")
                {
                    bang.P_BO_COT(ref dtExcelDatatable, "doanh_thu");
                }
                // The priced table goes to the grid through ultraDataSource1. b_excel = "C" is set
                // before the grid helpers run, and P_DAT_STT is the last call made.
                bang.bang_ultra(ref ultraDataSource1, dtExcelDatatable);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = true;
                b_excel = "C";
                gr_sua(gr_lke);
                chung_tu_tong(gr_lke);
                Cthuvien.grid2.P_DAT_STT(gr_lke);

            }
            catch (Exception loi)
            {
                // Errors outside the row loop, such as a file that cannot be opened or a missing
                // Sheet1 or column, are reported here and leave the grid unchanged.
                MessageBox.Show(loi.Message);
            }

        }
        /// <summary>
        /// Returns the first cell of CPN_GTRI_CUOC_CHINH_1 for the tariff, bill type, weight and
        /// zone, or "" when the procedure returns no rows.
        /// </summary>
        private string tinh_cuoc_chinh(string b_tinh, string b_huyen, string b_kl, string b_bcuoc,string b_lbp,string b_ma_kh)
        {
            string ma_kq = "";
            se.se_nsd bien = Cthuvien.se.Fse_KTRA();
            string b_dvi = bien.ma_dvi;
            string b_tk_vungsp = "K";
            // With option vung_sp on, the zone lookup is given the bill type. Otherwise it gets
            // "K".
            if (lenh.FQL_KTRA("vung_sp") == "C")
            {
                b_tk_vungsp = b_lbp;
            }
            
            int b_kna = 0;
            // Only the exact string "1" in b_huyen sets b_kna to 1.
            if (b_huyen=="1")
                b_kna = 1;
            // The zone comes from khaithac.cuoc_vung, using the session's unit code, the province
            // and the customer code.
            string b_vung = QuameFen.Classes.khaithac.cuoc_vung(1, b_tk_vungsp, b_dvi, b_tinh, b_kna, 0, b_ma_kh);
            object[] value = new object[] { b_bcuoc, b_lbp, b_kl, b_vung };
            DataTable dt = dbsql.Fdt_LKE(value, "CPN_GTRI_CUOC_CHINH_1");
            if (dt.Rows.Count > 0)
                ma_kq = dt.Rows[0][0].ToString();
            else
                ma_kq = "";
            return ma_kq;
        }
        /// <summary>
        /// Runs CPN_TSC_GT with b_tso. An empty b_tso returns a DataTable with no columns and no
        /// rows, so callers must check Rows.Count before reading a cell.
        /// </summary>
        private DataTable tinh_cuoc_bs(string b_tso)
        {
            DataTable dt = new DataTable();
            if (b_tso !="")
            {
                object[] value = new object[] { b_tso };
                dt = dbsql.Fdt_LKE(value, "CPN_TSC_GT");
                
            }
            return dt;
        }
    }
}
