/*
 * Handles the events of a shipment entry form. It validates and saves a bill through the
 * CPN_BP_KL_NH_MOI procedure, deletes one through CPN_BILL_XOA, loads receipt data into a DataSet
 * for BC_KT to show, and recomputes service charges through P_CUOC_DV. Many field handlers only
 * move focus on Enter, chaining so_hieu, ma_kh, dr_phongban, kh_gui, dc_gui, dthoai_gui, dt_nhan,
 * kh_nhan, ddl_noiphat and onward. Several handlers recompute charges through TINH_KLUONG_QD or
 * cuoc_chinh1, so charges follow changes to weight, dimensions and service. Save, delete and new
 * end with P_MOI, and save and delete call Get_Data before it; session values such as ma_dvi and
 * the cached b_dt_ma_kh table come from Cthuvien.se.
 */
using Cthuvien;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using ns_bc;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Drawing;
using System.Net.Http;
using System.Windows.Forms;

namespace QuameFen
{
    public partial class frm_bill_le_hx : Cthuvien.fnhap
    {
        /// <summary>
        /// The checks run in a fixed order, and the first failure stops the save: ma_kh must be
        /// filled, a "Hoàn thành" bill needs a weight, and pthuc "P" needs nv_gn. After that the
        /// photo upload, the 41-value procedure call, the reload and the reset run in sequence.
        /// </summary>
        private void btn_luu_Click(object sender, EventArgs e)
        {
            // The ma_dvi, dns, nsd and pas values read later in this handler all come from this
            // instance.
            Cthuvien.se.se_nsd b_User = new Cthuvien.se.se_nsd();
            if (ma_kh.Text == "")
            {
                // Nothing else runs on this path, because the whole save sits in the else branch
                // below.
                MessageBox.Show("loi:Nhập mã khách hàng:loi"); so_hieu.Focus();
            }
            else
            {
                if (trang_thai.Text == "Hoàn thành")
                {
                    // The weight check applies only to completed bills, and users whose ma_dvi is
                    // "130" skip it. Because the value is compared as text, both an empty value
                    // and "0" are rejected.
                    if (b_User.ma_dvi != "130")
                    {
                        if (kluong.Value.ToString() == "" || kluong.Value.ToString() == "0")
                        {
                            MessageBox.Show("loi:Nhập khối lượng:loi");
                            kluong.Focus();
                            return;
                        }
                    }
                }

                // The single & still acts as a logical AND here, since both sides are plain
                // comparisons. With pthuc "P", a blank nv_gn shows the message and skips the save.
                if (pthuc.SelectedValue.ToString() == "P" & nv_gn.Text.Trim() == "")
                {
                    MessageBox.Show("loi:Chọn giao nhận:loi");
                    nv_gn.Focus();
                }

                else
                {
                    string d_ddl_noipha = ddl_noiphat.Value.ToString();
                    string d_ma_dvi = b_User.ma_dvi;
                    string d_klg = kluong.Value.ToString();
                    string d_Dvu = dr_hang.SelectedValue.ToString();
                    // These parsed charge values become parameters 25 to 30 of the procedure call,
                    // in the order cuoc, dvu, ppnl, tong, vat, thu.
                    double d_cuoc = double.Parse(cuoc_chinh.Value.ToString());
                    double d_vat = double.Parse(vat.Value.ToString());
                    double d_thu = double.Parse(dthu.Value.ToString());
                    double d_tong_cuoc = double.Parse(tong_cuoc.Value.ToString());
                    double d_cuoc_dvu_e = double.Parse(cuoc_dvu.Value.ToString());
                    double d_cuoc_ppnl = double.Parse(ppnl.Value.ToString());
                    // If sokien is blank, the bill is saved with 1 as the package count.
                    int d_sokien = 0;
                    if (sokien.Value.ToString() != "")
                    {
                        d_sokien = int.Parse(sokien.Value.ToString());
                    }
                    else
                    {
                        d_sokien = 1;
                    }

                    // Each optional field is read inside its own try. If a null Value makes
                    // ToString throw, the string stays empty and the save goes on.
                    string d_phongban = "";
                    try
                    {
                        d_phongban = dr_phongban.Value.ToString();
                    }
                    catch
                    {
                    }
                    string d_huyen = "";
                    try
                    {
                        d_huyen = drhuyenxa.Text.ToString();
                    }
                    catch
                    {
                    }
                    // d_tinh is taken from drxa_calralix and sent as parameter 39, while d_huyen
                    // goes as parameter 14.
                    string d_tinh = "";
                    try
                    {
                        d_tinh = drxa_calralix.Text.ToString();
                    }
                    catch
                    {
                    }

                    string d_gio_nhan = gio_nhan.Text;
                    try
                    {
                        // A non-empty txtfileupload only signals that a photo was chosen. The
                        // bytes uploaded come from the image in ptbimage, not from that path.
                        string d_pThuc_gui = txtfileupload.Text;
                        // The photo name joins dns, a dash, so_hieu and ".jpg", so dns "x" with
                        // so_hieu "123" gives "x-123.jpg". It is sent as parameter 37 even when no
                        // upload happens.
                        string d_3dialog_3 = b_User.dns + "-" + so_hieu.Text + ".jpg";
                        if (d_pThuc_gui != "")
                        {
                            try
                            {
                                byte[] d_ImgBytes = null;
                                System.Drawing.ImageConverter d_converter = new System.Drawing.ImageConverter();
                                // ImageConverter turns the picture box image into a byte array for
                                // the web service call.
                                d_ImgBytes = (byte[])d_converter.ConvertTo(ptbimage.Image, Type.GetType("System.Byte[]"));

                                Express.tracking.tracking d_3css3 = new Express.tracking.tracking();
                                string kt = soid.Text;
                                // The call passes the user's ma_dvi, nsd and pas with the bytes
                                // and the file name. Any exception from the upload is swallowed,
                                // so a failed upload never blocks saving the bill.
                                var d_css = d_3css3.CAP_NHAT_ANH_HANG_NHAN(b_User.ma_dvi, b_User.nsd, b_User.pas, d_ImgBytes, d_3dialog_3);
                            }
                            catch (Exception)
                            {
                            }
                        }
                        // b_tt is "0" by default and "3" only when trang_thai reads "Treo". It
                        // travels as parameter 32.
                        string b_tt = "0";
                        if (trang_thai.Text == "Treo")
                        {
                            b_tt = "3";
                        }
                        string d_ddl_noip = dvu.Text;
                        string d_lydoho = "";
                        try
                        {
                            if (Cthuvien.lenh.FQL_KTRA("kieu_000") == "C")
                            {
                                d_lydoho = "000";
                            }
                        }
                        catch
                        {
                        }

                        // The array is passed by position, so every value must keep its index. For
                        // kluong, kluong_qd and cod, commas and dots are stripped before OBJ_N, so
                        // "1,500" becomes "1500". txtkgia and txtkgia_bsung are stripped the same
                        // way but passed on as strings.
                        object[] p_1 =
                        {

                            "N",    //0
                            soid.Text,  //1
                            so_hieu.Text,   //2
                            d_Dvu,  //3
                            chuyen. CNG_SO(ngay_adung.Text),    //4
                            ma_kh.Value,    //5
                            dc_gui.Text,    //6
                            kh_nhan.Text,   //7
                            dc_nhan.Text,   //8
                            dt_nhan.Text,   //9
                            d_sokien,   //10
                            chuyen. OBJ_N(kluong.Value.ToString().Replace(",","").Replace(".","")) , //11
                          ddl_noiphat.Value, //12
                            d_ddl_noip, //13
                            d_huyen, //14
                            pthuc.SelectedValue.ToString(), //15
                            ma_nt.Text, //16
                            dai.Value,  //17
                            rong.Value, //18
                            cao.Value, //19
                            chuyen. OBJ_N(kluong_qd.Value.ToString().Replace(",","").Replace(".","")) , //20
                            nd.Text,    //21
                            d_phongban, //22
                            nv_gn.Text, //23
                            chuyen. OBJ_N(cod.Value.ToString().Replace(",","").Replace(".","")) , //24
                            d_cuoc, //25
                            d_cuoc_dvu_e,   //26
                            d_cuoc_ppnl,    //27
                            d_tong_cuoc,    //28
                            d_vat,   //29
                            d_thu,   //30
                            d_gio_nhan, //31
                            b_tt,    //32
                            ma_dtac.Value.ToString(),   //33
                            bill_dtac.Text, //34
                            dthoai_gui.Text,    //35
                            kh_gui.Text,    //36
                            d_3dialog_3,    //37
                            txtkgia.Value.ToString().Replace(",","").Replace(".",""), //38
                            d_tinh,    //39
                            txtkgia_bsung.Value.ToString().Replace(",","").Replace(".","") //40
                        };

                        // If the procedure throws, the catch below shows the message and returns
                        // before P_MOI. This keeps the entered data on screen so it can be
                        // corrected.
                        Cthuvien.dbsql.P_GOIHAM(p_1, "CPN_BP_KL_NH_MOI");
                        MessageBox.Show("Lưu số liệu thành công!");
                        Get_Data();

                    }
                    catch (Exception e2)
                    {
                        MessageBox.Show(e2.Message);
                        return;
                    }

                    // This point is reached only after a successful save, and the form is then
                    // cleared for the next bill.
                    P_MOI();
                    so_hieu.Focus();

                }
            }

        }

