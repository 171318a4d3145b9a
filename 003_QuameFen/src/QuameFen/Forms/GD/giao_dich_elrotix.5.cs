/*
 * Works out each consignment row's surcharge, VAT and revenue on the gr_lke grid, and checks a
 * table of rows before they are saved. tong_cuoc1 works on the grid's active row and
 * tong_cuoc_dong on a row given by index. Both read fee cells through chuyen_double and choose a
 * surcharge base from the ppnl_* flags. They then set b_vat and b_vat_dv from the ngay_nh date and
 * write tong_cuoc, p_phi, vat, dthu and dthu_qd back to the row. ktra_th_bp walks the table cell
 * by cell and stops at the first bad value with a message. It also fills in unit codes and checks
 * that those written totals still agree within 2.
 */
using Cthuvien;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabbedMdi;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace QuameFen.Forms.GD
{
public partial class giao_dich_elrotix : fnhap
{
/// <summary>
/// Recomputes the fees for the grid's active row. Any exception during the calculation blanks that
/// row's tong_cuoc instead of passing the exception on.
/// </summary>
private void tong_cuoc1()
{
try
{
se.se_nsd se_nsd = se.Fse_KTRA();
double num = this.chuyen_double(this.gr_lke.ActiveRow.Cells["cuoc_chinh"].Text);
double num2 = this.chuyen_double(this.gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
// This is the main fee less cuoc_hx. It is used as the surcharge base only in the last branch,
// when huyen is "1".
double num3 = num - num2;
double num4 = this.chuyen_double(this.gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
double num5 = this.chuyen_double(this.gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
string text = this.gr_lke.ActiveRow.Cells["so_hieu"].Text;
string text2 = this.gr_lke.ActiveRow.Cells["ma_kh"].Text;
string text3 = this.gr_lke.ActiveRow.Cells["huyen"].Text;
// COD plus cuoc_ct. This amount is taken out of the surcharge base when the ppnl_cod flag is not
// "C".
double num7 = this.chuyen_double(this.gr_lke.ActiveRow.Cells["cuoc_cod"].Text) + this.chuyen_double(this.gr_lke.ActiveRow.Cells["cuoc_ct"].Text);
// Base fee is the main fee plus the supplementary fee, e.g. 100000 + 20000 = 120000. cuoc_phat is
// held in num9 only to be written back unchanged.
double num8 = num + num5;
double num9 = num4;
double num10 = 0.0;
double num11 = 0.0;
double num12 = 0.0;
string text4 = this.P_HOI_BCUOC(text2);
this.P_HOI_PPNL();
// The surcharge is b_phu_phi percent of a base, rounded to whole units away from zero. At 15, a
// base of 120000 gives 18000; with 20000 COD taken out, the base is 100000 and the surcharge
// 15000. The branches below pick the base by flag, unit and tariff code.
if (lenh.FQL_KTRA("ppnl_dv") == "C")
{
if (lenh.FQL_KTRA("ppnl_cod") == "C")
{
num11 = Math.Round(num8 * this.b_phu_phi / 100.0, 0, MidpointRounding.AwayFromZero);
}
else
{
num11 = Math.Round((num8 - num7) * this.b_phu_phi / 100.0, 0, MidpointRounding.AwayFromZero);
}
}
else if (se_nsd.ma_dvi == "210" & (P_HOI_BCUOC(text2)=="SSD0017"||P_HOI_BCUOC(text2)=="SD2000"||P_HOI_BCUOC(text2)=="SD2005"||P_HOI_BCUOC(text2)=="SD2010"||P_HOI_BCUOC(text2)=="SD2015"||P_HOI_BCUOC(text2)=="SD2020"||P_HOI_BCUOC(text2)=="SD2025"||
P_HOI_BCUOC(text2)=="SD0017"||P_HOI_BCUOC(text2)=="SD0517"||P_HOI_BCUOC(text2)=="SD1017"||P_HOI_BCUOC(text2)=="SD1517"||P_HOI_BCUOC(text2)=="SD3019ACB"||P_HOI_BCUOC(text2) == "SATRAFOOD" || P_HOI_BCUOC(text2) == "SD3019."))

{
if (lenh.FQL_KTRA("ppnl_cod") == "C")
{
num11 = Math.Round(num8 * this.b_phu_phi / 100.0, 0, MidpointRounding.AwayFromZero);
}
else
{
num11 = Math.Round((num8 - num7) * this.b_phu_phi / 100.0, 0, MidpointRounding.AwayFromZero);
}
}
else if (se_nsd.ma_dvi == "400" & this.P_HOI_BCUOC(text2) == "C1HT")
{
if (lenh.FQL_KTRA("ppnl_cod") == "C")
{
num11 = Math.Round(num8 * this.b_phu_phi / 100.0, 0, MidpointRounding.AwayFromZero);
}
else
{
num11 = Math.Round((num8 - num7) * this.b_phu_phi / 100.0, 0, MidpointRounding.AwayFromZero);
}
}
else
{
// The fallback surcharge uses only the main fee. Math.Round without a mode rounds halves to even
// here, unlike the branches above.
if (lenh.FQL_KTRA("ppnl_hx") == "C")
{
num11 = Math.Round(num * this.b_phu_phi / 100.0, 0);
}
else if (text3 == "1")
{
num11 = Math.Round(num3 * this.b_phu_phi / 100.0, 0);
}
else
{
num11 = Math.Round(num * this.b_phu_phi / 100.0, 0);
}
}


// The rate is set again on every call from the ngay_nh value: 10 below the threshold and 8 from it
// on, the same for b_vat and b_vat_dv.
if (chuyen.CNG_SO(this.ngay_nh.Text) < 20230700)
{
                    b_vat = 10;
                    b_vat_dv = 10;
}
else
{
                    b_vat = 8;
                    b_vat_dv = 8;
                }

// VAT rate as a fraction, e.g. 8 becomes 0.08.
num12 = (this.b_vat / 100.0);
// In VND, VAT is charged on base plus surcharge and kept to 3 decimals, e.g. (120000 + 18000) ×
// 0.08 = 11040.
if (this.ma_nt.Text == "VND")
{
if (this.b_vat > 0.0)
{
                        if (this.b_vat_dv == 0.0)
                            num10
                                = Math.Round((num + num11) * num12, 3, MidpointRounding.AwayFromZero)
                                  + Math.Round(num5 / (10.0 + num12), 3, MidpointRounding.AwayFromZero);
                        else
                            num10 = Math.Round((num8 + num11) * num12, 3, MidpointRounding.AwayFromZero);

                    }
else
{
num10 = Math.Round((num8 + num11) / (10.0 + num12 * 10.0), 3, MidpointRounding.AwayFromZero);
}
}
else
{
// Other currencies recompute the surcharge on the full base at 3 decimals, replacing the branch
// result above, and keep VAT to 4 decimals.
num11 = Math.Round(num8 * this.b_phu_phi / 100.0, 3, MidpointRounding.AwayFromZero);
if (this.b_vat > 0.0)
{
num10 = Math.Round((num8 + num11) * num12, 4, MidpointRounding.AwayFromZero);
}
else
{
num10 = Math.Round((num8 + num11) / (10.0 + num12 * 10.0), 3, MidpointRounding.AwayFromZero);
}
}
// Revenue is base plus surcharge plus VAT, e.g. 120000 + 18000 + 11040 = 149040.
double num13 = num8 + num11;
if (this.b_vat > 0.0)
{
if (this.b_vat_dv > 0.0)
{
num13 += num10;
}
else
{
num13 = num + Math.Round(num5 / (10.0 + num12 * 10.0) * 10.0, 0, MidpointRounding.AwayFromZero) + num11 + num10;
}
}
// With chk_vat unchecked the row carries no VAT, so revenue falls back to base plus surcharge.
if (!this.chk_vat.Checked)
{
if (this.b_vat == 0.0)
{
num = Math.Round(num / (1.0 + num12), 0, MidpointRounding.AwayFromZero);
num5 = Math.Round(num5 / (1.0 + num12), 0, MidpointRounding.AwayFromZero);
num8 = num + num5;
num11 = Math.Round(num11 / (1.0 + num12), 0, MidpointRounding.AwayFromZero);
}
num10 = 0.0;
num13 = num8 + num11;
}
// tong_cuoc excludes VAT. ktra_th_bp later checks it against cuoc_chinh + cuoc_bs + p_phi, and
// checks dthu against that sum plus vat.
this.gr_lke.ActiveRow.Cells["tong_cuoc"].Value = num8 + num11;
this.gr_lke.ActiveRow.Cells["cuoc_phat"].Value = num9;
this.gr_lke.ActiveRow.Cells["p_phi"].Value = num11;
this.gr_lke.ActiveRow.Cells["vat"].Value = num10;
this.gr_lke.ActiveRow.Cells["dthu"].Value = num13;
// For USD, revenue is multiplied by b_tg and rounded to whole units. Any other currency copies
// dthu as it is.
if (this.ma_nt.Text == "USD")
{
this.gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(num13 * this.b_tg, 0, MidpointRounding.AwayFromZero);
}
else
{
this.gr_lke.ActiveRow.Cells["dthu_qd"].Value = num13;
}
}
catch (Exception)
{
this.gr_lke.ActiveRow.Cells["tong_cuoc"].Value = "";
}
}

/// <summary>
/// Same calculation as tong_cuoc1, for row b_dong, but with a simpler surcharge choice: no unit or
/// tariff-code cases and no cuoc_hx deduction.
/// </summary>
private void tong_cuoc_dong(int b_dong)
{
try
{
double num = this.chuyen_double(this.gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
double num2 = this.chuyen_double(this.gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);
double num3 = this.chuyen_double(this.gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);
string text = this.gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
double num5 = 0.0;
// COD and cuoc_ct are read from the se.ket_qua row with the same so_hieu, not from the grid. If
// the lookup or the read fails, they stay 0 and the surcharge base keeps them in.
try
{
int index = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", text);
num5 = chuyen.OBJ_N(se.ket_qua.Rows[index]["cuoc_cod"].ToString()) + chuyen.OBJ_N(se.ket_qua.Rows[index]["cuoc_ct"].ToString());
}
catch
{
}
double num6 = num + num3;
double num7 = num2;
double num8 = 0.0;
double num9 = 0.0;
double num10 = 0.0;
if (lenh.FQL_KTRA("ppnl_dv") == "C")
{
if (lenh.FQL_KTRA("ppnl_cod") == "C")
{
num9 = Math.Round(num6 * this.b_phu_phi / 100.0, 0, MidpointRounding.AwayFromZero);
}
else
{
num9 = Math.Round((num6 - num5) * this.b_phu_phi / 100.0, 0, MidpointRounding.AwayFromZero);
}
}
else
{
// Without ppnl_dv, the surcharge uses only the main fee, rounded half to even.
num9 = Math.Round(num * this.b_phu_phi / 100.0, 0);
}

if (chuyen.CNG_SO(this.ngay_nh.Text) < 20230700)
{
                    b_vat = 10;
                    b_vat_dv = 10;
}
else
{
                    b_vat = 8;
                    b_vat_dv = 8;
                }

num8 = (this.b_vat / 100.0);
if (this.ma_nt.Text == "VND")
{
if (this.b_vat > 0.0)
{
                        if (this.b_vat_dv == 0.0)
                            num10 = Math.Round((num + num9) * num8, 3, MidpointRounding.AwayFromZero)
                                    + Math.Round(num3 / (10.0 + num8), 3, MidpointRounding.AwayFromZero);
                        else
                            num10 = Math.Round((num6 + num9) * num8, 3, MidpointRounding.AwayFromZero);
                    }
else
{
num10 = Math.Round((num6 + num9) / (10.0 + num8 * 10.0), 3, MidpointRounding.AwayFromZero);
}
}
else
{
num9 = Math.Round(num6 * this.b_phu_phi / 100.0, 3, MidpointRounding.AwayFromZero);
if (this.b_vat > 0.0)
{
num10 = Math.Round((num6 + num9) * num8, 4, MidpointRounding.AwayFromZero);
}
else
{
num10 = Math.Round((num6 + num9) / (10.0 + num8 * 10.0), 3, MidpointRounding.AwayFromZero);
}
}
double num12 = num6 + num9;
if (this.b_vat > 0.0)
{
if (this.b_vat_dv > 0.0)
{
num12 += num10;
}
else
{
num12 = num + Math.Round(num3 / (10.0 + num8 * 10.0) * 10.0, 0, MidpointRounding.AwayFromZero) + num9 + num10;
}
}
if (!this.chk_vat.Checked)
{
if (this.b_vat == 0.0)
{
num = Math.Round(num / (1.0 + num8), 0, MidpointRounding.AwayFromZero);
num3 = Math.Round(num3 / (1.0 + num8), 0, MidpointRounding.AwayFromZero);
num6 = num + num3;
num9 = Math.Round(num9 / (1.0 + num8), 0, MidpointRounding.AwayFromZero);
}
num10 = 0.0;
num12 = num6 + num9;
}
// Writes the same five cells as tong_cuoc1, so the totals checks in ktra_th_bp apply to rows from
// either method.
this.gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = num6 + num9;
this.gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = num7;
this.gr_lke.Rows[b_dong].Cells["p_phi"].Value = num9;
this.gr_lke.Rows[b_dong].Cells["vat"].Value = num10;
this.gr_lke.Rows[b_dong].Cells["dthu"].Value = num12;
if (this.ma_nt.Text == "USD")
{
this.gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = Math.Round(num12 * this.b_tg, 0, MidpointRounding.AwayFromZero);
}
else
{
this.gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = num12;
}
}
catch (Exception)
{
this.gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = "";
}
}

/// <summary>
/// Floors before converting, so "12.7" gives 12 and "-1.5" gives -2. Unparsable text, or a value
/// outside int range, gives 0.
/// </summary>
private int chuyen_int(string b_bien)
{
int result;
try
{
result = int.Parse(Math.Floor(double.Parse(b_bien)).ToString());
}
catch
{
result = 0;
}
return result;
}

/// <summary>
/// Parses with the current culture. Null, empty or non-numeric text becomes 0, so a blank fee cell
/// counts as zero.
/// </summary>
private double chuyen_double(string b_bien)
{
double result;
try
{
result = double.Parse(b_bien);
}
catch
{
result = 0.0;
}
return result;
}

/// <summary>
/// Returns 1 when every cell of b_dt passes. At the first failure it shows a message, usually
/// focuses the cell and returns 0. It relies on b_dt's row and column indexes matching gr_lke's,
/// since failures are shown at gr_lke.Rows[i].Cells[j]. b_dt is changed in place.
/// </summary>
private int ktra_th_bp(ref DataTable b_dt)
{
            se.se_nsd se_nsd = se.Fse_KTRA();
            string ma_dvi = se_nsd.ma_dvi;
            // Prepares session data when se.b_dt_ma_kh has no rows, before the ma_kh check reads
            // it.
            if (se.b_dt_ma_kh.Rows.Count == 0)
{
kenh.CHUAN_BI_SO_LIEU_SESSION();
}
for (int i = 0; i < b_dt.Rows.Count; i++)
{
for (int j = 0; j < b_dt.Columns.Count; j++)
{
string columnName = b_dt.Columns[j].ColumnName;
string a = b_dt.Rows[i][j].ToString();
switch (columnName)
{
case "ma_kh":
string a2 = "K";
// Exact, case-sensitive match against trimmed codes; the cell value itself is not trimmed.
for (int num = 0; num < se.b_dt_ma_kh.Rows.Count; num++)
{
if (a == se.b_dt_ma_kh.Rows[num]["ma"].ToString().Trim())
{
a2 = "C";
break;
}
}
if (a2 == "K")
{
MessageBox.Show("Mã khách hàng không hợp lệ");
this.gr_lke.Rows[i].Cells[j].Activate();
return 0;
}
break;
case "bang_cuoc":
// A tariff of "0" is rejected unless the khai_thac flag is "C".
if (a == "0" && lenh.FQL_KTRA("khai_thac") != "C")
{
MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi");
this.gr_lke.Rows[i].Cells[j].Activate();
return 0;
}
break;
case "kluong":
double num2 = chuyen.OBJ_N(a);
if (num2 == 0.0)
{
// Zero weight is allowed only for units 631, 160 and 720.
if (!(se_nsd.ma_dvi == "631") && !(se_nsd.ma_dvi == "160") && se_nsd.ma_dvi != "720")
{
MessageBox.Show("Khối lượng không hợp lệ");
this.gr_lke.Rows[i].Cells[j].Activate();
return 0;
}
}
break;
case "tinh":
string text = chuyen.OBJ_S(a);
if (text == "" || text == "0")
{
MessageBox.Show("Nơi đến không hợp lệ STT: " + this.gr_lke.Rows[i].Cells["stt"].Value.ToString());
this.gr_lke.Rows[i].Cells[j].Activate();
return 0;
}
break;
case "quan_huyen":
string text2 = chuyen.OBJ_S(a);
string text3 = this.gr_lke.Rows[i].Cells["tinh"].Value.ToString();
// ktra_huyen_tinh gets the row's tinh and district, and only a "false" result fails.
string a3 = this.ktra_huyen_tinh(text3, text2);
if (a3 == "false")
{
MessageBox.Show("Huyện không hợp lệ STT: " + this.gr_lke.Rows[i].Cells["stt"].Value.ToString());
this.gr_lke.Rows[i].Cells[j].Activate();
return 0;
}
break;
case "huyen":
string text4 = chuyen.OBJ_S(a);
if (text4 != "0" && text4 != "1")
{
MessageBox.Show("Huyện không hợp lệ STT: " + this.gr_lke.Rows[i].Cells["stt"].Value.ToString());
this.gr_lke.Rows[i].Cells[j].Activate();
return 0;
}
break;
case "stt":
string text5 = chuyen.OBJ_S(a);
try
{
int num3 = int.Parse(text5);
}
catch
{
MessageBox.Show("STT không hợp lệ -STT: " + this.gr_lke.Rows[i].Cells["stt"].Value.ToString());
this.gr_lke.Rows[i].Cells[j].Activate();
return 0;
}
break;
case "ma_dvi":
// These two columns are overwritten, not checked: ma_dvi gets the session user's unit and
// ma_dvi_htai gets the tinh_gui text.
b_dt.Rows[i][j] = ma_dvi;
break;
case "ma_dvi_htai":
b_dt.Rows[i][j] = this.tinh_gui.Text;
break;
case "tong_cuoc":
string a4 = this.gr_lke.Rows[i].Cells["ma_kh"].Text;
// Unit 250 skips the fee check for these customer codes.
if (se_nsd.ma_dvi == "250" && (a4 == "TTHY" || a4 == "TTCM" || a4 == "TTHCM" || a4 == "TTBG" || a4 == "TTBN"))
{
break;
}
if (a == "" || a == "0")
{
// A missing fee is allowed when b_kieu_cty is 740 or 200. Otherwise the grid opens the cell for
// editing.
if (!(this.b_kieu_cty == "740") && !(this.b_kieu_cty == "200"))
{
MessageBox.Show(string.Concat(new string[]
{
"Lỗi: Chưa nhập cước ",
i.ToString(),
" ",
this.gr_lke.Rows[i].Cells["tinh"].Text
}));
this.gr_lke.Rows[i].Cells[j].Activate();
this.gr_lke.PerformAction(UltraGridAction.EnterEditMode);
return 0;
}

}
break;
case "ng_nhan":
// Staff-code rules depend on pt_tt. "T" needs a code found in se.b_dt_cbo, compared in upper case,
// and "P" needs nothing. "C", in any case, at unit 640 checks only a code that is neither blank
// nor "0".
string text6 = b_dt.Rows[i]["pt_tt"].ToString();
if (text6 != "T")
{
if (text6 != "P")
{
if (text6.ToUpper() == "C" && a.Trim() != "" && a.Trim() != "0" && se_nsd.ma_dvi == "640")
{
int num4 = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", a.ToUpper());
if (num4 < 0)
{
MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
this.gr_lke.Rows[i].Cells[j].Activate();
this.gr_lke.PerformAction(UltraGridAction.EnterEditMode);
return 0;
}
}
}
}
else
{
if (a == "")
{
MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
this.gr_lke.Rows[i].Cells[j].Activate();
return 0;
}
int num5 = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", a.ToUpper());
if (num5 < 0)
{
MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
// Unlike the other failures, this one doesn't focus a cell.
return 0;
}
}
break;
case "ma_tinh":
string text7 = b_dt.Rows[i]["ma_tinh"].ToString();
// Only a province code of exactly three characters is rejected.
if (text7.Length == 3)
{
MessageBox.Show("Mã tỉnh không hợp lệ");
return 0;
}
break;
}
// Runs for every cell after its column check, so blanks are stored as "0".
if (b_dt.Rows[i][j].ToString() == "" || b_dt.Rows[i][j] == null)
{
b_dt.Rows[i][j] = "0";
}
// The totals checks sit inside the column loop, so they run after each cell. A row whose totals
// disagree fails as soon as its first column passes its own check. The fee parts must add up to
// tong_cuoc within 2, except at unit 631: 100000 + 20000 + 18000 = 138000 passes against 138001
// and fails against 138003.
double num6 = chuyen.OBJ_N(b_dt.Rows[i]["cuoc_chinh"]) + chuyen.OBJ_N(b_dt.Rows[i]["cuoc_bs"]) + chuyen.OBJ_N(b_dt.Rows[i]["p_phi"]);
num6 = Math.Round(num6, 4);
if (Math.Abs(num6 - chuyen.OBJ_N(b_dt.Rows[i]["tong_cuoc"])) > 2.0
&& se_nsd.ma_dvi != "631" )
{
MessageBox.Show("Lỗi :01 không đồng bộ cước bill: " + b_dt.Rows[i]["so_hieu"]);
this.gr_lke.Rows[i].Activate();
return 0;
}
// In VND, the sum plus VAT must match dthu, rounded to whole units, within 2, e.g. 138000 + 11040
// = 149040. Units 610, 590, 591 and 631 skip this check.
double num7 = num6 + chuyen.OBJ_N(b_dt.Rows[i]["vat"]);
if (!(se_nsd.ma_dvi == "610") && !(se_nsd.ma_dvi == "590") && !(se_nsd.ma_dvi == "591") && se_nsd.ma_dvi != "631")
{
if (Math.Abs(num7 - Math.Round(chuyen.OBJ_N(b_dt.Rows[i]["dthu"]), 0)) > 2.0 && this.ma_nt.Text == "VND")
{
    MessageBox.Show("Lỗi 1: 02 không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"]);
this.gr_lke.Rows[i].Activate();
return 0;
}
}
// In VND, dthu_qd and dthu must agree within 2 after rounding, except at unit 631. tong_cuoc1 and
// tong_cuoc_dong write them equal for every non-USD row.
if (Math.Abs(Math.Round(chuyen.OBJ_N(b_dt.Rows[i]["dthu_qd"]), 0) - Math.Round(chuyen.OBJ_N(b_dt.Rows[i]["dthu"]), 0)) > 2.0 && this.ma_nt.Text == "VND")
{
if (se_nsd.ma_dvi != "631")
{
MessageBox.Show("Lỗi 2: 03 không đồng bộ cước bill 1:  " + b_dt.Rows[i]["so_hieu"]);
this.gr_lke.Rows[i].Activate();
return 0;
}
}
}
}
return 1;
}
}
}
