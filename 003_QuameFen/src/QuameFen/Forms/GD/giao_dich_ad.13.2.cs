/*
 * Holds part of the receipt-entry form: batch printing of selected receipts, seeding accounting
 * indicators for some unit codes, grid layout from a stored column table, per-unit rules that lock
 * charge cells, and switching the grid between QT and domestic mode. Each method reads the current
 * session through se.Fse_KTRA and branches on its unit code ma_dvi. The grid gr_lke is the shared
 * surface: its selection drives printing, and its columns are shown, hidden, resized or locked by
 * the rest. The checkboxes named after grid columns hold the wanted visibility, and chon_cot
 * applies each one to gr_lke.
 */
using System;






using System.Collections.Generic;
using System.Windows.Forms;
using Cthuvien;
using System.Data;
using System.Linq;

using Excel = Infragistics.Documents.Excel;

using System.Net.Security;

using System.Security.Cryptography.X509Certificates;


namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad : fnhap
    {
        /// <summary>
        /// Prints or previews the selected receipts two per report. b_kieu "xem" opens a preview;
        /// any other value sends the report straight to print. Each pair is loaded from
        /// CPN_PHIEU_THU and merged into one table before the report is built.
        /// </summary>
        void bill_ghep(string b_kieu)
        {
            se.se_nsd nsd = new se.se_nsd(); nsd = se.Fse_KTRA(); var ds = new DataSet();
            DataTable dt = new DataTable(); DataTable dt_1 = new DataTable(); DataTable dt_s = new DataTable();
            string b_tenPrinter = "";
            printDialog1.Document = printDocument1;
            if (printDialog1.ShowDialog() == DialogResult.OK) b_tenPrinter = printDocument1.PrinterSettings.PrinterName;
            // dt_so_id gets gr_lke's column structure and then the chosen rows, so each row
            // carries the so_id of one selected item.
            DataTable dt_so_id = grid2.Fdt_CTRUC_BANG(gr_lke); grid2.P_THEM_CHON(ref dt_so_id, gr_lke);
            string b_sophieu = so_in.Value.ToString();

            // With no selection the message shows, and the while condition is false at once, so
            // nothing prints.
            if (dt_so_id.Rows.Count == 0) MessageBox.Show("Chưa chọn bưu phẩm!"); int b_tt = 0;
            while (b_tt < dt_so_id.Rows.Count)
            {
                try
                {
                    string b_so_id = dt_so_id.Rows[b_tt]["so_id"].ToString(); object[] plke = { b_so_id };
                    dt = dbsql.Fdt_LKE(plke, "CPN_PHIEU_THU");
                    // Pairs rows by index. With 3 rows, the pass at b_tt=0 takes rows 0 and 1 and
                    // moves b_tt to 1, and the b_tt++ at the end makes it 2. The pass at 2 finds
                    // no row 3 and takes the else branch.
                    if (b_tt + 1 < dt_so_id.Rows.Count)
                    {
                        string b_so_id_1 = dt_so_id.Rows[b_tt + 1]["so_id"].ToString(); object[] plke_1 = { b_so_id_1 };
                        dt_1 = dbsql.Fdt_LKE(plke_1, "CPN_PHIEU_THU");
                        // Adds the suffix _1 to the second receipt's columns so they stay apart
                        // from the first receipt's columns once both sit in dt. The loop uses dt's
                        // column count, which matches because both tables come from the same
                        // query.
                        for (int vv = 0; vv < dt.Columns.Count; vv++) bang.P_DOI_TENCOL(ref dt_1, dt_1.Columns[vv].ColumnName.ToString(), dt_1.Columns[vv].ColumnName.ToString() + "_1");
                        b_tt += 1;
                        bang.P_THEM_COL(ref dt, dt_1, 0);
                    }
                    else
                    {
                        // An odd last item is paired with itself: the same so_id is loaded again
                        // as the second half.
                        string b_so_id_1 = dt_so_id.Rows[b_tt]["so_id"].ToString(); object[] plke_1 = { b_so_id_1 };
                        dt_1 = dbsql.Fdt_LKE(plke_1, "CPN_PHIEU_THU");
                        for (int vv = 0; vv < dt.Columns.Count; vv++) bang.P_DOI_TENCOL(ref dt_1, dt_1.Columns[vv].ColumnName.ToString(), dt_1.Columns[vv].ColumnName.ToString() + "_1");
                        b_tt += 1;
                        bang.P_THEM_COL(ref dt, dt_1, 0);
                    }

                    // The report reads the merged row from a copy of dt named TSO inside a fresh
                    // DataSet.
                    dt.TableName = "TSO"; var ds_1 = new DataSet(); ds_1.Tables.Add(dt.Copy());
                    string ba_ri = "phieu_thu_490";
                    if (nsd.ma_dvi == "490") ba_ri = "phieu_thu_490";
                    if (nsd.ma_dvi == "740") ba_ri = "phieu_thu_740";
                    if (nsd.ma_dvi == "741") ba_ri = "phieu_thu_741";
                    try
                    {
                        // When PBP_KIEU_BC has a row for PHIEU_THU_2, its ten_bc replaces the
                        // unit-based report name. If the lookup fails or returns no rows, the name
                        // chosen above stays in place.
                        DataTable dr1 = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC"); ba_ri = dr1.Rows[0]["ten_bc"].ToString();
                    }
                    catch { }
                    // The third argument to BC_KT is "" for preview, and "1" with no Show call for
                    // direct printing.
                    if (b_kieu == "xem") { BC_KT f = new BC_KT(ds_1, ba_ri + ".rpt", ""); f.Show(); }
                    //  Đẩy lệnh in luôn
                    else { BC_KT f = new BC_KT(ds_1, ba_ri + ".rpt", "1"); }
                }
                catch (Exception ex) { }
                // This second increment moves past the pair's second row. Because the catch above
                // is empty, a failure in one pair skips only that pair.
                b_tt++;
            }
        }



        //Đồng bộ chỉ tiêu TK
        public void P_CHTIEU(string b_kieu_cty)
        {
            // Units 530, 531 and 533 get ten indicators and units 560 get four, each inserted
            // through lenh.Exec into TK/CTIEU_KTOAN_TD. Other unit codes do nothing.
            if (b_kieu_cty == "530" || b_kieu_cty == "533" || b_kieu_cty == "531")
            {
                try
                {
                    string[] ma_khoan_muc = new string[10];
                    string[] ma_tk = new string[10];
                    string[] ma_tk_nh = new string[10];
                    ma_khoan_muc[0] = "NoNK";
                    ma_khoan_muc[1] = "TDuaNK";
                    ma_khoan_muc[2] = "PVKG";
                    ma_khoan_muc[3] = "VVKB";
                    ma_khoan_muc[4] = "QDG";
                    ma_khoan_muc[5] = "LĐPH";
                    ma_khoan_muc[6] = "HH";
                    ma_khoan_muc[7] = "TN";
                    ma_khoan_muc[8] = "LPTTD";
                    ma_khoan_muc[9] = "LPTTN";

                    ma_tk[0] = "BPC01";
                    ma_tk[1] = "BPC02";
                    ma_tk[2] = "BPC03";
                    ma_tk[3] = "BPC04";
                    ma_tk[4] = "BPC05";
                    ma_tk[5] = "BPC06";
                    ma_tk[6] = "BPC07";
                    ma_tk[7] = "BPC08";
                    ma_tk[8] = "BPC09";
                    ma_tk[9] = "BPC10";

                    ma_tk_nh[0] = "BPC11";
                    ma_tk_nh[1] = "BPC23";
                    ma_tk_nh[2] = "BPC13";
                    ma_tk_nh[3] = "BPC14";
                    ma_tk_nh[4] = "BPC15";
                    ma_tk_nh[5] = "BPC12";
                    // An empty entry leaves the tk_nh field empty in the record, e.g.
                    // "HH#HH#0#0#0#0##BPC07#0#HH#7".
                    ma_tk_nh[6] = "";
                    ma_tk_nh[7] = "BPC17";
                    ma_tk_nh[8] = "BPC24";
                    ma_tk_nh[9] = "BPC25";
                    for (int i = 0; i < 10; i++)
                    {
                        // The eleven '#'-joined values line up with the eleven field names. For
                        // i=0 the record is "NoNK#NoNK#0#0#0#0#BPC11#BPC01#0#NoNK#1", using the
                        // code as both ma_ctieu and ten_ctieu, with sapxep = i+1.
                        lenh.Exec("TK", "CTIEU_KTOAN_TD", "ma_ctieu#ten_ctieu#chu_ky#chu_ky_dt#lai_lo#level_ctieu#tk_nh#ma_tk#ips_cptt#ma_khoan_muc#sapxep", ma_khoan_muc[i] + "#" + ma_khoan_muc[i] + "#0#0#0#0#" + ma_tk_nh[i] + "#" + ma_tk[i] + "#0#" + ma_khoan_muc[i] + "#" + (i + 1).ToString());
                    }
                }
                catch (Exception)
                {
                    // The first failing insert ends the loop, so later indicators are not
                    // attempted.
                    MessageBox.Show(DateTime.Now.ToString("(dd/MM/yyyy HH:mm:ss) ") + "P_CHTIEU Lỗi thêm chỉ tiêu");
                }
            }
            else if (b_kieu_cty == "560")
            {
                try
                {
                    string[] ma_khoan_muc = new string[10];
                    string[] ma_tk = new string[10];
                    ma_khoan_muc[0] = "NoNK";
                    ma_khoan_muc[1] = "TDYM";
                    ma_khoan_muc[2] = "KTPH";
                    ma_khoan_muc[3] = "LBTD";

                    ma_tk[0] = "BPC01";
                    ma_tk[1] = "BPC02";
                    ma_tk[2] = "BPC03";
                    ma_tk[3] = "BPC04";
                    for (int i = 0; i < 4; i++)
                    {
                        // tk_nh is always empty here. For i=1:
                        // "TDYM#TDYM#0#0#0#0##BPC02#0#TDYM#2". Only the first four array slots are
                        // filled and used.
                        lenh.Exec("TK", "CTIEU_KTOAN_TD", "ma_ctieu#ten_ctieu#chu_ky#chu_ky_dt#lai_lo#level_ctieu#tk_nh#ma_tk#ips_cptt#ma_khoan_muc#sapxep", ma_khoan_muc[i] + "#" + ma_khoan_muc[i] + "#0#0#0#0#" + "#" + ma_tk[i] + "#0#" + ma_khoan_muc[i] + "#" + (i + 1).ToString());
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(DateTime.Now.ToString("(dd/MM/yyyy HH:mm:ss) ") + "P_CHTIEU Lỗi thêm chỉ tiêu");
                }
            }
        }


        /// <summary>
        /// Applies the stored layout for giao_dich/gr_lke. Columns marked visible get their
        /// caption. A hidden column's width is handed to neighbouring columns or to the offset
        /// helpers, and the matching filter control is hidden.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            se.se_nsd nsd = new se.se_nsd(); nsd = se.Fse_KTRA();
            e.Layout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.All;

            object[] plke = { "giao_dich", "gr_lke" };
            DataTable dthu = dbsql.Fdt_LKE(plke, "CPN_CAU_HINH_GRID");

            try
            {
                foreach (var col in e.Layout.Bands[0].Columns.All)
                {
                    for (int i = 0; i < dthu.Rows.Count; i++)
                    {
                        // Columns with no row in the table keep their designer settings. A column
                        // matching several rows gets the settings of the last one.
                        if (col.Key == dthu.Rows[i]["ma_cot"].ToString())
                        {
                            // Only the exact text "false" shows a column; any other value in an,
                            // including empty, hides it.
                            if (dthu.Rows[i]["an"].ToString() == "false")
                            {
                                col.Hidden = false;
                                col.Header.Caption = dthu.Rows[i]["ten_cot"].ToString();
                            }
                            else
                            {
                                col.Hidden = true;
                                // Looks up a control with the same name as the column key anywhere
                                // in the form, so each hidden column can hide its own input
                                // control.
                                Control[] b_ck = this.Controls.Find(col.Key, true);
                                if (col.Key == "phong")
                                {
                                    //Mở rộng tên và điạ chỉ khi ẩn phòng
                                    gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width + col.Width / 2;
                                    // Half of phong's width goes to each of ten_kh and dchi. With
                                    // phong at 81, integer division gives 40 to each.
                                    gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + col.Width / 2;
                                    b_ck[0].Visible = false;
                                }
                                else if (col.Key == "cuoc_phat") { }
                                else if (col.Key == "ng_phat")
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + col.Width;
                                    b_ck[0].Visible = false;
                                }
                                else
                                {
                                    if (b_ck != null && b_ck.Length > 0)
                                    {
                                        b_ck[0].Visible = false;
                                        try
                                        {
                                            // The control's text is read as a shift amount for
                                            // P_OFFSET_LUI. If the text does not parse, the shift
                                            // is skipped and the error is swallowed.
                                            int b_doi = int.Parse(b_ck[0].Text);
                                            P_OFFSET_LUI(col.Width, b_doi);
                                        }
                                        catch
                                        { }
                                    }
                                    else
                                    {
                                        if (col.Key != "ng_phat")
                                        {
                                            // With no matching control, a fixed amount of 10 is
                                            // passed instead.
                                            P_OFFSET_LUI(col.Width, 10);
                                        }
                                    }
                                    // P_PBO receives the freed width in both sub-cases, after the
                                    // offset step.
                                    P_PBO(col.Width);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception d) { }
        }










        /// <summary>
        /// Each time a cell is activated in a saved row (so_id not blank), decides whether the cod
        /// column can be edited. The setting is column-wide, so it applies to every row until the
        /// next activation recomputes it.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {
            se.se_nsd nsd = new se.se_nsd(); nsd = se.Fse_KTRA();
            if (gr_lke.ActiveRow.Cells["so_id"].Value.ToString() != "")
            {
                if (nsd.ma_dvi == "740")
                {
                    // Answer "C" from FQL_HOI_Q for CPN/NBO/Q always allows cod editing.
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C") gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    else
                    {
                        // Otherwise cod is locked once it holds a value. "150000" locks it, while
                        // "0" or "  " (blank after Trim) leaves it editable.
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "") gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                        else gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    }
                }
                if (nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184" || nsd.ma_dvi == "185")
                {
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C") gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    else
                    {
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "") gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                        else gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                        // For units 180–185 without the "C" answer, cuoc_chinh and dthu are also
                        // locked. Nothing in this method makes them editable again.
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    }
                }
            }
        }





        /// <summary>
        /// Sets the column checkboxes and currency for the mode in tn_qt. "QT" trims the charge
        /// columns and locks vat; any other value restores the columns and uses VND. chon_cot then
        /// applies all checkboxes to gr_lke.
        /// </summary>
        void CT_QT()
        {
            se.se_nsd nsd = new se.se_nsd(); nsd = se.Fse_KTRA();
            if (tn_qt.Text == "QT")
            {
                bill_dtac.Checked = true;
                phong.Checked = false;
                dchi.Checked = true;
                vung_sau.Checked = false;
                huyen.Checked = false;
                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false;
                // vat stays locked after leaving QT mode, because the other branch does not change
                // it.
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                if (ma_nt.Enabled)
                {
                    // For these unit codes the currency is left as the user set it; all other
                    // units switch to USD while ma_nt is enabled.
                    if (nsd.ma_dvi == "680" || nsd.ma_dvi == "681" || nsd.ma_dvi == "682" || nsd.ma_dvi == "683" || nsd.ma_dvi == "684" || nsd.ma_dvi == "685" || nsd.ma_dvi == "533" || nsd.ma_dvi == "530" || nsd.ma_dvi == "531") { }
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
                // ma_nt was just enabled, so VND is always set in this branch.
                if (ma_nt.Enabled)
                {
                    ma_nt.Text = "VND";
                }
            }
            // tinh, kluong and cod are not set above, so their current checkbox state is applied
            // as is.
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




    }
}
