/*
 * Handles the bill-entry form: saving a bill, deleting it, previewing or printing its receipt,
 * recalculating the service charge, and moving focus between fields on Enter. Save and delete read
 * their values straight from the form's controls. soid holds the id of the current bill, and both
 * save and delete send it to a stored procedure through Cthuvien.dbsql. When either succeeds,
 * Get_Data runs first and then P_MOI, which resets the form for the next bill. Changes to weight,
 * dimensions, product type, service or district call TINH_KLUONG_QD and cuoc_chinh1. Get_cuoc_dvu
 * then fills cuoc_dvu and calls tong_cuoc1.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using DevComponents.DotNetBar;
using System.Drawing;
using System.Drawing.Printing;
using Newtonsoft.Json;
using System.Windows.Forms.VisualStyles;
namespace QuameFen
{
    public partial class frm_bill_le_hx : Cthuvien.fnhap
    {
        #region LO=lưu outbox
        #endregion
        #region save
        /// <summary>
        /// Checks the inputs in a fixed order and stops at the first check that fails. The customer
        /// code must not be empty. A "Hoàn thành" status needs a non-zero kluong, except for unit
        /// code 130. A pthuc of "P" needs nv_gn. After that it builds the positional parameter
        /// array and calls CPN_BP_KL_NH_MOI.
        /// </summary>
        private void btn_luu_Click(object sender, EventArgs e)
        {
            // k supplies ma_dvi for the weight check, and dns, nsd and pas for the image upload
            // below.
            Cthuvien.se.se_nsd k = new Cthuvien.se.se_nsd();
            // check null
            if (ma_kh.Text == "")
            {
                MessageBox.Show("loi:Nhập mã khách hàng:loi");
                so_hieu.Focus();
                return;
            }
            if (this.trang_thai.Text == "Hoàn thành")
            {

                // Unit code 130 may save a "Hoàn thành" bill with an empty or zero kluong.
                if (k.ma_dvi != "130")
                    if (this.kluong.Value.ToString() == "" || this.kluong.Value.ToString() == "0")
                    {
                        MessageBox.Show("loi:Nhập khối lượng:loi");
                        kluong.Focus();
                        return;
                    }
            }
            // The single & evaluates both sides every time, so nv_gn.Text is trimmed even when
            // pthuc is not "P". Either way the message appears only when both conditions hold.
            if (this.pthuc.SelectedValue.ToString() == "P" & this.nv_gn.Text.Trim() == "")
            {
                MessageBox.Show("loi:Chọn giao nhận:loi");
                nv_gn.Focus();
                return;
            }
            #region code
            string b_noiphat = this.ddl_noiphat.Value.ToString();
            string ma_dvi = k.ma_dvi;

            string kgam = this.kluong.Value.ToString();

            string hang = this.dr_hang.SelectedValue.ToString();

            // These parses run before the try block, so a field whose text is not a number ends
            // the handler with that exception instead of reaching the message box in the catch.
            double cuoc_chinh = double.Parse(this.cuoc_chinh.Value.ToString());
            double vat = double.Parse(this.vat.Value.ToString());
            double thu_khac = double.Parse(this.dthu.Value.ToString());

            double tong_cuoc = double.Parse(this.tong_cuoc.Value.ToString());
            double cuoc_dvu_kienhang = double.Parse(this.cuoc_dvu.Value.ToString());
            double thu_ppnl = double.Parse(this.ppnl.Value.ToString());
            // An empty sokien counts as one piece. For example, "" becomes 1 and "3" becomes 3.
            int sokien = 0;
            if (this.sokien.Value.ToString() != "")
            {
                sokien = int.Parse(this.sokien.Value.ToString());
            }
            else
            {
                sokien = 1;
            }

            // Each optional field is read in its own try, so a failing read leaves an empty string
            // and the save goes on.
            string phongban = "";
            try
            {
                phongban = this.dr_phongban.Value.ToString();
            }
            catch { }
            string s_huyen = "";
            try
            {
                s_huyen = this.drhuyenxa.Text.ToString();
            }
            catch { }
            string s_xa_calralix = "";
            try
            {
                s_xa_calralix = this.drxa_calralix.Text.ToString();
            }
            catch { }
            string gio_nhan = this.gio_nhan.Text;
            try
            {
                string s1 = this.txtfileupload.Text;
                // The image name is built from k.dns, a dash and the bill number. For example, dns
                // "X" and so_hieu "123" give "X-123.jpg". The name goes into the save parameters
                // even when no image was uploaded.
                string path_save = k.dns + "-" + this.so_hieu.Text + ".jpg";
                // An image is uploaded only when txtfileupload has text. The picture box image
                // becomes a byte array through ImageConverter and is sent with
                // CAP_NHAT_ANH_HANG_NHAN. Any upload failure is swallowed so the bill is still
                // saved.
                if (s1 != "")
                {
                    try
                    {
                        byte[] imge = null;

                        System.Drawing.ImageConverter converter = new System.Drawing.ImageConverter();
                        imge = (byte[])converter.ConvertTo(this.ptbimage.Image, typeof(byte[]));
                        Express.tracking.tracking dp = new Express.tracking.tracking();
                        string ma = this.soid.Text;
                        string data_s = dp.CAP_NHAT_ANH_HANG_NHAN(k.ma_dvi, k.nsd, k.pas, imge, path_save);

                    }
                    catch (Exception)
                    {


                    }


                }
                // The stored status code is "3" for a "Treo" bill and "0" for any other status.
                string tt = "0";
                if (this.trang_thai.Text == "Treo")
                {
                    tt = "3";
                }
                string dvu = this.dvu.Text;

                string cme = "";
                try
                {
                    // cme becomes "000" only when FQL_KTRA("kieu_000") returns "C". Any exception
                    // from the check leaves it empty.
                    if (Cthuvien.lenh.FQL_KTRA("kieu_000") == "C")
                    {
                        cme = "000";
                    }
                }
                catch { }
                // Values are positional and must stay in this order for CPN_BP_KL_NH_MOI, starting
                // with the flag "N" and the bill id. For kluong, kluong_qd, cod, txtkgia and
                // txtkgia_bsung, both "," and "." are removed before conversion. For example,
                // "1,250" becomes 1250 and "1.5" becomes 15. The date goes through CNG_SO.
                object[] d_ = { "N", this.soid.Text, this.so_hieu.Text, hang,
                                Cthuvien.chuyen.CNG_SO(this.ngay_adung.Text), this.ma_kh.Value, this.dc_gui.Text,this.kh_nhan.Text,
                            this.dc_nhan.Text,this.dt_nhan.Text,
                                sokien,
 Cthuvien.chuyen.OBJ_N(this.kluong.Value.ToString().Replace(",","").Replace(".","")),this.ddl_noiphat.Value,dvu,s_huyen,this.pthuc.SelectedValue.ToString(),this.ma_nt.Text,this.dai.Value,this.rong.Value,this.cao.Value,

Cthuvien.chuyen.OBJ_N(this.kluong_qd.Value.ToString().Replace(",","").Replace(".","")),


                           this.nd.Text,phongban,this.nv_gn.Text,
Cthuvien.chuyen.OBJ_N(this.cod.Value.ToString().Replace(",","").Replace(".","")),
                                cuoc_chinh,cuoc_dvu_kienhang,thu_ppnl,tong_cuoc,vat,thu_khac
,gio_nhan,
                                tt,this.ma_dtac.Value.ToString(),bill_dtac.Text,
                                dthoai_gui.Text,kh_gui.Text   ,path_save,
                                this.txtkgia.Value.ToString().Replace(",","").Replace(".",""), s_xa_calralix
                                ,this.txtkgia_bsung.Value.ToString().Replace(",","").Replace(".","")

                                };
                // When the call succeeds, a success message is shown and Get_Data reloads. An
                // exception shows its message and returns before P_MOI, so the typed values stay
                // on the form.
                Cthuvien.dbsql.P_GOIHAM(d_, "CPN_BP_KL_NH_MOI");
                MessageBox.Show("Lưu số liệu thành công!");
                Get_Data();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message);
                return;
            }
            // Clears the form and puts the cursor on the bill number for the next entry.
            P_MOI();
            this.so_hieu.Focus();
            #endregion
        }

        #endregion
        /// <summary>
        /// Does the same as the end of a successful save: P_MOI, then focus on so_hieu.
        /// </summary>
        private void btn_moi_Click(object sender, EventArgs e)
        {

            P_MOI();
            this.so_hieu.Focus();

        }

        #region private
        /// <summary>
        /// Builds the receipt data set and opens report form BC_KT. A b_kieu of "xem" shows it as a
        /// preview. Any other value passes "1" as the third argument, and this method does not show
        /// that form. A soid of "0" means no bill is selected, so only a message appears.
        /// </summary>
        private void bill_a5(string b_kieu)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataTable tso = new System.Data.DataTable();
            System.Data.DataTable dt1 = new System.Data.DataTable();
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Data.DataSet dsh = new System.Data.DataSet();
            if (soid.Text == "0")
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            else
            {

                Cthuvien.se.se_nsd k = Cthuvien.se.Fse_KTRA();
                string sid = this.soid.Text;
                object[] p_ = { sid };
                string proc = "CPN_PHIEU_THU";
                // Unit 300 reads from CPN_PHIEU_THU_300, and every other unit reads from
                // CPN_PHIEU_THU.
                if (k.ma_dvi == "300")
                    proc = "CPN_PHIEU_THU_300";
                tso = Cthuvien.dbsql.Fdt_LKE(p_, proc);
                if (k.ma_dvi == "682")
                {
                    // Units 682 and 850 replace tien_chu in the first row with the Fs_SO_CHU
                    // result for "VND" and "đồng". This needs the procedure to have returned at
                    // least one row.
                    tso.Rows[0]["tien_chu"] = Cthuvien.chuyen.Fs_SO_CHU("VND", tso.Rows[0]["tien_chu"].ToString(), "đồng");
                }
                if (k.ma_dvi == "850")
                {
                    tso.Rows[0]["tien_chu"] = Cthuvien.chuyen.Fs_SO_CHU("VND", tso.Rows[0]["tien_chu"].ToString(), "đồng");
                }
                // The table is named TSO and a copy goes into dsh, the data set given to the
                // report.
                tso.TableName = "TSO";
                dsh.Tables.Add(tso.Copy());

                string code = "ABC123456";



                code = Cthuvien.chuyen.EncodeToCode128(code, 'C');


                string ten_bc = "phieu_thu";


                // The report name comes from PBP_KIEU_BC when that lookup works. If it fails or
                // returns no row, "phieu_thu" stays.
                try
                {
                    System.Data.DataTable dt2 = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                    ten_bc = dt2.Rows[0]["ten_bc"].ToString();
                }
                catch { }
                // The unit overrides below replace the looked-up name, and a later check wins over
                // an earlier one. For example, unit 252 uses phieu_thu_250_1.rpt. Unit 300 uses
                // CPN_PHIEU_THU_300 with phieu_thu_300_2.rpt. Units 700 and 701 use
                // phieu_thu_700_xem.rpt only when previewing.
                if (k.ma_dvi == "250"
                    || k.ma_dvi == "251"
                    || k.ma_dvi == "252"
                    || k.ma_dvi == "253"
                    || k.ma_dvi == "254"
                    || k.ma_dvi == "255")
                {
                    ten_bc = "phieu_thu_250_1";
                }
                if (k.ma_dvi == "300")
                {
                    ten_bc = "phieu_thu_300_2";
                }
                if (b_kieu == "xem" && (k.ma_dvi == "700" || k.ma_dvi == "701"))
                {
                    ten_bc = "phieu_thu_700_xem";
                }
                if (b_kieu == "xem")
                {
                    BC_KT frm = new BC_KT(dsh, ten_bc + ".rpt", "");
                    frm.Show();

                }
                else
                {

                    BC_KT frm = new BC_KT(dsh, ten_bc + ".rpt", "1");
                }



            }


        }
        #endregion
        #region bao so-hieu
        /// <summary>
        /// Opens the receipt as a preview by passing "xem".
        /// </summary>
        private void xem_a5_Click(object sender, EventArgs e)
        {
            bill_a5("xem");
        }
        #endregion
        #region in a5


        /// <summary>
        /// Passing an empty b_kieu makes bill_a5 build the report form with "1" instead of showing
        /// a preview.
        /// </summary>
        private void btn_in_a5_Click(object sender, EventArgs e)
        {

            bill_a5("");

        }




        #endregion
        #region xóa

        /// <summary>
        /// Deletes only after the user answers Yes. CPN_BILL_XOA gets the current soid. When it
        /// succeeds, Get_Data runs and then P_MOI. An error only shows its message and leaves the
        /// form as it was.
        /// </summary>
        private void btn_huy_Click(object sender, EventArgs e)
        {
            DialogResult dr;
            dr = MessageBox.Show("Lưu ý: Bạn có chắc chắn hủy bill không", "Xóa bill", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                try
                {

                    object[] p_ = { soid.Text };
                    Cthuvien.dbsql.P_GOIHAM(p_, "CPN_BILL_XOA");
                    MessageBox.Show("Xóa bưu phẩm thành công");
                    Get_Data();
                    P_MOI();

                }
                catch (Exception e1)
                {
                    MessageBox.Show(e1.Message);

                }
            }
        }
        #endregion
        #region khách hàng




        /// <summary>
        /// For a non-empty customer value, runs Get_Phongban with that code and then get_dchi_kh.
        /// Any exception from either call is swallowed.
        /// </summary>
        private void ma_kh_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                string ma_kh = "";
                if (this.ma_kh.Value.ToString() != "")
                {
                    ma_kh = this.ma_kh.Value.ToString();
                    Get_Phongban(ma_kh);
                    get_dchi_kh();
                }
            }
            catch { }
        }
        #endregion



        #region tính cước
        #region kích thước=> kluong_qd
        /// <summary>
        /// Enter in dai recalculates through TINH_KLUONG_QD and moves on to rong.
        /// </summary>
        private void dai_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {

                TINH_KLUONG_QD();

                rong.Focus();
            }
        }

        /// <summary>
        /// Enter in rong recalculates the same way and moves on to cao.
        /// </summary>
        private void rong_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {

                TINH_KLUONG_QD();

                cao.Focus();
            }
        }

        /// <summary>
        /// Enter in cao recalculates and moves on to kluong_qd, ending the dai → rong → cao chain.
        /// </summary>
        private void cao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {

                TINH_KLUONG_QD();

                kluong_qd.Focus();
            }
        }

        /// <summary>
        /// cuoc_chinh1 runs only when kluong's text is not exactly "0". Focus then moves to nd
        /// either way.
        /// </summary>
        private void kluong_qd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.kluong.Value.ToString() != "0")
                {

                    cuoc_chinh1();
                }
                nd.Focus();
            }
        }

        #endregion
        #region private

        /// <summary>
        /// Finds the row in Cthuvien.se.b_dt_ma_kh whose "ma" column matches ma_kh. Any index above
        /// -1 counts as found. From that row it fills the sender name from ten_tat and the address
        /// from dchi. The phone comes from so_dt only when dthoai_gui is empty or "0", so a typed
        /// phone is kept. Focus moves to dr_phongban only when a row was found.
        /// </summary>
        private void ma_kh_lhe()
        {
            int i = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", this.ma_kh.Value);
            if (i > -1)
            {
                this.kh_gui.Text = Cthuvien.se.b_dt_ma_kh.Rows[i]["ten_tat"].ToString();
                this.dc_gui.Text = Cthuvien.se.b_dt_ma_kh.Rows[i]["dchi"].ToString();
                if (dthoai_gui.Text == "" || dthoai_gui.Text == "0")
                {
                    this.dthoai_gui.Text = Cthuvien.se.b_dt_ma_kh.Rows[i]["so_dt"].ToString();
                }
                dr_phongban.Focus();
            }
        }
        #endregion
        #region ma_kh
        /// <summary>
        /// Copies "ma" from the selected grid row into ma_kh. When no row is selected the exception
        /// is ignored and the current value stays.
        /// </summary>
        private void ma_kh_Leave(object sender, EventArgs e)
        {
            try
            {
                this.ma_kh.Value = ma_kh.SelectedRow.Cells["ma"].Text;
            }
            catch { }
            if (this.ma_kh.Text != "")
            {
                ma_kh_lhe();
            }
        }
        #endregion
        #region F1 + phongban
        /// <summary>
        /// F1 reuses the open BP_MA_CN_KH form when Ff_MO returns one, or else creates it. This
        /// form is set as its owner. Enter fills the sender details when ma_kh has text, and then
        /// always moves to dr_phongban.
        /// </summary>
        private void ma_kh_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.F1)
            {
                BP_MA_CN_KH frm = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                if (frm == null) frm = new BP_MA_CN_KH();
                frm.Owner = this;
                frm.Show();
                frm.Activate();

            }
            if (e.KeyCode == Keys.Return)
            {
                if (this.ma_kh.Text != "")
                {
                    ma_kh_lhe();

                }
                dr_phongban.Focus();
            }
        }



        #endregion
        #region  get cước chính + VAT
        /// <summary>
        /// A new product type recalculates the main charge unless kluong is "0".
        /// </summary>
        private void dr_hang_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.kluong.Value.ToString() != "0")
            {

                cuoc_chinh1();
            }
        }



        #endregion
        #region get cước dịch vụ
        /// <summary>
        /// A new service recalculates the main charge unless its value is "0".
        /// </summary>
        private void dr_dichvu_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.dr_dichvu.Value.ToString() != "0")
            {

                cuoc_chinh1();
            }
        }
        /// <summary>
        /// Returns an empty table when b_dv is blank. Otherwise it calls CPN_GTRI_CUOC_DV_TEN_HUYEN
        /// with p_, whose first value is the constant 2 and whose eleven values end with b_noi_gui.
        /// An exception becomes a one-row table with a "loi" column holding the message, so callers
        /// check "loi" rather than catching.
        /// </summary>
        private System.Data.DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, string b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            object[] p_ = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
            System.Data.DataTable dt = new System.Data.DataTable();
            Cthuvien.se.se_nsd k = Cthuvien.se.Fse_KTRA();
            try
            {
                if (b_dv.Trim() != "")
                {
                    object[] par_ = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui, b_ngay_ht };
                    try
                    {
                        dt = Cthuvien.dbsql.Fdt_LKE(p_, "CPN_GTRI_CUOC_DV_TEN_HUYEN");
                    }
                    catch (Exception e1)
                    {
                        dt.Columns.Add("loi");
                        dt.Rows.Add();
                        dt.Rows[0][0] = e1.Message;

                    }
                }
            }
            catch (Exception e1)
            {
                dt.Columns.Add("loi");
                dt.Rows.Add();
                dt.Rows[0][0] = e1.Message;
            }
            return dt;
        }



        /// <summary>
        /// Leaving the service field recalculates its charge from the code in dvu.
        /// </summary>
        private void dr_dichvu_Leave(object sender, EventArgs e)
        {
            string madvu = dvu.Text;
            this.Get_cuoc_dvu(madvu);

        }

        /// <summary>
        /// Does nothing while kluong is "0". An empty or "0" service code skips the query, so Ldt
        /// stays empty and both charge fields are set to "0". Otherwise it sends kluong's value as
        /// the weight, the cuoc_chinh text without commas as b_cchinh, and k.kvuc as b_noi_gui to
        /// P_CUOC_DV.
        /// </summary>
        protected void Get_cuoc_dvu(string b_madvu)
        {
            if (this.kluong.Value.ToString() != "0")
            {
                try
                {

                    System.Data.DataTable Ldt = new System.Data.DataTable();

                    if (b_madvu != "" && b_madvu != "0")
                    {
                        string b_qte = cuoc_chinh.Text.Trim().Replace(",", "");
                        string b_kgia = "0";

                        try
                        {
                            b_kgia = this.txtkgia.Value.ToString().Replace(",", "");
                        }
                        catch { }
                        string b_tinh = this.ddl_noiphat.Value.ToString();
                        string b_ma_kh = this.ma_kh.Value.ToString();
                        double b_kl = Cthuvien.chuyen.OBJ_N(this.kluong_qd.Value);
                        int b_qt;
                        // b_qt is 1 when the currency is USD or tn_qt reads "QT", and 0 otherwise.
                        // For example, "VND" with "QT" gives 1.
                        if (this.ma_nt.Text == "USD")
                            b_qt = 1;
                        else b_qt = 0;
                        if (this.tn_qt.Text == "QT")
                            b_qt = 1;
                        string b_huyen = "";
                        try
                        {
                            // An exception reading the district shows an error and returns before
                            // any charge field is changed.
                            b_huyen = this.drhuyenxa.Text.ToString();
                        }
                        catch
                        {
                            MessageBox.Show("Lỗi: huyện không hợp lệ");
                            return;
                        }

                        string b_ma_dtac = "";
                        try
                        {
                            b_ma_dtac = this.ma_dtac.Value.ToString();
                        }
                        catch
                        {

                        }
                        b_ma_dtac = "";
                        Cthuvien.se.se_nsd k = new Cthuvien.se.se_nsd();

                        string b_kvuc = k.kvuc;
                        int b_ngay_ht = Cthuvien.chuyen.CNG_SO(this.ngay_adung.Text);
                        string hang_ = this.dr_hang.SelectedValue.ToString();

                        try
                        {
                            Ldt = P_CUOC_DV(2, this.ma_kh.Value.ToString(), b_ma_dtac, b_madvu, this.kluong.Value.ToString(), b_tinh, b_huyen, b_qt, b_kgia, b_qte, b_kvuc, b_ngay_ht);
                        }
                        catch (Exception e1)
                        {

                            MessageBox.Show(e1.Message);
                        }
                    }

                    // Reading "loi" is wrapped in try because a successful result has no such
                    // column, which leaves loi empty.
                    if (Ldt.Rows.Count > 0)
                    {
                        string loi = "";
                        try
                        {
                            loi = Ldt.Rows[0]["loi"].ToString();
                        }
                        catch { }
                        if (loi == "")
                        {
                            // The summed "cuoc" column fills cuoc_dvu, and for service code "KG"
                            // it also fills txtkgia_bsung. tong_cuoc1 then updates the total.
                            if (b_madvu == "KG")
                            {
                                this.txtkgia_bsung.Value = Cthuvien.bang.Fn_TIM_TONG(Ldt, "cuoc");
                            }
                            this.cuoc_dvu.Value = Cthuvien.bang.Fn_TIM_TONG(Ldt, "cuoc");
                            tong_cuoc1();
                        }
                        else
                        {
                            // When the result holds an error, both charge fields are set to "0",
                            // the message is shown and focus returns to dai.
                            this.txtkgia_bsung.Value = "0";
                            this.cuoc_dvu.Value = "0";
                            MessageBox.Show(loi);
                            dai.Focus();
                        }
                    }
                    else
                    {
                        this.txtkgia_bsung.Value = "0";
                        this.cuoc_dvu.Value ="0";
                    }
                }
                catch (Exception)
                {
                    // Any unexpected exception also zeroes both fields, so no earlier service
                    // charge is left behind.
                    this.txtkgia_bsung.Value = "0";
                    this.cuoc_dvu.Value = 0;
                }
            }
        }



        #endregion
        #region khoi luong -motgia20genxa
        /// <summary>
        /// A non-zero weight recalculates kluong_qd and the main charge. A weight of "0" clears all
        /// six charge fields: cuoc_chinh, cuoc_dvu, ppnl, tong_cuoc, vat and dthu.
        /// </summary>
        private void kluong_Leave(object sender, EventArgs e)
        {
            if (this.kluong.Value.ToString() != "0")
            {
                TINH_KLUONG_QD();
                cuoc_chinh1();


            }
            else
            {
                this.cuoc_chinh.Value = 0;
                this.cuoc_dvu.Value = 0;
                this.ppnl.Value = 0;
                this.tong_cuoc.Value = 0;
                this.vat.Value = 0;
                this.dthu.Value = 0;
            }
        }
        #endregion

        #endregion
        #region sokien
        /// <summary>
        /// Enter in sokien recalculates kluong_qd and moves on to cod.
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
        /// Enter recalculates the charges when kluong is not "0" and moves on to drxa_calralix.
        /// </summary>
        private void drhuyenxa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.kluong.Value.ToString() != "0")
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
        /// Enter in the bill number moves on to the customer code, which is the start of the entry
        /// chain.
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


        #endregion








        #region get số :ngày tháng,sokien....







        /// <summary>
        /// Leaving the date field runs get_dtac and then Get_Data.
        /// </summary>
        private void ngay_adung_Leave(object sender, EventArgs e)
        {
            get_dtac();
            Get_Data();


        }
        #endregion
        #region kh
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
        #endregion

        #region press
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
        /// Enter runs Get_thongtin_kh when dt_nhan has text, then moves on to kh_nhan.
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



        #endregion





        private void nv_gn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dai.Focus();
            }
        }

        /// <summary>
        /// Enter in pthuc moves focus to the save button.
        /// </summary>
        private void pthuc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btn_luu.Focus();
            }
        }

        #region press
        /// <summary>
        /// Each KeyPress handler below sets Handled on Enter so the control does not act on the
        /// carriage return, and then moves focus. Several of these controls also move focus in
        /// their KeyDown handlers.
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
        /// The Enter key press in drhuyenxa moves on to dc_nhan, while its KeyDown handler targets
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
        /// Same as so_hieu_KeyDown: the Enter character is dropped and the customer code takes
        /// focus.
        /// </summary>
        private void so_hieu_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                ma_kh.Focus();
            }
        }
        #endregion



    }
}
