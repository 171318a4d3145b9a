/*
 * Sets up the shipment-entry form when it loads. First it resizes the form and its grids to the
 * primary screen. Then it fills the dropdowns and the grid's lookup lists from stored-procedure
 * queries. Shared session tables on `se` are filled only when empty, or replaced. Permission flags
 * from `lenh.FQL_KTRA` and the unit code `cls.ma_dvi` decide which controls are visible or enabled
 * and how the print-template selector is labelled. Last, it lines up the footer total fields under
 * the matching cells of the first grid row. Each step reads the layout left by the steps before
 * it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid;
using System.Windows;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Linq;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad_moi : Cthuvien.fnhap
    {
        void giao_dich_Load(object sender, EventArgs e)
        {
            so_in.SelectedIndex = 0;
            // `cls` supplies the unit code `ma_dvi`, the region `kvuc` and the user `nsd`, which
            // drive every branch-specific choice below.
            var cls = se.Fse_KTRA();
            int check_height_screen = Screen.PrimaryScreen.Bounds.Height;
            int height_button = button2.Location.Y;
            int height_form = this.Height;

            // Only the width is scaled on wide screens; the height factor passed to `Scale` is 1.
            // Example: at 1920 px, hs_w = 1920 × 1351 / 1366 / 1364 ≈ 1.392; at 1366 px it is 1351
            // / 1364 ≈ 0.990.
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                float hs_w = Screen.PrimaryScreen.Bounds.Width * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364");
                float hs_h = Screen.PrimaryScreen.Bounds.Height / float.Parse("595");
                SizeF scaleing = new SizeF(hs_w, 1);
                this.Scale(scaleing);
                // Only the form's direct child controls are visited, so controls nested inside
                // panels keep their font and column widths.
                foreach (Control j in this.Controls)
                {
                    // Each font is replaced with Times New Roman at the old point size times hs_w,
                    // e.g. 9 pt × 1.392 ≈ 12.5 pt at 1920 px.
                    j.Font = new Font("Times New Roman", j.Font.SizeInPoints * hs_w);
                    if (j is GR_lke)
                    {
                        // Column widths are scaled separately by the same factor and truncated
                        // with `Math.Floor`, e.g. 100 × 1.392 = 139.2 becomes 139.
                        for (int i = 0; i < (j as GR_lke).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (j as GR_lke).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor((double)((j as GR_lke).DisplayLayout.Bands[0].Columns[i].Width * hs_w)).ToString());
                        }
                    }
                    if (j is Infragistics.Win.UltraWinGrid.UltraGrid)
                    {
                        for (int i = 0; i < (j as Infragistics.Win.UltraWinGrid.UltraGrid).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (j as Infragistics.Win.UltraWinGrid.UltraGrid).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor((double)((j as Infragistics.Win.UltraWinGrid.UltraGrid).DisplayLayout.Bands[0].Columns[i].Width * hs_w)).ToString());
                        }
                    }
                }
            }
            else
            {
                // On narrower screens hs_w is computed the same way, but the form is sized through
                // `form.P_KTHUOC` instead of `Scale`.
                float hs_w = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * float.Parse("1351") / float.Parse("1366");
                hs_w = hs_w / float.Parse("1364");
                float hs_h = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * 8 / 10;
                hs_h = hs_h / float.Parse("595");
                form.P_KTHUOC(this, float.Parse("1364"), float.Parse("603"));
                // If the list grid is still wider than the screen minus 20 px, its width is reset
                // to 1142/1280 of the screen width. Example: screen 1280 and grid 1300 give hs_w ≈
                // 0.8785, so the grid becomes 1142. The detail grid is shrunk by the same ratio.
                if (gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    hs_w = float.Parse("1142") / float.Parse("1280.000") * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());
                    gr_lke.Width = int.Parse(Math.Floor((double)(gr_lke.Width * hs_w)).ToString());
                    gr_ctu.Width = int.Parse(Math.Floor((double)(gr_ctu.Width * hs_w)).ToString());
                }
            }

            // The sizes are read again here because the scaling above has changed the form's size.
            check_height_screen = Screen.PrimaryScreen.Bounds.Height;
            height_form = this.Height;
            int check_width_screen = Screen.PrimaryScreen.Bounds.Width;
            int width_form = this.Width;
            // Adding (screen − form) to the form's own height makes the form height equal the
            // screen height minus the margin. Example: 768 px gives 663, and 900 px gives 805.
            if (check_height_screen < 800)
            {
                this.Height = (this.Height) + (check_height_screen - height_form) - 105;
            }
            else
            {
                this.Height = (this.Height) + (check_height_screen - height_form) - 95;
            }
            // Both grids grow or shrink by the same delta as the form, using the 95 px margin even
            // on screens under 800 px. The panel below is then moved to 5 px under the list grid.
            gr_lke.Height = gr_lke.Height + (check_height_screen - height_form) - 95;
            gr_ctu.Height = gr_ctu.Height + (check_height_screen - height_form) - 95;
            panel1.Top = gr_lke.Top + gr_lke.Height + 5;
            // Each width band sets the form width to the screen width minus a margin, e.g. 1440 −
            // 15 = 1425. Widths from 1900 to 1919 match no band and keep the current width.
            if (check_width_screen >= 1920)
            {
                this.Width = (this.Width) + (check_width_screen - width_form) - 5;
            }
            if (check_width_screen < 1900 && check_width_screen >= 1600)
            {
                this.Width = (this.Width) + (check_width_screen - width_form) - 10;
            }
            if (check_width_screen >= 1360 && check_width_screen < 1600)
            {
                this.Width = (this.Width) + (check_width_screen - width_form) - 15;
            }
            if (check_width_screen < 1360 && check_width_screen >= 1028)
            {
                this.Width = (this.Width) + (check_width_screen - width_form) - 45;
            }
            if (check_width_screen < 1028)
            {

                this.Width = (this.Width) + (check_width_screen - width_form) - 75;
            }
            this.Top = 0;
            this.Left = 0;
            // The detail grid sits 10 px right of the list grid, and `so_hieu` is right-aligned to
            // the detail grid's right edge. These lines must run after all the width changes
            // above.
            gr_ctu.Left = gr_lke.Left + gr_lke.Width + 10;
            so_hieu.Left = gr_ctu.Left + gr_ctu.Width - so_hieu.Width;
            ultraLabel3.Left = so_hieu.Left - 35;
            kenh.CHUAN_BI_SO_LIEU_SESSION();
            // The connection picker and its label are shown only when the `ket_noi` permission is
            // "C".
            if (lenh.FQL_KTRA("ket_noi") == "C")
            {
                lbl_knoi.Visible = true;
                knoi.Visible = true;
            }
            // When the form is opened by an owner, the voucher is taken from the owner's
            // `ret_so_ctu` field. `Rows[0]` assumes the `CPN_CTU_TEN` lookup returns at least one
            // row.
            if (this.Owner != null)
            {
                string so = this.Owner.Controls["ret_so_ctu"].Text.ToString();
                DataTable b_dt_so = dbsql.Fdt_LKE(new object[] { so }, "CPN_CTU_TEN");
                this.b_so_id_ctu = b_dt_so.Rows[0]["so_id_ctu"].ToString();
                DataTable b_ma_bcuoc = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");

                ma_bcuoc.DataSource = b_ma_bcuoc;
                ma_bcuoc.DisplayMember = "ten";
                ma_bcuoc.ValueMember = "ma";
                DataTable b_ma_knoi = dbsql.Fdt_LKE("BP_MA_KNOI");
                knoi.DataSource = b_ma_knoi;
                knoi.DisplayMember = "ten";
                knoi.ValueMember = "ma";
                // After `CHUYEN_HANG` loads the voucher, the row whose `so_id` equals the owner's
                // number is activated. If several rows match, each is activated in turn and the
                // last one stays active.
                this.CHUYEN_HANG(b_so_id_ctu, "0");
                for (int i = 0; i < gr_lke.Rows.Count; i++)
                {
                    if (gr_lke.Rows[i].Cells["so_id"].Value.ToString() == so)
                    {
                        gr_lke.Rows[i].Cells[1].Activate();
                        gr_lke.PerformAction(UltraGridAction.ExitEditMode);
                    }
                }
            }
            else
            {
                // With no owner, the entry date and time default to now, and the lists are loaded
                // for that date.
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                gio_nh.Text = DateTime.Now.ToString("HH:mm");
                int as_ngay = 0;
                // Either way `as_ngay` ends up as a year-month-day number. Without slashes the
                // text is read as ddMMyyyy, so "15092014" becomes 2014 + 09 + 15 = 20140915.
                if (ngay_nh.Text.Contains("/"))
                {
                    as_ngay = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                }
                else
                {
                    as_ngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                }
                object[] b_gtri = { as_ngay.ToString() };
                DataSet bds_kh = dbsql.Fds_LKE(b_gtri, "CPN_CTU_LKE");
                // Table 1 of the `CPN_CTU_LKE` result feeds the tariff list and table 2 the
                // connections. The catch leaves `knoi` unfilled when the second table is absent or
                // empty.
                DataTable bdt_bcuoc_dt = bds_kh.Tables[1];

                ma_bcuoc.DataSource = bdt_bcuoc_dt;
                ma_bcuoc.SelectedIndex = 0;
                try
                {
                    DataTable bdt_knoi = bds_kh.Tables[2];
                    knoi.DataSource = bdt_knoi;
                    knoi.SelectedIndex = 0;
                }
                catch
                { }
                this.P_LKE();
            }
            if (lenh.FQL_KTRA("kieu_560") == "C")
            {
                b_kieu_cty = "560";
            }
            // The staff picker for receivers appears only with the `giao_nhan` permission. Any
            // failure while loading it is swallowed, so the form still opens.
            try
            {
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    lbl_gnhan.Visible = true;
                    nguoi_nhan.Visible = true;
                    DataTable bdt_ma_nsd = dbsql.Fdt_LKE("CPN_MA_NSD_XEM");
                    nguoi_nhan.DataSource = bdt_ma_nsd;
                    nguoi_nhan.SelectedIndex = 0;
                }
            }
            catch
            { }
            // The flag is kept in a field and also shows the `tn_qt` input and its label when it
            // is "C".
            this.b_cuoc_qt_vnd = lenh.FQL_KTRA("cuoc_qt_vnd");
            if (b_cuoc_qt_vnd == "C")
            {
                tn_qt.Visible = true;
                lbl_den.Visible = true;
            }
            try
            {
                // With the `khai_thac` permission, the tariff, partner and bag controls are
                // hidden. The remaining header controls are then laid out left to right from
                // `gio_nh`. The layout uses chained widths when `tn_qt` is hidden and fixed
                // offsets when it is shown.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    float hs_w = (Screen.PrimaryScreen.Bounds.Width) * 10 / 1366;
                    lbl_tp.Visible = false;
                    ma_bcuoc.Visible = false;
                    chk_dtac.Visible = false;
                    tui_so.Visible = false;
                    lbl_cso.Visible = false;
                    int ld_mark = int.Parse(Math.Floor((double)(45f * hs_w)).ToString());
                    if (tn_qt.Visible == false)
                    {
                        lbl_nte.Left = gio_nh.Left + gio_nh.Width + 20;
                        ma_nt.Left = lbl_nte.Left + lbl_nte.Width + 5;
                        chk_vat.Left = ma_nt.Left + ma_nt.Width + 20;
                        lbl_ct.Left = chk_vat.Left + chk_vat.Width + 2;
                        ten_ctu.Left = lbl_ct.Left + lbl_ct.Width + 5;
                    }
                    else
                    {
                        lbl_den.Left = gio_nh.Left + 45;
                        tn_qt.Left = lbl_den.Left + 30;
                        lbl_nte.Left = tn_qt.Left + 45;
                        ma_nt.Left = lbl_nte.Left + 110;
                        chk_vat.Left = ma_nt.Left + 45;
                        lbl_ct.Left = chk_vat.Left + 50;
                        ten_ctu.Left = lbl_ct.Left + 115;
                    }
                }
            }
            catch { }
            // The sending-province field is shown only with `tu_dvi`, but it is always given the
            // user's region from `cls.kvuc`.
            try
            {
                if (lenh.FQL_KTRA("tu_dvi") == "C")
                {
                    tinh_gui.Visible = true;
                    lbl20.Visible = true;
                }
            }
            catch
            { }
            tinh_gui.Text = cls.kvuc;
            // The multi-print button is hidden when `thanh_toan` is "K".
            if (lenh.FQL_KTRA("thanh_toan") == "K")
            {
                btn_in_nhieu.Visible = false;
            }
            // The VAT, service VAT, exchange rate and weight settings are read once here and kept
            // in fields.
            this.b_vat = lenh.FQL_HOI("vat", "1", "", "", "");
            this.b_vat_dv = lenh.FQL_HOI("vat_dv", "1", "", "", "");
            this.b_tg = lenh.FQL_HOI("ty_gia", "1", "", "", "");
            this.b_kluong_kg = lenh.FQL_HOI("kluong_kg", "1", "", "", "").ToString();
            // The departure and destination dropdowns are bound to the same country `DataTable`
            // instance.
            DataTable bdt_nuoc_lke = dbsql.Fdt_LKE("CPN_NUOC_LKE");
            bang.P_DOI_VTRI(ref bdt_nuoc_lke, "ma", "ten");
            dr_tinh.DataSource = bdt_nuoc_lke;
            dr_tinh.DisplayMember = "ten";
            dr_tinh.ValueMember = "ma";
            dr_den.DataSource = bdt_nuoc_lke;
            b_dt_sp = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            // The customer list is cached in the session table `se.b_dt_ma_kh` and fetched only
            // when that table is empty. It is copied so the row and column removals below do not
            // alter the cache.
            if (se.b_dt_ma_kh.Rows.Count < 1)
            {
                se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
            }
            DataTable bdt_dm = se.b_dt_ma_kh.Copy();
            bang.P_BO_HANG(ref bdt_dm, "loai", "2");
            bang.P_BO_HANG(ref bdt_dm, "loai", "3");

            // For unit 210, each customer code gets its `cmt` value appended before that column is
            // dropped, e.g. "KH01" and "0123" become "KH01-0123". The grid's customer column then
            // suggests matches anywhere in the text. The other branch drops `cmt` together with
            // the rest.
            if (cls.ma_dvi == "210")
            {
                bang.P_BO_COT(ref bdt_dm, "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt",
                    "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng",
                    "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau");
                for (int i = 0; i < bdt_dm.Rows.Count; i++)
                {
                    bdt_dm.Rows[i]["ma"] = bdt_dm.Rows[i]["ma"].ToString() + "-" + bdt_dm.Rows[i]["cmt"].ToString();
                }
                bang.P_BO_COT(ref bdt_dm, "cmt");

                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }

            else
            {
                bang.P_BO_COT(ref bdt_dm, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong",
                    "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng",
                    "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau");
            }
            dr_kh_cu.DataSource = bdt_dm;
            dr_kh.DataSource = bdt_dm;
            // Setting `Columns[1]` needs the bound tables to keep at least two columns after the
            // removals.
            dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 500;
            DataTable bdt_nvgn = se.b_dt_cbo.Copy();
            dr_nvgn.DataSource = bdt_nvgn;
            dr_nvgn.DisplayLayout.Bands[0].Columns[1].Width = 300;
            if (cls.ma_dvi == "380")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Header.Caption = "N.nhận";
                phong.Checked = true;
            }
            // For units 640, 170 and 171 the VAT box is forced on and locked.
            if (cls.ma_dvi == "640" || cls.ma_dvi == "170" || cls.ma_dvi == "171")
            {
                chk_vat.Enabled = false;
                chk_vat.Checked = true;
            }
            // These blocks relabel the first two print-template items per unit, so `mau_in` must
            // already hold at least two items. Units 101 and 185 show the selector with its
            // existing labels.
            if (cls.ma_dvi == "210")
            {
                mau_in.Items[0].DisplayText = "cpn";
                mau_in.Items[1].DisplayText = "chành";
            }
            if (cls.ma_dvi == "820")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
            }
            if (cls.ma_dvi == "540")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Invoice";
            }
            if (cls.ma_dvi == "500")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
            }
            if (cls.ma_dvi == "682")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Galaxy";
            }
            if (cls.ma_dvi == "560")
            {
                mau_in.Items[0].DisplayText = "Có KL";
                mau_in.Items[1].DisplayText = "Không KL";
            }
            if (cls.ma_dvi == "101" || cls.ma_dvi == "210" || cls.ma_dvi == "540" || cls.ma_dvi == "682" || cls.ma_dvi == "500" || cls.ma_dvi == "820" || cls.ma_dvi == "560")
            {
                mau_in.Visible = true;
                mau_in.SelectedIndex = 0;
            }
            if (cls.ma_dvi == "181" || cls.ma_dvi == "182" || cls.ma_dvi == "180" || cls.ma_dvi == "183" || cls.ma_dvi == "184")
            { 
                mau_in.Items[0].DisplayText = "A4"; 
                mau_in.Items[1].DisplayText = "Norrodor"; 
            }
            if (cls.ma_dvi == "180" || cls.ma_dvi == "181" || cls.ma_dvi == "182" || cls.ma_dvi == "183"
                || cls.ma_dvi == "184" || cls.ma_dvi == "185")
            {
                mau_in.Visible = true;
                mau_in.SelectedIndex = 0;
            }
            if (cls.ma_dvi == "300")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A5";
                mau_in.Items[1].DisplayText = "A7";
                mau_in.SelectedIndex = 0;
            }
            if (cls.ma_dvi == "141")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "VP";
                mau_in.Items[1].DisplayText ="HNP";
                mau_in.SelectedIndex = 0;
            }
            if (cls.ma_dvi == "142")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "VP";
                mau_in.Items[1].DisplayText = "3T";
                mau_in.SelectedIndex = 0;
            }
            if (cls.ma_dvi == "780")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A5";
                mau_in.Items[1].DisplayText = "A4";
                mau_in.SelectedIndex = 0;
            }
            object[] giatri = { "phieu_thu" };

            DataTable bdt_tieu_de = new DataTable();

            // If the `phieu_thu` title lookup returns more than one row, all items are replaced by
            // those titles, keyed "0", "1" and so on. This overrides any unit-specific labels set
            // above.
            bdt_tieu_de = dbsql.Fdt_LKE(giatri, "CPN_LOAI_TIEU_DE");
            if (bdt_tieu_de.Rows.Count > 1)
            {
                mau_in.Visible = true;
                mau_in.Items.Clear();
                for (int i = 0; i < bdt_tieu_de.Rows.Count; i++)
                {
                    mau_in.Items.Add(i.ToString(), bdt_tieu_de.Rows[i]["ten"].ToString());
                }
                mau_in.SelectedIndex = 0;
            }
            // Units 520 and 300 lock the main fee or the entry date unless the user holds the "Q"
            // right on `CPN`/`NBO`.
            if (cls.ma_dvi == "520")
            {
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Activation.Disabled;
                    cuoc_chinh.Enabled = false;
                }
            }
            if (cls.ma_dvi == "300")
            {
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    ngay_nh.Enabled = false;
                }
            }
            // The payment-method list is built in code with the codes T, C and P, used both as
            // text and as value. Units 150 and 683 get a fourth code, N.
            DataTable bdt = new DataTable();
            bdt.Columns.Add("ma", typeof(string));
            bdt.Rows.Add();
            bdt.Rows.Add();
            bdt.Rows.Add();
            bdt.Rows[0][0] = "T";
            bdt.Rows[1][0] = "C";
            bdt.Rows[2][0] = "P";

            if (cls.ma_dvi == "150" || cls.ma_dvi == "683")
            {
                bdt.Rows.Add();
                bdt.Rows[3][0] = "N";
            }

            dr_ttoan.DataSource = bdt;
            dr_ttoan.DisplayMember = "ma";
            dr_ttoan.ValueMember = "ma";
            gr_lke.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            // `b_xem_cuoc` holds the user's "X" right on `CPN`/`NTN`.
            b_xem_cuoc = lenh.FQL_HOI_Q("CPN", "NTN", "X");
            this.b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            // Customer entry is turned off for entry dates before 20140915. That comparison
            // assumes `CNG_SO` yields year-month-day digits, as built at the else branch above.
            int idate = chuyen.CNG_SO(ngay_nh.Text);
            if (idate < 20140915) b_nhap_kh = "K";
            DataTable bdt_ma_kh = se.b_dt_ma_kh.Copy();
            // When customer entry is on, `ten_ctu` becomes a customer picker built from a separate
            // copy of the cache. The `ma_kh` checkbox is hidden and unchecked, and the grid's
            // customer code becomes read-only.
            if (this.b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";
                bang.P_BO_COT(ref bdt_ma_kh, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt",
                "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng",
                "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "ten", "mat_khau");
                bang.P_DOI_VTRI(ref bdt_ma_kh, "ma", "ten_tat");
                ten_ctu.DataSource = bdt_ma_kh;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
            }

            // These tables are stored on the shared session object, so other code reading `se`
            // sees them replaced on every load. The price lookup uses the entry date as a number.
            se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            int ngay_dv = chuyen.CNG_SO(ngay_nh.Text);
            se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { ngay_dv, 2 }, "BP_MA_KGIA_LKE");
            // Each footer field is moved to the left edge of the matching cell in the first grid
            // row. An empty grid, a missing column or a cell that is not drawn throws an
            // exception, which is swallowed. In that case the remaining fields in the same try
            // block keep their position.
            try
            {
                Rectangle cell_huyen = (gr_lke.Rows[0].Cells["huyen"]).GetUIElement().Rect;
                huyen.Left = cell_huyen.Left;

                Rectangle cell_kluong = (gr_lke.Rows[0].Cells["kluong"]).GetUIElement().Rect;
                kluong.Left = cell_kluong.Left;

                Rectangle cell_vung_sau = (gr_lke.Rows[0].Cells["vung_sau"]).GetUIElement().Rect;
                vung_sau.Left = cell_vung_sau.Left;

                Rectangle cell_cod = (gr_lke.Rows[0].Cells["cod"]).GetUIElement().Rect;
                cod.Left = cell_cod.Left;
            }
            catch { }
            try
            {
                Rectangle cell_cuoc_chinh = (gr_lke.Rows[0].Cells["cuoc_chinh"]).GetUIElement().Rect;
                cuoc_chinh.Left = cell_cuoc_chinh.Left;

                Rectangle cell_cuoc_bs = (gr_lke.Rows[0].Cells["cuoc_bs"]).GetUIElement().Rect;
                cuoc_bs.Left = cell_cuoc_bs.Left;
                Rectangle cell_dthu = (gr_lke.Rows[0].Cells["dthu"]).GetUIElement().Rect;
                dthu.Left = cell_dthu.Left;

                Rectangle cell_pt_tt = (gr_lke.Rows[0].Cells["pt_tt"]).GetUIElement().Rect;
                pt_tt.Left = cell_pt_tt.Left;

                Rectangle cell_ghi_chu = (gr_lke.Rows[0].Cells["ghi_chu"]).GetUIElement().Rect;
                ghi_chu.Left = cell_ghi_chu.Left;
            }
            catch { }
            try
            {
                Rectangle cell_kluong_qd = (gr_lke.Rows[0].Cells["kluong_qd"]).GetUIElement().Rect;
                kluong_qd.Left = cell_kluong_qd.Left;
            }
            catch { }
            try
            {
                // Unit 631 shows an address field under the customer-name column. For the user
                // ADMIN, a message box shows its computed left position.
                if (cls.ma_dvi == "631")
                {
                    Rectangle cell_dchi = (gr_lke.Rows[0].Cells["ten_kh"]).GetUIElement().Rect;
                    dchi.Left = cell_dchi.Left;
                    dchi.Visible = true;
                    if (cls.nsd == "ADMIN")
                    {
                        MessageBox.Show(dchi.Left.ToString());
                    }
                }
            }
            catch
            { }
            try
            {
                Rectangle cell_ng_nhan = (gr_lke.Rows[0].Cells["ng_nhan"]).GetUIElement().Rect;
                ng_nhan.Left = cell_ng_nhan.Left;
            }
            catch { }
            try
            {
                Rectangle cell_tinh = (gr_lke.Rows[0].Cells["tinh"]).GetUIElement().Rect;
                tinh.Left = cell_tinh.Left;

            }
            catch { }
        }
    }

}
