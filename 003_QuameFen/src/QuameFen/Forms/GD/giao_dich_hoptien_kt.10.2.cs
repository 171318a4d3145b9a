/*
 * Imports an Excel sheet of shipments into the form's grid and prices each row. The user picks a
 * file, which is read through OleDb into a DataTable. The sheet columns selected depend on the
 * logged-in user's unit code (ma_dvi from Cthuvien.se.Fse_KTRA). The columns are then reshaped
 * through the bang helpers and, when b_file_bstt is 1, the table is replaced by a stored-procedure
 * result. When trang_thai reads "Hoàn thành", rows are checked and priced through P_CUOC_CHINH,
 * P_CUOC_DV and COD lookups before binding to gr_lke. Any failed check shows a MessageBox and
 * returns before the grid is bound, except the unit-570 service check, which runs after binding.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Cthuvien;

using CrystalDecisions.Shared;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien_kt : fnhap
    {
        /// <summary>
        /// Works entirely through form fields and controls. It sets b_so_id_ctu, b_so_id_sdbs,
        /// b_id_dong_moi, b_phu_phi and b_excel, and reads b_file_bstt, b_vat, b_vat_dv, b_tg and
        /// b_ma_dv, which must already hold values before this is called.
        /// </summary>
        private void nhap_file()
        {
            // Resets the voucher id so the imported rows start with no voucher. b_so_id_sdbs
            // mirrors b_file_bstt as "1" or "0".
            b_so_id_ctu = "0";
            // b_ktba turns on the revenue-driven recalculation near the end of the pricing loop.
            // b_ktba_so records whether the sheet's header row was already used as column names by
            // the provider.
            String b_ktba = "K";
            String b_ktba_so = "K";
            if(b_file_bstt == 1)
            {
                b_so_id_sdbs = "1";
            }
            else b_so_id_sdbs = "0";
            // Unit code of the logged-in user. Nearly every branch below (column list, rate table,
            // COD procedure, surcharge rule) is chosen by this value.
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();

            // Units 180–185 get b_ktba = "C". For them, the dthu written at the end of each priced
            // row drives the derived vat, tong_cuoc, cuoc_chinh and p_phi.
            if (b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184"
                || b_nsd.ma_dvi == "185")
            {
                b_ktba = "C";
            }
            // Stays empty when the dialog is cancelled, which makes the method do nothing.
            string FilePath = string.Empty;
            // 0.Khai bao datatable

            DataTable dt = new DataTable();

            // 1.Open explorer       
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // Two filter entries; the second has no description text before its pipe.
            openFileDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            openFileDialog.Title = "Select a Excel file";
            // Only an OK result sets the path; any other result leaves FilePath empty.
            if (openFileDialog.ShowDialog() == DialogResult.OK) FilePath = openFileDialog.FileName;

            // 2.validate.
            if (FilePath == string.Empty)
            {
            }

            else
            {
                try
                {
                    // 3.Convert Excel file to Datatable       

                    System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection();
                    // The test is a substring match on "xlsx", so any path containing those
                    // letters anywhere takes the ACE provider. Unit 210 gets HDR=NO, so the
                    // provider returns the header row as data. All other connection strings leave
                    // HDR at its provider default, where the first row supplies column names.
                    if (FilePath.Contains("xlsx") & b_nsd.ma_dvi == "210")
                    {
                        // IMEX=1 with ImportMixedTypes=Text makes mixed-type columns come back as
                        // text, judged from the first 100 rows (TypeGuessRows=100).
                        conn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + FilePath + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    }
                    else
                    {
                        if (FilePath.Contains("xlsx"))
                        {
                            conn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + FilePath + ";Extended Properties=\"Excel 12.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                            // Marks that the provider already took column names from the header
                            // row, so the manual header promotion below is skipped.
                            b_ktba_so = "C";
                        }
                        else
                        {
                            // Older .xls files go through the Jet 4.0 provider with Excel 8.0
                            // properties.
                            conn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FilePath + ";Extended Properties=\"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                            b_ktba_so = "C";
                        }

                    }
                    // Placeholder adapter; every branch below replaces it with one bound to a
                    // query on [Sheet1$].
                    System.Data.OleDb.OleDbDataAdapter adp = new System.Data.OleDb.OleDbDataAdapter();
                   
                    // These units read a fixed column list from Sheet1, aliasing ten_nn as ten_kh.
                    // The sheet must contain every listed column, or Fill throws and the outer
                    // catch shows the provider message.
                    if (b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "730" || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" || b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "686" || b_nsd.ma_dvi == "687" || b_nsd.ma_dvi == "688" || b_nsd.ma_dvi == "689" || b_nsd.ma_dvi == "690" ||
                        b_nsd.ma_dvi == "691" || b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "171" || b_nsd.ma_dvi == "760" || b_nsd.ma_dvi == "110" || b_nsd.ma_dvi == "120"
                         || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "620" || b_nsd.ma_dvi == "470" || b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "642" 
                        || b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390" || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "401"  || b_nsd.ma_dvi == "290" || b_nsd.ma_dvi == "420" || b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "440" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "500" || b_nsd.ma_dvi == "220" || b_nsd.ma_dvi == "340" || b_nsd.ma_dvi == "660" || 
                        b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "580" || b_nsd.ma_dvi == "240" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "591" || b_nsd.ma_dvi == "930" || b_nsd.ma_dvi == "650")
                    {
                        adp = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", conn);
                    }
                    else if(b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184"
                || b_nsd.ma_dvi == "185")
                    {
                        // Same list plus doanh_thu, which is only dropped at the end for b_ktba =
                        // "C" units.
                        adp = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia, doanh_thu from [Sheet1$] ", conn);
                    }
                    else if(b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "850")
                    {
                        // Adds dien_thoai; for these units it is folded into dchi further down.
                        adp = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dien_thoai, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from [Sheet1$] ", conn);
                    }
                    else if(b_nsd.ma_dvi =="310")
                    {
                        // Unit 310 reads its dien_thoai column in place of phong.
                        adp = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, dien_thoai as phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", conn);
                    }
                    else if(b_nsd.ma_dvi =="920")
                    {
                        // Unit 920 also reads ma_can, phi and cuoc_phat. Its cuoc_phat survives
                        // into the pricing loop, where it is kept unless the rate lookup returns a
                        // positive value.
                        adp = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, phong, tinh,dien_thoai,ma_can, ten_nn as ten_kh,dchi, huyen, kluong, dv, cod,phi, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia,cuoc_phat from  [Sheet1$]", conn);
                    }
                    else
                    {
                        // Any other unit takes every column in Sheet1 as it stands, so the sheet's
                        // own headers must match the names used below.
                        adp = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", conn);
                    }
                    // Fill opens and closes the connection itself; no explicit Open or Close is
                    // needed here.
                    adp.Fill(dt);
                    if(b_ktba_so == "K")
                    {
                        // Only the HDR=NO path reaches here. Each column is renamed from the text
                        // in the first data row, and that row is then removed. Without this, names
                        // such as so_bill and ma_kh used below would not exist.
                        for (int j = 0; j < dt.Columns.Count; j++)
                        {
                            dt.Columns[j].ColumnName = dt.Rows[0][j].ToString();
                        }
                        dt.Rows.RemoveAt(0);
                    }    
                    if(b_file_bstt == 1)
                    {
                        // With b_file_bstt = 1 the table is passed to bang.P_DON keyed on so_bill
                        // before any column is renamed.
                        bang.P_DON(ref dt,"so_bill");
                    }
                    if (b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "850")
                    {
                        // For units 150, 330, 360 and 850, a non-blank phone is prefixed to the
                        // address with "***". For example, dien_thoai "0901" and dchi "12 Main"
                        // give "0901***12 Main".
                        for(int i = 0; i< dt.Rows.Count; i++)
                        {
                            if (dt.Rows[i]["dien_thoai"].ToString().Trim() != "") dt.Rows[i]["dchi"] = dt.Rows[i]["dien_thoai"].ToString().Trim() + "***" + dt.Rows[i]["dchi"].ToString().Trim();
                        }    
                    }
                    if (b_nsd.ma_dvi == "920")
                    {
                        // Passes the list of column names this flow works with to bang.P_BO_COT
                        // with mode 1. The 920 list also carries ma_can, phi, dien_thoai and
                        // cuoc_phat.
                        bang.P_BO_COT(ref dt, "stt,so_bill,bill_dtac,loai_bp,ma_kh,phong,tinh,dien_thoai,ma_can,ten_kh,dchi,huyen,kluong,dv,phi,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu,cuoc_phat", 1);
                    }
                    else
                    {
                        bang.P_BO_COT(ref dt, "stt,so_bill,bill_dtac,loai_bp,ma_kh,ten_kh,phong,tinh,dchi,huyen,kluong,dv,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu", 1);
                    }    
                    //hàm doi ten cot
                    bang.P_DOI_TENCOL(ref dt, "ghi_chu", "cuoc_chinh");
                    // Renames to vung_sau and so_hieu; any exception is swallowed. Later code
                    // indexing those names fails at that point instead of here.
                    try
                    {
                        bang.P_DOI_TENCOL(ref dt, "dv", "vung_sau");
                        bang.P_DOI_TENCOL(ref dt, "so_bill", "so_hieu");
                    }
                    catch { }
                    // Only on a fresh import with status "Hoàn thành" is the table passed through
                    // bang.P_DON on ma_kh here.
                    if(trang_thai.Text == "Hoàn thành" & b_file_bstt == 0)
                    {
                        bang.P_DON(ref dt, "ma_kh");
                    }    
                    // Rows with both ma_kh and so_hieu blank are tagged "xoa" and handed to
                    // bang.P_BO_HANG with that tag. pt_tt is trimmed and upper-cased so the P/T/C
                    // check below accepts "p" or " t".
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i]["ma_kh"].ToString().Trim() == "" & dt.Rows[i]["so_hieu"].ToString().Trim() == "")
                        {
                            dt.Rows[i]["ma_kh"] = "xoa";
                        }
                        dt.Rows[i]["pt_tt"] = dt.Rows[i]["pt_tt"].ToString().Trim().ToUpper();
                    }
                    bang.P_BO_HANG(ref dt,"ma_kh", "xoa");
                    // Columns the pricing loop writes into. They are added without a type, so each
                    // defaults to string; tong_cuoc states it explicitly.
                    dt.Columns.Add("phi_1");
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
                    //cuoc_phat
                    if (b_nsd.ma_dvi != "920")
                    {
                        dt.Columns.Add("cuoc_phat");
                    }
                    else
                    {
                        dt.Columns.Add("cuoc_phat1");
                    }
                    dt.Columns.Add("cuoc_phat_bs");
                    dt.Columns.Add("c_k");
                    dt.Columns.Add("ma_tinh");
                    dt.Columns.Add("dthu_qd");
                    dt.Columns.Add("cuoc_hx");
                    // cod uhvc
                    dt.Columns.Add("knoi");
                    dt.Columns.Add("so_cod");
                    dt.Columns.Add("tien_hd");
                    dt.Columns.Add("so_hd");
                    dt.Columns.Add("cuoc_cod");
                    dt.Columns.Add("cuoc_ct");
                    dt.Columns.Add("cuoc_cod_dtac");
                    dt.Columns.Add("cuoc_ct_dtac");
                    
                    // Each call pairs an added column with an imported one through
                    // bang.P_DOI_VTRI. The pairs are pt_tt, kluong_qd, ng_nhan, ng_phat and
                    // khai_gia against cuoc_bs, p_phi, tong_cuoc, vat and dthu.
                    bang.P_DOI_VTRI(ref dt, "cuoc_bs", "pt_tt");
                    bang.P_DOI_VTRI(ref dt, "p_phi", "kluong_qd");
                    bang.P_DOI_VTRI(ref dt, "tong_cuoc", "ng_nhan");
                    bang.P_DOI_VTRI(ref dt, "vat", "ng_phat");
                    bang.P_DOI_VTRI(ref dt, "dthu", "khai_gia");

                    // Pairs the imported phi with the temporary phi_1, then drops phi_1. The same
                    // pair-then-drop pattern is used for cuoc_phat1 and cot_1 below.
                    bang.P_DOI_VTRI(ref dt, "phi", "phi_1");
                    bang.P_BO_COT(ref dt, "phi_1");
                    
                    if(b_nsd.ma_dvi == "920")
                    {
                        bang.P_DOI_VTRI(ref dt, "cuoc_phat", "cuoc_phat1");
                        bang.P_BO_COT(ref dt, "cuoc_phat1");
                    }    
                    bang.P_DOI_VTRI(ref dt, "ghi_chu", "cot_1");
                    bang.P_BO_COT(ref dt, "cot_1");
                    
                    // Table name set before the table is turned into XML by bang.bang_xml.
                    dt.TableName = "bill"; 
                    // With b_file_bstt = 1 the whole table is replaced by the stored procedure's
                    // result; unit 920 uses its own procedure. All later code indexes columns by
                    // name, so the result must carry the same names.
                    if (b_file_bstt == 1)
                    {
                        string xml = bang.bang_xml(dt);
                        System.Data.DataTable dt1 = new System.Data.DataTable();
                        if (b_nsd.ma_dvi == "920")
                        {
                            dt1 = dbsql.Fdt_LKE(xml, "CPN_BSTT_EXCEL_NH_920");
                        }
                        else
                        {
                            dt1 = dbsql.Fdt_LKE(xml, "CPN_BSTT_EXCEL_NH");
                        }    
                        dt = dt1;
                    }

                    

                    //-----------------------
                    //kiem tra file
                    string kt_tinh = "K";
                    // Length of the first row's tinh, and of the current row's. Two-character
                    // values switch kt_tinh to "C", which skips the province lookup in the pricing
                    // loop.
                    int i_tinh2 = 0;
                    int i_tinh3 = 0;
                    if (trang_thai.Text == "Hoàn thành")
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // The first row fixes the expected form. If it has 3 characters, any
                            // later 2-character value stops the import. If it has 2, every row
                            // must have 2. The message shows the zero-based index i, so a failure
                            // on the fifth row reads "dòng 4".
                            if (i == 0)
                            {
                                i_tinh3 = dt.Rows[i]["tinh"].ToString().Length;
                            }
                            i_tinh2 = dt.Rows[i]["tinh"].ToString().Length;
                            if (i_tinh3 == 3 && i_tinh2 == 2)
                            {
                                MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                                return;
                            }
                            else if (i_tinh3 == 2 && i_tinh2 != 2)
                            {
                                MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                                return;
                            }
                            else if (i_tinh2 == 2)
                            {
                                kt_tinh = "C";
                            }
                            // cod is rounded to a whole number. A value that cannot be parsed only
                            // shows a message and leaves cod as it was, so the loop continues.
                            try
                            {
                                dt.Rows[i]["cod"] = Math.Round(double.Parse(dt.Rows[i]["cod"].ToString()));
                            }
                            catch
                            {
                                MessageBox.Show("loi:tien cod bill thu " + (i + 1).ToString() + ":loi");
                            }
                            // huyen must be exactly "0" or "1"; the value is later parsed into d,
                            // which selects the district-level surcharge rule.
                            string s_huyen = dt.Rows[i]["huyen"].ToString();
                            if (s_huyen != "0" & s_huyen != "1")
                            {
                                MessageBox.Show("loi:thong tin huyen xa bill " + (i + 1).ToString() + ":loi");
                                return;
                            }
                            // Only P, T or C is accepted as payment method; the value was
                            // upper-cased earlier.
                            string s_pt_tt = dt.Rows[i]["pt_tt"].ToString().Trim();
                            if (s_pt_tt != "P" & s_pt_tt != "T" & s_pt_tt != "C")
                            {
                                MessageBox.Show("loi:thong tin thanh toan " + (i + 1).ToString() + ":loi");
                                return;
                            }
                        }
                    }

                    //-------------------
                    DataTable dtb = dt.Copy();
                    // The copy dtb is passed to bang.P_BO_COT with so_hieu and khai_gia and mode
                    // 1. dt then has khai_gia removed before pricing.
                    bang.P_BO_COT(ref dtb, new string[] { "so_hieu", "khai_gia" }, 1);
                    bang.P_BO_COT(ref dt, "khai_gia");

                    String ma1 = "";
                    int d = 0;
                    //0.lấy bảng cước

                    string sBANG_CUOC = ma_bcuoc.SelectedValue.ToString();
                    if (b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "720" || b_nsd.ma_dvi == "730" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "171" || b_nsd.ma_dvi == "172" || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" || b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "686" || b_nsd.ma_dvi == "687" || b_nsd.ma_dvi == "688" || b_nsd.ma_dvi == "689" || b_nsd.ma_dvi == "690" || 
                        b_nsd.ma_dvi == "691" || b_nsd.ma_dvi == "760"  || b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184"
                         || b_nsd.ma_dvi == "110" || b_nsd.ma_dvi == "120" || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "190" || b_nsd.ma_dvi == "144" || b_nsd.ma_dvi == "141" || b_nsd.ma_dvi == "641" 
                        || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "620" || b_nsd.ma_dvi == "470" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "642" 
                        || b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390" || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "401" || b_nsd.ma_dvi == "290" || b_nsd.ma_dvi == "420" || b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "440" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "500" || b_nsd.ma_dvi == "220" || b_nsd.ma_dvi == "340" || b_nsd.ma_dvi == "660" || 
                        b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "580" || b_nsd.ma_dvi == "240" || b_nsd.ma_dvi == "590" || 
                        b_nsd.ma_dvi == "591" || b_nsd.ma_dvi == "850" || b_nsd.ma_dvi == "650") sBANG_CUOC = "TUPHAT";
                    if (b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "261" || b_nsd.ma_dvi == "262") sBANG_CUOC = "TUPHAT";
                    if (b_nsd.ma_dvi == "530") sBANG_CUOC = "VP";
                    if (b_nsd.ma_dvi == "630") sBANG_CUOC = "ASEAN";
                    //sua mã khách hàng
                    if (trang_thai.Text == "Hoàn thành")
                    {
                        // Second pass of ma_kh through bang.P_DON on "Hoàn thành" imports; the
                        // earlier one ran only when b_file_bstt was 0.
                        bang.P_DON(ref dt, "ma_kh");
                    }

                    // Configuration flags read through lenh.FQL_KTRA. ppnl_dv selects the
                    // surcharge base that includes extra-service charges, and ppnl_cod chooses
                    // between its two formulas.
                    string b_dichvu = "K";
                    string b_dichvu_cod = "K";
                    if (lenh.FQL_KTRA("ppnl_dv") == "C") b_dichvu = "C";
                    if (lenh.FQL_KTRA("ppnl_cod") == "C") b_dichvu_cod = "C";

                    // Temporary ids restart at 10001 on every import. Each row with so_id blank or
                    // "0" takes the next one, so three such rows get 10001, 10002 and 10003.
                    b_id_dong_moi = 10001;

                    // Any exception in a row shows its message and ends the whole import; rows
                    // already priced stay changed in dt but are never bound to the grid.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        try
                        {
                            if (dt.Rows[i]["so_id"].ToString() == "0"|| dt.Rows[i]["so_id"].ToString().Trim()=="")
                            {
                                dt.Rows[i]["so_id"] = b_id_dong_moi;
                                b_id_dong_moi = b_id_dong_moi + 1;
                            }
                            //tim ma tinh
                            string s_tinh = dt.Rows[i]["tinh"].ToString().Trim(); // nơi đến
                            // When kt_tinh is "K", the destination is looked up in se.b_dt_tinh by
                            // ma_tinh and the first column of the first match is stored. No match
                            // makes Rows[0] throw, which shows the row number and stops. When
                            // kt_tinh is "C", the sheet value is stored as is.
                            if (s_tinh != "")
                            {
                                DataTable dta = new DataTable();
                                if (kt_tinh == "K")
                                {
                                    dta = bang.Fdt_LOC(se.b_dt_tinh, "ma_tinh", s_tinh);
                                }
                                string l = s_tinh;
                                try
                                {
                                    if (kt_tinh == "K")
                                    {
                                        l = dta.Rows[0][0].ToString();
                                    }
                                    dt.Rows[i]["ma_tinh"] = l;
                                }
                                catch
                                {
                                    MessageBox.Show("Lỗi:mã tỉnh dòng" + (i + 1).ToString());
                                    return;
                                }
                            }
                            //--------------
                            if (trang_thai.Text == "Hoàn thành")
                            {
                                dt.Rows[i]["bang_cuoc"] = sBANG_CUOC;
                                ma1 = dt.Rows[i]["ma_kh"].ToString();
                                //--------kiem tra ma khach hang-------------------
                                DataTable dta = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", ma1);
                                if (dta.Rows.Count > 0)
                                {

                                }
                                else
                                {
                                    MessageBox.Show("loi: Mã kh " + ma1 + " chưa khai báo");
                                    return;
                                }
                                // loai bp
                                string s_loai_bp = dt.Rows[i]["loai_bp"].ToString();
                                // An empty loai_bp stops the import, reporting the row's stt value
                                // rather than its position.
                                if (s_loai_bp == "")
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + dt.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                                    return;
                                }

                                //--------------------
                                d = int.Parse(dt.Rows[i]["huyen"].ToString());
                                string cat1 = dt.Rows[i]["vung_sau"].ToString();
                                if (cat1 == "0") cat1 = "";
                                string trongluong_c = dt.Rows[i]["kluong"].ToString();
                                string s_tinh_gui = tinh_gui.Text;
                                int kt_tinh1 = 0;
                                if (kt_tinh == "C") kt_tinh1 = 1;
                                // Reads the date shown before import; ngay_nh is overwritten with
                                // today only after the loop.
                                int n11ng_so = chuyen.CNG_SO(ngay_nh.Text);

                                // The rate lookup's first row supplies, by position, the main
                                // charge (0), the delivery charge (1), the surcharge percentage
                                // (2) and cuoc_hx (4).
                                DataTable dt2 = P_CUOC_CHINH(1, ma1, sBANG_CUOC, s_loai_bp, trongluong_c, s_tinh, d, kt_tinh1, s_tinh_gui, n11ng_so);
                                if(dt.Rows[0][0].ToString() == "0")
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm "+dt.Rows[i]["so_hieu"] + " chưa khai báo cước");
                                    return;
                                }    
                                dt.Rows[i]["cuoc_chinh"] = dt2.Rows[0][0].ToString();
                                // For unit 920 the looked-up delivery charge replaces the imported
                                // cuoc_phat only when it is positive. Other units always take the
                                // looked-up value.
                                float fl_cuoc_phat = float.Parse(dt2.Rows[0][1].ToString());
                                if (b_nsd.ma_dvi == "920")
                                {
                                    if(fl_cuoc_phat > 0)
                                    {
                                        dt.Rows[i]["cuoc_phat"] = dt2.Rows[0][1].ToString();
                                    }    
                                }
                                else
                                {
                                    dt.Rows[i]["cuoc_phat"] = dt2.Rows[0][1].ToString();
                                }
                                dt.Rows[i]["cuoc_hx"] = dt2.Rows[0][4].ToString();
                                // b_phu_phi is a form field overwritten for every row; it is the
                                // percentage applied in the surcharge formulas below.
                                b_phu_phi = chuyen.OBJ_N(dt2.Rows[0][2].ToString());
                                // tactic
                                string tinh_gui_tac = tinh_gui.Text;
                                    
                                //-------------
                                double b_cuoc_c, b_cuoc_bs, b_phu_phi1, b_vat1, b_trungtam, b_tt, b_better, b_tong;
                                // --tinh cuoc bs----
                                if (cat1 != "" & cat1 != "0")
                                {
                                    int lcat1 = 0;
                                    try
                                    {
                                        lcat1 = chuyen_int(cat1);
                                    }
                                    catch { }
                                    // Extra-service charge for the vung_sau codes. A one-column
                                    // result is an error row whose "loi" text is shown before
                                    // stopping. Otherwise column 0 goes to cuoc_bs and column 1 to
                                    // cuoc_phat_bs.
                                    DataTable dt3 = P_CUOC_DV(2, ma1, sBANG_CUOC, cat1, trongluong_c, s_tinh, d, kt_tinh1, "0", "0", tinh_gui_tac, n11ng_so);
                                    if (dt3.Rows.Count > 0)
                                    {
                                        if (dt3.Columns.Count == 1)
                                        {
                                            MessageBox.Show(dt3.Rows[0]["loi"].ToString());
                                            return;
                                        }
                                        dt.Rows[i]["cuoc_bs"] = dt3.Rows[0][0].ToString();
                                        dt.Rows[i]["cuoc_phat_bs"] = dt3.Rows[0][1].ToString();
                                    }

                                }
                                //-----tinh cod-------------
                                if (dt.Rows[i]["cod"].ToString() != "0")
                                {
                                    int l_cod = 0;
                                    string l_so_hieu = dt.Rows[i]["so_hieu"].ToString();
                                   
                                    try
                                    {
                                        l_cod = int.Parse(dt.Rows[i]["cod"].ToString());
                                    }
                                    catch (Exception)
                                    {
                                        MessageBox.Show("loi:tien cod dong " + i.ToString() + ":loi");
                                        return;
                                    }
                                    // The bill number doubles as COD number and invoice number,
                                    // and tien_hd takes the COD amount.
                                    dt.Rows[i]["so_cod"] = l_so_hieu;
                                    dt.Rows[i]["tien_hd"] = dt.Rows[i]["cod"].ToString();
                                    dt.Rows[i]["so_hd"] = l_so_hieu;

                                    DataTable dt_cod = new DataTable();
                                    DataTable dt_cod_dtac = new DataTable();
                                    // Only a positive amount prices COD. Units 180–185 and 300 use
                                    // the procedure that also takes loai_bp. The partner-side
                                    // rates always come from CPN_MA_COD_CT keyed by the rate table
                                    // instead of the customer.
                                    if (l_cod > 0)
                                    {
                                        DataTable dt4 = new DataTable();
                                        object[] dd;
                                        if (b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "185" || b_nsd.ma_dvi == "300")
                                        {
                                            object[] dd1 = new object[] { ma1, (int)l_cod, s_tinh, d, 0, s_loai_bp };
                                            dt_cod = dbsql.Fdt_LKE(dd1, "CPN_MA_COD_SP_CT");
                                        }
                                        else
                                        {
                                            object[] dd1 = new object[] { ma1, (int)l_cod, s_tinh, d, 0 };
                                            dt_cod = dbsql.Fdt_LKE(dd1, "CPN_MA_COD_CT");
                                        }    
                                        dd = new object[] { sBANG_CUOC, (int)l_cod, s_tinh, d, 0 };
                                        dt_cod_dtac = dbsql.Fdt_LKE(dd, "CPN_MA_COD_CT");
                                        try
                                        {
                                            dt.Rows[i]["cuoc_cod"] = chuyen_int(dt_cod.Rows[0]["thu_ho"].ToString());
                                            dt.Rows[i]["cuoc_ct"] = dt_cod.Rows[0]["chuyen_tien"].ToString();
                                            dt.Rows[i]["cuoc_cod_dtac"] = chuyen_int(dt_cod_dtac.Rows[0]["thu_ho"].ToString());
                                            dt.Rows[i]["cuoc_ct_dtac"] = dt_cod_dtac.Rows[0]["chuyen_tien"].ToString();
                                            // COD fees are added on top of any extra-service
                                            // charge. For example, cuoc_bs 5000 with thu_ho 10000
                                            // and chuyen_tien 3000 gives 18000; the partner side
                                            // adds into cuoc_phat_bs the same way.
                                            dt.Rows[i]["cuoc_bs"] = (chuyen_int(dt.Rows[i]["cuoc_bs"].ToString()) + chuyen_int(dt_cod.Rows[0]["thu_ho"].ToString())
                                                + chuyen_int(dt_cod.Rows[0]["chuyen_tien"].ToString()));
                                            dt.Rows[i]["cuoc_phat_bs"] = chuyen_int(dt.Rows[i]["cuoc_phat_bs"].ToString()) + chuyen_int(dt_cod_dtac.Rows[0]["thu_ho"].ToString())
                                                + chuyen_int(dt_cod_dtac.Rows[0]["chuyen_tien"].ToString());
                                            // ghi chu
                                            string b_ghi_chu = " Thu " + chuyen.CH_CSO(dt.Rows[i]["tien_hd"].ToString(), -1) + "; ";
                                            // The " Thu <amount>; " note is prefixed once; if
                                            // ghi_chu already contains it, it is not added again,
                                            // and unit 150 never gets it.
                                            if (dt.Rows[i]["ghi_chu"].ToString().Contains(b_ghi_chu))
                                            {

                                            }
                                            else
                                            {
                                                if(b_nsd.ma_dvi== "150")
                                                {

                                                }    
                                                else
                                                {
                                                    dt.Rows[i]["ghi_chu"] = b_ghi_chu + " " + dt.Rows[i]["ghi_chu"].ToString();
                                                }
                                               
                                            }
                                        }
                                        catch (Exception)
                                        {

                                        }
                                    }
                                }

                                //---tinh thue-----------------------------            
                                b_cuoc_c = chuyen_int(dt.Rows[i]["cuoc_chinh"].ToString());
                                // tong_cuoc set here is provisional; it is overwritten after
                                // surcharge and VAT are known.
                                b_cuoc_bs = chuyen_int(dt.Rows[i]["cuoc_bs"].ToString());

                                dt.Rows[i]["tong_cuoc"] = (b_cuoc_bs + b_cuoc_c).ToString();
                                b_phu_phi1 = 0;
                                b_vat1 = 0;
                                b_trungtam = 0;
                                b_tong = b_cuoc_c + b_cuoc_bs;
                                // Captured before VAT handling and written back unchanged. An
                                // empty cuoc_phat makes double.Parse throw, ending the import
                                // through the row-level catch.
                                double b_phi_phat = double.Parse(dt.Rows[i]["cuoc_phat"].ToString());
                                //tính phụ phi
                                if (b_dichvu == "C")
                                {
                                    if (b_dichvu_cod == "C") b_phu_phi1 = Math.Round(b_tong * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                    else b_phu_phi1 = Math.Round((b_tong - b_trungtam) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    if (lenh.FQL_KTRA("ppnl_hx") == "C")
                                    {
                                        b_phu_phi1 = Math.Round(b_cuoc_c * b_phu_phi / 100);
                                    }
                                    else
                                    {
                                        if (d == 1)
                                        {

                                            // Unit 181 with d = 1 excludes cuoc_hx from the base.
                                            // For example, (100000 - 20000) × 5% gives 4000.
                                            if (b_nsd.ma_dvi == "181")
                                            {
                                                double db1 = chuyen_int(dt.Rows[i]["cuoc_hx"].ToString());
                                                double db2 = b_cuoc_c - db1;
                                                b_phu_phi1 = Math.Round(db2 * b_phu_phi / 100);
                                            }
                                            else b_phu_phi1 = Math.Round(b_cuoc_c * b_phu_phi / 100);
                                        }
                                        else b_phu_phi1 = Math.Round(b_cuoc_c * b_phu_phi / 100);
                                    }
                                }
                                // VND amounts round to whole units, half away from zero. With
                                // b_vat > 0 and b_vat_dv = 0, VAT is a tenth of main plus
                                // surcharge plus one eleventh of cuoc_bs. For example, (100000 +
                                // 5000) / 10 + 11000 / 11 = 11500. With b_vat = 0, VAT is taken
                                // out of the total at 1/11.
                                if (ma_nt.Text == "VND")
                                {
                                    if (b_vat > 0)
                                    {
                                        if (b_vat_dv == 0) b_vat1 = Math.Round((b_cuoc_c + b_phu_phi1) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(b_cuoc_bs / 11, 0, MidpointRounding.AwayFromZero);
                                        else b_vat1 = Math.Round((b_tong + b_phu_phi1) / 10, 0, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        b_vat1 = Math.Round((b_tong + b_phu_phi1) / 11, 0, MidpointRounding.AwayFromZero);
                                    }
                                    
                                }
                                else
                                {
                                    // Other currencies recompute the surcharge on the full total
                                    // at 2 decimals, whatever the flags chose above. VAT is
                                    // rounded to 4 decimals when added and to 2 when extracted.
                                    b_phu_phi1 = Math.Round(b_tong * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                                    if (b_vat > 0)
                                    {
                                        b_vat1 = Math.Round((b_tong + b_phu_phi1) / 10, 4, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        b_vat1 = Math.Round((b_tong + b_phu_phi1) / 11, 2, MidpointRounding.AwayFromZero);
                                    }

                                }
                                // Grand total is total plus surcharge, plus VAT when b_vat and
                                // b_vat_dv are both positive. With b_vat_dv = 0, cuoc_bs enters
                                // net of its own VAT. For example, 100000 + round(11000 / 11 × 10)
                                // + 5000 + 11500 = 126500.
                                b_tt = b_tong + b_phu_phi1;
                                if (b_vat > 0)
                                {
                                    if(b_vat_dv > 0)
                                    {
                                        b_tt = b_tt + b_vat1;
                                    }    
                                    else
                                    {
                                        b_tt = b_cuoc_c + Math.Round(b_cuoc_bs / 11 * 10, 0, MidpointRounding.AwayFromZero) + b_phu_phi1 + b_vat1;
                                    }    
                                } 
                                // Hạch, chuyển khách không VAT
                                if (chk_vat.Checked == false)
                                {
                                    if (b_vat == 0)
                                    {
                                        b_cuoc_c = Math.Round(b_cuoc_c / 1.1, 0, MidpointRounding.AwayFromZero);
                                        b_cuoc_bs = Math.Round(b_cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                                        b_tong = b_cuoc_c + b_cuoc_bs;
                                        b_phu_phi1 = Math.Round(b_phu_phi1 / 1.1, 0, MidpointRounding.AwayFromZero);
                                    }
                                    b_vat1 = 0;
                                    b_tt = b_tong + b_phu_phi1;

                                }
                                dt.Rows[i]["tong_cuoc"] = (b_tong + b_phu_phi1);
                                dt.Rows[i]["cuoc_phat"] = b_phi_phat;
                                dt.Rows[i]["p_phi"] = b_phu_phi1;
                                dt.Rows[i]["vat"] = b_vat1;
                                dt.Rows[i]["dthu"] = b_tt;
                                // USD revenue is converted with rate b_tg and rounded to whole
                                // units. For example, 5.25 × 24000 gives 126000. Other currencies
                                // copy dthu unchanged.
                                if (ma_nt.Text == "USD")
                                {
                                    dt.Rows[i]["dthu_qd"] = Math.Round(b_tt * b_tg, 0, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    dt.Rows[i]["dthu_qd"] = b_tt;
                                }    
                                dt.Rows[i]["ch_ct"] = "1";
                                // Blank charge fields become "0" so later numeric reads of the
                                // grid do not meet empty text.
                                if (dt.Rows[i]["cuoc_bs"].ToString() == "") dt.Rows[i]["cuoc_bs"] = "0";
                                if (dt.Rows[i]["cuoc_phat"].ToString() == "") dt.Rows[i]["cuoc_phat"] = "0";
                                if (dt.Rows[i]["cuoc_phat_bs"].ToString() == "") dt.Rows[i]["cuoc_phat_bs"] = "0";
                                // For units 180–185 with a non-zero dthu and VND VAT, the figures
                                // are split back out of dthu. For example, dthu 121000 gives vat
                                // 11000 and tong_cuoc 110000. With cuoc_bs 0 and 10% surcharge,
                                // cuoc_chinh is 100000 and p_phi 10000. In other currencies only
                                // the local b_vat1 changes.
                                if (b_ktba == "C")
                                {
                                    if (dt.Rows[i]["dthu"].ToString() != "" & dt.Rows[i]["dthu"].ToString() != "0")
                                    {
                                        double d_dthu = double.Parse(dt.Rows[i]["dthu"].ToString());
                                        dt.Rows[i]["dthu"] = d_dthu.ToString();
                                        if (ma_nt.Text == "USD")
                                        {
                                            dt.Rows[i]["dthu_qd"] = Math.Round(d_dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                                        }
                                        else
                                        {
                                            dt.Rows[i]["dthu_qd"] = d_dthu;
                                        }
                                        if (b_vat1 > 0)
                                        {
                                            if (ma_nt.Text == "VND")
                                            {
                                                b_vat1 = Math.Round(d_dthu / 11);
                                                dt.Rows[i]["vat"] = b_vat1;
                                                dt.Rows[i]["tong_cuoc"] = d_dthu - b_vat1;
                                                b_cuoc_c = Math.Round((d_dthu - b_vat1 - b_cuoc_bs) / (1 + (b_phu_phi / 100)));
                                                dt.Rows[i]["cuoc_chinh"] = b_cuoc_c;
                                                dt.Rows[i]["p_phi"] = d_dthu - b_vat1 - b_cuoc_bs - b_cuoc_c;
                                            }
                                            else
                                            {
                                                b_vat1 = Math.Round(d_dthu / 11, 2);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Unpriced rows still get bill-based COD and invoice numbers.
                                // Every charge is forced to "0", while kluong, kluong_qd,
                                // cuoc_phat and tong_cuoc are filled only when blank.
                                dt.Rows[i]["so_cod"] = dt.Rows[i]["so_hieu"];
                                dt.Rows[i]["so_hd"] = dt.Rows[i]["so_hieu"];
                                dt.Rows[i]["cuoc_cod"] = "0";
                                dt.Rows[i]["cuoc_ct"] = "0";
                                dt.Rows[i]["cuoc_cod_dtac"] = "0";
                                dt.Rows[i]["cuoc_ct_dtac"] = "0";
                                dt.Rows[i]["cuoc_bs"] = "0";
                                dt.Rows[i]["p_phi"] = "0";
                                dt.Rows[i]["vat"] = "0";
                                dt.Rows[i]["dthu_qd"] = "0";
                                dt.Rows[i]["dthu"] = "0";
                                if(dt.Rows[i]["kluong"].ToString().Trim()=="")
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
                                dt.Rows[i]["cuoc_phat_bs"] = "0";
                                if (dt.Rows[i]["cuoc_phat"].ToString().Trim() == "")
                                {
                                    dt.Rows[i]["cuoc_phat"] = "0";
                                }
                                if (dt.Rows[i]["tong_cuoc"].ToString().Trim() == "")
                                {
                                    dt.Rows[i]["tong_cuoc"] = "0";
                                }    
                            }
                            
                        }
                        catch (Exception ex)
                        {
                            // The row is reported as i + 2, so the first data row (i = 0) appears
                            // as 2.
                            MessageBox.Show(ex.Message+" lỗi dòng " + (i + 2).ToString());
                            return;
                        }
                    }
                    // --04------ 
                    
                    ten_ctu.Text = "Nhap tu dong" +DateTime.Now.ToString("dd/MM/yyyy");
                    // The voucher name and date take today's date, formatted dd/MM/yyyy.
                    ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                    // doanh_thu is dropped only for b_ktba = "C" units, after the loop has
                    // finished with dthu.
                    if (b_ktba == "C")
                    {
                        bang.P_BO_COT(ref dt, "doanh_thu");
                    }
                    //-----------------------------
                    bang.bang_ultra(ref ultraDataSource1, dt);
                    gr_lke.DataSource = ultraDataSource1;
                    btnchon.Visible = true;
                    b_excel = "C";
                    gr_sua(gr_lke);
                    chung_tu_tong(gr_lke);
                    grid2.P_DAT_STT(gr_lke);
                    // For unit 570, each comma-separated vung_sau code is checked against b_ma_dv
                    // wrapped in commas. Only an unlisted "13" stops with the row number. For
                    // example, "2,13" fails when b_ma_dv lacks ",13,". This runs after binding, so
                    // the grid already shows the rows.
                    if (b_nsd.ma_dvi == "570")
                    {
                        for (int l = 0; l < dt.Rows.Count; l++)
                        {
                            string pp_dv = dt.Rows[l]["vung_sau"].ToString();
                            string[] listb_dv = System.Text.RegularExpressions.Regex.Split(pp_dv, ",");
                            for (int j = 0; j < listb_dv.Length; j++)
                            {
                                if (listb_dv[j].Trim() != "")
                                {
                                    if (!b_ma_dv.Contains(String.Format(",{0},", listb_dv[j])))
                                    {
                                        if (listb_dv[j].ToString() == "13")
                                        {
                                            MessageBox.Show(String.Format("Lỗi: dịch vụ " + listb_dv[j].ToString() + " , kiểm tra lại dòng  " + (l + 1).ToString(), listb_dv[j]));
                                            return;
                                        }

                                    }
                                }
                            }
                        }
                    }    
                }
                catch (Exception ex)
                {
                    // Catches failures from opening or reading the file, the column helpers and
                    // the stored procedure, and shows only the exception text.
                    MessageBox.Show(ex.Message);
                }
            }
        }
    }
}
