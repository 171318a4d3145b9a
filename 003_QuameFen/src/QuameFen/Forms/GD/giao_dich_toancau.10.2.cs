/*
 * Reads an Excel sheet chosen by the user into a DataTable through OLE DB and reshapes its columns
 * into the layout bound to gr_lke. When trang_thai reads "Hoàn thành", it also checks each row and
 * prices it through P_CUOC_CHINH, P_CUOC_DV and the COD stored procedures, then derives surcharge,
 * VAT and revenue. Along the way nhap_file writes the form fields b_so_id_ctu, b_so_id_sdbs,
 * b_id_dong_moi, b_phu_phi, b_vat, b_vat_dv and b_excel, and it reads b_file_bstt, b_kieu_cty and
 * b_tg. The two helpers at the end each look up a single tariff value or table by stored
 * procedure.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinEditors;

using QuameFen.Classes;
using System.IO.Pipes;
using DevComponents.DotNetBar.Editors;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_toancau : fnhap
    {
        /// <summary>
        /// Runs the whole import in one pass: pick a file, read it, normalise the columns,
        /// validate, price each row, then bind. Every validation failure shows a MessageBox and
        /// returns before the binding at the end, so the grid keeps whatever it showed before.
        /// </summary>
        private void nhap_file()
        {
            b_so_id_ctu ="0";
            // b_stp becomes "C" for the listed units, which turns on the doanh_thu override near
            // the end of the row loop. b_stt stays "K" only when the provider is told HDR=NO, and
            // in that case the first row is later promoted to column names by hand.
            string b_stp ="K", b_stt = "K";
            if(b_file_bstt == 1)
            {
                b_so_id_sdbs = "1";
            } else b_so_id_sdbs = "0";
            se.se_nsd R_nsd = Cthuvien.se.Fse_KTRA();
            if(R_nsd.ma_dvi =="180" || R_nsd.ma_dvi == "181" || R_nsd.ma_dvi == "182" || R_nsd.ma_dvi == "183" || R_nsd.ma_dvi == "184" || R_nsd.ma_dvi == "185")
            {
                b_stp = "C";
            }
            string b_tentdd = string.Empty;

            System.Data.DataTable dtex = new System.Data.DataTable();
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            dlg.Title = "Select a Excel file";
            if (dlg.ShowDialog() == DialogResult.OK)
                b_tentdd = dlg.FileName;
            // A cancelled dialog leaves b_tentdd empty, so the method returns with no message.
            if (b_tentdd == string.Empty) return;
            try
            {
                // The connection is never opened here because OleDbDataAdapter.Fill opens a closed
                // connection itself and closes it again when it finishes.
                OleDbConnection eConnection = new OleDbConnection();

                // Contains("xlsx") matches anywhere in the path. Only the unit 210 xlsx case uses
                // HDR=NO. IMEX=1 with ImportMixedTypes=Text makes columns with mixed content come
                // back as text.
                if (b_tentdd.Contains("xlsx") & R_nsd.ma_dvi == "210")
                {
                    eConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + b_tentdd + ";Extended Properties=\"" + "Excel 12.0" + ";IMEX=1;HDR=NO;TypeGuessRows=100;ImportMixedTypes=Text\";";
                }
                else if (b_tentdd.Contains("xlsx"))
                {
                    eConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + b_tentdd + ";Extended Properties=\"" + "Excel 12.0" + ";IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    b_stt = "C";
                }
                else
                {
                    eConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + b_tentdd + ";Extended Properties=\"" + "Excel 8.0" + ";IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    b_stt = "C";
                }
                OleDbDataAdapter eAdapter = new OleDbDataAdapter();
                // The query is picked by a series of independent ifs, so a later match overrides
                // an earlier one. For example, a unit code that matches the 920 test replaces the
                // 740 query. If nothing matches, the adapter has no select command, and Fill
                // throws into the outer catch.
                if (b_kieu_cty == "" || b_kieu_cty == "200")
                {
                    eAdapter = new OleDbDataAdapter("select * from  [Sheet1$]", eConnection);
                }
                if (b_kieu_cty == "740")
                {
                    // ten_nn is aliased to ten_kh so that the rest of the method can use a single
                    // column name whatever the source layout.
                    eAdapter = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", eConnection);
                    if (R_nsd.ma_dvi == "160")
                    {
                        eAdapter = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", eConnection);
                    }
                }

                if (R_nsd.ma_dvi == "920")
                {
                    eAdapter = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia,cuoc_phat from  [Sheet1$]", eConnection);
                }

                if (R_nsd.ma_dvi == "180" || R_nsd.ma_dvi == "181" || R_nsd.ma_dvi == "182" || R_nsd.ma_dvi == "182" || R_nsd.ma_dvi == "183" || R_nsd.ma_dvi == "184" || R_nsd.ma_dvi == "185")
                {
                    eAdapter = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia, doanh_thu from [Sheet1$] ", eConnection);
                }

                if (R_nsd.ma_dvi == "150" || R_nsd.ma_dvi == "330" || R_nsd.ma_dvi == "360" || R_nsd.ma_dvi == "850")
                {
                    // These units also read dien_thoai, which is folded into dchi further down.
                    eAdapter = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dien_thoai, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from [Sheet1$] ", eConnection);
                }
                if (R_nsd.ma_dvi == "310")
                {
                    // For this unit the sheet's dien_thoai column is read under the name phong.
                    eAdapter = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, dien_thoai as phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", eConnection);
                }
                if (R_nsd.ma_dvi == "631")
                {
                    eAdapter = new OleDbDataAdapter("select * from  [Sheet1$]", eConnection);
                }

                eAdapter.Fill(dtex);
                // Clone copies only the schema. The column types can be changed only while the
                // table has no rows, which is why every column is switched to string before the
                // rows are imported.
                DataTable dt = dtex.Clone();
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    dt.Columns[i].DataType = typeof(string);
                }

                foreach (DataRow row in dtex.Rows)
                {
                    // ImportRow copies each value into the all-string schema, so numbers and dates
                    // arrive as their text form.
                    dt.ImportRow(row);
                }
                //xu ly excel
                if (b_stt == "K")
                {
                    // In the HDR=NO case the first data row holds the headers, so it becomes the
                    // column names and is then removed. An empty sheet makes Rows[0] throw, which
                    // the outer catch reports.
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        dt.Columns[i].ColumnName = dt.Rows[0][i].ToString();
                    }
                    dt.Rows.RemoveAt(0);
                }

                if (b_file_bstt == 1)
                {
                    bang.P_DON(ref dt, "so_bill");
                }
                if (R_nsd.ma_dvi == "150" || R_nsd.ma_dvi == "330" || R_nsd.ma_dvi == "360" || R_nsd.ma_dvi == "850")
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // A non-blank phone number is prefixed to the address with a "***"
                        // separator. For example, dien_thoai "123" and dchi "X" give "123***X".
                        if (dt.Rows[i]["dien_thoai"].ToString().Trim() != "") dt.Rows[i]["dchi"] = dt.Rows[i]["dien_thoai"].ToString().Trim() + "***" + dt.Rows[i]["dchi"].ToString().Trim();
                    }
                }
                bang.P_BO_COT(ref dt, "stt,so_bill,bill_dtac,loai_bp,ma_kh,ten_kh,phong,tinh,dchi,huyen,kluong,dv,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu,cuoc_phat", 1);
                // The sheet's ghi_chu text now lives in cuoc_chinh. It is copied back into ghi_chu
                // during validation, before cuoc_chinh is overwritten with the computed charge.
                bang.P_DOI_TENCOL(ref dt, "ghi_chu", "cuoc_chinh");
                // Any exception from these two renames is swallowed, so the import goes on even if
                // one of them fails.
                try
                {
                    bang.P_DOI_TENCOL(ref dt, "dv", "vung_sau");
                    bang.P_DOI_TENCOL(ref dt, "so_bill", "so_hieu");
                }
                catch { }
                if (trang_thai.Text == "Hoàn thành" & b_file_bstt == 0)
                {
                    bang.P_DON(ref dt, "ma_kh");
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // A row whose ma_kh and so_hieu are both blank is tagged with the "xoa" value
                    // that P_BO_HANG receives next. Every other row gets an upper-cased ma_kh.
                    if (dt.Rows[i]["ma_kh"].ToString().Trim() == "" & dt.Rows[i]["so_hieu"].ToString().Trim() == "")
                    {
                        dt.Rows[i]["ma_kh"] = "xoa";
                    }
                    else
                    {
                        dt.Rows[i]["ma_kh"] = dt.Rows[i]["ma_kh"].ToString().ToUpper();
                    }
                    // pt_tt is trimmed and upper-cased, so the check against "P", "T" and "C"
                    // further down does not depend on case.
                    dt.Rows[i]["pt_tt"] = dt.Rows[i]["pt_tt"].ToString().Trim().ToUpper();
                }

                Cthuvien.bang.P_BO_HANG(ref dt, "ma_kh", "xoa");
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

                // The unit 920 query already selects cuoc_phat, and adding an existing column name
                // throws, so this Add is wrapped in a try.
                try
                {
                    dt.Columns.Add("cuoc_phat");
                }
                catch { }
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
                bang.P_DOI_VTRI(ref dt, "ten_kh", "phong");
                bang.P_DOI_VTRI(ref dt, "ten_kh", "tinh");
                bang.P_DOI_VTRI(ref dt, "cuoc_bs", "pt_tt");
                bang.P_DOI_VTRI(ref dt, "p_phi", "kluong_qd");
                bang.P_DOI_VTRI(ref dt, "tong_cuoc", "ng_nhan");
                bang.P_DOI_VTRI(ref dt, "vat", "ng_phat");
                bang.P_DOI_VTRI(ref dt, "dthu", "khai_gia");
                // cot_1 is added only to serve as a position marker here and is dropped straight
                // afterwards.
                bang.P_DOI_VTRI(ref dt, "ghi_chu", "cot_1");

                bang.P_BO_COT(ref dt, "cot_1");
                dt.TableName = "bill";
                // In this mode the whole table is replaced by the result of CPN_BSTT_EXCEL_NH.
                // From here on the column set is whatever that procedure returns.
                if (b_file_bstt == 1)
                {
                    string b_tsql_xml = Cthuvien.bang.bang_xml(dt);
                    DataTable gt_bang = dbsql.Fdt_LKE(b_tsql_xml, "CPN_BSTT_EXCEL_NH");
                    dt = gt_bang;
                }
                string c_test = "K";
                int c_sln =  0, c_sln_truoc = 0;
                // Only c_sln_truoc from row 0 is kept, so every row is compared with the first
                // row's tinh length. If the first row has 2 characters, every row must have 2. If
                // it has 3, no row may have 2. c_test becomes "C" as soon as any row has a
                // 2-character tinh.
                if (trang_thai.Text == "Hoàn thành")
                {
                    for(int j=0; j<dt.Rows.Count;j++)
                    {
                        if (j == 0)
                        {
                            c_sln_truoc = dt.Rows[j]["tinh"].ToString().Length;
                        }
                        c_sln= dt.Rows[j]["tinh"].ToString().Length;
                        if(c_sln_truoc == 3 & c_sln== 2)
                        {
                            // j is the zero-based index into dt, whereas the later messages in
                            // this loop show j + 1.
                            MessageBox.Show("Lỗi nơi đến dòng "+j.ToString());
                            return;
                        }
                        if(c_sln_truoc == 2 & !(c_sln== 2))
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + j.ToString());
                            return;
                        }
                        if(c_sln== 2)
                        {
                            c_test = "C";
                        }
                        // This restores the sheet's note text into ghi_chu while cuoc_chinh still
                        // holds it.
                        dt.Rows[j]["ghi_chu"] = dt.Rows[j]["cuoc_chinh"].ToString();
                        try
                        {
                            // cod is rounded to a whole number. A parse failure only shows a
                            // message and does not stop the loop, so the row keeps its text value.
                            dt.Rows[j]["cod"] = Math.Round(double.Parse(dt.Rows[j]["cod"].ToString()));
                        }
                        catch
                        {
                            MessageBox.Show("loi:tien cod bill thu "+(j+1).ToString()+":loi");
                        }
                        string c_huyen = dt.Rows[j]["huyen"].ToString();
                        // huyen must be exactly "0" or "1". The int.Parse of huyen in the pricing
                        // loop relies on this check, because both run under the same "Hoàn thành"
                        // condition.
                        if(c_huyen!="0" && c_huyen != "1")
                        {
                            MessageBox.Show("loi:thong tin huyen xa bill " + (j + 1).ToString() + ":loi");
                            return;
                        }
                        string c_ptt = dt.Rows[j]["pt_tt"].ToString().Trim();
                        if(c_ptt != "P" && c_ptt != "T" && c_ptt!="C") { 
                            MessageBox.Show("loi:thong tin thanh toan " + (j + 1).ToString() + ":loi");
                            return;
                        }
                    }
                }
                DataTable tdt = dt.Copy();
                Cthuvien.bang.P_BO_COT(ref tdt, new string[] { "so_hieu","khai_gia" },1);
                // khai_gia is dropped from dt before pricing.
                Cthuvien.bang.P_BO_COT(ref dt, "khai_gia");
                Cthuvien.bang.P_CH_GTRI(ref dt, "cuoc_chinh", "ghi_chu");
                string b_ma_kh = "";
                //////THiet ke tinh cuoc
                int b_bhuyen = 0;
                // The tariff comes from ma_bcuoc unless one of the following overrides applies,
                // and the last matching override wins.
                string b_bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                if(b_kieu_cty == "740")
                {
                    b_bang_cuoc = "TUPHAT";
                }
                if (R_nsd.ma_dvi == "530")
                {
                    b_bang_cuoc = "VP";
                }
                if (R_nsd.ma_dvi == "630")
                {
                    b_bang_cuoc = "ASEAN";
                }
                if (trang_thai.Text == "Hoàn thành")
                { 
                    bang.P_DON(ref dt, "ma_kh");
                }

               
                string b_gr = "K", b_gt = "K";
                // b_gr and b_gt come from configuration options and choose which base the
                // surcharge percentage is applied to below.
                if (lenh.FQL_KTRA("ppnl_dv") == "C") b_gr = "C";
                if (lenh.FQL_KTRA("ppnl_cod") == "C") b_gt = "C";
                // Rows with a so_id of "0" or blank get sequential ids starting at 10001. For
                // example, three such rows get 10001, 10002 and 10003, while rows that already
                // have an id keep it.
                b_id_dong_moi = 10001;
                for (int i=0;i<dt.Rows.Count;i++)
                {
                    try
                    {
                        if (dt.Rows[i]["so_id"].ToString() == "0" || dt.Rows[i]["so_id"].ToString().Trim()== "")
                        {
                            dt.Rows[i]["so_id"] = b_id_dong_moi;
                            b_id_dong_moi++;
                        }
                        string b_tinh = dt.Rows[i]["tinh"].ToString().Trim();
                        if(b_tinh != "")
                        {
                            DataTable tbk = new DataTable();
                            // When c_test is "K", tinh is looked up in se.b_dt_tinh, and the first
                            // column of the first match becomes ma_tinh. If there is no match,
                            // Rows[0] throws, which shows the message and returns. When c_test is
                            // "C", tinh itself is stored as ma_tinh.
                            if (c_test =="K")
                            {
                                tbk = bang.Fdt_LOC(se.b_dt_tinh, "ma_tinh", b_tinh);
                            }
                            string b_matinh = b_tinh;
                            try
                            {
                                if (c_test== "K")
                                {
                                    b_matinh = tbk.Rows[0][0].ToString();
                                }
                                dt.Rows[i]["ma_tinh"] = b_matinh;
                            }
                            catch
                            {
                                MessageBox.Show("Lỗi:mã tỉnh dòng" + (i+1).ToString());
                                return;
                            }
                           
                        }
                        if (trang_thai.Text == "Hoàn thành")
                        {
                                dt.Rows[i]["bang_cuoc"] = b_bang_cuoc;
                                
                             b_ma_kh = dt.Rows[i]["ma_kh"].ToString();
                            // For unit 190 the customer code is first mapped through P_HOI_MA_kh,
                            // and the mapped code is used for every lookup that follows.
                            if (R_nsd.ma_dvi == "190")
                            {
                                b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                            }

                            // The customer must exist in se.b_dt_ma_kh, otherwise the whole import
                            // stops at this row.
                            DataTable tma_kh = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", b_ma_kh);
                            if (tma_kh.Rows.Count > 0)
                            {
                            }
                            else 
                            {
                                MessageBox.Show("loi: Mã kh " + b_ma_kh + " chưa khai báo");
                                return;
                            }
                            string b_lbp = dt.Rows[i]["loai_bp"].ToString();
                            if(b_lbp == "")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dt.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                                return;
                            }
                            b_bhuyen = int.Parse(dt.Rows[i]["huyen"].ToString());
                            string b_vungsau = dt.Rows[i]["vung_sau"].ToString();
                            // A vung_sau of "0" is treated as no value.
                            if (b_vungsau == "0") b_vungsau = "";
                            string b_tso = dt.Rows[i]["kluong"].ToString();
                            string b_diemgui = tinh_gui.Text;
                           

                            int b_ctien = 0;
                            // b_ctien is 1 when the 2-character tinh codes are in use, and it is
                            // passed on to both pricing calls.
                            if (c_test=="C") b_ctien = 1;
                            int b_sngay = chuyen.CNG_SO(ngay_nh.Text);
                            DataTable tso;
                                // In the result, column 0 is the main charge, column 2 is the
                                // surcharge percentage stored in the form field b_phu_phi, and
                                // column 4 fills cuoc_hx. A main charge of "0" means no tariff is
                                // set up, which aborts the import.
                                tso = P_CUOC_CHINH(1, b_ma_kh, b_bang_cuoc, b_lbp, b_tso, b_tinh, b_bhuyen, b_ctien,b_diemgui, b_sngay);
                                if (tso.Rows[0][0].ToString() == "0")
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + dt.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước");
                                    return;
                                }
                                dt.Rows[i]["cuoc_chinh"] = tso.Rows[0][0].ToString();
                                dt.Rows[i]["cuoc_hx"] = tso.Rows[0][4].ToString();
                                b_phu_phi = Cthuvien.chuyen.OBJ_N(tso.Rows[0][2].ToString());
                            string b_dgui = tinh_gui.Text;
                            // A vung_sau that chuyen_int turns into a positive number is taken
                            // directly as the cuoc_bs amount, and vung_sau is reset to "0". Any
                            // other value is passed to P_CUOC_DV as a service code.
                            if (b_vungsau != "" &b_vungsau !="0")
                            {
                                int b_ncong = 0;
                                try
                                {
                                    b_ncong = chuyen_int(b_vungsau);
                                }
                                catch { }
                                if(b_ncong >0)
                                {
                                    dt.Rows[i]["cuoc_bs"] = b_ncong;
                                    dt.Rows[i]["vung_sau"] = "0";
                                }
                                else
                                {
                                    DataTable tso2 = new DataTable();
                                    tso2 = P_CUOC_DV(2, b_ma_kh, b_bang_cuoc, b_vungsau, b_tso, b_tinh, b_bhuyen, b_ctien, "0", "0", b_dgui, b_sngay);
                                    if (tso2.Rows.Count>0)
                                    {
                                        // A one-column result from P_CUOC_DV carries an error text
                                        // in its "loi" column instead of charges.
                                        if (tso2.Columns.Count == 1)
                                        {
                                            MessageBox.Show(tso2.Rows[0]["loi"].ToString());
                                            return;
                                        }
                                        dt.Rows[i]["cuoc_bs"] = tso2.Rows[0][0].ToString();
                                        dt.Rows[i]["cuoc_phat_bs"] = tso2.Rows[0][1].ToString();
                                    }
                                }
                               

                            }

                            //tinh cuoc cod
                            if (dt.Rows[i]["cod"].ToString() != "0")
                            {
                                int b_ctquay = 0;
                                string b_tsohdon = dt.Rows[i]["so_hieu"].ToString();
                                try
                                {
                                    b_ctquay = int.Parse(dt.Rows[i]["cod"].ToString());
                                }
                                catch
                                {
                                    MessageBox.Show("loi:tien cod dong " + i.ToString() + ":loi");
                                    return;
                                }
                                dt.Rows[i]["so_cod"] = b_tsohdon;
                               dt.Rows[i]["tien_hd"] = dt.Rows[i]["cod"].ToString();
                                dt.Rows[i]["so_hd"] = b_tsohdon;
                                DataTable tt = new DataTable();
                                DataTable tt2 = new DataTable();
                                if (b_ctquay > 0)
                                {
                                    // tt holds the customer's COD fees, and for the listed units
                                    // the lookup also uses loai_bp. tt2 holds the fees from the
                                    // tariff b_bang_cuoc.
                                    if (R_nsd.ma_dvi == "181" || R_nsd.ma_dvi == "180" || R_nsd.ma_dvi == "182" || R_nsd.ma_dvi == "183" || R_nsd.ma_dvi == "184"
                                        || R_nsd.ma_dvi == "185" || R_nsd.ma_dvi == "300")
                                    {
                                        object[] mkey = new object[] { b_ma_kh, b_ctquay, b_tinh, b_bhuyen, 0, b_lbp };
                                        tt = Cthuvien.dbsql.Fdt_LKE(mkey, "CPN_MA_COD_SP_CT");
                                    }
                                    else
                                    {
                                        object[] mkey = new object[] { b_ma_kh, b_ctquay, b_tinh, b_bhuyen, 0 };
                                        tt = Cthuvien.dbsql.Fdt_LKE(mkey, "CPN_MA_COD_CT");
                                    }
                                    
                                    object[] m2key = new object[] { b_bang_cuoc, b_ctquay, b_tinh, b_bhuyen,0 };
                                    tt2 = Cthuvien.dbsql.Fdt_LKE(m2key, "CPN_MA_COD_CT");
                                    try
                                    {
                                        dt.Rows[i]["cuoc_cod"] = chuyen_int(tt.Rows[0]["thu_ho"].ToString());
                                        dt.Rows[i]["cuoc_ct"] = tt.Rows[0]["chuyen_tien"].ToString();
                                        dt.Rows[i]["cuoc_cod_dtac"] = chuyen_int(tt2.Rows[0]["thu_ho"].ToString());
                                        dt.Rows[i]["cuoc_ct_dtac"] = tt2.Rows[0]["chuyen_tien"].ToString();
                                        // thu_ho and chuyen_tien are added on top of the existing
                                        // extra charge. For example, a cuoc_bs of 5000 plus thu_ho
                                        // 10000 plus chuyen_tien 2000 gives 17000. If either
                                        // lookup returns no row, the empty catch skips the
                                        // remaining assignments in this block without a message.
                                        dt.Rows[i]["cuoc_bs"] = chuyen_int(dt.Rows[i]["cuoc_bs"].ToString()) + chuyen_int(tt.Rows[0]["thu_ho"].ToString()) + 
                                            chuyen_int(tt.Rows[0]["chuyen_tien"].ToString());
                                        dt.Rows[i]["cuoc_phat_bs"] = chuyen_int(dt.Rows[i]["cuoc_phat_bs"].ToString()) + chuyen_int(tt2.Rows[0]["thu_ho"].ToString()) +
                                            chuyen_int(tt2.Rows[0]["chuyen_tien"].ToString());
                                        string gt_ghi_chu = " Thu " + chuyen.CH_CSO(dt.Rows[i]["tien_hd"].ToString(),-1) + "; ";
                                        // The " Thu <amount>; " prefix is added only when it is
                                        // not already in ghi_chu, so the same text is not
                                        // repeated. Unit 150 never gets the prefix.
                                        if (!dt.Rows[i]["ghi_chu"].ToString().Contains(gt_ghi_chu))
                                        {
                                            if(R_nsd.ma_dvi == "150")
                                            {

                                            }
                                            else
                                            {
                                                dt.Rows[i]["ghi_chu"] = gt_ghi_chu + " " + dt.Rows[i]["ghi_chu"].ToString();
                                            }
                                            
                                        }  
                                    }
                                    catch { }
                                }

                            }

                            double b_c1, b_c2, b_pphi, b_cvat, b_cuoc_sau, b_dthu,b_phat_dich, b_tong_dthu;
                            b_c1 = chuyen_int(dt.Rows[i]["cuoc_chinh"].ToString());
                            b_c2 = chuyen_int(dt.Rows[i]["cuoc_bs"].ToString());
                            dt.Rows[i]["tong_cuoc"] = (b_c2 + b_c1).ToString();

                            b_pphi = 0;
                            b_cvat = 0;
                            b_cuoc_sau = 0;
                            b_dthu = b_c1 + b_c2;
                            b_phat_dich = 0;
                            
                            try
                            {
                                b_phat_dich = double.Parse(dt.Rows[i]["cuoc_phat"].ToString());
                               
                            }
                            catch { }
                            // With b_gr "C", the surcharge is a percentage of main plus extra
                            // charge, and b_cuoc_sau is still 0 at this point, so both inner
                            // formulas give the same value. Otherwise only the main charge is
                            // used, with Math.Round's default banker's rounding. For example, c1
                            // 20000, c2 5000 and 15% give 3750 or 3000.
                            if (b_gr == "C")
                            {
                                if (b_gt =="C")
                                    b_pphi = Math.Round(b_dthu * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                else
                                    b_pphi = Math.Round((b_dthu - b_cuoc_sau) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);

                            }
                            else
                                b_pphi = Math.Round(b_c1 * b_phu_phi / 100);
                            // The VAT rate is chosen from the numeric value of ngay_nh. Both b_vat
                            // and b_vat_dv are set to the same rate.
                            if(chuyen.CNG_SO(ngay_nh.Text) < 20230700)
                            {
                                b_vat = 10;
                                b_vat_dv = 10;
                            }
                            else
                            {
                                b_vat = 8;
                                b_vat_dv = 8;
                            }    
                            b_cvat = b_vat / 100;
                            if (ma_nt.Text == "VND")
                            {
                                if (b_vat > 0)
                                {
                                    if (b_vat_dv == 0)
                                        b_cuoc_sau = Math.Round((b_c1 + b_pphi) * b_cvat, 3, MidpointRounding.AwayFromZero) + Math.Round(b_c2 / (10 + b_cvat * 10), 3, MidpointRounding.AwayFromZero);
                                    else
                                        b_cuoc_sau = Math.Round((b_dthu + b_pphi) * b_cvat, 3, MidpointRounding.AwayFromZero);
                                }
                                else//VAT=0
                                {
                                    b_cuoc_sau = Math.Round((b_dthu + b_pphi) / (10 + b_cvat * 10), 3, MidpointRounding.AwayFromZero);
                                }
                            }
                            else// tiền khác đồng
                            {
                                b_pphi = Math.Round(b_dthu * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                                if (b_vat > 0)
                                {
                                    b_cuoc_sau = Math.Round((b_dthu + b_pphi) * b_cvat, 4, MidpointRounding.AwayFromZero);
                                }
                                else//VAT=0
                                {
                                    b_cuoc_sau = Math.Round((b_dthu + b_pphi) / (10 + b_cvat * 10), 3, MidpointRounding.AwayFromZero);
                                }
                            }
                            b_tong_dthu = b_dthu + b_pphi;
                            if (b_vat > 0)
                            {
                                if (b_vat_dv > 0) b_tong_dthu = b_tong_dthu + b_cuoc_sau;
                                else b_tong_dthu =b_c1+ Math.Round(b_c2 / (10 + b_cvat * 10) * 10,0,MidpointRounding.AwayFromZero) + b_pphi + b_cuoc_sau;
                            }

                            // When chk_vat is unchecked, the VAT is zeroed and revenue becomes
                            // just the charge plus the surcharge.
                            if (!chk_vat.Checked)
                            {
                                if (b_vat == 0)
                                {
                                    b_c1 = Math.Round(b_c1 / (1 + b_cvat), 0, MidpointRounding.AwayFromZero);
                                    b_c2 = Math.Round(b_c2 / (1 + b_cvat), 0, MidpointRounding.AwayFromZero);
                                    b_dthu = b_c1 + b_c2;
                                    b_pphi = Math.Round(b_pphi / (1 + b_cvat), 0, MidpointRounding.AwayFromZero);
                                }
                                b_cuoc_sau = 0;
                                b_tong_dthu = b_dthu + b_pphi;
                            }

                            // This replaces the tong_cuoc written earlier, so the stored value now
                            // includes the surcharge.
                            dt.Rows[i]["tong_cuoc"] = b_dthu + b_pphi;
                            dt.Rows[i]["cuoc_phat"] = b_phat_dich;
                            dt.Rows[i]["p_phi"] = b_pphi;
                            dt.Rows[i]["vat"] = b_cuoc_sau;
                            dt.Rows[i]["dthu"] = b_tong_dthu;
                            if (ma_nt.Text == "USD")
                            {
                                // For USD the converted revenue uses the form rate b_tg and is
                                // rounded to a whole number.
                                dt.Rows[i]["dthu_qd"] = Math.Round(b_tong_dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                dt.Rows[i]["dthu_qd"] = b_tong_dthu;
                            }
                            dt.Rows[i]["ch_ct"] = "1";
                            if (dt.Rows[i]["cuoc_bs"].ToString() == "") dt.Rows[i]["cuoc_bs"] = "0";
                            if (dt.Rows[i]["cuoc_phat"].ToString() == "") dt.Rows[i]["cuoc_phat"] = "0";
                            if (dt.Rows[i]["cuoc_phat_bs"].ToString() == "") dt.Rows[i]["cuoc_phat_bs"] = "0";
                            if (b_stp == "C")
                            {
                                // A non-zero doanh_thu in the sheet overrides the computed
                                // revenue. For VND with VAT, the amount is split back into vat,
                                // tong_cuoc, cuoc_chinh and p_phi. p_phi takes whatever remains
                                // after rounding, so the parts add up exactly to doanh_thu.
                                if (dt.Rows[i]["doanh_thu"].ToString() != "" & dt.Rows[i]["doanh_thu"].ToString() != "0")
                                {
                                    double b_doanhthu = double.Parse(dt.Rows[i]["doanh_thu"].ToString());
                                    dt.Rows[i]["dthu"] = b_doanhthu.ToString();
                                    if (ma_nt.Text == "USD")
                                    {
                                        dt.Rows[i]["dthu_qd"] = Math.Round(b_doanhthu * b_tg, 0, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        dt.Rows[i]["dthu_qd"] = b_doanhthu;
                                    }
                                    if (b_cuoc_sau > 0)
                                    {
                                        if (ma_nt.Text == "VND")
                                        {
                                            b_cuoc_sau = Math.Round(b_doanhthu / (10 + b_cvat * 10));
                                            dt.Rows[i]["vat"] = b_cuoc_sau;
                                            dt.Rows[i]["tong_cuoc"] = b_doanhthu - b_cuoc_sau;
                                            b_c1 = Math.Round((b_doanhthu - b_cuoc_sau - b_c2) / (1 + b_phu_phi / 100));
                                            dt.Rows[i]["cuoc_chinh"] = b_c1;
                                            dt.Rows[i]["p_phi"] = b_doanhthu - b_cuoc_sau - b_c2 - b_c1;
                                        }
                                        else
                                        {
                                            b_cuoc_sau = Math.Round(b_doanhthu / (10 + b_cvat * 10), 2);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // When the status is not "Hoàn thành", no pricing is done and every
                            // charge column is set to "0". Unit 920 keeps the cuoc_phat read from
                            // its sheet.
                            dt.Rows[i]["so_cod"] = dt.Rows[i]["so_hieu"];
                            dt.Rows[i]["so_hd"] = dt.Rows[i]["so_hieu"];
                            dt.Rows[i]["cuoc_cod"] = "0";
                            dt.Rows[i]["cuoc_ct"] = "0";
                            dt.Rows[i]["cuoc_cod_dtac"] = "0";
                            dt.Rows[i]["cuoc_ct_dtac"] = "0";
                            dt.Rows[i]["cuoc_bs"] = "0";
                            dt.Rows[i]["cuoc_phat_bs"] = "0";
                            dt.Rows[i]["tong_cuoc"] = "0";
                            if (R_nsd.ma_dvi == "920")
                            {

                            }
                            else
                            {
                                  dt.Rows[i]["cuoc_phat"] = "0";
                            }
                            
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
                        }
                    }
                    catch(Exception ex)
                    {
                        // The row number shown is i + 2, unlike the i + 1 and i used by the other
                        // messages in this loop.
                        MessageBox.Show(ex.Message + " lỗi dòng " + (i+2).ToString());
                        return;
                    }
                }
                // ngay_nh is reset to today only after the loop, so the VAT rate and b_sngay were
                // taken from the date the form held before the import.
                ten_ctu.Text = "Nhap tu dong"+  DateTime.Now.ToString("dd/MM/yyyy");
                ngay_nh.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
                if (b_stp == "C")
                {
                    // doanh_thu is needed only for the override inside the loop, so it is removed
                    // before binding.
                    bang.P_BO_COT(ref dt, "doanh_thu");
                }
                // The binding and the grid setup run only when every row has passed, and
                // afterwards the choose button is shown.
                bang.bang_ultra(ref ultraDataSource1, dt);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = true;
                b_excel = "C";
                gr_sua(gr_lke);
                chung_tu_tong(gr_lke);
                grid2.P_DAT_STT(gr_lke);
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
           
        }

        /// <summary>
        /// Resolves a zone code with khaithac.cuoc_vung, then reads the charge from
        /// CPN_GTRI_CUOC_CHINH_1 for that tariff, package type, weight and zone. loai_bp is passed
        /// on as the pricing form only when the "vung_sp" option is "C", and otherwise "K" is sent.
        /// A b_huyen of "1" maps to 1 and any other value to 0. The first cell of the first row is
        /// returned, or an empty string when no row comes back.
        /// </summary>
        private string tinh_cuoc_chinh(string b_tinh,string b_huyen, string b_kl, string b_bcuoc, string b_lbp, string b_ma_kh)
        {
            string bten_kh;
            se.se_nsd R_nsd = se.Fse_KTRA();
            string b_ma_dvi = R_nsd.ma_dvi;
            string b_hinhthuc_tc = "K";
            if (lenh.FQL_KTRA("vung_sp") == "C")
            {
                b_hinhthuc_tc = b_lbp;
            }
            int b_lh = 0;
            if (b_huyen == "1") b_lh = 1;
            string b_vung = Classes.khaithac.cuoc_vung(1, b_hinhthuc_tc, b_ma_dvi, b_tinh, b_lh, 0, b_ma_kh);
            object[] mkey = new object[] { b_bcuoc, b_lbp, b_kl,  b_vung };
            DataTable tcuoc = dbsql.Fdt_LKE(mkey, "CPN_GTRI_CUOC_CHINH_1");
            if (tcuoc.Rows.Count > 0)
                bten_kh = tcuoc.Rows[0][0].ToString();
            else bten_kh = "";
            return bten_kh;
        }
        /// <summary>
        /// A blank b_tso skips the database call and returns a new DataTable with no columns and no
        /// rows. Otherwise it returns whatever CPN_TSC_GT gives for that value.
        /// </summary>
        private DataTable tinh_cuoc_bs( string b_tso)
        {
            DataTable dt = new DataTable();
            if (b_tso != "")
            {
                object[] mkey = new object[] { b_tso };
                dt = dbsql.Fdt_LKE(mkey, "CPN_TSC_GT");
            }
            return dt;
        }
    }
}
