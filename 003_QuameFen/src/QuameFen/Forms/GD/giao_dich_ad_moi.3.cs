#define TenTinh

using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Color = System.Drawing.Color;
using DataTable = System.Data.DataTable;
using Form = System.Windows.Forms.Form;
using Label = System.Windows.Forms.Label;
using TextBox = System.Windows.Forms.TextBox;
using Control = System.Windows.Forms.Control;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad_moi : Cthuvien.fnhap
    {
      private void gr_xem(UltraGrid gr, string b_col)
      {
        for (int j = 0; j < gr.DisplayLayout.Bands[0].Columns.Count; j++)
        {
          if (b_sua == 2)
          {
            ultraDataSource1.Rows.Clear();
            ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;
            gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Activation.AllowEdit;
            gr.PerformAction(UltraGridAction.EnterEditMode);
          }
          else
            gr.DisplayLayout.Bands[0].Columns[j].CellActivation = Activation.Disabled;
        }
      }
      
      private void gr_nhap(UltraGrid gr, string b_col)
      {
        var dt = se.Fse_KTRA();
        for (int j = 0; j < gr.DisplayLayout.Bands[0].Columns.Count; j++)
        {
          gr.DisplayLayout.Bands[0].Columns[j].CellActivation = Activation.AllowEdit;
        }
        try { gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = ColumnStyle.DropDownValidate; }
        catch { }
        
        ultraDataSource1.Rows.Clear();
        ultraDataSource1.Rows.Add();
        gr.DataSource = ultraDataSource1;
        gr.Rows[0].Cells[b_col].Activate();
        gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;
        b_id_dong_moi = b_id_dong_moi + 1;
        gr.ActiveRow.Cells["loai_bp"].Value = "1";
        gr.ActiveRow.Cells["huyen"].Value = "0";
        gr.ActiveRow.Cells["pt_tt"].Value = "C";
        gr.ActiveRow.Cells["stt"].Value = "1";
        gr.ActiveRow.Cells["ng_nhan"].Value = dt.nsd;
        chon_cot(bill_dtac, gr_lke);
        chon_cot(loai_bp, gr_lke);
        chon_cot(ma_kh, gr_lke);
        chon_cot(phong, gr_lke);
        chon_cot(tinh, gr_lke);
        chon_cot(dchi, gr_lke);
        chon_cot(huyen, gr_lke);
        chon_cot(kluong, gr_lke);
        chon_cot(vung_sau, gr_lke);

        chon_cot(ghi_chu, gr_lke);
        chon_cot(pt_tt, gr_lke);

        gr.PerformAction(UltraGridAction.EnterEditMode);
        gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
        gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
        gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.Disabled;
        gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Activation.Disabled;
        gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.Disabled;
        gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
      }

      private void gr_sua(UltraGrid gr)
      {
        for (int j = 0; j < gr.DisplayLayout.Bands[0].Columns.Count;)
        {
          try
          {
            gr.DisplayLayout.Bands[0].Columns[j].CellActivation = Activation.AllowEdit;
            gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = ColumnStyle.DropDownValidate;

            if (gr.DisplayLayout.Bands[0].Columns[j].Key == "ma_kh")
            {
              if (lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")
              {
                gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
              }


            }
          }
          catch
          { }
          j++;
        }

        gr.PerformAction(UltraGridAction.EnterEditMode);
      }

      private void next_cell(UltraGrid gr, int b_so_cot)
      {
        // tìm cột đang active
        var b_cot = gr.ActiveCell.Column.Key;
        int i_cot = gr.ActiveCell.Column.Index;

        int b_next = 0;
        for (int j = i_cot + 1; j < b_so_cot; j++)
        {
          if (gr.DisplayLayout.Bands[0].Columns[j].CellActivation == Activation.AllowEdit)
          {
            if (!gr.DisplayLayout.Bands[0].Columns[j].Hidden)
            {
              gr.ActiveRow.Cells[j].Activate();
                gr.PerformAction(UltraGridAction.EnterEditMode);
              j = b_so_cot;
              b_next = 1;
            }

          }
        }

        if (b_next == 0)
          xuong_dong(gr_lke);
      }

      private void prev_cell(UltraGrid gr, int b_so_cot)
      {
        gr.PerformAction(UltraGridAction.AboveCell);
        gr.PerformAction(UltraGridAction.EnterEditMode);

      }

      private void xuong_dong(UltraGrid gr)
      {
        if (b_so_id_sdbs != "0")
        {
          so_hieu.Focus();
          so_hieu.SelectAll();
        }
        else
        {
          chung_tu_tong(gr_lke);
          gr.DataSource = ultraDataSource1;
          var id = 0;
          try { id = gr.ActiveCell.Row.Index; }
          catch { }
          if (id >= 0)
          {
            ngay_nh.Enabled = false;
            ma_bcuoc.Enabled = false;
            tui_so.Enabled = false;
            ma_nt.Enabled = false;
            tu_dvi.Enabled = false;
            tinh_gui.Enabled = false;
          }

          if (gr.ActiveRow.HasNextSibling())
          {
            gr.PerformAction(UltraGridAction.BelowCell);
          }
          else if (!gr.ActiveRow.HasNextSibling())
          {
            ultraDataSource1.Rows.Add();
            gr.Rows[id + 1].Cells["loai_bp"].Value = gr.Rows[id].Cells["loai_bp"].Value;
            gr.Rows[id + 1].Cells["ma_kh"].Value = gr.Rows[id].Cells["ma_kh"].Value;
            gr.Rows[id + 1].Cells["tinh"].Value = gr.Rows[id].Cells["tinh"].Value;
            gr.Rows[id + 1].Cells["dchi"].Value = gr.Rows[id].Cells["dchi"].Value;
            gr.Rows[id + 1].Cells["kluong"].Value = gr.Rows[id].Cells["kluong"].Value;
            gr.Rows[id + 1].Cells["huyen"].Value = gr.Rows[id].Cells["huyen"].Value;
            gr.Rows[id + 1].Cells["pt_tt"].Value = gr.Rows[id].Cells["pt_tt"].Value;
            gr.Rows[id + 1].Cells["ng_nhan"].Value = gr.Rows[id].Cells["ng_nhan"].Value;
            gr.Rows[id + 1].Cells["vung_sau"].Value = "";
            gr.Rows[id + 1].Cells["cuoc_bs"].Value = "0";
            gr.Rows[id + 1].Cells["cod"].Value = "0";

            if (gr.Rows[id + 1].Cells["so_id"].Value.ToString() == "")
            {
              gr.Rows[id + 1].Cells["so_id"].Value = b_id_dong_moi;
              b_id_dong_moi = b_id_dong_moi + 1;
            }


          }

          // phần này để ngoài chỉ  để xét đồ lại stt
          grid2.P_DAT_STT(gr_lke);

          gr.Rows[id + 1].Activate();
          gr.ActiveRow.Cells["so_hieu"].Activate();
          btnchon.Visible = true;
          b_xoa_dong = "C";

          if (gr.ActiveCell.Value.ToString() == "")
          {
            try
            {
              gr.ActiveCell.Value = loc_so(gr.Rows[id].Cells["so_hieu"].Text);
              gr.ActiveCell.Value = "";
            }
            catch
            { }
          }
          gr.PerformAction(UltraGridAction.EnterEditMode);
        }


      }

      private void cot_act(UltraGrid b_gr, string b_cot)
      {
        try
        {
          b_gr.ActiveRow.Cells[b_cot].Activate();
        }
        catch
        {
          b_gr.Rows[0].Cells[b_cot].Activate();
        }

        b_gr.PerformAction(UltraGridAction.EnterEditMode);

      }

      private void ktra_bp(UltraGrid gr, string b_cot)
      {
        var bp = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
        if (!kytu.P_KTRA_ASCII(bp))
        {
          MessageBox.Show("Sai ký tự bill");
          return;
        }

        var dt = se.Fse_KTRA();

        if (dt.ma_dvi == "610" || dt.ma_dvi == "611" || dt.ma_dvi == "590")
        {
          if (bp.Substring(0, 1).ToUpper() == "A")
          {

          }
          else
          {
            if (bp.Length != 8)
            {
              MessageBox.Show("lỗi:Bill không hợp lệ");
              return;
            }
            try
            {
              var bp_nhap = int.Parse(bp.Substring(1, 6));
              var bp_num = int.Parse(bp.Substring(7, 1));
              var bp_kt = bp_nhap % 7;
              if (bp_kt != bp_num)
              {
                MessageBox.Show("lỗi:Bill không hợp lệ");
                return;
              }
              
            }
            catch (Exception e)
            {
              MessageBox.Show(e.Message);

            }
          }
        }


        if (bp == "")
        {
          if (chk_bill_td.Checked == true)
            next_cell(gr_lke, b_so_cot);
        }
        else
        {
          var ktra = 0;
          for (int j = 0; j < gr.Rows.Count; j++)
          {
            if (gr.Rows[j].Cells[b_cot].Text.ToString() == bp)
            { ktra += 1; }
          }

          if (ktra > 1)
          {
            MessageBox.Show("Trùng số hiệu");
            var from = gr.ActiveRow.Index;

            gr.Rows[from].Cells[b_cot].Value = "";
          }
          else
          {
            try
            {
              if (ma_bcuoc.SelectedValue.ToString() == "")
              {
                MessageBox.Show("Lỗi: chưa chọn bảng cước");
                return;
              }

            }
            catch
            {
              if (lenh.FQL_KTRA("khai_thac") != "C")
              {
                MessageBox.Show("Lỗi: chưa chọn tuyến phát");
                return;
              }
            }
            string stt = "";
            stt = chuyen.CNG_CSO(ngay_nh.Text);
            var a = new object[] {  bp, stt };
            var b = "1";
            var c = "";
            c = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
            var so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();

            if ((so_id == "" || double.Parse(so_id) < 100000) || c == "")
            {
              
              var d = dbsql.Fdt_LKE(a, "CPN_KTRA_BP_1");
              b = d.Rows[0][0].ToString();
              c = d.Rows[0][1].ToString();
              if (double.Parse (b_so_id_sdbs) > 100000)
                b = "1";
              if (so_id != "" && double.Parse (so_id) > 100000)
                b = "1";


            }

            if (b_nhap_kh == "C")
              gr_lke.ActiveRow.Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;

            switch (b)
            {
              case "0":
                MessageBox.Show("Lỗi: Số bill đã sử dụng");
                cot_act(gr_lke, b_cot);
                break;
              case "1":
                next_cell(gr_lke, b_so_cot);
                break;
              case "2":
                next_cell(gr_lke, b_so_cot);
                break;
              case "3":
                MessageBox.Show("Lỗi: Chưa giao khách hàng");
                cot_act(gr_lke, b_cot);
                break;
              case "4":
                gr_lke.ActiveRow.Cells["ma_kh"].Value = c;



                if (dt.ma_dvi == "250" || dt.ma_dvi == "251" || dt.ma_dvi == "252" || dt.ma_dvi == "253" || dt.ma_dvi == "254" || dt.ma_dvi == "255" || dt.ma_dvi == "610" || dt.ma_dvi == "611" || dt.ma_dvi == "590")
                {
                  ma_kh.Checked = false;
                  gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;

                  var ii = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", c);
                  gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                  gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;
                  gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                  gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;

#if (TenTinh)
                  ten_huyen.Text = se.b_dt_ma_kh.Rows[ii]["ten"].ToString() + " : " + ten_huyen.Text;
#endif
                }
                next_cell(gr_lke, b_so_cot);
                break;
              case "5":
                MessageBox.Show("Loi: Bill khong hop le");
                cot_act(gr_lke, b_cot);
                break;
              default:
                break;
            }

            if (b_so_id_sdbs != "0")
            {
              var from = gr.ActiveRow.Index;
              if (from > 0)
              {
                if (gr.Rows[from].Cells["pt_tt"].Value.ToString() == "")
                  gr.Rows[from].Cells["pt_tt"].Value = gr.Rows[from - 1].Cells["pt_tt"].Value;
                if (gr.Rows[from].Cells["ng_nhan"].Value.ToString() == "")
                  gr.Rows[from].Cells["ng_nhan"].Value = gr.Rows[from - 1].Cells["ng_nhan"].Value;
                if (gr.Rows[from].Cells["kluong"].Value.ToString() == "0.000000")
                  gr.Rows[from].Cells["kluong"].Value = gr.Rows[from - 1].Cells["kluong"].Value;
                if (gr.Rows[from].Cells["ma_kh"].Value.ToString() == "")
                  gr.Rows[from].Cells["ma_kh"].Value = gr.Rows[from - 1].Cells["ma_kh"].Value;
                if (gr.Rows[from].Cells["tinh"].Value.ToString() == "")
                  gr.Rows[from].Cells["tinh"].Value = gr.Rows[from - 1].Cells["tinh"].Value;
                if (gr.Rows[from].Cells["loai_bp"].Value.ToString() == "")
                  gr.Rows[from].Cells["loai_bp"].Value = gr.Rows[from - 1].Cells["loai_bp"].Value;

              }
            }

          }


        }

      }

      private void ktra_kh(UltraGrid gr, string b_cot)
      {
        var dt = se.Fse_KTRA();
        var ma_kh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
        if (dt.ma_dvi == "210")
        {
          if (ma_kh.IndexOf("-") != -1)
          {
            ma_kh = ma_kh.Substring(0, ma_kh.IndexOf("-"));
            gr_lke.ActiveRow.Cells["ma_kh"].Value = ma_kh;
            b_ma_kh_spx = ma_kh;
          }
        }

        var bp = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
        var id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();

        if (dt.ma_dvi == "631")
        {
          if (ma_kh.Length == 6 && (ma_kh.Substring(0, 2) == "KG" || ma_kh.Substring(0, 2) == "VT"))
          {

          }
          else
          {
            var i = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma_kh);
            if (i > 0)
            {
              MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" + se.b_dt_ma_kh.Rows[i]["mo_ta"]);
              return;
            }
          }
        }
        if (dt.ma_dvi == "520")
        {
          try
          {
            var a = new object[] { bp, ma_kh };
            var b = dbsql.Fdt_LKE(a, "CPN_KTRA_BP_KH");

            if (b.Rows[0][0].ToString() == "0" & id == "")
            {
              MessageBox.Show("Lỗi: Trùng bill khách hàng " + ma_kh);
              return;
            }
          }
          catch
          { }

          if (b_so_id_sdbs != "0")
          {
            var tim_vtri = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma_kh);
            ten_ctu.Text = se.b_dt_ma_kh.Rows[tim_vtri]["ten_tat"].ToString();
          }
        }
        if (dt.ma_dvi != "520")
        {
          var dt1 = bang.Fdt_LOC(se.b_dt_phong_kh, "ma_kh", ma_kh);
          bang.P_BO_COT(ref dt1, "ma_kh");
          dr_phong.DataSource = dt1;
          dr_phong.DisplayMember = "ma";
          dr_phong.ValueMember = "ten";
        }
        else
        {
          if (se.b_dt_ma_kh.Rows.Count < 1)
          {
            se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
          }

          var dt1 = se.b_dt_ma_kh.Copy();
          bang.P_BO_HANG(ref dt1, "loai", "1");
          bang.P_BO_COT(ref dt1, new[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm",
                          "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
          bang.P_DOI_VTRI(ref dt1, "ma", "ten");


          dr_phong.DataSource = dt1;
          dr_phong.DisplayMember = "ma";
          dr_phong.ValueMember = "ten";

        }


        var dt2 = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", (ma_kh));
        var mvat = lenh.FHOI_THAMSO("ktra_vat", ma_kh);
        if (mvat == "C")
        {
          chk_vat.Checked = true;
        }
        else
        { chk_vat.Checked = false; }


        try
        {

          if (dt2.Rows[0]["giaonhan"].ToString().Trim() != "")
            gr.ActiveRow.Cells["ng_nhan"].Value = dt2.Rows[0]["giaonhan"].ToString();

        }
        catch
        {

        }

        try
        {
          if (!(dt.ma_dvi == "210" ||
                dt.ma_dvi == "631" ||
                dt.ma_dvi == "740" ||
                dt.ma_dvi == "741" ||
                dt.ma_dvi == "730" ||
                dt.ma_dvi == "170" ||
                dt.ma_dvi == "171" ||
                dt.ma_dvi == "172" ||
                dt.ma_dvi == "680" ||
                dt.ma_dvi == "681" ||
                dt.ma_dvi == "682" ||
                dt.ma_dvi == "683" ||
                dt.ma_dvi == "685" ||
                dt.ma_dvi == "685" ||
                dt.ma_dvi == "686" ||
                dt.ma_dvi == "687" ||
                dt.ma_dvi == "688" ||
                dt.ma_dvi == "689" ||
                dt.ma_dvi == "690" ||
                dt.ma_dvi == "691" ||
                dt.ma_dvi == "760" ||
                dt.ma_dvi == "180" ||
                dt.ma_dvi == "181" ||
                dt.ma_dvi == "182" ||
                dt.ma_dvi == "183" ||
                dt.ma_dvi == "184" ||
                dt.ma_dvi == "110" ||
                dt.ma_dvi == "120" ||
                dt.ma_dvi == "141" ||
                dt.ma_dvi == "144" ||
                dt.ma_dvi == "140" ||
                dt.ma_dvi == "150" ||
                dt.ma_dvi == "280" ||
                dt.ma_dvi == "260" ||
                dt.ma_dvi == "300" ||
                dt.ma_dvi == "310" ||
                dt.ma_dvi == "320" ||
                dt.ma_dvi == "330" ||
                dt.ma_dvi == "350" ||
                dt.ma_dvi == "642" ||
                dt.ma_dvi == "380" ||
                dt.ma_dvi == "390" ||
                dt.ma_dvi == "400" ||
                dt.ma_dvi == "290" ||
                dt.ma_dvi == "420" ||
                dt.ma_dvi == "430" ||
                dt.ma_dvi == "440" ||
                dt.ma_dvi == "460" ||
                dt.ma_dvi == "500" ||
                dt.ma_dvi == "220" ||
                dt.ma_dvi == "340" ||
                dt.ma_dvi == "660" ||
                dt.ma_dvi == "550" ||
                dt.ma_dvi == "510" ||
                dt.ma_dvi == "580" ||
                dt.ma_dvi == "240" ||
                dt.ma_dvi == "590" ||
                dt.ma_dvi == "570" ||
                dt.ma_dvi == "360" ||
                dt.ma_dvi == "100" ||
                dt.ma_dvi == "820" ||
                dt.ma_dvi == "480" ||
                dt.ma_dvi == "150" 
                )
               
            && b_kieu_cty != "560")
            gr.ActiveRow.Cells["ten_kh"].Value = dt2.Rows[0]["ten"].ToString();

          ten_huyen.Text = dt2.Rows[0]["ten"].ToString();
          next_cell(gr, b_so_cot);
        }
        catch (Exception)
        {

          if (dt.ma_dvi == "210")
          {

            gr_lke.ActiveRow.Cells["tinh"].Activate();
            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
          }
        }



      }
    }
  
}
