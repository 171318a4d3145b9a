/*
 * Reads one sheet of an Excel workbook into a string-typed DataTable and reshapes its columns by
 * company type and branch code. Rows are then validated and, when the voucher status is "Hoàn
 * thành", each bill is priced row by row. Pricing covers the main charge, extra services, COD
 * fees, surcharge, VAT and revenue, using lookups in se tables, stored procedures reached through
 * dbsql, and the pricing helpers P_CUOC_CHINH and P_CUOC_DV. The finished table is bound to gr_lke
 * through ultraDataSource1. Any failure shows a message box and returns before the grid is
 * touched, so the grid keeps its earlier contents.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win;
using Cthuvien;
using CrystalDecisions.CrystalReports.Engine;
using QuameFen.Forms.GD;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich : fnhap
    {
        //--------------tinh phi dac biet---------------
        private void nhap_file()
        {
            // Voucher id is reset to "0" before anything else, including the case where the user
            // later cancels the file dialog.
            b_so_id_ctu = "0";
            // p_doanhthu "C" means a doanh_thu column from the sheet overrides the computed
            // revenue of each priced bill. p_dd_k "K" means the first data row holds the column
            // names and must be promoted to headers after the fill.
            string p_doanhthu = "K";
            string p_xoa_tt = "K";
            string p_dd_xoa = "K";
            string p_dd_k = "K";


            // b_so_id_sdbs mirrors b_file_bstt, which also selects the separate stored-procedure
            // path further down.
            if (b_file_bstt == 1) b_so_id_sdbs = "1";
            else b_so_id_sdbs = "0";

            // Branches 180 to 185 read a doanh_thu column in their select below, so revenue
            // override is switched on for exactly these codes.
            if (se.Fse_KTRA().ma_dvi == "180" | se.Fse_KTRA().ma_dvi == "181" | se.Fse_KTRA().ma_dvi == "182" |
                se.Fse_KTRA().ma_dvi == "183" | se.Fse_KTRA().ma_dvi == "184" | se.Fse_KTRA().ma_dvi == "185")
            {
                p_doanhthu = "C";
            }

            string fezzzzzz = string.Empty;
            DataTable dt = new DataTable();
            OpenFileDialog fd = new OpenFileDialog();
            fd.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            fd.Title = "Select a Excel file";

            // A cancelled dialog leaves fezzzzzz empty, and the method returns with nothing
            // changed except the resets above.
            if (fd.ShowDialog() == DialogResult.OK) fezzzzzz = fd.FileName;
            if (fezzzzzz == string.Empty) return;

            try
            {
                OleDbConnection cn = new OleDbConnection();
                // The test is a substring match on the whole path, so any path containing "xlsx"
                // takes the ACE provider. Branch 210 uses HDR=NO, so its header row arrives as
                // data and p_dd_k stays "K" to promote it later.
                if (fezzzzzz.Contains("xlsx") & se.Fse_KTRA().ma_dvi == "210")
                {
                    cn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fezzzzzz + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    p_dd_xoa = "C";
                    p_dd_k = "K";
                }
                else if (fezzzzzz.Contains("xlsx"))
                {
                    // With no HDR setting the provider's default of HDR=YES applies, so the
                    // sheet's first row already becomes the column names, and p_dd_k "C" skips the
                    // promotion step.
                    cn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fezzzzzz + ";Extended Properties=\"Excel 12.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    p_xoa_tt = "C";
                    p_dd_xoa = "C";
                    p_dd_k = "C";
                }
                else
                {
                    // Old .xls files go through the Jet provider with HDR=NO, so they always need
                    // the first-row promotion.
                    cn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fezzzzzz + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO\";";
                    p_xoa_tt = "C";
                    p_dd_xoa = "K";
                    p_dd_k = "K";
                }
		
                // This adapter has no select command. One of the branch checks below must replace
                // it before Fill runs, otherwise Fill fails and the outer catch reports it.
                OleDbDataAdapter da = new OleDbDataAdapter();
                if (b_kieu_cty == "" || b_kieu_cty == "200")
                {
                    // Default and company type "200" read every column, and the later column
                    // renames rely on the sheet's own names.
                    da = new OleDbDataAdapter("select * from  [Sheet1$]", cn);
                }

                // Company type 740 always reads the whole sheet unless the branch is 160. Branch
                // 160 gets a fixed column list in both the header and no-header cases.
                if (b_kieu_cty == "740")
                {
                    if (p_dd_k == "K")
                    {
                        da = new OleDbDataAdapter("select * from  [Sheet1$]", cn);
                        p_xoa_tt = "K";
                        p_doanhthu = "K";
                        if (se.Fse_KTRA().ma_dvi == "160")
                        {
                            da = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", cn);
                            p_xoa_tt = "C";
                        }
                    }
                    else
                    {
                        da = new OleDbDataAdapter("select * from  [Sheet1$]", cn);
                        p_xoa_tt = "K";
                        if (se.Fse_KTRA().ma_dvi == "160")
                        {
                            da = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", cn);
                            p_xoa_tt = "C";
                        }
                    }
                }
                else if (se.Fse_KTRA().ma_dvi == "920")
                {
                    da = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia,cuoc_phat from  [Sheet1$]", cn);
                }
                // These branch checks are plain ifs that run after the company-type choice, so for
                // these branches they replace whatever select was chosen above. Each renames
                // ten_nn to ten_kh in the query.
                if (se.Fse_KTRA().ma_dvi == "180" | se.Fse_KTRA().ma_dvi == "181" | se.Fse_KTRA().ma_dvi == "182" | se.Fse_KTRA().ma_dvi == "182" | se.Fse_KTRA().ma_dvi == "183" | se.Fse_KTRA().ma_dvi == "184" | se.Fse_KTRA().ma_dvi == "185")
                {
                    da = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia, doanh_thu from [Sheet1$] ", cn);
                }
                // Branches 150, 360 and 850 also read dien_thoai, which is merged into the address
                // further down.
                if (se.Fse_KTRA().ma_dvi == "150" | se.Fse_KTRA().ma_dvi == "360" | se.Fse_KTRA().ma_dvi == "850")
                {
                    da = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dien_thoai, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from [Sheet1$] ", cn);
                }
                if (se.Fse_KTRA().ma_dvi == "310")
                {
                    // Branch 310 reads the phone column into the phong slot instead of a separate
                    // dien_thoai column.
                    da = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, dien_thoai as phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", cn);
                }
                if (se.Fse_KTRA().ma_dvi == "631")
                {
                    da = new OleDbDataAdapter("select * from  [Sheet1$]", cn);
                }

                // Fill runs here, so a missing sheet or a column named in the select but absent
                // from the sheet fails now and lands in the outer catch.
                da.Fill(dt);
                // The clone copies only the schema. Retyping every column to string before
                // importing makes all later steps work on text, which allows Replace, Trim and the
                // header-row promotion whatever type the provider guessed.
                DataTable dt_excel = dt.Clone();

                //----------------định dạng kiểu text--------------
                for (int m = 0; m < dt_excel.Columns.Count; m++)
                {
                    dt_excel.Columns[m].DataType = typeof(string);
                }

                foreach (DataRow row in dt.Rows)
                {
                    // ImportRow converts each value into the string columns of dt_excel.
                    dt_excel.ImportRow(row);
                }
                if (p_dd_k == "K") // cac file xls
                {
                    // Each header cell becomes its column's name. A rename that throws, for
                    // example on a duplicate header text, is skipped and the column keeps its
                    // provider name.
                    for (int k = 0; k < dt_excel.Columns.Count; k++)
                    {
                        try { dt_excel.Columns[k].ColumnName = dt_excel.Rows[0][k].ToString(); }
                        catch { }
                    }
                    // Drops the header row once it has been used for names. On an empty sheet this
                    // throws and the outer catch reports it.
                    dt_excel.Rows.RemoveAt(0);
                }
                //-------------------------end dinh dang kieu text


                if (b_file_bstt == 1)
                {
                    // For the bstt mode the table is passed through bang.P_DON keyed on so_bill
                    // before any reshaping.
                    bang.P_DON(ref dt_excel, "so_bill");
                }


                if (b_kieu_cty == "740")
                {
                    // Company type 740 sheets use the older layout. The rename and the chain of
                    // P_DOI_VTRI calls run in this fixed order because each call receives the
                    // table the previous one left.
                    bang.P_DOI_TENCOL(ref dt_excel, "ten_nn", "ten_kh"); //kieu cu tu cty
                    bang.P_DOI_VTRI(ref dt_excel, "ng_nhan", "ma_kh");
                    bang.P_DOI_VTRI(ref dt_excel, "ten_kh", "ng_phat");
                    bang.P_DOI_VTRI(ref dt_excel, "phong", "khai_gia");
                    bang.P_DOI_VTRI(ref dt_excel, "tinh", "pt_tt");
                    bang.P_DOI_VTRI(ref dt_excel, "dchi", "ng_nhan");
                    bang.P_DOI_VTRI(ref dt_excel, "huyen", "khai_gia");
                    bang.P_DOI_VTRI(ref dt_excel, "kluong", "ng_phat");
                    bang.P_DOI_VTRI(ref dt_excel, "dv", "pt_tt");
                    bang.P_DOI_VTRI(ref dt_excel, "cod", "ng_nhan");
                    bang.P_DOI_VTRI(ref dt_excel, "ghi_chu", "khai_gia");
                    bang.P_DOI_VTRI(ref dt_excel, "pt_tt", "ng_phat");
                    bang.P_DOI_VTRI(ref dt_excel, "ng_nhan", "ng_phat");
                }


                if (se.Fse_KTRA().ma_dvi == "150" | se.Fse_KTRA().ma_dvi == "360" | se.Fse_KTRA().ma_dvi == "850")
                {
                    for (int k = 0; k < dt_excel.Rows.Count; k++)
                    {
                        // Example: dien_thoai "0901" and dchi "12 A St" give dchi "0901***12 A
                        // St". A blank phone leaves the address unchanged.
                        if (dt_excel.Rows[k]["dien_thoai"].ToString().Trim() != "") dt_excel.Rows[k]["dchi"] = dt_excel.Rows[k]["dien_thoai"].ToString().Trim() + "***" + dt_excel.Rows[k]["dchi"].ToString().Trim();
                    }
                }
                // The column list passed to bang.P_BO_COT names every field the pricing code below
                // reads, including the optional doanh_thu and cuoc_phat.
                bang.P_BO_COT(ref dt_excel,
                    "stt,so_bill,bill_dtac,loai_bp,ma_kh,ten_kh,phong,tinh,dchi,huyen,kluong,dv,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu,cuoc_phat",
                    1);
                // The sheet's note column is parked under the name cuoc_chinh. The validation loop
                // copies it back into the new ghi_chu column before pricing overwrites cuoc_chinh
                // with the main charge.
                bang.P_DOI_TENCOL(ref dt_excel, "ghi_chu", "cuoc_chinh");

                // Both renames share one try, so if renaming dv throws, so_bill is not renamed
                // either, and later reads of so_hieu fail.
                try { 
                    bang.P_DOI_TENCOL(ref dt_excel, "dv", "vung_sau");
                    bang.P_DOI_TENCOL(ref dt_excel, "so_bill", "so_hieu");
                } catch { }

                // In the completed state, outside bstt mode, rows go through bang.P_DON keyed on
                // ma_kh before cleaning.
                if (trang_thai.Text == "Hoàn thành" & b_file_bstt==0)
                {
                    bang.P_DON(ref dt_excel, "ma_kh");
                }

                for (int k = 0; k < dt_excel.Rows.Count; k++)
                {
                    // A row with neither customer code nor bill number is marked with the text
                    // "xoa" in ma_kh. bang.P_BO_HANG consumes that marker right after this loop.
                    if (dt_excel.Rows[k]["ma_kh"].ToString().Trim() == "" & dt_excel.Rows[k]["so_hieu"].ToString().Trim() == "")
                    {
                        dt_excel.Rows[k]["ma_kh"] = "xoa";
                    }
                    else
                    {
                        // Only ma_kh is upper-cased here; the emptiness test above trims but the
                        // stored value is not trimmed.
                        dt_excel.Rows[k]["ma_kh"] = dt_excel.Rows[k]["ma_kh"].ToString().ToUpper();
                    }
                    // Payment code is normalised so the later P, T or C check is case-insensitive,
                    // for example " p" becomes "P".
                    dt_excel.Rows[k]["pt_tt"] = dt_excel.Rows[k]["pt_tt"].ToString().Trim().ToUpper();
                    // Thousands separators are stripped so later parsing works, for example
                    // "1,250" becomes "1250". The same applies to cod and kluong_qd.
                    dt_excel.Rows[k]["kluong"] = dt_excel.Rows[k]["kluong"].ToString().Trim().Replace(",", "");
                    dt_excel.Rows[k]["cod"] = dt_excel.Rows[k]["cod"].ToString().Trim().Replace(",", "");
                    dt_excel.Rows[k]["kluong_qd"] = dt_excel.Rows[k]["kluong_qd"].ToString().Trim().Replace(",", "");
                }

                bang.P_BO_HANG(ref dt_excel, "ma_kh", "xoa");


                // The added columns have no explicit type, so they are string columns like the
                // rest. They hold the computed charges, identifiers and voucher fields filled per
                // row below.
                dt_excel.Columns.Add("cot_1");
                dt_excel.Columns.Add("cuoc_bs");
                dt_excel.Columns.Add("p_phi");
                dt_excel.Columns.Add("tong_cuoc", typeof(string));

                dt_excel.Columns.Add("vat");
                dt_excel.Columns.Add("dthu");
                dt_excel.Columns.Add("ghi_chu");
                dt_excel.Columns.Add("ch_ct");
                dt_excel.Columns.Add("so_id");
                dt_excel.Columns.Add("ma_dvi");
                dt_excel.Columns.Add("ma_dvi_htai");
                dt_excel.Columns.Add("ten_ctu");
                dt_excel.Columns.Add("so_id_ctu");
                dt_excel.Columns.Add("ngay_ht");
                dt_excel.Columns.Add("nsd");
                dt_excel.Columns.Add("bang_cuoc");
                // cuoc_phat already exists when the select brought it in (branch 920 or a
                // full-sheet read). Adding it again would throw a duplicate-name error, hence the
                // empty catch.
                try
                {
                    dt_excel.Columns.Add("cuoc_phat");
                }
                catch { }
                dt_excel.Columns.Add("cuoc_phat_bs");

                dt_excel.Columns.Add("c_k");
                dt_excel.Columns.Add("ma_tinh");
                dt_excel.Columns.Add("dthu_qd");
                dt_excel.Columns.Add("cuoc_hx");
                dt_excel.Columns.Add("knoi");
                dt_excel.Columns.Add("so_cod");
                dt_excel.Columns.Add("tien_hd");
                dt_excel.Columns.Add("so_hd");
                dt_excel.Columns.Add("cuoc_cod");
                dt_excel.Columns.Add("cuoc_ct");
                dt_excel.Columns.Add("cuoc_cod_dtac");
                dt_excel.Columns.Add("cuoc_ct_dtac");

                //-----------------------


                bang.P_DOI_VTRI(ref dt_excel, "ten_kh", "phong");
                bang.P_DOI_VTRI(ref dt_excel, "ten_kh", "tinh");
                bang.P_DOI_VTRI(ref dt_excel, "cuoc_bs", "pt_tt");
                bang.P_DOI_VTRI(ref dt_excel, "p_phi", "kluong_qd");
                bang.P_DOI_VTRI(ref dt_excel, "tong_cuoc", "ng_nhan");
                bang.P_DOI_VTRI(ref dt_excel, "vat", "ng_phat");
                bang.P_DOI_VTRI(ref dt_excel, "dthu", "khai_gia");
                bang.P_DOI_VTRI(ref dt_excel, "ghi_chu", "cot_1");
                bang.P_BO_COT(ref dt_excel, "cot_1");
                dt_excel.TableName = "bill";

                string mlg;
                DataTable ma1;
                // In bstt mode the cleaned rows are sent as XML to the stored procedure
                // CPN_BSTT_EXCEL_NH. Its result replaces dt_excel entirely, so every column read
                // later must be present in what the procedure returns.
                if (b_file_bstt == 1)
                {
                    for (int i = 0; i < dt_excel.Rows.Count; i++)
                    {
                        // Commas are stripped from cod once more before serialising.
                        dt_excel.Rows[i]["cod"] = dt_excel.Rows[i]["cod"].ToString().Replace(",", "");
                    }
                    mlg = bang.bang_xml(dt_excel);
                    ma1 = dbsql.Fdt_LKE(mlg, "CPN_BSTT_EXCEL_NH");
                    dt_excel = ma1;
                }

                //-------------------

                string t_chuyentinh = "K";
                int dodai_truoc = 0;
                int dodai_sau = 0;
                // Validation runs only in the completed state; in other states rows go straight to
                // the zero-filling branch without these checks.
                if (trang_thai.Text == "Hoàn thành")
                {
                    for (int i = 0; i < dt_excel.Rows.Count; i++)
                    {
                        // dodai_sau is fixed from the first row's destination code and never
                        // changes, so every row is compared against the first. Example: first
                        // "ABC" (3 chars) rejects any later 2-char code; first "12" (2 chars)
                        // rejects any row whose code is not exactly 2 chars.
                        if (i == 0)
                        {
                            dodai_sau = dt_excel.Rows[i]["tinh"].ToString().Length;
                        }
                        dodai_truoc = dt_excel.Rows[i]["tinh"].ToString().Length;
                        if (dodai_sau == 3 & dodai_truoc == 2)
                        {
                            // The row number shown here is the zero-based index i, unlike the
                            // messages below, which add 1.
                            MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                            return;
                        }
                        if (dodai_sau == 2 & dodai_truoc != 2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                            return;
                        }
                        // Any 2-char destination code switches the import into the mode where
                        // codes are used as-is, with no province lookup, and where P_CUOC_CHINH
                        // gets hang = 1.
                        if (dodai_truoc == 2) t_chuyentinh = "C";


                        // Restores the sheet note into ghi_chu before cuoc_chinh is overwritten by
                        // pricing.
                        dt_excel.Rows[i]["ghi_chu"] = dt_excel.Rows[i]["cuoc_chinh"].ToString();
                        // COD must parse as a number and is rounded with banker's rounding, for
                        // example 12500.6 becomes 12501 and 12500.5 becomes 12500. An empty cell
                        // fails the parse and aborts the import.
                        try { dt_excel.Rows[i]["cod"] = Math.Round(Double.Parse(dt_excel.Rows[i]["cod"].ToString())); }
                        catch { MessageBox.Show("loi:tien cod bill thu " + (i + 1).ToString() + ":loi"); return; }
                        string huyen = dt_excel.Rows[i]["huyen"].ToString();
                        // huyen feeds the zone flag dd, so only "0" or "1" is accepted.
                        if (huyen != "0" & huyen != "1") 
                        {
                            MessageBox.Show("loi:thong tin huyen xa bill " + (i + 1).ToString() + ":loi");
                            return;
                        }
                        string pt_tt = dt_excel.Rows[i]["pt_tt"].ToString().Trim();
                        // Only payment codes P, T and C pass. The value was already trimmed and
                        // upper-cased during cleaning.
                        if (pt_tt != "P" & pt_tt != "T" & pt_tt != "C")
                        {
                            MessageBox.Show("loi:thong tin thanh toan " + (i + 1).ToString() + ":loi");
                            return;
                        }

                    }

                }
                //---xu ly bang chi tiet ---
                DataTable dt_luu = dt_excel.Copy();
                bang.P_BO_COT(ref dt_luu, new string[] { "so_hieu", "khai_gia" }, 1);

                // khai_gia is removed from the working table before pricing; it is not used below.
                bang.P_BO_COT(ref dt_excel, "khai_gia");
                bang.P_CH_GTRI(ref dt_excel, "cuoc_chinh", "ghi_chu");

                //----tinh cuoc theo tung bill
                string gui_tinh = "";
                int dd = 0;
                // The rate table comes from the ma_bcuoc combo unless overridden. Company type 740
                // forces "TUPHAT", and branches 530 and 630 force their own tables. These checks
                // are independent, so the last matching one wins.
                string bcuoc_tinh = ma_bcuoc.SelectedValue.ToString();
                if (b_kieu_cty == "740") bcuoc_tinh = "TUPHAT";
                if (se.Fse_KTRA().ma_dvi == "530") bcuoc_tinh = "VP";
                if (se.Fse_KTRA().ma_dvi == "630") bcuoc_tinh = "ASEAN";
                if (trang_thai.Text == "Hoàn thành")
                {
                    bang.P_DON(ref dt_excel, "ma_kh");
                }
                //add 08072016    
                string chuyen_kg = "K";
                string chuyen_cod = "K";

                // These settings choose the surcharge base for every row. chuyen_cod is fixed here
                // for the whole import.
                if (lenh.FQL_KTRA("ppnl_dv") == "C") chuyen_kg = "C";
                if (lenh.FQL_KTRA("ppnl_cod") == "C") chuyen_cod = "C";
                // New rows get sequential ids starting at 10001, for example three rows with blank
                // so_id become 10001, 10002 and 10003. so_id was just added empty, so outside bstt
                // mode every row is numbered.
                b_id_dong_moi = 10001;

                for (int k = 0; k < dt_excel.Rows.Count; k++)
                {
                    try
                    {
                        if (dt_excel.Rows[k]["so_id"].ToString() == "0" || dt_excel.Rows[k]["so_id"].ToString().Trim() == "")
                        {
                            dt_excel.Rows[k]["so_id"] = b_id_dong_moi;
                            b_id_dong_moi = b_id_dong_moi + 1;
                        }

                        // A blank destination skips the lookup and leaves ma_tinh empty. USD
                        // vouchers also skip it.
                        string t_ma_tt = dt_excel.Rows[k]["tinh"].ToString().Trim();
                        if (t_ma_tt != "")
                        {
                            if (ma_nt.Text == "USD")
                            {
                            }
                            else
                            {
                                DataTable dta = new DataTable();
                                if (t_chuyentinh == "K")
                                {
                                    // In 3-char mode the destination is looked up in se.b_dt_tinh
                                    // by ma_tinh and its "ma" value is stored. No match makes
                                    // Rows[0] throw, which shows the province error and stops the
                                    // import.
                                    dta = bang.Fdt_LOC(se.b_dt_tinh, "ma_tinh", t_ma_tt);
                                }
                                string ma_tt = t_ma_tt;
                                try
                                {
                                    if (t_chuyentinh == "K")
                                    {
                                        ma_tt = dta.Rows[0]["ma"].ToString();
                                    }
                                    dt_excel.Rows[k]["ma_tinh"] = ma_tt;
                                }
                                catch
                                {
                                    MessageBox.Show("Lỗi:mã tỉnh dòng" + (k + 1).ToString());
                                    return;
                                }
                            }
                        }

                        //-----------------
                        if (trang_thai.Text == "Hoàn thành")
                        {
                            // Each priced row records the rate table used for it.
                            dt_excel.Rows[k]["bang_cuoc"] = bcuoc_tinh;
                            gui_tinh = dt_excel.Rows[k]["ma_kh"].ToString();

                            if (se.Fse_KTRA().ma_dvi == "190")
                            {
                                // Branch 190 maps the sheet's customer code through P_HOI_MA_kh
                                // before it is checked and used for pricing.
                                gui_tinh = P_HOI_MA_kh(gui_tinh);
                            }

                            // The customer must exist in se.b_dt_ma_kh, otherwise the import stops
                            // at this row.
                            DataTable dta = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", gui_tinh);
                            if (dta.Rows.Count > 0)
                            {
                            }
                            else
                            {
                                MessageBox.Show("loi: Mã kh " + gui_tinh + " chưa khai báo");
                                return;
                            }

                            string t_loai_bp = dt_excel.Rows[k]["loai_bp"].ToString();
                            if (t_loai_bp == "") { MessageBox.Show("Lỗi: bưu phẩm " + dt_excel.Rows[k]["stt"].ToString() + " chưa khai loại bp"); return; }

                            // huyen was validated as "0" or "1", so this parse cannot fail for
                            // rows that passed validation.
                            dd = int.Parse(dt_excel.Rows[k]["huyen"].ToString()); //0: noi tinh, 1: noi mien

                            string s_vung = dt_excel.Rows[k]["vung_sau"].ToString();
                            // An extra-service code of "0" is treated the same as none.
                            if (s_vung == "0") s_vung = "";

                            string s_kluong = dt_excel.Rows[k]["kluong"].ToString();
                            if (b_kluong_kg == "1")
                            {
                                // With b_kluong_kg set to "1", the sheet weight is scaled by 1000
                                // before pricing, for example "1.5" becomes "1500". A non-numeric
                                // weight throws and is reported by the per-row catch.
                                s_kluong = (Double.Parse(s_kluong) * 1000.0).ToString();
                            }

                            string gui_ndung = tinh_gui.Text;

                            int hang = 0; if (t_chuyentinh == "C") hang = 1;
                            // The voucher date text is turned into a number that is passed to the
                            // pricing helpers and later compared against the VAT-rate cutoff.
                            int yymmdd = chuyen.CNG_SO(ngay_nh.Text);

                            // From the returned row, column 0 is the main charge, column 2 is the
                            // surcharge percentage and column 4 goes to cuoc_hx. A main charge of
                            // "0" means no rate is declared for this bill.
                            DataTable dt_tong = P_CUOC_CHINH(1, gui_tinh, bcuoc_tinh, t_loai_bp, s_kluong, t_ma_tt, dd, hang, gui_ndung, yymmdd);

                            if (dt_tong.Rows[0][0].ToString() == "0")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dt_excel.Rows[k]["so_hieu"].ToString() + " chưa khai báo cước");
                                return;
                            }
                            dt_excel.Rows[k]["cuoc_chinh"] = dt_tong.Rows[0][0].ToString();
                            //---dua phu phi hanh xa va phu phi
                            dt_excel.Rows[k]["cuoc_hx"] = dt_tong.Rows[0][4].ToString();
                            // b_phu_phi is a field overwritten per row, so it always holds the
                            // surcharge percentage of the row being priced.
                            b_phu_phi = chuyen.OBJ_N(dt_tong.Rows[0][2].ToString());
                            string g_tinh = tinh_gui.Text;

                            string wcuoc_chinh = dt_tong.Rows[0][0].ToString();
                            if (s_vung != "" & s_vung != "0")
                            {
                                int so_vung = 0;
                                try
                                {
                                    // If the code is not numeric, so_vung stays 0, prints as one
                                    // character and takes the service-lookup branch below.
                                    so_vung = chuyen_int(s_vung);
                                }
                                catch { }
                                int len_vung = so_vung.ToString().Length;
                                // A value that prints with more than two characters is treated as
                                // a fixed extra charge. For example "5000" stores 5000 in cuoc_bs
                                // and clears vung_sau to "0". Codes of up to two characters are
                                // priced through P_CUOC_DV.
                                if (len_vung > 2)
                                {
                                    if (so_vung > 0)
                                    {
                                        dt_excel.Rows[k]["cuoc_bs"] = so_vung;
                                        dt_excel.Rows[k]["vung_sau"] = "0";
                                    }
                                    else
                                    {
                                        // Reached only when the value prints long but is not
                                        // positive, for example -50. It is then priced as a
                                        // service code like the short codes.
                                        DataTable dt_tp2 = P_CUOC_DV(2, gui_tinh, bcuoc_tinh, s_vung, s_kluong, t_ma_tt, dd, hang, "0", wcuoc_chinh, g_tinh, yymmdd);
                                        if (dt_tp2.Rows.Count > 0)
                                        {
                                            // A single-column result is the error form, with the
                                            // message in its "loi" column, and it stops the
                                            // import. Otherwise column 0 is the customer's extra
                                            // charge and column 1 the partner's.
                                            if (dt_tp2.Columns.Count == 1)
                                            {
                                                MessageBox.Show(dt_tp2.Rows[0]["loi"].ToString());
                                                return;
                                            }
                                            dt_excel.Rows[k]["cuoc_bs"] = dt_tp2.Rows[0][0].ToString();
                                            dt_excel.Rows[k]["cuoc_phat_bs"] = dt_tp2.Rows[0][1].ToString();
                                        }
                                    }
                                }
                                else
                                {
                                    DataTable dt_tp2 = P_CUOC_DV(2, gui_tinh, bcuoc_tinh, s_vung, s_kluong, t_ma_tt, dd, hang, "0", wcuoc_chinh, g_tinh, yymmdd);
                                    if (dt_tp2.Rows.Count > 0)
                                    {
                                        if (dt_tp2.Columns.Count == 1)
                                        {
                                            MessageBox.Show(dt_tp2.Rows[0]["loi"].ToString());
                                            return;
                                        }
                                        dt_excel.Rows[k]["cuoc_bs"] = dt_tp2.Rows[0][0].ToString();
                                        dt_excel.Rows[k]["cuoc_phat_bs"] = dt_tp2.Rows[0][1].ToString();
                                    }
                                }
                                //--------------------
                            }

                            //------tinh phu phi
                            //------tinh phu phi cod
                            if (dt_excel.Rows[k]["cod"].ToString() != "0")
                            {
                                int tinhcod = 0;
                                string t_so_cod = dt_excel.Rows[k]["so_hieu"].ToString();
                                try
                                {
                                    tinhcod = int.Parse(dt_excel.Rows[k]["cod"].ToString());
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("loi:tien cod dong " + k.ToString() + ":loi");
                                    return;
                                }
                                // The bill number doubles as the COD and invoice number, and the
                                // COD amount becomes the invoice amount.
                                dt_excel.Rows[k]["so_cod"] = t_so_cod;
                                dt_excel.Rows[k]["tien_hd"] = dt_excel.Rows[k]["cod"].ToString();
                                dt_excel.Rows[k]["so_hd"] = t_so_cod;

                                DataTable dt_cod = new DataTable();
                                DataTable dt_cod_dtac = new DataTable();
                                if (tinhcod > 0)
                                {
                                    // Branches 180 to 185 and 300 use the COD procedure that also
                                    // takes the parcel type. All others use CPN_MA_COD_CT keyed on
                                    // the customer.
                                    if (se.Fse_KTRA().ma_dvi == "181" | se.Fse_KTRA().ma_dvi == "180" | se.Fse_KTRA().ma_dvi == "182" | se.Fse_KTRA().ma_dvi == "183" | se.Fse_KTRA().ma_dvi == "184" | se.Fse_KTRA().ma_dvi == "185" | se.Fse_KTRA().ma_dvi == "300")
                                    {
                                        dt_cod = dbsql.Fdt_LKE(new object[] { gui_tinh, tinhcod, t_ma_tt, dd, 0, t_loai_bp }, "CPN_MA_COD_SP_CT"); //dcod CPN_MA_COD_SP_CT
                                    }
                                    else
                                    {
                                        dt_cod = dbsql.Fdt_LKE(new object[] { gui_tinh, tinhcod, t_ma_tt, dd, 0 }, "CPN_MA_COD_CT"); //dcod
                                    }

                                    // The partner's COD fee is priced from the rate table, not
                                    // from the customer.
                                    dt_cod_dtac = dbsql.Fdt_LKE(new object[] { bcuoc_tinh, tinhcod, t_ma_tt, dd, 0 }, "CPN_MA_COD_CT"); //dcod
                                    try
                                    {
                                        dt_excel.Rows[k]["cuoc_cod"] = chuyen_int(dt_cod.Rows[0]["thu_ho"].ToString());
                                        dt_excel.Rows[k]["cuoc_ct"] = dt_cod.Rows[0]["chuyen_tien"].ToString();
                                        dt_excel.Rows[k]["cuoc_cod_dtac"] = chuyen_int(dt_cod_dtac.Rows[0]["thu_ho"].ToString());
                                        dt_excel.Rows[k]["cuoc_ct_dtac"] = dt_cod_dtac.Rows[0]["chuyen_tien"].ToString();
                                        // Both COD fees are added onto the extra charge. Example:
                                        // cuoc_bs 10000, thu_ho 15000, chuyen_tien 5000 give
                                        // 30000. The partner side adds into cuoc_phat_bs the same
                                        // way.
                                        dt_excel.Rows[k]["cuoc_bs"] = chuyen_int(dt_excel.Rows[k]["cuoc_bs"].ToString()) + chuyen_int(dt_cod.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_cod.Rows[0]["chuyen_tien"].ToString());
                                        dt_excel.Rows[k]["cuoc_phat_bs"] = chuyen_int(dt_excel.Rows[k]["cuoc_phat_bs"].ToString()) + chuyen_int(dt_cod_dtac.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_cod_dtac.Rows[0]["chuyen_tien"].ToString());
                                        string t_thuho = " Thu " + chuyen.CH_CSO(dt_excel.Rows[k]["tien_hd"].ToString(), -1) + "; ";
                                        // The " Thu <amount>; " prefix is added only when the note
                                        // does not already contain it, so re-pricing a row does
                                        // not repeat it. Branch 150 never gets the prefix.
                                        if (!dt_excel.Rows[k]["ghi_chu"].ToString().Contains(t_thuho))
                                        {
                                            if (se.Fse_KTRA().ma_dvi == "150")
                                            { }
                                            else
                                            {
                                                dt_excel.Rows[k]["ghi_chu"] = t_thuho + " " + dt_excel.Rows[k]["ghi_chu"].ToString();
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                            //------het tinh phu phi

                            double dtruoc = chuyen_int(dt_excel.Rows[k]["cuoc_chinh"].ToString());
                            double dsau = chuyen_int(dt_excel.Rows[k]["cuoc_bs"].ToString());
                            double vtong = dsau + dtruoc;
                            dt_excel.Rows[k]["tong_cuoc"] = (dsau + dtruoc).ToString();

                            double pphi = 0;
                            double vat = 0;
                            double vat_cu = 0;
                            double vtong1 = dtruoc + dsau;
                            double ptg = 0; //phi thai gia
                            string g_vat = "";

                            try
                            {
                                // cuoc_phat from the sheet is carried through as ptg. If it is
                                // blank, missing or not numeric, ptg stays 0.
                                ptg = Double.Parse(dt_excel.Rows[k]["cuoc_phat"].ToString());
                            }
                            catch
                            {
                            }


                            if (se.Fse_KTRA().ma_dvi == "330")
                            {
                                // For branch 330 the customer's own rate table decides. A zero
                                // ppnl_dv value turns off surcharge-on-total, and because
                                // chuyen_kg is declared outside the row loop, that "K" also holds
                                // for the rows after this one.
                                string bcuoc_dv = P_HOI_BCUOC(gui_tinh);
                                double hoi_ppnl_dv = lenh.FQL_HOI("ppnl_dv", "0", bcuoc_dv, "0", "0");
                                if (hoi_ppnl_dv == 0.0) chuyen_kg = "K";
                            }
                            if (chuyen_kg == "C")
                            {
                                // Surcharge on main plus extras, rounded half away from zero, for
                                // example vtong 30000 at 15% gives 4500. Otherwise only the main
                                // charge is used, with default rounding: 20000 at 15% gives 3000.
                                if (chuyen_cod == "C") pphi = Math.Round(vtong * b_phu_phi / 100.0, 0, MidpointRounding.AwayFromZero);
                                else pphi = Math.Round((vtong - vat_cu) * b_phu_phi / 100.0, 0, MidpointRounding.AwayFromZero);

                            }
                            else pphi = Math.Round(dtruoc * b_phu_phi / 100.0);
                            // VAT applies only to customers for which P_HOI_GOM_VAT returns "C".
                            g_vat = P_HOI_GOM_VAT(gui_tinh);
                            if (g_vat == "C")
                            {
                                // The rate is 10% for voucher dates before the cutoff and 8% from
                                // it on. Both fields are set equal, so the VND branch below always
                                // takes the single-rate formula.
                                if (chuyen.CNG_SO(ngay_nh.Text) < 20230700)
                                {
                                    b_vat = 10; b_vat_dv = 10;
                                }
                                else
                                {
                                    b_vat = 8; b_vat_dv = 8;
                                }
                                double vat_tt = b_vat / 100.0;
                                if (ma_nt.Text == "VND")
                                {
                                    if (b_vat > 0)
                                    {
                                        if (b_vat_dv == 0)
                                            vat = Math.Round((dtruoc + pphi) * vat_tt, 3, MidpointRounding.AwayFromZero) + Math.Round(dsau / (10.0 + vat_tt), 3, MidpointRounding.AwayFromZero);
                                        else vat = Math.Round((vtong + pphi) * vat_tt, 3, MidpointRounding.AwayFromZero);
                                    }
                                    else

                                        vat = Math.Round((vtong + pphi) / (10.0 + vat_tt * 10.0), 3, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    // In a foreign currency the surcharge is recomputed on the
                                    // full total with three decimals, for example 12.5 at 15%
                                    // gives 1.875, and VAT keeps four decimals.
                                    pphi = Math.Round(vtong * b_phu_phi / 100.0, 3, MidpointRounding.AwayFromZero);

                                    if (b_vat > 0)
                                    {
                                        vat = Math.Round((vtong + pphi) * vat_tt, 4, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        vat = Math.Round((vtong + pphi) / (10.0 + vat_tt * 10.0), 3, MidpointRounding.AwayFromZero);
                                    }
                                }
                                // Revenue is total plus surcharge plus VAT, for example 30000 +
                                // 4500 + 2760 = 37260.
                                vtong1 = vtong + pphi;
                                if (b_vat > 0)
                                {
                                    if (b_vat_dv > 0)
                                        vtong1 += vat;
                                    else
                                        vtong1 = dtruoc + Math.Round(dsau / 11.0 * 10.0, 0, MidpointRounding.AwayFromZero) + pphi + vat;
                                }
                            }
                            else
                            {
                                vat = 0;
                                // Customers without VAT get revenue equal to total plus surcharge.
                                vtong1 = vtong + pphi;
                            }
                            //-----------------
                            if (!chk_vat.Checked)
                            {
                                // With the VAT box unticked, VAT is dropped for every row. The
                                // division by 1.1, for example 22000 becoming 20000, runs only
                                // when b_vat is 0, which this method itself never sets.
                                if (b_vat == 0) //add 04/03/2015
                                {
                                    dtruoc = Math.Round(dtruoc / 1.1, 0, MidpointRounding.AwayFromZero);
                                    dsau = Math.Round(dsau / 1.1, 0, MidpointRounding.AwayFromZero);
                                    vtong = dsau + dtruoc;
                                    pphi = Math.Round(pphi / 1.1, 0, MidpointRounding.AwayFromZero);
                                }
                                vat = 0;
                                vtong1 = vtong + pphi;
                            }
                            // tong_cuoc is stored before VAT, and dthu holds the revenue computed
                            // above.
                            dt_excel.Rows[k]["tong_cuoc"] = vtong + pphi;
                            dt_excel.Rows[k]["cuoc_phat"] = ptg;
                            dt_excel.Rows[k]["p_phi"] = pphi;
                            dt_excel.Rows[k]["vat"] = vat;
                            dt_excel.Rows[k]["dthu"] = vtong1;

                            //system chung cho tat ca --dua thanh tien ra ngoai te 26/08/2017
                            if (ma_nt.Text == "USD")
                            {
                                //neu la usd thi dua tong thanh tien ra vnd
                                dt_excel.Rows[k]["dthu_qd"] = (Math.Round(vtong1 * b_tg, 0, MidpointRounding.AwayFromZero));
                            }
                            else
                            {
                                dt_excel.Rows[k]["dthu_qd"] = vtong1;
                            }
                            dt_excel.Rows[k]["ch_ct"] = "1";

                            //-------

                            //new add 1/10/2018
                            if (dt_excel.Rows[k]["cuoc_bs"].ToString() == "") dt_excel.Rows[k]["cuoc_bs"] = "0";
                            if (dt_excel.Rows[k]["cuoc_phat"].ToString() == "") dt_excel.Rows[k]["cuoc_phat"] = "0";
                            if (dt_excel.Rows[k]["cuoc_phat_bs"].ToString() == "") dt_excel.Rows[k]["cuoc_phat_bs"] = "0";

                            if (p_doanhthu == "C")
                            {
                                // A non-empty, non-zero doanh_thu from the sheet replaces the
                                // computed revenue and its converted value.
                                if (dt_excel.Rows[k]["doanh_thu"].ToString() != "" & dt_excel.Rows[k]["doanh_thu"].ToString() != "0")
                                {
                                    double ydt = Double.Parse(dt_excel.Rows[k]["doanh_thu"].ToString());
                                    dt_excel.Rows[k]["dthu"] = ydt.ToString();

                                    if (ma_nt.Text == "USD")
                                    {
                                        //neu la usd thi dua tong thanh tien ra vnd
                                        dt_excel.Rows[k]["dthu_qd"] = (Math.Round(ydt * b_tg, 0, MidpointRounding.AwayFromZero));
                                    }
                                    else
                                    {
                                        dt_excel.Rows[k]["dthu_qd"] = ydt;
                                    }
                                    //-----

                                    if (vat > 0)
                                    {
                                        if (ma_nt.Text == "VND")
                                        {
                                            // VAT-inclusive revenue is split back into its parts.
                                            // Example: ydt 110000, dsau 0, surcharge 10% give vat
                                            // 10000, tong_cuoc 100000, cuoc_chinh round(100000 /
                                            // 1.1) = 90909 and p_phi 9091. vat here is this row's
                                            // computed value, so the split is skipped when VAT was
                                            // zero.
                                            vat = Math.Round(ydt / 11);
                                            dt_excel.Rows[k]["vat"] = vat;
                                            dt_excel.Rows[k]["tong_cuoc"] = ydt - vat;
                                            dtruoc = Math.Round((ydt - vat - dsau) / (1.0 + b_phu_phi / 100.0));
                                            dt_excel.Rows[k]["cuoc_chinh"] = dtruoc;
                                            dt_excel.Rows[k]["p_phi"] = ydt - vat - dsau - dtruoc;

                                        }
                                        else
                                        {
                                            vat = Math.Round(ydt / 11, 2);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Rows outside the completed state are not priced. Their charge fields
                            // are filled with "0" and the bill number is reused as COD and invoice
                            // number.
                            dt_excel.Rows[k]["so_cod"] = dt_excel.Rows[k]["so_hieu"];
                            dt_excel.Rows[k]["so_hd"] = dt_excel.Rows[k]["so_hieu"];
                            dt_excel.Rows[k]["cuoc_cod"] = "0";
                            dt_excel.Rows[k]["cuoc_ct"] = "0";
                            dt_excel.Rows[k]["cuoc_cod_dtac"] = "0";
                            dt_excel.Rows[k]["cuoc_ct_dtac"] = "0";
                            dt_excel.Rows[k]["cuoc_bs"] = "0";
                            dt_excel.Rows[k]["cuoc_phat_bs"] = "0";
                            dt_excel.Rows[k]["tong_cuoc"] = "0";
                            // Branch 920 keeps the cuoc_phat read from its sheet; every other
                            // branch zeroes it.
                            if (se.Fse_KTRA().ma_dvi == "920")
                            {
                            }
                            else
                            {
                                dt_excel.Rows[k]["cuoc_phat"] = "0";
                            }
                            dt_excel.Rows[k]["p_phi"] = "0";
                            dt_excel.Rows[k]["vat"] = "0";
                            dt_excel.Rows[k]["dthu_qd"] = "0";
                            dt_excel.Rows[k]["dthu"] = "0";
                            // Blank weights become "0" so these columns never stay empty.
                            if (dt_excel.Rows[k]["kluong"].ToString().Trim() == "")
                            {
                                dt_excel.Rows[k]["kluong"] = "0";
                            }
                            if (dt_excel.Rows[k]["kluong_qd"].ToString().Trim() == "")
                            {
                                dt_excel.Rows[k]["kluong_qd"] = "0";
                            }

                            dt_excel.Rows[k]["cuoc_hx"] = "0";
                            dt_excel.Rows[k]["cuoc_chinh"] = "0";
                            dt_excel.Rows[k]["tien_hd"] = "0";
                            dt_excel.Rows[k]["ch_ct"] = "1";
                            dt_excel.Rows[k]["cuoc_bs"] = "0";
                            dt_excel.Rows[k]["cuoc_phat_bs"] = "0";

                        }
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message + " lỗi dòng " + (k + 2).ToString());
                        return;
                    }
                }
                // The voucher name and date are set to today only after the loop, so pricing used
                // the date that was in ngay_nh before the import.
                ten_ctu.Text = "Nhap tu dong" + DateTime.Now.ToString("dd/MM/yyyy");
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");

                //---------------------
                if (p_doanhthu == "C")
                {
                    // doanh_thu exists only for the override branches and is removed before
                    // display.
                    bang.P_BO_COT(ref dt_excel, "doanh_thu");
                }

                // The finished table is copied into ultraDataSource1 and bound to gr_lke. The
                // calls after it act on gr_lke, so they must follow this binding.
                bang.bang_ultra(ref ultraDataSource1, dt_excel);//day bang cho grid 
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = true;

                // b_excel "C" marks the voucher as loaded from a file.
                b_excel = "C";
                gr_sua(gr_lke);
                chung_tu_tong(gr_lke);
                grid2.P_DAT_STT(gr_lke);
            }
            catch (Exception ex)
            {
                // Reached for failures outside the row loop, such as the connection, the select,
                // the header promotion or the bstt procedure call.
                MessageBox.Show(ex.Message);
            }


        }
    }
}
