using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    partial class giao_dich_dropship
    { 
        private void so_hieu_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Cthuvien.se.se_nsd NSD_KT = Cthuvien.se.Fse_KTRA();
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                if (so_hieu.Text.Trim() != "")
                {
                        this.gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                        this.gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                        this.gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    if (b_so_id_sdbs == "0")
                    {
                        this.ctu_moi();
                        this.ultraDataSource1.Rows.Clear();
                    }

                    BILL_CT();
                    
                    int b_dong_focus = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                    try
                    {
                        double dthu = double.Parse(this.gr_lke.Rows[b_dong_focus].Cells["dthu"].Value.ToString());
                        if ((NSD_KT.ma_dvi == "650" || NSD_KT.ma_dvi == "710" 
                            || NSD_KT.ma_dvi == "720" || NSD_KT.ma_dvi == "630" || NSD_KT.ma_dvi == "730"
                            || NSD_KT.ma_dvi == "740" || NSD_KT.ma_dvi == "170" || NSD_KT.ma_dvi == "171" 
                            || NSD_KT.ma_dvi == "172" || NSD_KT.ma_dvi == "680" || NSD_KT.ma_dvi == "681"
                            || NSD_KT.ma_dvi == "682" || NSD_KT.ma_dvi == "683" || NSD_KT.ma_dvi == "684"
                            || NSD_KT.ma_dvi == "685" || NSD_KT.ma_dvi == "686" || NSD_KT.ma_dvi == "687"
                            || NSD_KT.ma_dvi == "688" || NSD_KT.ma_dvi == "689" || NSD_KT.ma_dvi == "690"
                            || NSD_KT.ma_dvi == "691" || NSD_KT.ma_dvi == "694" || NSD_KT.ma_dvi == "760"
                            || NSD_KT.ma_dvi == "180" || NSD_KT.ma_dvi == "181" || NSD_KT.ma_dvi == "182"
                            || NSD_KT.ma_dvi == "183" || NSD_KT.ma_dvi == "184" || NSD_KT.ma_dvi == "110"
                            || NSD_KT.ma_dvi == "120" || NSD_KT.ma_dvi == "150" || NSD_KT.ma_dvi == "190"
                            || NSD_KT.ma_dvi == "641" || NSD_KT.ma_dvi == "280" || NSD_KT.ma_dvi == "300"
                            || NSD_KT.ma_dvi == "260" || NSD_KT.ma_dvi == "310" || NSD_KT.ma_dvi == "320"
                            || NSD_KT.ma_dvi == "330" || NSD_KT.ma_dvi == "350" || NSD_KT.ma_dvi == "642"
                            || NSD_KT.ma_dvi == "380" || NSD_KT.ma_dvi == "390" || NSD_KT.ma_dvi == "400"
                            || NSD_KT.ma_dvi == "290" || NSD_KT.ma_dvi == "420" || NSD_KT.ma_dvi == "430"
                            || NSD_KT.ma_dvi == "440" || NSD_KT.ma_dvi == "460" || NSD_KT.ma_dvi == "500"
                            || NSD_KT.ma_dvi == "220" || NSD_KT.ma_dvi == "340" || NSD_KT.ma_dvi == "660"
                            || NSD_KT.ma_dvi == "550" || NSD_KT.ma_dvi == "510" || NSD_KT.ma_dvi == "511"
                            || NSD_KT.ma_dvi == "512" || NSD_KT.ma_dvi == "513" || NSD_KT.ma_dvi == "580"
                            || NSD_KT.ma_dvi == "240" || NSD_KT.ma_dvi == "590" || NSD_KT.ma_dvi == "570")
                            || NSD_KT.ma_dvi == "820")
                        {
                            this.so_hieu.Text = "";
                            this.gr_lke.Rows[b_dong_focus].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ActivateCell);
                        }
                        else
                        {                            
                            if(dthu > 0)
                            {
                                this.so_hieu.Text = "";
                                this.so_hieu.Focus();
                                b_so_hieu_enter = "1";
                            }
                            else
                            {
                                this.gr_lke.Rows[b_dong_focus].Cells["so_hieu"].Activate();
                                gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ActivateCell);
                            }
                        }
                    }
                    catch
                    {
                        try
                        {
                            this.gr_lke.Rows[b_dong_focus].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ActivateCell);
                        }
                        catch (System.Exception ex)
                        {
                            this.so_hieu.Text = "";
                            this.so_hieu.Focus();
                            b_so_hieu_enter = "1";
                        }
                        
                    }
                }
                else
                {
                    this.so_hieu.Focus();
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
                    this.chk_ngay.Visible = true;
                }
                else
                {
                    this.chk_ngay.Visible = false;
                }
            }
            else
                this.chk_ngay.Visible = false;
        }
        private void BILL_CT()
        {
            string b_so_hieu = so_hieu.Text;
            if (b_so_hieu.Trim() != "")
            {
                
                int b_dong_focus = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu.ToUpper());
                if (b_dong_focus >= 0)
                {
                    this.gr_lke.Rows[b_dong_focus].Cells["so_hieu"].Activate();
                    gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ActivateCell);
                }
                else
                {

                    object[] p_target = new object[] { b_so_hieu };
                    System.Data.DataTable dt = Cthuvien.dbsql.Fdt_LKE(p_target, "CPN_SO_HIEU_CTU");

                    if (dt.Rows.Count > 0)
                    {
                        String b_id = dt.Rows[0]["so_id"].ToString();
                        String b_id_ctu = dt.Rows[0]["so_id_ctu"].ToString();
                        b_so_id_sdbs = dt.Rows[0]["so_id"].ToString();
                        btnchon.Visible = true;

                        KTRA_BILL_SDBS(b_id_ctu, b_id);
                    }
                    else
                    {
                        MessageBox.Show("loi: Bill khong ton tai :loi");
                        so_hieu.Focus();
                    }
                }
            }
            
        }
        private void btn_in_Click(object sender, System.EventArgs e)
        {
            Cthuvien.se.se_nsd NSD_KT = Cthuvien.se.Fse_KTRA();
            if (NSD_KT.ma_dvi == "141" || NSD_KT.ma_dvi == "181" || NSD_KT.ma_dvi == "260"
                || NSD_KT.ma_dvi == "490" )
            {
                bill_a5_ttiep("X");
            }
            else
                bill_a5("xem");   

        }

        private void bill_a5_ttiep(string b_kieu)
        {
            Cthuvien.se.se_nsd NSD_KT = Cthuvien.se.Fse_KTRA();
            System.Data.DataSet dv_in = new System.Data.DataSet();
            System.Data.DataTable rsp = new System.Data.DataTable();
            System.Data.DataTable rspl = new System.Data.DataTable();
            System.Data.DataTable rspg = new System.Data.DataTable();
            System.Data.DataTable rspm = new System.Data.DataTable();
            System.Data.DataTable rspenv = new System.Data.DataTable();
            System.Data.DataTable rpsk = new System.Data.DataTable();
            
            string cll = "K";
            string b_priligth = "K";
            string b_invoice = "K";

            if (NSD_KT.ma_dvi == "141" || NSD_KT.ma_dvi == "148" || NSD_KT.ma_dvi == "181" 
                || NSD_KT.ma_dvi == "180" || NSD_KT.ma_dvi == "182" || NSD_KT.ma_dvi == "183"
                || NSD_KT.ma_dvi == "184" )
            {
                
                cll = "C";
                b_priligth = "C";
            }
            
            if(NSD_KT.ma_dvi == "260" || NSD_KT.ma_dvi == "490")
            {
                
                cll = "C";
                b_invoice = "C";
            }

            if (b_kieu == "X")
            {
                cll = "C";
            }
            else
            {
                cll = "K";
            }          
            List<string> b_list = new List<string>();
            

            string printer = ""; 
            if(b_kieu != "X")
            {
                printDialog1.Document = printDocument1;
                DialogResult result = printDialog1.ShowDialog();

                if (result == DialogResult.OK)
                {
                    printer = printDocument1.PrinterSettings.PrinterName;
                }
            }
            

            System.Data.DataTable p_chon = Cthuvien.grid2.Fdt_CTRUC_BANG(gr_lke);
            Cthuvien.grid2.P_THEM_CHON(ref p_chon, gr_lke);
            String bc = so_in.Value.ToString();
            
            if (p_chon.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            if (NSD_KT.ma_dvi == "300" & mau_in.SelectedIndex == 0)
                b_invoice = "C";
            if (NSD_KT.ma_dvi == "500" & mau_in.SelectedIndex == 1)
                b_invoice = "C";
            if (NSD_KT.ma_dvi != "490" & NSD_KT.ma_dvi != "740" & NSD_KT.ma_dvi != "741"
                & NSD_KT.ma_dvi != "300" | b_invoice == "C")
            {
                
                for (int rn = 0; rn < p_chon.Rows.Count; rn++)
                {


                    
                    try
                    {
                        
                        string b_id = p_chon.Rows[rn]["so_id"].ToString();
                        string b_so_hieu = p_chon.Rows[rn]["so_hieu"].ToString();
                        
                        object[] p_target = new object[] { b_id };
                        string view_name = "CPN_PHIEU_THU";
                        rsp = Cthuvien.dbsql.Fdt_LKE(p_target, view_name);
                        rsp.TableName = "TSO";
                        
                        if (NSD_KT.ma_dvi == "682" || NSD_KT.ma_dvi == "694")
                        {
                            rsp.Rows[0]["tien_chu"] = Cthuvien.chuyen.Fs_SO_CHU("VND", rsp.Rows[0]["tien_chu"].ToString(), "đồng");
                        }
                        System.Data.DataSet dv_in_dght = new System.Data.DataSet();
                        if (NSD_KT.ma_dvi == "540" & mau_in.SelectedIndex == 1)
                        {
                            try
                            {
                                string b_so_id = this.gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                object[] p_targetv = new object[] { b_so_id };
                                DataTable rsp1 = Cthuvien.dbsql.Fdt_LKE(p_targetv, "CPN_INVOICE");
                                if (rsp1.Rows.Count > 0)
                                {
                                    dv_in_dght.Tables.Add(rsp1.Copy());
                                }
                            }
                            catch { }
                            
                        }
                        if(NSD_KT.ma_dvi == "450")
                        {
                            object[] p_taget1 = new object[] { b_id };
                            System.Data.DataTable rpsk1 = Cthuvien.dbsql.Fdt_LKE(p_taget1, "CPN_SK_XEM");
                            dv_in_dght.Tables.Add(rpsk1.Copy());
                        }
                        
                        dv_in_dght.Tables.Add(rsp.Copy());
                        string BC_FName = "phieu_thu";
                        try
                        {
                            DataTable rsp2 = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                            BC_FName = rsp2.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        { }

                        if (NSD_KT.ma_dvi == "101" || NSD_KT.ma_dvi == "210"  
                            || NSD_KT.ma_dvi == "540" || NSD_KT.ma_dvi == "682" || NSD_KT.ma_dvi == "500" 
                            || NSD_KT.ma_dvi == "181" || NSD_KT.ma_dvi == "182" || NSD_KT.ma_dvi == "180"
                            || NSD_KT.ma_dvi == "183" || NSD_KT.ma_dvi == "184" || NSD_KT.ma_dvi == "141"
                            || NSD_KT.ma_dvi == "142" || NSD_KT.ma_dvi == "480" || NSD_KT.ma_dvi == "680"
                            || NSD_KT.ma_dvi == "694"
                            )
                        {
                            string b_mau_in = mau_in.SelectedIndex.ToString();
                            if (b_mau_in != "0")
                            {
                                BC_FName = BC_FName + "_" + b_mau_in;
                            };
                        }
                        if (NSD_KT.ma_dvi == "250" || NSD_KT.ma_dvi == "251" || NSD_KT.ma_dvi == "252" 
                            || NSD_KT.ma_dvi == "253" || NSD_KT.ma_dvi == "254" || NSD_KT.ma_dvi == "255"
                            )
                        {
                            BC_FName = "phieu_thu_250_1";
                        }
                        
                        if (b_kieu == "xem")
                        {
                            BC_KT a4 = new BC_KT(dv_in_dght, BC_FName + ".rpt", "");
                            a4.Show();
                        }
                        else
                        {
                            if(NSD_KT.ma_dvi == "210")
                            {
                                try
                                {
                                    string so_id = this.gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                    object[] p_targetp = new object[] { so_id };
                                    System.Data.DataTable dt_sk = Cthuvien.dbsql.Fdt_LKE(p_targetp, "CPN_SK_XEM");
                                    if(dt_sk.Rows.Count > 0)
                                    {
                                        dv_in_dght.Tables[0].Columns.Add("so_kien");
                                        dv_in_dght.Tables[0].Rows[0]["so_kien"] = dt_sk.Rows.Count;
                                        BC_KT_printname a4 = new BC_KT_printname(dv_in_dght, BC_FName + ".rpt", bc, printer);
                                    }
                                    else
                                    {
                                        if(BC_FName == "PHIEU_THU_210_1")
                                        {
                                            dv_in_dght.Tables[0].Columns.Add("so_kien");
                                            dv_in_dght.Tables[0].Rows[0]["so_kien"] = "";
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                            else
                            {
                                if(cll == "C" & b_kieu == "X")
                                {
                                    b_list.Add("C:\\PDF\\" + BC_FName + "_" + b_so_hieu + ".pdf");
                                    BC_KT_PDF a4 = new BC_KT_PDF(dv_in_dght, BC_FName + ".rpt", "1000", printer, b_so_hieu);
                                }
                                else
                                {
                                    BC_KT_printname a4 = new BC_KT_printname(dv_in_dght, BC_FName + ".rpt", bc, printer);
                                }
                            }
                        }
                        

                    }
                    catch (System.Exception ex)
                    {
                        
                    }
                }
            }
            else if (NSD_KT.ma_dvi == "300")
            {
                for (int rn = 0; rn < p_chon.Rows.Count; rn++)
                {
                    try
                    {

                        string b_id = p_chon.Rows[rn]["so_id"].ToString();
                        object[] p_target = new object[] { b_id };
                        rsp = Cthuvien.dbsql.Fdt_LKE(p_target, "CPN_PHIEU_THU_300");
                        
                        if (rn + 1 < p_chon.Rows.Count)
                        {

                            string b_id_1 = p_chon.Rows[rn + 1]["so_id"].ToString();
                            object[] p_target1 = new object[] { b_id_1 };
                            rspl = Cthuvien.dbsql.Fdt_LKE(p_target1, "CPN_PHIEU_THU_300");

                            for (int i = 0; i < rspl.Columns.Count; i++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref rspl, rspl.Columns[i].ColumnName.ToString(), rspl.Columns[i].ColumnName.ToString() + "_1");

                            }
                            Cthuvien.bang.P_THEM_COL(ref rsp, rspl, 0);
                        }
                        if (rn + 2 < p_chon.Rows.Count)
                        {

                            string b_id_1 = p_chon.Rows[rn + 2]["so_id"].ToString();
                            object[] p_target1 = new object[] { b_id_1 };
                            rspg = Cthuvien.dbsql.Fdt_LKE(p_target1, "CPN_PHIEU_THU_300");

                            for (int i = 0; i < rspg.Columns.Count; i++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref rspg, rspg.Columns[i].ColumnName.ToString(), rspg.Columns[i].ColumnName.ToString() + "_2");

                            }
                            Cthuvien.bang.P_THEM_COL(ref rsp, rspg, 0);
                        }
                        if (rn + 3 < p_chon.Rows.Count)
                        {

                            string b_id_1 = p_chon.Rows[rn + 3]["so_id"].ToString();
                            object[] p_target1 = new object[] { b_id_1 };
                            rspm = Cthuvien.dbsql.Fdt_LKE(p_target1, "CPN_PHIEU_THU_300");

                            for (int i = 0; i < rspm.Columns.Count; i++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref rspm, rspm.Columns[i].ColumnName.ToString(), rspm.Columns[i].ColumnName.ToString() + "_3");

                            }
                            Cthuvien.bang.P_THEM_COL(ref rsp, rspm, 0);
                        }


                        rn = rn + 3;
                        
                        rsp.TableName = "TSO";
                        System.Data.DataSet dv_in_dght = new System.Data.DataSet();
                        
                        dv_in_dght.Tables.Add(rsp.Copy());
                        string BC_FName = "phieu_thu_490";

                        if (NSD_KT.ma_dvi == "490")
                        {
                            BC_FName = "phieu_thu_490";
                        }
                        else if (NSD_KT.ma_dvi == "740")
                        {
                            BC_FName = "phieu_thu_740";
                        } 
                        else if (NSD_KT.ma_dvi == "741")
                        {
                            BC_FName = "phieu_thu_741";
                        }
                        else if (NSD_KT.ma_dvi == "300")
                        {
                            BC_FName = "phieu_thu_300_2";
                        }
                        try
                        {
                            DataTable rsp1 = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            BC_FName = rsp1.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        { }
                        
                        if (b_kieu == "xem")
                        {
                            BC_KT a4 = new BC_KT(dv_in_dght, BC_FName + ".rpt", "");
                            a4.Show();
                        }
                        else
                        {
                            BC_KT a4 = new BC_KT(dv_in_dght, BC_FName + ".rpt", "1");
                        }

                        
                    }
                    catch (System.Exception ex)
                    {

                    }
                    
                }
            }
            else
            {
                for (int rn = 0; rn < p_chon.Rows.Count; rn++)
                {
                    try
                    {
                        
                        string b_id = p_chon.Rows[rn]["so_id"].ToString();
                        object[] p_target = new object[] { b_id };
                        rsp = Cthuvien.dbsql.Fdt_LKE(p_target, "CPN_PHIEU_THU");
                        if (rn + 1 < p_chon.Rows.Count)
                        {

                            string b_id_1 = p_chon.Rows[rn + 1]["so_id"].ToString();
                            object[] p_target1 = new object[] { b_id_1 };
                            rspl = Cthuvien.dbsql.Fdt_LKE(p_target1, "CPN_PHIEU_THU");

                            for (int i = 0; i < rsp.Columns.Count; i++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref rspl, rspl.Columns[i].ColumnName.ToString(), rspl.Columns[i].ColumnName.ToString() + "_1");

                            }
                            rn++;
                            Cthuvien.bang.P_THEM_COL(ref rsp, rspl, 0);
                        }
                        else
                        {

                            string b_id_1 = p_chon.Rows[rn]["so_id"].ToString();
                            object[] p_target1 = new object[] { b_id_1 };
                            rspl = Cthuvien.dbsql.Fdt_LKE(p_target1, "CPN_PHIEU_THU");

                            for (int i = 0; i < rsp.Columns.Count; i++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref rspl, rspl.Columns[i].ColumnName.ToString(), rspl.Columns[i].ColumnName.ToString() + "_1");

                            }
                            rn++;
                            Cthuvien.bang.P_THEM_COL(ref rsp, rspl, 0);
                        }

                        
                        rsp.TableName = "TSO";
                        System.Data.DataSet dv_in_dght = new System.Data.DataSet();
                        dv_in_dght.Tables.Add(rsp.Copy());
                        string BC_FName = "phieu_thu_490";

                        if (NSD_KT.ma_dvi == "490")
                        {
                            BC_FName = "phieu_thu_490";
                        }
                        else if (NSD_KT.ma_dvi == "740")
                        {
                            BC_FName = "phieu_thu_740";
                        }
                        else if (NSD_KT.ma_dvi == "741")
                        {
                            BC_FName = "phieu_thu_741";
                        }

                        try
                        {
                            DataTable rsp1 = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            BC_FName = rsp1.Rows[0]["ten_bc"].ToString();                                
                        }
                        catch
                        { }                        

                        if (b_kieu == "xem")
                        {
                            BC_KT a4 = new BC_KT(dv_in_dght, BC_FName + ".rpt", "");
                            a4.Show();
                        }
                        else
                        {
                            BC_KT a4 = new BC_KT(dv_in_dght, BC_FName + ".rpt", "1");
                        }
                        

                    }
                    catch (System.Exception ex)
                    {

                    }
                }
            }
            // in ghep pdf
            
            if (cll == "C" & b_kieu == "X" )
            {
                if (b_kieu == "X")
                {
                    System.Diagnostics.Process.Start("C:\\PDF\\bill_ghep.pdf");
                }
                else
                {
                    if (NSD_KT.ma_dvi == "490")
                    {
                        Cthuvien.lenh.PrintA5("C:\\PDF\\bill_ghep.pdf",printer);
                    }
                    else
                    {
                        Cthuvien.lenh.PrintPDF("C:\\PDF\\bill_ghep.pdf", printer);
                    }
                }
            }
        }

        private void bill_ghep(string b_kieu)
        {
            
            Cthuvien.se.se_nsd NSD_KT = Cthuvien.se.Fse_KTRA();
            System.Data.DataSet dv_in = new System.Data.DataSet();
            System.Data.DataTable rsp = new System.Data.DataTable();
            System.Data.DataTable rspl = new System.Data.DataTable();
            System.Data.DataTable rsa = new System.Data.DataTable();
            
            string printer = "";
            printDialog1.Document = printDocument1;
            DialogResult result = printDialog1.ShowDialog();

            if (result == DialogResult.OK)
            {
                printer = printDocument1.PrinterSettings.PrinterName;
            }
            System.Data.DataTable p_chon = Cthuvien.grid2.Fdt_CTRUC_BANG(gr_lke);
            Cthuvien.grid2.P_THEM_CHON(ref p_chon, gr_lke);
            String bc = so_in.Value.ToString();
            
            if (p_chon.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            for (int rn = 0; rn < p_chon.Rows.Count; rn++)
            {
                try
                {
                    
                    string b_id = p_chon.Rows[rn]["so_id"].ToString();
                    object[] p_target = new object[] { b_id };
                    rsp = Cthuvien.dbsql.Fdt_LKE(p_target, "CPN_PHIEU_THU");
                    if (rn + 1 < p_chon.Rows.Count)
                    {

                        string b_id_1 = p_chon.Rows[rn + 1]["so_id"].ToString();
                        object[] p_target1 = new object[] { b_id_1 };
                        rspl = Cthuvien.dbsql.Fdt_LKE(p_target1, "CPN_PHIEU_THU");

                        for (int i = 0; i < rsp.Columns.Count; i++)
                        {
                            Cthuvien.bang.P_DOI_TENCOL(ref rspl, rspl.Columns[i].ColumnName.ToString(), rspl.Columns[i].ColumnName.ToString() + "_1");

                        }
                        rn++;
                        Cthuvien.bang.P_THEM_COL(ref rsp, rspl, 0);
                    }
                    else
                    {

                        string b_id_1 = p_chon.Rows[rn]["so_id"].ToString();
                        object[] p_target1 = new object[] { b_id_1 };
                        rspl = Cthuvien.dbsql.Fdt_LKE(p_target1, "CPN_PHIEU_THU");

                        for (int i = 0; i < rsp.Columns.Count; i++)
                        {
                            Cthuvien.bang.P_DOI_TENCOL(ref rspl, rspl.Columns[i].ColumnName.ToString(), rspl.Columns[i].ColumnName.ToString() + "_1");

                        }
                        rn++;
                        Cthuvien.bang.P_THEM_COL(ref rsp, rspl, 0);
                    }

                    
                    rsp.TableName = "TSO";
                    System.Data.DataSet dv_in_dght = new System.Data.DataSet();
                    dv_in_dght.Tables.Add(rsp.Copy());
                    string BC_FName = "phieu_thu_490";

                    if (NSD_KT.ma_dvi == "490")
                    {
                        BC_FName = "phieu_thu_490";
                    }
                    else if (NSD_KT.ma_dvi == "740")
                    {
                        BC_FName = "phieu_thu_740";
                    }
                    else if (NSD_KT.ma_dvi == "741")
                    {
                        BC_FName = "phieu_thu_741";
                    }

                    try
                    {
                        DataTable rsp1 = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                        BC_FName = rsp1.Rows[0]["ten_bc"].ToString();
                    }
                    catch
                    { }
                    
                    if (b_kieu == "xem")
                    {
                        BC_KT a4 = new BC_KT(dv_in_dght, BC_FName + ".rpt", "");
                        a4.Show();
                    }
                    else
                    {
                        BC_KT a4 = new BC_KT(dv_in_dght, BC_FName + ".rpt", "1");
                    }
                    

                }
                catch (System.Exception ex)
                {
                    
                }
            }
            

        }
        private void bill_a5(string b_kieu)
        {
            System.Data.DataSet dv_in = new System.Data.DataSet();
            System.Data.DataTable rsp = new System.Data.DataTable();
            System.Data.DataTable rspl = new System.Data.DataTable();
            System.Data.DataTable rsa = new System.Data.DataTable();
            System.Data.DataSet rs_group = new System.Data.DataSet();
            
            Cthuvien.se.se_nsd NSD_KT = Cthuvien.se.Fse_KTRA();
            string bc = "";

            int index_row = Cthuvien.grid2.Fi_TIM_ROW(gr_lke);
            if (index_row < 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            else
            {
                String b_id = this.gr_lke.Rows[index_row].Cells["so_id"].Value.ToString();
                object[] p_target = new object[] { b_id };
                string view_name = "CPN_PHIEU_THU";
                if (NSD_KT.ma_dvi == "300") view_name = "CPN_PHIEU_THU_300";
                rsp = Cthuvien.dbsql.Fdt_LKE(p_target, view_name);

                if (NSD_KT.ma_dvi == "682" || NSD_KT.ma_dvi == "694")
                {
                    rsp.Rows[0]["tien_chu"] = Cthuvien.chuyen.Fs_SO_CHU("VND", rsp.Rows[0]["tien_chu"].ToString(), "đồng");
                }
                rsp.TableName = "TSO"; // Phai cung ten voi DataSet ben CrystalReport

                rs_group.Tables.Add(rsp.Copy());
                string BC_FName = "phieu_thu";
                try
                {
                    DataTable rsp1 = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                    BC_FName = rsp1.Rows[0]["ten_bc"].ToString();
                }
                catch
                { }
                if (NSD_KT.ma_dvi == "250" || NSD_KT.ma_dvi == "251" || NSD_KT.ma_dvi == "252" || NSD_KT.ma_dvi == "253"
                    || NSD_KT.ma_dvi == "254" || NSD_KT.ma_dvi == "255")
                {
                    BC_FName = "phieu_thu_250_1";
                }
            
                if (NSD_KT.ma_dvi == "300")
                {
                    BC_FName = "phieu_thu_300_2";
                }
                if (NSD_KT.ma_dvi == "680")
                {
                    string b_mau_in = mau_in.SelectedIndex.ToString();
                    if (b_mau_in != "0")
                    {
                        BC_FName = BC_FName + "_" + b_mau_in;
                    };
                }
                
                if (b_kieu == "xem")
                {
                    BC_KT a4 = new BC_KT(rs_group, BC_FName + ".rpt", "");
                    a4.Show();
                }
                else
                {
                    BC_KT a4 = new BC_KT(rs_group, BC_FName + ".rpt", "3");
                }
            }
        }
        private void gr_lke_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {

            Cthuvien.se.se_nsd NSD_KT = Cthuvien.se.Fse_KTRA();
            e.Layout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.All;

            gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = "###,###,###.####";
            

        }
        

        
        private void P_PBO(double b_dai)
        {
            int i;

            i = Int32.Parse(Math.Round(b_dai / 9, 0).ToString());
            this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width = this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width + i;
            this.P_OFFSET(i, 2);
            
            if (this.phong.Visible)
            {
                this.gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width = this.gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width + i;
                this.P_OFFSET(i, 3);
            }
            else
            {
                this.gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = this.gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + i;
                this.P_OFFSET(i, 3);
            }
            
            this.gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = this.gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + i * 2;
            this.P_OFFSET(i * 2, 5);
            this.gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width = this.gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width + i;
            this.P_OFFSET(i, 7);
            this.gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width = this.gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width + i;
            this.P_OFFSET(i, 8);
            this.gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width = this.gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width + i;
            this.P_OFFSET(i, 14);
            int j = int.Parse(b_dai.ToString()) - i * 7;
            this.gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width = this.gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width + j;
            this.P_OFFSET(j, 12);
        }
        private void P_OFFSET(int b_dai, int b_vtri)
        {
            foreach (System.Windows.Forms.Control ctrl1 in this.Controls)
            {
                if (ctrl1 is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                {
                    try
                    {
                        int l_vtri = int.Parse(ctrl1.Text);
                        if (l_vtri > b_vtri)
                        {
                            ctrl1.Left += b_dai;
                        }
                    }
                    catch (System.Exception)
                    { }
                }
            }
        }
        private void P_OFFSET_LUI(int b_dai, int b_vtri)
        {
            foreach (System.Windows.Forms.Control ctrl1 in this.Controls)
            {
                if (ctrl1 is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                {
                    try
                    {
                        int l_vtri = int.Parse(ctrl1.Text);
                        if (l_vtri > b_vtri)
                        {
                            ctrl1.Left -= b_dai;
                        }
                    }
                    catch (System.Exception)
                    { }
                }
            }
        }
        private void ttoan_CheckedChanged(object sender, System.EventArgs e)
        {
            chon_cot(pt_tt, gr_lke);
        }
        private void huyen_CheckedChanged(object sender, System.EventArgs e)
        {
            chon_cot(huyen, gr_lke);
        }
        private void ghi_chu_CheckedChanged(object sender, System.EventArgs e)
        {
            chon_cot(ghi_chu, gr_lke);
        }
        private void pt_tt_CheckedChanged(object sender, System.EventArgs e)
        {
            chon_cot(pt_tt, gr_lke);
        }
    }
}
