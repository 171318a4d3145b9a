/*
 * Loads a courier bill into an entry form, resets the form for a new bill, lists bills for a day,
 * and prices a shipment. CHUYEN_HANG reads one bill row by id and copies its columns into the
 * controls. It then rebinds the destination lists according to currency and the new-address flag.
 * Pricing runs in this order: cuoc_chinh1 queries P_CUOC_CHINH for the main, delivery and district
 * fees and stores the surcharge percent in the class field b_phu_phi. Get_cuoc_dvu then sets the
 * service fee, and tong_cuoc1 derives the surcharge, VAT and totals, also setting the class fields
 * b_vat and b_vat_dv. TINH_KLUONG_QD fills kluong_qd, the weight that pricing reads, and ChuyenDoi
 * spells an amount in Vietnamese words.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;
using System.IO.Compression;


using System.Web;
using Newtonsoft.Json;


namespace QuameFen
{
    public partial class frm_bill_le_huyen_xa : Cthuvien.fnhap
    {
        /// <summary>
        /// Fills the form from the bill whose id is b_so_id, using the first row returned by
        /// CPN_BP_HK_XEM_BY_ID. The lookup itself sits outside the try, so its errors reach the
        /// caller. Every later step is inside a try with an empty catch. If no row comes back,
        /// dt.Rows[0] throws on the image step and no control is changed. If a later column is
        /// missing, the controls filled before it keep their new values and the rest keep their old
        /// ones.
        /// </summary>
        private void CHUYEN_HANG(string b_so_id)
        {
            object[] aobj = new object[] { b_so_id };
            DataTable dt = Cthuvien.dbsql.Fdt_LKE(aobj, "CPN_BP_HK_XEM_BY_ID");

            try
            {
                
                // Chụp hình bill
                string imageurl = dt.Rows[0]["imageurl"].ToString();

                // A URL from the row is loaded only when it is at least 50 characters long. An
                // empty or shorter value shows the fixed placeholder image instead.
                if (imageurl != "")
                {
                    if (imageurl.Length < 50)
                    {
                        imageurl = "http://baophat.torlafen.example/assets/img/no_image.jpg";
                    }

                    Cthuvien.se.se_nsd se_nsd = new Cthuvien.se.se_nsd();

                    // For units "141" and "148", every occurrence of "2019" in the URL is replaced
                    // by "2018" before the image is loaded.
                    if (se_nsd.ma_dvi == "141" || se_nsd.ma_dvi == "148")
                    {
                        ptbimage.ImageLocation = imageurl.Replace("2019", "2018");
                    }
                    else
                    {
                        ptbimage.ImageLocation = imageurl;
                    }

                    // Sizing the picture box to the panel with a 10-pixel margin happens only when
                    // the row had a URL, not for the placeholder.
                    ptbimage.Width = panel1.Width - 10;
                    ptbimage.Height = panel1.Height - 10;
                }
                else
                {
                    ptbimage.ImageLocation = "http://baophat.torlafen.example/assets/img/no_image.jpg";
                }

                ptbimage.Visible = true;

                ma_kh.Value = dt.Rows[0]["ma_kh"].ToString();

                so_hieu.Text = dt.Rows[0]["so_hieu"].ToString();
                kh_gui.Text = dt.Rows[0]["kh_gui"].ToString();
                dthoai_gui.Text = dt.Rows[0]["dt_gui"].ToString();
                bill_dtac.Text = dt.Rows[0]["bill_dtac"].ToString();

                // This value is assigned again at 141, 151 or 212, because those branches rebind
                // ddl_noiphat to a new data source.
                ddl_noiphat.Value = dt.Rows[0]["tinh"].ToString();
                kh_nhan.Text = dt.Rows[0]["nnhan_nhan"].ToString();
                dt_nhan.Text = dt.Rows[0]["dthoai_nhan"].ToString();
                string so1;
                so1 = dt.Rows[0]["loai_bp"].ToString();

                // An empty loai_bp selects item "0" rather than leaving the goods-type list on its
                // previous choice.
                if (so1 != "")
                {
                    dr_hang.SelectedValue = dt.Rows[0]["loai_bp"].ToString();
                }
                else
                {
                    dr_hang.SelectedValue = "0";
                }

                sokien.Value = dt.Rows[0]["so_kien"].ToString();
                kluong.Value = dt.Rows[0]["kluong"].ToString();
                dc_gui.Text = dt.Rows[0]["dchi_gui"].ToString();
                dc_nhan.Text = dt.Rows[0]["dchi_nhan"].ToString();
                dvu.Text = dt.Rows[0]["dvu"].ToString();
                soid.Text = dt.Rows[0]["so_id"].ToString();
                dr_phongban.Value = dt.Rows[0]["phong"].ToString();
                cuoc_dvu.Value = dt.Rows[0]["cuoc_bs"].ToString();
                ppnl.Value = dt.Rows[0]["p_phi"].ToString();
                vat.Value = dt.Rows[0]["vat"].ToString();
                gio_nhan.Text = dt.Rows[0]["gio"].ToString();

                dthu.Value = Cthuvien.chuyen.OBJ_I(dt.Rows[0]["dthu"].ToString());

                // Kích thước bao bì.
                dai.Value = Cthuvien.chuyen.CH_CSO(dt.Rows[0]["dai"].ToString(), 1);
                rong.Value = Cthuvien.chuyen.CH_CSO(dt.Rows[0]["rong"].ToString(), 1);
                cao.Value = Cthuvien.chuyen.CH_CSO(dt.Rows[0]["cao"].ToString(), 1);
                kluong_qd.Value = Cthuvien.chuyen.CH_CSO(dt.Rows[0]["kluong_qd"].ToString(), 1);

                nd.Text = dt.Rows[0]["nd"].ToString();
                nv_gn.Text = dt.Rows[0]["nv_gn"].ToString();
                cod.Value = Cthuvien.chuyen.OBJ_I(dt.Rows[0]["dvu_db"].ToString()); ;
                tong_cuoc.Value = Cthuvien.chuyen.CH_CSO(dt.Rows[0]["tien_tt"].ToString(), 1);
                cuoc_chinh.Value = Cthuvien.chuyen.CH_CSO(dt.Rows[0]["cuoc_chinh"].ToString(), 1);

                ngay_adung.Text = dt.Rows[0]["ngay_adung"].ToString();

                // A ma_tke of "3" is shown as held ("Treo"), and any other value as completed.
                // Get_Data paints grid rows cyan on the same code.
                if (dt.Rows[0]["ma_tke"].ToString() == "3")
                    trang_thai.Text = "Treo";
                else
                    trang_thai.Text = "Hoàn thành";

                // The codes T, P and C map to list indexes 0, 1 and 2. Any other value leaves
                // pthuc on whatever it showed before.
                if (dt.Rows[0]["p_t"].ToString() == "T") pthuc.SelectedIndex = 0;
                else if (dt.Rows[0]["p_t"].ToString() == "P") pthuc.SelectedIndex = 1;
                else if (dt.Rows[0]["p_t"].ToString() == "C") pthuc.SelectedIndex = 2;
                ma_nt.Value = dt.Rows[0]["ma_nt"].ToString();

                // Defaults to "0" so that a result table lacking the dchi_moi column falls into
                // the old-address branches below.
                string sdchi_moi;
                sdchi_moi = "0";


                try
                {
                    sdchi_moi = dt.Rows[0]["dchi_moi"].ToString();
                }
                catch
                {

                }

                string sma_nt;

                // The currency is read back from the control after ma_nt.Value was set. "VND"
                // takes the province path, and any other currency binds the country list keyed by
                // noi_den.
                sma_nt = ma_nt.Text;

                if (sma_nt == "VND")
                {

                    // With new-address flag "1", the new province list is loaded. Otherwise
                    // provinces come from PBP_MA_TINH_XEM, keyed by ma_tinh. Either way the
                    // province is selected before the district and ward lists are loaded.
                    if (sdchi_moi == "1")
                    {
                        this.Get_Tinh_moi();
                        ddl_noiphat.Value = dt.Rows[0]["tinh"].ToString();
                    }
                    else
                    {
                        DataTable dt_noi = Cthuvien.dbsql.Fdt_LKE("PBP_MA_TINH_XEM");

                        ddl_noiphat.DataSource = dt_noi;
                        ddl_noiphat.DisplayMember = "ten";
                        ddl_noiphat.ValueMember = "ma_tinh";

                        ddl_noiphat.Value = dt.Rows[0]["tinh"].ToString();
                    }

                    try
                    {

                        // New-style addresses hide the district row. Old-style ones show it,
                        // reload districts and select the bill's huyen. This step has its own try,
                        // so a district failure still lets the ward step below run.
                        if (sdchi_moi == "1")
                        {
                            label5.Visible = false;
                            drhuyenxa.Visible = false;

                        }
                        else
                        {

                            label5.Visible = true;
                            drhuyenxa.Visible = true;

                            this.Get_quanhuyen();
                            drhuyenxa.Value = dt.Rows[0]["huyen"].ToString();

                        }


                    }
                    catch
                    {

                    }

                    try
                    {
                        // The ward list that is loaded matches the address style, and the bill's
                        // ma_xa is selected in it. A failure here is swallowed and leaves the
                        // earlier selections in place.
                        if (sdchi_moi == "1")
                        {
                            this.Get_xaphuong_moi();
                            drxa_calralix.Value = dt.Rows[0]["ma_xa"].ToString();
                        }
                        else
                        {
                            this.Get_xaphuong();
                            drxa_calralix.Value = dt.Rows[0]["ma_xa"].ToString();

                        }



                    }
                    catch
                    {

                    }

                }
                else
                {
                    // Non-VND bills are treated as international. The destination list becomes
                    // countries keyed by "ma", and the selected value comes from noi_den instead
                    // of tinh.
                    DataTable dt_noi = Cthuvien.dbsql.Fdt_LKE("PBP_MA_NUOC_XEM");

                    ddl_noiphat.DataSource = dt_noi;
                    ddl_noiphat.DisplayMember = "ten";
                    ddl_noiphat.ValueMember = "ma";

                    ddl_noiphat.Value = dt.Rows[0]["noi_den"].ToString();
                }
            }
            catch
            {

            }

        }

        /// <summary>
        /// Builds an in-memory two-row list, with value "0" for city and "1" for district/commune,
        /// binds it to drhuyenxa and selects the first row.
        /// </summary>
        private void Get_Huyenxa()
        {
            DataTable dt;
            dt = new DataTable();

            dt.Columns.Add("ma", typeof(string));
            dt.Columns.Add("ten", typeof(string));

            DataRow newrow = dt.NewRow();
            newrow[0] = "0";
            newrow[1] = "Thành phố";
            dt.Rows.Add(newrow);

            DataRow newrow2 = dt.NewRow();
            newrow2[0] = "1";
            newrow2[1] = "Huyện xã";
            dt.Rows.Add(newrow2);
            dt.AcceptChanges();

            drhuyenxa.DataSource = dt;
            drhuyenxa.DisplayMember = "ten";
            drhuyenxa.ValueMember = "ma";
            drhuyenxa.SelectedIndex = 0;

        }
        /// <summary>
        /// Binds goods types by code. CHUYEN_HANG and cuoc_chinh1 read dr_hang.SelectedValue, so
        /// this list must be bound before they run for a code to resolve.
        /// </summary>
        private void Get_LoaiHang()
        {
            DataTable dt;

            dt = Cthuvien.dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            dr_hang.DataSource = dt;
            dr_hang.DisplayMember = "ten";
            dr_hang.ValueMember = "ma";
        }

        /// <summary>
        /// Filters the session's cached department table to rows whose ma_kh equals b_ma_kh, then
        /// removes the ma_kh column and binds the result. The list shows the "ma" column and
        /// returns the "ten" column as its value. CHUYEN_HANG assigns the bill's "phong" to this
        /// value.
        /// </summary>
        private void Get_Phongban(string b_ma_kh)
        {

            DataTable dt_phong;
            dt_phong = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_phong_kh, "ma_kh", b_ma_kh);
            Cthuvien.bang.P_BO_COT(ref dt_phong, "ma_kh");
            dr_phongban.DataSource = dt_phong;
            dr_phongban.DisplayMember = "ma";
            dr_phongban.ValueMember = "ten";
        }


        /// <summary>
        /// Resets the form for a new bill. It sets 1 piece, zero weights, dimensions and fees, and
        /// "completed" status. The sending staff member is the current session user, and the time,
        /// date and currency are VND with the new-address lists loaded.
        /// </summary>
        private void P_MOI()
        {

            so_hieu.Text = "";
            soid.Text = "0";
            kh_gui.Text = "";

            dthoai_gui.Text = "";

            kh_nhan.Text = "";
            dt_nhan.Text = "";

            sokien.Value = "1";
            kluong.Value = "0";
            dthu.Value = 0;

            dc_gui.Text = "";
            dc_nhan.Text = "";

            cuoc_chinh.Value = "0";
            vat.Value = "0";

            dai.Value = "0";
            rong.Value = "0";
            cao.Value = "0";
            kluong_qd.Value = "0";

            nd.Text = "";
            dthu.ReadOnly = false;
            trang_thai.Text = "Hoàn thành";

            Cthuvien.se.se_nsd se_nsd;
            se_nsd = Cthuvien.se.Fse_KTRA();

            nv_gn.Text = se_nsd.nsd;

            tong_cuoc.Value = "0";
            ppnl.Value = "0";
            cod.Value = "0";
            dr_trangthai.Value = 1;

            so_hieu.Focus();
            label17.Text = "Dịch vụ";
            this.bill_dtac.Text = "";
            this.dr_dichvu.Visible = true;

            // The "hh" format gives the hour on a 12-hour clock, with no AM/PM marker.
            string s = String.Format("{0:hh:mm}", DateTime.Now);
            this.gio_nhan.Text = s;
            this.txtfileupload.Text = "";

            ptbimage.ImageLocation = "";
            dvu.Text = "";

            this.ma_nt.Value = "VND";
            this.txtkgia.Value = "0";

            label5.Visible = false;
            drhuyenxa.Visible = false;
          

            // Checking new-address mode here matches the new province and ward lists loaded just
            // after, with the district row hidden.
            chk_dchi_moi.Checked = true;

            this.Get_Tinh_moi();
            this.Get_xaphuong_moi();

            // The dd/MM/yyyy text contains "/", so Get_Data takes its CNG_SO branch when it reads
            // this field back.
            this.ngay_adung.Text = DateTime.Now.ToString("dd/MM/yyyy");
        }

        /// <summary>
        /// Returns the amount spelled in Vietnamese, followed by the currency words. Format "#"
        /// rounds to a whole number and yields an empty string for 0, which becomes "không". Digits
        /// are read from the right in groups of three: n holds units, j tens and k hundreds, with
        /// -1 meaning the digit is absent.
        /// </summary>
        public string ChuyenDoi(double number)
        {
            string snumber = number.ToString("#");

            String[] digit = { "không", "một", "hai", "ba", "bốn", "năm", "sáu", "bảy", "tám", "chín" };
            String[] position = { "", "nghìn", "triệu", "tỷ" };
            int len, i, n, j, k;
            String result = " ";
            Boolean isnegative = false;
            double dso = 0;
            try
            {
                dso = Convert.ToDouble(snumber.ToString());
            }
            catch
            {

            }

            // A negative amount is made positive and re-stringified so that the digit loop never
            // meets "-". The sign word is added at the end.
            if (dso < 0)
            {
                dso = -dso;
                snumber = dso.ToString();
                isnegative = true;
            }

            len = snumber.Length;
            if (len == 0)
                result = digit[0] + result;
            else
            {
                i = 0;
                while (len > 0)
                {
                    n = Convert.ToInt32(snumber.Substring(len - 1, 1));
                    len--;
                    if (len > 0)
                        j = Convert.ToInt32(snumber.Substring(len - 1, 1));
                    else
                        j = -1;
                    len--;
                    if (len > 0)
                        k = Convert.ToInt32(snumber.Substring(len - 1, 1));
                    else
                        k = -1;
                    len--;
                    // A scale word is added only for a group that is not all zero. The exception
                    // is index 3, so "tỷ" is always written. After index 3, i wraps to 1, so the
                    // words repeat as nghìn, triệu, tỷ for larger numbers.
                    if (!(n <= 0 && j <= 0 && k <= 0) || i == 3)
                        result = position[i] + result;
                    i++;
                    if (i > 3) i = 1;
                    // Trace for 1205. The first group has n=5, j=0, k=2, giving " hai trăm lẻ
                    // năm". The second group has n=1 and j=-1, which prepends "một nghìn" and
                    // breaks. The result is "một nghìn hai trăm lẻ năm  việt nam đồng".
                    if (n == 1 && j > 1)
                        result = "một " + result;
                    else
                    {
                        if (n == 5 && j > 0)
                            result = "lăm " + result;
                        else if (n > 0)
                            result = digit[n] + " " + result;
                    }
                    if (j < 0)
                        break;
                    if (j == 0 && n > 0) result = "lẻ " + result;
                    if (j == 1) result = "mười " + result;
                    if (j > 1) result = digit[j] + " mươi " + result;
                    if (k < 0)
                        break;
                    // The hundreds digit is written, even as "không trăm", whenever the group's
                    // hundreds, tens or units are non-zero. A fully zero inner group adds nothing.
                    if (!(k <= 0 && j <= 0) || n > 0) result = digit[k] + " trăm " + result;
                    result = " " + result;
                }
            }
            if (isnegative) result = "Âm " + result;
            return result + "việt nam đồng";
        }
        /// <summary>
        /// Lists the bills for the day in ngay_adung, filtered by partner ma_dtac and status
        /// dr_trangthai. The rows are bound to gr_lke through ultraDataSource1. Query and binding
        /// errors are shown in a message box.
        /// </summary>
        private void Get_Data()
        {
            int sngay;

            sngay = 0;

            // Text with "/" goes to CNG_SO, using its first 10 characters. Otherwise the text is
            // taken as ddMMyyyy and reordered by substring to yyyyMMdd digits before parsing.
            if (ngay_adung.Text.Contains("/"))
            {
                sngay = Cthuvien.chuyen.CNG_SO(ngay_adung.Text.ToString().Substring(0, 10));
            }
            else
            {
                sngay = int.Parse(ngay_adung.Text.Substring(4, 4) + ngay_adung.Text.Substring(2, 2) + ngay_adung.Text.Substring(0, 2));
            }

            Cthuvien.se.se_nsd se_nsd;
            se_nsd = new Cthuvien.se.se_nsd();
            string b_mdtac = ma_dtac.Value.ToString();
            string sloc_tt;

            // The status filter falls back to "1" when dr_trangthai has no value to read.
            sloc_tt = "1";

            try
            {
                sloc_tt = dr_trangthai.Value.ToString();
            }
            catch
            {

            }

            object[] aobj = new object[] { sngay.ToString(), b_mdtac, sloc_tt };
            try
            {
                DataTable dt = Cthuvien.dbsql.Fdt_LKE(aobj, "CPN_BP_HK_XEM_2_1");
                Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt);
                gr_lke.DataSource = ultraDataSource1;


                // Grid row i and DisplayLayout row i are treated as the same row, so rows with
                // ma_tke "3" get a cyan background.
                for (int i = 0; i < gr_lke.Rows.Count; i++)
                {
                    if (gr_lke.Rows[i].Cells["ma_tke"].Value.ToString() == "3")
                    {
                        gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = System.Drawing.Color.Cyan;
                    }
                }
              
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

       
        /// <summary>
        /// Sets the chargeable weight. Volume weight is dai × rong × cao / 6000, rounded to one
        /// decimal and multiplied by sokien. kluong_qd takes kluong only when kluong is strictly
        /// larger. For example, 40×30×20 gives 4.0, and with 2 pieces that is 8.0. A kluong of 5
        /// therefore gives 8, while a kluong of 10 gives 10. Errors leave kluong_qd unchanged.
        /// </summary>
        private void TINH_KLUONG_QD()
        {
            try
            {

                
                double sout = System.Math.Round(Cthuvien.chuyen.OBJ_N(dai.Value) * Cthuvien.chuyen.OBJ_N(rong.Value) * Cthuvien.chuyen.OBJ_N(cao.Value) / 6000, 1) * Cthuvien.chuyen.OBJ_N(sokien.Value);

                if (Cthuvien.chuyen.OBJ_N(kluong.Value) > sout)
                {
                    kluong_qd.Value = kluong.Value;
                }
                else
                {
                    kluong_qd.Value = sout;
                }

            }
            catch
            {

            }

        }

        /// <summary>
        /// Prices the bill only when kluong is non-empty and not "0". It looks up fees, stores them
        /// in the fee controls and b_phu_phi, and then recomputes the service fee and totals. Any
        /// exception outside the inner handlers is swallowed silently.
        /// </summary>
        private void cuoc_chinh1()
        {
            if (kluong.Value.ToString() != "" & kluong.Value.ToString() != "0")
            {

              
                {
                    try
                    {

                        DataTable dt;
                        string b_noi_den = ddl_noiphat.Value.ToString();
                        string b_ma_kh = ma_kh.Value.ToString();
                        double b_kl = Cthuvien.chuyen.OBJ_N(kluong_qd.Value);

                        string b_loai_bp = dr_hang.SelectedValue.ToString();

                        Cthuvien.se.se_nsd se_nsd;
                        se_nsd = Cthuvien.se.Fse_KTRA();

                        int b_huyen;
                        // b_huyen is 1 for USD bills or when tn_qt reads "QT", and 0 otherwise.
                        if (ma_nt.Text == "USD") b_huyen = 1; else b_huyen = 0;
                        if (tn_qt.Text == "QT") b_huyen = 1;



                        int b_kieu;
                        b_kieu = 1;

                        // kiểm tra xem có phải trường hợp nội tỉnh hay ko.    
                        int b_ck;
                        b_ck = 0;

                        try
                        {

                            if (this.ultraCheckEditor1.Checked)
                            {
                                b_ck = 1;
                            }
                            else
                            {
                                b_ck = 0;
                            }
                        }
                        catch
                        {

                        }




                        // An exception while reading the partner code makes it "0". When the
                        // khai_thac setting is "C", the code is then cleared to an empty string,
                        // overriding either value.
                        string b_ma_dtac = "";
                        try
                        {
                            b_ma_dtac = this.ma_dtac.Value.ToString();
                        }
                        catch
                        {
                            b_ma_dtac = "0";
                        }

                        try
                        {

                            if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C")
                            {
                                b_ma_dtac = "";
                            }
                        }
                        catch
                        {
                        }
                        // The main fee is zeroed before the lookup, so an early return or failure
                        // leaves 0 rather than the previous bill's fee.
                        cuoc_chinh.Value = 0;

                        string sKvuc;

                        sKvuc = se_nsd.kvuc;

                        int sngay;

                        sngay = Cthuvien.chuyen.CNG_SO(ngay_adung.Text);

                        try
                        {
                            try
                            {
                                // Arguments go to P_CUOC_CHINH by position: b_ck fills its b_huyen
                                // parameter and b_huyen fills its b_qte parameter. P_CUOC_CHINH
                                // catches its own exceptions and returns an empty table. An empty
                                // result then fails at dt.Rows[0] below and is reported by the
                                // general catch.
                                dt = this.P_CUOC_CHINH(b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl.ToString(), b_noi_den, b_ck, b_huyen, sKvuc, sngay);

                            }
                            catch (System.Data.SqlClient.SqlException ex)
                            {
                                tong_cuoc.Value = 0;
                                vat.Value = 0;
                                dthu.Value = 0;

                                MessageBox.Show("loi: " + ex.Message);

                                return;

                            }

                            // The zero-fee check is skipped for the listed customers under unit
                            // "250" and for the listed units. For everyone else, a main fee of "0"
                            // clears the totals, reports that no rate is declared, and stops.
                            if (se_nsd.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN"))
                            {

                            }
                            else
                            {
                                if (se_nsd.ma_dvi == "520" || se_nsd.ma_dvi == "720" || se_nsd.ma_dvi == "740" || se_nsd.ma_dvi == "741" || se_nsd.ma_dvi == "150" || se_nsd.ma_dvi == "641" || se_nsd.ma_dvi == "320" || se_nsd.ma_dvi == "540" || se_nsd.ma_dvi == "330" || se_nsd.ma_dvi == "310" || se_nsd.ma_dvi == "631" || se_nsd.ma_dvi == "620" || se_nsd.ma_dvi == "470")
                                {

                                }
                                else
                                {
                                    if (dt.Rows[0][0].ToString() == "0")
                                    {
                                        tong_cuoc.Value = 0;
                                        vat.Value = 0;
                                        dthu.Value = 0;
                                        MessageBox.Show("Lỗi: chưa khai cước");
                                        return;
                                    }
                                }

                            }

                            // Result columns 0, 1 and 4 hold the main, delivery and district fees.
                            // Column 2 is the surcharge percent kept in b_phu_phi, which
                            // tong_cuoc1 reads.
                            cuoc_chinh.Value = dt.Rows[0][0].ToString();
                            cuoc_phat.Value = dt.Rows[0][1].ToString();
                            cuoc_hx.Value = dt.Rows[0][4].ToString();
                            b_phu_phi = Cthuvien.chuyen.OBJ_N(dt.Rows[0][2].ToString());

                        }
                        catch (System.Data.SqlClient.SqlException ex)
                        {
                            MessageBox.Show("loi: " + ex.Message);
                            return;
                        }
                        catch (System.Exception ex)
                        {
                            MessageBox.Show("loi: " + ex.Message);
                            return;
                        }

                        string b_dichvu;

                        b_dichvu = dvu.Text;

                        // The service fee must be set before tong_cuoc1, which reads cuoc_dvu to
                        // build the totals.
                        this.Get_cuoc_dvu(b_dichvu);


                        this.tong_cuoc1();


                 
                    }
                    catch { }



                }
            }
        }



        /// <summary>
        /// Parses with the current culture and returns 0 for any unparsable text, such as "" or
        /// "abc", so later arithmetic never throws on bad input.
        /// </summary>
        private double chuyen_double(string b_bien)
        {
            double b_ketqua;

            try
            {
                b_ketqua = double.Parse(b_bien);
            }
            catch
            {
                b_ketqua = 0;
            }
            return b_ketqua;
        }

        /// <summary>
        /// Derives the surcharge, VAT and totals from the fee controls, b_phu_phi and the
        /// configuration flags. It writes tong_cuoc (before VAT), ppnl, vat, dthu (with VAT) and
        /// cuoc_dvu. Any exception clears dthu to an empty string.
        /// </summary>
        private void tong_cuoc1()
        {
            try
            {
                double scuoc_chinh;
                double scuocchinh_tinh;
                double scuocchinh_huyen;


                double scuoc_phat;
                double scuoc_dvu;
                string strangiao_tan;
                double s_db;

                scuoc_chinh = chuyen_double(cuoc_chinh.Value.ToString());
                scuocchinh_huyen = chuyen_double(cuoc_hx.Value.ToString());
                // scuocchinh_tinh is the main fee without the district part. It is used only when
                // the internal-province box selects that surcharge base.
                scuocchinh_tinh = scuoc_chinh - scuocchinh_huyen;


                scuoc_phat = chuyen_double(cuoc_phat.Value.ToString());
                scuoc_dvu = chuyen_double(cuoc_dvu.Value.ToString());

                strangiao_tan = so_hieu.Text;
                string spp_inh;

                spp_inh = "0";

                try
                {

                    if (this.ultraCheckEditor1.Checked)
                    {
                        spp_inh = "1";
                    }
                    else
                    {
                        spp_inh = "0";
                    }
                }
                catch
                {

                }


                s_db = chuyen_double(cod.Value.ToString());

                double tonggt_tt;
                double theo_bill;
                double s_p_phu, svat;
               
                // Example with VND and ppnl_dv and ppnl_cod both "C": a main fee of 30000 plus
                // 5000 service gives 35000. At 10% the surcharge is 3500. With VAT at 10%, svat is
                // 3850 and dthu is 42350.
                tonggt_tt = scuoc_chinh + scuoc_dvu;

                theo_bill = scuoc_phat;

                // lấy cước dịch vụ thanh toán hay không để tính ppnl và anut
                if (Cthuvien.lenh.FQL_KTRA("ppnl_dv") == "C")
                {

                    if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        s_p_phu = Math.Round((tonggt_tt) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        s_p_phu = Math.Round((tonggt_tt - s_db) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                // nếu kiểm tra ppnl tính cho huyện xã thì trừ đi cước dịch vụ để tính ppnl và anut
                {
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_hx") == "C")
                    {
                        // These branches use Math.Round without a mode, which rounds halves to the
                        // nearest even number, unlike the branches above.
                        s_p_phu = Math.Round(scuoc_chinh * b_phu_phi / 100);
                    }
                    else
                    {
                        if (spp_inh == "1")
                        {
                            s_p_phu = Math.Round((scuocchinh_tinh) * b_phu_phi / 100);
                        }
                        else

                            s_p_phu = Math.Round(scuoc_chinh * b_phu_phi / 100);
                    }

                }

                int kngay;

                kngay = 0;

                try
                {
                    kngay = Cthuvien.chuyen.CNG_SO(ngay_adung.Text);
                }
                catch
                {

                }

                // The day number picks the VAT rate. Inside the fixed range it is 8, otherwise 10,
                // and b_vat and b_vat_dv always get the same value.
                if (kngay > 20220200 && kngay < 20230100)
                {
                    b_vat = 8;
                    b_vat_dv = 8;
                }
                else
                {
                    b_vat = 10;
                    b_vat_dv = 10;
                }

                double sTLe_vat;

               

                sTLe_vat = (double)b_vat / 100;

              

                if (this.ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            svat = Math.Round((scuoc_chinh + s_p_phu) * sTLe_vat, 3, MidpointRounding.AwayFromZero) + Math.Round(scuoc_dvu / (10 + sTLe_vat), 3, MidpointRounding.AwayFromZero);

                        else
                            svat = Math.Round((tonggt_tt + s_p_phu) * sTLe_vat, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        // For non-VND bills the surcharge is recomputed on the main plus service
                        // fee to 3 decimals, regardless of the flags. VAT is then rounded to 4
                        // decimals.
                        svat = Math.Round((tonggt_tt + s_p_phu) / (10 + sTLe_vat * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    s_p_phu = Math.Round((tonggt_tt) * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);

                    if (b_vat > 0)
                    {
                       
                        svat = Math.Round((tonggt_tt + s_p_phu) * sTLe_vat, 4, MidpointRounding.AwayFromZero);
               

                    }
                    else
                    {
                        svat = Math.Round((tonggt_tt + s_p_phu) / (10 + sTLe_vat * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }

                // s_t is the pre-VAT amount, and VAT is added to it when the rate is positive.
                double s_t = tonggt_tt + s_p_phu;

                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        s_t = s_t + svat;
                    else
                        s_t = scuoc_chinh + Math.Round(scuoc_dvu / 11 * 10, 0, MidpointRounding.AwayFromZero) + s_p_phu + svat;
                }

                // With chk_vat unchecked, VAT is dropped and dthu equals the pre-VAT amount.
                if (chk_vat.Checked == false)
                {
                    if (b_vat == 0)
                    {
                        scuoc_chinh = Math.Round(scuoc_chinh / 1.1, 0, MidpointRounding.AwayFromZero);
                        scuoc_dvu = Math.Round(scuoc_dvu / 1.1, 0, MidpointRounding.AwayFromZero);

                        tonggt_tt = scuoc_chinh + scuoc_dvu;
                        s_p_phu = Math.Round(s_p_phu / 1.1, 0, MidpointRounding.AwayFromZero);
                    }

                    svat = 0;
                    s_t = tonggt_tt + s_p_phu;

                }



                tong_cuoc.Value = tonggt_tt + s_p_phu;
                ppnl.Value = s_p_phu;
                vat.Value = svat;

                dthu.Value = s_t;

                cuoc_dvu.Value = scuoc_dvu;

                // A zero main fee clears the shown totals even after the values above were
                // written.
                if (scuoc_chinh == 0)
                {
                    tong_cuoc.Value = 0; vat.Value = 0; dthu.Value = 0;
                }
            }
            catch
            {
                dthu.Value = "";
            }

        }

        /// <summary>
        /// Passes the ten arguments, in order, to CPN_GTRI_CUOC_CHINH_1. On any exception it shows
        /// the message and returns an empty table with no rows, which callers must handle before
        /// reading Rows[0].
        /// </summary>
        private System.Data.DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht)
        {
            object[] obj = new object[] { b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht };


            DataTable dt = new DataTable();
            try
            {
                dt = Cthuvien.dbsql.Fdt_LKE(obj, "CPN_GTRI_CUOC_CHINH_1");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return dt;

        }



    }
}
