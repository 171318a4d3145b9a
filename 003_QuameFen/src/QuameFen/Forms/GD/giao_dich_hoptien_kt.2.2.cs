/*
 * Prepares a data-entry form on Load and gives one helper for locking grid columns. The Load
 * handler scales fonts and grid column widths to the primary screen. It then fills combos and
 * dropdowns from database list procedures and shows or hides controls by permission checks, where
 * "C" enables a feature. Print-template captions and some columns change with the session unit
 * code ma_dvi, and filter controls are lined up over the grid's first-row cells. With an owner
 * form it loads the owner's document and selects the matching row; without one it lists the
 * current day through P_LKE. gr_xem either resets the grid to one blank editable row or makes
 * every column read-only, depending on b_sua.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;
using Newtonsoft.Json;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien_kt : Cthuvien.fnhap
    {
        private void giao_dich_Load(object sender, EventArgs e)
        {
            so_in.SelectedIndex = 0;
            // Session info read once; its ma_dvi, kvuc and nsd drive the unit-specific branches
            // below.
            var se_nsd = Cthuvien.se.Fse_KTRA();
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                // Horizontal factor: width * 1351 / 1366 / 1364. At 1366 px this is about 0.990;
                // at 1920 px it is about 1.392.
                float ypt = (float)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width
                    * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364"));
                // Height / 595 is integer division done before the float cast, so any height from
                // 595 to 1189 gives exactly 1.
                float chk_vi = (float)((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 595));
                var v_scale = new SizeF(ypt, chk_vi);
                this.Scale(v_scale);
                // Only the form's direct child controls are visited; fonts become Times New Roman
                // scaled by ypt.
                foreach (var control in this.Controls)
                {
                    (control as Control).Font = new Font("Times New Roman", (control as Control).Font.SizeInPoints * ypt);
                    // Each column width is multiplied by ypt and floored, e.g. 100 px at ypt 1.392
                    // becomes 139. The two type checks below are tested independently.
                    if (control is Cthuvien.GR_lke)
                    {
                        for (int i = 0; i < (control as Cthuvien.GR_lke).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (control as Cthuvien.GR_lke).DisplayLayout.Bands[0].Columns[i].Width = 
                                int.Parse(Math.Floor((double)((control as Cthuvien.GR_lke).DisplayLayout.Bands[0].Columns[i].Width * ypt)).ToString());
                        }
                    }
                    if (control is UltraGrid)
                    {
                        for (int i = 0; i < (control as UltraGrid).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (control as UltraGrid).DisplayLayout.Bands[0].Columns[i].Width = 
                                int.Parse(Math.Floor((double)((control as UltraGrid).DisplayLayout.Bands[0].Columns[i].Width * ypt)).ToString());
                        }
                    }

                }
                // Units 590 and 591 keep the scaled layout; the rest stretch gr_lke by the pixels
                // beyond 1366 and put gr_ctu just right of it.
                if (se_nsd.ma_dvi == "590" || se_nsd.ma_dvi == "591")
                {

                }
                else
                {
                    if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width >= 1366)
                    {
                        // At 1920 px: 1231 + 554 = 1785 wide, and gr_ctu starts at 1787 with a
                        // fixed width of 120.
                        gr_lke.Width = 1231
                            + (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - 1366);
                        gr_ctu.Left = 1233
                        + (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - 1366);
                        gr_ctu.Width = 120;
                    }
                }
            }
            else
            {
                // Screens narrower than 1366 px take this branch.
                float ypt = (float)(float.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString())
                    * 1351 / 1366 / 1364);
                float chk_vi = (float)(float.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height.ToString()) * 8 / 10 / 646);
                Cthuvien.form.P_KTHUOC(this, 1364, 646);
                // Shrinks the grid only when it would reach within 20 px of the screen edge.
                if (gr_lke.Width > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    // Chosen so the floored new width is 1142/1280 of the screen width whatever
                    // the old width was: on 1280 px with gr_lke at 1400, ypt is about 0.816 and
                    // the grid becomes 1142.
                    ypt = (float)((float.Parse("1142")
                        / float.Parse("1280.000")
                        * float.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString())
                        / float.Parse(gr_lke.Width.ToString())));
                    gr_lke.Width = int.Parse(Math.Floor((double)(gr_lke.Width * ypt)).ToString());
                    // Keeps a 5 px gap between the list grid and gr_ctu.
                    gr_ctu.Left = gr_lke.Width + 5;
                }
            }
            // Must follow the width branches above, since both positions are taken from the final
            // gr_ctu.Left.
            so_hieu.Left = gr_ctu.Left;
            ultraLabel3.Left = gr_ctu.Left - 60;
            Cthuvien.kenh.CHUAN_BI_SO_LIEU_SESSION();
            //-Add kiem tra quyen ket noi- --
            if (Cthuvien.lenh.FQL_KTRA("ket_noi") == "C")
            {
                lbl_knoi.Visible = true;
                knoi.Visible = true;
            }

            // Two start-up paths: opened from an owner form (show a given document) or standalone
            // (today's list).
            if (this.Owner != null)
            {
                // The owner must have a control named "ret_so_ctu"; if it is absent, Controls[...]
                // returns null and reading Text throws.
                var b_so_ctu = this.Owner.Controls["ret_so_ctu"].Text;
                object[] p_var = { b_so_ctu };
                DataTable a7 = Cthuvien.dbsql.Fdt_LKE(p_var, "CPN_CTU_TEN");
                // Takes the first row only; an empty result from CPN_CTU_TEN throws here and the
                // rest of Load does not run.
                b_so_id_ctu = a7.Rows[0]["so_id_ctu"].ToString();
                //----------lay danh sách khách hàng----------
                DataTable a11 = Cthuvien.dbsql.Fdt_LKE("BP_MA_KNOI");
                knoi.DataSource = a11;
                knoi.DisplayMember = "ten";
                knoi.ValueMember = "ma";
                // The knoi source must be bound before CHUYEN_HANG runs with the looked-up id.
                CHUYEN_HANG(b_so_id_ctu, "0");
                for (var i = 0; i < gr_lke.Rows.Count; i++)
                {
                    // Rows are matched against the owner's text b_so_ctu, not the looked-up
                    // b_so_id_ctu; each match activates cell 1 and then moves to the next row.
                    if (gr_lke.Rows[i].Cells["so_id"].Value.ToString() == b_so_ctu)
                    {
                        gr_lke.Rows[i].Cells[1].Activate();
                        gr_lke.PerformAction(UltraGridAction.NextRow);
                    }
                }
            }
            else
            {
                // Standalone path stamps the current date and time into the entry fields.
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                gio_nh.Text = DateTime.Now.ToString("HH:mm");
                int b_ngay1;
                // After the line above the text always contains "/", so CNG_SO is used; the other
                // branch turns "15092014" into 2014 + 09 + 15 = 20140915.
                if (ngay_nh.Text.Contains("/")) { b_ngay1 = Cthuvien.chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10)); }
                else { b_ngay1 = Int32.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2)); }
                object[] p_var = { b_ngay1.ToString() };
                DataSet a10 = Cthuvien.dbsql.Fds_LKE(p_var, "CPN_CTU_LKE");
                DataTable a3 = a10.Tables[1];
                // If the procedure returns fewer than three tables, or the third is empty, the
                // exception is swallowed and knoi stays unbound.
                try
                {
                    DataTable a11 = a10.Tables[2];
                    knoi.DataSource = a11;
                    knoi.SelectedIndex = 0;
                }
                catch { }
                P_LKE();
            }
            //----------lay danh sách mã bảng cước----------
            DataTable a2 = Cthuvien.dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            ma_bcuoc.DataSource = a2;
            ma_bcuoc.DisplayMember = "ten";
            ma_bcuoc.ValueMember = "ma";
            try
            {
                // Receiver list appears only with the "giao_nhan" permission; failures leave it
                // hidden.
                if (Cthuvien.lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    lbl_gnhan.Visible = true;
                    nguoi_nhan.Visible = true;
                    DataTable a11 = Cthuvien.dbsql.Fdt_LKE("CPN_MA_NSD_XEM");
                    nguoi_nhan.DataSource = a11;
                    nguoi_nhan.SelectedIndex = 0;
                }
            }
            catch { }
            //- check quyền nhập cước quốc tế VNĐ --
            b_cuoc_qt_vnd = Cthuvien.lenh.FQL_KTRA("cuoc_qt_vnd");
            if (b_cuoc_qt_vnd == "C")
            {
                tn_qt.Visible = true;
                lbl_den.Visible = true;
            }
            try
            {
                // With "khai_thac", three controls are hidden and the row from lbl_den to ten_ctu
                // is laid out left to right at fixed offsets from gio_nh, so each Left depends on
                // the one set just before it.
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C")
                {
                    // Integer arithmetic: 1920 px gives 19200 / 1366 = 14.
                    var q1 = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width * 10 / 1366;
                    chk_dtac.Visible = false;
                    tui_so.Visible = false;
                    lbl_cso.Visible = false;

                    var xtpt = (int.Parse(Math.Floor((double)(45 * q1)).ToString()));
                    if (!tn_qt.Visible)
                    {
                        xtpt = xtpt + 100;
                    }

                    lbl_den.Left = gio_nh.Left + 45;
                    tn_qt.Left = lbl_den.Left + 30;
                    lbl_nte.Left = tn_qt.Left + 45;
                    ma_nt.Left = lbl_nte.Left + 110;
                    chk_vat.Left = ma_nt.Left + 45;
                    lbl_ct.Left = chk_vat.Left + 50;
                    ten_ctu.Left = lbl_ct.Left + 115;

                }
            }

            catch { }
            try
            {
                //- An/hien 21/09 kiem tra tước dvi
                if (Cthuvien.lenh.FQL_KTRA("tu_dvi") == "C")
                {
                    tinh_gui.Visible = true;
                    lbl20.Visible = true;
                }
            }
            catch { }
            // Set whether or not tinh_gui was made visible above.
            tinh_gui.Text = se_nsd.kvuc;

            // Only an explicit "K" hides the print-many button; any other answer leaves it as
            // designed.
            if (Cthuvien.lenh.FQL_KTRA("thanh_toan") == "K")
            {
                btn_in_nhieu.Visible = false;
            }
            //- check vat hien tren mốc vat==========================var================
            b_vat = Cthuvien.lenh.FQL_HOI("vat", "1", "", "", "");
            b_vat_dv = Cthuvien.lenh.FQL_HOI("vat_dv", "1", "", "", "");
            b_tg = Cthuvien.lenh.FQL_HOI("ty_gia", "1", "", "", "");
            //- lay danh sách địa danh==========================
            DataTable a4 = Cthuvien.dbsql.Fdt_LKE("CPN_NUOC_LKE");
            //- doi vi tri
            Cthuvien.bang.P_DOI_VTRI(ref a4, "ma", "ten");
            dr_tinh.DataSource = a4;
            dr_tinh.DisplayMember = "ten";
            dr_tinh.ValueMember = "ma";
            // Both dropdowns are bound to the same DataTable instance, so a change to a4 shows in
            // both.
            dr_den.DataSource = a4;
            //- lay danh sách loaij SP==========================
            b_dt_sp = Cthuvien.dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            // Customer list is cached in the session and fetched only while the cache is empty.
            if (Cthuvien.se.b_dt_ma_kh.Rows.Count < 1)
            {
                Cthuvien.se.b_dt_ma_kh = Cthuvien.dbsql.Fdt_LKE("CPN_MA_KH_DS");
            }
            // Works on a copy, so removing rows and columns and rewriting "ma" below leaves the
            // cached table intact.
            var a5 = Cthuvien.se.b_dt_ma_kh.Copy();
            {
                //-khach hàng nội bộ =================tach qua phan admin==============
                Cthuvien.bang.P_BO_HANG(ref a5, "loai", "2");
                Cthuvien.bang.P_BO_HANG(ref a5, "loai", "3");
            }
            // Unit 210 keeps "cmt" long enough to append it to "ma", then drops it; with the loop
            // after this block a code "KH1" with cmt "C9" and name "T" ends as "KH1-C9-T".
            if (se_nsd.ma_dvi == "210")
            {
                Cthuvien.bang.P_BO_COT(ref a5, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau" });
                for (int i = 0; i < a5.Rows.Count; i++)
                {
                    a5.Rows[i]["ma"] = a5.Rows[i]["ma"].ToString() + "-" + a5.Rows[i]["cmt"].ToString();
                }
                Cthuvien.bang.P_BO_COT(ref a5, new string[] { "cmt" });
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            }
            else
            {
                Cthuvien.bang.P_BO_COT(ref a5, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau" });
            }
            // Every unit gets "-" plus the name appended to "ma", e.g. "KH1" becomes "KH1-T".
            for (int i = 0; i < a5.Rows.Count; i++)
            {
                a5.Rows[i]["ma"] = a5.Rows[i]["ma"].ToString() + "-" + a5.Rows[i]["ten"].ToString();
            }
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            // Both dropdowns share the one prepared table.
            dr_kh_cu.DataSource = a5;
            dr_kh.DataSource = a5;
            dr_kh.DisplayLayout.Bands[0].Columns[0].Width = 300;
            // Unit 380 relabels the "phong" column and ticks the matching checkbox.
            if (se_nsd.ma_dvi == "380")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Header.Caption = "N.nhận";
                phong.Checked = true;
            }
            // These units always print with VAT; the box is ticked and locked.
            if (se_nsd.ma_dvi == "640" || se_nsd.ma_dvi == "170" || se_nsd.ma_dvi == "171")
            {
                chk_vat.Enabled = false;
                chk_vat.Checked = true;
            }
            // The blocks below rename the existing template items by index, so mau_in must already
            // hold at least three items; unit 500 also adds a fourth with key "2".
            if (se_nsd.ma_dvi == "210")
            {
                mau_in.Items[0].DisplayText = "cpn";
                mau_in.Items[1].DisplayText = "chành";
            }
            if (se_nsd.ma_dvi == "540")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Invoice";
            }
            if (se_nsd.ma_dvi == "500")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
                mau_in.Items[2].DisplayText = "A4-KL";
                mau_in.Items.Add("2", "In Cuoc");
            }
            if (se_nsd.ma_dvi == "682")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Galaxy";
            }
            if (se_nsd.ma_dvi == "181")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
                mau_in.Items[2].DisplayText = "Norrodor";
            }
            // These units show the template choice, preselecting the first item.
            if (se_nsd.ma_dvi == "101" || se_nsd.ma_dvi == "210" || se_nsd.ma_dvi == "540" || se_nsd.ma_dvi == "682" || se_nsd.ma_dvi == "500" || se_nsd.ma_dvi == "181")
            {
                //- An/hien 21/09
                mau_in.Visible = true;
                mau_in.SelectedIndex = 0;
            }
            if (se_nsd.ma_dvi == "300")
            {
                //- An/hien 21/09
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A5";
                mau_in.Items[1].DisplayText = "A7";
                mau_in.SelectedIndex = 0;
            }
            if (se_nsd.ma_dvi == "631")
            {
                //- An/hien 21/09
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "Giao hàng";
                mau_in.Items[2].DisplayText = "Giao hàng 2";
                mau_in.SelectedIndex = 0;
            }
            if (se_nsd.ma_dvi == "560")
            {
                //- An/hien 21/09
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "In T.lượng";
                mau_in.Items[1].DisplayText = "Ko T.lượng";
                // Unit 560 removes the third item, leaving two choices.
                mau_in.Items.Remove(2);
                mau_in.SelectedIndex = 0;
            }
            if (se_nsd.ma_dvi == "520")
            {
                // Without the "CPN"/"NBO" "Q" right, the main fare cannot be edited either in the
                // grid or in its filter box.
                if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Activation.NoEdit;
                    cuoc_chinh.Enabled = false;
                }
            }
            if (se_nsd.ma_dvi == "300")
            {
                if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    ngay_nh.Enabled = false;
                }
            }
            object[] obj = { "phieu_thu" };
            DataTable b_dt_kieu_in = new DataTable();
            b_dt_kieu_in = Cthuvien.dbsql.Fdt_LKE(obj, "CPN_LOAI_TIEU_DE");
            // When more than one header type exists, the template list is rebuilt from the
            // database with keys "0", "1", ..., replacing the unit-specific captions set above;
            // with one or no rows those captions stay.
            if (b_dt_kieu_in.Rows.Count > 1)
            {
                //De xuat in/khong in tieu de 
                mau_in.Visible = true;
                mau_in.Items.Clear();
                for (int i = 0; i < b_dt_kieu_in.Rows.Count; i++)
                {
                    mau_in.Items.Add(i.ToString(), b_dt_kieu_in.Rows[i]["ten"].ToString());
                }
                mau_in.SelectedIndex = 0;
            }


            // The "phi" column is shown only for unit 920.
            if (se_nsd.ma_dvi != "920")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phi"].Hidden = true;
            }
            // Payment-method codes T, C and P for every unit, plus N for units 683 and 150; the
            // code serves as both display and value.
            DataTable a6 = new DataTable();
            {
                {
                    a6.Columns.Add("ma", typeof(string));
                    a6.Rows.Add();
                    a6.Rows.Add();
                    a6.Rows.Add();
                    a6.Rows[0][0] = "T";
                    a6.Rows[1][0] = "C";
                    a6.Rows[2][0] = "P";
                    if (se_nsd.ma_dvi == "683" || se_nsd.ma_dvi== "150")
                    {
                        a6.Rows.Add();
                        a6.Rows[3][0] = "N";
                    }
                }
            }
            dr_ttoan.DataSource = a6;
            dr_ttoan.DisplayMember = "ma";
            dr_ttoan.ValueMember = "ma";
            gr_lke.DisplayLayout.Override.TipStyleCell = TipStyle.Hide;
            //- check quyen xem cuoc
            b_xem_cuoc = Cthuvien.lenh.FQL_HOI_Q("CPN", "NTN", "X");
            //- check quyền khách hàng
            b_nhap_kh = Cthuvien.lenh.FQL_KTRA("nhap_kh");
            // Read from whatever ngay_nh holds at this point; in the owner path it is not set
            // within this handler.
            int b_ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            // Dates before 20140915, compared as yyyyMMdd numbers, always turn off customer entry.
            if (b_ngay < 20140915) b_nhap_kh = "K";
            var a9 = Cthuvien.se.b_dt_ma_kh.Copy();
            // With customer entry on, ten_ctu lists customers by short name, the ma_kh checkbox is
            // hidden and cleared, and the grid's ma_kh column is disabled.
            if (b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";
                Cthuvien.bang.P_BO_COT(ref a9, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "ten", "mat_khau" });
                Cthuvien.bang.P_DOI_VTRI(ref a9, "ma", "ten_tat");
                ten_ctu.DataSource = a9;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.Disabled;
            }

            // Session tables for later lookups; the second is fetched for the entry date.
            Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            int ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            Cthuvien.se.b_dt_dv_gt = Cthuvien.dbsql.Fdt_LKE(new object[] { ngay, 2 }, "BP_MA_KGIA_LKE");
            //- vi tri
            try
            {
                // Filter controls are moved over the matching first-row grid cells. Without a
                // first row, or a cell with no drawn element, the exception is swallowed and the
                // controls keep their designed places; separate try blocks let one failing group
                // leave the others unaffected.
                var xx = (gr_lke.Rows[0].Cells["huyen"]).GetUIElement().Rect;
                huyen.Left = xx.Left;
                var xx2 = (gr_lke.Rows[0].Cells["kluong"]).GetUIElement().Rect;
                kluong.Left = xx2.Left;
                var xx3 = (gr_lke.Rows[0].Cells["vung_sau"]).GetUIElement().Rect;
                vung_sau.Left = xx3.Left;
                var xx4 = (gr_lke.Rows[0].Cells["cod"]).GetUIElement().Rect;
                cod.Left = xx4.Left;
            }
            catch
            { }
            try
            {
                var xx5 = (gr_lke.Rows[0].Cells["cuoc_chinh"]).GetUIElement().Rect;
                cuoc_chinh.Left = xx5.Left;
                var xx6 = (gr_lke.Rows[0].Cells["cuoc_bs"]).GetUIElement().Rect;
                cuoc_bs.Left = xx6.Left;
                var xx7 = (gr_lke.Rows[0].Cells["dthu"]).GetUIElement().Rect;
                dthu.Left = xx7.Left;
                var xx8 = (gr_lke.Rows[0].Cells["pt_tt"]).GetUIElement().Rect;
                pt_tt.Left = xx8.Left;
                var xx9 = (gr_lke.Rows[0].Cells["ghi_chu"]).GetUIElement().Rect;
                ghi_chu.Left = xx9.Left;
            }
            catch
            { }
            try
            {
                var xx10 = (gr_lke.Rows[0].Cells["kluong_qd"]).GetUIElement().Rect;
                kluong_qd.Left = xx10.Left;
            }
            catch
            { }
            try
            {
                // Unit 631 shows the address box over the ten_kh column; the ADMIN user also gets
                // a message with its computed Left.
                if (se_nsd.ma_dvi == "631")
                {
                    var xx11 = (gr_lke.Rows[0].Cells["ten_kh"]).GetUIElement().Rect;
                    dchi.Left = xx11.Left;
                    dchi.Visible = true;
                    if (se_nsd.nsd == "ADMIN")
                    {
                        MessageBox.Show(dchi.Left.ToString());
                    }
                }
            }
            catch
            { }

            try
            {
                var xx12 = (gr_lke.Rows[0].Cells["ng_nhan"]).GetUIElement().Rect;
                ng_nhan.Left = xx12.Left;
            }
            catch
            { }
        }

        /// <summary>
        /// Called with the grid and the name of the one column to open for entry.
        /// </summary>
        private void gr_xem(UltraGrid gr, string b_col)
        {
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                // With b_sua == 2, each pass over the columns resets the data source to one blank
                // row, rebinds it, opens only b_col and steps to the next row; other columns keep
                // their current activation.
                if (b_sua == 2)
                {
                    ultraDataSource1.Rows.Clear();
                    ultraDataSource1.Rows.Add();
                    gr.DataSource = ultraDataSource1;
                    gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Activation.AllowEdit;
                    gr.PerformAction(UltraGridAction.NextRow);
                }
                else
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.NoEdit;
            }
        }
    }
}
