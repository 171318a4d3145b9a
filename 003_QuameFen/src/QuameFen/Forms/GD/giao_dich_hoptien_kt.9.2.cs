/*
 * Partial entry form that prepares a grid of items for a new voucher and controls which of its
 * columns can be edited. It also totals the grid and rewrites row cells when the lookup boxes
 * ret_ma_kh and ret_tinh change. Column editability is driven by checkboxes whose Name equals a
 * grid column key, through chon_cot. State shared across methods lives in the se tables b_dt_sk,
 * dv_gt and ket_qua, and in fields such as b_so_cot and b_act_so_hieu. The import button calls
 * ctu_moi before nhap_file, so an import always starts from a reset form.
 */
#pragma warning disable 108
using System;
using System.Windows.Forms;
using Cthuvien;
using PhongBan;
using System.Data;
using System.Linq;
using System.Data.OracleClient;
using System.ComponentModel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinEditors;
namespace QuameFen.Forms.GD
{
	public partial class giao_dich_hoptien_kt : Cthuvien.fnhap
	{
		/// <summary>
		/// Resets the form for a new voucher: new-row counter back to 10001, se.b_dt_sk cleared,
		/// both voucher ids set to "0". It then reapplies column editability and enables the
		/// inputs. The unit-specific AN_HIEN calls come after the chon_cot calls, so their settings
		/// win.
		/// </summary>
		void ctu_moi()
		{
			gio_nh.Text=DateTime.Now.ToString("HH:mm");
			gr_lke.Enabled=true;
			b_id_dong_moi=10001;	
			se.b_dt_sk=null;
			gr_nhap(gr_lke,"so_hieu");
			b_so_id_ctu="0"; b_so_id_sdbs="0";
			chk_ngay.Visible=false;
			
			chon_cot(dchi,gr_lke); chon_cot(ma_can,gr_lke); chon_cot(cuoc_chinh,gr_lke);chon_cot(cuoc_bs,gr_lke);chon_cot(cod,gr_lke);

			se.se_nsd b_nsd=se.Fse_KTRA();
			if(b_nsd.ma_dvi=="380") { chon_cot(phong,gr_lke); }			
			bill_dtac.Enabled=true; loai_bp.Enabled=true; ma_kh.Enabled=true;ten_kh.Enabled=true;
			phong.Enabled=true;tinh.Enabled=true;dchi.Enabled=true;kluong.Enabled=true;vung_sau.Enabled=true;cuoc_chinh.Enabled=true;cuoc_bs.Enabled=true;
			dthu.Enabled=true;dthu.Checked=false;cod.Enabled=true;ma_can.Enabled=true;
			if(b_nsd.ma_dvi=="520") { AN_HIEN_520(); }
			if(b_nsd.ma_dvi=="740" || b_nsd.ma_dvi=="741") { AN_HIEN_740(); }
			// When b_nhap_kh is "C", the voucher name is read-only and the ma_kh column is locked.
			// Otherwise a blank name is filled from the current time.
			if(b_nhap_kh=="C") 
			{
				ten_ctu.ReadOnly=true;
				gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation=Activation.NoEdit;
				ma_kh.Visible=false;ma_kh.Checked=false; gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation=Activation.NoEdit;
			}
			else
			{
				if(ten_ctu.Text.Trim()=="") ten_ctu.Text=DateTime.Now.ToString("MM/dd/HHMMss");				
			}			
			ngay_nh.Enabled=true;
			ma_bcuoc.Enabled=true;
			tui_so.Enabled=true;
			ma_nt.Enabled=true;
			// The exchange-rate box is shown, and filled from b_tg, only for currencies other than
			// VND.
			if(ma_nt.Text=="VND") 
			{ 
				lbl_tg.Visible=false; ty_gia.Visible=false; 
			}
			else
			{
				lbl_tg.Visible=true; ty_gia.Visible=true; ty_gia.Text=b_tg.ToString();
			}
			// Any exception here, such as a table not yet created, is ignored so the reset can
			// continue.
			try { se.ket_qua.Rows.Clear(); } catch { }
			try { se.dv_gt.Rows.Clear(); } catch { }
			
			if(tinh_gui.Text.Trim()=="") { tinh_gui.Text=b_nsd.kvuc; }
		}
		
