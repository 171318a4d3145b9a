/*
 * Manages a dispatch grid (gr_lke) of outgoing bills: it searches bills by partner, date and
 * checked filters, prices a row through a stored procedure or recomputes its total with 10% VAT,
 * and imports bill numbers from the first sheet of an Excel file. The partner dropdown ma_dtac
 * drives the rest: choosing one sets chk_vat from the partner's tariff, and the tariff query also
 * feeds the document name (ten_ctu) and the vehicle plate box. Per-unit rules from se.Fse_KTRA
 * decide which grid columns can be edited. The column checkboxes each pass themselves and the grid
 * to chon_cot. Form-level flags such as b_enter, b_loi_excel, b_so_hieu_enter, b_bstt, b_act_dong
 * and b_ma_kh_spx carry state between the event handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Shared;
using Cthuvien;
using static Cthuvien.se;
using System.Data.SqlClient;
using System.Data.OleDb;
using Infragistics.Win.UltraWinGrid;

namespace transporter.Forms.KT
{
    public partial class dieu_phoi_239 : Cthuvien.fnhap
    {
  
        /// <summary>
        /// Prices the active grid row by passing its bill id, partner, date, weight, province,
        /// delivery type, extra service and district to CPN_BILL_DI_CUOC_PHAT_CT_XEM and copying
        /// the first result row into the cells. Any failure, including an empty result where
        /// Rows[0] does not exist, is swallowed and leaves the row as it was.
        /// </summary>
        private void cuoc_chinh()
        {

            // ket noi CSDL tra cuoc
            DataTable dbd_cuoc = null;
           
            //          so_hieu                  
            string l_so_hieu = gr_lke.ActiveRow.Cells["so_id"].Text;
            //          ma doi tac gui
            string l_doi_tac = ((object)ma_dtac.Value).ToString();
            //          khoi luong
            string l_khoi_luong = gr_lke.ActiveRow.Cells["kluong_phat"].Text.Replace(",", "").Trim();
            // Thousands separators are stripped first, so "1,250" becomes "1250"; a blank weight
            // becomes "0" and then stops the lookup below.
            if (l_khoi_luong == "") l_khoi_luong = "0";
             

            string l_tinh;
            //          ten tinh
            l_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            // A two-character province value switches the charge, extra charge and VAT columns to
            // a format with two decimal places.
            if (l_tinh.Length == 2)
            {
                string format = "###.###.###";
                format = format + ".##";
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = format;
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = format;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = format;
            }
            string LOAI_PHAT;
            LOAI_PHAT = gr_lke.ActiveRow.Cells["loai_bp_phat"].Text;
            string l_dvu_bs2;
            l_dvu_bs2 = gr_lke.ActiveRow.Cells["dv_bs"].Text;
            string l_huyen;
            l_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;

            // Pricing needs a weight, a province and a delivery type; when any is missing the
            // method returns before the database is called.
            if (l_khoi_luong == "0" || l_tinh == "" || LOAI_PHAT == "") return;
            // The order of these values is the parameter order the procedure receives; the date
            // text is converted by chuyen.CNG_CSO first.
            Object[] pbd_cuoc = {l_so_hieu, 
                                    ma_dtac.Value,
                                    chuyen.CNG_CSO(ngay_ht.Text), 
                                    l_khoi_luong, 
                                    l_tinh, 
                                    LOAI_PHAT,
                                    l_dvu_bs2
                                    ,l_huyen
            };
            try
            {
                dbd_cuoc = dbsql.Fdt_LKE(pbd_cuoc, "CPN_BILL_DI_CUOC_PHAT_CT_XEM");
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dbd_cuoc.Rows[0]["cuoc_phat"].ToString();
                gr_lke.ActiveRow.Cells["ma_nt"].Value = dbd_cuoc.Rows[0]["ma_nt"].ToString();
                gr_lke.ActiveRow.Cells["ppnl"].Value = dbd_cuoc.Rows[0]["ppnl"].ToString();
                gr_lke.ActiveRow.Cells["vat"].Value = dbd_cuoc.Rows[0]["vat"].ToString();
                if (chk_vat.Checked)
                {
                    // With VAT on and a zero or blank VAT returned, 10% of tong is computed here
                    // and added into tong.
                    if (dbd_cuoc.Rows[0]["vat"].ToString().Trim() == "0.0000" || dbd_cuoc.Rows[0]["vat"].ToString().Trim() == "")
                    {
                        // VND amounts are rounded to whole units: tong 123456 gives vat
                        // Math.Round(12345.6, 0) = 12346 and tong 123456 + 12346 = 135802. Other
                        // currencies keep decimals: tong 50.5 gives vat 5.05 and tong 55.55.
                        if (dbd_cuoc.Rows[0]["ma_nt"].ToString() == "VND")
                        {
                            dbd_cuoc.Rows[0]["vat"] = Math.Round((double.Parse(dbd_cuoc.Rows[0]["tong"].ToString()) * 0.1), 0);
                            dbd_cuoc.Rows[0]["tong"] = Math.Round(double.Parse(dbd_cuoc.Rows[0]["tong"].ToString()), 0) + double.Parse(dbd_cuoc.Rows[0]["vat"].ToString());
                        }
                        else
                        {
                            dbd_cuoc.Rows[0]["vat"] = (double.Parse(dbd_cuoc.Rows[0]["tong"].ToString()) * 0.1);
                            dbd_cuoc.Rows[0]["tong"] = (double.Parse(dbd_cuoc.Rows[0]["tong"].ToString()) + double.Parse(dbd_cuoc.Rows[0]["vat"].ToString()));
                        }
                    }
                }
                // The VAT box decides what reaches the grid: with VAT on, the vat cell and tong
                // plus vat are written; with it off, only tong as returned is written.
                if (chk_vat.Checked)
                {
                    gr_lke.ActiveRow.Cells["vat"].Value = dbd_cuoc.Rows[0]["vat"].ToString();
                    gr_lke.ActiveRow.Cells["tong"].Value = (double.Parse(dbd_cuoc.Rows[0]["tong"].ToString()) + double.Parse(dbd_cuoc.Rows[0]["vat"].ToString()));
                }
                else
                {
                    gr_lke.ActiveRow.Cells["tong"].Value = double.Parse(dbd_cuoc.Rows[0]["tong"].ToString());
                }
              }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Recomputes the active row's total from the charge, fuel surcharge (ppnl) and extra
        /// charge cells, adding 10% VAT when chk_vat is checked. Example: 100000 + 20000 + 5000 =
        /// 125000, VAT 12500, tong 137500; with VAT off, vat is 0 and tong is 125000.
        /// </summary>
        private void tong_cuoc()
        {
            try
            {
                // chuyen_double turns blank or non-numeric cell text into 0, so one missing amount
                // does not stop the sum.
                double l_cuoc_phat = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);

                double l_ppnl = chuyen_double(gr_lke.ActiveRow.Cells["ppnl"].Text);

                double l_cuoc_bs = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);

                string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string huyen = gr_lke.ActiveRow.Cells["huyen"].Text;

                
                double cuoc_chinh = l_cuoc_phat + l_cuoc_bs + l_ppnl;

                double l_thue_vat =0;
                if (chk_vat.Checked)
                {
                    l_thue_vat = cuoc_chinh * 0.1;
                }
                else
                {
                    l_thue_vat = 0;
                }
            
              
                double thanh_tien = cuoc_chinh + l_thue_vat;
                gr_lke.ActiveRow.Cells["tong"].Value =(cuoc_chinh+l_thue_vat);
                gr_lke.ActiveRow.Cells["vat"].Value = l_thue_vat;
            }
            catch (Exception)
            {
                // If reading or writing the row throws, the total cell is set to "0".
                gr_lke.ActiveRow.Cells["tong"].Value = "0";
            }

        }
     
        /// <summary>
        /// Parses text as a double and returns 0 instead of throwing, whether the text is null,
        /// empty or not a number.
        /// </summary>
        private double chuyen_double(string b_bien)
        {
            double doi;
            try { doi = double.Parse(b_bien); }
            catch { doi = 0; }

            return doi;
        }


        /// <summary>
        /// When chk_tn is unchecked, the province column shows the dr_den dropdown list; when
        /// checked, the value list is removed so the cell takes plain text.
        /// </summary>
        private void chk_tn_CheckedChanged(object sender, EventArgs e)
        {

            if (!chk_tn.Checked)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
            }
            else
            {
                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
            }

        }

     

        /// <summary>
        /// Sets per-column edit rights before a cell is entered, based on the user's unit code from
        /// se.Fse_KTRA. CellActivation is set on the whole column, so the rule is applied again
        /// each time a cell is entered.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {

            se_nsd l_nsd = se.Fse_KTRA();
            int l_row = grid2.Fi_TIM_ROW(gr_lke); 

            // Only the listed unit codes are affected; for every other unit the columns keep
            // whatever activation they already had.
            if (l_nsd.ma_dvi == "530" || l_nsd.ma_dvi == "531" || l_nsd.ma_dvi == "532"|| l_nsd.ma_dvi == "350" || l_nsd.ma_dvi == "351" || l_nsd.ma_dvi == "360"|| l_nsd.ma_dvi == "141" || l_nsd.ma_dvi == "142"||l_nsd.ma_dvi =="148")
            {
                // A row whose so_id is "0" lets these units edit province, weight and COD.
                if (gr_lke.Rows[l_row].Cells["so_id"].Text == "0" && (l_nsd.ma_dvi == "530" || l_nsd.ma_dvi == "531" || l_nsd.ma_dvi == "532"|| l_nsd.ma_dvi == "350" || l_nsd.ma_dvi == "351" || l_nsd.ma_dvi == "360" || l_nsd.ma_dvi == "141" || l_nsd.ma_dvi == "142"||l_nsd.ma_dvi =="148"))
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                }
                else if (!(l_nsd.ma_dvi == "141" || l_nsd.ma_dvi == "142"||l_nsd.ma_dvi =="148"))
                {
                    // For the listed units other than 141, 142 and 148, rows with a non-zero so_id
                    // get province and weight disabled; those three units leave the columns as
                    // they are.
                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                }

            }

        }

        /// <summary>
        /// Imports bill numbers from an Excel file and feeds each one through BILL_CT, using the
        /// same so_hieu text box a user would type into. A partner must be chosen first.
        /// </summary>
        private void btn_nh_excel_Click(object sender, EventArgs e)
        {


         
            if (ma_dtac.Value == null )
            {
                MessageBox.Show("loi:Chọn đối tác:loi");return ;
            }
            se_nsd l_nsd = se.Fse_KTRA();
            string excelFile = string.Empty;
            // b_dt_excel is emptied of both columns and rows so a second import does not mix with
            // the first one's schema.
            b_dt_excel.Columns.Clear();
            b_dt_excel.Rows.Clear();
            OpenFileDialog ofdImportPath = new OpenFileDialog();
            ofdImportPath.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            ofdImportPath.Title = "Select a Excel file";
            if (ofdImportPath.ShowDialog() == DialogResult.OK)
                excelFile = ofdImportPath.FileName;
            // Cancelling the dialog leaves excelFile empty and ends the import.
            if (excelFile == string.Empty)
            {
                return;
            }


                  
            try
            {
                OleDbConnection excelConn = new OleDbConnection();
                // The test looks for "xlsx" anywhere in the full path: such files open with the
                // ACE 12.0 provider, all others with Jet 4.0. IMEX=1 makes mixed-type columns read
                // as text.
                if (excelFile.Contains("xlsx"))
                {
                    excelConn.ConnectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + excelFile + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                }
                else
                {
                    excelConn.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + excelFile + ";Extended Properties=\"Excel 8.0;IMEX=1\";";
                }
              // Only the sheet named Sheet1 is read; a workbook without it makes Fill throw and
              // the import ends silently in the outer catch.
              OleDbDataAdapter dtAdapter = new OleDbDataAdapter("select * from  [Sheet1$]", excelConn);

            dtAdapter.Fill(b_dt_excel);

                // Either spelling of the bill column is renamed to SO_HIEU; each rename that does
                // not apply throws and is ignored.
                try { bang.P_DOI_TENCOL(ref b_dt_excel, "so_bill", "SO_HIEU"); } catch { }
                try { bang.P_DOI_TENCOL(ref b_dt_excel, "SO_BILL", "SO_HIEU"); } catch { }
                try { bang.P_DON(ref b_dt_excel, "SO_HIEU"); } catch { }

                for (int x = 0; x < b_dt_excel.Rows.Count; x++)
                {
                    b_loi_excel = "0";
                    // DataTable column lookup ignores case when the name is unique, so "so_hieu"
                    // finds the renamed SO_HIEU column.
                    so_hieu.Text = b_dt_excel.Rows[x]["so_hieu"].ToString();

                    BILL_CT();
                    // BILL_CT signals an error by setting b_loi_excel to "1", which stops the loop
                    // at that row.
                    if (b_loi_excel == "1")
                    {
                        break;
                    }
                    so_hieu.Text = "";
                    // Setting b_so_hieu_enter to "1" after each row matches what the Enter key in
                    // the bill box leaves behind.
                    b_so_hieu_enter = "1";
                }
                // After an error the flag is reset and the grid is emptied, so a partial import is
                // not left on screen.
                if (b_loi_excel == "1")
                {
                    b_loi_excel = "0";
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                }
            }
            catch(Exception ex)
            {           
            }
        }

        /// <summary>
        /// On leaving the partner box, normalises its code to upper case, reads the partner's
        /// tariff header from CPN_BANG_CUOC_HOI and fills the VAT box, document name and vehicle
        /// plate from it.
        /// </summary>
        private void ma_dtac_Leave(object sender, EventArgs e)
        {
         
            try
            {
                ma_dtac.Value = ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper();
                DataTable dbd = null;
                Object[] pbd_cuoc = { ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper() };
                dbd = dbsql.Fdt_LKE(pbd_cuoc, "CPN_BANG_CUOC_HOI");
                string l_vat = dbd.Rows[0][0].ToString();

                // The first column of the result holds the VAT flag: "K" turns VAT off, any other
                // value turns it on.
                if (l_vat == "K")
                {
                    chk_vat.Checked = false;
                }
                else
                {
                    chk_vat.Checked = true;
                }

                // The count in tong becomes a two-or-more digit sequence: blank or "0" gives "01",
                // "5" gives "05", "12" gives "012".
                string l_stt = dbd.Rows[0]["tong"].ToString();
                if (l_stt == "" || l_stt == "0")
                {
                    l_stt = "01";
                }
                else
                {
                    l_stt = "0" + l_stt.ToString();
                }
                string l_ngay = ngay_ht.Text.ToString();
                // The document name is partner code, today's date as yyMMdd, and the sequence,
                // joined by hyphens.
                ten_ctu.Text = ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper() + "-" + DateTime.Now.ToString("yyMMdd") + "-" + l_stt;

                // The bien_xe column may be absent from the result; that failure is ignored so the
                // other fields still get set.
                try
                {
                    txtbienxe.Text = dbd.Rows[0]["bien_xe"].ToString();
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                
            }

        }

        private void so_hieu_TextChanged(object sender, EventArgs e)
        {

        }




        /// <summary>
        /// Right-aligns and number-formats the numeric columns, then moves the kluong_phat checkbox
        /// to the left edge of the weight column.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.Bands[0].Columns["so_hieu"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Bands[0].Columns["kluong"].CellAppearance.TextHAlign = HAlign.Right;
            e.Layout.Bands[0].Columns["so_kien"].CellAppearance.TextHAlign = HAlign.Right;
            e.Layout.Bands[0].Columns["so_hieu"].Format = "###,###,###";
            e.Layout.Bands[0].Columns["kluong"].Format = "###,###,###";
            e.Layout.Bands[0].Columns["so_kien"].Format = "###,###,###";
            try
            {
                    // The position comes from the first row's weight cell on screen; with no rows
                    // or no drawn element this throws and the checkbox keeps its place.
                    Rectangle rect = this.gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                    kluong_phat.Left = rect.Left;
            }
            catch(Exception ex)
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
        /// Resets the form for a new document: b_bstt goes back to "K", the column checkboxes are
        /// unchecked and the document name is cleared. Unchecking a checked box raises its
        /// CheckedChanged handler, so chon_cot runs for each box that changes.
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
        /// Once the grid has been clicked (b_enter), entering the dchi cell loads that row's
        /// customer addresses from CPN_DCHI_KH_LKE into the dr_dchi_ct dropdown; a failure is shown
        /// in a message box.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            se_nsd l_nsd = se.Fse_KTRA();

            // lay ten cot
           string ten_cot = gr_lke.ActiveCell.Column.Key;
           // Value.ToString() here needs a non-null ma_kh value in the active row.
           string ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            if (b_enter)
            {
                switch (ten_cot)
                {
                    case "dchi":
                        try
                        {
                            DataTable dKH = null;
                            dKH = dbsql.Fdt_LKE((Object)ma_kh, "CPN_DCHI_KH_LKE");
                            dr_dchi_ct.DataSource = dKH;
                        }
                        catch (Exception EX)
                        {
                            MessageBox.Show(EX.Message);
                        }
                        break;
                  }
             }
             }

        /// <summary>
        /// Marks that the user has interacted with the grid, which enables the address lookup in
        /// gr_lke_AfterCellActivate.
        /// </summary>
        private void gr_lke_Click(object sender, EventArgs e)
        {
            b_enter = true;
        }

        private void ten_huyen_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs the same VAT lookup as ma_dtac_Leave whenever the partner value changes, without
        /// the document name or plate. If no row is selected or the query fails, an error message
        /// is shown and focus returns to the partner box.
        /// </summary>
        private void ma_dtac_ValueChanged(object sender, EventArgs e)
        {
           
            try
            {
                ma_dtac.Value = ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper();
                DataTable dbd = null;
                Object[] pbd_cuoc = { ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper() };
                dbd = dbsql.Fdt_LKE(pbd_cuoc, "CPN_BANG_CUOC_HOI");
                string l_vat = dbd.Rows[0][0].ToString();

                if (l_vat == "K")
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
        /// A customer code chosen as "code--name" is cut at the first "--", so "KH01--Name" becomes
        /// "KH01"; the code is kept in b_ma_kh_spx as well as written to the cell.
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

        /// <summary>
        /// Applies the same "--" trimming when the row loses focus, for edits that leave the row
        /// without leaving the cell first.
        /// </summary>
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
        /// For units 850 and 851, when b_act_dong holds a row index (-1 means none), writes that
        /// row's customer code value back into its cell, then resets b_act_dong to -1 and
        /// b_ma_kh_spx to empty.
        /// </summary>
        private void gr_lke_Leave(object sender, EventArgs e)
        {

            se_nsd l_nsd = se.Fse_KTRA();
            if (l_nsd.ma_dvi == "850" || l_nsd.ma_dvi =="851")
            {
                if (b_act_dong > -1)
                {
                    string l_ma_kh = gr_lke.Rows[b_act_dong].Cells["ma_kh"].Value.ToString();
                    gr_lke.Rows[b_act_dong].Cells["ma_kh"].Value = l_ma_kh;
                    b_act_dong = -1;
                    b_ma_kh_spx = "";
                }
            }
        }

        /// <summary>
        /// Rebuilds the partner dropdown from a copy of b_dt_bcuoc, so the cached table itself is
        /// not changed by the row removal. The route type index chooses the loai rows: index 1
        /// passes loai 1 and 2 to P_BO_HANG, index 2 passes 0 and 2, index 3 passes 0 and 1, and
        /// index 0 or any other value passes none.
        /// </summary>
        private void P_TUYEN_PHAT()
        {
            int l = 0;
            try
            {
                // If reading SelectedIndex fails, l stays 0 and no loai value is passed.
                l = loai_tp.SelectedIndex;
            }
            catch
            {
            }
            DataTable dt_ptuyen = b_dt_bcuoc.Copy();
            if (l == 1)
            {
                bang.P_BO_HANG(ref dt_ptuyen, "loai", "1");
                bang.P_BO_HANG(ref dt_ptuyen, "loai", "2");
            }
            if (l == 2)
            {
                bang.P_BO_HANG(ref dt_ptuyen, "loai", "0");
                bang.P_BO_HANG(ref dt_ptuyen, "loai", "2");
            }
            if (l == 3)
            {
                bang.P_BO_HANG(ref dt_ptuyen, "loai", "0");
                bang.P_BO_HANG(ref dt_ptuyen, "loai", "1");
            }
            try
            {
                // The loai column is dropped before binding; a table without it makes Remove
                // throw, which is ignored.
                dt_ptuyen.Columns.Remove("loai");
            }
            catch
            {
            }

            this.ma_dtac.DataSource = dt_ptuyen;
            ((UltraDropDownBase)this.ma_dtac).DisplayMember = "ten";
            ((UltraDropDownBase)this.ma_dtac).ValueMember = "ma";
        }

        /// <summary>
        /// Changing the route type rebuilds the partner list first and then calls P_LKE_XN.
        /// </summary>
        private void loai_tp_ValueChanged(object sender, EventArgs e)
        {
            P_TUYEN_PHAT();
            P_LKE_XN();
        }

        /// <summary>
        /// Searches bills with the current filters and loads the result into the grid. Each
        /// multi-select filter becomes a comma-terminated list of codes or names, e.g. two checked
        /// provinces "01" and "79" give "01,79,".
        /// </summary>
        private void btn_luu_Click(object sender, EventArgs e)
        {

            
            // b_so_id_ctu is reset to "0" and chkall is unchecked before each search.
            b_so_id_ctu = "0";
            this.chkall.Checked = false;
            DataTable dtable_in = new DataTable();
            string l_so_hieu = so_hieu.Text;
            string l_tinh_den = "";
            try
            {
                foreach (UltraGridRow row3 in this.tinh_phat.CheckedRows)
                {
                    l_tinh_den = l_tinh_den + row3.Cells["ma"].Value.ToString() + ",";
                }
            }
            catch
            {
            }
            string l_loai_phat = "";
            try
            {
                l_loai_phat = this.loai_bp.Value.ToString();
            }
            catch
            {
            }
            string l_huyen = "";
            try
            {
                foreach (UltraGridRow row3 in this.ddl_huyen.CheckedRows)
                {
                    l_huyen = l_huyen + row3.Cells["ten"].Value.ToString() + ",";
                }
            }
            catch
            {
            }
            string l_xa = "";
            try
            {
                foreach (UltraGridRow row3 in this.ddl_xa.CheckedRows)
                {
                    l_xa = l_xa + row3.Cells["ten"].Value.ToString() + ",";
                }
            }
            catch
            {
            }
            string l_dm_dvu = "";
            try
            {
                foreach (UltraGridRow row3 in this.ddltrang_thai.CheckedRows)
                {
                    l_dm_dvu = l_dm_dvu + row3.Cells["ma"].Value.ToString() + ",";
                }
            }
            catch
            {
            }
            // l_ma_bke is never filled here, so both procedures always receive an empty batch
            // code.
            String l_ma_bke = "";
            string l_doi_tac = "";
            try
            {
                l_doi_tac = this.ma_dtac.Value.ToString();
            }
            catch
            {
            }

            // The return checkbox chooses between the _HOAN and the normal search procedure; both
            // take the same ten parameters in the same order.
            int l_hoan = 0;
            if (this.chkhoan.Checked)
            {
                l_hoan = 1;
            }
            string l_kenh = "";
            try
            {
                l_kenh = this.dr_kenh.Value.ToString();
            }
            catch
            {
            }
            try
            {
                if (l_hoan == 1)
                {
                    Object[] ep = { l_doi_tac, chuyen.CNG_CSO(ngay_ht.Text), l_so_hieu, l_tinh_den, l_huyen, l_xa, l_loai_phat, l_dm_dvu, l_ma_bke, l_kenh };
                    dtable_in = dbsql.Fdt_LKE(ep, "CPN_BILL_DI_CUOC_CT_DP_TIM_239_HOAN");
                }
                else
                {
                    Object[] ep = { l_doi_tac, chuyen.CNG_CSO(ngay_ht.Text), l_so_hieu, l_tinh_den, l_huyen, l_xa, l_loai_phat, l_dm_dvu, l_ma_bke, l_kenh };
                    dtable_in = dbsql.Fdt_LKE(ep, "CPN_BILL_DI_CUOC_CT_DP_TIM_239");
                }
            }
            catch (Exception)
            {
            }
            // A failed query leaves dtable_in as the empty table made above, so it falls into the
            // else branch and the grid is cleared.
            if (dtable_in.Rows.Count > 0)
            {
                // After a return search that finds rows, the return checkbox is locked so the mode
                // cannot change while those rows are shown.
                if (l_hoan == 1) chkhoan.Enabled = false;
                bang.bang_ultra(ref ultraDataSource1, dtable_in);
                gr_lke.DataSource = ultraDataSource1;
                gr_lke.Visible = true;
            }
            else
            {
                lbltong.Text = "";
                ultraDataSource1.Rows.Clear();
                gr_lke.DataSource = ultraDataSource1;
            }
            // showTotalGrid is called in both cases, after the data source is set.
            showTotalGrid();
        }

        /// <summary>
        /// Enter in the batch-code box loads that batch through BILL_CT_MA_BKE and then moves
        /// focus: back to the box when b_bstt is "K", or into the first grid row's editable column
        /// otherwise. Any other key sets b_so_hieu_enter to "0".
        /// </summary>
        private void txtma_bke_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (txtma_bke.Text.Trim() != "")
                {
                    BILL_CT_MA_BKE();
                    // A checked bill_dtac box forces b_bstt to "C", so focus always moves into the
                    // grid after the batch loads.
                    if (bill_dtac.Checked)
                    {
                        b_bstt = "C";
                    }
                    if (b_bstt == "K")
                    {
                        txtma_bke.Focus();
                        b_so_hieu_enter = "1";
                    }
                    else
                    {
                        b_so_hieu_enter = "1";
                        if (this.gr_lke.Rows.Count > 0)
                        {
                            this.gr_lke.Rows[0].Activate();
                        }
                        // P_COT_SUA gives the key of the column to start editing; an empty key
                        // sends focus back to the batch box.
                        string l_cot = P_COT_SUA();
                        if (l_cot != "")
                        {
                            // This uses ActiveRow, which is only set when the grid had a row to
                            // activate just above.
                            gr_lke.ActiveRow.Cells[l_cot].Activate();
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
                    // An empty batch code shows an error message and focus stays in the box.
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
