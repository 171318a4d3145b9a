/*
 * Imports shipment rows from Sheet1 of an Excel file over OLE DB and, for finished documents,
 * prices each row before binding the table to gr_lke. nhap_file runs the whole path: pick the
 * file, fill and trim a DataTable, add charge columns, and optionally reshape it through
 * CPN_BSTT_EXCEL_NH. It then checks destination, customer and item type and computes main, extra,
 * COD, surcharge, VAT and revenue per row. It shares form fields such as b_phu_phi, b_vat,
 * b_vat_dv and b_id_dong_moi with the rest of the class. Any failed check returns before binding,
 * leaving the grid as it was.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Documents.Excel;
using Cthuvien;
using QuameFen.Classes;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System.Data.OleDb;
using Microsoft.Win32;
using System.Management;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_selsavan : Cthuvien.fnhap
    {
        private void nhap_file()
        {
            // Resets the document id before each import; b_so_id_sdbs mirrors b_file_bstt as "1"
            // or "0".
            b_so_id_ctu = "0";
            String zkieu = "K";
            if (b_file_bstt == 1) { b_so_id_sdbs = "1"; } else b_so_id_sdbs = "0";
            se.se_nsd zs = se.Fse_KTRA();
            // zkieu becomes "C" only for the six listed unit codes. For those units a doanh_thu
            // column in the sheet can later override the computed revenue, and that column is
            // removed before binding.
            if (zs.ma_dvi == "180" || zs.ma_dvi == "181" || zs.ma_dvi == "182" || zs.ma_dvi == "183" || zs.ma_dvi == "184" || zs.ma_dvi == "185")
            {
                zkieu = "C";
            }

            string strFilePath = string.Empty;
            DataTable dtexcel = new DataTable();


            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            open.Title = "Select a Excel file";
            if (open.ShowDialog() == DialogResult.OK)
                strFilePath = open.FileName;
            // An empty path after the dialog means the user cancelled, and the import stops with
            // nothing changed.
            if (strFilePath == string.Empty)
                return;

            try
            {
                OleDbConnection oleCon = new OleDbConnection();
                // The provider is chosen by whether the path contains "xlsx" anywhere: ACE 12.0
                // for those, Jet 4.0 otherwise. IMEX=1 with ImportMixedTypes=Text makes columns
                // holding both numbers and text come back as text, which is why later code parses
                // every value from ToString().
                if (strFilePath.Contains("xlsx"))
                {
                    oleCon.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + strFilePath + ";Extended Properties=\"Excel 12.0;IMEX=1;ImportMixedTypes=Text\";";
                }
                else
                {
                    oleCon.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strFilePath +
                    ";Extended Properties=\"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                }

                OleDbDataAdapter oleAdpt = new OleDbDataAdapter();

                // Units 850, 851, 590, 591, 592 and company type 560 get an explicit column list
                // whose aliases map sheet headers onto internal names (so_bill to so_hieu, ten_nn
                // to ten_kh, dt_nn to dien_thoai, dv to vung_sau). Every other unit selects all
                // columns, so its sheet must already use the internal names. In all cases the
                // worksheet must be named Sheet1.
                if (zs.ma_dvi == "850" || zs.ma_dvi == "851" || zs.ma_dvi == "590" || zs.ma_dvi == "591" || zs.ma_dvi == "592")
                {
                    oleAdpt = new OleDbDataAdapter("select stt, so_bill as so_hieu, bill_dtac,loai_bp, ma_kh, phong,dt_gui,tinh, ten_nn as ten_kh ,dt_nn as dien_thoai, cty_nhan,  dchi, huyen, kluong, dv as vung_sau, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from [Sheet1$] ", oleCon); //To get data from Excel Sheet 

                }
                else if (b_kieu_cty == "560")
                {
                    oleAdpt = new OleDbDataAdapter("select stt, so_bill as so_hieu, bill_dtac,loai_bp, ma_kh, phong,tinh, ten_nn as ten_kh ,dt_nn as dien_thoai,  dchi, huyen, kluong, dv as vung_sau, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from [Sheet1$] ", oleCon); //To get data from Excel Sheet 
                }
                else oleAdpt = new OleDbDataAdapter("select * from  [Sheet1$]", oleCon);



                // Fill throws if the sheet or a selected column is missing; the outer catch shows
                // that message and nothing is bound.
                oleAdpt.Fill(dtexcel);

                // Lists every column the rest of the method reads by name. The sheet's ghi_chu
                // column is then renamed to cuoc_chinh, so the note text sits there until it is
                // copied into the new ghi_chu column. After that, cuoc_chinh is overwritten with
                // the computed main charge.
                bang.P_BO_COT(ref dtexcel, "stt,so_hieu,bill_dtac,loai_bp,ma_kh,phong,tinh,ten_kh,dchi,huyen,kluong,vung_sau,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu,dien_thoai,dt_gui,cty_nhan", 1);
                bang.P_DOI_TENCOL(ref dtexcel, "ghi_chu", "cuoc_chinh");


                // For finished documents outside the supplementary route, bang.P_DON runs on ma_kh
                // before blank rows are removed; all finished documents pass through it again
                // after the destination check.
                if (trang_thai.Text == "Hoàn thành" & b_file_bstt == 0)
                {
                    bang.P_DON(ref dtexcel, "ma_kh");
                }
                // A row counts as blank only when both ma_kh and so_hieu are empty after trimming.
                // Such rows get the marker "xoa" in ma_kh so bang.P_BO_HANG can drop them by that
                // value. A row with a bill number but no customer is kept and reaches the customer
                // lookup later.
                for (int i = 0; i < dtexcel.Rows.Count; i++)
                {
                    if (dtexcel.Rows[i]["ma_kh"].ToString().Trim() == "" & dtexcel.Rows[i]["so_hieu"].ToString().Trim() == "")
                    {
                        dtexcel.Rows[i]["ma_kh"] = "xoa";
                    }
                }


                bang.P_BO_HANG(ref dtexcel, "ma_kh", "xoa");


                // No type is given for these columns, so they hold strings, and the numeric
                // results assigned later are stored in that form; tong_cuoc is declared as string
                // explicitly. cot_1 is added only to be paired with ghi_chu in bang.P_DOI_VTRI and
                // is then removed.
                dtexcel.Columns.Add("cot_1");
                dtexcel.Columns.Add("cuoc_bs");
                dtexcel.Columns.Add("p_phi");
                dtexcel.Columns.Add("tong_cuoc", typeof(string));
                dtexcel.Columns.Add("vat");
                dtexcel.Columns.Add("dthu");
                dtexcel.Columns.Add("ghi_chu");
                dtexcel.Columns.Add("ch_ct");
                dtexcel.Columns.Add("so_id");
                dtexcel.Columns.Add("ma_dvi");
                dtexcel.Columns.Add("ma_dvi_htai");
                dtexcel.Columns.Add("ten_ctu");
                dtexcel.Columns.Add("so_id_ctu");
                dtexcel.Columns.Add("ngay_ht");
                dtexcel.Columns.Add("nsd");
                dtexcel.Columns.Add("bang_cuoc");
                dtexcel.Columns.Add("cuoc_phat");
                dtexcel.Columns.Add("cuoc_phat_bs");
                dtexcel.Columns.Add("c_k");
                dtexcel.Columns.Add("ma_tinh");
                dtexcel.Columns.Add("dthu_qd");
                dtexcel.Columns.Add("cuoc_hx");
                dtexcel.Columns.Add("knoi");
                dtexcel.Columns.Add("so_cod");
                dtexcel.Columns.Add("tien_hd");
                dtexcel.Columns.Add("so_hd");
                dtexcel.Columns.Add("cuoc_cod");
                dtexcel.Columns.Add("cuoc_ct");
                dtexcel.Columns.Add("cuoc_cod_dtac");
                dtexcel.Columns.Add("cuoc_ct_dtac");

                // Each call pairs a new charge column with a sheet column by name, so both must
                // exist; this is why the calls come after the column additions.
                bang.P_DOI_VTRI(ref dtexcel, "cuoc_bs", "pt_tt");
                bang.P_DOI_VTRI(ref dtexcel, "p_phi", "kluong_qd");
                bang.P_DOI_VTRI(ref dtexcel, "tong_cuoc", "ng_nhan");
                bang.P_DOI_VTRI(ref dtexcel, "vat", "ng_phat");
                bang.P_DOI_VTRI(ref dtexcel, "dthu", "khai_gia");
                bang.P_DOI_VTRI(ref dtexcel, "ghi_chu", "cot_1");

                bang.P_BO_COT(ref dtexcel, "cot_1");
                dtexcel.TableName = "bill";


                // On the supplementary route the whole table, named "bill" just above, goes to
                // CPN_BSTT_EXCEL_NH as XML. The procedure's result replaces the table, so every
                // column read from here on must come back from that procedure.
                if (b_file_bstt == 1)
                {
                    string xlinh = bang.bang_xml(dtexcel);
                    DataTable dtload = dbsql.Fdt_LKE(xlinh, "CPN_BSTT_EXCEL_NH");
                    dtexcel = dtload;
                }


                // kieu turns "C" when destination codes are two characters long. Those codes are
                // then used as the province code directly, without the CPN_MA_TINH_MA_BCHINH
                // lookup, and pricing is requested with p_kt_baodam set to 1.
                String kieu = "K";
                int c_len1 = 0, c_len2 = 0;
                if (trang_thai.Text == "Hoàn thành")
                {
                    for (int i = 0; i < dtexcel.Rows.Count; i++)
                    {
                        // The first row's code length is the reference. If it is 3, no row may be
                        // 2 long; if it is 2, every row must be 2. Lengths 3,3,2 stop the import
                        // at the third row, while 2,2,2 pass and set kieu to "C".
                        if (i == 0)
                        {
                            c_len2 = dtexcel.Rows[i]["tinh"].ToString().Length;
                        }
                        c_len1 = dtexcel.Rows[i]["tinh"].ToString().Length;
                        if (c_len2 == 3 & c_len1 == 2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                            return;
                        }
                        if (c_len2 == 2 && c_len1 != 2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                            return;
                        }
                        if (c_len1 == 2)
                        {
                            kieu = "C";
                        }

                        // Copies the sheet note, held in cuoc_chinh since the rename, into ghi_chu
                        // before the charging loop replaces cuoc_chinh.
                        dtexcel.Rows[i]["ghi_chu"] = dtexcel.Rows[i]["cuoc_chinh"].ToString();
                        try
                        {
                            // COD is rounded to a whole number here, e.g. 125000.6 becomes 125001.
                            // A value that fails to parse is reported but left as it is; the
                            // charging loop parses it again and stops the import there.
                            dtexcel.Rows[i]["cod"] = Math.Round(Double.Parse(dtexcel.Rows[i]["cod"].ToString()));
                        }
                        catch
                        {

                            MessageBox.Show("loi:tien cod bill thu " + (i + 1).ToString() + ":loi");
                        }

                    }

                }


                DataTable dtkiem = dtexcel.Copy();

                bang.P_BO_COT(ref dtkiem, new string[] { "so_hieu", "khai_gia" }, 1);
                // khai_gia is removed from the table that will be bound to the grid.
                bang.P_BO_COT(ref dtexcel, "khai_gia");

                bang.P_CH_GTRI(ref dtexcel, "cuoc_chinh", "ghi_chu");
                String b_ma_kh = "", ma_bcuoc_1 = "";
                int b_huyen = 0;
                // The rate table starts as the combo selection and is then replaced by a fixed
                // code for the listed units. The single-unit checks run after the long list, so
                // when a unit matches more than one check, the last assignment wins.
                ma_bcuoc_1 = ma_bcuoc.SelectedValue.ToString();
                if (zs.ma_dvi == "650" || zs.ma_dvi == "710" || zs.ma_dvi == "720" || zs.ma_dvi == "730" || zs.ma_dvi == "740"
                    || zs.ma_dvi == "170" || zs.ma_dvi == "171" || zs.ma_dvi == "172" || zs.ma_dvi == "680" || zs.ma_dvi == "681"
                    || zs.ma_dvi == "682"
                    || zs.ma_dvi == "683" || zs.ma_dvi == "684" || zs.ma_dvi == "685" || zs.ma_dvi == "686" || zs.ma_dvi == "687" || zs.ma_dvi == "688" || zs.ma_dvi == "689" || zs.ma_dvi == "690"
                    || zs.ma_dvi == "691" || zs.ma_dvi == "760" || zs.ma_dvi == "180" || zs.ma_dvi == "181" || zs.ma_dvi == "182" || zs.ma_dvi == "183" || zs.ma_dvi == "184" ||
                    zs.ma_dvi == "110" || zs.ma_dvi == "120" || zs.ma_dvi == "150" || zs.ma_dvi == "190" || zs.ma_dvi == "144" || zs.ma_dvi == "141" || zs.ma_dvi == "641" || zs.ma_dvi == "140" ||
                    zs.ma_dvi == "280" || zs.ma_dvi == "300" ||
                    zs.ma_dvi == "260" || zs.ma_dvi == "310" || zs.ma_dvi == "320" || zs.ma_dvi == "330" || zs.ma_dvi == "350" || zs.ma_dvi == "642" || zs.ma_dvi == "380" || zs.ma_dvi == "390" ||
                    zs.ma_dvi == "400" || zs.ma_dvi == "290" || zs.ma_dvi == "420" ||
                    zs.ma_dvi == "430" || zs.ma_dvi == "440" || zs.ma_dvi == "460" || zs.ma_dvi == "500" || zs.ma_dvi == "220" || zs.ma_dvi == "340" || zs.ma_dvi == "660" || zs.ma_dvi == "631" ||
                    zs.ma_dvi == "550" || zs.ma_dvi == "510" || zs.ma_dvi == "580" || zs.ma_dvi == "240" || zs.ma_dvi == "590" || zs.ma_dvi == "591" || zs.ma_dvi == "592" ||
                    zs.ma_dvi == "360" || zs.ma_dvi == "570" || zs.ma_dvi == "820" || zs.ma_dvi == "100" || zs.ma_dvi == "531" || zs.ma_dvi == "480" || zs.ma_dvi == "150"
                    ) ma_bcuoc_1 = "TUPHAT";
                if (zs.ma_dvi == "260" || zs.ma_dvi == "261" || zs.ma_dvi == "262") ma_bcuoc_1 = "TUPHAT";
                if (zs.ma_dvi == "530" || zs.ma_dvi == "533" || zs.ma_dvi == "534" || zs.ma_dvi == "535") ma_bcuoc_1 = "VIPTP";
                if (zs.ma_dvi == "630") ma_bcuoc_1 = "ASEAN";
                String ma_tinh_gui = "";
                if (trang_thai.Text == "Hoàn thành")
                {
                    bang.P_DON(ref dtexcel, "ma_kh");
                }

                String c_kieu, c_kieu1;
                c_kieu = "K";
                c_kieu1 = "K";
                // Two settings from lenh.FQL_KTRA pick the surcharge formula. ppnl_dv decides
                // whether the surcharge is taken on main plus extra charges with away-from-zero
                // rounding, and ppnl_cod chooses between the two forms inside that branch.
                if (lenh.FQL_KTRA("ppnl_dv") == "C") c_kieu = "C";
                if (lenh.FQL_KTRA("ppnl_cod") == "C") c_kieu1 = "C";


                // Rows whose id is blank or "0" get ids counting up from 10001 in table order, so
                // three such rows get 10001, 10002 and 10003. Rows that already carry an id keep
                // it.
                b_id_dong_moi = 10001;

                for (int i = 0; i < dtexcel.Rows.Count; i++)
                {
                    // Any exception inside a row lands in the catch below and stops the import,
                    // for example int.Parse on a non-numeric huyen or double.Parse on a blank
                    // cuoc_phat. The row is reported as i + 2, so index 0 shows as row 2.
                    try
                    {

                        if (dtexcel.Rows[i]["so_id"].ToString() == "0" || dtexcel.Rows[i]["so_id"].ToString().Trim() == "")
                        {
                            dtexcel.Rows[i]["so_id"] = b_id_dong_moi;
                            b_id_dong_moi++;
                        }
                        ma_tinh_gui = dtexcel.Rows[i]["tinh"].ToString().Trim();

                        // An empty destination leaves ma_tinh unset, and the row continues. For
                        // codes priced with kieu "K", the first cell of CPN_MA_TINH_MA_BCHINH
                        // becomes ma_tinh. If that lookup returns no rows, Rows[0] throws and the
                        // import stops, naming the row.
                        if (ma_tinh_gui != "")
                        {
                            DataTable dt = new DataTable();
                            if (kieu == "K")
                            {
                                dt = dbsql.Fdt_LKE(ma_tinh_gui, "CPN_MA_TINH_MA_BCHINH");
                            }
                            String xtinh_gui = ma_tinh_gui;
                            try
                            {
                                if (kieu == "K")
                                    xtinh_gui = dt.Rows[0][0].ToString();

                                dtexcel.Rows[i]["ma_tinh"] = xtinh_gui;
                            }
                            catch
                            {
                                MessageBox.Show("Lỗi:mã tỉnh dòng" + (i + 1).ToString());
                                return;

                            }

                        }


                        // Only finished documents are priced; other statuses take the final
                        // branch, which zeroes every charge column.
                        if (trang_thai.Text == "Hoàn thành")

                        {
                            dtexcel.Rows[i]["bang_cuoc"] = ma_bcuoc_1;
                            //kiem tra nguoi gui



                            b_ma_kh = dtexcel.Rows[i]["ma_kh"].ToString();
                            // The customer must exist. An empty result from CPN_MA_KH_TEN stops
                            // the whole import, not just this row.
                            DataTable tabl = dbsql.Fdt_LKE(b_ma_kh, "CPN_MA_KH_TEN");
                            if (tabl.Rows.Count > 0)
                            {
                            }
                            else
                            {
                                MessageBox.Show("loi: Mã kh " + b_ma_kh + " chưa khai báo");
                                return;
                            }
                            String p_loai_bp = dtexcel.Rows[i]["loai_bp"].ToString();
                            // A missing item type stops the import, reporting the row by the
                            // sheet's stt value.
                            if (p_loai_bp == "")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dtexcel.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                                return;
                            }


                            // huyen must parse as an integer and is passed as the district value
                            // to both the main and the extra charge lookups. A vung_sau of "0" is
                            // treated as no extra service.
                            b_huyen = int.Parse(dtexcel.Rows[i]["huyen"].ToString());
                            String p_vung_sau = dtexcel.Rows[i]["vung_sau"].ToString();
                            if (p_vung_sau == "0") p_vung_sau = "";
                            String p_kluong = dtexcel.Rows[i]["kluong"].ToString();
                            string p_tinh_gui = tinh_gui.Text;
                            int p_kt_baodam = 0;
                            if (kieu == "C") p_kt_baodam = 1;

                            // The date is read from ngay_nh as it stood before the import, because
                            // ngay_nh is only reset to today after the loop. The VAT cutoff below
                            // reads the same control.
                            int p_ngay_nhan = chuyen.CNG_SO(ngay_nh.Text);
                            // From the P_CUOC_CHINH result the code uses column 0 as the main
                            // charge, 1 as cuoc_phat and 4 as cuoc_hx. Column 2 is the surcharge
                            // percentage, held in b_phu_phi for the formulas below.
                            DataTable dtcuoc = P_CUOC_CHINH(1, b_ma_kh, ma_bcuoc_1,
                                p_loai_bp, p_kluong, ma_tinh_gui, b_huyen, p_kt_baodam, p_tinh_gui, p_ngay_nhan);
                            if (dtexcel.Rows[0][0].ToString() == "0")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dtexcel.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước");
                                return;
                            }
                            dtexcel.Rows[i]["cuoc_chinh"] = dtcuoc.Rows[0][0].ToString();
                            dtexcel.Rows[i]["cuoc_phat"] = dtcuoc.Rows[0][1].ToString();
                            dtexcel.Rows[i]["cuoc_hx"] = dtcuoc.Rows[0][4].ToString();
                            b_phu_phi = chuyen.OBJ_N(dtcuoc.Rows[0][2].ToString());
                            string p_tinh_gui1 = this.tinh_gui.Text;
                            //them cuoc bs
                            if (p_vung_sau != "" & p_vung_sau != "0")
                            {
                                // A vung_sau above 100 is taken as a ready amount rather than a
                                // service code: "15000" puts 15000 into cuoc_bs and resets
                                // vung_sau to "0". If chuyen_int throws, the value stays 0 and the
                                // text goes to P_CUOC_DV as a service code.
                                int p_vung_sau_1 = 0;
                                try
                                {
                                    p_vung_sau_1 = chuyen_int(p_vung_sau);
                                }
                                catch
                                {

                                }
                                if (p_vung_sau_1 > 100)
                                {
                                    dtexcel.Rows[i]["cuoc_bs"] = p_vung_sau_1;
                                    dtexcel.Rows[i]["vung_sau"] = "0";
                                }
                                else
                                {
                                    DataTable dtcuoc_bs = P_CUOC_DV(2, b_ma_kh, ma_bcuoc_1,
                                        p_vung_sau, p_kluong, ma_tinh_gui, b_huyen, p_kt_baodam, "0", "0", p_tinh_gui1, p_ngay_nhan);
                                    // P_CUOC_DV signals an error with a one-column table holding
                                    // "loi"; that message is shown and the import stops. An empty
                                    // result leaves cuoc_bs and cuoc_phat_bs unset.
                                    if (dtcuoc_bs.Rows.Count > 0)
                                    {
                                        if (dtcuoc_bs.Columns.Count == 1)
                                        {
                                            MessageBox.Show(dtcuoc_bs.Rows[0]["loi"].ToString());
                                            return;
                                        }
                                        dtexcel.Rows[i]["cuoc_bs"] = dtcuoc_bs.Rows[0][0].ToString();
                                        dtexcel.Rows[i]["cuoc_phat_bs"] = dtcuoc_bs.Rows[0][1].ToString();
                                    }
                                }
                            }

                            //cuoc cod
                            if (dtexcel.Rows[i]["cod"].ToString() != "0")
                            {
                                int p_cod = 0;
                                string p_so_hieu = dtexcel.Rows[i]["so_hieu"].ToString();

                                try
                                {
                                    // The earlier rounding leaves a whole number, so this parse
                                    // fails only on values that never parsed or that exceed the
                                    // Int32 range.
                                    p_cod = int.Parse(dtexcel.Rows[i]["cod"].ToString());
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("loi:tien cod dong " + i.ToString() + ":loi");
                                    return;
                                }
                                dtexcel.Rows[i]["so_cod"] = p_so_hieu;
                                dtexcel.Rows[i]["tien_hd"] = dtexcel.Rows[i]["cod"].ToString();
                                dtexcel.Rows[i]["so_hd"] = p_so_hieu;
                                DataTable dt = new DataTable();
                                DataTable dt1 = new DataTable();
                                // Two fee lookups run. dt is for the customer, through
                                // CPN_MA_COD_SP_CT with loai_bp for the seven listed units and
                                // CPN_MA_COD_CT otherwise. dt1 uses the rate table code in the
                                // customer's place. Their thu_ho and chuyen_tien are stored
                                // separately and also added onto cuoc_bs and cuoc_phat_bs: cuoc_bs
                                // 5000 with thu_ho 10000 and chuyen_tien 3000 becomes 18000.
                                if (p_cod > 0)
                                {
                                    if (zs.ma_dvi == "181" || zs.ma_dvi == "180" || zs.ma_dvi == "182" || zs.ma_dvi == "183" || zs.ma_dvi == "184" || zs.ma_dvi == "185" || zs.ma_dvi == "300")
                                    {
                                        object[] pi = new object[] { b_ma_kh, p_cod, ma_tinh_gui, b_huyen, 0, p_loai_bp };
                                        dt = dbsql.Fdt_LKE(pi, "CPN_MA_COD_SP_CT");
                                    }
                                    else
                                    {
                                        object[] pi = new object[] { b_ma_kh, p_cod, ma_tinh_gui, b_huyen, 0 };
                                        dt = dbsql.Fdt_LKE(pi, "CPN_MA_COD_CT");
                                    }

                                    object[] pi1 = new object[] { ma_bcuoc_1, p_cod, ma_tinh_gui, b_huyen, 0 };
                                    dt1 = dbsql.Fdt_LKE(pi1, "CPN_MA_COD_CT");
                                    // If a lookup returns no rows, the exception is swallowed at
                                    // the first missing value; fields set before it keep their new
                                    // values and the rest stay unchanged.
                                    try
                                    {
                                        dtexcel.Rows[i]["cuoc_cod"] = chuyen_int(dt.Rows[0]["thu_ho"].ToString());
                                        dtexcel.Rows[i]["cuoc_ct"] = dt.Rows[0]["chuyen_tien"].ToString();
                                        dtexcel.Rows[i]["cuoc_cod_dtac"] = chuyen_int(dt1.Rows[0]["thu_ho"].ToString());
                                        dtexcel.Rows[i]["cuoc_ct_dtac"] = dt1.Rows[0]["chuyen_tien"].ToString();
                                        dtexcel.Rows[i]["cuoc_bs"] = chuyen_int(dtexcel.Rows[i]["cuoc_bs"].ToString()) +
                                            chuyen_int(dt.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt.Rows[0]["chuyen_tien"].ToString());
                                        dtexcel.Rows[i]["cuoc_phat_bs"] = chuyen_int(dtexcel.Rows[i]["cuoc_phat_bs"].ToString()) +
                                            chuyen_int(dt1.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt1.Rows[0]["chuyen_tien"].ToString());

                                        // The note gets a " Thu <amount>; " prefix at most once,
                                        // since the Contains check skips a note that already holds
                                        // the same text; unit 150 never gets it.
                                        String p_ghi_chu = " Thu " + chuyen.CH_CSO(dtexcel.Rows[i]["tien_hd"].ToString(), -1) + "; ";
                                        if (dtexcel.Rows[i]["ghi_chu"].ToString().Contains(p_ghi_chu) == false)
                                        {
                                            if (zs.ma_dvi == "150")
                                            {
                                            }
                                            else
                                            {
                                                dtexcel.Rows[i]["ghi_chu"] = p_ghi_chu + " " + dtexcel.Rows[i]["ghi_chu"].ToString();
                                            }
                                        }


                                    }
                                    catch (Exception)
                                    {

                                    }
                                }

                            }


                            // x_ct is the main plus extra charge and serves as the base for
                            // surcharge and VAT in most branches below.
                            double x_cuoc_chinh, x_cuoc_bs, x_tong_cuoc, x_p_phi, x_vat, x_tl_vat, x_ct, x_kh, x_cuoc_phat;
                            x_cuoc_chinh = chuyen_int(dtexcel.Rows[i]["cuoc_chinh"].ToString());
                            x_cuoc_bs = chuyen_int(dtexcel.Rows[i]["cuoc_bs"].ToString());
                            dtexcel.Rows[i]["tong_cuoc"] = (x_cuoc_bs + x_cuoc_chinh).ToString();

                            x_p_phi = 0;
                            x_vat = 0;
                            x_kh = 0;
                            x_ct = x_cuoc_chinh + x_cuoc_bs;
                            x_cuoc_phat = double.Parse(dtexcel.Rows[i]["cuoc_phat"].ToString());

                            //p_phi
                            if (c_kieu == "C")
                            {
                                if (c_kieu1 == "C")
                                    x_p_phi = Math.Round((x_ct * b_phu_phi) / 100, 0, MidpointRounding.AwayFromZero);
                                else
                                    x_p_phi = Math.Round(((x_ct - x_kh) * b_phu_phi) / 100, 0, MidpointRounding.AwayFromZero);
                            }
                            else x_p_phi = Math.Round((x_cuoc_chinh * b_phu_phi) / 100.0);

                            // vat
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



                            x_tl_vat = b_vat / 100.0;
                            // In VND with main 100000, extra 0, surcharge 20000 and rate 8,
                            // x_tl_vat is 0.08 and x_vat = 120000 * 0.08 = 9600, rounded to 3
                            // decimals. Other currencies recompute the surcharge on x_ct at 3
                            // decimals whatever ppnl_dv says, and round VAT to 4 decimals.
                            if (ma_nt.Text == "VND")
                            {
                                if (b_vat > 0)
                                {
                                    if (b_vat_dv == 0)
                                        x_vat = Math.Round((x_cuoc_chinh + x_p_phi) * x_tl_vat, 3, MidpointRounding.AwayFromZero)
                                            +
                                        Math.Round((x_cuoc_bs / (10 + x_tl_vat * 10)), 3, MidpointRounding.AwayFromZero);
                                    else
                                        x_vat = Math.Round((x_ct + x_p_phi) * x_tl_vat, 3, MidpointRounding.AwayFromZero);
                                }
                                else
                                {

                                    x_vat = Math.Round((x_ct + x_p_phi) / (10 + x_tl_vat * 10), 3, MidpointRounding.AwayFromZero);
                                }
                            }
                            else
                            {
                                x_p_phi = Math.Round((x_ct * b_phu_phi) / 100, 3, MidpointRounding.AwayFromZero);
                                if (b_vat > 0)
                                {

                                    x_vat = Math.Round((x_ct + x_p_phi) * x_tl_vat, 4, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    x_vat = Math.Round((x_ct + x_p_phi) / (10 + x_tl_vat * 10), 3, MidpointRounding.AwayFromZero);
                                }
                            }



                            // Revenue is charges plus surcharge plus VAT: the VND example gives
                            // 100000 + 20000 + 9600 = 129600.
                            x_tong_cuoc = x_ct + x_p_phi;
                            if (b_vat > 0)
                            {
                                if (b_vat_dv > 0)
                                    x_tong_cuoc += x_vat;
                                else
                                    x_tong_cuoc = x_cuoc_chinh + Math.Round((x_cuoc_bs / (10 + x_tl_vat * 10)) * 10, 0, MidpointRounding.AwayFromZero)
                                            + x_p_phi + x_vat;
                            }
                            // When chk_vat is unchecked, VAT is set to zero and revenue equals
                            // charges plus surcharge, 120000 in the example.
                            if (!chk_vat.Checked)
                            {
                                if (b_vat == 0)
                                {
                                    x_cuoc_chinh = Math.Round(x_cuoc_chinh / (1 + x_tl_vat), 0, MidpointRounding.AwayFromZero);
                                    x_cuoc_bs = Math.Round(x_cuoc_bs / (1 + x_tl_vat), 0, MidpointRounding.AwayFromZero);
                                    x_ct = x_cuoc_chinh + x_cuoc_bs;
                                    x_p_phi = Math.Round(x_p_phi / (1 + x_tl_vat), 0, MidpointRounding.AwayFromZero);
                                }
                                x_vat = 0;
                                x_tong_cuoc = x_ct + x_p_phi;
                            }


                            // tong_cuoc holds the amount before VAT and dthu the total with VAT.
                            // dthu_qd converts dthu with b_tg for USD, so 12.5 at b_tg 24000 gives
                            // 300000, rounded to a whole number.
                            dtexcel.Rows[i]["tong_cuoc"] = x_ct + x_p_phi;
                            dtexcel.Rows[i]["cuoc_phat"] = x_cuoc_phat;
                            dtexcel.Rows[i]["p_phi"] = x_p_phi;
                            dtexcel.Rows[i]["vat"] = x_vat;
                            dtexcel.Rows[i]["dthu"] = x_tong_cuoc;
                            if (ma_nt.Text == "USD")
                            {
                                dtexcel.Rows[i]["dthu_qd"] = Math.Round(x_tong_cuoc * b_tg, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                dtexcel.Rows[i]["dthu_qd"] = x_tong_cuoc;
                            }
                            dtexcel.Rows[i]["ch_ct"] = 1;
                            // Blank extra and delivery charge cells are set to "0" so the grid
                            // does not show them empty.
                            if (dtexcel.Rows[i]["cuoc_bs"].ToString() == "") dtexcel.Rows[i]["cuoc_bs"] = "0";
                            if (dtexcel.Rows[i]["cuoc_phat"].ToString() == "") dtexcel.Rows[i]["cuoc_phat"] = "0";
                            if (dtexcel.Rows[i]["cuoc_phat_bs"].ToString() == "") dtexcel.Rows[i]["cuoc_phat_bs"] = "0";

                            // For zkieu units, a non-zero doanh_thu in the sheet replaces the
                            // computed revenue. In VND with VAT the amount is split back: VAT is
                            // zthu / (10 + x_tl_vat * 10), so 108000 at rate 8 gives 10000 and
                            // tong_cuoc 98000. cuoc_chinh is derived from the rest, and p_phi
                            // takes the remainder, so main, extra, surcharge and VAT add up to
                            // zthu.
                            if (zkieu == "C")
                            {
                                if (dtexcel.Rows[i]["doanh_thu"].ToString() != "" && dtexcel.Rows[i]["doanh_thu"].ToString() != "0")
                                {
                                    double zthu = double.Parse(dtexcel.Rows[i]["doanh_thu"].ToString());
                                    dtexcel.Rows[i]["dthu"] = zthu.ToString();
                                    if (ma_nt.Text == "USD")
                                    {
                                        dtexcel.Rows[i]["dthu_qd"] = Math.Round(zthu * b_tg, 0, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        dtexcel.Rows[i]["dthu_qd"] = zthu;
                                    }
                                    if (x_vat > 0)
                                    {
                                        if (ma_nt.Text == "VND")
                                        {
                                            x_vat = Math.Round(zthu / (10 + x_tl_vat * 10));
                                            dtexcel.Rows[i]["vat"] = x_vat;
                                            dtexcel.Rows[i]["tong_cuoc"] = zthu - x_vat;
                                            x_cuoc_chinh = Math.Round((zthu - x_vat - x_cuoc_bs) / (1 + b_phu_phi / 100));

                                            dtexcel.Rows[i]["cuoc_chinh"] = x_cuoc_chinh;
                                            dtexcel.Rows[i]["p_phi"] = (zthu - x_vat - x_cuoc_bs - x_cuoc_chinh);
                                        }
                                        else
                                        {
                                            x_vat = Math.Round((zthu / (10 + x_tl_vat * 10)), 2);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Unfinished documents keep only identity and quantity data. Every
                            // charge field is "0", the bill number doubles as COD and invoice
                            // number, and blank weights become "0".
                            dtexcel.Rows[i]["so_cod"] = dtexcel.Rows[i]["so_hieu"];
                            dtexcel.Rows[i]["so_hd"] = dtexcel.Rows[i]["so_hieu"];
                            dtexcel.Rows[i]["cuoc_cod"] = "0";
                            dtexcel.Rows[i]["cuoc_ct"] = "0";
                            dtexcel.Rows[i]["cuoc_cod_dtac"] = "0";
                            dtexcel.Rows[i]["cuoc_ct_dtac"] = "0";
                            dtexcel.Rows[i]["cuoc_bs"] = "0";
                            dtexcel.Rows[i]["cuoc_phat_bs"] = "0";
                            dtexcel.Rows[i]["tong_cuoc"] = "0";
                            dtexcel.Rows[i]["cuoc_phat"] = "0";
                            dtexcel.Rows[i]["p_phi"] = "0";
                            dtexcel.Rows[i]["vat"] = "0";
                            dtexcel.Rows[i]["dthu_qd"] = "0";
                            dtexcel.Rows[i]["dthu"] = "0";
                            if (dtexcel.Rows[i]["kluong"].ToString().Trim() == "")
                            {
                                dtexcel.Rows[i]["kluong"] = "0";
                            }
                            if (dtexcel.Rows[i]["kluong_qd"].ToString().Trim() == "")
                            {
                                dtexcel.Rows[i]["kluong_qd"] = "0";
                            }

                            dtexcel.Rows[i]["cuoc_hx"] = "0";
                            dtexcel.Rows[i]["cuoc_chinh"] = "0";
                            dtexcel.Rows[i]["tien_hd"] = "0";
                            dtexcel.Rows[i]["ch_ct"] = "1";
                            dtexcel.Rows[i]["cuoc_bs"] = "0";
                            dtexcel.Rows[i]["cuoc_phat"] = "0";
                            dtexcel.Rows[i]["cuoc_phat_bs"] = "0";
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message + " lỗi dòng " + (i + 2).ToString());
                        return;
                    }
                }


                // This is reached only after every row succeeds. The document name is set with
                // today's date, and ngay_nh is reset to today after pricing has already used its
                // earlier value.
                ten_ctu.Text = "Nhap tu dong" + DateTime.Now.ToString("dd/MM/yyyy");
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                if (zkieu == "C")
                {
                    // doanh_thu is dropped for zkieu units because any non-zero value in it has
                    // already been moved into dthu.
                    bang.P_BO_COT(ref dtexcel, "doanh_thu");
                }

                // The table goes into ultraDataSource1 through bang.bang_ultra before the grid is
                // pointed at it. b_excel is set to "C", and the grid helpers run last, once gr_lke
                // holds the data.
                Cthuvien.bang.bang_ultra(ref ultraDataSource1, dtexcel);
                this.gr_lke.DataSource = this.ultraDataSource1;
                btnchon.Visible = true;
                b_excel = "C";
                gr_sua(gr_lke);
                chung_tu_tong(gr_lke);
                grid2.P_DAT_STT(gr_lke);
            }
            catch (Exception fe)
            {
                // Errors outside the per-row loop, such as the file failing to open, end up here;
                // no grid binding happens in that case.
                MessageBox.Show(fe.Message);
            }
        }
        /// <summary>
        /// Looks up a main charge by zone. khaithac.cuoc_vung derives the zone from the unit,
        /// province and district flag, using the item type as the zone mode when the vung_sp
        /// setting is "C" and "K" otherwise. Only b_huyen "1" sets the district flag; any other
        /// text counts as 0. The zone, rate table, item type and weight go to
        /// CPN_GTRI_CUOC_CHINH_1. The first cell comes back as text, or an empty string when no
        /// rate row matches.
        /// </summary>
        String tinh_cuoc_chinh(String b_tinh, String b_huyen, String b_kl, String b_bcuoc, String b_lbp, String b_ma_kh)
        {
            string tcuoc;
            se.se_nsd zs = se.Fse_KTRA();
            String b_ma_dvi_c = zs.ma_dvi;

            String p_kieu_tinh = "K";
            if (lenh.FQL_KTRA("vung_sp") == "C")
            {
                p_kieu_tinh = b_lbp;
            }
            int p_huyen = 0;
            if (b_huyen == "1") p_huyen = 1;
            String p_vung = khaithac.cuoc_vung(1, p_kieu_tinh, b_ma_dvi_c, b_tinh, p_huyen, 0, b_ma_kh);
            object[] pi1 = new object[] { b_bcuoc, b_lbp, b_kl, p_vung };
            DataTable dt_cuoc_chinh = dbsql.Fdt_LKE(pi1, "CPN_GTRI_CUOC_CHINH_1");
            if (dt_cuoc_chinh.Rows.Count > 0) tcuoc = dt_cuoc_chinh.Rows[0][0].ToString(); else tcuoc = "";
            return tcuoc;
        }
        /// <summary>
        /// Returns extra-service values from CPN_TSC_GT for a parameter string. An empty string
        /// skips the query and returns a new DataTable with no columns or rows, so callers must
        /// check Rows.Count before reading.
        /// </summary>
        DataTable tinh_cuoc_bs(String b_tso)
        {
            DataTable dt_cuoc_bs = new DataTable();
            if (b_tso != "")
            {
                object[] pi1 = new object[] { b_tso };
                dt_cuoc_bs = dbsql.Fdt_LKE(pi1, "CPN_TSC_GT");
            }

            return dt_cuoc_bs;
        }
    }
}
