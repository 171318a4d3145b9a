/*
 * Sets up the consignment-note entry form when it opens, in a fixed order. First it scales fonts,
 * grid columns and sizes to the primary screen, then pins the form to the top-left corner. Next it
 * loads either the note passed in by the owner form or the day's note list, and binds lookup
 * tables for customers, staff, countries, print templates and payment methods. Some of these
 * lookups are cached in shared session tables. Last, it lines up the filter controls above the
 * first grid row's cells and sets `b_kieu_cty` from the branch code and settings.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json;
using System.Web;
using ClosedXML.Excel;
using System.Drawing;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_200 : Cthuvien.fnhap
    {
        private void giao_dich_200_Load(object sender, EventArgs e)
        {
            so_in.SelectedIndex = 0;
            se.se_nsd inf = se.Fse_KTRA();
            int hdh = Screen.PrimaryScreen.Bounds.Height;
            int hgrid = this.button2.Location.Y;
            int hform = this.Height;
            #region

            // On screens 1366 pixels or wider, only the horizontal scale changes. For a 1920-wide
            // screen, ty_w1 = 1920 × 1351 / 1366 / 1364 ≈ 1.392, and for 1366 it is about 0.990.
            // Every top-level control gets a Times New Roman font of its current size times ty_w1.
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                Single ty_w1 = ((Screen.PrimaryScreen.Bounds.Width) * (float.Parse("1366") - float.Parse("15"))) / (float.Parse("1366")) / float.Parse("1364");
                Single ty_h1 = Screen.PrimaryScreen.Bounds.Height / float.Parse("595");
                SizeF s1 = new SizeF(ty_w1, 1);
                this.Scale(s1);
                foreach (Control c in Controls)
                {
                    c.Font = new System.Drawing.Font("Times New Roman", c.Font.SizeInPoints * ty_w1);
                    if (c is Cthuvien.GR_lke)
                    {
                        // Column widths are scaled and floored separately, because `Scale` does
                        // not resize grid columns. Only band 0 is changed.
                        for (int j = 0; j < (c as GR_lke).DisplayLayout.Bands[0].Columns.Count; j++)
                        {
                            (c as GR_lke).DisplayLayout.Bands[0].Columns[j].Width = int.Parse(Math.Floor((float)((c as GR_lke).DisplayLayout.Bands[0].Columns[j].Width * ty_w1)).ToString());
                            
                        }
                    }
                    if (c is UltraGrid)
                    {
                        for (int j = 0; j < (c as UltraGrid).DisplayLayout.Bands[0].Columns.Count; j++)
                        {
                            (c as UltraGrid).DisplayLayout.Bands[0].Columns[j].Width = int.Parse(Math.Floor((float)((c as UltraGrid).DisplayLayout.Bands[0].Columns[j].Width * ty_w1)).ToString());
                        }
                    }

                    
                }
            }
            else
            {
                // `ty_w` and `ty_h` computed here are not what resizes the grids. The grids use
                // the value recomputed below.
                Single ty_w = float.Parse((Screen.PrimaryScreen.Bounds.Width).ToString()) * float.Parse("1351") / float.Parse("1366") / float.Parse("1364");
                Single ty_h = (float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * float.Parse("8") / float.Parse("10")) / float.Parse("595");
                form.P_KTHUOC(this, 1364, 603);
                // The grids shrink only when `gr_lke` is wider than the screen minus 20. Example:
                // on a 1280 screen with a 1300-wide grid, ty_w = 1142 / 1280 × 1280 / 1300 ≈
                // 0.878, so `gr_lke` becomes 1142. `gr_ctu` is scaled by the same factor so the
                // two grids keep their proportions.
                if (gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    ty_w = float.Parse("1142") / float.Parse("1280.000") * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());
                    gr_lke.Width = int.Parse(Math.Floor((float)(gr_lke.Width * ty_w)).ToString());
                    gr_ctu.Width = int.Parse(Math.Floor((float)(gr_ctu.Width * ty_w)).ToString());
                }
            }
            #endregion
            hdh = Screen.PrimaryScreen.Bounds.Height;
            // The height is re-read after scaling, so the adjustments below use the scaled size.
            hform = this.Height;
            int wdh1 = Screen.PrimaryScreen.Bounds.Width;
            int wform1 = this.Width;
            // Adding (screen − form − margin) to the form height makes it exactly screen minus the
            // margin. For example, a 768-high screen gives a form height of 663. Screens 800 or
            // taller use a 95 margin instead of 105.
            if (hdh < 800)
            {
                this.Height = this.Height + (hdh - hform - 105);
            }
            else
            {
                this.Height = this.Height + (hdh - hform - 95);
            }
            // `hform` still holds the height from before the form was resized. Each grid therefore
            // grows by the same amount as the form, less a further 10 or 20 pixels, and `panel1`
            // is placed 5 pixels under `gr_lke`.
            gr_lke.Height = gr_lke.Height + (hdh - hform - 115);
            gr_ctu.Height = gr_ctu.Height + (hdh - hform - 115);
            panel1.Top = gr_lke.Top + gr_lke.Height + 5;
            // Each width band sets the form width to screen width minus a margin. The margin is 5
            // at 1920 or more, 10 for 1600–1899, 15 for 1360–1599, 45 for 1028–1359 and 75 below
            // 1028.
            if (wdh1 >= 1920)
            {
                this.Width = this.Width + (wdh1 - wform1 - 5);
            }
            if ((wdh1 < 1900) & (wdh1 >= 1600))
            {
                this.Width = this.Width + (wdh1 - wform1 - 10);
            }
            if ((wdh1 >= 1360) & (wdh1 < 1600))
            {
                this.Width = this.Width + (wdh1 - wform1 - 15);
            }
            if ((wdh1 < 1360) & (wdh1 >= 1028))
            {
                this.Width = this.Width + (wdh1 - wform1 - 45);
            }
            if (wdh1 < 1028)
            {
                this.Width = this.Width + (wdh1 - wform1 - 75);
            }
            this.Top = 0;
            this.Left = 0;
            // `gr_ctu` sits 10 pixels right of `gr_lke`. `so_hieu` is right-aligned to `gr_ctu`,
            // and `ultraLabel3` is placed just left of `so_hieu`.
            gr_ctu.Left = gr_lke.Left + gr_lke.Width + 10;
            so_hieu.Left = gr_ctu.Left + gr_ctu.Width - so_hieu.Width;
            ultraLabel3.Left = so_hieu.Left - 35;
            kenh.CHUAN_BI_SO_LIEU_SESSION();
            // The connection picker and its label appear only when the "ket_noi" setting is "C".
            if (lenh.FQL_KTRA("ket_noi") == "C")
            {
                lbl_knoi.Visible = true;
                knoi.Visible = true;
            }
            // When an owner form exists, its control named "ret_so_ctu" must exist. The
            // `CPN_CTU_TEN` lookup for that number must return at least one row, because row 0 is
            // read without a check.
            if (this.Owner != null)
            {
                string so_ctu = this.Owner.Controls["ret_so_ctu"].Text;
                object[] obj = new object[] { so_ctu };
                DataTable dt_ct = dbsql.Fdt_LKE(obj, "CPN_CTU_TEN");
                b_so_id_ctu = dt_ct.Rows[0]["so_id_ctu"].ToString();
                DataTable dt1 = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                this.ma_bcuoc.DataSource = dt1;
                this.ma_bcuoc.DisplayMember = "ten";
                this.ma_bcuoc.ValueMember = "ma";
                DataTable dt_knoi = dbsql.Fdt_LKE("BP_MA_KNOI");
                this.knoi.DataSource = dt_knoi;
                this.knoi.DisplayMember = "ten";
                this.knoi.ValueMember = "ma";
                CHUYEN_HANG(b_so_id_ctu, "0");
                // Each grid row whose `so_id` matches the owner's number has cell 1 activated and
                // put into edit mode. If several rows match, the last one ends up active.
                for (int i = 0; i < gr_lke.Rows.Count; i++)
                {
                    if (gr_lke.Rows[i].Cells["so_id"].Value.ToString()== so_ctu)
                    {
                        gr_lke.Rows[i].Cells[1].Activate();
                        gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                    }
                }
            }
            else
            {
                // Without an owner, the date and time fields start at the current moment. The date
                // is converted to a number and used to list that day's notes.
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                gio_nh.Text = DateTime.Now.ToString("HH:mm");
                int ngay_nhap = 0;
                // Text in ddMMyyyy form without slashes is rearranged to yyyyMMdd before parsing.
                // For example, "05032024" becomes 20240305.
                if (ngay_nh.Text.Contains("/") == true)
                {
                    ngay_nhap = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                } else
                {
                    ngay_nhap = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                }
                 
                object[] obj = new object[] { ngay_nhap.ToString() };
                // The returned set is expected to hold extra tables: index 1 for `ma_bcuoc` and
                // index 2 for the connection list. Each binding is wrapped in `try`, so a missing
                // table leaves that combo unbound instead of stopping the load.
                DataSet ds = dbsql.Fds_LKE(obj, "CPN_CTU_LKE");
                DataTable dt1 = ds.Tables[1];
                try
                {
                    this.ma_bcuoc.DataSource = dt1;
                    this.ma_bcuoc.SelectedIndex = 0;

                }
                catch (Exception) { }

                try
                {
                    // Bảng kết nối
                    DataTable dt_knoi = ds.Tables[2];
                    this.knoi.DataSource = dt_knoi;
                    this.knoi.SelectedIndex = 0;
                }
                catch { }
                P_LKE();
            }
            // The `tn_qt` field and its label are shown only when the "cuoc_qt_vnd" setting is
            // "C". The setting value is kept in `b_cuoc_qt_vnd`.
            b_cuoc_qt_vnd = lenh.FQL_KTRA("cuoc_qt_vnd");
            if (b_cuoc_qt_vnd == "C")
            {
                tn_qt.Visible = true;
                lbl_den.Visible = true;
            }
            // For branch 190, VAT is unticked and hidden, and the currency is fixed to VND and
            // hidden.
            if (inf.ma_dvi == "190")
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
                // With the "khai_thac" setting on, several inputs are hidden. `lbl_den`, `tn_qt`,
                // `lbl_nte`, `ma_nt` and `chk_vat` are then chained left to right from `gio_nh`
                // with fixed gaps. `lbl_ct` and `ten_ctu` follow `gio_nh` directly when both the
                // VAT box and the currency are hidden (as for branch 190), and follow `chk_vat`
                // otherwise.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    float ty_w1 = Screen.PrimaryScreen.Bounds.Width * 10 / 1366;
                    lbl_tp.Visible = false;
                    ma_bcuoc.Visible = false;
                    chk_dtac.Visible = false;
                    tui_so.Visible = false;
                    lbl_cso.Visible = false;
                    int buoc1 = int.Parse(Math.Floor((float)(45) * ty_w1).ToString());
                    if (tn_qt.Visible == false)
                    {
                        buoc1 += 100;
                    }
                    lbl_den.Left = gio_nh.Left + 45;
                    tn_qt.Left = lbl_den.Left + 30;
                    lbl_nte.Left = tn_qt.Left + 45;
                    ma_nt.Left = lbl_nte.Left + 110;
                    chk_vat.Left = ma_nt.Left + 45;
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
             
            try
            {
                if (lenh.FQL_KTRA("tu_dvi") == "C")
                {
                    tinh_gui.Visible = true;
                    lbl20.Visible = true;
                }
            }
            catch { }
             
            // The sending province defaults to the session's `kvuc` value, whether or not the
            // field is visible.
            tinh_gui.Text = inf.kvuc;

            if (lenh.FQL_KTRA("thanh_toan") == "K")
            {
                btn_in_nhieu.Visible = false;
            }
            #region Biến gán
            // `b_vat`, `b_vat_dv` and the exchange rate `b_tg` come from settings queries. The
            // rate is also shown in `ty_gia`.
            b_vat = lenh.FQL_HOI("vat", "1", "", "", "");
            b_vat_dv = lenh.FQL_HOI("vat_dv", "1", "", "", "");
            b_tg = lenh.FQL_HOI("ty_gia", "1", "", "", "");
            ty_gia.Text = b_tg.ToString();
            // The same country table is bound to both the destination-province and destination
            // dropdowns. Any change to that table shows in both.
            DataTable dt_nuoc = dbsql.Fdt_LKE("CPN_NUOC_LKE");
            bang.P_DOI_VTRI(ref dt_nuoc, "ma", "ten");
            this.dr_tinh.DataSource = dt_nuoc;
            this.dr_tinh.DisplayMember = "ten";
            this.dr_tinh.ValueMember = "ma";
            this.dr_den.DataSource = dt_nuoc;

            b_dt_sp = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            // The customer list is cached in the session table and fetched only when the cache has
            // no rows. Working on a `Copy` keeps the row and column removals below out of the
            // shared cache.
            if (se.b_dt_ma_kh.Rows.Count < 1)
            {
                se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
            }
            DataTable dt_kh = se.b_dt_ma_kh.Copy();
            bang.P_BO_HANG(ref dt_kh, "loai", "2");
            bang.P_BO_HANG(ref dt_kh, "loai", "3");
            string[] mang_cot = { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc"
                                , "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh" , "di_dong" , "dien_thoai" , "email" ,"mat_khau" , "bhoat_dong"};

            bang.P_BO_COT(ref dt_kh, mang_cot);
            this.dr_kh_cu.DataSource = dt_kh;
            this.dr_kh.DataSource = dt_kh;
            // Setting column 1's width assumes the bound table keeps at least two columns after
            // the removals.
            this.dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 500;
            DataTable dt_gn = se.b_dt_cbo.Copy();
            this.dr_nvgn.DataSource = dt_gn;
            this.dr_nvgn.DisplayLayout.Bands[0].Columns[1].Width = 500;
            DataTable dt_cbo = se.b_dt_cbo.Copy();
            bang.P_BO_COT(ref dt_cbo, "ten");
            this.dr_cbo.DataSource = dt_cbo;
            object[] obj2 = new object[] { "phieu_thu" };
            DataTable dt = new DataTable();
            dt = dbsql.Fdt_LKE(obj2, "CPN_LOAI_TIEU_DE");
            // The template picker is shown only when more than one print heading is returned. Its
            // items are keyed by their row index as text, and the first is selected.
            if (dt.Rows.Count > 1)
            {
                mau_in.Visible = true;
                mau_in.Items.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    mau_in.Items.Add(i.ToString(), dt.Rows[i]["ten"].ToString());
                }
                mau_in.SelectedIndex = 0;
            }
            // For branches 300 and 990, the entry date is locked unless the `CPN`/`NBO`/`Q` check
            // returns "C".
            if ((inf.ma_dvi == "300") || (inf.ma_dvi == "990"))
            {
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    ngay_nh.Enabled = false;
                }
            }

            #endregion
            #region Hình thức thanh toán
            // Payment methods are the codes T, C and P. A fourth code, N, is added only for
            // branches 150, 683, 640, 641 and 642. The code is used as both display and value.
            DataTable dt2 = new DataTable();
            dt2.Columns.Add("ma", typeof(System.String));
            dt2.Rows.Add();
            dt2.Rows.Add();
            dt2.Rows.Add();
            dt2.Rows[0][0] = "T";
            dt2.Rows[1][0] = "C";
            dt2.Rows[2][0] = "P";
            if ((inf.ma_dvi == "150") || (inf.ma_dvi == "683") || (inf.ma_dvi == "640") || (inf.ma_dvi == "641") || (inf.ma_dvi == "642"))
            {
                dt2.Rows.Add();
                dt2.Rows[3][0] = "N";
            }
         
            dr_ttoan.DataSource = dt2;
            this.dr_ttoan.DisplayMember = "ma";
            this.dr_ttoan.ValueMember = "ma";
            #endregion
            gr_lke.DisplayLayout.Override.TipStyleCell = TipStyle.ShowAlways;

            b_xem_cuoc = lenh.FQL_HOI_Q("CPN", "NTN", "X");

            // The "nhap_kh" setting is forced to "K" when the entry date, as a yyyyMMdd number, is
            // before the fixed cutoff in the comparison.
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            int ngay_ht = 0;
            ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            if (ngay_ht < 20140915) b_nhap_kh = "K";
            DataTable dt1_kh = se.b_dt_ma_kh.Copy();
            // In customer-entry mode, `ten_ctu` becomes a customer picker with `ma` and `ten_tat`
            // passed to `P_DOI_VTRI`. The `ma_kh` checkbox is hidden and unticked, and the grid's
            // `ma_kh` column is disabled so it cannot be edited.
            if (b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";
                string[] mang_cot2 = { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc"
                    ,"mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc","ten_e","cong_no"
                    ,"dchi_lh" ,"ten", "mat_khau"};
                bang.P_BO_COT(ref dt1_kh, mang_cot2);
                bang.P_DOI_VTRI(ref dt1_kh, "ma", "ten_tat");
                ten_ctu.DataSource = dt1_kh;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.Disabled;
            }
            #region Dịch vụ cộng thêm

            // Both service tables are stored on the session object rather than the form. The
            // value-service list is fetched with the entry date as a yyyyMMdd number plus type 2.
            se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            #endregion

            #region Dịch vụ giá trị
            int cng = chuyen.CNG_SO(ngay_nh.Text);

            se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { cng, 2 }, "BP_MA_KGIA_LKE");

            #endregion
            #region Lấy kích thước
            // Each filter control is moved to the left edge of the matching cell in the grid's
            // first row. Each group sits in its own `try`. A missing row, missing column, or cell
            // with no on-screen element then skips only that group and leaves those controls where
            // they were.
            try
            {
                Rectangle rect = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                this.huyen.Left = rect.Left;
                Rectangle rect2 = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                this.kluong.Left = rect2.Left;
                Rectangle rect3 = gr_lke.Rows[0].Cells["vung_sau"].GetUIElement().Rect;
                this.vung_sau.Left = rect3.Left;
                Rectangle rect11 = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                this.cod.Left = rect11.Left;

            }
            catch { }

            try
            {
                Rectangle rect4 = gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement().Rect;
                this.cuoc_chinh.Left = rect4.Left;
                Rectangle rect5 = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                this.cuoc_bs.Left = rect5.Left;
                Rectangle rect6 = gr_lke.Rows[0].Cells["dthu"].GetUIElement().Rect;
                this.dthu.Left = rect6.Left;
                Rectangle rect7 = gr_lke.Rows[0].Cells["pt_tt"].GetUIElement().Rect;
                pt_tt.Left = rect7.Left;
            }
            catch
            {
                cuoc_chinh.Visible = false;
                cuoc_bs.Visible = false;
                dthu.Visible = false;
                pt_tt.Visible = false;
            }
            try
            {
                Rectangle rect8 = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                this.ghi_chu.Left = rect8.Left;
                Rectangle rect9 = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
                this.ng_nhan.Left = rect9.Left;
            }
            catch { }
            try { 
                Rectangle rect10 = gr_lke.Rows[0].Cells["quan_huyen"].GetUIElement().Rect;
                this.qh.Left = rect10.Left;
                Rectangle rect11 = gr_lke.Rows[0].Cells["xa_calralix"].GetUIElement().Rect;
                this.xp.Left = rect11.Left;
                Rectangle rect14 = gr_lke.Rows[0].Cells["so_kien"].GetUIElement().Rect;
                this.so_kien.Left = rect14.Left;
            }
            catch { }
            try
            {
                Rectangle rect12 = gr_lke.Rows[0].Cells["dien_thoai"].GetUIElement().Rect;
                this.dien_thoai.Left = rect12.Left;
                Rectangle rect13 = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect;
                this.ten.Left = rect13.Left;
                Rectangle rect14 = gr_lke.Rows[0].Cells["dchi"].GetUIElement().Rect;
                this.dchi.Left = rect14.Left;
            }
            catch { }
            try
            {
                // Lấy rect khối lượng quy đổi
                Rectangle rect15 = gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement().Rect;
                this.kluong_qd.Left = rect15.Left;
            }
            catch { }
            try
            {
                // Lấy rect điểm đến 
                Rectangle rect16 = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                this.tinh.Left = rect16.Left;
            }
            catch { }
            try
            {
                // For branch 631, the address control is moved over the `ten_kh` column instead of
                // the `dchi` column and made visible. The ADMIN user is also shown its resulting
                // left position.
                if (inf.ma_dvi == "631")
                {
                    Rectangle rect15 = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect;
                    this.dchi.Left = rect15.Left;
                    this.dchi.Visible = true;
                    if (inf.nsd == "ADMIN")
                    {
                        MessageBox.Show(dchi.Left.ToString());
                    }
                }
            }
            catch { }
            try
            {
                Rectangle rect15 = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
                this.ng_nhan.Left = rect15.Left;
            }
            catch { }
            #endregion
            // `b_kieu_cty` is set to "740" for every branch code in these checks. Codes outside
            // them keep whatever value the field already held.
            if ((inf.ma_dvi == "740") || (inf.ma_dvi == "741") || (inf.ma_dvi == "743") || (inf.ma_dvi == "210") || (inf.ma_dvi == "631" | inf.ma_dvi == "730") || (inf.ma_dvi == "760") || (inf.ma_dvi == "170") || (inf.ma_dvi == "171") || (inf.ma_dvi == "172") || (inf.ma_dvi == "680") || (inf.ma_dvi == "681") || (inf.ma_dvi == "682") || (inf.ma_dvi == "683") || (inf.ma_dvi == "685") || (inf.ma_dvi == "685") || (inf.ma_dvi == "686") || (inf.ma_dvi == "687") || (inf.ma_dvi == "688") || (inf.ma_dvi == "689") || (inf.ma_dvi == "690") || (inf.ma_dvi == "691") || (inf.ma_dvi == "180") || (inf.ma_dvi == "181") || (inf.ma_dvi == "182") || (inf.ma_dvi == "183") || (inf.ma_dvi == "184") || (inf.ma_dvi == "110") || (inf.ma_dvi == "120") || (inf.ma_dvi == "141") || (inf.ma_dvi == "144") || (inf.ma_dvi == "280") || (inf.ma_dvi == "260") || (inf.ma_dvi == "261") || (inf.ma_dvi == "262") || (inf.ma_dvi == "300") || (inf.ma_dvi == "310") || (inf.ma_dvi == "320") || (inf.ma_dvi == "330") || (inf.ma_dvi == "350") || (inf.ma_dvi == "351") || (inf.ma_dvi == "620") || (inf.ma_dvi == "470") || (inf.ma_dvi == "642"))
            {
                b_kieu_cty = "740";

            }
            if (inf.ma_dvi == "380" )
            {
                b_kieu_cty = "740";
            }
            if ((inf.ma_dvi == "390") || (inf.ma_dvi == "400") || (inf.ma_dvi == "401"))
            {
                b_kieu_cty = "740";
            }
            if ((inf.ma_dvi == "290"))
            {
                b_kieu_cty = "740";
            }
            if ((inf.ma_dvi == "420"))
            {
                b_kieu_cty = "740";
            }
            if ((inf.ma_dvi == "430") )
            {
                b_kieu_cty = "740";
            }
            if ((inf.ma_dvi == "440"))
            {
                b_kieu_cty = "740";
            }
            if ((inf.ma_dvi == "460"))
            {
                b_kieu_cty = "740";
            }
            if ((inf.ma_dvi == "500") )
            {
                b_kieu_cty = "740";
            }
            if ((inf.ma_dvi == "220"))
            {
                b_kieu_cty = "740";
            }
            if ((inf.ma_dvi == "340"))
            {
                b_kieu_cty = "740";
            }
            if ((inf.ma_dvi == "660"))
            {
                b_kieu_cty = "740";
            }
            if ((inf.ma_dvi == "550"))
            {
                b_kieu_cty = "740";
            }
            if ((inf.ma_dvi == "510"))
            {
                b_kieu_cty = "740";
            }
            if ((inf.ma_dvi == "580"))
            {
                b_kieu_cty = "740";
            }
            if ((inf.ma_dvi == "240"))
            {
                b_kieu_cty = "740";
            }
            if ((inf.ma_dvi == "590") || (inf.ma_dvi == "591"))
            {
                b_kieu_cty = "740";
            }
            if ((inf.ma_dvi == "360"))
            {
                b_kieu_cty = "740";
            }
            if ((inf.ma_dvi == "850"))
            {
                b_kieu_cty = "740";
            }
                
            if ((inf.ma_dvi == "100"))
            {
                b_kieu_cty = "740";
            }
            if ((inf.ma_dvi == "900"))
            {
                b_kieu_cty = "740";
            }
            if ((inf.ma_dvi == "920"))
            {
                b_kieu_cty = "740";
            }
            if ((inf.ma_dvi == "910"))
            {
                b_kieu_cty = "740";
            }
            if ((inf.ma_dvi == "930"))
            {
                b_kieu_cty = "740";
            }
            if ((inf.ma_dvi == "160"))
            {
                b_kieu_cty = "740";
            }
            if ((inf.ma_dvi == "130") || (inf.ma_dvi == "820"))
            {
                b_kieu_cty = "740";
            }
            if (inf.ma_dvi == "130")
            {
                b_kieu_cty = "740";
            }
            if ((inf.ma_dvi == "940"))
            {
                b_kieu_cty = "740";
            }
            if ((inf.ma_dvi == "950"))
            {
                b_kieu_cty = "740";
            }
            if ((inf.ma_dvi == "520"))
            {
                b_kieu_cty = "740";
            }
            if ((inf.ma_dvi == "410"))
            {
                b_kieu_cty = "740";
            }
            if ((inf.ma_dvi == "640") || (inf.ma_dvi == "641") || (inf.ma_dvi == "642"))
            {
                b_kieu_cty = "740";
            }
            if ((inf.ma_dvi == "650"))
            {
                b_kieu_cty = "740";
            }
            if ((inf.ma_dvi == "960") || (inf.ma_dvi == "961") || (inf.ma_dvi == "962") || (inf.ma_dvi == "963") || (inf.ma_dvi == "964") || (inf.ma_dvi == "965"))
            {
                b_kieu_cty = "740";
            }
            if ((inf.ma_dvi == "980"))
            {
                b_kieu_cty = "740";
            }
            if ((inf.ma_dvi == "490"))
            {
                b_kieu_cty = "740";
            }
            if ((inf.ma_dvi == "960") || (inf.ma_dvi == "961") || (inf.ma_dvi == "962") || (inf.ma_dvi == "963") || (inf.ma_dvi == "964") || (inf.ma_dvi == "965"))
            {
                b_kieu_cty = "740";
            }
            if ((inf.ma_dvi == "700") || (inf.ma_dvi == "710") || (inf.ma_dvi == "720") || (inf.ma_dvi == "990"))
            {
                b_kieu_cty = "740";
            }
            if (inf.ma_dvi == "200")
            {
                b_kieu_cty = "740";
            }
            // The two settings are checked after the branch list, so they override it. "kieu_000"
            // is checked last, so it wins when both are "C".
            try
            {
                if (lenh.FQL_KTRA("kieu_740") == "C")
                {
                    b_kieu_cty = "740";
                }
            }
            catch { }
            try
            {
                if (lenh.FQL_KTRA("kieu_000") == "C")
                {
                    b_kieu_cty = "000";
                }
            }
            catch { }
            // `chon_cot` runs last, once the grid is bound and laid out, for the district and ward
            // controls against `gr_lke`.
            chon_cot(this.qh, this.gr_lke);
            chon_cot(this.xp, this.gr_lke);
        }
    }

}
