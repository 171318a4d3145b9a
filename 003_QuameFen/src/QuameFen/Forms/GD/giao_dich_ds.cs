/*
 * Prepares the consignment-entry form when it loads, reading the session through
 * Cthuvien.se.Fse_KTRA and then adjusting the layout and data bindings from the branch code
 * (ma_dvi) and option flags returned by lenh.FQL_KTRA. It scales fonts and grid columns to the
 * primary screen, then takes one of two paths. With an Owner, it resolves the consignment named in
 * the owner's "ret_so_ctu" control, calls CHUYEN_HANG and puts the matching grid row into edit
 * mode. Without one, it stamps today's date and time, loads the rate and connection lists from
 * CPN_CTU_LKE and calls P_LKE. Later steps bind customer, country and payment-type lists, relabel
 * print templates, and line up the input controls with the first grid row's cells, so they depend
 * on gr_lke already holding rows.
 */
using Cthuvien;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.Misc;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ds : fnhap
    {
        #region Events
        /// <summary>
        /// Steps run in a fixed order: scaling must finish before the cell-based alignment at the
        /// end, and ngay_nh must already hold a date before the later CNG_SO calls read it.
        /// </summary>
        private void giao_dich_Load(object sender, EventArgs e)
        {
            so_in.SelectedIndex = 0;
            // gttt holds the session user, and its ma_dvi branch code selects most of the
            // per-branch cases below.
            se.se_nsd gttt = Cthuvien.se.Fse_KTRA();
            //----------
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                // Horizontal factor is Width * 1351 / 1366 / 1364. At 1366 px this gives about
                // 0.990, and at 1920 px about 1.392.
                float kt_ngang = Screen.PrimaryScreen.Bounds.Width * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364");
                // Both operands are int, so this is integer division. At a height of 768 it gives
                // 768 / 728 = 1, so the vertical scale is 1 for ordinary screen heights.
                float kt_doc= Screen.PrimaryScreen.Bounds.Height / (Screen.PrimaryScreen.Bounds.Height - 40);
                SizeF fScale = new SizeF(kt_ngang, kt_doc);
                Scale(fScale);
                // Only direct children of the form are visited. Controls nested in panels keep
                // their font and column widths here.
                foreach (Control mInput in Controls)
                {
                    // Every top-level control gets Times New Roman at its current point size times
                    // kt_ngang. For example, 9 pt becomes about 12.5 pt at 1920 px.
                    mInput.Font = new Font("Times New Roman", mInput.Font.SizeInPoints * kt_ngang);
                    if (mInput is GR_lke)
                    {
                        // Column widths in band 0 are multiplied by kt_ngang and floored. A 100 px
                        // column becomes 139 at 1920 px.
                        for (int i = 0; i < (mInput as GR_lke).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (mInput as GR_lke).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor((double)((mInput as GR_lke).DisplayLayout.Bands[0].Columns[i].Width * kt_ngang)).ToString());
                        }
                    }
                    if (mInput is UltraGrid)
                    {
                        for (int j = 0; j < (mInput as UltraGrid).DisplayLayout.Bands[0].Columns.Count; j++)
                        {
                            (mInput as UltraGrid).DisplayLayout.Bands[0].Columns[j].Width = int.Parse(Math.Floor((double)((mInput as UltraGrid).DisplayLayout.Bands[0].Columns[j].Width * kt_ngang)).ToString());
                        }
                    }
                }
                // For branches 590 and 591 the grid keeps its scaled width. Every other branch
                // gets the fixed offsets below.
                if (gttt.ma_dvi == "590" || gttt.ma_dvi == "591")
                {
                }
                else
                {
                    if (Screen.PrimaryScreen.Bounds.Width >= 1366)
                    {
                        // The list grid grows by whatever the screen exceeds 1366. At 1920 its
                        // width is 1785, and gr_ctu starts at 1787 with a width of 120.
                        this.gr_lke.Width = 1231 + Screen.PrimaryScreen.Bounds.Width - 1366;
                        this.gr_ctu.Left = 1233 + Screen.PrimaryScreen.Bounds.Width - 1366;
                        this.gr_ctu.Width = 120;
                    }
                }
            }
            else
            {
                // Narrow-screen factors. At 1280×1024 they come to about 0.928 across and 1.268
                // down.
                float kt_ngang = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351 / 1366 / 1364;
                float kt_doc = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * 8 / 10 / 646;

                // Passes 1364 and 646, the same divisors used in the factors above, to
                // form.P_KTHUOC.
                form.P_KTHUOC(this, 1364f, 646f);
                if (gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    // The result always makes gr_lke.Width equal 1142/1280 of the screen width.
                    // For a 1300 px grid on a 1280 px screen the factor is about 0.878, and the
                    // new width is 1142.
                    kt_ngang = float.Parse("1142") / float.Parse("1280.000") * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(this.gr_lke.Width.ToString());
                    this.gr_lke.Width = int.Parse(Math.Floor((double)(this.gr_lke.Width * kt_ngang)).ToString());
                    // Keeps a 5 px gap between the list grid and gr_ctu.
                    this.gr_ctu.Left = this.gr_lke.Width + 5;
                }
            }
            this.so_hieu.Left = this.gr_ctu.Left;
            // This offset is overwritten further down by so_hieu.Left - 30, and that later value
            // is the one that stays.
            this.ultraLabel3.Left = this.gr_ctu.Left - 60;
            kenh.CHUAN_BI_SO_LIEU_SESSION();
            // The "ket_noi" option set to "C" reveals the connection selector and its label.
            if (lenh.FQL_KTRA("ket_noi") == "C")
            {
                this.lbl_knoi.Visible = true;
                this.knoi.Visible = true;
            }
            if (Owner != null)
            {
                // Requires the owner form to contain a control keyed "ret_so_ctu". The key lookup
                // yields null when it is absent, and reading Text then throws.
                string ma_ct = this.Owner.Controls["ret_so_ctu"].Text;
                DataTable kb = dbsql.Fdt_LKE(new object[] { ma_ct }, "CPN_CTU_TEN");
                // Takes the first row only. An empty CPN_CTU_TEN result makes Rows[0] throw.
                this.b_so_id_ctu = kb.Rows[0]["so_id_ctu"].ToString();
                DataTable a = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                ma_bcuoc.DataSource = a;
                ma_bcuoc.DisplayMember = "ten";
                ma_bcuoc.ValueMember = "ma";
                DataTable b = dbsql.Fdt_LKE("BP_MA_KNOI");
                this.knoi.DataSource = b;
                this.knoi.DisplayMember = "ten";
                this.knoi.ValueMember = "ma";
                // Runs before the scan below, so the scan sees whatever rows CHUYEN_HANG leaves in
                // gr_lke.
                this.CHUYEN_HANG(b_so_id_ctu, "0");
                // Every row whose so_id equals ma_ct gets cell 1 activated and edit mode entered.
                // There is no break, so if several rows match, the last one stays active.
                for (int i = 0; i < this.gr_lke.Rows.Count; i++)
                {
                    if (this.gr_lke.Rows[i].Cells["so_id"].Value.ToString() == ma_ct)
                    {
                        this.gr_lke.Rows[i].Cells[1].Activate();
                        this.gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                    }
                }
            }
            else
            {
                this.ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                this.gio_nh.Text = DateTime.Now.ToString("HH:mm");
                int ngay1 = 0;
                // The text set just above is dd/MM/yyyy, so CNG_SO reads its first ten characters.
                if (ngay_nh.Text.Contains("/"))
                {
                    ngay1 = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                }
                else  
                { 
                    // For plain digits in day-month-year order, characters 5–8, then 3–4, then 1–2
                    // are joined, giving a year-month-day number.
                    ngay1 = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2)); 
                }
                
                // In this path one call returns several tables. Table 1 feeds ma_bcuoc, table 2
                // feeds knoi, and DisplayMember/ValueMember are not set here as they are in the
                // Owner path.
                DataSet b = dbsql.Fds_LKE(new object[] { ngay1.ToString() }, "CPN_CTU_LKE");
                DataTable a = b.Tables[1];
                this.ma_bcuoc.DataSource = a;
                this.ma_bcuoc.SelectedIndex = 0;
                // If the DataSet has no third table, the exception is swallowed and knoi stays
                // unbound.
                try
                {
                    DataTable c = b.Tables[2];
                    this.knoi.DataSource = c;
                    this.knoi.SelectedIndex = 0;
                }
                catch { }
                this.P_LKE();
            }
            //----------
            b_cuoc_qt_vnd = lenh.FQL_KTRA("cuoc_qt_vnd");
            // The "cuoc_qt_vnd" option set to "C" shows the international-rate field and its
            // label. Visibility of tn_qt is checked again in the khai_thac layout.
            if (b_cuoc_qt_vnd == "C")
            {
                tn_qt.Visible = true;
                lbl_den.Visible = true;
            }
            //----------
            if (gttt.ma_dvi == "190")
            {
                chk_vat.Checked = false;
                chk_vat.Visible = false;
                lbl_nte.Visible = false;
                ma_nt.Text = "VND";
                ma_nt.Visible = false;
            }
            //----------
            ultraLabel3.Left = so_hieu.Left - 30;
            //----------
            try
            {
                // The "khai_thac" layout hides the rate, partner, bag and count inputs and
                // rechains the remaining header controls to the right of gio_nh.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    // Integer arithmetic runs before the float assignment. 1366 px gives 10 and
                    // 1920 px gives 14 (19200 / 1366 truncated).
                    float ti_le = Screen.PrimaryScreen.Bounds.Width*  10 /1366;
                    lbl_tp.Visible = false;
                    ma_bcuoc.Visible = false;
                    chk_dtac.Visible = false;
                    tui_so.Visible = false;
                    lbl_cso.Visible = false;
                    // 45 × ti_le floored is 450 at 1366 px. It gains another 100 when tn_qt is
                    // hidden.
                    int gia_tri = int.Parse(Math.Floor(float.Parse("45") * ti_le).ToString());
                    if (!tn_qt.Visible) { gia_tri += 100; }
                    // Each control sits at a fixed offset from the previous one: +45, +30, +45,
                    // +110 and +45, starting from gio_nh.
                    lbl_den.Left = gio_nh.Left + 45;
                    tn_qt.Left = lbl_den.Left + 30;
                    lbl_nte.Left = tn_qt.Left + 45;
                    ma_nt.Left = lbl_nte.Left+110;
                    chk_vat.Left = ma_nt.Left+ 45;
                    // When branch 190 has hidden both the VAT checkbox and the currency selector,
                    // the customer label follows gio_nh directly instead of chk_vat.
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
            //-------
            try
            {
                // The "tu_dvi" option shows the sending-province field. Its text is filled from
                // the session's kvuc whether or not it is visible.
                if (lenh.FQL_KTRA("tu_dvi") == "C")
                {
                    tinh_gui.Visible = true;
                    lbl20.Visible = true;
                }
            }
            catch { }
            tinh_gui.Text = gttt.kvuc;
            //-------
            if (lenh.FQL_KTRA("thanh_toan") == "K") { btn_in_nhieu.Visible = false; }
            //--------
            this.b_vat = lenh.FQL_HOI("vat", "1", "", "", "");
            this.b_vat_dv = lenh.FQL_HOI("vat_dv", "1", "", "", "");
            this.b_tg = lenh.FQL_HOI("ty_gia", "1", "", "", "");
            //--------
            DataTable c1 = dbsql.Fdt_LKE("CPN_NUOC_LKE"); 
                // The single country table is bound to both dr_tinh and dr_den, so the two
                // dropdowns share one DataTable instance.
                bang.P_DOI_VTRI(ref c1, "ma", "ten");
                this.dr_tinh.DataSource = c1;
                this.dr_tinh.DisplayMember = "ten";
                this.dr_tinh.ValueMember = "ma";
                this.dr_den.DataSource = c1;
            
            b_dt_sp = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            //--------
            if (se.b_dt_ma_kh.Rows.Count < 1)
            {
                se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
            }
            // Works on a copy so the row and column trimming below leaves the shared cache intact.
            // The cache is copied again later for ten_ctu.
            DataTable dt_kh = se.b_dt_ma_kh.Copy();
            // Passes loai values 2 and 3 to bang.P_BO_HANG before binding.
            bang.P_BO_HANG(ref dt_kh, "loai", "2");
            bang.P_BO_HANG(ref dt_kh, "loai", "3");
            if (gttt.ma_dvi == "210")
            {
                // cmt is kept in this first trim because the loop below reads it. It is removed
                // only after the concatenation.
                bang.P_BO_COT(ref dt_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm",
                                                      "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong" });
                for (int i = 0; i < dt_kh.Rows.Count; i++)
                {
                    // The code becomes the code plus the cmt value, for example "KH01" and "123"
                    // give "KH01-123". With Contains filtering on ma_kh, typing either part
                    // matches.
                    dt_kh.Rows[i]["ma"] = dt_kh.Rows[i]["ma"].ToString() + "-" + dt_kh.Rows[i]["cmt"].ToString();
                }
                bang.P_BO_COT(ref dt_kh, new string[] { "cmt" });
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                
            }
            else if (gttt.ma_dvi == "190")
            {
                bang.P_BO_COT(ref dt_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm",
                                                      "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong", "cmt", "mo_ta"});
                for (int i = 0; i < dt_kh.Rows.Count; i++)
                {
                    // Branch 190 shows customers by ten_tat in the ma column. ten_tat survives the
                    // first trim and is removed only after it has been copied.
                    dt_kh.Rows[i]["ma"] = dt_kh.Rows[i]["ten_tat"].ToString();
                }
                bang.P_BO_COT(ref dt_kh, new string[] {  "ten_tat" });
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                
            }
            else
            {
                bang.P_BO_COT(ref dt_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm",
                                                      "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong" });

            }
            // The same trimmed table backs both customer dropdowns. Column 1 of dr_kh is widened
            // to 300 px.
            this.dr_kh_cu.DataSource = dt_kh;
            this.dr_kh.DataSource = dt_kh;
            this.dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 300;

            //-------
            DataTable dt_cbo = se.b_dt_cbo.Copy();
            bang.P_BO_COT(ref dt_cbo, new string[] { "ten" });
            this.dr_cbo.DataSource = dt_cbo;
            if (gttt.ma_dvi == "380")
            {
                this.gr_lke.DisplayLayout.Bands[0].Columns["phong"].Header.Caption = "N.nhận";
                this.phong.Checked = true;
            }
            // Branches 640, 170 and 171 always charge VAT, and the user cannot untick it.
            if (gttt.ma_dvi == "640" || gttt.ma_dvi == "170" || gttt.ma_dvi == "171")
            {
                this.chk_vat.Enabled = false;
                this.chk_vat.Checked = true;
            }
            // Bill
            if (gttt.ma_dvi == "210")
            {
                // Print-template labels per branch. Writing Items[2], as branches 500 and 631 do,
                // requires mau_in to already hold at least three items.
                this.mau_in.Items[0].DisplayText = "cpn";
                this.mau_in.Items[1].DisplayText = "chành";
            }
            if (gttt.ma_dvi == "540")
            {
                this.mau_in.Items[0].DisplayText = "Bill";
                this.mau_in.Items[1].DisplayText = "Invoice";
            }
            if (gttt.ma_dvi == "500")
            {
                this.mau_in.Items[0].DisplayText = "A4";
                this.mau_in.Items[1].DisplayText = "A5";
                this.mau_in.Items[2].DisplayText = "A4-KL";
                // Branch 500 adds a fourth template with value "3" after relabelling the first
                // three.
                this.mau_in.Items.Add("3", "In Cuoc");
            }
            if (gttt.ma_dvi == "650")
            {
                // For branch 650 the selection is made before the labels change. Only the display
                // text changes, not the selected item.
                this.mau_in.Visible = true;
                this.mau_in.SelectedIndex = 0;
                this.mau_in.Items[0].DisplayText = "A4-1 bill";
                this.mau_in.Items[1].DisplayText = "A4-2 bill";
                
            }
            if (gttt.ma_dvi == "682")
            {
                this.mau_in.Items[0].DisplayText = "Bill";
                this.mau_in.Items[1].DisplayText = "Galaxy";
                
            }
            // Branch 220 appears here and again below, so it is made visible twice and ends on
            // index 0 with its own labels.
            if (gttt.ma_dvi == "101" || gttt.ma_dvi == "210" || gttt.ma_dvi == "540" || gttt.ma_dvi == "682" || gttt.ma_dvi == "500" || gttt.ma_dvi == "220")
            {
                this.mau_in.Visible = true;
                this.mau_in.SelectedIndex = 0;
            }
            if (gttt.ma_dvi == "300")
            {
                this.mau_in.Visible = true;
                this.mau_in.Items[0].DisplayText = "A5";
                this.mau_in.Items[1].DisplayText = "A7";
                this.mau_in.SelectedIndex = 0;
            }
            if (gttt.ma_dvi == "631")
            {
                this.mau_in.Visible = true;
                this.mau_in.Items[0].DisplayText = "A4";
                this.mau_in.Items[1].DisplayText = "Giao hàng";
                this.mau_in.Items[2].DisplayText = "Giao hàng 2";
                this.mau_in.SelectedIndex = 0;

            }
            if (gttt.ma_dvi == "220")
            {
                this.mau_in.Visible = true;
                this.mau_in.Items[0].DisplayText = "Bill đủ";
                this.mau_in.Items[1].DisplayText = "Bill trắng";
                this.mau_in.SelectedIndex = 0;
            }
            // Bill
            if (gttt.ma_dvi == "300")
            {
                // In branch 300, users without the "C" answer for CPN/NBO/Q cannot change the
                // entry date.
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C") { this.ngay_nh.Enabled = false; }
            }
            // Payment types are built locally as T, C and P. Branches 150, 683, 640, 641 and 642
            // also get "N".
            DataTable dt_tt = new DataTable();
            dt_tt.Columns.Add("ma");
            dt_tt.Rows.Add();
            dt_tt.Rows.Add();
            dt_tt.Rows.Add();
            dt_tt.Rows[0][0] = "T";
            dt_tt.Rows[1][0] = "C";
            dt_tt.Rows[2][0] = "P";
            if (gttt.ma_dvi == "150" || gttt.ma_dvi == "683" || gttt.ma_dvi == "640" || gttt.ma_dvi == "641" | gttt.ma_dvi == "642")
            {
                dt_tt.Rows.Add();
                dt_tt.Rows[3][0] = "N";//Nội bộ

            }
            this.dr_ttoan.DataSource = dt_tt;
            this.dr_ttoan.DisplayMember = "ma";
            this.dr_ttoan.ValueMember = "ma";
            this.gr_lke.DisplayLayout.Override.TipStyleCell = TipStyle.Show;
            b_xem_cuoc = lenh.FQL_HOI_Q("CPN", "NTN", "X");
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            // The date is converted after the Owner or no-Owner path has set ngay_nh. A day number
            // below the cutoff in the code forces customer entry off.
            int ngay = chuyen.CNG_SO(ngay_nh.Text);
            if (ngay < 20140915) b_nhap_kh = "K";
            // With customer entry on, ten_ctu lists customers from a fresh copy of the cache. The
            // grid's ma_kh column becomes read-only, and the ma_kh toggle is hidden and cleared.
            if (b_nhap_kh == "C")
            {
                this.lbl_ct.Text = "Khách hàng";
                DataTable dt_ten = se.b_dt_ma_kh.Copy();
                bang.P_BO_COT(ref dt_ten, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm",
                                                      "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "ten","mat_khau" });
                bang.P_DOI_VTRI(ref dt_ten, "ma", "ten_tat");
                this.ten_ctu.DataSource = dt_ten;
                this.ma_kh.Visible = false;
                ma_kh.Checked = false;
                
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
            }
            //-------
            se.b_dt_dv = dbsql.Fdt_LKE(new object[] { chuyen.CNG_SO(ngay_nh.Text), 1 }, "BP_MA_TSC_XEM_CTIET");
            int ngay2 = chuyen.CNG_SO(ngay_nh.Text);
            se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { ngay2, 2 }, "BP_MA_KGIA_LKE");
            // Each input control is moved to the left edge of the matching cell in the grid's
            // first row. An empty grid, a missing column, or a cell with no UI element throws
            // inside the try. That skips the rest of the group, and the next group still runs.
            try
            {
                Rectangle mang = this.gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                this.huyen.Left = mang.Left;
                //--
                Rectangle sue = this.gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                this.kluong.Left = sue.Left;
                //--
                Rectangle keo = this.gr_lke.Rows[0].Cells["vung_sau"].GetUIElement().Rect;
                this.vung_sau.Left = keo.Left;
                //--
                Rectangle reu = this.gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                this.cod.Left = reu.Left;
            }
            catch { }
            try
            {
                Rectangle chum = this.gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement().Rect;
                this.cuoc_chinh.Left = chum.Left;
                //--
                Rectangle chua = this.gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                this.cuoc_bs.Left = chua.Left;
                //--
                Rectangle chay = this.gr_lke.Rows[0].Cells["dthu"].GetUIElement().Rect;
                this.dthu.Left = chay.Left;
                //--
                Rectangle sa = this.gr_lke.Rows[0].Cells["pt_tt"].GetUIElement().Rect;
                this.pt_tt.Left = sa.Left;
                //--
                Rectangle hu = this.gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                this.ghi_chu.Left = hu.Left;
            }
            catch { }
            try
            {
                Rectangle deu = this.gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement().Rect;
                this.kluong_qd.Left = deu.Left;
            }
            catch { }
            try
            {
                Rectangle chia = this.gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                this.tinh.Left = chia.Left;
            }
            catch { }
            try
            {
                // For branch 631 the address field is aligned with the ten_kh cell and shown. An
                // ADMIN user also gets its computed Left in a message box.
                if (gttt.ma_dvi == "631")
                {
                    Rectangle deu = this.gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect;
                    this.dchi.Left = deu.Left;
                    this.dchi.Visible = true;
                    if (gttt.nsd == "ADMIN") { MessageBox.Show(dchi.Left.ToString()); }
                }
            }
            catch { }
           
            try
            {
                Rectangle chia = this.gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
                this.ng_nhan.Left = chia.Left;
            }
            catch { }
            // Branches in this list get company type "740". Branches in neither list keep whatever
            // b_kieu_cty already held.
            if (gttt.ma_dvi == "740" || gttt.ma_dvi == "741" || gttt.ma_dvi == "743" || gttt.ma_dvi == "210" || gttt.ma_dvi == "631" || gttt.ma_dvi == "730" || gttt.ma_dvi == "760" || gttt.ma_dvi == "170" || gttt.ma_dvi == "171" || gttt.ma_dvi == "172" || gttt.ma_dvi == "680" || gttt.ma_dvi == "681" || gttt.ma_dvi == "682" || gttt.ma_dvi == "683" || gttt.ma_dvi == "685" || gttt.ma_dvi == "685" || gttt.ma_dvi == "686" || gttt.ma_dvi == "687" || gttt.ma_dvi == "688" || gttt.ma_dvi == "689" || gttt.ma_dvi == "690" || gttt.ma_dvi == "691" || gttt.ma_dvi == "180" || gttt.ma_dvi == "181" || gttt.ma_dvi == "182" || gttt.ma_dvi == "183" || gttt.ma_dvi == "184" || gttt.ma_dvi == "110" || gttt.ma_dvi == "120" || gttt.ma_dvi == "141" || gttt.ma_dvi == "144" || gttt.ma_dvi == "280" || gttt.ma_dvi == "260" || gttt.ma_dvi == "261" || gttt.ma_dvi == "262" || gttt.ma_dvi == "300" || gttt.ma_dvi == "310" || gttt.ma_dvi == "320" || gttt.ma_dvi == "330" || gttt.ma_dvi == "350" || gttt.ma_dvi == "351" || gttt.ma_dvi == "620" || gttt.ma_dvi == "470" || gttt.ma_dvi == "642" || gttt.ma_dvi == "380" || gttt.ma_dvi == "390" || gttt.ma_dvi == "400" || gttt.ma_dvi == "401" || gttt.ma_dvi == "290" || gttt.ma_dvi == "420" || gttt.ma_dvi == "430" || gttt.ma_dvi == "440" || gttt.ma_dvi == "460" || gttt.ma_dvi == "500" || gttt.ma_dvi == "220" || gttt.ma_dvi == "340" || gttt.ma_dvi == "660" || gttt.ma_dvi == "550" || gttt.ma_dvi == "510" || gttt.ma_dvi == "580" || gttt.ma_dvi == "240" || gttt.ma_dvi == "590" || gttt.ma_dvi == "591" || gttt.ma_dvi == "360" || gttt.ma_dvi == "850" || gttt.ma_dvi == "100" || gttt.ma_dvi == "900" || gttt.ma_dvi == "920" || gttt.ma_dvi == "910" || gttt.ma_dvi == "930" || gttt.ma_dvi == "160" || gttt.ma_dvi == "130" || gttt.ma_dvi == "820" || gttt.ma_dvi == "130" || gttt.ma_dvi == "940" || gttt.ma_dvi == "950" || gttt.ma_dvi == "520" || gttt.ma_dvi == "410" || gttt.ma_dvi == "640" || gttt.ma_dvi == "641" || gttt.ma_dvi == "642" || gttt.ma_dvi == "650" || gttt.ma_dvi == "960" || gttt.ma_dvi == "961" || gttt.ma_dvi == "962" || gttt.ma_dvi == "963" || gttt.ma_dvi == "964" || gttt.ma_dvi == "965" || gttt.ma_dvi == "980" || gttt.ma_dvi == "490" || gttt.ma_dvi == "960" || gttt.ma_dvi == "961" || gttt.ma_dvi == "962" || gttt.ma_dvi == "963" || gttt.ma_dvi == "964" || gttt.ma_dvi == "965")
            {
                this.b_kieu_cty = "740";
            }
            // This check runs last, so branch 210, which is also in the list above, ends with
            // "200".
            if (gttt.ma_dvi == "200" || gttt.ma_dvi == "210") 
            {
                this.b_kieu_cty = "200"; 
            }
        }
        #endregion
    }
}
