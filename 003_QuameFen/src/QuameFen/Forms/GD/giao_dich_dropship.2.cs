/*
 * Grid-entry handlers for drop-ship consignment lines: each checks or completes a column of the
 * active row, then calls next_cell to move the cursor. next_cell moves right to the next editable,
 * visible column; past the last one it calls xuong_dong, which goes to the next row or appends a
 * row copied from the current one. Checks depend on the signed-in unit from se.Fse_KTRA, the
 * shared tables on se and stored procedures called through dbsql. While b_so_id_sdbs is "0" rows
 * are added; otherwise xuong_dong only refocuses so_hieu and ktra_bp fills blanks from the row
 * above. Weight and province checks recalculate the main charge through cuoc_chinh1.
 */
using System;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dropship : fnhap
    {
        private void next_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr, int b_so_cot)
        {
            // The active cell's column index is the starting point; only columns to its right and
            // below b_so_cot are searched.
            string b_col_name = gr.ActiveCell.Column.Key;
            int b_col_index = gr.ActiveCell.Column.Index;
            int b_kt = 0;
            for (int i = b_col_index + 1; i < b_so_cot; i++)
            {
                // Column index i is used both for the band-0 column and for the row's cell, so
                // this relies on cell order matching column order in band 0.
                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                {
                    {
                        if (gr.DisplayLayout.Bands[0].Columns[i].Hidden == false)
                        {
                            gr.ActiveRow.Cells[i].Activate();
                            gr.PerformAction(UltraGridAction.EnterEditMode);
                            // Setting i to b_so_cot ends the loop after the first match, so only
                            // one cell is activated.
                            i = b_so_cot;
                            b_kt = 1;
                        }
                    }
                }
            }
            // No editable, visible column remained to the right, so the cursor leaves the row.
            // xuong_dong is always called on gr_lke, whichever grid was passed in.
            if (b_kt == 0)
                xuong_dong(gr_lke);
        }
        private void prev_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr, int b_so_cot)
        {
            // b_so_cot is not read here; the grid's own PrevCell action picks the target cell.
            gr.PerformAction(UltraGridAction.PrevCell);
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }
        private void xuong_dong(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            // Any value other than "0" takes the editing path. No row is added or moved to, and
            // focus goes back to the so_hieu input.
            if (b_so_id_sdbs != "0")
            {
                so_hieu.Focus();
                so_hieu.SelectAll();
            }
            else
            {
                chung_tu_tong(gr_lke);
                gr.DataSource = ultraDataSource1;
                // id stays 0 when there is no active cell, because the failed lookup is caught.
                // Row 0 then serves as the source row.
                int id = 0;
                try
                {
                    id = gr.ActiveCell.Row.Index;
                }
                catch
                {

                }
                // Once row entry starts, these header inputs are disabled, so every line keeps the
                // same header values.
                if (id >= 0)
                {
                    ngay_nh.Enabled = false;
                    ma_bcuoc.Enabled = false;
                    tui_so.Enabled = false;
                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false;
                    tinh_gui.Enabled = false;
                }
                // An existing next row is only moved to. A row is appended and pre-filled only
                // when the current row is the last one.
                if (gr.ActiveRow.HasNextSibling() == true)
                {
                    gr.PerformAction(UltraGridAction.NextRow);
                }
                else if (gr.ActiveRow.HasNextSibling() == false)
                {
                    ultraDataSource1.Rows.Add();

                    // Copies cells by position from index 2 through b_so_cot - 9 inclusive. For
                    // example, with b_so_cot = 20 it copies cells 2 to 11, and cells 0, 1 and the
                    // last eight columns are left alone.
                    for (int i = 2; !(i > b_so_cot - 9); i++)
                    {
                        gr.Rows[id + 1].Cells[i].Value = gr.Rows[id].Cells[i].Value;
                    }
                    // pt_tt and ng_nhan are copied by key, so they carry over even if they lie
                    // outside the positional range. vung_sau, cuoc_bs and cod are reset so
                    // per-item extras do not repeat.
                    gr.Rows[id + 1].Cells["pt_tt"].Value = gr.Rows[id].Cells["pt_tt"].Value;
                    gr.Rows[id + 1].Cells["ng_nhan"].Value = gr.Rows[id].Cells["ng_nhan"].Value;
                    gr.Rows[id + 1].Cells["vung_sau"].Value = "";
                    gr.Rows[id + 1].Cells["cuoc_bs"].Value = "0";
                    gr.Rows[id + 1].Cells["cod"].Value = "0";
                    // A new row gets the current b_id_dong_moi, which is then incremented, so rows
                    // appended one after another get consecutive so_id values.
                    if (gr.Rows[id + 1].Cells["so_id"].Value.ToString() == "")
                    {
                        gr.Rows[id + 1].Cells["so_id"].Value = b_id_dong_moi;
                        b_id_dong_moi++;
                    }
                }
                // Numbering is refreshed after the add, before row id + 1 is activated. Row id + 1
                // is the next sibling when one existed, or the row that was just appended.
                grid2.P_DAT_STT(gr_lke);
                gr.Rows[id + 1].Activate();
                // The cursor returns to so_hieu, the first column checked (by ktra_bp) for each
                // line.
                gr.ActiveRow.Cells["so_hieu"].Activate();
                btnchon.Visible = true;
                b_xoa_dong = "C";
                if (gr.ActiveCell.Value.ToString() =="")
                {
                    try
                    {
                        gr.ActiveCell.Value = loc_so(gr.Rows[id].Cells["so_hieu"].Text);
                        gr.ActiveCell.Value = "";
                    }
                    catch
                    {
                    }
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
            // The bill text is trimmed before every check. It must pass the ASCII test, or nothing
            // else runs.
            String b_kq = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            if (kytu.P_KTRA_ASCII(b_kq) == false)
            {
                MessageBox.Show("Sai ký tự bill");
                return;
            }

            se.se_nsd b_dt_nsd = se.Fse_KTRA();
            // The format rule applies only to units 610, 611 and 590, and not to bills whose first
            // character is A or a.
            if(b_kq != "" && (b_dt_nsd.ma_dvi=="610" || b_dt_nsd.ma_dvi=="611" || b_dt_nsd.ma_dvi == "590"))
            {
                if (b_kq.Substring(0,1).ToUpper() == "A")
                {
                }
                else
                {
                    if (b_kq.Length != 8)
                    {
                        MessageBox.Show("lỗi:Bill không hợp lệ");
                        return;
                    }
                    try
                    {
                        // Check digit: the number in characters 2 to 7, modulo 7, must equal the
                        // eighth character. For B1234564, 123456 % 7 = 4, so it passes; B1234565
                        // would fail. Bills that do not parse show the exception text and continue
                        // to the later checks.
                        int dk_gan = Int32.Parse(b_kq.Substring(1, 6));
                        int dk_ktra = Int32.Parse(b_kq.Substring(7, 1));
                        int dkk = dk_gan % 7;
                        if (dkk != dk_ktra)
                        {
                            MessageBox.Show("lỗi:Bill không hợp lệ");
                            return;
                        }
                    }
                    catch(Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }

                }
            }
            // An empty bill is not checked further. It advances only when chk_bill_td is ticked,
            // and otherwise the cursor stays.
            if (b_kq == "") {
                if (chk_bill_td.Checked == true)
                    next_cell(gr_lke, b_so_cot);
                return;
            } 
            int b_kt = 0;
            // The active row always matches itself once, so a count above 1 means another row
            // holds the same bill. The duplicate is then cleared in the active row.
            for (int i = 0; i < gr.Rows.Count; i++)
            {
                if (gr.Rows[i].Cells[b_cot].Text.ToString() == b_kq)
                {
                    b_kt = b_kt + 1;
                }
            }
            if (b_kt > 1)
            {
                MessageBox.Show("Trùng số hiệu");
                int b_row = gr.ActiveRow.Index;
                gr.Rows[b_row].Cells[b_cot].Value = "";
                return;
            }
            try
            {
                // An empty selection is an error. A null selection throws, and the error is then
                // shown only when lenh.FQL_KTRA("khai_thac") is not "C".
                if (ma_bcuoc.SelectedValue.ToString() == "")
                {
                    MessageBox.Show("Lỗi: chưa chọn bảng cước");
                    return;
                }
            } catch
            {
               if (lenh.FQL_KTRA("khai_thac") != "C")
                {
                    MessageBox.Show("Lỗi: chưa chọn tuyến phát");
                    return;
                }
            }
            string b_ng_giao = "";
            b_ng_giao = chuyen.CNG_CSO(ngay_nh.Text); 
            Object[] b_mang = new Object[] { b_kq, b_ng_giao };

            string b_loai_lay_ds = "1";
            string b_ma_kh_tg = "";
            b_ma_kh_tg = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
            string b_so_id_kt = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
            // The server lookup runs only when the row has no so_id, an so_id below 100000, or no
            // customer. Otherwise b_loai_lay_ds stays "1" and the bill is accepted.
            if (b_so_id_kt == "" || double.Parse(b_so_id_kt) < 100000 || b_ma_kh_tg=="")
            {
                // CPN_KTRA_BP_1 receives the bill and the converted entry date. Column 0 of the
                // first row gives the result code used by the switch below, and column 1 gives a
                // customer code.
                DataTable b_dtb = dbsql.Fdt_LKE(b_mang, "CPN_KTRA_BP_1");
                b_loai_lay_ds = b_dtb.Rows[0][0].ToString();
                b_ma_kh_tg = b_dtb.Rows[0][1].ToString();
                // When b_so_id_sdbs is above 100000, the server's code is replaced with "1", so
                // the bill is accepted whatever the server returned.
                if (double.Parse(b_so_id_sdbs) > 100000)
                    b_loai_lay_ds = "1";
            }
            // This runs before the switch, so in case "4" the server's customer code overwrites
            // the one taken from ten_ctu.
            if(b_nhap_kh =="C")
                gr_lke.ActiveRow.Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;
            // Codes 0, 3 and 5 show a message and put the cursor back on the bill cell. Codes 1, 2
            // and 4 advance. Any other code does neither.
            switch (b_loai_lay_ds)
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
                    gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_tg;
                    // For these units, the customer from the server is fixed. The ma_kh column is
                    // made read-only, is given black-on-white colours even when disabled, and the
                    // customer's name is put in front of the ten_huyen text.
                    if (b_dt_nsd.ma_dvi == "250" || b_dt_nsd.ma_dvi == "251" || b_dt_nsd.ma_dvi == "252" || b_dt_nsd.ma_dvi == "253" || b_dt_nsd.ma_dvi == "254" || b_dt_nsd.ma_dvi == "255" || b_dt_nsd.ma_dvi == "610" || b_dt_nsd.ma_dvi == "611" || b_dt_nsd.ma_dvi == "590")
                    {
                        ma_kh.Checked = false;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                        int b_row = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh_tg);
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;
                        ten_huyen.Text = se.b_dt_ma_kh.Rows[b_row]["ten"].ToString() + " : " + ten_huyen.Text;
                    }
                    next_cell(gr_lke, b_so_cot);
                    break;
                case "5":
                    MessageBox.Show("Loi: Bill khong hop le");
                    cot_act(gr_lke, b_cot);
                    break;
            }
            // Editing path: for rows after the first, blank fields are filled from the row above.
            // Weights count as blank only when their text is exactly "0.000000".
            if (b_so_id_sdbs != "0")
            {
                int b_row = gr.ActiveRow.Index;
                if (b_row > 0)
                {
                    if (gr.Rows[b_row].Cells["pt_tt"].Value.ToString() == "")
                    {
                        gr.Rows[b_row].Cells["pt_tt"].Value = gr.Rows[b_row - 1].Cells["pt_tt"].Value;
                    }
                    if (gr.Rows[b_row].Cells["ng_nhan"].Value.ToString() == "")
                    {
                        gr.Rows[b_row].Cells["ng_nhan"].Value = gr.Rows[b_row - 1].Cells["ng_nhan"].Value;
                    }
                    if (gr.Rows[b_row].Cells["kluong_qd"].Value.ToString() == "0.000000")
                    {
                        gr.Rows[b_row].Cells["kluong_qd"].Value = gr.Rows[b_row - 1].Cells["kluong_qd"].Value;
                    }
                    if (gr.Rows[b_row].Cells["kluong"].Value.ToString() == "0.000000")
                    {
                        gr.Rows[b_row].Cells["kluong"].Value = gr.Rows[b_row - 1].Cells["kluong"].Value;
                    }
                    if (gr.Rows[b_row].Cells["ma_kh"].Value.ToString() == "")
                    {
                        gr.Rows[b_row].Cells["ma_kh"].Value = gr.Rows[b_row - 1].Cells["ma_kh"].Value;
                    }
                    if (gr.Rows[b_row].Cells["tinh"].Value.ToString() == "")
                    {
                        gr.Rows[b_row].Cells["tinh"].Value = gr.Rows[b_row - 1].Cells["tinh"].Value;
                    }
                    if (gr.Rows[b_row].Cells["loai_bp"].Value.ToString() == "")
                    {
                        gr.Rows[b_row].Cells["loai_bp"].Value = gr.Rows[b_row - 1].Cells["loai_bp"].Value;
                    }
                }
            }
        }
        private void ktra_kh(UltraGrid gr, string b_cot)
        {
            se.se_nsd b_ds_nsd = se.Fse_KTRA();
            String b_kq = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // Input such as "ABC-name" is cut at the first hyphen to "ABC". The code is written
            // back to the cell and kept in b_ma_kh_spx.
            if (b_kq.IndexOf("-") > -1)
            {
                b_kq = b_kq.Substring(0, b_kq.IndexOf("-"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_kq;
                b_ma_kh_spx = b_kq;
            }
            String b_so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            String b_so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            if (b_ds_nsd.ma_dvi == "631")
            {
                // For unit 631, six-character codes starting with KG or VT are accepted as they
                // are. Any other code found in the customer table, at a row index above 0, is
                // refused, and the message shows that row's mo_ta.
                if (b_kq.Length == 6 && (b_kq.Substring(0, 2) == "KG" || b_kq.Substring(0, 2) == "VT"))
                { }
                else
                {
                    int bprow = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", (b_kq));
                    if (bprow > 0)
                    {
                        MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:"
                            + se.b_dt_ma_kh.Rows[bprow]["mo_ta"].ToString());
                        return;
                    }
                }
            }
            if (b_ds_nsd.ma_dvi == "520")
            {
                try
                {
                    Object[] b_mang_kt = new Object[] { b_so_hieu ,b_kq};
                    DataTable ds = dbsql.Fdt_LKE(b_mang_kt, "CPN_KTRA_BP_KH");
                    // Unit 520 is refused when the server returns "0" for this bill and customer
                    // on a row without so_id. Errors from the lookup are ignored and the check
                    // passes.
                    if (ds.Rows[0][0].ToString() == "0" & b_so_id =="")
                    {
                        MessageBox.Show("Lỗi: Trùng bill khách hàng " + b_kq);
                        return;
                    }
                }
                catch
                {

                }
                if (b_so_id_sdbs != "0")
                {
                    int krow = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_kq);
                    ten_ctu.Text = se.b_dt_ma_kh.Rows[krow]["ten_tat"].ToString();
                }
            }
            Object[] b_mang = new Object[] { b_kq };
            if (b_ds_nsd.ma_dvi != "520")
            {
                // For other units, the dr_phong dropdown lists the departments in se.b_dt_phong_kh
                // for this customer, with the ma_kh column removed.
                DataTable b_ds = bang.Fdt_LOC(se.b_dt_phong_kh, "ma_kh", b_kq);
                bang.P_BO_COT(ref b_ds, "ma_kh");
                dr_phong.DataSource = b_ds;
                dr_phong.DisplayMember = "ma";
                dr_phong.ValueMember = "ten";
            }
            else
            {
                // For unit 520, the customer table is loaded on first use. It is copied before
                // reshaping, so the ref calls to the bang helpers do not change the shared
                // se.b_dt_ma_kh.
                if(se.b_dt_ma_kh.Rows.Count<1)
                {
                    se.b_dt_ma_kh =dbsql.Fdt_LKE("CPN_MA_KH_DS");
                }
                DataTable ds = se.b_dt_ma_kh.Copy();
                bang.P_BO_HANG(ref ds, "loai", "1");
                bang.P_BO_COT(ref ds, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                bang.P_DOI_VTRI(ref ds, "ma", "ten");
                dr_phong.DataSource = ds;
                dr_phong.DisplayMember = "ma";
                dr_phong.ValueMember = "ten";
            }

            // A code missing from the customer table leaves b_ok empty. Both blocks below then
            // throw when they read Rows[0].
            DataTable b_ok = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", b_kq);
            
            try
            {
                // A non-blank giaonhan value on the customer record becomes the row's ng_nhan. A
                // missing customer is ignored here.
                if (b_ok.Rows[0]["giaonhan"].ToString().Trim() != "")
                    gr.ActiveRow.Cells["ng_nhan"].Value = b_ok.Rows[0]["giaonhan"].ToString();
            }
            catch { }
           
            try
            {
                // ten_kh is filled from the customer record only for units not in this list.
                // ten_huyen always shows the name.
                if (b_ds_nsd.ma_dvi != "210" 
                    && b_ds_nsd.ma_dvi != "631"  && b_ds_nsd.ma_dvi != "740"
                    && b_ds_nsd.ma_dvi != "741" && b_ds_nsd.ma_dvi != "730" && b_ds_nsd.ma_dvi != "170" && b_ds_nsd.ma_dvi != "171" 
                    && b_ds_nsd.ma_dvi != "172" && b_ds_nsd.ma_dvi != "680" && b_ds_nsd.ma_dvi != "681" && b_ds_nsd.ma_dvi != "682"
                    && b_ds_nsd.ma_dvi != "683" && b_ds_nsd.ma_dvi != "685" && b_ds_nsd.ma_dvi != "685" && b_ds_nsd.ma_dvi != "686"
                    && b_ds_nsd.ma_dvi != "687" && b_ds_nsd.ma_dvi != "688" && b_ds_nsd.ma_dvi != "689" && b_ds_nsd.ma_dvi != "690"
                    && b_ds_nsd.ma_dvi != "691" && b_ds_nsd.ma_dvi != "694" && b_ds_nsd.ma_dvi != "760" && b_ds_nsd.ma_dvi != "180"
                    && b_ds_nsd.ma_dvi != "181" && b_ds_nsd.ma_dvi != "182" && b_ds_nsd.ma_dvi != "183" && b_ds_nsd.ma_dvi != "184"
                    && b_ds_nsd.ma_dvi != "110" && b_ds_nsd.ma_dvi != "120" && b_ds_nsd.ma_dvi != "141" && b_ds_nsd.ma_dvi != "144"
                    && b_ds_nsd.ma_dvi != "140" && b_ds_nsd.ma_dvi != "150" && b_ds_nsd.ma_dvi != "280" && b_ds_nsd.ma_dvi != "260"
                    && b_ds_nsd.ma_dvi != "300" && b_ds_nsd.ma_dvi != "310" && b_ds_nsd.ma_dvi != "320" && b_ds_nsd.ma_dvi != "330"
                    && b_ds_nsd.ma_dvi != "350" && b_ds_nsd.ma_dvi != "642" && b_ds_nsd.ma_dvi != "380" && b_ds_nsd.ma_dvi != "390"
                    && b_ds_nsd.ma_dvi != "400" && b_ds_nsd.ma_dvi != "290" && b_ds_nsd.ma_dvi != "420" && b_ds_nsd.ma_dvi != "430"
                    && b_ds_nsd.ma_dvi != "440" && b_ds_nsd.ma_dvi != "460" && b_ds_nsd.ma_dvi != "500" && b_ds_nsd.ma_dvi != "220"
                    && b_ds_nsd.ma_dvi != "340" && b_ds_nsd.ma_dvi != "660" && b_ds_nsd.ma_dvi != "550" && b_ds_nsd.ma_dvi != "510"
                    && b_ds_nsd.ma_dvi != "511" && b_ds_nsd.ma_dvi != "512" && b_ds_nsd.ma_dvi != "513" && b_ds_nsd.ma_dvi != "580"
                    && b_ds_nsd.ma_dvi != "240" && b_ds_nsd.ma_dvi != "590" && b_ds_nsd.ma_dvi != "570" && b_ds_nsd.ma_dvi != "360"
                    && b_ds_nsd.ma_dvi != "100" && b_ds_nsd.ma_dvi != "820"
                    && b_ds_nsd.ma_dvi != "480")
                {
                    gr.ActiveRow.Cells["ten_kh"].Value = b_ok.Rows[0]["ten"].ToString();
                }
                ten_huyen.Text = b_ok.Rows[0]["ten"].ToString();
                next_cell(gr, b_so_cot);
            }
            catch (Exception)
            {
                // An unknown customer skips the name fill and the advance. Only unit 210 then
                // jumps to the tinh column; other units leave the cursor on the customer cell.
                if (b_ds_nsd.ma_dvi == "210")
                {
                    gr_lke.ActiveRow.Cells["tinh"].Activate();
                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
        }
        private void ktra_ttoan(UltraGrid gr, string b_cot)
        {
            se.se_nsd b_ds_nsd = se.Fse_KTRA();
            // b_kq keeps the value as entered. The switch below may reset the cell to "C", but the
            // "N" branch is still decided from the original entry.
            String b_kq = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
            string b_ma_bcuc = "";
            try
            {
                b_ma_bcuc = ma_bcuoc.SelectedValue.ToString();
            }
            catch
            {

            }
            string b_mg = "0";
            // Only C, T and P are kept. Any other entry, N included, is stored as "C".
            switch (b_kq)
            {
                case "C":
                    break;
                case "T":
                    break;
                case "P":
                    break;
                default:
                    gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
                    break;
            }
            if (b_kq == "N")
            {
                // For N, the note must start with "Thu <amount>;" built from tien_hd. If the note
                // lacks it, the text is put before the existing note, except for unit 150.
                string b_gchu = "Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + ";";
                if (!(gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString()).Contains(b_gchu))
                {
                    if (b_ds_nsd.ma_dvi == "150")
                    {

                    }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_gchu + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                }
                else
                {
                    // If the note already has the tien_hd text, the whole note is replaced with
                    // the total of tien_hd and cuoc_cod. For example, 100000 + 20000 becomes "Thu
                    // " plus CH_CSO("120000") plus ";". Units 150 and 550 keep their note.
                    string b_gchu_1 = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                    b_gchu_1 = b_gchu_1.Replace(b_gchu, "");
                    double b_la_tong = chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + (chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString()));
                    b_gchu = "Thu " + chuyen.CH_CSO(b_la_tong.ToString()) + ";";
                    if (b_ds_nsd.ma_dvi == "150" || b_ds_nsd.ma_dvi == "550")
                    {
                    }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_gchu;
                }

            }
            next_cell(gr, b_so_cot);
        }
        private void ktra_kluong(UltraGrid gr, string b_cot)
        {
            se.se_nsd b_ds_nsd = se.Fse_KTRA();
            String b_kq = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
            // An empty or "0" converted weight takes the actual weight, so kluong_qd always has a
            // value before the charge is calculated.
            if (b_kq == "" || b_kq == "0")
                gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();
            // For rows with status Treo, the charge is not recalculated and the cursor always
            // advances.
            if (trang_thai.Text == "Treo")
            {
                next_cell(gr, b_so_cot);
                return;
            }
            try
            {
                if (trang_thai.Text == "Treo")
                {
                    next_cell(gr, b_so_cot);
                    return;
                }
                if (b_ds_nsd.ma_dvi != "631")
                {

                    // The main charge is recalculated before the checks that follow, and every
                    // unit except 631 reaches this call.
                    cuoc_chinh1();
                    string b_ma_khach = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (b_ds_nsd.ma_dvi == "250" && (b_ma_khach == "TTHY"
                        || b_ma_khach == "TTCM" || b_ma_khach == "TTHCM" || b_ma_khach == "TTBG" || b_ma_khach == "TTBN"))
                    {
                        next_cell(gr, b_so_cot);
                        return;
                    }

                    // For unit 250 with the listed customers, and for units 510 to 512, the cursor
                    // advances even if no charge was calculated.
                    if (b_ds_nsd.ma_dvi == "510" || b_ds_nsd.ma_dvi == "511" || b_ds_nsd.ma_dvi == "512")
                    {
                        next_cell(gr, b_so_cot);
                        return;
                    }
                    // Otherwise the cursor moves on only when cuoc_chinh came out above zero, and
                    // stays on the weight when it did not.
                    if (chuyen.OBJ_N( gr_lke.ActiveRow.Cells["cuoc_chinh"].Value) > 0)
                    {
                        next_cell(gr, b_so_cot);
                    }
                }
                else
                {
                    next_cell(gr, b_so_cot);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the recalculation is shown as a weight error, and the cursor
                // stays where it is.
                MessageBox.Show("lỗi: khối lượng " + ex.Message);
            }
        }
        private void ktra_so_kien(UltraGrid gr, string b_cot)
        {
            // Number of pieces is not checked. The cursor just moves on.
            next_cell(gr, b_so_cot);
        }
        private void ktra_tinh(UltraGrid gr, string b_cot)
        {
            // An empty currency becomes USD. When tn_qt is hidden, that makes P_KTRA_QT the check
            // used.
            if (ma_nt.Text == "")
            {
                ma_nt.Text = "USD";
            }
            se.se_nsd b_dt_ds = se.Fse_KTRA();
            // A visible tn_qt decides the check: "TN" uses P_KTRA_TN and anything else uses
            // P_KTRA_QT. When tn_qt is hidden, only VND leads to P_KTRA_TN.
            if (tn_qt.Visible == true)
            {
                if (tn_qt.Text == "TN")
                {
                    P_KTRA_TN(gr, b_cot);
                }
                else
                {
                    P_KTRA_QT(gr, b_cot);
                }
            }
            else
            {
                if (ma_nt.Text == "VND")
                {
                    P_KTRA_TN(gr, b_cot);
                }
                else
                {
                    P_KTRA_QT(gr, b_cot);
                }
            }
            // The charge is recalculated after either province check, whether or not the province
            // was accepted.
            cuoc_chinh1();
        }
        private void P_GET_QUANHUYEN(UltraGrid gr, string b_cot)
        {
            String b_huyen = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            DataTable b_dt_tinh_hüyen = new DataTable();
            // The cell text is passed to CPN_HUYEN_BY_MATINH as a province code. dr_quan_huyen
            // shows the ten column and stores the ma column.
            b_dt_tinh_hüyen = dbsql.Fdt_LKE(b_huyen, "CPN_HUYEN_BY_MATINH");
            dr_quan_huyen.DataSource = b_dt_tinh_hüyen;
            dr_quan_huyen.DisplayMember = "ten";
            dr_quan_huyen.ValueMember = "ma";
        }
        private void P_KTRA_TN(UltraGrid gr, string b_cot)
        {
                    String b_tinh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                    // The lookup is done on the upper-cased input, so "ab" is looked up as "AB" in
                    // the ma_tinh column.
                    int krow = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", b_tinh.ToUpper());
                    if (krow >= 0)
                    {
                        b_tinh = se.b_dt_tinh.Rows[krow]["ma"].ToString();
                        // On a match, the row's ma value, not the typed text, is written to
                        // ma_tinh. ten_huyen shows the province name with a hint for entering 0 or
                        // 1.
                        gr.ActiveRow.Cells["ma_tinh"].Value = b_tinh;
                        ten_huyen.Text = se.b_dt_tinh.Rows[krow]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";
                        // The cursor advances only when b_enter is set. Otherwise it stays on the
                        // province cell.
                        if (b_enter)
                        {
                            next_cell(gr, b_so_cot);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Tỉnh chưa khai báo");
                        // An unknown province leaves the cursor on the tinh cell without entering
                        // edit mode.
                        gr_lke.ActiveRow.Cells["tinh"].Activate();
                    }
        }
    }
}
