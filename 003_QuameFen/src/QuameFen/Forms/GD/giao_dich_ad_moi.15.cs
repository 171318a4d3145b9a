/*
 * Runs once when the giao_dich_ad_moi form loads and prepares it for use. It first sizes and
 * scales the form and its grids to the primary screen. It then loads lists and rows, either for
 * the document whose number the owner form's ret_so_ctu control holds or, with no owner, for the
 * current date. Next it applies on/off flags read through lenh.FQL_KTRA and per-unit settings
 * keyed on dtse.ma_dvi, binding dropdowns and storing values such as b_vat, b_tg and b_nhap_kh in
 * fields for the rest of the form. It ends by lining up editor controls with first-row grid cells,
 * so that step depends on the rows and sizes set earlier.
 */
using Cthuvien; 
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad_moi : fnhap
    {
        /// <summary>
        /// Each step below depends on the ones above it. Grid columns must be sized before the
        /// final block reads cell rectangles, and the rows loaded in either branch must exist
        /// before the alignment, because that code reads gr_lke.Rows[0].
        /// </summary>
        private void giao_dich_Load(object sender, EventArgs e)
        {
            so_in.SelectedIndex = 0;
            // dtse holds the session values read further down: ma_dvi picks per-unit behaviour,
            // kvuc fills tinh_gui, and nsd gates a message box.
            var dtse = se.Fse_KTRA();
            int screenHeight = Screen.PrimaryScreen.Bounds.Height;
            int butX = button2.Location.Y;
            int heightOrg = this.Height;
            // Screens at least 1366 wide are scaled horizontally with Scale. Narrower screens go
            // through form.P_KTHUOC instead and only shrink the two grids.
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                // Works out to width × 1351 / (1366 × 1364). At width 1366 that is 1351/1364 ≈
                // 0.9905; at width 1920 it is about 1.392.
                var ratioW = Screen.PrimaryScreen.Bounds.Width * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364");
                var ratioH = Screen.PrimaryScreen.Bounds.Height / float.Parse("595");
                SizeF b_mo = new SizeF(ratioW, 1);
                // The height factor is fixed at 1, so only horizontal positions and widths are
                // scaled here. Heights are adjusted separately further down.
                this.Scale(b_mo);
                foreach (Control ctr in this.Controls)
                {
                    // Scale does not change fonts, so each top-level control's font is set again,
                    // multiplied by the same ratio, and switched to Times New Roman. Controls
                    // nested inside panels are not visited by this loop.
                    ctr.Font = new Font("Times New Roman", ctr.Font.SizeInPoints * ratioW);
                    // Grid column widths live in the grid layout rather than in control bounds, so
                    // each band-0 column is multiplied by ratioW and floored. For example, 100 px
                    // at 1.392 becomes 139.
                    if (ctr is GR_lke)
                    {
                        for (int j = 0; j < (ctr as GR_lke).DisplayLayout.Bands[0].Columns.Count; j++)
                        {
                            (ctr as GR_lke).DisplayLayout.Bands[0].Columns[j].Width = int.Parse(Math.Floor((double)((ctr as GR_lke).DisplayLayout.Bands[0].Columns[j].Width * ratioW)).ToString());
                        }
                    }
                    if (ctr is UltraGrid)
                    {
                        for (int j = 0; j < (ctr as UltraGrid).DisplayLayout.Bands[0].Columns.Count; j++)
                        {
                            (ctr as UltraGrid).DisplayLayout.Bands[0].Columns[j].Width = int.Parse(Math.Floor((double)((ctr as UltraGrid).DisplayLayout.Bands[0].Columns[j].Width * ratioW)).ToString());

                        }
                    }
                }
            }
            else
            {
                // Uses the same formula as the wide-screen branch, with 1351 written directly.
                var ratioW = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * float.Parse("1351") / float.Parse("1366") / float.Parse("1364");
                var ratioH = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * float.Parse("8") / float.Parse("10") / float.Parse("595");
                // Called with 1364 and 603 in place of the Scale call the wide-screen branch
                // makes.
                form.P_KTHUOC(this, float.Parse("1364"), float.Parse("603"));
                // Only when gr_lke is wider than the screen minus 20 px are the grids narrowed.
                if (gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    // Simplifies to 1142 × screenWidth / 1280 / gr_lke.Width. At width 1280 the
                    // new gr_lke width comes out at about 1142, and gr_ctu is shrunk by the same
                    // factor.
                    ratioW = float.Parse("1142") / float.Parse("1280.000") * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());
                    gr_lke.Width = int.Parse(Math.Floor((double)(gr_lke.Width * ratioW)).ToString());
                    gr_ctu.Width = int.Parse(Math.Floor((double)(gr_ctu.Width * ratioW)).ToString());
                }

            }
            // Sizes are read again after scaling, so the deltas below are measured from the scaled
            // form.
            screenHeight = Screen.PrimaryScreen.Bounds.Height;
            heightOrg = Height;

            int screenWidth = Screen.PrimaryScreen.Bounds.Width;
            int widthOrg = Width;
            if (screenHeight < 800)
            {
                // Because heightOrg equals the current Height, this sets Height to screenHeight −
                // 105 (or − 95 at 800 and above). For example, a 768-high screen gives 663.
                this.Height = this.Height + (screenHeight - heightOrg - 105);
            }
            else
            {
                this.Height = this.Height + (screenHeight - heightOrg - 95);
            }
            // Both grids grow by the same delta the form received in the 800+ case, which is 10 px
            // more than the form grew on shorter screens.
            gr_lke.Height += screenHeight - heightOrg - 95;
            gr_ctu.Height += screenHeight - heightOrg - 95;
            // Keeps panel1 5 px below the resized gr_lke.
            panel1.Top = gr_lke.Top + gr_lke.Height + 5;
            // Each band sets Width to screenWidth minus a margin of 5, 10, 15, 45 or 75. Widths
            // from 1900 to 1919 match no band, so the form keeps its scaled width there.
            if (screenWidth >= 1920)
            {
                this.Width = this.Width + (screenWidth - widthOrg - 5);
            }
            if (screenWidth < 1900 && screenWidth >= 1600)
            {
                this.Width = this.Width + (screenWidth - widthOrg - 10);
            }
            if (screenWidth >= 1360 && screenWidth < 1600)
            {
                this.Width = this.Width + (screenWidth - widthOrg - 15);
            }
            if (screenWidth < 1360 && screenWidth >= 1028)
            {
                this.Width = this.Width + (screenWidth - widthOrg - 45);
            }
            if (screenWidth < 1028)
            {
                this.Width = this.Width + (screenWidth - widthOrg - 75);
            }
            this.Top = 0;
            this.Left = 0;
            // Places gr_ctu 10 px to the right of gr_lke, right-aligns so_hieu with gr_ctu's right
            // edge, and puts ultraLabel3 35 px left of so_hieu.
            gr_ctu.Left = gr_lke.Left + gr_lke.Width + 10;
            so_hieu.Left = gr_ctu.Left + gr_ctu.Width - so_hieu.Width;
            ultraLabel3.Left = so_hieu.Left - 35;
            kenh.CHUAN_BI_SO_LIEU_SESSION();
            // The knoi dropdown and its label are shown only when the ket_noi flag returns "C".
            // The lists behind it are bound below in either branch.
            if (lenh.FQL_KTRA("ket_noi") == "C")
            {
                lbl_knoi.Visible = true;
                knoi.Visible = true;
            }
            // With an owner, the form opens on an existing document. Without one, it starts from
            // the current date.
            if (Owner != null)
            {
                // The owner must have a top-level control named ret_so_ctu, and CPN_CTU_TEN must
                // return at least one row. Otherwise these lines throw.
                var soid_ctu = Owner.Controls["ret_so_ctu"].Text;
                DataTable dt_0714 = dbsql.Fdt_LKE(new object[] { soid_ctu }, "CPN_CTU_TEN");
                b_so_id_ctu = dt_0714.Rows[0]["so_id_ctu"].ToString();
                DataTable dtloai_bc = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                ma_bcuoc.DataSource = dtloai_bc;
                ma_bcuoc.DisplayMember = "ten";
                ma_bcuoc.ValueMember = "ma";
                DataTable dt_knoi = dbsql.Fdt_LKE("BP_MA_KNOI");
                knoi.DataSource = dt_knoi;
                knoi.DisplayMember = "ten";
                knoi.ValueMember = "ma";
                // b_so_id_ctu is set just above and passed on to CHUYEN_HANG with "0".
                CHUYEN_HANG(b_so_id_ctu, "0");
                // Rows are matched on so_id against the owner's text, not on b_so_id_ctu. If
                // several rows match, the last one ends up active and in edit mode on cell 1.
                for (int i = 0; i < gr_lke.Rows.Count; i++)
                {
                    if (gr_lke.Rows[i].Cells["so_id"].Value.ToString() == soid_ctu)
                    {
                        gr_lke.Rows[i].Cells[1].Activate();
                        gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                    }
                }
            }
            else
            {
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                gio_nh.Text = DateTime.Now.ToString("HH:mm");
                int k = 0;
                // Text set from "dd/MM/yyyy" contains slashes, so CNG_SO handles it. The other
                // branch rearranges an unslashed ddMMyyyy string into yyyyMMdd, for example
                // 15092014 becomes 20140915.
                if (ngay_nh.Text.Contains("/"))
                {
                    k = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                }
                else
                {
                    k = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                }

            
                // CPN_CTU_LKE returns several tables. Table 1 feeds ma_bcuoc and table 2 feeds
                // knoi.
                DataSet ds = dbsql.Fds_LKE(new object[] { k.ToString() }, "CPN_CTU_LKE");
                DataTable dt1 = ds.Tables[1];
                ma_bcuoc.DataSource = dt1;
                ma_bcuoc.SelectedIndex = 0;
                // If table 2 is absent, the exception is swallowed and knoi stays unbound.
                try
                {
                    DataTable dt2 = ds.Tables[2];
                    knoi.DataSource = dt2;
                    knoi.SelectedIndex = 0;
                }
                catch { }
                P_LKE();
            }


            if (lenh.FQL_KTRA("kieu_560") == "C")
            {
                b_kieu_cty = "560";
            }
            try
            {
                // When the giao_nhan flag is "C", the receiver dropdown is shown and filled from
                // CPN_MA_NSD_XEM. An empty result makes SelectedIndex = 0 throw, which the catch
                // hides.
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    lbl_gnhan.Visible = true;
                    nguoi_nhan.Visible = true;
                    DataTable dt_nvu = dbsql.Fdt_LKE("CPN_MA_NSD_XEM");
                    nguoi_nhan.DataSource = dt_nvu;
                    nguoi_nhan.SelectedIndex = 0;
                }

            }
            catch { }
            b_cuoc_qt_vnd = lenh.FQL_KTRA("cuoc_qt_vnd");
            if (b_cuoc_qt_vnd == "C")
            {
                tn_qt.Visible = true;
                lbl_den.Visible = true;
            }
            try
            {
                // When khai_thac is "C", several controls are hidden and the date/currency row is
                // packed left. The spacing depends on whether tn_qt was made visible by the
                // cuoc_qt_vnd flag above.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    float k = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width * 10 / 1366;
                    lbl_tp.Visible = false;
                    ma_bcuoc.Visible = false;
                    chk_dtac.Visible = false;
                    tui_so.Visible = false;
                    lbl_cso.Visible = false;
                    var gia = int.Parse(Math.Floor((double)(45 * k)).ToString());
                    if (tn_qt.Visible == false)
                    {
                        // Each control is placed relative to the one before it, so the order of
                        // these assignments matters.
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
            try
            {
                if (lenh.FQL_KTRA("tu_dvi") == "C")
                {
                    tinh_gui.Visible = true;
                    lbl20.Visible = true;
                }

            }
            catch { }

            // Set whether or not tinh_gui was made visible above.
            tinh_gui.Text = dtse.kvuc;
            if (lenh.FQL_KTRA("thanh_toan") == "K")
            {
                btn_in_nhieu.Visible = false;
            }
            // These values are stored in fields read elsewhere in the form. b_kluong_kg is kept as
            // a string.
            b_vat = lenh.FQL_HOI("vat", "1", "", "", "");
            b_vat_dv = lenh.FQL_HOI("vat_dv", "1", "", "", "");
            b_tg = lenh.FQL_HOI("ty_gia", "1", "", "", "");
            b_kluong_kg = lenh.FQL_HOI("kluong_kg", "1", "", "", "").ToString();
            // The same country table is bound to both dr_tinh and dr_den, after P_DOI_VTRI is
            // called with "ma" and "ten".
            DataTable dt_pt = dbsql.Fdt_LKE("CPN_NUOC_LKE");
            bang.P_DOI_VTRI(ref dt_pt, "ma", "ten");
            dr_tinh.DataSource = dt_pt;
            dr_tinh.DisplayMember = "ten";
            dr_tinh.ValueMember = "ma";
            dr_den.DataSource = dt_pt;
            b_dt_sp = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            // se.b_dt_ma_kh is fetched only while it has no rows, so later loads reuse what is
            // already in se. The Copy lets the column and row changes below leave the shared table
            // untouched.
            if (se.b_dt_ma_kh.Rows.Count < 1)
            {
                se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
            }
            DataTable dtma_tc = se.b_dt_ma_kh.Copy();
            // P_BO_HANG is applied to the copy for loai values "2" and "3".
            bang.P_BO_HANG(ref dtma_tc, "loai", "2");
            bang.P_BO_HANG(ref dtma_tc, "loai", "3");

            // For unit 210, "cmt" is left out of this column list, because the loop below reads it
            // before it is dropped at the end.
            if (dtse.ma_dvi == "210")
            {
                bang.P_BO_COT(ref dtma_tc,
                    "ma_dvi"
                    , "dchi"
                    , "mst"
                    , "so_dt"
                    , "ma_nh"
                    , "tk_nh"
                    , "ck"
                    , "ma_ct"
                    , "hoahong"
                    , "ten_npt"
                    , "bang_cuoc"
                    , "mabc"
                    , "giaonhan"
                    , "loai"
                    , "nnhan_hcm"
                    , "dchi_hcm"
                    , "dthoai_hcm"
                    , "nnhan_dng"
                    , "dchi_dng"
                    , "dthoai_dng"
                    , "lien_he"
                    , "kvuc"
                    , "ten_e"
                    , "ten_tat"
                    , "cong_no"
                    , "dchi_lh"
                    , "di_dong"
                    , "dien_thoai"
                    , "email"
                    , "mat_khau");
                for (int i = 0; i < dtma_tc.Rows.Count; i++)
                {
                    // Joins code and cmt, so "KH01" with cmt "123" becomes "KH01-123". The
                    // Contains suggest mode set below lets typing either part find the customer.
                    dtma_tc.Rows[i]["ma"] = dtma_tc.Rows[i]["ma"].ToString() + "-" + dtma_tc.Rows[i]["cmt"].ToString();
                }
                bang.P_BO_COT(ref dtma_tc, "cmt");

                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;


            }
            else
            {
                bang.P_BO_COT(ref dtma_tc,
                    "ma_dvi"
                   , "dchi"
                   , "mst"
                   , "so_dt"
                    , "cmt"
                   , "ma_nh"
                   , "tk_nh"
                   , "ck"
                   , "ma_ct"
                   , "hoahong"
                   , "ten_npt"
                   , "bang_cuoc"
                   , "mabc"
                   , "giaonhan"
                   , "loai"
                   , "nnhan_hcm"
                   , "dchi_hcm"
                   , "dthoai_hcm"
                   , "nnhan_dng"
                   , "dchi_dng"
                   , "dthoai_dng"
                   , "lien_he"
                   , "kvuc"
                   , "ten_e"
                   , "ten_tat"
                   , "cong_no"
                   , "dchi_lh"
                   , "di_dong"
                   , "dien_thoai"
                   , "email"
                   , "mat_khau");
            }
            // dr_kh_cu and dr_kh share the same trimmed table, so a change to one's data shows in
            // the other.
            dr_kh_cu.DataSource = dtma_tc;
            dr_kh.DataSource = dtma_tc;
            dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 500;
            // The copy keeps dr_nvgn's binding separate from the shared se.b_dt_cbo.
            DataTable dtma_nvu = se.b_dt_cbo.Copy();
            dr_nvgn.DataSource = dtma_nvu;
            dr_nvgn.DisplayLayout.Bands[0].Columns[1].Width = 300;
            if (dtse.ma_dvi == "380")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Header.Caption = "N.nhận";
                phong.Checked = true;
            }
            if (dtse.ma_dvi == "640" || dtse.ma_dvi == "170" || dtse.ma_dvi == "171")
            {
                chk_vat.Enabled = false;
                chk_vat.Checked = true;
            }
            if (dtse.ma_dvi == "210")
            {
                // Each unit code relabels the first two print-layout items. Visibility is set
                // separately at the next two checks, so 101 and 185 get the list without new
                // labels.
                mau_in.Items[0].DisplayText = "cpn";
                mau_in.Items[1].DisplayText = "chành";
            }
            if (dtse.ma_dvi == "820")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
            }
            if (dtse.ma_dvi == "540")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Invoice";
            }
            if (dtse.ma_dvi == "500")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
            }
            if (dtse.ma_dvi == "682")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Galaxy";
            }
            if (dtse.ma_dvi == "560")
            {
                mau_in.Items[0].DisplayText = "Có KL";
                mau_in.Items[1].DisplayText = "Không KL";
            }
            if (dtse.ma_dvi == "101" || dtse.ma_dvi == "210" || dtse.ma_dvi == "540"
                || dtse.ma_dvi == "682" || dtse.ma_dvi == "500" || dtse.ma_dvi == "820" || dtse.ma_dvi == "560")
            {
                mau_in.Visible = true;
                mau_in.SelectedIndex = 0;
            }
            if (dtse.ma_dvi == "181" || dtse.ma_dvi == "182" || dtse.ma_dvi == "180" || dtse.ma_dvi == "183" || dtse.ma_dvi == "184")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "Norrodor";
            }
            if (dtse.ma_dvi == "180" || dtse.ma_dvi == "181"
                   || dtse.ma_dvi == "182" || dtse.ma_dvi == "183" || dtse.ma_dvi == "184" || dtse.ma_dvi == "185")
            {
                mau_in.Visible = true;
                mau_in.SelectedIndex = 0;
            }

            if (dtse.ma_dvi == "300")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A5";
                mau_in.Items[1].DisplayText = "A7";
                mau_in.SelectedIndex = 0;
            }
            if (dtse.ma_dvi == "141")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "VP";
                mau_in.Items[1].DisplayText = "HNP";
                mau_in.SelectedIndex = 0;
            }
            if (dtse.ma_dvi == "142")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "VP";
                mau_in.Items[1].DisplayText = "3T";
                mau_in.SelectedIndex = 0;
            }
            if (dtse.ma_dvi == "780")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A5";
                mau_in.Items[1].DisplayText = "A4";
                mau_in.SelectedIndex = 0;
            }
            // When CPN_LOAI_TIEU_DE returns more than one row, all items are replaced by one per
            // row, keyed "0", "1", and so on. This overrides the per-unit labels above; with one
            // row or none they stay.
            string[] kieu_in = { "phieu_thu" };
            DataTable dt_ell = new DataTable();
            dt_ell = dbsql.Fdt_LKE(kieu_in, "CPN_LOAI_TIEU_DE");
            if (dt_ell.Rows.Count > 1)
            {
                mau_in.Visible = true;
                mau_in.Items.Clear();
                for (int i = 0; i < dt_ell.Rows.Count; i++)
                {
                    mau_in.Items.Add(i.ToString(), dt_ell.Rows[i]["ten"].ToString());
                }
                mau_in.SelectedIndex = 0;
            }

            // For units 520 and 300, without a "C" from FQL_HOI_Q("CPN", "NBO", "Q"), editing of
            // the main charge (520) or the entry date (300) is disabled.
            if (dtse.ma_dvi == "520")
            {
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    cuoc_chinh.Enabled = false;
                }
            }
            if (dtse.ma_dvi == "300")
            {
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    ngay_nh.Enabled = false;
                }
            }
            // The payment-type list is built in code with codes T, C and P, plus N for units 150
            // and 683. Each code serves as both the display text and the value.
            DataTable dt_tpbi = new DataTable();
            dt_tpbi.Columns.Add("ma", typeof(string));
            dt_tpbi.Rows.Add();
            dt_tpbi.Rows.Add();
            dt_tpbi.Rows.Add();
            dt_tpbi.Rows[0][0] = "T";
            dt_tpbi.Rows[1][0] = "C";
            dt_tpbi.Rows[2][0] = "P";
            if (dtse.ma_dvi == "150" || dtse.ma_dvi == "683")
            {
                dt_tpbi.Rows.Add();
                dt_tpbi.Rows[3][0] = "N";
            }
            dr_ttoan.DataSource = dt_tpbi;
            dr_ttoan.DisplayMember = "ma";
            dr_ttoan.ValueMember = "ma";


            gr_lke.DisplayLayout.Override.TipStyleCell= Infragistics.Win.UltraWinGrid.TipStyle.Hide;

            b_xem_cuoc = lenh.FQL_HOI_Q("CPN", "NTN", "X");

            //Kiểm tra khách mới nhập thông tin vào lên chi tiết hóa đơn hay nadoj
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");

            // b_nhap_kh is forced to "K" when the CNG_SO value of ngay_nh is below 20140915,
            // whatever the flag says.
            int kiem_tra_lan_cuoi = (chuyen.CNG_SO(ngay_nh.Text));

            if (kiem_tra_lan_cuoi < 20140915) b_nhap_kh = "K";
            DataTable dt_db = se.b_dt_ma_kh.Copy();
            // In this mode, ten_ctu becomes a customer picker bound to a trimmed copy keeping
            // ten_tat. The ma_kh checkbox is hidden and cleared, and the grid's ma_kh cells can be
            // activated but not edited.
            if (b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";
                bang.P_BO_COT(ref dt_db,
                   "ma_dvi"
                  , "dchi"
                  , "mst"
                  , "so_dt"
                   , "cmt"
                  , "ma_nh"
                  , "tk_nh"
                  , "ck"
                  , "ma_ct"
                  , "hoahong"
                  , "ten_npt"
                  , "bang_cuoc"
                  , "mabc"
                  , "giaonhan"
                  , "loai"
                  , "nnhan_hcm"
                  , "dchi_hcm"
                  , "dthoai_hcm"
                  , "nnhan_dng"
                  , "dchi_dng"
                  , "dthoai_dng"
                  , "lien_he"
                  , "kvuc"
                  , "ten_e"
                  , "cong_no"
                  , "dchi_lh"
                  , "ten"
                  , "mat_khau");
                bang.P_DOI_VTRI(ref dt_db, "ma", "ten_tat");
                ten_ctu.DataSource = dt_db;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            }

            //load dich vụ chi tiết ket noi
            se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            // The detail service lists are stored on se for use elsewhere. The price list is
            // filtered by the entry date's CNG_SO value.
            int ngayht = chuyen.CNG_SO(ngay_nh.Text);
            se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { ngayht, 2 }, "BP_MA_KGIA_LKE");
            // Editor controls are moved to the left edge of the matching first-row cell. Each try
            // block fails as a whole, so no rows, a missing column, or a cell with no UI element
            // skips the rest of that block only. For example, a missing vung_sau leaves cod
            // unmoved.
            try
            {
                var rtHuyen = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                huyen.Left = rtHuyen.Left;

                var rtkluong = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong.Left = rtkluong.Left;

                var rtvung_sau = gr_lke.Rows[0].Cells["vung_sau"].GetUIElement().Rect;
                vung_sau.Left = rtvung_sau.Left;

                var rtcod = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                cod.Left = rtcod.Left;
            }
            catch { }
            try
            {
                var rtCuocThu = gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement().Rect;
                cuoc_chinh.Left = rtCuocThu.Left;

                var rtCuocBs = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                cuoc_bs.Left = rtCuocBs.Left;

                var rtDthu = gr_lke.Rows[0].Cells["dthu"].GetUIElement().Rect;
                dthu.Left = rtDthu.Left;

                var rtPayment = gr_lke.Rows[0].Cells["pt_tt"].GetUIElement().Rect;
                pt_tt.Left = rtPayment.Left;

                var rtghi_chu = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                ghi_chu.Left = rtghi_chu.Left;
            }
            catch { }
            try
            {
                var rt100g_nd = gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement().Rect;
                kluong_qd.Left = rt100g_nd.Left;
            }
            catch { }
            try
            {
                // For unit 631 only, dchi is shown under the ten_kh cell. When the user is ADMIN,
                // its computed Left is shown in a message box.
                if (dtse.ma_dvi == "631")
                {
                    var rt = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect;
                    dchi.Left = rt.Left;
                    dchi.Visible = true;
                    if (dtse.nsd == "ADMIN")
                    {
                        MessageBox.Show(dchi.Left.ToString());

                    }
                }

            }
            catch { }
            // ng_nhan and tinh each get their own try, so a failure for one does not stop the
            // other.
            try
            {
                var rtPayment = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
                ng_nhan.Left = rtPayment.Left;
            }
            catch { }
            try
            {
                var rtPayment = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                tinh.Left = rtPayment.Left;
            }
            catch { }
        }





    }
}
