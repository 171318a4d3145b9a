/*
 * Lays out and fills the bill grid gr_lke. When the grid layout is built, rows from the column
 * settings table show a column under a configured caption or hide it. Hiding a column hands its
 * width to other columns through P_PBO, and moves the numbered check boxes sideways through
 * P_OFFSET and P_OFFSET_LUI. KTRA_BILL_SDBS loads a document's detail tables through P_CTU_CT and
 * either appends to grids that already hold rows or fills the header controls from the first row.
 * It then binds ultraDataSource1 and reruns CT_TREO, which sets the column check boxes and passes
 * each one to chon_cot. The fields b_so_id_sdbs and b_so_id_ctu are shared: several handlers
 * branch on whether they equal "0".
 */
using System;
using System.Data;
using System.Web;
using System.Windows.Forms;
using System.Diagnostics;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using System.Runtime.Remoting.Activation;
using Microsoft.CSharp;
using System.Linq;
using DevComponents.DotNetBar.Controls;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Documents.Excel;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ds : fnhap
    {

        private void ttoan_CheckedChanged(object sender, EventArgs e)
        {
            // Refreshes the pt_tt column, the same as pt_tt_CheckedChanged does.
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
        /// Sets editing for the whole cod column from values in gr_lke.ActiveRow, and only when
        /// that row's so_id is not empty. The rule applies to ma_dvi 740 and 300 only; those
        /// offices differ in the last argument passed to FQL_HOI_Q. Other offices leave the
        /// column's activation unchanged.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            se.se_nsd k;
            k = se.Fse_KTRA();
            if (gr_lke.ActiveRow.Cells["so_id"].Value.ToString() != "")
            {
                if(k.ma_dvi == "740") // chuyen cod sang dich bien cấu hình
                {
                    // A reply of "C" keeps cod editable on every row; otherwise editing depends on
                    // the active row's current cod value.
                    if(lenh.FQL_HOI_Q("CPN", "NBO","Q") =="C") 
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                        
                    }
                    else
                    {
                        // A row that already has a cod, such as "15000", locks the column. A value
                        // of "0" or a blank value leaves it editable. The single & evaluates both
                        // tests.
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
                        {
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
                        }
                        else
                        {
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                        }
                    }
                }
                if (k.ma_dvi == "300") // chuyen cod sang dich bien cấu hình
                {
                    if (lenh.FQL_HOI_Q("CPN", "NBO","H") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;

                    }
                    else
                    {
                        // Uses the same cod rule as the branch for ma_dvi 740.
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
                        {
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
                        }
                        else
                        {
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                        }
                    }
                }
            }
            else
            {
            }
        
        }



        private void btn_in_nhieu_Click(object sender, EventArgs e)
        {
            // Passes an empty string to bill_a5_ttiep.
            bill_a5_ttiep("");
        }
        private void trang_thai_TextChanged(object sender, EventArgs e)
        {
            // Runs on every text change, so each edit to trang_thai re-applies the check-box
            // states below.
            CT_TREO();
        }
        /// <summary>
        /// When trang_thai.Text is exactly "Treo", clears the column check boxes and disables the
        /// vat column. Otherwise it re-checks them and re-enables cuoc_bs, dthu and ma_nt, but only
        /// when b_so_id_sdbs is "0". For any other value of b_so_id_sdbs, the check boxes keep
        /// their current states.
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

                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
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
            // This list runs after either branch, passing each listed check box with gr_lke to
            // chon_cot so the grid follows the states set above.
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

        private void ma_bcuoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            //  de trong do sua chữa chứng từ sẽ xóa tinh cut
            if (b_so_id_sdbs != "0")
            {
                gr_lke.Rows[0].Cells["cuoc_phat"].Value = "-1";
            }
        }

        private void btn_ktra_bill_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Returns three tables in a fixed order, all read with the same document id and bill id.
        /// Callers index Tables[0], Tables[1] and Tables[2], so the order of these Add calls must
        /// not change.
        /// </summary>
        private DataSet P_CTU_CT(string b_so_id_ctu, string b_so_id)
        {
            DataSet ds1 = new DataSet();


            object[] pa_tluong = { b_so_id_ctu, b_so_id};
            DataTable sp = dbsql.Fdt_LK_DR(pa_tluong, "CPN_CTU_CHI_TIET_2_1");
            ds1.Tables.Add(sp);
            object[] pa_tluong2 = { b_so_id_ctu, b_so_id};
            DataTable sp2 = dbsql.Fdt_LK_DR(pa_tluong2, "CPN_CTU_CHI_TIET_1_2");
            ds1.Tables.Add(sp2);
            object[] pa_tluong2_1 = { b_so_id_ctu, b_so_id};
            DataTable sp3 = dbsql.Fdt_LK_DR(pa_tluong2_1, "CPN_CTU_CHI_TIET_1_3");
            ds1.Tables.Add(sp3);
            return ds1;
        }
        /// <summary>
        /// Matches P_CTU_CT except that the first table comes from the EXCEL query; the second and
        /// third tables come from the same queries.
        /// </summary>
        private DataSet P_CTU_CT_EXCEL(string b_so_id_ctu, string b_so_id)
        {
            DataSet ds1 = new DataSet();


            object[] pa_tluong = { b_so_id_ctu, b_so_id};
            DataTable sp = dbsql.Fdt_LK_DR(pa_tluong, "CPN_CTU_CHI_TIET_EXCEL_2_1");
            ds1.Tables.Add(sp);
            object[] pa_tluong2 = { b_so_id_ctu, b_so_id};
            DataTable sp2 = dbsql.Fdt_LK_DR(pa_tluong2, "CPN_CTU_CHI_TIET_1_2");
            ds1.Tables.Add(sp2);
            object[] pa_tluong2_1 = { b_so_id_ctu, b_so_id};
            DataTable sp3 = dbsql.Fdt_LK_DR(pa_tluong2_1, "CPN_CTU_CHI_TIET_1_3");
            ds1.Tables.Add(sp3);
            return ds1;
        }
        /// <summary>
        /// a counts the rows already bound before loading. Together with b_so_id_sdbs, that count
        /// decides whether to append to the existing grids or to reload the header and grid from
        /// the first row. Any exception is shown in full in a message box, leaving the screen
        /// partly filled.
        /// </summary>
        private void KTRA_BILL_SDBS(string b_id_ctu, string b_so_id)
        {

            try
            {
                se.se_nsd k;
                k = se.Fse_KTRA();
                int a = ultraDataSource1.Rows.Count;
                gr_lke.Enabled = true;
                // A b_id_ctu of "0" takes the document id from gr_ctu's active row, which must
                // exist. The id is stored in the b_so_id_ctu field, which ten_ctu_Leave later
                // tests.
                if (b_id_ctu == "0")
                    b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else
                    b_so_id_ctu = b_id_ctu;
                DataSet ds1 = P_CTU_CT(b_so_id_ctu, b_so_id);
                // P_DON is applied to a copy, so ds1.Tables[1] itself is still used, unchanged,
                // for the row-count checks below.
                System.Data.DataTable dt1 = ds1.Tables[1].Copy();
                bang.P_DON(ref dt1, "so_cod");
                System.Data.DataTable dt = ds1.Tables[0];

                if (k.ma_dvi == "190")
                {
                    // For this office, each row's ma_kh is replaced by the value P_HOI_TEN_TAT
                    // returns for it.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i]["ma_kh"] = P_HOI_TEN_TAT(dt.Rows[i]["ma_kh"].ToString());
                    }
                }

                // The single & evaluates both tests. The branch is taken only when b_so_id_sdbs is
                // not "0" and rows are already bound.
                if (b_so_id_sdbs != "0" & a > 0) // bill da chap nhan
                {

                    // hiển thị phần kq đo lương
                    // hiển thị phần dịch vụ giá trị gia tăng
                    try
                    {
                        // The append failing is swallowed, so the grid is still bound below.
                        if (ds1.Tables[1].Rows.Count > 0) 
                            bang.P_THEM_HANG(ref se.ket_qua, dt1);
                    }
                    catch
                    {

                    }
                    try
                    {
                        if (ds1.Tables[2].Rows.Count > 0)
                            bang.P_THEM_HANG(ref se.dv_gt, ds1.Tables[2]);
                    }
                    catch
                    {

                    }
                    // a is already known to be positive here, so these header fields are always
                    // locked in this branch.
                    if (a > 0)
                    {

                        ngay_nh.Enabled = false;
                        ma_bcuoc.Enabled = false;
                        tui_so.Enabled = false;
                        ma_nt.Enabled = false;
                        tu_dvi.Enabled = false;
                    }
                    bang.P_BO_COT(ref dt, "gio_nh");
                    bang.P_BO_COT(ref dt, "ma_nt");
                    bang.P_BO_COT(ref dt, "ma_tke");
                    // Drops three columns and binds with a third argument of 1, unlike the call in
                    // the other branch.
                    bang.bang_ultra(ref ultraDataSource1, dt, 1);
                }
                else//bill chưa chap nhan
                {
                    // Every header value is read from dt.Rows[0]. With no rows, the exception goes
                    // to the outer catch and the message box.
                    string ghi_chu = dt.Rows[0]["ten_ctu"].ToString();

                    tui_so.Value = chuyen.OBJ_N(dt.Rows[0]["tui_so"]);
                    tinh_gui.Text = dt.Rows[0]["ma_dvi_htai"].ToString();
                    // A vat of "0" checks the box only for offices 150, 170, 171 and 720; any
                    // other vat value checks it. Office 640 is then always checked, so for 640
                    // with vat "0" the box ends up checked.
                    if(dt.Rows[0]["vat"].ToString() == "0")
                    {
                        if(k.ma_dvi == "150" || k.ma_dvi == "170" || k.ma_dvi == "171" || k.ma_dvi == "720")
                        {
                            chk_vat.Checked = true;
                        }
                        else
                        {
                            chk_vat.Checked = false;
                        }
                       
                    }
                    else
                        chk_vat.Checked = true;

                    if (k.ma_dvi == "640") // co vat
                        chk_vat.Checked = true;

                    try
                    {
                        // Both shared tables are cleared first, then replaced with copies only
                        // when the loaded table has rows. An empty result leaves them empty.
                        se.ket_qua.Rows.Clear();
                    }
                    catch
                    {

                    }
                    try
                    {
                        se.dv_gt.Rows.Clear();
                    }
                    catch
                    {

                    }
                    if (ds1.Tables[1].Rows.Count > 0)
                        se.ket_qua = dt1.Copy();
                    if (ds1.Tables[2].Rows.Count > 0)
                        se.dv_gt = ds1.Tables[2].Copy();


                    // The receiver is chosen only when FQL_KTRA("giao_nhan") returns "C".
                    if (lenh.FQL_KTRA("giao_nhan") == "C")
                    {
                        nguoi_nhan.SelectedValue = dt.Rows[0]["ng_nhan"].ToString();
                    }


                    try
                    {
                        string ma_nt1 = dt.Rows[0]["ma_nt"].ToString();
                        ma_nt.Text = ma_nt1;

                        // A ma_tinh of exactly two characters sets tn_qt to "QT"; any other length
                        // leaves tn_qt unchanged.
                        if(dt.Rows[0]["ma_tinh"].ToString().Length == 2)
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
                        knoi.SelectedValue = dt.Rows[0]["knoi"].ToString();
                    }
                    catch
                    {
                    }
                    try
                    {
                        gio_nh.Text = dt.Rows[0]["gio_nh"].ToString();
                        if (gio_nh.Text.ToString() == "")
                        {
                            // A blank stored time falls back to the current time in 24-hour form,
                            // for example "14:05".
                            gio_nh.Text = DateTime.Now.ToString("HH:mm");
                        }
                    }
                    catch
                    {
                        gio_nh.Text = DateTime.Now.ToString("hh:mm");
                    }

                    // gio_nh and ma_nt were copied into their controls above; those two columns
                    // and ma_tke are removed before the table is bound.
                    bang.P_BO_COT(ref dt, "gio_nh");
                    bang.P_BO_COT(ref dt, "ma_nt");
                    bang.P_BO_COT(ref dt, "ma_tke");
                    lbl_nsd.Text ="NSD "+ chuyen.OBJ_S(dt.Rows[0]["nsd"]);
                    if (ma_nt.Text == "USD")
                    {


                        // This format goes on the six fee columns only when the loaded currency is
                        // USD; office 231 gets the ".##" ending instead of ".####".
                        string formatString1 = "###.###.###";

                        if (k.ma_dvi == "231")
                            formatString1 += ".##";
                        else
                            formatString1 += ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = formatString1;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = formatString1;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = formatString1;


                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = formatString1;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = formatString1;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = formatString1;
                    }

                    ten_ctu.Text = ghi_chu;
                    bang.bang_ultra(ref ultraDataSource1, dt);
                    if (trang_thai.Text != "Treo")
                    {
                        // Runs gr_sua on the grid only when trang_thai.Text is not "Treo".
                        gr_sua(gr_lke);
                    }
                    ma_bcuoc.SelectedValue = dt.Rows[0]["bang_cuoc"].ToString();
                    string tring = dt.Rows[0]["ngay_ht"].ToString();
                    // Reorders the first eight characters from YYYYMMDD to DDMMYYYY. A value
                    // shorter than eight characters throws into the outer catch.
                    ngay_nh.Text = tring.Substring(6, 2) + tring.Substring(4, 2) + tring.Substring(0, 4);

                    object[] pa_tluong1 = { chuyen.CNG_SO(ngay_nh.Text), 1 };
                    // The result is stored in se.b_dt_dv for the date now shown in ngay_nh.
                    se.b_dt_dv = dbsql.Fdt_LKE(pa_tluong1, "BP_MA_TSC_XEM_CTIET");



                }
                // Both branches end here. Binding happens before chung_tu_tong, P_DAT_STT and
                // CT_TREO, so their changes apply to the reloaded rows.
                gr_lke.DataSource = ultraDataSource1;
                chung_tu_tong(gr_lke);
                grid2.P_DAT_STT(gr_lke);

                CT_TREO();

                // Offices 740, 741 and 743 additionally run AN_HIEN_740 last, after CT_TREO has
                // set the columns.
                if (k.ma_dvi == "740" || k.ma_dvi == "741" || k.ma_dvi == "743")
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
        }
        private void so_hieu_Leave(object sender, EventArgs e)
        {

            // When b_so_id_sdbs is not "0" and the b_so_hieu_enter flag is "1", focus returns to
            // so_hieu once. Resetting the flag to "0" lets the next leave go through.
            if (b_so_id_sdbs != "0")
            {
                if (b_so_hieu_enter == "1")
                {
                   
                    so_hieu.Focus();
                    b_so_hieu_enter = "0";
                }
                else
                {

                }
            }
            else
            { }       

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
            if (chk_dtac.Checked)
                ma_bcuoc.Visible = true;
            else
                ma_bcuoc.Visible = false;

        }

        private void tinh_gui_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Pressing Enter in tinh_gui calls ctu_moi.
                ctu_moi();
            }
        }

    }
}
