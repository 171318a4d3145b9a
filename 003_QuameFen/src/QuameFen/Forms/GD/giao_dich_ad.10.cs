/*
 * Turns the rows of Sheet1 of a chosen .xls or .xlsx workbook into priced voucher lines and shows
 * them in gr_lke. nhap_file does all the work. It reads the sheet with an OLE DB adapter, reshapes
 * the columns through the bang helpers and adds empty money columns. It then walks the rows,
 * filling them from P_CUOC_CHINH, P_CUOC_DV and the COD stored procedures, and binds the table
 * through ultraDataSource1. Along the way it reads form controls (trang_thai, ma_bcuoc, ngay_nh,
 * ma_nt, chk_vat) and writes shared fields such as b_id_dong_moi, b_phu_phi, b_vat and b_excel.
 * tinh_cuoc_chinh and tinh_cuoc_bs are separate lookups that nhap_file does not call.
 */
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Windows.Forms;
using QuameFen.Classes;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad : fnhap
    {
        //file
        private void nhap_file()
        {
            // b_check_cuoc_chinh starts as "K" and becomes "C" only for the units listed just
            // below. When it is "C", a non-empty, non-zero doanh_thu value in a row replaces the
            // computed revenue after pricing. The table must then have a doanh_thu column, or the
            // per-row catch stops the import.
            b_so_id_ctu = "0";string b_check_cuoc_chinh = "K";
            // b_file_bstt == 1 selects the second import mode. In that mode P_DON runs on so_hieu
            // instead of ma_kh, and the whole table is sent through a CPN_BSTT_EXCEL_NH procedure
            // before any row is priced.
            if (b_file_bstt == 1) b_so_id_sdbs = "1"; else b_so_id_sdbs = "0";
            // The signed-in user's ma_dvi is read once here. It later decides the column list, the
            // tariff override and which COD procedure is called.
            se.se_nsd b1 = se.Fse_KTRA();
            if (b1.ma_dvi == "180" || b1.ma_dvi == "181" || b1.ma_dvi == "182" || b1.ma_dvi == "183" || b1.ma_dvi == "184" || b1.ma_dvi=="185" || b1.ma_dvi == "830" || b1.ma_dvi=="831")
            {
                b_check_cuoc_chinh="C";
            }
            string filePath = string.Empty;
            DataTable dt = new DataTable();
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            fileDialog.Title = "Select a Excel file";
            // Cancelling the dialog returns at once, but b_so_id_ctu and b_so_id_sdbs have already
            // been reset above.
            if (fileDialog.ShowDialog() == DialogResult.OK)
                filePath = fileDialog.FileName;
            else return;

            //hien thi du lieu cua excel
            try
            {
                System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection();
                // The provider is chosen by whether the path text contains "xlsx" anywhere: ACE
                // 12.0 in that case, Jet 4.0 otherwise. IMEX=1 with ImportMixedTypes=Text makes
                // mixed-type columns come in as text, which is why numeric cells are parsed by
                // hand further down.
                if (filePath.Contains("xlsx"))
                {
                    conn.ConnectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath + ";Extended Properties=\"Excel 12.0;IMEX=1;ImportMixedTypes=Text\";";
                }
                else
                {
                    conn.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + ";Extended Properties=\"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                }
                System.Data.OleDb.OleDbDataAdapter adp = new System.Data.OleDb.OleDbDataAdapter();
                // For b_kieu_cty "560" or unit 330, the query names the sheet columns itself and
                // maps so_bill, ten_nn, dt_nn and dv onto so_hieu, ten_kh, dien_thoai and
                // vung_sau, the names the rest of the method reads.
                if (b_kieu_cty == "560"||b1.ma_dvi=="330")
                {
                    if(b1.ma_dvi=="830" || b1.ma_dvi=="831")
                    {
                        // Only units 830 and 831 on this path also read doanh_thu. Of the units
                        // that set b_check_cuoc_chinh to "C", these two are the only ones whose
                        // explicit column list includes it.
                        adp = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill as so_hieu, bill_dtac,loai_bp, ma_kh, phong,tinh, ten_nn as ten_kh ,dt_nn as dien_thoai,  dchi, huyen, kluong, dv as vung_sau, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia,doanh_thu from [Sheet1$] ", conn);
                    } else
                    {
                        adp = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill as so_hieu, bill_dtac,loai_bp, ma_kh, phong,tinh, ten_nn as ten_kh ,dt_nn as dien_thoai,  dchi, huyen, kluong, dv as vung_sau, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from [Sheet1$] ", conn);
                    }
                        
                }
                else
                {
                    // Every other unit takes the sheet as it is, so its header row must already
                    // use the column names read later (so_hieu, ma_kh, tinh, huyen, kluong, cod
                    // and the rest). A missing name throws once it is used.
                    adp = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", conn);
                }
                
                // Fill opens and closes the connection itself, so conn is never opened explicitly.
                adp.Fill(dt);
                //bỏ cot rỗng
                bang.P_BO_COT(ref dt, "stt,so_hieu,bill_dtac,loai_bp,ma_kh,phong,tinh,ten_kh,dchi,huyen,kluong,vung_sau,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu,dien_thoai",1);
                //đổi tên cột
                bang.P_DOI_TENCOL(ref dt, "ghi_chu", "cuoc_chinh");
                //add thuộc tính
                if (trang_thai.Text == "Hoàn thành" & b_file_bstt == 0)
                {
                    // P_DON runs on ma_kh here only for completed, non-bstt imports. For completed
                    // imports it is called on ma_kh again just before the pricing loop.
                    bang.P_DON(ref dt, "ma_kh");
                }
                if (b_file_bstt == 1)
                {
                    bang.P_DON(ref dt, "so_hieu");
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // A row with both ma_kh and so_hieu blank is marked by writing "xoa" into
                    // ma_kh, the value passed to P_BO_HANG next. A row that has either field
                    // filled is kept.
                    if (dt.Rows[i]["ma_kh"].ToString().Trim() == "" & dt.Rows[i]["so_hieu"].ToString().Trim() == "")
                    {
                        dt.Rows[i]["ma_kh"] = "xoa";
                    }
                }
                //xóa row
                bang.P_BO_HANG(ref dt, "ma_kh", "xoa");
                // Columns added by name only are string columns, so the numbers assigned to them
                // later are stored as text and re-parsed with chuyen_int or double.Parse. cot_1
                // exists only to be passed with ghi_chu to P_DOI_VTRI and is then dropped.
                dt.Columns.Add("cot_1");
                dt.Columns.Add("cuoc_bs");
                dt.Columns.Add("p_phi");
                dt.Columns.Add("tong_cuoc", Type.GetType("System.String"));
                dt.Columns.Add("vat");
                dt.Columns.Add("dthu");
                dt.Columns.Add("ghi_chu");
                dt.Columns.Add("ch_ct");//gthu
                dt.Columns.Add("so_id");
                dt.Columns.Add("ma_dvi");
                dt.Columns.Add("ma_dvi_htai");//ma_dvi_ht
                dt.Columns.Add("ten_ctu");
                dt.Columns.Add("so_id_ctu");
                dt.Columns.Add("ngay_ht");
                dt.Columns.Add("nsd");
                dt.Columns.Add("bang_cuoc");
                dt.Columns.Add("cuoc_phat");
                dt.Columns.Add("cuoc_phat_bs");
                dt.Columns.Add("c_k");
                dt.Columns.Add("ma_tinh");
                dt.Columns.Add("dthu_qd");
                //cod_dtac
                dt.Columns.Add("cuoc_hx");
                dt.Columns.Add("knoi");
                dt.Columns.Add("so_cod");
                dt.Columns.Add("tien_hd");
                dt.Columns.Add("so_hd");
                dt.Columns.Add("cuoc_cod");
                dt.Columns.Add("cuoc_ct");
                dt.Columns.Add("cuoc_cod_dtac");
                dt.Columns.Add("cuoc_ct_dtac");

                bang.P_DOI_VTRI(ref dt, "cuoc_bs", "pt_tt");
                bang.P_DOI_VTRI(ref dt, "p_phi", "kluong_qd");
                bang.P_DOI_VTRI(ref dt, "tong_cuoc", "ng_nhan");
                bang.P_DOI_VTRI(ref dt, "vat", "ng_phat");
                bang.P_DOI_VTRI(ref dt, "dthu", "khai_gia");

                bang.P_DOI_VTRI(ref dt, "ghi_chu", "cot_1");
                bang.P_BO_COT(ref dt, "cot_1");
                // The table is named before bang_xml_full turns it into the single string that the
                // CPN_BSTT_EXCEL_NH procedures receive.
                dt.TableName = "bill";
                //cpn_bsttE_nh
                if (b_file_bstt == 1)
                {
                    // In bstt mode dt is replaced by the procedure's result. That result must
                    // carry every column the loops below read, including tinh, cuoc_chinh, cod,
                    // so_id and the added money columns.
                    string v_bill = bang.bang_xml_full(dt);
                    if (b_kieu_cty == "560" || b1.ma_dvi=="330")
                    {
                        dt = (dbsql.Fdt_LKE(v_bill, "CPN_BSTT_EXCEL_NH_560"));
                    }
                    else
                    {
                        dt = (dbsql.Fdt_LKE(v_bill, "CPN_BSTT_EXCEL_NH"));
                    }
                }
                //xac dinh mien ngan / mien dai
                string b_c_k = "K"; int b_dd = 0, b_dc = 0;
                if (trang_thai.Text == "Hoàn thành")
                {
                    // The first row's tinh length sets the pattern. If it has three characters, no
                    // later row may have two; if it has two, every row must have two. Any
                    // two-character tinh sets b_c_k to "C", which skips the province-table lookup
                    // in the pricing loop. The row number in the error message counts from zero.
                    for (int ct = 0; ct < dt.Rows.Count; ct++)
                    {
                        if (ct == 0)
                        {
                            b_dc = dt.Rows[ct]["tinh"].ToString().Length;
                        }
                        b_dd = dt.Rows[ct]["tinh"].ToString().Length;
                        if (b_dc == 3 && b_dd == 2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + ct.ToString());
                            return;
                        }
                        if (b_dc == 2 && b_dd != 2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + ct.ToString());
                            return;
                        }
                        if (b_dd == 2)
                        {
                            b_c_k = "C";
                        }
                        // cuoc_chinh still holds the sheet's ghi_chu value (it was passed to
                        // P_DOI_TENCOL above), so the note is copied into the new ghi_chu column
                        // before cuoc_chinh is overwritten with a computed price.
                        dt.Rows[ct]["ghi_chu"] = dt.Rows[ct]["cuoc_chinh"].ToString();
                        try
                        {
                            // COD is rounded to a whole number with the default to-even rule, so
                            // 2.5 becomes 2. A failed parse only shows a message. The same text
                            // then fails int.Parse in the COD step, which stops the import, so a
                            // blank cod cell also ends it.
                            dt.Rows[ct]["cod"] = Math.Round(double.Parse(dt.Rows[ct]["cod"].ToString()));
                        }
                        catch
                        {
                            MessageBox.Show("loi:tien cod bill thu " + (ct + 1).ToString() + ":loi");
                        }
                    }
                }
                DataTable dt_copy = dt.Copy();
                bang.P_BO_COT(ref dt_copy, new string[] { "so_hieu", "khai_gia" }, 1);
                bang.P_BO_COT(ref dt, "khai_gia");
                //khai tri cuoc_chinh=ghi_chu
                bang.P_CH_GTRI(ref dt, "cuoc_chinh", "ghi_chu");
                string v_ma_kh = "";
                string b_tinh;
                int b_huyen = 0;
                string b_loai_bp, b_vungsau;
                string sat10_nn;
                // The tariff starts as the one chosen in ma_bcuoc. The unit lists below override
                // it with TUPHAT, VIPTP or ASEAN, and no unit code appears in two lists with
                // different tariffs.
                string v_bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                //bang_cuoc
                if (b1.ma_dvi == "650" || b1.ma_dvi == "710" || b1.ma_dvi == "720" || b1.ma_dvi == "730" || b1.ma_dvi == "740" || b1.ma_dvi == "170" || b1.ma_dvi == "171" || b1.ma_dvi == "172" || b1.ma_dvi == "680" || b1.ma_dvi == "681" || b1.ma_dvi == "682" || b1.ma_dvi == "683" || b1.ma_dvi == "684" || b1.ma_dvi == "685" || b1.ma_dvi == "686" || b1.ma_dvi == "687" || b1.ma_dvi == "688" || b1.ma_dvi == "689" || b1.ma_dvi == "690" || b1.ma_dvi == "691" || b1.ma_dvi == "760" || b1.ma_dvi == "180" || b1.ma_dvi == "181" || b1.ma_dvi == "182" || b1.ma_dvi == "183"
                    || b1.ma_dvi == "184" || b1.ma_dvi == "110" || b1.ma_dvi == "120" || b1.ma_dvi == "150" || b1.ma_dvi == "190" || b1.ma_dvi == "144" || b1.ma_dvi == "141" || b1.ma_dvi == "641" || b1.ma_dvi == "140" || b1.ma_dvi == "280" || b1.ma_dvi == "300" || b1.ma_dvi == "260" || b1.ma_dvi == "310" || b1.ma_dvi == "320" || b1.ma_dvi == "330"
                    || b1.ma_dvi == "350" || b1.ma_dvi == "642" || b1.ma_dvi == "380" || b1.ma_dvi == "390" || b1.ma_dvi == "400" || b1.ma_dvi == "290" || b1.ma_dvi == "420" || b1.ma_dvi == "430" || b1.ma_dvi == "440" || b1.ma_dvi == "460" || b1.ma_dvi == "500" || b1.ma_dvi == "220" || b1.ma_dvi == "340" || b1.ma_dvi == "660"
                    || b1.ma_dvi == "631" || b1.ma_dvi == "550" || b1.ma_dvi == "510" || b1.ma_dvi == "580" || b1.ma_dvi == "240" || b1.ma_dvi == "590" || b1.ma_dvi == "360" || b1.ma_dvi == "570" || b1.ma_dvi == "820" || b1.ma_dvi == "100" || b1.ma_dvi == "531" || b1.ma_dvi == "480" || b1.ma_dvi == "150"
                    ) v_bang_cuoc = "TUPHAT";
                if (b1.ma_dvi == "260" || b1.ma_dvi == "261" || b1.ma_dvi == "262") v_bang_cuoc = "TUPHAT";

                //vip
                if (b1.ma_dvi == "530" || b1.ma_dvi == "533" || b1.ma_dvi == "534" || b1.ma_dvi == "535") v_bang_cuoc = "VIPTP";
                //khanh hoa
                if (b1.ma_dvi == "630") v_bang_cuoc = "ASEAN";
                //end vip

                //chung tu tren
                if (trang_thai.Text == "Hoàn thành")
                {
                    bang.P_DON(ref dt, "ma_kh");
                }
                //tu dong tinh cuoc
                string cuoc_vip_ds = "K";
                string cod_co_ppnl = "K";
                // The two ppnl switches decide what the fuel surcharge is computed on for VND
                // rows: main plus extra postage when ppnl_dv is "C", main postage only otherwise.
                if (lenh.FQL_KTRA("ppnl_dv") == "C") cuoc_vip_ds = "C";
                if (lenh.FQL_KTRA("ppnl_cod") == "C") cod_co_ppnl = "C";
                // Automatic ids restart at 10001 on every import. Rows whose so_id is "0" or blank
                // get consecutive numbers, so three such rows get 10001, 10002 and 10003. Rows
                // that already have an id keep it. Any return inside this loop leaves the grid
                // untouched, because binding only happens after the loop.
                b_id_dong_moi = 10001;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    try
                    {
                        //tu dong nhap so id
                        if (dt.Rows[i]["so_id"].ToString() == "0" || dt.Rows[i]["so_id"].ToString().Trim() == "")
                        {
                            dt.Rows[i]["so_id"] = b_id_dong_moi;
                            b_id_dong_moi++;
                        }
                        //lay ma tinh
                        b_tinh = dt.Rows[i]["tinh"].ToString().Trim();
                        // With b_c_k "K", the province code is looked up in se.b_dt_tinh by
                        // ma_tinh and the first column of the first match is stored. With "C",
                        // tinh is stored as it is. No match makes Rows[0] throw, which stops the
                        // import. An empty tinh leaves ma_tinh blank.
                        if (b_tinh != "")
                        {
                            DataTable kq = new DataTable();
                            if (b_c_k == "K")
                            {
                                kq = bang.Fdt_LOC(se.b_dt_tinh, "ma_tinh", b_tinh);
                            }
                            string tinh_nn2 = b_tinh;
                            try
                            {
                                if (b_c_k == "K") tinh_nn2 = kq.Rows[0][0].ToString();

                                dt.Rows[i]["ma_tinh"] = tinh_nn2;
                            }
                            catch
                            {
                                MessageBox.Show("Lỗi:mã tỉnh dòng" + (i + 1));
                                return;
                            }
                        }
                        // Only rows read while the status is "Hoàn thành" are priced. All other
                        // rows go to the else branch, which zeroes every money column.
                        if (trang_thai.Text == "Hoàn thành")
                        {
                            dt.Rows[i]["bang_cuoc"] = v_bang_cuoc;
                            v_ma_kh = dt.Rows[i]["ma_kh"].ToString();
                            // The customer code must exist in the ma column of se.b_dt_ma_kh. The
                            // first unknown code stops the whole import.
                            DataTable kq = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", v_ma_kh);
                            if (kq.Rows.Count > 0)
                            { }
                            else
                            {
                                MessageBox.Show("loi: Mã kh " + v_ma_kh + " chưa khai báo");
                                return;
                            }
                            //lay loai bp
                            b_loai_bp = dt.Rows[i]["loai_bp"].ToString();
                            if (b_loai_bp == "")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dt.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                                return;
                            }
                            // huyen must be a whole number (0 or 1 per the note). Any other text
                            // throws into the per-row catch, which reports the error and stops.
                            b_huyen = int.Parse(dt.Rows[i]["huyen"].ToString());//0:mien_ngan,1:mien_dai
                            b_vungsau = dt.Rows[i]["vung_sau"].ToString();
                            if (b_vungsau == "0") b_vungsau = "";
                            //ds khoi luong
                            try
                            { sat10_nn = dt.Rows[i]["kluong"].ToString(); }
                            catch
                            { MessageBox.Show("Sai khối lượng dòng " + (i + 1).ToString() + " " + dt.Rows[i]["kluong"].ToString()); return; }
                            //tinh cuoc chinh
                            string cuoc_tinh_gui = tinh_gui.Text;
                            int c_k = 0;
                            // The short/long-distance decision made from the tinh lengths is
                            // passed on as 1 or 0.
                            if (b_c_k == "C") c_k = 1;
                            int ngay_tuoi = chuyen.CNG_SO(ngay_nh.Text);
                            // The first argument 1 and ngay_nh's numeric date go to P_CUOC_CHINH.
                            // Result cells 0, 1, 2 and 4 become main postage, partner postage, the
                            // surcharge percent and cuoc_hx. A null or empty result, or a main
                            // price of "0", counts as an undeclared tariff and stops the import.
                            DataTable tinh_nn = P_CUOC_CHINH(1, v_ma_kh, v_bang_cuoc, b_loai_bp, sat10_nn, b_tinh, b_huyen, c_k, cuoc_tinh_gui, ngay_tuoi);
                            if (tinh_nn == null || tinh_nn.Rows.Count == 0 || tinh_nn.Rows[0][0].ToString()=="0")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dt.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước");
                                return;
                            }
                            else
                            {
                                dt.Rows[i]["cuoc_chinh"] = tinh_nn.Rows[0][0].ToString();
                                dt.Rows[i]["cuoc_phat"] = tinh_nn.Rows[0][1].ToString();
                                dt.Rows[i]["cuoc_hx"] = tinh_nn.Rows[0][4].ToString();
                                // b_phu_phi is a field rewritten for every row, so later rows
                                // never use an earlier row's percent.
                                b_phu_phi = chuyen.OBJ_N(tinh_nn.Rows[0][2].ToString());
                            }
                            //tinh cuoc bs
                            string b_tinh_gui = tinh_gui.Text;
                            // vung_sau does two jobs. A number above 100 is taken as the
                            // extra-postage amount itself, so "25000" puts 25000 into cuoc_bs and
                            // resets vung_sau to "0", leaving cuoc_phat_bs blank until it is set
                            // to "0" below. Anything else, including text that chuyen_int cannot
                            // read (vungsau stays 0), is priced as a service code through
                            // P_CUOC_DV.
                            if (b_vungsau != "" & b_vungsau != "0")
                            {
                                int vungsau = 0;
                                try
                                {
                                    vungsau = chuyen_int(b_vungsau);
                                }
                                catch
                                {

                                }
                                if (vungsau > 100)
                                {
                                    dt.Rows[i]["cuoc_bs"] = vungsau;
                                    dt.Rows[i]["vung_sau"] = "0";
                                }
                                else
                                {
                                    DataTable tinh_nn1 = P_CUOC_DV(2, v_ma_kh, v_bang_cuoc, b_vungsau, sat10_nn, b_tinh, b_huyen, c_k, "0", "0", b_tinh_gui, ngay_tuoi);
                                    if (tinh_nn1.Rows.Count > 0)
                                    {
                                        // A single-column result from P_CUOC_DV is treated as an
                                        // error row whose loi column holds the message.
                                        if (tinh_nn1.Columns.Count == 1)
                                        {
                                            MessageBox.Show(tinh_nn1.Rows[0]["loi"].ToString() + " dữ liệu dòng " + (i + 1).ToString());
                                            return;
                                        }
                                        dt.Rows[i]["cuoc_bs"] = tinh_nn1.Rows[0][0].ToString();
                                        dt.Rows[i]["cuoc_phat_bs"] = tinh_nn1.Rows[0][1].ToString();

                                    }
                                }
                            }

                            //cod
                            if (dt.Rows[i]["cod"].ToString() != "0")
                            {
                                int v_cod = 0;
                                string soh_cod = dt.Rows[i]["so_hieu"].ToString();
                                try
                                {
                                    v_cod = int.Parse(dt.Rows[i]["cod"].ToString());
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("loi:tien cod dong " + i + ":loi");
                                    return;
                                }

                                dt.Rows[i]["so_cod"] = soh_cod;
                                dt.Rows[i]["tien_hd"] = dt.Rows[i]["cod"].ToString();
                                dt.Rows[i]["so_hd"] = soh_cod;

                                DataTable cuoc_cod = new DataTable();
                                DataTable cuoc_cod_dtac = new DataTable();
                                if (v_cod > 0)
                                {
                                    // The listed units use the procedure that also takes loai_bp.
                                    // All others use CPN_MA_COD_CT, keyed by customer.
                                    if (b1.ma_dvi == "181" || b1.ma_dvi == "180" || b1.ma_dvi == "182" || b1.ma_dvi == "183" || b1.ma_dvi == "184" || b1.ma_dvi == "185"
                                        || b1.ma_dvi=="300")
                                    {
                                        object[] sp2 = new object[] {v_ma_kh, v_cod, b_tinh, b_huyen, 0, b_loai_bp };
                                        cuoc_cod = dbsql.Fdt_LKE(sp2, "CPN_MA_COD_SP_CT");
                                    }
                                    else
                                    {
                                        object[] sp3 = new object[] { v_ma_kh, v_cod, b_tinh, b_huyen, 0 };
                                        cuoc_cod = dbsql.Fdt_LKE(sp3, "CPN_MA_COD_CT");
                                    }
                                        
                                    //cod_dtac
                                    object[] sp4 = new object[] { v_bang_cuoc, v_cod, b_tinh, b_huyen, 0 };
                                    // The partner-side fee comes from the same procedure, with the
                                    // tariff code passed where the customer code normally goes.
                                    cuoc_cod_dtac = dbsql.Fdt_LKE(sp4, "CPN_MA_COD_CT");
                                    // Rows[0] on an empty result throws into the empty catch
                                    // below. The row then keeps only the columns assigned before
                                    // the failure and gets no COD note.
                                    try
                                    {
                                        dt.Rows[i]["cuoc_cod"] = chuyen_int(cuoc_cod.Rows[0]["thu_ho"].ToString());
                                        dt.Rows[i]["cuoc_ct"] = cuoc_cod.Rows[0]["chuyen_tien"].ToString();
                                        //cod_dtac
                                        dt.Rows[i]["cuoc_cod_dtac"] = chuyen_int(cuoc_cod_dtac.Rows[0]["thu_ho"].ToString());
                                        dt.Rows[i]["cuoc_ct_dtac"] = cuoc_cod_dtac.Rows[0]["chuyen_tien"].ToString();
                                        // Both COD fees are added onto the extra postage. With
                                        // cuoc_bs 10000, thu_ho 5000 and chuyen_tien 3000, cuoc_bs
                                        // becomes 18000, and cuoc_phat_bs grows the same way from
                                        // the partner result.
                                        dt.Rows[i]["cuoc_bs"] = chuyen_int(dt.Rows[i]["cuoc_bs"].ToString()) + chuyen_int(cuoc_cod.Rows[0]["thu_ho"].ToString()) + chuyen_int(cuoc_cod.Rows[0]["chuyen_tien"].ToString());
                                        dt.Rows[i]["cuoc_phat_bs"] = (chuyen_int(dt.Rows[i]["cuoc_phat_bs"].ToString()) + chuyen_int(cuoc_cod_dtac.Rows[0]["thu_ho"].ToString()) + chuyen_int(cuoc_cod_dtac.Rows[0]["chuyen_tien"].ToString()));
                                        // The " Thu <amount>; " note is put in front of ghi_chu
                                        // only if that exact text is not already there, and never
                                        // for unit 150.
                                        string tt_cod = " Thu " + chuyen.CH_CSO(dt.Rows[i]["tien_hd"].ToString(), -1) + "; ";
                                        if (!dt.Rows[i]["ghi_chu"].ToString().Contains(tt_cod))
                                        {
                                            if (b1.ma_dvi == "150")
                                            {
                                            }
                                            else
                                            {
                                                dt.Rows[i]["ghi_chu"] = tt_cod + " " + dt.Rows[i]["ghi_chu"].ToString();
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }

                            double cuoc_chinh = chuyen_int(dt.Rows[i]["cuoc_chinh"].ToString());
                            double cuoc_bs = chuyen_int(dt.Rows[i]["cuoc_bs"].ToString());
                            dt.Rows[i]["tong_cuoc"] = (cuoc_bs + cuoc_chinh).ToString();
                            double v_ppnl = 0, v_vat = 0; double v_cod_tru = 0;
                            double v_c_chinh = cuoc_chinh + cuoc_bs;
                            // cuoc_phat was set from P_CUOC_CHINH above and must parse as a number
                            // here.
                            double v_c_phat = double.Parse(dt.Rows[i]["cuoc_phat"].ToString());
                            // v_cod_tru is 0 in this method, so both inner branches round the same
                            // base. Example with b_phu_phi 15, cuoc_chinh 20000 and cuoc_bs 5000:
                            // ppnl_dv "C" gives 3750 (half away from zero); otherwise 3000 from
                            // main postage alone, with to-even rounding.
                            if (cuoc_vip_ds == "C")
                            {
                                if (cod_co_ppnl == "C") v_ppnl = Math.Round(v_c_chinh * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                else v_ppnl = Math.Round((v_c_chinh - v_cod_tru) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                            }
                            else v_ppnl = Math.Round(cuoc_chinh * b_phu_phi / 100);
                            string date_8 = chuyen.CNG_SO(ngay_nh.Text).ToString();
                            // b_vat and b_vat_dv are always set together: 10 when the numeric
                            // ngay_nh date is below 20230700, 8 otherwise. Both are fields shared
                            // with the rest of the form.
                            if (int.Parse(date_8) < 20230700)
                            {
                                b_vat = 10;b_vat_dv = 10;
                            }    
                            else
                            {
                                b_vat = 8;b_vat_dv = 8;
                            }
                            double v_thue = b_vat / 100;
                            // For VND with both rates above zero, VAT is (main + extra +
                            // surcharge) times the rate fraction, rounded to 3 decimals. With a
                            // fraction of 0.08, 25000 + 3750 = 28750 gives 2300.
                            if (ma_nt.Text == "VND")
                            {
                                if (b_vat > 0)
                                {
                                    if (b_vat_dv == 0) v_vat = Math.Round((cuoc_chinh + v_ppnl) * v_thue, 3, MidpointRounding.AwayFromZero) + Math.Round(cuoc_bs / (10 + v_thue * 10), 3, MidpointRounding.AwayFromZero);
                                    else v_vat = Math.Round((v_c_chinh + v_ppnl) * v_thue, 3, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    v_vat = Math.Round((v_c_chinh + v_ppnl) / (10 + v_thue * 10), 3, MidpointRounding.AwayFromZero);
                                }
                            }
                            else
                            {
                                // For any currency other than VND, the surcharge is recomputed on
                                // main plus extra at 3 decimals, whatever the ppnl switches say.
                                // VAT is then rounded to 4 decimals.
                                v_ppnl = Math.Round(v_c_chinh * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                                if (b_vat > 0)
                                {
                                    v_vat = Math.Round((v_c_chinh + v_ppnl) * v_thue, 4, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    v_vat = Math.Round((v_c_chinh + v_ppnl) / (10 + v_thue * 10), 3, MidpointRounding.AwayFromZero);
                                }
                            }

                            // Revenue is postage plus surcharge, plus VAT when both rates are
                            // above zero. In the example above, 28750 + 2300 = 31050.
                            double v_d_thu = v_c_chinh + v_ppnl;
                            if (b_vat > 0)
                            {
                                if (b_vat_dv > 0) v_d_thu += v_vat;
                                else v_d_thu = cuoc_chinh + Math.Round(cuoc_bs / (10 + b_vat * 10) * 10, 0, MidpointRounding.AwayFromZero) + v_ppnl + v_vat;
                            }
                            // With chk_vat cleared, VAT is forced to 0 and revenue is the pre-tax
                            // total.
                            if (chk_vat.Checked==false)
                            {
                                if (b_vat == 0)
                                {
                                    cuoc_chinh = Math.Round(cuoc_chinh / (1 + v_thue),0,MidpointRounding.AwayFromZero);
                                    cuoc_bs = Math.Round(cuoc_bs / (1 + v_thue), 0, MidpointRounding.AwayFromZero);
                                    v_c_chinh = cuoc_chinh +cuoc_bs;
                                    v_ppnl = Math.Round(v_ppnl / (1 + v_thue), 0, MidpointRounding.AwayFromZero);
                                }
                                v_vat = 0;
                                v_d_thu = v_c_chinh + v_ppnl;
                            }
                            // tong_cuoc was set to main plus extra above and now also includes the
                            // surcharge.
                            dt.Rows[i]["tong_cuoc"] = (v_c_chinh + v_ppnl);
                            dt.Rows[i]["cuoc_phat"] = v_c_phat;
                            dt.Rows[i]["p_phi"] = v_ppnl;
                            dt.Rows[i]["vat"] = v_vat;
                            dt.Rows[i]["dthu"] = v_d_thu;
                            // USD revenue is converted at b_tg and rounded to whole units. With
                            // b_tg 23000, 12.5 becomes 287500. Any other currency copies the value
                            // unchanged.
                            if (ma_nt.Text == "USD")
                            {
                                dt.Rows[i]["dthu_qd"] = Math.Round(v_d_thu * b_tg, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                dt.Rows[i]["dthu_qd"] = v_d_thu;
                            }
                            dt.Rows[i]["ch_ct"] = "1";
                            // These columns are set to "0" so that no priced row is left with a
                            // blank.
                            if (dt.Rows[i]["cuoc_bs"].ToString() == "") dt.Rows[i]["cuoc_bs"] = "0";
                            if (dt.Rows[i]["cuoc_phat"].ToString() == "") dt.Rows[i]["cuoc_phat"] = "0";
                            if (dt.Rows[i]["cuoc_phat_bs"].ToString() == "") dt.Rows[i]["cuoc_phat_bs"] = "0";

                            if (b_check_cuoc_chinh == "C")
                            {
                                // The revenue from the file overrides the computed one. For VND
                                // with VAT above zero, the other amounts are worked back from it.
                                // With 108000 and a fraction of 0.08, VAT is 108000 / 10.8 = 10000
                                // and tong_cuoc is 98000. With cuoc_bs 0 and a 15 percent
                                // surcharge, cuoc_chinh is 98000 / 1.15 rounded to 85217 and p_phi
                                // is the remaining 12783.
                                if (dt.Rows[i]["doanh_thu"].ToString() != "" & dt.Rows[i]["doanh_thu"].ToString() != "0")
                                {
                                    double n_dthu = double.Parse(dt.Rows[i]["doanh_thu"].ToString());
                                    dt.Rows[i]["dthu"] = n_dthu.ToString();
                                    if (ma_nt.Text == "USD")
                                    {
                                        dt.Rows[i]["dthu_qd"] = Math.Round(n_dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        dt.Rows[i]["dthu_qd"] = n_dthu;
                                    }
                                    if (v_vat > 0)
                                    {
                                        if (ma_nt.Text == "VND")
                                        {
                                            v_vat = Math.Round(n_dthu / (10 + v_thue * 10));
                                            dt.Rows[i]["vat"] = v_vat;
                                            dt.Rows[i]["tong_cuoc"] = n_dthu - v_vat;
                                            cuoc_chinh = Math.Round((n_dthu - v_vat - cuoc_bs) / (1 + b_phu_phi / 100));
                                            dt.Rows[i]["cuoc_chinh"] = cuoc_chinh;
                                            dt.Rows[i]["p_phi"] = n_dthu - v_vat - cuoc_bs - cuoc_chinh;
                                        }
                                        else
                                        {
                                            v_vat = Math.Round(n_dthu / (10 + v_thue * 10), 2);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Rows that are not priced still get so_id and ma_tinh above. Here the
                            // bill number is copied into so_cod and so_hd, every money column is
                            // set to "0", and blank weights become "0".
                            dt.Rows[i]["so_cod"] = dt.Rows[i]["so_hieu"];
                            dt.Rows[i]["so_hd"] = dt.Rows[i]["so_hieu"];
                            dt.Rows[i]["cuoc_cod"] = "0";
                            dt.Rows[i]["cuoc_ct"] = "0";
                            dt.Rows[i]["cuoc_cod_dtac"] = "0";
                            dt.Rows[i]["cuoc_ct_dtac"] = "0";
                            dt.Rows[i]["cuoc_bs"] = "0";
                            dt.Rows[i]["cuoc_phat_bs"] = "0";
                            dt.Rows[i]["tong_cuoc"] = "0";
                            dt.Rows[i]["cuoc_phat"] = "0";
                            dt.Rows[i]["p_phi"] = "0";
                            dt.Rows[i]["vat"] = "0";
                            dt.Rows[i]["dthu_qd"] = "0";
                            dt.Rows[i]["dthu"] = "0";
                            if (dt.Rows[i]["kluong"].ToString().Trim() == "")
                            {
                                dt.Rows[i]["kluong"] = "0";
                            }
                            if (dt.Rows[i]["kluong_qd"].ToString().Trim() == "")
                            {
                                dt.Rows[i]["kluong_qd"] = "0";
                            }
                            dt.Rows[i]["cuoc_hx"] = "0";
                            dt.Rows[i]["cuoc_chinh"] = "0";
                            dt.Rows[i]["tien_hd"] = "0";
                            dt.Rows[i]["ch_ct"] = "1";
                            dt.Rows[i]["cuoc_bs"] = "0";
                            dt.Rows[i]["cuoc_phat"] = "0";
                            dt.Rows[i]["cuoc_phat_bs"] = "0";
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any other failure in a row shows its message with the row reported as i
                        // + 2 and ends the import without binding.
                        MessageBox.Show(ex.Message + " lỗi dòng " + (i + 2));
                        return;
                    }
                }
                // The date is appended straight after "Nhap tu dong" with no space. ngay_nh is
                // reset to today only after every row has been priced with the earlier date.
                ten_ctu.Text = "Nhap tu dong" + DateTime.Now.ToString("dd/MM/yyyy");
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                if (b_check_cuoc_chinh == "C")
                {
                    // doanh_thu is only needed for the revenue override, so it is removed before
                    // the table reaches the grid.
                    bang.P_BO_COT(ref dt, "doanh_thu");
                }
                // The grid is refilled only when every row has passed. b_excel "C" marks the
                // current grid contents as coming from a file, and the three grid helpers run once
                // the data source is set.
                bang.bang_ultra(ref ultraDataSource1, dt);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = true;
                b_excel = "C";
                gr_sua(gr_lke);
                chung_tu_tong(gr_lke);
                grid2.P_DAT_STT(gr_lke);
            }
            catch (Exception ex)
            {
                // Failures outside the row loop, such as a file that cannot be opened or a
                // workbook without Sheet1, are only shown here, and the grid keeps its previous
                // contents.
                MessageBox.Show(ex.Message);
            }
        }

        //cuoc chinh
        private string tinh_cuoc_chinh(string b_tinh, string b_huyen,string b_kl,string b_bcuoc,string b_lbp,string b_ma_kh)
        {
            string kq;            
            se.se_nsd b1 = se.Fse_KTRA();
            string b_ma_dvi = b1.ma_dvi;
            string b_vung = "K";
            // When the vung_sp switch is "C", the product type is passed to khaithac.cuoc_vung as
            // the region key; otherwise the literal "K" is passed.
            if (lenh.FQL_KTRA("vung_sp") == "C")
            {
                b_vung = b_lbp;
            }
            int a_huyen = 0;
            // Only the text "1" maps to 1; any other huyen value, including blank, maps to 0.
            if (b_huyen == "1") a_huyen = 1;
            string b_vung_nhan = Classes.khaithac.cuoc_vung(1,b_vung, b_ma_dvi, b_tinh, a_huyen, 0,b_ma_kh);
            object[] sp = new object[] { b_bcuoc, b_lbp,b_kl, b_vung_nhan };
            // The region returned by cuoc_vung, together with tariff, product type and weight,
            // selects the price. The first cell of the first row is returned, or "" when nothing
            // matches.
            DataTable dt = dbsql.Fdt_LKE(sp, "CPN_GTRI_CUOC_CHINH_1");
            if (dt.Rows.Count > 0) kq = dt.Rows[0][0].ToString(); else kq = "";
            return kq;
        }
        /// <summary>
        /// An empty key returns a DataTable with no columns or rows and skips the database, so
        /// callers must check Rows.Count before reading cells. Otherwise CPN_TSC_GT's result is
        /// returned as it comes.
        /// </summary>
        private DataTable tinh_cuoc_bs(string b_tso)
        {
            DataTable dt = new DataTable();
            if (b_tso != "")
            {
                object[] sp = new object[] { b_tso };
                dt = dbsql.Fdt_LKE(sp, "CPN_TSC_GT");
            }
            return dt;
        }

    }
}
