/*
 * Reads a shipment batch from the Sheet1 sheet of a chosen Excel workbook into an all-string
 * DataTable. When trang_thai reads "Hoàn thành", it also validates and prices each row before
 * binding the table to gr_lke. nhap_file runs the whole path: the user's ma_dvi picks the
 * connection string and column list, rows are reshaped and checked, then priced through
 * P_CUOC_CHINH, P_CUOC_DV and the COD lookups. It reads form state (b_vat, b_vat_dv, b_tg,
 * b_kieu_cty, b_file_bstt, ma_nt, chk_vat, ngay_nh) and writes b_phu_phi, b_id_dong_moi and
 * b_excel, so that state must be set before it runs. tinh_cuoc_chinh and tinh_cuoc_bs are
 * standalone single lookups.
 */
using QuameFen.Classes;
using Cthuvien;
using Infragistics;
using Infragistics.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
namespace QuameFen.Forms.GD
{
public partial class giao_dich_ds : fnhap
{
#region Nhập
/// <summary>
/// Every validation failure shows a message box and returns before the grid is rebound, so a
/// rejected file leaves the previous grid contents in place. Exceptions outside the per-row loop
/// reach the outer catch, which only shows the message.
/// </summary>
private void nhap_file()
{
// b_so_id_sdbs mirrors b_file_bstt: "1" when it is 1, otherwise "0".
b_so_id_ctu = "0";
// zx turns "C" for units 180 to 185; those units then read a doanh_thu column whose non-zero value
// overrides the computed revenue. gg stays "K" only when the provider returns the header row as
// data.
string zx = "K";
string gg= "K";
if (b_file_bstt == 1)
{
   b_so_id_sdbs = "1";
}
else b_so_id_sdbs = "0";
// fu holds the ma_dvi of the object Fse_KTRA returns, and every unit-code branch below compares
// against it as a string.
se.se_nsd zy= se.Fse_KTRA();
string fu = zy.ma_dvi;
if(fu=="180"||fu =="181"||fu=="182"||fu== "183"||fu=="184" || fu == "185")
{
    zx = "C";
}
string path = string.Empty;
DataTable tPath = new DataTable();
int i = 0;
OpenFileDialog ofDialog = new OpenFileDialog();
ofDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
ofDialog.Title = "Select a Excel file";
if (ofDialog.ShowDialog() == DialogResult.OK) path = ofDialog.FileName;
// Cancelling the dialog leaves path empty, so nothing is read.
if (path == string.Empty) return;
try
{
   OleDbConnection EXCELConn = new OleDbConnection();
   // IMEX=1 with ImportMixedTypes=Text makes the ACE and Jet providers return mixed-type columns
   // as text. The .xlsx branch for unit 210 adds HDR=NO, so row 0 comes back as data and gg stays
   // "K" for the header promotion below. The test is a substring match on the whole path, so any
   // path containing "xlsx" takes an ACE branch.
   if (path.Contains("xlsx") & fu == "210")
   {
    EXCELConn.ConnectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;TypeGuessRows=100;ImportMixedTypes=Text\";";
   }

   else if (path.Contains("xlsx"))
   {
      EXCELConn.ConnectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Extended Properties=\"Excel 12.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
      gg = "C";
   }
   else
   {
      EXCELConn.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";Extended Properties=\"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
      gg = "C";
   }
   OleDbDataAdapter theXLadapter = new OleDbDataAdapter();
   // The SELECT choices are applied in order and a later match replaces an earlier one; for
   // example, 740 with unit 160 ends with the ten_kh query. If nothing matches, the adapter has no
   // SelectCommand, Fill throws, and the outer catch reports it.
   if (b_kieu_cty == "" || b_kieu_cty == "200")
   {
      theXLadapter = new OleDbDataAdapter("select * from  [Sheet1$]", EXCELConn);
   }
   if (b_kieu_cty == "740")
   {
      // ten_nn is aliased to ten_kh so that all later code addresses one column name whatever the
      // sheet calls it.
      theXLadapter = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh,"
+ " dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", EXCELConn);
      if (fu == "160")
      {
         theXLadapter = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_kh, phong, tinh,"
+ " dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", EXCELConn);
      }
   }
   if(fu=="920")
    {
       theXLadapter = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh,"
+ " dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia,cuoc_phat from  [Sheet1$]", EXCELConn);
    }
   if (fu == "180" || fu == "181" || fu == "182" || fu == "182" || fu == "183" || fu == "184" || fu == "185")
   {
      theXLadapter = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh,"
+ " dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia, doanh_thu from [Sheet1$] ", EXCELConn);
   }

   // These units also read dien_thoai, which is prefixed onto dchi further down.
   if (fu == "150" || fu == "330" || fu == "360" || fu == "850")
   {
      theXLadapter = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dien_thoai,"
+" dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from [Sheet1$] ", EXCELConn);
   }
   if (fu == "310")
   {
      // For unit 310 the phone number is read into the phong column instead of a separate column.
      theXLadapter = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, dien_thoai as phong, tinh,"
+ " dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", EXCELConn);
   }
   if (fu == "631") theXLadapter = new OleDbDataAdapter("select * from  [Sheet1$]", EXCELConn);
   // Fill opens and closes the connection itself because it is closed on entry. Clone copies only
   // the schema, and a column's DataType can be changed only while the table is empty, so the
   // switch to string must precede ImportRow. After it, every later text or number assignment
   // lands in a string column.
   theXLadapter.Fill(tPath);
   DataTable theExcel1 = tPath.Clone();
   for (int iCol = 0; iCol < theExcel1.Columns.Count; iCol++)
   {
     theExcel1.Columns[iCol].DataType = typeof(string);
   }
   foreach (DataRow row in tPath.Rows)
   {
      theExcel1.ImportRow(row);
   }
   // Promotes row 0 to column names and then removes it. A sheet read with HDR=NO whose first row
   // holds "so_bill" in F2 ends up with a so_bill column.
   if (gg == "K")
   {
      for (int iCol = 0; iCol < theExcel1.Columns.Count; iCol++)
      {
       theExcel1.Columns[iCol].ColumnName = theExcel1.Rows[0][iCol].ToString();
      }
      theExcel1.Rows.RemoveAt(0);
    }

   if (b_file_bstt == 1)
   {
      bang.P_DON(ref theExcel1, "so_bill");
   }
   if (fu == "150" || fu == "330" || fu == "360" || fu == "850")
   {
      for (i = 0; i < theExcel1.Rows.Count; i++)
      {
         // Joins phone and address with "***"; for example, "0901" and "12 A" become "0901***12
         // A". A blank phone leaves dchi untouched.
         if (theExcel1.Rows[i]["dien_thoai"].ToString().Trim() != "") theExcel1.Rows[i]["dchi"] = theExcel1.Rows[i]["dien_thoai"].ToString().Trim() + "***" + theExcel1.Rows[i]["dchi"].ToString().Trim();
       }
   }

   bang.P_BO_COT(ref theExcel1, "stt,so_bill,bill_dtac,loai_bp,ma_kh,ten_kh,phong,tinh,dchi,huyen,kluong,dv,ghi_chu"
+ ",pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu,cuoc_phat", 1);
   bang.P_DOI_TENCOL(ref theExcel1, "ghi_chu", "cuoc_chinh");
  // Any exception from these two renames is ignored and the import continues under the old names.
  try
   {
     bang.P_DOI_TENCOL(ref theExcel1, "dv", "vung_sau");
     bang.P_DOI_TENCOL(ref theExcel1, "so_bill", "so_hieu");
   }
   catch { }
   if(trang_thai.Text=="Hoàn thành" & b_file_bstt==0)
   {
     bang.P_DON(ref theExcel1, "ma_kh");
   }

   // Rows where both ma_kh and so_hieu are blank get the marker "xoa", the value passed to
   // P_BO_HANG next. Other rows have ma_kh upper-cased. pt_tt is trimmed and upper-cased on every
   // row, so "p " passes the later P/T/C check.
   for (i = 0; i < theExcel1.Rows.Count; i++)
   {
      if (theExcel1.Rows[i]["ma_kh"].ToString().Trim() == "" & theExcel1.Rows[i]["so_hieu"].ToString().Trim() == "")
      {
         theExcel1.Rows[i]["ma_kh"] = "xoa";
      }
      else
      {
        theExcel1.Rows[i]["ma_kh"] = theExcel1.Rows[i]["ma_kh"].ToString().ToUpper();
      }
      theExcel1.Rows[i]["pt_tt"] = theExcel1.Rows[i]["pt_tt"].ToString().Trim().ToUpper();
   }
  bang.P_BO_HANG(ref theExcel1, "ma_kh", "xoa");
   // Columns.Add with only a name creates string columns, which matches the all-string table; the
   // grid columns come from these names.
   theExcel1.Columns.Add("cot_1");
   theExcel1.Columns.Add("cuoc_bs");
   theExcel1.Columns.Add("p_phi");
   theExcel1.Columns.Add("tong_cuoc", typeof(string));
    theExcel1.Columns.Add("vat");
    theExcel1.Columns.Add("dthu");
    theExcel1.Columns.Add("ghi_chu");
    theExcel1.Columns.Add("ch_ct");
    theExcel1.Columns.Add("so_id");
    theExcel1.Columns.Add("ma_dvi");
    theExcel1.Columns.Add("ma_dvi_htai");
    theExcel1.Columns.Add("ten_ctu");
    theExcel1.Columns.Add("so_id_ctu");
    theExcel1.Columns.Add("ngay_ht");
    theExcel1.Columns.Add("nsd");
    theExcel1.Columns.Add("bang_cuoc");
    // The unit 920 query already returns cuoc_phat, so adding it again throws
    // DuplicateNameException, which is caught so the sheet value is kept.
    try
   {
      theExcel1.Columns.Add("cuoc_phat");
   }
   catch{}
   theExcel1.Columns.Add("cuoc_phat_bs");
   theExcel1.Columns.Add("c_k");
   theExcel1.Columns.Add("ma_tinh");
   theExcel1.Columns.Add("dthu_qd");
   theExcel1.Columns.Add("cuoc_hx");
   theExcel1.Columns.Add("knoi");
   theExcel1.Columns.Add("so_cod");
   theExcel1.Columns.Add("tien_hd");
   theExcel1.Columns.Add("so_hd");
   theExcel1.Columns.Add("cuoc_cod");
   theExcel1.Columns.Add("cuoc_ct");
   theExcel1.Columns.Add("cuoc_cod_dtac");
   theExcel1.Columns.Add("cuoc_ct_dtac");
   bang.P_DOI_VTRI(ref theExcel1, "ten_kh", "phong");
   bang.P_DOI_VTRI(ref theExcel1, "ten_kh", "tinh");
   bang.P_DOI_VTRI(ref theExcel1, "cuoc_bs", "pt_tt");
   bang.P_DOI_VTRI(ref theExcel1, "p_phi", "kluong_qd");
   bang.P_DOI_VTRI(ref theExcel1, "tong_cuoc", "ng_nhan");
   bang.P_DOI_VTRI(ref theExcel1, "vat", "ng_phat");
   bang.P_DOI_VTRI(ref theExcel1, "dthu", "khai_gia");
   bang.P_DOI_VTRI(ref theExcel1, "ghi_chu", "cot_1");
   bang.P_BO_COT(ref theExcel1, "cot_1");
   theExcel1.TableName = "bill";
   if (b_file_bstt == 1)
   {
      // With b_file_bstt set, the table is serialized as "bill" and replaced by the result of the
      // CPN_BSTT_EXCEL_NH lookup. Every column used below must then come back in that result.
      String xmlData = Cthuvien.bang.bang_xml(theExcel1);
      DataTable tBill = Cthuvien.dbsql.Fdt_LKE(xmlData, "CPN_BSTT_EXCEL_NH");
      theExcel1 = tBill;
   }
   // zz becomes "C" when destination codes have two characters. ma_tinh is then taken as-is and
   // ngaygui is 1; otherwise each code is translated through CPN_MA_TINH_MA_BCHINH.
   string zz = "K";

   int do_dai = 0;
   int do_dai_1 = 0;
   string e_huyen_xa;
   string e_loi_tt;
   if (trang_thai.Text =="Hoàn thành")
   {
      // The first row's tinh length is the reference: a first length of 3 rejects any later
      // 2-character code, and a first length of 2 rejects anything else. With "HNI" first and "HN"
      // later, the import stops. This message reports the 0-based index, while the messages below
      // report i+1.
      for (i = 0; i <theExcel1.Rows.Count; i++)
      {
         if (i== 0)
         {
            do_dai = theExcel1.Rows[i]["tinh"].ToString().Length;
         }
         do_dai_1 = theExcel1.Rows[i]["tinh"].ToString().Length;
         if (do_dai == 3 & do_dai_1 == 2)
         {
           MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
           return;
         }
         if (do_dai == 2 & do_dai_1 != 2)
         {
            MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
             return;
         }
         if (do_dai_1 == 2)
         {
            zz = "C";
         }
         // Keeps the sheet's note, which was renamed to cuoc_chinh, in ghi_chu before cuoc_chinh
         // is overwritten with the computed fee.
         theExcel1.Rows[i]["ghi_chu"] = theExcel1.Rows[i]["cuoc_chinh"].ToString();
         try
         {
             // Math.Round without a mode rounds halves to even, so 2.5 becomes 2 and 3.5 becomes
             // 4. A parse failure only warns; the row keeps its text and the loop goes on.
             theExcel1.Rows[i]["cod"] = Math.Round(Double.Parse(theExcel1.Rows[i]["cod"].ToString()));
         }
         catch
         {
             MessageBox.Show("loi:tien cod bill thu " + (i+1).ToString() + ":loi");
         }
         e_huyen_xa = theExcel1.Rows[i]["huyen"].ToString();
         // huyen must be exactly "0" or "1", which is why the Int32.Parse during pricing does not
         // fail for checked rows.
         if (e_huyen_xa !="0" & e_huyen_xa != "1")
         {
            MessageBox.Show("loi:thong tin huyen xa bill " + (i+1).ToString() + ":loi");
            return;
         }
         e_loi_tt = theExcel1.Rows[i]["pt_tt"].ToString().Trim();
         if (e_loi_tt != "P" &e_loi_tt != "T" & e_loi_tt != "C")
         {
            MessageBox.Show("loi:thong tin thanh toan " + (i+1).ToString() + ":loi");
            return;
         }
      }
    }
   DataTable theExcel2 = theExcel1.Copy();
   bang.P_BO_COT(ref theExcel2, new string[] { "so_hieu", "khai_gia" }, 1);
   bang.P_BO_COT(ref theExcel1, "khai_gia");
   bang.P_CH_GTRI(ref theExcel1, "cuoc_chinh", "ghi_chu");
   string str_ma_kh = "";
   int int_huyen = 0;
   // na is the tariff code written to bang_cuoc and passed to every price lookup. Unit checks come
   // after the b_kieu_cty check, so for example unit 530 gets "VP" even when b_kieu_cty is "740".
   string na = ma_bcuoc.SelectedValue.ToString();
   if (b_kieu_cty == "740") na = "TUPHAT";
   if (fu == "530") na = "VP";
   if (fu == "630") na = "ASEAN";
   if (trang_thai.Text == "Hoàn thành") { bang.P_DON(ref theExcel1, "ma_kh"); }
   string zzz = "K";
   string g_a = "K";
   // A "C" from the ppnl_dv flag makes the surcharge use main plus extra fee with away-from-zero
   // rounding; otherwise it uses the main fee only.
   if (lenh.FQL_KTRA("ppnl_dv") == "C") zzz = "C";
   if (lenh.FQL_KTRA("ppnl_cod") == "C") g_a = "C";
   // Rows with so_id "0" or blank get consecutive ids starting at 10001, so a three-row batch
   // receives 10001, 10002 and 10003.
   b_id_dong_moi = 10001;
   for (int j = 0; j < theExcel1.Rows.Count; j++)
   {
      // Any exception in a row stops the whole import and reports row j + 2.
      try
      {
         if (theExcel1.Rows[j]["so_id"].ToString() =="0" || theExcel1.Rows[j]["so_id"].ToString().Trim() == "")
         {
                theExcel1.Rows[j]["so_id"] = b_id_dong_moi;
                b_id_dong_moi++;
         }
         string str_ma_tinh = theExcel1.Rows[j]["tinh"].ToString().Trim();
         // With zz "K", an empty lookup result makes Rows[0] throw, which is reported as a
         // province error for that row. A blank tinh leaves ma_tinh unset.
         if (str_ma_tinh != "")
         {
            DataTable tBill1 = new DataTable();
            if (zz == "K")
            {
               tBill1 = Cthuvien.dbsql.Fdt_LKE(str_ma_tinh, "CPN_MA_TINH_MA_BCHINH");
               }
              string str_tinh = str_ma_tinh;
              try
              {
                  if (zz == "K")
                  {
                   str_tinh = tBill1.Rows[0][0].ToString();
                  }
                  theExcel1.Rows[j]["ma_tinh"] = str_tinh;
              }
              catch
              {
               MessageBox.Show("Lỗi:mã tỉnh dòng" + (j+1).ToString()+"");
                    return;
              }
          }
          // Only the "Hoàn thành" state prices rows; otherwise the else branch zeroes every fee
          // field.
          if (trang_thai.Text == "Hoàn thành")
          {
                //tính cước
                theExcel1.Rows[j]["bang_cuoc"] = na; str_ma_kh = theExcel1.Rows[j]["ma_kh"].ToString();
                if (fu == "190")
                {
                  // For unit 190, the customer code is passed through P_HOI_MA_kh before the
                  // customer lookup and every pricing call.
                  str_ma_kh = P_HOI_MA_kh(str_ma_kh);
                }
                // A customer code with no row in CPN_MA_KH_TEN stops the import.
                DataTable tMa_kh = Cthuvien.dbsql.Fdt_LKE(str_ma_kh, "CPN_MA_KH_TEN");
                if (tMa_kh.Rows.Count > 0) { }
                else
                {
                   MessageBox.Show("loi: Mã kh " + str_ma_kh + " chưa khai báo");
                    return;
                }
                string e_1 = theExcel1.Rows[j]["loai_bp"].ToString();
                if (e_1 == "")
                {
                   MessageBox.Show("Lỗi: bưu phẩm " +theExcel1.Rows[j]["stt"].ToString() + " chưa khai loại bp");
                  return;
                }
                int_huyen = Int32.Parse(theExcel1.Rows[j]["huyen"].ToString());
                // The renamed dv column carries either an extra-service code or a ready amount;
                // "0" counts as none.
                string dv = theExcel1.Rows[j]["vung_sau"].ToString(); if (dv == "0") dv = "";
                string str_kl = theExcel1.Rows[j]["kluong"].ToString();
                String v_kb = tinh_gui.Text;
                int ngaygui = 0;
                if (zz =="C") ngaygui = 1;
                int ngay_nh_cso = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
                // P_CUOC_CHINH result row 0 supplies three values: cell 0 is the main fee, where
                // "0" means no tariff is declared; cell 4 is cuoc_hx; cell 2 is the surcharge
                // percentage. b_phu_phi is overwritten on every row and read again only within the
                // same row.
                DataTable tMCuoc = P_CUOC_CHINH(1, str_ma_kh, na, e_1, str_kl, str_ma_tinh, int_huyen, ngaygui, v_kb, ngay_nh_cso);
                if (tMCuoc.Rows[0][0].ToString() == "0")
                {
                   MessageBox.Show("Lỗi: bưu phẩm " + theExcel1.Rows[j]["so_hieu"].ToString() + " chưa khai báo cước");
                   return;
                         }
                theExcel1.Rows[j]["cuoc_chinh"] = tMCuoc.Rows[0][0].ToString();
                theExcel1.Rows[j]["cuoc_hx"] = tMCuoc.Rows[0][4].ToString();
                b_phu_phi = Cthuvien.chuyen.OBJ_N(tMCuoc.Rows[0][2].ToString());

                string v_kb1 = tinh_gui.Text;
                // A vung_sau that chuyen_int turns into a positive number is stored directly as
                // the extra fee, so "15000" gives cuoc_bs 15000 and vung_sau is reset to "0".
                // Anything else, including a conversion failure counted as 0, is priced through
                // P_CUOC_DV. A one-column P_CUOC_DV result is an error whose "loi" text is shown
                // before the import stops.
                if (dv != "" & dv != "0")
                {
                  int so_tinh_co = 0 ;
                  try
                  {
                     so_tinh_co = chuyen_int(dv);
                   }
                   catch { }
                  if (so_tinh_co > 0)
                  {
                     theExcel1.Rows[j]["cuoc_bs"] = so_tinh_co;
                      theExcel1.Rows[j]["vung_sau"] = "0";
                  }
                   else
                   {
                      DataTable tDT = P_CUOC_DV(2, str_ma_kh, na, dv, str_kl, str_ma_tinh, int_huyen,
                      ngaygui, "0", "0", v_kb1, ngay_nh_cso);
                      if (tDT.Rows.Count > 0)
                      {
                         if (tDT.Columns.Count == 1)
                         {
                            MessageBox.Show(tDT.Rows[0]["loi"].ToString());
                            return;
                         }
                         theExcel1.Rows[j]["cuoc_bs"] = tDT.Rows[0][0].ToString();
                         theExcel1.Rows[j]["cuoc_phat_bs"] = tDT.Rows[0][1].ToString();
                      }
                  }
                 }
                 // cod was already rounded, so a value such as "150000" parses here. The bill
                 // number becomes so_cod and so_hd, and tien_hd keeps the amount.
                 if (theExcel1.Rows[j]["cod"].ToString() != "0")
                 {
                  int i_cod = 0;
                   string ma_hieu = theExcel1.Rows[j]["so_hieu"].ToString();
                   try
                   {
                      i_cod = Int32.Parse(theExcel1.Rows[j]["cod"].ToString());
                    }
                    catch (Exception)
                    {
                      MessageBox.Show ("loi:tien cod dong " + j.ToString() + ":loi");
                       return;
                     }
                   theExcel1.Rows[j]["so_cod"]=ma_hieu;
                   theExcel1.Rows[j]["tien_hd"] = theExcel1.Rows[j]["cod"].ToString();
                   theExcel1.Rows[j]["so_hd"] = ma_hieu;
                   DataTable tCCod = new DataTable();
                   DataTable tCod = new DataTable();
                   // Only a positive COD is priced. The customer COD row, which adds loai_bp for
                   // units 180 to 185 and 300, adds thu_ho plus chuyen_tien to cuoc_bs; the tariff
                   // row for na adds to cuoc_phat_bs. For example, cuoc_bs 5000 with thu_ho 10000
                   // and chuyen_tien 2000 gives 17000. Exceptions here, such as an empty result,
                   // are swallowed and leave the fields partly filled.
                   if (i_cod > 0)
                   {
                    if (fu == "181" || fu == "180" || fu == "182" || fu == "183" || fu == "184" || fu == "185" || fu == "300")
                    {
                       object[] obj = { str_ma_kh, i_cod, str_ma_tinh, int_huyen, 0, e_1 };
                       tCCod = Cthuvien.dbsql.Fdt_LKE(obj, "CPN_MA_COD_SP_CT");
                    }
                    else
                    {
                       object[] obj1 = { str_ma_kh, i_cod, str_ma_tinh, int_huyen, 0 };
                       tCCod = Cthuvien.dbsql.Fdt_LKE(obj1, "CPN_MA_COD_CT");
                     }
                     object[] data1 = { na, i_cod, str_ma_tinh, int_huyen, 0 };
                     tCod = Cthuvien.dbsql.Fdt_LKE(data1, "CPN_MA_COD_CT");
                     try
                     {
                       theExcel1.Rows[j]["cuoc_cod"] = chuyen_int(tCCod.Rows[0]["thu_ho"].ToString());
                       theExcel1.Rows[j]["cuoc_ct"] = tCCod.Rows[0]["chuyen_tien"].ToString();
                       theExcel1.Rows[j]["cuoc_cod_dtac"] = chuyen_int(tCod.Rows[0]["thu_ho"].ToString());
                       theExcel1.Rows[j]["cuoc_ct_dtac"] = tCod.Rows[0]["chuyen_tien"].ToString();
                       theExcel1.Rows[j]["cuoc_bs"] = chuyen_int(theExcel1.Rows[j]["cuoc_bs"].ToString())
                       +chuyen_int(tCCod.Rows[0]["thu_ho"].ToString())+chuyen_int(tCCod.Rows[0]["chuyen_tien"].ToString());
                       theExcel1.Rows[j]["cuoc_phat_bs"] = chuyen_int(theExcel1.Rows[j]["cuoc_phat_bs"].ToString())
                       + chuyen_int(tCod.Rows[0]["thu_ho"].ToString()) + chuyen_int(tCod.Rows[0]["chuyen_tien"].ToString());
                       // Prefixes "Thu <amount>; " to the note unless the note already contains
                       // it, so re-pricing does not repeat it. Unit 150 leaves the note unchanged.
                       string gc=" Thu " +  Cthuvien.chuyen.CH_CSO(theExcel1.Rows[j]["tien_hd"].ToString(),-1) +"; ";
                       if (!theExcel1.Rows[j]["ghi_chu"].ToString().Contains(gc))
                       {
                        if(fu=="150")
                        {

                        }
                        else
                        {
                           theExcel1.Rows[j]["ghi_chu"] = gc + " " + theExcel1.Rows[j]["ghi_chu"].ToString();
                        }
                      }
                    }
                    catch (Exception) { }
                   }
                }
                 //tính VAT PPNL
                 double d_cuoc_chinh = chuyen_int(theExcel1.Rows[j]["cuoc_chinh"].ToString());
                 double d_cuoc_bs = chuyen_int(theExcel1.Rows[j]["cuoc_bs"].ToString());
                 theExcel1.Rows[j]["tong_cuoc"] = (d_cuoc_bs + d_cuoc_chinh).ToString();
                 double Pphi = 0;
                 double VAT = 0;
                 double Pphi_vat = 0;
                 double d_cuoc=d_cuoc_chinh + d_cuoc_bs;
                 double d_cuoc_phat =0 ;
                 // A blank or missing cuoc_phat fails to parse and stays 0; only the unit 920
                 // query supplies real values.
                 try
                 {
                    d_cuoc_phat = Double.Parse(theExcel1.Rows[j]["cuoc_phat"].ToString());
                 }
                  catch {
                 }
                 // With main 30000, extra 5000 and b_phu_phi 10, the flagged rule gives 3500, and
                 // the other rule gives round(30000 × 10 / 100) = 3000.
                 if (zzz == "C")
                 {
                   if (g_a == "C") Pphi = Math.Round(d_cuoc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero); else Pphi = Math.Round((d_cuoc - Pphi_vat) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                 }
                 else Pphi = Math.Round(d_cuoc_chinh * b_phu_phi / 100);
                 // In VND, b_vat > 0 adds tax on top as a tenth, while b_vat 0 extracts the tax
                 // already inside as an eleventh. When b_vat_dv is 0, the extra fee alone is
                 // treated as tax-inclusive: main 30000, Pphi 3000 and extra 5500 give 3300 + 500
                 // = 3800.
                 if (ma_nt.Text == "VND")
                 {
                   if (b_vat > 0)
                   {
                     if (b_vat_dv == 0) VAT = Math.Round((d_cuoc_chinh + Pphi) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(d_cuoc_bs / 11, 0, MidpointRounding.AwayFromZero); else VAT = Math.Round((d_cuoc + Pphi ) / 10, 0, MidpointRounding.AwayFromZero);
                   }
                   else
                   {
                     VAT = Math.Round((d_cuoc+Pphi  )/11,0,MidpointRounding.AwayFromZero);
                   }
                 }
                 else
                 {
                     // Other currencies recompute the surcharge on main plus extra to 2 decimals,
                     // whatever ppnl_dv says. VAT keeps 4 decimals when added and 2 when
                     // extracted.
                     Pphi = Math.Round( d_cuoc * b_phu_phi / 100, 2 ,MidpointRounding.AwayFromZero);
                     if (b_vat >0)
                     {
                        VAT = Math.Round((d_cuoc + Pphi) / 10, 4, MidpointRounding.AwayFromZero);
                     }
                     else
                     {
                      VAT = Math.Round((d_cuoc + Pphi) / 11, 2, MidpointRounding.AwayFromZero);
                    }
                 }
                 // With b_vat > 0 and b_vat_dv 0, the extra fee enters revenue net of its
                 // eleventh: 30000 + round(5500 / 11 × 10) + 3000 + 3800 = 41800. With b_vat 0,
                 // revenue stays the gross d_cuoc + Pphi.
                 double d_doanh_thu = d_cuoc + Pphi;
                 if (b_vat > 0)
                 {
                  if (b_vat_dv > 0) d_doanh_thu += VAT; else d_doanh_thu = d_cuoc_chinh + Math.Round(d_cuoc_bs / 11 * 10, 0, MidpointRounding.AwayFromZero) + Pphi + VAT;
                 }
                 // When chk_vat is unchecked and b_vat is 0, amounts are converted to net by
                 // dividing by 1.1, so 33000 becomes 30000; in every unchecked case VAT is zeroed.
                 // Only tong_cuoc, p_phi, vat and dthu receive these figures; cuoc_chinh and
                 // cuoc_bs keep what was written earlier.
                 if (!chk_vat.Checked)
                 {
                  if (b_vat == 0)
                  {
                     d_cuoc_chinh = Math.Round(d_cuoc_chinh / 1.1, 0, MidpointRounding.AwayFromZero);
                     d_cuoc_bs = Math.Round(d_cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                     d_cuoc = d_cuoc_chinh + d_cuoc_bs;
                     Pphi = Math.Round(Pphi / 1.1, 0, MidpointRounding.AwayFromZero);
                  }
                     VAT = 0;
                     d_doanh_thu = d_cuoc + Pphi;
                }
                 theExcel1.Rows[j]["tong_cuoc"] = (d_cuoc + Pphi);
                 theExcel1.Rows[j]["cuoc_phat"] = (d_cuoc_phat);
                 theExcel1.Rows[j]["p_phi"] = Pphi;
                 theExcel1.Rows[j]["vat"] = VAT;
                 theExcel1.Rows[j]["dthu"] = d_doanh_thu;
                 // For USD, revenue is converted with b_tg and rounded to a whole amount: 100.5 ×
                 // 25000 gives 2512500. Every other currency is copied unchanged.
                 if (ma_nt.Text == "USD")
                 {
                  theExcel1.Rows[j]["dthu_qd"] = Math.Round(d_doanh_thu * b_tg, 0, MidpointRounding.AwayFromZero);
                 }
                 else
                 {
                  theExcel1.Rows[j]["dthu_qd"] = d_doanh_thu;
                 }
                 theExcel1.Rows[j]["ch_ct"] = "1";
                 if (theExcel1.Rows[j]["cuoc_bs"].ToString() == "") theExcel1.Rows[j]["cuoc_bs"] = "0";
                 if (theExcel1.Rows[j]["cuoc_phat"].ToString() == "") theExcel1.Rows[j]["cuoc_phat"] = "0";
                  if (theExcel1.Rows[j]["cuoc_phat_bs"].ToString() == "") theExcel1.Rows[j]["cuoc_phat_bs"] = "0";
                  if (zx == "C")
                  {
                     // A non-zero sheet doanh_thu replaces revenue. In VND with VAT > 0, the
                     // breakdown is solved backwards from it: revenue 110000, extra 0 and
                     // surcharge 10 give VAT 10000, tong_cuoc 100000, cuoc_chinh round(100000 /
                     // 1.1) = 90909 and p_phi 9091, so the parts add back to the sheet figure.
                     if (theExcel1.Rows[j]["doanh_thu"].ToString() != "" & theExcel1.Rows[j]["doanh_thu"].ToString() != "0")
                     {
                        double d_doanh_thu_tuphat = Double.Parse(theExcel1.Rows[j]["doanh_thu"].ToString());
                        theExcel1.Rows[j]["dthu"] = d_doanh_thu_tuphat.ToString();
                        if (ma_nt.Text == "USD")
                        {
                           theExcel1.Rows[j]["dthu_qd"] = Math.Round(d_doanh_thu_tuphat * b_tg, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                         theExcel1.Rows[j]["dthu_qd"] = d_doanh_thu_tuphat;
                        }
                        if (VAT > 0)
                        {
                        if (ma_nt.Text == "VND")
                        {
                           VAT = Math.Round(d_doanh_thu_tuphat / 11);
                           theExcel1.Rows[j]["vat"] = VAT;
                           theExcel1.Rows[j]["tong_cuoc"] = d_doanh_thu_tuphat - VAT;
                           d_cuoc_chinh = Math.Round((d_doanh_thu_tuphat - VAT - d_cuoc_bs) / (1 + b_phu_phi / 100));
                           theExcel1.Rows[j]["cuoc_chinh"] = d_cuoc_chinh;
                           theExcel1.Rows[j]["p_phi"] = d_doanh_thu_tuphat - VAT - d_cuoc_bs - d_cuoc_chinh;
                        }

                        else
                        {
                         VAT = Math.Round(d_doanh_thu_tuphat / 11, 2);
                        }
                        }
                      }
                  }
              }
              else
              {
                 // Unpriced rows take the bill number for so_cod and so_hd, zeroes in every fee
                 // column and "0" for blank weights. Unit 920 keeps the cuoc_phat read from the
                 // sheet.
                 theExcel1.Rows[j]["so_cod"] = theExcel1.Rows[j]["so_hieu"];
                 theExcel1.Rows[j]["so_hd"] = theExcel1.Rows[j]["so_hieu"];
                 theExcel1.Rows[j]["cuoc_cod"] = "0";
                 theExcel1.Rows[j]["cuoc_ct"] = "0";
                 theExcel1.Rows[j]["cuoc_cod_dtac"] = "0";
                 theExcel1.Rows[j]["cuoc_ct_dtac"] = "0";
                 theExcel1.Rows[j]["cuoc_bs"] = "0";
                 theExcel1.Rows[j]["cuoc_phat_bs"] = "0";
                 theExcel1.Rows[j]["tong_cuoc"] = "0";
                 if (fu == "920")
                 {

                 }
                 else
                 {
                  theExcel1.Rows[j]["cuoc_phat"] = "0";
                 }
                 theExcel1.Rows[j]["p_phi"] = "0";
                 theExcel1.Rows[j]["vat"] = "0";
                 theExcel1.Rows[j]["dthu_qd"] = "0"; 
                 theExcel1.Rows[j]["dthu"] = "0";
                 if (theExcel1.Rows[j]["kluong"].ToString().Trim() == "")
                 {
                  theExcel1.Rows[j]["kluong"] = "0";
                 }
                 if (theExcel1.Rows[j]["kluong_qd"].ToString().Trim() == "")
               {
                  theExcel1.Rows[j]["kluong_qd"] = "0";
               }
                 theExcel1.Rows[j]["cuoc_hx"] = "0";
                 theExcel1.Rows[j]["cuoc_chinh"] = "0";
                 theExcel1.Rows[j]["tien_hd"] = "0";
                 theExcel1.Rows[j]["ch_ct"] = "1";
                 theExcel1.Rows[j]["cuoc_bs"] = "0";
                 theExcel1.Rows[j]["cuoc_phat_bs"] = "0";
           }
        }
        catch (Exception ex)
        {
           MessageBox.Show(ex.Message + " lỗi dòng " + (j + 2).ToString());
           return;
        }
     }

    // ngay_nh is set to today only after pricing, so every row was priced with the date the box
    // held before the import.
    ten_ctu.Text = "Nhap tu dong" + DateTime.Now.ToString("dd/MM/yyyy");
      ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
            
    // doanh_thu is dropped only after it has been used for the revenue override.
    if (zx == "C")
    {
      bang.P_BO_COT(ref theExcel1, "doanh_thu");
    }
    // Binds through ultraDataSource1. Setting b_excel to "C" and showing btnchon happen before
    // gr_sua, chung_tu_tong and P_DAT_STT run on the new grid.
    bang.bang_ultra(ref ultraDataSource1, theExcel1);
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
#endregion
#region tinhcuoc
/// <summary>
/// Returns the first cell of the CPN_GTRI_CUOC_CHINH_1 lookup for tariff, item type, weight and the
/// khaithac.cuoc_vung result, or "" when it returns no rows. b_lbp is passed to cuoc_vung only when
/// the vung_sp flag is "C", otherwise "K". b_huyen "1" maps to 1 and any other value to 0.
/// </summary>
private string tinh_cuoc_chinh(string b_tinh, string b_huyen, string b_kl, string b_bcuoc, string b_lbp, string b_ma_kh)
{
   string b_cuoc;
  se.se_nsd zy = se.Fse_KTRA();
  String b_ma_dvi = zy.ma_dvi;
  string vung_sp = "K";
  if (lenh.FQL_KTRA("vung_sp") == "C")
  {
   vung_sp = b_lbp;
  }
  int dv_huyen = 0;
  if (b_huyen == "1") dv_huyen = 1;
  string kb = khaithac.cuoc_vung(1, vung_sp, b_ma_dvi, b_tinh, dv_huyen, 0, b_ma_kh);
  object[] obj = { b_bcuoc, b_lbp, b_kl, kb };
  DataTable tdt = Cthuvien.dbsql.Fdt_LKE(obj, "CPN_GTRI_CUOC_CHINH_1");
  if (tdt.Rows.Count > 0)
    b_cuoc = tdt.Rows[0][0].ToString();
  else
    b_cuoc = "";
  return b_cuoc;
}
/// <summary>
/// An empty b_tso returns an empty table without running the CPN_TSC_GT lookup, so callers must
/// allow zero rows.
/// </summary>
private DataTable tinh_cuoc_bs(string b_tso)
{
  DataTable tdt = new DataTable();
  if (b_tso != "")
  {
    object[] obj = { b_tso };
    tdt = Cthuvien.dbsql.Fdt_LKE(obj, "CPN_TSC_GT");
  }
  return tdt;
}
#endregion
    }
}
