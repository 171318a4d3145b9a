/*
 * Maintains the bill grid gr_lke on a partner form. It prices the active row through stored
 * procedures, checks the code typed into its tinh cell, and moves the cursor to the next editable
 * cell. It also shows or hides columns through checkbox handlers, imports bill numbers from an
 * Excel sheet and deletes rows that have no xac_nhan value. The partner in ma_dtac is sent to the
 * pricing and delete calls, and its CPN_BANG_CUOC_HOI lookup sets chk_vat, which decides whether
 * cuoc_chinh and tong_cuoc add 10% VAT. Form-level flags link the handlers: b_enter gates the
 * address lookup, b_loi_excel stops the Excel import, and b_ma_kh_spx and b_act_dong carry the
 * trimmed customer code between row events.
 */
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace transporter.Forms.KT
{
    public partial class bke_di_239 : fnhap
    {
        /// <summary>
        /// Calls CPN_MA_COD_CT with the partner code, COD amount, province, district and a fixed
        /// form value of "0", and returns the sum of the first two columns of the first result row.
        /// For example, "1,500" and "200" give 1700. Any failure returns 0, including a null
        /// partner, an empty result or text that is not a whole number, so callers cannot tell an
        /// error from a zero charge.
        /// </summary>
        private int P_HOI_CUOC_COD(int b_tien_cod, string b_tinh, string b_huyen)
        {
            try
            {
                string s_ma_dtac = ma_dtac.Value.ToString();
                // An empty district is sent as "0" rather than as an empty string.
                if (b_huyen == "") b_huyen = "0";
                string s_hinh_thuc = "0";
                try
                {
                    object[] sParams = new object[5] { s_ma_dtac, b_tien_cod, b_tinh, b_huyen, s_hinh_thuc};
                    DataTable l_dt = dbsql.Fdt_LKE(sParams, "CPN_MA_COD_CT");
                    // Commas are stripped first because int.Parse rejects thousands separators. A
                    // value with a decimal point still throws and falls through to the catch,
                    // which returns 0.
                    int l_ket_qua = int.Parse(l_dt.Rows[0][0].ToString().Replace(",", "")) +
                        int.Parse(l_dt.Rows[0][1].ToString().Replace(",", ""));
                    return l_ket_qua;
                }
                catch
                {
                    return 0;
                }
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Scans band 0 from the column right after the active cell up to b_so_cot, which is
        /// exclusive. It activates the first column that is both editable and visible, then enters
        /// edit mode. If no later column qualifies, the active cell stays where it is.
        /// </summary>
        private void next_cell(UltraGrid gr)
        {
            string b_truong = gr.ActiveCell.Column.Key;
            int b_col = gr.ActiveCell.Column.Index;
            for (int j = b_col + 1; j < b_so_cot; j++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[j].CellActivation ==
                    Activation.AllowEdit)
                {
                    if (!gr.DisplayLayout.Bands[0].Columns[j].Hidden)
                    {
                        gr.ActiveRow.Cells[j].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode);
                        // Forcing j to the bound ends the loop, so only the first matching column
                        // is activated.
                        j = b_so_cot;
                    }
                }
            }
        }
        /// <summary>
        /// Validates the tinh cell of the active row in one of two modes. With chk_tn checked, the
        /// text is a province code, which is checked against se.b_dt_tinh or accepted if it has
        /// exactly two characters. Then cuoc_chinh reprices the row before the cursor moves on.
        /// With chk_tn unchecked, the code must match a ma value in the dr_den dropdown. The cursor
        /// advances through grid2.next_cell, not the local next_cell.
        /// </summary>
        private void ktra_tinh(UltraGrid gr)
        {
            int b_vitri = 0;
            se.se_nsd L_se = se.Fse_KTRA();
            if (chk_tn.Checked)
            {
                string ma_tinh = gr.ActiveRow.Cells["tinh"].Text.ToString().Trim();
                // The lookup uses the trimmed, upper-cased text, and any index of 0 or more counts
                // as found.
                int i_row = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", ma_tinh.ToUpper());
                if (i_row >= 0)
                {
                    cuoc_chinh();
                    grid2.next_cell(gr);
                }
                else
                {
                    // A two-character code is accepted even when the table does not contain it.
                    // cuoc_chinh also treats two-character codes specially by changing the amount
                    // format.
                    if (ma_tinh.Length == 2)
                    {
                        cuoc_chinh();
                        grid2.next_cell(gr);
                    }
                    else
                    {
                        // An unknown code only blocks the user when the tinh cell itself is
                        // active; b_so_hieu_enter is then set to "0". From any other column, the
                        // cursor simply moves on.
                        if (gr_lke.ActiveCell.Column.Key == "tinh")
                        {
                            MessageBox.Show("Tỉnh chưa khai báo");
                            b_so_hieu_enter = "0";
                        }
                        else
                        {
                            grid2.next_cell(gr);
                        }
                    }
                }
            }
            else
            { //ma nuóc
                string bc_ma_dat = gr.ActiveRow.Cells["tinh"].Text.ToString().Trim();
                try
                {
                    // The selected dropdown row overrides the typed text. If there is no selected
                    // row, the exception is swallowed and the cell text is used as the code.
                    bc_ma_dat = dr_den.SelectedRow.Cells["ma"].Text;
                }
                catch (Exception ex)
                { }
                // This is a linear scan of every dr_den row, and b_vitri records whether any ma
                // value matched.
                for (int b = 0; b < dr_den.Rows.Count; b++)
                {
                    if (dr_den.Rows[b].Cells["ma"].Value.ToString() == bc_ma_dat)
                    {
                        grid2.next_cell(gr);
                        b_vitri = 1;
                        break;
                    }
                }
                if (b_vitri == 0)
                {
                    MessageBox.Show("Lỗi: mã nước không hợp lệ");
                }
                else
                {
                    // On a match, the matched code is written back, so the cell holds the
                    // dropdown's ma value.
                    gr.ActiveRow.Cells["tinh"].Value = bc_ma_dat;
                }
            }

        }
        private void p_tinh_next()
        {
        }
        /// <summary>
        /// Prices the active row from its so_id, kluong_phat, tinh, loai_bp_phat, dv_bs and huyen
        /// cells. It also sends the partner and ngay_ht, converted by CNG_CSO, to
        /// CPN_BILL_DI_CUOC_PHAT_CT_XEM. It copies cuoc_phat, ma_nt, ppnl and vat from the first
        /// result row into the grid, then sets tong. Any exception is swallowed, so a failure
        /// part-way can leave some cells updated and others not.
        /// </summary>
        private void cuoc_chinh()
        {
            DataTable L_dt = null;
            string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Text;
            string ma_dtac_t = ma_dtac.Value.ToString();
            string kluong = gr_lke.ActiveRow.Cells["kluong_phat"].Text.Replace(",", "").Trim();
            // Commas are removed and an empty weight becomes "0". Only the exact text "0" skips
            // pricing; "0.0" would still be sent.
            if (kluong == "") kluong = "0";
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            // For a two-character tinh, the cuoc_phat, cuoc_bs and vat columns get a format with
            // two decimals. The format is set on the whole column, so it affects every row and
            // nothing in this method resets it.
            if (b_tinh.Length == 2)
            {
                string aaa = "###.###.###";
                aaa = aaa + ".##";
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = aaa;
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = aaa;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = aaa;
            }
            string loai_tp = gr_lke.ActiveRow.Cells["loai_bp_phat"].Text;
            string dich_vu_bs = gr_lke.ActiveRow.Cells["dv_bs"].Text;

            string huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
            // Pricing runs only when the weight is not "0" and both tinh and loai_bp_phat are
            // filled; otherwise the row is left unchanged.
            if (kluong != "0" && b_tinh != "" && loai_tp != "")
            { // b_tinh ,  dv_bs , huyen
                object[] P_d_ = new object[8] { b_so_id, ma_dtac.Value, Cthuvien.chuyen.CNG_CSO(this.ngay_ht.Text), kluong, b_tinh,
                    loai_tp, dich_vu_bs, huyen };
                try
                {
                    L_dt = dbsql.Fdt_LKE(P_d_, "CPN_BILL_DI_CUOC_PHAT_CT_XEM");
                    gr_lke.ActiveRow.Cells["cuoc_phat"].Value = L_dt.Rows[0]["cuoc_phat"].ToString();
                    gr_lke.ActiveRow.Cells["ma_nt"].Value = L_dt.Rows[0]["ma_nt"].ToString();
                    gr_lke.ActiveRow.Cells["ppnl"].Value = L_dt.Rows[0]["ppnl"].ToString();
                    gr_lke.ActiveRow.Cells["vat"].Value = L_dt.Rows[0]["vat"].ToString();
                    if (chk_vat.Checked)
                    {
                        // Only the exact texts "0.0000" and empty count as no VAT. Any other
                        // value, including "0", is kept as the procedure returned it.
                        if ((L_dt.Rows[0]["vat"].ToString().Trim() == "0.0000") || (L_dt.Rows[0]["vat"].ToString().Trim() == ""))
                        {
                            if (L_dt.Rows[0]["ma_nt"].ToString() == "VND")
                            {
                                // For VND, VAT is 10% of tong rounded to whole units with
                                // Math.Round's default to-even rule. For example, tong 12345 gives
                                // VAT round(1234.5) = 1234 and tong 13579. Other currencies keep
                                // the unrounded fraction.
                                L_dt.Rows[0]["vat"] =
                                    Math.Round(double.Parse(L_dt.Rows[0]["tong"].ToString()) * 0.1, 0);
                                L_dt.Rows[0]["tong"] = Math.Round(double.Parse(L_dt.Rows[0]["tong"].ToString()), 0) +
                                                       double.Parse(L_dt.Rows[0]["vat"].ToString());
                            }
                            else
                            {
                                L_dt.Rows[0]["vat"] = double.Parse(L_dt.Rows[0]["tong"].ToString()) * 0.1;
                                L_dt.Rows[0]["tong"] = double.Parse(L_dt.Rows[0]["tong"].ToString()) +
                                                       double.Parse(L_dt.Rows[0]["vat"].ToString());
                            }
                        }
                    }
                    if (chk_vat.Checked)
                    {
                        gr_lke.ActiveRow.Cells["vat"].Value = L_dt.Rows[0]["vat"].ToString();
                        gr_lke.ActiveRow.Cells["tong"].Value = double.Parse(L_dt.Rows[0]["tong"].ToString()) +
                                                               double.Parse(L_dt.Rows[0]["vat"].ToString());
                    }
                    else
                    {
                        // Without VAT, the row total is the procedure's tong, parsed as returned.
                        gr_lke.ActiveRow.Cells["tong"].Value = double.Parse(L_dt.Rows[0]["tong"].ToString());
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }
        /// <summary>
        /// Recomputes the active row's tong and vat from the cuoc_phat, ppnl and cuoc_bs cell
        /// texts. Unreadable values count as 0. For example, 20000 + 5000 + 3000 = 28000, plus 2800
        /// VAT when chk_vat is checked, gives 30800. Unlike cuoc_chinh, nothing is rounded. Any
        /// exception, such as having no active row, sets tong to "0".
        /// </summary>
        private void tong_cuoc()
        {
            try
            {
                double b_cuoc_phat = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                double b_psc = chuyen_double(gr_lke.ActiveRow.Cells["ppnl"].Text);
                double b_dv_bs = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                string b_barcode = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string gh_tinh = gr_lke.ActiveRow.Cells["huyen"].Text;

                double l_ket_qua = b_cuoc_phat + b_dv_bs + b_psc;
                double b_vat = 0;
                if (chk_vat.Checked)
                {
                    b_vat = l_ket_qua * 0.1;
                }
                else
                {
                    b_vat = 0;
                }
                double b_tong = l_ket_qua + b_vat;
                gr_lke.ActiveRow.Cells["tong"].Value = l_ket_qua + b_vat;
                gr_lke.ActiveRow.Cells["vat"].Value = b_vat;

            }
            catch (Exception ex)
            {
                gr_lke.ActiveRow.Cells["tong"].Value = "0";
            }
        }
        /// <summary>
        /// Parses with the current culture and turns any failure into 0, including null, empty or
        /// non-numeric text. Callers therefore never see an exception from a bad amount.
        /// </summary>
        private double chuyen_double(string b_bien)
        {
            double b;
            try
            {
                b = double.Parse(b_bien);
            }
            catch
            {
                b = 0;
            }
            return b;
        }
        /// <summary>
        /// With chk_tn unchecked, tinh gets the dr_den dropdown as its value list, which ktra_tinh
        /// then matches against. When checked, the list is removed and free text is checked against
        /// se.b_dt_tinh instead.
        /// </summary>
        private void chk_tn_CheckedChanged(object sender, EventArgs e)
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
        /// For the listed unit codes only, tinh, kluong and cod become editable on rows whose so_id
        /// is "0". On other rows, tinh and kluong are disabled, except for units 141, 142 and 148.
        /// cod is never disabled here. Because CellActivation is a column setting, each activation
        /// decides editability for every row until the next one.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            se.se_nsd L_se = se.Fse_KTRA();
            int a = grid2.Fi_TIM_ROW(gr_lke);
            if (L_se.ma_dvi == "530" || L_se.ma_dvi == "531" || L_se.ma_dvi == "532" || L_se.ma_dvi == "350" ||
                L_se.ma_dvi == "351" || L_se.ma_dvi == "360" || L_se.ma_dvi == "141" || L_se.ma_dvi == "142" || L_se.ma_dvi == "148")
            {
                if (gr_lke.Rows[a].Cells["so_id"].Text == "0" &&
                    (L_se.ma_dvi == "530" || L_se.ma_dvi == "531" || L_se.ma_dvi == "532" || L_se.ma_dvi == "350" ||
                     L_se.ma_dvi == "351" || L_se.ma_dvi == "360" || L_se.ma_dvi == "141" || L_se.ma_dvi == "142" || L_se.ma_dvi == "148"))
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.AllowEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.AllowEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                }
                else
                {
                    if (!((L_se.ma_dvi == "141" || L_se.ma_dvi == "142") ||
                        L_se.ma_dvi == "148"))
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.Disabled;
                        gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.Disabled;
                    }
                }
            }
        }
        /// <summary>
        /// Imports bills from the Sheet1 worksheet of a chosen Excel file into b_dt_excel, then
        /// feeds each bill number through so_hieu into BILL_CT, one row at a time. A partner must
        /// be chosen first, and cancelling the dialog leaves the empty path, which returns. All
        /// exceptions from opening or reading the file are swallowed without a message.
        /// </summary>
        private void btn_nh_excel_Click(object sender, EventArgs e)
        {
            if (ma_dtac.Value == null)
            {
                MessageBox.Show("loi:Chọn đối tác:loi");
                return;
            }
            se.se_nsd L_se = se.Fse_KTRA();
            string filePath = string.Empty;
            b_dt_excel.Columns.Clear();
            b_dt_excel.Rows.Clear();
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            openFileDialog1.Title = "Select a Excel file";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                filePath = openFileDialog1.FileName;


            if (filePath == string.Empty)
            { return; }

            try
            {
                System.Data.OleDb.OleDbConnection MyConnection = new System.Data.OleDb.OleDbConnection();

                // The provider is chosen by whether "xlsx" appears anywhere in the path: the ACE
                // provider for .xlsx, otherwise Jet. IMEX=1 makes the driver read mixed-type
                // columns as text.
                if (filePath.Contains("xlsx"))
                {
                    MyConnection.ConnectionString =

                "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                }
                else
                {
                    MyConnection.ConnectionString =

                 "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + ";Extended Properties=\"Excel 8.0;IMEX=1\";";

                }

                System.Data.OleDb.OleDbDataAdapter MyCommand = new System.Data.OleDb.OleDbDataAdapter("select * from  [" + "Sheet1$]", MyConnection);
                MyCommand.Fill(b_dt_excel);
                try
                {
                    // The rename sits in its own try, so a sheet without a so_bill column still
                    // goes on to P_DON.
                    bang.P_DOI_TENCOL(ref b_dt_excel, "so_bill", "SO_HIEU");
                }
                catch { }
                bang.P_DON(ref b_dt_excel, "SO_HIEU");

                for (int i = 0; i < b_dt_excel.Rows.Count; i++)
                {
                    // The flag is reset before each BILL_CT, so only a failure on the current
                    // bill, shown by "1", stops the loop.
                    b_loi_excel = "0";
                    so_hieu.Text = b_dt_excel.Rows[i]["so_hieu"].ToString();

                    BILL_CT();
                    if (b_loi_excel == "1")
                    {
                        break;
                    }
                    so_hieu.Text = "";
                    // After each bill, the text box is cleared and b_so_hieu_enter is set to "1"
                    // before the next row is processed.
                    b_so_hieu_enter = "1";
                }
                if (b_loi_excel == "1")
                {
                    b_loi_excel = "0";
                    // After a failed bill, the flag is reset and ultraDataSource1 is emptied and
                    // rebound, so the grid shows no rows.
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    return;
                }

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Normalises the partner code to upper case from the selected dropdown row. It looks up
        /// CPN_BANG_CUOC_HOI: a first cell of "K" unchecks chk_vat, and any other value checks it.
        /// ten_ctu is filled with the partner name only if it is blank. Errors, such as no selected
        /// row or an empty result, are ignored silently.
        /// </summary>
        private void ma_dtac_Leave(object sender, EventArgs e)
        {
            try
            {
                ma_dtac.Value = ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper();
                DataTable l_dt;
                string l_kq;
                object[] P_d_ = new object[1] { ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper() };
                l_dt = dbsql.Fdt_LKE(P_d_, "CPN_BANG_CUOC_HOI");
                l_kq = l_dt.Rows[0][0].ToString();
                if (l_kq == "K")
                {
                    chk_vat.Checked = false;
                }
                else
                {
                    chk_vat.Checked = true;
                }
                if (ten_ctu.Text.Trim() == "")
                {
                    ten_ctu.Text = ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper();
                }
            }
            catch (Exception e1)
            {
            }
        }

        private void so_hieu_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lines the kluong_phat checkbox up with the left edge of the first row's kluong cell.
        /// With no rows, or no UI element yet, the exception is swallowed and the checkbox stays
        /// where it was.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                Rectangle aa = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong_phat.Left = aa.Left;
            }
            catch (Exception e3)
            {
            }
        }

        /// <summary>
        /// This and each column checkbox handler below forward their own checkbox, together with
        /// gr_lke, to chon_cot.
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
        /// Resets b_bstt to "K", unchecks eight column checkboxes, clears ten_ctu, then passes
        /// twelve checkboxes to chon_cot. cuoc_phat, dv_bs, cuoc_bs and ma_kh go to chon_cot
        /// without being unchecked, so they keep their current state.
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
        /// Reapplies chon_cot for eleven checkboxes without changing any of them. Unlike CT_MOI, it
        /// leaves out ma_kh, and neither method includes tong.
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
        /// <summary>
        /// Runs only once b_enter is true, which gr_lke_Click sets. When the activated cell is
        /// dchi, it loads the addresses for the row's ma_kh from CPN_DCHI_KH_LKE into dr_dchi_ct.
        /// Lookup errors are shown in a message box.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            se.se_nsd L_se = se.Fse_KTRA();
            string l_ten_truong = gr_lke.ActiveCell.Column.Key;
            string b_ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();

            if (b_enter)
            {
                switch (l_ten_truong)
                {
                    case "dchi": // hien dia chi

                        try
                        {
                            DataTable dt_xxx = null;

                            dt_xxx = dbsql.Fdt_LKE(b_ma_kh, "CPN_DCHI_KH_LKE");
                            dr_dchi_ct.DataSource = dt_xxx;
                        }
                        catch (Exception e3)
                        {
                            MessageBox.Show(e3.Message);
                        }
                        break;
                }
            }
        }



        /// <summary>
        /// b_enter is set here and never cleared in this file, so after the first click the address
        /// lookup stays enabled.
        /// </summary>
        private void gr_lke_Click(object sender, EventArgs e)
        {
            b_enter = true;
        }

        private void ten_huyen_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs the same VAT lookup as ma_dtac_Leave but does not fill ten_ctu. On any failure it
        /// shows an error and puts focus back on ma_dtac.
        /// </summary>
        private void ma_dtac_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                ma_dtac.Value = ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper();
                DataTable l_dt;
                string l_kq;
                object[] P_d_ = new object[1] { ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper() };
                l_dt = dbsql.Fdt_LKE(P_d_, "CPN_BANG_CUOC_HOI");
                l_kq = l_dt.Rows[0][0].ToString();
                if (l_kq == "K")
                {
                    chk_vat.Checked = false;
                }
                else
                {
                    chk_vat.Checked = true;
                }

            }
            catch (Exception e4)
            {
                MessageBox.Show("loi:Mã đối tác:loi");
                ma_dtac.Focus();
            }
        }

        private void ultraButton1_Click_1(object sender, EventArgs e)
        {
            P_IN("I");
        }

        /// <summary>
        /// Cuts ma_kh at its first "--", turning "KH01--Name" into "KH01", and keeps the result in
        /// b_ma_kh_spx. The row-deactivate handler repeats this, so leaving either a cell or a row
        /// stores only the code.
        /// </summary>
        private void gr_lke_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            string l_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (l_ma_kh.IndexOf("--") != -1)
            {
                l_ma_kh = l_ma_kh.Substring(0, l_ma_kh.IndexOf("--"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = l_ma_kh;
                b_ma_kh_spx = l_ma_kh;
            }
        }

        private void gr_lke_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
            string l_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (l_ma_kh.IndexOf("--") != -1)
            {
                l_ma_kh = l_ma_kh.Substring(0, l_ma_kh.IndexOf("--"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = l_ma_kh;
                b_ma_kh_spx = l_ma_kh;
            }
        }

        /// <summary>
        /// For units 850 and 851 only, if b_act_dong holds a row index, it rewrites that row's
        /// ma_kh with its own value. It then clears the index to -1 and empties b_ma_kh_spx.
        /// </summary>
        private void gr_lke_Leave(object sender, EventArgs e)
        {
            se.se_nsd L_se = se.Fse_KTRA();
            string l_ma_kh;
            if (L_se.ma_dvi == "850" || L_se.ma_dvi == "851")
            {
                if (b_act_dong > -1)
                {
                    l_ma_kh = gr_lke.Rows[b_act_dong].Cells["ma_kh"].Value.ToString();
                    gr_lke.Rows[b_act_dong].Cells["ma_kh"].Value = l_ma_kh;
                    b_act_dong = -1;
                    b_ma_kh_spx = "";
                }
            }
        }

        /// <summary>
        /// A change of partner type reruns P_TUYEN_PHAT and then P_LKE_XN, in that order.
        /// </summary>
        private void loai_tp_ValueChanged(object sender, EventArgs e)
        {
            P_TUYEN_PHAT();
            P_LKE_XN();
        }

        /// <summary>
        /// Deletes every grid row whose xac_nhan is empty through CPN_BILL_DI_XOA, then rebinds the
        /// grid to the remaining rows. Rows with any xac_nhan value are never touched.
        /// </summary>
        private void ultraButton2_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm được chọn",
                "Xóa bưu phẩm", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    string sMa_dtac = ma_dtac.Value.ToString();
                    DataTable l_dt_kq = grid2.Fdt_GRID_BANG(gr_lke);
                    // Two copies are taken so rows can be removed from l_dt_ghi_lai while l_dt_kq
                    // is still walked by index. Removing from the walked table would shift the
                    // indexes.
                    DataTable l_dt_ghi_lai = grid2.Fdt_GRID_BANG(gr_lke);
                    int a = 0;
                    while (a < l_dt_kq.Rows.Count)
                    {
                        try
                        {
                            if (l_dt_kq.Rows[a]["xac_nhan"].ToString() == "")
                            {
                                string l_so_id = l_dt_kq.Rows[a]["so_id"].ToString();
                                // An unsaved row (empty so_id) is deleted straight from the grid.
                                // The method then returns at once, without rebinding or showing
                                // the success message.
                                if (l_so_id == "")
                                {//dong chua luu da. xoa truc tiep dong
                                    gr_lke.ActiveRow.Delete();
                                    return;
                                }
                                object[] P_d_ = new object[3] { l_so_id, b_so_id_ctu, sMa_dtac };
                                try
                                {
                                    dbsql.P_GOIHAM(P_d_, "CPN_BILL_DI_XOA");
                                    try
                                    {
                                        bang.P_BO_HANG(ref l_dt_ghi_lai, "so_id", l_so_id);
                                    }
                                    catch { }
                                }
                                catch (System.Data.SqlClient.SqlException ex1)
                                {
                                    // A database error stops the loop. Rows already deleted on the
                                    // server are still shown, because the grid is not rebound on
                                    // this path.
                                    MessageBox.Show("loi: " + ex1.Message);
                                    return;
                                }
                                catch (Exception e1)
                                {
                                    MessageBox.Show("loi: " + e1.Message);
                                    return;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        a++;
                    }
                    bang.bang_ultra(ref this.ultraDataSource1, l_dt_ghi_lai);
                    this.gr_lke.DataSource = ultraDataSource1;
                    MessageBox.Show("Xóa bưu phẩm thành công");
                }
                catch (Exception ex2)
                {
                    MessageBox.Show(ex2.Message);
                }
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// The bke lookup runs only when the code box holds something other than whitespace.
        /// </summary>
        private void txtma_bke_Leave(object sender, EventArgs e)
        {
            if (txtma_bke.Text.Trim() != "")
            {
                BILL_CT_MA_BKE();
            }
        }
    }
}
