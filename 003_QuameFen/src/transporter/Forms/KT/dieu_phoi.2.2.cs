/*
 * Lets the user list dispatch documents for a date and type in gr_ctu_xn, open one to load its
 * item rows into gr_lke, mark rows with "X" and submit the rows as XML to a save routine. The
 * field b_so_id_ctu holds the open document's id. It is set when a document is opened, sent by the
 * confirm and delete buttons, and reset to "0" by P_MOI. ultraDataSource3 backs the document list
 * and ultraDataSource1 backs the item grid. Opening a document reads its header back from
 * gr_ctu_xn, so P_LKE_XN must have filled that list first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Documents.Excel;
using DevComponents.DotNetBar;

namespace transporter.Forms.KT
{
    public partial class dieu_phoi : fnhap
    {
        #region Tr_pGOI_HAM_BANG

        /// <summary>
        /// Builds a two-column lookup (ma, ten) for loai_bp: first a row with ma "0", then every
        /// row from CPN_MA_LOAI_SP_XEM. If the lookup returns nothing, the combo holds only that
        /// leading row.
        /// </summary>
        protected void Get_BP()
        {
            DataTable dt_LKE = new DataTable();
            dt_LKE.Columns.Add("ma", typeof(string));

            dt_LKE.Columns.Add("ten", typeof(string));

            // The "0" row is added before the loop so it always sits at index 0.
            DataRow R = dt_LKE.NewRow();
            R[0] = "0";

            R[1] = "Chọn tất";

            dt_LKE.Rows.Add(R);
            var dt = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    R = dt_LKE.NewRow();
                    R[0] = dt.Rows[i]["ma"].ToString();

                    R[1] = dt.Rows[i]["ten"].ToString();

                    dt_LKE.Rows.Add(R);

                }
            }
            loai_bp.DataSource = dt_LKE;

            loai_bp.DisplayMember = "ten";

            loai_bp.ValueMember = "ma";
        }

        /// <summary>
        /// Returns the CPN_BEST_BP table for the given id, or null if the call throws, so a caller
        /// must check for null.
        /// </summary>
        private DataTable P_BILL_GOC(string b_so_id)
        {
            DataTable dt = null;
            try
            {
                dt = dbsql.Fdt_LKE(new object[] { b_so_id }, "CPN_BEST_BP");
            }
            catch { }
            return dt;
        }

        /// <summary>
        /// Loads the document list for the date in ngay_ht and the type chosen in loai_tp, then
        /// binds it to gr_ctu_xn through ultraDataSource3.
        /// </summary>
        private void P_LKE_XN()
        {
            string b_ngay = chuyen.CNG_CSO(ngay_ht.Text);

            int i_giatri = 0;

            string b_giatri = "0";
            // If reading SelectedIndex throws, i_giatri stays 0 and the code "0" is sent.
            try
            {
                i_giatri = loai_tp.SelectedIndex;
            }
            catch { }
            // Indexes 1, 2 and 3 map to "1", "2" and "3". Every other index, including 0 and -1
            // when nothing is selected, maps to "0". For example, index 2 sends "2".
            if (i_giatri == 1)
            {
                b_giatri = "1";
            }
            else if (i_giatri == 2)
            {
                b_giatri = "2";
            }
            else if (i_giatri == 3)
            {
                b_giatri = "3";
            }
            else
            {
                b_giatri = "0";
            }

            DataTable dt_LKE = dbsql.Fdt_LKE(new object[] { b_ngay, b_giatri }, "CPN_BP_DI_XN_LKE_DPHOI");

            bang.bang_ultra_all(ref ultraDataSource3, dt_LKE);

            gr_ctu_xn.DataSource = ultraDataSource3;
        }

        /// <summary>
        /// Opens a document by its full id: it locks tinh and kluong, loads the detail rows without
        /// the ten_nnhan column and copies the document's header fields into the form.
        /// </summary>
        private void CHUYEN_HANG(string b_so_id_ct)

        {
            var us = se.Fse_KTRA();

            gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.NoEdit;

            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.NoEdit;

            b_so_id_ctu = b_so_id_ct;

            object[] gt_bang = { b_so_id_ctu };

            string ten_ct_bang = "CPN_CTU_DI_CUOC_PHAT_XN_CT";


            #region Bang day trong

            var dt_LKE = dbsql.Fdt_LKE(gt_bang, ten_ct_bang);

            bang.P_BO_COT(ref dt_LKE, "ten_nnhan");
            bang.bang_ultra(ref ultraDataSource1, dt_LKE);

            gr_lke.DataSource = ultraDataSource1;

            // Reads the first row directly, so the loaded table needs at least one row.
            string b_dai = gr_lke.Rows[0].Cells["tinh"].Text;

            // When the first row's tinh text has exactly two characters, cuoc_phat and cuoc_bs are
            // shown with two decimal places.
            if (b_dai.Length == 2)
            {
                string b_format = "###.###.###";
                b_format += ".##";
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = b_format;
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_format;
            }

            // Finds the document's row in the list grid and copies the named fields into the
            // form's same-named controls. If the row is missing or the id is shorter than 14
            // characters, the catch skips the rest of the block.
            var dt_ctu = grid2.Fdt_GRID_BANG(gr_ctu_xn);

            int ii = bang.Fi_TIM_ROW(dt_ctu, "so_id_ctu", b_so_id_ctu);
            try
            {
                DataRow dt = dt_ctu.Rows[ii];

                form.P_ROW_TEXT(this, dt, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio,ngay_dk_den,kluong_bke,knoi,phi_kn");
                // Shows 6 characters from index 8 of the id; for example, characters 9 to 14 of a
                // 14-character id.
                so_id_ctu.Text = b_so_id_ct.Substring(8, 6);

            }
            catch { }
            CT_XEM();
        }

        #endregion

        /// <summary>
        /// Opens the clicked document through CHUYEN_HANG without a try block, so an empty cell
        /// value throws to the caller.
        /// </summary>
        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {
            b_so_id_ctu = (gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value).ToString().Trim();

            CHUYEN_HANG(b_so_id_ctu);
        }
        /// <summary>
        /// Opens a document for a given unit and partner. Table 0 of the result supplies bien_xe
        /// and table 1 supplies the item rows.
        /// </summary>
        private void CHUYEN_HANG_MA_BAKE(string b_so_id_ct, string b_ma_dvi, string b_ma_dtac)

        {

            b_so_id_ctu = b_so_id_ct;
            var us = se.Fse_KTRA();

            // This Substring runs outside any try, so an id shorter than 14 characters throws back
            // to gr_ctu_xn_ClickCell, which ignores it.
            so_id_ctu.Text = b_so_id_ct.Substring(8, 6);
            gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.NoEdit;

            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.NoEdit;

            // The first parameter is the 6-character slice just written to so_id_ctu, not the full
            // id.
            object[] gt_bang = { so_id_ctu.Text, b_ma_dvi, b_ma_dtac };

            string ten_ct_bang = "CPN_CTU_DI_CUOC_PHAT_XN_DPHOI";


            var ds_LKE = dbsql.Fds_LKE(gt_bang, ten_ct_bang);

            var dt_LKE = ds_LKE.Tables[0];

            // If table 0 is empty, gr_lke keeps its previous rows and only CT_XEM runs.
            if (dt_LKE.Rows.Count > 0)
            {
                var dt_ctu = grid2.Fdt_GRID_BANG(gr_ctu_xn);

                int ii = bang.Fi_TIM_ROW(dt_ctu, "so_id_ctu", b_so_id_ctu);
                try
                {
                    DataRow dt = dt_ctu.Rows[ii];

                    form.P_ROW_TEXT(this, dt, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio,ngay_dk_den,kluong_bke,knoi,phi_kn");
                    so_id_ctu.Text = b_so_id_ct.Substring(8, 6);

                    ma_dtac.Value = b_ma_dtac;

                    txtbienxe.Text = dt_LKE.Rows[0]["bien_xe"].ToString();

                }
                catch { }
                DataTable dx_LKE = ds_LKE.Tables[1];

                bang.bang_ultra(ref ultraDataSource1, dx_LKE);

                gr_lke.DataSource = ultraDataSource1;
            }

            CT_XEM();
        }

        #region P_MOI
        private void ngay_kh_KeyDown(object sender, KeyEventArgs e)
        {

        }
        #endregion
        #region P_XN    
        /// <summary>
        /// Submits the item grid for the open document. It stops with a message if lac tuyen mode
        /// is on, no partner is chosen, the partner is not in the BP_MA_BCUOC_DT list, the date
        /// fails, or the document name is empty.
        /// </summary>
        private void btn_xn_Click(object sender, EventArgs e)
        {
            if (chk_lactuyen.Checked == true)
            {
                MessageBox.Show("loi: che do tim lac tuyen");
                return;
            }

            var us = se.Fse_KTRA();
            DataTable dt;


            var dt_BKE = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");



            if (ma_dtac.Value == null)
            {
                MessageBox.Show("loi:Chọn đối tác:loi");
                ma_dtac.Focus();
                return;
            }
            // Stays "K" unless some ma in the partner list equals the chosen partner; the first
            // match sets it to "C".
            string b_kt = "K";
            for (int i = 0; i < dt_BKE.Rows.Count; i++)
            {
                if (ma_dtac.Value.ToString() == dt_BKE.Rows[i]["ma"].ToString())
                {
                    b_kt = "C";
                    break;
                }
            }

            if (b_kt == "K")
            {
                MessageBox.Show("loi:Sai mã đối tác:loi");
                ma_dtac.Focus();
                return;
            }

            dt = grid2.Fdt_GRID_BANG(gr_lke);


            bang.P_TENCOL_LOW(ref dt);

            dt.TableName = "bp";
            // Normalizes each row before serializing: an empty huyen becomes "0", kluong is
            // rounded to a whole number and stt is renumbered from 1 in grid order.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["huyen"].ToString() == "")
                {
                    dt.Rows[i]["huyen"] = "0";
                }
                try
                {
                    // Math.Round rounds halves to even: "12.6" becomes 13 and "12.5" becomes 12. A
                    // kluong value that does not parse is left unchanged.
                    dt.Rows[i]["kluong"] = int.Parse(Math.Round(double.Parse(dt.Rows[i]["kluong"].ToString()), 0).ToString());
                }
                catch { }
                dt.Rows[i]["stt"] = i + 1;
            }
            string s_ctu = bang.bang_xml(dt);

            int i_ngay = chuyen.CNG_SO(ngay_ht.Text);
            int i_ngay2 = chuyen.CNG_SO(ngay_dk_den.Text);
            if (i_ngay == 30000101)
            {
                MessageBox.Show("Lỗi: ngày nhận");
                return;
            }


            string b_ten = ten_ctu.Text.ToString();
            if (b_ten == "")
            {
                MessageBox.Show("Lỗi: Nhập tên bảng kê: Lỗi");
                ten_ctu.Focus();
                return;
            }
            string b_dtac = ma_dtac.Value.ToString();
            if (b_dtac == "")
            {
                MessageBox.Show("Lỗi: chưa chưa chọn đối tác phát: Lỗi");
                ma_dtac.Focus();
                return;
            }
            int i_kluongbke = 0;
            // If kluong_bke is empty or not an integer, 0 is sent.
            try
            {
                i_kluongbke = int.Parse(kluong_bke.Value.ToString());
            }
            catch { }
            string b_bienxe = txtbienxe.Text.ToString();


            // The parameter order is fixed: XML rows, first date, partner, document id, name, bag
            // number, time, second date, weight.
            object[] gt_bang = { s_ctu, i_ngay, b_dtac, b_so_id_ctu, ten_ctu.Text, chuyen.OBJ_S(tui_so.Value), gio.Text, i_ngay2, i_kluongbke };

            try
            {
                string ten_ham = "CPN_KT_XN_BP_CUOC_DI_DP";

                // Only after the call succeeds is the list reloaded, the item grid cleared and the
                // form reset. On any exception the message is shown and the grid keeps its rows.
                dbsql.P_GOIHAM(gt_bang, ten_ham);

                P_LKE_XN();

                ultraDataSource1.Rows.Clear();

                MessageBox.Show("Xác nhận điều phối thành công");
                P_MOI();
            }


            catch (SqlException ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                return;
            }
            catch (Exception error)
            {
                MessageBox.Show("loi: " + error.Message);
                return;
            }
        }
        #endregion
        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                P_LKE();
            }
        }
        #region P_BINHTHUONG
        /// <summary>
        /// Clears the form, then reloads the document list.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            P_MOI();
            P_LKE_XN();
        }
        #endregion
        /// <summary>
        /// Opens the clicked document with its dvi_goc and ma_dtac. Any exception, such as no
        /// active row or an empty cell, is ignored and nothing happens.
        /// </summary>
        private void gr_ctu_xn_ClickCell(object sender, ClickCellEventArgs e)
        {

            try
            {
                b_so_id_ctu = (gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value).ToString().Trim();

                string b_dvi = (gr_ctu_xn.ActiveRow.Cells["dvi_goc"].Value).ToString().Trim();

                string b_ma_dtac = (gr_ctu_xn.ActiveRow.Cells["ma_dtac"].Value).ToString().Trim();

                CHUYEN_HANG_MA_BAKE(b_so_id_ctu, b_dvi, b_ma_dtac);
            }
            catch (Exception)
            {
            }
        }
        #region P_BINPTHUONG
        /// <summary>
        /// Rebuilds the item grid from the table that P_DON returns for the xac_nhan column.
        /// </summary>
        private void btnchon_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);

            bang.P_DON(ref dt, "xac_nhan");

            bang.bang_ultra(ref ultraDataSource1, dt);

            gr_lke.DataSource = ultraDataSource1;

            gr_lke.Focus();


        }
        #endregion
        #region P_BINHTHUONG

        /// <summary>
        /// Rebuilds the item grid from the table that P_BO_HANG returns for xac_nhan with the value
        /// "X".
        /// </summary>
        private void btn_bo_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);

            bang.P_BO_HANG(ref dt, "xac_nhan", "X");

            bang.bang_ultra(ref ultraDataSource1, dt);

            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }
        #endregion
        #region P_CT_XOA
        /// <summary>
        /// Runs CPN_XN_DPHOI_XOA for the open document only after the user answers Yes. Right after
        /// P_MOI, the id sent is "0".
        /// </summary>
        private void ultraButton3_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                object[] gt_bang = { b_so_id_ctu };

                try
                {
                    dbsql.P_GOIHAM(gt_bang, "CPN_XN_DPHOI_XOA");

                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;

                    btn_moi.Focus();

                    P_LKE_XN();
                    P_MOI();

                }


                catch (SqlException ex)
                {
                    MessageBox.Show("loi: " + ex.Message);
                }
                catch (Exception error)
                {
                    MessageBox.Show("loi: " + error.Message);
                }


            }
        }

        #endregion
        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
        }



        /// <summary>
        /// Resets the open-document state: the id goes back to "0" and the name and item grid are
        /// cleared, so the next confirm or delete acts on no loaded document.
        /// </summary>
        private void P_MOI()
        {
            b_so_id_ctu = "0";
            so_id_ctu.Text = "";

            ten_ctu.Text = "";

            b_ma_kh_spx = "";
            CT_MOI();

            ultraDataSource1.Rows.Clear();

            gr_lke.DataSource = ultraDataSource1;

            ma_dtac.Focus();
        }

        /// <summary>
        /// Handles a click on the item grid: it may unlock editing, toggles the mark on a xac_nhan
        /// click and refreshes the totals label.
        /// </summary>
        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            b_enter = false;
            var us = se.Fse_KTRA();
            if (gr_lke.ActiveCell != null)
            {
                int i = grid2.Fi_TIM_ROW(gr_lke);
                // set phần sửa
                if ((gr_lke.Rows[i].Cells["so_id"].Text == "0") && ((us.ma_dvi == "530") || (us.ma_dvi == "531") || (us.ma_dvi == "532") || (us.ma_dvi == "350") || (us.ma_dvi == "351") || (us.ma_dvi == "360")))
                {
                    // tinh and kluong stay editable until CHUYEN_HANG or CHUYEN_HANG_MA_BAKE locks
                    // them again. The unlock happens only for rows whose so_id is "0" and for the
                    // listed unit codes.
                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.AllowEdit;

                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.AllowEdit;
                }
                else if ((us.ma_dvi == "141") || (us.ma_dvi == "142") || (us.ma_dvi == "148")) /// tan son
                {
                }
                string b_cot = gr_lke.ActiveCell.Column.Key;

                #region Xác nhận in- chuyển hàng

                // A xac_nhan click switches "" to "X" and "X" to "". Any other value is left as it
                // is.
                if (b_cot == "xac_nhan")
                {
                    if ((gr_lke.Rows[i].Cells["xac_nhan"].Value).ToString() == "")
                    {
                        gr_lke.Rows[i].Cells["xac_nhan"].Value = "X";
                    }
                    else if ((gr_lke.Rows[i].Cells["xac_nhan"].Value).ToString() == "X")
                    {
                        gr_lke.Rows[i].Cells["xac_nhan"].Value = "";
                    }

                }
                #endregion

                DataTable dx = grid2.Fdt_GRID_BANG(gr_lke);

                bang.P_BO_HANG(ref dx, "xac_nhan", "");
                ///// tinh so luong xac nhan


                if (dx.Rows.Count > 0)
                {

                    // The count is the number of rows left after P_BO_HANG drops those whose
                    // xac_nhan is "".
                    float l_so_kien = float.Parse(dx.Rows.Count.ToString());

                    float l_kluong = 0;
                    float l_ct_so = 0;

                    try
                    {

                        l_ct_so = float.Parse(bang.Fn_TIM_TONG(dx, "so_kien").ToString());
                    }
                    catch { }
                    try
                    {
                        l_kluong = float.Parse(bang.Fn_TIM_TONG(dx, "kluong").ToString());
                        // Divides the kluong total by 1000. The "{0:0,0}" format rounds to a whole
                        // number, keeps at least two digits and adds group separators: 5 shows as
                        // "05", and a total of 1234000 shows as "1,234" under an en-US culture.
                        l_kluong = l_kluong / 1000;
                    }
                    catch { }
                    lbltong.Text = "Tổng " + String.Format("{0:0,0}", l_so_kien) + " đơn được chọn - " + String.Format("{0:0,0}", l_ct_so) + " kiện - " + String.Format("{0:0,0}", l_kluong) + " KG";

                    lbltong.Visible = true;
                }
                else
                {
                    lbltong.Text = "";
                    lbltong.Visible = false;
                }

            }
        }

        /// <summary>
        /// Reloads the document list every time the date box loses focus.
        /// </summary>
        private void ngay_ht_Leave(object sender, EventArgs e)
        {
            P_LKE_XN();
        }

        private void ma_dtac_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Returns the column key of the first checked option in this fixed order, or "" if none is
        /// checked.
        /// </summary>
        private string P_COT_SUA()
        {
            string b_cot = "";
            if (ma_kh.Checked == true)
            {
                b_cot = "ma_kh";
            }
            else if (tinh.Checked == true)
            {
                b_cot = "tinh";
            }
            else if (huyen.Checked == true)
            {
                b_cot = "huyen";
            }
            else if (cod.Checked == true)
            {
                b_cot = "cod";
            }
            else if (kluong_phat.Checked == true)
            {
                b_cot = "kluong_phat";
            }
            else if (loai_bp_phat.Checked == true)
            {
                b_cot = "loai_bp_phat";
            }
            else if (dv_bs.Checked == true)
            {
                b_cot = "dv_bs";
            }
            else if (huyen.Checked == true)
            {
                b_cot = "huyen";
            }
            else if (cuoc_phat.Checked == true)
            {
                b_cot = "cuoc_phat";
            }
            else if (cuoc_bs.Checked == true)
            {
                b_cot = "cuoc_bs";
            }
            else if (bill_dtac.Checked == true)
            {
                b_cot = "bill_dtac";
            }
            else if (dchi.Checked == true)
            {
                b_cot = "dchi";
            }
            else if (ghi_chu.Checked == true)
            {
                b_cot = "ghi_chu";
            }
            return b_cot;
        }
        /// <summary>
        /// On Enter with a bill number, it runs BILL_CT and clears the box. It then either returns
        /// focus for the next number or opens the column chosen by P_COT_SUA on the first item row
        /// for editing. b_so_hieu_enter is "1" after Enter and "0" after any other key.
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (so_hieu.Text.Trim() != "")
                {
                    BILL_CT();
                    so_hieu.Text = "";

                    // A checked bill_dtac forces the edit path, whatever b_bstt held before.
                    if (bill_dtac.Checked == true)
                    {
                        b_bstt = "C";
                    }
                    if (b_bstt == "K")
                    {
                        so_hieu.Focus();
                        b_so_hieu_enter = "1";
                    }
                    else
                    {

                        b_so_hieu_enter = "1";
                        // Activates the first row without a check, so gr_lke must have rows at
                        // this point.
                        gr_lke.Rows[0].Activate();
                        string b_cot = P_COT_SUA();
                        if (b_cot != "")
                        {
                            gr_lke.ActiveRow.Cells[b_cot].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        else
                        {
                            so_hieu.Focus();
                        }
                    }

                }
                else
                {
                    MessageBox.Show("loi:Chon tuyen phat truoc khi nhap bill:loi");
                    b_so_hieu_enter = "1";
                    so_hieu.Focus();
                }
            }
            else
            {
                b_so_hieu_enter = "0";
            }
        }
        #endregion
    }
}
