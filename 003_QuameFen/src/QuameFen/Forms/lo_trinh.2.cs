/*
 * Looks up a shipment by its number and edits its list of tracking rows. CHUYEN_HANG calls the
 * stored procedure CPN_TRACKING_TC and copies the first result table into the header text boxes.
 * It loads the second table into ultraDataSource1, which backs the editable grid gr_dinhvi. The
 * side grid gr_ctu lists entries for the date in ngay_ht, and clicking one loads it the same way.
 * The Lưu button sends the grid as XML with the loaded so_id to CPN_DINH_VI_TC_NH. Saving depends
 * on b_so_id, so a lookup has to succeed before it.
 */
using System;
using System.Windows.Forms;
using System.Data;

using Cthuvien;

namespace QuameFen.Forms
{
	public class lo_trinh : Cthuvien.fnhap
	{
		private Infragistics.Win.Misc.UltraLabel lbl1;
		private Infragistics.Win.Misc.UltraLabel lbl2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor so_hieu;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.UltraWinGrid.UltraGrid gr_dinhvi;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor l_bp;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor noi_gui;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor ngay_gui;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor ngay_nhan;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor noi_den;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor dvu;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor nguoi_gui;
		private Infragistics.Win.Misc.UltraLabel ultraLabel8;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor nguoi_nhan;
		private Infragistics.Win.Misc.UltraLabel ultraLabel9;
		private nut nut1;
		private Infragistics.Win.UltraWinGrid.UltraGrid gr_ctu;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
		private ngay ngay_ht;
		private ma ma_kh;
		private Infragistics.Win.Misc.UltraLabel ultraLabel10;
		private Infragistics.Win.Misc.UltraLabel ultraLabel11;
		private Infragistics.Win.UltraWinGrid.UltraDropDown den_di;
		private Infragistics.Win.UltraWinGrid.UltraDropDown ten_dvi;
		private Infragistics.Win.UltraWinGrid.UltraDropDown ten_tt;
		/// <summary>
		/// Holds the so_id of the loaded shipment, and "0" until CHUYEN_HANG finds a header row;
		/// nut1_Click refuses to save while it is still "0".
		/// </summary>
		private string b_so_id = "0";

		private System.ComponentModel.IContainer components = null;

		public lo_trinh()
		{
			InitializeComponent();
			grid2.P_ENTER_TAB(gr_dinhvi);
            // Fills gr_ctu from the ngay_ht text right after layout is built; Load and leaving
            // ngay_ht run the same query again.
            P_LKE();         
		}

