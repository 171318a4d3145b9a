/*
 * Builds the shipment-entry screen when it loads: it scales the form, fonts and grid columns to
 * the primary screen, then stretches the form and both grids to fill it. It then binds lookup
 * lists from database queries and from tables cached on the session object `se`, taking the
 * customer list from the cache if it already has rows. Feature flags from `lenh.FQL_KTRA`
 * (compared with "C", or "K" for printing) and the branch code `ds.ma_dvi` show, hide, relabel or
 * lock fields and printing choices. Sizing must run first, because the final step lines the entry
 * boxes up under the first grid row's cells, and those cells only take their final positions once
 * the grid has been resized.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_900 : fnhap
    {     
        /// <summary>
        /// Runs once when the form loads, and does all of its work in order: sizing, data binding,
        /// option handling, then alignment. Most option blocks swallow exceptions, so a failed
        /// lookup or a missing column leaves that part in its designer state and the rest still
        /// runs.
        /// </summary>
        private void giao_dich_900_Load(object sender, EventArgs e)
        {
            so_in.SelectedIndex = 0;
            // Session details for the logged-in user; `kvuc`, `ma_dvi` (branch code) and `nsd` are
            // read further down to drive the per-branch choices.
            se.se_nsd ds = se.Fse_KTRA();

            int db, dk1, db1, dk;

            db = Screen.PrimaryScreen.Bounds.Height;
            // `dk1` keeps the form height from before any resizing; the grid height deltas further
            // down are computed against it.
            dk = button2.Location.Y; dk1 = this.Height;

            int dngang, dngang1;
            dngang = Screen.PrimaryScreen.Bounds.Width;
            dngang1 = (this.Width);

            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                // Horizontal scale factor for wide screens. At 1366 px it is 1366*1360/1366/1364 ≈
                // 0.997; at 1920 px it is ≈ 1.401.
                float tlx = (float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * float.Parse("1360") / float.Parse("1366")
                    / float.Parse("1364")); //Rong
                float tlxx = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) / float.Parse("650"); // Cao
                // Scales only horizontally (height factor 1), so the vertical fit is handled
                // separately below by adding a height delta.
                this.Scale(new SizeF(tlx, 1f));
                foreach (Control ctrl in this.Controls)
                {
                    // Every top-level control gets Times New Roman at its old point size times the
                    // same factor, so at 1920 px a 10 pt font becomes about 14 pt.
                    ctrl.Font = new Font("Times New Roman", (ctrl.Font.SizeInPoints * tlx));

                    if (ctrl is GR_lke)
                    {
                        // Grid column widths in the first band are multiplied by the factor and
                        // floored, e.g. 100 * 1.401 = 140.1 gives 140.
                        for (int i = 0; i < (ctrl as GR_lke).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (ctrl as GR_lke).DisplayLayout.Bands[0].Columns[i].Width =
                                int.Parse(Math.Floor((double)((ctrl as GR_lke).DisplayLayout.Bands[0].Columns[i].Width * tlx)).ToString());
                        }

                    }
                    if (ctrl is UltraGrid)
                    {
                        for (int i = 0; i < (ctrl as UltraGrid).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (ctrl as UltraGrid).DisplayLayout.Bands[0].Columns[i].Width =
                                int.Parse(Math.Floor((double)((ctrl as UltraGrid).DisplayLayout.Bands[0].Columns[i].Width * tlx)).ToString());
                        }

                    }
                }
            }
            else
            {
                // On narrower screens this factor is used only when the main grid is wider than
                // the screen less 20 px, and in that case it is replaced by the factor below.
                float tlx = (float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351 / 1366 / 1364);
                float tlxx = (float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * 8 / 10 / 595);
                if (this.gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    // Chosen so that the grid's new width is 1142/1280 of the screen width,
                    // whatever the grid's old width was. On a 1280 px screen the grid ends up
                    // about 1142 px wide, and the document grid shrinks by the same ratio.
                    tlx = (float.Parse("1142") / float.Parse("1280.000") * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString()));
                    gr_lke.Width = int.Parse(Math.Floor((double)(gr_lke.Width * tlx)).ToString());
                    gr_ctu.Width = int.Parse(Math.Floor((double)(gr_ctu.Width * tlx)).ToString());                        
                }
            }

            // Read again after scaling, because `this.Scale` has changed the form's width.
            db = Screen.PrimaryScreen.Bounds.Height; dk1 = this.Height;
            dngang = Screen.PrimaryScreen.Bounds.Width; dngang1 = this.Width;

            if (db < 800)
            {
                // Grows (or shrinks) the form so that its bottom edge sits a fixed margin above
                // the screen height. For example, db=768 and a form height of 600 add 768-600-105
                // = 63, giving 663.
                this.Height = this.Height + (db - dk1 - 105);
            }
            else
            {
                this.Height = this.Height + (db - dk1 - 95);
            }
            // Both grids change by the same delta, computed from the pre-resize form height held
            // in `dk1`.
            gr_lke.Height = gr_lke.Height + (db - dk1 - 95);
            gr_ctu.Height = gr_ctu.Height + (db - dk1 - 95);

            // Places the entry panel 5 px below the list grid's new bottom edge.
            panel1.Top = gr_lke.Top + gr_lke.Height + 5;
            if (dngang >= 1920)
            {
                // Widens the form to screen width minus a margin that grows as screens get
                // narrower: 5, 10, 15, 45 or 75 px depending on the width tier.
                this.Width = this.Width + (dngang - dngang1 - 5);
                gr_lke.Width = gr_lke.Width + 18;
            }

            if (dngang < 1900 && dngang >= 1600)
            {
                this.Width = this.Width + (dngang - dngang1 - 10);
            }
            if (dngang >= 1360 && dngang < 1600)
            {
                this.Width = this.Width + (dngang - dngang1 - 15);
            }
            if (dngang < 1360 && dngang >= 1028)
            {
                this.Width = this.Width + (dngang - dngang1 - 45);
            }
            if (dngang < 1360 && dngang >= 1028)
            {
                // On this tier the list grid gets a fixed width instead of a scaled one.
                gr_lke.Width = 1180;
            }
            if (dngang < 1028)
            {
                this.Width = this.Width + (dngang - dngang1 - 75);
            }
            this.Top = 0; this.Left = 0;                               

            // The document grid sits 5 px to the right of the list grid; `so_hieu` is
            // right-aligned to its edge and its label sits 35 px to the left of it.
            gr_ctu.Left = gr_lke.Left + gr_lke.Width + 5;
            so_hieu.Left = gr_ctu.Left + gr_ctu.Width - so_hieu.Width;

            ultraLabel3.Left = so_hieu.Left - 35;                

            kenh.CHUAN_BI_SO_LIEU_SESSION();

            if (lenh.FQL_KTRA("ket_noi") == "C")
            {
                lbl_knoi.Visible = true;
                knoi.Visible = true;
            }

            // With an owner, the form opens on an existing document. The owner must have a control
            // named `ret_so_ctu`, and the lookup must return at least one row, or `Rows[0]`
            // throws.
            if (this.Owner != null)
            {
                string b_so_ctu = this.Owner.Controls["ret_so_ctu"].Text;
                object[] pa1 = { b_so_ctu };
                DataTable b_dt1 = dbsql.Fdt_LKE(pa1, "CPN_CTU_TEN");
                b_so_id_ctu = b_dt1.Rows[0]["so_id_ctu"].ToString();
                // In this path the rate tables and connections come from their own list queries
                // rather than from the date-based query in the other branch.
                DataTable b_dt = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                ma_bcuoc.DataSource = b_dt;
                ma_bcuoc.DisplayMember = "ten";
                ma_bcuoc.ValueMember = "ma";
                DataTable b_dt2 = dbsql.Fdt_LKE("BP_MA_KNOI");
                knoi.DataSource = b_dt2;
                knoi.DisplayMember = "ten"; knoi.ValueMember = "ma";

                CHUYEN_HANG(b_so_id_ctu, "0");
                // Puts the cursor into edit mode on column 1 of the row whose `so_id` equals the
                // owner's number; if several rows match, the last match is the one left active.
                for (int ii = 0; ii < gr_lke.Rows.Count; ii++)
                {
                    if (gr_lke.Rows[ii].Cells["so_id"].Value.ToString() == b_so_ctu)
                    {
                        gr_lke.Rows[ii].Cells[1].Activate();
                        gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                    }
                }
            }
            else
            {
                // Without an owner, a new entry starts at the current date and time; the query key
                // is built from the date text.
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                gio_nh.Text = DateTime.Now.ToString("HH:mm");
                int tghd = 0;
                if (ngay_nh.Text.Contains("/") == true)
                {
                    tghd = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                }
                else
                {
                    // Rearranges text laid out day, month, year (characters 0-1, 2-3, 4-7) into
                    // year-month-day digits and parses them as an integer.
                    tghd = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                }
                object[] pa13 = { tghd.ToString() };
                DataSet ds13 = dbsql.Fds_LKE(pa13, "CPN_CTU_LKE");
                // Table 1 of the result holds the rate tables; table 2 holds the connections.
                DataTable b_dt = ds13.Tables[1];
                ma_bcuoc.DataSource = b_dt; ma_bcuoc.SelectedIndex = 0;

                // If the result has no third table, or it is empty, `knoi` stays unbound and the
                // error is ignored.
                try
                {
                    DataTable b_dt2 = ds13.Tables[2];
                    knoi.DataSource = b_dt2; knoi.SelectedIndex = 0;
                }
                catch { }

                P_LKE();
            }

            if (lenh.FQL_KTRA("kieu_560") == "C")
            {
                b_kieu_cty = "560";
            }

            // Both flags write `b_kieu_cty_moi`; when both are on, "195" wins because it is
            // checked last.
            if (lenh.FQL_KTRA("kieu_141") == "C" ){
                b_kieu_cty_moi = "141";
            }

            if (lenh.FQL_KTRA("kieu_195") == "C")
            {
                b_kieu_cty_moi = "195";
            }

            try
            {
                if (lenh.FQL_KTRA("giao_nhan") == "C")//GIAO HANG NHAN
                {
                    lbl_gnhan.Visible = true; nguoi_nhan.Visible = true;
                    DataTable dt_gnhan = dbsql.Fdt_LKE("CPN_MA_NSD_XEM");
                    nguoi_nhan.DataSource = dt_gnhan; nguoi_nhan.SelectedIndex = 0;
                }
            }
            catch { }

            b_cuoc_qt_vnd = lenh.FQL_KTRA("cuoc_qt_vnd");

            #region tinh_ca
            // Showing `tn_qt` here also decides which layout the `khai_thac` block below uses.
            if(b_cuoc_qt_vnd == "C"){
                tn_qt.Visible=true;lbl_den.Visible=true;
            }
            #endregion

            try
            {
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    float tlc = (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width * 10 / 1366);
                    lbl_tp.Visible = false; ma_bcuoc.Visible = false; chk_dtac.Visible = false; tui_so.Visible = false;
                    lbl_cso.Visible = false;
                    int cl = int.Parse(Math.Floor((double)(45 * tlc)).ToString());
                    // When `tn_qt` is hidden, each control is chained from the previous control's
                    // actual width. When it is shown, fixed pixel offsets are used so that
                    // `lbl_den` and `tn_qt` fit between the time box and `lbl_nte`.
                    if (tn_qt.Visible == false)
                    {
                        lbl_nte.Left = gio_nh.Left + gio_nh.Width + 20;
                        ma_nt.Left = lbl_nte.Left + lbl_nte.Width + 5;
                    }
                    else
                    {
                        lbl_den.Left = gio_nh.Left + 45;
                        tn_qt.Left = lbl_den.Left + 35;

                        lbl_nte.Left = tn_qt.Left + 55;
                        ma_nt.Left = lbl_nte.Left + 110;
                    }
                     
                    if (tn_qt.Visible == false)
                    {
                        chk_vat.Left = ma_nt.Left + ma_nt.Width + 20;
                        lbl_ct.Left = chk_vat.Left + chk_vat.Width + 2;
                        ten_ctu.Left = lbl_ct.Left + lbl_ct.Width + 5;
                    }
                    else
                    {
                        chk_vat.Left = ma_nt.Left + 55;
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

            // Filled from the session's `kvuc` even when the `tu_dvi` flag keeps the box hidden.
            tinh_gui.Text = ds.kvuc;

            #region an_thanhtoan
            if (lenh.FQL_KTRA("thanh_toan") == "K"){
                btn_in_nhieu.Visible = false;
            }
            #endregion

            // VAT rates are picked by comparing the numeric value of the entry date text against a
            // fixed threshold.
            if (chuyen.CNG_SO(ngay_nh.Text) < 20230700)
            {
                b_vat = 10; b_vat_dv = 10;
            }
            else
            {
                b_vat = 8; b_vat_dv = 8;
            }
            b_vat_dv = lenh.FQL_HOI("vat_dv", "1", "", "", "");
            // `FQL_HOI` reads administrator-set values for the exchange rate and the weight
            // setting; the weight value is kept as a string.
            b_tg = lenh.FQL_HOI("ty_gia", "1", "", "", "");
            b_kluong_kg = lenh.FQL_HOI("kluong_kg", "1", "", "", "").ToString();//nguoi quan tri quyet dinh

            b_dt_sp = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            // The customer table is cached on the session, so later openings reuse it without a
            // new query.
            if (se.b_dt_ma_kh.Rows.Count < 1)
            {
                se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
            }
            //LAY MA KH RIENG CHO CTY
            DataTable dt = se.b_dt_ma_kh.Copy();
            bang.P_BO_HANG(ref dt, "loai", "2");
            bang.P_BO_HANG(ref dt, "loai", "3");
            if (ds.ma_dvi == "210")
            {
                // Branch 210 keeps `cmt` here so that it can be appended to each code; `cmt` is
                // then passed to `P_BO_COT` on its own once the codes are built.
                bang.P_BO_COT(ref dt, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau" });
                for (int ii = 0; ii < dt.Rows.Count; ii++)
                {
                    // The code becomes "code-cmt", e.g. "K01" and "77" give "K01-77".
                    dt.Rows[ii]["ma"] = dt.Rows[ii]["ma"].ToString() + "-" + dt.Rows[ii]["cmt"].ToString();
                }
                bang.P_BO_COT(ref dt,new string[] { "cmt"});
                // Contains filtering with suggestions lets the user find a customer by typing any
                // part of the combined text.
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            }
            else if (ds.ma_dvi == "156" || ds.ma_dvi == "545" || ds.ma_dvi == "546" || ds.ma_dvi == "547")
            {
                // This list leaves out `dchi`, so these branches can append the address to the
                // code below; the other lists include it.
                bang.P_BO_COT(ref dt, new string[] { "ma_dvi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong", "nhom", "phong", "kt_truong" });
            }
            else
            {
                bang.P_BO_COT(ref dt, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong", "nhom", "phong", "kt_truong" });
            }

            if (ds.ma_dvi == "156" || ds.ma_dvi == "545" || ds.ma_dvi == "546" || ds.ma_dvi == "547")
            {
                for (int ii = 0; ii < dt.Rows.Count; ii++)
                {
                    // The code becomes "code-name address", e.g. "K01", "An", "Hue" give "K01-An
                    // Hue".
                    dt.Rows[ii]["ma"] = dt.Rows[ii]["ma"].ToString()+"-"+dt.Rows[ii]["ten"].ToString()+ " " + dt.Rows[ii]["dchi"].ToString();
                }
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            }        
            
            // Both customer dropdowns share the same table instance.
            dr_kh_cu.DataSource = dt;
            dr_kh.DataSource = dt;
            dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 500;

            DataTable dt1 = se.b_dt_tinh.Copy();
            bang.P_BO_COT(ref dt1, new string[] { "ma", "kvuc" });
            // After the columns are moved and `ma_tinh` is renamed to `ma`, display and value both
            // use that renamed column.
            bang.P_DOI_VTRI(ref dt1, "ma_tinh", "ten");
            bang.P_DOI_TENCOL(ref dt1, "ma_tinh", "ma");
            dr_tinh.DisplayMember = "ma"; dr_tinh.ValueMember = "ma";
            dr_tinh.DataSource = dt1;

            DataTable dt3 = se.b_dt_cbo.Copy();
            for (int ii = 0; ii < dt3.Rows.Count; ii++)
            {
                // Staff entries show as "code-name", just like the customers.
                dt3.Rows[ii]["ma"] = dt3.Rows[ii]["ma"].ToString() + "-" + dt3.Rows[ii]["ten"].ToString();
            }
            dr_nvgn.DataSource = dt3;
            dr_nvgn.DisplayLayout.Bands[0].Columns[1].Width = 300;

            if (ds.ma_dvi == "380")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Header.Caption = "N.nhận";
                phong.Checked = true;
            }

            // For these branches VAT is always ticked and cannot be changed.
            if (ds.ma_dvi == "640" || ds.ma_dvi == "170" || ds.ma_dvi == "171")
            {
                chk_vat.Enabled = false;
                chk_vat.Checked = true;
            }

            // Branches relabel the first two print-layout items; the combo is only made visible,
            // with item 0 selected, for the branches listed in the visibility checks.
            if (ds.ma_dvi == "210")
            {
                mau_in.Items[0].DisplayText = "cpn";
                mau_in.Items[1].DisplayText = "chành";
            }

            if (ds.ma_dvi == "820")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
            }

            if (ds.ma_dvi == "540"){
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Invoice";
            }

            if (ds.ma_dvi == "500")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
            }

            if (ds.ma_dvi == "682")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Galaxy";                
            }

            if (ds.ma_dvi == "560")
            {
                mau_in.Items[0].DisplayText = "Có KL";
                mau_in.Items[1].DisplayText = "Không KL";
            }

            if (ds.ma_dvi == "101" || ds.ma_dvi == "210" || ds.ma_dvi == "540" || ds.ma_dvi == "682" || ds.ma_dvi == "500" || ds.ma_dvi == "820" || ds.ma_dvi == "560")
            {
                mau_in.Visible = true;
                mau_in.SelectedIndex = 0;
            }

            if (ds.ma_dvi == "181" || ds.ma_dvi == "182" || ds.ma_dvi == "180" || ds.ma_dvi == "183" || ds.ma_dvi == "184")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "Norrodor";
            }

            if (ds.ma_dvi == "180" || ds.ma_dvi == "181" || ds.ma_dvi == "182" || ds.ma_dvi == "183" || ds.ma_dvi == "184" || ds.ma_dvi == "185")
            {
                mau_in.Visible = true;
                mau_in.SelectedIndex = 0;
            }

            if (ds.ma_dvi == "300")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A5";
                mau_in.Items[1].DisplayText = "A7";
                mau_in.SelectedIndex = 0;
            }

            if (ds.ma_dvi == "141")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "VP";
                mau_in.Items[1].DisplayText = "HNP";
                mau_in.SelectedIndex = 0;
            }

            if (ds.ma_dvi == "142")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "VP";
                mau_in.Items[1].DisplayText = "3T";
                mau_in.SelectedIndex = 0;
            }

            if (ds.ma_dvi == "780")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A5";
                mau_in.Items[1].DisplayText = "A4";
                mau_in.SelectedIndex = 0;
            }

            // When the title query returns more than one row, the combo's items are rebuilt from
            // it. This replaces any per-branch labels set above: item keys are "0", "1", … and
            // texts come from the `ten` column. The table is kept in `b_dt_in_bill` whatever its
            // row count.
            object[] pas1 = { "phieu_thu" };
            DataTable dts1 = new DataTable();
            dts1 = dbsql.Fdt_LKE(pas1, "CPN_LOAI_TIEU_DE");
            b_dt_in_bill = dts1;
            if (dts1.Rows.Count > 1)
            {
                mau_in.Visible = true;
                mau_in.Items.Clear();
                for (int ia = 0; ia < dts1.Rows.Count; ia++)
                {
                    mau_in.Items.Add(ia.ToString(), dts1.Rows[ia]["ten"].ToString());
                }
                mau_in.SelectedIndex = 0;
            }

            #region (cuoc_chinh)
            if (ds.ma_dvi == "520")
            {
                // For branch 520, a permission check on "CPN", "NBO" that does not return "C"
                // locks the main-charge column and its entry box.
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Activation.Disabled;
                    cuoc_chinh.Enabled = false;
                }
            }
            #endregion

            #region (Ngày nhap)

            if (ds.ma_dvi == "300")
            {
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    ngay_nh.Enabled = false;
                }
            }
            #endregion

            #region isert thu_tien_ma            
            // Rows are added before values are written by index, since cell assignment needs the
            // row to exist. Codes T, C and P are always offered, and N is added for five branches.
            DataTable dt2 = new DataTable();
            dt2.Columns.Add("ma");
            dt2.Rows.Add();
            dt2.Rows.Add();
            dt2.Rows.Add();
            dt2.Rows[0][0] = "T";
            dt2.Rows[1][0] = "C";
            dt2.Rows[2][0] = "P";
            if (ds.ma_dvi == "150" || ds.ma_dvi == "683" || ds.ma_dvi == "545" || ds.ma_dvi == "546" || ds.ma_dvi == "547")
            {
                dt2.Rows.Add();
                dt2.Rows[3][0] = "N";
            }
            dr_ttoan.DataSource = dt2;
            dr_ttoan.DisplayMember = "ma"; dr_ttoan.ValueMember = "ma";
            #endregion

            gr_lke.DisplayLayout.Override.TipStyleCell = TipStyle.Show;
            b_xem_cuoc = lenh.FQL_HOI_Q("CPN", "NTN", "X");
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            int tgn = chuyen.CNG_SO(ngay_nh.Text);
            // Customer entry is forced off when the numeric entry date is below a fixed threshold.
            if (tgn < 20140915) b_nhap_kh = "K";

            // Copied from the full cached customer table, not from the filtered copy bound to the
            // grid dropdowns.
            DataTable dt4 = se.b_dt_ma_kh.Copy();
            // With customer entry on, `ten_ctu` becomes a customer picker. `ma_kh` is hidden and
            // unticked, and the grid's `ma_kh` column can no longer be edited.
            if (b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";
                bang.P_BO_COT(ref dt4, new string[] { "ma_dvi", "dchi", "mst", "so_dt","cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "ten", "mat_khau" });
                bang.P_DOI_VTRI(ref dt4, "ma", "ten_tat");
                ten_ctu.DataSource = dt4;
                ma_kh.Visible = false; ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
            }
            // Both tables are stored on the session for use outside this method; the second is
            // keyed by the numeric entry date.
            se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");

            int tgd = chuyen.CNG_SO(ngay_nh.Text);
            se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { tgd, 2 }, "BP_MA_KGIA_LKE");

           

            // Each entry box is moved to the left edge of the matching cell in the grid's first
            // row. This throws if the grid has no rows or the cell has no UI element, and the box
            // then keeps its designer position.
            try
            {
                Rectangle rChangeCell = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                huyen.Left = rChangeCell.Left;
            }
            catch { }

            try
            {
                Rectangle rChangeCell = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong.Left = rChangeCell.Left;
            }
            catch { }

            try
            {
                Rectangle rChangeCell = gr_lke.Rows[0].Cells["vung_sau"].GetUIElement().Rect;
                vung_sau.Left = rChangeCell.Left;
            }
            catch { }

            try
            {
                Rectangle rChangeCell = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                cod.Left = rChangeCell.Left;
            }
            catch { }

            // These five boxes share one try block, so the first failing cell stops the alignment
            // of all the boxes after it.
            try
            {
                Rectangle rChangeCell = gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement().Rect;
                cuoc_chinh.Left = rChangeCell.Left;

                Rectangle rChangeCell1 = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                cuoc_bs.Left = rChangeCell1.Left;
                Rectangle rChangeCell2 = gr_lke.Rows[0].Cells["dthu"].GetUIElement().Rect;
                dthu.Left = rChangeCell2.Left;
                Rectangle rChangeCell3 = gr_lke.Rows[0].Cells["pt_tt"].GetUIElement().Rect;
                pt_tt.Left = rChangeCell3.Left;
                Rectangle rChangeCell4 = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                ghi_chu.Left = rChangeCell4.Left;
            }
            catch { }

            try
            {
                Rectangle rChangeCell = gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement().Rect;
                kluong_qd.Left = rChangeCell.Left;
            }
            catch { }

            try
            {
                // Only branch 631 shows the address box, aligned under the customer-name column.
                if (ds.ma_dvi == "631")
                {
                    Rectangle rChangeCell = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect;
                    dchi.Left = rChangeCell.Left;
                    dchi.Visible = true;
                    if (ds.nsd == "ADMIN")
                    {
                        MessageBox.Show(dchi.Left.ToString());
                    }
                }
            }
            catch { }

            try
            {
                Rectangle rChangeCell = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
                ng_nhan.Left = rChangeCell.Left;
            }
            catch { }
            try
            {
                Rectangle rChangeCell = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                tinh.Left = rChangeCell.Left;
            }
            catch { }

            try
            {
                Rectangle rChangeCell = gr_lke.Rows[0].Cells["dien_thoai"].GetUIElement().Rect;
                dien_thoai.Left = rChangeCell.Left;
            }
            catch { }

            try
            {
                Rectangle rChangeCell = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong.Left = rChangeCell.Left;
            }
            catch { }

            // The select button is placed 30 px left of the document grid, which was positioned in
            // the sizing step.
            btnchon.Left = gr_ctu.Left - 30;
           
        }


    }
}
