/*
 * Sets up a form that lists one day's confirmed documents in gr_ctu_xn and shows the rows of a
 * chosen document in the grid gr_lke. On load it fills the partner, template and connection lists,
 * sets default dates and time, and calls P_LKE_XN. For some se.ma_dvi codes it also enables
 * customer entry and aligns check editors over gr_lke columns. Clicking a row in gr_ctu_xn calls
 * CHUYEN_HANG, which loads that document's rows, copies its header values into the form controls
 * and calls CT_XEM. The field b_so_id_ctu is shared state: "0" means no document is loaded, and
 * timer1_Tick reads it to decide whether to keep updating the clock.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OracleClient;
using System.Drawing;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;

namespace transporter.Forms.KT
{
    public partial class bke_di_tc : Cthuvien.fnhap
    {
        /// <summary>
        /// Main grid, bound through ultraDataSource1 by P_LKE and CHUYEN_HANG; later code looks up
        /// its columns by name (kluong, tinh, huyen, cod, cuoc_phat, dv_bs, cuoc_bs, ghi_chu,
        /// ma_kh).
        /// </summary>
        private UltraGrid gr_lke;
        private UltraDataSource ultraDataSource1;
        private UltraGrid gr_ctu;
        private UltraDataSource ultraDataSource2;
        private UltraLabel ultraLabel1;
        private UltraButton btn_xn;
        private UltraLabel lbl_ct;
        private UltraButton btn_moi;
        private UltraButton ultraButton3;
        private UltraLabel ultraLabel5;
        private Cthuvien.so tui_so;
        /// <summary>
        /// List of confirmed documents for the date in ngay_ht, filled by P_LKE_XN; its rows supply
        /// so_id_ctu and the header values copied in CHUYEN_HANG.
        /// </summary>
        private UltraGrid gr_ctu_xn;
        private UltraDataSource ultraDataSource3;
        private Cthuvien.ngay ngay_ht;
        private Cthuvien.nut btnchon;
        private Cthuvien.nut btn_bo;
        private System.Windows.Forms.TextBox so_hieu;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel7;
        private Cthuvien.nd ten_ctu;
        private UltraButton btn_ton;
        private System.Windows.Forms.CheckBox chk_lactuyen;
        private UltraLabel ultraLabel2;
        private Cthuvien.nd gio;
        private UltraLabel ultraLabel4;
        private Cthuvien.ma so_id_ctu;
        private UltraButton btn_excel;
        private Cthuvien.ngay ngay_dk_den;
        private UltraLabel ultraLabel6;
        private Cthuvien.DR_nhapE dr_mau;
        private UltraLabel lbl_mau;
        private System.Windows.Forms.CheckBox chk_tn;
        private UltraDropDown dr_den;
        private UltraDataSource ultraDataSource4;
        private UltraComboEditor dr_kh;
        private UltraButton btn_nh_excel;
        private Cthuvien.DR_nhapW ma_dtac;
        private Cthuvien.so kluong_bke;
        private UltraLabel ultraLabel8;
        private UltraCheckEditor kluong_phat;
        /// <summary>
        /// These check editors share names with gr_lke columns because chon_cot finds the column by
        /// the editor's Name; Load also lines up each editor's Left with the matching cell.
        /// </summary>
        private UltraCheckEditor tinh;
        private UltraCheckEditor huyen;
        private UltraCheckEditor cod;
        private UltraCheckEditor ghi_chu;
        private UltraCheckEditor cuoc_phat;
        private UltraCheckEditor dv_bs;
        private UltraCheckEditor cuoc_bs;
        private UltraCheckEditor loai_bp_phat;
        private UltraLabel ten_huyen;
        private UltraCheckEditor bill_dtac;
        private UltraCheckEditor dchi;
        private UltraCheckEditor ma_kh;
        private Cthuvien.DR_nhapW dR_nhapW1;
        private UltraCheckEditor tong;
        private UltraComboEditor dr_dchi_ct;
        private System.Windows.Forms.ComboBox knoi;
        private UltraLabel lbl_knoi;
        private Cthuvien.so phi_kn;
        private UltraLabel lbl_phi_kn;
        private UltraCheckEditor chk_vat;
        private UltraButton ultraButton1;
        /// <summary>
        /// Each tick rewrites gio, but only while no document is loaded (see timer1_Tick).
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        public bool b_enter = true;
        public string b_so_hieu_enter = "0";
        /// <summary>
        /// Id of the document shown in gr_lke; "0" means none. P_LKE resets it, CHUYEN_HANG and
        /// gr_ctu_ClickCell set it, and timer1_Tick reads it.
        /// </summary>
        public string b_so_id_ctu = "0";
        public string b_so_id_sdbs = "0";
        public string b_loi_excel = "0";
        public int b_so_cot = 17;
        public string b_bstt = "K";
        public DataTable b_dt_excel = new DataTable();
        private System.ComponentModel.IContainer components = null;

        public bke_di_tc() { InitializeComponent(); }
        //Nạp dữ liệu
        private void nhan_bke_Load(object sender, EventArgs e)
        {
            // The session object's ma_dvi decides below which template options appear and whether
            // customer entry is enabled.
            var se = Cthuvien.se.Fse_KTRA();
            Cthuvien.form.P_KTHUOC(this, 1366, 768);
            // ngay_ht keeps the dd/MM/yyyy form because P_LKE and P_LKE_XN convert it with
            // Cthuvien.chuyen before querying.
            ngay_ht.Text = DateTime.Now.ToString("dd/MM/yyyy");
            gio.Text = DateTime.Now.ToString("HH:mm");
            DataTable dt_ma_kh_m = Cthuvien.dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            // Expected arrival date defaults to one day after today.
            ngay_dk_den.Text = DateTime.Now.AddDays(1).ToString("dd/MM/yyyy");
            // Bound with "ma" as the value, which P_LKE reads through ma_dtac.Value.
            ma_dtac.DataSource = dt_ma_kh_m;
            ma_dtac.DisplayMember = "ten";
            ma_dtac.ValueMember = "ma";

            // Fills the confirmed-document list for today's date before any unit-specific setup.
            P_LKE_XN();
            if (ten_ctu.Text.Trim() == "")
            {
                // With no selected partner row, SelectedRow is null; the exception is swallowed
                // and ten_ctu stays empty.
                try
                {
                    ten_ctu.Text = ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper();
                }
                catch { }
            }
            // Template list, starting with two rows whose ma values are "" and "1"; some cases add
            // rows "2" to "4". If se.ma_dvi matches no case, dt_mau is never bound and dr_mau
            // keeps its designer state.
            DataTable dt_mau = new DataTable();
            dt_mau.Columns.Add("ma", typeof(string));
            dt_mau.Columns.Add("ten", typeof(string));
            dt_mau.Rows.Add();
            dt_mau.Rows[0]["ma"] = "";
            dt_mau.Rows.Add();
            dt_mau.Rows[1]["ma"] = "1";
            switch (se.ma_dvi)
            {
                case "630":
                    dr_mau.Visible = true;
                    lbl_mau.Visible = true;
                    dt_mau.Rows[0]["ten"] = "Bảng kê tuyến phát";
                    dt_mau.Rows[1]["ten"] = "Bảng kê EMS";
                    dr_mau.DataSource = dt_mau;
                    dr_mau.DisplayMember = "ten";
                    dr_mau.ValueMember = "ma";
                    // Index 0 picks the row whose ma is "", so the first template is the default.
                    dr_mau.SelectedIndex = 0;
                    break;
                case "210":
                    dr_mau.Visible = true;
                    lbl_mau.Visible = true;
                    dt_mau.Rows[0]["ten"] = "Bảng kê HCM";
                    dt_mau.Rows[1]["ten"] = "Bảng kê tỉnh";
                    dr_mau.DataSource = dt_mau;
                    dr_mau.DisplayMember = "ten";
                    dr_mau.ValueMember = "ma";
                    dr_mau.SelectedIndex = 0;
                    break;
                case "500":
                    dr_mau.Visible = true;
                    lbl_mau.Visible = true;
                    // Row 2 has to exist before Rows[2] is indexed, otherwise DataRowCollection
                    // throws.
                    dt_mau.Rows.Add();
                    dt_mau.Rows[2]["ma"] = "2";
                    dt_mau.Rows[0]["ten"] = "Bảng kê tuyến phát";
                    dt_mau.Rows[1]["ten"] = "Bảng kê EMS";
                    dt_mau.Rows[2]["ten"] = "Bảng kê MP";
                    dr_mau.DataSource = dt_mau;
                    dr_mau.DisplayMember = "ten";
                    dr_mau.ValueMember = "ma";
                    dr_mau.SelectedIndex = 0;
                    break;
                case "740":
                    dr_mau.Visible = true;
                    lbl_mau.Visible = true;
                    dt_mau.Rows[0]["ten"] = "Bảng kê ";
                    dt_mau.Rows[1]["ten"] = "Bảng kê 247";
                    dt_mau.Rows.Add();
                    dt_mau.Rows[2]["ten"] = "Bảng kê HCM ";
                    dt_mau.Rows[2]["ma"] = "2";
                    dr_mau.DataSource = dt_mau;
                    dr_mau.DisplayMember = "ten";
                    dr_mau.ValueMember = "ma";
                    dr_mau.SelectedIndex = 0;
                    break;
                case "741":
                // These three codes share one two-option list.
                case "460":
                case "743":
                    dr_mau.Visible = true;
                    lbl_mau.Visible = true;
                    dt_mau.Rows[0]["ten"] = "Bảng kê ";
                    dt_mau.Rows[1]["ten"] = "Bảng kê 247";
                    dr_mau.DataSource = dt_mau;
                    dr_mau.DisplayMember = "ten";
                    dr_mau.ValueMember = "ma";
                    dr_mau.SelectedIndex = 0;
                    break;
                case "300":
                    dr_mau.Visible = true;
                    lbl_mau.Visible = true;
                    dt_mau.Rows[0]["ten"] = "Bảng kê ";
                    dt_mau.Rows[1]["ten"] = "Bảng kê 247";
                    dt_mau.Rows.Add();
                    dt_mau.Rows[2]["ma"] = "2";
                    dt_mau.Rows[2]["ten"] = "Bảng kê EMS";
                    dr_mau.DataSource = dt_mau;
                    dr_mau.DisplayMember = "ten";
                    dr_mau.ValueMember = "ma";
                    dr_mau.SelectedIndex = 0;
                    break;
                case "680":
                case "681":
                case "682":
                case "683":
                case "684":
                case "685":
                    dr_mau.Visible = true;
                    lbl_mau.Visible = true;
                    dt_mau.Rows[0]["ten"] = "Bảng kê ngang";
                    dt_mau.Rows[1]["ten"] = "Bảng kê đứng";
                    dr_mau.DataSource = dt_mau;
                    dr_mau.DisplayMember = "ten";
                    dr_mau.ValueMember = "ma";
                    dr_mau.SelectedIndex = 0;
                    break;
                case "170":
                    dr_mau.Visible = true;
                    lbl_mau.Visible = true;
                    dt_mau.Rows[0]["ten"] = "Bảng kê Hà nội";
                    dt_mau.Rows[1]["ten"] = "Bảng kê HCM";
                    dt_mau.Rows.Add();
                    dt_mau.Rows[2]["ma"] = "2";
                    dt_mau.Rows[2]["ten"] = "Bảng kê EMS";
                    dt_mau.Rows.Add();
                    // This case gives five options, with ma values "", "1", "2", "3" and "4".
                    dt_mau.Rows[3]["ma"] = "3";
                    dt_mau.Rows[3]["ten"] = "Bảng kê Hải phòng";
                    dt_mau.Rows.Add();
                    dt_mau.Rows[4]["ma"] = "4";
                    dt_mau.Rows[4]["ten"] = "Bảng kê Raldavex";
                    dr_mau.DataSource = dt_mau;
                    dr_mau.DisplayMember = "ten";
                    dr_mau.ValueMember = "ma";
                    dr_mau.SelectedIndex = 0;
                    break;
            }
            // None of these codes appears in the first switch, so these units never have dr_mau
            // bound; only they get the customer picker and the column-aligned check editors.
            switch (se.ma_dvi)
            {
                case "530":
                case "531":
                case "532":
                case "350":
                case "351":
                case "360":
                case "148":
                case "142":
                case "141":
                case "400":
                case "401":
                case "402":
                case "150":
                case "340":
                case "220":
                case "660":
                    chk_tn.Visible = true;
                    // Works on a copy so that filtering rows and dropping columns leaves the
                    // session table Cthuvien.se.b_dt_ma_kh as it was.
                    DataTable dt_kh = Cthuvien.se.b_dt_ma_kh.Copy();
                    Cthuvien.bang.P_BO_HANG(ref dt_kh, "loai", "2");
                    Cthuvien.bang.P_BO_HANG(ref dt_kh, "loai", "3");
                    Cthuvien.bang.P_BO_COT(ref dt_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "mat_khau" });
                    dr_kh.DataSource = dt_kh;
                    // Cells in ma_kh now edit through dr_kh, so choices come from the filtered
                    // customer copy.
                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].EditorComponent = dr_kh;
                    DataTable dt_den = Cthuvien.dbsql.Fdt_LK_RD("CPN_NUOC_LKE_KTHAC_DI");
                    dr_den.DataSource = dt_den;
                    try
                    {
                        #region Dang ky tu dong
                        // Positions come from the UI element of row 0. If the grid has no rows or
                        // is not drawn yet, this throws, and CT_MOI is skipped too because it sits
                        // in the same try.
                        Rectangle elLine_p1 = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                        kluong_phat.Left = elLine_p1.Left;
                        Rectangle elLine_p2 = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                        tinh.Left = elLine_p2.Left;
                        Rectangle elLine_p3 = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                        huyen.Left = elLine_p3.Left;
                        Rectangle elLine_p4 = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                        cod.Left = elLine_p4.Left;
                        Rectangle elLine_p6 = gr_lke.Rows[0].Cells["cuoc_phat"].GetUIElement().Rect;
                        cuoc_phat.Left = elLine_p6.Left;
                        Rectangle elLine_p7 = gr_lke.Rows[0].Cells["dv_bs"].GetUIElement().Rect;
                        dv_bs.Left = elLine_p7.Left;
                        Rectangle elLine_p8 = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                        cuoc_bs.Left = elLine_p8.Left;
                        Rectangle elLine_p9 = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                        ghi_chu.Left = elLine_p9.Left;
                        #endregion
                        CT_MOI();
                    }
                    catch { }
                    break;
            }
            // Builds one label string with a "ma-ten; " entry per row of a copy of b_dt_sp; for
            // example, two rows give "A-x; B-y; ".
            var mtinh = Cthuvien.se.b_dt_sp.Copy();
            ten_huyen.Text = "";
            for (int i = 0; i < mtinh.Rows.Count; i++)
            {
                ten_huyen.Text = ten_huyen.Text + mtinh.Rows[i]["ma"].ToString() + "-" + mtinh.Rows[i]["ten"].ToString() + "; ";

            }
            // Always true here, so the connection selector and its fee field are shown for every
            // unit.
            var b_kl_bke = true;
            lbl_knoi.Visible = b_kl_bke;
            knoi.Visible = b_kl_bke;
            lbl_phi_kn.Visible = b_kl_bke;
            phi_kn.Visible = b_kl_bke;
            // Bound with "ma" as the value; CHUYEN_HANG later fills knoi by name through
            // P_ROW_TEXT.
            DataTable dt_ma_kn = Cthuvien.dbsql.Fdt_LKE("BP_MA_KNOI");
            knoi.DataSource = dt_ma_kn;
            knoi.DisplayMember = "ten";
            knoi.ValueMember = "ma";

        }//end load
        /// <summary>
        /// Shows a live clock with seconds only while b_so_id_ctu is "0". Once a document is
        /// loaded, gio keeps the value copied from it. Exceptions are swallowed.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            var se = Cthuvien.se.Fse_KTRA();
            try
            {
                if (b_so_id_ctu == "0") { gio.Text = DateTime.Now.ToString("HH:mm:ss"); }
            }
            catch { }
        }
        /// <summary>
        /// Makes the gr_lke column named like chk_col editable when the box is checked and
        /// read-only otherwise; it throws if no column has that name.
        /// </summary>
        private void chon_cot(UltraCheckEditor chk_col, UltraGrid gr)
        {
            if (chk_col.Checked == false)
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            }
            else
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }
        }
        /// <summary>
        /// Starts a new listing. It clears the current document id first, then loads rows from
        /// CPN_BP_TON for the selected partner and the ngay_ht date, converted to a number by
        /// CNG_SO.
        /// </summary>
        private void P_LKE()
        {
            // Any failure, such as ma_dtac.Value being null, is swallowed; gr_lke keeps its
            // previous data, but b_so_id_ctu has already been reset to "0".
            try
            {
                b_so_id_ctu = "0";
                string ma_dt = ma_dtac.Value.ToString();
                int ngay_lap = Cthuvien.chuyen.CNG_SO(ngay_ht.Text);
                DataTable dt1 = Cthuvien.dbsql.Fdt_LKE(new object[] { ma_dt, ngay_lap }, "CPN_BP_TON");
                Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt1, 0);
                gr_lke.DataSource = ultraDataSource1;



            }
            catch { }
        }
        /// <summary>
        /// Lists the confirmed documents for ngay_ht, converted by CNG_CSO, from
        /// CPN_BP_DI_XN_LKE_1. It binds the DataTable straight to the grid, with no try block, so
        /// errors reach the caller.
        /// </summary>
        private void P_LKE_XN()
        {
            string ctu = Cthuvien.chuyen.CNG_CSO(ngay_ht.Text);
            DataTable dt = Cthuvien.dbsql.Fdt_LKE(new object[] { ctu }, "CPN_BP_DI_XN_LKE_1");
            gr_ctu_xn.DataSource = dt;

        }
        /// <summary>
        /// Loads document b_so_id_ct into gr_lke. It locks tinh and kluong, stores the id, queries
        /// the rows and removes ten_nnhan, adjusts the fee format, copies the header from gr_ctu_xn
        /// and ends with CT_XEM.
        /// </summary>
        private void CHUYEN_HANG(string b_so_id_ct)
        {
            var se = Cthuvien.se.Fse_KTRA();
            gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;


            b_so_id_ctu = b_so_id_ct;
            object[] pas = new object[] { b_so_id_ctu };
            string tbl = "CPN_CTU_DI_CUOC_PHAT_XN_CT";
            // Only se.ma_dvi "210" reads its rows from the _210 variant of the detail source.
            if (se.ma_dvi == "210")
            {
                tbl = "CPN_CTU_DI_CUOC_PHAT_XN_CT_210";
            }
            DataTable dt1 = Cthuvien.dbsql.Fdt_LKE(pas, tbl);
            Cthuvien.bang.P_BO_COT(ref dt1, "ten_nnhan");
            Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt1);
            gr_lke.DataSource = ultraDataSource1;



            // Row 0 decides the fee format for the whole grid; this runs outside any try, so an
            // empty result throws to the caller.
            string a = gr_lke.Rows[0].Cells["tinh"].Text;
            if (a.Length == 2)
            {
                // The two steps join into "###.###.###.##", which is applied to both fee columns
                // only when tinh in row 0 is exactly two characters long.
                String cuoc = "###.###.###";
                cuoc = cuoc + ".##";
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = cuoc;
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = cuoc;
            }
            // Rebuilds a table from gr_ctu_xn and finds the row whose so_id_ctu equals the loaded
            // id.
            var tb_ctu_xn = Cthuvien.grid2.Fdt_GRID_BANG(gr_ctu_xn);
            int vitri = Cthuvien.bang.Fi_TIM_ROW(tb_ctu_xn, "so_id_ctu", b_so_id_ctu);
            // If the lookup index is invalid or the id is too short, the exception is swallowed:
            // the header controls and so_id_ctu keep their old values, and CT_XEM still runs.
            try
            {
                #region Text text
                var r = tb_ctu_xn.Rows[vitri];
                // Each comma-separated name is both a control on this form and a column in the
                // row, so the form's header mirrors the selected confirmed document.
                Cthuvien.form.P_ROW_TEXT(this, r, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio,ngay_dk_den,kluong_bke,knoi,phi_kn");
                #endregion
                // Shows the six characters that start at index 8; for example, "ABCDEFGH123456"
                // shows "123456". Ids shorter than 14 characters throw here.
                so_id_ctu.Text = b_so_id_ct.Substring(8, 6);
            }
            catch { }
            CT_XEM();
        }
        private void gr_ctu_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            // Reads the id from gr_ctu_xn's active row, not from the clicked cell's own grid,
            // trims it and loads that document.
            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            CHUYEN_HANG(b_so_id_ctu);
        }
        private void ngay_kh_KeyDown(object sender, KeyEventArgs e)
        {

        }
    }
}
