/*
 * Prepares the form when it opens: it sizes the form and the grids gr_lke and gr_ctu to the
 * primary screen, then loads lookup lists and grid data, and last aligns the input controls above
 * gr_lke with that grid's columns. Data comes from one of two paths: the document number shown on
 * an owner form, or the list for today's date. After that, option flags from lenh.FQL_KTRA and the
 * unit code kt.ma_dvi turn controls on or off, set print template captions, and build the
 * customer, province, staff and payment-code lists. Session caches on se are read here and some
 * are refilled, and fields such as b_vat, b_tg and b_dt_in_bill are set for use elsewhere in the
 * form. The column alignment runs last because it reads row 0 of gr_lke, which exists only after
 * the data load.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using DevComponents.DotNetBar;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win;
using QuameFen;
using System.Security.Principal;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using System.Runtime.ExceptionServices;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dha : fnhap
    {
        private void giao_dich_Load(object sender, EventArgs e)
        {
            so_in.SelectedIndex = 0;
            // kt holds the session values used below: unit code ma_dvi, area kvuc and user nsd.
            se.se_nsd kt = se.Fse_KTRA();
            int mh = Screen.PrimaryScreen.Bounds.Height;
            int tnut = button2.Location.Y;
            int cao = Height;
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                // tlec is the horizontal scale factor. At 1920 px, 1920*1360/1366/1364 ≈ 1.401, so
                // a 100 px column becomes 140 px. At exactly 1366 px it is 1360/1364 ≈ 0.997, so a
                // 100 px column becomes 99 px.
                float tlec = (float)Screen.PrimaryScreen.Bounds.Width * float.Parse("1360") / float.Parse("1366")/float.Parse("1364");
                float tledung = (float)Screen.PrimaryScreen.Bounds.Height / float.Parse("650");
                SizeF size = new SizeF(tlec,1f);
                // Only the width is scaled, because the height factor passed to Scale is 1. The
                // loop below then scales each top-level control's font and each grid's column
                // widths by the same factor, flooring the results.
                Scale(size);
                foreach (System.Windows.Forms.Control ctr in Controls)
                {
                    ctr.Font = new System.Drawing.Font("Times New Roman", ctr.Font.SizeInPoints * tlec);
                    if (ctr is GR_lke)
                    {
                        for (int i = 0; i < (ctr as GR_lke).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (ctr as GR_lke).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor((double)((ctr as GR_lke).DisplayLayout.Bands[0].Columns[i].Width * tlec)).ToString());
                        }
                    }
                    if (ctr is UltraGrid)
                    {
                        for (int i = 0; i < (ctr as UltraGrid).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (ctr as UltraGrid).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor((double)((ctr as UltraGrid).DisplayLayout.Bands[0].Columns[i].Width * tlec)).ToString());
                        }
                    }
                }
            }
            else
            {
                // On screens narrower than 1366 px, tmoi is used only if gr_lke does not fit on
                // the screen with a 20 px margin.
                float tmoi = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351 / 1366 / 1364;
                float tbd_moi = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * 8 / 10 / 595;
                if (gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    // This factor makes gr_lke come out at 1142/1280 of the screen width. For
                    // example, with a 1280 px screen and a 1300 px grid, the factor is 1142/1300 ≈
                    // 0.878 and the grid becomes 1142 px. gr_ctu is shrunk by the same ratio.
                    tmoi = float.Parse("1142") / float.Parse("1280.000") * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());
                    gr_lke.Width = int.Parse(Math.Floor((double)(gr_lke.Width * tmoi)).ToString());
                    gr_ctu.Width = int.Parse(Math.Floor((double)(gr_ctu.Width * tmoi)).ToString());
                }
            }
            mh = Screen.PrimaryScreen.Bounds.Height;
            // cao is read again here because Scale may have changed Height.
            cao = Height;
            int rong = Screen.PrimaryScreen.Bounds.Width;
            int rong_f = Width;
            // The form's height becomes the screen height minus 105 below 800 px and minus 95
            // otherwise. For example, 768 → 663 and 1080 → 985.
            if (mh < 800)
            {
                Height = Height + (mh - cao - 105);
            }
            else
            {
                Height = Height + (mh - cao - 95);
            }
            // Both grids grow by the same amount as the form, measured from cao before the form
            // was resized, so the panel placed below gr_lke follows.
            gr_lke.Height += mh - cao - 95;
            gr_ctu.Height += mh - cao - 95;
            panel1.Top = gr_lke.Top + gr_lke.Height + 5;
            
            // The form's width is set to the screen width minus a margin that gets larger as the
            // screen gets narrower: 5, 10, 15, 45 or 75 px. A width from 1900 to 1919 matches none
            // of these ranges and keeps the current width.
            if (rong >= 1920)
            {
                Width = Width + (rong - rong_f-5);
                gr_lke.Width += 18;
            }
            if (rong < 1900 & rong >= 1600)
            {
                Width = Width + (rong - rong_f-10);
            }
            if (rong < 1600 & rong >= 1360)
            {
                Width = Width + (rong - rong_f-15);
            }
            if (rong < 1360 & rong >= 1028)
            {
                Width = Width + (rong - rong_f - 45);
            }
            if (rong < 1360 & rong >= 1028)
            {
                gr_lke.Width = 1180;
            }
            if (rong < 1028)
            {
                Width = Width + (rong - rong_f - 75);
            }
            Top = 0;
            Left = 0;
            // gr_ctu is placed 5 px to the right of gr_lke. so_hieu is aligned to the right edge
            // of gr_ctu, and its label sits 35 px to the left of it.
            gr_ctu.Left = gr_lke.Left + gr_lke.Width + 5;
            so_hieu.Left = gr_ctu.Left + gr_ctu.Width - so_hieu.Width;
            ultraLabel3.Left = so_hieu.Left - 35;
            kenh.CHUAN_BI_SO_LIEU_SESSION();
            // FQL_KTRA returns "C" when an option is switched on. That is how each flag in this
            // method is tested.
            if (lenh.FQL_KTRA("ket_noi") == "C")
            {
                lbl_knoi.Visible = true;
                knoi.Visible = true;
            }
            // With an owner form, the method opens the single document whose number is in the
            // owner's ret_so_ctu control. Rows[0] assumes that CPN_CTU_TEN returns at least one
            // row for that number.
            if (Owner != null)
            {
                string so_ctu = Owner.Controls["ret_so_ctu"].Text;
                DataTable xong;
                xong = dbsql.Fdt_LKE(new object[] { so_ctu }, "CPN_CTU_TEN");
                b_so_id_ctu = xong.Rows[0]["so_id_ctu"].ToString();
                DataTable bctuong = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                ma_bcuoc.DataSource = bctuong;
                ma_bcuoc.DisplayMember = "ten";
                ma_bcuoc.ValueMember = "ma";
                DataTable knoi_tuong = dbsql.Fdt_LKE("BP_MA_KNOI");
                knoi.DataSource = knoi_tuong;
                knoi.DisplayMember = "ten";
                knoi.ValueMember = "ma";
                // After CHUYEN_HANG loads the data, the grid row whose so_id matches the number
                // gets its second cell active in edit mode. The loop does not stop at the first
                // match, so if several rows match, the last one is left active.
                CHUYEN_HANG(b_so_id_ctu,"0");
                for (int i = 0; i < gr_lke.Rows.Count; i++)
                {
                    if (gr_lke.Rows[i].Cells["so_id"].Value.ToString() == so_ctu)
                    {
                        gr_lke.Rows[i].Cells[1].Activate();
                        gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                    }
                }
            }
            else
            {
                // Without an owner form, the method lists today's documents.
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                gio_nh.Text = DateTime.Now.ToString("HH:mm");
                int ngayso = 0;
                // A "/" in a custom date format is replaced by the culture's date separator, so
                // the text may lack "/". In that case the else branch reads day, month and year by
                // fixed positions and joins them as yyyyMMdd.
                if(ngay_nh.Text.Contains("/"))
                {
                    ngayso = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                }    
                else
                {
                    ngayso = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                }    
                
                // The data set from CPN_CTU_LKE feeds the lists: table 1 fills ma_bcuoc and table
                // 2 fills knoi. Table 2 is read inside the try, so if it is missing the knoi list
                // is simply left unset.
                DataSet dt_lke = dbsql.Fds_LKE(new object[] { ngayso.ToString() }, "CPN_CTU_LKE");
                DataTable dt_ma_bcuoc = dt_lke.Tables[1];
                ma_bcuoc.DataSource = dt_ma_bcuoc;
                ma_bcuoc.SelectedIndex = 0;
                try
                {
                    DataTable knoi_tuong = dt_lke.Tables[2];
                    knoi.DataSource = knoi_tuong;
                    knoi.SelectedIndex = 0;
                }
                catch
                {

                }
                P_LKE();
            }
            if (lenh.FQL_KTRA("kieu_560") == "C")
                b_kieu_cty = "560";
            if (lenh.FQL_KTRA("kieu_141") == "C")
                b_kieu_cty_moi = "141";
            // This check runs after the kieu_141 check, so when both flags are "C", b_kieu_cty_moi
            // ends up as "195".
            if (lenh.FQL_KTRA("kieu_195") == "C")
                b_kieu_cty_moi = "195";
            try
            {
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {

                    lbl_gnhan.Visible = true;
                    nguoi_nhan.Visible = true;
                    DataTable gnhan = dbsql.Fdt_LKE("CPN_MA_NSD_XEM");
                    nguoi_nhan.DataSource = gnhan;
                    nguoi_nhan.SelectedIndex = 0;

                }
            }
            catch
            { }
            b_cuoc_qt_vnd = lenh.FQL_KTRA("cuoc_qt_vnd");
            if (b_cuoc_qt_vnd == "C")
            {
                tn_qt.Visible = true;
                lbl_den.Visible = true;
            }
            try
            {
                // In khai_thac mode, five header controls are hidden and the remaining ones are
                // packed to the right of gio_nh. The spacing depends on whether tn_qt was made
                // visible above.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    float dv_rong = Screen.PrimaryScreen.Bounds.Width*10/1366;
                    lbl_tp.Visible = false;
                    ma_bcuoc.Visible = false;
                    chk_dtac.Visible = false;
                    tui_so.Visible = false;
                    lbl_cso.Visible = false;
                    int ds = int.Parse(Math.Floor((double)(45 * dv_rong)).ToString());
                    if (!tn_qt.Visible)
                    {
                        lbl_nte.Left = gio_nh.Left + gio_nh.Width + 20;
                        ma_nt.Left = lbl_nte.Left + lbl_nte.Width+5;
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
            catch
            {

            }
            try
            {
                if (lenh.FQL_KTRA("tu_dvi") == "C")
                {
                    tinh_gui.Visible = true;lbl20.Visible = true;
                }
            }
            catch
            { 
            }
            tinh_gui.Text = kt.kvuc;
            if(lenh.FQL_KTRA("thanh_toan")=="K")
            {
                btn_in_nhieu.Visible = false;
            } 
            // The date is compared as a number with 20230700. For example, 20230630 gets 10 and
            // 20230701 gets 8.
            if(chuyen.CNG_SO(ngay_nh.Text)<20230700)
            {
                b_vat = 10;b_vat_dv = 10;
            }
            else
            {
                b_vat = 8;b_vat_dv = 8;
            }    
            b_vat_dv = lenh.FQL_HOI("vat_dv", "1", "", "", "");
            b_tg = lenh.FQL_HOI("ty_gia", "1", "",  "", "");
            b_kluong_kg = lenh.FQL_HOI("kluong_kg", "1", "",  "", "").ToString();
            b_dt_sp = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            // The customer cache on se is filled only when it is empty. It is copied here so that
            // the edits below leave the shared table unchanged.
            if (se.b_dt_ma_kh.Rows.Count < 1) se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
            DataTable kh = se.b_dt_ma_kh.Copy();
            // P_BO_HANG is called on kh twice, with loai values 2 and 3.
            bang.P_BO_HANG(ref kh, "loai", "2");
            bang.P_BO_HANG(ref kh, "loai", "3");
            if (kt.ma_dvi == "210")
            {
                // For unit 210 the list passed to P_BO_COT leaves out cmt, because the loop below
                // appends cmt to each code as "ma-cmt". cmt is passed to P_BO_COT only after that
                // loop.
                bang.P_BO_COT(ref kh, "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau");
                for (int i = 0; i < kh.Rows.Count; i++)
                {
                    kh.Rows[i]["ma"] = kh.Rows[i]["ma"].ToString()+"-"+ kh.Rows[i]["cmt"].ToString();
                }
                bang.P_BO_COT(ref kh, "cmt");
                // With Contains filtering and SuggestAppend, typing any part of the combined code
                // text in the ma_kh column suggests matching customers.
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else if (kt.ma_dvi == "545" | kt.ma_dvi == "546" | kt.ma_dvi == "547")
            {
                // For units 545 to 547 the column list leaves out dchi, which the loop at 288
                // joins into the code.
                bang.P_BO_COT(ref kh, "ma_dvi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong", "nhom", "phong", "kt_truong" );
            }
            else
            {
                bang.P_BO_COT(ref kh, "ma_dvi", "dchi", "mst", "so_dt", "cmt","ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong", "nhom", "phong", "kt_truong");
            }
            if (kt.ma_dvi == "156" | kt.ma_dvi == "545" | kt.ma_dvi == "546" | kt.ma_dvi == "547")
            {
                for (int i = 0; i < kh.Rows.Count; i++)
                {
                    // Each code becomes "ma-ten dchi". For example, code K01, name An and address
                    // Hue becomes "K01-An Hue".
                    kh.Rows[i]["ma"] = kh.Rows[i]["ma"].ToString() + "-" + kh.Rows[i]["ten"].ToString() + " " + kh.Rows[i]["dchi"].ToString();
                }
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            // dr_kh_cu and dr_kh share the same table, so any later edit to kh shows in both.
            dr_kh_cu.DataSource = kh;
            dr_kh.DataSource = kh;
            dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 500;
            DataTable tinh = se.b_dt_tinh.Copy();
            // The call at 297 removes ma and kvuc before ma_tinh is renamed to ma. That order
            // avoids a clash with the existing ma column, so the DisplayMember and ValueMember
            // "ma" point to the province code.
            bang.P_BO_COT(ref tinh, "ma", "kvuc");
            bang.P_DOI_VTRI(ref tinh, "ma_tinh", "ten");
            bang.P_DOI_TENCOL(ref tinh, "ma_tinh", "ma");
            dr_tinh.DisplayMember = "ma";dr_tinh.ValueMember = "ma";
            dr_tinh.DataSource = tinh;
            DataTable nv = se.b_dt_cbo.Copy();
            for (int i = 0; i < nv.Rows.Count; i++)
            {
                // Staff codes become "ma-ten" in a copy of se.b_dt_cbo, so the cache itself keeps
                // its plain codes.
                nv.Rows[i]["ma"] = nv.Rows[i]["ma"].ToString() + "-" + nv.Rows[i]["ten"].ToString();
            }
            dr_nvgn.DataSource = nv;
            dr_nvgn.DisplayLayout.Bands[0].Columns[1].Width = 300;
            if(kt.ma_dvi=="380")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Header.Caption = "N.nhận";
                phong.Checked = true;
            }
            if(kt.ma_dvi=="640" | kt.ma_dvi == "170"|kt.ma_dvi == "171")
            {
                chk_vat.Enabled = false;
                chk_vat.Checked = true;
            }    
            // The units below relabel the two fixed print template items. For units 181 to 184,
            // mau_in is made visible at 358, where unit 185 is also made visible without changing
            // the captions.
            if(kt.ma_dvi=="210")
            {
                mau_in.Items[0].DisplayText = "cpn";
                mau_in.Items[1].DisplayText = "chành";
            }   
            if(kt.ma_dvi=="820")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
            }
            if(kt.ma_dvi == "540")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Invoice";
            }
            if (kt.ma_dvi == "500")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
            }
            if(kt.ma_dvi == "682")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Galaxy";
            }
            if(kt.ma_dvi=="560")
            {
                mau_in.Items[0].DisplayText = "Có KL";
                mau_in.Items[1].DisplayText = "Không KL";
            }    
            if(kt.ma_dvi=="101"|kt.ma_dvi=="210"|kt.ma_dvi=="540" | kt.ma_dvi == "682"|kt.ma_dvi=="500" | kt.ma_dvi == "820"|kt.ma_dvi=="560")
            {
                mau_in.Visible = true;mau_in.SelectedIndex = 0;
            }
            if(kt.ma_dvi=="181" | kt.ma_dvi == "182" | kt.ma_dvi == "180" | kt.ma_dvi == "183"|kt.ma_dvi == "184")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "Norrodor";
            }
            if(kt.ma_dvi == "180" | kt.ma_dvi == "181" | kt.ma_dvi == "182" | kt.ma_dvi == "183"| kt.ma_dvi == "184"|kt.ma_dvi=="185")
            {
                mau_in.Visible = true;mau_in.SelectedIndex = 0;
            }    
            if(kt.ma_dvi=="300")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A5";
                mau_in.Items[1].DisplayText = "A7";
                mau_in.SelectedIndex = 0;
            }    
            if(kt.ma_dvi=="141")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "VP";
                mau_in.Items[1].DisplayText = "HNP";
                mau_in.SelectedIndex = 0;
            } 
            if(kt.ma_dvi=="142")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "VP";
                mau_in.Items[1].DisplayText = "3T";
                mau_in.SelectedIndex = 0;
            }    
            if(kt.ma_dvi=="780")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A5";
                mau_in.Items[1].DisplayText = "A4";
                mau_in.SelectedIndex = 0;
            }    
            // check xem chọn kiểu in, hiển thị lên combo
            object[] dk = { "phieu_thu"};
            DataTable dt_in_bill = new DataTable();
            dt_in_bill = dbsql.Fdt_LKE(dk, "CPN_LOAI_TIEU_DE");
            b_dt_in_bill = dt_in_bill;
            // When CPN_LOAI_TIEU_DE returns more than one template for "phieu_thu", those rows
            // replace all the captions set above. They are keyed "0", "1" and so on in row order.
            // The table is kept in b_dt_in_bill.
            if (dt_in_bill.Rows.Count > 1)
            {
                mau_in.Visible = true;
                mau_in.Items.Clear();
                for (int i = 0; i < dt_in_bill.Rows.Count; i++)
                {
                    mau_in.Items.Add(i.ToString(), dt_in_bill.Rows[i]["ten"].ToString());
                }
                mau_in.SelectedIndex = 0;
            }
            if(kt.ma_dvi=="520")
            {
                // For units 520 and 300, users for whom FQL_HOI_Q("CPN","NBO","Q") is not "C" lose
                // editing: of the main charge for 520, and of the entry date for 300.
                if(lenh.FQL_HOI_Q("CPN", "NBO", "Q")!="C")
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Activation.Disabled;
                    cuoc_chinh.Enabled = false;
                }    
            }    
            if(kt.ma_dvi == "300")
            {
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    ngay_nh.Enabled = false;
                }
            }    
            // These are the payment codes for the dr_ttoan dropdown: T, C and P, plus N for units
            // 150, 683 and 545 to 547. Rows[3] is set only after the fourth row has been added.
            DataTable ma_ttoan = new DataTable();
            ma_ttoan.Columns.Add("ma", typeof(string));
            ma_ttoan.Rows.Add(); ma_ttoan.Rows.Add(); ma_ttoan.Rows.Add();
            ma_ttoan.Rows[0][0] = "T"; ma_ttoan.Rows[1][0] = "C"; ma_ttoan.Rows[2][0] = "P";
            if (kt.ma_dvi == "150"|kt.ma_dvi == "683" | kt.ma_dvi == "545" | kt.ma_dvi == "546" | kt.ma_dvi == "547")
            {
                ma_ttoan.Rows.Add();
                ma_ttoan.Rows[3][0] = "N";
            }    
            dr_ttoan.DataSource = ma_ttoan;
            dr_ttoan.DisplayMember = "ma";dr_ttoan.ValueMember = "ma";
            gr_lke.DisplayLayout.Override.TipStyleCell = TipStyle.Hide;
            b_xem_cuoc = lenh.FQL_HOI_Q("CPN", "NTN", "X");
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            int b_nhap_kh_den10_09_2014 = chuyen.CNG_SO(ngay_nh.Text);
            // Direct customer entry is forced off for dates before 20140915 in the same number
            // form, whatever the nhap_kh flag says.
            if (b_nhap_kh_den10_09_2014 < 20140915) b_nhap_kh = "K";
            DataTable ma_ct = se.b_dt_ma_kh.Copy();
            // When customer entry is on, ten_ctu lists customers with ma and ten_tat moved by
            // P_DOI_VTRI, and the ma_kh column in the grid becomes read-only.
            if (b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";
                bang.P_BO_COT(ref ma_ct,  "ma_dvi", "dchi" , "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "ten", "mat_khau");
                bang.P_DOI_VTRI(ref ma_ct, "ma", "ten_tat");
                ten_ctu.DataSource = ma_ct;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
            }
            se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 },"BP_MA_TSC_XEM_CTIET");
            int cungkho_ckct = chuyen.CNG_SO(ngay_nh.Text);
            // The price list on se is loaded for the entry date, passed as a number together with
            // 2.
            se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { cungkho_ckct, 2 }, "BP_MA_KGIA_LKE");
                try
                {
                    // Each control above gr_lke is lined up with the left edge of its column's
                    // cell in row 0. Each alignment has its own try, so an empty grid, a missing
                    // column or a cell with no UI element skips only that control.
                    Rectangle diem = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                    huyen.Left = diem.Left;
                    Rectangle diem2 = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                    kluong.Left = diem2.Left;
                }
                catch
                {

                }
                try
                {
                    Rectangle diem = gr_lke.Rows[0].Cells["vung_sau"].GetUIElement().Rect;
                    vung_sau.Left = diem.Left;

                }
                catch
                {

                }
                try
                {
                    Rectangle diem = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                    cod.Left = diem.Left;
                }
                catch
                {

                }
                try
                {
                    Rectangle diem = gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement().Rect;
                    cuoc_chinh.Left = diem.Left;
                    Rectangle diem1 = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                    cuoc_bs.Left = diem1.Left;
                    Rectangle diem2 = gr_lke.Rows[0].Cells["dthu"].GetUIElement().Rect;
                    dthu.Left = diem2.Left;
                    Rectangle diem3 = gr_lke.Rows[0].Cells["pt_tt"].GetUIElement().Rect;
                    pt_tt.Left = diem3.Left;
                    Rectangle diem4 = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                    ghi_chu.Left = diem4.Left;

                }
                catch
                {

                }
                try
                {
                    Rectangle diem = gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement().Rect;
                    kluong_qd.Left = diem.Left;
            }
                catch
                {

                }
                try
            {
                // Only for unit 631, dchi is lined up with the ten_kh column and shown. For the
                // ADMIN user, its Left value is also displayed in a message box.
                if(kt.ma_dvi=="631")
                {
                        Rectangle diem = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect;
                        dchi.Left = diem.Left;
                        dchi.Visible = true;
                        if(kt.nsd=="ADMIN")
                        {
                            MessageBox.Show(dchi.Left.ToString());
                        }   
                }
            }
                catch
                {

                }
                try
            {

                    Rectangle diem = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
                    ng_nhan.Left = diem.Left;
                }
                catch
                {

                }
                try
                {
                    Rectangle diem1 = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                    tinh.Left = diem1.Left;
            }
                catch
                {

                }
                try
                {
                    Rectangle diem2 = gr_lke.Rows[0].Cells["dien_thoai"].GetUIElement().Rect;
                    dien_thoai.Left = diem2.Left;
                }
                catch
                {

                }
                try
                {
                    Rectangle diem = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                    kluong.Left = diem.Left;
            }
            catch
            {

            }
            // btnchon is placed 30 px to the left of gr_ctu, using the Left value set at 109.
            btnchon.Left = gr_ctu.Left - 30;
            }
    }
}
