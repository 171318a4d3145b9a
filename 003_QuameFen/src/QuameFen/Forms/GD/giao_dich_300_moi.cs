/*
 * Sets up the shipment-entry form when it loads, in four stages. First it resizes the form and its
 * grids to the primary screen. Next it fills the combos and grid dropdowns from stored queries and
 * session caches. Then it adjusts visibility, defaults and layout by the session branch code and
 * by feature flags read through FQL_KTRA. Data loading takes one of two paths. If another form
 * owns this one, it loads the record named in the owner's ret_so_ctu box and opens the matching
 * grid row for editing; otherwise it stamps the current date and time and calls P_LKE. Header
 * controls are aligned to the grid's first-row cells only after the grid has been filled. The
 * branch code and a flag also settle b_kieu_cty at the end.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OracleClient;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Cthuvien;
using bill;
using System.Net.Http;
using Cthuvien.dk;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300_moi : Cthuvien.fnhap
    {
        /// <summary>
        /// Runs once on load and its steps depend on their order: the customer-entry check and the
        /// service price lookup read the date held in ngay_nh, and header alignment needs grid rows
        /// to exist.
        /// </summary>
        private void giao_dich_Load(object sender, EventArgs e)
        {
            so_in.SelectedIndex = 0;
            // Session data whose ma_dvi branch code drives most of the per-branch choices below.
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                // The horizontal factor works out to Width × 1351 / (1366 × 1364). At 1366 pixels
                // it is about 0.99 and at 1920 about 1.39. It also scales fonts and grid column
                // widths in the loop below.
                float a = Screen.PrimaryScreen.Bounds.Width * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364");
                float b = Screen.PrimaryScreen.Bounds.Height / (Screen.PrimaryScreen.Bounds.Height - 40);
                System.Drawing.SizeF scale = new System.Drawing.SizeF(a, b);
                this.Scale(scale);
                foreach (Control l in this.Controls)
                {
                    // Every control placed directly on the form gets Times New Roman at its
                    // current size times a, so a 9-point label becomes about 12.5 points at 1920
                    // pixels wide.
                    l.Font = new System.Drawing.Font("Times New Roman", l.Font.SizeInPoints * a);
                    if (l is Cthuvien.GR_lke)
                    {
                        // First-band column widths are scaled by the same factor and floored, so a
                        // 100-pixel column at 1920 wide becomes 139.
                        for (int i = 0; i < (l as Cthuvien.GR_lke).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (l as Cthuvien.GR_lke).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor((double)((l as Cthuvien.GR_lke).DisplayLayout.Bands[0].Columns[i].Width * a)).ToString());
                        }
                    }
                    // Same column scaling for plain UltraGrid controls.
                    if (l is Infragistics.Win.UltraWinGrid.UltraGrid)
                    {
                        for (int i = 0; i < (l as Infragistics.Win.UltraWinGrid.UltraGrid).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (l as Infragistics.Win.UltraWinGrid.UltraGrid).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor((double)((l as Infragistics.Win.UltraWinGrid.UltraGrid).DisplayLayout.Bands[0].Columns[i].Width * a)).ToString());
                        }
                    }
                }
                // Branches 590 and 591 keep the scaled grid positions; every other branch
                // stretches the list grid into the extra width.
                if (se.ma_dvi == "590"|| se.ma_dvi == "591")
                {
                }
                else
                {
                   
                        if (Screen.PrimaryScreen.Bounds.Width >= 1366)
                        {
                            // The list grid grows by the width beyond 1366 and the document grid
                            // sits just right of it at a fixed 120 pixels. At 1920 wide the list
                            // is 1785 and the document grid starts at 1787.
                            gr_lke.Width = 1231 + Screen.PrimaryScreen.Bounds.Width - 1366;
                            gr_ctu.Left = 1233 + Screen.PrimaryScreen.Bounds.Width - 1366;
                            gr_ctu.Width = 120;
                        }

                }
            }
            else
            {
                float a = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351 / 1366 / 1364;
                float b = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * 8 / 10 / 646;
                // Below 1366 pixels the form is sized against a 1364 × 646 reference instead of
                // being scaled.
                Cthuvien.form.P_KTHUOC(this, 1364, 646);
                // If the list grid is still wider than the screen less 20 pixels, it is cut to
                // 1142/1280 of the screen width. At 1280 pixels it becomes 1142 and the document
                // grid moves to 1147.
                if (gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    a = float.Parse("1142") / float.Parse("1280.000") * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());
                    gr_lke.Width = int.Parse(Math.Floor((double)(gr_lke.Width * a)).ToString());
                    gr_ctu.Left = gr_lke.Width + 5;
                }

            }
            // The document number box follows the document grid's final left edge, and its label
            // sits left of that.
            so_hieu.Left = gr_ctu.Left;
            ultraLabel3.Left = gr_ctu.Left - 60;
            Cthuvien.kenh.CHUAN_BI_SO_LIEU_SESSION();
            // Flag value "C" shows the connection selector and its label; any other value leaves
            // them as designed.
            if (Cthuvien.lenh.FQL_KTRA("ket_noi") == "C")
            {
                lbl_knoi.Visible = true;
                knoi.Visible = true;
            }
            // An owner form means this screen shows an existing record. Its document number comes
            // from the owner's ret_so_ctu control, which must exist on that form.
            if (this.Owner != null)
            {
                string a = this.Owner.Controls["ret_so_ctu"].Text;
                object[] BT = { a };
                System.Data.DataTable b =Cthuvien.dbsql.Fdt_LKE(BT,"CPN_CTU_TEN" );
                // The lookup must return a row, because the first row's so_id_ctu is read without
                // a check; it is kept in a field.
                b_so_id_ctu = b.Rows[0]["so_id_ctu"].ToString();
                DataTable mabcu = Cthuvien.dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                ma_bcuoc.DataSource = mabcu;
                ma_bcuoc.DisplayMember = "ten";
                ma_bcuoc.ValueMember = "ma";
                DataTable knoi1 = Cthuvien.dbsql.Fdt_LKE("BP_MA_KNOI");
                knoi.DataSource = knoi1;
                knoi.DisplayMember = "ten";
                knoi.ValueMember = "ma";
                // Loads the record into the grid, which the loop below then searches.
                CHUYEN_HANG(b_so_id_ctu, "0");
                // Every row whose so_id equals the owner's number gets its second cell activated
                // and edit mode entered; with several matches the last one ends active.
                for (int i = 0; i < gr_lke.Rows.Count; i++)
                {
                    if (gr_lke.Rows[i].Cells["so_id"].Value.ToString() == a)
                    {
                        gr_lke.Rows[i].Cells[1].Activate();
                        gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                    }
                }
            }
            else
            {
                // New entry: date and time default to now.
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                gio_nh.Text = DateTime.Now.ToString("HH:mm");
                int a = 0;
                // With a culture whose date separator is "/", the first branch runs. The other
                // branch reads eight digits as ddMMyyyy, so 15092014 becomes 20140915.
                if (ngay_nh.Text.Contains("/"))
                {
                    a = Cthuvien.chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                }
                else
                {
                    a = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                }
                object[] BT = { a.ToString() };
                // The day's query returns several tables; table 1 feeds the rate tables and table
                // 2 the connection list.
                DataSet ds = Cthuvien.dbsql.Fds_LKE(BT, "CPN_CTU_LKE");
                System.Data.DataTable mabcu = ds.Tables[1];
                // Any exception while binding or selecting the first entry is swallowed, so the
                // form still opens with the combo unset.
                try
                {
                    ma_bcuoc.DataSource = mabcu;
                    ma_bcuoc.SelectedIndex = 0;
                }
                catch (Exception e1) { }
                try
                {
                    System.Data.DataTable knoi1 = ds.Tables[2];
                    knoi.DataSource = knoi1;
                    knoi.SelectedIndex = 0;
                }
                catch
                {
                }
                P_LKE();
            }
            // Kept in a field as well; "C" shows the international rate input and its label.
            b_cuoc_qt_vnd = Cthuvien.lenh.FQL_KTRA("cuoc_qt_vnd");
            if (b_cuoc_qt_vnd == "C")
            {
                tn_qt.Visible = true;
                lbl_den.Visible = true;
            }
            // Branch 190 hides VAT and currency and fixes the currency to VND, which also decides
            // the document-name placement in the region below.
            if (se.ma_dvi == "190")
            {
                chk_vat.Checked = false;
                chk_vat.Visible = false;
                lbl_nte.Visible = false;
                ma_nt.Text = "VND";
                ma_nt.Visible = false;
            }
            // Overrides the earlier placement, so the label ends 30 pixels left of the document
            // number instead of 60.
            ultraLabel3.Left = so_hieu.Left - 30;
            #region KHAI THAC THU DON
            try
            {
                // With khai_thac on, the rate-table, partner and bag controls are hidden, and the
                // remaining header controls are chained left to right from the time box.
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C")
                {
                    float a = Screen.PrimaryScreen.Bounds.Width * 10 / 1366;
                    lbl_tp.Visible = false;
                    ma_bcuoc.Visible = false;
                    chk_dtac.Visible = false;
                    tui_so.Visible = false;
                    lbl_cso.Visible = false;
                    int b = int.Parse(Math.Floor(45 * a).ToString());
                    if (tn_qt.Visible == false)
                    {
                        b = b + 100;
                    }
                    // Each control is placed from the previous one. With gio_nh at 500, lbl_den
                    // lands at 545, tn_qt at 575, the currency label at 620, the currency box at
                    // 730 and the VAT box at 775.
                    lbl_den.Left = gio_nh.Left + 45;
                    tn_qt.Left = lbl_den.Left + 30;
                    lbl_nte.Left = tn_qt.Left + 45;
                    ma_nt.Left = lbl_nte.Left + 110;
                    chk_vat.Left = ma_nt.Left + 45;


                    // When both VAT and currency are hidden, the document-name pair moves next to
                    // the time box instead of after the VAT box.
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
            #endregion
            try
            {
                // Flag "C" shows the sending-province box; its text is set from the session region
                // either way.
                if (Cthuvien.lenh.FQL_KTRA("tu_dvi") == "C")
                {
                    tinh_gui.Visible = true;
                    lbl20.Visible = true;
                }
            }
            catch { }
            tinh_gui.Text = se.kvuc;
            // Flag "K" hides the multi-print button.
            if (Cthuvien.lenh.FQL_KTRA("thanh_toan") == "K")
            {
                btn_in_nhieu.Visible = false;
            }
            
            // VAT rates and the exchange rate come from stored settings; the exchange rate is also
            // shown in ty_gia.
            b_vat = Cthuvien.lenh.FQL_HOI("vat", "1", "", "", "");
            b_vat_dv = Cthuvien.lenh.FQL_HOI("vat_dv", "1", "", "", "");
            b_tg = Cthuvien.lenh.FQL_HOI("ty_gia", "1", "", "", "");
            ty_gia.Text = b_tg.ToString();
            // One country table feeds both the province and destination dropdowns, so they share
            // the same rows.
            DataTable nuoc = Cthuvien.dbsql.Fdt_LKE("CPN_NUOC_LKE");
            Cthuvien.bang.P_DOI_VTRI(ref nuoc, "ma", "ten");
            dr_tinh.DataSource = nuoc;
            dr_tinh.DisplayMember = "ten";
            dr_tinh.ValueMember = "ma";
            dr_den.DataSource = nuoc;
            b_dt_sp = Cthuvien.dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            // The customer list is cached in the session and fetched only while it has no rows, so
            // later loads reuse it.
            if (Cthuvien.se.b_dt_ma_kh.Rows.Count < 1)
            {
                Cthuvien.se.b_dt_ma_kh = Cthuvien.dbsql.Fdt_LKE("CPN_MA_KH_DS");
            }
            // Works on a copy so the row and column removals here leave the shared cache unchanged
            // for the ulkh copy below.
            DataTable kh = Cthuvien.se.b_dt_ma_kh.Copy();
            // The copy is filtered on loai values 2 and 3 before binding.
            Cthuvien.bang.P_BO_HANG(ref kh, "loai", "2");
            Cthuvien.bang.P_BO_HANG(ref kh, "loai", "3");
            if (se.ma_dvi == "210")
            {
                // Branch 210 shows code and ID number together. Code KH01 with cmt 0123 becomes
                // KH01-0123, and the ma_kh column then suggests entries containing the typed text,
                // so either part can be typed.
                Cthuvien.bang.P_BO_COT(ref kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm",
                                                "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email",
                                                "mat_khau", "bhoat_dong"});
                for (int i = 0; i < kh.Rows.Count; i++)
                {
                    kh.Rows[i]["ma"] = kh.Rows[i]["ma"].ToString() + "-" + kh.Rows[i]["cmt"].ToString();
                }
                Cthuvien.bang.P_BO_COT(ref kh, new string[] { "cmt" });
                (gr_lke).DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                (gr_lke).DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            }
            else if (se.ma_dvi == "190")
            {
                // Branch 190 replaces each code with the short name ten_tat and then drops that
                // column, so the short name is what users type and match.
                Cthuvien.bang.P_BO_COT(ref kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm",
                                                "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email",
                                                "mat_khau", "bhoat_dong", "cmt", "mo_ta"});
                for (int i = 0; i < kh.Rows.Count; i++)
                {
                    kh.Rows[i]["ma"] = kh.Rows[i]["ten_tat"].ToString();
                }
                Cthuvien.bang.P_BO_COT(ref kh, new string[] { "ten_tat" });
                (gr_lke).DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                (gr_lke).DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            }
            else
            {
                // Other branches keep codes as they are and bind the remaining customer columns.
                Cthuvien.bang.P_BO_COT(ref kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm",
                                                "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email",
                                                "mat_khau", "bhoat_dong"});
            }
            // Both customer dropdowns share this one filtered table.
            dr_kh_cu.DataSource = kh;
            dr_kh.DataSource = kh;
            (dr_kh).DisplayLayout.Bands[0].Columns[1].Width = 300;
            // The staff list is copied from the session: the delivery-staff dropdown keeps every
            // column, while dr_cbo gets a second copy without the ten column.
            DataTable npt1 = Cthuvien.se.b_dt_cbo.Copy();
            dr_nvgn.DataSource = npt1;
            dr_nvgn.DisplayLayout.Bands[0].Columns[1].Width = 300;
            DataTable dtcbo = Cthuvien.se.b_dt_cbo.Copy();
            Cthuvien.bang.P_BO_COT(ref dtcbo, new string[] { "ten" });
            dr_cbo.DataSource = dtcbo;
            // Branch 380 relabels the phong column and ticks phong by default.
            if (se.ma_dvi == "380")
            {
                (this.gr_lke).DisplayLayout.Bands[0].Columns["phong"].Header.Caption = "N.nhận";
                phong.Checked = true;
            }
            // These branches always charge VAT, so the box is ticked and locked.
            if (se.ma_dvi == "640" || se.ma_dvi == "170" || se.ma_dvi == "171")
            {
                chk_vat.Enabled = false;
                chk_vat.Checked = true;
            }
            object[] loai_td = { "phieu_thu" };
            System.Data.DataTable dt_td = new System.Data.DataTable();
            // Receipt title types are read here. With more than one, the print-template selector
            // is refilled with one item per row, valued by the row index as text.
            dt_td = Cthuvien.dbsql.Fdt_LKE(loai_td, "CPN_LOAI_TIEU_DE");
            if (dt_td.Rows.Count > 1)
            {
                mau_in.Visible = true;
                mau_in.Items.Clear();
                for (int i = 0; i < dt_td.Rows.Count; i++)
                {
                    mau_in.Items.Add(i.ToString(), dt_td.Rows[i]["ten"].ToString());
                }
                mau_in.SelectedIndex = 0;
            }
            // Branches 300 and 301 rename items 0, 1 and 3, so the selector must hold at least
            // four items at this point.
            if (se.ma_dvi == "300" || se.ma_dvi == "301")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A5";
                mau_in.Items[1].DisplayText = "A7";
                mau_in.Items[3].DisplayText = "2 bill";
                mau_in.SelectedIndex = 0;
            }
            // Date entry is locked for these branches unless the user holds the NBO right.
            if (se.ma_dvi == "300"|| se.ma_dvi == "990"|| se.ma_dvi == "301")
            {
                if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    ngay_nh.Enabled = false;
                }
            }
           
            // Payment type codes are T, C and P, and the listed branches also get N. The code
            // serves as both the shown text and the stored value.
            DataTable tod = new DataTable();
            tod.Columns.Add("ma", typeof(string));
            tod.Rows.Add();
            tod.Rows.Add();
            tod.Rows.Add();
          
          
            tod.Rows[0][0] = "T";
            tod.Rows[1][0] = "C";
            tod.Rows[2][0] = "P";
            if (se.ma_dvi == "150" || se.ma_dvi == "683" || se.ma_dvi == "640" || se.ma_dvi == "641" || se.ma_dvi == "642")
            {
                tod.Rows.Add();
                tod.Rows[3][0] = "N";
            }
            dr_ttoan.DataSource = tod;
            dr_ttoan.DisplayMember = "ma";
            dr_ttoan.ValueMember = "ma";
            this.gr_lke.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            // Reads the fare-view right and the customer-entry flag. Customer entry is forced off
            // when the date is before 20140915, compared as a yyyymmdd number.
            b_xem_cuoc = Cthuvien.lenh.FQL_HOI_Q("CPN", "NTN", "X");
            b_nhap_kh = Cthuvien.lenh.FQL_KTRA("nhap_kh");
            int c = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            if (c < 20140915)
                b_nhap_kh = "K";
            DataTable ulkh = Cthuvien.se.b_dt_ma_kh.Copy();
            // For customer entry, ten_ctu becomes a customer picker built from a fresh copy of the
            // full cache. The ma_kh box is hidden and cleared, and grid ma_kh cells can be
            // activated but not edited.
            if (b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";
                Cthuvien.bang.P_BO_COT(ref ulkh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm",
                                                    "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "ten", "mat_khau"});

                Cthuvien.bang.P_DOI_VTRI(ref ulkh, "ma", "ten_tat");
                (ten_ctu).DataSource = ulkh;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                (gr_lke).DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.ActivateOnly;
            }


            // Service tables are loaded into session fields; the second is fetched for the entry
            // date.
            Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            int ngay_lct = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            Cthuvien.se.b_dt_dv_gt = Cthuvien.dbsql.Fdt_LKE(new object[] { ngay_lct, 2 }, "BP_MA_KGIA_LKE");
            #region set vi tri header
            // Header controls are lined up over the first grid row's cells. If the grid has no
            // rows or a cell has no UI element, the lookup throws and the catch leaves the
            // controls in place. Within one try block, a failure also skips the controls after it.
            try
            {
                System.Drawing.Rectangle headerRect = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                huyen.Left = headerRect.Left;
                System.Drawing.Rectangle headerRect5 = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong.Left = headerRect5.Left;
                System.Drawing.Rectangle headerRect1 = gr_lke.Rows[0].Cells["vung_sau"].GetUIElement().Rect;
                vung_sau.Left = headerRect1.Left;
                System.Drawing.Rectangle headerRect2 = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                cod.Left = headerRect2.Left;

            }
            catch { }
            try
            {
                System.Drawing.Rectangle headerRect3 = gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement().Rect;
                cuoc_chinh.Left = headerRect3.Left;
                System.Drawing.Rectangle headerRect4 = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                cuoc_bs.Left = headerRect4.Left;
                System.Drawing.Rectangle headerRect14 = gr_lke.Rows[0].Cells["dthu"].GetUIElement().Rect;
                dthu.Left = headerRect14.Left;
                System.Drawing.Rectangle headerRect15 = gr_lke.Rows[0].Cells["pt_tt"].GetUIElement().Rect;
                pt_tt.Left = headerRect15.Left;
                System.Drawing.Rectangle headerRect16 = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                ghi_chu.Left = headerRect16.Left;


            }
            catch { }
            try
            {
                System.Drawing.Rectangle headerRect6 = gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement().Rect;
                kluong_qd.Left = headerRect6.Left;
            }
            catch { }

            try
            {
                System.Drawing.Rectangle headerRect8 = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                tinh.Left = headerRect8.Left;
            }
            catch { }
            try
            {
                // Branch 631 shows the address box over the ten_kh column; the ADMIN user also
                // sees its computed left edge.
                if (se.ma_dvi == "631")
                {
                    System.Drawing.Rectangle headerRect9 = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect;
                    dchi.Left = headerRect9.Left;
                    dchi.Visible = true;
                    if (se.nsd == "ADMIN")
                    {
                        MessageBox.Show(dchi.Left.ToString());
                    }
                }
            }
            catch { }
            try
            {
                    System.Drawing.Rectangle headerRect10 = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
                    ng_nhan.Left = headerRect10.Left;
               
            }
            catch { }
#endregion
            // The listed branches use the 740 style; any branch not listed keeps whatever value
            // b_kieu_cty already held.
            if (se.ma_dvi == "740" || se.ma_dvi == "741" || se.ma_dvi=="743" || se.ma_dvi == "210" || se.ma_dvi == "631"|| se.ma_dvi == "730" ||se.ma_dvi=="760"
                || se.ma_dvi == "170"|| se.ma_dvi == "171" || se.ma_dvi == "172"
                || se.ma_dvi == "680"|| se.ma_dvi == "681" || se.ma_dvi == "682" || se.ma_dvi == "683" || se.ma_dvi == "685" || se.ma_dvi == "685"|| se.ma_dvi == "686"  || se.ma_dvi == "687" || se.ma_dvi == "688"|| se.ma_dvi == "689"|| se.ma_dvi == "690"|| se.ma_dvi == "691"
                || se.ma_dvi == "180" || se.ma_dvi == "181" || se.ma_dvi == "182" || se.ma_dvi == "183" || se.ma_dvi == "184"    || se.ma_dvi == "110" || se.ma_dvi == "120" || se.ma_dvi == "141" || se.ma_dvi == "144"
                || se.ma_dvi == "280" || se.ma_dvi == "260" || se.ma_dvi == "261" || se.ma_dvi == "262" || se.ma_dvi == "300" || se.ma_dvi == "301"
                 || se.ma_dvi == "310" || se.ma_dvi == "320" || se.ma_dvi == "330" || se.ma_dvi == "350" || se.ma_dvi == "351"
                 || se.ma_dvi == "620" || se.ma_dvi == "470" || se.ma_dvi == "642"  || se.ma_dvi == "380" || se.ma_dvi == "390"
                || se.ma_dvi == "400" || se.ma_dvi == "401"
                || se.ma_dvi == "290" || se.ma_dvi == "420" || se.ma_dvi == "430" || se.ma_dvi == "440"|| se.ma_dvi == "460"|| se.ma_dvi == "500" || se.ma_dvi == "220" || se.ma_dvi == "340" || se.ma_dvi == "660" 
                || se.ma_dvi == "550" || se.ma_dvi == "510" || se.ma_dvi == "580" || se.ma_dvi == "240" 
                || se.ma_dvi == "590" || se.ma_dvi == "591" || se.ma_dvi == "360" || se.ma_dvi == "850" || se.ma_dvi == "100" || se.ma_dvi == "900" || se.ma_dvi == "920" || se.ma_dvi == "910" || se.ma_dvi == "930"
                 || se.ma_dvi == "160" || se.ma_dvi == "130" || se.ma_dvi == "820" || se.ma_dvi == "130" || se.ma_dvi == "940" || se.ma_dvi == "950" || se.ma_dvi == "520" || se.ma_dvi == "410" || se.ma_dvi == "640" || se.ma_dvi == "641" || se.ma_dvi == "642" || se.ma_dvi == "650"
                || se.ma_dvi == "960" || se.ma_dvi == "961" || se.ma_dvi == "962" || se.ma_dvi == "963" || se.ma_dvi == "964" || se.ma_dvi == "965" || se.ma_dvi == "980"
                || se.ma_dvi=="990"|| se.ma_dvi == "490" || se.ma_dvi == "960" || se.ma_dvi == "961" || se.ma_dvi == "962" || se.ma_dvi == "963" || se.ma_dvi == "964" || se.ma_dvi == "965"
                || se.ma_dvi == "700" || se.ma_dvi == "710" || se.ma_dvi == "720")
            {
                
                    b_kieu_cty = "740";
            }
            // This runs after the list, so branch 210, which appears in both, ends as 200.
            if (se.ma_dvi =="200"||se.ma_dvi == "210")
            {
                b_kieu_cty = "200";
            }
            try
            {
                // The kieu_740 flag overrides both branch rules, including for 200 and 210.
                if (Cthuvien.lenh.FQL_KTRA("kieu_740") == "C")
                {
                    b_kieu_cty = "740";
                }
            }
            catch { }
          
           
        }
            
    }
}
