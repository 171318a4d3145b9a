/*
 * Sets up a report-viewing form when it loads: it stretches the form, its controls and its grid
 * columns to the primary screen, then shows or hides grids, filters and buttons according to the
 * report name held in m_ten_bao_cao. The captions and visibility flags the caller leaves in the m_
 * fields are applied first; the per-report blocks that follow can override them, and later blocks
 * override earlier ones. The pick lists (units, customers, staff, output templates, delivery and
 * return states, product types) are built last. Most of them come from session tables that are
 * copied before trimming, or from named list queries. The signed-in user's unit code (ma_dvi)
 * decides which units and extras appear.
 */
using ClosedXML.Excel;
using Cthuvien;
using QuameFen.Classes;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace QuameFen.Forms
{
	public partial class xem_bao_cao_khai_thac : Cthuvien.fnhap
	{
        string m_lbl1, m_lbl2, m_lbl3;
        string m_ngay_d, m_ngay_c, m_ten_bao_cao;
        bool m_visible1 = true, m_visible2 = true, m_visible3 = false, m_visible8 = false;
        public string ten_bao_cao
        { get { return m_ten_bao_cao; } set { m_ten_bao_cao = value; } }
        public string lable1
        { get { return m_lbl1; } set { m_lbl1 = value; } }
        public string lable2
        { get { return m_lbl2; } set { m_lbl2 = value; } }
        public string lable3
        { get { return m_lbl3; } set { m_lbl3 = value; } }
        public bool visible3
        { get { return m_visible3; } set { m_visible3 = value; } }
        public bool visible8
        { get { return m_visible8; } set { m_visible8 = value; } }

        /// <summary>
        /// Runs in a fixed order: scale to the screen width, grow the grids, size and place the
        /// form, apply the caller's captions and flags, choose grids per report, then fill the
        /// lists. The lists go last so that report-specific list changes (tt_phat, tt_knai,
        /// ddl_buu_cuc) replace the general setup rather than being replaced by it.
        /// </summary>
        private void xem_bao_cao_Load(object sender, EventArgs e)
        {
            // The local named width holds the screen height and num holds the form height. Both
            // are read again after scaling, and those later values are the ones the sizing below
            // uses.
            int width = Screen.PrimaryScreen.Bounds.Height;
            int num = base.Height;
            // Screens at least 1366 pixels wide get a proportional horizontal stretch. Narrower
            // screens go through form.P_KTHUOC and a separate fit for gr_xem.
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                // Horizontal factor: screen width times 1351/1366, divided by the 1364-pixel
                // layout width. For a 1920-wide screen, 1920 × 1351 / 1366 ≈ 1898.9, and 1898.9 /
                // 1364 ≈ 1.392, so everything grows about 39% sideways.
                float num5 = (float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * (1366f - 15f) / 1366f) / 1364f;
                float num6 = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) / 595f;
                // A height factor of 1 stretches controls sideways only, so the vertical layout
                // keeps its designed size until the height adjustments below.
                SizeF factor = new SizeF(num5, 1f);
                base.Scale(factor);
                // Only the form's direct children are visited here. Controls inside containers are
                // not rescaled by this loop.
                foreach (Control control in base.Controls)
                {
                    // Every visited control gets Times New Roman, whatever font it had, sized by
                    // the same horizontal factor. A 9-point font on a 1920-wide screen becomes
                    // about 12.5 points, so text widens along with its control.
                    control.Font = new Font("Times New Roman", control.Font.SizeInPoints * num5);
                    // Scaling a control does not change the column widths stored in its layout.
                    // Each band-0 column width is therefore multiplied by the factor and floored;
                    // a 100-pixel column at factor 1.392 becomes 139.
                    if (control is GR_lke)
                    {
                        for (int i = 0; i < (control as GR_lke).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (control as GR_lke).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor((double)((control as GR_lke).DisplayLayout.Bands[0].Columns[i].Width * num5)).ToString());
                        }
                    }
                    // The same band-0 column widening, applied to every UltraGrid on the form.
                    if (control is UltraGrid)
                    {
                        for (int i = 0; i < (control as UltraGrid).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (control as UltraGrid).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor((double)((control as UltraGrid).DisplayLayout.Bands[0].Columns[i].Width * num5)).ToString());
                        }
                    }
                }
            }
            else
            {
                // On screens narrower than 1366 the form goes through form.P_KTHUOC with the 1364
                // × 603 design size. gr_xem is then narrowed only if it still runs past the screen
                // edge less a 20-pixel margin.
                float num3 = ((float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351f) / 1366f) / 1364f;
                float num4 = (float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * 8f) / 10f / 595f;
                form.P_KTHUOC(this, 1364f, 603f);
                // Only gr_xem gets this extra fit. The other grids take their width from the form
                // further down.
                if (gr_xem.Width > (Screen.PrimaryScreen.Bounds.Width - 20))
                {
                    // The factor is chosen so that gr_xem ends up 1142/1280 of the screen width,
                    // whatever its current width. On a 1024-wide screen the target is 1142 / 1280
                    // × 1024 ≈ 913.6, so num3 = 913.6 / gr_xem.Width and the floored width is
                    // about 913.
                    num3 = (((float.Parse("1142") / 1280.000f) * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString())) / float.Parse(gr_xem.Width.ToString()));
                    gr_xem.Width = int.Parse(Math.Floor((double)(gr_xem.Width * num3)).ToString());
                }
            }
            // Screen height and form height are read again after the scaling step, so the growth
            // below uses the form's current size.
            width = Screen.PrimaryScreen.Bounds.Height;
            num = base.Height;
            // Each report grid grows taller by the screen height minus the form height minus 115.
            // With a 768-high screen and a 603-high form, each grid gets 50 pixels more. The width
            // is set to 5 less than the form width as it stands before the form is widened below.
            gr_xem.Height += width - num - 115;
            gr_xem.Width = base.Width - 5;
            gr_den_di_ct.Height += width - num - 115;
            gr_den_di_ct.Width = base.Width - 5;
            gr_bke_hoan.Height += width - num - 115;
            gr_bke_hoan.Width = base.Width - 5;
            gr_sl_xn_den_ct.Height += width - num - 115;
            gr_sl_xn_den_ct.Width = base.Width - 5;
            gr_sl_di_th.Height += width - num - 115;
            gr_sl_di_th.Width = base.Width - 5;
            gr_kt_den_ct.Height += width - num - 115;
            gr_kt_den_ct.Width = base.Width - 5;
            gr_sl_tong_hop.Height += width - num - 115;
            gr_sl_tong_hop.Width = base.Width - 5;
            gr_tt_bill.Height += width - num - 115;
            gr_tt_bill.Width = base.Width - 5;
            gr_bill_cho_xac_nhan.Height += width - num - 115;
            gr_bill_cho_xac_nhan.Width = base.Width - 5;
            // gr_cham_cong grows with a 90-pixel margin instead of 115, and its width is left as
            // it is.
            gr_cham_cong.Height += width - num - 90;
            // All grids are pinned to the left edge, so whichever grid a report shows sits in the
            // same place.
            gr_xem.Left = 1;
            gr_den_di_ct.Left = 1;
            gr_bke_hoan.Left = 1;
            gr_sl_xn_den_ct.Left = 1;
            gr_sl_di_th.Left = 1;
            gr_kt_den_ct.Left = 1;
            gr_sl_tong_hop.Left = 1;
            gr_tt_bill.Left = 1;
            gr_bill_cho_xac_nhan.Left = 1;
            gr_cham_cong.Left = 1;
            int num8 = Screen.PrimaryScreen.Bounds.Width;
            int num9 = base.Width;
            // The form grows to the screen height less 105 on screens under 800 pixels high, and
            // less 95 otherwise. A 768-high screen with a 603-high form gives 603 + 165 − 105 =
            // 663.
            if (width < 800)
            {
                base.Height = base.Height + ((width - num) - 105);
            }
            else
            {
                base.Height = base.Height + ((width - num) - 95);
            }
            // Adding (screen width − form width − k) leaves the form exactly k pixels narrower
            // than the screen, with k chosen by width band. A 1366-wide screen falls in the
            // 1360–1599 band and gets a 1351-wide form. A 1024-wide screen falls below 1028 and
            // gets 949.
            if (num8 >= 1920)
            {
                base.Width = base.Width + ((num8 - num9) - 5);
            }
            if ((num8 < 1900) && (num8 >= 1600))
            {
                base.Width = base.Width + ((num8 - num9) - 10);
            }
            if ((num8 >= 1360) && (num8 < 1600))
            {
                base.Width = base.Width + ((num8 - num9) - 15);
            }
            if ((num8 < 1360) && (num8 >= 1028))
            {
                base.Width = base.Width + ((num8 - num9) - 45);
            }
            if (num8 < 1028)
            {
                base.Width = base.Width + ((num8 - num9) - 75);
            }
            // The form is placed in the top-left corner, which the width and height above assume.
            base.Top = 0;
            base.Left = 0;
            // Captions, date texts and the visibility of the two date pickers come from the m_
            // fields, so the caller must set these before the form loads.
            lbl1.Text = m_lbl1;
            lbl2.Text = m_lbl2;
            lbl3.Text = m_lbl3;
            lbl2.Visible = m_visible1;
            ngay_d.Visible = m_visible1;
            ngay_d.Text = m_ngay_d;
            lbl3.Visible = m_visible2;
            ngay_c.Visible = m_visible2;
            ngay_c.Text = m_ngay_c;
            // Defaults before the per-report blocks: ultraLabel2 and the staff picker (lbl_ma_cbo,
            // ma_cbo) start hidden, and ma_dt ends up shown. The blocks below switch these on
            // where a report needs them.
            ultraLabel2.Visible = false;
            ma_dt.Visible = m_visible3;
            lbl4.Visible = true;
            ma_dt.Visible = true;
            lbl_ma_cbo.Visible = false;
            ma_cbo.Visible = false;
            // Each report name is tested in its own if, not an else-if chain. A name that matches
            // several blocks (sl_khai_thac_den_ct matches two) collects all their settings, and
            // later blocks win.
            if (m_ten_bao_cao == "sl_khai_thac_th")
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = true;
                gr_xem.Visible = false;
                gr_sl_tong_hop.Visible = true;
                gr_kt_den_ct.Visible = false;
                gr_sl_di_th.Visible = false;
                gr_den_di_ct.Visible = false;
                gr_sl_xn_den_ct.Visible = false;
                gr_bke_hoan.Visible = false;
            }
            // knai_ct only adds the Excel button and the tt_knai filter to the caller's layout and
            // leaves every grid as the designer set it.
            if (m_ten_bao_cao == "knai_ct")
            {
                btn_excel.Visible = true;
                tt_knai.Visible = true;
            }
            // sl_khai_thac_di_th and sl_khai_thac_den_th set the same controls, so both show
            // gr_sl_di_th.
            if (m_ten_bao_cao == "sl_khai_thac_di_th")
            {
                btn_excel.Visible = true;
                gr_sl_di_th.Visible = true;
                ultraButton1.Visible = true;
                gr_xem.Visible = false;
                gr_sl_tong_hop.Visible = false;
                gr_kt_den_ct.Visible = false;
                gr_den_di_ct.Visible = false;
                gr_sl_xn_den_ct.Visible = false;
                gr_bke_hoan.Visible = false;
            }
            if (m_ten_bao_cao == "sl_khai_thac_den_th")
            {
                btn_excel.Visible = true;
                gr_sl_di_th.Visible = true;
                ultraButton1.Visible = true;
                gr_xem.Visible = false;
                gr_sl_tong_hop.Visible = false;
                gr_kt_den_ct.Visible = false;
                gr_den_di_ct.Visible = false;
                gr_sl_xn_den_ct.Visible = false;
                gr_bke_hoan.Visible = false;
            }
            // sl_khai_thac_di_ct hides the other report grids but never sets gr_xem, so gr_xem
            // keeps its designer visibility.
            if (m_ten_bao_cao == "sl_khai_thac_di_ct")
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = true;
                gr_sl_tong_hop.Visible = false;
                gr_sl_di_th.Visible = false;
                gr_kt_den_ct.Visible = false;
                gr_den_di_ct.Visible = false;
                gr_sl_xn_den_ct.Visible = false;
                gr_bke_hoan.Visible = false;
                lbl_ma_cbo.Visible = false;
                ma_cbo.Visible = false;
                // The session record from se.Fse_KTRA supplies ma_dvi. For unit 330 only, the
                // tt_knai filter is reused as a bill-state list.
                se.se_nsd nsd_dang_nhap = se.Fse_KTRA();
                if (nsd_dang_nhap.ma_dvi == "330")
                {
                    ultraLabel2.Text = "Trạng thái bill";
                    ultraLabel2.Visible = true;
                    // A two-column ma/ten table is bound so that the filter returns the code ("0"
                    // or "1") while showing the text. The preset "0" selects the first entry.
                    DataTable table = new DataTable();
                    table.Columns.Add("ma", typeof(string));
                    table.Columns.Add("ten", typeof(string));
                    table.Rows.Add();
                    table.Rows[0]["ma"] = "0";
                    table.Rows[0]["ten"] = "Toàn bộ";
                    table.Rows.Add();
                    table.Rows[1]["ma"] = "1";
                    table.Rows[1]["ten"] = "Bill tự nhập";
                    table.Rows.Add();
                    tt_knai.Visible = true;
                    tt_knai.DataSource = table;
                    tt_knai.DisplayMember = "ten";
                    tt_knai.ValueMember = "ma";
                    tt_knai.Value = "0";
                }
            }
            // Besides switching the grids, this report shows the staff picker. A unit of 850 or
            // 851 hides it again further down.
            if (m_ten_bao_cao == "sl_khai_thac_den_ct")
            {
                btn_excel.Visible = true;
                gr_kt_den_ct.Visible = true;
                ultraButton1.Visible = true;
                gr_sl_tong_hop.Visible = false;
                gr_sl_di_th.Visible = false;
                gr_xem.Visible = false;
                gr_den_di_ct.Visible = false;
                gr_sl_xn_den_ct.Visible = false;
                gr_bke_hoan.Visible = false;
                lbl_ma_cbo.Visible = true;
                ma_cbo.Visible = true;
            }
            // Only this report shows chk_cnhanh; the others leave it as the designer set it.
            if (m_ten_bao_cao == "sl_khai_thac_di_den_ct")
            {
                btn_excel.Visible = true;
                this.chk_cnhanh.Visible = true;
                gr_den_di_ct.Visible = true;
                gr_kt_den_ct.Visible = false;
                ultraButton1.Visible = true;
                gr_sl_tong_hop.Visible = false;
                gr_sl_di_th.Visible = false;
                gr_xem.Visible = false;
                gr_sl_xn_den_ct.Visible = false;
                gr_bke_hoan.Visible = false;
            }
            if (m_ten_bao_cao == "sl_khai_thac_den_di_ct_2")
            {
                btn_excel.Visible = true;
                gr_den_di_ct.Visible = false;
                gr_kt_den_ct.Visible = false;
                ultraButton1.Visible = true;
                gr_sl_tong_hop.Visible = false;
                gr_sl_di_th.Visible = false;
                gr_xem.Visible = false;
                gr_sl_xn_den_ct.Visible = false;
                gr_sl_xn_den_ct.Visible = true;
                gr_bke_hoan.Visible = false;
                tt_phat.Items.Add("5", "Chờ xác nhận đến");
            }
            if (m_ten_bao_cao == "sl_hoan_ct")
            {
                btn_excel.Visible = true;
                gr_bke_hoan.Visible = true;
                gr_den_di_ct.Visible = false;
                gr_kt_den_ct.Visible = false;
                ultraButton1.Visible = true;
                gr_sl_tong_hop.Visible = false;
                gr_sl_di_th.Visible = false;
                gr_xem.Visible = false;
                gr_sl_xn_den_ct.Visible = false;
                gr_sl_xn_den_ct.Visible = false;
            }
            if (m_ten_bao_cao == "bill_treo")
            {
                btn_excel.Visible = true;
            }
            // A second block for sl_khai_thac_den_ct: so_hieu is swapped for a unit drop-down
            // filled from the CPN_DVI_LKE list, whose ma and ten columns act as value and display.
            if (m_ten_bao_cao == "sl_khai_thac_den_ct")
            {
                so_hieu.Visible = false;
                lblMa_dvi.Visible = true;
                ma_dvi.Visible = true;
                DataTable data = dbsql.Fdt_LKE("CPN_DVI_LKE");
                ma_dvi.DataSource = data;
                ma_dvi.DisplayMember = "ten";
                ma_dvi.ValueMember = "ma";
            }
            // The default date range runs from day 01 of the current month to today, both in
            // dd/MM/yyyy.
            ngay_d.Text = "01/" + DateTime.Now.ToString("MM/yyyy");
            ngay_c.Text = DateTime.Now.ToString("dd/MM/yyyy");
            se.se_nsd nsd = se.Fse_KTRA();
            string str = "";
            try
            {
                // The kieu_000 setting decides how the unit/customer filter ma_dt is filled. Any
                // exception while reading it is swallowed, which leaves str empty and selects the
                // customer-list branch.
                if (lenh.FQL_KTRA("kieu_000") == "C")
                {
                    str = "000";
                }
            }
            catch
            {
            }
            if (str == "000")
            {
                lblbuu_cuc.Visible = true;
                // The unit table is cut down with bang.P_BO_COT, removing the listed columns. The
                // steps below read only its ma, ten and ma_ct columns.
                DataTable table2 = Cht_ma_dvi.Fdt_LKE();
                DataTable table3 = new DataTable();
                bang.P_BO_COT(ref table2, new string[]
                {
                    "xep",
                    "dchi",
                    "ma_thue",
                    "g_doc",
                    "ktt",
                    "ten_sv",
                    "ten_db",
                    "ten_dbo",
                    "ip",
                    "url",
                    "ma_tk",
                    "nhang",
                    "kvuc",
                    "cap",
                    "pas_di",
                    "pas_den",
                    "tt_hd",
                    "loai",
                    "vp",
                    "ngay_bd",
                    "ngay_kt",
                    "nsd",
                    "ten_tat",
                    "stt"
                });
                // A user in unit 000 sees every unit. table3 is the same table object as table2,
                // not a copy, and ma_ct is removed because only code and name are shown.
                if (nsd.ma_dvi == "000")
                {
                    table3 = table2;
                    bang.P_BO_COT(ref table3, new string[]
                    {
                        "ma_ct"
                    });
                }
                else
                {
                    // Any other user gets a fresh two-column list: their own unit first, then each
                    // unit whose ma_ct equals the user's code. A unit with two such children
                    // yields three rows with its own row on top. With no children the list holds
                    // only the user's unit.
                    table3.Columns.Add("ma");
                    table3.Columns.Add("ten");
                    DataRow row = table3.NewRow();
                    row[0] = nsd.ma_dvi;
                    row[1] = nsd.ten_dvi;
                    table3.Rows.Add(row);
                    // AcceptChanges marks the added row as unchanged, so the bound list holds no
                    // pending edits.
                    table3.AcceptChanges();
                    DataTable table4 = bang.Fdt_LOC(table2, "ma_ct", nsd.ma_dvi);
                    if (table4.Rows.Count > 0)
                    {
                        for (int index = 0; index < table4.Rows.Count; index++)
                        {
                            DataRow row2;
                            row2 = table3.NewRow();
                            row2[0] = table4.Rows[index]["ma"].ToString();
                            row2[1] = table4.Rows[index]["ten"].ToString();
                            table3.Rows.Add(row2);
                            table3.AcceptChanges();
                        }
                    }
                }
                ma_dt.DataSource = table3;
                ma_dt.DisplayMember = "ten";
                ma_dt.ValueMember = "ma";
            }
            else
            {
                // The session customer table is copied first, so the row and column pruning here
                // never changes se.b_dt_ma_kh, which is read again below for ma_kh.
                DataTable table5 = se.b_dt_ma_kh.Copy();
                // This list keeps its ten column. The row pruning is done on loai with value 1,
                // while the ma_kh list below uses value 2.
                bang.P_BO_HANG(ref table5, "loai", "1");
                bang.P_BO_COT(ref table5, new string[]
                {
                    "ma_dvi",
                    "dchi",
                    "mst",
                    "so_dt",
                    "cmt",
                    "ma_nh",
                    "tk_nh",
                    "ck",
                    "ma_ct",
                    "hoahong",
                    "ten_npt",
                    "bang_cuoc",
                    "mabc",
                    "giaonhan",
                    "loai",
                    "nnhan_hcm",
                    "dchi_hcm",
                    "dthoai_hcm",
                    "nnhan_dng",
                    "dchi_dng",
                    "dthoai_dng",
                    "lien_he",
                    "kvuc",
                    "ten_e",
                    "ten_tat",
                    "cong_no"
                });
                // bang.P_DOI_VTRI is applied with ma and ten before binding; the other lists set
                // DisplayMember and ValueMember instead.
                bang.P_DOI_VTRI(ref table5, "ma", "ten");
                ma_dt.DataSource = table5;
            }
            // The ma_kh list is built from a fresh copy with loai value 2. Its ten column is
            // removed, leaving ma paired with ten_tat.
            DataTable table6 = se.b_dt_ma_kh.Copy();
            bang.P_BO_HANG(ref table6, "loai", "2");
            bang.P_BO_COT(ref table6, new string[]
            {
                "ma_dvi",
                "dchi",
                "mst",
                "so_dt",
                "cmt",
                "ma_nh",
                "tk_nh",
                "ck",
                "ma_ct",
                "hoahong",
                "ten_npt",
                "bang_cuoc",
                "mabc",
                "giaonhan",
                "loai",
                "nnhan_hcm",
                "dchi_hcm",
                "dthoai_hcm",
                "nnhan_dng",
                "dchi_dng",
                "dthoai_dng",
                "lien_he",
                "kvuc",
                "ten_e",
                "ten",
                "cong_no",
                "dchi_lh",
                "mat_khau",
                "di_dong",
                "email",
                "dien_thoai"
            });
            bang.P_DOI_VTRI(ref table6, "ma", "ten_tat");
            ma_kh.DataSource = table6;
            // The staff picker is bound to a copy of se.b_dt_cbo, so the grid's binding does not
            // hold the session table itself.
            DataTable table7 = se.b_dt_cbo.Copy();
            ma_cbo.DataSource = table7;
            // Export to Excel for the ma_so_dh report is offered only when the user's unit is 200.
            if ((m_ten_bao_cao == "ma_so_dh") & (nsd.ma_dvi == "200"))
            {
                btn_excel.Visible = true;
            }
            // Users in units 680 to 683 get the template picker dr_mau; everyone else has it
            // hidden.
            if ((((nsd.ma_dvi == "682") || (nsd.ma_dvi == "680")) || (nsd.ma_dvi == "681")) || (nsd.ma_dvi == "683"))
            {
                lbl_mau.Visible = true;
                dr_mau.Visible = true;
            }
            // Template list: two rows with codes "" and "1". Unit 682 names them and adds codes
            // "2" and "3", four entries in all. Unit 680 names only the two. For other units the
            // rows carry codes but no names.
            DataTable table8 = new DataTable();
            table8.Columns.Add("ma", typeof(string));
            table8.Columns.Add("ten", typeof(string));
            table8.Rows.Add();
            table8.Rows[0]["ma"] = "";
            table8.Rows.Add();
            table8.Rows[1]["ma"] = "1";
            if (nsd.ma_dvi == "682")
            {
                table8.Rows[0]["ten"] = "Bảng kê đầy đủ";
                table8.Rows[1]["ten"] = "Bảng kê phát được";
                table8.Rows.Add();
                table8.Rows[2]["ma"] = "2";
                table8.Rows[2]["ten"] = "Bảng kê hoàn";
                table8.Rows.Add();
                table8.Rows[3]["ma"] = "3";
                table8.Rows[3]["ten"] = "Bảng kê địa chỉ";
            }
            if (nsd.ma_dvi == "680")
            {
                table8.Rows[0]["ten"] = "Bảng kê đầy đủ";
                table8.Rows[1]["ten"] = "Bảng kê PMS";
            }
            // Units 850 and 851 hide the staff picker and show Excel export. This runs after the
            // report blocks, so it overrides a report that showed ma_cbo.
            if ((nsd.ma_dvi == "850") || (nsd.ma_dvi == "851"))
            {
                ma_cbo.Visible = false;
                lbl_ma_cbo.Visible = false;
                btn_excel.Visible = true;
            }
            dr_mau.DataSource = table8;
            dr_mau.DisplayMember = "ten";
            dr_mau.ValueMember = "ma";
            // Index 0 picks the template with code "" and the first tt_phat item, as starting
            // values.
            dr_mau.SelectedIndex = 0;
            tt_phat.SelectedIndex = 0;
            if (m_ten_bao_cao == "sl_hoan_ct")
            {
                // For sl_hoan_ct the designer items of tt_phat are replaced by a bound two-entry
                // return list. Index 1 preselects code "1".
                tt_phat.Clear();
                DataTable table9 = new DataTable();
                table9.Columns.Add("ma", typeof(string));
                table9.Columns.Add("ten", typeof(string));
                table9.Rows.Add();
                table9.Rows[0]["ma"] = "0";
                table9.Rows[0]["ten"] = "Trả lại văn phòng";
                table9.Rows.Add();
                table9.Rows[1]["ma"] = "1";
                table9.Rows[1]["ten"] = "Trả lại khách hàng";
                tt_phat.DataSource = table9;
                tt_phat.DisplayMember = "ten";
                tt_phat.ValueMember = "ma";
                tt_phat.SelectedIndex = 1;
            }
            // tinh_trang_bill turns the unit label into a bill-number prompt for so_hieu, and uses
            // tt_knai as a product-type list loaded from CPN_MA_LOAI_SP_XEM.
            if (m_ten_bao_cao == "tinh_trang_bill")
            {
                lblMa_dvi.Text = "Số bill";
                lblMa_dvi.Visible = true;
                so_hieu.Visible = true;
                ultraLabel2.Visible = true;
                ultraLabel2.Text = "Sản phẩm";
                tt_knai.Visible = true;
                DataTable table10 = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
                tt_knai.DataSource = table10;
                tt_knai.DisplayMember = "ten";
                tt_knai.ValueMember = "ma";
                // The unit list is built as for ma_dt above (all units for unit 000, otherwise own
                // unit plus child units), but here it goes to the multi-select ddl_buu_cuc.
                if (str == "000")
                {
                    lblbuu_cuc.Visible = true;
                    DataTable table11 = Cht_ma_dvi.Fdt_LKE();
                    DataTable table12 = new DataTable();
                    bang.P_BO_COT(ref table11, new string[]
                    {
                        "xep",
                        "dchi",
                        "ma_thue",
                        "g_doc",
                        "ktt",
                        "ten_sv",
                        "ten_db",
                        "ten_dbo",
                        "ip",
                        "url",
                        "ma_tk",
                        "nhang",
                        "kvuc",
                        "cap",
                        "pas_di",
                        "pas_den",
                        "tt_hd",
                        "loai",
                        "vp",
                        "ngay_bd",
                        "ngay_kt",
                        "nsd",
                        "ten_tat",
                        "stt"
                    });
                    if (nsd.ma_dvi == "000")
                    {
                        table12 = table11;
                        bang.P_BO_COT(ref table12, new string[]
                        {
                            "ma_ct"
                        });
                    }
                    else
                    {
                        table12.Columns.Add("ma");
                        table12.Columns.Add("ten");
                        DataRow row3 = table12.NewRow();
                        row3[0] = nsd.ma_dvi;
                        row3[1] = nsd.ten_dvi;
                        table12.Rows.Add(row3);
                        table12.AcceptChanges();
                        DataTable table13 = bang.Fdt_LOC(table11, "ma_ct", nsd.ma_dvi);
                        if (table13.Rows.Count > 0)
                        {
                            for (int index = 0; index < table13.Rows.Count; index++)
                            {
                                DataRow row4;
                                row4 = table12.NewRow();
                                row4[0] = table13.Rows[index]["ma"].ToString();
                                row4[1] = table13.Rows[index]["ten"].ToString();
                                table12.Rows.Add(row4);
                                table12.AcceptChanges();
                            }
                        }
                    }
                    if (table12.Rows.Count > 0)
                    {
                        if (table12.Rows.Count > 0)
                        {
                            ddl_buu_cuc.DataSource = table12;
                            ddl_buu_cuc.DisplayMember = "ten";
                            ddl_buu_cuc.ValueMember = "ma";
                            ddl_buu_cuc.Value = nsd.ma_dvi;
                        }
                        // An unbound Boolean Selected column is added in first position with a
                        // header check box. CheckedListSettings then makes the drop-down a
                        // multi-select whose editor value is the checked rows.
                        UltraGridColumn column5 = ddl_buu_cuc.DisplayLayout.Bands[0].Columns.Add();
                        column5.Key = "Selected";
                        column5.Header.Caption = string.Empty;
                        column5.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.Always;
                        column5.DataType = typeof(Boolean);
                        column5.Header.VisiblePosition = 0;
                        ddl_buu_cuc.CheckedListSettings.CheckStateMember = "Selected";
                        ddl_buu_cuc.CheckedListSettings.EditorValueSource = EditorWithComboValueSource.CheckedItems;
                        // Checked rows are joined with " / " in the editor. Because display and
                        // value are both switched to ma, checking two units shows their two codes
                        // separated by " / ".
                        ddl_buu_cuc.CheckedListSettings.ListSeparator = " / ";
                        ddl_buu_cuc.CheckedListSettings.ItemCheckArea = ItemCheckArea.Item;
                        ddl_buu_cuc.DisplayMember = "ma";
                        ddl_buu_cuc.ValueMember = "ma";
                        // The drop-down is preset to the user's own unit code, in both value and
                        // text.
                        ddl_buu_cuc.Value = nsd.ma_dvi;
                        ddl_buu_cuc.Text = nsd.ma_dvi;
                    }
                    ddl_buu_cuc.Visible = true;
                }
                lbl_ma_cbo.Visible = false;
                ma_cbo.Visible = false;
                gr_tt_bill.Visible = true;
                btn_excel.Visible = true;
                gr_bke_hoan.Visible = false;
                gr_den_di_ct.Visible = false;
                gr_kt_den_ct.Visible = false;
                ultraButton1.Visible = true;
                gr_sl_tong_hop.Visible = false;
                gr_sl_di_th.Visible = false;
                gr_xem.Visible = false;
                gr_sl_xn_den_ct.Visible = false;
                gr_sl_xn_den_ct.Visible = false;
                // The designer items of tt_phat are cleared and replaced by a bound list of bill
                // states. The codes do not follow row order ("8" sits fifth and "4" is last), and
                // ValueMember makes the picker return the code, not the position. Index 1
                // preselects code "1".
                tt_phat.Clear();
                DataTable table14 = new DataTable();
                table14.Columns.Add("ma", typeof(string));
                table14.Columns.Add("ten", typeof(string));
                table14.Rows.Add();
                table14.Rows[0]["ma"] = "0";
                table14.Rows[0]["ten"] = "Toàn bộ";
                table14.Rows.Add();
                table14.Rows[1]["ma"] = "1";
                table14.Rows[1]["ten"] = "Phát sinh & đã lấy";
                table14.Rows.Add();
                table14.Rows[2]["ma"] = "2";
                table14.Rows[2]["ten"] = "Nhập kho";
                table14.Rows.Add();
                table14.Rows[3]["ma"] = "3";
                table14.Rows[3]["ten"] = "Phân công phát";
                table14.Rows.Add();
                table14.Rows[4]["ma"] = "8";
                table14.Rows[4]["ten"] = "Chuyển tiếp";
                table14.Rows.Add();
                table14.Rows[5]["ma"] = "5";
                table14.Rows[5]["ten"] = "Chuyển hoàn";
                table14.Rows.Add();
                table14.Rows[6]["ma"] = "6";
                table14.Rows[6]["ten"] = "BSTT";
                table14.Rows.Add();
                table14.Rows[7]["ma"] = "4";
                table14.Rows[7]["ten"] = "Phát thành công";
                tt_phat.DataSource = table14;
                tt_phat.DisplayMember = "ten";
                tt_phat.ValueMember = "ma";
                tt_phat.SelectedIndex = 1;
            }
            // bill_cho_xac_nhan uses the bill-number box and the product-type list, hides the
            // customer and state filters, and shows gr_bill_cho_xac_nhan.
            if (m_ten_bao_cao == "bill_cho_xac_nhan")
            {
                this.ultraLabel1.Visible = false;
                this.ma_kh.Visible = false;
                this.lblMa_dvi.Text = "Số bill";
                this.lblMa_dvi.Visible = true;
                this.so_hieu.Visible = true;
                this.ultraLabel2.Visible = true;
                this.ultraLabel2.Text = "Sản phẩm";
                this.ultraLabel3.Visible = false;
                this.tt_knai.Visible = true;
                DataTable table10 = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
                this.tt_knai.DataSource = table10;
                this.tt_knai.DisplayMember = "ten";
                this.tt_knai.ValueMember = "ma";
                if (str == "000")
                {
                    lblbuu_cuc.Visible = true;
                    DataTable table11 = Cht_ma_dvi.Fdt_LKE();
                    DataTable table12 = new DataTable();
                    // Unlike the earlier unit lists, cap is not removed here, because the non-000
                    // branch reads it for the user's own unit.
                    bang.P_BO_COT(ref table11, new string[]
                    {
                        "xep",
                        "dchi",
                        "ma_thue",
                        "g_doc",
                        "ktt",
                        "ten_sv",
                        "ten_db",
                        "ten_dbo",
                        "ip",
                        "url",
                        "ma_tk",
                        "nhang",
                        "kvuc",
                        "pas_di",
                        "pas_den",
                        "tt_hd",
                        "loai",
                        "vp",
                        "ngay_bd",
                        "ngay_kt",
                        "nsd",
                        "ten_tat",
                        "stt"
                    });
                    // Unit 000 again sees every unit, with ma_ct and cap removed so only code and
                    // name remain.
                    if (nsd.ma_dvi == "000")
                    {
                        table12 = table11;
                        bang.P_BO_COT(ref table12, new string[]
                        {
                            "ma_ct",
                            "cap"
                        });
                    }
                    else
                    {
                        table12.Columns.Add("ma");
                        table12.Columns.Add("ten");
                        DataRow row3;
                        // The user's own row is looked up to read its cap and its parent code
                        // ma_ct.
                        DataTable table13 = bang.Fdt_LOC(table11, "ma", nsd.ma_dvi);
                        int index = bang.Fi_TIM_ROW(table13, "ma", nsd.ma_dvi);
                        string cap_dv = table13.Rows[index]["cap"].ToString();
                        string ma_dvi_cha = table13.Rows[index]["ma_ct"].ToString();
                        string ten_dvi_cha = ma_dvi_cha;
                        // For a unit with cap "2", the parent unit is listed first. Parent codes
                        // 001, 002 and 003 get fixed names; any other parent shows its code as its
                        // name. Parent "002" gives the row ("002", "TTKT KV2").
                        if (cap_dv == "2")
                        {
                            if (ma_dvi_cha == "001") ten_dvi_cha = "TTKT KV1";
                            else if (ma_dvi_cha == "002") ten_dvi_cha = "TTKT KV2";
                            else if (ma_dvi_cha == "003") ten_dvi_cha = "TTKT KV3";
                            row3 = table12.NewRow();
                            row3[0] = ma_dvi_cha;
                            row3[1] = ten_dvi_cha;
                            table12.Rows.Add(row3);
                            table12.AcceptChanges();
                        }
                        // Row order is: parent (when added), the user's own unit, then each unit
                        // whose ma_ct equals the user's code.
                        row3 = table12.NewRow();
                        row3[0] = nsd.ma_dvi;
                        row3[1] = nsd.ten_dvi;
                        table12.Rows.Add(row3);
                        table12.AcceptChanges();
                        DataTable table15 = bang.Fdt_LOC(table11, "ma_ct", nsd.ma_dvi);
                        if (table15.Rows.Count > 0)
                        {
                            for (int i = 0; i < table15.Rows.Count; i++)
                            {
                                row3 = table12.NewRow();
                                row3[0] = table15.Rows[i]["ma"].ToString();
                                row3[1] = table15.Rows[i]["ten"].ToString();
                                table12.Rows.Add(row3);
                                table12.AcceptChanges();
                            }
                        }
                    }
                    // The drop-down becomes the same checked multi-select as in tinh_trang_bill,
                    // listing codes joined by " / ", preset to the user's unit.
                    if (table12.Rows.Count > 0)
                    {
                        if (table12.Rows.Count > 0)
                        {
                            ddl_buu_cuc.DataSource = table12;
                            ddl_buu_cuc.DisplayMember = "ten";
                            ddl_buu_cuc.ValueMember = "ma";
                            ddl_buu_cuc.Value = nsd.ma_dvi;
                        }
                        UltraGridColumn column6 = ddl_buu_cuc.DisplayLayout.Bands[0].Columns.Add();
                        column6.Key = "Selected";
                        column6.Header.Caption = string.Empty;
                        column6.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.Always;
                        column6.DataType = typeof(Boolean);
                        column6.Header.VisiblePosition = 0;
                        ddl_buu_cuc.CheckedListSettings.CheckStateMember = "Selected";
                        ddl_buu_cuc.CheckedListSettings.EditorValueSource = EditorWithComboValueSource.CheckedItems;
                        ddl_buu_cuc.CheckedListSettings.ListSeparator = " / ";
                        ddl_buu_cuc.CheckedListSettings.ItemCheckArea = ItemCheckArea.Item;
                        ddl_buu_cuc.DisplayMember = "ma";
                        ddl_buu_cuc.ValueMember = "ma";
                        ddl_buu_cuc.Value = nsd.ma_dvi;
                        ddl_buu_cuc.Text = nsd.ma_dvi;
                    }
                    ddl_buu_cuc.Visible = true;
                }
                // The general bill grid stays hidden and gr_bill_cho_xac_nhan is shown in its
                // place. tt_phat is hidden because this report has no state filter.
                this.lbl_ma_cbo.Visible = false;
                this.ma_cbo.Visible = false;
                this.gr_tt_bill.Visible = false;
                this.btn_excel.Visible = true;
                this.gr_bke_hoan.Visible = false;
                this.gr_den_di_ct.Visible = false;
                this.gr_kt_den_ct.Visible = false;
                this.ultraButton1.Visible = true;
                this.gr_sl_tong_hop.Visible = false;
                this.gr_sl_di_th.Visible = false;
                this.gr_xem.Visible = false;
                this.gr_sl_xn_den_ct.Visible = false;
                this.gr_sl_xn_den_ct.Visible = false;
                this.gr_bill_cho_xac_nhan.Visible = true;
                this.tt_phat.Visible = false;
            }
            // tinh_trang_cuoc_goi shows gr_lich_su_goi, which the sizing steps above never touch,
            // and hides the customer and state filters.
            if (m_ten_bao_cao == "tinh_trang_cuoc_goi")
            {
                this.gr_lich_su_goi.Visible = true;
                this.ultraLabel2.Visible = false;
                this.lbl_ma_cbo.Visible = false;
                this.ma_cbo.Visible = false;
                this.gr_tt_bill.Visible = false;
                this.btn_excel.Visible = true;
                this.gr_bke_hoan.Visible = false;
                this.gr_den_di_ct.Visible = false;
                this.gr_kt_den_ct.Visible = false;
                this.ultraButton1.Visible = true;
                this.gr_sl_tong_hop.Visible = false;
                this.gr_sl_di_th.Visible = false;
                this.gr_xem.Visible = false;
                this.gr_sl_xn_den_ct.Visible = false;
                this.gr_sl_xn_den_ct.Visible = false;
                this.ma_kh.Visible = false;
                this.ultraLabel1.Visible = false;
                this.ultraLabel3.Visible = false;
                this.tt_phat.Visible = false;
            }
            // lai_xe_cham_cong sets both gr_bke_hoan and gr_cham_cong visible, and hides the
            // customer, state and bill-number filters.
            if (m_ten_bao_cao == "lai_xe_cham_cong")
            {
                this.btn_excel.Visible = true;
                this.gr_xem.Visible = false;
                this.ultraButton1.Visible = true;
                this.ultraLabel3.Visible = false;
                this.tt_phat.Visible = false;
                this.ultraLabel1.Visible = false;
                this.ma_kh.Visible = false;
                this.so_hieu.Visible = false;
                this.gr_bke_hoan.Visible = true;
                this.gr_den_di_ct.Visible = false;
                this.gr_kt_den_ct.Visible = false;
                this.gr_sl_tong_hop.Visible = false;
                this.gr_sl_di_th.Visible = false;
                this.gr_sl_xn_den_ct.Visible = false;
                this.gr_tt_bill.Visible = false;
                this.gr_bill_cho_xac_nhan.Visible = false;
                this.gr_cham_cong.Visible = true;
            }
        }
    }
}