		private void giao_dich_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Ctrl+0 to Ctrl+8 each flip one column checkbox. These are the same boxes whose
			// _CheckedChanged methods below pass them to chon_cot.
			if(e.Modifiers == Keys.Control)
			{
				switch(e.KeyCode)
				{
					case Keys.D0:
						if(loai_bp.Checked) loai_bp.Checked=false;
						else loai_bp.Checked=true;
						break;
					case Keys.D1:
						if(ma_kh.Checked) ma_kh.Checked=false;
						else ma_kh.Checked=true;
						break;
					case Keys.D2:
						if(ten_kh.Checked)ten_kh.Checked=false;
						else ten_kh.Checked=true;
						break;
					case Keys.D3:
						if(dchi.Checked)dchi.Checked=false;
						else dchi.Checked=true;
						break;
					case Keys.D4:
						if(tinh.Checked)tinh.Checked=false;
						else tinh.Checked=true;
						break;
					case Keys.D5:
						if(vung_sau.Checked)vung_sau.Checked=false;
						else vung_sau.Checked=true;
						break;
					case Keys.D6:
						if(kluong.Checked)kluong.Checked=false;
						else kluong.Checked=true;
						break;
					case Keys.D7:
						if(cuoc_chinh.Checked)cuoc_chinh.Checked=false;
						else cuoc_chinh.Checked=true;
						break;
					case Keys.D8:
						if(cuoc_bs.Checked)cuoc_bs.Checked=false;
						else cuoc_bs.Checked=true;
						break;				
				}
			}
			// Any key other than Return resets b_so_hieu_enter to "0".
			if(e.KeyCode!=Keys.Return) b_so_hieu_enter="0";
		}
		/// <summary>
		/// The checkbox Name must match a column key in band 0, otherwise the column lookup fails.
		/// Checking dchi also unlocks ten_kh, but unchecking dchi leaves ten_kh as it was.
		/// </summary>
		void chon_cot( Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_col,Infragistics.Win.UltraWinGrid.UltraGrid gr)
		{
			if(chk_col.Checked==false)
			{
				gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation=Activation.Disabled;
			}
			else 
			{
				gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation=Activation.AllowEdit;
				if(chk_col.Name=="dchi") { gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation=Activation.AllowEdit; }
			} 
		}

		private void ma_kh_CheckedChanged(object sender, System.EventArgs e)
		{
			chon_cot(ma_kh,gr_lke);
		}		
		
