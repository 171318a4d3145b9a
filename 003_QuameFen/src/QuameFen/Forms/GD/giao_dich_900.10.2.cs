/*
 * Imports a spreadsheet of shipment rows into the voucher grid. It reads Sheet1 through OLE DB,
 * turns the first row into column names, maps a fixed set of columns into a new table, fills blank
 * cells with defaults and drops rows whose customer and bill number are both blank. When
 * b_file_bstt is 1, the table is sent as XML to CPN_BSTT_EXCEL_NH_900 and replaced by what that
 * procedure returns. When trang_thai shows "Hoàn thành", each row is validated and priced through
 * P_CUOC_CHINH, P_CUOC_DV and the COD procedures, which set its surcharge, VAT and revenue. The
 * finished table is then bound to gr_lke, and any validation error shows a message and returns
 * before binding.
 */
using Cthuvien;
using ClosedXML.Excel;
using DevComponents.DotNetBar.Controls;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Windows.Forms;
using static Cthuvien.chuyen;
using static Cthuvien.dbsql;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_900 : fnhap
    {
        /// <summary>
        /// Reads form state (trang_thai, b_file_bstt, ma_bcuoc, tinh_gui, ngay_nh, ma_nt, chk_vat,
        /// b_tg) and writes the fields b_so_id_ctu, b_so_id_sdbs, b_id_dong_moi, b_phu_phi, b_vat,
        /// b_vat_dv and b_excel, plus the ten_ctu and ngay_nh controls. Most row-level errors stop
        /// the whole import with a message, but a few only show a message and let the row continue.
        /// </summary>
        private void nhap_file()
        {
            // Each import starts with voucher id "0". b_so_id_sdbs mirrors b_file_bstt as "1" or
            // "0".
            b_so_id_ctu = "0";
            // ms_tien_hang_ct stays "K" unless the user's unit is in the list below. "C" makes the
            // pricing loop read a doanh_thu column, which is removed again just before binding.
            string ms_tien_hang_ct = "K";
            if (b_file_bstt == 1)
            {
                b_so_id_sdbs = "1";
            }
            else
                b_so_id_sdbs = "0";
            // The session user supplies ma_dvi, which drives the unit-specific tariff and COD
            // choices below, and nsd, which fills blank ng_nhan cells.
            Cthuvien.se.se_nsd nsdlog = Cthuvien.se.Fse_KTRA();
            if (nsdlog.ma_dvi == "180" || nsdlog.ma_dvi == "181" || nsdlog.ma_dvi == "182" || nsdlog.ma_dvi == "183" || nsdlog.ma_dvi == "184" || nsdlog.ma_dvi == "185" || nsdlog.ma_dvi == "830" || nsdlog.ma_dvi == "831")
            {
                ms_tien_hang_ct = "C";
            }
            string path = string.Empty;
            DataTable dtb = new DataTable();
            DataTable dt2 = new DataTable();
            DataTable dt3 = new DataTable();
            OpenFileDialog op = new OpenFileDialog();
            // Two filter entries: the first shows .xls files and the second shows .xlsx files.
            op.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            op.Title = "Select a Excel file";
            if (op.ShowDialog() == DialogResult.OK)
                path = op.FileName;

            // Cancelling the dialog leaves path empty, so nothing is read and the grid is
            // untouched.
            if (path == string.Empty)
            {

            }
            else
            {
                try
                {
                    System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection();
                    // The provider is chosen by a substring test: any path containing "xlsx"
                    // anywhere, including a folder name, uses ACE 12.0, and everything else uses
                    // Jet 4.0. HDR=NO makes the header row arrive as data, and IMEX=1 with
                    // ImportMixedTypes=Text reads mixed columns as text.
                    if (path.Contains("xlsx"))
                    {
                        conn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Extended Properties=\"Excel 12.0;HDR=NO;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    }
                    else
                    {
                        conn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";Extended Properties=\"Excel 8.0;HDR=NO;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    }
                    System.Data.OleDb.OleDbDataAdapter myCommand = new System.Data.OleDb.OleDbDataAdapter();
                    // Only a sheet named exactly Sheet1 is read. Any other sheet name makes Fill
                    // throw, and the outer catch shows that message.
                    myCommand = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", conn);
                    myCommand.Fill(dt2);
                    // Clone copies only the schema. Every column is retyped to string before
                    // ImportRow, so the rows arrive as text instead of in the types the driver
                    // guessed.
                    dt3 = dt2.Clone();

                    for (int i = 0; i < dt3.Columns.Count; i++)
                    {
                        dt3.Columns[i].DataType = typeof(string);
                    }
                    foreach (DataRow row in dt2.Rows)
                    {
                        dt3.ImportRow(row);
                    }
                    //lay dong tieu de
                    int i0 = 0;
                    // The first data row becomes the header. A rename that throws, such as a
                    // duplicate header text, is ignored, and that column keeps the name the driver
                    // gave it.
                    while (i0 < dt3.Columns.Count)
                    {
                        try
                        {
                            dt3.Columns[i0].ColumnName = dt3.Rows[0][i0].ToString();
                        }
                        catch
                        {

                        }
                        i0++;

                    }
                    // The header row is removed once it has been used for names. An empty sheet
                    // makes this throw, and the outer catch reports it.
                    dt3.Rows.RemoveAt(0);
                    // The sheet headers so_bill, ten_nn and dv are mapped to the internal names
                    // before the column list and the copy loop below look them up.
                    Cthuvien.bang.P_DOI_TENCOL(ref dt3, "so_bill", "so_hieu");
                    Cthuvien.bang.P_DOI_TENCOL(ref dt3, "ten_nn", "ten_kh");
                    Cthuvien.bang.P_DOI_TENCOL(ref dt3, "dv", "vung_sau");
                    //bo cac cot du thua
                    Cthuvien.bang.P_BO_COT(ref dt3, "stt,so_hieu,bill_dtac,loai_bp,ma_kh,phong,dt_gui,dien_thoai,tinh,quan_huyen,ten_kh,dchi,huyen,kluong,so_kien,vung_sau,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod", 1);
                    // Target table with a fixed column order. Copying by column name below means
                    // the column order in the sheet does not matter. Any listed column missing
                    // from the sheet makes the copy throw, and the outer catch reports it.
                    dtb = bang.Fdt_TAO_BANG(new string[] { "stt", "so_hieu", "bill_dtac", "loai_bp", "ma_kh", "phong", "dt_gui", "tinh", "quan_huyen", "ten_kh", "dchi", "dien_thoai", "huyen", "kluong", "so_kien", "vung_sau", "cod", "ghi_chu", "pt_tt", "kluong_qd", "ng_nhan", "ng_phat", "khai_gia" }, "string");
                    // Runs only for a completed voucher that is not a supplementary file. The
                    // non-short-circuit & evaluates both sides, which gives the same result as &&
                    // here.
                    if (trang_thai.Text == "Hoàn thành" & b_file_bstt == 0)
                    {
                        Cthuvien.bang.P_DON(ref dt3, "ma_kh");
                    }
                    // One target row is added per source row, so index i refers to the same record
                    // in dt3 and dtb.
                    for (int i = 0; i < dt3.Rows.Count; i++)
                    {
                        dtb.Rows.Add();
                        dtb.Rows[i]["stt"] = dt3.Rows[i]["stt"];
                        dtb.Rows[i]["so_hieu"] = dt3.Rows[i]["so_hieu"];
                        dtb.Rows[i]["bill_dtac"] = dt3.Rows[i]["bill_dtac"];
                        dtb.Rows[i]["loai_bp"] = dt3.Rows[i]["loai_bp"];
                        dtb.Rows[i]["ma_kh"] = dt3.Rows[i]["ma_kh"];
                        dtb.Rows[i]["phong"] = dt3.Rows[i]["phong"];
                        dtb.Rows[i]["dt_gui"] = dt3.Rows[i]["dt_gui"];
                        dtb.Rows[i]["tinh"] = dt3.Rows[i]["tinh"];
                        dtb.Rows[i]["quan_huyen"] = dt3.Rows[i]["quan_huyen"];
                        dtb.Rows[i]["ten_kh"] = dt3.Rows[i]["ten_kh"];
                        dtb.Rows[i]["dchi"] = dt3.Rows[i]["dchi"];
                        dtb.Rows[i]["dien_thoai"] = dt3.Rows[i]["dien_thoai"];
                        dtb.Rows[i]["huyen"] = dt3.Rows[i]["huyen"];
                        dtb.Rows[i]["kluong"] = dt3.Rows[i]["kluong"];
                        dtb.Rows[i]["so_kien"] = dt3.Rows[i]["so_kien"];
                        dtb.Rows[i]["vung_sau"] = dt3.Rows[i]["vung_sau"];
                        dtb.Rows[i]["cod"] = dt3.Rows[i]["cod"];
                        dtb.Rows[i]["ghi_chu"] = dt3.Rows[i]["ghi_chu"];
                        dtb.Rows[i]["pt_tt"] = dt3.Rows[i]["pt_tt"];
                        dtb.Rows[i]["kluong_qd"] = dt3.Rows[i]["kluong_qd"];
                        dtb.Rows[i]["ng_nhan"] = dt3.Rows[i]["ng_nhan"];
                        dtb.Rows[i]["ng_phat"] = dt3.Rows[i]["ng_phat"];
                        dtb.Rows[i]["khai_gia"] = dt3.Rows[i]["khai_gia"];
                    }
                    dtb.Columns["dien_thoai"].DataType = typeof(string);
                    dtb.Columns["dt_gui"].DataType = typeof(string);
                    dtb.Columns["so_hieu"].DataType = typeof(string);
                    dtb.Columns["bill_dtac"].DataType = typeof(string);
                    dtb.Columns["ten_kh"].DataType = typeof(string);
                    dtb.Columns["huyen"].DataType = typeof(string);
                    dtb.Columns["kluong"].DataType = typeof(string);
                    dtb.Columns["kluong_qd"].DataType = typeof(string);
                    dtb.Columns["cod"].DataType = typeof(string);
                    dtb.Columns["khai_gia"].DataType = typeof(string);
                    dtb.Columns["stt"].DataType = typeof(string);
                    dtb.Columns["so_kien"].DataType = typeof(string);
                    // Commits the copied rows so their state is Unchanged before the edits below.
                    dtb.AcceptChanges();

                    //doi cac cot F sang cac cot quy dinh
                    Cthuvien.bang.P_DOI_TENCOL(ref dtb, "ghi_chu", "cuoc_chinh");
                    // The sheet's ghi_chu column now carries the name cuoc_chinh. It holds the
                    // note text until pricing overwrites cuoc_chinh with the main charge.
                    if (trang_thai.Text == "Hoàn thành" & b_file_bstt == 0)
                    {
                        Cthuvien.bang.P_DON(ref dtb, "ma_kh");
                    }
                    // Normalization pass: rows are marked for removal, defaults replace blank
                    // cells, and weights lose their thousands separators. Defaults are khai_gia
                    // "0", pt_tt "C", huyen "0", so_kien "1", cod "0" and ng_nhan set to the
                    // session user.
                    for (int i = 0; i < dtb.Rows.Count; i++)
                    {
                        // A row with both customer code and bill number blank is treated as an
                        // empty line. It is marked with "xoa" and dropped after the loop.
                        if (dtb.Rows[i]["ma_kh"].ToString().Trim() == "" & dtb.Rows[i]["so_hieu"].ToString().Trim() == "")
                        {
                            dtb.Rows[i]["ma_kh"] = "xoa";
                        }
                        if (dtb.Rows[i]["khai_gia"].ToString().Trim() == "")
                        {
                            dtb.Rows[i]["khai_gia"] = "0";
                        }
                        if (dtb.Rows[i]["pt_tt"].ToString().Trim() == "")
                        {
                            dtb.Rows[i]["pt_tt"] = "C";
                        }
                        if (dtb.Rows[i]["huyen"].ToString().Trim() == "")
                        {
                            dtb.Rows[i]["huyen"] = "0";
                        }
                       
                        // An exception while defaulting so_kien is ignored, so the row keeps
                        // whatever value it had.
                        try
                        {
                            if (dtb.Rows[i]["so_kien"].ToString().Trim() == "")
                            {
                                dtb.Rows[i]["so_kien"] = "1";
                            }
                        }
                        catch
                        {

                        }
                        if (dtb.Rows[i]["kluong_qd"].ToString().Trim() == "")
                        {
                            // kluong_qd copies the raw kluong text. The comma stripping below then
                            // cleans both.
                            dtb.Rows[i]["kluong_qd"] = dtb.Rows[i]["kluong"].ToString();
                        }
                        if (dtb.Rows[i]["cod"].ToString().Trim() == "")
                        {
                            dtb.Rows[i]["cod"] = "0";
                        }
                        if (dtb.Rows[i]["ng_nhan"].ToString().Trim() == "")
                        {
                            dtb.Rows[i]["ng_nhan"] = nsdlog.nsd;
                        }
                        // quan_huyen is cleared on every row regardless of what the sheet held.
                        dtb.Rows[i]["quan_huyen"] = "";

                        // Commas are stripped so the weight later passes int.TryParse, for example
                        // "1,250" becomes "1250". A decimal weight such as "1.5" still fails that
                        // check.
                        dtb.Rows[i]["kluong"] = dtb.Rows[i]["kluong"].ToString().Replace(",", "");
                        dtb.Rows[i]["kluong_qd"] = dtb.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                    }
                    // The rows marked "xoa" above are passed to P_BO_HANG with that marker value.
                    Cthuvien.bang.P_BO_HANG(ref dtb, "ma_kh", "xoa");

                    // These columns start empty and are filled by pricing, by the zeroing branch,
                    // or by the supplementary procedure. cot_1 is only an argument to P_DOI_VTRI
                    // and is removed right after.
                    dtb.Columns.Add("cot_1");
                    dtb.Columns.Add("cuoc_bs");
                    dtb.Columns.Add("p_phi");
                    dtb.Columns.Add("tong_cuoc", typeof(string));
                    dtb.Columns.Add("vat");
                    dtb.Columns.Add("dthu");
                    dtb.Columns.Add("ghi_chu");
                    dtb.Columns.Add("ch_ct");
                    dtb.Columns.Add("so_id");
                    dtb.Columns.Add("ma_dvi");
                    dtb.Columns.Add("ma_dvi_htai");
                    dtb.Columns.Add("ten_ctu");
                    dtb.Columns.Add("so_id_ctu");
                    dtb.Columns.Add("ngay_ht");
                    dtb.Columns.Add("nsd");
                    dtb.Columns.Add("bang_cuoc");
                    dtb.Columns.Add("cuoc_phat");
                    dtb.Columns.Add("cuoc_phat_bs");
                    dtb.Columns.Add("c_k");
                    dtb.Columns.Add("ma_tinh");
                    dtb.Columns.Add("dthu_qd");
                    dtb.Columns.Add("cuoc_hx");
                    dtb.Columns.Add("knoi");
                    dtb.Columns.Add("so_cod");
                    dtb.Columns.Add("tien_hd");
                    dtb.Columns.Add("so_hd");
                    dtb.Columns.Add("cuoc_cod");
                    dtb.Columns.Add("cuoc_ct");
                    dtb.Columns.Add("cuoc_cod_dtac");
                    dtb.Columns.Add("cuoc_ct_dtac");
                    Cthuvien.bang.P_DOI_VTRI(ref dtb, "cuoc_bs", "pt_tt");
                    Cthuvien.bang.P_DOI_VTRI(ref dtb, "p_phi", "kluong_qd");
                    Cthuvien.bang.P_DOI_VTRI(ref dtb, "tong_cuoc", "ng_nhan");
                    Cthuvien.bang.P_DOI_VTRI(ref dtb, "vat", "ng_phat");
                    Cthuvien.bang.P_DOI_VTRI(ref dtb, "dthu", "khai_gia");
                    Cthuvien.bang.P_DOI_VTRI(ref dtb, "ghi_chu", "cot_1");
                    Cthuvien.bang.P_DOI_VTRI(ref dtb, "dien_thoai", "dchi");
                    Cthuvien.bang.P_DOI_VTRI(ref dtb, "dien_thoai", "ten_kh");
                    Cthuvien.bang.P_DOI_VTRI(ref dtb, "dien_thoai", "quan_huyen");
                    Cthuvien.bang.P_DOI_VTRI(ref dtb, "dien_thoai", "tinh");
                    Cthuvien.bang.P_BO_COT(ref dtb, "cot_1");
                    // The table name is set before bang_xml serializes the table for the
                    // supplementary procedure.
                    dtb.TableName = "bill";
                    if (b_file_bstt == 1)
                    {
                        // Supplementary files are replaced wholesale by the procedure result, so
                        // everything after this point depends on the columns that result returns.
                        string dt5 = bang.bang_xml(dtb);
                        DataTable dbo = dbsql.Fdt_LKE(dt5, "CPN_BSTT_EXCEL_NH_900");
                        dtb = dbo;
                    }
                    // ms_dinh_tinh becomes "C" when any row's tinh value has length 2. The length
                    // of the first row's value sets the rule. If it is 3, no later row may have
                    // length 2. If it is 2, every row must have length 2. "HNI","HCM" passes and
                    // stays "K"; "01","79" passes and gives "C"; "HNI","01" fails. The row number
                    // in the message counts from zero.
                    string ms_dinh_tinh = "K";
                    int i_01 = 0, i_0 = 0;
                    if (trang_thai.Text == "Hoàn thành")
                    {
                        for (int i = 0; i < dtb.Rows.Count; i++)
                        {
                            if (i == 0)
                            {
                                i_0 = dtb.Rows[i]["tinh"].ToString().Length;
                            }
                            i_01 = dtb.Rows[i]["tinh"].ToString().Length;
                            if (i_0 == 3 && i_01 == 2)
                            {
                                System.Windows.Forms.MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                                return;
                            }
                            else if (i_0 == 2 && i_01 != 2)
                            {
                                System.Windows.Forms.MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                                return;
                            }
                            if (i_01 == 2)
                            {
                                ms_dinh_tinh = "C";
                            }
                            // ghi_chu receives the note text now, before cuoc_chinh is overwritten
                            // with the computed main charge.
                            dtb.Rows[i]["ghi_chu"] = dtb.Rows[i]["cuoc_chinh"].ToString();
                            try
                            {
                                // cod is rounded to a whole number with the default to-even rule,
                                // so 2.5 becomes 2. A value that does not parse shows a one-based
                                // row message but does not stop the loop.
                                dtb.Rows[i]["cod"] = Math.Round(double.Parse(dtb.Rows[i]["cod"].ToString()));
                            }
                            catch
                            {
                                MessageBox.Show("loi:tien cod bill thu " + (i + 1).ToString() + ":loi");
                            }
                        }
                    }
                    DataTable dtb_kh = dtb.Copy();
                    Cthuvien.bang.P_BO_COT(ref dtb_kh, new string[] { "so_hieu", "khai_gia" }, 1);

                    // khai_gia is dropped from the table that goes on to pricing and the grid.
                    Cthuvien.bang.P_BO_COT(ref dtb, "khai_gia");
                    Cthuvien.bang.P_CH_GTRI(ref dtb, "cuoc_chinh", "ghi_chu");
                    string bill = "";
                    int so_kq = 0;
                    // The tariff starts as the combo selection, and the unit checks below can
                    // replace it. The checks run in order, so a later match replaces an earlier
                    // one: "TUPHAT" for the long list, for b_kieu_cty_moi "141" and for 260 to
                    // 262, "VIPTP" for 530 and 533 to 535, and "ASEAN" for 630.
                    string bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                    //dac diem cua bang cuoc Vip tren chung tu giong VIP thuonmg
                    if (nsdlog.ma_dvi == "650" || nsdlog.ma_dvi == "710" || nsdlog.ma_dvi == "720" || nsdlog.ma_dvi == "730" || nsdlog.ma_dvi == "740" || nsdlog.ma_dvi == "170" || nsdlog.ma_dvi == "171" || nsdlog.ma_dvi == "172" || nsdlog.ma_dvi == "680" || nsdlog.ma_dvi == "681" || nsdlog.ma_dvi == "682" || nsdlog.ma_dvi == "683" || nsdlog.ma_dvi == "684" || nsdlog.ma_dvi == "685" || nsdlog.ma_dvi == "686" || nsdlog.ma_dvi == "687" || nsdlog.ma_dvi == "688" || nsdlog.ma_dvi == "689" || nsdlog.ma_dvi == "690" || nsdlog.ma_dvi == "691" || nsdlog.ma_dvi == "760" || nsdlog.ma_dvi == "180" || nsdlog.ma_dvi == "181" || nsdlog.ma_dvi == "182" || nsdlog.ma_dvi == "183" || nsdlog.ma_dvi == "184" || nsdlog.ma_dvi == "110" || nsdlog.ma_dvi == "120" || nsdlog.ma_dvi == "150" || nsdlog.ma_dvi == "190" || nsdlog.ma_dvi == "144" || nsdlog.ma_dvi == "141" || nsdlog.ma_dvi == "641" || nsdlog.ma_dvi == "140" || nsdlog.ma_dvi == "280" || nsdlog.ma_dvi == "300" || nsdlog.ma_dvi == "260" || nsdlog.ma_dvi == "310" || nsdlog.ma_dvi == "320" || nsdlog.ma_dvi == "330" || nsdlog.ma_dvi == "350" || nsdlog.ma_dvi == "642" || nsdlog.ma_dvi == "380" || nsdlog.ma_dvi == "390" || nsdlog.ma_dvi == "400" || nsdlog.ma_dvi == "290" || nsdlog.ma_dvi == "420" || nsdlog.ma_dvi == "430" || nsdlog.ma_dvi == "440" || nsdlog.ma_dvi == "460" || nsdlog.ma_dvi == "500" || nsdlog.ma_dvi == "220" || nsdlog.ma_dvi == "340" || nsdlog.ma_dvi == "660" || nsdlog.ma_dvi == "631" || nsdlog.ma_dvi == "550" || nsdlog.ma_dvi == "510" || nsdlog.ma_dvi == "580" || nsdlog.ma_dvi == "240" || nsdlog.ma_dvi == "590" || nsdlog.ma_dvi == "360" || nsdlog.ma_dvi == "570" || nsdlog.ma_dvi == "820" || nsdlog.ma_dvi == "100" || nsdlog.ma_dvi == "531" || nsdlog.ma_dvi == "480" || nsdlog.ma_dvi == "150" || b_kieu_cty_moi == "141")
                        bang_cuoc = "TUPHAT";
                    if (nsdlog.ma_dvi == "260" || nsdlog.ma_dvi == "261" || nsdlog.ma_dvi == "262")
                        bang_cuoc = "TUPHAT";
                    if (nsdlog.ma_dvi == "530" || nsdlog.ma_dvi == "533" || nsdlog.ma_dvi == "534" || nsdlog.ma_dvi == "535")
                        bang_cuoc = "VIPTP";
                    if (nsdlog.ma_dvi == "630")
                        bang_cuoc = "ASEAN";
                    // Repeated for completed vouchers on the table as it stands after the
                    // supplementary replacement and column removal.
                    if (trang_thai.Text == "Hoàn thành")
                    {
                        Cthuvien.bang.P_DON(ref dtb, "ma_kh");
                    }
                    string ht, ma_dv_post;
                    ht = "K";
                    ma_dv_post = "K";
                    // The ppnl_dv and ppnl_cod settings choose the surcharge formula further down.
                    // Each flag is "C" only when FQL_KTRA returns "C".
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_dv") == "C")
                        ht = "C";
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C")
                        ma_dv_post = "C";

                    // Rows with so_id "0" or blank get sequential ids from 10001. For example,
                    // three such rows get 10001, 10002 and 10003. Rows from a plain file always
                    // have a blank so_id, because the column was added empty.
                    b_id_dong_moi = 10001;
                    for (int i = 0; i < dtb.Rows.Count; i++)
                    {
                        try
                        {
                            if (dtb.Rows[i]["so_id"].ToString() == "0" || dtb.Rows[i]["so_id"].ToString().Trim() == "")
                            {
                                dtb.Rows[i]["so_id"] = b_id_dong_moi;
                                b_id_dong_moi++;
                            }
                            // A blank tinh skips this step. In "K" mode the value is looked up in
                            // se.b_dt_tinh by ma_tinh, and the first column of the first match is
                            // stored. No match throws on Rows[0], which stops the import with a
                            // one-based row number. In "C" mode the raw two-character value is
                            // stored as it is.
                            var gt2 = dtb.Rows[i]["tinh"].ToString().Trim();
                            if (gt2 != "")
                            {
                                DataTable dte = new DataTable();
                                if (ms_dinh_tinh == "K")
                                {
                              
                                    dte = bang.Fdt_LOC(se.b_dt_tinh, "ma_tinh", gt2);
                                }
                                string ma_tinh = gt2;
                                try
                                {
                                    if (ms_dinh_tinh == "K")
                                    {
                                        ma_tinh = dte.Rows[0][0].ToString();
                                    }
                                    dtb.Rows[i]["ma_tinh"] = ma_tinh;
                                }
                                catch
                                {
                                    System.Windows.Forms.MessageBox.Show("Lỗi:mã tỉnh dòng" + (i + 1).ToString());
                                    return;
                                }
                            }
                            // Only completed vouchers are priced. Any other state takes the else
                            // branch, which zeroes every charge column.
                            if (trang_thai.Text == "Hoàn thành")
                            {
                                dtb.Rows[i]["bang_cuoc"] = bang_cuoc;
                                bill = dtb.Rows[i]["ma_kh"].ToString();
                                // The customer code must exist in the ma column of se.b_dt_ma_kh,
                                // otherwise the import stops.
                                DataTable dt0 = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", bill);
                                if (dt0.Rows.Count > 0)
                                {

                                }
                                else
                                {
                                    MessageBox.Show("loi: Mã kh " + bill + " chưa khai báo");
                                    return;
                                }
                                string loai_bp = dtb.Rows[i]["loai_bp"].ToString();
                                if (loai_bp == "")
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + dtb.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                                    return;
                                }
                                // huyen must be exactly "0" or "1", and blanks were already set to
                                // "0". That value becomes so_kq for every pricing call.
                                var huyen = dtb.Rows[i]["huyen"].ToString();
                                if (huyen == "0" || huyen == "1")
                                {
                                    so_kq = int.Parse(dtb.Rows[i]["huyen"].ToString());
                                }
                                else
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + dtb.Rows[i]["stt"].ToString() + " chưa khai loại huyện");
                                    return;
                                }
                                // A service value of "0" means no extra service.
                                string vung_sau = dtb.Rows[i]["vung_sau"].ToString();
                                if (vung_sau == "0")
                                    vung_sau = "";
                                // The weight must parse as a whole number. After comma stripping,
                                // "1250" passes and "1.5" fails.
                                string kluong = dtb.Rows[i]["kluong"].ToString();
                                Int32 k;
                                bool isNumeric = int.TryParse(kluong, out k);
                                if (isNumeric == false)
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + dtb.Rows[i]["stt"].ToString() + " khối lượng kiểu số");
                                    return;
                                }
                                string noi_gui = tinh_gui.Text;
                                // ms_ct passes the two-character province mode to the pricing
                                // procedures as 1, and the name-based mode as 0.
                                int ms_ct = 0;
                                if (ms_dinh_tinh == "C")
                                    ms_ct = 1;
                                int ngay = CNG_SO(ngay_nh.Text);
                                DataTable ccd = new DataTable();
                                try
                                {
                                    // If P_CUOC_CHINH throws, a message is shown and ccd stays
                                    // empty, so the row-count check below then stops the import.
                                    // The columns used from the result are 0 for the main charge,
                                    // 1 for cuoc_phat, 2 for the surcharge rate kept in b_phu_phi,
                                    // and 4 for cuoc_hx.
                                    ccd = P_CUOC_CHINH(1, bill, bang_cuoc, loai_bp, kluong, gt2, so_kq, ms_ct, noi_gui, ngay);
                                }
                                catch
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm stt: " + (i + 1).ToString() + " , Bill " + dtb.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước");
                                }
                                if (ccd.Rows.Count < 1)
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm stt: " + (i + 1) + " , Bill " + dtb.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước đến: " + gt2);
                                    return;
                                }
                                // A zero main charge is treated as a tariff with no price set, and
                                // the import stops.
                                if (ccd.Rows[0][0].ToString() == "0")
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + dtb.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước");
                                    return;
                                }


                                dtb.Rows[i]["cuoc_chinh"] = ccd.Rows[0][0].ToString();
                                dtb.Rows[i]["cuoc_phat"] = ccd.Rows[0][1].ToString();
                                dtb.Rows[i]["cuoc_hx"] = ccd.Rows[0][4].ToString();
                                b_phu_phi = chuyen.OBJ_N(ccd.Rows[0][2].ToString());

                                string noi_gui1 = tinh_gui.Text;
                                // A service value that converts to more than 100 is taken as an
                                // amount and written straight into cuoc_bs, so "15000" gives
                                // cuoc_bs 15000 and vung_sau becomes "0". Smaller values, and
                                // values whose conversion throws (exp_dv stays 0), are treated as
                                // service codes priced by P_CUOC_DV.
                                if (vung_sau != "" & vung_sau != "0")
                                {
                                    int exp_dv = 0;
                                    try
                                    {
                                        exp_dv = chuyen_int(vung_sau);
                                    }
                                    catch
                                    {

                                    }
                                    if (exp_dv > 100)
                                    {
                                        dtb.Rows[i]["cuoc_bs"] = exp_dv;
                                        dtb.Rows[i]["vung_sau"] = "0";
                                    }
                                    else
                                    {
                                        DataTable dtdb = new DataTable();
                                        try
                                        {
                                            // The main charge is passed so the service price can
                                            // depend on it. If the call throws, a message is shown
                                            // and the empty result leaves cuoc_bs unset.
                                            dtdb = P_CUOC_DV(2, bill, bang_cuoc, vung_sau, kluong, gt2, so_kq, ms_ct, "0", dtb.Rows[i]["cuoc_chinh"].ToString(), noi_gui1, ngay);
                                        }
                                        catch
                                        {
                                            MessageBox.Show("Lỗi: bưu phẩm stt: " + (i + 1).ToString() + " , Bill " + dtb.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước dịch vụ: " + vung_sau);
                                        }
                                        if (dtdb.Rows.Count > 0)
                                        {
                                            // A one-column result is the procedure's error form.
                                            // Its loi text is shown with the province and the
                                            // one-based row, and the import stops.
                                            if (dtdb.Columns.Count == 1)
                                            {
                                                System.Windows.Forms.MessageBox.Show(dtdb.Rows[0]["loi"].ToString() + "đến tỉnh " + gt2 + " dòng " + (i + 1).ToString());
                                                return;
                                            }
                                            dtb.Rows[i]["cuoc_bs"] = dtdb.Rows[0][0].ToString();
                                            dtb.Rows[i]["cuoc_phat_bs"] = dtdb.Rows[0][1].ToString();
                                        }
                                    }

                                }
                                
                                //xu ly cod
                                if (dtb.Rows[i]["cod"].ToString() != "0")
                                {
                                    // COD handling runs when cod is not "0". cod was rounded
                                    // earlier, so int.Parse sees a whole number. A parse failure
                                    // stops the import with a zero-based row number. The bill
                                    // number is copied into so_cod and so_hd.
                                    int tien_cod = 0;
                                    string so_cod = dtb.Rows[i]["so_hieu"].ToString();
                                    try
                                    {
                                        tien_cod = int.Parse(dtb.Rows[i]["cod"].ToString());
                                    }
                                    catch (Exception)
                                    {
                                        System.Windows.Forms.MessageBox.Show("loi:tien cod dong " + i.ToString() + ":loi");
                                        return;
                                    }
                                    dtb.Rows[i]["so_cod"] = so_cod;
                                    dtb.Rows[i]["tien_hd"] = dtb.Rows[i]["cod"].ToString();
                                    dtb.Rows[i]["so_hd"] = so_cod;
                                    DataTable dtcod = new DataTable();
                                    DataTable dtcs = new DataTable();
                                    // Only positive amounts are priced. A negative amount keeps
                                    // so_cod, tien_hd and so_hd but adds no fee.
                                    if (tien_cod > 0)
                                    {
                                        // For the listed units, the customer-side fee comes from
                                        // CPN_MA_COD_SP_CT with loai_bp as an extra argument.
                                        // Other units use CPN_MA_COD_CT keyed by customer. dtcs
                                        // always uses CPN_MA_COD_CT keyed by the tariff, and fills
                                        // the _dtac columns.
                                        if (nsdlog.ma_dvi == "181" || nsdlog.ma_dvi == "180" || nsdlog.ma_dvi == "182" || nsdlog.ma_dvi == "183" || nsdlog.ma_dvi == "184" || nsdlog.ma_dvi == "185" || nsdlog.ma_dvi == "300")

                                        {
                                            dtcod = Cthuvien.dbsql.Fdt_LKE(new object[] { bill, tien_cod, gt2, so_kq, 0, loai_bp }, "CPN_MA_COD_SP_CT");
                                        }
                                        else
                                        {
                                            dtcod = Cthuvien.dbsql.Fdt_LKE(new object[] { bill, tien_cod, gt2, so_kq, 0 }, "CPN_MA_COD_CT");
                                        }
                                        dtcs = Cthuvien.dbsql.Fdt_LKE(new object[] { bang_cuoc, tien_cod, gt2, so_kq, 0 }, "CPN_MA_COD_CT");
                                        try
                                        {
                                            dtb.Rows[i]["cuoc_cod"] = chuyen_int(dtcod.Rows[0]["thu_ho"].ToString());
                                            dtb.Rows[i]["cuoc_ct"] = dtcod.Rows[0]["chuyen_tien"].ToString();
                                            dtb.Rows[i]["cuoc_cod_dtac"] = chuyen_int(dtcs.Rows[0]["thu_ho"].ToString());
                                            dtb.Rows[i]["cuoc_ct_dtac"] = dtcs.Rows[0]["chuyen_tien"].ToString();
                                            // COD fees are added on top of the service charge. For
                                            // example, cuoc_bs 10000 plus thu_ho 5000 plus
                                            // chuyen_tien 3000 gives 18000. cuoc_phat_bs is built
                                            // the same way from the tariff-side result.
                                            dtb.Rows[i]["cuoc_bs"] = chuyen_int(dtb.Rows[i]["cuoc_bs"].ToString()) + chuyen_int(dtcod.Rows[0]["thu_ho"].ToString()) + chuyen_int(dtcod.Rows[0]["chuyen_tien"].ToString());
                                            dtb.Rows[i]["cuoc_phat_bs"] = chuyen_int(dtb.Rows[i]["cuoc_phat_bs"].ToString()) + chuyen_int(dtcs.Rows[0]["thu_ho"].ToString()) + chuyen_int(dtcs.Rows[0]["chuyen_tien"].ToString());

                                            // The note gets the prefix " Thu <formatted amount>; "
                                            // unless the note already contains it or the unit is
                                            // 150. An exception anywhere in this block keeps the
                                            // fields set so far, and the row continues.
                                            String pcod = " Thu " + chuyen.CH_CSO(dtb.Rows[i]["tien_hd"].ToString(), -1) + "; ";
                                            if (!dtb.Rows[i]["ghi_chu"].ToString().Contains(pcod))
                                            {
                                                if (nsdlog.ma_dvi == "150")
                                                {

                                                }
                                                else
                                                {
                                                    dtb.Rows[i]["ghi_chu"] = pcod + " " + dtb.Rows[i]["ghi_chu"].ToString();
                                                }
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }

                                }
                                // mc1 is the main charge, mc3 the extras including COD, and mm2
                                // their sum. cuoc_phat must parse as a double, otherwise the row's
                                // catch stops the import.
                                double mc1 = chuyen_int(dtb.Rows[i]["cuoc_chinh"].ToString());
                                double mc3 = chuyen_int(dtb.Rows[i]["cuoc_bs"].ToString());
                                dtb.Rows[i]["tong_cuoc"] = (mc3 + mc1).ToString();
                                double so_p_phi = 0;
                                double so_vat = 0;
                                double g_thue = 0, dv_cod = 0;
                                double mm2 = mc1 + mc3;
                                double cuoc_phat = double.Parse(dtb.Rows[i]["cuoc_phat"].ToString());

                                //TVAN ; COD product support,CPN
                                if (ht == "C")
                                {
                                    // dv_cod is never changed from 0, so both branches compute
                                    // round(mm2 × rate / 100) away from zero. For example, mm2
                                    // 30000 at rate 15 gives 4500. Without ppnl_dv, only the main
                                    // charge carries the surcharge, rounded with the default
                                    // to-even rule.
                                    if(ma_dv_post=="C")
                                        so_p_phi = Math.Round((mm2) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                    else
                                        so_p_phi = Math.Round((mm2 - dv_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                }
                                else
                                    so_p_phi = Math.Round(mc1 * b_phu_phi / 100);

                                // The numeric form of ngay_nh is compared with 20230700. Values
                                // below it give rate 10, and the rest give 8. Both rates are
                                // always set together.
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
                                so_vat = b_vat / 100;
                                // Because both rates were just set to the same non-zero value, the
                                // VND path takes the branch that computes VAT as (mm2 + surcharge)
                                // × so_vat, rounded to 3 places.
                                if (ma_nt.Text == "VND")
                                {
                                    if (b_vat > 0)
                                    {

                                        if (b_vat_dv == 0)
                                            g_thue = Math.Round((mc1 + so_p_phi) * (so_vat), 3, MidpointRounding.AwayFromZero) + Math.Round(mc3 / (10 + so_vat * 10), 3, MidpointRounding.AwayFromZero);
                                        else
                                            g_thue = Math.Round((mm2 + so_p_phi) * (so_vat), 3, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        g_thue = Math.Round((mm2 + so_p_phi) / (10 + so_vat * 10), 3, MidpointRounding.AwayFromZero);
                                    }
                                }
                                else// ngoai te
                                {
                                    // Any currency other than VND recomputes the surcharge on mm2
                                    // at 3 decimal places, whatever ppnl_dv says. Its VAT is kept
                                    // to 4 places.
                                    so_p_phi = Math.Round((mm2) * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                                    if (b_vat > 0)
                                    {
                                        g_thue = Math.Round((mm2 + so_p_phi) * so_vat, 4, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        g_thue = Math.Round((mm2 + so_p_phi) / (10 + so_vat * 10), 3, MidpointRounding.AwayFromZero);

                                    }
                                }
                                double mt_20;
                                // Revenue is the charges plus surcharge, and VAT is added when
                                // both rates are positive.
                                mt_20 = mm2 + so_p_phi;
                                if (b_vat > 0)
                                {
                                    if (b_vat_dv > 0)
                                        mt_20 = mt_20 + g_thue;
                                    else
                                        mt_20 = mc1 + Math.Round((mc3 / (10 + b_vat * 10)) * 10, 0, MidpointRounding.AwayFromZero) + so_p_phi + g_thue;
                                }
                                // With chk_vat unchecked, VAT is zeroed and revenue is the pre-tax
                                // total. The inner division that removes VAT from the charges runs
                                // only when b_vat is 0.
                                if (!chk_vat.Checked)
                                {
                                    if (b_vat == 0)
                                    {
                                        mc1 = Math.Round(mc1 / (1 + so_vat), 0, MidpointRounding.AwayFromZero);
                                        mc3 = Math.Round(mc3 / (1 + so_vat), 0, MidpointRounding.AwayFromZero);
                                        mm2 = mc1 + mc3;
                                        so_p_phi = Math.Round(so_p_phi / (1 + so_vat), 0, MidpointRounding.AwayFromZero);
                                    }
                                    g_thue = 0;
                                    mt_20 = mm2 + so_p_phi;
                                }


                                // tong_cuoc is overwritten with the pre-tax total, replacing the
                                // earlier sum of charges without surcharge.
                                dtb.Rows[i]["tong_cuoc"] = mm2 + so_p_phi;


                                dtb.Rows[i]["cuoc_phat"] = cuoc_phat;

                                dtb.Rows[i]["p_phi"] = so_p_phi;
                                dtb.Rows[i]["vat"] = g_thue;
                                dtb.Rows[i]["dthu"] = mt_20;
                                // Only USD is converted to dthu_qd, at rate b_tg rounded to whole
                                // units. Every other currency, including VND, copies the revenue
                                // unchanged.
                                if (ma_nt.Text == "USD")
                                {
                                    dtb.Rows[i]["dthu_qd"] = Math.Round(mt_20 * b_tg, 0, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    dtb.Rows[i]["dthu_qd"] = mt_20;
                                }
                                // ch_ct is set to "1". Blank fee cells become "0" so that every
                                // priced row carries numeric text.
                                dtb.Rows[i]["ch_ct"] = "1";
                                if (dtb.Rows[i]["cuoc_bs"].ToString() == "")
                                    dtb.Rows[i]["cuoc_bs"] = "0";
                                if (dtb.Rows[i]["cuoc_phat"].ToString() == "")
                                    dtb.Rows[i]["cuoc_phat"] = "0";
                                if (dtb.Rows[i]["cuoc_phat_bs"].ToString() == "")
                                    dtb.Rows[i]["cuoc_phat_bs"] = "0";
                                if (ms_tien_hang_ct == "C")
                                {
                                    // A non-empty, non-zero doanh_thu replaces the computed
                                    // revenue. For VND with positive VAT, the parts are rebuilt
                                    // from it: p_phi takes the remainder, so cuoc_chinh + p_phi +
                                    // mc3 + vat always equals doanh_thu.
                                    if (dtb.Rows[i]["doanh_thu"].ToString() != "" & dtb.Rows[i]["doanh_thu"].ToString() != "0")
                                    {
                                        double mt1 = double.Parse(dtb.Rows[i]["doanh_thu"].ToString());
                                        
                                        dtb.Rows[i]["dthu"] = mt1.ToString();

                                        if (ma_nt.Text == "USD")
                                        {
                                            dtb.Rows[i]["dthu_qd"] = Math.Round(mt1 * b_tg, 0, MidpointRounding.AwayFromZero);
                                        }
                                        else
                                        {
                                            dtb.Rows[i]["dthu_qd"] = mt1;
                                        }
                                        if (g_thue > 0)
                                        {
                                            if (ma_nt.Text == "VND")
                                            {
                                                g_thue = Math.Round(mt1 / (10 + so_vat * 10));
                                                dtb.Rows[i]["vat"] = g_thue;
                                                dtb.Rows[i]["tong_cuoc"] = mt1 - g_thue;
                                                mc1 = Math.Round((mt1 - g_thue - mc3) / (1 + b_phu_phi / 100));
                                                dtb.Rows[i]["cuoc_chinh"] = mc1;
                                                dtb.Rows[i]["p_phi"] = mt1 - g_thue - mc3 - mc1;
                                            }
                                            else
                                                g_thue = Math.Round(mt1 / (10 + so_vat * 10), 2);

                                        }
                                    }

                                }
                            }
                            else
                            {
                                // Rows that are not priced carry zero in every charge column, and
                                // their bill number fills so_cod and so_hd. Blank weights become
                                // "0".
                                dtb.Rows[i]["so_cod"] = dtb.Rows[i]["so_hieu"];
                                dtb.Rows[i]["so_hd"] = dtb.Rows[i]["so_hieu"];
                                dtb.Rows[i]["cuoc_cod"] = "0";
                                dtb.Rows[i]["cuoc_ct"] = "0";
                                dtb.Rows[i]["cuoc_cod_dtac"] = "0";
                                dtb.Rows[i]["cuoc_ct_dtac"] = "0";
                                dtb.Rows[i]["cuoc_bs"] = "0";
                                dtb.Rows[i]["cuoc_phat_bs"] = "0";
                                dtb.Rows[i]["tong_cuoc"] = "0";
                                dtb.Rows[i]["cuoc_phat"] = "0";
                                dtb.Rows[i]["p_phi"] = "0";
                                dtb.Rows[i]["vat"] = "0";
                                dtb.Rows[i]["dthu_qd"] = "0";
                                dtb.Rows[i]["dthu"] = "0";
                                if (dtb.Rows[i]["kluong"].ToString().Trim() == "")
                                {
                                    dtb.Rows[i]["kluong"] = "0";
                                }
                                if (dtb.Rows[i]["kluong_qd"].ToString().Trim() == "")
                                {
                                    dtb.Rows[i]["kluong_qd"] = "0";
                                }
                                dtb.Rows[i]["cuoc_hx"] = "0";
                                dtb.Rows[i]["cuoc_chinh"] = "0";
                                dtb.Rows[i]["tien_hd"] = "0";
                                dtb.Rows[i]["ch_ct"] = "1";
                                dtb.Rows[i]["cuoc_bs"] = "0";
                                dtb.Rows[i]["cuoc_phat"] = "0";
                                dtb.Rows[i]["cuoc_phat_bs"] = "0";
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception while a row is processed stops the whole import. The
                            // message shows the exception text and the one-based row, and nothing
                            // is bound to the grid.
                            System.Windows.Forms.MessageBox.Show(ex.Message + " lỗi dòng " + (i + 1).ToString());
                            return;
                        }
                    }


                    // ngay_nh is reset to today only after pricing, so the VAT rate and the tariff
                    // calls used the date shown before the import.
                    ten_ctu.Text = "Nhap tu dong" + DateTime.Now.ToString("dd/MM/yyyy");
                    ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                    if (ms_tien_hang_ct == "C")
                    {
                        // doanh_thu is removed for the units that read it, before the table
                        // reaches the grid.
                        Cthuvien.bang.P_BO_COT(ref dtb, "doanh_thu");
                    }

                    // The table is copied into ultraDataSource1 and bound to gr_lke. b_excel "C"
                    // marks the grid content as imported, and gr_sua, chung_tu_tong and P_DAT_STT
                    // are called on gr_lke only after it is bound, in that order.
                    Cthuvien.bang.bang_ultra(ref ultraDataSource1, dtb);
                    gr_lke.DataSource = ultraDataSource1;
                    this.btnchon.Visible = true;
                    b_excel = "C";
                    gr_sua(gr_lke);
                    chung_tu_tong(gr_lke);
                    Cthuvien.grid2.P_DAT_STT(gr_lke);
                }
                catch (Exception ex)
                {
                    // Errors not handled per row end up here, such as a file that cannot be
                    // opened, a missing Sheet1 or a missing column. They show only the exception
                    // message, and the grid is left unchanged.
                    MessageBox.Show(ex.Message);
                }
            }

        }
    }
}
