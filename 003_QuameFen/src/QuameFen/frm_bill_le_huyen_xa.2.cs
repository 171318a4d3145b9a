/*
 * Records one retail shipment bill on a courier entry form. Enter-key handlers move the cursor
 * from field to field, and leaving or confirming the weight, dimension, district or service fields
 * recalculates the converted weight and the main, service and total charges. Service charges come
 * from a stored procedure through P_CUOC_DV, and Get_cuoc_dvu turns its error rows into zeroed
 * fields and a message. Saving checks the customer, weight and delivery partner, uploads the
 * parcel photo if one was chosen, writes the bill, reloads the list with Get_Data and clears the
 * form with P_MOI. Printing loads receipt data for the current soid, can add a Code 128 barcode
 * string, and picks a report file by the user's unit code ma_dvi, which also selects the
 * procedures and the validation used.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Security.Policy;
using System.Windows;
using System.Windows.Forms;
using Cthuvien;
using Express;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace QuameFen
{
    public partial class frm_bill_le_huyen_xa : Cthuvien.fnhap
    {
    #region xử lý bill
        /// <summary>
        /// Lưu thông tin
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_luu_Click(object sender, EventArgs e)
        {
            // Session object. Its unit code ma_dvi selects the weight check and the save procedure
            // below, and its credentials are sent with the photo upload.
            se.se_nsd b = new se.se_nsd();
            // A customer code is required. On failure, focus returns to so_hieu, where the
            // Enter-key chain starts (so_hieu then ma_kh).
            if (ma_kh.Text == "")
            {
                MessageBox.Show("loi:Nhập mã khách hàng:loi");
                so_hieu.Focus(); return;
            }
            // Weight is required only for bills marked completed, and only outside unit 130. An
            // empty value or the string "0" is rejected, so bills with any other status can be
            // saved without a weight.
            if (trang_thai.Text == "Hoàn thành")
                if (b.ma_dvi != "130")
                    if (kluong.Value.ToString() == "" || kluong.Value.ToString() == "0")
                    {
                        MessageBox.Show("loi:Nhập khối lượng:loi");
                        kluong.Focus(); return;
                    }

            // Delivery method "P" needs a partner in ma_dtac. The non-short-circuit & evaluates
            // both sides, so ma_dtac.Value is read even when the method is not "P".
            if (pthuc.SelectedValue.ToString() == "P" & ma_dtac.Value.ToString() == "")
            {
                MessageBox.Show("loi:Chọn giao nhận:loi");
                ma_dtac.Focus(); return;
            }
            # region . Gui BC

            // Takes a snapshot of the form's values for the save call. The charge fields are
            // parsed here, outside the try below, so its catch does not cover these conversions.
            string noiphat = ddl_noiphat.Value.ToString();
            string ma_dvi = b.ma_dvi;
            string kluong1 = kluong.Value.ToString();
            string dr_hang1 = dr_hang.SelectedValue.ToString();
            double cuoc_chinh1 = double.Parse(this.cuoc_chinh.Value.ToString());
            double vat1 = double.Parse((vat.Value.ToString()));
            double dthu1 = double.Parse(this.dthu.Value.ToString());
            double tong_cuoc1 = double.Parse(this.tong_cuoc.Value.ToString());
            double cuoc_dvu1 = double.Parse(this.cuoc_dvu.Value.ToString());
            double ppnl1 = double.Parse(this.ppnl.Value.ToString());
            // The parcel count falls back to 1 when the field is empty.
            int sokien1 = 0;
            if (sokien.Value.ToString() != "")
                { sokien1 = int.Parse(this.sokien.Value.ToString()); }
            else { sokien1 = 1; }
            string phongban1 = "";
            // Department, district and ward are each read in their own try, so a missing selection
            // leaves an empty string instead of stopping the save.
            try
            {
            phongban1 = dr_phongban.Value.ToString();
        }
            catch
                { }
            string huyen1 = "";
            try
                { huyen1 = this.drhuyenxa.Text.ToString(); }
            catch
                { }
            string xa1 = "";
            try
            {
                xa1 = this.drxa_calralix.Text.ToString();
            }
            catch
            { }
            // With the new-address option ticked, the district is sent empty while the ward is
            // still sent.
            if (chk_dchi_moi.Checked)
            {
                huyen1 = "";
            }
            string gio_nhan1 = gio_nhan.Text;
            try
                {
                
                    # region Anh bill

                // The photo name joins the session's dns and the bill number; for example, dns
                // "HN" and bill "123" give "HN-123.jpg". The name is passed to the save call even
                // when no file was chosen and nothing was uploaded.
                string anh = txtfileupload.Text;
                string tenanh = b.dns + "-" + so_hieu.Text + ".jpg";
                // Only a chosen file triggers the upload. The image shown in ptbimage is converted
                // to bytes with ImageConverter, and any upload failure is swallowed so the bill is
                // still saved.
                if (anh != "")
                    {
                        try
                        {
                            byte[] ImageBytes1 = null;
                            System.Drawing.ImageConverter converter1 = new System.Drawing.ImageConverter();
                            ImageBytes1 = (byte[])converter1.ConvertTo(ptbimage.Image, Type.GetType("System.Byte[]"));
                            Express.tracking.tracking a = new Express.tracking.tracking();
                            string soid1 = soid.Text;
                            string ma = a.CAP_NHAT_ANH_HANG_NHAN(b.ma_dvi, b.nsd, b.pas, ImageBytes1, tenanh);
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    # endregion End

                // Status code sent with the bill: "3" for a held (Treo) bill, "0" for every other
                // status.
                string tt_thai_bill = "0";
                if ((trang_thai.Text == "Treo")) tt_thai_bill = "3";
                string dvu1 = dvu.Text;
                string id = "";

                try
                {
                    if (Cthuvien.lenh.FQL_KTRA("kieu_000") == "C")
                    {
                        id = "000";

                    }
                }
                catch
                { }
                // Unit 130 uses its own procedure, which takes one extra trailing argument: the
                // split flag from ultraCheckEditor1 (1 when ticked). Both calls pass the same
                // leading arguments in the same order, so a change to the list must be made in
                // both and must match the procedure parameters.
                if (b.ma_dvi == "130")
                {
                    int chk_split = 0;
                    if (ultraCheckEditor1.Checked == true)
                    { chk_split = 1; }
                    else
                    {
                        chk_split = 0;
                    }

                    // Weight, converted weight, COD and the declared values have both ',' and '.'
                    // removed before conversion; for example, "1,250" is sent as 1250.
                    Cthuvien.dbsql.P_GOIHAM(new object[] { "N", soid.Text, so_hieu.Text, dr_hang1, Cthuvien.chuyen.CNG_SO(ngay_adung.Text), ma_kh.Value, dc_gui.Text, kh_nhan.Text, dc_nhan.Text,
                                dt_nhan.Text, sokien1, Cthuvien.chuyen.OBJ_N(kluong.Value.ToString().Replace(",", "").Replace(".", "")), ddl_noiphat.Value, dvu1, huyen1, pthuc.SelectedValue.ToString(), ma_nt.Text,
                                dai.Value, rong.Value, cao.Value, Cthuvien.chuyen.OBJ_N(kluong_qd.Value.ToString().Replace(",", "").Replace(".", "")), nd.Text, phongban1, nv_gn.Text, Cthuvien.chuyen.OBJ_N(cod.Value.ToString().Replace(",", "").Replace(".", "")),
                                cuoc_chinh1, cuoc_dvu1, ppnl1, tong_cuoc1, vat1, dthu1, gio_nhan1, tt_thai_bill,ma_dtac.Value.ToString(), bill_dtac.Text, dthoai_gui.Text, kh_gui.Text, tenanh, txtkgia.Value.ToString().Replace(",", "").Replace(".", ""), xa1, txtkgia_bsung.Value.ToString().Replace(",", "").Replace(".", ""), chk_split}, "CPN_BP_KL_NH_MOI_130");
                }
                else
                    Cthuvien.dbsql.P_GOIHAM(new object[] { "N", soid.Text, so_hieu.Text, dr_hang1, Cthuvien.chuyen.CNG_SO(ngay_adung.Text), ma_kh.Value, dc_gui.Text, kh_nhan.Text, dc_nhan.Text,
                        dt_nhan.Text, sokien1, Cthuvien.chuyen.OBJ_N(kluong.Value.ToString().Replace(",", "").Replace(".", "")), ddl_noiphat.Value, dvu1, huyen1, pthuc.SelectedValue.ToString(), ma_nt.Text,
                dai.Value, rong.Value, cao.Value, Cthuvien.chuyen.OBJ_N(kluong_qd.Value.ToString().Replace(",", "").Replace(".", "")), nd.Text, phongban1, nv_gn.Text, Cthuvien.chuyen.OBJ_N(cod.Value.ToString().Replace(",", "").Replace(".", "")),
                cuoc_chinh1, cuoc_dvu1, ppnl1, tong_cuoc1, vat1, dthu1, gio_nhan1, tt_thai_bill,ma_dtac.Value.ToString(), bill_dtac.Text, dthoai_gui.Text, kh_gui.Text, tenanh, txtkgia.Value.ToString().Replace(",", "").Replace(".", ""), xa1, txtkgia_bsung.Value.ToString().Replace(",", "").Replace(".", "")}, "CPN_BP_KL_NH_MOI");
                // The list is reloaded and the form reset only after a successful save. An
                // exception shows its message and returns, keeping the entered data on screen for
                // correction.
                MessageBox.Show("Lưu số liệu thành công!");
                Get_Data();
                #endregion . END
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            // thêm mới
            P_MOI();
            so_hieu.Focus();
        }

        /// <summary>
        /// Clears the form for a new bill and puts the cursor on the bill number.
        /// </summary>
        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
            so_hieu.Focus();
        }

        #region barcode
        /// <summary>
        /// Builds text for a Code 128 set B barcode font. The checksum starts at 104 and adds each
        /// character's value times its 1-based position, where the value is c − 32, or c + 64 for
        /// characters below 32. The sum modulo 103 becomes a character by adding 32 below 95 and
        /// 100 from 95 up. Example "A1": 104 + 33×1 + 17×2 = 171, 171 mod 103 = 68, 68 + 32 = 100
        /// ('d'), so the result is char 204 + "A1" + "d" + char 206.
        /// </summary>
        public string GetCode128B(string inputData)
        {
            string finalData = "";
            int checksum = 104; int weight = 1;
            for (int i = 0; i < inputData.Length; i++)
            {
                if (inputData[i] >= 32) { checksum += (inputData[i] - 32) * (i + 1); }
                else { checksum += (inputData[i] + 64) * (i + 1); }
            }

            checksum %= 103;

            if (checksum < 95) checksum += 32; else checksum += 100;
            finalData = Convert.ToChar(204).ToString() + inputData.ToString() + Convert.ToChar(checksum).ToString() + Convert.ToChar(206).ToString();
            return finalData;
        }

        #endregion

        /// <summary>
        /// Builds the receipt for the bill in soid and either shows it (b_kieu "xem") or creates
        /// the report form without showing it. A soid of "0" means no bill is selected, so only a
        /// message appears.
        /// </summary>
        private void bill_a5(string b_kieu)
        {
            DataSet kq = new DataSet();
            DataTable dt_tso = new DataTable();
            DataTable dt_nd = new DataTable();
            DataTable dt_bill = new DataTable();
            DataSet b_dt = new DataSet();

            if (soid.Text == "0")
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            else
            {
            # region . Gui BC
                se.se_nsd nsd = se.Fse_KTRA();
                string soid1 = soid.Text;
                object[] p1 = { soid1 };
                // Picks the receipt-data procedure by unit: unit 300 and the 991/994/995 group
                // have their own procedures, and every other unit uses CPN_PHIEU_THU. Only the
                // first returned row is read.
                string proc = "CPN_PHIEU_THU";
                if (nsd.ma_dvi == "300") proc = "CPN_PHIEU_THU_300";
                if (nsd.ma_dvi == "991" || nsd.ma_dvi == "994" || nsd.ma_dvi == "995")
                {
                proc = "CPN_PHIEU_THU_990";
            }
                dt_tso = Cthuvien.dbsql.Fdt_LKE(p1, proc);
                string barcode_code = "";
                string ma_barcode = dt_tso.Rows[0]["so_hieu"].ToString();
                // Units 430, 431 and 130 get the bill number as Code 128 text in the barcode
                // column. Units 682 and 850 get tien_chu replaced by what Fs_SO_CHU returns for it
                // in VND.
                if (nsd.ma_dvi == "430" || nsd.ma_dvi == "431" || nsd.ma_dvi == "130")
                {
                    barcode_code = GetCode128B(ma_barcode);
                    dt_tso.Rows[0]["barcode"] = barcode_code;
                }
                if (nsd.ma_dvi == "682" || nsd.ma_dvi == "850")
                {
                    dt_tso.Rows[0]["tien_chu"] = Cthuvien.chuyen.Fs_SO_CHU("VND", dt_tso.Rows[0]["tien_chu"].ToString(), "đồng");
                }
                // The table is named TSO before a copy of it is added to the report DataSet.
                dt_tso.TableName = "TSO";
                b_dt.Tables.Add(dt_tso.Copy());

                string barc = "ABC123456";
                barc = Cthuvien.chuyen.EncodeToCode128(barc, 'C');
                string ten_rpt = "phieu_thu";
                // The report name configured for PHIEU_THU replaces the default "phieu_thu". If
                // the lookup fails or returns no row, the default stays.
                try
                {
                    DataTable dt = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                    ten_rpt = dt.Rows[0]["ten_bc"].ToString();
                }
                catch
                { }
                // Unit-specific layouts override the configured name: units 250–255, 300 and
                // 991/994/995 always, and units 700/701 only when viewing.
                if (nsd.ma_dvi == "250" || nsd.ma_dvi == "251" || nsd.ma_dvi == "252" || nsd.ma_dvi == "253" || nsd.ma_dvi == "254" || nsd.ma_dvi == "255")
                {
                    ten_rpt = "phieu_thu_250_1";
            }
                if (nsd.ma_dvi == "300")
                {
                    ten_rpt = "phieu_thu_300_2";
            }
                if (b_kieu == "xem" && (nsd.ma_dvi == "700" || nsd.ma_dvi == "701"))
                {
                    ten_rpt = "phieu_thu_700_xem";
                }
                if (nsd.ma_dvi == "991" || nsd.ma_dvi == "994" || nsd.ma_dvi == "995")
                {
                    ten_rpt = "phieu_thu_991_1";
            }
                // Viewing opens the report window. Any other b_kieu creates the report form with
                // "1" as its third argument and does not show it here.
                if (b_kieu == "xem")
                {
                    BC_KT v_bc = new BC_KT(b_dt, ten_rpt + ".rpt", "");
                    v_bc.Show();
                    # endregion . END
                }
                else
                {
                    BC_KT v_bc = new BC_KT(b_dt, ten_rpt + ".rpt", "1");
                }
            }

        }

        private void xem_a5_Click(object sender, EventArgs e)
        {
            bill_a5("xem");
        }

        /// <summary>
        /// Print path: an empty b_kieu skips the preview window.
        /// </summary>
        private void btn_in_a5_Click(object sender, EventArgs e)
        {
            bill_a5("");
        }

        private void btn_huy_Click(object sender, EventArgs e)
        {
            // Deletion needs a Yes in the confirmation. On success the list is reloaded and the
            // form cleared; on error the message is shown and the form is kept.
            if (MessageBox.Show("Lưu ý: Bạn có chắc chắn hủy bill không", "Xóa bill", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    object[] p = { soid.Text };
                    Cthuvien.dbsql.P_GOIHAM(p, "CPN_BILL_XOA");
                    MessageBox.Show("Xóa bưu phẩm thành công");
                    Get_Data();
                    P_MOI();
                }
                catch (Exception ex)
                { MessageBox.Show(ex.Message); }
            }
            else
            {

            }
        }

        private void ma_kh_ValueChanged(object sender, EventArgs e)
        {
        #region . Make_name && get deparment
            try
            {
                string madtac = "";
                // Choosing a customer loads its departments and its address. An empty value does
                // nothing, and any error is swallowed so editing can continue.
                if (ma_kh.Value.ToString() != "")
                {
                    madtac = ma_kh.Value.ToString();
                    Get_Phongban(madtac);

                    get_dchi_kh();
                }
            }
            catch
            { }
     # endregion . END
        }
        # region Tinh tien

        /// <summary>
        /// Each dimension field recalculates the converted weight on Enter before moving on, in the
        /// order dai, rong, cao, kluong_qd.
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
                // The main charge is recomputed only when the weight is not "0".
                if (kluong.Value.ToString() != "0")
                {
                    cuoc_chinh1();
                }
                nd.Focus();
            }
        }

        /// <summary>
        /// Fills the sender name and address from the cached customer table se.b_dt_ma_kh, matched
        /// by code. The phone is filled only when it is empty or "0", so a typed number is kept. An
        /// unknown code (index −1) changes nothing.
        /// </summary>
        private void ma_kh_lhe() {
            int ind_kh = Cthuvien.bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma_kh.Value);
            if (ind_kh > -1)
            {
                kh_gui.Text = se.b_dt_ma_kh.Rows[ind_kh]["ten_tat"].ToString();
                dc_gui.Text = se.b_dt_ma_kh.Rows[ind_kh]["dchi"].ToString();
                if (dthoai_gui.Text == "" || dthoai_gui.Text == "0")
                {
                    dthoai_gui.Text = se.b_dt_ma_kh.Rows[ind_kh]["so_dt"].ToString();
                }
                dr_phongban.Focus();
            }
        }

        // xu ly khi ma kh change
        private void ma_kh_Leave(object sender, EventArgs e)
        {
            
            // Takes the code from the selected dropdown row. With no row selected, the exception
            // is ignored and the typed text stays.
            try { ma_kh.Value = this.ma_kh.SelectedRow.Cells["ma"].Text; }
            catch { }
            if (ma_kh.Text != "") { ma_kh_lhe(); }
 
        }

        private void ma_kh_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 reuses an open BP_MA_CN_KH window or creates one. Only the creation depends on
            // the if, so the owner is set and the window is shown and activated in both cases.
            if (e.KeyCode == Keys.F1)
            {
                BP_MA_CN_KH v_ma_kh = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                if (v_ma_kh == null) v_ma_kh = new BP_MA_CN_KH(); v_ma_kh.Owner = this; v_ma_kh.Show(); v_ma_kh.Activate();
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
        # endregion . END
        # region Change dv tinh lai cuoc
        /// <summary>
        /// Changing the goods type reprices the main charge unless the weight is "0".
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
    # endregion . END
        /// <summary>
        /// Looks up extra-service charges with CPN_GTRI_CUOC_DV_1 and returns an empty table when
        /// b_dv is blank. On a database error it returns a one-row table whose only column, loi,
        /// holds the message; Get_cuoc_dvu checks this before summing the cuoc column.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui,int b_ngay_ht)
        {
            object[] p = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
            DataTable kq = new DataTable();
            se.se_nsd b_nsd = se.Fse_KTRA();

            try
            {
                if (b_dv.Trim() != "")
                {
                    object[] p1 = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui, b_ngay_ht }; //them ngay ht vào 5/3/2021

                    try
                    {
                        kq = Cthuvien.dbsql.Fdt_LKE(p, "CPN_GTRI_CUOC_DV_1");
                    }
                    catch (Exception exx)
                    {
                        kq.Columns.Add("loi"); kq.Rows.Add(); kq.Rows[0][0] = exx.Message;

                    }
                }
            }
            catch (Exception ex)
            { kq.Columns.Add("loi"); kq.Rows.Add(); kq.Rows[0][0] = ex.Message; }
            return kq;
        }
    # region . tinh cuoc
        /// <summary>
        /// Leaving the service dropdown prices the service code currently shown in dvu.
        /// </summary>
        private void dr_dichvu_Leave(object sender, EventArgs e)
        {
            string madvu = dvu.Text;
            Get_cuoc_dvu(madvu);
        }

        /// <summary>
        /// Prices the extra service only when the weight is not "0". A service code that is empty
        /// or "0" leaves the table empty, which zeroes cuoc_dvu and txtkgia_bsung. A loi value also
        /// zeroes them, shows the message and moves focus to dai. Otherwise cuoc_dvu gets the sum
        /// of the cuoc column and the total is recomputed.
        /// </summary>
        protected void Get_cuoc_dvu(string b_madvu)
        {
            if (kluong.Value.ToString() != "0")
            {
                {
                    try
                    {
                        DataTable dt = new DataTable();
                        if (b_madvu != "" && b_madvu != "0")
                        {
                            // The main charge and declared value are sent as text with commas
                            // removed; the declared value falls back to "0" if it cannot be read.
                            string cuoc_chinh2 = this.cuoc_chinh.Text.Trim().Replace(",", "");
                            string txkgia = "0";
                            try { txkgia = txtkgia.Value.ToString().Replace(",", ""); } catch { }
                            string noi_gui = ddl_noiphat.Value.ToString();
                            string mak = ma_kh.Value.ToString();
                            double kluong_qd1 = chuyen.OBJ_N(kluong_qd.Value);
                            // The foreign flag is 1 for USD or for an international (QT) shipment.
                            int nt = 0; if (ma_nt.Text == "USD") nt = 1;
                            if (tn_qt.Text == "QT") { nt = 1; }
                            int tinh_huyen = 0;
                            try
                            {
                                if (ultraCheckEditor1.Checked == true)
                                { tinh_huyen = 1; }
                                else
                                {
                                    tinh_huyen = 0;
                                }


                            }
                            catch { }
                            string mad_tac = "";
                            try
                            {
                                mad_tac = ma_dtac.Value.ToString();
                            }
                            catch
                            { }
                            mad_tac = "";
                            se.se_nsd b_nd = new se.se_nsd();
                            // The sender region comes from the session's kvuc and fills the
                            // b_noi_gui slot, after the destination.
                            string q_tinh = b_nd.kvuc;
                            int ngay_ht = chuyen.CNG_SO(ngay_adung.Text);
                            string hang = dr_hang.SelectedValue.ToString();
                            try
                            {
                                dt = P_CUOC_DV(2, ma_kh.Value.ToString(), mad_tac, b_madvu, kluong.Value.ToString(), noi_gui, tinh_huyen, nt, txkgia, cuoc_chinh2, q_tinh, ngay_ht);
                            }
                            catch (Exception ex)
                            { MessageBox.Show(ex.Message); }
                        }
                        if (dt.Rows.Count > 0)
                        {
                            string loi = "";
                            // A result without a loi column counts as success, because the failed
                            // read leaves loi empty.
                            try
                            {
                                loi = dt.Rows[0]["loi"].ToString();
                            }
                            catch
                            { }
                            if (loi == "")
                            {
                                // Service KG also copies the charge into txtkgia_bsung, which the
                                // save sends as the supplementary declared value.
                                if (b_madvu == "KG")
                                {
                                    txtkgia_bsung.Value = Cthuvien.bang.Fn_TIM_TONG(dt, "cuoc");
                                }
                                cuoc_dvu.Value = Cthuvien.bang.Fn_TIM_TONG(dt, "cuoc");
                                tong_cuoc1();
                            }
                            else
                            {
                                txtkgia_bsung.Value = "0";
                                cuoc_dvu.Value = "0";
                                MessageBox.Show(loi);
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
                        // Any other failure zeroes both fields without a message.
                        txtkgia_bsung.Value = "0";
                        cuoc_dvu.Value =0;
                    }

                }
            }
        }
        # endregion xy

        private void kluong_Leave(object sender, EventArgs e)
        {
            // A non-zero weight recomputes the converted weight and then the main charge. A weight
            // of "0" clears all six charge fields so no old totals remain.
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
        # region Enter key
        /// <summary>
        /// Changing the parcel count recalculates the converted weight before moving to COD.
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

        private void drhuyenxa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Confirming the district reprices the bill when a weight is set, then moves to
                // the ward.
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
        /// Start of the Enter-key chain: bill number, then customer code.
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
        # endregion
        /// <summary>
        /// Leaving the date reloads partners (get_dtac) and the bill list (Get_Data).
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

        private void dt_nhan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // A receiver phone triggers Get_thongtin_kh before focus moves to the receiver
                // name.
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
        /// The delivery-method field ends the Enter chain on the save button.
        /// </summary>
        private void pthuc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btn_luu.Focus();
            }
        }

        /// <summary>
        /// Enter is also handled at KeyPress and marked Handled, so the control does not process
        /// the carriage return itself. Each of these KeyPress handlers moves to the same field as
        /// the matching KeyDown handler.
        /// </summary>
        private void dr_phongban_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                kh_gui.Focus();
            }
        }

        private void kh_gui_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                dc_gui.Focus();
            }
        }

        private void dc_gui_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                dthoai_gui.Focus();
            }
        }

        private void dthoai_gui_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                dt_nhan.Focus();
            }
        }

        private void ddl_noiphat_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                drhuyenxa.Focus();
            }
        }
    }
    # endregion
}
