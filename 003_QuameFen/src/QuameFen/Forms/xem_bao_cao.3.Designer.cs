using System;
using System.Data;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao : Cthuvien.fnhap
    {
        private void tien_do_bao_phat(string b_kieu_in)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataSet ds1 = new System.Data.DataSet();
            System.Data.DataTable dt1 = new System.Data.DataTable();
            System.Data.DataTable dt2 = new System.Data.DataTable();
            string ma = ma_kh.Text;
            object[] obj;
            obj = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma, "0" };
            ds1 = Cthuvien.dbsql.Fds_LKE(obj, "CPN_BC_TINH_TDO_PHAT");
            dt1 = ds1.Tables[0];
            dt2 = dt1.Copy();
            dt2.TableName = "BK";
            for (int i = 1; i <= dt2.Rows.Count; i++)
            {
                dt2.Rows[i - 1][0] = i;
            }
            ds.Tables.Add(dt2);
            System.Data.DataTable dt_phu = new System.Data.DataTable();
            dt_phu.TableName = "CH";
            dt_phu.Columns.Add("ngay_d", typeof(string));
            dt_phu.Columns.Add("ngay_c", typeof(string));
            dt_phu.Columns.Add("buu_dien", typeof(string));
            dt_phu.Columns.Add("ten_cty", typeof(string));
            dt_phu.Rows.Add();
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            dt_phu.Rows[0][0] = ngay_d.Text;
            dt_phu.Rows[0][1] = ngay_c.Text;
            dt_phu.Rows[0][2] = ma;
            dt_phu.Rows[0][3] = nsd.ten_dvi;      
            dt_phu.AcceptChanges();
            ds.Tables.Add(dt_phu);
            string ma_bang = "tien_do_bao_phat_190";
            string tt4 = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float nd6 = 0, cd = 0;
                    try
                    {
                        nd6 = float.Parse(nsd.ten_db);
                        cd = float.Parse(nsd.ten_dbo);
                    }
                    catch
                    {
                    }
                    c_excelmau.InputExcel(ds, ma_bang + ".xml", "output/", ref tt4, "nortedex.png", 0, 0, 0, 0);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }

            }
            else

            {
                BC_KT frm_bc3 = new BC_KT(ds, "tien_do_bao_phat.rpt", "");
                frm_bc3.Show();
            }


        }

        private void tien_do_bao_phat_khct(string b_kieu_in)
        {
            Cthuvien.se.se_nsd nsddv = Cthuvien.se.Fse_KTRA();
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataSet ds1 = new System.Data.DataSet();
            System.Data.DataTable dt1 = new System.Data.DataTable();
            System.Data.DataTable dt2 = new System.Data.DataTable();
            string ma_buu_cuc = ma_kh.Text;
            string khu_vuc = "1";
            if (kvuc.Visible)
            {
                khu_vuc = ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)kvuc).Value.ToString();
            }
            string ma_trang_thai = "0";
            if (trang_thai.Visible)
            {
                ma_trang_thai = ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)trang_thai).Value.ToString();
            }
            string maBCUUDEN = "";
            if (nsddv.ma_dvi == "200")
            {
                maBCUUDEN = dvu.Text.Trim().ToUpper();
            }

            object[] obj;
            obj = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_buu_cuc, ma_trang_thai, khu_vuc };
            object[] obj2;
            obj2 = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_buu_cuc, ma_trang_thai, khu_vuc, maBCUUDEN };
            string safd = "CPN_BC_KH_TDO_PHAT_1";
            if (nsddv.ma_dvi == "200")
            {
                safd = "CPN_BC_KH_TDO_PHAT_200";
                ds1 = Cthuvien.dbsql.Fds_LKE(obj2, safd);
            }
            else {
                ds1 = Cthuvien.dbsql.Fds_LKE(obj, safd);
            }
            dt1 = ds1.Tables[0];
            dt2 = dt1.Copy();

            for (int i = 1; i <= dt2.Rows.Count; i++)
            {
                dt2.Rows[i - 1][0] = i;
            }
            dt2.TableName = "BK";
            ds.Tables.Add(dt2);
            System.Data.DataTable dt_phu = new System.Data.DataTable();
            dt_phu.Columns.Add("ngay_d", typeof(string));
            dt_phu.Columns.Add("ngay_c", typeof(string));
            dt_phu.Columns.Add("buu_dien", typeof(string));
            dt_phu.Columns.Add("ten_cty", typeof(string));
            dt_phu.Rows.Add();
            dt_phu.Rows[0][0] = ngay_d.Text;
            dt_phu.Rows[0][1] = ngay_c.Text;
            dt_phu.Rows[0][2] = ma_buu_cuc;
            dt_phu.Rows[0][3] = nsddv.ten_dvi;
            dt_phu.AcceptChanges();

            dt_phu.TableName = "CH";

            ds.Tables.Add(dt_phu);

            string ma_bang ="tien_do_bao_phat_kh";
            try
            {
                System.Data.DataTable dt3 = Cthuvien.dbsql.Fdt_LKE("tien_do_bao_phat_kh", "PBP_KIEU_BC");
                ma_bang = dt3.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string tt = "";

            if (b_kieu_in == "E")
            {
                try
                {
                    float nd6 = 0, cd = 0;
                    try
                    {
                        nd6 = float.Parse(nsddv.ten_db);
                        cd = float.Parse(nsddv.ten_dbo);
                    }
                    catch
                    {
                    }
                    c_excelmau.InputExcel(ds, ma_bang + ".xml", "output/", ref tt, nsddv.ten_sv, nd6, cd, 0, 0);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }

            }
            else

            {
                BC_KT frm_bc3 = new BC_KT(ds, "tien_do_bao_phat_kh.rpt", "");
                frm_bc3.Show();
            }


        }

        private void tien_do_bao_phat_dtac_ct(string b_kieu_in)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataSet ds1 = new System.Data.DataSet();
            System.Data.DataTable dt1 = new System.Data.DataTable();
            System.Data.DataTable dt2 = new System.Data.DataTable();
            string ma = ma_dtac.Text;
            string ma_trang_thai = "0";
            try {
                ma_trang_thai = ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)trang_thai).Value.ToString();
            }
            catch { }
            object[] obj;
            obj = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma, ma_trang_thai };
            ds1 = Cthuvien.dbsql.Fds_LKE(obj, "CPN_BC_DTAC_TDO_PHAT");
            dt1 = ds1.Tables[0];
            dt2 = dt1.Copy();
            dt2.TableName = "BK";
            for (int i = 1; i <= dt2.Rows.Count; i++)
            {
                dt2.Rows[i - 1][0] = i;
            }
            ds.Tables.Add(dt2);
            System.Data.DataTable dt_phu = new System.Data.DataTable();
            dt_phu.Columns.Add("ngay_d", typeof(string));
            dt_phu.Columns.Add("ngay_c", typeof(string));
            dt_phu.Columns.Add("buu_dien", typeof(string));
            dt_phu.Columns.Add("ten_cty", typeof(string));
            dt_phu.Rows.Add();
            dt_phu.Rows[0][0] = ngay_d.Text;
            dt_phu.Rows[0][1] = ngay_c.Text;
            dt_phu.Rows[0][2] = ma;
            Cthuvien.se.se_nsd nsddv = Cthuvien.se.Fse_KTRA();
            dt_phu.Rows[0][3] = nsddv.ten_dvi;

            dt_phu.AcceptChanges();
            dt_phu.TableName = "CH";
            ds.Tables.Add(dt_phu);
            string ma_bang = "tien_do_bao_phat_dtac";
            if (nsddv.ma_dvi == "560")
            {
                ma_bang = "tien_do_bao_phat_dtac_560";
            }
            if (nsddv.ma_dvi == "200")
            {
                ma_bang = "tien_do_bao_phat_dtac_200";
            }
                
            if (nsddv.ma_dvi == "830"|| nsddv.ma_dvi == "831")
            {
                ma_bang = "tien_do_bao_phat_dtac_830";
            }
            string tt4 = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float nd6 = 0, cd = 0;
                    try
                    {
                        nd6 = float.Parse(nsddv.ten_db);
                        cd = float.Parse(nsddv.ten_dbo);
                    }
                    catch
                    {
                    }
                    c_excelmau.InputExcel(ds, ma_bang + ".xml", "output/", ref tt4, nsddv.ten_sv, nd6, cd, 0, 0);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }

            }
            else

            {
                BC_KT frm_bc3 = new BC_KT(ds, "tien_do_bao_phat_dtac.rpt", "");
                frm_bc3.Show();
            }


        }

        private void tien_do_bao_phat_th()
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataSet ds1 = new System.Data.DataSet();
            System.Data.DataTable dt1 = new System.Data.DataTable();
            System.Data.DataTable dt2 = new System.Data.DataTable();
            string maT = noi_den.Text;
            string ma = maT;
            if (maT != "") {
                System.Data.DataTable dt12 = Cthuvien.dbsql.Fdt_LKE(maT, "CPN_MA_TINH_MA_BCHINH");
                if (dt12.Rows.Count == 0) {
                    System.Windows.Forms.MessageBox.Show("loi:tinh chua khai bao");
                    return;
                }
                ma = dt12.Rows[0][0].ToString();
            }
            
            object[] obj;
            obj = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma };
            ds1 = Cthuvien.dbsql.Fds_LKE(obj, "CPN_BC_TINH_TDO_PHAT_TH");
            dt1 = ds1.Tables[0];
            dt2 = dt1.Copy();
            for (int i = 1; i <= dt2.Rows.Count; i++)
            {
                dt2.Rows[i - 1][0] = i;
            }
            ds.Tables.Add(dt2);
            System.Data.DataTable dt_phu = new System.Data.DataTable();
            dt_phu.Columns.Add("ngay_d", typeof(string));
            dt_phu.Columns.Add("ngay_c", typeof(string));
            dt_phu.Columns.Add("buu_dien", typeof(string));
            dt_phu.Columns.Add("ten_cty", typeof(string));
            dt_phu.Rows.Add();
            dt_phu.Rows[0][0] = ngay_d.Text;
            dt_phu.Rows[0][1] = ngay_c.Text;
            dt_phu.Rows[0][2] = maT;
            Cthuvien.se.se_nsd nsddv = Cthuvien.se.Fse_KTRA();
            dt_phu.Rows[0][3] = nsddv.ten_dvi;
            dt_phu.AcceptChanges();
            ds.Tables.Add(dt_phu);
            BC_KT frm_bc3 = new BC_KT(ds, "tien_do_bao_phat_tinh_th.rpt", "");
            frm_bc3.Show();


        }

        private void tien_do_bao_phat_kh()
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataSet ds1 = new System.Data.DataSet();
            System.Data.DataTable dt1 = new System.Data.DataTable();
            System.Data.DataTable dt2 = new System.Data.DataTable();
            string ma = ma_kh.Text;

            object[] obj;
            obj = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_kh.Text };
            ds1 = Cthuvien.dbsql.Fds_LKE(obj, "CPN_BC_KH_TDO_PHAT_TH");
            dt1 = ds1.Tables[0];
            dt2 = dt1.Copy();
            for (int i = 1; i <= dt2.Rows.Count; i++)
            {
                dt2.Rows[i - 1][0] = i;
            }
            ds.Tables.Add(dt2);
            System.Data.DataTable dt_phu = new System.Data.DataTable();
            dt_phu.Columns.Add("ngay_d", typeof(string));
            dt_phu.Columns.Add("ngay_c", typeof(string));
            dt_phu.Columns.Add("ten_kh", typeof(string));
            dt_phu.Columns.Add("ten_cty", typeof(string));
            dt_phu.Rows.Add();
            dt_phu.Rows[0][0] = ngay_d.Text;
            dt_phu.Rows[0][1] = ngay_c.Text;
            dt_phu.Rows[0][2] = ma;
            Cthuvien.se.se_nsd nsddv = Cthuvien.se.Fse_KTRA();
            dt_phu.Rows[0][3] = nsddv.ten_dvi;
            dt_phu.AcceptChanges();
            ds.Tables.Add(dt_phu);
            BC_KT frm_bc3 = new BC_KT(ds, "tien_do_bao_phat_kh_th.rpt", "");
            frm_bc3.Show();


        }

        private void tien_do_bao_phat_dtac(string b_kieu_in)
        {
            try
            {
                System.Data.DataSet ds = new System.Data.DataSet();
                System.Data.DataSet ds1 = new System.Data.DataSet();
                System.Data.DataTable dt1 = new System.Data.DataTable();
                System.Data.DataTable dt2 = new System.Data.DataTable();
                System.Data.DataTable dt3 = new System.Data.DataTable();
                string ma = ma_kh.Text;

                object[] obj;
                obj = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_dtac.Text };
                ds1 = Cthuvien.dbsql.Fds_LKE(obj, "CPN_BC_DTAC_TDO_PHAT_TH_120");
                dt1 = ds1.Tables[0];
                dt3 = ds1.Tables[1];
                dt2 = dt1.Copy();
                dt2.TableName = "BK";
                // tạo stt
                int test = 0, badau = 0;
                for (int i = 0; i < dt2.Rows.Count; i++)
                {
                    test = int.Parse(dt2.Rows[i]["test"].ToString());
                    if (test == 1)
                    {
                        dt2.Rows[i]["stt"] = "";
                        dt2.Rows[i]["ma_dtac"] = "";
                        dt2.Rows[i]["ten_dtac"] = "";
                        dt2.Rows[i]["tong"] = "";
                        dt2.Rows[i]["da_phat"] = "";
                        dt2.Rows[i]["ty_le_phat"] = "";
                        dt2.Rows[i]["chua_phat"] = "";
                        dt2.Rows[i]["ty_le_cphat"] = "";

                        continue;
                    }
                    dt2.Rows[i]["stt"] = badau + 1;
                    badau++;
                }
                ds.Tables.Add(dt2);
                System.Data.DataTable dt_phu = new System.Data.DataTable();
                dt_phu.Columns.Add("ngay_d", typeof(string));
                dt_phu.Columns.Add("ngay_c", typeof(string));
                dt_phu.Columns.Add("ten_dtac", typeof(string));
                dt_phu.Columns.Add("tong", typeof(int));
                dt_phu.Columns.Add("da_phat", typeof(int));
                dt_phu.Columns.Add("ty_le_phat", typeof(string));
                dt_phu.Columns.Add("chua_phat", typeof(int));
                dt_phu.Columns.Add("ty_le_cphat", typeof(string));
                dt_phu.Columns.Add("tong0", typeof(int));
                dt_phu.Columns.Add("da_phat0", typeof(int));
                dt_phu.Columns.Add("ty_le_phat0", typeof(string));
                dt_phu.Columns.Add("chua_phat0", typeof(int));
                dt_phu.Columns.Add("ty_le_cphat0", typeof(string));
                dt_phu.Columns.Add("tong1", typeof(int));
                dt_phu.Columns.Add("da_phat1", typeof(int));
                dt_phu.Columns.Add("ty_le_phat1", typeof(string));
                dt_phu.Columns.Add("chua_phat1", typeof(int));
                dt_phu.Columns.Add("ty_le_cphat1", typeof(string));
                dt_phu.Columns.Add("tong2", typeof(int));
                dt_phu.Columns.Add("da_phat2", typeof(int));
                dt_phu.Columns.Add("ty_le_phat2", typeof(string));
                dt_phu.Columns.Add("chua_phat2", typeof(int));
                dt_phu.Columns.Add("ty_le_cphat2", typeof(string));
                dt_phu.Columns.Add("tong3", typeof(int));
                dt_phu.Columns.Add("da_phat3", typeof(int));
                dt_phu.Columns.Add("ty_le_phat3", typeof(string));
                dt_phu.Columns.Add("chua_phat3", typeof(int));
                dt_phu.Columns.Add("ty_le_cphat3", typeof(string));
                dt_phu.Columns.Add("tong4", typeof(int));
                dt_phu.Columns.Add("da_phat4", typeof(int));
                dt_phu.Columns.Add("ty_le_phat4", typeof(string));
                dt_phu.Columns.Add("chua_phat4", typeof(int));
                dt_phu.Columns.Add("ty_le_cphat4", typeof(string));

                dt_phu.Rows.Add();
                Cthuvien.se.se_nsd nsddv = Cthuvien.se.Fse_KTRA();
                dt_phu.Rows[0][0] = ngay_d.Text;
                dt_phu.Rows[0][1] = ngay_c.Text;
                dt_phu.Rows[0][2] = ma_dtac.Text;
                dt_phu.Rows[0][3] = dt3.Rows[0]["tong"];
                dt_phu.Rows[0][4] = dt3.Rows[0]["da_phat"];
                dt_phu.Rows[0][5] = dt3.Rows[0]["ty_le_phat"];
                dt_phu.Rows[0][6] = dt3.Rows[0]["chua_phat"];
                dt_phu.Rows[0][7] = dt3.Rows[0]["ty_le_cphat"];
                dt_phu.Rows[0][8] = dt3.Rows[0]["tong_dvu"];
                dt_phu.Rows[0][9] = dt3.Rows[0]["da_phat_dvu"];
                dt_phu.Rows[0][10] = dt3.Rows[0]["ty_le_phat_dvu"];
                dt_phu.Rows[0][11] = dt3.Rows[0]["chua_phat_dvu"];
                dt_phu.Rows[0][12] = dt3.Rows[0]["ty_le_cphat_dvu"];
                dt_phu.Rows[0][13] = dt3.Rows[1]["tong_dvu"];
                dt_phu.Rows[0][14] = dt3.Rows[1]["da_phat_dvu"];
                dt_phu.Rows[0][15] = dt3.Rows[1]["ty_le_phat_dvu"];
                dt_phu.Rows[0][16] = dt3.Rows[1]["chua_phat_dvu"];
                dt_phu.Rows[0][17] = dt3.Rows[1]["ty_le_cphat_dvu"];
                dt_phu.Rows[0][18] = dt3.Rows[2]["tong_dvu"];
                dt_phu.Rows[0][19] = dt3.Rows[2]["da_phat_dvu"];
                dt_phu.Rows[0][20] = dt3.Rows[2]["ty_le_phat_dvu"];
                dt_phu.Rows[0][21] = dt3.Rows[2]["chua_phat_dvu"];
                dt_phu.Rows[0][22] = dt3.Rows[2]["ty_le_cphat_dvu"];
                dt_phu.Rows[0][23] = dt3.Rows[3]["tong_dvu"];
                dt_phu.Rows[0][24] = dt3.Rows[3]["da_phat_dvu"];
                dt_phu.Rows[0][25] = dt3.Rows[3]["ty_le_phat_dvu"];
                dt_phu.Rows[0][26] = dt3.Rows[3]["chua_phat_dvu"];
                dt_phu.Rows[0][27] = dt3.Rows[3]["ty_le_cphat_dvu"];
                dt_phu.Rows[0][28] = dt3.Rows[4]["tong_dvu"];
                dt_phu.Rows[0][29] = dt3.Rows[4]["da_phat_dvu"];
                dt_phu.Rows[0][30] = dt3.Rows[4]["ty_le_phat_dvu"];
                dt_phu.Rows[0][31] = dt3.Rows[4]["chua_phat_dvu"];
                dt_phu.Rows[0][32] = dt3.Rows[4]["ty_le_cphat_dvu"];

                dt_phu.AcceptChanges();
                dt_phu.TableName = "CH";
                ds.Tables.Add(dt_phu);
                string ma_bang = "tien_do_bao_phat_dtac_th_120";
                string tt4 = "";
                if (b_kieu_in == "E")
                {
                    try
                    {
                        float nd6 = 0, cd = 0;
                        try
                        {
                            nd6 = float.Parse(nsddv.ten_db);
                            cd = float.Parse(nsddv.ten_dbo);
                        }
                        catch
                        {
                        }
                        c_excelmau.InputExcel(ds, ma_bang + ".xml", "output/", ref tt4, nsddv.ten_sv, nd6, cd, 0, 0);
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    }

                }
                else

                {
                    BC_KT frm_bc3 = new BC_KT(ds, "tien_do_bao_phat_dtac_th.rpt", "");
                    frm_bc3.Show();
                }

            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Không có dữ liệu!");
            }
        }

        private void tien_do_bao_phat_dtac()
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataSet ds1 = new System.Data.DataSet();
            System.Data.DataTable dt1 = new System.Data.DataTable();
            System.Data.DataTable dt2 = new System.Data.DataTable();
            string ma = ma_kh.Text;

            object[] obj;
            obj = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_dtac.Text };
            ds1 = Cthuvien.dbsql.Fds_LKE(obj, "CPN_BC_DTAC_TDO_PHAT_TH");
            dt1 = ds1.Tables[0];
            dt2 = dt1.Copy();
            for (int i = 1; i <= dt2.Rows.Count; i++)
            {
                dt2.Rows[i - 1][0] = i;
            }
            ds.Tables.Add(dt2);
            System.Data.DataTable dt_phu = new System.Data.DataTable();
            dt_phu.Columns.Add("ngay_d", typeof(string));
            dt_phu.Columns.Add("ngay_c", typeof(string));
            dt_phu.Columns.Add("ten_kh", typeof(string));
            dt_phu.Columns.Add("ten_cty", typeof(string));
            dt_phu.Rows.Add();
            dt_phu.Rows[0][0] = ngay_d.Text;
            dt_phu.Rows[0][1] = ngay_c.Text;
            dt_phu.Rows[0][2] = ma;
            Cthuvien.se.se_nsd nsddv = Cthuvien.se.Fse_KTRA();
            dt_phu.Rows[0][3] = nsddv.ten_dvi;
            dt_phu.AcceptChanges();
            ds.Tables.Add(dt_phu);
            BC_KT frm_bc3 = new BC_KT(ds, "tien_do_bao_phat_dtac_th.rpt", "");
            frm_bc3.Show();


        }

        private void cod_ct(string b_kieu)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Data.DataTable dt1 = new System.Data.DataTable();
            System.Data.DataTable dt2 = new System.Data.DataTable();
            string ma_buu_cuc = ma_kh.Text;
            object[] obj;
            //nhan_du_lieu
            obj = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_buu_cuc };
            try
            {
                dt = Cthuvien.dbsql.Fdt_LKE(obj, "CPN_BC_COD_CT");
                if (dt.Rows.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            if (b_kieu == "E")
            {
                dt1 = dt.Copy();
                dt1.TableName = "BK";
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    dt1.Rows[i]["STT"] = i + 1;
                }
                ds.Tables.Add(dt1);
            }
            else
            {
                ds.Tables.Add(dt);
            }

            System.Data.DataTable dt_phu= new System.Data.DataTable();
            dt_phu.TableName = "CH";
            dt_phu.Columns.Add("ngay_d", typeof(string));
            dt_phu.Columns.Add("ngay_c", typeof(string));
            dt_phu.Columns.Add("ngay_bc", typeof(string));
            dt_phu.Columns.Add("ten_dvi", typeof(string));
            dt_phu.Columns.Add("dchi_dvi", typeof(string));
            dt_phu.Rows.Add();
            dt_phu.Rows[0][0] = ngay_d.Text;     
            dt_phu.Rows[0][1] = ngay_c.Text;      
            dt_phu.Rows[0][2] = ngay_d.Text+"-"+ngay_c.Text;
            Cthuvien.se.se_nsd nsddv = Cthuvien.se.Fse_KTRA();
            dt_phu.Rows[0][3] = nsddv.ten_dvi;    
            dt_phu.Rows[0][4] = nsddv.dchi_dvi;
            ds.Tables.Add(dt_phu);
            string ma_bang = "DT_COD_CT";
            try
            {
                System.Data.DataTable dt3 = Cthuvien.dbsql.Fdt_LKE("DT_COD_CT", "PBP_KIEU_BC");
                ma_bang = dt3.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string tt = "";

            if (b_kieu == "E")
            {
                try
                {
                    float nd6 = 0, cd = 0;
                    try
                    {
                        nd6 = float.Parse(nsddv.ten_db);
                        cd = float.Parse(nsddv.ten_dbo);
                    }
                    catch
                    {
                    }
                    c_excelmau.InputExcel(ds, ma_bang + ".xml", "output/", ref tt, nsddv.ten_sv, nd6, cd, 0, 0);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }

            }
            else

            {
                BC_KT frm_bc3 = new BC_KT(ds, ma_bang+".rpt", "");
                frm_bc3.Show();
            }

        }

        private void chi_phi_th(string b_kieu)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Data.DataTable dt1 = new System.Data.DataTable();
            System.Data.DataTable dt2 = new System.Data.DataTable();

            object[] obj;
            //nhan_du_lieu
            obj = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text) };
            try
            {
                dt = Cthuvien.dbsql.Fdt_LKE(obj, "CPN_BC_CHI_PHI_TH");
                if (dt.Rows.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            if (b_kieu == "E")
            {
                dt1 = dt.Copy();
                dt1.TableName = "BK";
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    dt1.Rows[i]["STT"] = i + 1;
                }
                ds.Tables.Add(dt1);
            }
            else
            {
                ds.Tables.Add(dt);
            }

            System.Data.DataTable dt_phu = new System.Data.DataTable();
            dt_phu.TableName = "CH";
            dt_phu.Columns.Add("ngay_d", typeof(string));
            dt_phu.Columns.Add("ngay_c", typeof(string));
            dt_phu.Columns.Add("ten_dvi", typeof(string));
            dt_phu.Rows.Add();
            dt_phu.Rows[0][0] = ngay_d.Text;
            dt_phu.Rows[0][1] = ngay_c.Text;
            Cthuvien.se.se_nsd nsddv = Cthuvien.se.Fse_KTRA();
            dt_phu.Rows[0][2] = nsddv.ten_dvi;
            ds.Tables.Add(dt_phu);
            string ma_bang = "CHI_PHI_TH";
            try
            {
                System.Data.DataTable dt3 = Cthuvien.dbsql.Fdt_LKE("CHI_PHI_TH", "PBP_KIEU_BC");
                ma_bang = dt3.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string tt = "";

            if (b_kieu == "E")
            {
                try
                {
                    float nd6 = 0, cd = 0;
                    try
                    {
                        nd6 = float.Parse(nsddv.ten_db);
                        cd = float.Parse(nsddv.ten_dbo);
                    }
                    catch
                    {
                    }
                    c_excelmau.InputExcel(ds, ma_bang + ".xml", "output/", ref tt, nsddv.ten_sv, nd6, cd, 0, 0);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }

            }
            else

            {
                BC_KT frm_bc3 = new BC_KT(ds, ma_bang + ".rpt", "");
                frm_bc3.Show();
            }
        }

        private int chuyen_int(string b_bien)
        {
            int tra_ve;
            try
            {
                tra_ve = int.Parse(b_bien);
            }
            catch
            {
                tra_ve = 0;
            }
            return tra_ve;
        }

        private void lbl1_Click(object sender, EventArgs e)
        {

        }

        private void tt_ct_Click(object sender, EventArgs e)
        {
            Xem_tt_ct();
        }
        private void Xem_tt_ct()
        {
            try
            {
                Cthuvien.se.se_nsd nsd = new Cthuvien.se.se_nsd();
                int ngay = 0;
                if (ngay_d.Text != "")
                {
                    ngay = Cthuvien.chuyen.CNG_SO(ngay_d.Text);
                }

                string kt = "";
                if (ma_kh.Text != "")
                {
                    kt = ma_kh.Text;
                }

                object[] obj;
                obj = new object[] { ngay, kt };

                System.Data.DataTable dt12 = Cthuvien.dbsql.Fdt_LKE(obj, "CPN_BP_THEO_DOI_CHUYEN_THU_GIAO");
                if (dt12.Rows.Count > 0)
                {
                    gr_bc37.DataSource = dt12;
                }
                else
                {

                }
            }
            catch (Exception)
            {

            }
        }

        private void ultraButton2_Click(object sender, EventArgs e)
        {
            string list_val = "";
            if (gr_bc37.Rows.Count > 0)
            {
                list_val += "<chuyenthu>";
                for (int i = 0; i < gr_bc37.Rows.Count; i++)
                {
                    list_val += " <sochuyen><tinh>" + System.Security.SecurityElement.Escape(gr_bc37.Rows[i].Cells[1].Value?.ToString())
                        + "</tinh><ten_dvi>" + System.Security.SecurityElement.Escape(gr_bc37.Rows[i].Cells[2].Value?.ToString())
                        + "</ten_dvi><ngay_ht>" + System.Security.SecurityElement.Escape(gr_bc37.Rows[i].Cells[3].Value?.ToString())
                        + "</ngay_ht><chuyen_thu>" + System.Security.SecurityElement.Escape(gr_bc37.Rows[i].Cells[4].Value?.ToString())
                        + "</chuyen_thu><tui_so>" + System.Security.SecurityElement.Escape(gr_bc37.Rows[i].Cells[5].Value?.ToString())
                        + "</tui_so><kluong>" + System.Security.SecurityElement.Escape(gr_bc37.Rows[i].Cells[6].Value?.ToString())
                        + "</kluong><tui_f>" + System.Security.SecurityElement.Escape(gr_bc37.Rows[i].Cells[7].Value?.ToString())
                        + "</tui_f><ghi_chu>" + System.Security.SecurityElement.Escape(gr_bc37.Rows[i].Cells[8].Value?.ToString())
                        + "</ghi_chu></sochuyen>";
                }
                list_val += "</chuyenthu>";
           
                object[] obj;
                obj = new object[] { list_val };
                try
                {
                    DataTable dt12 = Cthuvien.dbsql.Fdt_LKE(obj, "CPN_BP_UPDATE_THEO_DOI_CHUYEN_THU_GIAO");
                    if (dt12.Rows[0][0].ToString() == "1")
                    {
                        System.Windows.Forms.MessageBox.Show("Cập nhật BC37 thành công!");
                    }

                }
                catch (Exception)
                {

                }
            }
        }
    }
}
