/*
 * Sets up the giao_dich_ds form when it loads. First it resizes the form, its fonts and its grid
 * columns to fit the primary screen's width. It then fills the lookup lists from database
 * procedures and, depending on whether the form has an Owner, either loads the document named by
 * the owner's ret_so_ctu control or starts on the current date and calls P_LKE. Many branches on
 * se.ma_dvi then change print-template labels, visibility and list contents. Finally the header
 * input controls are lined up over the grid's row-0 cells, and b_vat, b_tg, b_xem_cuoc, b_nhap_kh
 * and b_kieu_cty are stored for the form's other methods.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Management;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
using System.Data.OracleClient;
using System.Deployment;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ds : Cthuvien.fnhap
    {

        /// <summary>
        /// Sizing runs first because the later steps read gr_ctu.Left, gio_nh.Left and the grid
        /// cell rectangles, and those values only hold once scaling is done.
        /// </summary>
        private void giao_dich_Load(object sender, EventArgs e)
        {
            so_in.SelectedIndex = 0; // chi in liên 1
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            // At 1366 pixels wide or more, r_width grows with the screen. For example, at 1920
            // wide it is 1920*1351/1366/1364, about 1.392. The form is then scaled by that factor.
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                float r_width = Screen.PrimaryScreen.Bounds.Width * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364");
                float r_height = Screen.PrimaryScreen.Bounds.Height / (Screen.PrimaryScreen.Bounds.Height - 40);
                SizeF size = new SizeF(r_width, r_height);
                this.Scale(size);
                // Every top-level control gets a Times New Roman font whose point size is
                // multiplied by r_width. Nested controls are not visited by this loop.
                foreach (Control cont in this.Controls)
                {
                    cont.Font = new Font("Times New Roman", cont.Font.SizeInPoints * r_width);
                    // In both grid kinds, each band-0 column width is multiplied by r_width and
                    // rounded down. At 1.392, a 100-pixel column becomes 139.
                    if (cont is Cthuvien.GR_lke)
                    {
                        for (int c = 0; c < (cont as Cthuvien.GR_lke).DisplayLayout.Bands[0].Columns.Count; c++)
                        {
                            (cont as Cthuvien.GR_lke).DisplayLayout.Bands[0].Columns[c].Width = int.Parse(Math.Floor((double)((cont as Cthuvien.GR_lke).DisplayLayout.Bands[0].Columns[c].Width * r_width)).ToString());

                        }
                    }
                    if (cont is UltraGrid)
                    {
                        for (int c = 0; c < (cont as UltraGrid).DisplayLayout.Bands[0].Columns.Count; c++)
                        {
                            (cont as UltraGrid).DisplayLayout.Bands[0].Columns[c].Width = int.Parse(Math.Floor((double)((cont as UltraGrid).DisplayLayout.Bands[0].Columns[c].Width * r_width)).ToString());
                        }
                    }
                }
                // nới rộng
                if (se.ma_dvi == "590" || se.ma_dvi == "591")
                {

                }
                else
                {
                    if (Screen.PrimaryScreen.Bounds.Width >= 1366)
                    {
                        // The offsets track the extra width beyond 1366. At 1920, gr_lke becomes
                        // 1231+554 = 1785 wide and gr_ctu starts at 1787 with a fixed width of
                        // 120.
                        gr_lke.Width = 1231 + Screen.PrimaryScreen.Bounds.Width - 1366;
                        gr_ctu.Left = 1233 + Screen.PrimaryScreen.Bounds.Width - 1366;
                        gr_ctu.Width = 120;
                    }
                }
            }
            else
            {

                // Screens narrower than 1366 get a factor below 1. At 1280 wide it is about 0.928.
                float r_width = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351f / 1366f / 1364f;
                float r_height = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * 8f / 10f / 646f;
                Cthuvien.form.P_KTHUOC(this, 1364f, 646f);
                // This step only runs if the grid is still within 20 pixels of the screen edge or
                // past it. The new width then works out to about 1142*screenWidth/1280, which is
                // about 1142 at 1280 wide and about 913 at 1024 wide. gr_ctu then sits 5 pixels to
                // its right.
                if (gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    r_width = float.Parse("1142") / float.Parse("1280.000") * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());
                    gr_lke.Width = int.Parse(Math.Floor((double)(gr_lke.Width * r_width)).ToString());
                    gr_ctu.Left = gr_lke.Width + 5;
                }
            }
            // so_hieu follows gr_ctu. ultraLabel3's position here is replaced further down, where
            // it is set to 30 pixels left of so_hieu.
            so_hieu.Left = gr_ctu.Left;
            ultraLabel3.Left = gr_ctu.Left - 60;
            // This call comes before any of the database lookups below.
            Cthuvien.kenh.CHUAN_BI_SO_LIEU_SESSION();
            // FQL_KTRA returns a flag string that is compared with "C" or "K" throughout this
            // method. Here "C" shows the knoi list and its label.
            if (Cthuvien.lenh.FQL_KTRA("ket_noi") == "C")
            {
                lbl_knoi.Visible = true;
                knoi.Visible = true;
            }
            // With an Owner, the form shows an existing document. The owner must have a control
            // named ret_so_ctu, and the lookup by CPN_CTU_TEN must return at least one row,
            // because Rows[0] is read without any check.
            if (this.Owner != null)
            {
                string ret_so_ctu = this.Owner.Controls["ret_so_ctu"].Text;
                DataTable dt_dt = Cthuvien.dbsql.Fdt_LKE(new object[] { ret_so_ctu }, "CPN_CTU_TEN");
                b_so_id_ctu = dt_dt.Rows[0]["so_id_ctu"].ToString();
                //
                DataTable dt_ttin_dt = Cthuvien.dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                // In this branch, ma_bcuoc and knoi are bound with "ten" shown and "ma" as the
                // value.
                ma_bcuoc.DataSource = dt_ttin_dt;
                ma_bcuoc.DisplayMember = "ten";
                ma_bcuoc.ValueMember = "ma";
                DataTable dt_ttin_knoi = Cthuvien.dbsql.Fdt_LKE("BP_MA_KNOI");
                knoi.DataSource = dt_ttin_knoi;
                knoi.DisplayMember = "ten";
                knoi.ValueMember = "ma";
                // CHUYEN_HANG runs before the loop, so the loop scans whatever rows gr_lke holds
                // after that call.
                CHUYEN_HANG(b_so_id_ctu, "0");
                // Every row whose so_id equals the owner's value gets cell 1 activated and edit
                // mode ended. If several rows match, the last one stays active.
                for (int i = 0; i < gr_lke.Rows.Count; i++)
                {
                    if (gr_lke.Rows[i].Cells["so_id"].Value.ToString() == ret_so_ctu)
                    {
                        gr_lke.Rows[i].Cells[1].Activate();
                        gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                    }
                }

            }

            else
            {
                // Without an Owner, the date and time boxes start at the current moment, for
                // example "15/09/2014" and "08:30".
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                gio_nh.Text = DateTime.Now.ToString("HH:mm");
                int ngay_gd = 0;
                // The text set just above always contains slashes, so the first branch applies
                // here.
                if (ngay_nh.Text.Contains("/"))
                {
                    ngay_gd = Cthuvien.chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));

                }
                else
                {
                    // The other branch reads the text as ddMMyyyy digits and rearranges them into
                    // a yyyyMMdd number, so "15092014" becomes 20140915.
                    ngay_gd = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                }
                // One call returns a DataSet. Table 1 feeds ma_bcuoc, and table 2, if present,
                // feeds knoi.
                DataSet ds_danh_muc = Cthuvien.dbsql.Fds_LKE(new object[] { ngay_gd.ToString() }, "CPN_CTU_LKE");
                DataTable dt_dtac_bcuoc = ds_danh_muc.Tables[1];
                ma_bcuoc.DataSource = (DataTable)dt_dtac_bcuoc;
                ma_bcuoc.SelectedIndex = 0;
                // If the DataSet has no third table, the exception is swallowed and knoi stays
                // unbound.
                try
                {
                    DataTable dt_dtac_knoi = ds_danh_muc.Tables[2];
                    knoi.DataSource = (DataTable)dt_dtac_knoi;
                    knoi.SelectedIndex = 0;
                }
                catch
                {
                }
                P_LKE();
            }
            // The flag is kept in b_cuoc_qt_vnd for other methods. Here it only decides whether
            // tn_qt and its label are shown.
            b_cuoc_qt_vnd = Cthuvien.lenh.FQL_KTRA("cuoc_qt_vnd");
            if (b_cuoc_qt_vnd == "C")
            {
                tn_qt.Visible = true;
                lbl_den.Visible = true;
            }

            // For unit 190, the currency is fixed to VND and the VAT box is unchecked and hidden.
            // The khai_thac layout below depends on these visibility values, so this must run
            // first.
            if (se.ma_dvi == "190")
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
                // When khai_thac is "C", five controls are hidden and the rest are laid out in a
                // chain from gio_nh.Left. For example, with gio_nh at 500, lbl_den is at 545,
                // tn_qt at 575, lbl_nte at 620, ma_nt at 730 and chk_vat at 775.
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C")
                {
                    float r1 = Screen.PrimaryScreen.Bounds.Width * 10 / 1366;
                    lbl_tp.Visible = false;
                    ma_bcuoc.Visible = false;
                    chk_dtac.Visible = false;
                    tui_so.Visible = false;
                    lbl_cso.Visible = false;
                    int width_lbl = int.Parse(Math.Floor((double)(45f * r1)).ToString());
                    if (!tn_qt.Visible) width_lbl = width_lbl + 100;
                    lbl_den.Left = gio_nh.Left + 45;
                    tn_qt.Left = lbl_den.Left + 30;
                    lbl_nte.Left = tn_qt.Left + 45;
                    ma_nt.Left = lbl_nte.Left + 110;
                    chk_vat.Left = ma_nt.Left + 45;
                    // When both the VAT box and the currency are hidden, the customer label moves
                    // up to 50 past gio_nh. Otherwise it goes 50 past chk_vat, and ten_ctu goes
                    // 115 past the label instead of 100.
                    if (chk_vat.Visible == false && ma_nt.Visible == false)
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
            try
            {
                if (Cthuvien.lenh.FQL_KTRA("tu_dvi") == "C")
                {
                    tinh_gui.Visible = true;
                    lbl20.Visible = true;
                }
            }
            catch { }
            // The text is set from se.kvuc whether or not tinh_gui was made visible above.
            tinh_gui.Text = se.kvuc;
            if (Cthuvien.lenh.FQL_KTRA("thanh_toan") == "K")
            {
                btn_in_nhieu.Visible = false;
            }
            // The three FQL_HOI answers are stored in fields for later use by the form's other
            // methods.
            b_vat = Cthuvien.lenh.FQL_HOI("vat", "1", "", "", "");
            b_vat_dv = Cthuvien.lenh.FQL_HOI("vat_dv", "1", "", "", "");
            b_tg = Cthuvien.lenh.FQL_HOI("ty_gia", "1", "", "", "");
            // danh chi dia calralix
            DataTable dt2 = Cthuvien.dbsql.Fdt_LKE("CPN_NUOC_LKE");
            Cthuvien.bang.P_DOI_VTRI(ref dt2, "ma", "ten");
            dr_tinh.DataSource = dt2;
            dr_tinh.DisplayMember = "ten";
            dr_tinh.ValueMember = "ma";
            dr_den.DataSource = dt2;
            b_dt_sp = Cthuvien.dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");

            // The customer table is cached in Cthuvien.se.b_dt_ma_kh and only fetched when the
            // cache has no rows. Each use below works on a Copy(), so dropping columns never
            // changes the cache.
            if (Cthuvien.se.b_dt_ma_kh.Rows.Count < 1)
            {
                Cthuvien.se.b_dt_ma_kh = Cthuvien.dbsql.Fdt_LKE("CPN_MA_KH_DS");
            }
            DataTable dt_ten_nn = Cthuvien.se.b_dt_ma_kh.Copy();
            // P_BO_HANG is applied to the copy twice, on column loai with values "2" and "3".
            Cthuvien.bang.P_BO_HANG(ref dt_ten_nn, "loai", "2");
            Cthuvien.bang.P_BO_HANG(ref dt_ten_nn, "loai", "3");
            if (se.ma_dvi == "210")
            {
                // For unit 210, cmt is left out of the dropped columns because the loop reads it.
                // Each ma becomes ma plus "-" plus cmt, so "KH01" with cmt "123" becomes
                // "KH01-123". cmt is dropped afterwards.
                Cthuvien.bang.P_BO_COT(ref dt_ten_nn, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong" });
                for (int r = 0; r < dt_ten_nn.Rows.Count; r++)
                {
                    dt_ten_nn.Rows[r]["ma"] = dt_ten_nn.Rows[r]["ma"].ToString() + "-" + dt_ten_nn.Rows[r]["cmt"].ToString();
                }
                Cthuvien.bang.P_BO_COT(ref dt_ten_nn, new string[] { "cmt", });
                // Auto-suggest on ma_kh uses contains matching, so any part of the combined key
                // can find a customer.
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else
            if (se.ma_dvi == "190")
            {
                // For unit 190, ten_tat survives the column drop instead. It replaces ma outright
                // and is then dropped itself.
                Cthuvien.bang.P_BO_COT(ref dt_ten_nn, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong", "cmt", "mo_ta" });
                for (int r = 0; r < dt_ten_nn.Rows.Count; r++)
                {
                    dt_ten_nn.Rows[r]["ma"] = dt_ten_nn.Rows[r]["ten_tat"].ToString();
                }
                Cthuvien.bang.P_BO_COT(ref dt_ten_nn, new string[] { "ten_tat", });
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else
            {
                // All other units drop both cmt and ten_tat and keep ma unchanged.
                Cthuvien.bang.P_BO_COT(ref dt_ten_nn, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong" });
            }
            // The two customer dropdowns share one table, and dr_kh's second column is widened to
            // 300.
            dr_kh_cu.DataSource = dt_ten_nn;
            dr_kh.DataSource = dt_ten_nn;
            dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 300;
            // The address list is also copied from a cached table in Cthuvien.se before its "ten"
            // column is dropped.
            DataTable dt_dchi = Cthuvien.se.b_dt_cbo.Copy();
            Cthuvien.bang.P_BO_COT(ref dt_dchi, new string[] { "ten" });
            dr_cbo.DataSource = dt_dchi;
            if (se.ma_dvi == "380")  //an son
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Header.Caption = "N.nhận";
                phong.Checked = true;
            }

            if (se.ma_dvi == "640" | se.ma_dvi == "170" || se.ma_dvi == "171")//dke 1
            {
                chk_vat.Enabled = false;
                chk_vat.Checked = true;
            }
            if (se.ma_dvi == "210") // chành
            {
                mau_in.Items[0].DisplayText = "cpn";
                mau_in.Items[1].DisplayText = "chành";
            }
            if (se.ma_dvi == "540") // bình tân
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Invoice";
            }
            if (se.ma_dvi == "500")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
                mau_in.Items[2].DisplayText = "A4-KL";
                mau_in.Items.Add("3", "In Cuoc");
            }
            if (se.ma_dvi == "650")
            {
                mau_in.Visible = true;
                mau_in.SelectedIndex = 0;
                mau_in.Items[0].DisplayText = "A4-1 bill";
                mau_in.Items[1].DisplayText = "A4-2 bill";
            }
            if (se.ma_dvi == "682")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Galaxy";

            }
            // mau_in is only made visible for the units listed here and in the 650, 300, 631 and
            // 220 blocks. The label changes above only matter for units that also appear in one of
            // these lists.
            if (se.ma_dvi == "101" || se.ma_dvi == "210" || se.ma_dvi == "540" || se.ma_dvi == "682" || se.ma_dvi == "500" || se.ma_dvi == "220")
            {
                mau_in.Visible = true;
                mau_in.SelectedIndex = 0;
            }
            if (se.ma_dvi == "300")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A5";
                mau_in.Items[1].DisplayText = "A7";
                mau_in.SelectedIndex = 0;
            }
            if (se.ma_dvi == "631")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "Giao hàng";
                mau_in.Items[2].DisplayText = "Giao hàng 2";
                mau_in.SelectedIndex = 0;
            }
            if (se.ma_dvi == "220")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "Bill đủ";
                mau_in.Items[1].DisplayText = "Bill trắng";
                mau_in.SelectedIndex = 0;
            }
            if (se.ma_dvi == "300")
            {
                // For unit 300, the date box is locked unless FQL_HOI_Q("CPN", "NBO", "Q") returns
                // "C".
                if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                { ngay_nh.Enabled = false; }
            }
            // The payment-method list is built in code with the codes T, C and P. A fourth code,
            // N, is added for units 150, 683, 640, 641 and 642. The same column serves as both the
            // displayed text and the value.
            DataTable dt_ttoan = new DataTable();
            dt_ttoan.Columns.Add("ma", typeof(string));
            dt_ttoan.Rows.Add(new object[] { });
            dt_ttoan.Rows.Add(new object[] { });
            dt_ttoan.Rows.Add(new object[] { });
            dt_ttoan.Rows[0][0] = "T";
            dt_ttoan.Rows[1][0] = "C";
            dt_ttoan.Rows[2][0] = "P";
            if (se.ma_dvi == "150" | se.ma_dvi == "683" | se.ma_dvi == "640" | se.ma_dvi == "641" | se.ma_dvi == "642")
            {
                dt_ttoan.Rows.Add(new object[] { });
                dt_ttoan.Rows[3][0] = "N";
            }
            dr_ttoan.DataSource = dt_ttoan;
            dr_ttoan.DisplayMember = "ma";
            dr_ttoan.ValueMember = "ma";

            gr_lke.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;

            // b_xem_cuoc and b_nhap_kh are kept as fields for the form's other methods.
            b_xem_cuoc = Cthuvien.lenh.FQL_HOI_Q("CPN", "NTN", "X");
            b_nhap_kh = Cthuvien.lenh.FQL_KTRA("nhap_kh");
            int ngay_lke = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            // The date number is compared with 20140915 as yyyyMMdd. For any date before that,
            // customer entry is forced off, whatever the setting says.
            if (ngay_lke < 20140915) b_nhap_kh = "K";
            DataTable dt_khach = Cthuvien.se.b_dt_ma_kh.Copy();
            // When customer entry is on, ten_ctu lists customers, the ma_kh checkbox is hidden and
            // unchecked, and the grid's ma_kh cells are disabled.
            if (b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";
                Cthuvien.bang.P_BO_COT(ref dt_khach, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "ten", "mat_khau" });
                Cthuvien.bang.P_DOI_VTRI(ref dt_khach, "ma", "ten_tat");
                ten_ctu.DataSource = dt_khach;
                ma_kh.Visible = false; ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled; // tat nhap ma khach hang chinh
            }
            // Two more shared tables in Cthuvien.se are loaded for the form's date, with second
            // arguments 1 and 2.
            Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { Cthuvien.chuyen.CNG_SO(ngay_nh.Text), 1 }, "BP_MA_TSC_XEM_CTIET");
            int ngay_lk1 = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            Cthuvien.se.b_dt_dv_gt = Cthuvien.dbsql.Fdt_LKE(new object[] { ngay_lk1, 2 }, "BP_MA_KGIA_LKE");
            // Each header input control is moved to the left edge of the matching cell in grid row
            // 0. If the grid has no rows, or a cell has no UI element yet, the catch leaves the
            // control where it was. Within one try block, the first failure skips the remaining
            // controls in that block.
            try
            {
                Rectangle area1 = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                huyen.Left = area1.Left;
                Rectangle area2 = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong.Left = area2.Left;
                Rectangle area3 = gr_lke.Rows[0].Cells["vung_sau"].GetUIElement().Rect;
                vung_sau.Left = area3.Left;
                Rectangle area4 = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                cod.Left = area4.Left;
            }
            catch { }
            try
            {
                Rectangle area5 = gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement().Rect;
                cuoc_chinh.Left = area5.Left;
                Rectangle area6 = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                cuoc_bs.Left = area6.Left;
                Rectangle area7 = gr_lke.Rows[0].Cells["dthu"].GetUIElement().Rect;
                dthu.Left = area7.Left;
                Rectangle area8 = gr_lke.Rows[0].Cells["pt_tt"].GetUIElement().Rect;
                pt_tt.Left = area8.Left;
                Rectangle area9 = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                ghi_chu.Left = area9.Left;
            }
            catch { }
            // Putting each alignment in its own try block means a missing column here does not
            // stop the other alignments.
            try
            {
                Rectangle area1 = gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement().Rect;
                kluong_qd.Left = area1.Left;
            }
            catch { }
            try
            {
                Rectangle area1 = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                tinh.Left = area1.Left;
            }
            catch { }
            try
            {
                // For unit 631, the dchi control is shown and placed over the ten_kh column. A
                // user with nsd "ADMIN" also sees its left position in a message box.
                if (se.ma_dvi == "631")
                {
                    Rectangle area1 = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect;
                    dchi.Left = area1.Left;
                    dchi.Visible = true;
                    if (se.nsd == "ADMIN") MessageBox.Show(dchi.Left.ToString());
                }
            }
            catch { }
            try
            {
                Rectangle area1 = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
                ng_nhan.Left = area1.Left;
            }
            catch { }
            // For every unit in this list, b_kieu_cty is set to "740". Units not listed keep
            // whatever value b_kieu_cty already had.
            if (se.ma_dvi == "740" | se.ma_dvi == "741" | se.ma_dvi == "743" | se.ma_dvi == "210" | se.ma_dvi == "631" | se.ma_dvi == "730"
                | se.ma_dvi == "760" | se.ma_dvi == "170" | se.ma_dvi == "171" | se.ma_dvi == "172"
                | se.ma_dvi == "680" | se.ma_dvi == "681" | se.ma_dvi == "682" | se.ma_dvi == "683"
                | se.ma_dvi == "685" | se.ma_dvi == "685" | se.ma_dvi == "686" | se.ma_dvi == "687"
                 | se.ma_dvi == "688" | se.ma_dvi == "689" | se.ma_dvi == "690" | se.ma_dvi == "691"
                | se.ma_dvi == "180" | se.ma_dvi == "181" | se.ma_dvi == "182" | se.ma_dvi == "183" | se.ma_dvi == "184"
                | se.ma_dvi == "110" | se.ma_dvi == "120" | se.ma_dvi == "141" | se.ma_dvi == "144"
                | se.ma_dvi == "280" | se.ma_dvi == "260" | se.ma_dvi == "261" | se.ma_dvi == "262" | se.ma_dvi == "300" | se.ma_dvi == "310"
                | se.ma_dvi == "320" | se.ma_dvi == "330" | se.ma_dvi == "350" | se.ma_dvi == "351" | se.ma_dvi == "620"
                | se.ma_dvi == "470" | se.ma_dvi == "642" | se.ma_dvi == "380" | se.ma_dvi == "390" | se.ma_dvi == "400" | se.ma_dvi == "401"
                | se.ma_dvi == "290" | se.ma_dvi == "420" | se.ma_dvi == "430" | se.ma_dvi == "440" | se.ma_dvi == "460" | se.ma_dvi == "500"
                | se.ma_dvi == "220" | se.ma_dvi == "340" | se.ma_dvi == "660" | se.ma_dvi == "550" | se.ma_dvi == "510" | se.ma_dvi == "580"
                | se.ma_dvi == "240" | se.ma_dvi == "590" | se.ma_dvi == "591" | se.ma_dvi == "360" | se.ma_dvi == "850" | se.ma_dvi == "100"
                | se.ma_dvi == "900" | se.ma_dvi == "920" | se.ma_dvi == "910" | se.ma_dvi == "930" | se.ma_dvi == "160" | se.ma_dvi == "130"
                | se.ma_dvi == "820" | se.ma_dvi == "130" | se.ma_dvi == "940" | se.ma_dvi == "950" | se.ma_dvi == "520"
                | se.ma_dvi == "410" | se.ma_dvi == "640" | se.ma_dvi == "641" | se.ma_dvi == "642" | se.ma_dvi == "650" | se.ma_dvi == "960"
                | se.ma_dvi == "961" | se.ma_dvi == "962" | se.ma_dvi == "963" | se.ma_dvi == "964" | se.ma_dvi == "965" | se.ma_dvi == "980"
                | se.ma_dvi == "490")
                b_kieu_cty = "740";
            // This line runs after the list above. Unit 210 appears in both, so it ends with
            // "200".
            if (se.ma_dvi == "200" || se.ma_dvi == "210") b_kieu_cty = "200";

        }
    }
}
