/*
 * Computes charges for parcel rows in the gr_lke grid. The cuoc_bs methods price the add-on
 * services listed in a row's vung_sau cell. Codes already priced in se.dv_gt are summed and
 * dropped from that list, and the remaining codes go to the CPN_GTRI_CUOC_DV_1 lookup through
 * P_CUOC_DV; the add-on and partner totals land in cuoc_bs and cuoc_phat_bs. The tong_cuoc methods
 * then read cuoc_chinh and cuoc_bs back from the same row to work out the fuel surcharge, VAT,
 * revenue and converted revenue, so the add-on step must run first for current figures. ActiveRow
 * methods act on the selected row and the _dong methods on a row index, sharing form fields such
 * as b_dt_dv_cd, b_phu_phi, b_vat, b_vat_dv and b_tg.
 */
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
	public partial class giao_dich_ds : fnhap
	{
		#region base
		/// <summary>
		/// Finds the row of se.b_dt_ma_kh whose ma equals the customer code and returns its ten_tat
		/// column as text.
		/// </summary>
		private string P_HOI_TEN_TAT(string b_ma_kh)
		{
			return se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh)]["ten_tat"].ToString();
		}
		#endregion

		#region tính bưu phí đi + bưu phí về

		#endregion tính bưu phí đi + bưu phí về
		#region tính tong tien



		/// <summary>
		/// Parses as double, floors and converts to int, so "12.7" gives 12 and "-1.5" gives -2.
		/// Blank, unparsable or out-of-int-range text gives 0.
		/// </summary>
		private int chuyen_int(string b_bien)
		{
			int b;
			try
			{
				b = int.Parse(Math.Floor(double.Parse(b_bien)).ToString());
			}
			catch { b = 0; }
			return b;
		}
		/// <summary>
		/// Parses with the current culture. Blank or unparsable text gives 0, so a bad cell counts
		/// as no charge instead of stopping the calculation.
		/// </summary>
		private double chuyen_double(string b_bien)
		{
			double b;
			try
			{
				b = double.Parse(b_bien);
			}
			catch { b = 0; }
			return b;
		}
		#endregion tính tong tien


	}
}
