/*
 * Builds a partner statement from a stored-procedure result and sends it to an Excel export, a
 * direct Excel print or a report preview. It also handles the Enter key in the gr_lke shipment
 * grid. On Enter, gr_lke_KeyDown looks at the active column and validates or recalculates that row
 * through ktra_tinh, cuoc_bo_sung, P_CUOC_COD and the shared tong_cuoc. It then moves the cursor
 * and calls P_DI_CHUYEN, which sends focus back to so_hieu when the cursor could not leave the
 * column. Charge lookups go through dbsql with stored-procedure names, and several branches depend
 * on the unit code ma_dvi from se.Fse_KTRA.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using QuameFen;
using Infragistics.Win.UltraWinGrid;

namespace transporter.Forms.KT
{
    public partial class dieu_phoi_239 : fnhap
    {
        // ------------------------------Hàm bảng kê đối tác----------------------------------
        private void bd3_doitac01(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            // b_kieu_in=I:in trực tiếp, P: Print reports; E: xuất excel
            se.se_nsd b_nsd = se.Fse_KTRA();

            // The statement DataSet ends up with two tables that the template reads by name: "BK"
            // with the detail rows and "CH" with one header row.
            DataSet b_ds_bk = new DataSet();
            DataSet b_ds_lke = new DataSet();
            DataTable b_bang = new DataTable();
            DataTable b_bktam = new DataTable();

            string t_ngay,t_ngay_dk;
            t_ngay = ten_ctu.Text;
            t_ngay_dk = ngay_dk_den.Text;
            
            // Parameter array for the listing procedure; only its last slot varies, carrying the
            // statement number b_so_bke.
            object[] a_value2 = { "", "0", "0" ,"0", "",  "1" ,"",b_so_bke};
            try
            {
                // The default procedure is CPN_DTAC_BK_CT_MA_BKE; unit 210 uses
                // CPN_DTAC_BK_CT_210, and switches to CPN_DTAC_BK_CT_211 when any dr_mau entry
                // other than index 0 is selected.
                string b_sql_name = "CPN_DTAC_BK_CT_MA_BKE";
                if(b_nsd.ma_dvi=="210")
                {
                    b_sql_name = "CPN_DTAC_BK_CT_210";
                    string t_mau = dr_mau.SelectedIndex.ToString();
                    if(t_mau!="0")
                    {
                        b_sql_name = "CPN_DTAC_BK_CT_211";
                    }
                }
                // Only the first table of the returned DataSet is used.
                b_ds_lke = dbsql.Fds_LKE(a_value2,b_sql_name);
                b_bang = b_ds_lke.Tables[0];
                
                // An empty result or any database error ends the method after a message, so no
                // report is produced.
                if (b_bang.Rows.Count <= 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            // A copy is needed because b_bang already belongs to b_ds_lke, and a DataTable can be
            // in only one DataSet at a time.
            b_bktam = b_bang.Copy(); b_bktam.TableName = "BK";
            b_ds_bk.Tables.Add(b_bktam);

           string t_madtac= ma_dtac.Text;
            // Header cells are filled by position, so the order of the Columns.Add calls fixes
            // indexes 0 to 4 for every unit. Units 200 and 210 get nv_phat at index 5, and unit
            // 170 gets its four extra columns at 5 to 8. These positions line up only because the
            // two unit groups never overlap.
            DataTable t_ch = new DataTable();
            t_ch.TableName = "CH";
            t_ch.Columns.Add("tinh", typeof(string));
            t_ch.Columns.Add("tong", typeof(string));
            t_ch.Columns.Add("ngay_ht", typeof(string));
            t_ch.Columns.Add("ten_dvi", typeof(string));
            t_ch.Columns.Add("ten_bc", typeof(string));
            if(b_nsd.ma_dvi=="200"||b_nsd.ma_dvi=="210")
            {
                t_ch.Columns.Add("nv_phat", typeof(string));
            }
            if(b_nsd.ma_dvi=="170")
            {
                t_ch.Columns.Add("so_bke", typeof(string));
                t_ch.Columns.Add("tong_kl", typeof(string));
                t_ch.Columns.Add("tong_sl", typeof(string));
                t_ch.Columns.Add("barcode", typeof(string));
            }

            t_ch.Rows.Add();
            // Index 0 ("tinh") receives the partner code from ma_dtac and index 1 ("tong") the
            // detail row count, so 37 shipments are stored as "37".
            t_ch.Rows[0][0] = t_madtac; t_ch.Rows[0][1] = b_bang.Rows.Count; t_ch.Rows[0][2] = ngay_ht.Text; t_ch.Rows[0][3] = b_nsd.ten_dvi;t_ch.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            // For unit 170 this adds the statement number, the total of kluong, the row count and
            // the number wrapped in asterisks for the barcode field. A failure here leaves those
            // cells empty and the report still runs.
            if(b_nsd.ma_dvi=="170")
            {
                 try
                {
                    t_ch.Rows[0][5] = b_so_bke;
                    t_ch.Rows[0][6] = bang.Fn_TIM_TONG(b_bang, "kluong");
                    t_ch.Rows[0][7] = b_bang.Rows.Count;
                    t_ch.Rows[0][8] = "*" + b_so_bke + "*";
                }
                catch
                {}
            }
            b_ds_bk.Tables.Add(t_ch);
            // The template name stays "bd3_dtac" unless the PBP_KIEU_BC lookup for BD3_DTAC
            // returns a ten_bc; a lookup error keeps the default.
            string t_ten_bc = "bd3_dtac";
            try
            {
                DataTable dt = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                t_ten_bc = dt.Rows[0]["ten_bc"].ToString();
            }
            catch
            { }
            // A visible dr_mau with a non-zero index is appended, so "bd3_dtac" with index 2
            // becomes "bd3_dtac_2". The ".xml" or ".rpt" extension is added below.
            if(dr_mau.Visible==true)
            {
                try
                {
                   string t=dr_mau.SelectedIndex.ToString();
                   if(t!="0")
                   {
                        t_ten_bc = t_ten_bc+"_" + t;
                   }
                }
                catch
                { }
            }
            string path="";
            // "E" exports and "I" prints through the Excel template; every other value, including
            // "P", opens the report preview.
            if (b_kieu_in == "E")
            {
                try
                {
                    float t_reds=0;
                    float t_reds2=0;
                    // Both values stay 0 if parsing fails. Because they share one try, a bad
                    // ten_db also leaves ten_dbo unparsed at 0.
                    try
                    {
                        t_reds=float.Parse(b_nsd.ten_db);
                        t_reds2=float.Parse(b_nsd.ten_dbo);
                    }
                    catch
                    { }
                    c_excelmau.InputExcel(b_ds_bk, t_ten_bc + ".xml", "output/",ref path, b_nsd.ten_sv,t_reds,t_reds2,0,0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else if (b_kieu_in == "I")
            {
                try
                {
                   float t_reds=0;
                    float t_reds2=0;
                    try
                    {
                        t_reds=float.Parse(b_nsd.ten_db);
                        t_reds2=float.Parse(b_nsd.ten_dbo);
                    }
                    catch
                    { }
                    c_excelmau.PrintExcel(b_ds_bk, t_ten_bc + ".xml", "output/",ref path, b_nsd.ten_sv, t_reds,t_reds2,0,0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // The preview uses the same DataSet and template name with the .rpt extension, so
                // the report reads the same BK and CH tables.
                BC_KT bc = new BC_KT(b_ds_bk, t_ten_bc + ".rpt", "");
                bc.Show();
            }
            return;
        }

        // --------------------Ham gia_tri_block-------------------
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key press first resets b_act_dong to -1, and only Enter does further work.
            // Enter sets b_act_dong to the active row index and b_enter to true.
            se.se_nsd b_nsd = se.Fse_KTRA();
            b_act_dong = -1;
            if (e.KeyCode == Keys.Enter)
            {
                b_enter = true;
                // With no active cell the key stays empty, no case matches and nothing moves.
                string t_cot = "";
                try
                {
                    t_cot = gr_lke.ActiveCell.Column.Key;
                }
                catch
                { }
                b_act_dong = gr_lke.ActiveRow.Index;
                switch (t_cot)
                {
                    case "ma_kh":
                        try
                        {
                            string cdanh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                            // A picked entry such as "KH01--Name" is cut back to "KH01" and
                            // written to both the cell and b_ma_kh_spx; codes without "--" stay as
                            // typed.
                            if (cdanh.IndexOf("--") != -1)
                            {
                                cdanh = cdanh.Substring(0, cdanh.IndexOf("--"));
                                gr_lke.ActiveRow.Cells["ma_kh"].Value = cdanh;
                                b_ma_kh_spx = cdanh;
                            }
                            // t_kq stays "K" unless the code exactly matches a "ma" value in
                            // se.b_dt_ma_kh. The break in the not-found branch leaves the switch,
                            // so the cursor stays on the cell.
                            string t_kq = "K";
                            for (int i = 0; i < se.b_dt_ma_kh.Rows.Count; i++)
                            {
                                if (cdanh == se.b_dt_ma_kh.Rows[i]["ma"].ToString())
                                {
                                    t_kq = "C";
                                    break;
                                }

                            }
                            if (t_kq == "K")
                            {
                                MessageBox.Show("lỗi:khách hàng không hợp lệ:lỗi");
                                
                                break;
                            }
                            grid2.next_cell(gr_lke);
                            P_DI_CHUYEN(t_cot);
                        }
                        catch
                        {
                            MessageBox.Show("lỗi:khách hàng không hợp lệ:lỗi");
                        }
                        break;
                    case "kluong":
                        try
                        {
                            // Commas are removed first, so "1,500" parses as 1500. Text such as
                            // "1.5" or a blank cell throws, which shows the message and leaves the
                            // cursor in place.
                            int t_kl = int.Parse(gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", ""));
                            grid2.next_cell(gr_lke);
                            P_DI_CHUYEN(t_cot);
                        }
                        catch
                        {
                            MessageBox.Show("loi:khối lượng không hợp lệ:loi");
                        }
                        break;
                    // Destination edits re-run ktra_tinh, which may recalculate the main charge
                    // through cuoc_chinh, before the totals are refreshed.
                    case "tinh":
                        ktra_tinh(gr_lke);
                        tong_cuoc();
                        P_DI_CHUYEN(t_cot);
                        break;
                    case "huyen":
                        ktra_tinh(gr_lke);
                        tong_cuoc();
                        P_DI_CHUYEN(t_cot);
                        break;
                    // The partner bill number and address have no check and only move the cursor.
                    case "bill_dtac":
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(t_cot);
                        break;
                    case "dchi":
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(t_cot);
                        break;
                    case "ghi_chu":
                        // For an existing document (b_so_id_ctu set), the cursor continues at
                        // kluong on the next row, but only from a row that has a following sibling
                        // and is not row 0. Otherwise, and always for a new document, focus
                        // returns to so_hieu.
                        if (b_so_id_ctu != "")
                        {
                            if ((gr_lke.ActiveRow.HasNextSibling()) & (gr_lke.ActiveRow.Index > 0))
                            {
                                gr_lke.PerformAction(UltraGridAction.NextRow);
                                gr_lke.ActiveRow.Cells["kluong"].Activate();
                                grid2.next_cell(gr_lke);
                            }
                            else
                            {
                                so_hieu.Focus();
                            }


                        }
                        else
                        {
                            so_hieu.Focus();
                        }

                        break;
                    case "cuoc_phat":
                        // Blank charge, surcharge, extra-charge and VAT cells become "0", and a
                        // blank currency becomes "VND". This happens before any parsing, so
                        // double.Parse never sees an empty string here.
                        if (gr_lke.ActiveRow.Cells["cuoc_phat"].Text == "")
                        {
                            gr_lke.ActiveRow.Cells["cuoc_phat"].Value = "0";
                        }
                        if (gr_lke.ActiveRow.Cells["ppnl"].Text == "")
                        {
                            gr_lke.ActiveRow.Cells["ppnl"].Value = "0";
                        }
                        if (gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString() == "")
                        {
                            gr_lke.ActiveRow.Cells["cuoc_phat"].Value = 0;
                        }
                        if (gr_lke.ActiveRow.Cells["ppnl"].Value.ToString() == "")
                        {
                            gr_lke.ActiveRow.Cells["ppnl"].Value = "0";
                        }
                        
                        if (gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString() == "")
                        {
                            gr_lke.ActiveRow.Cells["cuoc_bs"].Value = "0";
                        }
                        if (gr_lke.ActiveRow.Cells["vat"].Value.ToString() == "")
                        {
                            gr_lke.ActiveRow.Cells["vat"].Value = "0";
                        }
                        if (gr_lke.ActiveRow.Cells["ma_nt"].Value.ToString() == "")
                        {
                            gr_lke.ActiveRow.Cells["ma_nt"].Value = "VND";
                        }
                        // With chk_vat ticked, VAT is replaced by 10 percent of cuoc_phat, rounded
                        // to a whole amount.
                        if (chk_vat.Checked == true)
                        {
                            gr_lke.ActiveRow.Cells["vat"].Value = Math.Round(double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) * 0.1);
                        }
                        
                        // Example in VND: cuoc_phat 50000, ppnl 5000 and cuoc_bs 10000 with VAT
                        // ticked give vat 5000 and tong 70000. Other currencies keep the unrounded
                        // sum.
                        if (gr_lke.ActiveRow.Cells["ma_nt"].Value.ToString() =="VND")
                        {
                            gr_lke.ActiveRow.Cells["tong"].Value = Math.Round(double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString()),0);
                        }
                        else
                        {
                            if (gr_lke.ActiveRow.Cells["ma_nt"].Value.ToString() == "")
                            {
                                gr_lke.ActiveRow.Cells["tong"].Value =double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString());
                            }
                            else
                            {
                                gr_lke.ActiveRow.Cells["tong"].Value =double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString());
                            }
                        }
                        tong_cuoc();
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(t_cot);
                        break;
                    case "dv_bs":
                        // cuoc_bo_sung rewrites cuoc_bs from the service code, so the totals are
                        // recomputed only after it.
                        cuoc_bo_sung();
                        tong_cuoc();
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(t_cot);
                        break;
                    case "cuoc_bs":
                        tong_cuoc();
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(t_cot);
                        break;
                    case "cod":
                        // P_CUOC_COD first replaces cuoc_bs with the COD charge. The note is then
                        // prefixed only when COD is neither blank nor "0".
                        P_CUOC_COD(); 
                        if (gr_lke.ActiveRow.Cells["cod"].Text.ToString().Trim() != "0" & gr_lke.ActiveRow.Cells["cod"].Text.ToString() != "")
                        {
                            string a="";
                            // The listed units and b_kieu_cty "740" write the amount through
                            // chuyen.CH_CSO. Units 750 and 751 get an empty prefix, which every
                            // note already contains, so their note is left unchanged.
                            if (b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "745" || b_nsd.ma_dvi == "746" ||b_kieu_cty=="740" ||b_nsd.ma_dvi=="730"||b_nsd.ma_dvi=="170"||b_nsd.ma_dvi=="171"||b_nsd.ma_dvi=="172")
                            {
                                a = " Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["cod"].Text.ToString().Replace(",", ""),-1) + "; ";
                            }
                            else if(b_nsd.ma_dvi=="750" || b_nsd.ma_dvi=="751")
                            {
                                a = "";
                            }
                            else
                            {
                                // The default form shows thousands using integer division: a COD
                                // of 250,000 gives "Thu 250K", and 1,500 gives "Thu 1K".
                                a = "Thu " + (int.Parse(gr_lke.ActiveRow.Cells["cod"].Text.ToString().Replace(",", "")) / 1000).ToString() + "K";
                            }
                            
                            // The Contains check keeps repeated Enter presses from stacking the
                            // same prefix on ghi_chu.
                            if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(a))
                            {
                                gr_lke.ActiveRow.Cells["ghi_chu"].Value = a + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                            }
                        }
                        grid2.next_cell(gr_lke);
                        tong_cuoc();
                        P_DI_CHUYEN(t_cot);
                        break;
                    case "kluong_phat":
                        ktra_tinh(gr_lke);
                        tong_cuoc();
                        P_DI_CHUYEN(t_cot);
                        break;
                    case "loai_bp_phat":
                        ktra_tinh(gr_lke);
                        tong_cuoc();
                        P_DI_CHUYEN(t_cot);
                        break;
                    // VAT edits only move the cursor; the total is not recomputed until another
                    // column triggers it.
                    case "vat":
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(t_cot);
                        break;
                    // Works backwards from a typed total. VAT is tong/11 when chk_vat is ticked,
                    // the old ppnl to cuoc_phat ratio is kept, and ppnl takes what is left.
                    // Example: tong 110000, cuoc_bs 0, old cuoc_phat 80000 and ppnl 20000 give a
                    // ratio of 0.25, vat 10000, cuoc_phat 100000/1.25 = 80000 and ppnl 20000.
                    case "tong":
                        string t_phi_ct = gr_lke.ActiveRow.Cells["cuoc_phat"].Text;
                        if (t_phi_ct == "") t_phi_ct = "0";
                        double t_vat = 0;
                        double t_cuocphat = double.Parse(t_phi_ct);
                        double t_ppnl = 0;
                        // Unparsable ppnl, cuoc_bs or tong cells count as 0, whereas cuoc_phat is
                        // only defaulted when it is blank.
                        try
                        {
                            t_ppnl = double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Text);
                        }
                        catch
                        { }
                        double t_cuoc_bs = 0;
                        try
                        {
                            t_cuoc_bs = double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                        }
                        catch
                        { }
                        double t_tong = 0;
                        try
                        {
                            t_tong = double.Parse(gr_lke.ActiveRow.Cells["tong"].Text);
                        }
                        catch
                        { }
                        if (chk_vat.Checked == true)
                        {
                            t_vat = Math.Round(t_tong / 11, 4);
                        }
                        double t_pt_ppnl = 0;
                        // When cuoc_phat is not positive the ratio is 0, so the whole net amount
                        // goes to cuoc_phat and ppnl becomes 0.
                        if (t_cuocphat > 0)
                        {
                            t_pt_ppnl = t_ppnl / (t_cuocphat);
                        }
                        t_cuocphat = (t_tong - t_vat - t_cuoc_bs) / (1 + t_pt_ppnl);
                        t_ppnl = t_tong - t_vat - t_cuocphat-t_cuoc_bs;
                        gr_lke.ActiveRow.Cells["cuoc_phat"].Value = t_cuocphat;
                        gr_lke.ActiveRow.Cells["ppnl"].Value = t_ppnl;
                        gr_lke.ActiveRow.Cells["vat"].Value = t_vat;
                        tong_cuoc();
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(t_cot);
                        break;
                }
            }
        }

        /// <summary>
        /// Receives the column where Enter was pressed. If the active column is unchanged, the
        /// cursor did not leave the cell (no later cell, or a failed check), so focus jumps to
        /// so_hieu and b_bstt becomes "K".
        /// </summary>
        private void P_DI_CHUYEN(string b_cot)
        {
            string t_cot=gr_lke.ActiveCell.Column.Key;
            if (b_cot==t_cot)
            {
                so_hieu.Focus();
                b_bstt = "K";
            }
        }
        private void P_CUOC_COD()
        {
            // Looks up the COD charge for partner, COD amount, province and district through
            // CPN_MA_COD_CT. It stores the sum of the first two result columns in cuoc_bs, so
            // 15,000 and 5,000 give "20000".
            string b_madt = ma_dtac.Value.ToString();
            int b_cod = 0;
            // An unparsable COD is sent as 0. Any later lookup or parse failure leaves cuoc_bs
            // unchanged.
            try{
                    b_cod = int.Parse(gr_lke.ActiveRow.Cells["cod"].Value.ToString().Replace(",", ""));
               }
            catch{}
             string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
             string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Value.ToString();                                                                                  
             string b_qt = "0";
            try
            {
                
                object[] a_cuoc = { b_madt, b_cod, b_tinh, b_huyen, b_qt };
                DataTable t_cuoc = dbsql.Fdt_LKE(a_cuoc, "CPN_MA_COD_CT");
                int t_tong = int.Parse(t_cuoc.Rows[0][0].ToString().Replace(",", "")) + int.Parse(t_cuoc.Rows[0][1].ToString().Replace(",", ""));
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = t_tong.ToString();
               
            }
            catch 
            {
            }
        }

        private void cuoc_bo_sung()
        {
            try
            {
                // Recalculates cuoc_bs from the extra-service code in dv_bs as the partner service
                // charge (the cuoc_dtac total) plus the COD charge from P_HOI_CUOC_COD. A blank
                // dv_bs leaves cuoc_bs unchanged.
                se.se_nsd b_nsd = se.Fse_KTRA();
                double ok = 0; double tc = 0;
                DataTable t_cuoc = new DataTable();
                string tdv = gr_lke.ActiveRow.Cells["dv_bs"].Text;
                string tsohieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;

                //tinh cuoc cộng thêm dịch vụ
                if (tdv.Trim() != "")
                {
                    string t_madt = "";
                    try
                    {
                        t_madt = ma_dtac.Value.ToString();
                    }
                    catch { }
                    string tkluong = gr_lke.ActiveRow.Cells["kluong_phat"].Text.Replace(",", "");
                    string tmakh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string ttinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    // The district flag is 1 only when the huyen cell is exactly "1". A two-letter
                    // tinh code sets the international flag, which matches ktra_tinh accepting
                    // two-letter codes without a province match.
                    int thuyen = 0; if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") thuyen = 1;
                    int tqte = 0;
                    string tkgia = tdv;
                    if (gr_lke.ActiveRow.Cells["tinh"].Text.Length == 2) tqte = 1;
                    // The origin defaults to "HNI". Only unit 320 reads the bill's current unit
                    // through CPN_BILL_DI_MADVI_HTAI, and it falls back to "HNI" when no row is
                    // found.
                    string t_noi_gui = "HNI";
                    if(b_nsd.ma_dvi== "320")
                    {
                        object[] a_dd= {gr_lke.ActiveRow.Cells["so_id"].Text};
                        DataTable t_bimday = dbsql.Fdt_LKE(a_dd,"CPN_BILL_DI_MADVI_HTAI");
                        if(t_bimday.Rows.Count>0)
                        {
                            t_noi_gui = t_bimday.Rows[0]["ma_dvi_htai"].ToString();
                        }
                        else
                        {
                            t_noi_gui = "HNI";
                        }
                    }
                    // The date is converted with chuyen.CNG_SO; P_CUOC_DV passes it on only for
                    // unit 520.
                    int t_ngay_ht = chuyen.CNG_SO( ngay_ht.Text);
                    try
                    {
                        if (tkgia.Trim() != "")
                        {
                            t_cuoc = P_CUOC_DV(2, tmakh, t_madt, tkgia, tkluong, ttinh, thuyen, tqte, "0", "0",t_noi_gui,t_ngay_ht);
                            // A one-column result is the error table from P_CUOC_DV with a "loi"
                            // message. Unit 220 ignores it, other units show the message, and in
                            // both cases cuoc_bs is not changed.
                            if (t_cuoc.Columns.Count == 1)
                            {
                                if (b_nsd.ma_dvi == "220")
                                {
                                }
                                else
                                {
                                    MessageBox.Show(t_cuoc.Rows[0]["loi"].ToString());
                                    return;
                                }
                            }
                            else
                            {
                                ok = bang.Fn_TIM_TONG(t_cuoc, "cuoc");
                                tc = bang.Fn_TIM_TONG(t_cuoc, "cuoc_dtac");
                                // A total of -1 from bang.Fn_TIM_TONG is treated as no partner
                                // charge.
                                if (tc == -1)
                                {
                                    tc = 0;
                                }
                                //tinh cuoc thu ho
                                string t_cod = gr_lke.ActiveRow.Cells["cod"].Value.ToString();
                                // A blank COD counts as 0. For example, a partner charge of 30000
                                // and a COD charge of 8000 give cuoc_bs 38000.
                                if (t_cod == "") t_cod = "0";
                                int tcuoc_cod = P_HOI_CUOC_COD(int.Parse(t_cod), ttinh, thuyen.ToString());
                                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = tc+ tcuoc_cod;
                            }
                        }
                    }
                    catch(Exception ex) 
                    {
                        // Errors inside the charge lookup are shown and leave cuoc_bs as it was.
                        // An error before the lookup, such as a missing cell, falls to the outer
                        // catch, which sets cuoc_bs to 0.
                        MessageBox.Show(ex.Message);
                        return;
                    }
                }
                else
                {
                    ok = 0;
                }
            }
            catch (Exception)
            {
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
            }
        }
        // ------------------------------Hàm tinh cuoc--------------------------
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac,string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh,string b_noi_gui, int b_ngay_ht)
        {
            // The first parameter slot is always 2. The date is appended only in a_value3, for the
            // unit 520 procedure CPN_GTRI_CUOC_DV_LS; other units call CPN_GTRI_CUOC_DV_PHAT.
            object[] a_value2 = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
            DataTable dt = new DataTable();
            se.se_nsd b_nsd = se.Fse_KTRA();
            try
            {
                // A blank service code returns an empty table with no columns.
                if (b_dv.Trim() != "")
                {
                    object[] a_value3 = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui, b_ngay_ht };
                    if(b_nsd.ma_dvi=="520")
                    {
                        dt = dbsql.Fdt_LKE(a_value3, "CPN_GTRI_CUOC_DV_LS");
                    }
                    else
                    dt = dbsql.Fdt_LKE(a_value2, "CPN_GTRI_CUOC_DV_PHAT");
                }
                
            }
            catch (Exception ex)
            {
                // Errors become a one-row table whose only column "loi" holds the message;
                // cuoc_bo_sung detects this by checking for exactly one column.
                dt.Columns.Add("loi"); dt.Rows.Add();dt.Rows[0][0] = ex.Message;
            }
            return dt;
        }
        //cuoc COD
        private int P_HOI_CUOC_COD(int b_tien_cod, string b_tinh, string b_huyen)
        {
            // Runs the same CPN_MA_COD_CT lookup as P_CUOC_COD but returns the two-column sum
            // instead of writing it. A blank district is sent as "0", and any failure, including
            // an empty result or missing ma_dtac value, returns 0.
            try
            {
                string b_madt = ma_dtac.Value.ToString();
                if (b_huyen == "") b_huyen = "0";
                
                string b_qt = "0";
                try
                {
                    object[] a_cuoc = { b_madt, b_tien_cod, b_tinh, b_huyen, b_qt };
                    DataTable t_cuoc = dbsql.Fdt_LKE(a_cuoc, "CPN_MA_COD_CT");
                    int t_tong = int.Parse(t_cuoc.Rows[0][0].ToString().Replace(",", "")) + int.Parse(t_cuoc.Rows[0][1].ToString().Replace(",", ""));
                    return t_tong;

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
        //ham nha cell
        private void next_cell(UltraGrid gr)
        {
            // Scans the columns to the right of the active one, up to but not including b_so_cot,
            // and activates the first one that is editable and visible, in edit mode. Setting ik
            // to b_so_cot then ends the loop. If none qualifies, the active cell stays put.
            string tcot = gr.ActiveCell.Column.Key;
            int t_index = gr.ActiveCell.Column.Index;
            for (int ik = t_index + 1; ik < b_so_cot; ik++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[ik].CellActivation == Activation.AllowEdit)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[ik].Hidden == false)
                    {
                        gr.ActiveRow.Cells[ik].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode);
                        ik = b_so_cot;
                    }
                }
            }
        }
        //hàm kiểm tra tỉnh
        private void ktra_tinh(UltraGrid gr)
        {
            // thuyen records whether the country code was found in dr_den.
            int thuyen = 0;
            se.se_nsd b_nsd = se.Fse_KTRA();
            // With chk_tn ticked, the code is checked as a province. A match in se.b_dt_tinh
            // (compared upper-cased), or any two-letter code, runs cuoc_chinh and moves on.
            if (chk_tn.Checked == true)
            {
                string ntinh = gr.ActiveRow.Cells["tinh"].Text.ToString().Trim();
                int di = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", ntinh.ToUpper());
                if (di >= 0)
                {
                    cuoc_chinh();
                    grid2.next_cell(gr);

                }
                else
                {
                    if (ntinh.Length == 2)
                    {
                        cuoc_chinh();
                        grid2.next_cell(gr);
                    }
                    else
                    {
                        // An unknown code stops the cursor, shows a message and sets
                        // b_so_hieu_enter to "0", but only when Enter was pressed in tinh itself;
                        // from other columns the cursor simply moves on.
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
                // When chk_tn is unticked, the row selected in dr_den replaces the typed code if
                // there is one. The code must then match a "ma" in dr_den, and the matched code is
                // written back to tinh.
                string ntinh = gr.ActiveRow.Cells["tinh"].Text.ToString().Trim();
                try
                {   //di den
                    ntinh = dr_den.SelectedRow.Cells["ma"].Text;
                }
                catch(Exception)
                {
                }


                for (int i = 0; i < dr_den.Rows.Count; i++)
                {
                    if (dr_den.Rows[i].Cells["ma"].Value.ToString() == ntinh)
                    {
                        grid2.next_cell(gr);
                        thuyen = 1;
                        break;
                    }
                }
                if (thuyen == 0)
                {
                    MessageBox.Show("Lỗi: mã nước không hợp lệ");
                }
                else
                {
                    gr.ActiveRow.Cells["tinh"].Value = ntinh;
                }
                
            }

        }
        private void p_tinh_next()
        {
        }
    }
}
