/*
 * Sizes and lays out the giao_dich_850 form for the primary screen, then fills its grids and
 * dropdowns from stored lists called through Cthuvien.dbsql. The steps run in a fixed order:
 * scaling, then window sizing from the scaled size, then data loading, then per-unit
 * (b_nsd.ma_dvi) captions and options, and last the alignment of editor controls over row 0 of
 * gr_lke. If an Owner form exists, its document number is looked up and loaded through
 * CHUYEN_HANG; otherwise today's list is loaded through P_LKE. Results are kept in fields such as
 * b_so_id_ctu, b_kieu_cty, b_vat and b_dt_in_bill, and in shared se tables. Several optional steps
 * sit in empty catch blocks, so if one fails the designer defaults stay in place.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;


using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Documents.Excel;

using Cthuvien;


namespace QuameFen.Forms.GD
{
    public partial class giao_dich_850 : fnhap
    {

        private void giao_dich_Load(object sender, EventArgs e)
        {
            // Selecting index 0 needs at least one item in so_in; an empty list makes this throw
            // before any layout runs.
            so_in.SelectedIndex = 0;

            // kiểm tra độ phân giải
            se.se_nsd b_nsd = se.Fse_KTRA();
            // These readings are taken again after scaling, so the window sizing further down uses
            // the post-scale form size.
            int screen_height = Screen.PrimaryScreen.Bounds.Height;
            int bottom = button2.Location.Y;
            int formH = this.Height;
            int screen_width = Screen.PrimaryScreen.Bounds.Width;
            int formW = this.Width;
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                //scale width
                float f_scalew = ((float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * (float.Parse("1366") - float.Parse("15")))) / float.Parse("1366") / float.Parse("1364");
                float f_scaleh = Screen.PrimaryScreen.Bounds.Height / float.Parse("595");
                // f_scalew works out to screen width × 1351 / 1366 / 1364: about 0.990 at 1366 px
                // and about 1.392 at 1920 px. Only the width is scaled, because the height factor
                // passed to Scale is 1.
                SizeF f_resize = new SizeF(f_scalew, 1);
                this.Scale(f_resize);
                // Only direct children of the form are visited. Each one gets a new Times New
                // Roman font at its old point size times f_scalew, since Scale changes bounds but
                // not fonts.
                foreach (Control c in Controls)
                {
                    c.Font = new System.Drawing.Font("Times New Roman", c.Font.SizeInPoints * f_scalew);
                    if (c is GR_lke)
                    {
                        // Grid column widths are multiplied by the same factor and floored, e.g.
                        // 100 × 1.392 = 139.2 → 139.
                        for (int count = 0; count < (c as GR_lke).DisplayLayout.Bands[0].Columns.Count; count++)
                        {
                            (c as GR_lke).DisplayLayout.Bands[0].Columns[count].Width = int.Parse(Math.Floor((double)((c as GR_lke).DisplayLayout.Bands[0].Columns[count].Width * f_scalew)).ToString());
                        }
                    }
                    if (c is UltraGrid)
                    {
                        for (int count = 0; count < (c as UltraGrid).DisplayLayout.Bands[0].Columns.Count; count++)
                        {
                            (c as UltraGrid).DisplayLayout.Bands[0].Columns[count].Width = int.Parse(Math.Floor((double)((c as UltraGrid).DisplayLayout.Bands[0].Columns[count].Width * f_scalew)).ToString());
                        }
                    }
                }
                // If gr_lke is still wider than the screen minus 20 px, a new factor 1142/1280 ×
                // screen width / gr_lke.Width makes gr_lke about 0.892 of the screen. For example,
                // 1950 px on a 1920 px screen gives about 0.8785 and a width of 1713. gr_ctu is
                // scaled by the same factor to keep the two grids in proportion.
                if (gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    f_scalew = float.Parse("1142") / float.Parse("1280.000") * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());

                    gr_lke.Width = int.Parse(Math.Floor((double)(gr_lke.Width * f_scalew)).ToString());
                    gr_ctu.Width = int.Parse(Math.Floor((double)(gr_ctu.Width * f_scalew)).ToString());
                }
            }
            else
            {
                float t = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351f / 1366f / 1364f;
                float f_scaleh = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * 8f / 10f / 595;
                // Below 1366 px the form is passed to Cthuvien.form.P_KTHUOC with 1364 and 603,
                // and the explicit Scale and font loop are not used.
                Cthuvien.form.P_KTHUOC(this, 1364, 603);
                if (gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    t = float.Parse("1142") / float.Parse("1280.000") * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());

                    gr_lke.Width = int.Parse(Math.Floor((double)(gr_lke.Width * t)).ToString());
                    gr_ctu.Width = int.Parse(Math.Floor((double)(gr_ctu.Width * t)).ToString());
                }
            }

            // Measured again because the scaling above has changed this.Height and this.Width.
            screen_height = Screen.PrimaryScreen.Bounds.Height;
            formH = this.Height;
            screen_width = Screen.PrimaryScreen.Bounds.Width;
            formW = this.Width;


            // The form height ends up as the screen height minus 105 below 800 px, or minus 95
            // otherwise. For example, a 768 px screen with a 600 px form gives 600 + 63 = 663.
            if (screen_height < 800)
                this.Height = this.Height + (screen_height - formH - 105);
            else
                this.Height = this.Height + (screen_height - formH - 95);
            // Both grids grow by screen_height − formH − 95 in every case, using formH from before
            // the form was resized: 73 px in the 768/600 example.
            gr_lke.Height += screen_height - formH - 95;
            gr_ctu.Height += screen_height - formH - 95;

            // This must follow the grid height change so panel1 sits 5 px under the new bottom of
            // gr_lke.
            panel1.Top = gr_lke.Top + gr_lke.Height + 5;

            // The width bands give the form the screen width minus a margin of 5, 10, 25, 45 or 75
            // px. For example, 1366 px with a 1300 px form gives 1300 + 41 = 1341, which is 1366 −
            // 25.
            if (screen_width >= 1920)
                this.Width = this.Width + (screen_width - formW - 5);
            if (screen_width < 1900 && screen_width >= 1600)
                this.Width = this.Width + (screen_width - formW - 10);
            if (screen_width >= 1360 && screen_width < 1600)
                this.Width = this.Width + (screen_width - formW - 25);
            if (screen_width < 1360 && screen_width >= 1028)
                this.Width = this.Width + (screen_width - formW - 45);
            if (screen_width < 1028)
                this.Width = this.Width + (screen_width - formW - 75);

            this.Top = 0;
            this.Left = 0;

            // The order matters: gr_ctu goes 10 px right of gr_lke, so_hieu is right-aligned to
            // gr_ctu's new edge, and ultraLabel3 goes 35 px left of so_hieu.
            gr_ctu.Left = gr_lke.Left + gr_lke.Width + 10;
            so_hieu.Left = gr_ctu.Left + gr_ctu.Width - so_hieu.Width;
            ultraLabel3.Left = so_hieu.Left - 35;

            kenh.CHUAN_BI_SO_LIEU_SESSION();
            // When the ket_noi setting is "C", the knoi picker and its label are shown; they are
            // filled further down.
            if (Cthuvien.lenh.FQL_KTRA("ket_noi") == "C")
            {
                lbl_knoi.Visible = true;
                knoi.Visible = true;
            }
            // With an owner, the form opens on the owner's document. The owner must have a
            // top-level control named ret_so_ctu, because the string indexer returns null when
            // there is none.
            if (this.Owner != null)
            {
                string so_id_ctu = this.Owner.Controls["ret_so_ctu"].Text;
                object[] item = { so_id_ctu };
                // CPN_CTU_TEN turns the owner's text into so_id_ctu. Rows[0] throws if the lookup
                // returns no rows.
                DataTable dt_so_id = Cthuvien.dbsql.Fdt_LKE(item, "CPN_CTU_TEN");
                b_so_id_ctu = dt_so_id.Rows[0]["so_id_ctu"].ToString();

                DataTable dbpmanh = Cthuvien.dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                ma_bcuoc.DataSource = dbpmanh;
                ma_bcuoc.DisplayMember = "ten";
                ma_bcuoc.ValueMember = "ma";

                DataTable dbpmanh_knoi = Cthuvien.dbsql.Fdt_LKE("BP_MA_KNOI");
                knoi.DataSource = dbpmanh_knoi;
                knoi.DisplayMember = "ten";
                knoi.ValueMember = "ma";


                // CHUYEN_HANG fills the grid from b_so_id_ctu before the loop below searches the
                // loaded rows.
                CHUYEN_HANG(b_so_id_ctu, "0");
                for (int i = 0; i < gr_lke.Rows.Count; i++)
                {
                    // Rows are matched against the owner's raw text, not the looked-up
                    // b_so_id_ctu. Cell 1 of each match is activated and edit mode is left, so
                    // with several matches the last one stays active.
                    if (gr_lke.Rows[i].Cells["so_id"].Value.ToString() == so_id_ctu)
                    {
                        gr_lke.Rows[i].Cells[1].Activate();
                        gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                    }
                }

            }
            else
            {
                // Without an owner, the entry date and time default to now and the list is loaded
                // for today.
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                gio_nh.Text = DateTime.Now.ToString("HH:mm");
                int ngay_ht = 0;
                if (ngay_nh.Text.Contains("/"))
                {
                    // CNG_SO takes the dd/MM/yyyy text as a number. The fallback rebuilds an
                    // 8-digit ddMMyyyy text as yyyyMMdd, e.g. 15092014 → 20140915.
                    ngay_ht = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                }
                else
                    ngay_ht = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                object[] item_mbc = { ngay_ht.ToString() };
                // One call returns several tables. Table 1 fills ma_bcuoc and table 2 fills knoi;
                // a missing table 2 is swallowed and knoi stays unbound.
                DataSet ds = Cthuvien.dbsql.Fds_LKE(item_mbc, "CPN_CTU_LKE");

                DataTable dbpmanh = ds.Tables[1];
                ma_bcuoc.DataSource = dbpmanh;
                ma_bcuoc.SelectedIndex = 0;
                try
                {
                    DataTable dbpmanh2 = ds.Tables[2];

                    knoi.DataSource = dbpmanh2;
                    knoi.SelectedIndex = 0;
                }
                catch { }

                P_LKE();
            }
            // b_kieu_cty is changed only when kieu_560 is "C"; otherwise it keeps its prior value.
            if (Cthuvien.lenh.FQL_KTRA("kieu_560") == "C")
            {
                b_kieu_cty = "560";
            }

            try
            {
                // An empty CPN_MA_NSD_XEM result makes SelectedIndex = 0 throw. The catch leaves
                // nguoi_nhan visible but unselected.
                if (Cthuvien.lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    lbl_gnhan.Visible = true;
                    nguoi_nhan.Visible = true;

                    DataTable dnnhan = Cthuvien.dbsql.Fdt_LKE("CPN_MA_NSD_XEM");
                    nguoi_nhan.DataSource = dnnhan;
                    nguoi_nhan.SelectedIndex = 0;
                }
            }
            catch { }

            // tn_qt's visibility is set here because the khai_thac layout below branches on it.
            b_cuoc_qt_vnd = Cthuvien.lenh.FQL_KTRA("cuoc_qt_vnd");
            if (b_cuoc_qt_vnd == "C")
            {
                tn_qt.Visible = true;
                lbl_den.Visible = true;
            }
            try
            {
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C")
                {
                    // Integer arithmetic runs before the float conversion: 1920 × 10 / 1366 gives
                    // 14, not 14.06.
                    float aa = (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width) * 10 / 1366;
                    lbl_tp.Visible = false;
                    ma_bcuoc.Visible = false;
                    chk_dtac.Visible = false;
                    tui_so.Visible = false;
                    lbl_cso.Visible = false;

                    int cct = int.Parse(Math.Floor((double)(45 * aa)).ToString());
                    // With tn_qt hidden, each control is chained from the previous control's
                    // width. With it shown, fixed offsets from gio_nh make room for lbl_den and
                    // tn_qt.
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
                        lbl_den.Left = gio_nh.Left + 65;
                        tn_qt.Left = lbl_den.Left + 40;
                        lbl_nte.Left = tn_qt.Left + 50;
                        ma_nt.Left = lbl_nte.Left + lbl_nte.Width + 5;
                        chk_vat.Left = ma_nt.Left + 55;
                        lbl_ct.Left = chk_vat.Left + 55;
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

            // tinh_gui gets the user's kvuc even when tu_dvi leaves it hidden.
            tinh_gui.Text = b_nsd.kvuc;
            #region "in bill"
            if (Cthuvien.lenh.FQL_KTRA("thanh_toan") == "K") btn_in_nhieu.Visible = false;
            // These FQL_HOI values are kept in fields, not bound to controls.
            b_vat = Cthuvien.lenh.FQL_HOI("vat", "1", "", "", "");
            b_vat_dv = Cthuvien.lenh.FQL_HOI("vat_dv", "1", "", "", "");
            b_tg = Cthuvien.lenh.FQL_HOI("ty_gia", "1", "", "", "");
            #endregion

            // One DataTable instance backs both dr_tinh and dr_den, so a change to its rows shows
            // in both. Only dr_tinh is given display and value members here.
            DataTable dt_nuoc_t = Cthuvien.dbsql.Fdt_LKE("CPN_NUOC_LKE");
            bang.P_DOI_VTRI(ref dt_nuoc_t, "ma", "ten");

            dr_tinh.DataSource = dt_nuoc_t;
            dr_tinh.DisplayMember = "ten";
            dr_tinh.ValueMember = "ma";

            dr_den.DataSource = dt_nuoc_t;

            b_dt_sp = Cthuvien.dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");

            // The shared customer table is fetched only when it has no rows; otherwise the copy
            // already in se is reused.
            if (se.b_dt_ma_kh.Rows.Count < 1) se.b_dt_ma_kh = Cthuvien.dbsql.Fdt_LKE("CPN_MA_KH_DS");


            // Working on a copy keeps se.b_dt_ma_kh untouched by P_BO_HANG and P_BO_COT, so the
            // later copy for bpmanh_bc_thu starts from the full table.
            DataTable bc = se.b_dt_ma_kh.Copy();
            bang.P_BO_HANG(ref bc, "loai", "2");
            bang.P_BO_HANG(ref bc, "loai", "3");

            // For unit 210, cmt is kept long enough to fold into the key, e.g. ma "A1" with cmt
            // "99" becomes "A1-99". Contains filtering on ma_kh then lets either part match.
            if (b_nsd.ma_dvi == "210")
            {
                bang.P_BO_COT(ref bc, new string[]{"ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc",
                                 "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he",
                                 "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau" });
                for (int i = 0; i < bc.Rows.Count; i++)
                {
                    bc.Rows[i]["ma"] = bc.Rows[i]["ma"].ToString() + "-" + bc.Rows[i]["cmt"].ToString();
                }
                bang.P_BO_COT(ref bc, new string[] { "cmt" });
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else
                bang.P_BO_COT(ref bc, new string[]{"ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc",
                                             "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he",
                                             "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau" });




            dr_kh_cu.DataSource = bc;
            // bp is copied from the already trimmed bc, and its keys become "ma--ten", e.g.
            // "A1--X", so dr_kh shows code and name in one column.
            DataTable bp = bc.Copy();
            bang.P_BO_COT(ref bp, new string[] { "bhoat_dong", "mo_ta" });
            for (int i = 0; i < bp.Rows.Count; i++)
            {
                bp.Rows[i]["ma"] = bp.Rows[i]["ma"].ToString() + "--" + bp.Rows[i]["ten"].ToString();
            }
            dr_kh.DataSource = bp;
            dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 300;


            // chuyển tên thành phòng
            if (b_nsd.ma_dvi == "380")
            {
                // Unit 380 relabels the phong column and checks the phong option.
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Header.Caption = "N.nhận";
                phong.Checked = true;
            }
            // kiểm tra vat
            if (b_nsd.ma_dvi == "640" || b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "171")
            {
                // For these units VAT is forced on and cannot be unchecked.
                chk_vat.Enabled = false;
                chk_vat.Checked = true;
            }


            if (b_nsd.ma_dvi == "210")
            {
                // Each unit branch below renames the first two designer items of mau_in, so mau_in
                // must already hold at least two items.
                mau_in.Items[0].DisplayText = "cpn";
                mau_in.Items[1].DisplayText = "chành";
            }
            if (b_nsd.ma_dvi == "820")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
            }

            if (b_nsd.ma_dvi == "540")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Invoice";
            }

            if (b_nsd.ma_dvi == "500")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
            }

            if (b_nsd.ma_dvi == "682")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Galaxy";
            }
            if (b_nsd.ma_dvi == "560")
            {
                mau_in.Items[0].DisplayText = "Có KL";
                mau_in.Items[1].DisplayText = "Không KL";
            }

            // The captions alone do not show the picker; only the units listed here and in the
            // later lists make mau_in visible.
            if (b_nsd.ma_dvi == "101" || b_nsd.ma_dvi == "210" || b_nsd.ma_dvi == "540" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "500" || b_nsd.ma_dvi == "820" || b_nsd.ma_dvi == "560")
            {
                mau_in.Visible = true;
                mau_in.SelectedIndex = 0;
            }

            if (b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "Norrodor";
            }
            if (b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi=="185")
            {
                mau_in.Visible = true;
                mau_in.SelectedIndex = 0;
            }
            if (b_nsd.ma_dvi == "300")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A5";
                mau_in.Items[1].DisplayText = "A7";
                mau_in.SelectedIndex = 0;
            }
            if (b_nsd.ma_dvi == "141")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "VP";
                mau_in.Items[1].DisplayText = "HNP";
                mau_in.SelectedIndex = 0;
            }
            if (b_nsd.ma_dvi == "142")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "VP";
                mau_in.Items[1].DisplayText = "3T";
                mau_in.SelectedIndex = 0;
            }
            object[] b_dt_tieu_de_it = { "phieu_thu" };
            DataTable dt_it = new DataTable();
            dt_it = Cthuvien.dbsql.Fdt_LKE(b_dt_tieu_de_it, "CPN_LOAI_TIEU_DE");
            b_dt_in_bill = dt_it;
            // If CPN_LOAI_TIEU_DE returns more than one row, all items are replaced by the row
            // names, keyed "0", "1", …, overriding every caption set above. b_dt_in_bill keeps the
            // full table either way.
            if (dt_it.Rows.Count > 1)
            {
                mau_in.Visible = true;

                mau_in.Items.Clear();
                for (int i = 0; i < dt_it.Rows.Count; i++)
                {
                    mau_in.Items.Add(i.ToString(), dt_it.Rows[i]["ten"].ToString());
                }
                mau_in.SelectedIndex = 0;
            }

            #region "tu set"

            if (b_nsd.ma_dvi == "520")
            {
                // Units 520 and 300 lock fields unless FQL_HOI_Q("CPN", "NBO", "Q") returns "C".
                if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Activation.Disabled;
                    cuoc_chinh.Enabled = false;
                }
            }

            if (b_nsd.ma_dvi == "300")
            {
                if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    ngay_nh.Enabled = false;
                }
            }
            #endregion


            // The payment codes are built in code: T, C and P, plus N for units 150 and 683. The
            // code is both the display and the value.
            DataTable dt_tt = new DataTable();
            dt_tt.Columns.Add("ma", typeof(string));
            dt_tt.Rows.Add();
            dt_tt.Rows.Add();
            dt_tt.Rows.Add();

            dt_tt.Rows[0][0] = "T";
            dt_tt.Rows[1][0] = "C";
            dt_tt.Rows[2][0] = "P";

            if (b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "683")
            {
                dt_tt.Rows.Add();
                dt_tt.Rows[3][0] = "N";
            }

            dr_ttoan.DataSource = dt_tt;
            dr_ttoan.DisplayMember = "ma";
            dr_ttoan.ValueMember = "ma";

            gr_lke.DisplayLayout.Override.TipStyleCell = TipStyle.Hide;

            b_xem_cuoc = Cthuvien.lenh.FQL_HOI_Q("CPN", "NTN", "X");
            b_nhap_kh = Cthuvien.lenh.FQL_KTRA("nhap_kh");
            // Any entry date numbered before 20140915 forces b_nhap_kh to "K", whatever the
            // nhap_kh setting says.
            int ngay = chuyen.CNG_SO(ngay_nh.Text);
            if (ngay < 20140915) b_nhap_kh = "K";
            DataTable bpmanh_bc_thu = se.b_dt_ma_kh.Copy();
            // In this mode the ten_ctu picker lists customers with ma and ten_tat swapped by
            // P_DOI_VTRI, and the grid's ma_kh column becomes read-only.
            if (b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";
                bang.P_BO_COT(ref bpmanh_bc_thu, new string[]{"ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc",
                                 "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he",
                                 "kvuc", "ten_e", "cong_no", "dchi_lh","ten","mat_khau" });
                bang.P_DOI_VTRI(ref bpmanh_bc_thu, "ma", "ten_tat");
                ten_ctu.DataSource = bpmanh_bc_thu;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            }

            // se.b_dt_dv and se.b_dt_dv_gt are loaded into shared se state; the second is loaded
            // for the entry date in ngay_nh.
            se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            int ngay_ap_dung = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            se.b_dt_dv_gt = Cthuvien.dbsql.Fdt_LKE(new object[] { ngay_ap_dung, 2 }, "BP_MA_KGIA_LKE");

            #region "position"
            // Each editor is moved to the left edge of the matching cell in row 0 of gr_lke. An
            // empty grid, a missing column or a cell with no UI element throws. Only the rest of
            // that try block is skipped, which is why the groups are kept separate.
            try
            {
                Rectangle r = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                huyen.Left = r.Left;

                r = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong.Left = r.Left;

                r = gr_lke.Rows[0].Cells["vung_sau"].GetUIElement().Rect;
                vung_sau.Left = r.Left;

                r = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                cod.Left = r.Left;
            }
            catch { }

            try
            {
                Rectangle r = gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement().Rect;
                cuoc_chinh.Left = r.Left;

                r = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                cuoc_bs.Left = r.Left;

                r = gr_lke.Rows[0].Cells["dthu"].GetUIElement().Rect;
                dthu.Left = r.Left;

                r = gr_lke.Rows[0].Cells["pt_tt"].GetUIElement().Rect;
                pt_tt.Left = r.Left;

                r = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                ghi_chu.Left = r.Left;
            }
            catch { }

            try
            {
                Rectangle r = gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement().Rect;
                kluong_qd.Left = r.Left;
            }
            catch { }

            try
            {
                // Unit 631 shows dchi aligned with ten_kh, and the ADMIN user also gets a message
                // box with the computed Left value.
                if (b_nsd.ma_dvi == "631")
                {
                    Rectangle r = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect;
                    dchi.Left = r.Left;
                    dchi.Visible = true;
                    if (b_nsd.nsd == "ADMIN")
                    {
                        MessageBox.Show(dchi.Left.ToString());
                    }
                }
            }
            catch { }

            try
            {
                Rectangle r = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
                ng_nhan.Left = r.Left;
            }
            catch { }

            try
            {
                Rectangle r = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                tinh.Left = r.Left;
            }
            catch { }

            #endregion

        }
    }
}
