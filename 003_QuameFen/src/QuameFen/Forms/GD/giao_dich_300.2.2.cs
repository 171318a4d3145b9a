/*
 * Prepares the transaction entry form when it loads. It first scales or resizes the layout to fit
 * the screen width. It then either opens the document named by the owning form or lists today's
 * documents, and binds lookup lists returned by `dbsql` stored-procedure calls. Visibility, layout
 * and defaults are set from the session unit code `z.ma_dvi` and from `lenh` configuration flags.
 * Editor boxes are lined up above the matching cells of the grid's first row, and the method ends
 * by choosing `b_kieu_cty`.
 */
using Cthuvien;
using DevComponents.DotNetBar;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300 : Cthuvien.fnhap
    {
        /// <summary>
        /// Order matters here: the alignment steps near the end read `gr_lke.Rows[0]`, so they must
        /// run after `CHUYEN_HANG` or `P_LKE` has filled the grid, and the date checks read
        /// `ngay_nh` after it is set.
        /// </summary>
        private void giao_dich_Load(object sender, EventArgs e)
        {


            so_in.SelectedIndex = 0;
            // `z` holds the session user; its `ma_dvi` drives most branches below, and `kvuc` and
            // `nsd` are also read.
            se.se_nsd z = se.Fse_KTRA();

            // Screens 1366 px wide or wider scale the form up with `Scale` and font sizes;
            // narrower screens go through `form.P_KTHUOC` instead.
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                // Horizontal factor: for width 1366 it is 1351/1364 ≈ 0.990, and for width 1920 it
                // is 1920*1351/1366/1364 ≈ 1.392.
                float dt = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351 / 1366 / 1364;
                // Both operands are `int`, so this is an integer quotient; for height 768, 768/728
                // gives 1.
                float dd = Screen.PrimaryScreen.Bounds.Height / (Screen.PrimaryScreen.Bounds.Height - 40);
                SizeF fArea = new SizeF(dt, dd);
                Scale(fArea);
                // Only direct children of the form are visited; each gets a Times New Roman font
                // at its size times `dt`, and grid columns in band 0 get their widths multiplied
                // by `dt` and floored.
                foreach (Control c in Controls)
                {
                    c.Font = new Font("Times New Roman", c.Font.SizeInPoints * dt);
                    if (c is GR_lke)
                    {
                        for (int i = 0; i < (c as GR_lke).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (c as GR_lke).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor((double)((c as GR_lke).DisplayLayout.Bands[0].Columns[i].Width * dt)).ToString());
                        }
                    }
                    if (c is UltraGrid)
                    {
                        for (int i = 0; i < (c as UltraGrid).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (c as UltraGrid).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor((double)((c as UltraGrid).DisplayLayout.Bands[0].Columns[i].Width * dt)).ToString());
                        }
                    }
                }
                // Units 590 and 591 keep the scaled positions; the others stretch `gr_lke` by the
                // extra width beyond 1366 and put `gr_ctu` just right of it.
                if (z.ma_dvi == "590" || z.ma_dvi == "591")
                {

                }
                else if (Screen.PrimaryScreen.Bounds.Width >= 1366)
                {
                    // Example: width 1920 gives `gr_lke.Width` 1231+554 = 1785 and `gr_ctu.Left`
                    // 1787.
                    gr_lke.Width = 1231 + Screen.PrimaryScreen.Bounds.Width - 1366;
                    gr_ctu.Left = 1233 + Screen.PrimaryScreen.Bounds.Width - 1366;
                    gr_ctu.Width = 120;
                }
            }
            else
            {
                float dt = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351 / 1366 / 1364;
                float dd = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * 8 / 10 / 646;
                // `P_KTHUOC` is given the 1364×646 layout size for screens narrower than 1366.
                form.P_KTHUOC(this, 1364, 646);
                // If the list grid still overflows the screen, it is shrunk to about 1142/1280 of
                // the screen width.
                if (gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    // Example: screen 1280 and grid 1300 give dt = 1142/1280*1280/1300 ≈ 0.878, so
                    // the grid becomes 1142 wide and `gr_ctu.Left` becomes 1147.
                    dt = (float.Parse("1142")) / float.Parse("1280.000") * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());
                    gr_lke.Width = int.Parse(Math.Floor(gr_lke.Width * dt).ToString());
                    gr_ctu.Left = gr_lke.Width + 5;
                }
            }
            so_hieu.Left = gr_ctu.Left;
            // This offset is replaced below, where `ultraLabel3` is set 30 px left of `so_hieu`.
            ultraLabel3.Left = gr_ctu.Left - 60;
            kenh.CHUAN_BI_SO_LIEU_SESSION();
            // The connection selector `knoi` and its label are shown only when the `ket_noi` flag
            // is "C".
            if (lenh.FQL_KTRA("ket_noi") == "C")
            {
                lbl_knoi.Visible = true;
                knoi.Visible = true;
            }
            // Opened from another form: the owner's `ret_so_ctu` text identifies the record to
            // show, and `CPN_CTU_TEN` must return at least one row for `Rows[0]`.
            if (this.Owner != null)
            {
                string ma0 = this.Owner.Controls["ret_so_ctu"].Text;
                DataTable dt_ctu = dbsql.Fdt_LKE(new object[] { ma0 }, "CPN_CTU_TEN");
                b_so_id_ctu = dt_ctu.Rows[0]["so_id_ctu"].ToString();

                DataTable dt1 = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                ma_bcuoc.DataSource = dt1;
                ma_bcuoc.DisplayMember = "ten";
                ma_bcuoc.ValueMember = "ma";

                DataTable dt = dbsql.Fdt_LKE("BP_MA_KNOI");
                knoi.DataSource = dt;
                knoi.DisplayMember = "ten";
                knoi.ValueMember = "ma";

                // `CHUYEN_HANG` is called with the document id and "0" before the grid search
                // below.
                CHUYEN_HANG(b_so_id_ctu, "0");

                // Every row whose `so_id` equals `ma0` gets its second cell activated and the
                // numeric grid action applied; the loop does not stop at the first match.
                for (int i = 0; i < gr_lke.Rows.Count; i++)
                {
                    if (gr_lke.Rows[i].Cells["so_id"].Value.ToString() == ma0)
                    {
                        gr_lke.Rows[i].Cells[1].Activate();
                        gr_lke.PerformAction((UltraGridAction)24);
                    }
                }
            }
            else
            {
                // Stand-alone use: date and time default to now, and `dt` becomes a yyyymmdd
                // number used to list documents.
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                gio_nh.Text = DateTime.Now.ToString("HH:mm");
                int dt = 0;
                if (ngay_nh.Text.Contains("/"))
                {
                    dt = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                }
                else { dt = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2)); }
                // Table 1 of the returned set feeds `ma_bcuoc` and table 2 feeds `knoi`; each
                // binding has its own try, so a missing table or empty list leaves only that
                // control unset.
                DataSet ds_bcuoc = dbsql.Fds_LKE(new object[] { dt.ToString() }, "CPN_CTU_LKE");
                DataTable dt_cuoc = ds_bcuoc.Tables[1];
                try
                {
                    ma_bcuoc.DataSource = dt_cuoc;
                    ma_bcuoc.SelectedIndex = 0;
                }
                catch (Exception) { }

                try
                {
                    DataTable dt_knoi = ds_bcuoc.Tables[2];
                    knoi.DataSource = dt_knoi;
                    knoi.SelectedIndex = 0;
                }
                catch { }
                P_LKE();
            }
            // `tn_qt` and `lbl_den` are shown only when `cuoc_qt_vnd` is "C".
            b_cuoc_qt_vnd = lenh.FQL_KTRA("cuoc_qt_vnd");
            if (b_cuoc_qt_vnd == "C")
            {
                tn_qt.Visible = true;
                lbl_den.Visible = true;
            }
            // Unit 190 turns off VAT, fixes the currency to VND and hides both controls; the
            // khai_thac layout below checks that hidden state.
            if (z.ma_dvi == "190")
            {
                chk_vat.Checked = false;
                chk_vat.Visible = false;
                lbl_nte.Visible = false;
                ma_nt.Text = "VND";
                ma_nt.Visible = false;
            }
            ultraLabel3.Left = so_hieu.Left - 30;
            try
            {
                // In khai_thac mode, several controls are hidden and the rest are chained left to
                // right from `gio_nh`: `lbl_den` +45, `tn_qt` +30, `lbl_nte` +45, `ma_nt` +110,
                // `chk_vat` +45.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    float dt1 = (Screen.PrimaryScreen.Bounds.Width) * 10 / 1366;
                    lbl_tp.Visible = false; ma_bcuoc.Visible = false; chk_dtac.Visible = false; tui_so.Visible = false;
                    lbl_cso.Visible = false;
                    int dt2 = int.Parse(Math.Floor(45 * dt1).ToString());
                    if (!tn_qt.Visible) { dt2 += 100; }
                    lbl_den.Left = gio_nh.Left + 45; tn_qt.Left = lbl_den.Left + 30;
                    lbl_nte.Left = tn_qt.Left + 45; ma_nt.Left = lbl_nte.Left + 110;
                    chk_vat.Left = ma_nt.Left + 45;
                    // When both VAT and currency are hidden (as for unit 190), the document-name
                    // fields follow `gio_nh` instead of `chk_vat`.
                    if (!chk_vat.Visible && !ma_nt.Visible)
                    {
                        lbl_ct.Left = gio_nh.Left + 50; ten_ctu.Left = lbl_ct.Left + 100;
                    }
                    else
                    {
                        lbl_ct.Left = chk_vat.Left + 50; ten_ctu.Left = lbl_ct.Left + 115;
                    }
                }
            }
            catch
            {

            }
            try
            {
                // `tinh_gui` is shown only when the `tu_dvi` flag is "C", but its text is set from
                // `z.kvuc` either way.
                if (lenh.FQL_KTRA("tu_dvi") == "C")
                {
                    tinh_gui.Visible = true;
                    lbl20.Visible = true;
                }
            }
            catch
            {
            }
            tinh_gui.Text = z.kvuc;
            if (lenh.FQL_KTRA("thanh_toan") == "K")
            {
                btn_in_nhieu.Visible = false;
            }
            // The VAT, service VAT and exchange-rate settings are read into fields, and the rate
            // is shown in `ty_gia`.
            b_vat = lenh.FQL_HOI("vat", "1");
            b_vat_dv = lenh.FQL_HOI("vat_dv", "1");
            b_tg = lenh.FQL_HOI("ty_gia", "1");
            ty_gia.Text = b_tg.ToString();
            DataTable dt_tinh = dbsql.Fdt_LKE("CPN_NUOC_LKE");
            // `dr_tinh` and `dr_den` are bound to the same `DataTable` instance.
            bang.P_DOI_VTRI(ref dt_tinh, "ma", "ten");
            dr_tinh.DataSource = dt_tinh;
            dr_tinh.DisplayMember = "ten";
            dr_tinh.ValueMember = "ma";
            dr_den.DataSource = dt_tinh;
            b_dt_sp = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            // The customer list is cached on `se` and loaded only when empty; `Copy()` lets the
            // row and column changes below leave the cache untouched.
            if (se.b_dt_ma_kh.Rows.Count < 1)
            {
                se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
            }
            DataTable dt_kh = se.b_dt_ma_kh.Copy();


            // `dt_kh` is passed through `bang.P_BO_HANG` with `loai` values 2 and 3 before the
            // unit-specific column handling.
            bang.P_BO_HANG(ref dt_kh, "loai", "2");
            bang.P_BO_HANG(ref dt_kh, "loai", "3");
            // Unit 210 keys customers as "ma-cmt", so "KH01" with cmt "123" becomes "KH01-123",
            // and the grid's `ma_kh` column gets contains-style autocomplete.
            if (z.ma_dvi == "210")
            {
                bang.P_BO_COT(ref dt_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong" });
                for (int i = 0; i < dt_kh.Rows.Count; i++)
                {
                    dt_kh.Rows[i]["ma"] = dt_kh.Rows[i]["ma"].ToString() + "-" + dt_kh.Rows[i]["cmt"].ToString();
                }
                bang.P_BO_COT(ref dt_kh, new string[] { "cmt" });
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else if (z.ma_dvi == "190")
            {
                // Unit 190 replaces each `ma` with the row's `ten_tat` and then drops `ten_tat`,
                // again with contains-style autocomplete on `ma_kh`.
                bang.P_BO_COT(ref dt_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong", "cmt", "mo_ta" });

                for (int i = 0; i < dt_kh.Rows.Count; i++)
                {
                    dt_kh.Rows[i]["ma"] = dt_kh.Rows[i]["ten_tat"].ToString();
                }
                bang.P_BO_COT(ref dt_kh, new string[] { "ten_tat" });
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else
            {
                // Other units drop `ten_tat` and `cmt` along with the other detail columns and
                // keep `ma` unchanged.
                bang.P_BO_COT(ref dt_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong" });
            }
            // `dr_kh_cu` and `dr_kh` share one table, so a change to its rows shows in both.
            dr_kh_cu.DataSource = dt_kh;
            dr_kh.DataSource = dt_kh;
            dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 300;
            // `dr_nvgn` and `dr_cbo` each get their own copy of `se.b_dt_cbo`; only the `dr_cbo`
            // copy loses the `ten` column.
            DataTable dt_nvgn = se.b_dt_cbo.Copy();

            dr_nvgn.DataSource = dt_nvgn;
            dr_nvgn.DisplayLayout.Bands[0].Columns[1].Width = 300;

            DataTable dt_cbo = se.b_dt_cbo.Copy();

            bang.P_BO_COT(ref dt_cbo, new string[] { "ten" });
            dr_cbo.DataSource = dt_cbo;

            if ((z.ma_dvi == "380"))
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Header.Caption = "N.nhận";
                phong.Checked = true;
            }
            // For these units, VAT is forced on and cannot be unticked.
            if (z.ma_dvi == "640" || z.ma_dvi == "170" || z.ma_dvi == "171")
            {
                chk_vat.Enabled = false;
                chk_vat.Checked = true;
            }
            // Receipt print templates: `mau_in` is filled with index keys and template names only
            // when more than one template row exists.
            object[] ghepchuoi = new object[] { "phieu_thu" };
            DataTable dt_mauin_ctu = new DataTable();
            dt_mauin_ctu = dbsql.Fdt_LKE(ghepchuoi, "CPN_LOAI_TIEU_DE");
            if (dt_mauin_ctu.Rows.Count > 1)
            {
                mau_in.Visible = true;
                mau_in.Items.Clear();
                for (int i = 0; i < dt_mauin_ctu.Rows.Count; i++)
                {
                    mau_in.Items.Add(i.ToString(), dt_mauin_ctu.Rows[i]["ten"].ToString());
                }
                mau_in.SelectedIndex = 0;
            }
            // Units 300 and 301 rename items 0, 1 and 3, so `mau_in` must already hold at least
            // four items here.
            if ((z.ma_dvi == "300" || z.ma_dvi == "301"))
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A5"; mau_in.Items[1].DisplayText = "A7";
                mau_in.Items[3].DisplayText = "2 bill";
                mau_in.SelectedIndex = 0;
            }
            // For these units, the entry date is locked unless permission CPN/NBO/Q returns "C".
            if (((z.ma_dvi == "300" || z.ma_dvi == "990" || z.ma_dvi == "301")))
            {
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    ngay_nh.Enabled = false;
                }
            }
            // Payment-method codes are T, C and P, plus N for the listed units; the code serves as
            // both display text and value.
            DataTable dt_ttoan = new DataTable();
            dt_ttoan.Columns.Add("ma", typeof(string));
            dt_ttoan.Rows.Add(new object[] { });
            dt_ttoan.Rows.Add(new object[] { });
            dt_ttoan.Rows.Add(new object[] { });
            dt_ttoan.Rows[0][0] = "T";
            dt_ttoan.Rows[1][0] = "C";
            dt_ttoan.Rows[2][0] = "P";
            if (z.ma_dvi == "150" || z.ma_dvi == "683" || z.ma_dvi == "640" || z.ma_dvi == "641" || z.ma_dvi == "642")
            {
                dt_ttoan.Rows.Add(new object[] { });
                dt_ttoan.Rows[3][0] = "N";
            }
            dr_ttoan.DataSource = dt_ttoan;
            dr_ttoan.DisplayMember = "ma";
            dr_ttoan.ValueMember = "ma";
            gr_lke.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            b_xem_cuoc = lenh.FQL_HOI_Q("CPN", "NTN", "X");
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            // `ngay_nh` is compared as a yyyymmdd number; a date of 20140914 or earlier forces
            // `b_nhap_kh` to "K".
            int so_ct = chuyen.CNG_SO(ngay_nh.Text);
            if (so_ct < 20140915)
                b_nhap_kh = "K";
            DataTable dt_ma_kh = se.b_dt_ma_kh.Copy();
            // In customer-entry mode, `ten_ctu` lists customers, the `ma_kh` checkbox is hidden
            // and cleared, and the grid's `ma_kh` column becomes read-only.
            if (b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";
                bang.P_BO_COT(ref dt_ma_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "ten", "mat_khau" });
                bang.P_DOI_VTRI(ref dt_ma_kh, "ma", "ten_tat");
                ten_ctu.DataSource = dt_ma_kh;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
            }
            // Both session tables are reloaded on every load; the second is fetched for the entry
            // date `ngay_ct`.
            se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");

            int ngay_ct = chuyen.CNG_SO(ngay_nh.Text);
            se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { ngay_ct, 2 }, "BP_MA_KGIA_LKE");

            // Each editor is moved to the left edge of its cell in the grid's first row. If the
            // grid is empty or a column is missing, the exception skips the rest of that try group
            // only.
            try
            {
                Rectangle r = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                huyen.Left = r.Left;

                Rectangle r2 = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong.Left = r2.Left;

                r2 = gr_lke.Rows[0].Cells["vung_sau"].GetUIElement().Rect;
                vung_sau.Left = r2.Left;

                r2 = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                cod.Left = r2.Left;
            }
            catch
            {
            }
            try
            {
                Rectangle r = gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement().Rect;
                cuoc_chinh.Left = r.Left;

                r = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                cuoc_bs.Left = r.Left;

                r = gr_lke.Rows[0].Cells["dthu"].GetUIElement().Rect;
                dthu.Left = r.Left;

                r = gr_lke.Rows[0].Cells["pt_tt"].GetUIElement().Rect;
                pt_tt.Left = r.Left;

                r = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                ghi_chu.Left = r.Left;
            }
            catch
            {
            }


            try
            {
                Rectangle r = gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement().Rect;
                kluong_qd.Left = r.Left;
            }
            catch
            {
            }

            try
            {
                Rectangle r = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                tinh.Left = r.Left;
            }
            catch
            {
            }

            try
            {
                // Unit 631 also places and shows `dchi` over the `ten_kh` cell, and for user ADMIN
                // shows its left position in a message box.
                if (z.ma_dvi == "631")
                {
                    Rectangle r = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect;
                    dchi.Left = r.Left;
                    dchi.Visible = true;
                    if (z.nsd == "ADMIN") { MessageBox.Show(dchi.Left.ToString()); }
                }
            }
            catch
            {
            }

            try
            {
                Rectangle r = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
                ng_nhan.Left = r.Left;
            }
            catch
            {
            }

            // Units in this list use company type "740".
            if (z.ma_dvi == "740" || z.ma_dvi == "741" || z.ma_dvi == "743" || z.ma_dvi == "210" || z.ma_dvi == "631" | z.ma_dvi == "730" || z.ma_dvi == "760" || z.ma_dvi == "170" || z.ma_dvi == "171" || z.ma_dvi == "172"
    || z.ma_dvi == "680" || z.ma_dvi == "681" || z.ma_dvi == "682" || z.ma_dvi == "683" || z.ma_dvi == "685" || z.ma_dvi == "685" || z.ma_dvi == "686" || z.ma_dvi == "687" || z.ma_dvi == "688" || z.ma_dvi == "689" || z.ma_dvi == "690" || z.ma_dvi == "691"
    || z.ma_dvi == "180" || z.ma_dvi == "181" || z.ma_dvi == "182" || z.ma_dvi == "183" || z.ma_dvi == "184" || z.ma_dvi == "110" || z.ma_dvi == "120" || z.ma_dvi == "141" || z.ma_dvi == "144" || z.ma_dvi == "280" || z.ma_dvi == "260" ||
    z.ma_dvi == "261" || z.ma_dvi == "262" || z.ma_dvi == "300" || z.ma_dvi == "301" || z.ma_dvi == "310" || z.ma_dvi == "320" || z.ma_dvi == "330" || z.ma_dvi == "350" || z.ma_dvi == "351" || z.ma_dvi == "620" || z.ma_dvi == "470" || z.ma_dvi == "642" || z.ma_dvi == "380" || z.ma_dvi == "390" ||
    z.ma_dvi == "400" || z.ma_dvi == "401" || z.ma_dvi == "290" || z.ma_dvi == "420" || z.ma_dvi == "430" || z.ma_dvi == "440" || z.ma_dvi == "460" || z.ma_dvi == "500" || z.ma_dvi == "220" || z.ma_dvi == "340" || z.ma_dvi == "660" || z.ma_dvi == "550" || z.ma_dvi == "510" || z.ma_dvi == "580" ||
    z.ma_dvi == "240" || z.ma_dvi == "590" || z.ma_dvi == "591" || z.ma_dvi == "360" || z.ma_dvi == "850" || z.ma_dvi == "100" || z.ma_dvi == "900" || z.ma_dvi == "920" || z.ma_dvi == "910" || z.ma_dvi == "930" || z.ma_dvi == "160" || z.ma_dvi == "130" || z.ma_dvi == "820" || z.ma_dvi == "130" ||
    z.ma_dvi == "940" || z.ma_dvi == "950" || z.ma_dvi == "520" || z.ma_dvi == "410" || z.ma_dvi == "640" || z.ma_dvi == "641" || z.ma_dvi == "642" || z.ma_dvi == "650" || z.ma_dvi == "960" || z.ma_dvi == "961" || z.ma_dvi == "962" || z.ma_dvi == "963" || z.ma_dvi == "964" || z.ma_dvi == "965"
   || z.ma_dvi == "980" || z.ma_dvi == "490" || z.ma_dvi == "960" || z.ma_dvi == "961" || z.ma_dvi == "962" || z.ma_dvi == "963" || z.ma_dvi == "964" || z.ma_dvi == "965" || z.ma_dvi == "700" || z.ma_dvi == "710" || z.ma_dvi == "720" || z.ma_dvi == "990")
            {
                b_kieu_cty = "740";
            }

            // Units 200 and 210 then get "200"; 210 is also in the list above, so this later
            // assignment decides its value.
            if (z.ma_dvi == "200" || z.ma_dvi == "210")
            {
                b_kieu_cty = "200";
            }

            try
            {
                // The `kieu_740` flag runs last and forces "740" over both unit-based choices; an
                // exception leaves the earlier choice in place.
                if (lenh.FQL_KTRA("kieu_740") == "C")
                {
                    b_kieu_cty = "740";
                }
            }
            catch { }
        }
    }
}
