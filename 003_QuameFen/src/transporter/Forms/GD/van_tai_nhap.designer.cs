using Cthuvien;
using DevComponents.DotNetBar.Controls;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace transporter.Forms.GD
{
    public partial class van_tai_nhap : fnhap
    {
        #region Code phương thức

        private string TINH_CUOC()
        {
            //kluong
            double _kluong = 0, _treo = 0;
            try
            {
                _kluong = Double.Parse(kluong.Value.ToString());
            }
            catch { }

            b_cuocchinh_drot = 0;
            b_cuocbsung_drot = 0;
            b_tongcuoc_drot = 0;
            b_pphi_drot = 0;
            
            b_ktra = "K";
            string KT = "C";
            string xt_ma_kh = "";

            //Kho và tỉnh phát
            try
            {
                xt_ma_kh = kh_gui.SelectedRow.Cells["ma_tinh"].Value.ToString();
                string mk = kh_gui.Value.ToString();
                for (int i = 0; i < kh_gui.Rows.Count; i++)
                {
                    if (kh_gui.Rows[i].Cells["ma_kho"].Value.ToString() == mk)
                    {
                        kh_gui.Rows[i].Activate();
                        b_ktra = "C";
                        break;
                    }
                }
            }
            catch
            {
                if (_kluong > 0)
                {
                    MessageBox.Show("nơi đóng hàng không đúng: " + kh_gui.Text.ToString());
                }
               
                xt_ma_kh = "";
            }
            if (xt_ma_kh != "")
            {
                if (b_ktra == "C")
                {
                    if (P_KTRA_TINH_CUOC())
                    {


                        //xác định thông số bảng cước
                        String so = lenh.FHOI_THAMSO("bang_cuoc", ma_kh.Text.ToUpper());
                        
                        //Xác định kênh
                        string ccb_ma_kenh = "";
                        try
                        {
                            ccb_ma_kenh = dr_kenh.SelectedValue.ToString();
                        }
                        catch { }

                        try
                        {
                        if (kluong_qd.Value.ToString() != "")
                        {
                            //xác định nơi phát

                            string nf = ddl_noiphat.Value.ToString();

                            //xác định nơi nhận

                            
                            string nh = ddl_noiphat.Value.ToString();


                            string lhang = dr_hang.SelectedValue.ToString();
                            int ngay = chuyen.CNG_SO(ngay_adung.Text);
                            string ma_loai_xe = "0";
                            try
                            {
                                ma_loai_xe = loai_xe.Value.ToString();
                            }
                            catch { }


                            int r = bang.Fi_TIM_ROW(se.b_dt_huyen, "ma", nf);
                            string dt_noiphat = se.b_dt_huyen.Rows[r]["ma"].ToString();
                            if (dt_noiphat == "")
                            {
                                dt_noiphat = se.b_dt_huyen.Rows[r]["ma_tinh"].ToString();
                            }

                            //kiểm tra xe rút tuyến
                            if (ma_kh.Value.ToString() == "GHN" & se.Fse_KTRA().ma_dvi == "230" & nf.Substring(0, 3).ToString() == "HNI" & xt_ma_kh == "LBN" || xt_ma_kh == "TOI")
                            {
                                nf = nh;
                            }

                            if (dt_noiphat != nf)
                            {
                                object[] conds = { xt_ma_kh, nf, ma_kh.Text.ToUpper(),
                                                       lhang, ma_loai_xe, ngay };

                                System.Data.DataTable objp = dbsql.Fdt_LKE(conds, "VTAI_KTRA_TUYEN");

                                if (objp.Rows[0][0].ToString() == "")
                                {
                                    nf = dt_noiphat;
                                }

                            }

                            string gr = "";
                            if (nf.Length > 3)
                            {
                                int r2 = bang.Fi_TIM_ROW(se.b_dt_tinh, "ten", nf);
                                if (r2 > -1)
                                {
                                    nf = se.b_dt_tinh.Rows[r2]["ma_tinh"].ToString();
                                }
                            }

                            int gthuong = 0,
                           ghnghi = 0,
                            ccb_kluong = chuyen.OBJ_I(_kluong * 1000000),

                           ccb_trongtai = 0,
                            ccb_socot = 0;

                            if (trong_tai.Text != "")
                            {
                                try
                                {
                                    _treo = Double.Parse(trong_tai.Value.ToString());
                                }
                                catch
                                {
                                    _treo = Double.Parse(trong_tai.Value.ToString());
                                }

                                ccb_trongtai = chuyen.OBJ_I(_treo * 1000000);
                            }

                            string cgia_htro = "";
                            int cgia_htro_int = 0;

                            dvu_db.Value = "0";
                            pp_lx.Value = "0";



                            int co_ngay_nghi = 0;

                            if (ngay_nghi.Checked == true)
                            {
                                co_ngay_nghi = 1;
                            }

                            if (ma_kh.Text.ToUpper() == "SWIREPN" & lhang == "1" & ma_loai_xe == "0")
                            {

                                b_so_chuyen_trung = 0;
                                string soidform = soid.Text;
                                object[] cond1 = { bien_xe.Value.ToString(), chuyen.CNG_SO(ngay_adung.Text), ma_kh.Text.ToUpper(), soidform };
                                System.Data.DataTable dt = dbsql.Fdt_LKE(cond1, "VTAI_HOI_SO_CHUYEN");
                                b_so_chuyen_trung = int.Parse(dt.Rows[0]["so"].ToString());
                                if (b_so_chuyen_trung == 1)
                                {
                                    if (nf == "LBN") nf = "LB2";
                                    if (nf == "HNI") nf = "HN2";
                                }
                                if (b_so_chuyen_trung > 1)
                                {
                                    if (nf == "LBN") nf = "LB3";
                                    if (nf == "HNI") nf = "HN3";
                                }


                            }

                            if (lhang == "1")
                            {
                                if (ma_kh.Text.ToUpper() != "ANNAM" && ma_kh.Text.ToUpper() != "SAMCO" && ma_kh.Text.ToUpper() != "MAVIN")
                                {
                                    ma_loai_xe = "0";
                                }
                            }

                            string maKemNguoi = "0";
                            if (ma_kh.Text.ToUpper() == "ANNAM")
                            {
                                maKemNguoi = "0";
                            }
                            else
                            {
                                maKemNguoi = kem_nguoi.Value.ToString();
                            }


                            //Sửa tạm
                            if (ky_thue.Value.ToString() != "0" && ma_kh.Value.ToString() != "Snb")
                            {
                                nf = "HNI";
                                xt_ma_kh = "HNI";
                            }

                            string nh_lbn_tp = dt_noiphat;
                            if (dt_noiphat != nh)
                            {
                                object[] conds_tp = { xt_ma_kh, nh, ma_kh.Text.ToUpper(),
                                                       lhang, ma_loai_xe, ngay };


                                System.Data.DataTable objp_tp = dbsql.Fdt_LKE(conds_tp, "VTAI_KTRA_TUYEN_TP");

                                if (objp_tp.Rows[0][0].ToString() == "")
                                {
                                    nh_lbn_tp = dt_noiphat;
                                }
                                else
                                {
                                    nh_lbn_tp = nh;
                                }
                            }

                            try
                            {

                                //tìm khách hàng
                                int r_kh = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma_kh.Text.ToUpper());
                                if (r_kh > -1)
                                {

                                    try
                                    {
                                        string ma_phat_ra_hn = se.b_dt_ma_kh.Rows[r_kh]["nnhan_hcm"].ToString();

                                        if (ma_phat_ra_hn == "1")
                                        {
                                            b_gtri_phat = new object[] { ma_kh.Text.ToUpper(), lhang, ccb_trongtai, "0", nf, ccb_socot
                                        , ngay, ma_loai_xe, ky_thue.Value.ToString(), maKemNguoi ,xt_ma_kh ,co_ngay_nghi };
                                            gr = lenh.FHOI_THAMSO("bang_cuoc_phat", ma_kh.Text.ToUpper());
                                            b_gtri_thau = new object[] { gr, lhang, ccb_trongtai, "0", nh_lbn_tp, ccb_socot,
                                                ngay, ma_loai_xe, ky_thue.Value.ToString(), kem_nguoi.Value.ToString() ,xt_ma_kh,0};

                                        }
                                        else
                                        {
                                            b_gtri_phat = new object[] { ma_kh.Text.ToUpper(), lhang, ccb_kluong, "0", nf, ccb_socot
                                        , ngay, ma_loai_xe, ky_thue.Value.ToString(), maKemNguoi ,xt_ma_kh ,co_ngay_nghi };
                                            gr = lenh.FHOI_THAMSO("bang_cuoc_phat", ma_kh.Text.ToUpper());
                                            b_gtri_thau = new object[] { gr, lhang, ccb_kluong, "0", nh_lbn_tp, ccb_socot,
                                                ngay, ma_loai_xe, ky_thue.Value.ToString(), kem_nguoi.Value.ToString() ,xt_ma_kh,0};

                                        }
                                    }
                                    catch
                                    {
                                    }
                                }

                                double dop = double.Parse(sokm.Value.ToString());
                                DataTable dt_toa_do_ph = new DataTable();
                                if (dop != 0)
                                {
                                    object[] objsql = { ma_kh.Text.ToUpper(), lhang, ccb_kluong, "0", nf, ccb_socot
                                , ngay, ma_loai_xe, ky_thue.Value.ToString(), maKemNguoi ,xt_ma_kh ,co_ngay_nghi,dop};

                                    try
                                    {
                                        dt_toa_do_ph = dbsql.Fdt_LKE(objsql, "VTAI_GTRI_CUOC_SO_KM");
                                    }
                                    catch (SqlException e)
                                    {
                                        MessageBox.Show("loi: " + e.Message);
                                        b_thoat = "C";
                                        p_ktra.Visible = false;
                                        return "K";
                                    }

                                    if (dt_toa_do_ph.Rows.Count > 0)
                                    {
                                        if (dt_toa_do_ph.Rows[0][0].ToString() == "0")
                                        {
                                            try
                                            {
                                                dt_toa_do_ph = dbsql.Fdt_LKE(b_gtri_phat, "VTAI_GTRI_CUOC_CHINH");
                                            }
                                            catch (SqlException e)
                                            {
                                                MessageBox.Show("loi: " + e.Message);
                                                b_thoat = "C";
                                                p_ktra.Visible = false;
                                                return "K";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        try
                                        {
                                            dt_toa_do_ph = dbsql.Fdt_LKE(b_gtri_phat, "VTAI_GTRI_CUOC_CHINH");
                                        }
                                        catch (SqlException e)
                                        {
                                            MessageBox.Show("loi: " + e.Message);
                                            b_thoat = "C";
                                            p_ktra.Visible = false;
                                            return "K";
                                        }

                                    }


                                }
                                else
                                {
                                    string so_luong_rot = txtsokien_rot.Value.ToString();
                                    if (so_luong_rot == "")
                                    {
                                        so_luong_rot = "0";
                                    }
                                    b_gtri_phat = new object[] { ma_kh.Text.ToUpper(), lhang, ccb_kluong, "0", nf, ccb_socot
                                                , ngay, ma_loai_xe, ky_thue.Value.ToString(), maKemNguoi ,xt_ma_kh ,co_ngay_nghi, so_luong_rot, ccb_ma_kenh};

                                    try
                                    {
                                        dt_toa_do_ph = dbsql.Fdt_LKE(b_gtri_phat, "VTAI_GTRI_CUOC_CHINH_230_1");
                                    }
                                    catch (SqlException e)
                                    {
                                        MessageBox.Show("loi: " + e.Message);
                                        b_thoat = "C";
                                        p_ktra.Visible = false;
                                        return "K";
                                    }
                                }

                                try
                                {
                                    DataTable bienso = new DataTable();
                                    string b_gtri_thau1 = "";
                                    try
                                    {
                                        b_gtri_thau1 = bien_xe.Value.ToString();
                                    }
                                    catch { }

                                    b_gtri_thau = new object[] { b_gtri_thau1 };
                                    bienso = dbsql.Fdt_LKE(b_gtri_thau, "VTAI_GTRI_CUOC_DTAC");
                                    cuoc_lx.Value = bienso.Rows[0][0].ToString();

                                }
                                catch (Exception)
                                {
                                    cuoc_lx.Value = 0;
                                }

                                //Không tìm thấy giá
                                if (dt_toa_do_ph.Rows[0][0].ToString() == "")
                                {
                                    if (lenh.FQL_HOI_Q("CPN", "NTN", "Q") == "C")
                                    {
                                        ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)cuoc_chinh).Value = 0;
                                        ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)dvu_db).Value = 0;
                                        ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)dthu).Value = 0;
                                        ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)giamgia).Value = 0;
                                        ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)tien_tt).Value = 0;
                                        ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)cuoc_lx).Value = 0;
                                        ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)pp_lx).Value = 0;
                                        ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)tong_lx).Value = 0;
                                        ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)giamgia_tp).Value = 0;
                                        ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)tien_tt_tp).Value = 0;
                                        MessageBox.Show("loi:Chưa khai cước:loi");
                                    }

                                    b_thoat = "C";
                                    p_ktra.Visible = false;
                                    return "K";
                                }

                                if (lenh.FQL_HOI_Q("CPN", "NTN", "N") != "C")
                                {
                                    p_ktra.Visible = true;
                                }
                                else
                                {
                                    p_ktra.Visible = false;
                                }

                                cgia_htro = dt_toa_do_ph.Rows[0][0].ToString();

                                string[] str_split;
                                string str2 = cgia_htro;
                                str_split = str2.Split(new char[] { ',' });
                                cgia_htro_int = 0;
                                try
                                {
                                    if (str_split.Length > 1)
                                    {
                                        cgia_htro_int = int.Parse(str_split[0]);
                                        cgia_htro_int++;
                                    }
                                    else cgia_htro_int = int.Parse(str2);
                                }
                                catch
                                {

                                }


                            }
                            catch (Exception)
                            {
                            }


                            ///Tính phụ phí bốc hạ
                            b_boc_xep = 0;
                            b_quay_xe = 0;
                            b_cuoc_rot = 0;

                            b_boc_xep_tp = 0;
                            b_quay_xe_tp = 0;
                            b_cuoc_rot_tp = 0;

                            if (chksieuthi.Checked == true)
                            {
                                DataTable dt_cuoc_sieuthi = P_CUOC_DV(2, ma_kh.Text, "", "SIEUTHI",
                                 ccb_kluong.ToString(), "HNI",
                                  0, 0, "0",
                                 cuoc_chinh.Value.ToString(), "HNI", ngay, ma_loai_xe);


                                DataTable dt_cuoc_sieuthi_tp = P_CUOC_DV(2, ma_kh.Text, gr, "SIEUTHI",
                                 ccb_kluong.ToString(), "HNI",
                                  0, 0, "0",
                                 cuoc_chinh.Value.ToString(), "HNI", ngay, ma_loai_xe);

                                if (dt_cuoc_sieuthi.Rows.Count > 0)
                                {

                                    int cuoc_sieuthi = 0;
                                    int cuoc_sieuthi_tp = 0;

                                    try
                                    {
                                        cuoc_sieuthi = chuyen.OBJ_I(dt_cuoc_sieuthi.Rows[0][0].ToString());
                                        cuoc_sieuthi_tp = chuyen.OBJ_I(dt_cuoc_sieuthi_tp.Rows[0][1].ToString());
                                    }
                                    catch (Exception)
                                    {
                                        cuoc_sieuthi = 0;
                                        cuoc_sieuthi_tp = 0;
                                    }
                                }
                            }

                            //Thu khay
                            if (thu_khay.Checked == true)
                            {


                                int cuoc = int.Parse(cuoc_chinh.Value.ToString());
                                if (ma_kh.Text == "TVITA")
                                {
                                    cuoc = cuoc + int.Parse(cuoc_rot.Value.ToString());
                                }
                                if (ma_kh.Text == "POEME")
                                {
                                    cuoc = cuoc + int.Parse(cuoc_rot.Value.ToString()) + int.Parse(cuoc_bx.Value.ToString());
                                }

                                try
                                {
                                    DataTable dt_cuoc_thukhay = P_CUOC_DV(2, ma_kh.Text, "", "THUKHAY",
                                     ccb_kluong.ToString(), "TQC",
                                      0, 0, "0",
                                     cuoc.ToString(), "TQC", ngay, ma_loai_xe);

                                    b_thu_khay = int.Parse(dt_cuoc_thukhay.Rows[0][0].ToString());

                                }

                                catch (Exception)
                                {

                                }

                                try
                                {
                                    DataTable dt_cuoc_thukhay_tp = P_CUOC_DV(2, ma_kh.Text, gr, "THUKHAY",
                                     ccb_kluong.ToString(), "TQC",
                                      0, 0, "0",
                                     cuoc.ToString(), "TQC", ngay, ma_loai_xe);

                                    b_thu_khay_tp = int.Parse(dt_cuoc_thukhay_tp.Rows[0][1].ToString());

                                    cuoc_tkhay_tp.Value = b_thu_khay_tp;

                                }

                                catch (Exception)
                                {

                                }
                            }
                            else
                            {
                                b_thu_khay = 0;
                            }

                            cuoc_tkhay.Value = b_thu_khay;


                            //Hai đầu
                            if (chk2dau.Checked == true)
                            {
                                System.Data.DataTable dt_diem_nhan = Cthuvien.grid2.Fdt_GRID_BANG(diem_rot);
                                dt_diem_nhan.TableName = "diem_nhan";
                                int ktra_kenh = 0;

                                for (int i = 0; i < dt_diem_nhan.Rows.Count; i++)
                                {
                                    if (dt_diem_nhan.Rows[i]["ma_tinh"].ToString() != xt_ma_kh)
                                    {
                                        ktra_kenh = 1;
                                        break;
                                    }
                                }


                                DataTable dt_cuoc_bx = new DataTable();
                                string kenh_bx = "";
                                if (ktra_kenh > 0)
                                {
                                    kenh_bx = nf;
                                }
                                else
                                {
                                    kenh_bx = "HNI";
                                }

                                try
                                {

                                    if (ma_kh.Text != "DKSH")
                                    {

                                        if (ma_kh.Text == "HOANGLAM")
                                        {
                                         
                                                string xa = dt_diem_nhan.Rows[dt_diem_nhan.Rows.Count - 1]["huyen"].ToString();

                                                if ("BD2,BTL,CGY,DDA,HAG,GLM,HBT,HKM,HMI,LBN,NTL,TXN,THO".Contains(xa))
                                                {
                                                    kenh_bx = "HNI";
                                                }
                                                else
                                                {
                                                    kenh_bx = "TQC";
                                                }
                                            
                                        }


                                        if (kenh_bx == "HNI")
                                        {
                                            dt_cuoc_bx = P_CUOC_DV(2, ma_kh.Text, "", "BOCXEP",
                                            ccb_kluong.ToString(), "HNI",
                                             0, 0, "0",
                                            cuoc_chinh.Value.ToString(), "HNI", ngay, ma_loai_xe);
                                        }
                                        else
                                        {
                                            dt_cuoc_bx = P_CUOC_DV(2, ma_kh.Text, "", "BOCXEP",
                                            ccb_kluong.ToString(), "TQC",
                                             0, 0, "0",
                                            cuoc_chinh.Value.ToString(), "TQC", ngay, ma_loai_xe);
                                        }


                                    }
                                    else
                                    {
                                        dt_cuoc_bx = P_CUOC_DV(2, ma_kh.Text, "", "BOCXEP",
                                            ccb_kluong.ToString(), nf,
                                             0, 0, "0",
                                            cuoc_chinh.Value.ToString(), xt_ma_kh, ngay, ma_loai_xe);
                                    }

                                    b_boc_xep = int.Parse(dt_cuoc_bx.Rows[0][0].ToString()) * 2; // Nhân 2 mặc định 

                                }

                                catch (Exception)
                                {

                                }

                                //Tinh phi boc hang npx 
                                try
                                {

                                    DataTable dt_cuoc_bx_tp = new DataTable();
                                    if (kenh_bx == "HNI")
                                    {
                                        dt_cuoc_bx_tp = P_CUOC_DV(2, ma_kh.Text, gr, "BOCXEP",
                                         ccb_kluong.ToString(), "HNI",
                                          0, 0, "0",
                                         cuoc_chinh.Value.ToString(), "HNI", ngay, ma_loai_xe);
                                    }
                                    else
                                    {
                                        dt_cuoc_bx_tp = P_CUOC_DV(2, ma_kh.Text, gr, "BOCXEP",
                                         ccb_kluong.ToString(), "TQC",
                                          0, 0, "0",
                                         cuoc_chinh.Value.ToString(), "TQC", ngay, ma_loai_xe);
                                    }

                                    b_boc_xep_tp = int.Parse(dt_cuoc_bx_tp.Rows[0][1].ToString()) * 2; // Nhân 2 mặc định 
                                }

                                catch (Exception)
                                {

                                }


                            }
                            else
                            {
                                b_boc_xep = 0;
                            }




                            //Quay xe
                            if (quay_xe.Checked == true)
                            {
                                int cuoc = int.Parse(cuoc_chinh.Value.ToString());
                                if (ma_kh.Text == "TVITA")
                                {
                                    cuoc = cuoc + int.Parse(cuoc_rot.Value.ToString());
                                }

                                try
                                {
                                    DataTable dt_cuoc_quayxe = P_CUOC_DV(2, ma_kh.Text, "", "QUAYXE",
                                     ccb_kluong.ToString(), "TQC",
                                      0, 0, "0",
                                     cuoc.ToString(), "TQC", ngay, ma_loai_xe);

                                    //cuoc qx
                                    b_quay_xe = int.Parse(dt_cuoc_quayxe.Rows[0][0].ToString());

                                }

                                catch (Exception)
                                {

                                }

                                try
                                {
                                    DataTable dt_cuoc_quayxe_tp = P_CUOC_DV(2, ma_kh.Text, gr, "QUAYXE",
                                     ccb_kluong.ToString(), "TQC",
                                      0, 0, "0",
                                     cuoc.ToString(), "TQC", ngay, ma_loai_xe);

                                    b_quay_xe_tp = int.Parse(dt_cuoc_quayxe_tp.Rows[0][1].ToString());

                                    cuoc_qxe_tp.Value = b_quay_xe_tp.ToString();

                                }

                                catch (Exception)
                                {

                                }
                            }
                            else
                            {
                                b_quay_xe = 0;
                                cuoc_qxe_tp.Value = 0;
                            }

                            cuoc_qxe.Value = b_quay_xe;

                            //Giờ thường
                            if (gio_thuong.Value.ToString() != "0")
                            {

                                DataTable dt_cuoc_pgdt = P_CUOC_DV(2, ma_kh.Text, "", "GIO", gio_thuong.Value.ToString(), nf,
                                    0, 0, "0", cuoc_chinh.Value.ToString(), xt_ma_kh
                                    , ngay, ma_loai_xe);
                                gthuong = int.Parse(dt_cuoc_pgdt.Rows[0][0].ToString());
                            }
                            // Gio nghi
                            if (gio_nghi.Value.ToString() != "0")
                            {

                                DataTable dt_cuoc_pgdn = P_CUOC_DV(2, ma_kh.Text, "", "GIO_NGHI", gio_nghi.Value.ToString(),
                                    nf, 0, 0, "0", cuoc_chinh.Value.ToString(),
                                    xt_ma_kh
                                    , ngay, ma_loai_xe);
                                ghnghi = int.Parse(dt_cuoc_pgdn.Rows[0][0].ToString());
                            }
                            //gio them



                            ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)them_gio).Value = gthuong + ghnghi;

                            // MAP ky thue trung bac nam
                            if (ma_kh.Text.ToUpper() == "MAP" & ky_thue.SelectedIndex == 4)
                            {
                                int num_truckbns4bnt = chu_nhat.SelectedIndex;

                                if (num_truckbns4bnt == -1)
                                    num_truckbns4bnt = 0;

                                int itruck4bnt = num_truckbns4bnt * 1200000,
                                    ttruck4bnt = num_truckbns4bnt * 706000;

                                cgia_htro_int = itruck4bnt;
                                cuoc_chinh.Value = (itruck4bnt + chuyen.OBJ_I(dvu_db.Value)).ToString();

                                if (ttruck4bnt != 0)
                                    cuoc_lx.Value = (ttruck4bnt + chuyen.OBJ_I(pp_lx.Value)).ToString();
                            }

                            int fcuoc_tong = cgia_htro_int + chuyen.OBJ_I(dvu_db.Value);
                            b_tong_cuoc = fcuoc_tong;
                            double fcuoc_drob0 = 0;

                            fcuoc_drob0 = Math.Round(fcuoc_tong / 1000.0, MidpointRounding.AwayFromZero) * 1000;

                            b_cuocchinh_tong += cgia_htro_int;
                            b_cuocbsung_tong += float.Parse(phi_khac.Value.ToString());
                            b_pphi_tong += float.Parse(dvu_db.Value.ToString());



                            b_pphi_drot = float.Parse(dvu_db.Value.ToString());






                            ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)cuoc_chinh).Value = b_cuocchinh_tong;

                            b_cuocchinh_drot = cgia_htro_int;
                            b_cuocbsung_drot = float.Parse(phi_khac.Value.ToString());

                            //Tổng thu
                            if (pthuc.SelectedValue.ToString() != "T")
                            {
                                b_tongcuoc_tong += fcuoc_drob0;

                                b_tongcuoc_drot = fcuoc_drob0;

                                dthu.Value = (b_tongcuoc_tong);
                                tien_tt.Value = dthu.Value;


                            }
                            else
                            {
                                b_tongcuoc_tong += b_tong_cuoc;
                                b_tongcuoc_drot = b_tong_cuoc;
                                dthu.Value = b_tongcuoc_tong;
                                tien_tt.Value = 0;
                            }

                            P_PHI();


                        }
                        else
                        {

                            if (trang_thai.Text == "Điều phối")
                            {
                                ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)cuoc_chinh).Value = 0;
                                ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)dthu).Value = 0;
                                ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)giamgia).Value = 0;
                                ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)tien_tt).Value = 0;
                                ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)dvu_db).Value = 0;
                            }

                        }
                    }
                    catch (Exception)
                    {

                    }
                    }
                    else
                    {
                        KT = "K";
                        p_ktra.Visible = false;
                        return "K";
                    }


                }
            }
            else
            {
                KT = "K";
                ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)cuoc_chinh).Value = 0;
                ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)dvu_db).Value = 0;
                ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)dthu).Value = 0;
                ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)giamgia).Value = 0;
                ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)tien_tt).Value = 0;
                ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)cuoc_lx).Value = 0;
                ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)pp_lx).Value = 0;
                ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)tong_lx).Value = 0;
                ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)giamgia_tp).Value = 0;
                ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)tien_tt_tp).Value = 0;

                if (ma_kh.Text != "")
                {
                    p_ktra.Visible = true;
                }
                else
                {
                    p_ktra.Visible = false;
                }
            }

            return KT;
        }

        #endregion Code phương thức

        #region Code sự kiện   

        private void dr_dichvu_Leave(object sender, EventArgs e)
        {
            double _kluong = 0;
            try
            {
                _kluong = Double.Parse(kluong.Value.ToString());
                if (_kluong > 0)
                {
                    TINH_CUOC();
                }
            }
            catch { }
        }
        #endregion Code sự kiện

        private void dr_hang_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void ma_kh_Leave(object sender, EventArgs e)
        {
            if (ma_kh.Text != "")
            {
                ma_kh_lhe();
            }


        }
    }
}
