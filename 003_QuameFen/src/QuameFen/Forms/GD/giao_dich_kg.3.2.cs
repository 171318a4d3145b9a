#define CPN

using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Printing;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_kg : Cthuvien.fnhap
    {
        private void gr_xem(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_col)
        {
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                if (b_sua == 2)
                {
                    ultraDataSource1.Rows.Clear();
                    ultraDataSource1.Rows.Add();
                    gr.DataSource = ultraDataSource1;
                    gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.DataRowsScrollToNext);
                }
                else
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            }
        }
        private void gr_nhap(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_col)
        {
            Cthuvien.se.se_nsd b_ktmember = Cthuvien.se.Fse_KTRA();
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }
            try
            {
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            }
            catch
            {
            }
            ultraDataSource1.Rows.Clear();
            ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;
            gr.Rows[0].Cells[b_col].Activate();

            gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;
            b_id_dong_moi++;
            gr.ActiveRow.Cells["loai_bp"].Value = "1";
            gr.ActiveRow.Cells["huyen"].Value = "0";
            gr.ActiveRow.Cells["pt_tt"].Value = "C";
            gr.ActiveRow.Cells["stt"].Value = "1";
            gr.ActiveRow.Cells["ng_nhan"].Value = b_ktmember.nsd;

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

            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.DataRowsScrollToNext);
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
        }


        private void gr_sua(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
                    gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    if (gr.DisplayLayout.Bands[0].Columns[i].Key == "ma_kh")
                    {
                        if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")
                        {
                            gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        }
                    }
                }
                catch
                {
                }
            }

            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.DataRowsScrollToNext);
        }

        private void next_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr, int b_so_cot)
        {
            string b_key = gr.ActiveCell.Column.Key;
            int b_active_cot = gr.ActiveCell.Column.Index;
            int b_dem = 0;
            for (int i = b_active_cot + 1; i < b_so_cot; i++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].Hidden == false)
                    {
                        gr.ActiveRow.Cells[i].Activate();
                        gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.DataRowsScrollToNext);
                        i = b_so_cot;
                        b_dem = 1;
                    }
                }
            }
            if (b_dem == 0)
                xuong_dong(gr_lke);
        }

        private void prev_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr, int b_so_cot)
        {
            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.PrevCell);
            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.DataRowsScrollToNext);
        }


        private void xuong_dong(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            if (double.Parse(b_so_id_sdbs) > 100000)
            {
                so_hieu.Focus();
                so_hieu.SelectAll();

            }
            else
            {
                chung_tu_tong(gr_lke);

                gr.DataSource = ultraDataSource1;
                Int32 b_vitrihientai = 0;
                try
                { b_vitrihientai = gr.ActiveCell.Row.Index; }
                catch
                {
                }

                if (b_vitrihientai >= 0)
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
                    gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.NextRow);
                }
                else if (!gr.ActiveRow.HasNextSibling())
                {
                    ultraDataSource1.Rows.Add();
                    //load data cot dang nhan tu cot truoc
                    for (int i = 2; i <= b_so_cot - 9; i++)
                    {
                        gr.Rows[b_vitrihientai + 1].Cells[i].Value = gr.Rows[b_vitrihientai].Cells[i].Value;
                    }

                    gr.Rows[b_vitrihientai + 1].Cells["pt_tt"].Value = gr.Rows[b_vitrihientai].Cells["pt_tt"].Value;
                    gr.Rows[b_vitrihientai + 1].Cells["ng_nhan"].Value = gr.Rows[b_vitrihientai].Cells["ng_nhan"].Value;
                    gr.Rows[b_vitrihientai + 1].Cells["vung_sau"].Value = "";
                    gr.Rows[b_vitrihientai + 1].Cells["cuoc_bs"].Value = "0";
                    gr.Rows[b_vitrihientai + 1].Cells["cod"].Value = "0";

                    if (gr.Rows[b_vitrihientai + 1].Cells["so_id"].Value.ToString() == "")
                    {
                        gr.Rows[b_vitrihientai + 1].Cells["so_id"].Value = b_id_dong_moi;
                        b_id_dong_moi++;
                    }
                }
                Cthuvien.grid2.P_DAT_STT(gr_lke);
                gr.Rows[b_vitrihientai + 1].Activate();
                gr.ActiveRow.Cells["so_hieu"].Activate();
                btnchon.Visible = true;
                b_xoa_dong = "C";
                if (gr.ActiveCell.Value.ToString() == "")
                {
                    try
                    {
                        gr.ActiveCell.Value = loc_so(gr.Rows[b_vitrihientai].Cells["so_hieu"].Text);
                        gr.ActiveCell.Value = "";
                    }
                    catch { }
                }
                gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.DataRowsScrollToNext);
            }

        }



        private void cot_act(Infragistics.Win.UltraWinGrid.UltraGrid b_gr, string b_cot)
        {
            try { b_gr.ActiveRow.Cells[b_cot].Activate(); }
            catch
            {
                b_gr.Rows[0].Cells[b_cot].Activate();
            }
            b_gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.DataRowsScrollToNext);
        }

        private void ktra_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            //kiểm tra số hiệu
            string b_so_hieu;
            b_so_hieu = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();

            string b_so_id;
            b_so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            b_so_id_sdbs = b_so_id;

            Cthuvien.se.se_nsd b_ktmember = Cthuvien.se.Fse_KTRA();
