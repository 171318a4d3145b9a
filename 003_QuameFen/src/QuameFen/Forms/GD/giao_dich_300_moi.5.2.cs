/*
 * Handles row entry on the gr_lke grid and loads the day's document list into gr_ctu.
 * gr_lke_KeyDown sets b_enter on Enter and sends the active column to a check method; a check that
 * passes calls next_cell, so a failed check leaves the cursor on the bad cell.
 * gr_lke_AfterCellActivate then prepares the newly active cell only while b_enter is set, by
 * picking dropdown sources, input masks and number formats. ktra_dthu splits an entered revenue
 * into VAT, pre-VAT total, main charge and surcharge. Lookups read shared tables on se, and a
 * service-list text is cached in b_dv and b_ma_dv.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using transporter.Forms.GD;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300_moi:fnhap
    {
        #region Kiem tra
        /// <summary>
        /// Fills the ten_huyen label with the service list from se.b_dt_dv. It builds the list only
        /// the first time, while b_dv is empty, and after that shows the cached text. For rows (A,
        /// X) and (B, Y) the label reads "A-X; B-Y; " and ",A,B," is appended to b_ma_dv, so each
        /// code sits between commas. The gr and b_cot arguments are not read.
        /// </summary>
        void ktra_bs(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_dv == "")
                {
                    // Works on a copy of the shared service table, so the loop reads a table that
                    // does not change while it runs.
                    DataTable dt_ma_dv = se.b_dt_dv.Copy();
                    ten_huyen.Text = "";
                    for (int r = 0; r < dt_ma_dv.Rows.Count; r++)
                    {
                        ten_huyen.Text += dt_ma_dv.Rows[r]["ma"].ToString() + "-" + dt_ma_dv.Rows[r]["ten"].ToString() + "; ";
                        b_ma_dv += "," + dt_ma_dv.Rows[r]["ma"].ToString();

                    }
                    // Caches the text so later calls skip the rebuild. button5_Click reloads
                    // se.b_dt_dv, but this cache is not cleared here.
                    b_dv = ten_huyen.Text;
                    // The closing comma means every code in b_ma_dv has a comma on both sides.
                    b_ma_dv += ",";
                    
                }
                else
                {
                    ten_huyen.Text = b_dv;
                }

            }
            catch
            {
                MessageBox.Show("Lỗi: Mã dịch vụ");

            }
        }
        /// <summary>
        /// Splits the revenue in the active row's dthu cell into VAT, pre-VAT total, main charge
        /// and surcharge, and writes them back to the row. It also sets the fields b_vat and
        /// b_vat_dv, which other methods may read.
        /// </summary>
        void ktra_dthu(UltraGrid gr, string b_cot)
        {
            se.se_nsd dt = se.Fse_KTRA();

            double b_cuoc = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim());
            double b_cuoc_bs = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim());
            double b_p_phi = chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.Trim());
            double b_p_phi_cod = 0.0;
            double b_tong_cuoc = chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
            double b_vat_bp = chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
            string b_ttran = gr.ActiveRow.Cells["huyen"].Text.Trim();

            double b_dthu = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
            double b_phi_vat = 0.0;
            double b_vat_c = 0.0;
            // Picks the VAT percent from the numeric form of the entry date. A value below
            // 20230700 gives 10, and anything else gives 8.
            if (chuyen.CNG_SO(ngay_nh.Text)<20230700)
            {
                b_vat = 10.0;  b_vat_dv = 10.0;
            }
            else
            {
                
                b_vat = 8.0; b_vat_dv = 8.0;
            }
            // Turns the percent into a fraction, for example 8 becomes 0.08.
            b_vat_c = b_vat / 100.0;
            try
            {
                // The split is recomputed only when dthu differs from tong_cuoc + vat by more than
                // 1. A smaller gap is treated as rounding, and the existing split is kept.
                if (Math.Abs(b_dthu - (b_tong_cuoc + b_vat_bp)) > 1)
                {

                    if (b_vat > 0)
                    {
                        // With chk_vat ticked, the revenue is treated as VAT-inclusive. With c =
                        // 0.08 and dthu = 108000, tong_cuoc = 108000/10.8*10 = 100000 and vat =
                        // 108000/10.8*0.8 = 8000. VND amounts round to whole units and other
                        // currencies to 4 decimals, with halves rounded away from zero.
                        if (chk_vat.Checked)
                        {
                            if (ma_nt.Text == "VND")
                            {
                                b_vat_bp = Math.Round(b_dthu / (10.0 + b_vat_c * 10.0) * b_vat_c * 10.0, 0, MidpointRounding.AwayFromZero);
                                b_tong_cuoc = Math.Round(b_dthu / (10.0 + b_vat_c * 10.0) * 10.0, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {

                                b_vat_bp = Math.Round(b_dthu / (10.0 + b_vat_c * 10.0) * b_vat_c * 10.0, 4, MidpointRounding.AwayFromZero);
                                b_tong_cuoc = Math.Round(b_dthu / (10.0 + b_vat_c * 10.0) * 10.0, 4, MidpointRounding.AwayFromZero);

                            }
                        }
                        else
                        {
                            // With chk_vat unticked, no VAT is separated, so the whole revenue
                            // becomes the pre-VAT total.
                            b_vat_bp = 0.0;
                            b_tong_cuoc = b_dthu - b_vat_bp;
                        }
                    }
                    else
                    {
                        b_tong_cuoc = b_dthu;
                        if (ma_nt.Text == "VND")
                        {
                            b_vat_bp = Math.Round(b_dthu / (10.0 + b_vat_c * 10.0) * b_vat_c * 10.0, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            b_vat_bp = Math.Round(b_dthu / (10.0 + b_vat_c * 10.0) * b_vat_c * 10.0, 4, MidpointRounding.AwayFromZero);

                        }
                    }

                    // Starts the amount left for the main charge and surcharge by removing the
                    // extra charge cuoc_bs from the pre-VAT total.
                    b_phi_vat = b_tong_cuoc - b_cuoc_bs;
                    // Unit 710 entering a QT shipment is first asked through P_HOI_PPNL. This runs
                    // before b_phu_phi is used in the lines below.
                    if (dt.ma_dvi == "710" & tn_qt.Text=="QT")
                    {
                        P_HOI_PPNL();
                    }
                   
                    // The COD surcharge is computed only when both ppnl_dv and ppnl_cod read "C".
                    // In any other case it stays 0.
                    if (lenh.FQL_KTRA("ppnl_dv") == "C")
                    {
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        {
                            // The COD surcharge is the percent b_phu_phi of cuoc_bs, rounded to
                            // whole units.
                            b_p_phi_cod = Math.Round(b_cuoc_bs * b_phu_phi / 100.0, 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                    {
                        b_p_phi_cod = 0.0;
                    }
                    b_phi_vat = b_phi_vat - b_p_phi_cod;
                    // Non-VND results keep 4 decimals, except 2 for unit 231. This matches the
                    // column formats set when kluong is activated.
                    int b_so_le = 4;
                    if (dt.ma_dvi == "231") b_so_le = 2;
                    if (ma_nt.Text == "VND")
                    {
                        // Removes the surcharge percent from the remaining amount. For example,
                        // 100000 with b_phu_phi = 25 gives a main charge of 100000/1.25 = 80000.
                        if (lenh.FQL_KTRA("ppnl_hx") == "C")
                        {
                            b_cuoc = Math.Round(b_phi_vat / (1.0 + b_phu_phi / 100.0), 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {

                            // When the huyen cell is "1" and ppnl_hx is off, a 1.2 factor is used
                            // instead. With the same 100000 and 25, the main charge is
                            // 100000/1.45*1.2 = 82758.6, which rounds to 82759.
                            if (b_ttran == "1")
                            {
                                b_cuoc = Math.Round(b_phi_vat / (1.2 + b_phu_phi / 100.0)*1.2, 0, MidpointRounding.AwayFromZero);

                            }
                            else b_cuoc = Math.Round(b_phi_vat / (1.0 + b_phu_phi / 100.0), 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else b_cuoc = Math.Round(b_phi_vat / (1.0 + b_phu_phi / 100.0), b_so_le, MidpointRounding.AwayFromZero);


                    // The surcharge takes whatever the main charge left. This makes cuoc_chinh +
                    // cuoc_bs + p_phi equal tong_cuoc exactly, so rounding never breaks that sum.
                    // In the first example it gives 20000.
                    b_p_phi = b_p_phi_cod + b_phi_vat - b_cuoc;

                    gr.ActiveRow.Cells["p_phi"].Value = b_p_phi;
                    gr.ActiveRow.Cells["cuoc_chinh"].Value = b_cuoc;

                    gr.ActiveRow.Cells["tong_cuoc"].Value = b_tong_cuoc;
                    gr.ActiveRow.Cells["vat"].Value = b_vat_bp;

                    // The converted revenue is the amount times rate b_tg for USD, rounded to
                    // whole units. Any other currency keeps dthu unchanged.
                    if (ma_nt.Text == "USD")
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {

                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_dthu;

                    }
                }

                // Writes dthu_qd to gr_lke's active row every time, including when the split was
                // kept.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {

                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_dthu;

                }
                // Advances only when the call came from the Enter key.
                if (b_enter) next_cell(gr, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi: Mã dịch vụ");

            }          
        }
        /// <summary>
        /// Checks the ng_nhan code of the active row. Which rule applies depends on the payment
        /// method in pt_tt.
        /// </summary>
        void ktra_nv_gn(UltraGrid gr, string b_cot)
        {
            se.se_nsd dt = se.Fse_KTRA();
            string b_ng_nhan = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());

            // Unit 640 requires any non-empty code other than "0" to exist in se.b_dt_cbo,
            // whatever the payment method.
            if (b_ng_nhan != "" & b_ng_nhan != "0" & dt.ma_dvi == "640")
            {
                int k = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", b_ng_nhan);
                if (k < 0)
                {
                    MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                    return;
                }
            }
            
            try
            {
                ten_huyen.Text = "";
                // For "T", a receiving employee is required. A match in se.b_dt_cbo shows that
                // employee's name in ten_huyen and moves on.
                if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "T")
                {
                    if (b_ng_nhan == "")
                    {
                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                        return;
                    }
                    if (b_ng_nhan != "")
                    {
                        int k = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", b_ng_nhan);
                        if (k < 0)
                        {
                            MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");

                        }
                        else
                        {
                            ten_huyen.Text = se.b_dt_cbo.Rows[k]["ten"].ToString();
                            next_cell(gr_lke, b_so_cot);
                        }
                    }
                }
                else if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "P")
                {
                    // For "P", company types 740 and 200 skip the check, and so does a hidden
                    // ng_phat column.
                    if (b_kieu_cty == "740"|| b_kieu_cty == "200")
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                    else if(gr_lke.DisplayLayout.Bands[0].Columns["ng_phat"].Hidden)
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                    else
                    {
                        // Otherwise the code must start with a letter that says where to look.
                        // "K123" gives letter "K" and code "123". A single letter leaves an empty
                        // code, which fails the lookup.
                        if (b_ng_nhan == "")
                        {
                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-Đơn vị, Đối tác;K-Khách hàng; ");
                            return;
                        }
                        string b_doi_tuong = b_ng_nhan.Substring(0, 1);
                        string b_ma = b_ng_nhan.Substring(1);
                        if (b_doi_tuong == "K")
                        {
                            int k = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma);
                            if (k < 0)
                            {
                                MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                return;
                            }
                            else next_cell(gr_lke, b_so_cot);
                        }
                        else if (b_doi_tuong == "D")
                        {
                            // A "D" code is looked up in the unit table first and then in the
                            // customer table. It fails only if both lookups miss.
                            int k = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", b_ma);
                            if (k < 0)
                            {
                                k = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma);
                                if (k < 0)
                                {
                                    MessageBox.Show("Lỗi:Chưa khai báo đối tượng thu hộ");
                                    return;
                                }
                                else next_cell(gr_lke, b_so_cot);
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
                    // Any other pt_tt value moves on without checking.
                    next_cell(gr_lke, b_so_cot);
                }
            }
            catch
            {
                MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");

            }
        }
        /// <summary>
        /// Accepts only "LP" or "EMS" as the delivery route. On anything else it shows a message
        /// and does not move the cursor.
        /// </summary>
        void ktra_nv_phat(UltraGrid gr, string b_cot)
        {
            se.se_nsd dt = se.Fse_KTRA();

            try
            {
               string b_ng_phat = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());

               if (b_ng_phat !="LP" & b_ng_phat!="EMS")
               {
                    MessageBox.Show("Lỗi:Chọn tuyến phát EMS hoặc LP");
                    return;                                      
               }
                next_cell(gr_lke, b_so_cot);

            }
            catch
            {
                MessageBox.Show("Lỗi:Tuyến phát");

            }
        }
        #endregion
        
        
        /// <summary>
        /// Loads the documents for the entry date into gr_ctu through CPN_CTU_LKE, and resets
        /// b_chuyen_hang to "0" first.
        /// </summary>
        void P_LKE()
        {
            b_chuyen_hang = "0";
            int b_ngay;

            // A date containing "/" is converted from its first 10 characters. Otherwise the text
            // is read as ddMMyyyy, so "05032024" becomes 20240305. A shorter or non-numeric text
            // makes Int32.Parse throw, and this method does not catch it.
            if (ngay_nh.Text.Contains("/"))
            {
                b_ngay = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            }
            else
            {
                b_ngay = Int32.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }

            Object[] aValue = { b_ngay.ToString() };
            DataSet dstmp = dbsql.Fds_LKE(aValue, "CPN_CTU_LKE");
            DataTable dt = dstmp.Tables[0];
            gr_ctu.DataSource = dt;

            // Rows whose ma_tke is not "0" are shaded cyan.
            for (int r = 0; r < gr_ctu.Rows.Count; r++)
            {
                if (gr_ctu.Rows[r].Cells["ma_tke"].Value.ToString() != "0")
                {
                    gr_ctu.DisplayLayout.Rows[r].CellAppearance.BackColor = Color.Cyan;
                }
                
            }
        }        
        /// <summary>
        /// Starts a new document. It unlocks and clears the ten_ctu name field, resets the
        /// price-list selector, and reloads the shared service table that ktra_bs reads.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            ctu_moi();
            ten_ctu.ReadOnly = false;
            ten_ctu.Text = "";
            ten_ctu.Focus();
            ma_bcuoc.SelectedIndex = 0;

            se.b_dt_dv = dbsql.Fdt_LKE(new object[] {1} , "BP_MA_TSC_XEM_CTIET");

        }

        /// <summary>
        /// Handles keys in the entry grid. F1 and F2 open lookup forms, Enter runs the check for
        /// the current column, and the arrow keys move between cells. Errors from any branch are
        /// shown as a message.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {

            se.se_nsd dt_ = se.Fse_KTRA();


            try
            {
                string b_cot = "";
                // b_cot stays empty when no cell is active, so none of the column-specific
                // branches match.
                try
                { b_cot = gr_lke.ActiveCell.Column.Key; }
                catch { }
                #region F2

                if (e.KeyCode == Keys.F2 & b_cot == "vung_sau")
                {
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (dt_.ma_dvi == "190")
                    {
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    }

                }
                #endregion
                #region F1
                // Opens the service form with the row's shipment values. form2.Ff_MO returns an
                // already-open instance, and that instance keeps its earlier constructor values.
                // Only a new form gets the current row's values.
                if (e.KeyCode == Keys.F1 & b_cot == "vung_sau")
                {
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();                    
                    if (dt_.ma_dvi == "190")
                    {
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    }
                    string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
                    // Remembers the active shipment code in b_act_so_hieu for use elsewhere in the
                    // form.
                    b_act_so_hieu = b_so_hieu;
                    string b_loai_bp = ma_bcuoc.SelectedValue.ToString();
                    string b_ngay = chuyen.CNG_SO(ngay_nh.Text).ToString();
                    string b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                    string b_cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                    string b_ma_dvi = dt_.ma_dvi;
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                    string b_ttran = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                    string s_tinh = tinh_gui.Text;


                    frm_dvgt f2 = (frm_dvgt)form2.Ff_MO("frm_dvgt");
                    if (f2 == null) f2 = new frm_dvgt(b_so_hieu, b_ma_kh, b_loai_bp, b_kluong, b_ma_dvi, b_tinh, b_ttran, b_cuoc_chinh, b_ma_vung, b_ngay, b_ma_dv,s_tinh);
                    // Owner keeps the lookup window tied to this form.
                    f2.Owner = this;
                    f2.Show();
                    f2.Activate();
                }
                if (e.KeyCode == Keys.F1 & b_cot == "ma_kh")
                {
                    BP_MA_CN_KH f2 = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (f2 == null) f2 = new BP_MA_CN_KH();
                    f2.Owner = this;
                    f2.Show();
                    f2.Activate();

                }
                if (e.KeyCode == Keys.F1 & b_cot == "ma_kh")
                {
                    BP_MA_CN_KH f2 = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (f2 == null) f2 = new BP_MA_CN_KH();
                    f2.Owner = this;
                    f2.Show();
                    f2.Activate();

                }
                if (e.KeyCode == Keys.F1 & b_cot == "tinh")
                {
                    BP_ma_tinh f2 = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                    if (f2 == null) f2 = new BP_ma_tinh();
                    f2.Owner = this;
                    f2.Show();
                    f2.Activate();

                }
                // F1 or F2 on kluong opens the frm_sk form for the row's so_id.
                if (e.KeyCode == Keys.F1 & b_cot == "kluong")
                {
                    string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk f2 = (frm_sk)form2.Ff_MO("frm_sk");
                    if (f2 == null) f2 = new frm_sk(b_so_id);
                    f2.Owner = this;
                    f2.Show();
                    f2.Activate();
                }

                if (e.KeyCode == Keys.F2 & b_cot == "kluong")
                {
                    string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk f2 = (frm_sk)form2.Ff_MO("frm_sk");
                    if (f2 == null) f2 = new frm_sk(b_so_id);
                    f2.Owner = this;
                    f2.Show();
                    f2.Activate();
                }
                #endregion

                // b_enter tells gr_lke_AfterCellActivate to prepare the cell reached next. Each
                // check method below moves on only when its input passes.
                if (e.KeyCode == Keys.Return)
                {
                    b_enter = true;

                    switch (b_cot)
                    {
                        #region case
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
                        case "quan_huyen":
                            ktra_huyen();
                            break;
                        case "xa_calralix":
                            ktra_xa();
                            break;
                        case "dien_thoai":
                            ktra_dthoai(gr_lke, "dien_thoai");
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
                        case "kgia":
                            ktra_kgia(gr_lke, "kgia");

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
                        case "cod":
                            ktra_cod(gr_lke, "cod");
                            break;
                        default:
                            // On the ng_phat column, xuong_dong is called and the method returns.
                            // Other unlisted columns just move to the next cell.
                            if (b_cot == "ng_phat")
                            {
                                xuong_dong(gr_lke);
                                return;
                            }
                            else next_cell(gr_lke, b_so_cot);
                            break;
                        #endregion
                    }
                }
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    #region
                    // Units 640, 641 and 642 turn off up/down row movement.
                    if (dt_.ma_dvi == "640" || dt_.ma_dvi == "641" || dt_.ma_dvi == "642")
                    {
                        return;
                    }
                    int b_dong;

                    b_dong = gr_lke.ActiveRow.Index;
                    int b_tong_so_dong = gr_lke.Rows.Count - 1;
                    // Keeps the target row inside the grid. From the last row, Down stays put, and
                    // from row 0, Up stays put.
                    if (e.KeyCode == Keys.Down)
                    {
                        if (b_dong < b_tong_so_dong) b_dong = b_dong + 1;
                    }
                    else
                    {
                        if (b_dong > 0) b_dong = b_dong - 1;
                    }
                    // Activates the same column in the target row, then steps back one tab stop.
                    // The pt_tt column does not move.
                    if (b_cot != "pt_tt")
                    {
                        gr_lke.Rows[b_dong].Cells[b_cot].Activate();
                        gr_lke.PerformAction(UltraGridAction.PrevCellByTab);
                    }
                    #endregion
                }
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    if (e.KeyCode == Keys.Right)
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                    else
                    {
                        // Left arrow uses the grid's own PrevCell on kluong_qd, and prev_cell
                        // everywhere else.
                        if (b_cot == "kluong_qd")
                        {

                            gr_lke.PerformAction(UltraGridAction.PrevCell);

                        }
                        else
                        {
                            prev_cell(gr_lke, b_so_cot);
                        }
                    }
                }
                // F1 on ma_kh or tinh also runs these opens, which leave Owner unset.
                if (e.KeyCode == Keys.F1)
                {
                    #region form
                    switch (b_cot)
                    {
                        case "ma_kh":
                            BP_MA_CN_KH ma_kh = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                            if (ma_kh == null) ma_kh = new BP_MA_CN_KH();
                            ma_kh.Show();
                            ma_kh.Activate();
                            break;

                        case "tinh":
                            BP_ma_tinh ma_tinh = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                            if (ma_tinh == null) ma_tinh = new BP_ma_tinh();
                            ma_tinh.Show();
                            ma_tinh.Activate();
                            break;
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs whenever a cell in gr_lke becomes active. The district and ward lists load every
        /// time. The rest of the setup runs only after an Enter press, because it depends on
        /// b_enter.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            se.se_nsd dt_ = se.Fse_KTRA();
            string b_cot = gr_lke.ActiveCell.Column.Key;
            string b_ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            if (b_cot == "quan_huyen")
            {
                huyen_lke();
            }
            if (b_cot == "xa_calralix") 
            { 
                  xa_lke(); 
            }
            // For unit 210, an empty customer code is filled from b_ma_kh_spx. The local copy is
            // updated too, so the address and name lookups below use it.
            if (dt_.ma_dvi == "210"  & b_ma_kh=="")
            {
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
                b_ma_kh = b_ma_kh_spx;
            }
            if(gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() !="") 
            {
                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }
            if (b_enter)
            {
                try
                {
                    switch (b_cot)
                    {
                        #region mau_tin
                        // The tinh column uses the dr_den dropdown for non-VND entry. When tn_qt
                        // is visible, its QT choice overrides the currency rule.
                        case "tinh":
                            if (ma_nt.Text != "VND")
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
                            }
                            else
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                            }
                            if (tn_qt.Visible)
                            {
                                if (tn_qt.Text =="QT")
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
                                }
                                else
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                                }
                            }
                            break;
                        case "kluong":
                            // For USD, the money columns show 4 decimals, or 2 for unit 231. This
                            // matches the rounding in ktra_dthu.
                            if (ma_nt.Text == "USD")
                            {
                                string b_format = "###.###.###";

                                if (dt_.ma_dvi == "231") b_format += ".##";
                                else b_format += ".####";
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_format;
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_format;
                                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_format;
                                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_format;
                                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_format;
                                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_format;

                            }
                            try
                            {
                                // The mask is reset before decimals are appended, so repeated
                                // activation never stacks them. If the row has so_tp = 3, the mask
                                // becomes "nnn,nnn,nnn.nnn". A product code not found in b_dt_sp
                                // makes the row read throw, the catch swallows it, and the mask
                                // keeps no decimals.
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";
                                int b_vtri = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());

                                int b_so_tp = int.Parse(b_dt_sp.Rows[b_vtri]["so_tp"].ToString());
                                string b_so_tp_nhap = "";

                                if (b_vtri > 0)
                                {
                                    if (b_so_tp == 1) b_so_tp_nhap = ".n";
                                    if (b_so_tp == 2) b_so_tp_nhap = ".nn";
                                    if (b_so_tp == 3) b_so_tp_nhap = ".nnn";
                                    if (b_so_tp == 4) b_so_tp_nhap = ".nnnn";
                                    if (b_so_tp == 5) b_so_tp_nhap = ".nnnnn";
                                    if (b_so_tp == 6) b_so_tp_nhap = ".nnnnnn";
                                }
                                int b_vtri1 = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());

                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput += b_so_tp_nhap;
                            }
                            catch { }
                            break;
                        case "dchi":
                            // Shows the expected input order for the address cell in the ten_huyen
                            // label.
                            ten_huyen.Text += "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";

                            try
                            {
                                // Unit 631 returns here without loading a dropdown.
                                if (dt_.ma_dvi == "631")
                                {
                                    return;
                                }
                                else
                                {
                                    b_dt_dchi = null;
                                    b_dt_ten_nhan = null;
                                    // Loads the customer's saved addresses into the dr_dchi_ct
                                    // dropdown.
                                    b_dt_dchi = dbsql.Fdt_LKE(b_ma_kh, "CPN_DCHI_KH_LKE");
                                    dr_dchi_ct.DataSource = b_dt_dchi;

                                }
                            }
                            catch (Exception f)
                            {
                                MessageBox.Show(f.Message);
                            }
                            break;
                        case "ten_kh":
                            try
                            {

                                if (dt_.ma_dvi == "631")
                                    return;
                                else
                                {
                                    b_dt_ten_nhan = null;
                                    // Loads the customer's saved recipient names into the
                                    // dr_ten_nhan dropdown.
                                    b_dt_ten_nhan = dbsql.Fdt_LKE(b_ma_kh, "CPN_TEN_NHAN_LKE");
                                    dr_ten_nhan.DataSource = b_dt_ten_nhan;

                                }
                            }
                            catch (Exception f)
                            {
                                MessageBox.Show(f.Message);
                            }
                            break;
                        case "vung_sau":
                            ktra_bs(gr_lke, "vung_sau");
                            break;
                        case "cuoc_chinh":
                            // Proposes a main charge through cuoc_chinh1 only when the cell is
                            // empty or 0, so an entered value is never overwritten.
                            if (gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "" || gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "0")
                            {
                                cuoc_chinh1();

                            }

                            break;
                        case "cuoc_bs":
                            if (!cuoc_chinh.Checked) ;

                            break;
                        case "tong_cuoc":
                            if (!cuoc_chinh.Checked) ;
                            if (!cuoc_bs.Checked) ;
                            tong_cuoc1();


                            break;
                        case "ghi_chu":
                            if (!cuoc_chinh.Checked) ;
                            if (!cuoc_bs.Checked) ;
                            // On ghi_chu, the total is recomputed only when the dthu checkbox is
                            // unticked.
                            if (!dthu.Checked)
                                tong_cuoc1();
                            break;
                        case "loai_bp":
                            ktra_lbp(gr_lke, "loai_bp");
                            break;
                        case "quan_huyen":
                            huyen_lke();
                            break;
                        case "xa_calralix":
                            xa_lke();
                            break;
                        case "so_hieu":
                            // Keeps the shipment code as it was on entry, in b_so_hieu_cu, so
                            // later code can compare it with the edited value.
                            b_so_hieu_cu = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                            break;
                        #endregion
                    }
                }
                catch (Exception) { }

            }

        }
    }
}
