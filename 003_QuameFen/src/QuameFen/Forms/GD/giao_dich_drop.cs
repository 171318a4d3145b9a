/*
 * Sets up the shipment entry form in one Load handler that runs straight through. It first
 * rescales and repositions controls for the primary screen, then fills the shipment grid and its
 * lookup lists, then adjusts labels, visibility and defaults by branch code and permission flags.
 * Data arrives by one of two paths. When the form has an owner, the owner's "ret_so_ctu" control
 * names one shipment, whose document is loaded and whose grid row is put into edit mode; otherwise
 * today's date drives the listing. Session state in se supplies the branch code and a customer
 * table cached across openings, which is copied before filtering, and results are kept in fields
 * such as b_vat, b_tg, b_nhap_kh and b_kieu_cty.
 */
using System;
using System.Web;
using System.Linq;
using System.Data;
using System.Media;
using System.Windows.Forms;
using System.Drawing;
using System.Net.Mail;
using System.Net.Http;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Management;
using System.Drawing.Printing;
using System.Security.Cryptography;
using CrystalDecisions.CrystalReports.Engine;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabbedMdi;
using ClosedXML.Excel;
using Cthuvien;

namespace QuameFen.Forms.GD
{
public partial class giao_dich_drop : Cthuvien.fnhap
{
        /// <summary>
        /// Order matters here: screen sizing comes first, then data binding, and cells are aligned
        /// last, because that step reads on-screen rectangles of grid row 0 and needs both the
        /// final layout and loaded rows.
        /// </summary>
        private void giao_dich_Load(object sender, EventArgs e)

        {
            so_in.SelectedIndex = 0;

            // The session record supplies ma_dvi (branch code), kvuc and nsd, and every
            // branch-specific rule below tests ma_dvi.
            se.se_nsd se_par = se.Fse_KTRA();  

            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                // The horizontal factor is screen width × 1351 / 1366 / 1364, which gives about
                // 0.990 at 1366 px and about 1.392 at 1920 px.
                float iscale = Screen.PrimaryScreen.Bounds.Width * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364");
                float iscale1 = Screen.PrimaryScreen.Bounds.Height / float.Parse("595");
                // Only x is scaled; the height factor of 1 leaves vertical layout for the height
                // steps further down.
                SizeF Scale1 = new SizeF(iscale, 1);
                this.Scale(Scale1);
                foreach (Control control1 in this.Controls)
                {
                    // Only direct children of the form are visited, and each font is recreated in
                    // Times New Roman at size × factor, so a 9 pt font becomes about 12.5 pt at
                    // 1920 px.
                    control1.Font = new Font("Times New Roman", control1.Font.SizeInPoints * iscale);
                    if (control1 is GR_lke)
                    {
                        // Band 0 column widths are multiplied and floored, so a 100 px column at
                        // 1920 px becomes 139 px.
                        for (int i = 0; i < ((GR_lke)(control1 as GR_lke)).DisplayLayout.Bands[0].Columns.Count; i += 1)
                        {
                            ((GR_lke)(control1 as GR_lke)).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor((double)(((GR_lke)(control1 as GR_lke)).DisplayLayout.Bands[0].Columns[i].Width * iscale)).ToString());
                        }
                    }
                    if (control1 is UltraGrid)
                    {
                        for (int i = 0; i < ((UltraGrid)(control1 as UltraGrid)).DisplayLayout.Bands[0].Columns.Count; i += 1)
                        {
                            ((UltraGrid)(control1 as UltraGrid)).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor((double)(((UltraGrid)(control1 as UltraGrid)).DisplayLayout.Bands[0].Columns[i].Width * iscale)).ToString());
                        }
                    }
                }

