/*
 * Prepares the form on load and holds a helper that sets which grid cells can be edited. The load
 * handler first rescales the form, its fonts and its grid column widths to the primary screen. It
 * then follows one of two paths: with an Owner it loads the document whose number is in the
 * owner's ret_so_ctu control and puts its row into edit mode; without one it lists today's
 * documents and calls P_LKE. Next it fills the lookup lists through dbsql, turns features on or
 * off from FQL_KTRA flags and the session's ma_dvi, and caches customer and rate tables in
 * Cthuvien.se. Last, it lines up the header editors with their grid columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using System.Data.OleDb;
using System.Linq;
using System.Timers;
using Application = System.Windows.Forms.Application;
using QuameFen.Forms.GD;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien : fnhap
    {

        #region [ Form_load ]

        private void giao_dich_Load(object sender, EventArgs e)
        {
            so_in.SelectedIndex = 0;

            // Session info; its ma_dvi picks the per-unit branches below, and kvuc and nsd are
            // read further down.
            Cthuvien.se.se_nsd b = Cthuvien.se.Fse_KTRA();
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                // Width factor: screen width × 1351 / 1366 / 1364. At 1366 px this gives 1351/1364
                // ≈ 0.9905; at 1920 px it gives about 1.392. The same factor scales bounds, fonts
                // and column widths.
                float gw = (Screen.PrimaryScreen.Bounds.Width * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364"));
                float gh = (Screen.PrimaryScreen.Bounds.Height / 595);
                SizeF se = new SizeF(gw, gh);
                // Scale moves and resizes controls but leaves fonts and grid column widths as they
                // are, so the loop below scales those by gw as well.
                Scale(se);
                // Only the form's direct child controls are visited, because Controls is not
                // searched recursively.
                foreach(Control con in Controls)
                {
                    // Every visited control is switched to Times New Roman at its current point
                    // size times gw.
                    con.Font = new Font("Times New Roman", con.Font.SizeInPoints * gw);
                    if (con is GR_lke)
                    {
                        for (int i = 0; i < (con as GR_lke).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (con as GR_lke).DisplayLayout.Bands[0].Columns[i].Width =
                                    int.Parse(Math.Floor((float)((con as GR_lke).DisplayLayout.Bands[0].Columns[i].Width * gw)).ToString());
                        }
                    }
                    if (con is Infragistics.Win.UltraWinGrid.UltraGrid)
                    {
                        for (int i = 0; i < (con as Infragistics.Win.UltraWinGrid.UltraGrid).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (con as Infragistics.Win.UltraWinGrid.UltraGrid).DisplayLayout.Bands[0].Columns[i].Width =
                                    int.Parse(Math.Floor((float)((con as Infragistics.Win.UltraWinGrid.UltraGrid).DisplayLayout.Bands[0].Columns[i].Width * gw)).ToString());
                        }
                    }
                }
                // Units 590 and 591 keep the scaled grid geometry; every other unit widens gr_lke
                // and moves gr_ctu to the right edge.
                if (b.ma_dvi == "590" || b.ma_dvi == "591")
                {

                }
                else
                {
                    if (Screen.PrimaryScreen.Bounds.Width >= 1366)
                    {
                        // The grid grows by the width above 1366. At 1920 px, gr_lke.Width = 1231
                        // + 554 = 1785 and gr_ctu.Left = 1787, with gr_ctu fixed at 120 wide.
                        gr_lke.Width = 1231 + Screen.PrimaryScreen.Bounds.Width - 1366;
                        gr_ctu.Left = 1233 + Screen.PrimaryScreen.Bounds.Width - 1366;
                        gr_ctu.Width = 120;
                    }
                }
            }
            else
            {
                float gw = (float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351 / 1366 / 1364);
                float gh = (float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * 8 / 10 / 646);
                // On screens narrower than 1366, P_KTHUOC sets the form to 1364×646 before the
                // grid width is checked against the screen.
                form.P_KTHUOC(this, 1364, 646);
                if (gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    // The factor is chosen so that the grid becomes 1142/1280 of the screen width.
                    // At 1280 px the grid becomes 1142 wide and gr_ctu sits at 1147, 5 px to its
                    // right.
                    gw = (float.Parse("1142") / float.Parse("1280.000")) * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());
                    gr_lke.Width = int.Parse(Math.Floor((float)(gr_lke.Width * gw)).ToString());
                    this.gr_ctu.Left = gr_lke.Width + 5;
                }

            }
            // so_hieu follows gr_ctu's final Left, and ultraLabel3 sits 60 px to its left, so both
            // must come after the size branches above.
            this.so_hieu.Left = gr_ctu.Left;
            this.ultraLabel3.Left = this.gr_ctu.Left - 60;
            kenh.CHUAN_BI_SO_LIEU_SESSION();

            // FQL_KTRA flags return "C" to turn a feature on. The same test is used for each
            // optional control below.
            if (lenh.FQL_KTRA("ket_noi") == "C")
            {
                lbl_knoi.Visible = true;
                knoi.Visible = true;
            }
            if (this.Owner != null)
            {
                // The owner form must have a control named ret_so_ctu. Its text is the document
                // number that is looked up here.
                string d = this.Owner.Controls["ret_so_ctu"].Text;
                object[] ds = new object[] { d };
                DataTable dt = dbsql.Fdt_LKE(ds, "CPN_CTU_TEN");
                // Only the first row of the lookup is used. An empty result throws here, because
                // this line is not inside a try.
                b_so_id_ctu = dt.Rows[0]["so_id_ctu"].ToString();

                DataTable dv_ma_bc = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                ma_bcuoc.DataSource = dv_ma_bc;
                ma_bcuoc.DisplayMember = "ten";
                ma_bcuoc.ValueMember = "ma";


                DataTable dt_knoi = dbsql.Fdt_LKE("BP_MA_KNOI");
                knoi.DataSource = dt_knoi;
                knoi.DisplayMember = "ten";
                knoi.ValueMember = "ma";
                // The combos are bound before CHUYEN_HANG runs, which fills gr_lke for this
                // document id.
                CHUYEN_HANG(b_so_id_ctu, "0");

                // Every row whose so_id matches is activated, and the loop does not stop early, so
                // the last match ends up in edit mode.
                for (int i = 0; i < gr_lke.Rows.Count; i++)
                {
                    if (gr_lke.Rows[i].Cells["so_id"].Value.ToString() == d)
                    {
                        gr_lke.Rows[i].Cells[1].Activate();
                        gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                    }
                }
            }
            else
            {
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                gio_nh.Text = DateTime.Now.ToString("HH:mm");
                int n = 0;
                // The "/" in the format is the culture's date separator. When it appears, CNG_SO
                // converts the ten-character date. Otherwise the text is read as ddMMyyyy digits
                // and rebuilt as yyyyMMdd, so "15092014" becomes 20140915.
                if (ngay_nh.Text.Contains("/"))
                {
                    n = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                }
                else
                {
                    n = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                }
                object[] dtct_lke = new object[] { n.ToString() };
                // CPN_CTU_LKE returns several tables: table 1 feeds ma_bcuoc and table 2 feeds
                // knoi.
                DataSet dt_lke = dbsql.Fds_LKE(dtct_lke, "CPN_CTU_LKE");

                DataTable dt_s_chay = dt_lke.Tables[1];
                if (dt_s_chay.Rows.Count > 0)
                {
                    // ma_bcuoc is rebound only if table 1 has rows; otherwise it keeps whatever it
                    // held before.
                    ma_bcuoc.DataSource = dt_s_chay;
                    ma_bcuoc.SelectedIndex = 0;
                }
                try
                {
                    // This is inside a try, so if the third table is missing or binding fails,
                    // knoi is simply left unbound.
                    DataTable dt_knoi = dt_lke.Tables[2];
                    knoi.DataSource = dt_knoi;
                    knoi.SelectedIndex = 0;
                }
                catch { }
                P_LKE();
            }
            try
            {
                // The giao_nhan flag shows nguoi_nhan and fills it from CPN_MA_NSD_XEM. An error
                // leaves it unfilled without stopping the load.
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    lbl_gnhan.Visible = true;
                    nguoi_nhan.Visible = true;
                    DataTable dtnn = Cthuvien.dbsql.Fdt_LKE("CPN_MA_NSD_XEM");
                    nguoi_nhan.DataSource = dtnn;
                    nguoi_nhan.SelectedIndex = 0;
                }
            }
            catch { }
            // The flag is kept in a field, and "C" shows the tn_qt and lbl_den controls.
            b_cuoc_qt_vnd = lenh.FQL_KTRA("cuoc_qt_vnd");
            if (b_cuoc_qt_vnd == "C")
            {
                tn_qt.Visible = true;
                lbl_den.Visible = true;
            }
            try
            {
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    // Width × 10 / 1366 is worked out in integer arithmetic before it becomes a
                    // float. At 1920 px: 19200 / 1366 = 14, so so_dems = 45 × 14 = 630, plus 100
                    // when tn_qt is hidden.
                    float tyle = Screen.PrimaryScreen.Bounds.Width * 10 / 1366;
                    lbl_tp.Visible = false;
                    ma_bcuoc.Visible = false;
                    chk_dtac.Visible = false;
                    tui_so.Visible = false;
                    lbl_cso.Visible = false;
                    int so_dems = int.Parse(Math.Floor((float)(45 * tyle)).ToString());
                    if (!tn_qt.Visible)
                    {
                        so_dems = so_dems + 100;
                    }
                    // With khai_thac on, the header controls are packed left to right after
                    // gio_nh, each at a fixed pixel offset from the one before it.
                    lbl_den.Left = gio_nh.Left + 45;
                    tn_qt.Left = lbl_den.Left + 30;
                    lbl_nte.Left = tn_qt.Left + 45;
                    ma_nt.Left = lbl_nte.Left + 110;
                    chk_vat.Left = ma_nt.Left + 45;
                    lbl_ct.Left = chk_vat.Left + 50;
                    ten_ctu.Left = lbl_ct.Left + 115;
                }
            }
            catch { }
            try
            {
                if (lenh.FQL_KTRA("tu_dvi") == "C")
                {
                    this.tinh_gui.Visible = true;
                    this.lbl20.Visible = true;
                }
            }
            catch { }
            // tinh_gui is filled from the session's kvuc whether or not the tu_dvi flag made it
            // visible.
            tinh_gui.Text = b.kvuc;
            if (lenh.FQL_KTRA("thanh_toan") == "K")
            {
                btn_in_nhieu.Visible = false;
            }
            b_vat = lenh.FQL_HOI("vat", "1", "", "", "");
            b_vat_dv = lenh.FQL_HOI("vat_dv", "1", "", "", "");
            b_tg = lenh.FQL_HOI("ty_gia", "1", "", "", "");
            DataTable dtt_tinh = dbsql.Fdt_LKE("CPN_NUOC_LKE");
            bang.P_DOI_VTRI(ref dtt_tinh, "ma", "ten");
            dr_tinh.DataSource = dtt_tinh;
            dr_tinh.DisplayMember = "ten";
            dr_tinh.ValueMember = "ma";
            // dr_tinh and dr_den share one DataTable instance.
            dr_den.DataSource = dtt_tinh;

            b_dt_sp = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            // The customer table is cached in Cthuvien.se and fetched only while the cache has no
            // rows.
            if (Cthuvien.se.b_dt_ma_kh.Rows.Count < 1)
            {
                Cthuvien.se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
            }
            // The later row and column edits are made on a copy, so the cached table itself is not
            // changed.
            DataTable dt_kh_cu = Cthuvien.se.b_dt_ma_kh.Copy();
            bang.P_BO_HANG(ref dt_kh_cu, "loai", "2");
            bang.P_BO_HANG(ref dt_kh_cu, "loai", "3");
            if (b.ma_dvi == "210")
            {
                // For unit 210 the cmt column is kept out of this list, because the loop below
                // reads it before it is removed on its own.
                bang.P_BO_COT(ref dt_kh_cu, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck",
                                                            "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                                                            "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng",
                                                            "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email",
                                                            "mat_khau" });
                for (int i = 0; i < dt_kh_cu.Rows.Count; i++)
                {
                    // For unit 210, ma gets "-" + cmt here and then "-" + ten in the loop below.
                    // For example, "KH1" with cmt "123" and ten "An" becomes "KH1-123-An".
                    dt_kh_cu.Rows[i]["ma"] = dt_kh_cu.Rows[i]["ma"].ToString() + "-" + dt_kh_cu.Rows[i]["cmt"].ToString();
                }
                bang.P_BO_COT(ref dt_kh_cu, new string[] { "cmt" });
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else
            {
                bang.P_BO_COT(ref dt_kh_cu, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt","ma_nh", "tk_nh",
                                                            "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                                                            "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng",
                                                            "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email",
                                                            "mat_khau"});
            }
            // This runs for every unit, so the customer dropdown shows and matches on code plus
            // name.
            for (int i = 0; i < dt_kh_cu.Rows.Count; i++)
            {
                dt_kh_cu.Rows[i]["ma"] = dt_kh_cu.Rows[i]["ma"].ToString() + "-" + dt_kh_cu.Rows[i]["ten"].ToString();
            }
            // Contains filtering with SuggestAppend lets the ma_kh cell match typed text anywhere
            // in the combined ma value.
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            // dr_kh_cu and dr_kh are bound to the same prepared table.
            dr_kh_cu.DataSource = dt_kh_cu;
            dr_kh.DataSource = dt_kh_cu;
            dr_kh.DisplayLayout.Bands[0].Columns[0].Width = 300;

            if (b.ma_dvi == "380")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Header.Caption = "N.nhận";
                phong.Checked = true;
            }
            if (b.ma_dvi == "640" || b.ma_dvi == "170" || b.ma_dvi == "171")
            {
                chk_vat.Enabled = false;
                chk_vat.Checked = true;
            }
            if (b.ma_dvi == "210")
            {

                mau_in.Items[0].DisplayText = "cpn";
                mau_in.Items[1].DisplayText = "chành";
            }
            if (b.ma_dvi == "540")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Invoice";
            }
            if (b.ma_dvi == "500")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
                mau_in.Items[2].DisplayText = "A4-KL";
                mau_in.Items.Add("2", "In Cuoc");
            }
            if (b.ma_dvi == "682")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Galaxy";
            }
            if (b.ma_dvi == "181")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
                mau_in.Items[2].DisplayText = "Norrodor";
            }
            // For these units the print template selector is shown with the captions set just
            // above, starting at the first item.
            if (b.ma_dvi == "101" || b.ma_dvi == "210" || b.ma_dvi == "540" || b.ma_dvi == "682" || b.ma_dvi == "500" || b.ma_dvi == "181")
            {
                mau_in.Visible = true;
                mau_in.SelectedIndex = 0;
            }
            if (b.ma_dvi == "300")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A5";
                mau_in.Items[1].DisplayText = "A7";
                mau_in.SelectedIndex = 0;
            }
            if (b.ma_dvi == "631")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "Giao hàng";
                mau_in.Items[2].DisplayText = "Giao hàng 2";
                mau_in.SelectedIndex = 0;
            }
            if (b.ma_dvi == "560")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "In T.lượng";
                mau_in.Items[1].DisplayText = "Ko T.lượng";
                // Unit 560 removes the third template item, leaving two choices.
                mau_in.Items.Remove(2);
                mau_in.SelectedIndex = 0;
            }
            if (b.ma_dvi == "520")
            {
                // For units 520 and 300, when FQL_HOI_Q("CPN","NBO","Q") is not "C", editing is
                // locked: the cuoc_chinh column and field for 520, the entry date for 300.
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    cuoc_chinh.Enabled = false;
                }

            }
            if (b.ma_dvi == "300")
            {
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    ngay_nh.Enabled = false;
                }
            }
            object[] tieu_de = new object[] { "phieu_thu" };
            DataTable dtd = new DataTable();
            dtd = dbsql.Fdt_LKE(tieu_de, "CPN_LOAI_TIEU_DE");
            // When CPN_LOAI_TIEU_DE returns more than one title, the item list is rebuilt with
            // keys "0", "1", … and the captions set earlier for each unit are replaced. With one
            // title or none, the earlier setup stays.
            if (dtd.Rows.Count > 1)
            {
                mau_in.Visible = true;
                mau_in.Items.Clear();
                for (int i = 0; i < dtd.Rows.Count; i++)
                {
                    mau_in.Items.Add(i.ToString(), dtd.Rows[i]["ten"].ToString());
                }
                mau_in.SelectedIndex = 0;
            }
            // The phi column is visible only for unit 920.
            if (b.ma_dvi != "920")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phi"].Hidden = true;
            }
            // The payment list offers T, C and P, and units 150 and 683 get N as well. Each value
            // is also its own display text.
            DataTable ddt = new DataTable();
            ddt.Columns.Add("ma", typeof(string));
            ddt.Rows.Add();
            ddt.Rows.Add();
            ddt.Rows.Add();
            ddt.Rows[0][0] = "T";
            ddt.Rows[1][0] = "C";
            ddt.Rows[2][0] = "P";
            if (b.ma_dvi == "150" || b.ma_dvi == "683")
            {
                ddt.Rows.Add();
                ddt.Rows[3][0] = "N";
            }
            dr_ttoan.DataSource = ddt;
            dr_ttoan.DisplayMember = "ma";
            dr_ttoan.ValueMember = "ma";
            gr_lke.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            b_xem_cuoc = lenh.FQL_HOI_Q("CPN", "NTN", "X");
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            int nn = chuyen.CNG_SO(ngay_nh.Text);

            // ngay_nh is compared numerically with 20140915. Dates below it force b_nhap_kh to
            // "K", which skips the customer-entry setup that follows.
            if (nn < 20140915) b_nhap_kh = "K";
            DataTable dt_kh_kh = Cthuvien.se.b_dt_ma_kh.Copy();
            // In customer-entry mode, ten_ctu becomes a customer picker keyed by ma and ten_tat.
            // The ma_kh checkbox is hidden and unchecked, and the grid's ma_kh column is disabled.
            if (b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";
                bang.P_BO_COT(ref dt_kh_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck",
                                                                            "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm",
                                                                            "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e",
                                                                            "cong_no", "dchi_lh", "ten", "mat_khau"
                });
                bang.P_DOI_VTRI(ref dt_kh_kh, "ma", "ten_tat");
                ten_ctu.DataSource = dt_kh_kh;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            }
            // These two tables are stored in shared Cthuvien.se fields. The second is fetched for
            // the entry date's number with the argument 2.
            Cthuvien.se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            int ngrt = chuyen.CNG_SO(ngay_nh.Text);
            Cthuvien.se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { ngrt, 2 }, "BP_MA_KGIA_LKE");
            try
            {
                // Each header editor is lined up with its column by reading the screen rectangle
                // of that cell in grid row 0. Each group has its own try, so an empty grid or a
                // missing column skips only the rest of that group.
                Rectangle hu = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                huyen.Left = hu.Left;
                Rectangle kl = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong.Left = kl.Left;
                Rectangle vs = gr_lke.Rows[0].Cells["vung_sau"].GetUIElement().Rect;
                vung_sau.Left = vs.Left;
                Rectangle cod_r = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                cod.Left = cod_r.Left;
            }
            catch { }
            try
            {
                Rectangle cuoc_ch = gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement().Rect;
                cuoc_chinh.Left = cuoc_ch.Left;
                Rectangle cuoc_b = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                cuoc_bs.Left = cuoc_b.Left;
                Rectangle dt_tt = gr_lke.Rows[0].Cells["dthu"].GetUIElement().Rect;
                dthu.Left = dt_tt.Left;
                Rectangle pt_tt1 = gr_lke.Rows[0].Cells["pt_tt"].GetUIElement().Rect;
                pt_tt.Left = pt_tt1.Left;
                Rectangle ghic = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                ghi_chu.Left = ghic.Left;
            }
            catch { }
            try
            {
                Rectangle kl_qd = gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement().Rect;
                kluong_qd.Left = kl_qd.Left;
            }
            catch { }
            try
            {
                if (b.ma_dvi == "631")
                {
                    // Unit 631 shows dchi and places it over the ten_kh column.
                    Rectangle ten_k = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect;
                    dchi.Left = ten_k.Left;
                    dchi.Visible = true;
                    if (b.nsd == "ADMIN")
                    {
                        MessageBox.Show(dchi.Left.ToString());
                    }
                }
            }
            catch { }
            try
            {
                Rectangle ng_nh = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
                ng_nhan.Left = ng_nh.Left;
            }
            catch { }
        }

        #endregion

        /// <summary>
        /// Sets edit rights for grid gr column by column. When b_sua is 2, each pass rebinds gr to
        /// ultraDataSource1 holding one empty row, allows editing in column b_col and enters edit
        /// mode. For any other value, every column is set to NoEdit.
        /// </summary>
        private void gr_xem(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_col)
        {
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                if (b_sua == 2)
                {
                    ultraDataSource1.Rows.Clear();
                    ultraDataSource1.Rows.Add();
                    gr.DataSource = ultraDataSource1;//Bàng dữ liệu trắng
                    gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                }
                else gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            }
        }
    }
}
