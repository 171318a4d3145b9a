/*
 * Sets up the shipment voucher entry form on load by resizing the form and its grids to the
 * primary screen, then either reopening the voucher whose number the owning form holds in
 * ret_so_ctu or starting a new entry dated today. It then binds lookup tables to the dropdowns and
 * grid editors, and shows, hides or moves fields according to values returned by lenh.FQL_KTRA and
 * lenh.FQL_HOI and the branch code cls_nsd.ma_dvi. Header editors are then lined up with the cells
 * of gr_lke's first row, so that alignment only takes effect once the grid holds a row. Last, the
 * pricing style b_kieu_cty is chosen from the branch code, where later checks override earlier
 * ones. Several results are kept in fields such as b_so_id_ctu, b_vat, b_tg, b_dt_sp and
 * b_kieu_cty rather than in locals.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Data.OleDb;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.Misc;
using Cthuvien;
using CrystalDecisions.Shared;
using System.Linq;
using Newtonsoft.Json;
using Infragistics.Shared;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_kg : Cthuvien.fnhap
    {




        private void giao_dich_Load(object sender, EventArgs e)
        {
           
           
                // The copies selector starts on its first entry on every load, before any layout
                // or data work.
                so_in.SelectedIndex = 0;

                // cls_nsd is read throughout the rest of the method, for ma_dvi in the branch
                // checks, kvuc for tinh_gui and nsd for the ADMIN check.
                se.se_nsd cls_nsd = se.Fse_KTRA();
                // UI phóng
                int iheight_screen = Screen.PrimaryScreen.Bounds.Height;
                int button2_height = button2.Location.Y;
                int iheight_doituong = this.Height;
                // Nếu là kích thước phổ biến 1366x768
                if (Screen.PrimaryScreen.Bounds.Width >= 1366)
                {//Khai báo chỉ số tính toán phóng màn hình
                    //nhưng chiều cao table,button đã bị đẩy lên

                    float forme = Screen.PrimaryScreen.Bounds.Width * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364");
                    float fgrid = Screen.PrimaryScreen.Bounds.Height / float.Parse("595");

                    // Worked value: at 1366 pixels wide, forme = 1366 * 1351 / 1366 / 1364 = 1351
                    // / 1364, about 0.99; at 1920 wide it is about 1.39. The SizeF has a height
                    // factor of 1, so Scale stretches the form and its children horizontally only.
                    SizeF size = new SizeF(forme, 1);
                    this.Scale(size);
                    // Only direct children of the form get the new font and column widths;
                    // controls nested inside panels are not visited by this loop.
                    foreach (Control c in this.Controls)
                    {
                        // Each font is rebuilt as Times New Roman at the old point size times
                        // forme, so a 9 pt label becomes about 12.5 pt on a 1920-wide screen.
                        c.Font = new Font("Times New Roman", ((Control)c).Font.SizeInPoints * forme);
                        if (c is Cthuvien.GR_lke)
                        {
                            // Only band 0 columns are rescaled; each width is multiplied by forme
                            // and floored to a whole pixel.
                            for (int i = 0; i < ((GR_lke)(c as Cthuvien.GR_lke)).DisplayLayout.Bands[0].Columns.Count; i++)
                            {
                                ((GR_lke)(c as Cthuvien.GR_lke)).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor((((GR_lke)(c as Cthuvien.GR_lke)).DisplayLayout.Bands[0].Columns[i].Width * forme)).ToString());
                            }
                        }
                        if (c is Infragistics.Win.UltraWinGrid.UltraGrid)
                        {
                            for (int k = 0; k < ((UltraGrid)(c as Infragistics.Win.UltraWinGrid.UltraGrid)).DisplayLayout.Bands[0].Columns.Count; k++)
                            {
                                ((UltraGrid)(c as Infragistics.Win.UltraWinGrid.UltraGrid)).DisplayLayout.Bands[0].Columns[k].Width = int.Parse(Math.Floor((((UltraGrid)(c as Infragistics.Win.UltraWinGrid.UltraGrid)).DisplayLayout.Bands[0].Columns[k].Width * forme)).ToString());
                            }
                        }
                    }
                    //khi full màn hình gr_lke tràn ra ngoài       
                    if (gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                    {
                        // forme is recomputed so that gr_lke ends up at 1142/1280 of the screen
                        // width, for example 1142 * 1920 / 1280 = 1713 pixels on a 1920-wide
                        // screen; gr_ctu is multiplied by the same ratio.
                        forme = float.Parse("1142") / float.Parse("1280.000") * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());
                        gr_lke.Width = int.Parse(Math.Floor(gr_lke.Width * forme).ToString());//thay đổi thuộc tính width cho gr_lke
                        gr_ctu.Width = int.Parse(Math.Floor(gr_ctu.Width * forme).ToString());//thay đổi thuộc tính width cho gr_ctu
                    }
                }
                else
                {
                    //Khai báo chỉ số tính toán phóng màn hình
                    float forme = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * float.Parse("1351") / float.Parse("1366") / float.Parse("1364");
                    float fgrid = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * float.Parse("8") / float.Parse("10") / float.Parse("595");
                    // On screens narrower than 1366 the resizing is handed to form.P_KTHUOC with
                    // 1364 and 603, instead of the per-control loop used for wider screens.
                    form.P_KTHUOC(this, float.Parse("1364"), float.Parse("603"));
                    //khi full màn hình gr_lke tràn ra ngoài       
                    if (gr_lke.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                    {
                        forme = float.Parse("1142") / float.Parse("1280.000") * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());
                        gr_lke.Width = int.Parse(Math.Floor(gr_lke.Width * forme).ToString());//thay đổi thuộc tính width cho gr_lke
                        gr_ctu.Width = int.Parse(Math.Floor(gr_ctu.Width * forme).ToString());//thay đổi thuộc tính width cho gr_ctu
                    }
                }
                // UI phóng
                iheight_screen = Screen.PrimaryScreen.Bounds.Height;
                // The form height is read again here, after scaling, so the height deltas below
                // start from the scaled form.
                iheight_doituong = this.Height;
                int iwidth_screen = Screen.PrimaryScreen.Bounds.Width;
                int iwidth_doituoing = this.Width;
                if (iheight_screen < 800)
                //Màn độ phân giải thấp
                {
                    // Worked value: a 768-pixel screen with a 600-pixel form gives 600 + (768 -
                    // 600 - 105) = 663, which leaves the form 105 pixels shorter than the screen;
                    // screens 800 or taller leave 95.
                    this.Height = this.Height + (iheight_screen - iheight_doituong - 105);
                }
                else
                {
                    this.Height = this.Height + (iheight_screen - iheight_doituong - 95);
                }

                // Both grids grow by the screen height minus the height read before the form was
                // resized, minus 95. For example, 768 - 600 - 95 adds 73 pixels to each grid, even
                // on short screens where the form itself used 105.
                gr_lke.Height = gr_lke.Height + iheight_screen - iheight_doituong - 95;//thay đổi thuộc tính height cho gr_lke
                gr_ctu.Height = gr_ctu.Height + iheight_screen - iheight_doituong - 95;//thay đổi thuộc tính height cho gr_ctu
                // The bottom panel is kept 5 pixels below the grown gr_lke.
                panel1.Top = gr_lke.Top + gr_lke.Height + 5;
                // The width ranges below do not overlap. Each one widens the form to the screen
                // width minus a margin that grows as the screen narrows, for example 1440 - 25 =
                // 1415. A width from 1900 to 1919 matches none of them and keeps the current
                // width.
                if (iwidth_screen >= 1920)
                //Màn độ phân giải cao
                {
                    this.Width = this.Width + (iwidth_screen - iwidth_doituoing - 5);
                }
                if (iwidth_screen < 1900 & iwidth_screen >= 1600)
                //Màn độ phân giải cao
                {
                    this.Width = this.Width + (iwidth_screen - iwidth_doituoing - 10);
                }
                if (iwidth_screen >= 1360 & iwidth_screen < 1600)
                //Màn độ phân giải cao
                {
                    this.Width = this.Width + (iwidth_screen - iwidth_doituoing - 25);
                }
                if (iwidth_screen < 1360 & iwidth_screen >= 1028)
                {
                    this.Width = this.Width + (iwidth_screen - iwidth_doituoing - 45);
                }
                if (iwidth_screen < 1028)
                //Màn độ phân giải thấp
                {
                    this.Width = this.Width + (iwidth_screen - iwidth_doituoing - 75);
                }
                this.Top = 0;
                this.Left = 0;
                // gr_ctu sits 10 pixels to the right of gr_lke, and so_hieu is right-aligned to
                // gr_ctu's right edge with its label 35 pixels to its left, so these lines must
                // run after all width changes.
                gr_ctu.Left = gr_lke.Left + gr_lke.Width + 10;
                so_hieu.Left = gr_ctu.Left + gr_ctu.Width - so_hieu.Width;
                ultraLabel3.Left = so_hieu.Left - 35;
                Cthuvien.kenh.CHUAN_BI_SO_LIEU_SESSION();
                // Connection fields appear when the ket_noi setting returns C, but branch 200
                // hides them again, so the order of these two checks matters.
                if (lenh.FQL_KTRA("ket_noi") == "C")
                {
                    lbl_knoi.Visible = true; knoi.Visible = true;
                }
                if (cls_nsd.ma_dvi == "200")
                {
                    lbl_knoi.Visible = false; knoi.Visible = false;
                }
                #region Sửa chứng từ
                // A form opened with an owner enters edit mode for an existing voucher; without an
                // owner it starts a fresh day's entry.
                if (this.Owner != null)
                {
                    // The owner must have a control keyed ret_so_ctu; the string indexer of
                    // Control.ControlCollection returns null when it is missing, and reading Text
                    // then throws.
                    string ls_id = this.Owner.Controls["ret_so_ctu"].Text;
                    object[] _dlieu = new object[] { ls_id };
                    DataTable dt = dbsql.Fdt_LKE(_dlieu, "CPN_CTU_TEN");
                    // The lookup must return at least one row, otherwise Rows[0] throws and the
                    // rest of the load does not run.
                    b_so_id_ctu = dt.Rows[0]["so_id_ctu"].ToString();
                    //Tải mã biểu cước:
                    DataTable dt_bcuoc = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                    // In edit mode the rate codes and connections come from separate queries with
                    // ten shown and ma as the value, and they are bound before CHUYEN_HANG is
                    // called.
                    ma_bcuoc.DataSource = dt_bcuoc;
                    ma_bcuoc.DisplayMember = "ten";
                    ma_bcuoc.ValueMember = "ma";
                    DataTable dt_knoi = dbsql.Fdt_LKE("BP_MA_KNOI");
                    knoi.DataSource = dt_knoi;
                    knoi.DisplayMember = "ten";
                    knoi.ValueMember = "ma";
                    this.CHUYEN_HANG(b_so_id_ctu, "0");
                    //Thử mở phiếu nào đó trả về
                    for (int i = 0; i < gr_lke.Rows.Count; i++)
                    {
                        // This scans the rows loaded into gr_lke for the reopened voucher id. It
                        // has no break, so if several rows match, the last match is the one left
                        // active.
                        if (gr_lke.Rows[i].Cells["so_id"].Value.ToString() == ls_id)
                        {
                            // The second cell of the matching row is activated and edit mode is
                            // left at once, so the row is selected without opening an editor.
                            gr_lke.Rows[i].Cells[1].Activate();
                            gr_lke.PerformAction(UltraGridAction.ExitEditMode);
                        }

                    }
                }
                else
                #endregion
                {
                    // New entries default to the current date as dd/MM/yyyy and the time as HH:mm.
                    ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                    gio_nh.Text = DateTime.Now.ToString("HH:mm");
                    int ngay = 0;
                    if (ngay_nh.Text.Contains("/"))
                    {
                        ngay = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                    }
                    else
                    {
                        // This path reorders a ddMMyyyy text into yyyyMMdd, for example 25012015
                        // becomes 2015 + 01 + 25 = 20150125.
                        ngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                    }
                    object[] _dlieu = new object[] { ngay.ToString() };
                    // The result set is read by position: table 1 holds the rate codes and table 2
                    // the connections.
                    DataSet dt1 = dbsql.Fds_LKE(_dlieu, "CPN_CTU_LKE");
                    //Tải mã biểu cước:
                    DataTable dt2 = dt1.Tables[1];
                    ma_bcuoc.DataSource = dt2;
                    ma_bcuoc.SelectedIndex = 0;
                    // When the result has no third table or the selection fails, the error is
                    // swallowed and knoi is left as it was, while the rest of the load continues.
                    try
                    {
                        DataTable dt4 = dt1.Tables[2];
                        knoi.DataSource = dt4;
                        knoi.SelectedIndex = 0;
                    }
                    catch
                    {

                    }
                    //Tải Khách hàng, BHD, Hướng dẫn, QKiều….                    
                    P_LKE();
                }
                // The cuoc_qt_vnd setting is kept in a field as well as deciding here whether
                // tn_qt and lbl_den are shown.
                b_cuoc_qt_vnd = lenh.FQL_KTRA("cuoc_qt_vnd");
                if (b_cuoc_qt_vnd == "C")
                {
                    tn_qt.Visible = true; lbl_den.Visible = true;


                }
                // Branch 190 hides VAT and the currency fields and fixes the currency to VND.
                if (cls_nsd.ma_dvi == "190")
                {
                    chk_vat.Checked = false; chk_vat.Visible = false; lbl_nte.Visible = false;
                    ma_nt.Text = "VND"; ma_nt.Visible = false;

                }
                ultraLabel3.Left = so_hieu.Left - 35;
                try
                {
                    if (lenh.FQL_KTRA("khai_thac") == "C")
                    {
                        // Integer arithmetic: the width times 10 is divided by 1366 before the
                        // value becomes a float, so 1366 gives 10 and 1920 gives 14 (19200 / 1366
                        // truncated).
                        float ret = (int)Screen.PrimaryScreen.Bounds.Width * 10 / 1366;
                        lbl_tp.Visible = false; ma_bcuoc.Visible = false; chk_dtac.Visible = false; tui_so.Visible = false; lbl_cso.Visible = false;
                        int k_ttoan = int.Parse(Math.Floor(45 * float.Parse(ret.ToString())).ToString());
                        // k_ttoan is 45 times that factor, for example 450 at 1366 wide, plus 100
                        // when tn_qt is hidden.
                        if (!tn_qt.Visible) { k_ttoan += 100; }
                        //
                        lbl_den.Left = gio_nh.Left + 65;
                        // With the rate, bag and partner fields hidden, the remaining header
                        // fields are re-chained from gio_nh to the right at fixed pixel gaps, so
                        // moving one shifts the rest.
                        tn_qt.Left = lbl_den.Left + 40;
                        lbl_nte.Left = tn_qt.Left + 50;
                        ma_nt.Left = lbl_nte.Left + lbl_nte.Width + 5;
                        chk_vat.Left = ma_nt.Left + 55;
                        lbl_ct.Left = chk_vat.Left + 55;
                        ten_ctu.Left = lbl_ct.Left + 115;
                    }
                }
                catch { }
                try
                {
                    if (lenh.FQL_KTRA("tu_dvi") == "C") { tinh_gui.Visible = true; lbl20.Visible = true; }
                }
                catch { }
                // tinh_gui always gets cls_nsd.kvuc, whether or not the tu_dvi setting made it
                // visible.
                tinh_gui.Text = cls_nsd.kvuc;
                if (lenh.FQL_KTRA("thanh_toan") == "K")
                {
                    btn_in_nhieu.Visible = false;
                }
                // VAT, service VAT and exchange rate values are each asked for with 1 as the
                // second argument and kept in fields.
                b_vat = lenh.FQL_HOI("vat", "1");
                b_vat_dv = lenh.FQL_HOI("vat_dv", "1");
                b_tg = lenh.FQL_HOI("ty_gia", "1");

                DataTable dt3 = dbsql.Fdt_LKE("CPN_NUOC_LKE");
                bang.P_DOI_VTRI(ref dt3, "ma", "ten");
                // The country table is bound to both dropdowns as the same DataTable instance.
                dr_tinh.DataSource = dt3; dr_tinh.DisplayMember = "ten"; dr_tinh.ValueMember = "ma";
                dr_den.DataSource = dt3; ;

                //Dưới ĐTD: set mã sản phẩm, tải sẵn một lần vào Daset 
                //và đưa ra grid khi giao dịch, reset grid -> select listvalues
                b_dt_sp = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
                //Tải tên KH,ngoài CPN_MA_KH_DS, Quít làm biến toàn cục*
                if (se.b_dt_ma_kh.Rows.Count < 1) se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
                // The customer table is loaded only when the cached table has no rows, so later
                // loads reuse it. Copy() gives this form its own table, so the per-branch edits
                // below leave the cached one unchanged.
                DataTable dt_kh = se.b_dt_ma_kh.Copy();
                bang.P_BO_HANG(ref dt_kh, "loai", "2");
                bang.P_BO_HANG(ref dt_kh, "loai", "3");
                if (cls_nsd.ma_dvi == "210")
                {
                    // Branch 210 drops most customer columns, then makes each code unique with its
                    // cmt value before cmt is dropped too.
                    bang.P_BO_COT(ref dt_kh, "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                                                        "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong");
                    for (int i = 0; i < dt_kh.Rows.Count; i++)
                    {
                        // Worked value: ma K01 with cmt 123 becomes K01-123.
                        dt_kh.Rows[i]["ma"] = dt_kh.Rows[i]["ma"].ToString() + "-" + dt_kh.Rows[i]["cmt"].ToString();
                    }
                    bang.P_BO_COT(ref dt_kh, "cmt");
                    // Contains filtering with SuggestAppend lets users match a customer by any
                    // part of the combined code, not only its start.
                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                }
                else if (cls_nsd.ma_dvi == "190")
                {
                    bang.P_BO_COT(ref dt_kh, "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                                                        "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong", "cmt", "mo_ta");
                    for (int i = 0; i < dt_kh.Rows.Count; i++)
                    {
                        // Branch 190 replaces each customer code with its ten_tat value, for
                        // example ma K01 with ten_tat ABC shows ABC, and ten_tat is dropped
                        // afterwards.
                        dt_kh.Rows[i]["ma"] = dt_kh.Rows[i]["ten_tat"].ToString();
                    }
                    bang.P_BO_COT(ref dt_kh, "ten_tat");
                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                }
                else
                {
                    bang.P_BO_COT(ref dt_kh, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm",
                                              "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong");
                }
                // dr_kh_cu and dr_kh share one table instance, so an edit to its rows shows in
                // both.
                dr_kh_cu.DataSource = dt_kh;
                dr_kh.DataSource = dt_kh;
                // Columns[1] needs at least two columns to be left after the column removals
                // above.
                dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 300;
                // Two separate copies of the staff table are taken, so passing ten to P_BO_COT for
                // dr_cbo leaves dr_nvgn's table unchanged.
                DataTable dt_dvi = se.b_dt_cbo.Copy();
                dr_nvgn.DataSource = dt_dvi;
                dr_nvgn.DisplayLayout.Bands[0].Columns[1].Width = 300;
                // Đổ dt_nvu
                DataTable dt_nvu = se.b_dt_cbo.Copy();
                bang.P_BO_COT(ref dt_nvu, "ten");
                dr_cbo.DataSource = dt_nvu;
                // Branch 380 relabels the phong grid column and checks the phong box.
                if (cls_nsd.ma_dvi == "380")
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["phong"].Header.Caption = "N.nhận";
                    phong.Checked = true;
                }
                // These branches always get VAT checked and the user cannot change it.
                if ((cls_nsd.ma_dvi == "640") || (cls_nsd.ma_dvi == "170") || cls_nsd.ma_dvi == "171")
                {
                    chk_vat.Enabled = false;
                    chk_vat.Checked = true;
                }
                object[] _t = { "phieu_thu" };
                DataTable dt5 = new DataTable();
                dt5 = dbsql.Fdt_LKE(_t, "CPN_LOAI_TIEU_DE");
                // The template picker is filled only when more than one phieu_thu title comes
                // back; item keys are the row indexes as strings (0, 1, ...) and the first is
                // selected.
                if (dt5.Rows.Count > 1)
                {
                    mau_in.Visible = true;
                    mau_in.Items.Clear();
                    for (int i = 0; i < dt5.Rows.Count; i++)
                    {
                        mau_in.Items.Add(i.ToString(), dt5.Rows[i]["ten"].ToString());
                    }
                    mau_in.SelectedIndex = 0;
                }
                if (cls_nsd.ma_dvi == "300")
                {

                    // In branch 300 the entry date can be changed only when the CPN/NBO/Q
                    // permission returns C.
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                    {
                        ngay_nh.Enabled = false;
                    }

                }
                // The payment-type list is built in code with codes T, C and P in that order;
                // listed branches get a fourth code N, which needs the fourth Rows.Add before
                // Rows[3] can be written.
                DataTable ma_tt = new DataTable();
                ma_tt.Columns.Add("ma", typeof(string));
                ma_tt.Rows.Add();
                ma_tt.Rows.Add();
                ma_tt.Rows.Add();
                ma_tt.Rows[0][0] = "T";
                ma_tt.Rows[1][0] = "C";
                ma_tt.Rows[2][0] = "P";
                if ((cls_nsd.ma_dvi == "150") || (cls_nsd.ma_dvi == "683") || (cls_nsd.ma_dvi == "640") || (cls_nsd.ma_dvi == "641") || cls_nsd.ma_dvi == "642")
                {
                    ma_tt.Rows.Add();
                    ma_tt.Rows[3][0] = "N";
                }
                dr_ttoan.DataSource = ma_tt;
                dr_ttoan.DisplayMember = "ma"; dr_ttoan.ValueMember = "ma";
                //Tắt mục cho xổng tên KH theo ngày, tăng tốc nhập phiếu.
                gr_lke.DisplayLayout.Override.TipStyleCell = TipStyle.Hide;
                // b_xem_cuoc and b_nhap_kh are kept in fields for the entry date shown in ngay_nh.
                b_xem_cuoc = lenh.FQL_HOI_Q("CPN", "NTN", "X");
                b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
                int ng_cp = chuyen.CNG_SO(ngay_nh.Text);
                // Entry dates before 20140915 force customer entry to K, whatever the nhap_kh
                // setting returns.
                if (ng_cp < 20140915) b_nhap_kh = "K";
                DataTable dt_cty = se.b_dt_ma_kh.Copy();
                // In this mode customers are chosen through ten_ctu instead of the grid: the ma_kh
                // box is hidden and unchecked, and the grid's ma_kh column becomes read-only.
                if (b_nhap_kh == "C")//Muốn về cùng KH đơn vị gốc Đổng Nai
                {
                    lbl_ct.Text = "Khách hàng";
                    bang.P_BO_COT(ref dt_cty, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm",
                              "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "ten", "mat_khau");
                    bang.P_DOI_VTRI(ref dt_cty, "ma", "ten_tat");
                    ten_ctu.DataSource = dt_cty;
                    ma_kh.Visible = false;
                    ma_kh.Checked = false;
                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit; ;
                }
                //
                DataTable dt_dv = dbsql.Fdt_LKE(1, "BP_MA_TSC_XEM_CTIET");
                // The entry date number selects which BP_MA_KGIA_LKE rows are loaded.
                int nng = chuyen.CNG_SO(ngay_nh.Text);//20150125
                DataTable dt_tg = dbsql.Fdt_LKE(nng, 2, "BP_MA_KGIA_LKE");//tt084 thong tu 84 29_09_2019
                // Both tables are stored on se rather than on this form.
                se.b_dt_dv = dt_dv;
                se.b_dt_dv_gt = dt_tg;
                try
                {
                    // Header editors are moved to line up with the matching cell of the first grid
                    // row. Any failure, such as the grid having no rows or a cell with no UI
                    // element, ends that block and leaves the remaining controls in it where they
                    // were.
                    Rectangle tren = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                    this.huyen.Left = tren.Left;
                    Rectangle tren2 = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                    this.kluong.Left = tren2.Left;
                    Rectangle tren4 = gr_lke.Rows[0].Cells["vung_sau"].GetUIElement().Rect;
                    this.vung_sau.Left = tren4.Left;
                    Rectangle tren5 = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                    this.cod.Left = tren5.Left;
                }
                catch { }
                // Each group has its own try, so a failure in one group does not stop the groups
                // after it from being aligned.
                try
                {
                    Rectangle tren11 = gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement().Rect;
                    this.cuoc_chinh.Left = tren11.Left;
                    Rectangle tren12 = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                    this.cuoc_bs.Left = tren12.Left;
                    Rectangle tren6 = gr_lke.Rows[0].Cells["dthu"].GetUIElement().Rect;
                    this.dthu.Left = tren6.Left;
                    Rectangle tren7 = gr_lke.Rows[0].Cells["pt_tt"].GetUIElement().Rect;
                    this.pt_tt.Left = tren7.Left;
                    Rectangle tren8 = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                    this.ghi_chu.Left = tren8.Left;

                }
                catch { }
                try
                {
                    Rectangle tren9 = gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement().Rect;
                    this.kluong_qd.Left = tren9.Left;
                }
                catch { }
                try
                {
                    Rectangle tren0 = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                    this.tinh.Left = tren0.Left;
                }
                catch { }
                try
                {
                    // Branch 631 shows dchi over the ten_kh column; when the user is ADMIN, the
                    // computed left position is also shown in a message box.
                    if (cls_nsd.ma_dvi == "631")
                    {
                        Rectangle tren13 = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect;
                        this.dchi.Left = tren13.Left;
                        dchi.Visible = true;
                        if (cls_nsd.nsd == "ADMIN")
                        {
                            MessageBox.Show(dchi.Left.ToString());
                        }
                    }
                }
                catch
                { }
                try
                {
                    Rectangle tren1 = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
                    this.ng_nhan.Left = tren1.Left;
                }
                catch { }
                // Every branch code listed here gets pricing style 740; other codes keep whatever
                // b_kieu_cty already held.
                if ((cls_nsd.ma_dvi == "740") || (cls_nsd.ma_dvi == "741") || (cls_nsd.ma_dvi == "743") || (cls_nsd.ma_dvi == "210")
                    || (cls_nsd.ma_dvi == "631" || cls_nsd.ma_dvi == "730") || (cls_nsd.ma_dvi == "760") || (cls_nsd.ma_dvi == "170") || (cls_nsd.ma_dvi == "171") || (cls_nsd.ma_dvi == "172")
                    || (cls_nsd.ma_dvi == "680") || (cls_nsd.ma_dvi == "681") || (cls_nsd.ma_dvi == "682") || (cls_nsd.ma_dvi == "683") || (cls_nsd.ma_dvi == "685") || (cls_nsd.ma_dvi == "685") || (cls_nsd.ma_dvi == "686")
                    || (cls_nsd.ma_dvi == "687") || (cls_nsd.ma_dvi == "688") || (cls_nsd.ma_dvi == "689") || (cls_nsd.ma_dvi == "690") || (cls_nsd.ma_dvi == "691") || (cls_nsd.ma_dvi == "180") || (cls_nsd.ma_dvi == "181")
                    || (cls_nsd.ma_dvi == "182") || (cls_nsd.ma_dvi == "183") || (cls_nsd.ma_dvi == "184") || (cls_nsd.ma_dvi == "110") || (cls_nsd.ma_dvi == "120")
                    || (cls_nsd.ma_dvi == "141") || (cls_nsd.ma_dvi == "144") || (cls_nsd.ma_dvi == "280") || (cls_nsd.ma_dvi == "260") || (cls_nsd.ma_dvi == "261") || (cls_nsd.ma_dvi == "262")
                    || (cls_nsd.ma_dvi == "300") || (cls_nsd.ma_dvi == "310") || (cls_nsd.ma_dvi == "320") || (cls_nsd.ma_dvi == "330") || (cls_nsd.ma_dvi == "350") || (cls_nsd.ma_dvi == "351") || (cls_nsd.ma_dvi == "620")
                    || (cls_nsd.ma_dvi == "470") || (cls_nsd.ma_dvi == "642") || (cls_nsd.ma_dvi == "380") || (cls_nsd.ma_dvi == "390") || (cls_nsd.ma_dvi == "400") || (cls_nsd.ma_dvi == "401") || (cls_nsd.ma_dvi == "290")
                    || (cls_nsd.ma_dvi == "420") || (cls_nsd.ma_dvi == "430") || (cls_nsd.ma_dvi == "440") || (cls_nsd.ma_dvi == "460") || (cls_nsd.ma_dvi == "500") || (cls_nsd.ma_dvi == "220")
                    || (cls_nsd.ma_dvi == "340") || (cls_nsd.ma_dvi == "660") || (cls_nsd.ma_dvi == "550") || (cls_nsd.ma_dvi == "510") || (cls_nsd.ma_dvi == "580") || (cls_nsd.ma_dvi == "240")
                    || (cls_nsd.ma_dvi == "590") || (cls_nsd.ma_dvi == "591") || (cls_nsd.ma_dvi == "360") || (cls_nsd.ma_dvi == "850") || (cls_nsd.ma_dvi == "100") || (cls_nsd.ma_dvi == "900")
                      || (cls_nsd.ma_dvi == "920") || (cls_nsd.ma_dvi == "910") || (cls_nsd.ma_dvi == "930") || (cls_nsd.ma_dvi == "160") || (cls_nsd.ma_dvi == "130") || (cls_nsd.ma_dvi == "820")
                    || (cls_nsd.ma_dvi == "130") || (cls_nsd.ma_dvi == "940") || (cls_nsd.ma_dvi == "950") || (cls_nsd.ma_dvi == "520") || (cls_nsd.ma_dvi == "410") || (cls_nsd.ma_dvi == "640")
                    || (cls_nsd.ma_dvi == "641") || (cls_nsd.ma_dvi == "642") || (cls_nsd.ma_dvi == "650") || (cls_nsd.ma_dvi == "960") || (cls_nsd.ma_dvi == "961") || (cls_nsd.ma_dvi == "962")
                    || (cls_nsd.ma_dvi == "963") || (cls_nsd.ma_dvi == "964") || (cls_nsd.ma_dvi == "965") || (cls_nsd.ma_dvi == "980") || (cls_nsd.ma_dvi == "490") || (cls_nsd.ma_dvi == "491")
                    || (cls_nsd.ma_dvi == "960") || (cls_nsd.ma_dvi == "961") || (cls_nsd.ma_dvi == "962") || (cls_nsd.ma_dvi == "963") || (cls_nsd.ma_dvi == "964") || (cls_nsd.ma_dvi == "965")
                    || (cls_nsd.ma_dvi == "700") || (cls_nsd.ma_dvi == "710") || (cls_nsd.ma_dvi == "720") || (cls_nsd.ma_dvi == "550") || (cls_nsd.ma_dvi == "750") || (cls_nsd.ma_dvi == "751")
                    || (cls_nsd.ma_dvi == "105") || (cls_nsd.ma_dvi == "802") || (cls_nsd.ma_dvi == "803") || (cls_nsd.ma_dvi == "804") || (cls_nsd.ma_dvi == "150") || (cls_nsd.ma_dvi == "460") || (cls_nsd.ma_dvi == "461"))
                {

                    b_kieu_cty = "740";

                }
                // This check runs after the list above, so branch 210, which is also in that list,
                // ends up with style 200.
                if (cls_nsd.ma_dvi == "200" || cls_nsd.ma_dvi == "210")
                {

                    b_kieu_cty = "200";

                }

                try
                {
                    // A kieu_740 setting of C overrides both checks above, including for branches
                    // 200 and 210; if reading the setting throws, the earlier choice stands.
                    if (lenh.FQL_KTRA("kieu_740") == "C")
                    {
                        b_kieu_cty = "740";
                    }
                }
                catch { }

                
            
        }
    }
}
