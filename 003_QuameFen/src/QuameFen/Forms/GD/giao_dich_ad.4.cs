/*
 * Validates entries typed into the gr_lke shipment grid one cell at a time. It also splits a
 * collected amount into VAT, surcharge and base charge, lists vouchers for the entry date in
 * gr_ctu, and opens lookup forms from function keys. gr_lke_KeyDown is the hub: on Return it sets
 * b_enter and sends the active column to a ktra_ validator. Each validator either shows a message
 * and returns, leaving the cursor where it is, or calls next_cell with b_so_cot. ktra_dthu shares
 * the public fields b_vat, b_phu_phi and b_tg with the rest of the form and writes the split
 * results back into the active row.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System.Drawing;
using System.Linq;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad : fnhap
    {


        /// <summary>
        /// Set to true when Return is pressed; ktra_dthu only advances the cursor while it is true.
        /// </summary>
        public bool b_enter = false;
        /// <summary>
        /// Takes the amount collected in the dthu cell and splits it into VAT (vat), pre-VAT total
        /// (tong_cuoc), base charge (cuoc_chinh) and surcharge (p_phi) on the active row. The split
        /// is redone only when dthu differs from the existing tong_cuoc plus vat by more than 1.
        /// dthu_qd is filled in every case. Any exception shows a message and leaves the cursor in
        /// place.
        /// </summary>
        private void ktra_dthu(UltraGrid gr, string b_cot)
        {
            se.se_nsd Qprofile = se.Fse_KTRA();
            double l_tong, l_vat, l_tongc, l_tongp, l_cuoc_chinh, l_cod, l_p_phi, l_cuoc_qt, l_cuocn, l_cuocuc;
            double l_phip = 0;
            // Blank or non-numeric cells are read through chuyen.OBJ_N; cuoc_bs is the
            // extra-services charge, later subtracted before the base charge is derived.
            l_cuoc_chinh = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim());
            l_cuocn = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim());
            l_p_phi = chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.Trim());
            l_cod = 0;
            l_tong = chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
            l_vat = chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
            // Despite the variable name, the huyen cell is read here; the value "1" selects the
            // 1.2-factor formula for the base charge.
            string l_tinh = Convert.ToString(gr.ActiveRow.Cells["huyen"].Text.Trim());
            l_cuocuc = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
            // Entries before the cut-off in this comparison use 10 percent VAT, and later entries
            // use 8 percent; l_phan_tram then becomes 0.1 or 0.08.
            if (chuyen.CNG_SO(ngay_nh.Text) < 20230700)
            {
                b_vat = 10;
                b_vat_dv = 10;
            }
            else
            {
                b_vat = 8;
                b_vat_dv = 8;
            }
            double l_phan_tram = b_vat / 100;
            try
            {
                // A tolerance of 1 leaves rows alone whose amounts already add up, allowing for
                // rounding; for example, dthu 108000 with tong_cuoc 100000 and vat 8000 differs by
                // 0.
                if (Math.Abs(l_cuocuc - (l_tong + l_vat)) > 1)
                {
                    if (b_vat > 0)
                    {
                        if (chk_vat.Checked == true)
                        {
                            if (ma_nt.Text == "VND")
                            {
                                // The collected amount includes VAT, so it is divided by (1 +
                                // rate) and split. At 8 percent, 108000 / 10.8 = 10000; VAT is
                                // 10000 * 0.8 = 8000 and the total is 10000 * 10 = 100000. VND
                                // rounds to whole units.
                                l_phip = Math.Round(l_cuocuc / (10 + l_phan_tram * 10) * (l_phan_tram) * 10, 0, MidpointRounding.AwayFromZero);
                                l_tongc = Math.Round(l_cuocuc / (10 + l_phan_tram * 10) * (10), 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                               
                                // Non-VND currencies keep 4 decimal places, with the same split as
                                // the VND branch.
                                l_phip = Math.Round(l_cuocuc / (10 + l_phan_tram * 10) * (l_phan_tram) * 10, 4, MidpointRounding.AwayFromZero);
                                l_tongc = Math.Round(l_cuocuc / (10 + l_phan_tram * 10) * (10), 4, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            // With the VAT box unchecked, no VAT is separated and the whole
                            // collected amount becomes the pre-VAT total.
                            l_phip = 0;
                            l_tongc = l_cuocuc - l_phip;
                        }
                    }
                    else
                    {
                        
                        l_tongc = l_cuocuc;
                      
                        if (ma_nt.Text == "VND")
                        {
                            l_phip = Math.Round(l_cuocuc / (10 + l_phan_tram * 10) * (l_phan_tram) * 10, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            l_phip = Math.Round(l_cuocuc / (10 + l_phan_tram * 10) * (l_phan_tram) * 10, 4, MidpointRounding.AwayFromZero);
                        }
                    }
                    // The surcharge-bearing amount excludes the extra-services charge; for
                    // example, 100000 total with 0 in cuoc_bs leaves 100000.
                    l_tongp = l_tongc - l_cuocn;
                    // Only for unit 710 with tn_qt "QT" is P_HOI_PPNL run, before the ppnl flags
                    // below are read.
                    if (Qprofile.ma_dvi == "710" & tn_qt.Text == "QT")
                    {
                        P_HOI_PPNL();
                    }
                   // With both ppnl_dv and ppnl_cod returning "C", a surcharge on cuoc_bs at
                   // b_phu_phi percent is taken out now. It is added back into p_phi further down,
                   // so p_phi still accounts for it.
                   if (lenh.FQL_KTRA("ppnl_dv") == "C")
                    {

                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        {
                            l_cod = Math.Round(l_cuocn * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);

                        }
                    }
                    else
                    {
                        // With ppnl_dv off, no surcharge applies to extra services.
                        l_cod = 0;
                    }
                    l_tongp -= l_cod;
                    // Decimal places for non-VND base charge: 4 by default, 2 for unit 231.
                    int i_sta = 4;
                    if (Qprofile.ma_dvi == "231")
                        i_sta = 2;
                    if (ma_nt.Text == "VND")
                    {
                        if (lenh.FQL_KTRA("ppnl_hx") == "C")
                        {
                            // Removes the surcharge factor from the remaining amount. With
                            // b_phu_phi 10, 100000 / 1.1 = 90909.09, which rounds to a base charge
                            // of 90909.
                            l_cuoc_chinh = Math.Round(l_tongp / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            if (l_tinh == "1")
                            {
                                // When huyen is "1" and ppnl_hx is not "C", the surcharge is
                                // weighed against 1.2. With b_phu_phi 10, 100000 / 1.3 * 1.2 =
                                // 92307.69, which rounds to 92308.
                                l_cuoc_chinh = Math.Round((l_tongp / (1.2 + b_phu_phi / 100)) * 1.2, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                                l_cuoc_chinh = Math.Round(l_tongp / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                        l_cuoc_chinh = Math.Round(l_tongp / (1 + b_phu_phi / 100),i_sta, MidpointRounding.AwayFromZero);
                    // The surcharge is whatever remains after the base charge, plus the
                    // extra-services surcharge, so base + p_phi + cuoc_bs equals tong_cuoc.
                    // Example: 100000 - 90909 = 9091.
                    l_p_phi = l_cod + l_tongp - l_cuoc_chinh;
                    gr.ActiveRow.Cells["p_phi"].Value = l_p_phi;
                    gr.ActiveRow.Cells["cuoc_chinh"].Value = l_cuoc_chinh;
                    gr.ActiveRow.Cells["tong_cuoc"].Value = l_tongc;
                    gr.ActiveRow.Cells["vat"].Value = l_phip;

                    if (ma_nt.Text == "USD")
                    {
                        // USD entries are converted with b_tg and rounded to whole units; other
                        // currencies store the collected amount as is.
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(l_cuocuc * b_tg, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = l_cuocuc;
                    }


                }
                // This runs on both paths, so dthu_qd is refreshed even when the split above was
                // skipped.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(l_cuocuc * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = l_cuocuc;
                }
                // The cursor moves on only after a Return-driven check; it stays put when the
                // check came from elsewhere.
                if (b_enter == true) next_cell(gr, b_so_cot);
                
            }
            catch
            {
                // Any exception in the split, such as a missing column or a null active row, ends
                // up here and the cursor does not move.
                MessageBox.Show("Lỗi: Mã dịch vụ");
            }
        }
        /// <summary>
        /// Checks the ng_nhan entry against the payment method in pt_tt. For "T", a receiving staff
        /// code is required and its name is shown in ten_huyen. For "P", most listed unit codes, or
        /// a hidden ng_phat column, skip the check; otherwise the entry must be a type letter
        /// followed by a code. Other methods just advance.
        /// </summary>
        private void ktra_nv_gn(UltraGrid gr, string b_cot)
        {

            se.se_nsd Qprofile = se.Fse_KTRA();
            try
            {
                // The label is cleared first, so it only shows a name after a successful staff
                // lookup.
                ten_huyen.Text = "";
                string l_nv = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                if (((gr.ActiveRow.Cells["pt_tt"].Value)).ToString() == "T")
                {
                    if (l_nv == "")
                    {
                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận"); return;
                    }
                    if (l_nv != "")
                    {
                        // Staff codes are matched on the "ma" column of se.b_dt_cbo; a negative
                        // row index means not found, and the cursor stays.
                        int i_row = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", l_nv);
                        if (i_row < 0)
                        {
                            MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo"); return;
                        }
                        ten_huyen.Text = se.b_dt_cbo.Rows[i_row]["ten"].ToString();
                        next_cell(gr_lke, b_so_cot);
                    }
                }
                else if (((gr.ActiveRow.Cells["pt_tt"].Value)).ToString() == "P")
                {
                    // The negated chain of inequalities is true when the unit code is one of those
                    // listed, or is 150; those units skip payer validation.
                    if (!(Qprofile.ma_dvi != "650" & Qprofile.ma_dvi != "680" & Qprofile.ma_dvi != "681" & Qprofile.ma_dvi != "682" & Qprofile.ma_dvi != "683"
                                                & Qprofile.ma_dvi != "260" & Qprofile.ma_dvi != "261" & Qprofile.ma_dvi != "262" & Qprofile.ma_dvi != "710"
                                                & Qprofile.ma_dvi != "720" & Qprofile.ma_dvi != "630" & Qprofile.ma_dvi != "631" & Qprofile.ma_dvi != "730"
                                                & Qprofile.ma_dvi != "740" & Qprofile.ma_dvi != "170" & Qprofile.ma_dvi != "171"
                                                & Qprofile.ma_dvi != "172" & Qprofile.ma_dvi != "680" & Qprofile.ma_dvi != "681" & Qprofile.ma_dvi != "682"
                                                & Qprofile.ma_dvi != "683" & Qprofile.ma_dvi != "684" & Qprofile.ma_dvi != "685" & Qprofile.ma_dvi != "686"
                                                & Qprofile.ma_dvi != "687" & Qprofile.ma_dvi != "688" & Qprofile.ma_dvi != "689" & Qprofile.ma_dvi != "690"
                                                & Qprofile.ma_dvi != "691" & Qprofile.ma_dvi != "760" & Qprofile.ma_dvi != "144" & Qprofile.ma_dvi != "141"
                                                & Qprofile.ma_dvi != "148" & Qprofile.ma_dvi != "140" & Qprofile.ma_dvi != "180"
                                                & Qprofile.ma_dvi != "181" & Qprofile.ma_dvi != "182" & Qprofile.ma_dvi != "183"
                                                & Qprofile.ma_dvi != "184" & Qprofile.ma_dvi != "110" & Qprofile.ma_dvi != "120"
                                                & Qprofile.ma_dvi != "150" & Qprofile.ma_dvi != "190" & Qprofile.ma_dvi != "641"
                                                & Qprofile.ma_dvi != "280" & Qprofile.ma_dvi != "300" & Qprofile.ma_dvi != "260" & Qprofile.ma_dvi != "310"
                                                & Qprofile.ma_dvi != "320" & Qprofile.ma_dvi != "330" & Qprofile.ma_dvi != "350" & Qprofile.ma_dvi != "642"
                                                & Qprofile.ma_dvi != "380" & Qprofile.ma_dvi != "390" & Qprofile.ma_dvi != "400" & Qprofile.ma_dvi != "290"
                                                & Qprofile.ma_dvi != "420" & Qprofile.ma_dvi != "430" & Qprofile.ma_dvi != "440" & Qprofile.ma_dvi != "460" & Qprofile.ma_dvi != "500" &
                                                Qprofile.ma_dvi != "220" & Qprofile.ma_dvi != "340" & Qprofile.ma_dvi != "660" & Qprofile.ma_dvi != "550" & Qprofile.ma_dvi != "510" & Qprofile.ma_dvi != "580" & Qprofile.ma_dvi != "240" &
                                                Qprofile.ma_dvi != "610" & Qprofile.ma_dvi != "590" & Qprofile.ma_dvi != "570" & Qprofile.ma_dvi != "100" &
                                                Qprofile.ma_dvi != "820" & Qprofile.ma_dvi != "480") || Qprofile.ma_dvi=="150")
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                   else if (gr_lke.DisplayLayout.Bands[0].Columns["ng_phat"].Hidden == true)
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                    else
                    {
                        if (l_nv == "")
                        {
                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-Đơn vị, Đối tác;K-Khách hàng; "); return;
                        }
                        // The first character is the payer type and the rest is the code; "K123"
                        // gives type "K" and code "123". A blank entry is rejected above, so
                        // Substring(0, 1) has a character to read.
                        string l_dt = l_nv.Substring(0, 1);
                        string l_ma1 = l_nv.Substring(1);
                        if (l_dt == "K")
                        {
                            // Customer payers must exist in the "ma" column of se.b_dt_ma_kh.
                            int i_row = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", l_ma1);
                            if (i_row < 0)
                            {
                                MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo"); return;
                            }
                            next_cell(gr_lke, b_so_cot);
                        }
                        else if (l_dt == "D")
                        {
                            // Type D is looked up in se.b_dt_dvi first and then in the customer
                            // table, so either source is accepted.
                            int i_row = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", l_ma1);
                            if (i_row < 0)
                            {
                                i_row = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", l_ma1);
                                if (i_row < 0)
                                {
                                    MessageBox.Show("Lỗi:Chưa khai báo đối tượng thu hộ"); return;
                                }

                                next_cell(gr_lke, b_so_cot);


                            }
                            else
                            {
                                next_cell(gr_lke, b_so_cot);
                            }
                        }
                        else
                        {
                            // Any type letter other than K or D is rejected, and the cursor stays.
                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng"); return;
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
                // Exceptions, for example from a null pt_tt value, all show this staff-code
                // message whatever the real cause.
                MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
            }
        }
        /// <summary>
        /// Accepts only the exact, case-sensitive strings "LP" and "EMS" as the delivery route,
        /// after trimming; anything else keeps the cursor in the cell.
        /// </summary>
        private void ktra_nv_phat(UltraGrid gr, string b_cot)
        {
            se.se_nsd Qprofile = se.Fse_KTRA();
            try
            {
                string l_nv = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                if (l_nv != "LP" & l_nv != "EMS")
                {
                    MessageBox.Show("Lỗi:Chọn tuyến phát EMS hoặc LP"); return;
                }
                next_cell(gr_lke, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi:Tuyến phát"); return;
            }
        }

        /// <summary>
        /// Loads the vouchers for the entry date into gr_ctu through the CPN_CTU_LKE procedure, and
        /// highlights rows whose ma_tke is not "0".
        /// </summary>
        private void P_LKE()
        {
            int l_ngay;
            // Text with slashes is converted by chuyen.CNG_SO from its first 10 characters.
            // Otherwise the text is taken as digits DDMMYYYY and reordered to YYYYMMDD before
            // parsing, so shorter text throws.
            if (ngay_nh.Text.Contains("/"))
            {
                l_ngay = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            }
            else
            {
                l_ngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }
            object[] p = { l_ngay.ToString() };
            DataSet ds = dbsql.Fds_LKE(p, "CPN_CTU_LKE");
            DataTable dt = ds.Tables[0];
            gr_ctu.DataSource = dt;
            // Rows are coloured by index after binding, so this relies on the grid rows keeping
            // the DataTable order.
            for (int i = 0; i < gr_ctu.Rows.Count; i++)
            {
                if (gr_ctu.Rows[i].Cells["ma_tke"].Value.ToString() != "0")
                {
                    gr_ctu.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                }
            }
        }
        /// <summary>
        /// Starts a new voucher: ctu_moi resets the form, the voucher name field is unlocked,
        /// emptied and focused, the first rate table is selected, and se.b_dt_dv is reloaded from
        /// BP_MA_TSC_XEM_CTIET with argument 1.
        /// </summary>
        void button5_Click(object sender, EventArgs e)
        {
            ctu_moi();
            ten_ctu.ReadOnly = false;
            ten_ctu.Text = "";
            ten_ctu.Focus();
            ma_bcuoc.SelectedIndex = 0;
            se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");

        }
       
        /// <summary>
        /// Keyboard handler for gr_lke. F1/F2 open lookup forms for the current column, Return runs
        /// the column's validator, Up/Down keep the column while changing rows, and Left/Right step
        /// across cells. Tab is ignored, and any exception is shown as a message.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                return;
            }
            se.se_nsd Qprofile = se.Fse_KTRA();
            try
            {
                string strColumnName = "";
                // The column key stays empty when no cell is active, so none of the
                // column-specific branches match.
                try
                {
                    strColumnName = gr_lke.ActiveCell.Column.Key;
                }
                catch { }
                if (e.KeyCode == Keys.F2 & strColumnName == "vung_sau")
                {
                    string l_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                }
                // F1 or F2 on vung_sau opens the extra-services form with the row's values, the
                // rate table, entry date, unit and sending province.
                if ((e.KeyCode == Keys.F1 || e.KeyCode == Keys.F2) & strColumnName == "vung_sau")
                {
                    string l_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    string l_sohieu=gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
                   b_act_so_hieu = l_sohieu;

                        string vm_bcuoc = ma_bcuoc.SelectedValue.ToString();
                        string l_ngday = chuyen.CNG_SO(ngay_nh.Text).ToString();
                        string vkl = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                        string vc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                        string vm_dvi = Qprofile.ma_dvi;
                        string vm_tinh =gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                        string vmhuyen =  gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                        string vmatinh = tinh_gui.Text;


                    transporter.Forms.GD.frm_dvgt f_cl;
                    f_cl = (transporter.Forms.GD.frm_dvgt)form2.Ff_MO("frm_dvgt");
                    // form2.Ff_MO returns an already open frm_dvgt if there is one; in that case
                    // it is reused and the constructor values above are not passed to it.
                    if (f_cl == null) f_cl = new transporter.Forms.GD.frm_dvgt(l_sohieu,l_kh, vm_bcuoc, vkl, vm_dvi, vm_tinh, vmhuyen, vc_chinh,b_ma_vung,l_ngday,b_ma_dv, vmatinh);
                    f_cl.Owner = this;
                    f_cl.Show();
                    f_cl.Activate();
                    
                }
                if (e.KeyCode == Keys.F1 & strColumnName == "ma_kh")
                {
                    BP_MA_CN_KH f_ma_kh;
                    f_ma_kh = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (f_ma_kh == null) f_ma_kh = new BP_MA_CN_KH();
                    f_ma_kh.Owner = this;
                    f_ma_kh.Show();
                    f_ma_kh.Activate();
                }
                if (e.KeyCode == Keys.F1 & strColumnName == "ma_kh")
                {
                    BP_MA_CN_KH f_ma_kh;
                    f_ma_kh = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (f_ma_kh == null) f_ma_kh = new BP_MA_CN_KH();
                    f_ma_kh.Owner = this;
                    f_ma_kh.Show();
                    f_ma_kh.Activate();
                }


                if (e.KeyCode == Keys.F1 & strColumnName == "tinh")
                {
                    BP_ma_tinh f_ma_tinh;
                    f_ma_tinh = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                    if (f_ma_tinh == null) f_ma_tinh = new BP_ma_tinh();
                    f_ma_tinh.Owner = this;
                    f_ma_tinh.Show();
                    f_ma_tinh.Activate();
                }
                // Opens the weight form for the row's so_id; like the other lookups, an already
                // open instance is reused.
                if (e.KeyCode == Keys.F1 & strColumnName == "kluong")
                {
                    string b_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk ff_kl;
                    ff_kl = (frm_sk)form2.Ff_MO("frm_sk");
                    if (ff_kl == null) ff_kl = new frm_sk(b_id);
                    ff_kl.Owner = this;
                    ff_kl.Show();
                    ff_kl.Activate();
                }
                // b_enter lets ktra_dthu know the check was triggered by Return so that it
                // advances the cursor.
                if (e.KeyCode == Keys.Return)
                {
                    b_enter = true;
                    switch (strColumnName)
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
                            // Only unit 350 must fill in the sending department; other units skip
                            // it.
                            if (Qprofile.ma_dvi == "350")
                            {
                                ktra_phong_ban(gr_lke, "phong");
                            }
                            else
                            {
                                next_cell(gr_lke, b_so_cot);
                            }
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
                        // A typed base charge first goes through tong_cuoc1 before the cursor
                        // moves.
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
                            // Return on ng_phat calls xuong_dong, while every other unlisted
                            // column just advances.
                            if (strColumnName == "ng_phat")
                            {
                                xuong_dong(gr_lke);
                            }
                            else
                                next_cell(gr_lke, b_so_cot);
                            break;
                    }

                }
                // Up/Down keep the same column and clamp at the first and last rows. In pt_tt and
                // ng_nhan the grid's own handling is left alone.
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    int i_act = gr_lke.ActiveRow.Index;
                    int i_max = gr_lke.Rows.Count - 1;
                    if (e.KeyCode == Keys.Down)
                    {
                        if (i_act < i_max) i_act = i_act + 1;
                    }
                    else
                    {
                        if (i_act > 0) i_act = i_act - 1;
                    }
                    if ((strColumnName != "pt_tt") & (strColumnName != "ng_nhan"))
                    {
                        gr_lke.Rows[i_act].Cells[strColumnName].Activate();
                        gr_lke.PerformAction(UltraGridAction.EnterEditMode);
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
                // For ma_kh and tinh, F1 also reaches this switch, which shows the lookup form
                // through Ff_MO again without setting Owner.
                if (e.KeyCode == Keys.F1)
                {

                    switch (strColumnName)
                    {
                        case "ma_kh":
                            {
                                BP_MA_CN_KH f_ma_kh;
                                f_ma_kh = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                                if (f_ma_kh == null) f_ma_kh = new BP_MA_CN_KH();
                                f_ma_kh.Show();
                                f_ma_kh.Activate();
                                break;
                            }
                        case "tinh":
                            {
                                BP_ma_tinh f_ma_tinh;
                                f_ma_tinh = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                                if (f_ma_tinh == null) f_ma_tinh = new BP_ma_tinh();
                                f_ma_tinh.Show();
                                f_ma_tinh.Activate();
                                break;
                            }
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Requires a sending department in the given column; an empty value or "0" is rejected and
        /// the cursor stays. Otherwise the cursor moves to the next cell.
        /// </summary>
        private void ktra_phong_ban(UltraGrid gr, string b_cot)
        {
            try
            {
                string l_tphi = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                if (l_tphi == "" || l_tphi == "0")
                {
                    MessageBox.Show("Lỗi: Nhập phòng ban gửi"); return;
                }
                next_cell(gr, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi: Nhập phòng ban gửi");
            }
        }

    }
}
