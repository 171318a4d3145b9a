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


    }
}
