/*
 * Part of the bke_di_920 form class, holding the row editing and pricing logic for the gr_lke grid
 * and the handlers for its checkboxes, partner picker and buttons. When a row's tinh cell is
 * confirmed, ktra_tinh checks it against se.b_dt_tinh or against the dr_den dropdown rows. For a
 * valid code it calls cuoc_chinh, which gets the charges from CPN_BILL_DI_CUOC_PHAT_CT_XEM and
 * writes them, with 10% VAT if needed, into the active row. Choosing a partner in ma_dtac looks up
 * CPN_BANG_CUOC_HOI to set chk_vat, and that checkbox later decides whether VAT is added. Excel
 * import feeds each so_hieu through BILL_CT one at a time and stops once b_loi_excel reads "1".
 * Deletion calls CPN_BILL_DI_XOA for each unconfirmed row and rebinds the grid from the rows that
 * remain.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Timers;
using Cthuvien;
using Newtonsoft.Json;
using Infragistics.Win.UltraWinEditors;
using Newtonsoft.Json.Linq;
using System.Runtime;
namespace transporter.Forms.KT
{
    public partial class bke_di_920 : fnhap
    {
        /// <summary>
        /// Returns the sum of the first two columns of the first row that CPN_MA_COD_CT gives for
        /// the selected partner, COD amount, tinh and huyen, with status fixed at "0". Thousand
        /// separators are removed before parsing, so "12,000" and "3,500" give 15500. Any failure
        /// returns 0: no partner selected, no rows, or text that is not an integer.
        /// </summary>
        int P_HOI_CUOC_COD(int b_tien_cod,string b_tinh,string b_huyen)
        {
            string b_ma_dtac = "", status = "0";
            try
            {
                b_ma_dtac = ma_dtac.Value.ToString();
                // An empty huyen is sent as "0" rather than as an empty string.
                if (b_huyen == "")
                    b_huyen = "0";
                object[] pas ={ b_ma_dtac,b_tien_cod, b_tinh, b_huyen,status };
                System.Data.DataTable t = dbsql.Fdt_LKE(pas, "CPN_MA_COD_CT");
                // int.Parse rejects decimal text such as "1000.50", so a fractional value ends in
                // the catch and the method returns 0.
                int s = int.Parse(t.Rows[0][0].ToString().Replace(",", "")) + int.Parse(t.Rows[0][1].ToString().Replace(",", ""));
                return s;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Moves focus to the first column right of the active cell that is both editable and
        /// visible, and opens it for editing. If no such column exists before b_so_cot, the active
        /// cell stays where it is. The scan stops at b_so_cot, not at the band's column count.
        /// </summary>
        void next_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            string b_key = gr.ActiveCell.Column.Key;
            int b_col = gr.ActiveCell.Column.Index;

            for (int i = b_col + 1; i < b_so_cot; i++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].Hidden == false)
                    {
                        gr.ActiveRow.Cells[i].Activate();
                        gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                        // Setting i to b_so_cot ends the loop after the first match, like a break.
                        i = b_so_cot;
                    }
                }
            }
        }
        /// <summary>
        /// Checks the tinh cell of the active row and, when it is valid, moves on to the next
        /// editable cell. With chk_tn checked, a province code from se.b_dt_tinh or any two-letter
        /// code is accepted, and the row is repriced through cuoc_chinh. With it unchecked, the
        /// value must match a ma value among the dr_den rows.
        /// </summary>
        void ktra_tinh(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            int b = 0;
            se.se_nsd b_nsd = se.Fse_KTRA();
            if (chk_tn.Checked == true)
            {
                string b_max_tinh = gr.ActiveRow.Cells["tinh"].Text.ToString().Trim();
                int n = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", b_max_tinh.ToUpper()); // tim kiem bang khai bao tinh
                // A found code (n >= 0) reprices the row before focus moves, so the charges are
                // filled in when the user reaches the next cell.
                if (n >= 0)
                {
                    cuoc_chinh();
                    grid2.next_cell(gr);
                }
                else
                {
                    if (b_max_tinh.Length == 2) // neu la quoc te
                    {
                        cuoc_chinh();
                        grid2.next_cell(gr);
                    }
                    else
                    {
                        // The error appears only while the tinh cell itself is active. From
                        // another column, an unknown code just lets focus move on.
                        if (gr_lke.ActiveCell.Column.Key == "tinh")
                        {
                            MessageBox.Show("Tỉnh chưa khai báo");
                            b_so_hieu_enter = "0";
                        }
                        else
                            grid2.next_cell(gr);
                    }
                }

            }
            else
            {
                // The typed text is the fallback. If the dropdown has a selected row, its ma
                // replaces that text; with no selection, the empty catch keeps the typed text.
                string b_ma_nuoc = gr.ActiveRow.Cells["tinh"].Text.ToString().Trim();
                try
                {
                    b_ma_nuoc = dr_den.SelectedRow.Cells["ma"].Text;
                }
                catch (Exception ex) { }
                // Linear scan of the dropdown rows; b records whether a match was found, and it is
                // the only thing that tells the error branch from the success branch.
                for (int i = 0; i < dr_den.Rows.Count; i++)
                {
                    if ((dr_den.Rows[i].Cells["ma"].Value).ToString() == b_ma_nuoc.ToString())
                    {
                        grid2.next_cell(gr);

                        b = 1;
                        break;
                    }
                }
                if (b == 0)
                {
                    MessageBox.Show("Lỗi: mã nước không hợp lệ");
                }
                else
                {
                    // Writes the matched code back, so the cell holds the ma value even when the
                    // user picked it from the dropdown.
                    gr.ActiveRow.Cells["tinh"].Value = b_ma_nuoc;
                }
            }
        }
        void p_tinh_next()
        {

        }
        /// <summary>
        /// Gets the charges for the active row from CPN_BILL_DI_CUOC_PHAT_CT_XEM, using so_id,
        /// partner, the ngay_ht date, weight, tinh, loai_bp_phat, dv_bs and huyen. It writes
        /// cuoc_phat, ma_nt, ppnl, vat and tong into the row. Any failure in the call or in parsing
        /// stops the method, and cells already written keep their new values.
        /// </summary>
        void cuoc_chinh()
        {
            System.Data.DataTable dt_doi = null;
            string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Text;
            string b_ma_dtac = ma_dtac.Value.ToString();
            // Commas are removed from the weight, so "1,250" is sent as "1250".
            string b_kluong = gr_lke.ActiveRow.Cells["kluong_phat"].Text.Replace(",", "").Trim();
            string b_ma_nuoc = gr_lke.ActiveRow.Cells["tinh"].Text;
            if (b_kluong == "")
                b_kluong = "0";
            // A two-letter tinh switches the cuoc_phat, cuoc_bs and vat columns to a format with
            // two decimals; nothing in this method switches them back.
            if (b_ma_nuoc.Length == 2)
            {
                string b_fma = "###.###.###";
                b_fma += ".##";
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = b_fma;
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_fma;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_fma;
            }
            string b_ma_loai_bp_phat = gr_lke.ActiveRow.Cells["loai_bp_phat"].Text;
            string b_dv_bs = gr_lke.ActiveRow.Cells["dv_bs"].Text;
            string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
            // Without a weight, a destination or a loai_bp_phat there is nothing to price, so the
            // row is left untouched.
            if ((b_kluong == "0" || b_ma_nuoc == "") || b_ma_loai_bp_phat == "")
                return;
            object[] pas ={ b_so_id, ma_dtac.Value,chuyen.CNG_CSO(ngay_ht.Text),
                    b_kluong,b_ma_nuoc,b_ma_loai_bp_phat,b_dv_bs,b_huyen};
            try
            {
                dt_doi = dbsql.Fdt_LKE(pas, "CPN_BILL_DI_CUOC_PHAT_CT_XEM");

                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt_doi.Rows[0]["cuoc_phat"].ToString();
                gr_lke.ActiveRow.Cells["ma_nt"].Value = dt_doi.Rows[0]["ma_nt"].ToString();
                gr_lke.ActiveRow.Cells["ppnl"].Value = dt_doi.Rows[0]["ppnl"].ToString();
                gr_lke.ActiveRow.Cells["vat"].Value = dt_doi.Rows[0]["vat"].ToString();
                if (chk_vat.Checked == true)
                {
                    // VAT is worked out here only when chk_vat is on and the returned vat is blank
                    // or exactly "0.0000"; any other returned VAT is kept as given.
                    if (dt_doi.Rows[0]["vat"].ToString().Trim() == "0.0000" || dt_doi.Rows[0]["vat"].ToString().Trim() == "")
                    {
                        // For VND, both the VAT and the base are rounded to whole units. Tong
                        // 123456.7 gives vat 12346 and tong 123457 + 12346 = 135803; other
                        // currencies keep their fractions.
                        if (dt_doi.Rows[0]["ma_nt"].ToString() == "VND")
                        {
                            dt_doi.Rows[0]["vat"] = Math.Round(double.Parse(dt_doi.Rows[0]["tong"].ToString()) * (double)0.1, 0);
                            dt_doi.Rows[0]["tong"] = Math.Round(double.Parse(dt_doi.Rows[0]["tong"].ToString() ), 0) + double.Parse(dt_doi.Rows[0]["vat"].ToString());
                        }
                        else
                        {
                            dt_doi.Rows[0]["vat"] = double.Parse(dt_doi.Rows[0]["tong"].ToString()) * (double)0.1;
                            dt_doi.Rows[0]["tong"] = double.Parse(dt_doi.Rows[0]["tong"].ToString()) + double.Parse(dt_doi.Rows[0]["vat"].ToString());
                        }
                    }
                }
                // With chk_vat on, the cell gets tong plus vat as they stand in dt_doi after the
                // step above; for example, tong 100000 and vat 10000 give 110000. With it off,
                // tong is copied unchanged and the vat cell keeps the returned value.
                if (chk_vat.Checked == true)
                {
                    gr_lke.ActiveRow.Cells["vat"].Value = dt_doi.Rows[0]["vat"].ToString();
                    gr_lke.ActiveRow.Cells["tong"].Value = double.Parse(dt_doi.Rows[0]["tong"].ToString()) + double.Parse(dt_doi.Rows[0]["vat"].ToString());
                }
                else
                        gr_lke.ActiveRow.Cells["tong"].Value = double.Parse(dt_doi.Rows[0]["tong"].ToString());
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Works out the active row's total again from its cuoc_phat, ppnl and cuoc_bs cells,
        /// adding 10% VAT when chk_vat is checked. For example, 100000 + 20000 + 5000 gives vat
        /// 12500 and tong 137500. Cells that cannot be parsed count as 0 through chuyen_double.
        /// </summary>
        void tong_cuoc()
        {
            try
            {
                double b_cp = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                double b_huyen = chuyen_double(gr_lke.ActiveRow.Cells["ppnl"].Text);
                double b_cbs = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string b_cho = gr_lke.ActiveRow.Cells["huyen"].Text;
                double b_tam_tinh = b_cp + b_cbs+b_huyen;
                double b_vat = 0;
                if (chk_vat.Checked == true)
                {
                    b_vat = b_tam_tinh  * 0.1;
                }
                else
                {
                    b_vat = 0;
                }
                double b_tong = b_tam_tinh + b_vat;
                gr_lke.ActiveRow.Cells["tong"].Value = b_tam_tinh + b_vat;
                gr_lke.ActiveRow.Cells["vat"].Value = b_vat;
            }
            catch (Exception ex)
            {
                gr_lke.ActiveRow.Cells["tong"].Value = "0";

            }
        }
        /// <summary>
        /// Parses using the current culture and returns 0 for empty, null or non-numeric text
        /// instead of throwing.
        /// </summary>
        double chuyen_double(string b_bien)
        {
            double b_so;
            try
            {
                b_so = double.Parse(b_bien);
            }
            catch
            {
                b_so = 0;
            }
            return b_so;
        }
        /// <summary>
        /// With chk_tn unchecked, the tinh column uses dr_den as its value list, which matches the
        /// dr_den check in ktra_tinh. With it checked, the list is removed and tinh is typed
        /// freely.
        /// </summary>
        private void chk_tn_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_tn.Checked == false)
                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
            else
                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
        }

        /// <summary>
        /// For the listed ma_dvi values, a row whose so_id is "0" makes tinh, kluong and cod
        /// editable before the cell activates. Any other row makes tinh and kluong read-only,
        /// except under ma_dvi 141, 142 and 148, which leave them as they were. CellActivation is
        /// set on the whole column, so the setting follows whichever row is being entered.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            int b_dong = grid2.Fi_TIM_ROW(gr_lke);
            if (b_nsd.ma_dvi == "530" || b_nsd.ma_dvi == "531" || b_nsd.ma_dvi == "532" || b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "351"
                  || b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "141" || b_nsd.ma_dvi == "142" || b_nsd.ma_dvi == "148")
            {
                // The inner ma_dvi test repeats the outer one, so within this block only the so_id
                // check decides the branch.
                if (gr_lke.Rows[b_dong].Cells["so_id"].Text == "0" & (b_nsd.ma_dvi == "530" || b_nsd.ma_dvi == "531" || b_nsd.ma_dvi == "532"
                      || b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "351" || b_nsd.ma_dvi == "360"
                      || b_nsd.ma_dvi == "141" || b_nsd.ma_dvi == "142" || b_nsd.ma_dvi == "148"))
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                }
                else if (!(b_nsd.ma_dvi == "141" || b_nsd.ma_dvi == "142" || b_nsd.ma_dvi == "148"))
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                }
            }
        }

        /// <summary>
        /// Imports bill numbers from an Excel file and runs BILL_CT for each so_hieu in turn. A
        /// partner must be chosen first, and cancelling the dialog does nothing. The provider is
        /// chosen by whether the path contains "xlsx", and IMEX=1 makes mixed-type columns read as
        /// text.
        /// </summary>
        private void btn_nh_excel_Click(object sender, EventArgs e)
        {
            if (ma_dtac.Value == null)
            {
                MessageBox.Show("loi:Chọn đối tác:loi");
                return;
            }
            se.se_nsd b_nsd = se.Fse_KTRA();
            string FilePath = string.Empty;
            // Both columns and rows are cleared so that a new sheet's layout does not mix with the
            // previous import.
            b_dt_excel.Columns.Clear();
            b_dt_excel.Rows.Clear();
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            dialog.Title = "Select a Excel file";
            if (dialog.ShowDialog() == DialogResult.OK)
                FilePath = dialog.FileName;
            if (FilePath == string.Empty)
            {
                return;
            }
            try
            {
                System.Data.OleDb.OleDbConnection MyConnection = new System.Data.OleDb.OleDbConnection();
                if (FilePath.Contains("xlsx") == true)
                {
                    MyConnection.ConnectionString =
                        "Provider=Microsoft.ACE.OLEDB.12.0;Data Source="
                        + FilePath
                        + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                }
                else
                {
                    MyConnection.ConnectionString =
                     "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                     + FilePath
                     + ";Extended Properties=\"Excel 8.0;IMEX=1\";";
                }

                // Only a sheet named Sheet1 is read; any other sheet name makes Fill throw, and
                // the outer catch ends the import silently.
                OleDbDataAdapter ad = new OleDbDataAdapter("select * from  [Sheet1$]", MyConnection);
                ad.Fill(b_dt_excel);
                try
                {
                    // A so_bill column is renamed to SO_HIEU; when it is absent, the empty catch
                    // lets the import go on with the file's own headers.
                    bang.P_DOI_TENCOL(ref b_dt_excel, "so_bill", "SO_HIEU");
                }
                catch { }
                bang.P_DON(ref b_dt_excel, "SO_HIEU");
                // Each number is put in the so_hieu box and BILL_CT is called as if the number had
                // been entered by hand. b_loi_excel is reset before each call, and the loop stops
                // at the first "1".
                for (int i = 0; i < b_dt_excel.Rows.Count; i++)
                {
                    b_loi_excel = "0";
                    so_hieu.Text = b_dt_excel.Rows[i]["so_hieu"].ToString();
                    BILL_CT();

                    if (b_loi_excel == "1")
                        break;
                    // so_hieu is cleared and b_so_hieu_enter set to "1" before the next number is
                    // loaded.
                    so_hieu.Text = "";
                    b_so_hieu_enter = "1";

                }
                // On an error every grid row is dropped, including rows added earlier in the same
                // import.
                if (b_loi_excel == "1")
                {
                    b_loi_excel = "0";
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
        /// Upper-cases the partner code and sets chk_vat from CPN_BANG_CUOC_HOI: a first column of
        /// "K" turns VAT off, and any other value turns it on. It fills ten_ctu with the partner
        /// name only when ten_ctu is blank. Failures, such as leaving with no selected row, are
        /// ignored without a message.
        /// </summary>
        private void ma_dtac_Leave(object sender, EventArgs e)
        {
            try
            {
                ma_dtac.Value = ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper();
                DataTable dt_v;
                string vat;
                object[] pas = { ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper() };
                dt_v = dbsql.Fdt_LKE(pas, "CPN_BANG_CUOC_HOI");
                vat = dt_v.Rows[0][0].ToString();
                if (vat == "K")
                {
                    chk_vat.Checked = false;
                }
                else
                {
                    chk_vat.Checked = true;
                }
                if (ten_ctu.Text.Trim() == "")
                    ten_ctu.Text = ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper();
            }
            catch (Exception ex)
            {
            }
        }

        private void so_hieu_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lines up the kluong_phat checkbox with the left edge of the first row's kluong cell.
        /// With no rows, or no UI element yet, the exception is ignored and the checkbox stays
        /// where it was.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            try
            {
                Rectangle b_rect = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong_phat.Left = b_rect.Left;
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Like every CheckedChanged handler below, this passes its own checkbox to chon_cot
        /// together with gr_lke.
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
        /// Resets the form for a new document: b_bstt becomes "K", eight checkboxes are cleared and
        /// ten_ctu is emptied. chon_cot is then applied for twelve checkboxes, so the grid follows
        /// the cleared states.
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
        /// Applies chon_cot again for eleven checkboxes without changing their states; ma_kh and
        /// tong are not included.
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
        /// Once the grid has been clicked (b_enter), activating a dchi cell loads the addresses for
        /// the row's ma_kh from CPN_DCHI_KH_LKE into dr_dchi_ct. Errors from that call are shown to
        /// the user.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            string b_cot = gr_lke.ActiveCell.Column.Key;
            string b_ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            if (b_enter == true)
            {
                switch (b_cot)
                {
                    case "dchi":
                        try
                        {
                            System.Data.DataTable dt_doi = null;
                            dt_doi = dbsql.Fdt_LKE((object)b_ma_kh, "CPN_DCHI_KH_LKE");
                            dr_dchi_ct.DataSource = dt_doi;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        break;
                }
            }
        }


        /// <summary>
        /// Sets b_enter, which gr_lke_AfterCellActivate needs before it loads address lists;
        /// nothing in this class resets it.
        /// </summary>
        private void gr_lke_Click(object sender, EventArgs e)
        {
            b_enter = true;
        }

        private void ten_huyen_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs the same VAT lookup as ma_dtac_Leave but does not fill ten_ctu. Here a failure
        /// shows a message and returns focus to ma_dtac.
        /// </summary>
        private void ma_dtac_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                ma_dtac.Value = ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper();
                DataTable dt_v;
                string vat;
                object[] pas = { ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper() };
                dt_v= dbsql.Fdt_LKE(pas, "CPN_BANG_CUOC_HOI");
                vat = dt_v.Rows[0][0].ToString();
                if (vat=="K")
                {
                    chk_vat.Checked = false;
                }
                else
                {
                    chk_vat.Checked = true;
                }
            }
            catch (Exception ex)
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
        /// A ma_kh entered as "code--name" is cut at the first "--", so "KH01--ABC" becomes "KH01",
        /// and that code is kept in b_ma_kh_spx.
        /// </summary>
        private void gr_lke_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            string get_makh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (get_makh.IndexOf("--") != -1)
            {
                get_makh = get_makh.Substring(0, get_makh.IndexOf("--"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = get_makh;
                b_ma_kh_spx = get_makh;
            }
        }

        /// <summary>
        /// Same trimming as the cell handler, run when the row loses focus.
        /// </summary>
        private void gr_lke_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
            string get_makh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (get_makh.IndexOf("--") != -1)
            {
                get_makh = get_makh.Substring(0, get_makh.IndexOf("--"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = get_makh;
                b_ma_kh_spx = get_makh;
            }
        }

        /// <summary>
        /// For ma_dvi 850 and 851, leaving the grid rewrites the ma_kh cell of row b_act_dong with
        /// its own value. It then resets b_act_dong to -1 and clears b_ma_kh_spx; -1 means no row
        /// is waiting.
        /// </summary>
        private void gr_lke_Leave(object sender, EventArgs e)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            if (b_nsd.ma_dvi == "850" || b_nsd.ma_dvi == "851")
            {
                if (b_act_dong > -1)
                {
                    string b_kh = gr_lke.Rows[b_act_dong].Cells["ma_kh"].Value.ToString();
                    gr_lke.Rows[b_act_dong].Cells["ma_kh"].Value = b_kh;
                    b_act_dong = -1;
                    b_ma_kh_spx = "";
                }
            }
        }

        /// <summary>
        /// A change of loai_tp calls P_TUYEN_PHAT and then P_LKE_XN, in that order.
        /// </summary>
        private void loai_tp_ValueChanged(object sender, EventArgs e)
        {
            P_TUYEN_PHAT();
            P_LKE_XN();
        }

        /// <summary>
        /// After the user answers Yes, deletes each grid row whose xac_nhan is blank through
        /// CPN_BILL_DI_XOA, passing so_id, b_so_id_ctu and the partner code. Two copies of the grid
        /// data are taken: dt is walked, while dt_xoa loses each deleted row and is bound back to
        /// the grid at the end.
        /// </summary>
        private void ultraButton2_Click(object sender, EventArgs e)
        {

            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm được chọn", "Xóa bưu phẩm", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    string b_ma_dt = ma_dtac.Value.ToString();
                    System.Data.DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
                    System.Data.DataTable dt_xoa = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        try
                        {
                            if (dt.Rows[i]["xac_nhan"].ToString() == "")
                            {
                                string b_so_id = dt.Rows[i]["so_id"].ToString();
                                // A blank so_id deletes the active grid row and returns at once,
                                // which skips the remaining rows and the rebind.
                                if (b_so_id == "")
                                {
                                    gr_lke.ActiveRow.Delete();
                                    return;
                                }
                                object[] pas = { b_so_id,b_so_id_ctu,b_ma_dt };
                                try
                                {
                                    // A database error shows its message and returns before the
                                    // rebind, so rows already deleted in the database stay on
                                    // screen until the grid is reloaded.
                                    dbsql.P_GOIHAM(pas, "CPN_BILL_DI_XOA");
                                    try
                                    {
                                        bang.P_BO_HANG(ref dt_xoa, "so_id", b_so_id);
                                    }
                                    catch
                                    {
                                    }
                                }
                                catch (System.Data.SqlClient.SqlException q)
                                {

                                    MessageBox.Show("loi: " + q.Message);
                                    return;
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show("loi: " + ex.Message);
                                    return;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt_xoa);
                    gr_lke.DataSource = ultraDataSource1;
                    MessageBox.Show("Xóa bưu phẩm thành công");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void gr_ctu_xn_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Disposes the components container when disposing is true, then lets the base form
        /// dispose itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