		private void ultraLabel2_Click(object sender, System.EventArgs e)
		{

		}

        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                string b_so_hieu = so_hieu.Text;
                // Enter takes whatever is typed, with no trimming or check, and runs the full
                // lookup.
                CHUYEN_HANG(b_so_hieu);
            }
        }
		
		private void lo_trinh_Load(object sender, System.EventArgs e)
		{
			// One-column table of two fixed rows under "ma", which den_di uses as both its display
			// and value member.
			DataTable dt_den_di = new DataTable();
			dt_den_di.Columns.Add("ma");
			dt_den_di.Rows.Add();dt_den_di.Rows[0][0]="Đến";
			dt_den_di.Rows.Add();dt_den_di.Rows[1][0]="Đi";
			// Marks the two added rows as unchanged.
			dt_den_di.AcceptChanges();
			den_di.DataSource = dt_den_di;

            // DisplayMember is switched to "ten" here, replacing the designer's "ma", so names
            // show while codes stay the value.
            DataTable dt_dviC = dbsql.Fdt_LKE("CPN_DVI_LKE_TBO");   
            ten_dvi.DataSource = dt_dviC;
            ten_dvi.DisplayMember = "ten";
            ten_dvi.ValueMember = "ma";

            P_LKE();            
          
		}

		private void lo_trinh_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is on, so Escape closes the form whichever control has focus.
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}
       
		private void so_hieu_ValueChanged(object sender, System.EventArgs e)
		{           
		}

		/// <summary>
		/// Starting at the active column and stopping before column index b_so_cot, it activates
		/// the first column that is editable and not hidden, then enters edit mode.
		/// </summary>
		private void next_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr, int b_so_cot)
		{
			int b_id_cot = gr.ActiveCell.Column.Index;
			for (int j = b_id_cot; j < b_so_cot; j++)
			{
				if (gr.DisplayLayout.Bands[0].Columns[j].CellActivation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit)
				{
					if (gr.DisplayLayout.Bands[0].Columns[j].Hidden == false)
					{
						gr.ActiveRow.Cells[j].Activate();
						gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
					    // Pushing j to the bound ends the loop after the first match.
					    j = b_so_cot;
					}
				}
			}             
            // Runs whether or not a cell was found. From chi_tiet (index 6) with b_so_cot 3, the
            // test 6 < 3 fails at once, so only the row move happens.
            xuong_dong(gr_dinhvi);          
		}

		/// <summary>
		/// Moves to the first cell of the row below the active one, adding a row when the active
		/// row is the last.
		/// </summary>
		private void xuong_dong(Infragistics.Win.UltraWinGrid.UltraGrid gr)
		{
			int b_dong = gr.ActiveCell.Row.Index;
            gr_dinhvi.DataSource = ultraDataSource1;
			// NextRowFirstCell is used only when a following row already exists.
			if (gr.ActiveRow.HasNextSibling() == true) {
                gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.NextRowFirstCell);            
            }
			else if (gr.ActiveRow.HasNextSibling() == false)
			{
                // Grows the data source, so the grid gains a row for b_dong+1 to point at.
                ultraDataSource1.Rows.Add();
			}			
			grid2.P_DAT_STT(gr_dinhvi);
            // With 3 rows and row 2 active, a row is added and row 3 is activated, then its cell
            // 0.
            gr.Rows[b_dong+1].Activate();
            gr.ActiveRow.Cells[0].Activate();
		}

		private void gr_dinhvi_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Read before the key check, so this needs an active cell on every key press.
			string b_cot = gr_dinhvi.ActiveCell.Column.Key;
			if (e.KeyCode == Keys.Enter)
			{
				switch (b_cot)
				{
                    case "ten_dvi":
                        try
                        {
                            // Takes the code of the row picked in ten_dvi and loads that unit's
                            // list into ten_tt from CPN_PHONG_DVI_LKE.
                            string b_ma_dvi = ten_dvi.SelectedRow.Cells["ma"].Value.ToString();
                            DataTable dt_ttC = dbsql.Fdt_LKE(b_ma_dvi, "CPN_PHONG_DVI_LKE");
                            ten_tt.DataSource = dt_ttC;
                            ten_tt.DisplayMember = "ten";
                            ten_tt.ValueMember = "ma";
                        }
                        catch
                        {
                            // Any failure, including no selected row, ends up here and sends focus
                            // back to the ten_dvi cell.
                            MessageBox.Show("loi:chon don vi");
                            gr_dinhvi.ActiveRow.Cells["ten_dvi"].Activate();                        
                        }
                        break;
                    case "chi_tiet":
                        // Enter in the last column goes on to the next row through next_cell.
                        next_cell(gr_dinhvi, 3);                        
                        break;					
				}
			}
		}

		private void nut1_Click(object sender, System.EventArgs e)
		{
            // Blocks saving until a lookup has set b_so_id.
            if (b_so_id == "0")
            {
                MessageBox.Show("Loi:chua chon bill");
                so_hieu.Focus();
            }
            else
            {
                System.Data.DataTable dt_gr= grid2.Fdt_GRID_BANG(gr_dinhvi);
                // The table name is set before bang.bang_xml turns the grid rows into the XML
                // argument.
                dt_gr.TableName = "dinhvi";
                string b_xml = bang.bang_xml(dt_gr);
                int b_ngay = chuyen.CNG_SO(ngay_ht.Text);
                // The procedure receives, in order: the grid XML, so_id, ngay_nhan and nguoi_nhan
                // text, then the ngay_ht date as a number.
                object[] p_so = { b_xml, b_so_id,  ngay_nhan.Text, nguoi_nhan.Text, b_ngay };
                try
                {
                    // Only a successful call reloads gr_ctu; any exception is caught and dropped
                    // with no message.
                    dbsql.P_GOIHAM(p_so, "CPN_DINH_VI_TC_NH");
                    P_LKE();
                }
                catch
                {                   
                }
            }
		}

        private void nguoi_nhan_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int i_rows_count = gr_dinhvi.Rows.Count;
                if (i_rows_count >= 0)
                {
                    // Enter jumps to the "gio" cell of the grid's last row and opens it for
                    // editing.
                    gr_dinhvi.Rows[i_rows_count - 1].Cells["gio"].Activate();
                    gr_dinhvi.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                }
                else
                {
                    gr_dinhvi.Rows[0].Cells["gio"].Activate();
                    gr_dinhvi.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                }
            }
        }

        private void ngay_ht_Leave(object sender, System.EventArgs e)
        {
            // Leaving the date box reruns the list so gr_ctu matches the new date.
            P_LKE();
        }

        private void P_LKE()
        {
            int b_ngay = 0;
            // Text with "/" has its first 10 characters converted by chuyen.CNG_SO. Bare digits
            // ddmmyyyy are reordered into yyyymmdd by the substrings below and parsed as an int.
            if (ngay_ht.Text.Contains("/"))
            {
                b_ngay = chuyen.CNG_SO(ngay_ht.Text.ToString().Substring(0, 10));
            }
            else
            { b_ngay = int.Parse(ngay_ht.Text.Substring(4, 4) + ngay_ht.Text.Substring(2, 2) + ngay_ht.Text.Substring(0, 2)); }

            object[] p_ngay = { b_ngay.ToString() };
            // The number is passed as a string, and the returned table replaces the designer's
            // ultraDataSource2 binding.
            DataTable dt_ctu = dbsql.Fdt_LKE(p_ngay, "CPN_DINH_VI_TC_XEM");
            gr_ctu.DataSource = dt_ctu;
        }

        private void gr_ctu_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            try
            {
                // Loads the shipment named in the active row's so_bil cell; any exception here is
                // swallowed.
                string b_so= gr_ctu.ActiveRow.Cells["so_bil"].Text;
                CHUYEN_HANG(b_so);
            }
            catch (Exception)
            { }
        }

        private void CHUYEN_HANG( string b_so_hieu) 
        {
            try
            {
                // Expects at least two tables: table 0 holds the header and table 1 holds the
                // tracking rows.
                DataSet ds = dbsql.Fds_LKE(b_so_hieu, "CPN_TRACKING_TC");
                DataTable dt_phant = ds.Tables[0].Copy();
                DataTable dt_tiep_nhan = ds.Tables[1].Copy();
                // With no header row, b_so_id and the text boxes keep the last loaded shipment's
                // values.
                if (dt_phant.Rows.Count > 0)
                {
                    b_so_id = dt_phant.Rows[0]["so_id"].ToString();
                    l_bp.Text = dt_phant.Rows[0]["l_bp"].ToString();
                    noi_gui.Text = dt_phant.Rows[0]["noi_gui"].ToString();
                    nguoi_gui.Text = dt_phant.Rows[0]["nguoi_gui"].ToString();
                    ngay_gui.Text = dt_phant.Rows[0]["ngay_gui"].ToString();
                    dvu.Text = dt_phant.Rows[0]["dvu"].ToString();
                    noi_den.Text = dt_phant.Rows[0]["noi_den"].ToString();
                    ngay_nhan.Text = dt_phant.Rows[0]["ngay_nhan"].ToString();
                    nguoi_nhan.Text = dt_phant.Rows[0]["nguoi_nhan"].ToString();
                }
                // An empty result still gets one blank row, so the grid always has a row to type
                // into.
                if (dt_tiep_nhan.Rows.Count == 0) dt_tiep_nhan.Rows.Add();
                // Passed by ref, so bang.bang_ultra can reload or replace ultraDataSource1 before
                // the grid is bound to it again.
                bang.bang_ultra(ref ultraDataSource1, dt_tiep_nhan);
                gr_dinhvi.DataSource = ultraDataSource1;
                grid2.P_DAT_STT(gr_dinhvi);
            }
            catch(Exception ex) 
            {
                // Shows the full exception text, stack trace included.
                MessageBox.Show(ex.ToString());
            }          
        }

        private void gr_ctu_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Disposes the designer's component container, which holds both UltraDataSource instances,
        /// then the base form.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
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
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("den_di", -1, "den_di");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_dvi", -1, "ten_dvi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_tt", -1, "ten_tt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("chi_tiet");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn29 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn30 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("den_di");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn31 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_dvi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn32 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_tt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn33 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("chi_tiet");
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_bill", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn36 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn37 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_bill");
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            this.lbl1 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl2 = new Infragistics.Win.Misc.UltraLabel();
            this.so_hieu = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.gr_dinhvi = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.l_bp = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.noi_gui = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ngay_gui = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ngay_nhan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.noi_den = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.dvu = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.nguoi_gui = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.nguoi_nhan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.nut1 = new Cthuvien.nut();
            this.gr_ctu = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ngay_ht = new Cthuvien.ngay();
            this.ma_kh = new Cthuvien.ma();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.den_di = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.ten_dvi = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.ten_tt = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            ((System.ComponentModel.ISupportInitialize)(this.so_hieu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_dinhvi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.l_bp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noi_gui)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngay_gui)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngay_nhan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noi_den)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nguoi_gui)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nguoi_nhan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.den_di)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_dvi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_tt)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl1
            // 
            appearance60.TextHAlignAsString = "Center";
            this.lbl1.Appearance = appearance60;
            this.lbl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl1.Location = new System.Drawing.Point(305, 3);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(224, 23);
            this.lbl1.TabIndex = 54;
            this.lbl1.Text = "Nhập thông tin định vị";
            // 
            // lbl2
            // 
            this.lbl2.Location = new System.Drawing.Point(355, 33);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(56, 22);
            this.lbl2.TabIndex = 66;
            this.lbl2.Text = "Số bill";
            // 
            // so_hieu
            // 
            this.so_hieu.Location = new System.Drawing.Point(394, 31);
            this.so_hieu.Name = "so_hieu";
            this.so_hieu.Size = new System.Drawing.Size(86, 21);
            this.so_hieu.StyleSetName = "1";
            this.so_hieu.TabIndex = 1;
            this.so_hieu.ValueChanged += new System.EventHandler(this.so_hieu_ValueChanged);
            this.so_hieu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.so_hieu_KeyDown);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(5, 130);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(114, 23);
            this.ultraLabel5.TabIndex = 75;
            this.ultraLabel5.Text = "Thông tin khai thác";
            // 
            // gr_dinhvi
            // 
            this.gr_dinhvi.DataSource = this.ultraDataSource1;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_dinhvi.DisplayLayout.Appearance = appearance35;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn2.Header.VisiblePosition = 0;
            ultraGridColumn2.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn2.Width = 43;
            ultraGridColumn8.Header.Caption = "Giờ";
            ultraGridColumn8.Header.VisiblePosition = 1;
            ultraGridColumn8.Width = 60;
            ultraGridColumn36.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            ultraGridColumn36.Header.Caption = "Ngày";
            ultraGridColumn36.Header.VisiblePosition = 2;
            ultraGridColumn36.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars;
            ultraGridColumn36.MaskInput = "{LOC}dd/mm/yyyy";
            ultraGridColumn36.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn36.Width = 90;
            ultraGridColumn37.Header.Caption = "Đến/đi";
            ultraGridColumn37.Header.VisiblePosition = 3;
            ultraGridColumn37.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn37.Width = 70;
            ultraGridColumn38.Header.Caption = "Đơn vị";
            ultraGridColumn38.Header.VisiblePosition = 4;
            ultraGridColumn38.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn38.Width = 150;
            ultraGridColumn39.Header.Caption = "Trung tâm";
            ultraGridColumn39.Header.VisiblePosition = 5;
            ultraGridColumn39.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn39.Width = 150;
            ultraGridColumn40.Header.Caption = "Chi tiết";
            ultraGridColumn40.Header.VisiblePosition = 6;
            ultraGridColumn40.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn40.Width = 320;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn2,
            ultraGridColumn8,
            ultraGridColumn36,
            ultraGridColumn37,
            ultraGridColumn38,
            ultraGridColumn39,
            ultraGridColumn40});
            ultraGridBand1.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            this.gr_dinhvi.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gr_dinhvi.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_dinhvi.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_dinhvi.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance36.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance36.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance36.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_dinhvi.DisplayLayout.GroupByBox.Appearance = appearance36;
            appearance37.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_dinhvi.DisplayLayout.GroupByBox.BandLabelAppearance = appearance37;
            this.gr_dinhvi.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance38.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance38.BackColor2 = System.Drawing.SystemColors.Control;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance38.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_dinhvi.DisplayLayout.GroupByBox.PromptAppearance = appearance38;
            this.gr_dinhvi.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_dinhvi.DisplayLayout.MaxRowScrollRegions = 1;
            appearance39.BackColor = System.Drawing.SystemColors.Window;
            appearance39.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_dinhvi.DisplayLayout.Override.ActiveCellAppearance = appearance39;
            appearance40.BackColor = System.Drawing.SystemColors.Highlight;
            appearance40.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_dinhvi.DisplayLayout.Override.ActiveRowAppearance = appearance40;
            this.gr_dinhvi.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.gr_dinhvi.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_dinhvi.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            this.gr_dinhvi.DisplayLayout.Override.CardAreaAppearance = appearance41;
            appearance42.BorderColor = System.Drawing.Color.Silver;
            appearance42.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_dinhvi.DisplayLayout.Override.CellAppearance = appearance42;
            this.gr_dinhvi.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_dinhvi.DisplayLayout.Override.CellPadding = 0;
            appearance43.BackColor = System.Drawing.SystemColors.Control;
            appearance43.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance43.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance43.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_dinhvi.DisplayLayout.Override.GroupByRowAppearance = appearance43;
            appearance44.TextHAlignAsString = "Left";
            this.gr_dinhvi.DisplayLayout.Override.HeaderAppearance = appearance44;
            this.gr_dinhvi.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_dinhvi.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance45.BackColor = System.Drawing.SystemColors.Window;
            appearance45.BorderColor = System.Drawing.Color.Silver;
            this.gr_dinhvi.DisplayLayout.Override.RowAppearance = appearance45;
            this.gr_dinhvi.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gr_dinhvi.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Free;
            this.gr_dinhvi.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gr_dinhvi.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance46.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_dinhvi.DisplayLayout.Override.TemplateAddRowAppearance = appearance46;
            this.gr_dinhvi.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_dinhvi.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_dinhvi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gr_dinhvi.Location = new System.Drawing.Point(5, 149);
            this.gr_dinhvi.Name = "gr_dinhvi";
            this.gr_dinhvi.Size = new System.Drawing.Size(923, 242);
            this.gr_dinhvi.TabIndex = 4;
            this.gr_dinhvi.Text = "ultraGrid2";
            this.gr_dinhvi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gr_dinhvi_KeyDown);
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn29,
            ultraDataColumn30,
            ultraDataColumn31,
            ultraDataColumn32,
            ultraDataColumn33});
            this.ultraDataSource1.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            // 
            // l_bp
            // 
            this.l_bp.Location = new System.Drawing.Point(128, 70);
            this.l_bp.Name = "l_bp";
            this.l_bp.ReadOnly = true;
            this.l_bp.Size = new System.Drawing.Size(86, 21);
            this.l_bp.StyleSetName = "1";
            this.l_bp.TabIndex = 9;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(66, 74);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(56, 22);
            this.ultraLabel1.TabIndex = 93;
            this.ultraLabel1.Text = "Loại bp";
            // 
            // noi_gui
            // 
            this.noi_gui.Location = new System.Drawing.Point(302, 70);
            this.noi_gui.Name = "noi_gui";
            this.noi_gui.ReadOnly = true;
            this.noi_gui.Size = new System.Drawing.Size(86, 21);
            this.noi_gui.StyleSetName = "1";
            this.noi_gui.TabIndex = 10;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(240, 74);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(56, 22);
            this.ultraLabel2.TabIndex = 95;
            this.ultraLabel2.Text = "Nơi gửi";
            // 
            // ngay_gui
            // 
            this.ngay_gui.Location = new System.Drawing.Point(485, 70);
            this.ngay_gui.Name = "ngay_gui";
            this.ngay_gui.ReadOnly = true;
            this.ngay_gui.Size = new System.Drawing.Size(86, 21);
            this.ngay_gui.StyleSetName = "1";
            this.ngay_gui.TabIndex = 11;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(412, 74);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(56, 22);
            this.ultraLabel3.TabIndex = 97;
            this.ultraLabel3.Text = "Ngày gửi";
            // 
            // ngay_nhan
            // 
            this.ngay_nhan.Location = new System.Drawing.Point(485, 98);
            this.ngay_nhan.Name = "ngay_nhan";
            this.ngay_nhan.Size = new System.Drawing.Size(86, 21);
            this.ngay_nhan.StyleSetName = "1";
            this.ngay_nhan.TabIndex = 2;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(411, 102);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(69, 22);
            this.ultraLabel4.TabIndex = 103;
            this.ultraLabel4.Text = "Ngày nhận";
            // 
            // noi_den
            // 
            this.noi_den.Location = new System.Drawing.Point(302, 98);
            this.noi_den.Name = "noi_den";
            this.noi_den.ReadOnly = true;
            this.noi_den.Size = new System.Drawing.Size(86, 21);
            this.noi_den.StyleSetName = "1";
            this.noi_den.TabIndex = 14;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(240, 102);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(56, 22);
            this.ultraLabel6.TabIndex = 101;
            this.ultraLabel6.Text = "Nơi đến";
            // 
            // dvu
            // 
            this.dvu.Location = new System.Drawing.Point(128, 98);
            this.dvu.Name = "dvu";
            this.dvu.ReadOnly = true;
            this.dvu.Size = new System.Drawing.Size(86, 21);
            this.dvu.StyleSetName = "1";
            this.dvu.TabIndex = 13;
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Location = new System.Drawing.Point(66, 102);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(56, 22);
            this.ultraLabel7.TabIndex = 99;
            this.ultraLabel7.Text = "Dịch vụ";
            // 
            // nguoi_gui
            // 
            this.nguoi_gui.Location = new System.Drawing.Point(670, 70);
            this.nguoi_gui.Name = "nguoi_gui";
            this.nguoi_gui.ReadOnly = true;
            this.nguoi_gui.Size = new System.Drawing.Size(86, 21);
            this.nguoi_gui.StyleSetName = "1";
            this.nguoi_gui.TabIndex = 12;
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Location = new System.Drawing.Point(599, 74);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(56, 22);
            this.ultraLabel8.TabIndex = 105;
            this.ultraLabel8.Text = "Người gửi";
            // 
            // nguoi_nhan
            // 
            this.nguoi_nhan.Location = new System.Drawing.Point(669, 97);
            this.nguoi_nhan.Name = "nguoi_nhan";
            this.nguoi_nhan.Size = new System.Drawing.Size(86, 21);
            this.nguoi_nhan.StyleSetName = "1";
            this.nguoi_nhan.TabIndex = 3;
            this.nguoi_nhan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nguoi_nhan_KeyDown);
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Location = new System.Drawing.Point(599, 101);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(64, 22);
            this.ultraLabel9.TabIndex = 107;
            this.ultraLabel9.Text = "Người nhận";
            // 
            // nut1
            // 
            this.nut1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaToolbarButton;
            this.nut1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nut1.Location = new System.Drawing.Point(337, 397);
            this.nut1.Name = "nut1";
            this.nut1.Size = new System.Drawing.Size(75, 25);
            this.nut1.TabIndex = 5;
            this.nut1.Text = "Lưu";
            this.nut1.Click += new System.EventHandler(this.nut1_Click);
            // 
            // gr_ctu
            // 
            this.gr_ctu.DataSource = this.ultraDataSource2;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            appearance47.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_ctu.DisplayLayout.Appearance = appearance47;
            ultraGridColumn50.Header.VisiblePosition = 0;
            ultraGridColumn50.Hidden = true;
            ultraGridColumn51.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn51.Header.Caption = "Số bill";
            ultraGridColumn51.Header.VisiblePosition = 1;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn50,
            ultraGridColumn51});
            this.gr_ctu.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.gr_ctu.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_ctu.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance48.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance48.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance48.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance48.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu.DisplayLayout.GroupByBox.Appearance = appearance48;
            appearance49.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu.DisplayLayout.GroupByBox.BandLabelAppearance = appearance49;
            this.gr_ctu.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance50.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance50.BackColor2 = System.Drawing.SystemColors.Control;
            appearance50.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance50.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu.DisplayLayout.GroupByBox.PromptAppearance = appearance50;
            this.gr_ctu.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_ctu.DisplayLayout.MaxRowScrollRegions = 1;
            appearance51.BackColor = System.Drawing.SystemColors.Window;
            appearance51.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_ctu.DisplayLayout.Override.ActiveCellAppearance = appearance51;
            appearance52.BackColor = System.Drawing.SystemColors.Highlight;
            appearance52.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_ctu.DisplayLayout.Override.ActiveRowAppearance = appearance52;
            this.gr_ctu.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_ctu.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_ctu.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance53.BackColor = System.Drawing.SystemColors.Window;
            this.gr_ctu.DisplayLayout.Override.CardAreaAppearance = appearance53;
            appearance54.BorderColor = System.Drawing.Color.Silver;
            appearance54.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_ctu.DisplayLayout.Override.CellAppearance = appearance54;
            this.gr_ctu.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_ctu.DisplayLayout.Override.CellPadding = 0;
            appearance55.BackColor = System.Drawing.SystemColors.Control;
            appearance55.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance55.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance55.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance55.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu.DisplayLayout.Override.GroupByRowAppearance = appearance55;
            appearance56.TextHAlignAsString = "Left";
            this.gr_ctu.DisplayLayout.Override.HeaderAppearance = appearance56;
            this.gr_ctu.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_ctu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance57.BackColor = System.Drawing.SystemColors.Window;
            appearance57.BorderColor = System.Drawing.Color.Silver;
            this.gr_ctu.DisplayLayout.Override.RowAppearance = appearance57;
            this.gr_ctu.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_ctu.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_ctu.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance58.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_ctu.DisplayLayout.Override.TemplateAddRowAppearance = appearance58;
            this.gr_ctu.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_ctu.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_ctu.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gr_ctu.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.gr_ctu.Location = new System.Drawing.Point(934, 65);
            this.gr_ctu.Name = "gr_ctu";
            this.gr_ctu.Size = new System.Drawing.Size(137, 321);
            this.gr_ctu.TabIndex = 8;
            this.gr_ctu.Text = "gr_bp";
            this.gr_ctu.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_ctu_ClickCell);
            this.gr_ctu.Click += new System.EventHandler(this.gr_ctu_Click);
            // 
            // ultraDataSource2
            // 
            this.ultraDataSource2.Band.Columns.AddRange(new object[] {
            ultraDataColumn36,
            ultraDataColumn37});
            this.ultraDataSource2.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            // 
            // ngay_ht
            // 
            appearance59.TextHAlignAsString = "Center";
            this.ngay_ht.Appearance = appearance59;
            this.ngay_ht.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngay_ht.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.ngay_ht.f_sht_tkhao = "";
            this.ngay_ht.f_tkhao = "";
            this.ngay_ht.InputMask = "{LOC}dd/mm/yyyy";
            this.ngay_ht.kieu_date = false;
            this.ngay_ht.ktra = false;
            this.ngay_ht.Location = new System.Drawing.Point(1007, 6);
            this.ngay_ht.Name = "ngay_ht";
            this.ngay_ht.PromptChar = ' ';
            this.ngay_ht.Size = new System.Drawing.Size(64, 20);
            this.ngay_ht.TabIndex = 6;
            this.ngay_ht.ten = "";
            this.ngay_ht.Text = "29/06/2016";
            this.ngay_ht.Leave += new System.EventHandler(this.ngay_ht_Leave);
            // 
            // ma_kh
            // 
            appearance61.ForeColor = System.Drawing.Color.MediumBlue;
            appearance61.TextHAlignAsString = "Center";
            this.ma_kh.Appearance = appearance61;
            this.ma_kh.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ma_kh.f_sht_tkhao = "";
            this.ma_kh.f_tkhao = "";
            this.ma_kh.gchu = "";
            this.ma_kh.kt_loc = "/:";
            this.ma_kh.ktra = "";
            this.ma_kh.lke = "";
            this.ma_kh.Location = new System.Drawing.Point(1007, 31);
            this.ma_kh.Name = "ma_kh";
            this.ma_kh.Size = new System.Drawing.Size(64, 21);
            this.ma_kh.TabIndex = 7;
            this.ma_kh.ten = "";
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Location = new System.Drawing.Point(956, 7);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(56, 22);
            this.ultraLabel10.TabIndex = 135;
            this.ultraLabel10.Text = "Ngày bill";
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.Location = new System.Drawing.Point(958, 37);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(38, 22);
            this.ultraLabel11.TabIndex = 136;
            this.ultraLabel11.Text = "Mã kh";
            // 
            // den_di
            // 
            appearance62.BackColor = System.Drawing.SystemColors.Window;
            appearance62.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.den_di.DisplayLayout.Appearance = appearance62;
            this.den_di.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.den_di.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance63.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance63.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance63.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance63.BorderColor = System.Drawing.SystemColors.Window;
            this.den_di.DisplayLayout.GroupByBox.Appearance = appearance63;
            appearance64.ForeColor = System.Drawing.SystemColors.GrayText;
            this.den_di.DisplayLayout.GroupByBox.BandLabelAppearance = appearance64;
            this.den_di.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance65.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance65.BackColor2 = System.Drawing.SystemColors.Control;
            appearance65.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance65.ForeColor = System.Drawing.SystemColors.GrayText;
            this.den_di.DisplayLayout.GroupByBox.PromptAppearance = appearance65;
            this.den_di.DisplayLayout.MaxColScrollRegions = 1;
            this.den_di.DisplayLayout.MaxRowScrollRegions = 1;
            appearance66.BackColor = System.Drawing.SystemColors.Window;
            appearance66.ForeColor = System.Drawing.SystemColors.ControlText;
            this.den_di.DisplayLayout.Override.ActiveCellAppearance = appearance66;
            appearance67.BackColor = System.Drawing.SystemColors.Highlight;
            appearance67.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.den_di.DisplayLayout.Override.ActiveRowAppearance = appearance67;
            this.den_di.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.den_di.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance68.BackColor = System.Drawing.SystemColors.Window;
            this.den_di.DisplayLayout.Override.CardAreaAppearance = appearance68;
            appearance69.BorderColor = System.Drawing.Color.Silver;
            appearance69.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.den_di.DisplayLayout.Override.CellAppearance = appearance69;
            this.den_di.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.den_di.DisplayLayout.Override.CellPadding = 0;
            appearance70.BackColor = System.Drawing.SystemColors.Control;
            appearance70.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance70.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance70.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance70.BorderColor = System.Drawing.SystemColors.Window;
            this.den_di.DisplayLayout.Override.GroupByRowAppearance = appearance70;
            appearance71.TextHAlignAsString = "Left";
            this.den_di.DisplayLayout.Override.HeaderAppearance = appearance71;
            this.den_di.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.den_di.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance72.BackColor = System.Drawing.SystemColors.Window;
            appearance72.BorderColor = System.Drawing.Color.Silver;
            this.den_di.DisplayLayout.Override.RowAppearance = appearance72;
            this.den_di.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance73.BackColor = System.Drawing.SystemColors.ControlLight;
            this.den_di.DisplayLayout.Override.TemplateAddRowAppearance = appearance73;
            this.den_di.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.den_di.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.den_di.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.den_di.DisplayMember = "ma";
            this.den_di.Location = new System.Drawing.Point(639, 390);
            this.den_di.Name = "den_di";
            this.den_di.Size = new System.Drawing.Size(16, 34);
            this.den_di.TabIndex = 152;
            this.den_di.ValueMember = "ma";
            this.den_di.Visible = false;
            // 
            // ten_dvi
            // 
            appearance74.BackColor = System.Drawing.SystemColors.Window;
            appearance74.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ten_dvi.DisplayLayout.Appearance = appearance74;
            this.ten_dvi.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ten_dvi.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance75.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance75.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance75.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance75.BorderColor = System.Drawing.SystemColors.Window;
            this.ten_dvi.DisplayLayout.GroupByBox.Appearance = appearance75;
            appearance76.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ten_dvi.DisplayLayout.GroupByBox.BandLabelAppearance = appearance76;
            this.ten_dvi.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance77.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance77.BackColor2 = System.Drawing.SystemColors.Control;
            appearance77.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance77.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ten_dvi.DisplayLayout.GroupByBox.PromptAppearance = appearance77;
            this.ten_dvi.DisplayLayout.MaxColScrollRegions = 1;
            this.ten_dvi.DisplayLayout.MaxRowScrollRegions = 1;
            appearance78.BackColor = System.Drawing.SystemColors.Window;
            appearance78.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ten_dvi.DisplayLayout.Override.ActiveCellAppearance = appearance78;
            appearance79.BackColor = System.Drawing.SystemColors.Highlight;
            appearance79.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ten_dvi.DisplayLayout.Override.ActiveRowAppearance = appearance79;
            this.ten_dvi.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ten_dvi.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance80.BackColor = System.Drawing.SystemColors.Window;
            this.ten_dvi.DisplayLayout.Override.CardAreaAppearance = appearance80;
            appearance81.BorderColor = System.Drawing.Color.Silver;
            appearance81.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ten_dvi.DisplayLayout.Override.CellAppearance = appearance81;
            this.ten_dvi.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ten_dvi.DisplayLayout.Override.CellPadding = 0;
            appearance82.BackColor = System.Drawing.SystemColors.Control;
            appearance82.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance82.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance82.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance82.BorderColor = System.Drawing.SystemColors.Window;
            this.ten_dvi.DisplayLayout.Override.GroupByRowAppearance = appearance82;
            appearance83.TextHAlignAsString = "Left";
            this.ten_dvi.DisplayLayout.Override.HeaderAppearance = appearance83;
            this.ten_dvi.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ten_dvi.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance84.BackColor = System.Drawing.SystemColors.Window;
            appearance84.BorderColor = System.Drawing.Color.Silver;
            this.ten_dvi.DisplayLayout.Override.RowAppearance = appearance84;
            this.ten_dvi.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance85.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ten_dvi.DisplayLayout.Override.TemplateAddRowAppearance = appearance85;
            this.ten_dvi.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ten_dvi.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ten_dvi.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ten_dvi.DisplayMember = "ma";
            this.ten_dvi.Location = new System.Drawing.Point(661, 390);
            this.ten_dvi.Name = "ten_dvi";
            this.ten_dvi.Size = new System.Drawing.Size(16, 34);
            this.ten_dvi.TabIndex = 153;
            this.ten_dvi.ValueMember = "ma";
            this.ten_dvi.Visible = false;
            // 
            // ten_tt
            // 
            appearance86.BackColor = System.Drawing.SystemColors.Window;
            appearance86.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ten_tt.DisplayLayout.Appearance = appearance86;
            this.ten_tt.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ten_tt.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance87.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance87.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance87.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance87.BorderColor = System.Drawing.SystemColors.Window;
            this.ten_tt.DisplayLayout.GroupByBox.Appearance = appearance87;
            appearance88.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ten_tt.DisplayLayout.GroupByBox.BandLabelAppearance = appearance88;
            this.ten_tt.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance89.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance89.BackColor2 = System.Drawing.SystemColors.Control;
            appearance89.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance89.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ten_tt.DisplayLayout.GroupByBox.PromptAppearance = appearance89;
            this.ten_tt.DisplayLayout.MaxColScrollRegions = 1;
            this.ten_tt.DisplayLayout.MaxRowScrollRegions = 1;
            appearance90.BackColor = System.Drawing.SystemColors.Window;
            appearance90.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ten_tt.DisplayLayout.Override.ActiveCellAppearance = appearance90;
            appearance91.BackColor = System.Drawing.SystemColors.Highlight;
            appearance91.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ten_tt.DisplayLayout.Override.ActiveRowAppearance = appearance91;
            this.ten_tt.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ten_tt.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance92.BackColor = System.Drawing.SystemColors.Window;
            this.ten_tt.DisplayLayout.Override.CardAreaAppearance = appearance92;
            appearance93.BorderColor = System.Drawing.Color.Silver;
            appearance93.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ten_tt.DisplayLayout.Override.CellAppearance = appearance93;
            this.ten_tt.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ten_tt.DisplayLayout.Override.CellPadding = 0;
            appearance94.BackColor = System.Drawing.SystemColors.Control;
            appearance94.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance94.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance94.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance94.BorderColor = System.Drawing.SystemColors.Window;
            this.ten_tt.DisplayLayout.Override.GroupByRowAppearance = appearance94;
            appearance95.TextHAlignAsString = "Left";
            this.ten_tt.DisplayLayout.Override.HeaderAppearance = appearance95;
            this.ten_tt.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ten_tt.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance96.BackColor = System.Drawing.SystemColors.Window;
            appearance96.BorderColor = System.Drawing.Color.Silver;
            this.ten_tt.DisplayLayout.Override.RowAppearance = appearance96;
            this.ten_tt.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance97.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ten_tt.DisplayLayout.Override.TemplateAddRowAppearance = appearance97;
            this.ten_tt.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ten_tt.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ten_tt.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ten_tt.DisplayMember = "ma";
            this.ten_tt.Location = new System.Drawing.Point(683, 390);
            this.ten_tt.Name = "ten_tt";
            this.ten_tt.Size = new System.Drawing.Size(16, 34);
            this.ten_tt.TabIndex = 154;
            this.ten_tt.ValueMember = "ma";
            this.ten_tt.Visible = false;
            // 
            // lo_trinh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1079, 436);
            this.Controls.Add(this.ten_tt);
            this.Controls.Add(this.ten_dvi);
            this.Controls.Add(this.den_di);
            this.Controls.Add(this.ultraLabel11);
            this.Controls.Add(this.ngay_ht);
            this.Controls.Add(this.ultraLabel10);
            this.Controls.Add(this.ma_kh);
            this.Controls.Add(this.gr_ctu);
            this.Controls.Add(this.nut1);
            this.Controls.Add(this.nguoi_nhan);
            this.Controls.Add(this.ultraLabel9);
            this.Controls.Add(this.nguoi_gui);
            this.Controls.Add(this.ultraLabel8);
            this.Controls.Add(this.ngay_nhan);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.noi_den);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.dvu);
            this.Controls.Add(this.ultraLabel7);
            this.Controls.Add(this.ngay_gui);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.noi_gui);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.l_bp);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.gr_dinhvi);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.so_hieu);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.lbl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "lo_trinh";
            this.Text = "dinhvi";
            this.Load += new System.EventHandler(this.lo_trinh_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lo_trinh_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.so_hieu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_dinhvi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.l_bp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noi_gui)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngay_gui)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngay_nhan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noi_den)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nguoi_gui)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nguoi_nhan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.den_di)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_dvi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_tt)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
