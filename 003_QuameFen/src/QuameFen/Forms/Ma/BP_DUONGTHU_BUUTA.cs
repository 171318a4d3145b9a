/*
 * Maintains records that each pair a code (MA) and a name (ten) with a set of post office codes in
 * ltren and a set of codes chosen into lphai from ltrai. grLKE lists every record through
 * LoadData. Activating a list row, or leaving MA with a known code, loads that record's DataSet:
 * table 0 is the header row, and tables 1, 2 and 3 fill ltren, lphai and ltrai. Each of those
 * tables gets a boolean checkbox column "c", which drives the bulk move and removal buttons.
 * Saving sends the grids as XML to PBP_MA_DUONGTHU_BUUTA_NH with action "N", and deleting sends
 * "X".
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using System.Data.OleDb;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

using QuameFen.Classes;

namespace QuameFen.Forms.Ma
{
	public class BP_DUONGTHU_BUUTA : fnhap
	{
		private Infragistics.Win.UltraWinGrid.UltraGrid ltrai;
		private System.Windows.Forms.Label nsd;
		private System.Windows.Forms.TextBox ten;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox MA;
		private System.Windows.Forms.Label label2;
		private Infragistics.Win.UltraWinGrid.UltraGrid grLKE;
		private System.Windows.Forms.Button xoa;
		private System.Windows.Forms.Button nhap;
		private System.Windows.Forms.Label label18;
		private Infragistics.Win.UltraWinGrid.UltraGrid lphai;
		private System.Windows.Forms.Button trai;
		private System.Windows.Forms.Button phai;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox ma_bc;
		private System.Windows.Forms.Button nhap_bc;
		private System.Windows.Forms.Button xoa_bc;
		private Infragistics.Win.UltraWinGrid.UltraGrid ltren;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.ComponentModel.IContainer components = null;

		public BP_DUONGTHU_BUUTA()
		{
			InitializeComponent();
		}

		private void BP_ma_duongthu_buuta_Load(object sender, System.EventArgs e)
		{
			LoadData();
		}

		private void Ma_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{			
			// As the form closes, passControl, when set, receives the MA text box.
			if (passControl!=null) passControl.Invoke(MA);
		}

		private void grLKE_BeforeRowActivate(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
		{
			// The activated row's "ma" value picks which record's tables are loaded into the three
			// detail grids.
			String ma = Cthuvien.chuyen.OBJ_S(e.Row.Cells["ma"].Value);
			DataSet d = Cbp_ma_duongthu_buuta.PBP_MA_DUONGTHU_BUUTA_XEM(ma);
			form.P_ROW_TEXT(this, e.Row, "ma_bc");
			DataTable dt=d.Tables[1];
			bang.P_THEM_COL(ref dt, "c",false);
			ltren.SetDataBinding(dt, "", true);
			DataTable dt2 = d.Tables[2];
			bang.P_THEM_COL(ref dt2, "c", false);
			lphai.SetDataBinding(dt2, "", true);
			DataTable dt3 = d.Tables[3];
			bang.P_THEM_COL(ref dt3, "c", false);
			ltrai.SetDataBinding(dt3, "", true);
		}

		private void Ma_Leave(object sender, System.EventArgs e)
		{
			// An empty code resets the detail grids through MA_NULL.
			if (MA.Text == "")
			{
				MA_NULL();
				return;
			}
			DataSet d = Cbp_ma_duongthu_buuta.PBP_MA_DUONGTHU_BUUTA_XEM(MA.Text);
			// For an unknown code the grids reset and form1.P_MOI runs. The typed code is saved in
			// Km first and restored afterwards, so it survives P_MOI and can start a new record.
			if (d.Tables[0].Rows.Count == 0)
			{
				MA_NULL();
				String Km = MA.Text;
				form1.P_MOI(this);
				MA.Text = Km;
				return;
			}
			form.P_ROW_TEXT(this, d.Tables[0].Rows[0], "ma_bc,MA");
            
			DataTable dt = d.Tables[1];
			bang.P_THEM_COL(ref dt, "c", false);
			ltren.SetDataBinding(dt, "", true);
			DataTable dt2 = d.Tables[2];
			bang.P_THEM_COL(ref dt2, "c", false);
			lphai.SetDataBinding(dt2, "", true);

			DataTable dt3 = d.Tables[3];
			bang.P_THEM_COL(ref dt3, "c", false);
			ltrai.SetDataBinding(dt3, "", true);			

			// Reselects the list row whose code matches MA.
			grLKE.ActiveRow = grid2.Fgr_TIM_ROW(grLKE, chuyen.OBJ_S(MA.Text));
		}

		private void nhap_bc_Click(object sender, System.EventArgs e)
		{   
			// An empty post office code is ignored.
			if (ma_bc.Text == "") return;
			
			// The code must resolve through Cht_ma_dvi.P_TIM, whose "ten" value becomes the new
			// row's name.
			DataRow dr = Cht_ma_dvi.P_TIM(chuyen.OBJ_S(ma_bc.Text));
			if (dr == null)
			{
				form.P_LOI (this,"Sai mã bưu cục!");
				ma_bc.Focus();
				return;
			}
			DataTable dt = grid2.Fdt_GRID_BANG(ltren);
			bang.P_DON(ref dt,"ma_bc");
			// The new row starts unchecked in column "c".
			bang.P_THEM_HANG(ref dt, new string[] { "c", "ma_bc", "ten" }, new object[] { false, ma_bc.Text, dr["ten"] });
			ltren.SetDataBinding(dt, "", true);
		}

		private void xoa_bc_Click(object sender, System.EventArgs e)
		{
			// Gathers the ma_bc of every checked row into dt2, then P_BO_HANG removes the matching
			// rows from the grid's table. For example, rows A (checked) and B (unchecked) leave
			// only B.
			DataTable dtgoc = grid2.Fdt_GRID_BANG(ltren);
			bang.P_DON(ref dtgoc,"ma_bc");
			DataTable dt2 = new DataTable();
			bang.P_THEM_COL(ref dt2, new string[] { "ma_bc" });
			for (int i = 0; i < dtgoc.Rows.Count; i++)
			{
				// OBJ_S of a checked cell gives "True", and ToUpper makes the comparison
				// case-insensitive.
				if (chuyen.OBJ_S(dtgoc.Rows[i]["c"]).ToUpper() == "TRUE") bang.P_THEM_HANG(ref dt2, new string[] { "ma_bc" }, new object[] { dtgoc.Rows[i]["ma_bc"]});
			}
			bang.P_BO_HANG(ref dtgoc, "ma_bc", dt2,"ma_bc");
			ltren.SetDataBinding(dtgoc, "", true);
		}
		/// <summary>
		/// Ghi
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Nhap_Click(object sender, System.EventArgs e)
		{   
			// Checks run in this order: the code, then at least one ltren row, then at least one
			// lphai row.
			if (MA.Text == "")
			{
				MessageBox.Show ("loi:Hãy nhập mã:loi");
				MA.Focus();
				return;
			}
			try
			{   
				DataTable dtBD = grid2.Fdt_GRID_BANG(ltren);
				bang.P_BO_COT(ref dtBD,"c");
				DataTable dtD = grid2.Fdt_GRID_BANG(lphai);
				bang.P_BO_COT(ref dtD,"c");
				if (dtBD.Rows.Count < 1)
				{
					form.P_LOI("Hãy nhập bưu cục thuộc đường thư");
					ma_bc.Focus();
					return;
				}
				if (dtD.Rows.Count < 1)
				{
					form.P_LOI("Hãy nhập bưu tá thuộc đường thư");
					// Focus goes to ltrai, the list that lphai's entries are moved from.
					ltrai.Focus();
					return;
				}
				dbsql.P_GOIHAM(new object[] { "N", chuyen.OBJ_S(MA.Text), chuyen.OBJ_S(ten.Text)
				                 ,dbsql.Fxml_XML(dtD),dbsql.Fxml_XML(dtBD) },"PBP_MA_DUONGTHU_BUUTA_NH");
				String Km = MA.Text;
				// After reloading, the saved code reselects the record's row.
				LoadData();
				grLKE.ActiveRow = grid2.Fgr_TIM_ROW(grLKE, chuyen.OBJ_S(Km));
			}
			catch(Exception loi)
			{
				form2.P_LOI (this,loi.Message); }	
		}
		
		/// <summary>
		/// Xoa
		/// </summary>
		private void Xoa_Click(object sender, System.EventArgs e)
		{
			try
			{   
				Infragistics.Win.UltraWinGrid.UltraGridRow dr = grLKE.ActiveRow;
				if(dr == null) return;
				// The row above the deleted one is reselected afterwards. Deleting index 3
				// activates index 2. Deleting index 0 gives -1, which resets the form instead.
				int i = grLKE.ActiveRow.Index-1;
				DataTable dt = new DataTable();
				DataTable dt2 = new DataTable();
				// The delete is keyed on MA.Text, not on the active row's own value. The two XML
				// arguments are built from empty tables.
				dbsql.P_GOIHAM(new object[] {"X", chuyen.OBJ_S(MA.Text), chuyen.OBJ_S(ten.Text)
												,dbsql.Fxml_XML(dt),dbsql.Fxml_XML(dt2) },"PBP_MA_DUONGTHU_BUUTA_NH");
				LoadData();
				if (i >= 0 && i < grLKE.Rows.Count) grLKE.ActiveRow = grLKE.Rows[i];
				else
				{
					MA_NULL();
					form.P_MOI(this,"ma,ten");
				}
				MA.Focus();
			}
			catch(Exception loi)
			{ form2.P_LOI (this,loi.Message); }
		}

		private void phai_Click(object sender, System.EventArgs e)
		{
			
			DataTable dtBPD = grid2.Fdt_GRID_BANG(ltrai);
			DataTable dtBPP = grid2.Fdt_GRID_BANG(lphai);
			// Clone copies only the schema. Checked rows are copied into it unchecked, removed
			// from ltrai by their "c" value, and appended to lphai.
			DataTable dt = dtBPD.Clone();

			for (int i = 0; i < dtBPD.Rows.Count; i++)
			{
				if (chuyen.OBJ_S(dtBPD.Rows[i]["c"]).ToUpper() == "TRUE")
				{
					bang.P_THEM_HANG(ref dt, new string[] { "c", "ma", "ten" }, new object[] { false, dtBPD.Rows[i]["ma"], dtBPD.Rows[i]["ten"] });
					dt.AcceptChanges();
				}
			}
			bang.P_BO_HANG(ref dtBPD, "c", "True");
			
			bang.P_THEM_HANG(ref dtBPP, dt);

			ltrai.SetDataBinding(dtBPD, "", true);
			lphai.SetDataBinding(dtBPP, "", true);
		}

		private void trai_Click(object sender, System.EventArgs e)
		{   
			
			try
			{
				DataTable dtBPD = grid2.Fdt_GRID_BANG(ltrai);
				DataTable dtBPP = grid2.Fdt_GRID_BANG(lphai);
				// Mirror of phai_Click: checked rows move from lphai back to ltrai and arrive
				// unchecked.
				DataTable dt = dtBPP.Clone();

				if (dtBPP.Rows.Count > 0)
				{
					for (int i = 0; i < dtBPP.Rows.Count; i++)
					{
						if (chuyen.OBJ_S(dtBPP.Rows[i]["c"]).ToUpper() == "TRUE")
						{
							bang.P_THEM_HANG(ref dt, new string[] { "c", "ma", "ten" }, new object[] { false, dtBPP.Rows[i]["ma"], dtBPP.Rows[i]["ten"] });
							dt.AcceptChanges();
						}
					}
				}
			
				bang.P_BO_HANG(ref dtBPP, "c", "True");
				bang.P_THEM_HANG(ref dtBPD, dt);

				ltrai.SetDataBinding(dtBPD, "", true);
				lphai.SetDataBinding(dtBPP, "", true);
			}
			finally
			{
			}
		}

		private void LoadData()
		{ 
			// An empty filter fetches the full list. When the list is empty, the detail grids
			// reset.
			DataTable d = Cbp_ma_duongthu_buuta.Fdt_LKE("");
			grLKE.SetDataBinding (d,null,true);
			if (d.Rows.Count == 0) MA_NULL();
		}

		private void MA_NULL()
		{
			// Blank state: ltren and lphai get empty tables, and ltrai gets every entry from
			// Cbp_ma_buu_ta.P_LKE with a "c" column added.
			DataTable dt = new DataTable();
			bang.P_THEM_COL (ref dt, new string[] {"c", "ma_bc","ten"});
			ltren.SetDataBinding(dt, "", true);

			DataTable dtBD = Cbp_ma_buu_ta.P_LKE();
			bang.P_THEM_COL(ref dtBD, "c", false);
			bang.P_BO_COT(ref dtBD,"ngay_nh");
			ltrai.SetDataBinding(dtBD, "", true);

			DataTable dt2 = new DataTable();
			bang.P_THEM_COL (ref dt2, new string[] {"c", "ma","ten"});
			lphai.SetDataBinding(dt2, "", true);
		}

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

		/// <summary>
		/// Builds the grid layouts, with column "c" shown as a checkbox, and wires every event
		/// handler used above. KeyPreview is on so the form sees keys first.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("c");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten");
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("c");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("c");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_bc");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten");

			ltrai = new Infragistics.Win.UltraWinGrid.UltraGrid();
			nsd = new System.Windows.Forms.Label();
			ten = new System.Windows.Forms.TextBox();
			label3 = new System.Windows.Forms.Label();
			MA = new System.Windows.Forms.TextBox();
			label2 = new System.Windows.Forms.Label();
			grLKE = new Infragistics.Win.UltraWinGrid.UltraGrid();
			xoa = new System.Windows.Forms.Button();
			nhap = new System.Windows.Forms.Button();
			label18 = new System.Windows.Forms.Label();
			lphai = new Infragistics.Win.UltraWinGrid.UltraGrid();
			trai = new System.Windows.Forms.Button();
			phai = new System.Windows.Forms.Button();
			label1 = new System.Windows.Forms.Label();
			ma_bc = new System.Windows.Forms.TextBox();
			nhap_bc = new System.Windows.Forms.Button();
			xoa_bc = new System.Windows.Forms.Button();
			ltren = new Infragistics.Win.UltraWinGrid.UltraGrid();
			groupBox1 = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.ltrai)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grLKE)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lphai)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ltren)).BeginInit();
			groupBox1.SuspendLayout();
			this.SuspendLayout();
			// ltrai
			ltrai.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn1.Header.Caption = "";
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
			ultraGridColumn1.Width = 21;
			ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn2.Header.Caption = "Mã BT";
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
			ultraGridColumn2.Width = 53;
			ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn3.Header.Caption = "Tên";
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn3.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
			ultraGridColumn3.Width = 111;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
			ltrai.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			ltrai.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
			ltrai.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.ExtendFirstCell;
			ltrai.DisplayLayout.MaxRowScrollRegions = 1;
			ltrai.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			ltrai.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
			ltrai.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
			ltrai.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			ltrai.Location = new System.Drawing.Point(9, 15);
			ltrai.Name = "ltrai";
			ltrai.Size = new System.Drawing.Size(234, 282);
			ltrai.TabIndex = 6;
			// nsd
			nsd.AutoSize = true;
			nsd.Font = new System.Drawing.Font("Times New Roman", 9.75F);
			nsd.Location = new System.Drawing.Point(260, 7);
			nsd.Name = "nsd";
			nsd.Size = new System.Drawing.Size(27, 15);
			nsd.TabIndex = 383;
			nsd.Text = "nsd";
			// ten
			ten.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			ten.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			ten.Location = new System.Drawing.Point(128, 30);
			ten.Name = "ten";
			ten.Size = new System.Drawing.Size(410, 22);
			ten.TabIndex = 1;
			// label3
			label3.AutoSize = true;
			label3.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			label3.Location = new System.Drawing.Point(3, 33);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(28, 15);
			label3.TabIndex = 381;
			label3.Text = "Tên";
			// MA
			MA.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			MA.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			MA.Location = new System.Drawing.Point(128, 4);
			MA.Name = "MA";
			MA.Size = new System.Drawing.Size(125, 22);
			MA.TabIndex = 0;
			MA.Leave += new System.EventHandler(this.Ma_Leave);
			// label2
			label2.AutoSize = true;
			label2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			label2.Location = new System.Drawing.Point(3, 7);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(121, 15);
			label2.TabIndex = 380;
			label2.Text = "Mã đường thư bưu tá";
			// grLKE
			grLKE.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn4.Header.Caption = "Mã ";
			ultraGridColumn4.Header.VisiblePosition = 0;
			ultraGridColumn4.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
			ultraGridColumn4.Width = 77;
			ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn5.Header.Caption = "Tên";
			ultraGridColumn5.Header.VisiblePosition = 1;
			ultraGridColumn5.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
			ultraGridColumn5.Width = 142;
			ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn4,
            ultraGridColumn5});
			ultraGridBand2.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			grLKE.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			grLKE.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
			grLKE.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AlignWithDataRows;
			grLKE.DisplayLayout.GroupByBox.Hidden = true;
			grLKE.DisplayLayout.MaxRowScrollRegions = 1;
			appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			appearance6.ForeColor = System.Drawing.Color.Black;
			grLKE.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			grLKE.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinBand;
			grLKE.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinBand;
			grLKE.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			grLKE.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.None;
			grLKE.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
			grLKE.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			grLKE.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.HideFilteredOutRows;
			grLKE.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			grLKE.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
			grLKE.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			grLKE.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			grLKE.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Show;
			grLKE.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
			grLKE.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			grLKE.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			grLKE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			grLKE.Location = new System.Drawing.Point(544, 3);
			grLKE.Name = "grLKE";
			grLKE.Size = new System.Drawing.Size(311, 571);
			grLKE.TabIndex = 12;
			grLKE.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grLKE_BeforeRowActivate);
			// xoa
			xoa.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			xoa.Location = new System.Drawing.Point(268, 551);
			xoa.Name = "xoa";
			xoa.Size = new System.Drawing.Size(80, 23);
			xoa.TabIndex = 11;
			xoa.Text = "Xóa";
			xoa.UseVisualStyleBackColor = true;
			xoa.Click += new System.EventHandler(this.Xoa_Click);
			// nhap
			nhap.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			nhap.Location = new System.Drawing.Point(172, 551);
			nhap.Name = "nhap";
			nhap.Size = new System.Drawing.Size(90, 23);
			nhap.TabIndex = 10;
			nhap.Text = "Xác nhận";
			nhap.UseVisualStyleBackColor = true;
			nhap.Click += new System.EventHandler(this.Nhap_Click);
			// label18
			label18.AutoSize = true;
			label18.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			label18.Location = new System.Drawing.Point(364, 555);
			label18.Name = "label18";
			label18.Size = new System.Drawing.Size(153, 15);
			label18.TabIndex = 379;
			label18.Text = "Nhấn nút Esc để thoát form";
			// lphai
			lphai.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn6.Header.Caption = "";
			ultraGridColumn6.Header.VisiblePosition = 0;
			ultraGridColumn6.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
			ultraGridColumn6.Width = 21;
			ultraGridColumn7.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn7.Header.Caption = "Mã BT";
			ultraGridColumn7.Header.VisiblePosition = 1;
			ultraGridColumn7.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
			ultraGridColumn7.Width = 50;
			ultraGridColumn8.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn8.Header.Caption = "Tên";
			ultraGridColumn8.Header.VisiblePosition = 2;
			ultraGridColumn8.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
			ultraGridColumn8.Width = 111;
			ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8});
			lphai.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
			lphai.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
			lphai.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.ExtendFirstCell;
			lphai.DisplayLayout.MaxRowScrollRegions = 1;
			lphai.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			lphai.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
			lphai.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
			lphai.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			lphai.Location = new System.Drawing.Point(287, 15);
			lphai.Name = "lphai";
			lphai.Size = new System.Drawing.Size(238, 282);
			lphai.TabIndex = 8;
			// trai
			trai.Location = new System.Drawing.Point(249, 171);
			trai.Name = "trai";
			trai.Size = new System.Drawing.Size(32, 23);
			trai.TabIndex = 9;
			trai.Text = "<<";
			trai.UseVisualStyleBackColor = true;
			trai.Click += new System.EventHandler(this.trai_Click);
			// phai
			phai.Location = new System.Drawing.Point(249, 132);
			phai.Name = "phai";
			phai.Size = new System.Drawing.Size(32, 23);
			phai.TabIndex = 7;
			phai.Text = ">>";
			phai.UseVisualStyleBackColor = true;
			phai.Click += new System.EventHandler(this.phai_Click);
			// label1
			label1.AutoSize = true;
			label1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			label1.Location = new System.Drawing.Point(3, 60);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(71, 15);
			label1.TabIndex = 381;
			label1.Text = "Mã bưu cục";
			// ma_bc
			ma_bc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			ma_bc.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			ma_bc.Location = new System.Drawing.Point(128, 57);
			ma_bc.Name = "ma_bc";
			ma_bc.Size = new System.Drawing.Size(125, 22);
			ma_bc.TabIndex = 2;
			// nhap_bc
			nhap_bc.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			nhap_bc.Location = new System.Drawing.Point(259, 56);
			nhap_bc.Name = "nhap_bc";
			nhap_bc.Size = new System.Drawing.Size(71, 23);
			nhap_bc.TabIndex = 3;
			nhap_bc.Text = "Chọn";
			nhap_bc.UseVisualStyleBackColor = true;
			nhap_bc.Click += new System.EventHandler(this.nhap_bc_Click);
			// xoa_bc
			xoa_bc.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			xoa_bc.Location = new System.Drawing.Point(336, 56);
			xoa_bc.Name = "xoa_bc";
			xoa_bc.Size = new System.Drawing.Size(71, 23);
			xoa_bc.TabIndex = 4;
			xoa_bc.Text = "Bỏ chọn";
			xoa_bc.UseVisualStyleBackColor = true;
			xoa_bc.Click += new System.EventHandler(this.xoa_bc_Click);
			// ltren
			ltren.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			ultraGridColumn9.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn9.Header.Caption = "";
			ultraGridColumn9.Header.VisiblePosition = 0;
			ultraGridColumn9.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
			ultraGridColumn9.Width = 21;
			ultraGridColumn10.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn10.Header.Caption = "Mã bưu cục";
			ultraGridColumn10.Header.VisiblePosition = 1;
			ultraGridColumn10.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
			ultraGridColumn10.Width = 87;
			ultraGridColumn11.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn11.Header.Caption = "Tên";
			ultraGridColumn11.Header.VisiblePosition = 2;
			ultraGridColumn11.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
			ultraGridColumn11.Width = 111;
			ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11});
			ltren.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
			ltren.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
			ltren.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.ExtendFirstCell;
			ltren.DisplayLayout.MaxRowScrollRegions = 1;
			ltren.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			ltren.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
			ltren.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
			ltren.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			ltren.Location = new System.Drawing.Point(6, 84);
			ltren.Name = "ltren";
			ltren.Size = new System.Drawing.Size(532, 153);
			ltren.TabIndex = 5;
			// groupBox1
			groupBox1.Controls.Add(this.ltrai);
			groupBox1.Controls.Add(trai);
			groupBox1.Controls.Add(phai);
			groupBox1.Controls.Add(lphai);
			groupBox1.Location = new System.Drawing.Point(6, 243);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(532, 302);
			groupBox1.TabIndex = 6;
			groupBox1.TabStop = false;
			groupBox1.Text = "Danh sách bưu tá";
			// BP_DUONGTHU_BUUTA
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(859, 579);
			this.Controls.Add(groupBox1);
			this.Controls.Add(ltren);
			this.Controls.Add(nsd);
			this.Controls.Add(ma_bc);
			this.Controls.Add(label1);
			this.Controls.Add(ten);
			this.Controls.Add(label3);
			this.Controls.Add(MA);
			this.Controls.Add(label2);
			this.Controls.Add(grLKE);
			this.Controls.Add(xoa_bc);
			this.Controls.Add(nhap_bc);
			this.Controls.Add(xoa);
			this.Controls.Add(nhap);
			this.Controls.Add(label18);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "BP_DUONGTHU_BUUTA";
			this.Text = "Danh mục đường thư bưu tá";
			this.Load += new System.EventHandler(this.BP_ma_duongthu_buuta_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Ma_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.ltrai)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grLKE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lphai)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ltren)).EndInit();
			groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
