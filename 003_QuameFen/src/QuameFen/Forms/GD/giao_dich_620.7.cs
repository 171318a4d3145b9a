/*
 * Fills in and rewrites cells of the gr_lke list when an edit control's text changes, using the
 * active cell's column key to choose what to do. For a code or weight column it writes into the
 * active cell only. For vung_sau it walks rows found by so_hieu through grid2.Fi_TIM_ROW: it
 * filters and extends zone codes from se.dv_gt, appends the COD marker and puts the amount from
 * se.ket_qua into the notes. At the end it reactivates a chosen row.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
	public partial class giao_dich_620 : Cthuvien.fnhap
	{

		private void ret_ma_kh_TextChanged(object sender, EventArgs e)
		{
			// ActiveCell's column key selects the branch, so a cell must be active when the text
			// changes.
			string cot = ((Infragistics.Shared.KeyedSubObjectBase)gr_lke.ActiveCell.Column).Key;
			se.se_nsd r = Cthuvien.se.Fse_KTRA();
			if (cot == "ma_kh")
				gr_lke.ActiveCell.Value = ret_ma_kh.Text;
			else if (cot == "kluong")
			{
				// Weight is computed only when the cell is blank or "0", so a value the user typed
				// is kept.
				if (gr_lke.ActiveCell.Text.Trim() == "0" || gr_lke.ActiveCell.Text.Trim() == "")
				{
					string so_id = ((object)gr_lke.ActiveRow.Cells["so_id"].Value).ToString();
					int _tongso = 0;
					try
					{
						for (int i = 0; i < se.b_dt_sk.Rows.Count; i++)
						{
							if (se.b_dt_sk.Rows[i]["so_id"].ToString() == so_id)
							{
								// Example: items with kluong 2 and 3 and so_luong 5 and 1 give
								// 2*5+3*1 = 13. If a value fails to parse, the empty catch ends
								// the loop and the total so far is written.
								_tongso = _tongso + (int.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString()));
							}
						}
					}
					catch
					{
					}
					gr_lke.ActiveCell.Value = _tongso.ToString();
				}
			}
			else if (cot == "vung_sau")
			{
				string _rowFocus;
				try
				{
					for (int i = 0; i < se.dv_gt.Rows.Count; i++)
					{
						_rowFocus = se.dv_gt.Rows[i]["so_hieu"].ToString();
						int _row = grid2.Fi_TIM_ROW(this.gr_lke, "so_hieu", _rowFocus);
						string[] arr = Regex.Split(gr_lke.Rows[_row].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
						string _lke_vung_sau = "";
						for (int f = 0; f < arr.Length; f++)
						{
							// Only codes listed in b_ma_dv between commas survive. For example,
							// "A,X" with ",A,B," gives ",A", which starts with a comma.
							if (b_ma_dv.Contains("," + arr[f] + ","))
								_lke_vung_sau = _lke_vung_sau + "," + arr[f];
						}
						gr_lke.Rows[_row].Cells["vung_sau"].Value = _lke_vung_sau;
					}
					// Runs after the filter so the appended dv_gt codes are not dropped by it.
					for (int i = 0; i < se.dv_gt.Rows.Count; i++)
					{
						_rowFocus = se.dv_gt.Rows[i]["so_hieu"].ToString();
						int _row = grid2.Fi_TIM_ROW(this.gr_lke, "so_hieu", _rowFocus);
						string _gtri = se.dv_gt.Rows[i]["ma"].ToString();
						UltraGridCell _cell = gr_lke.Rows[_row].Cells["vung_sau"];
						_cell.Value = _cell.Value?.ToString() + "," + _gtri;
					}
				}
				catch
				{
				}
				try
				{
					bang.P_DON(ref se.ket_qua, "tien_hd");
					for (int i = 0; i < se.ket_qua.Rows.Count; i++)
					{
						int _row;
						// When chk_bill_td is checked, ket_qua row i maps to grid row i. Otherwise
						// the row is found by so_hieu.
						if (chk_bill_td.Checked == false)
						{
							_rowFocus = se.ket_qua.Rows[i]["so_hieu"].ToString();
							_row = grid2.Fi_TIM_ROW(this.gr_lke, "so_hieu", _rowFocus);
						}
						else
						{
							_row = i;
						}
						// Keeps COD once and at the end. For example, ",A,COD,B" becomes
						// ",A,,B,COD" and then ",A,B,COD".
						string _vung_sau = gr_lke.Rows[_row].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",") + ",COD";
						gr_lke.Rows[_row].Cells["vung_sau"].Value = _vung_sau.Replace(",,", ",");
						string _ghi_chu_cu = gr_lke.Rows[_row].Cells["ghi_chu"].Value.ToString();
						// Drops text up to the first "K", so "Thu 50K giao" leaves " giao". With
						// no "K" the index is 0 and the whole note stays.
						int _ite_k = _ghi_chu_cu.IndexOf("K") + 1;
						_ghi_chu_cu = _ghi_chu_cu.Substring(_ite_k);
                        if (r.ma_dvi == "740" || r.ma_dvi == "741" || r.ma_dvi == "743" || r.ma_dvi == "730")
						{
							gr_lke.Rows[_row].Cells["ghi_chu"].Value = "Thu " + int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()).ToString() + _ghi_chu_cu;
						}
						else if(r.ma_dvi=="150" || r.ma_dvi == "550")
                        {

						}
						else if(r.ma_dvi=="210")
                        {
							gr_lke.Rows[_row].Cells["ghi_chu"].Value = "Thu " + int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()).ToString() + " " + _ghi_chu_cu;
						}
						else
						{
							// Example: 150000 gives "Thu 150K"; integer division truncates 1500 to
							// 1.
							gr_lke.Rows[_row].Cells["ghi_chu"].Value = "Thu " + (int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()) / 1000).ToString() + "K" + _ghi_chu_cu;
						}
						
					}
				}
				catch
				{
				}
				try
				{
					int _row2 = grid2.Fi_TIM_ROW(this.gr_lke, "so_hieu", b_act_so_hieu);
					gr_lke.Rows[_row2].Cells["vung_sau"].Activate();
				}
				catch
				{
				}
			}
		}

		private void ret_tinh_TextChanged(object sender, EventArgs e)
		{
			gr_lke.ActiveCell.Value = ret_tinh.Text;
		}

		private void btn_nhap_file_Click(object sender, EventArgs e)
		{
			nhap_file();
		}

	}
}
