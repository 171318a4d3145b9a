/*
 * Handles the Load event of the parcel-entry form. It first sizes the form and its two grids,
 * gr_lke and gr_ctu, to the primary screen, then fills combo boxes and drop-downs from database
 * lists fetched through dbsql. If the form has an Owner, it takes a document number from the
 * owner's ret_so_ctu control and opens that document through CHUYEN_HANG. Otherwise it stamps the
 * current date and time and lists entries through P_LKE. Flags from lenh.FQL_KTRA, permissions
 * from lenh.FQL_HOI_Q and the session's branch code ma_dvi then decide which controls show, which
 * are editable and what the print-template choices say. Last, it lines up the entry boxes with the
 * grid's columns, so that step must follow the sizing and filling.
 */
using Cthuvien;
using DevComponents.DotNetBar;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Deployment.Application;
using System.Drawing;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad : fnhap
    {
        /// <summary>
        /// Runs once when the form opens, top to bottom. Later steps read positions, visibility and
        /// fields set by earlier ones, so reordering blocks changes the result.
        /// </summary>
        private void giao_dich_Load(object sender, EventArgs e)
        {
            //Chọn "b2" mặc định trước khi load data
            so_in.SelectedIndex = 0;

            // tinh chinh form
            se.se_nsd v_se = se.Fse_KTRA();


            int screenHeight = Screen.PrimaryScreen.Bounds.Height;
            int buttonHeight = button2.Location.Y;
            int formHeight = this.Height;
            int screenWidth;
            int oldWidth;

            // Screens at least 1366 px wide are scaled only horizontally, and that scaling also
            // reaches fonts and the grid columns.
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                // Evaluates to width × 1351 / 1366 / 1364, so a 1366 px screen gives about 0.990
                // and a 1920 px screen about 1.392.
                float ratio = Screen.PrimaryScreen.Bounds.Width * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364");
                float ratio_zoom = Screen.PrimaryScreen.Bounds.Height / float.Parse("595");
                SizeF factor = new SizeF(ratio, 1f);
                // The height factor is 1, so only horizontal sizes and positions change here;
                // heights are set separately below.
                this.Scale(factor);
                foreach (Control c in this.Controls)
                {
                    // Every top-level control gets Times New Roman at its old point size times
                    // ratio, whatever font it had before; controls nested inside containers are
                    // not visited by this loop.
                    c.Font = new Font("Times New Roman", c.Font.SizeInPoints * ratio);
                    if (c is GR_lke)
                    {
                        // Scale does not resize grid columns, so each column of the first band is
                        // widened by ratio and floored. For example, 100 px at ratio 1.392 becomes
                        // 139 px.
                        for (int j = 0; j < ((GR_lke)c as GR_lke).DisplayLayout.Bands[0].Columns.Count; j++)
                        {
                            ((GR_lke)c as GR_lke).DisplayLayout.Bands[0].Columns[j].Width = int.Parse(Math.Floor((((GR_lke)c as GR_lke).DisplayLayout.Bands[0].Columns[j].Width * ratio)).ToString());
                        }
                    }
                    if (c is UltraGrid)
                    {
                        for (int j = 0; j < ((UltraGrid)c as UltraGrid).DisplayLayout.Bands[0].Columns.Count; j++)
                        {
                            ((UltraGrid)c as UltraGrid).DisplayLayout.Bands[0].Columns[j].Width = int.Parse(Math.Floor((((UltraGrid)c as UltraGrid).DisplayLayout.Bands[0].Columns[j].Width * ratio)).ToString());
                        }
                    }
                }
            }
            else
            {
                // The same width formula, written for narrower screens. A 1280 px screen gives
                // about 0.928.
                float ratio = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351 / 1366 / 1364;
                float ratio_zoom = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * 8 / 10 / 595;
                form.P_KTHUOC(this, 1364, 603);
                // If the grid would run past the screen's right edge, less a 20 px margin, it is
                // shrunk so its width becomes 1142/1280 of the screen width. On a 1280 px screen
                // gr_lke ends up 1142 px wide, and gr_ctu is shrunk by the same ratio to keep its
                // proportion.
                if (gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    ratio = float.Parse("1142") / float.Parse("1280.000") * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());
                    gr_lke.Width = int.Parse(Math.Floor((gr_lke.Width * ratio)).ToString());
                    gr_ctu.Width = int.Parse(Math.Floor((gr_ctu.Width * ratio)).ToString());
                }
            }
            // Screen and form sizes are read again here so they reflect any resizing done in the
            // branches above.
            screenHeight = Screen.PrimaryScreen.Bounds.Height;

            formHeight = this.Height;
            screenWidth = Screen.PrimaryScreen.Bounds.Width;
            oldWidth = this.Width;
            // Height + (screenHeight − formHeight − 105) works out to screenHeight − 105. A 768 px
            // screen gives a 663 px form, and a 1080 px screen taller than 800 gives 985 px with
            // the 95 px margin.
            if (screenHeight < 800)
            {
                this.Height = this.Height + (screenHeight - formHeight - 105);
            }
            else
            {
                this.Height = this.Height + (screenHeight - formHeight - 95);
            }


            // Both grids grow 10 px (or 20 px) less than the form did. With a 603 px form on a 768
            // px screen, the form grows 60 px and each grid 50 px. panel1 is then moved to sit 5
            // px under gr_lke.
            gr_lke.Height += screenHeight - formHeight - 115;
            gr_ctu.Height += screenHeight - formHeight - 115;
            panel1.Top = gr_lke.Top + gr_lke.Height + 5;
            // Width bands are disjoint, so at most one applies. Each band makes the form its
            // screen width minus a margin of 5, 10, 25, 45 or 75 px. Widths from 1900 to 1919
            // match no band and keep the width set earlier.
            if (screenWidth >= 1920)
            {
                this.Width = this.Width + (screenWidth - oldWidth - 5);
                // At 1920 px and wider, both grid heights are fixed at 748, replacing the height
                // computed just above.
                gr_lke.Height = 748;
                gr_ctu.Height = 748;
            }
            if (screenWidth < 1900 & screenWidth >= 1600)
            {
                this.Width = this.Width + (screenWidth - oldWidth - 10);
                gr_lke.Width = 1500;
            }

            // Below 1600 px, both grids also lose 100 px of height to leave room for the controls
            // underneath.
            if (screenWidth < 1600 & screenWidth >= 1360)
            {
                this.Width = this.Width + (screenWidth - oldWidth - 25);
                gr_ctu.Height -= 100;
                gr_lke.Height -= 100;
            }


            if (screenWidth < 1360 & screenWidth >= 1028)
            {
                this.Width = this.Width + (screenWidth - oldWidth - 45);
                gr_ctu.Height -= 100;
                gr_lke.Height -= 100;
            }


            if (screenWidth < 1028)
            {
                this.Width = this.Width + (screenWidth - oldWidth - 75);
                gr_ctu.Height -= 100;
                gr_lke.Height -= 100;
            }

            // The form is pinned to the top-left corner. gr_ctu is placed 10 px right of gr_lke,
            // then so_hieu and ultraLabel3 are aligned off gr_ctu, so gr_lke's final width must be
            // known first.
            this.Top = 0;
            this.Left = 0;
            gr_ctu.Left = gr_lke.Left + gr_lke.Width + 10;
            // Right-aligns so_hieu with gr_ctu's right edge; ultraLabel3 then goes 35 px to the
            // left of it.
            so_hieu.Left = gr_ctu.Left + gr_ctu.Width - so_hieu.Width;

            ultraLabel3.Left = so_hieu.Left - 35;
            kenh.CHUAN_BI_SO_LIEU_SESSION();


            // Configuration flags come back as strings, and "C" turns a feature on; here it shows
            // the connection label and combo.
            if (lenh.FQL_KTRA("ket_noi") == "C")
            {
                lbl_knoi.Visible = true;
                knoi.Visible = true;
            }
            if (this.Owner != null)//goi tu popup
            {
                // The owner must have a control named ret_so_ctu. Its text is the document number
                // that the grid row is matched against below.
                string so = this.Owner.Controls["ret_so_ctu"].Text;

                object[] p = { so };
                // Only the first returned row is used, so a number with no match throws at
                // Rows[0].
                DataTable num = dbsql.Fdt_LKE(p, "CPN_CTU_TEN");
                b_so_id_ctu = num.Rows[0]["so_id_ctu"].ToString();
                DataTable objTab1 = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                ma_bcuoc.DataSource = objTab1;
                ma_bcuoc.DisplayMember = "ten";
                ma_bcuoc.ValueMember = "ma";

                DataTable objTab2 = dbsql.Fdt_LKE("BP_MA_KNOI");
                knoi.DataSource = objTab2;
                knoi.DisplayMember = "ten";
                knoi.ValueMember = "ma";


                // The document is loaded before the loop below, so the search runs over the rows
                // present after this call.
                CHUYEN_HANG(b_so_id_ctu, "0");

                // Activates cell 1 of the row whose so_id equals the owner's number and starts
                // editing it. If several rows match, each is activated in turn and the last one
                // stays active; if none match, nothing is activated.
                for (int i = 0; i < gr_lke.Rows.Count; i++)
                {
                    if (gr_lke.Rows[i].Cells["so_id"].Value.ToString() == so)
                    {
                        gr_lke.Rows[i].Cells[1].Activate();
                        gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                    }
                }
            }
            else
            {
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                gio_nh.Text = DateTime.Now.ToString("HH:mm");

                int v_ngay = 0;
                // The date was just written with slashes, so the first branch runs here. The other
                // branch reads an unseparated ddMMyyyy text; for example, "15092014" becomes 2014
                // + 09 + 15 = 20140915.
                if (ngay_nh.Text.Contains("/"))
                {
                    v_ngay = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                }
                else
                {
                    v_ngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                }
                object[] val = { v_ngay.ToString() };
                // Only tables 1 and 2 of the returned set are used here; table 1 feeds the tariff
                // combo.
                DataSet dsi = dbsql.Fds_LKE(val, "CPN_CTU_LKE");
                DataTable dt1, dt2;
                dt1 = dsi.Tables[1];
                ma_bcuoc.DataSource = dt1;
                ma_bcuoc.SelectedIndex = 0;
                // Any failure while binding the third table is swallowed, leaving the connection
                // combo as it was.
                try
                {
                    dt2 = dsi.Tables[2];
                    knoi.DataSource = dt2;
                    knoi.SelectedIndex = 0;
                }
                catch { }

                P_LKE();
            }
            // When the flag is not "C", b_kieu_cty keeps whatever value it had before this handler
            // ran.
            if (lenh.FQL_KTRA("kieu_560") == "C") b_kieu_cty = "560";

            try
            {
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    lbl_gnhan.Visible = true;
                    nguoi_nhan.Visible = true;
                    DataTable val = dbsql.Fdt_LKE("CPN_MA_NSD_XEM");
                    nguoi_nhan.DataSource = val;
                    nguoi_nhan.SelectedIndex = 0;
                }
            }
            catch { }
            // The flag is kept in a field as well as used here. The khai_thac layout below also
            // depends on it, because it checks whether tn_qt is visible.
            b_cuoc_qt_vnd = lenh.FQL_KTRA("cuoc_qt_vnd");
            if (b_cuoc_qt_vnd == "C")
            {
                tn_qt.Visible = true;
                lbl_den.Visible = true;
            }
            try
            {
                // Integer arithmetic: the screen width times 10 is divided by 1366 before the
                // result becomes a float. 1366 gives 10, and 1920 gives 14, not 14.06.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    float ratio = Screen.PrimaryScreen.Bounds.Width * 10 / 1366;

                    lbl_tp.Visible = false;
                    ma_bcuoc.Visible = false;
                    chk_dtac.Visible = false;
                    tui_so.Visible = false;
                    lbl_cso.Visible = false;
                    int den = int.Parse(Math.Floor((45 * ratio)).ToString());
                    // Five header controls are hidden, then the remaining ones are repacked to the
                    // right of gio_nh. Without tn_qt, each control is placed after the previous
                    // one's right edge with gaps of 20, 5, 20, 2 and 5 px. With tn_qt, fixed
                    // offsets counted from gio_nh's left edge are used instead.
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
                        lbl_den.Left = gio_nh.Left + 45;
                        tn_qt.Left = lbl_den.Left + 30;
                        lbl_nte.Left = tn_qt.Left + 45;
                        ma_nt.Left = lbl_nte.Left + 110;
                        chk_vat.Left = ma_nt.Left + 45;
                        lbl_ct.Left = chk_vat.Left + 50;
                        ten_ctu.Left = lbl_ct.Left + 115;
                    }
                }
            }

            catch { }
            //hien thi form gui don vi
            try
            {
                if (lenh.FQL_KTRA("tu_dvi") == "C")
                {
                    tinh_gui.Visible = true;
                    lbl20.Visible = true;
                }
            }
            catch { }
            // The session's area is written whether or not tinh_gui was made visible above.
            tinh_gui.Text = v_se.kvuc;
            // "K" hides the multi-print button; any other value leaves it as designed.
            if (lenh.FQL_KTRA("thanh_toan") == "K") btn_in_nhieu.Visible = false;
            b_vat = lenh.FQL_HOI("vat", "1", "", "", "");//%vat
            b_vat_dv = lenh.FQL_HOI("vat_dv", "1", "", "", "");//%vat_dv
            b_tg = lenh.FQL_HOI("ty_gia", "1", "", "", "");// %tygia
            b_kluong_kg = lenh.FQL_HOI("kluong_kg", "1", "", "", "").ToString(); // % quy doi kl
            // One table is shared by both destination drop-downs, so any change to it shows in
            // both.
            DataTable dt = dbsql.Fdt_LKE("CPN_NUOC_LKE");
            bang.P_DOI_VTRI(ref dt, "ma", "ten");
            dr_tinh.DataSource = dt;
            dr_tinh.DisplayMember = "ten";
            dr_tinh.ValueMember = "ma";

            dr_den.DataSource = dt;

            b_dt_sp = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            // The customer list is cached on the shared se object and fetched only while the cache
            // is empty. Later openings reuse it.
            if (se.b_dt_ma_kh.Rows.Count < 1)
            {
                se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
            }
            // The copy lets rows and columns be removed for this form without altering the shared
            // cache.
            DataTable all_kh = se.b_dt_ma_kh.Copy();
            bang.P_BO_HANG(ref all_kh, "loai", "2");
            bang.P_BO_HANG(ref all_kh, "loai", "3");

            // Branch 210 keeps cmt long enough to fold it into the code. A customer "KH01" with
            // cmt "0123" shows as "KH01-0123", and the ma_kh column suggests matches containing
            // any typed part.
            if (v_se.ma_dvi == "210")
            {
                bang.P_BO_COT(ref all_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau" });
                for (int i = 0; i < all_kh.Rows.Count; i++)
                {
                    all_kh.Rows[i]["ma"] = all_kh.Rows[i]["ma"].ToString() + "-" + all_kh.Rows[i]["cmt"].ToString();
                }
                bang.P_BO_COT(ref all_kh, new string[] { "cmt" });
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else
            {
                // The same column list as above, but cmt is dropped here directly.
                bang.P_BO_COT(ref all_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau" });
            }

            dr_kh_cu.DataSource = all_kh;
            dr_kh.DataSource = all_kh;
            // Both customer drop-downs share all_kh; column 1 is widened to 500 px.
            dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 500;


            // The staff drop-down gets a copy of the shared se.b_dt_cbo table, not the cached
            // table itself.
            DataTable all_bp = se.b_dt_cbo.Copy();
            dr_nvgn.DataSource = all_bp;
            dr_nvgn.DisplayLayout.Bands[0].Columns[1].Width = 300;
            if (v_se.ma_dvi == "380")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Header.Caption = "N.nhận";
                phong.Checked = true;
            }

            // For these branches VAT is always on and cannot be unticked.
            if (v_se.ma_dvi == "640" || v_se.ma_dvi == "170" || v_se.ma_dvi == "171")
            {
                chk_vat.Enabled = false;
                chk_vat.Checked = true;
            }


            // mau_in needs at least two items, since these blocks relabel items 0 and 1.
            // Relabeling and showing the combo are separate lists: branch 101 and branch 185 are
            // shown but not relabeled.
            if (v_se.ma_dvi == "210")
            {
                mau_in.Items[0].DisplayText = "cpn";
                mau_in.Items[1].DisplayText = "chành";
            }
            if (v_se.ma_dvi == "820")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
            }


            if (v_se.ma_dvi == "540")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Invoice";
            }
            if (v_se.ma_dvi == "500")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
            }

            if (v_se.ma_dvi == "682")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Galaxy";
            }
            if (v_se.ma_dvi == "560")
            {
                mau_in.Items[0].DisplayText = "Có KL";
                mau_in.Items[1].DisplayText = "Không KL";
            }
            if (v_se.ma_dvi == "101" || v_se.ma_dvi == "210" || v_se.ma_dvi == "540" || v_se.ma_dvi == "682" || v_se.ma_dvi == "500" || v_se.ma_dvi == "820" || v_se.ma_dvi == "560")
            {
                mau_in.Visible = true;
                mau_in.SelectedIndex = 0;
            }
            if (v_se.ma_dvi == "181" || v_se.ma_dvi == "182" || v_se.ma_dvi == "180" || v_se.ma_dvi == "183" || v_se.ma_dvi == "184")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "Norrodor";
            }
            if (v_se.ma_dvi == "180" || v_se.ma_dvi == "181" || v_se.ma_dvi == "182" || v_se.ma_dvi == "183" || v_se.ma_dvi == "184" || v_se.ma_dvi == "185")
            {
                mau_in.Visible = true;
                mau_in.SelectedIndex = 0;
            }
            if (v_se.ma_dvi == "300")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A5";
                mau_in.Items[1].DisplayText = "A7";
                mau_in.SelectedIndex = 0;
            }
            if (v_se.ma_dvi == "141")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "VP";
                mau_in.Items[1].DisplayText = "HNP";
                mau_in.SelectedIndex = 0;
            }
            if (v_se.ma_dvi == "142")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "VP";
                mau_in.Items[1].DisplayText = "3T";
                mau_in.SelectedIndex = 0;
            }
            if (v_se.ma_dvi == "780")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A5";
                mau_in.Items[1].DisplayText = "A4";
                mau_in.SelectedIndex = 0;
            }


            // The bill title list is kept in b_dt_in_bill. With more than one row it replaces
            // every branch label set above, keyed "0", "1" and so on; with zero or one row the
            // branch labels stay.
            object[] val1deb = { "phieu_thu" };
            DataTable dt_in_bill = new DataTable();
            dt_in_bill = dbsql.Fdt_LKE(val1deb, "CPN_LOAI_TIEU_DE");
            b_dt_in_bill = dt_in_bill;
            if (dt_in_bill.Rows.Count > 1)//mau_n =1 la co them cac mau khac
            {
                mau_in.Visible = true;
                mau_in.Items.Clear();
                for (int i = 0; i < dt_in_bill.Rows.Count; i++)
                {
                    mau_in.Items.Add(i.ToString(), dt_in_bill.Rows[i]["ten"].ToString());
                }

                mau_in.SelectedIndex = 0;
            }


            // Without the Q right on CPN/NBO, branch 520 cannot change the main charge, either in
            // the grid column or in the cuoc_chinh box.
            if (v_se.ma_dvi == "520")
            {
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Activation.NoEdit;
                    cuoc_chinh.Enabled = false; // menh Q
                }
            }

            // Without the same Q right, branch 300 cannot change the entry date.
            if (v_se.ma_dvi == "300")
            {
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    ngay_nh.Enabled = false; // menh Q
                }
            }





            // Payment methods are built in code as T, C and P. Branches 150 and 683 also get N,
            // and the code is both shown and stored.
            DataTable dt_cg = new DataTable();
            dt_cg.Columns.Add("ma", typeof(string));
            dt_cg.Rows.Add();
            dt_cg.Rows.Add();
            dt_cg.Rows.Add();
            dt_cg.Rows[0][0] = "T";
            dt_cg.Rows[1][0] = "C";
            dt_cg.Rows[2][0] = "P";

            if (v_se.ma_dvi == "150" || v_se.ma_dvi == "683")
            {
                dt_cg.Rows.Add();
                dt_cg.Rows[3][0] = "N";
            }

            dr_ttoan.DataSource = dt_cg;
            dr_ttoan.DisplayMember = "ma";
            dr_ttoan.ValueMember = "ma";

            gr_lke.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            // The permission and flag are kept in fields for use after loading.
            b_xem_cuoc = lenh.FQL_HOI_Q("CPN", "NTN", "X");
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");

            // The date is compared as a yyyyMMdd number. An entry date of 20140914 or earlier
            // forces customer entry off whatever the flag says.
            int v_ngay1 = chuyen.CNG_SO(ngay_nh.Text);
            if (v_ngay1 < 20140915) b_nhap_kh = "K";
            DataTable dt_all_kh = se.b_dt_ma_kh.Copy(); ;
            // In customer-entry mode the document-name box becomes a customer picker, and the
            // grid's ma_kh column is made editable.
            if (b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";
                bang.P_BO_COT(ref dt_all_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "ten", "mat_khau" });
                bang.P_DOI_VTRI(ref dt_all_kh, "ma", "ten_tat");
                ten_ctu.DataSource = dt_all_kh;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.AllowEdit;
            }

            // Both lists are stored on the shared se object rather than on this form; the price
            // list is fetched for the entry date with argument 2.
            DataTable dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            se.b_dt_dv = dt_dv;
            int v_a = chuyen.CNG_SO(ngay_nh.Text);
            object[] val3 = { v_a, 2 };
            DataTable dt_dv_gt = dbsql.Fdt_LKE(val3, "BP_MA_KGIA_LKE");
            se.b_dt_dv_gt = dt_dv_gt;

            //So nhung cot lech ngang qua ngoai sang phai de cho nguoi dung nhap

            try
            {
                // Each entry box is moved to the screen x-position of its column's cell in the
                // first grid row. This needs at least one row on screen; otherwise the lookup
                // throws and the rest of that group is skipped.
                Rectangle cell_Rect = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                huyen.Left = cell_Rect.Left;
                cell_Rect = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong.Left = cell_Rect.Left;
                cell_Rect = gr_lke.Rows[0].Cells["vung_sau"].GetUIElement().Rect;
                vung_sau.Left = cell_Rect.Left;
                cell_Rect = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                cod.Left = cell_Rect.Left;
            }
            catch { }
            // Separate try blocks keep a missing column in one group from stopping the alignment
            // of the others.
            try
            {
                Rectangle cell_Rect = gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement().Rect;
                cuoc_chinh.Left = cell_Rect.Left;
                cell_Rect = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                cuoc_bs.Left = cell_Rect.Left;
                cell_Rect = gr_lke.Rows[0].Cells["dthu"].GetUIElement().Rect;
                dthu.Left = cell_Rect.Left;
                cell_Rect = gr_lke.Rows[0].Cells["pt_tt"].GetUIElement().Rect;
                pt_tt.Left = cell_Rect.Left;
                cell_Rect = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                ghi_chu.Left = cell_Rect.Left;
            }
            catch { }

            try
            {
                Rectangle cell_Rect = gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement().Rect;
                kluong_qd.Left = cell_Rect.Left;
            }
            catch { }

            try
            {
                // Branch 631 shows the address box aligned with the customer-name column. An ADMIN
                // user also sees its computed left position in a message box.
                if (v_se.ma_dvi == "631")
                {
                    Rectangle cell_Rect = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect;
                    dchi.Left = cell_Rect.Left;
                    dchi.Visible = true;
                    if(v_se.nsd == "ADMIN")
                    {
                        MessageBox.Show(dchi.Left.ToString());
                    }
                        
                }
            }
            catch { }

            try
            {
                Rectangle cell_Rect = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
                ng_nhan.Left = cell_Rect.Left;
            }
            catch { }

            // The last alignment; like the others, it is skipped silently if the grid has no
            // displayed first row or no tinh column.
            try
            {
                Rectangle cell_Rect = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                tinh.Left = cell_Rect.Left;
            }
            catch { }
        }
    }
}
