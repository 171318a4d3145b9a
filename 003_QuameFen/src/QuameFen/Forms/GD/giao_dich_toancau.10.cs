/*
 * Partial form code that reads a stored column layout for the gr_lke grid and hides the columns
 * marked as hidden. The hidden columns' widths go to the columns still shown, and the
 * UltraCheckEditor column toggles slide along so they stay over their columns. Each toggle's Text
 * holds a numeric position, and P_OFFSET and P_OFFSET_LUI move only the toggles whose position is
 * greater than a given one. The fields b_so_id_sdbs and b_so_id_ctu hold the document being worked
 * on, and several handlers branch on whether they equal "0". KTRA_BILL_SDBS loads a document's
 * three result tables, fills the header controls and the grid, and stores two of the tables in
 * shared session tables. It ends by calling CT_TREO, which sets the toggles for the Treo status
 * and applies them to the grid again.
 */
using System;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System.Data.OleDb;
using System.Data.OracleClient;
using Infragistics.Win;

using Document = iTextSharp.text.Document;
using PdfReader = iTextSharp.text.pdf.PdfReader;
using PdfWriter = iTextSharp.text.pdf.PdfWriter;

using PdfCopy = iTextSharp.text.pdf.PdfCopy;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using CrystalDecisions.CrystalReports.Engine;
using Newtonsoft.Json;
using CrystalDecisions.Shared;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Reflection;
using System.Dynamic;
using System.Net.Http;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using System.Deployment.Application;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Windows.Forms;




