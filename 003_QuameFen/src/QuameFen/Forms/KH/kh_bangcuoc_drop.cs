/*
 * Maintains the detailed rate bands of a tariff. The fields on the left describe one band, and the
 * gr_lke grid lists the stored bands that match the current tariff, zone, parcel type, currency
 * and transport selection. On load P_MOI fills every drop-down, and each filter's ValueChanged
 * handler re-runs P_LKE so the grid follows the selection. Clicking a grid row copies it into the
 * fields through CHUYEN_HANG, so Save and Delete then act on that row's so_id, while Mới sets
 * so_id back to 0. Bulk changes come from the grid or the first sheet of an Excel file, and both
 * reach a database procedure as a single XML string.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Cthuvien;
using DevComponents.DotNetBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Web.Services;
namespace QuameFen.Forms.KH
{
    /// <summary>
    /// Data-entry form built on Cthuvien.fnhap. All database work goes through the static helpers
    /// dbsql, bang, chuyen, grid2, form and lenh, always called with a procedure name plus an
    /// ordered parameter array.
    /// </summary>
    public class kh_bangcuoc_drop : Cthuvien.fnhap
    {
        /// <summary>
        /// In-memory source that gr_lke is bound to. P_LKE refills it by reference through
        /// bang.bang_ultra and then rebinds the grid, so its column names must match those that
        /// CHUYEN_HANG and btn_luu_grid_Click read.
        /// </summary>
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private System.Windows.Forms.Label label1;
        private Cthuvien.so kluong_den;
        private Cthuvien.so kluong_tu;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_lke;
        private Cthuvien.ngay ngay_adung;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Hidden box holding the id of the band being edited. P_MOI and Mới set it to "0", and
        /// CHUYEN_HANG overwrites it from a clicked row; it is the key sent by both Save and
        /// Delete.
        /// </summary>
        private System.Windows.Forms.TextBox so_id;
        private System.Windows.Forms.Button btnNhap;
        private System.Windows.Forms.Button btnXoa;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label19;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_bc;
        private System.Windows.Forms.Button btnmoi;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Tariff drop-down. Its value is the first filter in P_LKE, and when the vung_bcuoc option
        /// is "C" it also selects which zone list ma_bp_ValueChanged loads.
        /// </summary>
        private Cthuvien.DR_nhapE bangcuoc;
        private System.Windows.Forms.Label label6;
        private Cthuvien.DR_nhapE ma_vung;
        private Cthuvien.DR_nhapE ma_bp;
        private Cthuvien.DR_nhapE ma_nt;
        private Cthuvien.so cuoc;
        private Cthuvien.so cuoc_tt;
        private Cthuvien.so kl_tt;
        /// <summary>
        /// Transport-mode drop-down, hidden unless the hang_khong option is "C". Save and P_LKE
        /// read it only under that same option and otherwise send 0.
        /// </summary>
        private Cthuvien.DR_nhapE van_tai;
        private System.Windows.Forms.Label lbl_vantai;
        /// <summary>
        /// History drop-down filled in P_MOI from CPN_CUOC_CT_NGAY_KBAO, shown with "ten" and keyed
        /// by "ma".
        /// </summary>
        private Cthuvien.DR_nhapW ngay;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btn_luu_grid;
        private System.Windows.Forms.Button btn_excel;
        /// <summary>
        /// Set-count field. btnNhap_Click stores both 0 and 1 as 1 and passes any other value
        /// through chuyen.OBJ_I.
        /// </summary>
        private Cthuvien.so sets;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// Product-type list shared by two methods: P_MOI fills it from the same table bound to
        /// ma_bp, and ma_bp_ValueChanged reads its so_tp column to set how many decimals the weight
        /// fields accept.
        /// </summary>
        public DataTable b_dt_sp = null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because grid2.P_ENTER_TAB is handed the gr_lke
        /// instance that InitializeComponent creates.
        /// </summary>
        public kh_bangcuoc_drop()
        {
            InitializeComponent();
            grid2.P_ENTER_TAB(gr_lke);
        }
        /// <summary>
        /// Rebinds every lookup list from the database or from in-memory tables. It runs on Load
        /// and again after each save or delete, so the lists always reflect current database state.
        /// The session's ma_dvi decides which transport list is built.
        /// </summary>
        private void P_MOI()
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            // A blank id becomes "0" so that the empty-id check in btnNhap_Click does not block
            // the first save.
            if (so_id.Text == "") { so_id.Text = "0"; }
            // Tariff list from CPN_MA_LOAI_BCUOC, shown with "ten" and keyed by "ma", like every
            // drop-down on this form.
            DataTable dt = dbsql.Fdt_LKE("CPN_MA_LOAI_BCUOC");
            this.bangcuoc.DisplayMember = "ten";
            this.bangcuoc.ValueMember = "ma";
            this.bangcuoc.DataSource = dt;
            // loai bp
            DataTable dt_bp = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            ma_bp.DataSource = dt_bp;
            ma_bp.DisplayMember = "ten";
            ma_bp.ValueMember = "ma";
            // Keeps a reference to the product-type table so that ma_bp_ValueChanged can look up
            // so_tp by type code without another database call.
            b_dt_sp = dt_bp;
            //
            // nt
            DataTable b_nt = new DataTable();
            b_nt.Columns.Add("ma", typeof(string));
            b_nt.Columns.Add("ten", typeof(string));
            DataRow adr = b_nt.NewRow();
            adr[0] = "VND";
            adr[1] = "VND";
            b_nt.Rows.Add(adr);
            DataRow adr1 = b_nt.NewRow();
            adr1[0] = "USD";
            adr1[1] = "USD";
            b_nt.Rows.Add(adr1);
            // AcceptChanges marks the hand-added rows as unchanged, so the table reads as plain
            // bound data.
            b_nt.AcceptChanges();
            ma_nt.DataSource = b_nt;
            ma_nt.DisplayMember = "ten";
            ma_nt.ValueMember = "ma";
            // van tai
            DataTable b_vantai = new DataTable();
            b_vantai.Columns.Add("ma", typeof(string));
            b_vantai.Columns.Add("ten", typeof(string));
            // Unit code "230" gets twelve vehicle-capacity choices (codes "1" to "12"); every
            // other unit gets four air and road modes (codes "1" to "4"). CHUYEN_HANG branches on
            // the same unit code to decide whether sets is copied.
            if (b_nsd.ma_dvi == "230")
            {
                DataRow b_vt01 = b_vantai.NewRow();
                b_vt01[0] = "1";
                b_vt01[1] = "Xe 1 tấn";
                b_vantai.Rows.Add(b_vt01);
                DataRow b_vt02 = b_vantai.NewRow();
                b_vt02[0] = "2";
                b_vt02[1] = "Xe 1.25 tấn";
                b_vantai.Rows.Add(b_vt02);
                DataRow b_vt03 = b_vantai.NewRow();
                b_vt03[0] = "3";
                b_vt03[1] = "Xe 1.4 tấn";
                b_vantai.Rows.Add(b_vt03);
                DataRow b_vt04 = b_vantai.NewRow();
                b_vt04[0] = "4";
                b_vt04[1] = "Xe 1.9 tấn";
                b_vantai.Rows.Add(b_vt04);
                DataRow b_vt05 = b_vantai.NewRow();
                b_vt05[0] = "5";
                b_vt05[1] = "Xe 2.5 tấn";
                b_vantai.Rows.Add(b_vt05);
                DataRow b_vt06 = b_vantai.NewRow();
                b_vt06[0] = "6";
                b_vt06[1] = "Xe 3.5 tấn";
                b_vantai.Rows.Add(b_vt06);
                DataRow b_vt07 = b_vantai.NewRow();
                b_vt07[0] = "7";
                b_vt07[1] = "Xe 5 tấn";
                b_vantai.Rows.Add(b_vt07);
                DataRow b_vt08 = b_vantai.NewRow();
                b_vt08[0] = "8";
                b_vt08[1] = "Xe 7 tấn";
                b_vantai.Rows.Add(b_vt08);
                DataRow b_vt09 = b_vantai.NewRow();
                b_vt09[0] = "9";
                b_vt09[1] = "Xe 8 tấn";
                b_vantai.Rows.Add(b_vt09);
                DataRow b_vt10 = b_vantai.NewRow();
                b_vt10[0] = "10";
                b_vt10[1] = "Xe 10 tấn";
                b_vantai.Rows.Add(b_vt10);
                DataRow b_vt11 = b_vantai.NewRow();
                b_vt11[0] = "11";
                b_vt11[1] = "Xe 15 tấn";
                b_vantai.Rows.Add(b_vt11);
                DataRow b_vt12 = b_vantai.NewRow();
                b_vt12[0] = "12";
                b_vt12[1] = "Xe 17 tấn";
                b_vantai.Rows.Add(b_vt12);
            }
            else
            {
                DataRow b_vt01 = b_vantai.NewRow();
                b_vt01[0] = "1";
                b_vt01[1] = "Bay nhanh";
                b_vantai.Rows.Add(b_vt01);
                DataRow b_vt02 = b_vantai.NewRow();
                b_vt02[0] = "2";
                b_vt02[1] = "Bay đảm bảo";
                b_vantai.Rows.Add(b_vt02);
                DataRow b_vt03 = b_vantai.NewRow();
                b_vt03[0] = "3";
                b_vt03[1] = "Bay thường";
                b_vantai.Rows.Add(b_vt03);
                DataRow b_vt04 = b_vantai.NewRow();
                b_vt04[0] = "4";
                b_vt04[1] = "Đường bộ";
                b_vantai.Rows.Add(b_vt04);
            }
            // The rows are accepted before binding for the same reason as the currency table.
            b_vantai.AcceptChanges();
            van_tai.DataSource = b_vantai;
            van_tai.DisplayMember = "ten";
            van_tai.ValueMember = "ma";
            //
            DataTable dtngay = dbsql.Fdt_LKE("CPN_CUOC_CT_NGAY_KBAO");
            this.ngay.DataSource = dtngay;
            this.ngay.DisplayMember = "ten";
            this.ngay.ValueMember = "ma";
            // The designer starts van_tai and its label hidden. They are shown only under the same
            // hang_khong test that makes Save and P_LKE send the transport value, so the visible
            // field and the stored value stay consistent.
            if (lenh.FQL_KTRA("hang_khong") == "C")
            {
                van_tai.Visible = true;
                lbl_vantai.Visible = true;
            }
        }
        /// <summary>
        /// Loading the form fills every list through P_MOI before the user can pick any filter.
        /// </summary>
        private void kh_bangcuoc_Load(object sender, EventArgs e)
        {
            this.P_MOI();
        }
        /// <summary>
        /// Checks the required fields, then sends one band as a 14-slot parameter array to
        /// CPN_MA_CUOC_CT_NH_510. The slot order must match the procedure's parameter list, because
        /// dbsql.Fdt_LKE passes the array positionally.
        /// </summary>
        private void btnNhap_Click(object sender, EventArgs e)
        {
            // Error messages on this form are wrapped as "loi:...:loi" text. Each failed check
            // returns before any database call is made.
            if (so_id.Text == "")
            {
                MessageBox.Show("loi:Hãy nhập mã:loi");
                so_id.Focus();
                return;
            }
            // Zone and parcel type are checked through the ToString of the selected value, so an
            // empty string counts as no choice.
            if (ma_vung.Value.ToString() == "")
            {
                MessageBox.Show("loi:Chọn vùng:loi");
                ma_vung.Focus();
                return;
            }
            if (ma_bp.Value.ToString() == "")
            {
                MessageBox.Show("loi:Chọn loại bưu phẩm:loi");
                ma_bp.Focus();
                return;
            }
            // Only equal bounds are rejected here, compared as text. For example, from 5 and to 5
            // stops the save, while from 5 and to 10 goes on to the procedure.
            if (kluong_tu.Value.ToString() == kluong_den.Value.ToString())
            {
                MessageBox.Show("loi:Khối lượng đến không hợp lệ:loi");
                kluong_den.Focus();
                return;
            }
            try
            {
                se.se_nsd b_nsd = new se.se_nsd();
                DataTable b_tt = new DataTable();
                // The chargeable-rate and chargeable-weight amounts are converted to doubles with
                // chuyen.OBJ_N before they go into the array.
                double b_cuoctt = chuyen.OBJ_N(cuoc_tt.Value);
                double b_kltt = chuyen.OBJ_N(kl_tt.Value);
                // Transport stays 0 unless the hang_khong option is "C", matching the filter value
                // that P_LKE uses.
                int b_van_tai=0;
                int sets = 1;
                if (lenh.FQL_KTRA("hang_khong") == "C")
                {
                    b_van_tai = chuyen.OBJ_I(van_tai.Value);
                }
                // Set counts 0 and 1 are both stored as 1, and other values pass through. For
                // example, 0 is sent as 1, 1 as 1, and 4 as 4.
                if ( this.sets.Value.ToString() == "0" || this.sets.Value.ToString() == "1")
                {
                    sets = 1;
                }
                else
                {
                    sets = chuyen.OBJ_I(this.sets.Value);
                }
                // The slots are: action "N", id, tariff, zone, type, currency, weight from and to
                // as numbers, rate as text, effective date converted by chuyen.CNG_SO, chargeable
                // rate, chargeable weight, transport and sets.
                object[] Img_Value ={ "N", this.so_id.Text, bangcuoc.Value, ma_vung.Value.ToString(), ma_bp.Value.ToString(), ma_nt.Value, chuyen.OBJ_N(kluong_tu.Value), chuyen.OBJ_N(kluong_den.Value), cuoc.Value.ToString(), chuyen.CNG_SO(ngay_adung.Text), b_cuoctt, b_kltt, b_van_tai, sets };
                b_tt = dbsql.Fdt_LKE(Img_Value, "CPN_MA_CUOC_CT_NH_510");
                // The procedure reports success as "1" in the first cell of its first row. On
                // success the lists and grid are reloaded, the saved row is reselected by so_id
                // through grid2.Fgr_TIM_ROW, and focus returns to weight from for the next band.
                // Any other result does nothing visible, and an empty result throws on Rows[0]
                // into the catch.
                if (b_tt.Rows[0][0].ToString() == "1")
                {
                    P_MOI();
                    P_LKE();
                    gr_lke.ActiveRow = grid2.Fgr_TIM_ROW(gr_lke, this.so_id.Text);
                    kluong_tu.Focus();
                }

            }
            catch (Exception ex)
            {
                // Failures, including procedure errors, are reported through form.P_LOI with this
                // form as the owner.
                form.P_LOI(this, ex.Message);
            }
        }
        /// <summary>
        /// Needs an active grid row, but the delete key comes from the form fields: so_id, tariff,
        /// parcel type and effective date. Clicking a row first, so that CHUYEN_HANG copies it into
        /// those fields, is what ties the deletion to that row.
        /// </summary>
        private void btnXoa_Click(object sender, EventArgs e)
        {
            try
            {
                UltraGridRow a = gr_lke.ActiveRow;
                if (a == null) return;
                int row = gr_lke.ActiveRow.Index - 1;
                DataTable b_tt = new DataTable();
                se.se_nsd b_nsd = new se.se_nsd();
                // Action "X", with the slots the delete does not use filled with "" or 0. The
                // array has 13 slots and is sent to CPN_MA_CUOC_CT_NH_1.
                object[] Img_Value ={ "X", this.so_id.Text, bangcuoc.Value, "", ma_bp.Value.ToString(), "", 0, 0, 0, chuyen.CNG_SO(ngay_adung.Text), 0, 0, 0 };
                b_tt = dbsql.Fdt_LKE(Img_Value, "CPN_MA_CUOC_CT_NH_1");
                // The result is not inspected; lists and grid are reloaded whether or not a row
                // was removed.
                P_MOI();
                P_LKE();
            }
            catch (Exception b_loi)
            {
                MessageBox.Show(b_loi.Message);
            }
        }

        /// <summary>
        /// gr_bc is hidden by the designer, and its clicks run the same copy routine as gr_lke.
        /// </summary>
        private void gr_bc_ClickCell(object sender, ClickCellEventArgs e)
        {
            CHUYEN_HANG();
        }

        /// <summary>
        /// Clicking any cell copies that row into the edit fields, ready for Save or Delete.
        /// </summary>
        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            CHUYEN_HANG();
        }
        /// <summary>
        /// Copies the active gr_lke row into the same-named controls. grid2.Fdt_GRID_BANG turns the
        /// grid into a DataTable, and ActiveRow.Index is used as the row index, so the table must
        /// list rows in the grid's order. Any failure, such as no active row, is swallowed and the
        /// fields stay unchanged.
        /// </summary>
        void CHUYEN_HANG()
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            try
            {
                DataTable dttt = grid2.Fdt_GRID_BANG(gr_lke);
                int i = gr_lke.ActiveRow.Index;
                DataRow row = dttt.Rows[i];
                if (b_nsd.ma_dvi == "230")
                {
                    // form.P_ROW_TEXT receives a comma list of column names that must match both
                    // the grid columns and the control names. Unit "230" leaves out sets, so that
                    // field keeps its previous value.
                    form.P_ROW_TEXT(this, row, "so_id,ma_bcuoc,ma_vung,ma_bp,ma_nt,kluong_tu,kluong_den,cuoc,cuoc_tt,kl_tt,ngay_adung,van_tai");
                }
                else
                    form.P_ROW_TEXT(this, row, "so_id,ma_bcuoc,ma_vung,ma_bp,ma_nt,kluong_tu,kluong_den,cuoc,cuoc_tt,kl_tt,ngay_adung,van_tai,sets");
                
            }
            catch { }
        }

        /// <summary>
        /// Starts a new band within the current selection. Id, weight bounds, rate and chargeable
        /// rate are reset; tariff, zone, type, currency, date, chargeable weight and sets are kept.
        /// </summary>
        private void btnmoi_Click(object sender, EventArgs e)
        {
            so_id.Text = "0";
            kluong_tu.Value = 0;
            kluong_den.Value = 0;
            cuoc.Value = 0;
            cuoc_tt.Value = 0;
            kluong_tu.Focus();
        }
        /// <summary>
        /// Loads the grid for the current tariff, zone, type and currency, converted to strings by
        /// chuyen.OBJ_S, plus the transport code. Any error is swallowed, so the grid keeps its
        /// previous contents if the query fails.
        /// </summary>
        private void P_LKE()
        {
            try
            {
                int b_van_tai = 0;
                if (lenh.FQL_KTRA("hang_khong") == "C")
                {
                    b_van_tai = chuyen.OBJ_I(van_tai.Value);
                }
                // The five filters are sent in the procedure's parameter order. Transport is 0
                // unless the hang_khong option is "C", the same rule Save uses.
                DataTable _tdt = dbsql.Fdt_LKE(new object[] {
                    chuyen.OBJ_S(this.bangcuoc.Value),
                    chuyen.OBJ_S(this.ma_vung.Value),
                    chuyen.OBJ_S(this.ma_bp.Value),
                    chuyen.OBJ_S(this.ma_nt.Value),
                    b_van_tai}, "CPN_MA_CUOC_CT_XEM_510");
                // bang.bang_ultra refills the shared data source by reference. Reassigning it as
                // gr_lke's DataSource makes the grid pick up the new rows.
                bang.bang_ultra(ref this.ultraDataSource1, _tdt);
                this.gr_lke.DataSource = ultraDataSource1;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Changing the tariff reloads the grid for the new tariff.
        /// </summary>
        private void bangcuoc_ValueChanged(object sender, EventArgs e)
        {
            P_LKE();
        }

        /// <summary>
        /// Changing the zone reloads the grid.
        /// </summary>
        private void ma_vung_ValueChanged(object sender, EventArgs e)
        {
            P_LKE();
        }

        /// <summary>
        /// On a parcel-type change, reloads the grid, rebuilds the zone list for the chosen mode,
        /// then sets how many decimals the weight fields accept from that type's so_tp.
        /// </summary>
        private void ma_bp_ValueChanged(object sender, EventArgs e)
        {
            P_LKE();
            //Ktra 
            DataTable b_tt_ktra = dbsql.Fdt_LKE("BP_KIEU_QL_XEM");
            string kieu_ql = "K";
            try
            {
                int row_bp = bang.Fi_TIM_ROW(b_tt_ktra, "NV", "vung_sp");
                if (b_tt_ktra.Rows[row_bp]["KIEU"].ToString() == "C")
                {
                    try { kieu_ql = this.ma_bp.Value.ToString(); }
                    catch { }
                }
            }
            catch { }
            // The tariff key works the same way. The zone list is keyed by the selected tariff
            // only when the vung_bcuoc option is "C", and by "K" otherwise.
            string kieu_bangcuoc = "K";
            try
            {
                if (lenh.FQL_KTRA("vung_bcuoc") == "C")
                {
                    try { kieu_bangcuoc = this.bangcuoc.Value.ToString(); }
                    catch { }
                }
            }
            catch { }
            // lay danh sach
            object[] Img_Value = new string[] { kieu_ql, kieu_bangcuoc };
            DataTable dtvung = dbsql.Fdt_LKE(Img_Value, "BP_MA_VUNG_XEM");
            // Only the data source is replaced; DisplayMember "ten" and ValueMember "ma" were set
            // on ma_vung by the designer.
            this.ma_vung.DataSource = dtvung;
            // The lookup key is kieu_ql. It is the selected parcel type in per-type mode and "K"
            // otherwise, so the masks follow the row found for that key.
            int j = bang.Fi_TIM_ROW(b_dt_sp, "ma", kieu_ql);
            try
            {
                // A non-numeric so_tp or a failed lookup throws inside the try, and the masks stay
                // as they were.
                int s_tp = int.Parse(b_dt_sp.Rows[j]["so_tp"].ToString());
                string scuoi = "";
                // Decimal places come from so_tp. For example, so_tp 2 builds ".nn" and the mask
                // "{LOC}nnn,nnn,nnn.nn", while so_tp 0 leaves the current masks untouched.
                if (s_tp > 0)
                {
                    scuoi = ".";
                    for (int i = 0; i < s_tp; i++)
                        scuoi += "n";
                    this.kluong_tu.MaskInput = "{LOC}nnn,nnn,nnn" + scuoi;
                    this.kluong_den.MaskInput = "{LOC}nnn,nnn,nnn" + scuoi;
                    this.kl_tt.MaskInput = "{LOC}nnn,nnn,nnn" + scuoi;
                }
            }
            catch { }
        }

        /// <summary>
        /// Reloads the grid for the new currency, then gives USD four decimal places on the rate
        /// and chargeable-rate fields.
        /// </summary>
        private void ma_nt_ValueChanged(object sender, EventArgs e)
        {
            P_LKE();
            // Only the USD branch changes the masks. Choosing VND afterwards keeps the
            // four-decimal masks until the form is opened again.
            if (chuyen.OBJ_S(ma_nt.Value) == "USD")
            {
                cuoc.MaskInput = "{LOC}nnn,nnn,nnn.nnnn";
                cuoc_tt.MaskInput = "{LOC}nnn,nnn,nnn.nnnn";
            }
        }

        private void cuoc_ValueChanged(object sender, EventArgs e)
        {

        }
        #region Windows Form Designer generated code

        private void InitializeComponent_moi()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_bcuoc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_vung");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_nt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_tu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_den");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ad");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_tt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kl_tt");
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn84 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn85 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_bcuoc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn86 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_vung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn87 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_bp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn88 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_nt");
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn89 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_tu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn90 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_den");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn91 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc");
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn92 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ad");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn93 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_tt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn94 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kl_tt");
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.kluong_den = new Cthuvien.so();
            this.kluong_tu = new Cthuvien.so();
            this.gr_lke = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ngay_adung = new Cthuvien.ngay();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.so_id = new System.Windows.Forms.TextBox();
            this.btnNhap = new System.Windows.Forms.Button();
            this.btnXoa = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnmoi = new System.Windows.Forms.Button();
            this.gr_bc = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.label19 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.bangcuoc = new Cthuvien.DR_nhapE();
            this.label2 = new System.Windows.Forms.Label();
            this.ma_nt = new Cthuvien.DR_nhapE();
            this.ma_bp = new Cthuvien.DR_nhapE();
            this.ma_vung = new Cthuvien.DR_nhapE();
            this.label6 = new System.Windows.Forms.Label();
            this.cuoc = new Cthuvien.so();
            this.cuoc_tt = new Cthuvien.so();
            this.kl_tt = new Cthuvien.so();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_den)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_tu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_bc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bangcuoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_nt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_bp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_vung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_tt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kl_tt)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraDataSource1
            // 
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
            ultraDataColumn11});
            // 
            // kluong_den
            // 
            appearance53.TextHAlignAsString = "Right";
            this.kluong_den.Appearance = appearance53;
            this.kluong_den.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.kluong_den.gchu = "";
            this.kluong_den.Location = new System.Drawing.Point(293, 99);
            this.kluong_den.MaskInput = "{LOC}n,nnn,nnn";
            this.kluong_den.Name = "kluong_den";
            this.kluong_den.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.kluong_den.PromptChar = ' ';
            this.kluong_den.Size = new System.Drawing.Size(153, 25);
            this.kluong_den.so_nguyen = 10;
            this.kluong_den.so_tp = 0;
            this.kluong_den.TabIndex = 7;
            // 
            // kluong_tu
            // 
            appearance57.TextHAlignAsString = "Right";
            this.kluong_tu.Appearance = appearance57;
            this.kluong_tu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.kluong_tu.gchu = "";
            this.kluong_tu.Location = new System.Drawing.Point(79, 100);
            this.kluong_tu.MaskInput = "{LOC}n,nnn,nnn";
            this.kluong_tu.Name = "kluong_tu";
            this.kluong_tu.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.kluong_tu.PromptChar = ' ';
            this.kluong_tu.Size = new System.Drawing.Size(146, 25);
            this.kluong_tu.so_nguyen = 10;
            this.kluong_tu.so_tp = 0;
            this.kluong_tu.TabIndex = 6;
            // 
            // gr_lke
            // 
            this.gr_lke.DataSource = this.ultraDataSource1;
            appearance60.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            appearance60.ForeColor = System.Drawing.Color.Black;
            this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance60;
            this.gr_lke.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn84.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn84.Header.VisiblePosition = 0;
            ultraGridColumn84.Hidden = true;
            ultraGridColumn85.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn85.Header.Caption = "Bảng cước";
            ultraGridColumn85.Header.VisiblePosition = 1;
            ultraGridColumn85.Hidden = true;
            ultraGridColumn85.Width = 97;
            ultraGridColumn86.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn86.Header.Caption = "Vùng";
            ultraGridColumn86.Header.VisiblePosition = 2;
            ultraGridColumn86.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn86.Width = 100;
            ultraGridColumn87.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn87.Header.Caption = "Loại bp";
            ultraGridColumn87.Header.VisiblePosition = 3;
            ultraGridColumn87.Width = 100;
            ultraGridColumn88.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance54.TextHAlignAsString = "Center";
            appearance54.TextVAlignAsString = "Middle";
            ultraGridColumn88.Header.Appearance = appearance54;
            ultraGridColumn88.Header.Caption = "Mã NTE";
            ultraGridColumn88.Header.VisiblePosition = 4;
            ultraGridColumn88.Hidden = true;
            ultraGridColumn88.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn88.Width = 70;
            ultraGridColumn89.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn89.Header.Caption = "K.Lượng";
            ultraGridColumn89.Header.VisiblePosition = 5;
            ultraGridColumn89.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn89.Width = 85;
            ultraGridColumn90.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn90.Header.Caption = "K.Lượng đến";
            ultraGridColumn90.Header.VisiblePosition = 6;
            ultraGridColumn90.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn90.Width = 85;
            ultraGridColumn91.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance59.TextHAlignAsString = "Right";
            ultraGridColumn91.CellAppearance = appearance59;
            ultraGridColumn91.Header.Caption = "Cước";
            ultraGridColumn91.Header.VisiblePosition = 7;
            ultraGridColumn91.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn91.Width = 39;
            ultraGridColumn92.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn92.Header.VisiblePosition = 8;
            ultraGridColumn92.Hidden = true;
            ultraGridColumn93.Header.VisiblePosition = 10;
            ultraGridColumn93.Hidden = true;
            ultraGridColumn94.Header.VisiblePosition = 9;
            ultraGridColumn94.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn84,
            ultraGridColumn85,
            ultraGridColumn86,
            ultraGridColumn87,
            ultraGridColumn88,
            ultraGridColumn89,
            ultraGridColumn90,
            ultraGridColumn91,
            ultraGridColumn92,
            ultraGridColumn93,
            ultraGridColumn94});
            ultraGridBand1.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.gr_lke.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AlignWithDataRows;
            this.gr_lke.DisplayLayout.GroupByBox.Hidden = true;
            this.gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
            this.gr_lke.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gr_lke.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gr_lke.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.None;
            this.gr_lke.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gr_lke.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gr_lke.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.DisableFilteredOutRows;
            this.gr_lke.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.gr_lke.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_lke.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gr_lke.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_lke.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            this.gr_lke.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Horizontal;
            this.gr_lke.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_lke.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gr_lke.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.gr_lke.Location = new System.Drawing.Point(450, 15);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.Size = new System.Drawing.Size(529, 322);
            this.gr_lke.TabIndex = 15;
            this.gr_lke.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_lke_ClickCell);
            // 
            // ngay_adung
            // 
            appearance49.TextHAlignAsString = "Center";
            this.ngay_adung.Appearance = appearance49;
            this.ngay_adung.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngay_adung.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.DateTime;
            this.ngay_adung.f_sht_tkhao = "";
            this.ngay_adung.f_tkhao = "";
            this.ngay_adung.InputMask = "{LOC}dd/mm/yyyy";
            this.ngay_adung.kieu_date = false;
            this.ngay_adung.kieu_luu = Cthuvien.ngay.kieu.bin01;
            this.ngay_adung.ktra = false;
            this.ngay_adung.Location = new System.Drawing.Point(79, 15);
            this.ngay_adung.Name = "ngay_adung";
            this.ngay_adung.nhap = false;
            this.ngay_adung.PromptChar = ' ';
            this.ngay_adung.Size = new System.Drawing.Size(100, 20);
            this.ngay_adung.TabIndex = 1;
            this.ngay_adung.ten = "";
            this.ngay_adung.Text = "05/11/2012";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label10.Location = new System.Drawing.Point(10, 137);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(55, 15);
            this.label10.TabIndex = 373;
            this.label10.Text = "Cước phí";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label9.Location = new System.Drawing.Point(232, 107);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(32, 15);
            this.label9.TabIndex = 372;
            this.label9.Text = "Đến ";
            // 
            // so_id
            // 
            this.so_id.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.so_id.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.so_id.Location = new System.Drawing.Point(293, 130);
            this.so_id.Name = "so_id";
            this.so_id.Size = new System.Drawing.Size(153, 22);
            this.so_id.TabIndex = 9;
            this.so_id.Visible = false;
            // 
            // btnNhap
            // 
            this.btnNhap.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnNhap.Location = new System.Drawing.Point(116, 223);
            this.btnNhap.Name = "btnNhap";
            this.btnNhap.Size = new System.Drawing.Size(58, 24);
            this.btnNhap.TabIndex = 12;
            this.btnNhap.Text = "Lưu";
            this.btnNhap.UseVisualStyleBackColor = true;
            this.btnNhap.Click += new System.EventHandler(this.btnNhap_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnXoa.Location = new System.Drawing.Point(265, 223);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(56, 24);
            this.btnXoa.TabIndex = 14;
            this.btnXoa.Text = "Xóa";
            this.btnXoa.UseVisualStyleBackColor = true;
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label4.Location = new System.Drawing.Point(10, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 15);
            this.label4.TabIndex = 370;
            this.label4.Text = "Ngày AD";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label3.Location = new System.Drawing.Point(231, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 15);
            this.label3.TabIndex = 369;
            this.label3.Text = "Loại BP";
            // 
            // btnmoi
            // 
            this.btnmoi.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnmoi.Location = new System.Drawing.Point(193, 223);
            this.btnmoi.Name = "btnmoi";
            this.btnmoi.Size = new System.Drawing.Size(52, 24);
            this.btnmoi.TabIndex = 13;
            this.btnmoi.Text = "Mới";
            this.btnmoi.UseVisualStyleBackColor = true;
            this.btnmoi.Click += new System.EventHandler(this.btnmoi_Click);
            // 
            // gr_bc
            // 
            this.gr_bc.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gr_bc.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.gr_bc.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AlignWithDataRows;
            this.gr_bc.DisplayLayout.GroupByBox.Hidden = true;
            this.gr_bc.DisplayLayout.MaxRowScrollRegions = 1;
            appearance56.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            appearance56.ForeColor = System.Drawing.Color.Black;
            this.gr_bc.DisplayLayout.Override.ActiveRowAppearance = appearance56;
            this.gr_bc.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gr_bc.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gr_bc.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gr_bc.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.None;
            this.gr_bc.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gr_bc.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gr_bc.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.DisableFilteredOutRows;
            this.gr_bc.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.gr_bc.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_bc.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gr_bc.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_bc.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            this.gr_bc.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Horizontal;
            this.gr_bc.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_bc.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gr_bc.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.gr_bc.Location = new System.Drawing.Point(285, 251);
            this.gr_bc.Name = "gr_bc";
            this.gr_bc.Size = new System.Drawing.Size(33, 84);
            this.gr_bc.TabIndex = 16;
            this.gr_bc.Visible = false;
            this.gr_bc.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_bc_ClickCell);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label19.Location = new System.Drawing.Point(10, 47);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(64, 15);
            this.label19.TabIndex = 388;
            this.label19.Text = "Bảng cước";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label5.Location = new System.Drawing.Point(229, 166);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 15);
            this.label5.TabIndex = 385;
            this.label5.Text = "Cước TT";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label7.Location = new System.Drawing.Point(10, 77);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 15);
            this.label7.TabIndex = 375;
            this.label7.Text = "Mã vùng";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label1.Location = new System.Drawing.Point(10, 107);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 15);
            this.label1.TabIndex = 374;
            this.label1.Text = "Khối lượng";
            // 
            // bangcuoc
            // 
            this.bangcuoc.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.bangcuoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.bangcuoc.kieu = null;
            this.bangcuoc.Location = new System.Drawing.Point(79, 40);
            this.bangcuoc.Name = "bangcuoc";
            this.bangcuoc.Size = new System.Drawing.Size(146, 25);
            this.bangcuoc.TabIndex = 2;
            this.bangcuoc.ten = "";
            this.bangcuoc.ValueChanged += new System.EventHandler(this.bangcuoc_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label2.Location = new System.Drawing.Point(229, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 15);
            this.label2.TabIndex = 389;
            this.label2.Text = "Nguyên tệ";
            // 
            // ma_nt
            // 
            this.ma_nt.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ma_nt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.ma_nt.kieu = null;
            this.ma_nt.Location = new System.Drawing.Point(293, 68);
            this.ma_nt.Name = "ma_nt";
            this.ma_nt.Size = new System.Drawing.Size(153, 25);
            this.ma_nt.TabIndex = 5;
            this.ma_nt.ten = "";
            this.ma_nt.ValueChanged += new System.EventHandler(this.ma_nt_ValueChanged);
            // 
            // ma_bp
            // 
            this.ma_bp.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ma_bp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.ma_bp.kieu = null;
            this.ma_bp.Location = new System.Drawing.Point(293, 37);
            this.ma_bp.Name = "ma_bp";
            this.ma_bp.Size = new System.Drawing.Size(153, 25);
            this.ma_bp.TabIndex = 3;
            this.ma_bp.ten = "";
            this.ma_bp.ValueChanged += new System.EventHandler(this.ma_bp_ValueChanged);
            // 
            // ma_vung
            // 
            this.ma_vung.DisplayMember = "ten";
            this.ma_vung.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ma_vung.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.ma_vung.kieu = null;
            this.ma_vung.Location = new System.Drawing.Point(79, 70);
            this.ma_vung.Name = "ma_vung";
            this.ma_vung.Size = new System.Drawing.Size(146, 25);
            this.ma_vung.TabIndex = 4;
            this.ma_vung.ten = "";
            this.ma_vung.ValueMember = "ma";
            this.ma_vung.ValueChanged += new System.EventHandler(this.ma_vung_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label6.Location = new System.Drawing.Point(10, 167);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 15);
            this.label6.TabIndex = 393;
            this.label6.Text = "KL TT";
            // 
            // cuoc
            // 
            appearance58.TextHAlignAsString = "Right";
            this.cuoc.Appearance = appearance58;
            this.cuoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.cuoc.gchu = "";
            this.cuoc.Location = new System.Drawing.Point(79, 130);
            this.cuoc.MaskInput = "{LOC}n,nnn,nnn,nnn.nn";
            this.cuoc.Name = "cuoc";
            this.cuoc.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cuoc.PromptChar = ' ';
            this.cuoc.Size = new System.Drawing.Size(146, 25);
            this.cuoc.so_nguyen = 10;
            this.cuoc.so_tp = 2;
            this.cuoc.TabIndex = 8;
            // 
            // cuoc_tt
            // 
            appearance55.TextHAlignAsString = "Right";
            this.cuoc_tt.Appearance = appearance55;
            this.cuoc_tt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.cuoc_tt.gchu = "";
            this.cuoc_tt.Location = new System.Drawing.Point(293, 156);
            this.cuoc_tt.MaskInput = "{LOC}n,nnn,nnn.nn";
            this.cuoc_tt.Name = "cuoc_tt";
            this.cuoc_tt.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cuoc_tt.PromptChar = ' ';
            this.cuoc_tt.Size = new System.Drawing.Size(153, 25);
            this.cuoc_tt.so_nguyen = 7;
            this.cuoc_tt.so_tp = 2;
            this.cuoc_tt.TabIndex = 11;
            // 
            // kl_tt
            // 
            appearance61.TextHAlignAsString = "Right";
            this.kl_tt.Appearance = appearance61;
            this.kl_tt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.kl_tt.gchu = "";
            this.kl_tt.Location = new System.Drawing.Point(79, 160);
            this.kl_tt.MaskInput = "{LOC}n,nnn,nnn,nnn.nnnnnn";
            this.kl_tt.Name = "kl_tt";
            this.kl_tt.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.kl_tt.PromptChar = ' ';
            this.kl_tt.Size = new System.Drawing.Size(146, 25);
            this.kl_tt.so_nguyen = 10;
            this.kl_tt.so_tp = 0;
            this.kl_tt.TabIndex = 394;
            // 
            // kh_bangcuoc_drop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(986, 342);
            this.Controls.Add(this.kl_tt);
            this.Controls.Add(this.cuoc_tt);
            this.Controls.Add(this.cuoc);
            this.Controls.Add(this.ma_nt);
            this.Controls.Add(this.ma_bp);
            this.Controls.Add(this.ma_vung);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.bangcuoc);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnmoi);
            this.Controls.Add(this.gr_bc);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.kluong_den);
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
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "kh_bangcuoc";
            this.Text = "Bảng cước sản phẩm chi tiết";
            this.Load += new System.EventHandler(this.kh_bangcuoc_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_den)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_tu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_bc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bangcuoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_nt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_bp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_vung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_tt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kl_tt)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Changing the transport mode reloads the grid, since it is the fifth filter in P_LKE.
        /// </summary>
        private void van_tai_ValueChanged(object sender, EventArgs e)
        {
            P_LKE();
        }

        /// <summary>
        /// Sends every row of the grid, including in-grid edits, to CPN_MA_CUOC_CT_GRID_NH in a
        /// single call. The grid is not reloaded afterwards, and no message is shown on success.
        /// </summary>
        private void btn_luu_grid_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The grid date text is replaced in place by the form chuyen.CNG_SO produces, the
                // same conversion Save applies to the date field.
                dt.Rows[i]["ngay_adung"] = chuyen.CNG_SO(dt.Rows[i]["ngay_adung"].ToString());
            }
            // The table is named before bang.bang_xml serialises it, and the XML travels as the
            // procedure's only parameter.
            dt.TableName = "cuoc";
            string b_xml = bang.bang_xml(dt);
            object[] Prm ={ b_xml };
            try
            {
                dbsql.P_GOIHAM(Prm, "CPN_MA_CUOC_CT_GRID_NH");
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
            }            
        }

        /// <summary>
        /// Enables multi-cell operations on gr_lke, such as copying and pasting ranges of cells.
        /// This is how whole blocks of rates can be edited before Lưu lưới sends them.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
        }

        /// <summary>
        /// Imports rates from the first sheet of a chosen Excel file. The first row supplies column
        /// names, the ngay_ad dates are converted, and the rows go to CPN_CUOC_SP_NH_EXCEL as XML.
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e)
        {
            string filePath = string.Empty;
            DataTable dt1 = new DataTable();
            dt1.TableName = "cuoc";
            OpenFileDialog ff = new OpenFileDialog();
            ff.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
            ff.Title = "Select a Excel file";
            // A cancelled dialog leaves filePath empty, and the next check returns without
            // touching the database.
            if (ff.ShowDialog() == DialogResult.OK)
                filePath = ff.FileName;
            if (filePath == string.Empty)
            {
                return;
            }
            try
            {
                System.Data.OleDb.OleDbConnection objconn = new System.Data.OleDb.OleDbConnection();
                // The provider is chosen by whether the path contains "xlsx": the ACE 12.0 OLE DB
                // provider for .xlsx, and Jet 4.0 otherwise. HDR=NO reads the header line as data,
                // and IMEX=1 with ImportMixedTypes=Text reads mixed columns as text.
                if (filePath.Contains("xlsx"))
                {
                    objconn.ConnectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                }
                else
                {
                    objconn.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                }
                // Reads the sheet named Sheet1 only. A workbook without that sheet name throws,
                // and the error is shown by the catch below.
                System.Data.OleDb.OleDbDataAdapter objadapter1 = new System.Data.OleDb.OleDbDataAdapter
               ("select * from  [Sheet1$]", objconn);
                objadapter1.Fill(dt1);
                // With HDR=NO the provider names the columns F1, F2 and so on. Each column is
                // renamed to its text in row 0, and a rename that DataTable rejects, such as a
                // duplicate, is skipped so that column keeps its default name.
                for (int i = 0; i < dt1.Columns.Count; i++)
                {
                    try
                    {
                        dt1.Columns[i].ColumnName = dt1.Rows[0][i].ToString();
                    }
                    catch { }
                }
                // Delete plus AcceptChanges physically removes the header row, so the date loop
                // and the XML see only data rows. An empty sheet throws here and is reported by
                // the catch.
                dt1.Rows[0].Delete();
                dt1.AcceptChanges();
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    // The sheet must have a column headed ngay_ad. Each value is converted with
                    // chuyen.CNG_SO, as the grid dates are; without that column the indexer throws
                    // and the import stops before any database call.
                    dt1.Rows[i]["ngay_ad"] = chuyen.CNG_SO(dt1.Rows[i]["ngay_ad"].ToString());
                }
                string b_xml = bang.bang_xml(dt1);

                // The XML string itself is passed to P_GOIHAM here, not wrapped in an object array
                // as in btn_luu_grid_Click. The grid is not refreshed after the import.
                dbsql.P_GOIHAM(b_xml, "CPN_CUOC_SP_NH_EXCEL");
                MessageBox.Show("Cap nhat bill doi tac thanh cong");
            }
            catch (Exception ex)
            {
                // Provider, file, sheet, column or procedure errors all end here as a plain
                // message.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Standard dispose pattern. components owns ultraDataSource1, so disposing it releases the
        /// grid's data source along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates and lays out the controls and wires the handlers: ValueChanged on tariff, zone,
        /// type, currency and transport; ClickCell on both grids; InitializeLayout on gr_lke; Load
        /// on the form. The data-source columns include ngay_adung, van_tai and sets, which
        /// CHUYEN_HANG and btn_luu_grid_Click read by name. In gr_lke the tariff, zone, type and
        /// currency cells are read-only while weights, rates, date and sets stay editable. van_tai
        /// and its label start hidden until P_MOI checks the hang_khong option.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_bcuoc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_vung");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_nt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_tu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_den");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_adung");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_tt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kl_tt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("van_tai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("sets");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_bcuoc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_vung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_bp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_nt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_tu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_den");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_adung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_tt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kl_tt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("van_tai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sets");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.kl_tt = new Cthuvien.so();
            this.cuoc_tt = new Cthuvien.so();
            this.cuoc = new Cthuvien.so();
            this.ma_nt = new Cthuvien.DR_nhapE();
            this.ma_bp = new Cthuvien.DR_nhapE();
            this.ma_vung = new Cthuvien.DR_nhapE();
            this.label6 = new System.Windows.Forms.Label();
            this.bangcuoc = new Cthuvien.DR_nhapE();
            this.label2 = new System.Windows.Forms.Label();
            this.btnmoi = new System.Windows.Forms.Button();
            this.gr_bc = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.label19 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.kluong_den = new Cthuvien.so();
            this.kluong_tu = new Cthuvien.so();
            this.gr_lke = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ngay_adung = new Cthuvien.ngay();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.so_id = new System.Windows.Forms.TextBox();
            this.btnNhap = new System.Windows.Forms.Button();
            this.btnXoa = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.van_tai = new Cthuvien.DR_nhapE();
            this.lbl_vantai = new System.Windows.Forms.Label();
            this.ngay = new Cthuvien.DR_nhapW();
            this.label8 = new System.Windows.Forms.Label();
            this.btn_luu_grid = new System.Windows.Forms.Button();
            this.btn_excel = new System.Windows.Forms.Button();
            this.sets = new Cthuvien.so();
            this.label11 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kl_tt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_tt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_nt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_bp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_vung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bangcuoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_bc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_den)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_tu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.van_tai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sets)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraDataSource1
            // 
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
            ultraDataColumn13});
            // 
            // kl_tt
            // 
            appearance1.TextHAlignAsString = "Right";
            this.kl_tt.Appearance = appearance1;
            this.kl_tt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.kl_tt.gchu = "";
            this.kl_tt.Location = new System.Drawing.Point(79, 239);
            this.kl_tt.MaskInput = "{LOC}n,nnn,nnn,nnn";
            this.kl_tt.Name = "kl_tt";
            this.kl_tt.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.kl_tt.PromptChar = ' ';
            this.kl_tt.Size = new System.Drawing.Size(146, 25);
            this.kl_tt.so_nguyen = 10;
            this.kl_tt.TabIndex = 11;
            // 
            // cuoc_tt
            // 
            appearance2.TextHAlignAsString = "Right";
            this.cuoc_tt.Appearance = appearance2;
            this.cuoc_tt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.cuoc_tt.gchu = "";
            this.cuoc_tt.Location = new System.Drawing.Point(293, 236);
            this.cuoc_tt.MaskInput = "{LOC}nn,nnn,nnn";
            this.cuoc_tt.Name = "cuoc_tt";
            this.cuoc_tt.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cuoc_tt.PromptChar = ' ';
            this.cuoc_tt.Size = new System.Drawing.Size(153, 25);
            this.cuoc_tt.so_nguyen = 8;
            this.cuoc_tt.TabIndex = 12;
            // 
            // cuoc
            // 
            appearance3.TextHAlignAsString = "Right";
            this.cuoc.Appearance = appearance3;
            this.cuoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.cuoc.gchu = "";
            this.cuoc.Location = new System.Drawing.Point(79, 199);
            this.cuoc.MaskInput = "{LOC}n,nnn,nnn,nnn";
            this.cuoc.Name = "cuoc";
            this.cuoc.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cuoc.PromptChar = ' ';
            this.cuoc.Size = new System.Drawing.Size(146, 25);
            this.cuoc.so_nguyen = 10;
            this.cuoc.TabIndex = 9;
            // 
            // ma_nt
            // 
            this.ma_nt.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ma_nt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.ma_nt.kieu = null;
            this.ma_nt.Location = new System.Drawing.Point(293, 120);
            this.ma_nt.Name = "ma_nt";
            this.ma_nt.Size = new System.Drawing.Size(153, 25);
            this.ma_nt.TabIndex = 6;
            this.ma_nt.ten = "";
            this.ma_nt.ValueChanged += new System.EventHandler(this.ma_nt_ValueChanged);
            // 
            // ma_bp
            // 
            this.ma_bp.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ma_bp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.ma_bp.kieu = null;
            this.ma_bp.Location = new System.Drawing.Point(293, 82);
            this.ma_bp.Name = "ma_bp";
            this.ma_bp.Size = new System.Drawing.Size(153, 25);
            this.ma_bp.TabIndex = 4;
            this.ma_bp.ten = "";
            this.ma_bp.ValueChanged += new System.EventHandler(this.ma_bp_ValueChanged);
            // 
            // ma_vung
            // 
            this.ma_vung.DisplayMember = "ten";
            this.ma_vung.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ma_vung.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.ma_vung.kieu = null;
            this.ma_vung.Location = new System.Drawing.Point(79, 116);
            this.ma_vung.Name = "ma_vung";
            this.ma_vung.Size = new System.Drawing.Size(146, 25);
            this.ma_vung.TabIndex = 5;
            this.ma_vung.ten = "";
            this.ma_vung.ValueMember = "ma";
            this.ma_vung.ValueChanged += new System.EventHandler(this.ma_vung_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label6.Location = new System.Drawing.Point(10, 247);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 15);
            this.label6.TabIndex = 393;
            this.label6.Text = "KL TT";
            // 
            // bangcuoc
            // 
            this.bangcuoc.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.bangcuoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.bangcuoc.kieu = null;
            this.bangcuoc.Location = new System.Drawing.Point(293, 42);
            this.bangcuoc.Name = "bangcuoc";
            this.bangcuoc.Size = new System.Drawing.Size(153, 25);
            this.bangcuoc.TabIndex = 2;
            this.bangcuoc.ten = "";
            this.bangcuoc.ValueChanged += new System.EventHandler(this.bangcuoc_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label2.Location = new System.Drawing.Point(231, 124);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 15);
            this.label2.TabIndex = 389;
            this.label2.Text = "Nguyên tệ";
            // 
            // btnmoi
            // 
            this.btnmoi.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnmoi.Location = new System.Drawing.Point(180, 301);
            this.btnmoi.Name = "btnmoi";
            this.btnmoi.Size = new System.Drawing.Size(52, 26);
            this.btnmoi.TabIndex = 15;
            this.btnmoi.Text = "Mới";
            this.btnmoi.UseVisualStyleBackColor = true;
            this.btnmoi.Click += new System.EventHandler(this.btnmoi_Click);
            // 
            // gr_bc
            // 
            this.gr_bc.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gr_bc.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.gr_bc.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AlignWithDataRows;
            this.gr_bc.DisplayLayout.GroupByBox.Hidden = true;
            this.gr_bc.DisplayLayout.MaxRowScrollRegions = 1;
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            appearance4.ForeColor = System.Drawing.Color.Black;
            this.gr_bc.DisplayLayout.Override.ActiveRowAppearance = appearance4;
            this.gr_bc.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gr_bc.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gr_bc.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gr_bc.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.None;
            this.gr_bc.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gr_bc.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gr_bc.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.DisableFilteredOutRows;
            this.gr_bc.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.gr_bc.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_bc.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gr_bc.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_bc.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            this.gr_bc.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Horizontal;
            this.gr_bc.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_bc.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gr_bc.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.gr_bc.Location = new System.Drawing.Point(411, 286);
            this.gr_bc.Name = "gr_bc";
            this.gr_bc.Size = new System.Drawing.Size(33, 90);
            this.gr_bc.TabIndex = 19;
            this.gr_bc.Visible = false;
            this.gr_bc.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_bc_ClickCell);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label19.Location = new System.Drawing.Point(231, 45);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(64, 15);
            this.label19.TabIndex = 388;
            this.label19.Text = "Bảng cước";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label5.Location = new System.Drawing.Point(231, 246);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 15);
            this.label5.TabIndex = 385;
            this.label5.Text = "Cước TT";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label7.Location = new System.Drawing.Point(10, 124);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 15);
            this.label7.TabIndex = 375;
            this.label7.Text = "Mã vùng";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label1.Location = new System.Drawing.Point(10, 165);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 15);
            this.label1.TabIndex = 374;
            this.label1.Text = "Khối lượng";
            // 
            // kluong_den
            // 
            appearance5.TextHAlignAsString = "Right";
            this.kluong_den.Appearance = appearance5;
            this.kluong_den.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.kluong_den.gchu = "";
            this.kluong_den.Location = new System.Drawing.Point(293, 160);
            this.kluong_den.MaskInput = "{LOC}n,nnn,nnn,nnn";
            this.kluong_den.Name = "kluong_den";
            this.kluong_den.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.kluong_den.PromptChar = ' ';
            this.kluong_den.Size = new System.Drawing.Size(153, 25);
            this.kluong_den.so_nguyen = 10;
            this.kluong_den.TabIndex = 8;
            // 
            // kluong_tu
            // 
            appearance6.TextHAlignAsString = "Right";
            this.kluong_tu.Appearance = appearance6;
            this.kluong_tu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.kluong_tu.gchu = "";
            this.kluong_tu.Location = new System.Drawing.Point(79, 158);
            this.kluong_tu.MaskInput = "{LOC}n,nnn,nnn,nnn";
            this.kluong_tu.Name = "kluong_tu";
            this.kluong_tu.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.kluong_tu.PromptChar = ' ';
            this.kluong_tu.Size = new System.Drawing.Size(146, 25);
            this.kluong_tu.so_nguyen = 10;
            this.kluong_tu.TabIndex = 7;
            // 
            // gr_lke
            // 
            this.gr_lke.DataSource = this.ultraDataSource1;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn2.Header.Caption = "Bảng cước";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 92;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn3.Header.Caption = "Mã vùng";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 89;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn4.Header.Caption = "Loại sp";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 76;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn6.Header.Caption = "KL từ";
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Width = 73;
            ultraGridColumn7.Header.Caption = "KL đến";
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Width = 68;
            ultraGridColumn8.Header.Caption = "Cước";
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.Width = 81;
            ultraGridColumn9.Header.Caption = "Ngày";
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn10.Header.Caption = "Cước TT";
            ultraGridColumn10.Header.VisiblePosition = 9;
            ultraGridColumn10.Width = 60;
            ultraGridColumn11.Header.Caption = "KL TT";
            ultraGridColumn11.Header.VisiblePosition = 10;
            ultraGridColumn11.Width = 69;
            ultraGridColumn12.Header.VisiblePosition = 11;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn13.Header.VisiblePosition = 12;
            ultraGridColumn13.Width = 69;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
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
            ultraGridColumn13});
            this.gr_lke.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.gr_lke.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AlignWithDataRows;
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            appearance7.ForeColor = System.Drawing.Color.Black;
            this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.gr_lke.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.gr_lke.Location = new System.Drawing.Point(452, 40);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.Size = new System.Drawing.Size(822, 287);
            this.gr_lke.TabIndex = 18;
            this.gr_lke.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gr_lke_InitializeLayout);
            this.gr_lke.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_lke_ClickCell);
            // 
            // ngay_adung
            // 
            appearance8.TextHAlignAsString = "Center";
            this.ngay_adung.Appearance = appearance8;
            this.ngay_adung.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngay_adung.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.DateTime;
            this.ngay_adung.f_sht_tkhao = "";
            this.ngay_adung.f_tkhao = "";
            this.ngay_adung.InputMask = "{LOC}dd/mm/yyyy";
            this.ngay_adung.kieu_date = false;
            this.ngay_adung.kieu_luu = Cthuvien.ngay.kieu.bin01;
            this.ngay_adung.ktra = false;
            this.ngay_adung.Location = new System.Drawing.Point(79, 40);
            this.ngay_adung.Name = "ngay_adung";
            this.ngay_adung.nhap = false;
            this.ngay_adung.PromptChar = ' ';
            this.ngay_adung.Size = new System.Drawing.Size(146, 20);
            this.ngay_adung.TabIndex = 1;
            this.ngay_adung.ten = "";
            this.ngay_adung.Text = "20/05/2020";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label10.Location = new System.Drawing.Point(10, 207);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(55, 15);
            this.label10.TabIndex = 373;
            this.label10.Text = "Cước phí";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label9.Location = new System.Drawing.Point(231, 165);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(32, 15);
            this.label9.TabIndex = 372;
            this.label9.Text = "Đến ";
            // 
            // so_id
            // 
            this.so_id.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.so_id.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.so_id.Location = new System.Drawing.Point(293, 200);
            this.so_id.Name = "so_id";
            this.so_id.Size = new System.Drawing.Size(153, 22);
            this.so_id.TabIndex = 10;
            this.so_id.Visible = false;
            // 
            // btnNhap
            // 
            this.btnNhap.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnNhap.Location = new System.Drawing.Point(27, 301);
            this.btnNhap.Name = "btnNhap";
            this.btnNhap.Size = new System.Drawing.Size(58, 26);
            this.btnNhap.TabIndex = 13;
            this.btnNhap.Text = "Lưu";
            this.btnNhap.UseVisualStyleBackColor = true;
            this.btnNhap.Click += new System.EventHandler(this.btnNhap_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnXoa.Location = new System.Drawing.Point(252, 301);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(56, 26);
            this.btnXoa.TabIndex = 16;
            this.btnXoa.Text = "Xóa";
            this.btnXoa.UseVisualStyleBackColor = true;
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label4.Location = new System.Drawing.Point(10, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 15);
            this.label4.TabIndex = 370;
            this.label4.Text = "Ngày AD";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label3.Location = new System.Drawing.Point(231, 86);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 15);
            this.label3.TabIndex = 369;
            this.label3.Text = "Loại BP";
            // 
            // van_tai
            // 
            this.van_tai.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.van_tai.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.van_tai.kieu = null;
            this.van_tai.Location = new System.Drawing.Point(252, 351);
            this.van_tai.Name = "van_tai";
            this.van_tai.Size = new System.Drawing.Size(153, 25);
            this.van_tai.TabIndex = 394;
            this.van_tai.ten = "";
            this.van_tai.Visible = false;
            this.van_tai.ValueChanged += new System.EventHandler(this.van_tai_ValueChanged);
            // 
            // lbl_vantai
            // 
            this.lbl_vantai.AutoSize = true;
            this.lbl_vantai.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.lbl_vantai.Location = new System.Drawing.Point(352, 328);
            this.lbl_vantai.Name = "lbl_vantai";
            this.lbl_vantai.Size = new System.Drawing.Size(31, 15);
            this.lbl_vantai.TabIndex = 395;
            this.lbl_vantai.Text = "Gom";
            this.lbl_vantai.Visible = false;
            // 
            // ngay
            // 
            this.ngay.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ngay.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ngay.DisplayLayout.Appearance = appearance9;
            this.ngay.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ngay.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance10.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.ngay.DisplayLayout.GroupByBox.Appearance = appearance10;
            appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ngay.DisplayLayout.GroupByBox.BandLabelAppearance = appearance11;
            this.ngay.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance12.BackColor2 = System.Drawing.SystemColors.Control;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance12.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ngay.DisplayLayout.GroupByBox.PromptAppearance = appearance12;
            this.ngay.DisplayLayout.MaxColScrollRegions = 1;
            this.ngay.DisplayLayout.MaxRowScrollRegions = 1;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ngay.DisplayLayout.Override.ActiveCellAppearance = appearance13;
            appearance14.BackColor = System.Drawing.SystemColors.Highlight;
            appearance14.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ngay.DisplayLayout.Override.ActiveRowAppearance = appearance14;
            this.ngay.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ngay.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            this.ngay.DisplayLayout.Override.CardAreaAppearance = appearance15;
            appearance16.BorderColor = System.Drawing.Color.Silver;
            appearance16.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ngay.DisplayLayout.Override.CellAppearance = appearance16;
            this.ngay.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ngay.DisplayLayout.Override.CellPadding = 0;
            appearance17.BackColor = System.Drawing.SystemColors.Control;
            appearance17.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance17.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance17.BorderColor = System.Drawing.SystemColors.Window;
            this.ngay.DisplayLayout.Override.GroupByRowAppearance = appearance17;
            appearance18.TextHAlignAsString = "Left";
            this.ngay.DisplayLayout.Override.HeaderAppearance = appearance18;
            this.ngay.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ngay.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.BorderColor = System.Drawing.Color.Silver;
            this.ngay.DisplayLayout.Override.RowAppearance = appearance19;
            this.ngay.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance20.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ngay.DisplayLayout.Override.TemplateAddRowAppearance = appearance20;
            this.ngay.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ngay.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ngay.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ngay.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ngay.kieu = null;
            this.ngay.Location = new System.Drawing.Point(183, 3);
            this.ngay.Name = "ngay";
            this.ngay.Size = new System.Drawing.Size(111, 22);
            this.ngay.TabIndex = 396;
            this.ngay.ten = "";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label8.Location = new System.Drawing.Point(117, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(46, 15);
            this.label8.TabIndex = 397;
            this.label8.Text = "Lịch sử";
            // 
            // btn_luu_grid
            // 
            this.btn_luu_grid.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
            this.btn_luu_grid.Location = new System.Drawing.Point(91, 301);
            this.btn_luu_grid.Name = "btn_luu_grid";
            this.btn_luu_grid.Size = new System.Drawing.Size(83, 26);
            this.btn_luu_grid.TabIndex = 14;
            this.btn_luu_grid.Text = "Lưu lưới";
            this.btn_luu_grid.UseVisualStyleBackColor = true;
            this.btn_luu_grid.Click += new System.EventHandler(this.btn_luu_grid_Click);
            // 
            // btn_excel
            // 
            this.btn_excel.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
            this.btn_excel.Location = new System.Drawing.Point(329, 301);
            this.btn_excel.Name = "btn_excel";
            this.btn_excel.Size = new System.Drawing.Size(90, 26);
            this.btn_excel.TabIndex = 17;
            this.btn_excel.Text = "Nhập Excel";
            this.btn_excel.UseVisualStyleBackColor = true;
            this.btn_excel.Click += new System.EventHandler(this.btn_excel_Click);
            // 
            // sets
            // 
            appearance21.TextHAlignAsString = "Right";
            this.sets.Appearance = appearance21;
            this.sets.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.sets.gchu = "";
            this.sets.Location = new System.Drawing.Point(79, 76);
            this.sets.MaskInput = "{LOC}n,nnn,nnn,nnn";
            this.sets.Name = "sets";
            this.sets.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.sets.PromptChar = ' ';
            this.sets.Size = new System.Drawing.Size(146, 25);
            this.sets.so_nguyen = 10;
            this.sets.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label11.Location = new System.Drawing.Point(9, 82);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(24, 15);
            this.label11.TabIndex = 398;
            this.label11.Text = "Set";
            // 
            // kh_bangcuoc_drop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1284, 352);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.bangcuoc);
            this.Controls.Add(this.sets);
            this.Controls.Add(this.btn_excel);
            this.Controls.Add(this.btn_luu_grid);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.ngay);
            this.Controls.Add(this.van_tai);
            this.Controls.Add(this.lbl_vantai);
            this.Controls.Add(this.kl_tt);
            this.Controls.Add(this.cuoc_tt);
            this.Controls.Add(this.cuoc);
            this.Controls.Add(this.ma_nt);
            this.Controls.Add(this.ma_bp);
            this.Controls.Add(this.ma_vung);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnmoi);
            this.Controls.Add(this.gr_bc);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.kluong_den);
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
            this.Font = new System.Drawing.Font("Times New Roman", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "kh_bangcuoc_drop";
            this.Text = "Bảng cước sản phẩm chi tiết";
            this.Load += new System.EventHandler(this.kh_bangcuoc_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kl_tt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_tt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_nt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_bp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_vung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bangcuoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_bc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_den)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_tu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.van_tai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sets)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
