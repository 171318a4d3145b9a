/*
 * Prepares the form when it loads, in a fixed sequence. It first rescales the form, fonts and grid
 * columns to the primary screen. It then fills the lists, either for the document named on the
 * owner form or for today's date. Next it turns controls on or off by branch code (oUser.ma_dvi)
 * and by "C"/"K" setting flags from Cthuvien.lenh.FQL_KTRA, and finally places header input
 * controls over the grid's first-row cells. Cached tables on Cthuvien.se are copied before columns
 * are removed, so trimming never alters the cache. Lookup results such as b_so_id_ctu, b_vat,
 * b_tg, b_nhap_kh and b_kieu_cty are kept in fields.
 */
using System;
using System.Linq;
using System.Data;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300 : Cthuvien.fnhap
    {
        private void giao_dich_Load(object sender, System.EventArgs e)
        {
            so_in.SelectedIndex = 0;
            // The oUser values read here (ma_dvi, kvuc, nsd) drive every branch-specific choice
            // further down.
            Cthuvien.se.se_nsd oUser = Cthuvien.se.Fse_KTRA();
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                // Horizontal scale factor, about Width*1351/1366/1364: a 1366-wide screen gives
                // 1351/1364 ≈ 0.990 and a 1920-wide screen gives ≈ 1.392. The same factor scales
                // fonts and grid column widths below.
                float tl = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width * (System.Single.Parse("1366") - System.Single.Parse("15")) / System.Single.Parse("1366") / System.Single.Parse("1364");
                float tl1 = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 40);
                System.Drawing.SizeF scaleSize = new System.Drawing.SizeF(tl, tl1);
                this.Scale(scaleSize);
                // Only the form's direct child controls are visited, so controls nested inside
                // containers keep their font and column widths.
                foreach (System.Windows.Forms.Control ctr in this.Controls)
                {

                    // Each font becomes Times New Roman at its old point size times tl, so at 1920
                    // width a 9 pt font becomes about 12.5 pt.
                    ctr.Font = new System.Drawing.Font("Times New Roman", ctr.Font.SizeInPoints * tl);
                    if (ctr is Cthuvien.GR_lke)
                    {
                        // Column widths are multiplied by tl and floored, so a 100 px column
                        // becomes 139 px at 1920 width.
                        for (int i = 0; i < (ctr as Cthuvien.GR_lke).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (ctr as Cthuvien.GR_lke).DisplayLayout.Bands[0].Columns[i].Width = Int32.Parse(Math.Floor((double)((ctr as Cthuvien.GR_lke).DisplayLayout.Bands[0].Columns[i].Width * tl)).ToString());
                        }
                    }
                    if (ctr is Infragistics.Win.UltraWinGrid.UltraGrid)
                    {
                        for (int i = 0; i < (ctr as Infragistics.Win.UltraWinGrid.UltraGrid).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (ctr as Infragistics.Win.UltraWinGrid.UltraGrid).DisplayLayout.Bands[0].Columns[i].Width = Int32.Parse(Math.Floor((double)((ctr as Infragistics.Win.UltraWinGrid.UltraGrid).DisplayLayout.Bands[0].Columns[i].Width * tl)).ToString());
                        }
                    }


                }

                // Branch codes 590 and 591 keep the scaled layout as it is. All other branches
                // stretch the main grid and move gr_ctu to its right.
                if (oUser.ma_dvi == "590" || oUser.ma_dvi == "591")
                {
                }
                else
                {
                    if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width >= 1366)
                    {
                        // The grid grows by the width beyond 1366. At 1920 it becomes 1231 + 554 =
                        // 1785 px, and gr_ctu starts at 1787 with a fixed 120 px width.
                        gr_lke.Width = 1231 + System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - 1366;
                        gr_ctu.Left = 1233 + System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - 1366;
                        gr_ctu.Width = 120;
                    }
                }

            }
            else
            {
                // Narrow-screen path: the form is sized through P_KTHUOC against a 1364x646 base,
                // and the grid is then shrunk only if it still overflows the screen.
                float tl = System.Single.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351 / 1366 / 1364;
                float tl1 = System.Single.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height.ToString()) * 8 / 10 / 646;
                Cthuvien.form.P_KTHUOC(this, 1364, 646);
                if (gr_lke.Width > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    // The grid width is set to about 1142 * screenWidth / 1280. For a 1280 screen
                    // and a 1300 px grid, tl = 1142/1280*1280/1300 ≈ 0.878, which gives 1142 px,
                    // and gr_ctu starts 5 px past it.
                    tl = System.Single.Parse("1142") / System.Single.Parse("1280.000") * System.Single.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString()) / System.Single.Parse(gr_lke.Width.ToString());
                    gr_lke.Width = Int32.Parse(Math.Floor((double)(gr_lke.Width * tl)).ToString());
                    gr_ctu.Left = gr_lke.Width + 5;
                }
            }
            so_hieu.Left = gr_ctu.Left;
            // This label position is later replaced by so_hieu.Left - 30 after the branch checks,
            // so that later value is the one that stays.
            ultraLabel3.Left = gr_ctu.Left - 60;
            Cthuvien.kenh.CHUAN_BI_SO_LIEU_SESSION();
            // Setting flags come back as "C" to turn a feature on. The connection picker and its
            // label appear only then.
            if (Cthuvien.lenh.FQL_KTRA("ket_noi") == "C")
            {
                lbl_knoi.Visible = true;
                knoi.Visible = true;
            }

            // With an owner form, the screen opens an existing document named by the owner's
            // ret_so_ctu text. Without one, it lists documents for today.
            if (this.Owner != null)
            {
                string tim = this.Owner.Controls["ret_so_ctu"].Text;
                Object[] scmd = new object[] { tim };
                // The lookup must return at least one row, because so_id_ctu is read from Rows[0]
                // with no check.
                System.Data.DataTable dtbl = Cthuvien.dbsql.Fdt_LKE(scmd, "CPN_CTU_TEN");
                b_so_id_ctu = dtbl.Rows[0]["so_id_ctu"].ToString();
                System.Data.DataTable ma_bcuoc_lke = Cthuvien.dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                ma_bcuoc.DataSource = ma_bcuoc_lke;
                ma_bcuoc.DisplayMember = "ten";
                ma_bcuoc.ValueMember = "ma";

                System.Data.DataTable ma_knoi_lke = Cthuvien.dbsql.Fdt_LKE("BP_MA_KNOI");
                knoi.DataSource = ma_knoi_lke;
                knoi.DisplayMember = "ten";
                knoi.ValueMember = "ma";

                CHUYEN_HANG(b_so_id_ctu, "0");
                // Each grid row whose so_id equals the owner's value gets its second cell
                // activated and put into edit mode. If several rows match, the last one is left
                // active.
                for (int i = 0; i < gr_lke.Rows.Count; i++)
                {
                    if (gr_lke.Rows[i].Cells["so_id"].Value.ToString() == tim)
                    {
                        gr_lke.Rows[i].Cells[1].Activate();
                        gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                    }
                }

            }
            else
            {
                // In a custom format string "/" is the culture's date separator, so the text may
                // lack "/" and fall to the fixed-position branch below.
                ngay_nh.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
                gio_nh.Text = System.DateTime.Now.ToString("HH:mm");
                int ngay = 0;
                if (ngay_nh.Text.Contains("/"))
                {
                    // The date text becomes an integer day number that is passed to the
                    // CPN_CTU_LKE lookup.
                    ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                }
                else
                {
                    // Reads text shaped ddMMyyyy at positions 0, 2 and 4 and joins year, month and
                    // day into a yyyyMMdd integer.
                    ngay = System.Int32.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                }

                Object[] scmd = new object[] { ngay.ToString() };
                // The returned set is read by position: table 1 fills the rate picker and table 2
                // the connection picker.
                System.Data.DataSet dtset = Cthuvien.dbsql.Fds_LKE(scmd, "CPN_CTU_LKE");
                System.Data.DataTable ma_bcuoc_lke = dtset.Tables[1];
                // A failure while binding or selecting the first entry, for example on an empty
                // table, is ignored and leaves the picker as it was.
                try
                {
                    ma_bcuoc.DataSource = ma_bcuoc_lke;
                    ma_bcuoc.SelectedIndex = 0;
                }
                catch (Exception)
                { }
                try
                {
                    System.Data.DataTable ma_knoi_lke = (System.Data.DataTable)dtset.Tables[2];
                    knoi.DataSource = ma_knoi_lke;
                    knoi.SelectedIndex = 0;
                }
                catch
                {
                }

                P_LKE();
            }
            // The raw flag is kept in b_cuoc_qt_vnd. A "C" shows the tn_qt field and its label.
            b_cuoc_qt_vnd = Cthuvien.lenh.FQL_KTRA("cuoc_qt_vnd");
            if (b_cuoc_qt_vnd == "C")
            {
                tn_qt.Visible = true;
                lbl_den.Visible = true;
            }
            // Branch 190 works without VAT or a currency choice: VAT is unchecked and hidden, and
            // the currency is fixed to "VND" and hidden.
            if (oUser.ma_dvi == "190")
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
                // Under the "khai_thac" setting several header fields are hidden and the remaining
                // ones are packed left to right from gio_nh with fixed gaps of 45, 30, 45, 110 and
                // 45 px.
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C")
                {
                    Single tl_screen = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width * 10 / 1366;
                    lbl_tp.Visible = false;
                    ma_bcuoc.Visible = false;
                    chk_dtac.Visible = false;
                    tui_so.Visible = false;
                    lbl_cso.Visible = false;
                    int distance = Int32.Parse(Math.Floor((double)(45F * tl_screen)).ToString());
                    if (!(tn_qt.Visible))
                    {
                        distance = distance + 100;
                    }

                    lbl_den.Left = gio_nh.Left + 45;
                    tn_qt.Left = lbl_den.Left + 30;
                    lbl_nte.Left = tn_qt.Left + 45;
                    ma_nt.Left = lbl_nte.Left + 110;
                    chk_vat.Left = ma_nt.Left + 45;
                    // When both the VAT box and the currency are hidden, as for branch 190, the
                    // customer label moves up next to gio_nh instead of following chk_vat.
                    if (!(chk_vat.Visible) & !(ma_nt.Visible))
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
            { }
            try
            {
                // Any failure while reading this setting is ignored, so the sender-area controls
                // stay hidden.
                if (Cthuvien.lenh.FQL_KTRA("tu_dvi") == "C")
                {
                    tinh_gui.Visible = true;
                    lbl20.Visible = true;
                }
            }
            catch
            { }
            // The sender area is filled from the user's kvuc whether or not the field is visible.
            tinh_gui.Text = oUser.kvuc;
            // A "K" flag hides the multi-print button.
            if (Cthuvien.lenh.FQL_KTRA("thanh_toan") == "K")
            {
                btn_in_nhieu.Visible = false;
            }
            b_vat = Cthuvien.lenh.FQL_HOI("vat", "1", "", "", "");//tra ve ti le thue vat cua don vi
            b_vat_dv = Cthuvien.lenh.FQL_HOI("vat_dv", "1", "", "", "");//tra ve ti le thue vat cua don vi
            // The exchange rate is kept in b_tg and also shown in ty_gia.
            b_tg = Cthuvien.lenh.FQL_HOI("ty_gia", "1", "", "", "");
            ty_gia.Text = b_tg.ToString();
            System.Data.DataTable dt_nuoc_lke = Cthuvien.dbsql.Fdt_LKE("CPN_NUOC_LKE");
            // Both country pickers are bound to this same DataTable instance.
            Cthuvien.bang.P_DOI_VTRI(ref dt_nuoc_lke, "ma", "ten");
            dr_tinh.DataSource = dt_nuoc_lke;
            dr_tinh.DisplayMember = "ten";
            dr_tinh.ValueMember = "ma";

            dr_den.DataSource = dt_nuoc_lke;

            b_dt_sp = Cthuvien.dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            // The customer list is cached on Cthuvien.se and fetched only when the cache has no
            // rows, so later openings reuse it.
            if (Cthuvien.se.b_dt_ma_kh.Rows.Count < 1)
                Cthuvien.se.b_dt_ma_kh = Cthuvien.dbsql.Fdt_LKE("CPN_MA_KH_DS");

            // The form works on a copy, so the row and column removals below leave the shared
            // cache unchanged.
            System.Data.DataTable dt_ma_kh = Cthuvien.se.b_dt_ma_kh.Copy();
            Cthuvien.bang.P_BO_HANG(ref dt_ma_kh, "loai", "2");
            Cthuvien.bang.P_BO_HANG(ref dt_ma_kh, "loai", "3");
            // Branch 210 shows customers as "code-cmt", for example code K01 with cmt 123 becomes
            // "K01-123". The grid's customer column then suggests on any substring, so typing
            // either part finds the row.
            if (oUser.ma_dvi == "210")
            {

                Cthuvien.bang.P_BO_COT(ref dt_ma_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong" });
                for (int i = 0; i < dt_ma_kh.Rows.Count; i++)
                {
                    dt_ma_kh.Rows[i]["ma"] = dt_ma_kh.Rows[i]["ma"].ToString() + "-" + dt_ma_kh.Rows[i]["cmt"].ToString();
                }
                Cthuvien.bang.P_BO_COT(ref dt_ma_kh, new string[] { "cmt" });
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else if (oUser.ma_dvi == "190")
            {
                Cthuvien.bang.P_BO_COT(ref dt_ma_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong", "cmt", "mo_ta" });
                for (int i = 0; i < dt_ma_kh.Rows.Count; i++)
                {
                    // Branch 190 replaces each code with its short name (ten_tat), and the ten_tat
                    // column is then dropped as a duplicate of ma.
                    dt_ma_kh.Rows[i]["ma"] = dt_ma_kh.Rows[i]["ten_tat"].ToString();
                }
                Cthuvien.bang.P_BO_COT(ref dt_ma_kh, new string[] { "ten_tat" });
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else
            {
                Cthuvien.bang.P_BO_COT(ref dt_ma_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong" });

            }
            // Both customer pickers share one trimmed table, and the second column is widened to
            // 300 px.
            dr_kh_cu.DataSource = dt_ma_kh;
            dr_kh.DataSource = dt_ma_kh;
            dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 300;

            // The staff cache is copied twice. Removing "ten" from the sender list's copy does not
            // affect the delivery-staff picker.
            System.Data.DataTable dt_cbo = Cthuvien.se.b_dt_cbo.Copy();
            dr_nvgn.DataSource = dt_cbo;
            dr_nvgn.DisplayLayout.Bands[0].Columns[1].Width = 300;
            System.Data.DataTable nguoigui = Cthuvien.se.b_dt_cbo.Copy();
            Cthuvien.bang.P_BO_COT(ref nguoigui, new string[] { "ten" });
            dr_cbo.DataSource = nguoigui;
            // Branch 380 renames the grid's phong column header and checks the phong box by
            // default.
            if (oUser.ma_dvi == "380")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Header.Caption = "N.nhận";
                phong.Checked = true;
            }
            // These branches always charge VAT: the box is checked and locked.
            if (oUser.ma_dvi == "640" || oUser.ma_dvi == "170" || oUser.ma_dvi == "171")
            {
                chk_vat.Enabled = false;
                chk_vat.Checked = true;
            }

            Object[] scmd1 = new object[] { "phieu_thu" };
            System.Data.DataTable tdtl = new System.Data.DataTable();
            tdtl = Cthuvien.dbsql.Fdt_LKE(scmd1, "CPN_LOAI_TIEU_DE");
            // The print-layout picker is filled only when more than one title type exists. Item
            // keys are "0", "1" and so on, in row order.
            if (tdtl.Rows.Count > 1)
            {
                mau_in.Visible = true;
                mau_in.Items.Clear();
                for (int i = 0; i < tdtl.Rows.Count; i++)
                {
                    mau_in.Items.Add(i.ToString(), tdtl.Rows[i]["ten"].ToString());
                }
                mau_in.SelectedIndex = 0;
            }
            // Branches 300 and 301 rename items 0, 1 and 3, so the picker must already hold at
            // least four entries.
            if (oUser.ma_dvi == "300" || oUser.ma_dvi == "301")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A5";
                mau_in.Items[1].DisplayText = "A7";
                mau_in.Items[3].DisplayText = "2 bill";
                mau_in.SelectedIndex = 0;
            }
            // For these branches the entry date is locked unless the CPN/NBO permission check
            // returns "C".
            if (oUser.ma_dvi == "300" || oUser.ma_dvi == "990" || oUser.ma_dvi == "301")
            {
                if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    ngay_nh.Enabled = false;
                }
            }
            // Payment codes are built locally as T, C and P. A fourth code N is added only for the
            // listed branches, and each code is both shown and stored.
            System.Data.DataTable ttoan = new System.Data.DataTable();
            ttoan.Columns.Add("ma", typeof(String));
            ttoan.Rows.Add(); ttoan.Rows.Add(); ttoan.Rows.Add();
            ttoan.Rows[0][0] = "T";
            ttoan.Rows[1][0] = "C";
            ttoan.Rows[2][0] = "P";
            if (oUser.ma_dvi == "150" || oUser.ma_dvi == "683" || oUser.ma_dvi == "640" | oUser.ma_dvi == "641" | oUser.ma_dvi == "642")
            {
                ttoan.Rows.Add();
                ttoan.Rows[3][0] = "N";
            }
            dr_ttoan.DataSource = ttoan;
            dr_ttoan.DisplayMember = "ma";
            dr_ttoan.ValueMember = "ma";

            gr_lke.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            b_xem_cuoc = Cthuvien.lenh.FQL_HOI_Q("CPN", "NTN", "X");//xem cuoc ngay truoc
            // The flag is forced to "K" when the entry date's day number falls before a fixed
            // cutoff, whatever the setting says.
            b_nhap_kh = Cthuvien.lenh.FQL_KTRA("nhap_kh");//kg kt trên chi nhánh
            int ngay_gd = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            if (ngay_gd < 20140915) b_nhap_kh = "K";
            System.Data.DataTable ma_cum = Cthuvien.se.b_dt_ma_kh.Copy();
            // When customer entry is on, customers are picked from the ten_ctu list, which is
            // built from another cache copy, and the grid's customer cells become read-only.
            if (b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";

                Cthuvien.bang.P_BO_COT(ref ma_cum, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "ten", "mat_khau" });
                Cthuvien.bang.P_DOI_VTRI(ref ma_cum, "ma", "ten_tat");
                ten_ctu.DataSource = ma_cum;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            }

            // Two reference tables are stored on Cthuvien.se. The second one depends on the entry
            // date read above.
            Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new Object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            int ngay_nh_tinh = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            Cthuvien.se.b_dt_dv_gt = Cthuvien.dbsql.Fdt_LKE(new Object[] { ngay_nh_tinh, 2 }, "BP_MA_KGIA_LKE");
            try
            {
                // Header inputs are moved to sit above matching grid columns, using the left edge
                // of each first-row cell. With no rows or an unrendered cell this throws, and the
                // catch leaves the controls where they were.
                Int32 vitri = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect.Left;
                huyen.Left = vitri;
                Int32 vitc = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect.Left;
                kluong.Left = vitc;
                Int32 vitb = gr_lke.Rows[0].Cells["vung_sau"].GetUIElement().Rect.Left;
                vung_sau.Left = vitb;
                Int32 vit1 = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect.Left;
                cod.Left = vit1;


            }
            catch { }
            try
            {
                Int32 vit2 = gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement().Rect.Left;
                cuoc_chinh.Left = vit2;
                Int32 vit3 = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect.Left;
                cuoc_bs.Left = vit3;
                Int32 vit4 = gr_lke.Rows[0].Cells["dthu"].GetUIElement().Rect.Left;
                dthu.Left = vit4;
                Int32 vit5 = gr_lke.Rows[0].Cells["pt_tt"].GetUIElement().Rect.Left;
                pt_tt.Left = vit5;
                Int32 vit7 = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect.Left;
                ghi_chu.Left = vit7;

            }
            catch { }
            // Separate try blocks keep one missing or hidden column from stopping the alignment of
            // the others.
            try
            {
                Int32 vit5 = gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement().Rect.Left;
                kluong_qd.Left = vit5;
            }
            catch { }
            try
            {
                Int32 vit6 = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect.Left;
                tinh.Left = vit6;
            }
            catch { }
            try
            {
                // Branch 631 shows the address field over the customer-name column. ADMIN users
                // also get a message with its computed left edge.
                if (oUser.ma_dvi == "631")
                {


                    Int32 vit7 = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect.Left;
                    dchi.Left = vit7;
                    dchi.Visible = true;
                    if (oUser.nsd == "ADMIN")
                    {
                        System.Windows.Forms.MessageBox.Show(dchi.Left.ToString());
                    }
                }
            }
            catch { }
            try
            {
                Int32 vit7 = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect.Left;
                ng_nhan.Left = vit7;
            }
            catch { }



            // Every branch in this list gets company style "740", which the existing note ties to
            // the image signature.
            if ((oUser.ma_dvi == "740" || oUser.ma_dvi == "741" || oUser.ma_dvi == "743" || oUser.ma_dvi == "210" || oUser.ma_dvi == "631" | oUser.ma_dvi == "730") || oUser.ma_dvi == "760" || oUser.ma_dvi == "170" || oUser.ma_dvi == "171" || oUser.ma_dvi == "172" || oUser.ma_dvi == "680" || oUser.ma_dvi == "681" || oUser.ma_dvi == "682" || oUser.ma_dvi == "683" || oUser.ma_dvi == "685" || oUser.ma_dvi == "685" || oUser.ma_dvi == "686" || oUser.ma_dvi == "687" || oUser.ma_dvi == "688" || oUser.ma_dvi == "689" || oUser.ma_dvi == "690" || oUser.ma_dvi == "691" || oUser.ma_dvi == "180" || oUser.ma_dvi == "181" || oUser.ma_dvi == "182" || oUser.ma_dvi == "183" || oUser.ma_dvi == "184" || oUser.ma_dvi == "110" || oUser.ma_dvi == "120" || oUser.ma_dvi == "141" || oUser.ma_dvi == "144" || oUser.ma_dvi == "280" || oUser.ma_dvi == "260" || oUser.ma_dvi == "261" || oUser.ma_dvi == "262" || oUser.ma_dvi == "300" || oUser.ma_dvi == "301" || oUser.ma_dvi == "310" || oUser.ma_dvi == "320" || oUser.ma_dvi == "330" || oUser.ma_dvi == "350" || oUser.ma_dvi == "351" || oUser.ma_dvi == "620" || oUser.ma_dvi == "470" || oUser.ma_dvi == "642" || oUser.ma_dvi == "380" || oUser.ma_dvi == "390" || oUser.ma_dvi == "400" || oUser.ma_dvi == "401" || oUser.ma_dvi == "290" || oUser.ma_dvi == "420" || oUser.ma_dvi == "430" || oUser.ma_dvi == "440" || oUser.ma_dvi == "460" || oUser.ma_dvi == "500" || oUser.ma_dvi == "220" || oUser.ma_dvi == "340" || oUser.ma_dvi == "660" || oUser.ma_dvi == "550" || oUser.ma_dvi == "510" || oUser.ma_dvi == "580" || oUser.ma_dvi == "240" || oUser.ma_dvi == "590" || oUser.ma_dvi == "591" || oUser.ma_dvi == "360" || oUser.ma_dvi == "850" || oUser.ma_dvi == "100" || oUser.ma_dvi == "900" || oUser.ma_dvi == "920" || oUser.ma_dvi == "910" || oUser.ma_dvi == "930" || oUser.ma_dvi == "160" || oUser.ma_dvi == "130" || oUser.ma_dvi == "820" || oUser.ma_dvi == "130" || oUser.ma_dvi == "940" || oUser.ma_dvi == "950" || oUser.ma_dvi == "520" || oUser.ma_dvi == "410" || oUser.ma_dvi == "640" || oUser.ma_dvi == "641" || oUser.ma_dvi == "642" || oUser.ma_dvi == "650" || oUser.ma_dvi == "960" || oUser.ma_dvi == "961" || oUser.ma_dvi == "962" || oUser.ma_dvi == "963" || oUser.ma_dvi == "964" || oUser.ma_dvi == "965" || oUser.ma_dvi == "980" || oUser.ma_dvi == "490" || oUser.ma_dvi == "960" || oUser.ma_dvi == "961" || oUser.ma_dvi == "962" || oUser.ma_dvi == "963" || oUser.ma_dvi == "964" || oUser.ma_dvi == "965" || oUser.ma_dvi == "700" || oUser.ma_dvi == "710" || oUser.ma_dvi == "720" || oUser.ma_dvi == "990")
            {
                b_kieu_cty = "740";//thêm chữ ký hình ảnh
            }
            // This runs after the list check, so branch 210, which is in both lists, ends up with
            // "200". Branches in neither list keep the value b_kieu_cty held before loading.
            if (oUser.ma_dvi == "200" || oUser.ma_dvi == "210")
            {
                b_kieu_cty = "200"; //thêm nơi gửi
            }
            try
            {
                // Checked last, so a "C" flag forces "740" over both branch-based choices above.
                if (Cthuvien.lenh.FQL_KTRA("kieu_740") == "C")
                {
                    b_kieu_cty = "740";
                }
            }
            catch { }

        }
    }
}
