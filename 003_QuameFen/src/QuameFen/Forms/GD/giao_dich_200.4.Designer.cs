using System;
using System.Data;
using Cthuvien;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    partial class giao_dich_200 : Cthuvien.fnhap
    {
        #region KTRA_LBP
        private void ktra_kluong(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd b_dt_nsd = Cthuvien.se.Fse_KTRA();
            string b_tem = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
            if (b_tem == "" || b_tem == "0") gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();

            if (trang_thai.Text == "Treo" )
            {
                next_cell(gr, b_so_cot);
            }else
            {

                if (chk_dtac.Checked)
                {
                    try
                    {
                        if (ma_bcuoc.SelectedValue.ToString() == "")
                        {

                            MessageBox.Show("Lỗi: Chọn đối tác");
                            return;
                        }
                    }
                    catch
                    {
                        if (Cthuvien.lenh.FQL_KTRA("khai_thac") != "C")
                        {
                            MessageBox.Show("Lỗi: chưa chọn tuyến phát");
                            return;
                        }
                    }

                }
                try
                {
                    if (trang_thai.Text == "Treo")
                    {
                        next_cell(gr, b_so_cot);
                    }
                    else
                    {
                        if (b_dt_nsd.ma_dvi != "631")
                        {
                            cuoc_chinh1();
                            string p_tem_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;

                            if (b_dt_nsd.ma_dvi == "190")
                            {
                                p_tem_ma_kh = P_HOI_MA_kh(p_tem_ma_kh);
                            }


                            if (b_dt_nsd.ma_dvi == "250" && (p_tem_ma_kh == "TTHY" || p_tem_ma_kh == "TTCM" || p_tem_ma_kh == "TTHCM" || p_tem_ma_kh == "TTBG" || p_tem_ma_kh == "TTBN"))
                            {
                                next_cell(gr, b_so_cot);
                            }
                            else if (b_dt_nsd.ma_dvi == "740"
                                || b_dt_nsd.ma_dvi == "741"
                                || b_dt_nsd.ma_dvi == "743"

                                || b_dt_nsd.ma_dvi == "150"

                                || b_dt_nsd.ma_dvi == "540"

                                || b_dt_nsd.ma_dvi == "330"
                                || b_dt_nsd.ma_dvi == "310"

                                || b_dt_nsd.ma_dvi == "631"

                                || b_dt_nsd.ma_dvi == "960"
                                || b_dt_nsd.ma_dvi == "961"
                                || b_dt_nsd.ma_dvi == "962"
                                || b_dt_nsd.ma_dvi == "963"
                                || b_dt_nsd.ma_dvi == "964"

                                || b_dt_nsd.ma_dvi == "700"
                                || b_dt_nsd.ma_dvi == "710"
                                || b_dt_nsd.ma_dvi == "720"


                                )
                            {

                                next_cell(gr, b_so_cot);
                            }
                            else if (Cthuvien.chuyen.OBJ_N(gr_lke.ActiveRow.Cells["cuoc_chinh"].Value) > 0)
                            {
                                next_cell(gr, b_so_cot);
                            }
                        }
                        else
                        {
                            next_cell(gr, b_so_cot);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("lỗi: khối lượng " + ex.Message);
                }
            }
        }
        private void ktra_dthoai(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                if (Cthuvien.lenh.FQL_KTRA("kieu_000") == "C")
                {
                    b_kieu_cty = "000";
                }
            }
            catch
            { }

            if (b_kieu_cty == "000")
            {
                string b_t = gr_lke.ActiveRow.Cells["dien_thoai"].Text.ToString().Trim();
                if (b_t == "")
                {
                    MessageBox.Show("loi: Chưa nhập điện thoại người nhận :loi");
                    return;
                }
            }


            string p_ma_kh = gr.ActiveRow.Cells["ma_kh"].Text.ToString().Trim();
            string p_dien_thoai = gr.ActiveRow.Cells["dien_thoai"].Text.ToString().Trim();
            object[] p_1 =
            {
                p_ma_kh,
                p_dien_thoai
            };

            try
            {
                DataTable p_dt = dbsql.Fdt_LKE(p_1, "CPN_DT_XEM");


                DataTable b_tinh = Cthuvien.se.b_dt_tinh.Copy();
                bang.P_BO_COT(ref b_tinh, "ma", "kvuc");
                bang.P_DOI_VTRI(ref b_tinh, "ma_tinh", "ten");
                bang.P_DOI_TENCOL(ref b_tinh, "ma_tinh", "ma");


                DataTable b_qt = dbsql.Fdt_LKE("CPN_NUOC_LKE");
                bang.P_DOI_VTRI(ref b_qt, "ma", "ten");


                if (tn_qt.Text == "QT")
                {
                    dr_tinh.DataSource = b_qt;
                    dr_tinh.DisplayMember = "ten"; dr_tinh.ValueMember = "ma";

                    dr_den.DataSource = b_qt;
                    dr_den.DisplayMember = "ten"; dr_den.ValueMember = "ma";
                }
                else
                {
                    dr_tinh.DisplayMember = "ma"; dr_tinh.ValueMember = "ma";
                    dr_tinh.DataSource = b_tinh;
                    dr_den.DataSource = b_tinh;
                    dr_den.DisplayMember = "ma"; dr_den.ValueMember = "ma";
                }

                if (p_dt.Rows.Count > 0)
                {
                    if (gr.ActiveRow.Cells["ten_kh"].Text.ToString().Trim() == "")
                        gr.ActiveRow.Cells["ten_kh"].Value = p_dt.Rows[0]["ten"].ToString();
                    if (gr.ActiveRow.Cells["dchi"].Text.ToString().Trim() == "")
                        gr.ActiveRow.Cells["dchi"].Value = p_dt.Rows[0]["dchi"].ToString();
                    if (gr.ActiveRow.Cells["tinh"].Text.ToString().Trim() == "")
                        gr.ActiveRow.Cells["tinh"].Value = p_dt.Rows[0]["tinh"].ToString();
                }

            }
            catch
            {
            }
            next_cell(gr, b_so_cot);
        }
        private void ktra_tinh(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            if (ma_nt.Text == "")
            {
                ma_nt.Text = "VND";
            }
            Cthuvien.se.se_nsd b_dt_nsd = Cthuvien.se.Fse_KTRA();
            if (tn_qt.Visible) {
                if (tn_qt.Text == "TN")
                {
                    P_KTRA_TN(gr, b_cot);
                }
                else
                {
                    P_KTRA_QT(gr, b_cot);
                }
            }
            else
            {
                if (ma_nt.Text == "VND")
                {
                    P_KTRA_TN(gr, b_cot);
                }
                else
                {
                    P_KTRA_QT(gr, b_cot);
                }
            }

            string p_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            DataTable b_huyen = dbsql.Fdt_LKE(p_tinh, "VTAI_MA_HUYEN_XEM");
            Cthuvien.bang.P_BO_COT(ref b_huyen, "ma_tinh", "huyen");
            Cthuvien.bang.P_DOI_VTRI(ref b_huyen, "ma", "ten");
            dr_huyen.DataSource = b_huyen;
            dr_huyen.DisplayMember = "ten";
            dr_huyen.ValueMember = "ma";
        }
        private string ktra_huyen_tinh(string b_tinh, string b_huyen)
        {

            DataTable p_dt_hv = dbsql.Fdt_LKE(b_tinh, "VTAI_MA_HUYEN_XEM");

            int p_tim;
            if (b_nhap_file == 1)
            {
                p_tim = 1;

            }else if (b_xemlai == 1)
            {
                p_tim = 1;
            }else
            {
                p_tim = bang.Fi_TIM_ROW(p_dt_hv, "ma", b_huyen.ToUpper());
            }

            if (p_tim < 0)
            {
                return "false";
            }
            else
            {

                return "true";
            }
        }
        private void ktra_huyen()
        {
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            DataTable p_dt_hv = dbsql.Fdt_LKE(b_tinh, "VTAI_MA_HUYEN_XEM");
            for (int i = 0; i < p_dt_hv.Rows.Count; i++)
            {
                p_dt_hv.Rows[i]["ten"] = p_dt_hv.Rows[i]["ten"].ToString().ToUpper();
            }

            string p_huyen;
            int p_tim;
            p_huyen = gr_lke.ActiveRow.Cells["quan_huyen"].Text.ToString().Trim();
            p_tim = bang.Fi_TIM_ROW(p_dt_hv, "ten", p_huyen.ToUpper());
            if (p_huyen == "")
            {
                MessageBox.Show("loi: Chưa nhập quận huyện :loi");
            }
            else
            {

                if (p_tim < 0)
                {
                    if (tn_qt.Text == "TN")
                    {
                        MessageBox.Show("loi:Sai tên quận huyện :loi");
                        return;
                    }
                    else
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                }
                else
                {
                    string b_tem = p_dt_hv.Rows[p_tim]["ma_huyen"].ToString();
                    gr_lke.ActiveRow.Cells["huyen"].Value = b_tem.ToUpper();
                    next_cell(gr_lke, b_so_cot);
                }
            }
        }
        private void huyen_lke()
        {
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            DataTable p_dt_hv = dbsql.Fdt_LKE(b_tinh, "VTAI_MA_HUYEN_XEM");
            bang.P_BO_COT(ref p_dt_hv, "ma_tinh", "huyen");
            bang.P_DOI_VTRI(ref p_dt_hv, "ma", "ten");
            dr_huyen.DataSource = p_dt_hv;
            dr_huyen.DisplayMember = "ten";
            dr_huyen.ValueMember = "ma";
        }
        private void xa_lke()
        {
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            string b_huyen = "";
            try
            {
                b_huyen = gr_lke.ActiveRow.Cells["quan_huyen"].Value.ToString();

            }
            catch { }


            DataTable p_dt_hv = dbsql.Fdt_LKE(b_tinh, b_huyen, "VTAI_MA_CALRALIX_XA_XEM");
            bang.P_DOI_VTRI(ref p_dt_hv, "ma", "ten");
            dr_xa.DataSource = p_dt_hv;
            dr_xa.DisplayMember = "ten";
            dr_xa.ValueMember = "ma";
        }
        private void ktra_xa()
        {
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            string b_huyen = "";
            try
            {
                b_huyen = gr_lke.ActiveRow.Cells["quan_huyen"].Value.ToString();
            }
            catch { }
            
           
            DataTable p_dt_hv = dbsql.Fdt_LKE(b_tinh, b_huyen, "VTAI_MA_CALRALIX_XA_XEM");
            string p_xa;
            int p_tim;
            p_xa = gr_lke.ActiveRow.Cells["xa_calralix"].Text.ToString().Trim();
            p_tim = bang.Fi_TIM_ROW(p_dt_hv, "ten", p_xa.ToUpper());


            if (p_xa == "")
            {
                MessageBox.Show("loi: Chưa nhập xã phường :loi");
            }
            else
            {
                if (p_tim < 0)
                {
                    if (tn_qt.Text == "TN")
                    {
                        MessageBox.Show("loi:Sai tên xã phường :loi");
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

        }

        private void P_KTRA_TN(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            string p_so = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            int p_tim = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_tinh, "ma_tinh", p_so.ToUpper());
            if (p_tim >= 0)
            {

                p_so = Cthuvien.se.b_dt_tinh.Rows[p_tim]["ma"].ToString();
                gr.ActiveRow.Cells["ma_tinh"].Value = p_so;

                ten_huyen.Text = Cthuvien.se.b_dt_tinh.Rows[p_tim]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";

                if (b_enter == true)
                {
                    next_cell(gr, b_so_cot);
                }
            }
            else
            {
                MessageBox.Show("Tỉnh chưa khai báo");
                gr_lke.ActiveRow.Cells["tinh"].Activate();
            }
        }
        private void P_KTRA_QT(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            int p_tim = 0;
            string p_ma = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            try
            {
                p_ma = dr_den.SelectedRow.Cells["ma"].Text;
            }
            catch { }


            for (int i = 0; i < dr_tinh.Rows.Count; i++)
            {
                if (dr_tinh.Rows[i].Cells["ma"].Value.ToString() == p_ma)
                {
                    next_cell(gr, b_so_cot);
                    ten_huyen.Text = dr_tinh.Rows[i].Cells["ten"].Value.ToString() + "  ";
                    p_tim = 1;
                    break;
                }
            }

            if (p_tim == 0)
            {
                MessageBox.Show("Lỗi: mã nước không hợp lệ");

                return;
            }
            gr.ActiveRow.Cells[b_cot].Value = p_ma;
        }
        #endregion

        private void ktra_lbp(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                Cthuvien.se.se_nsd s_dt_nsd;

                if (b_sp == "")
                {
                    DataTable b_tem = Cthuvien.se.b_dt_sp.Copy();


                    ten_huyen.Text = "";
                    for (int i = 0; i < b_tem.Rows.Count; i++)
                    {

                        ten_huyen.Text = ten_huyen.Text + b_tem.Rows[i]["ma"].ToString() + "-" + b_tem.Rows[i]["ten"].ToString() + "; ";
                        b_ma_sp = b_ma_sp + "," + b_tem.Rows[i]["ma"].ToString();

                    }

                    b_sp = ten_huyen.Text;
                    b_ma_sp = b_ma_sp + ",";

                }
                else
                {
                    ten_huyen.Text = b_sp;
                }

                s_dt_nsd = Cthuvien.se.Fse_KTRA();
                
                if (s_dt_nsd.ma_dvi == "610" || s_dt_nsd.ma_dvi == "611" || s_dt_nsd.ma_dvi == "590" || s_dt_nsd.ma_dvi == "591")
                {
                    string p_tem = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                    int p_tim = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", p_tem);
                    
                    if (p_tim >= 0)
                    {                       
                       ten_huyen.Text = Cthuvien.se.b_dt_ma_kh.Rows[p_tim]["ten"].ToString() + " : " + ten_huyen.Text; 
                    }
                }
            }
            catch
            {
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }
        }

        private void ktra_bill_dtac(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_sp == "")
                {


                    DataTable b_tem = Cthuvien.se.b_dt_sp.Copy();


                    ten_huyen.Text = "";
                    for (int i = 0; i < b_tem.Rows.Count; i++)
                    {

                        ten_huyen.Text = ten_huyen.Text + b_tem.Rows[i]["ma"].ToString() + "-" + b_tem.Rows[i]["ten"].ToString() + "; ";
                        b_ma_sp = b_ma_sp + "," + b_tem.Rows[i]["ma"].ToString();

                    }

                    b_sp = ten_huyen.Text;
                    b_ma_sp = b_ma_sp + ",";

                }
                else
                {
                    ten_huyen.Text = b_sp;
                }

                next_cell(gr, b_so_cot);

            }
            catch
            {
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }
        }

        private void ktra_loai_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                string b_tem = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                if (b_tem == "") return;
                if (b_ma_sp.Contains("," + b_tem + ",") == false)
                {
                    MessageBox.Show("lỗi: loại bưu phẩm");
                }
                else
                {
                    next_cell(gr, b_so_cot);
                }

            }
            catch
            {
                MessageBox.Show("Lỗi: Loại bưu phẩm");
            }
        }

        private void ktra_dv(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                string b_tem = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();
                b_tem = b_tem.Replace(" ", "");
                b_tem = b_tem.Replace(" ", "");

                gr.ActiveRow.Cells[b_cot].Value = b_tem;
                string so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.Trim();
                string[] p_tam = System.Text.RegularExpressions.Regex.Split(b_tem, ",");
                DataTable dt = new DataTable();
                DataTable dt_cod = new DataTable();

                if (b_tem.Trim() != "")
                {
                    try
                    {
                        dt = Cthuvien.bang.Fdt_LOC(Cthuvien.se.dv_gt, "so_hieu", so_hieu);

                    }
                    catch
                    {
                    }
                    try
                    {
                        dt_cod = Cthuvien.bang.Fdt_LOC(Cthuvien.se.cod, "so_hieu", so_hieu);

                    }
                    catch
                    {
                    }

                    for (int i = 0; i < p_tam.Length; i++)
                    {
                        if (p_tam[i].Trim() != "")
                        {
                            if (b_ma_dv.Contains(string.Format(",{0},", p_tam[i])) == false)
                            {
                                if (Cthuvien.bang.Fi_TIM_ROW(dt, "ma", p_tam[i]) < 0)
                                {
                                    if (p_tam[i] == "COD")
                                    {
                                    }
                                    else
                                {
                                    MessageBox.Show(string.Format("Lỗi: dịch vụ {0} chưa khai báo", p_tam[i]));
                                    return;
                                }
                                    
                                    
                                }
                            }
                        }
                    }
                    cuoc_bs1();
                }
                else
                {

                }

                Cthuvien.se.se_nsd b_dt_nsd = Cthuvien.se.Fse_KTRA();
                if (b_loi_dv == "")
                    next_cell(gr_lke, b_so_cot);


            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: dịch vụ " + ex.Message);
            }
        }

        private void ktra_cod(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                if (gr.ActiveRow.Cells[b_cot].Text.Trim() == ""
                    || gr.ActiveRow.Cells[b_cot].Text.Trim() == "0"
                    )
                {
                    gr.ActiveRow.Cells[b_cot].Value = "0";

                    if (gr.ActiveRow.Cells["vung_sau"].Text.Trim() != "")
                    {
                        b_tem_cuoc_cod = 0;
                        b_tem_cuoc_cod_dtac = 0;
                        cuoc_bs_temp();
                        double cuoc_tem = 0;
                        cuoc_tem = cuoc_tem + b_tem_cuoc_dv;
                        double cuoc_phat_tem = 0;
                        cuoc_phat_tem = cuoc_phat_tem + b_tem_cuoc_dv_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = cuoc_tem;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = cuoc_phat_tem;
                    }
                    else
                    {
                        int b_tien = int.Parse(gr.ActiveRow.Cells[b_cot].Text);
                        tinh_cuoc_cod(b_tien);
                        cuoc_bs_temp();
                        double cuoc_tem = 0;
                        double cuoc_phat_tem = 0;

                        cuoc_tem = b_tem_cuoc_dv + b_tem_cuoc_cod;
                        cuoc_phat_tem = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = cuoc_tem;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = cuoc_phat_tem;

                    }

                    gr_lke.ActiveRow.Cells["so_cod"].Value = "";
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = "0";
                    gr_lke.ActiveRow.Cells["so_hd"].Value = "";

                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";
                    next_cell(gr_lke, b_so_cot);
                }
                else
                {

                    int b_tien = int.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",", ""));
                    tinh_cuoc_cod(b_tien);

                    next_cell(gr_lke, b_so_cot);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: COD " + ex.Message);
            }
        }
        private void ktra_bs(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_dv == "")
                {

                    DataTable b_tem = Cthuvien.se.b_dt_dv.Copy();

                    ten_huyen.Text = "";
                    for (int i = 0; i < b_tem.Rows.Count; i++)
                    {

                        ten_huyen.Text = ten_huyen.Text + b_tem.Rows[i]["ma"].ToString() + "-" + b_tem.Rows[i]["ten"].ToString() + "; ";
                        b_ma_dv = b_ma_dv + "," + b_tem.Rows[i]["ma"].ToString();


                    }

                    b_dv = ten_huyen.Text;
                    b_ma_dv = b_ma_dv + ",";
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
    }
}
