/*
 * Prepares the courier shipment entry screen when it loads, driven by the user's branch code from
 * the session and by system settings. It first fits the layout to the primary screen width. It
 * then fills the rate-type and connection lists, either for the shipment named by the owning form
 * or for today's date. Next it binds the country, customer, staff and payment-code lists, labels
 * the print templates per branch and lines up the header editors with the grid's first row. It
 * also loads the service and price tables into shared session fields that other code reads later.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_toancau : fnhap
    {
        /// <summary>
        /// Runs once on form load. Every branch test below reads nsd.ma_dvi, so nsd must be fetched
        /// before anything else uses it.
        /// </summary>
        private void giao_dich_Load(object sender, EventArgs e)
        {
            // Starts the print copy selector on its first item.
            so_in.SelectedIndex = 0;
            // Gets the logged-in user's session record; its ma_dvi (branch code) and kvuc fields
            // drive most of the choices below.
            se.se_nsd nsd = se.Fse_KTRA();
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                // Width factor is width × 1351 / 1366 / 1364: about 0.9905 at 1366 pixels and
                // about 1.392 at 1920 pixels.
                float tyle_rong = (float)((double)((float)Screen.PrimaryScreen.Bounds.Width * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366")) / float.Parse("1364"));
                // Both operands are int, so this is integer division: at a height of 768 it is 768
                // / 728 = 1, and the vertical scale factor stays 1 for common heights.
                float tyle_cao = Screen.PrimaryScreen.Bounds.Height / (Screen.PrimaryScreen.Bounds.Height - 40);
                SizeF factor = new SizeF(tyle_rong, tyle_cao);
                // Scales this form and its child controls by the computed factor before fonts and
                // column widths are adjusted.
                Scale(factor);
                foreach (Control control in base.Controls)
                {
                    // Only direct children of the form get the new Times New Roman font, at the
                    // old point size times the width factor; nested controls are not visited.
                    control.Font = new Font("Times New Roman", control.Font.SizeInPoints * tyle_rong);
                    // Grid column widths in band 0 are multiplied by the width factor and floored,
                    // e.g. 100 × 1.392 becomes 139.
                    if (control is GR_lke)
                    {
                        for (int i = 0; i < (control as GR_lke).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (control as GR_lke).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor((double)((float)(control as GR_lke).DisplayLayout.Bands[0].Columns[i].Width * tyle_rong)).ToString());
                        }
                    }
                    // Controls that are not an UltraGrid go straight to the next control.
                    if (!(control is Infragistics.Win.UltraWinGrid.UltraGrid))
                    {
                        continue;
                    }
                    for (int j = 0; j < (control as Infragistics.Win.UltraWinGrid.UltraGrid).DisplayLayout.Bands[0].Columns.Count; j++)
                    {
                        (control as Infragistics.Win.UltraWinGrid.UltraGrid).DisplayLayout.Bands[0].Columns[j].Width = int.Parse(Math.Floor((double)((float)(control as Infragistics.Win.UltraWinGrid.UltraGrid).DisplayLayout.Bands[0].Columns[j].Width * tyle_rong)).ToString());
                    }
                }
                // For branches other than 590 and 591, the main grid grows by the extra screen
                // width and the voucher grid sits just to its right. At 1920 pixels the main grid
                // is 1785 wide and the voucher grid starts at 1787, leaving a 2-pixel gap.
                if (nsd.ma_dvi != "590" && nsd.ma_dvi != "591" && Screen.PrimaryScreen.Bounds.Width >= 1366)
                {
                    gr_lke.Width = 1231 + Screen.PrimaryScreen.Bounds.Width - 1366;
                    gr_ctu.Left = 1233 + Screen.PrimaryScreen.Bounds.Width - 1366;
                    gr_ctu.Width = 120;
                }
            }
            else
            {
                // Narrow-screen path (under 1366 pixels wide).
                float tyle_rong = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351f / 1366f / 1364f;
                float tyle_cao = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * 8f / 10f / 646f;
                form.P_KTHUOC(this, 1364f, 646f);
                // Shrinks the main grid only when it would not fit within 20 pixels of the screen
                // edge.
                if (gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    // Chosen so that the new grid width is 1142/1280 of the screen width: at 1280
                    // pixels and a 1300-wide grid the factor is 0.8785, giving floor(1300 ×
                    // 0.8785) = 1142.
                    tyle_rong = float.Parse("1142") / float.Parse("1280.000") * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());
                    gr_lke.Width = int.Parse(Math.Floor((double)((float)gr_lke.Width * tyle_rong)).ToString());
                    // Keeps the voucher grid 5 pixels right of the resized main grid.
                    gr_ctu.Left = gr_lke.Width + 5;
                }
            }
            // The voucher number box and its label follow the voucher grid's left edge; the label
            // offset set here is replaced further down.
            so_hieu.Left = gr_ctu.Left;
            ultraLabel3.Left = gr_ctu.Left - 60;
            kenh.CHUAN_BI_SO_LIEU_SESSION();
            // The connection picker and its label show only when the ket_noi setting is "C".
            if (lenh.FQL_KTRA("ket_noi") == "C")
            {
                lbl_knoi.Visible = true;
                knoi.Visible = true;
            }
            // When another form opened this one, it edits that owner's existing voucher. Otherwise
            // it starts a new list for today.
            if (base.Owner != null)
            {
                // Reads the voucher number from the owner's control named ret_so_ctu, so the owner
                // must contain a control with that name.
                string so_ctu = base.Owner.Controls["ret_so_ctu"].Text;
                object[] vPas = new object[1]
                {
                    so_ctu
                };
                DataTable dt_ctu = dbsql.Fdt_LKE(vPas, "CPN_CTU_TEN");
                // Takes the id from the first returned row; an empty result throws here.
                b_so_id_ctu = dt_ctu.Rows[0]["so_id_ctu"].ToString();
                DataTable dt_bcuoc = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                ma_bcuoc.DataSource = dt_bcuoc;
                ma_bcuoc.DisplayMember = "ten";
                ma_bcuoc.ValueMember = "ma";
                DataTable dt_knoi = dbsql.Fdt_LKE("BP_MA_KNOI");
                knoi.DataSource = dt_knoi;
                knoi.DisplayMember = "ten";
                knoi.ValueMember = "ma";
                // Loads the shipments of the looked-up voucher into the main grid before the rows
                // are scanned below.
                CHUYEN_HANG(b_so_id_ctu, "0");
                // Activates the second cell of each row whose so_id equals the owner's voucher
                // number. If several rows match, the last match stays active.
                for (int r = 0; r < gr_lke.Rows.Count; r++)
                {
                    if (gr_lke.Rows[r].Cells["so_id"].Value.ToString() == so_ctu)
                    {
                        gr_lke.Rows[r].Cells[1].Activate();
                        gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ActivateCell);
                    }
                }
            }
            else
            {
                // A new entry defaults the date and time to now.
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                gio_nh.Text = DateTime.Now.ToString("HH:mm");
                int ngay = 0;
                // The date text just set contains "/", so the CNG_SO path is used. The other path
                // rebuilds a year-month-day integer from day-month-year digits with no separators.
                ngay = ((!ngay_nh.Text.Contains("/")) ? int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2)) : chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10)));
                object[] vPas2 = new object[1]
                {
                    ngay.ToString()
                };
                // One stored-procedure call returns a set of tables: table 1 feeds the rate types
                // and table 2 the connections.
                DataSet ds_ctu = dbsql.Fds_LKE(vPas2, "CPN_CTU_LKE");
                DataTable dt_bcuoc = ds_ctu.Tables[1];
                ma_bcuoc.DataSource = dt_bcuoc;
                ma_bcuoc.SelectedIndex = 0;
                // If the second table is absent, the exception is swallowed and the connection
                // picker stays unbound.
                try
                {
                    DataTable dt_knoi = ds_ctu.Tables[2];
                    knoi.DataSource = dt_knoi;
                    knoi.SelectedIndex = 0;
                }
                catch
                {
                }
                // Fills the shipment list for the new entry.
                P_LKE();
            }
            // Kept in a field for later use; "C" also shows the international amount box and its
            // label.
            b_cuoc_qt_vnd = lenh.FQL_KTRA("cuoc_qt_vnd");
            if (b_cuoc_qt_vnd == "C")
            {
                tn_qt.Visible = true;
                lbl_den.Visible = true;
            }
            // Branch 190 works only in VND without VAT, so VAT, its label and the currency box are
            // hidden and the currency is fixed to VND.
            if (nsd.ma_dvi == "190")
            {
                chk_vat.Checked = false;
                chk_vat.Visible = false;
                lbl_nte.Visible = false;
                ma_nt.Text = "VND";
                ma_nt.Visible = false;
            }
            // Replaces the earlier label offset: the label now sits 30 pixels left of the voucher
            // number box.
            ultraLabel3.Left = so_hieu.Left - 30;
            try
            {
                // In khai_thac mode, rate type, partner, bag and related controls are hidden, and
                // the header controls are laid out in a chain to the right of the time box. Each
                // position is computed from the previous one, so the order of these assignments
                // matters.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    // Integer arithmetic before conversion to float: 1366 pixels gives 10, and
                    // 1920 pixels gives 19200 / 1366 = 14.
                    float tyle = Screen.PrimaryScreen.Bounds.Width * 10 / 1366;
                    lbl_tp.Visible = false;
                    ma_bcuoc.Visible = false;
                    chk_dtac.Visible = false;
                    tui_so.Visible = false;
                    lbl_cso.Visible = false;
                    int le_trai = int.Parse(Math.Floor((double)(45f * tyle)).ToString());
                    if (!tn_qt.Visible)
                    {
                        le_trai += 100;
                    }
                    lbl_den.Left = gio_nh.Left + 45;
                    tn_qt.Left = lbl_den.Left + 30;
                    lbl_nte.Left = tn_qt.Left + 45;
                    ma_nt.Left = lbl_nte.Left + 110;
                    chk_vat.Left = ma_nt.Left + 45;
                    // Uses the non-short-circuit &, so both visibility flags are read. When VAT
                    // and currency are both hidden (e.g. branch 190), the voucher name moves up
                    // next to the time box.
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
                // The sending-province box and its label appear only when tu_dvi is "C"; any
                // lookup failure leaves them as designed.
                if (lenh.FQL_KTRA("tu_dvi") == "C")
                {
                    tinh_gui.Visible = true;
                    lbl20.Visible = true;
                }
            }
            catch
            {
            }
            // The sending province defaults to the user's region.
            tinh_gui.Text = nsd.kvuc;
            // Multi-print is hidden when the thanh_toan setting is "K".
            if (lenh.FQL_KTRA("thanh_toan") == "K")
            {
                btn_in_nhieu.Visible = false;
            }
            // VAT rates and the exchange rate are read once into fields for later fee
            // calculations.
            b_vat = lenh.FQL_HOI("vat", "1", "", "", "");
            b_vat_dv = lenh.FQL_HOI("vat_dv", "1", "", "", "");
            b_tg = lenh.FQL_HOI("ty_gia", "1", "", "", "");
            DataTable dt_nuoc = dbsql.Fdt_LKE("CPN_NUOC_LKE");
            // Passes the country table with its ma and ten columns to bang.P_DOI_VTRI before it is
            // bound.
            bang.P_DOI_VTRI(ref dt_nuoc, "ma", "ten");
            dr_tinh.DataSource = dt_nuoc;
            dr_tinh.DisplayMember = "ten";
            dr_tinh.ValueMember = "ma";
            // Origin and destination pickers share one DataTable instance.
            dr_den.DataSource = dt_nuoc;
            b_dt_sp = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            // The session-wide customer table is fetched only when it has no rows, so later opens
            // of the form reuse it.
            if (se.b_dt_ma_kh.Rows.Count < 1)
            {
                se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
            }
            // Works on a copy, so the row and column changes below do not alter the shared session
            // table.
            DataTable dt_kh = se.b_dt_ma_kh.Copy();
            // The copy goes through bang.P_BO_HANG once for loai value 2 and once for loai value
            // 3.
            bang.P_BO_HANG(ref dt_kh, "loai", "2");
            bang.P_BO_HANG(ref dt_kh, "loai", "3");
            // Branch 210 shows the customer code joined to its cmt value, e.g. ma "KH01" with cmt
            // "123" becomes "KH01-123". cmt is kept until the codes are rebuilt and is only
            // dropped afterwards.
            if (nsd.ma_dvi == "210")
            {
                bang.P_BO_COT(ref dt_kh, "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm",
                    "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong",
                    "dien_thoai", "email", "mat_khau", "bhoat_dong");
                for (int r = 0; r < dt_kh.Rows.Count; r++)
                {
                    dt_kh.Rows[r]["ma"] = dt_kh.Rows[r]["ma"].ToString() + "-" + dt_kh.Rows[r]["cmt"].ToString();
                }
                bang.P_BO_COT(ref dt_kh, "cmt");
                // Lets the grid's customer column suggest codes that contain the typed text, not
                // only codes that start with it.
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else if (nsd.ma_dvi == "190")
            {
                bang.P_BO_COT(ref dt_kh, "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm",
                    "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email",
                    "mat_khau", "bhoat_dong", "cmt", "mo_ta");
                for (int r = 0; r < dt_kh.Rows.Count; r++)
                {
                    dt_kh.Rows[r]["ma"] = dt_kh.Rows[r]["ten_tat"].ToString();
                }
                bang.P_BO_COT(ref dt_kh, "ten_tat");
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else
            {
                bang.P_BO_COT(ref dt_kh, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                    "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong",
                    "dien_thoai", "email", "mat_khau", "bhoat_dong");
            }
            // Old-customer and customer dropdowns share the same trimmed table.
            dr_kh_cu.DataSource = dt_kh;
            dr_kh.DataSource = dt_kh;
            dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 300;
            // Staff list is copied from the session table and passed to bang.P_BO_COT with ten
            // before binding.
            DataTable dt_cbo = se.b_dt_cbo.Copy();
            bang.P_BO_COT(ref dt_cbo, "ten");
            dr_cbo.DataSource = dt_cbo;
            // Branch 380 renames the phong column header and ticks the phong option.
            if (nsd.ma_dvi == "380")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Header.Caption = "N.nhận";
                phong.Checked = true;
            }
            // These branches always charge VAT: the box is ticked and locked.
            if (nsd.ma_dvi == "640" || nsd.ma_dvi == "170" || nsd.ma_dvi == "171")
            {
                chk_vat.Enabled = false;
                chk_vat.Checked = true;
            }
            if (nsd.ma_dvi == "210")
            {
                mau_in.Items[0].DisplayText = "cpn";
                mau_in.Items[1].DisplayText = "chành";
            }
            if (nsd.ma_dvi == "540")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Invoice";
            }
            // Branch 500 relabels the first three templates, so the list must already hold at
            // least three items, and adds a fourth with value "3".
            if (nsd.ma_dvi == "500")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
                mau_in.Items[2].DisplayText = "A4-KL";
                mau_in.Items.Add("3", "In Cuoc");
            }
            // Branch 650 shows the template picker and selects the first item before relabelling
            // the first two.
            if (nsd.ma_dvi == "650")
            {
                mau_in.Visible = true;
                mau_in.SelectedIndex = 0;
                mau_in.Items[0].DisplayText = "A4-1 bill";
                mau_in.Items[1].DisplayText = "A4-2 bill";
            }
            if (nsd.ma_dvi == "682")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Galaxy";
            }
            // These branches show the template picker with the first template selected.
            if (nsd.ma_dvi == "101" || nsd.ma_dvi == "210" || nsd.ma_dvi == "540" || nsd.ma_dvi == "682" || nsd.ma_dvi == "500" || nsd.ma_dvi == "220")
            {
                mau_in.Visible = true;
                mau_in.SelectedIndex = 0;
            }
            if (nsd.ma_dvi == "300")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A5";
                mau_in.Items[1].DisplayText = "A7";
                mau_in.SelectedIndex = 0;
            }
            if (nsd.ma_dvi == "631")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "Giao hàng";
                mau_in.Items[2].DisplayText = "Giao hàng 2";
                mau_in.SelectedIndex = 0;
            }
            if (nsd.ma_dvi == "220")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "Bill đủ";
                mau_in.Items[1].DisplayText = "Bill trắng";
                mau_in.SelectedIndex = 0;
            }
            // For branch 300 the entry date is locked unless the CPN/NBO/Q permission returns "C".
            if (nsd.ma_dvi == "300" && lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
            {
                ngay_nh.Enabled = false;
            }
            // Payment codes T, C and P are offered to every branch. The listed branches also get
            // N, so the row count is 3 or 4.
            DataTable dt_ttoan = new DataTable();
            dt_ttoan.Columns.Add("ma", typeof(string));
            dt_ttoan.Rows.Add();
            dt_ttoan.Rows.Add();
            dt_ttoan.Rows.Add();
            dt_ttoan.Rows[0][0] = "T";
            dt_ttoan.Rows[1][0] = "C";
            dt_ttoan.Rows[2][0] = "P";
            if (nsd.ma_dvi == "150" || nsd.ma_dvi == "683" || nsd.ma_dvi == "640" || nsd.ma_dvi == "641" || nsd.ma_dvi == "642")
            {
                dt_ttoan.Rows.Add();
                dt_ttoan.Rows[3][0] = "N";
            }
            dr_ttoan.DataSource = dt_ttoan;
            dr_ttoan.DisplayMember = "ma";
            dr_ttoan.ValueMember = "ma";
            gr_lke.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            // The fee-viewing permission is kept for later use.
            b_xem_cuoc = lenh.FQL_HOI_Q("CPN", "NTN", "X");
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            // Customer entry mode is forced off ("K") when the date in ngay_nh is before the
            // cut-off number in the code, whatever the nhap_kh setting says.
            int ngay_so = chuyen.CNG_SO(ngay_nh.Text);
            if (ngay_so < 20140915)
            {
                b_nhap_kh = "K";
            }
            DataTable dt_kh_ct = se.b_dt_ma_kh.Copy();
            // In customer entry mode the voucher-name box becomes a customer picker built from its
            // own trimmed copy. The grid's customer code column is made read-only and its checkbox
            // hidden and cleared.
            if (b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";
                bang.P_BO_COT(ref dt_kh_ct, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                    "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "ten", "mat_khau");
                bang.P_DOI_VTRI(ref dt_kh_ct, "ma", "ten_tat");
                ten_ctu.DataSource = dt_kh_ct;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            }
            // Loads service data into a shared session field with argument 1.
            se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            int so_ngay = chuyen.CNG_SO(ngay_nh.Text);
            // Loads the price table for the entry date into a shared session field, passing 2 as
            // the second argument.
            se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { so_ngay, 2 }, "BP_MA_KGIA_LKE");
            // Aligns the header editors with their columns in the grid's first row. With no rows,
            // Rows[0] throws and the editors keep their designer positions. Each try block covers
            // one group, so a failure skips only the rest of that group; e.g. a failure at huyen
            // also leaves kluong, vung_sau and cod where they were.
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
            try
            {
                // Only branch 631 shows the address box, aligned to the customer name column. An
                // ADMIN user also sees the computed left position in a message box.
                if (nsd.ma_dvi == "631")
                {
                    Rectangle rect12 = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect;
                    dchi.Left = rect12.Left;
                    dchi.Visible = true;
                    if (nsd.nsd == "ADMIN")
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
            // Every branch in this list gets company type "740".
            if (nsd.ma_dvi == "740" ||
                nsd.ma_dvi == "741" ||
                nsd.ma_dvi == "743" ||
                nsd.ma_dvi == "210" ||
                nsd.ma_dvi == "631" || nsd.ma_dvi == "730" ||
                nsd.ma_dvi == "760" ||
                nsd.ma_dvi == "170" ||
                nsd.ma_dvi == "171" ||
                nsd.ma_dvi == "172" ||
                nsd.ma_dvi == "680" ||
                nsd.ma_dvi == "681" ||
                nsd.ma_dvi == "682" ||
                nsd.ma_dvi == "683" ||
                nsd.ma_dvi == "685" ||
                nsd.ma_dvi == "686" ||
                nsd.ma_dvi == "687" ||
                nsd.ma_dvi == "688" ||
                nsd.ma_dvi == "689" ||
                nsd.ma_dvi == "690" ||
                nsd.ma_dvi == "691" ||
                nsd.ma_dvi == "180" ||
                nsd.ma_dvi == "181" ||
                nsd.ma_dvi == "182" ||
                nsd.ma_dvi == "183" ||
                nsd.ma_dvi == "184" ||
                nsd.ma_dvi == "110" ||
                nsd.ma_dvi == "120" ||
                nsd.ma_dvi == "141" ||
                nsd.ma_dvi == "144" ||
                nsd.ma_dvi == "280" ||
                nsd.ma_dvi == "260" ||
                nsd.ma_dvi == "261" ||
                nsd.ma_dvi == "262" ||
                nsd.ma_dvi == "300" ||
                nsd.ma_dvi == "310" || nsd.ma_dvi == "320" ||
                nsd.ma_dvi == "330" ||
                nsd.ma_dvi == "350" ||
                nsd.ma_dvi == "351" ||
                nsd.ma_dvi == "620" ||
                nsd.ma_dvi == "470" ||
                nsd.ma_dvi == "380" ||
                nsd.ma_dvi == "390" ||
                nsd.ma_dvi == "400" ||
                nsd.ma_dvi == "401" ||
                nsd.ma_dvi == "290" ||
                nsd.ma_dvi == "420" ||
                nsd.ma_dvi == "430" ||
                nsd.ma_dvi == "440" ||
                nsd.ma_dvi == "460" ||
                nsd.ma_dvi == "500" ||
                nsd.ma_dvi == "220" ||
                nsd.ma_dvi == "340" ||
                nsd.ma_dvi == "660" ||
                nsd.ma_dvi == "550" ||
                nsd.ma_dvi == "510" ||
                nsd.ma_dvi == "580" ||
                nsd.ma_dvi == "240" ||
                nsd.ma_dvi == "590" ||
                nsd.ma_dvi == "591" ||
                nsd.ma_dvi == "360" || nsd.ma_dvi == "850" ||
                nsd.ma_dvi == "100" ||
                nsd.ma_dvi == "900" ||
                nsd.ma_dvi == "920" ||
                nsd.ma_dvi == "910" ||
                nsd.ma_dvi == "930" ||
                nsd.ma_dvi == "160" ||
                nsd.ma_dvi == "130" ||
                nsd.ma_dvi == "820" ||
                nsd.ma_dvi == "940" ||
                nsd.ma_dvi == "950" ||
                nsd.ma_dvi == "520" ||
                nsd.ma_dvi == "410" ||
                nsd.ma_dvi == "640" ||
                nsd.ma_dvi == "641" ||
                nsd.ma_dvi == "642" ||
                nsd.ma_dvi == "650")
            {
                b_kieu_cty = "740";
            }
            // Runs after the list above, so branch 210, which is in both, ends with "200". A
            // branch in neither list keeps whatever b_kieu_cty already held.
            if (nsd.ma_dvi == "200" || nsd.ma_dvi == "210")
            {
                b_kieu_cty = "200";
            }
        }
    }
}
