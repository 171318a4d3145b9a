/*
 * Sets up the giao_dich_raldavex form when it loads. It first scales and sizes the form and its
 * two grids to the primary screen, then fills combos and grids from stored procedures through
 * Cthuvien.dbsql. It shows, hides or moves controls according to FQL_KTRA flags and the ma_dvi
 * value of the object returned by Fse_KTRA. With an Owner form it opens the record named by the
 * owner's ret_so_ctu control; without one it lists records for the current date through P_LKE.
 * gr_xem switches a grid between one blank editable row and read-only columns, depending on b_sua.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System.Linq;
using System.Net.Http.Headers;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_raldavex : Cthuvien.fnhap
    {
        private void giao_dich_Load(object sender, EventArgs e)
        {
            so_in.SelectedIndex = 0;
            // The value in a is used by the ma_dvi and kvuc checks further down, so it is fetched
            // once here.
            Cthuvien.se.se_nsd a = Cthuvien.se.Fse_KTRA();
            int h = Screen.PrimaryScreen.Bounds.Height;
            int l = this.button2.Location.Y;
            int Y = this.Height;
            // Screens 1366 pixels wide or wider are scaled with Scale below; narrower screens go
            // through P_KTHUOC with a 1364 by 603 reference size.
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                // Reduces to Width*1351/(1366*1364). For example, 1920 gives about 1.392 and 1366
                // gives 1351/1364, about 0.990.
                float a1 = Screen.PrimaryScreen.Bounds.Width*(float.Parse("1366") - float.Parse("15"))/float.Parse("1366")/float.Parse("1364");
                float a2 = Screen.PrimaryScreen.Bounds.Height / float.Parse("595");
                
                SizeF ratio1 = new SizeF(a1, 1f); // any scale factor you provide it
                // The vertical factor is 1f, so only horizontal sizes and positions change. Height
                // is handled later from the screen height.
                this.Scale(ratio1); // scales directly your control

                foreach (Control ct in this.Controls)
                {
                    // Each top-level font is rebuilt in Times New Roman at the scaled size, so a
                    // 12 pt control on a 1920-wide screen becomes about 16.7 pt.
                    ct.Font = new Font("Times New Roman", ct.Font.SizeInPoints * a1);
                    if (ct is Cthuvien.GR_lke)
                    {
                        // Column widths are not covered by Scale, so each first-band column is
                        // widened by the same a1 and floored. A 100-pixel column at 1920 becomes
                        // 139.
                        for (int i = 0; i < (ct as GR_lke).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (ct as GR_lke).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor((float)((ct as GR_lke).DisplayLayout.Bands[0].Columns[i].Width * a1)).ToString());
                        }
                    }
                    if (ct is UltraGrid)
                    {
                        for (int i = 0; i < (ct as UltraGrid).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (ct as UltraGrid).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor((float)((ct as UltraGrid).DisplayLayout.Bands[0].Columns[i].Width * a1)).ToString());
                        }
                    }
                }
                // If the scaled list grid would leave less than a 20-pixel margin, both grids are
                // shrunk by one shared factor.
                if (gr_lke.Width > Screen.PrimaryScreen.Bounds.Width-20)
                {
                    // The factor makes gr_lke exactly 1142/1280 of the screen width. For example,
                    // at 1366 with gr_lke 1400 wide it is about 0.8705, and the grid becomes 1218.
                    a1 = float.Parse("1142") / float.Parse("1280.000") * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString())/ float.Parse(gr_lke.Width.ToString());
                    this.gr_lke.Width = int.Parse(Math.Floor((float)(this.gr_lke.Width * a1)).ToString());
                    // gr_ctu shrinks by the same factor, so the two grids keep their width ratio.
                    this.gr_ctu.Width = int.Parse(Math.Floor((float)(this.gr_ctu.Width * a1)).ToString());
                }
            }
            else
            {
                float a3 = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351 / 1366 / 1364;
                float a4 = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * 8 / 10 / 595;
                form.P_KTHUOC(this, 1364, 603);
                if (gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    // Same fit-to-screen rule as the wide-screen path: gr_lke becomes 1142/1280 of
                    // the screen width.
                    a3 = float.Parse("1142") / float.Parse("1280.000") * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());
                    this.gr_lke.Width = int.Parse(Math.Floor((float)(this.gr_lke.Width * a3)).ToString());
                    this.gr_ctu.Width = int.Parse(Math.Floor((float)(this.gr_ctu.Width * a3)).ToString());
                }
             }

            // h and Y are read again so that Y holds the form height after the scaling step.
            h = Screen.PrimaryScreen.Bounds.Height;
            Y = this.Height;
            int W = Screen.PrimaryScreen.Bounds.Width;
            int X1 = this.Width;
            if (h < 800)
            {
                // Adding h - Y - 105 to a height of Y makes the form h - 105 tall. For example, a
                // 768-pixel screen gives 663.
                this.Height = this.Height + (h - Y - 105);
            }
            else
            {
                this.Height = this.Height + (h - Y - 95);
            }
            // Both grids grow by h - Y - 95. Y was captured before the form height changed, so
            // this delta uses the form height from before the resize above.
            this.gr_lke.Height = this.gr_lke.Height + (h - Y - 95);
            this.gr_ctu.Height = this.gr_ctu.Height + (h - Y - 95);
            // panel1 is placed 5 pixels below the resized list grid.
            this.panel1.Top = gr_lke.Location.Y + gr_lke.Height + 5;
            if (W >= 1920)
            {
                // Each width band sets the form width to W minus a margin. For example, W = 1366
                // falls in the 1360–1599 band, so the form becomes 1341 wide.
                this.Width = this.Width + (W - X1 - 5);
            }
            if (W < 1900 & W >= 1600)
            {
                this.Width = this.Width + (W - X1 - 10);
            }
            if (W >= 1360 & W < 1600)
            {
                this.Width = this.Width + (W - X1 - 25);
            }
            if (W < 1360 & W >= 1028)
            {
                this.Width = this.Width + (W - X1 - 45);
            }
            if (W < 1028)
            {
                this.Width = this.Width + (W - X1 - 75);
            }
            // The form is pinned to the top-left corner of the screen.
            this.Top = 0;
            this.Left = 0;
            // The detail grid is placed 10 pixels right of the list grid after both widths are
            // final.
            gr_ctu.Left = gr_lke.Left + gr_lke.Width + 10;
            
            // so_hieu is right-aligned with gr_ctu's right edge. Its label sits to its left, and
            // the offset is set again to 30 further down.
            so_hieu.Left = gr_ctu.Left + gr_ctu.Width - so_hieu.Width;
            ultraLabel3.Left = so_hieu.Left - 35;
          
            // CHUAN_BI_SO_LIEU_SESSION runs before any of the database lookups below.
            Cthuvien.kenh.CHUAN_BI_SO_LIEU_SESSION();
             if (Cthuvien.lenh.FQL_KTRA("ket_noi")=="C")
             {
                    lbl_knoi.Visible = true;
                    knoi.Visible = true;
             }
             // With an Owner, the form opens on the record whose number is in the owner's
             // ret_so_ctu control.
             if (this.Owner!=null )
             {
                 String a1 = this.Owner.Controls["ret_so_ctu"].Text;
                 Object[] p1 = new Object[] { a1 };
                 DataTable dt = dbsql.Fdt_LKE(p1, "CPN_CTU_TEN");
                 // Only the first row returned by CPN_CTU_TEN is used for b_so_id_ctu.
                 b_so_id_ctu = dt.Rows[0]["so_id_ctu"].ToString();
                 DataTable a5 = Cthuvien.dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                 ma_bcuoc.DataSource = a5;
                 ma_bcuoc.DisplayMember = "ten";
                 ma_bcuoc.ValueMember = "ma";

                 DataTable a6 = Cthuvien.dbsql.Fdt_LKE("BP_MA_KNOI");
                 knoi.DataSource = a6;
                 knoi.DisplayMember = "ten";
                 knoi.ValueMember = "ma";
                 // CHUYEN_HANG loads the record identified by b_so_id_ctu, with "0" as its second
                 // argument.
                 CHUYEN_HANG(b_so_id_ctu, "0");
                 for (int j = 0; j < gr_lke.Rows.Count; j++)
                 {
                     // Rows are matched on so_id against the owner's text. Each match gets its
                     // second cell activated and put into edit mode.
                     if (gr_lke.Rows[j].Cells["so_id"].Value.ToString() == a1)
                     {
                        gr_lke.Rows[j].Cells[1].Activate();
                        gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                     }
                 }
             }
             else
             {
                // Without an Owner, the entry date and time start at the current date and time.
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                 gio_nh.Text = DateTime.Now.ToString("HH:mm");
             int a2 = 0;
             // A slash-formatted date uses its first 10 characters with CNG_SO. Otherwise the
             // digits are reordered from ddMMyyyy to yyyyMMdd and parsed as an integer.
             if (ngay_nh.Text.Contains("/"))
             {
                 a2 = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
             }
             else
             {
                 a2 = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
             }
                 Object[] p1 = new Object[] { a2.ToString() };
                 // CPN_CTU_LKE returns several tables. Table 1 feeds ma_bcuoc and table 2 feeds
                 // knoi.
                 DataSet a3 = Cthuvien.dbsql.Fds_LKE(p1, "CPN_CTU_LKE");
                 DataTable a4 = a3.Tables[1];
                 ma_bcuoc.DataSource = a4;
                 ma_bcuoc.SelectedIndex = 0;
                 // If table 2 is absent, the exception is swallowed and knoi keeps whatever source
                 // it had.
                 try
                 {
                     DataTable a7 = a3.Tables[2];
                     knoi.DataSource = a7;
                     knoi.SelectedIndex = 0;
                 }
                 catch { }
                    P_LKE();
             }
             try
             {
                 // When the giao_nhan flag is "C", the receiver combo is shown and filled from
                 // CPN_MA_NSD_XEM.
                 if (Cthuvien.lenh.FQL_KTRA("giao_nhan") == "C") 
                 {
                     lbl_gnhan.Visible = true;
                     nguoi_nhan.Visible = true;
                     DataTable a8 = Cthuvien.dbsql.Fdt_LKE("CPN_MA_NSD_XEM");
                     nguoi_nhan.DataSource = a8;
                     nguoi_nhan.SelectedIndex = 0;
                 }
             }
             catch { }
             b_cuoc_qt_vnd = Cthuvien.lenh.FQL_KTRA("cuoc_qt_vnd");
             // b_cuoc_qt_vnd is kept as a field. When it is "C", tn_qt and lbl_den are shown.
             if (b_cuoc_qt_vnd == "C") 
             {
                 tn_qt.Visible = true;
                 lbl_den.Visible = true;
             }
             // For ma_dvi "190", the VAT box and currency field are hidden, and the currency is
             // forced to VND.
             if (a.ma_dvi == "190")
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
                 // When khai_thac is "C", several header controls are hidden, and the remaining
                 // ones are chained left to right from gio_nh.
                 if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C")
                 {
                     // The right side is evaluated in integer arithmetic before conversion to
                     // float, so W = 1920 gives 14 rather than 14.06, and ly_x becomes 630.
                     float a9 = Screen.PrimaryScreen.Bounds.Width * 10 / 1366;
                     lbl_tp.Visible = false;
                     ma_bcuoc.Visible = false;
                     chk_dtac.Visible = false;
                     tui_so.Visible = false;
                     lbl_cso.Visible = false;
                     int ly_x = int.Parse(Math.Floor((float)(45 * a9)).ToString());
                     if (tn_qt.Visible == false)
                     {
                         ly_x = ly_x + 100;
                     }
                     lbl_den.Left = gio_nh.Left + 45;
                     tn_qt.Left = lbl_den.Left + 30;
                     lbl_nte.Left = tn_qt.Left + 45;
                     ma_nt.Left = lbl_nte.Left + 110;
                     chk_vat.Left = ma_nt.Left + 45;
                     // Both controls are hidden only in the ma_dvi "190" case above. Then lbl_ct
                     // moves next to gio_nh instead of after chk_vat.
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
             // tinh_gui always shows kvuc, whether or not the tu_dvi flag made it visible.
             tinh_gui.Text = a.kvuc;
             if (Cthuvien.lenh.FQL_KTRA("thanh_toan") == "K")
             {
                 this.btn_in_nhieu.Visible = false;
             }
             // The vat, vat_dv and ty_gia settings are read once into fields for use elsewhere in
             // the form.
             b_vat = Cthuvien.lenh.FQL_HOI("vat", "1", "", "", "");
             b_vat_dv = Cthuvien.lenh.FQL_HOI("vat_dv", "1", "", "", "");
             b_tg = Cthuvien.lenh.FQL_HOI("ty_gia", "1", "", "", "");
            DataTable dt_tinh = Cthuvien.dbsql.Fdt_LKE("CPN_NUOC_LKE");
            Cthuvien.bang.P_DOI_VTRI(ref dt_tinh, "ma", "ten");
            dr_tinh.DataSource = dt_tinh;
            dr_tinh.DisplayMember = "ten";
            dr_tinh.ValueMember = "ma";
            // dr_den is bound to the same DataTable instance as dr_tinh. Only ma_dvi "190" gives
            // it a separate copy, taken from Cthuvien.se.b_dt_tinh and keyed on ma_tinh.
            dr_den.DataSource = dt_tinh;
            if (a.ma_dvi == "190")
            {
                DataTable dt1 = Cthuvien.se.b_dt_tinh.Copy();
                dr_den.DataSource = dt1;
                dr_den.DisplayMember = "ten";
                dr_den.ValueMember = "ma_tinh";
            }
            b_dt_sp = Cthuvien.dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            // The shared customer table in Cthuvien.se is loaded from CPN_MA_KH_DS only when it
            // has no rows, so later forms reuse it.
            if (Cthuvien.se.b_dt_ma_kh.Rows.Count<1)
            {
                Cthuvien.se.b_dt_ma_kh = Cthuvien.dbsql.Fdt_LKE("CPN_MA_KH_DS");
            }
            // DataTable.Copy gives an independent table, so the row removals and column edits
            // below leave the shared cache unchanged.
            DataTable dt_1 = Cthuvien.se.b_dt_ma_kh.Copy();
            Cthuvien.bang.P_BO_HANG(ref dt_1, "loai", "2");
            Cthuvien.bang.P_BO_HANG(ref dt_1, "loai", "3");
            if (a.ma_dvi == "210")
            {
                // For ma_dvi "210", ma is rewritten as ma + "-" + cmt. For example, "K01" with cmt
                // "123" becomes "K01-123". The cmt column is then dropped, and the grid's ma_kh
                // column gets contains-style suggest-append completion.
                Cthuvien.bang.P_BO_COT(ref dt_1, new String[] { "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck","ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong"});
                for(int i=0;i<dt_1.Rows.Count;i++)
                {
                    dt_1.Rows[i]["ma"] = dt_1.Rows[i]["ma"].ToString() + "-" + dt_1.Rows[i]["cmt"].ToString();
                }
                Cthuvien.bang.P_BO_COT(ref dt_1, new string[] { "cmt" });
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else if (a.ma_dvi == "190")
            {
                Cthuvien.bang.P_BO_COT(ref dt_1, new String[] { "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong", "cmt", "mo_ta" });
                for (int i = 0; i < dt_1.Rows.Count; i++)
                {
                    // For ma_dvi "190", ma is replaced with ten_tat before that column is dropped,
                    // so the dropdown key is ten_tat.
                    dt_1.Rows[i]["ma"] = dt_1.Rows[i]["ten_tat"].ToString();
                }
                Cthuvien.bang.P_BO_COT(ref dt_1, new string[] { "ten_tat" });
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else 
            {
                Cthuvien.bang.P_BO_COT(ref dt_1, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong" });
            }
            // dr_kh_cu and dr_kh share the same filtered copy.
            dr_kh_cu.DataSource = dt_1;
            dr_kh.DataSource = dt_1;
            dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 300;
            // Builds a one-column table with the three fixed codes T, C and P, used as both
            // display text and value for dr_ttoan.
            DataTable dt2 = new DataTable();
            dt2.Columns.Add("ma",typeof(String));
            dt2.Rows.Add();
            dt2.Rows.Add();
            dt2.Rows.Add();
            dt2.Rows[0][0] = "T";
            dt2.Rows[1][0] = "C";
            dt2.Rows[2][0] = "P";
            dr_ttoan.DataSource = dt2;
            dr_ttoan.DisplayMember = "ma";
            dr_ttoan.ValueMember = "ma";
            gr_lke.DisplayLayout.Override.TipStyleCell = TipStyle.Hide;
            b_xem_cuoc = Cthuvien.lenh.FQL_HOI_Q("CPN", "NTN", "X");
            
            b_nhap_kh = Cthuvien.lenh.FQL_KTRA("nhap_kh");
            // The date number from ngay_nh is compared with a fixed threshold. Below it, nhap_kh
            // is forced to "K" whatever the setting says.
            int _ngayct = Cthuvien.chuyen.CNG_SO(this.ngay_nh.Text);
            
            if(_ngayct <20140915)
               b_nhap_kh="K";
            DataTable dtkh = Cthuvien.se.b_dt_ma_kh.Copy();
            // In customer-entry mode, ten_ctu lists customers from a fresh copy of the cache, and
            // the per-row ma_kh column is disabled.
            if (b_nhap_kh=="C")
            {
                lbl_ct.Text = "Khách hàng";
                Cthuvien.bang.P_BO_COT(ref dtkh, new String[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc","ten_e", "cong_no", "dchi_lh", "ten", "mat_khau" });
                Cthuvien.bang.P_DOI_VTRI(ref dtkh, "ma", "ten_tat");
                ten_ctu.DataSource = dtkh;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.Disabled;
            }
            Cthuvien.se.b_dt_dv = dbsql.Fdt_LKE(new Object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            int ngc = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            // The price table is keyed by ngc, taken from ngay_nh as it stands after either branch
            // above.
            Cthuvien.se.b_dt_dv_gt = dbsql.Fdt_LKE(new Object[] { ngc, 2 }, "BP_MA_KGIA_LKE");
            try
            {
                // Header editors are lined up over the matching grid columns using the cells of
                // row 0. If the grid has no rows or a cell has no UI element, the exception ends
                // only that try group, so later groups still run.
                Rectangle rect4 = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                huyen.Left = rect4.Left;

                Rectangle rect5 = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong.Left = rect5.Left;

                Rectangle rect6 = gr_lke.Rows[0].Cells["vung_sau"].GetUIElement().Rect;
                vung_sau.Left = rect6.Left;

                Rectangle rect7 = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                cod.Left = rect7.Left;
            }
            catch { }

            try
            {
                Rectangle rect8 = gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement().Rect;
                cuoc_chinh.Left = rect8.Left;

                Rectangle rect9 = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                cuoc_bs.Left = rect9.Left;

                Rectangle rect10 = gr_lke.Rows[0].Cells["dthu"].GetUIElement().Rect;
                dthu.Left = rect10.Left;

                Rectangle rect11 = gr_lke.Rows[0].Cells["pt_tt"].GetUIElement().Rect;
                pt_tt.Left = rect11.Left;

                Rectangle rect12 = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                ghi_chu.Left = rect12.Left;
            }
            catch { }
            try
            {
                Rectangle rect13 = gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement().Rect;
                kluong_qd.Left = rect13.Left;
            }
            catch { }
            try
            {
                Rectangle rect15 = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                tinh.Left = rect15.Left;
            }
            catch { }
            try
            {
                Rectangle rect16 = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
                ng_nhan.Left = rect16.Left;
            }
            catch { }
            try
            {
                Rectangle rect17 = gr_lke.Rows[0].Cells["ma_kh"].GetUIElement().Rect;
                ma_kh.Left = rect17.Left;
            }
            catch { }
            // Every listed ma_dvi sets b_kieu_cty to "740".
            if (a.ma_dvi == "740" || a.ma_dvi == "741" || a.ma_dvi == "743" || a.ma_dvi == "210" || a.ma_dvi == "631"
                || a.ma_dvi == "730" || a.ma_dvi == "760" || a.ma_dvi == "170" || a.ma_dvi == "171" || a.ma_dvi == "172"
                || a.ma_dvi == "680" || a.ma_dvi == "681" || a.ma_dvi == "682" || a.ma_dvi == "683" || a.ma_dvi == "685"
                || a.ma_dvi == "685" || a.ma_dvi == "686" || a.ma_dvi == "687" || a.ma_dvi == "688" || a.ma_dvi == "689"
                || a.ma_dvi == "690" || a.ma_dvi == "691" || a.ma_dvi == "180"  || a.ma_dvi == "181" || a.ma_dvi == "182"
                || a.ma_dvi == "183" || a.ma_dvi == "184" || a.ma_dvi == "110" || a.ma_dvi == "120" || a.ma_dvi == "141"
                || a.ma_dvi == "144" || a.ma_dvi == "280" || a.ma_dvi == "260" || a.ma_dvi == "261" || a.ma_dvi == "262"
                || a.ma_dvi == "300" || a.ma_dvi == "310" || a.ma_dvi == "320" || a.ma_dvi == "330" || a.ma_dvi == "350"
                || a.ma_dvi == "351" || a.ma_dvi == "620" || a.ma_dvi == "470" || a.ma_dvi == "642" || a.ma_dvi == "380"
                || a.ma_dvi == "390" || a.ma_dvi == "400" || a.ma_dvi == "401" || a.ma_dvi == "290" || a.ma_dvi == "420"
                || a.ma_dvi == "430" || a.ma_dvi == "440" || a.ma_dvi == "460" || a.ma_dvi == "500" || a.ma_dvi == "220"
                || a.ma_dvi == "340" || a.ma_dvi == "660" || a.ma_dvi == "550" || a.ma_dvi == "510" || a.ma_dvi == "580"
                || a.ma_dvi == "240" || a.ma_dvi == "590" || a.ma_dvi == "591" || a.ma_dvi == "360" || a.ma_dvi == "850"
                || a.ma_dvi == "100" || a.ma_dvi == "900" || a.ma_dvi == "920" || a.ma_dvi == "910" || a.ma_dvi == "930" || a.ma_dvi == "820"
                || a.ma_dvi == "160" || a.ma_dvi == "130")
            {
                b_kieu_cty = "740";
            }
            // This check runs after the list above, so "210", which appears in both, ends with
            // "200".
            if (a.ma_dvi == "200"||a.ma_dvi=="210")
            {
                b_kieu_cty = "200";
            }
        }
        /// <summary>
        /// With b_sua == 2, each pass over the columns clears ultraDataSource1 to one blank row,
        /// binds it, makes b_col editable and enters edit mode. Otherwise every first-band column
        /// becomes NoEdit. A grid with no columns is left untouched.
        /// </summary>
        private void gr_xem(UltraGrid gr, String b_col)
        {
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                 if (b_sua == 2)
                 {
                     this.ultraDataSource1.Rows.Clear();
                     this.ultraDataSource1.Rows.Add();
                     gr.DataSource = ultraDataSource1;
                     gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Activation.AllowEdit;
                     gr.PerformAction(UltraGridAction.EnterEditMode);
                 }
                 else
                     gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.NoEdit;
            }
        }
    }

}
