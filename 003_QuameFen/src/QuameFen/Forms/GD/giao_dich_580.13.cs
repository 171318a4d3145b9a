/*
 * Turns selected shipment rows into receipt reports and keeps the list's columns in step with a
 * row of numbered checkboxes. bill_a5 prints the receipt for the single selected row. bill_ghep
 * walks all selected rows two at a time and gives the second receipt's columns a "_1" suffix so
 * one report holds both. In both, the .rpt name comes from a PBP_KIEU_BC lookup and the signed-in
 * unit code kh.ma_dvi, and the report is handed to BC_KT. gr_lke_InitializeLayout applies stored
 * CPN_CAU_HINH_GRID settings, and the width of each hidden column goes to P_PBO, P_OFFSET and
 * P_OFFSET_LUI, which resize other columns and shift the UltraCheckEditor controls whose Text is a
 * position number. CT_TREO and CT_QT set fixed checkbox patterns for the Treo status and QT items
 * before passing each checkbox to chon_cot.
 */
using System;
using System.Windows.Forms;
using Cthuvien;
using System.Data;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Data.SqlClient;
using System.Management;
using System.Security.Cryptography;
using System.Drawing.Printing;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_580 : fnhap
    {
        /// <summary>
        /// Builds Code 128 text in this order: start character, the data, a check character, then
        /// character 206 last. The start character is 203, 204 or 205 for sets A, B or C, and any
        /// other letter falls back to B. Subtracting 100 gives the Code 128 start values 103, 104
        /// or 105, which seed the checksum. Example: "AB" in set B uses seed 104, and checkSum128
        /// returns character 134.
        /// </summary>
        private string EncodeToCode128(string text, char CodeABC)
        {
            char StartChar = (char)206;
            char CodeStart;
            switch (CodeABC)
            {
                case 'A':
                    CodeStart = (char)203;
                    break;
                case 'C':
                    CodeStart = (char)205;
                    break;
                case 'B':
                default:
                    CodeStart = (char)204;
                    break;
            }
            char CheckSumChar = checkSum128(text, (byte)CodeStart - 100);
            return CodeStart.ToString() + text + CheckSumChar.ToString() + StartChar.ToString();
        }
        /// <summary>
        /// Adds each character's value (its code minus 32) times its 1-based position to the seed,
        /// then maps the remainder mod 103 back by adding 32. The byte cast means only the low byte
        /// of each char counts. Example: "AB" with seed 104 gives 104 + 1*33 + 2*34 = 205, and 205
        /// % 103 = 102, so the result is character 134.
        /// </summary>
        private static char checkSum128(string data, int startcode)
        {
            int checksum = startcode;
            for (int index = 0; index < data.Length; ++index)
                checksum += (index + 1) * ((int)(byte)data[index] - 32);
            return (char)(checksum % 103 + 32);
        }

        /// <summary>
        /// Set B encoding with its own checksum mapping: seed 104, each character weighted by its
        /// 1-based position. Remainders below 95 are shifted by 32 and the rest by 100. Characters
        /// below 32 count as their code plus 64. Example: "AB" gives 104 + 33 + 68 = 205, and mod
        /// 103 that is 102. Since 102 is not below 95, the check character is 202, and the result
        /// is char 204 + "AB" + char 202 + char 206.
        /// </summary>
        /// <summary>
        /// Prints receipts for every selected row, two per report. Rows are taken in pairs: the
        /// next row's receipt is loaded, its columns renamed with "_1", and it goes with the
        /// current row's table to bang.P_THEM_COL. The i1++ inside plus the loop's own step moves
        /// two rows ahead. With three rows, the first pass uses rows 0 and 1, and the second pass
        /// uses row 2 alone, loading the same receipt again as its second half. An exception in one
        /// pair is swallowed and the loop moves on to the next pair.
        /// </summary>
        /// <summary>
        /// Prints the receipt for the row index grid2.Fi_TIM_ROW returns, and returns early on a
        /// negative index. The table comes from CPN_PHIEU_THU, or CPN_PHIEU_THU_300 for unit 300.
        /// Row 0 is adjusted per unit, then the table is wrapped as TSO for BC_KT. There is no
        /// catch here, so a missing row or column raises to the caller.
        /// </summary>
        /// <summary>
        /// Applies the stored column settings for the giao_dich/gr_lke pair to band 0. Each column
        /// is matched by Key against ma_cot. Only the exact text "false" in an keeps a column
        /// visible, with ten_cot as its header; any other value hides it. A hidden column hands its
        /// width to other columns, and the form control named like the column is hidden too. The
        /// try wraps the whole loop, so the first exception, such as a missing column key, silently
        /// skips all later columns.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            se.se_nsd kh = se.Fse_KTRA();
            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
            gr_lke.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            object[] p = new object[] { "giao_dich", "gr_lke" };
            DataTable dt = dbsql.Fdt_LKE(p, "CPN_CAU_HINH_GRID");

            try
            {
                foreach (UltraGridColumn column in e.Layout.Bands[0].Columns.All)
                {
                    for (int i1 = 0; i1 < dt.Rows.Count; i1++)
                    {
                        if (column.Key == dt.Rows[i1]["ma_cot"].ToString())
                        {
                            if (dt.Rows[i1]["an"].ToString() == "false")
                            {
                                column.Hidden = false;

                                column.Header.Caption = dt.Rows[i1]["ten_cot"].ToString();
                                // Showing ten_kh also sets fixed widths of 50, 50 and 40 on dchi,
                                // ghi_chu and ten_kh.
                                if (column.Key == "ten_kh")
                                {
                                    column.Band.Columns["dchi"].Width = 50;
                                    column.Band.Columns["ghi_chu"].Width = 50;
                                    column.Band.Columns["ten_kh"].Width = 40;

                                }
                            }
                            else
                            {
                                column.Hidden = true;
                                // The true argument makes Controls.Find search nested children
                                // too. The phong branch uses ctr[0] without a length check, so a
                                // control named phong must exist.
                                Control[] ctr = Controls.Find(column.Key, true);
                                // A hidden phong column gives half its width each to dchi and
                                // ten_kh. Example: width 80 adds 40 to each, and integer division
                                // drops an odd remainder.
                                if (column.Key == "phong")
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + column.Width / 2;
                                    gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width + column.Width / 2;
                                    ctr[0].Visible = false;
                                }
                                else if (column.Key == "dchi")
                                {
                                    // Only unit 190 redistributes a hidden dchi column: ten
                                    // columns each gain width*2/10 in integers. Example: width 100
                                    // gives each column 20, 200 in total. Other units leave the
                                    // widths as they are.
                                    if (kh.ma_dvi == "190")
                                    {
                                        gr_lke.DisplayLayout.Bands[0].Columns["huyen"].Width = gr_lke.DisplayLayout.Bands[0].Columns["huyen"].Width + column.Width * 2 / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].Width = gr_lke.DisplayLayout.Bands[0].Columns["cod"].Width + column.Width * 2 / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Width + column.Width * 2 / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["tinh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["tinh"].Width + column.Width * 2 / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].Width = gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].Width + column.Width * 2 / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Width + column.Width * 2 / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Width = gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Width + column.Width * 2 / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Width + column.Width * 2 / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width + column.Width * 2 / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["so_hieu"].Width = gr_lke.DisplayLayout.Bands[0].Columns["so_hieu"].Width + column.Width * 2 / 10;
                                    }
                                }
                                else
                                {
                                    // Here the matching control's Text is read as a position
                                    // number, and checkboxes with higher numbers move left by the
                                    // hidden width; non-numeric text skips the shift. With no
                                    // matching control, position 10 is assumed, except for
                                    // ng_phat, which shifts nothing. P_PBO then spreads the same
                                    // width over fixed columns.
                                    if (ctr != null && ctr.Length != 0)
                                    {
                                        ctr[0].Visible = false;
                                        try
                                        {
                                        int nvtri = int.Parse(ctr[0].Text);
                                        P_OFFSET_LUI(column.Width, nvtri);
                                        }catch { }

                                    }
                                    else
                                    {

                                        if (column.Key!="ng_phat"){P_OFFSET_LUI(column.Width, 10);}
                                    }
                                    P_PBO(column.Width);
                                }

                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            { }

        }

        /// <summary>
        /// Spreads a freed width b_dai over fixed columns. bdai is b_dai/9 rounded. It is added
        /// once to ma_kh, to phong (or dchi when phong is hidden), to kluong, to vung_sau and to
        /// kluong_qd, and three times more to dchi. ghi_chu gets b_dai minus 7*bdai. After each
        /// widening, P_OFFSET moves the checkboxes after that column's position number to the
        /// right, by twice bdai after position 5.
        /// </summary>

        /// <summary>
        /// Moves right by b_dai every UltraCheckEditor among the form's direct children whose Text
        /// parses to a number greater than b_vtri. Editors with non-numeric text are skipped by the
        /// catch. Example: with b_vtri 3, editors with Text 4 and 12 move, while 2 and 3 stay.
        /// </summary>
        private void P_OFFSET(int b_dai, int b_vtri)
        {
            for (int i1 = 0; i1 < Controls.Count; i1++)
            {
                if (Controls[i1] is UltraCheckEditor)
                {
                    try
                    {
                        int tx = int.Parse(Controls[i1].Text);
                        if (tx > b_vtri)
                        {
                            Controls[i1].Left =Controls[i1].Left+b_dai;
                        }
                    }
                    catch (Exception ex)
                    { }

                }
            }
        }
        /// <summary>
        /// Same walk as P_OFFSET, but the matching editors move left by b_dai.
        /// </summary>
        private void P_OFFSET_LUI(int b_dai, int b_vtri)
        {
            for (int i1 = 0; i1 < Controls.Count; i1++)
            {
                if (Controls[i1] is UltraCheckEditor)
                {
                    try
                    {

                        int tx = int.Parse(Controls[i1].Text);
                        if (tx > b_vtri)
                        {
                            Controls[i1].Left = Controls[i1].Left - b_dai;
                        }
                    }
                    catch (Exception ex)
                    { }

                }
            }
        }
        /// <summary>
        /// This handler and pt_tt_CheckedChanged both pass pt_tt, so either event sends that
        /// checkbox to chon_cot with gr_lke.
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
        /// Before a cell activates, decides whether the cod column is editable. The change applies
        /// to the whole column and is based on the active row's values. Only units 740 and 300 do
        /// this, asking lenh.FQL_HOI_Q with Q or H. A C answer locks cod; otherwise cod is editable
        /// only when its value is neither 0 nor blank. Rows with an empty so_id leave activation as
        /// it is.
        /// </summary>


        private void btn_in_nhieu_Click(object sender, EventArgs e)
        {
            bill_a5_ttiep("");
        }

        /// <summary>
        /// Every text change in trang_thai re-applies the Treo column pattern.
        /// </summary>
        private void trang_thai_TextChanged(object sender, EventArgs e)
        {
            CT_TREO();
        }
        /// <summary>
        /// Treo clears a fixed set of column checkboxes and makes vat editable. Any other status
        /// restores them only when b_so_id_sdbs is 0. There, cuoc_bs and dthu are enabled rather
        /// than checked, so their checked state stays as it was. The chon_cot calls at the end run
        /// in every case.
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
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.AllowEdit;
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
                    ngay_nh.Enabled = true;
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
            chon_cot(ng_nhan, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);
            chon_cot(cod, gr_lke);
        }

        /// <summary>
        /// QT keeps bill_dtac and dchi checked, clears phong, vung_sau, huyen and the charge
        /// columns, makes vat editable, and sets USD when ma_nt is enabled. Otherwise the domestic
        /// set is checked again, and ma_nt is enabled before VND is written. The chon_cot list
        /// matches CT_TREO's, except that vung_sau takes the place of ng_nhan.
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
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.AllowEdit;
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
        /// When b_so_id_sdbs is not 0, a new rate selection writes -1 into cuoc_phat of the first
        /// grid row, so gr_lke needs at least one row.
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
        /// Loads three detail tables for the b_so_id_ctu/b_so_id pair and names them b_dt, b_dt1
        /// and b_dt2 in one DataSet. Copy gives the set its own table instances.
        /// </summary>
        private DataSet P_CTU_CT(string b_so_id_ctu, string b_so_id)
        {
            se.se_nsd kh = se.Fse_KTRA();
            DataSet ds10 = new DataSet();
            DataTable br = dbsql.Fdt_LKE(new object[] { b_so_id_ctu, b_so_id }, "CPN_CTU_CHI_TIET_2_1_580");
            br.TableName = "b_dt";
            ds10.Tables.Add(br.Copy());
            DataTable br1 = dbsql.Fdt_LKE(new object[] { b_so_id_ctu, b_so_id }, "CPN_CTU_CHI_TIET_1_2");
            br1.TableName = "b_dt1";
            ds10.Tables.Add(br1.Copy());
            DataTable br2 = dbsql.Fdt_LKE(new object[] { b_so_id_ctu, b_so_id }, "CPN_CTU_CHI_TIET_1_3");
            br2.TableName = "b_dt2";
            ds10.Tables.Add(br2.Copy());
            return ds10;
        }
        /// <summary>
        /// Same three tables as P_CTU_CT, except that the first comes from the EXCEL variant query;
        /// the names stay b_dt, b_dt1 and b_dt2.
        /// </summary>
        private DataSet P_CTU_CT_EXCEL(string b_so_id_ctu, string b_so_id)
        {
            DataSet ds10 = new DataSet();
            DataTable br = dbsql.Fdt_LKE(new object[] { b_so_id_ctu, b_so_id }, "CPN_CTU_CHI_TIET_EXCEL_2_1");
            br.TableName = "b_dt";
            ds10.Tables.Add(br.Copy());
            DataTable br1 = dbsql.Fdt_LKE(new object[] { b_so_id_ctu, b_so_id }, "CPN_CTU_CHI_TIET_1_2");
            br1.TableName = "b_dt1";
            ds10.Tables.Add(br1.Copy());
            DataTable br2 = dbsql.Fdt_LKE(new object[] { b_so_id_ctu, b_so_id }, "CPN_CTU_CHI_TIET_1_3");
            br2.TableName = "b_dt2";
            ds10.Tables.Add(br2.Copy());
            return ds10;
        }
    }
}
