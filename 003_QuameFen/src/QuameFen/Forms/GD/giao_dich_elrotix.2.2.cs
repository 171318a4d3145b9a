/*
 * Sets up the transaction entry form when it loads, and offers a helper that switches a grid
 * between read-only and single-row entry. The load handler first scales and sizes the form and its
 * two grids to the primary screen. It then fills the drop-downs, either for the record named by
 * the owner form or for today's list. Next it reads per-unit and per-flag settings from
 * Cthuvien.lenh that show, hide or place controls, and caches lookup tables on Cthuvien.se. Header
 * editors are lined up with cells of gr_lke's first row, so that step comes after the branch that
 * calls CHUYEN_HANG or P_LKE, and b_kieu_cty is settled last.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Cthuvien.main;
using Cthuvien;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using QuameFen;
using DevComponents.DotNetBar;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using QuameFen.Forms.Destop;



using System.Net.Mail;
using System.Net.Mime;








namespace QuameFen.Forms.GD
{
    public partial class giao_dich_elrotix : Cthuvien.fnhap  
    {
        /// <summary>
        /// Runs once as the form loads; later steps read state set by earlier ones, such as nsd,
        /// the scaled grid widths and the grid rows, so reordering them changes the result.
        /// </summary>
        private void giao_dich_Load(object sender, EventArgs e)
        {
            so_in.SelectedIndex = 0;
            // nsd holds the session user; its ma_dvi unit code and nsd name drive several
            // show/hide branches below, and its kvuc fills tinh_gui.
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();

            int mh_cao = Screen.PrimaryScreen.Bounds.Height;
            int v_check = this.button2.Location.Y;
            int v_cao = this.Height;

            // Wide screens scale the form horizontally only (height factor 1) by rong = width ×
            // 1351/1366/1364; for 1920 pixels that is about 1920 × 0.989 / 1364 ≈ 1.392, and for
            // 1366 about 0.990.
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                float rong = Screen.PrimaryScreen.Bounds.Width * (float.Parse("1366".ToString()) - float.Parse("15".ToString())) / float.Parse("1366".ToString()) / float.Parse("1364".ToString()); //1364 laf kich thuoc hien tai
                float cao = Screen.PrimaryScreen.Bounds.Height / float.Parse("595".ToString());
                SizeF scale = new SizeF(rong, 1);
                base.Scale(scale);
                // Only top-level controls are visited: each font is rebuilt in Times New Roman at
                // its point size times rong, and for grids each column of band 0 is widened by the
                // same factor, rounded down.
                foreach (Control item in this.Controls)
                {
                    item.Font = new Font("Times New Roman", item.Font.SizeInPoints * rong);

                    if (item is GR_lke)
                    {
                        for (int i = 0; i < (item as GR_lke).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            int kt1 = int.Parse(Math.Floor(((item as GR_lke).DisplayLayout.Bands[0].Columns[i].Width * rong)).ToString());

                            (item as GR_lke).DisplayLayout.Bands[0].Columns[i].Width = kt1;

                        }

                    }
                    if (item is UltraGrid)
                    {
                        for (int i = 0; i < (item as UltraGrid).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            int kt1 = int.Parse(Math.Floor(((item as UltraGrid).DisplayLayout.Bands[0].Columns[i].Width * rong)).ToString());

                            (item as UltraGrid).DisplayLayout.Bands[0].Columns[i].Width = kt1;

                        }

                    }




                }

            }
            else
            {
                // The same width factor is computed here, but instead of Scale the form goes
                // through P_KTHUOC with the 1364 × 603 design size.
                float rong = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351 / 1366 / 1364;
                float cao = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * 8 / 10 / 595;


                Cthuvien.form.P_KTHUOC(this, 1364f, 603f);


                // If gr_lke still comes within 20 pixels of the screen width, rong is reset so
                // gr_lke becomes 1142/1280 of the screen width: on a 1280 screen a 1300-wide grid
                // gets rong = 1142/1300 ≈ 0.878 and ends 1142 wide, and gr_ctu shrinks by the same
                // factor.
                if (gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    rong = float.Parse("1142") / float.Parse("1280.000") * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());

                    gr_lke.Width = int.Parse(Math.Floor((gr_lke.Width * rong)).ToString());
                    gr_ctu.Width = int.Parse(Math.Floor((gr_ctu.Width * rong)).ToString());
                }

            }


            // Screen height and form size are read again because the scaling above may have
            // changed the form.
            mh_cao = Screen.PrimaryScreen.Bounds.Height;
            v_cao = this.Height;

            int mh_rong = Screen.PrimaryScreen.Bounds.Width;
            int v_rong = this.Width;

            // Adding screen height minus current height minus a margin sets the form height to
            // screen height less 105 on screens under 800 pixels tall, less 95 otherwise; both
            // grids grow by the 95-pixel form of that difference, which uses v_cao from before the
            // resize.
            if (mh_cao < 800)
            {
                this.Height = this.Height + (mh_cao - v_cao - 105);
            }
            else
                this.Height = this.Height + (mh_cao - v_cao - 95);


            gr_lke.Height += (mh_cao - v_cao - 95);
            gr_ctu.Height += (mh_cao - v_cao - 95);

            // panel1 is moved to sit 5 pixels under the resized gr_lke.
            panel1.Top =  gr_lke.Top + gr_lke.Height + 5;

            // Form width becomes screen width minus a margin chosen by band: 5 from 1920 up, 10
            // for 1600–1899, 15 for 1360–1599, 45 for 1028–1359, 75 below 1028. The bands do not
            // overlap, so at most one adjustment runs, each based on v_rong taken before any
            // change.
            if (!(mh_rong < 1920))
            {
                this.Width = this.Width + (mh_rong - v_rong - 5);
            }
            if (mh_rong < 1900 & mh_rong >= 1600)
            {
                this.Width = this.Width + (mh_rong - v_rong - 10);
            }
            if (mh_rong >= 1360 & mh_rong < 1600)
            {
                this.Width = this.Width + (mh_rong - v_rong - 15);
            }
            if (mh_rong < 1360 & mh_rong >= 1028)
            {
                this.Width = this.Width + (mh_rong - v_rong - 45);
            }
            if (mh_rong < 1028)
            {
                this.Width = this.Width + (mh_rong - v_rong - 75);
            }


            // The form is pinned to the screen's top-left corner; gr_ctu is then placed 10 pixels
            // right of gr_lke and so_hieu is right-aligned with gr_ctu's right edge.
            this.Top = 0;
            this.Left = 0;

            gr_ctu.Left = gr_lke.Left + gr_lke.Width + 10;

            so_hieu.Left = gr_ctu.Left + gr_ctu.Width - so_hieu.Width;
            // ultraLabel3 sits left of so_hieu; its offset is set again to 30 further down, after
            // the other layout.
            ultraLabel3.Left = so_hieu.Left - 35;


            Cthuvien.kenh.CHUAN_BI_SO_LIEU_SESSION();

            // The knoi picker and its label appear only when the ket_noi flag is C.
            if (Cthuvien.lenh.FQL_KTRA("ket_noi") == "C")
            {
                lbl_knoi.Visible = true;
                knoi.Visible = true;
            }



            // With an owner form, the owner's ret_so_ctu text is the record id; CPN_CTU_TEN maps
            // it to so_id_ctu from the first returned row (an empty result throws here), ma_bcuoc
            // and knoi are bound with ten shown and ma as value, and CHUYEN_HANG is called with
            // so_id_ctu before the grid rows are searched.
            if (this.Owner != null)
            {
                string so_id = this.Owner.Controls["ret_so_ctu"].Text;
                object[] ma = new object[] { so_id };

                DataTable dt_ctu = dbsql.Fdt_LKE(ma, "CPN_CTU_TEN");
                b_so_id_ctu = dt_ctu.Rows[0]["so_id_ctu"].ToString();
                DataTable dt_ma = Cthuvien.dbsql.Fdt_LKE("BP_MA_BCUOC_DT");

                ma_bcuoc.DataSource = dt_ma;
                ma_bcuoc.DisplayMember = "ten";
                ma_bcuoc.ValueMember = "ma";

                DataTable dt_knoi = Cthuvien.dbsql.Fdt_LKE("BP_MA_KNOI");

                knoi.DataSource = dt_knoi;
                knoi.DisplayMember = "ten";
                knoi.ValueMember = "ma";


                CHUYEN_HANG(b_so_id_ctu, "0");
                // Each row whose so_id matches has its second cell activated in edit mode; the
                // loop does not stop, so with several matches the last one stays active.
                for (int i = 0; i < gr_lke.Rows.Count; i++)
                {
                    if (gr_lke.Rows[i].Cells["so_id"].Value.ToString() == so_id)
                    {
                        gr_lke.Rows[i].Cells[1].Activate();
                        gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                    }
                }
            }
            else
            {
                // Without an owner the form starts on today: date and time come from the clock and
                // the date is turned into a number for CPN_CTU_LKE.
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                gio_nh.Text = DateTime.Now.ToString("HH:mm");
                int ngay = 0;
                // Dates with slashes go through CNG_SO on the first 10 characters; otherwise
                // ddMMyyyy text is rearranged, so 05032024 becomes 20240305.
                if (ngay_nh.Text.Contains("/"))
                    ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                else
                    ngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));

                object[] ngay_cs = new object[] { ngay.ToString() };
                System.Data.DataSet ds = Cthuvien.dbsql.Fds_LKE(ngay_cs, "CPN_CTU_LKE");
                // Tables 1 and 2 of the result feed ma_bcuoc and knoi; if either is missing or
                // empty the error is swallowed and that picker stays unbound or unselected.
                DataTable dt_ma = ds.Tables[1];
                try
                {
                    ma_bcuoc.DataSource = dt_ma;
                    ma_bcuoc.SelectedIndex = 0;
                }
                catch (Exception E)
                {
                }

                try
                {
                    DataTable dt_knoi = ds.Tables[2];

                    knoi.DataSource = dt_knoi;
                    knoi.SelectedIndex = 0;
                }
                catch { }
                P_LKE();
            }
            b_cuoc_qt_vnd = Cthuvien.lenh.FQL_KTRA("cuoc_qt_vnd");
            // The cuoc_qt_vnd flag, kept in b_cuoc_qt_vnd, shows tn_qt and lbl_den when it is C.
            if (b_cuoc_qt_vnd == "C")
            {
                tn_qt.Visible = true;
                lbl_den.Visible = true;
            }

            // Unit 190 works without VAT or foreign currency: VAT is unchecked and hidden, and the
            // currency is fixed to VND and hidden.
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
                // In khai_thac mode several entry controls are hidden and the header row is
                // re-laid as a chain from gio_nh, each control a fixed distance right of the one
                // before; this relies on the unit 190 block above having already set visibility.
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C")
                {
                    float kc = (Screen.PrimaryScreen.Bounds.Width * 10) / 1366;
                    lbl_tp.Visible = false;
                    ma_bcuoc.Visible = false;
                    chk_dtac.Visible = false;
                    tui_so.Visible = false;
                    lbl_cso.Visible = false;


                    int le = int.Parse(Math.Floor((45f * kc)).ToString());
                    if (tn_qt.Visible == false)
                        le = le + 100;
                    lbl_den.Left = gio_nh.Left + 45;
                    tn_qt.Left = lbl_den.Left + 30;
                    lbl_nte.Left = tn_qt.Left + 45;
                    ma_nt.Left = lbl_nte.Left + 110;
                    chk_vat.Left = ma_nt.Left + 45;
                    // When both VAT and currency are hidden, lbl_ct and ten_ctu close the gap next
                    // to gio_nh instead of following chk_vat.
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




            // tinh_gui is filled from the user's kvuc even when it stays hidden.
            tinh_gui.Text = nsd.kvuc;


            if (Cthuvien.lenh.FQL_KTRA("thanh_toan") == "K")
                btn_in_nhieu.Visible = false;


            // VAT rates and the exchange rate come from FQL_HOI settings; the exchange rate is
            // also shown in ty_gia.
            b_vat = Cthuvien.lenh.FQL_HOI("vat", "1", "", "", "");
            b_vat_dv = Cthuvien.lenh.FQL_HOI("vat_dv", "1", "", "", "");

            b_tg = Cthuvien.lenh.FQL_HOI("ty_gia", "1", "", "", "");
            ty_gia.Text = b_tg.ToString();


            // dr_tinh and dr_den share one DataTable from CPN_NUOC_LKE, which is first passed
            // through P_DOI_VTRI with ma and ten.
            DataTable dtt = Cthuvien.dbsql.Fdt_LKE("CPN_NUOC_LKE");
            Cthuvien.bang.P_DOI_VTRI(ref dtt, "ma", "ten");
            this.dr_tinh.DataSource = dtt;
            this.dr_tinh.DisplayMember = "ten";
            this.dr_tinh.ValueMember = "ma";
            this.dr_den.DataSource = dtt;





            b_dt_sp = Cthuvien.dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");

            // The customer list is cached in Cthuvien.se.b_dt_ma_kh and fetched only while that
            // cache has no rows; later loads reuse it.
            if (Cthuvien.se.b_dt_ma_kh.Rows.Count < 1) // chay lan dau
                Cthuvien.se.b_dt_ma_kh = Cthuvien.dbsql.Fdt_LKE("CPN_MA_KH_DS");

            // A copy is trimmed so the shared cache stays whole. P_BO_HANG keys on loai for values
            // 2 and 3, and loai is also in the P_BO_COT list, so the row calls must come first.
            DataTable ma_kh_c = Cthuvien.se.b_dt_ma_kh.Copy();
            Cthuvien.bang.P_BO_HANG(ref ma_kh_c, "loai", "2");
            Cthuvien.bang.P_BO_HANG(ref ma_kh_c, "loai", "3");
            Cthuvien.bang.P_BO_COT(ref ma_kh_c, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct",
                "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan","loai","nnhan_hcm","dchi_hcm",
            "dthoai_hcm","nnhan_dng","dchi_dng","dthoai_dng","lien_he","kvuc","ten_e","ten_tat","cong_no","dchi_lh","di_dong",
                "dien_thoai","email","mat_khau","bhoat_dong"});

            // dr_kh_cu and dr_kh share the trimmed copy, so both show the same customer rows.
            this.dr_kh_cu.DataSource = ma_kh_c;
            this.dr_kh.DataSource = ma_kh_c;
            dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 500;

            // dr_nvgn and dr_cbo each get their own copy of the cached b_dt_cbo; only the dr_cbo
            // copy goes through P_BO_COT for ten.
            DataTable cbo_tpass = Cthuvien.se.b_dt_cbo.Copy();
            this.dr_nvgn.DataSource = cbo_tpass;
            dr_nvgn.DisplayLayout.Bands[0].Columns[1].Width = 500;


            DataTable cbo_t = Cthuvien.se.b_dt_cbo.Copy();
            Cthuvien.bang.P_BO_COT(ref cbo_t, new string[] { "ten" });
            this.dr_cbo.DataSource = cbo_t;

            ///mau in hoa don
            object[] loai = new object[] { "phieu_thu" };
            DataTable mau = new DataTable();
            mau = Cthuvien.dbsql.Fdt_LKE(loai, "CPN_LOAI_TIEU_DE");
            // The print-template picker is shown only when more than one phieu_thu template
            // exists; items use the row index as key and ten as text, and the first is selected.
            if (mau.Rows.Count > 1)
            {
                mau_in.Visible = true;

                mau_in.Items.Clear();
                for (int i = 0; i < mau.Rows.Count; i++)
                {
                    mau_in.Items.Add(i.ToString(), mau.Rows[i]["ten"].ToString());
                }
                mau_in.SelectedIndex = 0;
            }


            // For units 300 and 990 the entry date is locked unless FQL_HOI_Q returns C for
            // CPN/NBO.
            if (nsd.ma_dvi == "300" || nsd.ma_dvi == "990")
            {
                if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    ngay_nh.Enabled = false;
                }
            }


            // Payment codes for dr_ttoan are built here: T, C and P for all units, plus N as a
            // fourth row for units 150, 683, 640, 641 and 642.
            DataTable dtn_ttoan = new DataTable();
            dtn_ttoan.Columns.Add("ma", typeof(string));

            dtn_ttoan.Rows.Add();
            dtn_ttoan.Rows.Add();
            dtn_ttoan.Rows.Add();
            dtn_ttoan.Rows[0][0] = "T";
            dtn_ttoan.Rows[1][0] = "C";
            dtn_ttoan.Rows[2][0] = "P";

            if (nsd.ma_dvi == "150" || nsd.ma_dvi == "683" || nsd.ma_dvi == "640" || nsd.ma_dvi == "641" || nsd.ma_dvi == "642")
            {
                dtn_ttoan.Rows.Add();
                dtn_ttoan.Rows[3][0] = "N";
            }

            this.dr_ttoan.DataSource = dtn_ttoan;
            this.dr_ttoan.DisplayMember = "ma";
            this.dr_ttoan.ValueMember = "ma";


            gr_lke.DisplayLayout.Override.TipStyleCell = TipStyle.Hide;

            ////sửa giá cước
            b_xem_cuoc = Cthuvien.lenh.FQL_HOI_Q("CPN", "NTN", "X");

            // Customer entry (b_nhap_kh) is forced to K for entry dates whose CNG_SO value is
            // below 20140915, e.g. 20140914.
            b_nhap_kh = Cthuvien.lenh.FQL_KTRA("nhap_kh");
            int ng = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            if (ng < 20140915)
                b_nhap_kh = "K";

            DataTable dt = Cthuvien.se.b_dt_ma_kh.Copy();
            // In customer-entry mode ten_ctu lists customers from another copy of the cache, the
            // ma_kh checkbox is hidden and cleared, and the grid's ma_kh column is disabled.
            if (b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";
                Cthuvien.bang.P_BO_COT(ref dt, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan","loai","nnhan_hcm","dchi_hcm",
            "dthoai_hcm","nnhan_dng","dchi_dng","dthoai_dng","lien_he","kvuc","ten_e","cong_no","dchi_lh","ten","mat_khau"});
                Cthuvien.bang.P_DOI_VTRI(ref dt, "ma", "ten_tat");
                this.ten_ctu.DataSource = dt;

                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.Disabled;
            }

    

            // Both lookup tables are stored on shared Cthuvien.se fields; the price list uses the
            // entry date as read at this point, so it follows the date set above.
            Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");


            int ngay_cu = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            Cthuvien.se.b_dt_dv_gt = Cthuvien.dbsql.Fdt_LKE(new object[] { ngay_cu, 2 }, "BP_MA_KGIA_LKE");

            // Header editors are lined up with cells of gr_lke's first row. Each group has its own
            // try, so an empty grid or a missing column skips only that group, and a failure
            // partway leaves the rest of that group where the designer put it.
            try
            {
                Rectangle rec_huyen = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                huyen.Left = rec_huyen.Left;
                Rectangle rec_kluong = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong.Left = rec_kluong.Left;
                Rectangle rec_vung_sau = gr_lke.Rows[0].Cells["vung_sau"].GetUIElement().Rect;
                vung_sau.Left = rec_vung_sau.Left;
                Rectangle rec_cod = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                cod.Left = rec_cod.Left;
            }
            catch { }
            try
            {
                Rectangle rec_dfhan = gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement().Rect;
                cuoc_chinh.Left = rec_dfhan.Left;
                Rectangle rec_dfgia = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                cuoc_bs.Left = rec_dfgia.Left;
                Rectangle rec_dftien = gr_lke.Rows[0].Cells["dthu"].GetUIElement().Rect;
                dthu.Left = rec_dftien.Left;
                Rectangle rec_kt = gr_lke.Rows[0].Cells["pt_tt"].GetUIElement().Rect;
                pt_tt.Left = rec_kt.Left;
                Rectangle rec_bh = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                ghi_chu.Left = rec_bh.Left;
            }
            catch { }

            try
            {
                Rectangle rec_kl_qd = gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement().Rect;
                kluong_qd.Left = rec_kl_qd.Left;

            }
            catch { }

            try
            {
                Rectangle rec_tinh = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;

                tinh.Left = rec_tinh.Left;

            }
            catch { }


            try
            {
                // Unit 631 also shows dchi over the ten_kh column; the ADMIN user gets a message
                // box with its computed Left.
                if (nsd.ma_dvi == "631")
                {
                    Rectangle rec_kl_qd = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect;
                    dchi.Left = rec_kl_qd.Left;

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
                Rectangle rec_dt_dv_td = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
                ng_nhan.Left = rec_dt_dv_td.Left;
            }
            catch { }



            // Units in this list use company style 740; the kieu_740 and kieu_000 flags checked
            // afterwards can override it, and kieu_000 is checked last, so it wins when both are
            // C. If nothing matches, b_kieu_cty is left as it was.
            if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741" || nsd.ma_dvi == "743" || nsd.ma_dvi == "210" || nsd.ma_dvi == "631" | nsd.ma_dvi == "730"
|| nsd.ma_dvi == "760" || nsd.ma_dvi == "170" || nsd.ma_dvi == "171" || nsd.ma_dvi == "172" || nsd.ma_dvi == "680"
|| nsd.ma_dvi == "681" || nsd.ma_dvi == "682" || nsd.ma_dvi == "683" || nsd.ma_dvi == "685"
|| nsd.ma_dvi == "685" || nsd.ma_dvi == "686" || nsd.ma_dvi == "687" || nsd.ma_dvi == "688" || nsd.ma_dvi == "689" || nsd.ma_dvi == "690"
|| nsd.ma_dvi == "691" || nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184"
|| nsd.ma_dvi == "110" || nsd.ma_dvi == "120" || nsd.ma_dvi == "141" || nsd.ma_dvi == "144" || nsd.ma_dvi == "280"
|| nsd.ma_dvi == "260" || nsd.ma_dvi == "261" || nsd.ma_dvi == "262" || nsd.ma_dvi == "300" || nsd.ma_dvi == "310"
|| nsd.ma_dvi == "320" || nsd.ma_dvi == "330" || nsd.ma_dvi == "350" || nsd.ma_dvi == "351" || nsd.ma_dvi == "620" || nsd.ma_dvi == "470" || nsd.ma_dvi == "642"
|| nsd.ma_dvi == "380" || nsd.ma_dvi == "390" || nsd.ma_dvi == "400" || nsd.ma_dvi == "401"
|| nsd.ma_dvi == "290" || nsd.ma_dvi == "420" || nsd.ma_dvi == "430" || nsd.ma_dvi == "440" || nsd.ma_dvi == "460" || nsd.ma_dvi == "500"
|| nsd.ma_dvi == "220" || nsd.ma_dvi == "340" || nsd.ma_dvi == "660" || nsd.ma_dvi == "550" || nsd.ma_dvi == "510"
|| nsd.ma_dvi == "580" || nsd.ma_dvi == "240" || nsd.ma_dvi == "590" || nsd.ma_dvi == "591"
|| nsd.ma_dvi == "360" || nsd.ma_dvi == "850" || nsd.ma_dvi == "100" || nsd.ma_dvi == "900" || nsd.ma_dvi == "920" || nsd.ma_dvi == "910" || nsd.ma_dvi == "930"
|| nsd.ma_dvi == "160" || nsd.ma_dvi == "130" || nsd.ma_dvi == "820" || nsd.ma_dvi == "130" || nsd.ma_dvi == "940" || nsd.ma_dvi == "950"
|| nsd.ma_dvi == "520" || nsd.ma_dvi == "410"
|| nsd.ma_dvi == "640" || nsd.ma_dvi == "641" || nsd.ma_dvi == "642" || nsd.ma_dvi == "650"
|| nsd.ma_dvi == "960" || nsd.ma_dvi == "961" || nsd.ma_dvi == "962" || nsd.ma_dvi == "963" || nsd.ma_dvi == "964"
|| nsd.ma_dvi == "965" || nsd.ma_dvi == "980"
|| nsd.ma_dvi == "490" || nsd.ma_dvi == "960"
|| nsd.ma_dvi == "961" || nsd.ma_dvi == "962" || nsd.ma_dvi == "963" || nsd.ma_dvi == "964" || nsd.ma_dvi == "965"
|| nsd.ma_dvi == "700" || nsd.ma_dvi == "710" || nsd.ma_dvi == "720"
|| nsd.ma_dvi == "990"
)
            {
                b_kieu_cty = "740";

            }
            try
            {
                if (Cthuvien.lenh.FQL_KTRA("kieu_740") == "C")
                {
                    b_kieu_cty = "740";
                }

            }
            catch { }
            try
            {
                if (Cthuvien.lenh.FQL_KTRA("kieu_000") == "C")
                {
                    b_kieu_cty = "000";
                }

            }
            catch { }

        }
        /// <summary>
        /// Switches gr between read-only and a single blank entry row. When b_sua is 2,
        /// ultraDataSource1 is cleared to one empty row, bound to gr, column b_col is made editable
        /// and edit mode is entered, repeated once per column of band 0. Otherwise every column of
        /// band 0 is set to NoEdit. A band with no columns leaves gr untouched.
        /// </summary>
        private void gr_xem(UltraGrid gr, string b_col)
        {
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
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
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.NoEdit;
            }
        }




    }//enf class




}//end name space
