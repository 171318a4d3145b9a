/*
 * Runs the Load event of giao_dich_200, and its steps depend on order. It first rescales the form
 * and its grids to the primary screen and stretches the form to fill it. It then loads lookup
 * lists and grid rows, either for the record named by the owner form or for today's date. Next it
 * reads FQL_KTRA/FQL_HOI settings and nsd.ma_dvi to show, hide or move controls. Header controls
 * are then lined up over the first gr_lke row's cells, so that step needs the grid filled and
 * sized first. Last, it sets b_kieu_cty and calls chon_cot.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDock;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_200 : Cthuvien.fnhap
    {
        /// <summary>
        /// Sizing happens before any data is bound, and every later Left position is computed from
        /// the grid widths and positions fixed here. Moving the data or alignment steps above the
        /// sizing would place controls against the old widths.
        /// </summary>
        private void giao_dich_200_Load(object sender, EventArgs e)
        {
            so_in.SelectedIndex = 0;
            // The nsd session object read here is used all through the method; its ma_dvi, kvuc
            // and nsd members choose unit-specific layout and values.
            se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            int m_height = Screen.PrimaryScreen.Bounds.Height;
            int BtnTopPos = button2.Location.Y;
            int FrmHeight = this.Height;
            // There are two sizing paths. Screens at least 1366 pixels wide scale the whole form
            // and its direct child controls by one width ratio. Narrower screens call P_KTHUOC and
            // only shrink the two grids when gr_lke would overflow the screen.
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                // Works out to width × 1351 / 1366 / 1364. For a 1920-wide screen that is
                // 2,593,920 / 1366 ≈ 1898.9, then / 1364 ≈ 1.392. At exactly 1366 it is 1351/1364
                // ≈ 0.990, so the form shrinks slightly.
                float CurrWidthRatio = Screen.PrimaryScreen.Bounds.Width * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364");
                float CurrHeightRatio = Screen.PrimaryScreen.Bounds.Height / float.Parse("595");
                // The height factor is 1, so Scale widens the form and children and leaves their
                // heights alone; height is set separately further down.
                SizeF sz = new SizeF(CurrWidthRatio, 1);
                this.Scale(sz);
                // Only direct children of the form are visited, so fonts and grid columns inside
                // nested containers are not touched by this loop.
                foreach (Control control in this.Controls)
                {
                    // Every direct child gets a Times New Roman font whose size is multiplied by
                    // the same ratio; for example 9 pt at ratio 1.392 becomes about 12.5 pt.
                    control.Font = new System.Drawing.Font("Times New Roman", control.Font.SizeInPoints * CurrWidthRatio);
                    if (control is Cthuvien.GR_lke)
                    {
                        // Column widths of band 0 are scaled by hand with the same ratio and
                        // rounded down; a 100-pixel column at 1.392 becomes 139.
                        for (int i = 0; i < (control as Cthuvien.GR_lke).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (control as Cthuvien.GR_lke).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor((float)((control as Cthuvien.GR_lke).DisplayLayout.Bands[0].Columns[i].Width * CurrWidthRatio)).ToString());
                        }
                    }
                    if (control is UltraGrid)
                    {
                        for (int i = 0; i < (control as UltraGrid).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (control as UltraGrid).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor((float)((control as UltraGrid).DisplayLayout.Bands[0].Columns[i].Width * CurrWidthRatio)).ToString());
                        }
                    }
                }
            }
            else
            {
                // For a 1280-wide screen this gives 1280 × 1351 / 1366 / 1364 ≈ 0.928.
                float rt = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * float.Parse("1351") / float.Parse("1366") / float.Parse("1364");
                float ht = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * float.Parse("8") / float.Parse("10") / float.Parse("595");
                Cthuvien.form.P_KTHUOC(this, float.Parse("1364"), float.Parse("603"));
                // Runs only when gr_lke is wider than the screen less 20 pixels. rt is then chosen
                // so gr_lke ends at 1142/1280 of the screen width. Example: a 1280 screen and a
                // 1300-wide grid give rt = 1142/1300 ≈ 0.878 and a new width of 1142. gr_ctu is
                // shrunk by the same rt.
                if (gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    rt = float.Parse("1142") / float.Parse("1280.000") * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());
                    gr_lke.Width = int.Parse(Math.Floor((float)(gr_lke.Width * rt)).ToString());
                    gr_ctu.Width = int.Parse(Math.Floor((float)(gr_ctu.Width * rt)).ToString());
                }
            }
            // These sizes are captured after scaling. formHeight and formWidth keep the
            // pre-stretch values that the grid growth below depends on.
            int windowHeight = Screen.PrimaryScreen.Bounds.Height;
            int formHeight = this.Height;
            int windowWidth = Screen.PrimaryScreen.Bounds.Width;
            int formWidth = this.Width;
            // this.Height + (windowHeight − formHeight − 105) simplifies to windowHeight − 105, so
            // a 768-high screen gives a 663-high form. Screens 800 or taller leave a 95-pixel
            // margin instead.
            if (windowHeight < 800)
            {
                this.Height = (this.Height + (windowHeight - formHeight - 105));
            }
            else
            {
                this.Height = (this.Height + (windowHeight - formHeight - 95));
            }
            // Both grids grow by the gap between screen and original form height less 115. A
            // 603-high form on a 768 screen adds 50 pixels to each.
            gr_lke.Height += (windowHeight - formHeight - 115);
            gr_ctu.Height += (windowHeight - formHeight - 115);
            // panel1 is kept 5 pixels under gr_lke, so it must be placed after the grid height
            // changes.
            panel1.Top = gr_lke.Top + gr_lke.Height + 5;
            // The width bands work like the height rule: each sets the form width to the screen
            // width minus a margin. The margins are 5 from 1920, 10 for 1600–1899, 15 for
            // 1360–1599, 45 for 1028–1359 and 75 below 1028. A width from 1900 to 1919 matches no
            // band and keeps the current width.
            if (windowWidth >= 1920)
            {
                this.Width = (this.Width + (windowWidth - formWidth - 5));
            }
            if (windowWidth < 1900 & windowWidth >= 1600)
            {
                this.Width = (this.Width + (windowWidth - formWidth - 10));
            }
            if (windowWidth >= 1360 & windowWidth < 1600)
            {
                this.Width = (this.Width + (windowWidth - formWidth - 15));
            }
            if (windowWidth < 1360 & windowWidth >= 1028)
            {
                this.Width = (this.Width + (windowWidth - formWidth - 45));
            }
            if (windowWidth < 1028)
            {
                this.Width = (this.Width + (windowWidth - formWidth - 75));
            }

            this.Top = 0;
            this.Left = 0;

            // gr_ctu is placed 10 pixels right of gr_lke, which needs gr_lke's final width from
            // the sizing above.
            gr_ctu.Left = gr_lke.Left + gr_lke.Width + 10;

            // so_hieu's right edge is lined up with gr_ctu's right edge, and ultraLabel3 sits just
            // left of it. Its offset is set again to 30 further down.
            so_hieu.Left = gr_ctu.Left + gr_ctu.Width - so_hieu.Width;
            ultraLabel3.Left = so_hieu.Left - 35;

            kenh.CHUAN_BI_SO_LIEU_SESSION();
            // A "C" value for the ket_noi setting shows the knoi picker and its label.
            if (lenh.FQL_KTRA("ket_noi") == "C")
            {
                lbl_knoi.Visible = true;
                knoi.Visible = true;
            }
            // With an owner form, the method opens on one record. It reads the owner's control
            // named "ret_so_ctu", so an owner without that control causes a null reference here.
            if (this.Owner != null)
            {
                string v_so_id_ctu = this.Owner.Controls["ret_so_ctu"].Text;

                object[] _Parm = new object[] { v_so_id_ctu };
                DataTable Pdt_LKE = dbsql.Fdt_LKE(_Parm, "CPN_CTU_TEN");

                // Takes the first row of CPN_CTU_TEN with no row-count check, so an empty result
                // throws. b_so_id_ctu keeps this id for CHUYEN_HANG and later use.
                b_so_id_ctu = Pdt_LKE.Rows[0]["so_id_ctu"].ToString();

                DataTable Pdt_LKE1 = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");

                ma_bcuoc.DataSource = Pdt_LKE1;
                ma_bcuoc.DisplayMember = "ten";
                ma_bcuoc.ValueMember = "ma";

                DataTable Pdt_LKE2 = dbsql.Fdt_LKE("BP_MA_KNOI");

                knoi.DataSource = Pdt_LKE2;
                knoi.DisplayMember = "ten";
                knoi.ValueMember = "ma";


                CHUYEN_HANG(b_so_id_ctu, "0");

                // Looks for the grid row whose so_id equals the owner's text (not b_so_id_ctu),
                // activates its second cell and enters edit mode. The loop does not stop at a
                // match, so with several matches the last one stays active.
                for (int i = 0; i < gr_lke.Rows.Count; i++)
                {
                    if (gr_lke.Rows[i].Cells["so_id"].Value.ToString() == v_so_id_ctu)
                    {
                        gr_lke.Rows[i].Cells[1].Activate();
                        gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                    }
                }
            }
            else
            {
                // Without an owner, the list is loaded for today. The date and time are written
                // into ngay_nh and gio_nh, and the day number comes from that text.
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                gio_nh.Text = DateTime.Now.ToString("HH:mm");
                int ngay = 0;
                // With a "/" the text goes to CNG_SO. Otherwise it is read as ddMMyyyy and its
                // pieces are reordered into a yyyyMMdd integer.
                if (ngay_nh.Text.Contains("/"))
                {
                    ngay = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                }
                else
                {
                    ngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                }

                object[] _Parm = new object[] { ngay.ToString() };
                DataSet Pds_LKE;
                // CPN_CTU_LKE returns several tables. Table 1 feeds ma_bcuoc and table 2 feeds
                // knoi. Table 1 is read outside the try, so a result with fewer than two tables
                // throws there, while binding failures are ignored.
                Pds_LKE = dbsql.Fds_LKE(_Parm, "CPN_CTU_LKE");
                DataTable dtKHang = Pds_LKE.Tables[1];
                try
                {
                    ma_bcuoc.DataSource = dtKHang;
                    ma_bcuoc.SelectedIndex = 0;

                }
                catch (Exception)
                {

                }
                try
                {
                    DataTable dtDMuc = Pds_LKE.Tables[2];
                    knoi.DataSource = dtDMuc;
                    knoi.SelectedIndex = 0;
                }
                catch
                {

                }

                // P_LKE runs after the pickers are bound, so their first entries are already
                // selected when it runs.
                P_LKE();
            }
            b_cuoc_qt_vnd = lenh.FQL_KTRA("cuoc_qt_vnd");
            if (b_cuoc_qt_vnd == "C")
            {
                tn_qt.Visible = true;
                lbl_den.Visible = true;
            }
            // For ma_dvi "190" the VAT box and currency fields are hidden and the currency is
            // fixed to "VND". The khai_thac layout below then places lbl_ct straight after gio_nh.
            if (nsd.ma_dvi == "190")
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
                // When khai_thac is "C", several fields are hidden and the remaining header
                // controls are chained left to right from gio_nh. Each control's Left depends on
                // the previous one, so the assignment order matters.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    // Screen.PrimaryScreen.Bounds.Width * 10 / 1366 is integer division before the
                    // conversion to float, so a 1920 screen gives 14, not 14.06.
                    float iHedSize = Screen.PrimaryScreen.Bounds.Width * 10 / 1366;

                    lbl_tp.Visible = false;
                    ma_bcuoc.Visible = false;
                    chk_dtac.Visible = false;
                    tui_so.Visible = false;
                    lbl_cso.Visible = false;

                    int cLeftPos = int.Parse(Math.Floor((float)(45 * iHedSize)).ToString());
                    if (tn_qt.Visible == false)
                    {
                        cLeftPos = cLeftPos + 100;
                    }

                    lbl_den.Left = gio_nh.Left + 45;
                    tn_qt.Left = lbl_den.Left + 30;
                    lbl_nte.Left = tn_qt.Left + 45;
                    ma_nt.Left = lbl_nte.Left + 110;
                    chk_vat.Left = ma_nt.Left + 45;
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
            catch { }

            // tinh_gui is filled from the session's kvuc whether or not the tu_dvi setting made it
            // visible.
            tinh_gui.Text = nsd.kvuc;
            if (lenh.FQL_KTRA("thanh_toan") == "K")
            {
                btn_in_nhieu.Visible = false;
            }
            b_vat = lenh.FQL_HOI("vat", "1");
            b_vat_dv = lenh.FQL_HOI("vat_dv", "1");
            b_tg = lenh.FQL_HOI("ty_gia", "1");

            // The b_tg value read from the ty_gia setting is shown as the starting ty_gia text.
            ty_gia.Text = b_tg.ToString();

            DataTable Pdt_LKE_NUOC;
            Pdt_LKE_NUOC = dbsql.Fdt_LKE("CPN_NUOC_LKE");
            bang.P_DOI_VTRI(ref Pdt_LKE_NUOC, "ma", "ten");
            // dr_tinh and dr_den are bound to the same DataTable instance, so a change to its rows
            // shows in both lists.
            this.dr_tinh.DataSource = Pdt_LKE_NUOC;
            this.dr_tinh.DisplayMember = "ten";
            this.dr_tinh.ValueMember = "ma";

            this.dr_den.DataSource = Pdt_LKE_NUOC;

            b_dt_sp = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");

            // The customer table se.b_dt_ma_kh is shared through se and is fetched only when it is
            // empty. Each list below works on its own Copy, so removing rows or columns never
            // changes the shared table.
            if (se.b_dt_ma_kh.Rows.Count < 1)
            {
                se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
            }
            DataTable _KhangAll = se.b_dt_ma_kh.Copy();
            bang.P_BO_HANG(ref _KhangAll, "loai", "2");
            bang.P_BO_HANG(ref _KhangAll, "loai", "3");
            bang.P_BO_COT(ref _KhangAll, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong" });
            dr_kh_cu.DataSource = _KhangAll;
            dr_kh.DataSource = _KhangAll;
            // Setting Columns[1] needs at least two columns left after P_BO_COT, or this line
            // throws.
            dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 500;

            DataTable _NhanVien = se.b_dt_cbo.Copy();
            dr_nvgn.DataSource = _NhanVien;
            dr_nvgn.DisplayLayout.Bands[0].Columns[1].Width = 500;

            DataTable _CboAll = se.b_dt_cbo.Copy();
            bang.P_BO_COT(ref _CboAll, new string[] { "ten" });
            dr_cbo.DataSource = _CboAll;

            object[] _ParmPgNhan = new object[] { "phieu_thu" };
            DataTable _dt_LoaiMau = new DataTable();
            _dt_LoaiMau = dbsql.Fdt_LKE(_ParmPgNhan, "CPN_LOAI_TIEU_DE");
            // mau_in is shown only when more than one template row comes back. Each item's key is
            // the row index as a string, and its text is the template's ten.
            if (_dt_LoaiMau.Rows.Count > 1)
            {
                mau_in.Visible = true;
                mau_in.Items.Clear();
                for (int i = 0; i < _dt_LoaiMau.Rows.Count; i++)
                {
                    mau_in.Items.Add(i.ToString(), _dt_LoaiMau.Rows[i]["ten"].ToString());
                }
                mau_in.SelectedIndex = 0;
            }

            // For ma_dvi "300" and "990", ngay_nh is locked unless FQL_HOI_Q for CPN/NBO/Q returns
            // "C".
            if (nsd.ma_dvi == "300" || nsd.ma_dvi == "990")
            {
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    ngay_nh.Enabled = false;
                }
            }
            // dr_ttoan gets a small fixed list of codes T, C and P. A fourth code, N, is added
            // only for the five ma_dvi values checked below.
            DataTable _Tt_Loai = new DataTable();
            _Tt_Loai.Columns.Add("ma", typeof(string));
            _Tt_Loai.Rows.Add();
            _Tt_Loai.Rows.Add();
            _Tt_Loai.Rows.Add();
            _Tt_Loai.Rows[0][0] = "T";
            _Tt_Loai.Rows[1][0] = "C";
            _Tt_Loai.Rows[2][0] = "P";
            if (nsd.ma_dvi == "150" || nsd.ma_dvi == "683" || nsd.ma_dvi == "640" || nsd.ma_dvi == "641" || nsd.ma_dvi == "642")
            {
                _Tt_Loai.Rows.Add();
                _Tt_Loai.Rows[3][0] = "N";
            }
            dr_ttoan.DataSource = _Tt_Loai;
            dr_ttoan.DisplayMember = "ma";
            dr_ttoan.ValueMember = "ma";
            gr_lke.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;

            b_xem_cuoc = lenh.FQL_HOI_Q("CPN", "NTN", "X");

            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            // b_nhap_kh follows the nhap_kh setting, but it is forced to "K" when the day number
            // from ngay_nh is below a fixed cutoff.
            int _ngay = chuyen.CNG_SO(ngay_nh.Text);
            if (_ngay < 20140915) b_nhap_kh = "K";
            DataTable da_kh_cu = se.b_dt_ma_kh.Copy();
            // In customer-entry mode ten_ctu becomes a picker over a trimmed copy of the customer
            // table. ma_kh is hidden and unchecked, and the grid's ma_kh column is made read-only.
            if (b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";
                bang.P_BO_COT(ref da_kh_cu, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "ten", "mat_khau" });
                bang.P_DOI_VTRI(ref da_kh_cu, "ma", "ten_tat");
                ten_ctu.DataSource = da_kh_cu;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
            }

            // The se.b_dt_dv and se.b_dt_dv_gt tables are reloaded on every load. The second is
            // keyed to the day in ngay_nh, so it follows any date set above.
            se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            int dien_ngay = chuyen.CNG_SO(ngay_nh.Text);
            se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { dien_ngay, 2 }, "BP_MA_KGIA_LKE");

            // Each header control is moved to the screen Left of the matching cell in the first
            // gr_lke row. Each group has its own try, so a missing column or an empty grid skips
            // only that group. Controls moved before the failing cell in a group stay moved.
            try
            {
                Rectangle rect_huyen = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                huyen.Left = rect_huyen.Left;
                Rectangle rect_kluong = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong.Left = rect_kluong.Left;
                Rectangle rect_vung_sau = gr_lke.Rows[0].Cells["vung_sau"].GetUIElement().Rect;
                vung_sau.Left = rect_vung_sau.Left;
                Rectangle rect_tcod = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                cod.Left = rect_tcod.Left;
            }
            catch { }

            try
            {
                Rectangle rect_cuoc_chinh = gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement().Rect;
                cuoc_chinh.Left = rect_cuoc_chinh.Left;
                Rectangle rect_cuoc_bs = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                cuoc_bs.Left = rect_cuoc_bs.Left;
                Rectangle rect_dthu = gr_lke.Rows[0].Cells["dthu"].GetUIElement().Rect;
                dthu.Left = rect_dthu.Left;
                Rectangle rect_pt_tt = gr_lke.Rows[0].Cells["pt_tt"].GetUIElement().Rect;
                pt_tt.Left = rect_pt_tt.Left;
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
                Rectangle rect_ghi_chu = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                ghi_chu.Left = rect_ghi_chu.Left;
                Rectangle rect_hoten = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
                ng_nhan.Left = rect_hoten.Left;
            }
            catch { }

            try
            {
                Rectangle rect_qh = gr_lke.Rows[0].Cells["quan_huyen"].GetUIElement().Rect;
                qh.Left = rect_qh.Left;
                Rectangle rect_xp = gr_lke.Rows[0].Cells["xa_calralix"].GetUIElement().Rect;
                xp.Left = rect_xp.Left;
                Rectangle rect_dthu = gr_lke.Rows[0].Cells["so_kien"].GetUIElement().Rect;
                so_kien.Left = rect_dthu.Left;
            }
            catch { }

            try
            {
                Rectangle rect_dthu = gr_lke.Rows[0].Cells["dien_thoai"].GetUIElement().Rect;
                dien_thoai.Left = rect_dthu.Left;

                Rectangle rect_dc = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect;
                ten.Left = rect_dc.Left;

                Rectangle rect_kh = gr_lke.Rows[0].Cells["dchi"].GetUIElement().Rect;
                dchi.Left = rect_kh.Left;
            }
            catch { }

            try
            {
                Rectangle rect_kluong_qd = gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement().Rect;
                kluong_qd.Left = rect_kluong_qd.Left;
            }
            catch { }

            try
            {
                Rectangle rect_tinh = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                tinh.Left = rect_tinh.Left;
            }
            catch { }
            try
            {
                // For ma_dvi "631", dchi is placed over the ten_kh column instead, overriding the
                // earlier placement over dchi. An ADMIN user also sees the resulting Left in a
                // message box.
                if (nsd.ma_dvi == "631")
                {
                    Rectangle rect_dc = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect;
                    dchi.Left = rect_dc.Left;
                    dchi.Visible = true;
                    if (nsd.nsd == "ADMIN")
                    {
                        MessageBox.Show(dchi.Left.ToString());
                    }
                }
            }
            catch { }
            try
            {
                Rectangle rect_dc = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
                ng_nhan.Left = rect_dc.Left;
            }
            catch { }
            // Listed ma_dvi values get b_kieu_cty "740". The kieu_740 and kieu_000 settings are
            // checked afterwards and override the list, and kieu_000 wins when both are "C"
            // because it is checked last.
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
                nsd.ma_dvi == "310" ||
                nsd.ma_dvi == "320" ||
                nsd.ma_dvi == "330" ||
                nsd.ma_dvi == "350" ||
                nsd.ma_dvi == "351" ||
                nsd.ma_dvi == "620" ||
                nsd.ma_dvi == "470" ||
                nsd.ma_dvi == "642" ||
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
                nsd.ma_dvi == "360" ||
                nsd.ma_dvi == "850" ||
                nsd.ma_dvi == "100" ||
                nsd.ma_dvi == "900" ||
                nsd.ma_dvi == "920" ||
                nsd.ma_dvi == "910" ||
                nsd.ma_dvi == "930" ||
                nsd.ma_dvi == "160" ||
                nsd.ma_dvi == "130" ||
                nsd.ma_dvi == "820" ||
                nsd.ma_dvi == "130" ||
                nsd.ma_dvi == "940" ||
                nsd.ma_dvi == "950" ||
                nsd.ma_dvi == "520" ||
                nsd.ma_dvi == "410" ||
                nsd.ma_dvi == "640" ||
                nsd.ma_dvi == "641" ||
                nsd.ma_dvi == "642" ||
                nsd.ma_dvi == "650" ||
                nsd.ma_dvi == "960" ||
                nsd.ma_dvi == "961" ||
                nsd.ma_dvi == "962" ||
                nsd.ma_dvi == "963" ||
                nsd.ma_dvi == "964" ||
                nsd.ma_dvi == "965" ||
                nsd.ma_dvi == "980" ||
                nsd.ma_dvi == "490" ||
                nsd.ma_dvi == "960" ||
                nsd.ma_dvi == "961" ||
                nsd.ma_dvi == "962" ||
                nsd.ma_dvi == "963" ||
                nsd.ma_dvi == "964" ||
                nsd.ma_dvi == "965" ||
                nsd.ma_dvi == "700" ||
                nsd.ma_dvi == "710" ||
                nsd.ma_dvi == "720" ||
                nsd.ma_dvi == "990" ||
                nsd.ma_dvi == "200")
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
            catch { }
            try
            {
                if (lenh.FQL_KTRA("kieu_000") == "C")
                {
                    b_kieu_cty = "000";
                }

            }
            catch { }
            // chon_cot is called last for qh and xp, after they have been lined up over their grid
            // columns.
            chon_cot(qh, gr_lke);
            chon_cot(xp, gr_lke);
        }

    }
}
