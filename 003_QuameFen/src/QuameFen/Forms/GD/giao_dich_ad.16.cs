/*
 * Sizes the form to the primary screen, fills its lookup lists and sets per-unit options when the
 * form loads. First it scales the form, fonts and grid columns from the screen width, then sizes
 * the form and both grids, gr_lke and gr_ctu, to the screen. With an Owner form it loads the
 * document named in the owner's "ret_so_ctu" box through CHUYEN_HANG and activates its row;
 * without one it loads today's data through P_LKE. Flags from Cthuvien.lenh then show or hide
 * controls, and several values and tables are kept in fields and Cthuvien.se session tables.
 * Editors above the grid are aligned last, because they read the drawn cells of gr_lke's first row
 * and so need the grid already filled.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System.Drawing.Printing;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using Infragistics.Win.Misc;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad : Cthuvien.fnhap
    {

        private void giao_dich_Load(object sender, EventArgs e)
        {
            so_in.SelectedIndex = 0;
            // Session values read here (ma_dvi, kvuc, nsd) choose many of the per-unit branches
            // below.
            Cthuvien.se.se_nsd _se = Cthuvien.se.Fse_KTRA();

            int temp_h = Screen.PrimaryScreen.Bounds.Height;
            int butt_tv = button2.Location.Y;
            int form_h = this.Height;
            // Wide screens scale the existing layout; narrower screens resize the form through
            // form.P_KTHUOC and may shrink the grids.
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {

                // The factor grows with screen width: 1366 gives 1366*1351/1366/1364 ≈ 0.990 and
                // 1920 gives about 1.392.
                float tile = (Screen.PrimaryScreen.Bounds.Width) * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364");
                float tile_h = (Screen.PrimaryScreen.Bounds.Height) / float.Parse("595");
                SizeF f = new SizeF(tile, 1);
                // The height factor is 1, so Scale changes only horizontal positions and widths.
                this.Scale(f);
                foreach (Control con in this.Controls)
                {
                    // Every top-level control gets a Times New Roman font whose point size is
                    // multiplied by the same factor. Controls nested inside containers are not
                    // visited by this loop.
                    con.Font = new Font("Times New Roman", con.Font.SizeInPoints * tile);
                    if (con is GR_lke)
                    {
                        // Scaling the control does not resize grid columns, so each band-0 column
                        // width is multiplied by the factor and floored. At 1920, a 100-pixel
                        // column becomes 139.
                        for (int i = 0; i < (con as GR_lke).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (con as GR_lke).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor((con as GR_lke).DisplayLayout.Bands[0].Columns[i].Width * tile).ToString());
                        }
                    }
                    if (con is UltraGrid)
                    {
                        for (int i = 0; i < (con as UltraGrid).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (con as UltraGrid).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor((con as UltraGrid).DisplayLayout.Bands[0].Columns[i].Width * tile).ToString());
                        }
                    }
                }
            }
            else
            {
                float tile_w = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364");
                float tile_h = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * 8 / 10 / float.Parse("595");
                form.P_KTHUOC(this, 1364, 603);
                if (gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    // The factor makes gr_lke exactly 1142/1280 of the screen width, whatever its
                    // old width. On a 1280 screen a 1300-wide grid gets 1142/1300 ≈ 0.878 and
                    // becomes 1142 wide. gr_ctu is scaled by the same ratio.
                    tile_w = float.Parse("1142") / float.Parse("1280.000") * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString())/float.Parse(gr_lke.Width.ToString());
                    gr_lke.Width = int.Parse(Math.Floor(gr_lke.Width * tile_w).ToString());
                    gr_ctu.Width = int.Parse(Math.Floor(gr_ctu.Width * tile_w).ToString());
                    
                }
            }
            // The screen and form sizes are read again because the scaling above may have changed
            // the form.
            temp_h = Screen.PrimaryScreen.Bounds.Height;
            form_h = this.Height;
            int temp_w = Screen.PrimaryScreen.Bounds.Width;
            int form_w = this.Width;

            if (temp_h < 800)
            {
                // The form ends up as tall as the screen minus 105 pixels, or minus 95 from 800
                // pixels upward.
                this.Height = this.Height + (temp_h - form_h - 105);
            }
            else
            {
                this.Height = this.Height + (temp_h - form_h - 95);
            }

            // form_h is still the height before the line above, so both grids grow by the same
            // amount less 10 or 20 pixels. A 768 screen and a 603 form give +50 to each grid and a
            // 663 form.
            gr_lke.Height += temp_h - form_h - 115;
            gr_ctu.Height += temp_h - form_h - 115;
            // panel1 follows the new grid height and sits 5 pixels below gr_lke.
            panel1.Top = gr_lke.Top + gr_lke.Height + 5;
            if (temp_w >= 1920)
            {
                // Each width band sets the form width to the screen width minus a band margin.
                // Only this band gives the grids a fixed height of 748.
                this.Width = this.Width + (temp_w - form_w - 5);
                gr_lke.Height = 748;
                gr_ctu.Height = 748;

            }

            // The bands below use form_w, taken before any width change. Each of them also takes
            // 100 pixels off both grids after the height growth above.
            if (temp_w < 1900 & temp_w >= 1600)
            {
                this.Width = this.Width + (temp_w - form_w - 10);
                gr_ctu.Height -= 100;
                gr_lke.Height -= 100;
            }

            if (temp_w < 1600 & temp_w >= 1360)
            {
                this.Width = this.Width + (temp_w - form_w - 25);
                gr_ctu.Height -= 100;
                gr_lke.Height -= 100;
            }
            if (temp_w < 1360 & temp_w >= 1028)
            {
                this.Width = this.Width + (temp_w - form_w - 45);
                gr_ctu.Height -= 100;
                gr_lke.Height -= 100;
            }
            if (temp_w < 1028)
            {
                this.Width = this.Width + (temp_w - form_w - 75);
                gr_ctu.Height -= 100;
                gr_lke.Height -= 100;
            }
            // The form is pinned to the top-left corner so the screen-sized bounds fit.
            this.Top = 0;
            this.Left = 0;
            
            // gr_ctu is placed 10 pixels right of gr_lke's final width. so_hieu is then
            // right-aligned with gr_ctu's edge, and ultraLabel3 sits 35 pixels to its left.
            gr_ctu.Left = gr_lke.Left + gr_lke.Width + 10;
            so_hieu.Left = gr_ctu.Left + gr_ctu.Width - so_hieu.Width;
            ultraLabel3.Left = so_hieu.Left - 35;
            
            // This runs before any of the database lookups below.
            Cthuvien.kenh.CHUAN_BI_SO_LIEU_SESSION();

            // Flags from FQL_KTRA turn a feature on when they equal "C". Here that shows the knoi
            // combo and its label.
            if (Cthuvien.lenh.FQL_KTRA("ket_noi") == "C")
            {
                lbl_knoi.Visible = true;
                knoi.Visible = true;
            }

            // With an Owner set, the form opens on an existing document instead of today's list.
            if(this.Owner != null)
            {
                // The owner must have a direct child control named "ret_so_ctu" holding the id to
                // open.
                string _so_id=this.Owner.Controls["ret_so_ctu"].Text;
                System.Data.DataTable dt_ctu = Cthuvien.dbsql.Fdt_LKE(new object[] { _so_id }, "CPN_CTU_TEN");
                // Only the first returned row is used, so the lookup must return at least one row.
                b_so_id_ctu = dt_ctu.Rows[0]["so_id_ctu"].ToString();
                System.Data.DataTable dt_ktra = Cthuvien.dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                ma_bcuoc.DataSource = dt_ktra;
                ma_bcuoc.DisplayMember = "ten";
                ma_bcuoc.ValueMember = "ma";
                
                System.Data.DataTable dt_knoi = Cthuvien.dbsql.Fdt_LKE("BP_MA_KNOI");
                knoi.DataSource = dt_knoi;
                knoi.DisplayMember = "ten";
                knoi.ValueMember = "ma";
                
                // The loop after this call searches gr_lke, which must hold the rows for
                // b_so_id_ctu by then.
                CHUYEN_HANG(b_so_id_ctu,"0");
                for(int i=0; i < gr_lke.Rows.Count; i++)
                {
                    // Every row whose so_id matches gets cell 1 activated and put into edit mode.
                    // If several match, the last one keeps the focus.
                    if(gr_lke.Rows[i].Cells["so_id"].Value.ToString()==_so_id)
                    {
                        gr_lke.Rows[i].Cells[1].Activate();
                        gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                    }
                }
            }
            else
            {
                // The date and time shown default to now, in dd/MM/yyyy and HH:mm form.
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                gio_nh.Text = DateTime.Now.ToString("HH:mm");

                int so_ngay = 0;
                if (ngay_nh.Text.Contains("/"))
                {
                    so_ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                }
                else
                {
                    // The text without slashes is read as ddMMyyyy and reordered, so "15092014"
                    // gives 2014+09+15 = 20140915.
                    so_ngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                }

      

                // One call returns several tables: table 1 feeds ma_bcuoc and table 2 feeds knoi.
                System.Data.DataSet ds_init = Cthuvien.dbsql.Fds_LKE(new object[] { so_ngay.ToString() }, "CPN_CTU_LKE");
                System.Data.DataTable dt_ktra = ds_init.Tables[1];
            
                ma_bcuoc.DataSource = dt_ktra;
                ma_bcuoc.SelectedIndex = 0;

                // If table 2 is absent the error is caught and knoi stays unbound.
                try
                {
                    System.Data.DataTable dt_knoi = ds_init.Tables[2];
                    knoi.DataSource = dt_knoi;
                    knoi.SelectedIndex = 0;
                }
                catch { }
               

                P_LKE();
            }
           

            // Under flag "kieu_560", the field b_kieu_cty is set to "560".
            if (Cthuvien.lenh.FQL_KTRA("kieu_560") == "C")
            {
                b_kieu_cty = "560";
            }

            try
            {
                // Under flag "giao_nhan", nguoi_nhan is shown and filled from CPN_MA_NSD_XEM. Any
                // failure is caught and leaves the rest of the load running.
                if (Cthuvien.lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    lbl_gnhan.Visible = true;
                    nguoi_nhan.Visible = true;
                    System.Data.DataTable dt_nsd = Cthuvien.dbsql.Fdt_LKE("CPN_MA_NSD_XEM");
                    nguoi_nhan.DataSource = dt_nsd;
                    nguoi_nhan.SelectedIndex = 0;
                }
            }
            catch { }
           
            // The flag value is kept in a field as well as used here to show tn_qt and lbl_den.
            b_cuoc_qt_vnd = Cthuvien.lenh.FQL_KTRA("cuoc_qt_vnd");
            if (b_cuoc_qt_vnd == "C")
            {
                tn_qt.Visible = true;
                lbl_den.Visible = true;
            }

            // CAU HINH DANG BILL
            try
            {
                // Under flag "khai_thac", several header controls are hidden and the remaining
                // ones are moved left.
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C")
                {
                    float tile=Screen.PrimaryScreen.Bounds.Width * 10 / 1366;
                    lbl_tp.Visible = false;
                    ma_bcuoc.Visible = false;
                    chk_dtac.Visible = false;
                    tui_so.Visible = false;
                    lbl_cso.Visible = false;
                    int dich = int.Parse(Math.Floor(45 * tile).ToString());


                    // tn_qt.Visible comes from the "cuoc_qt_vnd" check above, so that check must
                    // run first. Without tn_qt, each control is chained to the previous one's
                    // right edge. With it, fixed offsets from gio_nh are used.
                    if (tn_qt.Visible == false)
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
            try
            {
                // Under flag "tu_dvi", tinh_gui and its label are shown.
                if (Cthuvien.lenh.FQL_KTRA("tu_dvi") == "C")
                {
                    tinh_gui.Visible = true;
                    lbl20.Visible = true;
                }
            }
            catch { }
            

            // tinh_gui is filled from the session kvuc even when it stays hidden.
            tinh_gui.Text = _se.kvuc;

            // This flag turns a feature off when it equals "K".
            if (Cthuvien.lenh.FQL_KTRA("thanh_toan") == "K")
            {
                btn_in_nhieu.Visible = false;
            }

            // These FQL_HOI results are kept in fields (b_vat, b_vat_dv, b_tg, b_kluong_kg).
            b_vat = Cthuvien.lenh.FQL_HOI("vat", "1", "", "", "");
            b_vat_dv = Cthuvien.lenh.FQL_HOI("vat_dv", "1", "", "", "");
            b_tg = Cthuvien.lenh.FQL_HOI("ty_gia", "1", "", "", "");
            b_kluong_kg = Cthuvien.lenh.FQL_HOI("kluong_kg", "1", "", "", "").ToString();

            DataTable dt = new DataTable();

            dt = Cthuvien.dbsql.Fdt_LKE("CPN_NUOC_LKE");
            Cthuvien.bang.P_DOI_VTRI(ref dt, "ma", "ten");
            // dr_tinh and dr_den get the same DataTable instance, so they share its rows.
            dr_tinh.DataSource = dt;
            dr_tinh.DisplayMember = "ten";
            dr_tinh.ValueMember = "ma";
            dr_den.DataSource = dt;

            b_dt_sp = Cthuvien.dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");

            // The session customer table is fetched only when it is empty, so later loads reuse
            // the cached rows.
            if (Cthuvien.se.b_dt_ma_kh.Rows.Count < 1)
            {
                Cthuvien.se.b_dt_ma_kh = Cthuvien.dbsql.Fdt_LKE("CPN_MA_KH_DS");
            }

            // Rows and columns are removed from a copy, so the session cache stays whole for other
            // users of it.
            DataTable dt_kh = Cthuvien.se.b_dt_ma_kh.Copy();
            Cthuvien.bang.P_BO_HANG(ref dt_kh, "loai", "2");
            Cthuvien.bang.P_BO_HANG(ref dt_kh, "loai", "3");
            // Unit 210 keeps cmt long enough to build a combined key, so ma "KH01" with cmt "123"
            // becomes "KH01-123". The ma_kh column then suggests entries whose text contains what
            // is typed.
            if (_se.ma_dvi == "210")
            {
                Cthuvien.bang.P_BO_COT(ref dt_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau" });
                for (int i = 0; i < dt_kh.Rows.Count; i++)
                {
                    dt_kh.Rows[i]["ma"] = dt_kh.Rows[i]["ma"].ToString()+"-"+dt_kh.Rows[i]["cmt"].ToString(); ;
                }
                Cthuvien.bang.P_BO_COT(ref dt_kh, new string[] { "cmt" });
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;

            }
            else
            {
                // Other units drop cmt with the rest of the columns and keep ma unchanged.
                Cthuvien.bang.P_BO_COT(ref dt_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau" });

            }

           

            // Both customer dropdowns share the filtered copy.
            dr_kh_cu.DataSource = dt_kh;
            dr_kh.DataSource = dt_kh;

            dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 500;
          
            // dr_nvgn gets its own copy of the session b_dt_cbo table.
            DataTable dt_btp = Cthuvien.se.b_dt_cbo.Copy();
            
            dr_nvgn.DataSource = dt_btp;
         
            dr_nvgn.DisplayLayout.Bands[0].Columns[1].Width = 300;
            // Unit 380 relabels the "phong" grid column and ticks the phong box.
            if (_se.ma_dvi == "380")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Header.Caption = "N.nhận";
                phong.Checked = true;
            }
            // For units 640, 170 and 171, VAT is always ticked and cannot be changed.
            if (_se.ma_dvi == "640" | _se.ma_dvi == "170" | _se.ma_dvi == "171")
            {
                chk_vat.Enabled = false;
                chk_vat.Checked = true;
              
            }
            // Each branch here renames the two mau_in items for one unit without showing mau_in.
            // The block just below shows it for a listed set of units.
            if (_se.ma_dvi == "210")
            {
                mau_in.Items[0].DisplayText = "cpn";
                mau_in.Items[1].DisplayText = "chành";


            }
            if(_se.ma_dvi == "820")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
            }
            if (_se.ma_dvi == "540")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Invoice";
            }
            if (_se.ma_dvi == "500")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
            }
            if (_se.ma_dvi == "682")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Galaxy";
            }
            if (_se.ma_dvi == "560")
            {
                mau_in.Items[0].DisplayText = "Có KL";
                mau_in.Items[1].DisplayText = "Không KL";
            }
          
            if (_se.ma_dvi == "101" | _se.ma_dvi == "210" | _se.ma_dvi == "540" | _se.ma_dvi == "682" | _se.ma_dvi=="500" | _se.ma_dvi=="820" | _se.ma_dvi == "560")
            {
                mau_in.Visible = true;
                mau_in.SelectedIndex = 0;
            }

            // For units 180 to 184 the captions are set here. 185 is shown below but keeps
            // whatever captions were set before.
            if (_se.ma_dvi == "181" | _se.ma_dvi == "182" | _se.ma_dvi == "180" | _se.ma_dvi == "183" | _se.ma_dvi == "184")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "Norrodor";
            }

            if (_se.ma_dvi == "180" | _se.ma_dvi == "181" | _se.ma_dvi == "182" | _se.ma_dvi == "183" | _se.ma_dvi == "184" | _se.ma_dvi=="185")
            {
                mau_in.Visible = true;
                mau_in.SelectedIndex = 0;
            }

            // Units 300, 141, 142 and 780 set captions, visibility and selection together.
            if (_se.ma_dvi == "300")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A5";
                mau_in.Items[1].DisplayText = "A7";
                mau_in.SelectedIndex = 0;
            }

            if (_se.ma_dvi == "141")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "VP";
                mau_in.Items[1].DisplayText = "HNP";
                mau_in.SelectedIndex = 0;
            }

            if (_se.ma_dvi == "142")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "VP";
                mau_in.Items[1].DisplayText = "3T";
                mau_in.SelectedIndex = 0;
            }

            if (_se.ma_dvi == "780")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A5";
                mau_in.Items[1].DisplayText = "A4";
                mau_in.SelectedIndex = 0;
            }

            object[] _key = { "phieu_thu" };
            DataTable dt_mau_bill = new DataTable();
            dt_mau_bill = Cthuvien.dbsql.Fdt_LKE(_key, "CPN_LOAI_TIEU_DE");
            b_dt_in_bill = dt_mau_bill;
            // When the "phieu_thu" lookup returns more than one row, the items are rebuilt from
            // it, replacing any per-unit captions above. Keys are the row indexes "0", "1", and so
            // on. With one row or none, the per-unit captions stay, and b_dt_in_bill keeps the
            // table either way.
            if (dt_mau_bill.Rows.Count > 1)
            {
                mau_in.Visible = true;
                mau_in.Items.Clear();
                for (int i = 0; i < dt_mau_bill.Rows.Count; i++)
                {
                    mau_in.Items.Add(i.ToString(), dt_mau_bill.Rows[i]["ten"].ToString());
                }
                mau_in.SelectedIndex = 0;
            }

            if (_se.ma_dvi == "520")
            {
                // Without this FQL_HOI_Q permission, unit 520 cannot edit cuoc_chinh in the grid
                // or in its editor.
                if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Activation.Disabled;
                    cuoc_chinh.Enabled = false;
                }
            }

            if (_se.ma_dvi == "300")
            {
                // Without the same permission, unit 300 cannot change the entry date.
                if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    ngay_nh.Enabled = false;
                }
            }


            // The payment dropdown offers the codes T, C and P, with N added for units 150 and
            // 683. Each code is both the shown text and the value.
            DataTable dt_ttoan = new DataTable();
            dt_ttoan.Columns.Add("ma", typeof(string));
            dt_ttoan.Rows.Add();
            dt_ttoan.Rows.Add();
            dt_ttoan.Rows.Add();
            dt_ttoan.Rows[0][0] = "T";
            dt_ttoan.Rows[1][0] = "C";
            dt_ttoan.Rows[2][0] = "P";
            if (_se.ma_dvi == "150" || _se.ma_dvi == "683")
            {
                dt_ttoan.Rows.Add();
                dt_ttoan.Rows[3][0] = "N";
            }
            dr_ttoan.DataSource = dt_ttoan;
            dr_ttoan.DisplayMember = "ma";
            dr_ttoan.ValueMember = "ma";
            gr_lke.DisplayLayout.Override.TipStyleCell = TipStyle.Show;

            // The permission result is kept in b_xem_cuoc.
            b_xem_cuoc = Cthuvien.lenh.FQL_HOI_Q("CPN", "NTN","X");
            b_nhap_kh = Cthuvien.lenh.FQL_KTRA("nhap_kh");
            int so_ngay_ht = 0;
            // In the owner path ngay_nh is not set in this method, so this check uses whatever it
            // already holds.
            so_ngay_ht = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            // Dates before 20140915 turn customer entry off whatever the "nhap_kh" flag says.
            if (so_ngay_ht < 20140915)
                b_nhap_kh = "K";

            DataTable dt_lke_khach=Cthuvien.se.b_dt_ma_kh.Copy();
            // With customer entry on, ten_ctu lists customers from a fresh copy of the session
            // table. The ma_kh box is hidden and unticked, and the ma_kh grid column can be
            // activated but not edited.
            if (b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";
                Cthuvien.bang.P_BO_COT(ref dt_lke_khach, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "ten", "mat_khau" });
                Cthuvien.bang.P_DOI_VTRI(ref dt_lke_khach,"ma","ten_tat");
                ten_ctu.DataSource = dt_lke_khach;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.ActivateOnly;
            }


            // Unlike the customer cache, these two session tables are reloaded on every load. The
            // second one is keyed by the number made from the entry date.
            Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            int ma_ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            Cthuvien.se.b_dt_dv_gt = Cthuvien.dbsql.Fdt_LKE(new object[] { ma_ngay, 2 }, "BP_MA_KGIA_LKE");

            //// Các phần tính toán về chiều dài để phở lên trước khi vào form
                        
                        try
                        {
                            // Each editor is lined up with the left edge of its column's cell in
                            // the first grid row. That needs at least one row and a drawn cell,
                            // otherwise the exception is caught and the later moves in the same
                            // block are skipped.
                            Rectangle size_hu = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                            huyen.Left = size_hu.Left;
                            size_hu = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                            kluong.Left = size_hu.Left;
                            size_hu = gr_lke.Rows[0].Cells["vung_sau"].GetUIElement().Rect;
                            vung_sau.Left = size_hu.Left;
                            size_hu = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                            cod.Left = size_hu.Left;
                        }
                        catch { }

                        // Separate try blocks keep one missing column from stopping the alignment
                        // of the other groups.
                        try
                        {
                            Rectangle size_hu = gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement().Rect;
                            cuoc_chinh.Left = size_hu.Left;
                            size_hu = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                            cuoc_bs.Left = size_hu.Left;
                            size_hu = gr_lke.Rows[0].Cells["dthu"].GetUIElement().Rect;
                            dthu.Left = size_hu.Left;
                            size_hu = gr_lke.Rows[0].Cells["pt_tt"].GetUIElement().Rect;
                            pt_tt.Left = size_hu.Left;
                            size_hu = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                            ghi_chu.Left = size_hu.Left;
                        }
                        catch { }

                        try
                        {
                            Rectangle size_hu = gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement().Rect;
                            kluong_qd.Left = size_hu.Left;
                        }
                        catch { }

                        try
                        {
                            // Only unit 631 shows dchi, aligned with the ten_kh column. For the
                            // ADMIN user the computed position is also shown in a message box.
                            if (_se.ma_dvi == "631")
                            {
                                Rectangle size_hu = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect;
                               
                                dchi.Left = size_hu.Left ;
                                dchi.Visible = true;
                                if (_se.nsd == "ADMIN")
                                {
                                    MessageBox.Show(dchi.Left.ToString());
                                }

                            }
                        }
                        catch { }

                        try
                        {
                            // ng_nhan follows the same first-row alignment as the editors above.
                            Rectangle size_hu = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
                            ng_nhan.Left = size_hu.Left;
                        }
                        catch { }

                        try
                        {
                            // tinh is aligned last. A failure here only leaves tinh where it was.
                            Rectangle size_hu = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                            tinh.Left = size_hu.Left;
                        }
                        catch { }


           
        }

    }
}
