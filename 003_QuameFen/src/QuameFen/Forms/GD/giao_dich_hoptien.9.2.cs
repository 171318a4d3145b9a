/*
 * Imports a batch of bills from an Excel sheet into the grid gr_lke, choosing the OLE DB provider
 * and the SELECT column list from the user's unit code d_nsd.ma_dvi. The method renames and adds
 * columns until every row has the same layout. In supplementary-file mode (b_file_bstt == 1) it
 * sends the table to a stored procedure and carries on with the table that comes back. When
 * trang_thai reads "Hoàn thành", it checks every row and prices it: main charge from P_CUOC_CHINH,
 * service charge from P_CUOC_DV, COD fees from stored procedures, then surcharge, VAT and revenue.
 * It shares state with the rest of the form through fields such as b_phu_phi, b_vat, b_vat_dv,
 * b_tg, b_id_dong_moi and b_excel, and stops at the first error with a MessageBox.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using System.Data.OleDb;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien : fnhap
    {
        /// <summary>
        /// Any error ends the import early. Nothing reaches the grid unless every row passes, apart
        /// from the unit 570 service check, which runs after binding.
        /// </summary>
        private void nhap_file()
        {
            // These fields are reset before the file dialog opens, so a cancelled dialog still
            // leaves them reset.
            b_so_id_ctu = "0";
            // nt_bp set to "C" turns on the revenue back-calculation and the removal of doanh_thu
            // near the end. nt_them_tien stays "K" only on the headerless xlsx path, where the
            // first data row is turned into column names.
            string nt_bp = "K";
            string nt_them_tien = "K";
            // b_so_id_sdbs mirrors the file mode: b_file_bstt of 1 gives "1", and any other value
            // gives "0".
            if (b_file_bstt == 1) b_so_id_sdbs = "1"; else b_so_id_sdbs = "0";
            se.se_nsd d_nsd = se.Fse_KTRA();
            // The non-short-circuit | evaluates every comparison, but the result is the same as
            // with ||.
            if (d_nsd.ma_dvi == "180" | d_nsd.ma_dvi == "181" | d_nsd.ma_dvi == "182" | d_nsd.ma_dvi == "183" | d_nsd.ma_dvi == "184" | d_nsd.ma_dvi == "185")
            {
                nt_bp = "C";
            }
            string path = string.Empty;
            DataTable dv = new DataTable();
            OpenFileDialog ofd = new OpenFileDialog();

            ofd.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            ofd.Title = "Select a Excel file";

            // If the dialog is cancelled, path stays empty and the method returns before any
            // connection is built.
            if (ofd.ShowDialog() == DialogResult.OK)
                path = ofd.FileName;

            if (path == string.Empty)
                return;

            try
            {
                // The connection is never opened here; OleDbDataAdapter.Fill opens a closed
                // connection itself and closes it again afterwards.
                OleDbConnection excelConnection = new OleDbConnection();

                // The provider depends on whether the path text contains "xlsx": ACE 12.0 if it
                // does, Jet 4.0 otherwise. Only unit 210 combined with xlsx reads without a header
                // row.
                if (path.Contains("xlsx") & d_nsd.ma_dvi == "210")
                {
                    // HDR=NO makes the provider name the columns F1, F2 and so on and return the
                    // header row as data. Unit 210 is in none of the named-column lists, so it
                    // falls through to "select *", and the header row is promoted afterwards.
                    // IMEX=1 with ImportMixedTypes=Text reads mixed columns as text after guessing
                    // from 100 rows.
                    excelConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;TypeGuessRows=100;ImportMixedTypes=Text\";";
                }
                else if (path.Contains("xlsx"))
                {
                    // With the default header setting the sheet's first row already supplies the
                    // column names, so nt_them_tien becomes "C" and the promotion step is skipped.
                    excelConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Extended Properties=\"Excel 12.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    nt_them_tien = "C";
                }
                else
                {
                    excelConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";Extended Properties=\"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    nt_them_tien = "C";
                }

                OleDbDataAdapter dataAdapter = new OleDbDataAdapter();

                // For these units the sheet must be named Sheet1 and must carry every listed
                // header. A missing header makes Fill throw, and the outer catch shows the
                // provider's message. ten_nn is aliased to ten_kh here.
                if (d_nsd.ma_dvi == "740" | d_nsd.ma_dvi == "741" | d_nsd.ma_dvi == "730" | d_nsd.ma_dvi == "680" | d_nsd.ma_dvi == "681" | d_nsd.ma_dvi == "682" | d_nsd.ma_dvi == "683" | d_nsd.ma_dvi == "684" | d_nsd.ma_dvi == "685" | d_nsd.ma_dvi == "686" | d_nsd.ma_dvi == "687" | d_nsd.ma_dvi == "688" | d_nsd.ma_dvi == "689" | d_nsd.ma_dvi == "690" | d_nsd.ma_dvi == "691" | d_nsd.ma_dvi == "170" | d_nsd.ma_dvi == "171" | d_nsd.ma_dvi == "760" | d_nsd.ma_dvi == "110" | d_nsd.ma_dvi == "120" | d_nsd.ma_dvi == "280" | d_nsd.ma_dvi == "300" | d_nsd.ma_dvi == "260" | d_nsd.ma_dvi == "320" | d_nsd.ma_dvi == "620" | d_nsd.ma_dvi == "470" | d_nsd.ma_dvi == "350" | d_nsd.ma_dvi == "642" | d_nsd.ma_dvi == "380" | d_nsd.ma_dvi == "390" | d_nsd.ma_dvi == "400" | d_nsd.ma_dvi == "401" | d_nsd.ma_dvi == "290" | d_nsd.ma_dvi == "420" | d_nsd.ma_dvi == "430" | d_nsd.ma_dvi == "440" | d_nsd.ma_dvi == "460" | d_nsd.ma_dvi == "500" | d_nsd.ma_dvi == "220" | d_nsd.ma_dvi == "340" | d_nsd.ma_dvi == "660" | d_nsd.ma_dvi == "550" | d_nsd.ma_dvi == "510" | d_nsd.ma_dvi == "580" | d_nsd.ma_dvi == "240" | d_nsd.ma_dvi == "590" | d_nsd.ma_dvi == "591" | d_nsd.ma_dvi == "930" | d_nsd.ma_dvi == "650")
                {
                    dataAdapter = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", excelConnection);
                }
                else if (d_nsd.ma_dvi == "180" | d_nsd.ma_dvi == "181" | d_nsd.ma_dvi == "182" | d_nsd.ma_dvi == "182" | d_nsd.ma_dvi == "183" | d_nsd.ma_dvi == "184" | d_nsd.ma_dvi == "185")
                {
                    // These units also read doanh_thu. That column is kept by the later column
                    // list and removed just before binding, because nt_bp is "C" for these units.
                    dataAdapter = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia, doanh_thu from [Sheet1$] ", excelConnection);
                }
                else if (d_nsd.ma_dvi == "150" | d_nsd.ma_dvi == "330" | d_nsd.ma_dvi == "360" | d_nsd.ma_dvi == "850")
                {
                    // These units read dien_thoai as well, so it can be merged into dchi below.
                    dataAdapter = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dien_thoai, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from [Sheet1$] ", excelConnection);
                }
                else if (d_nsd.ma_dvi == "310")
                {
                    // Unit 310 fills the phong column from the sheet's dien_thoai header.
                    dataAdapter = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, dien_thoai as phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", excelConnection);
                }
                else if (d_nsd.ma_dvi == "920")
                {
                    // Unit 920 reads ma_can, phi and cuoc_phat from the sheet. This matches the
                    // longer column list passed to bang.P_BO_COT for 920.
                    dataAdapter = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, phong, tinh,dien_thoai,ma_can, ten_nn as ten_kh,dchi, huyen, kluong, dv, cod,phi, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia,cuoc_phat from  [Sheet1$]", excelConnection);
                }
                else
                {
                    // Every other unit reads all columns, so its sheet headers must already match
                    // the internal names used below.
                    dataAdapter = new OleDbDataAdapter("select * from  [Sheet1$]", excelConnection);
                }

                dataAdapter.Fill(dv);

                // Headerless path: the text of row 0 becomes each column's name, then that row is
                // removed. An empty sheet makes Rows[0] throw into the outer catch.
                if (nt_them_tien == "K")
                {
                    for (int a = 0; a < dv.Columns.Count; a++)
                    {
                        dv.Columns[a].ColumnName = dv.Rows[0][a].ToString();
                    }
                    dv.Rows.RemoveAt(0);
                }
                if (b_file_bstt == 1)
                {
                    bang.P_DON(ref dv, "so_bill");
                }
                // The phone number is prefixed onto the address with "***". For example,
                // dien_thoai "123" and dchi "ABC" become dchi "123***ABC". A blank phone leaves
                // the address unchanged.
                if (d_nsd.ma_dvi == "150" | d_nsd.ma_dvi == "330" | d_nsd.ma_dvi == "360" | d_nsd.ma_dvi == "850")
                {
                    for (int a = 0; a < dv.Rows.Count; a++)
                    {
                        if (dv.Rows[a]["dien_thoai"].ToString().Trim() != "") dv.Rows[a]["dchi"] = dv.Rows[a]["dien_thoai"].ToString().Trim() + "***" + dv.Rows[a]["dchi"].ToString().Trim();
                    }
                }
                if (d_nsd.ma_dvi == "920")
                {
                    bang.P_BO_COT(ref dv, "stt,so_bill,bill_dtac,loai_bp,ma_kh,phong,tinh,dien_thoai,ma_can,ten_kh,dchi,huyen,kluong,dv,phi,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu,cuoc_phat", 1);
                }
                else
                {
                    bang.P_BO_COT(ref dv, "stt,so_bill,bill_dtac,loai_bp,ma_kh,ten_kh,phong,tinh,dchi,huyen,kluong,dv,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu", 1);
                }
                // Renaming the sheet's ghi_chu to cuoc_chinh frees the name ghi_chu, which is
                // added back below as a new empty column. Columns.Add would throw on a duplicate
                // name without this rename.
                bang.P_DOI_TENCOL(ref dv, "ghi_chu", "cuoc_chinh");
                // A failed rename is swallowed here. The code below reads so_hieu and vung_sau, so
                // a missing column then throws there instead.
                try
                {
                    bang.P_DOI_TENCOL(ref dv, "dv", "vung_sau");
                    bang.P_DOI_TENCOL(ref dv, "so_bill", "so_hieu");
                }
                catch
                {
                }
                if (trang_thai.Text == "Hoàn thành" & b_file_bstt == 0)
                {
                    bang.P_DON(ref dv, "ma_kh");
                }

                // Rows whose ma_kh and so_hieu are both blank get the marker "xoa" in ma_kh, which
                // is then handed to bang.P_BO_HANG. pt_tt is trimmed and uppercased, so " p "
                // becomes "P" before it is checked against P, T and C.
                for (int i = 0; i < dv.Rows.Count; i++)
                {
                    if (dv.Rows[i]["ma_kh"].ToString().Trim() == "" & dv.Rows[i]["so_hieu"].ToString().Trim() == "")
                    {
                        dv.Rows[i]["ma_kh"] = "xoa";
                    }
                    dv.Rows[i]["pt_tt"] = dv.Rows[i]["pt_tt"].ToString().Trim().ToUpper();
                }
                bang.P_BO_HANG(ref dv, "ma_kh", "xoa");

                // Columns added by name alone default to the string type, so every computed number
                // below is stored as text.
                dv.Columns.Add("phi_1");
                dv.Columns.Add("cot_1");
                dv.Columns.Add("cuoc_bs");
                dv.Columns.Add("p_phi");
                dv.Columns.Add("tong_cuoc", typeof(string));
                dv.Columns.Add("vat");
                dv.Columns.Add("dthu");
                dv.Columns.Add("ghi_chu");
                dv.Columns.Add("ch_ct");
                dv.Columns.Add("so_id");
                dv.Columns.Add("ma_dvi");
                dv.Columns.Add("ma_dvi_htai");
                dv.Columns.Add("ten_ctu");
                dv.Columns.Add("so_id_ctu");
                dv.Columns.Add("ngay_ht");
                dv.Columns.Add("nsd");
                dv.Columns.Add("bang_cuoc");
                if (d_nsd.ma_dvi != "920")
                {
                    // Unit 920 already has a cuoc_phat column from the sheet, so a second column
                    // of that name would throw. It gets cuoc_phat1 instead, which is swapped and
                    // dropped just below.
                    dv.Columns.Add("cuoc_phat");
                }
                else
                {
                    dv.Columns.Add("cuoc_phat1");
                }

                dv.Columns.Add("cuoc_phat_bs");
                dv.Columns.Add("c_k");
                dv.Columns.Add("ma_tinh");
                dv.Columns.Add("dthu_qd");
                dv.Columns.Add("cuoc_hx");
                dv.Columns.Add("knoi");
                dv.Columns.Add("so_cod");
                dv.Columns.Add("tien_hd");
                dv.Columns.Add("so_hd");
                dv.Columns.Add("cuoc_cod");
                dv.Columns.Add("cuoc_ct");
                dv.Columns.Add("cuoc_cod_dtac");
                dv.Columns.Add("cuoc_ct_dtac");

                bang.P_DOI_VTRI(ref dv, "cuoc_bs", "pt_tt");
                bang.P_DOI_VTRI(ref dv, "p_phi", "kluong_qd");
                bang.P_DOI_VTRI(ref dv, "tong_cuoc", "ng_nhan");
                bang.P_DOI_VTRI(ref dv, "vat", "ng_phat");
                bang.P_DOI_VTRI(ref dv, "dthu", "khai_gia");
                // phi_1 and cot_1 exist only to be passed to bang.P_DOI_VTRI and are then removed
                // again by bang.P_BO_COT.
                bang.P_DOI_VTRI(ref dv, "phi", "phi_1");
                bang.P_BO_COT(ref dv, "phi_1");
                if (d_nsd.ma_dvi == "920")
                {
                    bang.P_DOI_VTRI(ref dv, "cuoc_phat", "cuoc_phat1");
                    bang.P_BO_COT(ref dv, "cuoc_phat1");
                }
                bang.P_DOI_VTRI(ref dv, "ghi_chu", "cot_1");
                bang.P_BO_COT(ref dv, "cot_1");

                // The table name is set before the table is serialised for the stored procedure
                // and before it is bound to the grid.
                dv.TableName = "bill";
                // In supplementary-file mode the whole table is turned into XML and priced by
                // CPN_BSTT_EXCEL_NH (CPN_BSTT_EXCEL_NH_920 for unit 920). The returned table
                // replaces dv, so it must supply every column read from here on: tinh, huyen,
                // pt_tt, cod, so_id, ma_kh and the rest.
                if (b_file_bstt == 1)
                {
                    string a_bang = Cthuvien.bang.bang_xml(dv);
                    DataTable f_dt;
                    if (d_nsd.ma_dvi == "920")
                    {
                        f_dt = dbsql.Fdt_LKE(a_bang, "CPN_BSTT_EXCEL_NH_920");
                    }
                    else
                    {
                        f_dt = dbsql.Fdt_LKE(a_bang, "CPN_BSTT_EXCEL_NH");
                    }
                    dv = f_dt;
                }
 
                // bien_bh becomes "C" as soon as any row has a two-character tinh. It later
                // decides both the province lookup and loai_dv.
                string bien_bh = "K";
                int nbh = 0;
                int nbh_tinh = 0;

                // The first row fixes the expected tinh length. If it has 3 characters, a later
                // 2-character value is rejected (first "ABC", then "AB", fails). If it has 2
                // characters, every row must have exactly 2. The message reports the zero-based
                // index i.
                if (trang_thai.Text == "Hoàn thành")
                {
                    for (int i = 0; i < dv.Rows.Count; i++)
                    {
                        if (i == 0)
                        {
                            nbh_tinh = dv.Rows[i]["tinh"].ToString().Length;
                        }
                        nbh = dv.Rows[i]["tinh"].ToString().Length;
                        if (nbh_tinh == 3 & nbh == 2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                            return;
                        }
                        if (nbh_tinh == 2 & nbh != 2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                            return;
                        }
                        if (nbh == 2)
                        {
                            bien_bh = "C";
                        }
                        try
                        {
                            // cod is rounded to a whole number with banker's rounding: "1234.6"
                            // becomes 1235 and "2.5" becomes 2. A value that will not parse only
                            // shows a warning, and the loop goes on.
                            dv.Rows[i]["cod"] = Math.Round(double.Parse(dv.Rows[i]["cod"].ToString()));
                        }
                        catch
                        {
                            MessageBox.Show("loi:tien cod bill thu " + (i + 1).ToString() + ":loi");

                        }
                        string huyen_ctiet = dv.Rows[i]["huyen"].ToString();
                        // huyen must be exactly "0" or "1", untrimmed. This guarantees that
                        // int.Parse succeeds when the same row is priced later.
                        if (huyen_ctiet != "0" & huyen_ctiet != "1")
                        {
                            MessageBox.Show("loi:thong tin huyen xa bill " + (i + 1).ToString() + ":loi");
                            return;
                        }
                        string pp_thanh_toan = dv.Rows[i]["pt_tt"].ToString().Trim();
                        // After the earlier uppercase step, the payment method must be P, T or C.
                        if (pp_thanh_toan != "P" & pp_thanh_toan != "T" & pp_thanh_toan != "C")
                        {
                            MessageBox.Show("loi:thong tin thanh toan " + (i + 1).ToString() + ":loi");
                            return;
                        }

                    }
                }

                DataTable dt_f = dv.Copy();
                bang.P_BO_COT(ref dt_f, new string[] { "so_hieu", "khai_gia" }, 1);
                bang.P_BO_COT(ref dv, "khai_gia");
                string ma_kh = "";
                int so_huyen = 0;
                // The tariff starts from the ma_bcuoc selection and is overridden for listed
                // units. Later assignments win, so unit 530 ends with "VP" and 630 with "ASEAN".
                string bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                if (d_nsd.ma_dvi == "650" | d_nsd.ma_dvi == "710" | d_nsd.ma_dvi == "720" | d_nsd.ma_dvi == "730" | d_nsd.ma_dvi == "740" | d_nsd.ma_dvi == "170" | d_nsd.ma_dvi == "171" | d_nsd.ma_dvi == "172" | d_nsd.ma_dvi == "680" | d_nsd.ma_dvi == "681" | d_nsd.ma_dvi == "682" | d_nsd.ma_dvi == "683" | d_nsd.ma_dvi == "684" | d_nsd.ma_dvi == "685" | d_nsd.ma_dvi == "686" | d_nsd.ma_dvi == "687" | d_nsd.ma_dvi == "688" | d_nsd.ma_dvi == "689" | d_nsd.ma_dvi == "690" | d_nsd.ma_dvi == "691" | d_nsd.ma_dvi == "760" | d_nsd.ma_dvi == "180" | d_nsd.ma_dvi == "181" | d_nsd.ma_dvi == "182" | d_nsd.ma_dvi == "183" | d_nsd.ma_dvi == "184" | d_nsd.ma_dvi == "110" | d_nsd.ma_dvi == "120" | d_nsd.ma_dvi == "150" | d_nsd.ma_dvi == "190" | d_nsd.ma_dvi == "144" | d_nsd.ma_dvi == "141" | d_nsd.ma_dvi == "641" | d_nsd.ma_dvi == "280" | d_nsd.ma_dvi == "300" | d_nsd.ma_dvi == "260" | d_nsd.ma_dvi == "310" | d_nsd.ma_dvi == "320" | d_nsd.ma_dvi == "620" | d_nsd.ma_dvi == "470" | d_nsd.ma_dvi == "330" | d_nsd.ma_dvi == "350" | d_nsd.ma_dvi == "642" | d_nsd.ma_dvi == "380" | d_nsd.ma_dvi == "390" | d_nsd.ma_dvi == "400" | d_nsd.ma_dvi == "401" | d_nsd.ma_dvi == "290" | d_nsd.ma_dvi == "420" | d_nsd.ma_dvi == "430" | d_nsd.ma_dvi == "440" | d_nsd.ma_dvi == "460" | d_nsd.ma_dvi == "500" | d_nsd.ma_dvi == "220" | d_nsd.ma_dvi == "340" | d_nsd.ma_dvi == "660" | d_nsd.ma_dvi == "631" | d_nsd.ma_dvi == "550" | d_nsd.ma_dvi == "510" | d_nsd.ma_dvi == "580" | d_nsd.ma_dvi == "240" | d_nsd.ma_dvi == "590" | d_nsd.ma_dvi == "591" | d_nsd.ma_dvi == "850" | d_nsd.ma_dvi == "650") bang_cuoc = "TUPHAT";
                if (d_nsd.ma_dvi == "260" | d_nsd.ma_dvi == "261" | d_nsd.ma_dvi == "262") bang_cuoc = "TUPHAT";
                if (d_nsd.ma_dvi == "530") bang_cuoc = "VP"; //hanoi
                if (d_nsd.ma_dvi == "630") bang_cuoc = "ASEAN";
                if (trang_thai.Text == "Hoàn thành")
                {
                    bang.P_DON(ref dv, "ma_kh");
                }

                string ppnl_dv = "K";
                string ppnl_cod = "K";
                // Both flags come from lenh.FQL_KTRA and choose the base used for the surcharge
                // below.
                if (lenh.FQL_KTRA("ppnl_dv") == "C") ppnl_dv = "C";
                if (lenh.FQL_KTRA("ppnl_cod") == "C") ppnl_cod = "C";

                // Rows whose so_id is "0" or blank get numbers counting up from 10001. Three such
                // rows get 10001, 10002 and 10003. A row that already has an id keeps it and uses
                // up no number.
                b_id_dong_moi = 10001;
                for (int i = 0; i < dv.Rows.Count; i++)
                {

                    try
                    {
                        if (dv.Rows[i]["so_id"].ToString() == "0" || dv.Rows[i]["so_id"].ToString().Trim() == "")
                        {
                            dv.Rows[i]["so_id"] = b_id_dong_moi;
                            b_id_dong_moi++;

                        }

                        // With bien_bh "K", tinh is looked up in se.b_dt_tinh by ma_tinh, and the
                        // first column of the first match becomes ma_tinh. No match makes Rows[0]
                        // throw, which shows the province error. With bien_bh "C", tinh is copied
                        // unchanged.
                        string tinh = dv.Rows[i]["tinh"].ToString().Trim();
                        if (tinh != "")
                        {
                            DataTable dtt = new DataTable();
                            if (bien_bh == "K")
                            {
                                dtt = bang.Fdt_LOC(se.b_dt_tinh, "ma_tinh", tinh);
                            }

                            string tinh_nhan = tinh;
                            try
                            {
                                if (bien_bh == "K")
                                {
                                    tinh_nhan = dtt.Rows[0][0].ToString();
                                }

                                dv.Rows[i]["ma_tinh"] = tinh_nhan;
                            }
                            catch
                            {

                                MessageBox.Show("Lỗi:mã tỉnh dòng" + (i + 1).ToString());
                                return;
                            }
                        }
                        // Only rows of a completed document are priced. The else branch at the end
                        // of the loop fills every charge with "0" instead.
                        if (trang_thai.Text == "Hoàn thành")
                        {
                            dv.Rows[i]["bang_cuoc"] = bang_cuoc;
                            ma_kh = dv.Rows[i]["ma_kh"].ToString();
                            // The customer code must exist in se.b_dt_ma_kh. An unknown code stops
                            // the whole import.
                            DataTable dt_khachhang = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", ma_kh);
                            if (dt_khachhang.Rows.Count > 0)
                            {

                            }
                            else
                            {
                                MessageBox.Show("loi: Mã kh " + ma_kh + " chưa khai báo");
                                return;
                            }

                            string loai_bp = dv.Rows[i]["loai_bp"].ToString();
                            if (loai_bp == "")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dv.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                                return;
                            }
                            so_huyen = int.Parse(dv.Rows[i]["huyen"].ToString());


                            // A vung_sau of "0" means no extra service, the same as blank.
                            string v_dv = dv.Rows[i]["vung_sau"].ToString();
                            if (v_dv == "0") v_dv = "";

                            // kluong is passed to the tariff lookup as raw text. The sender
                            // province comes from tinh_gui.Text.
                            string knl = dv.Rows[i]["kluong"].ToString();

                            string noi_nhan = tinh_gui.Text;

                            int loai_dv = 0;
                            // loai_dv is 1 when two-character province codes are in use and 0
                            // otherwise.
                            if (bien_bh == "C") loai_dv = 1;

                          


                            // Pricing uses the date in ngay_nh as it stood before the import. That
                            // field is overwritten with today's date only after the loop.
                            int f_ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);

                            // From the P_CUOC_CHINH result row, column 0 is the main charge ("0"
                            // means no tariff exists, so the import stops). Column 1 goes to
                            // cuoc_phat, column 2 is the surcharge percentage, and column 4 goes
                            // to cuoc_hx.
                            DataTable dt_cuoc_chinh = P_CUOC_CHINH(1, ma_kh, bang_cuoc, loai_bp, knl, tinh, so_huyen, loai_dv, noi_nhan, f_ngay);

                            if (dt_cuoc_chinh.Rows[0][0].ToString() == "0")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dv.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước");
                                return;
                            }
                            dv.Rows[i]["cuoc_chinh"] = dt_cuoc_chinh.Rows[0][0].ToString();
                            float cuoc_phat = float.Parse(dt_cuoc_chinh.Rows[0][1].ToString());
                            // For unit 920 a tariff cuoc_phat of zero or less leaves whatever
                            // value the row's cuoc_phat column already holds.
                            if (d_nsd.ma_dvi == "920")
                            {
                                if (cuoc_phat > 0)
                                {
                                    dv.Rows[i]["cuoc_phat"] = dt_cuoc_chinh.Rows[0][1].ToString(); ;
                                }
                            }
                            else
                            {
                                dv.Rows[i]["cuoc_phat"] = dt_cuoc_chinh.Rows[0][1].ToString(); ;
                            }

                            dv.Rows[i]["cuoc_hx"] = dt_cuoc_chinh.Rows[0][4].ToString();
                            // b_phu_phi is a form field rewritten for every row. It holds a
                            // percentage, which the formulas below divide by 100.
                            b_phu_phi = Cthuvien.chuyen.OBJ_N(dt_cuoc_chinh.Rows[0][2].ToString());
                            string noi_gui = tinh_gui.Text;

                            //cuoc dich vu

                            if (v_dv != "" & v_dv != "0")
                            {

                                int so_dv = 0;
                                try
                                {
                                    so_dv = chuyen_int(v_dv);
                                }
                                catch
                                {

                                }
                                // If P_CUOC_DV returns a single column, that column is "loi" and
                                // holds an error message. Otherwise column 0 is the service charge
                                // and column 1 the partner service charge. An empty result leaves
                                // cuoc_bs untouched.
                                DataTable dt_dichvu = P_CUOC_DV(2, ma_kh, bang_cuoc, v_dv, knl, tinh, so_huyen, loai_dv, "0", "0", noi_gui, f_ngay);
                                if (dt_dichvu.Rows.Count > 0)
                                {
                                    if (dt_dichvu.Columns.Count == 1)
                                    {
                                        MessageBox.Show(dt_dichvu.Rows[0]["loi"].ToString());
                                        return;
                                    }
                                    dv.Rows[i]["cuoc_bs"] = dt_dichvu.Rows[0][0].ToString();
                                    dv.Rows[i]["cuoc_phat_bs"] = dt_dichvu.Rows[0][1].ToString();
                                }
                            }
                            // chuyen cod
                            if (dv.Rows[i]["cod"].ToString() != "0")
                            {
                                int tien_cod = 0;
                                string so_cod = dv.Rows[i]["so_hieu"].ToString();

                                try
                                {
                                    tien_cod = int.Parse(dv.Rows[i]["cod"].ToString());
                                }
                                catch (Exception)
                                {

                                    MessageBox.Show("loi:tien cod dong " + i.ToString() + ":loi");
                                    return;
                                }
                                dv.Rows[i]["so_cod"] = so_cod;

                                dv.Rows[i]["tien_hd"] = dv.Rows[i]["cod"].ToString();
                                dv.Rows[i]["so_hd"] = so_cod;
                                DataTable dt_tien_cod = new DataTable();
                                DataTable dt_tien_cod1 = new DataTable();
                                if (tien_cod > 0)
                                {
                                    // These units price COD with CPN_MA_COD_SP_CT, which also
                                    // receives loai_bp. All others use CPN_MA_COD_CT keyed on the
                                    // customer.
                                    if (d_nsd.ma_dvi == "181" | d_nsd.ma_dvi == "180" | d_nsd.ma_dvi == "182" | d_nsd.ma_dvi == "183" | d_nsd.ma_dvi == "184" | d_nsd.ma_dvi == "185" | d_nsd.ma_dvi == "300")
                                    {
                                        object[] pt_cod = { ma_kh, tien_cod, tinh, so_huyen, 0, loai_bp };
                                        dt_tien_cod = dbsql.Fdt_LKE(pt_cod, "CPN_MA_COD_SP_CT");

                                    }
                                    else
                                    {
                                        object[] pt_cod = { ma_kh, tien_cod, tinh, so_huyen, 0 };
                                        dt_tien_cod = dbsql.Fdt_LKE(pt_cod, "CPN_MA_COD_CT");
                                    }
                                    //lay thu ho dtac

                                    object[] pt_cod1 = { bang_cuoc, tien_cod, tinh, so_huyen, 0 };
                                    // The partner COD rate comes from the same procedure, with the
                                    // tariff code passed where the customer code would go.
                                    dt_tien_cod1 = dbsql.Fdt_LKE(pt_cod1, "CPN_MA_COD_CT");


                                    try
                                    {
                                        dv.Rows[i]["cuoc_cod"] = chuyen_int(dt_tien_cod.Rows[0]["thu_ho"].ToString());
                                        dv.Rows[i]["cuoc_ct"] = dt_tien_cod.Rows[0]["chuyen_tien"].ToString();

                                        dv.Rows[i]["cuoc_cod_dtac"] = chuyen_int(dt_tien_cod1.Rows[0]["thu_ho"].ToString()); 
                                        dv.Rows[i]["cuoc_ct_dtac"] = dt_tien_cod1.Rows[0]["chuyen_tien"].ToString();


                                        // COD collection and transfer fees are added onto the
                                        // service charge. For example, cuoc_bs 5000, thu_ho 10000
                                        // and chuyen_tien 2000 give 17000. cuoc_phat_bs is built
                                        // the same way from the partner rate.
                                        dv.Rows[i]["cuoc_bs"] = chuyen_int(dv.Rows[i]["cuoc_bs"].ToString()) + chuyen_int(dt_tien_cod.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_tien_cod.Rows[0]["chuyen_tien"].ToString());
                                        dv.Rows[i]["cuoc_phat_bs"] = chuyen_int(dv.Rows[i]["cuoc_phat_bs"].ToString()) + chuyen_int(dt_tien_cod1.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_tien_cod1.Rows[0]["chuyen_tien"].ToString());

                                        // The note " Thu <amount>; " goes in front of ghi_chu. The
                                        // Contains check keeps it from being added twice.
                                        string ghi_chu_cod = " Thu " + chuyen.CH_CSO(dv.Rows[i]["tien_hd"].ToString(), -1) + "; ";
                                        if (!dv.Rows[i]["ghi_chu"].ToString().Contains(ghi_chu_cod))
                                        {
                                            if (d_nsd.ma_dvi == "150")
                                            {

                                            }
                                            else // trả hàng ko cộng thêm ghi chú
                                            {
                                                dv.Rows[i]["ghi_chu"] = ghi_chu_cod + " " + dv.Rows[i]["ghi_chu"].ToString();
                                            }

                                        }
                                    }
                                    catch (Exception)
                                    {

                                    }
                                }
                            }

                            //tinh toan

                            double cuoc_chinh, cuoc_bs, phi, dtu, tong_pt, tong_cong;
                            double vat, pphi_ld;
                            cuoc_chinh = chuyen_int(dv.Rows[i]["cuoc_chinh"].ToString());
                            cuoc_bs = chuyen_int(dv.Rows[i]["cuoc_bs"].ToString());
                            dv.Rows[i]["tong_cuoc"] = (cuoc_bs + cuoc_chinh).ToString();
                            phi = 0;
                            vat = 0;
                            pphi_ld = 0;
                            // tong_cong is the main charge plus the service charge, COD fees
                            // included. tong_pt keeps the tariff's cuoc_phat as a number, so a
                            // blank or non-numeric value throws into the row catch.
                            tong_cong = cuoc_chinh + cuoc_bs;

                            tong_pt = double.Parse(dv.Rows[i]["cuoc_phat"].ToString());
                            //phu phi
                            if (ppnl_dv == "C")
                            {
                                // With ppnl_dv "C" the surcharge applies to tong_cong (pphi_ld is
                                // zero in this method) and rounds away from zero. For example,
                                // tong_cong 20000 at 15 gives 3000.
                                if (ppnl_cod == "C")
                                    phi = Math.Round((tong_cong) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                else
                                    phi = Math.Round((tong_cong - pphi_ld) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                // In the other branches the surcharge applies to cuoc_chinh alone
                                // and uses Math.Round's default banker's rounding, so 12.5 becomes
                                // 12, not 13.
                                if (lenh.FQL_KTRA("ppnl_hx") == "C")
                                {
                                    phi = Math.Round(cuoc_chinh * b_phu_phi / 100);
                                }
                                else
                                {
                                    if (so_huyen == 1)
                                    {
                                        // Unit 181, for huyen 1, first subtracts the cuoc_hx part.
                                        // For example, cuoc_chinh 20000, cuoc_hx 4000 at 15 gives
                                        // 2400.
                                        if (d_nsd.ma_dvi == "181")
                                        {
                                            double cuoc_hx = chuyen_int(dv.Rows[i]["cuoc_hx"].ToString());
                                            double cc = cuoc_chinh - cuoc_hx;
                                            phi = Math.Round(cc * b_phu_phi / 100);
                                        }
                                        else
                                            phi = Math.Round(cuoc_chinh * b_phu_phi / 100);
                                    }
                                    else
                                        phi = Math.Round(cuoc_chinh * b_phu_phi / 100);
                                }
                            }

                            if (ma_nt.Text == "VND")
                            {
                                // If b_vat > 0, prices are treated as net and VAT is added at 10%.
                                // When b_vat_dv is 0, the service charge is gross, and its VAT is
                                // taken out with /11. Example: cuoc_chinh 20000, phi 3000, cuoc_bs
                                // 11000 gives 2300 + 1000 = 3300.
                                if (b_vat > 0)
                                {
                                    if (b_vat_dv == 0)
                                        vat = Math.Round((cuoc_chinh + phi) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(cuoc_bs / 11, 0, MidpointRounding.AwayFromZero);
                                    else
                                        vat = Math.Round((tong_cong + phi) / 10, 0, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    // If b_vat is zero or less, VAT is taken out of a gross total:
                                    // 33000 / 11 = 3000.
                                    vat = Math.Round((tong_cong + phi) / 11, 0, MidpointRounding.AwayFromZero);
                                }
                            }
                            else
                            {

                                // For any currency other than VND, the surcharge is recomputed on
                                // tong_cong to 2 decimals, and VAT is kept to 4 or 2 decimals.
                                phi = Math.Round(tong_cong * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                                if (b_vat > 0)
                                {
                                    vat = Math.Round((tong_cong + phi) / 10, 4, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    vat = Math.Round((tong_cong + phi) / 11, 2, MidpointRounding.AwayFromZero);
                                }
                            }
                            dtu = tong_cong + phi;

                            // The mixed case first turns the service charge to net with /11 × 10,
                            // then adds VAT back. Continuing the example: 20000 + 10000 + 3000 +
                            // 3300 = 36300. Without b_vat, dtu stays tong_cong + phi.
                            if (b_vat > 0)
                            {
                                if (b_vat_dv > 0)
                                    dtu = dtu + vat;
                                else
                                    dtu = cuoc_chinh + Math.Round(cuoc_bs / 11 * 10, 0, MidpointRounding.AwayFromZero) + phi + vat;
                            }

                            // With chk_vat unchecked and b_vat 0, gross figures are divided by
                            // 1.1, so 22000 becomes 20000, and VAT is zeroed. Only tong_cuoc,
                            // p_phi and dthu get the reduced values; the cuoc_chinh column keeps
                            // the tariff value.
                            if (chk_vat.Checked == false)
                            {
                                if (b_vat == 0)
                                {
                                    cuoc_chinh = Math.Round(cuoc_chinh / 1.1, 0, MidpointRounding.AwayFromZero);
                                    cuoc_bs = Math.Round(cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                                    tong_cong = cuoc_chinh + cuoc_bs;
                                    phi = Math.Round(phi / 1.1, 0, MidpointRounding.AwayFromZero);
                                }
                                vat = 0;
                                dtu = tong_cong + phi;
                            }

                            dv.Rows[i]["tong_cuoc"] = tong_cong + phi;

                            dv.Rows[i]["cuoc_phat"] = tong_pt;
                            dv.Rows[i]["p_phi"] = phi;
                            dv.Rows[i]["vat"] = vat;
                            dv.Rows[i]["dthu"] = dtu;
                            // For USD, dthu_qd is converted at rate b_tg and rounded to a whole
                            // number: 12.34 at 25000 gives 308500. Every other currency copies dtu
                            // unchanged.
                            if (ma_nt.Text == "USD")
                            {
                                dv.Rows[i]["dthu_qd"] = Math.Round(dtu * b_tg, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                dv.Rows[i]["dthu_qd"] = dtu;
                            }
                            dv.Rows[i]["ch_ct"] = "1";
                            // Blank charge columns are filled with "0" so later numeric use of the
                            // grid reads a number.
                            if (dv.Rows[i]["cuoc_bs"].ToString() == "") dv.Rows[i]["cuoc_bs"] = "0";
                            if (dv.Rows[i]["cuoc_phat"].ToString() == "") dv.Rows[i]["cuoc_phat"] = "0";
                            if (dv.Rows[i]["cuoc_phat_bs"].ToString() == "") dv.Rows[i]["cuoc_phat_bs"] = "0";

                            // For nt_bp units the freshly written dthu is split again. VAT is
                            // sotien / 11 (33000 gives 3000) and tong_cuoc is the remainder.
                            // cuoc_chinh is what is left after cuoc_bs, divided by one plus the
                            // surcharge rate, and p_phi takes the rest, so the parts add back up
                            // to sotien − vat.
                            if (nt_bp == "C")
                            {
                                if (dv.Rows[i]["dthu"].ToString() != "" & dv.Rows[i]["dthu"].ToString() != "0")
                                {
                                    double sotien = double.Parse(dv.Rows[i]["dthu"].ToString());
                                    dv.Rows[i]["dthu"] = sotien.ToString();
                                    if (ma_nt.Text == "USD")
                                    {
                                        dv.Rows[i]["dthu_qd"] = Math.Round(sotien * b_tg, 0, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        dv.Rows[i]["dthu_qd"] = sotien;
                                    }
                                    if (vat > 0)
                                    {
                                        if (ma_nt.Text == "VND")
                                        {
                                            vat = Math.Round(sotien / 11);
                                            dv.Rows[i]["vat"] = vat;
                                            dv.Rows[i]["tong_cuoc"] = sotien - vat;
                                            cuoc_chinh = Math.Round((sotien - vat - cuoc_bs) / (1 + b_phu_phi / 100));
                                            dv.Rows[i]["cuoc_chinh"] = cuoc_chinh;
                                            dv.Rows[i]["p_phi"] = sotien - vat - cuoc_bs - cuoc_chinh;
                                        }
                                        else
                                        {
                                            vat = Math.Round(sotien / 11, 2);

                                        }
                                    }

                                }

                            }
                        }
                        else
                        {
                            // Rows of a document that is not complete are not priced. Bill numbers
                            // are copied, all charges are set to "0", and blank weights become
                            // "0". cuoc_phat and tong_cuoc keep any value from the sheet and are
                            // filled with "0" only when blank.
                            dv.Rows[i]["so_cod"] = dv.Rows[i]["so_hieu"];
                            dv.Rows[i]["so_hd"] = dv.Rows[i]["so_hieu"];

                            dv.Rows[i]["cuoc_cod"] = "0";
                            dv.Rows[i]["cuoc_ct"] = "0";

                            dv.Rows[i]["cuoc_cod_dtac"] = "0";
                            dv.Rows[i]["cuoc_ct_dtac"] = "0";

                            dv.Rows[i]["cuoc_bs"] = "0";
                            dv.Rows[i]["p_phi"] = "0";
                            dv.Rows[i]["vat"] = "0";
                            dv.Rows[i]["dthu_qd"] = "0";
                            dv.Rows[i]["dthu"] = "0";
                            if (dv.Rows[i]["kluong"].ToString().Trim() == "")
                            {
                                dv.Rows[i]["kluong"] = "0";
                            }
                            if (dv.Rows[i]["kluong_qd"].ToString().Trim() == "")
                            {
                                dv.Rows[i]["kluong_qd"] = "0";
                            }
                            dv.Rows[i]["cuoc_hx"] = "0";
                            dv.Rows[i]["cuoc_chinh"] = "0";
                            dv.Rows[i]["tien_hd"] = "0";

                            dv.Rows[i]["ch_ct"] = "1";

                            dv.Rows[i]["cuoc_bs"] = "0";
                            dv.Rows[i]["cuoc_phat_bs"] = "0";

                            if (dv.Rows[i]["cuoc_phat"].ToString().Trim() == "")
                            {
                                dv.Rows[i]["cuoc_phat"] = "0";
                            }
                            if (dv.Rows[i]["tong_cuoc"].ToString().Trim() == "")
                            {
                                dv.Rows[i]["tong_cuoc"] = "0";
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The reported row is i + 2. This matches the sheet row when a header sits
                        // in row 1 and no rows were dropped before the loop.
                        MessageBox.Show(ex.Message + " lỗi dòng " + (i + 2).ToString());
                        return;
                    }
                }

                // The document name becomes "Nhap tu dong" followed by today's date, and ngay_nh
                // is reset to today after pricing has used the old value.
                ten_ctu.Text = "Nhap tu dong" + DateTime.Now.ToString("dd/MM/yyyy");
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");

                if (nt_bp == "C")
                {
                    bang.P_BO_COT(ref dv, "doanh_thu");
                }
                // dv is copied into ultraDataSource1 and bound to gr_lke. b_excel "C" marks the
                // grid as filled from a file. gr_sua, chung_tu_tong and grid2.P_DAT_STT then run
                // against the bound rows.
                bang.bang_ultra(ref ultraDataSource1, dv);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = true;
                b_excel = "C";
                gr_sua(gr_lke);
                chung_tu_tong(gr_lke);
                grid2.P_DAT_STT(gr_lke);
                // kiem tra dich vu hop le
                if (d_nsd.ma_dvi == "570")
                {
                    // For unit 570 each comma-separated service code is looked up in b_ma_dv
                    // wrapped in commas, so "1" cannot match inside ",13,". Only an unmatched "13"
                    // stops the import, and the grid is already populated by then.
                    for (int k = 0; k < dv.Rows.Count; k++)
                    {
                        string vung = dv.Rows[k]["vung_sau"].ToString();
                        string[] x;
                        x = System.Text.RegularExpressions.Regex.Split(vung, ",");
                        for (int i = 0; i < x.Length; i++)
                        {
                            // The lookup and the "13" test both use the untrimmed piece, so "12,
                            // 13" yields " 13", which matches neither.
                            if (x[i].Trim() != "")
                                if (!b_ma_dv.Contains(string.Format(",{0},", x[i])))
                                        if (x[i].ToString() == "13")
                                        {
                                            MessageBox.Show(string.Format("Lỗi: dịch vụ " + x[i].ToString() + " , kiểm tra lại dòng  " + (k + 1).ToString(), x[i]));
                                            return;
                                        }

                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Anything not handled above ends here, including Fill failures, missing columns
                // and an empty sheet, and only the exception message is shown.
                MessageBox.Show(e.Message);
            }

        }
    }
}
