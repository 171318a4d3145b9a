/*
 * Imports shipment rows from the sheet named Sheet1 of a workbook the user picks, reshapes them
 * into the column layout this form expects, and prices each row before binding the table to the
 * gr_lke grid. nhap_file runs in one pass: choose the file, read it through OLE DB with a column
 * list that depends on the branch code, rename and add working columns, and optionally swap the
 * table for one returned by a database procedure. When the status field reads "Hoàn thành" it then
 * validates the rows and computes freight, surcharge, VAT and revenue for each one. The branch
 * code from Fse_KTRA, the form fields and the form state b_file_bstt, b_vat, b_vat_dv, b_tg and
 * b_phu_phi decide which path each step takes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Data.OleDb;
using System.Text.RegularExpressions;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Documents.Excel;
using CrystalDecisions.Shared;
using System.Windows.Forms.DataVisualization.Charting;
using System.Net.NetworkInformation;
using Cthuvien;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien_kt : Cthuvien.fnhap
    {

        /// <summary>
        /// Reads the chosen workbook into dt, reshapes it and prices it row by row. Every early
        /// return inside the checks and the pricing loop happens before gr_lke is rebound, so the
        /// grid keeps showing what it had before. The one exception is the branch 570 service
        /// check, which runs after binding.
        /// </summary>
        private void nhap_file()
        {
            // b_so_id_ctu is reset on every call, and b_so_id_sdbs mirrors b_file_bstt as "1" or
            // "0". Both are set even when the file dialog is cancelled afterwards.
            b_so_id_ctu = "0";
            // vat_moi turns on the revenue back-calculation near the end of the pricing loop.
            // xls_k_ht stays "K" only on the HDR=NO path, where the header row arrives as data and
            // has to be promoted by hand.
            string vat_moi="K";
            string xls_k_ht="K";
            if (b_file_bstt==1)
            {
                b_so_id_sdbs = "1"; 
            }
            else b_so_id_sdbs = "0";
            // The user's branch code b_nsd.ma_dvi is read once here and drives the column list,
            // the tariff, the COD fee procedure and several pricing rules below.
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            // Branch codes 180 to 185 turn vat_moi on. The same codes, together with 300, also
            // pick the CPN_MA_COD_SP_CT fee lookup further down.
            if (b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "185")
            {
                vat_moi = "C";
            }
            string sheetName = string.Empty;
            DataTable dt = new DataTable();
            OpenFileDialog theDialog = new OpenFileDialog();
            theDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            theDialog.Title = "Select a Excel file";
            // Despite its name, sheetName holds the full file path. Cancelling the dialog leaves
            // it empty, and the method returns before anything changes.
            if (theDialog.ShowDialog() == DialogResult.OK) sheetName = theDialog.FileName;
            if (sheetName == string.Empty)
            {
                return;
            }
            try
            {
            
                OleDbConnection myConnection = new OleDbConnection();
                 // The provider is chosen by a substring test on the whole path, so any path
                 // containing "xlsx" uses ACE. Branch 210 reads .xlsx files with HDR=NO: the
                 // provider names the columns itself and the first sheet row comes back as data.
                 // The other two paths keep the provider's default header handling and set
                 // xls_k_ht to "C" to skip the manual promotion. IMEX=1 with ImportMixedTypes=Text
                 // lets columns that mix numbers and text arrive as text.
                 if (sheetName.Contains("xlsx") & b_nsd.ma_dvi=="210")
                {
                    myConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + sheetName + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;TypeGuessRows=100;ImportMixedTypes=Text\";";
                }
                 else if (sheetName.Contains("xlsx"))
                {
                    myConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + sheetName + ";Extended Properties=\"Excel 12.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    xls_k_ht = "C";
                }
                else
                {
                    // Legacy .xls files use the Jet 4.0 provider, and this includes branch 210.
                    myConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sheetName + ";Extended Properties=\"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    xls_k_ht = "C";
                }
                OleDbDataAdapter myCommand = new OleDbDataAdapter();
                // && binds tighter than ||, so this test reads as (code outside the long list) ||
                // (code is 650). Any unlisted branch gets the first fixed column list, and so does
                // 650 even though it appears in the list. Listed codes other than 650 continue to
                // the tests below. The select * fallback keeps every sheet column and passes them
                // all to the P_BO_COT call further down.
                if (b_nsd.ma_dvi != "740" && b_nsd.ma_dvi != "741" && b_nsd.ma_dvi != "730" && b_nsd.ma_dvi != "680" && b_nsd.ma_dvi != "681" && b_nsd.ma_dvi != "682"
                     && b_nsd.ma_dvi != "683" && b_nsd.ma_dvi != "684" && b_nsd.ma_dvi != "685" && b_nsd.ma_dvi != "686" && b_nsd.ma_dvi != "687" && b_nsd.ma_dvi != "688"
                    && b_nsd.ma_dvi != "689" && b_nsd.ma_dvi != "690" && b_nsd.ma_dvi != "691" && b_nsd.ma_dvi != "170" && b_nsd.ma_dvi != "171" && b_nsd.ma_dvi != "760"
                    && b_nsd.ma_dvi != "110" && b_nsd.ma_dvi != "120"  && b_nsd.ma_dvi!="280" && b_nsd.ma_dvi!="300" && b_nsd.ma_dvi!="260"  && b_nsd.ma_dvi!="320"
                    && b_nsd.ma_dvi!="620" && b_nsd.ma_dvi!="470" && b_nsd.ma_dvi!="350" && b_nsd.ma_dvi!="642" && b_nsd.ma_dvi!="380" && b_nsd.ma_dvi!="390" && b_nsd.ma_dvi!="400"
                    && b_nsd.ma_dvi!="401" && b_nsd.ma_dvi!="290" && b_nsd.ma_dvi!="420" && b_nsd.ma_dvi!="430" && b_nsd.ma_dvi!="440" && b_nsd.ma_dvi!="460" && b_nsd.ma_dvi!="500" && b_nsd.ma_dvi!="220" && b_nsd.ma_dvi!="340" &&
                    b_nsd.ma_dvi!="660" && b_nsd.ma_dvi!="550" && b_nsd.ma_dvi!="510" && b_nsd.ma_dvi!="580" && b_nsd.ma_dvi!="240" && b_nsd.ma_dvi!="590" && b_nsd.ma_dvi!="591" && b_nsd.ma_dvi!="930" || b_nsd.ma_dvi=="650")
                {
                    // ten_nn is aliased to ten_kh so that later steps can read the recipient name
                    // under that column name.
                    myCommand = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", myConnection);
                }
                else if (b_nsd.ma_dvi=="180" || b_nsd.ma_dvi=="181" || b_nsd.ma_dvi=="182" || b_nsd.ma_dvi=="182" || b_nsd.ma_dvi=="183" || b_nsd.ma_dvi=="184" || b_nsd.ma_dvi=="185")
                {
                    myCommand = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia, doanh_thu from [Sheet1$] ", myConnection);
                }
                else if ( b_nsd.ma_dvi=="150" || b_nsd.ma_dvi=="330" || 
                    b_nsd.ma_dvi=="360" || b_nsd.ma_dvi=="850")
                {
                    // This list adds dien_thoai. For codes 150, 330, 360 and 850, the loop after
                    // the fill folds that column into dchi.
                    myCommand = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dien_thoai, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from [Sheet1$] ", myConnection);
                }
                else if (b_nsd.ma_dvi=="310")
                {
                    // Here the sheet's dien_thoai column is read into the phong slot.
                    myCommand = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, dien_thoai as phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", myConnection);
                }
                else if (b_nsd.ma_dvi == "920")
                {
                    // This list already contains phi and cuoc_phat. That is why code 920 adds
                    // cuoc_phat1 later instead of a second cuoc_phat.
                    myCommand = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, phong, tinh,dien_thoai,ma_can, ten_nn as ten_kh,dchi, huyen, kluong, dv, cod,phi, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia,cuoc_phat from  [Sheet1$]", myConnection);

                }
                else
                {
                    myCommand = new OleDbDataAdapter("select * from  [Sheet1$]", myConnection);
                }
               
                // The connection is never opened explicitly; Fill opens it and closes it again
                // around the read.
                myCommand.Fill(dt);
                // Header promotion for the HDR=NO path: each column is renamed to the text in row
                // 0, and then that row is removed. An empty sheet makes Rows[0] throw, and the
                // outer catch reports it.
                if (xls_k_ht=="K")
                {
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        dt.Columns[i].ColumnName = dt.Rows[0][i].ToString();
                    }
                    dt.Rows.RemoveAt(0);
                }
                // For supplementary files (b_file_bstt 1), dt is passed through bang.P_DON keyed
                // on so_bill before any branch-specific step.
                if (b_file_bstt == 1)
                {
                    bang.P_DON(ref dt, "so_bill");
                }
                if (b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "330" ||
                   b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "850")
                {
                    // A non-blank phone number is put in front of the address with "***" as the
                    // separator. For example, phone "123" and address "X" give "123***X".
                    for (int ix = 0; ix < dt.Rows.Count; ix++)
                    {
                        if (dt.Rows[ix]["dien_thoai"].ToString().Trim() != "") dt.Rows[ix]["dchi"] = dt.Rows[ix]["dien_thoai"].ToString().Trim() + "***" + dt.Rows[ix]["dchi"].ToString().Trim();
                    }
                }
                // Code 920 passes its own expected column list to P_BO_COT; that list includes
                // dien_thoai, ma_can, phi and cuoc_phat. Every other branch passes the shorter
                // list. Both lists name doanh_thu.
                if (b_nsd.ma_dvi == "920")
                {
                    Cthuvien.bang.P_BO_COT(ref dt, @"stt,so_bill,bill_dtac,loai_bp,ma_kh,phong,tinh,dien_thoai,ma_can,ten_kh,dchi,huyen,kluong,dv,phi,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu,cuoc_phat", 1);
                }else
                Cthuvien.bang.P_BO_COT(ref dt, @"stt,so_bill,bill_dtac,loai_bp,ma_kh,ten_kh,phong,tinh,dchi,huyen,kluong,dv,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu", 1);
                // The sheet's ghi_chu column becomes cuoc_chinh, the slot that later receives the
                // main freight. A fresh ghi_chu column is added further down.
                Cthuvien.bang.P_DOI_TENCOL(ref dt, "ghi_chu", "cuoc_chinh");
                // Both renames share one try block. If renaming dv throws, the so_bill rename is
                // skipped as well, and the exception is dropped.
                try
                {
                    Cthuvien.bang.P_DOI_TENCOL(ref dt, "dv", "vung_sau");
                    Cthuvien.bang.P_DOI_TENCOL(ref dt, "so_bill", "so_hieu");
                }
                catch
                { }
                // For a normal file with completed status, P_DON keyed on ma_kh runs here, and it
                // runs again just before pricing.
                if (trang_thai.Text == "Hoàn thành" & b_file_bstt==0)
                {
                    bang.P_DON(ref dt, "ma_kh");
                }
                // Rows with neither a customer code nor a bill number get ma_kh set to "xoa", the
                // value handed to P_BO_HANG next. pt_tt is trimmed and upper-cased so that the
                // P/T/C check later also accepts lower-case input.
                for (int ix = 0; ix < dt.Rows.Count; ix++)
                {
                    if (dt.Rows[ix]["ma_kh"].ToString().Trim() == "" & dt.Rows[ix]["so_hieu"].ToString().Trim() == "")
                    {
                        dt.Rows[ix]["ma_kh"] = "xoa";
                    }
                    dt.Rows[ix]["pt_tt"] = dt.Rows[ix]["pt_tt"].ToString().Trim().ToUpper();
                }
                Cthuvien.bang.P_BO_HANG(ref dt, "ma_kh", "xoa");
                // Columns added by name alone are string columns. Every amount written into them
                // later is therefore stored as text and read back through chuyen_int or
                // double.Parse.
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
                // Adding a column whose name already exists throws DuplicateNameException. Branch
                // 920, whose sheet already supplies cuoc_phat, therefore gets cuoc_phat1, which is
                // paired and then passed to P_BO_COT below.
                if (b_nsd.ma_dvi != "920") dt.Columns.Add("cuoc_phat");
                else dt.Columns.Add("cuoc_phat1");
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
                //pt_tt
                Cthuvien.bang.P_DOI_VTRI(ref dt, "cuoc_bs", "pt_tt");
                // Each P_DOI_VTRI call pairs a newly added column with a sheet column. The
                // temporary columns phi_1, cuoc_phat1 and cot_1 are each paired first and then
                // passed to P_BO_COT.
                Cthuvien.bang.P_DOI_VTRI(ref dt, "p_phi", "kluong_qd");
                Cthuvien.bang.P_DOI_VTRI(ref dt, "tong_cuoc", "ng_nhan");
                Cthuvien.bang.P_DOI_VTRI(ref dt, "vat", "ng_phat");
                Cthuvien.bang.P_DOI_VTRI(ref dt, "dthu", "khai_gia");

                Cthuvien.bang.P_DOI_VTRI(ref dt, "phi", "phi_1");
                Cthuvien.bang.P_BO_COT(ref dt, "phi_1");
                if (b_nsd.ma_dvi == "920")
                {
                    Cthuvien.bang.P_DOI_VTRI(ref dt, "cuoc_phat", "cuoc_phat1");
                    Cthuvien.bang.P_BO_COT(ref dt, "cuoc_phat1");
                }
                Cthuvien.bang.P_DOI_VTRI(ref dt, "ghi_chu", "cot_1");
                Cthuvien.bang.P_BO_COT(ref dt, "cot_1");
                // The table is named "bill" before bang_xml serialises it for the
                // supplementary-file procedure.
                dt.TableName = "bill";
                // For supplementary files, the whole table goes to a stored procedure as XML, with
                // a separate procedure for branch 920. The returned table replaces dt, so every
                // later step works on the procedure's rows and columns rather than the sheet's.
                if (b_file_bstt == 1)
                {
                    string xml = Cthuvien.bang.bang_xml(dt);
                    DataTable d_bstt;
                  if (b_nsd.ma_dvi=="920")
                    {
                        d_bstt = Cthuvien.dbsql.Fdt_LKE(xml, "CPN_BSTT_EXCEL_NH_920");
                    }
                     else
                    {
                     d_bstt = Cthuvien.dbsql.Fdt_LKE(xml, "CPN_BSTT_EXCEL_NH");
                    }
                    dt = d_bstt;

                }

                // kh_tinh and the two length counters check that destination codes are used
                // consistently. t_cd_t is the length of row 0's tinh: if it is 3, no row may have
                // length 2, and if it is 2, every row must have length 2. Row 0 compares with
                // itself and never fails. For example, a first tinh "ABC" followed later by "AB"
                // stops the import. kh_tinh becomes "C" once a length-2 code is seen, and from
                // then on tinh is used directly as ma_tinh.
                string kh_tinh = "K";
                int t_cd = 0;
                int t_cd_t = 0;
                // These checks run only for completed status; rows under any other status are not
                // priced. The destination error message reports the zero-based index ix.
                if (trang_thai.Text == "Hoàn thành")
                {
                    for (int ix = 0; ix < dt.Rows.Count; ix++)
                    {
                        if (ix == 0)
                        {
                            t_cd_t = dt.Rows[ix]["tinh"].ToString().Length;
                        }
                        t_cd = dt.Rows[ix]["tinh"].ToString().Length;
                        if (t_cd_t == 3 & t_cd == 2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + ix.ToString());
                            return;
                        }
                        if (t_cd_t == 2 & t_cd != 2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + ix.ToString());
                            return;
                        }
                        if (t_cd == 2) {
                            kh_tinh = "C";
                        }
                        try
                        {
                            // COD is rounded to a whole number so that the later int.Parse accepts
                            // it. A non-numeric COD only shows a message here and the loop goes
                            // on. Such a value, or an empty one, then stops the import at that
                            // int.Parse, because its text is not "0".
                            dt.Rows[ix]["cod"]=Math.Round(double.Parse(dt.Rows[ix]["cod"].ToString()));

                        }
                        catch
                        {
                            MessageBox.Show("loi:tien cod bill thu "+(ix+1).ToString()+":loi");
                        }
                        // huyen must be exactly "0" or "1", with no surrounding spaces. It is
                        // later parsed as an int, and the value 1 selects the district rule for
                        // branch 181's surcharge.
                        string huyenx = dt.Rows[ix]["huyen"].ToString();
                       
                        if (huyenx!="0" & huyenx!="1")
                        {
                            MessageBox.Show("loi:thong tin huyen xa bill " + (ix + 1).ToString() + ":loi");
                            return;
                        }
                        // Only payment types P, T and C pass this check; pt_tt was already
                        // upper-cased above.
                        string pt_nho = dt.Rows[ix]["pt_tt"].ToString().Trim();
                        if (pt_nho != "P" & pt_nho != "T" & pt_nho != "C")
                        {
                            MessageBox.Show("loi:thong tin thanh toan " + (ix + 1).ToString() + ":loi");
                            return;
                        }
                    }
                  
                }
                // dt_cu is a copy taken while khai_gia still exists. The copy is passed to
                // P_BO_COT with so_hieu and khai_gia and flag 1, while dt itself is passed to
                // P_BO_COT with khai_gia alone.
                DataTable dt_cu = dt.Copy();
                Cthuvien.bang.P_BO_COT(ref dt_cu, new string[] { "so_hieu", "khai_gia" }, 1);
                Cthuvien.bang.P_BO_COT(ref dt, "khai_gia");

                // tinh cuoc
                string ma_kh_cu = "";


                // The tariff starts as the one selected in ma_bcuoc. The long test, again (not
                // listed) || 650 by precedence, switches unlisted branches and 650 to TUPHAT. The
                // three lines that follow run afterwards and their values win: 260 to 262 get
                // TUPHAT even though 260 is listed, 530 gets VP and 630 gets ASEAN.
                string bang_cuoc_b = ma_bcuoc.SelectedValue.ToString();
                if (b_nsd.ma_dvi != "650" && b_nsd.ma_dvi != "710" && b_nsd.ma_dvi != "720"
                    && b_nsd.ma_dvi != "730" && b_nsd.ma_dvi != "740" && b_nsd.ma_dvi != "170"
                    && b_nsd.ma_dvi != "171" && b_nsd.ma_dvi != "172" && b_nsd.ma_dvi != "680" && b_nsd.ma_dvi != "681" && b_nsd.ma_dvi != "682"
                     && b_nsd.ma_dvi != "683" && b_nsd.ma_dvi != "684" && b_nsd.ma_dvi != "685" && b_nsd.ma_dvi != "686" && b_nsd.ma_dvi != "687" && b_nsd.ma_dvi != "688"
                    && b_nsd.ma_dvi != "689" && b_nsd.ma_dvi != "690" && b_nsd.ma_dvi != "691" && b_nsd.ma_dvi != "760" && b_nsd.ma_dvi != "180" && b_nsd.ma_dvi != "181" && b_nsd.ma_dvi != "182" && b_nsd.ma_dvi != "183" && b_nsd.ma_dvi != "184"
                    && b_nsd.ma_dvi != "110" && b_nsd.ma_dvi != "120" && 
                     b_nsd.ma_dvi != "150" && b_nsd.ma_dvi != "190" && b_nsd.ma_dvi != "144" && b_nsd.ma_dvi != "141" && b_nsd.ma_dvi != "641" 

                    && b_nsd.ma_dvi != "280" && b_nsd.ma_dvi != "300" && b_nsd.ma_dvi != "260" && b_nsd.ma_dvi != "310" && b_nsd.ma_dvi != "320"
                    && b_nsd.ma_dvi != "620" && b_nsd.ma_dvi != "470" && b_nsd.ma_dvi != "330" && b_nsd.ma_dvi != "350"
                    && b_nsd.ma_dvi != "642" && b_nsd.ma_dvi != "380" && b_nsd.ma_dvi != "390" && b_nsd.ma_dvi != "400"
                    && b_nsd.ma_dvi != "401" && b_nsd.ma_dvi != "290" && b_nsd.ma_dvi != "420" && b_nsd.ma_dvi != "430"
                    && b_nsd.ma_dvi != "440" && b_nsd.ma_dvi != "460" && b_nsd.ma_dvi != "500" && b_nsd.ma_dvi != "220" && b_nsd.ma_dvi != "340" && 
                    b_nsd.ma_dvi != "660" && b_nsd.ma_dvi!="631" && b_nsd.ma_dvi != "550" && b_nsd.ma_dvi != "510" && b_nsd.ma_dvi != "580"
                    && b_nsd.ma_dvi != "240" && b_nsd.ma_dvi != "590" && b_nsd.ma_dvi != "591" && b_nsd.ma_dvi != "850"|| b_nsd.ma_dvi == "650") bang_cuoc_b = "TUPHAT";
                if (b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "261" || b_nsd.ma_dvi == "262") bang_cuoc_b = "TUPHAT";
                if (b_nsd.ma_dvi == "530") bang_cuoc_b = "VP";
                if (b_nsd.ma_dvi == "630") bang_cuoc_b = "ASEAN";
              
                if (trang_thai.Text == "Hoàn thành")
                {
                    // P_DON keyed on ma_kh runs again on completed status. By this point the
                    // supplementary-file procedure may already have replaced dt.
                    Cthuvien.bang.P_DON(ref dt, "ma_kh");
                }


                
                // Two settings are read once per import. ppnl_hx takes the ppnl_dv setting and
                // moves the surcharge base to main plus extra freight. kt_cod takes the ppnl_cod
                // setting and chooses between the two formulas inside that mode. A third setting,
                // also named ppnl_hx, is read per row in the other mode.
                string ppnl_hx = "K";// ppnl = chia mg luoi ; dv = chia dich vu; chia tat ca
                string kt_cod = "K";// thu ho cod
                if (Cthuvien.lenh.FQL_KTRA("ppnl_dv") == "C") ppnl_hx = "C";
                if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C") kt_cod = "C";
                 // Rows with no so_id, meaning blank or "0", get temporary ids counting up from
                 // 10001 in row order. For example, three such rows get 10001, 10002 and 10003.
                 // b_id_dong_moi is a form field and ends one past the last id issued.
                 b_id_dong_moi = 10001;
                for (int ix = 0; ix < dt.Rows.Count; ix++)
               {
                   try
                   {
                        if (dt.Rows[ix]["so_id"].ToString() == "0" || dt.Rows[ix]["so_id"].ToString().Trim()=="")
                        {
                            dt.Rows[ix]["so_id"] = b_id_dong_moi;
                            b_id_dong_moi = b_id_dong_moi + 1;
                        }
                        // When tinh is blank, ma_tinh stays empty. With kh_tinh "K", the code is
                        // looked up in b_dt_tinh and the first column of the first match becomes
                        // ma_tinh; if nothing matches, Rows[0] throws and the import stops with
                        // the row number. With kh_tinh "C", tinh is stored unchanged.
                        string tinhx = dt.Rows[ix]["tinh"].ToString().Trim();
                        if (tinhx != "")
                        {
                            DataTable t_donvi = new DataTable();

                            if (kh_tinh == "K")
                            {
                                t_donvi = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_tinh, "ma_tinh", tinhx);
                            }

                            string ma_tinha = tinhx;
                            try
                            {
                                if (kh_tinh == "K")
                                {
                                    ma_tinha = t_donvi.Rows[0][0].ToString();
                                }
                                dt.Rows[ix]["ma_tinh"] = ma_tinha;
                            }
                            catch
                            {
                                MessageBox.Show("Lỗi:mã tỉnh dòng" + (ix + 1).ToString());
                                return;
                            }
                        }
                        // Completed status prices the row. Any other status takes the else branch,
                        // which sets every fee field to zero.
                        if (trang_thai.Text == "Hoàn thành")  // hoan thanh
                        {
                            dt.Rows[ix]["bang_cuoc"] =bang_cuoc_b;
                            ma_kh_cu =dt.Rows[ix]["ma_kh"].ToString();
                            // The customer code must exist in b_dt_ma_kh under column ma; an
                            // unknown code stops the import before any price is computed for the
                            // row.
                            DataTable t_donviama = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_ma_kh, "ma", ma_kh_cu);
                            if (t_donviama.Rows.Count > 0)
                            {

                            }
                            else
                            {
                                MessageBox.Show("loi: Mã kh " + ma_kh_cu + " chưa khai báo");
                                return;
                            }
                            // loai BP
                            string loai_nhay = dt.Rows[ix]["loai_bp"].ToString();
                            if (loai_nhay == "")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dt.Rows[ix]["stt"].ToString() + " chưa khai loại bp");
                                return;
                            }
                            // huyen was already checked to be "0" or "1". A vung_sau of "0" counts
                            // as no extra service. c_kng passes kh_tinh on as 0 or 1. c_ngay is
                            // the current ngay_nh converted by CNG_SO; it is read before the date
                            // field is reset to today at the end.
                            int huyenx = int.Parse(dt.Rows[ix]["huyen"].ToString());
                            string ma_dva = dt.Rows[ix]["vung_sau"].ToString();
                            if (ma_dva == "0") ma_dva = "";
                            string kluong_den = dt.Rows[ix]["kluong"].ToString();
                            string tinh_gui = this.tinh_gui.Text;
                            int c_kng = 0;
                            if (kh_tinh == "C") c_kng = 1;
                            int c_ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
                            // P_CUOC_CHINH returns one row. Column 0 is the main freight, column 1
                            // the cuoc_phat value, column 2 the percentage stored in b_phu_phi
                            // (used as value/100) and column 4 cuoc_hx. A main freight of "0"
                            // stops the import. For branch 920, a column 1 value of zero or less
                            // leaves the sheet's own cuoc_phat in place.
                            DataTable cuoc_goc = P_CUOC_CHINH(1, ma_kh_cu, bang_cuoc_b, loai_nhay, kluong_den, tinhx, huyenx, c_kng, tinh_gui, c_ngay);
                            if (cuoc_goc.Rows[0][0].ToString() == "0")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dt.Rows[ix]["so_hieu"].ToString() + " chưa khai báo cước");
                                return;
                            }
                                dt.Rows[ix]["cuoc_chinh"] = cuoc_goc.Rows[0][0].ToString();
                            float dd_phat = float.Parse(cuoc_goc.Rows[0][1].ToString());
                            if (b_nsd.ma_dvi == "920")
                            {
                                if (dd_phat > 0) { 
                                 dt.Rows[ix]["cuoc_phat"] = cuoc_goc.Rows[0][1].ToString();
                                }
                            }
                            else
                            {
                                dt.Rows[ix]["cuoc_phat"] = cuoc_goc.Rows[0][1].ToString();
                            }

                            dt.Rows[ix]["cuoc_hx"] = cuoc_goc.Rows[0][4].ToString();
                            b_phu_phi =Cthuvien.chuyen.OBJ_N(cuoc_goc.Rows[0][2].ToString());
                            string lkkk = this.tinh_gui.Text;
                            double c_cuoc_chinh, c_cuoc_bs, ppx, vatx, cuoc_hxx, tong_cuocx, cuoc_phatx, dthux;
                            
                            // Extra services are priced by P_CUOC_DV only when vung_sau is
                            // non-blank. A one-column result is an error whose loi text is shown
                            // before stopping. Otherwise column 0 goes to cuoc_bs and column 1 to
                            // cuoc_phat_bs. An empty result leaves both fields as they were.
                            if (ma_dva != "" & ma_dva != "0")
                            {
                                int ssss = 0;
                                try { ssss = chuyen_int(ma_dva);
                                }
                                catch { }
                                    DataTable cuoc_bs = P_CUOC_DV(2, ma_kh_cu, bang_cuoc_b, ma_dva, kluong_den, tinhx, huyenx, c_kng, "0", "0", lkkk, c_ngay);
                                    if (cuoc_bs.Rows.Count > 0)
                                    {
                                        if (cuoc_bs.Columns.Count == 1)
                                        {
                                            MessageBox.Show(cuoc_bs.Rows[0]["loi"].ToString());
                                            return;
                                        }
                                        else
                                        {
                                            dt.Rows[ix]["cuoc_bs"] = cuoc_bs.Rows[0][0].ToString();
                                            dt.Rows[ix]["cuoc_phat_bs"] = cuoc_bs.Rows[0][1].ToString();
                                        }

                                    }
                            }
                            // COD handling runs for any cod text other than "0", and that text
                            // must parse as an int. so_cod and so_hd take the bill number, and
                            // tien_hd takes the COD amount.
                            if (dt.Rows[ix]["cod"].ToString() != "0")
                            {
                                int tien_hdcm = 0;
                                string soh = dt.Rows[ix]["so_hieu"].ToString(); DataTable tho;
                                DataTable ctien;
                                try { tien_hdcm = int.Parse(dt.Rows[ix]["cod"].ToString()); }
                                catch (Exception)
                                {
                                    MessageBox.Show("loi:tien cod dong " + ix.ToString() + ":loi");
                                    return;
                                }
                                dt.Rows[ix]["so_cod"] = soh;
                                dt.Rows[ix]["tien_hd"] = dt.Rows[ix]["cod"].ToString();
                                dt.Rows[ix]["so_hd"] = soh;
                                tho = new DataTable();
                                ctien = new DataTable();
                                // A positive amount triggers two fee lookups. One is keyed on the
                                // customer; branches 180 to 185 and 300 use CPN_MA_COD_SP_CT,
                                // which also takes loai_bp. The other is keyed on the tariff code
                                // and fills the _dtac columns. Each side's thu_ho plus chuyen_tien
                                // is added onto cuoc_bs or cuoc_phat_bs. For example, cuoc_bs 5000
                                // with thu_ho 10000 and chuyen_tien 2000 becomes 17000.
                                if (tien_hdcm > 0)
                                {
                                    if (b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183"
                                        || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "185" || b_nsd.ma_dvi == "300")
                                    { 
                                        DataTable tho_h = Cthuvien.dbsql.Fdt_LKE(new object[] { ma_kh_cu, tien_hdcm, tinhx, huyenx, 0, loai_nhay }, "CPN_MA_COD_SP_CT");
                                        tho = tho_h;
                                    }
                                    else
                                    {
                                        DataTable tho_h = Cthuvien.dbsql.Fdt_LKE(new object[] { ma_kh_cu, tien_hdcm, tinhx, huyenx, 0 }, "CPN_MA_COD_CT");
                                        tho = tho_h;
                                    }
                                    DataTable ctien_h = Cthuvien.dbsql.Fdt_LKE(new object[] { bang_cuoc_b, tien_hdcm, tinhx, huyenx, 0 }, "CPN_MA_COD_CT");
                                    ctien = ctien_h;
                                    // If either lookup returns no row, Rows[0] throws and this
                                    // catch ends the COD step without a message. Any assignments
                                    // that completed before the throw are kept.
                                    try
                                    {
                                        dt.Rows[ix]["cuoc_cod"] = chuyen_int(tho.Rows[0]["thu_ho"].ToString());
                                        dt.Rows[ix]["cuoc_ct"] = tho.Rows[0]["chuyen_tien"].ToString();
                                        dt.Rows[ix]["cuoc_cod_dtac"] = chuyen_int(ctien.Rows[0]["thu_ho"].ToString());
                                        dt.Rows[ix]["cuoc_ct_dtac"] = ctien.Rows[0]["chuyen_tien"].ToString();
                                        dt.Rows[ix]["cuoc_bs"] = chuyen_int(dt.Rows[ix]["cuoc_bs"].ToString())
                                            + chuyen_int(tho.Rows[0]["thu_ho"].ToString()) + chuyen_int(tho.Rows[0]["chuyen_tien"].ToString());
                                        dt.Rows[ix]["cuoc_phat_bs"] = chuyen_int(dt.Rows[ix]["cuoc_phat_bs"].ToString())
                                            + chuyen_int(ctien.Rows[0]["thu_ho"].ToString()) + chuyen_int(ctien.Rows[0]["chuyen_tien"].ToString());
                                        // A note " Thu <amount>; " built by CH_CSO is put in front
                                        // of ghi_chu unless it is already there, so the same text
                                        // is never added twice. Branch 150 gets no note.
                                        string ghixcs = " Thu " + Cthuvien.chuyen.CH_CSO(dt.Rows[ix]["tien_hd"].ToString(), -1) + "; ";
                       
                                            if (!dt.Rows[ix]["ghi_chu"].ToString().Contains(ghixcs))
                                        {
                                            if (b_nsd.ma_dvi == "150")
                                            {
                                            }
                                            else
                                            {
                                                dt.Rows[ix]["ghi_chu"] = ghixcs.ToString() + " " + dt.Rows[ix]["ghi_chu"];
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {

                                    }
                                }
                            }
                            // tong_cuoc first holds main plus extra freight. It is overwritten
                            // with the total including surcharge further down.
                            c_cuoc_chinh = chuyen_int(dt.Rows[ix]["cuoc_chinh"].ToString());
                            c_cuoc_bs = chuyen_int(dt.Rows[ix]["cuoc_bs"].ToString());
                            dt.Rows[ix]["tong_cuoc"] = (c_cuoc_bs + c_cuoc_chinh).ToString();
                            ppx = 0;
                            vatx = 0;
                            cuoc_hxx = 0;
                            tong_cuocx = c_cuoc_chinh + c_cuoc_bs;
                            // By this point cuoc_phat must parse as a number; a blank or text
                            // value throws into the row catch and stops the import.
                            cuoc_phatx = double.Parse(dt.Rows[ix]["cuoc_phat"].ToString()); ;
                            // Surcharge ppx. With ppnl_hx "C", it is b_phu_phi percent of main
                            // plus extra freight, rounded half away from zero. Otherwise it is a
                            // percentage of main freight only, using Math.Round's default banker's
                            // rounding, so 12.5 becomes 12 rather than 13. For branch 181 on
                            // district rows (huyen 1), cuoc_hx is taken off first: main 50000,
                            // cuoc_hx 10000 and 20 percent give 8000.
                            if (ppnl_hx == "C")
                            {
                                if (kt_cod == "C") ppx = Math.Round(tong_cuocx * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                else ppx = Math.Round((tong_cuocx - cuoc_hxx) * b_phu_phi / 100,0, MidpointRounding.AwayFromZero);
                            }else
                            {
                                if (Cthuvien.lenh.FQL_KTRA("ppnl_hx") == "C")
                                {
                                     ppx = Math.Round(c_cuoc_chinh * b_phu_phi / 100);
                                } else
                                {
                                    if (huyenx == 1 )
                                    {
                                        if (b_nsd.ma_dvi=="181" )
                                        {
                                            double cuoc_hx1 = chuyen_int(dt.Rows[ix]["cuoc_hx"].ToString());
                                            double c_cuoc_chinh1 = c_cuoc_chinh - cuoc_hx1;
                                            ppx = Math.Round(c_cuoc_chinh1 * b_phu_phi / 100);
                                        }
                                        else ppx = Math.Round(c_cuoc_chinh * b_phu_phi / 100);
                                    }
                                    else ppx = Math.Round(c_cuoc_chinh * b_phu_phi / 100);
                                }
                            }
                            // VAT for VND. With b_vat above zero and b_vat_dv zero, VAT is added
                            // at one tenth of main plus surcharge, while the extra freight is
                            // treated as already VAT-inclusive with its share taken as one
                            // eleventh. For example, main 100000, ppx 20000 and extra 11000 give
                            // 12000 + 1000 = 13000. With b_vat_dv set, VAT is one tenth of total
                            // plus surcharge. Without b_vat, amounts are treated as inclusive and
                            // VAT is one eleventh of them.
                            if (ma_nt.Text == "VND")
                            {
                                if (b_vat > 0)
                                {
                                    if (b_vat_dv == 0) vatx = Math.Round((c_cuoc_chinh + ppx) / (10), 0, MidpointRounding.AwayFromZero) + Math.Round(c_cuoc_bs / 11, 0,MidpointRounding.AwayFromZero);
                                    else vatx = Math.Round((tong_cuocx + ppx) / (10), 0, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    vatx = Math.Round((tong_cuocx + ppx) / 11,0, MidpointRounding.AwayFromZero);
                                }
                            }
                            else
                            {
                                // Other currencies recompute the surcharge on main plus extra
                                // freight at two decimals, replacing the value above. VAT is kept
                                // to four decimals when added on top and two when extracted.
                                ppx = Math.Round(tong_cuocx * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                                if (b_vat > 0)
                                {
                                    vatx = Math.Round((tong_cuocx + ppx) / 10, 4, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    vatx = Math.Round((tong_cuocx + ppx) / 11, 2,MidpointRounding.AwayFromZero);
                                }
                            }
                            // Revenue dthux starts as freight plus surcharge, and with b_vat above
                            // zero VAT is added on top. When b_vat_dv is zero, the extra freight
                            // is first cut to its net part. The example above then gives 100000 +
                            // 10000 + 20000 + 13000 = 143000.
                            dthux = c_cuoc_chinh + c_cuoc_bs + ppx;
                                if (b_vat > 0)
                                {
                                    if (b_vat_dv > 0) dthux = dthux + vatx; else dthux = c_cuoc_chinh +
                                            Math.Round(c_cuoc_bs / 11 * 10, 0, MidpointRounding.AwayFromZero) + ppx + vatx;
                                }
                            // With chk_vat unchecked, no VAT is charged. When b_vat is zero, so
                            // that amounts are VAT-inclusive, main freight, extra freight and
                            // surcharge are divided by 1.1 (110000 becomes 100000). Revenue is
                            // then freight plus surcharge.
                            if (chk_vat.Checked == false)
                            {
                                if (b_vat == 0)
                                {
                                    c_cuoc_chinh = Math.Round(c_cuoc_chinh / 1.1, 0, MidpointRounding.AwayFromZero);
                                    c_cuoc_bs = Math.Round(c_cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                                    tong_cuocx = c_cuoc_chinh + c_cuoc_bs;
                                    ppx = Math.Round(ppx / 1.1, 0, MidpointRounding.AwayFromZero);
                                }
                                vatx = 0;
                                dthux = tong_cuocx + ppx;
                            }
                            // tong_cuoc now includes the surcharge, and cuoc_phat is written back
                            // as the number parsed above.
                            dt.Rows[ix]["tong_cuoc"] = tong_cuocx + ppx;
                            dt.Rows[ix]["cuoc_phat"] = cuoc_phatx;
                            dt.Rows[ix]["p_phi"] = ppx;
                            dt.Rows[ix]["vat"] = vatx;
                            dt.Rows[ix]["dthu"] = dthux;
                            // dthu_qd holds revenue in the booking currency. USD revenue is
                            // multiplied by the rate b_tg and rounded to a whole number; other
                            // currencies copy dthu unchanged.
                            if (ma_nt.Text == "USD")
                            {
                                dt.Rows[ix]["dthu_qd"] = Math.Round(dthux * b_tg, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                dt.Rows[ix]["dthu_qd"] = dthux;
                            }
                            dt.Rows[ix]["ch_ct"] = "1";
                            // Blank fee fields are set to "0" only after the arithmetic above, so
                            // the grid shows zeros rather than empty cells.
                            if (dt.Rows[ix]["cuoc_bs"].ToString() == "") dt.Rows[ix]["cuoc_bs"] = "0";
                            if (dt.Rows[ix]["cuoc_phat"].ToString() == "") dt.Rows[ix]["cuoc_phat"] = "0";
                            if (dt.Rows[ix]["cuoc_phat_bs"].ToString() == "") dt.Rows[ix]["cuoc_phat_bs"] = "0";
                            // For branches 180 to 185, the revenue just written is treated as
                            // VAT-inclusive and split back, but only when VAT was positive and
                            // revenue is neither blank nor "0". In VND, VAT becomes one eleventh
                            // with banker's rounding, tong_cuoc becomes the net amount, and main
                            // freight becomes net minus extra freight divided by 1 + surcharge
                            // percent, with p_phi taking the remainder. For example, 132000 with
                            // no extra and 20 percent gives VAT 12000, main 100000 and p_phi
                            // 20000.
                            if (vat_moi == "C")
                            {
                                if (dt.Rows[ix]["dthu"].ToString() != "" & dt.Rows[ix]["dthu"].ToString() != "0")
                                {
                                    double dk = double.Parse(dt.Rows[ix]["dthu"].ToString());
                                    dt.Rows[ix]["dthu"] = dk.ToString();
                                    if (ma_nt.Text == "USD")
                                    {
                                        dt.Rows[ix]["dthu_qd"] = Math.Round(dk * b_tg, 0, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        dt.Rows[ix]["dthu_qd"] = dk;
                                    }

                                    if (vatx > 0)
                                    {
                                        if (ma_nt.Text == "VND")
                                        {
                                            vatx = Math.Round(dk / 11d);
                                            dt.Rows[ix]["vat"] = vatx;
                                            dt.Rows[ix]["tong_cuoc"] = dk - vatx;
                                            c_cuoc_chinh = Math.Round((dk - vatx - c_cuoc_bs) / (1 + b_phu_phi / 100));
                                            dt.Rows[ix]["cuoc_chinh"] = c_cuoc_chinh;
                                            dt.Rows[ix]["p_phi"] = dk - vatx - c_cuoc_bs - c_cuoc_chinh;
                                        }
                                        else
                                        {
                                            vatx = Math.Round(dk / 11,2);
                                        }
                                     
                                    }

                                }
                            }
                              

                        }
                        else
                        {
                            // Rows that are not priced keep their bill number as the COD and
                            // invoice reference, and every fee, VAT and revenue field is set to
                            // zero. Weight, cuoc_phat and tong_cuoc keep the sheet's values unless
                            // they are blank.
                            dt.Rows[ix]["so_cod"] = dt.Rows[ix]["so_hieu"];
                            dt.Rows[ix]["so_hd"] = dt.Rows[ix]["so_hieu"];
                            dt.Rows[ix]["cuoc_cod"] = "0";
                            dt.Rows[ix]["cuoc_ct"] = "0";
                            dt.Rows[ix]["cuoc_cod_dtac"] = "0";
                            dt.Rows[ix]["cuoc_ct_dtac"] = "0";
                            dt.Rows[ix]["cuoc_bs"] = "0";
                            dt.Rows[ix]["p_phi"] = "0";
                            dt.Rows[ix]["vat"] = "0";
                            dt.Rows[ix]["dthu_qd"] = "0";
                            dt.Rows[ix]["dthu"] = "0";
                            if (dt.Rows[ix]["kluong"].ToString().Trim() == "")
                            {
                                dt.Rows[ix]["kluong"] = "0";
                            }
                            if (dt.Rows[ix]["kluong_qd"].ToString().Trim() == "")
                            {
                                dt.Rows[ix]["kluong_qd"] = "0";
                            }
                            dt.Rows[ix]["cuoc_hx"] = "0";
                            dt.Rows[ix]["cuoc_chinh"] = "0";
                            dt.Rows[ix]["tien_hd"] = "0";
                            dt.Rows[ix]["ch_ct"] = "1";
                            dt.Rows[ix]["cuoc_bs"] = "0";
                            dt.Rows[ix]["cuoc_phat_bs"] = "0";
                            if (dt.Rows[ix]["cuoc_phat"].ToString().Trim() == "")
                            {
                                dt.Rows[ix]["cuoc_phat"] = "0";
                            }
                            if (dt.Rows[ix]["tong_cuoc"].ToString().Trim()=="")
                            {
                                dt.Rows[ix]["tong_cuoc"] = "0";
                            }
                           
                        }
                    }
                    catch (Exception ex)
                   {
                        // Any exception in a row shows its message with ix + 2. That number
                        // matches the sheet row when one header row sits above the data and no
                        // rows were removed before pricing. The import then stops before binding.
                        MessageBox.Show(ex.Message+" lỗi dòng "+ (ix+2).ToString());
                        return;
                   }
                    
                }
                // The voucher title and entry date are reset to today only after pricing, so
                // pricing used the date that was in ngay_nh before the import.
                ten_ctu.Text = "Nhap tu dong" + DateTime.Now.ToString("dd/MM/yyyy");
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                if (vat_moi == "C")
                {
                    // For branches 180 to 185, doanh_thu is passed to P_BO_COT once their revenue
                    // has been derived.
                    Cthuvien.bang.P_BO_COT(ref dt, "doanh_thu");
                }
                // The finished table is copied into ultraDataSource1 and bound to gr_lke. gr_sua,
                // chung_tu_tong and P_DAT_STT then run against the bound grid, in that order.
                Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = true;

                b_excel = "C";
                gr_sua(gr_lke);// them cay
                chung_tu_tong(gr_lke);
                Cthuvien.grid2.P_DAT_STT(gr_lke);

                #region DANG NHAP KIEM TRA DANH MUC HUYEN TAI 570
                // Branch 570 checks services after binding, so a failure here leaves the priced
                // rows in the grid. vung_sau is split on commas, and each non-blank code is
                // searched for in b_ma_dv wrapped as ",code,", so "1" does not match inside
                // ",13,". Only a missing code "13" stops the import.
                if (b_nsd.ma_dvi == "570" )
                {
                    for (int ix = 0; ix < dt.Rows.Count; ix++)
                    {
                        string[] chuoi = null;
                        string dich_vu = dt.Rows[ix]["vung_sau"].ToString();
                        chuoi = System.Text.RegularExpressions.Regex.Split(dich_vu, ",");
                        for (int j = 0; j < chuoi.Length; j++)
                        {
                            if (chuoi[j].Trim() != "")
                            {
                                if (!b_ma_dv.Contains(string.Format(",{0},", chuoi[j])))
                                {
                                    if (chuoi[j].ToString() == "13")
                                    {
                                        MessageBox.Show(string.Format("Lỗi: dịch vụ " + chuoi[j].ToString() + " , kiểm tra lại dòng  "+(ix + 1).ToString(), chuoi[j]));
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion

            }
            catch ( Exception ex)
            {
                // Any other failure, such as an unreadable file or a selected column the sheet
                // lacks, ends the import with the exception's message.
                MessageBox.Show(ex.Message);
            }

        }

    }

}
