/*
 * Maintains delivery zones for the chosen rate table and product type. A list grid shows the
 * zones; clicking one copies it into the edit fields and loads its dated surcharge periods. The
 * save and delete buttons send those fields, plus the periods as XML, to stored procedures and
 * then reload the list. The two selectors are shared state: listing, saving and deleting all read
 * them, fall back to "K" when one has no value, and changing either one reloads the list.
 * Permission checks at load decide which selectors and the flat surcharge field are shown. An
 * Excel import, after a confirmation warning that it replaces the pair's zones, sends a sheet's
 * rows in one call.
 */
using System.Collections.Generic;
using Cthuvien;
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
namespace QuameFen.Forms.Ma
{
    public class cpn_ma_vung:fnhap
    {
        private Button btnNhap;
        private Button btnXoa;
        private TextBox ten;
        private Label label1;
        private Label label2;
        /// <summary>
        /// List grid of zones for the current selector pair, bound to ultraDataSource1, which P_LKE
        /// refills.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_lke;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Label label4;
        private Label label3;
        private TextBox ma;
        private TextBox tu_den;
        private Cthuvien.DR_nhapE ma_sp;
        private Label lbl_bp;
        private Button button1;
        private Cthuvien.DR_nhapE ma_bcuoc;
        private Label label19;
        private Label label5;
        /// <summary>
        /// Flat surcharge percentage editor, hidden until the "phu_phi" permission check returns
        /// "C"; when hidden, saving sends 0 instead of its value.
        /// </summary>
        private so phu_phi;
        /// <summary>
        /// Backing rows of the surcharge period grid gr_pp: start date, end date and percentage,
        /// typed DateTime, DateTime and double in the designer.
        /// </summary>
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_pp;
        private System.ComponentModel.IContainer components = null;
        public cpn_ma_vung()
        {
            InitializeComponent();
        }
         /// <summary>
         /// Reveals the optional selectors from permission lookups, then sets the zone code to "0"
         /// whether or not the lookups succeeded.
         /// </summary>
         private void cpn_ma_vung_Load(object sender, EventArgs e)
        {
            DataTable ldt_tb;
            ldt_tb = dbsql.Fdt_LKE("BP_KIEU_QL_XEM");

            try
            {
            // Finds the row whose NV column is "vung_sp"; its KIEU value "C" turns on the product
            // type selector.
            int ln_i = bang.Fi_TIM_ROW(ldt_tb, "NV", "vung_sp");
            if (ldt_tb.Rows[ln_i]["KIEU"].ToString() == "C")
            {
                lbl_bp.Visible = true;
                ma_sp.Visible = true;
                DataTable ldt_dv_sp = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
                ma_sp.DataSource = ldt_dv_sp;
                // Selecting the first product changes the selector's value, which raises
                // ValueChanged and so loads the zone list through P_LKE.
                ma_sp.SelectedIndex = 0;
            }


            if (lenh.FQL_KTRA("vung_bcuoc") == "C")
            {
                label19.Visible = true;
                ma_bcuoc.Visible = true;
                DataTable dt_b_cuoc = dbsql.Fdt_LKE("CPN_MA_LOAI_BCUOC");
                ma_bcuoc.DisplayMember = "ten";
                ma_bcuoc.ValueMember = "ma";
                ma_bcuoc.DataSource = dt_b_cuoc;
            }

                if (lenh.FQL_KTRA("phu_phi") == "C")
                {
                    label5.Visible = true;
                    phu_phi.Visible = true;
                }
            }
            catch { }
            ma.Text = "0";
        }
        /// <summary>
        /// Checks the code, then the name, then the routes, stopping at the first empty one and
        /// focusing it; only when all three are filled is the zone sent with action "N".
        /// </summary>
        private void btnNhap_Click(object sender, EventArgs e)
        {
            if (ma.Text == "")
            {

                MessageBox.Show("loi:Hãy nhập mã:loi");
                ma.Focus();
                
            }
            else
               if (ten.Text == "")
                {
                MessageBox.Show("loi:Hãy nhập tên:loi");
                ten.Focus();
                 
                }
            else
                if (tu_den.Text == "")
                {
                    MessageBox.Show("loi:Nhập tuyến đường thư thuộc vùng:loi");
                    tu_den.Focus();
                   
                }
            else
            {


                try
                    
                {
                    DataTable tbl = new DataTable();
                    // A hidden or empty selector has no value, so ToString throws and the "K"
                    // fallback is sent in its place.
                    String ma_sp1 = "K";
                    try
                    {
                        ma_sp1 = ma_sp.Value.ToString();
                    }
                    catch { }
                    String ma_b_cuoc = "K";
                    try
                    {
                        ma_b_cuoc = ma_bcuoc.Value.ToString();
                    }
                    catch { }
                    double lc_phu_phi = 0;
                    if (lenh.FQL_KTRA("phu_phi") == "C")
                    {
                        lc_phu_phi = chuyen.OBJ_N(phu_phi.Value);
                    }
                    DataTable gr1 = grid2.Fdt_GRID_BANG(gr_pp);
                    DataTable ldt_ngay = new DataTable();
                    ldt_ngay.Columns.Add("ngay_d"); 
                    ldt_ngay.Columns.Add("ngay_c"); 
                    ldt_ngay.Columns.Add("phu_phi");
                    // Each grid row adds exactly one row to ldt_ngay, so index n_i addresses the
                    // matching row in both tables.
                    for (int n_i = 0; n_i < gr1.Rows.Count; n_i++)
                    {
                        try
                        {
                            ldt_ngay.Rows.Add();
                            // The "yyyMMdd" format prints at least three year digits, so a
                            // four-digit year comes out as eight digits in year, month, day order;
                            // a blank or unparseable date throws and is handled below.
                            ldt_ngay.Rows[n_i]["ngay_d"] = DateTime.Parse(gr1.Rows[n_i]["ngay_d"].ToString()).ToString("yyyMMdd");
                            ldt_ngay.Rows[n_i]["phu_phi"] = gr1.Rows[n_i]["phu_phi"];
                            ldt_ngay.Rows[n_i]["ngay_c"] = DateTime.Parse(gr1.Rows[n_i]["ngay_c"].ToString()).ToString("yyyMMdd");
                        }
                        catch (Exception ex)
                        {
                            // One bad date cancels the whole save before anything is sent, so a
                            // blank trailing period row must be filled in first.
                            MessageBox.Show("loi:Ngày phụ phí không hợp lệ "+ex.Message+":loi");
                            return;
                        }
                        
                    }
                   
                    ldt_ngay.TableName = "pphi";
                    // Strips rows from the period table by their "phu_phi" column before
                    // serialising; the delete path applies the same call to the same table name.
                    bang.P_BO_HANG(ref ldt_ngay, "phu_phi","");
                    string lsTT =  bang.bang_xml(ldt_ngay);

                    tbl = dbsql.Fdt_LKE(new object[]{ "N", 
                    ma.Text,
                    ma_sp1,
                    ten.Text,
                    tu_den.Text,
                    ma_b_cuoc,
                    lc_phu_phi,
                    lsTT}, "BP_MA_VUNG_NH_1" );
                    // Only a first cell of "1" counts as success; any other result leaves the form
                    // unchanged without a message.
                    if (tbl.Rows[0][0].ToString() == "1")
                    {
                        P_LKE();
                
                        // After the list reloads, the saved zone is found again by its code and
                        // made the active row.
                        gr_lke.ActiveRow = grid2.Fgr_TIM_ROW_MA(gr_lke, ma.Text);
                      
                        button1.Focus();
                    }
                   

                }
                catch (Exception ex)
                {
                    form.P_LOI(this, ex.Message);
                }
             }
            
        }

