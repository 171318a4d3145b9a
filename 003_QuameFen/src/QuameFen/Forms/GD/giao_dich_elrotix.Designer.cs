using System;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_elrotix : Cthuvien.fnhap
    {
        private void bill_a5_ttiep(string b_kieu)
        {
            Cthuvien.se.se_nsd se_nsd = Cthuvien.se.Fse_KTRA();
            System.Data.DataSet data = new System.Data.DataSet();
            System.Data.DataTable dt_ex_km_bill = new System.Data.DataTable();
            System.Data.DataTable dt_bill = new System.Data.DataTable();
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Data.DataTable dt_ex_km_bill_V5 = new System.Data.DataTable();
            System.Data.DataTable dt2 = new System.Data.DataTable();
            System.Data.DataTable dt3 = new System.Data.DataTable();
            System.Data.DataTable dt4 = new System.Data.DataTable();
            System.Data.DataTable dt5 = new System.Data.DataTable();
            System.Data.DataTable dt6 = new System.Data.DataTable();
            System.Data.DataTable dt7 = new System.Data.DataTable();
            System.Collections.Generic.List<string> lst_pdf = new System.Collections.Generic.List<string>();
            string chk_pri = "";
            string dinh = "K";
            string maund = "K";
            string mauba = "K";
            if (b_kieu == "X")
            {
                dinh = "C";
            }
            else
            {
                dinh = "K";
            }
            if (b_kieu != "X")
            {
                printDialog1.Document = printDocument1;
                System.Windows.Forms.DialogResult result = printDialog1.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    chk_pri = printDocument1.PrinterSettings.PrinterName;
                }
            }
            var ctruc = Cthuvien.grid2.Fdt_CTRUC_BANG(this.gr_lke);
            Cthuvien.grid2.P_THEM_CHON(ref ctruc, this.gr_lke);
            string lbl_so_in_ext = this.so_in.Value.ToString();
            if (ctruc.Rows.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            for (int n = 0; n < ctruc.Rows.Count; n++)
            {
                try
                {
                    string barcode = ctruc.Rows[n]["so_hieu"].ToString();
                    string so_id = ctruc.Rows[n]["so_id"].ToString();
                    #region Phieu thu 
                    object[] para_phieu_thu_new = new object[] { so_id };
                    string store_name_phieu_thu_new = "CPN_PHIEU_THU";
                    string ten_bc = "phieu_thu";
                    string mau_phieu_thu = mau_in.SelectedIndex.ToString();
                    dt_bill = Cthuvien.dbsql.Fdt_LKE(para_phieu_thu_new, store_name_phieu_thu_new);
                    dt_bill.TableName = "TSO";
                    string printString = "";
                    printString = GetCode128B(barcode);
                    dt_bill.Rows[0]["barcode"] = printString;
                    System.Data.DataSet data_bill = new System.Data.DataSet();
                    data_bill.Tables.Add(dt_bill.Copy());
                    try
                    {
                        System.Data.DataTable dt_kieu_bc = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                        ten_bc = dt_kieu_bc.Rows[0]["ten_bc"].ToString();
                    }
                    catch { }
                    if (mau_phieu_thu != "0")
                    {
                        ten_bc = ten_bc + "_" + mau_phieu_thu;
                    }
                    string maulbc_ext = "";
                    if (b_kieu == "xem")
                    {
                        BC_KT frmshow = new BC_KT(data_bill, ten_bc + ".rpt", "");
                        frmshow.Show();
                    }
                    else
                    {
                        if (dinh == "C" & b_kieu == "X")
                        {
                            lst_pdf.Add(@"C:\PDF\" + ten_bc + "_" + barcode + ".pdf");
                            BC_KT_PDF frmshow = new BC_KT_PDF(data_bill, ten_bc + ".rpt", "1000", chk_pri, barcode);
                        }
                        else
                        {
                            BC_KT_printname frmshow = new BC_KT_printname(data_bill, ten_bc + ".rpt", lbl_so_in_ext, chk_pri);
                        }
                    }
                    #endregion
                }
                catch (Exception ex)
                {

                }

            }
            if (dinh == "C" & b_kieu == "X")
            {
                if (maund == "C")
                {
                    if (se_nsd.ma_dvi == "330")
                    {
                        Cthuvien.lenh.ghep_PDF(lst_pdf, @"C:\PDF\bill_ghep.pdf", "A4", "giong");
                    }
                    else
                    {
                        Cthuvien.lenh.ghep_PDF(lst_pdf, @"C:\PDF\bill_ghep.pdf", "A4", "khac");
                    }

                }

                if (mauba == "C")
                {
                    Cthuvien.lenh.ghep_PDF(lst_pdf, @"C:\PDF\bill_ghep.pdf", "A5", "khac");
                }
                if (b_kieu == "X")
                {
                    System.Diagnostics.Process.Start(@"C:\PDF\bill_ghep.pdf");
                }
                else
                {
                    Cthuvien.lenh.PrintPDF(@"C:\PDF\bill_ghep.pdf", chk_pri);
                }
            }
        }

        public string GetCode128B(string inputData)
        {
            string sourcebacode = "";
            int sumcode = 104;
            int nhan = 1;
            for (int i = 0; i < inputData.Length; i++)
            {
                if (inputData[i] >= 32)
                {
                    sumcode = sumcode + (inputData[i] - 32) * (i + 1);
                }
                else
                {
                    sumcode = sumcode + (inputData[i] + 64) * (i + 1);
                }
            }

            //congkiem modulo 103;
            sumcode = sumcode % 103;
            if (sumcode < 95)
            {
                sumcode = sumcode + 32;
            }
            else
            {
                sumcode = sumcode + 100;
            }
            sourcebacode = System.Convert.ToChar(204).ToString() + inputData.ToString() + System.Convert.ToChar(sumcode).ToString() + System.Convert.ToChar(206).ToString();
            return sourcebacode;
        }

        private void bill_ghep(string b_kieu)
        {
            Cthuvien.se.se_nsd se_nsd = Cthuvien.se.Fse_KTRA();
            System.Data.DataSet data = new System.Data.DataSet();
            System.Data.DataTable dt_bill = new System.Data.DataTable();
            System.Data.DataTable dt_bill1 = new System.Data.DataTable();
            System.Data.DataTable dt_bill2 = new System.Data.DataTable();
            string chk_pri = "";
            printDialog1.Document = printDocument1;
            System.Windows.Forms.DialogResult result = printDialog1.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                chk_pri = printDocument1.PrinterSettings.PrinterName;
            }
            var ctruc = Cthuvien.grid2.Fdt_CTRUC_BANG(this.gr_lke);
            Cthuvien.grid2.P_THEM_CHON(ref ctruc, this.gr_lke);
            string lbl_so_in_ext = this.so_in.Value.ToString();
            if (ctruc.Rows.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            for (int n = 0; n < ctruc.Rows.Count; n++)
            {
                try
                {
                    string so_id = ctruc.Rows[n]["so_id"].ToString();
                    object[] para_phieu_thu_new = new object[] { so_id };
                    dt_bill = Cthuvien.dbsql.Fdt_LKE(para_phieu_thu_new, "CPN_PHIEU_THU");
                    if (n + 1 < ctruc.Rows.Count)
                    {/// bill ghep chẵn
                        string so_id1 = ctruc.Rows[n + 1]["so_id"].ToString();
                        object[] para_phieu_thu_new1 = new object[] { so_id1 };
                        dt_bill1 = Cthuvien.dbsql.Fdt_LKE(para_phieu_thu_new1, "CPN_PHIEU_THU");
                        for (int ci = 0; ci < dt_bill.Columns.Count; ci++)
                        {
                            Cthuvien.bang.P_DOI_TENCOL(ref dt_bill1, dt_bill1.Columns[ci].ColumnName.ToString(), dt_bill1.Columns[ci].ColumnName + "_1");/// doi ten all cot
                        }
                        n += 1;
                        Cthuvien.bang.P_THEM_COL(ref dt_bill, dt_bill1, 0);
                    }
                    else
                    {// bill ghep le
                        string so_id1 = ctruc.Rows[n]["so_id"].ToString();
                        object[] para_phieu_thu_new1 = new object[] { so_id1 };
                        dt_bill1 = Cthuvien.dbsql.Fdt_LKE(para_phieu_thu_new1, "CPN_PHIEU_THU");
                        for (int ci = 0; ci < dt_bill.Columns.Count; ci++)
                        {
                            Cthuvien.bang.P_DOI_TENCOL(ref dt_bill1, dt_bill1.Columns[ci].ColumnName.ToString(), dt_bill1.Columns[ci].ColumnName + "_1");/// doi ten all cot
                        }
                        n += 1;
                        Cthuvien.bang.P_THEM_COL(ref dt_bill, dt_bill1, 0);
                    }
                    dt_bill.TableName = "TSO";
                    System.Data.DataSet data_bill = new System.Data.DataSet();
                    data_bill.Tables.Add(dt_bill.Copy());
                    string ten_bc = "phieu_thu_490";
                    if (se_nsd.ma_dvi == "490")
                    {
                        ten_bc = "phieu_thu_490";
                    }
                    else if (se_nsd.ma_dvi == "740")
                    {
                        ten_bc = "phieu_thu_740";
                    }
                    else if (se_nsd.ma_dvi == "741" || se_nsd.ma_dvi == "743")
                    {
                        ten_bc = "phieu_thu_741";
                    }
                    try
                    {
                        System.Data.DataTable dt_kieu_bc = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                        ten_bc = dt_kieu_bc.Rows[0]["ten_bc"].ToString();
                    }
                    catch { }
                    if (b_kieu == "xem")
                    {
                        BC_KT frmshow = new BC_KT(data_bill, ten_bc + ".rpt", "");
                        frmshow.Show();
                    }
                    else
                    {
                        BC_KT frmshow = new BC_KT(data_bill, ten_bc + ".rpt", "1");

                    }

                }
                catch (Exception ex)
                {

                }
            }

        }
        private void bill_a5(string b_kieu)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Data.DataTable dt2 = new System.Data.DataTable();
            System.Data.DataTable dt3 = new System.Data.DataTable();
            System.Data.DataSet data = new System.Data.DataSet();
            Cthuvien.se.se_nsd se_nsd = Cthuvien.se.Fse_KTRA();
            int dong = Cthuvien.grid2.Fi_TIM_ROW(gr_lke);
            if (dong < 0)
            {
                System.Windows.Forms.MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            else
            {
                string so_id = gr_lke.Rows[dong].Cells["so_id"].Value.ToString();
                object[] para_phieu_thu = new object[] { so_id };
                string store_name_phieu_thu = "CPN_PHIEU_THU";
                if (se_nsd.ma_dvi == "300" || se_nsd.ma_dvi == "990") store_name_phieu_thu = "CPN_PHIEU_THU_300";
                dt = Cthuvien.dbsql.Fdt_LKE(para_phieu_thu, store_name_phieu_thu);
                if (se_nsd.ma_dvi == "682" || se_nsd.ma_dvi == "850")
                {
                    dt.Rows[0]["tien_chu"] = Cthuvien.chuyen.Fs_SO_CHU("VND", dt.Rows[0]["tien_chu"].ToString(), "đồng");
                }
                dt.TableName = "TSO";
                data.Tables.Add(dt.Copy());
                string printString = "ABC123456";
                printString = Cthuvien.chuyen.EncodeToCode128(printString, 'C');

                string ten_bc = "phieu_thu";

                #region Mau bill
                try
                {
                    System.Data.DataTable dt_kieu_bc = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                    ten_bc = dt_kieu_bc.Rows[0]["ten_bc"].ToString();
                }
                catch { }
                if (se_nsd.ma_dvi == "250" || se_nsd.ma_dvi == "251" || se_nsd.ma_dvi == "252" || se_nsd.ma_dvi == "253" || se_nsd.ma_dvi == "254" || se_nsd.ma_dvi == "255") { ten_bc = "phieu_thu_250_1"; }
                if (se_nsd.ma_dvi == "300")
                {
                    ten_bc = "phieu_thu_300_2";
                }
                if (se_nsd.ma_dvi == "990")
                {
                    if (((Infragistics.Win.UltraWinEditors.UltraComboEditor)this.mau_in).SelectedIndex == 0)
                    {
                        ten_bc = "phieu_thu_990";
                    }
                    else if (((Infragistics.Win.UltraWinEditors.UltraComboEditor)this.mau_in).SelectedIndex == 1)
                    {
                        ten_bc = "phieu_thu_990_1";
                    }
                    else
                    {
                        ten_bc = "phieu_thu_990_2";
                    }
                }

                if (b_kieu == "xem")
                {
                    BC_KT frmshow = new BC_KT(data, ten_bc + ".rpt", "");
                    frmshow.Show();
                }
                else
                {
                    BC_KT frmshow = new BC_KT(data, ten_bc + ".rpt", "3");

                }
                #endregion
            }
        }

        private void gr_lke_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            Cthuvien.se.se_nsd se_nsd = Cthuvien.se.Fse_KTRA();
            // Cấu hình grid
            e.Layout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.All;
            object[] para_cf_grid = { "giao_dich", "gr_lke" };
            System.Data.DataTable dt_cf_grid = Cthuvien.dbsql.Fdt_LKE(para_cf_grid, "CPN_CAU_HINH_GRID");
            try
            {
                foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn col in e.Layout.Bands[0].Columns.All)
                {
                    for (int z = 0; z < dt_cf_grid.Rows.Count; z++)
                    {
                        if (col.Key == dt_cf_grid.Rows[z]["ma_cot"].ToString())
                        {
                            if (dt_cf_grid.Rows[z]["an"].ToString() == "false")
                            {
                                col.Hidden = false;
                                col.Header.Caption = dt_cf_grid.Rows[z]["ten_cot"].ToString();
                                if (col.Key == "ten_kh")
                                {
                                    col.Band.Columns["dchi"].Width = 50;
                                    col.Band.Columns["ghi_chu"].Width = 50;
                                    col.Band.Columns["ten_kh"].Width = 40;
                                }
                            }
                            else
                            {
                                col.Hidden = true;
                                System.Windows.Forms.Control[] ctrl_hidden = this.Controls.Find(col.Key, true);
                                if (col.Key == "phong")
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += col.Width / 2;
                                    gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width += col.Width / 2;
                                    ctrl_hidden[0].Visible = false;

                                }
                                else if (col.Key == "dchi")
                                {
                                    if (se_nsd.ma_dvi == "190")
                                    {
                                        gr_lke.DisplayLayout.Bands[0].Columns["huyen"].Width += 2 * col.Width / 10; ;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].Width += 2 * col.Width / 10; ;
                                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Width += 2 * col.Width / 10; ;
                                        gr_lke.DisplayLayout.Bands[0].Columns["tinh"].Width += 2 * col.Width / 10; ;
                                        gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].Width += 2 * col.Width / 10; ;
                                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Width += 2 * col.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Width += 2 * col.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Width += 2 * col.Width / 10; ;
                                        gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width += 2 * col.Width / 10; ;
                                        gr_lke.DisplayLayout.Bands[0].Columns["so_hieu"].Width += 2 * col.Width / 10; ;
                                    }
                                }
                                else
                                {
                                    if (ctrl_hidden != null && ctrl_hidden.Length > 0)
                                    {
                                        ctrl_hidden[0].Visible = false;
                                        try
                                        {
                                            int vty = int.Parse(ctrl_hidden[0].Text);
                                            P_OFFSET_LUI((int)col.Width, vty);
                                        }
                                        catch { }
                                    }
                                    else
                                    {
                                        if (col.Key != "ng_phat") P_OFFSET_LUI((int)col.Width, 10);
                                    }
                                    P_PBO((int)col.Width);
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }
        private void P_PBO(double b_dai)
        {
            int dai = int.Parse(Math.Round(b_dai / 9f, 0).ToString());
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width += dai;
            P_OFFSET(dai, 2);
            if (phong.Visible)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width += dai;
                P_OFFSET(dai, 3);
            }
            else
            {
                gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += dai;
                P_OFFSET(dai, 3);
            }
            gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += dai * 3;
            P_OFFSET(dai * 2, 5);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width += dai;
            P_OFFSET(dai, 7);
            gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width += dai;
            P_OFFSET(dai, 8);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width += dai;
            P_OFFSET(dai, 14);
            int day = int.Parse(b_dai.ToString()) - (dai * 7);
            gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width += day;
            P_OFFSET(day, 12);
        }
        private void P_OFFSET(int b_dai, int b_vtri)
        {
            foreach (System.Windows.Forms.Control item in this.Controls)
            {
                if (item is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                {
                    try
                    {
                        int too = int.Parse(item.Text);
                        if (too > b_vtri)
                        {
                            if (too == 12)
                            {
                                int jk = 1;
                            }
                            item.Left += b_dai;
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
        }
        private void P_OFFSET_LUI(int b_dai, int b_vtri)
        {
            foreach (System.Windows.Forms.Control item in this.Controls)
            {
                if (item is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                {
                    try
                    {
                        int too = int.Parse(item.Text);
                        if (too > b_vtri)
                        {
                            if (too == 12)
                            {
                                int jk = 0;
                            }
                            item.Left -= b_dai;
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
        }
        private void ttoan_CheckedChanged(object sender, System.EventArgs e)
        {
            chon_cot(this.pt_tt, this.gr_lke);
        }

        private void huyen_CheckedChanged(object sender, System.EventArgs e)
        {
            chon_cot(this.huyen, this.gr_lke);
        }

        private void ghi_chu_CheckedChanged(object sender, System.EventArgs e)
        {
            chon_cot(this.ghi_chu, this.gr_lke);
        }

        private void pt_tt_CheckedChanged(object sender, System.EventArgs e)
        {
            chon_cot(this.pt_tt, this.gr_lke);
        }

        private void gr_lke_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {
            Cthuvien.se.se_nsd se_nsd = Cthuvien.se.Fse_KTRA();
            if (gr_lke.ActiveRow.Cells["so_id"].Value.ToString() != "")
            {
                if (se_nsd.ma_dvi == "740")
                {
                    if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    }
                    else
                    {
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                        else
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    }
                }
                if (se_nsd.ma_dvi == "300" || se_nsd.ma_dvi == "990")
                {
                    if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "H") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    }
                    else
                    {
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                        else
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    }
                }
            }
            else
            {
            }

        }

        private void btn_in_nhieu_Click(object sender, System.EventArgs e)
        {
            bill_a5_ttiep("");
        }

        private void trang_thai_TextChanged(object sender, System.EventArgs e)
        {
            CT_TREO();
        }
        private void CT_TREO()
        {

            if (trang_thai.Text == "Treo")
            {
                bill_dtac.Checked = false;
                loai_bp.Checked = false;
                ma_kh.Checked = false;
                phong.Checked = false;
                dchi.Checked = false;
                huyen.Checked = false;
                vung_sau.Checked = false;
                ghi_chu.Checked = false;
                pt_tt.Checked = false;
                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false;
                cod.Checked = false;
                so_kien.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            }
            else
            {
                if (b_so_id_sdbs == "0")
                {
                    bill_dtac.Checked = true;
                    loai_bp.Checked = true;
                    ma_kh.Checked = true;
                    phong.Checked = true;
                    dchi.Checked = true;
                    huyen.Checked = true;
                    vung_sau.Checked = true;
                    ghi_chu.Checked = true;
                    pt_tt.Checked = true;
                    cuoc_bs.Enabled = true;
                    cuoc_chinh.Checked = true;
                    dthu.Enabled = true;
                    so_kien.Checked = false;
                    ma_nt.Enabled = true;
                }
            }
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(so_kien, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);
            chon_cot(cod, gr_lke);
        }
        private void CT_QT()
        {
            if (tn_qt.Text == "QT")
            {
                bill_dtac.Checked = true;
                dchi.Checked = true;
                phong.Checked = false;
                vung_sau.Checked = false;
                huyen.Checked = false;
                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                if (ma_nt.Enabled)
                {
                    ma_nt.Text = "USD";
                }
            }
            else
            {
                bill_dtac.Checked = true;
                loai_bp.Checked = true;
                ma_kh.Checked = true;
                phong.Checked = true;
                dchi.Checked = true;
                huyen.Checked = true;
                vung_sau.Checked = true;
                ghi_chu.Checked = true;
                pt_tt.Checked = true;
                cuoc_bs.Enabled = true;
                cuoc_chinh.Checked = true;
                dthu.Enabled = true;
                ma_nt.Enabled = true;
                if (ma_nt.Enabled)
                {
                    ma_nt.Text = "VND";
                }
            }
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(vung_sau, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);
            chon_cot(cod, gr_lke);

        }

        private void chk_bill_td_CheckedChanged(object sender, System.EventArgs e)
        {


        }

        private void ma_bcuoc_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (b_so_id_sdbs != "0")
            {
                gr_lke.Rows[0].Cells["cuoc_phat"].Value = "-1";
            }
        }

        private void btn_ktra_bill_Click(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// return dataset:1 bang SO, 2 bang tien duoc bill
        /// </summary>

        private System.Data.DataSet P_CTU_CT(string b_so_id_ctu, string b_so_id)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            #region phien ban moi            
            object[] ctct_lk = new object[] { b_so_id_ctu, b_so_id };
            System.Data.DataTable aa_new = Cthuvien.dbsql.Fdt_LK_DR(ctct_lk, "CPN_CTU_CHI_TIET_2_1_melnodex_1");
            ds.Tables.Add(aa_new);
            System.Data.DataTable dt_bill_ctu_tm = Cthuvien.dbsql.Fdt_LK_DR(ctct_lk, "CPN_CTU_CHI_TIET_1_2");//table cuoc_tien can hien thi o bill
            ds.Tables.Add(dt_bill_ctu_tm);
            System.Data.DataTable dt_cthu_th = Cthuvien.dbsql.Fdt_LK_DR(ctct_lk, "CPN_CTU_CHI_TIET_1_3");//table cuoc_tien can hien thi o bill
            ds.Tables.Add(dt_cthu_th);
            #endregion               
            return ds;
        }
        private System.Data.DataSet P_CTU_CT_EXCEL(string b_so_id_ctu, string b_so_id)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            #region phien ban moi            
            object[] ctct_lk = new object[] { b_so_id_ctu, b_so_id };
            System.Data.DataTable aa_new = Cthuvien.dbsql.Fdt_LK_DR(ctct_lk, "CPN_CTU_CHI_TIET_EXCEL_2_1");
            ds.Tables.Add(aa_new);
            System.Data.DataTable dt_bill_ctu_tm = Cthuvien.dbsql.Fdt_LK_DR(ctct_lk, "CPN_CTU_CHI_TIET_1_2");//table cuoc_tien can hien thi o bill
            ds.Tables.Add(dt_bill_ctu_tm);
            System.Data.DataTable dt_cthu_th = Cthuvien.dbsql.Fdt_LK_DR(ctct_lk, "CPN_CTU_CHI_TIET_1_3");//table cuoc_tien can hien thi o bill
            ds.Tables.Add(dt_cthu_th);
            #endregion               
            return ds;
        }
    }
}
