/*
 * Saves a grid of line items as one document, loads a stored document back into the grid, deletes
 * it, and reacts to list navigation and date changes. button2_Click reads gr_lke into a DataTable,
 * validates and normalizes each row, and picks a default rate-table code from the user's ma_dvi.
 * It then serializes the rows and two side tables to XML and calls one stored routine chosen by
 * ma_dvi. CHUYEN_HANG works the other way: it fetches a DataSet through P_CTU_CT, fills
 * ultraDataSource1 and sets the form controls, and both gr_ctu handlers call it. The methods share
 * state through fields such as b_so_id_ctu and b_nhap_kh and static se members (dv_gt, b_dt_sk,
 * b_dt_dv).
 */
using Cthuvien;
using DevComponents.DotNetBar;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace QuameFen.Forms.GD
{
	public partial class giao_dich_ad_moi : fnhap
	{
		/// <summary>
		/// Saving runs in this order: check the name, normalize each row, pick the default code
		/// text2, build the kgia and so_kien XML, reshape the columns, prepare rows by status, then
		/// call a routine. Any failed check shows a message and returns before anything is saved.
		/// </summary>
		private void button2_Click(object sender, EventArgs e)
		{
			se.se_nsd se_KTRA = se.Fse_KTRA();
			// "T" when trang_thai shows "Treo", otherwise "D". This chooses the row-preparation
			// branch below and is passed to the routine.
			string text = "D";
			if (trang_thai.Text == "Treo")
			{
				text = "T";
			}
			if (ten_ctu.Text.ToString().Trim() == "")
			{
				MessageBox.Show("Nhập tên chứng từ");
				ten_ctu.Focus();
				return;
			}
			// All later edits go to this table, not to the grid, so the grid keeps what the user
			// typed if the save is abandoned.
			DataTable dataTable = grid2.Fdt_GRID_BANG(this.gr_lke);
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				// With b_kluong_kg "1", weights are multiplied by 1000, so 1.25 becomes 1250. An
				// empty or non-numeric cell makes double.Parse throw, and nothing in this method
				// catches it.
				if (this.b_kluong_kg == "1")
				{
					dataTable.Rows[i]["kluong_qd"] = double.Parse(dataTable.Rows[i]["kluong_qd"].ToString()) * 1000.0;
					dataTable.Rows[i]["kluong"] = double.Parse(dataTable.Rows[i]["kluong"].ToString()) * 1000.0;
				}
				else
				{
					// Otherwise the values stay text: commas are removed and zero decimal suffixes
					// are stripped, longest first, so "1,500.000000" ends as "1500". If ".0" ran
					// first, "1500.000000" would become "150000000".
					dataTable.Rows[i]["kluong_qd"] = dataTable.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".000000", "");
					dataTable.Rows[i]["kluong_qd"] = dataTable.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".00000", "");
					dataTable.Rows[i]["kluong_qd"] = dataTable.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".0000", "");
					dataTable.Rows[i]["kluong_qd"] = dataTable.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".000", "");
					dataTable.Rows[i]["kluong_qd"] = dataTable.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".00", "");
					dataTable.Rows[i]["kluong_qd"] = dataTable.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".0", "");
					dataTable.Rows[i]["kluong"] = dataTable.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".000000", "");
					dataTable.Rows[i]["kluong"] = dataTable.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".00000", "");
					dataTable.Rows[i]["kluong"] = dataTable.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".0000", "");
					dataTable.Rows[i]["kluong"] = dataTable.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".000", "");
					dataTable.Rows[i]["kluong"] = dataTable.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".00", "");
					dataTable.Rows[i]["kluong"] = dataTable.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".0", "");
				}
				dataTable.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
				// Rounds to a whole number with midpoints away from zero, so 12.5 becomes 13 and
				// -12.5 becomes -13.
				dataTable.Rows[i]["cuoc_chinh"] = Math.Round(double.Parse(dataTable.Rows[i]["cuoc_chinh"].ToString()), 0, MidpointRounding.AwayFromZero);
				// A ma_tinh of 3 or 4 characters stops the whole save and reports the 1-based row
				// number.
				if (dataTable.Rows[i]["ma_tinh"].ToString().Length == 3 || dataTable.Rows[i]["ma_tinh"].ToString().Length == 4)
				{
					MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi");
					return;
				}
				// An empty or "0" tien_hd is filled from cod, and so_hd from so_hieu, both without
				// commas.
				if (dataTable.Rows[i]["tien_hd"].ToString().Trim() == "" || dataTable.Rows[i]["tien_hd"].ToString().Trim() == "0")
				{
					dataTable.Rows[i]["tien_hd"] = dataTable.Rows[i]["cod"].ToString().Replace(",", "");
					dataTable.Rows[i]["so_hd"] = dataTable.Rows[i]["so_hieu"].ToString().Replace(",", "");
				}
				se.se_nsd se_nsd = se.Fse_KTRA();
				// For unit "570", any row whose vung_sau contains the substring "01,13" stops the
				// save.
				if (se_nsd.ma_dvi == "570" && dataTable.Rows[i]["vung_sau"].ToString().Contains("01,13"))
				{
					MessageBox.Show("Lỗi: dịch vụ " + dataTable.Rows[i]["vung_sau"].ToString());
					return;
				}
			}
			// Unless chk_bill_td is checked, bang.P_DON is applied to the rows, keyed on so_hieu.
			if (!this.chk_bill_td.Checked)
			{
				bang.P_DON(ref dataTable, "so_hieu");
			}
			// text2 starts empty and each block below sets it only while it is still empty or "0",
			// so the first matching list wins. For example, "531" is in the first list and gets
			// "TUPHAT", while "530" matches only the second list and gets "VIPTP".
			string text2 = "";
			if (se_KTRA.ma_dvi == "650" || se_KTRA.ma_dvi == "680" || se_KTRA.ma_dvi == "681" || se_KTRA.ma_dvi == "682" || se_KTRA.ma_dvi == "683" || se_KTRA.ma_dvi == "160" || se_KTRA.ma_dvi == "260" || se_KTRA.ma_dvi == "261" || se_KTRA.ma_dvi == "262" || se_KTRA.ma_dvi == "710" || se_KTRA.ma_dvi == "720" || se_KTRA.ma_dvi == "730" || se_KTRA.ma_dvi == "740" || se_KTRA.ma_dvi == "170" || se_KTRA.ma_dvi == "171" || se_KTRA.ma_dvi == "172" || se_KTRA.ma_dvi == "680" || se_KTRA.ma_dvi == "681" || se_KTRA.ma_dvi == "682" || se_KTRA.ma_dvi == "683" || se_KTRA.ma_dvi == "684" || se_KTRA.ma_dvi == "685" || se_KTRA.ma_dvi == "686" || se_KTRA.ma_dvi == "687" || se_KTRA.ma_dvi == "688" || se_KTRA.ma_dvi == "689" || se_KTRA.ma_dvi == "690" || se_KTRA.ma_dvi == "691" || se_KTRA.ma_dvi == "760" || se_KTRA.ma_dvi == "144" || se_KTRA.ma_dvi == "141" || se_KTRA.ma_dvi == "140" || se_KTRA.ma_dvi == "180" || se_KTRA.ma_dvi == "181" || se_KTRA.ma_dvi == "182" || se_KTRA.ma_dvi == "183" || se_KTRA.ma_dvi == "184" || se_KTRA.ma_dvi == "110" || se_KTRA.ma_dvi == "120" || se_KTRA.ma_dvi == "150" || se_KTRA.ma_dvi == "190" || se_KTRA.ma_dvi == "641" || se_KTRA.ma_dvi == "280" || se_KTRA.ma_dvi == "300" || se_KTRA.ma_dvi == "260" || se_KTRA.ma_dvi == "310" || se_KTRA.ma_dvi == "320" || se_KTRA.ma_dvi == "330" || se_KTRA.ma_dvi == "350" || se_KTRA.ma_dvi == "642" || se_KTRA.ma_dvi == "380" || se_KTRA.ma_dvi == "390" || se_KTRA.ma_dvi == "400" || se_KTRA.ma_dvi == "290" || se_KTRA.ma_dvi == "420" || se_KTRA.ma_dvi == "430" || se_KTRA.ma_dvi == "440" || se_KTRA.ma_dvi == "460" || se_KTRA.ma_dvi == "500" || se_KTRA.ma_dvi == "220" || se_KTRA.ma_dvi == "340" || se_KTRA.ma_dvi == "660" || se_KTRA.ma_dvi == "631" || se_KTRA.ma_dvi == "550" || se_KTRA.ma_dvi == "510" || se_KTRA.ma_dvi == "580" || se_KTRA.ma_dvi == "240" || se_KTRA.ma_dvi == "590" || se_KTRA.ma_dvi == "570" || se_KTRA.ma_dvi == "100" || se_KTRA.ma_dvi == "820" || se_KTRA.ma_dvi == "531" || se_KTRA.ma_dvi == "480" || se_KTRA.ma_dvi == "150" || this.b_kieu_cty == "560")
			{
				if (text2 == "" || text2 == "0")
				{
					text2 = "TUPHAT";
				}
			}
			if (se_KTRA.ma_dvi == "530" || se_KTRA.ma_dvi == "533" || se_KTRA.ma_dvi == "534" || se_KTRA.ma_dvi == "535")
			{
				if (text2 == "" || text2 == "0")
				{
					text2 = "VIPTP";
				}
			}
			if (se_KTRA.ma_dvi == "630")
			{
				if (text2 == "" || text2 == "0")
				{
					text2 = "ASEAN";
				}
			}
			// If copying se.dv_gt throws, a one-column table with one empty row is used instead,
			// so the "kgia" XML is still built. Rows from b_dt_dv_cd are appended when present,
			// and errors there are ignored.
			DataTable dataTable2 = new DataTable();
			try
			{
				dataTable2 = se.dv_gt.Copy();
			}
			catch
			{
				dataTable2.Columns.Add();
				dataTable2.Rows.Add(new object[0]);
			}
			try
			{
				if (this.b_dt_dv_cd.Rows.Count > 0)
				{
					bang.P_THEM_HANG(ref dataTable2, this.b_dt_dv_cd);
				}
			}
			catch
			{
			}
			bang.P_TENCOL_LOW(ref dataTable2);
			dataTable2.TableName = "kgia";
			string text3 = bang.bang_xml(dataTable2);
			// Built the same way from se.b_dt_sk as "so_kien". text4 reaches the database only
			// through array2.
			DataTable dataTable3 = new DataTable();
			try
			{
				dataTable3 = se.b_dt_sk.Copy();
			}
			catch
			{
				dataTable3.Columns.Add();
				dataTable3.Rows.Add(new object[0]);
			}
			try
			{
				bang.P_BO_HANG(ref dataTable3, "so_id", "");
			}
			catch
			{
			}
			bang.P_TENCOL_LOW(ref dataTable3);
			dataTable3.TableName = "so_kien";
			string text4 = bang.bang_xml(dataTable3);
			// The four columns added here are removed again, together with knoi, by the second
			// P_BO_COT call below, so they are not serialized.
			dataTable.TableName = "bp";
			dataTable.Columns.Add("ma_tke", typeof(string));
			bang.P_THEM_COL(ref dataTable, new string[]
			{
				"kgia",
				"cuoc_kgia",
				"cuoc_kgia_dtac",
				"ma_dv"
			});
			// Stays "" when knoi has no selection, because the exception from ToString on a null
			// value is swallowed.
			string text6 = "";
			try
			{
				text6 = this.knoi.SelectedValue.ToString();
			}
			catch
			{
			}
			// Copies between tinh and ma_tinh by currency, tn_qt and b_cuoc_qt_vnd. For example,
			// with VND and "K", tinh takes ma_tinh. ma_tinh is dropped afterwards, so only tinh
			// reaches the XML.
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				if (ma_nt.Text == "VND" & this.b_cuoc_qt_vnd == "K")
				{
					dataTable.Rows[i]["tinh"] = dataTable.Rows[i]["ma_tinh"].ToString();
				}
				if (tn_qt.Text == "TN" & this.b_cuoc_qt_vnd == "C")
				{
					dataTable.Rows[i]["tinh"] = dataTable.Rows[i]["ma_tinh"].ToString();
				}
				if (tn_qt.Text == "QT" & this.b_cuoc_qt_vnd == "C")
				{
					dataTable.Rows[i]["ma_tinh"] = dataTable.Rows[i]["tinh"].ToString();
				}
				dataTable.Rows[i]["ma_tke"] = "0";
			}
			bang.P_DOI_VTRI(ref dataTable, "kluong", "vung_sau");
			bang.P_BO_COT(ref dataTable, new string[]
			{
				"ma_tinh"
			});
			bang.P_BO_COT(ref dataTable, new string[]
			{
				"kgia",
				"cuoc_kgia",
				"cuoc_kgia_dtac",
				"ma_dv",
				"knoi"
			});
			// This is checked only after preprocessing, because the earlier loops do nothing on
			// zero rows.
			if (dataTable.Rows.Count == 0)
			{
				MessageBox.Show("Lỗi: Chưa có bưu phẩm");
				return;
			}
			// num gates the save. It leaves 0 only through ktra_th_bp returning nonzero in "D" or
			// through "T". If ktra_th_bp throws, the error is shown, num stays 0, and nothing is
			// saved.
			int num = 0;
			if (text == "D")
			{
				try
				{
					num = this.ktra_th_bp(ref dataTable);
				}
				catch (Exception ex)
				{
					MessageBox.Show("Lỗi:" + ex.Message);
				}
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					if (dataTable.Rows[i]["bang_cuoc"].ToString() == "" || dataTable.Rows[i]["bang_cuoc"].ToString() == "0")
					{
						dataTable.Rows[i]["bang_cuoc"] = text2;
					}
				}
			}
			else if (text == "T")
			{
				num = 1;
				// For "T", every empty cell becomes "0", ma_dvi is overwritten with the user's
				// unit, and bang_cuoc is always set to text2, unlike "D", which fills it only when
				// it is blank or "0".
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					for (int j = 0; j < dataTable.Columns.Count; j++)
					{
						if (dataTable.Rows[i][j].ToString() == "")
						{
							dataTable.Rows[i][j] = "0";
						}
					}
					dataTable.Rows[i]["ma_dvi"] = se_KTRA.ma_dvi;
					dataTable.Rows[i]["bang_cuoc"] = text2;
				}
			}
			if (num == 0)
			{
				return;
			}
			string text7 = "K";
			// "C" only when chk_ngay is both checked and visible. It is sent only in array3.
			if (this.chk_ngay.Checked && this.chk_ngay.Visible)
			{
				text7 = "C";
			}
			// "&" is replaced before "'" so that the "&apos;" added second is not escaped again.
			// For example, "O'Neil" becomes "O&apos;Neil".
			string text8 = bang.bang_xml(dataTable).Replace("&", "&amp;").Replace("'", "&apos;");
			int b_n_ngay_nh = 0;
			// Produces a yyyyMMdd integer. Text without "/" is read as ddMMyyyy digits, so
			// "15092014" gives "2014"+"09"+"15", which is 20140915. Text that is too short throws
			// outside any try.
			if (this.ngay_nh.Text.Contains("/"))
			{
				b_n_ngay_nh = chuyen.CNG_SO(this.ngay_nh.Text.ToString().Substring(0, 10));
			}
			else
			{
				b_n_ngay_nh = int.Parse(this.ngay_nh.Text.Substring(4, 4) + this.ngay_nh.Text.Substring(2, 2) + this.ngay_nh.Text.Substring(0, 2));
			}
			// Falls back to 0 when tui_so does not parse.
			int num2 = 0;
			try
			{
				num2 = int.Parse(this.tui_so.Text);
			}
			catch
			{
			}
			string text9 = this.ma_nt.Text;
			// "1" whenever b_so_id_sdbs is not "0".
			string text10 = "0";
			if (this.b_so_id_sdbs != "0")
			{
				text10 = "1";
			}
			// The three arrays share one order: array2 inserts text4 after text3, and array3
			// appends text7 at the end.
			object[] array = new object[]
			{
				text8,
				text3,
				b_n_ngay_nh,
				this.ten_ctu.Text,
				this.b_so_id_ctu,
				num2,
				text9,
				text,
				text10,
				text6,
				this.gio_nh.Text
			};
			object[] array2 = new object[]
			{
				text8,
				text3,
				text4,
				b_n_ngay_nh,
				this.ten_ctu.Text,
				this.b_so_id_ctu,
				num2,
				text9,
				text,
				text10,
				text6,
				this.gio_nh.Text
			};
			object[] array3 = new object[]
			{
				text8,
				text3,
				b_n_ngay_nh,
				this.ten_ctu.Text,
				this.b_so_id_ctu,
				num2,
				text9,
				text,
				text10,
				text6,
				this.gio_nh.Text,
				text7
			};
			// The tests run in order and the first match wins. So "682", which also gets "TUPHAT",
			// goes to CPN_GD_BP_LUU_SK, and b_kieu_cty is checked only after every ma_dvi test.
			try
			{
				if (se_KTRA.ma_dvi == "2100")
				{
					dbsql.P_GOIHAM(array2, "CPN_GD_BP_LUU_210");
				}
				else if (se_KTRA.ma_dvi == "540" || se_KTRA.ma_dvi == "682" || se_KTRA.ma_dvi == "450" || se_KTRA.ma_dvi == "631")
				{
					dbsql.P_GOIHAM(array2, "CPN_GD_BP_LUU_SK");
				}
				else if (se_KTRA.ma_dvi == "150")
				{
					dbsql.P_GOIHAM(array, "CPN_GD_BP_LUU_150");
				}
				else if (se_KTRA.ma_dvi == "330")
				{
					dbsql.P_GOIHAM(array3, "CPN_GD_BP_LUU_330");
				}
				else if (se_KTRA.ma_dvi == "530" || se_KTRA.ma_dvi == "533" || se_KTRA.ma_dvi == "531" || se_KTRA.ma_dvi == "534" || se_KTRA.ma_dvi == "535")
				{
					dbsql.P_GOIHAM(array3, "CPN_GD_BP_LUU_530");
				}
				else if (se_KTRA.ma_dvi == "570")
				{
					dbsql.P_GOIHAM(array3, "CPN_GD_BP_LUU_570");
				}
				else if (this.b_kieu_cty == "560")
				{
					dbsql.P_GOIHAM(array3, "CPN_GD_BP_LUU_560");
				}
				else
				{
					dbsql.P_GOIHAM(array3, "CPN_GD_BP_LUU_CUNG_NGAY");
				}
				// Runs only after the routine returns. The grid is emptied, se.b_dt_sk is cleared,
				// and b_so_id_ctu is set to "0", which makes button6_Click skip its delete. If the
				// routine fails, the grid is left intact.
				this.ultraDataSource1.Rows.Clear();
				this.gr_lke.DataSource = this.ultraDataSource1;
				se.b_dt_sk = null;
				this.P_LKE();
				this.b_so_id_ctu = "0";
				this.button5.Focus();
			}
			catch (global::System.Data.SqlClient.SqlException ex2)
			{
				MessageBox.Show("loi: " + ex2.Message);
			}
			catch (Exception ex3)
			{
				MessageBox.Show("loi: " + ex3.Message);
			}
		}

		private void gr_ctu_Click(object sender, EventArgs e)
		{
			// "0" makes CHUYEN_HANG take the document id from the active gr_ctu row.
			this.CHUYEN_HANG("0", "0");
		}

		/// <summary>
		/// Resets the per-document state, fetches the document through P_CTU_CT and fills the grid
		/// and controls. Row 0 of Tables[0] supplies the header values. If there are no rows or a
		/// lookup fails, the outer catch shows the full exception text.
		/// </summary>
		private void CHUYEN_HANG(string b_id_ctu, string b_so_id)
		{
			se.se_nsd se_KTRA = se.Fse_KTRA();
			se.b_dt_sk = null;
			this.b_id_dong_moi = 10001;
			if (se_KTRA.ma_dvi != "520")
			{
				this.HIEN_CHK();
			}
			else
			{
				this.cod.Enabled = true;
				this.cod.Checked = true;
			}
			this.b_so_id_sdbs = "0";
			// b_nhap_kh is then forced to "K" for dates before 20140915 or when FQL_HOI_Q returns
			// "C". ngay_nh still holds the previous date here, because it is overwritten from
			// ngay_ht only later.
			this.b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
			int num = chuyen.CNG_SO(this.ngay_nh.Text);
			if (num < 20140915)
			{
				this.b_nhap_kh = "K";
			}
			if (lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C")
			{
				this.b_nhap_kh = "K";
			}
			try
			{
				this.gr_lke.Enabled = true;
				// Reading the active row throws when gr_ctu has none, and the outer catch reports
				// it.
				if (b_id_ctu == "0")
				{
					this.b_so_id_ctu = this.gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
				}
				else
				{
					this.b_so_id_ctu = b_id_ctu;
				}
				DataSet dataSet = this.P_CTU_CT(this.b_so_id_ctu, b_so_id);
				DataTable dataTable = dataSet.Tables[0];
				try
				{
					// Clearing errors are ignored, for example when the table is null. dv_gt is
					// replaced only when Tables[2] has rows, so otherwise it stays empty.
					se.ket_qua.Rows.Clear();
				}
				catch
				{
				}
				try
				{
					se.dv_gt.Rows.Clear();
				}
				catch
				{
				}
				DataTable dataTable2 = dataSet.Tables[1].Copy();
				bang.P_DON(ref dataTable2, "so_cod");
				if (dataTable.Rows[0]["vat"].ToString() == "0")
				{
					this.chk_vat.Checked = false;
				}
				else
				{
					this.chk_vat.Checked = true;
				}
				// For these units the VAT box is forced on and locked, whatever the stored value
				// is.
				if (se_KTRA.ma_dvi == "170" || se_KTRA.ma_dvi == "171" || se_KTRA.ma_dvi == "640")
				{
					this.chk_vat.Checked = true;
					this.chk_vat.Enabled = false;
				}
				if (dataSet.Tables[2].Rows.Count > 0)
				{
					se.dv_gt = dataSet.Tables[2].Copy();
				}
				string text = dataTable.Rows[0]["ten_ctu"].ToString();
				this.tui_so.Value = chuyen.OBJ_N(dataTable.Rows[0]["tui_so"]);
				if (lenh.FQL_KTRA("giao_nhan") == "C")
				{
					nguoi_nhan.SelectedValue = dataTable.Rows[0]["ng_nhan"].ToString();
				}
				try
				{
					string value = dataTable.Rows[0]["ma_nt"].ToString();
					ma_nt.Text = value;
				}
				catch
				{
				}
				ma_nt.Enabled = false;
				// button2_Click reads this label back to choose the "T" path on the next save.
				if (dataTable.Rows[0]["ma_tke"].ToString() != "0")
				{
					trang_thai.Text = "Treo";
				}
				else
				{
					trang_thai.Text = "Hoàn thành";
				}
				try
				{
					this.knoi.SelectedValue = dataTable.Rows[0]["knoi"].ToString();
				}
				catch
				{
				}
				try
				{
					gio_nh.Text = dataTable.Rows[0]["gio_nh"].ToString();
				}
				catch
				{
				}
				bang.P_BO_COT(ref dataTable, "ma_nt");
				bang.P_BO_COT(ref dataTable, "gio_nh");
				// origin keeps ma_tke after the grid data loses it. Row i of origin matches grid
				// row i, so rows with ma_tke other than "0" can be painted cyan.
				DataTable origin = dataTable.Copy();
				bang.P_BO_COT(ref dataTable, "ma_tke");
				lbl_nsd.Text = "NSD " + chuyen.OBJ_S(dataTable.Rows[0]["nsd"]);
				if (this.ma_nt.Text == "USD")
				{
					// For USD the money columns get "###.###.###" followed by ".##" for unit "231"
					// or ".####" for any other unit.
					string text2 = "###.###.###";
					if (se_KTRA.ma_dvi == "231")
					{
						text2 += ".##";
					}
					else
					{
						text2 += ".####";
					}
					this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = text2;
					this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = text2;
					this.gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = text2;
					this.gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = text2;
					this.gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = text2;
					this.gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = text2;
				}
				if (this.b_kluong_kg == "1")
				{
					string text3 = ".###";
					this.gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Format = text3;
					this.gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Format = text3;
				}
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					dataTable.Rows[i]["ch_ct"] = "0";
					// stt is renumbered from 1 in table order.
					dataTable.Rows[i]["stt"] = i + 1;
				}
				bang.bang_ultra(ref this.ultraDataSource1, dataTable);
				this.gr_lke.DataSource = this.ultraDataSource1;
				this.btnchon.Visible = false;
				for (int i = 0; i < origin.Rows.Count; i++)
				{
					if (origin.Rows[i]["ma_tke"].ToString() != "0")
					{
						this.gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
					}
				}
				if (this.trang_thai.Text != "Treo")
				{
					this.gr_sua(this.gr_lke);
				}
				// A multi-row document locks ma_nt, tu_dvi and tinh_gui. A single-row document
				// unlocks them, undoing the earlier disable of ma_nt.
				if (dataTable.Rows.Count > 1)
				{
					this.ngay_nh.Enabled = true;
					this.ma_bcuoc.Enabled = true;
					this.tui_so.Enabled = true;
					this.ma_nt.Enabled = false;
					this.tu_dvi.Enabled = false;
					this.tinh_gui.Enabled = false;
				}
				else
				{
					this.ngay_nh.Enabled = true;
					this.ma_bcuoc.Enabled = true;
					this.tui_so.Enabled = true;
					this.ma_nt.Enabled = true;
					this.tu_dvi.Enabled = true;
					this.tinh_gui.Enabled = true;
				}
				this.ten_ctu.Text = text;
				// A tinh of two characters shows "QT". In the save loop, "QT" copies tinh back
				// into ma_tinh.
				if (dataTable.Rows[0]["tinh"].ToString().Length == 2)
				{
					this.tn_qt.Text = "QT";
				}
				else
				{
					this.tn_qt.Text = "TN";
				}
				this.ma_bcuoc.SelectedValue = dataTable.Rows[0]["bang_cuoc"].ToString();
				// tinh_gui is kept unless ma_dvi_htai is non-blank and not "0".
				if (dataTable.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && dataTable.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
				{
					this.tinh_gui.Text = dataTable.Rows[0]["ma_dvi_htai"].ToString();
				}
				this.chung_tu_tong(this.gr_lke);
				string text4 = dataTable.Rows[0]["ngay_ht"].ToString();
				// ngay_ht is read as yyyyMMdd and rebuilt as ddMMyyyy, so "20140915" becomes
				// "15092014", the digit form that button2_Click parses.
				this.ngay_nh.Text = text4.Substring(6, 2) + text4.Substring(4, 2) + text4.Substring(0, 4);
				se.b_dt_dv = dbsql.Fdt_LKE(new object[]
				{
					1
				}, "BP_MA_TSC_XEM_CTIET");
				this.CT_TREO();
				// AN_HIEN_520 sets b_nhap_kh to "C", so for unit "520" the block below always
				// applies, whatever was computed above.
				if (se_KTRA.ma_dvi == "520")
				{
					this.AN_HIEN_520();
				}
				if (se_KTRA.ma_dvi == "740" || se_KTRA.ma_dvi == "741")
				{
					this.AN_HIEN_740();
				}
				// ten_ctu becomes read-only unless FQL_HOI_Q with "Q" returns "C", and ma_kh cells
				// become non-editable.
				if (this.b_nhap_kh == "C")
				{
					if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
					{
						this.ten_ctu.ReadOnly = false;
					}
					else
					{
						this.ten_ctu.ReadOnly = true;
					}
					this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Without "Q" permission, disables the money columns and editors. It always sets b_nhap_kh
		/// to "C".
		/// </summary>
		private void AN_HIEN_520()
		{
			if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
			{
				this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Activation.Disabled;
				this.gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
				this.gr_lke.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.Disabled;
				this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].CellActivation = Activation.Disabled;
				this.gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
				this.gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
				this.gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].CellActivation = Activation.Disabled;
				this.cuoc_chinh.Enabled = false;
				this.dthu.Enabled = false;
				this.cuoc_bs.Enabled = false;
			}
			this.b_nhap_kh = "C";
		}

		/// <summary>
		/// Ticks four checkboxes and disables cuoc_chinh. CHUYEN_HANG calls it for units "740" and
		/// "741".
		/// </summary>
		private void AN_HIEN_740()
		{
			this.bill_dtac.Checked = true;
			this.phong.Checked = true;
			this.dchi.Checked = true;
			this.cod.Checked = true;
			this.cuoc_chinh.Enabled = false;
		}

		/// <summary>
		/// Not called for unit "520", where CHUYEN_HANG only enables and checks cod.
		/// </summary>
		private void HIEN_CHK()
		{
			this.bill_dtac.Enabled = true;
			this.loai_bp.Enabled = true;
			this.ma_kh.Enabled = true;
			this.ten_kh.Enabled = true;
			this.phong.Enabled = true;
			this.tinh.Enabled = true;
			this.dchi.Enabled = true;
			this.kluong.Enabled = true;
			this.vung_sau.Enabled = true;
			this.cuoc_chinh.Enabled = true;
			this.cuoc_bs.Enabled = true;
			this.dthu.Enabled = true;
			this.cod.Enabled = true;
		}

		private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
		{
			// The index is clamped to the range 0 to Count-1, so an arrow press at either end
			// reloads the same document. A null ActiveRow throws here.
			if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
			{
				int index = this.gr_ctu.ActiveRow.Index;
				int num = this.gr_ctu.Rows.Count - 1;
				if (e.KeyCode == Keys.Down)
				{
					if (index < num)
					{
						index++;
					}
				}
				else
				{
					if (index > 0)
					{
						index--;
					}
				}
				this.b_so_id_ctu = this.gr_ctu.Rows[index].Cells["so_id_ctu"].Value.ToString().Trim();
				this.CHUYEN_HANG(this.b_so_id_ctu, "0");
			}
		}

		private void button6_Click(object sender, EventArgs e)
		{
			// Any answer other than Yes cancels. With b_so_id_ctu "0" nothing is deleted and no
			// message is shown.
			if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}
			try
			{
				if (!(this.b_so_id_ctu == "0"))
				{
					object[] parameter = new object[]
					{
						this.b_so_id_ctu
					};
					try
					{
						// The list is refreshed and the grid cleared only after CPN_CTU_XOA
						// returns. SQL errors show their message, and any other error shows only
						// the prefix.
						dbsql.P_GOIHAM(parameter, "CPN_CTU_XOA");
						this.P_LKE();
						this.ultraDataSource1.Rows.Clear();
						MessageBox.Show("Xóa bản kê thành công");
					}
					catch (global::System.Data.SqlClient.SqlException ex)
					{
						MessageBox.Show("loi: " + ex.Message);
					}
					catch
					{
						MessageBox.Show("loi: ");
					}
				}
			}
			catch (Exception ex2)
			{
				MessageBox.Show(ex2.Message);
			}
		}

		private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
		{
		}

		private void ngay_nh_Leave(object sender, EventArgs e)
		{
			// A CNG_SO result of 30000101 rejects the date: a message is shown, focus returns to
			// ngay_nh, and nothing is reloaded.
			if (chuyen.CNG_SO(this.ngay_nh.Text.ToString()) == 30000101)
			{
				MessageBox.Show("loi:ngay khong hop le:loi");
				this.ngay_nh.Focus();
				return;
			}
			this.P_LKE();
			se.b_dt_dv = dbsql.Fdt_LKE(new object[]
			{
				1
			}, "BP_MA_TSC_XEM_CTIET");
			// The lookup tables are reloaded with the date as a yyyyMMdd integer, so later saves
			// use data for that date.
			int hd_ngay_hthuc = chuyen.CNG_SO(this.ngay_nh.Text);
			se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[]
			{
				hd_ngay_hthuc,
				2
			}, "BP_MA_KGIA_LKE");
		}
	}
}