                if (se_par.ma_dvi == "590" || se_par.ma_dvi == "591")                                                                           // 590 vay mượn 19 -> 20 cột ko resize
                {
                   
                }
                else
                    if (Screen.PrimaryScreen.Bounds.Width >= 1366)
                {
                    // The list grid grows one pixel per pixel of screen width above 1366, so at
                    // 1920 px it is 1785 wide and the side grid starts at 1787 with a fixed width
                    // of 120.
                    gr_lke.Width = 1231 + Screen.PrimaryScreen.Bounds.Width - 1366;
                    gr_ctu.Left = 1233 + Screen.PrimaryScreen.Bounds.Width - 1366;
                    gr_ctu.Width = 120;
                }
            }
            else
            {
                float iscale = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * float.Parse("1351") / float.Parse("1366") / float.Parse("1364");
                float iscale1 = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * float.Parse("8") / float.Parse("10") / float.Parse("646");

                // Below 1366 px wide, form sizing is handed to Cthuvien.form.P_KTHUOC with a 1364
                // × 646 reference size.
                Cthuvien.form.P_KTHUOC(this, 1364, 646);

                if (gr_lke.Width > (Screen.PrimaryScreen.Bounds.Width - 20))
                {
                    // The factor cancels the grid's own width, so the new width is simply
                    // floor(1142 / 1280 × screen width): 1142 at 1280 px and 913 at 1024 px.
                    iscale = float.Parse("1142") / float.Parse("1280.000") * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());
                    gr_lke.Width = int.Parse(Math.Floor((double)(gr_lke.Width * iscale)).ToString());
                    gr_ctu.Left = gr_lke.Width + 5;
                }
            }

            // The original form height is captured before any change, and both height steps below
            // measure from it.
            int ChieuCaoKhDung = Screen.PrimaryScreen.Bounds.Height;
            int ButtonTop = button2.Location.Y;
            int ChieuCaoFormHienThoiBandau = this.Height;

            int ChieuRongKhDungBandau = Screen.PrimaryScreen.Bounds.Width;
            int ChieuRongFormBanDau = this.Width;

            // On screens under 800 px tall the form becomes screen height minus 105, for example
            // 663 at 768 px.
            if (ChieuCaoKhDung < 800)
            {
                this.Height = this.Height + (ChieuCaoKhDung - ChieuCaoFormHienThoiBandau - 105);
            }

            // Both grids change by screen height − original form height − 95, which shrinks them
            // when the form started taller than that. At 1080 px with a 700 px form they grow by
            // 285 px.
            gr_lke.Height += (ChieuCaoKhDung - ChieuCaoFormHienThoiBandau - 95);
            gr_ctu.Height += (ChieuCaoKhDung - ChieuCaoFormHienThoiBandau - 95);

            // The panel is re-anchored 5 px under the list grid so it follows the height change.
            panel1.Top = gr_lke.Top + gr_lke.Height + 5;

            // Form width becomes screen width minus a margin chosen by band: 5 from 1920, 10 for
            // 1600–1899, 15 for 1360–1599, 45 for 1028–1359 and 75 below 1028. Widths from 1900 to
            // 1919 match no band and keep the current width.
            if (ChieuRongKhDungBandau >= 1920)
            {
                this.Width = this.Width + (ChieuRongKhDungBandau - ChieuRongFormBanDau - 5);          //5 điều chỉnh cho phù hợp
            }

            if (ChieuRongKhDungBandau < 1900 & ChieuRongKhDungBandau >= 1600)
            {
                this.Width = this.Width + (ChieuRongKhDungBandau - ChieuRongFormBanDau - 10);
            }

            if (ChieuRongKhDungBandau >= 1360 & ChieuRongKhDungBandau < 1600)
            {
                this.Width = this.Width + (ChieuRongKhDungBandau - ChieuRongFormBanDau - 15);
            }

            if (ChieuRongKhDungBandau < 1360 & ChieuRongKhDungBandau >= 1028)
            {
                this.Width = this.Width + (ChieuRongKhDungBandau - ChieuRongFormBanDau - 45);
            }

            if (ChieuRongKhDungBandau < 1028)
            {
                this.Width = this.Width + (ChieuRongKhDungBandau - ChieuRongFormBanDau - 75);
            }

            this.Top = 0;
            this.Left = 0;

            // The side grid is placed again from the final list grid width, overriding the earlier
            // positions, and so_hieu is right-aligned to the side grid's right edge.
            gr_ctu.Left = gr_lke.Left + gr_lke.Width + 10;
            so_hieu.Left = gr_ctu.Left + gr_ctu.Width - so_hieu.Width;
            // The label offset is set again to 30 px later in this handler.
            ultraLabel3.Left = so_hieu.Left - 35;
                        
            kenh.CHUAN_BI_SO_LIEU_SESSION();
            // Flags from lenh.FQL_KTRA turn a feature on when they return "C"; "K" turns one off,
            // as with thanh_toan below.
            if (lenh.FQL_KTRA("ket_noi") == "C")
            {
                lbl_knoi.Visible = true;
                knoi.Visible = true;
            }
          

            // Owner path: the form opens on one existing shipment chosen by the calling form.
            if (this.Owner != null)
            {
                // The owner must have a direct child control keyed "ret_so_ctu" whose text is the
                // shipment id.
                string v_so_id = this.Owner.Controls["ret_so_ctu"].Text;

                object[] initParam = { v_so_id };
                DataTable dt = dbsql.Fdt_LKE(initParam, "CPN_CTU_TEN");
                // Row 0 is read without a check, so the lookup must return at least one row; its
                // so_id_ctu is kept in b_so_id_ctu.
                b_so_id_ctu = dt.Rows[0]["so_id_ctu"].ToString();

                DataTable dt_bchuan_dtuong = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                // In this path the tariff and connection combos get their own lookups, with ten
                // shown and ma stored.
                ma_bcuoc.DataSource = dt_bchuan_dtuong;
                ma_bcuoc.DisplayMember = "ten";
                ma_bcuoc.ValueMember = "ma";

                DataTable knoi_dt = dbsql.Fdt_LKE("BP_MA_KNOI");
                knoi.DataSource = knoi_dt;
                knoi.DisplayMember = "ten";
                knoi.ValueMember = "ma";

                // CHUYEN_HANG is called with the document id and "0", and the loop below then
                // searches gr_lke's rows.
                CHUYEN_HANG(b_so_id_ctu, "0");
                for (int i = 0; i < gr_lke.Rows.Count; i++)
                {
                    // Every row whose so_id matches activates cell 1 and enters edit mode, so with
                    // several matches the last one stays active.
                    if (gr_lke.Rows[i].Cells["so_id"].Value.ToString() == v_so_id)
                    {
                        gr_lke.Rows[i].Cells[1].Activate();
                        gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                    }
                }
            }
            else
            {
                // Date path: the form opens on today's shipments, with the entry date and time set
                // to now.
                ngay_nh.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
                gio_nh.Text = System.DateTime.Now.ToString("HH:mm");
                int cn_so = 0;
                if (ngay_nh.Text.Contains("/")){                    
                    // The slash branch is the one taken here because the date was just written
                    // with slashes. The other branch reads ddMMyyyy digits: "15092014" gives
                    // "2014" + "09" + "15" = 20140915.
                    cn_so = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                }
                else
                    cn_so = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));

                object[] initParam = { cn_so.ToString() };
                // One call returns several tables: table 1 feeds the tariff combo and table 2 the
                // connection combo.
                DataSet ds = dbsql.Fds_LKE(initParam, "CPN_CTU_LKE");
                DataTable dt = ds.Tables[1];
                ma_bcuoc.DataSource = dt;
                ma_bcuoc.SelectedIndex = 0;

                // If table 2 is absent, the exception is swallowed and knoi stays unbound.
                try
                {
                    DataTable dt2 = ds.Tables[2];
                    knoi.DataSource = dt2;
                    knoi.SelectedIndex = 0;
                }
                catch{}

                P_LKE();
            }

            // The flag is also kept in b_cuoc_qt_vnd beyond this handler.
            b_cuoc_qt_vnd = lenh.FQL_KTRA("cuoc_qt_vnd");
            if (b_cuoc_qt_vnd == "C")
            {
                tn_qt.Visible = true;
                lbl_den.Visible = true;
            }

            // Branch 190 hides VAT and currency and fixes the currency to VND, which later decides
            // where lbl_ct is placed.
            if (se_par.ma_dvi == "190")
            {
                chk_vat.Checked = false; chk_vat.Visible = false;
                lbl_nte.Visible = false;
                ma_nt.Text = "VND"; ma_nt.Visible = false;
            }
            ultraLabel3.Left = so_hieu.Left - 30;

            try
            {
                // The khai_thac flag hides the tariff, partner and bag controls and re-chains the
                // remaining header controls left to right with fixed gaps.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    // The division runs in integer arithmetic before the float conversion. At 1920
                    // px, 19200 / 1366 gives 14, so chieu_rong becomes floor(45 × 14) = 630, plus
                    // 100 when tn_qt is hidden.
                    float yscale = Screen.PrimaryScreen.Bounds.Width * 10 / 1366;
                    lbl_tp.Visible = false;
                    ma_bcuoc.Visible = false;
                    chk_dtac.Visible = false;
                    tui_so.Visible = false;
                    lbl_cso.Visible = false;

                    int chieu_rong = int.Parse(Math.Floor(45f * yscale).ToString());
                    if (!tn_qt.Visible)
                    {
                        chieu_rong += 100;
                    }

                    lbl_den.Left = gio_nh.Left + 45;
                    tn_qt.Left = lbl_den.Left + 30;
                    lbl_nte.Left = tn_qt.Left + 45;
                    ma_nt.Left = lbl_nte.Left + 110;
                    chk_vat.Left = ma_nt.Left + 45;

                    // When VAT and currency are both hidden, as set for branch 190, lbl_ct moves
                    // up next to the time field; otherwise it follows the VAT box.
                    if (!chk_vat.Visible & !ma_nt.Visible)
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
                if (lenh.FQL_KTRA("tu_dvi") == "C")
                {
                    tinh_gui.Visible = true;
                    lbl20.Visible = true;
                }
            }
            catch { }
            // The sending region is filled from the session even when the field stays hidden.
            tinh_gui.Text = se_par.kvuc;
            if (lenh.FQL_KTRA("thanh_toan") == "K")
            {
                btn_in_nhieu.Visible = false;
            }

            // VAT, service VAT and exchange rate are read once at load into fields.
            b_vat = lenh.FQL_HOI("vat", "1", "", "", "");
            b_vat_dv = lenh.FQL_HOI("vat_dv", "1", "", "", "");
            b_tg = lenh.FQL_HOI("ty_gia", "1", "", "", "");

            //cac combo
            DataTable b_dt_tinh = dbsql.Fdt_LKE("CPN_NUOC_LKE");

            bang.P_DOI_VTRI(ref b_dt_tinh, "ma", "ten");
            // dr_tinh and dr_den are bound to the same DataTable instance, so any change to its
            // rows shows in both dropdowns.
            dr_tinh.DataSource = b_dt_tinh;
            dr_tinh.DisplayMember = "ten";
            dr_tinh.ValueMember = "ma";

            dr_den.DataSource = b_dt_tinh;

            //phan nhom hang
            b_dt_sp = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");

            // The customer table lives on se, is loaded only when empty and is reused by later
            // openings.
            if (se.b_dt_ma_kh.Rows.Count < 1)
            {
                se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
            }

            DataTable bs_cbo = se.b_dt_ma_kh.Copy();                                                                                   // LỌC KHÁCH HÀNG KÊNH KV/WE
            // Rows with loai 2 and 3 are removed from the copy only.
            bang.P_BO_HANG(ref bs_cbo, "loai", "2");
            bang.P_BO_HANG(ref bs_cbo, "loai", "3");
            // The customer dropdown takes one of three shapes. Branch 210 joins cmt into ma,
            // branch 190 replaces ma with ten_tat, and all others drop the extra columns, cmt and
            // ten_tat included.
            if (se_par.ma_dvi == "210")
            {
                bang.P_BO_COT(ref bs_cbo, new string[] 
                {
                    "ma_dvi"
                    , "dchi"
                    , "mst"
                    , "so_dt"
                    , "ma_nh"
                    , "tk_nh"
                    , "ck"
                    , "ma_ct"
                    , "hoahong"
                    , "ten_npt"
                    , "bang_cuoc"
                    , "mabc"
                    , "giaonhan"
                    , "loai"
                    , "nnhan_hcm"
                    , "dchi_hcm"
                    , "dthoai_hcm"
                    , "nnhan_dng"
                    , "dchi_dng"
                    , "dthoai_dng"
                    , "lien_he"
                    , "kvuc"
                    , "ten_e"
                    , "ten_tat"
                    , "cong_no"
                    , "dchi_lh"
                    , "di_dong"
                    , "dien_thoai"
                    , "email"
                    , "mat_khau"
                    , "bhoat_dong"
                });

                for (int i = 0; i < bs_cbo.Rows.Count; i++)
                {
                    // For example, ma "KH01" with cmt "123" becomes "KH01-123", and with Contains
                    // filtering typed text can match either part.
                    bs_cbo.Rows[i]["ma"] = bs_cbo.Rows[i]["ma"].ToString() + "-" + bs_cbo.Rows[i]["cmt"].ToString();
                }

                bang.P_BO_COT(ref bs_cbo, new string[] { "cmt" });

                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else if(se_par.ma_dvi == "190")
            {
                bang.P_BO_COT(ref bs_cbo, new string[]
                {
                    "ma_dvi"
                    , "dchi"
                    , "mst"
                    , "so_dt"
                    , "ma_nh"
                    , "tk_nh"
                    , "ck"
                    , "ma_ct"
                    , "hoahong"
                    , "ten_npt"
                    , "bang_cuoc"
                    , "mabc"
                    , "giaonhan"
                    , "loai"
                    , "nnhan_hcm"
                    , "dchi_hcm"
                    , "dthoai_hcm"
                    , "nnhan_dng"
                    , "dchi_dng"
                    , "dthoai_dng"
                    , "lien_he"
                    , "kvuc"
                    , "ten_e"
                    , "cong_no"
                    , "dchi_lh"
                    , "di_dong"
                    , "dien_thoai"
                    , "email"
                    , "mat_khau"
                    , "bhoat_dong"
                    , "cmt"
                    , "mo_ta"
                });

                for (int i = 0; i < bs_cbo.Rows.Count; i++)
                {
                    // ma is overwritten with ten_tat, so the grid's ma_kh column stores and
                    // suggests the short name.
                    bs_cbo.Rows[i]["ma"] = bs_cbo.Rows[i]["ten_tat"].ToString();
                }

                bang.P_BO_COT(ref bs_cbo, new string[] { "ten_tat" });

                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else
            {
                bang.P_BO_COT(ref bs_cbo, new string[] 
                {
                    "ma_dvi"
                    , "dchi"
                    , "mst"
                    , "so_dt"
                    , "cmt"
                    , "ma_nh"
                    , "tk_nh"
                    , "ck"
                    , "ma_ct"
                    , "hoahong"
                    , "ten_npt"
                    , "bang_cuoc"
                    , "mabc"
                    , "giaonhan"
                    , "loai"
                    , "nnhan_hcm"
                    , "dchi_hcm"
                    , "dthoai_hcm"
                    , "nnhan_dng"
                    , "dchi_dng"
                    , "dthoai_dng"
                    , "lien_he"
                    , "kvuc"
                    , "ten_e"
                    , "ten_tat"
                    , "cong_no"
                    , "dchi_lh"
                    , "di_dong"
                    , "dien_thoai"
                    , "email"
                    , "mat_khau"
                    , "bhoat_dong"
                });
            }
            //khách hàng
            dr_kh_cu.DataSource = bs_cbo;
            // Both customer dropdowns share the filtered copy; column 1 is widened to 300 px.
            dr_kh.DataSource = bs_cbo;
            dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 300;
            

            //nhóm đánh giá
            DataTable bs_cbo2 = se.b_dt_cbo.Copy();
            // The rating dropdown uses a copy of se.b_dt_cbo without its ten column.
            bang.P_BO_COT(ref bs_cbo2, new string[] { "ten" });
            dr_cbo.DataSource = bs_cbo2;

            //chỉnh thông tin hiển thị UI đặc biệt
            if (se_par.ma_dvi == "380")
            {
                // Branch 380 retitles the phong column and checks the phong option.
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Header.Caption = "N.nhận";
                phong.Checked = true;
            }

            if (se_par.ma_dvi == "640" || se_par.ma_dvi == "170"||se_par.ma_dvi=="171")
            {
                // For these three branches VAT is forced on and cannot be unchecked.
                chk_vat.Enabled = false;
                chk_vat.Checked = true;
            }

            if (se_par.ma_dvi == "210")
            {
                // Print-template captions are relabelled per branch on the existing items; only
                // branch 500 adds a fourth item, with value "3".
                mau_in.Items[0].DisplayText = "cpn";
                mau_in.Items[1].DisplayText = "chành";
            }

            if (se_par.ma_dvi == "540")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Invoice";
            }

            if (se_par.ma_dvi == "500")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
                mau_in.Items[2].DisplayText = "A4-KL";
                mau_in.Items.Add("3", "In Cuoc");
            }
            if (se_par.ma_dvi == "650")
            {
                mau_in.Visible = true;
                mau_in.SelectedIndex = 0;
                mau_in.Items[0].DisplayText = "A4-1 bill";
                mau_in.Items[1].DisplayText = "A4-2 bill";
            }
            if (se_par.ma_dvi == "682")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Galaxy";
            }

            // For 220 this block shows the selector and the block below then relabels it; 650 and
            // 300 make it visible themselves.
            if (se_par.ma_dvi == "101" || se_par.ma_dvi == "210" || se_par.ma_dvi == "540" || se_par.ma_dvi=="682" || se_par.ma_dvi=="500"|| se_par.ma_dvi == "220")
            {
                mau_in.Visible = true;
                mau_in.SelectedIndex = 0;
            }
            if (se_par.ma_dvi == "300")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A5";
                mau_in.Items[1].DisplayText = "A7";
                mau_in.SelectedIndex = 0;
            }

            if (se_par.ma_dvi == "631")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "Giao hàng";
                mau_in.Items[2].DisplayText = "Giao hàng 2";
                mau_in.SelectedIndex = 0;
            }

            if (se_par.ma_dvi == "220")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "Bill đủ";
                mau_in.Items[1].DisplayText = "Bill trắng";
                mau_in.SelectedIndex = 0;
            }

            if (se_par.ma_dvi == "300")
            {
                // For branch 300 the entry date is locked unless the permission query returns "C".
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    ngay_nh.Enabled = false;
                }
            }

            //PTHU
            DataTable temp = new DataTable();
            // The payment-type list is built locally: T, C and P for all branches, plus N for the
            // listed ones. Rows[3] exists only because the row is added just before it.
            temp.Columns.Add("ma", typeof(string));
            temp.Rows.Add(); temp.Rows.Add(); temp.Rows.Add();
            temp.Rows[0][0] = "T";
            temp.Rows[1][0] = "C";
            temp.Rows[2][0] = "P";
            if (se_par.ma_dvi == "150" || se_par.ma_dvi == "683" || se_par.ma_dvi == "640"|| se_par.ma_dvi == "641" || se_par.ma_dvi == "642")
            {
                temp.Rows.Add();
                temp.Rows[3][0] = "N";
            }
            dr_ttoan.DataSource = temp;
            dr_ttoan.DisplayMember = "ma";
            dr_ttoan.ValueMember = "ma";


            gr_lke.DisplayLayout.Override.TipStyleCell = TipStyle.Hide;

            //chi hien thi cuoc ma co quyen
            //can nhap
            b_xem_cuoc = lenh.FQL_HOI_Q("CPN", "NTN", "X");
            // b_xem_cuoc holds the permission to see charges, and b_nhap_kh decides whether
            // customers are entered directly.
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");

            int cn_x1 = chuyen.CNG_SO(ngay_nh.Text);
            // Dates before 20140915 turn direct customer entry off; 14/09/2014 gives 20140914 and
            // therefore "K".
            if (cn_x1 < 20140915) b_nhap_kh = "K";

            #region Nhapkhachhang truc tiep
            DataTable bs_cbo_kh = se.b_dt_ma_kh.Copy();
            // With direct entry on, customers are chosen through ten_ctu from a reduced copy of
            // the cached table.
            if (b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";
                bang.P_BO_COT(ref bs_cbo_kh, new string[] 
                {
                    "ma_dvi"
                    , "dchi"
                    , "mst"
                    , "so_dt"
                    , "cmt"
                    , "ma_nh"
                    , "tk_nh"
                    , "ck"
                    , "ma_ct"
                    , "hoahong"
                    , "ten_npt"
                    , "bang_cuoc"
                    , "mabc"
                    , "giaonhan"
                    , "loai"
                    , "nnhan_hcm"
                    , "dchi_hcm"
                    , "dthoai_hcm"
                    , "nnhan_dng"
                    , "dchi_dng"
                    , "dthoai_dng"
                    , "lien_he"
                    , "kvuc"
                    , "ten_e"
                    , "cong_no"
                    , "dchi_lh"
                    , "ten"
                    , "mat_khau"
                });

                bang.P_DOI_VTRI(ref bs_cbo_kh, "ma", "ten_tat");
                ten_ctu.DataSource = bs_cbo_kh;

                // The per-row customer code is then hidden, unchecked and made read-only in the
                // grid.
                ma_kh.Visible = false; ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
            }
            #endregion

            // Both tables are stored on se, the second keyed by the same date number as at 549.
            se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");

            int can_cn_x1 = chuyen.CNG_SO(ngay_nh.Text);
            se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { can_cn_x1, 2 }, "BP_MA_KGIA_LKE");
            
            // Header controls are aligned over their grid columns using the on-screen cell
            // rectangles of row 0. An empty grid or a cell without a UI element throws, and the
            // catch leaves positions unchanged; since each group shares one try, a failure skips
            // the rest of that group.
            try
            {
                Rectangle r1 = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                huyen.Left = r1.Left;

                Rectangle r2 = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong.Left = r2.Left;

                Rectangle r3 = gr_lke.Rows[0].Cells["vung_sau"].GetUIElement().Rect;
                vung_sau.Left = r3.Left;

                Rectangle r4 = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                cod.Left = r4.Left;
            }
            catch { }

            try
            {
                Rectangle r1 = gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement().Rect;
                cuoc_chinh.Left = r1.Left;

                Rectangle r2 = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                cuoc_bs.Left = r2.Left;

                Rectangle r3 = gr_lke.Rows[0].Cells["dthu"].GetUIElement().Rect;
                dthu.Left = r3.Left;

                Rectangle r4 = gr_lke.Rows[0].Cells["pt_tt"].GetUIElement().Rect;
                pt_tt.Left = r4.Left;

                Rectangle r5 = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                ghi_chu.Left = r5.Left;
            }
            catch { }

            try
            {
                Rectangle r1 = gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement().Rect;
                kluong_qd.Left = r1.Left;
            }
            catch { }

            try
            {
                Rectangle r1 = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                tinh.Left = r1.Left;
            }
            catch { }

            try
            {
                // Branch 631 also aligns and shows the address field over ten_kh, and an ADMIN
                // user sees its left position.
                if (se_par.ma_dvi == "631")
                {
                    Rectangle r1 = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect;
                    dchi.Left = r1.Left;
                    dchi.Visible = true;
                    if (se_par.nsd == "ADMIN")
                    {
                        MessageBox.Show(dchi.Left.ToString());
                    }
                    
                }

            }
            catch { }

            try
            {
                Rectangle r1 = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
                ng_nhan.Left = r1.Left;
            }
            catch { }


            // Listed branches get company type "740"; others keep whatever b_kieu_cty already
            // held.
            if (se_par.ma_dvi == "740" || se_par.ma_dvi == "741" || se_par.ma_dvi == "743" || se_par.ma_dvi == "210" || se_par.ma_dvi == "631" | se_par.ma_dvi == "730" || se_par.ma_dvi == "760" || se_par.ma_dvi == "170" || se_par.ma_dvi == "171" || se_par.ma_dvi == "172" || se_par.ma_dvi == "680" || se_par.ma_dvi == "681" || se_par.ma_dvi == "682" || se_par.ma_dvi == "683" || se_par.ma_dvi == "685" || se_par.ma_dvi == "685" || se_par.ma_dvi == "686" || se_par.ma_dvi == "687" || se_par.ma_dvi == "688" || se_par.ma_dvi == "689" || se_par.ma_dvi == "690" || se_par.ma_dvi == "691" || se_par.ma_dvi == "180" || se_par.ma_dvi == "181" || se_par.ma_dvi == "182" || se_par.ma_dvi == "183" || se_par.ma_dvi == "184" || se_par.ma_dvi == "110" || se_par.ma_dvi == "120" || se_par.ma_dvi == "141" || se_par.ma_dvi == "144" || se_par.ma_dvi == "280" || se_par.ma_dvi == "260" || se_par.ma_dvi == "261" || se_par.ma_dvi == "262" || se_par.ma_dvi == "300" || se_par.ma_dvi == "310" || se_par.ma_dvi == "320" || se_par.ma_dvi == "330" || se_par.ma_dvi == "350" || se_par.ma_dvi == "351" || se_par.ma_dvi == "620" || se_par.ma_dvi == "470" || se_par.ma_dvi == "642" || se_par.ma_dvi == "380" || se_par.ma_dvi == "390" || se_par.ma_dvi == "400" || se_par.ma_dvi == "401" || se_par.ma_dvi == "290" || se_par.ma_dvi == "420" || se_par.ma_dvi == "430" || se_par.ma_dvi == "440" || se_par.ma_dvi == "460" || se_par.ma_dvi == "500" || se_par.ma_dvi == "220" || se_par.ma_dvi == "340" || se_par.ma_dvi == "660" || se_par.ma_dvi == "550" || se_par.ma_dvi == "510" || se_par.ma_dvi == "580" || se_par.ma_dvi == "240" || se_par.ma_dvi == "590" || se_par.ma_dvi == "591" || se_par.ma_dvi == "360" || se_par.ma_dvi == "850" || se_par.ma_dvi == "100" || se_par.ma_dvi == "900" || se_par.ma_dvi == "920" || se_par.ma_dvi == "910" || se_par.ma_dvi == "930" || se_par.ma_dvi == "160" || se_par.ma_dvi == "130" || se_par.ma_dvi == "820" || se_par.ma_dvi == "130" || se_par.ma_dvi == "940" || se_par.ma_dvi == "950" || se_par.ma_dvi == "520"|| se_par.ma_dvi=="410" || se_par.ma_dvi == "640" || se_par.ma_dvi == "641" || se_par.ma_dvi == "642" || se_par.ma_dvi == "650" || se_par.ma_dvi == "960" || se_par.ma_dvi == "961" || se_par.ma_dvi == "962" || se_par.ma_dvi == "963" || se_par.ma_dvi == "964" || se_par.ma_dvi == "965" || se_par.ma_dvi == "980" || se_par.ma_dvi == "490" || se_par.ma_dvi == "960" || se_par.ma_dvi == "961" || se_par.ma_dvi == "962" || se_par.ma_dvi == "963" || se_par.ma_dvi == "964" || se_par.ma_dvi == "965" || se_par.ma_dvi == "700" || se_par.ma_dvi == "710" || se_par.ma_dvi == "720")
            {
                b_kieu_cty = "740";
            }

            // This runs after the list above, so 210, which is in both, ends as "200".
            if (se_par.ma_dvi == "200" || se_par.ma_dvi == "210" )
            {
                b_kieu_cty = "200";
            }

            // The final form height is shown in a message box on every load.
            MessageBox.Show(this.Height.ToString());

        }
}
}
