/*
 * Runs when the shipment-entry form loads. giao_dich_Load first resizes the form, its fonts and
 * its grid columns to the primary screen. It then binds each lookup, taking the rows either from
 * the owner form's selected document or from today's listing, and reads shared session tables from
 * Cthuvien.se. Flags from Cthuvien.lenh and the value of nsd.ma_dvi decide which fields are shown,
 * which print-template labels are used and which cells can be edited. Once the grid holds rows,
 * each entry editor is moved over its column in the first row. gr_xem switches a grid between one
 * blank editable row and a read-only view, depending on b_sua.
 */
#pragma warning disable 472,108,114,219,162,642
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien : Cthuvien.fnhap
    {
        private void giao_dich_Load(object sender, EventArgs e)
        {
            so_in.SelectedIndex = 0;
            // nsd holds the session values read throughout this method: ma_dvi picks
            // branch-specific behaviour, kvuc fills tinh_gui, and nsd.nsd is compared with ADMIN.
            var nsd = Cthuvien.se.Fse_KTRA();
            float scale, scale_h;
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                // Worked example for a 1920-pixel-wide screen: 1920*1351/1366/1364 gives a scale
                // of about 1.392.
                scale = Screen.PrimaryScreen.Bounds.Width * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364");
                // Bounds.Height and 595 are both int, so this is integer division and the fraction
                // is lost: a height of 1080 gives 1, and any height under 595 gives 0.
                scale_h = Screen.PrimaryScreen.Bounds.Height / 595;
                SizeF fsize = new SizeF(scale, scale_h);
                this.Scale(fsize);      // M.rong ma hinh theo ti le w,h
                foreach (Control item in this.Controls)      //M.rong control cua man hinh
                {
                    // The scaled size is computed from the control's current point size, so fonts
                    // grow by the same factor as the widths.
                    item.Font = new Font("Times New Roman", item.Font.SizeInPoints * scale);
                    if (item is Cthuvien.GR_lke)           //M.rong cac cot luoi man hinh
                    {
                        for (int i = 0; i < (item as Cthuvien.GR_lke).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (item as Cthuvien.GR_lke).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor(((item as Cthuvien.GR_lke).DisplayLayout.Bands[0].Columns[i].Width * scale)).ToString());
                        }
                    }
                    if (item is UltraGrid)
                    {
                        for (int i = 0; i < (item as UltraGrid).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (item as UltraGrid).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor(((item as UltraGrid).DisplayLayout.Bands[0].Columns[i].Width * scale)).ToString());
                        }
                    }
                }
                // The 590 and 591 branches keep the scaled positions. All other branches stretch
                // gr_lke over the extra screen width.
                if (nsd.ma_dvi == "590" || nsd.ma_dvi == "591")
                {
                }
                else
                {
                    if (Screen.PrimaryScreen.Bounds.Width >= 1366)
                    {
                        // At a width of 1920, gr_lke becomes 1231+554 = 1785 wide and gr_ctu
                        // starts at 1787, leaving a 2-pixel gap. gr_ctu is held at 120 wide.
                        gr_lke.Width = 1231 + Screen.PrimaryScreen.Bounds.Width - 1366;
                        gr_ctu.Left = 1233 + Screen.PrimaryScreen.Bounds.Width - 1366;
                        gr_ctu.Width = 120;
                    }
                }
            }
            else				// man hinh nho
            {
                // Screens narrower than 1366 pixels: the form is resized with P_KTHUOC against its
                // 1364x646 base size.
                scale = (float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351F) / 1366F / 1364F;
                scale_h = (float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * 8F) / 10F / 646F;
                Cthuvien.form.P_KTHUOC(this, 1364, 646);	//M.rong kthuoc so voi form goc

                if (gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    // Shrinks gr_lke only when it would overflow the screen. On a 1280-wide screen
                    // the factor is 1142/gr_lke.Width, so the grid ends up 1142 wide and gr_ctu
                    // starts 5 pixels past it.
                    scale = (float.Parse("1142") / float.Parse("1280.000")) * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());	//M.rong lai Width cac cot Grid
                    gr_lke.Width = int.Parse(Math.Floor((gr_lke.Width * scale)).ToString());
                    gr_ctu.Left = gr_lke.Width + 5;
                }
            }
            // so_hieu lines up with gr_ctu, and its label sits 60 pixels to the left, whichever
            // sizing branch ran.
            so_hieu.Left = gr_ctu.Left;
            ultraLabel3.Left = gr_ctu.Left - 60;
            Cthuvien.kenh.CHUAN_BI_SO_LIEU_SESSION();
            // The link selector and its label are shown only when the ket_noi flag is C.
            if (Cthuvien.lenh.FQL_KTRA("ket_noi") == "C")
            {
                lbl_knoi.Visible = true;
                knoi.Visible = true;
            }

            // When an owner form opened this one, its ret_so_ctu text selects the document to
            // show. Otherwise the screen lists today's entries.
            if (this.Owner != null)
            {
                string mau_tin = this.Owner.Controls["ret_so_ctu"].Text;
                object[] _p1 = new object[] { mau_tin };
                // Rows[0] is read without a row-count check, so the lookup has to return at least
                // one row for so_id_ctu.
                DataTable nkh = Cthuvien.dbsql.Fdt_LKE(_p1, "CPN_CTU_TEN");
                b_so_id_ctu = nkh.Rows[0]["so_id_ctu"].ToString();
                DataTable tb = Cthuvien.dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                ma_bcuoc.DataSource = tb;
                ma_bcuoc.DisplayMember = "ten";
                ma_bcuoc.ValueMember = "ma";
                DataTable kntl = Cthuvien.dbsql.Fdt_LKE("BP_MA_KNOI");
                knoi.DataSource = kntl;
                knoi.DisplayMember = "ten";
                knoi.ValueMember = "ma";
                // CHUYEN_HANG is called only after the rate-table and link lists are bound.
                CHUYEN_HANG(b_so_id_ctu, "0");
                // Every row whose so_id equals the owner's text gets cell 1 activated and edit
                // mode closed. If several rows match, the last one stays active.
                for (int i = 0; i < gr_lke.Rows.Count; i++)
                {
                    if (gr_lke.Rows[i].Cells["so_id"].Value.ToString() == mau_tin)
                    {
                        gr_lke.Rows[i].Cells[1].Activate();
                        gr_lke.PerformAction(UltraGridAction.ExitEditMode);
                    }
                }
            }
            else
            {
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                gio_nh.Text = DateTime.Now.ToString("HH:mm");
                int d_lke = 0;
                // ngay_nh was just filled as dd/MM/yyyy, so this branch runs here. The other
                // branch reorders an 8-character ddMMyyyy text into yyyyMMdd.
                if (ngay_nh.Text.Contains("/"))
                {
                    d_lke = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                }
                else
                {
                    d_lke = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                }
                object[] _p1 = new object[] { d_lke.ToString() };
                // The listing returns several tables. Table 1 feeds the rate-table list and table
                // 2 feeds the link list.
                DataSet ds = Cthuvien.dbsql.Fds_LKE(_p1, "CPN_CTU_LKE");

                DataTable b1 = ds.Tables[1];
                // With no rows in table 1, ma_bcuoc keeps whatever it was bound to before.
                if (b1.Rows.Count > 0)
                {
                    ma_bcuoc.DataSource = b1;
                    ma_bcuoc.SelectedIndex = 0;
                }
                // If the data set has no table 2, or setting SelectedIndex fails, the link list is
                // left unbound and no error is reported.
                try
                {
                    DataTable b2 = ds.Tables[2];
                    knoi.DataSource = b2;
                    knoi.SelectedIndex = 0;
                }
                catch { }
                P_LKE();
            }
            try
            {
                // The receiving-staff picker is shown and filled only under the giao_nhan flag. A
                // failure in the lookup is swallowed.
                if (Cthuvien.lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    lbl_gnhan.Visible = true;
                    nguoi_nhan.Visible = true;
                    DataTable b1 = Cthuvien.dbsql.Fdt_LKE("CPN_MA_NSD_XEM");
                    nguoi_nhan.DataSource = b1;
                    nguoi_nhan.SelectedIndex = 0;
                }
            }
            catch { }
            // b_cuoc_qt_vnd is kept in a field. When it is C, the tn_qt field and its label are
            // shown.
            b_cuoc_qt_vnd = Cthuvien.lenh.FQL_KTRA("cuoc_qt_vnd");
            if (b_cuoc_qt_vnd == "C")
            {
                tn_qt.Visible = true;
                lbl_den.Visible = true;
            }
            try
            {
                // Under the khai_thac flag, the rate-table, partner, bag and its label controls
                // are hidden. The fields on the header row are then packed left from gio_nh at
                // fixed pixel offsets.
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C")
                {
                    // Width and 1366 are ints, so this is integer division: 1366 gives 10 and 1920
                    // gives 14.
                    float scale_n = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width * 10 / 1366;
                    lbl_tp.Visible = false;
                    ma_bcuoc.Visible = false;
                    chk_dtac.Visible = false;
                    tui_so.Visible = false;
                    lbl_cso.Visible = false;

                    int b_lech = int.Parse(Math.Floor(45F * scale_n).ToString());
                    if (tn_qt.Visible == false)
                    {
                        b_lech += 100;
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
                if (Cthuvien.lenh.FQL_KTRA("tu_dvi") == "C")
                {
                    tinh_gui.Visible = true;
                    lbl20.Visible = true;
                }

            }
            catch { }
            // tinh_gui is filled from the session's kvuc even when the tu_dvi flag keeps it
            // hidden.
            tinh_gui.Text = nsd.kvuc;
            if (Cthuvien.lenh.FQL_KTRA("thanh_toan") == "K")
            {
                btn_in_nhieu.Visible = false;
            }
            // The VAT, service VAT and exchange-rate settings are read once here and kept in
            // fields.
            b_vat = Cthuvien.lenh.FQL_HOI("vat", "1", "", "", "");
            b_vat_dv = Cthuvien.lenh.FQL_HOI("vat_dv", "1", "", "", "");
            b_tg = Cthuvien.lenh.FQL_HOI("ty_gia", "1", "", "", "");
            // One country table is bound to both the origin and destination dropdowns, so they
            // share the same rows.
            DataTable du = Cthuvien.dbsql.Fdt_LKE("CPN_NUOC_LKE");
            Cthuvien.bang.P_DOI_VTRI(ref du, "ma", "ten");
            dr_tinh.DataSource = du;
            dr_tinh.DisplayMember = "ten";
            dr_tinh.ValueMember = "ma";
            dr_den.DataSource = du;
            b_dt_sp = Cthuvien.dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            // The customer list is cached on the session and loaded only when the cache is empty.
            // Copy gives this form its own rows, so rewriting ma below does not change the shared
            // cache.
            if (Cthuvien.se.b_dt_ma_kh.Rows.Count < 1)
            {
                Cthuvien.se.b_dt_ma_kh = Cthuvien.dbsql.Fdt_LKE("CPN_MA_KH_DS");
            }
            var b_dt_ma_kh = Cthuvien.se.b_dt_ma_kh.Copy();
            Cthuvien.bang.P_BO_HANG(ref b_dt_ma_kh, "loai", "2");
            Cthuvien.bang.P_BO_HANG(ref b_dt_ma_kh, "loai", "3");
            if (nsd.ma_dvi == "210")
            {
                // For 210, cmt is left out of the removed columns so it can be joined onto ma
                // first. It is then dropped. Together with the join below, ma K01, cmt 123 and ten
                // ABC display as K01-123-ABC.
                Cthuvien.bang.P_BO_COT(ref b_dt_ma_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau" });
                for (int i = 0; i < b_dt_ma_kh.Rows.Count; i++)
                {
                    b_dt_ma_kh.Rows[i]["ma"] = b_dt_ma_kh.Rows[i]["ma"] + "-" + b_dt_ma_kh.Rows[i]["cmt"];
                }
                Cthuvien.bang.P_BO_COT(ref b_dt_ma_kh, new string[] { "cmt" });
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else
            {
                // Other branches drop cmt at once but keep ten. ma K01 with ten ABC then becomes
                // K01-ABC.
                Cthuvien.bang.P_BO_COT(ref b_dt_ma_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau" });
            }
            for (int i = 0; i < b_dt_ma_kh.Rows.Count; i++)
            {
                b_dt_ma_kh.Rows[i]["ma"] = b_dt_ma_kh.Rows[i]["ma"] + "-" + b_dt_ma_kh.Rows[i]["ten"];
            }
            // Contains filtering lets the user type any part of the combined code-and-name text to
            // find a customer.
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            // dr_kh_cu and dr_kh are bound to the same trimmed table.
            dr_kh_cu.DataSource = b_dt_ma_kh;
            dr_kh.DataSource = b_dt_ma_kh;
            dr_kh.DisplayLayout.Bands[0].Columns[0].Width = 300;
            if (nsd.ma_dvi == "380")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Header.Caption = "N.nhận";
                phong.Checked = true;
            }
            if (nsd.ma_dvi == "640" || nsd.ma_dvi == "170" || nsd.ma_dvi == "171")
            {
                chk_vat.Enabled = false;
                chk_vat.Checked = true;
            }
            if (nsd.ma_dvi == "210")
            {
                // Branch-specific labels for print templates. They assume mau_in already has items
                // at indexes 0 to 2 where those are renamed.
                mau_in.Items[0].DisplayText = "cpn";
                mau_in.Items[1].DisplayText = "chành";
            }
            if (nsd.ma_dvi == "540")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Invoice";
            }
            if (nsd.ma_dvi == "500")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
                mau_in.Items[2].DisplayText = "A4-KL";
                mau_in.Items.Add("2", "In Cuoc");
            }
            if (nsd.ma_dvi == "682")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Galaxy";
            }
            if (nsd.ma_dvi == "181")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
                mau_in.Items[2].DisplayText = "Norrodor";
            }
            // For these branches the template picker is shown with the first template chosen.
            // Branches 300, 631 and 560 do this inside their own blocks below.
            if (nsd.ma_dvi == "101" || nsd.ma_dvi == "210" || nsd.ma_dvi == "540" || nsd.ma_dvi == "682" || nsd.ma_dvi == "500" || nsd.ma_dvi == "181")
            {
                mau_in.Visible = true;
                mau_in.SelectedIndex = 0;
            }
            if (nsd.ma_dvi == "300")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A5";
                mau_in.Items[1].DisplayText = "A7";
                mau_in.SelectedIndex = 0;
            }
            if (nsd.ma_dvi == "631")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "Giao hàng";
                mau_in.Items[2].DisplayText = "Giao hàng 2";
                mau_in.SelectedIndex = 0;
            }
            if (nsd.ma_dvi == "560")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "In T.lượng";
                mau_in.Items[1].DisplayText = "Ko T.lượng";
                mau_in.Items.Remove(2);
                mau_in.SelectedIndex = 0;
            }
            if (nsd.ma_dvi == "520")
            {
                // In 520, main-charge editing in both the grid column and the cuoc_chinh editor is
                // locked unless FQL_HOI_Q returns C for CPN/NBO/Q.
                if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Activation.NoEdit;
                    cuoc_chinh.Enabled = false;
                }
            }
            if (nsd.ma_dvi == "300")    
            {
                // In 300, the same check decides whether the entry date can be changed.
                if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    ngay_nh.Enabled = false;
                }
            }
            object[] _p_tieu_de = new object[] { "phieu_thu" };
            DataTable b_tieu_de = new DataTable();
            b_tieu_de = Cthuvien.dbsql.Fdt_LKE(_p_tieu_de, "CPN_LOAI_TIEU_DE");
            // With more than one title row, every branch label set above is replaced by the
            // returned names, with values 0, 1, 2 and so on in row order.
            if (b_tieu_de.Rows.Count > 1)
            {
                mau_in.Visible = true;
                mau_in.Items.Clear();
                for (int i = 0; i < b_tieu_de.Rows.Count; i++)
                {
                    mau_in.Items.Add(i.ToString(), b_tieu_de.Rows[i]["ten"].ToString());
                }
                mau_in.SelectedIndex = 0;
            }
            // The phi column stays visible only for 920.
            if (nsd.ma_dvi!="920")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phi"].Hidden=true;
            }
            // Payment-type list: a single ma column serves as both display and value. It holds T,
            // C and P, plus N for 150 and 683.
            DataTable dt = new DataTable();
            dt.Columns.Add("ma", typeof(string));
            dt.Rows.Add();
            dt.Rows.Add();
            dt.Rows.Add();
            dt.Rows[0][0] = "T";
            dt.Rows[1][0] = "C";
            dt.Rows[2][0] = "P";
            if (nsd.ma_dvi == "150" || nsd.ma_dvi=="683")
            {
                dt.Rows.Add();
                dt.Rows[3][0] = "N";
            }

            dr_ttoan.DataSource = dt;
            dr_ttoan.DisplayMember = "ma";
            dr_ttoan.ValueMember = "ma";
            gr_lke.DisplayLayout.Override.TipStyleCell = TipStyle.Show;
            b_xem_cuoc = Cthuvien.lenh.FQL_HOI_Q("CPN", "NTN", "X");
            b_nhap_kh= Cthuvien.lenh.FQL_KTRA("nhap_kh");
            // The entry date is turned into a number and compared with 20140915. Below it,
            // customer entry through ten_ctu is switched off whatever the nhap_kh flag says.
            int ngay_nh1 = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            if (ngay_nh1 < 20140915) b_nhap_kh = "K";
            DataTable dt_ma_kh = Cthuvien.se.b_dt_ma_kh.Copy();
            // In customer-entry mode, ten_ctu becomes the customer picker, bound to a fresh copy
            // of the cached list with ma and ten_tat kept. The grid's ma_kh column and the ma_kh
            // checkbox are then disabled and hidden.
            if (b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";
                Cthuvien.bang.P_BO_COT(ref dt_ma_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "ten","mat_khau" });
                Cthuvien.bang.P_DOI_VTRI(ref dt_ma_kh, "ma", "ten_tat");
                ten_ctu.DataSource = dt_ma_kh;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.Disabled; 
            }
            // These session tables are refreshed on every load. The price table is fetched for the
            // current entry date.
            Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            int ngay_nh2 = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            Cthuvien.se.b_dt_dv_gt = Cthuvien.dbsql.Fdt_LKE(new object[] { ngay_nh2, 2 }, "BP_MA_KGIA_LKE");
            // Each editor is moved over its column by reading the Left of the matching cell in row
            // 0. Without rows or a drawn cell this throws, the catch leaves the remaining editors
            // of the group where they were, and later groups still run.
            try
            {
                var rc = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                huyen.Left = rc.Left;
                var rcd = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong.Left = rcd.Left;
                var rv = gr_lke.Rows[0].Cells["vung_sau"].GetUIElement().Rect;
                vung_sau.Left = rv.Left;
                var rk = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                cod.Left = rk.Left;
            }
            catch { }
            try
            {
                var rd = gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement().Rect;
                cuoc_chinh.Left = rd.Left;
                var rcb = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                cuoc_bs.Left = rcb.Left;
                var rdt = gr_lke.Rows[0].Cells["dthu"].GetUIElement().Rect;
                dthu.Left = rdt.Left;
                var rpt = gr_lke.Rows[0].Cells["pt_tt"].GetUIElement().Rect;
                pt_tt.Left = rpt.Left;
                var rgc = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                ghi_chu.Left = rgc.Left;
            }
            catch { }
            try
            {
                var rkqd = gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement().Rect;
                kluong_qd.Left = rkqd.Left;
            }
            catch { }
            try
            {
                // In 631, dchi is placed over the ten_kh column and shown. An ADMIN user also gets
                // a message box with the computed position.
                if (nsd.ma_dvi == "631")
                {
                    var rten_kh = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect;
                    dchi.Left = rten_kh.Left;
                    dchi.Visible = true;
                    if(nsd.nsd =="ADMIN")
                    {
                        MessageBox.Show(dchi.Left.ToString());
                    }
                }
            }
            catch { }
            try
            {
                var rn_nhan = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
                ng_nhan.Left = rn_nhan.Left;
            }
            catch { }
        }

        /// <summary>
        /// For each column, when b_sua is 2 the grid is rebound to ultraDataSource1 holding a
        /// single blank row, and only b_col is made editable. This repeats once per column with the
        /// same result. For any other b_sua, every column is set to NoEdit and b_col is ignored. A
        /// grid with no columns is left untouched.
        /// </summary>
        private void gr_xem(UltraGrid gr, string b_col)
        {
            for (int j = 0; j < gr.DisplayLayout.Bands[0].Columns.Count; j++)
            {
                if (b_sua == 2)
                {
                    ultraDataSource1.Rows.Clear();
                    ultraDataSource1.Rows.Add();
                    gr.DataSource = ultraDataSource1;
                    gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Activation.AllowEdit;
                    gr.PerformAction(UltraGridAction.ExitEditMode);
                }
                else gr.DisplayLayout.Bands[0].Columns[j].CellActivation = Activation.NoEdit;
            }
        }
    }
}
