/*
 * Prepares a shipment-entry form when it loads, in one long pass whose results the later entry
 * handlers read. It first resizes the form, its fonts and its grid columns from the primary
 * screen's width and height. It then loads the rate and link lists, either for a document handed
 * over by the owner form or for today's date. Next it reads a series of on/off settings through
 * Cthuvien.lenh and branch rules keyed on the user's ma_dvi, filling fields such as b_vat, b_tg,
 * b_nhap_kh and b_dt_in_bill and binding the country, customer, payment and print-template
 * dropdowns. Finally it moves the entry boxes under the matching cells of the first grid row.
 */
#region
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data.OracleClient;
using Cthuvien;
#endregion

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_850 : Cthuvien.fnhap
    {
        private void giao_dich_Load(object sender, EventArgs e)
        {
            // Picks the first copy-count entry so a print can run without the user choosing one.
            so_in.SelectedIndex = 0;
            // The session user record read here supplies ma_dvi, kvuc and nsd for the branch rules
            // further down; it is read once and reused throughout.
            se.se_nsd nsd = se.Fse_KTRA();
            int height = Screen.PrimaryScreen.Bounds.Height;
            int topButton = button2.Location.Y;
            int heightForm = this.Height;
            // Screens 1366 pixels wide or more scale the controls directly; narrower screens hand
            // the resizing to Cthuvien.form.P_KTHUOC below.
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                // Horizontal factor taken from screen width; for a 1920-pixel screen: 1920 × 1351
                // / 1366 / 1364 ≈ 1.392, so a 100-pixel column becomes 139.
                var ratiox = Screen.PrimaryScreen.Bounds.Width * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364");
                var ratioy = Screen.PrimaryScreen.Bounds.Height / float.Parse("595");
                var sizeScaleForm = new SizeF(ratiox, 1);
                // Only the width is scaled, since the height factor passed is 1; the vertical fit
                // is done later by the height arithmetic.
                this.Scale(sizeScaleForm);
                // this.Controls holds only the form's direct children, so controls nested inside
                // panels keep their fonts and column widths.
                foreach (Control ctr in this.Controls)
                {
                    // Every direct child gets Times New Roman at its current point size times
                    // ratiox, replacing its previous font face.
                    ctr.Font = new Font("Times New Roman", ctr.Font.SizeInPoints * ratiox);
                    if (ctr is Cthuvien.GR_lke)
                    {
                        // Column widths of the first band are multiplied by ratiox and rounded
                        // down; other bands are left alone.
                        for (int j = 0; j < ((ctr as Cthuvien.GR_lke).DisplayLayout.Bands[0].Columns.Count); j++)
                        {
                            (ctr as Cthuvien.GR_lke).DisplayLayout.Bands[0].Columns[j].Width = int.Parse(Math.Floor((double)((ctr as Cthuvien.GR_lke).DisplayLayout.Bands[0].Columns[j].Width * ratiox)).ToString());
                        }
                    }
                    if (ctr is UltraGrid)
                    {
                        for (int j = 0; j < ((ctr as UltraGrid).DisplayLayout.Bands[0].Columns.Count); j++)
                        {
                            (ctr as UltraGrid).DisplayLayout.Bands[0].Columns[j].Width = int.Parse(Math.Floor((double)((ctr as UltraGrid).DisplayLayout.Bands[0].Columns[j].Width * ratiox)).ToString());
                        }
                    }
                }
                // If the widened list grid would overrun the screen, both grids are shrunk by one
                // shared factor.
                if (gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    // The factor brings gr_lke to about 1142/1280 of the screen width: for a
                    // 1920-pixel screen and a 2000-pixel grid, 0.892 × 1920 / 2000 ≈ 0.857, giving
                    // about 1713; gr_ctu shrinks by the same factor.
                    ratiox = float.Parse("1142") / float.Parse("1280.000") * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());
                    gr_lke.Width = int.Parse(Math.Floor((double)(gr_lke.Width * ratiox)).ToString());
                    gr_ctu.Width = int.Parse(Math.Floor((double)(gr_ctu.Width * ratiox)).ToString());
                }
            }
            else
            {
                // For a 1280-pixel screen this gives 1280 × 1351 / 1366 / 1364 ≈ 0.928.
                var ratiox = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * (float.Parse("1351")) / float.Parse("1366") / float.Parse("1364");
                var ratioy = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * (float.Parse("8")) / float.Parse("10") / float.Parse("595");
                Cthuvien.form.P_KTHUOC(this, float.Parse("1364"), float.Parse("603"));
                // Same overrun guard as in the wide-screen branch, applied after P_KTHUOC has
                // resized the form.
                if (gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    ratiox = float.Parse("1142") / float.Parse("1280.000") * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());
                    gr_lke.Width = int.Parse(Math.Floor((double)(gr_lke.Width * ratiox)).ToString());
                    gr_ctu.Width = int.Parse(Math.Floor((double)(gr_ctu.Width * ratiox)).ToString());
                }
            }
            // Sizes are read again because the scaling above may have changed the form's height
            // and width.
            height = Screen.PrimaryScreen.Bounds.Height;
            heightForm = this.Height;
            int widthx = Screen.PrimaryScreen.Bounds.Width;
            int widthFrom = this.Width;
            // The form is stretched so its bottom sits 105 pixels (screens under 800 high) or 95
            // pixels above the screen bottom; for a 768-high screen and a 600-high form the new
            // height is 600 + (768 − 600 − 105) = 663.
            if (height < 800)
            {
                this.Height = this.Height + (height - heightForm - 105);
            }
            else
            {
                this.Height = this.Height + (height - heightForm - 95);
            }
            // heightForm still holds the height from before the change above, so both grids grow
            // by the same amount, always computed with 95: in the example, 768 − 600 − 95 = 73
            // pixels.
            gr_lke.Height = gr_lke.Height + (height - heightForm - 95);
            gr_ctu.Height = gr_ctu.Height + (height - heightForm - 95);
            // Keeps the panel 5 pixels below the list grid once the grid has grown.
            panel1.Top = gr_lke.Top + gr_lke.Height + 5;
            // Each band sets the form width to the screen width less a margin; for a 1366-pixel
            // screen the form becomes 1366 − 25 = 1341 wide. The bands' ranges do not overlap, so
            // at most one adjustment is applied.
            if (widthx >= 1920)
            {
                this.Width = this.Width + (widthx - widthFrom - 5);
            }
            if (widthx < 1900 && widthx >= 1600)
            {
                this.Width = this.Width + (widthx - widthFrom - 10);
            }
            if (widthx < 1600 && widthx >= 1360)
            {
                this.Width = this.Width + (widthx - widthFrom - 25);
            }
            if ((widthx < 1360) && (widthx >= 1028))
            {
                this.Width = this.Width + (widthx - widthFrom - 45);
            }
            if ((widthx < 1028))
            {
                this.Width = this.Width + (widthx - widthFrom - 75);
            }
            // Pins the form to the top-left corner of the screen.
            this.Top = 0;
            this.Left = 0;
            // gr_ctu sits 10 pixels right of gr_lke, so_hieu is right-aligned to gr_ctu's right
            // edge, and its label sits 35 pixels to the left of so_hieu.
            gr_ctu.Left = gr_lke.Left + gr_lke.Width + 10;
            so_hieu.Left = gr_ctu.Left + gr_ctu.Width - so_hieu.Width;
            ultraLabel3.Left = so_hieu.Left - 35;

            Cthuvien.kenh.CHUAN_BI_SO_LIEU_SESSION();
            // FQL_KTRA returns "C" for a switched-on setting; here it reveals the link selector
            // and its label.
            if (Cthuvien.lenh.FQL_KTRA("ket_noi") == "C")
            {
                lbl_knoi.Visible = true;
                knoi.Visible = true;
            }
            // With an owner form, the screen opens on the document number typed in the owner's
            // ret_so_ctu control; without one, it opens on today's documents.
            if (this.Owner != null)
            {
                string so_ctu_qtr = this.Owner.Controls["ret_so_ctu"].Text;
                object[] para_ctu = { so_ctu_qtr };
                // Rows[0] is read without a count check, so the lookup must return at least one
                // row for the owner's document number.
                DataTable dt_lke_tl = Cthuvien.dbsql.Fdt_LKE(para_ctu, "CPN_CTU_TEN");
                b_so_id_ctu = dt_lke_tl.Rows[0]["so_id_ctu"].ToString();
                DataTable dt_nlieu = Cthuvien.dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                ma_bcuoc.DataSource = dt_nlieu;
                ma_bcuoc.DisplayMember = "ten";
                ma_bcuoc.ValueMember = "ma";
                DataTable dt_nlieu_qt = Cthuvien.dbsql.Fdt_LKE("BP_MA_KNOI");
                knoi.DataSource = dt_nlieu_qt;
                knoi.DisplayMember = "ten";
                knoi.ValueMember = "ma";
                CHUYEN_HANG(b_so_id_ctu, "0");
                // Every row whose so_id equals the owner's number is activated at its second cell
                // and put into edit mode; when several match, the last one stays active.
                for (int i = 0; i < gr_lke.Rows.Count; i++)
                {
                    if (gr_lke.Rows[i].Cells["so_id"].Value.ToString() == so_ctu_qtr)
                    {
                        gr_lke.Rows[i].Cells[1].Activate();
                        gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                    }
                }
            }
            else
            {
                // In a custom format string "/" is replaced by the current culture's date
                // separator, so the Contains check below depends on the machine's culture.
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                gio_nh.Text = DateTime.Now.ToString("HH:mm");
                int tg = 0;
                if (ngay_nh.Text.Contains("/"))
                {
                    tg = Cthuvien.chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                }
                else
                {
                    // The fallback takes characters 4–7, then 2–3, then 0–1, turning an
                    // eight-character ddMMyyyy text into a yyyyMMdd number.
                    tg = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                }
                object[] args00 = { tg.ToString() };
                // CPN_CTU_LKE returns several tables for the date; table 1 feeds the rate list and
                // table 2, when present, the link list.
                DataSet da_ctu = Cthuvien.dbsql.Fds_LKE(args00, "CPN_CTU_LKE");
                DataTable dt_nlieu = da_ctu.Tables[1];
                ma_bcuoc.DataSource = dt_nlieu;
                ma_bcuoc.SelectedIndex = 0;
                // If the dataset has no table 2, the exception is swallowed and knoi stays
                // unbound.
                try
                {
                    DataTable dt_nlieu_qt = da_ctu.Tables[2];
                    knoi.DataSource = dt_nlieu_qt;
                    knoi.SelectedIndex = 0;
                }
                catch
                {
                }
                // P_LKE runs only after both lists are bound.
                P_LKE();
            }

            // b_kieu_cty is set only when the kieu_560 setting is on; otherwise it keeps its prior
            // value.
            if (Cthuvien.lenh.FQL_KTRA("kieu_560") == "C")
            {
                b_kieu_cty = "560";
            }

            // A failure while loading the receiver list leaves the label and box visible but
            // empty, and loading continues.
            try
            {
                if (Cthuvien.lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    lbl_gnhan.Visible = true;
                    nguoi_nhan.Visible = true;
                    DataTable dt_nhan = Cthuvien.dbsql.Fdt_LKE("CPN_MA_NSD_XEM");
                    nguoi_nhan.DataSource = dt_nhan;
                    nguoi_nhan.SelectedIndex = 0;
                }
            }
            catch
            {
            }

            // The raw setting value is kept in a field, not just tested, so other members of the
            // class can read it.
            b_cuoc_qt_vnd = Cthuvien.lenh.FQL_KTRA("cuoc_qt_vnd");
            if (b_cuoc_qt_vnd == "C")
            {
                tn_qt.Visible = true;
                lbl_den.Visible = true;
            }

            try
            {
                // With khai_thac on, the rate, partner, bag and related controls are hidden and
                // the currency, VAT and customer controls are shifted left to close the gap.
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C")
                {
                    // Screen width × 10 / 1366 is integer division done before conversion to
                    // float, so a 1920-pixel screen gives 14, not 14.06, and kk becomes 14 × 45 =
                    // 630.
                    float k = Screen.PrimaryScreen.Bounds.Width * 10 / 1366;
                    lbl_tp.Visible = false;
                    ma_bcuoc.Visible = false;
                    chk_dtac.Visible = false;
                    tui_so.Visible = false;
                    lbl_cso.Visible = false;

                    int kk = int.Parse(Math.Floor((double)(k * 45)).ToString());
                    // Without tn_qt the controls are chained by their actual widths plus gaps;
                    // with it, fixed offsets from gio_nh are used instead.
                    if (!tn_qt.Visible)
                    {
                        lbl_nte.Left = gio_nh.Left + gio_nh.Width + 20;
                        ma_nt.Left = lbl_nte.Left + lbl_nte.Width + 5;
                        chk_vat.Left = ma_nt.Left + ma_nt.Width + 20;
                        lbl_ct.Left = chk_vat.Left + chk_vat.Width + 2;
                        ten_ctu.Left = lbl_ct.Left + lbl_ct.Width + 5;
                    }
                    else
                    {
                        lbl_den.Left = gio_nh.Left + 65;
                        tn_qt.Left = lbl_den.Left + 40;
                        lbl_nte.Left = tn_qt.Left + 50;
                        ma_nt.Left = lbl_nte.Left + lbl_nte.Width + 5;
                        chk_vat.Left = ma_nt.Left + 55;
                        lbl_ct.Left = chk_vat.Left + 55;
                        ten_ctu.Left = lbl_ct.Left + 115;
                    }
                }


            }
            catch
            {
            }

            try
            {
                if (Cthuvien.lenh.FQL_KTRA("tu_dvi") == "C")
                {
                    tinh_gui.Visible = true;
                    lbl20.Visible = true;
                }
            }
            catch
            { }


            // The sender area is filled from the user's kvuc even when the tu_dvi setting keeps
            // the box hidden.
            tinh_gui.Text = nsd.kvuc;

            // A "K" value hides the multi-print button; any other value leaves the button as the
            // designer set it.
            if (Cthuvien.lenh.FQL_KTRA("thanh_toan") == "K")
            {
                btn_in_nhieu.Visible = false;
            }

            // The three FQL_HOI results are kept in fields read elsewhere in the class; only the
            // first argument differs between the calls.
            b_vat = Cthuvien.lenh.FQL_HOI("vat", "1", "", "", "");
            b_vat_dv = Cthuvien.lenh.FQL_HOI("vat_dv", "1", "", "", "");
            b_tg = Cthuvien.lenh.FQL_HOI("ty_gia", "1", "", "", "");

            // One country table is bound to both dr_tinh and dr_den, so they share the same rows,
            // and a change made through one is seen by the other.
            DataTable dr_lke = Cthuvien.dbsql.Fdt_LKE("CPN_NUOC_LKE");
            Cthuvien.bang.P_DOI_VTRI(ref dr_lke, "ma", "ten");
            dr_tinh.DataSource = dr_lke;
            dr_tinh.DisplayMember = "ten";
            dr_tinh.ValueMember = "ma";
            dr_den.DataSource = dr_lke;
            b_dt_sp = Cthuvien.dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");

            // The customer list is cached in Cthuvien.se.b_dt_ma_kh and fetched only when it has
            // no rows; a copy is taken before reshaping so the cache keeps its own columns and
            // rows.
            if (Cthuvien.se.b_dt_ma_kh.Rows.Count < 1)
            {
                Cthuvien.se.b_dt_ma_kh = Cthuvien.dbsql.Fdt_LKE("CPN_MA_KH_DS");
            }
            DataTable dtl_makh = Cthuvien.se.b_dt_ma_kh.Copy();
            // P_BO_HANG is applied with loai values 2 and 3 while the loai column is still
            // present, before that column is listed for P_BO_COT.
            Cthuvien.bang.P_BO_HANG(ref dtl_makh, "loai", "2");
            Cthuvien.bang.P_BO_HANG(ref dtl_makh, "loai", "3");
            // For branch 210 cmt stays long enough to be appended to each code, e.g. ma "KH01"
            // with cmt "123" becomes "KH01-123", and only then is it listed for P_BO_COT; other
            // branches list cmt with the rest.
            if (nsd.ma_dvi == "210")
            {
                Cthuvien.bang.P_BO_COT(ref dtl_makh, "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc",
                    "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong","dien_thoai","email","mat_khau");
                for (int i = 0; i < dtl_makh.Rows.Count; i++)
                {
                    dtl_makh.Rows[i]["ma"] = dtl_makh.Rows[i]["ma"].ToString() + "-" + dtl_makh.Rows[i]["cmt"].ToString();
                }
                Cthuvien.bang.P_BO_COT(ref dtl_makh, "cmt");

                // Contains-mode suggestions let the user find a customer by typing any part of the
                // combined code, including the appended cmt.
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else
            {
                Cthuvien.bang.P_BO_COT(ref dtl_makh, "ma_dvi", "dchi", "mst", "so_dt","cmt" ,"ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc",
                    "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau");
            }
            dr_kh_cu.DataSource = dtl_makh;
            
            // The second copy feeds dr_kh with codes extended by the name, e.g. "KH01" + "--" +
            // name; for branch 210 the cmt suffix from above is already part of the code.
            DataTable dt_tl_makh = dtl_makh.Copy();
            Cthuvien.bang.P_BO_COT(ref dt_tl_makh, "bhoat_dong", "mo_ta");
            for (int i = 0; i < dt_tl_makh.Rows.Count; i++)
            {
                dt_tl_makh.Rows[i]["ma"] = dt_tl_makh.Rows[i]["ma"].ToString() + "--" + dt_tl_makh.Rows[i]["ten"].ToString();
            }
            dr_kh.DataSource = dt_tl_makh;
            // Widens the second column of dr_kh to 300 pixels; the column is chosen by position,
            // not by name.
            dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 300;

            // Branch 380 relabels the phong column and ticks its checkbox.
            if (nsd.ma_dvi == "380")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Header.Caption = "N.nhận";
                phong.Checked = true;
            }

            // For these three branches the VAT box is ticked and locked.
            if (nsd.ma_dvi == "640" || nsd.ma_dvi == "170" || nsd.ma_dvi == "171")
            {
                chk_vat.Enabled = false;
                chk_vat.Checked = true;
            }

            // The print-template selector has two designer items whose captions are replaced per
            // branch; branches not named keep the designer captions.
            if (nsd.ma_dvi == "210")
            {
                mau_in.Items[0].DisplayText = "cpn";
                mau_in.Items[1].DisplayText = "chành";
            }
            if (nsd.ma_dvi == "820")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
            }

            if (nsd.ma_dvi == "540")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Invoice";
            }
            if (nsd.ma_dvi == "500")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
            }
            if (nsd.ma_dvi == "682")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Galaxy";
            }

            if (nsd.ma_dvi == "560")
            {
                mau_in.Items[0].DisplayText = "Có KL";
                mau_in.Items[1].DisplayText = "Không KL";
            }
            // Only the branches listed here show the selector; relabelling alone does not make it
            // visible.
            if (nsd.ma_dvi == "101" || nsd.ma_dvi == "210" || nsd.ma_dvi == "540" || nsd.ma_dvi == "682" || nsd.ma_dvi == "500" ||
                nsd.ma_dvi == "820" || nsd.ma_dvi == "560")
            {
                mau_in.Visible = true;
                mau_in.SelectedIndex = 0;
            }


            // Branches 180–184 get this relabel; 185 is shown below with the designer captions.
            if (nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "180" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "Norrodor";
            }

            if (nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183"
                || nsd.ma_dvi == "184" || nsd.ma_dvi == "185")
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
            if (nsd.ma_dvi == "141")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "VP";
                mau_in.Items[1].DisplayText = "HNP";
                mau_in.SelectedIndex = 0;
            }
            if (nsd.ma_dvi == "142")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "VP";
                mau_in.Items[1].DisplayText = "3T";
                mau_in.SelectedIndex = 0;
            }
            object[] paraEvent = { "phieu_thu" };
            DataTable dtIn_tdang = new DataTable();
            dtIn_tdang = Cthuvien.dbsql.Fdt_LKE(paraEvent, "CPN_LOAI_TIEU_DE");
            b_dt_in_bill = dtIn_tdang;
            // When the phieu_thu template lookup returns more than one row, those rows replace all
            // items, overriding every branch caption above, with each row's index as the item key.
            // With zero or one row the branch setup stands, and b_dt_in_bill holds the table
            // either way.
            if (dtIn_tdang.Rows.Count > 1)
            {
                mau_in.Visible = true;
                mau_in.Items.Clear();
                for (int i = 0; i < dtIn_tdang.Rows.Count; i++)
                {
                    mau_in.Items.Add(i.ToString(), dtIn_tdang.Rows[i]["ten"].ToString());
                }
                mau_in.SelectedIndex = 0;
            }

            // For branch 520 the main-charge column and box are locked unless FQL_HOI_Q("CPN",
            // "NBO", "Q") returns "C"; branch 300 applies the same check to the entry date.
            if (nsd.ma_dvi == "520")
            {
                if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Activation.NoEdit;
                    cuoc_chinh.Enabled = false;
                }
            }

            if (nsd.ma_dvi == "300")
            {
                if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    ngay_nh.Enabled = false;
                }
            }

            // Payment codes T, C and P are offered to every branch, and N is added only for
            // branches 150 and 683; the code serves as both display and value.
            DataTable dtt = new DataTable();
            dtt.Columns.Add("ma", typeof(string));
            dtt.Rows.Add();
            dtt.Rows.Add();
            dtt.Rows.Add();
            dtt.Rows[0][0] = "T";
            dtt.Rows[1][0] = "C";
            dtt.Rows[2][0] = "P";
            if (nsd.ma_dvi == "150" || nsd.ma_dvi == "683")
            {
                dtt.Rows.Add();
                dtt.Rows[3][0] = "N";
            }

            dr_ttoan.DataSource = dtt;
            dr_ttoan.DisplayMember = "ma";
            dr_ttoan.ValueMember = "ma";

            gr_lke.DisplayLayout.Override.TipStyleCell = TipStyle.Show;
            // b_xem_cuoc is stored for use elsewhere, and b_nhap_kh starts from the nhap_kh
            // setting.
            b_xem_cuoc = Cthuvien.lenh.FQL_HOI_Q("CPN", "NTN", "X");
            b_nhap_kh = Cthuvien.lenh.FQL_KTRA("nhap_kh");

            // An entry date numerically below the fixed threshold forces b_nhap_kh off, whatever
            // the setting says.
            int timeFormat_nb = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            if (timeFormat_nb < 20140915)
                b_nhap_kh = "K";

            // This copy comes from the cache again, not from dtl_makh, so the loai filtering and
            // code suffixes above do not apply to it.
            DataTable dtl_makh_nb = Cthuvien.se.b_dt_ma_kh.Copy();
            // With b_nhap_kh on, customers are chosen through ten_ctu, so the ma_kh toggle is
            // hidden and unticked and the grid's ma_kh cells can be activated but not edited.
            if (b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";
                bang.P_BO_COT(ref dtl_makh_nb, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh","ten","mat_khau");
                bang.P_DOI_VTRI(ref dtl_makh_nb, "ma", "ten_tat");
                ten_ctu.DataSource = dtl_makh_nb;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.ActivateOnly;
            }

            // Both tables are stored on se, outside this form; the second is loaded for the entry
            // date's numeric form together with the argument 2.
            se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            int intFormat = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            se.b_dt_dv_gt = Cthuvien.dbsql.Fdt_LKE(new object[] { intFormat, 2 }, "BP_MA_KGIA_LKE");

            // Each box is moved to the left edge of the matching cell in the first grid row. If
            // the grid has no rows or a cell has no UI element yet, the exception is swallowed,
            // and that box and the rest of its block keep their designer positions; separate
            // blocks stop one failure from blocking the others.
            try
            {
                Rectangle rec = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                huyen.Left = rec.Left;
                Rectangle reck = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong.Left = reck.Left;
                Rectangle recv = gr_lke.Rows[0].Cells["vung_sau"].GetUIElement().Rect;
                vung_sau.Left = recv.Left;
                Rectangle recg = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                cod.Left = recg.Left;
            }
            catch
            {
            }

            try
            {
                Rectangle rec = gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement().Rect;
                cuoc_chinh.Left = rec.Left;
                Rectangle reck = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                cuoc_bs.Left = reck.Left;
                Rectangle recvx = gr_lke.Rows[0].Cells["dthu"].GetUIElement().Rect;
                dthu.Left = recvx.Left;
                Rectangle recg = gr_lke.Rows[0].Cells["pt_tt"].GetUIElement().Rect;
                pt_tt.Left = recg.Left;
                Rectangle recx = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                ghi_chu.Left = recx.Left;
            }
            catch
            {
            }

            try
            {
                Rectangle rec = gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement().Rect;
                kluong_qd.Left = rec.Left;
            }
            catch
            {
            }

            try
            {
                // Only branch 631 shows dchi, placed under the ten_kh column.
                if (nsd.ma_dvi == "631")
                {
                    Rectangle rec = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect;
                    dchi.Left = rec.Left;
                    dchi.Visible = true;
                    if (nsd.nsd == "ADMIN")
                    {
                        MessageBox.Show(dchi.Left.ToString());
                    }
                }
            }
            catch { }

            // ng_nhan and tinh are aligned the same way, each in its own block so either can fail
            // alone.
            try
            {
                Rectangle rec = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
                ng_nhan.Left = rec.Left;
            }
            catch { }

            try
            {
                Rectangle rec = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                tinh.Left = rec.Left;
            }
            catch { }

        }
    }
}
