using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Cthuvien;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Runtime.InteropServices;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ds : fnhap
    {
        /// <summary>
        /// Applies the stored layout for form "giao_dich", grid "gr_lke". Each column listed in
        /// CPN_CAU_HINH_GRID is either shown with its stored caption or hidden, with its width
        /// handed to other columns and check boxes. Columns not listed keep their designer
        /// settings.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            // Lets users copy, paste and clear ranges of cells at once.
            e.Layout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.All;
            object[] b_tso = { "giao_dich", "gr_lke" };
            DataTable b_dl = dbsql.Fdt_LKE(b_tso, "CPN_CAU_HINH_GRID");
            // Any exception ends the loop silently, and the columns not yet reached keep their
            // current settings.
            try
            {
                foreach (UltraGridColumn i_col in e.Layout.Bands[0].Columns.All)
                {
                    for (int i = 0; i < b_dl.Rows.Count; i++)
                    {
                        if (i_col.Key == b_dl.Rows[i]["ma_cot"].ToString())
                        {
                            // Only the exact text "false" in column an shows the column. Any other
                            // value, including "False" or empty, hides it.
                            if (b_dl.Rows[i]["an"].ToString() == "false")
                            {
                                i_col.Hidden = false;
                                i_col.Header.Caption = b_dl.Rows[i]["ten_cot"].ToString();
                                if (i_col.Key == "ten_kh")
                                {
                                    // Showing ten_kh fixes these three widths, overriding stored
                                    // or redistributed ones.
                                    i_col.Band.Columns["dchi"].Width = 50;
                                    i_col.Band.Columns["ghi_chu"].Width = 50;
                                    i_col.Band.Columns["ten_kh"].Width = 40;
                                }
                            }
                            else
                            {
                                i_col.Hidden = true;
                                // Finds the check box named after the column. The search also
                                // covers nested containers and returns an empty array when nothing
                                // matches.
                                Control[] b_ctr = Controls.Find(i_col.Key, true);
                                if (i_col.Key == "phong")
                                {
                                    // Half of phong's width goes to each of dchi and ten_kh.
                                    // Integer division drops a pixel on odd widths, so 81 adds 40
                                    // to each.
                                    gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + (i_col.Width / 2);
                                    gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width + (i_col.Width / 2);
                                    b_ctr[0].Visible = false;
                                }
                                else if (i_col.Key == "dchi")
                                {
                                    if (b_nsd.ma_dvi == "190")
                                    {
                                        // Only for branch 190, each of these ten columns gains
                                        // 2/10 of the hidden dchi width. A dchi width of 100 adds
                                        // 20 to each. Other branches change no widths when dchi is
                                        // hidden.
                                        gr_lke.DisplayLayout.Bands[0].Columns["huyen"].Width = gr_lke.DisplayLayout.Bands[0].Columns["huyen"].Width + ((2 * i_col.Width) / 10);
                                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].Width = gr_lke.DisplayLayout.Bands[0].Columns["cod"].Width + ((2 * i_col.Width) / 10);
                                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Width + ((2 * i_col.Width) / 10);
                                        gr_lke.DisplayLayout.Bands[0].Columns["tinh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["tinh"].Width + ((2 * i_col.Width) / 10);
                                        gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].Width = gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].Width + ((2 * i_col.Width) / 10);
                                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Width + ((2 * i_col.Width) / 10);
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Width = gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Width + ((2 * i_col.Width) / 10);
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Width + ((2 * i_col.Width) / 10);
                                        gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width + ((2 * i_col.Width) / 10);
                                        gr_lke.DisplayLayout.Bands[0].Columns["so_hieu"].Width = gr_lke.DisplayLayout.Bands[0].Columns["so_hieu"].Width + ((2 * i_col.Width) / 10);
                                    }
                                }
                                else
                                {
                                    if (b_ctr != null && b_ctr.Length != 0)
                                    {
                                        b_ctr[0].Visible = false;
                                        try
                                        {
                                            // The matching check box's Text is read as its
                                            // position, and boxes after it slide left by the
                                            // hidden width. Non-numeric Text skips the slide.
                                            int b_vt = int.Parse(b_ctr[0].Text);
                                            P_OFFSET_LUI(i_col.Width, b_vt);
                                        }
                                        catch
                                        {

                                        }
                                    }
                                    else
                                    {
                                        // With no matching check box, boxes after position 10
                                        // slide left, except when the column is ng_phat.
                                        if (i_col.Key != "ng_phat")
                                        {
                                            P_OFFSET_LUI(i_col.Width, 10);
                                        }
                                    }
                                    // Every hidden column that reaches this branch also has its
                                    // width spread over other columns.
                                    P_PBO(i_col.Width);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                
            }
        }
        /// <summary>
        /// Spreads a hidden column's width over other columns in shares of b_phan. After each
        /// widened column, the check boxes past that position move right by the amount added.
        /// </summary>
        private void P_PBO(double b_dai)
        {
            // The width share is b_dai/9 rounded with Math.Round's default round-half-to-even
            // rule. A width of 90 gives 10, and a share of 12.5 becomes 12.
            int b_phan = int.Parse(Math.Round(b_dai / 9, 0).ToString());
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width + b_phan;
            P_OFFSET(b_phan, 2);
            if (phong.Visible)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width = gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width + b_phan;
                P_OFFSET(b_phan, 3);
            }
            else
            {
                gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + b_phan;
                P_OFFSET(b_phan, 3);
            }
            gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + (b_phan * 3);
            P_OFFSET((b_phan * 2), 5);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width = gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width + b_phan;
            P_OFFSET(b_phan, 7);
            gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width = gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width + b_phan;
            P_OFFSET(b_phan, 8);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width = gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width + b_phan;
            P_OFFSET(b_phan, 14);
            // ghi_chu takes whatever is left after seven shares. A width of 90 gives 90 − 7×10 =
            // 20. b_dai always comes from an int column width, so its text parses as a whole
            // number.
            int b_con = int.Parse(b_dai.ToString()) - b_phan * 7;
            gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width + b_con;
            P_OFFSET(b_con, 12);
        }
        /// <summary>
        /// Moves right each check box directly in Controls whose Text parses as a number greater
        /// than b_vtri. Check boxes inside containers are not in this collection and do not move.
        /// Boxes with non-numeric Text are skipped.
        /// </summary>
        private void P_OFFSET(int b_dai, int b_vtri)
        {
            foreach (Control ctr in Controls)
                if (ctr is UltraCheckEditor)
                {
                    try
                    {
                        int b_so = int.Parse(ctr.Text);
                        if (b_so > b_vtri)
                        {
                            ctr.Left = ctr.Left + b_dai;
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
        }
        /// <summary>
        /// Mirror of P_OFFSET with the same selection rule, but it shifts boxes left by b_dai.
        /// </summary>
        private void P_OFFSET_LUI(int b_dai, int b_vtri)
        {
            foreach (Control ctr in Controls)
                if (ctr is UltraCheckEditor)
                {
                    try
                    {
                        int b_so = int.Parse(ctr.Text);
                        if (b_so > b_vtri)
                        {
                            ctr.Left = ctr.Left - b_dai;
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
        }
        private void ttoan_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(pt_tt, gr_lke);
        }

        private void huyen_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(huyen, gr_lke);
        }

        private void ghi_chu_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ghi_chu, gr_lke);
        }

        private void pt_tt_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(pt_tt, gr_lke);
        }

        /// <summary>
        /// Decides from the active row whether the whole cod column is editable. The setting stays
        /// for every row until the next activation. Rows with an empty so_id leave the current
        /// setting unchanged.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            if (gr_lke.ActiveRow.Cells["so_id"].Value.ToString() != "")
            {
                if (b_nsd.ma_dvi == "740")
                {
                    // Branch 740 asks for right "Q" and branch 300 for right "H", and "C" unlocks
                    // cod. Without it, cod is editable only while blank or "0", so an amount
                    // already entered cannot be changed.
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                    else
                    {
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
                        else
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                }
                if (b_nsd.ma_dvi == "300")
                {
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "H") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                    else
                    {
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
                        else
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                }
            }
        }
        #region Button

        private void btn_in_nhieu_Click(object sender, EventArgs e)
        {
            bill_a5_ttiep("");
        }
        #endregion
        private void trang_thai_TextChanged(object sender, EventArgs e)
        {
            CT_TREO();
        }
        /// <summary>
        /// For held ("Treo") shipments, unticks the column boxes and locks vat. For other statuses
        /// the boxes are re-ticked only when b_so_id_sdbs is "0". Ticks are set first because the
        /// chon_cot calls below apply each box's state to the grid.
        /// </summary>
        private void CT_TREO()
        {
            if (trang_thai.Text == "Treo")
            {
                bill_dtac.Checked = false;
                loai_bp.Checked = false;
                ma_kh.Checked = false;
                phong.Checked = false;
                dchi.Checked = false;
                huyen.Checked = false;
                vung_sau.Checked = false;
                ghi_chu.Checked = false;
                pt_tt.Checked = false;
                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false;
                cod.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
            }
            else
            {
                // In SDBS mode, a status other than held leaves the current ticks unchanged.
                if (b_so_id_sdbs == "0")
                {
                    bill_dtac.Checked = true;
                    loai_bp.Checked = true;
                    ma_kh.Checked = true;
                    phong.Checked = true;
                    dchi.Checked = true;
                    huyen.Checked = true;
                    vung_sau.Checked = true;
                    ghi_chu.Checked = true;
                    pt_tt.Checked = true;
                    cuoc_bs.Enabled = true;
                    cuoc_chinh.Checked = true;
                    dthu.Enabled = true;
                    ma_nt.Enabled = true;
                }
            }
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh,gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);
            chon_cot(cod, gr_lke);
        }
        /// <summary>
        /// "QT" (international) hides the domestic charge columns and sets ma_nt to USD when it is
        /// editable. Any other value restores the columns and sets VND.
        /// </summary>
        private void CT_QT()
        {
            if (tn_qt.Text =="QT")
            {
                bill_dtac.Checked = true;
                dchi.Checked = true;
                phong.Checked = false;
                vung_sau.Checked = false;
                huyen.Checked = false;
                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
                if (ma_nt.Enabled == true)
                {
                    ma_nt.Text = "USD";
                }
            }
            else
            {
                bill_dtac.Checked = true;
                loai_bp.Checked = true;
                ma_kh.Checked = true;
                phong.Checked = true;
                dchi.Checked = true;
                huyen.Checked = true;
                vung_sau.Checked = true;
                ghi_chu.Checked = true;
                pt_tt.Checked = true;
                cuoc_bs.Enabled = true;
                cuoc_chinh.Checked = true;
                dthu.Enabled = true;
                ma_nt.Enabled = true;
                if (ma_nt.Enabled == true)
                {
                    ma_nt.Text = "VND";
                }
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
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);
            chon_cot(cod, gr_lke);
        }
        #region BILL CTIET

        private void chk_bill_td_CheckedChanged(object sender, EventArgs e)
        {
        }
        private void ma_bcuoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            //cuoc_phat = -1 de biet la chua cat tong cuoc o hien tai. de load len phai chay lai Cuoc_phat ben sa
            if (b_so_id_sdbs != "0")
            {
                gr_lke.Rows[0].Cells["cuoc_phat"].Value = "-1";
            }
        }
        #endregion

        #region BTK

        private void btn_ktra_bill_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Callers index these tables by position. Table 0 holds the lines with their delivery
        /// charge, table 1 the line detail and table 2 the add-on services.
        /// </summary>
        private DataSet P_CTU_CT(string b_so_id_ctu, string b_so_id)
        {
            DataSet b_tap = new DataSet();
            object[] b_tso = { b_so_id_ctu, b_so_id };
            DataTable b_dt = dbsql.Fdt_LK_DR(b_tso, "CPN_CTU_CHI_TIET_2_1");// chi tiet rg and cuoc phat
            b_tap.Tables.Add(b_dt);
            DataTable b_dl = dbsql.Fdt_LK_DR(b_tso, "CPN_CTU_CHI_TIET_1_2");// chitiet rg
            b_tap.Tables.Add(b_dl);
            DataTable b_dkl = dbsql.Fdt_LK_DR(b_tso, "CPN_CTU_CHI_TIET_1_3");// chitiet dvi giatang
            b_tap.Tables.Add(b_dkl);
            return b_tap;
        }
        /// <summary>
        /// Keeps the same three-table order as P_CTU_CT, and only table 0 comes from the Excel
        /// variant.
        /// </summary>
        private DataSet P_CTU_CT_EXCEL(string b_so_id_ctu, string b_so_id)
        {
            DataSet b_tap = new DataSet();
            object[] b_tso = { b_so_id_ctu, b_so_id };
            DataTable b_dt = dbsql.Fdt_LK_DR(b_tso, "CPN_CTU_CHI_TIET_EXCEL_2_1");// chi tiet rg and cuoc phat
            b_tap.Tables.Add(b_dt);
            DataTable b_dl = dbsql.Fdt_LK_DR(b_tso, "CPN_CTU_CHI_TIET_1_2");// chitiet rg
            b_tap.Tables.Add(b_dl);
            DataTable b_dkl = dbsql.Fdt_LK_DR(b_tso, "CPN_CTU_CHI_TIET_1_3");// chitiet dvi giatang + cod
            b_tap.Tables.Add(b_dkl);
            return b_tap;
        }
        /// <summary>
        /// Loads voucher b_id_ctu into the grid, where "0" means use so_id_ctu from the active
        /// gr_ctu row. When b_so_id_sdbs is not "0" and the grid already has rows, lines are
        /// appended and header fields are locked. Otherwise header and grid are replaced. Any
        /// exception is shown in a message box.
        /// </summary>
        private void KTRA_BILL_SDBS(string b_id_ctu, string b_so_id)
        {
            try
            {
                se.se_nsd b_nsd = se.Fse_KTRA();
                // Row count before the reload, used to choose between appending and replacing.
                int b_sd = ultraDataSource1.Rows.Count;
                gr_lke.Enabled = true;
                if(b_id_ctu=="0")
                    b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else
                    b_so_id_ctu = b_id_ctu;
                DataSet b_bbbb = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable b_ttin = b_bbbb.Tables[1].Copy();
                bang.P_DON(ref b_ttin, "so_cod");
                DataTable b_dlth = b_bbbb.Tables[0];
                if(b_nsd.ma_dvi=="190")
                {
                    for (int i = 0; i < b_dlth.Rows.Count; i++) {
                        b_dlth.Rows[i]["ma_kh"]= P_HOI_TEN_TAT(b_dlth.Rows[i]["ma_kh"].ToString());
                    }
                }
                
                // neu B_SO_ID_STDH KHAC 0 TUC LA TU SDBS
                if (b_so_id_sdbs != "0"&b_sd >0)
                {
                    try
                    {
                        // Appends to the shared se.ket_qua and se.dv_gt tables, so details of
                        // lines already loaded are kept.
                        if (b_bbbb.Tables[1].Rows.Count > 0)bang.P_THEM_HANG(ref se.ket_qua, b_ttin);
                    }
                    catch 
                    {
                    }

                    try
                    {
                        if (b_bbbb.Tables[2].Rows.Count > 0)bang.P_THEM_HANG(ref se.dv_gt, b_bbbb.Tables[2]);
                    }
                    catch
                    {
                    }

                    // chuyen doi, lam luon SDBS nhu the nao thi tao chung tu nhu the do
                    if (b_sd > 0)
                    {
                        ngay_nh.Enabled = false;
                        ma_bcuoc.Enabled = false;
                        tui_so.Enabled = false;
                        ma_nt.Enabled = false;
                        tu_dvi.Enabled = false;
                    }

                    bang.P_BO_COT(ref b_dlth, "gio_nh");
                    bang.P_BO_COT(ref b_dlth, "ma_nt");
                    bang.P_BO_COT(ref b_dlth, "ma_tke");
                   
                    bang.bang_ultra(ref ultraDataSource1, b_dlth, 1);
                }
                else
                {
                    // buoc nay chuyen sang o day (sau neu tu SDBS) do phai thay doi la thay doi luon
                    string b_tennguoi = b_dlth.Rows[0]["ten_ctu"].ToString();
                    // Header fields come from row 0, so an empty result throws and ends in the
                    // message box below.
                    tui_so.Value = chuyen.OBJ_N(b_dlth.Rows[0]["tui_so"]);
                    tinh_gui.Text = b_dlth.Rows[0]["ma_dvi_htai"].ToString();
                    // A zero vat still ticks chk_vat for branches 150, 170, 171 and 720. Branch
                    // 640 is ticked in every case.
                    if (b_dlth.Rows[0]["vat"].ToString() == "0")
                    {   if (( b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "171") || b_nsd.ma_dvi=="720")
                        {
                            chk_vat.Checked = true;
                        }
                        else
                        {
                            chk_vat.Checked = false;
                        }
                    }
                    else chk_vat.Checked = true;
                    if (b_nsd.ma_dvi == "640")
                        chk_vat.Checked = true;
                    // khi khong tu man hinh SDBS
                    try
                    {
                        // The shared tables are cleared first. When a result table is empty they
                        // stay cleared. Otherwise they are replaced by copies, so later edits do
                        // not touch the query results.
                        se.ket_qua.Rows.Clear();
                    }
                    catch
                    {
                    }
                    try
                    {
                        se.dv_gt.Rows.Clear();
                    }
                    catch
                    {
                    }
                    if (b_bbbb.Tables[1].Rows.Count > 0)se.ket_qua = b_ttin.Copy();
                    if (b_bbbb.Tables[2].Rows.Count > 0)se.dv_gt = b_bbbb.Tables[2].Copy();
                    if (lenh.FQL_KTRA("giao_nhan") == "C")
                    {
                        //gan gio nhan+ng_nhan
                        nguoi_nhan.SelectedValue = b_dlth.Rows[0]["ng_nhan"].ToString();
                    }
                    try
                    {
                        string b_tien = b_dlth.Rows[0]["ma_nt"].ToString();
                        ma_nt.Text = b_tien;
                        // A two-character ma_tinh marks the voucher as international.
                        if (b_dlth.Rows[0]["ma_tinh"].ToString().Length == 2)
                        {
                            tn_qt.Text = "QT";
                        }
                    }
                    catch 
                    {
                    }
                    try
                    {
                        knoi.SelectedValue = b_dlth.Rows[0]["knoi"].ToString();
                    }
                    catch 
                    {
                    }
                    try
                    {
                        gio_nh.Text = b_dlth.Rows[0]["gio_nh"].ToString();
                        // An empty or unreadable time falls back to the current time as HH:mm.
                        if (gio_nh.Text.ToString() == "")
                        {
                            gio_nh.Text = DateTime.Now.ToString("HH:mm");
                        }
                    }
                    catch
                    {
                        gio_nh.Text = DateTime.Now.ToString("HH:mm");
                    }
                    
                    // cai nay de phu hop kien tra bill
                    // de ktra bill tren giao dich phai bang bill tren cat tong cuoc
                    bang.P_BO_COT(ref b_dlth, "gio_nh");
                    bang.P_BO_COT(ref b_dlth, "ma_nt");
                    bang.P_BO_COT(ref b_dlth, "ma_tke");
                    lbl_nsd.Text = "NSD " + chuyen.OBJ_S(b_dlth.Rows[0]["nsd"]);
                    //0318 BD THUC HIEN USD
                    if (ma_nt.Text == "USD" )
                    {
                        // Formats change only for USD, and other currencies keep the grid's
                        // existing formats. Branch 231 gets the ".##" ending and every other
                        // branch ".####".
                        string b_usd = "###.###.###";
                        if(b_nsd.ma_dvi == "231")
                            b_usd = b_usd + ".##";
                        else
                            b_usd = b_usd + ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_usd;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_usd;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_usd;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_usd;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_usd;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_usd;
                    }
                    //0318 KT THUC HIEN USD
                    ten_ctu.Text = b_tennguoi;
                    bang.bang_ultra(ref ultraDataSource1, b_dlth);
                    if (trang_thai.Text != "Treo")
                    {
                        gr_sua(gr_lke);
                    }
                    ma_bcuoc.SelectedValue = b_dlth.Rows[0]["bang_cuoc"].ToString();
                    string b_ngay = b_dlth.Rows[0]["ngay_ht"].ToString();
                    // ngay_ht is yyyyMMdd text reordered to ddMMyyyy, so it needs at least 8
                    // characters.
                    ngay_nh.Text = b_ngay.Substring(6, 2) + b_ngay.Substring(4, 2) + b_ngay.Substring(0, 4);
                    se.b_dt_dv = dbsql.Fdt_LKE(new object[] { chuyen.CNG_SO(ngay_nh.Text), 1 }, "BP_MA_TSC_XEM_CTIET");
                }
                // Setting DataSource raises InitializeLayout, which reapplies the stored layout.
                // CT_TREO runs after it so the check-box choices take effect over that layout.
                gr_lke.DataSource = ultraDataSource1;
                chung_tu_tong(gr_lke);
                grid2.P_DAT_STT(gr_lke);
                CT_TREO();
                // Branches 740, 741 and 743 then apply AN_HIEN_740 on top of the held-state
                // columns.
                if (b_nsd.ma_dvi == "740"||b_nsd.ma_dvi == "741"||b_nsd.ma_dvi == "743")
                {
                    AN_HIEN_740();
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.ToString());
            }
        }
        private void BILL_HOAN_CT(string b_so_hieu)
        {
        }
        #endregion
        private void so_hieu_Leave(object sender, EventArgs e)
        {
            if (b_so_id_sdbs != "0")
            {
                if (b_so_hieu_enter == "1")
                {
                    // neu enter ngay so_hieu thi quay trolai, neu ko thi di ng_o mua
                    so_hieu.Focus();
                    // Resetting the flag means only the Enter that set it pulls focus back, and
                    // later leaves pass.
                    b_so_hieu_enter = "0";
                }
            }
        }

        private void kluong_qd_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(kluong_qd, gr_lke);
        }

        private void ng_nhan_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ng_nhan, gr_lke);
        }

        private void ng_phat_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ng_phat, gr_lke);
        }

        /// <summary>
        /// b_kieu_cty 740 takes precedence over the branch lists below. All other branches get
        /// file_mau.xls. Every template sits in bc under the startup folder.
        /// </summary>
        private void btn_mau_Click(object sender, EventArgs e)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();

            string b_tenfile = "";
            if (b_kieu_cty == "740")
            {
                b_tenfile = Application.StartupPath + "\\bc\\file_mau_740.xls";
            }
            else if (b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "850")
            {
                b_tenfile = Application.StartupPath + "\\bc\\file_mau_150.xls";
            }
            else if (b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "185")
            {
                b_tenfile = Application.StartupPath + "\\bc\\file_mau_180.xls";
            }
            else if (b_nsd.ma_dvi == "310")
            {
                b_tenfile = Application.StartupPath + "\\bc\\file_mau_310.xls";
            }
            else if (b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" || b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "686" || b_nsd.ma_dvi == "687" || b_nsd.ma_dvi == "688" || b_nsd.ma_dvi == "689" || b_nsd.ma_dvi == "690" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "691" || b_nsd.ma_dvi == "500")
            {
                b_tenfile = Application.StartupPath + "\\bc\\file_mau_680.xls";
            }
            else if (b_nsd.ma_dvi == "730")
            {
                b_tenfile = Application.StartupPath + "\\bc\\file_mau_730.xls";

            }else
            {
                b_tenfile = Application.StartupPath + "\\bc\\file_mau.xls";
            }
            try
            {
                // Opens the template through its shell file association. If that fails, Excel is
                // started through COM instead, and a failure there propagates out of the click
                // handler.
                System.Diagnostics.Process.Start(b_tenfile);
            }
            catch (Exception)
            {
                try
                {

                    Microsoft.Office.Interop.Excel.Application excel = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                    Microsoft.Office.Interop.Excel.Workbook wb = excel.Workbooks.Open(b_tenfile);
                    
                    // Excel stays open and visible for the user, and this code never quits it.
                    excel.Visible = true;
                    excel.ActiveWindow.Zoom = 100;
                    excel.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                    excel.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    // Forces a collection so the COM wrappers for Excel and the workbook are
                    // finalized and release their references.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
            
        }

        private void chk_dtac_CheckedChanged(object sender, EventArgs e)
        {
            if(chk_dtac.Checked)
                ma_bcuoc.Visible = true;
            else
                ma_bcuoc.Visible = false;

        }

        private void tinh_gui_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in tinh_gui starts a new voucher.
                ctu_moi();
            }
        }

        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            DataTable b_tab = grid2.Fdt_GRID_BANG(gr_lke);
            if(chk_bill_td.Checked)
            {

            }else
                if(ten_ctu.Text.ToString().Trim() =="")
                {
                    bang.P_DON(ref b_tab, "so_hieu");
                }
            // A new voucher starts only when none is loaded (b_so_id_ctu "0") and the grid has at
            // most one line. Leaving the name field on a filled voucher does nothing.
            if (b_so_id_ctu=="0" &  (b_tab.Rows.Count == 0 || b_tab.Rows.Count == 1))
            {
                ctu_moi();
            }
            else
            { 
            
            }

        }
    }
}
