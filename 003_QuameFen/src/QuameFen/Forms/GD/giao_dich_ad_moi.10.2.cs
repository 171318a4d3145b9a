/*
 * Works out cash-on-delivery charges for the active row of the gr_lke grid and writes them into
 * that row's cells. It also holds a few small form event handlers. tinh_cuoc_cod,
 * tinh_cuoc_cod_tem and tinh_cuoc_cod_exel each call dbsql.Fdt_LKE twice: once with the row's
 * customer code and once with a partner code, which the session's ma_dvi unit code can override.
 * They then read thu_ho and chuyen_tien from the first row of each result. tinh_cuoc_cod_tem keeps
 * its totals in b_tem_cuoc_cod and b_tem_cuoc_cod_dtac, which tinh_cuoc_cod zeroes at its start.
 * luu_cod hands one set of COD values, keyed by so_hieu, to the bang helpers that work on the
 * shared se.ket_qua table.
 */
using Cthuvien;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
  public partial class giao_dich_ad_moi : fnhap
  {
    /// <summary>
    /// For a positive amount, this looks up the customer and partner charges, fills the COD cells,
    /// and puts the totals plus the b_tem_cuoc_dv values into cuoc_bs and cuoc_phat_bs. For zero or
    /// a negative amount it clears the COD cells. It zeroes b_tem_cuoc_cod and b_tem_cuoc_cod_dtac
    /// on every call, so totals left by tinh_cuoc_cod_tem do not survive it.
    /// </summary>
    private void tinh_cuoc_cod(int b_tien_cod)
    {
      // The session's ma_dvi decides three things below: the partner code, which stored procedure
      // prices the customer side, and how the note prefix is formatted.
      se.se_nsd sensd = se.Fse_KTRA();
      this.b_tem_cuoc_cod = 0.0;
      this.b_tem_cuoc_cod_dtac = 0.0;
      if (b_tien_cod > 0)
      {
        DataTable dataTable1 = new DataTable();
        DataTable dataTable2 = new DataTable();
        // These reads sit outside every try block, so the method needs gr_lke to have an active
        // row before any lookup starts.
        string text = this.gr_lke.ActiveRow.Cells["tinh"].Text;
        string text2 = this.gr_lke.ActiveRow.Cells["huyen"].Text;
        string text3 = this.gr_lke.ActiveRow.Cells["ma_kh"].Text;
        string text4 = this.gr_lke.ActiveRow.Cells["so_hieu"].Text;
        string text5 = this.gr_lke.ActiveRow.Cells["loai_bp"].Text;
        // Passed as the fifth argument of every lookup in this method; it is never changed.
        string text6 = "0";
        string text7 = "";
        // If ma_bcuoc has no selection, SelectedValue.ToString() throws and the partner code stays
        // empty, unless a unit rule below sets it.
        try
        {
          text7 = this.ma_bcuoc.SelectedValue.ToString();
        }
        catch
        {
        }
        // For any unit in this list, the partner code becomes TUPHAT whatever the user picked in
        // ma_bcuoc.
        if (sensd.ma_dvi == "650" || sensd.ma_dvi == "710" || (sensd.ma_dvi == "720" || sensd.ma_dvi == "730") || (sensd.ma_dvi == "740" || sensd.ma_dvi == "680" || (sensd.ma_dvi == "681" || sensd.ma_dvi == "682")) || (sensd.ma_dvi == "683" || sensd.ma_dvi == "684" || (sensd.ma_dvi == "685" || sensd.ma_dvi == "686")) || (sensd.ma_dvi == "687" || sensd.ma_dvi == "688" || (sensd.ma_dvi == "689" || sensd.ma_dvi == "690")) || (sensd.ma_dvi == "691" || sensd.ma_dvi == "170" || (sensd.ma_dvi == "171" || sensd.ma_dvi == "172")) || (sensd.ma_dvi == "760" || sensd.ma_dvi == "144" || (sensd.ma_dvi == "141" || sensd.ma_dvi == "140")) || sensd.ma_dvi == "180" || (sensd.ma_dvi == "181" || sensd.ma_dvi == "182" || (sensd.ma_dvi == "183" || sensd.ma_dvi == "184")) || sensd.ma_dvi == "110" || (sensd.ma_dvi == "120" || sensd.ma_dvi == "150" || (sensd.ma_dvi == "190" || sensd.ma_dvi == "641")) || sensd.ma_dvi == "280" || (sensd.ma_dvi == "300" || sensd.ma_dvi == "260" || (sensd.ma_dvi == "310" || sensd.ma_dvi == "320")) || sensd.ma_dvi == "330" || (sensd.ma_dvi == "350" || sensd.ma_dvi == "642" || (sensd.ma_dvi == "380" || sensd.ma_dvi == "390")) || sensd.ma_dvi == "400" || (sensd.ma_dvi == "290" || sensd.ma_dvi == "420" || (sensd.ma_dvi == "430" || sensd.ma_dvi == "440")) || sensd.ma_dvi == "460" || (sensd.ma_dvi == "500" || sensd.ma_dvi == "220" || (sensd.ma_dvi == "340" || sensd.ma_dvi == "660")) || sensd.ma_dvi == "631" || (sensd.ma_dvi == "550" || sensd.ma_dvi == "510" || (sensd.ma_dvi == "580" || sensd.ma_dvi == "240")) || sensd.ma_dvi == "590" || (sensd.ma_dvi == "570" || sensd.ma_dvi == "100" || (sensd.ma_dvi == "820" || sensd.ma_dvi == "480")) || sensd.ma_dvi == "150")
          text7 = "TUPHAT";
        // 260 already matches the list above, so this line only adds 261 and 262 to the TUPHAT
        // units.
        if (sensd.ma_dvi == "260" || sensd.ma_dvi == "261" || sensd.ma_dvi == "262")
          text7 = "TUPHAT";
        // 630 appears in neither list above, so this is the only rule that can set ASEAN.
        if (sensd.ma_dvi == "630")
          text7 = "ASEAN";
        try
        {
          // Three argument sets are built, but only one feeds the customer lookup. The first holds
          // the five common values, the second adds the ngay_nh date converted by chuyen.CNG_SO,
          // and the third adds the row's loai_bp.
          object[] strArray1 = new object[5]
          {
            (object) text3,
            (object) b_tien_cod,
            (object) text,
            (object) text2,
            (object) text6
          };
          object[] strArray2 = new object[6]
          {
            (object) text3,
            (object) b_tien_cod,
            (object) text,
            (object) text2,
            (object) text6,
            (object) chuyen.CNG_SO(this.ngay_nh.Text)
          };
          object[] strArray3 = new object[6]
          {
            (object) text3,
            (object) b_tien_cod,
            (object) text,
            (object) text2,
            (object) text6,
            (object) text5
          };
          // Unit 520 prices the customer side with CPN_MA_COD_LS_CT and the date. Units 180 to 185
          // and 300 use CPN_MA_COD_SP_CT with loai_bp. Every other unit uses CPN_MA_COD_CT.
          if (sensd.ma_dvi == "520")
            dataTable1 = dbsql.Fdt_LKE(strArray2, "CPN_MA_COD_LS_CT");
          else if (sensd.ma_dvi == "181" || sensd.ma_dvi == "180" || (sensd.ma_dvi == "182" || sensd.ma_dvi == "183") || (sensd.ma_dvi == "184" || sensd.ma_dvi == "185") || sensd.ma_dvi == "300")
            dataTable1 = dbsql.Fdt_LKE(strArray3, "CPN_MA_COD_SP_CT");
          else
            dataTable1 = dbsql.Fdt_LKE(strArray1, "CPN_MA_COD_CT");
          // The partner side always uses CPN_MA_COD_CT, with the partner code in the slot where
          // the customer code goes.
          dataTable2 = dbsql.Fdt_LKE(new object[]
          {
            (object) text7,
            (object) b_tien_cod,
            (object) text,
            (object) text2,
            (object) text6
          }, "CPN_MA_COD_CT");
          // so_cod and so_hd both get the item number. These three writes happen before any result
          // row is read, so they stay even if a read below fails.
          this.gr_lke.ActiveRow.Cells["so_cod"].Value = (object) text4;
          this.gr_lke.ActiveRow.Cells["tien_hd"].Value = (object) b_tien_cod;
          this.gr_lke.ActiveRow.Cells["so_hd"].Value = (object) text4;
          // If the customer lookup returns no rows, Rows[0] throws. Control then jumps to the
          // empty outer catch, and every step after this one is skipped.
          this.gr_lke.ActiveRow.Cells["cuoc_cod"].Value = (object) dataTable1.Rows[0]["thu_ho"].ToString();
          this.gr_lke.ActiveRow.Cells["cuoc_ct"].Value = (object) dataTable1.Rows[0]["chuyen_tien"].ToString();
          // A missing or failing partner result does not stop the method; both partner cells
          // simply fall back to "0".
          try
          {
            this.gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = (object) dataTable2.Rows[0]["thu_ho"].ToString();
            this.gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = (object) dataTable2.Rows[0]["chuyen_tien"].ToString();
          }
          catch
          {
            this.gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = (object) "0";
            this.gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = (object) "0";
          }
          int num3 = 0;
          int num4 = 0;
          // cuoc_bs_temp runs before b_tem_cuoc_dv and b_tem_cuoc_dv_dtac are read in the sums
          // below, so this call must stay ahead of them.
          this.cuoc_bs_temp();
          try
          {
            // If either value fails to parse as an int, the customer total stays 0. For example,
            // thu_ho 15000 plus chuyen_tien 5000 gives 20000, and with b_tem_cuoc_dv of 30000,
            // cuoc_bs becomes 50000.
            num3 = int.Parse(dataTable1.Rows[0]["thu_ho"].ToString()) + int.Parse(dataTable1.Rows[0]["chuyen_tien"].ToString());
          }
          catch
          {
          }
          try
          {
            // The partner total follows the same rule and falls back to 0 on any parse failure.
            num4 = int.Parse(dataTable2.Rows[0]["thu_ho"].ToString()) + int.Parse(dataTable2.Rows[0]["chuyen_tien"].ToString());
          }
          catch
          {
          }
          double num5 = this.b_tem_cuoc_dv + (double) num3;
          double num6 = this.b_tem_cuoc_dv_dtac + (double) num4;
          this.gr_lke.ActiveRow.Cells["cuoc_bs"].Value = (object) num5;
          this.gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = (object) num6;
          string str = "";
          // Units in this list get a note prefix showing the full amount formatted by
          // chuyen.CH_CSO. All other units get the amount in thousands with a K suffix.
          if (sensd.ma_dvi == "200" || sensd.ma_dvi == "740" || (sensd.ma_dvi == "741" || sensd.ma_dvi == "730") || (sensd.ma_dvi == "170" || sensd.ma_dvi == "171" || sensd.ma_dvi == "172") || (sensd.ma_dvi == "680" || sensd.ma_dvi == "681" || sensd.ma_dvi == "682") || (sensd.ma_dvi == "683" || sensd.ma_dvi == "684" || sensd.ma_dvi == "685") || (sensd.ma_dvi == "686" || sensd.ma_dvi == "687" || sensd.ma_dvi == "688") || (sensd.ma_dvi == "689" || sensd.ma_dvi == "690" || sensd.ma_dvi == "691") || (sensd.ma_dvi == "760" || sensd.ma_dvi == "144" || sensd.ma_dvi == "110") || (sensd.ma_dvi == "120" || sensd.ma_dvi == "150" || (sensd.ma_dvi == "190" || sensd.ma_dvi == "280")) || (sensd.ma_dvi == "300" || sensd.ma_dvi == "260" || (sensd.ma_dvi == "310" || sensd.ma_dvi == "320") || (sensd.ma_dvi == "330" || sensd.ma_dvi == "350")) || (sensd.ma_dvi == "642" || sensd.ma_dvi == "380" || (sensd.ma_dvi == "390" || sensd.ma_dvi == "400")) || sensd.ma_dvi == "290" || (sensd.ma_dvi == "420" || sensd.ma_dvi == "430" || (sensd.ma_dvi == "440" || sensd.ma_dvi == "460")) || (sensd.ma_dvi == "500" || sensd.ma_dvi == "220" || (sensd.ma_dvi == "340" || sensd.ma_dvi == "660")) || (sensd.ma_dvi == "550" || sensd.ma_dvi == "510" || (sensd.ma_dvi == "580" || sensd.ma_dvi == "240")) || (sensd.ma_dvi == "590" || sensd.ma_dvi == "570" || sensd.ma_dvi == "100" || sensd.ma_dvi == "820"))
          {
            str = " Thu " + chuyen.CH_CSO(this.gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + "; ";
            // The Contains check keeps the prefix from being added twice when the charge is worked
            // out again for the same row. Units 150 and 550 never get the prefix in this branch.
            if (!this.gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(str))
            {
              if (!(sensd.ma_dvi == "150"))
              {
                if (!(sensd.ma_dvi == "550"))
                  this.gr_lke.ActiveRow.Cells["ghi_chu"].Value = (object) (str + " " + this.gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString());
              }
            }
          }
          else
          {
            // Integer division cuts off the remainder. For example, 1250000 gives "Thu 1250K; "
            // and 1500 gives "Thu 1K; ". If the cell text is not a plain integer, int.Parse throws
            // into the outer catch.
            str = "Thu " + (int.Parse(this.gr_lke.ActiveRow.Cells["tien_hd"].Text.ToString()) / 1000).ToString() + "K; ";
            if (!this.gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(str))
            {
              if (!(sensd.ma_dvi == "150"))
                this.gr_lke.ActiveRow.Cells["ghi_chu"].Value = (object) (str + " " + this.gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString());
            }
          }
          // This runs last in the try block, so every fee cell above is already written when the
          // note is cut to its first 99 characters. Unit 150 is left alone.
          if (!(sensd.ma_dvi == "150"))
            this.gr_lke.ActiveRow.Cells["ghi_chu"].Value = (object) this.gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Substring(0, 99);
        }
        catch (Exception ex)
        {
        }
      }
      else
      {
        // The zero or negative path clears the COD and charge cells. It leaves cuoc_bs,
        // cuoc_phat_bs and ghi_chu as they were.
        this.gr_lke.ActiveRow.Cells["so_cod"].Value = (object) "";
        this.gr_lke.ActiveRow.Cells["tien_hd"].Value = (object) 0;
        this.gr_lke.ActiveRow.Cells["so_hd"].Value = (object) "";
        this.gr_lke.ActiveRow.Cells["cuoc_cod"].Value = (object) 0;
        this.gr_lke.ActiveRow.Cells["cuoc_ct"].Value = (object) 0;
        this.gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = (object) 0;
        this.gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = (object) 0;
      }
    }

    /// <summary>
    /// Takes the amount from the row's cod cell, and a parse failure counts as 0. It returns at
    /// once for zero or less. Unlike tinh_cuoc_cod, it writes only the four charge cells, keeps the
    /// totals in b_tem_cuoc_cod and b_tem_cuoc_cod_dtac, and never zeroes them itself.
    /// </summary>
    private void tinh_cuoc_cod_tem()
    {
      se.se_nsd sensd = se.Fse_KTRA();
      int result = 0;
      try
      {
        result = int.Parse(this.gr_lke.ActiveRow.Cells["cod"].Text);
      }
      catch
      {
      }
      if (result <= 0)
        return;
      DataTable dataTable1 = new DataTable();
      DataTable dataTable2 = new DataTable();
      string text1 = this.gr_lke.ActiveRow.Cells["tinh"].Text;
      string text2 = this.gr_lke.ActiveRow.Cells["huyen"].Text;
      string text3 = this.gr_lke.ActiveRow.Cells["ma_kh"].Text;
      string text4 = this.gr_lke.ActiveRow.Cells["so_hieu"].Text;
      string text5 = "0";
      string text6 = "";
      try
      {
        text6 = this.ma_bcuoc.SelectedValue.ToString();
      }
      catch
      {
      }
      // The unit rules replace the selected partner code only when the row's bang_cuoc is empty or
      // "0". Otherwise the ma_bcuoc selection is used as it is.
      if (this.gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "" || this.gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "0")
      {
        if (sensd.ma_dvi == "650" || sensd.ma_dvi == "260" || sensd.ma_dvi == "261" || (sensd.ma_dvi == "262" || sensd.ma_dvi == "710") || (sensd.ma_dvi == "720" || sensd.ma_dvi == "730" || sensd.ma_dvi == "740") || (sensd.ma_dvi == "170" || sensd.ma_dvi == "171" || (sensd.ma_dvi == "172" || sensd.ma_dvi == "680")) || (sensd.ma_dvi == "681" || sensd.ma_dvi == "682" || (sensd.ma_dvi == "683" || sensd.ma_dvi == "684")) || (sensd.ma_dvi == "685" || sensd.ma_dvi == "686" || (sensd.ma_dvi == "687" || sensd.ma_dvi == "688")) || (sensd.ma_dvi == "689" || sensd.ma_dvi == "690" || (sensd.ma_dvi == "691" || sensd.ma_dvi == "760")) || (sensd.ma_dvi == "144" || sensd.ma_dvi == "141" || (sensd.ma_dvi == "140" || sensd.ma_dvi == "180")) || (sensd.ma_dvi == "181" || sensd.ma_dvi == "182" || (sensd.ma_dvi == "183" || sensd.ma_dvi == "184")) || (sensd.ma_dvi == "110" || sensd.ma_dvi == "120" || (sensd.ma_dvi == "150" || sensd.ma_dvi == "190")) || (sensd.ma_dvi == "641" || sensd.ma_dvi == "280" || (sensd.ma_dvi == "300" || sensd.ma_dvi == "260")) || (sensd.ma_dvi == "310" || sensd.ma_dvi == "320" || (sensd.ma_dvi == "330" || sensd.ma_dvi == "350")) || (sensd.ma_dvi == "350" || sensd.ma_dvi == "642" || (sensd.ma_dvi == "380" || sensd.ma_dvi == "390")) || (sensd.ma_dvi == "400" || sensd.ma_dvi == "290" || (sensd.ma_dvi == "420" || sensd.ma_dvi == "430")) || (sensd.ma_dvi == "440" || sensd.ma_dvi == "460" || (sensd.ma_dvi == "500" || sensd.ma_dvi == "220")) || (sensd.ma_dvi == "340" || sensd.ma_dvi == "660" || (sensd.ma_dvi == "631" || sensd.ma_dvi == "550")) || (sensd.ma_dvi == "510" || sensd.ma_dvi == "580" || (sensd.ma_dvi == "240" || sensd.ma_dvi == "590")) || (sensd.ma_dvi == "570" || sensd.ma_dvi == "100" || (sensd.ma_dvi == "820" || sensd.ma_dvi == "531")) || (sensd.ma_dvi == "480" || sensd.ma_dvi == "150"))
          text6 = "TUPHAT";
        // Units 530, 533, 534 and 535 get VIPTP here. 531 is in the TUPHAT list above instead.
        if (sensd.ma_dvi == "530" || sensd.ma_dvi == "533" || sensd.ma_dvi == "534" || sensd.ma_dvi == "535")
          text6 = "VIPTP";
        if (sensd.ma_dvi == "630")
          text6 = "ASEAN";
      }
      try
      {
        // Both sides use CPN_MA_COD_CT here for every unit, so there is no date- or loai_bp-based
        // procedure on this path.
        dataTable1 = dbsql.Fdt_LKE(new object[5]
        {
          (object) text3,
          (object) result,
          (object) text1,
          (object) text2,
          (object) text5
        }, "CPN_MA_COD_CT");
        dataTable2 = dbsql.Fdt_LKE(new object[5]
        {
          (object) text6,
          (object) result,
          (object) text1,
          (object) text2,
          (object) text5
        }, "CPN_MA_COD_CT");
        this.gr_lke.ActiveRow.Cells["cuoc_cod"].Value = (object) dataTable1.Rows[0]["thu_ho"].ToString();
        this.gr_lke.ActiveRow.Cells["cuoc_ct"].Value = (object) dataTable1.Rows[0]["chuyen_tien"].ToString();
        // Here the partner cells have no "0" fallback. An empty partner result throws into the
        // outer catch after the customer cells are written, and both b_tem totals keep their
        // earlier values.
        this.gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = (object) dataTable2.Rows[0]["thu_ho"].ToString();
        this.gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = (object) dataTable2.Rows[0]["chuyen_tien"].ToString();
        try
        {
          // For example, thu_ho 12000 and chuyen_tien 3000 give b_tem_cuoc_cod = 15000. A parse
          // failure leaves the field unchanged instead of zeroing it.
          this.b_tem_cuoc_cod = (double) int.Parse(dataTable1.Rows[0]["thu_ho"].ToString()) + (double) int.Parse(dataTable1.Rows[0]["chuyen_tien"].ToString());
        }
        catch
        {
        }
        try
        {
          this.b_tem_cuoc_cod_dtac = (double) int.Parse(dataTable2.Rows[0]["thu_ho"].ToString()) + (double) int.Parse(dataTable2.Rows[0]["chuyen_tien"].ToString());
        }
        catch
        {
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Works like the customer and partner lookup in tinh_cuoc_cod, but takes the province,
    /// district, customer code, item number and partner code as arguments. It still writes the
    /// results into gr_lke's active row.
    /// </summary>
    private void tinh_cuoc_cod_exel(
      int b_tien_cod,
      string b_tinh,
      string b_huyen,
      string b_ma_kh,
      string b_so_hieu,
      string b_ma_dtac)
    {
      se.se_nsd sensd = se.Fse_KTRA();
      // A zero or negative amount returns without touching the row. This path does not clear the
      // cells the way tinh_cuoc_cod does.
      if (b_tien_cod <= 0)
        return;
      DataTable dataTable1 = new DataTable();
      DataTable dataTable2 = new DataTable();
      string b_tknh = "0";
      // b_ma_dtac from the caller is used as the partner code unless the unit is in this list or
      // is 630. There is no VIPTP rule on this path.
      if (sensd.ma_dvi == "650" || sensd.ma_dvi == "260" || (sensd.ma_dvi == "261" || sensd.ma_dvi == "262") || (sensd.ma_dvi == "710" || sensd.ma_dvi == "720" || (sensd.ma_dvi == "730" || sensd.ma_dvi == "740")) || (sensd.ma_dvi == "170" || sensd.ma_dvi == "171" || (sensd.ma_dvi == "172" || sensd.ma_dvi == "680")) || (sensd.ma_dvi == "681" || sensd.ma_dvi == "682" || (sensd.ma_dvi == "683" || sensd.ma_dvi == "684")) || (sensd.ma_dvi == "685" || sensd.ma_dvi == "686" || (sensd.ma_dvi == "687" || sensd.ma_dvi == "688")) || (sensd.ma_dvi == "689" || sensd.ma_dvi == "690" || (sensd.ma_dvi == "691" || sensd.ma_dvi == "760")) || (sensd.ma_dvi == "144" || sensd.ma_dvi == "141" || (sensd.ma_dvi == "140" || sensd.ma_dvi == "180")) || (sensd.ma_dvi == "181" || sensd.ma_dvi == "182" || (sensd.ma_dvi == "183" || sensd.ma_dvi == "184")) || (sensd.ma_dvi == "110" || sensd.ma_dvi == "120" || (sensd.ma_dvi == "150" || sensd.ma_dvi == "190")) || (sensd.ma_dvi == "641" || sensd.ma_dvi == "280" || (sensd.ma_dvi == "300" || sensd.ma_dvi == "260")) || (sensd.ma_dvi == "310" || sensd.ma_dvi == "320" || (sensd.ma_dvi == "330" || sensd.ma_dvi == "350")) || (sensd.ma_dvi == "350" || sensd.ma_dvi == "642" || (sensd.ma_dvi == "380" || sensd.ma_dvi == "390")) || (sensd.ma_dvi == "400" || sensd.ma_dvi == "290" || (sensd.ma_dvi == "420" || sensd.ma_dvi == "430")) || (sensd.ma_dvi == "440" || sensd.ma_dvi == "460" || (sensd.ma_dvi == "500" || sensd.ma_dvi == "220")) || (sensd.ma_dvi == "340" || sensd.ma_dvi == "660" || (sensd.ma_dvi == "631" || sensd.ma_dvi == "550")) || (sensd.ma_dvi == "510" || sensd.ma_dvi == "580" || (sensd.ma_dvi == "240" || sensd.ma_dvi == "590")) || (sensd.ma_dvi == "570" || sensd.ma_dvi == "100" || (sensd.ma_dvi == "820" || sensd.ma_dvi == "480")) || sensd.ma_dvi == "150")
        b_ma_dtac = "TUPHAT";
      if (sensd.ma_dvi == "630")
        b_ma_dtac = "ASEAN";
      try
      {
        // Any lookup or read failure is swallowed. The cells written before the failing step keep
        // their new values.
        dataTable1 = dbsql.Fdt_LKE(new object[5]
        {
          (object) b_ma_kh,
          (object) b_tien_cod,
          (object) b_tinh,
          (object) b_huyen,
          (object) b_tknh
        }, "CPN_MA_COD_CT");
        dataTable2 = dbsql.Fdt_LKE(new object[5]
        {
          (object) b_ma_dtac,
          (object) b_tien_cod,
          (object) b_tinh,
          (object) b_huyen,
          (object) b_tknh
        }, "CPN_MA_COD_CT");
        this.gr_lke.ActiveRow.Cells["so_cod"].Value = (object) b_so_hieu;
        this.gr_lke.ActiveRow.Cells["tien_hd"].Value = (object) b_tien_cod;
        this.gr_lke.ActiveRow.Cells["so_hd"].Value = (object) b_so_hieu;
        this.gr_lke.ActiveRow.Cells["cuoc_cod"].Value = (object) dataTable1.Rows[0]["thu_ho"].ToString();
        this.gr_lke.ActiveRow.Cells["cuoc_ct"].Value = (object) dataTable1.Rows[0]["chuyen_tien"].ToString();
        this.gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = (object) dataTable2.Rows[0]["thu_ho"].ToString();
        this.gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = (object) dataTable2.Rows[0]["chuyen_tien"].ToString();
      }
      catch
      {
      }
    }

    private void luu_cod(
      string b_so_hieu,
      string b_so_cod,
      int b_tien_cod,
      string b_so_hd,
      int b_cuoc_cod,
      int b_cuoc_ct,
      int b_cuoc_cod_dtac,
      int b_cuoc_ct_dtac)
    {
      // Every column is typed string, so the int arguments are stored as their text form when they
      // are assigned.
      DataTable ket_qua = new DataTable();
      ket_qua.Columns.Add("so_hieu", typeof (string));
      ket_qua.Columns.Add("so_cod", typeof (string));
      ket_qua.Columns.Add("tien_hd", typeof (string));
      ket_qua.Columns.Add("so_hd", typeof (string));
      ket_qua.Columns.Add("cuoc_cod", typeof (string));
      ket_qua.Columns.Add("cuoc_ct", typeof (string));
      ket_qua.Columns.Add("cuoc_cod_dtac", typeof (string));
      ket_qua.Columns.Add("cuoc_ct_dtac", typeof (string));
      ket_qua.Rows.Add();
      ket_qua.Rows[0][0] = (object) b_so_hieu;
      ket_qua.Rows[0][1] = (object) b_so_cod;
      ket_qua.Rows[0][2] = (object) b_tien_cod;
      ket_qua.Rows[0][3] = (object) b_so_hd;
      ket_qua.Rows[0][4] = (object) b_cuoc_cod;
      ket_qua.Rows[0][5] = (object) b_cuoc_ct;
      ket_qua.Rows[0][6] = (object) b_cuoc_cod_dtac;
      ket_qua.Rows[0][7] = (object) b_cuoc_ct_dtac;
      // AcceptChanges leaves the new row in the Unchanged state instead of Added.
      ket_qua.AcceptChanges();
      try
      {
        // se.ket_qua is passed by ref to both helpers. The first is given the so_hieu column and
        // the item number, and the second is given the new one-row table.
        bang.P_BO_HANG(ref se.ket_qua, "so_hieu", (object) b_so_hieu);
        bang.P_THEM_HANG(ref se.ket_qua, ket_qua);
      }
      catch (Exception ex)
      {
        // If either helper throws, se.ket_qua is replaced by a copy of the new table, so the
        // shared table then holds only this one row.
        se.ket_qua = ket_qua.Copy();
      }
    }

    /// <summary>
    /// Copies ret_ma_kh's text into the active gr_lke cell. An empty cell gets the text as it is,
    /// and a non-empty cell gets it appended after a comma. For example, "KH1" followed by "KH2"
    /// gives "KH1,KH2".
    /// </summary>
    private void ret_cod_TextChanged(object sender, EventArgs e)
    {
      if (this.gr_lke.ActiveCell.Value.ToString().Trim() == "")
      {
        this.gr_lke.ActiveCell.Value = (object) this.ret_ma_kh.Text;
      }
      else
      {
        UltraGridCell activeCell = this.gr_lke.ActiveCell;
        activeCell.Value = (object) (activeCell.Value + "," + this.ret_ma_kh.Text);
      }
    }

    private void btn_tt_Click(object sender, EventArgs e)
    {
      // If form2.Ff_MO finds an open cpn_tt, that window is reused; otherwise a new one is
      // created. Setting Owner keeps it tied to this form's window.
      cpn_tt cpnTt = form2.Ff_MO("cpn_tt") as cpn_tt;
      if (cpnTt == null)
        cpnTt = new cpn_tt();
      cpnTt.Owner = (Form) this;
      ((Control) cpnTt).Show();
      cpnTt.Activate();
    }

    private void bill_dtac_CheckedChanged(object sender, EventArgs e)
    {
      // The bill_dtac, phong and dthu handlers each pass their own checkbox and gr_lke to
      // chon_cot.
      this.chon_cot(this.bill_dtac, this.gr_lke);
    }

    private void phong_CheckedChanged(object sender, EventArgs e)
    {
      this.chon_cot(this.phong, this.gr_lke);
    }

    private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
    {
      // A click on any gr_ctu cell calls CHUYEN_HANG with "0" for both arguments, whatever cell
      // was clicked.
      this.CHUYEN_HANG("0", "0");
    }

    private void chk_nt_CheckedChanged(object sender, EventArgs e)
    {
      // Checking chk_nt hides the exchange-rate label and box. Unchecking shows them again and
      // resets the box to b_tg, which overwrites any rate the user typed.
      if (this.chk_nt.Checked)
      {
        this.lbl_tg.Visible = false;
        this.ty_gia.Visible = false;
      }
      else
      {
        this.lbl_tg.Visible = true;
        this.ty_gia.Visible = true;
        this.ty_gia.Text = this.b_tg.ToString();
      }
    }

    private void dthu_CheckedChanged(object sender, EventArgs e)
    {
      this.chon_cot(this.dthu, this.gr_lke);
    }

    private void gr_lke_Click(object sender, EventArgs e)
    {
      // Clicking the grid or one of its cells clears b_enter, so a mouse selection resets that
      // flag.
      this.b_enter = false;
    }

    private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
    {
      this.b_enter = false;
    }
  }
}
