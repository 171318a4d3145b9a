/*
 * Sets up a shipment entry screen. The Load handler first fits the form, its fonts and its grids
 * to the primary screen. It then fills dropdowns and grid value lists from database lookups, and
 * shows, hides or relabels controls by the session's ma_dvi and by FQL_KTRA/FQL_HOI_Q flags. With
 * an Owner form it opens the record named by the owner's ret_so_ctu control; without one it lists
 * records for today's date. gr_xem, gr_nhap and gr_sua switch an item grid between locked viewing,
 * a single blank new row and editing, and they share ultraDataSource1 and the b_id_dong_moi row-id
 * counter.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_selsavan : Cthuvien.fnhap
    {
        /// <summary>
        /// Order matters here: sizing runs first, then the data loads, then the branch-specific
        /// adjustments. The b_nhap_kh check near the end reads ngay_nh, so it needs that field
        /// filled earlier, either by the Owner path or by today's date.
        /// </summary>
        private void giao_dich_Load(object sender, EventArgs e)
        {
            so_in.SelectedIndex = 0;

            // The session object supplies ma_dvi for every branch check below, kvuc for tinh_gui,
            // and nsd for new rows in gr_nhap.
            Cthuvien.se.se_nsd ty = Cthuvien.se.Fse_KTRA();
            int myheight = Screen.PrimaryScreen.Bounds.Height;
            int btnLocationheight = button2.Location.Y;
            int labelLocationheight = this.Height;
            int myWidth = Screen.PrimaryScreen.Bounds.Width;
            int labelLocationWidth = this.Width;

            #region thiet lập độ cao chiều rộng
            // On screens at least 1366 wide, the form scales horizontally by SFW and keeps its
            // height (vertical factor 1). Fonts and grid column widths then scale by the same
            // factor. For example, at 1920 wide SFW = 1920*1351/1366/1364 ≈ 1.392, and at exactly
            // 1366 it is 1351/1364 ≈ 0.990.
            if (Screen.PrimaryScreen.Bounds.Width >= Convert.ToInt32("1366"))
            {
                float SFW = Screen.PrimaryScreen.Bounds.Width * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / (float.Parse("1364"));
                float SFH = Screen.PrimaryScreen.Bounds.Height / float.Parse("595");
                SizeF AutoScaleMode = new SizeF(SFW, 1);
                this.Scale(AutoScaleMode);

                // foreach over Controls visits only the form's direct children, so controls nested
                // in panels keep their font and column widths.
                foreach (Control con in Controls)
                {
                    // Every top-level control switches to Times New Roman. At SFW ≈ 1.392, a 9pt
                    // font becomes about 12.5pt.
                    con.Font = new Font("Times New Roman", (con.Font.SizeInPoints) * SFW);

                    if (con is Cthuvien.GR_lke)
                    {
                        // Column widths are floored after scaling. At SFW ≈ 1.392, a 100px column
                        // becomes 139px. Only band 0 is resized.
                        for (int i = 0; i < (con as Cthuvien.GR_lke).DisplayLayout.Bands[0].Columns.Count; i++)
                        {

                            (con as Cthuvien.GR_lke).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor((double)(((con as Cthuvien.GR_lke).DisplayLayout.Bands[0].Columns[i].Width) * SFW)).ToString());
                        }
                    }
                    if (con is UltraGrid)
                    {
                        for (int i = 0; i < (con as UltraGrid).DisplayLayout.Bands[0].Columns.Count; i++)
                        {

                            (con as UltraGrid).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor((double)(((con as UltraGrid).DisplayLayout.Bands[0].Columns[i].Width) * SFW)).ToString());
                        }
                    }

                }
            }
            else
            {
                float setfontWidth = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351f / 1366 / 1364;
                float setfontHeight = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * 8f / 10 / 595;
                Cthuvien.form.P_KTHUOC(this, 1364f, 603);
                // If gr_lke is still wider than the screen less 20px, gr_lke is shrunk to about
                // 1142/1280 of the screen width and gr_ctu by the same factor. For example, on a
                // 1280 screen with a 1300px grid the factor is 1142/1300 ≈ 0.878, so gr_lke
                // becomes 1142px.
                if (gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    setfontWidth = (float.Parse("1142") / float.Parse("1280.000")) * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());
                    gr_lke.Width = int.Parse(Math.Floor((double)(gr_lke.Width * setfontWidth)).ToString());
                    gr_ctu.Width = int.Parse(Math.Floor((double)(gr_ctu.Width * setfontWidth)).ToString());
                }
            }
            // These values are re-read because the scaling above changed the form's size.
            // labelLocationheight holds the height before the resize below, and the grid growth
            // uses it too.
            myheight = Screen.PrimaryScreen.Bounds.Height;
            labelLocationheight = this.Height;
            myWidth = Screen.PrimaryScreen.Bounds.Width;
            labelLocationWidth = this.Width;
            // Height += screen - Height - margin leaves the form at the screen height minus the
            // margin. A 768px screen gives 663px; a 1080px screen gives 985px.
            if (myheight < 800)
            {
                this.Height = (this.Height) + (myheight - labelLocationheight - int.Parse("105"));
            }
            else
            {
                this.Height = (this.Height) + (myheight - labelLocationheight - int.Parse("95"));
            }
            // Both grids grow by the same amount of free vertical space, so they stay equal in
            // added height. panel1 is then placed 5px under gr_lke.
            gr_lke.Height = (gr_lke.Height) + ((myheight - labelLocationheight) - int.Parse("95"));
            gr_ctu.Height = (gr_ctu.Height) + ((myheight - labelLocationheight) - int.Parse("95"));

            panel1.Top = (gr_lke.Top + gr_lke.Height) + int.Parse("5");
            
            // Each width band sets the form to the screen width less a margin that widens as the
            // screen narrows. At 1920 the form becomes 1915px; at 1366 it becomes 1351px.
            if (myWidth >= int.Parse("1920"))
            {
                this.Width = (this.Width) + (myWidth - labelLocationWidth - int.Parse("5"));
            }
            if (myWidth < 1900 & myWidth >= 1600)
            {
                this.Width = (this.Width) + (myWidth - labelLocationWidth - int.Parse("10"));
            }
            if (myWidth >= 1360 & myWidth < 1600)
            {
                this.Width = (this.Width) + (myWidth - labelLocationWidth - int.Parse("15"));
            }
            if (myWidth < 1360 & myWidth >= 1028)
            {
                this.Width = (this.Width) + (myWidth - labelLocationWidth - int.Parse("45"));
            }
            if (myWidth < 1028)
            {
                this.Width = (this.Width) + (myWidth - labelLocationWidth - int.Parse("75"));
            }
            // With the form pinned at the top-left, gr_ctu sits 10px right of gr_lke. so_hieu is
            // right-aligned to gr_ctu's right edge, and ultraLabel3 sits 35px left of so_hieu.
            this.Top = (0);
            (this.Left) = (int.Parse("0"));
            gr_ctu.Left = gr_lke.Left + gr_lke.Width + int.Parse("10");
            so_hieu.Left = gr_ctu.Left + gr_ctu.Width - so_hieu.Width;
            ultraLabel3.Left = so_hieu.Left - int.Parse("35");
          
            #endregion

            Cthuvien.kenh.CHUAN_BI_SO_LIEU_SESSION();

            if (Cthuvien.lenh.FQL_KTRA("ket_noi") == "C")
            {
                lbl_knoi.Visible = true;
                knoi.Visible = true;
            }

            // The Owner path needs the owner to have a control named ret_so_ctu. It also needs the
            // CPN_CTU_TEN lookup to return at least one row, because Rows[0] is read without a
            // check.
            if (this.Owner != null)
            {
                string so_id = this.Owner.Controls["ret_so_ctu"].Text;

                object[] p_lke = { so_id };
                DataTable dt_lke = Cthuvien.dbsql.Fdt_LKE(p_lke, "CPN_CTU_TEN");
                b_so_id_ctu = dt_lke.Rows[0]["so_id_ctu"].ToString();

                DataTable dt_loai_bc = Cthuvien.dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                ma_bcuoc.DataSource = dt_loai_bc;
                ma_bcuoc.DisplayMember = "ten";
                ma_bcuoc.ValueMember = "ma";

                DataTable dt_doi_tac = Cthuvien.dbsql.Fdt_LKE("BP_MA_KNOI");
                knoi.DataSource = dt_doi_tac;
                knoi.DisplayMember = "ten";
                knoi.ValueMember = "ma";

                CHUYEN_HANG(b_so_id_ctu, "0");

                // The loop does not break, so if several rows share the so_id, the last match gets
                // the active cell. ExitEditMode leaves the row active without a cell in edit.
                for (int i = 0; i < gr_lke.Rows.Count; i++)
                {
                    if ((gr_lke.Rows[i].Cells["so_id"].Value).ToString() == so_id)
                    {
                        gr_lke.Rows[i].Cells[1].Activate();
                        gr_lke.PerformAction(UltraGridAction.ExitEditMode);
                    }
                }
            }
            else {
                // ngay_nh is set in dd/MM/yyyy form, so the "/" branch is taken here. The other
                // branch reads an eight-digit ddMMyyyy text: "15092014" becomes 20140915.
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                gio_nh.Text = DateTime.Now.ToString("HH:mm");
                int iNgay = 0;
                if (ngay_nh.Text.Contains("/"))
                {
                    iNgay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                }
                else {
                    iNgay = Int32.Parse(ngay_nh.Text.Substring(4, 4)+ ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2)); 
                }
                object[] p_lke = { iNgay.ToString() };
                // The listing returns several tables. Table 1 feeds ma_bcuoc and table 2 feeds
                // knoi. A missing or empty table 2 is ignored by the empty catch, leaving knoi
                // unbound.
                DataSet dt_lke = Cthuvien.dbsql.Fds_LKE(p_lke, "CPN_CTU_LKE");
                
                DataTable dt_bc = dt_lke.Tables[1];
                ma_bcuoc.DataSource = dt_bc;
                ma_bcuoc.SelectedIndex = 0;

                try
                {
                    DataTable dt_dTac = dt_lke.Tables[2];
                    knoi.DataSource = dt_dTac;
                    knoi.SelectedIndex = 0;
                }
                catch
                { }

                P_LKE();
            }

            if (Cthuvien.lenh.FQL_KTRA("kieu_560") == "C")
            {
                b_kieu_cty = "560";
            }

            try
            {

                if (Cthuvien.lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    lbl_gnhan.Visible = true;
                    nguoi_nhan.Visible = true;
                    DataTable dt_nsd = Cthuvien.dbsql.Fdt_LKE(@"CPN_MA_NSD_XEM");
                    nguoi_nhan.DataSource = dt_nsd;
                    nguoi_nhan.SelectedIndex = 0;
                }
            }
            catch
            { }

            #region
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
                    float FLOAT_KT = Screen.PrimaryScreen.Bounds.Width * 10 / 1366;
                    lbl_tp.Visible = false;
                    ma_bcuoc.Visible = false;
                    chk_dtac.Visible = false;
                    tui_so.Visible = false;
                    lbl_cso.Visible = false;
                    int RIGHT_KT = int.Parse(Math.Floor((double)(45*FLOAT_KT )).ToString());
                }
            }
            catch
            { }

            try
            {
                if (Cthuvien.lenh.FQL_KTRA("tu_dvi") == "C")
                {
                    tinh_gui.Visible = true;
                    lbl20.Visible = true;
                }
            }
            catch
            { }

            // tinh_gui takes the session kvuc even when the tu_dvi flag keeps it hidden.
            this.tinh_gui.Text = ty.kvuc;

            if (Cthuvien.lenh.FQL_KTRA("thanh_toan") == "K")
            {
                btn_in_nhieu.Visible = false;
            }

            b_vat = Cthuvien.lenh.FQL_HOI("vat", "1", "", "", "");
            b_vat_dv = Cthuvien.lenh.FQL_HOI("vat_dv", "1", "", "", "");
            b_tg = Cthuvien.lenh.FQL_HOI("ty_gia", "1", "", "", "");
            #endregion
            #region
            // dr_tinh and dr_den are bound to the same DataTable instance, so both dropdowns show
            // the same rows.
            DataTable tinh = Cthuvien.dbsql.Fdt_LKE(@"CPN_NUOC_LKE");
            Cthuvien.bang.P_DOI_VTRI(ref tinh, "ma", "ten");
            dr_tinh.DataSource = tinh;
            dr_tinh.DisplayMember = "ten";
            dr_tinh.ValueMember = "ma";
            dr_den.DataSource = tinh;

            b_dt_sp = Cthuvien.dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            #region
            // The customer table on Cthuvien.se is loaded only when it has no rows, and later
            // opens reuse it. Each use below takes a Copy() so the row and column removals never
            // alter the cached table.
            if (Cthuvien.se.b_dt_ma_kh.Rows.Count < 1)
            {
                Cthuvien.se.b_dt_ma_kh = Cthuvien.dbsql.Fdt_LKE(@"CPN_MA_KH_DS"); 
            }
            DataTable dt_ma_kh = Cthuvien.se.b_dt_ma_kh.Copy();
            Cthuvien.bang.P_BO_HANG(ref dt_ma_kh, "loai", "2");
            Cthuvien.bang.P_BO_HANG(ref dt_ma_kh, "loai", "3");

            if (ty.ma_dvi == "210")
            {
                Cthuvien.bang.P_BO_COT(ref dt_ma_kh, "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau");

                for (int i = 0; i < dt_ma_kh.Rows.Count; i++)
                {
                    // For ma_dvi 210, each code gets the cmt value appended, e.g. "KH01" with cmt
                    // "123" becomes "KH01-123". That is why cmt is left out of the column list
                    // above and dropped only afterwards.
                    dt_ma_kh.Rows[i]["ma"] = dt_ma_kh.Rows[i]["ma"].ToString() + "-" + dt_ma_kh.Rows[i]["cmt"].ToString();
                }
                Cthuvien.bang.P_BO_COT(ref dt_ma_kh, "cmt");
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else
            {
                Cthuvien.bang.P_BO_COT(ref dt_ma_kh, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau");
            }
            dr_kh_cu.DataSource = dt_ma_kh;
            DataTable dt_kh = dt_ma_kh.Copy();
            Cthuvien.bang.P_BO_COT(ref dt_kh, "bhoat_dong", "mo_ta");
            for (int i = 0; i < dt_kh.Rows.Count; i++)
            {
                // dr_kh shows code and name joined by "--", e.g. "KH01--Name", or "KH01-123--Name"
                // for ma_dvi 210. dr_kh_cu keeps the plain codes because it is bound to dt_ma_kh
                // and not to this copy.
                dt_kh.Rows[i]["ma"] = dt_kh.Rows[i]["ma"].ToString() + "--" + dt_kh.Rows[i]["ten"].ToString();
            }
            dr_kh.DataSource = dt_kh;
            dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 300;
            
            #endregion

            if (ty.ma_dvi == "380")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Header.Caption = "N.nhận";
                phong.Checked = true;
            }
            // For these ma_dvi values, VAT is forced on and the user cannot clear it.
            if (ty.ma_dvi == "640"  || ty.ma_dvi=="170" || ty.ma_dvi == "171")
            {
                chk_vat.Enabled = false;
                chk_vat.Checked = true;
            }

            if (ty.ma_dvi == "210")
            {
                mau_in.Items[0].DisplayText = "cpn";
                mau_in.Items[1].DisplayText = "chành";
            }
            if (ty.ma_dvi == "820")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
            }

            if (ty.ma_dvi == "540")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Invoice";
            }
          
            if (ty.ma_dvi == "500")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
            }

            if (ty.ma_dvi == "682")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Galaxy";
            }

            if (ty.ma_dvi == "560")
            {
                mau_in.Items[0].DisplayText = "Có KL";
                mau_in.Items[1].DisplayText = "Không KL";
            }

            // These lists overlap, and the later blocks reapply the same settings. Branch 185
            // makes mau_in visible but keeps the default item texts, because only 180–184 are
            // relabeled.
            if (ty.ma_dvi == "101" || ty.ma_dvi == "210" || ty.ma_dvi == "540" || ty.ma_dvi == "682" || ty.ma_dvi == "500" || ty.ma_dvi == "820" || ty.ma_dvi == "560")
            {
                mau_in.Visible = true;
                mau_in.SelectedIndex = 0;
            }
            if (ty.ma_dvi == "181" || ty.ma_dvi == "182" ||ty.ma_dvi == "180" ||ty.ma_dvi == "183" ||ty.ma_dvi == "184")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "Norrodor";
            }

            if (ty.ma_dvi == "180" || ty.ma_dvi == "181" || ty.ma_dvi == "182" || ty.ma_dvi == "183" || ty.ma_dvi == "184" || ty.ma_dvi == "185")
            {
                mau_in.Visible = true;
                mau_in.SelectedIndex = 0;
            }

            if (ty.ma_dvi == "300")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A5";
                mau_in.Items[1].DisplayText = "A7";
                mau_in.SelectedIndex = 0;
            }
            if (ty.ma_dvi == "141")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "VP";
                mau_in.Items[1].DisplayText = "HNP";
                mau_in.SelectedIndex = 0;
            }

            if (ty.ma_dvi == "142")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "VP";
                mau_in.Items[1].DisplayText = "3T";
                mau_in.SelectedIndex = 0;
            }

            #endregion

            // For ma_dvi 520, when FQL_HOI_Q for CPN/NBO/Q is not "C", main charge entry is
            // disabled in both the grid column and the cuoc_chinh control.
            if (ty.ma_dvi == "520")
            {
                if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Activation.Disabled;
                    cuoc_chinh.Enabled = false;
                }
            }

            if (ty.ma_dvi == "300")
            {
                if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    ngay_nh.Enabled = false;
                }
            }

            /// tao combo thanh toana
            DataTable dt_tt = new DataTable();
            // The payment-type dropdown has one column, ma, used as both display and value: T, C
            // and P, plus N for ma_dvi 150 or 683. Rows are added first and then filled by index,
            // so row 3 exists only in that branch.
            dt_tt.Columns.Add("ma", typeof(string));
            dt_tt.Rows.Add();
            dt_tt.Rows.Add();
            dt_tt.Rows.Add();
            dt_tt.Rows[0][0] = "T";
            dt_tt.Rows[1][0] = "C";
            dt_tt.Rows[2][0] = "P";
            if (ty.ma_dvi == "150" || ty.ma_dvi == "683")
            {
                dt_tt.Rows.Add();
                dt_tt.Rows[3][0] = "N";
            }

            dr_ttoan.DataSource = dt_tt;
            dr_ttoan.DisplayMember = "ma";
            dr_ttoan.ValueMember = "ma";

            gr_lke.DisplayLayout.Override.TipStyleCell = TipStyle.Hide;

            b_xem_cuoc = Cthuvien.lenh.FQL_HOI_Q("CPN", "NTN", "X");

            #region
            b_nhap_kh = Cthuvien.lenh.FQL_KTRA("nhap_kh");
            int iNgay_nhan = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);

            // ngay_nh is compared as a yyyymmdd number, so any entry date before 20140915 turns
            // customer entry off whatever the flag says.
            if (iNgay_nhan < 20140915) b_nhap_kh = "K";

            // This copy comes straight from the cache, not from dt_ma_kh, so the loai 2 and 3
            // filtering above does not apply to ten_ctu. It keeps ten_tat but drops ten and cmt.
            DataTable dt_ma_kh_id = Cthuvien.se.b_dt_ma_kh.Copy();
            if (b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";
                Cthuvien.bang.P_BO_COT(ref dt_ma_kh_id, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh","ten","mat_khau");
                Cthuvien.bang.P_DOI_VTRI(ref dt_ma_kh_id, "ma", "ten_tat");
                ten_ctu.DataSource = dt_ma_kh_id;

                // When ten_ctu carries the customer, the ma_kh checkbox is hidden and cleared, and
                // the grid's ma_kh column becomes read-only.
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
            }
            // These two tables are reloaded on every open and stored on Cthuvien.se. The second is
            // keyed on the entry date with the argument 2.
            Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            int iNgay_gt = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            Cthuvien.se.b_dt_dv_gt = Cthuvien.dbsql.Fdt_LKE(new object[] { iNgay_gt, 2 }, "BP_MA_KGIA_LKE");
            #endregion
            P_VTRI_CHECKBOX();
        }

        /// <summary>
        /// If b_sua is 2, each pass resets ultraDataSource1 to one blank row, rebinds it and
        /// enables only b_col, and the other columns keep their current activation. Any other b_sua
        /// value disables every band-0 column.
        /// </summary>
        private void gr_xem(UltraGrid gr, string b_col)
        {
          
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                if (b_sua == 2)
                {
                    ultraDataSource1.Rows.Clear();
                    ultraDataSource1.Rows.Add();
                    gr.DataSource = ultraDataSource1;

                    gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Activation.AllowEdit;
                    gr.PerformAction(UltraGridAction.ExitEditMode);
                }
                else
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.Disabled;
            }
        }

        private void gr_nhap(UltraGrid gr, string b_col)
        {
            Cthuvien.se.se_nsd ty = Cthuvien.se.Fse_KTRA();
            // Every column is enabled first. The disables at the end must come after this loop, or
            // these columns would stay editable.
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
            }
            // A grid without a pt_tt column throws on this line. The empty catch lets the method
            // go on to reset the data.
            try
            {
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            }
            catch
            { }
            // The grid is rebound to a single blank row, and b_col in that row gets focus. b_col
            // must be a band-0 column key.
            ultraDataSource1.Rows.Clear();
            ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;
            gr.Rows[0].Cells[b_col].Activate();

            // Each new row takes the current counter and advances it, so ids never repeat within
            // the form. For example, a counter of 5 gives the row so_id 5 and leaves 6 for the
            // next one.
            gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;
            b_id_dong_moi += 1;
            gr.ActiveRow.Cells["loai_bp"].Value = "1";
            gr.ActiveRow.Cells["huyen"].Value = "0";
            gr.ActiveRow.Cells["pt_tt"].Value = "C";
            gr.ActiveRow.Cells["stt"].Value = "1";
            gr.ActiveRow.Cells["ng_nhan"].Value = ty.nsd;

            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(vung_sau, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            gr.PerformAction(UltraGridAction.ExitEditMode);
            //mac dinh khong nhap
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.Disabled;
            //xu ly rieng
            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;

        }
        /// <summary>
        /// Unlike gr_nhap, this keeps the grid's current rows and leaves totals columns editable.
        /// Each column is handled in its own try, so a failure on one column does not stop the
        /// rest.
        /// </summary>
        private void gr_sua(UltraGrid gr)
        {
            int i = 0;
            while (i < gr.DisplayLayout.Bands[0].Columns.Count)
            {
                try
                {
                    // AllowEdit is applied before the pt_tt style line. If that line throws,
                    // column i has already been enabled.
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    if (gr.DisplayLayout.Bands[0].Columns[i].Key == "ma_kh")
                    {
                        // ma_kh stays read-only during edits unless FQL_HOI_Q for CPN/NBO/M
                        // returns "C".
                        if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")
                        {
                            gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;

                        }
                    }
                }
                catch
                { }
                i++;
            }
            gr.PerformAction(UltraGridAction.ExitEditMode);
        }
        
      
    }

}
