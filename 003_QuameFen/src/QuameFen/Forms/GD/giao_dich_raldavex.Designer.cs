using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    partial class giao_dich_raldavex
    {
        private void gr_lke_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            try
            {
                string col = "";
                try
                {
                    col = gr_lke.ActiveCell.Column.Key;
                }
                catch { }
                #region F2
                if (e.KeyCode == Keys.F2 && col == "vung_sau")
                {
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (b_nsd.ma_dvi == "190")
                    {
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    }
                }
                #endregion F2
                #region F1
                if (e.KeyCode == Keys.F1 && col == "vung_sau")
                {
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (b_nsd.ma_dvi == "190")
                    {
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    }
                    string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
                    b_act_so_hieu = b_so_hieu;
                    string b_bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                    string b_ngay_nh = Cthuvien.chuyen.CNG_SO(ngay_nh.Text).ToString();
                    string b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                    string b_cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                    string b_ma_dvi = b_nsd.ma_dvi;
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                    string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                    string b_tinh_gui = tinh_gui.Text;
                    transporter.Forms.GD.frm_dvgt in_tr = (transporter.Forms.GD.frm_dvgt)Cthuvien.form2.Ff_MO("frm_dvgt");
                    if (in_tr == null) in_tr = new transporter.Forms.GD.frm_dvgt(b_so_hieu, b_ma_kh, b_bang_cuoc, b_kluong, b_ma_dvi, b_tinh, b_huyen, b_cuoc_chinh, b_ma_vung, b_ngay_nh, b_ma_dv, b_tinh_gui);
                    in_tr.Owner = this;
                    in_tr.Show();
                    in_tr.Activate();
                }
                if (e.KeyCode == Keys.F1 && col == "ma_kh") // chọn khách hàng
                {
                    BP_MA_CN_KH in_tr = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                    if (in_tr == null) in_tr = new BP_MA_CN_KH();
                    in_tr.Owner = this;
                    in_tr.Show();
                    in_tr.Activate();
                }
                if (e.KeyCode == Keys.F1 && col == "ma_kh")
                {
                    BP_MA_CN_KH in_tr = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                    if (in_tr == null) in_tr = new BP_MA_CN_KH();
                    in_tr.Owner = this;
                    in_tr.Show();
                    in_tr.Activate();
                }
                if (e.KeyCode == Keys.F1 && col == "tinh") // chọn tỉnh
                {
                    BP_ma_tinh in_tr = (BP_ma_tinh)Cthuvien.form2.Ff_MO("BP_ma_tinh");
                    if (in_tr == null) in_tr = new BP_ma_tinh();
                    in_tr.Owner = this;
                    in_tr.Show();
                    in_tr.Activate();
                }
                if (e.KeyCode == Keys.F1 && col == "kluong")
                {
                    string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk in_tr = (frm_sk)Cthuvien.form2.Ff_MO("frm_sk");
                    if (in_tr == null) in_tr = new frm_sk(b_so_id);
                    in_tr.Owner = this;
                    in_tr.Show();
                    in_tr.Activate();
                }
                if (e.KeyCode == Keys.F2 && col == "kluong")
                {
                    string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk in_tr = (frm_sk)Cthuvien.form2.Ff_MO("frm_sk");
                    if (in_tr == null) in_tr = new frm_sk(b_so_id);
                    in_tr.Owner = this;
                    in_tr.Show();
                    in_tr.Activate();
                }
                #endregion F1
                #region Enter
                if (e.KeyCode == Keys.Enter)
                {
                    b_enter = true;
                    #region
                    switch (col)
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
                        case "cod":
                            ktra_cod(gr_lke, "cod");
                            break;
                        case "ng_phat":
                            xuong_dong(gr_lke);
                            break;
                        default:
                            next_cell(gr_lke, b_so_cot);
                            break;
                    }
                    #endregion
                }
                #endregion
                #region Down và up
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    int b_dong = gr_lke.ActiveRow.Index;
                    int delta = gr_lke.Rows.Count - 1;
                    if (e.KeyCode == Keys.Down)
                    {
                        if (b_dong < delta) b_dong++;
                    }
                    else
                    {
                        if (b_dong > 0) b_dong--;
                    }
                    if (col != "pt_tt")
                    {
                        gr_lke.Rows[b_dong].Cells[col].Activate();
                        gr_lke.PerformAction(UltraGridAction.ActivateCell);
                    }
                }
                #endregion
                #region Left va right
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
                #endregion
                #region F1 va enter
                if (e.KeyCode == Keys.F1)
                {
                    switch (col)
                    {
                        case "ma_kh":
                            {
                                BP_MA_CN_KH in_tr = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                                if (in_tr == null) in_tr = new BP_MA_CN_KH();
                                in_tr.Show();
                                in_tr.Activate();
                                break;
                            }
                        case "tinh":
                            {
                                BP_ma_tinh in_tr = (BP_ma_tinh)Cthuvien.form2.Ff_MO("BP_ma_tinh");
                                if (in_tr == null) in_tr = new BP_ma_tinh();
                                in_tr.Show();
                                in_tr.Activate();
                                break;
                            }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            string b_col = gr_lke.ActiveCell.Column.Key;
            string b_mkh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            if ((b_nsd.ma_dvi == "210") & (b_mkh == ""))
            {
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
                b_mkh = b_ma_kh_spx;
            }
            if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"] + "" != "")
            {
                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }
            if (b_enter)
            {
                try
                {
                    switch (b_col)
                    {
                        case "tinh":
                            {
                                if (ma_nt.Text != "VND")
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = this.dr_den;
                                }
                                else
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                                }
                                if (tn_qt.Visible)
                                {
                                    if (tn_qt.Text == "QT")
                                    {
                                        gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = this.dr_den;
                                    }
                                    else
                                    {
                                        gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                                    }
                                }
                                break;
                            }
                        case "so_hieu":
                            {
                                b_so_hieu_cu = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                                break;
                            }
                        case "kluong":
                            {
                                if (ma_nt.Text == "USD")
                                {
                                    string dinh_dang = "###.###.###";
                                    if (b_nsd.ma_dvi == "231") dinh_dang += ".##";
                                    else dinh_dang += ".####";
                                    #region
                                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = dinh_dang;
                                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = dinh_dang;
                                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = dinh_dang;
                                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = dinh_dang;
                                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = dinh_dang;
                                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = dinh_dang;
                                    #endregion
                                }

                                try
                                {

                                    #region
                                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";
                                    int row = Cthuvien.bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                    int mask = int.Parse(b_dt_sp.Rows[row]["so_tp"].ToString());
                                    string chuoi_mask = "";
                                    if (row > 0)
                                    {
                                        if (mask == 1) chuoi_mask = ".n";
                                        if (mask == 2) chuoi_mask = ".nn";
                                        if (mask == 3) chuoi_mask = ".nnn";
                                        if (mask == 4) chuoi_mask = ".nnnn";
                                        if (mask == 5) chuoi_mask = ".nnnnn";
                                        if (mask == 6) chuoi_mask = ".nnnnnn";
                                    }

                                    int row1 = Cthuvien.bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput += chuoi_mask;
                                    #endregion
                                }
                                catch { }
                                break;
                            }
                        case "dchi":
                            {
                                ten_huyen.Text += "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                                try
                                {
                                    if (b_nsd.ma_dvi != "631")
                                    {
                                        b_dt_dchi = null;
                                        b_dt_ten_nhan = null;
                                        b_dt_dchi = Cthuvien.dbsql.Fdt_LKE(b_mkh, "CPN_DCHI_KH_LKE");
                                        dr_dchi_ct.DataSource = b_dt_dchi;
                                    }
                                }
                                catch (Exception ex2)
                                {
                                    MessageBox.Show(ex2.Message);
                                }
                                break;
                            }
                        case "ten_kh":
                            {
                                try
                                {
                                    if (b_nsd.ma_dvi != "631")
                                    {
                                        b_dt_ten_nhan = null;
                                        b_dt_ten_nhan = Cthuvien.dbsql.Fdt_LKE(b_mkh, "CPN_TEN_NHAN_LKE");
                                        dr_ten_nhan.DataSource = b_dt_ten_nhan;
                                    }
                                }
                                catch (Exception ex1)
                                {
                                    MessageBox.Show(ex1.Message);
                                }
                                break;
                            }
                        case "vung_sau":
                            {
                                ktra_bs(gr_lke, "vung_sau");
                                break;
                            }
                        case "cuoc_chinh":
                            {
                                if (gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "" ||
                                    gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "0")
                                {
                                    cuoc_chinh1();
                                }
                                break;
                            }
                        case "tong_cuoc":
                            {
                                tong_cuoc1();
                                break;
                            }
                        case "ghi_chu":
                            {
                                if (!dthu.Checked)
                                {
                                    tong_cuoc1();
                                }
                                break;
                            }
                        case "loai_bp":
                            {
                                ktra_lbp(gr_lke, "loai_bp");
                                break;
                            }
                    }
                }
                catch { }
            }
        }

        private void P_HOI_PPNL()
        {
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            string t_den = gr_lke.ActiveRow.Cells["tinh"].Text;
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (b_nsd.ma_dvi == "190")
            {
                b_ma_kh = P_HOI_MA_kh(b_ma_kh);
            }
            string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
            string b_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            string b_calralix = tu_dvi.Text;
            object[] obj = { b_ma_kh, b_loai_bp, t_den, b_huyen, b_calralix };
            DataTable dt_cc = new DataTable();
            try
            {
                dt_cc = Cthuvien.dbsql.Fdt_LKE(obj, "CPN_HOI_PPNL");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void cuoc_chinh1()
        {
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            string t_den = gr_lke.ActiveRow.Cells["tinh"].Text;
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (b_nsd.ma_dvi == "190")
            {
                b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                int row = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_tinh, "ten", t_den);
                t_den = Cthuvien.se.b_dt_tinh.Rows[row]["ma_tinh"].ToString();
            }
            string b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            if (b_nsd.ma_dvi == "210")
            {
                string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                int so_sl = 0;
                DataTable tam = null;
                int tim_trung = -1;
                try
                {
                    tim_trung = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_sk, "so_id", so_id);
                }
                catch { }
                if (tim_trung >= 0)
                {
                    tam = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_sk, "so_id", so_id);
                }
                else
                {
                    if (double.Parse(so_id) > 100000)
                    {
                        try
                        {
                            object[] obj2 = { so_id };
                            tam = Cthuvien.dbsql.Fdt_LKE(obj2, "CPN_SK_XEM");
                        }
                        catch { }
                    }
                }
                try
                {
                    Cthuvien.bang.P_BO_HANG(ref Cthuvien.se.b_dt_sk, "so_id", so_id);
                    Cthuvien.bang.P_THEM_HANG(ref Cthuvien.se.b_dt_sk, tam);
                }
                catch { if (tam != null) Cthuvien.se.b_dt_sk = tam.Copy(); }
                try
                {
                    for (int b_dong = 0; b_dong < Cthuvien.se.b_dt_sk.Rows.Count; b_dong++)
                    {
                        if (Cthuvien.se.b_dt_sk.Rows[b_dong]["so_id"].ToString() == so_id)
                        {
                            so_sl = so_sl + (int.Parse(Cthuvien.se.b_dt_sk.Rows[b_dong]["kluong"].ToString())
                                * int.Parse(Cthuvien.se.b_dt_sk.Rows[b_dong]["so_luong"].ToString()));
                        }
                    }
                }
                catch { }
                if (so_sl > int.Parse(b_kluong))
                {
                    b_kluong = so_sl.ToString();
                }
            }

            int usd;
            if (ma_nt.Text == "USD") usd = 1;
            else usd = 0;
            if (tn_qt.Text == "QT") usd = 1;
            string b_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            if (b_loai_bp == "") b_loai_bp = "1";
            int b_huyen = 0;
            try
            {
                b_huyen = Cthuvien.chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string b_bang_cuoc = "";
            if (chk_dtac.Checked)
            {
                try
                {
                    b_bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    b_bang_cuoc = "0";
                }
            }
            else
            {
                b_bang_cuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
            }
            try
            {
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    b_bang_cuoc = "";
                }
            }
            catch { }
            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
            {
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    b_bang_cuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
                }
            }
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;
            string b_tinh_gui = tinh_gui.Text;
            int b_ngay_nh = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            try
            {
                #region
                DataTable dt_cc = P_CUOC_CHINH(1, b_ma_kh, b_bang_cuoc, b_loai_bp, b_kluong, t_den, b_huyen, usd, b_tinh_gui, b_ngay_nh);
                if (gr_lke.ActiveRow.Index == 0)
                {
                    ma_nt.Text = dt_cc.Rows[0]["ma_nt"].ToString();
                    if (ma_nt.Text == "") ma_nt.Text = "VND";
                }
                int so_dong = 0;
                try
                {
                    so_dong = gr_lke.ActiveCell.Row.Index;
                }
                catch
                {
                }
                if (
                        (b_nsd.ma_dvi == "270") || (b_nsd.ma_dvi == "490") || (b_nsd.ma_dvi == "320")
                        || (b_nsd.ma_dvi == "680") || (b_nsd.ma_dvi == "681") || (b_nsd.ma_dvi == "682") || (b_nsd.ma_dvi == "683") || (b_nsd.ma_dvi == "684")
                        || (b_nsd.ma_dvi == "685") || (b_nsd.ma_dvi == "686") || (b_nsd.ma_dvi == "687") || (b_nsd.ma_dvi == "688")
                        )
                {
                    if (so_dong == 0)
                    {
                        ma_nt.Text = dt_cc.Rows[0]["ma_nt"].ToString();
                    }
                    if (so_dong > 0)
                    {
                        if (ma_nt.Text != dt_cc.Rows[0]["ma_nt"].ToString())
                        {

                            MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi");
                            return;
                        }
                    }
                    if (dt_cc.Rows[0]["ma_nt"].ToString() == "USD")
                    {
                        string dinh_dang = "###.###.###";
                        if (b_nsd.ma_dvi == "231") dinh_dang += ".##";
                        else dinh_dang += ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = dinh_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = dinh_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = dinh_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = dinh_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = dinh_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = dinh_dang;
                    }
                }
                if (b_nsd.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM"
                    || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN"))
                {
                }
                else
                {
                    if (b_kieu_cty == "740" | b_kieu_cty == "200")
                    {
                    }
                    else
                    {
                        if (dt_cc.Rows[0][0].ToString() == "0")
                        {
                            MessageBox.Show("Lỗi: chưa khai cước");
                            return;
                        }
                    }
                }
                gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = dt_cc.Rows[0][0].ToString();
                gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_bang_cuoc;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt_cc.Rows[0][1].ToString();
                gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt_cc.Rows[0][4].ToString();

                b_phu_phi = Cthuvien.chuyen.OBJ_N(dt_cc.Rows[0][2].ToString());
                #endregion
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                return;
            }
            tong_cuoc1();

        }


        private void cuoc_chinh_dong(int b_dong)
        {
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            string t_den = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            string b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            string b_kluong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            int usd;
            if (ma_nt.Text == "USD") usd = 1;
            else usd = 0;
            string b_loai_bp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;
            int b_huyen = 0;
            try
            {
                b_huyen = Cthuvien.chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string b_bang_cuoc = "";
            if (chk_dtac.Checked)
            {
                try
                {
                    b_bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    b_bang_cuoc = "0";
                }
            }
            else
            {
                b_bang_cuoc = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString();
            }
            try
            {
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C")
                {
                    b_bang_cuoc = "";
                }
            }
            catch { }
            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;
            string b_tinh_gui = tinh_gui.Text;
            int b_ngay_nh = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            try
            {
                #region
                DataTable dt_cc = P_CUOC_CHINH(1, b_ma_kh, b_bang_cuoc, b_loai_bp, b_kluong, t_den, b_huyen, usd, b_tinh_gui, b_ngay_nh);
                if (b_nsd.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM"
                    || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN"))
                {
                }
                else
                {
                    if ((b_nsd.ma_dvi == "520") || (b_nsd.ma_dvi == "740") || (b_nsd.ma_dvi == "741")
                        || (b_nsd.ma_dvi == "743") || (b_nsd.ma_dvi == "641") || (b_nsd.ma_dvi == "320"))
                    {
                    }
                    else
                    {
                        if (dt_cc.Rows[0][0].ToString() == "0")
                        {
                            MessageBox.Show("Lỗi: chưa khai cước");
                            return;
                        }
                    }
                }
                gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = dt_cc.Rows[0][0].ToString();
                gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = b_bang_cuoc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = dt_cc.Rows[0][1].ToString();
                gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = dt_cc.Rows[0][4].ToString();
                b_phu_phi = Cthuvien.chuyen.OBJ_N(dt_cc.Rows[0][2].ToString());
                #endregion
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                return;
            }
            tong_cuoc_dong(b_dong);
        }
        private string P_HOI_MA_kh(string b_ten_tat)
        {
            int row = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ten_tat", b_ten_tat);
            return Cthuvien.se.b_dt_ma_kh.Rows[row]["ma"].ToString();
        }
        private string P_HOI_TEN_TAT(string b_ma_kh)
        {
            int row = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma_kh);
            return Cthuvien.se.b_dt_ma_kh.Rows[row]["ten_tat"].ToString();
        }
    }
}
