using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using QuameFen;
using iTextSharp.text;
using iTextSharp.text.pdf;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_selsavan : Cthuvien.fnhap
    {
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            Cthuvien.se.se_nsd v_nsd_2 = Cthuvien.se.Fse_KTRA();
            if (e.KeyCode == Keys.Enter)
            {
                if (so_hieu.Text.Trim() != "")
                {
                    //Cho phép nhập cước trong phiếu
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.AllowEdit;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.AllowEdit;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.AllowEdit;
                    }
                    if (b_so_id_sdbs == "0")
                    {
                        ctu_moi();
                        ultraDataSource1.Rows.Clear();
                    }
                    BILL_CT();
                    int b_row = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                    try
                    {
                        double s_dthu = double.Parse((gr_lke.Rows[b_row].Cells["dthu"].Value).ToString());
                        if (v_nsd_2.ma_dvi == "650" || v_nsd_2.ma_dvi == "710" || v_nsd_2.ma_dvi == "720" || v_nsd_2.ma_dvi == "630" || v_nsd_2.ma_dvi == "730" || v_nsd_2.ma_dvi == "740"
                            || v_nsd_2.ma_dvi == "170" || v_nsd_2.ma_dvi == "171" || v_nsd_2.ma_dvi == "172"
                            || v_nsd_2.ma_dvi == "680" || v_nsd_2.ma_dvi == "681" || v_nsd_2.ma_dvi == "682" || v_nsd_2.ma_dvi == "683" || v_nsd_2.ma_dvi == "684"
                            || v_nsd_2.ma_dvi == "685" || v_nsd_2.ma_dvi == "686" || v_nsd_2.ma_dvi == "687" || v_nsd_2.ma_dvi == "688" || v_nsd_2.ma_dvi == "689"
                            || v_nsd_2.ma_dvi == "690" || v_nsd_2.ma_dvi == "691"
                             || v_nsd_2.ma_dvi == "760" || v_nsd_2.ma_dvi == "180" || v_nsd_2.ma_dvi == "181"
                                || v_nsd_2.ma_dvi == "182" || v_nsd_2.ma_dvi == "183" || v_nsd_2.ma_dvi == "184" || v_nsd_2.ma_dvi == "110" || v_nsd_2.ma_dvi == "120" || v_nsd_2.ma_dvi == "150" || v_nsd_2.ma_dvi == "190" || v_nsd_2.ma_dvi == "641"
                             || v_nsd_2.ma_dvi == "280" || v_nsd_2.ma_dvi == "300" || v_nsd_2.ma_dvi == "260" || v_nsd_2.ma_dvi == "310" || v_nsd_2.ma_dvi == "320" || v_nsd_2.ma_dvi == "330" || v_nsd_2.ma_dvi == "350" || v_nsd_2.ma_dvi == "642" || v_nsd_2.ma_dvi == "380" || v_nsd_2.ma_dvi == "390" || v_nsd_2.ma_dvi == "400" || v_nsd_2.ma_dvi == "290" || v_nsd_2.ma_dvi == "420" || v_nsd_2.ma_dvi == "430" || v_nsd_2.ma_dvi == "440" || v_nsd_2.ma_dvi == "460" || v_nsd_2.ma_dvi == "500" || v_nsd_2.ma_dvi == "220" || v_nsd_2.ma_dvi == "340" || v_nsd_2.ma_dvi == "660"
                                || v_nsd_2.ma_dvi == "550" || v_nsd_2.ma_dvi == "510" || v_nsd_2.ma_dvi == "580" || v_nsd_2.ma_dvi == "240" || v_nsd_2.ma_dvi == "590" || v_nsd_2.ma_dvi=="570"
                             || v_nsd_2.ma_dvi == "820")
                        {
                            so_hieu.Text = "";
                            gr_lke.Rows[b_row].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        }
                        else
                        {
                            if (s_dthu > 0)
                            {
                                so_hieu.Text = "";
                                so_hieu.Focus();
                                b_so_hieu_enter = "1";
                            }
                            else
                            {
                                gr_lke.Rows[b_row].Cells["so_hieu"].Activate();
                                gr_lke.PerformAction(UltraGridAction.EnterEditMode, false, false);
                            }
                        }
                    }
                    catch
                    {
                        try
                        {
                            gr_lke.Rows[b_row].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        }
                        catch (Exception ex)
                        {
                            so_hieu.Text = "";
                            so_hieu.Focus();
                            b_so_hieu_enter = "1";
                        }
                    }
                }
                else
                {
                    so_hieu.Focus();
                    b_so_hieu_enter = "1";
                }
            }
            else
            {
                b_so_hieu_enter = "0";
            }
            if (b_so_id_sdbs != "0")
            {
                if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                {
                    chk_ngay.Visible = true;
                }
                else
                {
                    chk_ngay.Visible = false;
                }
            }
            else
                chk_ngay.Visible = false;
        }
        private void BILL_CT() //- Nhập mã bill sẽ hiện lên Bill
        {
            string so_hieu_1 = so_hieu.Text;
            if (so_hieu_1.Trim() != "")
            {
                //- Kiểm tra xem bưu phẩm có nằm trong grid chưa, nếu có hiện luôn trong grid
                int b_row = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu_1.ToUpper());
                if (b_row >= 0)
                {
                    gr_lke.Rows[b_row].Cells["so_hieu"].Activate();
                    gr_lke.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    return;
                }
                else
                {
                    object[] _p_1 = { so_hieu_1 };
                    DataTable dt_sdbs_1 = Cthuvien.dbsql.Fdt_LKE(_p_1, "CPN_SO_HIEU_CTU");
                    if (dt_sdbs_1.Rows.Count > 0)//Kiểm tra bill có tồn tại không
                    {
                        string b_so_id_sdbs2 = dt_sdbs_1.Rows[0]["so_id"].ToString();
                        string b_so_id_ctu = dt_sdbs_1.Rows[0]["so_id_ctu"].ToString();
                        //Cap bien s_id phuc vu cho viec hien thi nut chon thanh cong
                        b_so_id_sdbs = dt_sdbs_1.Rows[0]["so_id"].ToString();
                        {
                            btnchon.Visible = true;
                        }
                        KTRA_BILL_SDBS(b_so_id_ctu, b_so_id_sdbs2);
                    }
                    else
                    {
                        MessageBox.Show("loi: Bill khong ton tai :" + "loi");
                        so_hieu.Focus();
                    }
                }
            }
        }
        private void btn_in_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd v_nsd_2 = Cthuvien.se.Fse_KTRA();
            if (v_nsd_2.ma_dvi == "141" || v_nsd_2.ma_dvi == "181" || v_nsd_2.ma_dvi == "260" || v_nsd_2.ma_dvi== "490")
            {
                bill_a5_ttiep("X");
            }
            else
                bill_a5("xem");
        }

        private void bill_a5_ttiep(string b_kieu)
        {
            Cthuvien.se.se_nsd v_nsd_2 = Cthuvien.se.Fse_KTRA();
            DataSet dseFrm = new DataSet();
            DataTable dt = new DataTable();
            DataTable dset1 = new DataTable();
            DataTable dset2 = new DataTable();
            DataTable dset3 = new DataTable();
            DataTable dset4 = new DataTable();
            DataTable dset5 = new DataTable();
            string b_xem_in_bc = "K", b_xem_in_bcA4 = "K", b_xem_in_bcA5 = "K";
            if (v_nsd_2.ma_dvi == "141" || v_nsd_2.ma_dvi == "148" || v_nsd_2.ma_dvi == "181" || v_nsd_2.ma_dvi == "180" || v_nsd_2.ma_dvi == "182" || v_nsd_2.ma_dvi == "183" || v_nsd_2.ma_dvi == "184")
            {
                b_xem_in_bc = "C"; b_xem_in_bcA4 = "C";
            }
            if (v_nsd_2.ma_dvi == "260" || v_nsd_2.ma_dvi == "490")
            {
                b_xem_in_bc = "C"; b_xem_in_bcA5 = "C";
            }
            if (b_kieu == "X")
            {
                b_xem_in_bc = "C";
            }
            else
            {
                b_xem_in_bc = "K";
            }
            //Truyền tên file vào list để sử dụng ghép file PDF
            List<string> so_luu = new List<string>();
            string name_printer = "";
            if (b_kieu != "X")
            {
                printDialog1.Document = printDocument1;
                // Get the user's choice.
                DialogResult result = printDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    name_printer = printDocument1.PrinterSettings.PrinterName;
                }
            }
            DataTable v_grd = Cthuvien.grid2.Fdt_CTRUC_BANG(gr_lke);
            Cthuvien.grid2.P_THEM_CHON(ref v_grd, gr_lke);
            string b_so_in = so_in.Value.ToString();
            if (v_grd.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            if (v_nsd_2.ma_dvi == "300" & this.mau_in.SelectedIndex == 0) b_xem_in_bcA5 = "C";
            if (v_nsd_2.ma_dvi == "500" & this.mau_in.SelectedIndex == 1) b_xem_in_bcA5 = "C";
            if (v_nsd_2.ma_dvi != "490" & v_nsd_2.ma_dvi != "740" & v_nsd_2.ma_dvi != "741" & v_nsd_2.ma_dvi != "300" || b_xem_in_bcA5 == "C")
            {
                for (int i = 0; i < v_grd.Rows.Count; i++)
                {
                    try
                    {
                        string so_id_1 = v_grd.Rows[i]["so_id"].ToString();
                        string so_hieu = v_grd.Rows[i]["so_hieu"].ToString();
                        object[] _p1 = { so_id_1 };
                        string pr_1 = "CPN_PHIEU_THU";
                        dt = Cthuvien.dbsql.Fdt_LKE(_p1, pr_1);
                        dt.TableName = "TSO";

                        if (v_nsd_2.ma_dvi == "682")
                        {
                            dt.Rows[0]["tien_chu"] = (Cthuvien.chuyen.Fs_SO_CHU("VND", (dt.Rows[0]["tien_chu"]).ToString(), "đồng"));
                        }
                        DataSet ds1 = new DataSet();
                        if (v_nsd_2.ma_dvi == "540" & this.mau_in.SelectedIndex == 1)
                        {
                            try
                            {
                                string b_so_id_hang = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                object[] _p2 = { b_so_id_hang };
                                DataTable bt_1 = Cthuvien.dbsql.Fdt_LKE(_p2, "CPN_INVOICE");
                                if (bt_1.Rows.Count > 0)
                                {
                                    ds1.Tables.Add(bt_1.Copy());
                                }
                            }
                            catch
                            {
                            }
                        }
                        if (v_nsd_2.ma_dvi == "450")
                        {
                            object[] _p2 = { so_id_1 };
                            DataTable bt_1 = Cthuvien.dbsql.Fdt_LKE(_p2, "CPN_SK_XEM");
                            ds1.Tables.Add(bt_1.Copy());
                        }
                        ds1.Tables.Add(dt.Copy());

                        #region tên báo cáo và tham số của từng đơn vị
                        string kieu_in = "phieu_thu";
                        try
                        {
                            DataTable dt_1 = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU","PBP_KIEU_BC");
                            kieu_in = dt_1.Rows[0]["ten_bc"].ToString();

                        }
                        catch
                        {
                        }
                        if (v_nsd_2.ma_dvi == "101" || v_nsd_2.ma_dvi == "210" || v_nsd_2.ma_dvi == "540" || v_nsd_2.ma_dvi == "682" || v_nsd_2.ma_dvi == "500" || v_nsd_2.ma_dvi == "181" || v_nsd_2.ma_dvi == "182" || v_nsd_2.ma_dvi == "180" || v_nsd_2.ma_dvi == "183" || v_nsd_2.ma_dvi == "184" || v_nsd_2.ma_dvi == "141" || v_nsd_2.ma_dvi == "142" || v_nsd_2.ma_dvi == "480" || v_nsd_2.ma_dvi == "820" || v_nsd_2.ma_dvi == "150" || v_nsd_2.ma_dvi == "560")
                        {
                            string b_mau_in = this.mau_in.SelectedIndex.ToString();
                            if (b_mau_in != "0")
                            {
                                kieu_in += "_" + b_mau_in;
                            }
                        }
                        if (v_nsd_2.ma_dvi == "250" || v_nsd_2.ma_dvi == "251" || v_nsd_2.ma_dvi == "252" || v_nsd_2.ma_dvi == "253" || v_nsd_2.ma_dvi == "254" || v_nsd_2.ma_dvi == "255")
                        {
                            kieu_in = "phieu_thu_250_1";
                        }
                        #endregion

                        if (b_kieu == "xem")
                        {
                                BC_KT frm = new BC_KT(ds1, kieu_in + ".rpt", "");
                                frm.Show();
                            
                        }
                        else
                        {
                            
                            if (v_nsd_2.ma_dvi == "210")//VP-210 in kèm số kiện
                            {
                                try
                                {
                                    string so_id_2 = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                    object[] _p2 = { so_id_2 };
                                    DataTable dt2 = Cthuvien.dbsql.Fdt_LKE(_p2, "CPN_SK_XEM");
                                    if (dt2.Rows.Count > 0)//Neu co kien hang
                                    {
                                        ds1.Tables[0].Columns.Add("so_kien");
                                        ds1.Tables[0].Rows[0]["so_kien"] = dt2.Rows.Count;
                                        BC_KT_printname frm = new BC_KT_printname(ds1, kieu_in + ".rpt", b_so_in, name_printer);
                                    }
                                    else
                                    {
                                        if (kieu_in == "PHIEU_THU_210_1")
                                        {
                                            ds1.Tables[0].Columns.Add("so_kien");
                                            ds1.Tables[0].Rows[0]["so_kien"] = "";
                                        }
                                    }
                                }
                                catch
                                {
                                }

                            }
                            else
                            {
                                if (b_xem_in_bc == "C" & b_kieu == "X")
                                {
                                    so_luu.Add(@"C:\PDF\" + kieu_in + "_" + so_hieu + ".pdf");
                                    BC_KT_PDF frm = new BC_KT_PDF(ds1, kieu_in + ".rpt", "1000", name_printer, so_hieu);
                                }
                                else
                                {
                                    BC_KT_printname frm = new BC_KT_printname(ds1, kieu_in + ".rpt", b_so_in, name_printer);
                                }
                            }
                        }
                    }
                    catch (Exception exx)
                    {
                    }
                }
            }
            else if (v_nsd_2.ma_dvi == "300")
            {
                for (int i = 0; i < v_grd.Rows.Count; i++)
                {
                    try
                    {
                        string so_id = v_grd.Rows[i]["so_id"].ToString();
                        object[] _p1 = { so_id };
                        dt = Cthuvien.dbsql.Fdt_LKE(_p1, "CPN_PHIEU_THU_300");
                        if (i + 1 < v_grd.Rows.Count)
                        {
                            string so_id_1 = v_grd.Rows[i + 1]["so_id"].ToString();
                            object[] _p1_1 = { so_id_1 };
                            dset1 = Cthuvien.dbsql.Fdt_LKE(_p1_1, "CPN_PHIEU_THU_300");
                            for (int j = 0; j < dset1.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref dset1, dset1.Columns[j].ColumnName.ToString(), dset1.Columns[j].ColumnName.ToString() + "_1");
                            }
                            Cthuvien.bang.P_THEM_COL(ref dt, dset1, 0);
                        }
                        if (i + 2 < v_grd.Rows.Count)
                        {
                            string so_id_2 = v_grd.Rows[i + 2]["so_id"].ToString();
                            object[] _p2 = { so_id_2 };
                            dset2 = Cthuvien.dbsql.Fdt_LKE(_p2, "CPN_PHIEU_THU_300");
                            for (int j = 0; j < dset2.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref dset2, dset2.Columns[j].ColumnName.ToString(), dset2.Columns[j].ColumnName.ToString() + "_2");
                            }
                            Cthuvien.bang.P_THEM_COL(ref dt, dset2, 0);
                        }
                        if (i + 3 < v_grd.Rows.Count)
                        {
                            string so_id_3 = v_grd.Rows[i + 3]["so_id"].ToString();
                            object[] _p3 = { so_id_3 };
                            dset3 = Cthuvien.dbsql.Fdt_LKE(_p3, "CPN_PHIEU_THU_300");
                            for (int j = 0; j < dset3.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref dset3, dset3.Columns[j].ColumnName.ToString(), dset3.Columns[j].ColumnName.ToString() + "_3");
                            }
                            Cthuvien.bang.P_THEM_COL(ref dt, dset3, 0);
                        }
                        i = i + 3;
                        dt.TableName = "TSO";
                        //Bind
                        DataSet ds1 = new DataSet();
                        ds1.Tables.Add(dt.Copy());
                        #region Cau hinh hien thi in phieu thu
                        string kieu_in = "phieu_thu_490";
                        if (v_nsd_2.ma_dvi == "490")
                        {
                            kieu_in = "phieu_thu_490";
                        }
                        else if (v_nsd_2.ma_dvi == "740")
                        {
                            kieu_in = "phieu_thu_740";
                        }
                        else if (v_nsd_2.ma_dvi == "741")
                        {
                            kieu_in = "phieu_thu_741";
                        }
                        else if (v_nsd_2.ma_dvi == "300")
                        {
                            kieu_in = "phieu_thu_300_2";
                        }
                        try
                        {
                            DataTable dt_1 = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            kieu_in = dt_1.Rows[0]["ten_bc"].ToString();

                        }
                        catch
                        {
                        }
                        #endregion
                        if (b_kieu == "xem")
                        {
                            {
                                BC_KT frm = new BC_KT(ds1, kieu_in + ".rpt", "");
                                frm.Show();
                            }
                        }
                        else
                        {
                            BC_KT f = new BC_KT(ds1, kieu_in + ".rpt", "1");
                        }
                    }
                    catch (Exception exx)
                    {
                    }
                }
            }
            else
            {
                for (int i = 0; i < v_grd.Rows.Count; i++)
                {
                    try
                    {
                        string so_id = v_grd.Rows[i]["so_id"].ToString();
                        object[] _p1 = { so_id };
                        dt = Cthuvien.dbsql.Fdt_LKE(_p1, "CPN_PHIEU_THU");
                        if (i + 1 < v_grd.Rows.Count)
                        {
                            string so_id_1 = v_grd.Rows[i + 1]["so_id"].ToString();
                            object[] _p1_1 = { so_id_1 };
                            dset1 = Cthuvien.dbsql.Fdt_LKE(_p1_1, "CPN_PHIEU_THU");
                            for (int j = 0; j < dt.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref dset1, dset1.Columns[j].ColumnName.ToString(), dset1.Columns[j].ColumnName.ToString() + "_1");
                            }
                            i++;
                            Cthuvien.bang.P_THEM_COL(ref dt, dset1, 0);

                        }
                        else
                        {
                            string so_id_1 = v_grd.Rows[i]["so_id"].ToString();
                            object[] _p1_1 = { so_id_1 };
                            dset1 = Cthuvien.dbsql.Fdt_LKE(_p1_1, "CPN_PHIEU_THU");
                            for (int j = 0; j < dt.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref dset1, dset1.Columns[j].ColumnName.ToString(), dset1.Columns[j].ColumnName.ToString() + "_1");
                            }
                            i++;
                            Cthuvien.bang.P_THEM_COL(ref dt, dset1, 0);

                        }
                        dt.TableName = "TSO";
                        //Bind
                        DataSet ds1 = new DataSet();
                        ds1.Tables.Add(dt.Copy());
                        #region Cau hinh hien thi in phieu thu
                        string kieu_in = "phieu_thu_490";
                        if (v_nsd_2.ma_dvi == "490")
                        {
                            kieu_in = "phieu_thu_490";
                        }
                        else if (v_nsd_2.ma_dvi == "740")
                        {
                            kieu_in = "phieu_thu_740";
                        }
                        else if (v_nsd_2.ma_dvi == "741")
                        {
                            kieu_in = "phieu_thu_741";
                        }
                        try
                        {
                            DataTable dt_1 = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            kieu_in = dt_1.Rows[0]["ten_bc"].ToString();

                        }
                        catch
                        {
                        }
                        #endregion
                        if (b_kieu == "xem")
                        {

                            BC_KT frm = new BC_KT(ds1, kieu_in + ".rpt", "");
                            frm.Show();
                        }
                        else
                        {
                            BC_KT f = new BC_KT(ds1, kieu_in + ".rpt", "1");
                        }
                    }
                    catch (Exception exx)
                    {
                    }
                }
            }

            if (b_xem_in_bc == "C" & b_kieu == "X")
            {
                if (b_xem_in_bcA4 == "C")
                {
                    Cthuvien.lenh.ghep_PDF(so_luu, @"C:\PDF\bill_ghep.pdf", "A4");
                }
                if (b_xem_in_bcA5 == "C")
                {
                    Cthuvien.lenh.ghep_PDF(so_luu, @"C:\PDF\bill_ghep.pdf", "A5");
                }
                if (b_kieu == "X")
                {
                    System.Diagnostics.Process.Start(@"C:\PDF\bill_ghep.pdf");
                }
                else
                {
                    if (v_nsd_2.ma_dvi == "490")
                    {
                        Cthuvien.lenh.PrintA5(@"C:\PDF\bill_ghep.pdf", name_printer);
                    }
                    else
                    {
                        Cthuvien.lenh.PrintPDF(@"C:\PDF\bill_ghep.pdf", name_printer);
                    }
                }
            }
        }
        private void bill_ghep(string b_kieu)//- In phiếu thu hai phiếu thu 1 A4
        {
            Cthuvien.se.se_nsd v_nsd_2 = Cthuvien.se.Fse_KTRA();
            DataSet dseFrm = new DataSet();
            DataTable dt = new DataTable();
            DataTable dset1 = new DataTable();
            DataTable dset2 = new DataTable();
            string name_printer = "";
            printDialog1.Document = printDocument1;
            // Get the user's choice.
            DialogResult result = printDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                name_printer = printDocument1.PrinterSettings.PrinterName;
            }
            DataTable v_grd = Cthuvien.grid2.Fdt_CTRUC_BANG(gr_lke);
            Cthuvien.grid2.P_THEM_CHON(ref v_grd, gr_lke);
            string b_so_in = so_in.Value.ToString();

            if (v_grd.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            for (int i = 0; i < v_grd.Rows.Count; i++)
            {

                try
                {
                    string so_id = v_grd.Rows[i]["so_id"].ToString();
                    object[] _p1 = { so_id };
                    dt = Cthuvien.dbsql.Fdt_LKE(_p1, "CPN_PHIEU_THU");
                    if (i + 1 < v_grd.Rows.Count)
                    {
                        string so_id1 = v_grd.Rows[i + 1]["so_id"].ToString();
                        object[] _p2 = { so_id1 };
                        dset1 = Cthuvien.dbsql.Fdt_LKE(_p2, "CPN_PHIEU_THU");
                        for (int j = 0; j < dt.Columns.Count; j++)
                        {
                            Cthuvien.bang.P_DOI_TENCOL(ref dset1, dset1.Columns[j].ColumnName.ToString(), dset1.Columns[j].ColumnName.ToString() + "_1");
                        }
                        i++;
                        Cthuvien.bang.P_THEM_COL(ref dt, dset1, 0);

                    }
                    else
                    {
                        string so_id1 = v_grd.Rows[i]["so_id"].ToString();
                        object[] _p2 = { so_id1 };
                        dset1 = Cthuvien.dbsql.Fdt_LKE(_p2, "CPN_PHIEU_THU");
                        for (int j = 0; j < dt.Columns.Count; j++)
                        {
                            Cthuvien.bang.P_DOI_TENCOL(ref dset1, dset1.Columns[j].ColumnName.ToString(), dset1.Columns[j].ColumnName.ToString() + "_1");
                        }
                        i++;
                        Cthuvien.bang.P_THEM_COL(ref dt, dset1, 0);
                    }
                    dt.TableName = "TSO";
                    //Bind
                    DataSet ds1 = new DataSet();
                    ds1.Tables.Add(dt.Copy());
                    #region Cau hinh hien thi in phieu thu
                    string kieu_in = "phieu_thu_490";
                    if (v_nsd_2.ma_dvi == "490")
                    {
                        kieu_in = "phieu_thu_490";
                    }
                    else if (v_nsd_2.ma_dvi == "740")
                    {
                        kieu_in = "phieu_thu_740";
                    }
                    else if (v_nsd_2.ma_dvi == "741")
                    {
                        kieu_in = "phieu_thu_741";
                    }
                    try
                    {
                        DataTable dt_1 = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                        kieu_in = dt_1.Rows[0]["ten_bc"].ToString();

                    }
                    catch
                    {
                    }
                    #endregion
                    if (b_kieu == "xem")
                    {
                        {
                            BC_KT frm = new BC_KT(ds1, kieu_in + ".rpt", "");
                            frm.Show();
                        }
                    }
                    else
                    {
                        BC_KT f = new BC_KT(ds1, kieu_in + ".rpt", "1");
                    }
                }
                catch (Exception exx)
                {
                }

            }

        }
        private void bill_a5(string b_kieu) //- Xác nhận in
        {
            DataSet dseFrm = new DataSet(); DataTable dt = new DataTable(); DataTable dset1 = new DataTable(); DataTable dset2 = new DataTable();
            DataSet ds1 = new DataSet();

            Cthuvien.se.se_nsd v_nsd_2 = Cthuvien.se.Fse_KTRA();
            int row = Cthuvien.grid2.Fi_TIM_ROW(gr_lke);
            if (row < 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            else
            {
                string so_id_1 = gr_lke.Rows[row].Cells["so_id"].Value.ToString();
                object[] _p1 = { so_id_1 };
                string pr = "CPN_PHIEU_THU";
                if (v_nsd_2.ma_dvi == "300") pr = "CPN_PHIEU_THU_300";
                dt = Cthuvien.dbsql.Fdt_LKE(_p1, pr);
                if (v_nsd_2.ma_dvi == "682")
                {
                    dt.Rows[0]["tien_chu"] = (Cthuvien.chuyen.Fs_SO_CHU("VND", (dt.Rows[0]["tien_chu"]).ToString(), "đồng"));
                }

                dt.TableName = "TSO";
                ds1.Tables.Add(dt.Copy());

                #region Cau hinh hien thi in phieu thu
                string kieu_in = "phieu_thu";
                try
                {
                    DataTable dt_1 = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                    kieu_in = dt_1.Rows[0]["ten_bc"].ToString();

                }
                catch
                {
                }
                if (v_nsd_2.ma_dvi == "250" || v_nsd_2.ma_dvi == "251" || v_nsd_2.ma_dvi == "252" || v_nsd_2.ma_dvi == "253" || v_nsd_2.ma_dvi == "254" || v_nsd_2.ma_dvi == "255")
                {
                    kieu_in = "phieu_thu_250_1";
                }
                if (v_nsd_2.ma_dvi == "300")
                {
                    kieu_in = "phieu_thu_300_2";
                }
                #endregion

                if (b_kieu == "xem")
                {
                    {
                        BC_KT frm = new BC_KT(ds1, kieu_in + ".rpt", "");
                        frm.Show();
                    }
                }
                else
                {
                    BC_KT f = new BC_KT(ds1, kieu_in + ".rpt", "3");
                }
            }
        }
        private void gr_lke_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            Cthuvien.se.se_nsd v_nsd_2 = Cthuvien.se.Fse_KTRA();
            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
            object[] _p1 = { "giao_dich", "gr_lke" };
            DataTable dt_kh = Cthuvien.dbsql.Fdt_LKE(_p1, "CPN_CAU_HINH_GRID");
            #region Luoi hang
            //Luoi hang
            try
            {
                foreach (UltraGridColumn col1 in e.Layout.Bands[0].Columns.All)//De chay vong For phai Update luoi hang ben phan Quan ly 1 cot/dong
                {
                    for (int i = 0; i < dt_kh.Rows.Count; i++)
                    {
                        if (col1.Key == dt_kh.Rows[i]["ma_cot"].ToString())
                        {
                            if (dt_kh.Rows[i]["an"].ToString() == "false")
                            {
                                col1.Hidden = false;
                                col1.Header.Caption = dt_kh.Rows[i]["ten_cot"].ToString();
                            }
                            else
                            {
                                col1.Hidden = true;
                                System.Windows.Forms.Control[] _p = this.Controls.Find(col1.Key, true);//Tìm kiếm các control
                                if (col1.Key == "phong")
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width += (col1.Width / 2);
                                    gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += (col1.Width / 2);
                                    _p[0].Visible = false;
                                }
                                else if (col1.Key == "cuoc_phat")
                                {
                                }
                                else if (col1.Key == "ng_phat")
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += (col1.Width);
                                    _p[0].Visible = false;
                                }
                                else
                                {
                                    if (_p != null && _p.Length != 0)
                                    {
                                        _p[0].Visible = false;
                                        try
                                        {
                                            int vtri = int.Parse(_p[0].Text);
                                            P_OFFSET_LUI(col1.Width, vtri);

                                        }
                                        catch
                                        { }
                                    }
                                    else
                                    {
                                        if (col1.Key != "ng_phat")
                                        {
                                            P_OFFSET_LUI(col1.Width, 10);
                                        }
                                    }

                                    P_PBO(col1.Width);
                                }


                            }
                        }
                    }
                }
            }
            catch (Exception ec)
            {
            }

            #endregion
        }
        private void P_PBO(double b_dai)
        {
            int bd_1 = int.Parse(Math.Round(b_dai / 9, 0).ToString());
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width += bd_1;
            P_OFFSET(bd_1, 2);
            if (phong.Visible)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width += bd_1;
                P_OFFSET(bd_1, 3);
            }
            else
            {
                gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += bd_1;
                P_OFFSET(bd_1, 3);
            }
            gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += bd_1 * 2;
            P_OFFSET(bd_1 * 2, 5);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width += bd_1;
            P_OFFSET(bd_1, 7);
            gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width += bd_1;
            P_OFFSET(bd_1, 8);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width += bd_1;
            P_OFFSET(bd_1, 14);
            int b_ghi_chu = int.Parse(b_dai.ToString()) - (bd_1 * 7);
            gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width += b_ghi_chu;
            P_OFFSET(b_ghi_chu, 12);
        }
        private void P_OFFSET(int b_dai, int b_vtri)
        {
            foreach (var item in this.Controls)
            {
                if (item is UltraCheckEditor)
                {
                    try
                    {
                        int a = int.Parse(((Control)item).Text);
                        if (a > (b_vtri))
                        {
                            ((Control)item).Left += (b_dai);
                        }
                    }
                    catch (System.Exception ex)
                    {
                    }
                }
            }
        }
    }
}
