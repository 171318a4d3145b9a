/*
 * Sets up the transaction entry form when it loads: it rescales the layout to the primary screen,
 * fills the lookup lists and dropdowns from database queries, and then adjusts controls for the
 * current unit code (chdo.ma_dvi) and for option flags read through Cthuvien.lenh. If the form has
 * an Owner, it loads the transaction document named by the owner's ret_so_ctu box through
 * CHUYEN_HANG; otherwise it starts a new entry for today's date and lists it through P_LKE. Shared
 * state is kept in the se class: the customer table se.b_dt_ma_kh is loaded once and copied, and
 * se.b_dt_dv and se.b_dt_dv_gt are refreshed on every load. The header controls are positioned
 * last, because they take their Left from the rectangles of the grid's first-row cells, which
 * exist only after the grid is filled.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Cthuvien;
using System.Resources;
using Infragistics.Win.Misc;
using System.Linq;
using Express;
using QuameFen.Forms;
using Infragistics.Excel;
using CrystalDecisions.CrystalReports.Engine;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_toancau : Cthuvien.fnhap
    {
        private void giao_dich_Load(object sender, EventArgs e)
        {           
            so_in.SelectedIndex = 0;
            // chdo holds the session values this method reads: the unit code ma_dvi, the region
            // kvuc and the user nsd.
            se.se_nsd chdo = se.Fse_KTRA();           
            // Two scaling paths depending on the screen width: a wide screen scales the form and
            // every top-level control, while a narrower one goes through P_KTHUOC and may shrink
            // gr_lke.
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                // Horizontal factor is width × 1351 / 1366 / 1364; at 1366 px it is 1351/1364 ≈
                // 0.990, and at 1920 px it is about 1.392.
                float tl_chieu_ngang = Screen.PrimaryScreen.Bounds.Width * (float.Parse("1366") - 15) / float.Parse("1366") / 1364;
                // Both operands are ints, so this is integer division: for any height above 80 px
                // the quotient is 1 (768/728 = 1, 1080/1040 = 1), and the form is not stretched
                // vertically.
                float tl_chieu_doc = Screen.PrimaryScreen.Bounds.Height / (Screen.PrimaryScreen.Bounds.Height - 40);
                SizeF siza = new SizeF(tl_chieu_ngang, tl_chieu_doc);
                this.Scale(siza);
                foreach (Control x in Controls)
                {
                    // Every top-level control gets a Times New Roman font, with its point size
                    // multiplied by the horizontal factor.
                    x.Font = new System.Drawing.Font("Times New Roman", x.Font.SizeInPoints * tl_chieu_ngang);
                    // For grids, each band-0 column width is scaled by the same factor and
                    // floored; a 100 px column at 1.392 becomes 139 px.
                    if ((x as GR_lke) != null)
                    {
                        for (int i = 0; i < (x as GR_lke).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (x as GR_lke).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor(((x as GR_lke).DisplayLayout.Bands[0].Columns[i].Width * tl_chieu_ngang)).ToString());
                        }
                    }
                    if ((x as UltraGrid) != null)
                    {
                        for (int i = 0; i < (x as UltraGrid).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (x as UltraGrid).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor(((x as UltraGrid).DisplayLayout.Bands[0].Columns[i].Width * tl_chieu_ngang)).ToString());
                        }
                    }
                }
                // Units 590 and 591 keep the scaled layout as it is; every other unit stretches
                // gr_lke to fill the extra width.
                if (chdo.ma_dvi == "590" || chdo.ma_dvi == "591")
                {

                }
                else
                {
                    if (Screen.PrimaryScreen.Bounds.Width >= 1366)
                    {
                        // The extra pixels beyond 1366 go to gr_lke, and gr_ctu sits 2 px to its
                        // right; at 1920 px, gr_lke.Width = 1785 and gr_ctu.Left = 1787.
                        gr_lke.Width = 1231 + (Screen.PrimaryScreen.Bounds.Width - 1366);
                        gr_ctu.Left = 1233 + (Screen.PrimaryScreen.Bounds.Width - 1366);
                        gr_ctu.Width = 120;
                    }
                }
            }
            else
            {
                // Narrow-screen factors; this horizontal factor is replaced below if the grid
                // still does not fit.
                float tl_chieu_ngang = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351 / 1366 / 1364;
                float tl_chieu_doc = (float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * 8 / 10) / 646;
                Cthuvien.form.P_KTHUOC(this, 1364, 646);
                // If gr_lke is wider than the screen minus 20 px, the factor is chosen so that the
                // new grid width is 1142/1280 of the screen width: at 1024 px, floor(913.6) = 913,
                // and gr_ctu starts 5 px after it.
                if (gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    tl_chieu_ngang = float.Parse("1142") / float.Parse("1280.000") * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());
                    gr_lke.Width = int.Parse(Math.Floor((gr_lke.Width * tl_chieu_ngang)).ToString());
                    gr_ctu.Left = gr_lke.Width + 5;
                }
            }
            // so_hieu follows gr_ctu; the ultraLabel3 offset set here is overwritten later with
            // so_hieu.Left − 30.
            so_hieu.Left = gr_ctu.Left;
            ultraLabel3.Left = gr_ctu.Left - 60;

            Cthuvien.kenh.CHUAN_BI_SO_LIEU_SESSION();
            // When ket_noi is "C", lbl_knoi and knoi are shown; the knoi list itself is filled in
            // the branches below.
            if (Cthuvien.lenh.FQL_KTRA("ket_noi") == "C")
            {
                lbl_knoi.Visible = true;
                knoi.Visible = true;
            }
            // With an Owner, the form opens an existing document: the owner must have a control
            // named ret_so_ctu, or the indexer lookup fails.
            if (this.Owner != null)
            { 
                string LvungValue = this.Owner.Controls["ret_so_ctu"].Text;
                var SqlPara = new object[] { LvungValue };
                // Rows[0] expects CPN_CTU_TEN to return at least one row; on an empty result the
                // indexer throws and the load stops here.
                var dtCT = Cthuvien.dbsql.Fdt_LKE(SqlPara, "CPN_CTU_TEN");
                b_so_id_ctu = dtCT.Rows[0]["so_id_ctu"].ToString();
                DataTable dtl = Cthuvien.dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                ma_bcuoc.DataSource = dtl;
                ma_bcuoc.DisplayMember = "ten";
                ma_bcuoc.ValueMember = "ma";
                DataTable dst = Cthuvien.dbsql.Fdt_LKE("BP_MA_KNOI");
                knoi.DataSource = dst;
                knoi.DisplayMember = "ten";
                knoi.ValueMember = "ma";
                // CHUYEN_HANG is called only after both dropdown sources are bound, with the
                // document id taken from the query, not from the owner's text.
                CHUYEN_HANG(b_so_id_ctu, "0");
                // The search runs over every row without breaking, so if several rows have so_id
                // equal to the owner's text, the last one ends up active; cell 1 is activated and
                // edit mode is left.
                for (int i = 0; i < gr_lke.Rows.Count; i++)
                {
                    if (gr_lke.Rows[i].Cells["so_id"].Value.ToString() == LvungValue)
                    {
                        gr_lke.Rows[i].Cells[1].Activate();
                        gr_lke.PerformAction(UltraGridAction.ExitEditMode);
                    }
                }
            }
            else
            {
                // A new entry is stamped with the current date as dd/MM/yyyy and the time as
                // HH:mm.
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                gio_nh.Text = DateTime.Now.ToString("HH:mm");
                int ngayu = 0;
                // With the format above, the text always contains "/", so CNG_SO gets the first 10
                // characters; the other branch rebuilds ddMMyyyy as yyyyMMdd, e.g. "15092014" →
                // 20140915.
                if (ngay_nh.Text.Contains("/") == true)
                {
                    ngayu = Cthuvien.chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                }
                else
                {
                    ngayu = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                }
                var Y = new object[] { ngayu.ToString() };
                // The dataset must hold at least two tables: Tables[1] feeds ma_bcuoc, and
                // Tables[2] is optional.
                DataSet ds = Cthuvien.dbsql.Fds_LKE(Y, "CPN_CTU_LKE");
                DataTable bc_ct = ds.Tables[1];
                ma_bcuoc.DataSource = bc_ct;
                ma_bcuoc.SelectedIndex = 0;
                // If there is no Tables[2], or it is empty so that SelectedIndex = 0 fails, the
                // exception is swallowed and knoi stays unbound.
                try
                {
                    DataTable knoi_cls = ds.Tables[2];
                    knoi.DataSource = knoi_cls;
                    knoi.SelectedIndex = 0;
                }
                catch
                {

                }
                P_LKE();
            }
            // b_cuoc_qt_vnd is kept in a field; "C" shows tn_qt and its label.
            b_cuoc_qt_vnd = Cthuvien.lenh.FQL_KTRA("cuoc_qt_vnd");
            if (b_cuoc_qt_vnd == "C")
            {
                tn_qt.Visible = true;
                lbl_den.Visible = true;
            }
            // Unit 190 works only in VND: VAT and currency are hidden, which later sends the
            // khai_thac layout into its branch for hidden controls.
            if (chdo.ma_dvi == "190")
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
                // With khai_thac set, several header controls are hidden and the rest are placed
                // left to right from gio_nh at fixed offsets.
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C")
                {
                    // The right side is evaluated in int arithmetic before the float conversion:
                    // 1366 px gives 10 and 1920 px gives 19200/1366 = 14.
                    float chuyen = Screen.PrimaryScreen.Bounds.Width * 10 / 1366;
                    lbl_tp.Visible = false;
                    ma_bcuoc.Visible = false;
                    chk_dtac.Visible = false;
                    tui_so.Visible = false;
                    lbl_cso.Visible = false;
                    int distance = int.Parse(Math.Floor((45 * chuyen)).ToString());
                    if (tn_qt.Visible == false)
                    {
                        distance = distance + 100;
                    }
                    lbl_den.Left = gio_nh.Left + 45;
                    tn_qt.Left = lbl_den.Left + 30;
                    lbl_nte.Left = tn_qt.Left + 45;
                    ma_nt.Left = lbl_nte.Left + 110;
                    chk_vat.Left = ma_nt.Left + 45;
                    // Both operands are bools, so & evaluates both sides. When VAT and currency
                    // are both hidden (as for unit 190), the customer label goes right after
                    // gio_nh instead of after chk_vat.
                    if (chk_vat.Visible == false & ma_nt.Visible == false)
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
            catch { };

            try
            {
                if (Cthuvien.lenh.FQL_KTRA("tu_dvi") == "C")
                {
                    tinh_gui.Visible = true;
                    lbl20.Visible = true;
                }
            }
            catch { };
            // tinh_gui always gets the session region, even when it stays hidden.
            tinh_gui.Text = chdo.kvuc;

            if (Cthuvien.lenh.FQL_KTRA("thanh_toan") == "K")
            {
                btn_in_nhieu.Visible = false;
            }
            // VAT, service VAT and exchange rate are read once into fields, all through FQL_HOI
            // with the same extra arguments.
            b_vat = Cthuvien.lenh.FQL_HOI("vat", "1", "", "", "");
            b_vat_dv = Cthuvien.lenh.FQL_HOI("vat_dv", "1", "", "", "");
            b_tg = Cthuvien.lenh.FQL_HOI("ty_gia", "1", "", "", "");
            DataTable dt_dr_den = Cthuvien.dbsql.Fdt_LKE("CPN_NUOC_LKE");
            // P_DOI_VTRI is given the column names "ma" and "ten" before the table is bound.
            Cthuvien.bang.P_DOI_VTRI(ref dt_dr_den, "ma", "ten");

            // dr_tinh and dr_den share one DataTable instance, so a change to its rows shows in
            // both lists; only dr_tinh gets display and value members here.
            dr_tinh.DataSource = dt_dr_den;
            dr_tinh.DisplayMember = "ten";
            dr_tinh.ValueMember = "ma";
            dr_den.DataSource = dt_dr_den;
            b_dt_sp = Cthuvien.dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            // The customer table in se is loaded only when it is empty and is reused by later
            // loads; it is copied here because P_BO_HANG and P_BO_COT take their table by ref.
            if (se.b_dt_ma_kh.Rows.Count < 1)
            {
                se.b_dt_ma_kh = Cthuvien.dbsql.Fdt_LKE("CPN_MA_KH_DS");
            }
            DataTable dt_kh = se.b_dt_ma_kh.Copy();
            // P_BO_HANG runs on the "loai" column with values 2 and 3 before "loai" is passed to
            // P_BO_COT below.
            Cthuvien.bang.P_BO_HANG(ref dt_kh, "loai", "2");
            Cthuvien.bang.P_BO_HANG(ref dt_kh, "loai", "3");

            // Unit 210 keys each customer as ma-cmt: cmt is left out of the first P_BO_COT list
            // and passed only after the loop has read it, so ma "KH01" with cmt "123" becomes
            // "KH01-123".
            if (chdo.ma_dvi=="210")
            {
                Cthuvien.bang.P_BO_COT(ref dt_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt",
            "bang_cuoc","mabc",  "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc",
                    "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong"});
                for(int i=0;i<dt_kh.Rows.Count;i++)
                {
                    dt_kh.Rows[i]["ma"] = dt_kh.Rows[i]["ma"].ToString() + "-" + dt_kh.Rows[i]["cmt"].ToString();
                }
                Cthuvien.bang.P_BO_COT(ref dt_kh, new string[] { "cmt"});
                // For 210 and 190, the grid's ma_kh column suggests customers that contain the
                // typed text and appends the rest of the match.
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else if(chdo.ma_dvi == "190")
            {
                Cthuvien.bang.P_BO_COT(ref dt_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt",
            "bang_cuoc","mabc",  "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc",
                    "ten_e", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong", "cmt","mo_ta"});
                // Unit 190 replaces ma with ten_tat; ten_tat is kept out of the first list and
                // passed to P_BO_COT only after the copy.
                for (int i = 0; i < dt_kh.Rows.Count; i++)
                {
                    dt_kh.Rows[i]["ma"] = dt_kh.Rows[i]["ten_tat"].ToString();
                }
                Cthuvien.bang.P_BO_COT(ref dt_kh, new string[] { "ten_tat" });
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            } else
            {
                Cthuvien.bang.P_BO_COT(ref dt_kh, new string[] { "ma_dvi","dchi","mst","so_dt","cmt", "ma_nh", "tk_nh","ck","ma_ct","hoahong","ten_npt", 
            "bang_cuoc","mabc",  "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc",
                    "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong"});
            }
            // dr_kh_cu and dr_kh share the same prepared table; column 1 of dr_kh is set to 300
            // px.
            dr_kh_cu.DataSource = dt_kh;
            dr_kh.DataSource = dt_kh;
            dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 300;

            // The se.b_dt_cbo copy goes through P_BO_COT with "ten" before it feeds dr_cbo.
            DataTable dt_cb = se.b_dt_cbo.Copy();
            Cthuvien.bang.P_BO_COT(ref dt_cb, new string[] { "ten"  });
            dr_cbo.DataSource = dt_cb;
            if (chdo.ma_dvi=="380")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Header.Caption = "N.nhận";
                phong.Checked = true;
            }
            // Units 640, 170 and 171 always charge VAT: the box is checked and locked.
            if (chdo.ma_dvi == "640" || chdo.ma_dvi == "170" || chdo.ma_dvi == "171")
            {
                chk_vat.Enabled = false;
                chk_vat.Checked = true;
            }
            if(chdo.ma_dvi == "210")
            {
                mau_in.Items[0].DisplayText = "cpn";
                mau_in.Items[1].DisplayText = "chành";
            }
            if(chdo.ma_dvi == "540")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Invoice";
            }
            // Unit 500 needs a fourth print template: the item with value "3" and text "In Cuoc"
            // is added after the first three are relabelled.
            if (chdo.ma_dvi == "500")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
                mau_in.Items[2].DisplayText = "A4-KL";
                mau_in.Items.Add("3","In Cuoc");
            }
            if(chdo.ma_dvi == "650")
            {
                mau_in.Visible = true;
                mau_in.SelectedIndex = 0;
                mau_in.Items[0].DisplayText = "A4-1 bill";
                mau_in.Items[1].DisplayText = "A4-2 bill";
            }
            if(chdo.ma_dvi=="682")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Galaxy";
            }
            // These units show the template chooser starting on item 0; units 300, 631, 650 and
            // 220 also show it in their own blocks.
            if(chdo.ma_dvi == "101" || chdo.ma_dvi == "210" || chdo.ma_dvi == "540" ||
               chdo.ma_dvi == "682" || chdo.ma_dvi == "500" || chdo.ma_dvi=="220")
            {
                mau_in.Visible = true;
                mau_in.SelectedIndex = 0;
            }
            if(chdo.ma_dvi == "300")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A5";
                mau_in.Items[1].DisplayText = "A7";
                mau_in.SelectedIndex = 0;
            }
            // Unit 631 relabels item 2, so mau_in must already have at least three items.
            if (chdo.ma_dvi == "631")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "Giao hàng";
                mau_in.Items[2].DisplayText = "Giao hàng 2";
                mau_in.SelectedIndex = 0;
            }
            if (chdo.ma_dvi == "220")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "Bill đủ";
                mau_in.Items[1].DisplayText = "Bill trắng";
                mau_in.SelectedIndex = 0;
            }
            if(chdo.ma_dvi=="300")
            {
                // For unit 300, the entry date is locked unless FQL_HOI_Q("CPN", "NBO", "Q")
                // returns "C".
                if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    ngay_nh.Enabled = false;
                }
            }
            // The payment dropdown list is built in code: T, C and P for every unit, with N added
            // for units 150, 683, 640, 641 and 642; "ma" is both display and value.
            DataTable dtc = new DataTable();
            dtc.Columns.Add("ma", typeof(string));
            dtc.Rows.Add();
            dtc.Rows.Add();
            dtc.Rows.Add();
            dtc.Rows[0][0] = "T";
            dtc.Rows[1][0] = "C";
            dtc.Rows[2][0] = "P";
            if (chdo.ma_dvi=="150" || chdo.ma_dvi=="683" || chdo.ma_dvi == "640" ||  chdo.ma_dvi == "641" || chdo.ma_dvi == "642")
            {
                dtc.Rows.Add();
                dtc.Rows[3][0] = "N";
            }
            dr_ttoan.DataSource = dtc;
            dr_ttoan.DisplayMember = "ma";
            dr_ttoan.ValueMember = "ma";
            gr_lke.DisplayLayout.Override.TipStyleCell = TipStyle.Show;

            // b_xem_cuoc is stored for later use; b_nhap_kh decides the customer entry mode below.
            b_xem_cuoc = Cthuvien.lenh.FQL_HOI_Q("CPN", "NTN", "X");
            b_nhap_kh = Cthuvien.lenh.FQL_KTRA("nhap_kh");
            int ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            // When CNG_SO of the entry date is below the constant 20140915, b_nhap_kh is forced to
            // "K", so the block below is skipped whatever the setting says.
            if (ngay < 20140915) b_nhap_kh = "K";
            DataTable dt_kh1 = se.b_dt_ma_kh.Copy();
            // In this mode the customer is picked in ten_ctu from a fresh copy of se.b_dt_ma_kh
            // that skipped the P_BO_HANG filtering, and the grid's per-row ma_kh column is
            // disabled.
            if (b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";
                Cthuvien.bang.P_BO_COT(ref dt_kh1, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt",
            "bang_cuoc","mabc",  "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc",
                    "ten_e", "cong_no", "dchi_lh", "ten", "mat_khau"});
                Cthuvien.bang.P_DOI_VTRI(ref dt_kh1, "ma", "ten_tat");
                ten_ctu.DataSource = dt_kh1;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.Disabled;
            }
            // Both shared tables in se are refreshed on every load; the second query takes the
            // entry date as converted by CNG_SO, together with 2.
            se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            int n2 = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            se.b_dt_dv_gt = Cthuvien.dbsql.Fdt_LKE( new object[] { n2, 2 }, "BP_MA_KGIA_LKE");
            // Header controls are aligned to the first grid row's cells; if the grid has no rows,
            // a column is missing or a cell has no UI element, the catch skips the rest of that
            // group only. For example, a missing cuoc_bs leaves dthu, pt_tt and ghi_chu in place
            // while kluong_qd is still moved.
            try
            {
                Rectangle rect8 = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                huyen.Left = rect8.Left;
                Rectangle rect17 = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong.Left = rect17.Left;
                Rectangle rect19 = gr_lke.Rows[0].Cells["vung_sau"].GetUIElement().Rect;
                vung_sau.Left = rect19.Left;
                Rectangle rect24 = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                cod.Left = rect24.Left;
            }
            catch { }
            try
            {
                Rectangle rect25 = gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement().Rect;
                cuoc_chinh.Left = rect25.Left;
                Rectangle rect26 = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                cuoc_bs.Left = rect26.Left;
                Rectangle rect28 = gr_lke.Rows[0].Cells["dthu"].GetUIElement().Rect;
                dthu.Left = rect28.Left;
                Rectangle rect29 = gr_lke.Rows[0].Cells["pt_tt"].GetUIElement().Rect;
                pt_tt.Left = rect29.Left;
                Rectangle rect30 = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                ghi_chu.Left = rect30.Left;
            }
            catch 
            {

            }
            try
            {
                Rectangle rect36 = gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement().Rect;
                kluong_qd.Left = rect36.Left;
            }
            catch 
            {

            }
            try
            {
                Rectangle rect37 = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                tinh.Left = rect37.Left;
            }
            catch
            {

            }
            try
            {
                // Only unit 631 shows dchi, aligned to the ten_kh column; an ADMIN user also gets
                // a message with the resulting Left value.
                if (chdo.ma_dvi == "631")
                {
                    Rectangle rect38 = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect;
                    dchi.Left = rect38.Left;
                    dchi.Visible = true;
                    if (chdo.nsd == "ADMIN")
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
                Rectangle rect39 = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
                ng_nhan.Left = rect39.Left;
            }
            catch
            {

            }
            // Every unit in this list sets b_kieu_cty to "740"; units not listed keep whatever
            // value the field already held.
            if (chdo.ma_dvi == "740" || chdo.ma_dvi == "741" || chdo.ma_dvi == "743"  || chdo.ma_dvi == "210" || chdo.ma_dvi=="631" || chdo.ma_dvi=="730" || chdo.ma_dvi == "760" ||
                                 chdo.ma_dvi == "170" || chdo.ma_dvi == "171" || chdo.ma_dvi == "172" ||
                                 chdo.ma_dvi == "680" || chdo.ma_dvi == "681" || chdo.ma_dvi == "682" || chdo.ma_dvi == "683" ||
                                 chdo.ma_dvi == "685" ||chdo.ma_dvi == "685" || chdo.ma_dvi == "686" || chdo.ma_dvi == "687" || chdo.ma_dvi == "688" || chdo.ma_dvi == "689" ||
                                chdo.ma_dvi == "690" || chdo.ma_dvi == "691" || chdo.ma_dvi == "180" || chdo.ma_dvi == "181" || chdo.ma_dvi == "182" || chdo.ma_dvi == "183" ||
                                chdo.ma_dvi == "184" || chdo.ma_dvi == "110" || chdo.ma_dvi == "120"|| chdo.ma_dvi == "141" || chdo.ma_dvi == "144" || chdo.ma_dvi == "280" ||
                                chdo.ma_dvi == "260" || chdo.ma_dvi == "261" || chdo.ma_dvi == "262" || chdo.ma_dvi == "300" || chdo.ma_dvi == "310" || chdo.ma_dvi == "320" || chdo.ma_dvi == "330" ||
                                chdo.ma_dvi == "350" || chdo.ma_dvi == "351" || chdo.ma_dvi == "620"|| chdo.ma_dvi == "470" || chdo.ma_dvi == "642" || chdo.ma_dvi == "380" ||
                                chdo.ma_dvi == "390" ||  chdo.ma_dvi == "400" || chdo.ma_dvi == "401" || chdo.ma_dvi == "290" || chdo.ma_dvi == "420" || chdo.ma_dvi == "430" ||
                                chdo.ma_dvi == "440" || chdo.ma_dvi == "460" || chdo.ma_dvi == "500" || chdo.ma_dvi == "220" || chdo.ma_dvi == "340" || chdo.ma_dvi=="660"
                                || chdo.ma_dvi == "550" || chdo.ma_dvi == "510" || chdo.ma_dvi == "580" || chdo.ma_dvi == "240" || chdo.ma_dvi == "590" || chdo.ma_dvi == "591"
                                || chdo.ma_dvi == "360" || chdo.ma_dvi == "850" || chdo.ma_dvi == "100" || chdo.ma_dvi == "900" || chdo.ma_dvi == "920" || chdo.ma_dvi == "910"
                                ||chdo.ma_dvi == "930" || chdo.ma_dvi == "160" || chdo.ma_dvi == "130" || chdo.ma_dvi == "820" || chdo.ma_dvi == "130" || chdo.ma_dvi == "940"
                                ||chdo.ma_dvi == "950" || chdo.ma_dvi == "520" || chdo.ma_dvi == "410" || chdo.ma_dvi=="640" || chdo.ma_dvi == "641"|| chdo.ma_dvi == "642" || chdo.ma_dvi=="650")
            {
                b_kieu_cty = "740";
            }
            // This check runs after the "740" list, so unit 210, which is in both, ends with
            // "200".
            if(chdo.ma_dvi == "200" || chdo.ma_dvi=="210")
            {
                b_kieu_cty = "200";
            }
        }
    }
}
