/*
 * Sets up the transaction-entry form when it loads. It first fits the form and its two grids to
 * the primary screen, then fills the lookup lists and grid drop-downs from stored procedures and
 * session tables, and shows or hides controls by the user's unit code and by switch settings read
 * through lenh. The form takes one of two data paths: with an owner form, it opens the record
 * named by the owner's ret_so_ctu control; without one, it lists today's records. Several fields
 * set here (b_vat, b_tg, b_kluong_kg, b_xem_cuoc, b_nhap_kh, b_kieu_cty, b_dt_sp, b_dt_in_bill)
 * and the session tables se.b_dt_dv and se.b_dt_dv_gt are left for the form's other handlers.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.UltraWinGrid;
using ClosedXML.Excel;
using System.Data.OracleClient;
using Infragistics.Shared;
using Infragistics.Win;
using Cthuvien;
using System.Linq;
using Newtonsoft.Json;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using Infragistics.Win.UltraWinEditors;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich : fnhap
    {
        private void giao_dich_Load(object sender, EventArgs e)
        {
            #region Xac dinh kich thuoc cua do phan giai man hinh

            // so_in must already hold at least one item, or setting index 0 throws.
            so_in.SelectedIndex = 0;

            // The session user read here decides every unit-specific branch below through
            // sedung.ma_dvi, and also supplies kvuc and nsd.
            se.se_nsd sedung = se.Fse_KTRA();

            int intScreenHeight = Screen.PrimaryScreen.Bounds.Height;
            int button2_H_Y = button2.Location.Y;
            int this_H = this.Height;


            if (Screen.PrimaryScreen.Bounds.Width < 1366)
            {
                // On screens narrower than 1366 px the grid factor is set only inside the width
                // check below, so the grids keep their width unless gr_lke is wider than the
                // screen less 20 px.
                float nc = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351 / (1366) / (1364);
                float cp = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * 8 / 10 / (595);
                form.P_KTHUOC(this, 1364, 603);

                if (gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                {

                    // Scales gr_lke so its new width is 1142/1280 of the screen width. For
                    // example, at a 1280 px screen with gr_lke 1300 px wide, nc = 0.8922 * 1280 /
                    // 1300 = 0.8785, so gr_lke becomes floor(1300 * 0.8785) = 1142. gr_ctu is
                    // scaled by the same factor.
                    nc = float.Parse("1142") / float.Parse("1280.000") * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());

                    gr_lke.Width = Int32.Parse(Math.Floor(gr_lke.Width * nc).ToString());
                    gr_ctu.Width = Int32.Parse(Math.Floor(gr_ctu.Width * nc).ToString());
                }
            }

            else
            {
                // Horizontal factor = width * 1351 / 1366 / 1364. At 1366 px this is about 0.9905;
                // at 1920 px it is 2,593,920 / 1366 / 1364, about 1.392.
                float TI_LE = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364");
                float TI_LE_H = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * float.Parse("10") / float.Parse("10") / float.Parse("595");

                SizeF s = new SizeF(TI_LE, 1);
                // The height factor is 1, so only horizontal positions and widths are stretched.
                this.Scale(s);
                // Only the form's direct child controls are visited; controls nested inside panels
                // keep their fonts and column widths.
                foreach (Control c in this.Controls)
                {
                    // Font size follows the width factor, so at 1920 px a 9 pt font becomes about
                    // 12.5 pt, always in Times New Roman.
                    c.Font = new Font("Times New Roman", c.Font.SizeInPoints * TI_LE);
                    if (c is GR_lke)
                    {
                        // Each column of the first band is widened by the same factor and floored
                        // to whole pixels, so the columns track the stretched grid.
                        for (int j = 0; j < (c as GR_lke).DisplayLayout.Bands[0].Columns.Count; j++)
                        {
                            (c as GR_lke).DisplayLayout.Bands[0].Columns[j].Width = Int32.Parse(Math.Floor((float)((c as GR_lke).DisplayLayout.Bands[0].Columns[j].Width) * TI_LE).ToString());
                        }
                    }
                    if (c is UltraGrid)
                    {
                        for (int j = 0; j < (c as UltraGrid).DisplayLayout.Bands[0].Columns.Count; j++)
                        {
                            (c as UltraGrid).DisplayLayout.Bands[0].Columns[j].Width = Int32.Parse(Math.Floor((float)((c as UltraGrid).DisplayLayout.Bands[0].Columns[j].Width) * TI_LE).ToString());
                        }
                    }
                }

                // Applies the same 1142/1280-of-screen cap as the narrow-screen branch when the
                // stretched gr_lke is still too wide.
                if (gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    TI_LE = float.Parse("1142") / float.Parse("1280.000") * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());

                    gr_lke.Width = Int32.Parse(Math.Floor(gr_lke.Width * TI_LE).ToString());
                    gr_ctu.Width = Int32.Parse(Math.Floor(gr_ctu.Width * TI_LE).ToString());
                }

            }



            #endregion

            // The heights are read again so the adjustment below starts from the size the scaling
            // region left.
            intScreenHeight = Screen.PrimaryScreen.Bounds.Height;

            this_H = this.Height;
            int intW = Screen.PrimaryScreen.Bounds.Width;
            int frW = this.Width;
            // Since this_H equals the current height, the form ends at screen height less 105 px
            // below 800 px, and less 95 px otherwise. For example, at 900 px the height becomes
            // 805.
            if (intScreenHeight < 800)
            {
                this.Height = this.Height + (intScreenHeight - this_H-105);
            }
            else
            {
                this.Height = this.Height + (intScreenHeight - this_H - 95);
            }
            // Both grids gain the screen height less the form height less 115. At 900 px screen
            // height with a 700 px form, that adds 85 px.
            gr_lke.Height += (intScreenHeight - this_H - 115);
            gr_ctu.Height += (intScreenHeight - this_H - 115);
            panel1.Top = gr_lke.Top + gr_lke.Height + 5;
            // Width bands: 1920 px and up leaves 5 px free and fixes the grids at 748 px high. The
            // lower bands leave 10, 25, 45 or 75 px and take 100 px off each grid. A width from
            // 1900 to 1919 matches no band, so the form width and grid heights stay as they are.
            if (intW >= 1920)
            {
                this.Width = this.Width + (intW - frW - 5);
                gr_lke.Height = 748;
                gr_ctu.Height = 748;
            }
            if (intW < 1900 && intW >= 1600)
            {
                this.Width = this.Width + (intW - frW - 10);
                gr_ctu.Height -= 100;
                gr_lke.Height -= 100;
            }

            if (intW < 1600 && intW >= 1360)
            {
                this.Width = this.Width + (intW - frW - 25);
                gr_ctu.Height -= 100;
                gr_lke.Height -= 100;
            }

            if (intW < 1360 && intW >= 1028)
            {
                this.Width = this.Width + (intW - frW - 45);
                gr_ctu.Height -= 100;
                gr_lke.Height -= 100;
            }
            if (intW < 1028)
            {
                this.Width = this.Width + (intW - frW - 75);

                gr_ctu.Height -= 100;
                gr_lke.Height -= 100;
            }
            this.Top = 0; 
            this.Left = 0;
            // gr_ctu sits 10 px right of gr_lke, so_hieu is right-aligned with gr_ctu, and its
            // label sits 35 px to its left. These steps must follow the width changes above.
            gr_ctu.Left = gr_lke.Left + gr_lke.Width + 10;
            so_hieu.Left = gr_ctu.Left + gr_ctu.Width - so_hieu.Width;
            ultraLabel3.Left = so_hieu.Left - 35;

            kenh.CHUAN_BI_SO_LIEU_SESSION();

            // The connection picker shows when the ket_noi switch is "C". Unit 200 then hides it
            // again, because this check runs second.
            if (lenh.FQL_KTRA("ket_noi") == "C")
            {
                lbl_knoi.Visible = true;
                knoi.Visible = true;
            }
            if (sedung.ma_dvi == "200")
            {
                lbl_knoi.Visible = false;
                knoi.Visible = false;
            }

            // Owner path. The owner must have a control named ret_so_ctu, and CPN_CTU_TEN must
            // return at least one row, or Rows[0] throws.
            if (this.Owner != null)
            {
                String b_sid = this.Owner.Controls["ret_so_ctu"].Text;
                Object[] b_dt = new Object[] { b_sid };
                DataTable b_dt_ctu = dbsql.Fdt_LKE(b_dt, "CPN_CTU_TEN");
                b_so_id_ctu = b_dt_ctu.Rows[0]["so_id_ctu"].ToString();

                DataTable b_ma_bc = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                ma_bcuoc.DataSource = b_ma_bc;
                ma_bcuoc.DisplayMember = "ten";
                ma_bcuoc.ValueMember = "ma";

                DataTable b_knoi = dbsql.Fdt_LKE("BP_MA_KNOI");
                knoi.DataSource = b_knoi;
                knoi.DisplayMember = "ten";
                knoi.ValueMember = "ma";
                // The lookup sources are bound before CHUYEN_HANG runs, so they are in place when
                // it loads the record.
                CHUYEN_HANG(b_so_id_ctu, "0");

                // Activates the row whose so_id equals the owner's id and enters edit mode on its
                // second cell. If several rows match, the last one stays active.
                for (int i=0;i<gr_lke.Rows.Count;i++)
                {
                    if (gr_lke.Rows[i].Cells["so_id"].Value.ToString() == b_sid)
                    {
                        gr_lke.Rows[i].Cells[1].Activate();
                        gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                    }
                }    
                
            }
            else
            {

                // No owner: the entry date and time default to now, and the list for that day is
                // loaded.
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                gio_nh.Text = DateTime.Now.ToString("HH:mm");
                int sngay = 0; 
                // Turns the date text into a number. The fallback takes characters 4-7, 2-3 and
                // 0-1, so "15092014" becomes 20140915 (yyyymmdd).
                if (ngay_nh.Text.Contains("/"))
                {
                    sngay = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0,10));
                }
                else
                {
                    sngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                }
                
                Object[] b_lke = new Object[] { sngay.ToString() };
                // CPN_CTU_LKE returns several tables: table 1 feeds ma_bcuoc and table 2 feeds
                // knoi.
                DataSet ds_lke = dbsql.Fds_LKE(b_lke, "CPN_CTU_LKE");
                
                DataTable dtbc = ds_lke.Tables[1];
                ma_bcuoc.DataSource = dtbc;
                ma_bcuoc.SelectedIndex = 0;

                // If table 2 is missing or empty, the catch leaves knoi unbound and loading
                // carries on.
                try
                {
                    DataTable dtkn = ds_lke.Tables[2];
                    knoi.DataSource = dtkn;
                    knoi.SelectedIndex = 0;
                }    
                catch { }



                P_LKE();
            }

            // b_cuoc_qt_vnd is kept for other handlers; "C" also shows the international fields.
            b_cuoc_qt_vnd = lenh.FQL_KTRA("cuoc_qt_vnd");
            if (b_cuoc_qt_vnd=="C")
            {
                tn_qt.Visible = true;
                lbl_den.Visible = true;
            }
            // Unit 190 turns VAT off, fixes the currency to VND and hides both controls.
            if (sedung.ma_dvi == "190")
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
                // With the khai_thac switch on, the postage-table and packing controls are hidden.
                // The header controls are then laid out left to right, each placed from the Left
                // of the one before it, so this order must be kept.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    float TI_LE = Screen.PrimaryScreen.Bounds.Width * 10 / 1366;

                    lbl_tp.Visible = false;
                    ma_bcuoc.Visible = false;
                    chk_dtac.Visible = false;

                    tui_so.Visible = false;
                    lbl_cso.Visible = false;

                    int vytri = Int32.Parse(Math.Floor(45f*TI_LE).ToString());

                    if (tn_qt.Visible== false)
                    {
                        vytri += 100;
                    }    
                    lbl_den.Left = gio_nh.Left + 65;
                    tn_qt.Left = lbl_den.Left+40;
                    lbl_nte.Left = tn_qt.Left + 50;
                    ma_nt.Left = lbl_nte.Left+lbl_nte.Width+5;
                    chk_vat.Left = ma_nt.Left + 55;
                    lbl_ct.Left = chk_vat.Left + 55;
                    ten_ctu.Left = lbl_ct.Left + 115;

                }
            }
            catch
            {
            }
            try
            {
                // Any failure reading the tu_dvi switch is swallowed, and the sender-province
                // field stays hidden.
                if (lenh.FQL_KTRA("tu_dvi") == "C")
                {
                    tinh_gui.Visible = true;
                    lbl20.Visible = true;
                }
            }
            catch { }
            // The sender province is always filled from the session area, whether or not it is
            // visible.
            tinh_gui.Text = sedung.kvuc;

            // A "K" value for thanh_toan hides the print-many button.
            if (lenh.FQL_KTRA("thanh_toan") == "K")
            {
                btn_in_nhieu.Visible = false;
            }
            
            // These settings are fetched once per load and held in fields for the pricing and
            // printing code.
            b_vat = lenh.FQL_HOI("vat","1","","","");
            b_vat_dv = lenh.FQL_HOI("vat_dv", "1", "", "", "");
            b_tg = lenh.FQL_HOI("ty_gia", "1", "", "", "");
            b_kluong_kg = lenh.FQL_HOI("kluong_kg", "1", "", "", "").ToString();

            
            

            // dr_tinh and dr_den are bound to the same DataTable instance, so both list the same
            // rows.
            DataTable B_TINH = dbsql.Fdt_LKE("CPN_NUOC_LKE");
            bang.P_DOI_VTRI(ref B_TINH, "ma", "ten");
            dr_tinh.DataSource = B_TINH;
            dr_tinh.DisplayMember = "ten";
            dr_tinh.ValueMember = "ma";
            dr_den.DataSource = B_TINH;

            b_dt_sp = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");

            // The customer table is cached in the session and fetched only when the cache is
            // empty.
            if (se.b_dt_ma_kh.Rows.Count < 1)
            {
                se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
            }    

            // Working on a copy keeps whatever P_BO_HANG and P_BO_COT do to dtb_ off the session
            // table.
            DataTable dtb_ = se.b_dt_ma_kh.Copy();
            bang.P_BO_HANG(ref dtb_, "loai", "2");
            bang.P_BO_HANG(ref dtb_, "loai", "3");

            if (sedung.ma_dvi == "210")
            {
                bang.P_BO_COT(ref dtb_, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong" });
                // Unit 210 shows the code joined to cmt, so "KH01" with cmt "123" becomes
                // "KH01-123". cmt is passed to P_BO_COT only after its values are merged.
                for (int j=0;j<dtb_.Rows.Count;j++)
                {
                    dtb_.Rows[j]["ma"] = dtb_.Rows[j]["ma"].ToString()+"-"+ dtb_.Rows[j]["cmt"].ToString() ;
                }
                bang.P_BO_COT(ref dtb_, new string[] { "cmt" });
                // Contains-mode suggestions let the user find a customer by any part of the merged
                // code.
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode= AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else if (sedung.ma_dvi == "190")
            {
                bang.P_BO_COT(ref dtb_, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong", "cmt", "mo_ta" });
                // Unit 190 replaces each code with its ten_tat value before that column is passed
                // to P_BO_COT.
                for (int j = 0; j < dtb_.Rows.Count; j++)
                {
                    dtb_.Rows[j]["ma"] = dtb_.Rows[j]["ten_tat"].ToString();
                }
                bang.P_BO_COT(ref dtb_, new string[] { "ten_tat" });
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else
            {
                bang.P_BO_COT(ref dtb_, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong" });
            }
            
            // Both customer drop-downs share dtb_. Columns[1] must exist for the width setting.
            dr_kh_cu.DataSource = dtb_;
            dr_kh.DataSource = dtb_;
            dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 300;


            // Staff lists come from copies of se.b_dt_cbo: dr_nvgn gets all columns, and dr_cbo
            // gets the copy passed to P_BO_COT with "ten".
            DataTable b_dt_cbo = se.b_dt_cbo.Copy();
            dr_nvgn.DataSource = b_dt_cbo;
            dr_nvgn.DisplayLayout.Bands[0].Columns[1].Width = 300;
            
            DataTable b_dt_nvch = se.b_dt_cbo.Copy();
            bang.P_BO_COT(ref b_dt_nvch, new string[] { "ten" });
            dr_cbo.DataSource = b_dt_nvch;

            if (sedung.ma_dvi == "380")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Header.Caption = "N.nhận";
                phong.Checked = true;      
            }    
            // Units 640, 170 and 171 always charge VAT: the box is checked and locked.
            if (sedung.ma_dvi=="640"|| sedung.ma_dvi =="170" || sedung.ma_dvi == "171")
            {
                chk_vat.Enabled = false;
                chk_vat.Checked = true;
            }    
            // The print-template picker appears only when CPN_LOAI_TIEU_DE returns more than one
            // row. Each item's key is its row index as text, and its label is the row's ten.
            Object[] b_in = new Object[] { "phieu_thu" };
            DataTable b_dt_in = new DataTable();
            b_dt_in = dbsql.Fdt_LKE(b_in, "CPN_LOAI_TIEU_DE");
            b_dt_in_bill = b_dt_in;
            if (b_dt_in.Rows.Count > 1)
            {
                mau_in.Visible = true;
                mau_in.Items.Clear();
                for (int j = 0; j < b_dt_in.Rows.Count; j++)
                {
                    mau_in.Items.Add(j.ToString(), b_dt_in.Rows[j]["ten"].ToString());
                }
                mau_in.SelectedIndex = 0;
            }

            // For unit 300 the entry date is locked unless the NBO permission check returns "C".
            if (sedung.ma_dvi=="300")
            {
                if (lenh.FQL_HOI_Q("CPN","NBO","Q")!="C")
                {
                    ngay_nh.Enabled = false;
                }    
            }    

            // Payment codes T, C and P are offered to every unit; the listed units also get N. The
            // code is both the shown text and the value.
            DataTable ldt_ttoan = new DataTable();
            ldt_ttoan.Columns.Add("ma", typeof(String));
            ldt_ttoan.Rows.Add();
            ldt_ttoan.Rows.Add();
            ldt_ttoan.Rows.Add();
            ldt_ttoan.Rows[0][0] = "T";
            ldt_ttoan.Rows[1][0] = "C";
            ldt_ttoan.Rows[2][0] = "P";
            if (sedung.ma_dvi == "150" || sedung.ma_dvi == "683" || sedung.ma_dvi == "640" || sedung.ma_dvi == "641" || sedung.ma_dvi == "642")
            {
                ldt_ttoan.Rows.Add();
                ldt_ttoan.Rows[3][0] = "N";
            }

            dr_ttoan.DataSource = ldt_ttoan;
            dr_ttoan.DisplayMember = "ma";
            dr_ttoan.ValueMember = "ma";

            
            gr_lke.DisplayLayout.Override.TipStyleCell = TipStyle.Hide;
            // The date is compared as yyyymmdd, the same form built above, so for any date before
            // 20140915 customer entry is off whatever the nhap_kh switch says.
            b_xem_cuoc = lenh.FQL_HOI_Q("CPN","NTN","X");
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            int ngay = chuyen.CNG_SO(ngay_nh.Text);
            if (ngay < 20140915) b_nhap_kh = "K";

            DataTable B_TEN = se.b_dt_ma_kh.Copy();
            // In customer mode ten_ctu lists customers, the ma_kh option is hidden and unchecked,
            // and the grid's ma_kh cell is read-only.
            if (b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";
                bang.P_BO_COT(ref B_TEN, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "ten", "mat_khau" });
                bang.P_DOI_VTRI(ref B_TEN, "ma", "ten_tat");
                ten_ctu.DataSource = B_TEN;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
            }

            // Both session tables are refreshed on every load; the second is keyed by the current
            // entry date.
            se.b_dt_dv = dbsql.Fdt_LKE(new Object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            int sngay1 = chuyen.CNG_SO(ngay_nh.Text);
            se.b_dt_dv_gt = dbsql.Fdt_LKE(new Object[] { sngay1,2 }, "BP_MA_KGIA_LKE");
            // Aligns each header editor with its grid column using the on-screen rectangle of row
            // 0's cell. If the grid is empty, or a cell is not displayed, the lookup throws, and
            // the catch skips the rest of that group.
            try
            {
                Rectangle test1 = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                huyen.Left = test1.Left;

                Rectangle test7 = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong.Left = test7.Left;

                Rectangle test13 = gr_lke.Rows[0].Cells["vung_sau"].GetUIElement().Rect;
                vung_sau.Left = test13.Left;

                Rectangle test16 = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                cod.Left = test16.Left;
            }
            catch { }

            // Each group has its own try, so a failure in one leaves the editors of the other
            // groups aligned.
            try
            {
                Rectangle test2 = gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement().Rect;
                cuoc_chinh.Left = test2.Left;

                Rectangle test8 = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                cuoc_bs.Left = test8.Left;

                Rectangle test3 = gr_lke.Rows[0].Cells["dthu"].GetUIElement().Rect;
                dthu.Left = test3.Left;

                Rectangle test9 = gr_lke.Rows[0].Cells["pt_tt"].GetUIElement().Rect;
                pt_tt.Left = test9.Left;

                Rectangle test11 = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                ghi_chu.Left = test11.Left;
            }
            catch { }

            try
            {
                Rectangle test4 = gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement().Rect;
                kluong_qd.Left = test4.Left;
            }
            catch { }

            try
            {
                Rectangle test5 = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                tinh.Left = test5.Left;
            }
            catch { }

            try
            {
                // Unit 631 shows the address editor over the ten_kh column, and shows its Left
                // value in a message box to ADMIN.
                if (sedung.ma_dvi == "631")
                {
                    Rectangle test6 = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect;
                    dchi.Left = test6.Left;
                    dchi.Visible = true;

                    if (sedung.nsd == "ADMIN")
                    {
                        MessageBox.Show(dchi.Left.ToString());
                    }
                }
            }
            catch { }


            try
            {
                Rectangle test12 = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
                ng_nhan.Left = test12.Left;
               
            } catch { }



            // Units in this list use the "740" style. A unit not listed keeps whatever b_kieu_cty
            // held before.
            if (sedung.ma_dvi == "740"
            || sedung.ma_dvi == "741"
            || sedung.ma_dvi == "743"
            || sedung.ma_dvi == "210"
            || sedung.ma_dvi == "631" || sedung.ma_dvi == "730"
            || sedung.ma_dvi == "760"
            || sedung.ma_dvi == "170" || sedung.ma_dvi == "171" || sedung.ma_dvi == "172"
            || sedung.ma_dvi == "680" || sedung.ma_dvi == "681" || sedung.ma_dvi == "682" || sedung.ma_dvi == "683" || sedung.ma_dvi == "685" || sedung.ma_dvi == "685" || sedung.ma_dvi == "686" || sedung.ma_dvi == "687" || sedung.ma_dvi == "688" || sedung.ma_dvi == "689" || sedung.ma_dvi == "690" || sedung.ma_dvi == "691"
            || sedung.ma_dvi == "180" || sedung.ma_dvi == "181" || sedung.ma_dvi == "182" || sedung.ma_dvi == "183" || sedung.ma_dvi == "184"
            || sedung.ma_dvi == "110"
            || sedung.ma_dvi == "120"
            || sedung.ma_dvi == "141"
            || sedung.ma_dvi == "144"
            || sedung.ma_dvi == "280"
            || sedung.ma_dvi == "260" || sedung.ma_dvi == "261" || sedung.ma_dvi == "262"
            || sedung.ma_dvi == "300"
            || sedung.ma_dvi == "310"
            || sedung.ma_dvi == "320"
            || sedung.ma_dvi == "330"
            || sedung.ma_dvi == "350" || sedung.ma_dvi == "351"
            || sedung.ma_dvi == "620"
            || sedung.ma_dvi == "470"
            || sedung.ma_dvi == "642"
            || sedung.ma_dvi == "380"
            || sedung.ma_dvi == "390"
            || sedung.ma_dvi == "400" || sedung.ma_dvi == "401"
            || sedung.ma_dvi == "290"
            || sedung.ma_dvi == "420"
            || sedung.ma_dvi == "430"
            || sedung.ma_dvi == "440"
            || sedung.ma_dvi == "460"
            || sedung.ma_dvi == "500"
            || sedung.ma_dvi == "220"
            || sedung.ma_dvi == "340"
            || sedung.ma_dvi == "660"
            || sedung.ma_dvi == "550"
            || sedung.ma_dvi == "510"
            || sedung.ma_dvi == "580"
            || sedung.ma_dvi == "240"
            || sedung.ma_dvi == "590" || sedung.ma_dvi == "591"
            || sedung.ma_dvi == "360"
            || sedung.ma_dvi == "850"
            || sedung.ma_dvi == "100"
            || sedung.ma_dvi == "900"
            || sedung.ma_dvi == "920"
            || sedung.ma_dvi == "910"
            || sedung.ma_dvi == "930"
            || sedung.ma_dvi == "160"
            || sedung.ma_dvi == "130"
            || sedung.ma_dvi == "820"
            || sedung.ma_dvi == "130"
            || sedung.ma_dvi == "940"
            || sedung.ma_dvi == "950"
            || sedung.ma_dvi == "520"
            || sedung.ma_dvi == "410"
            || sedung.ma_dvi == "640" || sedung.ma_dvi == "641" || sedung.ma_dvi == "642"
            || sedung.ma_dvi == "650"
            || sedung.ma_dvi == "960" || sedung.ma_dvi == "961" || sedung.ma_dvi == "962" || sedung.ma_dvi == "963" || sedung.ma_dvi == "964" || sedung.ma_dvi == "965"
            || sedung.ma_dvi == "980"
            || sedung.ma_dvi == "490" || sedung.ma_dvi == "491"
            || sedung.ma_dvi == "960" || sedung.ma_dvi == "961" || sedung.ma_dvi == "962" || sedung.ma_dvi == "963" || sedung.ma_dvi == "964" || sedung.ma_dvi == "965"
            || sedung.ma_dvi == "700" || sedung.ma_dvi == "710" || sedung.ma_dvi == "720" || sedung.ma_dvi == "550" || sedung.ma_dvi == "750" || sedung.ma_dvi == "751" || sedung.ma_dvi == "105"
            || sedung.ma_dvi == "802" || sedung.ma_dvi == "803" || sedung.ma_dvi == "804"
            || sedung.ma_dvi == "150"
            || sedung.ma_dvi == "460" || sedung.ma_dvi == "461"
            )
                b_kieu_cty = "740";
            // Units 200 and 210 switch to "200"; 210 is in both lists and ends up "200" because
            // this check runs second.
            if (sedung.ma_dvi == "200" || sedung.ma_dvi == "210")
                b_kieu_cty = "200";
            try
            {
                // A kieu_740 switch of "C" forces "740" over both unit checks; any failure reading
                // it is ignored.
                if (lenh.FQL_KTRA("kieu_740") == "C")
                {
                    b_kieu_cty = "740";
                }
            }
            catch { }
            // gr_lke ends at gr_ctu's height, so the two grids line up after all the adjustments
            // above.
            gr_lke.Height = gr_ctu.Height;


        }
    }
}
