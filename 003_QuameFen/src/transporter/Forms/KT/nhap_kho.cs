/*
 * Drives a warehouse check-in form: the date, courier combo and bill-type combo set the context,
 * scanned bill numbers are matched or fetched into the gr_lke grid and marked X, and the grid's
 * contents go as XML to CPN_KT_XN_BP_BTA_NHAPKHO with flag N to confirm or X to delete. Two side
 * grids list what is already confirmed for the chosen courier and date, per courier (gr_ctu_xn)
 * and per master bill (gr_ctu); clicking a row reloads its detail into gr_lke. The field
 * b_so_id_ctu carries the selected list or master bill from those clicks to the confirm or delete
 * call, and is reset to 0 whenever a fresh batch starts. Master-bill mode shows panel1, whose
 * fields travel with the batch. Excel export builds a two-table DataSet and hands it to a template
 * exporter or a report window.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Net.Mail;
using System.Deployment.Application;
using System.Windows.Forms.DataVisualization.Charting;
using Cthuvien;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using ClosedXML.Excel;
using Newtonsoft.Json;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Documents.Excel;
using iTextSharp.text;
using iTextSharp.text.pdf;
using QuameFen;

namespace transporter.Forms.KT
{
    /// <summary>
    /// Form class; its state is the control fields below plus the public string flags, and every
    /// database call reads ma_dtac and ngay_ht fresh at call time.
    /// </summary>
    public class nhap_kho : fnhap
    {
        /// <summary>
        /// Detail grid for the batch being built: scans add or mark rows here, and the table read
        /// back from it becomes the XML sent on confirm or delete.
        /// </summary>
        UltraGrid gr_lke;
     
        /// <summary>
        /// Work date; P_LKE and the confirm and delete paths convert it with chuyen.CNG_SO to an
        /// int, while the list queries and BILL_CT use chuyen.CNG_CSO, so keep each call's form
        /// when editing parameters.
        /// </summary>
        Cthuvien.ngay ngay_ht;
        /// <summary>
        /// Courier combo; its SelectedValue is read with ToString at many call sites, so a missing
        /// selection raises NullReferenceException there.
        /// </summary>
        ComboBox ma_dtac;
        Cthuvien.so tui_so;
        /// <summary>
        /// Confirmed lists for the chosen courier and date, filled by P_LKE_XN; clicking a row
        /// hands its ten_ctu to CHUYEN_HANG.
        /// </summary>
        Infragistics.Win.UltraWinGrid.UltraGrid gr_ctu_xn;
        /// <summary>
        /// Band schema for gr_lke; P_MOI and the mode switch empty it by clearing its rows, and
        /// bang.bang_ultra refills it from returned tables.
        /// </summary>
        Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
        Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource3;
        /// <summary>
        /// b_so_id_ctu is the key of the list or master bill being worked on, sent as the fifth
        /// parameter on confirm and delete, with 0 meaning a fresh batch. b_so_hieu_enter is 1 only
        /// right after Enter in so_hieu, so so_hieu_Leave can pull focus back.
        /// </summary>
        public String b_so_id_ctu = "0", b_so_id_sdbs = "0", b_so_hieu_enter = "0";
        Cthuvien.nut btnchon;
        Cthuvien.nut btn_bo;
        Infragistics.Win.Misc.UltraLabel ultraLabel1;



        Infragistics.Win.Misc.UltraButton btn_xn;
        TextBox so_hieu;
        /// <summary>
        /// Looked up by ma and read for loai and ma_tp; it starts null, and the lookups sit in try
        /// blocks, so with no table set b_loai stays 0 and b_ma_tp stays empty.
        /// </summary>
        public DataTable b_dt_dvi = null;
        Infragistics.Win.Misc.UltraLabel ultraLabel3;
        Infragistics.Win.Misc.UltraButton btn_moi;

        Infragistics.Win.Misc.UltraButton btn_ton;
        CheckBox chk_lactuyen;
        Infragistics.Win.Misc.UltraLabel ultraLabel2;
        Cthuvien.nd gio;
        Infragistics.Win.Misc.UltraButton btn_excel;
        Infragistics.Win.Misc.UltraLabel ultraLabel4;
        /// <summary>
        /// Master-bill list for the chosen courier and date, filled by P_LKE_BILL_TONG_XN; a click
        /// loads that master bill through CHUYEN_HANG_TONG.
        /// </summary>
        UltraGrid gr_ctu;
        Infragistics.Win.Misc.UltraLabel lbl_bill_tong;
        TextBox bill_tong;
        ComboBox loai_bill;
        Infragistics.Win.Misc.UltraButton ultraButton3;
        Infragistics.Win.Misc.UltraLabel ultraLabel5;
        Infragistics.Win.Misc.UltraLabel ultraLabel9;
        Infragistics.Win.Misc.UltraLabel ultraLabel10;

        TextBox sl_yc;
        Infragistics.Win.Misc.UltraLabel lbl_sl_yc;
        TextBox sl_xn;
        Infragistics.Win.Misc.UltraLabel lbl_sl_xn;
        TextBox khach_hang;
        Infragistics.Win.Misc.UltraLabel ultraLabel6;
        TextBox textBox1;
        Infragistics.Win.Misc.UltraLabel ultraLabel7;
        TextBox textBox2;
        Infragistics.Win.Misc.UltraLabel ultraLabel8;
        /// <summary>
        /// Holds the master-bill fields; shown in master-bill mode and hidden in single-bill mode,
        /// and its text boxes feed the confirm call whether visible or not.
        /// </summary>
        Panel panel1;
        Infragistics.Win.Misc.UltraButton ultraButton1;
        private System.ComponentModel.IContainer components = null;
        public nhap_kho()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets up the bill-type choices, binds the courier combo, then loads both confirmed lists
        /// for the starting courier and date.
        /// </summary>
        private void nhan_bke_Load(object sender, EventArgs e)
        {
            form.P_KTHUOC(this, 1366, 768);
            // Stamps the current clock time, e.g. 14:05, into gio; it is sent as the seventh
            // confirm parameter and the shown code does not refresh it afterwards.
            gio.Text = DateTime.Now.ToString("HH:mm");
            DataTable dt = new DataTable();


            // Bill-type list: value 1 at index 0 is single bill and value 2 at index 1 is master
            // bill; BILL_CT and loai_bill_SelectedIndexChanged branch on the index, so keep this
            // order.
            dt.Columns.Add("ma", typeof(string));
            dt.Columns.Add("ten", typeof(string));
            dt.Rows.Add(new object[] { });
            dt.Rows[0]["ma"] = "1";
            dt.Rows[0]["ten"] = "Bill lẻ";
            dt.Rows.Add(new object[] { });
            dt.Rows[1]["ma"] = "2";
            dt.Rows[1]["ten"] = "Bill tổng";
            dt.AcceptChanges();


            loai_bill.DataSource = dt;
            loai_bill.DisplayMember = "ten";
            loai_bill.ValueMember = "ma";
            loai_bill.SelectedIndex = 0;



            // Works on a copy, so whatever bang.P_BO_HANG does with loai and 1 stays on this
            // form's list and not on the source table.
            DataTable b_dtDT = se.b_dt_ma_kh.Copy();
            bang.P_BO_HANG(ref b_dtDT, "loai", "1");

            se.se_nsd se_nsd = se.Fse_KTRA();


            ma_dtac.DataSource = b_dtDT;
            ma_dtac.DisplayMember = "ten";
            ma_dtac.ValueMember = "ma";

            // Both list loads read ma_dtac.SelectedValue, so they must run after the combo is
            // bound above.
            P_LKE_XN();
            P_LKE_BILL_TONG_XN();
        }
        /// <summary>
        /// Loads pending bills for the date, courier, bill type and typed bill number into
        /// ultraDataSource1, starting a fresh batch by resetting b_so_id_ctu.
        /// </summary>
        void P_LKE()
        {
            b_so_id_ctu = "0";

            string b_dtac = ma_dtac.SelectedValue.ToString();
            // Integer date form, matching the confirm call rather than the string form used by the
            // list loaders.
            int b_ngay = chuyen.CNG_SO(ngay_ht.Text);
            string b_bill = loai_bill.SelectedValue.ToString();
            string b_so_hieu = so_hieu.Text;
            object[] item = new object[] { b_ngay, b_dtac,b_bill,b_so_hieu };
            string proce = "CPN_BP_BTA_NHAP_KHO_XEM";
            DataTable b_dt = dbsql.Fdt_LKE(item, proce);


            // The trailing 0 is passed through to bang.bang_ultra; the grid is then rebound to the
            // data source to show the new rows.
            bang.bang_ultra(ref ultraDataSource1, b_dt,0);
           
            gr_lke.DataSource = ultraDataSource1;

        }
        /// <summary>
        /// chi tiết số liệu sau xác nhận
        /// </summary>
        void P_LKE_XN()
        {

            // Any failure, including no courier selected, leaves gr_ctu_xn with its previous rows.
            try
            {
                string ma_dtac = this.ma_dtac.SelectedValue.ToString();
                string ngay = chuyen.CNG_CSO(this.ngay_ht.Text);
                object[] item = new object[] { ngay, ma_dtac };
                string proce = "CPN_BP_DEN_BTA_NHAPKHO_LKE_1";
                DataTable b_dt = dbsql.Fdt_LKE(item, proce);
                this.gr_ctu_xn.DataSource = b_dt;
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// chi tiết số liệu bill tổng sau xác nhận
        /// </summary>
        void P_LKE_BILL_TONG_XN()
        {

            // Same pattern as P_LKE_XN with the master-bill procedure; failures are swallowed and
            // gr_ctu keeps its rows.
            try
            {
                string ma_dtac = this.ma_dtac.SelectedValue.ToString();
                string ngay = chuyen.CNG_CSO(this.ngay_ht.Text);
                object[] item = new object[] { ngay, ma_dtac };
                string proce = "CPN_BP_DEN_BTA_NHAPKHO_TONG_LKE_1";
                DataTable b_dt = dbsql.Fdt_LKE(item, proce);
                this.gr_ctu.DataSource = b_dt;
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Opens a confirmed courier list: stores its key, reloads its detail into gr_lke, then
        /// copies the matching gr_ctu_xn row into the header controls.
        /// </summary>
        void CHUYEN_HANG(string b_so_id_ct)
        {
            b_so_id_ctu = b_so_id_ct;
            CHUNG_TU_DEN_XN(b_so_id_ctu);
            // Reads the courier grid back as a table to find the row whose so_id_ctu equals the
            // stored key; any exception from the lookup or the copy is swallowed, leaving the
            // header controls unchanged.
            DataTable ds1 = grid2.Fdt_GRID_BANG(gr_ctu_xn);

            int R = bang.Fi_TIM_ROW(ds1, "so_id_ctu", b_so_id_ctu);
            try
            {
                DataRow R1 = ds1.Rows[R];
                form.P_ROW_TEXT(this, R1, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio");
            }
            catch
            {

            }
         }

        /// <summary>
        /// Opens a confirmed master bill: the key becomes the master-bill number, the panel is
        /// filled from CPN_CTU_NHAPKHO_BTA_TONG_CT, focus goes to the scan box, and the bill's rows
        /// are loaded into gr_lke.
        /// </summary>
        void CHUYEN_HANG_TONG(string b_bill_tong)
        {
            b_so_id_ctu = b_bill_tong;

            string ma_dtac = this.ma_dtac.SelectedValue.ToString();
            string batdau = chuyen.CNG_CSO(ngay_ht.Text);

            object[] item = new object[] { b_bill_tong, ma_dtac, batdau };
            string proce = "CPN_CTU_NHAPKHO_BTA_TONG_CT";
            DataTable b_dt_ct = dbsql.Fdt_LKE(item, proce);
            try
            {
                // Only the first returned row is used; with no rows the panel keeps its previous
                // text and visibility.
                if (b_dt_ct.Rows.Count > 0)
                {
                    bill_tong.Text = b_dt_ct.Rows[0]["bill_tong"].ToString();
                    khach_hang.Text = b_dt_ct.Rows[0]["ma_kh"].ToString();
                    textBox1.Text = b_dt_ct.Rows[0]["dchi_kh"].ToString();
                    sl_yc.Text = b_dt_ct.Rows[0]["so_luong_yc"].ToString();
                    sl_xn.Text = b_dt_ct.Rows[0]["so_luong_nkho"].ToString();
                    textBox2.Text = b_dt_ct.Rows[0]["dchi_lhang"].ToString();
                    // Puts the combo in master-bill mode and shows the panel so later scans follow
                    // the master-bill path in BILL_CT.
                    loai_bill.SelectedValue = 2;
                    panel1.Visible = true;

                }
            }
            catch
            {

            }
            so_hieu.Focus();

            // Runs last so the rows it loads are not lost if the mode change above fired
            // loai_bill_SelectedIndexChanged, which empties gr_lke when master-bill mode is
            // entered.
            CHUNG_TU_DEN_XN_TONG(b_so_id_ctu);
       
        }
        /// <summary>
        /// Loads the detail rows of one confirmed courier list for the current date; with no rows
        /// returned, gr_lke and the header controls stay as they were.
        /// </summary>
        void CHUNG_TU_DEN_XN(string b_so_id_ct)
        {
            string ma_dtac =  this.ma_dtac.SelectedValue.ToString();
            se.se_nsd sdt_nsd = se.Fse_KTRA();
            String ngay = chuyen.CNG_CSO(ngay_ht.Text);
            object[] item = new object[] { b_so_id_ct, ngay };
            string proce = "CPN_CTU_NHAPKHO_BTA_CTU_XN_CT_1";
            DataTable b_dt_ct = dbsql.Fdt_LKE(item, proce);
            if (b_dt_ct.Rows.Count > 0)
            {
                // gr_lke ends up bound directly to the returned DataTable rather than to
                // ultraDataSource1; P_MOI and the scan paths bind it back to the data source.
                bang.bang_ultra(ref ultraDataSource1, b_dt_ct);
               gr_lke.DataSource = b_dt_ct;
                DataTable ds1 = grid2.Fdt_GRID_BANG(gr_ctu_xn);

                int R = bang.Fi_TIM_ROW(ds1, "so_id_ctu", b_so_id_ctu);
                try
                {
                    DataRow R1 = ds1.Rows[R];
                    form.P_ROW_TEXT(this, R1, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio");
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// Master-bill counterpart of CHUNG_TU_DEN_XN, passing courier, date and master-bill number
        /// in that order; the row lookup still uses the shared b_so_id_ctu.
        /// </summary>
        void CHUNG_TU_DEN_XN_TONG(string b_bill_tong)
        {
            string ma_dtac = this.ma_dtac.SelectedValue.ToString();
            se.se_nsd sdt_nsd = se.Fse_KTRA();
            String ngay = chuyen.CNG_CSO(ngay_ht.Text);
            object[] item = new object[] {ma_dtac, ngay, b_bill_tong };
            string proce = "CPN_CTU_NHAPKHO_BTA_CTU_XN_CT_TONG";
            DataTable b_dt_ct = dbsql.Fdt_LKE(item, proce);
            if (b_dt_ct.Rows.Count > 0)
            {
                bang.bang_ultra(ref ultraDataSource1, b_dt_ct);
                gr_lke.DataSource = b_dt_ct;
                DataTable ds1 = grid2.Fdt_GRID_BANG(gr_ctu_xn);

                int R = bang.Fi_TIM_ROW(ds1, "so_id_ctu", b_so_id_ctu);
                try
                {
                    DataRow R1 = ds1.Rows[R];
                    form.P_ROW_TEXT(this, R1, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio");
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Same load as CHUNG_TU_DEN_XN, reached from so_id_ctu_KeyDown with an empty key; it also
        /// looks up the courier's loai and ma_tp in b_dt_dvi, keeping 0 and empty on any failure.
        /// </summary>
        void CHUNG_TU_DEN(string b_so_id_ct)
        {
            string ma_dtac = this.ma_dtac.SelectedValue.ToString();
            se.se_nsd sdt_nsd = se.Fse_KTRA();
            string b_loai = "0";
            string b_ma_tp = "";
            try
            {
                b_loai = b_dt_dvi.Rows[bang.Fi_TIM_ROW(b_dt_dvi, "ma", ma_dtac)]["loai"].ToString();
                b_ma_tp = b_dt_dvi.Rows[bang.Fi_TIM_ROW(b_dt_dvi, "ma", ma_dtac)]["ma_tp"].ToString();

            }
            catch
            {
            }
            String ngay = chuyen.CNG_CSO(ngay_ht.Text);
            object[] item = new object[] { b_so_id_ct, ngay };
            string proce = "CPN_CTU_NHAPKHO_BTA_CTU_XN_CT_1";
            DataTable b_dt_ct = dbsql.Fdt_LKE(item, proce);
            if (b_dt_ct.Rows.Count > 0)
            {
                bang.bang_ultra(ref ultraDataSource1, b_dt_ct);
                gr_lke.DataSource = b_dt_ct;
                DataTable ds1 = grid2.Fdt_GRID_BANG(gr_ctu_xn);

                int R = bang.Fi_TIM_ROW(ds1, "so_id_ctu", b_so_id_ctu);
                try
                {
                    DataRow R1 = ds1.Rows[R];
                    form.P_ROW_TEXT(this, R1, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio");
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// load xuống lưới thông tin chứng từ bill tổng  cần xac nhạn
        /// </summary>
        /// <param name="b_so_hieu">Số hiệu bill tổng đang gõ</param>
        /// <param name="b_dtac">Mã đối tác đang chọn xác nhận</param>
        /// <param name="b_ngay_ht">Ngày nhập dữ liệu</param>
        void CHUNG_TU_DEN_BILL_TONG(string b_so_hieu, string b_dtac, string b_ngay_ht)
        {
            se.se_nsd sdt_nsd = se.Fse_KTRA();
            // Called on Enter in bill_tong with the upper-cased master-bill number; a match fills
            // the panel and then loads the bill rows, an empty result clears the panel fields, and
            // any exception inside is swallowed.
            object[] item = new object[] { b_so_hieu, b_dtac, b_ngay_ht };
            string proce = "CPN_CTU_NHAPKHO_BTA_TONG_CT";
            DataTable b_dt_ct = dbsql.Fdt_LKE(item, proce);
            try
            {
                if (b_dt_ct.Rows.Count > 0)
                {
                    bill_tong.Text = b_dt_ct.Rows[0]["bill_tong"].ToString();
                    khach_hang.Text = b_dt_ct.Rows[0]["ma_kh"].ToString();
                    textBox1.Text = b_dt_ct.Rows[0]["dchi_kh"].ToString();
                    sl_yc.Text = b_dt_ct.Rows[0]["so_luong_yc"].ToString();
                    sl_xn.Text = b_dt_ct.Rows[0]["so_luong_nkho"].ToString();
                    textBox2.Text = b_dt_ct.Rows[0]["dchi_lhang"].ToString();

                    // Reuses the single-bill lookup with the master-bill number as the bill, in
                    // bill, date, courier order.
                    object[] item_1 = new object[] { b_so_hieu,b_ngay_ht, b_dtac };
                    DataTable b_dt_ct_1 = dbsql.Fdt_LKE(item_1, "CPN_SO_HIEU_NHAPKHO_CT_1");
                    if (b_dt_ct_1.Rows.Count > 0)
                    {
                        bang.bang_ultra(ref ultraDataSource1, b_dt_ct_1,gr_lke);

                        gr_lke.DataSource = ultraDataSource1;
                    }
                    // If the master-bill number itself appears as a row it is activated and marked
                    // X; otherwise the first row is activated, which throws on an empty grid and
                    // lands in the catch below.
                    int R = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu);
                    if (R >= 0)
                    {
                        gr_lke.Rows[R].Cells["so_hieu"].Activate();
                        gr_lke.Rows[R].Cells["xac_nhan"].Value = "X";
                    }
                    else
                    {
                        gr_lke.Rows[0].Cells["so_hieu"].Activate();
                    }
                }
                else
                {
                    bill_tong.Text = "";
                    khach_hang.Text = "";
                    textBox1.Text = "";
                    sl_yc.Text = "";
                    sl_xn.Text = "";
                    textBox2.Text = "";

                }
            }
            catch
            {

            }


        }
        /// <summary>
        /// Takes the Bill tổng cell of the clicked row as the key; errors such as no active row are
        /// swallowed.
        /// </summary>
        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                b_so_id_ctu = gr_ctu.ActiveRow.Cells["ten_ctu"].Value.ToString().Trim();
                CHUYEN_HANG_TONG(b_so_id_ctu);
            }
            catch
            {

            }
        }

        private void ngay_kh_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Confirms the batch by sending the table read back from gr_lke as XML, together with the
        /// header and panel fields, with flag N.
        /// </summary>
        private void btn_xn_Click(object sender, EventArgs e)
        {
            // Confirmation is refused while chk_lactuyen is ticked.
            if (chk_lactuyen.Checked)
            {
                MessageBox.Show("loi: che do tim lac tuyen");
                return;

            }
            se.se_nsd se_nsd = se.Fse_KTRA();
            DataTable b_dt_goc = grid2.Fdt_GRID_BANG(gr_lke);
            // Columns are lower-cased and the table named bp before serialising; the column list
            // below is the same one used by the delete handler, so both calls send the same XML
            // shape and must change together.
            bang.P_TENCOL_LOW(ref b_dt_goc);
            b_dt_goc.TableName = "bp";
            string[] sa = { "ma_dvi","ngay_ht","loai_bp","ten_kh","kluong","tinh","huyen","vung_sau","ghi_chu","bill_dtac","dchi","bill_tong","ma_kh","ngay_nkho" };
            bang.P_BO_COT(ref b_dt_goc, sa);

            string b_xml = bang.bang_xml(b_dt_goc);

            int ngay = chuyen.CNG_SO(ngay_ht.Text);

            // The converted date is checked against 30000101, and the confirm stops with a message
            // on that value.
            if(ngay == 30000101)
            {
                MessageBox.Show("Lỗi: ngày nhận");
                return;
            }
            String bill_tong = this.bill_tong.Text;
            String ma_dtac = chuyen.OBJ_S(this.ma_dtac.SelectedValue);
            String ma_kh = khach_hang.Text;
            int soluong = 0;

            // An unparseable count, e.g. an empty box, leaves soluong at 0; the text 12 parses to
            // 12.
            try
            {
                soluong = Int32.Parse(sl_xn.Text);
            }
            catch
            {

            }

            String dchi_lhang = textBox2.Text;
            // Parameter order: action flag, XML, date, courier, list key, an empty string, time,
            // master bill, count, pickup address, customer; the delete handler sends the same list
            // with flag X.
            object[] item = new object[] {"N",b_xml ,ngay, chuyen.OBJ_S(this.ma_dtac.SelectedValue),b_so_id_ctu
                ,"",this.gio.Text,bill_tong,soluong,dchi_lhang,ma_kh};
            try  
            {
                string proce = "CPN_KT_XN_BP_BTA_NHAPKHO";
                dbsql.P_GOIHAM(item, proce);
                // Lists are refreshed before P_MOI resets the key and empties the grid; a failed
                // call skips all of this, so the scanned rows stay on screen for another try.
                P_LKE_XN();
                P_LKE_BILL_TONG_XN();
                P_MOI();
                ultraDataSource1.Rows.Clear();
                    MessageBox.Show("Xác nhận số liệu thành công");
               
            }
            catch (SqlException ex)
            {
              
                MessageBox.Show("loi: " + ex.Message);
            }
            catch (Exception ex)
            {
              
                MessageBox.Show("loi: " + ex.Message);
            }
        }

        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                P_LKE();
            }
        }

        /// <summary>
        /// Clears the batch and reloads both confirmed lists.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            P_MOI();
            P_LKE_XN();
            P_LKE_BILL_TONG_XN();
        }


        /// <summary>
        /// Switching to a courier list drops master-bill mode: the panel fields are reset, the
        /// panel hidden and the combo set to single bill before the list loads.
        /// </summary>
        private void gr_ctu_xn_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                bill_tong.Text = "";
                khach_hang.Text = "";
                textBox1.Text = "";
                sl_yc.Text = "0";
                sl_xn.Text = "0";
                textBox2.Text = "";
                panel1.Visible = false;
                loai_bill.SelectedIndex = 0;
                b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["ten_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Passes the grid's table through bang.P_DON on xac_nhan and rebinds, then returns focus
        /// to the grid.
        /// </summary>
        private void btnchon_Click(object sender, EventArgs e)
        {
            DataTable b_dt1;
            b_dt1 = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_DON(ref b_dt1, "xac_nhan");
            bang.bang_ultra(ref ultraDataSource1, b_dt1);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        /// <summary>
        /// Same round trip with bang.P_BO_HANG on xac_nhan equal to X.
        /// </summary>
        private void btn_bo_Click(object sender, EventArgs e)
        {
            DataTable b_dt1;
            b_dt1 = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_BO_HANG(ref b_dt1, "xac_nhan", "X");
            bang.bang_ultra(ref ultraDataSource1, b_dt1);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        /// <summary>
        /// Deletes the current list after a Yes answer, sending the same payload as the confirm but
        /// with flag X; No does nothing.
        /// </summary>
        private void ultraButton3_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {

                se.se_nsd se_nsd = se.Fse_KTRA();
                DataTable b_dt_goc = grid2.Fdt_GRID_BANG(gr_lke);
                bang.P_TENCOL_LOW(ref b_dt_goc);
                b_dt_goc.TableName = "bp";
                string[] sa = { "ma_dvi", "ngay_ht", "loai_bp", "ten_kh", "kluong", "tinh", "huyen", "vung_sau", "ghi_chu", "bill_dtac", "dchi", "bill_tong", "ma_kh", "ngay_nkho" };
                bang.P_BO_COT(ref b_dt_goc, sa);

                string b_xml = bang.bang_xml(b_dt_goc);

                int ngay = chuyen.CNG_SO(ngay_ht.Text);
                String bill_tong = this.bill_tong.Text;
                String ma_dtac = chuyen.OBJ_S(this.ma_dtac.SelectedValue);
                String ma_kh = khach_hang.Text;
                int soluong = 0;

                try
                {
                    soluong = Int32.Parse(sl_xn.Text);
                }
                catch
                {

                }

                String dchi_lhang = textBox2.Text;
                object[] item = new object[] {"X",b_xml ,ngay, chuyen.OBJ_S(this.ma_dtac.SelectedValue),b_so_id_ctu
                ,"",this.gio.Text,bill_tong,soluong,dchi_lhang,ma_kh};
                try
                {
                    string proce = "CPN_KT_XN_BP_BTA_NHAPKHO";
                    dbsql.P_GOIHAM(item, proce);
                    P_LKE_XN();
                    P_LKE_BILL_TONG_XN();
                    P_MOI();
                    ultraDataSource1.Rows.Clear();
                    MessageBox.Show("Xóa bảng kê thành công");

                }
                catch (SqlException ex)
                {

                    MessageBox.Show("loi: " + ex.Message);
                }
                catch (Exception ex)
                {

                    MessageBox.Show("loi: " + ex.Message);
                }


            }
        }

        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
        }
        /// <summary>
        /// Starts a fresh batch: key back to 0, grid emptied and rebound to ultraDataSource1,
        /// master-bill fields cleared with counts at 0, focus on the scan box. It leaves the combos
        /// and the panel's visibility as they are.
        /// </summary>
        void P_MOI()
        {
            b_so_id_ctu = "0";
            ultraDataSource1.Rows.Clear();
            gr_lke.DataSource = ultraDataSource1;
            bill_tong.Text = "";
            khach_hang.Text = "";
            textBox1.Text = "";
            sl_yc.Text = "0";
            sl_xn.Text = "0";
            textBox2.Text = "";
            so_hieu.Focus();
          
        }
        /// <summary>
        /// Clicking the Chọn cell toggles the mark: empty becomes X; X becomes empty unless
        /// CPN_BP_NHAPKHO_KTRA returns ktra 1 for the row's so_id, in which case the mark stays and
        /// a message is shown. Clicks on other columns do nothing.
        /// </summary>
        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            if (gr_lke.ActiveCell != null)
            {
                int R = grid2.Fi_TIM_ROW(gr_lke);
                String ss = gr_lke.ActiveCell.Column.Key;
                if (ss == "xac_nhan")
                {
                    if (gr_lke.Rows[R].Cells["xac_nhan"].Value.ToString() == "")
                    {
                        gr_lke.Rows[R].Cells["xac_nhan"].Value = "X";
                    }
                    else if (gr_lke.Rows[R].Cells["xac_nhan"].Value.ToString() == "X")
                    {
                        // Only the first row of the check result is read.
                        String b_so_id = gr_lke.Rows[R].Cells["so_id"].Value.ToString();
                        object[] item = new object[] { b_so_id };
                        string proce = "CPN_BP_NHAPKHO_KTRA";
                        DataTable b_dt1 = dbsql.Fdt_LKE(item, proce);
                        if (b_dt1.Rows[0]["ktra"].ToString() == "1")
                        {
                            gr_lke.Rows[R].Cells["xac_nhan"].Value = "X";
                            MessageBox.Show("loi: Khong huy bill da phan cong phat :loi");
                        }
                        else
                        {
                            gr_lke.Rows[R].Cells["xac_nhan"].Value = "";
                           

                        }

                    }

                }
            }
        }

        /// <summary>
        /// Leaving the date box reloads both lists for the new date; the scanned grid is kept.
        /// </summary>
        private void ngay_ht_Leave(object sender, EventArgs e)
        {
            P_LKE_XN();
            P_LKE_BILL_TONG_XN();
        }

        /// <summary>
        /// Changing courier reloads both lists; the grid being built is left as is.
        /// </summary>
        private void ma_dtac_SelectedIndexChanged(object sender, EventArgs e)
        {
            P_LKE_XN();
            P_LKE_BILL_TONG_XN();
        }

        /// <summary>
        /// Enter runs the scan, then clears and refocuses the box and sets the flag so a focus loss
        /// right after is undone by so_hieu_Leave; any other key clears the flag.
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                BILL_CT();
                so_hieu.Text = "";
                so_hieu.Focus();
                b_so_hieu_enter = "1";
            }
            else
            {
                b_so_hieu_enter = "0";
            }
        }
        /// <summary>
        /// Handles one scanned bill: the upper-cased number is first looked for in gr_lke and, if
        /// present, just activated and marked X; otherwise it is fetched by the mode chosen in
        /// loai_bill.
        /// </summary>
        void BILL_CT()
        {
            se.se_nsd se_nsd = se.Fse_KTRA();
            string b_so_hieu = so_hieu.Text.ToUpper();
            int R = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu);
            if(R >= 0)
            {
                gr_lke.Rows[R].Cells["so_hieu"].Activate();
                gr_lke.Rows[R].Cells["xac_nhan"].Value = "X";
                
            }
            else
            {
                string ma_dtac = this.ma_dtac.SelectedValue.ToString();
                string b_loai = "0";
                string b_ma_tp = "";
                try
                {
                    // Courier attributes from b_dt_dvi; on failure they keep 0 and empty.
                    b_loai = b_dt_dvi.Rows[bang.Fi_TIM_ROW(b_dt_dvi, "ma", ma_dtac)]["loai"].ToString();
                    b_ma_tp = b_dt_dvi.Rows[bang.Fi_TIM_ROW(b_dt_dvi, "ma", ma_dtac)]["ma_tp"].ToString();

                }
                catch
                {
                }
                String ngay = chuyen.CNG_CSO(ngay_ht.Text);
                object[] item = new object[] { b_so_hieu, ngay, ma_dtac };
                DataTable b_dt_ct = null;
                DataTable b_dtdc = new DataTable();
                // Single-bill mode clears the master-bill fields, then asks
                // CPN_SO_HIEU_NHAPKHO_CT_1 with bill, date and courier.
                if (loai_bill.SelectedIndex == 0)
                {
                    panel1.Visible = false;
                    loai_bill.SelectedIndex = 0;
                    bill_tong.Text = "";
                    khach_hang.Text = "";
                    textBox1.Text = "";
                    sl_yc.Text = "";
                    sl_xn.Text = "";
                    textBox2.Text = "";

                    string proce = "CPN_SO_HIEU_NHAPKHO_CT_1";
                    b_dt_ct = dbsql.Fdt_LKE(item, proce);
                    if (b_dt_ct.Rows.Count > 0)
                    {
                        bang.bang_ultra(ref ultraDataSource1, b_dt_ct, gr_lke);
                        gr_lke.DataSource = ultraDataSource1;
                        int R1 = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu);
                        // The returned rows are bound, and the scanned number, if among them, is
                        // activated and marked X.
                        if (R1 >= 0)
                        {
                            gr_lke.Rows[R1].Cells["so_hieu"].Activate();
                            gr_lke.Rows[R1].Cells["xac_nhan"].Value = "X";
                        }
                    }
                    else
                    {
                        // Unknown bill: a one-row table with the grid's column names is built so
                        // the scan is still recorded, with so_id 0, weight 0, the current time and
                        // the mark X.
                        bang.P_THEM_COL(ref b_dtdc, new string[] { "stt", "ma_dvi", "so_id", "ngay_ht", "so_hieu", "loai_bp", "ten_kh", "kluong", "tinh", "huyen", "vung_sau", "ghi_chu", "xac_nhan", "bill_dtac", "dchi", "bill_tong", "ma_kh", "ngay_nkho", "gio_nkho" });
                        b_dtdc.Rows.Add(new object[] { });
                        int R2 = gr_lke.Rows.Count;
                        b_dtdc.Rows[0]["so_id"] = "0";
                        // Numbered one past the grid's current row count, e.g. 3 rows give stt 4.
                        b_dtdc.Rows[0]["stt"] = R2 + 1;
                        b_dtdc.Rows[0]["ma_dvi"] = se_nsd.ma_dvi;
                        b_dtdc.Rows[0]["ngay_ht"] = ngay_ht.Text;
                        b_dtdc.Rows[0]["so_hieu"] = b_so_hieu;
                        b_dtdc.Rows[0]["kluong"] = "0";
                        b_dtdc.Rows[0]["ngay_nkho"] = ngay_ht.Text;
                        b_dtdc.Rows[0]["gio_nkho"] = DateTime.Now.ToString("HH:mm");
                        b_dtdc.Rows[0]["xac_nhan"] = "X";
                        b_dtdc.Rows[0]["bill_tong"] = bill_tong.Text;

                        bang.bang_ultra(ref ultraDataSource1, b_dtdc,gr_lke);

                        gr_lke.DataSource = ultraDataSource1;

                    }
                }
                else
                {
                    // Master-bill mode checks the bill against the typed master bill with
                    // CPN_BILL_TONG_KTRA, passing bill, courier and master bill.
                    String bill_tong = this.bill_tong.Text;
                    object[] item_1 = new object[] { b_so_hieu, ma_dtac, bill_tong };
                    try
                    {

                        b_dt_ct = dbsql.Fdt_LKE(item_1, "CPN_BILL_TONG_KTRA");
                        // More than two columns means a full bill row came back; it is stamped
                        // with the date, current time and X, then bound.
                        if(b_dt_ct.Columns.Count > 2)
                        {
                            b_dt_ct.Rows[0]["ngay_nkho"] = ngay_ht.Text;
                            b_dt_ct.Rows[0]["gio_nkho"] = DateTime.Now.ToString("HH:mm");
                            b_dt_ct.Rows[0]["xac_nhan"] = "X";
                            bang.bang_ultra(ref ultraDataSource1, b_dt_ct,gr_lke);

                            gr_lke.DataSource = ultraDataSource1;
                        }
                        else
                        {
                            // A short result carries a code in its first cell: 0 adds a
                            // placeholder row under the typed master bill, anything else is shown
                            // as a message and the scan stops.
                            if(b_dt_ct.Rows[0][0].ToString() == "0")
                            {
                                bang.P_THEM_COL(ref b_dtdc, new string[] { "stt", "ma_dvi", "so_id", "ngay_ht", "so_hieu", "loai_bp", "ten_kh", "kluong", "tinh", "huyen", "vung_sau", "ghi_chu", "xac_nhan", "bill_dtac", "dchi", "bill_tong", "ma_kh", "ngay_nkho", "gio_nkho" });
                                b_dtdc.Rows.Add(new object[] { });
                                int R3 = gr_lke.Rows.Count;
                                b_dtdc.Rows[0]["so_id"] = "0";
                                b_dtdc.Rows[0]["stt"] = R3 + 1;
                                b_dtdc.Rows[0]["ma_dvi"] = se_nsd.ma_dvi;
                                b_dtdc.Rows[0]["ngay_ht"] = ngay_ht.Text;
                                b_dtdc.Rows[0]["so_hieu"] = b_so_hieu;
                                b_dtdc.Rows[0]["kluong"] = "0";
                                b_dtdc.Rows[0]["ngay_nkho"] = ngay_ht.Text;
                                b_dtdc.Rows[0]["gio_nkho"] = DateTime.Now.ToString("HH:mm");
                                b_dtdc.Rows[0]["xac_nhan"] = "X";
                                b_dtdc.Rows[0]["bill_tong"] = bill_tong;

                                bang.bang_ultra(ref ultraDataSource1, b_dtdc,gr_lke);

                                gr_lke.DataSource = ultraDataSource1;
                            }
                            else
                            {
                                MessageBox.Show(b_dt_ct.Rows[0][0].ToString());
                                return;
                            }
                        }
                    }
                    catch(Exception ex)
                    {
                        MessageBox.Show(" " + ex);
                    }
              


                }




            }
        }

        /// <summary>
        /// Pulls focus back to the scan box once after an Enter scan, then clears the flag so the
        /// next Leave goes through.
        /// </summary>
        private void so_hieu_Leave(object sender, EventArgs e)
        {
            if (b_so_hieu_enter == "1")
            {
                so_hieu.Focus();
                b_so_hieu_enter = "0";
            }

        }

        /// <summary>
        /// Runs P_LKE for the current filters; the button is hidden in the designer.
        /// </summary>
        private void btn_ton_Click(object sender, EventArgs e)
        {
            P_LKE();

        }






        private void ten_ctu_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reloads both lists and starts a fresh batch on any date text change.
        /// </summary>
        private void ngay_ht_TextChanged(object sender, EventArgs e)
        {
            P_LKE_XN();
            P_LKE_BILL_TONG_XN();
            P_MOI();
        }

   

        /// <summary>
        /// Enter loads the detail through CHUNG_TU_DEN with an empty key; errors are swallowed.
        /// </summary>
        private void so_id_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {

                    CHUNG_TU_DEN("");

                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// E selects the Excel branch of bd3_doitac; the other two arguments are fixed.
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e)
        {
            bd3_doitac("E", 1, "");
        }
        /// <summary>
        /// Builds the day's check-in report for the chosen courier: table BK holds the rows from
        /// CPN_CTU_NHAPKHO_CT_1 and table CH one header row, and the DataSet goes to the Excel
        /// template exporter for kind E or to a BC_KT report window otherwise.
        /// </summary>
        void bd3_doitac(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            se.se_nsd se_nsd = se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable b_dt = new DataTable();
            DataTable b_dt1 = new DataTable();

            string ma_dtac = this.ma_dtac.SelectedValue.ToString();
            String ngay = chuyen.CNG_CSO(ngay_ht.Text);
            object[] item = new object[] { ma_dtac,ngay};
            try
            {
                string proce = "CPN_CTU_NHAPKHO_CT_1";
                ds1 = dbsql.Fds_LKE(item, proce);
                b_dt = ds1.Tables[0];
                // No rows or a failed query stop here with a message, before anything is exported.
                if (b_dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            // A DataTable can belong to only one DataSet, so the first table of ds1 is copied
            // before being added to ds under the name BK.
            b_dt1 = b_dt.Copy();
            b_dt1.TableName = "BK";
            ds.Tables.Add(b_dt1);

            // Uses the combo's display text, so the header shows the courier name rather than its
            // code.
            string b_ten_dtac = this.ma_dtac.Text;


            DataTable b_dtCH = new DataTable();
            b_dtCH.TableName = "CH";
            b_dtCH.Columns.Add("dtac", typeof(string));
            b_dtCH.Columns.Add("tong", typeof(string));
            b_dtCH.Columns.Add("ngay_ht", typeof(string));
            b_dtCH.Columns.Add("ten_dvi", typeof(string));
            b_dtCH.Columns.Add("ten_bc", typeof(string));
            b_dtCH.Rows.Add(new object[] { });
            b_dtCH.Rows[0][0] = b_ten_dtac;
            // tong is the row count of BK, e.g. 25 bills give 25.
            b_dtCH.Rows[0][1] = b_dt.Rows.Count;
            b_dtCH.Rows[0][2] = ngay_ht.Text;
            b_dtCH.Rows[0][3] = se_nsd.ten_dvi;
            b_dtCH.Rows[0][4] = "BẢN KÊ BƯU TÁ NHẬP KHO";
            ds.Tables.Add(b_dtCH);




            string b_ten_bc = "BTA_NHAPKHO", b_oname = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // Both values default to 0; if the first parse succeeds and the second fails,
                    // b_st1 keeps its parsed value and b_st2 stays 0.
                    float b_st1 = 0, b_st2 = 0;

                    try
                    {
                        b_st1 = float.Parse(se_nsd.ten_db);
                        b_st2 = float.Parse(se_nsd.ten_dbo);

                    }
                    catch
                    {
                    }

                    // The template is BTA_NHAPKHO.xml and output goes under output/; b_oname is
                    // passed by ref for the exporter to set, and any exporter error is shown as a
                    // message.
                    c_excelmau.InputExcel(ds, b_ten_bc + ".xml", @"output/", ref b_oname, se_nsd.ten_sv, b_st1, b_st2);
                }
                catch(Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Any other kind opens BC_KT with BTA_NHAPKHO.rpt and the same DataSet.
                BC_KT f = new BC_KT(ds, b_ten_bc + ".rpt", "");
                f.Show();
            }
        }

        private void ultraLabel6_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Single-bill mode resets the key and clears and hides the master-bill fields but keeps
        /// gr_lke; master-bill mode shows the panel, resets the key and empties gr_lke, so
        /// switching mode drops scanned rows only in that direction.
        /// </summary>
        private void loai_bill_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(loai_bill.SelectedIndex == 0)
            {
                b_so_id_ctu = "0";
                panel1.Visible = false;
                loai_bill.SelectedIndex = 0;
                bill_tong.Text = "";
                khach_hang.Text = "";
                textBox1.Text = "";
                sl_yc.Text = "";
                sl_xn.Text = "";
                textBox2.Text = "";
            }
            else
            {
                
                panel1.Visible = true;

                b_so_id_ctu = "0";
                ultraDataSource1.Rows.Clear();
                gr_lke.DataSource = ultraDataSource1;
            }
           

        }

        /// <summary>
        /// Loads every outstanding bill for the courier via CPN_SO_HIEU_NHAPKHO_ALL; with no rows
        /// the grid is left alone, otherwise gr_lke is bound straight to the returned table.
        /// </summary>
        private void ultraButton1_Click_1(object sender, EventArgs e)
        {
            string ma_dtac = this.ma_dtac.SelectedValue.ToString();
            object[] item_1 = new object[] { ma_dtac};
            DataTable b_dt_ct = dbsql.Fdt_LKE(item_1, "CPN_SO_HIEU_NHAPKHO_ALL");
            if (b_dt_ct.Rows.Count > 0)
            {
                bang.bang_ultra(ref ultraDataSource1, b_dt_ct);

                gr_lke.DataSource = b_dt_ct;
            }
        }

        /// <summary>
        /// Enter looks up the typed master bill, upper-cased, for the current courier and date,
        /// then moves to the scan box.
        /// </summary>
        private void bill_tong_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                String bill_tong = this.bill_tong.Text.ToUpper();
                string ma_dtac = this.ma_dtac.SelectedValue.ToString();
                String ngay = chuyen.CNG_CSO(ngay_ht.Text);
                CHUNG_TU_DEN_BILL_TONG(bill_tong,ma_dtac,ngay);
                so_hieu.Focus();
            }

        }

        /// <summary>
        /// KeyPress marks Enter handled so the text box does not act on the character; each KeyDown
        /// and KeyPress pair below does the same and moves focus along khach_hang, textBox1, sl_yc,
        /// sl_xn, textBox2 and back to so_hieu.
        /// </summary>
        private void bill_tong_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                e.Handled = true;
                so_hieu.Focus();
            }
        }

        private void khach_hang_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                textBox1.Focus();
            }

        }

        private void khach_hang_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                e.Handled = true;
                textBox1.Focus();
            }

        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                sl_yc.Focus();
            }

        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                e.Handled = true;
                sl_yc.Focus();
            }

        }

        private void sl_yc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                sl_xn.Focus();
            }
        }

        private void sl_yc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                e.Handled = true;
                sl_xn.Focus();
            }

        }

        private void sl_xn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                textBox2.Focus();
            }
        }

        private void sl_xn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                e.Handled = true;
                textBox2.Focus();
            }

        }

        private void textBox2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                so_hieu.Focus();
            }

        }

        private void textBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                e.Handled = true;
                so_hieu.Focus();
            }

        }

        /// <summary>
        /// Disposes the components container, which owns the three data sources, then the base
        /// form.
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
        /// Builds the controls and the fixed column layouts: gr_lke has the bill columns whose
        /// names the XML and the placeholder rows use, gr_ctu shows master bill, YC and GB, and
        /// gr_ctu_xn shows the courier name with loai hidden. Event handlers are attached here;
        /// ngay_ht raises only its Leave handler and the Lấy bill tồn button raises
        /// ultraButton1_Click_1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dvi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_kh");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("huyen");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vung_sau");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("xac_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bill_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bill_tong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_nkho");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio_nkho");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dvi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("huyen");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vung_sau");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("xac_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bill_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bill_tong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_nkho");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_nkho");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sluong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("xac_nhan");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("sluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("xac_nhan");
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai");
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai");
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(nhap_kho));
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            this.gr_lke = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.gr_ctu = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.btn_xn = new Infragistics.Win.Misc.UltraButton();
            this.ma_dtac = new System.Windows.Forms.ComboBox();
            this.btn_moi = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.tui_so = new Cthuvien.so();
            this.gr_ctu_xn = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource3 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.btnchon = new Cthuvien.nut();
            this.btn_bo = new Cthuvien.nut();
            this.so_hieu = new System.Windows.Forms.TextBox();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.btn_ton = new Infragistics.Win.Misc.UltraButton();
            this.chk_lactuyen = new System.Windows.Forms.CheckBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.gio = new Cthuvien.nd();
            this.btn_excel = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_bill_tong = new Infragistics.Win.Misc.UltraLabel();
            this.bill_tong = new System.Windows.Forms.TextBox();
            this.loai_bill = new System.Windows.Forms.ComboBox();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.sl_yc = new System.Windows.Forms.TextBox();
            this.lbl_sl_yc = new Infragistics.Win.Misc.UltraLabel();
            this.sl_xn = new System.Windows.Forms.TextBox();
            this.lbl_sl_xn = new Infragistics.Win.Misc.UltraLabel();
            this.khach_hang = new System.Windows.Forms.TextBox();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.ngay_ht = new Cthuvien.ngay();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tui_so)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu_xn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gr_lke
            // 
            this.gr_lke.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.gr_lke.DataSource = this.ultraDataSource1;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_lke.DisplayLayout.Appearance = appearance1;
            appearance2.TextHAlignAsString = "Center";
            ultraGridColumn1.CellAppearance = appearance2;
            appearance3.TextHAlignAsString = "Center";
            ultraGridColumn1.Header.Appearance = appearance3;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn1.Width = 40;
            ultraGridColumn2.Header.Caption = "Đơn vị";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn2.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn3.Header.VisiblePosition = 14;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn4.Header.Caption = "Ngày nhận";
            ultraGridColumn4.Header.VisiblePosition = 2;
            ultraGridColumn4.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn4.Width = 75;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance4.TextHAlignAsString = "Center";
            ultraGridColumn5.CellAppearance = appearance4;
            appearance5.TextHAlignAsString = "Center";
            ultraGridColumn5.Header.Appearance = appearance5;
            ultraGridColumn5.Header.Caption = "Số bill";
            ultraGridColumn5.Header.VisiblePosition = 3;
            ultraGridColumn5.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn5.Width = 90;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance6.TextHAlignAsString = "Center";
            ultraGridColumn6.CellAppearance = appearance6;
            appearance7.TextHAlignAsString = "Center";
            ultraGridColumn6.Header.Appearance = appearance7;
            ultraGridColumn6.Header.Caption = "Loại bp";
            ultraGridColumn6.Header.VisiblePosition = 4;
            ultraGridColumn6.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn6.Width = 70;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance8.TextHAlignAsString = "Left";
            ultraGridColumn7.CellAppearance = appearance8;
            ultraGridColumn7.Header.Caption = "Tên khách hàng";
            ultraGridColumn7.Header.VisiblePosition = 5;
            ultraGridColumn7.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn7.Width = 150;
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance9.TextHAlignAsString = "Center";
            ultraGridColumn8.Header.Appearance = appearance9;
            ultraGridColumn8.Header.Caption = "K.lượng";
            ultraGridColumn8.Header.VisiblePosition = 6;
            ultraGridColumn8.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn8.Width = 60;
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance10.TextHAlignAsString = "Center";
            ultraGridColumn9.Header.Appearance = appearance10;
            ultraGridColumn9.Header.Caption = "Đến";
            ultraGridColumn9.Header.VisiblePosition = 7;
            ultraGridColumn9.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn9.Width = 80;
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance11.TextHAlignAsString = "Center";
            ultraGridColumn10.Header.Appearance = appearance11;
            ultraGridColumn10.Header.Caption = "H/X";
            ultraGridColumn10.Header.VisiblePosition = 8;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn10.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn10.Width = 50;
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance12.TextHAlignAsString = "Center";
            ultraGridColumn11.Header.Appearance = appearance12;
            ultraGridColumn11.Header.Caption = "Dịch vụ";
            ultraGridColumn11.Header.VisiblePosition = 9;
            ultraGridColumn11.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn11.Width = 80;
            ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance13.TextHAlignAsString = "Center";
            ultraGridColumn12.Header.Appearance = appearance13;
            ultraGridColumn12.Header.Caption = "Ghi chú";
            ultraGridColumn12.Header.VisiblePosition = 10;
            ultraGridColumn12.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn12.Width = 200;
            ultraGridColumn13.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn13.DefaultCellValue = "False";
            ultraGridColumn13.Header.Caption = "Chọn";
            ultraGridColumn13.Header.CheckBoxAlignment = Infragistics.Win.UltraWinGrid.HeaderCheckBoxAlignment.Center;
            ultraGridColumn13.Header.CheckBoxSynchronization = Infragistics.Win.UltraWinGrid.HeaderCheckBoxSynchronization.None;
            ultraGridColumn13.Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.Always;
            ultraGridColumn13.Header.VisiblePosition = 13;
            ultraGridColumn13.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn13.Width = 47;
            ultraGridColumn14.Header.VisiblePosition = 15;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn15.Header.VisiblePosition = 16;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn16.Header.VisiblePosition = 17;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn17.Header.VisiblePosition = 18;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn18.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn18.Header.Caption = "Ngày nhập kho";
            ultraGridColumn18.Header.VisiblePosition = 11;
            ultraGridColumn19.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn19.Header.Caption = "Giờ nhập";
            ultraGridColumn19.Header.VisiblePosition = 12;
            ultraGridColumn20.Header.VisiblePosition = 19;
            ultraGridColumn20.Hidden = true;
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
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20});
            this.gr_lke.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gr_lke.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_lke.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.gr_lke.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.gr_lke.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_lke.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.gr_lke.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_lke.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_lke.DisplayLayout.Override.CellAppearance = appearance20;
            this.gr_lke.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_lke.DisplayLayout.Override.CellPadding = 0;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            appearance22.TextHAlignAsString = "Left";
            this.gr_lke.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.gr_lke.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_lke.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            this.gr_lke.DisplayLayout.Override.RowAppearance = appearance23;
            this.gr_lke.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_lke.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            this.gr_lke.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_lke.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_lke.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gr_lke.Location = new System.Drawing.Point(3, 76);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.RowUpdateCancelAction = Infragistics.Win.UltraWinGrid.RowUpdateCancelAction.RetainDataAndActivation;
            this.gr_lke.Size = new System.Drawing.Size(1109, 512);
            this.gr_lke.TabIndex = 6;
            this.gr_lke.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_lke_ClickCell);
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
            ultraDataColumn13,
            ultraDataColumn14,
            ultraDataColumn15,
            ultraDataColumn16,
            ultraDataColumn17,
            ultraDataColumn18,
            ultraDataColumn19,
            ultraDataColumn20});
            // 
            // gr_ctu
            // 
            this.gr_ctu.DataSource = this.ultraDataSource2;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_ctu.DisplayLayout.Appearance = appearance25;
            ultraGridColumn21.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn21.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance26.TextHAlignAsString = "Center";
            ultraGridColumn21.Header.Appearance = appearance26;
            ultraGridColumn21.Header.Caption = "Bill tổng";
            ultraGridColumn21.Header.VisiblePosition = 0;
            ultraGridColumn21.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn21.Width = 104;
            ultraGridColumn22.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn22.Header.Caption = "YC";
            ultraGridColumn22.Header.VisiblePosition = 1;
            ultraGridColumn22.Width = 50;
            ultraGridColumn23.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn23.Header.Caption = "GB";
            ultraGridColumn23.Header.VisiblePosition = 2;
            ultraGridColumn23.Width = 50;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23});
            this.gr_ctu.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.gr_ctu.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_ctu.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance27.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance27.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance27.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu.DisplayLayout.GroupByBox.Appearance = appearance27;
            appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu.DisplayLayout.GroupByBox.BandLabelAppearance = appearance28;
            this.gr_ctu.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance29.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance29.BackColor2 = System.Drawing.SystemColors.Control;
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance29.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu.DisplayLayout.GroupByBox.PromptAppearance = appearance29;
            this.gr_ctu.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_ctu.DisplayLayout.MaxRowScrollRegions = 1;
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            appearance30.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_ctu.DisplayLayout.Override.ActiveCellAppearance = appearance30;
            appearance31.BackColor = System.Drawing.SystemColors.Highlight;
            appearance31.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_ctu.DisplayLayout.Override.ActiveRowAppearance = appearance31;
            this.gr_ctu.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_ctu.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_ctu.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            this.gr_ctu.DisplayLayout.Override.CardAreaAppearance = appearance32;
            appearance33.BorderColor = System.Drawing.Color.Silver;
            appearance33.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_ctu.DisplayLayout.Override.CellAppearance = appearance33;
            this.gr_ctu.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_ctu.DisplayLayout.Override.CellPadding = 0;
            appearance34.BackColor = System.Drawing.SystemColors.Control;
            appearance34.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance34.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance34.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu.DisplayLayout.Override.GroupByRowAppearance = appearance34;
            appearance35.TextHAlignAsString = "Left";
            this.gr_ctu.DisplayLayout.Override.HeaderAppearance = appearance35;
            this.gr_ctu.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_ctu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance36.BackColor = System.Drawing.SystemColors.Window;
            appearance36.BorderColor = System.Drawing.Color.Silver;
            this.gr_ctu.DisplayLayout.Override.RowAppearance = appearance36;
            this.gr_ctu.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_ctu.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_ctu.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance37.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_ctu.DisplayLayout.Override.TemplateAddRowAppearance = appearance37;
            this.gr_ctu.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_ctu.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_ctu.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gr_ctu.Font = new System.Drawing.Font("Times New Roman", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gr_ctu.Location = new System.Drawing.Point(1117, 342);
            this.gr_ctu.Name = "gr_ctu";
            this.gr_ctu.Size = new System.Drawing.Size(207, 245);
            this.gr_ctu.TabIndex = 132;
            this.gr_ctu.Text = "gr_bp";
            this.gr_ctu.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_ctu_ClickCell);
            // 
            // ultraDataSource2
            // 
            this.ultraDataSource2.Band.Columns.AddRange(new object[] {
            ultraDataColumn21,
            ultraDataColumn22,
            ultraDataColumn23});
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(43, 7);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(55, 25);
            this.ultraLabel1.TabIndex = 138;
            this.ultraLabel1.Text = "Ngày đến";
            // 
            // btn_xn
            // 
            this.btn_xn.Location = new System.Drawing.Point(311, 623);
            this.btn_xn.Name = "btn_xn";
            this.btn_xn.Size = new System.Drawing.Size(92, 25);
            this.btn_xn.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            this.btn_xn.TabIndex = 7;
            this.btn_xn.Text = "Xác nhận";
            this.btn_xn.Click += new System.EventHandler(this.btn_xn_Click);
            // 
            // ma_dtac
            // 
            this.ma_dtac.DisplayMember = "ten";
            this.ma_dtac.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ma_dtac.FormattingEnabled = true;
            this.ma_dtac.Location = new System.Drawing.Point(351, 3);
            this.ma_dtac.Name = "ma_dtac";
            this.ma_dtac.Size = new System.Drawing.Size(115, 23);
            this.ma_dtac.TabIndex = 2;
            this.ma_dtac.ValueMember = "ma";
            this.ma_dtac.SelectedIndexChanged += new System.EventHandler(this.ma_dtac_SelectedIndexChanged);
            // 
            // btn_moi
            // 
            this.btn_moi.Location = new System.Drawing.Point(408, 623);
            this.btn_moi.Name = "btn_moi";
            this.btn_moi.Size = new System.Drawing.Size(58, 25);
            this.btn_moi.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            this.btn_moi.TabIndex = 8;
            this.btn_moi.Text = "Mới";
            this.btn_moi.Click += new System.EventHandler(this.btn_moi_Click);
            // 
            // ultraButton3
            // 
            this.ultraButton3.Location = new System.Drawing.Point(557, 623);
            this.ultraButton3.Name = "ultraButton3";
            this.ultraButton3.Size = new System.Drawing.Size(137, 25);
            this.ultraButton3.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            this.ultraButton3.TabIndex = 9;
            this.ultraButton3.Text = "Xóa toàn bộ chứng từ";
            this.ultraButton3.Click += new System.EventHandler(this.ultraButton3_Click);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(755, 627);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(78, 25);
            this.ultraLabel5.TabIndex = 161;
            this.ultraLabel5.Text = "Chuyến thư";
            this.ultraLabel5.Visible = false;
            // 
            // tui_so
            // 
            appearance38.TextHAlignAsString = "Right";
            this.tui_so.Appearance = appearance38;
            this.tui_so.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tui_so.gchu = "";
            this.tui_so.Location = new System.Drawing.Point(839, 623);
            this.tui_so.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.tui_so.Name = "tui_so";
            this.tui_so.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tui_so.PromptChar = ' ';
            this.tui_so.Size = new System.Drawing.Size(77, 29);
            this.tui_so.so_nguyen = 13;
            this.tui_so.TabIndex = 3;
            this.tui_so.Visible = false;
            // 
            // gr_ctu_xn
            // 
            this.gr_ctu_xn.DataSource = this.ultraDataSource3;
            appearance39.BackColor = System.Drawing.SystemColors.Window;
            appearance39.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_ctu_xn.DisplayLayout.Appearance = appearance39;
            ultraGridColumn24.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn24.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance40.TextHAlignAsString = "Center";
            ultraGridColumn24.Header.Appearance = appearance40;
            ultraGridColumn24.Header.Caption = "Bưu tá";
            ultraGridColumn24.Header.VisiblePosition = 0;
            ultraGridColumn24.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn24.Width = 201;
            ultraGridColumn25.Header.VisiblePosition = 1;
            ultraGridColumn25.Hidden = true;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn24,
            ultraGridColumn25});
            this.gr_ctu_xn.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.gr_ctu_xn.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_ctu_xn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu_xn.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance41.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance41.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance41.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.Appearance = appearance41;
            appearance42.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance42;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance43.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance43.BackColor2 = System.Drawing.SystemColors.Control;
            appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance43.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.PromptAppearance = appearance43;
            this.gr_ctu_xn.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_ctu_xn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance44.BackColor = System.Drawing.SystemColors.Window;
            appearance44.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_ctu_xn.DisplayLayout.Override.ActiveCellAppearance = appearance44;
            appearance45.BackColor = System.Drawing.SystemColors.Highlight;
            appearance45.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_ctu_xn.DisplayLayout.Override.ActiveRowAppearance = appearance45;
            this.gr_ctu_xn.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_ctu_xn.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_ctu_xn.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance46.BackColor = System.Drawing.SystemColors.Window;
            this.gr_ctu_xn.DisplayLayout.Override.CardAreaAppearance = appearance46;
            appearance47.BorderColor = System.Drawing.Color.Silver;
            appearance47.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_ctu_xn.DisplayLayout.Override.CellAppearance = appearance47;
            this.gr_ctu_xn.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_ctu_xn.DisplayLayout.Override.CellPadding = 0;
            appearance48.BackColor = System.Drawing.SystemColors.Control;
            appearance48.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance48.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance48.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance48.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu_xn.DisplayLayout.Override.GroupByRowAppearance = appearance48;
            appearance49.TextHAlignAsString = "Left";
            this.gr_ctu_xn.DisplayLayout.Override.HeaderAppearance = appearance49;
            this.gr_ctu_xn.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_ctu_xn.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance50.BackColor = System.Drawing.SystemColors.Window;
            appearance50.BorderColor = System.Drawing.Color.Silver;
            this.gr_ctu_xn.DisplayLayout.Override.RowAppearance = appearance50;
            this.gr_ctu_xn.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_ctu_xn.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu_xn.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_ctu_xn.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance51.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_ctu_xn.DisplayLayout.Override.TemplateAddRowAppearance = appearance51;
            this.gr_ctu_xn.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_ctu_xn.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_ctu_xn.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gr_ctu_xn.Font = new System.Drawing.Font("Times New Roman", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gr_ctu_xn.Location = new System.Drawing.Point(1117, 75);
            this.gr_ctu_xn.Name = "gr_ctu_xn";
            this.gr_ctu_xn.Size = new System.Drawing.Size(207, 261);
            this.gr_ctu_xn.TabIndex = 12;
            this.gr_ctu_xn.Text = "gr_bp";
            this.gr_ctu_xn.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_ctu_xn_ClickCell);
            // 
            // ultraDataSource3
            // 
            this.ultraDataSource3.Band.Columns.AddRange(new object[] {
            ultraDataColumn24,
            ultraDataColumn25});
            // 
            // btnchon
            // 
            appearance52.Image = resources.GetObject("appearance24.Image");
            this.btnchon.Appearance = appearance52;
            this.btnchon.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.btnchon.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance53.Image = resources.GetObject("appearance25.Image");
            this.btnchon.HotTrackAppearance = appearance53;
            this.btnchon.ImageSize = new System.Drawing.Size(14, 12);
            this.btnchon.Location = new System.Drawing.Point(1072, 591);
            this.btnchon.Margin = new System.Windows.Forms.Padding(0);
            this.btnchon.Name = "btnchon";
            this.btnchon.ShowOutline = false;
            this.btnchon.Size = new System.Drawing.Size(20, 25);
            this.btnchon.TabIndex = 10;
            this.btnchon.Click += new System.EventHandler(this.btnchon_Click);
            // 
            // btn_bo
            // 
            appearance54.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance54.Image = resources.GetObject("appearance73.Image");
            this.btn_bo.Appearance = appearance54;
            this.btn_bo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.btn_bo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance55.Image = resources.GetObject("appearance74.Image");
            this.btn_bo.HotTrackAppearance = appearance55;
            this.btn_bo.ImageSize = new System.Drawing.Size(14, 12);
            this.btn_bo.Location = new System.Drawing.Point(1092, 591);
            this.btn_bo.Margin = new System.Windows.Forms.Padding(0);
            this.btn_bo.Name = "btn_bo";
            this.btn_bo.ShowOutline = false;
            this.btn_bo.Size = new System.Drawing.Size(20, 25);
            this.btn_bo.TabIndex = 11;
            this.btn_bo.Click += new System.EventHandler(this.btn_bo_Click);
            // 
            // so_hieu
            // 
            this.so_hieu.Location = new System.Drawing.Point(541, 50);
            this.so_hieu.Name = "so_hieu";
            this.so_hieu.Size = new System.Drawing.Size(115, 23);
            this.so_hieu.TabIndex = 5;
            this.so_hieu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.so_hieu_KeyDown);
            this.so_hieu.Leave += new System.EventHandler(this.so_hieu_Leave);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(298, 7);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(59, 25);
            this.ultraLabel3.TabIndex = 189;
            this.ultraLabel3.Text = "Bưu tá";
            // 
            // btn_ton
            // 
            this.btn_ton.Location = new System.Drawing.Point(96, 608);
            this.btn_ton.Name = "btn_ton";
            this.btn_ton.Size = new System.Drawing.Size(117, 25);
            this.btn_ton.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            this.btn_ton.TabIndex = 191;
            this.btn_ton.Text = "Lấy bill tồn";
            this.btn_ton.Visible = false;
            this.btn_ton.Click += new System.EventHandler(this.btn_ton_Click);
            // 
            // chk_lactuyen
            // 
            this.chk_lactuyen.AutoSize = true;
            this.chk_lactuyen.Location = new System.Drawing.Point(219, 612);
            this.chk_lactuyen.Name = "chk_lactuyen";
            this.chk_lactuyen.Size = new System.Drawing.Size(109, 20);
            this.chk_lactuyen.TabIndex = 192;
            this.chk_lactuyen.Text = "Tìm lạc tuyến";
            this.chk_lactuyen.UseVisualStyleBackColor = true;
            this.chk_lactuyen.Visible = false;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(187, 7);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(59, 25);
            this.ultraLabel2.TabIndex = 193;
            this.ultraLabel2.Text = "Giờ";
            // 
            // gio
            // 
            this.gio.f_sht_tkhao = "";
            this.gio.f_tkhao = "";
            this.gio.ktc = "C";
            this.gio.Location = new System.Drawing.Point(219, 4);
            this.gio.Name = "gio";
            this.gio.Size = new System.Drawing.Size(73, 24);
            this.gio.TabIndex = 194;
            // 
            // btn_excel
            // 
            this.btn_excel.Location = new System.Drawing.Point(472, 623);
            this.btn_excel.Name = "btn_excel";
            this.btn_excel.Size = new System.Drawing.Size(79, 25);
            this.btn_excel.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            this.btn_excel.TabIndex = 198;
            this.btn_excel.Text = "Excel";
            this.btn_excel.Click += new System.EventHandler(this.btn_excel_Click);
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(3, 54);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(116, 25);
            this.ultraLabel4.TabIndex = 199;
            this.ultraLabel4.Text = "Danh sách chi tiết bill";
            // 
            // lbl_bill_tong
            // 
            this.lbl_bill_tong.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_bill_tong.Location = new System.Drawing.Point(26, 7);
            this.lbl_bill_tong.Name = "lbl_bill_tong";
            this.lbl_bill_tong.Size = new System.Drawing.Size(59, 25);
            this.lbl_bill_tong.TabIndex = 201;
            this.lbl_bill_tong.Text = "Bill tổng";
            // 
            // bill_tong
            // 
            this.bill_tong.Location = new System.Drawing.Point(84, 6);
            this.bill_tong.Name = "bill_tong";
            this.bill_tong.Size = new System.Drawing.Size(115, 23);
            this.bill_tong.TabIndex = 200;
            this.bill_tong.KeyDown += new System.Windows.Forms.KeyEventHandler(this.bill_tong_KeyDown);
            this.bill_tong.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.bill_tong_KeyPress);
            // 
            // loai_bill
            // 
            this.loai_bill.DisplayMember = "ten";
            this.loai_bill.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.loai_bill.FormattingEnabled = true;
            this.loai_bill.Location = new System.Drawing.Point(541, 4);
            this.loai_bill.Name = "loai_bill";
            this.loai_bill.Size = new System.Drawing.Size(115, 23);
            this.loai_bill.TabIndex = 202;
            this.loai_bill.ValueMember = "ma";
            this.loai_bill.SelectedIndexChanged += new System.EventHandler(this.loai_bill_SelectedIndexChanged);
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel9.Location = new System.Drawing.Point(488, 2);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(47, 25);
            this.ultraLabel9.TabIndex = 203;
            this.ultraLabel9.Text = "Loại";
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel10.Location = new System.Drawing.Point(488, 52);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(59, 25);
            this.ultraLabel10.TabIndex = 190;
            this.ultraLabel10.Text = "Số bill";
            // 
            // sl_yc
            // 
            this.sl_yc.Location = new System.Drawing.Point(84, 46);
            this.sl_yc.Name = "sl_yc";
            this.sl_yc.Size = new System.Drawing.Size(115, 23);
            this.sl_yc.TabIndex = 204;
            this.sl_yc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sl_yc_KeyDown);
            this.sl_yc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sl_yc_KeyPress);
            // 
            // lbl_sl_yc
            // 
            this.lbl_sl_yc.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_sl_yc.Location = new System.Drawing.Point(11, 46);
            this.lbl_sl_yc.Name = "lbl_sl_yc";
            this.lbl_sl_yc.Size = new System.Drawing.Size(74, 25);
            this.lbl_sl_yc.TabIndex = 205;
            this.lbl_sl_yc.Text = "Số lượng YC";
            // 
            // sl_xn
            // 
            this.sl_xn.Location = new System.Drawing.Point(284, 44);
            this.sl_xn.Name = "sl_xn";
            this.sl_xn.Size = new System.Drawing.Size(89, 23);
            this.sl_xn.TabIndex = 206;
            this.sl_xn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sl_xn_KeyDown);
            this.sl_xn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sl_xn_KeyPress);
            // 
            // lbl_sl_xn
            // 
            this.lbl_sl_xn.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_sl_xn.Location = new System.Drawing.Point(213, 46);
            this.lbl_sl_xn.Name = "lbl_sl_xn";
            this.lbl_sl_xn.Size = new System.Drawing.Size(74, 25);
            this.lbl_sl_xn.TabIndex = 207;
            this.lbl_sl_xn.Text = "Số lượng XN";
            // 
            // khach_hang
            // 
            this.khach_hang.Location = new System.Drawing.Point(282, 4);
            this.khach_hang.Name = "khach_hang";
            this.khach_hang.Size = new System.Drawing.Size(89, 23);
            this.khach_hang.TabIndex = 208;
            this.khach_hang.KeyDown += new System.Windows.Forms.KeyEventHandler(this.khach_hang_KeyDown);
            this.khach_hang.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.khach_hang_KeyPress);
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel6.Location = new System.Drawing.Point(213, 8);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(74, 25);
            this.ultraLabel6.TabIndex = 209;
            this.ultraLabel6.Text = "Khách hàng";
            this.ultraLabel6.Click += new System.EventHandler(this.ultraLabel6_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(458, 5);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(211, 23);
            this.textBox1.TabIndex = 210;
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel7.Location = new System.Drawing.Point(377, 8);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(89, 25);
            this.ultraLabel7.TabIndex = 211;
            this.ultraLabel7.Text = "Địa chỉ chi tiết";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(459, 44);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(211, 23);
            this.textBox2.TabIndex = 212;
            this.textBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox2_KeyDown);
            this.textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox2_KeyPress);
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel8.Location = new System.Drawing.Point(377, 50);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(89, 25);
            this.ultraLabel8.TabIndex = 213;
            this.ultraLabel8.Text = "Địa chỉ lấy hàng";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.sl_xn);
            this.panel1.Controls.Add(this.bill_tong);
            this.panel1.Controls.Add(this.textBox2);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.lbl_bill_tong);
            this.panel1.Controls.Add(this.ultraLabel8);
            this.panel1.Controls.Add(this.sl_yc);
            this.panel1.Controls.Add(this.ultraLabel7);
            this.panel1.Controls.Add(this.lbl_sl_yc);
            this.panel1.Controls.Add(this.khach_hang);
            this.panel1.Controls.Add(this.lbl_sl_xn);
            this.panel1.Controls.Add(this.ultraLabel6);
            this.panel1.Location = new System.Drawing.Point(671, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(671, 68);
            this.panel1.TabIndex = 214;
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(311, 44);
            this.ultraButton1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(93, 28);
            this.ultraButton1.TabIndex = 215;
            this.ultraButton1.Text = "Lấy bill tồn";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click_1);
            // 
            // ngay_ht
            // 
            appearance56.TextHAlignAsString = "Center";
            this.ngay_ht.Appearance = appearance56;
            this.ngay_ht.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngay_ht.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Date;
            this.ngay_ht.f_sht_tkhao = "";
            this.ngay_ht.f_tkhao = "";
            this.ngay_ht.InputMask = "{LOC}dd/mm/yyyy";
            this.ngay_ht.kieu_date = false;
            this.ngay_ht.ktra = false;
            this.ngay_ht.Location = new System.Drawing.Point(96, 4);
            this.ngay_ht.Margin = new System.Windows.Forms.Padding(4);
            this.ngay_ht.Name = "ngay_ht";
            this.ngay_ht.PromptChar = ' ';
            this.ngay_ht.Size = new System.Drawing.Size(84, 23);
            this.ngay_ht.TabIndex = 425;
            this.ngay_ht.ten = "";
            this.ngay_ht.Text = "13/08/2021";
            this.ngay_ht.Leave += new System.EventHandler(this.ngay_ht_Leave);
            // 
            // nhap_kho
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1397, 672);
            this.Controls.Add(this.ngay_ht);
            this.Controls.Add(this.ultraButton1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ultraLabel9);
            this.Controls.Add(this.loai_bill);
            this.Controls.Add(this.gr_lke);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.btn_excel);
            this.Controls.Add(this.ma_dtac);
            this.Controls.Add(this.so_hieu);
            this.Controls.Add(this.gio);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.chk_lactuyen);
            this.Controls.Add(this.btn_ton);
            this.Controls.Add(this.ultraLabel10);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.btn_bo);
            this.Controls.Add(this.btnchon);
            this.Controls.Add(this.gr_ctu_xn);
            this.Controls.Add(this.tui_so);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.ultraButton3);
            this.Controls.Add(this.btn_moi);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.gr_ctu);
            this.Controls.Add(this.btn_xn);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "nhap_kho";
            this.Text = "Bưu tá nhập kho";
            this.Load += new System.EventHandler(this.nhan_bke_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tui_so)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu_xn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
