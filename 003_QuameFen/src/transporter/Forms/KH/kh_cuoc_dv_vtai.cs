/*
 * Maintains a service rate table on a WinForms screen. The filter dropdowns (rate table, region,
 * service, currency, vehicle type, channel) feed P_LKE, which runs a listing stored procedure and
 * binds the result to gr_lke. Clicking a grid row copies that row into the edit fields through
 * CHUYEN_HANG. Save and Delete send those fields as a positional array to a save procedure, then
 * clear the fields and reload the listing. The b_chuyen_hang field is shared by all the
 * ValueChanged handlers so that filling fields from a row does not trigger a reload. When the
 * user's unit code is "230", extra fields are shown and sent, and the VTAI_ procedures are used in
 * place of the CPN_ ones.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
namespace transporter.Forms.KH
{
    public class kh_cuoc_dv_vtai : fnhap
    {
        private DR_nhapE ma_nt;
        private DR_nhapE ma_vung;

        private Label label6;
        private DR_nhapE ma_bcuoc;
        private Label label2;
        private Button btnmoi;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_bc;
        private Label label19;
        private Label label5;
        private Label label7;
        private Label label1;
        private so kluong_den;
        private so cuoc;
        private so kluong_tu;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_lke;
        private ngay ngay_adung;
        private Label label10;
        private Label label9;
        private TextBox so_id;
        private Button btnNhap;
        private Button btnXoa;
        private Label label4;
        private Label label3;
        private so cuoc_tthieu;
        private Label label8;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private so kl_tt;
        private so cuoc_tt;
        private so khai_tthieu;
        private DR_nhapE ma_dv;
        private so cuoc_pt;
        private so khai_pt;
        /// <summary>
        /// "K" lets the ValueChanged handlers reload the listing. CHUYEN_HANG sets it to "C" while
        /// it writes a grid row into the controls, so those writes do not fire P_LKE, and then sets
        /// it back to "K".
        /// </summary>
        private string b_chuyen_hang = "K";
        private DR_nhapE loai_xe;
        private Label lbl_loai_xe;
        private DR_nhapE ma_bp;
        private Label label17;
        private DR_nhapE kenh;
        private Label label18;
        private System.ComponentModel.IContainer components = null;
        public kh_cuoc_dv_vtai()
        {
            InitializeComponent();
            // Runs after InitializeComponent because gr_lke must already exist.
            grid2.P_ENTER_TAB(gr_lke);
        }

        /// <summary>
        /// Optional sections appear only when the matching setting check returns "C". Otherwise the
        /// rate-table and region selectors stay hidden, as the designer left them.
        /// </summary>
        private void kh_cuoc_dv_Load(object sender, EventArgs e)
        {
            if (lenh.FQL_KTRA("dv_bcuoc") == "C")
            {
                ma_bcuoc.Visible = true;
                label19.Visible = true;
                DataTable bc = dbsql.Fdt_LKE("CPN_MA_LOAI_BCUOC");
                ma_bcuoc.DisplayMember = "ten"; ma_bcuoc.ValueMember = "ma";
                ma_bcuoc.DataSource = bc;
                ma_bcuoc.SelectedIndex = 0;
            }

            if (lenh.FQL_KTRA("vung_dv") == "C")
            {
                ma_vung.Visible = true;
                label7.Visible = true;
            }

            DataTable dv = dbsql.Fdt_LKE(new object[] { 0 }, "BP_MA_TSC_XEM_CTIET");
            ma_dv.DataSource = dv;
            ma_dv.DisplayMember = "ten"; ma_dv.ValueMember = "ma";
            ma_dv.SelectedIndex = 0;


            // The currency list is built in memory with two rows whose code and display text are
            // the same, and the first row (VND) is selected by default.
            DataTable dtnt = new DataTable();
            dtnt.Columns.Add("ma", typeof(string));
            dtnt.Columns.Add("ten", typeof(string));

            DataRow dr;

            dr = dtnt.NewRow();
            dr[0] = "VND";
            dr[1] = "VND";
            dtnt.Rows.Add(dr);

            dr = dtnt.NewRow();
            dr[0] = "USD";
            dr[1] = "USD";
            dtnt.Rows.Add(dr);
            dtnt.AcceptChanges();
            ma_nt.DataSource = dtnt;
            ma_nt.DisplayMember = "ten"; ma_nt.ValueMember = "ma";
            ma_nt.SelectedIndex = 0;

            se.se_nsd nsd = se.Fse_KTRA();
            // Only unit "230" shows the vehicle-type selector, and it starts on its first item,
            // "0".
            if (nsd.ma_dvi == "230")
            {
                lbl_loai_xe.Visible = true;
                loai_xe.Visible = true;
                loai_xe.SelectedIndex = 0;
            }
            DataTable dt_ma = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            ma_bp.DataSource = dt_ma;
            ma_bp.DisplayMember = "ten"; ma_bp.ValueMember = "ma";
        }
        /// <summary>
        /// Clears the id and the weight and rate fields. The minimum-weight, minimum-rate and
        /// declared-value fields (kl_tt, cuoc_tt, khai_pt, khai_tthieu) keep their values.
        /// </summary>
        private void P_MOI()
        {
            so_id.Text = "0";
            kluong_tu.Value = 0;
            kluong_den.Value = 0;
            cuoc.Value = 0;
            cuoc_pt.Text = "0";
            cuoc_tthieu.Value = 0;
        }

        private void ma_nt_ValueChanged(object sender, EventArgs e)
        {
            if (b_chuyen_hang == "K")
            {
                P_LKE();
            }
        }

        private void btnNhap_Click(object sender, EventArgs e)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            if (so_id.Text == "") so_id.Text = "0";
            // "K" is sent as the region whenever the region setting is off or the region value
            // cannot be read.
            string ten_vung = "K";

            try
            {
                if (lenh.FQL_KTRA("vung_dv") == "C")
                {
                    try
                    {
                        ten_vung = ma_vung.Value.ToString();
                    }
                    catch
                    {

                    }

                }
            }
            catch
            {

            }

            // A service must be chosen before anything is sent; the method stops here with a
            // message otherwise.
            if (ma_dv.Value.ToString() == "")
            {
                MessageBox.Show("loi:Chọn loại bưu phẩm:loi");
                ma_dv.Focus();
            }
            else
            {

                double khai_pt1 = chuyen.OBJ_N(khai_pt.Text);
                double khai_tthieu1 = chuyen.OBJ_N(khai_tthieu.Value);
                double cuoc_tt1 = chuyen.OBJ_N(cuoc_tt.Value);
                int kl_tt1 = chuyen.OBJ_I(kl_tt.Value);
                int cuoc_tthieu1 = chuyen.OBJ_I(cuoc_tthieu.Value);


                double cuoc_pt1 = chuyen.OBJ_N(cuoc_pt.Text);
                double cuoc1 = chuyen.OBJ_N(cuoc.Value);
                int kl1 = chuyen.OBJ_I(kluong_den.Value);
                int kl2 = chuyen.OBJ_I(kluong_tu.Value);

                // "K" is sent when the rate-table selector is hidden.
                string ma_bcuoc1 = "K";
                if (ma_bcuoc.Visible)
                {
                    ma_bcuoc1 = ma_bcuoc.Value.ToString();
                }
                try
                {
                    DataTable dt = new DataTable();
                    try
                    {
                        // The procedure reads parameters by position. The array starts with action
                        // code "N" and so_id, and the apply date is converted to a number by
                        // chuyen.CNG_SO. Reordering any element changes what the procedure
                        // receives.
                        object[] dvl = new object[] { 
                        "N",so_id.Text, ma_bcuoc1,ten_vung,ma_dv.Value.ToString(),ma_nt.Value,kl2, kl1,cuoc1,cuoc_pt1,cuoc_tthieu1, kl_tt1,cuoc_tt1,khai_pt1,khai_tthieu1,chuyen.CNG_SO(ngay_adung.Text)};

                        // Unit "230" appends vehicle type, goods type and channel, giving 19
                        // values instead of 16, and calls the VTAI procedure.
                        if (nsd.ma_dvi == "230")
                        {
                            object[] drvl = new object[] {
                            "N",so_id.Text, ma_bcuoc1,ten_vung,ma_dv.Value.ToString(),ma_nt.Value,kl2, kl1,cuoc1,cuoc_pt1,cuoc_tthieu1, kl_tt1,cuoc_tt1,khai_pt1,khai_tthieu1,
                                chuyen.CNG_SO(ngay_adung.Text), loai_xe.Value.ToString(), ma_bp.Value.ToString(), kenh.Value.ToString() };

                            dt = dbsql.Fdt_LKE(drvl, "VTAI_MA_CUOC_DV_CT_NH");
                        }
                        else
                        {
                            dt = dbsql.Fdt_LKE(dvl, "CPN_MA_CUOC_DV_CT_NH");
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }


                    // The save counts as successful only when the first cell of the first result
                    // row is "1". If the call above threw, dt is still the empty table, so this
                    // access throws and the outer catch reports it through form.P_LOI after the
                    // message box.
                    if (dt.Rows[0][0].ToString() == "1")
                    {
                        P_MOI();
                        P_LKE();
                        gr_lke.ActiveRow = grid2.Fgr_TIM_ROW(gr_lke, so_id.Text);
                        kluong_tu.Focus();
                    }
                }
                catch (Exception ex)
                {
                    form.P_LOI(this, ex.Message);
                }
            }
        }

        /// <summary>
        /// Builds the filter from the current dropdowns, runs the listing procedure for the user's
        /// unit, and rebinds gr_lke through ultraDataSource1. Any exception is swallowed, so a
        /// failed query leaves the previous listing on screen.
        /// </summary>
        void P_LKE()
        {
            try
            {
                se.se_nsd nsd = se.Fse_KTRA();
                DataTable dt_bang = null;
                // A vehicle type of "0" is used when the selector has no readable value.
                string vloai = "0";
                string ten_vung = "";
                try
                {
                    ten_vung = ma_vung.Value.ToString();
                }
                catch { }
                if (nsd.ma_dvi == "230")
                {
                    try
                    {
                        vloai = loai_xe.Value.ToString();
                    }
                    catch { }

                    dt_bang = dbsql.Fdt_LKE(new object[] { chuyen.OBJ_S(ma_bcuoc.Value),
                    chuyen.OBJ_S(ma_vung.Value),chuyen.OBJ_S(ma_dv.Value), chuyen.OBJ_S(ma_nt.Value),vloai,kenh.Value.ToString()}
                        , "VTAI_MA_CUOC_DV_CT_LKE");
                }
                else
                {
                    dt_bang = dbsql.Fdt_LKE(new object[] { chuyen.OBJ_S(ma_bcuoc.Value),
                chuyen.OBJ_S(ma_vung.Value),chuyen.OBJ_S(ma_dv.Value), chuyen.OBJ_S(ma_nt.Value)}
                        , "CPN_MA_CUOC_DV_CT_LKE");
                }

                    bang.bang_ultra(ref ultraDataSource1, dt_bang);
                gr_lke.DataSource = ultraDataSource1;
                // Resetting the id after every reload means a later save is not tied to a row that
                // may no longer be in the listing.
                so_id.Text = "0";
            }
            catch (Exception)
            {
            }
        }
        private void btnmoi_Click(object sender, EventArgs e)
        {
            P_MOI();
        }

        /// <summary>
        /// Does nothing when no grid row is active. Otherwise it sends action code "X" with so_id,
        /// filling the other positions with fixed values so the array keeps the 16-position layout
        /// of the save call. It always uses the CPN procedure, whatever the user's unit.
        /// </summary>
        private void btnXoa_Click(object sender, EventArgs e)
        {
            try
            {
                Infragistics.Win.UltraWinGrid.UltraGridRow uRow = gr_lke.ActiveRow;
                if (uRow == null) return;
                int steps = gr_lke.ActiveRow.Index - 1;

                DataTable dt = new DataTable();
                se.se_nsd nsd = new se.se_nsd();

                object[] obj = new object[] { "X", so_id.Text, "", "", "",
                    "", 0, 0, 0,
                    0, 0, 0, 0, 0, 0, 20120101 };
                dt = dbsql.Fdt_LKE(obj, "CPN_MA_CUOC_DV_CT_NH");
                P_MOI();
                P_LKE();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Copies the active grid row into the controls whose names appear in the list. ma_bp is
        /// set separately from the loai_hang column because the control and column names differ.
        /// Errors such as no active row are swallowed, and the flag is reset after the try/catch,
        /// so it always returns to "K".
        /// </summary>
        void CHUYEN_HANG()
        {
            b_chuyen_hang = "C";
            try
            {
                DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
                int row = gr_lke.ActiveRow.Index;
                DataRow rows = dt.Rows[row];

                form.P_ROW_TEXT(this, rows,
                    "so_id,ma_dv,ma_vung,ma_nt,kluong_tu,kluong_den,cuoc,cuoc_pt,cuoc_tthieu,khai_pt,khai_tthieu,cuoc_tt,kl_tt,loai_xe,kenh");
                ma_bp.Value = dt.Rows[row]["loai_hang"].ToString();

            }
            catch
            {

            }
            b_chuyen_hang = "K";
        }

        private void bangcuoc_ValueChanged(object sender, EventArgs e)
        {
            if (b_chuyen_hang == "K")
            {
                P_LKE();
            }
        }

        /// <summary>
        /// Only the listing reload is guarded by b_chuyen_hang. The region list is rebuilt on every
        /// service change, including one made while a grid row is being copied in.
        /// </summary>
        private void ma_dv_ValueChanged(object sender, EventArgs e)
        {
            if (b_chuyen_hang == "K")
            {
                P_LKE();
            }
            // The service code and rate table are passed to the region lookup only when their
            // settings return "C"; otherwise "K" is passed in their place.
            string sma_dv = "K";
            try
            {
                if (lenh.FQL_KTRA("vung_dv") == "C")
                {
                    try
                    {
                        sma_dv = ma_dv.Value.ToString();
                    }
                    catch
                    {

                    }

                }
            }
            catch
            {

            }
            string vl = "K";

            try
            {
                if (lenh.FQL_KTRA("dv_bcuoc_vung") == "C")
                {
                    try
                    {
                        vl = ma_bcuoc.Value.ToString();
                    }
                    catch
                    {

                    }

                }
            }
            catch
            {

            }
            DataTable dt;

            dt = dbsql.Fdt_LKE(new string[] { sma_dv, 
                    vl }, "PBP_MA_DV_VUNG_XEM");
            try
            {
                bang.P_BO_COT(ref dt, "ma,ten", 1);
                // The rebuilt list is bound and its first region is selected.
                ma_vung.DataSource = dt;
                ma_vung.SelectedIndex = 0;
            }
            catch
            {
            }
        }

        private void ma_vung_ValueChanged(object sender, EventArgs e)
        {
            if (b_chuyen_hang == "K")
            {
                P_LKE();
            }
        }

        /// <summary>
        /// A plain click and a cell click both copy the active row into the fields.
        /// </summary>
        private void gr_lke_Click(object sender, EventArgs e)
        {
            CHUYEN_HANG();
        }

        private void gr_lke_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            CHUYEN_HANG();
        }

        private void loai_xe_ValueChanged(object sender, EventArgs e)
        {
            if (b_chuyen_hang == "K")
            {
                P_LKE();
            }
        }

        /// <summary>
        /// A channel change does not reload the listing here. The reload happens on Leave, which is
        /// not guarded by b_chuyen_hang.
        /// </summary>
        private void kenh_ValueChanged(object sender, EventArgs e)
        {
        }

        private void kenh_Leave(object sender, EventArgs e)
        {
            P_LKE();
        }


        /// <summary>
        /// Disposes the designer container, which owns ultraDataSource1, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 18 ultraDataSource1 columns use the same names as the gr_lke band columns, and
        /// several of these names are also read by CHUYEN_HANG. Renaming a column means changing
        /// all three places. The designer lists for ma_bp and loai_xe are "0"/"1" items;
        /// kh_cuoc_dv_Load replaces ma_bp's items with a data source.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("mabcuoc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ad", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_bcuoc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dv", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_vung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_nt");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_tu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_den");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_pt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_tthieu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kl_tt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_tt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("khai_pt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("khai_tthieu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ad");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_xe");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_hang");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kenh");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_bcuoc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dv");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_vung");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_nt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_tu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_den");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_pt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_tthieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kl_tt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_tt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("khai_pt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("khai_tthieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ad");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_xe");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_hang");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kenh");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            this.ma_nt = new Cthuvien.DR_nhapE();
            this.ma_vung = new Cthuvien.DR_nhapE();
            this.label6 = new System.Windows.Forms.Label();
            this.ma_bcuoc = new Cthuvien.DR_nhapE();
            this.label2 = new System.Windows.Forms.Label();
            this.btnmoi = new System.Windows.Forms.Button();
            this.gr_bc = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.label19 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.kluong_den = new Cthuvien.so();
            this.cuoc = new Cthuvien.so();
            this.kluong_tu = new Cthuvien.so();
            this.gr_lke = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ngay_adung = new Cthuvien.ngay();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.so_id = new System.Windows.Forms.TextBox();
            this.btnNhap = new System.Windows.Forms.Button();
            this.btnXoa = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cuoc_tthieu = new Cthuvien.so();
            this.label8 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.kl_tt = new Cthuvien.so();
            this.cuoc_tt = new Cthuvien.so();
            this.khai_tthieu = new Cthuvien.so();
            this.ma_dv = new Cthuvien.DR_nhapE();
            this.cuoc_pt = new Cthuvien.so();
            this.khai_pt = new Cthuvien.so();
            this.loai_xe = new Cthuvien.DR_nhapE();
            this.lbl_loai_xe = new System.Windows.Forms.Label();
            this.ma_bp = new Cthuvien.DR_nhapE();
            this.label17 = new System.Windows.Forms.Label();
            this.kenh = new Cthuvien.DR_nhapE();
            this.label18 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ma_nt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_vung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_bcuoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_bc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_den)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_tu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_tthieu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kl_tt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_tt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khai_tthieu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_dv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_pt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khai_pt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_xe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_bp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kenh)).BeginInit();
            this.SuspendLayout();
            // 
            // ma_nt
            // 
            this.ma_nt.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ma_nt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.ma_nt.kieu = null;
            this.ma_nt.Location = new System.Drawing.Point(341, 39);
            this.ma_nt.Name = "ma_nt";
            this.ma_nt.Size = new System.Drawing.Size(183, 25);
            this.ma_nt.TabIndex = 4;
            this.ma_nt.ten = "";
            this.ma_nt.ValueChanged += new System.EventHandler(this.ma_nt_ValueChanged);
            // 
            // ma_vung
            // 
            this.ma_vung.DisplayMember = "ten";
            this.ma_vung.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ma_vung.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.ma_vung.kieu = null;
            this.ma_vung.Location = new System.Drawing.Point(74, 40);
            this.ma_vung.Name = "ma_vung";
            this.ma_vung.Size = new System.Drawing.Size(201, 25);
            this.ma_vung.TabIndex = 3;
            this.ma_vung.ten = "";
            this.ma_vung.ValueMember = "ma";
            this.ma_vung.Visible = false;
            this.ma_vung.ValueChanged += new System.EventHandler(this.ma_vung_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label6.Location = new System.Drawing.Point(1, 233);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 15);
            this.label6.TabIndex = 419;
            this.label6.Text = "KL TT";
            // 
            // ma_bcuoc
            // 
            this.ma_bcuoc.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ma_bcuoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.ma_bcuoc.kieu = null;
            this.ma_bcuoc.Location = new System.Drawing.Point(74, 9);
            this.ma_bcuoc.Name = "ma_bcuoc";
            this.ma_bcuoc.Size = new System.Drawing.Size(201, 25);
            this.ma_bcuoc.TabIndex = 1;
            this.ma_bcuoc.ten = "";
            this.ma_bcuoc.Visible = false;
            this.ma_bcuoc.ValueChanged += new System.EventHandler(this.bangcuoc_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label2.Location = new System.Drawing.Point(281, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 15);
            this.label2.TabIndex = 418;
            this.label2.Text = "Nguyên tệ";
            // 
            // btnmoi
            // 
            this.btnmoi.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnmoi.Location = new System.Drawing.Point(195, 337);
            this.btnmoi.Name = "btnmoi";
            this.btnmoi.Size = new System.Drawing.Size(66, 24);
            this.btnmoi.TabIndex = 15;
            this.btnmoi.Text = "Mới";
            this.btnmoi.UseVisualStyleBackColor = true;
            this.btnmoi.Click += new System.EventHandler(this.btnmoi_Click);
            // 
            // gr_bc
            // 
            this.gr_bc.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn1.Header.Caption = "Bảng cước";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 91;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn2.Header.Caption = "Ngày áp dụng";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            ultraGridBand1.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gr_bc.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gr_bc.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.gr_bc.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AlignWithDataRows;
            this.gr_bc.DisplayLayout.GroupByBox.Hidden = true;
            this.gr_bc.DisplayLayout.MaxRowScrollRegions = 1;
            appearance20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            appearance20.ForeColor = System.Drawing.Color.Black;
            this.gr_bc.DisplayLayout.Override.ActiveRowAppearance = appearance20;
            this.gr_bc.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gr_bc.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gr_bc.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gr_bc.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.Button;
            this.gr_bc.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gr_bc.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gr_bc.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.HideFilteredOutRows;
            this.gr_bc.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.gr_bc.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_bc.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gr_bc.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_bc.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            this.gr_bc.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
            this.gr_bc.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_bc.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gr_bc.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.gr_bc.Location = new System.Drawing.Point(380, 340);
            this.gr_bc.Name = "gr_bc";
            this.gr_bc.Size = new System.Drawing.Size(33, 34);
            this.gr_bc.TabIndex = 409;
            this.gr_bc.Visible = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label19.Location = new System.Drawing.Point(1, 16);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(64, 15);
            this.label19.TabIndex = 417;
            this.label19.Text = "Bảng cước";
            this.label19.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label5.Location = new System.Drawing.Point(281, 234);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 15);
            this.label5.TabIndex = 416;
            this.label5.Text = "Cước TT";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label7.Location = new System.Drawing.Point(1, 43);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 15);
            this.label7.TabIndex = 415;
            this.label7.Text = "Mã vùng";
            this.label7.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(1, 141);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 15);
            this.label1.TabIndex = 414;
            this.label1.Text = "Khối lượng";
            // 
            // kluong_den
            // 
            appearance2.TextHAlignAsString = "Right";
            this.kluong_den.Appearance = appearance2;
            this.kluong_den.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.kluong_den.gchu = "";
            this.kluong_den.Location = new System.Drawing.Point(341, 159);
            this.kluong_den.MaskInput = "{LOC}nn,nnn,nnn";
            this.kluong_den.Name = "kluong_den";
            this.kluong_den.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.kluong_den.PromptChar = ' ';
            this.kluong_den.Size = new System.Drawing.Size(183, 25);
            this.kluong_den.so_nguyen = 8;
            this.kluong_den.TabIndex = 6;
            // 
            // cuoc
            // 
            appearance3.TextHAlignAsString = "Right";
            this.cuoc.Appearance = appearance3;
            this.cuoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.cuoc.gchu = "";
            this.cuoc.Location = new System.Drawing.Point(74, 191);
            this.cuoc.MaskInput = "{LOC}nn,nnn,nnn.nn";
            this.cuoc.Name = "cuoc";
            this.cuoc.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cuoc.PromptChar = ' ';
            this.cuoc.Size = new System.Drawing.Size(91, 25);
            this.cuoc.so_nguyen = 8;
            this.cuoc.so_tp = 2;
            this.cuoc.TabIndex = 7;
            // 
            // kluong_tu
            // 
            appearance4.TextHAlignAsString = "Right";
            this.kluong_tu.Appearance = appearance4;
            this.kluong_tu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.kluong_tu.gchu = "";
            this.kluong_tu.Location = new System.Drawing.Point(74, 159);
            this.kluong_tu.MaskInput = "{LOC}n,nnn,nnn";
            this.kluong_tu.Name = "kluong_tu";
            this.kluong_tu.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.kluong_tu.PromptChar = ' ';
            this.kluong_tu.Size = new System.Drawing.Size(201, 25);
            this.kluong_tu.so_nguyen = 7;
            this.kluong_tu.TabIndex = 5;
            // 
            // gr_lke
            // 
            this.gr_lke.DataSource = this.ultraDataSource1;
            this.gr_lke.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn3.Header.VisiblePosition = 0;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn4.Header.Caption = "Bảng cước";
            ultraGridColumn4.Header.VisiblePosition = 1;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn4.Width = 97;
            ultraGridColumn5.Header.Caption = "Mã dịch vụ";
            ultraGridColumn5.Header.VisiblePosition = 2;
            ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn6.Header.Caption = "Vùng";
            ultraGridColumn6.Header.VisiblePosition = 3;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn6.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn6.Width = 100;
            ultraGridColumn7.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance18.TextHAlignAsString = "Center";
            appearance18.TextVAlignAsString = "Middle";
            ultraGridColumn7.Header.Appearance = appearance18;
            ultraGridColumn7.Header.Caption = "Mã NTE";
            ultraGridColumn7.Header.VisiblePosition = 4;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn7.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn7.Width = 70;
            ultraGridColumn8.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn8.Header.Caption = "K.Lượng";
            ultraGridColumn8.Header.VisiblePosition = 5;
            ultraGridColumn8.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn8.Width = 85;
            ultraGridColumn9.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn9.Header.Caption = "K.Lượng đến";
            ultraGridColumn9.Header.VisiblePosition = 6;
            ultraGridColumn9.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn9.Width = 85;
            ultraGridColumn10.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance8.TextHAlignAsString = "Right";
            ultraGridColumn10.CellAppearance = appearance8;
            ultraGridColumn10.Header.Caption = "Cước";
            ultraGridColumn10.Header.VisiblePosition = 7;
            ultraGridColumn10.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn10.Width = 39;
            ultraGridColumn11.Header.VisiblePosition = 8;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn12.Header.VisiblePosition = 10;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn13.Header.VisiblePosition = 11;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn14.Header.VisiblePosition = 12;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn15.Header.VisiblePosition = 13;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn16.Header.VisiblePosition = 14;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn17.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn17.Header.VisiblePosition = 9;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn18.Header.VisiblePosition = 15;
            ultraGridColumn19.Header.VisiblePosition = 16;
            ultraGridColumn20.Header.VisiblePosition = 17;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20});
            ultraGridBand2.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.gr_lke.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AlignWithDataRows;
            this.gr_lke.DisplayLayout.GroupByBox.Hidden = true;
            this.gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
            appearance19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            appearance19.ForeColor = System.Drawing.Color.Black;
            this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance19;
            this.gr_lke.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gr_lke.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gr_lke.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.Button;
            this.gr_lke.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gr_lke.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gr_lke.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.HideFilteredOutRows;
            this.gr_lke.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.gr_lke.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_lke.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gr_lke.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_lke.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            this.gr_lke.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
            this.gr_lke.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_lke.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gr_lke.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.gr_lke.Location = new System.Drawing.Point(532, 5);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.Size = new System.Drawing.Size(813, 317);
            this.gr_lke.TabIndex = 17;
            this.gr_lke.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_lke_ClickCell);
            this.gr_lke.Click += new System.EventHandler(this.gr_lke_Click);
            // 
            // ultraDataSource1
            // 
            ultraDataColumn16.DataType = typeof(System.Int16);
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12,
            ultraDataColumn13,
            ultraDataColumn14,
            ultraDataColumn15,
            ultraDataColumn16,
            ultraDataColumn17,
            ultraDataColumn18});
            // 
            // ngay_adung
            // 
            appearance9.TextHAlignAsString = "Center";
            this.ngay_adung.Appearance = appearance9;
            this.ngay_adung.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngay_adung.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.DateTime;
            this.ngay_adung.f_sht_tkhao = "";
            this.ngay_adung.f_tkhao = "";
            this.ngay_adung.InputMask = "{LOC}dd/mm/yyyy";
            this.ngay_adung.kieu_date = false;
            this.ngay_adung.kieu_luu = Cthuvien.ngay.kieu.so;
            this.ngay_adung.ktra = false;
            this.ngay_adung.Location = new System.Drawing.Point(81, 361);
            this.ngay_adung.Name = "ngay_adung";
            this.ngay_adung.nhap = false;
            this.ngay_adung.PromptChar = ' ';
            this.ngay_adung.Size = new System.Drawing.Size(146, 20);
            this.ngay_adung.TabIndex = 394;
            this.ngay_adung.ten = "";
            this.ngay_adung.Text = "09/09/2023";
            this.ngay_adung.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label10.Location = new System.Drawing.Point(1, 202);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(55, 15);
            this.label10.TabIndex = 413;
            this.label10.Text = "Cước phí";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label9.Location = new System.Drawing.Point(281, 174);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(32, 15);
            this.label9.TabIndex = 412;
            this.label9.Text = "Đến ";
            // 
            // so_id
            // 
            this.so_id.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.so_id.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.so_id.Location = new System.Drawing.Point(9, 332);
            this.so_id.Name = "so_id";
            this.so_id.Size = new System.Drawing.Size(48, 22);
            this.so_id.TabIndex = 402;
            this.so_id.Visible = false;
            // 
            // btnNhap
            // 
            this.btnNhap.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnNhap.Location = new System.Drawing.Point(118, 337);
            this.btnNhap.Name = "btnNhap";
            this.btnNhap.Size = new System.Drawing.Size(71, 24);
            this.btnNhap.TabIndex = 14;
            this.btnNhap.Text = "Lưu";
            this.btnNhap.UseVisualStyleBackColor = true;
            this.btnNhap.Click += new System.EventHandler(this.btnNhap_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnXoa.Location = new System.Drawing.Point(267, 337);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(56, 24);
            this.btnXoa.TabIndex = 16;
            this.btnXoa.Text = "Xóa";
            this.btnXoa.UseVisualStyleBackColor = true;
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label4.Location = new System.Drawing.Point(8, 363);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 15);
            this.label4.TabIndex = 411;
            this.label4.Text = "Ngày AD";
            this.label4.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label3.Location = new System.Drawing.Point(281, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 15);
            this.label3.TabIndex = 410;
            this.label3.Text = "Dịch vụ";
            // 
            // cuoc_tthieu
            // 
            appearance10.TextHAlignAsString = "Right";
            this.cuoc_tthieu.Appearance = appearance10;
            this.cuoc_tthieu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.cuoc_tthieu.gchu = "";
            this.cuoc_tthieu.Location = new System.Drawing.Point(341, 193);
            this.cuoc_tthieu.MaskInput = "{LOC}nn,nnn,nnn";
            this.cuoc_tthieu.Name = "cuoc_tthieu";
            this.cuoc_tthieu.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cuoc_tthieu.PromptChar = ' ';
            this.cuoc_tthieu.Size = new System.Drawing.Size(183, 25);
            this.cuoc_tthieu.so_nguyen = 8;
            this.cuoc_tthieu.TabIndex = 9;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label8.Location = new System.Drawing.Point(281, 204);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(55, 15);
            this.label8.TabIndex = 421;
            this.label8.Text = "Tối thiểu";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label11.Location = new System.Drawing.Point(1, 286);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(38, 15);
            this.label11.TabIndex = 426;
            this.label11.Text = "% Phí";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label12.Location = new System.Drawing.Point(281, 232);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(54, 15);
            this.label12.TabIndex = 425;
            this.label12.Text = "Cước TT";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
            this.label13.Location = new System.Drawing.Point(1, 262);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 15);
            this.label13.TabIndex = 427;
            this.label13.Text = "Khai giá";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label14.Location = new System.Drawing.Point(281, 285);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(55, 15);
            this.label14.TabIndex = 428;
            this.label14.Text = "Tối thiểu";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label15.Location = new System.Drawing.Point(1, 167);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(22, 15);
            this.label15.TabIndex = 429;
            this.label15.Text = "Từ";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label16.Location = new System.Drawing.Point(171, 200);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(34, 15);
            this.label16.TabIndex = 430;
            this.label16.Text = "%CC";
            // 
            // kl_tt
            // 
            appearance11.TextHAlignAsString = "Right";
            this.kl_tt.Appearance = appearance11;
            this.kl_tt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.kl_tt.gchu = "";
            this.kl_tt.Location = new System.Drawing.Point(74, 226);
            this.kl_tt.MaskInput = "{LOC}nn,nnn,nnn";
            this.kl_tt.Name = "kl_tt";
            this.kl_tt.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.kl_tt.PromptChar = ' ';
            this.kl_tt.Size = new System.Drawing.Size(201, 25);
            this.kl_tt.so_nguyen = 8;
            this.kl_tt.TabIndex = 10;
            // 
            // cuoc_tt
            // 
            appearance12.TextHAlignAsString = "Right";
            this.cuoc_tt.Appearance = appearance12;
            this.cuoc_tt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.cuoc_tt.gchu = "";
            this.cuoc_tt.Location = new System.Drawing.Point(341, 226);
            this.cuoc_tt.MaskInput = "{LOC}nn,nnn,nnn.nn";
            this.cuoc_tt.Name = "cuoc_tt";
            this.cuoc_tt.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cuoc_tt.PromptChar = ' ';
            this.cuoc_tt.Size = new System.Drawing.Size(183, 25);
            this.cuoc_tt.so_nguyen = 8;
            this.cuoc_tt.so_tp = 2;
            this.cuoc_tt.TabIndex = 11;
            // 
            // khai_tthieu
            // 
            appearance13.TextHAlignAsString = "Right";
            this.khai_tthieu.Appearance = appearance13;
            this.khai_tthieu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.khai_tthieu.gchu = "";
            this.khai_tthieu.Location = new System.Drawing.Point(341, 279);
            this.khai_tthieu.MaskInput = "{LOC}nn,nnn,nnn";
            this.khai_tthieu.Name = "khai_tthieu";
            this.khai_tthieu.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.khai_tthieu.PromptChar = ' ';
            this.khai_tthieu.Size = new System.Drawing.Size(183, 25);
            this.khai_tthieu.so_nguyen = 8;
            this.khai_tthieu.TabIndex = 13;
            // 
            // ma_dv
            // 
            this.ma_dv.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ma_dv.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.ma_dv.kieu = null;
            this.ma_dv.Location = new System.Drawing.Point(341, 9);
            this.ma_dv.Name = "ma_dv";
            this.ma_dv.Size = new System.Drawing.Size(183, 25);
            this.ma_dv.TabIndex = 2;
            this.ma_dv.ten = "";
            this.ma_dv.ValueChanged += new System.EventHandler(this.ma_dv_ValueChanged);
            // 
            // cuoc_pt
            // 
            appearance14.TextHAlignAsString = "Right";
            this.cuoc_pt.Appearance = appearance14;
            this.cuoc_pt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.cuoc_pt.gchu = "";
            this.cuoc_pt.Location = new System.Drawing.Point(211, 193);
            this.cuoc_pt.MaskInput = "{LOC}nn,nnn,nnn.nn";
            this.cuoc_pt.Name = "cuoc_pt";
            this.cuoc_pt.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cuoc_pt.PromptChar = ' ';
            this.cuoc_pt.Size = new System.Drawing.Size(64, 25);
            this.cuoc_pt.so_nguyen = 8;
            this.cuoc_pt.so_tp = 2;
            this.cuoc_pt.TabIndex = 8;
            // 
            // khai_pt
            // 
            appearance5.TextHAlignAsString = "Right";
            this.khai_pt.Appearance = appearance5;
            this.khai_pt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.khai_pt.gchu = "";
            this.khai_pt.Location = new System.Drawing.Point(74, 279);
            this.khai_pt.MaskInput = "{LOC}nn,nnn,nnn.nn";
            this.khai_pt.Name = "khai_pt";
            this.khai_pt.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.khai_pt.PromptChar = ' ';
            this.khai_pt.Size = new System.Drawing.Size(201, 25);
            this.khai_pt.so_nguyen = 8;
            this.khai_pt.so_tp = 2;
            this.khai_pt.TabIndex = 12;
            // 
            // loai_xe
            // 
            this.loai_xe.DisplayMember = "ten";
            this.loai_xe.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.loai_xe.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            valueListItem1.DataValue = "0";
            valueListItem1.DisplayText = "Khô";
            valueListItem2.DataValue = "1";
            valueListItem2.DisplayText = "Lạnh";
            this.loai_xe.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.loai_xe.kieu = null;
            this.loai_xe.Location = new System.Drawing.Point(74, 71);
            this.loai_xe.Name = "loai_xe";
            this.loai_xe.Size = new System.Drawing.Size(201, 25);
            this.loai_xe.TabIndex = 431;
            this.loai_xe.ten = "";
            this.loai_xe.ValueMember = "ma";
            this.loai_xe.Visible = false;
            this.loai_xe.ValueChanged += new System.EventHandler(this.loai_xe_ValueChanged);
            // 
            // lbl_loai_xe
            // 
            this.lbl_loai_xe.AutoSize = true;
            this.lbl_loai_xe.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.lbl_loai_xe.Location = new System.Drawing.Point(1, 74);
            this.lbl_loai_xe.Name = "lbl_loai_xe";
            this.lbl_loai_xe.Size = new System.Drawing.Size(44, 15);
            this.lbl_loai_xe.TabIndex = 432;
            this.lbl_loai_xe.Text = "Loại xe";
            this.lbl_loai_xe.Visible = false;
            // 
            // ma_bp
            // 
            this.ma_bp.DisplayMember = "ten";
            this.ma_bp.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ma_bp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            valueListItem3.DataValue = "0";
            valueListItem3.DisplayText = "Khô";
            valueListItem4.DataValue = "1";
            valueListItem4.DisplayText = "Lạnh";
            this.ma_bp.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            this.ma_bp.kieu = null;
            this.ma_bp.Location = new System.Drawing.Point(341, 71);
            this.ma_bp.Name = "ma_bp";
            this.ma_bp.Size = new System.Drawing.Size(183, 25);
            this.ma_bp.TabIndex = 433;
            this.ma_bp.ten = "";
            this.ma_bp.ValueMember = "ma";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label17.Location = new System.Drawing.Point(280, 77);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(60, 15);
            this.label17.TabIndex = 434;
            this.label17.Text = "Loại hàng";
            // 
            // kenh
            // 
            this.kenh.DisplayMember = "ten";
            this.kenh.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.kenh.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            valueListItem5.DataValue = "KHONG";
            valueListItem5.DisplayText = "Không";
            valueListItem6.DataValue = "NPP";
            valueListItem6.DisplayText = "NPP";
            valueListItem7.DataValue = "ST";
            valueListItem7.DisplayText = "ST";
            this.kenh.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6,
            valueListItem7});
            this.kenh.kieu = null;
            this.kenh.Location = new System.Drawing.Point(74, 102);
            this.kenh.Name = "kenh";
            this.kenh.Size = new System.Drawing.Size(201, 25);
            this.kenh.TabIndex = 435;
            this.kenh.ten = "";
            this.kenh.ValueMember = "ma";
            this.kenh.ValueChanged += new System.EventHandler(this.kenh_ValueChanged);
            this.kenh.Leave += new System.EventHandler(this.kenh_Leave);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label18.Location = new System.Drawing.Point(1, 105);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(36, 15);
            this.label18.TabIndex = 436;
            this.label18.Text = "Kênh";
            // 
            // kh_cuoc_dv_vtai
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1344, 452);
            this.Controls.Add(this.kenh);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.ma_bp);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.loai_xe);
            this.Controls.Add(this.lbl_loai_xe);
            this.Controls.Add(this.khai_pt);
            this.Controls.Add(this.cuoc_pt);
            this.Controls.Add(this.ma_dv);
            this.Controls.Add(this.khai_tthieu);
            this.Controls.Add(this.cuoc_tt);
            this.Controls.Add(this.kl_tt);
            this.Controls.Add(this.cuoc_tthieu);
            this.Controls.Add(this.kluong_den);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.ma_nt);
            this.Controls.Add(this.ma_vung);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.ma_bcuoc);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnmoi);
            this.Controls.Add(this.gr_bc);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cuoc);
            this.Controls.Add(this.kluong_tu);
            this.Controls.Add(this.gr_lke);
            this.Controls.Add(this.ngay_adung);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.so_id);
            this.Controls.Add(this.btnNhap);
            this.Controls.Add(this.btnXoa);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "kh_cuoc_dv_vtai";
            this.Text = "Bảng cước dịch vụ";
            this.Load += new System.EventHandler(this.kh_cuoc_dv_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ma_nt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_vung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_bcuoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_bc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_den)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_tu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_tthieu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kl_tt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_tt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.khai_tthieu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_dv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_pt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.khai_pt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_xe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_bp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kenh)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
