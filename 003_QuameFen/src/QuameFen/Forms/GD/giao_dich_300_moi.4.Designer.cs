using System;
using System.Data;
using System.Collections.Generic;

using System.Drawing.Printing;
using System.Windows.Forms;

using Cthuvien;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using DataTable = System.Data.DataTable;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300_moi : Cthuvien.fnhap
    {
        private void bill_a5_ttiep(string b_kieu)
        {
            se.se_nsd vse_kt = se.Fse_KTRA();
            DataSet ds_tso = new DataSet();
            DataTable dt_tso = new DataTable();
            DataTable dt_tso_1 = new DataTable();
            DataTable dt_tso_2 = new DataTable();
            DataTable dt_tso_3 = new DataTable();
            DataTable dt_tso_4 = new DataTable();
            DataTable dt_tso_5 = new DataTable();
            DataTable dt_tso_6 = new DataTable();
            DataTable dt_tso_7 = new DataTable();
            DataTable dt_tso_8 = new DataTable();
            DataTable dt_tso_9 = new DataTable();
            List<string> pdf_bill = new List<string>();
            //
            string printname = "";
            string val_a4 = "K";
            string val_a5 = "K";
            string val_a5_demo = "K";
            if (vse_kt.ma_dvi == "330" || vse_kt.ma_dvi == "631") { val_a4 = "C"; val_a5 = "C"; }
            if ((vse_kt.ma_dvi == "200" || vse_kt.ma_dvi == "743" || vse_kt.ma_dvi == "740") && b_kieu == "X") { val_a4 = "C"; val_a5_demo = "C"; }
            if (b_kieu == "X") val_a4 = "C";
            else
                val_a4 = "K";
            if (b_kieu != "X")
            {
                if (vse_kt.ma_dvi == "990" && b_kieu == "xem")
                {
                }
                else
                {
                    printDialog1.Document = this.printDocument1;

                    DialogResult result = printDialog1.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        printname = printDocument1.PrinterSettings.PrinterName;
                    }
                }
            }
            if (vse_kt.ma_dvi == "990") val_a5_demo = "C";

            //get số id thanh toán
            DataTable vv = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref vv, gr_lke);
            string in2 = so_in.Value.ToString();
            //

            if (vv.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            //kiểm tra xem kiểu in có phải chỉ in danh sách hay không
            if (vse_kt.ma_dvi == "300" || vse_kt.ma_dvi == "301")
                if (mau_in.SelectedIndex == 0) val_a5_demo = "C";
            if (vse_kt.ma_dvi == "500")
                if (mau_in.SelectedIndex == 1) val_a5_demo = "C";
            if (vse_kt.ma_dvi == "650")
                if (mau_in.SelectedIndex == 0) val_a5_demo = "C";
            if (vse_kt.ma_dvi != "490" && vse_kt.ma_dvi != "740" && vse_kt.ma_dvi != "741" && vse_kt.ma_dvi != "743"
                && vse_kt.ma_dvi != "300"
                && vse_kt.ma_dvi != "930" && vse_kt.ma_dvi != "920"
                && vse_kt.ma_dvi != "520" && vse_kt.ma_dvi != "650" && vse_kt.ma_dvi != "990" || (val_a5_demo == "C"))
            {
                if ((vse_kt.ma_dvi == "200" || vse_kt.ma_dvi == "740") && b_kieu == "X")
                {
                    progressBar1.Visible = false;
                    progressBar1.Maximum = 100;
                    progressBar1.Step = 1;
                    //
                    DataTable vv2 = vv.Copy();
                    bang.P_BO_COT(ref vv2, new[] { "so_id" }, 1);
                    vv2.TableName = "bp";
                    string dsbp_xml = bang.bang_xml(vv2);
                    object[] bien_bill = new object[] { dsbp_xml };
                    string proc_bill = "CPN_PHIEU_THU_DS";
                    DataTable dt_1_bill = dbsql.Fdt_LKE(bien_bill, proc_bill);
                    dt_1_bill.TableName = "TSO";
                    string v_report = "phieu_thu";
                    try
                    {
                        DataTable dt_r1 = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                        v_report = dt_r1.Rows[0]["ten_bc"].ToString();
                    }
                    catch { }
                    for (int i = 0; i < dt_1_bill.Rows.Count; i++)
                    {
                        string so_hieu = dt_1_bill.Rows[i]["so_hieu"].ToString();
                        string so_id = vv.Rows[i]["so_id"].ToString();
                        dt_tso = dt_1_bill.Clone();
                        DataRow row = dt_1_bill.Rows[i]; // Chép dữ liệu của bản ghi thứ i
                        dt_tso.Rows.Add(row.ItemArray); // Thêm bản ghi vào DataTable
                        dt_tso.TableName = "TSO";
                        DataSet ds_in = new DataSet();

                        ds_in.Tables.Add(dt_tso.Copy());
                        pdf_bill.Add(@"C:\PDF\" + v_report + "_ghep_" + so_hieu + ".pdf");
                        BC_KT_PDF frm_bc = new BC_KT_PDF(ds_in, v_report + "_ghep.rpt", "1000", printname, so_hieu);
                    }
                }
                else
                {
                    for (int i = 0; i < vv.Rows.Count; i++)
                    {
                        try
                        {
                            string so_hieu = vv.Rows[i]["so_hieu"].ToString();
                            string so_id = vv.Rows[i]["so_id"].ToString();
                            object[] bien = new object[] { so_id };
                            string proc = "CPN_PHIEU_THU";
                            dt_tso = dbsql.Fdt_LKE(bien, proc);
                            dt_tso.TableName = "TSO";
                            if (vse_kt.ma_dvi == "682")
                            {
                                dt_tso.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt_tso.Rows[0]["tien_chu"].ToString(), "đồng");
                            }
                            DataSet ds_in = new DataSet();
                            if (vse_kt.ma_dvi == "540" && mau_in.SelectedIndex == 1)
                            {
                                try
                                {
                                    string id_bp = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                    object[] bien2 = new object[] { id_bp };
                                    DataTable dt_invoice = dbsql.Fdt_LKE(bien2, "CPN_INVOICE");
                                    if (dt_invoice.Rows.Count > 0)
                                    {
                                        ds_in.Tables.Add(dt_invoice.Copy());
                                    }
                                }
                                catch { }
                            }
                            //lấy danh sách kiện của bưu phẩm
                            if (vse_kt.ma_dvi == "450")
                            {
                                object[] bien2 = new object[] { so_id };
                                DataTable dt_sk = dbsql.Fdt_LKE(bien2, "CPN_SK_XEM");
                                ds_in.Tables.Add(dt_sk.Copy());
                            }
                            if (vse_kt.ma_dvi == "631")
                            {
                                string mau = mau_in.SelectedIndex.ToString();
                                if (mau == "2")
                                {
                                    dt_tso.Rows[0]["so_hieu"] = dt_tso.Rows[0]["phong"].ToString();
                                    dt_tso.Rows[0]["barcode"] = "*" + dt_tso.Rows[0]["phong"].ToString() + "*";
                                }
                            }
                            ds_in.Tables.Add(dt_tso.Copy());
                            //đường dẫn report
                            String report_link = "phieu_thu";
                            try
                            {
                                DataTable dt_r1 = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                                report_link = dt_r1.Rows[0]["ten_bc"].ToString();
                            }
                            catch { }
                            //
                            if (vse_kt.ma_dvi == "101" || vse_kt.ma_dvi == "210" || vse_kt.ma_dvi == "540" || vse_kt.ma_dvi == "682" || vse_kt.ma_dvi == "500" || vse_kt.ma_dvi == "220")
                            {
                                string mau = mau_in.SelectedIndex.ToString();
                                if (mau != "0")
                                {
                                    report_link = report_link + "_" + mau;
                                }
                            }
                            //
                            if (vse_kt.ma_dvi == "631")
                            {
                                string mau = mau_in.SelectedIndex.ToString();
                                if (mau == "2")
                                {
                                    dt_tso.Rows[0]["so_hieu"] = dt_tso.Rows[0]["phong"].ToString();
                                    dt_tso.Rows[0]["barcode"] = "*" + dt_tso.Rows[0]["phong"].ToString() + "*";
                                }
                                if (mau != "0")
                                {
                                    report_link = "phieu_thu_631_1";
                                }
                            }
                            //
                            if (vse_kt.ma_dvi == "250" || vse_kt.ma_dvi == "251" || vse_kt.ma_dvi == "252" || vse_kt.ma_dvi == "253" || vse_kt.ma_dvi == "254" || vse_kt.ma_dvi == "255")
                            {
                                report_link = "phieu_thu_250_1";
                            }
                            if (b_kieu == "xem")
                            {
                                BC_KT frm_bc = new BC_KT(ds_in, report_link + ".rpt", "");
                                frm_bc.Show();
                            }
                            else
                            {
                                if (vse_kt.ma_dvi == "210")
                                {
                                    //lấy danh sách kiện của bưu phẩm
                                    try
                                    {
                                        string id_bp = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                        object[] bien2 = new object[] { id_bp };
                                        DataTable dt_sk = dbsql.Fdt_LKE(bien2, "CPN_SK_XEM");
                                        if (dt_sk.Rows.Count > 0)
                                        {
                                            ds_in.Tables[0].Columns.Add("so_kien");
                                            ds_in.Tables[0].Rows[0]["so_kien"] = dt_sk.Rows.Count;//in ten
                                            BC_KT_printname frm_bc = new BC_KT_printname(ds_in, report_link + ".rpt", in2, printname);
                                        }
                                        else
                                        {
                                            if (report_link == "PHIEU_THU_210_1")
                                            {
                                                ds_in.Tables[0].Columns.Add("so_kien");
                                                ds_in.Tables[0].Rows[0]["so_kien"] = "";//không in tên và print nhanh
                                            }
                                            BC_KT_printname frm_bc = new BC_KT_printname(ds_in, report_link + ".rpt", in2, printname);
                                        }
                                    }
                                    catch { }
                                }
                                else
                                {
                                    if (val_a4 == "C" && b_kieu == "X")
                                    {
                                        if (vse_kt.ma_dvi == "200" || vse_kt.ma_dvi == "330" || vse_kt.ma_dvi == "743" || vse_kt.ma_dvi == "740")
                                        {
                                            pdf_bill.Add(@"C:\PDF\" + report_link + "_ghep_" + so_hieu + ".pdf");
                                        }
                                        else
                                        {
                                            pdf_bill.Add(@"C:\PDF\" + report_link + "_" + so_hieu + ".pdf");
                                        }
                                        if (vse_kt.ma_dvi == "330" || vse_kt.ma_dvi == "200" || vse_kt.ma_dvi == "743" || vse_kt.ma_dvi == "740")
                                        {
                                            BC_KT_PDF frm_bc = new BC_KT_PDF(ds_in, report_link + "_ghep.rpt", "1000", printname,so_hieu);
                                        }
                                        else
                                        {
                                            BC_KT_PDF frm_bc = new BC_KT_PDF(ds_in, report_link + ".rpt", "1000", printname,so_hieu);
                                        }
                                    }
                                    else
                                    {
                                        BC_KT_printname frm_bc = new BC_KT_printname(ds_in, report_link + ".rpt", in2, printname);
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }

                    }
                }

            }
            //in cho 300 chuyển lại dịch vụ chính
            else if ((vse_kt.ma_dvi == "300" || vse_kt.ma_dvi == "990" || vse_kt.ma_dvi == "301") && mau_in.SelectedIndex == 3)
            {
                for (int i = 0; i < vv.Rows.Count; i++)
                {
                    try
                    {
                        string so_id = vv.Rows[i]["so_id"].ToString();
                        object[] bien = new object[] { so_id };
                        string proc = "CPN_PHIEU_THU_300";
                        dt_tso = dbsql.Fdt_LKE(bien, proc);
                        dt_tso.TableName = "TSO";
                        DataSet ds_in = new DataSet();

                        ds_in.Tables.Add(dt_tso.Copy());
                        //đường dẫn report
                        String report_link = "phieu_thu_300_4";
                        if (vse_kt.ma_dvi == "300" || vse_kt.ma_dvi == "301")
                        {
                            report_link = "phieu_thu_300_4";
                        }
                        else if (vse_kt.ma_dvi == "990")
                        {
                            report_link = "phieu_thu_990_2";
                        }
                        try
                        {
                            DataTable dt_r1 = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            report_link = dt_r1.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }
                        if (b_kieu == "xem")
                        {
                            BC_KT frm_bc = new BC_KT(ds_in, report_link + ".rpt", "");
                            frm_bc.Show();
                        }
                        else
                        {
                            BC_KT frm_bc = new BC_KT(ds_in, report_link + ".rpt", "1");
                        }

                    }
                    catch (Exception)
                    {
                    }

                }
            }
            //in cho 300 mẫu cũ mẫu in chính
            else if (vse_kt.ma_dvi == "300" || vse_kt.ma_dvi == "301")
            {
                if (mau_in.SelectedIndex == 4)
                {
                    try
                    {
                        for (int i = 0; i < vv.Rows.Count; i++)
                        {
                            string so_id = vv.Rows[i]["so_id"].ToString();
                            object[] bien = new object[] { so_id };
                            string proc = "CPN_PHIEU_THU_300_1";
                            dt_tso = dbsql.Fdt_LKE(bien, proc);
                            dt_tso.TableName = "TSO";
                            DataSet ds_in = new DataSet();

                            ds_in.Tables.Add(dt_tso.Copy());
                            //đường dẫn report
                            String report_link = "phieu_thu_300_5";
                            if (b_kieu == "xem")
                            {
                                BC_KT frm_bc = new BC_KT(ds_in, report_link + ".rpt", "");
                                frm_bc.Show();
                            }
                            else
                            {
                                BC_KT frm_bc = new BC_KT(ds_in, report_link + ".rpt", "1");
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    int a = vv.Rows.Count % 4;
                    if (a == 3)
                    {
                        DataRow row = vv.Rows[vv.Rows.Count - 1];
                        vv.Rows.Add(row.ItemArray);
                    }
                    if (a == 2)
                    {
                        DataRow row = vv.Rows[vv.Rows.Count - 1];
                        vv.Rows.Add(row.ItemArray);
                        vv.Rows.Add(row.ItemArray);
                    }
                    if (a == 1)
                    {
                        DataRow row = vv.Rows[vv.Rows.Count - 1];
                        row["so_hieu"] = " ";
                        row["dchi"] = " ";
                        row["ma_kh"] = " ";
                        row["loai_bp"] = " ";
                        row["tinh"] = " ";
                        row["kluong"] = " ";
                        row["cod"] = " ";
                        vv.Rows.Add(row.ItemArray);
                        vv.Rows.Add(row.ItemArray);
                        vv.Rows.Add(row.ItemArray);
                    }
                    for (int i = 0; i < vv.Rows.Count; i++)
                    {
                        try
                        {
                            string so_id = vv.Rows[i]["so_id"].ToString();
                            object[] bien = new object[] { so_id };
                            string proc = "CPN_PHIEU_THU_300";
                            dt_tso = dbsql.Fdt_LKE(bien, proc);
                            if (i + 1 < vv.Rows.Count)
                            {
                                string so_id1 = vv.Rows[i + 1]["so_id"].ToString();
                                object[] bien1 = new object[] { so_id1 };
                                dt_tso_1 = dbsql.Fdt_LKE(bien1, proc);
                                if (vv.Rows.Count == i + 4 && a == 1)
                                {
                                    dt_tso_1.Rows[0]["so_hieu"] = " ";
                                    dt_tso_1.Rows[0]["dchi"] = " ";
                                    dt_tso_1.Rows[0]["ma_kh"] = " ";
                                    dt_tso_1.Rows[0]["tinh_nhan"] = " ";
                                    dt_tso_1.Rows[0]["kluong"] = "0";
                                    dt_tso_1.Rows[0]["dchi_gui"] = " ";
                                    dt_tso_1.Rows[0]["barcode"] = "";
                                    dt_tso_1.Rows[0]["ghi_chu"] = "";
                                    dt_tso_1.Rows[0]["ngay_ht"] = "";
                                    dt_tso_1.Rows[0]["cod"] = "0";
                                    dt_tso_1.Rows[0]["gio_gui"] = "";
                                    dt_tso_1.Rows[0]["ten_nhan"] = "";
                                    dt_tso_1.Rows[0]["dthoai_nhan"] = "";
                                }
                                for (int ii = 0; ii < dt_tso_1.Columns.Count; ii++)
                                {
                                    bang.P_DOI_TENCOL(ref dt_tso_1, dt_tso_1.Columns[ii].ColumnName.ToString(), dt_tso_1.Columns[ii].ColumnName.ToString() + "_1");
                                }
                                bang.P_THEM_COL(ref dt_tso, dt_tso_1, 0);
                            }
                            if (i + 2 < vv.Rows.Count)
                            {
                                string so_id2 = vv.Rows[i + 2]["so_id"].ToString();
                                object[] bien2 = new object[] { so_id2 };
                                dt_tso_2 = dbsql.Fdt_LKE(bien2, proc);
                                if (vv.Rows.Count == i + 4 && (a == 1 || a == 2))
                                {
                                    dt_tso_2.Rows[0]["so_hieu"] = " ";
                                    dt_tso_2.Rows[0]["dchi"] = " ";
                                    dt_tso_2.Rows[0]["ma_kh"] = " ";
                                    dt_tso_2.Rows[0]["tinh_nhan"] = " ";
                                    dt_tso_2.Rows[0]["kluong"] = "0";
                                    dt_tso_2.Rows[0]["dchi_gui"] = " ";
                                    dt_tso_2.Rows[0]["barcode"] = "";
                                    dt_tso_2.Rows[0]["ghi_chu"] = "";
                                    dt_tso_2.Rows[0]["ngay_ht"] = "";
                                    dt_tso_2.Rows[0]["cod"] = "0";
                                    dt_tso_2.Rows[0]["gio_gui"] = "";
                                    dt_tso_2.Rows[0]["ten_nhan"] = "";
                                    dt_tso_2.Rows[0]["dthoai_nhan"] = "";
                                }
                                for (int ii = 0; ii < dt_tso_2.Columns.Count; ii++)
                                {
                                    bang.P_DOI_TENCOL(ref dt_tso_2, dt_tso_2.Columns[ii].ColumnName.ToString(), dt_tso_2.Columns[ii].ColumnName.ToString() + "_2");
                                }
                                bang.P_THEM_COL(ref dt_tso, dt_tso_2, 0);
                            }
                            if (i + 3 < vv.Rows.Count)
                            {
                                string so_id3 = vv.Rows[i + 3]["so_id"].ToString();
                                object[] bien3 = new object[] { so_id3 };
                                dt_tso_3 = dbsql.Fdt_LKE(bien3, proc);
                                if (vv.Rows.Count == i + 4 && (a == 1 || a == 2 || a == 3))
                                {
                                    dt_tso_3.Rows[0]["so_hieu"] = " ";
                                    dt_tso_3.Rows[0]["dchi"] = " ";
                                    dt_tso_3.Rows[0]["ma_kh"] = " ";
                                    dt_tso_3.Rows[0]["tinh_nhan"] = " ";
                                    dt_tso_3.Rows[0]["kluong"] = "0";
                                    dt_tso_3.Rows[0]["dchi_gui"] = " ";
                                    dt_tso_3.Rows[0]["barcode"] = "";
                                    dt_tso_3.Rows[0]["ghi_chu"] = "";
                                    dt_tso_3.Rows[0]["ngay_ht"] = "";
                                    dt_tso_3.Rows[0]["cod"] = "0";
                                    dt_tso_3.Rows[0]["gio_gui"] = "";
                                    dt_tso_3.Rows[0]["ten_nhan"] = "";
                                    dt_tso_3.Rows[0]["dthoai_nhan"] = "";
                                }
                                for (int ii = 0; ii < dt_tso_3.Columns.Count; ii++)
                                {
                                    bang.P_DOI_TENCOL(ref dt_tso_3, dt_tso_3.Columns[ii].ColumnName.ToString(), dt_tso_3.Columns[ii].ColumnName.ToString() + "_3");
                                }
                                bang.P_THEM_COL(ref dt_tso, dt_tso_3, 0);
                            }
                            i += 3;
                            dt_tso.TableName = "TSO";
                            DataSet ds_in = new DataSet();

                            ds_in.Tables.Add(dt_tso.Copy());
                            //đường dẫn report
                            String report_link = "phieu_thu_490";
                            if (vse_kt.ma_dvi == "490")
                            {
                                report_link = "phieu_thu_490";
                            }
                            else if (vse_kt.ma_dvi == "740")
                            {
                                report_link = "phieu_thu_740";
                            }
                            else if (vse_kt.ma_dvi == "741")
                            {
                                report_link = "phieu_thu_741";
                            }
                            else if (vse_kt.ma_dvi == "743")
                            {
                                report_link = "phieu_thu_743";
                            }
                            else if (vse_kt.ma_dvi == "300" || vse_kt.ma_dvi == "301")
                            {
                                report_link = "phieu_thu_300_2";
                            }
                            else if (vse_kt.ma_dvi == "990")
                            {
                                report_link = "phieu_thu_990_2";
                            }
                            try
                            {
                                DataTable dt_r1 = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                                report_link = dt_r1.Rows[0]["ten_bc"].ToString();
                            }
                            catch { }

                            if (b_kieu == "xem")
                            {
                                BC_KT frm_bc = new BC_KT(ds_in, report_link + ".rpt", "");
                                frm_bc.Show();
                            }
                            else
                            {
                                BC_KT frm_bc = new BC_KT(ds_in, report_link + ".rpt", "1");
                            }
                        }
                        catch (Exception)
                        {
                        }

                    }
                }

            }
            //in cho 990 mẫu chính
            else if (vse_kt.ma_dvi == "990" && mau_in.SelectedIndex == 0)
            {
                int a = vv.Rows.Count % 4;
                if (a == 3)
                {
                    DataRow row = vv.Rows[vv.Rows.Count - 1];
                    vv.Rows.Add(row.ItemArray);
                }
                if (a == 2)
                {
                    DataRow row = vv.Rows[vv.Rows.Count - 1];
                    vv.Rows.Add(row.ItemArray);
                    vv.Rows.Add(row.ItemArray);
                }
                if (a == 1)
                {
                    DataRow row = vv.Rows[vv.Rows.Count - 1];
                    row["so_hieu"] = " ";
                    row["dchi"] = " ";
                    row["ma_kh"] = " ";
                    row["loai_bp"] = " ";
                    row["tinh"] = " ";
                    row["kluong"] = " ";
                    row["cod"] = " ";
                    vv.Rows.Add(row.ItemArray);
                    vv.Rows.Add(row.ItemArray);
                    vv.Rows.Add(row.ItemArray);
                }
                for (int i = 0; i < vv.Rows.Count; i++)
                {
                    try
                    {
                        string so_id = vv.Rows[i]["so_id"].ToString();
                        object[] bien = new object[] { so_id };
                        string proc = "CPN_PHIEU_THU_300";
                        dt_tso = dbsql.Fdt_LKE(bien, proc);
                        if (i + 1 < vv.Rows.Count)
                        {
                            string so_id1 = vv.Rows[i + 1]["so_id"].ToString();
                            object[] bien1 = new object[] { so_id1 };
                            dt_tso_1 = dbsql.Fdt_LKE(bien1, proc);
                            if (vv.Rows.Count == i + 4 && a == 1)
                            {
                                dt_tso_1.Rows[0]["so_hieu"] = " ";
                                dt_tso_1.Rows[0]["dchi"] = " ";
                                dt_tso_1.Rows[0]["ma_kh"] = " ";
                                dt_tso_1.Rows[0]["tinh_nhan"] = " ";
                                dt_tso_1.Rows[0]["kluong"] = "0";
                                dt_tso_1.Rows[0]["dchi_gui"] = " ";
                                dt_tso_1.Rows[0]["barcode"] = "";
                                dt_tso_1.Rows[0]["ghi_chu"] = "";
                                dt_tso_1.Rows[0]["ngay_ht"] = "";
                                dt_tso_1.Rows[0]["cod"] = "0";
                                dt_tso_1.Rows[0]["gio_gui"] = "";
                                dt_tso_1.Rows[0]["ten_nhan"] = "";
                                dt_tso_1.Rows[0]["dthoai_nhan"] = "";
                                dt_tso_1.Rows[0]["quan_nhan"] = "";
                            }
                            for (int ii = 0; ii < dt_tso_1.Columns.Count; ii++)
                            {
                                bang.P_DOI_TENCOL(ref dt_tso_1, dt_tso_1.Columns[ii].ColumnName.ToString(), dt_tso_1.Columns[ii].ColumnName.ToString() + "_1");
                            }
                            bang.P_THEM_COL(ref dt_tso, dt_tso_1, 0);
                        }
                        if (i + 2 < vv.Rows.Count)
                        {
                            string so_id2 = vv.Rows[i + 2]["so_id"].ToString();
                            object[] bien2 = new object[] { so_id2 };
                            dt_tso_2 = dbsql.Fdt_LKE(bien2, proc);
                            if (vv.Rows.Count == i + 4 && (a == 1 || a == 2))
                            {
                                dt_tso_2.Rows[0]["so_hieu"] = " ";
                                dt_tso_2.Rows[0]["dchi"] = " ";
                                dt_tso_2.Rows[0]["ma_kh"] = " ";
                                dt_tso_2.Rows[0]["tinh_nhan"] = " ";
                                dt_tso_2.Rows[0]["kluong"] = "0";
                                dt_tso_2.Rows[0]["dchi_gui"] = " ";
                                dt_tso_2.Rows[0]["barcode"] = "";
                                dt_tso_2.Rows[0]["ghi_chu"] = "";
                                dt_tso_2.Rows[0]["ngay_ht"] = "";
                                dt_tso_2.Rows[0]["cod"] = "0";
                                dt_tso_2.Rows[0]["gio_gui"] = "";
                                dt_tso_2.Rows[0]["ten_nhan"] = "";
                                dt_tso_2.Rows[0]["dthoai_nhan"] = "";
                                dt_tso_2.Rows[0]["quan_nhan"] = "";
                            }
                            for (int ii = 0; ii < dt_tso_2.Columns.Count; ii++)
                            {
                                bang.P_DOI_TENCOL(ref dt_tso_2, dt_tso_2.Columns[ii].ColumnName.ToString(), dt_tso_2.Columns[ii].ColumnName.ToString() + "_2");
                            }
                            bang.P_THEM_COL(ref dt_tso, dt_tso_2, 0);
                        }
                        if (i + 3 < vv.Rows.Count)
                        {
                            string so_id3 = vv.Rows[i + 3]["so_id"].ToString();
                            object[] bien3 = new object[] { so_id3 };
                            dt_tso_3 = dbsql.Fdt_LKE(bien3, proc);
                            if (vv.Rows.Count == i + 4 && (a == 1 || a == 2 || a == 3))
                            {
                                dt_tso_3.Rows[0]["so_hieu"] = " ";
                                dt_tso_3.Rows[0]["dchi"] = " ";
                                dt_tso_3.Rows[0]["ma_kh"] = " ";
                                dt_tso_3.Rows[0]["tinh_nhan"] = " ";
                                dt_tso_3.Rows[0]["kluong"] = "0";
                                dt_tso_3.Rows[0]["dchi_gui"] = " ";
                                dt_tso_3.Rows[0]["barcode"] = "";
                                dt_tso_3.Rows[0]["ghi_chu"] = "";
                                dt_tso_3.Rows[0]["ngay_ht"] = "";
                                dt_tso_3.Rows[0]["cod"] = "0";
                                dt_tso_3.Rows[0]["gio_gui"] = "";
                                dt_tso_3.Rows[0]["ten_nhan"] = "";
                                dt_tso_3.Rows[0]["dthoai_nhan"] = "";
                                dt_tso_3.Rows[0]["quan_nhan"] = "";
                            }
                            for (int ii = 0; ii < dt_tso_3.Columns.Count; ii++)
                            {
                                bang.P_DOI_TENCOL(ref dt_tso_3, dt_tso_3.Columns[ii].ColumnName.ToString(), dt_tso_3.Columns[ii].ColumnName.ToString() + "_3");
                            }
                            bang.P_THEM_COL(ref dt_tso, dt_tso_3, 0);
                        }
                        i += 3;
                        dt_tso.TableName = "TSO";
                        DataSet ds_in = new DataSet();

                        ds_in.Tables.Add(dt_tso.Copy());
                        //đường dẫn report
                        String report_link = "phieu_thu_490";
                        if (vse_kt.ma_dvi == "490")
                        {
                            report_link = "phieu_thu_490";
                        }
                        else if (vse_kt.ma_dvi == "740")
                        {
                            report_link = "phieu_thu_740";
                        }
                        else if (vse_kt.ma_dvi == "741")
                        {
                            report_link = "phieu_thu_741";
                        }
                        else if (vse_kt.ma_dvi == "743")
                        {
                            report_link = "phieu_thu_743";
                        }
                        else if (vse_kt.ma_dvi == "300" || vse_kt.ma_dvi == "301")
                        {
                            report_link = "phieu_thu_300_2";
                        }
                        else if (vse_kt.ma_dvi == "990")
                        {
                            report_link = "phieu_thu_990";
                        }
                        try
                        {
                            DataTable dt_r1 = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            report_link = dt_r1.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }
                        if (b_kieu == "xem")
                        {
                            BC_KT frm_bc = new BC_KT(ds_in, report_link + ".rpt", "");
                            frm_bc.Show();
                        }
                        else
                        {
                            BC_KT frm_bc = new BC_KT(ds_in, report_link + ".rpt", "1");
                        }

                    }
                    catch (Exception)
                    {
                    }

                }
            }
            //in cho 990 mẫu cũ
            else if (vse_kt.ma_dvi == "990" && mau_in.SelectedIndex == 1)
            {
                int a = vv.Rows.Count % 8;
                if (a == 7)
                {
                    DataRow row = vv.Rows[vv.Rows.Count - 1];
                    vv.Rows.Add(row.ItemArray);
                }
                if (a == 6)
                {
                    DataRow row = vv.Rows[vv.Rows.Count - 1];
                    vv.Rows.Add(row.ItemArray);
                    vv.Rows.Add(row.ItemArray);
                }
                if (a == 5)
                {
                    DataRow row = vv.Rows[vv.Rows.Count - 1];
                    vv.Rows.Add(row.ItemArray);
                    vv.Rows.Add(row.ItemArray);
                    vv.Rows.Add(row.ItemArray);
                }
                if (a == 4)
                {
                    DataRow row = vv.Rows[vv.Rows.Count - 1];
                    vv.Rows.Add(row.ItemArray);
                    vv.Rows.Add(row.ItemArray);
                    vv.Rows.Add(row.ItemArray);
                    vv.Rows.Add(row.ItemArray);
                }
                if (a == 3)
                {
                    DataRow row = vv.Rows[vv.Rows.Count - 1];
                    vv.Rows.Add(row.ItemArray);
                    vv.Rows.Add(row.ItemArray);
                    vv.Rows.Add(row.ItemArray);
                    vv.Rows.Add(row.ItemArray);
                    vv.Rows.Add(row.ItemArray);
                }
                if (a == 2)
                {
                    DataRow row = vv.Rows[vv.Rows.Count - 1];
                    vv.Rows.Add(row.ItemArray);
                    vv.Rows.Add(row.ItemArray);
                    vv.Rows.Add(row.ItemArray);
                    vv.Rows.Add(row.ItemArray);
                    vv.Rows.Add(row.ItemArray);
                    vv.Rows.Add(row.ItemArray);
                }
                if (a == 1)
                {
                    DataRow row = vv.Rows[vv.Rows.Count - 1];
                    row["so_hieu"] = " ";
                    row["dchi"] = " ";
                    row["ma_kh"] = " ";
                    row["loai_bp"] = " ";
                    row["tinh"] = " ";
                    row["kluong"] = " ";
                    row["cod"] = " ";
                    vv.Rows.Add(row.ItemArray);
                    vv.Rows.Add(row.ItemArray);
                    vv.Rows.Add(row.ItemArray);
                    vv.Rows.Add(row.ItemArray);
                    vv.Rows.Add(row.ItemArray);
                    vv.Rows.Add(row.ItemArray);
                    vv.Rows.Add(row.ItemArray);
                }
                for (int i = 0; i < vv.Rows.Count; i++)
                {
                    try
                    {
                        string so_id = vv.Rows[i]["so_id"].ToString();
                        object[] bien = new object[] { so_id };
                        string proc = "CPN_PHIEU_THU_300";
                        dt_tso = dbsql.Fdt_LKE(bien, proc);
                        if (i + 1 < vv.Rows.Count)
                        {
                            string so_id1 = vv.Rows[i + 1]["so_id"].ToString();
                            object[] bien1 = new object[] { so_id1 };
                            dt_tso_1 = dbsql.Fdt_LKE(bien1, proc);
                            if (vv.Rows.Count == i + 8 && a == 1)
                            {
                                dt_tso_1.Rows[0]["so_hieu"] = " ";
                                dt_tso_1.Rows[0]["dchi"] = " ";
                                dt_tso_1.Rows[0]["ma_kh"] = " ";
                                dt_tso_1.Rows[0]["tinh_nhan"] = " ";
                                dt_tso_1.Rows[0]["kluong"] = "0";
                                dt_tso_1.Rows[0]["dchi_gui"] = " ";
                                dt_tso_1.Rows[0]["barcode"] = "";
                                dt_tso_1.Rows[0]["ghi_chu"] = "";
                                dt_tso_1.Rows[0]["ngay_ht"] = "";
                                dt_tso_1.Rows[0]["cod"] = "0";
                                dt_tso_1.Rows[0]["gio_gui"] = "";
                                dt_tso_1.Rows[0]["ten_nhan"] = "";
                                dt_tso_1.Rows[0]["dthoai_nhan"] = "";
                                dt_tso_1.Rows[0]["quan_nhan"] = "";
                            }
                            for (int ii = 0; ii < dt_tso_1.Columns.Count; ii++)
                            {
                                bang.P_DOI_TENCOL(ref dt_tso_1, dt_tso_1.Columns[ii].ColumnName.ToString(), dt_tso_1.Columns[ii].ColumnName.ToString() + "_1");
                            }
                            bang.P_THEM_COL(ref dt_tso, dt_tso_1, 0);
                        }
                        if (i + 2 < vv.Rows.Count)
                        {
                            string so_id2 = vv.Rows[i + 2]["so_id"].ToString();
                            object[] bien2 = new object[] { so_id2 };
                            dt_tso_2 = dbsql.Fdt_LKE(bien2, proc);
                            if (vv.Rows.Count == i + 8 && (a == 1 || a == 2))
                            {
                                dt_tso_2.Rows[0]["so_hieu"] = " ";
                                dt_tso_2.Rows[0]["dchi"] = " ";
                                dt_tso_2.Rows[0]["ma_kh"] = " ";
                                dt_tso_2.Rows[0]["tinh_nhan"] = " ";
                                dt_tso_2.Rows[0]["kluong"] = "0";
                                dt_tso_2.Rows[0]["dchi_gui"] = " ";
                                dt_tso_2.Rows[0]["barcode"] = "";
                                dt_tso_2.Rows[0]["ghi_chu"] = "";
                                dt_tso_2.Rows[0]["ngay_ht"] = "";
                                dt_tso_2.Rows[0]["cod"] = "0";
                                dt_tso_2.Rows[0]["gio_gui"] = "";
                                dt_tso_2.Rows[0]["ten_nhan"] = "";
                                dt_tso_2.Rows[0]["dthoai_nhan"] = "";
                                dt_tso_2.Rows[0]["quan_nhan"] = "";
                            }
                            for (int ii = 0; ii < dt_tso_2.Columns.Count; ii++)
                            {
                                bang.P_DOI_TENCOL(ref dt_tso_2, dt_tso_2.Columns[ii].ColumnName.ToString(), dt_tso_2.Columns[ii].ColumnName.ToString() + "_2");
                            }
                            bang.P_THEM_COL(ref dt_tso, dt_tso_2, 0);
                        }
                        if (i + 3 < vv.Rows.Count)
                        {
                            string so_id3 = vv.Rows[i + 3]["so_id"].ToString();
                            object[] bien3 = new object[] { so_id3 };
                            dt_tso_3 = dbsql.Fdt_LKE(bien3, proc);
                            if (vv.Rows.Count == i + 8 && (a == 1 || a == 2 || a == 3))
                            {
                                dt_tso_3.Rows[0]["so_hieu"] = " ";
                                dt_tso_3.Rows[0]["dchi"] = " ";
                                dt_tso_3.Rows[0]["ma_kh"] = " ";
                                dt_tso_3.Rows[0]["tinh_nhan"] = " ";
                                dt_tso_3.Rows[0]["kluong"] = "0";
                                dt_tso_3.Rows[0]["dchi_gui"] = " ";
                                dt_tso_3.Rows[0]["barcode"] = "";
                                dt_tso_3.Rows[0]["ghi_chu"] = "";
                                dt_tso_3.Rows[0]["ngay_ht"] = "";
                                dt_tso_3.Rows[0]["cod"] = "0";
                                dt_tso_3.Rows[0]["gio_gui"] = "";
                                dt_tso_3.Rows[0]["ten_nhan"] = "";
                                dt_tso_3.Rows[0]["dthoai_nhan"] = "";
                                dt_tso_3.Rows[0]["quan_nhan"] = "";
                            }
                            for (int ii = 0; ii < dt_tso_3.Columns.Count; ii++)
                            {
                                bang.P_DOI_TENCOL(ref dt_tso_3, dt_tso_3.Columns[ii].ColumnName.ToString(), dt_tso_3.Columns[ii].ColumnName.ToString() + "_3");
                            }
                            bang.P_THEM_COL(ref dt_tso, dt_tso_3, 0);
                        }
                        if (i + 4 < vv.Rows.Count)
                        {
                            string so_id4 = vv.Rows[i + 4]["so_id"].ToString();
                            object[] bien4 = new object[] { so_id4 };
                            dt_tso_4 = dbsql.Fdt_LKE(bien4, proc);
                            if (vv.Rows.Count == i + 8 && (a == 1 || a == 2 || a == 3 || a == 4))
                            {
                                dt_tso_4.Rows[0]["so_hieu"] = " ";
                                dt_tso_4.Rows[0]["dchi"] = " ";
                                dt_tso_4.Rows[0]["ma_kh"] = " ";
                                dt_tso_4.Rows[0]["tinh_nhan"] = " ";
                                dt_tso_4.Rows[0]["kluong"] = "0";
                                dt_tso_4.Rows[0]["dchi_gui"] = " ";
                                dt_tso_4.Rows[0]["barcode"] = "";
                                dt_tso_4.Rows[0]["ghi_chu"] = "";
                                dt_tso_4.Rows[0]["ngay_ht"] = "";
                                dt_tso_4.Rows[0]["cod"] = "0";
                                dt_tso_4.Rows[0]["gio_gui"] = "";
                                dt_tso_4.Rows[0]["ten_nhan"] = "";
                                dt_tso_4.Rows[0]["dthoai_nhan"] = "";
                                dt_tso_4.Rows[0]["quan_nhan"] = "";
                            }
                            for (int ii = 0; ii < dt_tso_4.Columns.Count; ii++)
                            {
                                bang.P_DOI_TENCOL(ref dt_tso_4, dt_tso_4.Columns[ii].ColumnName.ToString(), dt_tso_4.Columns[ii].ColumnName.ToString() + "_4");
                            }
                            bang.P_THEM_COL(ref dt_tso, dt_tso_4, 0);
                        }
                        if (i + 5 < vv.Rows.Count)
                        {
                            string so_id5 = vv.Rows[i + 5]["so_id"].ToString();
                            object[] bien5 = new object[] { so_id5 };
                            dt_tso_5 = dbsql.Fdt_LKE(bien5, proc);
                            if (vv.Rows.Count == i + 8 && (a == 1 || a == 2 || a == 3 || a == 4 || a == 5))
                            {
                                dt_tso_5.Rows[0]["so_hieu"] = " ";
                                dt_tso_5.Rows[0]["dchi"] = " ";
                                dt_tso_5.Rows[0]["ma_kh"] = " ";
                                dt_tso_5.Rows[0]["tinh_nhan"] = " ";
                                dt_tso_5.Rows[0]["kluong"] = "0";
                                dt_tso_5.Rows[0]["dchi_gui"] = " ";
                                dt_tso_5.Rows[0]["barcode"] = "";
                                dt_tso_5.Rows[0]["ghi_chu"] = "";
                                dt_tso_5.Rows[0]["ngay_ht"] = "";
                                dt_tso_5.Rows[0]["cod"] = "0";
                                dt_tso_5.Rows[0]["gio_gui"] = "";
                                dt_tso_5.Rows[0]["ten_nhan"] = "";
                                dt_tso_5.Rows[0]["dthoai_nhan"] = "";
                                dt_tso_5.Rows[0]["quan_nhan"] = "";
                            }
                            for (int ii = 0; ii < dt_tso_5.Columns.Count; ii++)
                            {
                                bang.P_DOI_TENCOL(ref dt_tso_5, dt_tso_5.Columns[ii].ColumnName.ToString(), dt_tso_5.Columns[ii].ColumnName.ToString() + "_5");
                            }
                            bang.P_THEM_COL(ref dt_tso, dt_tso_5, 0);
                        }
                        if (i + 6 < vv.Rows.Count)
                        {
                            string so_id6 = vv.Rows[i + 6]["so_id"].ToString();
                            object[] bien6 = new object[] { so_id6 };
                            dt_tso_6 = dbsql.Fdt_LKE(bien6, proc);
                            if (vv.Rows.Count == i + 8 && (a == 1 || a == 2 || a == 3 || a == 4 || a == 5 || a == 6))
                            {
                                dt_tso_6.Rows[0]["so_hieu"] = " ";
                                dt_tso_6.Rows[0]["dchi"] = " ";
                                dt_tso_6.Rows[0]["ma_kh"] = " ";
                                dt_tso_6.Rows[0]["tinh_nhan"] = " ";
                                dt_tso_6.Rows[0]["kluong"] = "0";
                                dt_tso_6.Rows[0]["dchi_gui"] = " ";
                                dt_tso_6.Rows[0]["barcode"] = "";
                                dt_tso_6.Rows[0]["ghi_chu"] = "";
                                dt_tso_6.Rows[0]["ngay_ht"] = "";
                                dt_tso_6.Rows[0]["cod"] = "0";
                                dt_tso_6.Rows[0]["gio_gui"] = "";
                                dt_tso_6.Rows[0]["ten_nhan"] = "";
                                dt_tso_6.Rows[0]["dthoai_nhan"] = "";
                                dt_tso_6.Rows[0]["quan_nhan"] = "";
                            }
                            for (int ii = 0; ii < dt_tso_6.Columns.Count; ii++)
                            {
                                bang.P_DOI_TENCOL(ref dt_tso_6, dt_tso_6.Columns[ii].ColumnName.ToString(), dt_tso_6.Columns[ii].ColumnName.ToString() + "_6");
                            }
                            bang.P_THEM_COL(ref dt_tso, dt_tso_6, 0);
                        }
                        if (i + 7 < vv.Rows.Count)
                        {
                            string so_id7 = vv.Rows[i + 7]["so_id"].ToString();
                            object[] bien7 = new object[] { so_id7 };
                            dt_tso_7 = dbsql.Fdt_LKE(bien7, proc);
                            if (vv.Rows.Count == i + 8 && (a == 1 || a == 2 || a == 3 || a == 4 || a == 5 || a == 6 || a == 7))
                            {
                                dt_tso_7.Rows[0]["so_hieu"] = " ";
                                dt_tso_7.Rows[0]["dchi"] = " ";
                                dt_tso_7.Rows[0]["ma_kh"] = " ";
                                dt_tso_7.Rows[0]["tinh_nhan"] = " ";
                                dt_tso_7.Rows[0]["kluong"] = "0";
                                dt_tso_7.Rows[0]["dchi_gui"] = " ";
                                dt_tso_7.Rows[0]["barcode"] = "";
                                dt_tso_7.Rows[0]["ghi_chu"] = "";
                                dt_tso_7.Rows[0]["ngay_ht"] = "";
                                dt_tso_7.Rows[0]["cod"] = "0";
                                dt_tso_7.Rows[0]["gio_gui"] = "";
                                dt_tso_7.Rows[0]["ten_nhan"] = "";
                                dt_tso_7.Rows[0]["dthoai_nhan"] = "";
                                dt_tso_7.Rows[0]["quan_nhan"] = "";
                            }
                            for (int ii = 0; ii < dt_tso_7.Columns.Count; ii++)
                            {
                                bang.P_DOI_TENCOL(ref dt_tso_7, dt_tso_7.Columns[ii].ColumnName.ToString(), dt_tso_7.Columns[ii].ColumnName.ToString() + "_7");
                            }
                            bang.P_THEM_COL(ref dt_tso, dt_tso_7, 0);
                        }
                        i += 7;
                        dt_tso.TableName = "TSO";
                        DataSet ds_in = new DataSet();

                        ds_in.Tables.Add(dt_tso.Copy());
                        //đường dẫn report
                        String report_link = "phieu_thu_990";
                        if (vse_kt.ma_dvi == "990")
                        {
                            report_link = "phieu_thu_990_1";
                        }
                        try
                        {
                            DataTable dt_r1 = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            report_link = dt_r1.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }
                        if (b_kieu == "xem")
                        {
                            BC_KT frm_bc = new BC_KT(ds_in, report_link + ".rpt", "");
                            frm_bc.Show();
                        }
                        else
                        {
                            BC_KT frm_bc = new BC_KT(ds_in, report_link + ".rpt", "1");
                        }

                    }
                    catch (Exception)
                    {
                    }

                }
            }
            //990 mẫu 4
            else if (vse_kt.ma_dvi == "990" && mau_in.SelectedIndex == 2)
            {
                for (int i = 0; i < vv.Rows.Count; i++)
                {
                    try
                    {
                        string so_id = vv.Rows[i]["so_id"].ToString();
                        object[] bien = new object[] { so_id };
                        string proc = "CPN_PHIEU_THU_300";
                        dt_tso = dbsql.Fdt_LKE(bien, proc);
                        dt_tso.TableName = "TSO";
                        DataSet ds_in = new DataSet();

                        ds_in.Tables.Add(dt_tso.Copy());
                        //đường dẫn report
                        String report_link = "phieu_thu_300_4";
                        if (vse_kt.ma_dvi == "300" || vse_kt.ma_dvi == "301")
                        {
                            report_link = "phieu_thu_300_4";
                        }
                        else if (vse_kt.ma_dvi == "990")
                        {
                            report_link = "phieu_thu_990_2";
                        }
                        try
                        {
                            DataTable dt_r1 = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            report_link = dt_r1.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }
                        if (b_kieu == "xem")
                        {
                            BC_KT frm_bc = new BC_KT(ds_in, report_link + ".rpt", "");
                            frm_bc.Show();
                        }
                        else
                        {
                            BC_KT frm_bc = new BC_KT(ds_in, report_link + ".rpt", "1");
                        }

                    }
                    catch (Exception)
                    {
                    }

                }
            }
            //in chung
            else
            {
                for (int i = 0; i < vv.Rows.Count; i++)
                {
                    try
                    {
                        string so_id = vv.Rows[i]["so_id"].ToString();
                        object[] bien = new object[] { so_id };
                        string proc = "CPN_PHIEU_THU";
                        dt_tso = dbsql.Fdt_LKE(bien, proc);
                        if (i + 1 < vv.Rows.Count)
                        {
                            string so_id1 = vv.Rows[i + 1]["so_id"].ToString();
                            object[] bien1 = new object[] { so_id1 };
                            dt_tso_1 = dbsql.Fdt_LKE(bien1, proc);
                            for (int ii = 0; ii < dt_tso.Columns.Count; ii++)
                            {
                                bang.P_DOI_TENCOL(ref dt_tso_1, dt_tso_1.Columns[ii].ColumnName.ToString(), dt_tso_1.Columns[ii].ColumnName.ToString() + "_1");
                            }
                            i++;
                            bang.P_THEM_COL(ref dt_tso, dt_tso_1, 0);
                        }
                        else
                        {
                            string so_id2 = vv.Rows[i]["so_id"].ToString();
                            object[] bien2 = new object[] { so_id2 };
                            dt_tso_1 = dbsql.Fdt_LKE(bien2, proc);
                            for (int ii = 0; ii < dt_tso.Columns.Count; ii++)
                            {
                                bang.P_DOI_TENCOL(ref dt_tso_1, dt_tso_1.Columns[ii].ColumnName.ToString(), dt_tso_1.Columns[ii].ColumnName.ToString() + "_1");
                            }
                            i++;
                            bang.P_THEM_COL(ref dt_tso, dt_tso_1, 0);
                        }
                        dt_tso.TableName = "TSO";
                        DataSet ds_in = new DataSet();

                        ds_in.Tables.Add(dt_tso.Copy());
                        //đường dẫn report
                        String report_link = "phieu_thu_490";
                        if (vse_kt.ma_dvi == "490")
                        {
                            report_link = "phieu_thu_490";
                        }
                        else if (vse_kt.ma_dvi == "740")
                        {
                            report_link = "phieu_thu_740";
                        }
                        else if (vse_kt.ma_dvi == "741")
                        {
                            report_link = "phieu_thu_741";
                        }
                        else if (vse_kt.ma_dvi == "743")
                        {
                            report_link = "phieu_thu_743";
                        }
                        else if (vse_kt.ma_dvi == "520")
                        {
                            report_link = "phieu_thu_520";
                        }
                        else if (vse_kt.ma_dvi == "650")
                        {
                            report_link = "phieu_thu_650_1";
                        }
                        try
                        {
                            DataTable dt_r1 = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            report_link = dt_r1.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }
                        if (b_kieu == "xem")
                        {
                            BC_KT frm_bc = new BC_KT(ds_in, report_link + ".rpt", "");
                            frm_bc.Show();
                        }
                        else
                        {
                            BC_KT frm_bc = new BC_KT(ds_in, report_link + ".rpt", "1");
                        }
                    }
                    catch (Exception)
                    {
                    }

                }
            }

            //gộp file pdf
            if (val_a4 == "C" && b_kieu == "X")
            {
                if (val_a5 == "C")
                {
                    if (vse_kt.ma_dvi == "330")
                    {
                        lenh.ghep_PDF(pdf_bill, @"C:\PDF\bill_ghep.pdf", "A4", "giong");
                    }
                    else
                        lenh.ghep_PDF(pdf_bill, @"C:\PDF\bill_ghep.pdf", "A4", "khac");
                }
                if (val_a5_demo == "C")
                {
                    lenh.ghep_PDF(pdf_bill, @"C:\PDF\bill_ghep.pdf", "A5", "khac");
                }
                if (b_kieu == "X")
                {
                    System.Diagnostics.Process.Start(@"C:\PDF\bill_ghep.pdf");
                }
                else
                {
                    lenh.PrintPDF(@"C:\PDF\bill_ghep.pdf", printname);
                }
            }
        }
    }
}
