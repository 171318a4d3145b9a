/*
 * Prepares the transaction entry form when it loads: it stretches the form and its two
 * side-by-side grids to the primary screen, then fills the pickers, lookup tables and flags the
 * rest of the form reads. Which loading path runs depends on whether an owner form exists. With an
 * owner, the document number in the owner's ret_so_ctu control picks one document, which
 * CHUYEN_HANG loads and whose matching grid row is selected. Without one, today's date drives the
 * list query and P_LKE. The user's unit code (se_nsd.ma_dvi) and settings read through
 * lenh.FQL_KTRA and lenh.FQL_HOI decide which controls show, how customer lists are shaped and
 * which value b_kieu_cty ends with.
 */
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_580 : fnhap
    {
        /// <summary>
        /// Sizing runs first and data loading second. Filter controls are aligned to grid cells
        /// only after the loading calls, because that alignment reads the on-screen position of row
        /// 0 of gr_lke.
        /// </summary>
        private void giao_dich_580_Load(object sender, EventArgs e)
        {
            so_in.SelectedIndex = 0;
            // The user record read here is used throughout the method: ma_dvi selects
            // unit-specific behaviour, kvuc fills tinh_gui, and nsd decides whether a position
            // message is shown.
            se.se_nsd se_nsd = se.Fse_KTRA();
            int height = Screen.PrimaryScreen.Bounds.Height;
            int y = button2.Location.Y;
            int height2 = base.Height;
            // Screens at least 1366 wide are scaled in place. Narrower screens go through
            // form.P_KTHUOC with fixed sizes of 1364 by 603.
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                // Horizontal factor is screen width × 1351 / 1366 / 1364. At width 1366 this is
                // 1351/1364 ≈ 0.990, and at 1920 it is about 1.392. The SizeF passed to Scale uses
                // 1 for height, so the form is scaled horizontally only.
                float num = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * (1366f - 15f) / 1366f / 1364f;
                float num2 = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) / 595f;
                SizeF factor = new SizeF(num, 1f);
                Scale(factor);
                // Only the form's direct children are visited, so controls inside nested
                // containers keep their fonts and column widths here. Each visited control gets
                // Times New Roman at its old point size times num: for example, 9 pt at a width of
                // 1920 becomes about 12.5 pt.
                foreach (Control control in base.Controls)
                {
                    control.Font = new Font("Times New Roman", control.Font.SizeInPoints * num);
                    if (control is GR_lke)
                    {
                        // Column widths of the first band are multiplied by num and floored. A
                        // 100-pixel column at a factor of 1.392 becomes 139.
                        for (int i = 0; i < (((GR_lke)control as GR_lke).DisplayLayout.Bands[0].Columns as Infragistics.Shared.DisposableObjectCollectionBase).Count; i++)
                        {
                            ((GR_lke)control).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor((float)(((GR_lke)control).DisplayLayout.Bands[0].Columns[i].Width * num)).ToString());
                        }
                    }
                    if (control is UltraGrid)
                    {
                        for (int j = 0; j < (((UltraGrid)control as UltraGrid).DisplayLayout.Bands[0].Columns as Infragistics.Shared.DisposableObjectCollectionBase).Count; j++)
                        {
                            ((UltraGrid)control).DisplayLayout.Bands[0].Columns[j].Width = int.Parse(Math.Floor((float)(((UltraGrid)control).DisplayLayout.Bands[0].Columns[j].Width * num)).ToString());
                        }
                    }
                }
                // If gr_lke is still wider than the screen less 20 pixels, both grids shrink by
                // one shared ratio: (1142/1280) × screen width / gr_lke width. For a 1366-wide
                // screen and a 1400-pixel grid, the ratio is about 0.8705. gr_lke becomes 1218,
                // and gr_ctu shrinks by the same ratio, so the two keep their proportions.
                if (gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    num = float.Parse("1142") / float.Parse("1280.000") * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());
                    gr_lke.Width = int.Parse(Math.Floor((float)((float)gr_lke.Width * num)).ToString());
                    gr_ctu.Width = int.Parse(Math.Floor((float)((float)gr_ctu.Width * num)).ToString());
                }
            }
            else
            {
                float num3 = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351f / 1366f / 1364f;
                float num4 = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * 8f / 10f / 595f;
                form.P_KTHUOC(this, 1364f, 603f);
                // This is the same overflow shrink as on wide screens, applied after P_KTHUOC has
                // sized the form.
                if (gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    num3 = float.Parse("1142") / float.Parse("1280.000") * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());
                    gr_lke.Width = int.Parse(Math.Floor((float)((float)gr_lke.Width * num3)).ToString());
                    gr_ctu.Width = int.Parse(Math.Floor((float)((float)gr_ctu.Width * num3)).ToString());
                }
            }
            // Sizes are read again because Scale or P_KTHUOC above may have changed the form.
            // height2 and width2 hold the form size before the adjustments below.
            height = Screen.PrimaryScreen.Bounds.Height;
            height2 = base.Height;
            int width = Screen.PrimaryScreen.Bounds.Width;
            int width2 = base.Width;
            // Moves the form's bottom to a fixed margin above the screen bottom. With a 768 screen
            // and a 603 form, 768 − 603 − 105 = 60, so the form becomes 663 high. Screens 800 or
            // taller use a margin of 95 instead.
            if (height < 800)
            {
                base.Height += height - height2 - 105;
            }
            else
            {
                base.Height += height - height2 - 95;
            }
            // Both grids change by an amount computed from the saved form height, 10 or 20 pixels
            // less than the form's change. In the 768 example they grow by 50. The panel is then
            // placed 5 pixels below gr_lke.
            gr_lke.Height += height - height2 - 115;
            gr_ctu.Height += height - height2 - 115;
            panel1.Top = gr_lke.Top + gr_lke.Height + 5;
            // Each width range widens the form to the screen width less a margin, and at widths of
            // 1920 and above both grids are fixed at 748 high. In the other ranges, 100 pixels are
            // taken off both grids. Widths from 1900 to 1919 match no range and leave the form
            // width and grid heights unchanged. Example: at width 1366 with a 1351-wide form, 1366
            // − 1351 − 25 = −10, so the form narrows to 1341.
            if (width >= 1920)
            {
                base.Width += width - width2 - 5;
                gr_lke.Height = 748;
                gr_ctu.Height = 748;
            }
            if (width < 1900 && width >= 1600)
            {
                base.Width += width - width2 - 10;
                gr_ctu.Height -= 100;
                gr_lke.Height -= 100;
            }
            if (width < 1600 && width >= 1360)
            {
                base.Width += width - width2 - 25;
                gr_ctu.Height -= 100;
                gr_lke.Height -= 100;
            }
            if (width < 1360 && width >= 1028)
            {
                base.Width += width - width2 - 45;
                gr_ctu.Height -= 100;
                gr_lke.Height -= 100;
            }
            if (width < 1028)
            {
                base.Width += width - width2 - 75;
                gr_ctu.Height -= 100;
                gr_lke.Height -= 100;
            }
            // Pins the form to the top-left corner and places gr_ctu 10 pixels right of gr_lke.
            // so_hieu is right-aligned with gr_ctu's right edge, with ultraLabel3 35 pixels to its
            // left.
            base.Top = 0;
            base.Left = 0;
            gr_ctu.Left = gr_lke.Left + gr_lke.Width + 10;
            so_hieu.Left = gr_ctu.Left + gr_ctu.Width - so_hieu.Width;
            ultraLabel3.Left = so_hieu.Left - 35;
            kenh.CHUAN_BI_SO_LIEU_SESSION();
            // The connection picker shows when ket_noi is C, but unit 200 hides it regardless,
            // because its check runs second.
            if (lenh.FQL_KTRA("ket_noi") == "C")
            {
                lbl_knoi.Visible = true;
                knoi.Visible = true;
            }
            if (se_nsd.ma_dvi == "200")
            {
                lbl_knoi.Visible = false;
                knoi.Visible = false;
            }
            // With an owner form, the document number is read from the owner's ret_so_ctu control.
            // The indexer returns null when no such control exists, so the owner must contain it.
            if (base.Owner != null)
            {
                string text = base.Owner.Controls["ret_so_ctu"].Text;
                // CPN_CTU_TEN must return at least one row. Its so_id_ctu is kept in b_so_id_ctu
                // and passed to CHUYEN_HANG with "0" as the second argument.
                DataTable dataTable = dbsql.Fdt_LKE(new object[1]
                {
                    text
                }, "CPN_CTU_TEN");
                b_so_id_ctu = dataTable.Rows[0]["so_id_ctu"].ToString();
                DataTable dt_ = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                ma_bcuoc.DataSource = dt_;
                ma_bcuoc.DisplayMember = "ten";
                ma_bcuoc.ValueMember = "ma";
                DataTable dt_2 = dbsql.Fdt_LKE("BP_MA_KNOI");
                knoi.DataSource = dt_2;
                knoi.DisplayMember = "ten";
                knoi.ValueMember = "ma";
                CHUYEN_HANG(b_so_id_ctu, "0");
                // Rows are matched on so_id against the owner's number in text, not against
                // b_so_id_ctu. Each match has its second cell activated and its cell selection
                // toggled.
                for (int i = 0; i < (gr_lke.Rows as Infragistics.Shared.DisposableObjectCollectionBase).Count; i++)
                {
                    if (gr_lke.Rows[i].Cells["so_id"].Value.ToString() == text)
                    {
                        gr_lke.Rows[i].Cells[1].Activate();
                        gr_lke.PerformAction(UltraGridAction.ToggleCellSel);
                    }
                }
            }
            else
            {
                // Without an owner, the entry date and time default to now.
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                gio_nh.Text = DateTime.Now.ToString("HH:mm");
                int num5 = 0;
                // The date text becomes a number for the list query. The / in the format string is
                // the culture's date separator, so the text may not contain a slash. With a slash,
                // chuyen.CNG_SO converts the first 10 characters. Otherwise the text is read as
                // ddMMyyyy and rearranged by substring positions into yyyyMMdd order.
                num5 = ((!ngay_nh.Text.Contains("/")) ? int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2)) : Cthuvien.chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10)));
                DataSet dataSet = dbsql.Fds_LKE(new object[1]
                {
                    num5.ToString()
                }, "CPN_CTU_LKE");
                // CPN_CTU_LKE returns several tables: table 1 feeds ma_bcuoc, and table 2 feeds
                // knoi. Table 2 is read inside a try, so if it is absent the exception is
                // swallowed and knoi keeps its previous source.
                DataTable dt_3 = dataSet.Tables[1];
                ma_bcuoc.DataSource = dt_3;
                ma_bcuoc.SelectedIndex = 0;
                try
                {
                    DataTable dt_4 = dataSet.Tables[2];
                    knoi.DataSource = dt_4;
                    knoi.SelectedIndex = 0;
                }
                catch
                {
                }
                // P_LKE runs last in this branch, after both pickers have their sources.
                P_LKE();
            }
            // The cuoc_qt_vnd setting is kept in b_cuoc_qt_vnd. When it is C, tn_qt and lbl_den
            // are shown.
            b_cuoc_qt_vnd = lenh.FQL_KTRA("cuoc_qt_vnd");
            if (b_cuoc_qt_vnd == "C")
            {
                tn_qt.Visible = true;
                lbl_den.Visible = true;
            }
            // Unit 190 fixes the currency text to VND, clears VAT and hides the VAT and currency
            // controls.
            if (se_nsd.ma_dvi == "190")
            {
                chk_vat.Checked = false;
                chk_vat.Visible = false;
                lbl_nte.Visible = false;
                ma_nt.Text = "VND";
                ma_nt.Visible = false;
            }
            ultraLabel3.Left = so_hieu.Left - 35;
            try
            {
                // When khai_thac is C, the product fields are hidden and the entry-row controls
                // are repacked left to right, each placed from the previous one's Left. num6 uses
                // integer division before the float conversion: at width 1920, 19200/1366 = 14, so
                // num7 is floor(45 × 14) = 630, plus 100 when tn_qt is hidden.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    float num6 = Screen.PrimaryScreen.Bounds.Width * 10 / 1366;
                    lbl_tp.Visible = false;
                    ma_bcuoc.Visible = false;
                    chk_dtac.Visible = false;
                    tui_so.Visible = false;
                    lbl_cso.Visible = false;
                    int num7 = int.Parse(Math.Floor((float)(45f * num6)).ToString());
                    if (!tn_qt.Visible)
                    {
                        num7 += 100;
                    }
                    lbl_den.Left = gio_nh.Left + 65;
                    tn_qt.Left = lbl_den.Left + 40;
                    lbl_nte.Left = tn_qt.Left + 50;
                    ma_nt.Left = lbl_nte.Left + lbl_nte.Width + 5;
                    chk_vat.Left = ma_nt.Left + 55;
                    lbl_ct.Left = chk_vat.Left + 55;
                    ten_ctu.Left = lbl_ct.Left + 115;
                }
            }
            catch
            {
            }
            try
            {
                // tinh_gui and its label are shown only when tu_dvi is C, but tinh_gui is filled
                // from the user's kvuc either way.
                if (lenh.FQL_KTRA("tu_dvi") == "C")
                {
                    tinh_gui.Visible = true;
                    lbl20.Visible = true;
                }
            }
            catch
            {
            }
            tinh_gui.Text = se_nsd.kvuc;
            // A thanh_toan setting of K hides the multi-print button.
            if (lenh.FQL_KTRA("thanh_toan") == "K")
            {
                btn_in_nhieu.Visible = false;
            }
            // Rates and defaults are fetched once into fields (b_vat, b_vat_dv, b_tg,
            // b_kluong_kg), each through FQL_HOI with the same trailing arguments.
            b_vat = lenh.FQL_HOI("vat", "1", "", "", "");
            b_vat_dv = lenh.FQL_HOI("vat_dv", "1", "", "", "");
            b_tg = lenh.FQL_HOI("ty_gia", "1", "", "", "");
            b_kluong_kg = lenh.FQL_HOI("kluong_kg", "1", "", "", "").ToString();
            // One country table backs both dr_tinh and dr_den, so both pickers share the same
            // rows. Only dr_tinh gets its display and value members set here.
            DataTable dataTable2 = dbsql.Fdt_LKE("CPN_NUOC_LKE");
            bang.P_DOI_VTRI(ref dataTable2, "ma", "ten");
            dr_tinh.DataSource = dataTable2;
            dr_tinh.DisplayMember = "ten";
            dr_tinh.ValueMember = "ma";
            dr_den.DataSource = dataTable2;
            b_dt_sp = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            // The shared customer cache on se is loaded only when it is empty. The form then works
            // on a copy, so the row and column removals below leave the shared cache unchanged.
            if (se.b_dt_ma_kh.Rows.Count < 1)
            {
                se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
            }
            DataTable dataTable3 = se.b_dt_ma_kh.Copy();
            bang.P_BO_HANG(ref dataTable3, "loai", "2");
            bang.P_BO_HANG(ref dataTable3, "loai", "3");
            // Each unit shapes the customer copy differently before it is bound. Unit 210 keeps
            // cmt and drops ten_tat. Unit 190 keeps ten_tat and drops cmt and mo_ta. All other
            // units drop both cmt and ten_tat.
            switch (se_nsd.ma_dvi)
            {
                case "210":
                    bang.P_BO_COT(ref dataTable3, new string[31]
                    {
                        "ma_dvi",
                        "dchi",
                        "mst",
                        "so_dt",
                        "ma_nh",
                        "tk_nh",
                        "ck",
                        "ma_ct",
                        "hoahong",
                        "ten_npt",
                        "bang_cuoc",
                        "mabc",
                        "giaonhan",
                        "loai",
                        "nnhan_hcm",
                        "dchi_hcm",
                        "dthoai_hcm",
                        "nnhan_dng",
                        "dchi_dng",
                        "dthoai_dng",
                        "lien_he",
                        "kvuc",
                        "ten_e",
                        "ten_tat",
                        "cong_no",
                        "dchi_lh",
                        "di_dong",
                        "dien_thoai",
                        "email",
                        "mat_khau",
                        "bhoat_dong"
                    });
                    // For unit 210, each code becomes code, dash, cmt: KH01 with cmt 123 gives
                    // KH01-123. cmt is removed afterwards, so the combined code is the only place
                    // it remains, and grid column ma_kh suggests by contains with suggest-append.
                    for (int k = 0; k < dataTable3.Rows.Count; k++)
                    {
                        dataTable3.Rows[k]["ma"] = dataTable3.Rows[k]["ma"].ToString() + "-" + dataTable3.Rows[k]["cmt"].ToString();
                    }
                    bang.P_BO_COT(ref dataTable3, new string[1] { "cmt" });
                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                    break;
                case "190":
                    bang.P_BO_COT(ref dataTable3, new string[32]
                    {
                        "ma_dvi",
                        "dchi",
                        "mst",
                        "so_dt",
                        "ma_nh",
                        "tk_nh",
                        "ck",
                        "ma_ct",
                        "hoahong",
                        "ten_npt",
                        "bang_cuoc",
                        "mabc",
                        "giaonhan",
                        "loai",
                        "nnhan_hcm",
                        "dchi_hcm",
                        "dthoai_hcm",
                        "nnhan_dng",
                        "dchi_dng",
                        "dthoai_dng",
                        "lien_he",
                        "kvuc",
                        "ten_e",
                        "cong_no",
                        "dchi_lh",
                        "di_dong",
                        "dien_thoai",
                        "email",
                        "mat_khau",
                        "bhoat_dong",
                        "cmt",
                        "mo_ta"
                    });
                    // For unit 190, the code column is overwritten with ten_tat, which is then
                    // removed, so the ma position holds the ten_tat values.
                    for (int j = 0; j < dataTable3.Rows.Count; j++)
                    {
                        dataTable3.Rows[j]["ma"] = dataTable3.Rows[j]["ten_tat"].ToString();
                    }
                    bang.P_BO_COT(ref dataTable3, new string[1] { "ten_tat" });
                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                    break;
                default:
                    bang.P_BO_COT(ref dataTable3, new string[32]
                    {
                        "ma_dvi",
                        "dchi",
                        "mst",
                        "so_dt",
                        "cmt",
                        "ma_nh",
                        "tk_nh",
                        "ck",
                        "ma_ct",
                        "hoahong",
                        "ten_npt",
                        "bang_cuoc",
                        "mabc",
                        "giaonhan",
                        "loai",
                        "nnhan_hcm",
                        "dchi_hcm",
                        "dthoai_hcm",
                        "nnhan_dng",
                        "dchi_dng",
                        "dthoai_dng",
                        "lien_he",
                        "kvuc",
                        "ten_e",
                        "ten_tat",
                        "cong_no",
                        "dchi_lh",
                        "di_dong",
                        "dien_thoai",
                        "email",
                        "mat_khau",
                        "bhoat_dong"
                    });
                    break;
            }
            // Both customer pickers share one table, so a change to its rows shows in both.
            dr_kh_cu.DataSource = dataTable3;
            dr_kh.DataSource = dataTable3;
            dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 300;
            // Two separate copies of b_dt_cbo are made. dr_nvgn keeps all columns and a 300-pixel
            // second column, while dr_cbo's copy has ten removed.
            DataTable dataTable4 = se.b_dt_cbo.Copy();
            dr_nvgn.DataSource = dataTable4;
            dr_nvgn.DisplayLayout.Bands[0].Columns[1].Width = 300;
            DataTable dataTable5 = se.b_dt_cbo.Copy();
            bang.P_BO_COT(ref dataTable5, new string[1] { "ten" });
            dr_cbo.DataSource = dataTable5;
            // Unit 380 relabels the phong column and checks phong.
            if (se_nsd.ma_dvi == "380")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Header.Caption = "N.nhận";
                phong.Checked = true;
            }
            // Units 640, 170 and 171 force VAT on and lock the checkbox.
            if (se_nsd.ma_dvi == "640" || se_nsd.ma_dvi == "170" || se_nsd.ma_dvi == "171")
            {
                chk_vat.Enabled = false;
                chk_vat.Checked = true;
            }
            object[] param_ = new object[1]
            {
                "phieu_thu"
            };
            DataTable dataTable6 = new DataTable();
            dataTable6 = dbsql.Fdt_LKE(param_, "CPN_LOAI_TIEU_DE");
            // The print-template picker appears only when CPN_LOAI_TIEU_DE returns more than one
            // phieu_thu row. Items are keyed by their row index as text (0, 1, …), show the ten
            // column, and the first is selected.
            if (dataTable6.Rows.Count > 1)
            {
                mau_in.Visible = true;
                mau_in.Items.Clear();
                for (int i = 0; i < dataTable6.Rows.Count; i++)
                {
                    mau_in.Items.Add(i.ToString(), dataTable6.Rows[i]["ten"].ToString());
                }
                mau_in.SelectedIndex = 0;
            }
            // Unit 300 users for whom FQL_HOI_Q("CPN", "NBO", "Q") is not C cannot change the
            // entry date.
            if (se_nsd.ma_dvi == "300" && lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
            {
                ngay_nh.Enabled = false;
            }
            // Payment choices for dr_ttoan are built in memory: T, C and P for every unit. N is
            // added as a fourth row for units 150, 683, 640, 641 and 642.
            DataTable dataTable7 = new DataTable();
            dataTable7.Columns.Add("ma", typeof(string));
            dataTable7.Rows.Add();
            dataTable7.Rows.Add();
            dataTable7.Rows.Add();
            dataTable7.Rows[0][0] = "T";
            dataTable7.Rows[1][0] = "C";
            dataTable7.Rows[2][0] = "P";
            if (se_nsd.ma_dvi == "150" || se_nsd.ma_dvi == "683" || se_nsd.ma_dvi == "640" || se_nsd.ma_dvi == "641" || se_nsd.ma_dvi == "642")
            {
                dataTable7.Rows.Add();
                dataTable7.Rows[3][0] = "N";
            }
            dr_ttoan.DataSource = dataTable7;
            dr_ttoan.DisplayMember = "ma";
            dr_ttoan.ValueMember = "ma";
            gr_lke.DisplayLayout.Override.TipStyleCell = TipStyle.Show;
            // b_nhap_kh comes from the nhap_kh setting but is forced to K when the entry date
            // number is below a fixed cutoff. For such dates, the block that binds the customer
            // list to ten_ctu is skipped.
            b_xem_cuoc = lenh.FQL_HOI_Q("CPN", "NTN", "X");
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            if (chuyen.CNG_SO(ngay_nh.Text) < 20140915)
            {
                b_nhap_kh = "K";
            }
            DataTable dt = se.b_dt_ma_kh.Copy();
            // In this mode a fresh copy of the cache has many columns removed, including ten, and
            // is bound to ten_ctu. The label text changes, the ma_kh checkbox is hidden and
            // cleared, and ma_kh grid cells can be activated but not edited.
            if (b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";
                bang.P_BO_COT(ref dt, new string[28]
                {
                    "ma_dvi",
                    "dchi",
                    "mst",
                    "so_dt",
                    "cmt",
                    "ma_nh",
                    "tk_nh",
                    "ck",
                    "ma_ct",
                    "hoahong",
                    "ten_npt",
                    "bang_cuoc",
                    "mabc",
                    "giaonhan",
                    "loai",
                    "nnhan_hcm",
                    "dchi_hcm",
                    "dthoai_hcm",
                    "nnhan_dng",
                    "dchi_dng",
                    "dthoai_dng",
                    "lien_he",
                    "kvuc",
                    "ten_e",
                    "cong_no",
                    "dchi_lh",
                    "ten",
                    "mat_khau"
                });
                bang.P_DOI_VTRI(ref dt, "ma", "ten_tat");
                ten_ctu.DataSource = dt;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.ActivateOnly;
            }
            // Session tables on se are refreshed on every load: b_dt_dv with argument 1, and
            // b_dt_dv_gt with the entry date number and 2.
            se.b_dt_dv = dbsql.Fdt_LKE(new object[1] { 1 }, "BP_MA_TSC_XEM_CTIET");
            int num8 = chuyen.CNG_SO(ngay_nh.Text);
            se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[2] { num8, 2 }, "BP_MA_KGIA_LKE");
            // Filter controls above the grid are lined up with the left edges of row 0's cells.
            // Each group has its own try because the grid may have no rows, a column may be
            // missing, or a cell may have no on-screen element. A failure leaves the rest of that
            // group in place, while later groups still run.
            try
            {
                Rectangle rect = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                huyen.Left = rect.Left;
                Rectangle rect2 = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong.Left = rect2.Left;
                Rectangle rect3 = gr_lke.Rows[0].Cells["vung_sau"].GetUIElement().Rect;
                vung_sau.Left = rect3.Left;
                Rectangle rect4 = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                cod.Left = rect4.Left;
            }
            catch
            {
            }
            try
            {
                Rectangle rect5 = gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement().Rect;
                cuoc_chinh.Left = rect5.Left;
                Rectangle rect6 = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                cuoc_bs.Left = rect6.Left;
                Rectangle rect7 = gr_lke.Rows[0].Cells["dthu"].GetUIElement().Rect;
                dthu.Left = rect7.Left;
                Rectangle rect8 = gr_lke.Rows[0].Cells["pt_tt"].GetUIElement().Rect;
                pt_tt.Left = rect8.Left;
                Rectangle rect9 = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                ghi_chu.Left = rect9.Left;
            }
            catch
            {
            }
            try
            {
                Rectangle rect10 = gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement().Rect;
                kluong_qd.Left = rect10.Left;
            }
            catch
            {
            }
            try
            {
                Rectangle rect11 = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                tinh.Left = rect11.Left;
            }
            catch
            {
            }
            // Unit 631 shows dchi aligned with the ten_kh column. For the ADMIN user, the computed
            // position is also shown in a message box.
            try
            {
                if (se_nsd.ma_dvi == "631")
                {
                    Rectangle rect12 = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect;
                    dchi.Left = rect12.Left;
                    dchi.Visible = true;
                    if (se_nsd.nsd == "ADMIN")
                    {
                        MessageBox.Show(dchi.Left.ToString());
                    }
                }
            }
            catch
            {
            }
            try
            {
                Rectangle rect13 = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
                ng_nhan.Left = rect13.Left;
            }
            catch
            {
            }
            // b_kieu_cty is decided in three steps, and their order matters. Listed units get 740,
            // then units 200 and 210 get 200 (210 is also in the first list, so it ends as 200).
            // Finally, a kieu_740 setting of C forces 740 for any unit. Units matching none of
            // these keep whatever b_kieu_cty held before this method ran.
            if (se_nsd.ma_dvi == "740" || se_nsd.ma_dvi == "741" || se_nsd.ma_dvi == "743" || se_nsd.ma_dvi == "210" || se_nsd.ma_dvi == "631" || se_nsd.ma_dvi == "730" || se_nsd.ma_dvi == "760" || se_nsd.ma_dvi == "170" || se_nsd.ma_dvi == "171" || se_nsd.ma_dvi == "172" || se_nsd.ma_dvi == "680" || se_nsd.ma_dvi == "681" || se_nsd.ma_dvi == "682" || se_nsd.ma_dvi == "683" || se_nsd.ma_dvi == "685" || se_nsd.ma_dvi == "685" || se_nsd.ma_dvi == "686" || se_nsd.ma_dvi == "687" || se_nsd.ma_dvi == "688" || se_nsd.ma_dvi == "689" || se_nsd.ma_dvi == "690" || se_nsd.ma_dvi == "691" || se_nsd.ma_dvi == "180" || se_nsd.ma_dvi == "181" || se_nsd.ma_dvi == "182" || se_nsd.ma_dvi == "183" || se_nsd.ma_dvi == "184" || se_nsd.ma_dvi == "110" || se_nsd.ma_dvi == "120" || se_nsd.ma_dvi == "141" || se_nsd.ma_dvi == "144" || se_nsd.ma_dvi == "280" || se_nsd.ma_dvi == "260" || se_nsd.ma_dvi == "261" || se_nsd.ma_dvi == "262" || se_nsd.ma_dvi == "300" || se_nsd.ma_dvi == "310" || se_nsd.ma_dvi == "320" || se_nsd.ma_dvi == "330" || se_nsd.ma_dvi == "350" || se_nsd.ma_dvi == "351" || se_nsd.ma_dvi == "620" || se_nsd.ma_dvi == "470" || se_nsd.ma_dvi == "642" || se_nsd.ma_dvi == "380" || se_nsd.ma_dvi == "390" || se_nsd.ma_dvi == "400" || se_nsd.ma_dvi == "401" || se_nsd.ma_dvi == "290" || se_nsd.ma_dvi == "420" || se_nsd.ma_dvi == "430" || se_nsd.ma_dvi == "440" || se_nsd.ma_dvi == "460" || se_nsd.ma_dvi == "500" || se_nsd.ma_dvi == "220" || se_nsd.ma_dvi == "340" || se_nsd.ma_dvi == "660" || se_nsd.ma_dvi == "550" || se_nsd.ma_dvi == "510" || se_nsd.ma_dvi == "580" || se_nsd.ma_dvi == "240" || se_nsd.ma_dvi == "590" || se_nsd.ma_dvi == "591" || se_nsd.ma_dvi == "360" || se_nsd.ma_dvi == "850" || se_nsd.ma_dvi == "100" || se_nsd.ma_dvi == "900" || se_nsd.ma_dvi == "920" || se_nsd.ma_dvi == "910" || se_nsd.ma_dvi == "930" || se_nsd.ma_dvi == "160" || se_nsd.ma_dvi == "130" || se_nsd.ma_dvi == "820" || se_nsd.ma_dvi == "130" || se_nsd.ma_dvi == "940" || se_nsd.ma_dvi == "950" || se_nsd.ma_dvi == "520" || se_nsd.ma_dvi == "410" || se_nsd.ma_dvi == "640" || se_nsd.ma_dvi == "641" || se_nsd.ma_dvi == "642" || se_nsd.ma_dvi == "650" || se_nsd.ma_dvi == "960" || se_nsd.ma_dvi == "961" || se_nsd.ma_dvi == "962" || se_nsd.ma_dvi == "963" || se_nsd.ma_dvi == "964" || se_nsd.ma_dvi == "965" || se_nsd.ma_dvi == "980" || se_nsd.ma_dvi == "490" || se_nsd.ma_dvi == "491" || se_nsd.ma_dvi == "960" || se_nsd.ma_dvi == "961" || se_nsd.ma_dvi == "962" || se_nsd.ma_dvi == "963" || se_nsd.ma_dvi == "964" || se_nsd.ma_dvi == "965" || se_nsd.ma_dvi == "700" || se_nsd.ma_dvi == "710" || se_nsd.ma_dvi == "720" || se_nsd.ma_dvi == "550" || se_nsd.ma_dvi == "750" || se_nsd.ma_dvi == "751" || se_nsd.ma_dvi == "105" || se_nsd.ma_dvi == "802" || se_nsd.ma_dvi == "803" || se_nsd.ma_dvi == "804" || se_nsd.ma_dvi == "150" || se_nsd.ma_dvi == "460" || se_nsd.ma_dvi == "461")
            {
                b_kieu_cty = "740";
            }
            if (se_nsd.ma_dvi == "200" || se_nsd.ma_dvi == "210")
            {
                b_kieu_cty = "200";
            }
            try
            {
                if (lenh.FQL_KTRA("kieu_740") == "C")
                {
                    b_kieu_cty = "740";
                }
            }
            catch
            {
            }
        }
    }
}