namespace QuameFen.Forms.GD
{
    public partial class giao_dich_toancau : fnhap
    {
        /// <summary>
        /// Runs when the grid layout is set up. For each band-0 column it looks for a layout row
        /// whose ma_cot equals the column key. A match either shows the column with the row's
        /// ten_cot caption or hides it and moves its width to other columns. Columns with no
        /// matching row keep their designer settings. Any exception in the loop is caught at the
        /// end with no message, so the columns after the one that failed are left as they were.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            se.se_nsd p_se = se.Fse_KTRA();
            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
            DataTable b_dt_an;
            // The parameters are the form name and the grid name, so each form and grid has its
            // own layout rows. Each row is read for ma_cot, an and ten_cot.
            object[] _p = new object[] { "giao_dich", "gr_lke" };
            b_dt_an = dbsql.Fdt_LKE(_p, "CPN_CAU_HINH_GRID");
            try
            {
                foreach (UltraGridColumn name in e.Layout.Bands[0].Columns.All)
                {

                    // Every layout row is scanned for each column. Duplicate rows for one key are
                    // applied in turn, and the last one decides Hidden and the caption.
                    for (int i = 0; i < b_dt_an.Rows.Count; i++)
                    {
                        if (name.Key == b_dt_an.Rows[i]["ma_cot"].ToString())
                        {
                            // The comparison is exact and case-sensitive. Only the string "false"
                            // shows the column; any other value, including "False" or an empty
                            // cell, hides it.
                            if (b_dt_an.Rows[i]["an"].ToString()== "false")
                            {
                                name.Hidden = false;
                                name.Header.Caption = b_dt_an.Rows[i]["ten_cot"].ToString();
                                // Showing ten_kh resets dchi, ghi_chu and ten_kh to fixed widths.
                                // Columns hidden later in the same loop can still add to these
                                // widths, so the final widths depend on the order of the band's
                                // columns.
                                if (name.Key == "ten_kh")
                                {
                                    name.Band.Columns["dchi"].Width = 70;
                                    name.Band.Columns["ghi_chu"].Width = 70;
                                    name.Band.Columns["ten_kh"].Width = 60;
                                }
                            }
                            else
                            {
                                name.Hidden = true;
                                // The recursive search finds controls named after the column key,
                                // which here means the toggle for this column, even when it sits
                                // inside a container. The result is empty when no control has that
                                // name.
                                Control[] k_1 = this.Controls.Find(name.Key, true);



                                // Hiding phong splits its width between dchi and ten_kh using
                                // integer division. A width of 75 gives 37 to each, so one pixel
                                // is lost. A control named phong must exist, because k_1[0] is
                                // read without a length check.
                                if (name.Key == "phong")
                                {

                                    gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + name.Width / 2;
                                    gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width + name.Width / 2;
                                    k_1[0].Visible = false;
                                }
                                else if (name.Key == "dchi")
                                {


                                    // Hiding dchi moves width only for unit 190; for other units
                                    // the column is simply hidden. For 190, each of the ten listed
                                    // columns gains (2 * width) / 10. A width of 55 gives 11 to
                                    // each column, 110 in total.
                                    if (p_se.ma_dvi == "190")
                                    {


                                        gr_lke.DisplayLayout.Bands[0].Columns["huyen"].Width = gr_lke.DisplayLayout.Bands[0].Columns["huyen"].Width + 2 * name.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].Width = gr_lke.DisplayLayout.Bands[0].Columns["cod"].Width + 2 * name.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Width + 2 * name.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["tinh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["tinh"].Width + 2 * name.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].Width = gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].Width + 2 * name.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Width + 2 * name.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Width = gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Width + 2 * name.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Width + 2 * name.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width + 2 * name.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["so_hieu"].Width = gr_lke.DisplayLayout.Bands[0].Columns["so_hieu"].Width + 2 * name.Width / 10;
                                    }


                                }
                               
                                else
                                {

                                    // For any other hidden column that has a toggle, the toggle is
                                    // hidden and every toggle placed after it moves left by the
                                    // column width. The position comes from the toggle's own Text,
                                    // and a non-numeric Text skips the shift.
                                    if (k_1 != null && k_1.Length != 0)
                                    {
                                        k_1[0].Visible = false;
                                        try
                                        {
                                            int v_stt = (int.Parse(k_1[0].Text));
                                            P_OFFSET_LUI(name.Width, v_stt);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    else
                                    {
                                        // With no toggle, the toggles after position 10 move left
                                        // instead. The only exception is ng_phat, which moves
                                        // nothing.
                                        if (name.Key != "ng_phat")
                                        {
                                            P_OFFSET_LUI(name.Width, 10);
                                        }


                                    }
                                    

                                    // P_PBO then spreads the hidden column's width over other
                                    // columns and moves the toggles right to match.
                                    P_PBO(name.Width);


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
        /// Spreads b_dai over a fixed list of columns in ninths. kqua is b_dai / 9, rounded. Each
        /// column that is widened is followed by a P_OFFSET call that moves the toggles past that
        /// column's position. Example: b_dai 90 gives kqua 10, so ma_kh gets +10, phong or dchi
        /// +10, dchi +30, kluong +10, vung_sau +10 and kluong_qd +10. kqua_le is then 90 - 70 = 20,
        /// which goes to ghi_chu.
        /// </summary>
        private void P_PBO(double b_dai)
        {
            int kqua = int.Parse(Math.Round(b_dai / 9).ToString());
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width + kqua;
            P_OFFSET(kqua, 2);
            // phong.Visible depends on whether the phong toggle was hidden earlier in the same
            // layout pass. If it is hidden, this share goes to dchi; otherwise it goes to phong.
            if (phong.Visible == false)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + kqua;
                P_OFFSET(kqua, 3);
            }
            else
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width = gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width + kqua;
                P_OFFSET(kqua, 3);

            }
            gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + kqua * 3;
            P_OFFSET(kqua*2, 5);


                       
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width = gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width + kqua;
            P_OFFSET(kqua, 7);
            gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width = gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width +kqua;
            P_OFFSET(kqua, 8);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width = gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width + kqua;
            P_OFFSET(kqua, 14);
            // kqua_le takes what is left after seven shares. b_dai always comes from a column's
            // integer width, so parsing its text succeeds. With b_dai 40, kqua is 4 and kqua_le is
            // 40 - 28 = 12.
            int kqua_le = int.Parse(b_dai.ToString()) - kqua * 7;
            gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width + kqua_le;
            P_OFFSET(kqua_le, 12);


        }
        /// <summary>
        /// Moves right by b_dai each UltraCheckEditor placed directly on the form whose Text parses
        /// to a position greater than b_vtri. Only the form's own Controls collection is walked,
        /// not nested containers. Toggles with non-numeric Text are skipped because the parse error
        /// is caught. Example: b_vtri 3 moves the toggles at positions 4 and up and leaves
        /// positions 1 to 3 in place.
        /// </summary>
        private void P_OFFSET(int b_dai,int b_vtri)
        {

            foreach (Control control in this.Controls)
                if (control is UltraCheckEditor)
                {
                    try
                    {
                        int stt = (int.Parse(control.Text));
                        if (stt > b_vtri)
                        {
                            control.Left = control.Left + b_dai;
                        }
                    }
                    catch (Exception ex)
                    {

                    }

                }
            
           
        }
        /// <summary>
        /// Moves the same set of toggles as P_OFFSET, but left by b_dai. It is used when a hidden
        /// column gives up its space.
        /// </summary>
        private void P_OFFSET_LUI(int b_dai, int b_vtri)
        {
            foreach (Control control in this.Controls)
                if (control is UltraCheckEditor)
                {
                    try
                    {
                        int stt = (int.Parse(control.Text));
                        if (stt > b_vtri)
                        {
                            control.Left = control.Left - b_dai;

                            

                        }
                    }
                    catch (Exception ex)
                    {

                    }

                }
        }


        private void ttoan_CheckedChanged(object sender, EventArgs e)
        {
            // Passes the pt_tt toggle, so this handler makes the same chon_cot call as
            // pt_tt_CheckedChanged.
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
        /// Each time a cell is about to activate, sets whether the whole cod column can be edited,
        /// judged from the active row. This runs only for rows with a non-empty so_id and only for
        /// units 740 and 300. A "C" answer from lenh.FQL_HOI_Q unlocks cod; otherwise cod is
        /// editable only while the row's value is "0" or blank. The setting belongs to the column,
        /// so it stays in force for other rows until the next activation changes it.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            se.se_nsd dt_nsd = se.Fse_KTRA();
            if (gr_lke.ActiveRow.Cells["so_id"].Value.ToString() != "")
            {
                if (dt_nsd.ma_dvi == "740")
                {
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {

                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                    else
                    {
                        // The test works on text. "0" or blank allows editing, while "0.00" or any
                        // other text disables the column. Both sides of the non-short-circuit &
                        // are evaluated.
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
                        else
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                }
                if (dt_nsd.ma_dvi == "300")
                {
                    // Same rule as for unit 740, but the question is asked with "H" instead of
                    // "Q".
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "H") == "C")
                    {

                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                    else
                    {
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
                        else
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                }

            }
            
        }

        private void btn_in_nhieu_Click(object sender, EventArgs e)
        {
            // Calls bill_a5_ttiep with an empty string.
            bill_a5_ttiep("");
        }

        private void trang_thai_TextChanged(object sender, EventArgs e)
        {
            // Fires on every change of the status text, including changes made in code, so each
            // time trang_thai is set, CT_TREO runs again.
            CT_TREO();
        }

        /// <summary>
        /// When the status is Treo, most toggles are unchecked and vat cells are disabled.
        /// Otherwise the toggles are checked again only when b_so_id_sdbs is "0"; with any other
        /// value they keep their current states. In every case chon_cot is then called for the
        /// listed toggles.
        /// </summary>
        private void CT_TREO()
        {
            if (trang_thai.Text == "Treo")
            {
                bill_dtac.Checked = false; loai_bp.Checked = false; ma_kh.Checked = false; phong.Checked = false;
                dchi.Checked = false; huyen.Checked = false;
                vung_sau.Checked = false; ghi_chu.Checked = false; pt_tt.Checked = false; cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false; cod.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;

            }
            else
            {
                if (b_so_id_sdbs == "0")
                {
                    bill_dtac.Checked = true; loai_bp.Checked = true; ma_kh.Checked = true; phong.Checked = true;
                    dchi.Checked = true; huyen.Checked = true;
                    // In this branch dthu, ma_nt and cuoc_bs are enabled rather than checked.
                    vung_sau.Checked = true; ghi_chu.Checked = true; pt_tt.Checked = true; dthu.Enabled = true; ma_nt.Enabled = true; cuoc_bs.Enabled = true; cuoc_chinh.Checked = true;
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
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);

            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);
            chon_cot(cod, gr_lke);
        }
        private void CT_QT()
        {

            // In QT mode, bill_dtac and dchi are checked; phong, vung_sau, huyen, cuoc_chinh,
            // cuoc_bs and dthu are unchecked; and vat cells are disabled. Any other tn_qt text
            // restores the full set. The currency text is written only while ma_nt is enabled. The
            // else branch enables ma_nt just before its check, so VND is always written there.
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
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;

                if (ma_nt.Enabled == true)
                {
                    ma_nt.Text = "USD";
                }


            }
            else
            {
                bill_dtac.Checked = true; loai_bp.Checked = true; ma_kh.Checked = true; phong.Checked = true;
                dchi.Checked = true; huyen.Checked = true;
                vung_sau.Checked = true; ghi_chu.Checked = true; pt_tt.Checked = true; dthu.Enabled = true; ma_nt.Enabled = true; cuoc_bs.Enabled = true; cuoc_chinh.Checked = true;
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

        private void ma_bcuoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While b_so_id_sdbs is not "0", any change of the ma_bcuoc selection writes "-1" into
            // cuoc_phat of the first grid row. The grid needs at least one row at this point, or
            // the indexer throws.
            if (b_so_id_sdbs != "0")
            {

                gr_lke.Rows[0].Cells["cuoc_phat"].Value = "-1";
            }
        }
        private void btn_ktra_bill_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs three queries with the same two ids and gathers the results into one DataSet. Each
        /// table is copied before it is added, because a DataTable can belong to only one DataSet.
        /// The second and third tables are renamed b_dt_1 and b_dt_2. KTRA_BILL_SDBS reads the
        /// tables by index 0, 1 and 2.
        /// </summary>
        private DataSet P_CTU_CT(string b_so_id_ctu, string b_so_id)
        {

            DataSet kq = new DataSet();
            object[] _p = new object[] { b_so_id_ctu, b_so_id };
            DataTable dt = dbsql.Fdt_LKE(_p, "CPN_CTU_CHI_TIET_2_1");
            kq.Tables.Add(dt.Copy());
            DataTable dt_1 = dbsql.Fdt_LKE(_p, "CPN_CTU_CHI_TIET_1_2");
            dt_1.TableName = "b_dt_1";
            kq.Tables.Add(dt_1.Copy());
            DataTable dt_2 = dbsql.Fdt_LKE(_p, "CPN_CTU_CHI_TIET_1_3");
            dt_2.TableName = "b_dt_2";
            kq.Tables.Add(dt_2.Copy());
            return kq;

        }
        /// <summary>
        /// Runs the same queries in the same order, but uses the Excel variant for the first table.
        /// The tables are added directly as returned, with no copy and no rename.
        /// </summary>
        private DataSet P_CTU_CT_EXCEL(string b_so_id_ctu, string b_so_id)
        {

            DataSet kq = new DataSet();
            object[] _p = new object[] { b_so_id_ctu, b_so_id };
            DataTable dt = dbsql.Fdt_LKE(_p, "CPN_CTU_CHI_TIET_EXCEL_2_1");
            kq.Tables.Add(dt);
            DataTable dt_1 = dbsql.Fdt_LKE(_p, "CPN_CTU_CHI_TIET_1_2");

            kq.Tables.Add(dt_1);
            DataTable dt_2 = dbsql.Fdt_LKE(_p, "CPN_CTU_CHI_TIET_1_3");

            kq.Tables.Add(dt_2);
            return kq;

        }

        /// <summary>
        /// Loads a document into the form. When b_id_ctu is "0", the document id comes from the
        /// active row of gr_ctu; otherwise it comes from the argument. The id is kept in the
        /// b_so_id_ctu field for other handlers. The data then follows one of two paths. Both paths
        /// end by binding the grid again, running chung_tu_tong and grid2.P_DAT_STT, and calling
        /// CT_TREO. Any exception is shown in a message box with its full text.
        /// </summary>
        private void KTRA_BILL_SDBS(string b_id_ctu, string b_so_id)
        {


            try
            {
                se.se_nsd dt_nsd = se.Fse_KTRA();
                // Row count of the grid's data source before loading. A count above zero, together
                // with a b_so_id_sdbs other than "0", selects the append path below.
                int k_sl = ultraDataSource1.Rows.Count;
                gr_lke.Enabled = true;
                if (b_id_ctu == "0")
                    b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else
                    b_so_id_ctu = b_id_ctu;
                DataSet b_ds = P_CTU_CT(b_so_id_ctu, b_so_id);
                // The second table is copied before P_DON runs, so the DataSet's own table stays
                // unchanged.
                DataTable b_dt_1 = b_ds.Tables[1].Copy();
                bang.P_DON(ref b_dt_1, "so_cod");
                DataTable b_dt = b_ds.Tables[0];
                if (dt_nsd.ma_dvi == "190")
                {
                    // Neu la tong cuc thi chuyen ma_kh -> doi ten tat
                    for (int i = 0; i < b_dt.Rows.Count; i++)
                    {
                        b_dt.Rows[i]["ma_kh"] = P_HOI_TEN_TAT(b_dt.Rows[i]["ma_kh"].ToString());
                    }
                }


                // Append path: rows from the second and third tables are added to the shared
                // se.ket_qua and se.dv_gt tables, the header controls are locked, and the document
                // rows are bound with bang_ultra's extra argument 1. A failure while adding to
                // either shared table is ignored, and loading goes on.
                if (b_so_id_sdbs != "0" & k_sl > 0)
                {
                    try
                    {
                        if (b_ds.Tables[1].Rows.Count > 0)
                            bang.P_THEM_HANG(ref se.ket_qua, b_dt_1);
                    }
                    catch
                    {
                    }
                    try //-- thêm 1 hàng vào dv_gt
                    {
                        if (b_ds.Tables[2].Rows.Count > 0)
                            bang.P_THEM_HANG(ref se.dv_gt, b_ds.Tables[2]);
                    }
                    catch
                    {
                    }


                    if (k_sl > 0)
                    {
                        ngay_nh.Enabled = false; ma_bcuoc.Enabled = false; tui_so.Enabled = false; ma_nt.Enabled = false; tu_dvi.Enabled = false;
                    }
                    // These three columns are removed before binding. On the other path their
                    // values are first read into controls.
                    bang.P_BO_COT(ref b_dt, "gio_nh"); bang.P_BO_COT(ref b_dt, "ma_nt"); bang.P_BO_COT(ref b_dt, "ma_tke");
                    bang.bang_ultra(ref ultraDataSource1, b_dt, 1);
                }
                else
                {


                    // Replace path: the header values come from the first row, so an empty first
                    // table throws here and ends in the message box.
                    string b_tinh_chat = b_dt.Rows[0]["ten_ctu"].ToString();
                    tui_so.Value = chuyen.OBJ_N(b_dt.Rows[0]["tui_so"]);
                    tinh_gui.Text = b_dt.Rows[0]["ma_dvi_htai"].ToString();

                    // A vat of "0" leaves chk_vat checked only for units 150, 170, 171 and 720.
                    // Any other vat value checks it, and the line after checks it for unit 640 in
                    // every case.
                    if (b_dt.Rows[0]["vat"].ToString() == "0")
                    {
                        if (dt_nsd.ma_dvi=="150" || dt_nsd.ma_dvi == "170" || dt_nsd.ma_dvi == "171" || dt_nsd.ma_dvi == "720")
                        {
                            chk_vat.Checked = true;
                        }
                        else {
                            chk_vat.Checked = false;
                        }
                            

                    }
                    else
                        chk_vat.Checked = true;
                    if(dt_nsd.ma_dvi=="640") chk_vat.Checked = true;
                    try
                    {   // Bo all ket_qua de thay = du lieu moi
                        // The shared tables are cleared first, so when the new document has no
                        // rows of a kind, that table stays empty instead of keeping the previous
                        // document's rows.
                        se.ket_qua.Rows.Clear();
                    }
                    catch
                    { }
                    try
                    {
                        se.dv_gt.Rows.Clear();
                    }
                    catch
                    { }
                    if (b_ds.Tables[1].Rows.Count > 0)
                        se.ket_qua = b_dt_1.Copy();
                    if (b_ds.Tables[2].Rows.Count > 0)
                        se.dv_gt = b_ds.Tables[2].Copy();

                    // nguoi_nhan is set only when the giao_nhan check returns "C".
                    if (lenh.FQL_KTRA("giao_nhan") == "C")
                    {
                        nguoi_nhan.SelectedValue = b_dt.Rows[0]["ng_nhan"].ToString();

                    }
                    try
                    {
                        string bma_nt = b_dt.Rows[0]["ma_nt"].ToString();
                        ma_nt.Text = bma_nt;
                        // A two-character ma_tinh switches tn_qt to QT. Codes of any other length
                        // leave tn_qt as it was.
                        if (b_dt.Rows[0]["ma_tinh"].ToString().Length == 2)
                        {
                            tn_qt.Text = "QT";
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        knoi.SelectedValue = b_dt.Rows[0]["knoi"].ToString();

                    }
                    catch
                    {
                    }
                    try
                    {

                        // A blank stored time is replaced by the current time in 24-hour HH:mm. If
                        // reading the value fails, the catch writes the time with hh, the 12-hour
                        // form.
                        gio_nh.Text = b_dt.Rows[0]["gio_nh"].ToString();
                        if (gio_nh.Text.ToString() == "")
                        {
                            gio_nh.Text = DateTime.Now.ToString("HH:mm");
                        }

                    }
                    catch
                    {
                        gio_nh.Text = DateTime.Now.ToString("hh:mm");
                    }
                    // The three columns are dropped only after gio_nh and ma_nt were copied into
                    // controls. Dropping them earlier would make those reads throw.
                    bang.P_BO_COT(ref b_dt, "gio_nh"); bang.P_BO_COT(ref b_dt, "ma_nt"); bang.P_BO_COT(ref b_dt, "ma_tke");
                    lbl_nsd.Text = "NSD " + chuyen.OBJ_S(b_dt.Rows[0]["nsd"]);
                    if (ma_nt.Text == "USD")
                    {
                        // USD documents give the amount columns a longer pattern: ".##" is
                        // appended for unit 231 and ".####" for all other units, on the same base.
                        string v_fm="###.###.###";
                        if (dt_nsd.ma_dvi == "231")
                            v_fm = v_fm + ".##";
                        else v_fm = v_fm + ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = v_fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = v_fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = v_fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = v_fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = v_fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = v_fm;
                    }
                    ten_ctu.Text = b_tinh_chat;
                    bang.bang_ultra(ref ultraDataSource1, b_dt);
                    // gr_sua is skipped for Treo documents.
                    if (trang_thai.Text != "Treo")
                    {
                        gr_sua(gr_lke);
                    }
                    ma_bcuoc.SelectedValue = b_dt.Rows[0]["bang_cuoc"].ToString();
                    // Hien ngay chung tu
                    string b_ngay_ht = b_dt.Rows[0]["ngay_ht"].ToString();
                    // ngay_ht is read as yyyyMMdd and shown as ddMMyyyy, taking characters 6-7,
                    // then 4-5, then 0-3. A value shorter than eight characters throws and ends in
                    // the message box.
                    ngay_nh.Text = b_ngay_ht.Substring(6, 2) + b_ngay_ht.Substring(4, 2) + b_ngay_ht.Substring(0, 4);
                    // se.b_dt_dv is refreshed only on the replace path.
                    se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                }
                gr_lke.DataSource = ultraDataSource1;

                chung_tu_tong(gr_lke);
                grid2.P_DAT_STT(gr_lke);
                // CT_TREO runs after binding so that the toggle states apply to the columns of the
                // newly bound data. Units 740, 741 and 743 also run AN_HIEN_740 after it.
                CT_TREO();
                if (dt_nsd.ma_dvi == "740" || dt_nsd.ma_dvi == "741" || dt_nsd.ma_dvi == "743") {
                    AN_HIEN_740();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        private void BILL_HOAN_CT(string b_so_hieu)
        {
        }
        private void so_hieu_Leave(object sender, EventArgs e)
        {


            // While b_so_id_sdbs is not "0", a "1" in b_so_hieu_enter pulls focus back to so_hieu
            // once and resets the flag to "0". The next leave then goes through.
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

        private void btn_mau_Click(object sender, EventArgs e)
        {
            // Picks an Excel template from the bc folder by unit code. The branches are tested in
            // order, so a code listed in two of them, such as 500, gets the first match,
            // file_mau_740.xls. Codes that appear in no list get file_mau.xls.
            se.se_nsd dt_nsd = se.Fse_KTRA();
            string duong_dan="";
            if (dt_nsd.ma_dvi == "740" || dt_nsd.ma_dvi == "743" || dt_nsd.ma_dvi == "741" || dt_nsd.ma_dvi == "170" || dt_nsd.ma_dvi == "171" || dt_nsd.ma_dvi == "760" || dt_nsd.ma_dvi == "110" || dt_nsd.ma_dvi == "120" || dt_nsd.ma_dvi == "280" || dt_nsd.ma_dvi == "260" || dt_nsd.ma_dvi == "300" || dt_nsd.ma_dvi == "320" || dt_nsd.ma_dvi == "620" || dt_nsd.ma_dvi == "470" || dt_nsd.ma_dvi == "350" || dt_nsd.ma_dvi == "351" || dt_nsd.ma_dvi == "642" || dt_nsd.ma_dvi == "380" || dt_nsd.ma_dvi == "390" || dt_nsd.ma_dvi == "400" || dt_nsd.ma_dvi == "401" || dt_nsd.ma_dvi == "290" || dt_nsd.ma_dvi == "420" || dt_nsd.ma_dvi == "430" || dt_nsd.ma_dvi == "440" || dt_nsd.ma_dvi == "460" || dt_nsd.ma_dvi == "500" || dt_nsd.ma_dvi == "220" || dt_nsd.ma_dvi == "340" || dt_nsd.ma_dvi == "660" || dt_nsd.ma_dvi == "550" || dt_nsd.ma_dvi == "510" || dt_nsd.ma_dvi == "580" || dt_nsd.ma_dvi == "240" || dt_nsd.ma_dvi == "590" || dt_nsd.ma_dvi == "591" || dt_nsd.ma_dvi == "900" || dt_nsd.ma_dvi == "920" || dt_nsd.ma_dvi == "910" || dt_nsd.ma_dvi == "930" || dt_nsd.ma_dvi == "130" || dt_nsd.ma_dvi=="650" || dt_nsd.ma_dvi == "640" || dt_nsd.ma_dvi == "641" || dt_nsd.ma_dvi == "642")
            {
                duong_dan = Application.StartupPath + "\\bc\\file_mau_740.xls";
            }
            else if (dt_nsd.ma_dvi == "150" || dt_nsd.ma_dvi == "330" || dt_nsd.ma_dvi == "360" || dt_nsd.ma_dvi == "850" )
            {
                duong_dan = Application.StartupPath + "\\bc\\file_mau_150.xls";
            }
            else if (dt_nsd.ma_dvi == "180" || dt_nsd.ma_dvi == "181" || dt_nsd.ma_dvi == "182" || dt_nsd.ma_dvi == "183" || dt_nsd.ma_dvi == "184" || dt_nsd.ma_dvi == "185")
            {
                duong_dan = Application.StartupPath + "\\bc\\file_mau_180.xls";
            }

            else if (dt_nsd.ma_dvi == "310")

            {
                duong_dan = Application.StartupPath + "\\bc\\file_mau_310.xls";
            }
            else if (dt_nsd.ma_dvi == "680" || dt_nsd.ma_dvi == "681" || dt_nsd.ma_dvi == "682" || dt_nsd.ma_dvi == "683" || dt_nsd.ma_dvi == "684" || dt_nsd.ma_dvi == "685" || dt_nsd.ma_dvi == "686" || dt_nsd.ma_dvi == "687" || dt_nsd.ma_dvi == "688" || dt_nsd.ma_dvi == "689" || dt_nsd.ma_dvi == "690" || dt_nsd.ma_dvi == "682" || dt_nsd.ma_dvi == "691" || dt_nsd.ma_dvi == "500")

            {
                duong_dan = Application.StartupPath + "\\bc\\file_mau_680.xls";
            }
            else if (dt_nsd.ma_dvi == "730")

            {
                duong_dan = Application.StartupPath + "\\bc\\file_mau_730.xls";
            }
            else{
                duong_dan = Application.StartupPath + "\\bc\\file_mau.xls";
            }
            try
            {
                // Opening first goes through Process.Start, which hands the path to the program
                // registered for the file type. If that throws, Excel is started through COM, the
                // workbook is opened, and the window is shown, maximised, at 100% zoom.
                try
                {
                    System.Diagnostics.Process.Start(duong_dan);


                }
                catch (Exception ex)
                {
                    try
                    {
                        String src = "";
                        Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
                        src = duong_dan;
                        Microsoft.Office.Interop.Excel._Workbook workbook = excelApp.Workbooks.Open(src, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                       Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                       Type.Missing, Type.Missing, Type.Missing);
                        excelApp.Visible = true;


                        excelApp.ActiveWindow.Zoom = 100;
                        excelApp.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                        excelApp.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                    }
                    catch (Exception es)
                    {
                        // An error from the COM path is rethrown to the caller.
                        throw;
                    }
                    finally
                    {
                        // Runs whether or not Excel opened. It forces a garbage collection and
                        // waits for pending finalizers before leaving the block.
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                    }




                    throw;

                }
            }
            finally
            {
            }

        }

        private void chk_dtac_CheckedChanged(object sender, EventArgs e)
        {
            // ma_bcuoc is visible exactly while chk_dtac is checked.
            if (chk_dtac.Checked)
                ma_bcuoc.Visible = true;
            else
                ma_bcuoc.Visible = false;
        }


        private void tinh_gui_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in tinh_gui calls ctu_moi; other keys do nothing here.
            if (e.KeyCode == Keys.Return)
            {
                ctu_moi();
               
               
            }
        }

      
      
        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            // Reads the grid rows into a table. When chk_bill_td is unchecked and ten_ctu is
            // blank, P_DON is applied to that table on so_hieu.
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            if (chk_bill_td.Checked)
            {
            }
            else
            {
                if (ten_ctu.Text.ToString().Trim() == "")
                {
                    bang.P_DON(ref dt, "so_hieu");
                }
               
            }
            // ctu_moi is called only when b_so_id_ctu is "0" and the table has zero or one row, so
            // a grid holding two or more rows does not trigger it. Both sides of the & are
            // evaluated.
            if (b_so_id_ctu == "0" & (dt.Rows.Count == 0 || dt.Rows.Count == 1))
            {
                ctu_moi();
            }
            
        }
    }

   
}
