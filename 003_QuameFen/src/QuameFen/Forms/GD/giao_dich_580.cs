/*
 * Prepares the express-parcel entry form when it loads, in six stages. First it fits the form, its
 * two grids (gr_lke and gr_ctu) and their columns to the primary screen. Next it fills the lists:
 * when the form has an Owner it opens one document through CHUYEN_HANG, and otherwise it lists
 * today's documents through P_LKE. It then reads settings into form fields and shared tables
 * (b_vat, b_dt_ma_kh and others) and shows, hides or locks controls by q.ma_dvi and by flags from
 * FQL_KTRA. After that it moves the editors that sit over gr_lke so they line up with its first
 * row's cells. Last, it picks b_kieu_cty.
 */
using System;
using System.Data;
using System.Drawing;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Linq;
using System.Windows.Forms;
#pragma warning disable IDE1006 // Naming Styles

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_580 : fnhap
    {
        private void giao_dich_580_Load(object sender, EventArgs e)
        {
            so_in.SelectedIndex = 0;
            // q.ma_dvi, q.nsd and q.kvuc from this object drive every branch below that depends on
            // the unit.
            se.se_nsd q = se.Fse_KTRA();
            int Xman_hinh = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            int yvi_tri_button = button2.Location.Y;
            int yform = this.Height;

            // Screens at least 1366 wide are scaled here. Narrower screens go to the else branch,
            // which passes the form to form.P_KTHUOC with 1364 and 603 instead.
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                // This works out to width × 1351 / 1366 / 1364. For a width of 1920 that is about
                // 1.392, and for 1366 about 0.990.
                float new_kt = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364");
                float new_ht = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / float.Parse("595");
                // The height factor is 1, so only widths and horizontal positions change. Heights
                // are set further down from the screen height.
                SizeF aF = new SizeF(new_kt, 1);
                this.Scale(aF);
                // Only top-level controls are visited. Each gets a Times New Roman font scaled by
                // new_kt, and grids get their band-0 column widths scaled and floored as well.
                foreach (Control qa in this.Controls)
                {
                    qa.Font = new Font("Times New Roman", (float)(qa.Font.SizeInPoints * new_kt));
                    if (qa is GR_lke)
                    {
                        for (int k = 0; k < (qa as GR_lke).DisplayLayout.Bands[0].Columns.Count; k++)
                        {
                            (qa as GR_lke).DisplayLayout.Bands[0].Columns[k].Width = (int.Parse(Math.Floor((double)((qa as GR_lke).DisplayLayout.Bands[0].Columns[k].Width * new_kt)).ToString()));
                        }
                    }
                    if (qa is UltraGrid)
                    {
                        for (int k = 0; k < (qa as UltraGrid).DisplayLayout.Bands[0].Columns.Count; k++)
                        {
                            (qa as UltraGrid).DisplayLayout.Bands[0].Columns[k].Width = (int.Parse(Math.Floor((double)((qa as UltraGrid).DisplayLayout.Bands[0].Columns[k].Width * new_kt)).ToString()));
                        }
                    }
                }
                // This runs if gr_lke is still wider than the screen minus 20. Both grids are then
                // multiplied by the same ratio, which brings gr_lke to about 1142/1280 of the
                // screen width. Example: screen 1366 and grid 1400 give a ratio of about 0.8705,
                // so gr_lke becomes 1218.
                if (gr_lke.Width > (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - 20))
                {
                    new_kt = float.Parse("1142") / float.Parse("1280.000") * float.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());
                    gr_lke.Width = (int.Parse(Math.Floor((double)(gr_lke.Width * new_kt)).ToString()));
                    gr_ctu.Width = (int.Parse(Math.Floor((double)(gr_ctu.Width * new_kt)).ToString()));
                }
            }
            else
            {
                float new_kt = float.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351 / 1366 / 1364;
                float new_ht = float.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height.ToString()) * 8 / 10 / 595;
                form.P_KTHUOC(this, 1364f, 603);
                if (gr_lke.Width > (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - 20))
                {
                    new_kt = float.Parse("1142") / float.Parse("1280.000") * float.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());
                    gr_lke.Width = (int.Parse(Math.Floor((double)(gr_lke.Width * new_kt)).ToString()));
                    gr_ctu.Width = (int.Parse(Math.Floor((double)(gr_ctu.Width * new_kt)).ToString()));
                }
            }

            // These are read again because the scaling above may have changed the form's size.
            Xman_hinh = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            yform = this.Height;

            int Xman_hinh_rong = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            int yform_rong = this.Width;
            // Since yform equals this.Height, the form ends up as the screen height minus 105
            // below 800, or minus 95 otherwise. A screen height of 1080 gives 985 and 768 gives
            // 663.
            if (Xman_hinh < 800)
            {
                this.Height = this.Height + (Xman_hinh - yform - 105);
            }
            else
            {
                this.Height = this.Height + (Xman_hinh - yform - 95);
            }
            // Both grids grow by what the form gained, less 20 or 10. Screens 1920 or wider
            // override this with a fixed 748, and the other width bands take a further 100 off.
            gr_lke.Height = gr_lke.Height + Xman_hinh - yform - 115;
            gr_ctu.Height = gr_ctu.Height + Xman_hinh - yform - 115;

            // Keeps panel1 5 pixels under gr_lke whatever height it was given.
            panel1.Top = gr_lke.Top + gr_lke.Height + 5;

            // Sets the form to the screen width minus a margin that grows as the screen narrows
            // (5, 10, 25, 45 or 75). A width from 1900 to 1919 matches no band and keeps its
            // current form width.
            if (Xman_hinh_rong >= 1920)
            {
                this.Width = this.Width + (Xman_hinh_rong - yform_rong - 5);
                this.gr_lke.Height = 748;
                this.gr_ctu.Height = 748;
            }
            if (Xman_hinh_rong < 1900 & Xman_hinh_rong >= 1600)
            {
                this.Width = this.Width + (Xman_hinh_rong - yform_rong - 10);
                gr_ctu.Height = gr_ctu.Height - 100;
                gr_lke.Height = gr_lke.Height - 100;
            }
            if (Xman_hinh_rong >= 1360 & Xman_hinh_rong < 1600)
            {
                this.Width = this.Width + (Xman_hinh_rong - yform_rong - 25);
                gr_ctu.Height = gr_ctu.Height - 100;
                gr_lke.Height = gr_lke.Height - 100;
            }
            if (Xman_hinh_rong < 1360 & Xman_hinh_rong >= 1028)
            {
                this.Width = this.Width + (Xman_hinh_rong - yform_rong - 45);
                gr_ctu.Height = gr_ctu.Height - 100;
                gr_lke.Height = gr_lke.Height - 100;
            }
            if (Xman_hinh_rong < 1028)
            {
                this.Width = this.Width + (Xman_hinh_rong - yform_rong - 75);
                gr_ctu.Height = gr_ctu.Height - 100;
                gr_lke.Height = gr_lke.Height - 100;
            }
            this.Top = 0;
            this.Left = 0;
         
            // gr_ctu follows gr_lke with a 10-pixel gap, so it must be placed after gr_lke's final
            // width is known.
            gr_ctu.Left = gr_lke.Left + gr_lke.Width + 10;

            // Right-aligns so_hieu with gr_ctu and puts its label 35 pixels to the left. The label
            // is set again after the unit-specific changes below.
            so_hieu.Left = gr_ctu.Left + gr_ctu.Width - so_hieu.Width;
            ultraLabel3.Left = so_hieu.Left - 35;
            Cthuvien.kenh.CHUAN_BI_SO_LIEU_SESSION();
            // knoi is shown when the ket_noi flag is "C". The unit "200" check comes after it, so
            // that unit always hides knoi.
            if (Cthuvien.lenh.FQL_KTRA("ket_noi") == "C")
            {
                lbl_knoi.Visible = true;
                knoi.Visible = true;
            }

            if (q.ma_dvi == "200")
            {
                lbl_knoi.Visible = false;
                knoi.Visible = false;
            }
            // When opened from another form, the owner must have a control named ret_so_ctu. Its
            // text is the document number to open.
            if (this.Owner != null)
            {
                string s = this.Owner.Controls["ret_so_ctu"].Text.ToString();

                object[] p = new object[] { s };
                // Only the first returned row is read, so the lookup must return at least one row.
                System.Data.DataTable dt = Cthuvien.dbsql.Fdt_LKE(p, "CPN_CTU_TEN");
                b_so_id_ctu = dt.Rows[0]["so_id_ctu"].ToString();

                System.Data.DataTable ma_bc_dt = Cthuvien.dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                ma_bcuoc.DataSource = ma_bc_dt;
                this.ma_bcuoc.DisplayMember = "ten";
                this.ma_bcuoc.ValueMember = "ma";

                System.Data.DataTable ma_knoi = Cthuvien.dbsql.Fdt_LKE("BP_MA_KNOI");
                knoi.DataSource = ma_knoi;
                this.knoi.DisplayMember = "ten";
                this.knoi.ValueMember = "ma";
                // The loop below reads the rows in gr_lke after this call. It activates cell 1 of
                // each row whose so_id equals the owner's number, so the last match stays active.
                CHUYEN_HANG(b_so_id_ctu,"0");
                for (int i = 0; i < gr_lke.Rows.Count; i++)
                {
                    if (gr_lke.Rows[i].Cells["so_id"].Value.ToString() == s)
                    {
                        gr_lke.Rows[i].Cells[1].Activate();
                        gr_lke.PerformAction(UltraGridAction.ExitEditMode);
                    }
                }

            }
            else
            {
                ngay_nh.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
                gio_nh.Text = System.DateTime.Now.ToString("HH:mm");
                int cngay = 0;
                // Takes the CNG_SO path when the date has slashes. The other branch reads ddMMyyyy
                // text as a yyyyMMdd number, for example "15092014" becomes 20140915.
                if (ngay_nh.Text.Contains("/"))
                { cngay = (Cthuvien.chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10))); }
                else
                { cngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2)); }
                object[] p = new object[] { cngay.ToString() };
                // Table 1 of the result feeds ma_bcuoc and table 2 feeds knoi. If table 2 is
                // missing, knoi is left unbound and no error is shown.
                System.Data.DataSet ds = Cthuvien.dbsql.Fds_LKE(p, "CPN_CTU_LKE");
                System.Data.DataTable ma_bc = ds.Tables[1];
                ma_bcuoc.DataSource = ma_bc;
                ma_bcuoc.SelectedIndex = 0;
                try
                {
                    System.Data.DataTable knoi_dt = ds.Tables[2];
                    knoi.DataSource = knoi_dt;
                    knoi.SelectedIndex = 0;
                }
                catch
                {
                }

                P_LKE();
            }
            // Kept in a field as well as used here, so the "C" setting can still be read after
            // Load.
            b_cuoc_qt_vnd = Cthuvien.lenh.FQL_KTRA("cuoc_qt_vnd");
            if (b_cuoc_qt_vnd == "C")
            {
                tn_qt.Visible = true;
                lbl_den.Visible = true;
            }

            // Unit "190" always works in VND without VAT, so the currency and VAT controls are
            // fixed and hidden.
            if (q.ma_dvi == "190")
            {
                chk_vat.Checked = false;
                chk_vat.Visible = false;
                lbl_nte.Visible = false;
                ma_nt.Text = "VND";
                ma_nt.Visible = false;
            }
            ultraLabel3.Left = so_hieu.Left - 35;
            try
            {
                // In khai_thac mode some fields are hidden and the rest are laid out in a chain
                // from gio_nh. Each control is offset from the one before it, so moving one
                // control shifts all of those after it.
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C")
                {
                    float new_kt = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width *10/ 1366 ;
                    lbl_tp.Visible = false;
                    ma_bcuoc.Visible = false;
                    chk_dtac.Visible = false;
                    tui_so.Visible = false;
                    lbl_cso.Visible = false;
                    int n2 = int.Parse((Math.Floor((double)((45) * new_kt)).ToString()));
                    if (tn_qt.Visible == false)
                    { n2 = n2 + 100; }
                    lbl_den.Left = gio_nh.Left + 65;
                    tn_qt.Left = lbl_den.Left + 40;
                    lbl_nte.Left = tn_qt.Left + 50;
                    ma_nt.Left = lbl_nte.Left + lbl_nte.Width + 5;
                    
                    chk_vat.Left = ma_nt.Left + 55;
                   
                    lbl_ct.Left = chk_vat.Left+55;
                    ten_ctu.Left = lbl_ct.Left + 115;
                }
            }
            catch
            {
            }
            try
            {
                if (Cthuvien.lenh.FQL_KTRA("tu_dvi") == "C")
                {
                    tinh_gui.Visible = true;
                    lbl20.Visible = true;
                }
            }
            catch
            {
            }
            // tinh_gui is filled from q.kvuc even when tu_dvi leaves it hidden.
            tinh_gui.Text = q.kvuc;
            if (Cthuvien.lenh.FQL_KTRA("thanh_toan") == "K")
            {
                btn_in_nhieu.Visible = false;
            }
           
            // These settings go into form fields, not locals, so they outlive this handler.
            b_vat = Cthuvien.lenh.FQL_HOI("vat", "1", "", "", "");
            b_vat_dv = Cthuvien.lenh.FQL_HOI("vat_dv", "1", "", "", "");
            b_tg = Cthuvien.lenh.FQL_HOI("ty_gia", "1", "", "", "");
            b_kluong_kg = Cthuvien.lenh.FQL_HOI("kluong_kg", "1", "", "", "").ToString();

            System.Data.DataTable nuoc = Cthuvien.dbsql.Fdt_LKE("CPN_NUOC_LKE");
            Cthuvien.bang.P_DOI_VTRI(ref nuoc, "ma", "ten");
            dr_tinh.DataSource = nuoc;
            this.dr_tinh.DisplayMember = "ten";
            this.dr_tinh.ValueMember = "ma";
            // Both dropdowns share one DataTable instance, so a change made through one shows in
            // the other. DisplayMember and ValueMember are set only on dr_tinh.
            dr_den.DataSource = nuoc;

            b_dt_sp = Cthuvien.dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");

            // The customer list is held outside this form and fetched only when it has no rows, so
            // later opens reuse the cached copy.
            if (Cthuvien.se.b_dt_ma_kh.Rows.Count < 1)
            {
                Cthuvien.se.b_dt_ma_kh = Cthuvien.dbsql.Fdt_LKE("CPN_MA_KH_DS");
            }
            // Works on a copy so that the row and column removals below leave the shared list
            // unchanged.
            System.Data.DataTable tt = Cthuvien.se.b_dt_ma_kh.Copy();
            Cthuvien.bang.P_BO_HANG(ref tt, "loai", "2");
            Cthuvien.bang.P_BO_HANG(ref tt, "loai", "3");
            // Unit "210" shows each code joined to its cmt value, so "A1" with cmt "123" becomes
            // "A1-123". cmt is dropped only after the join, and ma_kh gets contains-matching
            // suggestions.
            if (q.ma_dvi == "210")
            {
                Cthuvien.bang.P_BO_COT(ref tt, new string[] { "ma_dvi","dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no","dchi_lh","di_dong","dien_thoai","email","mat_khau","bhoat_dong" });
           for (int i=0;i<tt.Rows.Count;i++)
                    {
                    tt.Rows[i]["ma"]= tt.Rows[i]["ma"].ToString()+"-"+tt.Rows[i]["cmt"].ToString();
                    }
                Cthuvien.bang.P_BO_COT(ref tt, new string[] { "cmt" });
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }

            else if (q.ma_dvi == "190")
            {
                // Unit "190" shows the ten_tat value in place of the code. ten_tat is dropped only
                // after it has been copied into ma.
                Cthuvien.bang.P_BO_COT(ref tt, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong", "cmt" ,"mo_ta"});
                for (int i = 0; i < tt.Rows.Count; i++)
                {
                    tt.Rows[i]["ma"] = tt.Rows[i]["ten_tat"].ToString();
                }
                Cthuvien.bang.P_BO_COT(ref tt, new string[] { "ten_tat" });
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else
            {
                Cthuvien.bang.P_BO_COT(ref tt, new string[] {"ma_dvi", "dchi","mst","so_dt","cmt","ma_nh","tk_nh","ck","ma_ct","hoahong" ,"ten_npt","bang_cuoc","mabc","giaonhan","loai","nnhan_hcm","dchi_hcm","dthoai_hcm","nnhan_dng","dchi_dng","dthoai_dng","lien_he","kvuc","ten_e","ten_tat","cong_no","dchi_lh","di_dong","dien_thoai","email","mat_khau","bhoat_dong" });
            }
            // Both customer dropdowns share this one filtered table.
            dr_kh_cu.DataSource = tt;
            dr_kh.DataSource = tt;
            this.dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 300;

            // Two separate copies are made so that dropping "ten" for dr_cbo does not remove that
            // column from dr_nvgn.
            System.Data.DataTable nvgn = Cthuvien.se.b_dt_cbo.Copy();
            dr_nvgn.DataSource = nvgn;
            this.dr_nvgn.DisplayLayout.Bands[0].Columns[1].Width = 300;
            System.Data.DataTable nvgn_cbo = Cthuvien.se.b_dt_cbo.Copy();
            Cthuvien.bang.P_BO_COT(ref nvgn_cbo, new string[] { "ten"});
            dr_cbo.DataSource = nvgn_cbo;
            if (q.ma_dvi == "380")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Header.Caption = "N.nhận";
                phong.Checked = true;
            }
            // These units always charge VAT and cannot untick it. Unit "190" unticks and hides the
            // same box earlier.
            if (q.ma_dvi=="640" | q.ma_dvi=="170" | q.ma_dvi== "171")
            {
                chk_vat.Enabled = false;
                chk_vat.Checked = true;
                
            }
            object[] ppp = new object[] { "phieu_thu"};
            DataTable ma_mau = new DataTable();
            ma_mau = Cthuvien.dbsql.Fdt_LKE(ppp, "CPN_LOAI_TIEU_DE");
            // The template chooser is filled and shown only when there are two or more templates.
            // The item keys are the row indexes as text.
            if(ma_mau.Rows.Count>1)
            {
                mau_in.Visible = true;
                mau_in.Items.Clear();
                for (int i= 0; i<ma_mau.Rows.Count; i++)
                {
                    mau_in.Items.Add(i.ToString(), ma_mau.Rows[i]["ten"].ToString());
                }
                mau_in.SelectedIndex = 0;
            }

            // For unit "300" the entry date can be changed only when this permission check returns
            // "C".
            if (q.ma_dvi == "300")
            {
                if(Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q")!="C")
                    ngay_nh.Enabled = false; 
                    };
    

    // Payment types are a one-column table in which the code is both the value and the text shown.
    // T, C and P are always present, and the listed units also get N.
    System.Data.DataTable ttoan = new DataTable();
            ttoan.Columns.Add("ma", typeof(string));
            ttoan.Rows.Add();
            ttoan.Rows.Add();
            ttoan.Rows.Add();
            ttoan.Rows[0][0] = "T";
            ttoan.Rows[1][0] = "C";
            ttoan.Rows[2][0] = "P";
            if (q.ma_dvi == "150"| q.ma_dvi == "683" | q.ma_dvi == "640" | q.ma_dvi == "641"|q.ma_dvi=="642")
            {
                ttoan.Rows.Add();
                ttoan.Rows[3][0] = "N";
            }
            dr_ttoan.DataSource = ttoan;
            this.dr_ttoan.DisplayMember = "ma";
            this.dr_ttoan.ValueMember = "ma";
            gr_lke.DisplayLayout.Override.TipStyleCell = TipStyle.Show;

            b_xem_cuoc = Cthuvien.lenh.FQL_HOI_Q("CPN", "NTN", "X");
            b_nhap_kh = Cthuvien.lenh.FQL_KTRA("nhap_kh");
            int ncngay = (Cthuvien.chuyen.CNG_SO(ngay_nh.Text));
            // Dates are compared as yyyyMMdd numbers. Any entry date before 20140915, such as
            // 20140914, turns customer entry off whatever the setting says.
            if (ncngay < 20140915)
            {
                b_nhap_kh = "K";
            }
            System.Data.DataTable ttoan1 = Cthuvien.se.b_dt_ma_kh.Copy();

            // In customer-entry mode, ten_ctu lists the customers and the grid's ma_kh cells are
            // locked, so the customer is chosen from ten_ctu.
            if (b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";
                Cthuvien.bang.P_BO_COT(ref ttoan1, new string[] { "ma_dvi","dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh","ten", "mat_khau" });
                Cthuvien.bang.P_DOI_VTRI(ref ttoan1, "ma", "ten_tat");
                ten_ctu.DataSource = ttoan1;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.Disabled;
            }
            Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            int ngay_gia = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            // This list is fetched for the entry date, so it depends on ngay_nh having been set
            // above.
            Cthuvien.se.b_dt_dv_gt = Cthuvien.dbsql.Fdt_LKE(new object[] { ngay_gia, 2 }, "BP_MA_KGIA_LKE");

            // Lines up each editor over gr_lke with the matching cell of row 0. Any exception,
            // such as when gr_lke has no rows, is swallowed. A failure stops only the rest of its
            // own try block, so if "kluong" fails, vung_sau and cod keep their old positions.
            try
            {
                System.Drawing.Rectangle rect6 = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                huyen.Left = rect6.Left;

                Rectangle rect7 = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong.Left = rect7.Left;

                Rectangle rect8 = gr_lke.Rows[0].Cells["vung_sau"].GetUIElement().Rect;
                vung_sau.Left = rect8.Left;

                Rectangle rect9 = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                cod.Left = rect9.Left;
            }
            catch
            {
            }
            try
            {
                Rectangle rect10 = gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement().Rect;
                cuoc_chinh.Left = rect10.Left;

                Rectangle rect11 = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                cuoc_bs.Left = rect11.Left;

                Rectangle rect12 = gr_lke.Rows[0].Cells["dthu"].GetUIElement().Rect;
                dthu.Left = rect12.Left;

                Rectangle rect13 = gr_lke.Rows[0].Cells["pt_tt"].GetUIElement().Rect;
                pt_tt.Left = rect13.Left;
                Rectangle rect14 = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                ghi_chu.Left = rect14.Left;
            }
            catch
            {
            }
            try
            {
                Rectangle rect15 = gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement().Rect;
                kluong_qd.Left = rect15.Left;
            }
            catch
            {
            }
            try
            {
                Rectangle rect16 = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                tinh.Left = rect16.Left;
            }
            catch
            {
            }

            // For unit "631", dchi is shown and placed over the ten_kh column. A user named ADMIN
            // also sees its left position in a message box.
            try { if (q.ma_dvi == "631")
                {
                    System.Drawing.Rectangle rect17 = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect;
                    
                    dchi.Left = rect17.Left;
                    dchi.Visible = true;
                    if (q.nsd == "ADMIN")
                    {
                        MessageBox.Show(dchi.Left.ToString());
                    }
                }
                   
               }
            catch
            { }

            try
            {
                Rectangle rect18 = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
                ng_nhan.Left = rect18.Left;
            }

            catch
            { }
            // b_kieu_cty is only assigned for the listed units; for any other unit this handler
            // leaves it unchanged. Codes repeated in the list make no difference.
            if (q.ma_dvi == "740" | q.ma_dvi== "741" | q.ma_dvi == "743" | q.ma_dvi == "210" | q.ma_dvi == "631" | q.ma_dvi == "730" | q.ma_dvi == "760" | q.ma_dvi == "170" | q.ma_dvi == "171" | q.ma_dvi == "172" |q.ma_dvi== "680"|q.ma_dvi== "681"|q.ma_dvi=="682"|q.ma_dvi=="683"|q.ma_dvi== "685" | q.ma_dvi == "685"| q.ma_dvi == "686" | q.ma_dvi == "687" | q.ma_dvi == "688" |q.ma_dvi== "689" |q.ma_dvi == "690" | q.ma_dvi == "691"|q.ma_dvi== "180"| q.ma_dvi == "181" | q.ma_dvi == "182" | q.ma_dvi == "183" |q.ma_dvi== "184" |q.ma_dvi== "110" |q.ma_dvi== "120" |q.ma_dvi== "141"|q.ma_dvi== "144"|q.ma_dvi== "280"| q.ma_dvi == "260" | q.ma_dvi == "261" | q.ma_dvi == "262" |q.ma_dvi== "300"| q.ma_dvi == "310" | q.ma_dvi == "320" | q.ma_dvi == "330"|q.ma_dvi== "350" | q.ma_dvi == "351" | q.ma_dvi == "620" |q.ma_dvi== "470" |q.ma_dvi== "642" |q.ma_dvi== "380"| q.ma_dvi == "390" | q.ma_dvi == "400" | q.ma_dvi == "401" |q.ma_dvi== "290"| q.ma_dvi == "420" | q.ma_dvi == "430" | q.ma_dvi == "440" | q.ma_dvi == "460" | q.ma_dvi == "500" | q.ma_dvi == "220" | q.ma_dvi == "340" | q.ma_dvi == "660" | q.ma_dvi == "550" | q.ma_dvi == "510" |q.ma_dvi== "580"| q.ma_dvi == "240"| q.ma_dvi == "590"| q.ma_dvi == "591"| q.ma_dvi == "360" | q.ma_dvi == "850" | q.ma_dvi == "100" | q.ma_dvi == "900" | q.ma_dvi == "920" | q.ma_dvi == "910" | q.ma_dvi == "930" | q.ma_dvi == "160"| q.ma_dvi == "130" | q.ma_dvi == "820" | q.ma_dvi == "130" | q.ma_dvi == "940" | q.ma_dvi == "950" | q.ma_dvi == "520"| q.ma_dvi == "410"| q.ma_dvi == "640"| q.ma_dvi == "641"| q.ma_dvi == "642"| q.ma_dvi=="650" | q.ma_dvi == "960" | q.ma_dvi == "961" | q.ma_dvi == "962" | q.ma_dvi == "963" | q.ma_dvi == "964" | q.ma_dvi == "965"|q.ma_dvi=="980"| q.ma_dvi == "490" | q.ma_dvi == "491" | q.ma_dvi == "960" | q.ma_dvi == "961" | q.ma_dvi == "962" | q.ma_dvi == "963" | q.ma_dvi == "964" | q.ma_dvi == "965" | q.ma_dvi == "700" | q.ma_dvi == "710" | q.ma_dvi == "720" | q.ma_dvi == "550" | q.ma_dvi == "750" | q.ma_dvi == "751" | q.ma_dvi == "105" |q.ma_dvi== "802" |q.ma_dvi== "803" |q.ma_dvi== "804"| q.ma_dvi == "150" |q.ma_dvi== "460"| q.ma_dvi == "461")
            {
                b_kieu_cty = "740";
            }
            // This runs after the "740" list, so unit "210", which appears in both lists, ends up
            // as "200".
            if (q.ma_dvi == "200"| q.ma_dvi == "210" )
            {
                b_kieu_cty = "200";
            };
            try
            {
                // When the kieu_740 flag is "C", it overrides both choices above, including "200".
                // Errors from reading the flag are ignored and leave the earlier choice in place.
                if (Cthuvien.lenh.FQL_KTRA("kieu_740") == "C")
                {
                    b_kieu_cty = "740";
                };
            }
            catch
            { }
        }

    }
}
