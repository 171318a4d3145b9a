/*
 * Manages the parcel grid gr_lke on a form derived from fnhap: it resets the form for a new batch,
 * makes grid columns editable or read-only from checkboxes, moves the cursor to the next editable
 * cell, confirms deletions and totals the rows. The editor handlers ret_ma_kh_TextChanged and
 * ret_tinh_TextChanged write into whichever grid cell is active. For the kluong and vung_sau
 * columns they also merge in data from se.b_dt_sk, se.dv_gt and se.ket_qua. ctu_moi clears those
 * three tables, so it runs before each new batch and before a file import.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.ComponentModel;

using Infragistics.Win.UltraWinDataSource;
using Cthuvien;
using Infragistics.Win.UltraWinEditors;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad_moi : Cthuvien.fnhap
    {

        




        /// <summary>
        /// Moves the active cell right to the next AllowEdit column with an index below b_so_cot.
        /// If there is none, it moves down a row through xuong_dong. Example: from column 2, with
        /// column 3 NoEdit and column 4 AllowEdit, column 4 is activated.
        /// </summary>
        void chon_bp(UltraGrid gr)
        {
            int b_hien_tai, co_cot_khac;
            b_hien_tai = gr.ActiveCell.Column.Index;
            co_cot_khac = 0;
            // A cursor already at or beyond b_so_cot skips the search and goes straight to the
            // next row.
            if (b_hien_tai >= b_so_cot)
            {
                xuong_dong(gr_lke);
                return;
            }
            for (int ncot = b_hien_tai + 1; ncot < b_so_cot; ncot++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[ncot].CellActivation == Activation.AllowEdit)
                {
                    co_cot_khac = 1;
                    gr.ActiveRow.Cells[ncot].Activate();
                    // Setting ncot to b_so_cot ends the loop after the first editable column is
                    // found.
                    ncot = b_so_cot;
                }
            }
            if (co_cot_khac == 0)
                xuong_dong(gr_lke);
        }









        private void ma_bcuoc_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void ten_ctu_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

        }

        /// <summary>
        /// Sums seven columns over every grid row, converting each cell's text with chuyen_int.
        /// Weight, main fee, extra fee and total fee go to their labels, and revenue goes to
        /// tong_dthu. Example: kluong 500 and 1200 in two rows gives kl_tong "1700".
        /// </summary>
        void chung_tu_tong(UltraGrid gr)
        {
            int ntong_row , tong, tong_kl, tong_cc, tong_bs, tong_pp, tong_vat, tong_dt, i;
            ntong_row = gr.Rows.Count;
            tong = 0;
            tong_kl = 0;
            tong_cc = 0;
            tong_bs = 0;
            tong_pp = 0;
            tong_vat = 0;
            tong_dt = 0;
            for(i = 0; i < ntong_row; i++)
            {
                tong_kl = tong_kl + chuyen_int(gr.Rows[i].Cells["kluong"].Value.ToString());
                tong_cc = tong_cc + chuyen_int(gr.Rows[i].Cells["cuoc_chinh"].Value.ToString());
                tong_bs = tong_bs + chuyen_int(gr.Rows[i].Cells["cuoc_bs"].Value.ToString());
                tong = tong + chuyen_int(gr.Rows[i].Cells["tong_cuoc"].Value.ToString());
                tong_pp = tong_pp + chuyen_int(gr.Rows[i].Cells["p_phi"].Value.ToString());
                tong_vat = tong_vat + chuyen_int(gr.Rows[i].Cells["vat"].Value.ToString());
                tong_dt = tong_dt + chuyen_int(gr.Rows[i].Cells["dthu"].Value.ToString());
            }
            kl_tong.Text = tong_kl.ToString();
            cc_tong.Text = tong_cc.ToString();
            bs_tong.Text = tong_bs.ToString();
            cuoc_tong.Text = tong.ToString();
            // Revenue is passed through chuyen.CH_CSO with argument 1 before display, unlike the
            // other totals, which use plain ToString.
            tong_dthu.Text = "Tổng Doanh Thu:" + chuyen.CH_CSO(tong_dt.ToString(), 1);
        }


        /// <summary>
        /// Reacts to the popup editor's text according to the active cell's column key: ma_kh
        /// copies the text, kluong fills a default weight, and vung_sau rebuilds the service codes
        /// and the cash-on-delivery note.
        /// </summary>
        void ret_ma_kh_TextChanged(object sender, System.EventArgs e)
        {
            string b_ten = gr_lke.ActiveCell.Column.Key;
            se.se_nsd f_kt = se.Fse_KTRA();

            if (b_ten == "ma_kh")
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            else if (b_ten == "kluong")
            {
                // A weight is filled in only when the cell is empty or "0", so a weight already
                // entered is never overwritten.
                if (gr_lke.ActiveCell.Text.Trim() == "0" || gr_lke.ActiveCell.Text.Trim() == "")
                {
                    string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    int kluong = 0;
                    try
                    {
                        // Adds kluong × so_luong for each b_dt_sk row whose so_id matches the
                        // active row. Example: 200×3 and 50×2 give 700. If b_dt_sk is null or a
                        // value fails to parse, the sum so far is kept (0 for null) and still
                        // written to the cell.
                        for (int i = 0; i < se.b_dt_sk.Rows.Count; i++)
                        {
                            if (se.b_dt_sk.Rows[i]["so_id"].ToString() == b_so_id)
                            {
                                kluong += int.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString());
                            }
                        }
                    }
                    catch
                    {

                    }
                    gr_lke.ActiveCell.Value = kluong.ToString();
                }
            }
            else if (b_ten == "vung_sau")
            {
                #region--
                // Three guarded stages run in turn: rebuilding service codes from se.dv_gt, adding
                // COD and the amount note from se.ket_qua, and restoring the active cell. An
                // exception ends only its own stage.
                string kt_sh;
                try
                {
                    // First pass: each listed parcel keeps only the codes found in b_ma_dv, which
                    // is searched as ",code,". Example: "X,Y" with b_ma_dv containing ",X,"
                    // becomes ",X". All rows are filtered before any code is appended, so a parcel
                    // listed twice keeps codes added for its first entry.
                    for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                    {
                        kt_sh = se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int so_dong = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", kt_sh);
                        string[] Tcn_mang = System.Text.RegularExpressions.Regex.Split(gr_lke.Rows[so_dong].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                        string tam = "";
                        for (int h = 0; h < Tcn_mang.Length; h++)
                        {
                            if (b_ma_dv.Contains("," + Tcn_mang[h] + ","))
                                tam = tam + "," + Tcn_mang[h];
                        }
                        gr_lke.Rows[so_dong].Cells["vung_sau"].Value = tam;
                    }
                    // Second pass: appends each dv_gt code to its parcel's vung_sau.
                    for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                    {
                        kt_sh = se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int so_dong = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", kt_sh);
                        UltraGridCell co_dv = gr_lke.Rows[so_dong].Cells["vung_sau"];
                        co_dv.Value = co_dv.Value + "," + se.dv_gt.Rows[i]["ma"];
                        // For this unit only, the name of each added code, looked up in a copy of
                        // se.b_dt_dv_gt, is also appended to ghi_chu. Codes not found there add
                        // nothing.
                        if (f_kt.ma_dvi == "520")
                        {
                            //--- ghi chu
                            string gc = gr_lke.Rows[so_dong].Cells["ghi_chu"].Value.ToString();
                            string ma = se.dv_gt.Rows[i]["ma"].ToString();
                            DataTable dt = se.b_dt_dv_gt.Copy();
                            int kt_ma = bang.Fi_TIM_ROW(dt, "ma", ma);
                            if (kt_ma >= 0)
                            {
                                gc = gc + "," + dt.Rows[kt_ma]["ten"].ToString();
                            }
                            gr_lke.Rows[so_dong].Cells["ghi_chu"].Value = gc;
                        }
                    }
                }
                catch { }
                try
                {
                    bang.P_DON(ref se.ket_qua, "tien_hd");

                    for (int i = 0; i < se.ket_qua.Rows.Count; i++)
                    {
                        int bill_so_dong;
                        //-- tim so dong co row hien tai
                        if (!chk_bill_td.Checked)
                        {
                            // Without chk_bill_td, each ket_qua row is matched to a grid row by
                            // so_hieu. With it, ket_qua row i is assumed to be grid row i.
                            kt_sh = se.ket_qua.Rows[i]["so_hieu"].ToString();
                            bill_so_dong = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", kt_sh);
                        }
                        else
                        {
                            bill_so_dong = i;
                        }

                        // Removes any existing COD, appends one at the end and collapses double
                        // commas. Example: ",X,COD" becomes ",X," then ",X,,COD" then ",X,COD", so
                        // COD is never duplicated.
                        string tam = gr_lke.Rows[bill_so_dong].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                        tam += ",COD";
                        gr_lke.Rows[bill_so_dong].Cells["vung_sau"].Value = tam.Replace(",,", ",");

                        string ma = gr_lke.Rows[bill_so_dong].Cells["ghi_chu"].Value.ToString();

                        // Keeps only the note text after the first "K", dropping the earlier "Thu
                        // …K" prefix. With no "K", vi_tri is 0 and the whole note is kept.
                        int vi_tri = ma.IndexOf("K") + 1;
                        ma = ma.Substring(vi_tri);
                        // These units write the full amount, e.g. "Thu 25000…". The final else
                        // writes thousands, so 25000 gives "Thu 25K…", with integer division
                        // dropping any remainder.
                        if (f_kt.ma_dvi == "740" || f_kt.ma_dvi == "741" || f_kt.ma_dvi == "730")
                        {
                            gr_lke.Rows[bill_so_dong].Cells["ghi_chu"].Value = "Thu " + int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()).ToString() + ma;
                        }
                        else if (f_kt.ma_dvi == "150" || f_kt.ma_dvi == "550")
                        {
                        }
                        else
                        {
                            gr_lke.Rows[bill_so_dong].Cells["ghi_chu"].Value = "Thu " + (int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()) / 1000).ToString() + "K" + ma;
                        }
                    }
                }
                catch
                {

                }
                // set active lai de trach loi xu ly trong luc co too tip -------
                try
                {
                    // Re-activates the vung_sau cell of the parcel stored in b_act_so_hieu, so
                    // focus returns there after the grid rows were rewritten.
                    int bill_so_dong = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_act_so_hieu);
                    gr_lke.Rows[bill_so_dong].Cells["vung_sau"].Activate();
                }
                catch
                {
                }

                #endregion
            }
        }

        /// <summary>
        /// Copies the editor text into whatever cell is active, without checking its column.
        /// </summary>
        private void ret_tinh_TextChanged(object sender, System.EventArgs e)
        {
            gr_lke.ActiveCell.Value = ret_tinh.Text;
        }

        /// <summary>
        /// Resets the form through ctu_moi and sets b_file_bstt to 0 before importing, so the file
        /// loads into a cleared batch.
        /// </summary>
        private void btn_nhap_file_Click(object sender, System.EventArgs e)
        {
            ctu_moi();
            b_file_bstt = 0;
            nhap_file();
        }
    }
}
