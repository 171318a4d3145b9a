/*
 * Lists outgoing bills in gr_lke and prices them one row at a time. Picking a partner in ma_dtac
 * sets the VAT checkbox and builds the document name from a rate-table lookup. btn_luu_Click joins
 * the partner, date, area, status and channel filters into one stored-procedure call and binds the
 * rows through ultraDataSource1. cuoc_chinh fetches a bill's charge from the database for the
 * active row, and tong_cuoc recomputes total and VAT from the row's own cells. Excel import and
 * the batch-code box feed bill codes through so_hieu or txtma_bke and report back through the
 * shared flags b_loi_excel, b_so_hieu_enter and b_bstt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Drawing.Printing;
using System.Windows.Forms;
namespace transporter.Forms.KT
{
    public partial class dieu_phoi_239 : fnhap
    {
        #region "-- Ham tinh cuoc --"
        /// <summary>
        /// Prices the active grid row from the database and writes cuoc_phat, ma_nt, ppnl, vat and
        /// tong back into it. It needs an active row, because every read goes through
        /// gr_lke.ActiveRow.
        /// </summary>
        private void cuoc_chinh()
        {
            DataTable dt_tam = null;
            string so_id = gr_lke.ActiveRow.Cells["so_id"].Text;
            string ma_dt = ma_dtac.Value.ToString();
            // Thousands separators are stripped before the weight is sent, so "1,250" goes out as
            // "1250". A blank cell becomes "0", which the check below treats as "do not price".
            string kluong = gr_lke.ActiveRow.Cells["kluong_phat"].Text.Replace(",", "").Trim();                
            if (kluong == "")
                kluong = "0";
            string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            // A two-character tinh switches the three money columns to a format with two decimal
            // places. The format is set on the whole column, so it stays in force for every row
            // until something resets it.
            if(tinh.Length==2)
            {
                string format = "###.###.###";
                format += ".##";
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = format;
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = format;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = format; 
            }
            
            string bp = gr_lke.ActiveRow.Cells["loai_bp_phat"].Text;
            string dv_bs = gr_lke.ActiveRow.Cells["dv_bs"].Text;
            string huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
            // The lookup runs only when the weight is not exactly "0" and both tinh and the
            // delivery type are filled. Otherwise the row keeps whatever charges it already has.
            if (kluong == "0" || tinh == "" || bp == "")
            {
            }
            else
            {
                // The parameter order is the order the stored procedure expects: bill id, partner,
                // converted date, weight, province, delivery type, extra service, district.
                object[] arr = new object[] { so_id, ma_dtac.Value, chuyen.CNG_CSO(ngay_ht.Text), kluong, tinh, bp, dv_bs, huyen};
                try
                {
                    dt_tam = dbsql.Fdt_LKE(arr, "CPN_BILL_DI_CUOC_PHAT_CT_XEM");
                    gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt_tam.Rows[0]["cuoc_phat"].ToString();
                    gr_lke.ActiveRow.Cells["ma_nt"].Value = dt_tam.Rows[0]["ma_nt"].ToString();                
                    gr_lke.ActiveRow.Cells["ppnl"].Value = dt_tam.Rows[0]["ppnl"].ToString();                
                    gr_lke.ActiveRow.Cells["vat"].Value = dt_tam.Rows[0]["vat"].ToString();
                    // When VAT is on and the procedure returned no VAT ("0.0000" or blank), 10% of
                    // tong is computed here instead.
                    if (chk_vat.Checked)
                    {
                        if (dt_tam.Rows[0]["vat"].ToString().Trim() == "0.0000" || dt_tam.Rows[0]["vat"].ToString().Trim() == "")
                        {
                            // VND amounts are rounded to whole units. For example, tong 123456
                            // gives vat round(12345.6) = 12346 and tong 123456 + 12346 = 135802.
                            if (dt_tam.Rows[0]["ma_nt"].ToString() == "VND")
                            {
                                dt_tam.Rows[0]["vat"] = Math.Round((double.Parse(dt_tam.Rows[0]["tong"].ToString()) * 0.1), 0);
                                dt_tam.Rows[0]["tong"] = Math.Round(double.Parse(dt_tam.Rows[0]["tong"].ToString()), 0) + double.Parse(dt_tam.Rows[0]["vat"].ToString());
                            }
                            else
                            {
                                // Other currencies keep their fractions. For example, tong 12.5
                                // gives vat 1.25 and tong 13.75.
                                dt_tam.Rows[0]["vat"] = double.Parse(dt_tam.Rows[0]["tong"].ToString()) * 0.1;
                                dt_tam.Rows[0]["tong"] = double.Parse(dt_tam.Rows[0]["tong"].ToString()) + double.Parse(dt_tam.Rows[0]["vat"].ToString());
                            }
                        }
                    }
                    // With VAT on, the row's tong cell is the table's tong plus the table's vat.
                    // With VAT off, it is the table's tong unchanged.
                    if (chk_vat.Checked)
                    {
                        gr_lke.ActiveRow.Cells["vat"].Value = dt_tam.Rows[0]["vat"].ToString();                        
                        gr_lke.ActiveRow.Cells["tong"].Value = double.Parse(dt_tam.Rows[0]["tong"].ToString()) + double.Parse(dt_tam.Rows[0]["vat"].ToString());
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["tong"].Value = double.Parse(dt_tam.Rows[0]["tong"].ToString());
                    }
                }
                catch (System.Exception ex)
                {
                }
            }
        }
        /// <summary>
        /// Recomputes the active row's total from cells already in the grid, with no database call.
        /// tong = cuoc_phat + cuoc_bs + ppnl, plus 10% VAT when chk_vat is checked. For example,
        /// 50000 + 5000 + 2000 = 57000, and with VAT on vat is 5700 and tong is 62700.
        /// </summary>
        private void tong_cuoc()
        {
            try
            {
                double t1;
                double t2;
                string so_hieu;
                string huyen1;
                double cuoc_phat;
                double ppnl;
                double cuoc_bs;
                // chuyen_double turns blank or non-numeric cells into 0, so a missing component
                // simply drops out of the sum.
                cuoc_phat = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                ppnl = chuyen_double(gr_lke.ActiveRow.Cells["ppnl"].Text);
                cuoc_bs = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                huyen1 = gr_lke.ActiveRow.Cells["huyen"].Text;
                t1 = ((cuoc_phat + cuoc_bs + ppnl));
                t2 = (0);
                if (chk_vat.Checked)
                {
                    t2 = ((t1 * 0.1));
                }
                else
                {
                    t2 = 0;
                }
                double cuoc;
                cuoc = t1 + t2;
                gr_lke.ActiveRow.Cells["tong"].Value = t1 + t2;
                gr_lke.ActiveRow.Cells["vat"].Value = t2;
            }
            catch (System.Exception ex)
            {
                // If anything in the calculation throws, only tong is reset to "0". The vat cell
                // keeps its previous value.
                gr_lke.ActiveRow.Cells["tong"].Value = "0";
            }
        }
        /// <summary>
        /// Parses a string into a double and returns 0 for anything double.Parse rejects, including
        /// an empty string.
        /// </summary>
        private double chuyen_double(string b_bien)
        {
            double b_tra;
            try
            {
                b_tra = double.Parse(b_bien);
            }
            catch
            {
                b_tra = 0;
            }
            return b_tra;
        }
        #endregion
        /// <summary>
        /// Unchecked, the tinh column is limited to the dr_den drop-down list. Checked, the list is
        /// removed so the cell takes free text.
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
        /// Runs before any grid cell activates and sets edit rights for whole columns based on the
        /// user's unit code and on the target row. Units outside the listed codes are never changed
        /// here.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            int row = grid2.Fi_TIM_ROW(gr_lke);
            if (nsd.ma_dvi == "530" || nsd.ma_dvi == "531" || nsd.ma_dvi == "532" || nsd.ma_dvi == "350" || nsd.ma_dvi == "351" || nsd.ma_dvi == "360" || nsd.ma_dvi == "141" || nsd.ma_dvi == "142" || nsd.ma_dvi == "148")
            {
                // A row whose so_id is "0" gets tinh, kluong and cod unlocked. Because the setting
                // is column-wide, it also applies to every other row until the next activation
                // changes it.
                if (gr_lke.Rows[row].Cells["so_id"].Text == "0" && (nsd.ma_dvi == "530" || nsd.ma_dvi == "531" || nsd.ma_dvi == "532" || nsd.ma_dvi == "350" || nsd.ma_dvi == "351" || nsd.ma_dvi == "360" || nsd.ma_dvi == "141" || nsd.ma_dvi == "142" || nsd.ma_dvi == "148"))
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.AllowEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.AllowEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
               }
                else
                {
                    // For saved rows, tinh and kluong are disabled for the listed units except
                    // 141, 142 and 148. Those three keep whatever activation the columns already
                    // had.
                    if (nsd.ma_dvi != "141" && nsd.ma_dvi != "142" && nsd.ma_dvi != "148")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.Disabled;
                        gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.Disabled;

                    }                
                }                
            }
        }
        /// <summary>
        /// Imports bill codes from the first sheet of an Excel file and runs each code through
        /// BILL_CT as if it were typed into so_hieu. A partner must be chosen first.
        /// </summary>
        private void btn_nh_excel_Click(object sender, EventArgs e)
        {
            if (ma_dtac.Value == null)
            {
                         MessageBox.Show("loi:Chọn đối tác:loi");
            }
            else
            {
                se.se_nsd nsd = se.Fse_KTRA();
                string fullNameFile = string.Empty;
                // The shared b_dt_excel table is emptied of both columns and rows, so a new file's
                // layout never mixes with the previous import.
                b_dt_excel.Columns.Clear();
                b_dt_excel.Rows.Clear();
                OpenFileDialog open = new OpenFileDialog();
                open.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
                open.Title = "Select a Excel file";
                if (open.ShowDialog() == DialogResult.OK)
                    fullNameFile = open.FileName;
                // A cancelled dialog leaves the name empty and ends the import without touching
                // the grid.
                if (fullNameFile == string.Empty)
                {
                    return;
                }
                try
                {
                    System.Data.OleDb.OleDbConnection m_Conn = new System.Data.OleDb.OleDbConnection();
                    // Files whose path contains "xlsx" use the ACE 12.0 provider and all others
                    // use Jet 4.0. IMEX=1 makes the driver read mixed-type columns as text, so
                    // numeric-looking bill codes arrive as strings.
                    if (fullNameFile.Contains("xlsx"))
                    {
                        m_Conn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fullNameFile + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                    }
                    else
                    {
                        m_Conn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fullNameFile + ";Extended Properties=\"Excel 8.0;IMEX=1\";";
                    }
                    // The sheet must be named Sheet1, or Fill throws and the whole import ends
                    // silently.
                    System.Data.OleDb.OleDbDataAdapter odda = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", m_Conn);
                    odda.Fill(b_dt_excel);
                    try
                    {
                        // A bill column headed so_bill or SO_BILL is renamed to SO_HIEU. Each
                        // attempt is wrapped separately, so a missing header in one spelling does
                        // not stop the other attempt.
                        bang.P_DOI_TENCOL(ref b_dt_excel, "so_bill", "SO_HIEU");
                    }
                    catch
                    { }
                    try
                    {
                        bang.P_DOI_TENCOL(ref b_dt_excel, "SO_BILL", "SO_HIEU");
                    }
                    catch
                    { }                    
                    try
                    {
                        bang.P_DON(ref b_dt_excel, "SO_HIEU");
                    }
                    catch
                    { }
                    // b_loi_excel is reset to "0" before each BILL_CT call and checked straight
                    // after it. A "1" stops the loop at that row.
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
                        // so_hieu is cleared and b_so_hieu_enter is set to "1" after each code,
                        // the same state the Enter key leaves behind.
                        b_so_hieu_enter = "1";
                    }
                    // After a failure the flag is reset and the grid is emptied, so none of the
                    // codes imported before the failing one remain listed.
                    if (b_loi_excel == "1")
                    {
                        b_loi_excel = "0";
                        ultraDataSource1.Rows.Clear();
                        gr_lke.DataSource = ultraDataSource1;
                        return;
                    }
                }
                catch (System.Exception ex)
                {                    
                }
            }

            
        }
        /// <summary>
        /// Looks up the partner's rate table when focus leaves ma_dtac. It sets the VAT checkbox
        /// and the bill-list name from that lookup. Any failure, including no selected row or an
        /// empty result, leaves everything as it was.
        /// </summary>
        private void ma_dtac_Leave(object sender, EventArgs e)
        {
            try
            {
                ma_dtac.Value = ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper();
                DataTable dt_tam;
                string flag_vat;
                string ngay_hd;
                string ngay_hthi;
                object[] arr = new string[] { ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper()};
                dt_tam = dbsql.Fdt_LKE(arr, "CPN_BANG_CUOC_HOI");
                flag_vat = dt_tam.Rows[0][0].ToString();
                // Only the value "K" in the first result column turns VAT off. Any other value,
                // including blank, turns it on.
                if (flag_vat == "K")
                {
                    chk_vat.Checked = false;
                }
                else
                {
                    chk_vat.Checked = true;
                }
                ngay_hd = dt_tam.Rows[0]["tong"].ToString();
                // The tong field is turned into a suffix: blank or "0" becomes "01", and any other
                // value gets a leading zero, so "5" becomes "05" and "12" becomes "012".
                if (ngay_hd == "" || ngay_hd == "0")
                {
                    ngay_hd = "01";
                }
                else
                {
                   ngay_hd = "0" + ngay_hd.ToString();
                }
                ngay_hthi = ngay_ht.Text.ToString();
                // The name is partner code, today's date as yyMMdd and the suffix, for example
                // ABC-<yyMMdd>-05. It uses the machine clock, not ngay_ht.
                ten_ctu.Text = ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper() + "-" + DateTime.Now.ToString("yyMMdd") + "-" + ngay_hd;                
                try
                {
                    // bien_xe is read in its own try block, so a result without that column still
                    // keeps the VAT flag and the name set above.
                    txtbienxe.Text = dt_tam.Rows[0]["bien_xe"].ToString();
                }
                catch
                {
                }
                
            }
            catch (System.Exception ex)
            {
            }
        }
        private void so_hieu_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Sets alignment and a thousands-separated format for the code, weight and parcel columns.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.Bands[0].Columns["so_hieu"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            e.Layout.Bands[0].Columns["kluong"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            e.Layout.Bands[0].Columns["so_kien"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            e.Layout.Bands[0].Columns["so_hieu"].Format = "###,###,###";
            e.Layout.Bands[0].Columns["kluong"].Format = "###,###,###";
            e.Layout.Bands[0].Columns["so_kien"].Format = "###,###,###";
            try
            {
                // Moves the kluong_phat checkbox so it lines up with the kluong column, measured
                // from the first row's cell. With no rows, the lookup throws and the checkbox
                // stays where it is.
                Rectangle rectCell = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong_phat.Left = rectCell.Left;                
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

        /// <summary>
        /// Resets the entry state. b_bstt goes back to "K", which keeps txtma_bke focused after the
        /// next code is entered, and the column checkboxes are unchecked.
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
        }
        private void CT_XEM()
        {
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
        /// Loads the customer's address list into dr_dchi_ct when a dchi cell becomes active. This
        /// happens only after the grid has been clicked, because b_enter starts the lookup.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            string key_cot = gr_lke.ActiveCell.Column.Key;
            // The address lookup is keyed on the row's ma_kh. By the time this runs, a value such
            // as "KH01--Name" may already have been cut down to "KH01" by the deactivate handlers.
            string ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            if (b_enter)
            {
                switch (key_cot)
                {
                    case "dchi":
                        try
                        {
                            DataTable dt_tam = null;                            
                            dt_tam = dbsql.Fdt_LKE(ma_kh, "CPN_DCHI_KH_LKE");
                            dr_dchi_ct.DataSource = dt_tam;
                        }
                        catch (System.Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        break;
                }
            }
        }

        private void gr_lke_Click(object sender, EventArgs e)
        {
            // Set on the first click and not cleared anywhere here, so address lookups stay
            // enabled from then on.
            b_enter = true;
        }

        private void ten_huyen_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Repeats the partner's VAT lookup whenever the selection changes. Unlike the Leave
        /// handler, a failed lookup shows an error and puts focus back on ma_dtac.
        /// </summary>
        private void ma_dtac_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                ma_dtac.Value = ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper();
                DataTable dt_tam;
                string flag_vat;
                object[] arr = new string[] { ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper() };
                dt_tam = dbsql.Fdt_LKE(arr, "CPN_BANG_CUOC_HOI");
                flag_vat = dt_tam.Rows[0][0].ToString();
                if (flag_vat == "K")
                {
                    chk_vat.Checked = false;
                }
                else
                {
                    chk_vat.Checked = true;
                }

            }
            catch (System.Exception ex)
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
        /// When a ma_kh value contains "--", the text before it is kept as the code and also stored
        /// in b_ma_kh_spx. For example, "KH01--Name" becomes "KH01". Values without "--" are left
        /// alone.
        /// </summary>
        private void gr_lke_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (ma_kh.IndexOf("--") == -1)
            {
            }
            else
            {
                ma_kh = ma_kh.Substring(0, ma_kh.IndexOf("--"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = ma_kh;
                b_ma_kh_spx = ma_kh;
            }
        }

        /// <summary>
        /// Trims ma_kh at "--" in the same way when the row loses activation, so a value that skips
        /// cell deactivation still gets trimmed.
        /// </summary>
        private void gr_lke_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
            string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (ma_kh.IndexOf("--") == -1)
            {
            }
            else
            {
                ma_kh = ma_kh.Substring(0, ma_kh.IndexOf("--"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = ma_kh;
                b_ma_kh_spx = ma_kh;
            }
        }

        /// <summary>
        /// For units 850 and 851, leaving the grid writes the remembered row's ma_kh back into
        /// itself. It then clears the remembered row index (-1 means none) and b_ma_kh_spx.
        /// </summary>
        private void gr_lke_Leave(object sender, EventArgs e)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            if (nsd.ma_dvi=="850" || nsd.ma_dvi=="851")
            {
            
                if (b_act_dong > -1)
                {
                    string ma_kh = gr_lke.Rows[b_act_dong].Cells["ma_kh"].Value.ToString();                
                    gr_lke.Rows[b_act_dong].Cells["ma_kh"].Value = ma_kh;
                    b_act_dong = -1;
                    b_ma_kh_spx = "";
                }
            }
        }
        /// <summary>
        /// Rebuilds the partner list from a copy of b_dt_bcuoc, filtered by the loai_tp selection.
        /// The cached table is never changed, so switching scope can always restore rows.
        /// </summary>
        private void P_TUYEN_PHAT()
        {
            int pham_vi = 0;
            try
            {
                // If the selection can't be read, pham_vi stays 0 and no filtering is done.
                pham_vi = loai_tp.SelectedIndex;
            }
            catch
            {
            }

            DataTable dt_bc = b_dt_bcuoc.Copy();
            // Index 1 passes loai "1" and "2" to bang.P_BO_HANG, index 2 passes "0" and "2", and
            // index 3 passes "0" and "1". Each time, the value not listed is the one tied to that
            // choice.
            if (pham_vi == 1)
            {
                bang.P_BO_HANG(ref dt_bc, "loai", "1"); 
                bang.P_BO_HANG(ref dt_bc, "loai", "2"); 
            }
            if (pham_vi == 2)
            {
                bang.P_BO_HANG(ref dt_bc, "loai", "0"); 
                bang.P_BO_HANG(ref dt_bc, "loai", "2");
            }
            if (pham_vi == 3)
            {
                bang.P_BO_HANG(ref dt_bc, "loai", "0");
                bang.P_BO_HANG(ref dt_bc, "loai", "1");
            }
            try
            {
                // The loai column is dropped after filtering. The drop-down binds ten as the
                // displayed text and ma as the value that ma_dtac_Leave and btn_luu_Click read.
                dt_bc.Columns.Remove("loai");
            }
            catch
            { }
            ma_dtac.DataSource = dt_bc;
            ma_dtac.DisplayMember = "ten";
            ma_dtac.ValueMember = "ma";            
        }

        /// <summary>
        /// A new scope first rebuilds the partner list and then calls P_LKE_XN, so P_LKE_XN sees
        /// the filtered partners.
        /// </summary>
        private void loai_tp_ValueChanged(object sender, EventArgs e)
        {
            P_TUYEN_PHAT();            
            P_LKE_XN();
        }

        /// <summary>
        /// Runs the bill search from the filter controls and binds the result to gr_lke. Each
        /// filter that can't be read is sent as an empty string rather than stopping the search.
        /// </summary>
        private void btn_luu_Click(object sender, EventArgs e)
        {
            b_so_id_ctu = "0";
            chkall.Checked = false;
            DataTable dt_hdong = new DataTable();
            string b_truong = so_hieu.Text;
            string b_tinh_id = "";
            try
            {
                // Multi-select filters are sent as lists with a trailing comma. For example, two
                // checked provinces with codes 01 and 02 give "01,02,". Districts and communes
                // send their ten column, while provinces and statuses send ma.
                foreach (UltraGridRow row in tinh_phat.CheckedRows)
                {
                    b_tinh_id = b_tinh_id + row.Cells["ma"].Value.ToString() + ",";
                }
            }
            catch
            {
            }
            string b_loai = "";
            try
            {
                b_loai = loai_bp.Value.ToString();
            }
            catch
            {
            }
            string b_huyen = "";
            try
            {
                foreach (UltraGridRow row in ddl_huyen.CheckedRows)
                {
                    b_huyen = b_huyen + row.Cells["ten"].Value.ToString() + ",";
                }
            }
            catch
            {
            }
            string b_xa = "";
            try
            {
                foreach (UltraGridRow row in ddl_xa.CheckedRows)
                {
                    b_xa = b_xa + row.Cells["ten"].Value.ToString() + ",";
                }
            }
            catch
            {
            }
            string b_trang_thai = "";
            try
            {
                foreach (UltraGridRow row in ddltrang_thai.CheckedRows)
                {
                    b_trang_thai = b_trang_thai + row.Cells["ma"].Value.ToString() + ",";
                }
            }
            catch
            {
            }
            // b_dchi_ctu is always sent empty from here.
            string b_dchi_ctu = "";


            string ma_dt = "";
            try
            {
                ma_dt = ma_dtac.Value.ToString();
            }
            catch
            {
            }
            // chkhoan picks the returned-bills procedure. Both procedures take the same ten
            // parameters in the same order.
            int b_hoan = 0;
            if (chkhoan.Checked == true)
            {
                b_hoan = 1;
            }

            string b_kenh = "";
            try
            {
                b_kenh = dr_kenh.Value.ToString();
            }
            catch
            {
            }
            try
            {
                if (b_hoan == 1)
                {
                    object[] parameter = new object[] { ma_dt, chuyen.CNG_CSO(ngay_ht.Text), b_truong, b_tinh_id, b_huyen, b_xa, b_loai, b_trang_thai, b_dchi_ctu, b_kenh };
                    dt_hdong = dbsql.Fdt_LKE(parameter, "CPN_BILL_DI_CUOC_CT_DP_TIM_239_HOAN");
                }
                else
                {
                    object[] parameter = new object[] { ma_dt, chuyen.CNG_CSO(ngay_ht.Text), b_truong, b_tinh_id, b_huyen, b_xa, b_loai, b_trang_thai, b_dchi_ctu, b_kenh };
                    dt_hdong = dbsql.Fdt_LKE(parameter, "CPN_BILL_DI_CUOC_CT_DP_TIM_239");
                }
            }
            catch (System.Exception ex)
            {
            }
            // dt_hdong starts as an empty table, so a failed query takes the clear-grid branch
            // instead of throwing on Rows.Count.
            if (dt_hdong.Rows.Count > 0)
            {
                if (b_hoan == 1)
                {
                    // After returned bills are listed, chkhoan is disabled, which locks this form
                    // into returned mode for later searches.
                    chkhoan.Enabled = false;
                }
                bang.bang_ultra(ref ultraDataSource1, dt_hdong);
                gr_lke.DataSource = ultraDataSource1;
                gr_lke.Visible = true;
            }
            else
            {
                lbltong.Text = "";
                ultraDataSource1.Rows.Clear();
                gr_lke.DataSource = ultraDataSource1;
            }
            // Totals are refreshed in both branches, so an empty search also refreshes the totals
            // display.
            showTotalGrid();
        }

        /// <summary>
        /// Enter with a batch code loads its bills through BILL_CT_MA_BKE and then decides where
        /// focus goes. Any other key sets b_so_hieu_enter to "0".
        /// </summary>
        private void txtma_bke_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {                
                if (txtma_bke.Text.Trim() != "")
                {
                    BILL_CT_MA_BKE();
                    // Checking bill_dtac forces b_bstt to "C", so focus always moves into the
                    // grid, whatever BILL_CT_MA_BKE set.
                    if(bill_dtac.Checked==true)
                    {
                        b_bstt = "C";
                    }
                    
                    // When b_bstt is "K", focus stays in the code box for the next entry.
                    if (b_bstt == "K")
                    {
                        txtma_bke.Focus();
                        b_so_hieu_enter = "1";
                    }
                    else
                    {
                        b_so_hieu_enter = "1";
                        if (gr_lke.Rows.Count > 0)
                        {
                            gr_lke.Rows[0].Activate();
                        }
                        
                        // P_COT_SUA gives the column key to edit. An empty key sends focus back to
                        // the code box instead of entering edit mode.
                        string c_cot = P_COT_SUA();
                        if (c_cot != "")
                        {
                            gr_lke.ActiveRow.Cells[c_cot].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        else
                        {
                            txtma_bke.Focus();
                        }
                    }
                }
                else
                {
                    // An empty code box only shows a message and keeps focus there.
                    // b_so_hieu_enter is still set to "1", as on a normal Enter.
                    MessageBox.Show("loi:Chon tuyen phat truoc khi nhap bill:loi");
                    b_so_hieu_enter = "1";
                    txtma_bke.Focus();
                }                
            }
            else
            {
                b_so_hieu_enter = "0";
            }
            
        }
    }
}
