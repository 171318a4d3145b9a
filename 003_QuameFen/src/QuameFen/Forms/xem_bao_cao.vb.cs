/*
 * Builds revenue and related reports from filters on the xem_bao_cao form. Each method reads the
 * filter controls into a positional parameter array and passes it with a procedure name to dbsql.
 * It packs the result as a detail table plus a one-row header table into a DataSet. Methods taking
 * b_kieu send that DataSet to an Excel template through c_excelmau.InputExcel when b_kieu is "E",
 * and to BC_KT with a .rpt file otherwise. The two methods without b_kieu always open BC_KT. The
 * session from se.Fse_KTRA supplies the unit code that picks some procedures, the unit name and
 * address for headers, and the numeric export settings.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;

namespace QuameFen.Forms;

#nullable disable
public partial class xem_bao_cao : fnhap
{
  /// <summary>
  /// Builds the detailed daily revenue report. b_kieu "E" exports it to Excel, and any other value,
  /// null included, opens it in BC_KT. An error from the main query is shown in a message box and
  /// ends the method with nothing displayed.
  /// </summary>
  private void doanh_thu(string b_kieu)
  {
    // The session is read once up front. Its ma_dvi chooses both the procedure and the parameter
    // array below, and its fields also fill the header and the export settings.
    se.se_nsd se_nsd = se.Fse_KTRA();
    DataSet dataSet = new DataSet();
    DataTable dataTable1 = new DataTable();
    DataTable dataTable2 = new DataTable();
    // When dvu is empty the service filter becomes "-1". It is replaced by dich_vu's value
    // whenever that control is visible.
    string str1 = this.dvu.Text.Trim();
    if (str1 == "")
      str1 = "-1";
    string str2 = "";
    string str3 = "";
    try
    {
      // There are two filter modes. With dich_vu visible, service, province and delivery come from
      // the dich_vu, tinh and giao_hang values. Otherwise only the province is taken, from the
      // noi_den text through TRAN_KT.ma_tinh_bchinh, and str3 stays "". A null Value makes
      // ToString throw, and the catch keeps whatever was set so far: a null tinh.Value leaves str2
      // as "" and skips giao_hang.
      if (((Control) this.dich_vu).Visible)
      {
        str1 = this.dich_vu.Value.ToString();
        str2 = this.tinh.Value.ToString();
        // The values "HCM" and "DNG" are replaced by "700000" and "550000" before being sent. Any
        // other tinh value passes unchanged.
        if (str2 == "HCM")
          str2 = "700000";
        if (str2 == "DNG")
          str2 = "550000";
        str3 = this.giao_hang.Value.ToString();
      }
      else
      {
        str2 = ((Control) this.noi_den).Text;
        str2 = transporter.Classes.TRAN_KT.ma_tinh_bchinh(str2);
      }
    }
    catch
    {
    }
    try
    {
      // Reads giao_hang again in its own try, so str3 is still filled when an earlier read in the
      // block above threw before reaching it.
      if (((Control) this.dich_vu).Visible)
        str3 = this.giao_hang.Value.ToString();
    }
    catch
    {
    }
    string str4 = "";
    try
    {
      // Holds the tui_so text, or "" if reading it throws. It is sent as a parameter and also
      // printed in the header's nvgn column.
      str4 = ((Control) this.tui_so).Text;
    }
    catch
    {
    }
    // The flag is "C" when chk_tct is checked or the report name is "doanh_thu_tct", and "K"
    // otherwise.
    string str5 = "K";
    if (this.chk_tct.Checked)
      str5 = "C";
    if (this.m_ten_bao_cao == "doanh_thu_tct")
      str5 = "C";
    string str6 = "";
    try
    {
      // The ma_cbo value goes only into the twelve-item array used for unit "640". A null value
      // leaves it "".
      str6 = this.ma_cbo.Value.ToString();
    }
    catch
    {
    }
    string str7 = "";
    // kvuc is read only while it is visible, so a hidden area filter always sends "".
    if (((Control) this.kvuc).Visible)
    {
      try
      {
        str7 = this.kvuc.Value.ToString();
      }
      catch
      {
      }
    }
    // Positional parameters whose order must match the procedure's: from and to dates through
    // chuyen.CNG_SO, customer, province, gio, service, loai_bp, delivery, tui_so, the "K"/"C" flag
    // and area. The gio and loai_bp Value objects are passed as they are.
    object[] objArray1 = new object[11]
    {
      (object) chuyen.CNG_SO(this.ngay_d.Text),
      (object) chuyen.CNG_SO(this.ngay_c.Text),
      (object) ((Control) this.ma_kh).Text,
      (object) str2,
      this.gio.Value,
      (object) str1,
      this.loai_bp.Value,
      (object) str3,
      (object) str4,
      (object) str5,
      (object) str7
    };
    // Holds the same eleven values in the same order, plus ma_cbo as item 11. Only unit "640" uses
    // this array.
    int num = 12;
    object[] objArray2 = new object[num];
    objArray2[0] = (object) chuyen.CNG_SO(this.ngay_d.Text);
    objArray2[1] = (object) chuyen.CNG_SO(this.ngay_c.Text);
    objArray2[2] = (object) ((Control) this.ma_kh).Text;
    objArray2[3] = (object) str2;
    objArray2[4] = this.gio.Value;
    objArray2[5] = (object) str1;
    objArray2[6] = this.loai_bp.Value;
    objArray2[7] = (object) str3;
    objArray2[8] = (object) str4;
    objArray2[9] = (object) str5;
    objArray2[10] = (object) str7;
    objArray2[11] = (object) str6;
    // The procedure is chosen by session unit: "230", "590" and "640" each get their own name, and
    // any other unit uses the default. The three tests compare against different values, so at
    // most one of them applies.
    string proc_name = "CPN_BC_DT_NGAY_CT_1";
    if (se_nsd.ma_dvi == "230")
      proc_name = "VTAI_BC_DT_NGAY_CT_PHONG_04_01_2019";
    if (se_nsd.ma_dvi == "590")
      proc_name = "CPN_BC_DT_NGAY_CT_590";
    if (se_nsd.ma_dvi == "640")
      proc_name = "CPN_BC_DT_NGAY_CT";
    try
    {
      // The "640" procedure takes the extra ma_cbo parameter, so its array must stay at 12 items
      // while the other stays at 11.
      if (se_nsd.ma_dvi == "640")
        dataTable1 = dbsql.Fdt_LKE(objArray2, proc_name);
      else
        dataTable1 = dbsql.Fdt_LKE(objArray1, proc_name);
    }
    catch (Exception ex)
    {
      int num1 = (int) MessageBox.Show(ex.Message);
      return;
    }
    // Numbers the rows 1..n in stt, so three rows get 1, 2 and 3. The result must have an stt
    // column or the assignment throws. An empty result gives an empty detail table, and the header
    // is still built.
    for (int index = 0; index < dataTable1.Rows.Count; ++index)
      dataTable1.Rows[index]["stt"] = (object) (index + 1);
    // A copy named "BK" becomes the detail table, while dataTable1 stays out of the DataSet and
    // still feeds the header totals. Copying also lets the table be added even if it already
    // belongs to another DataSet, which Tables.Add would reject.
    dataTable2 = dataTable1.Copy();
    dataTable2.TableName = "BK";
    dataSet.Tables.Add(dataTable2);
    // Builds the one-row header "CH": the date range as typed, the unit name, three totals and the
    // tui_so text. Each total is bang.Fn_TIM_TONG over one column of the fetched result, formatted
    // by chuyen.SO_CSO with 1.
    DataTable dataTable3 = new DataTable();
    dataTable3.TableName = "CH";
    dataTable3.Columns.Add("ngay_d", typeof (string));
    dataTable3.Columns.Add("ngay_c", typeof (string));
    dataTable3.Columns.Add("ten_cty", typeof (string));
    dataTable3.Columns.Add("tong", typeof (string));
    dataTable3.Columns.Add("cc_ppnl_vat", typeof (string));
    dataTable3.Columns.Add("pp_vat", typeof (string));
    dataTable3.Columns.Add("nvgn", typeof (string));
    dataTable3.Rows.Add();
    dataTable3.Rows[0][0] = (object) this.ngay_d.Text;
    dataTable3.Rows[0][1] = (object) this.ngay_c.Text;
    dataTable3.Rows[0][2] = (object) se_nsd.ten_dvi;
    dataTable3.Rows[0][3] = (object) chuyen.SO_CSO(bang.Fn_TIM_TONG(dataTable1, "tong"), 1);
    dataTable3.Rows[0][4] = (object) chuyen.SO_CSO(bang.Fn_TIM_TONG(dataTable1, "cc_ppnl_vat"), 1);
    dataTable3.Rows[0][5] = (object) chuyen.SO_CSO(bang.Fn_TIM_TONG(dataTable1, "pp_vat"), 1);
    dataTable3.Rows[0][6] = (object) str4;
    dataTable3.AcceptChanges();
    dataSet.Tables.Add(dataTable3);
    // The report name defaults to "DT_NGAY_CT". The PBP_KIEU_BC lookup can replace it with ten_bc
    // from its first row, and any failure there, such as no rows, keeps the default.
    string name = "DT_NGAY_CT";
    try
    {
      DataTable dataTable4 = dbsql.Fdt_LKE((object) "DT_NGAY_CT", "PBP_KIEU_BC");
      name = dataTable4.Rows[0]["ten_bc"].ToString();
    }
    catch
    {
    }
    try
    {
      // A template index from dr_mau other than 0 is appended, so name "X" with index 2 becomes
      // "X_2". With no selection SelectedIndex is -1, which is not "0", so "_-1" is appended.
      string str9 = this.dr_mau.SelectedIndex.ToString();
      if (str9 != "0")
        name = $"{name}_{str9}";
    }
    catch
    {
    }
    string fileout = "";
    // Only "E" exports; the .xml and .rpt templates share the resolved name.
    if (b_kieu == "E")
    {
      try
      {
        // Four export settings default to 0. Three are parsed in order from the session's ten_db,
        // ten_dbo and ip, and the fourth is always passed as 0. A parse failure stops the
        // remaining parses: if ten_dbo fails, shuangGiay keeps its parsed value while shuangCuon
        // and funcLau stay 0.
        float shuangGiay = 0.0f;
        float shuangCuon = 0.0f;
        float funcLau = 0.0f;
        float shuangGap = 0.0f;
        try
        {
          shuangGiay = float.Parse(se_nsd.ten_db);
          shuangCuon = float.Parse(se_nsd.ten_dbo);
          funcLau = float.Parse(se_nsd.ip);
        }
        catch
        {
        }
        try
        {
          // Export uses name + ".xml", the "output/" folder and the session's ten_sv. fileout is
          // passed by ref and receives whatever InputExcel writes back.
          c_excelmau.InputExcel(dataSet, name + ".xml", "output/", ref fileout, se_nsd.ten_sv, shuangGiay, shuangCuon, funcLau, shuangGap);
        }
        catch (Exception ex)
        {
          MessageBox.Show(ex.Message);
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
      }
    }
    else
      new BC_KT(dataSet, name + ".rpt", "").Show();
  }

  /// <summary>
  /// Builds the business-results report with the same flow as doanh_thu. It uses a fixed procedure
  /// and a nine-item array with no "K"/"C" flag or area. Its header holds only the dates, unit name
  /// and tong_thu total. The service filter starts at "-1" instead of being read from dvu.
  /// </summary>
  private void kqkd_ct(string b_kieu)
  {
    DataSet dataSet = new DataSet();
    DataTable dataTable1 = new DataTable();
    DataTable dataTable2 = new DataTable();
    string str1 = "-1";
    string str2 = "";
    string str3 = "";
    try
    {
      // Uses the same two filter modes and HCM/DNG remapping as doanh_thu. A throw partway through
      // keeps the values set so far.
      if (((Control) this.dich_vu).Visible)
      {
        str1 = this.dich_vu.Value.ToString();
        str2 = this.tinh.Value.ToString();
        if (str2 == "HCM")
          str2 = "700000";
        if (str2 == "DNG")
          str2 = "550000";
        str3 = this.giao_hang.Value.ToString();
      }
      else
      {
        str2 = ((Control) this.noi_den).Text;
        str2 = transporter.Classes.TRAN_KT.ma_tinh_bchinh(str2);
      }
    }
    catch
    {
    }
    try
    {
      if (((Control) this.dich_vu).Visible)
        str3 = this.giao_hang.Value.ToString();
    }
    catch
    {
    }
    string str4 = "";
    try
    {
      str4 = ((Control) this.tui_so).Text;
    }
    catch
    {
    }
    // The order must match CPN_KQKD_NGAY_CT_1: dates, customer, province, gio, service, loai_bp,
    // delivery, tui_so.
    object[] objArray = new object[9]
    {
      (object) chuyen.CNG_SO(this.ngay_d.Text),
      (object) chuyen.CNG_SO(this.ngay_c.Text),
      (object) ((Control) this.ma_kh).Text,
      (object) str2,
      this.gio.Value,
      (object) str1,
      this.loai_bp.Value,
      (object) str3,
      (object) str4
    };
    try
    {
      // A failure is shown in a message box and the method returns before any report is built.
      dataTable1 = dbsql.Fdt_LKE(objArray, "CPN_KQKD_NGAY_CT_1");
    }
    catch (Exception ex)
    {
      int num = (int) MessageBox.Show(ex.Message);
      return;
    }
    for (int index = 0; index < dataTable1.Rows.Count; ++index)
      dataTable1.Rows[index]["stt"] = (object) (index + 1);
    dataTable2 = dataTable1.Copy();
    dataTable2.TableName = "BK";
    dataSet.Tables.Add(dataTable2);
    DataTable dataTable3 = new DataTable();
    dataTable3.TableName = "CH";
    dataTable3.Columns.Add("ngay_d", typeof (string));
    dataTable3.Columns.Add("ngay_c", typeof (string));
    dataTable3.Columns.Add("ten_cty", typeof (string));
    dataTable3.Columns.Add("tong_thu", typeof (string));
    dataTable3.Rows.Add();
    // The session is fetched here, after the query, because it is first needed for the unit name
    // and export settings.
    se.se_nsd se_nsd = se.Fse_KTRA();
    dataTable3.Rows[0][0] = (object) this.ngay_d.Text;
    dataTable3.Rows[0][1] = (object) this.ngay_c.Text;
    dataTable3.Rows[0][2] = (object) se_nsd.ten_dvi;
    dataTable3.Rows[0][3] = (object) chuyen.SO_CSO(bang.Fn_TIM_TONG(dataTable1, "tong_thu"), 1);
    dataTable3.AcceptChanges();
    dataSet.Tables.Add(dataTable3);
    // The default "KQKD_CT_200" differs from the lookup key "KQKD_CT". It is used only when the
    // lookup fails or returns no rows.
    string name = "KQKD_CT_200";
    try
    {
      DataTable dataTable4 = dbsql.Fdt_LKE((object) "KQKD_CT", "PBP_KIEU_BC");
      name = dataTable4.Rows[0]["ten_bc"].ToString();
    }
    catch
    {
    }
    string fileout = "";
    if (b_kieu == "E")
    {
      try
      {
        float shuangGiay = 0.0f;
        float shuangCuon = 0.0f;
        float funcLau = 0.0f;
        float shuangGap = 0.0f;
        try
        {
          shuangGiay = float.Parse(se_nsd.ten_db);
          shuangCuon = float.Parse(se_nsd.ten_dbo);
          funcLau = float.Parse(se_nsd.ip);
        }
        catch
        {
        }
        try
        {
          // Exceptions from InputExcel are caught here, so the outer catch sees only failures
          // outside this call.
          c_excelmau.InputExcel(dataSet, name + ".xml", "output/", ref fileout, se_nsd.ten_sv, shuangGiay, shuangCuon, funcLau, shuangGap);
        }
        catch (Exception ex)
        {
        }
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show(ex.Message);
      }
    }
    else
      new BC_KT(dataSet, name + ".rpt", "").Show();
  }

  /// <summary>
  /// Builds the detailed daily payment report. With dich_vu hidden, the province stays "" because
  /// there is no noi_den branch here. The eight-item array has no tui_so.
  /// </summary>
  private void tt_ct_ngay(string b_kieu)
  {
    DataSet dataSet = new DataSet();
    DataTable dataTable1 = new DataTable();
    string str1 = "-1";
    string str2 = "";
    string str3 = "";
    try
    {
      if (((Control) this.dich_vu).Visible)
      {
        str1 = this.dich_vu.Value.ToString();
        str2 = this.tinh.Value.ToString();
        if (str2 == "HCM")
          str2 = "700000";
        if (str2 == "DNG")
          str2 = "550000";
        str3 = this.giao_hang.Value.ToString();
      }
    }
    catch
    {
    }
    try
    {
      if (((Control) this.dich_vu).Visible)
        str3 = this.giao_hang.Value.ToString();
    }
    catch
    {
    }
    object[] objArray = new object[8]
    {
      (object) chuyen.CNG_SO(this.ngay_d.Text),
      (object) chuyen.CNG_SO(this.ngay_c.Text),
      (object) ((Control) this.ma_kh).Text,
      (object) str2,
      this.gio.Value,
      (object) str1,
      this.loai_bp.Value,
      (object) str3
    };
    // This query has no try around it, so a database error reaches the caller instead of a message
    // box.
    DataTable ketqua = dbsql.Fdt_LKE(objArray, "CPN_BC_DT_TT_NGAY_CT");
    string str4 = "";
    // Besides numbering stt, each ngay_ht is rewritten from yyyyMMdd text to dd/MM/yyyy by slicing
    // positions 6-7, 4-5 and 0-3. A value shorter than 8 characters, including the empty text of
    // DBNull, makes Substring throw, and that is not caught.
    for (int index = 0; index < ketqua.Rows.Count; ++index)
    {
      ketqua.Rows[index]["stt"] = (object) (index + 1);
      str4 = ketqua.Rows[index]["ngay_ht"].ToString();
      ketqua.Rows[index]["ngay_ht"] = (object) (str4.Substring(6, 2) + "/" + str4.Substring(4, 2) + "/" + str4.Substring(0, 4));
    }
    dataTable1 = ketqua.Copy();
    dataTable1.TableName = "BK";
    dataSet.Tables.Add(dataTable1);
    // The header "CH" holds the dates, unit name and twelve totals, each taken from one column of
    // ketqua through Fn_TIM_TONG and SO_CSO. The column order here must match the indexes used
    // below, so adding or moving a column shifts every later index.
    DataTable dataTable2 = new DataTable();
    dataTable2.TableName = "CH";
    dataTable2.Columns.Add("ngay_d", typeof (string));
    dataTable2.Columns.Add("ngay_c", typeof (string));
    dataTable2.Columns.Add("ten_cty", typeof (string));
    dataTable2.Columns.Add("tong", typeof (string));
    dataTable2.Columns.Add("cc_ppnl_vat", typeof (string));
    dataTable2.Columns.Add("pp_vat", typeof (string));
    dataTable2.Columns.Add("giao_nhan", typeof (string));
    dataTable2.Columns.Add("gn_tt", typeof (string));
    dataTable2.Columns.Add("gn_ton", typeof (string));
    dataTable2.Columns.Add("chi_nhanh", typeof (string));
    dataTable2.Columns.Add("cn_tt", typeof (string));
    dataTable2.Columns.Add("cn_ton", typeof (string));
    dataTable2.Columns.Add("khcn", typeof (string));
    dataTable2.Columns.Add("kh_tt", typeof (string));
    dataTable2.Columns.Add("kh_ton", typeof (string));
    dataTable2.Rows.Add();
    se.se_nsd se_nsd = se.Fse_KTRA();
    dataTable2.Rows[0][0] = (object) this.ngay_d.Text;
    dataTable2.Rows[0][1] = (object) this.ngay_c.Text;
    dataTable2.Rows[0][2] = (object) se_nsd.ten_dvi;
    dataTable2.Rows[0][3] = (object) chuyen.SO_CSO(bang.Fn_TIM_TONG(ketqua, "tong"), 1);
    dataTable2.Rows[0][4] = (object) chuyen.SO_CSO(bang.Fn_TIM_TONG(ketqua, "cc_ppnl_vat"), 1);
    dataTable2.Rows[0][5] = (object) chuyen.SO_CSO(bang.Fn_TIM_TONG(ketqua, "pp_vat"), 1);
    dataTable2.Rows[0][6] = (object) chuyen.SO_CSO(bang.Fn_TIM_TONG(ketqua, "giao_nhan"), 1);
    dataTable2.Rows[0][7] = (object) chuyen.SO_CSO(bang.Fn_TIM_TONG(ketqua, "gn_tt"), 1);
    dataTable2.Rows[0][8] = (object) chuyen.SO_CSO(bang.Fn_TIM_TONG(ketqua, "gn_ton"), 1);
    dataTable2.Rows[0][9] = (object) chuyen.SO_CSO(bang.Fn_TIM_TONG(ketqua, "chi_nhanh"), 1);
    dataTable2.Rows[0][10] = (object) chuyen.SO_CSO(bang.Fn_TIM_TONG(ketqua, "cn_tt"), 1);
    dataTable2.Rows[0][11] = (object) chuyen.SO_CSO(bang.Fn_TIM_TONG(ketqua, "cn_ton"), 1);
    dataTable2.Rows[0][12] = (object) chuyen.SO_CSO(bang.Fn_TIM_TONG(ketqua, "khcn"), 1);
    dataTable2.Rows[0][13] = (object) chuyen.SO_CSO(bang.Fn_TIM_TONG(ketqua, "kh_tt"), 1);
    dataTable2.Rows[0][14] = (object) chuyen.SO_CSO(bang.Fn_TIM_TONG(ketqua, "kh_ton"), 1);
    dataTable2.AcceptChanges();
    dataSet.Tables.Add(dataTable2);
    // Follows the same name-lookup rule as doanh_thu, keyed "TT_NGAY_CT".
    string name = "TT_NGAY_CT";
    try
    {
      DataTable dataTable3 = dbsql.Fdt_LKE((object) "TT_NGAY_CT", "PBP_KIEU_BC");
      name = dataTable3.Rows[0]["ten_bc"].ToString();
    }
    catch
    {
    }
    string fileout = "";
    // Uses the same export path and setting parsing as doanh_thu.
    if (b_kieu == "E")
    {
      try
      {
        float shuangGiay = 0.0f;
        float shuangCuon = 0.0f;
        float funcLau = 0.0f;
        float shuangGap = 0.0f;
        try
        {
          shuangGiay = float.Parse(se_nsd.ten_db);
          shuangCuon = float.Parse(se_nsd.ten_dbo);
          funcLau = float.Parse(se_nsd.ip);
        }
        catch
        {
        }
        try
        {
          c_excelmau.InputExcel(dataSet, name + ".xml", "output/", ref fileout, se_nsd.ten_sv, shuangGiay, shuangCuon, funcLau, shuangGap);
        }
        catch (Exception ex)
        {
        }
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show(ex.Message);
      }
    }
    else
      new BC_KT(dataSet, name + ".rpt", "").Show();
  }

  /// <summary>
  /// Builds a detail report from CPN_BC_DT_CL_CT in the same way as tt_ct_ngay, including the query
  /// without a try and the ngay_ht reformatting. Its header has no unit name; it carries the dates
  /// and nine totals.
  /// </summary>
  private void bk_cl_ngay(string b_kieu)
  {
    DataSet dataSet = new DataSet();
    DataTable dataTable1 = new DataTable();
    string str1 = "-1";
    string str2 = "";
    string str3 = "";
    try
    {
      if (((Control) this.dich_vu).Visible)
      {
        str1 = this.dich_vu.Value.ToString();
        str2 = this.tinh.Value.ToString();
        if (str2 == "HCM")
          str2 = "700000";
        if (str2 == "DNG")
          str2 = "550000";
        str3 = this.giao_hang.Value.ToString();
      }
    }
    catch
    {
    }
    try
    {
      if (((Control) this.dich_vu).Visible)
        str3 = this.giao_hang.Value.ToString();
    }
    catch
    {
    }
    object[] objArray = new object[8]
    {
      (object) chuyen.CNG_SO(this.ngay_d.Text),
      (object) chuyen.CNG_SO(this.ngay_c.Text),
      (object) ((Control) this.ma_kh).Text,
      (object) str2,
      this.gio.Value,
      (object) str1,
      this.loai_bp.Value,
      (object) str3
    };
    DataTable ketqua = dbsql.Fdt_LKE(objArray, "CPN_BC_DT_CL_CT");
    string str4 = "";
    for (int index = 0; index < ketqua.Rows.Count; ++index)
    {
      ketqua.Rows[index]["stt"] = (object) (index + 1);
      str4 = ketqua.Rows[index]["ngay_ht"].ToString();
      ketqua.Rows[index]["ngay_ht"] = (object) (str4.Substring(6, 2) + "/" + str4.Substring(4, 2) + "/" + str4.Substring(0, 4));
    }
    dataTable1 = ketqua.Copy();
    dataTable1.TableName = "BK";
    dataSet.Tables.Add(dataTable1);
    // Indexes 2-10 follow this column order: so_kien, kluong and dt for goc, then for cl, then for
    // moi.
    DataTable dataTable2 = new DataTable();
    dataTable2.TableName = "CH";
    dataTable2.Columns.Add("ngay_d", typeof (string));
    dataTable2.Columns.Add("ngay_c", typeof (string));
    dataTable2.Columns.Add("so_kien_goc", typeof (string));
    dataTable2.Columns.Add("kluong_goc", typeof (string));
    dataTable2.Columns.Add("dt_goc", typeof (string));
    dataTable2.Columns.Add("so_kien_cl", typeof (string));
    dataTable2.Columns.Add("kluong_cl", typeof (string));
    dataTable2.Columns.Add("dt_cl", typeof (string));
    dataTable2.Columns.Add("so_kien_moi", typeof (string));
    dataTable2.Columns.Add("kluong_moi", typeof (string));
    dataTable2.Columns.Add("dt_moi", typeof (string));
    dataTable2.Rows.Add();
    // The session is still read because the export settings and ten_sv come from it.
    se.se_nsd se_nsd = se.Fse_KTRA();
    dataTable2.Rows[0][0] = (object) this.ngay_d.Text;
    dataTable2.Rows[0][1] = (object) this.ngay_c.Text;
    dataTable2.Rows[0][2] = (object) chuyen.SO_CSO(bang.Fn_TIM_TONG(ketqua, "so_kien_goc"), 1);
    dataTable2.Rows[0][3] = (object) chuyen.SO_CSO(bang.Fn_TIM_TONG(ketqua, "kluong_goc"), 1);
    dataTable2.Rows[0][4] = (object) chuyen.SO_CSO(bang.Fn_TIM_TONG(ketqua, "dt_goc"), 1);
    dataTable2.Rows[0][5] = (object) chuyen.SO_CSO(bang.Fn_TIM_TONG(ketqua, "so_kien_cl"), 1);
    dataTable2.Rows[0][6] = (object) chuyen.SO_CSO(bang.Fn_TIM_TONG(ketqua, "kluong_cl"), 1);
    dataTable2.Rows[0][7] = (object) chuyen.SO_CSO(bang.Fn_TIM_TONG(ketqua, "dt_cl"), 1);
    dataTable2.Rows[0][8] = (object) chuyen.SO_CSO(bang.Fn_TIM_TONG(ketqua, "so_kien_moi"), 1);
    dataTable2.Rows[0][9] = (object) chuyen.SO_CSO(bang.Fn_TIM_TONG(ketqua, "kluong_moi"), 1);
    dataTable2.Rows[0][10] = (object) chuyen.SO_CSO(bang.Fn_TIM_TONG(ketqua, "dt_moi"), 1);
    dataTable2.AcceptChanges();
    dataSet.Tables.Add(dataTable2);
    // Default name and lookup key are both "DT_CL_CT".
    string name = "DT_CL_CT";
    try
    {
      DataTable dataTable3 = dbsql.Fdt_LKE((object) "DT_CL_CT", "PBP_KIEU_BC");
      name = dataTable3.Rows[0]["ten_bc"].ToString();
    }
    catch
    {
    }
    string fileout = "";
    if (b_kieu == "E")
    {
      try
      {
        float shuangGiay = 0.0f;
        float shuangCuon = 0.0f;
        float funcLau = 0.0f;
        float shuangGap = 0.0f;
        try
        {
          shuangGiay = float.Parse(se_nsd.ten_db);
          shuangCuon = float.Parse(se_nsd.ten_dbo);
          funcLau = float.Parse(se_nsd.ip);
        }
        catch
        {
        }
        try
        {
          c_excelmau.InputExcel(dataSet, name + ".xml", "output/", ref fileout, se_nsd.ten_sv, shuangGiay, shuangCuon, funcLau, shuangGap);
        }
        catch (Exception ex)
        {
        }
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show(ex.Message);
      }
    }
    else
      new BC_KT(dataSet, name + ".rpt", "").Show();
  }

  /// <summary>
  /// Builds the revenue summary report. Its parameters differ from the detail reports: dates,
  /// province, tui_so, l_bc, the new-customer flag and the "K"/"C" flag, plus trang_thai for unit
  /// "148" only. Query errors are shown and end the method.
  /// </summary>
  private void doanh_thu_th(string b_kieu)
  {
    DataSet dataSet = new DataSet();
    DataTable ketqua = new DataTable();
    string str1 = "";
    try
    {
      // The province comes from tinh when dich_vu is visible, otherwise from the noi_den text, and
      // either goes through TRAN_KT.ma_tinh_bchinh with no HCM/DNG remapping. A throw keeps the
      // last value assigned, or "" if there was none.
      str1 = !((Control) this.dich_vu).Visible ? ((Control) this.noi_den).Text : this.tinh.Value.ToString();
      str1 = transporter.Classes.TRAN_KT.ma_tinh_bchinh(str1);
    }
    catch
    {
    }
    string str2;
    try
    {
      str2 = ((Control) this.tui_so).Text;
    }
    catch
    {
      str2 = "";
    }
    // Holds the l_bc value, or "0" when reading it fails.
    string str3 = "0";
    try
    {
      str3 = this.l_bc.Value.ToString();
    }
    catch
    {
    }
    // The flag is "1" when chk_kh_moi is checked and "0" otherwise. chk_tct then gives "C"/"K" as
    // in doanh_thu, but without the report-name check.
    string str4 = "0";
    if (this.chk_kh_moi.Checked)
      str4 = "1";
    string str5 = "K";
    if (this.chk_tct.Checked)
      str5 = "C";
    se.se_nsd se_nsd = se.Fse_KTRA();
    // Unit "148" uses its own procedure with an eighth parameter from trang_thai, which is "" when
    // unreadable. Other units get the seven-item array.
    if (se_nsd.ma_dvi == "148")
    {
      string str6;
      try
      {
        str6 = this.trang_thai.Value.ToString();
      }
      catch
      {
        str6 = "";
      }
      object[] objArray = new object[8]
      {
        (object) chuyen.CNG_SO(this.ngay_d.Text),
        (object) chuyen.CNG_SO(this.ngay_c.Text),
        (object) str1,
        (object) str2,
        (object) str3,
        (object) str4,
        (object) str5,
        (object) str6
      };
      try
      {
        ketqua = dbsql.Fdt_LKE(objArray, "CPN_BC_DOANH_THU_TH_1_PHONG_22042019");
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show(ex.Message);
        return;
      }
    }
    else
    {
      object[] objArray = new object[7]
      {
        (object) chuyen.CNG_SO(this.ngay_d.Text),
        (object) chuyen.CNG_SO(this.ngay_c.Text),
        (object) str1,
        (object) str2,
        (object) str3,
        (object) str4,
        (object) str5
      };
      try
      {
        ketqua = dbsql.Fdt_LKE(objArray, "CPN_BC_DOANH_THU_TH_1");
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show(ex.Message);
        return;
      }
    }
    // num1 counts up with the index, so stt is again 1..n.
    int num1 = 0;
    for (int index = 0; index < ketqua.Rows.Count; ++index)
    {
      ++num1;
      ketqua.Rows[index]["stt"] = (object) num1;
    }
    DataTable dataTable1 = ketqua.Copy();
    dataTable1.TableName = "BK";
    dataSet.Tables.Add(dataTable1);
    // The header is named "CH" only after it is filled, which works because the name just has to
    // be set before Tables.Add. It holds the dates, the unit address and the unit name.
    DataTable dataTable2 = new DataTable();
    dataTable2.Columns.Add("ngay_d", typeof (string));
    dataTable2.Columns.Add("ngay_c", typeof (string));
    dataTable2.Columns.Add("dchi", typeof (string));
    dataTable2.Columns.Add("ten_cty", typeof (string));
    dataTable2.Rows.Add();
    dataTable2.Rows[0][0] = (object) this.ngay_d.Text;
    dataTable2.Rows[0][1] = (object) this.ngay_c.Text;
    dataTable2.Rows[0][2] = (object) se_nsd.dchi_dvi;
    dataTable2.Rows[0][3] = (object) se_nsd.ten_dvi;
    dataTable2.AcceptChanges();
    dataTable2.TableName = "CH";
    dataSet.Tables.Add(dataTable2);
    string fileout = "";
    // The default is "doanh_thu_th", while the lookup key is "DT_NGAY_TH".
    string name = "doanh_thu_th";
    try
    {
      DataTable dataTable3 = dbsql.Fdt_LKE((object) "DT_NGAY_TH", "PBP_KIEU_BC");
      name = dataTable3.Rows[0]["ten_bc"].ToString();
    }
    catch
    {
    }
    if (b_kieu == "E")
    {
      try
      {
        float shuangGiay = 0.0f;
        float shuangCuon = 0.0f;
        float funcLau = 0.0f;
        float shuangGap = 0.0f;
        try
        {
          shuangGiay = float.Parse(se_nsd.ten_db);
          shuangCuon = float.Parse(se_nsd.ten_dbo);
          funcLau = float.Parse(se_nsd.ip);
        }
        catch
        {
        }
        try
        {
          c_excelmau.InputExcel(dataSet, name + ".xml", "output/", ref fileout, se_nsd.ten_sv, shuangGiay, shuangCuon, funcLau, shuangGap);
        }
        catch (Exception ex)
        {
        }
      }
      catch (Exception ex)
      {
        int num2 = (int) MessageBox.Show(ex.Message);
      }
    }
    else
      new BC_KT(dataSet, name + ".rpt", "").Show();
  }

  /// <summary>
  /// Builds a summary report from four parameters: dates, trimmed customer code and tui_so. It
  /// always opens doanh_thu_th_cd.rpt in BC_KT, with no Excel path, no stt numbering and no try, so
  /// a query error reaches the caller.
  /// </summary>
  private void doanh_thu_th_cd()
  {
    DataSet dataSet1 = new DataSet();
    DataSet dataSet2 = new DataSet();
    DataTable ketqua = new DataTable();
    string str1 = ((Control) this.ma_kh).Text.Trim();
    string str2 = ((Control) this.tui_so).Text;
    object[] objArray = new object[4]
    {
      (object) chuyen.CNG_SO(this.ngay_d.Text),
      (object) chuyen.CNG_SO(this.ngay_c.Text),
      (object) str1,
      (object) str2
    };
    // Fds_LKE returns a DataSet and only its first table is used; an empty DataSet makes Tables[0]
    // throw.
    dataSet2 = dbsql.Fds_LKE(objArray, "CPN_BC_DOANH_THU_TH_CD");
    ketqua = dataSet2.Tables[0];
    // The table is copied because it still belongs to dataSet2, and a DataTable can be in only one
    // DataSet, so adding ketqua itself would throw. Neither this copy nor the header table is
    // given an explicit name here.
    dataSet1.Tables.Add(ketqua.Copy());
    DataTable dataTable = new DataTable();
    dataTable.Columns.Add("ngay_d", typeof (string));
    dataTable.Columns.Add("ngay_c", typeof (string));
    dataTable.Columns.Add("dchi", typeof (string));
    dataTable.Columns.Add("ten_cty", typeof (string));
    dataTable.Rows.Add();
    dataTable.Rows[0][0] = (object) this.ngay_d.Text;
    dataTable.Rows[0][1] = (object) this.ngay_c.Text;
    se.se_nsd se_nsd = se.Fse_KTRA();
    dataTable.Rows[0][2] = (object) se_nsd.dchi_dvi;
    dataTable.Rows[0][3] = (object) se_nsd.ten_dvi;
    dataTable.AcceptChanges();
    dataSet1.Tables.Add(dataTable);
    new BC_KT(dataSet1, "doanh_thu_th_cd.rpt", "").Show();
  }

  /// <summary>
  /// Builds the staff revenue summary for the date range only. It numbers stt 1..n, adds a header
  /// with dates, address and name, and always opens dt_nv_th.rpt in BC_KT.
  /// </summary>
  private void dt_nv_th()
  {
    DataSet dataSet = new DataSet();
    DataSet dataSet2 = new DataSet();
    DataTable ketqua = new DataTable();
    object[] objArray = new object[2]
    {
      (object) chuyen.CNG_SO(this.ngay_d.Text),
      (object) chuyen.CNG_SO(this.ngay_c.Text)
    };
    dataSet2 = dbsql.Fds_LKE(objArray, "CPN_BC_DT_NV_TH");
    ketqua = dataSet2.Tables[0];
    for (int index = 0; index < ketqua.Rows.Count; ++index)
      ketqua.Rows[index]["stt"] = (object) (index + 1);
    // The copy is required for the same reason as in doanh_thu_th_cd: ketqua is still owned by
    // dataSet2.
    dataSet.Tables.Add(ketqua.Copy());
    DataTable dataTable1 = new DataTable();
    dataTable1.Columns.Add("ngay_d", typeof (string));
    dataTable1.Columns.Add("ngay_c", typeof (string));
    dataTable1.Columns.Add("dchi", typeof (string));
    dataTable1.Columns.Add("ten_cty", typeof (string));
    dataTable1.Rows.Add();
    dataTable1.Rows[0][0] = (object) this.ngay_d.Text;
    dataTable1.Rows[0][1] = (object) this.ngay_c.Text;
    se.se_nsd se_nsd = se.Fse_KTRA();
    dataTable1.Rows[0][2] = (object) se_nsd.dchi_dvi;
    dataTable1.Rows[0][3] = (object) se_nsd.ten_dvi;
    dataTable1.AcceptChanges();
    dataSet.Tables.Add(dataTable1);
    new BC_KT(dataSet, "dt_nv_th.rpt", "").Show();
  }
}
