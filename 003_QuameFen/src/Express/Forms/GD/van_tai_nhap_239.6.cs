/*
 * Imports delivery drop points from an Excel sheet into this transport entry form and saves them
 * as documents. nhap_file_DRAVARIO asks the user for a file and reads Sheet1 through OLE DB into a
 * table with fixed default columns. It then numbers the rows, looks up the district and province
 * of each drop point, and fills blank cells down from earlier rows. It stops with a message at the
 * first unknown district or vehicle plate. Otherwise it walks the rows, loading the header
 * controls from the first row of each document and pushing every row through dt_2 into
 * ultraDataSource2. Each time a document closes, TINH_CUOC and P_NHAP run and the resulting soid
 * is appended to b_dt_luu.
 */
using Cthuvien;
using System;
using System.Data;
using System.Windows.Forms;

namespace Express.Forms.GD
{
    public partial class van_tai_nhap_239 : fnhap
    {
        /// <summary>
        /// Runs the whole import in one pass. The check flag links the two phases: "C" means the
        /// next row starts a new document and must load the header controls. b_thoat, read after
        /// each P_NHAP, decides whether the import goes on. The outer catch shows the message of
        /// any exception raised before the inner try is entered.
        /// </summary>
        void nhap_file_DRAVARIO()
        {
            try
            {
                // stt_temp holds the group number of the current row and is reused to select that
                // group's rows in the second loop.
                string stt_temp = "";
                // ddl_noiphat1 collects the delivery area code chosen for the current document. It
                // is copied into ddl_noiphat just before TINH_CUOC runs.
                string ddl_noiphat1 = "";
                string ma_kh_temp = "";
                // ma_kh_chk stays "K" unless the row's customer code is found in the ma_kh grid.
                // It is reset to "K" at the end of every row, so each row is checked afresh.
                string ma_kh_chk = "K";
                // check is the invalid-district flag during validation. Later it becomes the
                // new-document flag.
                string check = "K";
                string tinh_gui = "";
                string check_kho = "K";
                string kho = "";
                string check_phuongtien = "K";
                string bien_xe_check = "";
                // so_kien carries the last non-zero package count down to rows whose own count is
                // zero.
                string so_kien = "0";
                // do_gia_tri_int is the package total of the current group. It is rounded up into
                // txtsokien and kluong.
                double do_gia_tri_int = 0;
                string dia_chi = "";
                string quan_huyen = "";
                // Resets the form-level b_so_id_ctu to "0" at the start of every import.
                b_so_id_ctu = "0";
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();

                string path = string.Empty;
                DataTable dataExcel = new DataTable();
                // b_dt_luu gathers the soid of each saved document. Adding a column whose name
                // already exists throws, so on a second import the empty catch leaves the existing
                // so_id column in place.
                try
                {
                    b_dt_luu.Columns.Add("so_id", typeof(string));
                }
                catch { }
                OpenFileDialog fileBrowser = new OpenFileDialog();                
                // The first filter entry offers .xls and the second .xlsx. The provider chosen
                // below depends only on whether the path contains "xlsx".
                fileBrowser.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
                fileBrowser.Title = "Select a Excel file";
                if (fileBrowser.ShowDialog() == DialogResult.OK)
                    path = fileBrowser.FileName;
                // A cancelled dialog leaves path empty, and the method ends without touching the
                // form.
                if (path == string.Empty)
                {

                    return;
                }
                try
                {
                    System.Data.OleDb.OleDbConnection objConn = new System.Data.OleDb.OleDbConnection();
                    // .xlsx files go through the ACE 12.0 provider and anything else through Jet
                    // 4.0. In both, IMEX=1 with ImportMixedTypes=Text makes mixed-type columns
                    // come back as text. That is why every value below is handled as a string and
                    // parsed only where a number is needed.
                    if (path.Contains("xlsx"))
                    {
                        objConn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Extended Properties=\"Excel 12.0;IMEX=1;ImportMixedTypes=Text\";";
                    }
                    else
                    {
                        objConn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";Extended Properties=\"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    }
                    System.Data.OleDb.OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter();

                    // Only five columns come from the sheet: [To Zone], [ma_diem_rot], [Shipto
                    // Address], [Shipto Name] and [Qty]. Every other column is a literal, so each
                    // row starts with the same ma_kh, noi_dong, trong_tai '1T', loai_hang 'Khô'
                    // and kenh 'Không'. bien_so, ky_thue, kem_nguoi, bill_kh and xa_nhat start
                    // empty. Downstream code reads these names, so renaming an alias means
                    // changing every lookup that uses it.
                    da = new System.Data.OleDb.OleDbDataAdapter("select '0' as stt, " +
                        "'KL' as ma_kh," +
                        " 'NGUYENKHOAI' as noi_dong," +
                        "[To Zone] as kho_hang," +
                        "[ma_diem_rot] as ma_diem_rot, " +
                        "[Shipto Address] as ten_diem_rot, " +
                        " '' as xa_nhat, " +
                        "[Shipto Name] as ten_kh_nhan, " +
                        " '' as bien_so, '' as ten_lai_xe,'' as lai_xe, '1T' as trong_tai," +
                        "'' as bo_sung, " +
                        "'Khô' as loai_hang, " +
                        "'Không' AS kenh, " +
                        "'' as ky_thue,  '' as kem_nguoi," +
                        "'' as bill_kh, " +
                        "[Qty] as so_kien, " +
                        "'0' as km_psinh, '0' as don_gia, '0' as pho_cam," +
                        "'K' as boc_xep, '0' as phi_khac " +
                        "from  [Sheet1$]", objConn);

                    // dt_huyen and dt_tinh start as null. The first Clear calls on them throw and
                    // are swallowed by their empty catches.
                    DataTable dt_huyen = null;
                    DataTable dt_tinh = null;
                    da.Fill(dataExcel);
                    dataExcel.TableName = "bill";
                    // P_DON receives the freshly filled table together with the ten_diem_rot
                    // column before any working columns are added.
                    Cthuvien.bang.P_DON(ref dataExcel, "ten_diem_rot");
                    try
                    {
                        #region tạo option search

                        // Adds working columns. check and check_sk hold the group number given to
                        // a row. so_kien_tong holds its carried package count. stt_check holds its
                        // 1-based position. tinh, huyen_gui, ma_tinh and ma_huyen_gui take the
                        // location lookup results, and ma_huyen_cuoi takes the group's final
                        // district.
                        dataExcel.Columns.Add("so_tt");
                        dataExcel.Columns.Add("check");
                        dataExcel.Columns.Add("tinh_cuoc");
                        dataExcel.Columns.Add("so_kien_tong");                      
                        dataExcel.Columns.Add("check_sk");
                        dataExcel.Columns.Add("tinh");
                        dataExcel.Columns.Add("huyen_gui");
                        dataExcel.Columns.Add("ma_tinh");
                        dataExcel.Columns.Add("ma_huyen_gui");
                        dataExcel.Columns.Add("stt_check");
                        dataExcel.Columns.Add("ma_huyen_cuoi");
                        //lấy số tt khi import
                        for (int i = 0; i < dataExcel.Rows.Count; i++)
                        {
                            // stt_check is the key used to find a row again in dataExcel once it
                            // has been picked out into another table. For example, the third sheet
                            // row gets 3.
                            dataExcel.Rows[i]["stt_check"] = i + 1;
                        }

                        string ma_kh_auto = "";
                        string bien_so_auto = "";
                        string trong_tai_auto = "0";
                        string loai_hang_auto = "";
                        string kenh_auto = "";
                        string dia_chi_rot = "";
                        string ma_kh_loc = "";
                        string bien_so_loc = "";
                        // stt_nhom rises by one for every row placed in a group, so stt and check
                        // numbers are unique across the sheet.
                        int stt_nhom = 0;

                        //search combo
                        foreach (DataRow dr in dataExcel.Rows)
                        {
                            ma_kh_loc = dr["ma_kh"].ToString();
                            bien_so_loc = dr["bien_so"].ToString();
                            // Only a row not yet numbered starts a group. Rows already numbered
                            // inside an earlier group skip straight to the fill-down part.
                            if (dr["check"].ToString() == "")
                            {
                                try
                                {
                                    dt_huyen.Rows.Clear();
                                    dt_tinh.Rows.Clear();
                                }
                                catch { }
                                #region Loc tim thong tin ban dau
                                // The group is the rows sharing this row's ma_kh, narrowed to
                                // those that also share its bien_so. Because both come from
                                // literals, rows differ here only if the sheet supplies different
                                // values.
                                dt_huyen = Cthuvien.bang.Fdt_LOC(dataExcel, "ma_kh", ma_kh_loc);
                                dt_tinh = Cthuvien.bang.Fdt_LOC(dt_huyen, "bien_so", bien_so_loc);
                                #endregion
                                #region phan kick hoat chinh
                                if (dt_tinh.Rows.Count > 0)
                                {
                                    for (int j = 0; j < dt_tinh.Rows.Count; j++)
                                    {
                                        // The row is found again in dataExcel by stt_check, so the
                                        // writes below change dataExcel itself and not the table
                                        // returned by Fdt_LOC. A -1 result skips that row.
                                        int ins = Cthuvien.bang.Fi_TIM_ROW(dataExcel, "stt_check", dt_tinh.Rows[j]["stt_check"]);



                                        if (ins > -1)
                                        {
                                            //lây thông tin add vào file excel
                                            stt_nhom++;
                                            // stt_nhom is incremented for each row inside the
                                            // group. Three rows in the first group therefore get
                                            // stt 1, 2 and 3, and check and check_sk take the same
                                            // numbers.
                                            dataExcel.Rows[ins]["stt"] = stt_nhom.ToString();
                                            dia_chi_rot = dataExcel.Rows[ins]["ten_diem_rot"].ToString();
                                            string ma_diem_rot = dataExcel.Rows[ins]["ma_diem_rot"].ToString();
                                            try
                                            {
                                                // A drop-point code of exactly 8 or 10 characters is
                                                // looked up as a code. The four location columns are
                                                // filled only when that lookup returns exactly one
                                                // row; zero or several matches leave them empty. Any
                                                // other code length falls back to looking up the
                                                // address text.
                                                if (ma_diem_rot.Length == 8 || ma_diem_rot.Length == 10)
                                                {
                                                    DataTable dt_temp = Cthuvien.dbsql.Fdt_LKE(ma_diem_rot, "VTAI_MA_DROT_CT");
                                                    if (dt_temp.Rows.Count == 1)
                                                    {
                                                        dataExcel.Rows[ins]["ma_huyen_gui"] = dt_temp.Rows[0]["ma_huyen"].ToString();
                                                        dataExcel.Rows[ins]["huyen_gui"] = dt_temp.Rows[0]["huyen"].ToString();
                                                        dataExcel.Rows[ins]["ma_tinh"] = dt_temp.Rows[0]["ma_tinh"].ToString();
                                                        dataExcel.Rows[ins]["tinh"] = dt_temp.Rows[0]["tinh"].ToString();
                                                        // The district is also written back into dt_tinh.
                                                        // This is the value later copied into ma_huyen_cuoi
                                                        // when read from dt_tinh's last row.
                                                        dt_tinh.Rows[j]["ma_huyen_gui"] = dt_temp.Rows[0]["ma_huyen"].ToString();
                                                    }

                                                }
                                                else if (dia_chi_rot != "")
                                                {
                                                    DataTable dt_temp = Cthuvien.dbsql.Fdt_LKE(dia_chi_rot, "CPN_BP_PT_DCHI");

                                                    // An address whose lookup gives no district code
                                                    // records it in quan_huyen, shows the error and
                                                    // returns from the whole method. Nothing imported so
                                                    // far is saved.
                                                    if (dt_temp.Rows[0]["ma_huyen"].ToString() == "")
                                                    {
                                                        quan_huyen = dia_chi_rot;
                                                        MessageBox.Show("loi:Quận huyện không hợp lệ: " + dia_chi_rot + " :loi");
                                                        return;
                                                    }
                                                    dataExcel.Rows[ins]["ma_huyen_gui"] = dt_temp.Rows[0]["ma_huyen"].ToString();
                                                    dataExcel.Rows[ins]["huyen_gui"] = dt_temp.Rows[0]["huyen"].ToString();
                                                    // An address that resolves to a district but no
                                                    // province stores the address in dia_chi and returns
                                                    // from the method at once.
                                                    if (dt_temp.Rows[0]["ma_tinh"].ToString() == "")
                                                    {
                                                        dia_chi = dia_chi_rot;
                                                        return;
                                                    }
                                                    else
                                                    {
                                                        dataExcel.Rows[ins]["ma_tinh"] = dt_temp.Rows[0]["ma_tinh"].ToString();
                                                        dataExcel.Rows[ins]["tinh"] = dt_temp.Rows[0]["tinh"].ToString();
                                                    }
                                                }
                                            }

                                            catch { }
                                            //check số lượng
                                            dataExcel.Rows[ins]["check"] = stt_nhom;
                                            dataExcel.Rows[ins]["check_sk"] = stt_nhom;

                                            // ma_huyen_cuoi copies the district currently held by
                                            // dt_tinh's last row. That row only gets a value when
                                            // its own pass runs the 8-or-10-length branch, so rows
                                            // handled before it copy the value it held at that
                                            // moment.
                                            dataExcel.Rows[ins]["ma_huyen_cuoi"] = dt_tinh.Rows[dt_tinh.Rows.Count - 1]["ma_huyen_gui"];
                                        }
                                    }
                                }
                                #endregion
                            }
                            #region AUTO
                            // Fill-down: a non-empty trong_tai becomes the value to repeat. An
                            // empty one is filled from the last non-empty value above, but only on
                            // rows that have a drop-point code. For example, "2T" followed by an
                            // empty cell gives "2T" twice. kenh, loai_hang, ma_kh and bien_so
                            // below follow the same rule. trong_tai_auto starts at "0", so a
                            // leading empty cell becomes "0".
                            if (dr["trong_tai"].ToString() != "")
                            {
                                trong_tai_auto = dr["trong_tai"].ToString();
                            }
                            else
                            {
                                if (dr["ma_diem_rot"].ToString() != "")
                                {
                                    dr["trong_tai"] = trong_tai_auto;
                                }
                            }

                            if (dr["kenh"].ToString() != "")
                            {
                                kenh_auto = dr["kenh"].ToString();
                            }

                            else
                            {
                                if (dr["ma_diem_rot"].ToString() != "")
                                {
                                    dr["kenh"] = kenh_auto;
                                }
                            }

                            if (dr["loai_hang"].ToString() != "")
                            {
                                loai_hang_auto = dr["loai_hang"].ToString();
                            }

                            else
                            {
                                if (dr["ma_diem_rot"].ToString() != "")
                                {
                                    dr["loai_hang"] = loai_hang_auto;
                                }
                            }

                            if (dr["ma_kh"].ToString() != "")
                            {
                                ma_kh_auto = dr["ma_kh"].ToString();
                            }

                            else
                            {
                                if (dr["ma_diem_rot"].ToString() != "")
                                {
                                    dr["ma_kh"] = ma_kh_auto;
                                }
                            }
                            if (dr["bien_so"].ToString() != "")
                            {
                                bien_so_auto = dr["bien_so"].ToString();
                            }

                            else
                            {
                                if (dr["ma_diem_rot"].ToString() != "")
                                {
                                    dr["bien_so"] = bien_so_auto;
                                }
                            }
                            // An empty package count becomes "0" before the carry rule below is
                            // applied.
                            if (dr["so_kien"].ToString() == "")
                            {
                                dr["so_kien"] = "0";
                            }
                            // A non-zero count is remembered and becomes the row's so_kien_tong. A
                            // zero count takes the last remembered count, but only on rows with a
                            // drop-point code. For example, Qty 5 then 0 gives so_kien_tong 5 and
                            // 5, while so_kien itself stays 0 on the second row.
                            if (dr["so_kien"].ToString() != "" && dr["so_kien"].ToString() != "0")
                            {
                                so_kien = dr["so_kien"].ToString();
                                dr["so_kien_tong"] = so_kien;
                            }
                            else
                            {
                                if (so_kien == "")
                                {
                                    so_kien = "0";
                                }
                                if (dr["ma_diem_rot"].ToString() != "")
                                {
                                    dr["so_kien_tong"] = so_kien;
                                }
                            }
                            // Empty fee and distance cells become "0", so the fields that receive
                            // them later always get a value.
                            if (dr["km_psinh"].ToString() == "")
                            {
                                dr["km_psinh"] = "0";
                            }
                            if (dr["don_gia"].ToString() == "")
                            {
                                dr["don_gia"] = "0";
                            }
                            if (dr["boc_xep"].ToString() == "")
                            {
                                dr["boc_xep"] = "0";
                            }
                            if (dr["pho_cam"].ToString() == "")
                            {
                                dr["pho_cam"] = "0";
                            }
                            if (dr["phi_khac"].ToString() == "")
                            {
                                dr["phi_khac"] = "0";
                            }
                            #region check dữ liệu hợp lệ
                            // A #REF! district value from the sheet stops the scan. The first such
                            // row's address is reported below.
                            if (dr["huyen_gui"].ToString() == "#REF!")
                            {
                                check = "C";
                                tinh_gui = dr["ten_diem_rot"].ToString();
                                break;
                            }
                            else
                            {

                                // A non-empty plate must exist in the ma column of b_dt_xe. If it
                                // does, the driver from that row is written into lai_xe. An
                                // unknown plate stops the scan and is reported below.
                                string calralix_tien_chk = dr["bien_so"].ToString();
                                if (calralix_tien_chk != "")
                                {
                                    int ins = Cthuvien.bang.Fi_TIM_ROW(b_dt_xe, "ma", calralix_tien_chk);
                                    if (ins > -1)
                                    {
                                        check_phuongtien = "K";
                                        dr["lai_xe"] = b_dt_xe.Rows[ins]["lai_xe"].ToString();
                                    }
                                    else
                                    {
                                        check_phuongtien = "C";
                                        bien_xe_check = calralix_tien_chk;
                                        break;
                                    }
                                }
                            }
                            #endregion
                            #endregion

                        }

                        // AcceptChanges marks every edit made during the scan as accepted before
                        // the import loop starts.
                        dataExcel.AcceptChanges();


                        // The checks run in this order, and only the first one set produces its
                        // message. Each message wraps its text between "loi:" and ":loi", matching
                        // the other messages in this method.
                        if (check == "C")
                        {
                            MessageBox.Show("loi:Quận huyện không hợp lệ: " + tinh_gui + " :loi");
                            return;
                        }

                        if (check_kho == "C")
                        {
                            MessageBox.Show("loi:Kho hàng không hợp lệ : " + kho + " :loi");
                            return;
                        }

                        if (check_phuongtien == "C")
                        {
                            MessageBox.Show("loi:Biển xe chưa khai báo : " + bien_xe_check + " :loi");
                            return;
                        }

                        if (dia_chi != "")
                        {
                            MessageBox.Show("loi:Không tìm thấy tỉnh phát, Địa chỉ: " + dia_chi + " :loi");
                            return;
                        }
                        if (quan_huyen != "")
                        {
                            MessageBox.Show("loi:Không tìm thấy quận huyên phát, Địa chỉ: " + quan_huyen + " :loi");

                            return;
                        }
                        string bang_xml = Cthuvien.bang.bang_xml(dataExcel);

                        #endregion
                    }
                    catch (Exception ex)
                    {
                        // Any exception during grouping and validation is shown and ends the
                        // import before anything is saved.
                        MessageBox.Show(ex.Message);
                        return;
                    }

                    // From here on the plate column is read as bien_xe.
                    Cthuvien.bang.P_DOI_TENCOL(ref dataExcel, "bien_so", "bien_xe");

                    soid.Text = "0";
                    so_hieu.Text = "";

                    // check is set to "C" so the first row of the loop loads the header controls.
                    check = "C";

                    // dt_2 has a single row that is overwritten for every drop point and handed to
                    // bang_ultra. Its column names are the ones bang_ultra receives.
                    DataTable dt_2 = new DataTable();
                    dt_2.Columns.Add("stt", typeof(string));
                    dt_2.Columns.Add("ma", typeof(string));
                    dt_2.Columns.Add("tinh", typeof(string));
                    dt_2.Columns.Add("huyen", typeof(string));
                    dt_2.Columns.Add("ten", typeof(string));
                    dt_2.Columns.Add("sl", typeof(string));
                    dt_2.Columns.Add("trang_thai", typeof(string));
                    dt_2.Columns.Add("bao_phat", typeof(string));
                    dt_2.Columns.Add("ma_tinh", typeof(string));
                    dt_2.Columns.Add("kh_nhan", typeof(string));
                    dt_2.Columns.Add("ten_huyen", typeof(string));
                    dt_2.Columns.Add("xa_nhat", typeof(string));
                    dt_2.Columns.Add("cuoc_chinh", typeof(string));
                    dt_2.Columns.Add("cuoc_bsung", typeof(string));
                    dt_2.Columns.Add("tong_cuoc", typeof(string));
                    dt_2.Columns.Add("dthu", typeof(string));
                    dt_2.Columns.Add("p_phi", typeof(string));
                    dt_2.Columns.Add("km", typeof(string));
                    dt_2.Columns.Add("don_gia", typeof(string));
                    dt_2.Columns.Add("pho_cam", typeof(string));
                    dt_2.Columns.Add("cuoc_bx", typeof(string));
                    dt_2.Columns.Add("phi_khac", typeof(string));
                    dt_2.Columns.Add("tien_dau", typeof(string));
                    dt_2.Columns.Add("boc_xep_tp", typeof(string));
                    dt_2.Rows.Add();
                    #region tao data source cho rot
                    string xa_nhat_temp = "";
                    // nv numbers the drop points inside the current document. It restarts at 0
                    // after each P_NHAP.
                    int nv = 0;
                    #endregion tao data source
                    for (int i = 0; i < dataExcel.Rows.Count; i++)
                    {

                        // This block runs only on the first row of a document. It loads that row's
                        // values into the header controls, so the later rows of the same document
                        // do not change them.
                        if (check == "C")
                        {
                            #region import thanh cong k vao
                            // ultraDataSource2 is cleared only here, at the start of a document.
                            ultraDataSource2.Rows.Clear();
                            // Maps cargo type names to codes, for example "Lạnh" to "11". Text
                            // that matches no name is left as it is. An empty value becomes "1".
                            if (dataExcel.Rows[i]["loai_hang"].ToString().Trim() == "Khô")
                            {
                                dataExcel.Rows[i]["loai_hang"] = "1";
                            }
                            if (dataExcel.Rows[i]["loai_hang"].ToString().Trim() == "Lạnh")
                            {
                                dataExcel.Rows[i]["loai_hang"] = "11";
                            }
                            if (dataExcel.Rows[i]["loai_hang"].ToString().Trim() == "Rau")
                            {
                                dataExcel.Rows[i]["loai_hang"] = "2";
                            }
                            if (dataExcel.Rows[i]["loai_hang"].ToString().Trim() == "Thịt")
                            {
                                dataExcel.Rows[i]["loai_hang"] = "3";
                            }
                            if (dataExcel.Rows[i]["loai_hang"].ToString().Trim() == "Hoa quả")
                            {
                                dataExcel.Rows[i]["loai_hang"] = "4";
                            }
                            if (dataExcel.Rows[i]["loai_hang"].ToString().Trim() == "Gom")
                            {
                                dataExcel.Rows[i]["loai_hang"] = "5";
                            }
                            if (dataExcel.Rows[i]["loai_hang"].ToString().Trim() == "Truyền thống")
                            {
                                dataExcel.Rows[i]["loai_hang"] = "6";
                            }
                            if (dataExcel.Rows[i]["loai_hang"].ToString().Trim() == "Bánh kẹo")
                            {
                                dataExcel.Rows[i]["loai_hang"] = "7";
                            }
                            if (dataExcel.Rows[i]["loai_hang"].ToString().Trim() == "Linh kiện")
                            {
                                dataExcel.Rows[i]["loai_hang"] = "8";
                            }
                            if (dataExcel.Rows[i]["loai_hang"].ToString().Trim() == "Hóa chất")
                            {
                                dataExcel.Rows[i]["loai_hang"] = "9";
                            }
                            if (dataExcel.Rows[i]["loai_hang"].ToString() == "")
                            {
                                dataExcel.Rows[i]["loai_hang"] = "1";
                            }
                            // Maps rental period names to codes 0 to 6, with empty meaning "0".
                            // The result is parsed as an int and used as the ky_thue index. Text
                            // outside the list makes int.Parse throw, which ends the import
                            // through the outermost empty catch without a message.
                            if (dataExcel.Rows[i]["ky_thue"].ToString().Trim() == "Chuyến")
                            {
                                dataExcel.Rows[i]["ky_thue"] = "0";
                            }
                            if (dataExcel.Rows[i]["ky_thue"].ToString().Trim() == "Nửa ngày")
                            {
                                dataExcel.Rows[i]["ky_thue"] = "1";
                            }
                            if (dataExcel.Rows[i]["ky_thue"].ToString().Trim() == "Cả ngày")
                            {
                                dataExcel.Rows[i]["ky_thue"] = "2";
                            }
                            if (dataExcel.Rows[i]["ky_thue"].ToString().Trim() == "Tuần")
                            {
                                dataExcel.Rows[i]["ky_thue"] = "3";
                            }
                            if (dataExcel.Rows[i]["ky_thue"].ToString().Trim() == "Tháng")
                            {
                                dataExcel.Rows[i]["ky_thue"] = "4";
                            }
                            if (dataExcel.Rows[i]["ky_thue"].ToString().Trim() == "Năm")
                            {
                                dataExcel.Rows[i]["ky_thue"] = "5";
                            }
                            if (dataExcel.Rows[i]["ky_thue"].ToString().Trim() == "Chuyến chiều")
                            {
                                dataExcel.Rows[i]["ky_thue"] = "6";
                            }
                            if (dataExcel.Rows[i]["ky_thue"].ToString().Trim() == "")
                            {
                                dataExcel.Rows[i]["ky_thue"] = "0";
                            }
                            ky_thue.SelectedIndex = int.Parse(dataExcel.Rows[i]["ky_thue"].ToString());

                            // After these steps kem_nguoi is always "1" for "Có" and "0" for
                            // anything else, so the int.Parse below always succeeds.
                            if (dataExcel.Rows[i]["kem_nguoi"].ToString().Trim() == "Không")
                            {
                                dataExcel.Rows[i]["kem_nguoi"] = "0";
                            }
                            if (dataExcel.Rows[i]["kem_nguoi"].ToString().Trim() == "Không")
                            {
                                dataExcel.Rows[i]["kem_nguoi"] = "0";
                            }
                            if (dataExcel.Rows[i]["kem_nguoi"].ToString().Trim() == "Có")
                            {
                                dataExcel.Rows[i]["kem_nguoi"] = "1";
                            }
                            if (dataExcel.Rows[i]["kem_nguoi"].ToString().Trim() != "1")
                            {
                                dataExcel.Rows[i]["kem_nguoi"] = "0";
                            }
                            if (dataExcel.Rows[i]["kem_nguoi"].ToString().Trim() == "")
                            {
                                dataExcel.Rows[i]["kem_nguoi"] = "0";
                            }
                            kem_nguoi.SelectedIndex = int.Parse(dataExcel.Rows[i]["kem_nguoi"].ToString());
                            dr_hang.SelectedValue = dataExcel.Rows[i]["loai_hang"].ToString();
                            #region Load dữ liệu combo
                            // ma_kh is set first, P_LKE_KHO runs, and only then does kh_gui
                            // receive the row's noi_dong value.
                            ma_kh.Value = dataExcel.Rows[i]["ma_kh"].ToString();

                            P_LKE_KHO();
                            kh_gui.Value = dataExcel.Rows[i]["noi_dong"];

                            // Any exception from these three assignments is ignored, so the rest
                            // of the row still loads.
                            try
                            {
                                bien_xe.Value = dataExcel.Rows[i]["bien_xe"].ToString();
                                ma_dtac.Value = dataExcel.Rows[i]["lai_xe"].ToString();
                                dr_kenh.SelectedValue = dataExcel.Rows[i]["kenh"].ToString();
                            }
                            catch { }
                            #endregion
                            #region check lỗi dữ liệu nhập vào
                            try
                            {
                                ma_kh_temp = dataExcel.Rows[i]["ma_kh"].ToString();
                                // Scans the ma_kh grid rows for a ma cell equal to the row's
                                // customer code. A match also puts the code in ma_kh.Text. No
                                // match shows a message, but the import carries on.
                                for (int j = 0; j < ma_kh.Rows.Count; j++)
                                {
                                    if (ma_kh.Rows[j].Cells["ma"].Value.ToString() == ma_kh_temp)
                                    {
                                        ma_kh_chk = "C";
                                        ma_kh.Text = ma_kh_temp;
                                        break;
                                    }
                                }
                                if (ma_kh_chk == "K")
                                {
                                    MessageBox.Show("loi:Mã khách hàng: " + ma_kh_temp + " chưa khai báo:loi");
                                }
                            }
                            catch
                            {
                                MessageBox.Show("loi:Mã khách hàng: " + ma_kh_temp + " chưa khai báo:loi");
                            }


                            // An empty bill_kh clears bill_dtac, so a value from the previous
                            // document does not remain.
                            if (dataExcel.Rows[i]["bill_kh"].ToString() != "")
                            {
                                bill_dtac.Value = dataExcel.Rows[i]["bill_kh"].ToString();
                            }
                            else
                            {
                                bill_dtac.Value = "";
                            }
                            #endregion
                            #region Load Dữ liệu 1
                            try
                            {
                                // Turns tonnage labels into numbers, for example "1T" to "1.00"
                                // and "3.5T" to "3.50". Unlisted text is passed to kluong as it
                                // is, and empty becomes "0". If the assignment throws, kluong is
                                // set to 0. kluong is assigned again from the package total
                                // further down.
                                if (dataExcel.Rows[i]["trong_tai"].ToString().Trim() == "0.8T")
                                {
                                    dataExcel.Rows[i]["trong_tai"] = "0.8";
                                }
                                if (dataExcel.Rows[i]["trong_tai"].ToString().Trim() == "1T")
                                {
                                    dataExcel.Rows[i]["trong_tai"] = "1.00";
                                }
                                if (dataExcel.Rows[i]["trong_tai"].ToString().Trim() == "1.25T")
                                {
                                    dataExcel.Rows[i]["trong_tai"] = "1.25";
                                }
                                if (dataExcel.Rows[i]["trong_tai"].ToString().Trim() == "1.4T")
                                {
                                    dataExcel.Rows[i]["trong_tai"] = "1.40";
                                }
                                if (dataExcel.Rows[i]["trong_tai"].ToString().Trim() == "1.5T")
                                {
                                    dataExcel.Rows[i]["trong_tai"] = "1.50";
                                }
                                if (dataExcel.Rows[i]["trong_tai"].ToString().Trim() == "2T")
                                {
                                    dataExcel.Rows[i]["trong_tai"] = "1.25";
                                }
                                if (dataExcel.Rows[i]["trong_tai"].ToString().Trim() == "2.5T")
                                {
                                    dataExcel.Rows[i]["trong_tai"] = "2.50";
                                }
                                if (dataExcel.Rows[i]["trong_tai"].ToString().Trim() == "3T")
                                {
                                    dataExcel.Rows[i]["trong_tai"] = "3.0";
                                }
                                if (dataExcel.Rows[i]["trong_tai"].ToString().Trim() == "3.5T")
                                {
                                    dataExcel.Rows[i]["trong_tai"] = "3.50";
                                }
                                if (dataExcel.Rows[i]["trong_tai"].ToString().Trim() == "4T")
                                {
                                    dataExcel.Rows[i]["trong_tai"] = "4.0";
                                }
                                if (dataExcel.Rows[i]["trong_tai"].ToString().Trim() == "5T")
                                {
                                    dataExcel.Rows[i]["trong_tai"] = "5.00";
                                }
                                if (dataExcel.Rows[i]["trong_tai"].ToString().Trim() == "6T")
                                {
                                    dataExcel.Rows[i]["trong_tai"] = "6.00";
                                }
                                if (dataExcel.Rows[i]["trong_tai"].ToString().Trim() == "7T")
                                {
                                    dataExcel.Rows[i]["trong_tai"] = "7.00";
                                }
                                if (dataExcel.Rows[i]["trong_tai"].ToString().Trim() == "8T")
                                {
                                    dataExcel.Rows[i]["trong_tai"] = "8.00";
                                }
                                if (dataExcel.Rows[i]["trong_tai"].ToString().Trim() == "9T")
                                {
                                    dataExcel.Rows[i]["trong_tai"] = "9.00";
                                }
                                if (dataExcel.Rows[i]["trong_tai"].ToString().Trim() == "10T")
                                {
                                    dataExcel.Rows[i]["trong_tai"] = "10.00";
                                }
                                if (dataExcel.Rows[i]["trong_tai"].ToString().Trim() == "11T")
                                {
                                    dataExcel.Rows[i]["trong_tai"] = "11.00";
                                }
                                if (dataExcel.Rows[i]["trong_tai"].ToString().Trim() == "112T")
                                {
                                    dataExcel.Rows[i]["trong_tai"] = "12.00";
                                }
                                if (dataExcel.Rows[i]["trong_tai"].ToString().Trim() == "13T")
                                {
                                    dataExcel.Rows[i]["trong_tai"] = "13.00";
                                }
                                if (dataExcel.Rows[i]["trong_tai"].ToString().Trim() == "14T")
                                {
                                    dataExcel.Rows[i]["trong_tai"] = "14.00";
                                }
                                if (dataExcel.Rows[i]["trong_tai"].ToString().Trim() == "15T")
                                {
                                    dataExcel.Rows[i]["trong_tai"] = "15.00";
                                }
                                if (dataExcel.Rows[i]["trong_tai"].ToString().Trim() == "16T")
                                {
                                    dataExcel.Rows[i]["trong_tai"] = "16.00";
                                }
                                if (dataExcel.Rows[i]["trong_tai"].ToString().Trim() == "17T")
                                {
                                    dataExcel.Rows[i]["trong_tai"] = "17.00";
                                }
                                if (dataExcel.Rows[i]["trong_tai"].ToString().Trim() == "18T")
                                {
                                    dataExcel.Rows[i]["trong_tai"] = "18.00";
                                }
                                if (dataExcel.Rows[i]["trong_tai"].ToString().Trim() == "19T")
                                {
                                    dataExcel.Rows[i]["trong_tai"] = "19.00";
                                }
                                if (dataExcel.Rows[i]["trong_tai"].ToString().Trim() == "20T")
                                {
                                    dataExcel.Rows[i]["trong_tai"] = "20.00";
                                }
                                if (dataExcel.Rows[i]["trong_tai"].ToString().Trim() == "")
                                {
                                    dataExcel.Rows[i]["trong_tai"] = "0";
                                }
                                this.kluong.Value = dataExcel.Rows[i]["trong_tai"].ToString();

                            }
                            catch
                            {

                                kluong.Value = 0;
                            }
                            #endregion

                            try
                            {
                                // bo_sung is copied into gio. Any exception from that assignment
                                // is ignored.
                                gio.Value = dataExcel.Rows[i]["bo_sung"].ToString();
                            }
                            catch
                            {
                            }

                            pthuc.SelectedValue = "T";
                            // Clearing check keeps this header block from running again until a
                            // save sets it back to "C".
                            check = "K";
                            #endregion
                        }
                        // Fills the single dt_2 row for this drop point. stt is nv + 1, so points
                        // are numbered from 1 within each document.
                        dt_2.Rows[0]["stt"] = (nv + 1).ToString();
                        dt_2.Rows[0]["ten"] = dataExcel.Rows[i]["ten_diem_rot"].ToString();
                        dt_2.Rows[0]["tinh"] = dataExcel.Rows[i]["ma_tinh"].ToString();
                        dt_2.Rows[0]["ma"] = dataExcel.Rows[i]["ma_diem_rot"].ToString();
                        dt_2.Rows[0]["ma_tinh"] = dataExcel.Rows[i]["ma_tinh"].ToString();
                        dt_2.Rows[0]["kh_nhan"] = dataExcel.Rows[i]["ten_kh_nhan"].ToString();
                        dt_2.Rows[0]["huyen"] = dataExcel.Rows[i]["ma_huyen_gui"].ToString();
                        dt_2.Rows[0]["ten_huyen"] = dataExcel.Rows[i]["huyen_gui"].ToString();
                        // sl is the package count rounded up. For example, "2.3" becomes 3.
                        dt_2.Rows[0]["sl"] = Math.Ceiling(float.Parse(dataExcel.Rows[i]["so_kien"].ToString()));

                        txtsokien_rot.Value = Math.Ceiling(float.Parse(dataExcel.Rows[i]["so_kien"].ToString()));
                        #region load đơn gốc
                        // For a numbered row, do_gia_tri_int becomes the sum of so_kien_tong over
                        // the rows whose check_sk equals this row's stt. A row without stt keeps
                        // the previous total.
                        stt_temp = dataExcel.Rows[i]["stt"].ToString();
                        if (stt_temp != "")
                        {
                            try
                            {
                                dt_huyen.Rows.Clear();
                            }
                            catch { }
                            dt_huyen = Cthuvien.bang.Fdt_LOC(dataExcel, "check_sk", stt_temp);

                            do_gia_tri_int = Cthuvien.bang.Fn_TIM_TONG(dt_huyen, "so_kien_tong");
                        }
                        #endregion
                        dataExcel.Rows[i]["tinh_cuoc"] = "0";



                        #region check tinh phat ben tren -mac dinh
                        // When stt is empty, check supplies the key that selects the rows deciding
                        // the delivery area.
                        if (stt_temp == "")
                        {
                            stt_temp = dataExcel.Rows[i]["check"].ToString();
                        }
                        try
                        {
                            dt_huyen.Rows.Clear();
                        }
                        catch { }
                        // With matching rows, the last row's ma_huyen_cuoi is preferred. If it is
                        // empty, the first row's district is used, or its province when the last
                        // row has no district. For example, when the last row has ma_huyen_cuoi
                        // empty and ma_huyen_gui filled, the first row's ma_huyen_gui is taken.
                        // With no matching rows, the current row's district or province is used
                        // instead.
                        dt_huyen = Cthuvien.bang.Fdt_LOC(dataExcel, "check", stt_temp);
                        if (dt_huyen.Rows.Count > 0)
                        {
                            if (dt_huyen.Rows[dt_huyen.Rows.Count - 1]["ma_huyen_cuoi"].ToString() == "")
                            {
                                if (dt_huyen.Rows[dt_huyen.Rows.Count - 1]["ma_huyen_gui"].ToString() == "")
                                {
                                    ddl_noiphat1 = dt_huyen.Rows[0]["ma_tinh"].ToString();
                                }
                                else
                                {
                                    ddl_noiphat1 = dt_huyen.Rows[0]["ma_huyen_gui"].ToString();
                                }
                            }
                            else
                            {
                                ddl_noiphat1 = dt_huyen.Rows[dt_huyen.Rows.Count - 1]["ma_huyen_cuoi"].ToString();
                            }
                        }
                        else
                        {
                            if (dataExcel.Rows[i]["ma_huyen_gui"].ToString() == "")
                            {
                                ddl_noiphat1 = dataExcel.Rows[i]["ma_tinh"].ToString();
                            }
                            else
                            {
                                ddl_noiphat1 = dataExcel.Rows[i]["ma_huyen_gui"].ToString();
                            }
                        }
                        #endregion

                        try
                        {
                            // The group total is rounded up into both txtsokien and kluong, for
                            // example 12.4 becomes 13. If either assignment throws, both are set
                            // to "0".
                            txtsokien.Value = Math.Ceiling(do_gia_tri_int);
                            kluong.Value = Math.Ceiling(do_gia_tri_int);
                        }
                        catch
                        {
                            txtsokien.Value = "0";
                            kluong.Value = "0";
                        }

                        // Only the exact text "Xa nhất" marks the point with "X".
                        if (dataExcel.Rows[i]["xa_nhat"].ToString() == "Xa nhất")
                        {
                            xa_nhat_temp = "X";
                        }
                        else
                        {
                            xa_nhat_temp = "";
                        }
                        dt_2.Rows[0]["xa_nhat"] = xa_nhat_temp;

                        // P_BO_HANG is called on dt_2's ma column twice, once with an empty value
                        // and once with a single space.
                        Cthuvien.bang.P_BO_HANG(ref dt_2, "ma", "");
                        Cthuvien.bang.P_BO_HANG(ref dt_2, "ma", " ");
                        // The freight values held in the form's b_*_drot fields are written with
                        // commas removed. They are zeroed after this row is pushed, so each drop
                        // point carries only its own amounts.
                        dt_2.Rows[0]["cuoc_chinh"] = b_cuocchinh_drot.ToString().Replace(",", "");
                        dt_2.Rows[0]["cuoc_bsung"] = b_cuocbsung_drot.ToString().Replace(",", "");
                        dt_2.Rows[0]["tong_cuoc"] = b_tongcuoc_drot.ToString().Replace(",", "");
                        dt_2.Rows[0]["dthu"] = b_tongcuoc_drot.ToString().Replace(",", "");
                        dt_2.Rows[0]["p_phi"] = b_pphi_drot.ToString().Replace(",", "");
                        Cthuvien.bang.bang_ultra(ref ultraDataSource2, dt_2, 1);
                        nv++;
                        b_cuocchinh_drot = 0;
                        b_cuocbsung_drot = 0;
                        b_tongcuoc_drot = 0;
                        b_pphi_drot = 0;


                        // On the last row the open document is always closed. The delivery area
                        // goes into ddl_noiphat before TINH_CUOC, and P_NHAP follows. If b_thoat
                        // is "K" the new soid is recorded; otherwise P_XOA_EXCEL runs and the loop
                        // ends. P_MOI clears the form, and check returns to "C".
                        if (i == dataExcel.Rows.Count - 1)
                        {
                            P_TINH_TEN_MA(dataExcel.Rows[i]["tinh"].ToString());
                            #region dls
                            try
                            {
                                #region khóa dls combo

                                ddl_noiphat.Value = ddl_noiphat1;
                                #endregion
                                TINH_CUOC();
                                P_NHAP();
                                nv = 0;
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
                                check = "C";
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                            #endregion
                        }
                        // When the next row carries an stt value, the document built so far is
                        // priced and saved before that row starts a new one. b_thoat other than
                        // "K" runs P_XOA_EXCEL and ends the method. Exceptions from pricing or
                        // saving are shown, and the loop moves on.
                        if (dataExcel.Rows[i + 1]["stt"].ToString() != "")
                        {
                            P_TINH_TEN_MA(dataExcel.Rows[i + 1]["ma_tinh"].ToString());
                            #region dls

                            try
                            {
                                if (b_thoat == "K")
                                {
                                    #region khóa combo

                                    ddl_noiphat.Value = ddl_noiphat1;
                                    #endregion
                                    TINH_CUOC();
                                    P_NHAP();
                                    nv = 0;

                                    b_dt_luu.Rows.Add();
                                    b_dt_luu.Rows[b_dt_luu.Rows.Count - 1]["so_id"] = soid.Text;
                                }
                                else
                                {
                                    P_XOA_EXCEL();
                                    return;
                                }
                                check = "C";

                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);

                            }
                            #endregion
                        }
                        // Resets the customer check so the next row is tested on its own.
                        ma_kh_chk = "K";
                    }
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
