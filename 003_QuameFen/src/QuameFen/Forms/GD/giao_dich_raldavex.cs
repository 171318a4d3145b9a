/*
 * Loads and lays out a shipment-entry form. The load handler first scales the form and its grids
 * to the primary screen, then stretches them to fill the screen height and width. It fills the
 * rate and connection lists either from the document named by the owner form or from today's
 * document list. It then shows, hides and repositions header fields according to settings flags
 * and the user's nd.ma_dvi. Finally it aligns the header editors over the matching grid columns
 * and sets b_kieu_cty. gr_xem later switches a grid between one blank editable row and read-only
 * columns, depending on b_sua.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System.Management;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinEditors;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_raldavex : fnhap
    {
        /// <summary>
        /// Runs top to bottom with no early exit, so each later step sees the visibility and
        /// positions set by earlier ones. The khai_thac layout, for example, depends on the
        /// nd.ma_dvi "190" block having already hidden chk_vat and ma_nt.
        /// </summary>
        private void giao_dich_Load(object sender, EventArgs e)
        {
            so_in.SelectedIndex = 0;
            // nd supplies ma_dvi and kvuc, which drive the branch-specific choices further down.
            se.se_nsd nd = Cthuvien.se.Fse_KTRA();
            int b_kich_thuoc_ban_hinh = Screen.PrimaryScreen.Bounds.Height;
            int b_ket_thuc_grid_lke = this.button2.Location.Y;
            int b_kich_thuoc_form_hien_tai = this.Height;

            // Screens at least 1366 wide scale each control proportionally. For a 1920-wide
            // screen, wi = 1920 * 1351 / 1366 / 1364 ≈ 1.392, so a 9 pt font becomes about 12.5 pt
            // and a 100 px column becomes 139 px. Height is left at factor 1 here and is handled
            // further down.
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                float wi = ((((float)Screen.PrimaryScreen.Bounds.Width) * (float.Parse("1366") - float.Parse("15"))) / float.Parse("1366")) / float.Parse("1364");
                float hi = (((float)Screen.PrimaryScreen.Bounds.Height) / float.Parse("595"));
                SizeF factor = new SizeF(((float)wi), 1);
                this.Scale(factor);
                // Only top-level controls are visited, and only band 0 columns of each grid are
                // widened.
                foreach (Control c in this.Controls)
                {
                    c.Font = new Font("Times New Roman", c.Font.SizeInPoints * wi);
                    if (c is Cthuvien.GR_lke)
                    {
                        for (int j = 0; j < ((c as Cthuvien.GR_lke).DisplayLayout.Bands[0].Columns.Count); j++)
                        {
                            ((c as Cthuvien.GR_lke).DisplayLayout.Bands[0].Columns[j].Width = int.Parse(Math.Floor((((c as Cthuvien.GR_lke).DisplayLayout.Bands[0].Columns[j].Width) * wi)).ToString()));
                        }
                    }
                    if (c is UltraGrid)
                    {
                        for (int j = 0; j < ((c as UltraGrid).DisplayLayout.Bands[0].Columns.Count); j++)
                        {
                            ((c as UltraGrid).DisplayLayout.Bands[0].Columns[j].Width = int.Parse(Math.Floor((((c as UltraGrid).DisplayLayout.Bands[0].Columns[j].Width) * wi)).ToString()));
                        }
                    }
                }
                // The grids are capped so the list grid ends at about 89% of the screen width,
                // whatever its scaled width was. On a 1920 screen with gr_lke at 2000 px, wi =
                // 0.8921875 * 1920 / 2000 ≈ 0.857, so gr_lke becomes 1713 px. gr_ctu is shrunk by
                // the same ratio.
                if (this.gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    wi = (float.Parse("1142") / float.Parse("1280.000")) * (float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(this.gr_lke.Width.ToString()));
                    this.gr_lke.Width = int.Parse(Math.Floor((this.gr_lke.Width * wi)).ToString());
                    this.gr_ctu.Width = int.Parse(Math.Floor((this.gr_ctu.Width * wi)).ToString());
                }
            }
            else
            {
                // Narrower screens do not scale each control here; the form is handed to
                // Cthuvien.form.P_KTHUOC with a 1364 × 603 reference size instead, and the same
                // grid cap follows.
                float wi = (((float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString())) * 1351 / 1366) / 1364);
                float hi = ((float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * 8 / 10) / float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString())) * (float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) / 595);
                Cthuvien.form.P_KTHUOC(this, 1364, 603);
                if (this.gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    wi = (float.Parse("1142") / float.Parse("1280.000")) * (float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(this.gr_lke.Width.ToString()));
                    this.gr_lke.Width = int.Parse(Math.Floor((this.gr_lke.Width * wi)).ToString());
                    this.gr_ctu.Width = int.Parse(Math.Floor((this.gr_ctu.Width * wi)).ToString());
                }
            }
            // The form height is captured again after scaling, because the stretch below is
            // measured against the scaled size.
            b_kich_thuoc_ban_hinh = Screen.PrimaryScreen.Bounds.Height;
            b_kich_thuoc_form_hien_tai = this.Height;
            int b_lon_e = Screen.PrimaryScreen.Bounds.Width;
            int b_lon_form_hienta = this.Width;


            // Grows the form to the screen height minus a margin of 105 px below 800 px and 95 px
            // otherwise. With a 768 px screen and a 603 px form, the form grows by 60 px. Both
            // grids grow by 768 - 603 - 95 = 70 px, using the height captured before this change.
            if (b_kich_thuoc_ban_hinh < 800)
                this.Height = this.Height + (b_kich_thuoc_ban_hinh - b_kich_thuoc_form_hien_tai - 105);
            else
                this.Height = this.Height + (b_kich_thuoc_ban_hinh - b_kich_thuoc_form_hien_tai - 95);
            this.gr_lke.Height += b_kich_thuoc_ban_hinh - b_kich_thuoc_form_hien_tai - 95;
            this.gr_ctu.Height += b_kich_thuoc_ban_hinh - b_kich_thuoc_form_hien_tai - 95;
            // panel1 is moved to sit 5 px below the enlarged list grid, so it stays beneath it.
            this.panel1.Top = this.gr_lke.Top + this.gr_lke.Height + 5;
            // The width margin shrinks as the screen gets wider. For example, a 1366 screen with a
            // 1364 form adds 1366 - 1364 - 25 = -23 px. A width from 1900 to 1919 falls in none of
            // these bands and leaves the form width as it is.
            if (b_lon_e >= 1920)
            {
                this.Width = this.Width + (b_lon_e - b_lon_form_hienta - 5);
            }
            if (b_lon_e < 1900 & b_lon_e >= 1600)
            {
                this.Width = this.Width + (b_lon_e - b_lon_form_hienta - 10);
            }
            if (b_lon_e >= 1360 & b_lon_e < 1600)
            {
                this.Width = this.Width + (b_lon_e - b_lon_form_hienta - 25);
            }
            if (b_lon_e < 1360 & b_lon_e >= 1028)
            {
                this.Width = this.Width + (b_lon_e - b_lon_form_hienta - 45);
            }
            if (b_lon_e < 1028)
            {
                this.Width = this.Width + (b_lon_e - b_lon_form_hienta - 75);
            }
            // The form is pinned to the top-left corner, because its size was computed to fill the
            // screen from there.
            this.Top = 0;
            this.Left = 0;

            // gr_ctu sits 10 px right of gr_lke, and so_hieu is right-aligned to gr_ctu's right
            // edge. Both depend on the grid widths that were just set.
            this.gr_ctu.Left = this.gr_lke.Left + this.gr_lke.Width + 10;
            this.so_hieu.Left = this.gr_ctu.Left + this.gr_ctu.Width - this.so_hieu.Width;
            this.ultraLabel3.Left = this.so_hieu.Left - 35;

           
            Cthuvien.kenh.CHUAN_BI_SO_LIEU_SESSION();

            // Settings flags are compared against "C" to switch features on; the connection field
            // stays hidden otherwise.
            if (Cthuvien.lenh.FQL_KTRA("ket_noi") == "C") { this.lbl_knoi.Visible = true; this.knoi.Visible = true; }

            // When opened from another form, the document number is read from that form's
            // ret_so_ctu control. CPN_CTU_TEN must return at least one row, since row 0 is read
            // directly.
            if (this.Owner != null)
            {
                string so_ctu = this.Owner.Controls["ret_so_ctu"].Text;
                DataTable dt = Cthuvien.dbsql.Fdt_LKE(new object[] { so_ctu }, "CPN_CTU_TEN");
                b_so_id_ctu = dt.Rows[0]["so_id_ctu"].ToString();
                DataTable mb = Cthuvien.dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                ma_bcuoc.DataSource = mb;
                ma_bcuoc.DisplayMember = "ten";
                ma_bcuoc.ValueMember = "ma";
                DataTable kn = Cthuvien.dbsql.Fdt_LKE("BP_MA_KNOI");
                knoi.DataSource = kn;
                knoi.DisplayMember = "ten";
                knoi.ValueMember = "ma";
                // CHUYEN_HANG runs after both lists are bound, so the rate and connection values
                // it loads can be shown.
                CHUYEN_HANG(b_so_id_ctu, "0");
                // Activates the row whose so_id equals the owner's document number and leaves edit
                // mode. If several rows match, the last one stays active.
                for (int i = 0; i < gr_lke.Rows.Count; i++)
                {
                    if (gr_lke.Rows[i].Cells["so_id"].Value.ToString() == so_ctu)
                    {
                        gr_lke.Rows[i].Cells[1].Activate();
                        gr_lke.PerformAction(UltraGridAction.ExitEditMode);
                    }
                }
            }
            else
            {
                // Without an owner, today's date and time are shown. Because the date text has
                // just been built with slashes, the first branch below is the one taken.
                this.ngay_nh.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
                this.gio_nh.Text = System.DateTime.Now.ToString("HH:mm");
                int ngay;
                if (ngay_nh.Text.Contains('/'))
                {
                    ngay = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                }
                else
                {
                    // Builds a yyyyMMdd number from ddMMyyyy text; "15092014" becomes 20140915.
                    ngay = Int32.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                }
                // A single call returns several tables: table 1 fills the rate list and table 2
                // the connection list, each preselecting its first row. A missing table 2 is
                // swallowed, and knoi keeps no data source.
                DataSet kn = Cthuvien.dbsql.Fds_LKE(new object[] { ngay.ToString() }, "CPN_CTU_LKE");
                DataTable mb = kn.Tables[1];
                ma_bcuoc.DataSource = mb;
                ma_bcuoc.SelectedIndex = 0;
                try { DataTable mk = kn.Tables[2]; knoi.DataSource = mk; knoi.SelectedIndex = 0; }
                catch { }
                P_LKE();
            }

            // Giao nhan
            // Nhập người nhận
            try
            {
                // The receiver fields are made visible before their list loads. An exception from
                // the lookup, or an empty list rejecting SelectedIndex 0, is swallowed, so the
                // form still opens.
                if (Cthuvien.lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    this.lbl_gnhan.Visible = true;
                    this.nguoi_nhan.Visible = true;
                    DataTable mn = Cthuvien.dbsql.Fdt_LKE("CPN_MA_NSD_XEM");
                    nguoi_nhan.DataSource = mn;
                    nguoi_nhan.SelectedIndex = 0;
                }
            }
            catch { }

            // Hiển thị ngoại tệ
            b_cuoc_qt_vnd = Cthuvien.lenh.FQL_KTRA("cuoc_qt_vnd");
            // b_cuoc_qt_vnd is kept in a field so later code can check the same flag without
            // another lookup.
            if (b_cuoc_qt_vnd == "C")
            {
                this.tn_qt.Visible = true;
                this.lbl_den.Visible = true;
            }

            // For nd.ma_dvi "190", the VAT option is cleared and hidden, and the currency is fixed
            // to VND and hidden.
            if (nd.ma_dvi == "190")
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
                // khai_thac hides the rate, partner and bag fields and packs the remaining header
                // fields leftwards in a chain starting at gio_nh. With the VAT and currency fields
                // hidden (as for "190"), the title label and ten_ctu move up to follow gio_nh
                // directly.
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C")
                {
                    // Integer arithmetic: a 1920 screen gives 19200 / 1366 = 14, so f is 14.
                    float f = (int)((Screen.PrimaryScreen.Bounds.Width * 10) / 1366);
                    this.lbl_tp.Visible = false;
                    this.ma_bcuoc.Visible = false;
                    this.chk_dtac.Visible = false;
                    this.tui_so.Visible = false;
                    this.lbl_cso.Visible = false;
                    int x = int.Parse(Math.Floor(((45) * f)).ToString());
                    if (this.tn_qt.Visible == false) x = x + 100;
                    this.lbl_den.Left = this.gio_nh.Left + 45;
                    this.tn_qt.Left = this.lbl_den.Left + 30;
                    this.lbl_nte.Left = this.tn_qt.Left + 45;
                    this.ma_nt.Left = this.lbl_nte.Left + 110;
                    this.chk_vat.Left = this.ma_nt.Left + 45;
                    if (this.chk_vat.Visible == false && this.ma_nt.Visible == false)
                    {
                        this.lbl_ct.Left = this.gio_nh.Left + 50;
                        this.ten_ctu.Left = this.lbl_ct.Left + 100;
                    }
                    else
                    {
                        this.lbl_ct.Left = this.chk_vat.Left + 50;
                        this.ten_ctu.Left = this.lbl_ct.Left + 115;
                    }
                }
            }
            catch { };

            // Kiểm tra tỉnh gửi có hay không
            try
            {
                if (Cthuvien.lenh.FQL_KTRA("tu_dvi") == "C") { this.tinh_gui.Visible = true; this.lbl20.Visible = true; }
            }
            catch { }
            // The sending area text comes from nd.kvuc even while tinh_gui is hidden.
            this.tinh_gui.Text = nd.kvuc;

            if (Cthuvien.lenh.FQL_KTRA("thanh_toan") == "K") btn_in_nhieu.Visible = false;

            // The VAT, service VAT and exchange-rate values are read once here and kept in fields.
            b_vat = Cthuvien.lenh.FQL_HOI("vat", "1", "", "", "");
            b_vat_dv = Cthuvien.lenh.FQL_HOI("vat_dv", "1", "", "", "");
            b_tg = Cthuvien.lenh.FQL_HOI("ty_gia", "1", "", "", "");

            // One country/area table feeds both dr_tinh and dr_den. Only "190" gives dr_den its
            // own copy of se.b_dt_tinh, keyed by ma_tinh.
            DataTable dvtinh = Cthuvien.dbsql.Fdt_LKE("CPN_NUOC_LKE");
            Cthuvien.bang.P_DOI_VTRI(ref dvtinh, "ma", "ten");
            dr_tinh.DataSource = dvtinh;
            dr_tinh.DisplayMember = "ten";
            dr_tinh.ValueMember = "ma";

            dr_den.DataSource = dvtinh;
            if (nd.ma_dvi == "190")
            {
                DataTable tinh = se.b_dt_tinh.Copy();
                dr_den.DataSource = tinh;
                dr_den.DisplayMember = "ten";
                dr_den.ValueMember = "ma_tinh";
            }

            b_dt_sp = Cthuvien.dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            // The customer list is cached in Cthuvien.se.b_dt_ma_kh and fetched only while it has
            // no rows. Later opens reuse it.
            if (Cthuvien.se.b_dt_ma_kh.Rows.Count < 1)
            {
                Cthuvien.se.b_dt_ma_kh = Cthuvien.dbsql.Fdt_LKE("CPN_MA_KH_DS");
            }
            // Works on a copy, so the row and column removals below leave the shared cache intact.
            DataTable dt1 = Cthuvien.se.b_dt_ma_kh.Copy();
            Cthuvien.bang.P_BO_HANG(ref dt1, "loai", "2");
            Cthuvien.bang.P_BO_HANG(ref dt1, "loai", "3");

            // For "210", the customer key becomes code plus cmt, so "KH01" with cmt "0123" shows
            // as "KH01-0123". cmt is dropped only after the loop because the loop reads it.
            // Contains-mode suggestion lets a typed fragment match anywhere in the key.
            if (nd.ma_dvi == "210")
            {
                Cthuvien.bang.P_BO_COT(ref dt1, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck",
            "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng",
            "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email",
            "mat_khau", "bhoat_dong" });
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    dt1.Rows[i]["ma"] = dt1.Rows[i]["ma"].ToString() + "-" + dt1.Rows[i]["cmt"].ToString();
                };
                Cthuvien.bang.P_BO_COT(ref dt1, new string[] { "cmt" });
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else if (nd.ma_dvi == "190")
            {
                Cthuvien.bang.P_BO_COT(ref dt1, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck",
            "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng",
            "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email",
            "mat_khau", "bhoat_dong", "cmt", "mo_ta"});
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    // For "190", the customer key is replaced by ten_tat before that column is
                    // dropped.
                    dt1.Rows[i]["ma"] = dt1.Rows[i]["ten_tat"].ToString();
                };
                Cthuvien.bang.P_BO_COT(ref dt1, new string[] { "ten_tat" });
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else
            {
                Cthuvien.bang.P_BO_COT(ref dt1, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck",
            "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng",
            "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email",
            "mat_khau", "bhoat_dong" });
            }
            // dr_kh_cu and dr_kh share one table, so any change to it shows in both dropdowns.
            dr_kh_cu.DataSource = dt1;
            dr_kh.DataSource = dt1;
            dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 300;

            // The payment dropdown holds three fixed codes, T, C and P, used as both the shown
            // text and the value.
            DataTable dt2 = new DataTable();
            dt2.Columns.Add("ma", typeof(string));
            dt2.Rows.Add();
            dt2.Rows.Add();
            dt2.Rows.Add();
            dt2.Rows[0][0] = "T";
            dt2.Rows[1][0] = "C";
            dt2.Rows[2][0] = "P";
            dr_ttoan.DataSource = dt2;
            dr_ttoan.DisplayMember = "ma";
            dr_ttoan.ValueMember = "ma";
            this.gr_lke.DisplayLayout.Override.TipStyleCell = TipStyle.Show;
            b_xem_cuoc = Cthuvien.lenh.FQL_HOI_Q("CPN", "NTN", "X");
            b_nhap_kh = Cthuvien.lenh.FQL_KTRA("nhap_kh");
            // Customer entry in the header is forced off for dates before 20140915. The date is
            // whatever ngay_nh holds at this point, so 20140914 yields "K".
            int ngay_lon = chuyen.CNG_SO(ngay_nh.Text);
            if (ngay_lon < 20140915)
                b_nhap_kh = "K";
            DataTable dvct_kh_ten = Cthuvien.se.b_dt_ma_kh.Copy();
            // With header customer entry on, ten_ctu lists customers and the grid's ma_kh column
            // is disabled. The ma_kh checkbox is also hidden and unchecked, so the customer is
            // chosen once in the header.
            if (b_nhap_kh == "C")
            {
                this.lbl_ct.Text = "Khách hàng";
                Cthuvien.bang.P_BO_COT(ref dvct_kh_ten, new string[]{ "ma_dvi",
                "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct",
                "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm",
                "dchi_hcm","dthoai_hcm","nnhan_dng", "dchi_dng","dthoai_dng","lien_he","kvuc","ten_e","cong_no",
                "dchi_lh","ten","mat_khau"});
                Cthuvien.bang.P_DOI_VTRI(ref dvct_kh_ten, "ma", "ten_tat");
                ten_ctu.DataSource = dvct_kh_ten;
                this.ma_kh.Visible = false;
                this.ma_kh.Checked = false;
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            }
            // Both reference tables are stored on Cthuvien.se, where code outside this method can
            // read them. The price table is fetched for the entry date.
            Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            int ngay1 = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            Cthuvien.se.b_dt_dv_gt = Cthuvien.dbsql.Fdt_LKE(new object[] { ngay1, 2 }, "BP_MA_KGIA_LKE");
            // Lines up each header editor with the left edge of the matching cell in row 0.
            // GetUIElement needs a drawn row, so an empty grid throws and is swallowed. Separate
            // try blocks keep a missing column in one group from stopping the others, but within a
            // block the first failure skips the rest.
            try
            {
                System.Drawing.Rectangle cot_huyen = this.gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                this.huyen.Left = cot_huyen.Left;
                System.Drawing.Rectangle cot_kluong = this.gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                this.kluong.Left = cot_kluong.Left;
                System.Drawing.Rectangle cot_vung_sau = this.gr_lke.Rows[0].Cells["vung_sau"].GetUIElement().Rect;
                this.vung_sau.Left = cot_vung_sau.Left;
                System.Drawing.Rectangle cot_cod = this.gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                this.cod.Left = cot_cod.Left;
            }
            catch { }
            try
            {
                System.Drawing.Rectangle cot_cuoc_chinh = this.gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement().Rect;
                this.cuoc_chinh.Left = cot_cuoc_chinh.Left;
                System.Drawing.Rectangle cot_cuoc_bs = this.gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                this.cuoc_bs.Left = cot_cuoc_bs.Left;
                System.Drawing.Rectangle cot_dthu = this.gr_lke.Rows[0].Cells["dthu"].GetUIElement().Rect;
                this.dthu.Left = cot_dthu.Left;
                System.Drawing.Rectangle cot_pt_tt = this.gr_lke.Rows[0].Cells["pt_tt"].GetUIElement().Rect;
                this.pt_tt.Left = cot_pt_tt.Left;
                System.Drawing.Rectangle cot_ghi_chu = this.gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                this.ghi_chu.Left = cot_ghi_chu.Left;
            }
            catch { }
            try
            {
                System.Drawing.Rectangle cot_kluong_qd = this.gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement().Rect;
                this.kluong_qd.Left = cot_kluong_qd.Left;
            }
            catch { }
            try
            {
                System.Drawing.Rectangle cot_tinh = this.gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                this.tinh.Left = cot_tinh.Left;
            }
            catch { }
            try
            {
                System.Drawing.Rectangle cot_nguoi_nhan = this.gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
                this.ng_nhan.Left = cot_nguoi_nhan.Left;
            }
            catch { }
            try
            {
                System.Drawing.Rectangle cot_ma_kh = this.gr_lke.Rows[0].Cells["ma_kh"].GetUIElement().Rect;
                this.ma_kh.Left = cot_ma_kh.Left;
            }
            catch { }
            // Listed nd.ma_dvi values set b_kieu_cty to "740"; any other value leaves it
            // unchanged.
            if (nd.ma_dvi == "740" || nd.ma_dvi == "741" || nd.ma_dvi == "743" || nd.ma_dvi == "210" || nd.ma_dvi == "631" | nd.ma_dvi == "730"
                  || nd.ma_dvi == "760" 
                  || nd.ma_dvi == "170" || nd.ma_dvi == "171" || nd.ma_dvi == "172" || nd.ma_dvi == "680" 
                  || nd.ma_dvi == "681" || nd.ma_dvi == "682" || nd.ma_dvi == "683"
                  || nd.ma_dvi == "685" || nd.ma_dvi == "685" || nd.ma_dvi == "686"
                  || nd.ma_dvi == "687" || nd.ma_dvi == "688" || nd.ma_dvi == "689" || nd.ma_dvi == "690"
                  || nd.ma_dvi == "691" || nd.ma_dvi == "180" || nd.ma_dvi == "181"
                  || nd.ma_dvi == "182" || nd.ma_dvi == "183" || nd.ma_dvi == "184" || nd.ma_dvi == "110"
                  || nd.ma_dvi == "120" || nd.ma_dvi == "141" || nd.ma_dvi == "144" || nd.ma_dvi == "280"
                  || nd.ma_dvi == "260" || nd.ma_dvi == "261" || nd.ma_dvi == "262" || nd.ma_dvi == "300"
                  || nd.ma_dvi == "310" || nd.ma_dvi == "320" || nd.ma_dvi == "330" || nd.ma_dvi == "350"
                  || nd.ma_dvi == "351" || nd.ma_dvi == "620" || nd.ma_dvi == "470" || nd.ma_dvi == "642"
                  || nd.ma_dvi == "380" || nd.ma_dvi == "390" || nd.ma_dvi == "400" || nd.ma_dvi == "401"
                  || nd.ma_dvi == "290" || nd.ma_dvi == "420" || nd.ma_dvi == "430" || nd.ma_dvi == "440"
                  || nd.ma_dvi == "460" || nd.ma_dvi == "500" || nd.ma_dvi == "220" || nd.ma_dvi == "340"
                  || nd.ma_dvi == "660" || nd.ma_dvi == "550" || nd.ma_dvi == "510" || nd.ma_dvi == "580"
                  || nd.ma_dvi == "240" || nd.ma_dvi == "590" || nd.ma_dvi == "591" || nd.ma_dvi == "360"
                  || nd.ma_dvi == "850" || nd.ma_dvi == "100" || nd.ma_dvi == "900" || nd.ma_dvi == "920"
                  || nd.ma_dvi == "910" || nd.ma_dvi == "930" || nd.ma_dvi == "160" || nd.ma_dvi == "130" || nd.ma_dvi == "820")
            { b_kieu_cty = "740"; }
            // This check runs last, so "210", which is also in the list above, ends with "200".
            if (nd.ma_dvi == "200"
                || nd.ma_dvi == "210"
                )
            { b_kieu_cty = "200"; }
        }
        /// <summary>
        /// When b_sua is 2, the result is the grid bound to ultraDataSource1 with one blank row and
        /// only b_col switched to editable; other columns keep their activation. Otherwise every
        /// band 0 column becomes read-only. A grid with no columns is left untouched.
        /// </summary>
        private void gr_xem(UltraGrid gr, string b_col)
        {
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                if (b_sua == 2)
                {
                    // Clearing and re-adding gives a single empty row, so the grid shows one fresh
                    // line to type into.
                    ultraDataSource1.Rows.Clear();
                    ultraDataSource1.Rows.Add();
                    gr.DataSource = this.ultraDataSource1;
                    gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Activation.AllowEdit;
                    gr.PerformAction(UltraGridAction.ExitEditMode);
                }
                else gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.NoEdit;
            }
        }
    }
}
