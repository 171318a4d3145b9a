/*
 * Lays out and fills the item grid `gr_lke` of a transaction form, and gathers receipt PDFs.
 * `gr_lke_InitializeLayout` reads a server column setup. Hiding a column also hides the checkbox
 * whose name matches its key, and gives the freed width to other columns through `P_PBO`.
 * `P_OFFSET` and `P_OFFSET_LUI` then shift the checkboxes whose `Text` holds a position number, so
 * they stay lined up with the columns. `CT_TREO` and `CT_QT` set checkboxes from the status and
 * from the `tn_qt` flag, then reapply them through `chon_cot`. `KTRA_BILL_SDBS` loads a voucher's
 * three tables from `P_CTU_CT`, fills the header controls and the shared `se.ket_qua` and
 * `se.dv_gt` tables, and binds `ultraDataSource1`; the field `b_so_id_sdbs` being "0" or not
 * decides between replacing and appending.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad_moi : fnhap
    {
        /// <summary>
        /// Builds one PDF path for each row that `CPN_PHIEU_THU_DS` returns for the selected grid
        /// rows. Only when `b_kieu` is "X" does it merge those files into `C:\PDF\bill_ghep.pdf`
        /// and open the result. For any other `b_kieu`, the method only asks for a printer and
        /// stores its name in `b_ma_dvi`.
        /// </summary>
        private void bill_ghep_pdf(string b_kieu)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            DataSet b_dset = new DataSet();
            DataTable b_tso = new DataTable();
            DataTable b_ct = new DataTable();
            DataTable b_ctu = new DataTable();
            DataTable b_sdbs = new DataTable();
            DataTable b_ngphat = new DataTable();
            DataTable b_dt = new DataTable();
            List<string> b_pdf = new List<string>();

            string b_ma_dvi = "";
            string b_in_pdf = "C";
            string b_in_bt = "K";

            b_in_pdf = "C";
            b_in_bt = "C";
            // The printer dialog is shown only when `b_kieu` is not "X". If the user cancels,
            // `b_ma_dvi` stays empty.
            if (b_kieu != "X")
            {
                printDialog1.Document = printDocument1;
                DialogResult result = printDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    b_ma_dvi = printDocument1.PrinterSettings.PrinterName;
                }
            }

            // `c_ci` gets its rows from `grid2.P_THEM_CHON`. The loop below reads `c_ci.Rows[i]`
            // at the same index as the procedure's result rows, so `c_ci` must have at least as
            // many rows as `c_ngphat`, in matching order.
            DataTable c_ci = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref c_ci, gr_lke);
            string b_sohd = so_in.Value.ToString();
            // The message does not return, so the method goes on with an empty table.
            if (c_ci.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            DataTable c_tso = c_ci.Copy();

            bang.P_BO_COT(ref c_tso, new string[] { "so_id" }, 1);
            c_tso.TableName = "bp";
            // The selected rows, without `so_id`, are sent to the stored procedure as one XML
            // string, not as separate parameters.
            string c_bp = bang.bang_xml(c_tso);

            object[] pas = new object[] { c_bp };
            string pat = "CPN_PHIEU_THU_DS";
            DataTable c_ngphat = dbsql.Fdt_LKE(pas, pat);

            c_ngphat.TableName = "TSO";
            string b_cpn = "phieu_thu";
            // If the lookup fails or returns no rows, `b_cpn` keeps the default "phieu_thu", which
            // becomes the file-name prefix.
            try
            {
                DataTable b_db = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                b_cpn = b_db.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }
            // `tg1` is the folder name under `C:\PDF` shared by all paths built in this call.
            string tg1 = DateTime.Now.ToString("HHMMss");

            CrystalDecisions.CrystalReports.Engine.ReportDocument bo_cry = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
            // The progress bar is reset on every pass, with `Maximum` set to the row count and
            // `Value` set to the current index.
            for (int i = 0; i < c_ngphat.Rows.Count; i++)
            {
                progressBar1.Visible = true;
                progressBar1.Maximum = c_ngphat.Rows.Count;
                progressBar1.Step = 1;
                progressBar1.Value = i;
                string bi_hieu = c_ngphat.Rows[i]["so_hieu"].ToString();
                string b_so = c_ci.Rows[i]["so_id"].ToString();

                b_ct = c_ngphat.Clone();
                DataRow new_row = c_ngphat.Rows[i];

                b_ct.Rows.Add(new_row.ItemArray);
                b_ct.TableName = "TSO";
                DataSet b_dset1 = new DataSet();
                b_dset1.Tables.Add(b_ct.Copy());

                // For example, with `b_cpn` "phieu_thu" and a `so_hieu` of "A1", the entry is
                // `C:\PDF\<tg1>\phieu_thu_ghep_A1.pdf`. Only the path is recorded here.
                b_pdf.Add("C:\\PDF\\" + tg1 + "\\" + b_cpn + "_ghep_" + bi_hieu + ".pdf");
            }
            progressBar1.Visible = false;
            progressBar1.Value = 0;
            // `b_in_pdf` and `b_in_bt` are both "C" by this point, so this block runs exactly when
            // `b_kieu` is "X".
            if (b_in_pdf == "C" & b_kieu == "X")
            {
                if (b_in_bt == "C")
                {
                    Cthuvien.lenh.ghep_PDF(b_pdf, "C:\\PDF\\bill_ghep.pdf", "A5", "khac");
                }
                // Inside this block `b_kieu` is already "X", so the merged file is opened through
                // the shell's default handler.
                if (b_kieu == "X")
                {
                    System.Diagnostics.Process.Start("C:\\PDF\\bill_ghep.pdf");
                }
                else
                {
                    Cthuvien.lenh.PrintPDF("C:\\PDF\\bill_ghep.pdf", b_ma_dvi);
                }

            }

        }


        /// <summary>
        /// Applies the server column setup to `gr_lke` each time its layout is initialized. Any
        /// exception ends the whole loop, and the remaining columns keep their designer settings.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            e.Layout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.All;

            object[] pas = new object[] { "giao_dich", "gr_lke" };
            // Each row of the setup table gives a column key (`ma_cot`), a hidden flag (`an`,
            // compared as the text "false") and a caption (`ten_cot`). Every setup row is checked
            // against every column, so duplicate keys are all applied, with the last one winning.
            DataTable b_dt = dbsql.Fdt_LKE(pas, "CPN_CAU_HINH_GRID");

            try
            {
                foreach (UltraGridColumn bo_cot in e.Layout.Bands[0].Columns.All)
                {
                    for (int i = 0; i < b_dt.Rows.Count; i++)
                    {
                        if (bo_cot.Key == b_dt.Rows[i]["ma_cot"].ToString())
                        {
                            if (b_dt.Rows[i]["an"].ToString() == "false")
                            {
                                bo_cot.Hidden = false;
                                bo_cot.Header.Caption = b_dt.Rows[i]["ten_cot"].ToString();
                            }
                            else
                            {
                                // A hidden column's checkbox is looked up by the column key,
                                // searching child containers too. This relies on each checkbox
                                // sharing its column's name.
                                bo_cot.Hidden = true;
                                
                                Control[] b_idtu = this.Controls.Find(bo_cot.Key, true);

                                // When `phong` is hidden, its width is split in half between
                                // `ten_kh` and `dchi` (an odd width loses one unit). `b_idtu[0]`
                                // is read without a length check, so a missing control throws into
                                // the outer catch.
                                if (bo_cot.Key == "phong")
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width += bo_cot.Width / 2;
                                    gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += bo_cot.Width / 2;
                                    b_idtu[0].Visible = false;
                                }
                                else
                                {
                                    // `cuoc_phat` is only hidden: no width is passed on and no
                                    // checkbox moves.
                                    if (bo_cot.Key != "cuoc_phat")
                                    {
                                        // When `ng_phat` is hidden, `dchi` takes its full width
                                        // and the checkboxes are not shifted.
                                        if (bo_cot.Key == "ng_phat")
                                        {
                                            gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += bo_cot.Width;
                                            b_idtu[0].Visible = false;
                                        }
                                        else
                                        {
                                            if (b_idtu != null && b_idtu.Length > 0)
                                            {
                                                b_idtu[0].Visible = false;
                                                try
                                                {
                                                    // The checkbox `Text` holds its position index.
                                                    // Checkboxes with a higher index move left by the
                                                    // column width. If the `Text` is not an integer, the
                                                    // parse throws and nothing moves.
                                                    int b_vtri = int.Parse(b_idtu[0].Text);
                                                    P_OFFSET_LUI((int)(bo_cot.Width), b_vtri);
                                                }
                                                catch
                                                {

                                                }
                                                
                                            }
                                            else
                                            {
                                                // With no matching checkbox, the shift uses position
                                                // 10 as the threshold. The surrounding branch
                                                // already excludes `ng_phat`, so this test is always
                                                // true here.
                                                if (bo_cot.Key != "ng_phat")
                                                {
                                                    P_OFFSET_LUI((int)(bo_cot.Width), 10);
                                                }    
                                            }
                                            // The hidden column's width is then added back to
                                            // other columns, which moves the checkboxes right
                                            // again.
                                            P_PBO(bo_cot.Width);

                                        }
                                    }



                                }

                            }

                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Spreads `b_dai` pixels over several columns in ninths and moves the position-numbered
        /// checkboxes after each one. `b_dai` must be a whole number, because it is parsed as an
        /// int below.
        /// </summary>
        private void P_PBO(double b_dai)
        {
            // One share is `b_dai` / 9 rounded. For `b_dai` = 100, `b_dai1` = round(11.11) = 11.
            int b_dai1 = int.Parse(Math.Round(b_dai / 9).ToString());

            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width += b_dai1;
            P_OFFSET(b_dai1, 2);

            // The `phong` checkbox is made invisible when its column is hidden, so its visibility
            // decides whether `phong` or `dchi` takes this share.
            if (this.phong.Visible)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width += b_dai1;
                P_OFFSET(b_dai1, 3);
            }
            else
            {
                gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += b_dai1;
                P_OFFSET(b_dai1, 3);
            }
            // `dchi` always gets two more shares, and each later column one share. That makes
            // seven shares in total before `ghi_chu`.
            gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += b_dai1 * 2;
            P_OFFSET(b_dai1 * 2, 5);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width += b_dai1;
            P_OFFSET(b_dai1, 7);
            gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width += b_dai1;
            P_OFFSET(b_dai1, 8);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width += b_dai1;
            P_OFFSET(b_dai1, 14);
            // `ghi_chu` takes whatever is left, so the widths added always sum to `b_dai`. With
            // 100: 7 × 11 = 77, so `ghi_chu` gets 23.
            int b_dai2 = int.Parse(b_dai.ToString()) - b_dai1 * 7;
            gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width += b_dai2;
            P_OFFSET(b_dai2, 12);
        }

        /// <summary>
        /// Moves right by `b_dai` every `UltraCheckEditor` directly on the form whose `Text` parses
        /// to an index greater than `b_vtri`. Checkboxes inside child containers are not visited.
        /// </summary>
        private void P_OFFSET(int b_dai, int b_vtri)
        {

            foreach (Control bo_control in this.Controls)
            {
                if (bo_control is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                {
                    try
                    {
                        // A non-numeric `Text` throws here, and the catch leaves that control in
                        // place.
                        int b_vtri1 = int.Parse(bo_control.Text);

                        if (b_vtri1 > b_vtri)
                        {
                            bo_control.Left += b_dai;
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }

        }

        /// <summary>
        /// Mirror of `P_OFFSET`: same selection rule, but it moves the checkboxes left by `b_dai`.
        /// </summary>
        private void P_OFFSET_LUI(int b_dai, int b_vtri)
        {
            foreach (Control bo_control in this.Controls)
            {
                if (bo_control is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                {
                    try
                    {
                        int b_vtri1 = int.Parse(bo_control.Text);

                        if (b_vtri1 > b_vtri)
                        {
                            bo_control.Left -= b_dai;
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }

        }

        /// <summary>
        /// Passes the `pt_tt` checkbox, as `pt_tt_CheckedChanged` does, so both handlers give the
        /// same result.
        /// </summary>
        private void ttoan_CheckedChanged(object sender, System.EventArgs e)
        {
            chon_cot(pt_tt, gr_lke);

        }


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
        /// Sets the editability of whole columns from the active row's values. The setting then
        /// holds for every row until the next activation changes it.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            // Rows whose `so_id` is empty skip all these rules.
            if (gr_lke.ActiveRow.Cells["so_id"].Value.ToString() != "")
            {
                if (b_nsd.ma_dvi == "740")
                {
                    // A "C" answer from `FQL_HOI_Q` makes `cod` editable whatever its value.
                    if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;

                    }
                    else
                    {

                        // Otherwise a `cod` that is neither "0" nor blank locks the column, for
                        // example a value of 50000. A value of "0" or an empty cell leaves it
                        // editable.
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
                        else
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                }
                // Units 180 to 185 use the same `cod` rule as unit 740.
                if (b_nsd.ma_dvi == "180" | b_nsd.ma_dvi == "181" | b_nsd.ma_dvi == "182" | b_nsd.ma_dvi == "183" | b_nsd.ma_dvi == "184" | b_nsd.ma_dvi == "185")
                {
                    if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;

                    }
                    else
                    {

                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
                        else
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                        // In this branch `cuoc_chinh` and `dthu` are also disabled, and nothing in
                        // this method enables them again.
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Activation.Disabled;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.Disabled;


                    }
                }
            }
        }

        private void btn_in_nhieu_Click(object sender, EventArgs e)
        {
            bill_a5_ttiep("");

        }

        private void trang_thai_TextChanged(object sender, EventArgs e)
        {
            CT_TREO();
        }

        /// <summary>
        /// Sets the column checkboxes from the status text, then pushes every listed checkbox to
        /// `gr_lke` through `chon_cot`. It runs on every `trang_thai` text change and at the end of
        /// `KTRA_BILL_SDBS`.
        /// </summary>
        private void CT_TREO()
        {
            
            // The status "Treo" unchecks the column checkboxes and locks the `vat` column.
            if (this.trang_thai.Text == "Treo")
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
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
            }
            else
            {
                // Outside "Treo", the checkboxes are reset only when `b_so_id_sdbs` is "0".
                // Otherwise the user's current choices are kept and only reapplied below.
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
            // The checkboxes are reapplied in both cases, including any the branches above left
            // untouched.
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
        /// Sets the checkboxes and currency from `tn_qt`. The value "QT" takes one set of choices
        /// and any other text the other, then the list is reapplied through `chon_cot`.
        /// </summary>
        private void CT_QT()
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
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
                if (ma_nt.Enabled == true)
                {

                    // For these units the currency is left as it is. All other units switch to
                    // USD, and only while `ma_nt` is enabled.
                    if (b_nsd.ma_dvi == "680" | b_nsd.ma_dvi == "681" | b_nsd.ma_dvi == "682" | b_nsd.ma_dvi == "683" | b_nsd.ma_dvi == "684" | b_nsd.ma_dvi == "685" | b_nsd.ma_dvi == "533" | b_nsd.ma_dvi == "530" || b_nsd.ma_dvi == "531")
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
                // `ma_nt` was enabled on the line above, so VND is always set in this branch.
                if (ma_nt.Enabled == true)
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

        /// <summary>
        /// When `b_so_id_sdbs` is not "0", changing the rate table writes "-1" into `cuoc_phat` of
        /// the first grid row. The grid must have at least one row here.
        /// </summary>
        private void ma_bcuoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (b_so_id_sdbs != "0")
            {
                gr_lke.Rows[0].Cells["cuoc_phat"].Value = "-1";
            }
        }

        private void btn_ktra_bill_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs three detail queries with the same voucher and item ids and returns them in a fixed
        /// order. `KTRA_BILL_SDBS` reads them by index: 0 for detail, 1 and 2 for the tables copied
        /// into `se.ket_qua` and `se.dv_gt`.
        /// </summary>
        private DataSet P_CTU_CT(string b_so_id_ctu, string b_so_id)
        {
            DataSet b_set = new DataSet();
            object[] ps1 = new object[]{b_so_id_ctu, b_so_id};


            // Company type "560" uses its own procedure for the main detail table. The other two
            // queries are the same for all types.
            string b_cpn = "CPN_CTU_CHI_TIET_2_1";
            if (b_kieu_cty == "560")
            {
                b_cpn = "CPN_CTU_CHI_TIET_2_1_560";
            }

            DataTable b_dt = dbsql.Fdt_LKE(ps1, b_cpn);
            b_dt.TableName = "b_dt";
            b_set.Tables.Add(b_dt.Copy());


            DataTable b_dt1 = dbsql.Fdt_LKE(ps1, "CPN_CTU_CHI_TIET_1_2");
            b_dt.TableName = "b_dt1";
            b_set.Tables.Add(b_dt1.Copy());

            DataTable b_dt2 = dbsql.Fdt_LKE(ps1, "CPN_CTU_CHI_TIET_1_3");
            b_dt2.TableName = "b_dt2";
            b_set.Tables.Add(b_dt2.Copy());

            return b_set;
        }

        /// <summary>
        /// Loads a voucher into the form. `b_id_ctu` of "0" means the voucher id is taken from the
        /// active row of `gr_ctu`, and the chosen id is kept in the field `b_so_id_ctu`. Any
        /// exception is shown in full in a message box.
        /// </summary>
        private void KTRA_BILL_SDBS(string b_id_ctu, string b_so_id)
        {
            try
            {
                se.se_nsd b_nsd = se.Fse_KTRA();
                // The row count is taken before anything is rebound. With `b_so_id_sdbs` other
                // than "0", it decides whether this call appends or starts over.
                int b_dong = ultraDataSource1.Rows.Count;
                gr_lke.Enabled = true;
                if (b_id_ctu == "0")
                    b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else
                    b_so_id_ctu = b_id_ctu;
                DataSet b_set = P_CTU_CT(b_so_id_ctu, b_so_id);

                // A copy of table 1 is passed to `bang.P_DON`, so the dataset's own table 1 is
                // left as fetched.
                DataTable b_dtdv = b_set.Tables[1].Copy();
                bang.P_DON(ref b_dtdv, "so_cod");
                DataTable b_dtct = b_set.Tables[0];

                    // The append path runs only when `b_so_id_sdbs` is not "0" and the grid
                    // already holds rows. Every other case goes to the full load below.
                    if (b_so_id_sdbs != "0" & b_dong > 0)
                {
                    try
                    {
                        // New rows are added to the shared tables. A failure, such as a table not
                        // yet created, is ignored.
                        if (b_set.Tables[1].Rows.Count > 0) bang.P_THEM_HANG(ref se.ket_qua, b_dtdv);
                    }
                    catch
                    {

                    }
                    try
                    {
                        if (b_set.Tables[2].Rows.Count > 0) bang.P_THEM_HANG(ref se.dv_gt, b_set.Tables[2]);
                    }
                    catch
                    {

                    }

                    // With rows already loaded, the header fields are locked so the appended items
                    // share the first voucher's date, rate table, bag, currency and source unit.
                    if (b_dong > 0)
                    {
                        ngay_nh.Enabled = false;
                        ma_bcuoc.Enabled = false;
                        tui_so.Enabled = false;
                        ma_nt.Enabled = false;
                        tu_dvi.Enabled = false;
                    }
                    bang.P_BO_COT(ref b_dtct, "gio_nh");
                    bang.P_BO_COT(ref b_dtct, "ma_nt");
                    bang.P_BO_COT(ref b_dtct, "ma_tke");
                    bang.bang_ultra(ref ultraDataSource1, b_dtct, 1);
                    


                }
                else
                {
                    // Full load: the header controls are filled from the first detail row, so the
                    // detail table must have at least one row.
                    string b_ten_ctu = b_dtct.Rows[0]["ten_ctu"].ToString();

                    tui_so.Value = chuyen.OBJ_N(b_dtct.Rows[0]["tui_so"]);
                    this.tinh_gui.Text = b_dtct.Rows[0]["ma_dvi_htai"].ToString();

                    // A stored `vat` of "0" leaves the VAT box checked only for units 150, 170,
                    // 171 and 720. Any other stored value checks it. Unit 640 is then checked in
                    // every case.
                    if (b_dtct.Rows[0]["vat"].ToString() == "0")
                    {
                        if (b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "171" || b_nsd.ma_dvi == "720")
                        {
                            chk_vat.Checked = true;
                        }
                        else
                        {
                            chk_vat.Checked = false;
                        }
                    }
                    else
                        chk_vat.Checked = true;

                    if (b_nsd.ma_dvi == "640")
                        chk_vat.Checked = true;

                    // The shared tables are emptied first. They are replaced only when the new
                    // tables have rows, so an empty result leaves them empty rather than stale.
                    try
                    {
                        se.ket_qua.Rows.Clear();
                    }
                    catch
                    {

                    }
                    try
                    {
                        se.dv_gt.Rows.Clear();
                    }
                    catch
                    {

                    }
                    if (b_set.Tables[1].Rows.Count > 0) se.ket_qua = b_dtdv.Copy();
                    if (b_set.Tables[2].Rows.Count > 0) se.dv_gt = b_set.Tables[2].Copy();

                    if (Cthuvien.lenh.FQL_KTRA("giao_nhan") == "C")
                    {
                        nguoi_nhan.SelectedValue = b_dtct.Rows[0]["ng_nhan"].ToString();
                    }
                    try
                    {
                        string b_ma_nt = b_dtct.Rows[0]["ma_nt"].ToString();

                        ma_nt.Text = b_ma_nt;
                        // A two-character `ma_tinh` marks the voucher "QT" and keeps its stored
                        // currency. Any other length forces VND.
                        if (b_dtct.Rows[0]["ma_tinh"].ToString().Length == 2)
                        {
                            tn_qt.Text = "QT";
                        }
                        else
                        {
                            ma_nt.Text = "VND";
                        }
                    }
                    catch
                    {

                    }
                    try
                    {
                        knoi.SelectedValue = b_dtct.Rows[0]["knoi"].ToString();
                    }
                    catch
                    {

                    }
                    // An empty or unreadable stored time falls back to the current time as HH:mm.
                    try
                    {
                        this.gio_nh.Text = b_dtct.Rows[0]["gio_nh"].ToString();
                        if (this.gio_nh.Text.ToString() == "")
                        {
                            gio_nh.Text = System.DateTime.Now.ToString("HH:mm");
                        }
                    }
                    catch
                    {
                        gio_nh.Text = System.DateTime.Now.ToString("HH:mm");
                    }

                    // These columns are dropped only after `gio_nh` and `ma_nt` have been read
                    // from them above, because the grid data must not contain them.
                    bang.P_BO_COT(ref b_dtct, "gio_nh");
                    bang.P_BO_COT(ref b_dtct, "ma_nt");
                    bang.P_BO_COT(ref b_dtct, "ma_tke");
                    lbl_nsd.Text = "NSD " + chuyen.OBJ_S(b_dtct.Rows[0]["nsd"]);
                    if (ma_nt.Text == "USD")
                    {
                        // USD amounts get a thousands mask with two decimals for unit 231 and four
                        // for all others. This applies to the six amount columns listed.
                        string bo_dinh_dang = "###.###.###";
                        if (b_nsd.ma_dvi == "231")
                            bo_dinh_dang += ".##";
                        else
                            bo_dinh_dang += ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = bo_dinh_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = bo_dinh_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = bo_dinh_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = bo_dinh_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = bo_dinh_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = bo_dinh_dang;
                    }
                    ten_ctu.Text = b_ten_ctu;
                    bang.bang_ultra(ref ultraDataSource1, b_dtct);
                    if (this.trang_thai.Text != "Treo")
                    {
                        // Edit settings from `gr_sua` are applied only when the status is not
                        // "Treo".
                        gr_sua(gr_lke);
                    }
                    ma_bcuoc.SelectedValue = b_dtct.Rows[0]["bang_cuoc"].ToString();
                    string b_ngay_ht = b_dtct.Rows[0]["ngay_ht"].ToString();
                    // `ngay_ht` is read as yyyyMMdd and reordered to ddMMyyyy, so "YYYYMMDD"
                    // digits become "DDMMYYYY". A value shorter than 8 characters throws into the
                    // outer catch.
                    ngay_nh.Text = b_ngay_ht.Substring(6, 2) + b_ngay_ht.Substring(4, 2) + b_ngay_ht.Substring(0, 4);
                    se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                }
                // Both paths end here. The grid is rebound and totals and row numbers are
                // refreshed, then `CT_TREO` reapplies column visibility for the loaded data.
                gr_lke.DataSource = ultraDataSource1;
                chung_tu_tong(gr_lke);
                grid2.P_DAT_STT(gr_lke);
                CT_TREO();
                // Units 520, 740 and 741 then apply their own column rules on top.
                if (b_nsd.ma_dvi == "520")
                {
                    AN_HIEN_520();
                }
                if ( b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741")
                {
                    AN_HIEN_740();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }

        /// <summary>
        /// When `b_so_id_sdbs` is not "0" and `b_so_hieu_enter` is "1", focus returns to `so_hieu`
        /// once. The flag is reset to "0", so the next leave goes through.
        /// </summary>
        private void so_hieu_Leave(object sender, EventArgs e)
        {
           
            if (b_so_id_sdbs != "0")
            {
                if (b_so_hieu_enter == "1")
                {
                    so_hieu.Focus();
                    b_so_hieu_enter = "0";
                }
            }
        }

        /// <summary>
        /// Each checkbox carries the name of the column it toggles, the same match
        /// `gr_lke_InitializeLayout` uses to find it.
        /// </summary>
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

    }
}
