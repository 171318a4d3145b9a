using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_620 : Cthuvien.fnhap
    {
        private void bill_a5_ttiep(string b_kieu)
        {
            Cthuvien.se.se_nsd se_nsd_kt = Cthuvien.se.Fse_KTRA()/* Hàm kiểm tra thông tin nsd login lần đầu*/;
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            DataTable dt3 = new DataTable();
            DataTable dt4 = new DataTable();
            DataTable dt5 = new DataTable();
            DataTable dt6 = new DataTable();
            DataTable dt7 = new DataTable();
            DataTable dt8 = new DataTable();
            DataTable dt9 = new DataTable();
            List<string> lsd = new List<string>();
            string printname = "";
            string cod_tach = "K";
            string cod_tach_1 = "K";
            string cod_tach_a5 = "K";
            if (se_nsd_kt.ma_dvi == "330" || se_nsd_kt.ma_dvi == "631")
            {
                cod_tach = "C";
                cod_tach_1 = "C";
            }
            if ((se_nsd_kt.ma_dvi == "200" || se_nsd_kt.ma_dvi == "743" || se_nsd_kt.ma_dvi == "740") && b_kieu == "X")
            {
                cod_tach = "C";
                cod_tach_a5 = "C";
            }
            if (b_kieu == "X")
            {
                cod_tach = "C";
            }else
            {
                cod_tach = "K";
            }
            
            if (b_kieu != "X")
            {
                if(se_nsd_kt.ma_dvi =="990" && b_kieu == "xem")
                {

                }else
                {
                    printDialog1.Document = printDocument1;
                    DialogResult result = printDialog1.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        printname = printDocument1.PrinterSettings.PrinterName;
                    }
                }
                
            }
            DataTable tb_kqua = Cthuvien.grid2.Fdt_CTRUC_BANG(gr_lke);/* Ham tra ve bảng dữ liệu đúng cấu trúc bảng*/
            Cthuvien.grid2.P_THEM_CHON(ref tb_kqua, gr_lke);
            string solan = so_in.Value.ToString();
            if (tb_kqua.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            if (se_nsd_kt.ma_dvi == "300" && mau_in.SelectedIndex == 0)
                cod_tach_a5 = "C";
            if (se_nsd_kt.ma_dvi == "500" && mau_in.SelectedIndex == 1)
                cod_tach_a5 = "C";
            if (se_nsd_kt.ma_dvi == "650" && mau_in.SelectedIndex == 0)
                cod_tach_a5 = "C";
            if (se_nsd_kt.ma_dvi != "490" && se_nsd_kt.ma_dvi != "740" && se_nsd_kt.ma_dvi != "741" && se_nsd_kt.ma_dvi != "743" && se_nsd_kt.ma_dvi != "300" && se_nsd_kt.ma_dvi != "930" && se_nsd_kt.ma_dvi != "920" && se_nsd_kt.ma_dvi != "520" && se_nsd_kt.ma_dvi != "650" && se_nsd_kt.ma_dvi != "620" || cod_tach_a5 == "C")
            {
                if ((se_nsd_kt.ma_dvi == "200" || se_nsd_kt.ma_dvi == "740") && b_kieu == "X")
                {
                    progressBar1.Visible = false;
                    progressBar1.Maximum = 100;
                    progressBar1.Step = 1;
                    DataTable dt_in = tb_kqua.Copy();
                    Cthuvien.bang.P_BO_COT(ref dt_in, new string[] { "so_id" }/*Mảng tên các cột ở bảng*/, 1/*Loại trừ cột*/);
                    dt_in.TableName = "bp";
                    string bang_id = Cthuvien.bang.bang_xml(dt_in);
                    object[] arr = new object[] { bang_id };
                    string pro = "CPN_PHIEU_THU_DS";
                    DataTable ds_nhap = Cthuvien.dbsql.Fdt_LKE(arr, pro);
                    ds_nhap.TableName = "TSO";
                    string tenbc = "phieu_thu";
                    try
                    {
                        DataTable dt_bc = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                        tenbc = dt_bc.Rows[0]["ten_bc"].ToString();
                    }
                    catch { }
                    for (int i = 0; i < ds_nhap.Rows.Count; i++)
                    {
                        string so_hieu_i = ds_nhap.Rows[i]["so_hieu"].ToString();
                        string so_id_i = tb_kqua.Rows[i]["so_id"].ToString();
                        dt = ds_nhap.Clone();
                        DataRow dr = ds_nhap.Rows[i];
                        dt.Rows.Add(dr.ItemArray);
                        dt.TableName = "TSO";
                        DataSet ds_kqua = new DataSet();
                        ds_kqua.Tables.Add(dt.Copy());
                        if (se_nsd_kt.ma_dvi == "200" || se_nsd_kt.ma_dvi == "330" || se_nsd_kt.ma_dvi == "743" || se_nsd_kt.ma_dvi == "740")
                        {
                            lsd.Add("C:\\PDF\\" + tenbc + "_ghep_" + so_hieu_i + ".pdf");
                            BC_KT_PDF f3 = new BC_KT_PDF(ds_kqua, tenbc + "_ghep.rpt", "1000", printname, so_hieu_i);
                        }
                        else
                        {
                            lsd.Add("C:\\PDF\\" + tenbc + "_" + so_hieu_i + ".pdf");
                            BC_KT_PDF f2 = new BC_KT_PDF(ds_kqua, tenbc + ".rpt", "1000", printname, so_hieu_i);
                        }
                    }

                }
                else
                {
                    for (int i = 0; i < tb_kqua.Rows.Count; i++)
                    {
                        try
                        {
                            string so_hieu_i = tb_kqua.Rows[i]["so_hieu"].ToString();
                            string so_id_i = tb_kqua.Rows[i]["so_id"].ToString();
                            object[] arr = new object[] { so_id_i };
                            string pro = "CPN_PHIEU_THU";
                            if (se_nsd_kt.ma_dvi == "990" && mau_in.SelectedIndex.ToString() == "2")
                                pro = "CPN_PHIEU_THU_990";
                            if ((se_nsd_kt.ma_dvi == "991" || se_nsd_kt.ma_dvi == "994" ||se_nsd_kt.ma_dvi == "995")&& mau_in.SelectedIndex.ToString() != "0")
                                pro = "CPN_PHIEU_THU_990";
                            dt = Cthuvien.dbsql.Fdt_LKE(arr, pro);
                            dt.TableName = "TSO";

                            if (se_nsd_kt.ma_dvi == "682")
                            {
                                dt.Rows[0]["tien_chu"] = Cthuvien.chuyen.Fs_SO_CHU("VND", dt.Rows[0]["tien_chu"].ToString(), "đồng");
                            }

                            DataSet ds_kqua = new DataSet();

                            if (se_nsd_kt.ma_dvi == "540" & mau_in.SelectedIndex == 1)
                            {
                                try
                                {
                                    string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                    object[] arr_invoice = new object[] { so_id };
                                    DataTable dt_bcao = Cthuvien.dbsql.Fdt_LKE(arr_invoice, "CPN_INVOICE");
                                    if (dt_bcao.Rows.Count > 0)
                                    {
                                        ds_kqua.Tables.Add(dt_bcao.Copy());
                                    }
                                }
                                catch
                                { }

                            }
                            if (se_nsd_kt.ma_dvi == "450")
                            {
                                object[] arr_sk_xem = new object[] { so_id_i };
                                DataTable dt_sk_xem = Cthuvien.dbsql.Fdt_LKE(arr_sk_xem, "CPN_SK_XEM");
                                ds_kqua.Tables.Add(dt_sk_xem.Copy());
                            }
                            if (se_nsd_kt.ma_dvi == "631")
                            {
                                string kieu_hien = mau_in.SelectedIndex.ToString();
                                if (kieu_hien == "2")
                                {
                                    dt.Rows[0]["so_hieu"] = dt.Rows[0]["phong"].ToString();
                                    dt.Rows[0]["barcode"] = "*" + dt.Rows[0]["phong"].ToString() + "*";
                                }
                            }
                            string barcode1 = "";
                            string soh_id_i = dt.Rows[0]["so_hieu"].ToString();
                            if (se_nsd_kt.ma_dvi == "991" || se_nsd_kt.ma_dvi == "994" || se_nsd_kt.ma_dvi == "995")
                            {
                                barcode1 = GetCode128B(soh_id_i);
                                dt.Rows[0]["barcode"] = barcode1;
                            }
                            ds_kqua.Tables.Add(dt.Copy());
                            string tenbc = "phieu_thu";
                            try
                            {
                                DataTable dt_bc = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                                tenbc = dt_bc.Rows[0]["ten_bc"].ToString();
                            }
                            catch { }
                            string kieu = mau_in.SelectedIndex.ToString();
                            if (mau_in.Visible)
                            {
                                if (kieu != "0")
                                {
                                    tenbc = tenbc + "_" + kieu;
                                }
                            }
                            if (se_nsd_kt.ma_dvi == "631")
                            {
                                kieu = mau_in.SelectedIndex.ToString();
                                if (kieu == "2")
                                {
                                    dt.Rows[0]["so_hieu"] = dt.Rows[0]["phong"].ToString();
                                    dt.Rows[0]["barcode"] = "*" + dt.Rows[0]["phong"].ToString() + "*";
                                }
                                if (kieu != "0")
                                {
                                    tenbc = ("phieu_thu_631_1");
                                }
                            }
                            if (se_nsd_kt.ma_dvi == "250" || se_nsd_kt.ma_dvi == "251" || se_nsd_kt.ma_dvi == "252" || se_nsd_kt.ma_dvi == "253" || se_nsd_kt.ma_dvi == "254" || se_nsd_kt.ma_dvi == "255")
                            {
                                tenbc = ("phieu_thu_250_1");
                            }
                            if (b_kieu == "xem")
                            {
                                BC_KT f9 = new BC_KT(ds_kqua, tenbc + ".rpt", "");
                                f9.Show();
                            }
                            else
                            {
                                if (se_nsd_kt.ma_dvi == "210")
                                {
                                    try
                                    {
                                        string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                        object[] arr_sk_xem = new object[] { so_id };
                                        DataTable dt_sk_xem = Cthuvien.dbsql.Fdt_LKE(arr_sk_xem, "CPN_SK_XEM");
                                        if (dt_sk_xem.Rows.Count > 0)
                                        {
                                            ds_kqua.Tables[0].Columns.Add("so_kien");
                                            ds_kqua.Tables[0].Rows[0]["so_kien"] = dt_sk_xem.Rows.Count;
                                            BC_KT_printname f8 = new BC_KT_printname(ds_kqua, tenbc + ".rpt", solan, printname);
                                        }
                                        else
                                        {
                                            if (tenbc == "PHIEU_THU_210_1")
                                            {
                                                ds_kqua.Tables[0].Columns.Add("so_kien");
                                                ds_kqua.Tables[0].Rows[0]["so_kien"] = "";
                                            }
                                            BC_KT_printname f8 = new BC_KT_printname(ds_kqua, tenbc + ".rpt", solan, printname);
                                        }
                                    }
                                    catch
                                    { }
                                }
                                else
                                {
                                    if (cod_tach == "C" & b_kieu == "X")
                                    {
                                        if (se_nsd_kt.ma_dvi == "200" || se_nsd_kt.ma_dvi == "330" || se_nsd_kt.ma_dvi == "743")
                                        {
                                            lsd.Add("C:\\PDF\\" + tenbc + "_ghep_" + so_hieu_i + ".pdf");
                                        }
                                        else
                                        {
                                            lsd.Add("C:\\PDF\\" + tenbc + "_" + so_hieu_i + ".pdf");
                                        }
                                        if (se_nsd_kt.ma_dvi == "330" || se_nsd_kt.ma_dvi == "200" || se_nsd_kt.ma_dvi == "743")
                                        {
                                            BC_KT_PDF f3 = new BC_KT_PDF(ds_kqua, tenbc + "_ghep.rpt", "1000", printname, so_hieu_i);
                                        }
                                        else
                                        {
                                            BC_KT_PDF f2 = new BC_KT_PDF(ds_kqua, tenbc + ".rpt", "1000", printname, so_hieu_i);
                                        }

                                    }
                                    else
                                    {
                                        BC_KT_printname f3 = new BC_KT_printname(ds_kqua, tenbc + ".rpt", solan, printname);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        { }
                    }

                }
            }
            else if ((se_nsd_kt.ma_dvi == "300" || se_nsd_kt.ma_dvi=="990"||se_nsd_kt.ma_dvi=="620") && mau_in.SelectedIndex == 3)
            {
                for (int i = 0; i < tb_kqua.Rows.Count; i++)
                {
                    try
                    {
                        string so_id_i = tb_kqua.Rows[i]["so_id"].ToString();
                        object[] arr = new object[] { so_id_i };
                        dt = Cthuvien.dbsql.Fdt_LKE(arr, "CPN_PHIEU_THU_300");
                        dt.TableName = "TSO";

                        DataSet ds_kqua = new DataSet();
                        ds_kqua.Tables.Add(dt.Copy());

                        string tenbc = "phieu_thu_300_4";
                        if (se_nsd_kt.ma_dvi == "300")
                        {
                            tenbc = "phieu_thu_300_4";
                        }else if (se_nsd_kt.ma_dvi == "990")
                        {
                            tenbc = "phieu_thu_990_2";
                        }
                        try
                        {
                            DataTable dt_bc = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            tenbc = dt_bc.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }
                        if (b_kieu == "xem")
                        {
                            BC_KT f10 = new BC_KT(ds_kqua, tenbc + ".rpt", "");
                            f10.Show();
                        }
                        else
                        {
                            BC_KT f10 = new BC_KT(ds_kqua, tenbc + ".rpt", "1");
                        }
                    }
                    catch (Exception ex)
                    { }
                }
            }
            else if (se_nsd_kt.ma_dvi == "300")
            {
                int kt_tru = tb_kqua.Rows.Count % 4;
                if (kt_tru == 3)
                {
                    DataRow drw = tb_kqua.Rows[tb_kqua.Rows.Count - 1];
                    tb_kqua.Rows.Add(drw.ItemArray);
                }
                if (kt_tru == 2)
                {
                    DataRow drw = tb_kqua.Rows[tb_kqua.Rows.Count - 1];
                    tb_kqua.Rows.Add(drw.ItemArray);
                    tb_kqua.Rows.Add(drw.ItemArray);
                }
                if (kt_tru == 1)
                {
                    DataRow drw = tb_kqua.Rows[tb_kqua.Rows.Count - 1];
                    drw["so_hieu"] = " ";
                    drw["dchi"] = " ";
                    drw["ma_kh"] = " ";
                    drw["loai_bp"] = " ";
                    drw["tinh"] = " ";
                    drw["kluong"] = " ";
                    drw["cod"] = " ";
                    tb_kqua.Rows.Add(drw.ItemArray);
                    tb_kqua.Rows.Add(drw.ItemArray);
                    tb_kqua.Rows.Add(drw.ItemArray);
                }
                
                
                for (int i = 0; i < tb_kqua.Rows.Count; i ++)
                {
                    try
                    {
                        string so_id_i = tb_kqua.Rows[i]["so_id"].ToString();
                        object[] arr = new object[] { so_id_i };
                        dt = Cthuvien.dbsql.Fdt_LKE(arr, "CPN_PHIEU_THU_300");
                        if (i + 1 < tb_kqua.Rows.Count)
                        {
                            string so_id_i1 = tb_kqua.Rows[i + 1]["so_id"].ToString();
                            object[] arr1 = new object[] { so_id_i1 };
                            dt1 = Cthuvien.dbsql.Fdt_LKE(arr1, "CPN_PHIEU_THU_300");
                            if (tb_kqua.Rows.Count == i+4 && kt_tru == 1)
                            {
                                dt1.Rows[0]["so_hieu"] = " ";
                                dt1.Rows[0]["dchi"] = " ";
                                dt1.Rows[0]["ma_kh"] = " ";
                                dt1.Rows[0]["tinh_nhan"] = " ";
                                dt1.Rows[0]["kluong"] = "0";
                                dt1.Rows[0]["dchi_gui"] = " ";
                                dt1.Rows[0]["barcode"] = "";
                                dt1.Rows[0]["ghi_chu"] = "";
                                dt1.Rows[0]["ngay_ht"] = "";
                                dt1.Rows[0]["cod"] = "0";
                                dt1.Rows[0]["gio_gui"] = "";
                                dt1.Rows[0]["ten_nhan"] = "";
                                dt1.Rows[0]["dthoai_nhan"] = "";
                            }
                            
                            for(int j = 0; j < dt1.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref dt1, dt1.Columns[j].ColumnName.ToString(), dt1.Columns[j].ColumnName.ToString() + "_1");
                            }
                            Cthuvien.bang.P_THEM_COL(ref dt, dt1, 0);
                        }

                        
                        if (i + 2 < tb_kqua.Rows.Count)
                        {
                            string so_id_i1 = tb_kqua.Rows[i + 2]["so_id"].ToString();
                            object[] arr1 = new object[] { so_id_i1 };
                            dt2 = Cthuvien.dbsql.Fdt_LKE(arr1, "CPN_PHIEU_THU_300");
                            if (tb_kqua.Rows.Count == i + 4 && (kt_tru == 1 || kt_tru == 2))
                            {
                                dt2.Rows[0]["so_hieu"] = " ";
                                dt2.Rows[0]["dchi"] = " ";
                                dt2.Rows[0]["ma_kh"] = " ";
                                dt2.Rows[0]["tinh_nhan"] = " ";
                                dt2.Rows[0]["kluong"] = "0";
                                dt2.Rows[0]["dchi_gui"] = " ";
                                dt2.Rows[0]["barcode"] = "";
                                dt2.Rows[0]["ghi_chu"] = "";
                                dt2.Rows[0]["ngay_ht"] = "";
                                dt2.Rows[0]["cod"] = "0";
                                dt2.Rows[0]["gio_gui"] = "";
                                dt2.Rows[0]["ten_nhan"] = "";
                                dt2.Rows[0]["dthoai_nhan"] = "";
                            }

                            for (int j = 0; j < dt2.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref dt2, dt2.Columns[j].ColumnName.ToString(), dt2.Columns[j].ColumnName.ToString() + "_2");
                            }
                            Cthuvien.bang.P_THEM_COL(ref dt, dt2, 0);
                        }


                        if (i + 3 < tb_kqua.Rows.Count)
                        {
                            string so_id_i1 = tb_kqua.Rows[i + 3]["so_id"].ToString();
                            object[] arr1 = new object[] { so_id_i1 };
                            dt3 = Cthuvien.dbsql.Fdt_LKE(arr1, "CPN_PHIEU_THU_300");
                            if (tb_kqua.Rows.Count == i + 4 && (kt_tru == 1|| kt_tru == 2 || kt_tru == 3))
                            {
                                dt3.Rows[0]["so_hieu"] = " ";
                                dt3.Rows[0]["dchi"] = " ";
                                dt3.Rows[0]["ma_kh"] = " ";
                                dt3.Rows[0]["tinh_nhan"] = " ";
                                dt3.Rows[0]["kluong"] = "0";
                                dt3.Rows[0]["dchi_gui"] = " ";
                                dt3.Rows[0]["barcode"] = "";
                                dt3.Rows[0]["ghi_chu"] = "";
                                dt3.Rows[0]["ngay_ht"] = "";
                                dt3.Rows[0]["cod"] = "0";
                                dt3.Rows[0]["gio_gui"] = "";
                                dt3.Rows[0]["ten_nhan"] = "";
                                dt3.Rows[0]["dthoai_nhan"] = "";
                            }
                            for (int j = 0; j < dt3.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref dt3, dt3.Columns[j].ColumnName.ToString(), dt3.Columns[j].ColumnName.ToString() + "_3");
                            }
                            Cthuvien.bang.P_THEM_COL(ref dt, dt3, 0);
                        }
                        i=i+ 3;
                        dt.TableName = "TSO";

                        DataSet ds_kqua = new DataSet();
                        ds_kqua.Tables.Add(dt.Copy());

                        string tenbc = "phieu_thu_490";
                        try
                        {
                            DataTable dt_bc = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            tenbc = dt_bc.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }
                        string kieu = mau_in.SelectedIndex.ToString();
                        if (kieu == "")
                        {
                            kieu = "0";
                        }
                        if (int.Parse(kieu) > 0)
                        {
                            tenbc = tenbc + "_" + kieu;
                        }
                        if (se_nsd_kt.ma_dvi == "490")
                        {
                            tenbc = "phieu_thu_490";
                        }
                        else if (se_nsd_kt.ma_dvi == "740")
                        {
                            tenbc = "phieu_thu_740";
                        }
                        else if (se_nsd_kt.ma_dvi == "741")
                        {
                            tenbc = "phieu_thu_741";
                        }
                        else if (se_nsd_kt.ma_dvi == "743")
                        {
                            tenbc = "phieu_thu_743";
                        }
                        else if (se_nsd_kt.ma_dvi == "300")
                        {
                            tenbc = "phieu_thu_300_2";
                        }
                        if (b_kieu == "xem")
                        {
                            BC_KT f10 = new BC_KT(ds_kqua, tenbc + ".rpt", "");
                            f10.Show();
                        }
                        else
                        {
                            BC_KT f10 = new BC_KT(ds_kqua, tenbc + ".rpt", "1");
                        }
                    }
                    catch (Exception ex)
                    { }
                }
            }
            else
            {
                for (int i = 0; i < tb_kqua.Rows.Count; i ++)
                {
                    #region
                    try
                    {
                        string so_id_i = tb_kqua.Rows[i]["so_id"].ToString();
                        object[] arr = new object[] { so_id_i };
                        dt = Cthuvien.dbsql.Fdt_LKE(arr, "CPN_PHIEU_THU");
                        if (i + 1 < tb_kqua.Rows.Count)
                        {
                            string so_id_i1 = tb_kqua.Rows[i + 1]["so_id"].ToString();
                            object[] arr1 = new object[] { so_id_i1 };
                            dt1 = Cthuvien.dbsql.Fdt_LKE(arr1, "CPN_PHIEU_THU");
                            for (int j = 0; j < dt.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref dt1, dt1.Columns[j].ColumnName.ToString(), dt1.Columns[j].ColumnName.ToString() + "_1");
                            }
                            i = i + 1;
                            Cthuvien.bang.P_THEM_COL(ref dt, dt1, 0);
                        }
                        else
                        {
                            string so_id_i1 = tb_kqua.Rows[i]["so_id"].ToString();
                            object[] arr1 = new object[] { so_id_i1 };
                            dt1 = Cthuvien.dbsql.Fdt_LKE(arr1, "CPN_PHIEU_THU");
                            for (int j = 0; j < dt.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref dt1, dt1.Columns[j].ColumnName.ToString(), dt1.Columns[j].ColumnName.ToString() + "_1");
                            }
                            i = i + 1;
                            Cthuvien.bang.P_THEM_COL(ref dt, dt1, 0);
                        }
                        dt.TableName = "TSO";

                        DataSet ds_kqua = new DataSet();
                        ds_kqua.Tables.Add(dt.Copy());

                        string tenbc = "phieu_thu_490";
                        if (se_nsd_kt.ma_dvi == "490")
                        {
                            tenbc = "phieu_thu_490";
                        }
                        else if (se_nsd_kt.ma_dvi == "740")
                        {
                            tenbc = "phieu_thu_740";
                        }
                        else if (se_nsd_kt.ma_dvi == "741")
                        {
                            tenbc = "phieu_thu_741";
                        }
                        else if (se_nsd_kt.ma_dvi == "743")
                        {
                            tenbc = "phieu_thu_743";
                        }else if (se_nsd_kt.ma_dvi == "520")
                        {
                            tenbc = "phieu_thu_520";
                        }else if (se_nsd_kt.ma_dvi == "650")
                        {
                            tenbc = "phieu_thu_650_1";
                        }
                        try
                        {
                            DataTable dt_bc = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            tenbc = dt_bc.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }
                        if (b_kieu == "xem")
                        {
                            BC_KT f10 = new BC_KT(ds_kqua, tenbc + ".rpt", "");
                            f10.Show();
                        }
                        else
                        {
                            BC_KT f10 = new BC_KT(ds_kqua, tenbc + ".rpt", "1");
                        }
                    }
                    catch (Exception ex)
                    { }
                    #endregion
                }
            }
            if (cod_tach == "C" & b_kieu=="X")
            {
                /* phần ghép file */
                if (cod_tach_1 == "C")
                {
                    if (se_nsd_kt.ma_dvi == "330")
                    {
                        Cthuvien.lenh.ghep_PDF(lsd, @"C:\PDF\bill_ghep.pdf", "A4", "giong");
                    }
                    else
                    {
                        Cthuvien.lenh.ghep_PDF(lsd, @"C:\PDF\bill_ghep.pdf", "A4", "khac");
                    }
                }
                if (cod_tach_a5 == "C")
                {
                    Cthuvien.lenh.ghep_PDF(lsd, @"C:\PDF\bill_ghep.pdf", "A5", "khac");
                }

                if (b_kieu == "X")
                {
                    System.Diagnostics.Process.Start(@"C:\PDF\bill_ghep.pdf");
                }
                else
                {
                    Cthuvien.lenh.PrintPDF(@"C:\PDF\bill_ghep.pdf", printname);
                }
                
            }
        }

        private void bill_ghep(string b_kieu)
        {
            Cthuvien.se.se_nsd se_nsd_kt = Cthuvien.se.Fse_KTRA()/* Hàm kiểm tra thông tin nsd login lần đầu*/;
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            string printname = "";
                printDialog1.Document = printDocument1;
                DialogResult result = printDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    printname = printDocument1.PrinterSettings.PrinterName;
                }
            DataTable tb_kqua = Cthuvien.grid2.Fdt_CTRUC_BANG(gr_lke);/* Ham tra ve bảng dữ liệu đúng cấu trúc bảng*/
            Cthuvien.grid2.P_THEM_CHON(ref tb_kqua, gr_lke);
            string solan = so_in.Value.ToString();
            if (tb_kqua.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }

            for (int i = 0; i < tb_kqua.Rows.Count; i ++ )
            {
                try
                {
                    string so_id_i = tb_kqua.Rows[i]["so_id"].ToString();
                    object[] arr = new object[] { so_id_i };
                    dt = Cthuvien.dbsql.Fdt_LKE(arr, "CPN_PHIEU_THU");
                    if (i + 1 < tb_kqua.Rows.Count)
                    {
                        string so_id_i1 = tb_kqua.Rows[i + 1]["so_id"].ToString();
                        object[] arr1 = new object[] { so_id_i1 };
                        dt1 = Cthuvien.dbsql.Fdt_LKE(arr1, "CPN_PHIEU_THU");
                        for (int j = 0; j < dt.Columns.Count; j++)
                        {
                            Cthuvien.bang.P_DOI_TENCOL(ref dt1, dt1.Columns[j].ColumnName.ToString(), dt1.Columns[j].ColumnName.ToString()+"_1");
                        }
                        i = i + 1;
                        Cthuvien.bang.P_THEM_COL(ref dt, dt1, 0);
                    }else
                    {
                        string so_id_i1 = tb_kqua.Rows[i]["so_id"].ToString();
                        object[] arr1 = new object[] { so_id_i1 };
                        dt1 = Cthuvien.dbsql.Fdt_LKE(arr1, "CPN_PHIEU_THU");
                        for (int j = 0; j < dt.Columns.Count; j++)
                        {
                            Cthuvien.bang.P_DOI_TENCOL(ref dt1, dt1.Columns[j].ColumnName.ToString(), dt1.Columns[j].ColumnName.ToString() + "_1");
                        }
                        i = i + 1;
                        Cthuvien.bang.P_THEM_COL(ref dt, dt1, 0);
                    }
                    dt.TableName = "TSO";

                    DataSet ds_kqua = new DataSet();
                    ds_kqua.Tables.Add(dt.Copy());
                    
                    string tenbc = "phieu_thu_490";
                    if(se_nsd_kt.ma_dvi == "490")
                    {
                        tenbc = "phieu_thu_490";
                    }else if(se_nsd_kt.ma_dvi == "740")
                    {
                        tenbc = "phieu_thu_740";
                    }
                    else if (se_nsd_kt.ma_dvi == "741" || se_nsd_kt.ma_dvi== "743")
                    {
                        tenbc = "phieu_thu_741";
                    }
                    try
                    {
                        DataTable dt_bc = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                        tenbc = dt_bc.Rows[0]["ten_bc"].ToString();
                    }
                    catch { }
                    if (b_kieu == "xem")
                    {
                        BC_KT f10 = new BC_KT(ds_kqua, tenbc + ".rpt", "");
                        f10.Show();
                    }
                    else
                    {
                        BC_KT f10 = new BC_KT(ds_kqua, tenbc + ".rpt", "1");
                    }
                }
                catch (Exception ex)
                { }
            }
        }
         
        private void bill_a5(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            DataSet ds1 = new DataSet();
            Cthuvien.se.se_nsd se_nsd_kt = Cthuvien.se.Fse_KTRA()/* Hàm kiểm tra thông tin nsd login lần đầu*/;
            int row = Cthuvien.grid2.Fi_TIM_ROW(gr_lke);
            if (row < 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }
            string so_id = gr_lke.Rows[row].Cells["so_id"].Value.ToString();
            object[] arr = new object[] { so_id };
            string pro = "CPN_PHIEU_THU";
            if (se_nsd_kt.ma_dvi == "300")
                pro = "CPN_PHIEU_THU_300";
            if (se_nsd_kt.ma_dvi == "990"||se_nsd_kt.ma_dvi == "991")
                pro = "CPN_PHIEU_THU_990";
            if((se_nsd_kt.ma_dvi == "991" || se_nsd_kt.ma_dvi == "994" ||se_nsd_kt.ma_dvi == "995")&& mau_in.SelectedIndex.ToString() != "0")
                pro = "CPN_PHIEU_THU_990";

            dt = Cthuvien.dbsql.Fdt_LKE(arr, pro);
            if (se_nsd_kt.ma_dvi == "682" || se_nsd_kt.ma_dvi == "850")
            {
                dt.Rows[0]["tien_chu"] = Cthuvien.chuyen.Fs_SO_CHU("VND", dt.Rows[0]["tien_chu"].ToString(), "đồng");
            }

            dt.TableName = "TSO";
            string barcode = "";
            string soh_id = dt.Rows[0]["so_hieu"].ToString();
            if (se_nsd_kt.ma_dvi == "991" || se_nsd_kt.ma_dvi == "994" || se_nsd_kt.ma_dvi == "995")
            {
                barcode = GetCode128B(soh_id);
                dt.Rows[0]["barcode"] = barcode;
            }
            ds1.Tables.Add(dt.Copy());
            string tenbc = "phieu_thu";
            try
            {
                DataTable dt_bc = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                tenbc = dt_bc.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string kieu = mau_in.SelectedIndex.ToString();
            if (kieu == "")
            {
                kieu = "0";
            }
            if (int.Parse(kieu) > 0)
            {
                tenbc = tenbc + "_"+kieu;
            }

            if (se_nsd_kt.ma_dvi == "250" || se_nsd_kt.ma_dvi == "251" || se_nsd_kt.ma_dvi == "252" || se_nsd_kt.ma_dvi == "253" || se_nsd_kt.ma_dvi == "254" || se_nsd_kt.ma_dvi == "255")
            {
                tenbc = "phieu_thu_250_1";
            }
            if (se_nsd_kt.ma_dvi == "300")
            {
                tenbc = "phieu_thu_300_2";
            }
            if (b_kieu == "xem")
            {
                BC_KT f1 = new BC_KT(ds1, tenbc + ".rpt", "");
                f1.Show();
            }
            else
            {
                BC_KT f1 = new BC_KT(ds1, tenbc + ".rpt", "3");
            }
        }
    }
}
