using Cthuvien;
using System;
using System.Data;

using System.Windows.Forms;
using System.Drawing;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;

using System.Data.OleDb;
using static Cthuvien.se;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_850 : Cthuvien.fnhap
    {

        private void gr_xem(UltraGrid gr, string b_col)
        {


            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                // In this mode the data source is reset to one empty row on every pass of the
                // loop, and only b_col is made editable.
                if (b_sua == 2)
                {
                    ultraDataSource1.Rows.Clear();
                    ultraDataSource1.Rows.Add();
                    gr.DataSource = ultraDataSource1;
                    gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Activation.AllowEdit;
                    gr.PerformAction(UltraGridAction.EnterEditMode);
                }
                else gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.Disabled;


            }


        }
        private void gr_nhap(UltraGrid gr, string b_col)
        {
            // The logged-in user becomes the default receiver on the first row.
            se_nsd sd = Fse_KTRA();

            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
            }
            try
            {
                // Any failure setting the dropdown style (for example a missing pt_tt column) is
                // ignored.
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = ColumnStyle.DropDownList;
            }
            catch
            {
            }


            {
                ultraDataSource1.Rows.Clear();
                ultraDataSource1.Rows.Add();
                gr.DataSource = ultraDataSource1;

                gr.Rows[0].Cells[b_col].Activate();
                // so_id comes from a counter kept on the form and is bumped after each use, so
                // every new row gets a distinct id.
                gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;

                b_id_dong_moi++;
                // These are the defaults for the first row. Later rows copy their values from the
                // row above in xuong_dong.
                gr.ActiveRow.Cells["loai_bp"].Value = "1";
                gr.ActiveRow.Cells["huyen"].Value = "0";
                gr.ActiveRow.Cells["pt_tt"].Value = "C";
                gr.ActiveRow.Cells["stt"].Value = "1";
                gr.ActiveRow.Cells["ng_nhan"].Value = sd.nsd;


            }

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
            // These columns are calculated or filled from lookups, so they are locked after the
            // loop above opened every column.
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;





        }
        private void gr_sua(UltraGrid gr)
        {



            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = ColumnStyle.DropDownList;

                    // ma_kh stays editable in edit mode only when the CPN/NBO/M permission returns
                    // "C".
                    if (gr.DisplayLayout.Bands[0].Columns[i].Key == "ma_kh") { if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C") { gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit; } }
                }
                catch
                {
                }
            }



            gr.PerformAction(UltraGridAction.EnterEditMode);





        }
        private void next_cell(UltraGrid gr, int b_so_cot)
        {

            // Searches only the columns after the active one, up to b_so_cot, for the first one
            // that is both editable and visible.
            int b_so = gr.ActiveCell.Column.Index;
            int b = 0;

            for (int PM = b_so + 1; PM < b_so_cot; PM++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[PM].CellActivation == Activation.AllowEdit)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[PM].Hidden == false)
                    {

                        gr.ActiveRow.Cells[PM].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode);

                        // Setting PM to the bound ends the loop after the first match. b records
                        // that a cell was found.
                        PM = b_so_cot;
                        b = 1;
                    }

                }


            }
            // No editable cell remains to the right, so the entry moves down to the next row,
            // creating it if needed.
            if (b == 0) xuong_dong(gr_lke);


        }
        private void prev_cell(UltraGrid gr, int b_so_cot)
        {
            gr.PerformAction(UltraGridAction.NextCell);
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }







        private void xuong_dong(UltraGrid gr)
        {


            // A value other than "0" means an existing document is being edited. No rows are added
            // in that case, and focus returns to the bill number box.
            if (b_so_id_sdbs != "0")
            {
                so_hieu.Focus(); so_hieu.SelectAll();
            }
            else
            {

                chung_tu_tong(gr_lke);
                gr.DataSource = ultraDataSource1;


                // b4 stays 0 when there is no active cell, because the exception is swallowed.
                int b4 = 0;
                try
                {
                    b4 = gr.ActiveCell.Row.Index;
                }
                catch
                {

                }



                // Once any row is entered, the header fields are locked so every row shares the
                // same date, rate table, bag, currency, unit and sending province.
                if (b4 >= 0)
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

                    gr.PerformAction(UltraGridAction.NextRow);
                }
                else
                {
                    if (!gr.ActiveRow.HasNextSibling())
                    {
                        // A new last row inherits type, customer, province, address, weight,
                        // district, payment and receiver from the row above. Extra charge and COD
                        // start at "0" and vung_sau starts empty.
                        ultraDataSource1.Rows.Add();
                        gr.Rows[b4 + 1].Cells["loai_bp"].Value = gr.Rows[b4].Cells["loai_bp"].Value;
                        gr.Rows[b4 + 1].Cells["ma_kh"].Value = gr.Rows[b4].Cells["ma_kh"].Value;
                        gr.Rows[b4 + 1].Cells["tinh"].Value = gr.Rows[b4].Cells["tinh"].Value;
                        gr.Rows[b4 + 1].Cells["dchi"].Value = gr.Rows[b4].Cells["dchi"].Value;
                        gr.Rows[b4 + 1].Cells["kluong"].Value = gr.Rows[b4].Cells["kluong"].Value;
                        gr.Rows[b4 + 1].Cells["huyen"].Value = gr.Rows[b4].Cells["huyen"].Value;
                        gr.Rows[b4 + 1].Cells["pt_tt"].Value = gr.Rows[b4].Cells["pt_tt"].Value;
                        gr.Rows[b4 + 1].Cells["ng_nhan"].Value = gr.Rows[b4].Cells["ng_nhan"].Value;
                        gr.Rows[b4 + 1].Cells["vung_sau"].Value = "";
                        gr.Rows[b4 + 1].Cells["cuoc_bs"].Value = "0";
                        gr.Rows[b4 + 1].Cells["cod"].Value = "0";

                        // so_id is assigned from the running counter only when the new row has
                        // none, so existing ids are never overwritten.
                        if (gr.Rows[b4 + 1].Cells["so_id"].Value.ToString() == "")
                        {
                            gr.Rows[b4 + 1].Cells["so_id"].Value = b_id_dong_moi;
                            b_id_dong_moi++;
                        }

                    }

                }

                // Row sequence numbers are renumbered before moving, so the new row is numbered
                // too.
                Cthuvien.grid2.P_DAT_STT(gr_lke);

                gr.Rows[b4 + 1].Activate();
                gr.ActiveRow.Cells["so_hieu"].Activate();
                btnchon.Visible = true;
                b_xoa_dong = "C";

                if (gr.ActiveCell.Value.ToString() == "")
                {
                   
                    try
                    {

                        // The cell is given the filtered previous bill number and then cleared.
                        // Any failure in loc_so is ignored and the cell stays empty.
                        gr.ActiveCell.Value = loc_so(gr.Rows[b4].Cells["so_hieu"].Text);
                        gr.ActiveCell.Value = "";
                    }
                    catch { }


                }
                gr.PerformAction(UltraGridAction.EnterEditMode);




            }

        }

        private void cot_act(UltraGrid b_gr, string b_cot)
        {
            try
            {
                // With no active row this throws, and the cursor falls back to the same column on
                // the first row.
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


            string b_so = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();




            if (kytu.P_KTRA_ASCII(b_so) == false)
            {
                MessageBox.Show("Sai ký tự bill");
                return;
            }
            se_nsd sd = Fse_KTRA();
            if (b_so != "" && ((sd.ma_dvi == "610") || sd.ma_dvi == "611" || sd.ma_dvi == "590"))
            {
                if (b_so.Substring(0, 1).ToUpper() == "A")
                {
                }
                else
                {
                    // Bills starting with "A" skip both the length and the check-digit tests;
                    // every other bill must be exactly 8 characters.
                    if (b_so.Length != 8)
                    {
                        MessageBox.Show("lỗi:Bill không hợp lệ");
                        return;
                    }
                    try
                    {
                        // Check digit for these units: the six characters after the first are read
                        // as a number and its remainder mod 7 must equal the eighth character.
                        // Example: "X1234564" passes, since 123456 % 7 = 4. Non-digits there make
                        // Parse throw, and the message is shown but checking carries on.
                        int b1 = Int32.Parse(b_so.Substring(1, 6));
                        int b2 = Int32.Parse(b_so.Substring(7, 1));
                        int b3 = b1 % 7;

                        if (b3 != b2)
                        {
                            MessageBox.Show("lỗi:Bill không hợp lệ");
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);

                    }
                }
            }
            if (b_so == "")
            {

                if (chk_bill_td.Checked == false) return;

                next_cell(gr_lke, b_so_cot);
                return;
            }

            int b_dem = 0;
            // ktra trung ma

            for (int PM = 0; PM < gr.Rows.Count; PM++)
            {
                if (gr.Rows[PM].Cells[b_cot].Text.ToString() == b_so)
                {
                    b_dem = b_dem + 1;
                }

            }
            // The active row always matches itself, so a count above 1 means another row already
            // holds this number. The cell is cleared so the duplicate is never kept.
            if (b_dem > 1) { MessageBox.Show("Trùng số hiệu"); int b4 = gr.ActiveRow.Index; gr.Rows[b4].Cells[b_cot].Value = ""; return; }


            try
            {
                // A null SelectedValue throws here, and the catch then applies the route check
                // instead of the rate table check.
                if (ma_bcuoc.SelectedValue.ToString() == "")
                {
                    MessageBox.Show("Lỗi: chưa chọn bảng cước");
                    return;
                }
            }
            catch
            {
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") != "C")
                {
                    MessageBox.Show("Lỗi: chưa chọn tuyến phát");
                    return;
                }
            }

            string sc_day = "";

            sc_day = Cthuvien.chuyen.CNG_CSO(ngay_nh.Text);



            object[] pr = new object[] { b_so, sc_day };

            string b_dkien = "1";
            string b_ma_kh = "";
            b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
            string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
            // The database lookup runs only for rows with no so_id, an so_id below 100000, or no
            // customer. Otherwise b_dkien stays "1" and the row simply moves on.
            if (((b_so_id == "") || double.Parse(b_so_id) < 100000) || b_ma_kh == "")
            {
                DataTable dt = Cthuvien.dbsql.Fdt_LKE(pr, "CPN_KTRA_BP_1");

                // Column 0 is the bill status code and column 1 the customer the bill was issued
                // to. An empty result throws here, since row 0 is read directly.
                b_dkien = dt.Rows[0][0].ToString(); b_ma_kh = dt.Rows[0][1].ToString();
                // In edit mode (b_so_id_sdbs above 100000), or for a row whose so_id is already
                // above 100000, a "used" status from the database is overridden to "1".
                if (double.Parse(b_so_id_sdbs) > 100000) b_dkien = "1";
                if (b_so_id != "" && double.Parse(b_so_id) > 100000) b_dkien = "1";
            }




            if (b_nhap_kh == "C") gr_lke.ActiveRow.Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;
            Boolean cco;
            // "0" and "3" and "5" reject the bill and put the cursor back on it. "1" and "2"
            // accept it. "4" accepts it and forces the customer to the one returned by the
            // database.
            switch (b_dkien)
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
                    gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh;
                    if ((sd.ma_dvi != "250") && (sd.ma_dvi != "251") && (sd.ma_dvi != "252") && (sd.ma_dvi != "253") && (sd.ma_dvi != "254") && (sd.ma_dvi != "255") && (sd.ma_dvi != "610") && (sd.ma_dvi != "611") && sd.ma_dvi != "590")
                    {

                        cco = false;
                    }
                    else
                    {
                        cco = true;
                    }

                    // For these units the customer taken from the bill is locked in its column,
                    // with colours set so the locked cell still reads as normal. The customer name
                    // is prefixed to ten_huyen.
                    if (cco == true)
                    {
                        ma_kh.Checked = false;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                        int pt = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma_kh);
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;

                        ten_huyen.Text = Cthuvien.se.b_dt_ma_kh.Rows[pt]["ten"].ToString() + " : " + ten_huyen.Text;
                    }


                    next_cell(gr_lke, b_so_cot);
                    break;

                case "5":
                    MessageBox.Show("Loi: Bill khong hop le");
                    cot_act(gr_lke, b_cot);
                    break;



            }
            // In edit mode, blank carry-over fields on this row are filled from the row above.
            // kluong counts as blank when its text is "0.000000". Row 0 has no row above, so it is
            // skipped.
            if (b_so_id_sdbs != "0")
            {
                int iu = gr.ActiveRow.Index;
                if (iu > 0)
                {
                    if (gr.Rows[iu].Cells["pt_tt"].Value.ToString() == "")
                    {
                        gr.Rows[iu].Cells["pt_tt"].Value = gr.Rows[iu - 1].Cells["pt_tt"].Value;
                    }
                    if (gr.Rows[iu].Cells["ng_nhan"].Value.ToString() == "")
                    {
                        gr.Rows[iu].Cells["ng_nhan"].Value = gr.Rows[iu - 1].Cells["ng_nhan"].Value;
                    }
                    if (gr.Rows[iu].Cells["kluong"].Value.ToString() == "0.000000")
                    {
                        gr.Rows[iu].Cells["kluong"].Value = gr.Rows[iu - 1].Cells["kluong"].Value;
                    }
                    if (gr.Rows[iu].Cells["ma_kh"].Value.ToString() == "")
                    {
                        gr.Rows[iu].Cells["ma_kh"].Value = gr.Rows[iu - 1].Cells["ma_kh"].Value;
                    }
                    if (gr.Rows[iu].Cells["tinh"].Value.ToString() == "")
                    {
                        gr.Rows[iu].Cells["tinh"].Value = gr.Rows[iu - 1].Cells["tinh"].Value;
                    }
                    if (gr.Rows[iu].Cells["loai_bp"].Value.ToString() == "")
                    {
                        gr.Rows[iu].Cells["loai_bp"].Value = gr.Rows[iu - 1].Cells["loai_bp"].Value;
                    }



                }
            }
        }

        private void ktra_kh(UltraGrid gr, string b_cot)
        {
            se_nsd sd = Fse_KTRA();

            string b_ma_kh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // A value typed as "code--name" keeps only the part before "--", and the cleaned code
            // is written back to the cell.
            if (b_ma_kh.IndexOf("--") != -1)
            {
                b_ma_kh = b_ma_kh.Substring(0, b_ma_kh.IndexOf("--"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh;
                b_ma_kh_spx = b_ma_kh;
            }
            string b_so = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            string b_so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            if (sd.ma_dvi == "631")
            {
                // Unit 631 accepts six-character codes starting with KG or VT without this check.
                // Other codes found in the customer table are refused, and the message shows that
                // row's mo_ta.
                if ((b_ma_kh.Length == 6) && (b_ma_kh.Substring(0, 2) == "KG" || b_ma_kh.Substring(0, 2) == "VT"))
                {
                }
                else
                {
                    int gn_cu = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma_kh);
                    if (gn_cu > 0)
                    {
                        MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" + Cthuvien.se.b_dt_ma_kh.Rows[gn_cu]["mo_ta"].ToString());
                        return;
                    }
                }
            }
            if (sd.ma_dvi == "520")
            {
                try
                {
                    object[] p = new object[] { b_so, b_ma_kh };
                    DataTable dt = Cthuvien.dbsql.Fdt_LKE(p, "CPN_KTRA_BP_KH");

                    // A "0" from the database rejects the bill for this customer, but only on rows
                    // that have no so_id yet. Lookup errors are ignored.
                    if ((dt.Rows[0][0].ToString() == "0") & (b_so_id == ""))
                    {
                        MessageBox.Show("Lỗi: Trùng bill khách hàng " + b_ma_kh);
                        return;
                    }
                }
                catch
                {
                }
                // hien thi ten ctu tren bill chuyen       
                if (b_so_id_sdbs != "0")
                {
                    int b_hang = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma_kh);
                    ten_ctu.Text = Cthuvien.se.b_dt_ma_kh.Rows[b_hang]["ten_tat"].ToString();
                }
            }







            if (sd.ma_dvi != "520")
            {
                DataTable dt = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_phong_kh, "ma_kh", b_ma_kh);

                Cthuvien.bang.P_BO_COT(ref dt, "ma_kh");
                dr_phong.DataSource = dt;
                dr_phong.DisplayMember = "ma";
                dr_phong.ValueMember = "ten";
            }
            else
            {
                // The customer table is loaded from the database on first use when the cached copy
                // is empty.
                if (Cthuvien.se.b_dt_ma_kh.Rows.Count < 1) { Cthuvien.se.b_dt_ma_kh = Cthuvien.dbsql.Fdt_LKE("CPN_MA_KH_DS"); }
                // The dropdown works on a copy, so dropping rows and columns leaves the shared
                // cached table unchanged.
                DataTable dt = Cthuvien.se.b_dt_ma_kh.Copy();
                Cthuvien.bang.P_BO_HANG(ref dt, "loai", "1");
                Cthuvien.bang.P_BO_COT(ref dt,
            new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                "nnhan_hcm",    "dchi_hcm",  "dthoai_hcm",
                "nnhan_dng",    "dchi_dng", "dthoai_dng",
                "lien_he",  "kvuc",   "ten_e", "ten_tat", "cong_no" });
                Cthuvien.bang.P_DOI_VTRI(ref dt, "ma", "ten");
                dr_phong.DataSource = dt;
                dr_phong.DisplayMember = "ma";
                dr_phong.ValueMember = "ten";
            }

            // An unknown customer gives an empty table, and the row reads below throw into the
            // catches.
            DataTable dt1 = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_ma_kh, "ma", b_ma_kh);

            try
            {
                if (dt1.Rows[0]["giaonhan"].ToString().Trim() != "") gr.ActiveRow.Cells["ng_nhan"].Value = dt1.Rows[0]["giaonhan"].ToString();
            }
            catch { }



            try
            {
                // For the listed units, or when b_kieu_cty is "560", ten_kh is not filled from the
                // customer table.
                if (!(
    (sd.ma_dvi == "210") || (sd.ma_dvi == "631") || (sd.ma_dvi == "740") || (sd.ma_dvi == "741") || (sd.ma_dvi == "730") || (sd.ma_dvi == "170") || (sd.ma_dvi == "171") || (sd.ma_dvi == "172") || (sd.ma_dvi == "680") || (sd.ma_dvi == "681") || (sd.ma_dvi == "682") || (sd.ma_dvi == "683") || (sd.ma_dvi == "685") || (sd.ma_dvi == "685") || (sd.ma_dvi == "686") || (sd.ma_dvi == "687") || (sd.ma_dvi == "688") || (sd.ma_dvi == "689") || (sd.ma_dvi == "690") || (sd.ma_dvi == "691") || (sd.ma_dvi == "760") || (sd.ma_dvi == "180") || (sd.ma_dvi == "181") || (sd.ma_dvi == "182") || (sd.ma_dvi == "183") || (sd.ma_dvi == "184") || (sd.ma_dvi == "110") || (sd.ma_dvi == "120") || (sd.ma_dvi == "141") || (sd.ma_dvi == "144") || (sd.ma_dvi == "140") || (sd.ma_dvi == "150") || (sd.ma_dvi == "280") || (sd.ma_dvi == "260") || (sd.ma_dvi == "300") || (sd.ma_dvi == "310") || (sd.ma_dvi == "320") || (sd.ma_dvi == "330") || (sd.ma_dvi == "350") || (sd.ma_dvi == "642") || (sd.ma_dvi == "380") || (sd.ma_dvi == "390") || (sd.ma_dvi == "400") || (sd.ma_dvi == "290") || (sd.ma_dvi == "420") || (sd.ma_dvi == "430") || (sd.ma_dvi == "440") || (sd.ma_dvi == "460") || (sd.ma_dvi == "500") || (sd.ma_dvi == "220") || (sd.ma_dvi == "340") || (sd.ma_dvi == "660") || (sd.ma_dvi == "550") || (sd.ma_dvi == "510") || (sd.ma_dvi == "580") || (sd.ma_dvi == "240") || (sd.ma_dvi == "590") || (sd.ma_dvi == "570") || (sd.ma_dvi == "360") || (sd.ma_dvi == "100") || (sd.ma_dvi == "820") || (sd.ma_dvi == "480") || (sd.ma_dvi == "150")
                     || b_kieu_cty == "560"))
                    gr.ActiveRow.Cells["ten_kh"].Value = dt1.Rows[0]["ten"].ToString();

                ten_huyen.Text = dt1.Rows[0]["ten"].ToString();

                next_cell(gr, b_so_cot);




            }

            catch (Exception)
            {
                // Reached when the customer is not found. For these units the cursor goes to the
                // province cell instead of the next cell.
                if ((sd.ma_dvi == "850") || (sd.ma_dvi == "851") || (sd.ma_dvi == "860") || (sd.ma_dvi == "861"))
                {
                    gr_lke.ActiveRow.Cells["tinh"].Activate();
                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                }
            }

        }

    }
}