        /// <summary>
        /// Uses the same P_MOI reset as save and delete, then puts the cursor back on so_hieu.
        /// </summary>
        private void btn_moi_Click(object sender, EventArgs e)
        {

            P_MOI();
            so_hieu.Focus();
        }
 
        /// <summary>
        /// Loads receipt rows for soid into a DataSet table named TSO and picks a report name. It
        /// then builds BC_KT with that name plus ".rpt". With b_kieu "xem" the viewer is shown; any
        /// other value builds BC_KT with a third argument of "1" and does not call Show.
        /// </summary>
        private void bill_a5(string b_kieu)
        {
            //xem bill a5

            DataSet d_dtset = new DataSet();
            DataTable b_dt = new DataTable(), b_dt2 = new DataTable(), d_fdt = new DataTable();
            DataSet d_ds_imgae = new DataSet();
            // A soid of "0" means no shipment is loaded, so no query is made.
            if (soid.Text == "0")
            {
                MessageBox.Show("Chưa chọn bưu phẩm!"); return;
            }

            Cthuvien.se.se_nsd b_user = Cthuvien.se.Fse_KTRA();
            var d_so_id = soid.Text;
            var p_11 = new object[] { d_so_id };
            string d_bchu = "CPN_PHIEU_THU";
            // Users whose ma_dvi is "300" read from CPN_PHIEU_THU_300 instead of CPN_PHIEU_THU.
            if (b_user.ma_dvi == "300" ) d_bchu = "CPN_PHIEU_THU_300";
            b_dt = Cthuvien.dbsql.Fdt_LKE(p_11, d_bchu);
            // For ma_dvi "682" or "850", tien_chu is rewritten by Fs_SO_CHU with "VND" and "đồng".
            // This line reads Rows[0], so an empty result throws here, outside any try.
            if (b_user.ma_dvi == "682" || b_user.ma_dvi == "850")
            {
                b_dt.Rows[0]["tien_chu"] = Cthuvien.chuyen.Fs_SO_CHU("VND", b_dt.Rows[0]["tien_chu"].ToString(), "đồng");
            }
            // The name TSO is set before Copy, and the copy keeps it, so the DataSet table is
            // named TSO.
            b_dt.TableName = "TSO";
            d_dtset.Tables.Add(b_dt.Copy());

            string d_mavach = "ABC123456";
            d_mavach = chuyen.EncodeToCode128(d_mavach, 'C');
            string d_off = "phieu_thu";

            // The default name phieu_thu is replaced by ten_bc from PBP_KIEU_BC for "PHIEU_THU".
            // If that query fails or returns no rows, the exception is ignored and the default
            // stays.
            try
            {
                DataTable d_3leothethao = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");

                d_off = d_3leothethao.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            // The unit checks below override the name in order, so a later match wins: ma_dvi 250
            // to 255 get phieu_thu_250_1, 300 gets phieu_thu_300_2, and a preview for 700 or 701
            // gets phieu_thu_700_xem.
            if (b_user.ma_dvi == "250" || b_user.ma_dvi == "251" || b_user.ma_dvi == "252" || b_user.ma_dvi == "253" || b_user.ma_dvi == "254" || b_user.ma_dvi == "255")
            {
                d_off = "phieu_thu_250_1";
            }
            if (b_user.ma_dvi == "300" )
            {
                d_off = "phieu_thu_300_2";
            }

            if (b_kieu == "xem" & ( b_user.ma_dvi == "701" || b_user.ma_dvi == "700"))
            {
                d_off = "phieu_thu_700_xem";
            }

            if (b_kieu == "xem")
            {
                // Every name chosen above has no extension, because ".rpt" is added here.
                BC_KT d_btn2 = new BC_KT(d_dtset, d_off + ".rpt", "");
                d_btn2.Show();
            }
            else
            {
                BC_KT b_v = new BC_KT(d_dtset, d_off + ".rpt", "1");
            }

        }


        private void xem_a5_Click(object sender, EventArgs e)
        {
            // Passes "xem", which takes the branch of bill_a5 that shows the viewer.
            bill_a5("xem");
        }

        private void btn_in_a5_Click(object sender, EventArgs e)
        {
            // Passes an empty string, which takes the branch that builds BC_KT with "1" and does
            // not show it.
            bill_a5("");
        }

        private void btn_huy_Click(object sender, EventArgs e)
        {
            // Nothing is deleted unless the user answers Yes.
            DialogResult result = MessageBox.Show("Lưu ý: Bạn có chắc chắn hủy bill không", "Xóa bill", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                try
                {
                    String[] my_String = { soid.Text };
                    // CPN_BILL_XOA receives soid as its only value. If it throws, the catch shows
                    // the message and neither Get_Data nor P_MOI runs.
                    Cthuvien.dbsql.P_GOIHAM(my_String, "CPN_BILL_XOA");
                    MessageBox.Show("Xóa bưu phẩm thành công");
                    Get_Data();
                    P_MOI();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

        }

        private void ma_kh_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                string b_s;
                b_s = "";
                // Each change to a non-empty ma_kh reloads departments through Get_Phongban and
                // then the address through get_dchi_kh. Exceptions from either call are ignored.
                if (ma_kh.Value.ToString() != "")
                {
                    b_s = ma_kh.Value.ToString();
                    Get_Phongban(b_s);
                    get_dchi_kh();
                }
            }
            catch 
            {
            }


        }

        /// <summary>
        /// Pressing Enter in any dimension field recomputes through TINH_KLUONG_QD, then moves
        /// focus from dai to rong, cao and kluong_qd.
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
                // The main charge is recomputed only when kluong is not "0". Focus moves to nd
                // either way.
                if(kluong.Value.ToString() != "0") cuoc_chinh1();
                nd.Focus();
            }
        }

