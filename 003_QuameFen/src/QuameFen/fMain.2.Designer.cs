using System;

namespace QuameFen
{
    partial class fMain
    {
        private System.Windows.Forms.ToolStripMenuItem GD;
        private System.Windows.Forms.ToolStripMenuItem KT;
        private System.Windows.Forms.ToolStripMenuItem BC;
        #region các hàm
        private void MA_PBKH_Click(object sender, EventArgs e)
        {    
             System.Data.DataTable dt = P_KTRA_QU("HT", "HHT", "X");
             if (dt.Rows[0][0].ToString() == "")
             {
                 Forms.KH.kh_ma_pb f = (Forms.KH.kh_ma_pb)Cthuvien.form2.Ff_MO("kh_ma_pb");
                 if (f == null) f = new Forms.KH.kh_ma_pb();
                 f.MdiParent = this;
                 f.Show();
                 f.Activate();
             }
             else
             {
                 System.Windows.Forms.MessageBox.Show(dt.Rows[0][0].ToString());
             }
          
        }

        private void MA_KH_Click(object sender, EventArgs e)
        {
            
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            try
            {
                System.Data.DataTable dt = P_KTRA_QU("HT", "HHT", "X");
                if (dt.Rows[0][0].ToString() == "")
                {
                    {
                        if (nsd.ma_dvi == "660")
                        {
                            BP_MA_CN_KH_660 f = (BP_MA_CN_KH_660)Cthuvien.form2.Ff_MO("BP_MA_CN_KH_660");
                            if (f == null) f = new BP_MA_CN_KH_660();
                            f.MdiParent = this;
                            f.Show();
                            f.Activate();
                        }
                        else
                        {
                            BP_MA_CN_KH f = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                            if (f == null) f = new BP_MA_CN_KH();
                            f.MdiParent = this;
                            f.Show();
                            f.Activate();
                        }
                    }

                }
                else { System.Windows.Forms.MessageBox.Show(dt.Rows[0][0].ToString()); }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        private System.Data.DataTable P_KTRA_QU(string b_md, string b_nv, string b_qu)
        {
            object[] p_cap = { b_md, b_nv, b_qu };
            System.Data.DataTable dt = Cthuvien.dbsql.Fdt_LKE(p_cap, "CPN_MA_NSD_HOI_Q");
            return dt;
        }
        private void DT_CT_NGAY_Click(object sender, EventArgs e)
        {

            System.Data.DataTable dt=P_KTRA_QU("BC", "BDT", "X");
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            if (dt.Rows[0][0].ToString() == "")
            {
                if (nsd.ma_dvi != "720")
                {
                    Forms.xem_bao_cao_chung f = new Forms.xem_bao_cao_chung();
                    f.lable1 = "Doanh thu chi tiết theo ngày ";
                    f.lable2 = "Từ ngày";
                    f.lable3 = "Đến ngày";
                    f.visible11 = true;
                    if (nsd.ma_dvi == "250")
                    {
                        f.visible17 = true;
                    }
                    f.ten_bao_cao = "doanh_thu";
                    if (nsd.ma_dvi == "370")
                    {
                        if (nsd.nsd == "HCM")
                        {
                            System.Windows.Forms.MessageBox.Show("loi:khong vuot quyen:loi");
                            return;
                        }
                        f.visible8 = true;
                        f.visible4 = true;
                        f.visible5 = false;
                        f.lable5 = "Giao hàng";
                    }
                    else
                    {
                        f.visible5 = true;
                        f.visible13 = true;
                        if (nsd.ma_dvi == "682")
                        {
                            f.visible18 = true;
                        }
                        f.lable5 = "NSD";
                        f.lable4 = "Nơi đến";
                    }
                    f.MdiParent = this;
                    f.Show();
                }
                else
                {
                    Forms.xem_bao_cao_dthu f = new Forms.xem_bao_cao_dthu();
                    f.lable1 = "Doanh thu chi tiết theo ngày ";
                    f.lable2 = "Từ ngày";
                    f.lable3 = "Đến ngày";                    
                    f.ten_bao_cao = "doanh_thu";                    
                        f.visible5 = true;
                        f.visible13 = true;                       
                        f.lable5 = "NSD";
                        f.lable4 = "Nơi đến";
                    
                    f.Show();
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(dt.Rows[0][0].ToString());
            }
          
        }
        private void DT_CT_KH_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BC", "BDT", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        System.Windows.Forms.MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                }
                if (nsd.ma_dvi == "5900")
                {
                    Forms.xem_bao_cao_grid f = new Forms.xem_bao_cao_grid();
                    f.ten_bao_cao = "cong_no";
                    f.MdiParent = this;
                    f.Show();
                }
                else
                {
                    Forms.xem_bao_cao_chung f = new Forms.xem_bao_cao_chung();
                    f.visible3 = true;
                    f.visible6 = true;
                    f.visible7 = false;
                    if (nsd.ma_dvi == "250" || nsd.ma_dvi == "251" || nsd.ma_dvi == "252"
                        || nsd.ma_dvi == "253" || nsd.ma_dvi == "254" || nsd.ma_dvi == "255")
                    {
                        f.visible17 = true;
                    }
                    f.lable2 = "Từ ngày";
                    f.lable3 = "Đến ngày";
                    f.lable4 = "Mã KH";
                    f.check1 = "Bill chưa thanh toán";
                    f.MdiParent = this;
                    f.lable1 = "Doanh thu khách hàng chi tiết ";
                    f.ten_bao_cao = "cong_no";
                    f.Show();
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(dt.Rows[0][0].ToString());
            }           
        }
        private void CP_DTAC_CT_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BC", "BCP", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                Forms.xem_bao_cao f = new Forms.xem_bao_cao();
                f.ngay_dau = "01/" + DateTime.Now.ToString("MM/yyyy");
                f.ngay_cuoi =DateTime.Now.ToString("dd/MM/yyyy");
                f.visible4 = false;
                f.visible5 = false;
                f.visible6 = false;
                f.visible9 = true;
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.lable4 = "Đối tác";
                f.lable1 = "Chi phí đối tác chi tiết ";
                f.ten_bao_cao = "cong_no_dtac";                
                f.Show(); 
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }
        private void DT_NGAY_TH_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BC", "BDT", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        System.Windows.Forms.MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                }
                Forms.xem_bao_cao f = new Forms.xem_bao_cao();
                f.lable1 = "Doanh thu tổng hợp theo ngày";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.visible5 = true;
                f.lable5 = "NSD";
                f.visible7 = false;
                if (nsd.ma_dvi == "250")
                {
                    f.visible17 = true;
                }
                if (nsd.ma_dvi == "370")
                {
                    f.visible8 = true;
                    f.visible4 = false;
                }
                else
                {
                    f.lable4 = "Nơi đến";
                }
                f.visible15 = true;
                f.visible16 = true;
                f.ten_bao_cao = "doanh_thu_th";
                f.Show();
            }
            else 
            {
                System.Windows.Forms.MessageBox.Show(dt.Rows[0][0].ToString());
            }
           
        }
        private void DT_KH_TH_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BC", "BDT", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        System.Windows.Forms.MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                }
                Forms.xem_bao_cao_kh f = new Forms.xem_bao_cao_kh();
                f.lable1 = "Doanh thu tổng hợp theo khách hàng";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.lable4 = "Mã KH";
                f.visible4 = true;
                f.visible6 = true;
                f.ten_bao_cao = "cong_no_th";
                f.Show();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(dt.Rows[0][0].ToString());
            }
           
        }
        private void CP_DTAC_TH_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BC", "BDT", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                Forms.xem_bao_cao_cp f = new Forms.xem_bao_cao_cp();
                f.lable1 = "Bảng kê chi phí tổng hợp";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.visible6 = true;
                f.visible7 = false;
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        System.Windows.Forms.MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f.visible8 = true;
                }
                f.ten_bao_cao = "BKE_CP_TH";
                f.Show();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }
        private void BPHAT_TINH_TH_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BC", "BBP", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                Forms.xem_bao_cao f = new Forms.xem_bao_cao();
                f.lable2 = "Ngày";
                f.lable5 = "";
                f.lable4 = "Mã tỉnh";
                f.lable1 = "Tổng hợp tiến độ phát theo tỉnh";
                f.ten_bao_cao = "tien_do_tong_hop_tinh";
                f.Show();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(dt.Rows[0][0].ToString());
            }

        }
        private void BPHAT_KH_TH_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BC", "BBP", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                Forms.xem_bao_cao f = new Forms.xem_bao_cao();
                f.lable2 = "Ngày";
                f.lable5 = "";
                f.lable4 = "Đơn vị";
                f.lable1 = "Tổng hợp tiến độ báo phát theo khách hàng";
                f.ten_bao_cao = "tien_do_tong_hop_kh";
                f.Show();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }
        private void BPHAT_TINH_CT_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BC", "BBP", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                Forms.xem_bao_cao_chung f = new Forms.xem_bao_cao_chung();
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.lable5 = "Trạng thái";
                f.visible5 = false;
                f.visible14 = true;
                f.lable4 = "Tỉnh";
                f.lable1 = "Tiến độ nhập báo phát theo tỉnh";
                f.ten_bao_cao = "tien_do_bao_phat";
                f.Show();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }
        private void BPHAT_KH_CT_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BC", "BBP", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                Forms.xem_bao_cao_chung f = new Forms.xem_bao_cao_chung();
                f.lable2 = "Ngày ";
                f.lable5 = "";
                f.visible8 = false;
                f.visible5 = false;
                f.visible14 = true;
                f.visible13 = true;
                f.lable4 = "Mã KH";
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "682")
                {
                    f.visible18 = true;
                }
                f.lable1 = "Tiến độ nhập báo phát";
                f.ten_bao_cao = "tien_do_bao_phat_khct";
                f.Show();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }     
        private void DINH_VI_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
           
            if (nsd.ma_dvi == "120")
            {
                Forms.Tracking_120 f = (Forms.Tracking_120)Cthuvien.form2.Ff_MO("Tracking_120");
                if (f == null) f = new Forms.Tracking_120();
                f.MdiParent = this;
                f.Show();
                f.Activate();
            }

            else if (nsd.ma_dvi == "200")
            {
                Forms.dinhvi_200 f = (Forms.dinhvi_200)Cthuvien.form2.Ff_MO("dinhvi_200");
                if (f == null) f = new Forms.dinhvi_200();
                f.MdiParent = this;
                f.Show();
                f.Activate();
            }
            else
            {
                Forms.dinhvi f = (Forms.dinhvi)Cthuvien.form2.Ff_MO("dinhvi");
                if (f == null) f = new Forms.dinhvi();
                f.MdiParent = this;
                f.Show();
                f.Activate();
            }
        }
        private void TIM_KIEM_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            if (nsd.ma_dvi == "751")
            {
                Timkiem_751 f = (Timkiem_751)Cthuvien.form2.Ff_MO("Timkiem_751");
                if (f == null) f = new Timkiem_751();
                f.MdiParent = this;
                f.Show();
                f.Activate();
            }
            else if (nsd.ma_dvi == "850" || nsd.ma_dvi == "851" || nsd.ma_dvi == "200") 
            {
                transporter.Forms.KT.tim_kiem_850 f = (transporter.Forms.KT.tim_kiem_850)Cthuvien.form2.Ff_MO("tim_kiem_850");
                if (f == null) f = new transporter.Forms.KT.tim_kiem_850();
                f.MdiParent = this;
                f.Show();
                f.Activate();
            }
            else if (nsd.ma_dvi == "430" || nsd.ma_dvi == "431")
            {
                Timkiem430 f = (Timkiem430)Cthuvien.form2.Ff_MO("Timkiem430");
                if (f == null) f = new Timkiem430();
                f.MdiParent = this;
                f.Show();
                f.Activate();
            }
            else
            {
                Timkiem f = (Timkiem)Cthuvien.form2.Ff_MO("Timkiem");
                if (f == null) f = new Timkiem();
                f.MdiParent = this;
                f.Show();
                f.Activate();
            }

        }
        private void BK_TINH_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BKE", "BKE", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                Forms.xem_bao_cao f = new Forms.xem_bao_cao();
                f.lable2 = "Ngày CT";
                f.visible5 = false;
                f.visible6 = false;
                f.visible7 = false;
                f.visible9 = true;
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    f.visible7 = true;
                    f.visible5 = false;
                    f.visible8 = true;
                    f.visible2 = false;

                }
                f.lable5 = "Túi số";
                f.ngay_dau = DateTime.Now.ToString("dd/MM/yyyy");
                f.lable1 = "Bản kê đi tỉnh";
                f.ten_bao_cao = "bd3_tinh";
                f.Show();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }
        private void BK_KH_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BKE", "BKE", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        System.Windows.Forms.MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }

                }
                Forms.xem_bao_cao f = new Forms.xem_bao_cao();
                f.lable2 = "Ngày gửi";
                f.visible2 = false;
                f.visible5 = true;
                f.visible6 = false;
                f.lable5 = "Túi số";
                f.lable4 = "Mã KH";
                f.lable1 = "Bản kê khách hàng";
                f.ten_bao_cao = "bd3_kh";
                f.Show();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }
        private void BK_DTAC_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BKE", "DTC", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        System.Windows.Forms.MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                }
                Forms.xem_bao_cao f = new Forms.xem_bao_cao();
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.visible2 = true;
                f.visible5 = true;
                f.visible6 = false;
                f.visible4 = false;
                f.visible9 = true;
                f.visible12 = true;
                f.visible13 = true;
                f.visible18 = true;
                f.lable5 = "Chuyến thư";
                f.ngay_dau = DateTime.Now.ToString("dd/MM/yyyy");
                f.ngay_cuoi = DateTime.Now.ToString("dd/MM/yyyy");
                f.lable1 = "Bản kê đối tác";
                f.ten_bao_cao = "bd3_doitac";
                f.Show();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(dt.Rows[0][0].ToString());
            }
           
        }
        private void BK_GCHU_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BKE", "BKE", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM") return;
                }
                Forms.xem_bao_cao f = new Forms.xem_bao_cao();
                f.lable2 = "Từ ngày";
                f.visible2 = true;
                f.ngay_dau = "01/" + DateTime.Now.ToString("MM/yyyy");
                f.ngay_cuoi = DateTime.Now.ToString("dd/MM/yyyy");
                f.lable4 = "";
                f.lable1 = "Bản kê có ghi chú";
                f.ten_bao_cao = "bd3_gchu";
                f.Show();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }        
        private void MA_DVI_Click(object sender, EventArgs e)
        {

            HT_ma_dvi f = (HT_ma_dvi)Cthuvien.form2.Ff_MO("HT_ma_dvi");
            if (f == null) f = new HT_ma_dvi();
            f.MdiParent = this;
            f.Show();
            f.Activate();
        }
        private void VUNG_CUOC_Click(object sender, EventArgs e)
        {
        }
        private void MC_COD_Click(object sender, EventArgs e)
        {

            transporter.Forms.GD.cod f = (transporter.Forms.GD.cod)Cthuvien.form2.Ff_MO("cod");
            if (f == null) f = new transporter.Forms.GD.cod();
            f.MdiParent = this;
            f.Show();
            f.Activate();
        }        
        private void VUNG_DV_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("HT", "HHT", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                transporter.Forms.Ma.cpn_ma_vung_dv f = (transporter.Forms.Ma.cpn_ma_vung_dv)Cthuvien.form2.Ff_MO("cpn_ma_vung_dv");
                if (f == null) f = new transporter.Forms.Ma.cpn_ma_vung_dv();
                f.MdiParent = this;
                f.Show();
                f.Activate();
            }
            else { System.Windows.Forms.MessageBox.Show(dt.Rows[0][0].ToString()); }
           
        }      
        private void CUOC_DV_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            System.Data.DataTable dt = P_KTRA_QU("CPN", "NTN", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                if (nsd.ma_dvi == "230" || nsd.ma_dvi == "239")
                {
                    transporter.Forms.KH.kh_cuoc_dv_vtai f = (transporter.Forms.KH.kh_cuoc_dv_vtai)Cthuvien.form2.Ff_MO("kh_cuoc_dv");
                    if (f == null) f = new transporter.Forms.KH.kh_cuoc_dv_vtai();
                    f.MdiParent = this;
                    f.Show();
                    f.Activate();
                }
                else
                {
                    transporter.Forms.KH.kh_cuoc_dv f = (transporter.Forms.KH.kh_cuoc_dv)Cthuvien.form2.Ff_MO("kh_cuoc_dv");
                    if (f == null) f = new transporter.Forms.KH.kh_cuoc_dv();
                    f.MdiParent = this;
                    f.Show();
                    f.Activate();
                }
            }
            else { System.Windows.Forms.MessageBox.Show(dt.Rows[0][0].ToString()); }          

           
        }
        private void KIEU_QL_Click(object sender, EventArgs e)
        {

            transporter.Forms.Ma.kieu_ql f = (transporter.Forms.Ma.kieu_ql)Cthuvien.form2.Ff_MO("kieu_ql");
            if (f == null) f = new transporter.Forms.Ma.kieu_ql();
            f.MdiParent = this;
            f.Show();
            f.Activate();
        }
        private void THANH_TOAN_Click(object sender, EventArgs e)
        {
        }
        private void HT_NSD_Click(object sender, EventArgs e)
        {

            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            System.Data.DataTable dt = P_KTRA_QU("HT", "HND", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                if (nsd.ma_dvi == "120")
                {
                    bp_ma_nsd_120 f = (bp_ma_nsd_120)Cthuvien.form2.Ff_MO("bp_ma_nsd_120");
                    if (f == null) f = new bp_ma_nsd_120();
                    f.MdiParent = this;
                    f.Show();
                    f.Activate();
                }
                else
                {
                    bp_ma_nsd f = (bp_ma_nsd)Cthuvien.form2.Ff_MO("bp_ma_nsd");
                    if (f == null) f = new bp_ma_nsd();
                    f.MdiParent = this;
                    f.Show();
                    f.Activate();
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(dt.Rows[0][0].ToString());
            }
          
        }

        private void SL_DEN_Click(object sender, EventArgs e)
        {

            System.Data.DataTable dt = P_KTRA_QU("CPN", "KTC", "X");
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            if (dt.Rows[0][0].ToString() == "")
            {
                if (nsd.ma_dvi == "190")
                {
                    transporter.Forms.KT.bke_di_raldavex f = (transporter.Forms.KT.bke_di_raldavex)Cthuvien.form2.Ff_MO("bke_di_raldavex");
                    if (f == null) f = new transporter.Forms.KT.bke_di_raldavex();
                    f.MdiParent = this;
                    f.Show();
                    f.Activate();
                }
                else if (nsd.ma_dvi == "239")
                {
                    transporter.Forms.KT.bke_di_239 f = (transporter.Forms.KT.bke_di_239)Cthuvien.form2.Ff_MO("bke_di_239");
                    if (f == null) f = new transporter.Forms.KT.bke_di_239();
                    f.MdiParent = this;
                    f.Show();
                    f.Activate();
                }
                else if (nsd.ma_dvi == "660")
                {
                    transporter.Forms.KT.bke_di_660 f = (transporter.Forms.KT.bke_di_660)Cthuvien.form2.Ff_MO("bke_di_660");
                    if (f == null) f = new transporter.Forms.KT.bke_di_660();
                    f.MdiParent = this;
                    f.Show();
                    f.Activate();
                }
                else if (nsd.ma_dvi == "920")
                {
                    transporter.Forms.KT.bke_di_920 f = (transporter.Forms.KT.bke_di_920)Cthuvien.form2.Ff_MO("bke_di_920");
                    if (f == null) f = new transporter.Forms.KT.bke_di_920();
                    f.MdiParent = this;
                    f.Show();
                    f.Activate();
                }
                else
                {
                    transporter.Forms.KT.bke_di f = (transporter.Forms.KT.bke_di)Cthuvien.form2.Ff_MO("nhan_bke");
                    if (f == null) f = new transporter.Forms.KT.bke_di();
                    f.MdiParent = this;
                    f.Show();
                    f.Activate();
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(dt.Rows[0][0].ToString());
            }          
        }
        #endregion
    }
}
