/*
 * Loads a voucher's bills into the grid gr_lke and adapts the grid's layout, its column checkboxes
 * and its cell editing to the logged-in unit (ma_dvi). When the layout initializes, per-column
 * config rows hide or caption columns. The width of a hidden column goes back to other columns
 * through P_PBO, while P_OFFSET and P_OFFSET_LUI slide the UltraCheckEditor checkboxes whose Text
 * holds a position number. KTRA_BILL_SDBS fetches the voucher through P_CTU_CT, fills the header
 * fields and the shared tables Cthuvien.se.ket_qua and dv_gt, and binds ultraDataSource1. It then
 * runs CT_TREO, which sets the checkboxes and applies each one through chon_cot. Other handlers
 * lock the cod column per unit and permission, and open a template spreadsheet chosen by unit.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.IO;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Microsoft.Office.Interop.Excel;
using Application = Microsoft.Office.Interop.Excel.Application;
using Cthuvien;
using Infragistics.Win.UltraWinEditors;
using Excel = Microsoft.Office.Interop.Excel;
using DataTable = System.Data.DataTable;
using Workbook = Microsoft.Office.Interop.Excel.Workbook;


namespace QuameFen.Forms.GD
{
    public partial class giao_dich_drop : Cthuvien.fnhap
    {
        /// <summary>
        /// Grid of bill rows; KTRA_BILL_SDBS rebinds it to ultraDataSource1 after every load.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_lke;
        /// <summary>
        /// Gets the voucher's ng_nhan value only when lenh.FQL_KTRA("giao_nhan") returns "C".
        /// </summary>
        private System.Windows.Forms.ComboBox nguoi_nhan;

        #region File
        /// <summary>
        /// For each band-0 column, scans every config row whose ma_cot equals the column key. If
        /// "an" is exactly the lowercase string "false", the column is shown with the configured
        /// caption; any other value hides it and shifts widths and checkboxes. The outer catch
        /// swallows every exception, so a missing column key or control stops the rest of the
        /// layout without any message.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            Cthuvien.se.se_nsd nguoi_dung = Cthuvien.se.Fse_KTRA();
            e.Layout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.All;
            object[] mang = { "giao_dich", "gr_lke" };
            // Config rows come from CPN_CAU_HINH_GRID, keyed by the form name and the grid name;
            // all comparisons below are exact, case-sensitive string matches.
            DataTable ngon_ngu = Cthuvien.dbsql.Fdt_LKE(mang, "CPN_CAU_HINH_GRID");
            try
            {
                foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn col in e.Layout.Bands[0].Columns.All)
                {
                    for (int i = 0; i < ngon_ngu.Rows.Count; i++)
                    {
                        if (col.Key == ngon_ngu.Rows[i]["ma_cot"].ToString())
                        {
                            if (ngon_ngu.Rows[i]["an"].ToString() == "false")
                            {
                                col.Hidden = false;
                                col.Header.Caption = ngon_ngu.Rows[i]["ten_cot"].ToString();
                                // When ten_kh is visible, dchi, ghi_chu and ten_kh get fixed
                                // widths of 50, 50 and 40.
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
                                // Looks up controls anywhere on the form whose Name equals the
                                // column key; these are the column checkboxes, and cot[0] is the
                                // first match.
                                Control[] cot = Controls.Find(col.Key, true);
                                // A hidden phong gives half its width to dchi and half to ten_kh,
                                // for example width 100 gives each +50, and its checkbox is
                                // hidden.
                                if (col.Key == "phong")
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += col.Width / 2;
                                    gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width += col.Width / 2;
                                    cot[0].Visible = false;
                                }
                                else if (col.Key == "dchi")
                                {
                                    // A hidden dchi changes widths only for unit 190: each of the
                                    // ten listed columns gets 2 * width / 10 in integer
                                    // arithmetic, so width 100 adds 20 to each and width 45 adds 9
                                    // to each.
                                    if (nguoi_dung.ma_dvi == "190")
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
                                    // The checkbox's Text is parsed as its position, and
                                    // checkboxes with a higher position slide left by the column
                                    // width; non-numeric Text makes the parse throw, which is
                                    // ignored, so nothing slides.
                                    if (cot != null && cot.Length > 0)
                                    {
                                        cot[0].Visible = false;
                                        try
                                        {
                                            int tt = int.Parse(cot[0].Text); P_OFFSET_LUI(col.Width, tt);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    else
                                    {

                                        // With no matching control, checkboxes above position 10
                                        // slide left, except when the column is ng_phat.
                                        if (col.Key != "ng_phat") { P_OFFSET_LUI(col.Width, 10); }

                                    }
                                    // Gives the hidden column's width back to the other columns;
                                    // this runs whether or not a checkbox was found.
                                    P_PBO(col.Width);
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
        /// Spreads b_dai over fixed columns in shares of b_dt = round(b_dai / 9), moving the
        /// checkboxes that sit after each widened column right by the same amount. Example with
        /// b_dai = 100: b_dt is 11. ma_kh gets +11, phong or dchi gets +11, and dchi gets another
        /// +33. kluong, vung_sau and kluong_qd each get +11, and ghi_chu gets the rest, 100 - 77 =
        /// 23.
        /// </summary>
        private void P_PBO(double b_dai)
        {
            // Math.Round uses round-half-to-even, so 40.5 becomes 40; the rounded value prints as
            // a whole number, which int.Parse then reads back.
            int b_dt = int.Parse(Math.Round((b_dai / (10 - 1)), 0).ToString());
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width += b_dt;
            P_OFFSET(b_dt, 2);
            // Reads the visibility of the phong checkbox, which gr_lke_InitializeLayout hides
            // together with the phong column; in that case the phong share goes to dchi.
            if (phong.Visible)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width += b_dt;
                P_OFFSET(b_dt, 3);
            }
            else
            {
                gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += b_dt;
                P_OFFSET(b_dt, 3);
            }
            gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += b_dt * 3;
            // dchi grows by 3 * b_dt, but checkboxes after position 5 move by only 2 * b_dt.
            P_OFFSET(b_dt * 2, 5);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width += b_dt;
            P_OFFSET(b_dt, 7);
            gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width += b_dt;
            P_OFFSET(b_dt, 8);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width += b_dt;
            P_OFFSET(b_dt, 14);
            // int.Parse works because callers pass integer column widths; a fractional b_dai would
            // print with decimals and make the parse throw.
            int b_du = int.Parse(b_dai.ToString()) - b_dt * 7;
            gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width += b_du;
            P_OFFSET(b_du, 12);
        }

        /// <summary>
        /// Moves right by b_dai every UltraCheckEditor directly on the form whose Text parses to a
        /// number greater than b_vtri. Only the form's own Controls are scanned, so checkboxes
        /// inside panels are not moved, and non-numeric Text is skipped by the catch.
        /// </summary>
        private void P_OFFSET(int b_dai, int b_vtri)
        {
            foreach (Control c in Controls)
                if (c is UltraCheckEditor)
                {
                    try
                    {
                        int tt = int.Parse(c.Text);
                        if (tt > b_vtri)
                        {
                            c.Left += b_dai;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
        }

        /// <summary>
        /// Mirror of P_OFFSET: the same checkboxes move left by b_dai.
        /// </summary>
        private void P_OFFSET_LUI(int b_dai, int b_vtri)
        {
            foreach (Control c in Controls)
                if (c is UltraCheckEditor)
                {
                    try
                    {
                        int tt = int.Parse(c.Text);
                        if (tt > b_vtri)
                        {
                            c.Left -= b_dai;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
        }

        /// <summary>
        /// The ttoan checkbox applies the pt_tt checkbox's state, not its own.
        /// </summary>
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
        /// Runs before each cell activation on rows with a non-blank so_id, and only for units 740
        /// and 300. There a permission answer of "C" from FQL_HOI_Q (with "Q" for 740, "H" for 300)
        /// makes cod editable. Otherwise cod is locked whenever the active row already holds a cod
        /// value. The setting is column-wide, so it is reset on every activation.
        /// </summary>
        void gr_lke_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            Cthuvien.se.se_nsd nguoi_dung = Cthuvien.se.Fse_KTRA();
            if (gr_lke.ActiveRow.Cells["so_id"].Value.ToString() != "")
            {
                if (nguoi_dung.ma_dvi == "740")
                {
                    if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                    else
                    {
                        // Non-short-circuit &, so both tests run: "150000" gives NoEdit, while "0"
                        // or a blank value gives AllowEdit.
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" &
                            gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.NoEdit;
                        else gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }

                }

                if (nguoi_dung.ma_dvi == "300")
                {
                    if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "H") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                    else
                    {
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" &
                            gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.NoEdit;
                        else gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                }
            }
        }

        private void btn_in_nhieu_Click(object sender, EventArgs e)
        {
            bill_a5_ttiep("");
        }

        /// <summary>
        /// Any change to trang_thai's text reapplies the checkbox and column setup through CT_TREO.
        /// </summary>
        private void trang_thai_TextChanged(object sender, EventArgs e)
        {
            CT_TREO();
        }

        /// <summary>
        /// For status "Treo" it unchecks the field checkboxes and locks the vat column. Otherwise,
        /// only when b_so_id_sdbs is "0", it checks them again and enables cuoc_bs, dthu and ma_nt;
        /// for any other b_so_id_sdbs the checkboxes are left as they were. The fourteen chon_cot
        /// calls at the end run in every case.
        /// </summary>
        private void CT_TREO()
        {
            if ((trang_thai).Text == "Treo")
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
                }
            }
            // Applies each checkbox's current state to the grid through chon_cot, after all the
            // Checked values above are set.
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
        /// When tn_qt reads "QT", it checks bill_dtac and dchi, unchecks the fee and location
        /// boxes, locks vat and sets the currency to USD if ma_nt is enabled. Otherwise it checks
        /// the full set and enables ma_nt, so VND is always written in that branch. It then applies
        /// fifteen checkboxes, vung_sau included.
        /// </summary>
        private void CT_QT()
        {
            if ((tn_qt).Text == "QT")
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
                if (ma_nt.Enabled)
                {
                    ma_nt.Text = "USD";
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

        /// <summary>
        /// For an existing voucher (b_so_id_sdbs not "0"), changing ma_bcuoc marks the first grid
        /// row by setting its cuoc_phat to "-1".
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
        /// Runs three queries with the same voucher id and bill id and adds them in a fixed order:
        /// table 0 from CHI_TIET_2_1, table 1 from 1_2 and table 2 from 1_3. KTRA_BILL_SDBS reads
        /// them by these indexes.
        /// </summary>
        private DataSet P_CTU_CT(string b_so_id_ctu, string b_so_id)
        {
            DataSet b_ds = new DataSet();
            object[] mang2_1 = { b_so_id_ctu, b_so_id };
            DataTable c = Cthuvien.dbsql.Fdt_LK_DR(mang2_1, "CPN_CTU_CHI_TIET_2_1");
            b_ds.Tables.Add(c);
            DataTable c2 = Cthuvien.dbsql.Fdt_LK_DR(mang2_1, "CPN_CTU_CHI_TIET_1_2");
            b_ds.Tables.Add(c2);
            DataTable c3 = Cthuvien.dbsql.Fdt_LK_DR(mang2_1, "CPN_CTU_CHI_TIET_1_3");
            b_ds.Tables.Add(c3);

            return b_ds;
        }

        /// <summary>
        /// Same layout as P_CTU_CT, except that table 0 comes from the EXCEL variant of the first
        /// query.
        /// </summary>
        private DataSet P_CTU_CT_EXCEL(string b_so_id_ctu, string b_so_id)
        {
            DataSet b_ds = new DataSet();
            object[] mang2_1 = { b_so_id_ctu, b_so_id };
            DataTable c = Cthuvien.dbsql.Fdt_LK_DR(mang2_1, "CPN_CTU_CHI_TIET_EXCEL_2_1");
            b_ds.Tables.Add(c);
            DataTable c2 = Cthuvien.dbsql.Fdt_LK_DR(mang2_1, "CPN_CTU_CHI_TIET_1_2");
            b_ds.Tables.Add(c2);
            DataTable c3 = Cthuvien.dbsql.Fdt_LK_DR(mang2_1, "CPN_CTU_CHI_TIET_1_3");
            b_ds.Tables.Add(c3);
            return b_ds;
        }

        /// <summary>
        /// Loads one voucher. A b_id_ctu of "0" takes the id from the active gr_ctu row, and the id
        /// is stored in b_so_id_ctu. If b_so_id_sdbs is not "0" and the grid already had rows, the
        /// new rows are appended to the shared tables and the header inputs are locked. Otherwise
        /// the header is filled from row 0 and the shared tables are replaced. Both paths then
        /// rebind, total and renumber the grid and rerun CT_TREO.
        /// </summary>
        private void KTRA_BILL_SDBS(string b_id_ctu, string b_so_id)
        {
            try
            {
                se.se_nsd nguoi_dung = se.Fse_KTRA();
                // Row count before this load; it decides between appending and replacing.
                int b_rpt = ultraDataSource1.Rows.Count;
                gr_lke.Enabled = true;
                if (b_id_ctu == "0")
                    b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;
                DataSet ds = P_CTU_CT(b_so_id_ctu, b_so_id);

                // A copy, so that bang.P_DON, working through ref on "so_cod", does not change
                // ds.Tables[1].
                DataTable kq = ds.Tables[1].Copy();
                bang.P_DON(ref kq, "so_cod");
                DataTable c = ds.Tables[0];
                if (nguoi_dung.ma_dvi == "190")
                {
                    // Unit 190 replaces each row's ma_kh with the result of P_HOI_TEN_TAT before
                    // binding.
                    for (int i = 0; i < c.Rows.Count; i++) { c.Rows[i]["ma_kh"] = P_HOI_TEN_TAT(c.Rows[i]["ma_kh"].ToString()); }
                }
                if (b_so_id_sdbs != "0" & b_rpt > 0)
                {
                    // Each append runs only when its table has rows, and any failure is ignored,
                    // so the other append still runs.
                    try { if (ds.Tables[1].Rows.Count > 0) bang.P_THEM_HANG(ref Cthuvien.se.ket_qua, kq); }
                    catch { }

                    try { if (ds.Tables[2].Rows.Count > 0) bang.P_THEM_HANG(ref Cthuvien.se.dv_gt, ds.Tables[2]); }
                    catch { }

                    if (b_rpt > 0)
                    {
                        // Locks ngay_nh, ma_bcuoc, tui_so, ma_nt and tu_dvi so the header stays as
                        // first loaded while more bills are appended.
                        ngay_nh.Enabled = false;
                        ma_bcuoc.Enabled = false;
                        tui_so.Enabled = false;
                        ma_nt.Enabled = false;
                        tu_dvi.Enabled = false;
                    }


                    // Drops gio_nh, ma_nt and ma_tke before binding; the replace path drops the
                    // same three, but only after reading gio_nh and ma_nt into the header.
                    bang.P_BO_COT(ref c, "gio_nh");
                    bang.P_BO_COT(ref c, "ma_nt");
                    bang.P_BO_COT(ref c, "ma_tke");
                    bang.bang_ultra(ref ultraDataSource1, c, 1);
                }
                else
                {
                    // Reads the header from row 0; an empty table 0 throws here and ends in the
                    // outer MessageBox.
                    string ten = c.Rows[0]["ten_ctu"].ToString();
                    tui_so.Value = chuyen.OBJ_N(c.Rows[0]["tui_so"]);
                    tinh_gui.Text = c.Rows[0]["ma_dvi_htai"].ToString();
                    // A vat value of "0" checks chk_vat only for units 150, 170, 171 and 720; any
                    // other vat value checks it; unit 640 is checked in every case.
                    if (c.Rows[0]["vat"].ToString() == "0")
                    {
                        if (nguoi_dung.ma_dvi == "150" ||
                            nguoi_dung.ma_dvi == "170" ||
                            nguoi_dung.ma_dvi == "171" ||
                            nguoi_dung.ma_dvi == "720")
                        {
                            this.chk_vat.Checked = true;
                        }
                        else
                        {
                            this.chk_vat.Checked = false;
                        }
                    }
                    else this.chk_vat.Checked = true;
                    //add CTY CPN
                    if (nguoi_dung.ma_dvi == "640") this.chk_vat.Checked = true;
                    //end add CTY CPN

                    try { Cthuvien.se.ket_qua.Rows.Clear(); }
                    catch { }
                    // The shared tables are emptied first, so when the new tables have no rows
                    // they stay empty instead of keeping the previous voucher's rows.
                    try { Cthuvien.se.dv_gt.Rows.Clear(); }
                    catch { }
                    if (ds.Tables[1].Rows.Count > 0) Cthuvien.se.ket_qua = kq.Copy();
                    if (ds.Tables[2].Rows.Count > 0) Cthuvien.se.dv_gt = ds.Tables[2].Copy();
                    if (lenh.FQL_KTRA("giao_nhan") == "C")
                    {
                        nguoi_nhan.SelectedValue = c.Rows[0]["ng_nhan"].ToString();
                    }
                    try
                    {
                        string s = c.Rows[0]["ma_nt"].ToString();
                        ma_nt.Text = s;
                        // A two-character ma_tinh switches tn_qt to "QT"; any other length leaves
                        // tn_qt unchanged.
                        if (c.Rows[0]["ma_tinh"].ToString().Length == 2)
                        {
                            tn_qt.Text = "QT";
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        knoi.SelectedValue = c.Rows[0]["knoi"].ToString();
                    }
                    catch
                    {
                    }

                    try
                    {
                        // A blank or unreadable gio_nh falls back to the current time as HH:mm.
                        gio_nh.Text = c.Rows[0]["gio_nh"].ToString();
                        if (gio_nh.Text.ToString() == "")
                        {
                            gio_nh.Text = DateTime.Now.ToString("HH:mm");

                        }
                    }
                    catch
                    {
                        gio_nh.Text = DateTime.Now.ToString("HH:mm");
                    }
                    bang.P_BO_COT(ref c, "gio_nh");
                    bang.P_BO_COT(ref c, "ma_nt");
                    bang.P_BO_COT(ref c, "ma_tke");
                    lbl_nsd.Text = "NSD " + chuyen.OBJ_S(c.Rows[0]["nsd"]);
                    // For USD, the amount columns get the format "###.###.###" with ".##" added
                    // for unit 231 and ".####" for all other units.
                    if (ma_nt.Text == "USD")
                    {
                        String s = "###.###.###";
                        if (nguoi_dung.ma_dvi == "231")
                            s = s + ".##"; else s = s + ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = s;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = s;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = s;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = s;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = s;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = s;
                    }
                    ten_ctu.Text = ten;
                    // Binds without the extra mode argument 1 that the append path passes.
                    bang.bang_ultra(ref ultraDataSource1, c);
                    if (trang_thai.Text != "Treo")
                    {
                        // Runs gr_sua on the grid only when the status is not "Treo".
                        gr_sua(gr_lke);
                    }
                    ma_bcuoc.SelectedValue = c.Rows[0]["bang_cuoc"].ToString();
                    string ns = c.Rows[0]["ngay_ht"].ToString();

                    // Rebuilds ngay_ht from its first eight characters in a day, month, year
                    // order: "abcdefgh" becomes "ghefabcd". A shorter value throws.
                    ngay_nh.Text = ns.Substring(6, 2) + ns.Substring(4, 2) + ns.Substring(0, 4);
                    se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new Object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                }
                // Both paths rebind, total and renumber the grid before CT_TREO reapplies the
                // checkboxes.
                gr_lke.DataSource = ultraDataSource1;
                chung_tu_tong(gr_lke);
                grid2.P_DAT_STT(gr_lke);
                CT_TREO();
                // Units 740, 741 and 743 get the extra show/hide pass in AN_HIEN_740.
                if (nguoi_dung.ma_dvi == "740" || nguoi_dung.ma_dvi == "741" || nguoi_dung.ma_dvi == "743")
                {
                    AN_HIEN_740();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion File

        /// <summary>
        /// When an existing voucher is being edited and b_so_hieu_enter is "1", focus is pulled
        /// back to so_hieu once and the flag is reset to "0".
        /// </summary>
        private void so_hieu_Leave(object sender, EventArgs e)
        {
            if (b_so_id_sdbs != "0")
            {
                if (b_so_hieu_enter == "1")
                {
                    so_hieu.Focus(); b_so_hieu_enter = "0";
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
        /// Picks a template under StartupPath\bc. A b_kieu_cty of "740" is checked first, then the
        /// unit lists, and file_mau.xls is the default. The file is opened with its associated
        /// program. If that throws, Excel is started through interop and shown maximized at 100%
        /// zoom, and the final throw still passes the first exception up to the caller.
        /// </summary>
        private void btn_mau_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd nguoi_dung = Cthuvien.se.Fse_KTRA();
            string file_path = "";
            if (this.b_kieu_cty == "740")
            {
                file_path = System.Windows.Forms.Application.StartupPath + "\\bc\\file_mau_740.xls";
            }
            else if (nguoi_dung.ma_dvi == "150" ||
                nguoi_dung.ma_dvi == "330" || nguoi_dung.ma_dvi == "360" || nguoi_dung.ma_dvi == "850")
            {
                file_path = System.Windows.Forms.Application.StartupPath + "\\bc\\file_mau_150.xls";
            }
            else if (nguoi_dung.ma_dvi == "180" || nguoi_dung.ma_dvi == "181" || nguoi_dung.ma_dvi == "182" ||
                     nguoi_dung.ma_dvi == "183" || nguoi_dung.ma_dvi == "184" || nguoi_dung.ma_dvi == "185")
            {
                file_path = System.Windows.Forms.Application.StartupPath + "\\bc\\file_mau_180.xls";
            }
            else if (nguoi_dung.ma_dvi == "310")
            {
                file_path = System.Windows.Forms.Application.StartupPath + "\\bc\\file_mau_310.xls";
            }
            else if (nguoi_dung.ma_dvi == "680" || nguoi_dung.ma_dvi == "681" || nguoi_dung.ma_dvi == "682" ||
                nguoi_dung.ma_dvi == "683" || nguoi_dung.ma_dvi == "684" || nguoi_dung.ma_dvi == "685" ||
                nguoi_dung.ma_dvi == "686" || nguoi_dung.ma_dvi == "687" || nguoi_dung.ma_dvi == "688" ||
                nguoi_dung.ma_dvi == "689" || nguoi_dung.ma_dvi == "690" || nguoi_dung.ma_dvi == "682" ||
                nguoi_dung.ma_dvi == "691" || nguoi_dung.ma_dvi == "500")
            {
                file_path = System.Windows.Forms.Application.StartupPath + "\\bc\\file_mau_680.xls";
            }
            else if (nguoi_dung.ma_dvi == "730")
            {
                file_path = System.Windows.Forms.Application.StartupPath + "\\bc\\file_mau_730.xls";
            }
            else
            {
                file_path = System.Windows.Forms.Application.StartupPath + "\\bc\\file_mau.xls";
            }
            try
            {
                try
                {
                    Process.Start(file_path);
                }
                catch (Exception)
                {

                    try
                    {
                        Application excel = new Application();
                        Workbook wb = excel.Workbooks.Open(file_path);
                        excel.Visible = true;
                        excel.ActiveWindow.Zoom = 100;
                        excel.ActiveWindow.WindowState = XlWindowState.xlMaximized;
                        excel.WindowState = XlWindowState.xlMaximized;
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    finally
                    {
                        // Forces a collection and waits for finalizers after the interop attempt,
                        // whether or not it succeeded.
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
            if (chk_dtac.Checked) ma_bcuoc.Visible = true; else ma_bcuoc.Visible = false;
        }

        private void tinh_gui_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Pressing Enter in tinh_gui starts a new voucher.
                ctu_moi();
            }
        }

        /// <summary>
        /// Reads the grid into a table and, when chk_bill_td is unchecked and ten_ctu is blank,
        /// passes it to bang.P_DON on "so_hieu". A new voucher starts only when no voucher id is
        /// set (b_so_id_ctu is "0") and the table then has zero or one row.
        /// </summary>
        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            DataTable kq = grid2.Fdt_GRID_BANG(gr_lke);
            if (chk_bill_td.Checked)
            {
            }
            else if (ten_ctu.Text.ToString().Trim() == "")
            {
                bang.P_DON(ref kq, "so_hieu");
            }
            if (b_so_id_ctu == "0" & (kq.Rows.Count == 0 || kq.Rows.Count == 1))
            {
                ctu_moi();
            }
        }

    }
}
