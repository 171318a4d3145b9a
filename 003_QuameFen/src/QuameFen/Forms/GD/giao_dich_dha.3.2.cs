/*
 * Drives the bill-entry grid of the giao_dich_dha form. It switches the grid between locked,
 * new-entry and edit modes, moves the cursor across editable cells and appends rows that inherit
 * the previous row's fields. It also validates the bill number typed into a row, using format
 * rules, a duplicate check and the CPN_KTRA_BP_1 procedure. Several fields are shared across these
 * methods: ultraDataSource1 holds the rows, b_id_dong_moi supplies the next so_id, and
 * b_so_id_sdbs chooses between appending rows ("0") and sending focus back to the so_hieu control.
 * ktra_bp usually ends in next_cell, and next_cell falls through to xuong_dong once no editable
 * column is left.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;

namespace QuameFen.Forms.GD
{
  public partial class giao_dich_dha : fnhap
  {
    /// <summary>
    /// When b_sua is 2, the grid is reset to a single blank row with only column b_col editable,
    /// and it enters edit mode. Because that branch sits inside the column loop, it repeats once
    /// per column. Any other b_sua value leaves the rows alone and marks every column NoEdit.
    /// </summary>
    private void gr_xem(UltraGrid gr, string b_col)
    {
      for (int index = 0; index < gr.DisplayLayout.Bands[0].Columns.Count; ++index)
      {
        if (this.b_sua == 2)
        {
          this.ultraDataSource1.Rows.Clear();
          this.ultraDataSource1.Rows.Add();
          gr.DataSource = (object) this.ultraDataSource1;
          gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Activation.AllowEdit;
          gr.PerformAction(UltraGridAction.EnterEditMode);
        }
        else
          gr.DisplayLayout.Bands[0].Columns[index].CellActivation = Activation.NoEdit;
      }
    }

    /// <summary>
    /// Starts a new entry. It unlocks all columns, replaces the rows with one blank row, gives that
    /// row the next so_id, and fills in defaults; ng_nhan comes from the current user's nsd.
    /// </summary>
    private void gr_nhap(UltraGrid gr, string b_col)
    {
      se.se_nsd sseKtra = se.Fse_KTRA();
      for (int index = 0; index < gr.DisplayLayout.Bands[0].Columns.Count; ++index)
        gr.DisplayLayout.Bands[0].Columns[index].CellActivation = Activation.AllowEdit;
      // The try only guards a grid that has no pt_tt column, where setting the style would throw.
      try
      {
        gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
      }
      catch
      {
      }
      this.ultraDataSource1.Rows.Clear();
      this.ultraDataSource1.Rows.Add();
      gr.DataSource = (object) this.ultraDataSource1;
      gr.Rows[0].Cells[b_col].Activate();
      // b_id_dong_moi is the counter for new rows, and it is incremented right after use.
      // xuong_dong draws from it too, so each new row receives a different so_id.
      gr.ActiveRow.Cells["so_id"].Value = (object) this.b_id_dong_moi;
      this.b_id_dong_moi++;
      gr.ActiveRow.Cells["loai_bp"].Value = (object) "1";
      gr.ActiveRow.Cells["huyen"].Value = (object) "0";
      gr.ActiveRow.Cells["pt_tt"].Value = (object) "C";
      gr.ActiveRow.Cells["stt"].Value = (object) "1";
      gr.ActiveRow.Cells["so_kien"].Value = (object) "1";
      gr.ActiveRow.Cells["ng_nhan"].Value = (object) sseKtra.nsd;
      this.chon_cot(this.bill_dtac, this.gr_lke);
      this.chon_cot(this.loai_bp, this.gr_lke);
      this.chon_cot(this.ma_kh, this.gr_lke);
      this.chon_cot(this.phong, this.gr_lke);
      this.chon_cot(this.tinh, this.gr_lke);
      this.chon_cot(this.dchi, this.gr_lke);
      this.chon_cot(this.so_kien, this.gr_lke);
      this.chon_cot(this.huyen, this.gr_lke);
      this.chon_cot(this.kluong, this.gr_lke);
      this.chon_cot(this.vung_sau, this.gr_lke);
      this.chon_cot(this.ghi_chu, this.gr_lke);
      this.chon_cot(this.pt_tt, this.gr_lke);
      // The computed or looked-up columns are locked only after edit mode is entered. Any of them
      // unlocked by the loop above stays read-only from this point.
      gr.PerformAction(UltraGridAction.EnterEditMode);
      gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.NoEdit;
      gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.NoEdit;
      gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.NoEdit;
      gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Activation.NoEdit;
      gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.NoEdit;
      gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.NoEdit;
    }

    /// <summary>
    /// Edit mode. Every column becomes editable, except that ma_kh is disabled unless
    /// FQL_HOI_Q("CPN","NBO","M") returns "C". An exception inside an iteration ends only that
    /// iteration.
    /// </summary>
    private void gr_sua(UltraGrid gr)
    {
      for (int index = 0; index < gr.DisplayLayout.Bands[0].Columns.Count; ++index)
      {
        try
        {
          gr.DisplayLayout.Bands[0].Columns[index].CellActivation = Activation.AllowEdit;
          gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
          if (gr.DisplayLayout.Bands[0].Columns[index].Key == "ma_kh" && lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")
            gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.Disabled;
        }
        catch
        {
        }
      }
      gr.PerformAction(UltraGridAction.EnterEditMode);
    }

    /// <summary>
    /// Moves to the first column to the right of the active one that is both AllowEdit and visible,
    /// scanning up to but not including b_so_cot. For example, with the active column at index 3
    /// and b_so_cot at 10, it checks indexes 4 to 9.
    /// </summary>
    private void next_cell(UltraGrid gr, int b_so_cot)
    {
      string key = gr.ActiveCell.Column.Key;
      int index = gr.ActiveCell.Column.Index;
      int num = 0;
      for (int columnIndex = index + 1; columnIndex < b_so_cot; ++columnIndex)
      {
        if (gr.DisplayLayout.Bands[0].Columns[columnIndex].CellActivation == Activation.AllowEdit && !gr.DisplayLayout.Bands[0].Columns[columnIndex].Hidden)
        {
          gr.ActiveRow.Cells[columnIndex].Activate();
          gr.PerformAction(UltraGridAction.EnterEditMode);
          // Setting columnIndex to b_so_cot ends the loop after the first match. num records that
          // a cell was found.
          columnIndex = b_so_cot;
          num = 1;
        }
      }
      if (num != 0)
        return;
      // No editable column remains in this row, so control passes to xuong_dong. That call always
      // uses gr_lke, whatever grid was passed in.
      this.xuong_dong(this.gr_lke);
    }

    /// <summary>
    /// b_so_cot is not used here. The grid's own PrevCell action picks the target.
    /// </summary>
    private void prev_cell(UltraGrid gr, int b_so_cot)
    {
      gr.PerformAction(UltraGridAction.PrevCell);
      gr.PerformAction(UltraGridAction.EnterEditMode);
    }

    /// <summary>
    /// Row advance. When an existing record is being edited (b_so_id_sdbs not "0"), no row is added
    /// and focus goes to the so_hieu control instead.
    /// </summary>
    private void xuong_dong(UltraGrid gr)
    {
      if (this.b_so_id_sdbs != "0")
      {
        this.so_hieu.Focus();
        this.so_hieu.SelectAll();
      }
      else
      {
        se.se_nsd sseKtra = se.Fse_KTRA();
        this.chung_tu_tong(this.gr_lke);
        gr.DataSource = (object) this.ultraDataSource1;
        int index = 0;
        try
        {
          // If there is no active cell, index stays 0.
          index = gr.ActiveCell.Row.Index;
        }
        catch
        {
        }
        if (index >= 0)
        {
          // The header controls are locked as soon as the grid has a row, so date, rate table,
          // bag, currency, sender unit and province can no longer change for the rows already
          // entered.
          this.ngay_nh.Enabled = false;
          this.ma_bcuoc.Enabled = false;
          this.tui_so.Enabled = false;
          this.ma_nt.Enabled = false;
          this.tu_dvi.Enabled = false;
          this.tinh_gui.Enabled = false;
        }
        if (gr.ActiveRow.HasNextSibling())
        {
          gr.PerformAction(UltraGridAction.NextRow);
        }
        else if (!gr.ActiveRow.HasNextSibling())
        {
          // This is the last row, so a blank one is appended. For every unit except "156", it
          // copies the customer, address, weight, payment and receiver fields from the row above
          // and resets so_kien, vung_sau, cuoc_bs and cod.
          this.ultraDataSource1.Rows.Add();
          if (sseKtra.ma_dvi == "156")
          {
          }
          else
          {
            gr.Rows[index + 1].Cells["loai_bp"].Value = gr.Rows[index].Cells["loai_bp"].Value;
            gr.Rows[index + 1].Cells["so_kien"].Value = (object) "1";
            gr.Rows[index + 1].Cells["ma_kh"].Value = gr.Rows[index].Cells["ma_kh"].Value;
            gr.Rows[index + 1].Cells["tinh"].Value = gr.Rows[index].Cells["tinh"].Value;
            gr.Rows[index + 1].Cells["dchi"].Value = gr.Rows[index].Cells["dchi"].Value;
            gr.Rows[index + 1].Cells["kluong"].Value = gr.Rows[index].Cells["kluong"].Value;
            gr.Rows[index + 1].Cells["huyen"].Value = gr.Rows[index].Cells["huyen"].Value;
            gr.Rows[index + 1].Cells["pt_tt"].Value = gr.Rows[index].Cells["pt_tt"].Value;
            gr.Rows[index + 1].Cells["ng_nhan"].Value = gr.Rows[index].Cells["ng_nhan"].Value;
            gr.Rows[index + 1].Cells["vung_sau"].Value = (object) "";
            gr.Rows[index + 1].Cells["cuoc_bs"].Value = (object) "0";
            gr.Rows[index + 1].Cells["cod"].Value = (object) "0";
          }
          // Only a row with no so_id gets one from the counter. Rows reached through NextRow keep
          // the ID they already have.
          if (gr.Rows[index + 1].Cells["so_id"].Value.ToString() == "")
          {
            gr.Rows[index + 1].Cells["so_id"].Value = (object) this.b_id_dong_moi;
            this.b_id_dong_moi++;
          }
        }
        grid2.P_DAT_STT(this.gr_lke);
        // In both branches the target is Rows[index + 1]: either the existing next sibling or the
        // row just added.
        gr.Rows[index + 1].Activate();
        gr.ActiveRow.Cells["so_hieu"].Activate();
        this.btnchon.Visible = true;
        this.b_xoa_dong = "C";
        if (gr.ActiveCell.Value.ToString() == "")
        {
          try
          {
            // Both assignments are made to the same cell, so the cell ends up empty. Only the
            // effects of calling loc_so and of the value change remain. Any exception is ignored.
            gr.ActiveCell.Value = (object) this.loc_so(gr.Rows[index].Cells["so_hieu"].Text);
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
    /// Puts the cursor back on column b_cot. If there is no active row, the activation throws and
    /// row 0 is used instead.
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
    /// Validates the bill number in column b_cot of the active row. Text that fails
    /// kytu.P_KTRA_ASCII is rejected before any other check runs.
    /// </summary>
    private void ktra_bp(UltraGrid gr, string b_cot)
    {
      string str1 = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
      if (!kytu.P_KTRA_ASCII(str1))
      {
        int num = (int) MessageBox.Show("Sai ký tự bill");
      }
      else
      {
        se.se_nsd sseKtra = se.Fse_KTRA();
        // For units 610, 611 and 590, a non-empty bill that does not start with "A" must be 8
        // characters long, and the number in characters 2 to 7, taken mod 7, must equal the last
        // digit. For example, "X1234564" passes because 123456 % 7 = 4.
        if (sseKtra.ma_dvi == "610" || sseKtra.ma_dvi == "611" || sseKtra.ma_dvi == "590")
        {
          if (str1 != "" && str1.Substring(0, 1).ToUpper() != "A")
          {
            if (str1.Length != 8)
            {
              int num = (int) MessageBox.Show("lỗi:Bill không hợp lệ");
              return;
            }
            try
            {
              int int1 = int.Parse(str1.Substring(1, 6));
              int int2 = int.Parse(str1.Substring(7, 1));
              if (int1 % 7 != int2)
              {
                int num = (int) MessageBox.Show("lỗi:Bill không hợp lệ");
                return;
              }
            }
            catch (Exception ex)
            {
              // When either part is not numeric, the exception text is shown but validation
              // carries on.
              int num1 = (int) MessageBox.Show(ex.Message);
            }
          }
        }
        // An empty bill moves the cursor on only when chk_bill_td is checked. Otherwise the cursor
        // stays in the cell.
        if (str1 == "")
        {
          if (!this.chk_bill_td.Checked)
            return;
          this.next_cell(this.gr_lke, this.b_so_cot);
        }
        else
        {
          int num1 = 0;
          for (int index = 0; index < gr.Rows.Count; ++index)
          {
            // The count includes the active row itself, so a value of 2 or more means another row
            // holds the same bill. The other rows' text is compared untrimmed against the trimmed
            // value.
            if (gr.Rows[index].Cells[b_cot].Text.ToString() == str1)
              ++num1;
          }
          if (num1 > 1)
          {
            int num2 = (int) MessageBox.Show("Trùng số hiệu");
            int index = gr.ActiveRow.Index;
            gr.Rows[index].Cells[b_cot].Value = (object) "";
          }
          else
          {
            try
            {
              // An empty rate-table selection stops validation. If reading SelectedValue throws,
              // the stop happens only when FQL_KTRA("khai_thac") is not "C".
              if (this.ma_bcuoc.SelectedValue.ToString() == "")
              {
                int num2 = (int) MessageBox.Show("Lỗi: chưa chọn bảng cước");
                return;
              }
            }
            catch
            {
              if (lenh.FQL_KTRA("khai_thac") != "C")
              {
                int num = (int) MessageBox.Show("Lỗi: chưa chọn tuyến phát");
                return;
              }
            }
            string b_ngay = chuyen.CNG_CSO(this.ngay_nh.Text);
            object[] objArray = new object[2]
            {
              (object) str1,
              (object) b_ngay
            };
            // b_kq defaults to "1", which means accept. The procedure is called only for a row
            // that is new or low-numbered (so_id blank or below 100000) or that has no customer.
            string b_kq = "1";
            string b_ma_kh = this.gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
            string b_so_id = this.gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
            if (b_so_id == "" || double.Parse(b_so_id) < 100000.0 || b_ma_kh == "")
            {
              // Column 0 of the first result row is the status code and column 1 is a customer
              // code. The row is read without checking that one exists.
              DataTable dataTable = dbsql.Fdt_LKE(objArray, "CPN_KTRA_BP_1");
              b_kq = dataTable.Rows[0][0].ToString();
              b_ma_kh = dataTable.Rows[0][1].ToString();
              // A session so_id_sdbs or a row so_id above 100000 overrides whatever the procedure
              // returned, and the bill is accepted.
              if (double.Parse(this.b_so_id_sdbs) > 100000.0)
                b_kq = "1";
              if (b_so_id != "" && double.Parse(b_so_id) > 100000.0)
                b_kq = "1";
            }
            // When b_nhap_kh is "C", the customer chosen in ten_ctu overwrites ma_kh before the
            // status is acted on.
            if (this.b_nhap_kh == "C")
              this.gr_lke.ActiveRow.Cells["ma_kh"].Value = (object) this.ten_ctu.SelectedRow.Cells["ma"].Text;
            // Codes 0, 3 and 5 show an error and return the cursor to the bill cell. Codes 1, 2
            // and 4 advance. Any other value does nothing.
            switch (b_kq)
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
                int num4 = (int) MessageBox.Show("Lỗi: Chưa giao khách hàng");
                this.cot_act(this.gr_lke, b_cot);
                break;
              // Code 4 fills in the customer returned by the procedure. For units 250 to 255, 610,
              // 611 and 590 it also locks ma_kh, keeps it black on white even when disabled, and
              // adds the customer's name from se.b_dt_ma_kh before the ten_huyen text.
              case "4":
                this.gr_lke.ActiveRow.Cells["ma_kh"].Value = (object) b_ma_kh;
                if (sseKtra.ma_dvi == "250" || sseKtra.ma_dvi == "251" || (sseKtra.ma_dvi == "252" || sseKtra.ma_dvi == "253") || (sseKtra.ma_dvi == "254" || sseKtra.ma_dvi == "255" || (sseKtra.ma_dvi == "610" || sseKtra.ma_dvi == "611")) || sseKtra.ma_dvi == "590")
                {
                  this.ma_kh.Checked = false;
                  this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.Disabled;
                  int index = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", (object) b_ma_kh);
                  this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                  this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;
                  this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                  this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;
                  this.ten_huyen.Text = se.b_dt_ma_kh.Rows[index]["ten"].ToString() + " : " + this.ten_huyen.Text;
                }
                this.next_cell(this.gr_lke, this.b_so_cot);
                break;
              case "5":
                int num5 = (int) MessageBox.Show("Loi: Bill khong hop le");
                this.cot_act(this.gr_lke, b_cot);
                break;
            }
            // This runs after the switch whatever the status was. It applies only when an existing
            // record is being edited and the active row is not the first. Empty fields are then
            // filled from the row above, because in this mode xuong_dong adds no rows and does no
            // copying.
            if (!(this.b_so_id_sdbs != "0"))
              return;
            int index1 = gr.ActiveRow.Index;
            if (index1 <= 0)
              return;
            if (gr.Rows[index1].Cells["pt_tt"].Value.ToString() == "")
              gr.Rows[index1].Cells["pt_tt"].Value = gr.Rows[index1 - 1].Cells["pt_tt"].Value;
            if (gr.Rows[index1].Cells["ng_nhan"].Value.ToString() == "")
              gr.Rows[index1].Cells["ng_nhan"].Value = gr.Rows[index1 - 1].Cells["ng_nhan"].Value;
            // "0.000000" is how an unset weight appears here. That value counts as empty and is
            // replaced by the previous row's weight.
            if (gr.Rows[index1].Cells["kluong"].Value.ToString() == "0.000000")
              gr.Rows[index1].Cells["kluong"].Value = gr.Rows[index1 - 1].Cells["kluong"].Value;
            if (gr.Rows[index1].Cells["ma_kh"].Value.ToString() == "")
              gr.Rows[index1].Cells["ma_kh"].Value = gr.Rows[index1 - 1].Cells["ma_kh"].Value;
            if (gr.Rows[index1].Cells["tinh"].Value.ToString() == "")
              gr.Rows[index1].Cells["tinh"].Value = gr.Rows[index1 - 1].Cells["tinh"].Value;
            if (!(gr.Rows[index1].Cells["loai_bp"].Value.ToString() == ""))
              return;
            gr.Rows[index1].Cells["loai_bp"].Value = gr.Rows[index1 - 1].Cells["loai_bp"].Value;
          }
        }
      }
    }
  }
}
