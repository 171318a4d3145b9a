/*
 * Sets up the shipment entry form when it loads, and switches the shipment grid between a view
 * mode and a locked state. The load handler first rescales the form, its fonts and its grid
 * columns to the primary screen's width. It then loads rows in one of two ways: the batch named by
 * the owning form, or the current day's list. Next it fills the lookups and applies per-option and
 * per-unit-code changes to visibility, print templates and editable columns. Last it lines the
 * editor controls above the shipment grid up with the matching cells of the first row, so it needs
 * the grid to be filled before that step.
 */
using System;
using Cthuvien;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien_kt : Cthuvien.fnhap
    {

        /// <summary>
        /// Later steps need earlier ones. The column widths must be scaled before the grid's
        /// first-row cells are measured at the end, and the customer-table copies must be taken
        /// after the session cache is filled.
        /// </summary>
        private void giao_dich_Load(object sender, EventArgs e)
        {
            so_in.SelectedIndex = 0;
            se.se_nsd nsd = se.Fse_KTRA();
            
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                // On wide screens the width factor is the screen width times 1351/1366/1364; for
                // 1920 pixels that is about 1.392, and at exactly 1366 it is 1351/1364, about
                // 0.990.
                float width_ = Screen.PrimaryScreen.Bounds.Width * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364"); ;//Màn hình hiện tại
                float height_ = Screen.PrimaryScreen.Bounds.Height / 595;//Màn hình hiện tại
                SizeF scale = new SizeF(width_, height_);
                Scale(scale);

                foreach (System.Windows.Forms.Control ctrl in this.Controls)
                {
                    // Every top-level control is switched to Times New Roman at its current point
                    // size times the width factor, so 10pt becomes about 13.9pt at 1920 pixels.
                    ctrl.Font = new System.Drawing.Font("Times New Roman", ctrl.Font.SizeInPoints * width_);

                    if (ctrl is GR_lke)
                    {
                        // Only band 0 columns are resized, each to the floor of width times the
                        // factor; a 100-pixel column becomes 139 at 1920 pixels.
                        for (int i = 0; i < (ctrl as GR_lke).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (ctrl as GR_lke).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor((double)((ctrl as GR_lke).DisplayLayout.Bands[0].Columns[i].Width * width_)).ToString());
                        }
                    }

                    if (ctrl is UltraGrid)
                    {
                        for (int i = 0; i < (ctrl as UltraGrid).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (ctrl as UltraGrid).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor((double)((ctrl as UltraGrid).DisplayLayout.Bands[0].Columns[i].Width * width_)).ToString());
                        }
                    }
                }

                if (nsd.ma_dvi == "590" || nsd.ma_dvi == "591")
                {
                
                }
                else
                {
                    if (Screen.PrimaryScreen.Bounds.Width >= 1366)
                    {

                        // The grid grows by the screen's extra width beyond 1366 and the side grid
                        // shifts right by the same amount; at 1920 the grid is 1785 wide and
                        // gr_ctu starts at 1787.
                        gr_lke.Width = 1231 + Screen.PrimaryScreen.Bounds.Width - 1366;
                        gr_ctu.Left = 1233 + Screen.PrimaryScreen.Bounds.Width - 1366;
                        gr_ctu.Width = 120;
                    }
                }
            }
            else
            {
                // On screens narrower than 1366 the factor is width times 1351/1366/1364, about
                // 0.928 for a 1280-pixel screen.
                float width_ = (float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351 / 1366) / 1364;
                float height_ = (float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * 8 / 10) / 646;

                form.P_KTHUOC(this, 1364f, 646f);

                if (gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    // When the grid would overflow the screen minus 20 pixels, the factor is
                    // chosen so the grid ends near screen width times 1142/1280; at 1024 pixels
                    // that is about 913 wide, with gr_ctu placed 5 pixels to its right.
                    width_ = int.Parse("1142") / float.Parse("1280.000") * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());
                    gr_lke.Width = int.Parse(Math.Floor((double)(gr_lke.Width * width_)).ToString());
                    gr_ctu.Left = gr_lke.Width + 5;
                }
            }

            // The number field and its label follow gr_ctu's final position, with the label 60
            // pixels to its left, so they must be set after both sizing branches.
            so_hieu.Left = gr_ctu.Left;
            ultraLabel3.Left = gr_ctu.Left - 60;

            kenh.CHUAN_BI_SO_LIEU_SESSION();
            // The connection picker and its label appear only when the "ket_noi" option returns
            // "C".
            if (lenh.FQL_KTRA("ket_noi") == "C")
            {
                lbl_knoi.Visible = true;
                knoi.Visible = true;
            }
            // When another form owns this one, the owner must contain a control named ret_so_ctu
            // whose text is the shipment number. The batch id is taken from the first row of
            // CPN_CTU_TEN, so an empty result throws here.
            if (this.Owner != null)
            {
                String b_so = this.Owner.Controls["ret_so_ctu"].Text;
                DataTable dt_kiem_tra = dbsql.Fdt_LKE(new object[] { b_so }, "CPN_CTU_TEN");
                b_so_id_ctu = dt_kiem_tra.Rows[0]["so_id_ctu"].ToString();
                DataTable dl = dbsql.Fdt_LKE("BP_MA_KNOI");
                knoi.DataSource = dl;
                knoi.DisplayMember = "ten";
                knoi.ValueMember = "ma";
                CHUYEN_HANG(b_so_id_ctu, "0");

                // Activates cell 1 of each row whose so_id equals the owner's number, then leaves
                // edit mode; with several matches the last one stays active, and with none no row
                // is activated.
                for (int i = 0; i < gr_lke.Rows.Count; i++)
                {
                    if (gr_lke.Rows[i].Cells["so_id"].Value.ToString() == b_so)
                    {
                        gr_lke.Rows[i].Cells[1].Activate();
                        gr_lke.PerformAction(UltraGridAction.ExitEditMode);
                    }
                }
            }
            else
            {
                // Without an owner the form starts on the current date and time, and the list is
                // loaded for that date.
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                gio_nh.Text = DateTime.Now.ToString("HH:mm");
                int b_dt;
                // The date text set just above is dd/MM/yyyy, so its first ten characters go to
                // CNG_SO. The other branch reorders an eight-digit ddMMyyyy text into a yyyyMMdd
                // integer.
                if (ngay_nh.Text.Contains("/"))
                {
                    b_dt = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                }
                else
                {
                    b_dt = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                }
                DataSet ds_ctu = dbsql.Fds_LKE(new object[] { b_dt.ToString() }, "CPN_CTU_LKE");
                DataTable dt_ctu = ds_ctu.Tables[1];
                // A third table in the result is optional; if it is missing, the connection picker
                // keeps its earlier source and the exception is ignored.
                try
                {
                    DataTable dt_ctu_2 = ds_ctu.Tables[2];
                    knoi.DataSource = dt_ctu_2;
                    knoi.SelectedIndex = 0;
                }
                catch { }
                P_LKE();
            }
            DataTable ma_bcu = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            ma_bcuoc.DataSource = ma_bcu;
            ma_bcuoc.DisplayMember = "ten";
            ma_bcuoc.ValueMember = "ma";

            try
            {
                // With the "giao_nhan" option set to "C", the receiver picker is shown and bound
                // to CPN_MA_NSD_XEM with its first entry selected; any failure leaves it hidden.
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    lbl_gnhan.Visible = true;
                    nguoi_nhan.Visible = true;
                    DataTable dt_add = dbsql.Fdt_LKE("CPN_MA_NSD_XEM");

                    nguoi_nhan.DataSource = dt_add;
                    nguoi_nhan.SelectedIndex = 0;

                }
            }
            catch { }
            b_cuoc_qt_vnd = lenh.FQL_KTRA("cuoc_qt_vnd");
            // The value is kept in b_cuoc_qt_vnd as well as being used here to show the tn_qt
            // field and its label.
            if (b_cuoc_qt_vnd == "C")
            {
                tn_qt.Visible = true;
                lbl_den.Visible = true;
            }

            try
            {
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    float w_kt = (Screen.PrimaryScreen.Bounds.Width * 10) / 1366;
                   
                    chk_dtac.Visible = false;

                    tui_so.Visible = false;
                    lbl_cso.Visible = false;

                    int kt_dong = int.Parse(Math.Floor((double)(45.0f * w_kt)).ToString());
                    if (tn_qt.Visible == false) 
                    {
                        kt_dong = kt_dong + 100;
                    }

                    // When "khai_thac" is "C", the header controls are laid out in a chain, each
                    // one placed a fixed offset to the right of the one before it, starting from
                    // gio_nh.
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
                if (lenh.FQL_KTRA("tu_dvi") == "C")
                {
                    tinh_gui.Visible = true;
                    lbl20.Visible = true;
                   
                }
            }
            catch { }

            // The sending-province field is prefilled from the user's kvuc whether or not the
            // "tu_dvi" option made it visible.
            tinh_gui.Text = nsd.kvuc;
            if (lenh.FQL_KTRA("thanh_toan") == "K")
            {
                btn_in_nhieu.Visible = false;
            }

            // VAT, service VAT and exchange-rate settings are read once here into form fields.
            b_vat = lenh.FQL_HOI("vat", "1", "", "", "");
            b_vat_dv = lenh.FQL_HOI("vat_dv", "1", "", "", "");
            b_tg = lenh.FQL_HOI("ty_gia", "1", "", "", "");
            DataTable dt_tinh = dbsql.Fdt_LKE("CPN_NUOC_LKE");
            bang.P_DOI_VTRI(ref dt_tinh, "ma", "ten");
            dr_tinh.DataSource = dt_tinh;
            dr_tinh.DisplayMember = "ten";
            dr_tinh.ValueMember = "ma";
            // The origin and destination dropdowns share one table instance, so both see the same
            // rows.
            dr_den.DataSource = dt_tinh;
            b_dt_sp = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");

            // The customer list is cached in se.b_dt_ma_kh and fetched only while that cache has
            // no rows; it is copied before trimming so the cache keeps every column.
            if (se.b_dt_ma_kh.Rows.Count < 1)
            {
                se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
            }
            DataTable dt_kh = se.b_dt_ma_kh.Copy();
            bang.P_BO_HANG(ref dt_kh, "loai", "2");
            bang.P_BO_HANG(ref dt_kh, "loai", "3");
            if (nsd.ma_dvi == "210")
            {
                // Unit 210 keeps cmt long enough to append it to ma and then drops it, so after
                // the loop below ma reads like "K01-123-ABC" for ma K01, cmt 123 and ten ABC.
                bang.P_BO_COT(ref dt_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau" });

                for (int i = 0; i < dt_kh.Rows.Count; i++)
                {
                    dt_kh.Rows[i]["ma"] = dt_kh.Rows[i]["ma"].ToString() + "-" + dt_kh.Rows[i]["cmt"].ToString();
                }
                bang.P_BO_COT(ref dt_kh, new string[] { "cmt" });
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else
            {
                bang.P_BO_COT(ref dt_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau" });
            }
            for (int i = 0; i < dt_kh.Rows.Count; i++)
            {
                // Each customer code becomes code-name, for example "K01-ABC", and the grid's
                // ma_kh column suggests entries that contain the typed text.
                dt_kh.Rows[i]["ma"] = dt_kh.Rows[i]["ma"].ToString() + "-" + dt_kh.Rows[i]["ten"].ToString();
            }
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;

            // Both customer dropdowns are bound to the same trimmed table instance.
            dr_kh_cu.DataSource = dt_kh;
            dr_kh.DataSource = dt_kh;
            dr_kh.DisplayLayout.Bands[0].Columns[0].Width = 300;

            // Unit 380 relabels the phong column and ticks the phong check box.
            if (nsd.ma_dvi == "380")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Header.Caption = "N.nhận";                
                phong.Checked = true;
            }

            // For units 640, 170 and 171 the VAT box is forced on and cannot be changed.
            if (nsd.ma_dvi == "640" || nsd.ma_dvi == "170" || nsd.ma_dvi == "171")
            {
                chk_vat.Enabled = false;
                chk_vat.Checked = true;
            }

            if ( nsd.ma_dvi == "210")
            {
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

            // The template picker is shown with its first entry selected only for the listed unit
            // codes; 300, 631 and 560 do the same in their own blocks below.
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
                // Unit 560 removes the third template entry, leaving two choices.
                mau_in.Items.Remove(2);
                mau_in.SelectedIndex = 0;
            }

            if (nsd.ma_dvi == "520")
            {
                // For units 520 and 300 the edit limits apply only when the "CPN"/"NBO"/"Q"
                // permission check does not return "C".
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Activation.Disabled;
                    cuoc_chinh.Enabled = false;
                }
            }
   

            if (nsd.ma_dvi == "300")
            {
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    ngay_nh.Enabled = false;
                }
            }
            object[] _params = new object[] { "phieu_thu" };
            DataTable lt_tieude = new DataTable();
            lt_tieude = dbsql.Fdt_LKE(_params, "CPN_LOAI_TIEU_DE");
            // When the title lookup returns more than one row, it replaces every template entry
            // set above, using row indexes as keys, and shows the picker.
            if (lt_tieude.Rows.Count > 1)
            {
                mau_in.Visible = true;
                mau_in.Items.Clear();
                for (int i = 0; i < lt_tieude.Rows.Count; i++)
                {
                    mau_in.Items.Add(i.ToString(), lt_tieude.Rows[i]["ten"].ToString());
                }
                mau_in.SelectedIndex = 0;
            }

            // The phi column stays visible only for unit 920.
            if (nsd.ma_dvi != "920")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phi"].Hidden = true;
            }

            // Payment types are built in code as T, C and P; units 150 and 683 also get N. The
            // code serves as both display text and value.
            DataTable dt_thanh_toan = new DataTable();
            dt_thanh_toan.Columns.Add("ma", typeof(string));
            dt_thanh_toan.Rows.Add();
            dt_thanh_toan.Rows.Add();
            dt_thanh_toan.Rows.Add();
            dt_thanh_toan.Rows[0][0] = "T";
            dt_thanh_toan.Rows[1][0] = "C";
            dt_thanh_toan.Rows[2][0] = "P";
            if (nsd.ma_dvi == "150" || nsd.ma_dvi == "683")
            {
                dt_thanh_toan.Rows.Add();
                dt_thanh_toan.Rows[3][0] = "N";
            }

            dr_ttoan.DataSource = dt_thanh_toan;
            dr_ttoan.DisplayMember = "ma";
            dr_ttoan.ValueMember = "ma";
            gr_lke.DisplayLayout.Override.TipStyleCell = TipStyle.Hide;
            b_xem_cuoc = lenh.FQL_HOI_Q("CPN", "NTN", "X");

            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            // The date field is converted again here and compared with a fixed cutoff; for earlier
            // dates customer entry through ten_ctu is turned off by forcing "K".
            int dt_ng = chuyen.CNG_SO(ngay_nh.Text);
            if (dt_ng < 20140915) b_nhap_kh = "K";  
            // dt_kh is replaced with a new copy of the cache, so the table already bound to dr_kh
            // and dr_kh_cu is not changed by the trimming below.
            dt_kh = se.b_dt_ma_kh.Copy();
            // In customer-entry mode, ten_ctu lists customers by short name, the ma_kh box is
            // hidden and cleared, and the grid's ma_kh column becomes read-only.
            if (b_nhap_kh == "C")
            {
                
                lbl_ct.Text = "Khách hàng";
                bang.P_BO_COT(ref dt_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "ten", "mat_khau" });
                bang.P_DOI_VTRI(ref dt_kh, "ma", "ten_tat");
                ten_ctu.DataSource = dt_kh;

                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
            }
            // Service and price-bracket tables go into session fields, with the price brackets
            // looked up for the entry date.
            se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            int dt_dv = chuyen.CNG_SO(ngay_nh.Text);
            se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { dt_dv, 2 }, "BP_MA_KGIA_LKE");


            try
            {
                // Each editor control is moved to the left edge of the matching cell in the grid's
                // first row. With no rows or no UI element the block throws and the remaining
                // moves in that block are skipped, which is why the groups sit in separate try
                // blocks.
                Rectangle rec = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                huyen.Left = rec.Left;

                Rectangle rec_kl = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong.Left = rec_kl.Left;

                Rectangle rec_vung = gr_lke.Rows[0].Cells["vung_sau"].GetUIElement().Rect;
                vung_sau.Left = rec_vung.Left;

                Rectangle rec_cod = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                cod.Left = rec_cod.Left;                
            }
            catch { }

            try
            {
                Rectangle rec_cuoc = gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement().Rect;
                cuoc_chinh.Left = rec_cuoc.Left;

                Rectangle rec_cuoc_bs = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                cuoc_bs.Left = rec_cuoc_bs.Left;

                Rectangle rec_dthu_bs = gr_lke.Rows[0].Cells["dthu"].GetUIElement().Rect;
                dthu.Left = rec_dthu_bs.Left;

                Rectangle r_pttt = gr_lke.Rows[0].Cells["pt_tt"].GetUIElement().Rect;
                pt_tt.Left = r_pttt.Left;

                Rectangle rec_gchu = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                ghi_chu.Left = rec_gchu.Left;
                
            }
            catch { }

            try
            {
                Rectangle rec_kg = gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement().Rect;
                kluong_qd.Left = rec_kg.Left;
            }
            catch { }

            try
            {
                // Only unit 631 shows the address field aligned over ten_kh; ADMIN users also see
                // its computed left position in a message box.
                if (nsd.ma_dvi == "631")
                {
                    Rectangle rec_kg = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect;
                    dchi.Left = rec_kg.Left;
                    dchi.Visible = true;

                    if (nsd.nsd == "ADMIN")
                    {
                        MessageBox.Show(dchi.Left.ToString());
                    }
                   
                }
            }
            catch { }

            try
            {
                Rectangle rec_gchu = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
                ng_nhan.Left = rec_gchu.Left;
            }
            catch { } 

        }

        /// <summary>
        /// In view mode (b_sua == 2), each pass over the columns resets ultraDataSource1 to one
        /// blank row, binds it to the grid, and makes only column b_col editable. In any other
        /// mode, every column of band 0 is disabled instead.
        /// </summary>
        private void gr_xem(UltraGrid gr, string b_col)
        {
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                if (b_sua == 2)//Xem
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
    }
}
