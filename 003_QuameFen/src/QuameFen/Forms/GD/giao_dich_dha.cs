/*
 * Sets up the shipment entry form when it loads: it sizes the form to the primary screen, fills
 * the lookup lists and applies per-branch settings. It first scales fonts and grid columns by a
 * width ratio, or narrows the two grids on smaller screens. It then sets the form's height and
 * width from screen-size bands and lines gr_ctu, so_hieu and ultraLabel3 up against gr_lke's final
 * right edge. With an Owner form it opens one existing voucher and puts its matching row into edit
 * mode; without one it starts from the current date and time and lists that day's data. Settings
 * from FQL_KTRA and FQL_HOI, together with the session's ma_dvi, then decide which fields are
 * visible, the print templates, VAT and the dropdown contents, and shared lookup tables are copied
 * from se before they are edited. Last, the header editors are moved over row 0's cells, so the
 * grid must already be filled and laid out.
 */
using Cthuvien;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dha : fnhap
    {
        private void giao_dich_Load(object sender, EventArgs e)
        {
            so_in.SelectedIndex = 0;
            // fse_KTRA holds the session user's data. Its ma_dvi drives the many branch checks
            // below, kvuc fills tinh_gui, and nsd decides whether a message box is shown.
            se.se_nsd fse_KTRA = se.Fse_KTRA();
            int screenHeight = Screen.PrimaryScreen.Bounds.Height;
            int button2Top = button2.Location.Y;
            int height = base.Height;
            int colJ;
            int colI;
            // 0x556 is 1366. At that width and above, the whole form is scaled horizontally.
            // Narrower screens take the else branch, which only narrows the two grids, and only
            // when gr_lke would not fit.
            if (Screen.PrimaryScreen.Bounds.Width >= 0x556)
            {
                // The width ratio is screenWidth × 1360 / 1366 / 1364. A 1366 screen gives
                // 1360/1364 ≈ 0.997, so the form barely changes; a 1920 screen gives about 1.40.
                float widthRatio = Screen.PrimaryScreen.Bounds.Width * float.Parse("1360") / float.Parse("1366") / float.Parse("1364");
                float heightRatio = Screen.PrimaryScreen.Bounds.Height / float.Parse("650");
                SizeF sizeF = new SizeF(widthRatio, 1f);
                // The scale factor has a height of 1, so only horizontal sizes and positions
                // change here. Height is fitted afterwards from the screen height.
                Scale(sizeF);
                // Only direct children of the form get the new font below. Controls inside panels
                // keep their fonts.
                foreach (Control control in Controls)
                {
                    // Each top-level control switches to Times New Roman at its current point size
                    // times the ratio, e.g. 10 pt becomes about 14 pt on a 1920 screen.
                    control.Font = new Font("Times New Roman", (control.Font.SizeInPoints * widthRatio));
                    if (control is GR_lke)
                    {
                        colI = 0;
                        // Band-0 column widths are multiplied by the same ratio and floored to
                        // whole pixels, e.g. 100 px becomes floor(140.15) = 140 on a 1920 screen.
                        while (colI < (control as GR_lke).DisplayLayout.Bands[0].Columns.Count)
                        {
                            (control as GR_lke).DisplayLayout.Bands[0].Columns[colI].Width = int.Parse(Math.Floor(((double)((control as GR_lke).DisplayLayout.Bands[0].Columns[colI].Width * widthRatio))).ToString());
                            colI++;
                        }
                    }
                    if (control is UltraGrid)
                    {
                        colJ = 0;
                        while (colJ < (control as UltraGrid).DisplayLayout.Bands[0].Columns.Count)
                        {
                            (control as UltraGrid).DisplayLayout.Bands[0].Columns[colJ].Width = int.Parse((Math.Floor((double)((control as UltraGrid).DisplayLayout.Bands[0].Columns[colJ].Width * widthRatio))).ToString());
                            colJ++;
                        }
                    }
                }
            }
            else
            {
                float widthRatio2 = ((float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351F) / 1366F) / 1364F;
                float heightRatio2 = ((float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * 8F) / 10F) / 595F;
                // The grids are narrowed only when gr_lke is wider than the screen less 20 px.
                // Otherwise they keep their designed widths.
                if (gr_lke.Width > (Screen.PrimaryScreen.Bounds.Width - 20))
                {
                    // The ratio is (1142/1280) × screenWidth / gr_lke.Width, so gr_lke ends up
                    // about 1142 × screenWidth / 1280 px wide. On a 1280 screen with gr_lke at
                    // 1300 px, the ratio is 1142/1300 ≈ 0.878: gr_lke becomes 1142 px and gr_ctu
                    // shrinks by the same factor.
                    widthRatio2 = ((float.Parse("1142") / float.Parse("1280.000")) * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString())) / float.Parse(gr_lke.Width.ToString());
                    gr_lke.Width = int.Parse(Math.Floor(((double)(gr_lke.Width * widthRatio2))).ToString());
                    gr_ctu.Width = int.Parse(Math.Floor(((double)(gr_ctu.Width * widthRatio2))).ToString());
                }
            }
            // Sizes are read again because the scaling above may have changed the form. height is
            // now the scaled form height, the base for every change below.
            screenHeight = Screen.PrimaryScreen.Bounds.Height;
            height = base.Height;
            int screenWidth = Screen.PrimaryScreen.Bounds.Width;
            int width = base.Width;
            // 0x320 is 800, 0x69 is 105 and 0x5f is 95. The form height ends at the screen height
            // minus 105 when the screen is under 800 px tall, and minus 95 otherwise, e.g. 768
            // gives 663 and 1080 gives 985.
            if (screenHeight < 0x320)
            {
                Height += (screenHeight - height) - 0x69;
            }
            else
            {
                Height += (screenHeight - height) - 0x5f;
            }
            // Both grids grow by the screen-minus-form amount less 95, whichever branch set the
            // form height. panel1 is then placed 5 px below gr_lke.
            gr_lke.Height += (screenHeight - height) - 0x5f;
            gr_ctu.Height += (screenHeight - height) - 0x5f;
            panel1.Top = (gr_lke.Top + gr_lke.Height) + 5;
            // Width bands use 0x780 = 1920, 0x76c = 1900, 0x640 = 1600, 0x550 = 1360 and 0x404 =
            // 1028. The form ends at the screen width minus 5, 10, 15, 45 or 75 px (0x4b), e.g. a
            // 1600 screen gives 1590. Widths from 1900 to 1919 match no band and keep the current
            // form width.
            if (screenWidth >= 0x780)
            {
                Width += (screenWidth - width) - 5;
                // At 1920 px and above, gr_lke also gains 18 px (0x12).
                gr_lke.Width += 0x12;
            }
            if ((screenWidth < 0x76c) && (screenWidth >= 0x640))
            {
                Width += (screenWidth - width) - 10;
            }
            if ((screenWidth < 0x640) && (screenWidth >= 0x550))
            {
                Width += (screenWidth - width) - 15;
            }
            if ((screenWidth < 0x550) && (screenWidth >= 0x404))
            {
                Width += (screenWidth - width) - 45;
            }
            if ((screenWidth < 0x550) && (screenWidth >= 0x404))
            {
                // Between 1028 and 1359 px, gr_lke is set to a fixed 1180 px (0x49c), which
                // replaces any earlier narrowing.
                gr_lke.Width = 0x49c;
            }
            if (screenWidth < 0x404)
            {
                Width += (screenWidth - width) - 0x4b;
            }
            // The form is pinned to the top-left corner. The next three lines place gr_ctu 5 px
            // right of gr_lke, right-align so_hieu with gr_ctu and put ultraLabel3 35 px (0x23)
            // left of so_hieu, so they must run after gr_lke's width is final.
            Top = 0;
            Left = 0;
            gr_ctu.Left = (gr_lke.Left + gr_lke.Width) + 5;
            so_hieu.Left = (gr_ctu.Left + gr_ctu.Width) - so_hieu.Width;
            ultraLabel3.Left = so_hieu.Left - 0x23;
            kenh.CHUAN_BI_SO_LIEU_SESSION();
            // A ket_noi value of "C" shows the connection picker and its label. Otherwise both
            // keep their designed visibility.
            if (lenh.FQL_KTRA("ket_noi") == "C")
            {
                lbl_knoi.Visible = true;
                knoi.Visible = true;
            }
            // With an Owner the form opens on an existing voucher; without one it starts a new
            // entry for today.
            if (Owner != null)
            {
                // Owner must have a control named ret_so_ctu. Its text is both the key for
                // CPN_CTU_TEN and the so_id searched for in the grid. An empty lookup result makes
                // Rows[0] throw.
                string text = Owner.Controls["ret_so_ctu"].Text;
                DataTable dtCtuTen = dbsql.Fdt_LKE(new object[] { text }, "CPN_CTU_TEN");
                b_so_id_ctu = dtCtuTen.Rows[0]["so_id_ctu"].ToString();
                DataTable dtBcuoc = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                ma_bcuoc.DataSource = dtBcuoc;
                ma_bcuoc.DisplayMember = "ten";
                ma_bcuoc.ValueMember = "ma";
                DataTable dtKnoi = dbsql.Fdt_LKE("BP_MA_KNOI");
                knoi.DataSource = dtKnoi;
                knoi.DisplayMember = "ten";
                knoi.ValueMember = "ma";
                // The grid rows searched below are the ones present after CHUYEN_HANG runs with
                // this so_id_ctu.
                CHUYEN_HANG(b_so_id_ctu, "0");
                int rowIndex = 0;
                // Each row whose so_id equals the Owner's text gets its second cell activated and
                // opened for editing. If several rows match, the last one ends up active.
                while (rowIndex < gr_lke.Rows.Count)
                {
                    if (gr_lke.Rows[rowIndex].Cells["so_id"].Value.ToString() == text)
                    {
                        gr_lke.Rows[rowIndex].Cells[1].Activate();
                        gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                    }
                    rowIndex++;
                }
            }
            else
            {
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                gio_nh.Text = DateTime.Now.ToString("HH:mm");
                int ngayLke = 0;
                // The date is turned into a number for the day lookup. Text with slashes goes
                // through CNG_SO on its first 10 characters. Otherwise the text is read as
                // ddMMyyyy and rebuilt from characters 4–7, 2–3 and 0–1, which puts it in year,
                // month, day order.
                if (ngay_nh.Text.Contains("/"))
                {
                    ngayLke = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                }
                else
                {
                    ngayLke = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                }
                // CPN_CTU_LKE returns several tables for that day. Table 1 feeds the service combo
                // and table 2 the connection combo, and each combo selects its first item.
                DataSet dsCtu = dbsql.Fds_LKE(new object[] { ngayLke.ToString() }, "CPN_CTU_LKE");
                DataTable dtBcuocNgay = dsCtu.Tables[1];
                ma_bcuoc.DataSource = dtBcuocNgay;
                ma_bcuoc.SelectedIndex = 0;
                try
                {
                    // If the third table or its first item is missing, the catch leaves knoi as it
                    // was.
                    DataTable dtKnoiNgay = dsCtu.Tables[2];
                    knoi.DataSource = dtKnoiNgay;
                    knoi.SelectedIndex = 0;
                }
                catch { }
                P_LKE();
            }
            // These are branch-style flags. b_kieu_cty becomes 560, and b_kieu_cty_moi becomes 141
            // or 195. When both kieu_141 and kieu_195 are "C", the later check wins and the value
            // is 195.
            if (lenh.FQL_KTRA("kieu_560") == "C")
            {
                b_kieu_cty = "560";
            }
            if (lenh.FQL_KTRA("kieu_141") == "C")
            {
                b_kieu_cty_moi = "141";
            }
            if (lenh.FQL_KTRA("kieu_195") == "C")
            {
                b_kieu_cty_moi = "195";
            }
            try
            {
                // With giao_nhan on, the receiver picker is shown and bound to CPN_MA_NSD_XEM. Any
                // failure here is swallowed and loading continues.
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    lbl_gnhan.Visible = true;
                    nguoi_nhan.Visible = true;
                    DataTable dtNsd = dbsql.Fdt_LKE("CPN_MA_NSD_XEM");
                    nguoi_nhan.DataSource = dtNsd;
                    nguoi_nhan.SelectedIndex = 0;
                }
            }
            catch { }
            // b_cuoc_qt_vnd keeps the raw cuoc_qt_vnd value for later use. "C" also shows tn_qt
            // and lbl_den, and tn_qt's visibility picks the layout used under khai_thac.
            b_cuoc_qt_vnd = lenh.FQL_KTRA("cuoc_qt_vnd");
            if (b_cuoc_qt_vnd == "C")
            {
                tn_qt.Visible = true;
                lbl_den.Visible = true;
            }
            try
            {
                // khai_thac hides lbl_tp, ma_bcuoc, chk_dtac, tui_so and lbl_cso, then moves the
                // currency, VAT and ten_ctu controls left to close the gap.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    // Integer division runs before the float conversion, so a 1920 screen gives
                    // 19200 / 1366 = 14, not 14.06.
                    float tyLe = Screen.PrimaryScreen.Bounds.Width * 10 / 1366;
                    lbl_tp.Visible = false;
                    ma_bcuoc.Visible = false;
                    chk_dtac.Visible = false;
                    tui_so.Visible = false;
                    lbl_cso.Visible = false;
                    int lechTrai = int.Parse(Math.Floor((double)((45 * tyLe))).ToString());
                    // Without tn_qt, each control is placed just after the previous one, using
                    // that control's actual width and starting from gio_nh.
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
                        // With tn_qt, the controls sit at fixed steps: 45 px after gio_nh, then
                        // 35, 55, 110, 55, 50 and 115 px.
                        lbl_den.Left = gio_nh.Left + 0x2d;
                        tn_qt.Left = lbl_den.Left + 0x23;
                        lbl_nte.Left = tn_qt.Left + 0x37;
                        ma_nt.Left = lbl_nte.Left + 110;
                        chk_vat.Left = ma_nt.Left + 0x37;
                        lbl_ct.Left = chk_vat.Left + 50;
                        ten_ctu.Left = lbl_ct.Left + 0x73;
                    }
                }
            }
            catch { }
            try
            {
                // tu_dvi shows the sending-province field. tinh_gui is filled from the session
                // region whether or not it is visible.
                if (lenh.FQL_KTRA("tu_dvi") == "C")
                {
                    tinh_gui.Visible = true;
                    lbl20.Visible = true;
                }
            }
            catch { }
            tinh_gui.Text = fse_KTRA.kvuc;
            // A thanh_toan value of "K" hides the multi-print button.
            if (lenh.FQL_KTRA("thanh_toan") == "K")
            {
                btn_in_nhieu.Visible = false;
            }
            // An entry date whose number is below 20230700 gives a VAT of 10; any later date gives
            // 8. b_vat_dv is then read from the vat_dv setting, so only b_vat keeps this
            // date-based rate.
            if (chuyen.CNG_SO(ngay_nh.Text) < 20230700)
            {
                b_vat = 10.0;
                b_vat_dv = 10.0;
            }
            else
            {
                b_vat = 8.0;
                b_vat_dv = 8.0;
            }
            b_vat_dv = lenh.FQL_HOI("vat_dv", "1", "", "", "");
            // The exchange rate and the kilogram setting are read here too; the kilogram setting
            // is kept as a string.
            b_tg = lenh.FQL_HOI("ty_gia", "1", "", "", "");
            b_kluong_kg = lenh.FQL_HOI("kluong_kg", "1", "", "", "").ToString();
            b_dt_sp = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            // se.b_dt_ma_kh is a shared customer cache. It is filled from CPN_MA_KH_DS only while
            // it has no rows.
            if (se.b_dt_ma_kh.Rows.Count < 1)
            {
                se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
            }
            // DataTable.Copy gives a separate table, so the changes below leave the shared cache
            // untouched. dtKhNhap later copies that cache again.
            DataTable dtKh = se.b_dt_ma_kh.Copy();
            bang.P_BO_HANG(ref dtKh, "loai", "2");
            bang.P_BO_HANG(ref dtKh, "loai", "3");
            // Branch 210 lets users find a customer by code or by cmt. Each ma becomes "ma-cmt",
            // cmt is then passed to P_BO_COT, and the ma_kh grid column suggests every entry that
            // contains the typed text.
            if (fse_KTRA.ma_dvi == "210")
            {
                bang.P_BO_COT(ref dtKh, new string[] { 
                    "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", 
                    "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", 
                    "email", "mat_khau"
                 });
                int idxKh = 0;
                while (idxKh < dtKh.Rows.Count)
                {
                    dtKh.Rows[idxKh]["ma"] = dtKh.Rows[idxKh]["ma"].ToString() + "-" + dtKh.Rows[idxKh]["cmt"].ToString();
                    idxKh++;
                }
                bang.P_BO_COT(ref dtKh, new string[] { "cmt" });
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else if (((fse_KTRA.ma_dvi == "545") || (fse_KTRA.ma_dvi == "546")) || (fse_KTRA.ma_dvi == "547"))
            {
                bang.P_BO_COT(ref dtKh, new string[] { 
                    "ma_dvi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", 
                    "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong", "nhom", "phong", "kt_truong"
                 });
            }
            else
            {
                bang.P_BO_COT(ref dtKh, new string[] { 
                    "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", 
                    "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong", "nhom", "phong", "kt_truong"
                 });
            }
            // For branches 156 and 545–547, each ma becomes "ma-ten dchi", and ma_kh suggests by
            // contained text. A customer can then be picked by typing part of the name or the
            // address.
            if ((((fse_KTRA.ma_dvi == "156") || (fse_KTRA.ma_dvi == "545")) || (fse_KTRA.ma_dvi == "546")) || (fse_KTRA.ma_dvi == "547"))
            {
                int idxKhTen = 0;
                while (idxKhTen < dtKh.Rows.Count)
                {
                    dtKh.Rows[idxKhTen]["ma"] = dtKh.Rows[idxKhTen]["ma"].ToString() + "-" + dtKh.Rows[idxKhTen]["ten"].ToString() + " " + dtKh.Rows[idxKhTen]["dchi"].ToString();
                    idxKhTen++;
                }
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            // Both customer dropdowns are bound to the same trimmed table.
            dr_kh_cu.DataSource = dtKh;
            dr_kh.DataSource = dtKh;
            dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 500;
            // The province list is a copy of se.b_dt_tinh. After P_BO_COT and P_DOI_VTRI, ma_tinh
            // is renamed to ma, and the dropdown both shows and stores that value.
            DataTable dtTinh = se.b_dt_tinh.Copy();
            bang.P_BO_COT(ref dtTinh, new string[] { "ma", "kvuc" });
            bang.P_DOI_VTRI(ref dtTinh, "ma_tinh", "ten");
            bang.P_DOI_TENCOL(ref dtTinh, "ma_tinh", "ma");
            dr_tinh.DisplayMember = "ma";
            dr_tinh.ValueMember = "ma";
            dr_tinh.DataSource = dtTinh;
            // The staff copy gets "ma-ten" codes, so the staff dropdown shows each code with its
            // name while se.b_dt_cbo stays as it was.
            DataTable dtCbo = se.b_dt_cbo.Copy();
            int idxCbo = 0;
            while (idxCbo < dtCbo.Rows.Count)
            {
                dtCbo.Rows[idxCbo]["ma"] = dtCbo.Rows[idxCbo]["ma"].ToString() + "-" + dtCbo.Rows[idxCbo]["ten"].ToString();
                
                idxCbo++;
            }
            dr_nvgn.DataSource = dtCbo;
            dr_nvgn.DisplayLayout.Bands[0].Columns[1].Width = 300;
            // Branch 380 renames the phong column header and turns on the phong check.
            if (fse_KTRA.ma_dvi == "380")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Header.Caption = "N.nhận";
                phong.Checked = true;
            }
            // Branches 640, 170 and 171 force VAT on and lock the check.
            if (((fse_KTRA.ma_dvi == "640") || (fse_KTRA.ma_dvi == "170")) || (fse_KTRA.ma_dvi == "171"))
            {
                chk_vat.Enabled = false;
                chk_vat.Checked = true;
            }
            // These are per-branch captions for the two mau_in templates. Branches 210, 540, 682,
            // 500, 820, 560 and 101 also show the selector with its first item selected; 101 keeps
            // the designed captions.
            if (fse_KTRA.ma_dvi == "210")
            {
                mau_in.Items[0].DisplayText = "cpn";
                mau_in.Items[1].DisplayText = "chành";
            }
            if (fse_KTRA.ma_dvi == "820")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
            }
            if (fse_KTRA.ma_dvi == "540")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Invoice";
            }
            if (fse_KTRA.ma_dvi == "500")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
            }
            if (fse_KTRA.ma_dvi == "682")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Galaxy";
            }
            if (fse_KTRA.ma_dvi == "560")
            {
                mau_in.Items[0].DisplayText = "Có KL";
                mau_in.Items[1].DisplayText = "Không KL";
            }
            if (((((((fse_KTRA.ma_dvi == "101") || (fse_KTRA.ma_dvi == "210")) || (fse_KTRA.ma_dvi == "540")) || (fse_KTRA.ma_dvi == "682")) || (fse_KTRA.ma_dvi == "500")) || (fse_KTRA.ma_dvi == "820")) || (fse_KTRA.ma_dvi == "560"))
            {
                mau_in.Visible = true;
                mau_in.SelectedIndex = 0;
            }
            // Branches 180–184 get their own two captions. Branch 185 only shows the selector,
            // with the designed captions.
            if ((((fse_KTRA.ma_dvi == "181") || (fse_KTRA.ma_dvi == "182")) || (fse_KTRA.ma_dvi == "180")) || ((fse_KTRA.ma_dvi == "183") || (fse_KTRA.ma_dvi == "184")))
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "Norrodor";
            }
            if ((((((fse_KTRA.ma_dvi == "180") || (fse_KTRA.ma_dvi == "181")) || (fse_KTRA.ma_dvi == "182")) || (fse_KTRA.ma_dvi == "183")) || (fse_KTRA.ma_dvi == "184")) || (fse_KTRA.ma_dvi == "185"))
            {
                mau_in.Visible = true;
                mau_in.SelectedIndex = 0;
            }
            // Branches 300, 141, 142 and 780 set their captions, show the selector and select the
            // first item in one step.
            if (fse_KTRA.ma_dvi == "300")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A5";
                mau_in.Items[1].DisplayText = "A7";
                mau_in.SelectedIndex = 0;
            }
            if (fse_KTRA.ma_dvi == "141")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "VP";
                mau_in.Items[1].DisplayText = "HNP";
                mau_in.SelectedIndex = 0;
            }
            if (fse_KTRA.ma_dvi == "142")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "VP";
                mau_in.Items[1].DisplayText = "3T";
                mau_in.SelectedIndex = 0;
            }
            if (fse_KTRA.ma_dvi == "780")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A5";
                mau_in.Items[1].DisplayText = "A4";
                mau_in.SelectedIndex = 0;
            }
            // Receipt titles from CPN_LOAI_TIEU_DE are kept in b_dt_in_bill. With more than one
            // row, they replace all mau_in items, keyed by row index, which overrides the branch
            // captions above. With zero or one row, the branch captions stay.
            object[] thamSoTieuDe = new object[] { "phieu_thu" };
            DataTable dtTieuDe = new DataTable();
            dtTieuDe = dbsql.Fdt_LKE(thamSoTieuDe, "CPN_LOAI_TIEU_DE");
            b_dt_in_bill = dtTieuDe;
            if (dtTieuDe.Rows.Count > 1)
            {
                mau_in.Visible = true;
                mau_in.Items.Clear();
                int idxTieuDe = 0;
                while (idxTieuDe < dtTieuDe.Rows.Count)
                {
                    mau_in.Items.Add(idxTieuDe.ToString(), dtTieuDe.Rows[idxTieuDe]["ten"].ToString());
                    idxTieuDe++;
                }
                mau_in.SelectedIndex = 0;
            }
            // Without the CPN/NBO right "C", branch 520 cannot edit cuoc_chinh in the grid column
            // or in the header editor, and branch 300 cannot change the entry date.
            if (fse_KTRA.ma_dvi == "520")
            {
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Activation.Disabled;
                    cuoc_chinh.Enabled = false;
                }
            }
            if (fse_KTRA.ma_dvi == "300")
            {
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    ngay_nh.Enabled = false;
                }
            }
            // Payment types are built in memory as T, C and P, and branches 150, 683 and 545–547
            // also get N. Rows are added empty and then filled by index, so each row must exist
            // before its value is set.
            DataTable dtTtoan = new DataTable();
            dtTtoan.Columns.Add("ma", typeof(string));
            dtTtoan.Rows.Add(new object[0]);
            dtTtoan.Rows.Add(new object[0]);
            dtTtoan.Rows.Add(new object[0]);
            dtTtoan.Rows[0][0] = "T";
            dtTtoan.Rows[1][0] = "C";
            dtTtoan.Rows[2][0] = "P";
            if (((((fse_KTRA.ma_dvi == "150") || (fse_KTRA.ma_dvi == "683")) || (fse_KTRA.ma_dvi == "545")) || (fse_KTRA.ma_dvi == "546")) || (fse_KTRA.ma_dvi == "547"))
            {
                dtTtoan.Rows.Add(new object[0]);
                dtTtoan.Rows[3][0] = "N";
            }
            dr_ttoan.DataSource = dtTtoan;
            dr_ttoan.DisplayMember = "ma";
            dr_ttoan.ValueMember = "ma";
            gr_lke.DisplayLayout.Override.TipStyleCell = TipStyle.Hide;
            // b_xem_cuoc holds the CPN/NTN "X" right for later checks.
            b_xem_cuoc = lenh.FQL_HOI_Q("CPN", "NTN", "X");
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            // For entry dates whose number is below 20140915, b_nhap_kh is set to "K" whatever the
            // nhap_kh setting says.
            int date = chuyen.CNG_SO(ngay_nh.Text);
            if (date < 20140915)
            {
                b_nhap_kh = "K";
            }
            DataTable dtKhNhap = se.b_dt_ma_kh.Copy();
            // Customer-entry mode renames the header label and binds ten_ctu to a fresh copy of
            // the customer cache. It also hides and clears the ma_kh check and makes the grid's
            // ma_kh column read-only.
            if (b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";
                bang.P_BO_COT(ref dtKhNhap, new string[] { 
                    "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", 
                    "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "ten", "mat_khau"
                 });
                bang.P_DOI_VTRI(ref dtKhNhap, "ma", "ten_tat");
                ten_ctu.DataSource = dtKhNhap;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
            }
            // The service detail and price tables are stored on se. The price lookup is keyed by
            // the entry date number and the value 2.
            se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            int num2 = chuyen.CNG_SO(ngay_nh.Text);
            se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { num2, 2 }, "BP_MA_KGIA_LKE");
            // From here on, the header editors are moved over the matching cells of row 0, which
            // needs a filled, laid-out grid. Each block has its own catch: with no rows, or a
            // missing or undisplayed column, that editor stays at its designed position and the
            // other blocks still run.
            try
            {
                Rectangle rect = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                huyen.Left = rect.Left;
                Rectangle rectangle2 = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong.Left = rectangle2.Left;
            }
            catch { }
            try
            {
                Rectangle rectangle3 = gr_lke.Rows[0].Cells["vung_sau"].GetUIElement().Rect;
                vung_sau.Left = rectangle3.Left;
            }
            catch { }
            try
            {
                Rectangle rectangle4 = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                cod.Left = rectangle4.Left;
            }
            catch { }
            try
            {
                Rectangle rectangle5 = gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement().Rect;
                cuoc_chinh.Left = rectangle5.Left;
                Rectangle rectangle6 = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                cuoc_bs.Left = rectangle6.Left;
                Rectangle rectangle7 = gr_lke.Rows[0].Cells["dthu"].GetUIElement().Rect;
                dthu.Left = rectangle7.Left;
                Rectangle rectangle8 = gr_lke.Rows[0].Cells["pt_tt"].GetUIElement().Rect;
                pt_tt.Left = rectangle8.Left;
                Rectangle rectangle9 = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                ghi_chu.Left = rectangle9.Left;
            }
            catch { }
            try
            {
                Rectangle rectangle10 = gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement().Rect;
                kluong_qd.Left = rectangle10.Left;
            }
            catch { }
            try
            {
                // Branch 631 places dchi over ten_kh and shows it. The ADMIN user also sees the
                // resulting Left value in a message box.
                if (fse_KTRA.ma_dvi == "631")
                {
                    Rectangle rectangle11 = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect;
                    dchi.Left = rectangle11.Left;
                    dchi.Visible = true;
                    if (fse_KTRA.nsd == "ADMIN")
                    {
                        MessageBox.Show(dchi.Left.ToString());
                    }
                }
            }
            catch { }
            try
            {
                Rectangle rectangle12 = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
                ng_nhan.Left = rectangle12.Left;
            }
            catch { }
            try
            {
                Rectangle rectangle13 = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                tinh.Left = rectangle13.Left;
            }
            catch { }
            try
            {
                Rectangle rectangle14 = gr_lke.Rows[0].Cells["dien_thoai"].GetUIElement().Rect;
                dien_thoai.Left = rectangle14.Left;
            }
            catch { }
            // kluong is placed again on its own, so it is still aligned when the earlier block
            // fails on huyen.
            try
            {
                Rectangle rectangle15 = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong.Left = rectangle15.Left;
            }
            catch { }
            // btnchon sits 30 px left of gr_ctu, whose position was set earlier from gr_lke's
            // final width.
            btnchon.Left = gr_ctu.Left - 30;
        }
    }
}