#if CPN
            if (b_ktmember.ma_dvi == "610" || b_ktmember.ma_dvi == "611" || b_ktmember.ma_dvi == "590" || b_ktmember.ma_dvi == "591")
            {
                if (b_so_hieu == "" || b_so_hieu.Substring(0, 1).ToUpper() == "A")
                {

                }
                else
                {
                    if (b_so_hieu.Length != 8)
                    {
                        MessageBox.Show("lỗi:Bill không hợp lệ");
                        return;
                    }
                    try
                    {
                        int b_bill_chan = Int32.Parse(b_so_hieu.Substring(1, 6));                        
                        int b_bill_le = Int32.Parse(b_so_hieu.Substring(7, 1));
                        int b_dem = b_bill_chan % 7;
                        if (b_dem != b_bill_le)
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
#endif

            if (b_so_hieu == "")
            {
                if (chk_bill_td.Checked == false)
                    return;
                next_cell(gr_lke, (Int32.Parse(b_so_cot.ToString())));
                if (b_chuyen_hang == "1")
                {
                    b_so_id_sdbs = "0";
                }
                return;
            }

            Int32 i_dem_bill = 0;
            for (int i = 0; i < gr.Rows.Count; i++)
            {
                if ((gr.Rows[i].Cells[b_cot].Text.ToString()) == b_so_hieu)
                {
                    i_dem_bill = i_dem_bill + 1;
                }
            }
            if (i_dem_bill > 1)
            {
                System.Windows.Forms.MessageBox.Show("Trùng số hiệu");
                Int32 xxx = gr.ActiveRow.Index;
                gr.Rows[xxx].Cells[b_cot].Value = "";
                return;
            }
            //check bang cuoc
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
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") != "C")
                {
                    MessageBox.Show("Lỗi: chưa chọn tuyến phát");
                    return;
                }
            }



            //kiem tra so danh sach
            string b_ngay_thu_cu;
            b_ngay_thu_cu = "";
            b_ngay_thu_cu = Cthuvien.chuyen.CNG_CSO(ngay_nh.Text);
            object[] b_msg = { b_so_hieu, b_ngay_thu_cu };
            string b_ktra_bill = "1";
            string b_ma_kh_file_help = "";
            string b_trung_bill_le = "0";
            b_ma_kh_file_help = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
            string b_so_id_lke = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();

            if (b_so_id_lke == ""  || double.Parse(b_so_id_lke)<100000 || b_ma_kh_file_help == "")
            {
                DataTable b_dt_ktra_bill = Cthuvien.dbsql.Fdt_LKE(b_msg, "CPN_KTRA_BP_1");
                b_ktra_bill = b_dt_ktra_bill.Rows[0][0].ToString();
                b_ma_kh_file_help = b_dt_ktra_bill.Rows[0][1].ToString();

                if (b_ktmember.ma_dvi == "802" || b_ktmember.ma_dvi == "803" || b_ktmember.ma_dvi == "804")
                {
                    b_trung_bill_le = b_dt_ktra_bill.Rows[0][2].ToString();
                    if (double.Parse(b_so_id_sdbs) < 100000 & b_trung_bill_le == "1")
                        b_ktra_bill = "0";
                }
                else
                {
#if CPN
                    if (double.Parse(b_so_id_sdbs) > 100000)
                        b_ktra_bill = "1";
#endif
                }
            }

            if (b_nhap_kh == "C")
                gr_lke.ActiveRow.Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;

#if CPN
            switch (b_ktra_bill)
            {
                case "0":
                    MessageBox.Show("Lỗi: Số bill đã sử dụng");
                    cot_act(gr_lke, b_cot);
                    break;
                case "1":
                    next_cell(gr_lke, (Int32.Parse(b_so_cot.ToString())));
                    break;
                case "2":
                    next_cell(gr_lke, (Int32.Parse(b_so_cot.ToString())));
                    break;

                case "3":
                    if (b_ktmember.ma_dvi == "802" || b_ktmember.ma_dvi == "803" || b_ktmember.ma_dvi == "804"
                        || b_ktmember.ma_dvi == "550")
                    {
                        gr_lke.ActiveRow.Cells["ma_kh"].Value = "";
                        next_cell(gr_lke, (Int32.Parse(b_so_cot.ToString())));
                    }
                    else
                    {
                        MessageBox.Show("Lỗi: Chưa giao khách hàng");
                        cot_act(gr_lke, b_cot);
                    }

                    break;

                case "4":
                    gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_file_help;
                    if (b_ktmember.ma_dvi == "250" || b_ktmember.ma_dvi == "251" || b_ktmember.ma_dvi == "252" ||
                        b_ktmember.ma_dvi == "253" || b_ktmember.ma_dvi == "254" || b_ktmember.ma_dvi == "255"
                        || b_ktmember.ma_dvi == "610" 
                        || b_ktmember.ma_dvi == "611"
                        || b_ktmember.ma_dvi == "590"
                        || b_ktmember.ma_dvi == "591")
                    {
                        ma_kh.Checked = false;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

                        Int32 b_vi_tri = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma_kh_file_help);
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = System.Drawing.Color.Black;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = System.Drawing.Color.White;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = System.Drawing.Color.Black;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = System.Drawing.Color.White;
                        ten_huyen.Text = Cthuvien.se.b_dt_ma_kh.Rows[b_vi_tri]["ten"].ToString() + " : " + ten_huyen.Text;
                    }

                    next_cell(gr_lke, (Int32.Parse(b_so_cot.ToString())));
                    break;
                case "5":
                    MessageBox.Show("Loi: Bill khong hop le");
                    cot_act(gr_lke, b_cot);
                    break;
            }
#endif

            if (b_so_id_sdbs != "0")
            {
                Int32 b_active_row = gr.ActiveRow.Index;
                if (b_active_row > 0)
                {
                    if (gr.Rows[b_active_row].Cells["pt_tt"].Value.ToString() == "")
                    {
                        gr.Rows[b_active_row].Cells["pt_tt"].Value = gr.Rows[b_active_row - 1].Cells["pt_tt"].Value;
                    }
                    if (gr.Rows[b_active_row].Cells["ng_nhan"].Value.ToString() == "")
                    {
                        gr.Rows[b_active_row].Cells["ng_nhan"].Value = gr.Rows[b_active_row - 1].Cells["ng_nhan"].Value;
                    }
                    if (gr.Rows[b_active_row].Cells["kluong"].Value.ToString() == "0.000000")
                    {
                        if (b_ktmember.ma_dvi != "740" &
                            b_ktmember.ma_dvi != "741" &
                            b_ktmember.ma_dvi != "743")
                        {
                            gr.Rows[b_active_row].Cells["kluong"].Value = gr.Rows[b_active_row - 1].Cells["kluong"].Value;
                        }
                    }

                    if (gr.Rows[b_active_row].Cells["ma_kh"].Value.ToString() == "")
                    {
                        gr.Rows[b_active_row].Cells["ma_kh"].Value = gr.Rows[b_active_row - 1].Cells["ma_kh"].Value;
                    }

                    if (gr.Rows[b_active_row].Cells["tinh"].Value.ToString() == "")
                    {
                        gr.Rows[b_active_row].Cells["tinh"].Value = gr.Rows[b_active_row - 1].Cells["tinh"].Value;
                    }

                    if (gr.Rows[b_active_row].Cells["loai_bp"].Value.ToString() == "")
                    {
                        gr.Rows[b_active_row].Cells["loai_bp"].Value = gr.Rows[b_active_row - 1].Cells["loai_bp"].Value;
                    }

                    if (b_ktmember.ma_dvi == "120" || b_ktmember.ma_dvi == "550")
                    {
                        if (gr.Rows[b_active_row].Cells["bill_dtac"].Value.ToString() == "" || gr.Rows[b_active_row].Cells["bill_dtac"].Value.ToString() == "0")
                        {
                            gr.Rows[b_active_row].Cells["bill_dtac"].Value = gr.Rows[b_active_row].Cells["so_hieu"].Value.ToString();
                        }
                    }
                }
            }

            if (b_chuyen_hang == "1")
            {
                b_so_id_sdbs = "0";
            }
        }

        private void ktra_kh(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd b_ktmember = Cthuvien.se.Fse_KTRA();
            string b_ma_kh;
            b_ma_kh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            if (b_ktmember.ma_dvi == "190")
            {
                Int32 vi_tri_ma_kh = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ten_tat", b_ma_kh);
                b_ma_kh = Cthuvien.se.b_dt_ma_kh.Rows[vi_tri_ma_kh]["ma"].ToString();
            }
            if (b_ma_kh.IndexOf("-") != -1)
            {
                int b_vi_tri;
                b_vi_tri = b_ma_kh.IndexOf("-");
                b_ma_kh = b_ma_kh.Substring(0, b_vi_tri);
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh;
                b_ma_kh_spx = b_ma_kh;
            }

            string b_so_hieu;
            b_so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            string b_so_id;
            b_so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();

            if (b_ktmember.ma_dvi == "631")
            {
                if (b_ma_kh.Length == 6 & (b_ma_kh.Substring(0, 2) == "KG" || b_ma_kh.Substring(0, 2) == "VT"))
                { }
                else
                {
                    Int32 i_tim = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma_kh);
                    if (i_tim > 0)
                    {
                        MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" + Cthuvien.se.b_dt_ma_kh.Rows[i_tim]["mo_ta"].ToString());
                        return;
                    }
                }
            }

            object[] b_msg = { b_ma_kh };

            DataTable b_dt_ma_kh = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_phong_kh, "ma_kh", b_ma_kh);
            Cthuvien.bang.P_BO_COT(ref b_dt_ma_kh, "ma_kh");
            dr_phong.DataSource = b_dt_ma_kh;
            dr_phong.DisplayMember = "ma";
            dr_phong.ValueMember = "ten";

            DataTable b_dt_ma_kh_chi_tiet = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_ma_kh, "ma", b_ma_kh);
            string b_chon_vat = Cthuvien.lenh.FHOI_THAMSO("ktra_vat", b_ma_kh);
            if (b_chon_vat == "C")
            {
                chk_vat.Checked = true;
            }
            else
            {
                chk_vat.Checked = false;
            }

            try
            {
                if (b_dt_ma_kh_chi_tiet.Rows[0]["giaonhan"].ToString().Trim() != "")
                    gr.ActiveRow.Cells["ng_nhan"].Value = b_dt_ma_kh_chi_tiet.Rows[0]["giaonhan"].ToString();
            }
            catch
            {
            }
            try
            {
                if (b_kieu_cty == "740" || b_kieu_cty == "200")
                {
                }
                else
                {
                    gr.ActiveRow.Cells["ten_kh"].Value = b_dt_ma_kh_chi_tiet.Rows[0]["ten"].ToString();                        
                }
                if (b_ktmember.ma_dvi == "190")
                {
                    gr.ActiveRow.Cells["phong"].Value = b_dt_ma_kh_chi_tiet.Rows[0]["ten"].ToString();                        
                }
                ten_huyen.Text = b_dt_ma_kh_chi_tiet.Rows[0]["ten"].ToString();
                next_cell(gr, (Int32.Parse(b_so_cot.ToString())));
            }
            catch (Exception)
            {
                if (b_ktmember.ma_dvi == "210")
                {
                    gr_lke.ActiveRow.Cells["tinh"].Activate();
                    gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.DataRowsScrollToNext);
                }
            }
        }

        private void ktra_ttoan(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd b_ktmember = Cthuvien.se.Fse_KTRA();
            string b_hinh_thuc;
            b_hinh_thuc = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
            string b_ma_bang_cuoc = "";
            try
            {
                b_ma_bang_cuoc = ma_bcuoc.SelectedValue.ToString();
            }
            catch { }
            string b_tinh_cuoc = "0";
            if (b_hinh_thuc == "C" || b_hinh_thuc == "T" || b_hinh_thuc == "P")
            {
            }
            else
            {
                gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
            }

            if (b_hinh_thuc == "N")
            {
                string b_cu = "Thu " + Cthuvien.chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + ";";
                if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_cu))
                {
                    if (b_ktmember.ma_dvi == "150")
                    {
                    }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_cu + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                }
                else
                {
                    string b_cu_test = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                    b_cu_test = b_cu_test.Replace(b_cu, "");
                    double b_tong_thu = Cthuvien.chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + Cthuvien.chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
                    b_cu_test = "Thu " + Cthuvien.chuyen.CH_CSO(b_tong_thu.ToString(), -1) + ";";
                    if (b_ktmember.ma_dvi == "150" || b_ktmember.ma_dvi == "550")
                    {
                    }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_cu_test;
                }
            }

            next_cell(gr, (Int32.Parse(b_so_cot.ToString())));
        }


    }
}
