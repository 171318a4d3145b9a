/*
 * Handlers for a WinForms bill-entry form that save, print and delete one bill record, and that
 * recompute charges as the user enters data. Charges are rebuilt whenever weight, dimensions,
 * goods type, service or district change, through TINH_KLUONG_QD, cuoc_chinh1 and Get_cuoc_dvu.
 * Enter moves focus through a fixed chain of fields. The bill is saved through a stored procedure
 * that depends on the session unit code. The receipt is printed from a Crystal report chosen by
 * unit code and a lookup table. All handlers share state through the form's controls and through
 * the Cthuvien.se session data, and each save or delete ends with Get_Data and P_MOI to reload and
 * reset the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinDock;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Drawing;
namespace QuameFen
{
    public partial class frm_bill_le_huyen_xa : Cthuvien.fnhap
    {
        private void btn_luu_Click(object sender, EventArgs e)
        {
            // A fresh session object supplies ma_dvi, dns, nsd and pas for the unit checks, the
            // image file name and the tracking call below.
            Cthuvien.se.se_nsd s = new Cthuvien.se.se_nsd();
            // An empty ma_kh stops the save; focus goes to so_hieu rather than ma_kh.
            if (ma_kh.Text == "")
            {
                MessageBox.Show("loi:Nhập mã khách hàng:loi");
                so_hieu.Focus();
            }
            else
            {

                // Only a bill marked "Hoàn thành" needs a weight, and unit "130" is exempt from
                // that check; an empty or "0" kluong blocks the save.
                if (trang_thai.Text == "Hoàn thành")
                {
                    if (s.ma_dvi != "130")
                    {
                        if (kluong.Value.ToString() == "" || kluong.Value.ToString() == "0")
                        {
                            MessageBox.Show("loi:Nhập khối lượng:loi");
                            kluong.Focus();
                            return;
                        }
                    }
                }
                // Method "P" requires a ma_dtac value before saving; any other method skips this
                // check.
                if (pthuc.SelectedValue.ToString() == "P" & ma_dtac.Value.ToString() == "")
                {
                    MessageBox.Show("loi:Chọn giao nhận:loi");
                    ma_dtac.Focus();
                }
                else
                {
                    string noi_phat = ddl_noiphat.Value.ToString();
                    string ma_dvi = s.ma_dvi;
                    string kluong1 = kluong.Value.ToString();
                    string ma_hh = dr_hang.SelectedValue.ToString();
                    // These parses run before the try below, so a non-numeric amount throws out of
                    // the handler and nothing is saved.
                    double cuoc_chinh1 = double.Parse(cuoc_chinh.Value.ToString());
                    double vat1 = double.Parse(vat.Value.ToString());
                    double dthu1 = double.Parse(dthu.Value.ToString());
                    double tong_cuoc1 = double.Parse(tong_cuoc.Value.ToString());
                    double cuoc_dvu1 = double.Parse(cuoc_dvu.Value.ToString());
                    double ppnl1 = double.Parse(ppnl.Value.ToString());
                    int sokien1 = 0;
                    // An empty sokien is saved as one piece.
                    if (sokien.Value.ToString() != "")
                    {
                        sokien1 = int.Parse(sokien.Value.ToString());
                    }
                    else
                    {
                        sokien1 = 1;
                    }
                    string ma_phong = "";
                    // Each of the three reads is wrapped so a control without a value leaves the
                    // field as an empty string instead of stopping the save.
                    try
                    {
                        ma_phong = dr_phongban.Value.ToString();
                    }
                    catch
                    {
                    }
                    string ma_huyen = "";
                    try
                    {
                        ma_huyen = drhuyenxa.Text.ToString();
                    }
                    catch
                    {
                    }
                    string ma_xa = "";
                    try
                    {
                        ma_xa = drxa_calralix.Text.ToString();
                    }
                    catch
                    {
                    }
                    // When chk_dchi_moi is checked, ma_huyen is sent empty while ma_xa is still
                    // sent.
                    if (chk_dchi_moi.Checked == true)
                    {
                        ma_huyen = "";
                    }
                    string gio_nhan1 = gio_nhan.Text;
                    try
                    {
                        string url_anh_hang = this.txtfileupload.Text;
                        // The image name is built from the session dns and so_hieu, for example
                        // "dns-123.jpg", and it is passed to the save call even when no image was
                        // chosen.
                        string tenfile_anh_hang = s.dns + "-" + so_hieu.Text + ".jpg";
                        // An image is uploaded only when txtfileupload has a path; the picture in
                        // ptbimage is turned into bytes by ImageConverter and sent to the tracking
                        // service. Any upload error is swallowed so the bill is still saved.
                        if (url_anh_hang != "")
                        {
                            try
                            {
                                byte[] ht = null;
                                System.Drawing.ImageConverter ib = new System.Drawing.ImageConverter();
                                ht = (byte[])ib.ConvertTo(ptbimage.Image, Type.GetType("System.Byte[]"));
                                Express.tracking.tracking tracking = new Express.tracking.tracking();
                                string matad = soid.Text;
                                string strMessages = tracking.CAP_NHAT_ANH_HANG_NHAN(s.ma_dvi, s.nsd, s.pas, ht, tenfile_anh_hang);
                            }
                            catch (Exception ex)
                            {

                            }
                        }
                        // The status code sent is "0" by default and "3" when trang_thai reads
                        // "Treo".
                        string btrang_thai = "0";
                        if (trang_thai.Text == "Treo")
                        {
                            btrang_thai = "3";
                        }
                        string dv_db1 = dvu.Text;
                        string hoan_tra = "";
                        try
                        {

                            if (Cthuvien.lenh.FQL_KTRA("kieu_000") == "C")
                            {
                                hoan_tra = "000";
                            }
                        }
                        catch
                        {
                        }
                        // Unit "130" uses its own procedure, which takes one more trailing
                        // argument: diaphuong, 1 when ultraCheckEditor1 is checked and 0
                        // otherwise.
                        if (s.ma_dvi == "130")
                        {
                            int diaphuong = 0;
                            if (ultraCheckEditor1.Checked == true)
                            {
                                diaphuong = 1;
                            }
                            else
                            {
                                diaphuong = 0;
                            }
                            // Argument order must match the procedure's parameter positions.
                            // Numeric text has both "," and "." removed before conversion, so
                            // "1,250" becomes 1250.
                            object[] p_ = { "N",  soid.Text, so_hieu.Text,
                        ma_hh, Cthuvien.chuyen.CNG_SO(ngay_adung.Text), 
                           ma_kh.Value, dc_gui.Text,
                          kh_nhan.Text, dc_nhan.Text, dt_nhan.Text,  
                      sokien1, Cthuvien.chuyen.OBJ_N(kluong.Value.ToString().Replace(",","").Replace(".","")),
                        ddl_noiphat.Value,
                        dv_db1, ma_huyen, 
                        pthuc.SelectedValue.ToString(), ma_nt.Text,dai.Value, rong.Value, 
                        cao.Value, Cthuvien.chuyen.OBJ_N(kluong_qd.Value.ToString().Replace(",","").Replace(".","")), 
                            nd.Text,ma_phong,nv_gn.Text,
                        
                          Cthuvien.chuyen.OBJ_N(cod.Value.ToString().Replace(",","").Replace(".","")),
                               cuoc_chinh1,cuoc_dvu1,ppnl1,tong_cuoc1,vat1,
                                  dthu1, gio_nhan1,btrang_thai,ma_dtac.Value.ToString(),
                                    bill_dtac.Text,
                         dthoai_gui.Text,kh_gui.Text,tenfile_anh_hang,
                        txtkgia.Value.ToString().Replace(",","").Replace(".",""),
                             ma_xa,txtkgia_bsung.Value.ToString().Replace(",","").Replace(".",""),diaphuong};
                            Cthuvien.dbsql.P_GOIHAM(p_, "CPN_BP_KL_NH_MOI_130");
                        }
                        else
                        {
                            // Same argument list as the "130" branch without diaphuong; keep both
                            // lists in step when adding a field.
                            object[] p_ = { "N",  soid.Text, so_hieu.Text,
                        ma_hh, 
                            Cthuvien.chuyen.CNG_SO(ngay_adung.Text), 
                            ma_kh.Value,
                          dc_gui.Text,
                          kh_nhan.Text, dc_nhan.Text, dt_nhan.Text,  
                      sokien1, Cthuvien.chuyen.OBJ_N(kluong.Value.ToString().Replace(",","").Replace(".","")),
                        ddl_noiphat.Value, dv_db1, ma_huyen, 
                        pthuc.SelectedValue.ToString(), ma_nt.Text,dai.Value, rong.Value, 
                        cao.Value, Cthuvien.chuyen.OBJ_N(kluong_qd.Value.ToString().Replace(",","").Replace(".","")), 
                            nd.Text,ma_phong,nv_gn.Text,
                        
                          Cthuvien.chuyen.OBJ_N(cod.Value.ToString().Replace(",","").Replace(".","")),
                               cuoc_chinh1,cuoc_dvu1,ppnl1,tong_cuoc1,vat1,
                                  dthu1, gio_nhan1,btrang_thai,ma_dtac.Value.ToString(),
                                    bill_dtac.Text,
                         dthoai_gui.Text,kh_gui.Text,tenfile_anh_hang,
                        txtkgia.Value.ToString().Replace(",","").Replace(".",""),
                             ma_xa,txtkgia_bsung.Value.ToString().Replace(",","").Replace(".","")};
                            Cthuvien.dbsql.P_GOIHAM(p_, "CPN_BP_KL_NH_MOI");
                        }
                        // After a successful save the list is reloaded; on an exception the
                        // message is shown and the method returns before P_MOI, so the entered
                        // data stays on the form.
                        MessageBox.Show("Lưu số liệu thành công!");
                        Get_Data();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }
                    P_MOI();
                    so_hieu.Focus();
                }
            }
        }
        /// <summary>
        /// Clears the form for a new bill and puts the cursor on so_hieu.
        /// </summary>
        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
            so_hieu.Focus();
        }
        /// <summary>
        /// Builds a Code 128 set B string for a barcode font: a checksum starting at the start-B
        /// value 104 adds each character value times its 1-based position, modulo 103, and is then
        /// mapped to a printable character. For "A": 65-32=33, 104+33=137, 137%103=34, 34+32=66, so
        /// the result is char 204 + "A" + "B" + char 206.
        /// </summary>
        public String GetCode128B(String inputData)
        {
            //Start Code B
            String data = "";
            int checksum = 104;
            int weight = 1;
            // calculate checksum

            for (int i = 0; i < inputData.Length; i++)
            {
                // Characters from space upward count as code minus 32; control characters below 32
                // count as code plus 64, so char 10 adds 74 times its position.
                if (inputData[i] >= 32)
                {
                    checksum += (inputData[i] - 32) * (i + 1);
                }
                else
                {
                    checksum += (inputData[i] + 64) * (i + 1);
                }
            }
            checksum %= 103;
            //add correct value (not char)
            if (checksum < 95)
            {
                checksum += 32;
            }
            else
            {
                checksum += 100;
            }

            data = Convert.ToChar(204).ToString() + inputData.ToString() + Convert.ToChar(checksum).ToString() + Convert.ToChar(206).ToString();
            return data;
        }
        /// <summary>
        /// Loads the receipt data for the selected bill, adjusts it per unit code and opens a
        /// Crystal report; b_kieu "xem" shows a preview window, any other value creates the report
        /// form with "1" and does not show it.
        /// </summary>
        private void bill_a5(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            DataSet ds2 = new DataSet();

            // soid "0" means no bill is selected, so nothing is loaded.
            if (soid.Text == "0")
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            else
            {
                Cthuvien.se.se_nsd dv = Cthuvien.se.Fse_KTRA();
                string id = soid.Text;
                object[] p_ = { id };
                string sp_phieu_thu = "CPN_PHIEU_THU";
                // The receipt query is "CPN_PHIEU_THU" by default, with separate procedures for
                // unit "300" and for units "991", "994" and "995".
                if (dv.ma_dvi == "300")
                    sp_phieu_thu = "CPN_PHIEU_THU_300";
                if (dv.ma_dvi == "991" || dv.ma_dvi == "994" || dv.ma_dvi == "995")
                {
                    sp_phieu_thu = "CPN_PHIEU_THU_990";
                }
                dt = Cthuvien.dbsql.Fdt_LKE(p_, sp_phieu_thu);
                string so_hieu = "";
                // Rows[0] is read without a row count check, so the query must return at least one
                // row for the bill.
                string sh = dt.Rows[0]["so_hieu"].ToString();
                // Only units "430", "431" and "130" get the so_hieu encoded by GetCode128B written
                // into the barcode column.
                if (dv.ma_dvi == "430" || dv.ma_dvi == "431"||dv.ma_dvi=="130")
                {
                    so_hieu = GetCode128B(sh);
                    dt.Rows[0]["barcode"] = so_hieu;
                }
                if(dv.ma_dvi=="682" || dv.ma_dvi == "850")
                {
                    // Units "682" and "850" have tien_chu rewritten by Fs_SO_CHU with "VND" and
                    // "đồng" before the report reads it.
                    dt.Rows[0]["tien_chu"] = Cthuvien.chuyen.Fs_SO_CHU("VND", dt.Rows[0]["tien_chu"].ToString(), "đồng");
                }
                // The table is renamed "TSO" and added as a copy to ds2, which is the data set
                // handed to the report.
                dt.TableName = "TSO";
                ds2.Tables.Add(dt.Copy());
                string barcode = "ABC123456";
                barcode = Cthuvien.chuyen.EncodeToCode128(barcode, 'C');

                string bc = "phieu_thu";
                // The report name comes from the PBP_KIEU_BC lookup for "PHIEU_THU"; if the lookup
                // fails or returns no rows, "phieu_thu" stays.
                try
                {
                    DataTable dt3 = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                    bc = dt3.Rows[0]["ten_bc"].ToString();
                }
                catch
                {
                }
                // Unit overrides run after the lookup and in order, so a later match replaces an
                // earlier one; units "700" and "701" change the report only in preview mode.
                if (dv.ma_dvi == "250" || dv.ma_dvi == "251" || dv.ma_dvi == "252" || dv.ma_dvi == "253" || dv.ma_dvi == "254" || dv.ma_dvi == "255")
                {
                    bc = "phieu_thu_250_1";
                }
                if (dv.ma_dvi == "300")
                {
                    bc = "phieu_thu_300_2";
                }
                // bản xem
                if (b_kieu == "xem" && (dv.ma_dvi == "700" || dv.ma_dvi == "701"))
                {
                    bc = "phieu_thu_700_xem";
                }
                if (dv.ma_dvi == "991" || dv.ma_dvi == "994" || dv.ma_dvi == "995")
                {
                    bc = "phieu_thu_991_1";
                }
                // The chosen name gets ".rpt" appended, for example "phieu_thu_300_2.rpt" for unit
                // "300".
                if (b_kieu == "xem")
                {
                    BC_KT frm1 = new BC_KT(ds2, bc + ".rpt", "");
                    frm1.Show();
                }
                else
                {

                    BC_KT frm1 = new BC_KT(ds2, bc + ".rpt", "1");
                }
            }
        }
        /// <summary>
        /// Preview button: opens the receipt report in a window.
        /// </summary>
        private void xem_a5_Click(object sender, EventArgs e)
        {
            bill_a5("xem");
        }
        /// <summary>
        /// Print button: calls bill_a5 with an empty mode, so the report form is created with "1"
        /// instead of being shown.
        /// </summary>
        private void btn_in_a5_Click(object sender, EventArgs e)
        {
            bill_a5("");
        }
        /// <summary>
        /// After confirmation, deletes the bill identified by soid through CPN_BILL_XOA, then
        /// reloads the list and resets the form; an error only shows its message.
        /// </summary>
        private void btn_huy_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Bạn có chắc chắn hủy bill không", "Xóa bill", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    object[] p_ = { soid.Text };
                    Cthuvien.dbsql.P_GOIHAM(p_, "CPN_BILL_XOA");
                    MessageBox.Show("Xóa bưu phẩm thành công");
                    Get_Data();
                    P_MOI();

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
            }
        }
        /// <summary>
        /// When a customer is picked, loads its departments and addresses; an empty value or any
        /// error in those loads is ignored.
        /// </summary>
        private void ma_kh_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                string ma_kh1 = "";
                if (ma_kh.Value.ToString() != "")
                {
                    ma_kh1 = ma_kh.Value.ToString();
                    Get_Phongban(ma_kh1);
                    get_dchi_kh();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Enter on a dimension field recalculates kluong_qd and moves on; the chain is dai, rong,
        /// cao, kluong_qd, then nd.
        /// </summary>
        private void dai_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_KLUONG_QD();
                rong.Focus();
            }
        }
        private void rong_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_KLUONG_QD();
                cao.Focus();
            }
        }
        private void cao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_KLUONG_QD();
                kluong_qd.Focus();
            }
        }
        private void kluong_qd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Charges are recalculated only when kluong is not "0".
                if (kluong.Value.ToString() != "0")
                {

                    cuoc_chinh1();
                }
                nd.Focus();
            }
        }
        /// <summary>
        /// Looks up ma_kh.Value in the "ma" column of the cached customer table; Fi_TIM_ROW returns
        /// -1 when nothing matches, and then no field changes.
        /// </summary>
        private void ma_kh_lhe()
        {
            int trow = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", ma_kh.Value);
            if (trow > -1)
            {
                // Sender name and address are always overwritten, but the phone is filled only
                // when dthoai_gui is empty or "0", so a number the user typed is kept.
                kh_gui.Text = Cthuvien.se.b_dt_ma_kh.Rows[trow]["ten_tat"].ToString();
                dc_gui.Text = Cthuvien.se.b_dt_ma_kh.Rows[trow]["dchi"].ToString();
                if (dthoai_gui.Text == "" || dthoai_gui.Text == "0")
                {
                    dthoai_gui.Text = Cthuvien.se.b_dt_ma_kh.Rows[trow]["so_dt"].ToString();
                }
                dr_phongban.Focus();
            }
        }
        private void ma_kh_Leave(object sender, EventArgs e)
        {
            try
            {
                // Copies the "ma" cell of the selected dropdown row into Value; when no row is
                // selected the exception is swallowed and the typed value stays.
                ma_kh.Value = ma_kh.SelectedRow.Cells["ma"].Text;
            }
            catch
            {
            }
            if (ma_kh.Text != "")
            {
                ma_kh_lhe();
            }

        }
        private void ma_kh_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 reuses an open BP_MA_CN_KH form if Ff_MO finds one, otherwise creates it, owned
            // by this form.
            if (e.KeyCode == Keys.F1)
            {
                BP_MA_CN_KH frm_dt = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                if (frm_dt == null) frm_dt = new BP_MA_CN_KH();
                frm_dt.Owner = this;
                frm_dt.Show();
                frm_dt.Activate();
            }

            if (e.KeyCode == Keys.Return)
            {
                if (ma_kh.Text != "")
                {
                    ma_kh_lhe();
                }
                dr_phongban.Focus();
            }
        }
        /// <summary>
        /// Changing goods type reprices the bill unless kluong is "0".
        /// </summary>
        private void dr_hang_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (kluong.Value.ToString() != "0")
            {
                cuoc_chinh1();
            }
        }
        private void dr_dichvu_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dr_dichvu.Value.ToString() != "0")
            {
                cuoc_chinh1();
            }
        }
        /// <summary>
        /// Queries service charges through CPN_GTRI_CUOC_DV_1 with a fixed first argument of 2.
        /// Errors come back as a one-row table whose "loi" column holds the message, not as
        /// exceptions; an empty b_dv returns an empty table with no columns.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl,
    string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            // The query is sent goi, the eleven-item array without b_ngay_ht.
            object[] goi = { 2,b_ma_kh, b_ma_dtac, b_dv
                    , b_kl, b_tinh, b_huyen, b_qte
                    , b_kgia, b_cchinh, b_noi_gui };

            DataTable dt_02 = new DataTable();
            Cthuvien.se.se_nsd s = Cthuvien.se.Fse_KTRA();

            try
            {
                if (b_dv.Trim() != "")
                {

                    object[] goi2 = { 2,b_ma_kh, b_ma_dtac, b_dv
                    , b_kl, b_tinh, b_huyen, b_qte
                    , b_kgia, b_cchinh, b_noi_gui, b_ngay_ht };
                    try
                    {
                        dt_02 = Cthuvien.dbsql.Fdt_LKE(goi, "CPN_GTRI_CUOC_DV_1");

                    }
                    catch (Exception ex)
                    {
                        dt_02.Columns.Add("loi");
                        dt_02.Rows.Add();
                        dt_02.Rows[0][0] = ex.Message;
                    }
                }
            }
            catch (Exception ex)
            {
                dt_02.Columns.Add("loi");
                dt_02.Rows.Add();
                dt_02.Rows[0][0] = ex.Message;
            }
            return dt_02;
        }
        private void dr_dichvu_Leave(object sender, EventArgs e)
        {
            string madvu = dvu.Text;
            Get_cuoc_dvu(madvu);
        }
        /// <summary>
        /// Computes the extra service charge for b_madvu and writes it to cuoc_dvu, and also to
        /// txtkgia_bsung for service "KG", then calls tong_cuoc1 to refresh totals; it does nothing
        /// while kluong is "0".
        /// </summary>
        protected void Get_cuoc_dvu(string b_madvu)
        {
            if (kluong.Value.ToString() != "0")
            {
                try
                {
                    DataTable dt = new DataTable();
                    // An empty or "0" service skips the query, and dt stays an empty table, so
                    // both charge fields are reset to 0 below.
                    if (b_madvu != "" && b_madvu != "0")
                    {
                        string cuoc_chinh11 = cuoc_chinh.Text.Trim().Replace(",", "");
                        string kgia = "0";
                        try
                        {
                            kgia = txtkgia.Value.ToString().Replace(",", "");
                        }
                        catch
                        {
                        }
                        string noi_phat = ddl_noiphat.Value.ToString();
                        string ma_kh1 = ma_kh.Value.ToString();
                        double kluong11 = Cthuvien.chuyen.OBJ_N(kluong_qd.Value);

                        int qte = 0;
                        // qte is 1 for currency "USD" and is also forced to 1 when tn_qt reads
                        // "QT", whatever the currency.
                        if (ma_nt.Text == "USD") qte = 1;
                        else
                            qte = 0;
                        if (tn_qt.Text == "QT") qte = 1;
                        int diaphuong = 0;
                        try
                        {
                            if (ultraCheckEditor1.Checked == true)
                            {
                                diaphuong = 1;
                            }
                            else
                            {
                                diaphuong = 0;
                            }
                        }
                        catch
                        {
                        }
                        string ma_dtac1 = "";
                        try
                        {
                            ma_dtac1 = ma_dtac.Value.ToString();
                        }
                        catch
                        {


                        }
                        // Cleared after the read above, so the charge query gets an empty ma_dtac1
                        // whatever ma_dtac holds.
                        ma_dtac1 = "";
                        Cthuvien.se.se_nsd sss = new Cthuvien.se.se_nsd();
                        string kvuc = sss.kvuc;
                        int ngay_cn = Cthuvien.chuyen.CNG_SO(ngay_adung.Text);
                        string ma_hh = dr_hang.SelectedValue.ToString();
                        try
                        {
                            dt = P_CUOC_DV(2, ma_kh.Value.ToString(), ma_dtac1, b_madvu,
              kluong.Value.ToString(), noi_phat, diaphuong, qte,
                   kgia, cuoc_chinh11, kvuc, ngay_cn);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                    if (dt.Rows.Count > 0)
                    {
                        string thongbao = "";
                        // A successful result table has no "loi" column, so reading it throws, the
                        // catch leaves thongbao empty, and the charge path runs.
                        try
                        {
                            thongbao = dt.Rows[0]["loi"].ToString();
                        }
                        catch
                        {
                        }
                        if (thongbao == "")
                        {
                            if (b_madvu == "KG")
                            {

                                // Fn_TIM_TONG sums the "cuoc" column over all returned rows; only
                                // service "KG" also copies that sum into txtkgia_bsung.
                                txtkgia_bsung.Value = Cthuvien.bang.Fn_TIM_TONG(dt, "cuoc");
                            }
                            cuoc_dvu.Value = Cthuvien.bang.Fn_TIM_TONG(dt, "cuoc");
                            tong_cuoc1();
                        }
                        else
                        {
                            // A returned error clears both charges, shows the message and sends
                            // focus back to dai.
                            txtkgia_bsung.Value = "0";
                            cuoc_dvu.Value = "0";
                            MessageBox.Show(thongbao);
                            dai.Focus();
                        }
                    }
                    else
                    {

                        txtkgia_bsung.Value = "0";
                        cuoc_dvu.Value = "0";
                    }
                }
                catch (Exception ex)
                {
                    // Any other failure also zeroes both charges so no stale amount stays on the
                    // form.
                    txtkgia_bsung.Value = "0";
                    cuoc_dvu.Value = 0;

                }

            }
        }
        /// <summary>
        /// Leaving kluong with a weight recalculates kluong_qd and the main charge; a weight of "0"
        /// zeroes all six amount fields.
        /// </summary>
        private void kluong_Leave(object sender, EventArgs e)
        {
            if (kluong.Value.ToString() != "0")
            {
                TINH_KLUONG_QD();
                cuoc_chinh1();
            }
            else
            {
                cuoc_chinh.Value = 0;
                cuoc_dvu.Value = 0;
                ppnl.Value = 0;
                tong_cuoc.Value = 0;
                vat.Value = 0;
                dthu.Value = 0;
            }
        }
        /// <summary>
        /// Enter on sokien recalculates kluong_qd before moving to cod.
        /// </summary>
        private void sokien_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_KLUONG_QD();

                cod.Focus();
            }
        }
        private void dvu_db_ValueChanged(object sender, EventArgs e)
        {

        }
        private void ddl_noiphat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                drhuyenxa.Focus();
            }
        }
        /// <summary>
        /// Enter on the district reprices when a weight is present, since the charge depends on the
        /// delivery area, then moves to drxa_calralix.
        /// </summary>
        private void drhuyenxa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (kluong.Value.ToString() != "0")
                {
                    TINH_KLUONG_QD();
                    cuoc_chinh1();
                }
                drxa_calralix.Focus();
            }
        }
        private void drhuyenxa_ValueChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Enter handlers from here move focus to the next field of the entry order, so the form
        /// can be filled without the mouse.
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ma_kh.Focus();
            }
        }
        private void dr_hang_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dvu.Focus();
            }
        }
        private void dr_dichvu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                gio_nhan.Focus();
            }
        }
        private void kluong_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                sokien.Focus();
            }
        }
        private void dvu_db_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtkgia.Focus();
            }
        }
        private void nd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cod.Focus();
            }
        }
        private void gio_nhan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                kluong.Focus();
            }
        }
        private void cuoc_khai_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                gio_nhan.Focus();
            }
        }
        /// <summary>
        /// Leaving the date reloads ma_dtac choices and the bill list, in that order.
        /// </summary>
        private void ngay_adung_Leave(object sender, EventArgs e)
        {
            get_dtac();
            Get_Data();
        }
        private void dr_phongban_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                kh_gui.Focus();
            }

        }
        private void dc_gui_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dthoai_gui.Focus();
            }
        }
        private void dthoai_gui_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dt_nhan.Focus();
            }
        }
        private void kh_gui_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dc_gui.Focus();
            }
        }
        private void kh_nhan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ddl_noiphat.Focus();
            }
        }
        private void dc_nhan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dr_hang.Focus();
            }
        }
        /// <summary>
        /// Enter on dt_nhan looks up receiver details through Get_thongtin_kh only when a number
        /// was typed.
        /// </summary>
        private void dt_nhan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (dt_nhan.Text != "")
                {
                    Get_thongtin_kh();
                }
                kh_nhan.Focus();
            }
        }
        private void nv_gn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dai.Focus();
            }
        }
        /// <summary>
        /// Enter on pthuc moves focus to the save button, so another Enter can save.
        /// </summary>
        private void pthuc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btn_luu.Focus();
            }
        }
        /// <summary>
        /// The KeyPress handlers set Handled for Enter (char 13) so the control does not process
        /// the key itself, then move focus the same way as the matching KeyDown handlers.
        /// </summary>
        private void dr_phongban_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                kh_gui.Focus();
            }
        }
        private void kh_gui_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                dc_gui.Focus();
            }
        }
        private void dc_gui_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                dthoai_gui.Focus();
            }
        }
        private void dthoai_gui_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                dt_nhan.Focus();
            }
        }
        private void ddl_noiphat_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                drhuyenxa.Focus();
            }
        }
    }
}
