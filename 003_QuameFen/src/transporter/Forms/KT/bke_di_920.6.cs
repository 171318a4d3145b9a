/*
 * Builds a partner listing report and handles Enter-key editing in the gr_lke grid of this partial
 * form. bd3_doitac_2 loads the listing rows for one listing number through dbsql.Fds_LKE and lays
 * them out, optionally split into two side-by-side halves, as table "BK". It adds a one-row header
 * table "CH", picks a template name and sends the DataSet to an Excel file, an Excel print or a
 * Crystal report form. gr_lke_KeyDown branches on the active column key to validate the cell and
 * recompute charges through cuoc_bo_sung, P_CUOC_COD and tong_cuoc. It then moves to the next
 * cell, and P_DI_CHUYEN sends focus back to so_hieu when the cell did not move. Form fields
 * b_act_dong, b_enter, b_bstt and b_ma_kh_spx are set here and shared with the rest of the form.
 */
using Cthuvien;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Application = System.Windows.Forms.Application;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;


namespace transporter.Forms.KT
{
	public partial class bke_di_920:fnhap
	{
		/// <summary>
		/// b_kieu_in "E" writes an Excel file, "I" prints through Excel and any other value opens a
		/// Crystal report form; rows are copied into BK only inside the b_so_cot == 2 branch.
		/// </summary>
		private void bd3_doitac_2(string b_kieu_in,int b_so_cot,string b_so_bke)
		{
			var ap= se.Fse_KTRA();
			System.Data.DataSet ds = new DataSet();
			System.Data.DataSet dsm = new DataSet();
			System.Data.DataTable dtm = new DataTable();
			System.Data.DataTable bc = new DataTable();
			System.Data.DataTable dtt = new DataTable();
			System.Data.DataTable dtbk = new DataTable();
			System.Data.DataTable dtch = new DataTable();
            
            string b_ngayin = ngay_dk_den.Text;
			// The listing procedure receives b_so_bke in the last slot, with the other slots
			// passed as fixed values.
			object[] mang = new object[] { "","0", "0", "0", "", "1","",b_so_bke };
					

			try
			{
                // The result set is read as two tables: Tables[0] holds the detail rows and
                // Tables[1] is used later for the kluong_bke total.
                dsm = dbsql.Fds_LKE(mang, "CPN_DTAC_BK_CT");
                dtm = dsm.Tables[0];

                // An empty listing or a failed call ends the method with a message before any
                // report table is built.
                if (dtm.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
			}
			catch(Exception vloi)
			{
				MessageBox.Show("Lỗi: " + vloi.Message);
				return;
			}
			// dthu is typed Int32, so the string assigned to it is converted by the DataRow; a
			// non-numeric or empty value throws and is swallowed by the empty catch, leaving that
			// cell DBNull.
			bc.Columns.Add("stt", typeof(string));
			bc.Columns.Add("so_hieu", typeof(string));
            bc.Columns.Add("ma_kh", typeof(string));
            bc.Columns.Add("kluong", typeof(string));
			bc.Columns.Add("tinh", typeof(string));
			bc.Columns.Add("ghi_chu", typeof(string));
			bc.Columns.Add("ttdn", typeof(string));
			bc.Columns.Add("bill_dtac", typeof(string));
            bc.Columns.Add("dthu", typeof(Int32));
            // The right-half columns take ordinals 9 to 17, so the positional writes dr[9] to
            // dr[14] below land in stt_1 through ghi_chu_1.
            if (b_so_cot == 2)
            {
                bc.Columns.Add("stt_1", typeof(string));
                bc.Columns.Add("so_hieu_1", typeof(string));
                bc.Columns.Add("ma_kh_1", typeof(string));
                bc.Columns.Add("kluong_1", typeof(string));
                bc.Columns.Add("tinh_1", typeof(string));
                bc.Columns.Add("ghi_chu_1", typeof(string));
                bc.Columns.Add("ttdn_1", typeof(string));
                bc.Columns.Add("bill_dtac_1", typeof(string));
                bc.Columns.Add("dthu_1", typeof(Int32));
            }
			if (b_so_cot == 2)
			{
				// Pairs source row i with row i + iso. For 7 rows, dso is 3.5 and iso is 3, giving
				// pairs (0,3), (1,4) and (2,5) numbered 1–3 and 4–6, and source row 6 is left for
				// the odd-row block below.
				double dso = dtm.Rows.Count / (double)b_so_cot;
				int iso = (int)Math.Floor(dso);
				for (int i = 0; i < iso; i++)
				{
					DataRow dr = bc.NewRow();
                    dr[0] = i + 1;
					// Source columns 1 to 5 are copied by position, so the procedure's column
					// order must match so_hieu, ma_kh, kluong, tinh, ghi_chu.
					dr[1] = dtm.Rows[i][1].ToString();
					dr[2] = dtm.Rows[i][2].ToString(); ;
					dr[3] = dtm.Rows[i][3].ToString(); ;
					dr[4] = dtm.Rows[i][4].ToString(); ;
					dr[5] = dtm.Rows[i][5].ToString(); ;
                    dr["ttdn"] = dtm.Rows[i]["ttdn"].ToString(); ;
                    dr["bill_dtac"] = dtm.Rows[i]["bill_dtac"].ToString(); ;
                    try
                    {
                        dr["dthu"] = dtm.Rows[i]["dthu"].ToString();
                    }
                    catch
                    {
                    }
                    dr[9] = i + iso + 1;
                    dr[10] = dtm.Rows[i + iso][1].ToString();
                    dr[11] = dtm.Rows[i + iso][2].ToString(); ;
                    dr[12] = dtm.Rows[i + iso][3].ToString(); ;
                    dr[13] = dtm.Rows[i + iso][4].ToString(); ;
                    dr[14] = dtm.Rows[i + iso][5].ToString(); ;
                    dr["ttdn_1"] = dtm.Rows[i + iso]["ttdn"].ToString(); ;
                    dr["bill_dtac_1"] = dtm.Rows[i + iso]["bill_dtac"].ToString(); ;
                    try
                    {
                        dr["dthu_1"] = dtm.Rows[i + iso]["dthu"].ToString();
                    }
                    catch
                    {
                    }
					
					bc.Rows.Add(dr);
					bc.AcceptChanges();
				}
				// With an odd count the last source row fills only the right half of one extra
				// row, and stt_1 is the total count (7 in the example above), leaving the left
				// half empty.
				if (iso < Math.Ceiling(dso))
				{
					DataRow dr = bc.NewRow();
                    dr[9] = dtm.Rows.Count;
                    dr[10] = dtm.Rows[dtm.Rows.Count - 1][1].ToString();
                    dr[11] = dtm.Rows[dtm.Rows.Count - 1][2].ToString(); ;
                    dr[12] = dtm.Rows[dtm.Rows.Count - 1][3].ToString(); ;
                    dr[13] = dtm.Rows[dtm.Rows.Count - 1][4].ToString(); ;
                    dr[14] = dtm.Rows[dtm.Rows.Count - 1][5].ToString(); ;
                    dr["ttdn_1"] = dtm.Rows[dtm.Rows.Count-1]["ttdn"].ToString(); ;
                    dr["bill_dtac_1"] = dtm.Rows[dtm.Rows.Count - 1]["bill_dtac"].ToString(); ;
                    try
                    {
                        dr["dthu_1"] = dtm.Rows[dtm.Rows.Count - 1]["dthu"].ToString();
                    }
                    catch
                    {
                    }
					bc.Rows.Add(dr);
					bc.AcceptChanges();
				}
			}
			// BK is a copy of bc, so the output DataSet holds BK first and then CH.
			dtbk = bc.Copy();
			dtbk.TableName = "BK";
			ds.Tables.Add(dtbk);
            
			// The first cell of the first row of this partner lookup becomes the "tinh" value in
			// the header.
			dtch = Cthuvien.dbsql.Fdt_LKE(((UltraCombo)ma_dtac).Value.ToString(), "CPN_MA_KH_TEN");
			dtbk = new DataTable();
			dtbk.TableName = "CH";
            dtbk.Columns.Add("tinh", typeof(string));
            dtbk.Columns.Add("tong", typeof(string));
            dtbk.Columns.Add("ngay_ht", typeof(string));
            dtbk.Columns.Add("ten_dvi", typeof(string));
            dtbk.Columns.Add("ten_bc", typeof(string));
            // For the listed unit codes, or when b_kieu_cty is "740", five extra columns take
            // ordinals 5 to 9 and push barcode to ordinal 10; otherwise barcode sits at ordinal 5.
            // The positional writes below rely on this layout.
            if (ap.ma_dvi == "530" || ap.ma_dvi == "531" || ap.ma_dvi == "532" || ap.ma_dvi == "740" || ap.ma_dvi == "741" || ap.ma_dvi == "743"
                || ap.ma_dvi=="170" || ap.ma_dvi=="171" || ap.ma_dvi == "180" || ap.ma_dvi == "181" || ap.ma_dvi == "182" || ap.ma_dvi == "183" || ap.ma_dvi == "184" 
                || ap.ma_dvi == "260" || ap.ma_dvi == "430" || ap.ma_dvi == "280" || ap.ma_dvi == "510" || ap.ma_dvi == "660"
                || ap.ma_dvi == "210" || ap.ma_dvi == "900" || ap.ma_dvi == "910" || ap.ma_dvi == "920" || ap.ma_dvi == "890"
                || ap.ma_dvi=="350" || ap.ma_dvi == "351" || ap.ma_dvi == "190" || ap.ma_dvi == "930" || ap.ma_dvi == "130" || ap.ma_dvi == "950"
                || ap.ma_dvi == "490" || ap.ma_dvi == "640" || ap.ma_dvi == "641" || ap.ma_dvi == "642" || ap.ma_dvi == "643" || ap.ma_dvi == "650"
                || ap.ma_dvi == "651" || ap.ma_dvi == "520" || ap.ma_dvi == "160"  || ap.ma_dvi == "170" || ap.ma_dvi=="120"
                || ap.ma_dvi == "710" || ap.ma_dvi == "550" || b_kieu_cty == "740")
            {
                dtbk.Columns.Add("so_bke", typeof(string));
                dtbk.Columns.Add("tong_kl", typeof(string));
                dtbk.Columns.Add("tong_sl", typeof(string));
                dtbk.Columns.Add("dtac", typeof(string));
                dtbk.Columns.Add("cod", typeof(string));
            }
            dtbk.Columns.Add("barcode", typeof(string));
            dtbk.Rows.Add();
            // The header row holds the partner lookup value, the detail row count, ngay_ht, the
            // unit name, a fixed title and the so_id_ctu text.
            dtbk.Rows[0][0] = dtch.Rows[0][0].ToString();
            dtbk.Rows[0][1] = dtm.Rows.Count;
            dtbk.Rows[0][2] = ngay_ht.Text;
            dtbk.Rows[0][3] = ap.ten_dvi;
            dtbk.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            dtbk.Rows[0][5] = ((TextBox)so_id_ctu).Text;
            dtt = dsm.Tables[1].Copy();
            try
            {
                // Units in the 740 group take tong_kl from kluong_bke in the second result table,
                // formatted by chuyen.CH_CSO. Other units sum the kluong column of the detail
                // rows, and any failure leaves tong_kl empty.
                if (ap.ma_dvi == "740" || ap.ma_dvi == "741" || ap.ma_dvi == "743" || ap.ma_dvi == "745" || b_kieu_cty == "740")
                {
                        dtbk.Rows[0][6] = chuyen.CH_CSO(dtt.Rows[0]["kluong_bke"].ToString());
                }
                else
                    dtbk.Rows[0][6] = bang.Fn_TIM_TONG(dtm, "kluong");
            }
            catch
            {
            }
            dtbk.Rows[0][7] = dtm.Rows.Count;
            dtbk.Rows[0][8] = ((UltraCombo)ma_dtac).Value.ToString();
            dtbk.Rows[0]["cod"] = "";
			object[] mang_tham_so = new object[] { "K" + (((Control)ma_dtac).Text)};
            ds.Tables.Add(dtbk);
			// "bd3_dtac" is the fallback template name, replaced by ten_bc from the PBP_KIEU_BC
			// lookup when that call returns a row.
			string ten_bc = "bd3_dtac";
            
            try
            {
                DataTable dtt_kt = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                ten_bc = dtt_kt.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }
            // Unit 780 with the template picker visible appends the selected index as a suffix
            // when it is not 0, so index 2 gives "bd3_dtac_2".
            if (ap.ma_dvi == "780")
            {
                if (dr_mau.Visible == true)
                {
                    try
                    {
                        string b_mau = dr_mau.SelectedIndex.ToString();
                        if (b_mau != "0")
                        {
                            ten_bc = ten_bc + "_" + b_mau;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            string file_name = "";

			if (b_kieu_in == "E")
			{
                try
                {
                    // module and modulo come from ap.ten_db and ap.ten_dbo. If the first parses
                    // and the second fails, module keeps its value and modulo stays 0.
                    float module = 0;
                    float modulo = 0;
                    try
                    {
                        module = float.Parse(ap.ten_db);
                        modulo = float.Parse(ap.ten_dbo);
                    }
                    catch
                    {
                    }
                    // The template file is ten_bc plus ".xml", read against the "output/" folder,
                    // and file_name is filled in through the ref parameter.
                    c_excelmau.InputExcel(ds, ten_bc + ".xml", "output/", ref file_name, ap.ten_sv, module, modulo, 0,0);

                }
                catch (Exception vloi)
                {
                    MessageBox.Show(vloi.Message);
                }

			}
			else if (b_kieu_in == "I")
			{
				try
                {
                    float module = 0;
                    float modulo = 0;
                    try
                    {
                        module = float.Parse(ap.ten_db);
                        modulo = float.Parse(ap.ten_dbo);
                    }
                    catch
                    {
                    }
                    c_excelmau.PrintExcel(ds, ten_bc + ".xml", "output/", ref file_name, ap.ten_sv, module, modulo, 0,0);

				}
				catch (Exception vloi)
				{
					MessageBox.Show(vloi.Message);
				}
			}
			else
			{
				// Any other print kind shows the report form with the ".rpt" template of the same
				// name.
				QuameFen.BC_KT frm = new QuameFen.BC_KT(ds, ten_bc + ".rpt", "");
				frm.Show();
			}
		}
		/// <summary>
		/// b_act_dong is reset to -1 on every key. Only Return does any work, and then it records
		/// the active row index before branching on the column key.
		/// </summary>
		private void gr_lke_KeyDown(object sender, KeyEventArgs e)
		{
            var ap = Cthuvien.se.Fse_KTRA();
			b_act_dong = -1;
			if (e.KeyCode == Keys.Return)
			{
				b_enter = true;
				string cot = "";
				try
				{
					// With no active cell, cot stays empty and matches no case.
					cot = gr_lke.ActiveCell.Column.Key;
				}
				catch
				{
				}
				b_act_dong = gr_lke.ActiveRow.Index;
				switch (cot)
				{
					case "ma_kh":
						try
						{
							string b_gt = gr_lke.ActiveRow.Cells["ma_kh"].Text;
							// Keeps the part before the first "--", so "KH01--x" becomes "KH01".
							// The trimmed code is written back to the cell and stored in
							// b_ma_kh_spx.
							if (b_gt.IndexOf("--") != -1)
							{
								b_gt = b_gt.Substring(0, b_gt.IndexOf("--"));
								gr_lke.ActiveRow.Cells["ma_kh"].Value = b_gt;
                                b_ma_kh_spx = b_gt;
								
							}
							// Linear search of the "ma" column of se.b_dt_ma_kh. An unknown code,
							// or any exception, shows the same message and leaves the cursor in
							// the cell.
							string tim_thay = "K";
							for (int i = 0; i < se.b_dt_ma_kh.Rows.Count; i++)
							{
								if (b_gt == se.b_dt_ma_kh.Rows[i]["ma"].ToString())
								{
									tim_thay = "C";
									break;
								}

							}
							if (tim_thay == "K")
							{
								MessageBox.Show("lỗi:khách hàng không hợp lệ:lỗi");
								return;
							}
							grid2.next_cell(gr_lke);
							P_DI_CHUYEN(cot);
						}
						catch
						{
							MessageBox.Show("lỗi:khách hàng không hợp lệ:lỗi");
							return;
						}
						break;
					case "kluong":
						try
						{
							// The weight is parsed only as a check, after removing commas: "1,250"
							// passes, while "1.5" shows the message and keeps the cursor in the
							// cell.
							int a = int.Parse(gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", ""));
							grid2.next_cell(gr_lke);
							P_DI_CHUYEN(cot);
						}
						catch
						{
							MessageBox.Show("loi:khối lượng không hợp lệ:loi");
							return;
						}
						break;
					case "tinh":
						ktra_tinh(gr_lke);
						tong_cuoc();
						P_DI_CHUYEN(cot);
						break;
					case "huyen":
						ktra_tinh(gr_lke);
						tong_cuoc();
						P_DI_CHUYEN(cot);
						break;
					case "bill_dtac":

						grid2.next_cell(gr_lke);
						P_DI_CHUYEN(cot);
						break;
					case "dchi":
						grid2.next_cell(gr_lke);
						P_DI_CHUYEN(cot);
						break;
					case "ten_nnhan":
						grid2.next_cell(gr_lke);
						P_DI_CHUYEN(cot);
						break;
                    case "dt_nnhan":
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(cot);
                        break;
					case "ghi_chu":
						// Appends a new row and jumps to its kluong cell only when b_so_id_ctu is
						// set, the row has a next sibling and it is not the first row; otherwise
						// focus goes to so_hieu.
						if (b_so_id_ctu != "")
						{
							if (gr_lke.ActiveRow.HasNextSibling() && gr_lke.ActiveRow.Index>0)
							{
								gr_lke.PerformAction(UltraGridAction.AppendRow);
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
						// Blank charge cells are set to "0" and a blank currency to "VND",
						// checking both Text and Value, so the parses below see numbers.
						if ((gr_lke.ActiveRow.Cells["cuoc_phat"].Text) == "")
						{
							gr_lke.ActiveRow.Cells["cuoc_phat"].Value = "0";
						}
						if ((gr_lke.ActiveRow.Cells["ppnl"].Text) == "")
						{
						    gr_lke.ActiveRow.Cells["ppnl"].Value = "0";
						}
						if ((gr_lke.ActiveRow.Cells["cuoc_phat"].Value).ToString() == "")
						{
							gr_lke.ActiveRow.Cells["cuoc_phat"].Value = 0;
						}
						if ((gr_lke.ActiveRow.Cells["ppnl"].Value).ToString() == "")
						{
							gr_lke.ActiveRow.Cells["ppnl"].Value = "0";
						}
						if ((gr_lke.ActiveRow.Cells["cuoc_bs"].Value).ToString() == "")
						{
							gr_lke.ActiveRow.Cells["cuoc_bs"].Value = "0";
						}
						if ((gr_lke.ActiveRow.Cells["vat"].Value).ToString() == "")
						{
							gr_lke.ActiveRow.Cells["vat"].Value = "0";
						}
						if ((gr_lke.ActiveRow.Cells["ma_nt"].Value).ToString() == "")
						{
							gr_lke.ActiveRow.Cells["ma_nt"].Value = "VND";
						}
						// With VAT checked, vat is 10% of cuoc_phat rounded to a whole number, so
						// 25,000 gives 2,500.
						if (chk_vat.Checked == true)
						{
							gr_lke.ActiveRow.Cells["vat"].Value = Math.Round((double.Parse((gr_lke.ActiveRow.Cells["cuoc_phat"].Value).ToString()) * 0.1), 0);
						}
						// VND totals are rounded to whole units, and other currencies keep the
						// unrounded sum of cuoc_phat, ppnl, cuoc_bs and vat.
						if ((gr_lke.ActiveRow.Cells["ma_nt"].Value).ToString() == "VND")
						{
							gr_lke.ActiveRow.Cells["tong"].Value = Math.Round(double.Parse((gr_lke.ActiveRow.Cells["cuoc_phat"].Value).ToString()) +
					   double.Parse((gr_lke.ActiveRow.Cells["ppnl"].Value).ToString()) +
					   double.Parse((gr_lke.ActiveRow.Cells["cuoc_bs"].Value).ToString())+
					   double.Parse((gr_lke.ActiveRow.Cells["vat"].Value).ToString()),0);
						}
						else
						{
						    if ((gr_lke.ActiveRow.Cells["ma_nt"].Value).ToString() == "")
						    {
                                gr_lke.ActiveRow.Cells["tong"].Value = double.Parse((gr_lke.ActiveRow.Cells["cuoc_phat"].Value).ToString()) +
				   double.Parse((gr_lke.ActiveRow.Cells["ppnl"].Value).ToString()) +
				   double.Parse((gr_lke.ActiveRow.Cells["cuoc_bs"].Value).ToString())+
				   double.Parse((gr_lke.ActiveRow.Cells["vat"].Value).ToString());
						    }
						    else
						    {
						        gr_lke.ActiveRow.Cells["tong"].Value = (double.Parse((gr_lke.ActiveRow.Cells["cuoc_phat"].Value).ToString()) + double.Parse((gr_lke.ActiveRow.Cells["ppnl"].Value).ToString()) + double.Parse((gr_lke.ActiveRow.Cells["cuoc_bs"].Value).ToString()) + double.Parse((gr_lke.ActiveRow.Cells["vat"].Value).ToString()));
						    }
						}
						tong_cuoc();
						grid2.next_cell(gr_lke);
						P_DI_CHUYEN(cot);
						break;
					case "dv_bs":
						cuoc_bo_sung();
						tong_cuoc();
                        grid2.next_cell(gr_lke);
						P_DI_CHUYEN(cot);
						break;
					case "cuoc_bs":
						tong_cuoc();
                        grid2.next_cell(gr_lke);
						P_DI_CHUYEN(cot);
						break;
					case "cod":
						// P_CUOC_COD first sets cuoc_bs from the COD fee lookup, and only a
						// non-zero, non-empty cod then adds a collection note.
						P_CUOC_COD();
						if (gr_lke.ActiveRow.Cells["cod"].Text.ToString().Trim() != "0" && gr_lke.ActiveRow.Cells["cod"].Text.ToString() != "")
						{
							string s = "";
                            if (ap.ma_dvi == "740" || ap.ma_dvi == "741" || ap.ma_dvi == "743" || ap.ma_dvi == "745" || ap.ma_dvi == "746" || b_kieu_cty == "740" || ap.ma_dvi=="730" || ap.ma_dvi == "170" || ap.ma_dvi == "171" || ap.ma_dvi == "172")
							{
							    s = " Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["cod"].Text.ToString().Replace(",", "")) + "; ";
							}
                            else if (ap.ma_dvi=="750" || ap.ma_dvi=="751")
                            {
                                s = "";
                            }
							else
							{
								// Integer division truncates to thousands, so "1,500,000" gives
								// "Thu 1500K" and 12,345 gives "Thu 12K".
								s = "Thu " + (int.Parse(gr_lke.ActiveRow.Cells["cod"].Text.ToString().Replace(",", "")) / 1000).ToString() + "K";

							}
							// The note is prefixed only when ghi_chu does not already contain it.
							// For units 750 and 751 the note is empty, and Contains("") is true,
							// so nothing is prefixed.
							if (gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(s) == false)
								gr_lke.ActiveRow.Cells["ghi_chu"].Value = s + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
						}
						grid2.next_cell(gr_lke);
						tong_cuoc();
						P_DI_CHUYEN(cot);
						break;
					case "kluong_phat":
						ktra_tinh(gr_lke);
						tong_cuoc();
						P_DI_CHUYEN(cot);
						break;
					case "loai_bp_phat":
						ktra_tinh(gr_lke);
						tong_cuoc();
						P_DI_CHUYEN(cot);
						break;
					case "vat":
						grid2.next_cell(gr_lke);
						P_DI_CHUYEN(cot);
						break;
					// Splits a typed total back into its parts while keeping the ppnl to cuoc_phat
					// ratio. Example with VAT on: tong 110,000, cuoc_bs 0, cuoc_phat 80,000, ppnl
					// 20,000 gives vat 10,000, ratio 0.25, cuoc_phat 100,000 / 1.25 = 80,000 and
					// ppnl 20,000.
					case "tong":
						string a1 = gr_lke.ActiveRow.Cells["cuoc_phat"].Text;
						if (a1 == "")
							a1 = "0";
						double b_cuoc_phat_p;
						double b_ppnl_p;

						double b_vat = 0;
						b_cuoc_phat_p = double.Parse(a1);
						try
						{
							b_ppnl_p = double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Text);
						}
						catch
						{
							b_ppnl_p = 0;
						}
						double b_cuocbs = 0;
						try
						{
							b_cuocbs = double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
						}
						catch
						{
							b_cuocbs = 0;
						}
						double b_tong = 0;
						try
						{
                            b_tong = double.Parse(gr_lke.ActiveRow.Cells["tong"].Text);
						}
						catch
						{
							b_tong = 0; ;
						}
						if (chk_vat.Checked == true)
						{
							// Dividing by 11 takes back out a 10% VAT already included in the
							// total.
							b_vat = Math.Round(b_tong / 11, 4);
						}
						double b_tile = 0;
						// When cuoc_phat is 0 or empty the ratio stays 0, so everything except vat
						// and cuoc_bs goes into cuoc_phat and ppnl becomes 0.
						if (b_cuoc_phat_p > 0)
						{
							b_tile = b_ppnl_p / b_cuoc_phat_p;
							
						}
						b_cuoc_phat_p = (b_tong - b_vat - b_cuocbs) / (1 + b_tile);
						b_ppnl_p = (b_tong - b_vat - b_cuoc_phat_p - b_cuocbs);
						gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_cuoc_phat_p;
						gr_lke.ActiveRow.Cells["ppnl"].Value = b_ppnl_p;
						gr_lke.ActiveRow.Cells["vat"].Value = b_vat;
						tong_cuoc();
						
						grid2.next_cell(gr_lke);
						P_DI_CHUYEN(cot);
						break;
				}

			}
		}
        /// <summary>
        /// Called after next_cell with the column where Enter was pressed. If the active cell is
        /// still in that column, focus returns to so_hieu and b_bstt becomes "K".
        /// </summary>
        private void P_DI_CHUYEN(string b_cot)
		{
            string cot = gr_lke.ActiveCell.Column.Key;
            if (b_cot == cot)
            { so_hieu.Focus(); b_bstt = "K"; }
		}
		/// <summary>
		/// Looks up the COD fee by partner, cod amount, tinh and huyen, and writes the sum of the
		/// first two columns of the first row into cuoc_bs as a string. A cod that fails to parse
		/// counts as 0, and any lookup failure leaves cuoc_bs unchanged.
		/// </summary>
		private void P_CUOC_COD()
		{
			string b_ma_dtac = ((UltraCombo)ma_dtac).Value.ToString();
			int b_cod = 0;
			try
			{
				b_cod = int.Parse(gr_lke.ActiveRow.Cells["cod"].Value.ToString().Replace(",", ""));
			}
			catch
			{
			}


			string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
			string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Value.ToString();
			string b_ngan = "0";
			try
			{
				object[] mang = new object[] { b_ma_dtac, b_cod, b_tinh, b_huyen, b_ngan };
				DataTable b_dt = Cthuvien.dbsql.Fdt_LKE(mang, "CPN_MA_COD_CT");
                int thue = int.Parse(b_dt.Rows[0][0].ToString().Replace(",", "")) + int.Parse(b_dt.Rows[0][1].ToString().Replace(",", ""));
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value =thue.ToString();

			}
			catch
			{

			}
		}

		/// <summary>
		/// Prices the extra service in dv_bs and stores the partner charge plus the COD insurance
		/// in cuoc_bs; a blank dv_bs leaves the row untouched.
		/// </summary>
		private void cuoc_bo_sung()
		{
			try
			{
				var ap = se.Fse_KTRA();
				double b_cuoc = 0;
				double b_cuoc_dtac = 0;
				DataTable dtm = new DataTable();
				string b_dv = gr_lke.ActiveRow.Cells["dv_bs"].Text;
				string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
				if (b_dv.Trim() != "")
				{
					string b_ma_dtac = "";
					try
					{
						b_ma_dtac = ((UltraCombo)ma_dtac).Value.ToString();
					}
					catch
					{
					}
					string b_kl = (gr_lke.ActiveRow.Cells["kluong_phat"].Text).Replace(",", "");
					string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
					string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
					int b_huyen = 0;
					// huyen counts as 1 only when the cell text is exactly "1", and a
					// two-character tinh sets bqte to 1.
					if (gr_lke.ActiveRow.Cells["huyen"].Text == "1")
						b_huyen = 1;
					int bqte = 0;
					string b_dvbs = b_dv;

					if (gr_lke.ActiveRow.Cells["tinh"].Text.Length == 2)
						bqte = 1;
					string b_noi_gui = "HNI";
					// The sending point defaults to "HNI"; unit 320 replaces it with the current
					// unit found for the row's so_id, if any.
					if (ap.ma_dvi == "320")
					{

						object[] mang = new object[] { gr_lke.ActiveRow.Cells["so_id"].Text };
						DataTable dtt = Cthuvien.dbsql.Fdt_LKE(mang, "CPN_BILL_DI_MADVI_HTAI");
						if (dtt.Rows.Count > 0)
						{
							b_noi_gui = dtt.Rows[0]["ma_dvi_htai"].ToString();
						}
						else
						{
							b_noi_gui = "HNI";

						}

					}
					int bngay_ht=chuyen.CNG_SO(ngay_ht.Text);
					try
					{
						if (b_dvbs.Trim() != "")
						{
							dtm = P_CUOC_DV(2, b_ma_kh, b_ma_dtac, b_dvbs, b_kl, b_tinh, b_huyen, bqte, "0", "0", b_noi_gui,bngay_ht);

							// A single-column result is the "loi" error table from P_CUOC_DV. Unit
							// 220 ignores it silently, and other units show the message and keep
							// the old cuoc_bs.
							if (dtm.Columns.Count == 1)
							{
								if (ap.ma_dvi == "220")
								{
								}
								else
								{
									MessageBox.Show(dtm.Rows[0]["loi"].ToString());

									return;
								}
							}
							else
							{
								b_cuoc = bang.Fn_TIM_TONG(dtm, "cuoc");
								b_cuoc_dtac = bang.Fn_TIM_TONG(dtm, "cuoc_dtac");
								// A -1 from Fn_TIM_TONG is treated as a zero partner charge.
								if (b_cuoc_dtac == -1)
								{
									b_cuoc_dtac = 0;
								}
								string b_ptoan = gr_lke.ActiveRow.Cells["cod"].Value.ToString();
								if (b_ptoan == "")
									b_ptoan = "0";
								// cod is parsed without removing commas, so "1,000" throws and is
								// reported by the catch below.
								int b_bh = P_HOI_CUOC_COD(int.Parse(b_ptoan), b_tinh, b_huyen.ToString());
								gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cuoc_dtac + b_bh;

							}
						}
					}
					catch (Exception vloi)
					{
						MessageBox.Show(vloi.Message);
						return;
					}
				}
				else
				{
					b_cuoc = 0;
				}
			}
			catch (Exception)
			{
				// Errors outside the inner try, such as a missing cell, reset cuoc_bs to 0.
				gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;

			}
		}
		/// <summary>
		/// Returns the service-charge table from a stored procedure, an empty table with no columns
		/// when b_dv is blank, or a one-row table with a single "loi" column holding the exception
		/// message. Callers tell these apart by column count.
		/// </summary>
		private DataTable P_CUOC_DV
			(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh,
			string b_noi_gui, int b_ngay_ht)
		{
			object[] mang = new object[] {2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
			DataTable dtm = new DataTable();
			se.se_nsd ap = se.Fse_KTRA();
			try
			{
				if (b_dv.Trim() != "")
				{
					object[] mang_dtac = new object[] {2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh,
                                                        b_noi_gui,b_ngay_ht};

					// Unit 520 calls the _LS procedure with b_ngay_ht appended, and all others
					// call the _PHAT procedure with the eleven values that leave out the date.
					if (ap.ma_dvi == "520")
					{
						dtm = Cthuvien.dbsql.Fdt_LKE(mang_dtac, "CPN_GTRI_CUOC_DV_LS");
					}
					else
					    dtm = Cthuvien.dbsql.Fdt_LKE(mang, "CPN_GTRI_CUOC_DV_PHAT");
				}
			}
			catch (Exception vloi)
			{
				dtm.Columns.Add("loi");
				dtm.Rows.Add();
				dtm.Rows[0][0] = vloi.Message;
			}
			return dtm;
		}
	}
}
