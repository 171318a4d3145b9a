/*
 * Partial code of the giao_dich_hoptien form that loads a voucher's detail rows into the gr_lke
 * grid, controls which grid columns show, prints a receipt report for the selected row and opens a
 * per-unit Excel template. Most branches depend on the unit code r.ma_dvi returned by
 * se.Fse_KTRA(). KTRA_BILL_SDBS fetches three tables through P_CTU_CT, binds the first to
 * ultraDataSource1, keeps the others in the session tables se.ket_qua and se.dv_gt, then calls
 * CT_TREO. CT_TREO sets the column toggle checkboxes and hands each one to chon_cot. Grid column
 * widths and the toggle checkboxes' horizontal positions are adjusted together by P_PBO, P_OFFSET
 * and P_OFFSET_LUI. The field b_so_id_sdbs picks between two modes: "0" gives the
 * fill-from-scratch path, and any other value appends to the existing rows.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabbedMdi;
using Cthuvien;
using Infragistics.Win.Misc;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien : Cthuvien.fnhap
    {
        /// <summary>
        /// Builds a Code 128 B text: start character, the input, one checksum character and a stop
        /// character. Each input character is weighted by its 1-based position. Empty input leaves
        /// the checksum at 104, so 104 % 103 = 1 and 1 + 32 gives '!'. Input "A" adds (65 - 32) * 1
        /// = 33, so 137 % 103 = 34, and 34 + 32 = 66 gives 'B'.
        /// </summary>
        public string GetCode128B(string inputData)
        {
            string retVal = "";
            int checksum = 104;  //START_B value if code 128 sub-type = B
            int j = 1;
            for (int i = 0; i < inputData.Length; i++)
            {
                // Characters below 32 are valued as code + 64, so (char)0 counts as 64. All other
                // characters are valued as code - 32.
                if (inputData[i] < 32) checksum += (inputData[i] + 64) * j;
                else checksum += (inputData[i] - 32) * j;
                j++;
            }
            checksum %= 103;   //MOD 103 of checksum
            // Checksum values 0–94 map to character codes 32–126. Values 95–102 map to character
            // codes 195–202.
            if (checksum < 95) checksum += 32;
            else checksum += 100;
            retVal = Convert.ToChar(204) + inputData.ToString() + Convert.ToChar(checksum) + Convert.ToChar(206); //204 for Code128B Start, 206 Stop
            return retVal;
        }
        /// <summary>
        /// Prints or previews a receipt for the row selected in gr_lke. b_kieu "xem" opens the
        /// viewer. Any other value only constructs BC_KT with mode "3".
        /// </summary>
        private void bill_a5(string b_kieu)
        {
            DataSet ds_in = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_thu = new DataTable();
            DataTable dt_ctiet_tkho = new DataTable();


            DataSet dsthu = new DataSet();

            se.se_nsd r = se.Fse_KTRA();

            // A negative result from grid2.Fi_TIM_ROW means no row is selected, so the method
            // stops before reading so_id.
            int i_tim_dong = grid2.Fi_TIM_ROW(gr_lke);
            if (i_tim_dong < 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }

           

            string b_so_id = gr_lke.Rows[i_tim_dong].Cells["so_id"].Value.ToString();

            object[] p_so_id = new object[] { b_so_id };

            // Unit 300 reads its data from a separate stored query.
            string b_ten_ctthu = "CPN_PHIEU_THU";
            if (r.ma_dvi == "300") b_ten_ctthu = "CPN_PHIEU_THU_300";

            dt = dbsql.Fdt_LKE(p_so_id, b_ten_ctthu);


            // For units 682 and 850, the tien_chu text in the first row is replaced with the
            // result of chuyen.Fs_SO_CHU before the table is copied into the report DataSet.
            if (r.ma_dvi == "682" || r.ma_dvi == "850")
            {
                dt.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt.Rows[0]["tien_chu"].ToString(), "đồng");
            }

            // The report reads this table under the name TSO.
            dt.TableName = "TSO";
            ds_in.Tables.Add(dt.Copy());

            // The report name is decided in layers. It starts as "phieu_thu". A successful
            // PBP_KIEU_BC lookup replaces it, and a failed lookup keeps the default. The unit
            // checks below then override it.
            string _namebao_cao = "";
            _namebao_cao = "phieu_thu";
            try
            {
                DataTable dtbc = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");

                _namebao_cao = dtbc.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }

            if (r.ma_dvi == "250" || r.ma_dvi == "251" || r.ma_dvi == "252" || r.ma_dvi == "253" || r.ma_dvi == "254" || r.ma_dvi == "255")
            {

                _namebao_cao = "phieu_thu_250_1";

            }


            if (r.ma_dvi == "300")
            {

                _namebao_cao = "phieu_thu_300_2";

            }

            // Units 500 and 181 change the report only when the mau_in selection holds the
            // matching text. Otherwise they keep the earlier name.
            if (r.ma_dvi == "500")
            {

                if (mau_in.Text.ToString() == "In Cuoc")
                {
                    _namebao_cao = "phieu_thu_500_3";

                }
            }


            if (r.ma_dvi == "181")
            {
                if (mau_in.Text.ToString() == "Norrodor")
                {
                    _namebao_cao = "phieu_thu_181_2";
                }
            }


            if (b_kieu == "xem")
            {
                BC_KT bc2 = new BC_KT(ds_in, _namebao_cao + ".rpt", "");
                bc2.Show();
            }
            else
            {
                BC_KT bc2 = new BC_KT(ds_in, _namebao_cao + ".rpt", "3");
            }

        }
        /// <summary>
        /// Applies the saved column configuration (CPN_CAU_HINH_GRID for "giao_dich"/"gr_lke") when
        /// the grid builds its layout. Each grid column is compared with every config row by
        /// ma_cot. When "an" is "false", the column is shown with caption ten_cot. Otherwise it is
        /// hidden, and its width goes to other columns. Any exception inside the loop silently ends
        /// the remaining adjustments.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            se.se_nsd r = se.Fse_KTRA();
            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
            object[] p_mau_in = new object[] { "giao_dich", "gr_lke" };
            DataTable dt_mau = dbsql.Fdt_LKE(p_mau_in, "CPN_CAU_HINH_GRID");
            try
            {
                foreach (UltraGridColumn oCol in e.Layout.Bands[0].Columns.All)
                {
                    for (int i = 0; i < dt_mau.Rows.Count; i++)
                    {
                        if (oCol.Key == dt_mau.Rows[i]["ma_cot"].ToString())
                        {
                            if (dt_mau.Rows[i]["an"].ToString() == "false")
                            {
                                oCol.Hidden = false;
                                oCol.Header.Caption = dt_mau.Rows[i]["ten_cot"].ToString();
                                // Showing ten_kh also resets three column widths to fixed values,
                                // whatever their previous widths were.
                                if (oCol.Key == "ten_kh")
                                {
                                    oCol.Band.Columns["dchi"].Width = 50;
                                    oCol.Band.Columns["ghi_chu"].Width = 50;
                                    oCol.Band.Columns["ten_kh"].Width = 40;
                                }
                            }
                            else
                            {
                                oCol.Hidden = true;
                                // The control with the same name as the column key, searched
                                // through all nested controls, is the toggle for that column. It
                                // is hidden along with the column.
                                Control[] ck = this.Controls.Find(oCol.Key, true);
                                // A hidden phong column gives all its width to ma_kh and does not
                                // move any checkbox or call P_PBO.
                                if (oCol.Key == "phong")
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width += oCol.Width;
                                    ck[0].Visible = false;
                                }
                                else
                                {
                                    if (ck != null && ck.Length > 0)
                                    {
                                        ck[0].Visible = false;
                                        try
                                        {
                                            // The toggle's Text is parsed as its position number.
                                            // Checkboxes numbered above it move left by the hidden
                                            // column's width. Non-numeric text skips the shift.
                                            int _vtri = int.Parse(ck[0].Text);
                                            P_OFFSET_LUI(oCol.Width, _vtri);
                                        }
                                        catch
                                        {
                                                                                     
                                        }
                                    }
                                    else
                                    {
                                        // With no matching control, checkboxes numbered above 10
                                        // are shifted, except for the ng_phat column.
                                        if (oCol.Key != "ng_phat")
                                        {
                                            P_OFFSET_LUI(oCol.Width, 10);
                                        }
                                    }
                                    // After the hidden column's width is removed, P_PBO spreads
                                    // the same amount over the visible columns.
                                    P_PBO(oCol.Width);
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
        /// Spreads b_dai pixels over the visible columns and shifts the checkboxes after each
        /// widened column. One ninth of b_dai, rounded, goes to each of seven slots: ma_kh, phong
        /// or dchi, dchi twice, kluong, vung_sau and kluong_qd. ghi_chu gets the remainder. For
        /// b_dai = 100 that is 11 per slot, 77 in total, and ghi_chu gets 23. For b_dai = 90 it is
        /// 10 per slot, and ghi_chu gets 20.
        /// </summary>
        private void P_PBO(double b_dai)
        {
            int b_dai_in = int.Parse(System.Math.Round(b_dai / 9).ToString());
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width + b_dai_in;
            P_OFFSET(b_dai_in, 2);
            // The second slot goes to phong only while its toggle is visible. Otherwise dchi
            // receives it, which gives dchi three slots in total.
            if (phong.Visible)
            {
           
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width = gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width + b_dai_in;
                P_OFFSET(b_dai_in, 3);
            }
            else
            {
                gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + b_dai_in;
                P_OFFSET(b_dai_in, 3);
            }
            gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width =
                gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + b_dai_in * 2;
            P_OFFSET(b_dai_in * 2, 5);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width = gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width + b_dai_in;
            P_OFFSET(b_dai_in, 7);
            gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width = gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width + b_dai_in;
            P_OFFSET(b_dai_in, 8);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width = gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width + b_dai_in;
            P_OFFSET(b_dai_in, 14);


            // b_dai's text is parsed as an integer here. The caller passes a column width, so it
            // has no fractional part.
            int b_dai_con_lai = int.Parse(b_dai.ToString()) - b_dai_in * 7;

            gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width + b_dai_con_lai;
            P_OFFSET(b_dai_con_lai, 12);
           

        }
        /// <summary>
        /// Moves right by b_dai every top-level UltraCheckEditor whose Text parses to a number
        /// greater than b_vtri. Checkboxes with non-numeric text are left in place.
        /// </summary>
        private void P_OFFSET(int b_dai, int b_vtri)
        {
            foreach (Control c in this.Controls)
            {
                if (c is UltraCheckEditor)
                {
                    try
                    {
                        int _i = int.Parse(c.Text);
                        if (_i > b_vtri)
                        {
                            c.Left = c.Left + b_dai;
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }
        /// <summary>
        /// Mirror of P_OFFSET that moves matching checkboxes left by b_dai. It is used when a
        /// column is hidden.
        /// </summary>
        private void P_OFFSET_LUI(int b_dai, int b_vtri)
        {
            foreach (Control c in this.Controls)
            {
                if (c is UltraCheckEditor)
                {
                    try
                    {
                        int _i = int.Parse(c.Text);
                        if (_i > b_vtri)
                        {
                            c.Left = c.Left - b_dai;
                        }
                    }

                    catch (Exception)
                    {
                    }

                }
            }

        }
        /// <summary>
        /// Forwards pt_tt, the same as pt_tt_CheckedChanged does.
        /// </summary>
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
        /// For units 740 and 760, the edit state of the cod column is decided whenever a cell in a
        /// row with a non-empty so_id is activated. The setting is made on the whole column, based
        /// on the active row.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {

            se.se_nsd r = se.Fse_KTRA();
            if (gr_lke.ActiveRow.Cells["so_id"].Value.ToString() != "")
            {
                if (r.ma_dvi == "740")
                {
                    // A "C" answer from lenh.FQL_HOI_Q for CPN/NBO/Q always allows editing cod.
                    // Otherwise cod stays editable only while the active row's value is "0" or
                    // blank.
                    string _kt_cod = lenh.FQL_HOI_Q("CPN", "NBO", "Q");
                    if (_kt_cod == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                    else
                    {
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" && gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
                        {
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.NoEdit;
                        }
                        else
                        {
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                        }
                    }
                }
            }

        }

        private void btn_in_nhieu_Click(object sender, EventArgs e)
        {
            bill_a5_ttiep("");
        }

        private void trang_thai_TextChanged(object sender, EventArgs e)
        {
            CT_TREO();
        }
        /// <summary>
        /// Sets the column toggles for the trang_thai state and applies them through chon_cot.
        /// "Treo" clears most toggles and locks vat. Otherwise, in the fill-from-scratch mode
        /// (b_so_id_sdbs "0"), toggles are checked and related inputs enabled. In the append mode
        /// they keep their current state.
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
                ma_can.Checked = false;
                huyen.Checked = false;
                vung_sau.Checked = false;
                ghi_chu.Checked = false;
                pt_tt.Checked = false;
                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false;
                cod.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.NoEdit;

            }
            else
            {
                if (b_so_id_sdbs == "0")
                {
                    bill_dtac.Checked = true;
                    loai_bp.Checked = true;
                    ma_kh.Checked = true;
                    phong.Checked = true;
                    dchi.Checked = true;
                    ma_can.Checked = true;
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

            // Every toggle goes to chon_cot after its state is set. This includes tinh and kluong,
            // which are not changed above, and cuoc_bs, dthu and ma_nt, whose Enabled rather than
            // Checked is set in the else branch.
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(ma_can, gr_lke);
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
        /// Sets the column toggles for the tn_qt choice and applies them through chon_cot. The "QT"
        /// path also sets ma_nt to USD when ma_nt is enabled. The other path always enables ma_nt
        /// first, so its VND assignment always runs.
        /// </summary>
        private void CT_QT()
        {

            if (tn_qt.Text == "QT")
            {
                bill_dtac.Checked = true;
                dchi.Checked = true;
                phong.Checked = false;
                ma_can.Checked = true;
                vung_sau.Checked = false;
                huyen.Checked = false;
                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.NoEdit;
                if (ma_nt.Enabled)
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
                ma_can.Checked = true;
                huyen.Checked = true;
                vung_sau.Checked = true;
                ghi_chu.Checked = true;
                pt_tt.Checked = true;
                cuoc_bs.Enabled = true;
                cuoc_chinh.Checked = true;
                dthu.Enabled = true;
                ma_nt.Enabled = true;

                if (ma_nt.Enabled)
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
            chon_cot(ma_can, gr_lke);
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

        private void chk_bill_td_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// In the append mode, any change of ma_bcuoc writes "-1" into cuoc_phat of the first grid
        /// row.
        /// </summary>
        private void ma_bcuoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (b_so_id_sdbs != "0")
            {
                gr_lke.Rows[0].Cells["cuoc_phat"].Value = "-1";
            }
        }

        private void btn_ktra_bill_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Loads voucher b_id_ctu (or the active gr_ctu row's so_id_ctu when it is "0") with bill
        /// b_so_id into the grid and session tables. The append branch runs when b_so_id_sdbs is
        /// not "0" and ultraDataSource1 already has rows. Otherwise the header controls are
        /// refilled from the first row of table 0. Any exception is shown in a message box with its
        /// full text.
        /// </summary>
        private void KTRA_BILL_SDBS(string b_id_ctu, string b_so_id)
        {
            try
            {
                se.se_nsd r = se.Fse_KTRA();

                // The row count is taken before rebinding, so it reflects rows already loaded by
                // earlier calls.
                int row_chung_tu = ultraDataSource1.Rows.Count;
                gr_lke.Enabled = true;
                if (b_id_ctu == "0") b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;

                DataSet ds = P_CTU_CT(b_so_id_ctu, b_so_id);

                DataTable dt_kq, dt_dvg;
                // Table 1 is copied before bang.P_DON runs on it, so ds.Tables[1] itself is passed
                // on unchanged.
                dt_kq = ds.Tables[1].Copy();
                bang.P_DON(ref dt_kq, "so_cod");
                dt_dvg = ds.Tables[0];
                // In append mode, new rows are added to se.ket_qua and se.dv_gt. Failures, such as
                // a missing table, are ignored. The header inputs are locked because rows already
                // exist.
                if (b_so_id_sdbs != "0" && row_chung_tu > 0)
                {
                    try
                    {
                        if (ds.Tables[1].Rows.Count > 0)
                            bang.P_THEM_HANG(ref se.ket_qua, dt_kq);
                    }
                    catch
                    { }
                    try
                    {
                        if (ds.Tables[2].Rows.Count > 0)
                            bang.P_THEM_HANG(ref se.dv_gt, ds.Tables[2]);
                    }
                    catch
                    { }

                    if (row_chung_tu > 0)
                    {
                        ngay_nh.Enabled = false;
                        ma_bcuoc.Enabled = false;
                        tui_so.Enabled = false;
                        ma_nt.Enabled = false;
                        tu_dvi.Enabled = false;

                    }
                    // gio_nh, ma_nt and ma_tke are removed before binding. In the other branch,
                    // gio_nh and ma_nt are read into controls first, so that drop is done only
                    // after those reads.
                    bang.P_BO_COT(ref dt_dvg, "gio_nh");
                    bang.P_BO_COT(ref dt_dvg, "ma_nt");
                    bang.P_BO_COT(ref dt_dvg, "ma_tke");
                    bang.bang_ultra(ref ultraDataSource1, dt_dvg, 1);
                }
                else
                {
                    string chung_tu = dt_dvg.Rows[0]["ten_ctu"].ToString();

                    tui_so.Value = chuyen.OBJ_N(dt_dvg.Rows[0]["tui_so"]);
                    tinh_gui.Text = dt_dvg.Rows[0]["ma_dvi_htai"].ToString();

                    // A vat of "0" checks chk_vat only for units 150, 170, 171 and 720. Any other
                    // value checks it. Unit 640 is then checked regardless.
                    if (dt_dvg.Rows[0]["vat"].ToString() == "0")
                    {
                        if (r.ma_dvi == "150" || r.ma_dvi == "170" || r.ma_dvi == "171" || r.ma_dvi == "720")
                        {
                            chk_vat.Checked = true;
                        }
                        else
                        {
                            chk_vat.Checked = false;
                        }


                    }
                    else
                        chk_vat.Checked = true;
                    if (r.ma_dvi == "640")
                        chk_vat.Checked = true;
                    // Clearing is wrapped in try, so an unset session table does not stop the
                    // load. The tables are replaced only when the new result has rows, so an empty
                    // result leaves them cleared.
                    try
                    {
                        se.ket_qua.Rows.Clear();
                    }
                    catch
                    { }
                    try
                    {
                        se.dv_gt.Rows.Clear();
                    }
                    catch
                    { }
                    if (ds.Tables[1].Rows.Count > 0)
                        se.ket_qua = dt_kq.Copy();
                    if (ds.Tables[2].Rows.Count > 0)
                        se.dv_gt = ds.Tables[2].Copy();

                    if (lenh.FQL_KTRA("giao_nhan") == "C")
                    {
                        nguoi_nhan.SelectedValue = dt_dvg.Rows[0]["ng_nhan"].ToString();
                    }

                    try
                    {
                        string _ma_nt = dt_dvg.Rows[0]["ma_nt"].ToString();
                        ma_nt.Text = _ma_nt;
                        // A two-character ma_tinh switches tn_qt to "QT". The currency code is
                        // copied before its column is dropped below.
                        if (dt_dvg.Rows[0]["ma_tinh"].ToString().Length == 2)
                        {
                            tn_qt.Text = "QT";
                        }

                    }
                    catch
                    {

                    }
                    try
                    {
                        knoi.SelectedValue = dt_dvg.Rows[0]["knoi"].ToString();
                    }
                    catch
                    {

                    }
                    // An empty gio_nh value, or a failure reading it, falls back to the current
                    // time as HH:mm.
                    try
                    {
                        gio_nh.Text = dt_dvg.Rows[0]["gio_nh"].ToString();
                        if (gio_nh.Text.ToString() == "")
                        {
                            gio_nh.Text = DateTime.Now.ToString("HH:mm");
                        }
                    }
                    catch
                    {
                        gio_nh.Text = DateTime.Now.ToString("HH:mm");
                    }

                    bang.P_BO_COT(ref dt_dvg, "gio_nh");
                    bang.P_BO_COT(ref dt_dvg, "ma_nt");
                    bang.P_BO_COT(ref dt_dvg, "ma_tke");

                    lbl_nsd.Text = "NSD " + chuyen.OBJ_S(dt_dvg.Rows[0]["nsd"]);

                    // For USD, the amount columns get a decimal format. Unit 231 appends ".##" to
                    // the base pattern, and other units append ".####".
                    if(ma_nt.Text=="USD") 
                    {
                        string ovl;

                        ovl = "###.###.###";
                        if(r.ma_dvi=="231")
                            ovl = ovl + ".##";
                        else
                            ovl = ovl + ".####";

                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = ovl;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = ovl;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = ovl;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = ovl;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = ovl;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = ovl;
                    }

                    ten_ctu.Text = chung_tu;
                    bang.bang_ultra(ref ultraDataSource1, dt_dvg);
                    // gr_sua is applied only when the voucher is not in the "Treo" state.
                    if (trang_thai.Text != "Treo")
                    {
                        gr_sua(gr_lke);
                    }

                    string day_ht = dt_dvg.Rows[0]["ngay_ht"].ToString();
                    // Reorders ngay_ht by position: characters 6–7, then 4–5, then 0–3. A yyyyMMdd
                    // value thus becomes ddMMyyyy. A value shorter than 8 characters throws, and
                    // the outer catch reports it.
                    ngay_nh.Text = day_ht.Substring(6, 2) + day_ht.Substring(4, 2) + day_ht.Substring(0, 4);

                    se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                }
                // Both branches end here: bind, run chung_tu_tong and number the rows. CT_TREO
                // then reapplies the column toggles to the new layout. The unit-specific AN_HIEN
                // calls run last, after CT_TREO has set the toggles.
                gr_lke.DataSource = ultraDataSource1;
                chung_tu_tong(gr_lke);
                grid2.P_DAT_STT(gr_lke);

                CT_TREO();


                if (r.ma_dvi == "520")
                {
                    AN_HIEN_520();
                }

                if (r.ma_dvi == "740" || r.ma_dvi == "741")
                {
                    AN_HIEN_740();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Returns three tables in fixed order, as KTRA_BILL_SDBS indexes them: 0 is the main rows
        /// (a separate query for unit 920), 1 comes from CHI_TIET_1_2 and 2 from CHI_TIET_1_3. Both
        /// ids are passed as the same two parameters to each query.
        /// </summary>
        private DataSet P_CTU_CT(string b_so_id_ctu, string b_so_id)
        {
            object[] p_ctu_ct = { b_so_id_ctu, b_so_id };

            //3 bảng ở dưới

            DataSet dt_ctu = new DataSet();

            se.se_nsd r = se.Fse_KTRA();
            DataTable dt;
            if (r.ma_dvi == "920")
            {
                dt = dbsql.Fdt_LK_DR(p_ctu_ct, "CPN_CTU_CHI_TIET_2_1_920_1");
            }
            else
            {
                dt = dbsql.Fdt_LK_DR(p_ctu_ct, "CPN_CTU_CHI_TIET_2_1");
            }


            dt_ctu.Tables.Add(dt);
            DataTable dt_bs = dbsql.Fdt_LK_DR(p_ctu_ct, "CPN_CTU_CHI_TIET_1_2");
            dt_ctu.Tables.Add(dt_bs);
            DataTable dt_dv = dbsql.Fdt_LK_DR(p_ctu_ct, "CPN_CTU_CHI_TIET_1_3");
            dt_ctu.Tables.Add(dt_dv);

            return dt_ctu;
        }
        /// <summary>
        /// Same three-table layout as P_CTU_CT, but table 0 comes from the EXCEL query and does not
        /// depend on the unit.
        /// </summary>
        private DataSet P_CTU_CT_EXCEL(string b_so_id_ctu, string b_so_id)
        {
            object[] p_ctu_ct = { b_so_id_ctu, b_so_id };

            //3 bảng ở dưới

            DataSet dt_ctu = new DataSet();



            DataTable dt = dbsql.Fdt_LK_DR(p_ctu_ct, "CPN_CTU_CHI_TIET_EXCEL_2_1");
            dt_ctu.Tables.Add(dt);
            DataTable dt_bs = dbsql.Fdt_LK_DR(p_ctu_ct, "CPN_CTU_CHI_TIET_1_2");
            dt_ctu.Tables.Add(dt_bs);
            DataTable dt_dv = dbsql.Fdt_LK_DR(p_ctu_ct, "CPN_CTU_CHI_TIET_1_3");
            dt_ctu.Tables.Add(dt_dv);

            return dt_ctu;
        }

        /// <summary>
        /// In append mode, leaving so_hieu while b_so_hieu_enter is "1" returns focus to it once.
        /// The flag is then reset to "0", so the next leave is not blocked.
        /// </summary>
        private void so_hieu_Leave(object sender, EventArgs e)
        {
            if (b_so_id_sdbs != "0")
            {
                if (b_so_hieu_enter == "1")
                {
                    so_hieu.Focus();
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
        /// Opens the Excel template for the current unit from the bc folder under the startup path.
        /// The branches are checked in order and the first match wins. Unit 500, listed in both the
        /// 740 and 680 groups, therefore gets file_mau_740.xls. Units not listed get file_mau.xls.
        /// </summary>
        private void btn_mau_Click(object sender, EventArgs e)
        {
            String fPath = "";
            se.se_nsd r = se.Fse_KTRA();

            if (r.ma_dvi == "650")
            {
                fPath = System.Windows.Forms.Application.StartupPath +
                "\\bc\\file_mau_650.xls";
            }
            else if (r.ma_dvi == "740" || r.ma_dvi == "741" || r.ma_dvi == "170" || r.ma_dvi == "171" || r.ma_dvi == "760" || r.ma_dvi == "110"
                || r.ma_dvi == "120" || r.ma_dvi == "280" || r.ma_dvi == "260" || r.ma_dvi == "300"
                 || r.ma_dvi == "320" || r.ma_dvi == "620" || r.ma_dvi == "470" || r.ma_dvi == "350"
                 || r.ma_dvi == "642" || r.ma_dvi == "380" || r.ma_dvi == "390" || r.ma_dvi == "400"
                 || r.ma_dvi == "401" || r.ma_dvi == "290" || r.ma_dvi == "420" || r.ma_dvi == "430"
                 || r.ma_dvi == "440" || r.ma_dvi == "460" || r.ma_dvi == "500" || r.ma_dvi == "220" ||
                 r.ma_dvi == "340" || r.ma_dvi == "660" || r.ma_dvi == "550" || r.ma_dvi == "510" || r.ma_dvi == "580"
                 || r.ma_dvi == "240" || r.ma_dvi == "590" || r.ma_dvi == "591")
            {
                fPath = System.Windows.Forms.Application.StartupPath +
                "\\bc\\file_mau_740.xls";
            }
            else if (r.ma_dvi == "150" || r.ma_dvi == "330" || r.ma_dvi == "360" || r.ma_dvi == "850")
            {
                fPath = System.Windows.Forms.Application.StartupPath +
                "\\bc\\file_mau_150.xls";
            }
            else if (r.ma_dvi == "180" || r.ma_dvi == "181"|| r.ma_dvi == "182" || r.ma_dvi == "183" || r.ma_dvi == "184" || r.ma_dvi == "185")
            {
                fPath = System.Windows.Forms.Application.StartupPath +
                "\\bc\\file_mau_180.xls";
            }
            else if (r.ma_dvi == "310")
            {
                fPath = System.Windows.Forms.Application.StartupPath +
                "\\bc\\file_mau_310.xls";
            }
            else if (r.ma_dvi == "680" || r.ma_dvi == "681" || r.ma_dvi == "682" || r.ma_dvi == "683" || r.ma_dvi == "684" || r.ma_dvi == "685" || r.ma_dvi == "686" || r.ma_dvi == "687" || r.ma_dvi == "688" || r.ma_dvi == "689" || r.ma_dvi == "690" || r.ma_dvi == "682" || r.ma_dvi == "691" || r.ma_dvi == "500")
            {
                fPath = System.Windows.Forms.Application.StartupPath +
                "\\bc\\file_mau_680.xls";
            }
            else if (r.ma_dvi == "730")
            {
                fPath = System.Windows.Forms.Application.StartupPath +
                "\\bc\\file_mau_730.xls";
            }
            else if (r.ma_dvi == "920")
            {
                fPath = System.Windows.Forms.Application.StartupPath +
                "\\bc\\file_mau_920.xls";
            }
            else
                fPath = System.Windows.Forms.Application.StartupPath +
                "\\bc\\file_mau.xls";

            try //no such file or whatever
            {
                // Process.Start opens the file with its associated program. If that throws, Excel
                // is started through COM with the fixed CLSID and the workbook is opened
                // maximised.
                System.Diagnostics.Process.Start(fPath);
            }
            catch (Exception)
            {
                try
                {
                    Microsoft.Office.Interop.Excel.Application wbRWApp = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                    Microsoft.Office.Interop.Excel._Workbook wbRWBook = wbRWApp.Workbooks.Open(fPath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    wbRWApp.Visible = true;
                    wbRWApp.ActiveWindow.Zoom = 100;
                    wbRWApp.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                    wbRWApp.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                }
                finally
                {
                    // Forces a collection and waits for finalizers after the COM attempt, so
                    // unreferenced COM wrappers are finalized.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                // Rethrows the exception from Process.Start once the COM attempt finishes, even if
                // that attempt opened the workbook. An exception from the COM attempt itself
                // propagates instead.
                throw;
            }
        }

        private void chk_dtac_CheckedChanged(object sender, EventArgs e)
        {
            // ma_bcuoc is shown exactly while chk_dtac is checked.
            if (chk_dtac.Checked) ma_bcuoc.Visible = true;
            else ma_bcuoc.Visible = false;
        }

        private void tinh_gui_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in tinh_gui calls ctu_moi.
            if (e.KeyCode == Keys.Enter)
            {
                ctu_moi();
            }
        }
    }
}
