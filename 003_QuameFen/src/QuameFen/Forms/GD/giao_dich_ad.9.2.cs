/*
 * Imports a sheet of shipment rows from an Excel workbook into the form's grid and prices each row
 * along the way. nhap_file reads Sheet1 through OLE DB, renames and adds columns, and for
 * supplement files hands the whole table to a stored procedure as XML. When the form's status is
 * "Hoàn thành" it then looks up main fee, extra service fee, COD fees, surcharge, VAT and revenue
 * for each row before binding the table to gr_lke. Every early return comes before that binding,
 * so a rejected import leaves the grid as it was. tinh_cuoc_chinh and tinh_cuoc_bs are smaller
 * lookups that each wrap one stored procedure call.
 */
using System.Windows.Forms;
using QuameFen.Classes;
using System.Data.OleDb;
using System;
using System.Data;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad : Cthuvien.fnhap
    {
        private void nhap_file()
        {
            // Both fields are reset on every import; b_so_id_sdbs becomes "1" only when
            // b_file_bstt is 1, otherwise "0".
            b_so_id_ctu = "0";
            // b_560 becomes "C" only for the eight unit codes tested below. It later decides
            // whether a sheet doanh_thu value overrides the computed revenue, and whether that
            // column is dropped before display.
            string b_560 = "K";
            if (b_file_bstt == 1)
            {
                b_so_id_sdbs = "1";
            }
            else b_so_id_sdbs = "0";
            // r_nsd holds the logged-in session. Its ma_dvi unit code drives the column query, the
            // rate table override and the choice of COD procedure below.
            se.se_nsd r_nsd = se.Fse_KTRA();
            // kiem tra kieu cong ty

            if (r_nsd.ma_dvi == "180" || r_nsd.ma_dvi == "181" || r_nsd.ma_dvi == "182" || r_nsd.ma_dvi == "183" || r_nsd.ma_dvi == "184"
                    || r_nsd.ma_dvi == "185" || r_nsd.ma_dvi == "830" || r_nsd.ma_dvi == "831")
            {
                b_560 = "C";
            }
           
            string b_path = string.Empty;
            DataTable dt = new DataTable();
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            dlg.Title = "Select a Excel file";

            if (dlg.ShowDialog() == DialogResult.OK)
                b_path = dlg.FileName;
            // b_path stays empty when the dialog is cancelled, which ends the import with nothing
            // changed.
            if (b_path == string.Empty)
                return;
            try
            {
                OleDbConnection cn = new OleDbConnection();
                // The provider is chosen by whether the path contains "xlsx" anywhere: such paths
                // use the ACE 12.0 OLE DB provider, others Jet 4.0. IMEX=1 with
                // ImportMixedTypes=Text makes the driver read mixed-type columns as text, which is
                // why every cell below is read through ToString and parsed explicitly.
                if (b_path.Contains("xlsx"))
                {
                    cn.ConnectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + b_path +
                               ";Extended Properties=\"Excel 12.0;IMEX=1;ImportMixedTypes=Text\";";
                }
                else
                {
                    cn.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + b_path +
                                  ";Extended Properties=\"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                }
                OleDbDataAdapter adapt = new OleDbDataAdapter();
                // For kieu_cty 560 or unit 330 the sheet uses its own headers (so_bill, ten_nn,
                // dt_nn, dv), which are aliased to the names used below, and units 830 and 831
                // also read doanh_thu. Other units read every column as named in the sheet, so
                // those sheets must already use so_hieu, ten_kh, vung_sau and the other names the
                // later code indexes.
                if(b_kieu_cty == "560" || r_nsd.ma_dvi=="330")
                {
                    if(r_nsd.ma_dvi=="830" || r_nsd.ma_dvi == "831")
                    {
                        adapt = new OleDbDataAdapter("select stt, so_bill as so_hieu, bill_dtac,loai_bp, ma_kh, phong,tinh, ten_nn as ten_kh ,dt_nn as dien_thoai,  dchi, huyen, kluong, dv as vung_sau, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia,doanh_thu from [Sheet1$] ", cn);
                    }
                    else
                    {
                        adapt = new OleDbDataAdapter("select stt, so_bill as so_hieu, bill_dtac,loai_bp, ma_kh, phong,tinh, ten_nn as ten_kh ,dt_nn as dien_thoai,  dchi, huyen, kluong, dv as vung_sau, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from [Sheet1$] ", cn);
                    }
                    
                }
                else
                {
                    adapt = new OleDbDataAdapter("select * from  [Sheet1$]", cn);
                }
                // Fill opens and closes the connection itself. Each sheet row becomes a DataTable
                // row whose column names come from the sheet header or the aliases above.
                adapt.Fill(dt);
                Cthuvien.bang.P_BO_COT(ref dt, "stt,so_hieu,bill_dtac,loai_bp,ma_kh,phong,tinh,ten_kh,dchi,huyen,kluong,vung_sau,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu,dien_thoai", 1);
                

                // After this call the table must have no ghi_chu column, because
                // Columns.Add("ghi_chu") below throws DuplicateNameException otherwise. The
                // completed-status loop reads the note back from cuoc_chinh into the new ghi_chu,
                // and cuoc_chinh is later overwritten with the looked-up main fee.
                Cthuvien.bang.P_DOI_TENCOL(ref dt, "ghi_chu", "cuoc_chinh");

                // Completed vouchers from normal files call P_DON on ma_kh here and again after
                // khai_gia is dropped; supplement files (b_file_bstt 1) call it on so_hieu
                // instead.
                if (trang_thai.Text == "Hoàn thành" & b_file_bstt == 0)
                {
                    Cthuvien.bang.P_DON(ref dt, "ma_kh");
                }
                if (b_file_bstt == 1)
                {
                    Cthuvien.bang.P_DON(ref dt, "so_hieu");
                }
                // b_kieu_tinh "K" means each tinh value is mapped through se.b_dt_tinh to get
                // ma_tinh. It flips to "C" once a row with a two-character tinh is seen; then tinh
                // is stored directly as ma_tinh and b_c_k 1 is passed to the fee lookup.
                string b_kieu_tinh = "K";
                int b_tinh_moi = 0;
                int b_tinh_cu = 0;
                //xoa kxt
                for (int i=0;i<dt.Rows.Count;i++)
                {
                    // A row with both ma_kh and so_hieu blank counts as an empty sheet line. It is
                    // tagged "xoa" rather than removed inside this loop, so row indexes do not
                    // shift while i advances, and P_BO_HANG then receives that tag.
                    if (dt.Rows[i]["ma_kh"].ToString().Trim()=="" & dt.Rows[i]["so_hieu"].ToString().Trim() == "")
                    {
                        dt.Rows[i]["ma_kh"] = "xoa";
                    }
                }
                Cthuvien.bang.P_BO_HANG(ref dt, "ma_kh", "xoa");


                // Columns added without a type are string columns, so the numbers assigned to them
                // further down are stored in string form and reread through ToString and
                // chuyen_int.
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

                // Each P_DOI_VTRI call pairs a newly added column with a sheet column. cot_1
                // exists only to pair with ghi_chu and is dropped straight after.
                Cthuvien.bang.P_DOI_VTRI(ref dt, "cuoc_bs", "pt_tt");
                Cthuvien.bang.P_DOI_VTRI(ref dt, "p_phi", "kluong_qd");
                Cthuvien.bang.P_DOI_VTRI(ref dt, "tong_cuoc", "ng_nhan");
                Cthuvien.bang.P_DOI_VTRI(ref dt, "vat", "ng_phat");
                Cthuvien.bang.P_DOI_VTRI(ref dt, "dthu", "khai_gia");
                Cthuvien.bang.P_DOI_VTRI(ref dt, "ghi_chu", "cot_1");
                Cthuvien.bang.P_BO_COT(ref dt, "cot_1");
                // The table is named "bill" before it is serialised for the supplement procedure
                // and before it is copied into the grid source.
                dt.TableName = "bill";
                
                    // For supplement files the whole table goes to a stored procedure as XML,
                    // chosen by the same 560/330 test as the sheet query. Its result replaces dt
                    // entirely, so the rest of the method works on whatever columns that procedure
                    // returns.
                    if (b_file_bstt == 1)
                    {
                        string b_xml = Cthuvien.bang.bang_xml_full(dt);
                        DataTable dt_kq;
                        if(b_kieu_cty=="560" || r_nsd.ma_dvi == "330")
                        {
                            dt_kq = Cthuvien.dbsql.Fdt_LKE(b_xml, "CPN_BSTT_EXCEL_NH_560");
                        }
                        else
                        {
                            dt_kq = Cthuvien.dbsql.Fdt_LKE(b_xml, "CPN_BSTT_EXCEL_NH");
                        }
                       dt = dt_kq;
                    }
                // The province flags are reset here. The loop below recomputes them from the
                // current dt, which for supplement files is the procedure result.
                b_kieu_tinh = "K";
                b_tinh_moi=0 ;
                b_tinh_cu =0;

                // b_tinh_cu is taken from row 0 only and never changes, so every row is checked
                // against the first. If the first tinh has 3 characters, a 2-character row stops
                // the import; if it has 2 characters, a row of any other length does. For example,
                // a first tinh of length 2 followed by one of length 3 fails at index 1, and the
                // message shows the zero-based index r.
                if (trang_thai.Text == "Hoàn thành")
                {
                for (int r = 0; r < dt.Rows.Count; r++)
                {
                    if (r==0)
                    {
                        b_tinh_cu = dt.Rows[r]["tinh"].ToString().Length;
                    }
                    b_tinh_moi= dt.Rows[r]["tinh"].ToString().Length;
                    if (b_tinh_cu==3 & b_tinh_moi==2)
                    {
                        MessageBox.Show("Lỗi nơi đến dòng "+ r.ToString());
                        return;
                    }
                    if (b_tinh_cu == 2 & b_tinh_moi != 2)
                    {
                        MessageBox.Show("Lỗi nơi đến dòng " + r.ToString());
                        return;
                    }
                    if (b_tinh_moi == 2)
                    { b_kieu_tinh = "C"; }
                    // The note parked under cuoc_chinh is copied into the new ghi_chu column
                    // before cuoc_chinh is reused for the fee.
                    dt.Rows[r]["ghi_chu"] = dt.Rows[r]["cuoc_chinh"].ToString();


                        //kt tien cod
                        try
                        {
                            // Math.Round(double) rounds halves to even, so 1500.5 becomes 1500 and
                            // 1501.5 becomes 1502. A cod that fails to parse (blank included) only
                            // shows a message here and is left unchanged. The fee loop then calls
                            // int.Parse on any cod that is not "0", and that failure ends the
                            // import.
                            dt.Rows[r]["cod"] = Math.Round(double.Parse(dt.Rows[r]["cod"].ToString()));
                        }
                        catch
                        {
                            MessageBox.Show("loi:tien cod bill thu " + (r + 1).ToString() + ":loi");
                        }
                    }
                }
                DataTable dt_kt = dt.Copy();
                Cthuvien.bang.P_BO_COT(ref dt_kt, new String[]{"so_hieu", "khai_gia"},1);
                Cthuvien.bang.P_BO_COT(ref dt, "khai_gia");
                Cthuvien.bang.P_CH_GTRI(ref dt, "cuoc_chinh", "ghi_chu");
                string b_ma_kh = "";
                // The rate table defaults to the one picked in ma_bcuoc. The unit lists below
                // override it, with later tests winning over earlier ones; unit 260 appears in two
                // lists with the same result.
                string b_bcuoc_ch = ma_bcuoc.SelectedValue.ToString();
                if (r_nsd.ma_dvi == "650" || r_nsd.ma_dvi == "710" || r_nsd.ma_dvi == "720" || r_nsd.ma_dvi == "730" || r_nsd.ma_dvi == "740" ||
                    r_nsd.ma_dvi == "170" || r_nsd.ma_dvi == "171" || r_nsd.ma_dvi == "172" || r_nsd.ma_dvi == "680" || r_nsd.ma_dvi == "681" ||
                    r_nsd.ma_dvi == "682" || r_nsd.ma_dvi == "683" || r_nsd.ma_dvi == "684" || r_nsd.ma_dvi == "685" || r_nsd.ma_dvi == "686" ||
                    r_nsd.ma_dvi == "687" || r_nsd.ma_dvi == "688" || r_nsd.ma_dvi == "689" || r_nsd.ma_dvi == "690" || r_nsd.ma_dvi == "691" ||
                    r_nsd.ma_dvi == "760" || r_nsd.ma_dvi == "180" || r_nsd.ma_dvi == "181" || r_nsd.ma_dvi == "182" || r_nsd.ma_dvi == "183" ||
                    r_nsd.ma_dvi == "184" || r_nsd.ma_dvi == "110" || r_nsd.ma_dvi == "120" || r_nsd.ma_dvi == "150" || r_nsd.ma_dvi == "190" ||
                    r_nsd.ma_dvi == "144" || r_nsd.ma_dvi == "141" || r_nsd.ma_dvi == "641" || r_nsd.ma_dvi == "140" || r_nsd.ma_dvi == "280" ||
                    r_nsd.ma_dvi == "300" || r_nsd.ma_dvi == "260" || r_nsd.ma_dvi == "310" || r_nsd.ma_dvi == "320" || r_nsd.ma_dvi == "330" ||
                    r_nsd.ma_dvi == "350" || r_nsd.ma_dvi == "642" || r_nsd.ma_dvi == "380" || r_nsd.ma_dvi == "390" || r_nsd.ma_dvi == "400" ||
                    r_nsd.ma_dvi == "290" || r_nsd.ma_dvi == "420" || r_nsd.ma_dvi == "430" || r_nsd.ma_dvi == "440" || r_nsd.ma_dvi == "460" ||
                    r_nsd.ma_dvi == "500" || r_nsd.ma_dvi == "220" || r_nsd.ma_dvi == "340" || r_nsd.ma_dvi == "660" || r_nsd.ma_dvi == "631" ||
                    r_nsd.ma_dvi == "550" || r_nsd.ma_dvi == "510" || r_nsd.ma_dvi == "580" || r_nsd.ma_dvi == "240" || r_nsd.ma_dvi == "590" ||
                    r_nsd.ma_dvi == "360" || r_nsd.ma_dvi == "570" || r_nsd.ma_dvi == "820" || r_nsd.ma_dvi == "100" || r_nsd.ma_dvi == "531" ||
                    r_nsd.ma_dvi == "480" || r_nsd.ma_dvi == "150")
                    b_bcuoc_ch = "TUPHAT";
                if (r_nsd.ma_dvi == "260" || r_nsd.ma_dvi == "261" || r_nsd.ma_dvi == "262")
                    b_bcuoc_ch = "TUPHAT";
                if (r_nsd.ma_dvi == "530" || r_nsd.ma_dvi == "533" || r_nsd.ma_dvi == "534" || r_nsd.ma_dvi == "535")
                    b_bcuoc_ch = "VIPTP";
                if (r_nsd.ma_dvi == "630")
                    b_bcuoc_ch = "ASEAN";
                // For completed vouchers P_DON on ma_kh runs a second time, now after khai_gia has
                // been removed.
                if (trang_thai.Text == "Hoàn thành")
                {
                    Cthuvien.bang.P_DON(ref dt, "ma_kh");
                }

                // b_pp and b_cod mirror the ppnl_dv and ppnl_cod settings and only choose which
                // surcharge formula applies.
                string b_pp = "K";
                string b_cod = "K";
                if (lenh.FQL_KTRA("ppnl_dv") == "C") b_pp = "C";
                if (lenh.FQL_KTRA("ppnl_cod") == "C") b_cod = "C";
                double b_cuoc_bs_tam = 0d;
                double b_cuoc_ctinh_tam = 0d;
                double b_datad_tam = 0d;
                int b_huyen_i = 0;
                string b_vung_sau = "";
                string b_kluong = "";
                double b_cuoc_chinh_tam = 0d;
                double b_phu_phi_tam = 0d;
                double b_vat_tam = 0d;
                double b_tyle_vat_tam = 0d;
                double b_cuoc_cvat_tam = 0d;
                double b_bphuc_tam = 0d;
                // Rows whose so_id is blank or "0" get ids counting up from 10001 in row order;
                // for example, three such rows get 10001, 10002 and 10003. b_id_dong_moi is a
                // field, so its next value remains after the import.
                b_id_dong_moi = 10001;
                for (int r = 0; r < dt.Rows.Count; r++)
                {
                    // Any exception in a row lands in the catch at the end of this loop, which
                    // stops the whole import. Examples are a non-numeric huyen in int.Parse or a
                    // blank cuoc_phat in double.Parse.
                    try
                        {
                        if (dt.Rows[r]["so_id"].ToString() =="0" || dt.Rows[r]["so_id"].ToString().Trim()=="")
                        {
                            dt.Rows[r]["so_id"] = b_id_dong_moi;
                            b_id_dong_moi = b_id_dong_moi + 1;
                        }
                        string b_tinh_de = dt.Rows[r]["tinh"].ToString().Trim();
                        // tinh de lay ma tinh
                        if (b_tinh_de !="")
                        {
                            DataTable dt_ma_tinh_loc = new DataTable();
                            // With b_kieu_tinh "K", tinh is matched against the ma_tinh column of
                            // se.b_dt_tinh, and the first column of the first match becomes the
                            // row's ma_tinh. With "C" the tinh text itself is stored. If nothing
                            // matches, Rows[0] throws; this is reported for the row and ends the
                            // import.
                            if (b_kieu_tinh == "K")
                            {
                                dt_ma_tinh_loc = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_tinh, "ma_tinh", b_tinh_de);
                            }
                            string b_ma_tinh_tam = b_tinh_de;
                            try
                            {
                                if (b_kieu_tinh == "K")
                                {
                                    b_ma_tinh_tam = dt_ma_tinh_loc.Rows[0][0].ToString();
                                }
                                dt.Rows[r]["ma_tinh"] = b_ma_tinh_tam;
                            }
                            catch
                            {
                                MessageBox.Show("Lỗi:mã tỉnh dòng" + (r + 1).ToString());
                                return;
                            } 
                        }
                        // Pricing runs only for completed vouchers. Other statuses take the else
                        // branch, which sets every fee field to "0".
                        if (trang_thai.Text == "Hoàn thành")
                        {
                            dt.Rows[r]["bang_cuoc"] = b_bcuoc_ch;
                            b_ma_kh = dt.Rows[r]["ma_kh"].ToString();
                            // The customer code must exist in the session's customer table
                            // se.b_dt_ma_kh, matched on its ma column; an unknown code stops the
                            // import before any fee is looked up.
                            DataTable dt_ma_kh_kt = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_ma_kh, "ma", b_ma_kh);
                            if (dt_ma_kh_kt.Rows.Count > 0)
                            {
                            }
                            else
                            {
                                MessageBox.Show("loi: Mã kh " + b_ma_kh + " chưa khai báo");
                                return;
                            }
                            string b_lbp = dt.Rows[r]["loai_bp"].ToString();
                            if(b_lbp=="")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dt.Rows[r]["stt"].ToString() + " chưa khai loại bp");
                                return;
                            }
                            // huyen must parse as an integer. vung_sau "0" is treated the same as
                            // blank, meaning no extra service.
                            b_huyen_i = int.Parse(dt.Rows[r]["huyen"].ToString());
                            b_vung_sau = dt.Rows[r]["vung_sau"].ToString();
                            if(b_vung_sau=="0") b_vung_sau = "";
                            try
                            {
                                b_kluong = dt.Rows[r]["kluong"].ToString();
                            }
                            catch
                            {
                                MessageBox.Show("Sai khối lượng dòng " + (r + 1).ToString()+ " "+dt.Rows[r]["kluong"].ToString());
                                return;
                            }
                            string b_tinh_send = tinh_gui.Text;
                            int b_c_k=0;
                            // b_c_k is 1 when tinh is used directly (b_kieu_tinh "C") and 0 when
                            // it was mapped through the province table. b_dloc is the numeric form
                            // of ngay_nh as the form held it before the import, because ngay_nh is
                            // reset to today only after the loop.
                            if (b_kieu_tinh == "C") b_c_k = 1;
                            int b_dloc = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
                            // P_CUOC_CHINH is called in mode 1. Its first row supplies the main
                            // fee (column 0), cuoc_phat (1), the surcharge percentage stored in
                            // the b_phu_phi field (2) and cuoc_hx (4).
                            DataTable dt_cc = P_CUOC_CHINH(1,b_ma_kh, b_bcuoc_ch, b_lbp, b_kluong, b_tinh_de, b_huyen_i, b_c_k, b_tinh_send, b_dloc);
                            if (dt.Rows[0][0].ToString() == "0")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dt.Rows[r]["so_hieu"].ToString() + " chưa khai báo cước");
                                return;
                            }
                            dt.Rows[r]["cuoc_chinh"] = dt_cc.Rows[0][0].ToString();

                            dt.Rows[r]["cuoc_phat"] = dt_cc.Rows[0][1].ToString();
                            dt.Rows[r]["cuoc_hx"] = dt_cc.Rows[0][4].ToString();
                            b_phu_phi = Cthuvien.chuyen.OBJ_N(dt_cc.Rows[0][2].ToString());
                            string b_tinh_gui_cc = tinh_gui.Text;
                            //phu phi,phuc vu,bsung

                            if (b_vung_sau != "" & b_vung_sau != "0")
                            {
                                // vung_sau doubles as an amount. A value above 100 is taken as the
                                // extra fee itself and vung_sau is cleared to "0", so "15000" puts
                                // 15000 into cuoc_bs. Values up to 100 are service codes priced
                                // through P_CUOC_DV in mode 2. A value chuyen_int cannot convert
                                // leaves b_int at 0 and also goes to the lookup.
                                int b_int = 0;
                                try
                                {
                                    b_int = chuyen_int(b_vung_sau);
                                }
                                catch
                                {

                                }
                                if (b_int > 100)
                                {
                                    dt.Rows[r]["cuoc_bs"] = b_int;
                                    dt.Rows[r]["vung_sau"] = "0";
                                }
                                else
                                {
                                    DataTable dt_cc_bs = P_CUOC_DV(2, b_ma_kh, b_bcuoc_ch, b_vung_sau, b_kluong, b_tinh_de, b_huyen_i, b_c_k, "0", "0", b_tinh_gui_cc, b_dloc);
                                    if (dt_cc_bs.Rows.Count > 0)
                                    {
                                        // A result with exactly one column is an error row; its
                                        // loi text is shown and the import stops. Otherwise column
                                        // 0 is the extra fee and column 1 its cuoc_phat_bs
                                        // counterpart. An empty result leaves both unchanged.
                                        if (dt_cc_bs.Columns.Count == 1)
                                        {
                                            MessageBox.Show(dt_cc_bs.Rows[0]["loi"].ToString() + " dữ liệu dòng " + (r + 1).ToString());
                                            return;
                                        }
                                        dt.Rows[r]["cuoc_bs"] = dt_cc_bs.Rows[0][0].ToString();
                                        dt.Rows[r]["cuoc_phat_bs"] = dt_cc_bs.Rows[0][1].ToString();
                                    }
                                }
                            }
                            // cuoc thu ho
                            if (dt.Rows[r]["cod"].ToString() != "0")
                            {
                                // Any cod other than "0" is recorded as the collected amount, and
                                // so_hieu is reused as both the COD number and the invoice number.
                                // Fees are looked up only when the amount is positive, so a
                                // negative cod gets these fields but no COD fees.
                                int b_cod_kh = 0;
                                string b_scod = dt.Rows[r]["so_hieu"].ToString();
                                try
                                {
                                    b_cod_kh = int.Parse(dt.Rows[r]["cod"].ToString());
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("loi:tien cod dong "+r.ToString()+":loi");
                                    return;

                                }
                                
                                dt.Rows[r]["so_cod"] = b_scod;
                                dt.Rows[r]["tien_hd"] = dt.Rows[r]["cod"].ToString();
                                dt.Rows[r]["so_hd"] = b_scod;
                                DataTable dt_cc_cod = new DataTable();
                                DataTable dt_cc_cod_dtac = new DataTable();
                                if (b_cod_kh > 0)
                                {
                                    // Units 180–185 and 300 price the customer side through
                                    // CPN_MA_COD_SP_CT, which also receives loai_bp; other units
                                    // use CPN_MA_COD_CT. The partner-side figures always come from
                                    // CPN_MA_COD_CT, with the rate table code passed where the
                                    // customer code goes.
                                    if (r_nsd.ma_dvi == "181" || r_nsd.ma_dvi == "180" || r_nsd.ma_dvi == "182" || r_nsd.ma_dvi == "183" || r_nsd.ma_dvi == "184" || r_nsd.ma_dvi == "185" || r_nsd.ma_dvi == "300")
                                    {
                                        object[] _params = { b_ma_kh, b_cod_kh, b_tinh_de, b_huyen_i, 0,b_lbp };
                                        dt_cc_cod = Cthuvien.dbsql.Fdt_LKE(_params, "CPN_MA_COD_SP_CT");
                                    }
                                    else
                                    {
                                        object[] _params = {b_ma_kh, b_cod_kh, b_tinh_de, b_huyen_i,0 };
                                        dt_cc_cod = Cthuvien.dbsql.Fdt_LKE(_params, "CPN_MA_COD_CT");
                                    }                                    
                                    object[] _params2 = { b_bcuoc_ch, b_cod_kh, b_tinh_de, b_huyen_i, 0 };
                                    dt_cc_cod_dtac = Cthuvien.dbsql.Fdt_LKE(_params2, "CPN_MA_COD_CT");
                                    // If a result has no row or lacks a column, the exception is
                                    // swallowed. Assignments made before the failing one stay, and
                                    // the row continues with the fees it already has.
                                    try
                                    {
                                        dt.Rows[r]["cuoc_cod"] = chuyen_int(dt_cc_cod.Rows[0]["thu_ho"].ToString());
                                        dt.Rows[r]["cuoc_ct"] = dt_cc_cod.Rows[0]["chuyen_tien"].ToString();

                                        dt.Rows[r]["cuoc_cod_dtac"] = chuyen_int(dt_cc_cod_dtac.Rows[0]["thu_ho"].ToString());
                                        dt.Rows[r]["cuoc_ct_dtac"] = dt_cc_cod_dtac.Rows[0]["chuyen_tien"].ToString();

                                        // Both COD fees are folded into the extra service fee on
                                        // each side. For example, cuoc_bs 5000 plus thu_ho 10000
                                        // plus chuyen_tien 2000 gives 17000, so the totals below
                                        // already include COD.
                                        dt.Rows[r]["cuoc_bs"] = chuyen_int(dt.Rows[r]["cuoc_bs"].ToString()) + chuyen_int(dt_cc_cod.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_cc_cod.Rows[0]["chuyen_tien"].ToString());
                                        dt.Rows[r]["cuoc_phat_bs"] = chuyen_int(dt.Rows[r]["cuoc_phat_bs"].ToString()) + chuyen_int(dt_cc_cod_dtac.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_cc_cod_dtac.Rows[0]["chuyen_tien"].ToString());

                                        //ghi chu cod
                                        string b_cod_ghi_chu = " Thu " + chuyen.CH_CSO(dt.Rows[r]["tien_hd"].ToString(), -1) + "; ";
                                        // The " Thu <amount>; " note is prepended only when
                                        // ghi_chu does not already contain it, and never for unit
                                        // 150.
                                        if ( ! dt.Rows[r]["ghi_chu"].ToString().Contains(b_cod_ghi_chu))
                                        {
                                            if (r_nsd.ma_dvi == "150")
                                            {
                                            }
                                            else
                                            {
                                                dt.Rows[r]["ghi_chu"] = b_cod_ghi_chu + " " + dt.Rows[r]["ghi_chu"].ToString();
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {

                                    }
                                    
                                }
                            }
                            
                            // From here the row's figures are recomputed from the stored strings.
                            // tong_cuoc first holds main plus extra fee and is overwritten further
                            // down once the surcharge is known.
                            b_cuoc_chinh_tam = chuyen_int(dt.Rows[r]["cuoc_chinh"].ToString());
                            b_cuoc_bs_tam = chuyen_int(dt.Rows[r]["cuoc_bs"].ToString());
                            dt.Rows[r]["tong_cuoc"] = (b_cuoc_bs_tam + b_cuoc_chinh_tam).ToString();

                            // With ppnl_dv on, the surcharge is b_phu_phi percent of main plus
                            // extra fee, rounded half away from zero; b_cuoc_ctinh_tam is
                            // subtracted first when ppnl_cod is off. With ppnl_dv off, it is a
                            // percentage of the main fee only, using Math.Round's default
                            // half-to-even. For example, main 20000, extra 5000 and b_phu_phi 15
                            // give 3750 with ppnl_dv on and 3000 with it off.
                            b_phu_phi_tam = 0d;
                            b_vat_tam = 0d;
                            b_datad_tam = 0d;
                            b_tyle_vat_tam = 0d;
                            b_cuoc_cvat_tam = b_cuoc_chinh_tam + b_cuoc_bs_tam;
                            b_bphuc_tam = double.Parse(dt.Rows[r]["cuoc_phat"].ToString());
                            //Phu phi tinh tu gt pphi
                            if (b_pp == "C")
                            {
                                if (b_cod == "C")
                                    b_phu_phi_tam = System.Math.Round(b_cuoc_cvat_tam * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                else
                                    b_phu_phi_tam = System.Math.Round((b_cuoc_cvat_tam-b_cuoc_ctinh_tam) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);

                            }
                            else
                                b_phu_phi_tam = System.Math.Round(b_cuoc_chinh_tam * b_phu_phi / 100);

                            // The VAT rate depends on the numeric form of ngay_nh: values below
                            // 20230700 set both b_vat and b_vat_dv to 10, all others to 8.
                            if (chuyen.CNG_SO(ngay_nh.Text) <20230700)
                            {
                                b_vat = 10;
                                b_vat_dv = 10;
                            }
                            else
                            {
                                b_vat = 8;
                                b_vat_dv = 8;
                            }
                            b_tyle_vat_tam = b_vat / 100;

                            // For VND, VAT is charged on fees plus surcharge and rounded to 3
                            // decimals. When b_vat_dv is 0, the extra fee is not taxed; instead
                            // bs/(10+rate*10) is added. Other currencies recompute the surcharge
                            // on main plus extra fee to 3 decimals and round VAT to 4.
                            if (ma_nt.Text == "VND")
                            {
                                if (b_vat > 0)
                                {
                                    //neu b_vat_dv>0 thu vat cho dich vu
                                    if (b_vat_dv == 0)
                                        b_vat_tam = System.Math.Round((b_cuoc_chinh_tam + b_phu_phi_tam) * b_tyle_vat_tam, 3, MidpointRounding.AwayFromZero)
                                          + System.Math.Round(b_cuoc_bs_tam / (10 + b_tyle_vat_tam * 10), 3, MidpointRounding.AwayFromZero);
                                    else
                                        b_vat_tam = System.Math.Round((b_cuoc_cvat_tam + b_phu_phi_tam) * b_tyle_vat_tam, 3, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    b_vat_tam = System.Math.Round((b_cuoc_cvat_tam + b_phu_phi_tam) / (10 + b_tyle_vat_tam * 10), 3, MidpointRounding.AwayFromZero);
                                }
                            }
                            else
                            {
                                b_phu_phi_tam = System.Math.Round(b_cuoc_cvat_tam * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                                if (b_vat > 0)
                                {
                                    b_vat_tam = System.Math.Round((b_cuoc_cvat_tam + b_phu_phi_tam) * b_tyle_vat_tam, 4, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    b_vat_tam = System.Math.Round((b_cuoc_cvat_tam + b_phu_phi_tam) / (10 + b_tyle_vat_tam * 10), 3, MidpointRounding.AwayFromZero);
                                }
                            }

                            // Revenue dthu starts as fees plus surcharge. When b_vat and b_vat_dv
                            // are above 0 the VAT is added. When b_vat_dv is 0, the extra fee
                            // enters only through the rounded term on the next branch.
                            b_datad_tam = b_cuoc_cvat_tam + b_phu_phi_tam;

                            if (b_vat > 0)
                            {
                                if (b_vat_dv > 0)
                                {
                                    b_datad_tam = b_datad_tam + b_vat_tam;
                                }
                                else
                                {
                                    b_datad_tam = b_cuoc_chinh_tam + System.Math.Round(b_cuoc_bs_tam / (10 + b_vat * 10) * 10, 0, MidpointRounding.AwayFromZero) + b_phu_phi_tam + b_vat_tam;
                                }
                            }

                            //neu khong dung vat
                            if (chk_vat.Checked == false)
                            {
                                // With chk_vat unchecked the VAT is removed from revenue. Only
                                // when b_vat is 0 are main fee, extra fee and surcharge also
                                // divided by 1 + rate before the sum is rebuilt.
                                if (b_vat == 0)
                                {
                                    b_cuoc_chinh_tam = System.Math.Round(b_cuoc_chinh_tam / (1 + b_tyle_vat_tam), 0, MidpointRounding.AwayFromZero);
                                    b_cuoc_bs_tam = System.Math.Round(b_cuoc_bs_tam / (1 + b_tyle_vat_tam), 0, MidpointRounding.AwayFromZero);
                                    b_cuoc_cvat_tam = b_cuoc_chinh_tam + b_cuoc_bs_tam;
                                    b_phu_phi_tam = System.Math.Round(b_phu_phi_tam / (1 + b_tyle_vat_tam), 0, MidpointRounding.AwayFromZero);
                                }
                                b_vat_tam = 0d;
                                b_datad_tam = b_cuoc_cvat_tam + b_phu_phi_tam;
                            }
                            // tong_cuoc ends as fees plus surcharge without VAT, and dthu as the
                            // charged total. For USD, dthu_qd converts with b_tg and rounds to
                            // whole units; for other currencies it equals dthu.
                            dt.Rows[r]["tong_cuoc"] = b_cuoc_cvat_tam + b_phu_phi_tam;
                            dt.Rows[r]["cuoc_phat"] = b_bphuc_tam;
                            dt.Rows[r]["p_phi"] = b_phu_phi_tam;

                            dt.Rows[r]["vat"] = b_vat_tam;
                            dt.Rows[r]["dthu"] = b_datad_tam;
                            if (ma_nt.Text == "USD")
                            {
                                dt.Rows[r]["dthu_qd"] = Math.Round(b_datad_tam * b_tg, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                dt.Rows[r]["dthu_qd"] = b_datad_tam;
                            }



                            dt.Rows[r]["ch_ct"] = "1";

                            if (dt.Rows[r]["cuoc_bs"].ToString() == "") dt.Rows[r]["cuoc_bs"] = "0";
                            if (dt.Rows[r]["cuoc_phat"].ToString() == "") dt.Rows[r]["cuoc_phat"] = "0";
                            if (dt.Rows[r]["cuoc_phat_bs"].ToString() == "") dt.Rows[r]["cuoc_phat_bs"] = "0";
                            // For b_560 units, a sheet doanh_thu that is neither blank nor "0"
                            // replaces the computed revenue. With VAT in VND the row is then split
                            // backwards from that total: VAT first, tong_cuoc as total minus VAT,
                            // main fee as the remainder after VAT and extra fee divided by 1 +
                            // b_phu_phi/100, and the surcharge as the rest. For example, b_phu_phi
                            // 10 with 11000 left after VAT and extra fee gives main fee 10000 and
                            // surcharge 1000.
                            if (b_560== "C")
                            {
                                if(dt.Rows[r]["doanh_thu"].ToString()!="" & dt.Rows[r]["doanh_thu"].ToString()!="0")
                                {
                                    Double tien_thu_tam = double.Parse(dt.Rows[r]["doanh_thu"].ToString());
                                    dt.Rows[r]["dthu"] =tien_thu_tam.ToString();
                                    if (ma_nt.Text == "USD")
                                    {
                                        dt.Rows[r]["dthu_qd"] = Math.Round(tien_thu_tam * b_tg, 0, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        dt.Rows[r]["dthu_qd"] = tien_thu_tam;
                                    }
                                    if (b_vat_tam>0)
                                    {
                                        if (ma_nt.Text == "VND")
                                        {
                                            b_vat_tam = System.Math.Round(tien_thu_tam / (10 + b_tyle_vat_tam * 10));
                                            dt.Rows[r]["vat"] = b_vat_tam;
                                            dt.Rows[r]["tong_cuoc"] = tien_thu_tam - b_vat_tam;
                                            b_cuoc_chinh_tam = System.Math.Round((tien_thu_tam - b_vat_tam - b_cuoc_bs_tam) / (1 + b_phu_phi / 100));
                                            dt.Rows[r]["cuoc_chinh"] = b_cuoc_chinh_tam;
                                            dt.Rows[r]["p_phi"] = tien_thu_tam - b_vat_tam - b_cuoc_bs_tam- b_cuoc_chinh_tam;
                                        }
                                        else
                                        {
                                            b_vat_tam = System.Math.Round(tien_thu_tam / (10 + b_tyle_vat_tam * 10), 2);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Vouchers not yet completed keep the sheet's identifying data, but
                            // every fee, VAT and revenue field is set to "0", and blank weights
                            // become "0" too.
                            dt.Rows[r]["so_cod"] = dt.Rows[r]["so_hieu"];
                            dt.Rows[r]["so_hd"] = dt.Rows[r]["so_hieu"];
                            dt.Rows[r]["cuoc_cod"] = "0";
                            dt.Rows[r]["cuoc_ct"] = "0";
                            dt.Rows[r]["cuoc_cod_dtac"] = "0";
                            dt.Rows[r]["cuoc_ct_dtac"] = "0";
                            dt.Rows[r]["cuoc_bs"] = "0";
                            dt.Rows[r]["cuoc_phat_bs"] = "0";
                            dt.Rows[r]["tong_cuoc"] = "0";
                            dt.Rows[r]["cuoc_phat"] = "0";
                            dt.Rows[r]["p_phi"] = "0";

                            dt.Rows[r]["vat"] = "0";
                            dt.Rows[r]["dthu_qd"] = "0";
                            dt.Rows[r]["dthu"] = "0";
                            if(dt.Rows[r]["kluong"].ToString().Trim()=="")
                            {
                                dt.Rows[r]["kluong"]= "0";
                            }
                            if (dt.Rows[r]["kluong_qd"].ToString().Trim() == "")
                            {
                                dt.Rows[r]["kluong_qd"] = "0";
                            }
                            dt.Rows[r]["cuoc_hx"] = "0";
                            dt.Rows[r]["cuoc_chinh"] = "0";
                            dt.Rows[r]["tien_hd"] = "0";
                            dt.Rows[r]["ch_ct"] = "1";
                            dt.Rows[r]["cuoc_bs"] =  "0"; 
                            dt.Rows[r]["cuoc_phat"] = "0";
                            dt.Rows[r]["cuoc_phat_bs"] = "0";
                           

                        }
                    }
                    catch (Exception e)
                    {
                        // This message reports r+2, while the checks above report r or r+1. The
                        // return leaves the grid unchanged.
                        MessageBox.Show(e.Message + " lỗi dòng " + (r + 2).ToString());
                        return;
                    }
                }

                // The voucher name and import date are set to today only after every row is
                // priced, so the pricing above used the earlier ngay_nh value.
                ten_ctu.Text = "Nhap tu dong" + DateTime.Now.ToString("dd/MM/yyyy");
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                // doanh_thu was needed only for the revenue override and is dropped before display
                // for b_560 units.
                if (b_560=="C")
                {
                    Cthuvien.bang.P_BO_COT(ref dt, "doanh_thu");
                }
                // The finished table is copied into ultraDataSource1 and bound to gr_lke before
                // gr_sua, chung_tu_tong and P_DAT_STT run on that grid. btnchon is shown and
                // b_excel is set to "C" in between.
                Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = true;
                b_excel = "C";
                gr_sua(gr_lke);
                chung_tu_tong(gr_lke);
                Cthuvien.grid2.P_DAT_STT(gr_lke);
            }
            catch (Exception e1)
            {
                // Errors outside the per-row catch end here with only the message shown, for
                // example an unreadable file, no Sheet1, or a failing procedure call.
                MessageBox.Show(e1.Message);
            }


        }
        /// <summary>
        /// Looks up the main fee for one shipment as a string. The zone comes from
        /// khaithac.cuoc_vung, with b_huyenC 1 only when b_huyen is exactly "1". The product type
        /// is passed as the zone key only when the vung_sp setting is "C"; otherwise "K" is passed.
        /// The first cell of CPN_GTRI_CUOC_CHINH_1 is returned, or "" when it returns no rows, so
        /// callers must test for "" before parsing.
        /// </summary>
        private string tinh_cuoc_chinh(string b_tinh, string b_huyen, string b_kl, string b_bcuoc, string b_lbp, string b_ma_kh)
        {
            string c_cuoc;
            se.se_nsd r_nsd = se.Fse_KTRA();
            string r_dviC = r_nsd.ma_dvi;
            string r_vung_sp = "K";
            if (lenh.FQL_KTRA("vung_sp") == "C")
            {
                r_vung_sp = b_lbp;
            }
            int b_huyenC = 0;
            if (b_huyen == "1")
                b_huyenC = 1;
            string r_v_cuoc = khaithac.cuoc_vung(1, r_vung_sp, r_dviC, b_tinh, b_huyenC, 0, b_ma_kh);
            object[] _params = { b_bcuoc, b_lbp, b_kl, r_v_cuoc};
            DataTable r_cuoc_chinh = Cthuvien.dbsql.Fdt_LKE(_params, "CPN_GTRI_CUOC_CHINH_1");
            if (r_cuoc_chinh.Rows.Count > 0)
                c_cuoc = r_cuoc_chinh.Rows[0][0].ToString();
            else
                c_cuoc = "";
            return c_cuoc;
        }
        /// <summary>
        /// For a non-empty b_tso this returns the CPN_TSC_GT result. For "" it makes no database
        /// call and returns a new DataTable with no columns or rows, so callers must check
        /// Rows.Count before reading a cell.
        /// </summary>
        private DataTable tinh_cuoc_bs(string b_tso)
        {
            DataTable dt_kq = new DataTable();
            if (b_tso != "")
            {
                object[] _params = { b_tso};
                dt_kq = Cthuvien.dbsql.Fdt_LKE(_params, "CPN_TSC_GT");
            }

            return dt_kq;
        }
    }
}
