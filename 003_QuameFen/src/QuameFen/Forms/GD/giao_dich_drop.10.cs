/*
 * Prepares the giao_dich_drop form when it loads. It first scales and lays out the form and its
 * grids to fit the primary screen, then fills lookup lists and grid dropdowns from database
 * procedures through Cthuvien.dbsql and from tables cached on Cthuvien.se. Owner decides the main
 * path: with an owner it opens the record named by the owner's ret_so_ctu text, and without one it
 * starts a new entry dated now and calls P_LKE. Many steps branch on se.ma_dvi or on flags from
 * lenh.FQL_KTRA and lenh.FQL_HOI_Q compared with "C" or "K". The last steps align entry controls
 * with grid cells, so they depend on the widths and heights set earlier.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using Microsoft.Win32;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using ClosedXML.Excel;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;


namespace QuameFen.Forms.GD
{
    public partial class giao_dich_drop : fnhap
    {

        /// <summary>
        /// The order of steps matters here: later positioning reads sizes and cell rectangles
        /// produced by earlier steps. Several fields such as b_so_id_ctu, b_vat and b_kieu_cty are
        /// assigned along the way.
        /// </summary>
        private void giao_dich_Load(object sender, EventArgs e)
        {

            // so_in must hold at least one item, or setting index 0 throws.
            so_in.SelectedIndex = 0;
            // se supplies ma_dvi, nsd and kvuc, which steer the unit-specific branches below.
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            // chỉnh lại tỷ lệ size màn hình

            int man_hinh;
            int chieu_cao;
            int nho_hon_16;
            int nho_hon_relaiz;
            int chieu_ngang;
            // Screens 1366 pixels wide or wider stretch the designed layout. Narrower screens take
            // the else branch, which hands the form to P_KTHUOC instead.
            if(Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                // The width factor is screen width times 1351/1366, divided by 1364. At 1366 wide
                // it is 1351/1364 ≈ 0.9905, and at 1920 wide it is about 1.392.
                float tleW = (((float)Screen.PrimaryScreen.Bounds.Width) * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366")) / float.Parse("1364");
                float tleH = ((float)Screen.PrimaryScreen.Bounds.Height) / float.Parse("595");

                // Only the horizontal axis is scaled here. The height factor stays 1, so vertical
                // sizing is left to the height logic further down.
                SizeF factor = new SizeF(tleW, 1);
                Scale(factor);

                // Only the form's direct children are visited, so controls nested inside panels
                // keep their font and column widths here.
                foreach (Control ctrl in this.Controls)
                {
                    // Each control's font becomes Times New Roman at its old point size times
                    // tleW, e.g. 9 pt becomes about 12.5 pt at 1920 wide.
                    ctrl.Font = new System.Drawing.Font("Times New Roman", ctrl.Font.SizeInPoints * tleW);
                    if (ctrl is GR_lke)
                    {
                        // Each column width in the first band is multiplied by tleW and floored,
                        // e.g. a 100-pixel column becomes 139 at 1920 wide.
                        for (int i = 0; i < (ctrl as GR_lke).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (ctrl as GR_lke).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor((((ctrl as GR_lke).DisplayLayout.Bands[0].Columns[i].Width) * tleW)).ToString());
                        }
                    }
                    // Any UltraGrid gets the same rounding, applied to its first band only.
                    if (ctrl is UltraGrid)
                    {
                        for (int i = 0; i < (ctrl as UltraGrid).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (ctrl as UltraGrid).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor(((ctrl as UltraGrid).DisplayLayout.Bands[0].Columns[i].Width) * tleW).ToString());
                        }
                    }
                }
                // Units 590 and 591 keep the scaled grid geometry; every other unit gets the fixed
                // geometry below.
                if (se.ma_dvi == "590" || se.ma_dvi == "591")
                {
                }
                else
                {
                    if(Screen.PrimaryScreen.Bounds.Width>=1366)
                    {
                        // gr_lke grows by exactly the screen width beyond 1366, and gr_ctu sits
                        // two pixels to its right with a fixed width of 120. At 1920 wide, gr_lke
                        // is 1785 and gr_ctu starts at 1787.
                        gr_lke.Width = (1231) + Screen.PrimaryScreen.Bounds.Width-1366;
                        gr_ctu.Left = (1233) + Screen.PrimaryScreen.Bounds.Width-1366;
                        gr_ctu.Width = 120;
                    }    
                }
            }
            else
            {
                // User Interface is at 1024x768, 1024x600, 800x600
                float tleW = (float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351 / 1366) / 1364;
                float tleH = (float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * 8 / 10) / 646;

                // On narrow screens the whole form goes to P_KTHUOC with the design size 1364×646.
                Cthuvien.form.P_KTHUOC(this, 1364, 646);

                // If gr_lke is still wider than the screen minus 20 pixels, it is shrunk and
                // gr_ctu is moved next to it.
                if (gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    // tleW is divided by the current grid width, so the new width is
                    // floor(1142/1280 × screen width) whatever the old width was. At 1024 wide
                    // that gives 913, and gr_ctu.Left becomes 918.
                    tleW = float.Parse("1142") / float.Parse("1280.000") * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());
                    gr_lke.Width = Int32.Parse(Math.Floor((gr_lke.Width) * tleW).ToString());
                    gr_ctu.Left = gr_lke.Width + 5;
                }
            }

            // Screen and form sizes are captured before any change. nho_hon_16 keeps the form
            // height from before the short-screen adjustment, and the grid heights below use that
            // earlier value.
            man_hinh = Screen.PrimaryScreen.Bounds.Height;
            chieu_cao = button2.Location.Y;
            nho_hon_16 = this.Height;
            nho_hon_relaiz = Screen.PrimaryScreen.Bounds.Width;
            chieu_ngang = this.Width;
            // On screens shorter than 800 pixels the form height becomes screen height minus 105,
            // e.g. 663 on a 768-high screen. Taller screens keep the designed height.
            if (man_hinh < 800)
            {
                this.Height = this.Height + (man_hinh - nho_hon_16 - 105);
            }
            else
            {
            }

            // Both grids change height by screen height minus the original form height minus 95.
            // With a 700-high form they shrink by 27 pixels on a 768-high screen and grow by 285
            // on a 1080-high one.
            gr_lke.Height = ((gr_lke.Height) + man_hinh - nho_hon_16 - 95);
            gr_ctu.Height = ((gr_ctu.Height) + man_hinh - nho_hon_16 - 95);
            // panel1 follows the resized gr_lke with a 5-pixel gap, so this must come after the
            // height change.
            panel1.Top = gr_lke.Top + gr_lke.Height+5;
            // The width bands set the form width to screen width minus a margin of 5, 10, 15, 45
            // or 75 pixels, with wider margins on narrower screens. A width from 1900 to 1919
            // matches no band and keeps the current form width.
            if (nho_hon_relaiz >= 1920)
            {
                this.Width = this.Width + (nho_hon_relaiz - chieu_ngang-5);
            }
            if (nho_hon_relaiz < 1900 & nho_hon_relaiz >= 1600)
            {
                this.Width = this.Width + (nho_hon_relaiz - chieu_ngang-10);
            }
            if (nho_hon_relaiz < 1600 & nho_hon_relaiz >= 1360)
            {
                this.Width = this.Width + (nho_hon_relaiz - chieu_ngang-15);
            }
            if (nho_hon_relaiz < 1360 & nho_hon_relaiz >= 1028)
            {
                this.Width = this.Width + (nho_hon_relaiz - chieu_ngang - 45);
            }
            if (nho_hon_relaiz < 1028)
            {
                this.Width = this.Width + (nho_hon_relaiz - chieu_ngang - 75);
            }
            // vi tri man hinh
            Top = 0;
            Left = 0;
            // Positions are rebuilt left to right from the final gr_lke width: gr_ctu goes 10
            // pixels after it, then so_hieu is right-aligned with gr_ctu's right edge.
            gr_ctu.Left = (gr_lke.Left + gr_lke.Width + 10);
            so_hieu.Left = (gr_ctu.Left + gr_ctu.Width) - so_hieu.Width;
            // This offset is replaced later, after the unit checks, by the value that remains.
            this.ultraLabel3.Left = so_hieu.Left - 35;

            kenh.CHUAN_BI_SO_LIEU_SESSION();
            // The connection label and list stay hidden unless the ket_noi flag is "C".
            if (lenh.FQL_KTRA("ket_noi") == "C")
            {
                lbl_knoi.Visible = true;
                knoi.Visible = true;
            }

            // Tra cuu
            if (Owner != null)
            {
                // On the existing-record path, the owner must have a control named ret_so_ctu, and
                // CPN_CTU_TEN must return at least one row, or Rows[0] throws.
                string _so_itrinh = Owner.Controls["ret_so_ctu"].Text;
                DataTable dt_hdr = Cthuvien.dbsql.Fdt_LKE(new object[] { _so_itrinh }, "CPN_CTU_TEN");
                b_so_id_ctu = dt_hdr.Rows[0]["so_id_ctu"].ToString();

                // Mã báo cước
                DataTable dt_bc = Cthuvien.dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                // The lists are bound with ten for display and ma for value.
                ma_bcuoc.DataSource = dt_bc;
                ma_bcuoc.DisplayMember = "ten";
                ma_bcuoc.ValueMember = "ma";

                // LOAI KET NOI
                DataTable dt_knoi = Cthuvien.dbsql.Fdt_LKE("BP_MA_KNOI");
                knoi.DataSource = dt_knoi;
                knoi.DisplayMember = "ten";
                knoi.ValueMember = "ma";

                // The loop below scans gr_lke for the owner's number, so CHUYEN_HANG is called
                // first with the header id and "0".
                CHUYEN_HANG(b_so_id_ctu, "0");
                // Each row whose so_id text equals the owner's number gets cell 1 activated and
                // the cursor moved one row down. The loop does not stop at the first match, so the
                // last match decides where the cursor ends.
                for (int r = 0; r < gr_lke.Rows.Count; r++)
                {
                    if (gr_lke.Rows[r].Cells["so_id"].Value.ToString() == _so_itrinh)
                    {

                        gr_lke.Rows[r].Cells[1].Activate();
                        gr_lke.PerformAction(UltraGridAction.BelowCell);
                    }
                }
            }
            else
            {
                // TAO MOI
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                // On the new-entry path, date and time are filled from the clock before the date
                // number is computed from them.
                gio_nh.Text = DateTime.Now.ToString("HH:mm");
                int so_ngay = 0;

                // The "/" in the format string is the culture's date separator, so the text
                // contains a slash only where that separator is "/". Otherwise ddMMyyyy-shaped
                // text is reordered to yyyyMMdd and parsed as an integer.
                if (ngay_nh.Text.Contains("/"))
                {
                    so_ngay = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                }
                else
                {
                    so_ngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                }
                // CPN_CTU_LKE returns several tables: index 1 feeds ma_bcuoc and index 2 feeds
                // knoi, while index 0 is not read here.
                DataSet ds = Cthuvien.dbsql.Fds_LKE(new object[] { so_ngay.ToString() }, "CPN_CTU_LKE");

                // Mã báo cước
                DataTable dt_bc = ds.Tables[1];
                ma_bcuoc.DataSource = dt_bc;
                // Unlike the existing-record path, no display or value member is set on ma_bcuoc
                // here.
                ma_bcuoc.SelectedIndex = 0;

                // LOAI KET NOI
                try
                {
                    // If the data set has no third table, the exception is swallowed and knoi
                    // stays unbound.
                    DataTable dt_knoi = ds.Tables[2];
                    knoi.DataSource = dt_knoi;
                    knoi.SelectedIndex = 0;
                }
                catch
                {
                }
                // P_LKE runs only when a new entry is being created.
                P_LKE();
            }

            // The flag is kept in b_cuoc_qt_vnd; "C" shows tn_qt and lbl_den.
            b_cuoc_qt_vnd = lenh.FQL_KTRA("cuoc_qt_vnd");
            if (b_cuoc_qt_vnd == "C")
            {
                tn_qt.Visible = true;
                lbl_den.Visible = true;
            }
            // RIENG CPN k có thuế GTGT
            if(se.ma_dvi=="190")
            {
                // For unit 190, VAT is switched off and hidden, and the currency is fixed to VND
                // with its controls hidden. The khai_thac layout below checks these visibilities.
                chk_vat.Checked = false;
                chk_vat.Visible = false;
                lbl_nte.Visible = false;
                ma_nt.Text = "VND";
                ma_nt.Visible = false;
            }

            // Sets the final offset of ultraLabel3 from so_hieu, replacing the 35-pixel offset set
            // earlier.
            this.ultraLabel3.Left = so_hieu.Left - 30;

            // KHAI THAC
            try
            {
                // Any exception in this block is swallowed, leaving whatever positions were
                // already applied.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    // Width * 10 / 1366 is integer division done before the float assignment, so
                    // kich_co is a whole number: 10 at 1366 wide and 14 at 1920 wide.
                    float kich_co = Screen.PrimaryScreen.Bounds.Width * 10 / 1366;
                    lbl_tp.Visible = false;
                    ma_bcuoc.Visible = false;
                    chk_dtac.Visible = false;
                    tui_so.Visible = false;
                    lbl_cso.Visible = false;

                    // ho_ten_kh is 45 times kich_co, e.g. 450 at 1366 wide, plus 100 when tn_qt is
                    // hidden.
                    int ho_ten_kh = int.Parse(Math.Floor(45 * kich_co).ToString());
                    if (!tn_qt.Visible)
                    {
                        ho_ten_kh = ho_ten_kh+100;
                    }
                    // Controls are chained left to right from gio_nh with fixed gaps: lbl_den +45,
                    // tn_qt +30, lbl_nte +45, ma_nt +110 and chk_vat +45.
                    lbl_den.Left = gio_nh.Left + 45;
                    tn_qt.Left = lbl_den.Left + 30;
                    lbl_nte.Left = tn_qt.Left + 45;
                    ma_nt.Left = lbl_nte.Left + 110;
                    chk_vat.Left = ma_nt.Left + 45;
                    // When both VAT and currency are hidden, lbl_ct moves up next to gio_nh;
                    // otherwise it follows chk_vat.
                    if (chk_vat.Visible==false & ma_nt.Visible==false)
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
                // tinh_gui and its label appear only when tu_dvi is "C". Its text is set from
                // se.kvuc below either way.
                if (lenh.FQL_KTRA("tu_dvi") == "C")
                {
                    tinh_gui.Visible = true;
                    lbl20.Visible = true;
                }
            }
            catch
            {
            }
            tinh_gui.Text = se.kvuc;

            // btn_in_nhieu is hidden only for an explicit "K"; any other answer leaves it as
            // designed.
            if (lenh.FQL_KTRA("thanh_toan") == "K")
            {
                btn_in_nhieu.Visible = false;
            }


            // Lay bien lien quan VAT
            b_vat = lenh.FQL_HOI("vat", "1");
            b_vat_dv = lenh.FQL_HOI("vat_dv", "1");
            b_tg = lenh.FQL_HOI("ty_gia", "1");

            // Biến cục bộ lieu quan tinh
            DataTable dt_tinh = Cthuvien.dbsql.Fdt_LKE("CPN_NUOC_LKE");
            Cthuvien.bang.P_DOI_VTRI(ref dt_tinh, "ma", "ten");
            dr_tinh.DataSource = dt_tinh;
            dr_tinh.DisplayMember = "ten";
            dr_tinh.ValueMember = "ma";

            // dr_den is bound to the same DataTable instance as dr_tinh, so both dropdowns show
            // the same rows.
            dr_den.DataSource = dt_tinh;

            // Loại sản phẩm dịch vụ
            b_dt_sp = Cthuvien.dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            
            // Khách hàng (tat ca)
            if (Cthuvien.se.b_dt_ma_kh.Rows.Count < 1)
            {
                // The full customer list is cached on Cthuvien.se.b_dt_ma_kh and fetched from
                // CPN_MA_KH_DS only while that cache is empty, so later loads reuse it.
                Cthuvien.se.b_dt_ma_kh = Cthuvien.dbsql.Fdt_LKE("CPN_MA_KH_DS");
            }
            // A copy is edited so the row and column changes below do not touch the shared cache.
            DataTable dt_kh = Cthuvien.se.b_dt_ma_kh.Copy();
            // P_BO_HANG is applied on column loai for the values "2" and "3" before the column
            // lists are cut.
            Cthuvien.bang.P_BO_HANG(ref dt_kh, "loai", "2");
            Cthuvien.bang.P_BO_HANG(ref dt_kh, "loai", "3");
            if(se.ma_dvi=="210")
            {
                // For unit 210 this list leaves out cmt, which the loop reads next. Each ma
                // becomes ma, a hyphen and cmt, e.g. "KH01" with "0123" gives "KH01-0123", and cmt
                // is removed after the loop.
                Cthuvien.bang.P_BO_COT(ref dt_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong" });
                for (int i=0;i<dt_kh.Rows.Count;i++)
                {
                    dt_kh.Rows[i]["ma"]=dt_kh.Rows[i]["ma"].ToString()+"-"+dt_kh.Rows[i]["cmt"].ToString();
                }
                Cthuvien.bang.P_BO_COT(ref dt_kh, new string[] { "cmt" });
                // Contains filtering with suggest-append lets the user find a customer by any part
                // of the combined code.
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            }
            else
            if (se.ma_dvi == "190")
            {
                // For unit 190, ten_tat is left out of this list because the loop copies it into
                // ma; it is removed only afterwards.
                Cthuvien.bang.P_BO_COT(ref dt_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong", "cmt", "mo_ta" });
                for (int i = 0; i < dt_kh.Rows.Count; i++)
                {
                    dt_kh.Rows[i]["ma"] = dt_kh.Rows[i]["ten_tat"].ToString();
                }
                Cthuvien.bang.P_BO_COT(ref dt_kh, new string[] { "ten_tat" });
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            }
            else

                Cthuvien.bang.P_BO_COT(ref dt_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong" });
            // dr_kh_cu and dr_kh share one table, and the second column of dr_kh is widened to 300
            // pixels.
            dr_kh_cu.DataSource = dt_kh;
            dr_kh.DataSource = dt_kh;
            dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 300;

            // Loại cước
            DataTable dt_cbo = Cthuvien.se.b_dt_cbo.Copy();
            Cthuvien.bang.P_BO_COT(ref dt_cbo, new string[] { "ten" });
            dr_cbo.DataSource = dt_cbo;

            // CÔNG TY C,HÀNH 380
            if (se.ma_dvi == "380")
            {
                // Unit 380 relabels the phong column and checks phong.
                this.gr_lke.DisplayLayout.Bands[0].Columns["phong"].Header.Caption = "N.nhận";
                phong.Checked = true;
            }

            // luôn có VAT
            if (se.ma_dvi == "640" | se.ma_dvi == "170" | se.ma_dvi == "171")
            {
                // For these units VAT is forced on and the checkbox is locked.
                chk_vat.Enabled = false;
                chk_vat.Checked = true;
            }

            // The caption changes assume mau_in already holds the indexed items. Units 500 and 631
            // use index 2, so three items must exist, and unit 500 adds a fourth item with value
            // "3".
            if (se.ma_dvi == "210")
            {
                mau_in.Items[0].DisplayText = "cpn";
                mau_in.Items[1].DisplayText = "chành";
            }
            if (se.ma_dvi == "540")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Invoice";
            }

            if (se.ma_dvi == "500")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
                mau_in.Items[2].DisplayText = "A4-KL";
                mau_in.Items.Add("3", "In Cuoc");
            }

            if (se.ma_dvi == "650")
            {
                mau_in.Visible = true;
                mau_in.SelectedIndex = 0;
                mau_in.Items[0].DisplayText = "A4-1 bill";
                mau_in.Items[1].DisplayText = "A4-2 bill";
            }
            if (se.ma_dvi == "682")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Galaxy";
            }

            // DVI có mẫu in tùy biến
            if (se.ma_dvi == "101" | se.ma_dvi == "210" | se.ma_dvi == "540" | se.ma_dvi == "682" | se.ma_dvi == "500" | se.ma_dvi == "220")
            {
                // For these units mau_in is shown with the first template selected. Unit 220's
                // captions are set further down, after this selection.
                mau_in.Visible = true;
                mau_in.SelectedIndex = 0;
            }

            if (se.ma_dvi == "300")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A5";
                mau_in.Items[1].DisplayText = "A7";
                mau_in.SelectedIndex = 0;
            }

            if (se.ma_dvi == "631")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "Giao hàng";
                mau_in.Items[2].DisplayText = "Giao hàng 2";
                mau_in.SelectedIndex = 0;
            }

            if (se.ma_dvi == "220")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "Bill đủ";
                mau_in.Items[1].DisplayText = "Bill trắng";
                mau_in.SelectedIndex = 0;
            }
            // 20131012 CPN tao 20 sua ngay
            if (se.ma_dvi == "300")
            {
               
                // For unit 300 the date field is locked unless the CPN/NBO/Q check answers "C".
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q")!="C")
                {
                    ngay_nh.Enabled = false;
                }
            }

            // Loại tt
            DataTable dt_ttoan = new DataTable();
            // The payment-type list is built in memory with the codes T, C and P. Five units get a
            // fourth code, N, and the code serves as both display and value.
            dt_ttoan.Columns.Add("ma", typeof(String));
            dt_ttoan.Rows.Add();
            dt_ttoan.Rows.Add();
            dt_ttoan.Rows.Add();
            dt_ttoan.Rows[0][0] = "T";
            dt_ttoan.Rows[1][0] = "C";
            dt_ttoan.Rows[2][0] = "P";
            if (se.ma_dvi == "150" | se.ma_dvi == "683" | se.ma_dvi=="640" | se.ma_dvi=="641" | se.ma_dvi=="642")
            {
                dt_ttoan.Rows.Add();
                dt_ttoan.Rows[3][0] = "N";
            }

            dr_ttoan.DataSource = dt_ttoan;
            dr_ttoan.DisplayMember = "ma";
            dr_ttoan.ValueMember = "ma";

            gr_lke.DisplayLayout.Override.TipStyleCell = TipStyle.Show;

            b_xem_cuoc = lenh.FQL_HOI_Q("CPN", "NTN", "X");

            // b_nhap_kh is forced to "K" when the date in ngay_nh converts to a number below the
            // cutoff in the code. The customer-entry mode therefore depends on the entry date as
            // well as the flag.
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            int ngay = chuyen.CNG_SO(ngay_nh.Text);
            if (ngay < 20140915) b_nhap_kh = "K";

            DataTable dt_kh_cu = Cthuvien.se.b_dt_ma_kh.Copy();
            // Customer-entry mode binds ten_ctu to a fresh copy of the whole cache, without the
            // loai filtering applied above. It also hides and clears the ma_kh checkbox and makes
            // the grid's ma_kh column read-only.
            if (b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";
                Cthuvien.bang.P_BO_COT(ref dt_kh_cu, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "ten", "mat_khau" });
                Cthuvien.bang.P_DOI_VTRI(ref dt_kh_cu, "ma", "ten_tat");
                ten_ctu.DataSource = dt_kh_cu;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
            }

            // Tu lien quan den dich vu
            Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");

            // Cuoc gia tri, gia trị kê khai
            int ngay_CD = chuyen.CNG_SO(ngay_nh.Text);
            // The same date number is passed with 2 to BP_MA_KGIA_LKE, and the result replaces
            // Cthuvien.se.b_dt_dv_gt.
            Cthuvien.se.b_dt_dv_gt = Cthuvien.dbsql.Fdt_LKE(new object[] { ngay_CD, 2 }, "BP_MA_KGIA_LKE");

            // Huyen, khoi luong, vung_sau, cod
            try
            {
                // Entry controls are lined up with the left edge of matching cells in row 0 of
                // gr_lke, so this must run after all resizing. If the grid has no rows or a lookup
                // throws, that try block ends and its remaining controls keep their designed
                // position.
                UIElement h_cell_vao = gr_lke.Rows[0].Cells["huyen"].GetUIElement();
                Rectangle h_cell_rect = h_cell_vao.Rect;
                huyen.Left = h_cell_rect.Left;

                h_cell_vao = gr_lke.Rows[0].Cells["kluong"].GetUIElement();
                h_cell_rect = h_cell_vao.Rect;
                kluong.Left = h_cell_rect.Left;

                h_cell_vao = gr_lke.Rows[0].Cells["vung_sau"].GetUIElement();
                h_cell_rect = h_cell_vao.Rect;
                vung_sau.Left = h_cell_rect.Left;

                h_cell_vao = gr_lke.Rows[0].Cells["cod"].GetUIElement();
                h_cell_rect = h_cell_vao.Rect;
                cod.Left = h_cell_rect.Left;
            }
            catch
            {
            }

            // cuoc_chinh, cuoc_bs, dthu, pt_tt, ghi_chu
            try
            {
                // Separate try blocks keep a failure in one group from skipping the others.
                UIElement h_cell_vao = gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement();
                Rectangle h_cell_rect = h_cell_vao.Rect;
                cuoc_chinh.Left = h_cell_rect.Left;

                h_cell_vao = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement();
                h_cell_rect = h_cell_vao.Rect;
                cuoc_bs.Left = h_cell_rect.Left;

                h_cell_vao = gr_lke.Rows[0].Cells["dthu"].GetUIElement();
                h_cell_rect = h_cell_vao.Rect;
                dthu.Left = h_cell_rect.Left;

                h_cell_vao = gr_lke.Rows[0].Cells["pt_tt"].GetUIElement();
                h_cell_rect = h_cell_vao.Rect;
                pt_tt.Left = h_cell_rect.Left;

                h_cell_vao = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement();
                h_cell_rect = h_cell_vao.Rect;
                ghi_chu.Left = h_cell_rect.Left;
            }
            catch
            {
            }

            // kluong_qd
            try
            {
                UIElement h_cell_vao = gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement();
                Rectangle h_cell_rect = h_cell_vao.Rect;
                kluong_qd.Left = h_cell_rect.Left;
            }
            catch
            {
            }

            // tinh
            try
            {
                UIElement h_cell_vao = gr_lke.Rows[0].Cells["tinh"].GetUIElement();
                Rectangle h_cell_rect = h_cell_vao.Rect;
                tinh.Left = h_cell_rect.Left;
            }
            catch
            {
            }
            // dia_chi
            try
            {
                if (se.ma_dvi == "631")
                {
                    // Only unit 631 shows dchi, aligned with the ten_kh cell. For the ADMIN user,
                    // the resulting Left value is shown in a message box.
                    UIElement h_cell_vao = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement();
                    Rectangle h_cell_rect = h_cell_vao.Rect;
                    dchi.Left = h_cell_rect.Left;
                    dchi.Visible = true;
                    if (se.nsd == "ADMIN")
                    {
                        MessageBox.Show(dchi.Left.ToString());
                    }
                }
            }
            catch
            {
            }
            // ng_nhan
            try
            {
                UIElement h_cell_vao = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement();
                Rectangle h_cell_rect = h_cell_vao.Rect;
                ng_nhan.Left = h_cell_rect.Left;
            }
            catch
            {
            }

            // kiem tra kieu cty
            if (se.ma_dvi == "740" | se.ma_dvi == "741" | se.ma_dvi == "743" | se.ma_dvi == "210" | se.ma_dvi == "631" | se.ma_dvi == "730" |
                se.ma_dvi == "760" | se.ma_dvi == "170" | se.ma_dvi == "171" | se.ma_dvi == "172" | se.ma_dvi == "680" | se.ma_dvi == "681" | se.ma_dvi == "682" |
                se.ma_dvi == "683" | se.ma_dvi == "685" | se.ma_dvi == "685" | se.ma_dvi == "686" | se.ma_dvi == "687" | se.ma_dvi == "688" | se.ma_dvi == "689" |
                se.ma_dvi == "690" | se.ma_dvi == "691" | se.ma_dvi == "180" | se.ma_dvi == "181" | se.ma_dvi == "182" | se.ma_dvi == "183" | se.ma_dvi == "184" | se.ma_dvi == "110" | se.ma_dvi == "120" 
                |se.ma_dvi=="141" | se.ma_dvi=="144" | se.ma_dvi=="280" | se.ma_dvi=="260" | se.ma_dvi=="261" | se.ma_dvi=="262" | se.ma_dvi=="300" 
                | se.ma_dvi=="310" | se.ma_dvi=="320" | se.ma_dvi=="330" | se.ma_dvi=="350" | se.ma_dvi=="351" | se.ma_dvi=="620" | se.ma_dvi=="470" 
                | se.ma_dvi=="642" | se.ma_dvi == "380" | se.ma_dvi == "390" | se.ma_dvi == "400" | se.ma_dvi == "401" | se.ma_dvi == "290" | se.ma_dvi == "420" 
                | se.ma_dvi == "430" | se.ma_dvi == "440" | se.ma_dvi == "460" | se.ma_dvi == "500" | se.ma_dvi == "220" | se.ma_dvi == "340" | se.ma_dvi == "660"
                | se.ma_dvi == "550" | se.ma_dvi == "510" | se.ma_dvi == "580" | se.ma_dvi == "240" | se.ma_dvi == "590" | se.ma_dvi == "591" | se.ma_dvi == "360"
                | se.ma_dvi == "850" | se.ma_dvi == "100" | se.ma_dvi == "900" | se.ma_dvi == "920" | se.ma_dvi == "910" | se.ma_dvi == "930" | se.ma_dvi == "160"
                | se.ma_dvi == "130" | se.ma_dvi == "820" | se.ma_dvi == "130" | se.ma_dvi == "940" | se.ma_dvi == "950" | se.ma_dvi == "520" | se.ma_dvi == "410"
                | se.ma_dvi == "640" | se.ma_dvi == "641" | se.ma_dvi == "642" | se.ma_dvi == "650" | se.ma_dvi == "960" | se.ma_dvi == "961" | se.ma_dvi == "962"
                | se.ma_dvi == "963" | se.ma_dvi == "964" | se.ma_dvi == "965" | se.ma_dvi == "980" | se.ma_dvi == "490" | se.ma_dvi == "960" | se.ma_dvi == "961"
                | se.ma_dvi == "962" | se.ma_dvi == "963" | se.ma_dvi == "964" | se.ma_dvi == "965" | se.ma_dvi == "700" | se.ma_dvi == "710" | se.ma_dvi == "720")
            {
                // Units in the long list above get kieu "740"; units in neither list leave
                // b_kieu_cty unchanged.
                b_kieu_cty = "740";
            }
            // This check runs after the previous one, so unit 210, which is in both lists, ends
            // with "200".
            if (se.ma_dvi == "200" | se.ma_dvi == "210")
            {
                b_kieu_cty = "200";
            }

            // The final form height, after all resizing, is shown in a message box on every load.
            MessageBox.Show(this.Height.ToString());
        }
    }
}
