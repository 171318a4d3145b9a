/*
 * A Windows form for maintaining zone records, each filtered by the selected product and
 * rate-table values. The left-hand fields and a small grid of dated surcharge periods are saved or
 * deleted through stored procedures, and the right-hand list is reloaded afterwards. Clicking a
 * row in the list copies its fields back into the editors and loads that zone's surcharge periods.
 * Load decides which optional selectors are shown, based on lookup results and configuration
 * flags. A separate handler replaces all zones for the current selections with rows read from an
 * Excel sheet.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using System.Data.OleDb;

namespace QuameFen.Forms.Ma
{
    public class cpn_ma_vung : fnhap
    {
        
        private Button btnNhap;
        private Button btnXoa;
        private TextBox ten;
        private Label label1;
        private Label label2;
        /// <summary>
        /// List of saved zones; it is bound to ultraDataSource1 and refilled by P_LKE.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_lke;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Label label4;
        private Label label3;
        private TextBox ma;
        private TextBox tu_den;
        private DR_nhapE ma_sp;
        private Label lbl_bp;
        private Button button1;
        private DR_nhapE ma_bcuoc;
        private Label label19;
        private Label label5;
        /// <summary>
        /// Numeric editor whose input mask allows 13 integer digits and 4 decimals; it is read only
        /// when the phu_phi flag is "C".
        /// </summary>
        private so phu_phi;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
        /// <summary>
        /// Editable surcharge-period grid bound to ultraDataSource2, whose columns are typed
        /// DateTime, DateTime and double.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_pp;
        private System.ComponentModel.IContainer components = null;

        public cpn_ma_vung()
        {
            InitializeComponent();
        }

        private void cpn_ma_vung_Load(object sender, EventArgs e)
        {
            // Load runs once, after InitializeComponent has left the product selector, the
            // rate-table selector and the surcharge editor hidden.
            DataTable dt_kq = dbsql.Fdt_LKE("BP_KIEU_QL_XEM");
            try
            {
                // If the lookup or any later query throws, the empty catch below swallows it, and
                // every optional control not yet made visible stays hidden.
                int vitri = bang.Fi_TIM_ROW(dt_kq, "NV", "vung_sp");
                if (dt_kq.Rows[vitri]["KIEU"].ToString() == "C")
                {
                    lbl_bp.Visible = true;
                    ma_sp.Visible = true;
                    DataTable dt_sp = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
                    ma_sp.DataSource = dt_sp;
                    ma_sp.SelectedIndex = 0;
                }
                if (lenh.FQL_KTRA("vung_bcuoc") == "C")
                {
                    label19.Visible = true;
                    ma_bcuoc.Visible = true;
                    DataTable dt_tin = dbsql.Fdt_LKE("CPN_MA_LOAI_BCUOC");
                    ma_bcuoc.DisplayMember = "ten"; ma_bcuoc.ValueMember = "ma"; ma_bcuoc.DataSource = dt_tin;
                }
                if (lenh.FQL_KTRA("phu_phi") == "C")
                {
                    label5.Visible = true;
                    phu_phi.Visible = true;
                }
            }
            catch { }
            // This runs whether or not the try block failed, so a new entry always starts with
            // code "0", the same value P_MOI uses.
            ma.Text = "0";
        }

        private void btnNhap_Click(object sender, EventArgs e)
        {
            // The checks run in order and stop at the first empty field, focusing it so the user
            // can fill it in.
            if (ma.Text == "")
            {
                MessageBox.Show("loi:Hãy nhập mã:loi");
                ma.Focus();
            }
            else if (ten.Text == "")
            {
                MessageBox.Show("loi:Hãy nhập tên:loi");
                ten.Focus();
            }
            else if (tu_den.Text == "")
            {
                MessageBox.Show("loi:Nhập tuyến đường thư thuộc vùng:loi");
                tu_den.Focus();
            }
            else
            {
                try
                {
                    DataTable dt = new DataTable();
                    // If reading a selector's Value throws, "K" is sent in its place; delete and
                    // P_LKE use the same fallback.
                    string values_sp = "K";
                    try { values_sp = ma_sp.Value.ToString(); }
                    catch { }
                    string values_bcuoc = "K";
                    try { values_bcuoc = ma_bcuoc.Value.ToString(); }
                    catch { }
                    double phuphi = 0;
                    // When the flag is not "C", the single surcharge is sent as 0 even if the
                    // editor holds a value.
                    if (lenh.FQL_KTRA("phu_phi") == "C")
                    {
                        phuphi = chuyen.OBJ_N(phu_phi.Value);
                    }
                    DataTable dt_kl = grid2.Fdt_GRID_BANG(gr_pp);
                    DataTable dt_kl_am = new DataTable(); dt_kl_am.Columns.Add("ngay_d"); dt_kl_am.Columns.Add("ngay_c"); dt_kl_am.Columns.Add("phu_phi");
                    // Each grid row is copied with its dates reformatted as text, so 2024-03-15
                    // becomes "20240315".
                    for (int j = 0; j < dt_kl.Rows.Count; j++)
                    {
                        try
                        {
                            dt_kl_am.Rows.Add(); dt_kl_am.Rows[j]["ngay_d"] = DateTime.Parse(dt_kl.Rows[j]["ngay_d"].ToString()).ToString("yyyMMdd");
                            dt_kl_am.Rows[j]["phu_phi"] = dt_kl.Rows[j]["phu_phi"]; dt_kl_am.Rows[j]["ngay_c"] = DateTime.Parse(dt_kl.Rows[j]["ngay_c"].ToString()).ToString("yyyMMdd");
                        }
                        catch (Exception e3)
                        {
                            // A single unparsable date aborts the whole save before anything is
                            // sent to the database.
                            MessageBox.Show("loi:Ngày phụ phí không hợp lệ " + e3.Message + ":loi");
                            return;
                        }
                    }
                    dt_kl_am.TableName = "pphi"; bang.P_BO_HANG(ref dt_kl_am, "phu_phi", "");
                    string dt_xml = bang.bang_xml(dt_kl_am);
                    // The layout is the same as in the delete call: action code, zone code,
                    // product, name, route, rate table, surcharge, then the XML of the periods.
                    // "N" marks this as a save.
                    object[] v = { "N", ma.Text, values_sp, ten.Text, tu_den.Text, values_bcuoc, phuphi, dt_xml };
                    dt = dbsql.Fdt_LKE(v, "BP_MA_VUNG_NH_1");
                    // Only a first cell of "1" counts as success; any other result leaves the form
                    // unchanged and shows no message.
                    if (dt.Rows[0][0].ToString() == "1")
                    {
                        P_LKE();
                        // After the reload, the saved row is selected again by matching its code.
                        gr_lke.ActiveRow = grid2.Fgr_TIM_ROW_MA(gr_lke, ma.Text);
                        button1.Focus();
                    }
          
                }
                catch (Exception e2)
                {
                    form.P_LOI(this, e2.Message);
                }
            }
        }

        /// <summary>
        /// Prepares a grid for typing. If the period source is empty, it adds one blank row so an
        /// edit target exists, then makes every band-0 column editable and enters edit mode.
        /// </summary>
        private void gr_nh(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            if (ultraDataSource2.Rows.Count == 0)
            {
                ultraDataSource2.Rows.Add();
                gr.DataSource = ultraDataSource2;
            }
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }
            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
        }

        private void btnXoa_Click(object sender, EventArgs e)
        {
            try
            {
                Infragistics.Win.UltraWinGrid.UltraGridRow act_row = gr_lke.ActiveRow;
                if (act_row == null) return; // tránh delete trống
                // The row just above the deleted one is remembered for reselection; for example,
                // deleting index 3 selects index 2 after the reload. Deleting index 0 gives -1,
                // which falls through to P_MOI.
                int dong = gr_lke.ActiveRow.Index - 1;
                DataTable dt = new DataTable();
                string values_sp = "K";
                try { values_sp = ma_sp.Value.ToString(); }
                catch { }
                string values_bcuoc = "K";
                try { values_bcuoc = ma_bcuoc.Value.ToString(); }
                catch { }
                DataTable dt_kl = grid2.Fdt_GRID_BANG(gr_pp);
                dt_kl.TableName = "pphi"; bang.P_BO_HANG(ref dt_kl, "phu_phi", "");
                string dt_xml = bang.bang_xml(dt_kl);
                // The delete call sends "X" with the current zone code, a blank name and route,
                // and a zero surcharge.
                object[] v = { "X", ma.Text, values_sp, "", "", values_bcuoc, 0, dt_xml }; dt = dbsql.Fdt_LKE(v, "BP_MA_VUNG_NH");
                if (dt.Rows[0][0].ToString() == "1")
                {
                    P_LKE();
                    if (dong >= 0 && dong < gr_lke.Rows.Count) gr_lke.ActiveRow = gr_lke.Rows[dong];
                    else form.P_MOI(this, "ma");
                    ma.Focus();
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// Reloads the zone list for the current product and rate-table selections. Save, delete
        /// and both selectors' ValueChanged handlers call it.
        /// </summary>
        private void P_LKE()
        {
            string values_sp = "K";
            string values_bcuoc = "K";
            try { values_sp = ma_sp.Value.ToString(); }
            catch { }
            try { values_bcuoc = ma_bcuoc.Value.ToString(); }
            catch { }
            DataTable dt;
            object[] v = { values_sp, values_bcuoc }; dt = dbsql.Fdt_LKE(v, "BP_MA_VUNG_XEM_1");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
        }

        /// <summary>
        /// Copies the active list row's ma, ten, tu_den and phu_phi into the matching editors, then
        /// loads that zone's surcharge periods.
        /// </summary>
        private void CHUYEN_HANG()
        {
            try
            {
                DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
                int row2 = gr_lke.ActiveRow.Index;
                DataRow r2 = dt.Rows[row2];
                form.P_ROW_TEXT(this, r2, "ma,ten,tu_den,phu_phi");
                // Unlike the other methods, these reads have no "K" fallback. If one throws, the
                // catch skips the period reload and the grid keeps its previous rows.
                string values_bcuoc = ma_bcuoc.Value.ToString();
                string values_sp = ma_sp.Value.ToString();
                // This reads the code that P_ROW_TEXT just filled in, so it must come after that
                // call.
                string values_vung = ma.Text;
                object[] v = { values_sp, values_bcuoc, values_vung };
                dt = dbsql.Fdt_LKE(v, "BP_MA_VUNG_PPHI_XEM");
                // The old periods are removed before the new table is loaded into the source.
                ultraDataSource2.Rows.Clear();
                bang.bang_ultra(ref ultraDataSource2, dt);
            }
            catch { }
        }

        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
            }
        }

        private void gr_lke_Click(object sender, EventArgs e)
        {
            CHUYEN_HANG();
        }

        private void gr_lke_DragDrop(object sender, DragEventArgs e)
        {

        }

        private void gr_lke_AfterRowActivate(object sender, EventArgs e)
        {

        }

        private void ma_sp_ValueChanged(object sender, EventArgs e)
        {
            P_LKE();
        }

        private void ma_TextChanged(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            P_MOI();
        }
        /// <summary>
        /// Resets the code to "0" and clears only the name; the route text and the period grid keep
        /// their contents.
        /// </summary>
        private void P_MOI()
        {
            ma.Text = "0"; ten.Text = ""; ten.Focus();
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            P_MOI();
        }

        private void gr_lke_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            CHUYEN_HANG();
        }

        private void ma_bcuoc_ValueChanged(object sender, EventArgs e)
        {
            P_LKE();
        }

        /// <summary>
        /// Pressing Enter in the name box jumps to the first period row's surcharge cell. gr_nh
        /// ensures that row 0 exists.
        /// </summary>
        private void ten_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                gr_nh(gr_pp);
                gr_pp.Rows[0].Cells["phu_phi"].Activate();
                gr_pp.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
            }
        }

        private void gr_pp_Click(object sender, EventArgs e)
        {
            gr_nh(gr_pp);
            gr_pp.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
        }

        private void gr_pp_KeyDown(object sender, KeyEventArgs e)
        {
            if (gr_pp.ActiveCell == null) return;
            // The column key is captured before any move, so after the phu_phi branch moves to the
            // next row, the ngay_d and ngay_c checks below do not also fire on the same keypress.
            string key_co = gr_pp.ActiveCell.Column.Key;
            // Enter cycles through ngay_d, ngay_c and phu_phi. From phu_phi it moves to the next
            // row's ngay_d, appending a blank row first when the current row is the last one.
            if (e.KeyCode == Keys.Return)
            {
                if (key_co == "phu_phi")
                {
                    if (gr_pp.ActiveRow.HasNextSibling())
                    {
                        gr_pp.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.BelowRow);
                        gr_pp.ActiveRow.Cells["ngay_d"].Activate();  gr_pp.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                    }
                    else if (!gr_pp.ActiveRow.HasNextSibling())
                    {
                        ultraDataSource2.Rows.Add();
                        gr_pp.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.BelowRow);
                        gr_pp.ActiveRow.Cells["ngay_d"].Activate();  gr_pp.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                    }
                }
                if (key_co == "ngay_d")
                {
                    gr_pp.ActiveRow.Cells["ngay_c"].Activate();
                }
                if (key_co == "ngay_c")
                {
                    gr_pp.ActiveRow.Cells["phu_phi"].Activate();
                }
            }
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            try
            {
                // Answering No returns at once. If either selector's Value throws while the prompt
                // is built, the catch shows a message asking for both selections and returns.
                if (MessageBox.Show("Lưu ý: Thay thế toàn bộ mã vùng của bảng cước:" + ma_bcuoc.Value.ToString() + " sản phẩm: " + ma_sp.Value.ToString() + "  với file excel?", "Thay thế mã vùng mới", MessageBoxButtons.YesNo) == DialogResult.Yes)
                { } else { return; }// Chọn No sẽ thoát.
            }
            catch { MessageBox.Show("Chọn bảng cước + loại sản phẩm"); return; }
            {
                string filePath = string.Empty;
                DataTable dt = new DataTable(); dt.TableName = "vung";
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
                dialog.Title = "Select a Excel file";

                if (dialog.ShowDialog() == DialogResult.OK)
                    filePath = dialog.FileName;

                // Cancelling the dialog leaves the path empty, which ends the import.
                if (filePath == string.Empty) { return; }
                else
                {
                    // Any failure while opening or reading the workbook ends silently in the outer
                    // catch, with no message shown.
                    try
                    {

                        OleDbConnection conn = new OleDbConnection();

                        // Paths containing "xlsx" use the ACE provider and all others use Jet.
                        // HDR=YES takes the first row as column names, and IMEX=1 reads mixed-type
                        // columns as text.
                        if (filePath.Contains("xlsx"))
                        { conn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=YES;ImportMixedTypes=Text\";"; }
                        else { conn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=YES;ImportMixedTypes=Text\";"; }


                        // Only the sheet named Sheet1 is read.
                        OleDbDataAdapter myDataAdapter = new OleDbDataAdapter("select * from  [Sheet1$]", conn);
                        myDataAdapter.Fill(dt);

                        // Clone copies only the columns, so dt2 starts with no rows. The two
                        // P_BO_COT calls differ only in the trailing 1 passed for dt2.
                        DataTable dt2 = dt.Clone(); dt2.TableName = "kluong";// Clone lấy cấu trúc bảng dt
                        bang.P_BO_COT(ref dt2, new string[] { "ma", "kl_tu", "kl_den" }, 1);
                        bang.P_BO_COT(ref dt, new string[] { "ma", "kl_tu", "kl_den" });
                        string dt_xml = bang.bang_xml(dt);
                        string dt_xml2 = bang.bang_xml(dt2);
                        string bcuoc = ma_bcuoc.Value.ToString(); string sp = ma_sp.Value.ToString();
                        object[] v = { bcuoc, sp, 0, dt_xml, dt_xml2 };
                        try
                        {
                            // The success message appears only if the call returns without
                            // throwing; a database error is shown with its own message instead.
                            dbsql.P_GOIHAM(v, "CPN_VUNG_NH_EXCEL");
                            MessageBox.Show("Cap nhat vùng thành công");
                        }
                        catch (Exception e2)
                        {
                            MessageBox.Show(e2.Message);
                        }
                    }
                    catch { }
                }
            }
        }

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
        /// Designer setup: it creates the controls and binds both grids to their data sources. It
        /// also wires the event handlers, including button1 to button1_Click_1, and leaves the
        /// optional selectors and surcharge editor hidden until Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dvi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_bcuoc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_sp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tu_den");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phu_phi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_d");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_c");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phu_phi");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dvi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_bcuoc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_sp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tu_den");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phu_phi");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_d");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_c");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phu_phi");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.phu_phi = new Cthuvien.so();
            this.label5 = new System.Windows.Forms.Label();
            this.ma_bcuoc = new Cthuvien.DR_nhapE();
            this.label19 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.lbl_bp = new System.Windows.Forms.Label();
            this.ma_sp = new Cthuvien.DR_nhapE();
            this.tu_den = new System.Windows.Forms.TextBox();
            this.ma = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.gr_lke = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btnNhap = new System.Windows.Forms.Button();
            this.btnXoa = new System.Windows.Forms.Button();
            this.ten = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gr_pp = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phu_phi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_bcuoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_sp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_pp)).BeginInit();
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
            ultraDataColumn7});
            // 
            // ultraDataSource2
            // 
            ultraDataColumn8.DataType = typeof(System.DateTime);
            ultraDataColumn9.DataType = typeof(System.DateTime);
            ultraDataColumn10.DataType = typeof(double);
            this.ultraDataSource2.Band.Columns.AddRange(new object[] {
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10});
            // 
            // phu_phi
            // 
            appearance1.TextHAlignAsString = "Right";
            this.phu_phi.Appearance = appearance1;
            this.phu_phi.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.phu_phi.gchu = "";
            this.phu_phi.Location = new System.Drawing.Point(103, 123);
            this.phu_phi.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn.nnnn";
            this.phu_phi.Name = "phu_phi";
            this.phu_phi.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.phu_phi.PromptChar = ' ';
            this.phu_phi.Size = new System.Drawing.Size(100, 25);
            this.phu_phi.so_nguyen = 13;
            this.phu_phi.so_tp = 4;
            this.phu_phi.TabIndex = 14;
            this.phu_phi.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(11, 130);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 15);
            this.label5.TabIndex = 392;
            this.label5.Text = "Phụ phí (%)";
            this.label5.Visible = false;
            // 
            // ma_bcuoc
            // 
            this.ma_bcuoc.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ma_bcuoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ma_bcuoc.kieu = null;
            this.ma_bcuoc.Location = new System.Drawing.Point(103, 9);
            this.ma_bcuoc.Name = "ma_bcuoc";
            this.ma_bcuoc.Size = new System.Drawing.Size(185, 25);
            this.ma_bcuoc.TabIndex = 1;
            this.ma_bcuoc.ten = "";
            this.ma_bcuoc.Visible = false;
            this.ma_bcuoc.ValueChanged += new System.EventHandler(this.ma_bcuoc_ValueChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(11, 12);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(64, 15);
            this.label19.TabIndex = 390;
            this.label19.Text = "Bảng cước";
            this.label19.Visible = false;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(136, 387);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(59, 24);
            this.button1.TabIndex = 8;
            this.button1.Text = "Mới";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // lbl_bp
            // 
            this.lbl_bp.AutoSize = true;
            this.lbl_bp.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_bp.Location = new System.Drawing.Point(11, 40);
            this.lbl_bp.Name = "lbl_bp";
            this.lbl_bp.Size = new System.Drawing.Size(86, 15);
            this.lbl_bp.TabIndex = 384;
            this.lbl_bp.Text = "Loại bưu phẩm";
            this.lbl_bp.Visible = false;
            // 
            // ma_sp
            // 
            this.ma_sp.DisplayMember = "ten";
            this.ma_sp.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ma_sp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ma_sp.kieu = null;
            this.ma_sp.Location = new System.Drawing.Point(103, 37);
            this.ma_sp.Name = "ma_sp";
            this.ma_sp.Size = new System.Drawing.Size(185, 25);
            this.ma_sp.TabIndex = 2;
            this.ma_sp.ten = "";
            this.ma_sp.ValueMember = "ma";
            this.ma_sp.Visible = false;
            this.ma_sp.ValueChanged += new System.EventHandler(this.ma_sp_ValueChanged);
            // 
            // tu_den
            // 
            this.tu_den.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tu_den.Location = new System.Drawing.Point(12, 288);
            this.tu_den.Multiline = true;
            this.tu_den.Name = "tu_den";
            this.tu_den.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tu_den.Size = new System.Drawing.Size(276, 96);
            this.tu_den.TabIndex = 6;
            // 
            // ma
            // 
            this.ma.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ma.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ma.Location = new System.Drawing.Point(103, 64);
            this.ma.Name = "ma";
            this.ma.Size = new System.Drawing.Size(185, 25);
            this.ma.TabIndex = 3;
            this.ma.TextChanged += new System.EventHandler(this.ma_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(71, 416);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(204, 15);
            this.label3.TabIndex = 379;
            this.label3.Text = "Lưu ý: Tương tự cho chiều ngược lại";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(9, 272);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(213, 15);
            this.label4.TabIndex = 373;
            this.label4.Text = "Khai báo tuyến đường thư thuộc vùng";
            // 
            // gr_lke
            // 
            this.gr_lke.DataSource = this.ultraDataSource1;
            this.gr_lke.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.Caption = "Bảng cước";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 100;
            ultraGridColumn3.Header.Caption = "Sản phẩm";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 80;
            ultraGridColumn4.Header.Caption = "Vùng";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn5.Header.Caption = "Tên vùng";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7});
            this.gr_lke.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.gr_lke.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AlignWithDataRows;
            this.gr_lke.DisplayLayout.GroupByBox.Hidden = true;
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            appearance2.ForeColor = System.Drawing.Color.Black;
            this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance2;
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
            this.gr_lke.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
            this.gr_lke.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_lke.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gr_lke.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gr_lke.Location = new System.Drawing.Point(304, 13);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.Size = new System.Drawing.Size(485, 347);
            this.gr_lke.TabIndex = 12;
            this.gr_lke.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_lke_ClickCell);
            this.gr_lke.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gr_lke_KeyDown);
            // 
            // btnNhap
            // 
            this.btnNhap.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNhap.Location = new System.Drawing.Point(65, 389);
            this.btnNhap.Name = "btnNhap";
            this.btnNhap.Size = new System.Drawing.Size(59, 24);
            this.btnNhap.TabIndex = 7;
            this.btnNhap.Text = "Lưu";
            this.btnNhap.UseVisualStyleBackColor = true;
            this.btnNhap.Click += new System.EventHandler(this.btnNhap_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnXoa.Location = new System.Drawing.Point(206, 387);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(61, 24);
            this.btnXoa.TabIndex = 9;
            this.btnXoa.Text = "Xóa";
            this.btnXoa.UseVisualStyleBackColor = true;
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // ten
            // 
            this.ten.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ten.Location = new System.Drawing.Point(103, 92);
            this.ten.Name = "ten";
            this.ten.Size = new System.Drawing.Size(185, 25);
            this.ten.TabIndex = 4;
            this.ten.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ten_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(11, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 15);
            this.label1.TabIndex = 367;
            this.label1.Text = "Mã vùng";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(11, 93);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 15);
            this.label2.TabIndex = 368;
            this.label2.Text = "Tên vùng";
            // 
            // gr_pp
            // 
            this.gr_pp.DataSource = this.ultraDataSource2;
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_pp.DisplayLayout.Appearance = appearance3;
            this.gr_pp.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn8.Header.Caption = "Ngày đầu";
            ultraGridColumn8.Header.VisiblePosition = 0;
            ultraGridColumn8.Width = 75;
            ultraGridColumn9.Header.Caption = "Ngày cuối";
            ultraGridColumn9.Header.VisiblePosition = 1;
            ultraGridColumn9.Width = 78;
            ultraGridColumn10.Header.Caption = "Tỷ lệ %";
            ultraGridColumn10.Header.VisiblePosition = 2;
            ultraGridColumn10.Width = 83;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10});
            this.gr_pp.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.gr_pp.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_pp.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.gr_pp.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AlignWithDataRows;
            this.gr_pp.DisplayLayout.GroupByBox.Hidden = true;
            this.gr_pp.DisplayLayout.MaxRowScrollRegions = 1;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.BackColor2 = System.Drawing.Color.White;
            appearance4.BackColorDisabled = System.Drawing.Color.White;
            appearance4.BackColorDisabled2 = System.Drawing.Color.White;
            appearance4.BorderColor = System.Drawing.Color.White;
            appearance4.BorderColor2 = System.Drawing.Color.White;
            appearance4.BorderColor3DBase = System.Drawing.Color.White;
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_pp.DisplayLayout.Override.ActiveCellAppearance = appearance4;
            appearance5.BackColor = System.Drawing.SystemColors.Highlight;
            appearance5.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_pp.DisplayLayout.Override.ActiveRowAppearance = appearance5;
            this.gr_pp.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gr_pp.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gr_pp.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gr_pp.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            this.gr_pp.DisplayLayout.Override.CardAreaAppearance = appearance6;
            appearance7.BorderColor = System.Drawing.Color.Silver;
            appearance7.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_pp.DisplayLayout.Override.CellAppearance = appearance7;
            this.gr_pp.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_pp.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.None;
            this.gr_pp.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            appearance8.BackColor = System.Drawing.SystemColors.Control;
            appearance8.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance8.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance8.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_pp.DisplayLayout.Override.GroupByRowAppearance = appearance8;
            this.gr_pp.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gr_pp.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gr_pp.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.DisableFilteredOutRows;
            this.gr_pp.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_pp.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gr_pp.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.gr_pp.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_pp.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gr_pp.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.gr_pp.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            this.gr_pp.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
            this.gr_pp.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_pp.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gr_pp.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gr_pp.Location = new System.Drawing.Point(14, 154);
            this.gr_pp.Name = "gr_pp";
            this.gr_pp.Size = new System.Drawing.Size(274, 115);
            this.gr_pp.TabIndex = 393;
            this.gr_pp.Click += new System.EventHandler(this.gr_pp_Click);
            this.gr_pp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gr_pp_KeyDown);
            // 
            // cpn_ma_vung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 435);
            this.Controls.Add(this.gr_pp);
            this.Controls.Add(this.phu_phi);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.ma_bcuoc);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.lbl_bp);
            this.Controls.Add(this.ma_sp);
            this.Controls.Add(this.tu_den);
            this.Controls.Add(this.ma);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.gr_lke);
            this.Controls.Add(this.btnNhap);
            this.Controls.Add(this.btnXoa);
            this.Controls.Add(this.ten);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "cpn_ma_vung";
            this.Text = "Vùng tính cước chính";
            this.Load += new System.EventHandler(this.cpn_ma_vung_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.phu_phi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_bcuoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_sp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_pp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