        /// <summary>
        /// Makes the surcharge grid ready for typing: if it has no rows, one empty row is added and
        /// the grid rebound, then every column is made editable and edit mode started.
        /// </summary>
        private void gr_nh(UltraGrid gr_nh)
        {
                
            if (ultraDataSource2.Rows.Count == 0)
            {
                ultraDataSource2.Rows.Add();
                gr_nh.DataSource  = ultraDataSource2;
            }
          
			for ( int n_j=0 ; n_j < ( gr_nh.DisplayLayout.Bands[0].Columns.Count ) ; ++n_j )
			{
				gr_nh.DisplayLayout.Bands[0].Columns[n_j].CellActivation = Activation.AllowEdit;
			}
            
			gr_nh.PerformAction( UltraGridAction.EnterEditMode );
        }
       
        /// <summary>
        /// Deletes the zone whose code is in the code box, not necessarily the active row's; the
        /// active row only has to exist, and it decides where the selection lands afterwards.
        /// </summary>
        private void btnXoa_Click(object sender, EventArgs e)
        {
            
            try
            {
                
                UltraGridRow ugr = gr_lke.ActiveRow;
                if (ugr == null) return;
                
                // Remembers the row above the deleted one: deleting index 3 reselects index 2
                // after the reload, while deleting index 0 gives -1 and clears the form instead.
                int row_n = gr_lke.ActiveRow.Index - 1;


                DataTable tbl = new DataTable();
                String ma_sp1 = "K";
                try
                {
                    ma_sp1 = ma_sp.Value.ToString();
                }
                catch { }
                String ma_b_cuoc = "K";
                try
                {
                    ma_b_cuoc = ma_bcuoc.Value.ToString();
                }
                catch { }

                DataTable gr1 = grid2.Fdt_GRID_BANG(gr_pp);
                gr1.TableName = "pphi";
                bang.P_BO_HANG(ref gr1, "phu_phi","");
                string lsTT = bang.bang_xml(gr1);
                // Action "X" sends empty name and routes and a 0 surcharge, keeping the parameter
                // layout used by the save call.
                tbl = dbsql.Fdt_LKE(new object[]{ "X", 
                ma.Text,
              ma_sp1,
                "", 
                    "", 
                    ma_b_cuoc,
                0,
                lsTT}, "BP_MA_VUNG_NH");
                if (tbl.Rows[0][0].ToString() == "1")
                {
                    P_LKE();
                    if (row_n >= 0 && row_n < gr_lke.Rows.Count)
                        gr_lke.ActiveRow = gr_lke.Rows[row_n];
                    else
                        form.P_MOI(this, "ma");
                    ma.Focus();
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Reloads the zone list for the current product and rate table, using "K" for either
        /// selector without a value; it runs on each selector change and after each save or delete.
        /// </summary>
        private void P_LKE()
        {
            string lsMa_sp  = "K";
            string lsMa_b_cuoc = "K";
            try
            {
                lsMa_sp = ma_sp.Value.ToString();
            }
            catch { }
                try
                {
                lsMa_b_cuoc  = ma_bcuoc.Value.ToString();
            }
            catch { }
                
  
                DataTable tbl;
                tbl =dbsql.Fdt_LKE(new string[2]{ lsMa_sp, lsMa_b_cuoc}, "BP_MA_VUNG_XEM_1");
                
                bang.bang_ultra(ref ultraDataSource1,tbl);
                gr_lke.DataSource = ultraDataSource1;
            

        }


        /// <summary>
        /// Copies the active list row into the code, name, routes and surcharge fields, then
        /// replaces the period grid's rows with that zone's stored periods.
        /// </summary>
        private void CHUYEN_HANG( )
        {
            try
            {
                DataTable tbl = grid2.Fdt_GRID_BANG(gr_lke);
                int lrow_i = gr_lke.ActiveRow.Index;
                DataRow lrow = tbl.Rows[lrow_i];
                form.P_ROW_TEXT(this, lrow, "ma,ten,tu_den,phu_phi");
                // Unlike the other readers, these lines have no "K" fallback; if either selector
                // is empty the exception is swallowed after the text fields are filled, and the
                // period grid keeps its previous rows.
                string ma_b_cuoc = ma_bcuoc.Value.ToString();
                string ma_b_sp = ma_sp.Value.ToString();
                string ma_vung = ma.Text;
                tbl = dbsql.Fdt_LKE(new object[3] { ma_b_sp, ma_b_cuoc, ma_vung }, "BP_MA_VUNG_PPHI_XEM");
                ultraDataSource2.Rows.Clear();
                bang.bang_ultra(ref ultraDataSource2, tbl);
            }
            catch { }
        }
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode==Keys.Down  ||  e.KeyCode==Keys.Up)
            {
            }
           
        }
        
        private void gr_lke_Click(object sender, EventArgs e)
        {
            CHUYEN_HANG();
        }

        private void a(object sender, DragEventArgs e)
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
        /// Starts a new entry with code "0" and an empty name; the routes and the surcharge periods
        /// keep their current contents.
        /// </summary>
        private void P_MOI()
        {
            ma.Text = "0";
            ten.Text = "";
            ten.Focus();
        }
        private void button1_Click_1(object sender, EventArgs e)
        {
            P_MOI();
        }

        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            CHUYEN_HANG();
        }

