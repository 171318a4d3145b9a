/*
 * Imports one spreadsheet of orders into the transport entry form, turning each sheet row into an
 * order record, up to six product lines and one delivery stop. All of the work runs in
 * nhap_file_BELTALIX. A first pass reads Sheet1 through OLE DB into a working table and builds the
 * order and product tables that are serialized into xml_bp and xml_sk1. The same pass groups rows
 * into documents, looks up each stop's district and province, and stops with a message at the
 * first failed check. A second pass loads each document's header into the form controls and each
 * stop into the ultraDataSource2 grid, and calls TINH_CUOC and P_NHAP when a document is complete.
 * Saved ids go into b_dt_luu; whenever b_thoat reads other than "K" at one of these points,
 * P_XOA_EXCEL runs and the import ends.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Documents.Excel;
namespace Express.Forms.GD
{
    public partial class van_tai_nhap_239 : fnhap
    {
        #region ham BELTALIX
        /// <summary>
        /// Takes no arguments and returns nothing. Its results are the values it leaves in xml_bp,
        /// xml_sk1, b_dt_luu, the drot accumulators and the form controls. A validation failure
        /// ends in an early return, most of them after a message box, so each later step can assume
        /// every row passed the address and vehicle checks.
        /// </summary>
        private void nhap_file_BELTALIX()
        {
            // Outer guard. The inner try around the file reading catches everything after it
            // without a message, so this handler only reports errors thrown while setting up the
            // tables and choosing the file.
            try
            {
                // These are reset before anything else, so an early return leaves xml_bp and
                // xml_sk1 empty instead of holding the tables from a previous import.
                statusfile = 0;
                xml_bp = "";
                xml_sk1 = "";
                // Carry-forward holders: ma, so_xe, kh_gui and the *_truoc strings keep the last
                // non-empty value seen in a column, so later blank rows can inherit it. cuoc is
                // used first for the customer code check and later for the delivery area code.
                string ma = "";
                string cuoc = "";
                string clam = "";
                // Two-state flags hold "K" or "C". For cma_nphat, dphat and dgiao, "C" marks an
                // error found in the row loop and reported after it. For ck, "C" means the
                // customer code was found in the ma_kh list.
                string cma_nphat = "K";
                string ck = "K";
                string xnk_ma_dvi = "";
                string dgiao = "K";
                string dphat = "K";
                string dchi_phat = "";
                string gio_gui = "K";
                string sk_thu = "";
                string so_xe = "0";
                string so_kien_truoc = "0";
                // Declared outside both loops, so a group's total, computed on the group's first
                // row, stays in place for the group's later rows.
                double tong_kien = 0;
                string ten_tinh_loi = "", ten_huyen_loi = "";

                b_so_id_ctu = "0";
                // khai bao cau truc bang bang
                se.se_nsd dr = se.Fse_KTRA();
                //cac field phai trung voi template
                DataTable dt_bp = new DataTable();
                // One row per sheet row: the order header with its total quantity and weight,
                // keyed by so_id. Rows.Add in the first loop fills these columns by position, so
                // the column order here must match that call.
                dt_bp.TableName = "bp";
                dt_bp.Columns.Add("stt");
                dt_bp.Columns.Add("so_hieu");
                dt_bp.Columns.Add("kho_nhan");
                dt_bp.Columns.Add("ngay_nhap");
                dt_bp.Columns.Add("ngay_gom");
                dt_bp.Columns.Add("han_giao");
                dt_bp.Columns.Add("ngay_nhan_don");
                dt_bp.Columns.Add("so_hdon");
                dt_bp.Columns.Add("ten_diem");
                dt_bp.Columns.Add("dchi_giao");
                dt_bp.Columns.Add("ma_diem_giao");
                dt_bp.Columns.Add("ghi_chu");
                dt_bp.Columns.Add("so_luong");
                dt_bp.Columns.Add("kluong");
                dt_bp.Columns.Add("so_id");                
                dt_bp.Columns.Add("kenh");

                // One row per product slot that holds an integer quantity. Its so_id repeats the
                // so_id of the dt_bp row it belongs to, which is how products are tied back to
                // their order.
                DataTable dt_sp = new DataTable();
                dt_sp.TableName = "san_pham";
                dt_sp.Columns.Add("stt");
                dt_sp.Columns.Add("ma");
                dt_sp.Columns.Add("ten");
                dt_sp.Columns.Add("so_luong");
                dt_sp.Columns.Add("kluong");
                dt_sp.Columns.Add("so_id");

                string sfilename = string.Empty;
                //showfile                 
                DataTable mdt_bill = new DataTable();
                // Adding a column that already exists throws, so the empty catch lets this method
                // run again on the same b_dt_luu without failing.
                try { b_dt_luu.Columns.Add("so_id", typeof(string)); } catch { }

                OpenFileDialog f = new OpenFileDialog();
                // The filter offers .xls and .xlsx. If the dialog is cancelled, sfilename stays
                // empty and the method returns before it touches any data.
                f.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
                f.Title = "Select a Excel file";
                if (f.ShowDialog() == DialogResult.OK)
                    sfilename = f.FileName;

                if (sfilename == string.Empty)
                {
                    return;
                }
                try
                {
                    {
                        // The connection is never opened here. Fill opens it because it is closed,
                        // and closes it again afterwards.
                        OleDbConnection cnn = new OleDbConnection();
                        // The provider is chosen by whether the path contains "xlsx" anywhere, not
                        // strictly by the extension: ACE 12 in that case, Jet 4.0 otherwise.
                        // IMEX=1 with ImportMixedTypes=Text returns mixed columns as text, which
                        // is why every value below is handled as a string and parsed explicitly.
                        if (sfilename.Contains("xlsx"))
                        {
                            cnn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + sfilename +
                               ";Extended Properties=\"Excel 12.0;IMEX=1;ImportMixedTypes=Text\";";
                        }
                        else
                        {
                            cnn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sfilename +
                               ";Extended Properties=\"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                        }
                        OleDbDataAdapter dataAdapter = new OleDbDataAdapter();
                        OleDbDataAdapter dataAdapter1 = new OleDbDataAdapter();
                        OleDbDataAdapter dataAdapter2 = new OleDbDataAdapter();
                        OleDbDataAdapter dataAdapter3 = new OleDbDataAdapter();

                        // Columns are selected by the sheet's header text, so a missing header
                        // makes Fill throw and the import ends in the empty catch near the end
                        // without a message. Fields the sheet does not carry are filled with
                        // literals: the customer code, a '1T' tonnage label, a goods type label,
                        // zero fees, and empty plate, driver and district text. Each of the six
                        // product slots pairs a literal code and name with one quantity column
                        // from the sheet.
                        string sql = "select '0' as stt, 'BELTALIX' as ma_kh,[KHO LẤY HÀNG] as kho_hang,'' as so_hieu,[NGÀY ĐẶT] as ngay_nhap,'' as ngay_gom,[HẠN GIAO] as han_giao,[NGÀY NHẬN ĐƠN] as ngay_nhan_don,[PO] as so_hdon, [SAP] as ma_diem_rot, [TÊN ĐỊA ĐIỂM] as ten_diem_rot, '' as xa_nhat, [SAP] as ma_diem_giao,[ĐỊA CHỈ GIAO] as ten_kh_nhan, '' as bien_so, '' as ten_lai_xe,'' as lai_xe, '1T' as trong_tai,'' as bo_sung, 'Khô' as loai_hang, [Hệ Thống Siêu Thị] AS kenh, '' as ky_thue, '' as kem_nguoi, '' as bill_kh, '10011891' as ma_sp1,'Bia 333 (Thùng 24)' as san_pham1,[Bia 333_ (Thùng 24)] as so_kien1, '10150635' as ma_sp2,'Bia Chill (Thùng 24)' as san_pham2,[Bia Chill_ (Thùng 24)] as so_kien2, '10167037' as ma_sp3,'Bia Special (Thùng 24)' as san_pham3,[Bia Special_ (Thùng 24)] as so_kien3, '10301075' as ma_sp4,'Bia lager (Thùng 24)' as san_pham4,[Bia lager_ (Thùng 24)] as so_kien4, '10150156' as ma_sp5,'Bia Export (Thùng 12)' as san_pham5,[Bia Export_ (Thùng 12)] as so_kien5, '10167038' as ma_sp6,'Bia Gold (Thùng 18)' as san_pham6,[Bia Gold_ (Thùng 18)] as so_kien6,'0' as km_psinh, '0' as don_gia, '0' as pho_cam,'K' as boc_xep, '0' as phi_khac from  [Sheet1$]";
                        dataAdapter = new OleDbDataAdapter(sql, cnn);
                        DataTable dt = null, dt2 = null;

                        dataAdapter.Fill(mdt_bill);
                        mdt_bill.TableName = "bill";
                        bang.P_DON(ref mdt_bill, "ten_diem_rot");// xóa trùng
                        try
                        {
                            // Working columns for the grouping and address steps. Columns.Add with
                            // only a name creates string columns, and all of them start empty. The
                            // query supplies no so_kien column, so so_kien stays empty until the
                            // loop sets it to "0".
                            mdt_bill.Columns.Add("so_tt");
                            mdt_bill.Columns.Add("check");
                            mdt_bill.Columns.Add("tinh_cuoc");
                            mdt_bill.Columns.Add("so_kien_tong");
                            mdt_bill.Columns.Add("check_sk");
                            mdt_bill.Columns.Add("tinh");
                            mdt_bill.Columns.Add("huyen_gui");
                            mdt_bill.Columns.Add("ma_tinh");
                            mdt_bill.Columns.Add("ma_huyen_gui");
                            mdt_bill.Columns.Add("stt_check");
                            mdt_bill.Columns.Add("ma_huyen_cuoi");
                            mdt_bill.Columns.Add("so_kien");
                            mdt_bill.Columns.Add("noi_dong");

                            // Group counter. It goes up once per new group, and its value is
                            // written into stt, check and check_sk of that group's rows.
                            int j = 0;
                            for (int k = 0; k < mdt_bill.Rows.Count; k++)
                            {
                                // stt_check is a 1-based row number used as a key: rows in the
                                // filtered copies returned by Fdt_LOC are mapped back to their
                                // source rows in mdt_bill by passing it to Fi_TIM_ROW.
                                mdt_bill.Rows[k]["stt_check"] = k + 1;
                            }
                            string ma_kh_check = "", bien_xe_check = "", bien_xe_truoc = "", kh_gui = "", hh_check = "", loai_hang_truoc = "";
                            int dem_don = 1;

                            #region tinh check
                            // count starts at 100000 and rises by one per sheet row. It becomes
                            // the so_id that links each dt_bp row with its dt_sp rows. d numbers
                            // product lines across the whole file, not per order.
                            int count = 100000;
                            int d = 1; // count số thứ tự sản phẩm
                            for (int i = 0; i < mdt_bill.Rows.Count; i++)
                            {
                                // Per-row totals: b sums the integer quantities and e sums
                                // quantity times 8.7. Example: so_kien1 = "10" and so_kien3 = "5",
                                // with the other slots blank, give two product rows, b = 15 and e
                                // = 87 + 43.5 = 130.5.
                                int a = 0;
                                int b = 0;
                                double e = 0;
                                // A slot is used only when its text parses as an int. A blank,
                                // decimal or text value skips the slot entirely: no product row is
                                // added and nothing goes into b or e.
                                if (int.TryParse(mdt_bill.Rows[i]["so_kien1"].ToString(), out a))
                                {
                                    dt_sp.Rows.Add(d.ToString(), mdt_bill.Rows[i]["ma_sp1"].ToString(), mdt_bill.Rows[i]["san_pham1"].ToString(), mdt_bill.Rows[i]["so_kien1"].ToString(),
                                        (double.Parse(mdt_bill.Rows[i]["so_kien1"].ToString()) * 8.7).ToString(), count);
                                    b += int.Parse(mdt_bill.Rows[i]["so_kien1"].ToString());
                                    e += double.Parse(mdt_bill.Rows[i]["so_kien1"].ToString()) * 8.7;
                                    d++;
                                }
                                if (int.TryParse(mdt_bill.Rows[i]["so_kien2"].ToString(), out a))
                                {
                                    dt_sp.Rows.Add(d.ToString(), mdt_bill.Rows[i]["ma_sp2"].ToString(), mdt_bill.Rows[i]["san_pham2"].ToString(), mdt_bill.Rows[i]["so_kien2"].ToString(),
                                        (double.Parse(mdt_bill.Rows[i]["so_kien2"].ToString()) * 8.7).ToString(), count);
                                    b += int.Parse(mdt_bill.Rows[i]["so_kien2"].ToString());
                                    e += double.Parse(mdt_bill.Rows[i]["so_kien2"].ToString()) * 8.7;
                                    d++;
                                }
                                if (int.TryParse(mdt_bill.Rows[i]["so_kien3"].ToString(), out a))
                                {
                                    dt_sp.Rows.Add(d.ToString(), mdt_bill.Rows[i]["ma_sp3"].ToString(), mdt_bill.Rows[i]["san_pham3"].ToString(), mdt_bill.Rows[i]["so_kien3"].ToString(),
                                        (double.Parse(mdt_bill.Rows[i]["so_kien3"].ToString()) * 8.7).ToString(), count);
                                    b += int.Parse(mdt_bill.Rows[i]["so_kien3"].ToString());
                                    e += double.Parse(mdt_bill.Rows[i]["so_kien3"].ToString()) * 8.7;
                                    d++;
                                }
                                if (int.TryParse(mdt_bill.Rows[i]["so_kien4"].ToString(), out a))
                                {
                                    dt_sp.Rows.Add(d.ToString(), mdt_bill.Rows[i]["ma_sp4"].ToString(), mdt_bill.Rows[i]["san_pham4"].ToString(), mdt_bill.Rows[i]["so_kien4"].ToString(),
                                        (double.Parse(mdt_bill.Rows[i]["so_kien4"].ToString()) * 8.7).ToString(), count);
                                    b += int.Parse(mdt_bill.Rows[i]["so_kien4"].ToString());
                                    e += double.Parse(mdt_bill.Rows[i]["so_kien4"].ToString()) * 8.7;
                                    d++;
                                }
                                if (int.TryParse(mdt_bill.Rows[i]["so_kien5"].ToString(), out a))
                                {
                                    dt_sp.Rows.Add(d.ToString(), mdt_bill.Rows[i]["ma_sp5"].ToString(), mdt_bill.Rows[i]["san_pham5"].ToString(), mdt_bill.Rows[i]["so_kien5"].ToString(),
                                        (double.Parse(mdt_bill.Rows[i]["so_kien5"].ToString()) * 8.7).ToString(), count);
                                    b += int.Parse(mdt_bill.Rows[i]["so_kien5"].ToString());
                                    e += double.Parse(mdt_bill.Rows[i]["so_kien5"].ToString()) * 8.7;
                                    d++;
                                }
                                if (int.TryParse(mdt_bill.Rows[i]["so_kien6"].ToString(), out a))
                                {
                                    dt_sp.Rows.Add(d.ToString(), mdt_bill.Rows[i]["ma_sp6"].ToString(), mdt_bill.Rows[i]["san_pham6"].ToString(), mdt_bill.Rows[i]["so_kien6"].ToString(),
                                        (double.Parse(mdt_bill.Rows[i]["so_kien6"].ToString()) * 8.7).ToString(), count);
                                    b += int.Parse(mdt_bill.Rows[i]["so_kien6"].ToString());
                                    e += double.Parse(mdt_bill.Rows[i]["so_kien6"].ToString()) * 8.7;
                                    d++;
                                }

                                // The order row always gets empty so_hieu, ngay_gom and ghi_chu.
                                // so_luong and kluong take the b and e totals, and so_id takes the
                                // current count, matching the product rows just added.
                                dt_bp.Rows.Add(dem_don.ToString(), "", mdt_bill.Rows[i]["kho_hang"].ToString(), mdt_bill.Rows[i]["ngay_nhap"].ToString(), "", mdt_bill.Rows[i]["han_giao"].ToString(), mdt_bill.Rows[i]["ngay_nhan_don"].ToString(),
                                    mdt_bill.Rows[i]["so_hdon"].ToString(), mdt_bill.Rows[i]["ten_diem_rot"].ToString(),
                                    mdt_bill.Rows[i]["ten_kh_nhan"].ToString(), mdt_bill.Rows[i]["ma_diem_giao"].ToString(), "", b, e, count, mdt_bill.Rows[i]["kenh"].ToString());

                                count++;
                                dem_don++;
                                // The query gives every row the same ma_kh and an empty bien_so.
                                // These two values are the keys the grouping below filters on.
                                ma_kh_check = mdt_bill.Rows[i]["ma_kh"].ToString();
                                bien_xe_check = mdt_bill.Rows[i]["bien_so"].ToString();
                                // A row whose check is still empty has not been put in a group
                                // yet. Once a group is handled, every member has check set, so
                                // later rows of that group skip this block.
                                if (mdt_bill.Rows[i]["check"].ToString() == "")// để số thứ tự cho điểm rớt hàng
                                {
                                    // On the first pass dt and dt2 are still null, so Clear throws
                                    // and the empty catch skips it.
                                    try { dt.Rows.Clear(); dt2.Rows.Clear(); } catch { } //load lại nếu có biến dt ở trên
                                    // dt holds the rows with the same customer code, and dt2
                                    // narrows them to the same plate. The rows of dt2 are the
                                    // members of the new group, walked in their returned order.
                                    dt = bang.Fdt_LOC(mdt_bill, "ma_kh", ma_kh_check);
                                    dt2 = bang.Fdt_LOC(dt, "bien_so", bien_xe_check);
                                    if (dt2.Rows.Count > 0)
                                    {
                                        for (int k = 0; k < dt2.Rows.Count; k++)
                                        {
                                            int stt = bang.Fi_TIM_ROW(mdt_bill, "stt_check", dt2.Rows[k]["stt_check"]);

                                            if (stt > -1)
                                            {
                                                // Only the group's first member gets the new group
                                                // number in stt; the others get an empty stt. The
                                                // second pass relies on this: a non-empty stt marks
                                                // the start of a new document.
                                                if (k == 0)
                                                {
                                                    j = j + 1;
                                                    mdt_bill.Rows[stt]["stt"] = j.ToString();
                                                }
                                                else
                                                {
                                                    mdt_bill.Rows[stt]["stt"] = "";
                                                }
                                                hh_check = mdt_bill.Rows[stt]["ten_diem_rot"].ToString();
                                                string ma_diem_rot = mdt_bill.Rows[stt]["ma_diem_rot"].ToString();
                                                try
                                                {
                                                    // kiem tra huyen
                                                    if (ma_diem_rot.Length == 4)
                                                    {
                                                        // A four-character stop code is looked up under the
                                                        // VTAI_MA_DROT_CT key. District and province are
                                                        // copied only when exactly one row comes back; zero
                                                        // or several matches leave them blank with no error.
                                                        // The district code is also written into dt2, so
                                                        // that ma_huyen_cuoi can read it from the filtered
                                                        // copy.
                                                        DataTable mdt_ngoaithanh = Cthuvien.dbsql.Fdt_LKE(ma_diem_rot, "VTAI_MA_DROT_CT");
                                                        if (mdt_ngoaithanh.Rows.Count == 1)
                                                        {
                                                            mdt_bill.Rows[stt]["ma_huyen_gui"] = mdt_ngoaithanh.Rows[0]["ma_huyen"].ToString();
                                                            mdt_bill.Rows[stt]["huyen_gui"] = mdt_ngoaithanh.Rows[0]["huyen"].ToString();
                                                            mdt_bill.Rows[stt]["ma_tinh"] = mdt_ngoaithanh.Rows[0]["ma_tinh"].ToString();
                                                            mdt_bill.Rows[stt]["tinh"] = mdt_ngoaithanh.Rows[0]["tinh"].ToString();
                                                            dt2.Rows[k]["ma_huyen_gui"] = mdt_ngoaithanh.Rows[0]["ma_huyen"].ToString();
                                                        }

                                                    }
                                                    else
                                                    {
                                                        // Any other code length falls back to a lookup by
                                                        // the stop name. An empty name skips the lookup and
                                                        // leaves the address fields blank.
                                                        if (hh_check != "")
                                                        {
                                                            // If this lookup returns no rows, Rows[0] throws and
                                                            // the empty catch below absorbs it, leaving the
                                                            // district fields blank instead of stopping the
                                                            // import.
                                                            DataTable mdt_ngoaithanh = Cthuvien.dbsql.Fdt_LKE(hh_check, "CPN_BP_PT_DCHI");
                                                            // A row that is found but has an empty ma_huyen ends
                                                            // the whole method here with a message, before any
                                                            // document is saved.
                                                            if (mdt_ngoaithanh.Rows[0]["ma_huyen"].ToString() == "")
                                                            {
                                                                ten_huyen_loi = hh_check;
                                                                MessageBox.Show("loi:Quận huyện không hợp lệ: " + hh_check + " :loi");
                                                                return;
                                                            }
                                                            else
                                                            {
                                                                mdt_bill.Rows[stt]["ma_huyen_gui"] = mdt_ngoaithanh.Rows[0]["ma_huyen"].ToString();
                                                                mdt_bill.Rows[stt]["huyen_gui"] = mdt_ngoaithanh.Rows[0]["huyen"].ToString();
                                                                // An empty ma_tinh records the stop name in
                                                                // ten_tinh_loi and returns at once, without a
                                                                // message box.
                                                                if (mdt_ngoaithanh.Rows[0]["ma_tinh"].ToString() == "")
                                                                {
                                                                    ten_tinh_loi = hh_check;
                                                                    return;
                                                                }
                                                                else
                                                                {
                                                                    mdt_bill.Rows[stt]["ma_tinh"] = mdt_ngoaithanh.Rows[0]["ma_tinh"].ToString();
                                                                    mdt_bill.Rows[stt]["tinh"] = mdt_ngoaithanh.Rows[0]["tinh"].ToString();
                                                                }
                                                            }
                                                        }

                                                    }//end_valid
                                                }
                                                catch
                                                {
                                                }
                                                // check and check_sk both take the group number. The
                                                // second pass filters on check to find the group and
                                                // on check_sk to total its piece counts.
                                                mdt_bill.Rows[stt]["check"] = j;
                                                mdt_bill.Rows[stt]["check_sk"] = j;
                                                // ma_huyen_cuoi takes the district code stored in
                                                // dt2's last row. The lookup above writes into dt2
                                                // only for the current member, so this value
                                                // reflects the members handled so far in this group.
                                                mdt_bill.Rows[stt]["ma_huyen_cuoi"] = dt2.Rows[dt2.Rows.Count - 1]["ma_huyen_gui"];
                                            }
                                        }
                                    }
                                }
                                // Carry-forward blocks: a non-empty value becomes the remembered
                                // one, and a blank value is filled from it, but only on rows that
                                // have a stop code. Example: rows with kenh "A", "" and "", each
                                // with a non-empty ma_diem_rot, all end with "A". so_xe starts at
                                // "0", and the other remembered values start empty.
                                if (mdt_bill.Rows[i]["trong_tai"].ToString() != "")
                                {
                                    so_xe = mdt_bill.Rows[i]["trong_tai"].ToString();
                                }
                                else
                                {
                                    if (mdt_bill.Rows[i]["ma_diem_rot"].ToString() != "")
                                    {
                                        mdt_bill.Rows[i]["trong_tai"] = so_xe;
                                    }
                                }
                                if (mdt_bill.Rows[i]["kenh"].ToString() != "")
                                {
                                    kh_gui = mdt_bill.Rows[i]["kenh"].ToString();

                                }
                                else
                                {
                                    if (mdt_bill.Rows[i]["ma_diem_rot"].ToString() != "")
                                    {
                                        mdt_bill.Rows[i]["kenh"] = kh_gui;
                                    }
                                }
                                if (mdt_bill.Rows[i]["loai_hang"].ToString() != "")
                                {
                                    loai_hang_truoc = mdt_bill.Rows[i]["loai_hang"].ToString();

                                }
                                else
                                {
                                    if (mdt_bill.Rows[i]["ma_diem_rot"].ToString() != "")
                                    {
                                        mdt_bill.Rows[i]["loai_hang"] = loai_hang_truoc;
                                    }
                                }
                                if (mdt_bill.Rows[i]["ma_kh"].ToString() != "")
                                {
                                    ma = mdt_bill.Rows[i]["ma_kh"].ToString();

                                }
                                else
                                {
                                    if (mdt_bill.Rows[i]["ma_diem_rot"].ToString() != "")
                                    {
                                        mdt_bill.Rows[i]["ma_kh"] = ma;
                                    }
                                }
                                // With the query's empty bien_so, the carried plate stays empty
                                // and the plate check further down is skipped.
                                if (mdt_bill.Rows[i]["bien_so"].ToString() != "")
                                {
                                    bien_xe_truoc = mdt_bill.Rows[i]["bien_so"].ToString();

                                }
                                else
                                {
                                    if (mdt_bill.Rows[i]["ma_diem_rot"].ToString() != "")
                                    {
                                        mdt_bill.Rows[i]["bien_so"] = bien_xe_truoc;
                                    }
                                }
                                // so_kien is empty on every row at this point, so it becomes "0".
                                // A zero count is treated like a missing one, and the row inherits
                                // so_kien_truoc, which holds the last non-zero count or "0".
                                if (mdt_bill.Rows[i]["so_kien"].ToString() == "")
                                {
                                    mdt_bill.Rows[i]["so_kien"] = "0";
                                }
                                if (mdt_bill.Rows[i]["so_kien"].ToString() != "" && mdt_bill.Rows[i]["so_kien"].ToString() != "0")
                                {
                                    so_kien_truoc = mdt_bill.Rows[i]["so_kien"].ToString();
                                    mdt_bill.Rows[i]["so_kien_tong"] = so_kien_truoc;
                                }
                                else
                                {
                                    if (so_kien_truoc == "")
                                    {
                                        so_kien_truoc = "0";
                                    }
                                    if (mdt_bill.Rows[i]["ma_diem_rot"].ToString() != "")
                                    {
                                        mdt_bill.Rows[i]["so_kien_tong"] = so_kien_truoc;
                                    }
                                }
                                // Each fee column defaults to "0", so it holds a number string
                                // before the table is used further.
                                if (mdt_bill.Rows[i]["km_psinh"].ToString() == "")
                                {
                                    mdt_bill.Rows[i]["km_psinh"] = "0";
                                }
                                if (mdt_bill.Rows[i]["don_gia"].ToString() == "")
                                {
                                    mdt_bill.Rows[i]["don_gia"] = "0";
                                }

                                if (mdt_bill.Rows[i]["boc_xep"].ToString() == "")
                                {
                                    mdt_bill.Rows[i]["boc_xep"] = "0";
                                }
                                if (mdt_bill.Rows[i]["pho_cam"].ToString() == "")
                                {
                                    mdt_bill.Rows[i]["pho_cam"] = "0";
                                }
                                if (mdt_bill.Rows[i]["phi_khac"].ToString() == "")
                                {
                                    mdt_bill.Rows[i]["phi_khac"] = "0";
                                }
                                // A district name of "#REF!" stops the loop. The stop name is kept
                                // in sk_thu for the message after the loop.
                                if (mdt_bill.Rows[i]["huyen_gui"].ToString() == "#REF!")
                                {
                                    cma_nphat = "C";
                                    sk_thu = mdt_bill.Rows[i]["ten_diem_rot"].ToString();
                                    break;
                                }
                                // A non-empty plate must exist in the ma column of b_dt_xe. A
                                // match copies the driver into lai_xe; an unknown plate is kept in
                                // xnk_ma_dvi and stops the loop.
                                gio_gui = mdt_bill.Rows[i]["bien_so"].ToString();
                                if (gio_gui != "")
                                {
                                    int iol = bang.Fi_TIM_ROW(b_dt_xe, "ma", gio_gui);
                                    if (iol > -1)
                                    {
                                        dgiao = "K";
                                        mdt_bill.Rows[i]["lai_xe"] = b_dt_xe.Rows[iol]["lai_xe"].ToString();
                                    }
                                    else
                                    {
                                        dgiao = "C";
                                        xnk_ma_dvi = gio_gui;

                                        break;
                                    }
                                }
                            }
                            // AcceptChanges runs before the checks. The flags are then tested in a
                            // fixed order, so only the first failing check is reported, with a
                            // message in the "loi:...:loi" form, and the method returns.
                            mdt_bill.AcceptChanges();
                            if (cma_nphat == "C")
                            {
                                MessageBox.Show("loi:Quận huyện không hợp lệ: " + sk_thu + " :loi");
                                return;
                            }
                            if (dphat == "C")
                            {
                                MessageBox.Show("loi:Kho hàng không hợp lệ : " + dchi_phat + " :loi");
                                return;
                            }
                            if (dgiao == "C")
                            {
                                MessageBox.Show("loi:Biển xe chưa khai báo : " + xnk_ma_dvi + " :loi");
                                return;
                            }
                            if (ten_tinh_loi != "")
                            {
                                MessageBox.Show("loi:Không tìm thấy tỉnh phát, Địa chỉ: " + ten_tinh_loi + " :loi");
                                return;
                            }
                            if (ten_huyen_loi != "")
                            {
                                MessageBox.Show("loi:Không tìm thấy quận huyên phát, Địa chỉ: " + ten_huyen_loi + " :loi");
                                return;
                            }
                            string vc = "";
                            vc = bang.bang_xml(mdt_bill);
                        }
                        catch (Exception ex)
                        {
                            // Any exception in the grouping pass that the inner catch did not
                            // absorb ends the import here with its message. Nothing has been saved
                            // at this point.
                            MessageBox.Show(ex.Message);
                            return;
                        }
                        // The second pass reads the plate only under the new name bien_xe.
                        bang.P_DOI_TENCOL(ref mdt_bill, "bien_so", "bien_xe");
                        // soid is read after each save to record the new id, so it is set to "0"
                        // before the first document.
                        soid.Text = "0";
                        so_hieu.Text = "";
                        #endregion
                        #region dien bang va tinh cuoc
                        // ah is "C" while the next row starts a new document. The header controls
                        // are loaded only then, and ah is set back to "C" after each save.
                        string ah = "C";
                        // bang_diem holds a single row, overwritten for each stop and handed to
                        // bang_ultra. Every column is a string.
                        DataTable bang_diem = new DataTable();
                        bang_diem.Columns.Add("stt", System.Type.GetType("System.String"));
                        bang_diem.Columns.Add("ma", System.Type.GetType("System.String"));
                        bang_diem.Columns.Add("tinh", System.Type.GetType("System.String"));
                        bang_diem.Columns.Add("huyen", System.Type.GetType("System.String"));
                        bang_diem.Columns.Add("ten", System.Type.GetType("System.String"));
                        bang_diem.Columns.Add("sl", System.Type.GetType("System.String"));
                        bang_diem.Columns.Add("trang_thai", System.Type.GetType("System.String"));
                        bang_diem.Columns.Add("bao_phat", System.Type.GetType("System.String"));                        
                        bang_diem.Columns.Add("ma_tinh", System.Type.GetType("System.String"));
                        bang_diem.Columns.Add("kh_nhan", System.Type.GetType("System.String"));
                        bang_diem.Columns.Add("ten_huyen", System.Type.GetType("System.String"));
                        bang_diem.Columns.Add("xa_nhat", System.Type.GetType("System.String"));
                        bang_diem.Columns.Add("cuoc_chinh", System.Type.GetType("System.String"));
                        bang_diem.Columns.Add("cuoc_bsung", System.Type.GetType("System.String"));
                        bang_diem.Columns.Add("tong_cuoc", System.Type.GetType("System.String"));
                        bang_diem.Columns.Add("dthu", System.Type.GetType("System.String"));
                        bang_diem.Columns.Add("p_phi", System.Type.GetType("System.String"));
                        bang_diem.Columns.Add("km", System.Type.GetType("System.String"));
                        bang_diem.Columns.Add("don_gia", System.Type.GetType("System.String"));
                        bang_diem.Columns.Add("pho_cam", System.Type.GetType("System.String"));
                        bang_diem.Columns.Add("cuoc_bx", System.Type.GetType("System.String"));
                        bang_diem.Columns.Add("phi_khac", System.Type.GetType("System.String"));
                        bang_diem.Columns.Add("tien_dau", System.Type.GetType("System.String"));
                        bang_diem.Columns.Add("boc_xep_tp", System.Type.GetType("System.String"));
                        bang_diem.Rows.Add();

                        string sxanhat = "";
                        int stt1 = 0;
                        // Second pass: each sheet row becomes one stop in the grid. A document is
                        // saved when the next row starts a new group or when the last row is
                        // reached.
                        for (int k = 0; k < mdt_bill.Rows.Count; k++)
                        {
                            // xml_bp and xml_sk1 are rebuilt from dt_bp and dt_sp, which this loop
                            // does not change, so every save sees the tables for the whole file.
                            xml_bp = bang.bang_xml(dt_bp);
                            xml_sk1 = bang.bang_xml(dt_sp);
                            if (ah == "C")
                            {
                                // Clearing the grid drops the stops of the previous document
                                // before the new document's first stop is added.
                                ultraDataSource2.Rows.Clear();
                                // Goods type labels map to codes for dr_hang. A blank becomes "1",
                                // and a label that is not listed passes through unchanged.
                                if (mdt_bill.Rows[k]["loai_hang"].ToString().Trim() == "Khô") { mdt_bill.Rows[k]["loai_hang"] = "1"; }
                                if (mdt_bill.Rows[k]["loai_hang"].ToString().Trim() == "Lạnh") { mdt_bill.Rows[k]["loai_hang"] = "11"; }
                                if (mdt_bill.Rows[k]["loai_hang"].ToString().Trim() == "Rau") { mdt_bill.Rows[k]["loai_hang"] = "2"; }
                                if (mdt_bill.Rows[k]["loai_hang"].ToString().Trim() == "Thịt") { mdt_bill.Rows[k]["loai_hang"] = "3"; }
                                if (mdt_bill.Rows[k]["loai_hang"].ToString().Trim() == "Hoa quả") { mdt_bill.Rows[k]["loai_hang"] = "4"; }
                                if (mdt_bill.Rows[k]["loai_hang"].ToString().Trim() == "Gom") { mdt_bill.Rows[k]["loai_hang"] = "5"; }
                                if (mdt_bill.Rows[k]["loai_hang"].ToString().Trim() == "Truyền thống") { mdt_bill.Rows[k]["loai_hang"] = "6"; }
                                if (mdt_bill.Rows[k]["loai_hang"].ToString().Trim() == "Bánh kẹo") { mdt_bill.Rows[k]["loai_hang"] = "7"; }
                                if (mdt_bill.Rows[k]["loai_hang"].ToString().Trim() == "Linh kiện") { mdt_bill.Rows[k]["loai_hang"] = "8"; }
                                if (mdt_bill.Rows[k]["loai_hang"].ToString().Trim() == "Hóa chất") { mdt_bill.Rows[k]["loai_hang"] = "9"; }
                                if (mdt_bill.Rows[k]["loai_hang"].ToString() == "") { mdt_bill.Rows[k]["loai_hang"] = "1"; }

                                // Rental period labels map to 0 through 6 and are then used as the
                                // SelectedIndex of ky_thue. A label that is not listed stays as
                                // text, int.Parse throws, and the import ends in the empty catch
                                // near the end without a message.
                                if (mdt_bill.Rows[k]["ky_thue"].ToString().Trim() == "Chuyến") { mdt_bill.Rows[k]["ky_thue"] = "0"; }
                                if (mdt_bill.Rows[k]["ky_thue"].ToString().Trim() == "Nửa ngày") { mdt_bill.Rows[k]["ky_thue"] = "1"; }
                                if (mdt_bill.Rows[k]["ky_thue"].ToString().Trim() == "Cả ngày") { mdt_bill.Rows[k]["ky_thue"] = "2"; }
                                if (mdt_bill.Rows[k]["ky_thue"].ToString().Trim() == "Tuần") { mdt_bill.Rows[k]["ky_thue"] = "3"; }
                                if (mdt_bill.Rows[k]["ky_thue"].ToString().Trim() == "Tháng") { mdt_bill.Rows[k]["ky_thue"] = "4"; }
                                if (mdt_bill.Rows[k]["ky_thue"].ToString().Trim() == "Năm") { mdt_bill.Rows[k]["ky_thue"] = "5"; }
                                if (mdt_bill.Rows[k]["ky_thue"].ToString().Trim() == "Chuyến chiều") { mdt_bill.Rows[k]["ky_thue"] = "6"; }
                                if (mdt_bill.Rows[k]["ky_thue"].ToString().Trim() == "") { mdt_bill.Rows[k]["ky_thue"] = "0"; }
                                ky_thue.SelectedIndex = int.Parse(mdt_bill.Rows[k]["ky_thue"].ToString());

                                // Only "Có" becomes "1"; every other value, blank included,
                                // becomes "0". So kem_nguoi.SelectedIndex is always 0 or 1.
                                if (mdt_bill.Rows[k]["kem_nguoi"].ToString().Trim() == "Không") { mdt_bill.Rows[k]["kem_nguoi"] = "0"; }
                                if (mdt_bill.Rows[k]["kem_nguoi"].ToString().Trim() == "Không") { mdt_bill.Rows[k]["kem_nguoi"] = "0"; }
                                if (mdt_bill.Rows[k]["kem_nguoi"].ToString().Trim() == "Có") { mdt_bill.Rows[k]["kem_nguoi"] = "1"; }
                                if (mdt_bill.Rows[k]["kem_nguoi"].ToString().Trim() != "1") { mdt_bill.Rows[k]["kem_nguoi"] = "0"; }
                                if (mdt_bill.Rows[k]["kem_nguoi"].ToString().Trim() == "") { mdt_bill.Rows[k]["kem_nguoi"] = "0"; }
                                kem_nguoi.SelectedIndex = int.Parse(mdt_bill.Rows[k]["kem_nguoi"].ToString());
                                dr_hang.SelectedValue = mdt_bill.Rows[k]["loai_hang"].ToString();

                                // The customer is set before P_LKE_KHO runs, and the plate, driver
                                // and channel are set after it. Errors from those last three
                                // assignments are ignored.
                                ma_kh.Value = mdt_bill.Rows[k]["ma_kh"].ToString();
                                P_LKE_KHO();
                                kh_gui.Value = mdt_bill.Rows[k]["noi_dong"];
                                try
                                {
                                    bien_xe.Value = (mdt_bill.Rows[k]["bien_xe"].ToString());
                                    ma_dtac.Value = (mdt_bill.Rows[k]["lai_xe"].ToString());
                                    dr_kenh.SelectedValue = mdt_bill.Rows[k]["kenh"].ToString();
                                }
                                catch { }
                                #region//tim ma phat
                                try
                                {

                                    // Scans the rows of the ma_kh list for a ma cell equal to the
                                    // customer code. A match sets ck to "C" and sets the control's
                                    // text. No match only shows a message, and the import goes on.
                                    cuoc = mdt_bill.Rows[k]["ma_kh"].ToString();
                                    for (int i = 0; i < ma_kh.Rows.Count; i++)
                                    {
                                        if (ma_kh.Rows[i].Cells["ma"].Value.ToString() == cuoc)
                                        {
                                            ck = "C";
                                            ma_kh.Text = cuoc;
                                            break;
                                        }
                                    }
                                    if (ck == "K")
                                    {
                                        MessageBox.Show("loi:Mã khách hàng: " + ck + " chưa khai báo:loi");
                                    }
                                }
                                catch
                                {
                                    MessageBox.Show("loi:Mã khách hàng: " + ck + " chưa khai báo:loi");
                                }
                                #endregion
                                // A blank bill_kh clears bill_dtac, so no value from the previous
                                // document remains.
                                if (mdt_bill.Rows[k]["bill_kh"].ToString() != "")
                                {
                                    bill_dtac.Value = mdt_bill.Rows[k]["bill_kh"].ToString();
                                }
                                else
                                {
                                    bill_dtac.Value = "";
                                }
                                try
                                {
                                    // Tonnage labels become number strings for kluong; a blank
                                    // becomes "0", and any exception here sets kluong to 0.
                                    // Example: the query's '1T' becomes "1.00". Further down,
                                    // kluong is overwritten with the rounded piece total.
                                    if (mdt_bill.Rows[k]["trong_tai"].ToString().Trim() == "0.8T") { mdt_bill.Rows[k]["trong_tai"] = "0.8"; }
                                    if (mdt_bill.Rows[k]["trong_tai"].ToString().Trim() == "1T") { mdt_bill.Rows[k]["trong_tai"] = "1.00"; }
                                    if (mdt_bill.Rows[k]["trong_tai"].ToString().Trim() == "1.25T") { mdt_bill.Rows[k]["trong_tai"] = "1.25"; }
                                    if (mdt_bill.Rows[k]["trong_tai"].ToString().Trim() == "1.4T") { mdt_bill.Rows[k]["trong_tai"] = "1.40"; }
                                    if (mdt_bill.Rows[k]["trong_tai"].ToString().Trim() == "1.5T") { mdt_bill.Rows[k]["trong_tai"] = "1.50"; }
                                    if (mdt_bill.Rows[k]["trong_tai"].ToString().Trim() == "2T") { mdt_bill.Rows[k]["trong_tai"] = "1.25"; }
                                    if (mdt_bill.Rows[k]["trong_tai"].ToString().Trim() == "2.5T") { mdt_bill.Rows[k]["trong_tai"] = "2.50"; }
                                    if (mdt_bill.Rows[k]["trong_tai"].ToString().Trim() == "3T") { mdt_bill.Rows[k]["trong_tai"] = "3.0"; }
                                    if (mdt_bill.Rows[k]["trong_tai"].ToString().Trim() == "3.5T") { mdt_bill.Rows[k]["trong_tai"] = "3.50"; }
                                    if (mdt_bill.Rows[k]["trong_tai"].ToString().Trim() == "4T") { mdt_bill.Rows[k]["trong_tai"] = "4.0"; }
                                    if (mdt_bill.Rows[k]["trong_tai"].ToString().Trim() == "5T") { mdt_bill.Rows[k]["trong_tai"] = "5.00"; }
                                    if (mdt_bill.Rows[k]["trong_tai"].ToString().Trim() == "6T") { mdt_bill.Rows[k]["trong_tai"] = "6.00"; }
                                    if (mdt_bill.Rows[k]["trong_tai"].ToString().Trim() == "7T") { mdt_bill.Rows[k]["trong_tai"] = "7.00"; }
                                    if (mdt_bill.Rows[k]["trong_tai"].ToString().Trim() == "8T") { mdt_bill.Rows[k]["trong_tai"] = "8.00"; }
                                    if (mdt_bill.Rows[k]["trong_tai"].ToString().Trim() == "9T") { mdt_bill.Rows[k]["trong_tai"] = "9.00"; }
                                    if (mdt_bill.Rows[k]["trong_tai"].ToString().Trim() == "10T") { mdt_bill.Rows[k]["trong_tai"] = "10.00"; }
                                    if (mdt_bill.Rows[k]["trong_tai"].ToString().Trim() == "11T") { mdt_bill.Rows[k]["trong_tai"] = "11.00"; }
                                    if (mdt_bill.Rows[k]["trong_tai"].ToString().Trim() == "112T") { mdt_bill.Rows[k]["trong_tai"] = "12.00"; }
                                    if (mdt_bill.Rows[k]["trong_tai"].ToString().Trim() == "13T") { mdt_bill.Rows[k]["trong_tai"] = "13.00"; }
                                    if (mdt_bill.Rows[k]["trong_tai"].ToString().Trim() == "14T") { mdt_bill.Rows[k]["trong_tai"] = "14.00"; }
                                    if (mdt_bill.Rows[k]["trong_tai"].ToString().Trim() == "15T") { mdt_bill.Rows[k]["trong_tai"] = "15.00"; }
                                    if (mdt_bill.Rows[k]["trong_tai"].ToString().Trim() == "16T") { mdt_bill.Rows[k]["trong_tai"] = "16.00"; }
                                    if (mdt_bill.Rows[k]["trong_tai"].ToString().Trim() == "17T") { mdt_bill.Rows[k]["trong_tai"] = "17.00"; }
                                    if (mdt_bill.Rows[k]["trong_tai"].ToString().Trim() == "18T") { mdt_bill.Rows[k]["trong_tai"] = "18.00"; }
                                    if (mdt_bill.Rows[k]["trong_tai"].ToString().Trim() == "19T") { mdt_bill.Rows[k]["trong_tai"] = "19.00"; }
                                    if (mdt_bill.Rows[k]["trong_tai"].ToString().Trim() == "20T") { mdt_bill.Rows[k]["trong_tai"] = "20.00"; }
                                    if (mdt_bill.Rows[k]["trong_tai"].ToString().Trim() == "") { mdt_bill.Rows[k]["trong_tai"] = "0"; }

                                    kluong.Value = mdt_bill.Rows[k]["trong_tai"].ToString();
                                }
                                catch { kluong.Value = 0; }
                                try
                                {
                                    gio.Value = mdt_bill.Rows[k]["bo_sung"].ToString();
                                }
                                catch { }
                                // pthuc is fixed to "T" for every imported document. ah switches
                                // to "K", so the remaining rows of this document skip the header
                                // block.
                                pthuc.SelectedValue = "T";
                                ah = "K";
                            }
                            // stt1 counts stops within the current document, so the first stop
                            // gets 1. It is reset to 0 after each save.
                            bang_diem.Rows[0]["stt"] = stt1 + 1;
                            bang_diem.Rows[0]["ten"] = mdt_bill.Rows[k]["ten_diem_rot"].ToString();
                            bang_diem.Rows[0]["tinh"] = mdt_bill.Rows[k]["ma_tinh"].ToString();
                            bang_diem.Rows[0]["ma"] = mdt_bill.Rows[k]["ma_diem_rot"].ToString();
                            bang_diem.Rows[0]["ma_tinh"] = mdt_bill.Rows[k]["ma_tinh"].ToString();
                            bang_diem.Rows[0]["kh_nhan"] = mdt_bill.Rows[k]["ten_kh_nhan"].ToString();
                            bang_diem.Rows[0]["huyen"] = mdt_bill.Rows[k]["ma_huyen_gui"].ToString();
                            bang_diem.Rows[0]["ten_huyen"] = mdt_bill.Rows[k]["huyen_gui"].ToString();
                            // sl is the piece count rounded up; for example "2.3" gives 3. The
                            // first pass set so_kien to at least "0", so the parse always sees a
                            // number.
                            bang_diem.Rows[0]["sl"] = Math.Ceiling((double)float.Parse(mdt_bill.Rows[k]["so_kien"].ToString()));
                            txtsokien_rot.Value = Math.Ceiling((double)float.Parse(mdt_bill.Rows[k]["so_kien"].ToString()));
                            // A non-empty stt means this row opened a group. The group's total is
                            // taken once here, as the sum of so_kien_tong over the rows that share
                            // its check_sk; later members keep that tong_kien.
                            string chk = mdt_bill.Rows[k]["stt"].ToString();

                            if (chk != "")
                            {
                                try { dt.Rows.Clear(); } catch { }
                                dt = bang.Fdt_LOC(mdt_bill, "check_sk", chk);
                                tong_kien = bang.Fn_TIM_TONG(dt, "so_kien_tong");
                            }
                            else
                            {

                            }
                            mdt_bill.Rows[k]["tinh_cuoc"] = "0";
                            if (chk == "")
                            {
                                // Later members take the group number from check instead. stt and
                                // check carry the same number, so dt below holds the whole group
                                // either way.
                                chk = mdt_bill.Rows[k]["check"].ToString();
                            }
                            try
                            {
                                dt.Rows.Clear();
                            }
                            catch { }
                            // The delivery area code comes from the group. It is the last member's
                            // ma_huyen_cuoi if that is set; otherwise the first member's district
                            // code, or the first member's province code when the last member has
                            // no district. Example: a last member with empty ma_huyen_cuoi and
                            // ma_huyen_gui, and a first member with ma_tinh "X", give cuoc "X".
                            dt = bang.Fdt_LOC(mdt_bill, "check", chk);
                            if (dt.Rows.Count > 0)
                            {
                                if (dt.Rows[dt.Rows.Count - 1]["ma_huyen_cuoi"].ToString() == "")
                                {
                                    if (dt.Rows[dt.Rows.Count - 1]["ma_huyen_gui"].ToString() == "")
                                    {
                                        cuoc = dt.Rows[0]["ma_tinh"].ToString();
                                    }
                                    else
                                    {
                                        cuoc = dt.Rows[0]["ma_huyen_gui"].ToString();
                                    }
                                }
                                else
                                {
                                    cuoc = dt.Rows[dt.Rows.Count - 1]["ma_huyen_cuoi"].ToString();
                                }
                            }
                            else
                            {
                                // With no group rows found, the current row's own district code is
                                // used, or its province code when the district is empty.
                                if (mdt_bill.Rows[k]["ma_huyen_gui"].ToString() == "")
                                {
                                    cuoc = mdt_bill.Rows[k]["ma_tinh"].ToString();
                                }
                                else
                                {
                                    cuoc = mdt_bill.Rows[k]["ma_huyen_gui"].ToString();
                                }
                            }
                            clam = "0";
                            //gan so kien vao o nhap lieu tu dong
                            try
                            {
                                // txtsokien and kluong both get the group total rounded up; for
                                // example 14.2 gives 15. This replaces the tonnage written into
                                // kluong in the header block.
                                txtsokien.Value = Math.Ceiling(tong_kien);
                                kluong.Value = Math.Ceiling(tong_kien);
                            }
                            catch
                            {
                                txtsokien.Value = "0";
                                kluong.Value = "0";
                            }

                            // Only the exact text "Xa nhất" marks the stop with "X".
                            if (mdt_bill.Rows[k]["xa_nhat"].ToString() == "Xa nhất")
                            {
                                sxanhat = "X";
                            }
                            else
                            {
                                sxanhat = "";
                            }
                            bang_diem.Rows[0]["xa_nhat"] = sxanhat;
                            bang.P_BO_HANG(ref bang_diem, "ma", "");
                            bang.P_BO_HANG(ref bang_diem, "ma", " ");
                            // The stop's charges come from the b_*_drot fields, with any commas
                            // removed from their text. Those fields are set back to 0 after
                            // bang_ultra, so the next stop starts from zero.
                            bang_diem.Rows[0]["cuoc_chinh"] = b_cuocchinh_drot.ToString().Replace(",", "");
                            bang_diem.Rows[0]["cuoc_bsung"] = b_cuocbsung_drot.ToString().Replace(",", "");
                            bang_diem.Rows[0]["tong_cuoc"] = b_tongcuoc_drot.ToString().Replace(",", "");
                            bang_diem.Rows[0]["dthu"] = b_tongcuoc_drot.ToString().Replace(",", "");
                            bang_diem.Rows[0]["p_phi"] = b_pphi_drot.ToString().Replace(",", "");

                            bang.bang_ultra(ref ultraDataSource2, bang_diem, 1);

                            stt1++;
                            b_cuocchinh_drot = 0;
                            b_cuocbsung_drot = 0;
                            b_tongcuoc_drot = 0;
                            b_pphi_drot = 0;

                            // tinh cuoc ktra doan
                            if (k == mdt_bill.Rows.Count - 1)
                            {
                                // On the last row the open document is completed. P_TINH_TEN_MA
                                // gets the province name, ddl_noiphat gets the area code, and then
                                // TINH_CUOC and P_NHAP run in that order. b_thoat is read after
                                // P_NHAP: "K" records soid.Text in b_dt_luu and P_MOI resets the
                                // form; any other value runs P_XOA_EXCEL and leaves the loop.
                                P_TINH_TEN_MA(mdt_bill.Rows[k]["tinh"].ToString());
                                try
                                {
                                    ddl_noiphat.Value = cuoc;
                                    TINH_CUOC();
                                    P_NHAP();
                                    stt1 = 0;
                                    if (b_thoat == "K")
                                    {
                                        b_dt_luu.Rows.Add();
                                        b_dt_luu.Rows[b_dt_luu.Rows.Count - 1]["so_id"] = soid.Text;
                                    }
                                    else
                                    {
                                        P_XOA_EXCEL();
                                        break;
                                    }
                                    P_MOI();
                                    ah = "C";
                                }
                                catch (Exception ex)
                                {
                                    // An exception in this sequence is shown but does not stop the
                                    // loop. Since this is the last row, the loop ends anyway.
                                    MessageBox.Show(ex.Message);
                                }
                            }
                            // A non-empty stt on the next row means the current document is
                            // complete. The k + 1 bound keeps this from firing on the last row,
                            // which the block above already handled. On this path b_thoat is
                            // checked before saving: "K" saves and records the id, and any other
                            // value runs P_XOA_EXCEL and returns without saving this document.
                            // P_MOI is not called here, and P_TINH_TEN_MA gets the next row's
                            // province code instead of a name.
                            if (k + 1 < mdt_bill.Rows.Count && mdt_bill.Rows[k + 1]["stt"].ToString() != "")
                            {
                                P_TINH_TEN_MA(mdt_bill.Rows[k + 1]["ma_tinh"].ToString());
                                try
                                {
                                    if (b_thoat == "K")
                                    {
                                        ddl_noiphat.Value = cuoc;
                                        TINH_CUOC();
                                        P_NHAP();
                                        stt1 = 0;
                                        b_dt_luu.Rows.Add();
                                        b_dt_luu.Rows[b_dt_luu.Rows.Count - 1]["so_id"] = soid.Text;
                                    }
                                    else
                                    {
                                        P_XOA_EXCEL();
                                        return;
                                    }
                                    ah = "C";
                                }
                                catch (Exception ex)
                                {
                                    // After an error here, stt1 and ah keep their values, so the
                                    // next row is added to the same grid without reloading the
                                    // header.
                                    MessageBox.Show(ex.Message);
                                }
                            }
                            // ck is reset after every row, so the customer check for the next
                            // document starts from not found.
                            ck = "K";
                        }
                        ten_tinh_loi = "";
                        ten_huyen_loi = "";
                        #endregion
                    }
                }
                catch (Exception ex)
                {

                }

            }
            catch (Exception ex)
            {
                // Reached only by exceptions thrown before the file is opened, because the inner
                // handler catches everything later without showing a message.
                MessageBox.Show(ex.Message);
            }
        }
        #endregion    
    }
}
