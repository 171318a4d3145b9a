/*
 * Imports a batch of bills from an Excel sheet into the form's grid and prices each row. nhap_file
 * asks for a file and reads Sheet1 over OLE DB, with a column list chosen by the user's unit code
 * (ma_dvi) and by b_kieu_cty. It copies everything into an all-string table and reshapes the
 * columns through the bang helpers. When the status is "Hoàn thành", it then validates each row
 * and computes the main, supplementary and COD charges, surcharge, VAT and revenue from database
 * lookups. The steps read and write form-level fields (b_file_bstt, b_phu_phi, b_vat, b_vat_dv,
 * b_tg, b_id_dong_moi), and the result is bound to gr_lke through ultraDataSource1.
 * tinh_cuoc_chinh and tinh_cuoc_bs are separate lookups: one finds a region and then a main price,
 * the other fetches parameters for a supplementary charge.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Data.OleDb;
using QuameFen.Classes;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ds : fnhap
    {
        // nhap tu file excel 
        private void nhap_file()
        {
            // These form fields are reset before the file dialog opens, so they change even when
            // the user cancels. b_so_id_sdbs mirrors b_file_bstt as the string "1" or "0".
            b_so_id_ctu = "0";
            // b_lbp2 = "C" turns on the doanh_thu revenue override in the pricing loop and the
            // removal of that column before binding. luu31 = "K" means the sheet was opened with
            // HDR=NO, so the first data row must be promoted to column names after loading.
            string b_lbp2 = "K";
            string luu31 = "K";
            if (b_file_bstt == 1)
            {
                b_so_id_sdbs = "1";
            }
            else b_so_id_sdbs = "0";
            se.se_nsd pse_nsd = se.Fse_KTRA();
            // The units that set b_lbp2 here are the same ones whose query further down also
            // selects doanh_thu, which the revenue override reads.
            if (pse_nsd.ma_dvi == "180" || pse_nsd.ma_dvi == "181" || pse_nsd.ma_dvi == "182" || pse_nsd.ma_dvi == "183" || pse_nsd.ma_dvi == "184" || pse_nsd.ma_dvi == "185")
            {
                b_lbp2 = "C";
            }
            string filePath = string.Empty;
            DataTable dt_loi1 = new DataTable();
            System.Windows.Forms.OpenFileDialog openfileloc = new OpenFileDialog();
            // Both .xls and .xlsx are offered. If the dialog is cancelled, filePath stays empty
            // and the method returns without touching the grid.
            openfileloc.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            openfileloc.Title = "Select a Excel file";

            if (openfileloc.ShowDialog() == System.Windows.Forms.DialogResult.OK) filePath = openfileloc.FileName;

            if (filePath == string.Empty) return;
            try
            {
                // lay du lieu exel
                System.Data.OleDb.OleDbConnection connection = new System.Data.OleDb.OleDbConnection();
                // An .xlsx file from unit "210" is opened with HDR=NO, so the provider names the
                // columns F1, F2 and so on, and luu31 stays "K". Other files use the provider's
                // default header handling and set luu31 to "C". IMEX=1 with ImportMixedTypes=Text
                // makes mixed columns come back as text.
                if (filePath.Contains("xlsx") & pse_nsd.ma_dvi == "210")
                {
                    connection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;TypeGuessRows=100;ImportMixedTypes=Text\";";
                }
                else if (filePath.Contains("xlsx"))
                {
                    connection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath + ";Extended Properties=\"Excel 12.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    luu31 = "C";
                }
                else
                {
                    // Legacy .xls files go through the Jet 4.0 provider with the Excel 8.0 format.
                    connection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + ";Extended Properties=\"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    luu31 = "C";
                }
                // The query checks below are independent ifs, so the last one that matches wins.
                // For example, b_kieu_cty "740" with ma_dvi "920" ends up with the 920 query,
                // which adds cuoc_phat.
                System.Data.OleDb.OleDbDataAdapter adp = new System.Data.OleDb.OleDbDataAdapter();
                if (b_kieu_cty == "" || b_kieu_cty == "200")
                {
                    adp = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", connection);
                }
                if (b_kieu_cty == "740")
                {
                    // ten_nn is aliased to ten_kh so later code always finds ten_kh. Unit "160"
                    // reads a ten_kh column directly instead.
                    adp = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", connection);
                    if (pse_nsd.ma_dvi == "160")
                    {
                        adp = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", connection);
                    }
                }
                // 13/3/2015
                if (pse_nsd.ma_dvi == "920")
                {
                    adp = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia,cuoc_phat from  [Sheet1$]", connection);
                }
                // 27/10 quangnam
                if (pse_nsd.ma_dvi == "180" || pse_nsd.ma_dvi == "181" || pse_nsd.ma_dvi == "182" || pse_nsd.ma_dvi == "182" || pse_nsd.ma_dvi == "183" || pse_nsd.ma_dvi == "184" || pse_nsd.ma_dvi == "185")
                {
                    // These units also read doanh_thu, the sheet revenue used by the b_lbp2
                    // override.
                    adp = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia, doanh_thu from [Sheet1$] ", connection);
                }
                //so 19/7/2019
                if (pse_nsd.ma_dvi == "150" || pse_nsd.ma_dvi == "330" || pse_nsd.ma_dvi == "360" || pse_nsd.ma_dvi == "850") // so
                {
                    // These units also read dien_thoai, which is merged into dchi further down.
                    adp = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dien_thoai, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from [Sheet1$] ", connection);
                }
                if (pse_nsd.ma_dvi == "310")  // vt
                {
                    // Unit "310" places dien_thoai into the phong column instead of keeping it
                    // separate.
                    adp = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, dien_thoai as phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", connection);
                }
                //28/8/19
                if (pse_nsd.ma_dvi == "631")
                {
                    adp = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", connection);
                }
                // end 
                adp.Fill(dt_loi1);
                // chi kieu chuoi
                System.Data.DataTable dtdkiem = dt_loi1.Clone();
                for (int i = 0; i < dtdkiem.Columns.Count; i++)
                {
                    dtdkiem.Columns[i].DataType = typeof(System.String);

                }
                foreach (System.Data.DataRow row in dt_loi1.Rows)
                {
                    dtdkiem.ImportRow(row);
                }
                // With HDR=NO the first row holds the real headers, so its cells become the column
                // names and the row is removed. A blank or repeated header cell makes the rename
                // throw, and the outer catch reports it.
                if (luu31 == "K")
                {
                    for (int j = 0; j < dtdkiem.Columns.Count; j++)
                    {

                        dtdkiem.Columns[j].ColumnName = dtdkiem.Rows[0][j].ToString();
                    }
                    dtdkiem.Rows.RemoveAt(0);
                }
                // This has to run while the column is still called so_bill; it is renamed to
                // so_hieu a few lines below.
                if (b_file_bstt == 1)
                {
                    bang.P_DON(ref dtdkiem, "so_bill");
                }
                // chuyen data
                // 30/7/18 dt dac biet do dthu, dien thoai lai vao dchi
                if (pse_nsd.ma_dvi == "150" || pse_nsd.ma_dvi == "330" || pse_nsd.ma_dvi == "360" || pse_nsd.ma_dvi == "850")
                {
                    for (int i = 0; i < dtdkiem.Rows.Count; i++)
                    {
                        if (dtdkiem.Rows[i]["dien_thoai"].ToString().Trim() != "") dtdkiem.Rows[i]["dchi"] = dtdkiem.Rows[i]["dien_thoai"].ToString().Trim() + "***" + dtdkiem.Rows[i]["dchi"].ToString().Trim();
                    }
                }
                bang.P_BO_COT(ref dtdkiem, "stt,so_bill,bill_dtac,loai_bp,ma_kh,ten_kh,phong,tinh,dchi,huyen,kluong,dv,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu,cuoc_phat", 1);
                // The sheet's ghi_chu text travels under the name cuoc_chinh. During validation it
                // is copied back into the new ghi_chu column before cuoc_chinh is overwritten with
                // the computed main charge.
                bang.P_DOI_TENCOL(ref dtdkiem, "ghi_chu", "cuoc_chinh");
                // Both renames share one try with an empty catch. If the dv rename fails, so_bill
                // is not renamed either, and the import continues.
                try
                {
                    bang.P_DOI_TENCOL(ref dtdkiem, "dv", "vung_sau");
                    bang.P_DOI_TENCOL(ref dtdkiem, "so_bill", "so_hieu");
                }
                catch { }
                // tuphat
                if (trang_thai.Text == "Hoàn thành")
                {
                    // bill thu
                    if (b_file_bstt == 0)
                    {
                        bang.P_DON(ref dtdkiem, "ma_kh");
                    }
                }
                // Rows with both ma_kh and so_hieu blank get the marker "xoa", and P_BO_HANG is
                // called with that same marker right after. Other rows get ma_kh uppercased. pt_tt
                // is trimmed and uppercased, so lowercase p, t or c still pass the payment-type
                // check later.
                for (int i = 0; i < dtdkiem.Rows.Count; i++)
                {
                    if (dtdkiem.Rows[i]["ma_kh"].ToString().Trim() == "" && dtdkiem.Rows[i]["so_hieu"].ToString().Trim() == "")
                    {
                        dtdkiem.Rows[i]["ma_kh"] = "xoa";
                    }
                    else
                    {
                        dtdkiem.Rows[i]["ma_kh"] = dtdkiem.Rows[i]["ma_kh"].ToString().ToUpper();
                    }
                    dtdkiem.Rows[i]["pt_tt"] = dtdkiem.Rows[i]["pt_tt"].ToString().Trim().ToUpper();
                }
                bang.P_BO_HANG(ref dtdkiem, "ma_kh", "xoa");

                // them cot

                dtdkiem.Columns.Add("cot_1");
                dtdkiem.Columns.Add("cuoc_bs");
                dtdkiem.Columns.Add("p_phi");
                dtdkiem.Columns.Add("tong_cuoc", typeof(System.String));
                dtdkiem.Columns.Add("vat");
                dtdkiem.Columns.Add("dthu");
                dtdkiem.Columns.Add("ghi_chu");
                dtdkiem.Columns.Add("ch_ct");
                dtdkiem.Columns.Add("so_id");
                dtdkiem.Columns.Add("ma_dvi");
                dtdkiem.Columns.Add("ma_dvi_htai");
                dtdkiem.Columns.Add("ten_ctu");
                dtdkiem.Columns.Add("so_id_ctu");
                dtdkiem.Columns.Add("ngay_ht");
                dtdkiem.Columns.Add("nsd");
                dtdkiem.Columns.Add("bang_cuoc");
                // The "920" query already selects cuoc_phat, so adding it again throws a
                // duplicate-name error. The empty catch lets that case continue.
                try
                {
                    dtdkiem.Columns.Add("cuoc_phat");
                }
                catch { }
                dtdkiem.Columns.Add("cuoc_phat_bs");

                dtdkiem.Columns.Add("c_k");
                dtdkiem.Columns.Add("ma_tinh");
                dtdkiem.Columns.Add("dthu_qd");
                dtdkiem.Columns.Add("cuoc_hx");

                dtdkiem.Columns.Add("knoi");
                dtdkiem.Columns.Add("so_cod");
                dtdkiem.Columns.Add("tien_hd");
                dtdkiem.Columns.Add("so_hd");
                dtdkiem.Columns.Add("cuoc_cod");
                dtdkiem.Columns.Add("cuoc_ct");
                dtdkiem.Columns.Add("cuoc_cod_dtac");
                dtdkiem.Columns.Add("cuoc_ct_dtac");

                // doi vi tri
                bang.P_DOI_VTRI(ref dtdkiem, "ten_kh", "phong");
                bang.P_DOI_VTRI(ref dtdkiem, "ten_kh", "tinh");
                bang.P_DOI_VTRI(ref dtdkiem, "cuoc_bs", "pt_tt");
                bang.P_DOI_VTRI(ref dtdkiem, "p_phi", "kluong_qd");
                bang.P_DOI_VTRI(ref dtdkiem, "tong_cuoc", "ng_nhan");
                bang.P_DOI_VTRI(ref dtdkiem, "vat", "ng_phat");
                bang.P_DOI_VTRI(ref dtdkiem, "dthu", "khai_gia");
                bang.P_DOI_VTRI(ref dtdkiem, "ghi_chu", "cot_1");

                // bo cot
                bang.P_BO_COT(ref dtdkiem, "cot_1");
                // The table name is set here because bang_xml may serialise the table right after,
                // in supplementary mode.
                dtdkiem.TableName = "bill";
                // phan tich bill dich vu bo sung 3/5/21
                if (b_file_bstt == 1)
                {
                    // In supplementary mode the whole table is sent to CPN_BSTT_EXCEL_NH, and the
                    // returned table replaces dtdkiem. Every later step therefore relies on that
                    // result having the same column names.
                    string lbp_xml = bang.bang_xml(dtdkiem);
                    DataTable bbp_xml = dbsql.Fdt_LKE(lbp_xml, "CPN_BSTT_EXCEL_NH");
                    dtdkiem = bbp_xml;
                }

                // test loi
                string tinhgui_chn = "K";
                int do_dai = 0;
                int do_dai1 = 0;
                if (trang_thai.Text == "Hoàn thành")
                {

                    for (int i = 0; i < dtdkiem.Rows.Count; i++)
                    {
                        if (i == 0)
                        {
                            do_dai1 = dtdkiem.Rows[i]["tinh"].ToString().Length;
                        }
                        do_dai = dtdkiem.Rows[i]["tinh"].ToString().Length;
                        if (do_dai1 == 3 && do_dai == 2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + i);
                            return;
                        }

                        if (do_dai1 == 2 && do_dai != 2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + i);
                            return;
                        }
                        if (do_dai == 2)
                        {
                            tinhgui_chn = "C";
                        }


                        // Restores the sheet's original note into ghi_chu before cuoc_chinh is
                        // reused for the computed charge.
                        dtdkiem.Rows[i]["ghi_chu"] = dtdkiem.Rows[i]["cuoc_chinh"].ToString();
                        try
                        {
                            // COD is rounded to a whole number. A bad value only shows a message
                            // here and the loop goes on; the later int.Parse in the pricing loop
                            // is what stops the import.
                            dtdkiem.Rows[i]["cod"] = Math.Round(Double.Parse(dtdkiem.Rows[i]["cod"].ToString()));
                        }
                        catch
                        {
                            MessageBox.Show("loi:tien cod bill thu " + (i + 1).ToString() + ":loi");
                        }
                        string huyen = dtdkiem.Rows[i]["huyen"].ToString();
                        // huyen must be exactly "0" or "1", because it is later parsed with
                        // int.Parse and passed to the tariff lookups as an integer flag.
                        if (huyen != "0" && huyen != "1")
                        {
                            MessageBox.Show("loi:thong tin huyen xa bill " + (i + 1).ToString() + ":loi");
                            return;
                        }
                        string pt_tt = dtdkiem.Rows[i]["pt_tt"].ToString().Trim();
                        // Only P, T and C are accepted as payment types, compared after the
                        // earlier trim and uppercasing.
                        if (pt_tt != "P" && pt_tt != "T" && pt_tt != "C")
                        {
                            MessageBox.Show("loi:thong tin thanh toan " + (i + 1).ToString() + ":loi");
                            return;
                        }
                    } // end for
                } // end if
                  // end tuphat

                // end test
                DataTable dt_dulich = dtdkiem.Copy();
                bang.P_BO_COT(ref dt_dulich, new string[] { "so_hieu", "khai_gia" }, 1);
                bang.P_BO_COT(ref dtdkiem, "khai_gia");
                // chuyen qua the hien
                bang.P_CH_GTRI(ref dtdkiem, "cuoc_chinh", "ghi_chu");

                string ma_kh_chn = "";

                int huyen_chn = 0;

                // The tariff code defaults to the ma_bcuoc selection and is overridden for
                // b_kieu_cty "740" and units "530" and "630". It is stored as bang_cuoc and also
                // keys the partner-side COD lookup.
                string loai_bp_chn = ma_bcuoc.SelectedValue.ToString();
                if (b_kieu_cty == "740") loai_bp_chn = "TUPHAT";
                if (pse_nsd.ma_dvi == "530") loai_bp_chn = "VP";
                if (pse_nsd.ma_dvi == "630") loai_bp_chn = "ASEAN";

                // 29/12/2017 dthu phai hop le khi nhap bill thu
                if (trang_thai.Text == "Hoàn thành")
                {
                    bang.P_DON(ref dtdkiem, "ma_kh"); // loai bp cod
                }

                // raldavex nam nhieu hinh thuc tinh cuoc 22/5
                string ppnl_dv = "K";
                string ppnl_cod = "K";
                if (lenh.FQL_KTRA("ppnl_dv") == "C") ppnl_dv = "C";
                if (lenh.FQL_KTRA("ppnl_cod") == "C") ppnl_cod = "C";

                // Rows whose so_id is "0" or blank get consecutive temporary ids starting at
                // 10001, e.g. three such rows receive 10001, 10002 and 10003. The counter is a
                // form field, so it keeps its final value after the import.
                b_id_dong_moi = 10001;
                for (int i = 0; i < dtdkiem.Rows.Count; i++)
                {
                    try
                    {

                        if (dtdkiem.Rows[i]["so_id"].ToString() == "0" || dtdkiem.Rows[i]["so_id"].ToString().Trim() == "")
                        {
                            dtdkiem.Rows[i]["so_id"] = b_id_dong_moi;
                            b_id_dong_moi++;
                        }

                        string tinh_chn = dtdkiem.Rows[i]["tinh"].ToString().Trim();
                        if (tinh_chn != "")
                        {
                            DataTable dtmatinh = new DataTable();
                            // Three-character province values are mapped through
                            // CPN_MA_TINH_MA_BCHINH, and the first cell of the result goes into
                            // ma_tinh. Two-character values are stored as they are. An empty
                            // lookup result throws on Rows[0] and stops the import with the row
                            // number.
                            if (tinhgui_chn == "K")
                            {
                                dtmatinh = dbsql.Fdt_LKE(tinh_chn, "CPN_MA_TINH_MA_BCHINH");
                            }
                            string tinh_gui = tinh_chn;
                            try
                            {
                                if (tinhgui_chn == "K")
                                {
                                    tinh_gui = dtmatinh.Rows[0][0].ToString();

                                }
                                dtdkiem.Rows[i]["ma_tinh"] = tinh_gui;
                            }
                            catch
                            {
                                MessageBox.Show("Lỗi:mã tỉnh dòng" + (i + 1).ToString());
                                return;
                            }
                        } // end if ma tinh trong 
                        // tinh cuoc chinh
                        if (trang_thai.Text == "Hoàn thành")
                        {
                            // Pricing runs only when the status is "Hoàn thành". Each failed check
                            // here shows a message and returns, so nothing is bound to the grid.
                            dtdkiem.Rows[i]["bang_cuoc"] = loai_bp_chn;
                            ma_kh_chn = dtdkiem.Rows[i]["ma_kh"].ToString();
                            // For unit "190", the customer code from the sheet is passed through
                            // P_HOI_MA_kh before it is looked up.
                            if (pse_nsd.ma_dvi == "190")
                            {
                                ma_kh_chn = P_HOI_MA_kh(ma_kh_chn);
                            }
                            // The customer must exist according to CPN_MA_KH_TEN. An empty result
                            // stops the whole import.
                            DataTable dtma_kh = dbsql.Fdt_LKE(ma_kh_chn, "CPN_MA_KH_TEN");
                            if (dtma_kh.Rows.Count > 0)
                            {

                            }
                            else
                            {
                                MessageBox.Show("loi: Mã kh " + ma_kh_chn + " chưa khai báo");
                                return;
                            }
                            string loai_bp_chn1 = dtdkiem.Rows[i]["loai_bp"].ToString();
                            //  raldavex nam nhieu hinh thuc tinh cuoc 22/5
                            if (loai_bp_chn1 == "")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dtdkiem.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                                return;
                            }
                            // end test
                            huyen_chn = int.Parse(dtdkiem.Rows[i]["huyen"].ToString());
                            // vung_sau holds the sheet's dv value. "0" is treated as no
                            // supplementary service.
                            string cuoc_bs = dtdkiem.Rows[i]["vung_sau"].ToString();
                            if (cuoc_bs == "0") cuoc_bs = "";
                            string kluong_chn = dtdkiem.Rows[i]["kluong"].ToString();
                            // With no local named tinh_gui in scope here, this reads the Text of
                            // the form's tinh_gui control, not the province mapped for this row.
                            string tbuu_cuc = tinh_gui.Text;
                            int check_ck = 0;
                            if (tinhgui_chn == "C") check_ck = 1;
                            // The voucher date is the ngay_nh text as it is before the import. It
                            // is only overwritten with today's date after this loop finishes.
                            int b_ngay = chuyen.CNG_SO(ngay_nh.Text);
                            // The result's column 0 is the main charge, column 2 the surcharge
                            // percentage and column 4 cuoc_hx. A main charge of "0" means no
                            // tariff is declared for this bill, and the import stops.
                            DataTable dt_cuocchinh_chn = P_CUOC_CHINH(1, ma_kh_chn, loai_bp_chn, loai_bp_chn1, kluong_chn, tinh_chn, huyen_chn, check_ck, tbuu_cuc, b_ngay);
                            if (dt_cuocchinh_chn.Rows[0][0].ToString() == "0")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dtdkiem.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước");
                                return;
                            }
                            dtdkiem.Rows[i]["cuoc_chinh"] = dt_cuocchinh_chn.Rows[0][0].ToString();
                            dtdkiem.Rows[i]["cuoc_hx"] = dt_cuocchinh_chn.Rows[0][4].ToString();
                            b_phu_phi = chuyen.OBJ_N(dt_cuocchinh_chn.Rows[0][2].ToString());

                            // end cuoc chinh

                            // tinh cuoc bo sung
                            // kiem tra bang cuoc ngoai tuyen 
                            string cuoc_hx_chn = tinh_gui.Text;

                            // A positive number in dv is taken directly as the supplementary
                            // amount, and vung_sau is cleared to "0". For example, "15000" gives
                            // cuoc_bs 15000. Anything else, such as a service code, goes to
                            // P_CUOC_DV in mode 2. There, a result with a single column carries an
                            // error in its "loi" field and stops the import.
                            if (cuoc_bs != "" && cuoc_bs != "0")
                            {
                                int a_tg = 0;
                                try
                                {
                                    a_tg = chuyen_int(cuoc_bs);

                                }
                                catch { }
                                if (a_tg > 0)
                                {
                                    dtdkiem.Rows[i]["cuoc_bs"] = a_tg;
                                    dtdkiem.Rows[i]["vung_sau"] = "0";
                                }
                                else
                                {

                                    DataTable dtcuocbs_chn = P_CUOC_DV(2, ma_kh_chn, loai_bp_chn, cuoc_bs, kluong_chn, tinh_chn, huyen_chn, check_ck, "0", "0", cuoc_hx_chn, b_ngay);
                                    if (dtcuocbs_chn.Rows.Count > 0)
                                    {
                                        if (dtcuocbs_chn.Columns.Count == 1)
                                        {
                                            MessageBox.Show(dtcuocbs_chn.Rows[0]["loi"].ToString());
                                            return;
                                        }
                                        dtdkiem.Rows[i]["cuoc_bs"] = dtcuocbs_chn.Rows[0][0].ToString();
                                        dtdkiem.Rows[i]["cuoc_phat_bs"] = dtcuocbs_chn.Rows[0][1].ToString();
                                    }
                                }
                            }
                            // end tinh bo sung   
                            // tinh thu cod
                            if (dtdkiem.Rows[i]["cod"].ToString() != "0")
                            {
                                int tien_codn = 0;
                                string so_hieu_chn = dtdkiem.Rows[i]["so_hieu"].ToString();
                                try
                                {
                                    tien_codn = int.Parse(dtdkiem.Rows[i]["cod"].ToString());
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("loi:tien cod dong " + i.ToString() + ":loi");
                                    return;
                                }
                                dtdkiem.Rows[i]["so_cod"] = so_hieu_chn;
                                dtdkiem.Rows[i]["tien_hd"] = dtdkiem.Rows[i]["cod"].ToString();
                                dtdkiem.Rows[i]["so_hd"] = so_hieu_chn;
                                DataTable dt_thuho_chn = new DataTable();
                                DataTable dt_thuho_dtac = new DataTable();

                                // Only a positive COD is priced. The customer's COD tariff
                                // includes the product type for the listed units and unit "300".
                                // The partner tariff is keyed on loai_bp_chn instead of the
                                // customer.
                                if (tien_codn > 0)
                                {
                                    if (pse_nsd.ma_dvi == "181" || pse_nsd.ma_dvi == "180" || pse_nsd.ma_dvi == "182" || pse_nsd.ma_dvi == "183" || pse_nsd.ma_dvi == "184" || pse_nsd.ma_dvi == "185" || pse_nsd.ma_dvi == "300")
                                    {
                                        dt_thuho_chn = dbsql.Fdt_LKE(new object[] { ma_kh_chn, tien_codn, tinh_chn, huyen_chn, 0, loai_bp_chn1 }, "CPN_MA_COD_SP_CT");
                                    }
                                    else
                                    {
                                        dt_thuho_chn = dbsql.Fdt_LKE(new object[] { ma_kh_chn, tien_codn, tinh_chn, huyen_chn, 0 }, "CPN_MA_COD_CT");
                                    }
                                    dt_thuho_dtac = dbsql.Fdt_LKE(new object[] { loai_bp_chn, tien_codn, tinh_chn, huyen_chn, 0 }, "CPN_MA_COD_CT");

                                    //  chuyen tien
                                    try
                                    {
                                        dtdkiem.Rows[i]["cuoc_cod"] = chuyen_int(dt_thuho_chn.Rows[0]["thu_ho"].ToString());
                                        dtdkiem.Rows[i]["cuoc_ct"] = dt_thuho_chn.Rows[0]["chuyen_tien"].ToString();

                                        dtdkiem.Rows[i]["cuoc_cod_dtac"] = chuyen_int(dt_thuho_dtac.Rows[0]["thu_ho"].ToString());
                                        dtdkiem.Rows[i]["cuoc_ct_dtac"] = dt_thuho_dtac.Rows[0]["chuyen_tien"].ToString();
                                        // COD collection and transfer fees are folded into the
                                        // supplementary charges. For example, cuoc_bs 5000 plus
                                        // thu_ho 10000 plus chuyen_tien 3000 gives 18000; the
                                        // partner figures are added into cuoc_phat_bs the same
                                        // way. If either lookup returns no rows, the empty catch
                                        // leaves the row partly updated.
                                        dtdkiem.Rows[i]["cuoc_bs"] = chuyen_int(dtdkiem.Rows[i]["cuoc_bs"].ToString()) + chuyen_int(dt_thuho_chn.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_thuho_chn.Rows[0]["chuyen_tien"].ToString());
                                        dtdkiem.Rows[i]["cuoc_phat_bs"] = chuyen_int(dtdkiem.Rows[i]["cuoc_phat_bs"].ToString()) + chuyen_int(dt_thuho_dtac.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_thuho_dtac.Rows[0]["chuyen_tien"].ToString());
                                        // thu cod 
                                        string thu_ho = " Thu " + chuyen.CH_CSO(dtdkiem.Rows[i]["tien_hd"].ToString(), -1) + "; ";
                                        if (!dtdkiem.Rows[i]["ghi_chu"].ToString().Contains(thu_ho))
                                        {
                                            if (pse_nsd.ma_dvi == "150") { }
                                            else
                                            {
                                                dtdkiem.Rows[i]["ghi_chu"] = thu_ho + " " + dtdkiem.Rows[i]["ghi_chu"].ToString();
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {

                                    }
                                }
                            }
                            // ket thu
                            double dTcuoc_chinh = chuyen_int(dtdkiem.Rows[i]["cuoc_chinh"].ToString());
                            double dTcuoc_bs = chuyen_int(dtdkiem.Rows[i]["cuoc_bs"].ToString());
                            dtdkiem.Rows[i]["tong_cuoc"] = (dTcuoc_bs + dTcuoc_chinh).ToString();
                            double dTong = 0;
                            double dgtgt = 0;
                            double dth = 0;
                            double dthu = 0;
                            double b_tgiann = dTcuoc_chinh + dTcuoc_bs;
                            double dphat = 0;
                            try
                            {
                                dphat = Double.Parse(dtdkiem.Rows[i]["cuoc_phat"].ToString());
                            }
                            catch { }
                            // With ppnl_dv = "C", the surcharge is (main + supplementary) ×
                            // b_phu_phi / 100, rounded half away from zero. Otherwise it is main ×
                            // b_phu_phi / 100, using Math.Round's default to-even rounding.
                            // Example: main 20000, supplementary 5000, 10 percent gives 2500 or
                            // 2000.
                            if (ppnl_dv == "C")
                            {
                                if (ppnl_cod == "C") dTong = Math.Round((b_tgiann) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                else dTong = Math.Round((b_tgiann - dth) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);

                            }
                            else dTong = Math.Round(dTcuoc_chinh * b_phu_phi / 100);
                            // In VND with b_vat > 0 and b_vat_dv == 0, main charge plus surcharge
                            // are taxed at a tenth, while the supplementary charge is treated as
                            // VAT-inclusive and taxed at one eleventh. Example: main 20000,
                            // surcharge 2000, supplementary 5500 gives 2200 + 500 = 2700. When
                            // b_vat is not positive, the whole amount is treated as VAT-inclusive
                            // and divided by 11.
                            if (ma_nt.Text == "VND")
                            {
                                if (b_vat > 0)
                                {
                                    if (b_vat_dv == 0) dgtgt = Math.Round((dTcuoc_chinh + dTong) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(dTcuoc_bs / 11, 0, MidpointRounding.AwayFromZero);
                                    else dgtgt = Math.Round((b_tgiann + dTong) / 10, 0, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    dgtgt = Math.Round((b_tgiann + dTong) / 11, 0, MidpointRounding.AwayFromZero);
                                }
                            }
                            else
                            {
                                // Other currencies recompute the surcharge on the full base to 2
                                // decimals. VAT is taken as a tenth to 4 decimals, or as an
                                // eleventh to 2 decimals.
                                dTong = Math.Round(b_tgiann * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                                if (b_vat > 0)
                                {
                                    dgtgt = Math.Round((b_tgiann + dTong) / 10, 4, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    dgtgt = Math.Round((b_tgiann + dTong) / 11, 2, MidpointRounding.AwayFromZero);
                                }
                            }
                            // Revenue is base plus surcharge. With b_vat > 0 and b_vat_dv > 0 the
                            // VAT is added. With b_vat_dv == 0 the supplementary charge is taken
                            // net of VAT. Continuing the example: 20000 + 5000 + 2000 + 2700 =
                            // 29700.
                            dthu = b_tgiann + dTong;
                            if (b_vat > 0)
                            {
                                if (b_vat_dv > 0) dthu += dgtgt;
                                else dthu = dTcuoc_chinh + Math.Round(dTcuoc_bs / 11 * 10, 0, MidpointRounding.AwayFromZero) + dTong + dgtgt;
                            }
                            // 3/6/18 trường hợp không có nhập vat
                            if (chk_vat.Checked == false)
                            {
                                if (b_vat == 0)
                                {
                                    dTcuoc_chinh = Math.Round(dTcuoc_chinh / 1.1, 0, MidpointRounding.AwayFromZero);
                                    dTcuoc_bs = Math.Round(dTcuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                                    b_tgiann = dTcuoc_chinh + dTcuoc_bs;
                                    dTong = Math.Round(dTong / 1.1, 0, MidpointRounding.AwayFromZero);
                                }
                                dgtgt = 0;
                                dthu = b_tgiann + dTong;
                            }
                            dtdkiem.Rows[i]["tong_cuoc"] = b_tgiann + dTong;
                            dtdkiem.Rows[i]["cuoc_phat"] = dphat;
                            dtdkiem.Rows[i]["p_phi"] = dTong;
                            dtdkiem.Rows[i]["vat"] = dgtgt;
                            dtdkiem.Rows[i]["dthu"] = dthu;
                            // USD revenue is converted with the form rate b_tg and rounded to a
                            // whole number. Every other currency copies dthu unchanged.
                            if (ma_nt.Text == "USD")
                            {
                                dtdkiem.Rows[i]["dthu_qd"] = Math.Round(dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                dtdkiem.Rows[i]["dthu_qd"] = dthu;
                            }
                            dtdkiem.Rows[i]["ch_ct"] = "1";
                            if (dtdkiem.Rows[i]["cuoc_bs"].ToString() == "") dtdkiem.Rows[i]["cuoc_bs"] = "0";
                            if (dtdkiem.Rows[i]["cuoc_phat"].ToString() == "") dtdkiem.Rows[i]["cuoc_phat"] = "0";
                            if (dtdkiem.Rows[i]["cuoc_phat_bs"].ToString() == "") dtdkiem.Rows[i]["cuoc_phat_bs"] = "0";
                            // 22.8.17 ke khai tinh thue va phi theo doanh thu
                            if (b_lbp2 == "C")
                            {
                                if (dtdkiem.Rows[i]["doanh_thu"].ToString() != "" && dtdkiem.Rows[i]["doanh_thu"].ToString() != "0")
                                {
                                    double b_tgian_dthu = double.Parse(dtdkiem.Rows[i]["doanh_thu"].ToString());
                                    dtdkiem.Rows[i]["dthu"] = b_tgian_dthu.ToString();
                                    if (ma_nt.Text == "USD")
                                    {
                                        dtdkiem.Rows[i]["dthu_qd"] = Math.Round(b_tgian_dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        dtdkiem.Rows[i]["dthu_qd"] = b_tgian_dthu;
                                    }
                                    if (dgtgt > 0)
                                    {
                                        if (ma_nt.Text == "VND")
                                        {
                                            dgtgt = Math.Round(b_tgian_dthu / 11);
                                            dtdkiem.Rows[i]["vat"] = dgtgt;
                                            dtdkiem.Rows[i]["tong_cuoc"] = b_tgian_dthu - dgtgt;
                                            dTcuoc_chinh = Math.Round((b_tgian_dthu - dgtgt - dTcuoc_bs) / (1 + b_phu_phi / 100));
                                            dtdkiem.Rows[i]["cuoc_chinh"] = dTcuoc_chinh;
                                            dtdkiem.Rows[i]["p_phi"] = b_tgian_dthu - dgtgt - dTcuoc_bs - dTcuoc_chinh;
                                        }
                                        else
                                        {
                                            dgtgt = Math.Round(b_tgian_dthu / 11, 2);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Outside the completed status no pricing is done. Every charge column
                            // is set to "0", except cuoc_phat for unit "920", which keeps the
                            // sheet value. Blank weights become "0", and the COD and invoice
                            // numbers reuse the bill number.
                            dtdkiem.Rows[i]["so_cod"] = dtdkiem.Rows[i]["so_hieu"];
                            dtdkiem.Rows[i]["so_hd"] = dtdkiem.Rows[i]["so_hieu"];
                            dtdkiem.Rows[i]["cuoc_cod"] = "0";
                            dtdkiem.Rows[i]["cuoc_ct"] = "0";
                            dtdkiem.Rows[i]["cuoc_cod_dtac"] = "0";
                            dtdkiem.Rows[i]["cuoc_ct_dtac"] = "0";
                            dtdkiem.Rows[i]["cuoc_bs"] = "0";
                            dtdkiem.Rows[i]["cuoc_phat_bs"] = "0";
                            dtdkiem.Rows[i]["tong_cuoc"] = "0";
                            if (pse_nsd.ma_dvi == "920")
                            { }
                            else
                            {
                                dtdkiem.Rows[i]["cuoc_phat"] = "0";
                            }
                            dtdkiem.Rows[i]["p_phi"] = "0";
                            dtdkiem.Rows[i]["vat"] = "0";
                            dtdkiem.Rows[i]["dthu_qd"] = "0";
                            dtdkiem.Rows[i]["dthu"] = "0";
                            if (dtdkiem.Rows[i]["kluong"].ToString().Trim() == "")
                            {
                                dtdkiem.Rows[i]["kluong"] = "0";
                            }
                            if (dtdkiem.Rows[i]["kluong_qd"].ToString().Trim() == "")
                            {
                                dtdkiem.Rows[i]["kluong_qd"] = "0";
                            }
                            dtdkiem.Rows[i]["cuoc_hx"] = "0";
                            dtdkiem.Rows[i]["cuoc_chinh"] = "0";
                            dtdkiem.Rows[i]["tien_hd"] = "0";
                            dtdkiem.Rows[i]["ch_ct"] = "1";
                            dtdkiem.Rows[i]["cuoc_bs"] = "0";
                            dtdkiem.Rows[i]["cuoc_phat_bs"] = "0";
                        }
                    }
                    catch (Exception ex)
                    {
                        // Adding 2 to the zero-based index matches the spreadsheet row when one
                        // header row comes before the data and no rows were removed.
                        MessageBox.Show(ex.Message + " lỗi dòng " + (i + 2));
                        return;
                    }

                }
                // add thong tin ct
                ten_ctu.Text = "Nhap tu dong" + DateTime.Now.ToString("dd/MM/yyyy");
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                if (b_lbp2 == "C")
                {
                    bang.P_BO_COT(ref dtdkiem, "doanh_thu");
                }

                // The table is bound only when every row succeeded. After binding, the choose
                // button is shown, b_excel is set to "C", and gr_sua, chung_tu_tong and P_DAT_STT
                // run on the bound grid.
                bang.bang_ultra(ref ultraDataSource1, dtdkiem);
                gr_lke.DataSource = ultraDataSource1;

                btnchon.Visible = true;
                b_excel = "C";
                gr_sua(gr_lke);
                chung_tu_tong(gr_lke);
                grid2.P_DAT_STT(gr_lke);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        } // end 

        /// <summary>
        /// Gets a main-charge price in two steps. khaithac.cuoc_vung first resolves a region from
        /// unit, province and district flag; CPN_GTRI_CUOC_CHINH_1 then prices that region for the
        /// given tariff, product type and weight. Only b_huyen "1" counts as the district flag; any
        /// other value gives 0. The product type enters the region lookup only when the "vung_sp"
        /// setting is "C", otherwise "K" is passed. The local named huyen holds the price, and an
        /// empty lookup returns "".
        /// </summary>
        private string tinh_cuoc_chinh(string b_tinh, string b_huyen, string b_kl, string b_bcuoc, string b_lbp, string b_ma_kh)
        {
            string huyen;
            se.se_nsd pse_nsd = se.Fse_KTRA();
            string ma_dvic = pse_nsd.ma_dvi;
            string lbp_chn_cuoc = "K";
            if (lenh.FQL_KTRA("vung_sp") == "C")
            {
                lbp_chn_cuoc = b_lbp;
            }
            int huyenT = 0;
            if (b_huyen == "1") huyenT = 1;
            string vung = QuameFen.Classes.khaithac.cuoc_vung(1, lbp_chn_cuoc, ma_dvic, b_tinh, huyenT, 0, b_ma_kh);
            DataTable dtcuoc_chinh_chn = dbsql.Fdt_LKE(new object[] { b_bcuoc, b_lbp, b_kl, vung }, "CPN_GTRI_CUOC_CHINH_1");
            if (dtcuoc_chinh_chn.Rows.Count > 0) huyen = dtcuoc_chinh_chn.Rows[0][0].ToString(); else huyen = "";
            return huyen;
        }
        // end
        // lay tsc theo cuoc bo sung
        private DataTable tinh_cuoc_bs(string b_tso)
        {
            DataTable dt_tso = new DataTable();
            if (b_tso != "")
            {
                dt_tso = dbsql.Fdt_LKE(new object[] { b_tso }, "CPN_TSC_GT");
            }
            return dt_tso;
        }
    } // end
}