        private void ma_bcuoc_ValueChanged(object sender, EventArgs e)
        {
            P_LKE();
        }

        /// <summary>
        /// Enter in the name field moves the user straight into the first period row's percentage
        /// cell, creating that row if the grid is empty.
        /// </summary>
        private void ten_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                gr_nh(gr_pp);
                gr_pp.Rows[0].Cells["phu_phi"].Activate();
                gr_pp.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        private void gr_pp_Click(object sender, EventArgs e)
        {
            gr_nh(gr_pp);
            gr_pp.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Enter moves one step through the cycle start date, end date, percentage, start date;
        /// lscolumn holds the column read before any move, so only one branch acts per key press.
        /// </summary>
        private void gr_pp_KeyDown(object sender, KeyEventArgs e)
        {
            String lscolumn = gr_pp.ActiveCell.Column.Key;
            if (e.KeyCode == Keys.Return)
            {
                if (lscolumn == "phu_phi")
                {
                    if (gr_pp.ActiveRow.HasNextSibling())
                    {
                        gr_pp.PerformAction(UltraGridAction.ExitEditMode);
                        gr_pp.ActiveRow.Cells["ngay_d"].Activate();
                        gr_pp.PerformAction(UltraGridAction.EnterEditMode);
                    }
                    else
                        if (!gr_pp.ActiveRow.HasNextSibling())
                        {
                            ultraDataSource2.Rows.Add();
                            gr_pp.PerformAction(UltraGridAction.ExitEditMode);
                            gr_pp.ActiveRow.Cells["ngay_d"].Activate();
                            gr_pp.PerformAction(UltraGridAction.EnterEditMode);
                        }
                }
                if (lscolumn == "ngay_d")
                {
                    gr_pp.ActiveRow.Cells["ngay_c"].Activate();
                }
                if (lscolumn == "ngay_c")
                {
                    gr_pp.ActiveRow.Cells["phu_phi"].Activate();
                }
            }
        }

        /// <summary>
        /// Reads the first sheet of a chosen Excel file and hands its rows to the database for the
        /// selected rate table and product.
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e)
        {

            try
            {
                if (MessageBox.Show("Lưu ý: Thay thế toàn bộ mã vùng của bảng cước:" + ma_bcuoc.Value.ToString() + " sản phẩm: " + ma_sp.Value.ToString() + "  với file excel?", "Thay thế mã vùng mới", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {

                }
                else
                {
                    return;
                }
            }
            catch
            {
                MessageBox.Show("Chọn bảng cước + loại sản phẩm");
                return;
            }
            string name = string.Empty;
            DataTable tbl = new System.Data.DataTable();

            tbl.TableName = "vung";
            OpenFileDialog theDialog = new OpenFileDialog();
            theDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
            theDialog.Title = "Select a Excel file";

            if (theDialog.ShowDialog() == DialogResult.OK)
                name = theDialog.FileName;


            if (name == string.Empty) { return; }
            else
            {

                try
                {
                    System.Data.OleDb.OleDbConnection oledbConn = new System.Data.OleDb.OleDbConnection();
                    // Names containing "xlsx" use the ACE provider and all others use Jet; HDR=YES
                    // reads the first row as column names and IMEX=1 reads mixed columns as text.
                    if (name.Contains(@"xlsx"))
                    {
                        oledbConn.ConnectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + name + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=YES;ImportMixedTypes=Text\";";
                    }

                    else
                    {
                        oledbConn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + name + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=YES;ImportMixedTypes=Text\";";
                    }
                    // Sheet name in Excel file => Sheet1$
                    System.Data.OleDb.OleDbDataAdapter oleda = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", oledbConn);

                    // Fill opens and closes the connection itself, so no explicit Open is needed.
                    oleda.Fill(tbl);
               
                    // Clone copies only the columns, so the weight table starts with no rows.
                    DataTable kl = tbl.Clone();
                    kl.TableName = "kluong";
                    // Both tables get the same column list; only the weight table's call adds the
                    // argument 1.
                    bang.P_BO_COT(ref kl,new string[] { "ma", "kl_tu", "kl_den" },1);
                    bang.P_BO_COT(ref tbl, new string[] { "ma", "kl_tu", "kl_den" });

                    string lsbang_xml_vung = bang.bang_xml(tbl);
                    string lsbang_xml_kl = bang.bang_xml(kl);

                    string ma_b_cuoc = ma_bcuoc.Value.ToString();
                    string ma_b_sp = ma_sp.Value.ToString();
                  
                    object[] lParam;
                    // The third parameter is passed as a fixed 0.
                    lParam = new object[5] { ma_b_cuoc, ma_b_sp, 0, lsbang_xml_vung, lsbang_xml_kl };
                    try
                    {
                       
                        dbsql.P_GOIHAM(lParam, "CPN_VUNG_NH_EXCEL");

                        MessageBox.Show("Cap nhat vùng thành công");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);

                    }           
                }
                catch 
                {
                   

                }

            }
            
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Components created in InitializeComponent are released only on an explicit dispose,
            // before the base form cleans up.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dvi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_bcuoc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_sp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tu_den");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phu_phi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dvi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_bcuoc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_sp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tu_den");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phu_phi");
            this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_d");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_c");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phu_phi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_d");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_c");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phu_phi");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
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

