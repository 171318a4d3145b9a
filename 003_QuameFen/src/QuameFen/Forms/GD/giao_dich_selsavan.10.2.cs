/*
 * Reads the rows of [Sheet1$] from an Excel file the user picks into a DataTable, reshapes its
 * columns, and, when the trang_thai control reads "Hoàn thành", fills each row's charge,
 * surcharge, VAT and revenue columns from database lookups (dbsql.Fdt_LKE), P_CUOC_CHINH and
 * P_CUOC_DV. The finished table is bound to gr_lke through ultraDataSource1. Several values come
 * from fields of the form and are read during pricing: b_file_bstt, b_kieu_cty, b_tg and the
 * ma_bcuoc, tinh_gui, ma_nt, ngay_nh and chk_vat controls. b_phu_phi, b_vat and b_vat_dv are
 * overwritten for each priced row. The two helpers at the end run their own lookups and are not
 * called from nhap_file.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Cthuvien;
using System.Data.OleDb;
using QuameFen.Classes;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_selsavan : Cthuvien.fnhap
    {
        /// <summary>
        /// Each validation failure shows a MessageBox and returns before gr_lke is rebound, so a
        /// failed import leaves the grid as it was. The fields b_so_id_ctu, b_so_id_sdbs,
        /// b_id_dong_moi, b_phu_phi, b_vat, b_vat_dv and b_excel are still changed by the time it
        /// returns.
        /// </summary>
        private void nhap_file()
        {
            // b_so_id_sdbs follows b_file_bstt: "1" when it is 1 and "0" for any other value.
            b_so_id_ctu = "0";
            // For units 180 to 185 b_mau_bcuoc becomes "C", which later lets a non-zero doanh_thu
            // value in the file override the computed revenue and drops the doanh_thu column
            // before binding.
            string b_mau_bcuoc = "K";
            if (b_file_bstt == 1)
            {
                b_so_id_sdbs = "1";

            }
            else
                b_so_id_sdbs = "0";
            se.se_nsd so_nsd = se.Fse_KTRA();
            if(so_nsd.ma_dvi== "180" || so_nsd.ma_dvi == "181" || so_nsd.ma_dvi == "182" || so_nsd.ma_dvi == "183" || so_nsd.ma_dvi == "184" || so_nsd.ma_dvi == "185")
            {
                b_mau_bcuoc = "C";
            }    
                
            string fl = string.Empty;
            DataTable dt = new DataTable();
            // If the dialog is cancelled, fl stays empty and the method returns before any
            // connection, table or grid is touched.
            OpenFileDialog od = new OpenFileDialog();
            od.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            od.Title = "Select a Excel file";
            if (od.ShowDialog() == DialogResult.OK)
                fl = od.FileName;
            if (fl == string.Empty) return;

            try
            {
                OleDbConnection conn = new OleDbConnection();

                // The provider is chosen by whether the path text contains "xlsx": ACE 12.0 in
                // that case, Jet 4.0 for anything else.
                if (fl.Contains("xlsx"))
                {
                    // IMEX=1 with ImportMixedTypes=Text makes the driver read columns that hold
                    // both numbers and text as text, so values such as so_bill and tinh come back
                    // as strings.
                    conn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fl + ";Extended Properties=\"Excel 12.0;IMEX=1;ImportMixedTypes=Text\";";

                }
                else
                {
                    // TypeGuessRows=100 makes Jet look at the first 100 rows when it guesses each
                    // column's type.
                    conn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fl +
                                                ";" + "Extended Properties=\"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                }
                // Units 850, 851 and 590 to 592, and b_kieu_cty "560", get queries that rename
                // sheet headers (so_bill to so_hieu, ten_nn to ten_kh, dt_nn to dien_thoai, dv to
                // vung_sau). Any other case uses select *, so the sheet's headers must already
                // carry the names that later code reads.
                OleDbDataAdapter da = new OleDbDataAdapter();
                if(so_nsd.ma_dvi == "850" || so_nsd.ma_dvi == "851" || so_nsd.ma_dvi == "590" || so_nsd.ma_dvi == "591" || so_nsd.ma_dvi == "592")
                {
                    da = new OleDbDataAdapter("select stt, so_bill as so_hieu, bill_dtac,loai_bp, ma_kh, phong,dt_gui,tinh, ten_nn as ten_kh ,dt_nn as dien_thoai, cty_nhan,  dchi, huyen, kluong, dv as vung_sau, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from [Sheet1$] ", conn);
                }  
               else    if (b_kieu_cty== "560")
                {
                    da = new OleDbDataAdapter("select stt, so_bill as so_hieu, bill_dtac,loai_bp, ma_kh, phong,tinh, ten_nn as ten_kh ,dt_nn as dien_thoai,  dchi, huyen, kluong, dv as vung_sau, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from [Sheet1$] ", conn);

                }    
            

                else
                    da = new OleDbDataAdapter("select * from  [Sheet1$]", conn);
                // Fill opens the closed connection itself and closes it again when it finishes.
                da.Fill(dt);
          
                //neu khong dung form chuan - loc lai dung cot
                bang.P_BO_COT(ref dt,
                              "stt,so_hieu,bill_dtac,loai_bp,ma_kh,phong,tinh,ten_kh,dchi,huyen,kluong,vung_sau,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu,dien_thoai,dt_gui,cty_nhan"
                              , 1);
                bang.P_DOI_TENCOL(ref dt, "ghi_chu", "cuoc_chinh");
                
                if (((System.Windows.Forms.Control)trang_thai).Text == "Hoàn thành" & b_file_bstt==0)
                {
                    bang.P_DON(ref dt, "ma_kh");

                }
                // A row whose ma_kh and so_hieu are both blank gets the marker value "xoa" in
                // ma_kh. The same value and column are then passed to bang.P_BO_HANG.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["ma_kh"].ToString().Trim() == "" & dt.Rows[i]["so_hieu"].ToString().Trim() == "")
                    {
                        dt.Rows[i]["ma_kh"] = "xoa";
                    }

                }
                bang.P_BO_HANG(ref dt, "ma_kh", "xoa");

                // DataColumnCollection.Add(name) creates string columns, so every number assigned
                // to these columns later is stored as its text form.
                dt.Columns.Add("cot_1");
                dt.Columns.Add("cuoc_bs");
                dt.Columns.Add("p_phi");
                dt.Columns.Add("tong_cuoc", typeof(string));
                dt.Columns.Add("vat");
                dt.Columns.Add("dthu");
                dt.Columns.Add("ghi_chu");
                dt.Columns.Add("ch_ct");
                dt.Columns.Add("so_id");
                dt.Columns.Add("ma_dvi");
                dt.Columns.Add("ma_dvi_htai");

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
                dt.Columns.Add("cuoc_hx");
                dt.Columns.Add("knoi");
                dt.Columns.Add("so_cod");
                dt.Columns.Add("tien_hd");
                dt.Columns.Add("so_hd");
                dt.Columns.Add("cuoc_cod");
                dt.Columns.Add("cuoc_ct");
                dt.Columns.Add("cuoc_cod_dtac");
                dt.Columns.Add("cuoc_ct_dtac");

                bang.P_DOI_VTRI(ref dt,"cuoc_bs", "pt_tt");
                bang.P_DOI_VTRI(ref dt, "p_phi","kluong_qd");
                bang.P_DOI_VTRI(ref dt,"tong_cuoc","ng_nhan");
                bang.P_DOI_VTRI(ref dt,"vat","ng_phat");
                bang.P_DOI_VTRI(ref dt,"dthu","khai_gia");
                bang.P_DOI_VTRI(ref dt, "ghi_chu", "cot_1");
                
                bang.P_BO_COT(ref dt, "cot_1");


                // The table name is set before the table is handed to bang.bang_xml. On the
                // b_file_bstt path the whole table is then replaced by the result of
                // CPN_BSTT_EXCEL_NH, so that result must carry every column used below.
                dt.TableName = "bill";
                if (b_file_bstt == 1)
                {
                    string b_xml = bang.bang_xml(dt);
                    DataTable d  = dbsql.Fdt_LKE(b_xml, "CPN_BSTT_EXCEL_NH");   
                     dt = d;
                }
                // b_guibh_cn becomes "C" as soon as any row has a two-character tinh. That skips
                // the CPN_MA_TINH_MA_BCHINH lookup and sets b_tapdoan to 1 for pricing.
                string b_guibh_cn = "K";
                int b_nham_dvi_c = 0;
                int b_nham_dvi_c_84 = 0;
                if (((System.Windows.Forms.Control)trang_thai).Text == "Hoàn thành")
                {
                    // The length of row 0's tinh sets the rule for the rest. If it is 3, no row
                    // may have length 2. If it is 2, every row must have length 2. For example,
                    // lengths 3,3,2 stop at row 2 with the reported index 2. Other lengths, such
                    // as 1 followed by 2, pass the check.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (i == 0)
                        {
                            b_nham_dvi_c_84 = dt.Rows[i]["tinh"].ToString().Length;
                        }
                        b_nham_dvi_c = dt.Rows[i]["tinh"].ToString().Length;
                        if ((b_nham_dvi_c_84 ==3 && b_nham_dvi_c ==2))
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                            return;
                        }
                        if (b_nham_dvi_c_84 == 2 && b_nham_dvi_c != 2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                            return;
                        }
                        if (b_nham_dvi_c == 2)
                        {
                            b_guibh_cn = "C";
                        }
                        dt.Rows[i]["ghi_chu"] = dt.Rows[i]["cuoc_chinh"].ToString();
                        try
                        {
                            dt.Rows[i]["cod"] = Math.Round(double.Parse(dt.Rows[i]["cod"].ToString()));
                        }
                        catch
                        {
                            MessageBox.Show("loi:tien cod bill thu " + (i + 1).ToString() + ":loi");
                        }
                    }
                }    
                DataTable dtcopy = dt.Copy();
                bang.P_BO_COT(ref dtcopy, new string[] { "so_hieu", "khai_gia" }, 1);
                bang.P_BO_COT(ref dt, "khai_gia");

                // cuoc_chinh at this point still holds the file's ghi_chu text, and ghi_chu holds
                // a copy only on the completed path.
                bang.P_CH_GTRI(ref dt, "cuoc_chinh", "ghi_chu");
                string b_loai_bp = "", ma_bcuoc_goc = "";
                int b_huyen_ct = 0;
                string b_tso_ct, b_kluong_ct, b_pt_tt_ct, ma_bcuoc_ma;

                string b_tinh_ct;

                // The tariff starts as the ma_bcuoc combo's value. The assignments below run in
                // order and the last match wins: for example, unit "533" gives VIPTP, "630" gives
                // ASEAN, "650" gives TUPHAT, and unlisted units keep the combo value.
                ma_bcuoc_goc = ma_bcuoc.SelectedValue.ToString();
                if (so_nsd.ma_dvi == "650"|| so_nsd.ma_dvi == "710" || so_nsd.ma_dvi == "720" || so_nsd.ma_dvi == "730" || so_nsd.ma_dvi == "740" || so_nsd.ma_dvi == "170" || so_nsd.ma_dvi == "171" || so_nsd.ma_dvi == "172" || so_nsd.ma_dvi == "680" || so_nsd.ma_dvi == "681" || so_nsd.ma_dvi == "682" || so_nsd.ma_dvi == "683" || so_nsd.ma_dvi == "684" || so_nsd.ma_dvi == "685" || so_nsd.ma_dvi == "686" || so_nsd.ma_dvi == "687" || so_nsd.ma_dvi == "688" || so_nsd.ma_dvi == "689" || so_nsd.ma_dvi == "690" || so_nsd.ma_dvi == "691" || so_nsd.ma_dvi == "760" || so_nsd.ma_dvi == "180" || so_nsd.ma_dvi == "181" || so_nsd.ma_dvi == "182"
                                || so_nsd.ma_dvi == "183" || so_nsd.ma_dvi == "184" || so_nsd.ma_dvi == "110" || so_nsd.ma_dvi == "120" || so_nsd.ma_dvi == "150" || so_nsd.ma_dvi == "190" || so_nsd.ma_dvi == "144" || so_nsd.ma_dvi == "141" || so_nsd.ma_dvi == "641" || so_nsd.ma_dvi == "140" || so_nsd.ma_dvi == "280" || so_nsd.ma_dvi == "300" || so_nsd.ma_dvi == "260" || so_nsd.ma_dvi == "310" || so_nsd.ma_dvi == "320" || so_nsd.ma_dvi == "330" || so_nsd.ma_dvi == "350" || so_nsd.ma_dvi == "642" || so_nsd.ma_dvi == "380" || so_nsd.ma_dvi == "390" || so_nsd.ma_dvi == "400" || so_nsd.ma_dvi == "290" || so_nsd.ma_dvi == "420" || so_nsd.ma_dvi == "430" || so_nsd.ma_dvi == "440" || so_nsd.ma_dvi == "460" || so_nsd.ma_dvi == "500" || so_nsd.ma_dvi == "220" || so_nsd.ma_dvi == "340" || so_nsd.ma_dvi == "660" || so_nsd.ma_dvi == "631" || so_nsd.ma_dvi == "550" || so_nsd.ma_dvi == "510" || so_nsd.ma_dvi == "580" || so_nsd.ma_dvi == "240" || so_nsd.ma_dvi == "590" || so_nsd.ma_dvi == "591" || so_nsd.ma_dvi == "592"
                                || so_nsd.ma_dvi == "360" || so_nsd.ma_dvi == "570" || so_nsd.ma_dvi == "820" || so_nsd.ma_dvi == "100" || so_nsd.ma_dvi == "531" || so_nsd.ma_dvi == "480" || so_nsd.ma_dvi=="150"
)
                    ma_bcuoc_goc = "TUPHAT";
                if(so_nsd.ma_dvi == "260" || so_nsd.ma_dvi == "261" || so_nsd.ma_dvi == "262")
                    ma_bcuoc_goc = "TUPHAT";
                if (so_nsd.ma_dvi == "530" || so_nsd.ma_dvi == "533" || so_nsd.ma_dvi == "534" || so_nsd.ma_dvi == "535")
                    ma_bcuoc_goc = "VIPTP";
              
                if (so_nsd.ma_dvi == "630" )
                    ma_bcuoc_goc = "ASEAN";
                if (((System.Windows.Forms.Control)trang_thai).Text == "Hoàn thành")
                {
                    bang.P_DON(ref dt, "ma_kh");
                }
                string b_cod_ma_dvi="K",b_timkiem_cod="K";

                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                    b_cod_ma_dvi = "C";
                if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    b_timkiem_cod = "C";
                // Rows whose so_id is "0" or blank get new ids 10001, 10002 and so on, in row
                // order. Rows that already carry an id, for example from CPN_BSTT_EXCEL_NH, keep
                // it.
                b_id_dong_moi = 10001;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    try
                    {
                        

                        if (dt.Rows[i]["so_id"].ToString() == "0" || dt.Rows[i]["so_id"].ToString().Trim()=="")
                        {
                            dt.Rows[i]["so_id"] = b_id_dong_moi;
                            b_id_dong_moi += 1;
                        }
                        // A blank tinh leaves ma_tinh unset. Otherwise, on the "K" path, the first
                        // cell of CPN_MA_TINH_MA_BCHINH becomes ma_tinh. An empty result throws on
                        // Rows[0], and the catch stops the whole import with the row number.
                        b_tinh_ct = dt.Rows[i]["tinh"].ToString().Trim();
                        if (b_tinh_ct != "")
                        {
                            DataTable b_dtt = new DataTable();
                            if (b_guibh_cn == "K")
                            {

                                b_dtt = dbsql.Fdt_LKE(b_tinh_ct, "CPN_MA_TINH_MA_BCHINH");
                            }
                            string b_ttt = b_tinh_ct;
                            try
                            {
                                if (b_guibh_cn == "K")
                                {
                                    b_ttt = b_dtt.Rows[0][0].ToString();

                                }
                                dt.Rows[i]["ma_tinh"] = b_ttt;
                            }
                            catch
                            {

                                MessageBox.Show("Lỗi:mã tỉnh dòng" + (i + 1).ToString());
                                return;
                            }
                        }
                        if (((System.Windows.Forms.Control)trang_thai).Text == "Hoàn thành")
                        {
                            dt.Rows[i]["bang_cuoc"] = ma_bcuoc_goc;
                            ma_bcuoc_ma = ma_bcuoc_goc;
                            // Every row's ma_kh must return at least one row from CPN_MA_KH_TEN.
                            // Otherwise the import stops at the first unknown code.
                            b_tso_ct = dt.Rows[i]["ma_kh"].ToString();
                            DataTable dtktra = new DataTable();
                            dtktra = dbsql.Fdt_LKE(b_tso_ct, "CPN_MA_KH_TEN");
                            if (dtktra.Rows.Count > 0)
                            {
                            }
                            else
                            {
                                MessageBox.Show("loi: Mã kh " + b_tso_ct + " chưa khai báo");
                                return;
                            }
                            b_loai_bp = dt.Rows[i]["loai_bp"].ToString();
                            if (b_loai_bp == "")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dt.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                                return;
                            }

                            // A blank or non-numeric huyen throws here. The outer per-row catch
                            // then reports it with i+2 and returns.
                            b_huyen_ct = int.Parse(dt.Rows[i]["huyen"].ToString());


                            // A vung_sau of "0" is treated as no extra service.
                            b_pt_tt_ct = dt.Rows[i]["vung_sau"].ToString();
                            if (b_pt_tt_ct == "0") b_pt_tt_ct = "";
                            b_kluong_ct = dt.Rows[i]["kluong"].ToString();
                            string b_tinh_gui = ((System.Windows.Forms.Control)tinh_gui).Text;
                            int b_tapdoan = 0;
                            if (b_guibh_cn == "C") b_tapdoan = 1;
                            int b_cn_ngay_nh = chuyen.CNG_SO(ngay_nh.Text);
                            // Column usage of the P_CUOC_CHINH result: 0 is the main charge, 1 is
                            // cuoc_phat, 2 is the surcharge percentage kept in b_phu_phi, and 4 is
                            // cuoc_hx. A main charge of "0" stops the import.
                            DataTable b_gtri = P_CUOC_CHINH(1, b_tso_ct, ma_bcuoc_ma, b_loai_bp, b_kluong_ct,
                                            b_tinh_ct,  b_huyen_ct,b_tapdoan,
                                            b_tinh_gui,  b_cn_ngay_nh);

                            if (b_gtri.Rows[0][0].ToString() == "0")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dt.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước");
                                return;
                            }
                            dt.Rows[i]["cuoc_chinh"] = b_gtri.Rows[0][0].ToString();
                            dt.Rows[i]["cuoc_phat"] = b_gtri.Rows[0][1].ToString();
                            dt.Rows[i]["cuoc_hx"] = b_gtri.Rows[0][4].ToString();
                            b_phu_phi = chuyen.OBJ_N(b_gtri.Rows[0][2].ToString());
                            //cuoc bs
                            string b_tinh_gui_k = ((System.Windows.Forms.Control)tinh_gui).Text;
                            // A vung_sau value above 100 is taken as a ready amount: 150, for
                            // example, becomes cuoc_bs 150 and vung_sau resets to "0". Values up
                            // to 100, or text that chuyen_int rejects (leaving 0), are passed as a
                            // code to P_CUOC_DV.
                            if (b_pt_tt_ct != "" & b_pt_tt_ct != "0")
                            {

                                int b_nn_ng = 0;
                                try
                                {
                                    b_nn_ng = chuyen_int(b_pt_tt_ct);
                                }
                                catch
                                {
                                }
                                if (b_nn_ng > 100)
                                {

                                    dt.Rows[i]["cuoc_bs"] = b_nn_ng;
                                    dt.Rows[i]["vung_sau"] = "0";
                                }
                                else
                                {
                                    DataTable dtbs = new DataTable();
                                    dtbs = P_CUOC_DV(2, b_tso_ct, ma_bcuoc_ma, b_pt_tt_ct, b_kluong_ct,
                                        b_tinh_ct, b_huyen_ct, b_tapdoan,
                                        "0", "0",b_tinh_gui_k,b_cn_ngay_nh);

                                    if (dtbs.Rows.Count > 0)
                                    {
                                        // A one-column result from P_CUOC_DV is read as an error
                                        // table whose "loi" cell is shown before stopping.
                                        if (dtbs.Columns.Count == 1)
                                        {
                                            MessageBox.Show(dtbs.Rows[0]["loi"].ToString());
                                            return;
                                        }
                                        dt.Rows[i]["cuoc_bs"] = dtbs.Rows[0][0].ToString();
                                        dt.Rows[i]["cuoc_phat_bs"] = dtbs.Rows[0][1].ToString();
                                    }

                                }
                            }
                            // Any cod other than the text "0" sets so_cod, tien_hd and so_hd. The
                            // lookups that follow run only for a positive amount, so a negative
                            // cod is recorded without fees.
                            if (dt.Rows[i]["cod"].ToString() != "0")
                            {
                                int b_cod_s = 0;
                                string b_hd = dt.Rows[i]["so_hieu"].ToString();
                                DataTable dtcod, dtcod_dtac;
                                try
                                {
                                    b_cod_s = int.Parse(dt.Rows[i]["cod"].ToString());
                                }
                                catch (Exception)
                                {

                                    MessageBox.Show("loi:tien cod dong " + i.ToString() + ":loi");
                                    return;
                                }

                                dt.Rows[i]["so_cod"] = b_hd;
                                dt.Rows[i]["tien_hd"] = dt.Rows[i]["cod"].ToString();
                                dt.Rows[i]["so_hd"] = b_hd;
                                dtcod = new DataTable();
                                dtcod_dtac = new DataTable();
                                if (b_cod_s > 0)
                                {
                                    // Units 180 to 185 and 300 use CPN_MA_COD_SP_CT, which also
                                    // takes loai_bp. Others use CPN_MA_COD_CT. The second lookup
                                    // passes the tariff code in place of ma_kh to get the values
                                    // stored in the _dtac columns.
                                    if (so_nsd.ma_dvi == "181" || so_nsd.ma_dvi == "180" || so_nsd.ma_dvi == "182" || so_nsd.ma_dvi == "183" || so_nsd.ma_dvi == "184" || so_nsd.ma_dvi == "185" || so_nsd.ma_dvi == "300")
                                    {

                                        object[] b_chuoi_tinh = { b_tso_ct, b_cod_s, b_tinh_ct, b_huyen_ct,0, b_loai_bp};
                                        dtcod = dbsql.Fdt_LKE(b_chuoi_tinh, "CPN_MA_COD_SP_CT");
                                    }    
                                    else
                                    {

                                        object[] b_chuoi_tinh = { b_tso_ct, b_cod_s, b_tinh_ct, b_huyen_ct, 0 };
                                        dtcod = dbsql.Fdt_LKE(b_chuoi_tinh, "CPN_MA_COD_CT");
                                    }    
                                    object[] b_chuoi_tinh_dtac = { ma_bcuoc_ma, b_cod_s, b_tinh_ct, b_huyen_ct,0};
                                    dtcod_dtac = dbsql.Fdt_LKE(b_chuoi_tinh_dtac, "CPN_MA_COD_CT");
                                    // The cod fees are added on top of the existing surcharges:
                                    // cuoc_bs 5000 with thu_ho 10000 and chuyen_tien 3000 becomes
                                    // 18000. An empty lookup result throws inside this try, and
                                    // the empty catch leaves all of these columns as they were.
                                    try
                                    {
                                        dt.Rows[i]["cuoc_cod"] = chuyen_int(dtcod.Rows[0]["thu_ho"].ToString());

                                        dt.Rows[i]["cuoc_ct"] = dtcod.Rows[0]["chuyen_tien"].ToString();
                                        dt.Rows[i]["cuoc_cod_dtac"] = chuyen_int(dtcod_dtac.Rows[0]["thu_ho"].ToString());
                                        dt.Rows[i]["cuoc_ct_dtac"] = dtcod_dtac.Rows[0]["chuyen_tien"].ToString();
                                        dt.Rows[i]["cuoc_bs"] = chuyen_int(dt.Rows[i]["cuoc_bs"].ToString()) + chuyen_int(dtcod.Rows[0]["thu_ho"].ToString())
                                                    + chuyen_int(dtcod.Rows[0]["chuyen_tien"].ToString());
                                        dt.Rows[i]["cuoc_phat_bs"] = chuyen_int(dt.Rows[i]["cuoc_phat_bs"].ToString())
                                              + chuyen_int(dtcod_dtac.Rows[0]["thu_ho"].ToString())
                                                                                + chuyen_int(dtcod_dtac.Rows[0]["chuyen_tien"].ToString());
                                        // The " Thu …; " note is prepended only if ghi_chu does
                                        // not already contain it, so the same text is not added
                                        // twice. Unit "150" never gets it.
                                        string b_ghi_chu_chen = " Thu " + chuyen.CH_CSO(dt.Rows[i]["tien_hd"].ToString(), -1) + "; ";
                                        if (!dt.Rows[i]["ghi_chu"].ToString().Contains(b_ghi_chu_chen))
                                        {
                                            if (so_nsd.ma_dvi=="150") {;}
                                            else 
                                            {
                                                dt.Rows[i]["ghi_chu"] = b_ghi_chu_chen + " " + dt.Rows[i]["ghi_chu"].ToString();

                                            }    
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }

                            // tong_cuoc is the main charge plus the surcharge. ng_phat is parsed
                            // with double.Parse, so a non-numeric cuoc_phat throws to the per-row
                            // catch.
                            double v_doanht = 0;
                            double st_cu = chuyen_int(dt.Rows[i]["cuoc_chinh"].ToString());
                            double pt_tt = chuyen_int(dt.Rows[i]["cuoc_bs"].ToString());
                            dt.Rows[i]["tong_cuoc"] = (pt_tt + st_cu).ToString();
                            double tl_phi = 0;
                            double i_vat = 0;
                            double tinh_ngdung = 0;
                            double tl_vat = 0;
                            double tong_cuoc = st_cu + pt_tt;
                            double ng_phat = double.Parse(dt.Rows[i]["cuoc_phat"].ToString());

                            // With ppnl_dv on, the percentage applies to main plus extra charge
                            // and rounds half away from zero. Otherwise it applies to the main
                            // charge only, with Math.Round's default half-to-even rounding. For
                            // example, st_cu 20000 at b_phu_phi 15 gives 3000.
                            if (b_cod_ma_dvi == "C")
                            {
                                if (b_timkiem_cod == "C")
                                    tl_phi = Math.Round(tong_cuoc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                else
                                    tl_phi = Math.Round((tong_cuoc - tinh_ngdung) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                                tl_phi = Math.Round(st_cu * b_phu_phi / 100);
                            // The date from ngay_nh, converted by chuyen.CNG_SO, picks the rate:
                            // below 20230700 gives 10, otherwise 8. tl_vat is b_vat divided by
                            // 100.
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
                            tl_vat = b_vat / 100;
                            // For VND, VAT is normally (charges + surcharge) × tl_vat, rounded to
                            // 3 places. The branches that divide by (10 + tl_vat × 10) take the
                            // VAT out of an amount that already includes it. Other currencies
                            // recompute the surcharge on tong_cuoc to 3 places and round VAT to 4.
                            if (((System.Windows.Forms.Control)ma_nt).Text == "VND")
                            {
                                if (b_vat > 0)
                                {
                                    if (b_vat_dv == 0)
                                        i_vat = Math.Round((st_cu + tl_phi) * tl_vat, 3, MidpointRounding.AwayFromZero)
                                                            + Math.Round(pt_tt / (10 + tl_vat * 10), 3, MidpointRounding.AwayFromZero);
                                    else
                                        i_vat = Math.Round((tong_cuoc + tl_phi) * tl_vat, 3, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    i_vat = Math.Round((tong_cuoc + tl_phi) / (10 + tl_vat * 10), 3, MidpointRounding.AwayFromZero);
                                }
                            }
                            else
                            {
                                tl_phi = Math.Round(tong_cuoc * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                                if (b_vat > 0)
                                {
                                    i_vat = Math.Round((tong_cuoc + tl_phi) * tl_vat, 4, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    i_vat = Math.Round((tong_cuoc + tl_phi) / (10 + tl_vat * 10), 3, MidpointRounding.AwayFromZero);
                                }
                            }
                            // Revenue is charges plus surcharge, plus VAT when both rates are
                            // positive. With b_vat_dv at 0, the extra charge is first reduced to
                            // its VAT-less part.
                            v_doanht = tong_cuoc + tl_phi;
                            if (b_vat > 0)
                            {
                                if (b_vat_dv > 0)
                                    v_doanht += i_vat;
                                else
                                    v_doanht = st_cu + Math.Round(pt_tt / (10 + tl_vat * 10) * 10, 0, MidpointRounding.AwayFromZero) + tl_phi + i_vat;
                            }
                            // With chk_vat unchecked, VAT is zeroed and revenue becomes charges
                            // plus surcharge. Only when b_vat is 0 are the amounts also divided by
                            // (1 + tl_vat).
                            if (!chk_vat.Checked)
                            {

                                if (b_vat == 0)
                                {
                                    st_cu = Math.Round(st_cu / (1 + tl_vat), 0, MidpointRounding.AwayFromZero);
                                    pt_tt = Math.Round(pt_tt / (1 + tl_vat), 0, MidpointRounding.AwayFromZero);
                                    tong_cuoc = st_cu + pt_tt;
                                    tl_phi = Math.Round(tl_phi / (1 + tl_vat), 0, MidpointRounding.AwayFromZero);
                                }
                                i_vat = 0; v_doanht = tong_cuoc + tl_phi;
                            }
                            dt.Rows[i]["tong_cuoc"] = tong_cuoc + tl_phi;
                            dt.Rows[i]["cuoc_phat"] = ng_phat;
                            dt.Rows[i]["p_phi"] = tl_phi;
                            dt.Rows[i]["vat"] = i_vat;
                            dt.Rows[i]["dthu"] = v_doanht;
                            // USD revenue is converted with b_tg and rounded to a whole number:
                            // 12.5 at a b_tg of 24000 gives 300000. Other currencies copy it
                            // unchanged.
                            if (((System.Windows.Forms.Control)ma_nt).Text == "USD")
                            {
                                dt.Rows[i]["dthu_qd"] = Math.Round(v_doanht * b_tg, 0, MidpointRounding.AwayFromZero);

                            }
                            else
                            {
                                dt.Rows[i]["dthu_qd"] = v_doanht;
                            }

                            // Blank extra-charge columns are set to "0" so every priced row
                            // carries a value in them.
                            dt.Rows[i]["ch_ct"] = "1";
                            if (dt.Rows[i]["cuoc_bs"].ToString() == "") dt.Rows[i]["cuoc_bs"] = "0";
                            if (dt.Rows[i]["cuoc_phat"].ToString() == "") dt.Rows[i]["cuoc_phat"] = "0";
                            if (dt.Rows[i]["cuoc_phat_bs"].ToString() == "") dt.Rows[i]["cuoc_phat_bs"] = "0";


                            // A non-zero doanh_thu from the file replaces the computed revenue.
                            // For VND with positive VAT the other columns are worked back from it:
                            // with tl_vat 0.1 the divisor is 11, so 110000 gives VAT 10000 and
                            // tong_cuoc 100000. cuoc_chinh is then (110000 − VAT − pt_tt) / (1 +
                            // b_phu_phi/100), and p_phi takes the remainder.
                            if (b_mau_bcuoc == "C")
                            {
                                if (dt.Rows[i]["doanh_thu"].ToString() != "" & dt.Rows[i]["doanh_thu"].ToString() != "0")
                                {
                                    double b_dthu_s = double.Parse(dt.Rows[i]["doanh_thu"].ToString());
                                    dt.Rows[i]["dthu"] = b_dthu_s.ToString();
                                    if (((System.Windows.Forms.Control)ma_nt).Text == "USD")
                                    {
                                        dt.Rows[i]["dthu_qd"] = Math.Round(b_dthu_s * b_tg, 0, MidpointRounding.AwayFromZero);

                                    }
                                    else
                                    {
                                        dt.Rows[i]["dthu_qd"] = b_dthu_s;
                                    }
                                    if (i_vat > 0)
                                    {
                                        if (((System.Windows.Forms.Control)ma_nt).Text == "VND")
                                        {
                                            i_vat = Math.Round(double.Parse(dt.Rows[i]["doanh_thu"].ToString()) / (10 + tl_vat * 10));
                                            dt.Rows[i]["vat"] = i_vat;
                                            dt.Rows[i]["tong_cuoc"] = double.Parse(dt.Rows[i]["doanh_thu"].ToString()) - i_vat;
                                            st_cu = Math.Round((double.Parse(dt.Rows[i]["doanh_thu"].ToString()) - i_vat - pt_tt) / (1 + b_phu_phi / 100));
                                            dt.Rows[i]["cuoc_chinh"] = st_cu;
                                            dt.Rows[i]["p_phi"] = double.Parse(dt.Rows[i]["doanh_thu"].ToString()) - i_vat - pt_tt - st_cu;
                                        }
                                        else
                                            i_vat = Math.Round(double.Parse(dt.Rows[i]["doanh_thu"].ToString()) / (10 + tl_vat * 10), 2);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Unpriced rows get "0" in every charge column so the grid has no
                            // blanks. Existing kluong and kluong_qd values are kept and only
                            // blanks become "0".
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
                    catch (Exception e)
                    {
                        // Any exception not handled inside the row stops the import. The message
                        // shows the loop index plus 2.
                        MessageBox.Show(e.Message + " lỗi dòng " + (i + 2).ToString());
                        return;
                    }
                }

                ((System.Windows.Forms.Control)ten_ctu).Text = "Nhap tu dong" + DateTime.Now.ToString("dd/MM/yyyy");
                // This runs only after every row is processed, so the date used for pricing was
                // the earlier field value.
                ngay_nh.Text= DateTime.Now.ToString("dd/MM/yyyy");
                // The doanh_thu column exists only for the "C" sample and is dropped once its
                // values have been used.
                if (b_mau_bcuoc == "C")
                {
                    bang.P_BO_COT(ref dt, "doanh_thu");


                }
                // The table is bound to the grid only after all rows pass. The grid helpers are
                // then called in the order gr_sua, chung_tu_tong, grid2.P_DAT_STT on the newly
                // bound data.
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
                // Errors outside the per-row catch, such as a failed connection, a missing sheet
                // or a missing column, end here with only the exception message.
                MessageBox.Show(ex.Message);


            }
        }
        /// <summary>
        /// Builds an area value through khaithac.cuoc_vung and looks up CPN_GTRI_CUOC_CHINH_1 with
        /// tariff, loai_bp, weight and that value. It returns the first cell, or an empty string
        /// when no row comes back.
        /// </summary>
        private string tinh_cuoc_chinh(string b_tinh, string b_huyen, string b_kl, string b_bcuoc, string b_lbp, string b_ma_kh)
        {
            string b_gtri;
            se.se_nsd so_nsd = se.Fse_KTRA();
            string b_ma_dvi = so_nsd.ma_dvi;
            string b_vung = "K";
            // Only when the vung_sp setting is "C" is the loai_bp code passed as the area
            // argument. Otherwise "K" is passed.
            if (lenh.FQL_KTRA("vung_sp") == "C")
            {
                b_vung = b_lbp;
            }
            int b_ma_loai = 0;
            // b_ma_loai is 1 only for the exact text "1". Any other huyen value, blank included,
            // gives 0.
            if (b_huyen == "1") b_ma_loai = 1;

            string b_v = khaithac.cuoc_vung(1, b_vung, b_ma_dvi, b_tinh, b_ma_loai, 0, b_ma_kh);
            object[] gt = { b_bcuoc, b_lbp, b_kl, b_v };
            DataTable dt = dbsql.Fdt_LKE(gt, "CPN_GTRI_CUOC_CHINH_1");
            if (dt.Rows.Count > 0)
                b_gtri = dt.Rows[0][0].ToString();
            else
                b_gtri = "";
            return b_gtri;
        }
        /// <summary>
        /// An empty b_tso returns a new DataTable with no rows or columns and makes no database
        /// call. Callers must check Rows.Count before reading a cell.
        /// </summary>
        private DataTable tinh_cuoc_bs(string b_tso)
        {
            DataTable dtt = new DataTable();
            if (b_tso != "")
            {
                object[] gt = { b_tso };
                dtt = dbsql.Fdt_LKE(gt, "CPN_TSC_GT");
            }
            return dtt;
        }
    }
}
