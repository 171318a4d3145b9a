/*
 * Handles Enter-key entry in the partner-list grid and produces the printed partner list.
 * gr_lke_KeyDown reads the active row of gr_lke and branches on the active column. Each branch
 * checks or recalculates that row, using P_CUOC_COD, cuoc_bo_sung (which calls P_CUOC_DV) and
 * ktra_tinh, then calls tong_cuoc and P_DI_CHUYEN to decide where focus goes next. bd3_doitac_2
 * loads a list's detail by its number and lays its rows out side by side. It adds a one-row header
 * table and then exports, prints or shows a report. Both paths read the session from
 * Cthuvien.se.Fse_KTRA, whose ma_dvi unit code switches rules, and the partner selected in
 * ma_dtac.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
namespace transporter.Forms.KT
{
  public partial class bke_di_raldavex : Cthuvien.fnhap
  {
    /// <summary>
    /// b_kieu_in picks the output: "E" exports, "I" prints, anything else opens the .rpt viewer.
    /// b_so_cot == 2 lays the rows into two side-by-side column sets, and b_so_bke is the list
    /// number passed to the detail query.
    /// </summary>
    private void bd3_doitac_2(string b_kieu_in,int b_so_cot, string b_so_bke)
    {
      Cthuvien.se.se_nsd k = Cthuvien.se.Fse_KTRA();
      DataSet m = new DataSet();
      DataSet n = new DataSet();
      DataTable dt = new DataTable();
      DataTable e1 = new DataTable();
      DataTable e2 = new DataTable();
      string b_ngay_hien_tai = ngay_dk_den.Text;
      try {
        object[] b_dkien = new object[] { "", "0", "0", "0", "", "1", "", b_so_bke};
        // The first result table holds the shipment rows. The second is copied into e2 later and
        // used only for the weight total. A query failure or an empty result shows a message and
        // stops before anything is built.
        n = Cthuvien.dbsql.Fds_LKE(b_dkien, "CPN_DTAC_BK_CT");
        dt = n.Tables[0];
        if (dt.Rows.Count == 0) {
          System.Windows.Forms.MessageBox.Show("Không có số liệu");
          return;
        }
      } catch (Exception e) {
        System.Windows.Forms.MessageBox.Show("Lỗi: " + e.Message);
        return;
      }
      //BK
      DataTable bang_tam = new DataTable();
      bang_tam.Columns.Add("stt", typeof(string));
      bang_tam.Columns.Add("so_hieu", typeof(string));
      bang_tam.Columns.Add("ma_kh", typeof(string));
      bang_tam.Columns.Add("kluong", typeof(string));
      bang_tam.Columns.Add("tinh", typeof(string));
      bang_tam.Columns.Add("ghi_chu", typeof(string));
      bang_tam.Columns.Add("ttdn", typeof(string));
      bang_tam.Columns.Add("bill_dtac", typeof(string));
      bang_tam.Columns.Add("dthu", typeof(int));
      if (b_so_cot == 2)
      {
        bang_tam.Columns.Add("stt_1", typeof(string));
        bang_tam.Columns.Add("so_hieu_1", typeof(string));
        bang_tam.Columns.Add("ma_kh_1", typeof(string));
        bang_tam.Columns.Add("kluong_1", typeof(string));
        bang_tam.Columns.Add("tinh_1", typeof(string));
        bang_tam.Columns.Add("ghi_chu_1", typeof(string));
        bang_tam.Columns.Add("ttdn_1", typeof(string));
        bang_tam.Columns.Add("bill_dtac_1", typeof(string));
        bang_tam.Columns.Add("dthu_1", typeof(int));
      }
      //soan tai lieu in
      if (b_so_cot == 2)
      {
        // Halves the row count and floors it. With 7 rows: half is 3.5, floor 3. Rows 0–2 fill the
        // left set numbered 1–3, rows 3–5 fill the right set numbered 4–6, and row 6 is left over
        // for the block below.
        double b_sl_chan_dbo = ((double)dt.Rows.Count / (double)2);
        int b_sl_chan_db = (int)Math.Floor(b_sl_chan_dbo);
        for (int i = 0; i < b_sl_chan_db; i++)
        {
          //cot 1
          DataRow dr = bang_tam.NewRow();
          // Positions 0–8 follow the order the columns were added above. The positional indexes
          // [1]..[5] assume the query returns so_hieu, ma_kh, kluong, tinh and ghi_chu in that
          // order.
          dr[0] = i + 1;
          dr[1] = dt.Rows[i][1].ToString();
          dr[2] = dt.Rows[i][2].ToString();
          dr[3] = dt.Rows[i][3].ToString();
          dr[4] = dt.Rows[i][4].ToString();
          dr[5] = dt.Rows[i][5].ToString();
          dr[6] = dt.Rows[i]["ttdn"].ToString();
          dr[7] = dt.Rows[i]["bill_dtac"].ToString();
          // dthu is an int column, so a missing column or a non-integer value throws here. The
          // empty catch leaves that cell null and keeps the row.
          try {
            dr[8] = dt.Rows[i]["dthu"].ToString();
          } catch { }
          //cot 2
          dr[9] = i + b_sl_chan_db + 1;
          dr[10] = dt.Rows[i + b_sl_chan_db][1].ToString();
          dr[11] = dt.Rows[i + b_sl_chan_db][2].ToString();
          dr[12] = dt.Rows[i + b_sl_chan_db][3].ToString();
          dr[13] = dt.Rows[i + b_sl_chan_db][4].ToString();
          dr[14] = dt.Rows[i + b_sl_chan_db][5].ToString();
          dr[15] = dt.Rows[i + b_sl_chan_db]["ttdn"].ToString();
          dr[16] = dt.Rows[i + b_sl_chan_db]["bill_dtac"].ToString();
          try {
            dr[17] = dt.Rows[i + b_sl_chan_db]["dthu"].ToString();
          } catch { }
          bang_tam.Rows.Add(dr);
          bang_tam.AcceptChanges();
        }
        // Runs only for an odd row count, where ceiling exceeds floor. The last source row goes
        // alone into the right-hand set of an extra row, numbered with the full count (7 in the
        // example).
        if (b_sl_chan_db < Math.Ceiling(b_sl_chan_dbo))
        {
          DataRow dr = bang_tam.NewRow();
          dr[9] = dt.Rows.Count;
          dr[10] = dt.Rows[dt.Rows.Count - 1][1].ToString();
          dr[11] = dt.Rows[dt.Rows.Count - 1][2].ToString();
          dr[12] = dt.Rows[dt.Rows.Count - 1][3].ToString();
          dr[13] = dt.Rows[dt.Rows.Count - 1][4].ToString();
          dr[14] = dt.Rows[dt.Rows.Count - 1][5].ToString();
          dr[15] = dt.Rows[dt.Rows.Count - 1]["ttdn"].ToString();
          dr[16] = dt.Rows[dt.Rows.Count - 1]["bill_dtac"].ToString();
          try {
            dr[17] = dt.Rows[dt.Rows.Count - 1]["dthu"].ToString();
          } catch { }
          bang_tam.Rows.Add(dr);
          bang_tam.AcceptChanges();
        }
      }
      // The copy is named BK and added to m. The dataset m is what the exporters and the report
      // viewer receive.
      e1 = bang_tam.Copy();
      e1.TableName = "BK";
      m.Tables.Add(e1);
      //CH
      DataTable ch = new DataTable();
      // Looks up the selected partner by code. The first cell of the result goes into the header's
      // tinh column, and the lookup must return at least one row.
      DataTable bang = Cthuvien.dbsql.Fdt_LKE(ma_dtac.Value.ToString(), "CPN_MA_KH_TEN");
      ch.TableName = "CH";
      ch.Columns.Add("tinh", typeof(string));
      ch.Columns.Add("tong", typeof(string));
      ch.Columns.Add("ngay_ht", typeof(string));
      ch.Columns.Add("ten_dvi", typeof(string));
      ch.Columns.Add("ten_bc", typeof(string));
      // Only these unit codes get the extra header columns. The positional writes to indexes 6–8
      // and the write to "cod" below depend on those columns existing.
      if (k.ma_dvi == "530" || k.ma_dvi == "531" || k.ma_dvi == "532" || k.ma_dvi == "740" || k.ma_dvi == "741" || k.ma_dvi == "743" || k.ma_dvi == "170" || k.ma_dvi == "171" || k.ma_dvi == "180" || k.ma_dvi == "181" || k.ma_dvi == "182" || k.ma_dvi == "183" || k.ma_dvi == "184" || k.ma_dvi == "260" || k.ma_dvi == "430" || k.ma_dvi == "280" || k.ma_dvi == "510" || k.ma_dvi == "660" || k.ma_dvi == "210" || k.ma_dvi == "900" || k.ma_dvi == "910" || k.ma_dvi == "920" || k.ma_dvi == "890" || k.ma_dvi == "350" || k.ma_dvi == "351" || k.ma_dvi == "190")
      {
        ch.Columns.Add("so_bke", typeof(string));
        ch.Columns.Add("tong_kl", typeof(string));
        ch.Columns.Add("tong_sl", typeof(string));
        ch.Columns.Add("dtac", typeof(string));
        ch.Columns.Add("cod", typeof(string));
      }
      ch.Columns.Add("barcode", typeof(string));
      ch.Rows.Add();
      ch.Rows[0][0] = bang.Rows[0][0].ToString();
      ch.Rows[0][1] = dt.Rows.Count;
      ch.Rows[0][2] = ngay_ht.Text;
      ch.Rows[0][3] = k.ten_dvi;
      ch.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
      // For the listed units index 5 is so_bke, filled with the document id shown on the form.
      ch.Rows[0][5] = so_id_ctu.Text;
      e2 = n.Tables[1].Copy();
      //tinh tong theo le 2024 nham tranh tinh sai 
      #region tinh_le_2024
      try {
        // For these three units the total weight comes from the second result table's kluong_bke,
        // formatted by CH_CSO. Other units sum the kluong column of the detail rows. Any failure
        // leaves the total blank.
        if (k.ma_dvi == "740" || k.ma_dvi == "741" || k.ma_dvi == "743")
        {
          ch.Rows[0][6] = Cthuvien.chuyen.CH_CSO(e2.Rows[0]["kluong_bke"].ToString(), -1);
        }
        else
          ch.Rows[0][6] = Cthuvien.bang.Fn_TIM_TONG(dt, "kluong");
      }
      catch { }
      #endregion
      ch.Rows[0][7] = dt.Rows.Count;
      ch.Rows[0][8] = ma_dtac.Value.ToString();
      ch.Rows[0]["cod"] = "";
      object[] b_tdung = new object[] { "K" + ma_dtac.Text.ToString() };
      m.Tables.Add(ch);
      // Default template name. A PBP_KIEU_BC entry for BD3_DTAC replaces it when found, and ".xml"
      // or ".rpt" is appended by output type.
      string b_ten_bieu = "bd3_dtac";
      try {
        DataTable dm;
        dm = Cthuvien.dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
        b_ten_bieu = dm.Rows[0]["ten_bc"].ToString();
      } catch { }
      string b_ip = "";
      if (b_kieu_in == "E")
      {
        try {
          float b_t = 0;
          float b_l = 0;
          // ten_db and ten_dbo from the session are parsed as two float settings for the
          // spreadsheet output. If either fails to parse, both stay 0 or keep whatever parsed
          // first.
          try
          {
            b_t = float.Parse(k.ten_db);
            b_l = float.Parse(k.ten_dbo);
          }
          catch { }
          c_excelmau.InputExcel(m, b_ten_bieu + ".xml", "output/", ref b_ip, k.ten_sv, b_t, b_l, 0, 0);
        }
        catch (Exception ip) {
          MessageBox.Show(ip.Message);
        }
      }
      else if (b_kieu_in == "I")
      {
        try {
          float b_t = 0;
          float b_l = 0;
          try
          {
            b_t = float.Parse(k.ten_db);
            b_l = float.Parse(k.ten_dbo);
          }
          catch { }
          c_excelmau.PrintExcel(m, b_ten_bieu + ".xml", "output/", ref b_ip, k.ten_sv, b_t, b_l, 0, 0);
        }
        catch (Exception ip) {
          MessageBox.Show(ip.Message);
        }
      }
      else {
        QuameFen.BC_KT rpt_hd = new QuameFen.BC_KT(m, b_ten_bieu + ".rpt", "");
        rpt_hd.Show();
      }
    }
    /// <summary>
    /// Only the Return key is handled. The active column's key selects the branch, and an
    /// unreadable active cell falls through with an empty key so no case matches.
    /// </summary>
    private void gr_lke_KeyDown(object sender, KeyEventArgs e)
    {
      Cthuvien.se.se_nsd x = Cthuvien.se.Fse_KTRA();
      if (e.KeyCode == Keys.Return) {
        b_enter = true;
        string b_cot = "";
        try {
          b_cot = gr_lke.ActiveCell.Column.Key;
        }
        catch { }
        switch (b_cot) {
          case "ma_kh":
            try {
              string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
              string b_kieu = "K";
              // Linear scan of the cached customer table for an exact code match. An unknown code
              // shows an error and leaves focus in the cell.
              for (int i = 0; i < Cthuvien.se.b_dt_ma_kh.Rows.Count; i++)
              {
                if (b_ma_kh == Cthuvien.se.b_dt_ma_kh.Rows[i]["ma"].ToString())
                {
                  b_kieu = "C";
                  break;
                }
              }
              if (b_kieu == "K") {
                MessageBox.Show("lỗi:khách hàng không hợp lệ:lỗi");
                return;
              }
              // Fills ten_kh from the matching cached row. Any exception, such as no active row,
              // is reported as an invalid customer.
              int i_dong = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma_kh);
              gr_lke.ActiveRow.Cells["ten_kh"].Value = Cthuvien.se.b_dt_ma_kh.Rows[i_dong]["ten"].ToString();
              Cthuvien.grid2.next_cell(gr_lke);
              P_DI_CHUYEN(b_cot);
            }
            catch {
              MessageBox.Show("lỗi:khách hàng không hợp lệ:lỗi");
              return;
            }
            break;
          case "kluong":
            try {
              // The parse result is not stored; it only checks the weight. "1,500" passes as 1500
              // once commas are removed, while "1.5" or an empty cell shows the error and stays
              // put.
              int i_kl = int.Parse(gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", ""));
              Cthuvien.grid2.next_cell(gr_lke);
              P_DI_CHUYEN(b_cot);
            }
            catch {
              MessageBox.Show("loi:khối lượng không hợp lệ:loi");
              return;
            }
            break;
          case "tinh":
            // tinh and huyen share handling: ktra_tinh validates the destination and moves on,
            // then tong_cuoc recalculates.
            ktra_tinh(gr_lke);
            tong_cuoc();
            P_DI_CHUYEN(b_cot);
            break;
          case "huyen":
            ktra_tinh(gr_lke);
            tong_cuoc();
            P_DI_CHUYEN(b_cot);
            break;
          case "bill_dtac":
            Cthuvien.grid2.next_cell(gr_lke);
            P_DI_CHUYEN(b_cot);
            break;
          case "dchi":
            Cthuvien.grid2.next_cell(gr_lke);
            P_DI_CHUYEN(b_cot);
            break;
          case "ghi_chu":
            // With a document loaded, Enter on ghi_chu of a row after the first that has a
            // following sibling appends a new row and starts it at kluong. Every other case sends
            // focus back to so_hieu.
            if (b_so_id_ctu != "") {
              if (gr_lke.ActiveRow.HasNextSibling() & gr_lke.ActiveRow.Index > 0)
              {
                gr_lke.PerformAction(UltraGridAction.AppendRow);
                gr_lke.ActiveRow.Cells["kluong"].Activate();
                Cthuvien.grid2.next_cell(gr_lke);
              }
              else {
                so_hieu.Focus();
              }
            }
            else {
              so_hieu.Focus();
            }
            break;
          case "cuoc_phat":
            // Blank cells become "0" so the double.Parse calls below do not throw. cuoc_bs and vat
            // are not defaulted here.
            if (gr_lke.ActiveRow.Cells["cuoc_phat"].Text == "")
            {
              gr_lke.ActiveRow.Cells["cuoc_phat"].Value = "0";
            }
            if (gr_lke.ActiveRow.Cells["ppnl"].Text == "")
            {
              gr_lke.ActiveRow.Cells["ppnl"].Value = "0";
            }
            // VAT is 10% of cuoc_phat rounded to a whole number. Example: cuoc_phat 25,000, ppnl
            // 5,000, cuoc_bs 0 gives vat 2,500 and tong 32,500.
            if (chk_vat.Checked)
            {
              gr_lke.ActiveRow.Cells["vat"].Value = Math.Round(double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) * 0.1);
            }
            // Only VND totals are rounded to whole units; other currencies keep decimals.
            if (gr_lke.ActiveRow.Cells["ma_nt"].Value.ToString() == "VND")
            {
              gr_lke.ActiveRow.Cells["tong"].Value = Math.Round(double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString()));
            }
            else
            {
              gr_lke.ActiveRow.Cells["tong"].Value = double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString());
            }
            tong_cuoc();
            Cthuvien.grid2.next_cell(gr_lke);
            P_DI_CHUYEN(b_cot);
            break;
          case "dv_bs":
            cuoc_bo_sung();
            tong_cuoc();
            Cthuvien.grid2.next_cell(gr_lke);
            P_DI_CHUYEN(b_cot);
            break;
        case "cuoc_bs":
            Cthuvien.grid2.next_cell(gr_lke);
            tong_cuoc();
            P_DI_CHUYEN(b_cot);
            break;
        case "cod":
            // P_CUOC_COD first overwrites cuoc_bs with the COD charge for this amount and
            // destination.
            P_CUOC_COD();
              if(gr_lke.ActiveRow.Cells["cod"].Text.ToString().Trim()!="0"& gr_lke.ActiveRow.Cells["cod"].Text.ToString()!="")
            {
              string cod = "";
              // For these unit codes a non-zero COD amount is prepended to ghi_chu as " Thu
              // <amount>; ", and only if that text is not already there, so repeated Enter does
              // not duplicate it. For other units cod is empty, Contains("") is true, and ghi_chu
              // is unchanged.
              if (x.ma_dvi == "740" || x.ma_dvi == "741" || x.ma_dvi == "743" || x.ma_dvi == "730" || x.ma_dvi == "170" || x.ma_dvi == "171" || x.ma_dvi == "172")
              {
                  cod = " Thu " + Cthuvien.chuyen.CH_CSO(gr_lke.ActiveRow.Cells["cod"].Text.ToString().Replace(",", ""), -1) + "; ";
              }
              else { cod = ""; }
              
              if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(cod))
              {
                gr_lke.ActiveRow.Cells["ghi_chu"].Value =  cod + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
              }
            }

            Cthuvien.grid2.next_cell(gr_lke);
            tong_cuoc();
            P_DI_CHUYEN(b_cot);
            break;

            case "kluong_phat":
            ktra_tinh(gr_lke);

                tong_cuoc();
            P_DI_CHUYEN(b_cot);
            break;

        case "loai_bp_phat":
            ktra_tinh(gr_lke);

                tong_cuoc();

            P_DI_CHUYEN(b_cot);
            break;
        case "vat":
            Cthuvien.grid2.next_cell(gr_lke);

            P_DI_CHUYEN(b_cot);
            break;
        case "tong":
                // Works backwards from an entered total. vat is tong/11 when VAT is on, the
                // inclusive share of a 10% rate. The existing ppnl/cuoc ratio is kept while
                // cuoc_bs is held fixed.
                string vat_dbo = gr_lke.ActiveRow.Cells["cuoc_phat"].Text;
                if (vat_dbo == "") vat_dbo = "0";
                double vat = 0;
                double cuoc = double.Parse(vat_dbo);
                double ppnl = double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Text);
                double phath = double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                double tong = double.Parse(gr_lke.ActiveRow.Cells["tong"].Text);
                if (chk_vat.Checked)
                {
                    
                    vat = Math.Round((tong/11), 4);
                }
                double cuoc_tt = 0;
                if (cuoc > 0)
                {
                    cuoc_tt = ppnl / cuoc;
                }
                // Example: tong 33,000 with VAT gives vat 3,000; with old cuoc 25,000 and ppnl
                // 5,000 the ratio is 0.2. Then cuoc = 30,000 / 1.2 = 25,000 and ppnl = 5,000. If
                // cuoc was 0 the ratio is 0 and ppnl becomes 0. Blank ppnl, cuoc_bs or tong throws
                // here.
                cuoc = (tong - vat - phath) / (1 + cuoc_tt);
                ppnl = (tong - vat- cuoc - phath);
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = cuoc;
                gr_lke.ActiveRow.Cells["ppnl"].Value = ppnl;
                gr_lke.ActiveRow.Cells["vat"].Value = vat;
                tong_cuoc();
                Cthuvien.grid2.next_cell(gr_lke);
            P_DI_CHUYEN(b_cot);
            break;
      }
      }
    }

    /// <summary>
    /// Called after a branch has tried to move on. If the active column is still the one just
    /// handled, focus jumps to so_hieu and b_bstt is set to "K".
    /// </summary>
    private void P_DI_CHUYEN(string b_cot)
    {
      string s_cot = gr_lke.ActiveCell.Column.Key;
      if (b_cot == s_cot)
      {
        so_hieu.Focus();
        b_bstt = "K";
      }
    }
    /// <summary>
    /// Reads the COD amount with commas removed, or 0 if unreadable. Looks up the partner's COD
    /// rate for that amount, province and district, and writes the sum of the first two result
    /// columns into cuoc_bs. Any failure leaves cuoc_bs as it was.
    /// </summary>
    private void P_CUOC_COD()
    {
      string b_dtac = ma_dtac.Value.ToString();
      int b_tien_cod = 0;
      try
      {
        b_tien_cod = int.Parse(gr_lke.ActiveRow.Cells["cod"].Value.ToString().Replace(",",""));
      }
      catch {
        b_tien_cod = 0;
      }
      string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
      string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Value.ToString();
      string k_huyen = "0";
      try
      {
        object[] b_tt = new object[] { b_dtac, b_tien_cod, b_tinh, b_huyen, k_huyen };
        DataTable bang = Cthuvien.dbsql.Fdt_LKE(b_tt, "CPN_MA_COD_CT");
        int cuoc_cod = int.Parse(bang.Rows[0][0].ToString().Replace(",", "")) + int.Parse(bang.Rows[0][1].ToString().Replace(",", ""));
        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = cuoc_cod.ToString();
      }
      catch
      {

      }
    }
    /// <summary>
    /// A blank dv_bs sets cuoc_bs to 0. Otherwise the row's charged weight, customer, destination
    /// and flags are sent through P_CUOC_DV, and the summed cuoc_dtac becomes cuoc_bs. Any
    /// unexpected exception also resets cuoc_bs to 0.
    /// </summary>
    private void cuoc_bo_sung()
    {
      try
      {
        Cthuvien.se.se_nsd k = Cthuvien.se.Fse_KTRA();
        double cuoc_chinh = 0;
        double cuoc_bs = 0;
        DataTable dt = new DataTable();
        string ln = gr_lke.ActiveRow.Cells["dv_bs"].Text;
        string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
        if (ln.Trim() != "")
        {
          string b_dtac = "";
          try {
            b_dtac = ma_dtac.Value.ToString();
          }
          catch { }
          string kl = gr_lke.ActiveRow.Cells["kluong_phat"].Text.Replace(",", "");
          string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
          string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
          int b_huyen = 0;
          string b_dv = ln;
          // b_huyen is 1 only when the huyen cell reads exactly "1". b_qte is 1 when the
          // destination code is two characters long.
          if (gr_lke.ActiveRow.Cells["huyen"].Text == "1")
            b_huyen = 1;
          int b_qte = 0;
          if (gr_lke.ActiveRow.Cells["tinh"].Text.Length == 2)
            b_qte = 1;
          string b_noi_gui = "HNI";
          // The sending office defaults to "HNI". Only unit 320 looks it up per row from so_id,
          // falling back to "HNI" when nothing is found.
          if (k.ma_dvi == "320")
          {
            object[] value = new object[] { gr_lke.ActiveRow.Cells["so_id"].Text };
            DataTable bang = Cthuvien.dbsql.Fdt_LKE(value, "CPN_BILL_DI_MADVI_HTAI");
            if (bang.Rows.Count > 0)
            {
              b_noi_gui = bang.Rows[0]["ma_dvi_htai"].ToString();
            }
            else
            {
              b_noi_gui = "HNI";
            }
          }

            int b_ngay_ht = 0;
          b_ngay_ht = Cthuvien.chuyen.CNG_SO(ngay_ht.Text);
          try
          {
            if (b_dv.Trim() != "")
            {
              dt = P_CUOC_DV(2, b_ma_kh, b_dtac, b_dv, kl, tinh, b_huyen, b_qte, "0", "0", b_noi_gui, b_ngay_ht);
              // A single-column result is the error table built by P_CUOC_DV. Unit 220 ignores it
              // silently and other units show the message. Either way cuoc_bs is not changed on
              // this path.
              if (dt.Columns.Count == 1)
              {
                  if (k.ma_dvi == "220")
                  {

                  }
                  else
                  {
                      MessageBox.Show(dt.Rows[0]["loi"].ToString());
                      return;
                  }
              }
              else
              {
                cuoc_chinh = Cthuvien.bang.Fn_TIM_TONG(dt, "cuoc");
                cuoc_bs = Cthuvien.bang.Fn_TIM_TONG(dt, "cuoc_dtac");
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = cuoc_bs;
              }
            }
          }
          catch (Exception e)
          {
            MessageBox.Show(e.Message);
            return;
          }
        }
        else {
          cuoc_chinh = 0;
          gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
        }
      }
      catch (Exception){
        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
        return;
      }
    }
    /// <summary>
    /// Unit 520 calls the _LS procedure with the date appended. Others call CPN_GTRI_CUOC_DV_PHAT
    /// without it. A blank service returns an empty table with no columns. An exception returns a
    /// one-row table whose only column, "loi", holds the message, which callers detect by column
    /// count.
    /// </summary>
    private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
    {
      object[] b_tt = new object[] { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
      DataTable dt = new DataTable();
      Cthuvien.se.se_nsd m_a = Cthuvien.se.Fse_KTRA();
      try {
        if (b_dv.Trim() != "") {
          object[] b_tt_1 = new object[] { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui, b_ngay_ht };
          if (m_a.ma_dvi == "520")
            dt = Cthuvien.dbsql.Fdt_LKE(b_tt_1, "CPN_GTRI_CUOC_DV_LS");
          else
            dt = Cthuvien.dbsql.Fdt_LKE(b_tt, "CPN_GTRI_CUOC_DV_PHAT");
        }
      } catch (Exception e) {
        dt.Columns.Add("loi");
        dt.Rows.Add();
        dt.Rows[0][0]= e.Message;
      }
    return dt;
  }
  /// <summary>
  /// Same COD lookup as P_CUOC_COD, but returns the charge instead of writing the grid. A blank
  /// district becomes "0" and any failure returns 0.
  /// </summary>
  private int P_HOI_CUOC_COD(int b_tien_cod, string b_tinh, string b_huyen)
  {
    try
    {
      string b_dtac = ma_dtac.Value.ToString();
      if (b_huyen == "")
        b_huyen = "0";
      string k_huyen = "0";
      try
      {
        object[] b_tt = new object[] { b_dtac, b_tien_cod, b_tinh, b_huyen, k_huyen };
        DataTable bang = Cthuvien.dbsql.Fdt_LKE(b_tt, "CPN_MA_COD_CT");
        int cuoc_cod = int.Parse(bang.Rows[0][0].ToString().Replace(",", "")) + int.Parse(bang.Rows[0][1].ToString().Replace(",", ""));
        return cuoc_cod;
      }
      catch
      {
        return 0;
      }
    }
    catch
    {
      return 0;
    }
  }

  /// <summary>
  /// Scans columns to the right of the active one, up to b_so_cot. It activates the first editable,
  /// visible column and enters edit mode; setting i to b_so_cot ends the loop. If none qualifies,
  /// the active cell stays where it was.
  /// </summary>
  private void next_cell(UltraGrid gr)
  {
    string s = gr.ActiveCell.Column.Key;
    int cot = gr.ActiveCell.Column.Index;
    for (int i = cot + 1; i < b_so_cot; i++)
    {
      if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
      {
        if (gr.DisplayLayout.Bands[0].Columns[i].Hidden == false)
        {
          gr.ActiveRow.Cells[i].Activate();
          gr.PerformAction(UltraGridAction.EnterEditMode);
          i = b_so_cot;
        }
      }
    }
  }
    private void ktra_tinh(UltraGrid gr)
    {
        int dem = 0;
        Cthuvien.se.se_nsd k = Cthuvien.se.Fse_KTRA();
        // With chk_tn checked, the destination is valid if its upper-cased code is in the cached
        // province table or is two characters long. Then cuoc_chinh runs and focus moves on. An
        // unknown code blocks only when Enter was pressed on tinh itself; from other columns focus
        // simply moves on.
        if (chk_tn.Checked){
      string tinh = gr.ActiveRow.Cells["tinh"].Text.ToString().Trim();
      int b_row = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_tinh,"ma_tinh",tinh.ToUpper());
      if (b_row >= 0){
        cuoc_chinh();
        Cthuvien.grid2.next_cell(gr);
      }else{
        if(tinh.Length==2){
          cuoc_chinh();
          Cthuvien.grid2.next_cell(gr);
        }else{
          if (gr_lke.ActiveCell.Column.Key == "tinh")
           {
            MessageBox.Show("Tỉnh chưa khai báo");
            b_so_hieu_enter = "0";
          }
          else { Cthuvien.grid2.next_cell(gr); }
        }
      }
    }
    else{
      string tinh= gr.ActiveRow.Cells["tinh"].Text.ToString().Trim();
      // Without chk_tn, the dr_den selection, when present, replaces the typed code. The code must
      // exactly match a "ma" in dr_den; a match is written back into tinh, otherwise the
      // invalid-code error is shown.
      try { tinh = dr_den.SelectedRow.Cells["ma"].Text; }  catch (Exception) { }
            for (int i=0;i<dr_den.Rows.Count;i++){
        if (dr_den.Rows[i].Cells["ma"].Value.ToString() == tinh){
          Cthuvien.grid2.next_cell(gr);
          dem = 1;
          break;
        }
      }
            if (dem == 0)
            {
                MessageBox.Show("Lỗi: mã nước không hợp lệ");
            }
            else
            {
                gr.ActiveRow.Cells["tinh"].Value = tinh;
            }
        }
  }
    private void p_tinh_next()
    { }

  }
}
