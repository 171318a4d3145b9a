/*
 * Handles a grid of shipments handed to a partner carrier, and builds and outputs that partner's
 * manifest. Pressing Enter in gr_lke checks the active cell according to its column, recalculates
 * that row's fees and moves the cursor on. The fee steps read and write cells of the active row,
 * and some call stored procedures through dbsql for COD and extra-service charges. bd3_doitac_2
 * loads a manifest's detail and totals, builds a BK table (one or two columns of shipments) and a
 * CH header table, and sends them to an Excel template, a printer or a Crystal report. The methods
 * share the active grid row, the session from se.Fse_KTRA, the partner in ma_dtac and form fields
 * such as b_act_dong and b_bstt.
 */
#region
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Windows.Forms;
using ClosedXML.Excel;
using transporter;
using Transporter.Properties;
using TelleTix;
using Win_Galvoto;
using QuameFen;

#endregion

namespace transporter.Forms.KT
{

	public partial class bke_di_239 : fnhap
	{
		/// <summary>
		/// Builds the manifest for b_so_bke and outputs it according to b_kieu_in: "E" exports to
		/// Excel, "I" prints the Excel template, and any other value opens a report window. BK rows
		/// are only filled when b_so_cot is 2. Any other value gives a BK table with the nine
		/// single-column headers and no rows.
		/// </summary>
		private void bd3_doitac_2(string b_kieu_in, int b_so_cot, string b_so_bke)
		{
			se.se_nsd se_nsd1 = se.Fse_KTRA();
			DataSet ds_bc = new DataSet();
			DataSet dsl = new DataSet();
			DataTable dtt = new DataTable();
			DataTable bk = new DataTable();
			DataTable ch = new DataTable();
			string dt_ngay = ngay_dk_den.Text;
			// The manifest number goes last in the CPN_DTAC_BK_CT arguments. The result is used as
			// two tables: Tables[0] holds the shipment lines and Tables[1] the manifest totals
			// read further down.
			object[] oj = { "","0","0","0","","1","",b_so_bke};
			try
			{
				dsl = dbsql.Fds_LKE(oj, "CPN_DTAC_BK_CT");
				dtt = dsl.Tables[0];
				// An empty manifest stops here, so no report tables are ever built from zero rows.
				if (dtt.Rows.Count == 0) { MessageBox.Show("Không có số liệu"); return; }
			}
			catch (Exception ex)
			{
				MessageBox.Show("Lỗi: " + ex.Message);
				return;
			}

			bk = new DataTable();
			bk.Columns.Add("stt", typeof(string));
			bk.Columns.Add("so_hieu", typeof(string));
			bk.Columns.Add("ma_kh", typeof(string));
			bk.Columns.Add("kluong", typeof(string));
			bk.Columns.Add("tinh", typeof(string));
			bk.Columns.Add("ghi_chu", typeof(string));
			bk.Columns.Add("ttdn", typeof(string));
			bk.Columns.Add("bill_dtac", typeof(string));
			bk.Columns.Add("dthu", typeof(int));
			if (b_so_cot == 2)
			{
				bk.Columns.Add("stt_1", typeof(string));
				bk.Columns.Add("so_hieu_1", typeof(string));
				bk.Columns.Add("ma_kh_1", typeof(string));
				bk.Columns.Add("kluong_1", typeof(string));
				bk.Columns.Add("tinh_1", typeof(string));
				bk.Columns.Add("ghi_chu_1", typeof(string));
				bk.Columns.Add("ttdn_1", typeof(string));
				bk.Columns.Add("bill_dtac_1", typeof(string));
				bk.Columns.Add("dthu_1", typeof(int));
			}

			if (b_so_cot == 2)
			{
				double b_cot = dtt.Rows.Count / 2d;
				int b_cot1 = (int)Math.Floor(b_cot);
				for (int i = 0; i < b_cot1; i++)
				{
					DataRow dr = bk.NewRow();
					dr[0] = (int)(i + 1); //stt
					dr[1] = dtt.Rows[i][1].ToString(); //so_hieu
					dr[2] = dtt.Rows[i][2].ToString();  //ma_kh
					dr[3] = dtt.Rows[i][3].ToString();  //kluong
					dr[4] = dtt.Rows[i][4].ToString();  //tinh
					dr[5] = dtt.Rows[i][5].ToString();  //ghi_chu
					dr[6] = dtt.Rows[i]["ttdn"].ToString();  //ttdn
					dr[7] = dtt.Rows[i]["bill_dtac"].ToString();  //bill_dtac
					// If reading or storing dthu fails, the cell is left null and the row is still
					// added.
					try
					{
						dr[8] = dtt.Rows[i]["dthu"].ToString();
					}
					catch { }
					dr[9] = (int)(i + b_cot1 + 1); //stt_1
					dr[10] = dtt.Rows[i + b_cot1][1].ToString();
					dr[11] = dtt.Rows[i + b_cot1][2].ToString();
					dr[12] = dtt.Rows[i + b_cot1][3].ToString();
					dr[13] = dtt.Rows[i + b_cot1][4].ToString();
					dr[14] = dtt.Rows[i + b_cot1][5].ToString();
					dr[15] = dtt.Rows[i + b_cot1]["ttdn"].ToString(); 
					dr[16] = dtt.Rows[i + b_cot1]["bill_dtac"].ToString();
					try
					{
						dr[17] = dtt.Rows[i + b_cot1]["dthu"].ToString();
					}
					catch { }
					bk.Rows.Add(dr);
					bk.AcceptChanges();
				}
				// With an odd count, Ceiling(3.5) = 4 exceeds 3, so the last line (index 6, stt 7)
				// gets its own row. Only the right-hand columns of that row are filled. With an
				// even count, for example 6, this step is skipped.
				if (b_cot1 < Math.Ceiling(b_cot))
				{
					DataRow dr = bk.NewRow();
					dr[9] = (int)(dtt.Rows.Count); //stt_1
					dr[10] = dtt.Rows[dtt.Rows.Count - 1][1].ToString();
					dr[11] = dtt.Rows[dtt.Rows.Count - 1][2].ToString();
					dr[12] = dtt.Rows[dtt.Rows.Count - 1][3].ToString();
					dr[13] = dtt.Rows[dtt.Rows.Count - 1][4].ToString();
					dr[14] = dtt.Rows[dtt.Rows.Count - 1][5].ToString();
					dr[15] = dtt.Rows[dtt.Rows.Count - 1]["ttdn"].ToString();
					dr[16] = dtt.Rows[dtt.Rows.Count - 1]["bill_dtac"].ToString();
					try
					{
						dr[17] = dtt.Rows[dtt.Rows.Count - 1]["dthu"].ToString();
					}
					catch { }
					bk.Rows.Add(dr);
					bk.AcceptChanges();
				}
			}
			DataTable dt_bk = bk.Copy();
			dt_bk.TableName = "BK";
			ds_bc.Tables.Add(dt_bk);
			// The first cell of the CPN_MA_KH_TEN lookup for the partner goes into the header's
			// "tinh" column.
			DataTable bp = dbsql.Fdt_LKE(ma_dtac.Value.ToString(), "CPN_MA_KH_TEN");
			DataTable bt = new DataTable();
			bt.TableName = "CH";
			bt.Columns.Add("tinh", typeof(string));
			bt.Columns.Add("tong", typeof(string));
			bt.Columns.Add("ngay_ht", typeof(string));
			bt.Columns.Add("ten_dvi", typeof(string));
			bt.Columns.Add("ten_bc", typeof(string));
			// For the listed unit codes, or when b_kieu_cty is "740", five more header columns are
			// added. Indices 5-9 are then so_bke, tong_kl, tong_sl, dtac and cod, and barcode
			// becomes index 10. The index writes below rely on this layout.
			if (se_nsd1.ma_dvi == "530" || se_nsd1.ma_dvi == "531" || se_nsd1.ma_dvi == "532" || se_nsd1.ma_dvi == "740" || se_nsd1.ma_dvi == "741" || se_nsd1.ma_dvi == "743" || se_nsd1.ma_dvi == "170" || se_nsd1.ma_dvi == "171" || se_nsd1.ma_dvi == "180" || se_nsd1.ma_dvi == "181" || se_nsd1.ma_dvi == "182" || se_nsd1.ma_dvi == "183" || se_nsd1.ma_dvi == "184" || se_nsd1.ma_dvi == "260" || se_nsd1.ma_dvi == "430" || se_nsd1.ma_dvi == "280" || se_nsd1.ma_dvi == "510" || se_nsd1.ma_dvi == "660" || se_nsd1.ma_dvi == "210" || se_nsd1.ma_dvi == "900" || se_nsd1.ma_dvi == "910" || se_nsd1.ma_dvi == "920" || se_nsd1.ma_dvi == "890" || se_nsd1.ma_dvi == "350" || se_nsd1.ma_dvi == "351" || se_nsd1.ma_dvi == "190" || se_nsd1.ma_dvi == "930" || se_nsd1.ma_dvi == "130" || se_nsd1.ma_dvi == "950" || se_nsd1.ma_dvi == "490" || se_nsd1.ma_dvi == "640" || se_nsd1.ma_dvi == "641" || se_nsd1.ma_dvi == "642" || se_nsd1.ma_dvi == "643" || se_nsd1.ma_dvi == "650" || se_nsd1.ma_dvi == "651" || se_nsd1.ma_dvi == "520" || se_nsd1.ma_dvi == "160" || se_nsd1.ma_dvi == "170" || se_nsd1.ma_dvi == "120" || se_nsd1.ma_dvi == "710" || se_nsd1.ma_dvi == "550" || b_kieu_cty == "740")
			{
				bt.Columns.Add("so_bke", typeof(string));
				bt.Columns.Add("tong_kl", typeof(string));
				bt.Columns.Add("tong_sl", typeof(string));
				bt.Columns.Add("dtac", typeof(string));
				bt.Columns.Add("cod", typeof(string));
			}
			bt.Columns.Add("barcode", typeof(string));
			bt.Rows.Add();
			bt.Rows[0][0] = bp.Rows[0][0].ToString();
			bt.Rows[0][1] = dtt.Rows.Count;
			bt.Rows[0][2] = ngay_ht.Text;
			bt.Rows[0][3] = se_nsd1.ten_dvi;
			bt.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
			bt.Rows[0][5] = so_id_ctu.Text;
			// Copied from the second result table; its first row supplies kluong_bke for the units
			// tested below.
			DataTable cuoc_tong = dsl.Tables[1].Copy();
			try
			{
				// These units take the weight total from the manifest totals table and pass it
				// through chuyen.CH_CSO. Every other unit sums the kluong column of the detail
				// lines. If either way fails, the cell is left empty.
				if (se_nsd1.ma_dvi == "740" || se_nsd1.ma_dvi == "741" || se_nsd1.ma_dvi == "743" || se_nsd1.ma_dvi=="745" || b_kieu_cty == "740")
				{
					bt.Rows[0][6] = chuyen.CH_CSO(cuoc_tong.Rows[0]["kluong_bke"].ToString(), -1);
				}
				else bt.Rows[0][6] = bang.Fn_TIM_TONG(dtt, "kluong");
			}
			catch { }   
			bt.Rows[0][7] = dtt.Rows.Count;
			bt.Rows[0][8] = ma_dtac.Value.ToString();
			bt.Rows[0]["cod"] = "";
			ds_bc.Tables.Add(bt);
			object[] b_loi = { "K" + ma_dtac.Text };
			// Starts from the default template name. A name found in PBP_KIEU_BC replaces it, and
			// if that lookup fails the default is kept.
			string b_mau = "bd3_dtac";
			try
			{
				DataTable cm = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
				b_mau = cm.Rows[0]["ten_bc"].ToString();
			}
			catch { }
			// Only unit "780" with dr_mau visible picks a template variant. Selected index 2 gives
			// "<name>_2", while index 0 keeps the base name.
			if (se_nsd1.ma_dvi == "780")
			{
				if (dr_mau.Visible)
				{
					try
					{
						string kieu = ((Infragistics.Win.UltraWinEditors.UltraComboEditor)dr_mau).SelectedIndex.ToString();
						if (kieu != "0")
						{

							b_mau = b_mau + "_" + kieu;
						}
					}
					catch { }
				}
			}

			string i_file = "";
			if (b_kieu_in == "E")
			{
				try
				{
					// Layout values from the session are parsed in order. If ten_db parses but
					// ten_dbo does not, ktho keeps its value and kc stays 0.
					float ktho = 0,kc = 0;
					try
					{
						ktho = float.Parse(se_nsd1.ten_db);
						kc = float.Parse(se_nsd1.ten_dbo);
					}
					catch { }
					// The template file is the chosen name plus ".xml" and output goes to
					// "output/". i_file is passed by ref, so InputExcel can set it.
					c_excelmau.InputExcel(ds_bc, b_mau + ".xml", "output/", ref i_file, se_nsd1.ten_sv, ktho, kc, 0, 0);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
			else if (b_kieu_in == "I")
			{
				try
				{
					float ktho = 0, kc = 0;
					try
					{
						ktho = float.Parse(se_nsd1.ten_db);
						kc = float.Parse(se_nsd1.ten_dbo);
					}
					catch { }
					c_excelmau.PrintExcel(ds_bc, b_mau + ".xml", "output/", ref i_file, se_nsd1.ten_sv, ktho, kc, 0, 0);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
			else
			{
				// Any other output type opens the chosen name plus ".rpt" with both tables in
				// ds_bc.
				BC_KT bc1 = new BC_KT(ds_bc, b_mau + ".rpt", "");
				bc1.Show();
			}
		}

		/// <summary>
		/// Only Enter is handled. b_act_dong is reset to -1 on every key and set to the active row
		/// index on Enter. If there is no active cell, b_cot stays empty and no case runs. In most
		/// cases a failed check breaks out before next_cell, so the cursor stays on the bad cell.
		/// </summary>
		private void gr_lke_KeyDown(object sender, KeyEventArgs e)
		{
			se.se_nsd se_nsd1 = se.Fse_KTRA();
			b_act_dong = -1;
			if (e.KeyCode == Keys.Return)
			{
				b_enter = true;
				string b_cot = "";
				try
				{
					b_cot = ((UltraGridColumn)gr_lke.ActiveCell.Column).Key;
				}
				catch { }
				b_act_dong = gr_lke.ActiveRow.Index;
				switch (b_cot)
				{
					case "ma_kh":
						try
						{
							string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
							// A customer picked as "code--name", for example "KH01--Shop", is cut
							// back to "KH01". The cut code is written back to the cell and kept in
							// b_ma_kh_spx.
							if (ma_kh.IndexOf("--") != -1)
							{
								ma_kh = ma_kh.Substring(0, ma_kh.IndexOf("--"));
								gr_lke.ActiveRow.Cells["ma_kh"].Value = ma_kh;
								b_ma_kh_spx = ma_kh;
							}
							string b_kt = "K";
							// A linear search of the session customer list by "ma". An unknown
							// code shows an error and leaves the cursor where it is.
							for (var i = 0; i < se.b_dt_ma_kh.Rows.Count; i++)
							{
								if (ma_kh == se.b_dt_ma_kh.Rows[i]["ma"].ToString())
								{
									b_kt = "C";
									break;
								}
							}
							if (b_kt == "K")
							{
								MessageBox.Show("lỗi:khách hàng không hợp lệ:lỗi");
								break;
							}
							grid2.next_cell(gr_lke);
							P_DI_CHUYEN(b_cot);
						}
						catch
						{
							MessageBox.Show("lỗi:khách hàng không hợp lệ:lỗi");
						}
						break;
					case "kluong":
						try
						{
							// The weight is only checked for being an integer once commas are
							// removed. The parsed value is not stored.
							int kluong = int.Parse(gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", ""));
							grid2.next_cell(gr_lke);
							P_DI_CHUYEN(b_cot);
						}
						catch
						{
							MessageBox.Show("loi:khối lượng không hợp lệ:loi");
						}
						break;
					case "tinh":
						// Province and district both rerun ktra_tinh and the totals. This case
						// does not call next_cell itself.
						ktra_tinh(gr_lke);
						tong_cuoc();
						P_DI_CHUYEN(b_cot);
						break;
					case "huyen":
						ktra_tinh(gr_lke);
						tong_cuoc();
						P_DI_CHUYEN(b_cot);
						break;
					case "bill_dtac":
						grid2.next_cell(gr_lke);
						P_DI_CHUYEN(b_cot);
						break;
					case "dchi":
						grid2.next_cell(gr_lke);
						P_DI_CHUYEN(b_cot);
						break;
					case "ghi_chu":
						// While b_so_id_ctu is set, and the row is not the first and has a row
						// after it, a new row is appended below and input starts at its kluong
						// cell. Otherwise focus returns to so_hieu for the next shipment.
						if (b_so_id_ctu != "")
						{
							if (gr_lke.ActiveRow.HasNextSibling() & gr_lke.ActiveRow.Index > 0)
							{
								gr_lke.PerformAction(UltraGridAction.AppendRowBelow);
								gr_lke.ActiveRow.Cells["kluong"].Activate();
								grid2.next_cell(gr_lke);
							}
							else
							{
								so_hieu.Focus();
							}
						}
						else
						{
							so_hieu.Focus();
						}
						break;
					case "cuoc_phat":
						// Empty fee cells are set to "0" and an empty currency to "VND", so the
						// double.Parse calls below never get empty text.
						if (gr_lke.ActiveRow.Cells["cuoc_phat"].Text == "")
						{
							gr_lke.ActiveRow.Cells["cuoc_phat"].Value = "0";
						}
						if (gr_lke.ActiveRow.Cells["ppnl"].Text == "")
						{
							gr_lke.ActiveRow.Cells["ppnl"].Value = "0";
						}
						if (gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString() == "")
						{

							gr_lke.ActiveRow.Cells["cuoc_phat"].Value = 0;
						}
						if (gr_lke.ActiveRow.Cells["ppnl"].Value.ToString() == "")
						{
							gr_lke.ActiveRow.Cells["ppnl"].Value = "0";
						}
						if (gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString() == "")
						{
							gr_lke.ActiveRow.Cells["cuoc_bs"].Value = "0";
						}
						if (gr_lke.ActiveRow.Cells["vat"].Value.ToString() == "")
						{
							gr_lke.ActiveRow.Cells["vat"].Value = "0";
						}
						if (gr_lke.ActiveRow.Cells["ma_nt"].Value.ToString() == "")
						{
							gr_lke.ActiveRow.Cells["ma_nt"].Value = "VND";
						}
						// VAT is 10% of cuoc_phat, rounded to a whole number. For example,
						// cuoc_phat 45000, ppnl 5000 and cuoc_bs 0 give vat 4500 and tong 54500.
						if (chk_vat.Checked)
						{
							gr_lke.ActiveRow.Cells["vat"].Value = Math.Round((double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) * 0.1), 0);
						}
						// For VND the total is rounded to a whole number. Other currencies keep
						// the unrounded sum.
						if (gr_lke.ActiveRow.Cells["ma_nt"].Value.ToString() == "VND")
						{
							gr_lke.ActiveRow.Cells["tong"].Value = Math.Round((double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString())), 0);
						}
						else
						{
							if (gr_lke.ActiveRow.Cells["ma_nt"].Value.ToString() == "")
							{
								gr_lke.ActiveRow.Cells["tong"].Value = double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString());
							}
							else
							{
								gr_lke.ActiveRow.Cells["tong"].Value = double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString());
							}
						}
						tong_cuoc();
						grid2.next_cell(gr_lke);
						P_DI_CHUYEN(b_cot);
						break;
					case "dv_bs":
						cuoc_bo_sung();
						tong_cuoc();
						grid2.next_cell(gr_lke);
						P_DI_CHUYEN(b_cot);
						break;
					case "cuoc_bs":
						tong_cuoc();
						grid2.next_cell(gr_lke);
						P_DI_CHUYEN(b_cot);
						break;
					case "cod":
						// P_CUOC_COD first sets cuoc_bs from the COD amount, and then a collection
						// note is added to ghi_chu.
						P_CUOC_COD();
						if (gr_lke.ActiveRow.Cells["cod"].Text.ToString().Trim() != "0" & gr_lke.ActiveRow.Cells["cod"].Text.ToString() != "")
						{
							string b_gcchu = "";
							if (se_nsd1.ma_dvi == "740" || se_nsd1.ma_dvi == "741" || se_nsd1.ma_dvi == "743" || se_nsd1.ma_dvi == "745" || se_nsd1.ma_dvi == "746" || b_kieu_cty == "740" || se_nsd1.ma_dvi == "730" || se_nsd1.ma_dvi == "170" || se_nsd1.ma_dvi == "171" || se_nsd1.ma_dvi == "172")
							{
								b_gcchu = " Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["cod"].Text.ToString().Replace(",", ""), -1) + "; ";
							}
							else if (se_nsd1.ma_dvi == "750" || se_nsd1.ma_dvi == "751")
							{
								b_gcchu = "";
							}
							else
							{
								// Integer division truncates to thousands. For example, a cod of
								// "1,234,567" gives "Thu 1234K".
								b_gcchu = "Thu " + (int.Parse(gr_lke.ActiveRow.Cells["cod"].Text.ToString().Replace(",", "")) / 1000).ToString() + "K";
							}
							// The note is added only if ghi_chu does not already contain it, so
							// pressing Enter again does not add it twice. For units 750/751 the
							// note is empty, Contains is always true, and ghi_chu is left as it
							// is.
							if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_gcchu))
							{
								gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_gcchu + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value;
							}
						}
						grid2.next_cell(gr_lke);
						tong_cuoc();
						P_DI_CHUYEN(b_cot);
						break;
					case "kluong_phat":
						ktra_tinh(gr_lke);
						tong_cuoc();
						P_DI_CHUYEN(b_cot);
						break;
					case "loai_bp_phat":
						ktra_tinh(gr_lke);
						tong_cuoc();
						P_DI_CHUYEN(b_cot);
						break;
					case "vat":
						grid2.next_cell(gr_lke);
						P_DI_CHUYEN(b_cot);
						break;
					case "tong":
						// Works backwards from a total typed by the user. The split between ppnl
						// and cuoc_phat is kept. For example, tong 110000 with VAT ticked,
						// cuoc_phat 80000, ppnl 20000 and cuoc_bs 0 gives t_vat 10000 and tich
						// 0.25. Then cuoc_phat = 100000/1.25 = 80000 and ppnl = 20000.
						string p_cuoc = gr_lke.ActiveRow.Cells["cuoc_phat"].Text;
						if (p_cuoc == "") p_cuoc = "0";
						double t_vat = 0;
						double p_cuocv = double.Parse(p_cuoc);
						double p_ppnl = 0;
						try
						{
							p_ppnl = double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Text);
						}
						catch { }
						double c_bsung = 0;
						try
						{
							c_bsung = double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
						}
						catch { }
						double tongc = 0;
						try
						{
							tongc = double.Parse(gr_lke.ActiveRow.Cells["tong"].Text);
						}
						catch { }
						if (chk_vat.Checked)
						{
							t_vat = Math.Round((tongc / 11), 4);
						}
						double tich = 0;
						// When cuoc_phat is zero, tich stays 0. The whole net amount then goes to
						// cuoc_phat and ppnl becomes 0.
						if (p_cuocv > 0)
						{
							tich = p_ppnl / p_cuocv;
						}
						p_cuocv = (tongc - t_vat - c_bsung) / (1 + tich);
						p_ppnl = tongc - t_vat - p_cuocv-c_bsung ;
						gr_lke.ActiveRow.Cells["cuoc_phat"].Value = p_cuocv;
						gr_lke.ActiveRow.Cells["ppnl"].Value = p_ppnl;
						gr_lke.ActiveRow.Cells["vat"].Value = t_vat;
						tong_cuoc();
						grid2.next_cell(gr_lke);
						P_DI_CHUYEN(b_cot);
						break;
				}
			}
		}

		/// <summary>
		/// Checks whether the active column changed after a handler ran. If it did not (for example
		/// at the last column, or when no move happened), focus goes back to so_hieu and b_bstt is
		/// set to "K".
		/// </summary>
		private void P_DI_CHUYEN(string b_cot)
		{
			string b_cot_hien_hanh = ((UltraGridColumn)gr_lke.ActiveCell.Column).Key;
			if (b_cot == b_cot_hien_hanh)
			{
				so_hieu.Focus();
				b_bstt = "K";
			}
		}
		/// <summary>
		/// Asks CPN_MA_COD_CT for the COD surcharge and stores the sum of the first two columns of
		/// its first row in cuoc_bs. A cod that does not parse counts as 0. If the lookup or the
		/// sum fails, cuoc_bs is left unchanged.
		/// </summary>
		private void P_CUOC_COD()
		{
			string b_ma_dtac = ma_dtac.Value.ToString();
			int b_cod = 0;
			try
			{
				b_cod = int.Parse(gr_lke.ActiveRow.Cells["cod"].Value.ToString().Replace(",", ""));
			}
			catch { }
			string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
			string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Value.ToString();
			string b_kieu_tt = "0";
			try
			{
				object[] oj = { b_ma_dtac, b_cod, b_tinh, b_huyen, b_kieu_tt };
				DataTable dtt = dbsql.Fdt_LKE(oj, "CPN_MA_COD_CT");
				int bsung = int.Parse(dtt.Rows[0][0].ToString().Replace(",", ""))
					+ int.Parse(dtt.Rows[0][1].ToString().Replace(",", ""));
				gr_lke.ActiveRow.Cells["cuoc_bs"].Value = bsung.ToString();
			}
			catch { }

		}
		/// <summary>
		/// Recalculates cuoc_bs from the extra services in dv_bs. If dv_bs is blank, nothing
		/// changes. Any failure outside the pricing call sets cuoc_bs to 0.
		/// </summary>
		private void cuoc_bo_sung()
		{
			try
			{
				se.se_nsd se_nsd1 = se.Fse_KTRA();
				double cd1 = 0;
				double cd = 0;
				DataTable dt_t = new DataTable();
				string b_dv2 = gr_lke.ActiveRow.Cells["dv_bs"].Text;
				string b_sh = gr_lke.ActiveRow.Cells["so_hieu"].Text;
				if (b_dv2.Trim() != "")
				{
					string b_ma_dtac = "";
					try
					{
						b_ma_dtac = ma_dtac.Value.ToString();
					}
					catch { }
					string b_kluong = gr_lke.ActiveRow.Cells["kluong_phat"].Text.Replace(",", "");
					string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
					string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
					int b_huyen = 0;
					// The district flag is 1 only when the cell text is exactly "1". A
					// two-character tinh marks the shipment as international.
					if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;
					int b_qte = 0;
					string b_dv = b_dv2;
					if (gr_lke.ActiveRow.Cells["tinh"].Text.Length == 2) b_qte = 1;
					string b_noi_gui = "HNI";
					int b_ngay_ht;
					// Only unit "320" looks up the sending unit by the row's so_id. All others,
					// and a lookup with no rows, send from "HNI".
					if (se_nsd1.ma_dvi == "320")
					{
						object[] oj = { gr_lke.ActiveRow.Cells["so_id"].Text };
						DataTable dtx = dbsql.Fdt_LKE(oj, "CPN_BILL_DI_MADVI_HTAI");
						if (dtx.Rows.Count > 0)
						{
							b_noi_gui = dtx.Rows[0]["ma_dvi_htai"].ToString();
						}
						else
						{
							b_noi_gui = "HNI";
						}
					}
					b_ngay_ht = chuyen.CNG_SO(ngay_ht.Text);
					try
					{
						if (b_dv.Trim() != "")
						{
							dt_t = P_CUOC_DV(2, b_ma_kh, b_ma_dtac, b_dv, b_kluong, b_tinh, b_huyen, b_qte, "0", "0", b_noi_gui, b_ngay_ht);
							// A one-column result is the "loi" error table from P_CUOC_DV. It is
							// shown and stops the method, except for unit "220", where it is
							// ignored and cuoc_bs is left as it was.
							if (dt_t.Columns.Count == 1)
							{
								if (se_nsd1.ma_dvi == "220") { }
								else
								{
									MessageBox.Show(dt_t.Rows[0]["loi"].ToString());
									return;
								}
							}
							else
							{
								cd1 = bang.Fn_TIM_TONG(dt_t, "cuoc");
								cd = bang.Fn_TIM_TONG(dt_t, "cuoc_dtac");
								// A -1 from Fn_TIM_TONG is treated as zero, so the partner charge
								// becomes just the COD part.
								if (cd == -1) { cd = 0; }
								// cod
								string str_gri = gr_lke.ActiveRow.Cells["cod"].Value.ToString();
								if (str_gri == "") str_gri = "0";
								int b_cod = P_HOI_CUOC_COD(int.Parse(str_gri), b_tinh, b_huyen.ToString());

								// cuoc_bs becomes the partner service charge plus the COD charge
								// from P_HOI_CUOC_COD.
								gr_lke.ActiveRow.Cells["cuoc_bs"].Value = (cd + b_cod);
							}
						}
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message);
						return;
					}
				}
				else
				{
					cd1 = 0;
				}
			}
			catch (Exception)
			{
				gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
			}
		}
		/// <summary>
		/// Returns the service pricing table for the active row. A blank service returns an empty
		/// table with no columns. Unit "520" calls CPN_GTRI_CUOC_DV_LS with the date appended, and
		/// other units call CPN_GTRI_CUOC_DV_PHAT without it.
		/// </summary>
		private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl
			, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
		{
			object[] oj1 = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
			DataTable dtt = new DataTable();
			se.se_nsd se_nsd1 = se.Fse_KTRA();
			try
			{
				if (b_dv.Trim() != "")
				{
					object[] oj = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui, b_ngay_ht };
					if (se_nsd1.ma_dvi == "520")
					{
						dtt = dbsql.Fdt_LKE(oj, "CPN_GTRI_CUOC_DV_LS");
					}
					else
						dtt = dbsql.Fdt_LKE(oj1, "CPN_GTRI_CUOC_DV_PHAT");
				}
			}
			catch (Exception ex)
			{
				// On failure, returns a one-column "loi" table holding the exception message.
				// cuoc_bo_sung recognizes this by its single column.
				dtt.Columns.Add("loi");
				dtt.Rows.Add();
				dtt.Rows[0][0] = ex.Message;
			}
			return dtt;
		}

	}
}
