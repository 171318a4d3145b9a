/*
 * Drives keyboard entry in the consignment grid gr_lke. gr_lke_KeyDown sends a Return press to a
 * check chosen by the active column's Key. The checks ktra_nv_gn and ktra_nv_phat either show an
 * error and return, leaving focus on the cell, or call next_cell to move on.
 * gr_lke_AfterCellActivate prepares the cell being entered, but only once b_enter has been set by
 * a Return press: it sets value lists, masks and formats, or loads recipient data for the row's
 * customer. F1 opens lookup dialogs, and P_LKE and the P_HOI_* helpers read the day's vouchers and
 * per-customer settings through stored procedures.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Cthuvien;


namespace QuameFen.Forms.GD
{
	public partial class giao_dich_ad_moi:fnhap
	{
		/// <summary>
		/// Checks the receiving-staff cell b_cot against the row's payment method pt_tt. With "T",
		/// a staff code must exist in b_dt_cbo, and its name is shown in ten_huyen. With "P", a
		/// payer code may be required, and its first letter picks the lookup table. Any other
		/// method moves on at once. Any exception, such as there being no active row, ends in the
		/// catch, which reports an undeclared staff code.
		/// </summary>
		private void ktra_nv_gn(UltraGrid gr, string b_cot)
		{
			Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
			try
			{								
				// Cleared first so that a failed lookup shows no name left over from an earlier
				// row.
				ten_huyen.Text="";
                string nv = chuyen.OBJ_S(((object)(gr.ActiveRow.Cells[b_cot].Text.Trim())));
                if (((object)gr.ActiveRow.Cells["pt_tt"].Value).ToString()=="T")
                {
					if (nv=="")
					{
						MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
						return;
					}
					if (nv!="")
					{
						int r =bang.Fi_TIM_ROW(Cthuvien.se.b_dt_cbo,"ma",nv);
						if (r<0)
						{
							MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
							return;
						}
						else
						{
							ten_huyen.Text =Cthuvien.se.b_dt_cbo.Rows[r]["ten"].ToString();
							next_cell(gr_lke,b_so_cot);
						}
					}
										
				}
				else if(((object)gr.ActiveRow.Cells["pt_tt"].Value).ToString()=="P")
				{
					// True when the unit code ma_dvi is not among the listed codes, or is "150".
					// Those units move on without a payer check, and the rest go on to the ng_phat
					// test.
					if(!(se.ma_dvi !="650" & se.ma_dvi !="680" & se.ma_dvi !="681" & se.ma_dvi !="682" & se.ma_dvi !="683" & se.ma_dvi !="260" & se.ma_dvi !="261" & se.ma_dvi !="262" & se.ma_dvi !="710" 
						& se.ma_dvi !="720" & se.ma_dvi !="630" & se.ma_dvi !="631" & se.ma_dvi !="730" & se.ma_dvi !="740" & se.ma_dvi !="170" & se.ma_dvi !="171" & se.ma_dvi !="172" & se.ma_dvi !="680" 
						& se.ma_dvi !="681" & se.ma_dvi !="682" & se.ma_dvi !="683" & se.ma_dvi !="684" & se.ma_dvi !="685" & se.ma_dvi !="686" & se.ma_dvi !="687" & se.ma_dvi !="688" & se.ma_dvi !="689" 
						& se.ma_dvi !="690" & se.ma_dvi !="691" & se.ma_dvi !="760" & se.ma_dvi !="144" & se.ma_dvi !="141" & se.ma_dvi !="148" & se.ma_dvi !="140" & se.ma_dvi !="180" & se.ma_dvi !="181" 
						& se.ma_dvi !="182" & se.ma_dvi !="183" & se.ma_dvi !="184" & se.ma_dvi !="110" & se.ma_dvi !="120" & se.ma_dvi !="150" & se.ma_dvi !="190" & se.ma_dvi !="641" & se.ma_dvi !="280" 
						& se.ma_dvi !="300" & se.ma_dvi !="260" & se.ma_dvi !="310" & se.ma_dvi !="320" & se.ma_dvi !="330" & se.ma_dvi !="350" & se.ma_dvi !="642" & se.ma_dvi !="380" & se.ma_dvi !="390" 
						& se.ma_dvi !="400" & se.ma_dvi !="290" & se.ma_dvi !="420" & se.ma_dvi !="430" & se.ma_dvi !="440" & se.ma_dvi !="460" & se.ma_dvi !="500" & se.ma_dvi !="220" & se.ma_dvi !="340" 
						& se.ma_dvi !="660" & se.ma_dvi !="550" & se.ma_dvi !="510" & se.ma_dvi !="580" & se.ma_dvi !="240" & se.ma_dvi !="610" & se.ma_dvi !="590" & se.ma_dvi !="570" & se.ma_dvi !="100" 
						& se.ma_dvi !="820" & se.ma_dvi !="480") || se.ma_dvi=="150")
					{											
						next_cell(gr_lke,b_so_cot);
					}
					else
					{
						// When the ng_phat column is hidden, no payer code is being collected, so
						// nothing is checked.
						if(gr_lke.DisplayLayout.Bands[0].Columns["ng_phat"].Hidden)
						{
							next_cell(gr_lke,b_so_cot);								
						}
						else
						{
							if (nv=="")
							{
								MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-Đơn vị, Đối tác;K-Khách hàng; ");
									return;
							}
							// A payer code is a one-letter kind followed by the code itself. For
							// example, "K123" gives kt "K" and tt "123", and tt is looked up in
							// b_dt_ma_kh. nv is known to be non-empty here, so Substring(0,1)
							// cannot fail.
							string kt=nv.Substring(0,1);
							string tt =nv.Substring(1);
							if (kt =="K")
							{								
								int r = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh,"ma",tt);
								if (r<0)
								{
									MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
									return;
								}
								next_cell(gr_lke,b_so_cot);	
							}
							else if(kt=="D")
							{
								// A "D" code is searched among the units in b_dt_dvi first, then
								// among customers as a partner. It is rejected only when neither
								// table has it.
								int r = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_dvi,"ma",tt);
								if (r<0)  //Kiểm tra đối tác
								{
									r= bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh,"ma",tt);
									if (r<0)
									{
										MessageBox.Show("Lỗi:Chưa khai báo đối tượng thu hộ");
										return;
									}
									next_cell(gr_lke,b_so_cot);	
								}
								else
								{
									next_cell(gr_lke,b_so_cot);	
								}								
							}
							else
							{
								MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng");
								return;
							}
						}	
					}
				}					
				else
				{
					next_cell(gr_lke,b_so_cot);	
				}
			}
			catch
			{
				MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
			}
		}
		/// <summary>
		/// Accepts only the exact trimmed route codes "LP" or "EMS", with case mattering. Anything
		/// else shows an error and leaves focus on the cell.
		/// </summary>
		private void ktra_nv_phat(UltraGrid gr, string b_cot)
		{
			Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
			try
			{
				string tuyen = chuyen.OBJ_S(((object)(gr.ActiveRow.Cells[b_cot].Text.Trim())));
				if (tuyen!="LP" & tuyen!="EMS")
				{
					MessageBox.Show("Lỗi:Chọn tuyến phát EMS hoặc LP");
					return;
				}
				next_cell(gr_lke,b_so_cot);
			}
			catch
			{
				MessageBox.Show("Lỗi:Tuyến phát");
			}
		}
        #region "LKE"
        #endregion
        #region Sự kiện nút đánh mới
        /// <summary>
        /// Starts a new voucher: ctu_moi resets the entry, the voucher name becomes editable, empty
        /// and focused, and the tariff list goes back to its first entry. The shared table
        /// Cthuvien.se.b_dt_dv is reloaded from BP_MA_TSC_XEM_CTIET with argument 1.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
		{
			ctu_moi();
			ten_ctu.ReadOnly=false;
			ten_ctu.Text="";
			ten_ctu.Focus();
			ma_bcuoc.SelectedIndex=0;
			Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[]{1},"BP_MA_TSC_XEM_CTIET");
		}
        #endregion
        #region Sự kiện grid_lke
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
		{
			// Tab returns before any handling, so the grid deals with it on its own.
			if (e.KeyCode==Keys.Tab)return;
			Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
			#region trycatch
			try
			{
				string bc="";
				// Reading the column key in its own try means that having no active cell leaves bc
				// empty instead of aborting. With bc empty, no column-specific branch matches.
				try
				{
					bc= gr_lke.ActiveCell.Column.Key ;
				}
				catch
				{
				}
				#region "F'
				if (e.KeyCode == Keys.F2 && bc=="vung_sau")
				{
					string b_ma_kh1 = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
				}
				// F1 on vung_sau opens frm_dvgt for the active row and stores its bill number in
				// b_act_so_hieu. The constructor arguments are used only when form2.Ff_MO returns
				// no open instance, so a reused form keeps its earlier values.
				if (e.KeyCode == Keys.F1 && bc == "vung_sau")
				{
					string b_ma_kh1 = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
					string b_so_hieu1 = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
					b_act_so_hieu = b_so_hieu1;
					string b_ma_bcuoc1 = ma_bcuoc.SelectedValue.ToString();
					string b_ngay_nh1 = chuyen.CNG_SO(ngay_nh.Text).ToString();
					string b_kluong1 = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
					string b_cuoc_chinh1 = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
					string b_ma_nguoi_nhan1 = se.ma_dvi;
					string b_ma_pbu1 = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
					string b_ma_quan_huyen1 = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
					string b_ma_vung_gui = tinh_gui.Text;
                   
                    transporter.Forms.GD.frm_dvgt gd = (transporter.Forms.GD.frm_dvgt)form2.Ff_MO("frm_dvgt");
                    if (gd == null) gd = new transporter.Forms.GD.frm_dvgt(b_so_hieu1, b_ma_kh1, b_ma_bcuoc1, b_kluong1, b_ma_nguoi_nhan1, b_ma_pbu1, b_ma_quan_huyen1, b_cuoc_chinh1, b_ma_vung, b_ngay_nh1, b_ma_dv, b_ma_vung_gui);
                    gd.Owner = this;
					gd.Show();
					gd.Activate();
				}
				if (e.KeyCode == Keys.F1 && bc=="ma_kh")
				{						
					// Setting Owner keeps the lookup dialog above this form and closes it along
					// with this form.
					BP_MA_CN_KH gd = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
					if (gd==null) gd= new BP_MA_CN_KH();					
					gd.Owner=this;
					gd.Show();
					gd.Activate();
				}
				if (e.KeyCode == Keys.F1 && bc=="ma_kh")
				{						
					BP_MA_CN_KH gd = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
					if (gd==null) gd= new BP_MA_CN_KH();					
					gd.Owner=this;
					gd.Show();
					gd.Activate();
				}
				if (e.KeyCode == Keys.F1 && bc=="tinh")
				{						
					BP_ma_tinh gd = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
					if (gd==null) gd= new BP_ma_tinh();			
					gd.Owner=this;
					gd.Show();
					gd.Activate();
				}
				if (e.KeyCode == Keys.F1 && bc=="kluong")
				{						
					// F1 on kluong opens frm_sk for the row's so_id. As with the other dialogs, an
					// instance that is already open is reused.
					string so_id1 =gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
					frm_sk gd = (frm_sk)form2.Ff_MO("frm_sk");
					if (gd==null) gd= new frm_sk(so_id1);	
					gd.Owner=this;
					gd.Show();
					gd.Activate();
				}
				#endregion
				if (e.KeyCode==Keys.Return )
				{
					// b_enter is set before the check runs, so a cell activation caused by the
					// check is prepared by gr_lke_AfterCellActivate.
					b_enter=true;
					switch( bc)
					{						
						case "bill_dtac" :
							ktra_bill_dtac(gr_lke,"loai_bp");
							break;
						case "so_hieu" :
							ktra_bp(gr_lke,"so_hieu");
							break;
						case "loai_bp" :
							ktra_loai_bp(gr_lke,"loai_bp");							
							break;
						case "ma_kh" :
							ktra_kh(gr_lke,"ma_kh");
							break;
						case "phong" :
							next_cell(gr_lke,b_so_cot);
							break;
						case "tinh" :
							ktra_tinh(gr_lke,"tinh");
							break;
						case "huyen" :
                            next_cell(gr_lke, b_so_cot);
							break;
						case "kluong" :
							ktra_kluong(gr_lke,"kluong");
							break;
						case "vung_sau" :
							ktra_dv(gr_lke,"vung_sau");
							break;
						case "cuoc_chinh" :
							tong_cuoc1();
							next_cell(gr_lke,b_so_cot);
							break;
						case "dthu" :
							ktra_dthu(gr_lke,"dthu");
							break;
						case "pt_tt" :
							ktra_ttoan(gr_lke,"pt_tt");
							break;
						case "ng_nhan" :
							ktra_nv_gn(gr_lke,"ng_nhan");
							break;						
						case "cod" :
							ktra_cod(gr_lke,"cod");
							break;
						default:
							// ng_phat calls xuong_dong instead of next_cell. Every other column
							// without its own check just moves on.
							if (bc == "ng_phat")
                            {
								xuong_dong(gr_lke);								
							}
                            else next_cell(gr_lke,b_so_cot);
							break;
					}
				}
				#region Down-Up
				// Up and Down move one row in the same column, clamped to the first and last rows.
				// For example, Down on the last row stays there. On pt_tt and ng_nhan, no cell is
				// activated.
				if (e.KeyCode== Keys.Down || e.KeyCode== Keys.Up )
				{
					int iII=gr_lke.ActiveRow.Index;
					int iMax=gr_lke.Rows.Count-1;
					if (e.KeyCode== Keys.Down)
					{
						if (iII <iMax)iII=iII+1;
					}
					else
					{
						if (iII >0)iII=iII-1;
					}
					if (bc!="pt_tt" & bc!="ng_nhan")
					{
						gr_lke.Rows[iII].Cells[bc].Activate();
						gr_lke.PerformAction(UltraGridAction.EnterEditMode);
					}
					
				}
				#endregion

				#region Left-Right
				if (e.KeyCode== Keys.Left || e.KeyCode== Keys.Right  )
				{
					if (e.KeyCode == Keys.Right)
					{
						next_cell(gr_lke,b_so_cot);
					}
					else
					{
						prev_cell(gr_lke,b_so_cot);
					}
				}
				#endregion

				#region F1

				if (e.KeyCode == Keys.F1)
				{
					switch (bc)
					{						
						case "bill" :
							break;
						case "ma_kh" :
							{
								BP_MA_CN_KH gd = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
								if (gd==null) gd= new BP_MA_CN_KH();
								gd.Show();
								gd.Activate();
								break;
							}
						case "tinh" :
							{							
								BP_ma_tinh gd = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
								if (gd==null) gd= new BP_ma_tinh();
								gd.Show();
								gd.Activate();
								break;
							}
					}
				}
					#endregion


			}
			catch (Exception ex)
			{
				// Any failure in the handler, such as a missing column key, is shown as the raw
				// exception message.
				MessageBox.Show( ex.Message );
			}
			#endregion
		}
		#endregion
		#region AfterCellAcvite
		/// <summary>
		/// Runs on every cell activation. Filling in the customer and setting ch_ct always happen,
		/// while the column-specific preparation below runs only after b_enter has been set.
		/// </summary>
		private void gr_lke_AfterCellActivate(object sender, EventArgs e)
		{
			Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
			string bc = gr_lke.ActiveCell.Column.Key;  
			String ma_kh =	((object)gr_lke.ActiveCell.Row.Cells["ma_kh"].Value).ToString();
			// For unit "210", an empty customer is filled from b_ma_kh_spx. The local ma_kh is
			// updated too, so the address and name lookups below use it.
			if(se.ma_dvi=="210" & ma_kh =="")
			{
				gr_lke.ActiveRow.Cells["ma_kh"].Value=b_ma_kh_spx;
				ma_kh = b_ma_kh_spx;
			}
			if (((object)gr_lke.ActiveCell.Row.Cells["so_id_ctu"]).ToString()!="" )
			{
				gr_lke.ActiveCell.Row.Cells["ch_ct"].Value="1";
			}
			if (b_enter)
			{
				try
				{
					switch( bc)
					{
						case "tinh" :
						{
							// The dr_den list is attached to tinh for a non-VND currency and
							// removed for VND. When tn_qt is visible, its text decides instead:
							// "QT" attaches the list, anything else removes it.
							if (ma_nt.Text != "VND")
							{
								gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList=dr_den;
							}
							else
							{
								gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList=null;
							}
							if(tn_qt.Visible)
							{
								if (tn_qt.Text == "QT")
								{
									gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList=dr_den;
								}
								else
								{
									gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList=null;
								}
							}
							break;
						}
						case "kluong" :
						{
							// For USD, the money columns are formatted with 2 decimals for unit
							// "231" and 4 decimals otherwise.
							if (ma_nt.Text == "USD")
							{
								string bp = "###.###.###";
								if (se.ma_dvi == "231") bp +=".##"; else bp += ".####";
								gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format=bp;
								gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format=bp;
								gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format=bp;
								gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format=bp;
								gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format=bp;
								gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format=bp;
							}
							try
							{
								// The masks are reset to whole numbers before the decimals are
								// appended, so entering the cell again does not lengthen them.
								// so_tp for the row's loai_bp sets the decimal places: for
								// example, 2 gives "nnn,nnn,nnn.nn". A value outside 1–6, or an
								// unknown product type, whose row lookup throws into the empty
								// catch, leaves the whole-number mask.
								gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput="nnn,nnn,nnn";
								gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].MaskInput="nnn,nnn,nnn";
								int r =bang.Fi_TIM_ROW(b_dt_sp,"ma",((object)gr_lke.ActiveRow.Cells["loai_bp"].Value).ToString());
								int so_tp=int.Parse(b_dt_sp.Rows[r]["so_tp"].ToString());
								string gt="";
								if (r>=0)
								{
									if (so_tp==1) gt=".n";
									if (so_tp==2) gt=".nn";
									if (so_tp==3) gt=".nnn";
									if (so_tp==4) gt=".nnnn";
									if (so_tp==5) gt=".nnnnn";
									if (so_tp==6) gt=".nnnnnn";
								}
								r =bang.Fi_TIM_ROW(b_dt_sp,"ma",((object)gr_lke.ActiveRow.Cells["loai_bp"].Value).ToString());
								gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput +=gt;
								gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].MaskInput +=gt;
							}
							catch
							{
							}
							break;
						}
						case "dchi" :
						{
							ten_huyen.Text +="       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
							try
							{
								// Units other than "631" reload the customer's recipient addresses
								// from CPN_DCHI_KH_LKE into the dr_dchi_ct dropdown, and also drop
								// the cached names.
								if(se.ma_dvi !="631")
								{
                                    b_dt_dchi = null;
									b_dt_ten_nhan = null;
									b_dt_dchi = Cthuvien.dbsql.Fdt_LKE(ma_kh,"CPN_DCHI_KH_LKE");
									dr_dchi_ct.DataSource = b_dt_dchi;
								}
							}
							catch(Exception ex)
							{
								MessageBox.Show(ex.Message);
							}
							break;
						}
						case "ten_kh" :
						{							
							try
							{
								// Units other than "631" reload the customer's recipient names
								// from CPN_TEN_NHAN_LKE into the dr_ten_nhan dropdown.
								if(se.ma_dvi !="631")
								{
									b_dt_ten_nhan=null;
									b_dt_ten_nhan = Cthuvien.dbsql.Fdt_LKE(ma_kh,"CPN_TEN_NHAN_LKE");									
									dr_ten_nhan.DataSource = b_dt_ten_nhan;
								}
							}
							catch(Exception ex)
							{
								MessageBox.Show(ex.Message);
							}
							break;
						}														
						case "vung_sau" :
						{
							ktra_bs(gr_lke,"vung_sau");
							break;
						}
						case "cuoc_chinh" :
						{
							// cuoc_chinh1 is called only when the main charge is empty or "0", so
							// a charge already entered is not recalculated.
							if (((object)gr_lke.ActiveRow.Cells["cuoc_chinh"].Value).ToString()==""||((object)gr_lke.ActiveRow.Cells["cuoc_chinh"].Value).ToString()=="0")
							{
								cuoc_chinh1();
							}
							break;
						}
						case "cuoc_bs" :
						{
							if (!cuoc_chinh.Checked)
							{
							}
							break;
						}
						case "tong_cuoc" :
						{
							if (!cuoc_chinh.Checked)
							{
							}
							if (!cuoc_bs.Checked)
							{
							}
							tong_cuoc1();
							break;
						}
						case "ghi_chu" :
						{
							if (!cuoc_chinh.Checked)
							{							
							}
							if (!cuoc_bs.Checked)
							{							
							}
							// The total is recalculated on entering ghi_chu only when the dthu box
							// is unchecked.
							if (!dthu.Checked)
							{
								tong_cuoc1();
							}
							break;
						}
						case "loai_bp" :
						{
							ktra_lbp(gr_lke,"loai_bp");
							break;
						}
						case "so_hieu" :
						{
							// Keeps the bill number as it was when the cell was entered, in
							// b_so_hieu_cu.
							b_so_hieu_cu=((object)gr_lke.ActiveRow.Cells["so_hieu"].Value).ToString();
							break;
						}
					}
				}
				catch (Exception ex)
				{
					
				}
			}
		}
		#endregion		
			
		#region KTRA KE PPNL
		/// <summary>
		/// Sends the row's customer, product type, province and district, plus the unit from
		/// tu_dvi, in that order, to CPN_HOI_PPNL. Database errors are shown as a message.
		/// </summary>
		private void P_HOI_PPNL()
		{
			string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
			string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
			string huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
			string loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
			string ma_dvi = tu_dvi.Text;
			object[] mang ={ma_kh , loai_bp, tinh,huyen,ma_dvi};
			DataTable dt = new DataTable();
			try
			{
				dt = dbsql.Fdt_LKE(mang,"CPN_HOI_PPNL");
				if (b_phu_phi == 0)
				{
				}				
			}
			catch(Exception ex)
			{
				MessageBox.Show (ex.Message);
			}			
		}
		/// <summary>
		/// Returns "C" only when the first cell of the first row from CPN_HOI_PPNL_DV is "C". An
		/// empty result throws at Rows[0], and the catch turns that, like any error, into "K".
		/// </summary>
		private string P_HOI_PPNL_DV()
		{
			string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;			
			object[] mang ={ma_kh};
			string KP_CD = "K";
			DataTable dt = new DataTable();
			try
			{
				dt = dbsql.Fdt_LKE(mang,"CPN_HOI_PPNL_DV");
				if (dt.Rows[0][0].ToString()=="C")
				{
					KP_CD = "C";
				}
			}
			catch(Exception)
			{
				KP_CD = "K";
			}
			return KP_CD;
		}
        #endregion
        
    }
}
