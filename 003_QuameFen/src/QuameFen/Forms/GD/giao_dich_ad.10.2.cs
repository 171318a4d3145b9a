/*
 * Handlers for the giao_dich_ad form: one method packs cod figures into a one-row table and merges
 * it into se.ket_qua, one appends ret_ma_kh text to the active grid cell, and one opens the cpn_tt
 * form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
namespace QuameFen.Forms.GD
{
	public partial class giao_dich_ad : Cthuvien.fnhap
	{



		private void luu_cod(string b_so_hieu, string b_so_cod, int b_tien_cod, string b_so_hd, int b_cuoc_cod, int b_cuoc_ct,int b_cuoc_cod_dtac, int b_cuoc_ct_dtac)
		{
			// All eight columns are string-typed, so the int arguments are stored as their text
			// form.
			DataTable _dt_cod_solbetra = new DataTable();
			_dt_cod_solbetra.Columns.Add("so_hieu", Type.GetType("System.String"));
			_dt_cod_solbetra.Columns.Add("so_cod", Type.GetType("System.String"));
			_dt_cod_solbetra.Columns.Add("tien_hd", Type.GetType("System.String"));
			_dt_cod_solbetra.Columns.Add("so_hd", Type.GetType("System.String"));
			_dt_cod_solbetra.Columns.Add("cuoc_cod", Type.GetType("System.String"));
			_dt_cod_solbetra.Columns.Add("cuoc_ct", Type.GetType("System.String"));
			_dt_cod_solbetra.Columns.Add("cuoc_cod_dtac", Type.GetType("System.String"));
			_dt_cod_solbetra.Columns.Add("cuoc_ct_dtac", Type.GetType("System.String"));
			_dt_cod_solbetra.Rows.Add();//add 1 dong
			_dt_cod_solbetra.Rows[0][0] = b_so_hieu;//nam la cot so 1,dong dau tien
			_dt_cod_solbetra.Rows[0][1] = b_so_cod;//nam la cot so 2,dong dau tien
			_dt_cod_solbetra.Rows[0][2] = b_tien_cod;
			_dt_cod_solbetra.Rows[0][3] = b_so_hd;
			_dt_cod_solbetra.Rows[0][4] = b_cuoc_cod;
			_dt_cod_solbetra.Rows[0][5] = b_cuoc_ct;
			_dt_cod_solbetra.Rows[0][6] = b_cuoc_cod_dtac;
			_dt_cod_solbetra.Rows[0][7] = b_cuoc_ct_dtac;
			_dt_cod_solbetra.AcceptChanges();

			try
			{
				// P_BO_HANG is called with the so_hieu key before P_THEM_HANG adds the new row; if
				// either throws, se.ket_qua becomes a copy holding only this row.
				bang.P_BO_HANG(ref se.ket_qua, "so_hieu", b_so_hieu);
				bang.P_THEM_HANG(ref se.ket_qua, _dt_cod_solbetra);
			}
			catch (Exception)
			{
				se.ket_qua = _dt_cod_solbetra.Copy();
			}
		}

		private void ret_cod_TextChanged(object sender, EventArgs e)
		{
			// A blank cell takes ret_ma_kh.Text as is; otherwise the text follows a comma, e.g.
			// "A1" with "B2" gives "A1,B2".
			if (((object)gr_lke.ActiveCell.Value).ToString().Trim() == "")
			{
				gr_lke.ActiveCell.Value = ret_ma_kh.Text;
			}
			else
			{
				gr_lke.ActiveCell.Value = (gr_lke.ActiveCell.Value)?.ToString() + "," + ret_ma_kh.Text;
			}

		}

		private void btn_tt_Click(object sender, EventArgs e)
		{
			// Reuses the form Ff_MO returns for "cpn_tt" and only creates a new one when that is
			// null.
			cpn_tt frm2 = (cpn_tt)Cthuvien.form2.Ff_MO("cpn_tt");
			if (frm2 == null)
			{
				frm2 = new cpn_tt();
			}
			frm2.Owner = this;
			frm2.Show();
			frm2.Activate();
		}







	}
}