        private void ma_kh_lhe()
        {
            // Fi_TIM_ROW looks for ma_kh in the ma column of the cached b_dt_ma_kh table. When it
            // returns -1, the sender fields stay as they are.
            int b_r = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", ma_kh.Value);
            if (b_r > -1)
            {
                kh_gui.Text = Cthuvien.se.b_dt_ma_kh.Rows[b_r]["ten_tat"].ToString();
                dc_gui.Text = Cthuvien.se.b_dt_ma_kh.Rows[b_r]["dchi"].ToString();
                // kh_gui and dc_gui are always overwritten, but the phone is filled only when it
                // is empty or "0". A number the user already typed is kept.
                if (dthoai_gui.Text == "" || dthoai_gui.Text == "0")
                {
                    dthoai_gui.Text = Cthuvien.se.b_dt_ma_kh.Rows[b_r]["so_dt"].ToString();
                }
                dr_phongban.Focus();
            }
        }

        private void ma_kh_Leave(object sender, EventArgs e)
        {
            try
            {
                // Takes the ma cell of the dropdown's selected row. If no row is selected the
                // exception is ignored and the typed value stays.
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
            if (e.KeyCode == Keys.F1)
            {
                // F1 reuses the BP_MA_CN_KH form that Ff_MO finds, or creates a new one. This form
                // becomes its Owner.
                BP_MA_CN_KH b_BP_KH_2 = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                if (b_BP_KH_2 == null) b_BP_KH_2 = new BP_MA_CN_KH();
                b_BP_KH_2.Owner = this;
                b_BP_KH_2.Show();
                b_BP_KH_2.Activate();

            }
            // Enter fills the sender fields when ma_kh has text, and moves to dr_phongban either
            // way.
            if (e.KeyCode == Keys.Return)
            {
                if (ma_kh.Text != "")
                {
                    ma_kh_lhe();
                }
                dr_phongban.Focus();
            }

        }
        private void dr_hang_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing dr_hang recomputes the main charge unless the weight is "0".
            if (kluong.Value.ToString() != "0") cuoc_chinh1();
        }


