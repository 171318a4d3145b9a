/*
 * Sizes and fills a transaction form when it opens. giao_dich_Load first rescales the form, its
 * fonts and its grid columns from the primary screen size, then stretches the form and the grids
 * gr_lke and gr_ctu to fill the screen. Data then takes one of two paths. With an Owner form, it
 * reads a number from the owner's ret_so_ctu control, loads that record through CHUYEN_HANG and
 * puts the matching gr_lke row into edit mode. Without one, it stamps the current date and time,
 * fills ma_bcuoc and knoi from one dataset and calls P_LKE. Setting lookups through lenh and
 * checks on b_nsd.ma_dvi then show, hide or move controls and set form fields such as b_vat, b_tg,
 * b_nhap_kh and b_kieu_cty.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Net.NetworkInformation;
using Cthuvien;
using System.Data.OracleClient;
using ClosedXML.Excel;
using CrystalDecisions.CrystalReports.Engine;

using Infragistics.Win.UltraWinGrid.ExcelExport;
using Excel2 = Infragistics.Documents.Excel;
using System.Management;
using Application = System.Windows.Forms.Application;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_elrotix : Cthuvien.fnhap
    {
        #region TẢI MÀN HÌNH CHUẨN HIỂN THỊ 1364X595 (1024 x 768+41)
        /// <summary>
        /// Runs once as the form loads. The steps are ordered: layout first, then data binding,
        /// then positioning of editor controls over gr_lke cells, which needs the grid already
        /// sized and filled.
        /// </summary>
        private void giao_dich_Load(object sender, EventArgs e)
        {
            #region CHUẨN MÀN HÌNH
            // so_in must hold at least one item, or setting index 0 throws before any layout is
            // done.
            so_in.SelectedIndex = 0;

            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            int height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height; ;//màn hình máy
            int top_btn = button2.Location.Y;
            int kichthuoc = this.Height;
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                // Horizontal factor for wide screens is screenWidth * 1351 / 1366 / 1364. At 1920
                // px that is 2593920 / 1863224, about 1.392, so a 1364 px design width grows to
                // roughly 1899 px.
                float width_scalex = float.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString()) * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364");
                float width_scaley = float.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height.ToString()) / float.Parse("595"); ;
                // Only the horizontal axis is scaled here, with a y factor of 1. Height is
                // adjusted separately further down.
                SizeF size = new SizeF(width_scalex, 1f);
                this.Scale(size);
                // Each top-level control's font size is multiplied by the same factor and the
                // family is forced to Times New Roman. Controls nested inside panels are not
                // visited by this loop.
                foreach (Control cTextCtc in this.Controls)
                {
                    cTextCtc.Font = new Font("Times New Roman", cTextCtc.Font.SizeInPoints * width_scalex);
                    if (cTextCtc is GR_lke)
                    {
                        // Column widths of band 0 are scaled and floored. For example, a 100 px
                        // column at factor 1.392 becomes 139 px.
                        for (int b = 0; b < (cTextCtc as GR_lke).DisplayLayout.Bands[0].Columns.Count; b++)
                        {
                            (cTextCtc as GR_lke).DisplayLayout.Bands[0].Columns[b].Width = int.Parse(Math.Floor(((cTextCtc as GR_lke).DisplayLayout.Bands[0].Columns[b].Width * width_scalex)).ToString());
                        }
                    }
                    // A GR_lke control is checked by both type tests. If GR_lke derives from
                    // UltraGrid, its columns are scaled twice.
                    if (cTextCtc is Infragistics.Win.UltraWinGrid.UltraGrid)
                    {
                        for (int b = 0; b < (cTextCtc as Infragistics.Win.UltraWinGrid.UltraGrid).DisplayLayout.Bands[0].Columns.Count; b++)
                        {
                            (cTextCtc as Infragistics.Win.UltraWinGrid.UltraGrid).DisplayLayout.Bands[0].Columns[b].Width = int.Parse(Math.Floor(((cTextCtc as Infragistics.Win.UltraWinGrid.UltraGrid).DisplayLayout.Bands[0].Columns[b].Width * width_scalex)).ToString());
                        }
                    }


                }
            }
            else
            {
                // Narrower screens use the same 1351/1366/1364 formula. Here, however, the factor
                // only matters if gr_lke is too wide, because the form is sized to a fixed 1364 x
                // 603 through P_KTHUOC instead of Scale.
                float width_scalex = float.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString()) * (float.Parse("1351")) / float.Parse("1366") / float.Parse("1364");
                float height_scaley = float.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height.ToString()) * 8 / 10 / float.Parse("595");
                Cthuvien.form.P_KTHUOC(this, 1364, 603);
                // The 20 px margin keeps the list grid from running off the screen edge.
                if (gr_lke.Width > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    // The factor is chosen so that gr_lke ends at about 1142/1280 of the screen
                    // width. For a 1280 px screen and a 1300 px grid, the factor is 1142/1300,
                    // about 0.878, and the grid becomes about 1142 px. gr_ctu shrinks by the same
                    // ratio so the two grids keep their proportion.
                    width_scalex = float.Parse("1142") / float.Parse("1280.000") * float.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());

                    gr_lke.Width = int.Parse(Math.Floor((gr_lke.Width * width_scalex)).ToString());
                    gr_ctu.Width = int.Parse(Math.Floor((gr_ctu.Width * width_scalex)).ToString());


                }
            }

            // Sizes are re-read because the scaling above may have changed this.Height and
            // this.Width.
            height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height; ;//màn hình máy
            kichthuoc = this.Height;
            int wdth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            int wdth_gd = this.Width;
            // The form height becomes the screen height minus 105 below 800 px, or minus 95
            // otherwise. For example, a 603 px form on a 768 px screen grows by 60 to 663.
            if (height < 800)
            {
                this.Height += (height - kichthuoc) - 105;
            }
            else
            {
                this.Height += (height - kichthuoc) - 95;
            }

            // kichthuoc still holds the height from before the resize, so both grids grow by
            // screen height minus old form height minus 95. On a 768 px screen with a 603 px form,
            // that is 70 px, while the form itself grows by 60. panel1 is then placed 5 px under
            // the list grid.
            gr_lke.Height += height - kichthuoc - 95;
            gr_ctu.Height += height - kichthuoc - 95;
            panel1.Top = gr_lke.Top + gr_lke.Height + 5;
            // The form width becomes the screen width minus a margin that grows as the screen
            // shrinks: 5, 10, 15, 45 and 75 px for the bands from 1920 px down to under 1028 px. A
            // width from 1900 to 1919 matches no band and leaves the width as it is.
            if (wdth >= 1920)
            {
                this.Width = this.Width + (wdth - wdth_gd - 5); ;
            }
            if (wdth < 1900 & wdth >= 1600)
            {
                this.Width = this.Width + (wdth - wdth_gd - 10); ;
            }
            if (wdth < 1600 & wdth >= 1360)
            {
                this.Width = this.Width + (wdth - wdth_gd - 15); ;
            }
            if (wdth < 1360 & wdth >= 1028)
            {
                this.Width = this.Width + (wdth - wdth_gd - 45); ;
            }
            if (wdth < 1028)
            {
                this.Width = this.Width + (wdth - wdth_gd - 75); ;
            }
            // The form is pinned to the top-left corner. gr_ctu sits 10 px right of gr_lke, and
            // so_hieu is right-aligned with gr_ctu's right edge.
            this.Top = 0; this.Left = 0;
            gr_ctu.Left = gr_lke.Left + gr_lke.Width + 10;
            so_hieu.Left = gr_ctu.Left + gr_ctu.Width - so_hieu.Width;
            ultraLabel3.Left = so_hieu.Left - 35;
            #endregion

            kenh.CHUAN_BI_SO_LIEU_SESSION();
            #region câp nhật dữ liệu vào khi có giao dịch trong fLKE
            // The knoi picker and its label are shown only when the ket_noi setting returns "C".
            if (lenh.FQL_KTRA("ket_noi") == "C")
            {
                lbl_knoi.Visible = true;
                knoi.Visible = true;
            }
            // Opened from another form: the owner must have a control named ret_so_ctu, and
            // CPN_CTU_TEN must return at least one row, or Rows[0] throws.
            if (this.Owner != null)
            {
                string b_so_ctu = Owner.Controls["ret_so_ctu"].Text;
                DataTable b_dt = dbsql.Fdt_LKE(new object[] { b_so_ctu }, "CPN_CTU_TEN");
                b_so_id_ctu = b_dt.Rows[0]["so_id_ctu"].ToString();


                DataTable dt1 = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                this.ma_bcuoc.DataSource = dt1;
                this.ma_bcuoc.DisplayMember = "ten";
                this.ma_bcuoc.ValueMember = "ma";
                DataTable dt_knoi = dbsql.Fdt_LKE("BP_MA_KNOI");
                this.knoi.DataSource = dt_knoi;
                this.knoi.DisplayMember = "ten";
                this.knoi.ValueMember = "ma";
                // CHUYEN_HANG receives the so_id_ctu from the lookup, while the row search below
                // compares gr_lke's so_id against the owner's raw text b_so_ctu.
                CHUYEN_HANG(b_so_id_ctu, "0");
                // Every matching row is activated in turn at cell index 1 and put into edit mode.
                // When several rows match, the last one stays active.
                for (int k = 0; k < gr_lke.Rows.Count; k++)
                {
                    if (gr_lke.Rows[k].Cells["so_id"].Value.ToString() == b_so_ctu)
                    {
                        gr_lke.Rows[k].Cells[1].Activate();
                        gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                    }
                }
            }
            else
            {
                // Opened on its own: entry date and time default to now.
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                gio_nh.Text = DateTime.Now.ToString("HH:mm");
                int tg = 0;
                // The text set just above always contains "/", so CNG_SO is the path taken. The
                // other branch rebuilds a number from digit-only text in day-month-year order. For
                // example, "15092014" becomes "2014" + "09" + "15" = 20140915.
                if (ngay_nh.Text.Contains("/"))
                {
                    tg = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                }
                else
                {
                    tg = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                }
                // CPN_CTU_LKE is called with that date number, and tables 1 and 2 of the result
                // feed ma_bcuoc and knoi.
                DataSet ds2 = dbsql.Fds_LKE(new object[] { tg.ToString() }, "CPN_CTU_LKE");
                DataTable lj_bcuoc = ds2.Tables[1];
                // If the dataset has fewer tables or the table is empty, the exception is caught
                // and the combo keeps its previous source and selection.
                try
                {
                    ma_bcuoc.DataSource = lj_bcuoc;
                    ma_bcuoc.SelectedIndex = 0;
                }

                catch (Exception ex)
                {
                }

                try
                {
                    DataTable table = ds2.Tables[2];
                    knoi.DataSource = table;
                    knoi.SelectedIndex = 0;
                }
                catch
                {
                }

                P_LKE();
            }
            // b_cuoc_qt_vnd stays on the form. A value of "C" reveals the tn_qt field and its
            // label.
            b_cuoc_qt_vnd = lenh.FQL_KTRA("cuoc_qt_vnd");
            if (b_cuoc_qt_vnd == "C")
            {
                tn_qt.Visible = true; lbl_den.Visible = true;
            }
            // For ma_dvi "190", VAT is unchecked and hidden, and the currency is fixed to VND with
            // its picker hidden.
            if (b_nsd.ma_dvi == "190")
            {
                chk_vat.Checked = false; chk_vat.Visible = false; lbl_nte.Visible = false;
                ma_nt.Text = "VND"; ma_nt.Visible = false;
            }
            #endregion
            // This runs after both load paths and overrides the 35 px offset set in the layout
            // block.
            ultraLabel3.Left = so_hieu.Left - 30;
            try
            {

                // With khai_thac set to "C", five controls are hidden and the remaining header
                // controls are chained left to right from gio_nh at fixed gaps of 45, 30, 45, 110
                // and 45 px.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    float width_scalex = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width * 10 / 1366;
                    lbl_tp.Visible = false; ma_bcuoc.Visible = false; chk_dtac.Visible = false; tui_so.Visible = false; lbl_cso.Visible = false;
                    int ret = int.Parse(Math.Floor((45 * width_scalex)).ToString());
                    if (tn_qt.Visible == false)
                    {
                        ret += 100;
                    }
                    lbl_den.Left = gio_nh.Left + 45;
                    tn_qt.Left = lbl_den.Left + 30;
                    lbl_nte.Left = tn_qt.Left + 45;
                    ma_nt.Left = lbl_nte.Left + 110;
                    chk_vat.Left = ma_nt.Left + 45;
                    // When both chk_vat and ma_nt are hidden (as set for ma_dvi "190"), lbl_ct and
                    // ten_ctu move up next to gio_nh instead of following chk_vat.
                    if (chk_vat.Visible == false & ma_nt.Visible == false)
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
                    tinh_gui.Visible = true; lbl20.Visible = true;
                }
            }
            catch
            {

            }
            // tinh_gui gets b_nsd.kvuc whether or not the tu_dvi setting made it visible.
            tinh_gui.Text = b_nsd.kvuc;
            if (lenh.FQL_KTRA("thanh_toan") == "K")
            {
                btn_in_nhieu.Visible = false;
            }
            // VAT rates and the exchange rate come from the FQL_HOI lookup. The rate is also shown
            // in ty_gia.
            b_vat = lenh.FQL_HOI("vat", "1", "", "", "");
            b_vat_dv = lenh.FQL_HOI("vat_dv", "1", "", "", "");
            b_tg = lenh.FQL_HOI("ty_gia", "1", "", "", "");
            ty_gia.Text = b_tg.ToString();
            // dr_tinh and dr_den are bound to the same DataTable instance, so any change to its
            // rows shows in both dropdowns.
            DataTable dt = dbsql.Fdt_LKE("CPN_NUOC_LKE");
            bang.P_DOI_VTRI(ref dt, "ma", "ten");
            dr_tinh.DataSource = dt;
            dr_tinh.DisplayMember = "ten";
            dr_tinh.ValueMember = "ma";
            dr_den.DataSource = dt;
            b_dt_sp = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");

            // se.b_dt_ma_kh is fetched only when it has no rows. A filled table is reused as is.
            if (se.b_dt_ma_kh.Rows.Count < 1)
            {
                se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
            }
            // Rows and columns are removed from a copy, so se.b_dt_ma_kh keeps its full content
            // for other uses such as dt_ten_ctu below.
            DataTable bz = se.b_dt_ma_kh.Copy();
            bang.P_BO_HANG(ref bz, "loai", "2");
            bang.P_BO_HANG(ref bz, "loai", "3");

            bang.P_BO_COT(ref bz, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong" });
            // Both customer dropdowns share the trimmed copy bz, and column 1 is widened to 500
            // px.
            dr_kh_cu.DataSource = bz;
            dr_kh.DataSource = bz;
            dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 500;
            // dr_nvgn and dr_cbo each get their own copy of se.b_dt_cbo. Only dr_cbo's copy loses
            // the "ten" column.
            DataTable dt4 = se.b_dt_cbo.Copy();
            dr_nvgn.DataSource = dt4;
            dr_nvgn.DisplayLayout.Bands[0].Columns[1].Width = 500;
            DataTable dt41 = se.b_dt_cbo.Copy(); ;
            bang.P_BO_COT(ref dt41, new string[] { "ten" });
            dr_cbo.DataSource = dt41;
            DataTable dt3 = new DataTable();
            object[] os = new object[] { "phieu_thu" };
            dt3 = dbsql.Fdt_LKE(os, "CPN_LOAI_TIEU_DE");
            // mau_in is filled and shown only when CPN_LOAI_TIEU_DE returns two or more rows. Item
            // keys are the row positions "0", "1" and so on, with the ten column as display text.
            if (dt3.Rows.Count > 1)
            {
                mau_in.Visible = true;
                mau_in.Items.Clear();
                for (int c = 0; c < dt3.Rows.Count; c++)
                {

                    mau_in.Items.Add(c.ToString(), dt3.Rows[c]["ten"].ToString());
                }
                mau_in.SelectedIndex = 0;
            }
            // For ma_dvi "300" or "990", the entry date is locked unless FQL_HOI_Q for CPN/NBO/Q
            // returns "C".
            if (b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "990")
            {
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    ngay_nh.Enabled = false;
                }
            }
            // Payment-type choices are the codes T, C and P. Five ma_dvi values also get a fourth
            // code, N, at row index 3. Each code serves as both the display and the value.
            DataTable tdttt = new DataTable();
            tdttt.Columns.Add("ma");
            tdttt.Rows.Add(); tdttt.Rows.Add(); tdttt.Rows.Add();
            tdttt.Rows[0][0] = "T";
            tdttt.Rows[1][0] = "C";
            tdttt.Rows[2][0] = "P";
            if (b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "640" || b_nsd.ma_dvi == "641" || b_nsd.ma_dvi == "642")
            {
                tdttt.Rows.Add();
                tdttt.Rows[3][0] = "N";
            }
            dr_ttoan.DataSource = tdttt;
            dr_ttoan.DisplayMember = "ma";
            dr_ttoan.ValueMember = "ma";
            gr_lke.DisplayLayout.Override.TipStyleCell = TipStyle.Hide;
            b_xem_cuoc = lenh.FQL_HOI_Q("CPN", "NTN", "X");

            // b_nhap_kh is forced to "K" when the date number from ngay_nh is below 20140915,
            // whatever the nhap_kh setting says.
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            int b_ngay = chuyen.CNG_SO(ngay_nh.Text);
            if (b_ngay < 20140915) b_nhap_kh = "K";
            DataTable dt_ten_ctu = se.b_dt_ma_kh.Copy();
            // In customer-entry mode, ten_ctu lists a trimmed copy of se.b_dt_ma_kh, the ma_kh
            // checkbox is hidden and cleared, and the grid's ma_kh column becomes read-only.
            if (b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";
                bang.P_BO_COT(ref dt_ten_ctu, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "ten", "mat_khau" });
                bang.P_DOI_VTRI(ref dt_ten_ctu, "ma", "ten_tat");
                ten_ctu.DataSource = dt_ten_ctu;
                ma_kh.Visible = false; ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
            }
            // The two tables stored on se are reloaded on every open. The second one is keyed by
            // the current entry date.
            se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            int ngay_ct = chuyen.CNG_SO(ngay_nh.Text);
            se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { ngay_ct, 2 }, "BP_MA_KGIA_LKE");
            // Editor controls are lined up over the matching gr_lke columns by copying the Left of
            // row 0's cell rectangle. With no rows, a hidden cell or a missing column, the
            // exception ends that try block, so later controls in the same block keep their old
            // position.
            try
            {
                Rectangle rec = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                this.huyen.Left = rec.Left;
                Rectangle rec1 = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                this.kluong.Left = rec1.Left;
                Rectangle rec2 = gr_lke.Rows[0].Cells["vung_sau"].GetUIElement().Rect;
                this.vung_sau.Left = rec2.Left;
                Rectangle rec3 = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                this.cod.Left = rec3.Left;
            }
            catch
            {

            }

            try
            {
                Rectangle rec = gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement().Rect;
                this.cuoc_chinh.Left = rec.Left;
                Rectangle rec1 = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                this.cuoc_bs.Left = rec1.Left;
                Rectangle rec2 = gr_lke.Rows[0].Cells["dthu"].GetUIElement().Rect;
                this.dthu.Left = rec2.Left;
                Rectangle rec3 = gr_lke.Rows[0].Cells["pt_tt"].GetUIElement().Rect;
                this.pt_tt.Left = rec3.Left;
                Rectangle rec4 = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                this.ghi_chu.Left = rec4.Left;
            }
            catch
            {

            }


            try
            {
                Rectangle rec4 = gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement().Rect;
                this.kluong_qd.Left = rec4.Left;
            }
            catch
            {

            }
            try
            {
                Rectangle rec = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                this.tinh.Left = rec.Left;
            }
            catch
            {

            }

            try
            {
                // Only ma_dvi "631" shows dchi, aligned with the ten_kh column. For user ADMIN the
                // computed Left is shown in a message box.
                if (b_nsd.ma_dvi == "631")
                {
                    Rectangle rec1 = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect;
                    this.dchi.Left = rec1.Left;
                    this.dchi.Visible = true;
                    if (b_nsd.nsd == "ADMIN")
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
                Rectangle rec4 = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
                this.ng_nhan.Left = rec4.Left;
            }
            catch
            {

            }

            #region kieu_740
            // ma_dvi values in this list get b_kieu_cty "740". The two setting checks that follow
            // run in order, so kieu_000 set to "C" wins over both this list and kieu_740.
            if (b_nsd.ma_dvi == "740" | b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "210" || b_nsd.ma_dvi == "631" | b_nsd.ma_dvi == "730" | b_nsd.ma_dvi == "760" | b_nsd.ma_dvi == "170" | b_nsd.ma_dvi == "171" | b_nsd.ma_dvi == "172" | b_nsd.ma_dvi == "680" | b_nsd.ma_dvi == "681" | b_nsd.ma_dvi == "682" | b_nsd.ma_dvi == "683" | b_nsd.ma_dvi == "685" | b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "686" || b_nsd.ma_dvi == "687" || b_nsd.ma_dvi == "688" || b_nsd.ma_dvi == "689" || b_nsd.ma_dvi == "690" || b_nsd.ma_dvi == "691" || b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "110" || b_nsd.ma_dvi == "120" || b_nsd.ma_dvi == "141" || b_nsd.ma_dvi == "144" || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "261" || b_nsd.ma_dvi == "262" || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "351" || b_nsd.ma_dvi == "620" || b_nsd.ma_dvi == "470" || b_nsd.ma_dvi == "642" || b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390" || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "401" || b_nsd.ma_dvi == "290" || b_nsd.ma_dvi == "420" || b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "440" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "500" || b_nsd.ma_dvi == "220" || b_nsd.ma_dvi == "340" || b_nsd.ma_dvi == "660" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "580" || b_nsd.ma_dvi == "240" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "591" || b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "850" || b_nsd.ma_dvi == "100" || b_nsd.ma_dvi == "900" || b_nsd.ma_dvi == "920" || b_nsd.ma_dvi == "910" || b_nsd.ma_dvi == "930" || b_nsd.ma_dvi == "160" || b_nsd.ma_dvi == "130" || b_nsd.ma_dvi == "820" || b_nsd.ma_dvi == "130" || b_nsd.ma_dvi == "940" || b_nsd.ma_dvi == "950" || b_nsd.ma_dvi == "520" || b_nsd.ma_dvi == "410" || b_nsd.ma_dvi == "640" || b_nsd.ma_dvi == "641" || b_nsd.ma_dvi == "642" || b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "960" || b_nsd.ma_dvi == "961" || b_nsd.ma_dvi == "962" || b_nsd.ma_dvi == "963" || b_nsd.ma_dvi == "964" || b_nsd.ma_dvi == "965" || b_nsd.ma_dvi == "980" || b_nsd.ma_dvi == "490" || b_nsd.ma_dvi == "960" || b_nsd.ma_dvi == "961" || b_nsd.ma_dvi == "962" || b_nsd.ma_dvi == "963" || b_nsd.ma_dvi == "964" || b_nsd.ma_dvi == "965" || b_nsd.ma_dvi == "700" || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "720" || b_nsd.ma_dvi == "990")
            {
                b_kieu_cty = "740";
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
            try
            {
                if (lenh.FQL_KTRA("kieu_000") == "C")
                {
                    b_kieu_cty = "000";
                }
            }
            catch
            {
            }
            #endregion
        }
        #endregion
        #region UTIL 
        /// <summary>
        /// Switches a grid between entry and locked states by the form field b_sua, which is read
        /// once per column but not changed inside the loop. With b_sua 2, every pass clears
        /// ultraDataSource1, adds one empty row, binds it to gr, makes column b_col editable and
        /// enters edit mode, so the grid ends with a single blank row. Any other value disables
        /// every band-0 column. With no columns, nothing changes.
        /// </summary>
        private void gr_xem(Infragistics.Win.UltraWinGrid.UltraGrid gr,string b_col)
        {
            for (int b = 0; b < gr.DisplayLayout.Bands[0].Columns.Count; b++)
            {
                if (b_sua == 2)
                {
                    ultraDataSource1.Rows.Clear();
                    ultraDataSource1.Rows.Add();
                    gr.DataSource = ultraDataSource1;
                    gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Activation.AllowEdit;
                    gr.PerformAction(UltraGridAction.EnterEditMode);
                }
                else
                    gr.DisplayLayout.Bands[0].Columns[b].CellActivation = Activation.Disabled;
            }
        }
        #endregion
    }
}
