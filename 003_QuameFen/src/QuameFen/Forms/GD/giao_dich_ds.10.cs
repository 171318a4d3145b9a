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
        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Only k.ma_dvi is read below, and only to pick the office rule applied when dchi is
            // hidden.
            se.se_nsd k;
            k = se.Fse_KTRA();
            // Enables the grid's multi-cell operations, such as copying and pasting over a
            // selection of cells, for every cell.
            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
            System.Data.DataTable tb;
            // The settings rows are selected by this form name and grid name; each returned row
            // supplies ma_cot, an and ten_cot.
            object[] pa_tluong = { "giao_dich", "gr_lke"};
            tb = dbsql.Fdt_LKE(pa_tluong, "CPN_CAU_HINH_GRID");
            // Any exception in this block ends the pass, so columns not yet reached keep their
            // designer state while changes already made remain.
            try
            {
                // The loops compare every column with every settings row, so a column listed twice
                // is processed once per matching row.
                foreach (UltraGridColumn v1 in e.Layout.Bands[0].Columns.All)
                {
                    for(int i = 0; i < tb.Rows.Count; i++)
                    {
                        if(v1.Key == tb.Rows[i]["ma_cot"].ToString())
                        {
                            // The comparison is exact and case-sensitive: only the text "false"
                            // shows the column, and any other value, including "False" or an empty
                            // cell, hides it.
                            if (tb.Rows[i]["an"].ToString() == "false")
                            {
                                v1.Hidden = false;
                                v1.Header.Caption = tb.Rows[i]["ten_cot"].ToString();
                                // These are absolute widths, so any width that columns processed
                                // earlier added to dchi or ghi_chu is replaced here.
                                if (v1.Key == "ten_kh")
                                {
                                    v1.Band.Columns["dchi"].Width = 50;
                                    v1.Band.Columns["ghi_chu"].Width = 50;
                                    v1.Band.Columns["ten_kh"].Width = 40;
                                }
                            }
                            else
                            {
                                v1.Hidden = true;
                                // Looks for a control whose name equals the column key, searching
                                // nested controls too; the result is an empty array when none
                                // exists.
                                Control[] cr = Controls.Find(v1.Key, true);
                                // The hidden phong width is split between dchi and ten_kh by
                                // integer halves. For example, width 81 gives each of them 40. The
                                // code expects a control named phong to exist, because it hides
                                // cr[0].
                                if (v1.Key == "phong")
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += (v1.Width / 2);
                                    gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width += (v1.Width / 2);
                                    cr[0].Visible = false;
                                }
                                else if(v1.Key == "dchi")
                                {
                                    // For this office, each of ten columns gains 2*width/10,
                                    // computed as (2*width)/10. Width 55 gives 11 per column.
                                    // Other offices get no redistribution and no P_PBO call when
                                    // dchi is hidden.
                                    if (k.ma_dvi == "190")
                                    {
                                        gr_lke.DisplayLayout.Bands[0].Columns["huyen"].Width += 2 * v1.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].Width += 2 * v1.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Width += 2 * v1.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["tinh"].Width += 2 * v1.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].Width += 2 * v1.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Width += 2 * v1.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Width += 2 * v1.Width / 10;

                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Width += 2 * v1.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width += 2 * v1.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["so_hieu"].Width += 2 * v1.Width / 10;
                                    }

                                }
                                else
                                {
                                    // A matching control is hidden, and its Text is read as its
                                    // position number. Check boxes with a higher number move left
                                    // by the hidden width. Text that does not parse skips the
                                    // shift, but P_PBO below still runs.
                                    if ((cr != null) && (cr.Length > 0))
                                    {
                                        cr[0].Visible = false;
                                        try
                                        {
                                            int at = Int32.Parse(cr[0].Text);
                                            P_OFFSET_LUI(v1.Width, at);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    else
                                    {
                                        if (v1.Key != "ng_phat")// đơn vị đích không bôi nên bên đích+> ng_phat không hiển thị
                                        {
                                            // With no matching control, the column is treated as
                                            // sitting at position 10 for the shift.
                                            P_OFFSET_LUI(v1.Width, 10);
                                        }


                                    }
                                    // Spreads the hidden column's width over the remaining columns
                                    // and moves the check boxes right to match.
                                    P_PBO(v1.Width);
                                }

                            }
                        }
                    }
                    
                }
            }
            catch(Exception ex)
            {
            }
           
            
        }
        /// <summary>
        /// Uses a ninth of the width, rounded, as the unit b. For b_dai 90, b is 10: ma_kh gains
        /// 10, phong or dchi gains 10, dchi gains 30, and kluong, vung_sau and kluong_qd gain 10
        /// each. ghi_chu gets 90 - 70 = 20. Each P_OFFSET call moves the check boxes numbered above
        /// the given position right.
        /// </summary>
        private void P_PBO(double b_dai)
        {
            int b = Int32.Parse(Math.Round(b_dai / 9, 0).ToString());
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width += b;
            P_OFFSET(b, 2);
            // The phong check box is hidden by gr_lke_InitializeLayout when the phong column is
            // hidden, so its visibility decides which column gets this share.
            if (phong.Visible)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width += b;
                P_OFFSET(b, 3);
            }
            else
            {
                gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += b;
                P_OFFSET(b, 3);
            }

            gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += b * 3;
            P_OFFSET(b * 2, 5);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width += b;
            P_OFFSET(b, 7);

            gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width += b;
            P_OFFSET(b, 8);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width += b;
            P_OFFSET(b, 14);
            // b_dai always comes from an int column width, so its text has no fraction and parses
            // as an integer.
            int c = Int32.Parse(b_dai.ToString()) - b * 7;
            gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width += c;
            P_OFFSET(c, 12);


        }
        /// <summary>
        /// Scans only the form's direct child controls. An UltraCheckEditor whose Text parses to a
        /// number above b_vtri moves right by b_dai. For b_vtri 3, a box labelled "5" moves and one
        /// labelled "3" does not. Non-numeric labels are skipped.
        /// </summary>
        private void P_OFFSET(int b_dai, int b_vtri)
        {

            foreach (Control v1 in Controls)
                if (v1 is UltraCheckEditor)
                {
                    try
                    {
                        int at2 = Int32.Parse(v1.Text);
                        if (at2 > b_vtri)
                        {
                            v1.Left += b_dai;
                        }
                    }
                    catch (Exception ex)
                    {

                    }

                }


        }
        /// <summary>
        /// The mirror of P_OFFSET: it moves the same set of numbered check boxes left instead of
        /// right.
        /// </summary>
        private void P_OFFSET_LUI(int b_dai, int b_vtri)
        {
            foreach (Control v1 in Controls)
                if (v1 is UltraCheckEditor)
                {
                    try
                    {
                        int at2 = Int32.Parse(v1.Text);
                        if (at2 > b_vtri)
                        {
                            v1.Left -= b_dai;
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
        }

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
        /// <summary>
        /// Switches the check boxes between two sets, chosen by whether tn_qt.Text is exactly "QT".
        /// The "QT" set also disables the vat column and sets the currency to USD, but only while
        /// ma_nt is enabled.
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
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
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

                // ma_nt is enabled on this line, so the test that follows always passes and the
                // currency becomes VND.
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

        /// <summary>
        /// Picks a template under the bc folder next to the executable. b_kieu_cty "740" is tested
        /// first, then the ma_dvi lists in order, with file_mau.xls as the default.
        /// </summary>
        private void btn_mau_Click(object sender, EventArgs e)
        {
            se.se_nsd k;
            k = se.Fse_KTRA();
            string b_file_mau = "";
            if (b_kieu_cty == "740")
            {
                b_file_mau = Application.StartupPath + "\\bc\\file_mau_740.xls";
            }
            else if (k.ma_dvi == "150" || k.ma_dvi == "330" || k.ma_dvi == "360" || k.ma_dvi == "850")
            {
                b_file_mau = Application.StartupPath + "\\bc\\file_mau_150.xls";
            }
            else if (k.ma_dvi == "180" || k.ma_dvi == "181" || k.ma_dvi == "182" || k.ma_dvi == "183" || k.ma_dvi == "184" || k.ma_dvi == "185")
            {
                b_file_mau = Application.StartupPath + "\\bc\\file_mau_180.xls";
            }
            else if (k.ma_dvi == "310")
            {
                b_file_mau = Application.StartupPath + "\\bc\\file_mau_310.xls";
            }
            else if (k.ma_dvi == "680" || k.ma_dvi == "681" || k.ma_dvi == "682" || k.ma_dvi == "683" || k.ma_dvi == "684" || k.ma_dvi == "685" || k.ma_dvi == "686" || k.ma_dvi == "687" || k.ma_dvi == "688" || k.ma_dvi == "689" || k.ma_dvi == "690" || k.ma_dvi == "682" || k.ma_dvi == "691" || k.ma_dvi== "500")
            {
                b_file_mau = Application.StartupPath + "\\bc\\file_mau_680.xls";
            }
            else if (k.ma_dvi == "730")
            {
                b_file_mau = Application.StartupPath + "\\bc\\file_mau_730.xls";
            }
            else
            {
                b_file_mau = Application.StartupPath + "\\bc\\file_mau.xls";
            }



            try
            {
                try
                {
                    // Opens the file with the program Windows associates with it.
                    Process.Start(b_file_mau);
                }
                catch
                {
                    try
                    {
                        // If that fails, the workbook is opened through Excel automation, shown at
                        // 100 percent zoom, and maximized. After this fallback finishes, the
                        // exception from Process.Start is rethrown to the caller.
                        Microsoft.Office.Interop.Excel.Application xl = new Microsoft.Office.Interop.Excel.Application();
                        Microsoft.Office.Interop.Excel.Workbook Workbooks = xl.Workbooks.Open(b_file_mau);
                        xl.Visible = true;


                        xl.ActiveWindow.Zoom = 100;
                        xl.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                        xl.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        // Runs whether the automation calls succeeded or failed, forcing a
                        // collection and waiting for finalizers so the COM wrappers can be
                        // released.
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
            if (e.KeyCode == Keys.Return)
            {
                // Pressing Enter in tinh_gui calls ctu_moi.
                ctu_moi();
            }
        }

        /// <summary>
        /// Reads the current grid rows into a table. When chk_bill_td is unchecked and ten_ctu is
        /// blank, P_DON is applied with so_hieu. ctu_moi runs only when b_so_id_ctu is "0" and that
        /// table holds zero or one row; two or more rows never trigger it.
        /// </summary>
        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            System.Data.DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            if (chk_bill_td.Checked)// dang xem tren lưới thi ko xóa
            {

            }
            else
            {
                if (ten_ctu.Text.ToString().Trim() == "")
                {
                    bang.P_DON(ref dt, "so_hieu");
                }
            }
           
           

            if (b_so_id_ctu == "0" & (dt.Rows.Count == 0 || dt.Rows.Count == 1))
            {
                ctu_moi();
            }
            else
            {

            }
        }
    }
}
