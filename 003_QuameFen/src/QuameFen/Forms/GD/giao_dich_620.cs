/*
 * Runs once when the shipment entry form loads and prepares the layout, the lookup lists and the
 * branch-dependent state before any entry is made. It first stretches the form sideways to the
 * screen width, then sizes the form and its two grids to the screen, and places a row of entry
 * controls from these sizes. After that it loads data in one of two ways: with an owner form it
 * shows one voucher, and without one it lists today's entries. Option flags and the branch code in
 * ansd.ma_dvi then show, hide, lock or rebind controls and set the b_ fields that other handlers
 * read. Controls are placed over gr_lke's first-row cells only after both the sizing and the data
 * loading are done, because those cells must be on screen to be measured.
 */
#region
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using DevComponents.DotNetBar;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using kenh = Cthuvien.kenh;
using lenh = Cthuvien.lenh;
using se_nsd = Cthuvien.se.se_nsd;
#endregion

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_620 : fnhap
        /* Begin form load code */

    {
        /// <summary>
        /// Order matters throughout: the grids are resized before their cells are measured, and the
        /// b_kieu_cty assignments at the end depend on which one runs last.
        /// </summary>
        private void giao_dich_Load(object sender, EventArgs e)
        {
            // Chooses the first entry of so_in so the print-count box never opens with no
            // selection.
            so_in.SelectedIndex = 0;

            // ansd supplies the branch code ma_dvi, the region kvuc and the user name nsd that the
            // checks below read.
            se_nsd ansd = se.Fse_KTRA();

            var bheight = Screen.PrimaryScreen.Bounds.Height;
            var btop = button2.Location.Y;
            var aheight = Height;
            // Screens 1366 px wide or wider get a horizontal stretch. Scale receives (scaleW, 1),
            // so positions and sizes change only across the screen and heights are handled further
            // down.
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                // scaleW is width × 1351 / 1366 / 1364. For a 1920 px screen that is 1920 ×
                // 0.98902 / 1364 ≈ 1.392, and for 1366 px it is 1351 / 1364 ≈ 0.990.
                var scaleW = Screen.PrimaryScreen.Bounds.Width * (float.Parse("1366") - float.Parse("15")) /
                             float.Parse("1366") / float.Parse("1364");
                var scaleH =
                    Screen.PrimaryScreen.Bounds.Height / float.Parse("595");

                var sizeMultiplier = new SizeF(scaleW, 1);
                Scale(sizeMultiplier);
                // Controls lists only the form's direct children, so controls inside a panel keep
                // their fonts and grids.
                foreach (Control ctl in Controls)
                {
                    // Each direct child switches to Times New Roman at its old point size times
                    // scaleW. At 1920 px a 9 pt font becomes about 12.5 pt.
                    ctl.Font = new Font("Times New Roman", ctl.Font.SizeInPoints * scaleW);
                    // Every column in band 0 is widened by scaleW and rounded down. A 100 px
                    // column becomes floor(139.2) = 139 at 1920 px.
                    if (ctl is GR_lke)
                        for (var col = 0;
                            col < ((GR_lke) ctl).DisplayLayout.Bands[0].Columns.Count;
                            col++)
                            ((GR_lke) ctl).DisplayLayout.Bands[0]
                                    .Columns[col].Width =
                                int.Parse(
                                    Math.Floor(
                                        ((GR_lke) ctl).DisplayLayout.Bands[0].Columns[col].Width * scaleW)
                                        .ToString());
                    if (ctl is UltraGrid)
                        for (var col = 0;
                            col < ((UltraGrid) ctl).DisplayLayout.Bands[0].Columns.Count;
                            col++)
                            ((UltraGrid) ctl).DisplayLayout.Bands[0]
                                    .Columns[col].Width =
                                int.Parse(
                                    Math.Floor(
                                        ((UltraGrid) ctl).DisplayLayout.Bands[0].Columns[col].Width * scaleW)
                                        .ToString());
                }
            }
            else
            {
                // Below 1366 px the grids are only shrunk when gr_lke is wider than the screen
                // allows.
                var scaleW =
                    float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351 / 1366 /
                    1364;
                var scaleH =
                    float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) *
                    8 / 10 / 595;

                // form.P_KTHUOC receives the form and the design size 1364 × 603.
                form.P_KTHUOC(this, 1364, 603);


                // The shrink applies only when gr_lke is wider than the screen minus a 20 px
                // margin.
                if (gr_lke.Width >
                    Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    // This scaleW makes gr_lke 1142 / 1280 of the screen width. On a 1280 px
                    // screen, a 1300 px grid gives scaleW = 1142 / 1300 ≈ 0.878 and a new width of
                    // 1142. gr_ctu shrinks by the same factor.
                    scaleW = float.Parse("1142") / float.Parse("1280.000") *
                             float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) /
                             float.Parse(gr_lke.Width.ToString());
                    gr_lke.Width = int.Parse(Math.Floor(gr_lke.Width * scaleW).ToString());
                    gr_ctu.Width = int.Parse(Math.Floor(gr_ctu.Width * scaleW).ToString());
                }
            }

            // Both values are read again because the scaling above may have changed the form's
            // height.
            bheight = Screen.PrimaryScreen.Bounds.Height;
            aheight = Height;

            var breadth = Screen.PrimaryScreen.Bounds.Width;
            var awidth = Width;

            // Adding (bheight − aheight − 105) sets the height to the screen height minus 105. A
            // 768 px screen gives 663, and a 1080 px screen gives 1080 − 95 = 985 through the
            // other branch.
            if (bheight < 800)
                Height = Height + (bheight - aheight - 105);
            else
                Height = Height + (bheight - aheight - 95);


            // Both grids grow by the same amount the form grew on screens of 800 px or more. On
            // shorter screens they grow 10 px more than the form does.
            gr_lke.Height += bheight - aheight - 95;
            gr_ctu.Height += bheight - aheight - 95;

            // panel1 is placed 5 px under the resized gr_lke, so it must follow the height change
            // above.
            panel1.Top = gr_lke.Top + gr_lke.Height + 5;


            // Each width band sets Width to the screen width minus a margin: 5 at 1920 px and up,
            // 10 from 1600 to 1899, 15 from 1360 to 1599, 45 from 1028 to 1359 and 75 below 1028.
            // A width from 1900 to 1919 matches no band and keeps the current Width.
            if (breadth >= 1920)
                Width = Width + (breadth - awidth - 5);
            if (breadth < 1900 & breadth >= 1600)
                Width = Width + (breadth - awidth - 10);

            if (breadth >= 1360 & breadth < 1600)
                Width = Width + (breadth - awidth - 15);

            if (breadth < 1360 & breadth >= 1028)
                Width = Width + (breadth - awidth - 45);
            if (breadth < 1028)
                Width = Width + (breadth - awidth - 75);

            // The form is pinned to the top-left corner so that the widths computed above fit on
            // the screen.
            Top = 0;
            Left = 0;
            // gr_ctu sits 10 px to the right of gr_lke, so it follows gr_lke's scaled width.
            gr_ctu.Left = gr_lke.Left + gr_lke.Width + 10;


            // so_hieu is right-aligned with gr_ctu's right edge, and its label sits to its left.
            so_hieu.Left = gr_ctu.Left + gr_ctu.Width - so_hieu.Width;
            ultraLabel3.Left = so_hieu.Left - 35;

            kenh.CHUAN_BI_SO_LIEU_SESSION();
            // The connection picker and its label stay hidden unless the ket_noi option is "C".
            if (lenh.FQL_KTRA("ket_noi") == "C")
            {
                lbl_knoi.Visible = true;
                knoi.Visible = true;
            }

            // An owner form must have a control named ret_so_ctu whose text is the voucher number
            // to open.
            if (Owner != null)
            {
                var so = Owner.Controls["ret_so_ctu"].Text;
                object[] so_;
                so_ = new object[1];
                so_[0] = so;
                // The voucher number is looked up through CPN_CTU_TEN. Rows[0] assumes at least
                // one match, so an unknown number throws here.
                var dt_ctu_chitiet = dbsql.Fdt_LKE(so_, "CPN_CTU_TEN");
                b_so_id_ctu = dt_ctu_chitiet.Rows[0]["so_id_ctu"].ToString();
                var bpthucnhan = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                // In this path both dropdowns get their own lists, BP_MA_BCUOC_DT and BP_MA_KNOI,
                // with "ten" shown and "ma" stored.
                ma_bcuoc.DataSource = bpthucnhan;
                ma_bcuoc.DisplayMember = "ten";
                ma_bcuoc.ValueMember = "ma";

                var dt_khai_thac = dbsql.Fdt_LKE("BP_MA_KNOI");

                knoi.DataSource = dt_khai_thac;
                knoi.DisplayMember = "ten";
                knoi.ValueMember = "ma";

                // CHUYEN_HANG runs before the scan because the scan reads gr_lke's rows.
                CHUYEN_HANG(b_so_id_ctu, "0");
                // Each row whose so_id equals the voucher number gets its second cell activated,
                // and edit mode is then left so the cell is focused without being edited.
                for (var i = 0; i < gr_lke.Rows.Count; i++)
                    if (gr_lke.Rows[i].Cells["so_id"].Value.ToString() == so)
                    {
                        gr_lke.Rows[i].Cells[1].Activate();
                        gr_lke.PerformAction(UltraGridAction.ExitEditMode);
                    }
            }
            else
            {
                // In this path the entry date and time start at the current moment.
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                gio_nh.Text = DateTime.Now.ToString("HH:mm");
                var b_ky_luc = 0;
                // The date text becomes a yyyyMMdd number. Text with slashes goes through
                // chuyen.CNG_SO, while digit-only text is reordered: "15092014" becomes "2014" +
                // "09" + "15" = 20140915.
                if (ngay_nh.Text.Contains("/"))
                    b_ky_luc = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                else
                    b_ky_luc = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) +
                                         ngay_nh.Text.Substring(0, 2));
                object[] Param;
                Param = new object[1];
                Param[0] = b_ky_luc.ToString();
                // CPN_CTU_LKE returns several tables for that date: Tables[1] feeds ma_bcuoc and
                // Tables[2] feeds knoi.
                var dt_CPN_CTU_LKE = dbsql.Fds_LKE(Param, "CPN_CTU_LKE");
                var dt_CPN_BCUOC = dt_CPN_CTU_LKE.Tables[1];
                // Any error while binding, such as an empty list rejecting SelectedIndex 0, is
                // swallowed so the form still opens.
                try
                {
                    ma_bcuoc.DataSource = dt_CPN_BCUOC;

                    ma_bcuoc.SelectedIndex = 0;
                }
                catch (Exception)
                {
                }

                try
                {
                    // The Tables[2] lookup is inside the try, so a result with fewer tables leaves
                    // knoi unbound.
                    var dtKHAITHAC = dt_CPN_CTU_LKE.Tables[2];

                    knoi.DataSource = dtKHAITHAC;

                    knoi.SelectedIndex = 0;
                }
                catch
                {
                }

                // P_LKE runs only in the path without an owner form, after both dropdowns are
                // bound.
                P_LKE();
            }

            // b_cuoc_qt_vnd is kept on the form. When it is "C", tn_qt and lbl_den become visible,
            // and the khai_thac layout below checks that visibility.
            b_cuoc_qt_vnd = lenh.FQL_KTRA("cuoc_qt_vnd");
            if (b_cuoc_qt_vnd == "C")
            {
                tn_qt.Visible = true;
                lbl_den.Visible = true;
            }

            // For branch 190, VAT is turned off and the currency is fixed to VND, and both fields
            // are hidden.
            if (ansd.ma_dvi == "190")
            {
                chk_vat.Checked = false;
                chk_vat.Visible = false;
                lbl_nte.Visible = false;
                ma_nt.Text = "VND";
                ma_nt.Visible = false;
            }

            // This reset to 30 px replaces the 35 px gap set earlier.
            ultraLabel3.Left = so_hieu.Left - 30;


            try
            {
                // With the khai_thac option set to "C", the tariff and bag fields are hidden and
                // the header controls are chained left to right from gio_nh.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    // The multiplication and division are done in integers before the result
                    // becomes a float. On a 1920 px screen vung is 19200 / 1366 = 14, so tocdo is
                    // 630, or 730 when tn_qt is hidden.
                    float vung = Screen.PrimaryScreen.Bounds.Width * 10 / 1366;
                    lbl_tp.Visible = false;
                    ma_bcuoc.Visible = false;
                    chk_dtac.Visible = false;
                    tui_so.Visible = false;
                    lbl_cso.Visible = false;
                    var tocdo = int.Parse(Math.Floor(45 * vung).ToString());
                    if (!tn_qt.Visible)
                        tocdo = tocdo + 100;

                    lbl_den.Left = gio_nh.Left + 45;
                    tn_qt.Left = lbl_den.Left + 30;

                    lbl_nte.Left = tn_qt.Left + 45;
                    ma_nt.Left = lbl_nte.Left + 110;
                    chk_vat.Left = ma_nt.Left + 45;
                    // When VAT and currency are both hidden, lbl_ct and ten_ctu close the gap
                    // after gio_nh. Otherwise they follow chk_vat.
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
            catch
            {
            }

            try
            {
                if (lenh.FQL_KTRA("tu_dvi") == "C")
                {
                    tinh_gui.Visible = true;
                    lbl20.Visible = true;
                }
            }
            catch
            {
            }

            // tinh_gui is filled with the user's region even when the tu_dvi option leaves it
            // hidden.
            tinh_gui.Text = ansd.kvuc;

            if (lenh.FQL_KTRA("thanh_toan") == "K")
            {
                btn_in_nhieu.Visible = false;
            }

            // b_vat, b_vat_dv and b_tg keep the vat, vat_dv and ty_gia answers for later
            // calculations.
            b_vat = lenh.FQL_HOI("vat", "1");
            b_vat_dv = lenh.FQL_HOI("vat_dv", "1");
            b_tg = lenh.FQL_HOI("ty_gia", "1");

            // dr_tinh and dr_den share one DataTable instance, so any change to its rows shows in
            // both dropdowns.
            var dtNUOC111 = dbsql.Fdt_LKE("CPN_NUOC_LKE");
            bang.P_DOI_VTRI(ref dtNUOC111, "ma", "ten");
            dr_tinh.DataSource = dtNUOC111;
            dr_tinh.DisplayMember = "ten";
            dr_tinh.ValueMember = "ma";
            dr_den.DataSource = dtNUOC111;

            b_dt_sp = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");

            // se.b_dt_ma_kh is fetched from CPN_MA_KH_DS only when it has no rows, so a table
            // filled earlier is reused.
            if (se.b_dt_ma_kh.Rows.Count < 1)
            {
                se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
            }

            // The removals below run on a copy, so the shared customer table keeps all its rows
            // and columns.
            var b_dt_ma_kh_tam = se.b_dt_ma_kh.Copy();
            bang.P_BO_HANG(ref b_dt_ma_kh_tam, "loai", "2");
            bang.P_BO_HANG(ref b_dt_ma_kh_tam, "loai", "3");

            // For branch 210, cmt stays after the column removal so it can be appended to the
            // code. "KH01" with cmt "0123" becomes "KH01-0123", and cmt is removed only
            // afterwards.
            if (ansd.ma_dvi == "210")
            {
                bang.P_BO_COT(ref b_dt_ma_kh_tam, new[]
                {
                    "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc",
                    "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng",
                    "dthoai_dng",
                    "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email",
                    "mat_khau", "bhoat_dong"
                });
                for (var i = 0; i < b_dt_ma_kh_tam.Rows.Count; i++)
                    b_dt_ma_kh_tam.Rows[i]["ma"] =
                        b_dt_ma_kh_tam.Rows[i]["ma"] + "-" + b_dt_ma_kh_tam.Rows[i]["cmt"];
                bang.P_BO_COT(ref b_dt_ma_kh_tam, new[] {"cmt"});
                // Contains plus SuggestAppend lets a user type any part of a code and still get
                // suggestions.
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode =
                    AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode =
                    Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else if (ansd.ma_dvi == "190")
            {
                // For branch 190, ten_tat is kept by the first removal, copied into ma, and then
                // removed, so the code shown is the short name.
                bang.P_BO_COT(ref b_dt_ma_kh_tam, new[]
                {
                    "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc",
                    "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng",
                    "dthoai_dng",
                    "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau",
                    "bhoat_dong", "cmt", "mo_ta"
                });
                for (var i = 0; i < b_dt_ma_kh_tam.Rows.Count; i++)
                    b_dt_ma_kh_tam.Rows[i]["ma"] = b_dt_ma_kh_tam.Rows[i]["ten_tat"].ToString();
                bang.P_BO_COT(ref b_dt_ma_kh_tam, new[] {"ten_tat"});
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode =
                    AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode =
                    Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }

            else
            {
                bang.P_BO_COT(ref b_dt_ma_kh_tam, new[]
                {
                    "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt",
                    "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng",
                    "dchi_dng", "dthoai_dng",
                    "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email",
                    "mat_khau", "bhoat_dong"
                });
            }

            // dr_kh_cu and dr_kh share the same filtered table.
            dr_kh_cu.DataSource = b_dt_ma_kh_tam;
            dr_kh.DataSource = b_dt_ma_kh_tam;
            dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 300;

            // dr_cbo gets a copy of se.b_dt_cbo with "ten" passed to P_BO_COT, so the source table
            // is not altered.
            var bdl = se.b_dt_cbo.Copy();
            bang.P_BO_COT(ref bdl, new[] {"ten"});
            dr_cbo.DataSource = bdl;

            // Branch 380 renames the phong column header to "N.nhận" and ticks phong.
            if (ansd.ma_dvi == "380")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Header.Caption = "N.nhận";
                phong.Checked = true;
            }

            // Branches 640, 170 and 171 lock VAT on.
            if (ansd.ma_dvi == "640" || ansd.ma_dvi == "170" || ansd.ma_dvi == "171")
            {
                chk_vat.Enabled = false;
                chk_vat.Checked = true;
            }

            object[] so_tieude;
            so_tieude = new object[1];
            so_tieude[0] = "phieu_thu";
            var dt_tieu_de = new DataTable();
            dt_tieu_de = dbsql.Fdt_LKE(so_tieude, "CPN_LOAI_TIEU_DE");
            // mau_in is shown only when CPN_LOAI_TIEU_DE returns two or more templates for
            // "phieu_thu". Item keys are the row indexes "0", "1" and so on, and the labels come
            // from ten.
            if (dt_tieu_de.Rows.Count > 1)
            {
                mau_in.Visible = true;
                mau_in.Items.Clear();
                for (var j = 0; j < dt_tieu_de.Rows.Count; j++)
                    mau_in.Items.Add(j.ToString(), dt_tieu_de.Rows[j]["ten"].ToString());
                mau_in.SelectedIndex = 0;
            }

            // For branches 300, 990 and 620, the entry date can be changed only when the NBO
            // permission answer is "C".
            if (ansd.ma_dvi == "300" || ansd.ma_dvi == "990" || ansd.ma_dvi == "620")
            {
                var nbo = lenh.FQL_HOI_Q("CPN", "NBO", "Q");
                if (nbo != "C") ngay_nh.Enabled = false;
            }

            // The payment-type list has a single column, ma, used both as the shown text and as
            // the value. It holds T, C and P, plus N for branches 150, 683, 640, 641 and 642.
            var dt_thanh_toan = new DataTable();
            dt_thanh_toan.Columns.Add("ma");
            dt_thanh_toan.Rows.Add();
            dt_thanh_toan.Rows.Add();
            dt_thanh_toan.Rows.Add();
            dt_thanh_toan.Rows[0][0] = "T";
            dt_thanh_toan.Rows[1][0] = "C";
            dt_thanh_toan.Rows[2][0] = "P";
            if (ansd.ma_dvi == "150" || ansd.ma_dvi == "683" || ansd.ma_dvi == "640" || ansd.ma_dvi == "641" ||
                ansd.ma_dvi == "642")
            {
                dt_thanh_toan.Rows.Add();
                dt_thanh_toan.Rows[3][0] = "N";
            }

            dr_ttoan.DataSource = dt_thanh_toan;
            dr_ttoan.DisplayMember = "ma";
            dr_ttoan.ValueMember = "ma";
            gr_lke.DisplayLayout.Override.TipStyleCell = TipStyle.Hide;
            // b_xem_cuoc keeps the NTN answer for later use.
            b_xem_cuoc = lenh.FQL_HOI_Q("CPN", "NTN", "X");

            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            // chuoi11 comes from the entry date as it now stands. Any date before 20140915 turns
            // b_nhap_kh off whatever the nhap_kh option says.
            var chuoi11 = chuyen.CNG_SO(ngay_nh.Text);
            if (chuoi11 < 20140915) b_nhap_kh = "K";
            var b_dt_ma_kh1 = se.b_dt_ma_kh.Copy();
            // With b_nhap_kh "C", ten_ctu lists customers from another copy of the customer table,
            // the ma_kh checkbox is hidden and unticked, and the grid's ma_kh column becomes
            // read-only.
            if (b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";
                bang.P_BO_COT(ref b_dt_ma_kh1, new[]
                {
                    "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt",
                    "bang_cuoc",
                    "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng",
                    "dthoai_dng",
                    "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "ten", "mat_khau"
                });
                bang.P_DOI_VTRI(ref b_dt_ma_kh1, "ma", "ten_tat");
                ten_ctu.DataSource = b_dt_ma_kh1;

                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
            }

            // Both tables are loaded into shared members. The second is keyed by the entry date
            // number and the value 2.
            se.b_dt_dv = dbsql.Fdt_LKE(new object[] {1}, "BP_MA_TSC_XEM_CTIET");

            var dt_tu = chuyen.CNG_SO(ngay_nh.Text);
            se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] {dt_tu, 2}, "BP_MA_KGIA_LKE");

            // Each try block places controls over gr_lke's first-row cells. If the grid has no
            // rows or a column is missing, the exception ends only that block, and the controls
            // after the failure in that block keep their designed positions.
            try
            {
                var x_huyen = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                huyen.Left = x_huyen.Left;

                var x_kluong = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong.Left = x_kluong.Left;

                var x_vung_sau = gr_lke.Rows[0].Cells["vung_sau"].GetUIElement().Rect;
                vung_sau.Left = x_vung_sau.Left;

                var x_cod = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                cod.Left = x_cod.Left;
            }
            catch
            {
            }

            try
            {
                var x11 = gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement().Rect;
                cuoc_chinh.Left = x11.Left;

                var x12 = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                cuoc_bs.Left = x12.Left;

                var x13 = gr_lke.Rows[0].Cells["dthu"].GetUIElement().Rect;
                dthu.Left = x13.Left;

                var x14 = gr_lke.Rows[0].Cells["pt_tt"].GetUIElement().Rect;
                pt_tt.Left = x14.Left;

                var xghi_chu = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                ghi_chu.Left = xghi_chu.Left;
            }
            catch
            {
            }

            try
            {
                var x_kluong_qd = gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement().Rect;
                kluong_qd.Left = x_kluong_qd.Left;
            }
            catch
            {
            }

            try
            {
                var x11 = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                tinh.Left = x11.Left;
            }
            catch
            {
            }

            try
            {
                // Only branch 631 shows dchi, aligned with the ten_kh column. For the ADMIN user
                // it also shows the computed left position in a message box.
                if (ansd.ma_dvi == "631")
                {
                    var x14 = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect;
                    dchi.Left = x14.Left;
                    dchi.Visible = true;
                    if (ansd.nsd == "ADMIN") MessageBox.Show(dchi.Left.ToString());
                }
            }
            catch
            {
            }

            try
            {
                var x16 = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
                ng_nhan.Left = x16.Left;
            }
            catch
            {
            }

            // Every branch code in this list sets b_kieu_cty to "740", and any other code leaves
            // it unchanged.
            if (ansd.ma_dvi == "740" || ansd.ma_dvi == "741" || ansd.ma_dvi == "743" || ansd.ma_dvi == "210" ||
                ansd.ma_dvi == "631" | ansd.ma_dvi == "730" || ansd.ma_dvi == "760" || ansd.ma_dvi == "170" ||
                ansd.ma_dvi == "171" || ansd.ma_dvi == "172" || ansd.ma_dvi == "680" || ansd.ma_dvi == "681" ||
                ansd.ma_dvi == "682" ||
                ansd.ma_dvi == "683" || ansd.ma_dvi == "685" || ansd.ma_dvi == "685" || ansd.ma_dvi == "686" ||
                ansd.ma_dvi == "687" ||
                ansd.ma_dvi == "688" || ansd.ma_dvi == "689" || ansd.ma_dvi == "690" || ansd.ma_dvi == "691" ||
                ansd.ma_dvi == "180" ||
                ansd.ma_dvi == "181" || ansd.ma_dvi == "182" || ansd.ma_dvi == "183" || ansd.ma_dvi == "184" ||
                ansd.ma_dvi == "110" ||
                ansd.ma_dvi == "120" || ansd.ma_dvi == "141" || ansd.ma_dvi == "144" || ansd.ma_dvi == "280" ||
                ansd.ma_dvi == "260" ||
                ansd.ma_dvi == "261" || ansd.ma_dvi == "262" || ansd.ma_dvi == "300" || ansd.ma_dvi == "310" ||
                ansd.ma_dvi == "320" ||
                ansd.ma_dvi == "330" || ansd.ma_dvi == "350" || ansd.ma_dvi == "351" || ansd.ma_dvi == "620" ||
                ansd.ma_dvi == "470" ||
                ansd.ma_dvi == "642" || ansd.ma_dvi == "380" || ansd.ma_dvi == "390" || ansd.ma_dvi == "400" ||
                ansd.ma_dvi == "401" ||
                ansd.ma_dvi == "290" || ansd.ma_dvi == "420" || ansd.ma_dvi == "430" || ansd.ma_dvi == "440" ||
                ansd.ma_dvi == "460" ||
                ansd.ma_dvi == "500" || ansd.ma_dvi == "220" || ansd.ma_dvi == "340" || ansd.ma_dvi == "660" ||
                ansd.ma_dvi == "550" ||
                ansd.ma_dvi == "510" || ansd.ma_dvi == "580" || ansd.ma_dvi == "240" || ansd.ma_dvi == "590" ||
                ansd.ma_dvi == "591" ||
                ansd.ma_dvi == "360" || ansd.ma_dvi == "850" || ansd.ma_dvi == "100" || ansd.ma_dvi == "900" ||
                ansd.ma_dvi == "920" ||
                ansd.ma_dvi == "910" || ansd.ma_dvi == "930" || ansd.ma_dvi == "160" || ansd.ma_dvi == "130" ||
                ansd.ma_dvi == "820" ||
                ansd.ma_dvi == "130" || ansd.ma_dvi == "940" || ansd.ma_dvi == "950" || ansd.ma_dvi == "520" ||
                ansd.ma_dvi == "410" ||
                ansd.ma_dvi == "640" || ansd.ma_dvi == "641" || ansd.ma_dvi == "642" || ansd.ma_dvi == "650" ||
                ansd.ma_dvi == "960" ||
                ansd.ma_dvi == "961" || ansd.ma_dvi == "962" || ansd.ma_dvi == "963" || ansd.ma_dvi == "964" ||
                ansd.ma_dvi == "965" || ansd.ma_dvi == "980" || ansd.ma_dvi == "490" || ansd.ma_dvi == "960" ||
                ansd.ma_dvi == "961" || ansd.ma_dvi == "962" ||
                ansd.ma_dvi == "963" || ansd.ma_dvi == "964" || ansd.ma_dvi == "965" || ansd.ma_dvi == "700" ||
                ansd.ma_dvi == "710" || ansd.ma_dvi == "720" || ansd.ma_dvi == "990" || ansd.ma_dvi == "620")
                b_kieu_cty = "740";
            // This check must run after the list above: 210 appears in both, so it ends with
            // "200".
            if (ansd.ma_dvi == "200" || ansd.ma_dvi == "210") b_kieu_cty = "200";
        }
    }
}
