/*
 * Works out charges for the active shipment row of gr_lke. cuoc_chinh1 collects customer, weight,
 * province, district, service type, an international flag, sender province and entry date from the
 * row and the header controls. It asks CPN_GTRI_CUOC_CHINH_1 through P_CUOC_CHINH, writes the
 * result into the row and then calls tong_cuoc1. cuoc_bs1 prices the service codes in the row's
 * vung_sau cell through P_CUOC_DV or P_CUOC_DV_803, then adds the charges recorded in se.dv_gt and
 * the b_tem_cuoc_cod amounts. cuoc_chinh_dong repeats the main lookup for a given row index, and
 * cuoc_bs_temp fills only the service-total fields. Several rules depend on the unit code from
 * se.Fse_KTRA().
 */
using Cthuvien;
using System.Windows.Forms;
namespace QuameFen.Forms.GD {
	public partial class giao_dich : fnhap {
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_bs;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_chinh;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor tinh;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor kluong;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor vung_sau;
		/// <summary>
		/// Rate-table picker. The main lookup reads its SelectedValue only when chk_dtac is
		/// checked, but both service lookups always read it.
		/// </summary>
		private ComboBox ma_bcuoc;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ma_kh;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor loai_bp;
		private MaskedTextBox ngay_nh;
		/// <summary>
		/// Currency box. "USD" sets the international flag for the main charge; any value other
		/// than "VND" sets it for service lookups.
		/// </summary>
		private kieu ma_nt;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor dthu;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor huyen;
		private TextBox so_hieu;
		private ma tinh_gui;
		private CheckBox chk_dtac;
		/// <summary>
		/// Showing "QT" while visible also sets the international flag, in cuoc_chinh1 only.
		/// </summary>
		private kieu tn_qt;
		private Infragistics.Win.UltraWinGrid.UltraGrid gr_lke;
		private ToolStripStatusLabel tong_cuoc;
		/// <summary>
		/// When lenh.FQL_KTRA("khai_thac") returns "C", a value of "0" here makes cuoc_chinh1 and
		/// the service lookups drop the picked rate table.
		/// </summary>
		/// <summary>
		/// Column 2 of the main-charge result, overwritten by every successful cuoc_chinh1 or
		/// cuoc_chinh_dong; P_HOI_PPNL fills it only while it is still 0.
		/// </summary>
		/// <summary>
		/// Service-charge rows kept per so_hieu; cuoc_bs1 removes a waybill's old rows and appends
		/// its new ones.
		/// </summary>
		/// <summary>
		/// Cleared before a service lookup and set to "loi" only when that lookup code throws; a
		/// returned error table leaves it empty.
		/// </summary>
		/// <summary>
		/// Sums of the cuoc and cuoc_dtac columns from the latest successful service lookup.
		/// </summary>
		/// <summary>
		/// When "1", the weight cell is multiplied by 1000 before each lookup, so 2.5 becomes
		/// "2500".
		/// </summary>
		/// <summary>
		/// Asks CPN_HOI_PPNL for the active row's surcharge and stores the first result cell in
		/// b_phu_phi only while that field is 0. An empty result or a value that int.Parse rejects
		/// is swallowed and leaves the field unchanged; a failing query shows its message.
		/// </summary>
		/// <summary>
		/// Prices the active row's main charge into cuoc_chinh, bang_cuoc, cuoc_phat and cuoc_hx
		/// and sets b_phu_phi. Each handled failure shows a message and returns before tong_cuoc1.
		/// </summary>
		/// <summary>
		/// Returns "C" only when CPN_HOI_GOM_VAT gives "C" in the first cell. An empty result or a
		/// failed query gives "K". It uses the raw ma_kh text without the unit-190 mapping.
		/// </summary>
		/// <summary>
		/// Same "C"/"K" rule for a given customer code, but asks CPN_HOI_VAT.
		/// </summary>
		/// <summary>
		/// Row-index form of the main lookup, ending in tong_cuoc_dong(b_dong). It has no unit-190
		/// mapping, unit-210 weight, QT flag, currency handling or VAT division. Under khai_thac
		/// "C" it clears the rate table whatever b_so_id_ctu holds, with no restore.
		/// </summary>
		/// <summary>
		/// Finds the se.b_dt_ma_kh row whose ten_tat matches and returns its ma.
		/// </summary>
		private string P_HOI_MA_kh(string b_ten_tat) {
			int so_dong = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ten_tat", b_ten_tat);
			return se.b_dt_ma_kh.Rows[so_dong]["ma"].ToString();
		}
		/// <summary>
		/// Returns the mabc column of the se.b_dt_ma_kh row whose ma matches.
		/// </summary>
		private string P_HOI_BCUOC(string b_ma_kh) {
			int so_dong = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh);
			return se.b_dt_ma_kh.Rows[so_dong]["mabc"].ToString();
		}
		private string P_HOI_TEN_TAT(string b_ma_kh) {
			int so_dong = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh);
			return se.b_dt_ma_kh.Rows[so_dong]["ten_tat"].ToString();
		}
		/// <summary>
		/// Sends the ten arguments in declaration order. On failure it shows the message and
		/// returns a table with no rows.
		/// </summary>
		/// <summary>
		/// Sends eleven values to CPN_GTRI_CUOC_DV_1, starting with a fixed 2 and without
		/// b_ngay_ht. A blank b_dv makes no call and returns a table with no columns. A failure
		/// returns a one-column "loi" table holding the message, which callers detect through
		/// Columns.Count == 1.
		/// </summary>
		/// <summary>
		/// Same as P_CUOC_DV, with b_chxa inserted before b_noi_gui and CPN_GTRI_CUOC_DV_1_803
		/// called instead.
		/// </summary>
		/// <summary>
		/// Prices the active row's extra services into cuoc_bs and cuoc_phat_bs. Charges in
		/// se.dv_gt for the row's so_hieu are summed and their codes removed; the remaining codes
		/// go to the lookup. An unhandled exception sets cuoc_bs to 0.
		/// </summary>
		/// <summary>
		/// Runs the service lookup of cuoc_bs1 only to fill b_tem_cuoc_dv and b_tem_cuoc_dv_dtac.
		/// Both start at 0 and return to 0 on an unhandled exception. The grid, b_dt_dv_cd and the
		/// COD fields are not touched, and there are no unit branches.
		/// </summary>
	}
}
