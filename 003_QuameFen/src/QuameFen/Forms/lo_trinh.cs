/*
 * Loads a waybill and its tracking rows into an editable grid, then saves the edited rows back
 * against that waybill. A bill is loaded when its number is typed with Enter, or when it is
 * clicked in the side list. b_so_id is the shared state between the two steps: CHUYEN_HANG sets it
 * from the loaded bill, and nut1_Click refuses to save while it is still "0". The side list gr_ctu
 * is filled by P_LKE from the date in ngay_ht. P_LKE runs at construction and on Load, again when
 * focus leaves the date box, and after each successful save.
 */
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System;
using DataTable = System.Data.DataTable;
using DataSet = System.Data.DataSet;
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
	private Cthuvien.nut nut1;
	private Infragistics.Win.UltraWinGrid.UltraGrid gr_ctu;
	private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
	private Cthuvien.ngay ngay_ht;
	private Cthuvien.ma ma_kh;
	private Infragistics.Win.Misc.UltraLabel ultraLabel10;
	private Infragistics.Win.Misc.UltraLabel ultraLabel11;
	private Infragistics.Win.UltraWinGrid.UltraDropDown den_di;
	private Infragistics.Win.UltraWinGrid.UltraDropDown ten_dvi;
	private Infragistics.Win.UltraWinGrid.UltraDropDown ten_tt;
	/// <summary>
	/// "0" means no bill has been loaded yet. If a lookup returns no bill row, this id and the
	/// header boxes keep the previous bill's values.
	/// </summary>
	private string b_so_id = "0";
	private System.ComponentModel.IContainer components = null;
	public lo_trinh()
	{
		InitializeComponent();
		Cthuvien.grid2.P_ENTER_TAB(gr_dinhvi);
		
		
		// At this point ngay_ht still holds its designer text. Load runs P_LKE again after the
		// dropdown sources are bound.
		P_LKE();
	}
	
	private void ultraLabel2_Click(object sender, System.EventArgs e)
	{
		
	}
	
	private void so_hieu_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
		{
			string b_so_hieu = so_hieu.Text;
			CHUYEN_HANG(b_so_hieu);
		}
	}
	
	private void lo_trinh_Load(object sender, System.EventArgs e)
	{
		// The arrival/departure dropdown is built from an in-memory two-row table. Its value and
		// display are both the "ma" column.
		DataTable den_di_tb = new DataTable();
		den_di_tb.Columns.Add("ma");
		den_di_tb.Rows.Add();
		den_di_tb.Rows[0][0] = "Đến";
		den_di_tb.Rows.Add();
		den_di_tb.Rows[1][0] = "Đi";
		den_di_tb.AcceptChanges();
		den_di.DataSource = den_di_tb;
		// The unit list shows "ten" and stores "ma", which replaces the designer setting of "ma"
		// for both.
		DataTable ten_dvi_tb = dbsql.Fdt_LKE("CPN_DVI_LKE_TBO");
		ten_dvi.DataSource = ten_dvi_tb;
		ten_dvi.DisplayMember = "ten";
		ten_dvi.ValueMember = "ma";
		P_LKE();
	}
	
	private void lo_trinh_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		if (e.KeyCode == System.Windows.Forms.Keys.Escape)
		{
			this.Close();
		}
	}
	
	private void so_hieu_ValueChanged(object sender, System.EventArgs e)
	{
	}

	/// <summary>
	/// Walks from the active column index up to b_so_cot (exclusive) and activates the first
	/// visible, editable column. Setting b_cot to b_so_cot ends the loop. It then always moves on
	/// to the next row. Example: from chi_tiet (index 6) with b_so_cot 3, the loop does not run, so
	/// the caret goes straight to the next row.
	/// </summary>
	private void next_cell(UltraGrid gr, int b_so_cot)
	{
		string b_key;
		int b_dong;
		
		b_key = gr.ActiveCell.Column.Key;
		b_dong = gr.ActiveCell.Column.Index;
		int pvi_b0 = 0;
		for (int b_cot = b_dong; b_cot < b_so_cot; b_cot++)
		{
			if (Convert.ToInt32(gr.DisplayLayout.Bands[0].Columns[b_cot].CellActivation) == Convert.ToInt32(Activation.AllowEdit))
			{
				if (gr.DisplayLayout.Bands[0].Columns[b_cot].Hidden == false)
				{
					gr.ActiveRow.Cells[b_cot].Activate();
					gr.PerformAction(UltraGridAction.EnterEditMode);
					b_cot = b_so_cot;
					pvi_b0 = 1;
				}
			}
		}
		xuong_dong(gr_dinhvi);
	}
	
	/// <summary>
	/// If a row exists below, the caret moves down. Otherwise a blank row is appended to
	/// ultraDataSource1. Either way stt is renumbered and row b_dong + 1, column 0 is activated.
	/// </summary>
	private void xuong_dong(UltraGrid gr)
	{
		int b_dong;
		
		b_dong = gr.ActiveCell.Row.Index;
		gr_dinhvi.DataSource = ultraDataSource1;
		if (gr.ActiveRow.HasNextSibling())
		{
			gr.PerformAction(UltraGridAction.BelowCell);
		}
		else if (! gr.ActiveRow.HasNextSibling())
		{
			ultraDataSource1.Rows.Add();
		}
		Cthuvien.grid2.P_DAT_STT(gr_dinhvi);
		gr.Rows[b_dong + 1].Activate();
		gr.ActiveRow.Cells[0].Activate();
	}
	
	/// <summary>
	/// On Enter in the unit cell, the code of the row selected in ten_dvi loads the centre list
	/// ten_tt for that unit. With no selected row, SelectedRow is null, so the message is shown and
	/// the unit cell is reactivated.
	/// </summary>
	private void gr_dinhvi_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		string b_key = gr_dinhvi.ActiveCell.Column.Key;
		if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
		{
			switch (b_key)
			{
				case "ten_dvi" :
					try
					{
						string b_dip = ten_dvi.SelectedRow.Cells["ma"].Value.ToString();
						DataTable dt_pvi = dbsql.Fdt_LKE(b_dip, "CPN_PHONG_DVI_LKE");
						ten_tt.DataSource = dt_pvi;
						ten_tt.DisplayMember = "ten";
						ten_tt.ValueMember = "ma";
					}
					catch (Exception)
					{
						MessageBox.Show("loi:chon don vi");
						gr_dinhvi.ActiveRow.Cells["ten_dvi"].Activate();
						
					}
					break;
                case "chi_tiet":
                    next_cell(gr_dinhvi, 3);
                    break;
            }
		}
	}
	
	/// <summary>
	/// The grid becomes a table named "dinhvi", serialised to XML. It is sent with the bill id,
	/// receive date, receiver and numeric ngay_ht date. Any exception is caught silently, so the
	/// side list is then not refreshed.
	/// </summary>
	private void nut1_Click(object sender, System.EventArgs e)
	{
		if (b_so_id == "0")
		{
			MessageBox.Show("Loi:chua chon bill");
			so_hieu.Focus();
			return;
		}
		DataTable dt_ctu = grid2.Fdt_GRID_BANG(gr_dinhvi);
		dt_ctu.TableName = "dinhvi";
		string b_ctu = Cthuvien.bang.bang_xml(dt_ctu);
		int b_ngay = Cthuvien.chuyen.CNG_SO(ngay_ht.Text);
		object[] b_mang = new object[] {b_ctu, b_so_id, ngay_nhan.Text, nguoi_nhan.Text, b_ngay};
		try
		{
			dbsql.P_GOIHAM(b_mang, "CPN_DINH_VI_TC_NH");
			P_LKE();
		}
		catch (Exception)
		{
			
		}
	}
	
	/// <summary>
	/// Enter in the receiver box starts editing the "gio" cell of the last grid row.
	/// </summary>
	private void nguoi_nhan_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
        if (e.KeyCode == System.Windows.Forms.Keys.Enter || e.KeyCode == Keys.Return)
        {
            int b0 = gr_dinhvi.Rows.Count;
            if (b0 >= 0)
            {
                gr_dinhvi.Rows[b0 - 1].Cells["gio"].Activate();
                gr_dinhvi.PerformAction(UltraGridAction.EnterEditMode);
            }
            else
            {
                gr_dinhvi.Rows[0].Cells["gio"].Activate();
                gr_dinhvi.PerformAction(UltraGridAction.EnterEditMode);
            }
        }
	}
	
	private void ngay_ht_Leave(object sender, System.EventArgs e)
	{
		
		P_LKE();
	}
	
	
	
	/// <summary>
	/// Turns the date text into an integer for the listing query. With slashes, the first 10
	/// characters go to chuyen.CNG_SO. Otherwise the digits are reordered from characters 4–7, 2–3,
	/// 0–1, so "abcdefgh" becomes "efghcdab".
	/// </summary>
	private void P_LKE()
	{
		int Vter00 = 0;
		if (ngay_ht.Text.Contains("/"))
		{
			Vter00 = chuyen.CNG_SO(ngay_ht.Text.ToString().Substring(0, 10));
		}
		else
		{
			Vter00 = int.Parse(ngay_ht.Text.Substring(4, 4) + ngay_ht.Text.Substring(2, 2) + ngay_ht.Text.Substring(0, 2));
		}
		object[] mang = {Vter00.ToString()};
		DataTable dt_lke = dbsql.Fdt_LKE(mang, "CPN_DINH_VI_TC_XEM");
		gr_ctu.DataSource = dt_lke;
	}
	
	/// <summary>
	/// Loads the bill whose so_bill is in the active side-list row. Errors are ignored.
	/// </summary>
	private void gr_ctu_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
	{
		try
		{
			string b_so_hieu = gr_ctu.ActiveRow.Cells["so_bill"].Text;
			CHUYEN_HANG(b_so_hieu);
		}
		catch (Exception)
		{
		}
	}
	
	/// <summary>
	/// CPN_TRACKING_TC must return two tables: table 0 is the bill header, only its first row is
	/// read, and table 1 holds the tracking rows.
	/// </summary>
	private void CHUYEN_HANG(string b_so_hieu)
	{
		try
		{
			DataSet dt = dbsql.Fds_LKE(b_so_hieu, "CPN_TRACKING_TC");
			// ''lay so bill 
			DataTable dt_bill = dt.Tables[0].Copy();
			DataTable dt_dinhvi = dt.Tables[1].Copy();
			if (dt_bill.Rows.Count > 0)
			{
				b_so_id = dt_bill.Rows[0]["so_id"].ToString();
				l_bp.Text = dt_bill.Rows[0]["l_bp"].ToString();
				noi_gui.Text = dt_bill.Rows[0]["noi_gui"].ToString();
				nguoi_gui.Text = dt_bill.Rows[0]["nguoi_gui"].ToString();
				ngay_gui.Text = dt_bill.Rows[0]["ngay_gui"].ToString();
				dvu.Text = dt_bill.Rows[0]["dvu"].ToString();
				noi_den.Text = dt_bill.Rows[0]["noi_den"].ToString();
				ngay_nhan.Text = dt_bill.Rows[0]["ngay_nhan"].ToString();
				nguoi_nhan.Text = dt_bill.Rows[0]["nguoi_nhan"].ToString();
			}
			
			// ''dua bang theo cot
			if (dt_dinhvi.Rows.Count == 0)
				dt_dinhvi.Rows.Add();
			// ultraDataSource1 is passed by ref together with the tracking rows. The grid is then
			// rebound to it and stt renumbered.
			Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt_dinhvi);
			
			gr_dinhvi.DataSource = ultraDataSource1;
			Cthuvien.grid2.P_DAT_STT(gr_dinhvi);
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.ToString());
		}
		
	}
	
	private void gr_ctu_Click(object sender, System.EventArgs e)
	{
		
	}

	/// <summary>
	/// Frees components, which owns both UltraDataSource instances.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

    /// <summary>
    /// gr_dinhvi's column order (stt, gio, ngay_ht, den_di, ten_dvi, ten_tt, chi_tiet) matches
    /// ultraDataSource1, and next_cell's indexes depend on it. The three dropdowns are hidden.
    /// KeyPreview lets the form's KeyDown close it on Escape.
    /// </summary>
    private void InitializeComponent()
    {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("den_di", -1, "den_di");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_dvi", -1, "ten_dvi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_tt", -1, "ten_tt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("chi_tiet");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn dataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn dataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn dataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn dataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("den_di");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn dataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_dvi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn dataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_tt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn dataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("chi_tiet");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_bill", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn dataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn dataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_bill");
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            lbl1 = new Infragistics.Win.Misc.UltraLabel();
            lbl2 = new Infragistics.Win.Misc.UltraLabel();
            so_hieu = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            gr_dinhvi = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(components);
            l_bp = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            noi_gui = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            ngay_gui = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            ngay_nhan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            noi_den = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            dvu = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            nguoi_gui = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            nguoi_nhan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            nut1 = new Cthuvien.nut();
            gr_ctu = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(components);
            ngay_ht = new Cthuvien.ngay();
            ma_kh = new Cthuvien.ma();
            ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            den_di = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            ten_dvi = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            ten_tt = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            ((System.ComponentModel.ISupportInitialize)so_hieu).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gr_dinhvi).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ultraDataSource1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)l_bp).BeginInit();
            ((System.ComponentModel.ISupportInitialize)noi_gui).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ngay_gui).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ngay_nhan).BeginInit();
            ((System.ComponentModel.ISupportInitialize)noi_den).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dvu).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nguoi_gui).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nguoi_nhan).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gr_ctu).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ultraDataSource2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ma_kh).BeginInit();
            ((System.ComponentModel.ISupportInitialize)den_di).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ten_dvi).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ten_tt).BeginInit();
            SuspendLayout();
            // 
            // lbl1
            // 
            appearance21.TextHAlignAsString = "Center";
            lbl1.Appearance = appearance21;
            lbl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            lbl1.Location = new System.Drawing.Point(305, 3);
            lbl1.Name = "lbl1";
            lbl1.Size = new System.Drawing.Size(224, 23);
            lbl1.TabIndex = 54;
            lbl1.Text = "Nhập thông tin định vị";
            // 
            // lbl2
            // 
            lbl2.Location = new System.Drawing.Point(355, 33);
            lbl2.Name = "lbl2";
            lbl2.Size = new System.Drawing.Size(56, 22);
            lbl2.TabIndex = 66;
            lbl2.Text = "Số bill";
            // 
            // so_hieu
            // 
            so_hieu.Location = new System.Drawing.Point(394, 31);
            so_hieu.Name = "so_hieu";
            so_hieu.Size = new System.Drawing.Size(86, 21);
            so_hieu.StyleSetName = "1";
            so_hieu.TabIndex = 1;
            so_hieu.ValueChanged += new System.EventHandler(so_hieu_ValueChanged);
            so_hieu.KeyDown += new System.Windows.Forms.KeyEventHandler(so_hieu_KeyDown);
            // 
            // ultraLabel5
            // 
            ultraLabel5.Location = new System.Drawing.Point(5, 130);
            ultraLabel5.Name = "ultraLabel5";
            ultraLabel5.Size = new System.Drawing.Size(114, 23);
            ultraLabel5.TabIndex = 75;
            ultraLabel5.Text = "Thông tin khai thác";
            // 
            // gr_dinhvi
            // 
            gr_dinhvi.DataSource = ultraDataSource1;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            gr_dinhvi.DisplayLayout.Appearance = appearance1;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn1.Width = 43;
            ultraGridColumn2.Header.Caption = "Giờ";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 60;
            ultraGridColumn3.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            ultraGridColumn3.Header.Caption = "Ngày";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn3.MaskInput = "{LOC}dd/mm/yyyy";
            ultraGridColumn3.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn3.Width = 90;
            ultraGridColumn4.Header.Caption = "Đến/đi";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn4.Width = 70;
            ultraGridColumn5.Header.Caption = "Đơn vị";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn5.Width = 150;
            ultraGridColumn6.Header.Caption = "Trung tâm";
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn6.Width = 150;
            ultraGridColumn7.Header.Caption = "Chi tiết";
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn7.Width = 320;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7});
            ultraGridBand1.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            gr_dinhvi.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            gr_dinhvi.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            gr_dinhvi.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            gr_dinhvi.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            gr_dinhvi.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            gr_dinhvi.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            gr_dinhvi.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            gr_dinhvi.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            gr_dinhvi.DisplayLayout.MaxColScrollRegions = 1;
            gr_dinhvi.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            gr_dinhvi.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            gr_dinhvi.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            gr_dinhvi.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            gr_dinhvi.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            gr_dinhvi.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            gr_dinhvi.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            gr_dinhvi.DisplayLayout.Override.CellAppearance = appearance8;
            gr_dinhvi.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            gr_dinhvi.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            gr_dinhvi.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            gr_dinhvi.DisplayLayout.Override.HeaderAppearance = appearance10;
            gr_dinhvi.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            gr_dinhvi.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            gr_dinhvi.DisplayLayout.Override.RowAppearance = appearance11;
            gr_dinhvi.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gr_dinhvi.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
            gr_dinhvi.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            gr_dinhvi.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            gr_dinhvi.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            gr_dinhvi.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            gr_dinhvi.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            gr_dinhvi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            gr_dinhvi.Location = new System.Drawing.Point(5, 149);
            gr_dinhvi.Name = "gr_dinhvi";
            gr_dinhvi.Size = new System.Drawing.Size(923, 242);
            gr_dinhvi.TabIndex = 4;
            gr_dinhvi.Text = "ultraGrid2";
            gr_dinhvi.KeyDown += new System.Windows.Forms.KeyEventHandler(gr_dinhvi_KeyDown);
            // 
            // ultraDataSource1
            // 
            ultraDataSource1.Band.Columns.AddRange(new object[] {
            dataColumn5,
            dataColumn6,
            dataColumn7,
            dataColumn8,
            dataColumn9,
            dataColumn10,
            dataColumn11});
            ultraDataSource1.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            // 
            // l_bp
            // 
            l_bp.Location = new System.Drawing.Point(128, 70);
            l_bp.Name = "l_bp";
            l_bp.ReadOnly = true;
            l_bp.Size = new System.Drawing.Size(86, 21);
            l_bp.StyleSetName = "1";
            l_bp.TabIndex = 9;
            // 
            // ultraLabel1
            // 
            ultraLabel1.Location = new System.Drawing.Point(66, 74);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.Size = new System.Drawing.Size(56, 22);
            ultraLabel1.TabIndex = 93;
            ultraLabel1.Text = "Loại bp";
            // 
            // noi_gui
            // 
            noi_gui.Location = new System.Drawing.Point(302, 70);
            noi_gui.Name = "noi_gui";
            noi_gui.ReadOnly = true;
            noi_gui.Size = new System.Drawing.Size(86, 21);
            noi_gui.StyleSetName = "1";
            noi_gui.TabIndex = 10;
            // 
            // ultraLabel2
            // 
            ultraLabel2.Location = new System.Drawing.Point(240, 74);
            ultraLabel2.Name = "ultraLabel2";
            ultraLabel2.Size = new System.Drawing.Size(56, 22);
            ultraLabel2.TabIndex = 95;
            ultraLabel2.Text = "Nơi gửi";
            // 
            // ngay_gui
            // 
            ngay_gui.Location = new System.Drawing.Point(485, 70);
            ngay_gui.Name = "ngay_gui";
            ngay_gui.ReadOnly = true;
            ngay_gui.Size = new System.Drawing.Size(86, 21);
            ngay_gui.StyleSetName = "1";
            ngay_gui.TabIndex = 11;
            // 
            // ultraLabel3
            // 
            ultraLabel3.Location = new System.Drawing.Point(412, 74);
            ultraLabel3.Name = "ultraLabel3";
            ultraLabel3.Size = new System.Drawing.Size(56, 22);
            ultraLabel3.TabIndex = 97;
            ultraLabel3.Text = "Ngày gửi";
            // 
            // ngay_nhan
            // 
            ngay_nhan.Location = new System.Drawing.Point(485, 98);
            ngay_nhan.Name = "ngay_nhan";
            ngay_nhan.Size = new System.Drawing.Size(86, 21);
            ngay_nhan.StyleSetName = "1";
            ngay_nhan.TabIndex = 2;
            // 
            // ultraLabel4
            // 
            ultraLabel4.Location = new System.Drawing.Point(411, 102);
            ultraLabel4.Name = "ultraLabel4";
            ultraLabel4.Size = new System.Drawing.Size(69, 22);
            ultraLabel4.TabIndex = 103;
            ultraLabel4.Text = "Ngày nhận";
            // 
            // noi_den
            // 
            noi_den.Location = new System.Drawing.Point(302, 98);
            noi_den.Name = "noi_den";
            noi_den.ReadOnly = true;
            noi_den.Size = new System.Drawing.Size(86, 21);
            noi_den.StyleSetName = "1";
            noi_den.TabIndex = 14;
            // 
            // ultraLabel6
            // 
            ultraLabel6.Location = new System.Drawing.Point(240, 102);
            ultraLabel6.Name = "ultraLabel6";
            ultraLabel6.Size = new System.Drawing.Size(56, 22);
            ultraLabel6.TabIndex = 101;
            ultraLabel6.Text = "Nơi đến";
            // 
            // dvu
            // 
            dvu.Location = new System.Drawing.Point(128, 98);
            dvu.Name = "dvu";
            dvu.ReadOnly = true;
            dvu.Size = new System.Drawing.Size(86, 21);
            dvu.StyleSetName = "1";
            dvu.TabIndex = 13;
            // 
            // ultraLabel7
            // 
            ultraLabel7.Location = new System.Drawing.Point(66, 102);
            ultraLabel7.Name = "ultraLabel7";
            ultraLabel7.Size = new System.Drawing.Size(56, 22);
            ultraLabel7.TabIndex = 99;
            ultraLabel7.Text = "Dịch vụ";
            // 
            // nguoi_gui
            // 
            nguoi_gui.Location = new System.Drawing.Point(670, 70);
            nguoi_gui.Name = "nguoi_gui";
            nguoi_gui.ReadOnly = true;
            nguoi_gui.Size = new System.Drawing.Size(86, 21);
            nguoi_gui.StyleSetName = "1";
            nguoi_gui.TabIndex = 12;
            // 
            // ultraLabel8
            // 
            ultraLabel8.Location = new System.Drawing.Point(599, 74);
            ultraLabel8.Name = "ultraLabel8";
            ultraLabel8.Size = new System.Drawing.Size(56, 22);
            ultraLabel8.TabIndex = 105;
            ultraLabel8.Text = "Người gửi";
            // 
            // nguoi_nhan
            // 
            nguoi_nhan.Location = new System.Drawing.Point(669, 97);
            nguoi_nhan.Name = "nguoi_nhan";
            nguoi_nhan.Size = new System.Drawing.Size(86, 21);
            nguoi_nhan.StyleSetName = "1";
            nguoi_nhan.TabIndex = 3;
            nguoi_nhan.KeyDown += new System.Windows.Forms.KeyEventHandler(nguoi_nhan_KeyDown);
            // 
            // ultraLabel9
            // 
            ultraLabel9.Location = new System.Drawing.Point(599, 101);
            ultraLabel9.Name = "ultraLabel9";
            ultraLabel9.Size = new System.Drawing.Size(64, 22);
            ultraLabel9.TabIndex = 107;
            ultraLabel9.Text = "Người nhận";
            // 
            // nut1
            // 
            nut1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3DDock;
            nut1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            nut1.Location = new System.Drawing.Point(337, 397);
            nut1.Name = "nut1";
            nut1.Size = new System.Drawing.Size(75, 25);
            nut1.TabIndex = 5;
            nut1.Text = "Lưu";
            nut1.Click += new System.EventHandler(nut1_Click);
            // 
            // gr_ctu
            // 
            gr_ctu.DataSource = ultraDataSource2;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            appearance22.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            gr_ctu.DisplayLayout.Appearance = appearance22;
            ultraGridColumn8.Header.VisiblePosition = 0;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn9.Header.Caption = "Số bill";
            ultraGridColumn9.Header.VisiblePosition = 1;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn8,
            ultraGridColumn9});
            gr_ctu.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            gr_ctu.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            gr_ctu.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            gr_ctu.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance23.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance23.BorderColor = System.Drawing.SystemColors.Window;
            gr_ctu.DisplayLayout.GroupByBox.Appearance = appearance23;
            appearance24.ForeColor = System.Drawing.SystemColors.GrayText;
            gr_ctu.DisplayLayout.GroupByBox.BandLabelAppearance = appearance24;
            gr_ctu.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance25.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance25.BackColor2 = System.Drawing.SystemColors.Control;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance25.ForeColor = System.Drawing.SystemColors.GrayText;
            gr_ctu.DisplayLayout.GroupByBox.PromptAppearance = appearance25;
            gr_ctu.DisplayLayout.MaxColScrollRegions = 1;
            gr_ctu.DisplayLayout.MaxRowScrollRegions = 1;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.ForeColor = System.Drawing.SystemColors.ControlText;
            gr_ctu.DisplayLayout.Override.ActiveCellAppearance = appearance26;
            appearance27.BackColor = System.Drawing.SystemColors.Highlight;
            appearance27.ForeColor = System.Drawing.SystemColors.HighlightText;
            gr_ctu.DisplayLayout.Override.ActiveRowAppearance = appearance27;
            gr_ctu.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            gr_ctu.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            gr_ctu.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            gr_ctu.DisplayLayout.Override.CardAreaAppearance = appearance28;
            appearance29.BorderColor = System.Drawing.Color.Silver;
            appearance29.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            gr_ctu.DisplayLayout.Override.CellAppearance = appearance29;
            gr_ctu.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            gr_ctu.DisplayLayout.Override.CellPadding = 0;
            appearance30.BackColor = System.Drawing.SystemColors.Control;
            appearance30.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance30.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance30.BorderColor = System.Drawing.SystemColors.Window;
            gr_ctu.DisplayLayout.Override.GroupByRowAppearance = appearance30;
            appearance31.TextHAlignAsString = "Left";
            gr_ctu.DisplayLayout.Override.HeaderAppearance = appearance31;
            gr_ctu.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            gr_ctu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            appearance32.BorderColor = System.Drawing.Color.Silver;
            gr_ctu.DisplayLayout.Override.RowAppearance = appearance32;
            gr_ctu.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            gr_ctu.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            gr_ctu.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            gr_ctu.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance33.BackColor = System.Drawing.SystemColors.ControlLight;
            gr_ctu.DisplayLayout.Override.TemplateAddRowAppearance = appearance33;
            gr_ctu.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            gr_ctu.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            gr_ctu.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            gr_ctu.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            gr_ctu.Location = new System.Drawing.Point(934, 65);
            gr_ctu.Name = "gr_ctu";
            gr_ctu.Size = new System.Drawing.Size(137, 321);
            gr_ctu.TabIndex = 8;
            gr_ctu.Text = "gr_bp";
            gr_ctu.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(gr_ctu_ClickCell);
            gr_ctu.Click += new System.EventHandler(gr_ctu_Click);
            // 
            // ultraDataSource2
            // 
            ultraDataSource2.Band.Columns.AddRange(new object[] {
            dataColumn12,
            dataColumn13});
            ultraDataSource2.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            // 
            // ngay_ht
            // 
            appearance34.TextHAlignAsString = "Center";
            ngay_ht.Appearance = appearance34;
            ngay_ht.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            ngay_ht.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Mask;
            ngay_ht.f_sht_tkhao = "";
            ngay_ht.f_tkhao = "";
            ngay_ht.InputMask = "{LOC}dd/mm/yyyy";
            ngay_ht.kieu_date = false;
            ngay_ht.ktra = false;
            ngay_ht.Location = new System.Drawing.Point(1007, 6);
            ngay_ht.Name = "ngay_ht";
            ngay_ht.PromptChar = ' ';
            ngay_ht.Size = new System.Drawing.Size(64, 20);
            ngay_ht.TabIndex = 6;
            ngay_ht.ten = "";
            ngay_ht.Text = "29/06/2016";
            ngay_ht.Leave += new System.EventHandler(ngay_ht_Leave);
            // 
            // ma_kh
            // 
            appearance35.ForeColor = System.Drawing.Color.MediumBlue;
            appearance35.TextHAlignAsString = "Center";
            ma_kh.Appearance = appearance35;
            ma_kh.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            ma_kh.f_sht_tkhao = "";
            ma_kh.f_tkhao = "";
            ma_kh.gchu = "";
            ma_kh.kt_loc = "/:";
            ma_kh.ktra = "";
            ma_kh.lke = "";
            ma_kh.Location = new System.Drawing.Point(1007, 31);
            ma_kh.Name = "ma_kh";
            ma_kh.Size = new System.Drawing.Size(64, 21);
            ma_kh.TabIndex = 7;
            ma_kh.ten = "";
            // 
            // ultraLabel10
            // 
            ultraLabel10.Location = new System.Drawing.Point(956, 7);
            ultraLabel10.Name = "ultraLabel10";
            ultraLabel10.Size = new System.Drawing.Size(56, 22);
            ultraLabel10.TabIndex = 135;
            ultraLabel10.Text = "Ngày bill";
            // 
            // ultraLabel11
            // 
            ultraLabel11.Location = new System.Drawing.Point(958, 37);
            ultraLabel11.Name = "ultraLabel11";
            ultraLabel11.Size = new System.Drawing.Size(38, 22);
            ultraLabel11.TabIndex = 136;
            ultraLabel11.Text = "Mã kh";
            // 
            // den_di
            // 
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            den_di.DisplayLayout.Appearance = appearance13;
            den_di.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            den_di.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            den_di.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            den_di.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            den_di.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            den_di.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            den_di.DisplayLayout.MaxColScrollRegions = 1;
            den_di.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            den_di.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            den_di.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            den_di.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            den_di.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            den_di.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            den_di.DisplayLayout.Override.CellAppearance = appearance20;
            den_di.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            den_di.DisplayLayout.Override.CellPadding = 0;
            appearance36.BackColor = System.Drawing.SystemColors.Control;
            appearance36.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance36.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance36.BorderColor = System.Drawing.SystemColors.Window;
            den_di.DisplayLayout.Override.GroupByRowAppearance = appearance36;
            appearance37.TextHAlignAsString = "Left";
            den_di.DisplayLayout.Override.HeaderAppearance = appearance37;
            den_di.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            den_di.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            appearance38.BorderColor = System.Drawing.Color.Silver;
            den_di.DisplayLayout.Override.RowAppearance = appearance38;
            den_di.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance39.BackColor = System.Drawing.SystemColors.ControlLight;
            den_di.DisplayLayout.Override.TemplateAddRowAppearance = appearance39;
            den_di.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            den_di.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            den_di.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            den_di.DisplayMember = "ma";
            den_di.Location = new System.Drawing.Point(639, 390);
            den_di.Name = "den_di";
            den_di.Size = new System.Drawing.Size(16, 34);
            den_di.TabIndex = 152;
            den_di.ValueMember = "ma";
            den_di.Visible = false;
            // 
            // ten_dvi
            // 
            appearance40.BackColor = System.Drawing.SystemColors.Window;
            appearance40.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            ten_dvi.DisplayLayout.Appearance = appearance40;
            ten_dvi.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ten_dvi.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance41.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance41.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance41.BorderColor = System.Drawing.SystemColors.Window;
            ten_dvi.DisplayLayout.GroupByBox.Appearance = appearance41;
            appearance42.ForeColor = System.Drawing.SystemColors.GrayText;
            ten_dvi.DisplayLayout.GroupByBox.BandLabelAppearance = appearance42;
            ten_dvi.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance43.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance43.BackColor2 = System.Drawing.SystemColors.Control;
            appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance43.ForeColor = System.Drawing.SystemColors.GrayText;
            ten_dvi.DisplayLayout.GroupByBox.PromptAppearance = appearance43;
            ten_dvi.DisplayLayout.MaxColScrollRegions = 1;
            ten_dvi.DisplayLayout.MaxRowScrollRegions = 1;
            appearance44.BackColor = System.Drawing.SystemColors.Window;
            appearance44.ForeColor = System.Drawing.SystemColors.ControlText;
            ten_dvi.DisplayLayout.Override.ActiveCellAppearance = appearance44;
            appearance45.BackColor = System.Drawing.SystemColors.Highlight;
            appearance45.ForeColor = System.Drawing.SystemColors.HighlightText;
            ten_dvi.DisplayLayout.Override.ActiveRowAppearance = appearance45;
            ten_dvi.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ten_dvi.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance46.BackColor = System.Drawing.SystemColors.Window;
            ten_dvi.DisplayLayout.Override.CardAreaAppearance = appearance46;
            appearance47.BorderColor = System.Drawing.Color.Silver;
            appearance47.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ten_dvi.DisplayLayout.Override.CellAppearance = appearance47;
            ten_dvi.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ten_dvi.DisplayLayout.Override.CellPadding = 0;
            appearance48.BackColor = System.Drawing.SystemColors.Control;
            appearance48.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance48.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance48.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance48.BorderColor = System.Drawing.SystemColors.Window;
            ten_dvi.DisplayLayout.Override.GroupByRowAppearance = appearance48;
            appearance49.TextHAlignAsString = "Left";
            ten_dvi.DisplayLayout.Override.HeaderAppearance = appearance49;
            ten_dvi.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ten_dvi.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance50.BackColor = System.Drawing.SystemColors.Window;
            appearance50.BorderColor = System.Drawing.Color.Silver;
            ten_dvi.DisplayLayout.Override.RowAppearance = appearance50;
            ten_dvi.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance51.BackColor = System.Drawing.SystemColors.ControlLight;
            ten_dvi.DisplayLayout.Override.TemplateAddRowAppearance = appearance51;
            ten_dvi.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ten_dvi.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ten_dvi.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            ten_dvi.DisplayMember = "ma";
            ten_dvi.Location = new System.Drawing.Point(661, 390);
            ten_dvi.Name = "ten_dvi";
            ten_dvi.Size = new System.Drawing.Size(16, 34);
            ten_dvi.TabIndex = 153;
            ten_dvi.ValueMember = "ma";
            ten_dvi.Visible = false;
            // 
            // ten_tt
            // 
            appearance52.BackColor = System.Drawing.SystemColors.Window;
            appearance52.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            ten_tt.DisplayLayout.Appearance = appearance52;
            ten_tt.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ten_tt.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance53.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance53.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance53.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance53.BorderColor = System.Drawing.SystemColors.Window;
            ten_tt.DisplayLayout.GroupByBox.Appearance = appearance53;
            appearance54.ForeColor = System.Drawing.SystemColors.GrayText;
            ten_tt.DisplayLayout.GroupByBox.BandLabelAppearance = appearance54;
            ten_tt.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance55.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance55.BackColor2 = System.Drawing.SystemColors.Control;
            appearance55.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance55.ForeColor = System.Drawing.SystemColors.GrayText;
            ten_tt.DisplayLayout.GroupByBox.PromptAppearance = appearance55;
            ten_tt.DisplayLayout.MaxColScrollRegions = 1;
            ten_tt.DisplayLayout.MaxRowScrollRegions = 1;
            appearance56.BackColor = System.Drawing.SystemColors.Window;
            appearance56.ForeColor = System.Drawing.SystemColors.ControlText;
            ten_tt.DisplayLayout.Override.ActiveCellAppearance = appearance56;
            appearance57.BackColor = System.Drawing.SystemColors.Highlight;
            appearance57.ForeColor = System.Drawing.SystemColors.HighlightText;
            ten_tt.DisplayLayout.Override.ActiveRowAppearance = appearance57;
            ten_tt.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ten_tt.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance58.BackColor = System.Drawing.SystemColors.Window;
            ten_tt.DisplayLayout.Override.CardAreaAppearance = appearance58;
            appearance59.BorderColor = System.Drawing.Color.Silver;
            appearance59.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ten_tt.DisplayLayout.Override.CellAppearance = appearance59;
            ten_tt.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ten_tt.DisplayLayout.Override.CellPadding = 0;
            appearance60.BackColor = System.Drawing.SystemColors.Control;
            appearance60.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance60.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance60.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance60.BorderColor = System.Drawing.SystemColors.Window;
            ten_tt.DisplayLayout.Override.GroupByRowAppearance = appearance60;
            appearance61.TextHAlignAsString = "Left";
            ten_tt.DisplayLayout.Override.HeaderAppearance = appearance61;
            ten_tt.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ten_tt.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance62.BackColor = System.Drawing.SystemColors.Window;
            appearance62.BorderColor = System.Drawing.Color.Silver;
            ten_tt.DisplayLayout.Override.RowAppearance = appearance62;
            ten_tt.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance63.BackColor = System.Drawing.SystemColors.ControlLight;
            ten_tt.DisplayLayout.Override.TemplateAddRowAppearance = appearance63;
            ten_tt.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ten_tt.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ten_tt.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            ten_tt.DisplayMember = "ma";
            ten_tt.Location = new System.Drawing.Point(683, 390);
            ten_tt.Name = "ten_tt";
            ten_tt.Size = new System.Drawing.Size(16, 34);
            ten_tt.TabIndex = 154;
            ten_tt.ValueMember = "ma";
            ten_tt.Visible = false;
            // 
            // lo_trinh
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1079, 436);
            Controls.Add(ten_tt);
            Controls.Add(ten_dvi);
            Controls.Add(den_di);
            Controls.Add(ultraLabel11);
            Controls.Add(ngay_ht);
            Controls.Add(ultraLabel10);
            Controls.Add(ma_kh);
            Controls.Add(gr_ctu);
            Controls.Add(nut1);
            Controls.Add(nguoi_nhan);
            Controls.Add(ultraLabel9);
            Controls.Add(nguoi_gui);
            Controls.Add(ultraLabel8);
            Controls.Add(ngay_nhan);
            Controls.Add(ultraLabel4);
            Controls.Add(noi_den);
            Controls.Add(ultraLabel6);
            Controls.Add(dvu);
            Controls.Add(ultraLabel7);
            Controls.Add(ngay_gui);
            Controls.Add(ultraLabel3);
            Controls.Add(noi_gui);
            Controls.Add(ultraLabel2);
            Controls.Add(l_bp);
            Controls.Add(ultraLabel1);
            Controls.Add(gr_dinhvi);
            Controls.Add(ultraLabel5);
            Controls.Add(so_hieu);
            Controls.Add(lbl2);
            Controls.Add(lbl1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            KeyPreview = true;
            MaximizeBox = false;
            Name = "lo_trinh";
            Text = "dinhvi";
            Load += new System.EventHandler(lo_trinh_Load);
            KeyDown += new System.Windows.Forms.KeyEventHandler(lo_trinh_KeyDown);
            ((System.ComponentModel.ISupportInitialize)so_hieu).EndInit();
            ((System.ComponentModel.ISupportInitialize)gr_dinhvi).EndInit();
            ((System.ComponentModel.ISupportInitialize)ultraDataSource1).EndInit();
            ((System.ComponentModel.ISupportInitialize)l_bp).EndInit();
            ((System.ComponentModel.ISupportInitialize)noi_gui).EndInit();
            ((System.ComponentModel.ISupportInitialize)ngay_gui).EndInit();
            ((System.ComponentModel.ISupportInitialize)ngay_nhan).EndInit();
            ((System.ComponentModel.ISupportInitialize)noi_den).EndInit();
            ((System.ComponentModel.ISupportInitialize)dvu).EndInit();
            ((System.ComponentModel.ISupportInitialize)nguoi_gui).EndInit();
            ((System.ComponentModel.ISupportInitialize)nguoi_nhan).EndInit();
            ((System.ComponentModel.ISupportInitialize)gr_ctu).EndInit();
            ((System.ComponentModel.ISupportInitialize)ultraDataSource2).EndInit();
            ((System.ComponentModel.ISupportInitialize)ma_kh).EndInit();
            ((System.ComponentModel.ISupportInitialize)den_di).EndInit();
            ((System.ComponentModel.ISupportInitialize)ten_dvi).EndInit();
            ((System.ComponentModel.ISupportInitialize)ten_tt).EndInit();
            ResumeLayout(false);
            PerformLayout();

    }
}
}
