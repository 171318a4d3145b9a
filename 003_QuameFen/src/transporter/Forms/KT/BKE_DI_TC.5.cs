/*
 * Computes and displays per-row shipping charges in the grid gr_lke, and handles partner
 * selection, Excel import of bill numbers, column toggles and per-unit edit rules for the same
 * form. cuoc_chinh reads the active row and asks the CPN_BILL_DI_CUOC_PHAT_CT_XEM procedure for
 * the charge, currency, ppnl and vat, then writes them back. tong_cuoc recomputes the total from
 * the row's own cells. Both depend on chk_vat, which the partner handlers set from the first cell
 * of CPN_BANG_CUOC_HOI. Excel import feeds each bill number through the so_hieu box into BILL_CT
 * and stops when the shared flag b_loi_excel becomes "1". The flag b_enter, set by a grid click,
 * gates the address lookup.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using CrystalDecisions.CrystalReports.Engine;
using Infragistics.Win.UltraWinGrid;
using CrystalDecisions.Shared;
using System.Xml.Serialization;
using System.Linq;
using Infragistics.Win.UltraWinDataSource;
namespace transporter.Forms.KT
{
    public partial class bke_di_tc : Cthuvien.fnhap
    {
        //********************************************************
        private void cuoc_chinh()
        {
            DataTable P_dt_temp1 = null;
            string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Text;
            string xa1 = ma_dtac.Value.ToString();
            // Thousands commas are removed, so "1,250" becomes "1250". A blank weight becomes "0",
            // which the guard below treats as no weight.
            String b_kluong_phat = gr_lke.ActiveRow.Cells["kluong_phat"].Text.Replace(",", "").Trim();
            if (b_kluong_phat == "")
                b_kluong_phat = "0";
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            // A two-character tinh switches the charge, extra-charge and vat columns to a format
            // with two decimals. This is a column setting, so it stays in force for every row
            // afterwards.
            if (b_tinh.Length == 2)
            {
                String b_format = "###.###.###";
                b_format += ".##";
                this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = b_format;
                this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_format;
                this.gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_format;
            }
            string b_loai_bp_phat = gr_lke.ActiveRow.Cells["loai_bp_phat"].Text;
            string b_dv_bs = gr_lke.ActiveRow.Cells["dv_bs"].Text;
            string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
            // The lookup runs only when the weight text is not exactly "0" and both tinh and
            // loai_bp_phat are filled. This is a string test, so "0.0" still passes.
            if ((b_kluong_phat != "0" && b_tinh != "") && (b_loai_bp_phat != ""))
            {
                // The values go to the procedure in this array order. The date text is first
                // converted by CNG_CSO.
                Object[] P_tu_the = new Object[8] { b_so_id, ma_dtac.Value, Cthuvien.chuyen.CNG_CSO(ngay_ht.Text), b_kluong_phat, b_tinh, b_loai_bp_phat, b_dv_bs, b_huyen };
                try
                {
                    P_dt_temp1 = Cthuvien.dbsql.Fdt_LKE(P_tu_the, "CPN_BILL_DI_CUOC_PHAT_CT_XEM");
                    // Only the first result row is used. An empty result throws, and the empty
                    // catch below swallows it, leaving the row unchanged.
                    gr_lke.ActiveRow.Cells["cuoc_phat"].Value = P_dt_temp1.Rows[0]["cuoc_phat"].ToString();
                    gr_lke.ActiveRow.Cells["ma_nt"].Value = P_dt_temp1.Rows[0]["ma_nt"].ToString();
                    gr_lke.ActiveRow.Cells["ppnl"].Value = P_dt_temp1.Rows[0]["ppnl"].ToString();
                    gr_lke.ActiveRow.Cells["vat"].Value = P_dt_temp1.Rows[0]["vat"].ToString();
                    if (this.chk_vat.Checked == true)
                    {
                        // With VAT on, a returned vat of "0.0000" or blank is replaced by 10% of
                        // tong.
                        if (P_dt_temp1.Rows[0]["vat"].ToString().Trim() == "0.0000" || P_dt_temp1.Rows[0]["vat"].ToString().Trim() == "")
                        {
                            if (P_dt_temp1.Rows[0]["ma_nt"].ToString() == "VND")
                            {
                                // For VND the vat is rounded to whole units, and tong is also
                                // rounded before vat is added. For example, tong 123456.7 gives
                                // vat 12346 and tong 123457 + 12346 = 135803.
                                P_dt_temp1.Rows[0]["vat"] = Math.Round(double.Parse(P_dt_temp1.Rows[0]["tong"].ToString()) * 0.1, 0);
                                P_dt_temp1.Rows[0]["tong"] = Math.Round(double.Parse(P_dt_temp1.Rows[0]["tong"].ToString()), 0) + double.Parse(P_dt_temp1.Rows[0]["vat"].ToString());

                            }
                            else
                            {
                                // For other currencies nothing is rounded. For example, tong 100
                                // gives vat 10 and tong 110.
                                P_dt_temp1.Rows[0]["vat"] = double.Parse(P_dt_temp1.Rows[0]["tong"].ToString()) * 0.1;
                                P_dt_temp1.Rows[0]["tong"] = double.Parse(P_dt_temp1.Rows[0]["tong"].ToString()) + double.Parse(P_dt_temp1.Rows[0]["vat"].ToString());
                            }

                        }
                    }
                    // With VAT on, the grid's tong is the table's tong plus the table's vat. With
                    // VAT off it is the table's tong alone, and the vat cell keeps the value
                    // written above.
                    if (this.chk_vat.Checked == true)
                    {
                        gr_lke.ActiveRow.Cells["vat"].Value = P_dt_temp1.Rows[0]["vat"].ToString();
                        gr_lke.ActiveRow.Cells["tong"].Value = double.Parse(P_dt_temp1.Rows[0]["tong"].ToString()) + double.Parse(P_dt_temp1.Rows[0]["vat"].ToString());
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["tong"].Value = double.Parse(P_dt_temp1.Rows[0]["tong"].ToString());
                    }

                }
                catch (System.Exception ex)
                {


                }

            }


        }
        //********************************************************
        private void tong_cuoc()
        {
            try
            {
                // Each part goes through chuyen_double, so blank or unparsable text counts as 0
                // instead of throwing.
                double b_sl1 = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                double b_sl3 = chuyen_double(gr_lke.ActiveRow.Cells["ppnl"].Text);
                double b_sl4 = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                string b_sl5 = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                // Total is the main charge plus the extra charge plus ppnl. With VAT on, 10% is
                // added without rounding. For example, 100000 + 20000 + 5000 = 125000 gives vat
                // 12500 and tong 137500.
                double TONG = b_sl1 + b_sl4 + b_sl3;
                double vat = 0;
               
                    if (chk_vat.Checked)
                    {
                        vat = TONG * 0.1;
                    }
                    else { vat = 0; }
                double sl6 = TONG + vat; ;
                this.gr_lke.ActiveRow.Cells["tong"].Value = TONG + vat;
                this.gr_lke.ActiveRow.Cells["vat"].Value = vat;

            }
            catch (System.Exception ex)
            {
                // Any failure, such as having no active row, leaves tong as "0".
                this.gr_lke.ActiveRow.Cells["tong"].Value = "0";
            }
        }

        //********************************************************
        private double chuyen_double(string b_bien)
        {
            double ketqua;

            try
            {
                // double.Parse uses the current culture, so the accepted decimal and group
                // separators follow the machine settings.
                ketqua = double.Parse(b_bien);
            }
            catch
            {
                // Null, empty or malformed text all yield 0, which the callers treat as a missing
                // amount.
                ketqua = 0;
            }
            return ketqua;
        }

        //********************************************************
        private void chk_tn_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecked attaches the dr_den list to the tinh column as its value list. Checked
            // removes the list.
            if (chk_tn.Checked == false)
            {
                this.gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;


            }
            else
            {

                this.gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
            }


        }

        private void gr_lke_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            Cthuvien.se.se_nsd P_sd = Cthuvien.se.Fse_KTRA();
            // P_dong is the grid row index returned by Fi_TIM_ROW, and it picks the row whose
            // so_id is tested.
            int P_dong = Cthuvien.grid2.Fi_TIM_ROW(this.gr_lke);
            // Only the listed unit codes change edit rights. For any other unit, the columns keep
            // whatever activation they already have.
            if (P_sd.ma_dvi == "530" || P_sd.ma_dvi == "531" || P_sd.ma_dvi == "532" || P_sd.ma_dvi == "350" || P_sd.ma_dvi == "351" || P_sd.ma_dvi == "360" || P_sd.ma_dvi == "141" || P_sd.ma_dvi == "142" || P_sd.ma_dvi == "148")
            {
                // The inner unit test repeats the outer one, so here only so_id "0" decides. Such
                // a row makes tinh, kluong and cod editable for the whole column.
                if (this.gr_lke.Rows[P_dong].Cells["so_id"].Text == "0" && (P_sd.ma_dvi == "530" || P_sd.ma_dvi == "531" || P_sd.ma_dvi == "532" || P_sd.ma_dvi == "350" || P_sd.ma_dvi == "351" || P_sd.ma_dvi == "360" || P_sd.ma_dvi == "141" || P_sd.ma_dvi == "142" || P_sd.ma_dvi == "148"))
                {
                    this.gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.AllowEdit;
                    this.gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.AllowEdit;
                    this.gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                }
                else
                {
                    // For other rows, units 141, 142 and 148 keep their current activation. The
                    // rest lose editing on tinh and kluong, and cod is left unchanged.
                    if (P_sd.ma_dvi != "141" && P_sd.ma_dvi != "142" && P_sd.ma_dvi != "148")
                    {
                        this.gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.Disabled;
                        this.gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.Disabled;
                    }

                }
            }
        }
        private void btn_nh_excel_Click(object sender, EventArgs e)
        {
            // A partner must be chosen first, since each imported bill is processed against it.
            if (ma_dtac.Value == null)
            {
                MessageBox.Show("loi:Chọn đối tác:loi");
                return;
            }
            Cthuvien.se.se_nsd  P_sd = Cthuvien.se.Fse_KTRA();
            String filePath = string.Empty;
            // The shared import table is emptied of both columns and rows so that an earlier
            // import's schema does not mix in.
            b_dt_excel.Columns.Clear();
            b_dt_excel.Rows.Clear();
            OpenFileDialog fileDlg = new OpenFileDialog();
            fileDlg.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            fileDlg.Title = "Select a Excel file";
            if (fileDlg.ShowDialog() == DialogResult.OK)
                filePath = fileDlg.FileName;
            // A cancelled dialog leaves the path empty and ends the import.
            if (filePath == string.Empty)
            {

                return;
            }
            try
            {
                System.Data.OleDb.OleDbConnection connection = new System.Data.OleDb.OleDbConnection();
                // Any path containing "xlsx", even inside a folder name, uses the ACE provider;
                // all others use Jet. IMEX=1 makes the provider read mixed-type columns as text.
                if (filePath.Contains("xlsx"))
                {
                    connection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath + ";Extended Properties=\"Excel 12.0;IMEX=1\";";

                }
                else {
                    connection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + ";Extended Properties=\"Excel 8.0;IMEX=1\";";

                }

                // Only the sheet named Sheet1 is read.
                System.Data.OleDb.OleDbDataAdapter adapter = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", connection);
                adapter.Fill(b_dt_excel);
                try
                {
                    // A so_bill column is renamed to SO_HIEU. If there is no such column, the
                    // error is ignored and the file is expected to have SO_HIEU already.
                    Cthuvien.bang.P_DOI_TENCOL(ref b_dt_excel, "so_bill", "SO_HIEU");
                }
                catch
                {

                }
                Cthuvien.bang.P_DON(ref b_dt_excel, "SO_HIEU");

                // Each bill number is placed in so_hieu and processed by BILL_CT. The flag is
                // reset to "0" before each call so that only that call can stop the loop.
                for (int i = 0; i < b_dt_excel.Rows.Count; i++)
                {
                    b_loi_excel = "0";
                    so_hieu.Text = b_dt_excel.Rows[i]["so_hieu"].ToString();

                    BILL_CT();
                    if (b_loi_excel == "1")
                        break;
                    so_hieu.Text = "";
                    b_so_hieu_enter = "1";
                }
                // After a stop, the flag is cleared and the grid is rebound to an emptied
                // ultraDataSource1, so rows already added by this import are dropped.
                if (b_loi_excel == "1")
                {
                    b_loi_excel = "0";
                    this.ultraDataSource1.Rows.Clear();
                    this.gr_lke.DataSource = ultraDataSource1;
                    return;

                }
            }
            catch (System.Exception ex)
            {

            }


        }

        private void ma_dtac_Leave(object sender, EventArgs e)
        {
            try
            {
                // The partner code is forced to upper case before it is stored and queried.
                ma_dtac.Value = ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper();
                string b_ma_dt = ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper();
                DataTable P_dt_temp1 = null;
                Object[] P_du_lieu = new Object[1] { b_ma_dt };
                P_dt_temp1 = Cthuvien.dbsql.Fdt_LKE(P_du_lieu, "CPN_BANG_CUOC_HOI");

                // Only the first cell of the first result row is used. "K" turns VAT off and any
                // other value turns it on, which steers both charge calculations.
                string b_k55 = P_dt_temp1.Rows[0][0].ToString();
                if (b_k55 == "K")
                {
                    this.chk_vat.Checked = false; ;
                }
                else
                {
                    this.chk_vat.Checked = true;
                }
                // The document name is filled from the partner name only when it is blank, so a
                // typed name is kept.
                if (ten_ctu.Text.Trim() == "")
                {
                    ten_ctu.Text = ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper();
                }
            }
            catch (System.Exception ex)
            {
                // No selected row or an empty result ends here with a message, and focus returns
                // to the partner box.
                MessageBox.Show("loi:Mã đối tác:loi");
                ma_dtac.Focus();
                return;
            }
        }

        private void so_hieu_TextChanged(object sender, EventArgs e)
        {


        }

        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                // Aligns the kluong_phat check box with the kluong column of the first row. With
                // no rows, or a cell not yet drawn, the error is ignored and the box stays where
                // it is.
                System.Drawing.Rectangle r = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                this.kluong_phat.Left = r.Left;
            }
            catch (System.Exception ex)
            {
            }
        }




        private void kluong_phat_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(kluong_phat, gr_lke);
        }

        private void tinh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(tinh, gr_lke);
        }

        private void CT_MOI()
        {
            // Resets the form for a new entry. It unchecks most column boxes and clears the name,
            // then reapplies chon_cot for every box. cuoc_phat, dv_bs, cuoc_bs and ma_kh are not
            // unchecked, so those columns keep their current state.
            b_bstt = "K";
              kluong_phat.Checked = false; huyen.Checked = false; cod.Checked = false; ghi_chu.Checked = false; tinh.Checked = false; loai_bp_phat.Checked = false; bill_dtac.Checked = false; dchi.Checked = false; ten_ctu.Text = "";
              chon_cot(cod, gr_lke);chon_cot(tinh, gr_lke); chon_cot(huyen, gr_lke);chon_cot(kluong_phat, gr_lke); chon_cot(cuoc_phat, gr_lke); chon_cot(ghi_chu, gr_lke);chon_cot(dv_bs, gr_lke); chon_cot(cuoc_bs, gr_lke); chon_cot(dchi, gr_lke); chon_cot(loai_bp_phat, gr_lke); chon_cot(bill_dtac, gr_lke); chon_cot(ma_kh, gr_lke);
        }
        private void CT_XEM()
        {

            // Reapplies the current check-box states to the grid without changing them. ma_kh is
            // not included here.
            chon_cot(cod, gr_lke); chon_cot(tinh, gr_lke); chon_cot(huyen, gr_lke); chon_cot(kluong_phat, gr_lke); chon_cot(cuoc_phat, gr_lke); chon_cot(ghi_chu, gr_lke); chon_cot(dv_bs, gr_lke); chon_cot(cuoc_bs, gr_lke); chon_cot(loai_bp_phat, gr_lke); chon_cot(bill_dtac, gr_lke); chon_cot(dchi, gr_lke); 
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

            Cthuvien.se.se_nsd P_sd = Cthuvien.se.Fse_KTRA();
            string b_cot = gr_lke.ActiveCell.Column.Key;
            // ma_kh is read on every activation, even when no lookup follows.
            string b_ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            // The lookup runs only after the grid has been clicked. b_enter is never reset in this
            // code, so it stays on from the first click.
            if (b_enter == true)
            {
                switch (b_cot)
                {
                    case "dchi":
                        {
                            try
                            {
                                DataTable P_dt_temp1 = null;
                                // The customer's address list becomes the source of the dr_dchi_ct
                                // dropdown used by the dchi cell. Errors are shown with their
                                // message.
                                P_dt_temp1 = Cthuvien.dbsql.Fdt_LKE(b_ma_kh, "CPN_DCHI_KH_LKE");
                                this.dr_dchi_ct.DataSource = P_dt_temp1;
                            }
                            catch (System.Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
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

        private void ma_dtac_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // This does the same code and VAT lookup as ma_dtac_Leave but never fills ten_ctu.
                ma_dtac.Value = ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper();
                string b_ma_dt = ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper();
                DataTable P_dt_temp1 = null;
                Object[] P_du_lieu = new Object[1] { b_ma_dt };
                P_dt_temp1 = Cthuvien.dbsql.Fdt_LKE(P_du_lieu, "CPN_BANG_CUOC_HOI");

                string b_k55 = P_dt_temp1.Rows[0][0].ToString();
                if (b_k55 == "K")
                {
                    this.chk_vat.Checked = false; ;
                }
                else
                {
                    this.chk_vat.Checked = true;
                }

            }
            catch (System.Exception ex)
            {
                MessageBox.Show("loi:Mã đối tác:loi");
                ma_dtac.Focus();
                return;
            }
        }

        private void ultraButton1_Click_1(object sender, EventArgs e)
        {
            // Passes "I" to P_IN.
            P_IN("I");
        }

        protected override void Dispose(bool disposing)
        {
            // The usual designer disposal: components are released only on an explicit dispose,
            // then the base form cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
