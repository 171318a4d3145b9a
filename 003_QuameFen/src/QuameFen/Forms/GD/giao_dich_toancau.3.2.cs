/*
 * Grid-entry logic for gr_lke. One group of methods switches the grid between view, new-entry and
 * edit modes by changing column activation and resetting ultraDataSource1. Another moves the edit
 * cursor right across editable, visible columns and, when none are left, down to an existing or
 * newly copied row. The cell checks ktra_bp (bill number), ktra_kh (customer code) and ktra_ttoan
 * (payment method) usually end by calling next_cell, so a passing check flows straight into row
 * advance through xuong_dong. Form fields carry state between these calls: b_id_dong_moi hands out
 * so_id values for new rows, b_so_id_sdbs holds the so_id saved by ktra_bp and gates xuong_dong,
 * and b_so_cot bounds the column scans. Many branches depend on the ma_dvi returned by
 * se.Fse_KTRA().
 */
using System;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Drawing;
using Infragistics.Win.UltraWinEditors;
using System.Data;
using DevComponents.DotNetBar;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using System.Linq;
using Cthuvien;
using CrystalDecisions.CrystalReports.Engine;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace QuameFen.Forms.GD
{
  public partial class giao_dich_toancau : fnhap
  {
    /// <summary>
    /// When b_sua is 2, every pass over the columns resets ultraDataSource1 to one blank row,
    /// rebinds it and makes only b_col editable, so the grid ends with a single empty row. For any
    /// other b_sua, every column is disabled.
    /// </summary>
    private void gr_xem(UltraGrid gr, string b_col)
    {
            var layout = gr.DisplayLayout;

            for (int i = 0; i < layout.Bands[0].Columns.Count; i++)
            {
                if (b_sua == 2)
                {
                    ultraDataSource1.Rows.Clear();
                    ultraDataSource1.Rows.Add();

                    gr.DataSource = ultraDataSource1;
                    layout.Bands[0].Columns[b_col].CellActivation = Activation.AllowEdit;
                    gr.PerformAction(UltraGridAction.EnterEditMode);
                }
                else
                {
                    layout.Bands[0].Columns[i].CellActivation = Activation.Disabled;
                }
            }
        }

    /// <summary>
    /// Prepares the grid for a new entry. Every column becomes editable, the data source is reset
    /// to one row, and that row gets default values. The computed columns are disabled only after
    /// the defaults are written and edit mode is entered.
    /// </summary>
    private void gr_nhap(UltraGrid gr, string b_col)
    {
      se.se_nsd se_se_nsd = se.Fse_KTRA();

            var columns = gr.DisplayLayout.Bands[0].Columns;

            for (int i = 0; i < columns.Count; i++)
            {
                columns[i].CellActivation = Activation.AllowEdit;
            }

            try
            {
                columns["pt_tt"].Style = ColumnStyle.DropDownList;
                columns["ng_nhan"].Style = ColumnStyle.DropDownList;
            }
            catch { }

            ultraDataSource1.Rows.Clear();
            ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;
            gr.Rows[0].Cells[b_col].Activate();

            // Activating b_col on row 0 is what makes that row the ActiveRow that the default
            // values below are written to.
            var activeRow = gr.ActiveRow;

            // Each new row takes the current counter and then advances it, so rows created here
            // and in xuong_dong never share an so_id.
            activeRow.Cells["so_id"].Value = b_id_dong_moi;
            b_id_dong_moi++;
            activeRow.Cells["loai_bp"].Value = "1";
            activeRow.Cells["huyen"].Value = "0";
            activeRow.Cells["pt_tt"].Value = "C";
            activeRow.Cells["stt"].Value = "1";
            activeRow.Cells["ng_nhan"].Value = se_se_nsd.nsd;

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

            columns["tong_cuoc"].CellActivation = Activation.Disabled;
            columns["vat"].CellActivation = Activation.Disabled;
            columns["dthu"].CellActivation = Activation.Disabled;
            columns["phong"].CellActivation = Activation.Disabled;
            columns["ten_kh"].CellActivation = Activation.Disabled;
            columns["p_phi"].CellActivation = Activation.Disabled;
        }

    /// <summary>
    /// Switches an existing grid to edit mode. Each column becomes editable, while pt_tt and
    /// ng_nhan stay dropdowns and p_phi and vat stay disabled. Because each column sits in its own
    /// try, a missing key only skips the rest of that column's pass. The column has already been
    /// made editable by then.
    /// </summary>
    private void gr_sua(UltraGrid gr)
    {
            var layout = gr.DisplayLayout;

            for (int i = 0; i < layout.Bands[0].Columns.Count; i++)
            {
                try
                {
                    var col = layout.Bands[0].Columns[i];

                    col.CellActivation = Activation.AllowEdit;
                    layout.Bands[0].Columns["pt_tt"].Style = ColumnStyle.DropDownList;
                    layout.Bands[0].Columns["ng_nhan"].Style = ColumnStyle.DropDownList;
                    layout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
                    layout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;

                    if (col.Key == "ma_kh")
                    {
                        // ma_kh stays editable only when lenh.FQL_HOI_Q("CPN", "NBO", "M") returns
                        // "C". Any other answer makes it NoEdit.
                        if (lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")
                        {
                            layout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                        }
                    }
                }
                catch { }
            }

            gr.PerformAction(UltraGridAction.EnterEditMode);
        }
    /// <summary>
    /// Searches the active row to the right of the active column, up to but not including b_so_cot,
    /// for the first column that is AllowEdit and not hidden. Example: active column 3, column 4
    /// disabled, column 5 editable gives column 5. If nothing qualifies, control moves to
    /// xuong_dong on gr_lke.
    /// </summary>
    private void next_cell(UltraGrid gr, int b_so_cot)
    {
      string key = gr.ActiveCell.Column.Key;
      int index = gr.ActiveCell.Column.Index;
      int num = 0;
      for (int index2 = index + 1; index2 < b_so_cot; ++index2)
      {
        if (gr.DisplayLayout.Bands[0].Columns[index2].CellActivation == Activation.AllowEdit && !gr.DisplayLayout.Bands[0].Columns[index2].Hidden)
        {
          gr.ActiveRow.Cells[index2].Activate();
          gr.PerformAction(UltraGridAction.EnterEditMode);
          // Setting index2 to b_so_cot ends the loop after the first match, and num records that a
          // cell was found.
          index2 = b_so_cot;
          num = 1;
        }
      }
      if (num != 0)
        return;
      this.xuong_dong(this.gr_lke);
    }

    private void prev_cell(UltraGrid gr, int b_so_cot)
    {
      gr.PerformAction(UltraGridAction.PrevCell);
      gr.PerformAction(UltraGridAction.EnterEditMode);
    }

    /// <summary>
    /// Advances input to the next row. b_so_id_sdbs must parse as a number. When it is above
    /// 100000, focus goes to the so_hieu control instead and no row is added or moved to.
    /// </summary>
    private void xuong_dong(UltraGrid gr)
    {
      if (double.Parse(this.b_so_id_sdbs) > 100000.0)
      {
        this.so_hieu.Focus();
        this.so_hieu.SelectAll();
      }
      else
      {
        this.chung_tu_tong(this.gr_lke);
        gr.DataSource = (object) this.ultraDataSource1;
        int row = 0;
        try
        {
          // With no active cell the exception is ignored, row stays 0, and the code continues from
          // the first row.
          row = gr.ActiveCell.Row.Index;
        }
        catch
        {
        }
        // Once a row is being worked on, the header controls (date, rate table, bag, currency,
        // source unit, sending province) are locked so every row shares them.
        if (row >= 0)
        {
          this.ngay_nh.Enabled = false;
          this.ma_bcuoc.Enabled = false;
          this.tui_so.Enabled = false;
          this.ma_nt.Enabled = false;
          this.tu_dvi.Enabled = false;
          this.tinh_gui.Enabled = false;
        }
        // An existing next row is reached with BelowCell. Only the last row causes a new row to be
        // appended.
        if (gr.ActiveRow.HasNextSibling())
        {
          gr.PerformAction(UltraGridAction.BelowCell);
        }
        else
        {
          this.ultraDataSource1.Rows.Add();
          // Copies the cell values with indexes from 2 to b_so_cot minus 9 into the new row.
          // Example: with b_so_cot 30, indexes 2 through 21 are copied.
          for (int cell = 2; cell <= this.b_so_cot - 9; ++cell)
            gr.Rows[row + 1].Cells[cell].Value = gr.Rows[row].Cells[cell].Value;
          gr.Rows[row + 1].Cells["pt_tt"].Value = gr.Rows[row].Cells["pt_tt"].Value;
          gr.Rows[row + 1].Cells["ng_nhan"].Value = gr.Rows[row].Cells["ng_nhan"].Value;
          // The cells below are reset rather than carried over, so these charges start at zero on
          // each new row.
          gr.Rows[row + 1].Cells["vung_sau"].Value = (object) "";
          gr.Rows[row + 1].Cells["cuoc_bs"].Value = (object) "0";
          gr.Rows[row + 1].Cells["cod"].Value = (object) "0";
          // The new row receives an so_id from the shared counter only when the copy left it
          // empty.
          if (gr.Rows[row + 1].Cells["so_id"].Value.ToString() == "")
          {
            gr.Rows[row + 1].Cells["so_id"].Value = (object) this.b_id_dong_moi;
            ++this.b_id_dong_moi;
          }
        }
        grid2.P_DAT_STT(this.gr_lke);
        // Row row+1 exists on both branches: either the next sibling or the row just added. The
        // so_hieu cell on it becomes the input point.
        gr.Rows[row + 1].Activate();
        gr.ActiveRow.Cells["so_hieu"].Activate();
        this.btnchon.Visible = true;
        this.b_xoa_dong = "C";
        // If so_hieu is empty, loc_so runs on the previous row's so_hieu text and the cell is then
        // set back to empty. Any exception from this is ignored.
        if (gr.ActiveCell.Value.ToString() == "")
        {
          try
          {
            gr.ActiveCell.Value = (object) this.loc_so(gr.Rows[row].Cells["so_hieu"].Text);
            gr.ActiveCell.Value = (object) "";
          }
          catch
          {
          }
        }
        gr.PerformAction(UltraGridAction.EnterEditMode);
      }
    }

    /// <summary>
    /// Puts the cursor back into column b_cot of the active row, or of row 0 when there is no
    /// active row, and reopens it for editing.
    /// </summary>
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

    /// <summary>
    /// Checks the bill number typed in column b_cot of the active row, then fills blank fields from
    /// the previous row. The row's so_id is saved into b_so_id_sdbs, which xuong_dong later reads.
    /// </summary>
    private void ktra_bp(UltraGrid gr, string b_cot)
    {
      string str1 = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
      string str2 = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
      this.b_so_id_sdbs = str2;
      se.se_nsd se_se_nsd = se.Fse_KTRA();
      // For these four units, a non-empty bill not starting with A must be 8 characters long, and
      // characters 2 to 7 taken as a number, modulo 7, must equal the last digit. Example: 123456
      // % 7 = 4, so "X1234564" passes and "X1234565" fails.
      if (se_se_nsd.ma_dvi == "610" || se_se_nsd.ma_dvi == "611" || se_se_nsd.ma_dvi == "590" || se_se_nsd.ma_dvi == "591")
      {
        if (str1 != "" && str1.Substring(0, 1).ToUpper() != "A")
        {
          if (str1.Length != 8)
          {
            MessageBox.Show("lỗi:Bill không hợp lệ");
            return;
          }
          try
          {
            int num4 = int.Parse(str1.Substring(1, 6));
            int num5 = int.Parse(str1.Substring(7, 1));
            if (num4 % 7 != num5)
            {
              MessageBox.Show("lỗi:Bill không hợp lệ");
              return;
            }
          }
          catch (Exception ex)
          {
            // A parse error only shows its message. The method then goes on checking as if the
            // bill had passed.
            MessageBox.Show(ex.Message);
          }
        }
      }
      // An empty bill moves on only when chk_bill_td is checked. Both empty-bill paths skip the
      // b_chuyen_hang reset at the end.
      if (str1 == "")
      {
        if (!this.chk_bill_td.Checked)
          return;
        this.next_cell(this.gr_lke, this.b_so_cot);
      }
      else
      {
        int num1 = 0;
        // The count includes the active row itself, so a value of more than 1 means another row
        // holds the same bill.
        for (int index = 0; index < gr.Rows.Count; ++index)
        {
          if (gr.Rows[index].Cells[b_cot].Text.ToString() == str1)
            ++num1;
        }
        if (num1 > 1)
        {
          int index = gr.ActiveRow.Index;
          int num2 = (int) MessageBox.Show("Trùng số hiệu");
          gr.Rows[index].Cells[b_cot].Value = (object) "";
          return;
        }
        else
        {
            try
            {
                if (this.ma_bcuoc.SelectedValue.ToString() == "")
                {
                    int num2 = (int)MessageBox.Show("Lỗi: chưa chọn bảng cước");
                    return;
                }
            }
            catch
            {
                  // When reading the rate-table selection throws, entry is allowed only if
                  // lenh.FQL_KTRA("khai_thac") returns "C".
                  if (Cthuvien.lenh.FQL_KTRA("khai_thac") != "C")
                  {
                      int num2 = (int)MessageBox.Show("Lỗi: chưa chọn tuyến phát");
                      return;
                  }
            }
          string cv = Cthuvien.chuyen.CNG_CSO(ngay_nh.Text);
          dynamic[] data = new dynamic[] { str1, cv };
          string s1 = "1";
          string s2 = "";
          s2 = this.gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
          string string1 = this.gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
          // The stored procedure CPN_KTRA_BP_1 is called with the bill and the converted ngay_nh
          // date. This happens only for a row with no so_id, an so_id below 100000, or no customer
          // code. Otherwise s1 stays "1" and s2 keeps the row's ma_kh. Column 0 of the first
          // result row is the status and column 1 is a value used by cases 3 and 4.
          if (string1 == "" || double.Parse(string1) < 100000.0 || s2 == "")
          {
            DataTable dataTable = Cthuvien.dbsql.Fdt_LKE(data, "CPN_KTRA_BP_1");
            s1 = dataTable.Rows[0][0].ToString();
            s2 = dataTable.Rows[0][1].ToString();
            if (double.Parse(this.b_so_id_sdbs) > 100000.0)
              s1 = "1";
          }
          if (this.b_nhap_kh == "C")
            this.gr_lke.ActiveRow.Cells["ma_kh"].Value = (object) this.ten_ctu.SelectedRow.Cells["ma"].Text;
          // Status 0 and 5 reject the bill and return to its cell. Statuses 1 and 2 move on.
          // Status 3 needs a value containing "C-" for units 640 to 642. Status 4 writes the
          // returned customer code into the row. Any other status does nothing here.
          switch (s1)
          {
            case "0":
              int num3 = (int) MessageBox.Show("Lỗi: Số bill đã sử dụng");
              this.cot_act(this.gr_lke, b_cot);
              break;
            case "1":
              this.next_cell(this.gr_lke, this.b_so_cot);
              break;
            case "2":
              this.next_cell(this.gr_lke, this.b_so_cot);
              break;
            case "3":
              if (se_se_nsd.ma_dvi == "640" || se_se_nsd.ma_dvi == "641" || se_se_nsd.ma_dvi == "642")
              {
                if (s2.Contains("C-"))
                {
                  // Substring(2) drops the first two characters, so "C-NV01" puts "NV01" into
                  // ng_nhan.
                  this.gr_lke.ActiveRow.Cells["ng_nhan"].Value = (object) s2.Substring(2);
                  this.next_cell(this.gr_lke, this.b_so_cot);
                }
                else
                {
                  int num2 = (int) MessageBox.Show("Lỗi: Chưa giao khách hàng");
                }
              }
              else
              {
                int num2 = (int) MessageBox.Show("Lỗi: Chưa giao khách hàng");
                this.cot_act(this.gr_lke, b_cot);
              }
              break;
            case "4":
              this.gr_lke.ActiveRow.Cells["ma_kh"].Value = (object) s2;
              // For these units the returned customer is locked: ma_kh becomes NoEdit, keeps
              // black-on-white colours even when disabled, and its name from b_dt_ma_kh is put in
              // front of ten_huyen.
              if (se_se_nsd.ma_dvi == "250" || se_se_nsd.ma_dvi == "251" || (se_se_nsd.ma_dvi == "252" || se_se_nsd.ma_dvi == "253") || (se_se_nsd.ma_dvi == "254" || se_se_nsd.ma_dvi == "255" || (se_se_nsd.ma_dvi == "610" || se_se_nsd.ma_dvi == "611")) || (se_se_nsd.ma_dvi == "590" || se_se_nsd.ma_dvi == "591"))
              {
                this.ma_kh.Checked = false;
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                int row = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", (object) s2);
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;
                this.ten_huyen.Text = Cthuvien.se.b_dt_ma_kh.Rows[row]["ten"].ToString() + " : " + this.ten_huyen.Text;
              }
              this.next_cell(this.gr_lke, this.b_so_cot);
              break;
            case "5":
              int num9 = (int) MessageBox.Show("Loi: Bill khong hop le");
              this.cot_act(this.gr_lke, b_cot);
              break;
          }
          // ActiveRow is read after the switch. When gr is gr_lke and next_cell has already moved
          // to a new row through xuong_dong, these copies go into that new row. Each blank field
          // takes the previous row's value. Weights of "0.000000" are copied too, except for units
          // 740, 741 and 743.
          if (this.b_so_id_sdbs != "0")
          {
            int index = gr.ActiveRow.Index;
            if (index > 0)
            {
              if (gr.Rows[index].Cells["pt_tt"].Value.ToString() == "")
                gr.Rows[index].Cells["pt_tt"].Value = gr.Rows[index - 1].Cells["pt_tt"].Value;
              if (gr.Rows[index].Cells["ng_nhan"].Value.ToString() == "")
                gr.Rows[index].Cells["ng_nhan"].Value = gr.Rows[index - 1].Cells["ng_nhan"].Value;
              if (gr.Rows[index].Cells["kluong_qd"].Value.ToString() == "0.000000" && se_se_nsd.ma_dvi != "740" & se_se_nsd.ma_dvi != "741" & se_se_nsd.ma_dvi != "743")
                gr.Rows[index].Cells["kluong_qd"].Value = gr.Rows[index - 1].Cells["kluong_qd"].Value;
              if (gr.Rows[index].Cells["kluong"].Value.ToString() == "0.000000" && se_se_nsd.ma_dvi != "740" & se_se_nsd.ma_dvi != "741" & se_se_nsd.ma_dvi != "743")
                gr.Rows[index].Cells["kluong"].Value = gr.Rows[index - 1].Cells["kluong"].Value;
              if (gr.Rows[index].Cells["ma_kh"].Value.ToString() == "")
                gr.Rows[index].Cells["ma_kh"].Value = gr.Rows[index - 1].Cells["ma_kh"].Value;
              if (gr.Rows[index].Cells["tinh"].Value.ToString() == "")
                gr.Rows[index].Cells["tinh"].Value = gr.Rows[index - 1].Cells["tinh"].Value;
              if (gr.Rows[index].Cells["loai_bp"].Value.ToString() == "")
                gr.Rows[index].Cells["loai_bp"].Value = gr.Rows[index - 1].Cells["loai_bp"].Value;
            }
          }
        }
      }
      // Only paths that reach this point clear b_so_id_sdbs, and only when b_chuyen_hang is "1".
      // The early returns above leave it as it is.
      if (this.b_chuyen_hang != "1")
        return;
      this.b_so_id_sdbs = "0";
    }

    /// <summary>
    /// Resolves the customer code in column b_cot. It then loads that customer's department list
    /// into dr_phong, sets chk_vat, and fills the delivery person and name cells before moving to
    /// the next cell.
    /// </summary>
    private void ktra_kh(UltraGrid gr, string b_cot)
    {
      se.se_nsd se_se_nsd = se.Fse_KTRA();
      string key = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
      // For unit 190 the typed text is treated as a ten_tat and replaced with the matching row's
      // ma from b_dt_ma_kh.
      if (se_se_nsd.ma_dvi == "190")
        key = Cthuvien.se.b_dt_ma_kh.Rows[Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ten_tat", (object) key)]["ma"].ToString();
      // Only the text before the first hyphen is kept, and it is written back to ma_kh and
      // b_ma_kh_spx. Example: "KH01-ABC" becomes "KH01".
      if (key.IndexOf("-") != -1)
      {
        key = key.Substring(0, key.IndexOf("-"));
        this.gr_lke.ActiveRow.Cells["ma_kh"].Value = (object) key;
        this.b_ma_kh_spx = key;
      }
      string str1 = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
      gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
      // For unit 631, a code that is not 6 characters long starting with KG or VT is refused when
      // it is found in b_dt_ma_kh. The message shows that row's mo_ta.
      if (se_se_nsd.ma_dvi == "631")
      {
        if (!(key.Length == 6 && (key.Substring(0, 2) == "KG" || key.Substring(0, 2) == "VT")))
        {
          int index = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", (object) key);
          if (index > 0)
          {
            int num = (int) MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" + Cthuvien.se.b_dt_ma_kh.Rows[index]["mo_ta"].ToString());
            return;
          }
        }
      }
      object[] objArray = new object[1]
      {
        (object) key
      };
      // The department rows for this customer are bound without their ma_kh column. They show ma
      // and give ten as the value.
      DataTable dataTable1 = bang.Fdt_LOC(Cthuvien.se.b_dt_phong_kh, "ma_kh", key);
      bang.P_BO_COT(ref dataTable1, "ma_kh");
      this.dr_phong.DataSource = (object) dataTable1;
      this.dr_phong.DisplayMember = "ma";
      this.dr_phong.ValueMember = "ten";
      DataTable dataTable2 = bang.Fdt_LOC(Cthuvien.se.b_dt_ma_kh, "ma", key);
      if (lenh.FHOI_THAMSO("ktra_vat", key) == "C")
        this.chk_vat.Checked = true;
      else
        this.chk_vat.Checked = false;
      try
      {
        if (dataTable2.Rows[0]["giaonhan"].ToString().Trim() != "")
          gr.ActiveRow.Cells["ng_nhan"].Value = (object) dataTable2.Rows[0]["giaonhan"].ToString();
      }
      catch
      {
      }
      // If no customer row matches, reading Rows[0] throws. The cursor then stays put, except that
      // unit 210 jumps to the tinh cell.
      try
      {
        // The name is not written into ten_kh when b_kieu_cty is 740 or 200.
        if (this.b_kieu_cty != "740" && this.b_kieu_cty != "200")
          gr.ActiveRow.Cells["ten_kh"].Value = (object) dataTable2.Rows[0]["ten"].ToString();
        if (se_se_nsd.ma_dvi == "190")
          gr.ActiveRow.Cells["phong"].Value = (object) dataTable2.Rows[0]["ten"].ToString();
        this.ten_huyen.Text = dataTable2.Rows[0]["ten"].ToString();
        this.next_cell(gr, this.b_so_cot);
      }
      catch (Exception)
      {
        if (se_se_nsd.ma_dvi == "210")
        {
          this.gr_lke.ActiveRow.Cells["tinh"].Activate();
          this.gr_lke.PerformAction(UltraGridAction.EnterEditMode);
        }
      }
    }

    /// <summary>
    /// Normalises the payment method. For method N it also keeps a "Thu &lt;amount&gt;;" note in
    /// ghi_chu, then moves on.
    /// </summary>
    private void ktra_ttoan(UltraGrid gr, string b_cot)
    {
      se.se_nsd se_se_nsd = se.Fse_KTRA();
      string s = this.gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();

            try
            {
              this.ma_bcuoc.SelectedValue.ToString();
            }
            catch
            {
            }
            string str = "0";
            // Any value other than C, T or P is replaced with C. The N test below still uses s,
            // the value read before this replacement, so an entered N becomes C but still gets its
            // note.
            if (!(s == "C") && !(s == "T") && s != "P")
                this.gr_lke.ActiveRow.Cells["pt_tt"].Value = (object)"C";
            if (s == "N")
            {
                // When the note for tien_hd alone is not in ghi_chu, it is put in front of the
                // existing text, except for unit 150.
                string str2 = "Thu " + chuyen.CH_CSO(this.gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + ";";
                if (!this.gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(str2))
                {
                    if (se_se_nsd.ma_dvi != "150")
                        this.gr_lke.ActiveRow.Cells["ghi_chu"].Value = (object)(str2 + " " + this.gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString());
                }
                else
                {
                    string str3 = this.gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                    string str4 = str3.Replace(str2, "");
                    // When that note is already present, ghi_chu is replaced entirely by a note
                    // for tien_hd plus cuoc_cod, except for units 150 and 550. Example: 100 plus
                    // 20 gives "Thu " followed by CH_CSO of 120 and ";".
                    double num = chuyen.CSO_SO(this.gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + chuyen.CSO_SO(this.gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
                    string str5 = "Thu " + chuyen.CH_CSO(num.ToString(), -1) + ";";
                    if (se_se_nsd.ma_dvi != "150" && se_se_nsd.ma_dvi != "550")
                        this.gr_lke.ActiveRow.Cells["ghi_chu"].Value = (object)str5;
                }
            }
            this.next_cell(gr, this.b_so_cot);
    }
  }
}