            ultraDataColumn8.DataType = typeof(System.DateTime);
            ultraDataColumn9.DataType = typeof(System.DateTime);
            ultraDataColumn10.DataType = typeof(double);
            this.ultraDataSource2.Band.Columns.AddRange(new object[] {
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10});
            appearance3.TextHAlignAsString = "Right";
            this.phu_phi.Appearance = appearance3;
            this.phu_phi.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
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
            this.label5.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label5.Location = new System.Drawing.Point(11, 130);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 15);
            this.label5.TabIndex = 392;
            this.label5.Text = "Phụ phí (%)";
            this.label5.Visible = false;
            // 
            // ma_bcuoc
            // 
            this.ma_bcuoc.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ma_bcuoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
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
            this.label19.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label19.Location = new System.Drawing.Point(11, 12);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(64, 15);
            this.label19.TabIndex = 390;
            this.label19.Text = "Bảng cước";
            this.label19.Visible = false;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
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
            this.lbl_bp.Font = new System.Drawing.Font("Times New Roman", 9.75F);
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
            this.ma_sp.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ma_sp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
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
            this.tu_den.Font = new System.Drawing.Font("Times New Roman", 9.75F);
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
            this.ma.Font = new System.Drawing.Font("Times New Roman", 11.25F);
            this.ma.Location = new System.Drawing.Point(103, 64);
            this.ma.Name = "ma";
            this.ma.Size = new System.Drawing.Size(185, 25);
            this.ma.TabIndex = 3;
            this.ma.TextChanged += new System.EventHandler(this.ma_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Italic);
            this.label3.Location = new System.Drawing.Point(71, 416);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(204, 15);
            this.label3.TabIndex = 379;
            this.label3.Text = "Lưu ý: Tương tự cho chiều ngược lại";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label4.Location = new System.Drawing.Point(9, 272);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(213, 15);
            this.label4.TabIndex = 373;
            this.label4.Text = "Khai báo tuyến đường thư thuộc vùng";
            // 
            // gr_lke
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            appearance1.ForeColor = System.Drawing.Color.Black;
            this.gr_lke.DataSource = this.ultraDataSource1;
            this.gr_lke.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn14.Header.VisiblePosition = 0;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn15.Header.Caption = "Bảng cước";
            ultraGridColumn15.Header.VisiblePosition = 1;
            ultraGridColumn15.Width = 100;
            ultraGridColumn16.Header.Caption = "Sản phẩm";
            ultraGridColumn16.Header.VisiblePosition = 2;
            ultraGridColumn16.Width = 80;
            ultraGridColumn17.Header.Caption = "Vùng";
            ultraGridColumn17.Header.VisiblePosition = 3;
            ultraGridColumn18.Header.Caption = "Tên vùng";
            ultraGridColumn18.Header.VisiblePosition = 4;
            ultraGridColumn19.Header.VisiblePosition = 5;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn20.Header.VisiblePosition = 6;
            ultraGridColumn20.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20});
            this.gr_lke.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.gr_lke.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AlignWithDataRows;
            this.gr_lke.DisplayLayout.GroupByBox.Hidden = true;
            this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance1;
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
            this.gr_lke.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.gr_lke.Location = new System.Drawing.Point(304, 13);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.Size = new System.Drawing.Size(485, 347);
            this.gr_lke.TabIndex = 12;
            this.gr_lke.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_lke_ClickCell);
            this.gr_lke.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gr_lke_KeyDown);
            // 
            // btnNhap
            // 
            this.btnNhap.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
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
            this.btnXoa.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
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
            this.ten.Font = new System.Drawing.Font("Times New Roman", 11.25F);
            this.ten.Location = new System.Drawing.Point(103, 92);
            this.ten.Name = "ten";
            this.ten.Size = new System.Drawing.Size(185, 25);
            this.ten.TabIndex = 4;
            this.ten.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ten_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label1.Location = new System.Drawing.Point(11, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 15);
            this.label1.TabIndex = 367;
            this.label1.Text = "Mã vùng";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label2.Location = new System.Drawing.Point(11, 93);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 15);
            this.label2.TabIndex = 368;
            this.label2.Text = "Tên vùng";
            // 
            // gr_pp
            // 
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_pp.DataSource = this.ultraDataSource2;
            this.gr_pp.DisplayLayout.Appearance = appearance2;
            this.gr_pp.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn21.Header.Caption = "Ngày đầu";
            ultraGridColumn21.Header.VisiblePosition = 0;
            ultraGridColumn21.Width = 75;
            ultraGridColumn22.Header.Caption = "Ngày cuối";
            ultraGridColumn22.Header.VisiblePosition = 1;
            ultraGridColumn22.Width = 78;
            ultraGridColumn23.Header.Caption = "Tỷ lệ %";
            ultraGridColumn23.Header.VisiblePosition = 2;
            ultraGridColumn23.Width = 83;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23});
            this.gr_pp.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.gr_pp.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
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
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance8.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_pp.DisplayLayout.Override.GroupByRowAppearance = appearance8;
            this.gr_pp.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gr_pp.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gr_pp.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.DisableFilteredOutRows;
            this.gr_pp.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.gr_pp.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gr_pp.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.gr_pp.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_pp.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gr_pp.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.gr_pp.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            this.gr_pp.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
            this.gr_pp.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_pp.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gr_pp.Font = new System.Drawing.Font("Times New Roman", 9.75F);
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
