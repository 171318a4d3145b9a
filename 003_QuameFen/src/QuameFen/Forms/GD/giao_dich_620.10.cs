/*
 * Lays out and fills the consignment grid gr_lke on a counter form. When the grid initializes,
 * stored column settings decide which columns show. A hidden column's width is usually spread over
 * the remaining columns, and the numbered checkboxes on the form slide left or right by matching
 * amounts. KTRA_BILL_SDBS loads a voucher through P_CTU_CT as three tables: the first fills the
 * grid's data source, and the second and third go into the session tables se.ket_qua and se.dv_gt;
 * CT_TREO then re-applies the checkbox pattern. Cell activation decides, by the session's ma_dvi,
 * whether the cod column may be edited, GetCode128B adds a check character for a barcode font, and
 * btn_mau_Click opens the branch's Excel template.
 */
using System;
using System.Data;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Cthuvien;
using Infragistics.Win.UltraWinEditors;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.Diagnostics;
using Microsoft.SqlServer.Server;
 

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_620 : Cthuvien.fnhap
    {
        /// <summary>
        /// Builds the text for a Code 128B barcode font: the input framed by characters 204 and
        /// 206, with a check character just before the closing one. The checksum starts at 104 and
        /// adds each character's symbol value times its 1-based position. Printable characters
        /// count as code minus 32 and control characters as code plus 64. Example "AB": 104 + 33*1
        /// + 34*2 = 205, and 205 % 103 = 102, which becomes char 202, giving char 204 + "AB" + char
        /// 202 + char 206.
        /// </summary>
        public string GetCode128B(string inputData)
        {
            string retStr = "";
            int intSum = 104;//104是起始码Code128B的键值
            int i = 1;
            for (int j = 0; j < inputData.Length; j++)
            {
                if (inputData[j] < 32)
                {
                    intSum += (inputData[j] + 64) * i;
                }
                else
                {
                    intSum += (inputData[j] - 32) * i;
                }
                i++;
            }
            intSum = intSum % 103;//得到条码校验码（条码的最后一位数）
            // Check values 0 to 94 shift up by 32 into printable characters, so 18 becomes '2',
            // while 95 to 102 shift by 100 into chars 195 to 202.
            if (intSum < 95)
            {
                intSum = intSum + 32;
            }
            else
            {
                intSum = intSum + 100;
            }
            retStr = (Convert.ToChar(204)).ToString() + inputData.ToString() + Convert.ToChar(intSum).ToString() + Convert.ToChar(206).ToString();
            return retStr;
        }
        /// <summary>
        /// Runs when gr_lke's layout initializes. Rows from CPN_CAU_HINH_GRID, fetched for this
        /// form and grid name, are matched to band-0 columns by ma_cot. A match whose an is exactly
        /// the text "false" shows the column under caption ten_cot; any other value hides it. Every
        /// exception in the loop is swallowed by the outer catch, so a failure partway leaves the
        /// columns already processed as they are and the rest untouched. A key listed twice in the
        /// layout table runs its branch twice.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            Cthuvien.se.se_nsd ba = Cthuvien.se.Fse_KTRA();
            e.Layout.Override.AllowMultiCellOperations =
         Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.All;
            object[] so_lke = new object[] { "giao_dich", "gr_lke" };
            DataTable b_dt_layout = Cthuvien.dbsql.Fdt_LKE(so_lke, "CPN_CAU_HINH_GRID");
            try
            {

                foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
                {

                    for (int i = 0; i < b_dt_layout.Rows.Count; i++)
                    {
                        if (col.Key == b_dt_layout.Rows[i]["ma_cot"].ToString())
                        {
                            if (b_dt_layout.Rows[i]["an"].ToString() == "false")
                            {

                                col.Hidden = false;
                                col.Header.Caption = b_dt_layout.Rows[i]["ten_cot"].ToString();

                                // When ten_kh is shown, dchi, ghi_chu and ten_kh get fixed widths
                                // of 50, 50 and 40, replacing any width added to them from columns
                                // processed earlier.
                                if (col.Key == "ten_kh")
                                {
                                    col.Band.Columns["dchi"].Width = 50;
                                    col.Band.Columns["ghi_chu"].Width = 50;
                                    col.Band.Columns["ten_kh"].Width = 40;
                                }
                            }
                            else
                            {

                                col.Hidden = true;
                                // Controls.Find with true also searches child containers and
                                // returns the checkbox named after the column key, whose Text is
                                // parsed as its position index. P_OFFSET and P_OFFSET_LUI, by
                                // contrast, walk only the form's direct children.
                                Control[] cbox_kho = this.Controls.Find(col.Key, true);
                                // A hidden phong splits its width in halves between dchi and
                                // ten_kh using integer division, so a width of 75 adds 37 to each;
                                // its checkbox is hidden but no other checkbox moves.
                                if (col.Key == "phong")
                                {

                                    gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += col.Width / 2;
                                    gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width += col.Width / 2;
                                    cbox_kho[0].Visible = false;
                                }
                                else if (col.Key == "dchi")
                                {
                                    // Only for ma_dvi "190" does a hidden dchi add 2 * width / 10
                                    // to each of ten columns, in integer arithmetic, so a width of
                                    // 100 adds 20 to each, 200 in all. For other branches the
                                    // hidden dchi width is not passed on.
                                    if (ba.ma_dvi == "190")
                                    {
                                        gr_lke.DisplayLayout.Bands[0].Columns["huyen"].Width += 2 * col.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].Width += 2 * col.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Width += 2 * col.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["tinh"].Width += 2 * col.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].Width += 2 * col.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Width += 2 * col.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Width += 2 * col.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Width += 2 * col.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width += 2 * col.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["so_hieu"].Width += 2 * col.Width / 10;

                                    }
                                }
                                else
                                {

                                    // For any other hidden column with a matching checkbox, that
                                    // checkbox is hidden and every checkbox with a larger index
                                    // moves left by the column width. A non-numeric Text makes
                                    // int.Parse throw into the empty catch, which skips the shift
                                    // but still reaches P_PBO.
                                    if (cbox_kho != null && cbox_kho.Length > 0)
                                    {
                                        cbox_kho[0].Visible = false;
                                        try
                                        {
                                            int a = int.Parse(cbox_kho[0].Text);
                                            P_OFFSET_LUI(col.Width, a);
                                        }
                                        catch { }
                                    }
                                    else
                                    {
                                        // Without a matching checkbox, checkboxes past index 10
                                        // move left instead, except for ng_phat, which moves none.
                                        if (col.Key != "ng_phat") P_OFFSET_LUI(col.Width, 10);
                                    }
                                    // The hidden width is then spread over other columns by P_PBO,
                                    // which moves checkboxes back to the right in steps.
                                    P_PBO(col.Width);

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
        /// Spreads a freed width b_dai over fixed columns in units of one ninth, called chien1.
        /// Each checkbox whose index lies past a widened column moves by that column's growth, so a
        /// checkbox far to the right collects the sum of the shifts before it. With a width of 90,
        /// chien1 is 10: ma_kh gains 10, phong or dchi gains 10, dchi gains 30, kluong, vung_sau
        /// and kluong_qd gain 10 each, and ghi_chu gains 90 - 70 = 20.
        /// </summary>
        private void P_PBO(double b_dai)
        {

            int chien1 = int.Parse(Math.Round(b_dai / 9, 0).ToString());

            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width += (chien1);
            P_OFFSET(chien1, 2);
            // The second unit goes to phong when its checkbox is visible and to dchi otherwise;
            // the checkbox shift past index 3 is the same either way.
            if (this.phong.Visible)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width += (chien1);
                P_OFFSET(chien1, 3);
            }
            else
            {
                gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += (chien1);
                P_OFFSET(chien1, 3);
            }
            // dchi gets three units here, while checkboxes past index 5 move by two units.
            gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += (chien1 * 3);
            P_OFFSET(chien1 * 2, 5);

            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width += (chien1);
            P_OFFSET(chien1, 7);

            gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width += (chien1);
            P_OFFSET(chien1, 8);

            gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width += (chien1);
            P_OFFSET(chien1, 14);

            // chien2 is what remains after seven units, found by parsing b_dai's text as an int;
            // this works because the caller passes a whole column width. For 100, chien1 is
            // round(11.1) = 11 and chien2 is 100 - 77 = 23.
            int chien2 = int.Parse(b_dai.ToString()) - (chien1 * 7);
            gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width += chien2;
            P_OFFSET(chien2, 12);

        }
        /// <summary>
        /// Moves right by b_dai each UltraCheckEditor among the form's direct children whose Text
        /// parses to an integer greater than b_vtri; those at or before b_vtri stay put. Controls
        /// inside panels or group boxes are not visited, and a Text that fails to parse is skipped
        /// through the catch.
        /// </summary>
        private void P_OFFSET(int b_dai, int b_vtri)
        {

            foreach (Control a in this.Controls)
            {
                if (a is UltraCheckEditor)
                {
                    try
                    {
                        int b = int.Parse(a.Text);
                        if ((b) > b_vtri)
                        {
                            a.Left += b_dai;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

        }

        /// <summary>
        /// Mirror of P_OFFSET that moves the same checkboxes left by b_dai instead of right. With
        /// b_vtri 4, checkboxes indexed 5 and up move, and 4 and below stay.
        /// </summary>
        private void P_OFFSET_LUI(int b_dai, int b_vtri)
        {

            foreach (Control a in this.Controls)
            {
                if (a is UltraCheckEditor)
                {
                    try
                    {
                        int b = int.Parse(a.Text);
                        if ((b) > b_vtri)
                        {
                            a.Left -= b_dai;
                        }

                    }
                    catch (Exception)
                    {
                    }
                }
            }


        }
        private void ttoan_CheckedChanged(object sender, EventArgs e)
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
        /// Before a cell activates, sets whether the whole cod column is editable, judging from
        /// gr_lke.ActiveRow. Only rows with a non-empty so_id are considered, and branches other
        /// than those listed leave the column's activation as it was. Because the setting covers
        /// the whole column, it changes with each activated row.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            Cthuvien.se.se_nsd ba = Cthuvien.se.Fse_KTRA();
            if (gr_lke.ActiveRow.Cells["so_id"].Value.ToString() != "")
            {
                // For ma_dvi "740", the FQL_HOI_Q flag queried with "Q" decides. "C" unlocks cod;
                // otherwise cod stays editable only while the row's cod is "0" or blank, so a
                // value such as "50000" locks it. The & evaluates both comparisons.
                if (ba.ma_dvi == "740")
                {
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    { gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit; }
                    else
                    if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.NoEdit;
                    else gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                }
                // Branches "300", "990" and "620" follow the same rule but query the flag with
                // "H".
                if (ba.ma_dvi == "300" || ba.ma_dvi == "990" || ba.ma_dvi == "620")
                {
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "H") == "C")
                    { gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit; }
                    else
                    if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.NoEdit;
                    else gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                }


            }
            else { }
        }

        private void btn_in_nhieu_Click(object sender, EventArgs e)
        {
            bill_a5_ttiep("");
            return;
        }

        private void trang_thai_TextChanged(object sender, EventArgs e)
        {
            CT_TREO();
        }

        /// <summary>
        /// Re-applies the checkbox pattern for the state shown in trang_thai, then passes fourteen
        /// checkboxes to chon_cot, including tinh and kluong, which this method doesn't change. It
        /// runs on every trang_thai text change and at the end of KTRA_BILL_SDBS.
        /// </summary>
        private void CT_TREO()
        {
           
            // In the "Treo" state the listed checkboxes are cleared and the vat column becomes
            // read-only; the other branch does not make vat editable again.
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
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.NoEdit;
            }
            else
            {
                // Outside "Treo", the defaults are restored only when b_so_id_sdbs is "0";
                // otherwise the checkboxes keep their current state. cuoc_bs, dthu and ma_nt are
                // enabled here rather than checked.
                if (this.b_so_id_sdbs == "0")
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

        /// <summary>
        /// Chooses the column pattern from tn_qt. "QT" keeps bill_dtac and dchi checked, clears the
        /// charge columns, locks vat and sets the currency to USD while ma_nt is enabled. Any other
        /// text restores the full pattern and enables ma_nt first, so the currency is then set to
        /// VND. Fifteen checkboxes are then passed to chon_cot.
        /// </summary>
        private void CT_QT()
        {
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
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.NoEdit;
                if (ma_nt.Enabled) { ma_nt.Text = "USD"; }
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
                if (ma_nt.Enabled) { ma_nt.Text = "VND"; }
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
        /// In editing mode, when b_so_id_sdbs is not "0", a new tariff selection writes "-1" into
        /// cuoc_phat of the grid's first row, so the grid must hold at least one row.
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
        /// Fetches a voucher's three tables with the same two parameters and returns them in a
        /// fixed order, named b_dt, b_dt1 and b_dt2; KTRA_BILL_SDBS reads them by index 0, 1 and 2.
        /// Each table is named before Copy so the copy keeps the name. Adding a copy gives the
        /// DataSet its own table, since a DataTable can belong to only one DataSet.
        /// </summary>
        private DataSet P_CTU_CT(string b_so_id_ctu, string b_so_id)
        {

            DataSet a = new DataSet();
            object[] so_lke = new object[] { b_so_id_ctu, b_so_id };
            DataTable dt_ctu_ct = Cthuvien.dbsql.Fdt_LKE(so_lke, "CPN_CTU_CHI_TIET_2_1_300");
            dt_ctu_ct.TableName = "b_dt";
            a.Tables.Add(dt_ctu_ct.Copy());
            DataTable dt_ctu_ct1 = Cthuvien.dbsql.Fdt_LKE(so_lke, "CPN_CTU_CHI_TIET_1_2");
            dt_ctu_ct1.TableName = "b_dt1";
            a.Tables.Add(dt_ctu_ct1.Copy());
            DataTable dt_ctu_ct2 = Cthuvien.dbsql.Fdt_LKE(so_lke, "CPN_CTU_CHI_TIET_1_3");
            dt_ctu_ct2.TableName = "b_dt2";
            a.Tables.Add(dt_ctu_ct2.Copy());
            return a;
        }

        /// <summary>
        /// Same as P_CTU_CT, except that the first table comes from CPN_CTU_CHI_TIET_EXCEL_2_1.
        /// </summary>
        private DataSet P_CTU_CT_EXCEL(string b_so_id_ctu, string b_so_id)
        {
            
            DataSet a = new DataSet();
            object[] so_lke = new object[] { b_so_id_ctu, b_so_id };
            DataTable dt_ctu_ct = Cthuvien.dbsql.Fdt_LKE(so_lke, "CPN_CTU_CHI_TIET_EXCEL_2_1");
            dt_ctu_ct.TableName = "b_dt";
            a.Tables.Add(dt_ctu_ct.Copy());
            DataTable dt_ctu_ct1 = Cthuvien.dbsql.Fdt_LKE(so_lke, "CPN_CTU_CHI_TIET_1_2");
            dt_ctu_ct1.TableName = "b_dt1";
            a.Tables.Add(dt_ctu_ct1.Copy());
            DataTable dt_ctu_ct2 = Cthuvien.dbsql.Fdt_LKE(so_lke, "CPN_CTU_CHI_TIET_1_3");
            dt_ctu_ct2.TableName = "b_dt2";
            a.Tables.Add(dt_ctu_ct2.Copy());
            return a;
        }

        /// <summary>
        /// Loads voucher b_id_ctu, or the one on gr_ctu's active row when it is "0", into the grid.
        /// When b_so_id_sdbs is not "0" and the grid already held rows, items and extras are
        /// appended to the session tables, and the header table goes to bang_ultra with a third
        /// argument of 1. Otherwise the form is reset from the first header row, the session tables
        /// are replaced and the data source is refilled. Both paths end by rebinding gr_lke,
        /// totalling, numbering rows and running CT_TREO, and any exception shows its full text in
        /// a message box.
        /// </summary>
        private void KTRA_BILL_SDBS(string b_id_ctu, string b_so_id)
        {
            try
            {
                Cthuvien.se.se_nsd ba = Cthuvien.se.Fse_KTRA();
                // The row count is taken before any reload, so it tells whether the grid already
                // held rows from an earlier load.
                int so_chung_tu = this.ultraDataSource1.Rows.Count;
                this.gr_lke.Enabled = true;
                // The chosen id is kept in the field b_so_id_ctu, which ten_ctu_Leave later tests
                // against "0".
                if (b_id_ctu == "0") this.b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else this.b_so_id_ctu = b_id_ctu;
                DataSet a = P_CTU_CT(b_so_id_ctu, b_so_id);
                // The items table is copied before P_DON, so a.Tables[1] keeps its original rows;
                // b_dt below is the DataSet's own header table, not a copy.
                DataTable b_dt_ps = a.Tables[1].Copy();
                Cthuvien.bang.P_DON(ref b_dt_ps, "so_cod");
                DataTable b_dt = a.Tables[0];
                // For ma_dvi "190", each row's ma_kh is replaced by the P_HOI_TEN_TAT result
                // before the rows reach the grid.
                if (ba.ma_dvi == "190")
                {
                    for (int i = 0; i < b_dt.Rows.Count; i++)
                    {
                        b_dt.Rows[i]["ma_kh"] = P_HOI_TEN_TAT(b_dt.Rows[i]["ma_kh"].ToString());
                    }
                }
                if (this.b_so_id_sdbs != "0" & so_chung_tu > 0)
                {
                    try
                    {
                        // Appends to the existing session tables; a failure in either append is
                        // swallowed, so the header rows still load.
                        if (a.Tables[1].Rows.Count > 0) Cthuvien.bang.P_THEM_HANG(ref se.ket_qua, b_dt_ps);
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (a.Tables[2].Rows.Count > 0) Cthuvien.bang.P_THEM_HANG(ref se.dv_gt, a.Tables[2]);

                    }
                    catch
                    {
                    }
                    if (so_chung_tu > 0)
                    {
                        this.ngay_nh.Enabled = false;
                        this.ma_bcuoc.Enabled = false;
                        this.tui_so.Enabled = false;
                        this.ma_nt.Enabled = false;
                        this.tu_dvi.Enabled = false;
                    }
                    // The same three columns are dropped on both paths; the other path reads
                    // gio_nh and ma_nt into the form first.
                    Cthuvien.bang.P_BO_COT(ref b_dt, "gio_nh");
                    Cthuvien.bang.P_BO_COT(ref b_dt, "ma_nt");
                    Cthuvien.bang.P_BO_COT(ref b_dt, "ma_tke");
                    Cthuvien.bang.bang_ultra(ref ultraDataSource1, b_dt, 1);
                }
                else
                {
                    // This path reads the first header row directly, so an empty header table
                    // throws and ends in the message box.
                    string ten_ctu_1 = b_dt.Rows[0]["ten_ctu"].ToString();
                    this.tui_so.Value = Cthuvien.chuyen.OBJ_N(b_dt.Rows[0]["tui_so"]);
                    this.tinh_gui.Text = b_dt.Rows[0]["ma_dvi_htai"].ToString();
                    // A stored vat of "0" leaves the VAT box checked only for branches "150",
                    // "170", "171" and "720", and any other vat value checks it. "640" then forces
                    // it checked in every case, so vat "0" under "640" is first cleared and then
                    // checked.
                    if (b_dt.Rows[0]["vat"].ToString() == "0")
                    {

                        if (ba.ma_dvi == "150" || ba.ma_dvi == "170" || ba.ma_dvi == "171" || ba.ma_dvi == "720" )
                        {
                            chk_vat.Checked = true;
                        }
                        else chk_vat.Checked = false;
                    }
                    else chk_vat.Checked = true;
                    if (ba.ma_dvi == "640") chk_vat.Checked = true;
                    try
                    {
                        // Clearing before replacing means an empty items or extras table leaves
                        // the session table empty but with its columns; a non-empty one is swapped
                        // for a copy.
                        se.ket_qua.Rows.Clear();
                    }
                    catch { }
                    try
                    {
                        se.dv_gt.Rows.Clear();
                    }
                    catch { }
                    if (a.Tables[1].Rows.Count > 0) se.ket_qua = b_dt_ps.Copy();
                    if (a.Tables[2].Rows.Count > 0) se.dv_gt = a.Tables[2].Copy();

                    if (lenh.FQL_KTRA("giao_nhan") == "C")
                    {
                        nguoi_nhan.SelectedValue = b_dt.Rows[0]["ng_nhan"].ToString();
                    }
                    string b_ngay;
                    try
                    {
                        string b_ma_nt = b_dt.Rows[0]["ma_nt"].ToString();

                        this.ma_nt.Text = b_ma_nt;
                        // A two-character ma_tinh switches tn_qt to "QT"; any other length leaves
                        // tn_qt as it was, so an earlier "QT" carries over.
                        if (b_dt.Rows[0]["ma_tinh"].ToString().Length == 2)
                        {
                            tn_qt.Text = "QT";
                        }
                        else
                        {
                        }
                    }
                    catch
                    {

                    }
                    try
                    {
                        this.knoi.SelectedValue = b_dt.Rows[0]["knoi"].ToString();

                    }
                    catch
                    {

                    }
                    try
                    {
                        this.gio_nh.Text = b_dt.Rows[0]["gio_nh"].ToString();
                        // gio_nh falls back to the current time as HH:mm when the stored value is
                        // blank or reading it fails.
                        if (this.gio_nh.Text.ToString() == "")
                        {
                            this.gio_nh.Text = DateTime.Now.ToString("HH:mm");
                        }
                    }
                    catch
                    {
                        this.gio_nh.Text = DateTime.Now.ToString("HH:mm");
                    }
                    // These columns are dropped only after gio_nh and ma_nt have been read from
                    // them above; dropping them earlier would break those reads.
                    Cthuvien.bang.P_BO_COT(ref b_dt, "gio_nh");
                    Cthuvien.bang.P_BO_COT(ref b_dt, "ma_nt");
                    Cthuvien.bang.P_BO_COT(ref b_dt, "ma_tke");
                    lbl_nsd.Text = "NSD " + Cthuvien.chuyen.OBJ_S(b_dt.Rows[0]["nsd"]);
                    if (this.ma_nt.Text == "USD")
                    {
                        // For USD the six money columns share one format string, with ".##"
                        // appended for ma_dvi "231" and ".####" for every other branch.
                        string b_format = "###.###.###";

                        if (ba.ma_dvi == "231") b_format += ".##"; else b_format += ".####";

                        this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_format;
                        this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_format;
                        this.gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_format;
                        this.gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_format;
                        this.gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_format;
                        this.gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_format;
                    }
                    this.ten_ctu.Text = ten_ctu_1;
                    Cthuvien.bang.bang_ultra(ref ultraDataSource1, b_dt);
                    if (this.trang_thai.Text != "Treo") { gr_sua(gr_lke); }
                    this.ma_bcuoc.SelectedValue = b_dt.Rows[0]["bang_cuoc"].ToString();
                    b_ngay = b_dt.Rows[0]["ngay_ht"].ToString();
                    // ngay_ht is read as eight characters of year, month and day, and reordered as
                    // day, month and year for ngay_nh; a shorter string throws into the outer
                    // catch.
                    this.ngay_nh.Text = b_ngay.Substring(6, 2) + b_ngay.Substring(4, 2) + b_ngay.Substring(0, 4);
                    Cthuvien.se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");

                }
                gr_lke.DataSource = ultraDataSource1;

                // Shared by both paths after rebinding; CT_TREO re-applies the checkbox pattern to
                // the freshly bound grid.
                chung_tu_tong(gr_lke);
                grid2.P_DAT_STT(gr_lke);
                CT_TREO();
                // Branches "740", "741" and "743" also run AN_HIEN_740, after the pattern is
                // applied.
                if (ba.ma_dvi=="740" || ba.ma_dvi=="741"
                    || ba.ma_dvi=="743")
                {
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
            return;
        }

        private void so_hieu_Leave(object sender, EventArgs e)
        {
            if (b_so_id_sdbs != "0")
            {
                // A pending b_so_hieu_enter of "1" pulls focus back into so_hieu once and resets
                // the flag to "0", so the next leave goes through.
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
        /// <summary>
        /// Picks the import template under the bc folder of the startup path. b_kieu_cty "740" is
        /// tested before any ma_dvi, and each later list is reached only when the earlier ones
        /// miss; unmatched branches get file_mau.xls. For example, ma_dvi "990" opens
        /// file_mau_620.xlsx while "620" opens file_mau_300.xlsx.
        /// </summary>
        private void btn_mau_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd ba = Cthuvien.se.Fse_KTRA();
            string b_duong_dan = "";
            if (b_kieu_cty == "740")
            {
                b_duong_dan = Application.StartupPath + "\\bc\\file_mau_300.xlsx";
            }
            else if (ba.ma_dvi == "150" || ba.ma_dvi == "330" || ba.ma_dvi == "360" || ba.ma_dvi == "850")
            {
                b_duong_dan = Application.StartupPath + "\\bc\\file_mau_150.xls";
            }
            else if (ba.ma_dvi == "180" || ba.ma_dvi == "181" || ba.ma_dvi == "182"
                || ba.ma_dvi == "183" || ba.ma_dvi == "184" || ba.ma_dvi == "185")
            {
                b_duong_dan = Application.StartupPath + "\\bc\\file_mau_180.xls";
            }
            else if (ba.ma_dvi == "310")
            {
                b_duong_dan = Application.StartupPath + "\\bc\\file_mau_310.xls";
            }
            else if (ba.ma_dvi == "680" || ba.ma_dvi == "681" || ba.ma_dvi == "682" || ba.ma_dvi == "683"
                || ba.ma_dvi == "684" || ba.ma_dvi == "685" || ba.ma_dvi == "686" || ba.ma_dvi == "687"
                || ba.ma_dvi == "688" || ba.ma_dvi == "689" || ba.ma_dvi == "690"
                 || ba.ma_dvi == "682" || ba.ma_dvi == "691" || ba.ma_dvi == "500")
            {
                b_duong_dan = Application.StartupPath + "\\bc\\file_mau_680.xls";
            }

            else if (ba.ma_dvi == "990")
            {
                b_duong_dan = Application.StartupPath + "\\bc\\file_mau_620.xlsx";
            }
            else if (ba.ma_dvi == "300" || ba.ma_dvi == "620")
            {
                b_duong_dan = Application.StartupPath + "\\bc\\file_mau_300.xlsx";
            }
            else
            {
                b_duong_dan = Application.StartupPath + "\\bc\\file_mau.xls";
            }
            try
            {
                // Process.Start opens the file through its shell file association; only if that
                // throws does the code start Excel through COM.
                System.Diagnostics.Process.Start(b_duong_dan);

            }
            catch (Exception ex)
            {
                Microsoft.Office.Interop.Excel.Application excelinstance;
                Microsoft.Office.Interop.Excel.Workbook excelworkbook;

                try
                {
                    // Creates the COM object for the given class id and casts it to Excel's
                    // Application; a failure here or in opening the workbook is rethrown out of
                    // the click handler.
                    excelinstance = (Microsoft.Office.Interop.Excel.Application)System.Activator.CreateInstance(System.Runtime.InteropServices.Marshal.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));

                    excelworkbook = excelinstance.Workbooks.Open(b_duong_dan, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);

                    // The instance is made visible and maximized at 100% zoom and left running for
                    // the user, so it is not quit here.
                    excelinstance.Visible = true;
                    excelinstance.ActiveWindow.Zoom = 100;
                    excelinstance.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                    excelinstance.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;

                }
                catch (Exception ex1)
                {

                    throw;
                }
                finally
                {
                    // Forcing a collection and waiting for finalizers lets the runtime release COM
                    // wrappers that are no longer referenced; this runs whether opening succeeded
                    // or failed.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
        }

        private void chk_dtac_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_dtac.Checked) ma_bcuoc.Visible = true; else ma_bcuoc.Visible = false;
        }

        private void tinh_gui_KeyDown(object sender, KeyEventArgs e)
        {
           
            if (e.KeyCode == Keys.Return)
            {
                ctu_moi();
            }
            
        }
        
        /// <summary>
        /// When ten_ctu loses focus, the grid is read into a table; with chk_bill_td unchecked and
        /// a blank ten_ctu, that table first goes through P_DON on so_hieu.
        /// </summary>
        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            DataTable b_dt = grid2.Fdt_GRID_BANG(gr_lke);
            if (this.chk_bill_td.Checked)
            {
            }
            else if (this.ten_ctu.Text.ToString().Trim() == "")
                Cthuvien.bang.P_DON(ref b_dt, "so_hieu");
            // ctu_moi runs only while b_so_id_ctu is "0" and the table holds zero or one row,
            // counted after any P_DON call above.
            if (b_so_id_ctu == "0" & (b_dt.Rows.Count == 0 || b_dt.Rows.Count == 1))
            {
                this.ctu_moi();
            }
            else
            {

            }
            return;
        }

       
    }

}
