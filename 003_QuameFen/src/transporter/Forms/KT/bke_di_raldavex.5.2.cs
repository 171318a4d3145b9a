/*
 * Prices and totals bill rows in the gr_lke grid, imports bill numbers from an Excel sheet, and
 * shows or hides grid columns from checkboxes. cuoc_chinh fills the active row from the
 * CPN_BILL_DI_CUOC_PHAT_CT_XEM procedure, and tong_cuoc recomputes the row's tong and vat from its
 * charge cells. Both add a 10% VAT only when chk_vat is checked. The partner code in ma_dtac must
 * be set before an import, and changing it sets chk_vat from a lookup. Shared flags link the
 * handlers: b_enter, set by a grid click, gates the address lookup, and b_loi_excel stops an
 * import once BILL_CT sets it to "1".
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using DevComponents.DotNetBar.Rendering;
using System.Linq;
using transporter;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using Cthuvien;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Data.OleDb;
using System.Data.OracleClient;
using transporter.Forms.KT;

namespace transporter.Forms.KT
{
    public partial class bke_di_raldavex : Cthuvien.fnhap
    {
        /// <summary>
        /// Reads the active row's so_id, weight, tinh, loai_bp_phat, dv_bs and huyen, with the
        /// partner code and date. It asks the procedure for the first result row and copies
        /// cuoc_phat, ma_nt, ppnl and vat into the grid before working out VAT and total.
        /// </summary>
        private void cuoc_chinh()
        {
            DataTable ldt = null;
            string lso_id = gr_lke.ActiveRow.Cells["so_id"].Text;
            string lma_dtac = ma_dtac.Value.ToString();
            // Commas are stripped so a weight typed as "1,250" is sent as "1250". A blank weight
            // becomes "0", which makes the method return early.
            string lma_goi = gr_lke.ActiveRow.Cells["kluong_phat"].Text.Replace(",", "").Trim();
            if (lma_goi == "") lma_goi = "0";
            string ltinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            // A tinh code of exactly two characters switches the cuoc_phat, cuoc_bs and vat
            // columns to the pattern "###.###.###.##". Any other length leaves their formats
            // unchanged.
            if (ltinh.Length == 2)
            {
                string b_dinh_dangso = "###.###.###";
                b_dinh_dangso += ".##";
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = b_dinh_dangso;
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_dinh_dangso;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_dinh_dangso;
            }
            string lloai_bp = gr_lke.ActiveRow.Cells["loai_bp_phat"].Text;
            string ldv_bs = gr_lke.ActiveRow.Cells["dv_bs"].Text;
            string lhuyen = gr_lke.ActiveRow.Cells["huyen"].Text;

            // Nothing is priced without a nonzero weight, a tinh code and a loai_bp_phat value, so
            // the row's existing charges stay as they are.
            if (lma_goi == "0" || (ltinh == "") || lloai_bp == "") return;

         
            // The order of this array must match the procedure's parameter order. The ngay_ht text
            // is passed through chuyen.CNG_CSO first.
            Object[] p_cuoc = { lso_id, ma_dtac.Value, chuyen.CNG_CSO(ngay_ht.Text), lma_goi, ltinh, lloai_bp, ldv_bs, lhuyen };
          


            try
            {
                // Any exception, including an empty result where Rows[0] fails, lands in the catch
                // and returns. Cells already written before the failure keep their new values.
                ldt = dbsql.Fdt_LKE(p_cuoc, "CPN_BILL_DI_CUOC_PHAT_CT_XEM");
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = (object)ldt.Rows[0]["cuoc_phat"].ToString();
                gr_lke.ActiveRow.Cells["ma_nt"].Value = (object)ldt.Rows[0]["ma_nt"].ToString();
                gr_lke.ActiveRow.Cells["ppnl"].Value = (object)ldt.Rows[0]["ppnl"].ToString();
                gr_lke.ActiveRow.Cells["vat"].Value = (object)ldt.Rows[0]["vat"].ToString();
                if (chk_vat.Checked == true)
                {
                    // A VAT is computed here only when the procedure returned "0.0000" or a blank
                    // vat. A nonzero vat from the procedure is kept as returned.
                    if (ldt.Rows[0]["vat"].ToString().Trim() == "0.0000" || ldt.Rows[0]["vat"].ToString().Trim() == "")
                    {
                        // For VND both values are rounded to whole units. For example, tong 123456
                        // gives vat Math.Round(12345.6) = 12346 and tong 123456 + 12346 = 135802.
                        if (ldt.Rows[0]["ma_nt"].ToString() == "VND")
                        {
                            ldt.Rows[0]["vat"] = (object)(Math.Round(double.Parse(ldt.Rows[0]["tong"].ToString()) * 0.10, 0));
                            ldt.Rows[0]["tong"] = (object)(Math.Round(double.Parse(ldt.Rows[0]["tong"].ToString()), 0) + double.Parse(ldt.Rows[0]["vat"].ToString()));
                        }
                        else
                        {
                            // Other currencies keep the 10% VAT and the new tong unrounded.
                            ldt.Rows[0]["vat"] = (object)(double.Parse(ldt.Rows[0]["tong"].ToString()) * 0.10);
                            ldt.Rows[0]["tong"] = (object)(double.Parse(ldt.Rows[0]["tong"].ToString()) + double.Parse(ldt.Rows[0]["vat"].ToString()));

                        }

                    }
                }
                // With chk_vat on, the vat cell and the tong cell are both written from the result
                // row. With it off, only tong is written, from the returned tong alone.
                if (chk_vat.Checked == true)
                {
                    gr_lke.ActiveRow.Cells["vat"].Value = (object)ldt.Rows[0]["vat"].ToString();
                    gr_lke.ActiveRow.Cells["tong"].Value = (object)(double.Parse(ldt.Rows[0]["tong"].ToString()) + double.Parse(ldt.Rows[0]["vat"].ToString()));
                }
                else
                {
                    gr_lke.ActiveRow.Cells["tong"].Value = (object)double.Parse(ldt.Rows[0]["tong"].ToString());

                }
            }
            catch (Exception ex)
            {
                return;
            }

        }
        /// <summary>
        /// Recomputes the active row from its own cells instead of calling the database. For
        /// example, cuoc_phat 100000, cuoc_bs 20000 and ppnl 5000 give 125000; with chk_vat
        /// checked, vat is 12500 and tong is 137500.
        /// </summary>
        private void tong_cuoc()
        {
            try
            {
                // Each charge cell goes through chuyen_double, so a blank or non-numeric cell
                // counts as 0 and does not abort the sum.
                double lcuoc_phat = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                double lppnl = chuyen_double(gr_lke.ActiveRow.Cells["ppnl"].Text);
                double lcuoc_bs = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                string lso_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string lhuyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                double ltong_cuoc = lcuoc_phat + lcuoc_bs + lppnl;
                double lvat;
                // With chk_vat cleared, vat is written as 0 and tong equals the plain sum.
                if (chk_vat.Checked == true)
                {
                    lvat = (ltong_cuoc * 0.1);
                }
                else
                {
                    lvat = 0;

                }
                double ltong_kt = ltong_cuoc + lvat;

                gr_lke.ActiveRow.Cells["tong"].Value = (ltong_cuoc + lvat);

                gr_lke.ActiveRow.Cells["vat"].Value = lvat;

            }
            catch (Exception ex)
            {
                // On any exception the tong cell is set to the text "0" and vat is left as it was.
                gr_lke.ActiveRow.Cells["tong"].Value = ("0");

            }
        }
        /// <summary>
        /// Parses with double.Parse under the current culture. Null, empty or non-numeric text
        /// throws inside the try and is returned as 0.
        /// </summary>
        private double chuyen_double(string b_bien)
        {
            double dte_bien;
            try
            {
               dte_bien = double.Parse(b_bien);
            }
            catch
            {
                dte_bien = 0;
            }
            return dte_bien;
        }

        /// <summary>
        /// While chk_tn is unchecked, the tinh column offers the dr_den value list. Checking it
        /// removes the list, so values are typed freely.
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
        /// Sets editability on the whole band, not a single cell, so each setting stays in force
        /// until a later activation changes it. Users whose ma_dvi is not in the listed codes never
        /// trigger a change.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            se.se_nsd l_nsd = se.Fse_KTRA();
            int ldong_df = grid2.Fi_TIM_ROW(gr_lke);
            if (l_nsd.ma_dvi == "530" || l_nsd.ma_dvi == "531" || l_nsd.ma_dvi == "532" || l_nsd.ma_dvi == "350" || l_nsd.ma_dvi == "351" || l_nsd.ma_dvi == "360" || l_nsd.ma_dvi == "141" || l_nsd.ma_dvi == "142" || l_nsd.ma_dvi == "148")
            {
                // A row whose so_id is "0" gets editable tinh, kluong and cod columns for every
                // listed unit.
                if (gr_lke.Rows[ldong_df].Cells["so_id"].Text == "0" && (l_nsd.ma_dvi == "530" || l_nsd.ma_dvi == "531" || l_nsd.ma_dvi == "532" || l_nsd.ma_dvi == "350" || l_nsd.ma_dvi == "351" || l_nsd.ma_dvi == "360" || l_nsd.ma_dvi == "141" || l_nsd.ma_dvi == "142" || l_nsd.ma_dvi == "148"))
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                }
                else if (!(l_nsd.ma_dvi == "141" || l_nsd.ma_dvi == "142") && l_nsd.ma_dvi!="148")
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.Disabled;
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.Disabled;
                }
            }
        }
        /// <summary>
        /// Refuses to run until a partner code is chosen, because each imported bill is handled
        /// through BILL_CT under that partner.
        /// </summary>
        private void btn_nh_excel_Click(object sender, EventArgs e)
        {
            if (ma_dtac.Value == null)
            {
                MessageBox.Show("loi:Chọn đối tác:loi");
                return;
            }
            se.se_nsd nsd = se.Fse_KTRA();

            string FilePath = string.Empty;
            // b_dt_excel is emptied before the dialog opens, so cancelling still leaves it
            // cleared.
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
                OleDbConnection MyConnection = new OleDbConnection();
                // A path containing "xlsx" is opened with the ACE 12.0 provider, and anything else
                // with Jet 4.0. IMEX=1 makes mixed-type columns read as text.
                if (FilePath.Contains("xlsx"))
                {
                    MyConnection.ConnectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + FilePath + ";Extended Properties=" + "\"" + "Excel 12.0;IMEX=1" + "\"" + ";";
                }
                else
                {
                    MyConnection.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FilePath + ";Extended Properties=" + "\"" + "Excel 8.0;IMEX=1" + "\"" + ";";
                }

                // Only the worksheet named Sheet1 is read. Any other sheet name makes Fill throw,
                // and the outer catch ends the import silently.
                OleDbDataAdapter MyCommand = new OleDbDataAdapter("select * from  [Sheet1$]", MyConnection);
                MyCommand.Fill(b_dt_excel);

                // A so_bill column is renamed to SO_HIEU. The failure to rename is ignored, so a
                // sheet that already uses SO_HIEU still proceeds.
                try
                {
                    bang.P_DOI_TENCOL(ref b_dt_excel, "so_bill", "SO_HIEU");
                }
                catch
                {

                }

                bang.P_DON(ref b_dt_excel, "SO_HIEU");

                // Each number is placed in so_hieu and processed by BILL_CT one at a time.
                // b_loi_excel is reset per row so only that row's outcome decides the break.
                for (int i = 0; i < b_dt_excel.Rows.Count; i++)
                {
                    b_loi_excel = "0";
                    so_hieu.Text = b_dt_excel.Rows[i]["so_hieu"].ToString();

                    BILL_CT();
                    if (b_loi_excel == "1")
                    {
                        break;
                    }
                    so_hieu.Text = "";
                    b_so_hieu_enter = "1";

                }

                // When a row fails, ultraDataSource1 is cleared and rebound, so rows added earlier
                // in this import are discarded as well.
                if (b_loi_excel == "1")
                {
                    b_loi_excel = "0";
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    return;
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Replaces the typed value with the uppercase code of the selected row, clears chk_vat and
        /// shows the partner name. With no selected row the exception path shows a message and
        /// returns focus to ma_dtac.
        /// </summary>
        private void ma_dtac_Leave(object sender, EventArgs e)
        {
            try
            {
                ma_dtac.Value = ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper();
                chk_vat.Checked = false;
                ten_ctu.Text = ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper();
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi:Mã đối tác:loi");
                ma_dtac.Focus();
            }
        }

        private void so_hieu_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lines up the kluong_phat checkbox with the kluong cell of the first row. When no rows or
        /// UI element exist yet, the exception is ignored and the checkbox stays in place.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                Rectangle rect = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong_phat.Left = rect.Left;

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Each column checkbox handler passes its own checkbox and gr_lke to chon_cot.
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
        /// Restores default checkbox states, sets b_bstt to "K" and stamps gio with the current
        /// 24-hour time. It then calls chon_cot for each of the twelve column checkboxes so the
        /// grid matches their states.
        /// </summary>
        private void CT_MOI()
        {
            b_bstt = "K";
            // Setting kluong_phat to false and then true makes its CheckedChanged handler run at
            // least once, whatever its earlier state.
            kluong_phat.Checked = false;
            huyen.Checked = false;
            cod.Checked = true;
            ghi_chu.Checked = false;
            tinh.Checked = false;
            loai_bp_phat.Checked = false;
            bill_dtac.Checked = false;
            dchi.Checked = false;
            ma_kh.Checked = true;
            kluong_phat.Checked = true;
            dv_bs.Checked = true;
            gio.Text = DateTime.Now.ToString("HH:mm");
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
        /// Re-applies chon_cot for eleven column checkboxes without changing their states. ma_kh is
        /// not among them.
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
        /// Runs the address lookup only after a grid click has set b_enter. In the shown code
        /// b_enter is never reset, so later activations also qualify.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
          
            se.se_nsd nsd= se.Fse_KTRA();
            string b_activecell =gr_lke.ActiveCell.Column.Key;
            string b_activecell_value = (gr_lke.ActiveCell.Row.Cells["ma_kh"].Value).ToString();
            if (b_enter == true)
            {
                switch (b_activecell)
                {
                   
                    // Entering the dchi cell loads the addresses for the row's ma_kh from
                    // CPN_DCHI_KH_LKE into the dr_dchi_ct dropdown. A failure only shows the
                    // exception message.
                    case "dchi":
                        try
                        {
                            DataTable DT_CTU = null;
                            DT_CTU = dbsql.Fdt_LKE(b_activecell_value, "CPN_DCHI_KH_LKE");
                            dr_dchi_ct.DataSource = DT_CTU;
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
            b_enter = true;
        }

        private void ten_huyen_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Normalises the partner code to uppercase and asks CPN_BANG_CUOC_HOI about it. A first
        /// cell of "K" turns chk_vat off, and any other value turns it on. An empty result or no
        /// selected row shows the error message and refocuses ma_dtac.
        /// </summary>
        private void ma_dtac_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                ma_dtac.Value = ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper();
                Object[] obj = { ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper() };
                System.Data.DataTable dt = dbsql.Fdt_LKE(obj, "CPN_BANG_CUOC_HOI");
                String why = dt.Rows[0][0].ToString();
                if (why == "K")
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

        /// <summary>
        /// Passes the mode "I" to P_IN.
        /// </summary>
        private void ultraButton1_Click_1(object sender, EventArgs e)
        {
            P_IN("I");
        }

        /// <summary>
        /// Disposes the components container when called from Dispose(true), then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
