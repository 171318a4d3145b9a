/*
 * Lets a user enter, price, import and delete shipment rows in the grid gr_lke for a chosen
 * partner (ma_dtac), with most data work done by named database procedures called through
 * Cthuvien.dbsql. Pricing goes through cuoc_chinh, which fills the fee cells of the active row,
 * and tong_cuoc, which totals those cells; chk_vat decides whether a 10% VAT is added. Grid
 * events, the partner combo and a set of checkboxes share form state: b_enter is set by a grid
 * click and read on cell activation; b_ma_kh_spx and b_act_dong carry a customer code between the
 * deactivate and leave handlers; b_loi_excel and b_so_hieu_enter pass status between the Excel
 * import loop and the per-bill routine BILL_CT.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

using Cthuvien;

using System.Data.OleDb;
using System.Data.OracleClient;


namespace transporter.Forms.KT
{
    public partial class bke_di_660 : Cthuvien.fnhap
    {
        //-----------tinh ra chi phí thu hộ COD--------------------
        private int P_HOI_CUOC_COD(int b_tien_cod, string b_tinh, string b_huyen)
        {
            // Sends partner, COD amount, province, district and a method value of "0" to
            // CPN_MA_COD_CT, then adds the first two cells of the first result row after stripping
            // thousands commas; for example "1,500" and "2,000" give 3500.
            try
            {
                string b_ma_dtac = ma_dtac.Value.ToString();
                // An empty district is sent as "0" instead of an empty string.
                if (b_huyen == "")
                {
                    b_huyen = "0";
                }
                //-----------------------------------
                string b_pp_cod = "0";
                try
                {
                    object[] p = new object[] { b_ma_dtac, b_tien_cod, b_tinh, b_huyen, b_pp_cod };
                    DataTable dt = Cthuvien.dbsql.Fdt_LKE(p, "CPN_MA_COD_CT");
                    //-----------------------------
                    int i_cod = int.Parse(dt.Rows[0][0].ToString().Replace(",", "")) + int.Parse(dt.Rows[0][1].ToString().Replace(",", ""));
                    //-----------------------------
                    return i_cod;
                }
                catch
                {
                    // Reached when the result has no rows or a cell is not a whole number, so the
                    // caller cannot tell a zero fee from a failed lookup.
                    return 0;
                }
            }
            catch
            {
                // Catches failures before the query, such as ma_dtac.Value being null when
                // ToString is called on it.
                return 0;
            }
        }

        //-----------di chuyển next cell tự do-----------------
        private void next_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            //----------- kiểm tra cột hiện tại và quét các cột tiếp theo---
            string act_key = gr.ActiveCell.Column.Key;
            // Scans columns to the right of the active cell, up to b_so_cot, and activates the
            // first one that is editable and visible, entering edit mode; if none qualifies the
            // active cell does not move.
            int act_index = gr.ActiveCell.Column.Index;
            // b_so_cot must not exceed the column count of band 0, or Columns[i] is indexed past
            // its end.
            for (int i = act_index + 1; i < b_so_cot; i++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit)
                {
                    if (!gr.DisplayLayout.Bands[0].Columns[i].Hidden)
                    {     // kiểm tra cột này hiện tại
                        gr.ActiveRow.Cells[i].Activate();
                        gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                        // Setting the counter to the bound stops the loop after the first matching
                        // column.
                        i = b_so_cot;
                    }
                }
            }
        }
        /// <summary>
        /// Validates the province cell of the active row in one of two modes chosen by chk_tn, and
        /// moves focus on through grid2.next_cell rather than this class's own next_cell.
        /// </summary>
        private void ktra_tinh(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            int dem_tinh = 0;
            Cthuvien.se.se_nsd sdm = Cthuvien.se.Fse_KTRA();
            // With chk_tn checked, the tinh column has no value list (see chk_tn_CheckedChanged),
            // so the typed code is looked up in the session table b_dt_tinh.
            if (chk_tn.Checked)
            {
                string tmp_ma_tinh = gr.ActiveRow.Cells["tinh"].Text.ToString().Trim();
                // The code is uppercased for the lookup, so typing "hn" finds "HN"; a negative
                // index means no match.
                int i_tim = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_tinh, "ma_tinh", tmp_ma_tinh.ToUpper());
                if (!(i_tim < 0))
                {
                    // Prices are recalculated only in this checked mode, before focus moves.
                    cuoc_chinh();
                    grid2.next_cell(gr);
                    return;
                }
                else
                {
                    //----------------------------------------
                    if (tmp_ma_tinh.Length == 2)
                    {
                        // A two-character code is accepted even when it is not in b_dt_tinh;
                        // cuoc_chinh then switches the money columns to a two-decimal format for
                        // it.
                        cuoc_chinh();
                        grid2.next_cell(gr);
                        return;
                    }
                    //-----------------------------------
                    if (gr_lke.ActiveCell.Column.Key == "tinh")
                    {
                        // The error is shown only when the active column is tinh; b_so_hieu_enter
                        // is set to "0" and focus stays. In other columns focus moves on with no
                        // recalculation.
                        MessageBox.Show("Tỉnh chưa khai báo");
                        b_so_hieu_enter = "0";
                        return;
                    }
                    else
                    {
                        grid2.next_cell(gr);
                        return;
                    }
                }
            }
            else
            {
                // With chk_tn unchecked, dr_den is the value list, and its selected row's "ma"
                // replaces the typed text; with no selection the exception is swallowed and the
                // typed text is kept.
                string tmp_ma_tinh = gr.ActiveRow.Cells["tinh"].Text.ToString().Trim();
                //--------------------------------
                try
                {
                    tmp_ma_tinh = dr_den.SelectedRow.Cells["ma"].Text;
                }
                catch (Exception)
                { }

                // Matching is an exact, case-sensitive string comparison against every dr_den row.
                for (int i = 0; i < dr_den.Rows.Count; i++)
                {
                    if (dr_den.Rows[i].Cells["ma"].Value.ToString() == tmp_ma_tinh)
                    {
                        grid2.next_cell(gr);
                        dem_tinh = 1;
                        break;
                    }
                }
                if (dem_tinh == 0)
                {
                    // On no match the cell is left as typed and focus does not move.
                    MessageBox.Show("Lỗi: mã nước không hợp lệ");
                    return;
                }
                else
                {
                    // The matched code is written back to the cell after focus has already been
                    // moved.
                    gr.ActiveRow.Cells["tinh"].Value = tmp_ma_tinh;
                    return;
                }
            }
        }
        private void p_tinh_next()
        {
        }
        /// <summary>
        /// Prices the active row through CPN_BILL_DI_CUOC_PHAT_CT_XEM and writes cuoc_phat, ma_nt,
        /// ppnl, vat and tong into it; unlike tong_cuoc, it ignores cuoc_bs already in the grid.
        /// </summary>
        private void cuoc_chinh()
        {
            DataTable dt = null;
            string so_id = gr_lke.ActiveRow.Cells["so_id"].Text;
            string maDoitac = ma_dtac.Value.ToString();
            // Commas are removed from the weight, and an empty weight becomes "0" so that the
            // early return below catches it.
            string i_kluong = gr_lke.ActiveRow.Cells["kluong_phat"].Text.Replace(",", "").Trim();
            if (i_kluong == "") { i_kluong = "0"; }
            string tinh_den = gr_lke.ActiveRow.Cells["tinh"].Text;
            //---------------------------
            if (tinh_den.Length == 2)
            {
                // For a two-character province code the three money columns get the format
                // "###.###.###.##", which shows two decimals; other codes leave the format
                // unchanged.
                string html = "###.###.###";
                html = html + ".##";
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = html;
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = html;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = html;
            }
            //-----------------------------------
            string e1_loai_tp = gr_lke.ActiveRow.Cells["loai_bp_phat"].Text;
            string e1_dvi_bs = gr_lke.ActiveRow.Cells["dv_bs"].Text;
            string e1_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
            //-----------------------------
            if (i_kluong == "0" || tinh_den == "" || e1_loai_tp == "")
            {
                // No query is made while weight is "0", province is empty or service type is
                // empty, so the row keeps its old fees.
                return;
            }
            // The values are passed by position, so this order (id, partner, converted date,
            // weight, province, service type, extra service, district) must match the procedure.
            object[] p = { so_id,
                    ma_dtac.Value,
                    chuyen.CNG_CSO(ngay_ht.Text),
                    i_kluong,
                    tinh_den,
                    e1_loai_tp,
                    e1_dvi_bs,
                    e1_huyen
                  };
            try
            {
                dt = Cthuvien.dbsql.Fdt_LKE(p, "CPN_BILL_DI_CUOC_PHAT_CT_XEM");
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt.Rows[0]["cuoc_phat"].ToString();
                gr_lke.ActiveRow.Cells["ma_nt"].Value = dt.Rows[0]["ma_nt"].ToString();
                gr_lke.ActiveRow.Cells["ppnl"].Value = dt.Rows[0]["ppnl"].ToString();
                gr_lke.ActiveRow.Cells["vat"].Value = dt.Rows[0]["vat"].ToString();
                //-------------------------------
                if (chk_vat.Checked)
                {
                    // With VAT on and no VAT returned ("0.0000" or blank), VAT is computed here as
                    // 10% of tong. For VND both are rounded: tong 125456 gives vat round(12545.6)
                    // = 12546 and tong 138002. Other currencies keep decimals: tong 20 gives vat 2
                    // and tong 22.
                    if ((dt.Rows[0]["vat"].ToString().Trim() == "0.0000") || (dt.Rows[0]["vat"].ToString().Trim() == ""))
                    {
                        if (dt.Rows[0]["ma_nt"].ToString() == "VND")
                        {
                            dt.Rows[0]["vat"] = Math.Round(double.Parse(dt.Rows[0]["tong"].ToString()) * 0.1, 0);
                            dt.Rows[0]["tong"] = Math.Round(double.Parse(dt.Rows[0]["tong"].ToString()), 0) + double.Parse(dt.Rows[0]["vat"].ToString());
                        }
                        else
                        {
                            dt.Rows[0]["vat"] = double.Parse(dt.Rows[0]["tong"].ToString()) * 0.1;
                            dt.Rows[0]["tong"] = double.Parse(dt.Rows[0]["tong"].ToString()) + double.Parse(dt.Rows[0]["vat"].ToString());
                        }
                    }
                }

                if (chk_vat.Checked)
                {
                    // With VAT on, the grid total is the row's tong plus its vat, whether the vat
                    // came from the database or from the step above.
                    gr_lke.ActiveRow.Cells["vat"].Value = dt.Rows[0]["vat"].ToString();
                    gr_lke.ActiveRow.Cells["tong"].Value = double.Parse(dt.Rows[0]["tong"].ToString()) + double.Parse(dt.Rows[0]["vat"].ToString());
                }
                else
                {
                    // With VAT off, the vat cell still holds the value returned by the query
                    // above; only tong is set here.
                    gr_lke.ActiveRow.Cells["tong"].Value = double.Parse(dt.Rows[0]["tong"].ToString());
                }
            }
            catch (Exception)
            {}
        }
        /// <summary>
        /// Recomputes the active row's totals from cuoc_phat + ppnl + cuoc_bs, adding 10% VAT when
        /// chk_vat is checked, with no rounding: 100000 + 5000 + 20000 = 125000, vat 12500, tong
        /// 137500.
        /// </summary>
        private void tong_cuoc()
        {
            try
            {
                // Cells that do not parse, including empty ones, count as 0 through chuyen_double.
                double i_cuoc_phat = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                double i_cuoc_phat_ppnl = chuyen_double(gr_lke.ActiveRow.Cells["ppnl"].Text);
                double i_cuoc_phat_bs = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                double tong = i_cuoc_phat + i_cuoc_phat_bs + i_cuoc_phat_ppnl;
                double vat = 0;
                if (chk_vat.Checked)
                {
                    vat = tong * 0.1;
                }
                else
                {
                    vat = 0;
                }
                double tong_all = tong + vat;
                gr_lke.ActiveRow.Cells["tong"].Value = tong + vat;
                gr_lke.ActiveRow.Cells["vat"].Value = vat;
            }
            catch (Exception)
            {
                // Any failure in the calculation leaves tong as "0" and vat unchanged.
                gr_lke.ActiveRow.Cells["tong"].Value = "0";
            }
        }
        /// <summary>
        /// Parses with the current culture's number format; an empty, null or malformed string
        /// returns 0 instead of throwing.
        /// </summary>
        private double chuyen_double(string b_bien)
        {
            double i_tra_ve;
            try
            {
                i_tra_ve = double.Parse(b_bien);
            }
            catch
            {
                i_tra_ve = 0;
            }
            return i_tra_ve;
        }
        /// <summary>
        /// Switches how the province column is entered: unchecked binds the dr_den dropdown as its
        /// value list, checked removes it so codes are typed and checked in ktra_tinh.
        /// </summary>
        private void chk_tn_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chk_tn.Checked == false)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
            }
            else
            {
                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
            }
        }

        /// <summary>
        /// Applies only to the listed ma_dvi values. Because CellActivation is set on the whole
        /// column, the setting chosen for the row being activated holds for every row until the
        /// next activation.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {
            Cthuvien.se.se_nsd sdm = Cthuvien.se.Fse_KTRA();
            int index = Cthuvien.grid2.Fi_TIM_ROW(gr_lke);
            if ((sdm.ma_dvi == "530") || (sdm.ma_dvi == "531") || (sdm.ma_dvi == "532") || (sdm.ma_dvi == "350") || (sdm.ma_dvi == "351") || (sdm.ma_dvi == "360") || (sdm.ma_dvi == "141") || (sdm.ma_dvi == "142") || sdm.ma_dvi == "148")
            {
                // The repeated ma_dvi test matches the outer one, so here only whether the row's
                // so_id is "0" decides.
                if (gr_lke.Rows[index].Cells["so_id"].Text == "0" && ((sdm.ma_dvi == "530") || (sdm.ma_dvi == "531") || (sdm.ma_dvi == "532") || (sdm.ma_dvi == "350") || (sdm.ma_dvi == "351") || (sdm.ma_dvi == "360") || (sdm.ma_dvi == "141") || (sdm.ma_dvi == "142") || sdm.ma_dvi == "148"))
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    // The cod column is unlocked here but is not disabled again in the else
                    // branch.
                    gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                }
                else
                {
                    // For 141, 142 and 148, rows with a non-zero so_id leave the columns as they
                    // were.
                    if (sdm.ma_dvi == "141" || sdm.ma_dvi == "142"|| sdm.ma_dvi == "148")
                    { }
                    else
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                        gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    }
                }
                //----------------
            }
        }


        /// <summary>
        /// Imports bill numbers from Sheet1 of an Excel file and runs BILL_CT once per number
        /// through the so_hieu text box; a partner must be chosen first.
        /// </summary>
        private void btn_nh_excel_Click(object sender, EventArgs e)
        {
            if (ma_dtac.Value == null)
            {
                MessageBox.Show("loi:Chọn đối tác:loi");
                return;
            }
            Cthuvien.se.se_nsd sdm = Cthuvien.se.Fse_KTRA();
            string FilePath = string.Empty;
            // The previous import table is emptied before the dialog, so cancelling still discards
            // it.
            b_dt_excel.Columns.Clear();
            b_dt_excel.Rows.Clear();
            OpenFileDialog theDialog = new OpenFileDialog();
            theDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            theDialog.Title = "Select a Excel file";
            if (theDialog.ShowDialog() == DialogResult.OK)
                FilePath = theDialog.FileName;
            if (FilePath == string.Empty)
            {
                return;
            }
            try
            {
                OleDbConnection connection = new OleDbConnection();
                // The ACE 12 provider is used when the path contains "xlsx", Jet 4 otherwise;
                // IMEX=1 makes the driver read mixed-type columns as text.
                if (FilePath.Contains("xlsx"))
                {
                    connection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;"
                                  + "Data Source=" + FilePath
                                 + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                }
                else
                {
                    connection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;"
                                  + "Data Source=" + FilePath
                                 + ";Extended Properties=\"Excel 8.0;IMEX=1\";";
                }
                // Only the sheet named Sheet1 is read. Fill opens and closes the connection
                // itself.
                OleDbDataAdapter dta = new OleDbDataAdapter("select * from  [Sheet1$]", connection);
                dta.Fill(b_dt_excel);
                try
                {
                    // A file with a so_bill column has it renamed to SO_HIEU; files already using
                    // SO_HIEU throw here and the error is ignored.
                    bang.P_DOI_TENCOL(ref b_dt_excel, "so_bill", "SO_HIEU");
                }
                catch
                {
                }
                //-----------------------
                bang.P_DON(ref b_dt_excel, "SO_HIEU");
                for (int i = 0; i < b_dt_excel.Rows.Count; i++)
                {
                    // BILL_CT reports a failed bill by setting b_loi_excel to "1", so the flag is
                    // reset before each row and checked after it.
                    b_loi_excel = "0";
                    so_hieu.Text = b_dt_excel.Rows[i]["so_hieu"].ToString();
                    BILL_CT();
                    if (b_loi_excel == "1")
                    {
                        break;
                    }
                    // After a successful bill the text box is cleared and b_so_hieu_enter is set
                    // to "1" before the next row.
                    so_hieu.Text = "";
                    b_so_hieu_enter = "1";
                }
                if (b_loi_excel == "1")
                {
                    b_loi_excel = "0";
                    // On a failure the loop has stopped, and the grid is emptied, including rows
                    // added by earlier bills in this import.
                    ultraDataSource1.Rows.Clear();
                    // xóa dong trước
                    gr_lke.DataSource = ultraDataSource1;

                    return;
                }
            }
            catch (Exception)
            {
            }
        }

        //------------------
        private void ma_dtac_Leave(object sender, EventArgs e)

        {
            // Uppercases the selected partner code, then reads CPN_BANG_CUOC_HOI: a first cell of
            // "K" turns VAT off, any other value turns it on.
            try
            {
                ma_dtac.Value = ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper();
                DataTable dt;
                object[] p = new string[] { ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper() };
                dt = Cthuvien.dbsql.Fdt_LKE(p, "CPN_BANG_CUOC_HOI");
                string ma_hoi = dt.Rows[0][0].ToString();
                if (ma_hoi == "K")
                {
                    chk_vat.Checked = false;
                }
                else
                {
                    chk_vat.Checked = true;
                }
                //-------------
                if (ten_ctu.Text.Trim() == "")
                {
                    ten_ctu.Text = ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper();

                }



            }
            catch (Exception)
            { }
        }

        private void so_hieu_TextChanged(object sender, EventArgs e)
        {

        }

        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                // Lines up the kluong_phat checkbox with the kluong column; with no rows or no
                // drawn cell yet, the error is ignored.
                Rectangle r = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong_phat.Left = r.Left;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Each checkbox handler below passes its own control and gr_lke to chon_cot.
        /// </summary>
        private void kluong_phat_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(kluong_phat, gr_lke);
        }

        private void tinh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(tinh, gr_lke);
        }
        /// <summary>
        /// Resets for a new voucher: b_bstt becomes "K", eight checkboxes are cleared and the
        /// voucher name emptied, then chon_cot is applied for twelve controls so each column
        /// matches its checkbox even if no change event fired.
        /// </summary>
        private void CT_MOI()
        {
            b_bstt = "K";
            kluong_phat.Checked = false;
            huyen.Checked = false;
            cod.Checked = false;
            ghi_chu.Checked = false;
            tinh.Checked = false;
            loai_bp_phat.Checked = false;
            bill_dtac.Checked = false;
            dchi.Checked = false;
            ten_ctu.Text = "";
            //-------------
            chon_cot(cod, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong_phat, gr_lke);
            chon_cot(cuoc_phat, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(dv_bs, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(loai_bp_phat, gr_lke);
            chon_cot(bill_dtac, gr_lke);
            chon_cot(ma_kh, gr_lke);
        }
        /// <summary>
        /// Reapplies chon_cot for eleven controls without changing any checkbox; ma_kh is not among
        /// them.
        /// </summary>
        private void CT_XEM()
        {
            chon_cot(cod, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong_phat, gr_lke);
            chon_cot(cuoc_phat, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(dv_bs, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(loai_bp_phat, gr_lke);
            chon_cot(bill_dtac, gr_lke);
            chon_cot(dchi, gr_lke);
        }

        private void huyen_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(huyen, gr_lke);
        }

        private void cod_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(cod, gr_lke);
        }

        private void ghi_chu_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ghi_chu, gr_lke);
        }

        private void cuoc_phat_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(cuoc_phat, gr_lke);
        }

        private void dv_bs_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(dv_bs, gr_lke);
        }

        private void cuoc_bs_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(cuoc_bs, gr_lke);
        }

        private void loai_bp_phat_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(loai_bp_phat, gr_lke);
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void bill_dtac_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(bill_dtac, gr_lke);
        }

        private void dchi_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(dchi, gr_lke);
        }

        private void ma_kh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ma_kh, gr_lke);
        }

        private void tong_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(tong, gr_lke);
        }

        private void ultraLabel8_Click(object sender, EventArgs e)
        {

        }

        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            // Only after a grid click has set b_enter, and only on the dchi column, the address
            // list of the row's customer is loaded from CPN_DCHI_KH_LKE into dr_dchi_ct.
            Cthuvien.se.se_nsd sdm = Cthuvien.se.Fse_KTRA();
            string act_key = gr_lke.ActiveCell.Column.Key;
            string e1_ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            if (b_enter == true)
            {
                switch (act_key)
                {
                    case "dchi":
                        try
                        {
                            DataTable dt = null;
                            dt = dbsql.Fdt_LKE(e1_ma_kh, "CPN_DCHI_KH_LKE");
                            dr_dchi_ct.DataSource = dt;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        break;
                }
            }
        }

        private void gr_lke_Click(object sender, EventArgs e)
        {
            // Enables the address lookup in gr_lke_AfterCellActivate.
            b_enter = true;
        }

        private void ten_huyen_Click(object sender, EventArgs e)
        {

        }

        private void ma_dtac_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                DataTable dt;
                // Same VAT rule as ma_dtac_Leave, but a failure here shows an error and returns
                // focus to the partner box.
                ma_dtac.Value = ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper();
                object[] p = new string[] { ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper() };
                dt = Cthuvien.dbsql.Fdt_LKE(p, "CPN_BANG_CUOC_HOI");
                string ma_hoi = dt.Rows[0][0].ToString();
                if (ma_hoi == "K")
                {
                    chk_vat.Checked = false;
                }
                else
                {
                    chk_vat.Checked = true;
                }
            }
            catch (Exception)
            {

                MessageBox.Show("loi:Mã đối tác:loi");
                ma_dtac.Focus();
            }
        }


        //--------
        private void ultraButton1_Click_1(object sender, EventArgs e)
        {
            // Calls P_IN with mode "I".
            P_IN("I");
        }
        //--------
        private void gr_lke_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //---------------------------------
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            //-----------------------
            if (!(b_ma_kh.IndexOf("--") == -1))
            {
                // A customer cell shaped "code--text" is cut to the part before the first "--"
                // (for example "KH01--Name" becomes "KH01"), which is also kept in b_ma_kh_spx;
                // text without "--" is left alone.
                b_ma_kh = b_ma_kh.Substring(0, b_ma_kh.IndexOf("--"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh;
                b_ma_kh_spx = b_ma_kh;

            }
        }

        private void gr_lke_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {


            //---------------------------------
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            //-----------------------
            if (!(b_ma_kh.IndexOf("--") == -1))
            {
                // The same trimming runs when the row loses focus, catching values not cut at cell
                // level.
                b_ma_kh = b_ma_kh.Substring(0, b_ma_kh.IndexOf("--"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh;
                b_ma_kh_spx = b_ma_kh;
            }
        }

        private void gr_lke_Leave(object sender, EventArgs e)
        {

            // For ma_dvi 850 or 851, when b_act_dong holds a row index (-1 means none), that row's
            // customer cell is set to its own value and both pieces of state are reset.
            Cthuvien.se.se_nsd sdm = Cthuvien.se.Fse_KTRA();
            //-------------------
            if (sdm.ma_dvi == "850" || sdm.ma_dvi == "851")
            {
                if (b_act_dong > -1)
                {
                    string e1 = gr_lke.Rows[b_act_dong].Cells["ma_kh"].Value.ToString();
                    gr_lke.Rows[b_act_dong].Cells["ma_kh"].Value = e1;
                    b_act_dong = -1;
                    b_ma_kh_spx = "";
                }
            }
        }



        private void loai_tp_ValueChanged(object sender, EventArgs e)
        {
            // Refreshes the route first and the list second, in this order.
            P_TUYEN_PHAT();
            P_LKE_XN();
        }

        private void ultraButton2_Click(object sender, EventArgs e)
        {
            // Deletes every grid row whose xac_nhan is empty. Two copies of the grid table are
            // taken, so rows can be removed from dt while kt is walked.
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm được chọn", "Xóa bưu phẩm", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    // A null partner makes this throw, which the outer catch reports.
                    string l = ma_dtac.Value.ToString();
                    DataTable kt = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
                    DataTable dt = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
                    int b = 0;
                    while (b < kt.Rows.Count)
                    {
                        try
                        {

                            if (kt.Rows[b]["xac_nhan"].ToString() == "")
                            {
                                string sid = kt.Rows[b]["so_id"].ToString();
                                // When an unconfirmed row has an empty so_id, the grid's active
                                // row is deleted and the method returns, without rebinding the
                                // grid or looking at later rows.
                                if (sid == "")
                                {
                                    gr_lke.ActiveRow.Delete(); return;
                                }
                                // The procedure receives the bill id, the voucher id b_so_id_ctu
                                // and the partner code, in that order.
                                object[] p = { sid,
                                b_so_id_ctu,l};
                                try
                                {
                                    dbsql.P_GOIHAM(p, "CPN_BILL_DI_XOA");

                                    try
                                    {

                                        // If the local row cannot be removed the error is ignored,
                                        // so the grid may still show a bill that was deleted in
                                        // the database.
                                        bang.P_BO_HANG(ref dt, "so_id", sid);

                                    }
                                    catch { }
                                }
                                catch (SqlException ex)
                                {


                                    // A database error stops the loop with the grid not rebound,
                                    // though bills deleted before it stay deleted in the database.
                                    MessageBox.Show("loi: " + ex.Message);
                                    return;
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show("loi: " + ex.Message);
                                    return;
                                }
                            }
                        }
                        catch (Exception)
                        {

                        }
                        b++;
                    }



                    //-----------------------------
                    bang.bang_ultra(ref ultraDataSource1, dt);
                    gr_lke.DataSource = ultraDataSource1;
                    MessageBox.Show("Xóa bưu phẩm thành công");

                }
                catch (Exception er)
                {
                    MessageBox.Show(er.Message);
                }
            }
            else
            {
                return;
            }
        }

        private void txtma_bke_Leave(object sender, EventArgs e)
        {
            // A blank code does nothing; otherwise BILL_CT_MA_BKE runs on leaving the box.
            if (txtma_bke.Text.Trim() != "")
            {
                BILL_CT_MA_BKE();
            }
        }
    }
}
