/*
 * Partial form logic for a screen built around the gr_lke grid: it prints or merges PDFs for the
 * chosen rows, lays out grid columns from a stored configuration, locks or unlocks money cells,
 * and loads a saved document into the grid. Column layout works in two steps: a hidden column's
 * width is taken from the checkbox editors placed after it (P_OFFSET_LUI) and then handed to fixed
 * columns (P_PBO), which push later editors right again (P_OFFSET). Each UltraCheckEditor's Text
 * holds an integer position that links it to a grid column, and its Name matches a column key.
 * CT_TREO and CT_QT set those editors' Checked and Enabled states and then pass each one to
 * chon_cot with gr_lke. KTRA_BILL_SDBS fetches three tables through P_CTU_CT and either appends to
 * the loaded data or replaces it, depending on b_so_id_sdbs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using System.Diagnostics;
using iTextSharp.text.pdf;
using System.Xml.Linq;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System.Net.Http;
using DevComponents.DotNetBar;
using System.Net.Http.Headers;
using System.Security.Policy;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Infragistics.Win.Misc;
using CrystalDecisions.CrystalReports.Engine;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad_moi : Cthuvien.fnhap
    {
        #region code xử lý
        /// <summary>
        /// Any b_kieu other than "X" first asks for a printer through printDialog1. The chosen rows
        /// are sent as XML to CPN_PHIEU_THU_DS, and one PDF path is built for each returned row.
        /// With "X", the listed files are merged into C:\PDF\bill_ghep.pdf and that file is opened.
        /// </summary>
        private void bill_ghep_pdf(string b_kieu)
        {
            se.se_nsd fs=se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataTable dth = new DataTable();
            DataTable dttso = new DataTable();
            DataTable dtleft = new DataTable();
            DataTable dtright = new DataTable();
            DataTable dtright1 = new DataTable();
            DataTable dtright2 = new DataTable();
            List<string> file = new List<string>();
            // Stays empty when b_kieu is "X" or the dialog is not confirmed with OK.
            string Printername = "";            
            string kok = "K";
            string ok = "C";
            // Both flags end as "C", so below it is b_kieu alone that decides whether the merge
            // step runs.
            ok = "C";
            kok = "C";

            if (b_kieu!="X")
            {
                printDialog1.Document = this.printDocument1;
                DialogResult dr = printDialog1.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    Printername = printDocument1.PrinterSettings.PrinterName;
                }
            }

            // The table takes its columns from gr_lke and is passed by ref to P_THEM_CHON; the
            // rows it holds afterwards are treated as the chosen items.
            DataTable dtctu = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref dtctu, gr_lke);
            string kieu_in = "";
            kieu_in = so_in.Value.ToString();

            if (dtctu.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                
            }
            DataTable dt1 = dtctu.Copy();
            // Only the copy goes through P_BO_COT with so_id, so dtctu keeps so_id for the per-row
            // read inside the loop.
            bang.P_BO_COT(ref dt1, new string[] { "so_id" }, 1);            
            dt1.TableName = "bp";
            // The table name is set before the whole table is handed to bang_xml.
            string ok_ctu = bang.bang_xml(dt1);
            object[] goi_dt = new object[] {    //1
                                    (object) ok_ctu
                                    };
            string ma_lenh = "CPN_PHIEU_THU_DS";
            dttso = dbsql.Fdt_LKE(goi_dt, ma_lenh);
            dttso.TableName = "TSO";
            string ten_bill = "phieu_thu";
            try
            {
                // If this lookup throws or returns no rows, the catch keeps the default base name
                // "phieu_thu".
                DataTable dt_ten= dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                ten_bill = dt_ten.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            // Taken once per call, so every path built in this run shares the same folder name.
            string folderPDF = System.DateTime.Now.ToString("HHMMss");
            ReportDocument crxp = new ReportDocument();
            // Row i of dttso is read together with row i of dtctu, so the query result must not
            // have more rows than the selection.
            for (int i = 0; i < dttso.Rows.Count; i++)
            {
                progressBar1.Visible = true;
                // Maximum and Step are reset on every pass; Value tracks the index, and the bar is
                // hidden again after the loop.
                progressBar1.Maximum = dttso.Rows.Count;
                progressBar1.Step = 1;
                progressBar1.Value = i;

                string so_hieu_Check1 = dttso.Rows[i]["so_hieu"].ToString();
                string so_ho_ctu = dtctu.Rows[i]["so_id"].ToString();
                // Clone copies only the schema, so dt2 holds exactly one row: a copy of row i's
                // values.
                DataTable dt2 = dttso.Clone();
                DataRow r = dttso.Rows[i];
                dt2.Rows.Add(r.ItemArray);
                
                dt2.TableName = "TSO";
                DataSet ds1 = new DataSet();
                ds1.Tables.Add(dt2.Copy());
                // With ten_bill "phieu_thu", folder "101530" and so_hieu "X1", the path is
                // C:\PDF\101530\phieu_thu_ghep_X1.pdf.
                file.Add(@"C:\PDF\" + folderPDF+@"\"+ten_bill + "_ghep_" + so_hieu_Check1 + ".pdf");
            }
            progressBar1.Visible = false;
            progressBar1.Value = 0;
            // Because & is used, both operands are always evaluated; the merge runs only when
            // b_kieu is "X".
            if (ok == "C" & b_kieu == "X")
            {
                if (kok == "C")
                {
                    // Merges the files in list order into one output, passing "A5" and "khac" to
                    // ghep_PDF.
                    lenh.ghep_PDF(file, @"C:\PDF\bill_ghep.pdf", "A5", "khac");
                }
                if (b_kieu == "X")
                {
                    // Process.Start with a file path opens it in whatever program the shell has
                    // registered for .pdf.
                    Process.Start(@"C:\PDF\bill_ghep.pdf");
                }
                else
                {
                    lenh.PrintPDF(@"C:\PDF\bill_ghep.pdf", Printername);
                }
            }
        }
        /// <summary>
        /// Reads rows from CPN_CAU_HINH_GRID for "giao_dich"/"gr_lke" and matches each grid column
        /// to the rows whose ma_cot equals its Key. A match shows the column and sets its caption,
        /// or hides it and passes its width on to other columns and controls. Everything runs
        /// inside one try with an empty catch, so an error stops processing for the remaining
        /// columns.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            se.se_nsd fs = se.Fse_KTRA();
            // Lets the user copy, paste and clear values across a range of cells at once.
            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
            object[] goi_dt = new object[] {    //1
                                    "giao_dich","gr_lke"};
            DataTable dt_cot = dbsql.Fdt_LKE(goi_dt, "CPN_CAU_HINH_GRID");
            try
            {

                // Every config row is compared with every column, so a ma_cot listed twice is
                // applied twice, and its width is given away twice.
                foreach (UltraGridColumn clm in e.Layout.Bands[0].Columns.All)
                {
                    for (int i = 0; i < dt_cot.Rows.Count; i++)
                    {
                        if (clm.Key == dt_cot.Rows[i]["ma_cot"].ToString())
                        {
                            // Only the exact text "false" shows a column; any other value, such as
                            // "False" or an empty cell, hides it.
                            if (dt_cot.Rows[i]["an"].ToString() == "false")
                            {
                                clm.Hidden = false;
                                clm.Header.Caption = dt_cot.Rows[i]["ten_cot"].ToString();
                            }
                            else
                            {
                                clm.Hidden = true;
                                // Searches the whole control tree for controls whose Name equals
                                // the column key; the result can be empty.
                                Control[] ctrs= this.Controls.Find(clm.Key, true);
                                // For phong, half its width goes to ten_kh and half to dchi, e.g.
                                // 100 gives 50 to each. Unlike the generic branch, ctrs[0] is read
                                // without a length check.
                                if (clm.Key == "phong")
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width += clm.Width/2;
                                    gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += clm.Width / 2;
                                    ctrs[0].Visible = false;
                                }   
                                else if (clm.Key == "cuoc_phat")
                                {
                                    
                                }
                                else if (clm.Key == "ng_phat")
                                {
                                    // ng_phat gives its full width to dchi and hides its matching
                                    // control.
                                    gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += clm.Width;
                                    ctrs[0].Visible = false;
                                }   
                                else
                                {
                                    // The matching control's Text must parse as its position
                                    // number. Editors numbered above it then move left by the
                                    // column width; non-numeric text skips the shift.
                                    if (ctrs != null && ctrs.Length > 0)
                                    {
                                        ctrs[0].Visible = false;
                                        try
                                        {
                                            int a_phay = int.Parse(ctrs[0].Text);
                                            P_OFFSET_LUI(clm.Width, a_phay);
                                        }
                                        catch
                                        {

                                        }
                                    }
                                    else
                                    {
                                        if (clm.Key != "ng_phat")
                                        {
                                            // With no matching control, editors numbered above 10
                                            // move left instead.
                                            P_OFFSET_LUI(clm.Width, 10);
                                        }
                                    }
                                    // Runs even when the shift above failed, handing the same
                                    // width to the fixed columns and moving editors right.
                                    P_PBO(clm.Width);
                                }
                            }
                            
                        }                        
                    }
                }
            }
            catch (Exception ex)
            {
            }
            
        }
        /// <summary>
        /// Divides b_dai into nine rounded shares. ma_kh, kluong, vung_sau and kluong_qd get one
        /// share each; phong, or dchi when phong is hidden, gets one; dchi gets two more; ghi_chu
        /// takes what is left. With b_dai 100 the share is Math.Round(11.11) = 11, seven shares use
        /// 77, and ghi_chu gains 23. Each widening calls P_OFFSET so editors after that column
        /// follow it.
        /// </summary>
        private void P_PBO(double b_dai)
        {
            // Math.Round returns a whole double whose text parses as an int, e.g. 90 / 9 = 10.
            int dai_phan_bo = int.Parse(Math.Round((b_dai / 9), 0).ToString());
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width += dai_phan_bo;
            P_OFFSET(dai_phan_bo, 2);
            // Checks the phong editor's visibility, not the column's; when it is hidden, dchi ends
            // up with three shares in total.
            if (this.phong.Visible)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width += dai_phan_bo;
                P_OFFSET(dai_phan_bo, 3);
            }
            else
            {
                gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += dai_phan_bo;
                P_OFFSET(dai_phan_bo, 3);
            }
            gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += dai_phan_bo*2;
            P_OFFSET(dai_phan_bo*2, 5);

            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width += dai_phan_bo;
            P_OFFSET(dai_phan_bo, 7);

            gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width += dai_phan_bo;
            P_OFFSET(dai_phan_bo, 8);

            gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width += dai_phan_bo;
            P_OFFSET(dai_phan_bo, 14);

            // Works out the remainder from what was really handed out, so the total added always
            // equals b_dai, e.g. 100 - 77 = 23.
            int dai_con_lai = int.Parse(b_dai.ToString()) - dai_phan_bo * 7;
            gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width += dai_con_lai;
            P_OFFSET(dai_con_lai, 12);
        }
        /// <summary>
        /// Moves every UltraCheckEditor whose Text number is greater than b_vtri right by b_dai.
        /// Only direct children of the form are visited. Editors whose Text is not an integer are
        /// skipped by the empty catch.
        /// </summary>
        private void P_OFFSET(int b_dai,int b_vtri)
        {
            foreach(Control ctr in this.Controls)
            {
                if(ctr is UltraCheckEditor)
                {
                    try
                    {
                        int sophay = int.Parse(ctr.Text);
                        
                        if(sophay>b_vtri)
                        {
                            ctr.Left = (ctr.Left + b_dai);
                        }
                    }
                    catch(Exception ex) 
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Same walk as P_OFFSET, but moves the matching editors left by b_dai to close the gap
        /// left by a hidden column.
        /// </summary>
        private void P_OFFSET_LUI(int b_dai, int b_vtri)
        {
            foreach (Control ctr in this.Controls)
            {
                if (ctr is UltraCheckEditor)
                {
                    try
                    {
                        int sophay = int.Parse(ctr.Text);

                        if (sophay > b_vtri)
                        {
                            ctr.Left = (ctr.Left - b_dai);
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
        }

        private void ttoan_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(pt_tt, gr_lke);
        }

        /// <summary>
        /// These CheckedChanged handlers each forward one editor and gr_lke to chon_cot, the same
        /// routine CT_TREO and CT_QT call for whole groups of editors.
        /// </summary>
        private void huyen_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(huyen, gr_lke);
        }

        private void ghi_chu_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ghi_chu, gr_lke);
        }

        private void pt_tt_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(pt_tt, gr_lke);
        }

        /// <summary>
        /// Runs only when the active row has an so_id. For unit 740 and units 180–185, a "C" from
        /// FQL_HOI_Q keeps cod editable; otherwise cod is locked once it holds a value.
        /// CellActivation is set on the whole column, so the state from the last activation lasts
        /// until the next check, and other units leave it unchanged.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            se.se_nsd fs = se.Fse_KTRA();
            if (gr_lke.ActiveRow.Cells["so_id"].Value.ToString() != "")
            {
                if(fs.ma_dvi=="740")
                {

                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                    else
                    {
                        // cod of "0" or blank stays editable; a value such as "150" disables the
                        // column. Both comparisons are always evaluated because & is used.
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
                        else gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;

                    }
                }
                if (fs.ma_dvi == "180" || fs.ma_dvi == "181" || fs.ma_dvi == "182" || fs.ma_dvi == "183" || fs.ma_dvi == "184" || fs.ma_dvi == "185")
                {

                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                    else
                    {
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "" )
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
                        else gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                        // For units 180–185 without the "C" answer, cuoc_chinh and dthu are also
                        // locked, whatever the cod value.
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Activation.Disabled;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.Disabled;
                    }

                }
            }
        }

        private void btn_in_nhieu_Click(object sender, EventArgs e)
        {
            // Passes an empty kind to bill_a5_ttiep, the multi-print path.
            bill_a5_ttiep("");
        }

        private void trang_thai_TextChanged(object sender, EventArgs e)
        {
            // Any change to the status text reapplies the column states through CT_TREO.
            CT_TREO();
        }
        /// <summary>
        /// For "Treo", clears most column editors and disables the vat column. Otherwise, and only
        /// when b_so_id_sdbs is "0", it checks them and enables cuoc_bs, dthu and ma_nt. Any other
        /// case leaves the editors as they are. Either way, the listed editors are then passed to
        /// chon_cot.
        /// </summary>
        private void CT_TREO()
        {
            if (trang_thai.Text == "Treo")
            {
                bill_dtac.Checked = false;
                loai_bp.Checked = false;
                ma_kh.Checked = false;
                phong.Checked = false;
                dchi.Checked = false;
                huyen.Checked = false;
                vung_sau.Checked = false;
                ghi_chu.Checked = false;
                pt_tt.Checked = false;
                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false;
                cod.Checked = false;
                // Nothing in this method re-enables vat when the status leaves "Treo".
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
            }
            else
            {
                if (b_so_id_sdbs == "0")
                {
                    bill_dtac.Checked = true;
                    loai_bp.Checked = true;
                    ma_kh.Checked = true;
                    phong.Checked = true;
                    dchi.Checked = true;
                    huyen.Checked = true;
                    vung_sau.Checked = true;
                    ghi_chu.Checked = true;
                    pt_tt.Checked = true;
                    cuoc_bs.Enabled = true;
                    cuoc_chinh.Checked = true;
                    dthu.Enabled = true;
                    ma_nt.Enabled = true;
                    dien_thoai.Checked = true;
                    ten.Checked = true;
                }
            }
            // Unlike CT_QT's list, this one includes dien_thoai and ten and leaves out vung_sau.
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);            
            chon_cot(cod, gr_lke);
            chon_cot(dien_thoai, gr_lke);
            chon_cot(ten, gr_lke);            
        }
        /// <summary>
        /// For tn_qt "QT", shows bill_dtac and dchi, clears the local and money editors, and
        /// disables vat. ma_nt becomes "USD" only when it is enabled and the unit is outside the
        /// listed codes. Any other tn_qt value restores the standard set of editors and sets ma_nt
        /// to "VND".
        /// </summary>
        private void CT_QT()
        {
            se.se_nsd fs = Cthuvien.se.Fse_KTRA();
            if (tn_qt.Text == "QT")
            {
                bill_dtac.Checked = true;
                dchi.Checked = true;

            
                phong.Checked = false;
                vung_sau.Checked = false;
                huyen.Checked = false;
            
                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;

                if (ma_nt.Enabled)
                {
                    // The listed unit codes keep whatever currency ma_nt already holds.
                    if (fs.ma_dvi == "680" || fs.ma_dvi == "681" || fs.ma_dvi == "682" || fs.ma_dvi == "683" || fs.ma_dvi == "684" || fs.ma_dvi == "685" || fs.ma_dvi == "533" || fs.ma_dvi == "530" || fs.ma_dvi == "531")
                    {

                    }
                    else
                    {
                        ma_nt.Text = "USD";
                    }
                }
            }
            else
            {
                bill_dtac.Checked = true;
                loai_bp.Checked = true;
                ma_kh.Checked = true;
                phong.Checked = true;
                dchi.Checked = true;
                huyen.Checked = true;
                vung_sau.Checked = true;
                ghi_chu.Checked = true;
                pt_tt.Checked = true;
                cuoc_bs.Enabled = true;
                cuoc_chinh.Checked = true;
                dthu.Enabled = true;
                ma_nt.Enabled = true;
                if (ma_nt.Enabled)
                {
                    ma_nt.Text = "VND";
                }
                
            }
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(vung_sau, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);
            chon_cot(cod, gr_lke);
        }
        private void chk_bill_td_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        private void ma_bcuoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When an existing document is being edited, changing the rate table sets cuoc_phat of
            // the first grid row to "-1"; this needs at least one row.
            if (b_so_id_sdbs != "0")
            {
                gr_lke.Rows[0].Cells["cuoc_phat"].Value = "-1";
            }
        }

        private void btn_ktra_bill_Click(object sender, EventArgs e)
        {
        }
        

        /// <summary>
        /// Runs three queries with the same two ids and adds their results in a fixed order: table
        /// 0 is the detail list, 1 and 2 are extra tables. Callers read them by index, so the order
        /// must not change. Company type "560" switches only the first query to its own command.
        /// </summary>
        private DataSet P_CTU_CT(string b_so_id_ctu,string b_so_id)
        {
            DataSet ds = new DataSet();
            object[] goi_dt = new object[] {    //1
                                    b_so_id_ctu,b_so_id                                    
                                    };
            string ma_lenh = "CPN_CTU_CHI_TIET_2_1";
            if (b_kieu_cty == "560")
            {
                ma_lenh = "CPN_CTU_CHI_TIET_2_1_560";
            }
            DataTable dt = dbsql.Fdt_LK_DR(goi_dt, ma_lenh);
            ds.Tables.Add(dt);
            DataTable dt_1 = dbsql.Fdt_LK_DR(goi_dt, "CPN_CTU_CHI_TIET_1_2");
            ds.Tables.Add(dt_1);
            DataTable dt_2 = dbsql.Fdt_LK_DR(goi_dt, "CPN_CTU_CHI_TIET_1_3");
            ds.Tables.Add(dt_2);
            return ds;
        }
        /// <summary>
        /// b_id_ctu "0" takes the document id from gr_ctu's active row and stores it in the
        /// b_so_id_ctu field. When b_so_id_sdbs is not "0" and rows are already loaded, the fetched
        /// data is appended and the header controls are locked. Otherwise, the header fields are
        /// filled from the first row and the session tables are replaced. Both paths then bind,
        /// total, number and reapply column states.
        /// </summary>
        private void KTRA_BILL_SDBS(string b_id_ctu,string b_so_id)
        {
            
            
            try
            {
                se.se_nsd fs = se.Fse_KTRA();
                // Counted before anything is rebound, so it reflects the rows loaded before this
                // call.
                int i_2 = ultraDataSource1.Rows.Count;

                gr_lke.Enabled = true;
                if (b_id_ctu == "0")
                   b_so_id_ctu= gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else
                   b_so_id_ctu = b_id_ctu;

                    DataSet ds = P_CTU_CT(b_so_id_ctu, b_so_id);
                    DataTable dt1 = ds.Tables[1].Copy();
                    // P_DON runs on a copy keyed by "so_cod"; that copy, not the raw table 1, is
                    // what gets stored or appended.
                    bang.P_DON(ref dt1, "so_cod");
                    DataTable dt = ds.Tables[0];
                    

                
                if (b_so_id_sdbs != "0" & i_2 > 0)  
                {
                    
                    try
                    {
                        // Append failures, for example when the target table is null, are
                        // swallowed and loading carries on.
                        if (ds.Tables[1].Rows.Count > 0)
                            bang.P_THEM_HANG(ref se.ket_qua, dt1);
                    }
                    catch { }
                    try
                    {
                        if (ds.Tables[2].Rows.Count > 0)
                            bang.P_THEM_HANG(ref se.dv_gt, ds.Tables[2]);
                    }
                    catch { }
                    if (i_2 > 0)
                    {
                        ngay_nh.Enabled = false;
                        ma_bcuoc.Enabled = false;
                        tui_so.Enabled = false;
                        ma_nt.Enabled = false;
                        tu_dvi.Enabled = false;
                    }
                    // The same three columns are dropped here as in the other branch before dt is
                    // bound.
                    bang.P_BO_COT(ref dt, "gio_nh");
                    bang.P_BO_COT(ref dt, "ma_nt"); //xóa bỏ cột ma_nt
                    bang.P_BO_COT(ref dt, "ma_tke"); //xóa bỏ cột ma_tke
                    bang.bang_ultra(ref ultraDataSource1, dt, 1);
                }
                else
                {
                    // This branch reads dt.Rows[0] directly, so an empty result throws and the
                    // outer catch shows the error.
                    string ok = dt.Rows[0]["ten_ctu"].ToString();
                    tui_so.Value = chuyen.OBJ_N(dt.Rows[0]["tui_so"]);
                    tinh_gui.Text = dt.Rows[0]["ma_dvi_htai"].ToString();
                    // A vat of "0" turns chk_vat on only for units 150, 170, 171 and 720; any
                    // other vat value turns it on; unit 640 always ends checked.
                    if (dt.Rows[0]["vat"].ToString() == "0")
                    {
                        if (fs.ma_dvi == "150" || fs.ma_dvi == "170" || fs.ma_dvi == "171" || fs.ma_dvi == "720")
                        {
                            chk_vat.Checked = true;
                        }
                        else
                        {
                            chk_vat.Checked = false;
                        }
                        
                    }
                    else chk_vat.Checked = true;
                    if (fs.ma_dvi == "640")
                        chk_vat.Checked = true;
                    try
                    {
                        // Cleared first so that, when the new tables are empty, the old rows are
                        // not left behind.
                        se.ket_qua.Rows.Clear();
                    }
                    catch { }
                    try
                    {
                        se.dv_gt.Rows.Clear();
                    }
                    catch { }
                    if (ds.Tables[1].Rows.Count > 0)
                        se.ket_qua = dt1.Copy();
                    if (ds.Tables[2].Rows.Count > 0)
                        se.dv_gt = ds.Tables[2].Copy();
                    if (lenh.FQL_KTRA("giao_nhan") == "C")
                    {
                        nguoi_nhan.SelectedValue = dt.Rows[0]["ng_nhan"].ToString();
                    }
                    try
                    {
                        string ma_nt_1 = dt.Rows[0]["ma_nt"].ToString();
                        
                        ma_nt.Text = ma_nt_1;
                        // A two-character ma_tinh marks the document as "QT" and keeps its stored
                        // currency; anything else forces "VND".
                        if (dt.Rows[0]["ma_tinh"].ToString().Length == 2)
                        {
                            tn_qt.Text = "QT";

                        }
                        else
                        {
                            ma_nt.Text = "VND";
                        }                                               
                    }
                    catch { }
                    try
                    {
                        knoi.SelectedValue = dt.Rows[0]["knoi"].ToString();
                    }
                    catch {}
                    try
                    {
                        // A blank stored time is replaced with the current time in "HH:mm".
                        gio_nh.Text = dt.Rows[0]["gio_nh"].ToString();
                        if (gio_nh.Text.ToString() == "")
                        {
                            gio_nh.Text = System.DateTime.Now.ToString("HH:mm");
                        }
                    }
                    catch
                    {
                        gio_nh.Text = System.DateTime.Now.ToString("hh:mm");
                    }
                    // These columns are removed only after their values have been copied into the
                    // header controls above.
                    bang.P_BO_COT(ref dt, "gio_nh"); //xóa bỏ cột gio_nh
                    bang.P_BO_COT(ref dt, "ma_nt"); //xóa bỏ cột ma_nt
                    bang.P_BO_COT(ref dt, "ma_tke"); //xóa bỏ cột ma_tke
                    lbl_nsd.Text = "NSD " + chuyen.OBJ_S(dt.Rows[0]["nsd"]);
                    if (ma_nt.Text == "USD")
                    {
                        // Two decimal places for unit 231 and four for the others, applied to the
                        // six money columns when the currency is USD.
                        string format_2 = "###.###.###";
                        if (fs.ma_dvi == "231")
                            format_2 += ".##";
                        else 
                            format_2 += ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = format_2;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = format_2;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = format_2;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = format_2;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = format_2;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = format_2;
                    }
                    ten_ctu.Text = ok;
                    bang.bang_ultra(ref ultraDataSource1, dt);
                    if (trang_thai.Text != "Treo")
                    {
                        // gr_sua is skipped for "Treo" documents, whose editors CT_TREO clears.
                        gr_sua(gr_lke);
                    }
                    ma_bcuoc.SelectedValue = dt.Rows[0]["bang_cuoc"].ToString();
                   
                    // A value shaped yyyyMMdd is rearranged to ddMMyyyy for ngay_nh; it must have
                    // at least eight characters.
                    string ngay_tu_sdbs = dt.Rows[0]["ngay_ht"].ToString();
                    ngay_nh.Text = ngay_tu_sdbs.Substring(6,2)+ngay_tu_sdbs.Substring(4, 2)+ngay_tu_sdbs.Substring(0,4);
                    se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                }
                // Both branches rebind here, then recompute totals and row numbers in that order.
                gr_lke.DataSource = ultraDataSource1;
                //tong bang ke
                chung_tu_tong(gr_lke);
                grid2.P_DAT_STT(gr_lke);
                // Reapplied after binding because the grid's columns come from the freshly bound
                // data.
                CT_TREO();
                if(fs.ma_dvi=="520")
                {
                    AN_HIEN_520();
                }
                if (fs.ma_dvi == "740" || fs.ma_dvi == "741")
                {
                    AN_HIEN_740();
                }
            }
            catch (Exception ex)
            {
                // Any failure in the load shows the full exception text and leaves the form as far
                // as it got.
                MessageBox.Show(ex.ToString());

            }

            
        }

        private void so_hieu_Leave(object sender, EventArgs e)
        {
            // Only while editing an existing document with b_so_hieu_enter at "1": focus goes back
            // to so_hieu once, and the flag reset lets the next Leave pass through.
            if (b_so_id_sdbs != "0")
            {
                if (b_so_hieu_enter == "1")
                {
                    so_hieu.Focus();
                    b_so_hieu_enter = "0";
                }
            }
        }

        private void kluong_qd_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(kluong_qd, gr_lke);
        }

        private void ng_nhan_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ng_nhan, gr_lke);
        }

        private void ng_phat_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ng_phat, gr_lke);
        }
        #endregion

    }
}
