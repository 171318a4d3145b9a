/*
 * Adds bills to the outgoing list held in the grid gr_lke, and exports that list. BILL_CT reads
 * the bill number typed in so_hieu and checks the grid first, then the database. Depending on
 * chk_lactuyen, a known bill is either appended with its charges, COD charge and VAT worked out,
 * or used to reload the voucher that already holds it. An unknown bill is built from the rows in
 * b_dt_excel, but only when b_kieu_cty is "740". The remaining handlers manage focus and default
 * text, and P_IN picks an export routine from the session's ma_dvi and the dr_mau selection.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro.ColorTables;
using Infragistics.Win;
using DevComponents.DotNetBar.Metro;
using DevComponents.Editors;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Data.OleDb;
using System.Net.Http.Headers;
using System.Net.NetworkInformation;
using Infragistics.Win.UltraWinMaskedEdit;
using System.Net.Http;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.OracleClient;
using System.Management;
using Newtonsoft.Json;

namespace transporter.Forms.KT

{
    public partial class bke_di : Cthuvien.fnhap
    {
        #region tim_bill_tphat_di

        private void BILL_CT()
        {
            // a is the session object; its ma_dvi later decides b_bstt, the fallback lookup for
            // ma_kh and the province override.
            var a = se.Fse_KTRA();

            // The bill number is upper-cased here, and every later grid search also upper-cases
            // so_hieu.Text, so matching does not depend on case.
            string so_hieu = this.so_hieu.Text.ToUpper();
           
            // This integer date is used only as the first parameter of the PHD_HOI_BPHAN lookup
            // further down.
            int ngay_ht = chuyen.CNG_SO(this.ngay_ht.Text);
            // A bill already in gr_lke just gets its so_hieu cell activated and nothing else runs,
            // so the same bill is never added twice.
            int a1 = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu);
            if (a1 >= 0)
            {

                gr_lke.Rows[a1].Cells["so_hieu"].Activate();
                return;
            }
            DataTable dt_ctu = new DataTable();
            var ps = new object[] { so_hieu };
            // Any row returned by CPN_SO_HIEU_CTU means the bill exists; an empty result leads to
            // the b_kieu_cty "740" branch or to the error message.
            DataTable dt = dbsql.Fdt_LKE(ps, "CPN_SO_HIEU_CTU");
            try
            {
                // When the active row's tinh text is exactly two characters, cuoc_phat and cuoc_bs
                // get a format with two decimals; with no active row the exception is swallowed
                // and the formats stay as they were.
                if (gr_lke.ActiveRow.Cells["tinh"].Text.Length == 2)
                {
                    string format_so = "";
                    format_so = "###.###.###";
                    format_so += ".##";
                    this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = format_so;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = format_so;
                }
            }
            catch { }
            if (dt.Rows.Count > 0)
            {
                string iID = dt.Rows[0]["so_id"].ToString();
                // CPN_BILL_DI_CUOC_CT and CPN_BILL_DI_TIM_1 both receive this same array: the
                // bill's so_id, the selected partner, the date through CNG_CSO, then 0 and three
                // empty strings.
                object[] v = new object[] { iID, this.ma_dtac.Value, chuyen.CNG_CSO(this.ngay_ht.Text), 0, "", "", "" };
                
                // Unchecked means the bill is appended to the current list; checked means the form
                // jumps to the voucher that already holds the bill.
                if (this.chk_lactuyen.Checked == false)
                {
                    try
                    {
                        // A failing query is swallowed and leaves dt_ctu as the empty table, so
                        // the flow reports the bill as already processed.
                        dt_ctu = dbsql.Fdt_LKE(v, "CPN_BILL_DI_CUOC_CT");
                    }
                    catch (Exception ex)
                    {
                    }
                    if (dt_ctu.Rows.Count > 0)
                    {
                        // COD counts as present only when the trimmed text is neither empty nor
                        // "0"; the non-short-circuit & evaluates both tests.
                        if (dt_ctu.Rows[0]["cod"].ToString().Trim() != "" & dt_ctu.Rows[0]["cod"].ToString().Trim() != "0")
                        {
                            int b_cod = int.Parse(dt_ctu.Rows[0]["cod"].ToString().Trim());
                            string b_tinh = dt_ctu.Rows[0]["tinh"].ToString().Trim();
                            string b_huyen = dt_ctu.Rows[0]["huyen"].ToString().Trim();

                            // The value returned for this amount, province and district replaces
                            // cuoc_bs in the row that is about to be added.
                            int b_cuoc_cod = P_HOI_CUOC_COD(b_cod, b_tinh, b_huyen);
                            dt_ctu.Rows[0]["cuoc_bs"] = b_cuoc_cod.ToString();

                        }

                        // VAT is added only when chk_vat is checked and the stored vat text is
                        // exactly "0.0000".
                        if (this.chk_vat.Checked)
                        {
                            if (dt_ctu.Rows[0]["vat"].ToString().Trim() == "0.0000")
                            {
                                if (dt_ctu.Rows[0]["ma_nt"].ToString() == "VND")
                                {
                                    // VND is rounded to whole units: tong 12345.6 gives vat
                                    // Round(1234.56)=1235, and tong becomes 12346+1235=13581.
                                    dt_ctu.Rows[0]["vat"] = Math.Round(double.Parse(dt_ctu.Rows[0]["tong"].ToString()) * 0.1, 0);
                                    dt_ctu.Rows[0]["tong"] = Math.Round(double.Parse(dt_ctu.Rows[0]["tong"].ToString()), 0) + double.Parse(dt_ctu.Rows[0]["vat"].ToString());

                                }
                                else
                                {
                                    // Other currencies are not rounded: tong 100.5 gives vat 10.05
                                    // and tong 110.55, and the grid columns get two-decimal
                                    // formats to show them.
                                    dt_ctu.Rows[0]["vat"] = double.Parse(dt_ctu.Rows[0]["tong"].ToString()) * 0.1;
                                    dt_ctu.Rows[0]["tong"] = double.Parse(dt_ctu.Rows[0]["tong"].ToString()) + double.Parse(dt_ctu.Rows[0]["vat"].ToString());
                                    string format_so = "";
                                    format_so = "###.###.###";
                                    format_so += ".##";
                                    this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = format_so;
                                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = format_so;
                                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = format_so;
                                }

                            }
                        }
                        // stt is the row count plus one, so with 3 rows the new bill gets stt 4,
                        // and an empty grid gives 1.
                        int rowmax = this.gr_lke.Rows.Count;
                        if (rowmax < 1)
                        { rowmax = 1; }
                        else
                        { rowmax += 1; };
                        dt_ctu.Rows[0]["stt"] = rowmax;
                        // ultraDataSource1 is passed by ref together with the new row and the
                        // grid, and the data source is then bound to gr_lke again.
                        bang.bang_ultra(ref this.ultraDataSource1, dt_ctu, this.gr_lke);
                        this.gr_lke.DataSource = this.ultraDataSource1;

                    }
                    else
                    {
                        // The flag b_loi_excel is set to "1" before the lookup of where the bill
                        // was already recorded.
                        b_loi_excel = "1";
                        try
                        {
                            dt_ctu = dbsql.Fdt_LKE(v, "CPN_BILL_DI_TIM_1");
                            string vv = dt_ctu.Rows[0]["ten_ctu"].ToString();
                            string dd = chuyen.CSO_CNG(dt_ctu.Rows[0]["ngay_ht"].ToString());
                            try
                            {
                                // nhom maps onto loai_tp as "1"→"0", "2"→"1", "3"→"2", anything
                                // else →3; each branch then reruns P_TUYEN_PHAT and P_LKE_XN.
                                string n = dt_ctu.Rows[0]["nhom"].ToString();
                                if (n == "1")
                                {
                                    this.loai_tp.Value = "0"; P_TUYEN_PHAT(); P_LKE_XN();
                                } else if (n == "2") { this.loai_tp.Value = "1"; P_TUYEN_PHAT(); P_LKE_XN();}
                                else if (n == "3") { this.loai_tp.Value = "2"; P_TUYEN_PHAT(); P_LKE_XN();}
                                else {  this.loai_tp.Value = 3; P_TUYEN_PHAT(); P_LKE_XN(); }
                            }
                            catch { }
                            string ma_dtac = dt_ctu.Rows[0]["ma_dtac"].ToString();

                            MessageBox.Show("Loi: Bill " + so_hieu + " đã khai thác: Ctừ-" + vv + " Ngày-" + dd + " đi-"+ma_dtac);
                        }
                        catch
                            { MessageBox.Show("Loi: Bill " + so_hieu); 

                        }
                   
                        return;
                    }

                }else
                {
                    // The voucher id from CPN_BILL_DI_TIM goes into b_so_id_ctu, the date field
                    // takes its date, and the list and goods are reloaded before the bill's row is
                    // activated; an empty result changes nothing here.
                    dt_ctu = dbsql.Fdt_LKE(v, "CPN_BILL_DI_TIM");
                    if (dt_ctu.Rows.Count > 0)
                    {
                        this.b_so_id_ctu = dt_ctu.Rows[0]["so_id_ctu"].ToString();

                        string ngay_ht_cng = dt_ctu.Rows[0]["ngay_ht"].ToString();
                        this.ngay_ht.Text = chuyen.CSO_CNG(ngay_ht_cng);
                        P_LKE_XN();
                        this.CHUYEN_HANG(this.b_so_id_ctu);
                        int  iRow = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", this.so_hieu.Text.ToUpper());
                        if (iRow >= 0) this.gr_lke.Rows[iRow].Activate();
                        
                       
                    }
                }
                // Starting at column index 5, the first AllowEdit column on the bill's row is put
                // into edit mode, and b_bstt becomes "K" for ma_dvi "170", otherwise "C".
                UltraGridBand band = this.gr_lke.DisplayLayout.Bands[0];
                for (int i = 5; i < band.Columns.Count; i++)
                {
                    if (band.Columns[i].CellActivation == Activation.AllowEdit)
                    {
                        // If the bill row is not in the grid, iRow is -1, the indexer throws, and
                        // the loop moves on to the next editable column without editing.
                        try
                        {
                            var columnName = this.gr_lke.DisplayLayout.Bands[0].Columns[i].Key;
                            int iRow = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", this.so_hieu.Text.ToUpper());
                            this.gr_lke.Rows[iRow].Cells[columnName].Activate();
                            this.gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                            if (a.ma_dvi == "170")
                            { b_bstt = "K"; } else
                                b_bstt = "C";
                        }
                        catch { continue; }
                            // Reached only after a successful edit, so only the first editable
                            // cell that works is entered.
                            break;
                    }

                }

                return;
            }
            // A bill unknown to the database can be added only when b_kieu_cty is "740"; otherwise
            // the user gets an error and focus goes back to so_hieu.
            if (b_kieu_cty == "740")
            {
                    // A partner must be selected before a row is built by hand.
                    if (ma_dtac.Value == null)
                    {
                        MessageBox.Show("loi:Chọn đối tác:loi");
                        return;
                    }
                // P_THEM_COL gives the empty dt_ctu the listed columns, and one blank row is then
                // added to fill.
                bang.P_THEM_COL(ref dt_ctu, new string[] {"stt", "ma_dvi","so_id", "ngay_ht", "so_hieu","loai_bp", "ma_kh", "ten_kh", "kluong", "tinh", "huyen","vung_sau",
                    "cod", "kluong_phat","xac_nhan","loai_bp_phat","dv_bs", "ma_nt", "cuoc_phat", "cuoc_bs", "ppnl","vat", "tong", "bill_dtac", "dchi","ghi_chu"});
                dt_ctu.Rows.Add();
                // q is the bill's row in b_dt_excel; when it is not found or a column is missing,
                // each guarded copy below just leaves that field empty.
                int q = bang.Fi_TIM_ROW(b_dt_excel, "so_hieu", so_hieu);
                dt_ctu.Rows[0]["ma_dvi"] = a.ma_dvi;
                dt_ctu.Rows[0]["so_id"] = "0";
                dt_ctu.Rows[0]["ngay_ht"] = this.ngay_ht.Text;
                dt_ctu.Rows[0]["so_hieu"] = so_hieu.ToUpper();
                try { dt_ctu.Rows[0]["kluong"] = b_dt_excel.Rows[q]["kluong"]; } catch { }
                try { dt_ctu.Rows[0]["kluong_phat"] = b_dt_excel.Rows[q]["kluong_qd"]; } catch { }
                try { dt_ctu.Rows[0]["huyen"] = b_dt_excel.Rows[q]["huyen"]; } catch { }
                try { dt_ctu.Rows[0]["cod"] = b_dt_excel.Rows[q]["cod"]; } catch { }
                try { dt_ctu.Rows[0]["loai_bp_phat"] = b_dt_excel.Rows[q]["loai_bp"]; } catch { }
                try { dt_ctu.Rows[0]["loai_bp"] = b_dt_excel.Rows[q]["loai_bp"]; } catch { }
                try
                {
                    try {
                        dt_ctu.Rows[0]["ma_kh"] = b_dt_excel.Rows[q]["ma_kh"];
                    }
                    catch
                    {
                        // The ma_kh fallback applies only to ma_dvi 640–643 and to 9-character
                        // bills starting with "TC"; for "TC1234567", "1234567" is sent to
                        // PHD_HOI_BPHAN and the first MA_BP becomes ma_kh.
                        if (a.ma_dvi == "640" || a.ma_dvi == "641" || a.ma_dvi == "642" || a.ma_dvi == "643")
                        {
                            if ((so_hieu.Substring(0, 2) == "TC" & so_hieu.Length == 9))
                            {
                                DataTable dt_hoi = new DataTable();
                                var ph = new object[] { ngay_ht, "TC", "TC", so_hieu.Substring(2, 7) };
                                dt_hoi = dbsql.Fdt_LKE(ph, "PHD_HOI_BPHAN");
                                dt_ctu.Rows[0]["ma_kh"] = dt_hoi.Rows[0]["MA_BP"].ToString();
                            }
                        }
                    }
                }
                catch (Exception) { }
                try { dt_ctu.Rows[0]["tinh"] = b_dt_excel.Rows[q]["tinh"]; } catch { }
                // dv_bs and vung_sau are both copied from the same dv column.
                try { dt_ctu.Rows[0]["dv_bs"] = b_dt_excel.Rows[q]["dv"]; } catch { }
                try { dt_ctu.Rows[0]["vung_sau"] = b_dt_excel.Rows[q]["dv"]; } catch { }
                try { dt_ctu.Rows[0]["bill_dtac"] = b_dt_excel.Rows[q]["bill_dtac"]; } catch { }
                try { dt_ctu.Rows[0]["dchi"] = b_dt_excel.Rows[q]["dchi"]; } catch { }
                try { dt_ctu.Rows[0]["ghi_chu"] = b_dt_excel.Rows[q]["ghi_chu"]; } catch { }
                try { dt_ctu.Rows[0]["xac_nhan"] = "X"; } catch { }
                if (a.ma_dvi == "640")
                {
                    // For ma_dvi "640", tinh is replaced by the tinh of the grid's first row, when
                    // there is one.
                    try { dt_ctu.Rows[0]["tinh"] = gr_lke.Rows[0].Cells["tinh"].Value.ToString(); } catch { }

                }
                int rowmax = this.gr_lke.Rows.Count;
                if (rowmax < 1)
                { rowmax = 1; }
                else
                { rowmax += 1; };
                dt_ctu.Rows[0]["stt"] = rowmax;
                // AcceptChanges marks the built row as unchanged before it is merged into the
                // grid.
                dt_ctu.AcceptChanges();
                bang.bang_ultra(ref this.ultraDataSource1, dt_ctu, this.gr_lke);
                this.gr_lke.DataSource = this.ultraDataSource1;

                // This is the same editable-cell search as above, but without a try around the row
                // lookup.
                int iRow = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", this.so_hieu.Text.ToUpper());
                UltraGridBand band = this.gr_lke.DisplayLayout.Bands[0];
                for (int i = 5; i < band.Columns.Count; i++)
                {
                    if (band.Columns[i].CellActivation == Activation.AllowEdit)
                    {
                        var columnName = this.gr_lke.DisplayLayout.Bands[0].Columns[i].Key;
                        this.gr_lke.Rows[iRow].Cells[columnName].Activate();
                        this.gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        if (a.ma_dvi == "170")
                        { b_bstt = "K"; } else
                            b_bstt = "C";
                            break;
                    }
                }
            }
            else {
                MessageBox.Show("loi: Bill khong ton tai :loi");
                this.so_hieu.Focus();    }

        }
        #endregion   
        private void so_hieu_Leave(object sender, EventArgs e)
        {
            // When b_so_hieu_enter is "1", focus is pulled back to so_hieu once and the flag is
            // reset to "0", so the next Leave goes through.
            if (b_so_hieu_enter == "1")
            { so_hieu.Focus(); b_so_hieu_enter = "0"; }
        }      
      
        private void btn_ton_Click(object sender, EventArgs e)
        {
            P_LKE(); 
        }

        private void ten_ctu_Leave(object sender, EventArgs e)
        {

            // An empty voucher name takes the selected partner's "ten" in upper case; with no
            // selected row the exception is ignored and the field stays empty.
            if (this.ten_ctu.Text.Trim() == "")
            {
                try
                {
                    this.ten_ctu.Text = this.ten_ctu.Text = this.ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper();

                }
                catch { }
            }
        }

        private void ngay_ht_TextChanged(object sender, EventArgs e)
        {

        }

        private void btn_excel_Click(object sender, EventArgs e)
        {

            // The "E" kind is passed on to P_IN.
            P_IN("E");
        }
        private void P_IN(string b_kieu)
        {
            var a = se.Fse_KTRA();
            // ma_dvi 530–532, 180–184, 260 and 430, or 780 with dr_mau index 1 or 2, use
            // bd3_doitac_2 with 2 and the so_id_ctu text.
            if (a.ma_dvi == "530" || a.ma_dvi == "531" || a.ma_dvi == "532" || a.ma_dvi == "180" || a.ma_dvi == "181" || a.ma_dvi == "182" || a.ma_dvi == "183"
                    || a.ma_dvi == "184" || a.ma_dvi == "260" || a.ma_dvi == "430" || (a.ma_dvi == "780" & (this.dr_mau.SelectedIndex== 1|this.dr_mau.SelectedIndex ==2)))
            {
                bd3_doitac_2("E", 2, this.so_id_ctu.Text);    
            }
            else if (a.ma_dvi == "740" || a.ma_dvi == "741" || a.ma_dvi == "743")
            {
                // For 740, 741 and 743, template index 0 uses bd3_doitac_2 and any other index
                // uses bd3_doitac with 1.
                if (this.dr_mau.SelectedIndex == 0)
                {
                    bd3_doitac_2("E", 2, this.so_id_ctu.Text);
                }
                else   bd3_doitac("E", 1, this.so_id_ctu.Text);
            }
            else if (a.ma_dvi == "745" || a.ma_dvi == "746" || a.ma_dvi == "170" || (a.ma_dvi == "500" && this.dr_mau.SelectedIndex > 2))
            { bd3_doitac01("E", 1, this.so_id_ctu.Text); }
            else if (a.ma_dvi == "991")
            { bd3_doitac01("E", 1, this.so_id_ctu.Text); }
            else
            { bd3_doitac01("E", 1, this.so_id_ctu.Text); }
        }


    }


}