        private void dr_dichvu_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This check looks at dr_dichvu's own value, not the weight.
            if (dr_dichvu.Value.ToString() != "0") cuoc_chinh1();
        }
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, string b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
             
            // Sends a fixed 2 followed by b_ma_kh through b_noi_gui to CPN_GTRI_CUOC_DV_TEN_HUYEN.
            // A blank b_dv skips the query and returns an empty table.
            var button1 = new object[] { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
            DataTable dt = new DataTable();
            Cthuvien.se.se_nsd b_User = Cthuvien.se.Fse_KTRA();
            try
            {
                if (b_dv.Trim() != "")
                {
                    var p_1 = new object[] { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui, b_ngay_ht };
                    try
                    {
                        dt = Cthuvien.dbsql.Fdt_LKE(button1, "CPN_GTRI_CUOC_DV_TEN_HUYEN");
                    }
                    catch (Exception ex)
                    {
                        // Errors come back as a one-row table with a loi column holding the
                        // message. Callers such as Get_cuoc_dvu read that column instead of
                        // catching the exception.
                        dt.Columns.Add("loi");
                        dt.Rows.Add();
                        dt.Rows[0][0] = ex.Message;
                        return dt;
                    }
             
                }
             
             
            }
            catch (Exception ex)
            {
                dt.Columns.Add("loi");
                dt.Rows.Add();
                dt.Rows[0][0] = ex.Message;
                return dt;
            }
            return dt;
        }

        private void dr_dichvu_Leave(object sender, EventArgs e)
        {
            string d_dvu;
            d_dvu = dvu.Text;
            Get_cuoc_dvu(d_dvu);
        }
        /// <summary>
        /// Does nothing while kluong is "0". Otherwise, for a service code other than "" or "0", it
        /// gathers the form values, asks P_CUOC_DV for the charge and puts the result into
        /// cuoc_dvu, then calls tong_cuoc1 to update the total. Any error or empty result resets
        /// the charge fields to 0.
        /// </summary>
        protected void Get_cuoc_dvu(string b_madvu)
        {
            if(kluong.Value.ToString() != "0")
            {
                try
                {
                    DataTable dt = new DataTable();
                    if (b_madvu != "" && b_madvu!= "0")
                    {
                        // Commas are removed, so "12,000" is sent as "12000".
                        string d_cuocc = cuoc_chinh.Text.Trim().Replace(",", "");
                        string d_kgia = "0";
                        try
                        {
                            d_kgia = txtkgia.Value.ToString().Replace(",", "");
                        }
                        catch
                        {

                        }
                        string d_ddl_noip = ddl_noiphat.Value.ToString();
                        string d_ma_kh = ma_kh.Value.ToString();
                        double d_klqd = chuyen.OBJ_N(kluong_qd.Value);
                        int d_qte;
                        // d_qte is 1 when ma_nt is "USD" or tn_qt reads "QT", and 0 otherwise.
                        if (ma_nt.Text == "USD") d_qte = 1; else d_qte = 0;

                        if (tn_qt.Text == "QT") d_qte = 1;

                        string d_huyen = "";
                        try
                        {
                            d_huyen = drhuyenxa.Text.ToString();
                        }
                        catch
                        {
                            MessageBox.Show("Lỗi: huyện không hợp lệ");
                            return;
                        }

                        string d_ma_dtac = "";

                        try
                        {
                            d_ma_dtac = ma_dtac.Value.ToString();

                        }
                        catch
                        {
                        }
                        d_ma_dtac = "";
                        Cthuvien.se.se_nsd b_user = new Cthuvien.se.se_nsd();
                        // The user's kvuc is passed as b_noi_gui.
                        string b_kvuc = b_user.kvuc;
                        int d_ngay_ht = chuyen.CNG_SO(ngay_adung.Text);
                        string b_hang = dr_hang.SelectedValue.ToString();
                        try
                        {
                            dt = P_CUOC_DV(2, ma_kh.Value.ToString(), d_ma_dtac, b_madvu, kluong.Value.ToString(), d_ddl_noip, d_huyen, d_qte, d_kgia, d_cuocc, b_kvuc, d_ngay_ht);
                        }
                        catch (Exception w)
                        {
                            MessageBox.Show(w.Message);
                        }
                    }
                    // When the service code is blank or "0", dt stays empty and the else branch
                    // zeroes both charges.
                    if (dt.Rows.Count > 0)
                    {
                        string d_loi = "";
                        try
                        {
                            d_loi = dt.Rows[0]["loi"].ToString();
                        }
                        catch
                        {
                        }
                        if (d_loi == "")
                        {
                            // For code "KG", the same cuoc result from Fn_TIM_TONG is also written
                            // to txtkgia_bsung.
                            if (b_madvu == "KG")
                            {
                                txtkgia_bsung.Value = Cthuvien.bang.Fn_TIM_TONG(dt, "cuoc");
                            }
                            cuoc_dvu.Value = Cthuvien.bang.Fn_TIM_TONG(dt, "cuoc");
                            tong_cuoc1();
                        }
                        else
                        {
                            // A loi message clears both charges, shows the message and sends focus
                            // to dai.
                            txtkgia_bsung.Value = "0";
                            cuoc_dvu.Value = "0";
                            MessageBox.Show(d_loi);
                            dai.Focus();
                        }
                    }
                    else
                    {
                        txtkgia_bsung.Value = "0";
                        cuoc_dvu.Value = "0";
                    }
                }
                catch (Exception)
                {
                    txtkgia_bsung.Value = "0";
                    cuoc_dvu.Value = 0;
                }
            }
      
        }

        private void kluong_Leave(object sender, EventArgs e)
        {
            // A non-zero weight recomputes the converted weight first and then the main charge. A
            // weight of "0" zeroes all six charge fields so no old charge stays on the bill.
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

        private void sokien_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Pressing Enter in sokien recomputes through TINH_KLUONG_QD before moving to cod.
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
                // Pressing Enter here recomputes charges only when the weight is not "0", then
                // moves on to drxa_calralix.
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

        private void ngay_adung_Leave(object sender, EventArgs e)
        {
            // Leaving the date field runs get_dtac and then Get_Data.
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
                // When dt_nhan has text, Get_thongtin_kh runs before focus moves to kh_nhan.
                if (dt_nhan.Text != "")
                {
                    Get_thongtin_kh();
                }
                kh_nhan.Focus();
            }
        }

        private void nv_gn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)  dai.Focus();
        }

        private void pthuc_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in pthuc moves focus to the save button instead of saving directly.
            if (e.KeyCode == Keys.Return) btn_luu.Focus();
        }

        /// <summary>
        /// Enter is handled in both KeyDown and KeyPress. Setting Handled stops the '\r' character
        /// from reaching the control's own handling.
        /// </summary>
        private void dr_phongban_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                kh_gui.Focus();
            }
        }

        private void kh_gui_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                dc_gui.Focus();
            }
        }

        private void dc_gui_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                dthoai_gui.Focus();
            }
        }

        private void dthoai_gui_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                dt_nhan.Focus();
            }
        }

        private void ddl_noiphat_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                drhuyenxa.Focus();
            }
        }

        /// <summary>
        /// This KeyPress handler sends focus to dc_nhan, while drhuyenxa_KeyDown targets
        /// drxa_calralix.
        /// </summary>
        private void drhuyenxa_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                dc_nhan.Focus();

            }
        }

        private void kh_nhan_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                ddl_noiphat.Focus();
            }
        }

        private void dc_nhan_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                dr_hang.Focus();
            }
        }
        private void dt_nhan_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                kh_nhan.Focus();
            }
        }

        /// <summary>
        /// As with the other KeyPress handlers, the Enter character is consumed and focus moves on
        /// to ma_kh.
        /// </summary>
        private void so_hieu_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                ma_kh.Focus();
            }
        }
    }
}