		/// <summary>
		/// Moves to the next editable cell to the right, up to column b_so_cot. For example, with
		/// the active column at 2, b_so_cot 6 and column 4 AllowEdit, column 4 is activated. If no
		/// editable column is found, or the cursor is already at or past b_so_cot, xuong_dong is
		/// called on gr_lke.
		/// </summary>
		private void chon_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr)
		{
			int bc_cot=gr.ActiveCell.Column.Index;
			int bc_kt=0;
			if(bc_cot<b_so_cot)
			{
				for(int bc=bc_cot+1;bc<b_so_cot;bc++)
				{
					if(gr.DisplayLayout.Bands[0].Columns[bc].CellActivation==Activation.AllowEdit)
					{
						bc_kt=1;
						gr.ActiveRow.Cells[bc].Activate();
						// Setting bc to b_so_cot ends the loop after the first match.
						bc=b_so_cot;
					}
				}
				if(bc_kt==0) xuong_dong(gr_lke);
			}
			else xuong_dong(gr_lke);
		}
		private void ten_kh_CheckedChanged(object sender, System.EventArgs e)
		{
			chon_cot(ten_kh,gr_lke);
		}
		private void dchi_CheckedChanged(object sender, System.EventArgs e)
		{
			chon_cot(dchi,gr_lke);
		}
		private void tinh_CheckedChanged(object sender, System.EventArgs e)
		{
			chon_cot(tinh,gr_lke);
		}
		private void vung_sau_CheckedChanged(object sender, System.EventArgs e)
		{
			chon_cot(vung_sau,gr_lke);
		}
		private void kluong_CheckedChanged(object sender, System.EventArgs e)
		{
			chon_cot(kluong,gr_lke);
		}
		private void cuoc_chinh_CheckedChanged(object sender, System.EventArgs e)
		{
			chon_cot(cuoc_chinh,gr_lke);
		}
		private void cuoc_bs_CheckedChanged(object sender, System.EventArgs e)
		{
			chon_cot(cuoc_bs,gr_lke);
		}
		private void loai_bp_CheckedChanged(object sender, System.EventArgs e)
		{
			chon_cot(loai_bp,gr_lke);
		}
		private void ma_bcuoc_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{			
		}

		private void ten_ctu_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			
		}
		/// <summary>
		/// Sums each numeric column over all rows through chuyen_int. For example, kluong values 2
		/// and 3 give kl_tong "5". A cell whose Value is null throws at ToString.
		/// </summary>
		void chung_tu_tong(Infragistics.Win.UltraWinGrid.UltraGrid gr)
		{
			int bc=gr.Rows.Count;
			int tongc=0,tong_kl=0,cc=0,cb=0,tong_phi=0,tong_vat=0,til=0;
			for (int bc_dem=0;bc_dem<bc;bc_dem++)
			{
				tong_kl+=chuyen_int(gr.Rows[bc_dem].Cells["kluong"].Value.ToString());
				cc+=chuyen_int(gr.Rows[bc_dem].Cells["cuoc_chinh"].Value.ToString());
				cb+=chuyen_int(gr.Rows[bc_dem].Cells["cuoc_bs"].Value.ToString());
				tongc+=chuyen_int(gr.Rows[bc_dem].Cells["tong_cuoc"].Value.ToString());
				tong_phi+=chuyen_int(gr.Rows[bc_dem].Cells["p_phi"].Value.ToString());
				tong_vat+=chuyen_int(gr.Rows[bc_dem].Cells["vat"].Value.ToString());
				til+=chuyen_int(gr.Rows[bc_dem].Cells["dthu"].Value.ToString());
			}
			kl_tong.Text=tong_kl.ToString();
			cc_tong.Text=cc.ToString();
			bs_tong.Text=cb.ToString();
			cuoc_tong.Text=tongc.ToString();
			tong_dthu.Text="Tổng Doanh Thu:"+chuyen.CH_CSO(til.ToString(),1);
		}
		/// <summary>
		/// Removes every digit 0 to 9 and keeps the rest, so "AB12C" becomes "ABC".
		/// </summary>
		private string loc_so(string b_so)
		{
			for (int bc=0;bc<10;bc++)
			{
				b_so=b_so.Replace(bc.ToString()  ,"");
			}
			return b_so;
		}

		private void ret_ma_kh_TextChanged(object sender, System.EventArgs e)
		{
			string col_name=gr_lke.ActiveCell.Column.Key;	
			se.se_nsd b_nsd=se.Fse_KTRA();
			if(col_name=="ma_kh")   gr_lke.ActiveCell.Value=ret_ma_kh.Text; 
			else if(col_name=="kluong")
			{
				// A blank or zero weight is rebuilt from se.b_dt_sk as the sum of kluong*so_luong
				// over rows with the same so_id. For example, 2*3 plus 1*5 gives 11. A parse error
				// or missing table stops the sum but keeps the partial total.
				if(gr_lke.ActiveCell.Text.Trim()=="0" || gr_lke.ActiveCell.Text.Trim()=="")
				{
					string so_id=gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
					int tim_tien=0;
					try
					{
						for (int bf=0;bf<se.b_dt_sk.Rows.Count;bf++)
						{
							if(se.b_dt_sk.Rows[bf]["so_id"].ToString()==so_id)
							{
								tim_tien=tim_tien+int.Parse(se.b_dt_sk.Rows[bf]["kluong"].ToString())*int.Parse(se.b_dt_sk.Rows[bf]["so_luong"].ToString());
							}
						}
					}
					catch {}
					gr_lke.ActiveCell.Value=tim_tien.ToString();
				}
			}
			else if(col_name=="vung_sau")
			{
				string bc_key;
				try
				{
					// First pass: each listed row keeps only the vung_sau codes found in b_ma_dv,
					// which must be wrapped in commas. For example, "A,X" with b_ma_dv ",A,B,"
					// becomes ",A".
					for(int bc_dem=0;bc_dem<se.dv_gt.Rows.Count;bc_dem++)
					{
						bc_key=se.dv_gt.Rows[bc_dem]["so_hieu"].ToString();
						int tim_key=grid2.Fi_TIM_ROW(gr_lke,"so_hieu",bc_key);
						string []ret_vung_sau=System.Text.RegularExpressions.Regex.Split(gr_lke.Rows[tim_key].Cells["vung_sau"].Text.ToUpper().Trim(),",");
						string co_vung="";
						for(int bc_d=0;bc_d<ret_vung_sau.Length;bc_d++)
						{
							if(b_ma_dv.Contains(","+ret_vung_sau[bc_d]+",")) co_vung=co_vung+","+ret_vung_sau[bc_d];
						}
						gr_lke.Rows[tim_key].Cells["vung_sau"].Value=co_vung;
					}
					// Second pass: appends each se.dv_gt code to its row, and for unit 520 also
					// appends the code's name from se.b_dt_dv_gt to ghi_chu. Any failure in either
					// pass skips everything after it.
					for(int bc_dem=0;bc_dem<se.dv_gt.Rows.Count;bc_dem++)
					{
						bc_key=se.dv_gt.Rows[bc_dem]["so_hieu"].ToString();
						int tim_key=grid2.Fi_TIM_ROW(gr_lke,"so_hieu",bc_key);
						string gd=se.dv_gt.Rows[bc_dem]["ma"].ToString();
						UltraGridCell cell=gr_lke.Rows[tim_key].Cells["vung_sau"];
						cell.Value=cell.Value?.ToString() + "," + gd;
						if(b_nsd.ma_dvi=="520")
						{
							string bc_noi_dung=gr_lke.Rows[tim_key].Cells["ghi_chu"].Value.ToString();
							string dv_ma=se.dv_gt.Rows[bc_dem]["ma"].ToString();
							DataTable b_cach=se.b_dt_dv_gt.Copy();
							int cach_ma=bang.Fi_TIM_ROW(b_cach,"ma",dv_ma);
							if(cach_ma>=0)
							{
								bc_noi_dung=bc_noi_dung+","+b_cach.Rows[cach_ma]["ten"].ToString();
							}
							gr_lke.Rows[tim_key].Cells["ghi_chu"].Value=bc_noi_dung;
						}
					}
				}
				catch{}
				try
				{
					bang.P_DON(ref se.ket_qua,"tien_hd");
					for(int bc_bill=0;bc_bill<se.ket_qua.Rows.Count;bc_bill++)
					{
						int key_b;
						// With chk_bill_td checked, result row i is assumed to be grid row i
						// instead of being found by so_hieu.
						if(chk_bill_td.Checked==false)
						{
							bc_key=se.ket_qua.Rows[bc_bill]["so_hieu"].ToString();
							key_b=grid2.Fi_TIM_ROW(gr_lke,"so_hieu",bc_key);
						}
						else key_b=bc_bill;
						// Any existing ",COD" is removed, then ",COD" is appended once and ",," is
						// collapsed. For example, ",A,COD" becomes ",A," and then ",A,COD".
						string ma_ret=gr_lke.Rows[key_b].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ","").Replace(",COD",",");
						ma_ret=ma_ret+",COD";
						gr_lke.Rows[key_b].Cells["vung_sau"].Value=ma_ret.Replace(",,",",");
						string gd=gr_lke.Rows[key_b].Cells["ghi_chu"].Value.ToString();
						// Keeps the note text after its first "K". With no "K", IndexOf gives
						// -1+1=0 and the whole note is kept.
						int key_of=gd.IndexOf("K")+1;
						gd=gd.Substring(key_of);
						// The amount prefix depends on the unit: 740/741/730 write the full
						// amount, 150/550 leave the note unchanged, and 210 adds a space. The rest
						// write thousands with "K" using integer division, so 125500 becomes "Thu
						// 125K".
						if(b_nsd.ma_dvi=="740" || b_nsd.ma_dvi=="741" || b_nsd.ma_dvi=="730")
						{
							gr_lke.Rows[key_b].Cells["ghi_chu"].Value="Thu "+int.Parse(se.ket_qua.Rows[bc_bill]["tien_hd"].ToString()).ToString()+gd;
						}
						else if(b_nsd.ma_dvi=="150" || b_nsd.ma_dvi=="550")
						{
						}
						else if(b_nsd.ma_dvi=="210")
						{
							gr_lke.Rows[key_b].Cells["ghi_chu"].Value="Thu "+int.Parse(se.ket_qua.Rows[bc_bill]["tien_hd"].ToString()).ToString()+" "+gd;
						}
						else 
						{
							gr_lke.Rows[key_b].Cells["ghi_chu"].Value="Thu "+(int.Parse(se.ket_qua.Rows[bc_bill]["tien_hd"].ToString())/1000).ToString()+"K"+gd;
						}
					}
				}
				catch {}
				try
				{
					// Returns focus to the vung_sau cell of the row identified by b_act_so_hieu.
					int tim_dong=grid2.Fi_TIM_ROW(gr_lke,"so_hieu",b_act_so_hieu);
					gr_lke.Rows[tim_dong].Cells["vung_sau"].Activate();
				}
				catch {}
			}
		}

		private void ret_tinh_TextChanged(object sender, System.EventArgs e)
		{
			// Writes into whichever cell is active, with no check of its column.
			gr_lke.ActiveCell.Value=ret_tinh.Text;
		}

		private void btn_nhap_file_Click(object sender, System.EventArgs e)
		{
			ctu_moi();
			nhap_file();	
			// b_file_bstt is reset only after the import has run.
			b_file_bstt=0;
		}
	}
}
