/*
 * Sets up the transaction entry form when it loads. It first sizes the form, fonts, the two grids
 * and the header controls to the primary screen, then places the header controls from those sizes.
 * Next it loads data by one of two paths: when opened from an owner form it loads that owner's
 * document and selects its row, and otherwise it fills today's date and time and lists by that
 * date. It then reads feature flags and rights through lenh to show, hide or relabel controls and
 * to set VAT, rate and weight values. After that it builds the dropdown tables from cached session
 * tables (se), with per-unit rules keyed on ktra.ma_dvi. Last, it lines editor controls up over
 * the matching columns of gr_lke's first row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Documents.Excel;

using Cthuvien;

using Newtonsoft.Json;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_900 : fnhap
    {

      
        /// <summary>
        /// Steps depend on earlier ones: header placement uses the grid sizes set above it, and
        /// every date-based check below needs ngay_nh, which is filled here or left as the owner
        /// path sets it.
        /// </summary>
        private void giao_dich_900_Load(object sender, EventArgs e)
        {
            so_in.SelectedIndex = 0;
          
            // The session info returned here supplies ma_dvi, kvuc and nsd, which drive most of
            // the per-unit branches below.
            se.se_nsd ktra = se.Fse_KTRA();
            int y = Screen.PrimaryScreen.Bounds.Height;
            int z = button2.Location.Y;
            int z1 = this.Height;
            int x = Screen.PrimaryScreen.Bounds.Width;
            int x1 = this.Width;
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {

                // zum is a horizontal-only factor of width*1360/1366/1364, e.g. 1366 px gives
                // about 0.997 and 1920 px gives about 1.40; the vertical factor passed to Scale
                // stays 1.
                float zum = (Screen.PrimaryScreen.Bounds.Width * float.Parse("1360")) / float.Parse("1366") / float.Parse("1364");
                float zum1 = (Screen.PrimaryScreen.Bounds.Height / float.Parse("650"));
                SizeF v = new SizeF(zum, 1);
                Scale(v);
                foreach (Control ctr in this.Controls)
                {
                    // Fonts are rebuilt as Times New Roman at the old point size times zum, e.g. 9
                    // pt becomes about 12.6 pt at 1920 px wide.
                    ctr.Font = new Font("Times New Roman", ctr.Font.SizeInPoints * zum);
                    if (ctr is GR_lke)
                    {
                        // Grid column widths are multiplied by zum and floored, e.g. a 100 px
                        // column becomes 140 px at 1920 px wide.
                        for (int k = 0; k < ((GR_lke)ctr).DisplayLayout.Bands[0].Columns.Count; k++)
                        {
                            ((GR_lke)ctr).DisplayLayout.Bands[0].Columns[k].Width = int.Parse((Math.Floor((((GR_lke)ctr).DisplayLayout.Bands[0].Columns[k].Width * zum))).ToString());
                        }
                    }
                    if (ctr is UltraGrid)
                    {
                        for (int kk = 0; kk < ((UltraGrid)ctr).DisplayLayout.Bands[0].Columns.Count; kk++)
                        {
                            ((UltraGrid)ctr).DisplayLayout.Bands[0].Columns[kk].Width = int.Parse((Math.Floor((((UltraGrid)ctr).DisplayLayout.Bands[0].Columns[kk].Width * zum))).ToString());
                        }
                    }
                }

            }
            else
            {

                // Below 1366 px the grids are resized only when gr_lke is wider than the screen
                // minus 20 px.
                float aw = ((float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString())) * float.Parse("1351")) / float.Parse("1366") / float.Parse("1364");
                float zum1 = ((float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString())) * float.Parse("8")) / float.Parse("10") / float.Parse("595");
                if (gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    // The factor makes gr_lke about 1142/1280 of the screen width, e.g. exactly
                    // 1142 px on a 1280 px screen; gr_ctu is scaled by the same factor so both
                    // keep their proportion.
                    aw = ((float.Parse("1142")) / (float.Parse("1280.000")) * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString())) / float.Parse(gr_lke.Width.ToString());
                    gr_lke.Width = int.Parse((Math.Floor(gr_lke.Width * aw)).ToString());
                    gr_ctu.Width = int.Parse((Math.Floor(gr_ctu.Width * aw)).ToString());
                }
            }

            // Sizes are read again because Scale and the width changes above have altered the
            // form.
            y = Screen.PrimaryScreen.Bounds.Height;
            z1 = this.Height;
            x = Screen.PrimaryScreen.Bounds.Width;
            x1 = this.Width;
            if (y < 800)
            {
                // Because z1 is the current height, the form ends up at screen height minus 105,
                // e.g. 663 px on a 768 px screen; taller screens use minus 95.
                Height = Height + (y - z1 - 105);
            }
            else
            {
                Height = Height + (y - z1 - 95);
            }

 
            // Each grid grows by screen height minus 95 minus the form height read before the
            // resize, so grids and form grow by the same amount on screens 800 px or taller.
            gr_lke.Height = gr_lke.Height + y - z1 - 95;

            gr_ctu.Height = gr_ctu.Height + y - z1 - 95;

            // panel1 sits 5 px under gr_lke, so it moves whenever the grid height changes.
            panel1.Top = gr_lke.Top + gr_lke.Height + 5;


            // Each width band leaves a different margin, e.g. a 1920 px screen gives a 1915 px
            // form; widths from 1900 to 1919 match none of these branches and keep the form width.
            if (x >= 1920)
            {
                this.Width = this.Width + (x - x1 - 5);
                gr_lke.Width += 18;
            }

            if (x < 1900 & x >= 1600)
            {
                this.Width = this.Width + (x - x1 - 10);

            }
            if (x >= 1360 & x < 1600)
            {
                this.Width = this.Width + (x - x1 - 15);

            }
            if (x < 1360 & x >= 1028)
            {
                this.Width = this.Width + (x - x1 - 45);

            }
            // The 1028 to 1359 px band also fixes gr_lke at 1180 px, replacing any width set
            // earlier.
            if (x < 1360 & x >= 1028)
            {
               
                gr_lke.Width = 1180;
            }

            if (x < 1028)
            {

                this.Width = this.Width + (x - x1 - 75);

            }         
            this.Top = 0;
            this.Left = 0;          
            // gr_ctu is placed 5 px right of gr_lke, and so_hieu is right-aligned to gr_ctu's
            // right edge with its label 35 px before it, so all three follow the final grid
            // widths.
            gr_ctu.Left = gr_lke.Left + gr_lke.Width + 5;
            so_hieu.Left = gr_ctu.Left + gr_ctu.Width - so_hieu.Width;
            ultraLabel3.Left = so_hieu.Left - 35;
            kenh.CHUAN_BI_SO_LIEU_SESSION();
            // A flag value of "C" turns a feature on here and in every later FQL_KTRA check.
            if (lenh.FQL_KTRA("ket_noi") == "C")
            {
                lbl_knoi.Visible = true;
                knoi.Visible = true;
            }
            if (this.Owner != null)
            {
                // The document number comes from the owner's control named "ret_so_ctu"; the owner
                // must have that control or the indexer gives nothing to read.
                string so = this.Owner.Controls["ret_so_ctu"].Text.ToString();
                object[] oarrPara ={ so };
                DataTable dt_b = dbsql.Fdt_LKE(oarrPara, "CPN_CTU_TEN");
                // Only the first row of the CPN_CTU_TEN result is used; an empty result throws
                // here and ends the load.
                b_so_id_ctu = dt_b.Rows[0]["so_id_ctu"].ToString();
                DataTable dt1 = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
               
               
                 ma_bcuoc.DataSource = dt1;
                ma_bcuoc.DisplayMember = "ten";
                ma_bcuoc.ValueMember = "ma";
                DataTable dt2 = dbsql.Fdt_LKE("BP_MA_KNOI");
                knoi.DataSource = dt2;
                knoi.DisplayMember = "ten";
                knoi.ValueMember = "ma";
                CHUYEN_HANG(b_so_id_ctu, "0");
                // Every row whose so_id equals the owner's number is activated in turn, so the
                // last match stays active; ExitEditMode leaves it selected without an open editor.
                for (int j = 0; j < gr_lke.Rows.Count; j++)
                {
                    if (gr_lke.Rows[j].Cells["so_id"].Value.ToString() == so)
                    {
                        gr_lke.Rows[j].Cells[1].Activate();
                        gr_lke.PerformAction(UltraGridAction.ExitEditMode);
                    }
                }
            }
            else
            {
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                gio_nh.Text = DateTime.Now.ToString("HH:mm");               
                int iso = 0;
                // The date was just written with slashes, so this branch normally runs; the else
                // branch reads ddMMyyyy text and builds yyyyMMdd digits from it.
                if (ngay_nh.Text.Contains("/"))
                {
                    iso = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                }
                else
                {
                    iso = int.Parse((ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2)));
                }

                object[] oarrPara3 ={ iso.ToString() };
                // Table 1 of the result fills ma_bcuoc; table 2 fills knoi inside a try, so a
                // result with no third table leaves knoi unbound without stopping the load.
                DataSet ds1 = dbsql.Fds_LKE(oarrPara3, "CPN_CTU_LKE");
                DataTable dt1 = ds1.Tables[1];

                ma_bcuoc.DataSource = dt1;

                ma_bcuoc.SelectedIndex = 0;
                try
                {
                    DataTable dt2 = ds1.Tables[2];
                    knoi.DataSource = dt2;

                    knoi.SelectedIndex = 0;
                }
                catch
                {

                }
                P_LKE();
            }
            if (lenh.FQL_KTRA("kieu_560") == "C")
            {
                b_kieu_cty = "560";
            }

            if (lenh.FQL_KTRA("kieu_141") == "C")
            {
                b_kieu_cty_moi = "141";
            }


            // kieu_195 is checked after kieu_141, so when both flags are "C" b_kieu_cty_moi ends
            // as "195".
            if (lenh.FQL_KTRA("kieu_195") == "C")
            {
                b_kieu_cty_moi = "195";
            }

            try
            {
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    lbl_gnhan.Visible = true;
                    nguoi_nhan.Visible = true;
                    DataTable dt2 = dbsql.Fdt_LKE("CPN_MA_NSD_XEM");
                    nguoi_nhan.DataSource = dt2;
                    nguoi_nhan.SelectedIndex = 0;
                }
            }
            catch { }
            // This must run before the khai_thac block, which chooses its layout from tn_qt's
            // visibility set here.
            b_cuoc_qt_vnd = lenh.FQL_KTRA("cuoc_qt_vnd");
            if (b_cuoc_qt_vnd == "C")
            {
                tn_qt.Visible = true;
                lbl_den.Visible = true;

            }
            try
            {
                if (lenh.FQL_KTRA("khai_thac") =="C")
                {
                    // The product is computed in integers before it becomes a float, e.g. 1366 px
                    // gives 10 and 1920 px gives 14.
                    float zum = ((Screen.PrimaryScreen.Bounds.Width) * 10) / 1366;
                    lbl_tp.Visible = false;
                    ma_bcuoc.Visible = false;
                    chk_dtac.Visible = false;
                    tui_so.Visible = false;
                    lbl_cso.Visible = false;
                    int j = int.Parse((Math.Floor(45 * zum)).ToString());
                    // With tn_qt hidden, each control is chained from the one before by its real
                    // width; with tn_qt shown, fixed offsets leave room for lbl_den and tn_qt.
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
                        tn_qt.Left = lbl_den.Left + 35;
                        lbl_nte.Left = tn_qt.Left + 55;
                        ma_nt.Left = lbl_nte.Left + 110;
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

            tinh_gui.Text = ktra.kvuc;


            // Only the value "K" hides the multi-print button; any other value leaves it as
            // designed.
            if (lenh.FQL_KTRA("thanh_toan") == "K") btn_in_nhieu.Visible = false;

            // The date rule sets 10 when the CNG_SO value of the entry date is below 20230700 and
            // 8 otherwise, but the next line replaces b_vat_dv, so only b_vat keeps that value.
            if (chuyen.CNG_SO(ngay_nh.Text) < 20230700) { b_vat = 10; b_vat_dv = 10; } else { b_vat = 8; b_vat_dv = 8; }
            b_vat_dv = lenh.FQL_HOI("vat_dv", "1", "", "", "");            
            b_tg = lenh.FQL_HOI("ty_gia", "1", "", "", "");
            b_kluong_kg = lenh.FQL_HOI("kluong_kg", "1", "", "", "").ToString();            
            b_dt_sp = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");

            // The customer table is cached in the session and fetched only while it has no rows;
            // the copy below lets this form drop columns without changing the cache.
            if (se.b_dt_ma_kh.Rows.Count < 1)
            { se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS"); }
            DataTable bpp = se.b_dt_ma_kh.Copy();
            // Rows are filtered on the loai column for the values "2" and "3" before the loai
            // column itself is dropped below.
            bang.P_BO_HANG(ref bpp, "loai", "2");
            bang.P_BO_HANG(ref bpp, "loai", "3");

            if (ktra.ma_dvi == "210" )
            {
                // Unit 210 keeps cmt long enough to append it to the code, e.g. ma "K01" with cmt
                // "123" becomes "K01-123", and then drops it.
                bang.P_BO_COT(ref bpp, new String[] { "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", 
                    "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                    "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau" });
                for (int j = 0; j < bpp.Rows.Count; j++)
                {
                    bpp.Rows[j]["ma"] = bpp.Rows[j]["ma"].ToString() + "-" + bpp.Rows[j]["cmt"].ToString();
                }
                bang.P_BO_COT(ref bpp, new String[] { "cmt" });

                // Contains filtering with SuggestAppend lets typing any part of the combined code
                // find a customer.
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode =AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else if (ktra.ma_dvi == "545" || ktra.ma_dvi == "546" || ktra.ma_dvi == "547")
            {
                // This list keeps dchi for units 545 to 547, because the loop below adds it to the
                // code.
                bang.P_BO_COT(ref bpp, new String[] { "ma_dvi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", 
                    "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                    "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau","bhoat_dong","nhom","phong","kt_truong" });     
                
            }
            else
            {
                bang.P_BO_COT(ref bpp, new String[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", 
                    "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                    "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong", "nhom", "phong", "kt_truong" });
                
            }
            if (ktra.ma_dvi == "156" | ktra.ma_dvi == "545" || ktra.ma_dvi == "546" || ktra.ma_dvi == "547")
            {
                for (int j = 0; j < bpp.Rows.Count; j++)
                {
                    // The code becomes ma, a dash, then ten and dchi joined by a space, e.g.
                    // "K01-<ten> <dchi>", so one search can match code, name or address.
                    bpp.Rows[j]["ma"] = bpp.Rows[j]["ma"].ToString() + "-" + bpp.Rows[j]["ten"].ToString() + " " + bpp.Rows[j]["dchi"].ToString();
                }
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }

            // One table backs both customer dropdowns, so a change to a row shows in both.
            dr_kh_cu.DataSource = bpp;
            dr_kh.DataSource = bpp;
            dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 500;

            DataTable dtii = se.b_dt_tinh.Copy();
            // The original ma column is dropped first, so renaming ma_tinh to ma does not clash
            // with it; dr_tinh then shows and returns the province code.
            bang.P_BO_COT(ref dtii, new String[] { "ma", "kvuc" });
            bang.P_DOI_VTRI(ref dtii, "ma_tinh", "ten");
            bang.P_DOI_TENCOL(ref dtii, "ma_tinh", "ma");
            dr_tinh.DisplayMember = "ma";
            dr_tinh.ValueMember = "ma";
            dr_tinh.DataSource = dtii;

            DataTable dtk = se.b_dt_cbo.Copy();            
            for (int j = 0; j < dtk.Rows.Count; j++)
            {
                // Staff codes get the name appended, e.g. "N01" with ten "X" becomes "N01-X".
                dtk.Rows[j]["ma"] = dtk.Rows[j]["ma"].ToString() + "-" + dtk.Rows[j]["ten"].ToString();
            }
            dr_nvgn.DataSource = dtk;
            dr_nvgn.DisplayLayout.Bands[0].Columns[1].Width = 300;

            if (ktra.ma_dvi == "380" )
            {
                // Unit 380 reuses the phong column with the caption "N.nhận" and starts with the
                // phong option checked.
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Header.Caption = "N.nhận";
                phong.Checked = true;
            }

            if (ktra.ma_dvi == "640" || ktra.ma_dvi == "170" || ktra.ma_dvi == "171" )
            {
                // For these units VAT is always applied, and the user cannot clear the check.
                chk_vat.Enabled = false; chk_vat.Checked = true;
            }

            // The mau_in labels are set per unit here, while visibility is set separately further
            // down; unit 185 is shown with its designer labels, and 101 likewise.
            if (ktra.ma_dvi == "210" )
            {
                mau_in.Items[0].DisplayText = "cpn";
                mau_in.Items[1].DisplayText = "chành";                
            }
            if (ktra.ma_dvi == "820" )
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
            }


            if (ktra.ma_dvi == "540") 
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Invoice";
            }

            if (ktra.ma_dvi == "500" ) 
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
            }

            if (ktra.ma_dvi == "682" ) 
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Galaxy";
            }
            if (ktra.ma_dvi == "560")
            {
                mau_in.Items[0].DisplayText = "Có KL";
                mau_in.Items[1].DisplayText = "Không KL";                
            }

            if (ktra.ma_dvi == "101" || ktra.ma_dvi == "210"  || ktra.ma_dvi == "540" || ktra.ma_dvi == "682" || ktra.ma_dvi == "500" || ktra.ma_dvi == "820" || ktra.ma_dvi == "560" )
            {
                mau_in.Visible = true;
                mau_in.SelectedIndex = 0;
            }
            if (ktra.ma_dvi == "181" || ktra.ma_dvi == "182" || ktra.ma_dvi == "180" || ktra.ma_dvi == "183" || ktra.ma_dvi == "184" )
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "Norrodor";
            }

            if (ktra.ma_dvi == "180" || ktra.ma_dvi == "181" || ktra.ma_dvi == "182" || ktra.ma_dvi == "183" || ktra.ma_dvi == "184" || ktra.ma_dvi == "185")
            {
                mau_in.Visible = true;
                mau_in.SelectedIndex = 0;
            }

            if (ktra.ma_dvi == "300") 
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A5";
                mau_in.Items[1].DisplayText = "A7";
                mau_in.SelectedIndex = 0;
            }

            if (ktra.ma_dvi == "141") 
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "VP";
                mau_in.Items[1].DisplayText = "HNP";
                mau_in.SelectedIndex = 0;
            }

            if (ktra.ma_dvi == "142") 
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "VP";
                mau_in.Items[1].DisplayText = "3T";
                mau_in.SelectedIndex = 0;
            }

            if (ktra.ma_dvi == "780")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A5";
                mau_in.Items[1].DisplayText = "A4";
                mau_in.SelectedIndex = 0;
            }
            object[] oarrPara5 ={ "phieu_thu" };
          
            DataTable dt3 = new DataTable();
            // When the phieu_thu lookup returns more than one row, mau_in is rebuilt from it with
            // keys "0", "1" and so on, replacing every label set above; b_dt_in_bill keeps the
            // same table.
            dt3 = dbsql.Fdt_LKE(oarrPara5, "CPN_LOAI_TIEU_DE");
            b_dt_in_bill = dt3;
            if (dt3.Rows.Count > 1)
            {
                mau_in.Visible = true; mau_in.Items.Clear();
                for (int j = 0; j < dt3.Rows.Count; j++)
                {
                    mau_in.Items.Add(j.ToString(), dt3.Rows[j]["ten"].ToString());
                }
                mau_in.SelectedIndex = 0;
            }


            if (ktra.ma_dvi == "520")
            {
                // Without the "C" answer for CPN/NBO/Q, unit 520 users cannot edit the main charge
                // in the grid or in its editor.
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    cuoc_chinh.Enabled = false;
                }
            }

            if (ktra.ma_dvi == "300") 
            {
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    // For unit 300 the same right decides whether the entry date can be changed.
                    ngay_nh.Enabled = false;
                }
            }

            // Payment codes T, C and P are always offered; units 150, 683 and 545 to 547 also get
            // N as a fourth row.
            DataTable dt22 = new DataTable();
            dt22.Columns.Add("ma", typeof(string));
            dt22.Rows.Add();
            dt22.Rows.Add();
            dt22.Rows.Add();
            dt22.Rows[0][0] = "T";
            dt22.Rows[1][0] = "C";
            dt22.Rows[2][0] = "P";

            if (ktra.ma_dvi == "150" || ktra.ma_dvi == "683" || ktra.ma_dvi == "545" || ktra.ma_dvi == "546" || ktra.ma_dvi == "547") 
            {
                dt22.Rows.Add();
                dt22.Rows[3][0] = "N";
            }
            dr_ttoan.DataSource = dt22;
            dr_ttoan.DisplayMember = "ma";
            dr_ttoan.ValueMember = "ma";

            gr_lke.DisplayLayout.Override.TipStyleCell = TipStyle.Show;
            b_xem_cuoc = lenh.FQL_HOI_Q("CPN","NTN", "X");
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");

            int ingay1 = 0;
            ingay1 = chuyen.CNG_SO(ngay_nh.Text);
            // Customer entry through ten_ctu is turned off for any entry date whose CNG_SO value
            // is below 20140915, whatever the flag says.
            if (ingay1 < 20140915) b_nhap_kh = "K";

            DataTable bp = se.b_dt_ma_kh.Copy();
            // In customer mode ten_ctu becomes a customer picker with ma moved next to ten_tat,
            // and the grid's ma_kh column becomes read-only.
            if (b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";
                bang.P_BO_COT(ref bp, new String[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", 
                    "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                    "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "ten" , "mat_khau"});
                bang.P_DOI_VTRI(ref bp, "ma", "ten_tat");
                ten_ctu.DataSource = bp;

                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            }

                        
            // These tables are stored on the session and are loaded after ngay_nh is set, since
            // the price list is fetched for that date.
            se.b_dt_dv = dbsql.Fdt_LKE(new Object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            int ingay = chuyen.CNG_SO(ngay_nh.Text);
            se.b_dt_dv_gt = dbsql.Fdt_LKE(new Object[] { ingay, 2 }, "BP_MA_KGIA_LKE");
                                 

          
                // Each editor is moved to the left edge of the same column in gr_lke's first row;
                // with no rows or an undrawn cell this throws, and the catch skips only that
                // block.
                try
                {
                    Rectangle n1 = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                    huyen.Left = n1.Left;
                    Rectangle n1a = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                    kluong.Left = n1a.Left;
                  
                }
                catch { }

                try
                {
                    Rectangle n3a = gr_lke.Rows[0].Cells["vung_sau"].GetUIElement().Rect;
                    vung_sau.Left = n3a.Left;
                }
                catch { }

                try
                {
                    Rectangle n3 = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                    cod.Left = n3.Left;
                }
                catch { }

                try
                {

                    // All five editors share one try, so a missing column stops the rest of this
                    // block while later blocks still run.
                    Rectangle n3e = gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement().Rect;
                    cuoc_chinh.Left = n3e.Left;
                    Rectangle n3b = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                    cuoc_bs.Left = n3b.Left;
                    Rectangle n3c = gr_lke.Rows[0].Cells["dthu"].GetUIElement().Rect;
                    dthu.Left = n3c.Left;
                    Rectangle n3d = gr_lke.Rows[0].Cells["pt_tt"].GetUIElement().Rect;
                    pt_tt.Left = n3d.Left;
                    Rectangle n3h = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                    ghi_chu.Left = n3h.Left;
                }
                catch { }

                try
                {
                 

                    Rectangle n3f6 = gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement().Rect;
                    kluong_qd.Left = n3f6.Left;
                }
                catch { }

                try
                {
                    // Unit 631 shows dchi over the ten_kh column; an ADMIN user also sees the
                    // computed left position in a message box.
                    if (ktra.ma_dvi == "631" )
                    {
                        Rectangle n3f6 = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect;
                        dchi.Left = n3f6.Left;
                        dchi.Visible = true;
                        if (ktra.nsd == "ADMIN")
                        {
                            MessageBox.Show(dchi.Left.ToString());
                        }
                    }
                }
                catch { }

                try
                {
                    Rectangle n3f = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
                    ng_nhan.Left = n3f.Left;
                }
                catch { }

                try
                {
                    Rectangle n3f1 = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                    tinh.Left = n3f1.Left;
                }
                catch { }

                try
                {

                    Rectangle n3f2 = gr_lke.Rows[0].Cells["dien_thoai"].GetUIElement().Rect;
                    dien_thoai.Left = n3f2.Left;
                }
                catch { }

                try
                {
                    // kluong is placed again on its own, so it is aligned even when the huyen
                    // block failed before reaching it.
                    Rectangle n3f1 = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                    kluong.Left = n3f1.Left;
                }
                catch { }


                // btnchon is placed 30 px left of gr_ctu, which relies on gr_ctu.Left having been
                // set after the grid widths were final.
                btnchon.Left = gr_ctu.Left - 30;
        }
    }
}
