/*
 * Writes values into the active cell of grid gr_lke when the ret_ma_kh or ret_tinh text boxes
 * change, and starts a file import from a button. The ret_ma_kh handler branches on the active
 * column: it copies the box text, fills an empty or zero kluong from the shared se.b_dt_sk table,
 * or rebuilds vung_sau and ghi_chu for the grid rows named in the shared se.dv_gt and se.ket_qua
 * tables. Grid rows are found by matching so_hieu, and some output depends on the user's ma_dvi
 * from se.Fse_KTRA. Each stage sits in a try block with an empty catch, so a failure ends that
 * stage silently and the later stages still run.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using QuameFen.Forms.Q_Tri;
using Cthuvien;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using CrystalDecisions.Shared;
using Infragistics.Win;
using System.Net.Http;
using QuameFen.Forms.GD;
using Newtonsoft.Json;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dha : fnhap
    {
        private UltraCheckEditor kluong;
        private UltraCheckEditor vung_sau;
        private UltraCheckEditor ma_kh;
        private TextBox ret_ma_kh;
        private TextBox ret_tinh;
        private UltraCheckEditor ghi_chu;
        private UltraCheckEditor chk_bill_td;
        private TextBox so_hieu;
        private UltraGrid gr_lke;
        private UltraCheckEditor ten;
        /// <summary>
        /// Read as a comma-delimited list: a vung_sau token is kept only when ",token," occurs in
        /// it, so the string needs commas at both ends for its first and last entries to match.
        /// </summary>
        public string b_ma_dv;
        /// <summary>
        /// so_hieu of the row whose vung_sau cell is activated again once the vung_sau rebuild
        /// ends.
        /// </summary>
        public string b_act_so_hieu;
        public DataTable b_dt_dv_gt;
        public int b_file_bstt;
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            string co = gr_lke.ActiveCell.Column.Key;
            var nsd = se.Fse_KTRA();
            if (co == "ma_kh")
            {
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            }
            else if (co == "kluong")
            {
                // Only an empty or "0" cell is filled, so a weight already entered is kept.
                if (gr_lke.ActiveCell.Text.Trim() == "0" || gr_lke.ActiveCell.Text.Trim() == "")
                {
                    string cpk = ((gr_lke.ActiveRow)).Cells["so_id"].Value.ToString();
                    int kl = 0;
                    try
                    {
                        for (int k = 0; k < Cthuvien.se.b_dt_sk.Rows.Count; k++)
                        {
                            if (Cthuvien.se.b_dt_sk.Rows[k]["so_id"].ToString() == cpk)
                            {
                                // Sums kluong times so_luong over the se.b_dt_sk rows with this
                                // so_id, e.g. rows 2×3 and 5×1 give 11; a value that fails to
                                // parse ends the loop, and the partial sum is still written.
                                kl += int.Parse(Cthuvien.se.b_dt_sk.Rows[k]["kluong"].ToString()) * int.Parse(Cthuvien.se.b_dt_sk.Rows[k]["so_luong"].ToString());

                            }
                        }
                    }
                    catch { }

                    gr_lke.ActiveCell.Value = kl.ToString();
                }
            }
            else if (co == "vung_sau")
            {
                string cpl;
                try
                {
                    for (int e1 = 0; e1 < Cthuvien.se.dv_gt.Rows.Count; e1++)
                    {
                        cpl = Cthuvien.se.dv_gt.Rows[e1]["so_hieu"].ToString();
                        int ind = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu",cpl);
                        // The first pass keeps only the tokens of the current vung_sau that appear
                        // in b_ma_dv and rebuilds the value with a leading comma, e.g. "A,X" with
                        // b_ma_dv ",A,B," becomes ",A".
                        string[] a = Regex.Split((gr_lke).Rows[ind].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                        string kq = "";
                        for (int j = 0; j < a.Length; j++)
                        {
                            if (this.b_ma_dv.Contains("," + a[j] + ",")) kq += "," + a[j];
                        }
                        (gr_lke).Rows[ind].Cells["vung_sau"].Value = kq;
                    }

                    for (int e1 = 0; e1 < Cthuvien.se.dv_gt.Rows.Count; e1++)
                    {
                        cpl = Cthuvien.se.dv_gt.Rows[e1]["so_hieu"].ToString();
                        int ind = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu",cpl);

                        string dvi = Cthuvien.se.dv_gt.Rows[e1]["ma"].ToString();
                        UltraGridCell cell = (gr_lke).Rows[ind].Cells["vung_sau"];
                        // The second pass appends this row's ma from se.dv_gt to the filtered
                        // value, so ",A" becomes ",A,B".
                        cell.Value = cell.Value?.ToString() + "," + dvi;

                        if (nsd.ma_dvi == "520")
                        {
                            string ghi_chu = (((gr_lke).Rows[ind].Cells["ghi_chu"].Value).ToString());
                            string ma = Cthuvien.se.dv_gt.Rows[e1]["ma"].ToString();

                            // Looks up ma in a copy of se.b_dt_dv_gt and appends the matching ten
                            // to ghi_chu; an unmatched ma leaves ghi_chu unchanged.
                            DataTable dv_gt = Cthuvien.se.b_dt_dv_gt.Copy();
                            int x = Cthuvien.bang.Fi_TIM_ROW(dv_gt, "ma",ma);
                            if (x >= 0)
                            {
                                ghi_chu += "," + dv_gt.Rows[x]["ten"].ToString();
                            }
                            (gr_lke).Rows[ind].Cells["ghi_chu"].Value = ghi_chu;
                        }
                    }

                }
                catch { }
                try
                {
                    Cthuvien.bang.P_DON(ref Cthuvien.se.ket_qua, "tien_hd");
                    for (int k = 0; k < Cthuvien.se.ket_qua.Rows.Count; k++)
                    {
                        int kq;
                        if (!(chk_bill_td.Checked))
                        {
                            cpl = Cthuvien.se.ket_qua.Rows[k]["so_hieu"].ToString();
                            kq = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu",cpl);
                        }
                        else
                        {
                            // With chk_bill_td checked, ket_qua row k is paired with grid row k by
                            // position instead of by so_hieu.
                            kq = k;
                        }

                        // Spaces are removed and each ",COD" is replaced by a comma before ",COD"
                        // is appended, so COD ends up once at the end; e.g. ",COD,A" becomes
                        // ",,A,COD" and then ",A,COD".
                        string ma = ((gr_lke).Rows[kq].Cells["vung_sau"].Value).ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                        ma += ",COD";
                        (gr_lke).Rows[kq].Cells["vung_sau"].Value = ma.Replace(",,", ",");
                        string dolg = (gr_lke).Rows[kq].Cells["ghi_chu"].Value.ToString();
                        // Keeps the text after the first "K"; with no "K", IndexOf gives -1, mau
                        // is 0 and the whole note is kept.
                        int mau = dolg.IndexOf("K") + 1;
                        dolg = dolg.Substring(mau);
                        if (nsd.ma_dvi == "740" || nsd.ma_dvi == ("741") || nsd.ma_dvi == "730")
                        {
                            (gr_lke).Rows[kq].Cells["ghi_chu"].Value = "Thu " + int.Parse(Cthuvien.se.ket_qua.Rows[k]["tien_hd"].ToString()).ToString() +
                           dolg;
                        }
                        else if (nsd.ma_dvi == "150" || nsd.ma_dvi == "550")
                        {
                        }
                        else 
                        {
                            (gr_lke).Rows[kq].Cells["ghi_chu"].Value = "Thu " + (int.Parse(Cthuvien.se.ket_qua.Rows[k]["tien_hd"].ToString()) / 1000).ToString() + "K" +
                            dolg;
                        }
                    }
                }
                catch
                { }
                try
                {
                    // Puts focus back on the vung_sau cell of the row given by b_act_so_hieu after
                    // the rewrites above.
                    var ind = grid2.Fi_TIM_ROW(gr_lke, "so_hieu",b_act_so_hieu);
                    (gr_lke).Rows[ind].Cells["vung_sau"].Activate(); 
                }
                catch { }

            }
        }

        private void ret_tinh_TextChanged(object sender, EventArgs e)
        {
            // Copies the text box value into whichever grid cell is active, whatever its column.
            gr_lke.ActiveCell.Value = ret_tinh.Text;

        }
        private void btn_nhap_file_Click(object sender, EventArgs e)
        {
            ctu_moi();
            // b_file_bstt is reset to 0 after ctu_moi and before nhap_file runs.
            b_file_bstt = 0;
            nhap_file();
        }
    }
}
