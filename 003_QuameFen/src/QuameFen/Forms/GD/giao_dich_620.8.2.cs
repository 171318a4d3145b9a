/*
 * Writes values from editor controls into the active cell of gr_lke, and a button starts
 * nhap_file. The ret_ma_kh handler branches on the active column key: "ma_kh" copies the text,
 * "kluong" fills a blank or zero cell with a total from se.b_dt_sk rows sharing the row's so_id,
 * and "vung_sau" rewrites vung_sau and ghi_chu across rows found by so_hieu using se.dv_gt and
 * se.ket_qua. That last branch then refocuses the row for b_act_so_hieu. State comes from tables
 * reached through se and the form's b_ma_dv, b_act_so_hieu and chk_bill_td.
 */
using System;
using System.Windows.Forms;
using Cthuvien;
using Infragistics;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using se = Cthuvien.se;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_620 : Cthuvien.fnhap
    {
        private void ret_ma_kh_TextChanged(object sender, System.EventArgs e)
        {
            string ccode = gr_lke.ActiveCell.Column.Key;
            // fs is only read in the vung_sau branch, where fs.ma_dvi picks the ghi_chu format.
            se.se_nsd fs = se.Fse_KTRA();
            if (ccode == "ma_kh")
                gr_lke.ActiveCell.Value= ret_ma_kh.Text;
            else if (ccode == "kluong")
            {
                // Only a blank or "0" cell is recomputed, so any other value already in the cell
                // is kept.
                if (gr_lke.ActiveCell.Text.Trim()=="0" || gr_lke.ActiveCell.Text.Trim()=="")
                {

                string cgr_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    Int32 i_kl = 0;
                    try
                    {
                        for (int i = 0; i < se.b_dt_sk.Rows.Count; i++)
                        {
                            if (se.b_dt_sk.Rows[i]["so_id"].ToString() == cgr_so_id)
                            {
                                // Each matching row adds kluong times so_luong, e.g. rows (2,3)
                                // and (5,1) give 11; if a parse throws, the loop stops and the sum
                                // reached so far is still written.
                                i_kl = i_kl + (Int32.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * Int32.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString()));
                            }
                        }
                    }
                    catch { }
                    gr_lke.ActiveCell.Value= i_kl.ToString();
            }
            }
            else if (ccode == "vung_sau")
            {
                try
                {
                    for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                    {
                        string csh = se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int i_row = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", csh);
                        // Keeps only entries found in b_ma_dv wrapped in commas, e.g. b_ma_dv
                        // ",HN,SG," and cell "hn,dn" give ",HN".
                        string[] cvung = System.Text.RegularExpressions.Regex.Split(((UltraGridBase)gr_lke).Rows[i_row].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                        string cvung1 = "";
                        for (int j = 0; j < cvung.Length; j++)
                        {
                            if (b_ma_dv.Contains("," + cvung[j] + ","))
                                cvung1 = cvung1 + "," + cvung[j];
                        }
                        ((UltraGridBase)gr_lke).Rows[i_row].Cells["vung_sau"].Value = cvung1;
                    }
                    // Appending runs as a separate pass after all filtering, so an added ma is not
                    // removed by a later filter of the same row.
                    for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                    {
                        string csh = se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int i_row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", csh);
                        string ccodex = se.dv_gt.Rows[i]["ma"].ToString();
                        UltraGridCell celx = ((UltraGridBase)gr_lke).Rows[i_row].Cells["vung_sau"];
                        celx.Value = celx.Value?.ToString() + "," + ccodex;
                    }
                }
                catch { }
                try
                {
                    bang.P_DON(ref se.ket_qua, "tien_hd");
                    for (int i = 0; i < se.ket_qua.Rows.Count; i++)
                    {
                        int i_row;
                        // When chk_bill_td is checked, ket_qua row i is matched to grid row i by
                        // position instead of by so_hieu.
                        if (!chk_bill_td.Checked)
                        {
                            string csh = se.ket_qua.Rows[i]["so_hieu"].ToString();
                            i_row = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", csh);
                        }
                        else i_row = i;
                        // Any ",COD" is removed and one is appended, so repeated edits keep a
                        // single COD: ",HN,COD" becomes ",HN," then ",HN,,COD" then ",HN,COD".
                        string cvung = ((UltraGridBase)gr_lke).Rows[i_row].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                        cvung = cvung + ",COD";
                        ((UltraGridBase)gr_lke).Rows[i_row].Cells["vung_sau"].Value = cvung.Replace(",,", ",");
                        string cghi_chu = ((UltraGridBase)gr_lke).Rows[i_row].Cells["ghi_chu"].Value.ToString();
                        // Text up to and including the first "K" is dropped, e.g. "Thu 50K abc"
                        // keeps " abc"; with no K, IndexOf gives -1 so the whole note is kept.
                        int i_dem = cghi_chu.IndexOf("K") + 1;
                        cghi_chu = cghi_chu.Substring(i_dem);
                        // ma_dvi 740, 741, 743 or 730 writes the full amount; 210 writes it
                        // followed by a space; 150 and 550 leave the note as is; any other unit
                        // writes the amount divided by 1000 with K, truncating, so 12500 gives
                        // "Thu 12K".
                        if (fs.ma_dvi == "740" || fs.ma_dvi == "741" || fs.ma_dvi == "743" || fs.ma_dvi == "730") ((UltraGridBase)gr_lke).Rows[i_row].Cells["ghi_chu"].Value = "Thu " + Int32.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()).ToString() + cghi_chu;
                       else if (fs.ma_dvi =="150" || fs.ma_dvi == "550") {
                            { }
                        }
                        else if (fs.ma_dvi=="210") ((UltraGridBase)gr_lke).Rows[i_row].Cells["ghi_chu"].Value = "Thu " + Int32.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()).ToString()+ " " + cghi_chu;
                        else ((UltraGridBase)gr_lke).Rows[i_row].Cells["ghi_chu"].Value = "Thu "+(Int32.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString())/1000).ToString()+"K"+ cghi_chu;


                    }
                }
                catch { }
                try
                {
                    // Focus returns to vung_sau on the row whose so_hieu equals b_act_so_hieu.
                    int i_row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_act_so_hieu);
                    ((UltraGridBase)gr_lke).Rows[i_row].Cells["vung_sau"].Activate();
                }
                catch { }
            }
        }

        private void ret_tinh_TextChanged(object sender, System.EventArgs e)
        {
            gr_lke.ActiveCell.Value = ret_tinh.Text;
        }

        private void btn_nhap_file_Click(object sender, System.EventArgs e)
        {
            nhap_file();


        }
    }
}
