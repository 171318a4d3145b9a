/*
 * Prepares the giao_dich_300_moi entry form when it loads. It scales the layout to the primary
 * screen, fills the drop-down lists from stored-procedure lookups through dbsql, and shows, hides
 * or repositions controls according to the user's unit code nsd.ma_dvi and to "C"/"K" flags read
 * through lenh. If the form has an Owner, it loads the record named in the owner's ret_so_ctu
 * control through CHUYEN_HANG; otherwise it lists data for today's date through CPN_CTU_LKE and
 * P_LKE. Session tables on se are copied before each per-form change, and the fields b_vat, b_tg,
 * b_nhap_kh and b_kieu_cty are set along the way.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300_moi : fnhap
    {
        /// <summary>
        /// Load handler, so all of this runs once before the form is first shown; every later step
        /// that branches on the unit code uses the nsd object read at the start.
        /// </summary>
        private void giao_dich_Load(object sender, EventArgs e)
        {
            // SelectedIndex 0 requires so_in to already hold at least one item from the designer.
            so_in.SelectedIndex = 0;
            se.se_nsd nsd = se.Fse_KTRA();
            DataTable dth_knop, dt_dr, dtct;
            #region kthuoc
            // Screens at least 1366 pixels wide are scaled up in place; narrower screens take the
            // else branch, which calls form.P_KTHUOC and may shrink the list grid.
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                // Worked example: at width 1366 this gives 1366*1351/1366/1364 ≈ 0.99, and at 1920
                // it gives about 1.39, so fonts and columns grow on wider screens.
                float pct = Screen.PrimaryScreen.Bounds.Width * float.Parse((1366 - 15).ToString()) / float.Parse(1366.ToString()) / 1364;
                // Both operands are int, so the division is integer: for a height of 768 it is
                // 768/728 = 1, and the vertical scale factor is 1 for any height from 81 upward.
                float pch = Screen.PrimaryScreen.Bounds.Height / (Screen.PrimaryScreen.Bounds.Height - 40);

                SizeF size = new SizeF(pct, pch);
                Scale(size);
                // Only the form's direct child controls are visited; controls nested inside
                // containers keep their fonts and column widths.
                foreach (Control ctl in Controls)
                {
                    // Each control gets a new Times New Roman font whose point size is its old
                    // size times pct, so a 10 pt control at 1920 wide becomes about 13.9 pt.
                    ctl.Font = new Font("Times New Roman", ctl.Font.SizeInPoints * pct);
                    if (ctl is GR_lke)
                    {
                        // Every column of the first band is widened by pct and floored, for
                        // example 100 becomes 139 at pct 1.39.
                        for (int h = 0; h < (ctl as GR_lke).DisplayLayout.Bands[0].Columns.Count; h++) (ctl as GR_lke).DisplayLayout.Bands[0].Columns[h].Width = int.Parse(Math.Floor((double)((ctl as GR_lke).DisplayLayout.Bands[0].Columns[h].Width * pct)).ToString());
                    }
                    if (ctl is Infragistics.Win.UltraWinGrid.UltraGrid)
                    {
                        for (int h = 0; h < (ctl as Infragistics.Win.UltraWinGrid.UltraGrid).DisplayLayout.Bands[0].Columns.Count; h++) (ctl as Infragistics.Win.UltraWinGrid.UltraGrid).DisplayLayout.Bands[0].Columns[h].Width = int.Parse(Math.Floor((double)((ctl as Infragistics.Win.UltraWinGrid.UltraGrid).DisplayLayout.Bands[0].Columns[h].Width * pct)).ToString());
                    }
                }
                string trans = nsd.ma_dvi;
                // Units 590 and 591 keep the scaled list grid as it is; every other unit stretches
                // it to the extra screen width.
                if (trans == "590" | trans == "591")
                { }
                else
                {
                    if (Screen.PrimaryScreen.Bounds.Width >= 1366)
                    {
                        // At width 1920 the extra 554 pixels give gr_lke width 1785, gr_ctu left
                        // 1787 and gr_ctu width 120, so gr_ctu sits just right of the list grid.
                        gr_lke.Width = 1231 + Screen.PrimaryScreen.Bounds.Width - 1366; gr_ctu.Left = 1233 + Screen.PrimaryScreen.Bounds.Width - 1366; gr_ctu.Width = 120;
                    }
                }
            }
            else
            {
                // Same width formula as above: at 1280 wide pct is about 0.93, and for a height of
                // 720 pch is 720*0.8/646 ≈ 0.89.
                float pct = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351 / 1366 / 1364;
                float pch = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * 8 / 10 / 646;
                form.P_KTHUOC(this, 1364, 646);
                if (gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    // The new width works out to 1142/1280 of the screen width whatever gr_lke's
                    // old width was, for example 1142 on a 1280 screen, leaving room for gr_ctu
                    // placed 5 pixels to its right.
                    pct = float.Parse("1142") / float.Parse("1280.000") * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());
                    gr_lke.Width = (int.Parse(Math.Floor((double)(gr_lke.Width * pct)).ToString()));
                    gr_ctu.Left = gr_lke.Width + 5;
                }
            }
            // so_hieu is aligned with gr_ctu's final left edge in both branches.
            so_hieu.Left = gr_ctu.Left;
            ultraLabel3.Left = gr_ctu.Left - 60;
            #endregion
            kenh.CHUAN_BI_SO_LIEU_SESSION();
            // The ket_noi flag "C" shows the knoi list and its label; without it they stay as the
            // designer left them.
            if (lenh.FQL_KTRA("ket_noi") == "C") { lbl_knoi.Visible = true; knoi.Visible = true; }

            // When opened with an Owner, the owner must have a control named ret_so_ctu whose text
            // identifies the record to reopen.
            if (this.Owner != null)
            {
                string tr_ret = this.Owner.Controls["ret_so_ctu"].Text;
                object[] p_ret = new object[] { tr_ret };
                DataTable dt_so_ctu = dbsql.Fdt_LKE(p_ret, "CPN_CTU_TEN");
                // Rows[0] needs CPN_CTU_TEN to return at least one row; an empty result throws
                // here, which is not caught.
                b_so_id_ctu = dt_so_ctu.Rows[0]["so_id_ctu"].ToString();
                DataTable dt_bcuoc = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                ma_bcuoc.DataSource = dt_bcuoc; ma_bcuoc.DisplayMember = "ten"; ma_bcuoc.ValueMember = "ma";
                DataTable dt_knoi = dbsql.Fdt_LKE("BP_MA_KNOI");
                knoi.DataSource = dt_knoi; knoi.DisplayMember = "ten"; knoi.ValueMember = "ma";
                // The lists ma_bcuoc and knoi are bound before CHUYEN_HANG runs, and the row
                // search below runs after it has filled gr_lke.
                CHUYEN_HANG(b_so_id_ctu, "0");
                // Every grid row whose so_id equals the owner's text has its second cell
                // activated, then edit mode is left so the row stays selected without an open
                // editor.
                for (int h = 0; h < gr_lke.Rows.Count; h++)
                    if (gr_lke.Rows[h].Cells["so_id"].Value.ToString() == tr_ret)
                    {
                        gr_lke.Rows[h].Cells[1].Activate();
                        gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                    }
            }
            else
            {
                // Without an Owner, the entry date and time default to now, formatted as
                // dd/MM/yyyy and HH:mm.
                ngay_nh.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
                gio_nh.Text = System.DateTime.Now.ToString("HH:mm");

                int so_ngay;
                // Because ngay_nh was just set with slashes, the CNG_SO branch runs; the else
                // branch reads ddMMyyyy text, for example "15092014" becomes 2014+09+15 =
                // 20140915.
                if (ngay_nh.Text.Contains("/"))
                    so_ngay = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                else
                    so_ngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));

                // The DataSet's table 1 feeds ma_bcuoc and table 2 feeds knoi; each bind is
                // wrapped so that a missing table or an empty list, which makes SelectedIndex 0
                // throw, is skipped.
                object[] p6 = { so_ngay.ToString() }; DataSet ds_lke = dbsql.Fds_LKE(p6, "CPN_CTU_LKE");
                DataTable dt_ma_bcuoc = ds_lke.Tables[1];
                try { ma_bcuoc.DataSource = dt_ma_bcuoc; ma_bcuoc.SelectedIndex = 0; }
                catch (Exception) { }
                try { DataTable dt_kn = ds_lke.Tables[2]; knoi.DataSource = dt_kn; knoi.SelectedIndex = 0; } catch { }
                P_LKE();
            }
            b_cuoc_qt_vnd = lenh.FQL_KTRA("cuoc_qt_vnd");
            // The cuoc_qt_vnd flag "C" reveals tn_qt and its label lbl_den.
            if (b_cuoc_qt_vnd == "C")
            {
                tn_qt.Visible = true;
                lbl_den.Visible = true;
            }
            // Unit 190 hides the VAT checkbox and the currency field and fixes the currency text
            // to VND.
            if (nsd.ma_dvi == "190")
            {
                chk_vat.Checked = false;
                chk_vat.Visible = false;
                lbl_nte.Visible = false;
                ma_nt.Text = "VND";
                ma_nt.Visible = false;
            }
            ultraLabel3.Left = so_hieu.Left - 30;
            #region khai thac
            try
            {
                // With the khai_thac flag, several fields are hidden and the header row is re-laid
                // left to right from gio_nh at fixed offsets: +45, +30, +45, +110, +45.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    // Integer arithmetic: width 1366 gives 10 and width 1920 gives 19200/1366 =
                    // 14.
                    float pct = Screen.PrimaryScreen.Bounds.Width * 10 / 1366;
                    lbl_tp.Visible = false;
                    ma_bcuoc.Visible = false;
                    chk_dtac.Visible = false;
                    tui_so.Visible = false;
                    lbl_cso.Visible = false;
                    int im = int.Parse(Math.Floor((double)(45 * pct)).ToString());
                    if (!tn_qt.Visible) { im += 100; }
                    lbl_den.Left = gio_nh.Left + 45;
                    tn_qt.Left = lbl_den.Left + 30;
                    lbl_nte.Left = tn_qt.Left + 45;
                    ma_nt.Left = lbl_nte.Left + 110;
                    chk_vat.Left = ma_nt.Left + 45;
                    // If both chk_vat and ma_nt are hidden (as for unit 190), lbl_ct and ten_ctu
                    // move up next to gio_nh; otherwise they follow chk_vat.
                    if (!chk_vat.Visible & !ma_nt.Visible)
                    {
                        lbl_ct.Left = gio_nh.Left + 50;
                        ten_ctu.Left = lbl_ct.Left + 100;
                    }
                    else
                    {
                        lbl_ct.Left = chk_vat.Left + 50;
                        ten_ctu.Left = lbl_ct.Left + 115;
                    }
                }
            }
            catch { }
            #endregion
            #region tu_dvi
            try
            {
                if (lenh.FQL_KTRA("tu_dvi") == "C")
                {
                    tinh_gui.Visible = true;
                    lbl20.Visible = true;
                }
            }
            catch { }
            #endregion
            // tinh_gui's text is set from nsd.kvuc whether or not the tu_dvi flag made it visible.
            tinh_gui.Text = nsd.kvuc;
            if (lenh.FQL_KTRA("thanh_toan") == "K")
            {
                // A thanh_toan flag of exactly "K" hides btn_in_nhieu; any other value leaves it
                // as designed.
                btn_in_nhieu.Visible = false;
            }
            b_vat = lenh.FQL_HOI("vat", "1", "", "", "");
            b_vat_dv = lenh.FQL_HOI("vat_dv", "1", "", "", "");
            b_tg = lenh.FQL_HOI("ty_gia", "1", "", "", "");
            ty_gia.Text = b_tg.ToString();
            // dr_tinh and dr_den are bound to the same DataTable instance, so a change to it shows
            // in both lists.
            dth_knop = dbsql.Fdt_LKE("CPN_NUOC_LKE");
            bang.P_DOI_VTRI(ref dth_knop, "ma", "ten");
            dr_tinh.DataSource = dth_knop; dr_tinh.DisplayMember = "ten"; dr_tinh.ValueMember = "ma";
            dr_den.DataSource = dth_knop;
            b_dt_sp = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            #region dt_kh
            // se.b_dt_ma_kh is a shared cache that is loaded only while it has no rows; a later
            // form reuses the rows already loaded.
            if (se.b_dt_ma_kh.Rows.Count < 1)
            {
                se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
            }
            // DataTable.Copy duplicates schema and rows, so the row and column calls below change
            // only this form's table and leave the cache intact.
            dth_knop = se.b_dt_ma_kh.Copy();
            bang.P_BO_HANG(ref dth_knop, "loai", "2");
            bang.P_BO_HANG(ref dth_knop, "loai", "3");
            if (nsd.ma_dvi == "210")
            {
                bang.P_BO_COT(ref dth_knop, "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong");
                // For unit 210 each code becomes code-hyphen-cmt, for example "K01" and "123" give
                // "K01-123"; cmt must still exist during the loop, so the P_BO_COT call naming it
                // has to come after.
                for (int i = 0; i < dth_knop.Rows.Count; i++)
                    dth_knop.Rows[i]["ma"] = dth_knop.Rows[i]["ma"].ToString() + "-" + dth_knop.Rows[i]["cmt"].ToString();
                bang.P_BO_COT(ref dth_knop, "cmt");
                // Contains filtering with SuggestAppend lets typing any part of the combined code
                // find the row.
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else if (nsd.ma_dvi == "190")
            {
                bang.P_BO_COT(ref dth_knop, "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong", "cmt", "mo_ta");
                // Unit 190 replaces each code with its ten_tat value before the P_BO_COT call that
                // names ten_tat.
                for (int i = 0; i < dth_knop.Rows.Count; i++)
                    dth_knop.Rows[i]["ma"] = dth_knop.Rows[i]["ten_tat"].ToString();
                bang.P_BO_COT(ref dth_knop, "ten_tat");
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else
            {
                bang.P_BO_COT(ref dth_knop, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong");
            }
            dr_kh_cu.DataSource = dth_knop;
            // dr_kh_cu and dr_kh share one table; setting Columns[1] requires at least two columns
            // to remain.
            dr_kh.DataSource = dth_knop; dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 300;
            #endregion
            #region dt_cbo
            // Two separate copies of se.b_dt_cbo are made, so the P_BO_COT call on dt_dr2 does not
            // alter the table bound to dr_nvgn.
            dt_dr = se.b_dt_cbo.Copy();
            dr_nvgn.DataSource = dt_dr; dr_nvgn.DisplayLayout.Bands[0].Columns[1].Width = 300;
            DataTable dt_dr2 = se.b_dt_cbo.Copy();
            bang.P_BO_COT(ref dt_dr2, "ten");
            dr_cbo.DataSource = dt_dr2;
            if (nsd.ma_dvi == "380") { gr_lke.DisplayLayout.Bands[0].Columns["phong"].Header.Caption = "N.nhận"; phong.Checked = true; }
            if (nsd.ma_dvi == "640" | nsd.ma_dvi == "170" | nsd.ma_dvi == "171") { chk_vat.Enabled = false; chk_vat.Checked = true; }
            DataTable dth_ntt = new DataTable();
            object[] p = { "phieu_thu" };
            dth_ntt = dbsql.Fdt_LKE(p, "CPN_LOAI_TIEU_DE");
            // Only when CPN_LOAI_TIEU_DE returns more than one row is mau_in rebuilt, with keys
            // "0", "1", ... and each row's ten as text; with zero or one row the designer items
            // stay.
            if (dth_ntt.Rows.Count > 1)
            {
                mau_in.Visible = true;
                mau_in.Items.Clear();
                for (int i0 = 0; i0 < dth_ntt.Rows.Count; i0++)
                {
                    mau_in.Items.Add(i0.ToString(), dth_ntt.Rows[i0]["ten"].ToString());
                }
                mau_in.SelectedIndex = 0;
            }
            if (nsd.ma_dvi == "300" || nsd.ma_dvi == "301")
            {
                mau_in.Visible = true;
                // Units 300 and 301 rename items 0, 1 and 3 and keep item 2's text, so mau_in must
                // hold at least four items here or the indexer throws outside any try.
                mau_in.Items[0].DisplayText = "A5";
                mau_in.Items[1].DisplayText = "A7";
                mau_in.Items[3].DisplayText = "2 bill";
                mau_in.SelectedIndex = 0;
            }
            // For units 300, 990 and 301 the date field is locked unless the CPN/NBO/Q permission
            // query returns "C".
            if (nsd.ma_dvi == "300" || nsd.ma_dvi == "990" || nsd.ma_dvi == "301") { if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C") ngay_nh.Enabled = false; }
            DataTable dt_dr1 = new DataTable();
            dt_dr1.Columns.Add("ma", typeof(System.String));
            // The payment list always has T, C and P; the listed units also get N, and the same ma
            // column serves as both display and value.
            dt_dr1.Rows.Add(); dt_dr1.Rows.Add(); dt_dr1.Rows.Add(); dt_dr1.Rows[0][0] = "T"; dt_dr1.Rows[1][0] = "C"; dt_dr1.Rows[2][0] = "P";
            if (nsd.ma_dvi == "150" || nsd.ma_dvi == "683" || nsd.ma_dvi == "640" || nsd.ma_dvi == "641" || nsd.ma_dvi == "642")
            {
                dt_dr1.Rows.Add(); dt_dr1.Rows[3][0] = "N";
            }
            dr_ttoan.DataSource = dt_dr1;
            dr_ttoan.DisplayMember = "ma";
            dr_ttoan.ValueMember = "ma";
            gr_lke.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            b_xem_cuoc = lenh.FQL_HOI_Q("CPN", "NTN", "X");
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            int iint = chuyen.CNG_SO(ngay_nh.Text);
            // Dates before 20140915 force b_nhap_kh to "K", so the branch below is skipped for
            // them whatever the flag says.
            if (iint < 20140915) b_nhap_kh = "K";
            dth_knop = se.b_dt_ma_kh.Copy();
            // In this mode ten_ctu is bound to yet another copy of the customer cache, the ma_kh
            // checkbox is hidden and unchecked, and the grid's ma_kh column becomes read-only.
            if (b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";
                bang.P_BO_COT(ref dth_knop, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "ten", "mat_khau");
                bang.P_DOI_VTRI(ref dth_knop, "ma", "ten_tat");
                ten_ctu.DataSource = dth_knop;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            }
            se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            int ngay = chuyen.CNG_SO(ngay_nh.Text);
            // Both se tables are reloaded on every load; b_dt_dv_gt uses the day number of the
            // entry date as it stands at this point.
            se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { ngay, 2 }, "BP_MA_KGIA_LKE");
            try
            {
                // Each editor below is placed at the left edge of the matching cell in the grid's
                // first row; each try block is separate, so a missing row or column skips only the
                // rest of that block.
                System.Drawing.Rectangle r1_lke = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                huyen.Left = r1_lke.Left;
                System.Drawing.Rectangle r2_lke = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong.Left = r2_lke.Left;
                System.Drawing.Rectangle r3_lke = gr_lke.Rows[0].Cells["vung_sau"].GetUIElement().Rect;
                vung_sau.Left = r3_lke.Left;
                System.Drawing.Rectangle r4_lke = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                cod.Left = r4_lke.Left;
            }
            catch { }
            try
            {
                System.Drawing.Rectangle r5_lke = gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement().Rect;
                cuoc_chinh.Left = r5_lke.Left;
                System.Drawing.Rectangle r6_lke = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                cuoc_bs.Left = r6_lke.Left;
                System.Drawing.Rectangle r7_lke = gr_lke.Rows[0].Cells["dthu"].GetUIElement().Rect;
                dthu.Left = r7_lke.Left;
                System.Drawing.Rectangle r8_lke = gr_lke.Rows[0].Cells["pt_tt"].GetUIElement().Rect;
                pt_tt.Left = r8_lke.Left;
                System.Drawing.Rectangle r9_lke = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                ghi_chu.Left = r9_lke.Left;
            }
            catch { }
            try
            {
                System.Drawing.Rectangle r5_lke1 = gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement().Rect;
                kluong_qd.Left = r5_lke1.Left;
            }
            catch { }
            try
            {
                System.Drawing.Rectangle r6_lke1 = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                tinh.Left = r6_lke1.Left;
            }
            catch { }
            try
            {
                // Unit 631 also places dchi under the ten_kh column and shows it; for the ADMIN
                // user the computed left value is displayed in a message box.
                if (nsd.ma_dvi == "631")
                {
                    System.Drawing.Rectangle r6_lke1 = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect;
                    dchi.Left = r6_lke1.Left;
                    dchi.Visible = true;
                    if (nsd.nsd == "ADMIN") MessageBox.Show(dchi.Left.ToString());
                }
            }
            catch { }
            try
            {
                System.Drawing.Rectangle r6_lke1 = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
                ng_nhan.Left = r6_lke1.Left;
            }
            catch { }
            #endregion
            // These unit codes select the "740" style; a unit not listed keeps whatever b_kieu_cty
            // already held.
            if (nsd.ma_dvi == "740" | nsd.ma_dvi == "741" | nsd.ma_dvi == "743" | nsd.ma_dvi == "210" | nsd.ma_dvi == "290"
                | nsd.ma_dvi == "631" | nsd.ma_dvi == "850" | nsd.ma_dvi == "730" | nsd.ma_dvi == "760" | nsd.ma_dvi == "170"
                | nsd.ma_dvi == "171" | nsd.ma_dvi == "172" | nsd.ma_dvi == "680" | nsd.ma_dvi == "681" | nsd.ma_dvi == "682"
                | nsd.ma_dvi == "683" | nsd.ma_dvi == "685" | nsd.ma_dvi == "685" | nsd.ma_dvi == "686" | nsd.ma_dvi == "687"
                | nsd.ma_dvi == "688" | nsd.ma_dvi == "689" | nsd.ma_dvi == "690" | nsd.ma_dvi == "691" | nsd.ma_dvi == "180" | nsd.ma_dvi == "181" | nsd.ma_dvi == "182" | nsd.ma_dvi == "183" | nsd.ma_dvi == "184" | nsd.ma_dvi == "110" | nsd.ma_dvi == "120" | nsd.ma_dvi == "141" | nsd.ma_dvi == "144" | nsd.ma_dvi == "280" | nsd.ma_dvi == "260" | nsd.ma_dvi == "261" | nsd.ma_dvi == "262" | nsd.ma_dvi == "300" | nsd.ma_dvi == "301" | nsd.ma_dvi == "310" | nsd.ma_dvi == "320" | nsd.ma_dvi == "330" | nsd.ma_dvi == "350" | nsd.ma_dvi == "351" | nsd.ma_dvi == "620" | nsd.ma_dvi == "470" | nsd.ma_dvi == "642" | nsd.ma_dvi == "380" | nsd.ma_dvi == "390" | nsd.ma_dvi == "400" | nsd.ma_dvi == "401" | nsd.ma_dvi == "290" | nsd.ma_dvi == "420" | nsd.ma_dvi == "430" | nsd.ma_dvi == "440" | nsd.ma_dvi == "460" | nsd.ma_dvi == "500" | nsd.ma_dvi == "220" | nsd.ma_dvi == "340" | nsd.ma_dvi == "660" | nsd.ma_dvi == "550" | nsd.ma_dvi == "510" | nsd.ma_dvi == "580" | nsd.ma_dvi == "240" | nsd.ma_dvi == "590" || nsd.ma_dvi == "591" || nsd.ma_dvi == "360" || nsd.ma_dvi == "850" | nsd.ma_dvi == "100" | nsd.ma_dvi == "900" | nsd.ma_dvi == "910" | nsd.ma_dvi == "920" | nsd.ma_dvi == "920" | nsd.ma_dvi == "930" | nsd.ma_dvi == "160" | nsd.ma_dvi == "130" | nsd.ma_dvi == "820" | nsd.ma_dvi == "130" | nsd.ma_dvi == "940" | nsd.ma_dvi == "950" | nsd.ma_dvi == "520" | nsd.ma_dvi == "410" | nsd.ma_dvi == "640" | nsd.ma_dvi == "641" | nsd.ma_dvi == "642" | nsd.ma_dvi == "650" | nsd.ma_dvi == "960" | nsd.ma_dvi == "961" | nsd.ma_dvi == "962" | nsd.ma_dvi == "963" | nsd.ma_dvi == "964" | nsd.ma_dvi == "965" | nsd.ma_dvi == "980" || nsd.ma_dvi == "490" | nsd.ma_dvi == "960" | nsd.ma_dvi == "961" | nsd.ma_dvi == "962" | nsd.ma_dvi == "963" | nsd.ma_dvi == "964" | nsd.ma_dvi == "965" | nsd.ma_dvi == "700" | nsd.ma_dvi == "710" | nsd.ma_dvi == "720" | nsd.ma_dvi == "990")
                b_kieu_cty = "740";
            // Runs after the list above, so unit 210, which is also listed there, ends with "200"
            // rather than "740".
            if (nsd.ma_dvi == "200") b_kieu_cty = "200"; if (nsd.ma_dvi == "210") b_kieu_cty = "200";
            try
            {
                // Evaluated last, so a kieu_740 flag of "C" sets "740" even for units 200 and 210.
                if (lenh.FQL_KTRA("kieu_740") == "C") b_kieu_cty = "740";
            }
            catch { }
        }
    }
}
