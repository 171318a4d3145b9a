/*
 * Copies values typed into helper controls into the active cell of the gr_lke grid, choosing what
 * to do from the active column's key. For the weight column it sums package weights held in
 * Cthuvien.se.b_dt_sk for the row's so_id. For vung_sau it rebuilds service codes and notes for
 * shipments listed in Cthuvien.se.dv_gt, adds COD for rows in Cthuvien.se.ket_qua, then refocuses
 * the row of b_act_so_hieu. The import button hands off to nhap_file.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Net.Http;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography.X509Certificates;
using Microsoft.CSharp;
using System.Text.RegularExpressions;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_raldavex : Cthuvien.fnhap
    {
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {

            // A cell must be active when the text changes, since its column key picks the branch.
            string m_col = this.gr_lke.ActiveCell.Column.Key;
            // Session info whose ma_dvi turns on the unit-specific notes step below.
            Cthuvien.se.se_nsd m_nsd = Cthuvien.se.Fse_KTRA();
            if (m_col == "ma_kh") this.gr_lke.ActiveCell.Value = this.ret_ma_kh.Text;
            else if (m_col == "kluong")
            {
                // Only a blank or zero weight is filled, so a weight typed by hand is kept.
                if (this.gr_lke.ActiveCell.Text.Trim() == "0" || this.gr_lke.ActiveCell.Text.Trim() == "")
                {
                    var so_id = this.gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    int klg = 0;
                    try
                    {
                        for (int i = 0; i < Cthuvien.se.b_dt_sk.Rows.Count; i++)
                        {
                            if (Cthuvien.se.b_dt_sk.Rows[i]["so_id"].ToString() == so_id)
                            {
                                // Adds weight times quantity per matching package row, e.g. rows
                                // (2, 3) and (5, 1) give 11. If a value fails to parse, the empty
                                // catch ends the loop and the partial sum is still written.
                                klg += int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["so_luong"].ToString());
                            }
                        }
                    }
                    catch { }

                    this.gr_lke.ActiveCell.Value = klg.ToString();
                }
            }
            else if (m_col == "vung_sau")
            {
                string m_so_hieu;
                try
                {
                    for (int j = 0; j < Cthuvien.se.dv_gt.Rows.Count; j++)
                    {
                        m_so_hieu = Cthuvien.se.dv_gt.Rows[j]["so_hieu"].ToString();
                        int dr = Cthuvien.grid2.Fi_TIM_ROW(this.gr_lke, "so_hieu", m_so_hieu);
                        // Keeps only codes found in b_ma_dv, which is matched with commas on both
                        // sides so one code cannot match inside another. For example, "a, c"
                        // against ",A,C," gives ",A".
                        string[] chuoicat = Regex.Split(this.gr_lke.Rows[dr].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                        string langketqua = "";
                        for (int i = 0; i < chuoicat.Length; i++)
                        {
                            if (b_ma_dv.Contains("," + chuoicat[i] + ","))
                                langketqua += "," + chuoicat[i];
                        }
                        this.gr_lke.Rows[dr].Cells["vung_sau"].Value = langketqua;
                    }
                    // The second pass appends each dv_gt code to its shipment's codes, so a
                    // shipment with several dv_gt rows gains several codes.
                    for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                    {
                        m_so_hieu = Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int dr = Cthuvien.grid2.Fi_TIM_ROW(this.gr_lke, "so_hieu", m_so_hieu);
                        string m_ma = Cthuvien.se.dv_gt.Rows[i]["ma"].ToString();
                        var vungsaungoai = this.gr_lke.Rows[dr].Cells["vung_sau"];
                        vungsaungoai.Value = vungsaungoai.Value?.ToString() + "," + m_ma;
                        // For unit 520, the service name is looked up in b_dt_dv_gt by code and
                        // appended to the shipment's ghi_chu.
                        if(m_nsd.ma_dvi=="520")
                        {
                            var gChu = this.gr_lke.Rows[dr].Cells["ghi_chu"].Value.ToString();
                            var maDT = Cthuvien.se.dv_gt.Rows[i]["ma"].ToString();
                            DataTable dt_dv = Cthuvien.se.b_dt_dv_gt.Copy();
                            int dong = Cthuvien.bang.Fi_TIM_ROW(dt_dv,"ma",maDT);
                            if (dong >=0)
                            {
                                gChu = gChu + "," + dt_dv.Rows[dong]["ten"].ToString();
                            }
                            this.gr_lke.Rows[dr].Cells["ghi_chu"].Value = gChu;
                        }
                    }
                }
                catch { }

                try
                {
                    Cthuvien.bang.P_DON(ref Cthuvien.se.ket_qua, "tien_hd");
                    int dr;
                    for (int i = 0; i < Cthuvien.se.ket_qua.Rows.Count; i++)
                    {
                        // With chk_bill_td checked, ket_qua row i is paired with grid row i by
                        // position rather than by so_hieu.
                        if (!this.chk_bill_td.Checked)
                        {
                            m_so_hieu = Cthuvien.se.ket_qua.Rows[i]["so_hieu"].ToString();
                            dr = Cthuvien.grid2.Fi_TIM_ROW(this.gr_lke, "so_hieu", m_so_hieu);
                        }
                        else dr = i;
                        // Strips spaces and any existing ",COD" before appending one, so COD
                        // appears once: ",A,COD" becomes ",A," then ",A,,COD" and finally
                        // ",A,COD".
                        string langvungsau = this.gr_lke.Rows[dr].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                        langvungsau += ",COD";
                        this.gr_lke.Rows[dr].Cells["vung_sau"].Value = langvungsau.Replace(",,", ",");
                        var m_gtri = this.gr_lke.Rows[dr].Cells["ghi_chu"].Value.ToString();
                        int x = m_gtri.IndexOf("K") + 1;
                        m_gtri = m_gtri.Substring(x);
                    }
                }
                catch { }
                try
                {
                    // Returns focus to the vung_sau cell of the shipment in b_act_so_hieu; any
                    // failure here is ignored.
                    int dong = Cthuvien.grid2.Fi_TIM_ROW(this.gr_lke, "so_hieu", this.b_act_so_hieu);
                    this.gr_lke.Rows[dong].Cells["vung_sau"].Activate();
                }
                catch { }
            }
        }

        private void ret_tinh_TextChanged(object sender, EventArgs e)
        {
            // Writes the province text into whichever cell is active, whatever its column.
            this.gr_lke.ActiveCell.Value = this.ret_tinh.Text;
        }

        private void btn_nhap_file_Click(object sender, EventArgs e)
        {
            // All import work is done by nhap_file.
            nhap_file();
        }
    }
}
