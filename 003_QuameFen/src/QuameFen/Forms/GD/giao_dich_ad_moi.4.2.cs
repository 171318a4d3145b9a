using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;

namespace QuameFen.Forms.GD
{
	public partial class giao_dich_ad_moi : Cthuvien.fnhap
	{
        /// <summary>
        /// Validates the receiving-staff cell on Enter, with rules that depend on the row's payment
        /// method in "pt_tt". Methods other than "T" and "P" pass straight through.
        /// </summary>
        private void ktra_nv_gn(UltraGrid gr, string b_cot)
        {
            se.se_nsd a = se.Fse_KTRA();
            try
            {
                ten_huyen.Text = "";
                string b_xem = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                // Payment method "T" requires a staff code that exists in se.b_dt_cbo; the staff
                // name is shown in ten_huyen and the cursor moves only on success. An unknown code
                // shows an error but still returns without moving.
                if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "T")
                {
                    if (b_xem == "")
                    {
                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                        return;
                    }
                    if (b_xem != "")
                    {
                        int i_row = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", b_xem);
                        if (i_row < 0)
                        {
                            MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                        }
                        else
                        {
                            ten_huyen.Text = se.b_dt_cbo.Rows[i_row]["ten"].ToString();
                            next_cell(gr_lke, b_so_cot);
                        }
                    }
                    return;
                }
                if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "P")
                {
                    // For the listed unit codes a "P" payment skips the payer check entirely and
                    // moves on. Several codes appear more than once; removing a duplicate changes
                    // nothing, but removing its last occurrence makes that unit go through the
                    // payer check.
                    if (a.ma_dvi=="650" || a.ma_dvi == "680" || a.ma_dvi == "681"||a.ma_dvi == "682" || a.ma_dvi == "683"||
                        a.ma_dvi == "260" || a.ma_dvi == "261" || a.ma_dvi == "262" ||
                        a.ma_dvi == "710" || a.ma_dvi == "720" || a.ma_dvi == "630" ||
                        a.ma_dvi == "631" || a.ma_dvi == "730" || a.ma_dvi == "740" ||
                        a.ma_dvi == "170" || a.ma_dvi == "171" || a.ma_dvi == "172"||
                        a.ma_dvi == "680" || a.ma_dvi == "681" || a.ma_dvi == "682" || a.ma_dvi == "683" || a.ma_dvi == "684"||
                        a.ma_dvi == "685" || a.ma_dvi == "686" || a.ma_dvi == "687" || a.ma_dvi == "688" || a.ma_dvi == "689" || a.ma_dvi == "690" || a.ma_dvi == "691"||
                        a.ma_dvi == "760" || a.ma_dvi == "144" || a.ma_dvi == "141" || a.ma_dvi == "148" || a.ma_dvi == "140" ||
                        a.ma_dvi == "180" || a.ma_dvi == "181" || a.ma_dvi == "182"|| a.ma_dvi == "183"|| a.ma_dvi == "184"||
                        a.ma_dvi == "110" || a.ma_dvi == "120" || a.ma_dvi == "150" || a.ma_dvi == "190" ||
                        a.ma_dvi == "641" || a.ma_dvi == "280" || a.ma_dvi == "300" || a.ma_dvi == "260" ||
                        a.ma_dvi == "310" || a.ma_dvi == "320" || a.ma_dvi == "330" || a.ma_dvi == "350" ||
                        a.ma_dvi == "642" || a.ma_dvi == "380" || a.ma_dvi == "390" || a.ma_dvi == "400" ||
                        a.ma_dvi == "290" || a.ma_dvi == "420" || a.ma_dvi == "430" || a.ma_dvi == "440" ||
                        a.ma_dvi == "460" || a.ma_dvi == "500" ||
                        a.ma_dvi == "220" || a.ma_dvi == "340" || a.ma_dvi == "660" || a.ma_dvi == "550" ||
                        a.ma_dvi == "510" || a.ma_dvi == "580" ||
                        a.ma_dvi == "240" || a.ma_dvi == "610" || a.ma_dvi == "590" ||
                        a.ma_dvi == "570" ||
                        a.ma_dvi == "100" ||
                        a.ma_dvi == "820" || a.ma_dvi == "480" || a.ma_dvi == "150"

                        )
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                    else
                    {
                        // When the ng_phat column is hidden, the payer is not required and the
                        // cursor just advances.
                        if (gr_lke.DisplayLayout.Bands[0].Columns["ng_phat"].Hidden)
                        {
                            next_cell(gr_lke, b_so_cot);
                            return;
                        }
                        if (b_xem == "")
                        {
                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-Đơn vị, Đối tác;K-Khách hàng; ");
                            return;
                        }
                        // b_xem is non-empty here; the first character selects the payer type ("K"
                        // customer, "D" unit or partner) and the rest is the code looked up. A
                        // one-character entry such as "K" leaves an empty code, which then fails
                        // the lookup.
                        string b_dv_ck = b_xem.Substring(0, 1);
                        string b_ma_ck = b_xem.Substring(1);
                        if (b_dv_ck == "K")
                        {
                            int i_row = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_ck);
                            if (i_row < 0)
                            {
                                MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                return;
                            }
                            else
                            {
                                next_cell(gr_lke, b_so_cot);
                            }
                        }
                        else if (b_dv_ck == "D")
                        {
                            // A "D" code is accepted if it exists either as a unit or, failing
                            // that, as a customer code; only when both lookups miss is the entry
                            // rejected.
                            int i_row = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", b_ma_ck);
                            if (i_row < 0)
                            {
                                i_row = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_ck);
                                if (i_row < 0)
                                {
                                    MessageBox.Show("Lỗi:Chưa khai báo đối tượng thu hộ");
                                    return;
                                }
                                else
                                {
                                    next_cell(gr_lke, b_so_cot);
                                }
                            }
                            else
                            {
                                next_cell(gr_lke, b_so_cot);
                            }

                        }
                        else
                        {
                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng");
                            return;
                        }
                    }
                }
                else
                {
                    next_cell(gr_lke, b_so_cot);
                }
            }
            catch
            {
                MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                return;
            }

           
        }

        private void ktra_nv_phat(UltraGrid gr, string b_cot)
        {
            se.se_nsd a = se.Fse_KTRA();
            try
            {
                string b_xem = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                // Only the exact values "LP" and "EMS" are accepted; the comparison is
                // case-sensitive and runs after trimming.
                if (b_xem != "LP" & b_xem != "EMS")
                {
                    MessageBox.Show("Lỗi:Chọn tuyến phát EMS hoặc LP");
                    return;
                }
                next_cell(gr_lke, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi:Tuyến phát");
                return;
            }

         }

        /// <summary>
        /// Loads the document list for the date in ngay_nh. Text containing "/" is converted by
        /// chuyen.CNG_SO from its first 10 characters; otherwise it is read as ddMMyyyy and
        /// reordered, so "05032024" becomes 20240305. Text shorter than 8 characters throws here.
        /// </summary>
        private void P_LKE()
		{
			int i_ngay=0;
			if(ngay_nh.Text.Contains("/")==true)
			{
				i_ngay=chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0,10));
			}
			else
			{
				i_ngay=int.Parse(ngay_nh.Text.Substring(4,4)+ngay_nh.Text.Substring(2,2)+ngay_nh.Text.Substring(0,2));
			}
			object[] pas={i_ngay.ToString()};
			DataSet ds=dbsql.Fds_LKE(pas,"CPN_CTU_LKE");
			DataTable dt=ds.Tables[0];
			gr_ctu.DataSource=dt;
			// Rows whose ma_tke is not "0" are highlighted in cyan.
			for(int vong=0;vong<gr_ctu.Rows.Count;vong++)
			{
				if(gr_ctu.Rows[vong].Cells["ma_tke"].Value.ToString()!="0")
				{
					this.gr_ctu.DisplayLayout.Rows[vong].CellAppearance.BackColor = Color.Cyan;                    
				}
			}
		}

		private void button5_Click(object sender, EventArgs e)
		{
			ctu_moi();
			ten_ctu.ReadOnly= false;
			ten_ctu.Text = "";
            ten_ctu.Focus();
			this.ma_bcuoc.SelectedIndex = 0;
			se.b_dt_dv = dbsql.Fdt_LKE(new object[] {1},"BP_MA_TSC_XEM_CTIET");
		}

		private void gr_lke_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Tab is left to the grid's own handling.
			if (e.KeyCode == Keys.Tab)
				return;
			try
			{
				se.se_nsd a = se.Fse_KTRA();
				string b_xem = "";
				// With no active cell the key stays empty, so none of the column-specific branches
				// run.
				try 
				{
					b_xem = this.gr_lke.ActiveCell.Column.Key;
				}
				catch{}

				if (e.KeyCode == Keys.F1 && b_xem == "vung_sau")
				{
					string b_xem_mk = this.gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
					string b_sh=this.gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
					this.b_act_so_hieu = b_sh;
					string b_lbp=this.ma_bcuoc.SelectedValue.ToString();
					string b_ngay_bk=chuyen.CNG_SO(this.ngay_nh.Text).ToString();
					string b_kluong=this.gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
					string b_cuoc=this.gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
					string b_dvi=a.ma_dvi;
					string b_tinh=this.gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
					string b_huyen=this.gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
					string ma_tinh_gui = this.tinh_gui.Text;
					// Ff_MO returns an already-open instance if there is one; in that case the
					// constructor arguments built above are not passed to it.
					transporter.Forms.GD.frm_dvgt frm = (transporter.Forms.GD.frm_dvgt)Cthuvien.form2.Ff_MO("frm_dvgt");
					if (frm == null)
						frm = new transporter.Forms.GD.frm_dvgt(b_sh,b_xem_mk, b_lbp, b_kluong, b_dvi, b_tinh, b_huyen, b_cuoc ,  b_ma_vung,b_ngay_bk , b_ma_dv, ma_tinh_gui);
					frm.Owner = this;
					frm.Show();
					frm.Activate();
				}
				// This block and the next are identical, so F1 on ma_kh runs the open-or-reuse
				// step twice; the F1 switch further down also handles ma_kh and tinh again.
				if (e.KeyCode == Keys.F1 && b_xem == "ma_kh" )
				{
					Forms.GD.BP_MA_CN_KH frm = (Forms.GD.BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
					if (frm == null)
						frm = new Forms.GD.BP_MA_CN_KH();
					frm.Owner = this;
					frm.Show();
					frm.Activate();
				}
				if (e.KeyCode == Keys.F1 && b_xem == "ma_kh")
				{
					Forms.GD.BP_MA_CN_KH frm = (Forms.GD.BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
					if (frm == null)
						frm = new Forms.GD.BP_MA_CN_KH();
					frm.Owner = this;
					frm.Show();
					frm.Activate();
				}
				if (e.KeyCode == Keys.F1 && b_xem == "tinh")
				{
					Forms.GD.BP_ma_tinh frm = (Forms.GD.BP_ma_tinh)Cthuvien.form2.Ff_MO("BP_ma_tinh");
					if (frm == null)
						frm = new Forms.GD.BP_ma_tinh();
					frm.Owner = this;
					frm.Show();
					frm.Activate();
				}
				if (e.KeyCode == Keys.F1 && b_xem == "kluong")
				{
					string b_id = this.gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
					frm_sk frm = (frm_sk)Cthuvien.form2.Ff_MO("frm_sk");
					if (frm == null)
						frm = new frm_sk(b_id);
					frm.Owner = this;
					frm.Show();
					frm.Activate();
				}
				if (e.KeyCode == Keys.Return)
				{
					this.b_enter = true;
					switch(b_xem)
					{
						case "bill_dtac":
							ktra_bill_dtac(gr_lke, "loai_bp");
							break;
						case "so_hieu":
							ktra_bp(gr_lke, "so_hieu");
							break;
						case "loai_bp":
							ktra_loai_bp(gr_lke, "loai_bp");
							break;
						case "ma_kh":
							ktra_kh(gr_lke, "ma_kh");
							break;
						case "phong":
							next_cell(gr_lke, b_so_cot);
							break;
						case "tinh":
							ktra_tinh(gr_lke, "tinh");
							break;
						case "huyen":
							next_cell(gr_lke, b_so_cot);
							break;
						case "kluong":
							ktra_kluong(gr_lke, "kluong");
							break;
						case "vung_sau":
							ktra_dv(gr_lke, "vung_sau");
							break;
						case "cuoc_chinh":
							tong_cuoc1();
							next_cell(gr_lke, b_so_cot);
							break;
						case "dthu":
							ktra_dthu(gr_lke, "dthu");
							break;
						case "pt_tt":
							ktra_ttoan(gr_lke, "pt_tt");
							break;
						case "ng_nhan":
							ktra_nv_gn(gr_lke, "ng_nhan");
							break;
						case "ng_phat":
							this.xuong_dong(gr_lke);
							break;
						case "cod":
							ktra_cod(gr_lke, "cod");
							break;
						default:
							next_cell(gr_lke, b_so_cot);
							break;
					}
				}
				if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
				{
					int b_i = this.gr_lke.ActiveRow.Index;
					int b_j = this.gr_lke.Rows.Count-1;
					if (e.KeyCode == Keys.Down)
					{
					  if (b_i<b_j)
						b_i++;
					}
					else
					{
						if (b_i>0)
						b_i--;
					}
					// Up and Down do not move while the cursor is in pt_tt or ng_nhan, so those
					// cells are only left through their Enter validation.
					if(b_xem!="pt_tt"& b_xem!="ng_nhan")
					{
						this.gr_lke.Rows[b_i].Cells[b_xem].Activate();
						this.gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);       
					}
				}
				if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
				{
					if (e.KeyCode == Keys.Right)
					{
						next_cell(gr_lke, b_so_cot);
					}
					else
					{
						prev_cell(gr_lke, b_so_cot);
					}
				}
				if (e.KeyCode == Keys.F1)
				{
					switch(b_xem)
					{
						case "ma_kh":
							BP_MA_CN_KH b_frm=(BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
							if (b_frm == null)
								b_frm = new BP_MA_CN_KH();
							b_frm.Show();
							b_frm.Activate();
							break;
						case "tinh":
							BP_ma_tinh b_frm1=(BP_ma_tinh)Cthuvien.form2.Ff_MO("BP_ma_tinh");
							if (b_frm1 == null)
								b_frm1 = new BP_ma_tinh();
							b_frm1.Show();
							b_frm1.Activate();
							break;
					}
				}
			}
			catch (Exception error)
			{
				System.Windows.Forms.MessageBox.Show(error.Message);
			}
		}

		private void gr_lke_AfterCellActivate(object sender, EventArgs e)
		{
            se.se_nsd a = se.Fse_KTRA();
            string b_key = this.gr_lke.ActiveCell.Column.Key;
			string b_ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            // For unit "210" an empty customer code is filled from b_ma_kh_spx, and the local copy
            // is updated so the lookups below use it.
            if (a.ma_dvi == "210" & b_ma_kh == "")
            {
                this.gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
                b_ma_kh = b_ma_kh_spx;
            }
            if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != "")
            {
                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }
			// The per-column setup runs only after at least one Enter has been pressed in the
			// grid, because b_enter is set in the KeyDown handler.
			if (b_enter)
			{
				try 
				{
					switch (b_key)
					{
						case "tinh":
							// The destination dropdown dr_den is attached for non-VND currency.
							// When tn_qt is visible, its "QT" value decides instead and overrides
							// the currency choice.
							if (ma_nt.Text != "VND")
							{
								this.gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList  = dr_den;
							}
							else
							{
								this.gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList  = null;
							}
							if (tn_qt.Visible == true)
							{
								if (tn_qt.Text == "QT")
								{
									this.gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList  = dr_den;
								}
								else
								{
									this.gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList  = null;
								}
							}
							break;
						case "kluong":
							if (ma_nt.Text == "USD")
							{
								// For USD, monetary columns get an extra fractional part in their
								// format: two places for unit "231" and four places otherwise.
								string strformat="###.###.###";
								if (a.ma_dvi == "231") 
									strformat += ".##";
								else					 
									strformat += ".####";
								this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = strformat;
								this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = strformat;
								this.gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = strformat;
								this.gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = strformat;
								this.gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = strformat;
								this.gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = strformat;
							}
							try
							{
								this.gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";
								this.gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].MaskInput = "nnn,nnn,nnn";
								// The number of decimal places for weight comes from the product
								// type's "so_tp" value. If the type is not found, i_row is -1, the
								// Rows access throws, the empty catch swallows it and the masks
								// are left unchanged. Each call appends to the current mask.
								int i_row=bang.Fi_TIM_ROW(b_dt_sp,"ma",(this.gr_lke.ActiveRow.Cells["loai_bp"].Value).ToString());
								int so_tp = int.Parse(b_dt_sp.Rows[i_row]["so_tp"].ToString());
                                string dinhdang = "";
								if(i_row>=0)
								{
									if (so_tp == 1)dinhdang = ".n";
									if (so_tp == 2)dinhdang = ".nn";
									if (so_tp == 3)dinhdang = ".nnn";
									if (so_tp == 4)dinhdang = ".nnnn";
									if (so_tp == 5)dinhdang = ".nnnnn";
									if (so_tp == 6)dinhdang = ".nnnnnn";
								}
								bang.Fi_TIM_ROW(b_dt_sp,"ma",(this.gr_lke.ActiveRow.Cells["loai_bp"].Value).ToString());
								this.gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput += dinhdang;
								this.gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].MaskInput += dinhdang;
							}
							catch{}
							break;
						case "dchi":
							ten_huyen.Text+="       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
							try
							{
							    // Unit "631" gets no address or recipient suggestions, so the
							    // previously bound lists stay in place.
							    if (a.ma_dvi == "631")
							    {
							        
							    }
							    else
							    {
							        b_dt_dchi=null;
							        b_dt_ten_nhan=null;
							        b_dt_dchi=dbsql.Fdt_LKE(b_ma_kh, "CPN_DCHI_KH_LKE");
							        dr_dchi_ct.DataSource =  b_dt_dchi;
							    }
							}
							catch (Exception error)
							{
								System.Windows.Forms.MessageBox.Show(error.Message);
							}
							break;
						case "ten_kh":
							try
							{
							    if (a.ma_dvi == "631")
							    {
							        
							    }
							    else
							    {
							        b_dt_ten_nhan = null;
							        b_dt_ten_nhan=dbsql.Fdt_LKE(b_ma_kh, "CPN_TEN_NHAN_LKE");
							        dr_ten_nhan.DataSource =  b_dt_ten_nhan;
							    }
							}
							catch (Exception error)
							{
								System.Windows.Forms.MessageBox.Show(error.Message);
							}
							break;
						case "vung_sau":
							ktra_bs(gr_lke,"vung_sau");
							break;
						case "cuoc_chinh":
							// The main charge is computed only when it is empty or zero, so a
							// value typed by hand is never overwritten.
							if (this.gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "" || this.gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "0")
							{
								cuoc_chinh1();
							}
							break;
						case "cuoc_bs":
							break;
						case "tong_cuoc":
							tong_cuoc1();
							break;
						case "ghi_chu":
							if (!dthu.Checked)
							{
								tong_cuoc1();
							}
							break;
						case "loai_bp":
							ktra_lbp(gr_lke, "loai_bp");
							break;
						case "so_hieu":
							b_so_hieu_cu = this.gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
							break;
					}
				} 
				catch(Exception)
				{
				}
			}
		}
        private void P_HOI_PPNL()
        {
            
            string ttinh = this.gr_lke.ActiveRow.Cells["tinh"].Text;
            string b_ma_kh = this.gr_lke.ActiveRow.Cells["ma_kh"].Text;
            string b_huyen = this.gr_lke.ActiveRow.Cells["huyen"].Text;
            string b_ma_ctu = this.gr_lke.ActiveRow.Cells["loai_bp"].Text;
            string b_ma_dvi = this.tu_dvi.Text;
            object[] b = new object[] { b_ma_kh,b_ma_ctu,ttinh,b_huyen,b_ma_dvi };
            DataTable b_dt = new DataTable();
            try
            {
                b_dt = dbsql.Fdt_LKE(b, "CPN_HOI_PPNL");
            }
            catch(Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message);
            }
        }
        /// <summary>
        /// Returns "C" when the first cell of the customer's CPN_HOI_PPNL_DV result is "C", and "K"
        /// otherwise. An empty result or any error also gives "K".
        /// </summary>
        private string P_HOI_PPNL_DV()
        {

            string b_ma_kh = this.gr_lke.ActiveRow.Cells["ma_kh"].Text;
            object[] b = new object[] { b_ma_kh };
            string b_dv_ptrieu ="K";
            DataTable b_dt = new DataTable();
            try
            {
                b_dt = dbsql.Fdt_LKE(b, "CPN_HOI_PPNL_DV");
                if (b_dt.Rows[0][0].ToString() == "C")
                {
                    b_dv_ptrieu = "C";
                }
            }
            catch (Exception)
            {
                b_dv_ptrieu="K";
            }
            return b_dv_ptrieu;
        }

        /// <summary>
        /// Returns "C" only when the first cell of the CPN_HOI_GOM_VAT result is "C". An empty
        /// result gives "K", and errors are shown to the user before "K" is returned.
        /// </summary>
        private string P_HOI_GOM_VAT()
        {
            string b_vat = "K";
            string b_ma_kh = this.gr_lke.ActiveRow.Cells["ma_kh"].Text;
            object[] b = new object[] { b_ma_kh };
            DataTable b_dt = new DataTable();
            try
            {
                b_dt = dbsql.Fdt_LKE(b, "CPN_HOI_GOM_VAT");
                if(b_dt.Rows.Count>0)
                if (b_dt.Rows[0][0].ToString() == "C")
                {
                    b_vat = "C";
                }
            }
            catch (Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message);
            }
            return b_vat;
        }

        
    }
}
